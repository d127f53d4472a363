 /*
  * Defines the callback shapes used by the named transfer table. Each field delegate receives a
  * pointer to the value plus a fieldName pointer, so the callback can both read the value and
  * overwrite it in place. Matrix4x4 and Color32 are passed as pointers to the UnityEngine structs.
  */
 using UnityEngine;

namespace WinRTBridge
{
    unsafe delegate void SerializationNamedTransfer_Matrix4x4(Matrix4x4* data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_Color32(Color32* data, System.IntPtr fieldName);
    delegate void SerializationNamedTransfer_BeginMetaGroup(System.IntPtr name);
    /// <summary>
    /// The sequence length arrives by pointer, so the callback can read or set the element count.
    /// </summary>
    unsafe delegate void SerializationNamedTransfer_BeginSequenceGroup(System.IntPtr name, int* sequenceLength);
    /// <summary>
    /// Booleans travel as a byte pointer rather than as bool.
    /// </summary>
    unsafe delegate void SerializationNamedTransfer_Boolean(byte* data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_Byte(byte* data, System.IntPtr fieldName);
    /// <summary>
    /// Byte arrays use a pointer to the data pointer and a pointer to the length, so a callback can
    /// replace both the buffer and its size.
    /// </summary>
    unsafe delegate void SerializationNamedTransfer_ByteArray(byte** data, int* arrayLength, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_Char(char* data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_Double(double* data, System.IntPtr fieldName);
    delegate void SerializationNamedTransfer_EndMetaGroup();
    unsafe delegate void SerializationNamedTransfer_FreeTemporaryMemory(void* data);
    unsafe delegate void SerializationNamedTransfer_Int16(short* data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_Int32(int* data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_Int64(long* data, System.IntPtr fieldName);
    /// <summary>
    /// Object references travel as long values, while PPtr ones travel as int.
    /// </summary>
    unsafe delegate void SerializationNamedTransfer_Object(long* data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_PPtr(int* data, System.IntPtr fieldName);
    delegate void SerializationNamedTransfer_Ptr(System.IntPtr data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_SByte(sbyte* data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_Single(float* data, System.IntPtr fieldName);
    /// <summary>
    /// Strings use a pointer to a char pointer, letting the callback replace the whole string.
    /// </summary>
    unsafe delegate void SerializationNamedTransfer_String(char** data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_UInt16(ushort* data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_UInt32(uint* data, System.IntPtr fieldName);
    unsafe delegate void SerializationNamedTransfer_UInt64(ulong* data, System.IntPtr fieldName);
}
