/*
 * Implements IPPtrRemapper. It maps an engine object through a delegate keyed on its instance id,
 * then turns the returned GC handle back into an object. A value that is not a UnityEngine.Object
 * gives null. Whether serialization callbacks may run is a flag that only this assembly can set.
 */
using BridgeInterface;
using UnityEngine;

namespace WinRTBridge
{
    internal class SerializationWeaverRemapper  : IPPtrRemapper
    {
        public SerializationWeaverRemapper(SerializationWeaverRemapper_GetScriptingWrapper serializationRemapper_Remapper)
        {
            this.remapper = serializationRemapper_Remapper;
        }

        private SerializationWeaverRemapper_GetScriptingWrapper remapper;

        public object GetNewInstanceToReplaceOldInstance(object value)
        {
            var engineObject = value as UnityEngine.Object;
            if (engineObject != null)
            {
                return GcHandledObjects.GCHandleToObject(remapper(engineObject.GetInstanceID()));
            }
            return null;
        }

        /// <summary>
        /// Defaults to false until code in this assembly sets it.
        /// </summary>
        internal bool canExecuteSerializationCallbacks;

        public bool CanExecuteSerializationCallbacks() => canExecuteSerializationCallbacks;
    }
}
