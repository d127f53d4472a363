/*
 * Reads serialized values for managed fields through five native callbacks given at construction:
 * a raw read of N bytes into an address with an align flag, and dedicated reads for object
 * references, GUIStyle, RectOffset and AnimationCurve. ReadValue dispatches on the declared type.
 * It recurses for lists and arrays, and for plain classes through
 * Serialization.DeserializeNewObject, which calls ReadValue again for each field. Each raw read
 * passes Serialization.ShouldAlign, so the shared globalAlign flag, set per array element, decides
 * whether the native reader aligns. Addresses reach the callbacks as int values.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using System.Text;
using System.Collections;
using System.Reflection;
using Windows.Foundation.Metadata;
using BridgeInterface;

namespace WinRTBridge
{
    [MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(16777216u)]
    [Activatable(typeof(ISerializationReaderFactory), 16777216u)]
    sealed class SerializationReader2 : BridgeInterface.ISerializationReader
    {        
        /// <summary>
        /// The parameter order is raw read, object-reference read, GUIStyle read, RectOffset read,
        /// then AnimationCurve read.
        /// </summary>
        public SerializationReader2([In]SerializationReader_Read serializationReader_Read, [In]SerializationReader_ReadPPtr serializationReader_ReadPPtr, [In]SerializationReader_ReadStruct serializationReader_ReadGUIStyle, [In]SerializationReader_ReadStruct serializationReader_ReadRectOffset, [In]SerializationReader_ReadAnimationCurve serializationReader_ReadAnimationCurve)
        {
            _serializationReader_Read = serializationReader_Read;
            _serializationReaderReadPPtr = serializationReader_ReadPPtr;
            _serializationReaderReadGUIStyle = serializationReader_ReadGUIStyle;
            _serializationReaderReadRectOffset = serializationReader_ReadRectOffset;
            _serializationReaderReadAnimationCurve = serializationReader_ReadAnimationCurve;
        }

        // ISerializationReader

        #region Read to read an specific type on the reader                
        internal unsafe byte ReadByte() { byte byteValue; _serializationReader_Read((int)&byteValue, 1, Serialization.ShouldAlign(typeof(byte))); return byteValue; }
        /// <summary>
        /// ShouldAlign(int) is always false, so 32-bit reads, including every length prefix, never
        /// request alignment.
        /// </summary>
        internal unsafe int ReadInt32() { int intValue; _serializationReader_Read((int)&intValue, 4, Serialization.ShouldAlign(typeof(int))); return intValue; }
        internal unsafe uint ReadUInt32() { uint intValue;_serializationReader_Read((int)&intValue, 4, Serialization.ShouldAlign(typeof(uint))); return intValue;}
        internal unsafe float ReadSingle() { float floatValue; _serializationReader_Read((int)&floatValue, 4, Serialization.ShouldAlign(typeof(float))); return floatValue; }
        internal unsafe double ReadDouble() { double doubleValue; _serializationReader_Read((int)&doubleValue, 8, Serialization.ShouldAlign(typeof(double))); return doubleValue; }

        internal unsafe string ReadString()
        {
            // The prefix counts UTF-8 bytes, not chars; "é", for example, has a prefix of 2. A
            // prefix of 0 yields an empty string.
            int length = ReadInt32();
            byte[] bytes = new byte[length];
            // The buffer is pinned only for the duration of the native read, so its address stays
            // fixed while the bytes are written.
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            _serializationReader_Read((int)handle.AddrOfPinnedObject().ToPointer(), length, Serialization.ShouldAlign(typeof(string)));
            handle.Free();
            return Encoding.UTF8.GetString(bytes, 0, length);
        }
        /// <summary>
        /// One byte is read, and any non-zero value becomes true; alignment follows the byte rule.
        /// </summary>
        internal unsafe bool ReadBoolean() { byte booleanValue; _serializationReader_Read((int)&booleanValue, 1, Serialization.ShouldAlign(typeof(byte))); return booleanValue != 0; }

        internal object ReadGenericList(Type type)
        {
            // A count prefix comes first, then that many elements, each read with the declared
            // element type.
            int arraySize = ReadInt32();
            var listObject = (IList)Activator.CreateInstance(type);
            var arrayItemType = type.GenericTypeArguments[0];
            for (int i = 0; i != arraySize; i++)
            {
                // The flag is set before each element, so for primitive element types only the
                // last element's read may align.
                Serialization.SetGlobalAlignForArray(i, arraySize, arrayItemType);
                listObject.Add(ReadValue(arrayItemType));
            }
            return listObject;
        }

        internal object ReadArray(Type type)
        {
            // The type passed in here is the element type, because ReadValue calls this with
            // GetElementType().
            int arraySize = ReadInt32();            
            var arrayObject = Array.CreateInstance(type, arraySize);
            for (int i = 0; i != arraySize; i++)
            {
                Serialization.SetGlobalAlignForArray(i, arraySize, type);
                arrayObject.SetValue(ReadValue(type), i);
            }
            return arrayObject;
        }

        internal object ReadStruct(Type type)
        {
            // The struct is boxed and the box itself is pinned, so the native read fills the
            // returned object in place with Marshal.SizeOf(type) bytes.
            object structValue = Activator.CreateInstance(type);
            GCHandle gcHandle = GCHandle.Alloc(structValue, GCHandleType.Pinned);
            _serializationReader_Read((int)gcHandle.AddrOfPinnedObject(), Marshal.SizeOf(type), Serialization.ShouldAlign(type));
            gcHandle.Free();
            return structValue;
        }

        /// <summary>
        /// Enums are read as a 32-bit value and converted to the enum type.
        /// </summary>
        internal object ReadEnum(Type type) { return Enum.ToObject(type, ReadInt32()); }

        /// <summary>
        /// The native side returns a GC handle value, which is resolved back to the managed object.
        /// </summary>
        internal object ReadUnityEngineObject() { return GcHandledObjects.GCHandleToObject(_serializationReaderReadPPtr()); }

        internal unsafe object ReadGUIStyle()
        {
            // A new wrapper is created first, and the native read then fills the native object
            // behind its m_Ptr.
            var guiStyleObject = new GUIStyle();
            _serializationReaderReadGUIStyle((int)guiStyleObject.m_Ptr.ToPointer());
            return guiStyleObject;
        }

        internal unsafe object ReadRectOffset()
        {
            var rectOffsetObject = new RectOffset();
            _serializationReaderReadRectOffset((int)rectOffsetObject.m_Ptr.ToPointer());
            return rectOffsetObject;
        }

        internal object ReadAnimationCurve()
        {
            // The native read returns a pointer to a curve, which becomes the native handle of a
            // new AnimationCurve wrapper.
            return new AnimationCurve(new IntPtr(_serializationReaderReadAnimationCurve()));
        }


        /// <summary>
        /// Branch order matters. Lists and Unity objects are matched before the struct and class
        /// tests, and GUIStyle, RectOffset and AnimationCurve before the generic class branch,
        /// which would otherwise read them field by field.
        /// </summary>
        internal object ReadValue(Type type)
        {
            if (type == typeof(byte)) { return ReadByte(); }
            if (type == typeof(int)) { return ReadInt32(); }
            if (type == typeof(float)) { return ReadSingle(); }
            if (type == typeof(double)) { return ReadDouble(); }
            if (type == typeof(string)) { return ReadString(); }
            if (type == typeof(bool)) { return ReadBoolean(); }            
            if (type.IsGenericList()) { return ReadGenericList(type); }
            if (type.IsUnityEngineObject()) { return ReadUnityEngineObject(); }
            if (type.IsStruct()) { return ReadStruct(type); }
            if (type.IsArray) { return ReadArray(type.GetElementType()); }
            if (type.GetTypeInfo().IsEnum) { return ReadEnum(type); }
            if (type == typeof(GUIStyle)) { return ReadGUIStyle(); }
            if (type == typeof(RectOffset)) { return ReadRectOffset(); }
            if (type == typeof(AnimationCurve)) { return ReadAnimationCurve(); }            
            if (type.GetTypeInfo().IsClass) { return Serialization.DeserializeNewObject(type, this); }

            // A type with no matching branch throws; DeserializeFieldsOf catches this per field
            // and logs it.
            throw new System.ArgumentException(type.FullName + " could not be read");
        }
        #endregion

        /// <summary>
        /// These callbacks are assigned only in the constructor.
        /// </summary>
        SerializationReader_Read _serializationReader_Read;
        SerializationReader_ReadPPtr _serializationReaderReadPPtr;
        SerializationReader_ReadStruct _serializationReaderReadGUIStyle;
        SerializationReader_ReadStruct _serializationReaderReadRectOffset;
        SerializationReader_ReadAnimationCurve _serializationReaderReadAnimationCurve;
    }
}
