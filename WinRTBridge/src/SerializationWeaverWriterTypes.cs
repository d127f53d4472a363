/*
 * Declares writer callbacks that mirror the reader ones. WritePPtr takes an int instance id,
 * WriteStruct an int pointer, and Write a pointer and a size.
 */
using System.Security;

namespace WinRTBridge
{
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate void SerializationWeaverWriter_WritePPtr(int instanceID);
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate void SerializationWeaverWriter_WriteStruct(int ptr);
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate void SerializationWeaverWriter_Write(int ptr, int size);
}
