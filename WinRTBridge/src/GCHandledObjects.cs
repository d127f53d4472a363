/*
 * Exposes two layers over handle-tracked objects, both naming objects by 64-bit handle ids. Static
 * members forward unchanged to GcHandledObjects. Extern instance members, implemented outside this
 * source, convert objects to bool, int or float, and count, validate and free handles grouped into
 * numbered blocks.
 */
using System.Runtime.InteropServices;
using BridgeInterface;

namespace WinRTBridge
{
    public sealed class GCHandledObjects : IGCHandledObjects, Windows.Foundation.IStringable
    {
        public extern GCHandledObjects();
        /// <summary>
        /// These static calls delegate to GcHandledObjects, a different class despite the
        /// near-identical name, so any signature change must be made in both places.
        /// </summary>
        public static long ArrayToGCHandle([In] object o) => GcHandledObjects.ArrayToGCHandle(o);
        public static long ObjectToGCHandle([In] object o) => GcHandledObjects.ObjectToGCHandle(o);
        public static long ObjectToGCHandleRetain([In] object o) => GcHandledObjects.ObjectToGCHandleRetain(o);
        public static void FreeRetainedGCHandledObject([In] long handleId) => GcHandledObjects.FreeRetainedGCHandledObject(handleId);
        public static object GCHandleToObject([In] long handleId) => GcHandledObjects.GCHandleToObject(handleId);
        public static object GCHandleToPinnedArrayObject([In] long handleId) => GcHandledObjects.GCHandleToPinnedArrayObject(handleId);
        /// <summary>
        /// AllocatedObjectCountInternal reads GcHandledObjects directly, whereas the instance
        /// property AllocatedObjectCount is extern.
        /// </summary>
        public static int AllocatedObjectCountInternal => GcHandledObjects.AllocatedObjectCountInternal;

        public extern long GetPointerToReferences([In] int blockId);
        public extern bool ConvertObjectToBool([In] long handle);
        public extern int ConvertObjectToInt32([In] long handle);
        public extern float ConvertObjectToSingle([In] long handle);
        public extern int BlockCount { get; }
        public extern void FreeHandles();
        public extern int AllocatedObjectCount { get; }
        public extern void ValidateBlocks();
        public extern void ValidateObject([In] long handleId, [In] int blockId, [In] int handleIdInBlock, [In] int referenceCount, [In] int ptrToReferences);
        public extern void FreeAllBlocks([In] bool checkForLeaks);
        extern string Windows.Foundation.IStringable.ToString();
    } // class GCHandledObjects
} // namespace WinRTBridge
