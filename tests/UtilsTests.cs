/*
 * Tests the smaller bridge utilities. GUIContent is handed to a player callback, either as objects
 * or with the image as a GC handle. Object handles compare by reference, strings unbox, and GC
 * calls reach the runtime collector. UTF-8 debug output reaches the Trace listeners whole, and an
 * engine object's cached native pointer is set and read back. DropFinalizable allocates on its own
 * thread, so no local on the test thread keeps the object reachable when GCCollect runs.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using UnityEngine;
using WinRTBridge;
using Xunit;
using static Tests.Player;

namespace Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// Its finalizer sets a static flag, which the GC test reads.
        /// </summary>
        sealed class Finalizable
        {
            public static bool Finalized;

            ~Finalizable()
            {
                Finalized = true;
            }
        }

        sealed class CapturingListener : TraceListener
        {
            public readonly StringBuilder Text = new StringBuilder();

            public override void Write(string message) => Text.Append(message);
            public override void WriteLine(string message) => Text.Append(message).Append('\n');
        }

        static void DropFinalizable()
        {
            var thread = new Thread(() => new Finalizable().GetHashCode());
            thread.Start();
            thread.Join();
        }

        [Fact]
        public void GUIContentReachesThePlayerInBothForms()
        {
            var utils = Player.Bridge.Utils;
            var image = new Texture2D();
            var content = new GUIContent { tooltip = "tip", image = image };
            object[] got = null;
            utils.ScriptingGUIContentToTempNative(content, (text, tooltip, img) => got = new object[] { text, tooltip, img });
            // A null text is passed as the string "(Null)".
            Assert.Equal(new object[] { "(Null)", "tip", image }, got);

            // The GC form takes the content by handle and passes the image as a handle too.
            utils.ScriptingGUIContentToTempNativeGC(Handle(content),
                (text, tooltip, img) => got = new object[] { text, tooltip, GCHandledObjects.GCHandleToObject(img) });
            Assert.Equal(new object[] { "(Null)", "tip", image }, got);

            content.text = "Play";
            content.image = null;
            utils.ScriptingGUIContentToTempNativeGC(Handle(content), (text, tooltip, img) => got = new object[] { text, tooltip, img });
            // A null image arrives as handle -1.
            Assert.Equal(new object[] { "Play", "tip", -1L }, got);
        }

        [Fact]
        public void ObjectsCompareByIdentityAndStringsUnbox()
        {
            var utils = Player.Bridge.Utils;
            var o = new object();
            Assert.True(utils.CompareObjects(Handle(o), Handle(o)));
            // Two equal but separate strings compare false, because comparison is by reference.
            Assert.False(utils.CompareObjects(Handle("ab"), Handle(new string(new[] { 'a', 'b' }))));
            Assert.True(utils.CompareObjects(-1L, -1L));

            Assert.Equal("text", utils.UnboxString(Handle("text")));
            // Handle -1 unboxes to null.
            Assert.Null(utils.UnboxString(-1L));
        }

        [Fact]
        public void GCCallsCollectAndFinalize()
        {
            var utils = Player.Bridge.Utils;
            int max = utils.GCMaxGeneration();
            Assert.Equal(GC.MaxGeneration, max);

            Finalizable.Finalized = false;
            DropFinalizable();
            // Collects up to the highest generation, then waits so the finalizer has run before
            // the flag is read.
            utils.GCCollect(max);
            utils.GCWaitForPendingFinalizers();
            Assert.True(Finalizable.Finalized);
            Assert.True(utils.GCGetTotalMemory(true) > 0);

            utils.CleanUnityRootObjects();
        }

        [Fact]
        public unsafe void DebugOutputLogsUtf8MessageWhole()
        {
            var listener = new CapturingListener();
            Trace.Listeners.Add(listener);
            try
            {
                const string message = "Größe ☃ 😀";
                // The length passed is in UTF-8 bytes, which here is more than the char count, and
                // it excludes the trailing "!tail" bytes.
                byte[] bytes = Encoding.UTF8.GetBytes(message + "!tail");
                fixed (byte* p = bytes)
                    Player.Bridge.DebugOutput.Log((int) p, Encoding.UTF8.GetByteCount(message));
                // Exactly the message and a newline arrive, with no part of the tail.
                Assert.Equal(message + "\n", listener.Text.ToString());
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
        }

        [Fact]
        public void CachedNativePointerIsSetAndReadBack()
        {
            var tools = Player.Bridge.UnityEngineObjectTools;
            var go = new GameObject();
            // The plain form takes the object and the GC form takes a handle; both set
            // m_CachedPtr.
            tools.ScriptingObjectSetReferenceDataCachedPtr(go, 0x1000);
            Assert.Equal(new IntPtr(0x1000), go.m_CachedPtr);
            Assert.Equal(0x1000, tools.ScriptingObjectGetReferenceDataCachedPtr(go));

            tools.ScriptingObjectSetReferenceDataCachedPtrGC(Handle(go), 0x2000);
            Assert.Equal(new IntPtr(0x2000), go.m_CachedPtr);
            Assert.Equal(0x2000, tools.ScriptingObjectGetReferenceDataCachedPtrGC(Handle(go)));

            // An object that is not an engine object throws InvalidCastException.
            Assert.Throws<InvalidCastException>(() => tools.ScriptingObjectGetReferenceDataCachedPtr(new object()));
        }
    }
}
