using System;
using System.Reflection;

namespace WinRTBridge
{
    internal class TypeInformationGatherer
    {
        /// <summary>
        /// Builds names such as Outer+Inner[System.Int32,System.String]. Nested types are prefixed
        /// with their declaring type and joined by "+". Generic type arguments are
        /// namespace-qualified and comma-separated.
        /// </summary>
        private static string GetTypeName(Type type)
        {
            TypeInfo typeInfo = type.GetTypeInfo();
            string str = type.Name;
            if (typeInfo.IsNested)
                str = GetTypeName(typeInfo.DeclaringType) + "+" + str;
            if (!typeInfo.IsGenericType || typeInfo.IsGenericTypeDefinition)
               return str;
            
            var str1 = str + "[";
            foreach (Type genericTypeArgument in typeInfo.GenericTypeArguments)
            {
                // A comma is added before every argument except the first, which is detected by
                // the preceding '['.
                if (str1[str1.Length - 1] != '[')
                    str1 += ",";
                var str2 = genericTypeArgument.Namespace;
                if (!string.IsNullOrEmpty(genericTypeArgument.Namespace))
                    str2 += ".";
                var str3 = str2 + GetTypeName(genericTypeArgument);
                str1 += str3;
            }
            
            return str1 + "]";
        }

        private static unsafe void StorePtr(void** target, void* value)
        {
            *target = value;
        }
    }
}
