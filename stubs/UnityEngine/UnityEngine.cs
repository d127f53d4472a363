// Stand-in for the engine's managed API (namespace UnityEngine): plain fields and holders, no engine behaviour.
using System;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unlike UnityEngine.Object, this stub has no == or != operators and no bool conversion, so
    /// comparisons are plain reference checks and an object with a zero m_CachedPtr is not treated
    /// as null.
    /// </summary>
    public class Object
    {
        public IntPtr m_CachedPtr;
        public int m_InstanceID;

        public int GetInstanceID() { return m_InstanceID; }
    }

    public class GameObject : Object { }
    public class Texture2D : Object { }
    /// <summary>
    /// Renderer, Collider, Collider2D, Rigidbody, Rigidbody2D, CharacterController and
    /// ReflectionProbe derive straight from Object here, while in Unity each derives, directly or
    /// not, from Component.
    /// </summary>
    public class Renderer : Object { }
    public class Collider : Object { }
    public class Collider2D : Object { }
    public class Rigidbody : Object { }
    public class Rigidbody2D : Object { }
    public class CharacterController : Object { }
    public class ReflectionProbe : Object { }
    public class ScriptableObject : Object { }

    /// <summary>
    /// MonoBehaviour derives directly from Object here, whereas in Unity it derives from Behaviour,
    /// which derives from Component.
    /// </summary>
    public class MonoBehaviour : Object
    {
        // Set by the bridge; the engine (or a test) invokes it with an exception from a script call.
        public static Action<Exception> _fastCallExceptionHandler;

        public static void SetupFastCallExceptionHandler(Action<Exception> handler) { _fastCallExceptionHandler = handler; }
    }

    public static class ScriptingUtils
    {
        // Both are set by the bridge and called by the engine (or a test) as the engine would.
        public static Func<IntPtr, object> _gcHandleToObjectCallback;
        public static Func<Type, string, bool, bool, Type[], MethodInfo> _getMethodDelegate;

        public static void SetupGCHandleToObjectCallback(Func<IntPtr, object> callback) { _gcHandleToObjectCallback = callback; }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public static class GUI
    {
        public static void CleanupRoots() { }
    }

    // Engine wrappers that keep their native pointer in m_Ptr.
    public class Event
    {
        public IntPtr m_Ptr;

        public static void CleanupRoots() { }
    }

    public class AnimationCurve
    {
        public IntPtr m_Ptr;

        public AnimationCurve() { }
        public AnimationCurve(IntPtr ptr) { m_Ptr = ptr; }
    }

    // Serializable, as script fields of these types are saved.
    [Serializable] public class RectOffset { public IntPtr m_Ptr; }
    public class AnimationState { public IntPtr m_Ptr; }
    public class Coroutine { public IntPtr m_Ptr; }
    public class Gradient { public IntPtr m_Ptr; }
    public class MaterialPropertyBlock { public IntPtr m_Ptr; }
    public class GUIStyleState { public IntPtr m_Ptr; }
    [Serializable] public class GUIStyle { public IntPtr m_Ptr; }
    public class AsyncOperation { public IntPtr m_Ptr; }
    public class ComputeBuffer { public IntPtr m_Ptr; }
    public class WWW { public IntPtr m_Ptr; }
    public class TouchScreenKeyboard { public IntPtr m_Ptr; }
    public class TextGenerator { public IntPtr m_Ptr; }
    public class CullingGroup { public IntPtr m_Ptr; }
    public class HumanPoseHandler { public IntPtr m_Ptr; }
    public class Ping { public IntPtr m_Ptr; }
    public class AssetBundleRequest { public IntPtr m_Ptr; }
    public class AssetBundleCreateRequest { public IntPtr m_Ptr; }

    public class ResourceRequest
    {
        public IntPtr m_Ptr;
        public string m_Path;
        public Type m_Type;
    }

    public class WaitForSeconds { public float m_Seconds; }

    // Blittable structs: the bridge pins them, copies them with PtrToStructure or passes their address.
    public struct AnimatorStateInfo
    {
        public int m_Hash;
        public float m_NormalizedTime;
        public float m_Length;
    }

    public struct AnimatorClipInfo
    {
        public int m_ClipInstanceID;
        public float m_Weight;
    }

    public struct Color32 { public byte r, g, b, a; }

    public struct Matrix4x4
    {
        public float m00, m10, m20, m30;
        public float m01, m11, m21, m31;
        public float m02, m12, m22, m32;
        public float m03, m13, m23, m33;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    /// <summary>
    /// xMin and yMin are plain fields here, whereas in Unity's Rect they are properties whose
    /// setters keep the far edge fixed by adjusting width or height.
    /// </summary>
    public struct Rect
    {
        public float xMin, yMin, width, height;

        public Rect(float x, float y, float width, float height) { xMin = x; yMin = y; this.width = width; this.height = height; }
    }

    // Named only in the serializer's type checks.
    public struct Plane { }
    public struct Touch { }
    public struct RaycastHit { }
    public struct Resolution { }
    public struct Ray { }

    // Only ever held in arrays.
    public struct HumanBone { }
    public struct SkeletonBone { }
    public struct ContactPoint { }

    // The bridge casts ints to these; no named values are used.
    public enum FontStyle { }
    /// <summary>
    /// These enums declare no named values, unlike Unity's, such as DetailRenderMode with
    /// GrassBillboard, VertexLit and Grass; an int cast to one still keeps its value.
    /// </summary>
    public enum DetailRenderMode { }
    public enum AnimatorControllerParameterType { }
    public enum AnimationEventSource { }
    public enum ProceduralPropertyType { }

    // The bridge assigns every field of these structs before using them, so they hold exactly these.
    public struct HumanDescription
    {
        public HumanBone[] human;
        public SkeletonBone[] skeleton;
        public float m_ArmTwist, m_ForeArmTwist, m_UpperLegTwist, m_LegTwist, m_ArmStretch, m_LegStretch, m_FeetSpacing;
        public bool m_HasTranslationDoF;
    }

    public struct ContactPoint2D
    {
        public Vector2 m_Point;
        public Vector2 m_Normal;
        public Collider2D m_Collider;
        public Collider2D m_OtherCollider;
    }

    public struct WebCamDevice
    {
        public string m_Name;
        public int m_Flags;
    }

    public struct LOD
    {
        public float screenRelativeTransitionHeight;
        public float fadeTransitionWidth;
        public Renderer[] renderers;
    }

    public struct CharacterInfo
    {
        public int index;
        public Rect uv;
        public Rect vert;
        public float width;
        public int size;
        public FontStyle style;
        public bool flipped;
    }

    public class AnimationEvent
    {
        public float m_Time;
        public string m_FunctionName;
        public string m_StringParameter;
        public Object m_ObjectReferenceParameter;
        public float m_FloatParameter;
        public int m_IntParameter;
        public int m_MessageOptions;
        public AnimationEventSource m_Source;
        public AnimationState m_StateSender;
        public AnimatorStateInfo m_AnimatorStateInfo;
        public AnimatorClipInfo m_AnimatorClipInfo;
    }

    public class AnimatorControllerParameter
    {
        public string m_Name;
        public AnimatorControllerParameterType m_Type;
        public float m_DefaultFloat;
        public int m_DefaultInt;
        public bool m_DefaultBool;
    }

    public class GUIContent
    {
        public string text;
        public string tooltip;
        public Texture2D image;
    }

    public class LightmapData
    {
        public Texture2D m_Light;
        public Texture2D m_Dir;
    }

    public class TreePrototype
    {
        public GameObject m_Prefab;
        public float m_BendFactor;

        public GameObject prefab { get { return m_Prefab; } set { m_Prefab = value; } }
        public float bendFactor { get { return m_BendFactor; } set { m_BendFactor = value; } }
    }

    public class DetailPrototype
    {
        public GameObject prototype;
        public Texture2D prototypeTexture;
        public Color healthyColor;
        public Color dryColor;
        public float minWidth, maxWidth, minHeight, maxHeight, noiseSpread, bendFactor;
        public DetailRenderMode renderMode;
        public bool usePrototypeMesh;
    }

    public class SplatPrototype
    {
        public Texture2D m_Texture;
        public Texture2D m_NormalMap;
        public Vector2 m_TileSize;
        public Vector2 m_TileOffset;
        public Vector4 m_SpecularMetallic;
        public float m_Smoothness;
    }

    public class Collision
    {
        public Vector3 m_Impulse;
        public Vector3 m_RelativeVelocity;
        public Rigidbody m_Rigidbody;
        public Collider m_Collider;
        public ContactPoint[] m_Contacts;
    }

    public class Collision2D
    {
        public bool m_Enabled;
        public Rigidbody2D m_Rigidbody;
        public Collider2D m_Collider;
        public ContactPoint2D[] m_Contacts;
        public Vector2 m_RelativeVelocity;
    }

    public class ControllerColliderHit
    {
        public CharacterController m_Controller;
        public Collider m_Collider;
        public Vector3 m_Point;
        public Vector3 m_Normal;
        public Vector3 m_MoveDirection;
        public float m_MoveLength;
        public int m_Push;
    }

    public class ProceduralPropertyDescription
    {
        public string name;
        public string label;
        public string group;
        public ProceduralPropertyType type;
        public bool hasRange;
        public float minimum, maximum, step;
        public string[] enumOptions;
        public string[] componentLabels;
    }
}
