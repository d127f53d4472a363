/*
 * Checks the marshalling services that the player calls. One group stores and reads a native
 * pointer in an engine wrapper's m_Ptr, either through the object or a long handle, and also
 * through unmanaged function pointers. Another unpacks managed engine objects into the callbacks
 * registered with SetupMarshalCallbacks. The rest build or fill managed objects from native values
 * and convert primitives and strings to and from handles. Handle and Target from Player turn
 * objects into long handles and back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BridgeInterface;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Experimental.Director;
using UnityEngine.Networking;
using WinRTBridge;
using Xunit;
using static Tests.Player;

namespace Tests
{
    public class MarshallingTests
    {
        static IMarshalling Marshalling => Player.Bridge.Marshalling;

        /// <summary>
        /// A type derived from DownloadHandler still has its m_Ptr set and read, as the asserts
        /// below show.
        /// </summary>
        class FileDownload : DownloadHandler
        {
        }

        [Fact]
        public void NativePointerGoesIntoAndOutOfEngineObjects()
        {
            var logged = Player.CaptureLog();
            var curve = new AnimationCurve();
            Marshalling.MarshalNativePtrIntoFirstField(curve, 0x1234);
            Assert.Equal(new IntPtr(0x1234), curve.m_Ptr);
            Assert.Equal(0x1234, Marshalling.MarshalFirstFieldIntoNativePtr(curve));

            var download = new FileDownload();
            Marshalling.MarshalNativePtrIntoFirstFieldGC(Handle(download), 0x5678);
            Assert.Equal(new IntPtr(0x5678), download.m_Ptr);
            Assert.Equal(0x5678, Marshalling.MarshalFirstFieldIntoNativePtrGC(Handle(download)));
            Assert.Empty(logged);

            // For a GameObject both calls log a message naming the type and change nothing: the
            // getter gives 0 and m_CachedPtr stays 9.
            var unsupported = new GameObject { m_CachedPtr = new IntPtr(9) };
            Marshalling.MarshalNativePtrIntoFirstField(unsupported, 0x1234);
            Assert.Equal(0, Marshalling.MarshalFirstFieldIntoNativePtr(unsupported));
            Assert.Equal(new IntPtr(9), unsupported.m_CachedPtr);
            Assert.Equal(2, logged.Count);
            Assert.All(logged, d => Assert.Contains("type: UnityEngine.GameObject", d));
        }

        [Fact]
        public unsafe void PlayerCallsThroughTheDelegatePointers()
        {
            // The two pointers are cdecl functions that take a long object handle, so they can be
            // called with handles directly, as the player would.
            var set = (delegate* unmanaged[Cdecl]<long, int, void>) (void*)
                Marshalling.GetMarshalNativePtrIntoFirstFieldDelegatePtr();
            var get = (delegate* unmanaged[Cdecl]<long, int>) (void*) Marshalling.GetMarshalFirstFieldIntoNativePtrDelegatePtr();
            var path = new NavMeshPath();
            set(Handle(path), 0x4321);
            Assert.Equal(new IntPtr(0x4321), path.m_Ptr);
            Assert.Equal(0x4321, get(Handle(path)));
        }

        [Fact]
        public void ManagedObjectsReachThePlayersCallbacks()
        {
            var got = new List<object>();
            AnimatorStateInfo state = default;
            // Only the callbacks that this test triggers are given, and the rest are null.
            Marshalling.SetupMarshalCallbacks(
                (target, time, functionName, stringParameter, objectReference, floatParameter, intParameter, messageOptions, source,
                    stateSender) => got.AddRange(new object[]
                    {
                        target, time, functionName, stringParameter, Target(objectReference), intParameter, source, stateSender
                    }),
                (target, statePtr, clipPtr) => state = Marshal.PtrToStructure<AnimatorStateInfo>(new IntPtr(statePtr)),
                null, null,
                (target, text, tooltip, image) => got.Add("GUIContent"),
                null, null,
                (target, prototype, texture, healthy, dry) => got.AddRange(new object[] { Target(prototype), healthy.g, dry.a }),
                (target, minWidth, maxWidth, minHeight, maxHeight, noiseSpread, bendFactor, renderMode,
                    usePrototypeMesh) => got.AddRange(new object[] { maxWidth, bendFactor, usePrototypeMesh }),
                null, null,
                (target, name, type, defaultFloat, defaultInt, defaultBool) =>
                    got.AddRange(new object[] { name, type, defaultFloat, defaultInt }),
                null, null,
                (target, handle, version) => got.AddRange(new object[] { handle, version }));

            var go = new GameObject();
            var animationEvent = new AnimationEvent
            {
                m_Time = 1.5f, m_ObjectReferenceParameter = go, m_IntParameter = 3, m_Source = (AnimationEventSource) 2
            };
            animationEvent.m_AnimatorStateInfo.m_Hash = 77;
            // The event arrives unpacked. The target 5 comes as a long, unset strings as empty
            // strings, and the object reference as a handle. The source enum comes as its int 2,
            // and a null state sender as -1. The animator state goes by address to the second
            // callback.
            Marshalling.MarshalManagedMonoAnimationEvent(Handle(animationEvent), 5);
            Assert.Equal(new object[] { 5L, 1.5f, "", "", go, 3, 2, -1L }, got);
            Assert.Equal(77, state.m_Hash);

            got.Clear();
            var detail = new DetailPrototype
            {
                prototype = go, healthyColor = new Color(0, 0.5f, 0, 0), dryColor = new Color(0, 0, 0, 0.25f),
                maxWidth = 2, bendFactor = 3, usePrototypeMesh = true
            };
            // The detail prototype is split over two callbacks: colors arrive as structs so single
            // channels can be read, and usePrototypeMesh arrives as 1. The null GUIContent handle
            // -1 never reaches its callback.
            Marshalling.MarshallManagedMonoDetailPrototype(Handle(detail), 5);
            Marshalling.MarshallManagedMonoGUIContent(-1L, 5);
            Assert.Equal(new object[] { go, 0.5f, 0.25f, 2f, 3f, 1 }, got);

            got.Clear();
            var parameter = new AnimatorControllerParameter
            {
                m_Name = "speed", m_Type = (AnimatorControllerParameterType) 1, m_DefaultFloat = 0.5f, m_DefaultInt = 16777217
            };
            // m_DefaultInt 16777217 arrives as 16777216f, because that callback argument is a
            // float, and 2^24 + 1 has no exact float value.
            Marshalling.MarshallManagedAnimatorControllerParameter(Handle(parameter), 5);
            // The playable goes out as its handle value 0x99 and version 4.
            Marshalling.MarshalManagedHPlayable(Handle(new Playable { m_Handle = new IntPtr(0x99), m_Version = 4 }), 5);
            Assert.Equal(new object[] { "speed", 1, 0.5f, 16777216f, 0x99, 4 }, got);
        }

        [Fact]
        public unsafe void NativeValuesBuildEngineObjects()
        {
            var go = new GameObject();
            var sender = new AnimationState();
            var state = new AnimatorStateInfo { m_Hash = 7, m_Length = 2 };
            var clip = new AnimatorClipInfo { m_ClipInstanceID = 9, m_Weight = 0.5f };
            // The state and clip structs are passed by address and copied into the built event,
            // which compares equal to them field by field.
            var built = (AnimationEvent) Target(Marshalling.MarshallNativeMonoAnimationEventTo(
                1.5f, "Step", "left", Handle(go), 0.25f, 3, 1, 2, Handle(sender), (int) &state, (int) &clip));
            Assert.Equal(new object[] { 1.5f, "Step", "left", go, 0.25f, 3, 1, (AnimationEventSource) 2, sender },
                new object[] { built.m_Time, built.m_FunctionName, built.m_StringParameter, built.m_ObjectReferenceParameter,
                    built.m_FloatParameter, built.m_IntParameter, built.m_MessageOptions, built.m_Source, built.m_StateSender });
            Assert.Equal(state, built.m_AnimatorStateInfo);
            Assert.Equal(clip, built.m_AnimatorClipInfo);

            var collision = new Collision();
            var rigidbody = new Rigidbody();
            var contacts = new ContactPoint[2];
            // Velocity and then impulse come as three floats each. The collider handle -1 leaves
            // m_Collider null, and the contacts array is stored as the same instance.
            Marshalling.MarshallNativeMonoCollisionTo(1, 2, 3, 4, 5, 6, Handle(rigidbody), -1L,
                GCHandledObjects.ArrayToGCHandle(contacts), Handle(collision));
            Assert.Equal(new Vector3(1, 2, 3), collision.m_RelativeVelocity);
            Assert.Equal(new Vector3(4, 5, 6), collision.m_Impulse);
            Assert.Same(rigidbody, collision.m_Rigidbody);
            Assert.Null(collision.m_Collider);
            Assert.Same(contacts, collision.m_Contacts);
            // A null target handle is accepted without an exception.
            Marshalling.MarshallNativeVoidPtrTo(1, -1L);

            var playable = (Playable) Target(Marshalling.MarshallNativeHPlayableTo(4, 0x99));
            Assert.Equal(new IntPtr(0x99), playable.m_Handle);
            Assert.Equal(4, playable.m_Version);

            var empty = new NavMeshTriangulation();
            var vertices = new Vector3[1];
            // The last handle is the object to fill, and its vertices become the passed array
            // instance itself.
            var filled = (NavMeshTriangulation) Target(Marshalling.MarshallNativeNavMeshTriangulation(
                GCHandledObjects.ArrayToGCHandle(vertices), -1L, -1L, Handle(empty)));
            Assert.Same(vertices, filled.vertices);
        }

        [Fact]
        public void BoxingAndStringHelpers()
        {
            // Primitives come back as handles to boxed values, and uint.MaxValue keeps its full
            // range. Strings convert both ways, with null and -1 mapping to each other.
            Assert.Equal(true, Target(Marshalling.CreateBoxedObjectFromPrimitiveBool(true)));
            Assert.Equal(-5, Target(Marshalling.CreateBoxedObjectFromPrimitiveSInt32(-5)));
            Assert.Equal(uint.MaxValue, Target(Marshalling.CreateBoxedObjectFromPrimitiveUInt32(uint.MaxValue)));
            Assert.Equal("text", Marshalling.ConvertScriptingObjectToString(Marshalling.ConvertScriptingStringToObject("text")));
            Assert.Equal(-1L, Marshalling.ConvertScriptingStringToObject(null));
            Assert.Null(Marshalling.ConvertScriptingObjectToString(-1L));
        }
    }
}
