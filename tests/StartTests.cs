/*
 * Checks the bridge's start-up and type services as the player reaches them. LoadAssemblies takes
 * a newline-separated list, puts UnityEngine and then Assembly-CSharp first, and returns the
 * engine metadata value; on failure it returns zero and keeps an error text. Type ids map back to
 * types and array types. GatherTypeInfo and the native function table expose names and callable
 * entry points. Raised exceptions come back as managed objects behind GC handles, where they are
 * described or passed to the handler that Player installs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using UnityEngine;
using WinRTBridge;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Declares a private Awake that the lookups must find through the derived generic
    /// Inner&lt;int&gt;.
    /// </summary>
    public class ScriptBase
    {
        void Awake()
        {
        }
    }

    public class Outer
    {
        /// <summary>
        /// A nested generic, so its gathered name takes the form Outer+Inner`1[System.Int32]. It
        /// declares Update and inherits Awake.
        /// </summary>
        public class Inner<T> : ScriptBase
        {
            void Update()
            {
            }
        }
    }

    /// <summary>
    /// NeverSeenBefore and NeverSeenAfter are looked up only in TypeIdsAndArrayTypes, which expects
    /// NeverSeenAfter's id to come right after NeverSeenBefore's.
    /// </summary>
    class NeverSeenBefore
    {
    }

    class NeverSeenAfter
    {
    }

    public class StartTests
    {
        [Fact]
        public void LoadAssembliesLoadsSortsAndReturnsTheEngineMetadata()
        {
            // The list mixes CRLF and LF separators and ends with a newline. Missing.dll cannot be
            // found and is left out without failing the call.
            int metadata = Player.Bridge.Utils.LoadAssemblies("UnityEngine.dll\r\nTests.dll\nMissing.dll\nAssembly-CSharp.dll\n");

            var names = AssemblyProvider.LoadedAssemblies.Select(a => a.GetName().Name).ToList();
            // UnityEngine and Assembly-CSharp lead the list whatever order they were named in;
            // UnityEngineProxy is loaded too, though it is not named.
            Assert.Equal(new[] { "UnityEngine", "Assembly-CSharp" }, names.Take(2));
            Assert.Contains("UnityEngineProxy", names);
            Assert.Contains("Tests", names);
            Assert.DoesNotContain("Missing", names);
            Assert.Equal(1, names.Count(n => n == "UnityEngine"));
            // The returned value must equal what the engine assembly's $Metadata.Load returns.
            var load = typeof(UnityEngine.Object).Assembly.GetType("UnityEngine.Internal.$Metadata").GetMethod("Load");
            Assert.NotEqual(0, metadata);
            Assert.Equal(metadata, (int) (IntPtr) load.Invoke(null, null));

            var o = new object();
            int handle = Player.Bridge.GCHandles.Create(o);
            // A handle from GCHandles.Create resolves through the engine's handle-to-object
            // callback, which this test relies on LoadAssemblies having set.
            Assert.Same(o, ScriptingUtils._gcHandleToObjectCallback(new IntPtr(handle)));
            Player.Bridge.GCHandles.Release(handle);
            // The method delegate lookup finds Awake from Outer.Inner<int>, even though Awake is
            // private and declared on ScriptBase.
            Assert.NotNull(ScriptingUtils._getMethodDelegate(typeof(Outer.Inner<int>), "Awake", true, true, Type.EmptyTypes));
        }

        [Fact]
        public void LoadAssembliesFailureReturnsZeroWithTheError()
        {
            // A null list throws inside the loader; the call returns 0 and keeps the exception
            // text in LoadAssembliesError.
            Assert.Equal(0, Player.Bridge.Utils.LoadAssemblies(null));
            Assert.StartsWith("Failed to load assemblies:", Player.Bridge.Utils.LoadAssembliesError);
            Assert.Contains("NullReferenceException", Player.Bridge.Utils.LoadAssembliesError);
        }

        [Fact]
        public void TypeIdsAndArrayTypes()
        {
            var types = Player.Bridge.TypeInformation;
            // A null type maps to id 0.
            Assert.Equal(0, WinRTTypeInformation.GetTypeIdFromType(null));
            int id = WinRTTypeInformation.GetTypeIdFromType(typeof(NeverSeenBefore));
            Assert.Equal(id, WinRTTypeInformation.GetTypeIdFromType(typeof(NeverSeenBefore)));
            // Ids are handed out in first-request order, so the next unseen type gets id + 1.
            Assert.Equal(id + 1, WinRTTypeInformation.GetTypeIdFromType(typeof(NeverSeenAfter)));
            Assert.Same(typeof(NeverSeenBefore), WinRTTypeInformation.GetTypeFromTypeId(id));
            Assert.Equal(id, WinRTTypeInformation.GetTypeIdFromObject(new NeverSeenBefore()));
            // An object whose type was never given an id throws rather than getting a new id.
            Assert.Throws<KeyNotFoundException>(() => WinRTTypeInformation.GetTypeIdFromObject(new Outer()));

            // MakeArrayType takes an element type id and a rank, 1 for T[] and 2 for T[,], and
            // returns the array type's id.
            Assert.Same(typeof(NeverSeenBefore[]), WinRTTypeInformation.GetTypeFromTypeId(types.MakeArrayType(id, 1)));
            Assert.Same(typeof(NeverSeenBefore[,]), WinRTTypeInformation.GetTypeFromTypeId(types.MakeArrayType(id, 2)));

            // A -1 handle comes back unchanged.
            Assert.Equal(-1L, types.CastObjectToArray(-1L));
            var array = new[] { 1, 2 };
            // The returned handle resolves to the same array through the pinned-array lookup.
            long arrayHandle = types.CastObjectToArray(GCHandledObjects.ObjectToGCHandle(array));
            Assert.Same(array, GCHandledObjects.GCHandleToPinnedArrayObject(arrayHandle));
        }

        [Fact]
        public unsafe void GatherTypeInfoFillsTheNameAndTheScriptCallbacks()
        {
            int id = WinRTTypeInformation.GetTypeIdFromType(typeof(Outer.Inner<int>));
            // One slot for the type name, followed by one slot per entry in functionStrings.
            var info = new IntPtr[1 + OptimizedFunctions.functionStrings.Length];
            fixed (IntPtr* table = info)
                TypeInformationGatherer.GatherTypeInfo(id, (IntPtr) table);

            Assert.Equal("Outer+Inner`1[System.Int32]", Marshal.PtrToStringUni(info[0]));
            // Slot 0 holds a newly allocated Unicode string, which the caller frees.
            Marshal.FreeHGlobal(info[0]);
            for (int i = 0; i < OptimizedFunctions.functionStrings.Length; ++i)
            {
                // Only the callbacks this type has get a non-zero entry: Update, which it
                // declares, and Awake, which it inherits.
                bool declared = OptimizedFunctions.functionStrings[i] == "Update" || OptimizedFunctions.functionStrings[i] == "Awake";
                Assert.Equal(declared, info[1 + i] != IntPtr.Zero);
            }
        }

        [Fact]
        public unsafe void FunctionTableEntriesAreCallableByThePlayer()
        {
            Player.Bridge.Utils.LoadAssemblies("UnityEngine.dll");
            var table = new IntPtr[37];
            // InitializeFunctionTable writes its entry points into the pinned array, and no slot
            // may be left zero.
            fixed (IntPtr* slots = table)
                Player.Bridge.MethodTools.InitializeFunctionTable((int) slots);
            Assert.DoesNotContain(IntPtr.Zero, table);

            int id = WinRTTypeInformation.GetTypeIdFromType(typeof(List<int>));
            // Slot 20 turns a type id into a handle to the Type, and slot 22 turns that handle
            // back into the id.
            long typeHandle = ((delegate* unmanaged[Cdecl]<int, long>) table[20])(id);
            Assert.Same(typeof(List<int>), GCHandledObjects.GCHandleToObject(typeHandle));
            Assert.Equal(id, ((delegate* unmanaged[Cdecl]<long, int>) table[22])(typeHandle));
            // Slot 24 creates an instance from a type id; slot 21 returns the type id of the
            // object behind a handle.
            long created = ((delegate* unmanaged[Cdecl]<int, long>) table[24])(id);
            Assert.IsType<List<int>>(GCHandledObjects.GCHandleToObject(created));
            Assert.Equal(id, ((delegate* unmanaged[Cdecl]<long, int>) table[21])(created));
            // Slot 26 takes no arguments and returns 0 here.
            Assert.Equal(0, ((delegate* unmanaged[Cdecl]<int>) table[26])());

            // Slots 27 to 36, in this order, each build one of these exception types from an ANSI
            // message and return a retained handle, which is freed after the check.
            var thrown = new[] { typeof(ArgumentException), typeof(ArgumentNullException), typeof(Exception), typeof(IndexOutOfRangeException),
                typeof(InvalidOperationException), typeof(NotImplementedException), typeof(NullReferenceException), typeof(InvalidCastException),
                typeof(SecurityException), typeof(UnityException) };
            IntPtr message = Marshal.StringToHGlobalAnsi("from the player");
            for (int i = 0; i < thrown.Length; ++i)
            {
                long handle = ((delegate* unmanaged[Cdecl]<IntPtr, long>) table[27 + i])(message);
                var exception = GCHandledObjects.GCHandleToObject(handle);
                Assert.IsType(thrown[i], exception);
                Assert.Contains("from the player", ((Exception) exception).Message);
                GCHandledObjects.FreeRetainedGCHandledObject(handle);
            }
            // Freed once all ten calls are done.
            Marshal.FreeHGlobal(message);
        }

        [Fact]
        public void ExceptionsReachThePlayer()
        {
            var log = Player.CaptureLog();
            var exceptions = Player.Bridge.ExceptionHandling;
            // Code 0 raises UnityException and code 3 raises a plain Exception.
            var unity = Assert.Throws<UnityException>(() => exceptions.RaiseException(0, "zero"));
            Assert.Throws<Exception>(() => exceptions.RaiseException(3, "three"));

            long handle = GCHandledObjects.ObjectToGCHandleRetain(unity);
            var description = exceptions.GetExceptionDescription(handle);
            Assert.Equal("UnityException: zero", description.condition);
            Assert.Contains("RaiseException", description.stacktrace);
            // The stripped and full stack traces match for this exception.
            Assert.Equal(description.stacktrace, description.strippedStacktrace);
            GCHandledObjects.FreeRetainedGCHandledObject(handle);
            // Describing a real exception logs nothing.
            Assert.Empty(log);

            // A handle to a string makes the description fail: a fixed placeholder condition is
            // returned and the InvalidCastException is logged.
            var notAnException = exceptions.GetExceptionDescription(GCHandledObjects.ObjectToGCHandle("text"));
            Assert.Equal("<Exception occured while getting exception description.>", notAnException.condition);
            Assert.Contains(log, d => d.Contains("InvalidCastException") && d.Contains("GetExceptionDescription("));

            var fromScript = new InvalidOperationException("script");
            // An exception from script code goes to the handler Player installed, which receives a
            // handle to it.
            MonoBehaviour._fastCallExceptionHandler(fromScript);
            Assert.Same(fromScript, GCHandledObjects.GCHandleToObject(Assert.Single(Player.Handled)));
        }
    }
}
