/*
 * Writes managed values into the player's serialization stream through delegates given to the
 * constructor. WriteValue picks a writer by testing the type in a fixed order: byte, int, float,
 * double, string and bool; then List<T> and arrays; engine objects, structs and enums; then
 * GUIStyle, RectOffset and AnimationCurve. Any other class has its fields written through
 * Serialization.SerializeFieldsOf with this writer. Each raw write passes the flag
 * Serialization.ShouldAlign returns for its type. Before each list or array element is written,
 * Serialization.SetGlobalAlignForArray is called with that element's index, the count and the
 * element type.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using BridgeInterface;
using UnityEngine;

namespace WinRTBridge
{
    public sealed partial class WinRTSerializationWriter : ISerializationWriter
    {
        private SerializationWriter_Write _serializationWriter_Write;
        private SerializationWriter_WritePPtr _serializationWriter_WritePPtr;
        private SerializationWriter_WriteStruct _serializationWriter_WriteGUIStyle;
        private SerializationWriter_WriteStruct _serializationWriter_WriteRectOffset;
        private SerializationWriter_WriteAnimationCurve _serializationWriter_WriteAnimationCurve;

        public WinRTSerializationWriter([In] SerializationWriter_Write serializationWriter_Write,
            [In] SerializationWriter_WritePPtr serializationWriter_WritePPtr, 
            [In] SerializationWriter_WriteStruct serializationWriter_WriteGUIStyle, 
            [In] SerializationWriter_WriteStruct serializationWriter_WriteRectOffset, 
            [In] SerializationWriter_WriteAnimationCurve serializationWriter_WriteAnimationCurve)
        {
            this._serializationWriter_Write = serializationWriter_Write;
            this._serializationWriter_WritePPtr = serializationWriter_WritePPtr;
            this._serializationWriter_WriteGUIStyle = serializationWriter_WriteGUIStyle;
            this._serializationWriter_WriteRectOffset = serializationWriter_WriteRectOffset;
            this._serializationWriter_WriteAnimationCurve = serializationWriter_WriteAnimationCurve;
        }

        internal unsafe void WriteByte(byte value)
        {
            // Each primitive writer passes the address of its parameter copy, its size in bytes
            // and the alignment flag for its type.
            _serializationWriter_Write((int) (&value), 1, Serialization.ShouldAlign(typeof(byte)));
        }

        internal unsafe void WriteInt32(int value)
        {
            _serializationWriter_Write((int) (&value), 4, Serialization.ShouldAlign(typeof(int)));
        }

        internal unsafe void WriteUInt32(uint value)
        {
            _serializationWriter_Write((int) (&value), 4, Serialization.ShouldAlign(typeof(uint)));
        }

        internal unsafe void WriteSingle(float value)
        {
            _serializationWriter_Write((int) (&value), 4, Serialization.ShouldAlign(typeof(float)));
        }

        internal unsafe void WriteDouble(double value)
        {
            _serializationWriter_Write((int) (&value), 8, Serialization.ShouldAlign(typeof(double)));
        }

        internal void WriteString(string value)
        {
            // String bytes are UTF-8 and come after their count; a null string writes only a 0
            // count.
            if (value == null)
                WriteInt32(0);
            else
            {
                var bytes = Encoding.UTF8.GetBytes(value);
                WriteInt32(bytes.Length);
                var gcHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                // The alignment flag is taken for typeof(string), apart from the Int32 length
                // written before it.
                _serializationWriter_Write((int) gcHandle.AddrOfPinnedObject(), bytes.Length, Serialization.ShouldAlign(typeof(string)));
                gcHandle.Free();
            }
        }

        internal unsafe void WriteBoolean(bool value)
        {
            // A bool goes out as one byte, 0 or 1, and uses byte's alignment flag.
            byte byteValue = value ? (byte) 1 : (byte) 0;
            _serializationWriter_Write((int) (&byteValue), 1, Serialization.ShouldAlign(typeof(byte)));
        }

        internal void WriteGenericList(Type type, object value)
        {
            // A null list writes count 0, the same as an empty one.
            if (value == null)
            {
                WriteInt32(0);
            }
            else
            {
                var iList = (IList) value;
                WriteInt32(iList.Count);
                // The element type comes from the declared List<T>, not from the items, so every
                // element is written as T whatever its runtime type.
                var elementType = type.GenericTypeArguments[0];
                for (var index = 0; index != iList.Count; ++index)
                {
                    // Called once before each element. For 3 elements of type T the calls are
                    // (0,3,T), (1,3,T), (2,3,T).
                    Serialization.SetGlobalAlignForArray(index, iList.Count, elementType);
                    WriteValue(elementType, iList[index]);
                }
            }
        }

        internal void WriteArray(Type type, object value)
        {
            if (value == null)
            {
                WriteInt32(0);
            }
            else
            {
                var array = (Array) value;
                WriteInt32(array.Length);
                // Elements are fetched by flat index through Array.GetValue, each boxed and
                // written as the declared element type.
                var elementType = type.GetElementType();
                for (var index = 0; index != array.Length; ++index)
                {
                    Serialization.SetGlobalAlignForArray(index, array.Length, elementType);
                    WriteValue(elementType, array.GetValue(index));
                }
            }
        }

        /// <summary>
        /// Counterpart of SerializationReader2.ReadStruct: the boxed struct is pinned and its
        /// Marshal.SizeOf bytes are written from its address.
        /// </summary>
        internal void WriteStruct(Type type, object value)
        {
            // Pinning the box gives the address of the struct's data, and Marshal.SizeOf(type)
            // bytes are written from it. A pinned handle can only be made for blittable contents;
            // any other struct throws ArgumentException here.
            var gcHandle = GCHandle.Alloc(value, GCHandleType.Pinned);
            _serializationWriter_Write((int) gcHandle.AddrOfPinnedObject(), Marshal.SizeOf(type), Serialization.ShouldAlign(type));
            gcHandle.Free();
        }

        internal void WriteUnityEngineObject(object value)
        {
            // An engine object is stored as its instance id, and null becomes 0.
            _serializationWriter_WritePPtr(value != null ? ((UnityEngine.Object) value).GetInstanceID() : 0);
        }

        internal void WriteEnum(object value)
        {
            // Unboxes directly to int, so this works only for enums whose underlying type is int;
            // any other underlying type throws InvalidCastException.
            WriteInt32((int) value);
        }

        internal void WriteGUIStyle(GUIStyle value)
        {
            // These writers pass the object's m_Ptr as an int, so a null value throws on the field
            // access.
            _serializationWriter_WriteGUIStyle((int) value.m_Ptr);
        }

        internal void WriteRectOffset(RectOffset value)
        {
            _serializationWriter_WriteRectOffset((int) value.m_Ptr);
        }

        internal void WriteAnimationCurve(AnimationCurve value)
        {
            _serializationWriter_WriteAnimationCurve((int) value.m_Ptr);
        }

        /// <summary>
        /// Returns true only for a null class-typed value, in which case nothing is written. Every
        /// other type it handles returns false.
        /// </summary>
        internal bool WriteValue(Type type, object value)
        {
            // Tests run from top to bottom and the first match wins. The later checks for
            // GUIStyle, RectOffset and AnimationCurve are reached only when no earlier test, such
            // as IsUnityEngineObject or IsStruct, claims the type.
            if (type == typeof(byte))
                WriteByte((byte) value);
            else if (type == typeof(int))
                WriteInt32((int) value);
            else if (type == typeof(float))
                WriteSingle((float) value);
            else if (type == typeof(double))
                WriteDouble((double) value);
            else if (type == typeof(string))
                WriteString((string) value);
            else if (type == typeof(bool))
                WriteBoolean((bool) value);
            else if (type.IsGenericList())
                WriteGenericList(type, value);
            else if (type.IsArray)
                WriteArray(type, value);
            else if (type.IsUnityEngineObject())
                WriteUnityEngineObject(value);
            else if (type.IsStruct())
                WriteStruct(type, value);
            else if (type.GetTypeInfo().IsEnum)
                WriteEnum(value);
            else if (type == typeof(GUIStyle))
                WriteGUIStyle((GUIStyle) value);
            else if (type == typeof(RectOffset))
                WriteRectOffset((RectOffset) value);
            else if (type == typeof(AnimationCurve))
                WriteAnimationCurve((AnimationCurve) value);
            else if (type.GetTypeInfo().IsClass)
            {
                if (value == null)
                    return true;
                // The nested object's fields are written through this same writer via
                // SerializeFieldsOf.
                Serialization.SerializeFieldsOf(value, type, this);
            }
            else
                throw new ArgumentException("SerializationWriter::WriteValue " + type.FullName + " could not be written");

            return false;
        }
    }
}
