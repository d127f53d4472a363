/*
 * Moves Unity objects across a boundary with native code. Managed objects travel as long GC
 * handles resolved through GcHandledObjects, and native pointers travel as int. In one direction,
 * the MarshallManaged methods read an object from a handle and push its fields to native code
 * through callback delegates stored by SetupMarshalCallbacks, so that call has to come first. In
 * the other direction, the MarshallNative methods either build a new value and return a fresh
 * handle for it, or write fields into an existing object named by a dest handle. Two static tables
 * map types to IIntPtrMarshaler instances that read or write an object's native pointer field,
 * with the exact-type table tried before the base-class table.
 */
using System;
using System.Collections.Generic;
using BridgeInterface;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Linq.Expressions;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Experimental.Director;
using UnityEngine.Analytics;
using Object = UnityEngine.Object;
using UnityEngine.Rendering;
using UnityEngine.Networking;
using UnityEngine.Profiling;

namespace WinRTBridge
{
    /// <summary>
    /// Implements IMarshalling. Each instance holds its own native callbacks and function-pointer
    /// delegates, while the two pointer-marshaler tables are static and shared by every instance.
    /// </summary>
    internal sealed class NativeMarshaller : IMarshalling
    {
        /// <summary>
        /// Signature native code calls through the pointer returned by
        /// GetMarshalFirstFieldIntoNativePtrDelegatePtr: it takes a GC handle and returns that
        /// object's native pointer as int.
        /// </summary>
        internal delegate int MarshalFirstFieldIntoNativePtrDelegate(long instance);

        /// <summary>
        /// Signature for the reverse callback: a GC handle plus the int pointer to store into the
        /// object behind it.
        /// </summary>
        internal delegate void MarshalNativePtrIntoFirstFieldDelegate(long instance, int ptr);

        /// <summary>
        /// Exact-type table, filled once in the static constructor. A key matches only when
        /// instance.GetType() is that very type, so subclasses of a listed type are not found here.
        /// </summary>
        internal static Dictionary<Type, IIntPtrMarshaler> _intPtrMarshallers;

        /// <summary>
        /// Consulted only after the exact table misses. A key matches any instance whose type
        /// equals it or derives from it, so one marshaler serves a whole family of subclasses.
        /// </summary>
        internal static Dictionary<Type, IIntPtrMarshaler> _baseClassIntPtrMarshallers;

        /// <summary>
        /// Keeps the delegate behind the function pointer handed to native code reachable while
        /// this marshaller lives. A delegate that gets collected would leave that pointer invalid.
        /// </summary>
        private NativeMarshaller.MarshalFirstFieldIntoNativePtrDelegate _marshalFirstFieldIntoNativePtrDelegate;

        private NativeMarshaller.MarshalNativePtrIntoFirstFieldDelegate _marshalNativePtrIntoFirstFieldDelegate;

        /// <summary>
        /// This and the following callback fields are assigned only by SetupMarshalCallbacks and
        /// stay null until it runs. Each MarshallManaged method invokes one or two of them.
        /// </summary>
        private MarshallNativeMonoAnimationEvent1 _marshalSetMonoAnimationEvent1;

        private MarshallNativeMonoAnimationEvent2 _marshalSetMonoAnimationEvent2;

        private MarshalSetScriptingLOD _marshalSetScriptingLOD;

        private MarshalSetNavMeshPath _marshalSetNavMeshPath;

        private MarshalSetMonoGUIContent _marshalSetMonoGUIContent;

        private MarshalSetLightmapDataMono _marshalSetLightmapDataMono;

        private MarshalSetMonoTreePrototype _marshalSetMonoTreePrototype;

        /// <summary>
        /// The detail prototype goes out in two calls on the same target. This first delegate
        /// carries the references and colors, and the second carries the sizes and flags.
        /// </summary>
        private MarshalSetMonoDetailPrototype1 _marshalSetMonoDetailPrototype1;

        private MarshalSetMonoDetailPrototype2 _marshalSetMonoDetailPrototype2;

        private MarshalSetMonoSplatPrototype _marshalSetMonoSplatPrototype;

        private MarshalSetScriptingCharacterInfo _marshalSetScriptingCharacterInfo;

        private MarshalSetMonoAnimatorControllerParameter _marshalSetMonoAnimatorControllerParameter;

        private MarshalHumanDescription _marshalHumanDescription;

		private MarshalNavMeshTriangulation _marshalNavMeshTriangulation;
    
        private MarshalHPlayable _marshalHPlayable;

        /// <summary>
        /// Looks up a marshaler for the instance's runtime type and has it store ptr into the
        /// object, widening the int to IntPtr. The exact table is tried first, then each base-class
        /// key. Any failure, including a type present in neither table, is logged instead of
        /// thrown, so the caller gets no sign that nothing was written.
        /// </summary>
        public void MarshalNativePtrIntoFirstField(object instance, int ptr)
        {
            try
            {
                var type = instance.GetType();

                IIntPtrMarshaler found;
                // An exact hit returns at once, so a type listed in both tables always uses its
                // exact-table marshaler.
                if (_intPtrMarshallers.TryGetValue(type, out found))
                {
                    found.SetIntPtr(instance, new IntPtr(ptr));
                    return;
                }

                // With the keys registered below, DownloadHandler and UploadHandler, a subclass of
                // either matches its own base. The loop stops at the first key that fits.
                foreach (var kv in _baseClassIntPtrMarshallers)
                {
                    if (kv.Key.GetTypeInfo().IsAssignableFrom(type.GetTypeInfo()))
                    {
                        kv.Value.SetIntPtr(instance, new IntPtr(ptr));
                        return;
                    }
                }
                // Reached when neither table knows the type. The exception is caught just below
                // and only logged.
                throw new NotImplementedException();
            }
            catch (Exception exc)
            {
                // The runtime type name is added to the log entry, so a missing registration can
                // be traced to its type.
                ExceptionHandling2.LogException(exc, "MarshalNativePtrIntoFirstField type: " + instance.GetType().FullName);
            }
        }

