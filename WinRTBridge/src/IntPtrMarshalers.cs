/*
 * Lets code that holds a UnityEngine object only as an object read or overwrite that object's
 * IntPtr field m_Ptr, with one IIntPtrMarshaler class for each type it serves. Every class has the
 * same pair of methods. SetIntPtr casts its argument to the class's one type and stores the given
 * pointer in m_Ptr. GetIntPtr does the same cast and returns m_Ptr. The classes keep no state of
 * their own, so one instance can serve any number of objects, and the caller must pick the class
 * that matches the object's runtime type.
 */
using System;

using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Analytics;

namespace WinRTBridge
{
    /// <summary>
    /// Has no access modifier, so like every class in this file it is internal and can be created
    /// only inside this assembly.
    /// </summary>
    class RectOffsetIntPtrMarshaler : IIntPtrMarshaler
    {
        /// <summary>
        /// Overwrites m_Ptr without reading the old value, so a caller that still needs the
        /// previous pointer (for example, to release it) has to fetch it with GetIntPtr before
        /// calling this.
        /// </summary>
        public void SetIntPtr(object o, IntPtr ptr)
        {
            // A null o passes this cast and then throws NullReferenceException on the write below.
            // An object of any other type throws InvalidCastException here, and m_Ptr stays as it
            // was.
            RectOffset obj = (RectOffset)o;
            obj.m_Ptr = ptr;
        }

        /// <summary>
        /// After SetIntPtr(x, p), this returns p for the same x until something else writes
        /// x.m_Ptr. If the pointer was never set, it returns whatever the object's own code stored,
        /// or IntPtr.Zero if nothing did.
        /// </summary>
        public IntPtr GetIntPtr(object o)
        {
            // The same cast rules apply as in SetIntPtr: null fails on the field read, and a wrong
            // type fails on the cast.
            RectOffset obj = (RectOffset)o;
            return obj.m_Ptr;
        }
    }

