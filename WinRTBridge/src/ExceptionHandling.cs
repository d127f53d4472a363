/*
 * Declares a Windows Runtime exception class whose members are all extern. Initialize takes a
 * handler and a logger, RaiseException takes a type code and a message, and
 * GetExceptionDescription looks up a description by a 64-bit handle id.
 */
using System.Runtime.InteropServices;
using BridgeInterface;
using UnityEngine;

namespace WinRTBridge
{
    public sealed class ExceptionHandling : IExceptionHandling, Windows.Foundation.IStringable
    {
        public extern ExceptionHandling();
        public extern void Initialize([In] ExceptionHandler handler, [In] ExceptionLogger logger);
        public extern void RaiseException([In] int exceptionType, [In] string exceptionMessage);
        public extern ExceptionDescription GetExceptionDescription([In] long handleId);
        extern string Windows.Foundation.IStringable.ToString();
    }
}
