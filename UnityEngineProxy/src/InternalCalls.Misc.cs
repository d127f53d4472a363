/*
 * Wraps native entry points from PInvokeCalls so callers get managed objects and managed
 * exceptions instead of raw 64-bit handles. The wrappers come in two shapes. Calls keyed by an
 * int, a pair of bools or a type id pass their arguments straight through. Calls on an instance
 * first retain `self` as a handle with ObjectToGCHandleRetain and release it right after the
 * native call. Every native call reports failure through an out handle, which is turned back into
 * an Exception, released and rethrown. On success the result handle is converted with either
 * GCHandleToObject or GCHandleToPinnedArrayObject, and the converter is fixed per method.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using WinRTBridge;


namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Returns the object behind the handle the native call hands back. nameID is forwarded
        /// unchanged, so this wrapper neither validates nor maps it.
        /// </summary>
        public static object Shader_CUSTOM_GetGlobalTexture(int nameID)
        {
            // The check below reads 0 as success and any nonzero value as a handle to an Exception
            // raised on the native side.
            long exception = 0;
            // The result arrives as a 64-bit handle, not an object, and is only used once the
            // exception handle is known to be 0. On the failure path the Exception is first
            // fetched from its handle and only then is the handle released. Releasing first would
            // leave nothing to throw, and the local e is what keeps the object reachable until the
            // throw.
            long result = PInvokeCalls.Shader_CUSTOM_GetGlobalTexture(nameID, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            // Reached only when the native call wrote 0 into exception, so the result handle is
            // never converted on the failure path.
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Unlike GetGlobalTexture, this result is unwrapped with GCHandleToPinnedArrayObject
        /// rather than GCHandleToObject. The vector and matrix variants below share this exact path
        /// and differ only in the PInvokeCalls entry they reach.
        /// </summary>
        public static object Shader_CUSTOM_GetGlobalFloatArrayImpl(int nameID)
        {
            long exception = 0;
            // nameID goes to native code as is, with the same out-handle error convention as every
            // other wrapper here.
            long result = PInvokeCalls.Shader_CUSTOM_GetGlobalFloatArrayImpl(nameID, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            // Swapping this for GCHandleToObject would change how the returned handle is read, so
            // the converter has to stay paired with this native entry.
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Same flow as the float-array getter. Only the native entry differs, and the result again
        /// goes through the pinned-array converter.
        /// </summary>
        public static object Shader_CUSTOM_GetGlobalVectorArrayImpl(int nameID)
        {
            long exception = 0;
            long result = PInvokeCalls.Shader_CUSTOM_GetGlobalVectorArrayImpl(nameID, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Same flow as the other two global array getters, again converted with
        /// GCHandleToPinnedArrayObject.
        /// </summary>
        public static object Shader_CUSTOM_GetGlobalMatrixArrayImpl(int nameID)
        {
            long exception = 0;
            long result = PInvokeCalls.Shader_CUSTOM_GetGlobalMatrixArrayImpl(nameID, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Takes a System.Type and returns an array-converted result. FindSceneObjectsOfType and
        /// FindObjectsOfTypeIncludingAssets below follow the identical path and differ only in the
        /// native entry.
        /// </summary>
        public static object Object_CUSTOM_FindObjectsOfType(System.Type type)
        {
            long exception = 0;
            // The System.Type itself never crosses the boundary. Only the id from
            // WinRTTypeInformation.GetTypeIdFromType is passed, so the native side sees just that id.
            long result = PInvokeCalls.Object_CUSTOM_FindObjectsOfType(WinRTTypeInformation.GetTypeIdFromType(type), out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            // Only reached when exception is 0, and the result is unwrapped with the pinned-array
            // converter like the other Find wrappers.
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// GetTypeIdFromType runs as an argument before the native call. If it throws, that managed
        /// exception propagates directly and no exception handle is involved.
        /// </summary>
        public static object Object_CUSTOM_FindSceneObjectsOfType(System.Type type)
        {
            long exception = 0;
            // The type id is computed fresh on every call, and nothing is cached in this wrapper.
            long result = PInvokeCalls.Object_CUSTOM_FindSceneObjectsOfType(WinRTTypeInformation.GetTypeIdFromType(type), out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Same type-id path as the two Find wrappers above, with the result again read through
        /// GCHandleToPinnedArrayObject.
        /// </summary>
        public static object Object_CUSTOM_FindObjectsOfTypeIncludingAssets(System.Type type)
        {
            long exception = 0;
            long result = PInvokeCalls.Object_CUSTOM_FindObjectsOfTypeIncludingAssets(WinRTTypeInformation.GetTypeIdFromType(type), out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// This instance-id lookup and the four after it pass the int id straight through and
        /// return whatever single object the result handle refers to, via GCHandleToObject.
        /// </summary>
        public static object ParticleCollisionEvent_CUSTOM_InstanceIDToCollider(int instanceID)
        {
            long exception = 0;
            // instanceID is not checked here, so an unknown id is whatever the native side makes
            // of it. It shows up either as a result handle or as a nonzero exception handle.
            long result = PInvokeCalls.ParticleCollisionEvent_CUSTOM_InstanceIDToCollider(instanceID, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Same id-to-object shape as the collider lookup above, reaching a different native entry.
        /// </summary>
        public static object ParticleCollisionEvent_CUSTOM_InstanceIDToColliderComponent(int instanceID)
        {
            long exception = 0;
            long result = PInvokeCalls.ParticleCollisionEvent_CUSTOM_InstanceIDToColliderComponent(instanceID, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Identical shape to the ParticleCollisionEvent lookups: int in, single object out.
        /// </summary>
        public static object ContactPoint_CUSTOM_ColliderFromInstanceId(int instanceID)
        {
            long exception = 0;
            long result = PInvokeCalls.ContactPoint_CUSTOM_ColliderFromInstanceId(instanceID, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Same single-object lookup by instance id, unwrapped with GCHandleToObject.
        /// </summary>
        public static object ClothSphereColliderPair_CUSTOM_SphereColliderFromInstanceID(int instanceID)
        {
            long exception = 0;
            long result = PInvokeCalls.ClothSphereColliderPair_CUSTOM_SphereColliderFromInstanceID(instanceID, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Last of the id lookups. The id is forwarded and one object is returned.
        /// </summary>
        public static object AnimatorClipInfo_CUSTOM_ClipInstanceToScriptingObject(int instanceID)
        {
            long exception = 0;
            long result = PInvokeCalls.AnimatorClipInfo_CUSTOM_ClipInstanceToScriptingObject(instanceID, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// skinMode is forwarded as a plain int, and no mapping or validation happens in this
        /// wrapper.
        /// </summary>
        public static object GUIUtility_CUSTOM_Internal_GetDefaultSkin(int skinMode)
        {
            long exception = 0;
            long result = PInvokeCalls.GUIUtility_CUSTOM_Internal_GetDefaultSkin(skinMode, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Same shape as GetDefaultSkin, with skin forwarded unchanged.
        /// </summary>
        public static object GUIUtility_CUSTOM_Internal_GetBuiltinSkin(int skin)
        {
            long exception = 0;
            long result = PInvokeCalls.GUIUtility_CUSTOM_Internal_GetBuiltinSkin(skin, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Converts the Type to an id like the Find wrappers but returns a single object through
        /// GCHandleToObject rather than an array.
        /// </summary>
        public static object Playable_CUSTOM_InternalCreate(System.Type type)
        {
            long exception = 0;
            // Any exception from GetTypeIdFromType surfaces before native code runs. An exception
            // from the native create comes back through the out handle instead.
            long result = PInvokeCalls.Playable_CUSTOM_InternalCreate(WinRTTypeInformation.GetTypeIdFromType(type), out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// type here is an int, not a System.Type, so no type-id conversion happens. The value is
        /// passed straight to the native call.
        /// </summary>
        public static object GraphicsSettings_CUSTOM_GetCustomShader(int type)
        {
            long exception = 0;
            long result = PInvokeCalls.GraphicsSettings_CUSTOM_GetCustomShader(type, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// This wrapper returns nothing, so the exception check is the only work after the native
        /// call. Both bools are passed by value.
        /// </summary>
        public static void Application_CUSTOM_ReplyToUserAuthorizationRequest(bool reply, bool remember)
        {
            long exception = 0;
            PInvokeCalls.Application_CUSTOM_ReplyToUserAuthorizationRequest(reply, remember, out exception);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
        }

        /// <summary>
        /// Instance wrappers from here on retain self for the duration of the native call so native
        /// code can refer to the managed object through a handle. The handle is released before the
        /// exception check, so it is freed on both the success and the failure path.
        /// </summary>
        public static object AssetBundleCreateRequest_Get_Custom_PropAssetBundle(System.Object self)
        {
            // The retain must happen before the call, and the handle must stay valid until the
            // call returns. self is typed as System.Object, so no type check happens in this
            // wrapper.
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            // Only the handle crosses the boundary, never self itself.
            long result = PInvokeCalls.AssetBundleCreateRequest_Get_Custom_PropAssetBundle(gcHandleSelf, out exception);
            // Released unconditionally right after the call. Moving this below the throw would
            // skip it whenever the native side reports an exception, leaving the retained handle
            // behind.
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Same retain, call and release order as the AssetBundleCreateRequest getter, returning a
        /// single object.
        /// </summary>
        public static object AssetBundleRequest_Get_Custom_PropAsset(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            // The self handle must not be released before this call returns, because the native
            // side reads it during the call.
            long result = PInvokeCalls.AssetBundleRequest_Get_Custom_PropAsset(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Differs from the PropAsset getter only in its native entry and in converting the result
        /// with GCHandleToPinnedArrayObject.
        /// </summary>
        public static object AssetBundleRequest_Get_Custom_PropAllAssets(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.AssetBundleRequest_Get_Custom_PropAllAssets(gcHandleSelf, out exception);
            // The release comes before the exception check here too, so a failed native call still
            // frees the self handle.
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Single-object getter on an instance, following the retain, call, release and check
        /// order.
        /// </summary>
        public static object CullingGroup_Get_Custom_PropTargetCamera(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            // For this call, gcHandleSelf is the only input and result is the only output, apart
            // from the exception handle.
            long result = PInvokeCalls.CullingGroup_Get_Custom_PropTargetCamera(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Array-returning instance getter: self is retained for the call and the result is
        /// unwrapped with GCHandleToPinnedArrayObject.
        /// </summary>
        public static object Gradient_Get_Custom_PropColorKeys(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.Gradient_Get_Custom_PropColorKeys(gcHandleSelf, out exception);
            // Freed before inspecting exception, so each retain in this file is matched by exactly
            // one release whatever the native side reports.
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Same as the colour-key getter apart from the native entry, with an array result.
        /// </summary>
        public static object Gradient_Get_Custom_PropAlphaKeys(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.Gradient_Get_Custom_PropAlphaKeys(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Array result from an instance call, with self released immediately after the native call
        /// returns.
        /// </summary>
        public static object AnimationCurve_CUSTOM_GetKeys(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            // A failure here comes back only through exception. The result handle is then ignored
            // and never converted.
            long result = PInvokeCalls.AnimationCurve_CUSTOM_GetKeys(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Instance getter whose result goes through the pinned-array converter.
        /// </summary>
        public static object WWW_Get_Custom_PropBytes(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.WWW_Get_Custom_PropBytes(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Unlike the byte getter above, this result is a single object read through
        /// GCHandleToObject.
        /// </summary>
        public static object WWW_Get_Custom_PropMovie(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.WWW_Get_Custom_PropMovie(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Single-object getter on the same owner type as the two above, with identical handle
        /// handling.
        /// </summary>
        public static object WWW_Get_Custom_PropAssetBundle(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.WWW_Get_Custom_PropAssetBundle(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Single-object instance getter. The same retain, release and exception sequence applies.
        /// </summary>
        public static object Collider_Get_Custom_PropAttachedRigidbody(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.Collider_Get_Custom_PropAttachedRigidbody(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Same shape as the attached-rigidbody getter, reaching a different native entry.
        /// </summary>
        public static object Collider_Get_Custom_PropMaterial(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.Collider_Get_Custom_PropMaterial(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Same shape again, with a single-object result.
        /// </summary>
        public static object Collider_Get_Custom_PropSharedMaterial(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.Collider_Get_Custom_PropSharedMaterial(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Mirrors the Collider attached-rigidbody wrapper but calls the Collider2D native entry.
        /// </summary>
        public static object Collider2D_Get_Custom_PropAttachedRigidbody(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.Collider2D_Get_Custom_PropAttachedRigidbody(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Mirrors the Collider shared-material wrapper for Collider2D.
        /// </summary>
        public static object Collider2D_Get_Custom_PropSharedMaterial(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.Collider2D_Get_Custom_PropSharedMaterial(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Single-object instance getter with the usual handle lifecycle.
        /// </summary>
        public static object AnimationState_Get_Custom_PropClip(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.AnimationState_Get_Custom_PropClip(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// This and the next two wrappers return arrays from an instance call via
        /// GCHandleToPinnedArrayObject. They differ only in the native entry.
        /// </summary>
        public static object TextGenerator_CUSTOM_GetVerticesArray(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            // The native call is what produces the array handle. This wrapper does not allocate or
            // size anything itself.
            long result = PInvokeCalls.TextGenerator_CUSTOM_GetVerticesArray(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Same array path as GetVerticesArray, through a different native entry.
        /// </summary>
        public static object TextGenerator_CUSTOM_GetCharactersArray(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.TextGenerator_CUSTOM_GetCharactersArray(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Third array getter on the same instance type, with identical handle handling.
        /// </summary>
        public static object TextGenerator_CUSTOM_GetLinesArray(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.TextGenerator_CUSTOM_GetLinesArray(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Single-object getter. This and GetBackgroundInternal below share the same body apart
        /// from the native entry.
        /// </summary>
        public static object GUIStyleState_CUSTOM_GetBackgroundInternalFromDeserialization(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.GUIStyleState_CUSTOM_GetBackgroundInternalFromDeserialization(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Same as the deserialization variant above, reaching a different native entry.
        /// </summary>
        public static object GUIStyleState_CUSTOM_GetBackgroundInternal(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.GUIStyleState_CUSTOM_GetBackgroundInternal(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Single-object getter. It shares its body with GetFontInternal apart from the native
        /// entry, and this wrapper adds no locking or thread checks of its own.
        /// </summary>
        public static object GUIStyle_CUSTOM_GetFontInternalDuringLoadingThread(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.GUIStyle_CUSTOM_GetFontInternalDuringLoadingThread(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Same single-object path as the variant above.
        /// </summary>
        public static object GUIStyle_CUSTOM_GetFontInternal(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.GUIStyle_CUSTOM_GetFontInternal(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Returns the object behind the result handle through GCHandleToObject. Exceptions from
        /// the native call are rethrown as managed exceptions after self is released.
        /// </summary>
        public static object UnityWebRequest_CUSTOM_InternalBegin(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.UnityWebRequest_CUSTOM_InternalBegin(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Array-returning instance call: the result handle is read with
        /// GCHandleToPinnedArrayObject.
        /// </summary>
        public static object UnityWebRequest_CUSTOM_InternalGetResponseHeaderKeys(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.UnityWebRequest_CUSTOM_InternalGetResponseHeaderKeys(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Single-object getter on the same instance type as the two wrappers above.
        /// </summary>
        public static object UnityWebRequest_Get_Custom_PropUploadHandler(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.UnityWebRequest_Get_Custom_PropUploadHandler(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Same shape as the upload-handler getter, reaching the download-handler native entry.
        /// </summary>
        public static object UnityWebRequest_Get_Custom_PropDownloadHandler(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.UnityWebRequest_Get_Custom_PropDownloadHandler(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToObject(result);
        }

        /// <summary>
        /// Array result from an instance call, using the retain, call, release and check sequence
        /// shared with every instance wrapper in this file.
        /// </summary>
        public static object UploadHandlerRaw_CUSTOM_InternalGetData(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.UploadHandlerRaw_CUSTOM_InternalGetData(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

        /// <summary>
        /// Same array path as the UploadHandlerRaw getter above. The self handle is released before
        /// any exception is rethrown.
        /// </summary>
        public static object DownloadHandlerBuffer_CUSTOM_InternalGetData(System.Object self)
        {
            long gcHandleSelf = GCHandledObjects.ObjectToGCHandleRetain(self);
            long exception = 0;
            long result = PInvokeCalls.DownloadHandlerBuffer_CUSTOM_InternalGetData(gcHandleSelf, out exception);
            GCHandledObjects.FreeRetainedGCHandledObject(gcHandleSelf);
            // check whether an exception was thrown
            if (exception != 0) { Exception e = (Exception)GCHandledObjects.GCHandleToObject(exception); GCHandledObjects.FreeRetainedGCHandledObject(exception); throw e; }
            return GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }

    }
}
