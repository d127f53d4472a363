using System.Security;

namespace WinRTBridge
{
    /// <summary>
    /// The security attribute skips the unmanaged code permission check on each call through this
    /// delegate.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate void SerializationWeaverReader_Read(int ptr, int size);
}
