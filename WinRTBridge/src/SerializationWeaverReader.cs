/*
 * Implements ISerializedStateReader by passing each read to delegates given to the constructor;
 * each delegate copies bytes into managed memory named by an int address. Strings and byte arrays
 * come in as an Int32 length followed by that many bytes. GUIStyle, RectOffset, AnimationCurve and
 * Gradient are created empty in managed code, and their m_Ptr is handed to the matching delegate.
 * Reads must follow the exact order the matching writer used, because nothing in these reads
 * identifies what comes next.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using BridgeInterface;
using UnityEngine;

namespace WinRTBridge
{
    internal partial class SerializationWeaverReader: ISerializedStateReader
    {
        private SerializationWeaverReader_Align _serializationReader_Align;
        private SerializationWeaverReader_Read _serializationReader_Read;
        private SerializationWeaverReader_ReadPPtr _serializationReaderReadPPtr;
        private SerializationWeaverReader_ReadStruct _serializationReaderReadGUIStyle;
        private SerializationWeaverReader_ReadStruct _serializationReaderReadRectOffset;
        private SerializationWeaverReader_ReadStruct _serializationReaderReadAnimationCurve;
        private SerializationWeaverReader_ReadStruct _serializationReaderReadGradient;

        public SerializationWeaverReader(SerializationWeaverReader_Align serializationReader_Align,
            SerializationWeaverReader_Read serializationReader_Read,
            SerializationWeaverReader_ReadPPtr serializationReader_ReadPPtr,
            SerializationWeaverReader_ReadStruct serializationReader_ReadGUIStyle, 
            SerializationWeaverReader_ReadStruct serializationReader_ReadRectOffset,
            SerializationWeaverReader_ReadStruct serializationReader_ReadAnimationCurve,  
            SerializationWeaverReader_ReadStruct serializationReaderReadGradient)
        {
            this._serializationReader_Align = serializationReader_Align;
            this._serializationReader_Read = serializationReader_Read;
            this._serializationReaderReadPPtr = serializationReader_ReadPPtr;
            this._serializationReaderReadGUIStyle = serializationReader_ReadGUIStyle;
            this._serializationReaderReadRectOffset = serializationReader_ReadRectOffset;
            this._serializationReaderReadAnimationCurve = serializationReader_ReadAnimationCurve;
            this._serializationReaderReadGradient = serializationReaderReadGradient;
        }

        public void Align()
        {
            this._serializationReader_Align();
        }

        public string ReadString()
        {
            // The length counts UTF-8 bytes, not characters, and a length of 0 gives an empty
            // string.
            var length = ReadInt32();
            var bytes = new byte[length];
            // The array is pinned so the int address stays valid while the delegate copies into
            // it. The handle is freed straight after the copy.
            var gcHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            _serializationReader_Read((int) gcHandle.AddrOfPinnedObject(), length);
            gcHandle.Free();
            // Aligns after the string bytes, matching the align call that
            // SerializationWeaverWriter.WriteString makes after a non-null string.
            _serializationReader_Align();
            return Encoding.UTF8.GetString(bytes, 0, length);
        }

        public object ReadUnityEngineObject()
        {
            // The delegate returns a GC handle value, and GcHandledObjects turns it back into the
            // managed object.
            return GcHandledObjects.GCHandleToObject(_serializationReaderReadPPtr());
        }

        public object ReadGUIStyle()
        {
            // The delegate receives the new object's m_Ptr and reads into that object. RectOffset,
            // AnimationCurve and Gradient below follow the same pattern.
            GUIStyle obj = new GUIStyle();
            _serializationReaderReadGUIStyle((int) obj.m_Ptr);
            return obj;
        }

        public object ReadRectOffset()
        {
            RectOffset obj = new RectOffset();
            _serializationReaderReadRectOffset((int) obj.m_Ptr);
            return obj;
        }

        public object ReadAnimationCurve()
        {
            AnimationCurve obj = new AnimationCurve();
            _serializationReaderReadAnimationCurve((int) obj.m_Ptr);
            return obj;
        }

        public object ReadGradient()
        {
            Gradient obj = new Gradient();
            _serializationReaderReadGradient((int) obj.m_Ptr);
            return obj;
        }

        /// <summary>
        /// Copies the array from ReadArrayOfByte into a new list, so lists and arrays of bytes
        /// share one stream format.
        /// </summary>
        public List<byte> ReadListOfByte() => new List<byte>(ReadArrayOfByte());

        public unsafe int ReadInt32()
        {
            int value;
            // The local's address is passed as an int so the delegate can write the 4 bytes
            // directly into it.
            _serializationReader_Read((int) &value, 4);
            return value;
        }

        /// <summary>
        /// Reads what WriteArrayOfByte writes: an Int32 count, then the raw bytes, with no
        /// alignment after them.
        /// </summary>
        public unsafe byte[] ReadArrayOfByte()
        {
            var bytes = new byte[ReadInt32()];
            fixed (byte* address = bytes)
                _serializationReader_Read((int) address, bytes.Length);
            return bytes;
        }
    }
}
