/*
 * Declares a parameterless constructor and one extern call that takes an int table value.
 */
using System.Runtime.InteropServices;

namespace WinRTBridge
{
    public sealed class MethodTools : BridgeInterface.IMethodTools
    {
                public extern MethodTools  ();
        public extern void InitializeFunctionTable([In]  int table);
    }
}