        /// <summary>
        /// Same two-stage lookup as MarshalNativePtrIntoFirstField, but returns the object's native
        /// pointer narrowed to int. It returns 0 when the type is unknown or any step throws, so a
        /// 0 result stands for both a null pointer and a failure.
        /// </summary>
        public int MarshalFirstFieldIntoNativePtr(object instance)
        {
            try
            {
                Type type = instance.GetType();

                IIntPtrMarshaler found;
                if (_intPtrMarshallers.TryGetValue(type, out found))
                {
                    // The explicit IntPtr-to-int conversion throws OverflowException if the value
                    // does not fit in 32 bits. That exception lands in the catch below and the
                    // method returns 0.
                    return (int)found.GetIntPtr(instance);
                }

                foreach (var kv in _baseClassIntPtrMarshallers)
                {
                    if (kv.Key.GetTypeInfo().IsAssignableFrom(type.GetTypeInfo()))
                    {
                        return (int)kv.Value.GetIntPtr(instance);
                    }
                }

                throw new NotImplementedException();
            }
            catch (Exception exc)
            {
                ExceptionHandling2.LogException(exc, "MarshalFirstFieldIntoNativePtr type: " + instance.GetType().FullName);
            }

            return 0;
        }

        /// <summary>
        /// Entry point for native callers. It resolves the GC handle to its object, then hands off
        /// to the object-based overload, which does the lookup and error logging.
        /// </summary>
        public void MarshalNativePtrIntoFirstFieldGC(long instance, int ptr)
        {
            object instanceObject = GcHandledObjects.GCHandleToObject(instance);
            MarshalNativePtrIntoFirstField(instanceObject, ptr);
        }

        /// <summary>
        /// Handle-based counterpart used by native code; the result is whatever the object-based
        /// overload returns, including 0 on failure.
        /// </summary>
        public int MarshalFirstFieldIntoNativePtrGC(long instance)
        {
            object instanceObject = GcHandledObjects.GCHandleToObject(instance);
            return MarshalFirstFieldIntoNativePtr(instanceObject);
        }

        /// <summary>
        /// Wraps MarshalFirstFieldIntoNativePtrGC in a delegate, stores it in the field so it stays
        /// reachable, and returns its unmanaged function pointer as int. Each call replaces the
        /// stored delegate with a new one. It returns 0 after logging if creation fails.
        /// </summary>
        public int GetMarshalFirstFieldIntoNativePtrDelegatePtr()
        {
            try
            {
                _marshalFirstFieldIntoNativePtrDelegate = new MarshalFirstFieldIntoNativePtrDelegate(MarshalFirstFieldIntoNativePtrGC);
                return (int)Marshal.GetFunctionPointerForDelegate(_marshalFirstFieldIntoNativePtrDelegate);
            }
            catch (Exception exc)
            {
                ExceptionHandling2.LogException(exc, null);
            }

            return 0;
        }

        /// <summary>
        /// Same pattern for the setter direction: the stored delegate wraps
        /// MarshalNativePtrIntoFirstFieldGC, and the method returns 0 on failure.
        /// </summary>
        public int GetMarshalNativePtrIntoFirstFieldDelegatePtr()
        {
            try
            {
                _marshalNativePtrIntoFirstFieldDelegate = new MarshalNativePtrIntoFirstFieldDelegate(MarshalNativePtrIntoFirstFieldGC);
                return (int)Marshal.GetFunctionPointerForDelegate(_marshalNativePtrIntoFirstFieldDelegate);
            }
            catch (Exception exc)
            {
                ExceptionHandling2.LogException(exc, null);
            }

            return 0;
        }

        /// <summary>
        /// Rect's constructor takes x, y, width and height, where x is xMin. A wrapper with m_XMin
        /// 10 and m_Width 5 therefore gives a Rect spanning 10 to 15.
        /// </summary>
        internal static Rect ToUnityEngineRect(RectWrapper rc)
        {
            return new Rect(rc.m_XMin, rc.m_YMin, rc.m_Width, rc.m_Height);
        }

        /// <summary>
        /// Inverse of ToUnityEngineRect. It stores the min corner plus the size, not the max
        /// corner. Assigning every field of the uninitialized local is what allows it to be
        /// returned.
        /// </summary>
        internal static RectWrapper ToRectWrapper(Rect rc)
        {
            RectWrapper rw;
            rw.m_XMin = rc.xMin;
            rw.m_YMin = rc.yMin;
            rw.m_Width = rc.width;
            rw.m_Height = rc.height;
            return rw;
        }
    
        /// <summary>
        /// Copies the four channels unchanged, with no clamping or conversion.
        /// </summary>
        internal static ColorWrapper ToColorWrapper(Color c)
        {
            ColorWrapper wrapper;
            wrapper.r = c.r;
            wrapper.g = c.g;
            wrapper.b = c.b;
            wrapper.a = c.a;
            return wrapper;
        }

        /// <summary>
        /// Component-wise copy into the plain wrapper struct. The Vector3 and Vector4 versions
        /// below follow the same pattern with one and two more components.
        /// </summary>
        internal static Vector2Wrapper ToVector2Wrapper(Vector2 v)
        {
            Vector2Wrapper wrapper;
            wrapper.x = v.x;
            wrapper.y = v.y;
            return wrapper;
        }

        internal static Vector3Wrapper ToVector3Wrapper(Vector3 v)
        {
            Vector3Wrapper wrapper;
            wrapper.x = v.x;
            wrapper.y = v.y;
            wrapper.z = v.z;
            return wrapper;
        }

        internal static Vector4Wrapper ToVector4Wrapper(Vector4 v)
        {
            Vector4Wrapper wrapper;
            wrapper.x = v.x;
            wrapper.y = v.y;
            wrapper.z = v.z;
            wrapper.w = v.w;
            return wrapper;
        }

