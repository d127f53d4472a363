/*
 * Reads and writes the m_CachedPtr field of UnityEngine.Object instances as 32-bit ints. The GC
 * variants first resolve a long handle through GcHandledObjects, then call the object versions. A
 * handle that points to a non-engine object therefore fails on the cast.
 */
using System;
using UnityEngine;

namespace WinRTBridge
{
    public sealed class UnityEngineObjectTools2 : BridgeInterface.IUnityEngineObjectTools
    {
        public int ScriptingObjectGetReferenceDataCachedPtr(object objectWrapper) => (int)((UnityEngine.Object)objectWrapper).m_CachedPtr;

        public void ScriptingObjectSetReferenceDataCachedPtr(object objectWrapper, int cachedPtr) => ((UnityEngine.Object)objectWrapper).m_CachedPtr = new IntPtr(cachedPtr);
        
        public int ScriptingObjectGetReferenceDataCachedPtrGC(long objectWrapper) => ScriptingObjectGetReferenceDataCachedPtr(GcHandledObjects.GCHandleToObject(objectWrapper));

        public void ScriptingObjectSetReferenceDataCachedPtrGC(long objectWrapper, int cachedPtr) => ScriptingObjectSetReferenceDataCachedPtr(GcHandledObjects.GCHandleToObject(objectWrapper), cachedPtr);
    }
}
