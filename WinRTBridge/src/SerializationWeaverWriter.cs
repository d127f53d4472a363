/*
 * The writing counterpart of SerializationWeaverReader: each member passes to a
 * constructor-supplied delegate either an int address to copy bytes from or a native pointer.
 * Strings are written as an Int32 UTF-8 byte count, then the bytes, then an align call. Byte
 * arrays and byte lists are written as a count and the bytes with no alignment. Engine objects go
 * out as their instance id, and GUIStyle, RectOffset, AnimationCurve and Gradient by passing their
 * m_Ptr to the matching delegate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using BridgeInterface;
using UnityEngine;

namespace WinRTBridge
{
    internal partial class SerializationWeaverWriter : ISerializedStateWriter
    {
        private Serialization_Align _serializationWriter_Align;

        private SerializationWeaverWriter_Write _serializationWriter_Write;
        private SerializationWeaverWriter_WritePPtr _serializationWriter_WritePPtr;
        private SerializationWeaverWriter_WriteStruct _serializationWriter_WriteGUIStyle;
        private SerializationWeaverWriter_WriteStruct _serializationWriter_WriteRectOffset;
        private SerializationWeaverWriter_WriteStruct _serializationWriter_WriteAnimationCurve;
        private SerializationWeaverWriter_WriteStruct _serializationWriter_WriteGradient;

        public SerializationWeaverWriter(Serialization_Align serializationWriter_Align,
            SerializationWeaverWriter_Write serializationWriter_Write,
            SerializationWeaverWriter_WritePPtr serializationWriter_WritePPtr,
            SerializationWeaverWriter_WriteStruct serializationWriter_WriteGUIStyle,
            SerializationWeaverWriter_WriteStruct serializationWriter_WriteRectOffset,
            SerializationWeaverWriter_WriteStruct serializationWriter_WriteAnimationCurve,
           SerializationWeaverWriter_WriteStruct serializationWriter_WriteGradient)
        {
            this._serializationWriter_Align = serializationWriter_Align;
            this._serializationWriter_Write = serializationWriter_Write;
            this._serializationWriter_WritePPtr = serializationWriter_WritePPtr;
            this._serializationWriter_WriteGUIStyle = serializationWriter_WriteGUIStyle;
            this._serializationWriter_WriteRectOffset = serializationWriter_WriteRectOffset;
            this._serializationWriter_WriteAnimationCurve = serializationWriter_WriteAnimationCurve;
            this._serializationWriter_WriteGradient = serializationWriter_WriteGradient;
        }

        public void Align()
        {
            this._serializationWriter_Align();
        }

        public void WriteString(string value)
        {
            // A null string is written as a bare 0 length.
            if (value == null)
                WriteInt32(0);
            else
            {
                var bytes = Encoding.UTF8.GetBytes(value);
                WriteInt32(bytes.Length);
                // Pinning keeps the array from moving while the delegate reads from its address.
                var gcHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                _serializationWriter_Write((int) gcHandle.AddrOfPinnedObject(), bytes.Length);
                gcHandle.Free();
                _serializationWriter_Align();
            }
        }

        public void WriteUnityEngineObject(object value)
        {
            // Null becomes instance id 0. A non-null value that is not a UnityEngine.Object throws
            // InvalidCastException on the cast.
            _serializationWriter_WritePPtr(value != null ? ((UnityEngine.Object) value).GetInstanceID() : 0);
        }

        public void WriteGUIStyle(object value)
        {
            _serializationWriter_WriteGUIStyle((int) ((GUIStyle) value).m_Ptr);
        }
      
        public void WriteRectOffset(object value)
        {
            _serializationWriter_WriteRectOffset((int) ((RectOffset) value).m_Ptr);
        }

        public void WriteAnimationCurve(object value)
        {
            // A null curve is replaced by a new, empty AnimationCurve so there is an m_Ptr to
            // pass.
            if (value == null)
                value = new AnimationCurve();
            _serializationWriter_WriteAnimationCurve((int) ((AnimationCurve) value).m_Ptr);
        }

        public void WriteGradient(object value)
        {
            _serializationWriter_WriteGradient((int) ((Gradient) value).m_Ptr);
        }

        public unsafe void WriteArrayOfByte(byte[] value)
        {
            // Null and empty arrays both write just a count of 0.
            if (value == null)
                WriteInt32(0);
            else
            {
                WriteInt32(value.Length);
                // fixed pins the array only for this one delegate call.
                fixed (byte* address = value)
                    _serializationWriter_Write((int) address, value.Length);
            }
        }

        public unsafe void WriteInt32(int value)
        {
            // Passes the address of the parameter's local copy, so the 4 bytes go out in the
            // platform's byte order.
            _serializationWriter_Write((int) &value, 4);
        }

        public void WriteListOfByte(List<byte> value)
        {
            // Converts the list to an array so it shares WriteArrayOfByte's format; null stays
            // null and writes a 0 count.
            WriteArrayOfByte(value != null ? value.ToArray() : null);
        }


    }
}
