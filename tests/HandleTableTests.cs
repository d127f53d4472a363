/*
 * Checks the long-handle table behind GCHandledObjects. Plain handles are freed after two
 * FreeHandles passes, and retained ones only by FreeRetainedGCHandledObject. Null is handle -1,
 * and array handles wrap a PinnedArray. Validation and teardown log only mismatches and leaked
 * handles. Table is a single static instance from BridgeRuntime, so counts are taken relative to a
 * starting value rather than from zero.
 */
using System.Collections.Generic;
using BridgeInterface;
using WinRTBridge;
using Xunit;

namespace Tests
{
    public class HandleTableTests
    {
        static readonly IGCHandledObjects Table = BridgeRuntime.GetInstance().GCHandledObjects;

        /// <summary>
        /// Two passes clear any plain handles left from earlier work, matching the two-pass rule
        /// tested below.
        /// </summary>
        static int CountAfterFlush()
        {
            Table.FreeHandles();
            Table.FreeHandles();
            return Table.AllocatedObjectCount;
        }

        [Fact]
        public void HandlesAreFreedAfterTwoPassesUnlessRetained()
        {
            int before = CountAfterFlush();
            var plain = new object();
            var kept = new object();
            long plainHandle = GCHandledObjects.ObjectToGCHandle(plain);
            long keptHandle = GCHandledObjects.ObjectToGCHandleRetain(kept);
            Assert.Same(plain, GCHandledObjects.GCHandleToObject(plainHandle));
            Assert.Same(kept, GCHandledObjects.GCHandleToObject(keptHandle));
            Assert.Equal(before + 2, Table.AllocatedObjectCount);

            // After one pass both handles are still counted; after the second only the retained
            // one is, and it stays until it is freed explicitly.
            Table.FreeHandles();
            Assert.Equal(before + 2, Table.AllocatedObjectCount);
            Table.FreeHandles();
            Assert.Equal(before + 1, Table.AllocatedObjectCount);

            GCHandledObjects.FreeRetainedGCHandledObject(keptHandle);
            Assert.Equal(before, Table.AllocatedObjectCount);
            Assert.Equal(before, GCHandledObjects.AllocatedObjectCountInternal);
        }

        [Fact]
        public void NullIsHandleMinusOne()
        {
            // -1 is the null handle in both directions and converts to false; boxed ints and
            // floats convert back through the table.
            Assert.Equal(-1L, GCHandledObjects.ObjectToGCHandle(null));
            Assert.Null(GCHandledObjects.GCHandleToObject(-1L));
            Assert.False(Table.ConvertObjectToBool(-1L));
            Assert.Equal(7, Table.ConvertObjectToInt32(GCHandledObjects.ObjectToGCHandle(7)));
            Assert.Equal(2.5f, Table.ConvertObjectToSingle(GCHandledObjects.ObjectToGCHandle(2.5f)));
        }

        [Fact]
        public void ArrayHandlesUnwrapToTheArray()
        {
            var array = new[] { 1, 2, 3 };
            long handle = GCHandledObjects.ArrayToGCHandle(array);
            Assert.IsType<PinnedArray>(GCHandledObjects.GCHandleToObject(handle));
            Assert.Same(array, GCHandledObjects.GCHandleToPinnedArrayObject(handle));
            // Each call makes a new handle, even for the same array.
            Assert.NotEqual(handle, GCHandledObjects.ArrayToGCHandle(array));
        }

        [Fact]
        public void ValidationLogsOnlyWhatDoesNotMatch()
        {
            var logged = Player.CaptureLog();
            var o = new object();
            long handle = GCHandledObjects.ObjectToGCHandleRetain(o);
            // The low 32 bits of a handle split into a block number above bit 11 and a slot from 0
            // to 2047 below it; for example, 0x1805 gives block 3, slot 5.
            int block = (int) ((handle & 0xffffffff) >> 11), slot = (int) (handle & 2047);
            int references = (int) Table.GetPointerToReferences(block);
            Table.ValidateBlocks();
            // Passing a reference count of 2 for this retained handle logs nothing, while passing
            // 1 logs a referenceCount mismatch.
            Table.ValidateObject(handle, block, slot, 2, references);
            Assert.Empty(logged);

            Table.ValidateObject(handle, block, slot, 1, references);
            Assert.Contains(logged, d => d.Contains("ValidateObject: referenceCount"));
            GCHandledObjects.FreeRetainedGCHandledObject(handle);
        }

        [Fact]
        public void FreeAllBlocksReportsLeaksAndKeepsThemThenClears()
        {
            var logged = Player.CaptureLog();
            long leaked = GCHandledObjects.ObjectToGCHandleRetain(new object());
            // While a retained handle is live, FreeAllBlocks reports it and leaves it readable.
            // Once it is freed and flushed, the same call logs nothing and leaves one empty block.
            Table.FreeAllBlocks(true);
            Assert.Contains(logged, d => d.Contains("allocated objects"));
            Assert.NotNull(GCHandledObjects.GCHandleToObject(leaked));

            GCHandledObjects.FreeRetainedGCHandledObject(leaked);
            Table.FreeHandles();
            logged.Clear();
            Table.FreeAllBlocks(true);
            Assert.Empty(logged);
            Assert.Equal(0, Table.AllocatedObjectCount);
            Assert.Equal(1, Table.BlockCount);
        }
    }
}
