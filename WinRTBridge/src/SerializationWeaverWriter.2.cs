using System.Security;

namespace WinRTBridge
{
    /// <summary>
    /// Counterpart of the reader's Read: writes size bytes from the address ptr.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate void SerializationWeaverWriter_Write(int ptr, int size);
}
