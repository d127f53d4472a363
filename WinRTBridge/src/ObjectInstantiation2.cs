/*
 * Creates objects and arrays for native callers from numeric type IDs resolved by
 * WinRTTypeInformation, and returns them as long GC handle values from GcHandledObjects. Arrays
 * are wrapped in PinnedArray first, so the handle refers to the wrapper, which exposes the element
 * pointer and indexed access, rather than to the raw array.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;
using BridgeInterface;

namespace WinRTBridge
{
    [MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(16777216u)]
    [Activatable(16777216u)]
    [Static(typeof(IObjectInstantiationStatic), 16777216u)]
    sealed class ObjectInstantiation2 : BridgeInterface.IObjectInstantiation
    {
        // Create array
        public long CreateArray(int typeId, int size)
        {
            // A size of 0 gives an empty array whose PinnedArray Ptr reads 0, and a negative size
            // makes Array.CreateInstance throw.
            return GcHandledObjects.ObjectToGCHandle(new PinnedArray(Array.CreateInstance(WinRTTypeInformation.GetTypeFromTypeId(typeId), size)));
        }

        public long CreateArray2D(int typeId, int size1, int size2)
        {
            // The 2D array is size1 by size2. PinnedArray counts its elements flat, with the
            // second index changing fastest.
            return GcHandledObjects.ObjectToGCHandle(new PinnedArray(Array.CreateInstance(WinRTTypeInformation.GetTypeFromTypeId(typeId), new int[] { size1, size2 })));
        }

        public long CreateArray3D(int typeId, int size1, int size2, int size3)
        {
            return GcHandledObjects.ObjectToGCHandle(new PinnedArray(Array.CreateInstance(WinRTTypeInformation.GetTypeFromTypeId(typeId), new int[] { size1, size2, size3 })));
        }

        // Create object
        public static long CreateObjectFromTypeId([In] int typeId)
        {
            // Activator.CreateInstance needs a public parameterless constructor, or a value type;
            // otherwise it throws and no handle is made.
            return GcHandledObjects.ObjectToGCHandle(Activator.CreateInstance(WinRTTypeInformation.GetTypeFromTypeId(typeId)));
        }

        /// <summary>
        /// Only constructors declared on the type itself are searched. The result is null when
        /// there is no public, non-static, parameterless one.
        /// </summary>
        internal static ConstructorInfo GetDefaultConstructorOf(Type type)
        {
            return type.GetTypeInfo().DeclaredConstructors
                .SingleOrDefault(c => !c.IsStatic && c.IsPublic && c.GetParameters().Length == 0);
        }
    };
}