        /// <summary>
        /// Stores the fifteen native setter callbacks used by the MarshallManaged methods. It must
        /// run before any of those methods, because they invoke the stored delegates without a null
        /// check. Calling it again replaces all fifteen at once.
        /// </summary>
        public void SetupMarshalCallbacks(MarshallNativeMonoAnimationEvent1 marshalSetMonoAnimationEvent1, MarshallNativeMonoAnimationEvent2 marshalSetMonoAnimationEvent2, MarshalSetScriptingLOD marshalSetScriptingLOD, MarshalSetNavMeshPath marshalSetNavMeshPath, MarshalSetMonoGUIContent marshalSetMonoGUIContent, MarshalSetLightmapDataMono marshalSetLightmapDataMono, MarshalSetMonoTreePrototype marshalSetMonoTreePrototype, MarshalSetMonoDetailPrototype1 marshalSetMonoDetailPrototype1, MarshalSetMonoDetailPrototype2 marshalSetMonoDetailPrototype2, MarshalSetMonoSplatPrototype marshalSetMonoSplatPrototype, MarshalSetScriptingCharacterInfo marshalSetCharacterInfo, MarshalSetMonoAnimatorControllerParameter marshalSetMonoAnimatorControllerParameter, MarshalHumanDescription marshalHumanDescription, MarshalNavMeshTriangulation marshalNavMeshTriangulation, MarshalHPlayable marshalHPlayable)
        {
            _marshalSetMonoAnimationEvent1 = marshalSetMonoAnimationEvent1;
            _marshalSetMonoAnimationEvent2 = marshalSetMonoAnimationEvent2;
            _marshalSetScriptingLOD = marshalSetScriptingLOD;
            _marshalSetNavMeshPath = marshalSetNavMeshPath;
            _marshalSetMonoGUIContent = marshalSetMonoGUIContent;
            _marshalSetLightmapDataMono = marshalSetLightmapDataMono;
            _marshalSetMonoTreePrototype = marshalSetMonoTreePrototype;
            _marshalSetMonoDetailPrototype1 = marshalSetMonoDetailPrototype1;
            _marshalSetMonoDetailPrototype2 = marshalSetMonoDetailPrototype2;
            _marshalSetMonoSplatPrototype = marshalSetMonoSplatPrototype;
            _marshalSetScriptingCharacterInfo = marshalSetCharacterInfo;
            _marshalSetMonoAnimatorControllerParameter = marshalSetMonoAnimatorControllerParameter;
            _marshalHumanDescription = marshalHumanDescription;
            _marshalNavMeshTriangulation = marshalNavMeshTriangulation;
            _marshalHPlayable = marshalHPlayable;
        }

        /// <summary>
        /// Resolves the handle, casts it to Coroutine and returns its native pointer as int, or 0
        /// when the handle resolves to null. A handle to another type makes the cast throw
        /// InvalidCastException, which nothing here catches. The next three methods use the same
        /// pattern for WWW, the analytics handler and custom event data.
        /// </summary>
        public int MarshallGetManagedCoroutinePtr(long so)
        {
            Coroutine coroutine = (Coroutine) GcHandledObjects.GCHandleToObject(so);
            if (coroutine != null)
            {
                return(int)coroutine.m_Ptr;
            }
            return 0;
        }

        public int MarshallGetManagedWWWPtr(long so)
        {
            WWW www = (WWW) GcHandledObjects.GCHandleToObject(so);
            if (www != null)
            {
                return(int)www.m_Ptr;
            }
            return 0;
        }

        public int MarshallGetManagedUnityAnalyticsPtr(long so)
        {
            var handler = (UnityAnalyticsHandler) GcHandledObjects.GCHandleToObject(so);
            if (handler != null)
            {
                return (int)handler.m_Ptr;
            }
            return 0;
        }

        public int MarshallGetManagedUserCustomEventPtr(long so)
        {
            var customEvent = (CustomEventData) GcHandledObjects.GCHandleToObject(so);
            if (customEvent != null)
            {
                return (int)customEvent.m_Ptr;
            }
            return 0;
        }

        /// <summary>
        /// Returns the wait duration held by the WaitForSeconds, or 0 seconds when the handle
        /// resolves to null.
        /// </summary>
        public float MarshallGetManagedWaitForSecondsWait(long so)
        {
            WaitForSeconds waitForSeconds = (WaitForSeconds) GcHandledObjects.GCHandleToObject(so);
            if (waitForSeconds != null)
            {
                return waitForSeconds.m_Seconds;
            }
            return 0f;
        }

        /// <summary>
        /// Sends an AnimationEvent to native code in two steps on the same target. The first
        /// callback carries the scalar, string and reference fields, and the second carries the
        /// addresses of the two embedded structs.
        /// </summary>
        public void MarshalManagedMonoAnimationEvent(long so, long target)
        {
            AnimationEvent animationEvent = (AnimationEvent) GcHandledObjects.GCHandleToObject(so);
            unsafe
            {
                // fixed pins the AnimationEvent so the addresses of its embedded AnimatorStateInfo
                // and AnimatorClipInfo stay stable. The pin ends with these blocks, so the second
                // callback has to run inside them, and the addresses must not be kept after it
                // returns.
                fixed (AnimatorStateInfo* animatorStateInfoPtr = &animationEvent.m_AnimatorStateInfo)
                {
                    fixed (AnimatorClipInfo* animatorClipInfoPtr = &animationEvent.m_AnimatorClipInfo)
                    {
                        // Null strings are sent as empty strings. Object references go out as GC
                        // handles from ObjectToGCHandle, and the source enum goes out as its int
                        // value.
                        _marshalSetMonoAnimationEvent1(target,
                            animationEvent.m_Time,
                            (animationEvent.m_FunctionName != null) ? animationEvent.m_FunctionName : "",
                            (animationEvent.m_StringParameter != null) ? animationEvent.m_StringParameter : "",
                            GcHandledObjects.ObjectToGCHandle(animationEvent.m_ObjectReferenceParameter), animationEvent.m_FloatParameter,
                            animationEvent.m_IntParameter, animationEvent.m_MessageOptions,
                            (int)animationEvent.m_Source, GcHandledObjects.ObjectToGCHandle(animationEvent.m_StateSender));
                        _marshalSetMonoAnimationEvent2(target, (long)animatorStateInfoPtr, (long)animatorClipInfoPtr);
                    }
                }
            }
        }

