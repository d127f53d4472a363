/*
 * Reads named serialized fields by forwarding each request to a native transfer function held in
 * the NamedSerializationTransferFunctions instance given at construction. Most readers pass the
 * address of a stack local for the native function to fill, then return that local. Strings and
 * byte arrays arrive as native buffers; they are copied into managed objects and then released
 * with freeTemporaryMemory. Curves, gradients, styles and offsets are created as managed wrappers
 * whose native pointer the transfer function fills in place, and group calls are forwarded as they
 * are.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

namespace WinRTBridge
{
    /// <summary>
    /// This class keeps no state beyond the transfer table, so it does not track any read position,
    /// alignment or group nesting.
    /// </summary>
    internal class NamedSerializationReader : UnityEngine.ISerializedNamedStateReader
    {
        private NamedSerializationTransferFunctions transferFunctions;

        public NamedSerializationReader(NamedSerializationTransferFunctions transferFunctions)
        {
            this.transferFunctions = transferFunctions;
        }

        public void Align()
        {
            transferFunctions.alignTransfer();
        }

        /// <summary>
        /// Reads into a byte rather than a bool, so any nonzero value counts as true: a transferred
        /// 2 gives true and 0 gives false.
        /// </summary>
        public unsafe bool ReadBoolean(System.IntPtr fieldName)
        {
            byte result;
            transferFunctions.booleanTransfer(&result, fieldName);
            return result != 0;
        }

        public unsafe sbyte ReadSByte(System.IntPtr fieldName)
        {
            sbyte result;
            transferFunctions.sbyteTransfer(&result, fieldName);
            return result;
        }

        public unsafe byte ReadByte(System.IntPtr fieldName)
        {
            byte result;
            transferFunctions.byteTransfer(&result, fieldName);
            return result;
        }

        public unsafe char ReadChar(System.IntPtr fieldName)
        {
            char result;
            transferFunctions.charTransfer(&result, fieldName);
            return result;
        }

        public unsafe short ReadInt16(System.IntPtr fieldName)
        {
            short result;
            transferFunctions.int16Transfer(&result, fieldName);
            return result;
        }

        public unsafe ushort ReadUInt16(System.IntPtr fieldName)
        {
            ushort result;
            transferFunctions.uint16Transfer(&result, fieldName);
            return result;
        }

        public unsafe int ReadInt32(System.IntPtr fieldName)
        {
            int result;
            transferFunctions.int32Transfer(&result, fieldName);
            return result;
        }

        public unsafe uint ReadUInt32(System.IntPtr fieldName)
        {
            uint result;
            transferFunctions.uint32Transfer(&result, fieldName);
            return result;
        }

        public unsafe long ReadInt64(System.IntPtr fieldName)
        {
            long result;
            transferFunctions.int64Transfer(&result, fieldName);
            return result;
        }

        public unsafe ulong ReadUInt64(System.IntPtr fieldName)
        {
            ulong result;
            transferFunctions.uint64Transfer(&result, fieldName);
            return result;
        }

        public unsafe float ReadSingle(System.IntPtr fieldName)
        {
            float result;
            transferFunctions.singleTransfer(&result, fieldName);
            return result;
        }

        public unsafe double ReadDouble(System.IntPtr fieldName)
        {
            double result;
            transferFunctions.doubleTransfer(&result, fieldName);
            return result;
        }

        public unsafe string ReadString(System.IntPtr fieldName)
        {
            char* utf16String;
            transferFunctions.stringTransfer(&utf16String, fieldName);

            // The String(char*) constructor copies characters up to the first zero char and
            // returns an empty string for a null pointer, so the managed copy exists before
            // freeTemporaryMemory releases the buffer.
            string result = new string(utf16String);
            transferFunctions.freeTemporaryMemory((void*)utf16String);
            return result;
        }

        public unsafe object ReadUnityEngineObject(System.IntPtr fieldName)
        {
            // The native function hands back a GCHandle for the object, which is resolved to the managed object here.

            long outputHandle;
            transferFunctions.unityEngineObjectTransfer(&outputHandle, fieldName);
            return GcHandledObjects.GCHandleToObject(outputHandle);
        }

        public AnimationCurve ReadAnimationCurve(System.IntPtr fieldName)
        {
            // The constructor creates the native object first. Passing its m_Ptr lets the transfer
            // function fill that object in place, and ReadGradient, ReadGUIStyle and
            // ReadRectOffset follow the same pattern.
            AnimationCurve result = new AnimationCurve();
            transferFunctions.animationCurveTransfer((result.m_Ptr), fieldName);
            return result;
        }

        public Gradient ReadGradient(System.IntPtr fieldName)
        {
            Gradient result = new Gradient();
            transferFunctions.gradientTransfer((result.m_Ptr), fieldName);
            return result;
        }

        public GUIStyle ReadGUIStyle(System.IntPtr fieldName)
        {
            GUIStyle result = new GUIStyle();
            transferFunctions.guiStyleTransfer((result.m_Ptr), fieldName);
            return result;
        }

        public RectOffset ReadRectOffset(System.IntPtr fieldName)
        {
            RectOffset result = new RectOffset();
            transferFunctions.rectOffsetTransfer((result.m_Ptr), fieldName);
            return result;
        }

        /// <summary>
        /// Color32 and Matrix4x4 are filled directly through their addresses as unmanaged structs,
        /// so their memory layout must match what the native function writes.
        /// </summary>
        public unsafe Color32 ReadColor32(System.IntPtr fieldName)
        {
            Color32 result;
            transferFunctions.color32Transfer(&result, fieldName);
            return result;
        }

        public unsafe Matrix4x4 ReadMatrix4x4(System.IntPtr fieldName)
        {
            Matrix4x4 result;
            transferFunctions.matrix4x4Transfer(&result, fieldName);
            return result;
        }

        public unsafe byte[] ReadArrayOfByte(System.IntPtr fieldName)
        {
            byte* arrayPtr;
            int length;
            // The native side supplies both a buffer pointer and its length. A length of 0 gives
            // an empty array, and Marshal.Copy then copies nothing.
            transferFunctions.byteArrayTransfer(&arrayPtr, &length, fieldName);

            byte[] managedArray = new byte[length];
            Marshal.Copy((System.IntPtr)arrayPtr, managedArray, 0, length);
            // The buffer is freed only after the copy, because managedArray holds its own bytes
            // and nothing here refers to the native buffer afterwards.
            transferFunctions.freeTemporaryMemory((void*)arrayPtr);
            return managedArray;
        }

        public unsafe List<byte> ReadListOfByte(System.IntPtr fieldName)
        {
            byte* arrayPtr;
            int length;
            transferFunctions.byteArrayTransfer(&arrayPtr, &length, fieldName);

            // Uses the same transfer as ReadArrayOfByte. The list is presized to length and filled
            // byte by byte through the pointer before the buffer is freed; for a length of 0 the
            // loop does not run.
            List<byte> managedList = new List<byte>(length);
            for (int i = 0; i < length; i++)
            {
                managedList.Add(arrayPtr[i]);
            }
            transferFunctions.freeTemporaryMemory((void*)arrayPtr);
            return managedList;
        }

        public void BeginMetaGroup(System.IntPtr name)
        {
            transferFunctions.beginMetaGroup(name);
        }

        public void EndMetaGroup()
        {
            transferFunctions.endMetaGroup();
        }

        /// <summary>
        /// The native function writes a length through &amp;length, and that value is returned to
        /// the caller.
        /// </summary>
        public unsafe int BeginSequenceGroup(System.IntPtr name)
        {
            int length;
            transferFunctions.beginSequenceGroup(name, &length);

            return length;
        }
    }
}