    class
    AnimationStateIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            AnimationState obj = (AnimationState)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            AnimationState obj = (AnimationState)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// Only the m_Ptr field is read or written here. No other state of the AnimationCurve is
    /// changed by either method.
    /// </summary>
    class
    AnimationCurveIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            AnimationCurve obj = (AnimationCurve)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            AnimationCurve obj = (AnimationCurve)o;
            return obj.m_Ptr;
        }
    }

    class
    CoroutineIntPtrMarshaler : IIntPtrMarshaler
    {
        /// <summary>
        /// This runs the same cast-then-store sequence as every SetIntPtr in this file. If a
        /// different type is passed, it throws before anything is written.
        /// </summary>
        public void SetIntPtr(object o, IntPtr ptr)
        {
            Coroutine obj = (Coroutine)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            Coroutine obj = (Coroutine)o;
            return obj.m_Ptr;
        }
    }

    class
    EventIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            Event obj = (Event)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            Event obj = (Event)o;
            return obj.m_Ptr;
        }
    }

    class
    GradientIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            Gradient obj = (Gradient)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            Gradient obj = (Gradient)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// Casts to MaterialPropertyBlock rather than to a type with the class's name, so this is the
    /// class to use for MaterialPropertyBlock objects, and any other object throws.
    /// </summary>
    class
    PropertySheetIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            // A cast to MaterialPropertyBlock here. Passing an object that is only assignable to
            // some other type fails with InvalidCastException.
            MaterialPropertyBlock obj = (MaterialPropertyBlock)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            MaterialPropertyBlock obj = (MaterialPropertyBlock)o;
            return obj.m_Ptr;
        }
    }

    class
    GUIStyleStateIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            GUIStyleState obj = (GUIStyleState)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            GUIStyleState obj = (GUIStyleState)o;
            return obj.m_Ptr;
        }
    }

    class
    GUIStyleIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            GUIStyle obj = (GUIStyle)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            GUIStyle obj = (GUIStyle)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// NavMeshPath resolves through the UnityEngine.AI using directive at the top. It is the only
    /// type in this file that needs that directive.
    /// </summary>
    class
    NavMeshPathIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            NavMeshPath obj = (NavMeshPath)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            NavMeshPath obj = (NavMeshPath)o;
            return obj.m_Ptr;
        }
    }

    class
    AssetBundleRequestIntPtrMarshaler : IIntPtrMarshaler
    {
        /// <summary>
        /// AssetBundleRequest is cast explicitly. The cast succeeds for that type or any type
        /// derived from it, and m_Ptr is then written.
        /// </summary>
        public void SetIntPtr(object o, IntPtr ptr)
        {
            AssetBundleRequest obj = (AssetBundleRequest)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            AssetBundleRequest obj = (AssetBundleRequest)o;
            return obj.m_Ptr;
        }
    }

    class
    AssetBundleCreateRequestIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            AssetBundleCreateRequest obj = (AssetBundleCreateRequest)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            AssetBundleCreateRequest obj = (AssetBundleCreateRequest)o;
            return obj.m_Ptr;
        }
    }

    class
    ResourceRequestIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            ResourceRequest obj = (ResourceRequest)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            ResourceRequest obj = (ResourceRequest)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// Serves AsyncOperation. An object whose runtime type derives from AsyncOperation also passes
    /// this cast.
    /// </summary>
    class
    AsyncOperationIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            AsyncOperation obj = (AsyncOperation)o;
            obj.m_Ptr = ptr;
        }

        /// <summary>
        /// Returns the pointer unchanged. No check is made for IntPtr.Zero, so callers must handle
        /// an unset value themselves.
        /// </summary>
        public IntPtr GetIntPtr(object o)
        {
            AsyncOperation obj = (AsyncOperation)o;
            return obj.m_Ptr;
        }
    }

    class
    ComputeBufferIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            ComputeBuffer obj = (ComputeBuffer)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            ComputeBuffer obj = (ComputeBuffer)o;
            return obj.m_Ptr;
        }
    }

    class
    WWWIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            WWW obj = (WWW)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            WWW obj = (WWW)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// UnityAnalyticsHandler and CustomEventData, in the next class, resolve through the
    /// UnityEngine.Analytics using directive.
    /// </summary>
    class
    UnityAnalyticsHandlerIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            UnityAnalyticsHandler obj = (UnityAnalyticsHandler)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            UnityAnalyticsHandler obj = (UnityAnalyticsHandler)o;
            return obj.m_Ptr;
        }
    }

    class
    CustomEventDataIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            CustomEventData obj = (CustomEventData)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            CustomEventData obj = (CustomEventData)o;
            return obj.m_Ptr;
        }
    }

    class
    TouchScreenKeyboardIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            TouchScreenKeyboard obj = (TouchScreenKeyboard)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            TouchScreenKeyboard obj = (TouchScreenKeyboard)o;
            return obj.m_Ptr;
        }
    }

    class
    TextGeneratorIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            TextGenerator obj = (TextGenerator)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            TextGenerator obj = (TextGenerator)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// Rendering, Networking and Profiling types from here to the end are written with full
    /// namespace names, because the file has no using directive for those namespaces.
    /// </summary>
    class
    RenderingCommandBufferIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            UnityEngine.Rendering.CommandBuffer obj = (UnityEngine.Rendering.CommandBuffer)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            UnityEngine.Rendering.CommandBuffer obj = (UnityEngine.Rendering.CommandBuffer)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// Serves UnityEngine.Networking.ConnectionSimulatorConfig, with the same get and set behaviour
    /// as the other classes.
    /// </summary>
    class 
    ConnectionSimulatorConfigIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            UnityEngine.Networking.ConnectionSimulatorConfig obj = (UnityEngine.Networking.ConnectionSimulatorConfig)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            UnityEngine.Networking.ConnectionSimulatorConfig obj = (UnityEngine.Networking.ConnectionSimulatorConfig)o;
            return obj.m_Ptr;
        }
    }

    class 
    ConnectionConfigInternalIntPtrMarshaler : IIntPtrMarshaler
    {
        /// <summary>
        /// If a ConnectionSimulatorConfig or any other networking type is passed here instead of a
        /// ConnectionConfigInternal, the cast throws.
        /// </summary>
        public void SetIntPtr(object o, IntPtr ptr)
        {
            UnityEngine.Networking.ConnectionConfigInternal obj = (UnityEngine.Networking.ConnectionConfigInternal)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            UnityEngine.Networking.ConnectionConfigInternal obj = (UnityEngine.Networking.ConnectionConfigInternal)o;
            return obj.m_Ptr;
        }
    }

    class
    HostTopologyInternalIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            UnityEngine.Networking.HostTopologyInternal obj = (UnityEngine.Networking.HostTopologyInternal)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            UnityEngine.Networking.HostTopologyInternal obj = (UnityEngine.Networking.HostTopologyInternal)o;
            return obj.m_Ptr;
        }
    }

    class
    GlobalConfigInternalIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            UnityEngine.Networking.GlobalConfigInternal obj = (UnityEngine.Networking.GlobalConfigInternal)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            UnityEngine.Networking.GlobalConfigInternal obj = (UnityEngine.Networking.GlobalConfigInternal)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// Serves CullingGroup. Like the other classes, it does nothing beyond moving the pointer in or
    /// out of m_Ptr.
    /// </summary>
    class
    CullingGroupIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            CullingGroup obj = (CullingGroup)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            CullingGroup obj = (CullingGroup)o;
            return obj.m_Ptr;
        }
    }

    class
    HumanPoseHandlerIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            HumanPoseHandler obj = (HumanPoseHandler)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            HumanPoseHandler obj = (HumanPoseHandler)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// Serves UnityEngine.Networking.UnityWebRequest. Its download and upload handler objects are
    /// handled by the two separate classes that follow.
    /// </summary>
    class
    UnityWebRequestIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// Unlike the other classes here, this one and UploadHandlerIntPtrMarshaler expose a shared
    /// static Instance, so callers need not create their own.
    /// </summary>
    class
    DownloadHandlerIntPtrMarshaler : IIntPtrMarshaler
    {
        /// <summary>
        /// Built during type initialization, before first use. Because the marshaler keeps no
        /// fields, one shared object handles every DownloadHandler without mixing their pointers.
        /// </summary>
        public static readonly DownloadHandlerIntPtrMarshaler Instance = new DownloadHandlerIntPtrMarshaler();

        public void SetIntPtr(object o, IntPtr ptr)
        {
            UnityEngine.Networking.DownloadHandler obj = (UnityEngine.Networking.DownloadHandler)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            UnityEngine.Networking.DownloadHandler obj = (UnityEngine.Networking.DownloadHandler)o;
            return obj.m_Ptr;
        }
    }

    class
    UploadHandlerIntPtrMarshaler : IIntPtrMarshaler
    {
        /// <summary>
        /// Uses the same shared-instance pattern as DownloadHandlerIntPtrMarshaler.Instance.
        /// Separate instances can still be made through the default constructor.
        /// </summary>
        public static readonly UploadHandlerIntPtrMarshaler Instance = new UploadHandlerIntPtrMarshaler();

        public void SetIntPtr(object o, IntPtr ptr)
        {
            UnityEngine.Networking.UploadHandler obj = (UnityEngine.Networking.UploadHandler)o;
            obj.m_Ptr = ptr;
        }

        /// <summary>
        /// Returns the UploadHandler's own m_Ptr, which is independent of any pointer stored on a
        /// DownloadHandler or UnityWebRequest.
        /// </summary>
        public IntPtr GetIntPtr(object o)
        {
            UnityEngine.Networking.UploadHandler obj = (UnityEngine.Networking.UploadHandler)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// Serves Ping, which resolves through the plain UnityEngine using directive.
    /// </summary>
    class
    PingIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            Ping obj = (Ping)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            Ping obj = (Ping)o;
            return obj.m_Ptr;
        }
    }

    /// <summary>
    /// Serves UnityEngine.Profiling.Sampler. The Profiling part of the class name matches that
    /// namespace, and the cast below uses the fully qualified type.
    /// </summary>
    class
    ProfilingSamplerIntPtrMarshaler : IIntPtrMarshaler
    {
        public void SetIntPtr(object o, IntPtr ptr)
        {
            // As with every SetIntPtr in this file, a wrong or null argument throws before m_Ptr
            // is touched.
            UnityEngine.Profiling.Sampler obj = (UnityEngine.Profiling.Sampler)o;
            obj.m_Ptr = ptr;
        }

        public IntPtr GetIntPtr(object o)
        {
            UnityEngine.Profiling.Sampler obj = (UnityEngine.Profiling.Sampler)o;
            return obj.m_Ptr;
        }
    }
}