        /// <summary>
        /// The renderers array is wrapped in a PinnedArray and passed as a handle to that wrapper,
        /// together with the two transition values.
        /// </summary>
        public void MarshallManagedScriptingLOD(long so, long target)
        {
            LOD lod = (LOD) GcHandledObjects.GCHandleToObject(so);
            _marshalSetScriptingLOD(target,
                lod.screenRelativeTransitionHeight,
                lod.fadeTransitionWidth,
                GcHandledObjects.ObjectToGCHandle(new PinnedArray(lod.renderers)));
        }

        /// <summary>
        /// Sends the path's native pointer as a 64-bit value, plus its corner array wrapped in a
        /// PinnedArray handle.
        /// </summary>
        public void MarshallManagedMonoNavMeshPath(long so, long target)
        {
            NavMeshPath path = (NavMeshPath) GcHandledObjects.GCHandleToObject(so);
            _marshalSetNavMeshPath(target, path.m_Ptr.ToInt64(),
                GcHandledObjects.ObjectToGCHandle(new PinnedArray(path.m_corners)));
		}

        /// <summary>
        /// Skips the callback entirely when the handle resolves to null. Text and tooltip go out as
        /// strings and the image as a GC handle.
        /// </summary>
        public void MarshallManagedMonoGUIContent(long so, long target)
        {
            GUIContent content = (GUIContent)GcHandledObjects.GCHandleToObject(so);
            if (content != null)
            {
                _marshalSetMonoGUIContent(target,
                    content.text,
                    content.tooltip,
                    GcHandledObjects.ObjectToGCHandle(content.image));
            }
        }

        /// <summary>
        /// Each lightmap texture goes out as its own GC handle. Nothing is sent for a null object.
        /// </summary>
        public void MarshallManagedLightmapDataMono(long so, long target)
        {
            LightmapData lightmapData = (LightmapData)GcHandledObjects.GCHandleToObject(so);
            if (lightmapData != null)
            {
                _marshalSetLightmapDataMono(target,
                    GcHandledObjects.ObjectToGCHandle(lightmapData.m_Light),
                    GcHandledObjects.ObjectToGCHandle(lightmapData.m_Dir));
            }
        }

        /// <summary>
        /// Sends the prefab as a GC handle together with the bend factor, and does nothing for a
        /// null object.
        /// </summary>
        public void MarshallManagedMonoTreePrototype(long so, long target)
        {
            TreePrototype treePrototype = (TreePrototype)GcHandledObjects.GCHandleToObject(so);
            if (treePrototype != null)
            {
                _marshalSetMonoTreePrototype(target,
                    GcHandledObjects.ObjectToGCHandle(treePrototype.prefab),
                    treePrototype.bendFactor);
            }
        }

        /// <summary>
        /// Reads both colors first, then makes two callbacks on the same target. The second carries
        /// the render mode enum as int and usePrototypeMesh as 1 or 0, which
        /// MarshallNativeMonoDetailPrototype2To turns back into a bool with a nonzero test.
        /// </summary>
        public void MarshallManagedMonoDetailPrototype(long so, long target)
        {
            DetailPrototype detailPrototype = (DetailPrototype)GcHandledObjects.GCHandleToObject(so);
            if (detailPrototype != null)
            {
                Color healthyColor = detailPrototype.healthyColor;
                Color dryColor = detailPrototype.dryColor;
                _marshalSetMonoDetailPrototype1(target,
                    GcHandledObjects.ObjectToGCHandle(detailPrototype.prototype),
                    GcHandledObjects.ObjectToGCHandle(detailPrototype.prototypeTexture),
                    ToColorWrapper(healthyColor),
                    ToColorWrapper(dryColor));
                _marshalSetMonoDetailPrototype2(target,
                    detailPrototype.minWidth,
                    detailPrototype.maxWidth,
                    detailPrototype.minHeight,
                    detailPrototype.maxHeight,
                    detailPrototype.noiseSpread,
                    detailPrototype.bendFactor,
                    (int)detailPrototype.renderMode,
                    detailPrototype.usePrototypeMesh ? 1 : 0);
            }
        }

        /// <summary>
        /// Texture and normal map go out as GC handles. Tile size, tile offset and
        /// specular-metallic are copied into the plain wrapper structs.
        /// </summary>
        public void MarshallManagedMonoSplatPrototype(long so, long target)
        {
            SplatPrototype splatPrototype = (SplatPrototype)GcHandledObjects.GCHandleToObject(so);
            if (splatPrototype != null)
            {
                _marshalSetMonoSplatPrototype(target,
                    GcHandledObjects.ObjectToGCHandle(splatPrototype.m_Texture),
                    GcHandledObjects.ObjectToGCHandle(splatPrototype.m_NormalMap),
                    ToVector2Wrapper(splatPrototype.m_TileSize),
                    ToVector2Wrapper(splatPrototype.m_TileOffset),
                    ToVector4Wrapper(splatPrototype.m_SpecularMetallic),
                    splatPrototype.m_Smoothness);
            }
        }

        /// <summary>
        /// Unboxes the CharacterInfo from the handle. The uv and vert rectangles go out as
        /// RectWrapper in min-plus-size form, and the font style as int.
        /// </summary>
        public void MarshallManagedScriptingCharacterInfo(long so, long target)
        {
            CharacterInfo characterInfo = (CharacterInfo)GcHandledObjects.GCHandleToObject(so);
            _marshalSetScriptingCharacterInfo(target,
                characterInfo.index,
                ToRectWrapper(characterInfo.uv),
                ToRectWrapper(characterInfo.vert),
                characterInfo.width,
                characterInfo.size,
                (int)characterInfo.style,
                characterInfo.flipped);
        }

