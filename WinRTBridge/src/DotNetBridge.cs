/*
 * Implements the managed side of a bridge interface: a debug log sink, a table that maps objects
 * to 64-bit handles, GC handle helpers, array access through handles, assembly loading and
 * exception reporting. GcHandledObjects is the hub: objects sit in blocks of 2048 slots, each
 * handle packs block, slot and the object's identity hash, and -1 stands for null. The other
 * classes turn incoming handles back into objects through GCHandleToObject and hand results out
 * through ObjectToGCHandle. Each slot has a reference count in a pinned array whose address is
 * exposed. FreeHandles drops entries left at the base count only after two consecutive passes,
 * while retained entries are dropped once FreeRetainedGCHandledObject brings their count back to
 * the base. Diagnostic failures go to ExceptionHandling2.LogException, which reports through the
 * logger delegate set in Initialize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Linq;
using Windows.Foundation.Metadata;
using Windows.Foundation;
using System.Runtime.InteropServices.WindowsRuntime;

using BridgeInterface;
using UnityEngine;
using UnityEngineInternal;

namespace WinRTBridge
{
    /// <summary>
    /// Log sink that decodes a UTF-8 buffer and writes the text to the debugger output.
    /// </summary>
    sealed class DebugOutput : IDebugOutput
    {
        /// <summary>
        /// The int argument is taken as the address of the buffer and length as its byte count, so
        /// the buffer must stay valid for the duration of the call.
        /// </summary>
        unsafe public void Log(int messageUtf8, int length)
        {
            System.Diagnostics.Debug.WriteLine(Encoding.UTF8.GetString((byte*)messageUtf8, length));
        }
    }

    /// <summary>
    /// Handle table shared by all instances: the blocks live in the static _blocks list, and the
    /// list is guarded by locking on it.
    /// </summary>
    sealed class GcHandledObjects : IGCHandledObjects
    {
        private static GcHandledObjects _instance;

        /// <summary>
        /// Each construction adds one more empty block to the shared list, besides recording this
        /// instance in a static field.
        /// </summary>
        public GcHandledObjects()
        {
            _instance = this;

            lock (_blocks)
            {
                _blocks.Add(new Block());
            }
        }

        /// <summary>
        /// Decoded view of a 64-bit handle, used to find its slot and to check that the slot still
        /// holds the object the handle was made for.
        /// </summary>
        private struct ObjectDebugInfo
        {
            private int _hashCode;
            private long _localHandleId;

            private int _blockID;
            private int _handleIdInBlock;

            internal int HashCode { get { return _hashCode; } }
            internal long LocalHandleId { get { return _localHandleId; } }

            internal int BlockID { get { return _blockID; } }
            internal int HandleIdInBlock { get { return _handleIdInBlock; } }

            /// <summary>
            /// Upper 32 bits hold the identity hash and the lower 32 the local id, which splits
            /// into block (bits above 11) and slot (low 11 bits). Example: local id 4101 gives
            /// block 4101 &gt;&gt; 11 = 2 and slot 4101 &amp; 2047 = 5.
            /// </summary>
            internal ObjectDebugInfo(long handleId)
            {
                _hashCode = (int)(handleId >> 32);
                _localHandleId = (handleId & 0xffffffff);
                _blockID = (int)(_localHandleId >> Block.kMaxHandlesShift);
                _handleIdInBlock = (int)(_localHandleId & Block.kHandleMask);
            }

            public override string ToString()
            {
                return string.Format("(HashCode: {0} BlockID: {1} HandleIdInBlock: {2})", _hashCode, _blockID, _handleIdInBlock);
            }
        }

        public int BlockCount
        {
            get
            {
                lock (_blocks)
                {
                    return _blocks.Count;
                }
            }
        }

        /// <summary>
        /// Returns the address of one block's pinned reference-count array as a 64-bit number, so
        /// the counts can be reached by address.
        /// </summary>
        public long GetPointerToReferences(int blockId)
        {
            lock (_blocks)
            {
                if (blockId >= _blocks.Count)
                {
                    ExceptionHandling2.LogException(new Exception(string.Format("Requested in correct block {0}, max blocks {1}", blockId, _blocks.Count)));
                }
                return _blocks[blockId].PtrToReferences.ToInt64();
            }
        }

        /// <summary>
        /// Maps the -1 null handle to default(T), such as false, 0 or 0f. Other handles are
        /// unboxed, so the stored value must be of exactly type T or the cast throws.
        /// </summary>
        private T ConvertObject<T>(long handle)
        {
            if (handle == -1L)
                return default(T);
            else
                return (T)GCHandleToObject(handle);
        }

        public bool ConvertObjectToBool(long handle)
        {
            return ConvertObject<bool>(handle);
        }

        public int ConvertObjectToInt32(long handle)
        {
            return ConvertObject<int>(handle);
        }

        public float ConvertObjectToSingle(long handle)
        {
            return ConvertObject<float>(handle);
        }

        /// <summary>
        /// Packs a handle: the block index shifted left by 11, ORed with the slot, plus the
        /// identity hash in the upper 32 bits. Example: block 2, slot 5 gives local id 4096 | 5 =
        /// 4101, and a hash of 7 makes it 4101 | (7 &lt;&lt; 32).
        /// </summary>
        private static long GenerateHandleIdDbg(int blockId, int objectHandleIdInBlock, object o)
        {
            long handleId = (blockId << Block.kMaxHandlesShift) | objectHandleIdInBlock;
            int hashCode = RuntimeHelpers.GetHashCode(o);
            return handleId | ((long)hashCode << 32);
        }

        /// <summary>
        /// Stores the object at the base count, so a later FreeHandles pass may reclaim it.
        /// </summary>
        public static long ObjectToGCHandle([In] object o)
        {
            return ObjectToGCHandle(o, false);
        }

        /// <summary>
        /// Stores the object with one extra count, so FreeHandles leaves it alone until
        /// FreeRetainedGCHandledObject releases it.
        /// </summary>
        public static long ObjectToGCHandleRetain([In] object o)
        {
            return ObjectToGCHandle(o, true);
        }

        /// <summary>
        /// Null becomes -1. Otherwise the object goes into the first block with a free slot;
        /// storing the same object twice gives two separate slots and handles.
        /// </summary>
        private static long ObjectToGCHandle(object o, bool retain)
        {
            if (o == null)
                return -1L;

            lock (_blocks)
            {
                for (int i = 0; i < _blocks.Count; ++i)
                {
                    if (_blocks[i].FreeHandleCount > 0)
                    {
                        return GenerateHandleIdDbg(i, _blocks[i].AllocateHandle(o, retain), o);
                    }
                }

                // Every block is full. The new block's index is the count taken before it is
                // appended, so the fourth block gets index 3.
                Block block = new Block();
                long handleId = GenerateHandleIdDbg(_blocks.Count, block.AllocateHandle(o, retain), o);

                _blocks.Add(block);

                return handleId;
            }
        }

        /// <summary>
        /// Releases a handle made by ObjectToGCHandleRetain: the count drops by one, and the slot
        /// is freed at once if that leaves only the table's own count. A -1 handle is ignored.
        /// </summary>
        public static void FreeRetainedGCHandledObject([In] long handleId)
        {
            if (handleId == -1L)
                return;

            ObjectDebugInfo dbgInfo = new ObjectDebugInfo(handleId);

            lock (_blocks)
            {
                object o = _blocks[dbgInfo.BlockID].Handles[dbgInfo.HandleIdInBlock];
                // Checks before the count changes, so a stale or mismatched handle is logged.
                ValidateObject(dbgInfo, o, "FreeGCHandledObject");

                _blocks[dbgInfo.BlockID].DecreaseRefCountAndFreeHandle(dbgInfo.HandleIdInBlock);
            }
        }

        /// <summary>
        /// Looks the slot up without changing its count. A failed check is only logged, and
        /// whatever the slot holds is still returned.
        /// </summary>
        public static object GCHandleToObject([In] long handleId)
        {
            if (handleId == -1L)
                return null;

            ObjectDebugInfo dbgInfo = new ObjectDebugInfo(handleId);

            object o;
            lock (_blocks)
            {
                o = _blocks[dbgInfo.BlockID].Handles[dbgInfo.HandleIdInBlock];
                ValidateObject(dbgInfo, o, "GCHandleToObject");
            }

            return o;
        }

        /// <summary>
        /// The caller must hold the _blocks lock. A count below 1 means the slot was freed, and a
        /// hash mismatch means the slot now holds a different object. LogException may re-enter the
        /// _blocks lock on the same thread, which the lock statement allows.
        /// </summary>
        static private void ValidateObject(ObjectDebugInfo dbgInfo, object o, string message)
        {
            int refCount = _blocks[dbgInfo.BlockID].HandlesReferenceCount[dbgInfo.HandleIdInBlock];
            int hashCode = RuntimeHelpers.GetHashCode(o);
            if (dbgInfo.HashCode != hashCode || refCount < 1)
            {
                ExceptionHandling2.LogException(new Exception(
                        string.Format("Incorrect hashcode or refCount - ({0})", message) +
                        string.Format("\nHash: expected {0} was {1}{2}, RefCount: {3}", hashCode, dbgInfo.HashCode, dbgInfo.ToString(), refCount) +
                        string.Format("\n{0}, AllocatedObjectCount: {1}", dbgInfo.ToString(), AllocatedObjectCountInternal) +
                        string.Format("\nMainThreadId: {0}, ThisThreadId: {1}", InternalUtils.GetMainThreadId(), System.Environment.CurrentManagedThreadId) +
                        string.Format("\nStackTrace: {0}", InternalUtils.GetStackTrace())
                ));
            }
        }

        /// <summary>
        /// Handles made by ArrayToGCHandle point at a PinnedArray wrapper; this unwraps it to the
        /// array and returns any other object as it is.
        /// </summary>
        public static object GCHandleToPinnedArrayObject([In] long handleId)
        {
            if (handleId == -1L)
                return null;

            object o = GCHandleToObject(handleId);
            if (o is PinnedArray)
                return (o as PinnedArray).ArrayObject;
            else
                return o;
        }

        /// <summary>
        /// Stores a PinnedArray wrapper rather than the array itself, so the ArrayTools2 methods
        /// can cast the handle's object to PinnedArray.
        /// </summary>
        public static long ArrayToGCHandle([In] object o)
        {
            if (o == null)
                return -1L;

            PinnedArray pinnedArray = new PinnedArray(o);
            return ObjectToGCHandle(pinnedArray);
        }

        /// <summary>
        /// Fixed table of 2048 slots with parallel arrays for the object, its reference count and
        /// its consecutive release passes. The count array stays pinned for the block's lifetime,
        /// so its address does not move.
        /// </summary>
        sealed class Block
        {
            /// <summary>
            /// 2^11 = 2048 slots per block; kHandleMask (2047) extracts the slot from a local id.
            /// </summary>
            public const int kMaxHandlesShift = 11;
            public const int kMaxHandlesPerBlock = 1 << kMaxHandlesShift;
            public const int kHandleMask = kMaxHandlesPerBlock - 1;

            /// <summary>
            /// The count of a slot that only this table holds; a retain adds one on top of it.
            /// </summary>
            public const int kObjectAllocateOnlyByGCHandledObjects = 1;

            /// <summary>
            /// Consistency check that only logs. Counts must not be negative, slots with a count of
            /// 1 or more cannot outnumber occupied slots, and occupied slots must equal 2048 minus
            /// the free count.
            /// </summary>
            public void Validate()
            {
                int objectsCount = 0;
                int handleIdRetainedCount = 0;

                for (int i = 0; i < kMaxHandlesPerBlock; ++i)
                {
                    if (_handles[i] != null)
                        objectsCount++;

                    if (_handlesReferenceCount[i] < 0)
                        ExceptionHandling2.LogException(new Exception("Impossible"));

                    if (_handlesReferenceCount[i] >= 1)
                        handleIdRetainedCount++;
                }

                if (handleIdRetainedCount > objectsCount)
                    ExceptionHandling2.LogException(new Exception("Impossible"));

                if (objectsCount != kMaxHandlesPerBlock - _freeHandlesCount)
                    ExceptionHandling2.LogException(new Exception("Impossible"));
            }

            /// <summary>
            /// Pinning handle for _handlesReferenceCount, released by the finalizer.
            /// </summary>
            System.Runtime.InteropServices.GCHandle _handleToReferences;

            object[] _handles = new object[kMaxHandlesPerBlock];
            int[] _handlesReferenceCount = new int[kMaxHandlesPerBlock];
            /// <summary>
            /// Number of consecutive FreeHandles passes that found the slot at the base count.
            /// </summary>
            int[] _handlesPendingForDeletionFrameCount = new int[kMaxHandlesPerBlock];
            int _freeHandlesCount;

            /// <summary>
            /// Where the next free-slot search starts, so allocation moves on from the last slot
            /// instead of rescanning from slot 0.
            /// </summary>
            int _cachedNextFreeHandle;

            public Block()
            {
                _handleToReferences = System.Runtime.InteropServices.GCHandle.Alloc(_handlesReferenceCount, System.Runtime.InteropServices.GCHandleType.Pinned);
                _freeHandlesCount = kMaxHandlesPerBlock;
                _cachedNextFreeHandle = 0;
            }
            /// <summary>
            /// Unpins the count array once the block is collected, for example after FreeAllBlocks
            /// drops the old blocks.
            /// </summary>
            ~Block()
            {
                _handleToReferences.Free();
            }

            /// <summary>
            /// Valid only while the block is alive, since the finalizer unpins the array.
            /// </summary>
            public IntPtr PtrToReferences { get { return _handleToReferences.AddrOfPinnedObject(); } }

            /// <summary>
            /// Allocates a handle for given object. Can return -1 when maximum number of GCHandledObjects is exceeded.
            /// </summary>
            public int AllocateHandle(object o, bool retain)
            {
                // Returns -1 when the block is full; ObjectToGCHandle only calls this on blocks
                // with a free slot.
                lock (this)
                {
                    if (_freeHandlesCount == 0)
                        return -1;

                    // Walks forward from the cached position, wrapping from 2047 back to 0, until
                    // an empty slot is found, taking at most 2048 steps.
                    for (int i = 0; i < kMaxHandlesPerBlock && _handles[_cachedNextFreeHandle] != null; ++i)
                    {
                        _cachedNextFreeHandle = (_cachedNextFreeHandle + 1) % kMaxHandlesPerBlock;
                    }

                    int handle = _cachedNextFreeHandle;
                    if (_handles[handle] != null || _handlesReferenceCount[handle] >= 1)
                        ExceptionHandling2.LogException(new Exception("GCHandledObjects::AllocateHandle failed to find free handle"));
                    _handles[handle] = o;
                    // A base count of 1 means the slot is held only by this table; retain makes it
                    // 2.
                    _handlesReferenceCount[handle] = kObjectAllocateOnlyByGCHandledObjects + (retain ? 1 : 0);
                    // Clears any pass count left over from an earlier occupant of the slot.
                    _handlesPendingForDeletionFrameCount[handle] = 0;
                    _freeHandlesCount--;

                    return handle;
                }
            }

            /// <summary>
            /// Drops one count, then frees the slot if only the base count remains; a retained slot
            /// goes from 2 to 1 and is freed. Runs under the block lock, which FreeHandle takes
            /// again on the same thread.
            /// </summary>
            public void DecreaseRefCountAndFreeHandle(int handleId)
            {
                lock (this)
                {
                    System.Threading.Interlocked.Decrement(ref _handlesReferenceCount[handleId]);
                    FreeHandle(handleId);
                }
            }

            /// <summary>
            /// Frees the slot only when its count is exactly the base count; a higher count means
            /// another holder remains, and the call does nothing.
            /// </summary>
            public void FreeHandle(int handleId)
            {
                lock (this)
                {
                    // CompareExchange with equal compare and replace values is an atomic read that
                    // leaves the count unchanged.
                    if (System.Threading.Interlocked.CompareExchange(ref _handlesReferenceCount[handleId], kObjectAllocateOnlyByGCHandledObjects, kObjectAllocateOnlyByGCHandledObjects) != kObjectAllocateOnlyByGCHandledObjects)
                        return;

                    if (_handles[handleId] == null)
                    {
                        ExceptionHandling2.LogException(new Exception("Trying to free freed object."));
                        return;
                    }

                    // Zeroing the count marks the slot empty for Validate and for the check in
                    // AllocateHandle.
                    System.Threading.Interlocked.Exchange(ref _handlesReferenceCount[handleId], 0);
                    _handles[handleId] = null;
                    _freeHandlesCount++;
                }
            }

            /// <summary>
            /// Deferred release pass: a slot at the base count is freed only if the previous pass
            /// also saw it at that count, so each entry survives at least one pass. Example: a new
            /// slot at count 1 gets pass counter 1 on the first pass, then 2 on the second pass and
            /// is freed. If its count rises to 2 in between, the counter resets to 0.
            /// </summary>
            public void FreeHandles()
            {
                // Nothing to free when every slot is empty; this read is made before taking the
                // lock.
                if (_freeHandlesCount == kMaxHandlesPerBlock)
                    return;

                lock (this)
                {
                    for (int handleId = 0; handleId < kMaxHandlesPerBlock; ++handleId)
                    {
                        if (System.Threading.Interlocked.CompareExchange(ref _handlesReferenceCount[handleId], kObjectAllocateOnlyByGCHandledObjects, kObjectAllocateOnlyByGCHandledObjects) != kObjectAllocateOnlyByGCHandledObjects)
                        {
                            // Any count other than the base, including 0 for empty slots, restarts
                            // the wait.
                            _handlesPendingForDeletionFrameCount[handleId] = 0;
                            continue;
                        }

                        _handlesPendingForDeletionFrameCount[handleId]++;
                        if (_handles[handleId] != null && _handlesPendingForDeletionFrameCount[handleId] > 1)
                        {
                            System.Threading.Interlocked.Exchange(ref _handlesReferenceCount[handleId], 0);
                            _handles[handleId] = null;
                            _freeHandlesCount++;
                        }
                    }
                }
            }

            public int FreeHandleCount
            {
                get { return _freeHandlesCount; }
            }

            public object[] Handles
            {
                get { return _handles; }
            }

            public int[] HandlesReferenceCount
            {
                get { return _handlesReferenceCount; }
            }
        }

        /// <summary>
        /// Block positions encoded in handles index into this list, so blocks are removed only by
        /// FreeAllBlocks.
        /// </summary>
        static List<Block> _blocks = new List<Block>();

        /// <summary>
        /// Runs the deferred release pass over every block while holding the list lock.
        /// </summary>
        public void FreeHandles()
        {
            lock (_blocks)
            {
                foreach (var block in _blocks)
                    block.FreeHandles();
            }
        }

        /// <summary>
        /// Adds up 2048 minus each block's free count, which gives the number of occupied slots.
        /// </summary>
        public static int AllocatedObjectCountInternal
        {
            get
            {
                int count = 0;

                lock (_blocks)
                {
                    for (int i = 0; i < _blocks.Count; ++i)
                    {
                        count += Block.kMaxHandlesPerBlock - _blocks[i].FreeHandleCount;
                    }
                }

                return count;
            }
        }

        public int AllocatedObjectCount
        {
            get { return AllocatedObjectCountInternal; }
        }

        public void ValidateBlocks()
        {
            lock (_blocks)
            {
                for (int i = 0; i < _blocks.Count; ++i)
                    _blocks[i].Validate();
            }
        }

        /// <summary>
        /// Checks a handle against values supplied by the caller: the decoded block and slot, the
        /// slot's current count, the block's count-array address as a 32-bit value, and the stored
        /// object's identity hash. The first mismatch or lookup error throws and is caught here, so
        /// every failure ends as a log entry.
        /// </summary>
        public void ValidateObject(long handleId, int blockId, int handleIdInBlock, int referenceCount, int ptrToReferences)
        {
            try
            {
                ObjectDebugInfo dbgInfo = new ObjectDebugInfo(handleId);
                if (dbgInfo.BlockID != blockId)
                    throw new Exception("ValidateObject: blockId");
                if (dbgInfo.HandleIdInBlock != handleIdInBlock)
                    throw new Exception("ValidateObject: handleIdInBlock");

                Block block;

                lock (_blocks)
                {
                    block = _blocks[blockId];
                }

                int refCount = block.HandlesReferenceCount[handleIdInBlock];
                if (referenceCount != refCount)
                    throw new Exception("ValidateObject: referenceCount");

                if (ptrToReferences != block.PtrToReferences.ToInt32())
                    throw new Exception("ValidateObject: ptrToReferences");

                object o = block.Handles[handleIdInBlock];
                if (dbgInfo.HashCode != RuntimeHelpers.GetHashCode(o))
                    throw new Exception("ValidateObject: Incorrect hashcode");
            }
            catch (Exception e)
            {
                ExceptionHandling2.LogException(e);
            }
        }

        /// <summary>
        /// With checkForLeaks, any slot still occupied after the two passes, such as a retained
        /// one, is reported, and the reset below is skipped.
        /// </summary>
        public void FreeAllBlocks(bool checkForLeaks)
        {
            try
            {
                // Two deferred passes, so slots released since the last pass are freed before the
                // leak check.
                FreeHandles();
                FreeHandles();

                if (checkForLeaks)
                {
                    int n = AllocatedObjectCount;
                    if (n > 0)
                        throw new Exception("There were still " + n + " allocated objects.");
                }

                // Replaces all blocks with one empty block, so handles made before this no longer
                // refer to their objects.
                lock (_blocks)
                {
                    _blocks.Clear();
                    _blocks.Add(new Block());
                }
            }
            catch (Exception e)
            {
                ExceptionHandling2.LogException(e);
            }
        }
    }

    /// <summary>
    /// Wraps System.Runtime.InteropServices.GCHandle values as int ids; 0 stands for no handle in
    /// Release and GetObject.
    /// </summary>
    sealed class GcHandles : IGCHandles
    {
        /// <summary>
        /// Strong handle: keeps objWrapper alive until Release is called with the returned id.
        /// </summary>
        public int Create(object objWrapper)
        {
            return (int)GCHandle.ToIntPtr(GCHandle.Alloc(objWrapper));
        }

        /// <summary>
        /// Weak handle: does not keep the object alive, and GetObject returns null once the object
        /// has been collected.
        /// </summary>
        public int CreateWeak(object objWrapper)
        {
            return (int)GCHandle.ToIntPtr(GCHandle.Alloc(objWrapper, GCHandleType.Weak));
        }

        /// <summary>
        /// The id is turned back into its GCHandle and freed, so each non-zero id must be released
        /// exactly once.
        /// </summary>
        public void Release(int handle)
        {
            if (handle == 0)
                return;

            GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(handle));
            gcHandle.Free();
        }

        public object GetObject(int handle)
        {
            if (handle == 0)
                return null;

            GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(handle));
            return gcHandle.Target;
        }

        /// <summary>
        /// Turns a handle-table handle into a strong GCHandle id; the table entry itself is left
        /// unchanged.
        /// </summary>
        public int CreateGC(long objWrapper)
        {
            object o = GcHandledObjects.GCHandleToObject(objWrapper);
            return Create(o);
        }
        public int CreateWeakGC(long objWrapper)
        {
            object o = GcHandledObjects.GCHandleToObject(objWrapper);
            return CreateWeak(o);
        }

        /// <summary>
        /// Puts the handle's target into the handle table at the base count, so each call adds a
        /// fresh entry that FreeHandles may later reclaim; a null target gives -1.
        /// </summary>
        public long GetObjectGC(int handle)
        {
            return GcHandledObjects.ObjectToGCHandle(GetObject(handle));
        }

        /// <summary>
        /// Pins the array behind a handle-table handle and returns the pinning GCHandle id, with
        /// the first element's address in addr and the element count in len. Returns 0, with addr
        /// and len at 0, if the object is not an array. A non-zero result must be passed to Release
        /// to unpin the array.
        /// </summary>
        public int PinArray(long objWrapper, out int addr, out int len)
        {
            GCHandle arrayHandle = new GCHandle();
            addr = 0;
            len = 0;

            object obj = GcHandledObjects.GCHandleToObject(objWrapper);
            Array arr = obj as Array;
            if (arr == null)
                return 0;

            len = arr.Length;

            try
            {
                arrayHandle = GCHandle.Alloc(arr, GCHandleType.Pinned);
                if (!arrayHandle.IsAllocated)
                {
                    return 0;
                }

                IntPtr ptr = arrayHandle.AddrOfPinnedObject();
                addr = ptr.ToInt32();

                return (int)GCHandle.ToIntPtr(arrayHandle);
            }
            catch (Exception)
            {
                // Releases a partly completed pin, so no pinned handle is left behind on failure.
                if (arrayHandle.IsAllocated)
                    arrayHandle.Free();

                return 0;
            }
        }
    }

    /// <summary>
    /// Array and list access by handle. Array handles must come from ArrayToGCHandle, since each
    /// method casts the handle's object to PinnedArray.
    /// </summary>
    sealed class ArrayTools2 : IArrayTools
    {
        /// <summary>
        /// Makes the list match, element by element, the objects behind objectCount handles read
        /// from scriptingObjects: existing positions are overwritten, then surplus items are
        /// removed or missing ones appended.
        /// </summary>
        unsafe internal static void FillIListWithObjects(long listObject, long* scriptingObjects, int objectCount)
        {
            IList list = (IList)GcHandledObjects.GCHandleToObject(listObject);

            int listCount = list.Count;

            // Example: a list of 5 with objectCount 3 gets positions 0-2 replaced, then items 4
            // and 3 removed; removing from the end keeps the remaining indexes valid.
            if (listCount > objectCount)
            {
                for (int i = 0; i < objectCount; ++i)
                    list[i] = GcHandledObjects.GCHandleToObject(scriptingObjects[i]);
                for (int i = listCount - 1; i >= objectCount; --i)
                    list.RemoveAt(i);
            }
            else
            {
                for (int i = 0; i < listCount; ++i)
                    list[i] = GcHandledObjects.GCHandleToObject(scriptingObjects[i]);
                // Example: a list of 2 with objectCount 4 gets positions 0-1 replaced and the
                // objects for handles 2 and 3 appended.
                for (int i = listCount; i < objectCount; ++i)
                    list.Add(GcHandledObjects.GCHandleToObject(scriptingObjects[i]));
            }
        }

        public void SetArrayValue(long arrayObject, int index, long value)
        {
            PinnedArray pinnedArr = (PinnedArray)GcHandledObjects.GCHandleToObject(arrayObject);
            object obj = GcHandledObjects.GCHandleToObject(value);

            pinnedArr.SetValue(index, obj);
        }

        /// <summary>
        /// Returns a fresh base-count handle for the element, or -1 for a null element.
        /// </summary>
        public long GetArrayValue(long arrayObject, int index)
        {
            PinnedArray pinnedArr = (PinnedArray)GcHandledObjects.GCHandleToObject(arrayObject);
            object elem = pinnedArr.GetValue(index);

            return GcHandledObjects.ObjectToGCHandle(elem);
        }

        public void SetArrayStringValue(long arrayObject, int index, string value)
        {
            PinnedArray pinnedArr = (PinnedArray)GcHandledObjects.GCHandleToObject(arrayObject);
            pinnedArr.SetValue(index, value);
        }

        public string GetArrayStringValue(long arrayObject, int index)
        {
            PinnedArray pinnedArr = (PinnedArray)GcHandledObjects.GCHandleToObject(arrayObject);

            return (string)pinnedArr.GetValue(index);
        }

        /// <summary>
        /// Type elements cross the boundary as type ids, converted through WinRTTypeInformation in
        /// both directions.
        /// </summary>
        public void SetArrayTypeValue(long arrayObject, int index, int typeId)
        {
            Type type = WinRTTypeInformation.GetTypeFromTypeId(typeId);

            PinnedArray pinnedArr = (PinnedArray)GcHandledObjects.GCHandleToObject(arrayObject);
            pinnedArr.SetValue(index, type);
        }

        public int GetArrayTypeValue(long arrayObject, int index)
        {
            PinnedArray pinnedArr = (PinnedArray)GcHandledObjects.GCHandleToObject(arrayObject);
            Type type = (Type)pinnedArr.GetValue(index);

            return WinRTTypeInformation.GetTypeIdFromType(type);
        }

        public int GetArrayLength(long arrayObject)
        {
            PinnedArray pinnedArr = (PinnedArray)GcHandledObjects.GCHandleToObject(arrayObject);

            return pinnedArr.Length;
        }

        public System.Object GetArrayObject(long arrayObject)
        {
            PinnedArray pinnedArr = (PinnedArray)GcHandledObjects.GCHandleToObject(arrayObject);

            return pinnedArr.ArrayObject;
        }

        /// <summary>
        /// Returns the element pointer kept by the PinnedArray wrapper.
        /// </summary>
        public long GetArrayPointerToElement(long arrayObject)
        {
            PinnedArray pinnedArr = (PinnedArray)GcHandledObjects.GCHandleToObject(arrayObject);

            return pinnedArr.Ptr;
        }
    }

    /// <summary>
    /// Loads the runtime's assemblies at start-up and keeps them, ordered by AssemblySorter, for
    /// lookup through LoadedAssemblies.
    /// </summary>
    static class AssemblyProvider
    {
        /// <summary>
        /// Replaced as a whole at the end of LoadAssemblies rather than filled in place.
        /// </summary>
        static List<Assembly> _assemblies;
        internal static List<Assembly> LoadedAssemblies
        {
            get { if (_assemblies.Count == 0) throw new Exception("No assemblies loaded?!"); return _assemblies; }
        }

        static Assembly _unityEngineAssembly;
        internal static Assembly UnityEngineAssembly
        {
            get { return _unityEngineAssembly; }
        }

        static Assembly _unityEngineProxyAssembly;
        internal static Assembly UnityEngineProxyAssembly
        {
            get { return _unityEngineProxyAssembly; }
        }

        /// <summary>
        /// Orders assemblies by priority, highest first: UnityEngine.dll, then the three script
        /// assemblies, then their firstpass counterparts, then all others at 0. The manifest module
        /// name is compared case-insensitively.
        /// </summary>
        internal class AssemblySorter : IComparer<Assembly>
        {
            private int GetPriority(Assembly a)
            {
                string name = a.ManifestModule.Name;
                if (string.Compare(name, "UnityEngine.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 1000;
                if (string.Compare(name, "Assembly-CSharp.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 499;
                if (string.Compare(name, "Assembly-UnityScript.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 498;
                if (string.Compare(name, "Assembly-Boo.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 497;
                if (string.Compare(name, "Assembly-CSharp-firstpass.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 399;
                if (string.Compare(name, "Assembly-UnityScript-firstpass.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 398;
                if (string.Compare(name, "Assembly-Boo-firstpass.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 397;

                return 0;
            }

            /// <summary>
            /// Subtracting a's priority from b's sorts in descending priority. Example: UnityEngine
            /// (1000) against Assembly-CSharp (499) gives 499 - 1000 = -501, so UnityEngine comes
            /// first. List.Sort is not stable, so assemblies of equal priority have no fixed order.
            /// </summary>
            public int Compare(Assembly a, Assembly b)
            {
                return GetPriority(b) - GetPriority(a);
            }
        }

        /// <summary>
        /// Builds the list from the core library, UnityEngine, UnityEngineProxy and each listed
        /// path not skipped below, loading each by file name without extension. Returns the pointer
        /// from UnityEngine's metadata loader, or IntPtr.Zero if UnityEngine cannot be loaded; in
        /// that case the stored list is not replaced.
        /// </summary>
        internal static IntPtr LoadAssemblies(string[] assemblyPaths)
        {
            var appDomainAssemblies = new List<Assembly>();

            // Add internal dependency (it is loaded as dependency, so not in workingDirAssemblies)
            appDomainAssemblies.Add(typeof(object).GetTypeInfo().Assembly);

            try
            {
                _unityEngineAssembly = Assembly.Load(new AssemblyName("UnityEngine"));
                // These hooks are installed only after UnityEngine loads; the callback resolves a
                // GCHandle id through GetObject on BridgeRuntime.GetGCHandles().
                ScriptingUtils.SetupGCHandleToObjectCallback(handle => BridgeRuntime.GetGCHandles().GetObject((int)handle));
                ScriptingUtils._getMethodDelegate = InternalUtils.GetMethod;
                appDomainAssemblies.Add(_unityEngineAssembly);
            }
            catch (Exception e)
            {
                ExceptionHandling2.LogException(e, "Failed to load UnityEngine.dll");

                return IntPtr.Zero;
            }

            // Unlike the UnityEngine load, a failure here is not caught and propagates to the
            // caller.
            _unityEngineProxyAssembly = Assembly.Load(new AssemblyName("UnityEngineProxy"));
            appDomainAssemblies.Add(_unityEngineProxyAssembly);

            // Listed entries are skipped by exact, case-sensitive comparison with the whole path
            // string.
            foreach (var path in assemblyPaths)
            {
                if (path == "UnityEngine.dll")
                    continue; // UnityEngine.dll is already listed in the working dir assemblies

                if (path == "UnityPlayer.dll")
                    continue;

                if (path == "BridgeInterface.dll")
                    continue;

                if (path == "UnityEngineDelegates.dll")
                    continue;

                if (path == "UnityEngineProxyAssembly.dll")
                    continue;

                if (path == "d3dcompiler_45.dll")
                    continue;

                if (path == "StubCppComponent.dll")
                    continue;

                string assemblyName = Path.GetFileNameWithoutExtension(path);

                try
                {
                    // A path that fails to load is skipped silently, and the remaining paths are
                    // still tried.
                    Assembly assembly = Assembly.Load(new AssemblyName(assemblyName));
                    appDomainAssemblies.Add(assembly);
                }
                catch
                {
                }
            }

            appDomainAssemblies.Sort(new AssemblySorter());

            // Switch to new set of assemblies
            _assemblies = appDomainAssemblies;

            return LoadUnityMetadata();
        }

        /// <summary>
        /// Finds the public static method named Load on UnityEngine.Internal.$Metadata and invokes
        /// it without arguments; Single throws unless exactly one such method exists.
        /// </summary>
        private static IntPtr LoadUnityMetadata()
        {
            var metaDataType = _unityEngineAssembly.GetType("UnityEngine.Internal.$Metadata");
            MethodInfo loadMetadataMethod = metaDataType.GetTypeInfo().DeclaredMethods.Single(m => m.Name == "Load" && m.IsPublic && m.IsStatic);

            return ((IntPtr)loadMetadataMethod.Invoke(null, null));
        }
    }

    /// <summary>
    /// Carries exceptions to the native side: each exception is stored in the handle table, and its
    /// handle is passed to the handler or logger delegate given to Initialize.
    /// </summary>
    sealed class ExceptionHandling2 : IExceptionHandling
    {
        static ExceptionHandler _exceptionHandler;
        static ExceptionLogger _exceptionLogger;

        /// <summary>
        /// Until this runs, both delegates are null, and HandleException and LogException return
        /// without reporting anything.
        /// </summary>
        public void Initialize(ExceptionHandler handler, ExceptionLogger logger)
        {
            _exceptionHandler = handler;
            _exceptionLogger = logger;

            // Set up exception handler with MonoBehaviour
            MonoBehaviour.SetupFastCallExceptionHandler(HandleException);
        }

        /// <summary>
        /// Type 0 raises UnityException; every other value raises a plain Exception with the same
        /// message.
        /// </summary>
        public void RaiseException(int exceptionType, string exceptionMessage)
        {
            if (exceptionType == 0)
            {
                throw new UnityException(exceptionMessage);
            }

            throw new Exception(exceptionMessage);
        }

        /// <summary>
        /// Every field is filled with fallbacks first. If the handle's object is not an Exception,
        /// or is null, the cast or GetType throws, the error is logged, and the fallbacks are
        /// returned.
        /// </summary>
        public ExceptionDescription GetExceptionDescription(long handleId)
        {
            ExceptionDescription description;
            object o = GcHandledObjects.GCHandleToObject(handleId);

            description.condition = "<Exception occured while getting exception description.>";
            description.strippedStacktrace = description.stacktrace = InternalUtils.GetStackTrace();
            description.errorNum = 0;
            description.file = "<Unknown>";
            description.line = 0;

            try
            {
                Exception e = (Exception)o;
                description.condition = e.GetType().Name + ": " + e.Message;
                description.stacktrace = e.StackTrace ?? "";
                if (string.IsNullOrEmpty(description.stacktrace))
                {
                    description.stacktrace = InternalUtils.GetStackTrace();
                }
                description.strippedStacktrace = description.stacktrace;
            }
            catch (Exception exception)
            {
                LogException(exception, "GetExceptionDescription(" + handleId + ")");
            }

            return description;
        }

        /// <summary>
        /// Registered with MonoBehaviour in Initialize; stores the exception in the handle table at
        /// the base count and passes that handle to the handler.
        /// </summary>
        static void HandleException(Exception ex)
        {
            if (_exceptionHandler == null || ex == null)
                return;

            long handleId = GcHandledObjects.ObjectToGCHandle(ex);
            _exceptionHandler(handleId);
        }

        /// <summary>
        /// An exception that was never thrown has no StackTrace, so the current stack is
        /// substituted. A missing inner exception or missing extra info appears as &lt;No Data&gt;.
        /// </summary>
        internal static void LogException(Exception ex, string additionalInfo = null)
        {
            if (_exceptionLogger == null || ex == null)
                return;

            long handleId = GcHandledObjects.ObjectToGCHandle(ex);

            string stackTrace = ex.StackTrace;
            if (string.IsNullOrEmpty(stackTrace))
            {
                stackTrace = InternalUtils.GetStackTrace();
            }

            string description = string.Format("Exception: {0}\nType: {1}\nModule: {2}\nInnerException: {3}\nAdditionalInfo:{4}\n{5}",
                ex.Message, ex.GetType().FullName, ex.Source, ex.InnerException != null ? ex.InnerException.Message : "<No Data>", additionalInfo != null ? additionalInfo : "<No Data>", stackTrace);

            _exceptionLogger(handleId, description);
        }
    }
}
