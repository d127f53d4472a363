/*
 * Reads Unity object references and arrays from the native engine through matching PInvokeCalls
 * entries and hands them back to managed callers as plain objects. Almost every method turns its
 * argument into an IntPtr (the object's m_CachedPtr, or IntPtr.Zero for null); the two shader
 * lookups instead pass a pinned pointer to the name's characters. Every native entry returns an
 * Int64 result handle and reports failure through an Int64 out value. A nonzero out value is
 * resolved through WinRTBridge.GCHandledObjects into an exception, its handle is released, and the
 * exception is thrown. Otherwise the result handle is converted with GCHandleToPinnedArrayObject
 * for array-valued members and GCHandleToObject for the rest, and no state is kept between calls.
 */
namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Fetches a Renderer's static batch root transform; the native side answers with an Int64
        /// handle rather than an object, so the method's last step is always turning that handle
        /// into something managed code can hold.
        /// </summary>
        public static object Renderer_Get_Custom_PropStaticBatchRootTransform(object self)
        {
            // The argument is cast to UnityEngine.Object, so a non-null value of any other type
            // throws InvalidCastException before the native call is made; a null argument is sent
            // as IntPtr.Zero, leaving it to the native side to decide what a missing receiver
            // means.
            System.Int64 result = PInvokeCalls.Renderer_Get_Custom_PropStaticBatchRootTransform((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            // A zero out value means the native call completed; any other value is a handle to a
            // managed exception object raised while the native code ran, and in that case the
            // result handle is never looked at.
            if (exception != 0)
            {
                // The exception has to be pulled out of its handle before the handle is released
                // on the next line; swapping these two steps would leave nothing valid to resolve.
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                // Releasing the retained handle here means a failing call does not leave its
                // exception object held by the bridge after it has been thrown.
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                // Throwing the resolved object sets its stack trace from this point, so callers
                // see the failure as raised by this wrapper rather than by the native code.
                throw nativeException;
            }
            // Single-object results go through GCHandleToObject; the caller gets a value typed as
            // object and must cast it to the Unity type it expects.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads the Renderer's material with the same marshalling as the batch-root getter; only
        /// the PInvokeCalls entry differs.
        /// </summary>
        public static object Renderer_Get_Custom_PropMaterial(object self)
        {
            // Any UnityEngine.Object is accepted here; nothing in this method checks that the
            // receiver is actually a Renderer.
            System.Int64 result = PInvokeCalls.Renderer_Get_Custom_PropMaterial((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Counterpart of the material getter above, calling a separate native entry for the shared
        /// material; both convert their result the same way.
        /// </summary>
        public static object Renderer_Get_Custom_PropSharedMaterial(object self)
        {
            System.Int64 result = PInvokeCalls.Renderer_Get_Custom_PropSharedMaterial((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Returns the Renderer's materials as an array, so the result takes a different conversion
        /// path from the single-material getters above.
        /// </summary>
        public static object Renderer_Get_Custom_PropMaterials(object self)
        {
            System.Int64 result = PInvokeCalls.Renderer_Get_Custom_PropMaterials((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Array-valued results are converted with GCHandleToPinnedArrayObject; every array
            // getter in this file uses it, and moving this one to GCHandleToObject would change
            // how the bridge treats the array handle.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Array form of the shared material getter, paired with the materials getter just above.
        /// </summary>
        public static object Renderer_Get_Custom_PropSharedMaterials(object self)
        {
            System.Int64 result = PInvokeCalls.Renderer_Get_Custom_PropSharedMaterials((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Must stay on the pinned-array conversion so it matches its non-shared counterpart.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Single-object getter for the Renderer's light probe proxy volume override.
        /// </summary>
        public static object Renderer_Get_Custom_PropLightProbeProxyVolumeOverride(object self)
        {
            System.Int64 result = PInvokeCalls.Renderer_Get_Custom_PropLightProbeProxyVolumeOverride((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // The override is one object, so the plain handle conversion is used.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads the Renderer's probe anchor with the standard single-object pattern.
        /// </summary>
        public static object Renderer_Get_Custom_PropProbeAnchor(object self)
        {
            System.Int64 result = PInvokeCalls.Renderer_Get_Custom_PropProbeAnchor((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// The cast only requires the receiver to derive from UnityEngine.Object; a Renderer passed
        /// here would still reach the Projector native entry with its own pointer.
        /// </summary>
        public static object Projector_Get_Custom_PropMaterial(object self)
        {
            // A null Projector argument becomes IntPtr.Zero, the same rule every object-taking
            // method in this file follows.
            System.Int64 result = PInvokeCalls.Projector_Get_Custom_PropMaterial((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads the material assigned to a Skybox component through the standard pattern.
        /// </summary>
        public static object Skybox_Get_Custom_PropMaterial(object self)
        {
            System.Int64 result = PInvokeCalls.Skybox_Get_Custom_PropMaterial((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Returned as one object; the caller casts it to Material.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads a TrailRenderer's width curve; the curve holds many keys but comes back as a
        /// single object, so the plain conversion applies.
        /// </summary>
        public static object TrailRenderer_Get_Custom_PropWidthCurve(object self)
        {
            System.Int64 result = PInvokeCalls.TrailRenderer_Get_Custom_PropWidthCurve((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Even though the curve contains keys, the handle refers to one curve object, not an
            // array, which is why GCHandleToObject is used.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads the TrailRenderer's color gradient as one object.
        /// </summary>
        public static object TrailRenderer_Get_Custom_PropColorGradient(object self)
        {
            System.Int64 result = PInvokeCalls.TrailRenderer_Get_Custom_PropColorGradient((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // The gradient is a single object, so this stays on GCHandleToObject.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// LineRenderer twin of the TrailRenderer width curve getter; the two pairs should keep the
        /// same conversion choices.
        /// </summary>
        public static object LineRenderer_Get_Custom_PropWidthCurve(object self)
        {
            System.Int64 result = PInvokeCalls.LineRenderer_Get_Custom_PropWidthCurve((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// LineRenderer twin of the TrailRenderer color gradient getter, converted the same way.
        /// </summary>
        public static object LineRenderer_Get_Custom_PropColorGradient(object self)
        {
            System.Int64 result = PInvokeCalls.LineRenderer_Get_Custom_PropColorGradient((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Returns the LightProbes positions as an array, so the pinned-array conversion is used.
        /// </summary>
        public static object LightProbes_Get_Custom_PropPositions(object self)
        {
            System.Int64 result = PInvokeCalls.LightProbes_Get_Custom_PropPositions((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Positions are array-valued, hence GCHandleToPinnedArrayObject rather than the plain
            // conversion.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Returns the baked probe data as an array.
        /// </summary>
        public static object LightProbes_Get_Custom_PropBakedProbes(object self)
        {
            System.Int64 result = PInvokeCalls.LightProbes_Get_Custom_PropBakedProbes((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Baked probes form an array, so this follows the pinned-array path like the positions
            // getter above.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Reads a MeshRenderer's additional vertex streams, which come back as one object rather
        /// than an array.
        /// </summary>
        public static object MeshRenderer_Get_Custom_PropAdditionalVertexStreams(object self)
        {
            System.Int64 result = PInvokeCalls.MeshRenderer_Get_Custom_PropAdditionalVertexStreams((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // One object is returned, so the plain handle conversion applies.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads the texture shown by a GUITexture component.
        /// </summary>
        public static object GUITexture_Get_Custom_PropTexture(object self)
        {
            System.Int64 result = PInvokeCalls.GUITexture_Get_Custom_PropTexture((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads a GUITexture's border; the result is a single boxed object that the caller must
        /// cast or unbox.
        /// </summary>
        public static object GUITexture_Get_Custom_PropBorder(object self)
        {
            System.Int64 result = PInvokeCalls.GUITexture_Get_Custom_PropBorder((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Border is not array-valued, so GCHandleToObject is used.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads a Light's cookie texture through the standard single-object pattern.
        /// </summary>
        public static object Light_Get_Custom_PropCookie(object self)
        {
            System.Int64 result = PInvokeCalls.Light_Get_Custom_PropCookie((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads a Light's flare object through the same pattern as the cookie getter.
        /// </summary>
        public static object Light_Get_Custom_PropFlare(object self)
        {
            System.Int64 result = PInvokeCalls.Light_Get_Custom_PropFlare((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Returns the probe positions of a LightProbeGroup as an array.
        /// </summary>
        public static object LightProbeGroup_Get_Custom_PropProbePositions(object self)
        {
            System.Int64 result = PInvokeCalls.LightProbeGroup_Get_Custom_PropProbePositions((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Array result, so the pinned-array conversion is used.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// A method-style call rather than a property getter, but it takes and returns the same
        /// shapes as the getters.
        /// </summary>
        public static object LODGroup_CUSTOM_GetLODs(object self)
        {
            System.Int64 result = PInvokeCalls.LODGroup_CUSTOM_GetLODs((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // The LOD list is an array, so it takes the pinned-array conversion.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Returns a Mesh's bone weights as an array.
        /// </summary>
        public static object Mesh_Get_Custom_PropBoneWeights(object self)
        {
            System.Int64 result = PInvokeCalls.Mesh_Get_Custom_PropBoneWeights((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Bone weights are array-valued, so the pinned-array conversion is used.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Returns a Mesh's bind poses as an array, in step with the bone weights getter.
        /// </summary>
        public static object Mesh_Get_Custom_PropBindposes(object self)
        {
            System.Int64 result = PInvokeCalls.Mesh_Get_Custom_PropBindposes((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Array result converted like the bone weights above.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Reads the object that drives a RectTransform, returned as a single object.
        /// </summary>
        public static object RectTransform_Get_Custom_PropDrivenByObject(object self)
        {
            System.Int64 result = PInvokeCalls.RectTransform_Get_Custom_PropDrivenByObject((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Single object, so the plain handle conversion applies.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads a ReflectionProbe's baked texture.
        /// </summary>
        public static object ReflectionProbe_Get_Custom_PropBakedTexture(object self)
        {
            System.Int64 result = PInvokeCalls.ReflectionProbe_Get_Custom_PropBakedTexture((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads a ReflectionProbe's custom baked texture through a separate native entry.
        /// </summary>
        public static object ReflectionProbe_Get_Custom_PropCustomBakedTexture(object self)
        {
            System.Int64 result = PInvokeCalls.ReflectionProbe_Get_Custom_PropCustomBakedTexture((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads a ReflectionProbe's texture through a third native entry; all three
        /// ReflectionProbe getters convert their result the same way.
        /// </summary>
        public static object ReflectionProbe_Get_Custom_PropTexture(object self)
        {
            System.Int64 result = PInvokeCalls.ReflectionProbe_Get_Custom_PropTexture((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Looks up a shader by name, so the argument is a string rather than a UnityEngine.Object
        /// and is passed as a character pointer instead of m_CachedPtr.
        /// </summary>
        public static object Shader_CUSTOM_Find(System.String name)
        {
            // The unsafe context is required for the char pointer and the fixed statement below.
            unsafe
            {
                // Pinning the string stops the garbage collector from moving it while native code
                // reads its UTF-16 characters; by the C# rules a null name gives a null pointer,
                // which becomes IntPtr.Zero.
                fixed (System.Char* namePtr = name)
                {
                    // The pin lasts only until the fixed block exits, so the native side must not
                    // keep this pointer after the call returns.
                    System.Int64 result = PInvokeCalls.Shader_CUSTOM_Find(new System.IntPtr(namePtr), out System.Int64 exception);
                    // Failure is handled inside the pinned block; throwing from here still exits
                    // the fixed statement and ends the pin.
                    if (exception != 0)
                    {
                        System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                        WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                        throw nativeException;
                    }
                    // Returning from inside the fixed block releases the pin as the method exits,
                    // after the result handle has been converted.
                    return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
                }
            }
        }
        /// <summary>
        /// Same pinned-string marshalling as the shader lookup above, calling the native entry for
        /// built-in shaders.
        /// </summary>
        public static object Shader_CUSTOM_FindBuiltin(System.String name)
        {
            unsafe
            {
                // The name stays pinned only for the duration of this block.
                fixed (System.Char* namePtr = name)
                {
                    // The pointer passed here is valid only until the block ends, as in the other
                    // lookup.
                    System.Int64 result = PInvokeCalls.Shader_CUSTOM_FindBuiltin(new System.IntPtr(namePtr), out System.Int64 exception);
                    if (exception != 0)
                    {
                        System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                        WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                        throw nativeException;
                    }
                    // The found shader comes back as one object through the plain conversion.
                    return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
                }
            }
        }
        /// <summary>
        /// Reads the shader a Material uses, returned as a single object.
        /// </summary>
        public static object Material_Get_Custom_PropShader(object self)
        {
            System.Int64 result = PInvokeCalls.Material_Get_Custom_PropShader((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Returns a Material's shader keywords as an array.
        /// </summary>
        public static object Material_Get_Custom_PropShaderKeywords(object self)
        {
            System.Int64 result = PInvokeCalls.Material_Get_Custom_PropShaderKeywords((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // The keywords form an array, so the pinned-array conversion is used.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Reads the texture a Sprite uses.
        /// </summary>
        public static object Sprite_Get_Custom_PropTexture(object self)
        {
            System.Int64 result = PInvokeCalls.Sprite_Get_Custom_PropTexture((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads the alpha split texture associated with a Sprite, as one object.
        /// </summary>
        public static object Sprite_Get_Custom_PropAssociatedAlphaSplitTexture(object self)
        {
            System.Int64 result = PInvokeCalls.Sprite_Get_Custom_PropAssociatedAlphaSplitTexture((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Returns a Sprite's vertices as an array.
        /// </summary>
        public static object Sprite_Get_Custom_PropVertices(object self)
        {
            System.Int64 result = PInvokeCalls.Sprite_Get_Custom_PropVertices((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Vertices are array-valued, so they go through the pinned-array conversion.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Returns a Sprite's triangle data as an array.
        /// </summary>
        public static object Sprite_Get_Custom_PropTriangles(object self)
        {
            System.Int64 result = PInvokeCalls.Sprite_Get_Custom_PropTriangles((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Triangle data is an array, handled like the vertices above.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Returns a Sprite's UV data as an array, alongside the vertex and triangle getters.
        /// </summary>
        public static object Sprite_Get_Custom_PropUv(object self)
        {
            System.Int64 result = PInvokeCalls.Sprite_Get_Custom_PropUv((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // UVs are array-valued, so the pinned-array conversion applies.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Reads the Sprite assigned to a SpriteRenderer, returned as one object.
        /// </summary>
        public static object SpriteRenderer_CUSTOM_GetSprite_INTERNAL(object self)
        {
            System.Int64 result = PInvokeCalls.SpriteRenderer_CUSTOM_GetSprite_INTERNAL((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // A single Sprite, so the plain handle conversion is used.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Returns a ProceduralMaterial's property descriptions as an array.
        /// </summary>
        public static object ProceduralMaterial_CUSTOM_GetProceduralPropertyDescriptions(object self)
        {
            System.Int64 result = PInvokeCalls.ProceduralMaterial_CUSTOM_GetProceduralPropertyDescriptions((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Descriptions form an array, hence the pinned-array conversion.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Returns the textures generated by a ProceduralMaterial as an array.
        /// </summary>
        public static object ProceduralMaterial_CUSTOM_GetGeneratedTextures(object self)
        {
            System.Int64 result = PInvokeCalls.ProceduralMaterial_CUSTOM_GetGeneratedTextures((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Array result, converted like the property descriptions above.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Reads the ProceduralMaterial that owns a ProceduralTexture, as one object.
        /// </summary>
        public static object ProceduralTexture_CUSTOM_GetProceduralMaterial(object self)
        {
            System.Int64 result = PInvokeCalls.ProceduralTexture_CUSTOM_GetProceduralMaterial((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // One material object, so GCHandleToObject is used.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Returns a TextAsset's contents as a byte array.
        /// </summary>
        public static object TextAsset_Get_Custom_PropBytes(object self)
        {
            System.Int64 result = PInvokeCalls.TextAsset_Get_Custom_PropBytes((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Byte data is array-valued, so it uses the pinned-array conversion.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Returns a Texture2D's raw data as an array.
        /// </summary>
        public static object Texture2D_CUSTOM_GetRawTextureData(object self)
        {
            System.Int64 result = PInvokeCalls.Texture2D_CUSTOM_GetRawTextureData((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // Raw texture data is an array, so the pinned-array conversion is used.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Returns the result of encoding a Texture2D as PNG, as an array.
        /// </summary>
        public static object Texture2D_CUSTOM_EncodeToPNG(object self)
        {
            System.Int64 result = PInvokeCalls.Texture2D_CUSTOM_EncodeToPNG((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // The encoded bytes form an array, handled like the raw texture data above.
            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(result);
        }
        /// <summary>
        /// Reads a Transform's parent through its internal property, as one object.
        /// </summary>
        public static object Transform_Get_Custom_PropParentInternal(object self)
        {
            System.Int64 result = PInvokeCalls.Transform_Get_Custom_PropParentInternal((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // A single parent object, so the plain conversion applies.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads the root Transform of a hierarchy with the standard single-object pattern.
        /// </summary>
        public static object Transform_Get_Custom_PropRoot(object self)
        {
            System.Int64 result = PInvokeCalls.Transform_Get_Custom_PropRoot((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// The parameter is named data rather than self but is marshalled the same way: cast to
        /// UnityEngine.Object, with null sent as IntPtr.Zero.
        /// </summary>
        public static object Object_CUSTOM_Internal_CloneSingle(object data)
        {
            System.Int64 result = PInvokeCalls.Object_CUSTOM_Internal_CloneSingle((data != null ? ((UnityEngine.Object)data).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // The object produced by the native call comes back through the plain handle
            // conversion.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Takes a parameter named system, marshalled exactly like self in the other getters, and
        /// reads a main module's custom simulation space.
        /// </summary>
        public static object ParticleSystem_MainModule_CUSTOM_GetCustomSimulationSpace(object system)
        {
            System.Int64 result = PInvokeCalls.ParticleSystem_MainModule_CUSTOM_GetCustomSimulationSpace((system != null ? ((UnityEngine.Object)system).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // The simulation space is one object, so GCHandleToObject is used.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
        /// <summary>
        /// Reads the mesh used by a ParticleSystem's shape module, passing the system argument the
        /// same way as the simulation space getter.
        /// </summary>
        public static object ParticleSystem_ShapeModule_CUSTOM_GetMesh(object system)
        {
            System.Int64 result = PInvokeCalls.ParticleSystem_ShapeModule_CUSTOM_GetMesh((system != null ? ((UnityEngine.Object)system).m_CachedPtr : System.IntPtr.Zero), out System.Int64 exception);
            if (exception != 0)
            {
                System.Exception nativeException = (System.Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(exception);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(exception);
                throw nativeException;
            }
            // A single mesh object, converted with the plain handle conversion.
            return WinRTBridge.GCHandledObjects.GCHandleToObject(result);
        }
    }
}
