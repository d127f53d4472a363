/*
 * Wraps the object given to the constructor and exposes a long Ptr, its Length, the wrapped
 * ArrayObject, and indexed reads and writes through object values.
 */
using BridgeInterface;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using UnityEngine;
 using Windows.ApplicationModel;

namespace WinRTBridge
{
    public sealed class ScriptingPinnedArray : IScriptingPinnedArray
    {
        public extern ScriptingPinnedArray  ([In]  object target);
        public extern long Ptr { get; }
        public extern void SetValue([In]  int index, [In]  object value);
        public extern object GetValue([In]  int index);
        public extern int Length { get; }
        public extern object ArrayObject { get; }
    }
}
