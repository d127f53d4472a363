using System;
using System.Reflection;
using System.Runtime.InteropServices;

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
            string name = type.Name;
            if (typeInfo.IsNested)
                name = GetTypeName(typeInfo.DeclaringType) + "+" + name;
            if (!typeInfo.IsGenericType || typeInfo.IsGenericTypeDefinition)
               return name;
            
            var genericName = name + "[";
            foreach (Type genericTypeArgument in typeInfo.GenericTypeArguments)
            {
                // A comma is added before every argument except the first, which is detected by
                // the preceding '['.
                if (genericName[genericName.Length - 1] != '[')
                    genericName += ",";
                var argumentNamespace = genericTypeArgument.Namespace;
                if (!string.IsNullOrEmpty(genericTypeArgument.Namespace))
                    argumentNamespace += ".";
                genericName += argumentNamespace + GetTypeName(genericTypeArgument);
            }
            
            return genericName + "]";
        }

        /// <summary>
        /// Fills the player's struct for a type id. The struct is a plain table of pointers: slot 0
        /// gets the type's name from GetTypeName as a null-terminated UTF-16 string (allocated with
        /// Marshal.StringToHGlobalUni; the player owns it from then on), and slot 1 + i gets the
        /// method handle of the script callback OptimizedFunctions.functionStrings[i], an instance
        /// method without parameters declared on the type or a base type, or null where there is
        /// none.
        /// </summary>
        internal static unsafe void GatherTypeInfo(int typeId, IntPtr typeInformation)
        {
            var type = WinRTTypeInformation.GetTypeFromTypeId(typeId);
            var table = (void**) typeInformation;
            StorePtr(table, (void*) Marshal.StringToHGlobalUni(GetTypeName(type)));
            for (int i = 0; i < OptimizedFunctions.functionStrings.Length; ++i)
            {
                var method = InternalUtils.GetMethod(type, OptimizedFunctions.functionStrings[i], true, true, Type.EmptyTypes);
                StorePtr(table + 1 + i, method != null ? (void*) method.MethodHandle.Value : null);
            }
        }

        private static unsafe void StorePtr(void** target, void* value)
        {
            *target = value;
        }
    }
}
