/*
 * Serializes, deserializes and remaps the fields of a managed object identified by a GC handle,
 * using the reader, writer and remapper set beforehand through the three setter methods. Each
 * operation records the target's type while it runs, so OutputFieldsOfLastSerializable can list
 * that type's fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;
using BridgeInterface;

namespace WinRTBridge
{
    internal sealed class SerializationBridge : IMonoBehaviourSerialization
    {
        private SerializationReader2 _reader;
        private WinRTSerializationWriter _writer;
        private SerializationRemapper_GetScriptingWrapper _remapper;
        private Type _lastSerializableType;

        public void SetNativeReader(ISerializationReader reader)
        {
            // The as cast leaves _reader null when the reader is not a SerializationReader2;
            // SetNativeWriter behaves the same way for its writer.
            _reader = reader as SerializationReader2;
        }

        public void SetNativeWriter(ISerializationWriter writer)
        {
            _writer = writer as WinRTSerializationWriter;
        }

        public void SetNativeRemapper(SerializationRemapper_GetScriptingWrapper remapper)
        {
            _remapper = remapper;
        }

        public void Deserialize(long targetHandle)
        {
            var target = GcHandledObjects.GCHandleToObject(targetHandle);
            // The type is set before the work and cleared after it. If DeserializeFieldsOf throws,
            // the clear is skipped and the type stays recorded; Serialize and Remap behave the
            // same way.
            _lastSerializableType = target.GetType();
            Serialization.DeserializeFieldsOf(target, target.GetType(), _reader);
            _lastSerializableType = null;
        }

        public void Serialize(long targetHandle)
        {
            var target = GcHandledObjects.GCHandleToObject(targetHandle);
            _lastSerializableType = target.GetType();
            Serialization.SerializeFieldsOf(target, target.GetType(), _writer);
            _lastSerializableType = null;
        }

        public void Remap(long targetHandle)
        {
            var target = GcHandledObjects.GCHandleToObject(targetHandle);
            _lastSerializableType = target.GetType();
            SerializationRemapper.RemapFieldsOf(target, target.GetType(), _remapper);
            _lastSerializableType = null;
        }

        /// <summary>
        /// Returns an empty string when no type is recorded. Otherwise it returns a header naming
        /// the type, then one line per field giving its type and name.
        /// </summary>
        public string OutputFieldsOfLastSerializable()
        {
            if (_lastSerializableType != null)
            {
                var builder = new StringBuilder();
                builder.AppendLine("Last serializable type was " + _lastSerializableType.FullName);
                builder.AppendLine("Fields which were being serialized:");
                foreach (var fieldWrapper in Serialization.GetFields(_lastSerializableType))
                {
                    builder.AppendLine(String.Format("   {0} {1}", fieldWrapper.field.FieldType, fieldWrapper.field.Name));
                }
                return builder.ToString();
            }
            return "";
        }
    }
}
