/*
 * Reads float-valued properties of 2D joints, 2D physics materials, 2D forces and effectors, wheel
 * colliders and cloth by forwarding each call to a same-named native entry point in PInvokeCalls.
 * Every method takes the target as object, casts it to UnityEngine.Object and passes its
 * m_CachedPtr, or IntPtr.Zero when the argument is null, together with an out slot for an error.
 * The native side reports failure through that slot as a nonzero GC handle. The method then turns
 * the handle back into an Exception, releases the handle and throws, so a float is returned only
 * on success. The class part holds no state of its own between calls.
 */
using System;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Forwards to the native RelativeJoint2D correction-scale getter and returns its float as
        /// is. A non-null self that is not a UnityEngine.Object throws InvalidCastException before
        /// any native call is made.
        /// </summary>
        public static float RelativeJoint2D_Get_Custom_PropCorrectionScale(object self)
        {
            // Receives the error handle from the native call. Exactly 0 means success.
            long returnException = 0;
            // A null self is passed as IntPtr.Zero rather than dereferenced, so a null argument
            // reaches the native side instead of failing here.
            float returnValue = InternalCalls.PInvokeCalls.RelativeJoint2D_Get_Custom_PropCorrectionScale((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            // A nonzero value is a GC handle to an exception object. In that case returnValue is
            // discarded and never returned.
            if (returnException != 0) {
                // The exception is read out of the handle before the handle is passed to
                // FreeRetainedGCHandledObject, so the release never precedes the lookup.
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                // Releasing the handle here, before throwing, means the caller catching the
                // exception has nothing to release. Without this line every failed call would
                // leave its handle retained.
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                // throw ex starts the managed stack trace at this method, so the trace shows this
                // getter as the throw site.
                throw ex;
            }
            // Reached only when returnException is 0. For example, a native result of 0.5 with no
            // error is returned as 0.5 unchanged.
            return returnValue;
        }
        /// <summary>
        /// Bound to the native RelativeJoint2D angular-offset getter. The float comes back exactly
        /// as the native side produced it, with no clamping, rounding or unit conversion applied in
        /// this wrapper.
        /// </summary>
        public static float RelativeJoint2D_Get_Custom_PropAngularOffset(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.RelativeJoint2D_Get_Custom_PropAngularOffset((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// Reads the SliderJoint2D angle. The cast checks only for UnityEngine.Object, so passing
        /// some other component type still reaches the native entry point rather than failing in
        /// this method.
        /// </summary>
        public static float SliderJoint2D_Get_Custom_PropAngle(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.SliderJoint2D_Get_Custom_PropAngle((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// Native SliderJoint2D reference-angle getter. It is a separate entry point from the
        /// FixedJoint2D reference-angle getter further down even though the wrapper bodies are
        /// identical, so each must stay paired with its own binding.
        /// </summary>
        public static float SliderJoint2D_Get_Custom_PropReferenceAngle(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.SliderJoint2D_Get_Custom_PropReferenceAngle((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// SliderJoint2D translation getter. Nothing is cached here, so every call is a fresh
        /// native round trip and two calls in a row are two separate reads.
        /// </summary>
        public static float SliderJoint2D_Get_Custom_PropJointTranslation(object self)
        {
            long returnException = 0;
            // m_CachedPtr is read at call time, so the pointer passed is whatever the managed
            // object holds at that moment.
            float returnValue = InternalCalls.PInvokeCalls.SliderJoint2D_Get_Custom_PropJointTranslation((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// SliderJoint2D speed getter. A null self is not rejected here but forwarded as
        /// IntPtr.Zero, so any error the native side reports for it arrives through returnException
        /// like other native failures.
        /// </summary>
        public static float SliderJoint2D_Get_Custom_PropJointSpeed(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.SliderJoint2D_Get_Custom_PropJointSpeed((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// TargetJoint2D maximum-force getter. When the native call reports an error, the float it
        /// produced is ignored and the caller sees only the thrown exception, never a partial
        /// value.
        /// </summary>
        public static float TargetJoint2D_Get_Custom_PropMaxForce(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.TargetJoint2D_Get_Custom_PropMaxForce((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            // Only exactly 0 means success. Every other value, negative included, is treated as a
            // handle to throw from.
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// TargetJoint2D damping-ratio getter. Its body matches the FixedJoint2D damping-ratio
        /// getter below and differs only in the native entry point it calls, so changing one does
        /// not change the other.
        /// </summary>
        public static float TargetJoint2D_Get_Custom_PropDampingRatio(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.TargetJoint2D_Get_Custom_PropDampingRatio((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// TargetJoint2D frequency getter. The returned float is passed through unchanged: a native
        /// 5.0 with returnException 0 reaches the caller as 5.0.
        /// </summary>
        public static float TargetJoint2D_Get_Custom_PropFrequency(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.TargetJoint2D_Get_Custom_PropFrequency((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// FixedJoint2D damping-ratio getter. The error slot is a long rather than an IntPtr, so a
        /// handle value travels as a 64-bit integer on every platform before being turned back into
        /// an object.
        /// </summary>
        public static float FixedJoint2D_Get_Custom_PropDampingRatio(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.FixedJoint2D_Get_Custom_PropDampingRatio((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// FixedJoint2D frequency getter. Its body has a single native call and a single branch, so
        /// on success the float returned is exactly the one the call produced.
        /// </summary>
        public static float FixedJoint2D_Get_Custom_PropFrequency(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.FixedJoint2D_Get_Custom_PropFrequency((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// FixedJoint2D reference-angle getter. No range check is applied on this side, so any
        /// float the native side returns, including NaN or infinity, reaches the caller unchanged.
        /// </summary>
        public static float FixedJoint2D_Get_Custom_PropReferenceAngle(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.FixedJoint2D_Get_Custom_PropReferenceAngle((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelJoint2D translation getter. returnException is a local of this call, so concurrent
        /// calls each receive their own error slot and cannot see one another's handles.
        /// </summary>
        public static float WheelJoint2D_Get_Custom_PropJointTranslation(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelJoint2D_Get_Custom_PropJointTranslation((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelJoint2D speed getter. The thrown exception keeps the concrete type of the object
        /// behind the handle, so callers can catch specific exception types rather than only
        /// Exception.
        /// </summary>
        public static float WheelJoint2D_Get_Custom_PropJointSpeed(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelJoint2D_Get_Custom_PropJointSpeed((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// PhysicsMaterial2D bounciness getter. The material is accepted like any other
        /// UnityEngine.Object, because the wrapper needs only its m_CachedPtr and not a component.
        /// </summary>
        public static float PhysicsMaterial2D_Get_Custom_PropBounciness(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.PhysicsMaterial2D_Get_Custom_PropBounciness((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// PhysicsMaterial2D friction getter. A new getter of this kind must copy all of the
        /// convert, release and throw steps. Dropping the release leaves the handle retained, and
        /// dropping the throw returns a value the native side flagged as failed.
        /// </summary>
        public static float PhysicsMaterial2D_Get_Custom_PropFriction(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.PhysicsMaterial2D_Get_Custom_PropFriction((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// ConstantForce2D torque getter. Only this one float is read, and the method touches no
        /// other property of the object.
        /// </summary>
        public static float ConstantForce2D_Get_Custom_PropTorque(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.ConstantForce2D_Get_Custom_PropTorque((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// AreaEffector2D force-angle getter. The value is read through the same object-to-pointer
        /// conversion as the joint getters, so effectors and joints share one calling convention in
        /// this class.
        /// </summary>
        public static float AreaEffector2D_Get_Custom_PropForceAngle(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.AreaEffector2D_Get_Custom_PropForceAngle((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// AreaEffector2D force-magnitude getter. It returns only what its own entry point reports
        /// and does not combine it with the variation read by the next getter.
        /// </summary>
        public static float AreaEffector2D_Get_Custom_PropForceMagnitude(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.AreaEffector2D_Get_Custom_PropForceMagnitude((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// AreaEffector2D force-variation getter. A caller wanting both magnitude and variation
        /// makes two independent native calls, and either may throw on its own.
        /// </summary>
        public static float AreaEffector2D_Get_Custom_PropForceVariation(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.AreaEffector2D_Get_Custom_PropForceVariation((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// AreaEffector2D drag getter. It shares its name pattern with the PointEffector2D and
        /// BuoyancyEffector2D drag getters but binds a different native entry point, so picking the
        /// wrong one for an object is not detected by this wrapper.
        /// </summary>
        public static float AreaEffector2D_Get_Custom_PropDrag(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.AreaEffector2D_Get_Custom_PropDrag((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// AreaEffector2D angular-drag getter. On success the float is returned on the line after
        /// the error check; on failure, control leaves through the throw before that line is
        /// reached.
        /// </summary>
        public static float AreaEffector2D_Get_Custom_PropAngularDrag(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.AreaEffector2D_Get_Custom_PropAngularDrag((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// BuoyancyEffector2D surface-level getter. The level comes back as a single float, and the
        /// wrapper attaches no coordinate space or unit to it.
        /// </summary>
        public static float BuoyancyEffector2D_Get_Custom_PropSurfaceLevel(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.BuoyancyEffector2D_Get_Custom_PropSurfaceLevel((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// BuoyancyEffector2D density getter. A zero or negative value is not rejected on this side
        /// but passed straight through to the caller.
        /// </summary>
        public static float BuoyancyEffector2D_Get_Custom_PropDensity(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.BuoyancyEffector2D_Get_Custom_PropDensity((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// BuoyancyEffector2D linear-drag getter, distinct from the angular-drag getter after it.
        /// Each binds its own native entry point, and neither derives its result from the other.
        /// </summary>
        public static float BuoyancyEffector2D_Get_Custom_PropLinearDrag(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.BuoyancyEffector2D_Get_Custom_PropLinearDrag((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// BuoyancyEffector2D angular-drag getter. The error check runs after returnValue is
        /// assigned, so the float is always taken from the native call but used only when no handle
        /// came back.
        /// </summary>
        public static float BuoyancyEffector2D_Get_Custom_PropAngularDrag(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.BuoyancyEffector2D_Get_Custom_PropAngularDrag((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// BuoyancyEffector2D flow-angle getter. The angle is passed through as the native side
        /// reports it, with no wrapping into a fixed range here.
        /// </summary>
        public static float BuoyancyEffector2D_Get_Custom_PropFlowAngle(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.BuoyancyEffector2D_Get_Custom_PropFlowAngle((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// BuoyancyEffector2D flow-magnitude getter. With self null the call sends IntPtr.Zero, and
        /// whether that yields a value or an error handle is settled by the native side alone.
        /// </summary>
        public static float BuoyancyEffector2D_Get_Custom_PropFlowMagnitude(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.BuoyancyEffector2D_Get_Custom_PropFlowMagnitude((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// BuoyancyEffector2D flow-variation getter. Like every getter here it takes object rather
        /// than a typed parameter, so the caller need not reference the concrete effector type to
        /// use it.
        /// </summary>
        public static float BuoyancyEffector2D_Get_Custom_PropFlowVariation(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.BuoyancyEffector2D_Get_Custom_PropFlowVariation((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// PointEffector2D force-magnitude getter. The sign of the returned float is kept as is,
        /// since nothing here applies Math.Abs or clamps to zero.
        /// </summary>
        public static float PointEffector2D_Get_Custom_PropForceMagnitude(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.PointEffector2D_Get_Custom_PropForceMagnitude((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// PointEffector2D force-variation getter. A caller combining it with the magnitude getter
        /// gets two separate reads, not one taken together in a single native call.
        /// </summary>
        public static float PointEffector2D_Get_Custom_PropForceVariation(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.PointEffector2D_Get_Custom_PropForceVariation((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// PointEffector2D distance-scale getter. No default is substituted for null or failure, so
        /// a null self either yields the native result for IntPtr.Zero or throws.
        /// </summary>
        public static float PointEffector2D_Get_Custom_PropDistanceScale(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.PointEffector2D_Get_Custom_PropDistanceScale((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// PointEffector2D drag getter. On error the handle is freed exactly once, on the line
        /// before the throw, and is not used again afterwards.
        /// </summary>
        public static float PointEffector2D_Get_Custom_PropDrag(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.PointEffector2D_Get_Custom_PropDrag((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// PointEffector2D angular-drag getter. When no error is reported the handle helper class
        /// is not touched at all, so the success path is just the native call and one comparison.
        /// </summary>
        public static float PointEffector2D_Get_Custom_PropAngularDrag(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.PointEffector2D_Get_Custom_PropAngularDrag((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// PlatformEffector2D surface-arc getter. The arc is returned as a raw float, with no
        /// conversion between degrees and radians on this side.
        /// </summary>
        public static float PlatformEffector2D_Get_Custom_PropSurfaceArc(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.PlatformEffector2D_Get_Custom_PropSurfaceArc((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// PlatformEffector2D side-arc getter. It is independent of the surface-arc getter, so
        /// reading both takes two native calls and two separate error checks.
        /// </summary>
        public static float PlatformEffector2D_Get_Custom_PropSideArc(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.PlatformEffector2D_Get_Custom_PropSideArc((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// PlatformEffector2D rotational-offset getter. The float is not normalised here, so values
        /// outside a single turn pass through if the native side returns them.
        /// </summary>
        public static float PlatformEffector2D_Get_Custom_PropRotationalOffset(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.PlatformEffector2D_Get_Custom_PropRotationalOffset((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// SurfaceEffector2D speed getter. It reads the speed value only and does not add in the
        /// speed variation returned by the next getter.
        /// </summary>
        public static float SurfaceEffector2D_Get_Custom_PropSpeed(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.SurfaceEffector2D_Get_Custom_PropSpeed((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// SurfaceEffector2D speed-variation getter. The error handle is converted and released
        /// within this method before the throw, so the exception surfaces to this method's caller.
        /// </summary>
        public static float SurfaceEffector2D_Get_Custom_PropSpeedVariation(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.SurfaceEffector2D_Get_Custom_PropSpeedVariation((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// SurfaceEffector2D force-scale getter. The float is not multiplied or combined with speed
        /// here, only forwarded from its own native entry point.
        /// </summary>
        public static float SurfaceEffector2D_Get_Custom_PropForceScale(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.SurfaceEffector2D_Get_Custom_PropForceScale((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelCollider radius getter, the first of a run of 3D wheel getters that reuse the
        /// wrapper body of the 2D ones above. Nothing in the wrapper depends on whether the object
        /// is 2D or 3D.
        /// </summary>
        public static float WheelCollider_Get_Custom_PropRadius(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelCollider_Get_Custom_PropRadius((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            // The 3D collider is passed the same way as the 2D components, through the m_CachedPtr
            // reached by casting to UnityEngine.Object.
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelCollider suspension-distance getter. The value is forwarded without scaling by the
        /// transform or any other factor in this method.
        /// </summary>
        public static float WheelCollider_Get_Custom_PropSuspensionDistance(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelCollider_Get_Custom_PropSuspensionDistance((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelCollider ForceAppPointDistance getter. It returns the single float from its native
        /// entry point, and any native error is rethrown as the exception carried by the handle.
        /// </summary>
        public static float WheelCollider_Get_Custom_PropForceAppPointDistance(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelCollider_Get_Custom_PropForceAppPointDistance((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelCollider mass getter. Zero is a valid success result here, since success is judged
        /// only by returnException and never by the float itself.
        /// </summary>
        public static float WheelCollider_Get_Custom_PropMass(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelCollider_Get_Custom_PropMass((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelCollider wheel-damping-rate getter. A failed call never returns a fallback such as
        /// 0, because the throw leaves the method before the return.
        /// </summary>
        public static float WheelCollider_Get_Custom_PropWheelDampingRate(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelCollider_Get_Custom_PropWheelDampingRate((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelCollider motor-torque getter. This wrapper only reads the torque, and nothing in it
        /// sets or resets the value.
        /// </summary>
        public static float WheelCollider_Get_Custom_PropMotorTorque(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelCollider_Get_Custom_PropMotorTorque((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelCollider brake-torque getter, separate from the motor-torque getter. Reading both
        /// needs two calls, and each may fail and throw independently.
        /// </summary>
        public static float WheelCollider_Get_Custom_PropBrakeTorque(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelCollider_Get_Custom_PropBrakeTorque((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelCollider steer-angle getter. The angle is returned as a float with no wrapping,
        /// clamping or unit conversion applied in this method.
        /// </summary>
        public static float WheelCollider_Get_Custom_PropSteerAngle(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelCollider_Get_Custom_PropSteerAngle((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelCollider sprung-mass getter. The result is read fresh on each call, so repeated
        /// calls may differ if the native value changes between them.
        /// </summary>
        public static float WheelCollider_Get_Custom_PropSprungMass(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelCollider_Get_Custom_PropSprungMass((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// WheelCollider rpm getter. The float keeps whatever sign the native side gives it, so a
        /// negative result is returned as negative.
        /// </summary>
        public static float WheelCollider_Get_Custom_PropRpm(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.WheelCollider_Get_Custom_PropRpm((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// Cloth sleep-threshold getter, the first of the Cloth getters. Cloth objects go through
        /// the same UnityEngine.Object cast, so a null Cloth reference is sent as IntPtr.Zero like
        /// the others.
        /// </summary>
        public static float Cloth_Get_Custom_PropSleepThreshold(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.Cloth_Get_Custom_PropSleepThreshold((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// Cloth bending-stiffness getter. The value is returned as read from native code, and the
        /// convert-release-throw sequence is the only branch in the method.
        /// </summary>
        public static float Cloth_Get_Custom_PropBendingStiffness(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.Cloth_Get_Custom_PropBendingStiffness((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// Cloth stretching-stiffness getter. Its result is independent of the bending-stiffness
        /// value, each being fetched through its own native call.
        /// </summary>
        public static float Cloth_Get_Custom_PropStretchingStiffness(object self)
        {
            long returnException = 0;
            float returnValue = InternalCalls.PInvokeCalls.Cloth_Get_Custom_PropStretchingStiffness((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// Cloth damping getter, the last wrapper in this class part. Like the rest, it returns the
        /// native float on success and otherwise throws the exception carried by the returned
        /// handle.
        /// </summary>
        public static float Cloth_Get_Custom_PropDamping(object self)
        {
            long returnException = 0;
            // As in every getter here, returnValue is assigned even when the call fails, but it is
            // read only on the success path.
            float returnValue = InternalCalls.PInvokeCalls.Cloth_Get_Custom_PropDamping((self != null ? ((UnityEngine.Object)self).m_CachedPtr : System.IntPtr.Zero), out returnException);
            if (returnException != 0) {
                Exception ex = (Exception)WinRTBridge.GCHandledObjects.GCHandleToObject(returnException);
                WinRTBridge.GCHandledObjects.FreeRetainedGCHandledObject(returnException);
                throw ex;
            }
            return returnValue;
        }
    }
}
