/*
 * Adapts typed write calls into calls on native transfer delegates held in
 * NamedSerializationTransferFunctions, each given a pointer to the value and the field-name
 * pointer. Scalars go by the address of the method's own parameter copy. Strings, byte arrays and
 * matrices are pinned with fixed for the length of the call. Unity objects go as instance IDs, and
 * the curve, gradient, style and offset wrappers go as their m_Ptr handle, with zero standing in
 * for null. WriteListOfByte shows the group pattern: it opens a sequence group with the element
 * count, writes the elements, then closes with EndMetaGroup.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using UnityEngine;
using BridgeInterface;

namespace WinRTBridge
{
    internal class NamedSerializationWriter : ISerializedNamedStateWriter
    {
        /// <summary>
        /// The delegate set that every write forwards to; it is set once, in the constructor.
        /// </summary>
        NamedSerializationTransferFunctions transferFunctions;

        public NamedSerializationWriter(NamedSerializationTransferFunctions transferFunctions)
        {
            this.transferFunctions = transferFunctions;
        }

        public void Align() { this.transferFunctions.alignTransfer(); }
        /// <summary>
        /// The bool is handed over through a byte pointer, so the native side reads it as a single
        /// byte.
        /// </summary>
        public unsafe void WriteBoolean(bool data, IntPtr fieldName) { this.transferFunctions.booleanTransfer((byte*)(&data), fieldName); }
        public unsafe void WriteSByte(sbyte data, IntPtr fieldName) { this.transferFunctions.sbyteTransfer(&data, fieldName); }
        public unsafe void WriteByte(byte data, IntPtr fieldName) { this.transferFunctions.byteTransfer(&data, fieldName); }
        public unsafe void WriteChar(char data, IntPtr fieldName) { this.transferFunctions.charTransfer(&data, fieldName); }
        public unsafe void WriteInt16(short data, IntPtr fieldName) { this.transferFunctions.int16Transfer(&data, fieldName); }
        public unsafe void WriteUInt16(ushort data, IntPtr fieldName) { this.transferFunctions.uint16Transfer(&data, fieldName); }
        public unsafe void WriteInt32(int data, IntPtr fieldName) { this.transferFunctions.int32Transfer(&data, fieldName); }
        public unsafe void WriteUInt32(uint data, IntPtr fieldName) { this.transferFunctions.uint32Transfer(&data, fieldName); }
        public unsafe void WriteInt64(long data, IntPtr fieldName) { this.transferFunctions.int64Transfer(&data, fieldName); }
        public unsafe void WriteUInt64(ulong data, IntPtr fieldName) { this.transferFunctions.uint64Transfer(&data, fieldName); }
        public unsafe void WriteSingle(float data, IntPtr fieldName) { this.transferFunctions.singleTransfer(&data, fieldName); }
        public unsafe void WriteDouble(double data, IntPtr fieldName) { this.transferFunctions.doubleTransfer(&data, fieldName); }
        public unsafe void WriteString(string data, IntPtr fieldName)
        {
            // Pinning the string yields a pointer to its first UTF-16 char that stays valid only
            // inside this block; a null string gives a null pointer.
            fixed (char* str = data)
            {
                char* strPtr = str;
                // The native side receives a pointer to the char pointer, not the pointer itself.
                this.transferFunctions.stringTransfer(&strPtr, fieldName);
            }
        }

        public unsafe void WriteUnityEngineObject(UnityEngine.Object data, IntPtr fieldName)
        {
            // A null object is written as instance ID 0, so the reference travels as an ID rather
            // than as a managed reference.
            int value = data != null ? data.GetInstanceID() : 0;
            this.transferFunctions.pptrTransfer(&value, fieldName);
        }

        public void WriteAnimationCurve(AnimationCurve data, IntPtr fieldName)
        {
            // A null curve sends IntPtr.Zero in place of its native handle; the three writers
            // below follow the same rule.
            this.transferFunctions.animationCurveTransfer(data == null ? IntPtr.Zero : data.m_Ptr, fieldName);
        }

        public void WriteGradient(Gradient data, IntPtr fieldName)
        {
            this.transferFunctions.gradientTransfer(data == null ? IntPtr.Zero : data.m_Ptr, fieldName);
        }

        public void WriteGUIStyle(GUIStyle data, IntPtr fieldName)
        {
            this.transferFunctions.guiStyleTransfer(data == null ? IntPtr.Zero : data.m_Ptr, fieldName);
        }

        public void WriteRectOffset(RectOffset data, IntPtr fieldName)
        {
            this.transferFunctions.rectOffsetTransfer(data == null ? IntPtr.Zero : data.m_Ptr, fieldName);
        }

        public unsafe void WriteColor32(Color32 data, IntPtr fieldName) { this.transferFunctions.color32Transfer(&data, fieldName); }
        /// <summary>
        /// The matrix is taken by ref and pinned, so the native side reads the caller's own
        /// variable through resPtr.
        /// </summary>
        public unsafe void WriteMatrix4x4(ref Matrix4x4 data, IntPtr fieldName) { fixed (Matrix4x4* resPtr = &data) this.transferFunctions.matrix4x4Transfer(resPtr, fieldName); }

        public unsafe void WriteArrayOfByte(byte[] byteArray, IntPtr fieldName)
        {
            // Pinning an empty array yields a null pointer, and its length of 0 travels with it.
            fixed (byte* resPtr = byteArray)
            {
                byte* dataPtr = resPtr;
                // The element count is passed by address, alongside the address of the data
                // pointer.
                int dummy = byteArray.Length;
                this.transferFunctions.byteArrayTransfer(&dataPtr, &dummy, fieldName);
            }
        }

        public void WriteListOfByte(List<byte> byteList, IntPtr fieldName)
        {
            // Each byte is written with IntPtr.Zero as its name, as an unnamed sequence element,
            // and the group is closed with EndMetaGroup.
            BeginSequenceGroup(fieldName, byteList.Count);
            var voidPtr = IntPtr.Zero;
            foreach (var i in byteList)
                WriteByte(i, voidPtr);
            EndMetaGroup();
        }

        public void BeginMetaGroup(IntPtr name) { this.transferFunctions.beginMetaGroup(name); }
        public void EndMetaGroup() { this.transferFunctions.endMetaGroup(); }
        /// <summary>
        /// The length is passed by the address of this parameter's local copy.
        /// </summary>
        public unsafe void BeginSequenceGroup(IntPtr name, int sequenceLength) { this.transferFunctions.beginSequenceGroup(name, &sequenceLength); }
    }
}
