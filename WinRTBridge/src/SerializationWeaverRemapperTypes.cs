/*
 * Declares a callback that maps an int oldInstanceId to a long.
 */
using System.Security;

namespace WinRTBridge
{
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate long SerializationWeaverRemapper_GetScriptingWrapper(int oldInstanceId);
}