        /// <summary>
        /// The int default is converted to float because the callback carries it in a float slot.
        /// Integers beyond 2^24 in magnitude round in that conversion; for example, 16777217
        /// arrives as 16777216.
        /// </summary>
        public void MarshallManagedAnimatorControllerParameter(long so, long target)
        {
            AnimatorControllerParameter parameter = (AnimatorControllerParameter)GcHandledObjects.GCHandleToObject(so);
            _marshalSetMonoAnimatorControllerParameter(target,
                parameter.m_Name,
                (int)parameter.m_Type,
                parameter.m_DefaultFloat,
                (float)parameter.m_DefaultInt,
                parameter.m_DefaultBool);
        }

        /// <summary>
        /// The bone arrays go through ArrayToGCHandle, not PinnedArray. The reverse method,
        /// MarshallHumanDescriptionTo, reads them back with GCHandleToPinnedArrayObject.
        /// </summary>
        public void MarshallManagedHumanDescription(long so, long target)
        {
            HumanDescription description = (HumanDescription)GcHandledObjects.GCHandleToObject(so);
            _marshalHumanDescription(target,
                GcHandledObjects.ArrayToGCHandle(description.human),
                GcHandledObjects.ArrayToGCHandle(description.skeleton),
                description.m_ArmTwist,
                description.m_ForeArmTwist,
                description.m_UpperLegTwist,
                description.m_LegTwist,
                description.m_ArmStretch,
                description.m_LegStretch,
                description.m_FeetSpacing,
                description.m_HasTranslationDoF);
        }

		/// <summary>
		/// Hands the vertices, indices and areas arrays to native code as three separate array
		/// handles.
		/// </summary>
		public void MarshalManagedNavMeshTriangulation(long so, long target)
		{
			var result = (NavMeshTriangulation)GcHandledObjects.GCHandleToObject(so);
			_marshalNavMeshTriangulation(target, GcHandledObjects.ArrayToGCHandle(result.vertices), GcHandledObjects.ArrayToGCHandle(result.indices), GcHandledObjects.ArrayToGCHandle(result.areas));
		}
    
        /// <summary>
        /// Sends the playable's handle narrowed to int, followed by its version.
        /// MarshallNativeHPlayableTo takes the same pair with version first.
        /// </summary>
        public void MarshalManagedHPlayable(long so, long target)
        {
            Playable playable = (Playable)GcHandledObjects.GCHandleToObject(so);
            _marshalHPlayable(target, (int)playable.m_Handle.ToInt64(), playable.m_Version);
        }

        /// <summary>
        /// Builds a new AnimationEvent from native values and returns a handle to it. The two int
        /// arguments are addresses of native AnimatorStateInfo and AnimatorClipInfo structs.
        /// </summary>
        public long MarshallNativeMonoAnimationEventTo(float time, string functionName, string stringParameter,
            long objectReferenceParameter, float floatParameter, int intParameter, int messageOptions,
            int source, long stateSender, int animatorStateInfoPtr, int animatorClipInfoPtr)
        {
            AnimationEvent animationEvent = new AnimationEvent();
            animationEvent.m_Time = time;
            animationEvent.m_FunctionName = functionName;
            animationEvent.m_StringParameter = stringParameter;
            // The handles for the object reference and the state sender are resolved back to
            // objects and cast. The source int is cast to the enum without a range check.
            animationEvent.m_ObjectReferenceParameter = (Object) GcHandledObjects.GCHandleToObject(objectReferenceParameter);
            animationEvent.m_FloatParameter = floatParameter;
            animationEvent.m_IntParameter = intParameter;
            animationEvent.m_MessageOptions = messageOptions;
            animationEvent.m_Source = (AnimationEventSource) source;
            animationEvent.m_StateSender = (AnimationState) GcHandledObjects.GCHandleToObject(stateSender);
            // Marshal.PtrToStructure copies each struct out of native memory into the event, so
            // the event does not depend on those addresses afterwards.
            animationEvent.m_AnimatorStateInfo = (AnimatorStateInfo)Marshal.PtrToStructure(new IntPtr(animatorStateInfoPtr), typeof(AnimatorStateInfo));
            animationEvent.m_AnimatorClipInfo = (AnimatorClipInfo)Marshal.PtrToStructure(new IntPtr(animatorClipInfoPtr), typeof(AnimatorClipInfo));
            return GcHandledObjects.ObjectToGCHandle(animationEvent);
        }

        public long MarshallNativeLODTo(float screenRelativeTransitionHeight, float fadeTransitionWidth,
            long renderers)
        {
            // Starts from the default LOD, then sets the two floats and the renderers array
            // recovered from a pinned-array handle before returning a handle to the result.
            LOD lod = default(LOD);
            lod.screenRelativeTransitionHeight = screenRelativeTransitionHeight;
            lod.fadeTransitionWidth = fadeTransitionWidth;
            lod.renderers = (Renderer[]) GcHandledObjects.GCHandleToPinnedArrayObject(renderers);
            return GcHandledObjects.ObjectToGCHandle(lod);
        }
        
        /// <summary>
        /// Fills an existing ResourceRequest in place with its native pointer, the path and the
        /// Type that WinRTTypeInformation looks up from typeId. A dest that resolves to null leaves
        /// everything untouched. A path object that is not a string makes the cast throw.
        /// </summary>
        public void MarshallNativeResourceRequestTo(int ptr, object path, int typeId, long dest)
        {
            ResourceRequest destObj = (ResourceRequest)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.m_Ptr = new IntPtr(ptr);
                destObj.m_Path = (string)path;
                destObj.m_Type = WinRTTypeInformation.GetTypeFromTypeId(typeId);
            }
        }
        
