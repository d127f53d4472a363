/*
 * Checks how InternalCalls reach the player through the UnityPlayer class. UnityPlayer_SetNextCall
 * primes the next call with three values: a handle to return, a float to return and an exception
 * handle to report. UnityPlayer_LastArgument then reads back what each argument became on the way
 * out. The tests cover results that come back as objects, arrays and floats, arguments sent as
 * handles, string pointers and type ids, and an exception reported by the player that is thrown
 * again in managed code.
 */
using System;
using System.Runtime.InteropServices;
using Host;
using UnityEngineProxy;
using WinRTBridge;
using Xunit;

namespace Tests
{
    public class EngineCallTests
    {
        [Fact]
        public void ResultsComeBackAsObjectsArraysAndFloats()
        {
            // Sets up the bridge delegates and checks that platform invoke is reported as
            // available before any internal call is made.
            Player.Bridge.Utils.SetupDelegates();
            Assert.True(Player.Bridge.Utils.IsPlatformInvokeSupported());

            var texture = new UnityEngine.Texture2D();
            // The primed handle is what the call returns, and the assert checks that the very same
            // texture instance comes back; argument 0 is the int 5 passed through unchanged.
            UnityPlayer.UnityPlayer_SetNextCall(GCHandledObjects.ObjectToGCHandle(texture), 0, 0);
            Assert.Same(texture, InternalCalls.Shader_CUSTOM_GetGlobalTexture(5));
            Assert.Equal(5, UnityPlayer.UnityPlayer_LastArgument(0));

            var floats = new[] { 1f, 2f };
            UnityPlayer.UnityPlayer_SetNextCall(GCHandledObjects.ArrayToGCHandle(floats), 0, 0);
            Assert.Same(floats, InternalCalls.Shader_CUSTOM_GetGlobalFloatArrayImpl(6));

            var joint = new UnityEngine.Collider { m_CachedPtr = new IntPtr(0x1234) };
            // Only the second value is primed, so the call's float result is 0.25, which is exact
            // in both double and float.
            UnityPlayer.UnityPlayer_SetNextCall(0, 0.25, 0);
            Assert.Equal(0.25f, InternalCalls.RelativeJoint2D_Get_Custom_PropCorrectionScale(joint));
            // An engine object crosses as its m_CachedPtr value, so argument 0 is 0x1234, while a
            // null object crosses as 0.
            Assert.Equal(0x1234, UnityPlayer.UnityPlayer_LastArgument(0));
            InternalCalls.RelativeJoint2D_Get_Custom_PropCorrectionScale(null);
            Assert.Equal(0, UnityPlayer.UnityPlayer_LastArgument(0));
        }

        [Fact]
        public void ArgumentsCrossAsHandlesPinnedStringsAndTypeIds()
        {
            // The handle count is unchanged after the call, so the handle made for offset, seen as
            // the nonzero argument 0, is released once the call returns; argument 2 is the raw
            // IntPtr 8 as given.
            int before = Player.Bridge.GCHandledObjects.AllocatedObjectCount;
            var offset = new UnityEngine.RectOffset();
            InternalCalls.RectOffset_CUSTOM_INTERNAL_CALL_Add(offset, new IntPtr(7), new IntPtr(8));
            Assert.Equal(8, UnityPlayer.UnityPlayer_LastArgument(2));
            Assert.NotEqual(0, UnityPlayer.UnityPlayer_LastArgument(0));
            Assert.Equal(before, Player.Bridge.GCHandledObjects.AllocatedObjectCount);

            InternalCalls.AnimatorControllerPlayable_CUSTOM_SetFloatString(IntPtr.Zero, "speed", 1f);
            // A string crosses as a pointer to UTF-16 characters, read back with PtrToStringUni,
            // and a null string crosses as 0.
            Assert.Equal("speed", Marshal.PtrToStringUni(new IntPtr(UnityPlayer.UnityPlayer_LastArgument(1))));
            InternalCalls.AnimatorControllerPlayable_CUSTOM_SetFloatString(IntPtr.Zero, null, 1f);
            Assert.Equal(0, UnityPlayer.UnityPlayer_LastArgument(1));

            InternalCalls.Object_CUSTOM_FindObjectsOfType(typeof(UnityEngine.GameObject));
            // A Type argument crosses as its type id from WinRTTypeInformation.
            Assert.Equal(WinRTTypeInformation.GetTypeIdFromType(typeof(UnityEngine.GameObject)), UnityPlayer.UnityPlayer_LastArgument(0));
        }

        [Fact]
        public void AReportedExceptionIsRethrownAndItsHandleFreed()
        {
            int before = Player.Bridge.GCHandledObjects.AllocatedObjectCount;
            var reported = new ArgumentException("from the player");
            // The third primed value is a retained handle to an exception. The call throws that
            // same instance and frees the handle, so the count is back to where it started.
            UnityPlayer.UnityPlayer_SetNextCall(0, 0, GCHandledObjects.ObjectToGCHandleRetain(reported));
            Assert.Same(reported, Assert.Throws<ArgumentException>(() => InternalCalls.RectOffset_CUSTOM_INTERNAL_CALL_Add(new UnityEngine.RectOffset(), IntPtr.Zero, IntPtr.Zero)));
            Assert.Equal(before, Player.Bridge.GCHandledObjects.AllocatedObjectCount);
        }
    }
}
