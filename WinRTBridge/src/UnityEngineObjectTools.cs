/*
 * Gets and sets an int cached pointer kept with a scripting object. Each operation has two forms:
 * one takes the object reference, and the GC-suffixed one takes the object as a long.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using UnityEngine;
using Windows.Foundation;
 using BridgeInterface;

namespace WinRTBridge
{
    public sealed class UnityEngineObjectTools : IUnityEngineObjectTools
    {
                public extern UnityEngineObjectTools  ();
        public extern int ScriptingObjectGetReferenceDataCachedPtr([In]  object objectWrapper);
        public extern void ScriptingObjectSetReferenceDataCachedPtr([In]  object objectWrapper, [In]  int cachedPtr);
        public extern int ScriptingObjectGetReferenceDataCachedPtrGC([In]  long objectWrapper);
        public extern void ScriptingObjectSetReferenceDataCachedPtrGC([In]  long objectWrapper, [In]  int cachedPtr);
    }
}