        /// <summary>
        /// Builds a HumanDescription from bone arrays recovered from pinned-array handles, plus the
        /// muscle settings, and returns a handle to it. The uninitialized local can only be used
        /// because every field is assigned first.
        /// </summary>
        public long MarshallHumanDescriptionTo(long human, long skeleton, float armTwist, float foreArmTwist, float upperLegTwist, float legTwist, float armStretch, float legStretch, float feetSpacing, bool hasTranslationDoF)
        {
            HumanDescription desc;
            desc.human = (HumanBone[])GcHandledObjects.GCHandleToPinnedArrayObject(human);
            desc.skeleton = (SkeletonBone[])GcHandledObjects.GCHandleToPinnedArrayObject(skeleton);
            desc.m_ArmTwist = armTwist;
            desc.m_ForeArmTwist = foreArmTwist;
            desc.m_UpperLegTwist = upperLegTwist;
            desc.m_LegTwist = legTwist;
            desc.m_ArmStretch = armStretch;
            desc.m_LegStretch = legStretch;
            desc.m_FeetSpacing = feetSpacing;
            desc.m_HasTranslationDoF = hasTranslationDoF;
            return GcHandledObjects.ObjectToGCHandle(desc);
        }

        /// <summary>
        /// Fills an existing NavMeshPath with its native pointer and its corner array. A dest
        /// handle that resolves to null is ignored.
        /// </summary>
        public void MarshallNativeNavMashPathTo(int ptr, long corners, long dest)
        {
            NavMeshPath destObj = (NavMeshPath)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.m_Ptr = new IntPtr(ptr);
                destObj.m_corners = (Vector3[])GcHandledObjects.GCHandleToPinnedArrayObject(corners);
            }
        }

        /// <summary>
        /// The dest handle must resolve to an AnimationState or to null, and only its native
        /// pointer is set. Any other object makes the cast throw.
        /// </summary>
        public void MarshallNativeVoidPtrTo(int ptr, long dest)
        {
            AnimationState destObj = (AnimationState)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.m_Ptr = new IntPtr(ptr);
            }
        }

        /// <summary>
        /// Fills an existing ControllerColliderHit. Controller and collider come from handles, and
        /// point, normal and move direction are rebuilt from three separate float triples in that
        /// argument order.
        /// </summary>
        public void MarshallNativeControllerColliderHitTo(long controller, long collider, float px, float py, float pz, float nx, float ny, float nz, float mdx, float mdy, float mdz, float motionLength, int push, long dest)
        {
            ControllerColliderHit destObj = (ControllerColliderHit)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.m_Controller = (CharacterController)GcHandledObjects.GCHandleToObject(controller);
                destObj.m_Collider = (Collider)GcHandledObjects.GCHandleToObject(collider);
                destObj.m_Point = new Vector3(px, py, pz);
                destObj.m_Normal = new Vector3(nx, ny, nz);
                destObj.m_MoveDirection = new Vector3(mdx, mdy, mdz);
                destObj.m_MoveLength = motionLength;
                destObj.m_Push = push;
            }
        }

        /// <summary>
        /// Sets only the native pointer of an existing AsyncOperation, and skips the write when
        /// dest resolves to null.
        /// </summary>
        public void MarshallNativeAsyncOperationPtrTo(int ptr, long dest)
        {
            AsyncOperation destObj  = (AsyncOperation)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.m_Ptr = new IntPtr(ptr);
            }
        }

        /// <summary>
        /// Writes the prefab and the bend factor directly into the backing fields of an existing
        /// TreePrototype.
        /// </summary>
        public void MarshallNativeMonoTreePrototypeTo(long prefab, float bendFactor, long dest)
        {
            TreePrototype destObj  = (TreePrototype)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.m_Prefab = (GameObject)GcHandledObjects.GCHandleToObject(prefab);
                destObj.m_BendFactor = bendFactor;
            }
        }

        /// <summary>
        /// Builds a WebCamDevice value from the name object, which must be a string or null, and
        /// the flags. It returns a handle to the boxed struct.
        /// </summary>
        public long MarshallNativeMonoWebCamDeviceTo(object name, int flags)
        {
            WebCamDevice desc;
            desc.m_Name = (string)name;
            desc.m_Flags = flags;
            return GcHandledObjects.ObjectToGCHandle(desc);
        }

        /// <summary>
        /// Fills an existing Collision. The arguments list relative velocity before impulse, while
        /// the fields are set impulse first, so callers must pass the triples in argument order.
        /// Contacts come back from a pinned-array handle.
        /// </summary>
        public void MarshallNativeMonoCollisionTo(float rvx, float rvy, float rvz, float ix, float iy, float iz, long rigidbody, long collder, long contacts, long dest)
        {
            Collision destObj = (Collision)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.m_Impulse = new Vector3(ix, iy, iz);
                destObj.m_RelativeVelocity = new Vector3(rvx, rvy, rvz);
                destObj.m_Rigidbody = (Rigidbody)GcHandledObjects.GCHandleToObject(rigidbody);
                destObj.m_Collider = (Collider)GcHandledObjects.GCHandleToObject(collder);
                destObj.m_Contacts = (ContactPoint[])GcHandledObjects.GCHandleToPinnedArrayObject(contacts);
            }
        }

        /// <summary>
        /// Sets both lightmap textures from their handles on an existing LightmapData.
        /// </summary>
        public void MarshallNativeLightmapDataMonoTo(long light, long dir, long dest)
        {
            LightmapData destObj = (LightmapData)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.m_Light = (Texture2D)GcHandledObjects.GCHandleToObject(light);
                destObj.m_Dir = (Texture2D)GcHandledObjects.GCHandleToObject(dir);
            }
        }

        /// <summary>
        /// First half of the detail prototype transfer: references plus both colors, each color
        /// rebuilt from four separate floats. It pairs with MarshallNativeMonoDetailPrototype2To on
        /// the same dest.
        /// </summary>
        public void MarshallNativeMonoDetailPrototype1To(long prototype, long prototypeTexture, float healthyColorR, float healthyColorG, float healthyColorB, float healthyColorA, float dryColorR, float dryColorG, float dryColorB, float dryColorA, long dest)
        {
            DetailPrototype destObj = (DetailPrototype)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.prototype = (GameObject)GcHandledObjects.GCHandleToObject(prototype);
                destObj.prototypeTexture = (Texture2D)GcHandledObjects.GCHandleToObject(prototypeTexture);
                destObj.healthyColor = new Color(healthyColorR, healthyColorG, healthyColorB, healthyColorA);
                destObj.dryColor = new Color(dryColorR, dryColorG, dryColorB, dryColorA);
            }
        }

        /// <summary>
        /// Second half of the transfer: sizes, noise, bend and flags. renderMode is cast to
        /// DetailRenderMode with no range check, and any nonzero usePrototypeMesh, such as 2,
        /// becomes true.
        /// </summary>
        public void MarshallNativeMonoDetailPrototype2To(float minWidth, float maxWidth, float minHeight, float maxHeight, float noiseSpread, float bendFactor, int renderMode, int usePrototypeMesh, long dest)
        {
            DetailPrototype destObj = (DetailPrototype)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.minWidth = minWidth;
                destObj.maxWidth = maxWidth;
                destObj.minHeight = minHeight;
                destObj.maxHeight = maxHeight;
                destObj.noiseSpread = noiseSpread;
                destObj.bendFactor = bendFactor;
                destObj.renderMode = (DetailRenderMode)renderMode;
                destObj.usePrototypeMesh = (usePrototypeMesh != 0);
            }
        }

        /// <summary>
        /// Rebuilds the splat vectors from the wrapper structs and stores them, along with the two
        /// textures resolved from handles, into an existing SplatPrototype.
        /// </summary>
        public void MarshallNativeMonoSplatPrototypeTo(long texture, long normalMap, Vector2Wrapper tileSize, Vector2Wrapper tileOffset, Vector4Wrapper specularMetallic, float smoothness, long dest)
        {
            SplatPrototype destObj = (SplatPrototype)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.m_Texture = (Texture2D)GcHandledObjects.GCHandleToObject(texture);
                destObj.m_NormalMap = (Texture2D)GcHandledObjects.GCHandleToObject(normalMap);
                destObj.m_TileSize = new Vector2(tileSize.x, tileSize.y);
                destObj.m_TileOffset = new Vector2(tileOffset.x, tileOffset.y);
                destObj.m_SpecularMetallic = new Vector4(specularMetallic.x, specularMetallic.y, specularMetallic.z, specularMetallic.w);
                destObj.m_Smoothness = smoothness;
            }
        }

		/// <summary>
		/// Resolves dest, sets its three arrays from pinned-array handles, and returns a new handle
		/// for the filled triangulation. The result is reached through that returned handle.
		/// </summary>
		public long MarshallNativeNavMeshTriangulation(long vertices, long indices, long areas, long dest)
		{
			var navMeshTriangulation = (NavMeshTriangulation)GcHandledObjects.GCHandleToObject(dest);
			navMeshTriangulation.vertices = (Vector3[])GcHandledObjects.GCHandleToPinnedArrayObject(vertices);
			navMeshTriangulation.indices = (int[])GcHandledObjects.GCHandleToPinnedArrayObject(indices);
			navMeshTriangulation.areas = (int[])GcHandledObjects.GCHandleToPinnedArrayObject(areas);
			return GcHandledObjects.ObjectToGCHandle(navMeshTriangulation);
		}
        
        /// <summary>
        /// Fills an existing Collision2D, including its enabled flag and its contact array from a
        /// pinned-array handle.
        /// </summary>
        public void MarshallNativeCollision2DTo(bool enabled, long rigidbody, long collider, long contacts, float relVelocityX, float relVelocityY, long dest)
        {
            Collision2D destObj = (Collision2D)GcHandledObjects.GCHandleToObject(dest);

            if (destObj != null)
            {
                destObj.m_Enabled = enabled;
                destObj.m_Rigidbody = (Rigidbody2D)GcHandledObjects.GCHandleToObject(rigidbody);
                destObj.m_Collider = (Collider2D)GcHandledObjects.GCHandleToObject(collider);
                destObj.m_Contacts = (ContactPoint2D[])GcHandledObjects.GCHandleToPinnedArrayObject(contacts);
                destObj.m_RelativeVelocity = new Vector2(relVelocityX, relVelocityY);
            }
        }

        /// <summary>
        /// Builds a ContactPoint2D value with both colliders resolved from handles and returns a
        /// handle to the boxed struct.
        /// </summary>
        public long MarshallNativeContactPoint2DTo(float px, float py, float nx, float ny, long collider, long otherCollider)
        {
            ContactPoint2D point;
            point.m_Point = new Vector2(px, py);
            point.m_Normal = new Vector2(nx, ny);
            point.m_Collider = (Collider2D)GcHandledObjects.GCHandleToObject(collider);
            point.m_OtherCollider = (Collider2D)GcHandledObjects.GCHandleToObject(otherCollider);
            return GcHandledObjects.ObjectToGCHandle(point);
        }

        /// <summary>
        /// Inverse of MarshallManagedScriptingCharacterInfo. The wrappers go back to Rect, the
        /// style int goes back to FontStyle, and the result is returned as a new handle.
        /// </summary>
        public long MarshallNativeScriptingCharacterInfoTo(int index, RectWrapper uv, RectWrapper vert, float width, int size, int style, bool flipped)
        {
            return GcHandledObjects.ObjectToGCHandle(new CharacterInfo
            {
                index      = index,
                uv         = ToUnityEngineRect(uv),
                vert       = ToUnityEngineRect(vert),
                width      = width,
                size       = size,
                style      = (FontStyle) style,
                flipped    = flipped
            });
        }

        /// <summary>
        /// Here the default int arrives as an int, while the outgoing direction sends it as a
        /// float.
        /// </summary>
        public long MarshallNativeMonoAnimatorControllerParameterTo(string name, int type, float defaultFloat, int defaultInt, bool defaultBool)
        {
            return GcHandledObjects.ObjectToGCHandle(new AnimatorControllerParameter
            {
                m_Name          = name,
                m_Type          = (AnimatorControllerParameterType) type,
                m_DefaultFloat  = defaultFloat,
                m_DefaultInt    = defaultInt,
                m_DefaultBool   = defaultBool
            });
        }

        /// <summary>
        /// Pairs a probe resolved from its handle with its blend weight in a new value and returns
        /// that value's handle.
        /// </summary>
        public long MarshallNativeMonoReflectionProbeBlendInfoTo(long probe, float weight)
        {
            return GcHandledObjects.ObjectToGCHandle(new UnityEngine.Rendering.ReflectionProbeBlendInfo
            {
                probe           = (ReflectionProbe) GcHandledObjects.GCHandleToObject(probe),
                weight          = weight
            });
        }

        /// <summary>
        /// Builds a procedural property description. The enum options and component labels arrive
        /// as pinned-array handles to string arrays, and type is cast to ProceduralPropertyType.
        /// </summary>
        public long MarshallNativeMonoProceduralPropertyDescription(string name, string label, string group, int type, bool hasRange, float minimum, float maximum, float step, long enumOptions, long componentLabels)
        {
            return GcHandledObjects.ObjectToGCHandle(new ProceduralPropertyDescription()
            {
                name            = name,
                label           = label,
                group           = group,
                type            = (ProceduralPropertyType) type,
                hasRange        = hasRange,
                minimum         = minimum,
                maximum         = maximum,
                step            = step,
                enumOptions     = (string[]) GcHandledObjects.GCHandleToPinnedArrayObject(enumOptions),
                componentLabels = (string[]) GcHandledObjects.GCHandleToPinnedArrayObject(componentLabels)
            });
        }

        /// <summary>
        /// Rebuilds a Playable from its version and an int handle widened to IntPtr. Version is the
        /// first argument, the reverse of the order MarshalManagedHPlayable sends.
        /// </summary>
        public long MarshallNativeHPlayableTo(int version, int handle)
        {
            return GcHandledObjects.ObjectToGCHandle(new Playable
            {
                m_Handle  = new IntPtr(handle),
                m_Version = version
            });
        }

        /// <summary>
        /// Boxes the primitive into an object before passing it to ObjectToGCHandle. The two
        /// methods that follow do the same for signed and unsigned 32-bit values.
        /// </summary>
        public long CreateBoxedObjectFromPrimitiveBool(bool value)
        {
            return GcHandledObjects.ObjectToGCHandle(value);
        }

        public long CreateBoxedObjectFromPrimitiveSInt32(int value)
        {
            return GcHandledObjects.ObjectToGCHandle(value);
        }

        public long CreateBoxedObjectFromPrimitiveUInt32(uint value)
        {
            return GcHandledObjects.ObjectToGCHandle(value);
        }

        /// <summary>
        /// A string is already an object, so it goes to ObjectToGCHandle unchanged.
        /// </summary>
        public long ConvertScriptingStringToObject(string value)
        {
            return GcHandledObjects.ObjectToGCHandle(value);
        }

        /// <summary>
        /// Casts the resolved object to string. A handle to any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public string ConvertScriptingObjectToString(long handle)
        {
            return (string)GcHandledObjects.GCHandleToObject(handle);
        }

        /// <summary>
        /// Runs once before the class is first used and builds both marshaler tables.
        /// Dictionary.Add throws on a duplicate key, which would surface as
        /// TypeInitializationException and make the class unusable, so each type may appear only
        /// once per table.
        /// </summary>
        static NativeMarshaller()
        {
            var intPtrMarshallers = new Dictionary<Type, IIntPtrMarshaler>();
            // Exact-type entries are matched by the runtime type alone, so registering a base type
            // here does not cover its subclasses.
            intPtrMarshallers.Add(typeof(RectOffset), new RectOffsetIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(AnimationState), new AnimationStateIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(AnimationCurve), new AnimationCurveIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(Coroutine), new CoroutineIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(UnityEngine.Event), new EventIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(Gradient), new GradientIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(MaterialPropertyBlock), new PropertySheetIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(GUIStyleState), new GUIStyleStateIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(GUIStyle), new GUIStyleIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(NavMeshPath), new NavMeshPathIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(AsyncOperation), new AsyncOperationIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(ComputeBuffer), new ComputeBufferIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(WWW), new WWWIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(AssetBundleRequest), new AssetBundleRequestIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(AssetBundleCreateRequest), new AssetBundleCreateRequestIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(TouchScreenKeyboard), new TouchScreenKeyboardIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(TextGenerator), new TextGeneratorIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(CommandBuffer), new RenderingCommandBufferIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(ResourceRequest), new ResourceRequestIntPtrMarshaler());
            #region Networking
            intPtrMarshallers.Add(typeof(UnityWebRequest), new UnityWebRequestIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(ConnectionSimulatorConfig), new ConnectionSimulatorConfigIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(ConnectionConfigInternal), new ConnectionConfigInternalIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(HostTopologyInternal), new HostTopologyInternalIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(GlobalConfigInternal), new GlobalConfigInternalIntPtrMarshaler());
            #endregion
            intPtrMarshallers.Add(typeof(CullingGroup), new CullingGroupIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(HumanPoseHandler), new HumanPoseHandlerIntPtrMarshaler());
            #region Analytics
            intPtrMarshallers.Add(typeof(UnityAnalyticsHandler), new UnityAnalyticsHandlerIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(CustomEventData), new CustomEventDataIntPtrMarshaler());
            #endregion
            intPtrMarshallers.Add(typeof(Ping), new PingIntPtrMarshaler());
            intPtrMarshallers.Add(typeof(Sampler), new ProfilingSamplerIntPtrMarshaler());

            // Each table is built in a local and assigned to its static field only once it is
            // complete.
            _intPtrMarshallers = intPtrMarshallers;

            var baseClassIntPtrMarshallers = new Dictionary<Type, IIntPtrMarshaler>();
            #region Networking
            // Base-class entries reuse one shared Instance per base type and match any subclass of
            // DownloadHandler or UploadHandler.
            baseClassIntPtrMarshallers.Add(typeof(DownloadHandler), DownloadHandlerIntPtrMarshaler.Instance);
            baseClassIntPtrMarshallers.Add(typeof(UploadHandler), UploadHandlerIntPtrMarshaler.Instance);
            #endregion
            _baseClassIntPtrMarshallers = baseClassIntPtrMarshallers;
        }
    }
}
