/*
 * Type tests used to choose how a value is serialized. IsStruct accepts only value types that are
 * not enums, primitives or decimal. The List and Dictionary tests compare name and namespace, so
 * they match both open and closed generic forms.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace WinRTBridge
{
    internal static class TypeExtensions
    {
        public static bool IsStruct(this Type type)
        {
            TypeInfo typeInfo = type.GetTypeInfo();
            return typeInfo.IsValueType && !typeInfo.IsEnum && (!typeInfo.IsPrimitive && type != typeof(decimal));
        }

        public static bool IsGenericList(this Type type) => type.Name == "List`1" && type.Namespace == "System.Collections.Generic";

        public static bool IsGenericDictionary(this Type type) => type.Name == "Dictionary`2" && type.Namespace == "System.Collections.Generic";

        public static bool IsUnityEngineObject(this Type t) => typeof(UnityEngine.Object).GetTypeInfo().IsAssignableFrom(t.GetTypeInfo());
    }
}
