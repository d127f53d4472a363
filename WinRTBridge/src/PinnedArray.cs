using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BridgeInterface;
using System.Linq;
using System.Reflection;
using Windows.Foundation.Metadata;

namespace WinRTBridge
{
    // Pinned array
    [ActivatableAttribute(typeof(IScriptingPinnedArrayFactory), 16777216u)]
    [MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(16777216u)]
    sealed class PinnedArray : IScriptingPinnedArray
    {
        GCHandle handle;

        Array originalArray;
        Array array;

        // Cache results of IsBlittable
        static internal ConcurrentDictionary<Type, bool> m_CachedBlittableTypes = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Non-array targets leave both arrays null; Length then reports 0 and Ptr reports 0.
        /// </summary>
        public PinnedArray([In]Object target)
        {
            originalArray = array = target as Array;
            if (originalArray != null)
            {
                var elementType = originalArray.GetType().GetElementType();
                // Enum arrays are copied into an array of their underlying type, so Ptr points at
                // that copy, while SetValue and GetValue act on the original array.
                if (elementType.GetTypeInfo().IsEnum)
                {
                    array = Array.CreateInstance(Enum.GetUnderlyingType(elementType), originalArray.Length);
                    Array.Copy(originalArray, array, originalArray.Length);
                }

                // Only blittable element types are pinned; for others Ptr stays 0.
                if (IsBlittable(array))
                    handle = GCHandle.Alloc(array, GCHandleType.Pinned);
            }
        }
        /// <summary>
        /// Pinned memory is released only when the wrapper is finalized.
        /// </summary>
        ~PinnedArray()
        {
            if (handle.IsAllocated)
                handle.Free();
        }

        /// <summary>
        /// Results are cached per element type, in a dictionary that is safe for concurrent first calls.
        /// </summary>
        internal static bool IsBlittable(Array array)
        {
            Type type = array.GetType().GetElementType();

            {
                bool isBlittable;
                if (m_CachedBlittableTypes.TryGetValue(type, out isBlittable))
                    return isBlittable;
            }

            bool simpleResult = true;
            // Arrays of reference or interface elements are never pinnable.
            if (type.GetTypeInfo().IsClass || type.GetTypeInfo().IsInterface)
            {
                // Simple types
                simpleResult = false;
            }
            if (simpleResult)
            {
                // Structures
                // test each field...
                var fields = type.GetTypeInfo().DeclaredFields;
                foreach (var field in fields)
                {
                    // A struct holding a class reference or a bool counts as not blittable, and so
                    // does one holding such a struct.
                    if (field.FieldType.GetTypeInfo().IsClass || field.FieldType == typeof(bool) ||
                        (!field.IsStatic && field.FieldType.GetTypeInfo().IsValueType &&
                         !field.FieldType.GetTypeInfo().IsPrimitive && !IsBlittable(Array.CreateInstance(field.FieldType, 0))))
                    {
                        simpleResult = false;
                        break;
                    }
                }
            }

            m_CachedBlittableTypes[type] = simpleResult;
            return simpleResult;
        }

        public long Ptr
        {
            get
            {
                // Empty arrays report 0 even when pinned.
                if (array == null || array.Length <= 0 || !handle.IsAllocated)
                    return 0;
                return handle.AddrOfPinnedObject().ToInt64();
            }
        }

        public void SetValue(int index, object value)
        {
            if (originalArray.Rank == 1)
                originalArray.SetValue(value, index);
            else
                originalArray.SetValue(value, Indices(index));
        }

        public object GetValue(int index)
        {
            return originalArray.Rank == 1 ? originalArray.GetValue(index) : originalArray.GetValue(Indices(index));
        }

        // Elements of 2D and 3D arrays are counted in the order Ptr lays them out, the last index
        // changing fastest.
        int[] Indices(int index)
        {
            var indices = new int[originalArray.Rank];
            for (int dimension = indices.Length - 1; dimension > 0; dimension--)
            {
                indices[dimension] = index % originalArray.GetLength(dimension);
                index /= originalArray.GetLength(dimension);
            }
            indices[0] = index;
            return indices;
        }

        public int Length
        {
            get
            {
                return originalArray == null ? 0 : originalArray.Length;
            }
        }

        public object ArrayObject
        {
            get
            {
                return originalArray;
            }
        }
    }
}
