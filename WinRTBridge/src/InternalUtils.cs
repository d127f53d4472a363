/*
 * Reflection helpers plus a record of one chosen main thread. GetFields collects declared fields,
 * starting at the root of the hierarchy and working down. GetMethod looks up a method by name, by
 * static or instance kind and by exact parameter types, and can walk up to base types. Both
 * helpers stop before System.Object. The main-thread id is a shared static, and IsMainThread only
 * gives a useful answer after SetThisThreadAsMain has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WinRTBridge
{
    internal static class InternalUtils
    {
        /// <summary>
        /// Holds 0 until SetThisThreadAsMain stores the calling thread's id; every caller of this
        /// static class shares it.
        /// </summary>
        private static int mainThreadId;
        
        internal static IEnumerable<FieldInfo> GetFields(
            this TypeInfo typeInfo,
            bool flattenHierarchy,
            bool includeStatics)
        {
            var fieldInfoList = new List<FieldInfo>();
            // Base fields are added before this type's own fields. For C : B : A the order is A's
            // declared fields, then B's, then C's.
            if (flattenHierarchy)
            {
                var baseType = typeInfo.BaseType;
                if (baseType != null && baseType != typeof(object))
                    fieldInfoList.AddRange(baseType.GetTypeInfo().GetFields(flattenHierarchy, includeStatics));
            }

            fieldInfoList.AddRange(typeInfo.DeclaredFields);

            // Static fields are dropped through a lazy Where, so the filter runs each time the
            // result is enumerated.
            if (!includeStatics)
                return fieldInfoList.Where(x => !x.IsStatic);

            return fieldInfoList;
        }

        internal static MethodInfo GetMethod(Type classType, string methodName, bool searchBaseTypes, bool instanceMethod, Type[] methodParamTypes)
        {
            // A true instanceMethod keeps only non-static methods and false keeps only static
            // ones. A null methodParamTypes returns the first name match whatever its overload; an
            // empty array matches only parameterless methods.
            foreach (var method in classType.GetTypeInfo().DeclaredMethods.Where(method => method.Name == methodName && method.IsStatic != instanceMethod).ToArray())
            {
                if (methodParamTypes == null)
                    return method;
                var parameters = method.GetParameters();
                if (parameters.Length == methodParamTypes.Length)
                {
                    var parametersMatch = true;
                    for (var index = 0; index < parameters.Length && parametersMatch; ++index)
                        parametersMatch = parameters[index].ParameterType == methodParamTypes[index];
                    if (parametersMatch)
                        return method;
                }
            }

            // This is reached only when nothing on the current type matched. Recursion ends at
            // System.Object or a null base type, which gives null.
            if (searchBaseTypes)
            {
                classType = classType.GetTypeInfo().BaseType;
                if (classType != null && classType != typeof(object))
                    return GetMethod(classType, methodName, searchBaseTypes, instanceMethod, methodParamTypes);
            }
            return null;
        }

        internal static void SetThisThreadAsMain() => mainThreadId = Environment.CurrentManagedThreadId;
        
        internal static int GetMainThreadId() => mainThreadId;
        
        internal static bool IsMainThread() => mainThreadId == Environment.CurrentManagedThreadId;
        
        internal static string GetStackTrace() => Environment.StackTrace;
    }
}
