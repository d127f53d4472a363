/*
 * Forwards managed calls to native engine functions in InternalCalls.PInvokeCalls and turns native
 * failures back into managed exceptions. Each wrapper first converts its arguments to a native
 * form. Numbers and IntPtr pass as they are, strings as pinned UTF-16 pointers, engine objects as
 * their m_CachedPtr, and other objects and arrays as GC handles. It then makes one native call,
 * which reports failure by writing a non-zero exception handle to an out parameter; the wrapper
 * resolves that handle, frees it and throws. Wrappers that return something receive a handle and
 * unwrap it with GCHandleToObject for single objects or GCHandleToPinnedArrayObject for arrays.
 */
namespace UnityEngineProxy;

using System;
using System.Runtime.CompilerServices;
using System.Security;
using WinRTBridge;

public static partial class InternalCalls
{
/// <summary>
/// All three arguments are plain values, so nothing is pinned or retained, and the only managed
/// state involved is a possible exception handle.
/// </summary>
public static void Playable_CUSTOM_INTERNAL_CALL_SetInputWeightInternal(IntPtr playable, IntPtr input, float weight)
{
// Zero is the no-failure value; the native call overwrites it, and any other value is treated as a
// handle to the exception raised on the native side.
long exceptionGCHandleToRethrow = 0;
InternalCalls.PInvokeCalls.Playable_CUSTOM_INTERNAL_CALL_SetInputWeightInternal(playable, input, weight, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
// The exception is read out of the handle before the handle is released, because once it is freed
// there is nothing left to resolve. The cast throws InvalidCastException if the handle holds a
// non-Exception object.
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
// The retained handle is freed before the throw, because once control leaves through the throw
// this local, the only reference to the handle here, is gone.
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
// Rethrowing here surfaces the native failure in the managed caller as the original exception
// object, not as a wrapper exception.
throw exceptionToRethrow;
}
}

/// <summary>
/// The string is pinned only for the length of the fixed block, so native code may use the pointer
/// during the call but must not keep it after it returns. In C#, fixed on a null string yields a
/// null pointer, so a null name arrives as IntPtr.Zero.
/// </summary>
public static unsafe void AnimatorControllerPlayable_CUSTOM_SetFloatString(IntPtr that, string name, float paramValue)
{
fixed (char *nameBytes = name) { // C# pinning: tells the GC to not move *name while executing InternalCalls.PInvokeCalls.AnimatorControllerPlayable_CUSTOM_SetFloatString
long exceptionGCHandleToRethrow = 0;
// new IntPtr(nameBytes) hands over the address of the UTF-16 characters, not a marshalled copy, so
// the native side reads two-byte chars.
InternalCalls.PInvokeCalls.AnimatorControllerPlayable_CUSTOM_SetFloatString(that, new IntPtr(nameBytes), paramValue, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}
}

/// <summary>
/// obj, fieldID and val are passed through unchanged. The only work done in managed code is the
/// exception round trip after the call.
/// </summary>
public static void AndroidJNI_CUSTOM_SetDoubleField(IntPtr obj, IntPtr fieldID, double val)
{
long exceptionGCHandleToRethrow = 0;
InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_SetDoubleField(obj, fieldID, val, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}

/// <summary>
/// Same shape as the instance setter above, but the class pointer takes the object's place. A
/// non-zero exception handle is rethrown exactly as there.
/// </summary>
public static void AndroidJNI_CUSTOM_SetStaticDoubleField(IntPtr clazz, IntPtr fieldID, double val)
{
long exceptionGCHandleToRethrow = 0;
InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_SetStaticDoubleField(clazz, fieldID, val, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}

/// <summary>
/// The managed array is turned into a GC handle inline, as an argument expression, so
/// ArrayToGCHandle runs before the native call starts. arrayClass and paramValue are forwarded as
/// raw pointers.
/// </summary>
public static void AndroidJNI_CUSTOM_INTERNAL_CALL_ToObjectArray(object array, IntPtr arrayClass, IntPtr paramValue)
{
long exceptionGCHandleToRethrow = 0;
// Unlike the self handles below, this array handle is created by ArrayToGCHandle, not
// ObjectToGCHandleRetain, and no FreeRetainedGCHandledObject call for it appears in this method.
InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_INTERNAL_CALL_ToObjectArray(GCHandledObjects.ArrayToGCHandle(array), arrayClass, paramValue, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}

/// <summary>
/// positions reaches native code as a GC handle made by ArrayToGCHandle. transform and paramValue
/// are opaque pointers that pass through untouched.
/// </summary>
public static void GeometryUtility_CUSTOM_INTERNAL_CALL_CalculateBounds(object positions, IntPtr transform, IntPtr paramValue)
{
long exceptionGCHandleToRethrow = 0;
InternalCalls.PInvokeCalls.GeometryUtility_CUSTOM_INTERNAL_CALL_CalculateBounds(GCHandledObjects.ArrayToGCHandle(positions), transform, paramValue, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}

/// <summary>
/// Here self is an arbitrary managed object, not a UnityEngine.Object, so it travels as a retained
/// GC handle instead of a cached native pointer.
/// </summary>
public static void RectOffset_CUSTOM_INTERNAL_CALL_Add(object self, IntPtr rect, IntPtr paramValue)
{
// Retaining the object keeps it reachable through the handle for as long as the native call may
// look it up.
long thisHandle = GCHandledObjects.ObjectToGCHandleRetain(self);
long exceptionGCHandleToRethrow = 0;
InternalCalls.PInvokeCalls.RectOffset_CUSTOM_INTERNAL_CALL_Add(thisHandle, rect, paramValue, out exceptionGCHandleToRethrow);
// The self handle is released right after the call and before the exception check, so both the
// normal path and the throwing path give it up exactly once.
GCHandledObjects.FreeRetainedGCHandledObject(thisHandle);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}

/// <summary>
/// This follows the same retain, call and release order as the Add wrapper above. Only the native
/// entry point differs.
/// </summary>
public static void RectOffset_CUSTOM_INTERNAL_CALL_Remove(object self, IntPtr rect, IntPtr paramValue)
{
long thisHandle = GCHandledObjects.ObjectToGCHandleRetain(self);
long exceptionGCHandleToRethrow = 0;
InternalCalls.PInvokeCalls.RectOffset_CUSTOM_INTERNAL_CALL_Remove(thisHandle, rect, paramValue, out exceptionGCHandleToRethrow);
// The release happens whether or not the native side reported an exception, because it comes
// before the branch on exceptionGCHandleToRethrow.
GCHandledObjects.FreeRetainedGCHandledObject(thisHandle);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}

/// <summary>
/// The collider arrives as a retained handle. position and paramValue pass as raw pointers whose
/// layout this method neither reads nor writes.
/// </summary>
public static void Collider_CUSTOM_INTERNAL_CALL_ClosestPointOnBounds(object self, IntPtr position, IntPtr paramValue)
{
long thisHandle = GCHandledObjects.ObjectToGCHandleRetain(self);
long exceptionGCHandleToRethrow = 0;
InternalCalls.PInvokeCalls.Collider_CUSTOM_INTERNAL_CALL_ClosestPointOnBounds(thisHandle, position, paramValue, out exceptionGCHandleToRethrow);
// The handle is freed before any throw. If this line moved below the if block, a native failure
// would leave the retention in place.
GCHandledObjects.FreeRetainedGCHandledObject(thisHandle);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}

/// <summary>
/// This wrapper mixes both object conventions: self is passed as a retained GC handle, while avatar
/// and root are passed as their m_CachedPtr native pointers.
/// </summary>
public static void HumanPoseHandler_CUSTOM_Internal_HumanPoseHandler(object self, object avatar, object root)
{
long thisHandle = GCHandledObjects.ObjectToGCHandleRetain(self);
long exceptionGCHandleToRethrow = 0;
// A null avatar or root becomes IntPtr.Zero, while a non-null argument that is not a
// UnityEngine.Object throws InvalidCastException from the cast before the native call runs.
InternalCalls.PInvokeCalls.HumanPoseHandler_CUSTOM_Internal_HumanPoseHandler(thisHandle, avatar != null ? ((UnityEngine.Object)avatar).m_CachedPtr : IntPtr.Zero, root != null ? ((UnityEngine.Object)root).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(thisHandle);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}

/// <summary>
/// The tooltip is pinned first and self is retained inside the fixed block, so both stay valid for
/// the whole native call. A null tooltip reaches native code as IntPtr.Zero.
/// </summary>
public static unsafe void GUIStyle_CUSTOM_INTERNAL_CALL_SetMouseTooltip(object self, string tooltip, IntPtr screenRect)
{
fixed (char *tooltipBytes = tooltip) { // C# pinning: tells the GC to not move *tooltip while executing InternalCalls.PInvokeCalls.GUIStyle_CUSTOM_INTERNAL_CALL_SetMouseTooltip
long thisHandle = GCHandledObjects.ObjectToGCHandleRetain(self);
long exceptionGCHandleToRethrow = 0;
InternalCalls.PInvokeCalls.GUIStyle_CUSTOM_INTERNAL_CALL_SetMouseTooltip(thisHandle, new IntPtr(tooltipBytes), screenRect, out exceptionGCHandleToRethrow);
// The self handle is freed inside the fixed block, while the tooltip is still pinned. The string
// is unpinned only when the block exits.
GCHandledObjects.FreeRetainedGCHandledObject(thisHandle);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}
}

/// <summary>
/// The two fixed blocks are nested so that name and paramValue are pinned at the same time during
/// the single native call.
/// </summary>
public static unsafe void UnityWebRequest_CUSTOM_InternalSetRequestHeader(object self, string name, string paramValue)
{
fixed (char *nameBytes = name) { // C# pinning: tells the GC to not move *name while executing InternalCalls.PInvokeCalls.UnityWebRequest_CUSTOM_InternalSetRequestHeader
// Each fixed statement is independent, so either string may be null and become IntPtr.Zero without
// affecting the other one.
fixed (char *paramValueBytes = paramValue) { // C# pinning: tells the GC to not move *paramValue while executing InternalCalls.PInvokeCalls.UnityWebRequest_CUSTOM_InternalSetRequestHeader
long thisHandle = GCHandledObjects.ObjectToGCHandleRetain(self);
long exceptionGCHandleToRethrow = 0;
InternalCalls.PInvokeCalls.UnityWebRequest_CUSTOM_InternalSetRequestHeader(thisHandle, new IntPtr(nameBytes), new IntPtr(paramValueBytes), out exceptionGCHandleToRethrow);
// The self handle is released while both strings are still pinned. Both are unpinned when control
// leaves the nested blocks, by return or by throw.
GCHandledObjects.FreeRetainedGCHandledObject(thisHandle);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
}
}
}

/// <summary>
/// The native side builds the result and hands back a handle, which is unwrapped as an array
/// object. The return is reached only when the exception handle is still zero.
/// </summary>
public static object AndroidJNI_CUSTOM_FromBooleanArray(IntPtr array)
{
long exceptionGCHandleToRethrow = 0;
// returnValueHandle is not read until the exception check has passed, so its value is never used
// on a failure path.
long returnValueHandle = InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_FromBooleanArray(array, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
// GCHandleToPinnedArrayObject is used, not GCHandleToObject, because the native call returns an
// array. The element type is fixed by the native side, and the caller casts the object.
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The native array pointer goes in and an array handle comes back. The unwrapping matches the
/// boolean variant above.
/// </summary>
public static object AndroidJNI_CUSTOM_FromByteArray(IntPtr array)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_FromByteArray(array, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// Only the native entry point differs from the neighbouring From*Array wrappers. The exception
/// check runs before the result handle is converted.
/// </summary>
public static object AndroidJNI_CUSTOM_FromCharArray(IntPtr array)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_FromCharArray(array, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The result is delivered as an array handle and unwrapped with GCHandleToPinnedArrayObject once
/// no exception handle was reported.
/// </summary>
public static object AndroidJNI_CUSTOM_FromShortArray(IntPtr array)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_FromShortArray(array, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The input is a native array pointer passed unchanged. The output is converted only after the
/// failure check succeeds.
/// </summary>
public static object AndroidJNI_CUSTOM_FromIntArray(IntPtr array)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_FromIntArray(array, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// Same pattern as the other From*Array wrappers: native pointer in, array handle out, with any
/// native exception rethrown first.
/// </summary>
public static object AndroidJNI_CUSTOM_FromLongArray(IntPtr array)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_FromLongArray(array, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The float array returned by native code comes back as a handle and is unwrapped as an array
/// object.
/// </summary>
public static object AndroidJNI_CUSTOM_FromFloatArray(IntPtr array)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_FromFloatArray(array, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The double array result is unwrapped with GCHandleToPinnedArrayObject, and only on the
/// non-throwing path.
/// </summary>
public static object AndroidJNI_CUSTOM_FromDoubleArray(IntPtr array)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_FromDoubleArray(array, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// This is the object-array counterpart of the primitive-array wrappers above. The handle is still
/// unwrapped with GCHandleToPinnedArrayObject.
/// </summary>
public static object AndroidJNI_CUSTOM_FromObjectArray(IntPtr array)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AndroidJNI_CUSTOM_FromObjectArray(array, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// A UnityEngine.Object self is passed as its m_CachedPtr, not as a GC handle, so nothing is
/// retained and nothing has to be freed after the call.
/// </summary>
public static object AssetBundle_Get_Custom_PropMainAsset(object self)
{
long exceptionGCHandleToRethrow = 0;
// A null self becomes IntPtr.Zero, so what happens for a missing bundle is decided by the native
// call. A non-null self of the wrong type throws InvalidCastException.
long returnValueHandle = InternalCalls.PInvokeCalls.AssetBundle_Get_Custom_PropMainAsset(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
// The property yields a single object, so GCHandleToObject is used instead of the array unwrapper.
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// self goes in as a cached native pointer and the result comes back as an array handle, so this
/// wrapper uses the pinned-array unwrapper.
/// </summary>
public static object AssetBundle_CUSTOM_GetAllAssetNames(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AssetBundle_CUSTOM_GetAllAssetNames(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// Same shape as GetAllAssetNames. Only the native entry point that fills the array differs.
/// </summary>
public static object AssetBundle_CUSTOM_GetAllScenePaths(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AssetBundle_CUSTOM_GetAllScenePaths(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The manifest is identified by its m_CachedPtr, and the returned collection is unwrapped as an
/// array.
/// </summary>
public static object AssetBundleManifest_CUSTOM_GetAllAssetBundles(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AssetBundleManifest_CUSTOM_GetAllAssetBundles(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// This matches GetAllAssetBundles in argument and result handling, with a separate native entry
/// point.
/// </summary>
public static object AssetBundleManifest_CUSTOM_GetAllAssetBundlesWithVariant(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.AssetBundleManifest_CUSTOM_GetAllAssetBundlesWithVariant(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The class name is pinned for the call and a single created object comes back. A null className
/// is sent as IntPtr.Zero.
/// </summary>
public static unsafe object ScriptableObject_CUSTOM_CreateInstance(string className)
{
fixed (char *classNameBytes = className) { // C# pinning: tells the GC to not move *className while executing InternalCalls.PInvokeCalls.ScriptableObject_CUSTOM_CreateInstance
long exceptionGCHandleToRethrow = 0;
// Because the pointer is only valid inside the fixed block, the result is converted and returned
// from within the block as well.
long returnValueHandle = InternalCalls.PInvokeCalls.ScriptableObject_CUSTOM_CreateInstance(new IntPtr(classNameBytes), out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}
}

/// <summary>
/// The single material result is converted with GCHandleToObject after the exception check.
/// </summary>
public static object BillboardAsset_Get_Custom_PropMaterial(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.BillboardAsset_Get_Custom_PropMaterial(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// self is sent as a native pointer and the coordinates come back as an array object.
/// </summary>
public static object BillboardAsset_CUSTOM_GetImageTexCoords(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.BillboardAsset_CUSTOM_GetImageTexCoords(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// Same argument handling as GetImageTexCoords. The vertex data is unwrapped as an array.
/// </summary>
public static object BillboardAsset_CUSTOM_GetVertices(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.BillboardAsset_CUSTOM_GetVertices(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The index data returned by native code is unwrapped as an array, not as a single object.
/// </summary>
public static object BillboardAsset_CUSTOM_GetIndices(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.BillboardAsset_CUSTOM_GetIndices(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// This is a property read that returns one object, so the result is unwrapped with
/// GCHandleToObject rather than as an array.
/// </summary>
public static object BillboardRenderer_Get_Custom_PropBillboard(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.BillboardRenderer_Get_Custom_PropBillboard(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// The warnings come back as an array handle. self is resolved through m_CachedPtr, and null
/// becomes IntPtr.Zero.
/// </summary>
public static object Camera_CUSTOM_GetHDRWarnings(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.Camera_CUSTOM_GetHDRWarnings(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The target texture is a single object result, unwrapped only after the exception handle is
/// confirmed to be zero.
/// </summary>
public static object Camera_Get_Custom_PropTargetTexture(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.Camera_Get_Custom_PropTargetTexture(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// The view matrices are returned as an array handle, not as separate values, and are unwrapped
/// with the pinned-array helper.
/// </summary>
public static object Camera_CUSTOM_GetStereoViewMatrices(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.Camera_CUSTOM_GetStereoViewMatrices(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// This mirrors GetStereoViewMatrices, with its own native entry point for the projection matrices.
/// </summary>
public static object Camera_CUSTOM_GetStereoProjectionMatrices(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.Camera_CUSTOM_GetStereoProjectionMatrices(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The distances come back as an array object. The conversion runs only on the non-throwing path.
/// </summary>
public static object Camera_Get_Custom_PropLayerCullDistances(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.Camera_Get_Custom_PropLayerCullDistances(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// self is cast to UnityEngine.Object for its m_CachedPtr, so a component of another managed type
/// throws InvalidCastException before native code runs.
/// </summary>
public static object Component_Get_Custom_PropTransform(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.Component_Get_Custom_PropTransform(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// This follows the same single-object path as the Transform getter above.
/// </summary>
public static object Component_Get_Custom_PropGameObject(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.Component_Get_Custom_PropGameObject(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// A GameObject is identified by its cached pointer in the same way as a Component, and the
/// Transform result is unwrapped as one object.
/// </summary>
public static object GameObject_Get_Custom_PropTransform(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.GameObject_Get_Custom_PropTransform(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// The tag string is pinned, and a single match is unwrapped with GCHandleToObject. The plural
/// variant below differs only in that it unwraps an array.
/// </summary>
public static unsafe object GameObject_CUSTOM_FindGameObjectWithTag(string tag)
{
fixed (char *tagBytes = tag) { // C# pinning: tells the GC to not move *tag while executing InternalCalls.PInvokeCalls.GameObject_CUSTOM_FindGameObjectWithTag
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.GameObject_CUSTOM_FindGameObjectWithTag(new IntPtr(tagBytes), out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}
}

/// <summary>
/// The tag pinning is identical to FindGameObjectWithTag, but the result handle is unwrapped with
/// GCHandleToPinnedArrayObject because it holds an array.
/// </summary>
public static unsafe object GameObject_CUSTOM_FindGameObjectsWithTag(string tag)
{
fixed (char *tagBytes = tag) { // C# pinning: tells the GC to not move *tag while executing InternalCalls.PInvokeCalls.GameObject_CUSTOM_FindGameObjectsWithTag
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.GameObject_CUSTOM_FindGameObjectsWithTag(new IntPtr(tagBytes), out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}
}

/// <summary>
/// The name is pinned as UTF-16 for the duration of the call. A null name reaches native code as
/// IntPtr.Zero.
/// </summary>
public static unsafe object GameObject_CUSTOM_Find(string name)
{
fixed (char *nameBytes = name) { // C# pinning: tells the GC to not move *name while executing InternalCalls.PInvokeCalls.GameObject_CUSTOM_Find
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.GameObject_CUSTOM_Find(new IntPtr(nameBytes), out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}
}

/// <summary>
/// The mesh result is unwrapped as a single object once no exception handle was reported.
/// </summary>
public static object MeshFilter_Get_Custom_PropMesh(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.MeshFilter_Get_Custom_PropMesh(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// This has the same argument and result handling as the Mesh getter. Only the native property
/// entry point changes.
/// </summary>
public static object MeshFilter_Get_Custom_PropSharedMesh(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.MeshFilter_Get_Custom_PropSharedMesh(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// The bones property returns a collection, so this getter uses the pinned-array unwrapper, unlike
/// its sibling getters below.
/// </summary>
public static object SkinnedMeshRenderer_Get_Custom_PropBones(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.SkinnedMeshRenderer_Get_Custom_PropBones(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToPinnedArrayObject(returnValueHandle);
}

/// <summary>
/// The root bone is a single object result, and self is passed by its cached native pointer.
/// </summary>
public static object SkinnedMeshRenderer_Get_Custom_PropRootBone(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.SkinnedMeshRenderer_Get_Custom_PropRootBone(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// SkinnedMeshRenderer resolves its shared mesh exactly as MeshFilter does above, with a separate
/// native entry point.
/// </summary>
public static object SkinnedMeshRenderer_Get_Custom_PropSharedMesh(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.SkinnedMeshRenderer_Get_Custom_PropSharedMesh(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

/// <summary>
/// The flare is a single object read through self's m_CachedPtr, and a native failure is rethrown
/// before any result is converted.
/// </summary>
public static object LensFlare_Get_Custom_PropFlare(object self)
{
long exceptionGCHandleToRethrow = 0;
long returnValueHandle = InternalCalls.PInvokeCalls.LensFlare_Get_Custom_PropFlare(self != null ? ((UnityEngine.Object)self).m_CachedPtr : IntPtr.Zero, out exceptionGCHandleToRethrow);
if (exceptionGCHandleToRethrow != 0)
{
Exception exceptionToRethrow = (Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleToRethrow);
GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleToRethrow);
throw exceptionToRethrow;
}
return GCHandledObjects.GCHandleToObject(returnValueHandle);
}

}
