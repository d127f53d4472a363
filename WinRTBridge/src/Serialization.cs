/*
 * Decides which fields of a type take part in serialization, and drives reading and writing them
 * through SerializationReader2 and WinRTSerializationWriter. GetFields gathers the accepted
 * fields, base class first, and caches the list per type, so reads and writes walk fields in the
 * same order. The shared globalAlign flag is set by SetGlobalAlignForArray while array and list
 * elements are read, and it is consulted by ShouldAlign on each raw read. A failure on one field
 * is logged, and the remaining fields are still processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BridgeInterface;
using UnityEngine;

namespace WinRTBridge
{
    internal static class Serialization
    {
        /// <summary>
        /// Recursion reaches the base type first, so inherited fields come before declared ones;
        /// for B : A : MonoBehaviour the list holds A's fields, then B's. It stops at null, object,
        /// MonoBehaviour, ScriptableObject or UnityEngine.Object.
        /// </summary>
        internal static void GatherFields(List<FieldWrapper> list, Type type)
        {
            if (ShouldSerializeType(type))
            {
                GatherFields(list, type.GetTypeInfo().BaseType);
                foreach (var f in type.GetTypeInfo().DeclaredFields)
                {
                    if (ShouldSerializeField(f))
                        list.Add(new FieldWrapper(f));
                }
            }
        }

        /// <summary>
        /// Shared across all reads; when false, ShouldAlign returns false for every type.
        /// </summary>
        internal static bool globalAlign = true;

        /// <summary>
        /// Cache keyed by type, filled on the first GetFields call for that type and never cleared.
        /// </summary>
        internal static Dictionary<Type, List<FieldWrapper>> fieldsMap = new Dictionary<Type, List<FieldWrapper>>();
        internal static List<FieldWrapper> GetFields(Type type)
        {
            List<FieldWrapper> members;
            if (fieldsMap.TryGetValue(type, out members))
                return members;
            else
            {
                members = new List<FieldWrapper>();
                GatherFields(members, type);
                fieldsMap[type] = members;
                return members;
            }
        }

        internal static bool ShouldSerializeType(Type type)
        {
            if ((type != null) && (type != typeof(object)) && (type != typeof(MonoBehaviour)) && (type != typeof(ScriptableObject)) && (type != typeof(UnityEngine.Object)))
                return true;
            return false;
        }

        /// <summary>
        /// Falls back to a placeholder name when resolving FullName throws, so error messages can
        /// still be built.
        /// </summary>
        internal static string GetFieldTypeName(this FieldInfo field)
        {
            var fieldType = "<FieldTypeWasNotResolved>";
            try
            {
                fieldType = field.FieldType.FullName;
            }
            catch { }

            return fieldType;
        }

        public static void DeserializeFieldsOf(object target, Type type, SerializationReader2 reader)
        {
            try
            {
                foreach (var field in GetFields(type))
                {
                    try
                    {
                        // The reader consumes the value using the field's declared type, not the
                        // runtime type of the current value.
                        var readValue = reader.ReadValue(field.FieldType);
                        field.SetValue(target, readValue);
                    }
                    catch (Exception ex)
                    {
                        ExceptionHandling2.LogException(ex, "Error while reading type " + field.GetFieldTypeName() + " for field " + field.Name + " in class " + target.GetType().FullName + "\n" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling2.LogException(ex, "Error while deserializing type " + type.FullName);
            }
        }

        public static void SerializeFieldsOf(object target, Type type, WinRTSerializationWriter writer)
        {
            try
            {
                foreach (var field in GetFields(type))
                {
                    try
                    {
                        // When WriteValue returns true, the field is set to a new instance of its
                        // declared type, and that instance is written in its place.
                        if (writer.WriteValue(field.FieldType, field.GetValue(target)))
                        {
                            field.SetValue(target, Activator.CreateInstance(field.FieldType));
                            writer.WriteValue(field.FieldType, field.GetValue(target));
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionHandling2.LogException(ex, "Error while writing type " + field.GetFieldTypeName() + " for field " + field.Name + " in class " + target.GetType().FullName + "\n" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch handles failures outside any single field, such as building the
                // field list.
                ExceptionHandling2.LogException(ex, null);
            }
        }

        internal static void SetGlobalAlignForArray(int index, int length, Type arrayType)
        {
            // For an array of three ints, indices 0 and 1 set the flag false and index 2 sets it
            // true, so only the last element may align. For string, class or IsStruct element
            // types, it stays true at every index.
            globalAlign = (index == length - 1) || (arrayType == typeof(string)) || arrayType.IsStruct() || arrayType.GetTypeInfo().IsClass;
        }

        public static bool ShouldAlign(Type fieldType)
        {
            // Types not listed here, such as int, float and double, never ask for alignment,
            // whatever the flag says.
            return globalAlign &&
            (fieldType == typeof(bool) || fieldType.IsGenericList() || fieldType.IsArray || fieldType.IsStruct() || fieldType == typeof(string) || fieldType == typeof(byte));
        }

        public static bool ShouldArrayFieldTypeBeSerialized(Type fieldType)
        {
            // Arrays and lists whose element type is double are rejected through this check.
            return !(fieldType == typeof(double));
        }

        public static bool ShouldSerializeField(FieldInfo fieldInfo)
        {
            // The attribute is matched by its simple name only, so any attribute class named
            // SerializeField counts, whatever its namespace.
            var hasSerializeFieldAttr = fieldInfo.CustomAttributes.FirstOrDefault(c => c.AttributeType.Name == "SerializeField") != null;

            if (fieldInfo.IsStatic)
                return false;

            // Don't read readonly fields, they will cause a crash in C#
            if (fieldInfo.IsInitOnly)
                return false;

            // Non-public fields need the SerializeField attribute; public fields need nothing
            // extra.
            if (!fieldInfo.IsPublic && !hasSerializeFieldAttr)
                return false;

            if (fieldInfo.Attributes.HasFlag(FieldAttributes.NotSerialized))
                return false;

            if (fieldInfo.FieldType.IsArray)
            {
                // For example, int[,] (rank 2), int[][] (jagged), List<int>[] and double[] are all
                // rejected, as is any array whose element type fails ShouldFieldTypeBeSerialized.
                if (fieldInfo.FieldType.GetArrayRank() > 1 || fieldInfo.FieldType.GetElementType().IsArray || fieldInfo.FieldType.GetElementType().IsGenericList() || !ShouldFieldTypeBeSerialized(fieldInfo.FieldType.GetElementType()) || !ShouldArrayFieldTypeBeSerialized(fieldInfo.FieldType.GetElementType()))
                {
                    return false;
                }
            }
            else
            {
                if (fieldInfo.FieldType.IsGenericList())
                {
                    // Lists get the same element rules as arrays: no nested arrays or lists, no
                    // rejected element types, and no double.
                    if (fieldInfo.FieldType.GenericTypeArguments[0].IsArray || fieldInfo.FieldType.GenericTypeArguments[0].IsGenericList() || !ShouldFieldTypeBeSerialized(fieldInfo.FieldType.GenericTypeArguments[0]) || !ShouldArrayFieldTypeBeSerialized(fieldInfo.FieldType.GenericTypeArguments[0]))
                        return false;
                }

                // A List type that passed the element check is accepted again here by the
                // generic-list branch of ShouldFieldTypeBeSerialized.
                if (!ShouldFieldTypeBeSerialized(fieldInfo.FieldType))
                    return false;
            }

            return true;
        }

        #region ShouldFieldTypeBeSerialized
        /// <summary>
        /// The checks run in order, and the early accepts matter. Unity objects, AnimationCurve and
        /// string return true before the later class and namespace tests could reject them.
        /// </summary>
        public static bool ShouldFieldTypeBeSerialized(Type fieldType)
        {
            if (fieldType.IsUnityEngineObject() || fieldType == typeof(AnimationCurve))
                return true;

            if (fieldType == typeof(string)) {
                return true;
            }

            if (fieldType.IsGenericList() && !fieldType.GenericTypeArguments[0].IsArray && !fieldType.GenericTypeArguments[0].IsGenericList() && ShouldFieldTypeBeSerialized(fieldType.GenericTypeArguments[0]))
                return true;

            // These types are always rejected, as are generic dictionaries.
            if (fieldType == typeof(object) || fieldType == typeof(uint) || fieldType == typeof(ushort) || fieldType == typeof(short) || fieldType == typeof(ulong) || fieldType == typeof(long) || fieldType == typeof(char) || fieldType == typeof(Plane) || fieldType == typeof(Touch) || fieldType == typeof(RaycastHit) || fieldType == typeof(Resolution) || fieldType == typeof(Ray) || fieldType.IsGenericDictionary())
                return false;

            // The namespace must equal "UnityEngine" exactly, so IsStruct types in a nested
            // namespace such as UnityEngine.UI are rejected too.
            if (fieldType.IsStruct() && fieldType.Namespace != "UnityEngine")
                return false;

            var fieldTypeInfo = fieldType.GetTypeInfo();
            if (fieldTypeInfo.IsInterface)
                return false;

            string fieldNamespace = fieldType.Namespace != null ? fieldType.Namespace : "";
            // Contains matches anywhere in the name, so a class in a namespace such as
            // Game.System.Data is treated as library code.
            bool isNotFromCSLib = fieldTypeInfo.IsSerializable && !fieldNamespace.Contains("System.");

            // Classes pass only when they are marked serializable and are not judged to come from
            // a System namespace.
            if (fieldTypeInfo.IsClass && !isNotFromCSLib)
                return false;

            // Delegate types are rejected; enums and primitives that reach this point are
            // accepted.
            if (fieldTypeInfo.IsSubclassOf(typeof(Delegate)))
                return false;

            return true;
        }
        #endregion

        public static object DeserializeNewObject(Type type, SerializationReader2 serializationReader)
        {
            object obj;
            // A public parameterless constructor is preferred; otherwise the type's own
            // $UnityCreateInstance factory is used.
            if (ObjectInstantiation2.GetDefaultConstructorOf(type) != null)
                obj = Activator.CreateInstance(type);
            else
                obj = InstantiateScriptingObjectEx(type);
            // Fields are then filled through the reader, which can re-enter here for nested class
            // fields.
            DeserializeFieldsOf(obj, type, serializationReader);
            return obj;
        }


        internal static object InstantiateScriptingObjectEx(Type type)
        {
            try
            {
                // SingleOrDefault throws if the type declares more than one method with this name;
                // the catch below then handles it.
                var initMethod = type.GetTypeInfo().DeclaredMethods.SingleOrDefault(m => m.Name == "$UnityCreateInstance");
                if (initMethod == null)
                {
                    // A value type without the factory still gets its default instance.
                    if (type.GetTypeInfo().IsValueType)
                        return Activator.CreateInstance(type);

                    throw new Exception("$UnityCreateInstance method not found.");
                }
                // The factory is invoked as a static method with no arguments.
                return initMethod.Invoke(null, null);
            }
            catch (Exception ex)
            {
                ExceptionHandling2.LogException(ex, null);
                // After the exception is logged, the boxed integer -1 is returned in place of an
                // instance.
                return -1;
            }
        }
    }
}
