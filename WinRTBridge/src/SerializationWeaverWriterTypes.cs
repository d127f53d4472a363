using System.Security;

namespace WinRTBridge
{
    /// <summary>
    /// Object references are written as int instance ids.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate void SerializationWeaverWriter_WritePPtr(int instanceID);
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate void SerializationWeaverWriter_WriteStruct(int ptr);
}
