/*
 * After deserialization, walks an object's serialized fields and replaces each UnityEngine.Object
 * reference with the object found for its instance ID through a remapper callback, which returns a
 * GC handle resolved by GcHandledObjects. It uses the same cached field list as
 * Serialization.GetFields. It descends into arrays, generic lists and nested class objects, and it
 * logs errors per field and continues.
 */
using System;
using System.Collections;
using System.Reflection;
using BridgeInterface;

namespace WinRTBridge
{
    class SerializationRemapper
    {
        internal static bool ShouldTypeBeRemapped(Type type)
        {
            // Only types that pass IsUnityEngineObject have their references swapped directly.
            return type.IsUnityEngineObject();
        }
        internal static bool ShouldFieldBeRemapped(System.Reflection.FieldInfo fieldInfo)
        {
            return ShouldTypeBeRemapped(fieldInfo.FieldType);
        }

        /// <summary>
        /// Arrays also arrive here as IList, and their elements are replaced by index assignment.
        /// In [a, null], for example, a is swapped and the null stays.
        /// </summary>
        internal static void RemapArray(IList list, Type listType, SerializationRemapper_GetScriptingWrapper remapper)
        {
            if (ShouldTypeBeRemapped(listType))
            {
                for (int i = 0; i != list.Count; i++)
                {
                    var obj = list[i] as UnityEngine.Object;
                    if (obj != null)
                    {
                        list[i] = GcHandledObjects.GCHandleToObject(remapper(obj.GetInstanceID()));
                    }
                }
            }
            else if (Serialization.ShouldSerializeType(listType) && listType.GetTypeInfo().IsClass)
            {
                // Plain class elements are remapped in place, using the declared element type and
                // not the runtime type; null elements are skipped.
                for (int i = 0; i != list.Count; i++)
                    if (list[i] != null)
                        RemapFieldsOf(list[i], listType, remapper);
            }
        }

        internal static void RemapFieldsOf(object target, Type type, SerializationRemapper_GetScriptingWrapper remapper)
        {
            try
            {
                // Non-class types stop here; a struct read through GetValue is a boxed copy, so
                // changing its fields would not reach the parent.
                if (!type.GetTypeInfo().IsClass)
                    return;

                foreach (var field in Serialization.GetFields(type))
                {
                    try
                    {
                        // Fields flagged needToRemap hold a single reference, which is replaced in
                        // the target; a null value is left as it is.
                        if (field.needToRemap)
                        {
                            var originalObject = field.GetValue(target) as UnityEngine.Object;
                            if (originalObject != null)
                            {
                                field.SetValue(target, GcHandledObjects.GCHandleToObject(remapper(originalObject.GetInstanceID())));
                            }
                        }
                        else if (field.FieldType.IsArray)
                        {
                            // Array and list fields go through RemapArray with their declared
                            // element type; null collections are skipped.
                            var list = (Array)field.GetValue(target);
                            if (list != null)
                                RemapArray(list, field.FieldType.GetElementType(), remapper);
                        }
                        else if (field.FieldType.IsGenericList())
                        {
                            var list = (IList)field.GetValue(target);
                            if (list != null)
                                RemapArray(list, field.FieldType.GenericTypeArguments[0], remapper);
                        }
                        else
                        {
                            // Nested object
                            var nestedObject = field.GetValue(target);
                            // Nested values recurse using the field's declared type, so fields
                            // present only on a derived runtime type are not visited.
                            if (nestedObject != null)
                                RemapFieldsOf(nestedObject, field.FieldType, remapper);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error names the field type, field and class, and the loop goes on
                        // with the next field.
                        ExceptionHandling2.LogException(ex, "Error while remapping " + field.FieldType.FullName + " for field " + field.Name + " in class " + target.GetType().FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling2.LogException(ex, null);
            }
        }
    };
}
