// Stand-in for the engine's managed API (the UnityEngine.* sub-namespaces): plain fields and holders, no engine behaviour.
using System;

namespace UnityEngine.AI
{
    /// <summary>
    /// Holds only the two fields; Unity's NavMeshPath also has a constructor that allocates its
    /// native path, plus corners, status and ClearCorners.
    /// </summary>
    public class NavMeshPath
    {
        public IntPtr m_Ptr;
        public Vector3[] m_corners;
    }

    public struct NavMeshTriangulation
    {
        public Vector3[] vertices;
        public int[] indices;
        public int[] areas;
    }
}

namespace UnityEngine.Analytics
{
    public class UnityAnalyticsHandler { public IntPtr m_Ptr; }
    public class CustomEventData { public IntPtr m_Ptr; }
}

namespace UnityEngine.Rendering
{
    public class CommandBuffer { public IntPtr m_Ptr; }

    public struct ReflectionProbeBlendInfo
    {
        public ReflectionProbe probe;
        public float weight;
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest { public IntPtr m_Ptr; }
    public class ConnectionSimulatorConfig { public IntPtr m_Ptr; }
    public class ConnectionConfigInternal { public IntPtr m_Ptr; }
    public class HostTopologyInternal { public IntPtr m_Ptr; }
    public class GlobalConfigInternal { public IntPtr m_Ptr; }

    // Base classes: the bridge also accepts their subclasses.
    public class DownloadHandler { public IntPtr m_Ptr; }
    public class UploadHandler { public IntPtr m_Ptr; }
}

namespace UnityEngine.Profiling
{
    public class Sampler { public IntPtr m_Ptr; }
}

namespace UnityEngine.Experimental.Director
{
    public struct Playable
    {
        public IntPtr m_Handle;
        public int m_Version;
    }
}
