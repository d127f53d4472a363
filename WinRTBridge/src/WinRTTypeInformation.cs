/*
 * Keeps a two-way mapping between Type objects and integer type ids. BootstrapHelpers.FillTypeMaps
 * fills it first in the static constructor, and it is extended on demand. A type's id is its index
 * in typeIdToTypeMap, so the dictionary and the list must be kept in step. The other members
 * convert between GcHandledObjects handles and objects, types or PinnedArray wrappers around these
 * lookups.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BridgeInterface;
using UnityEngineInternal;

namespace WinRTBridge
{
    public sealed class WinRTTypeInformation: ITypeInformation
    {
        private static Dictionary<Type, int> typeToTypeIdMap;
        private static List<Type> typeIdToTypeMap;

        static WinRTTypeInformation()
        {
            BootstrapHelpers.FillTypeMaps(ref typeToTypeIdMap, ref typeIdToTypeMap);
        }

        public long CastScriptingObjectToScriptingArray(long objectWrapper)
        {
            return GcHandledObjects.ObjectToGCHandle(new PinnedArray(GcHandledObjects.GCHandleToObject(objectWrapper)));
        }
        
        public int MakeArrayType(int typeId, int rank)
        {
            var type = GetTypeFromTypeId(typeId);
            // Rank 1 uses MakeArrayType() to get a vector type such as int[] rather than the
            // rank-1 multi-dimensional int[*]. The resulting type is given an id if it has none
            // yet.
            var typeFromSimpleArrayTypeDef = rank != 1 ? type.MakeArrayType(rank): type.MakeArrayType();
            return GetTypeIdFromType(typeFromSimpleArrayTypeDef);
        }

        public long CastObjectToArray(long objectHandle)
        {
            var obj = GcHandledObjects.GCHandleToObject(objectHandle);
            // A null object is passed on as null instead of being wrapped in a PinnedArray.
            return GcHandledObjects.ObjectToGCHandle(obj != null ? new PinnedArray(obj) : null);
        }

        public static int GetObjectTypeIdFromObjectHandle([In] long objectHandle)
        {
            return GetTypeIdFromType(GcHandledObjects.GCHandleToObject(objectHandle).GetType());
        }

        public static int GetTypeIdFromSystemTypeObjectHandle([In] long objectHandle)
        {
            return GetTypeIdFromType((Type) GcHandledObjects.GCHandleToObject(objectHandle));
        }

        public static int GetTypeIdFromObject([In] object obj)
        {
            // Unlike GetTypeIdFromType, this never adds a type, so an unknown type throws
            // KeyNotFoundException.
            return typeToTypeIdMap[obj.GetType()];
        }

        public static int GetTypeIdFromType([In] Type type)
        {
            // Null maps to id 0.
            if (type == null)
                return 0;

            if (!typeToTypeIdMap.TryGetValue(type, out int typeId))
            {
                // A new id is the current list count, so with 120 known types the next id is 120.
                // The type is appended at that index, so GetTypeFromTypeId(120) then returns it.
                typeId = typeIdToTypeMap.Count;
                typeToTypeIdMap[type] = typeId;
                typeIdToTypeMap.Add(type);
            }

            return typeId;
        }

        public static Type GetTypeFromTypeId([In] int typeId)
        {
            // An id outside the list throws ArgumentOutOfRangeException.
            return typeIdToTypeMap[typeId];
        }
        
        public static long GetTypeObjectHandleFromTypeId([In] int typeId)
        {
            return GcHandledObjects.ObjectToGCHandle(GetTypeFromTypeId(typeId));
        }
    }
}
