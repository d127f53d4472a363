// Stand-in for the native player's contract (assembly BridgeInterface): the interfaces, delegates
// and structs that the bridge implements or takes, with exactly the members the bridge uses. The
// player itself holds the real one; this declares the shapes only.
using System;

namespace BridgeInterface
{
    public interface IBridge
    {
        IExceptionHandling ExceptionHandling { get; }
        IGCHandles GCHandles { get; }
        IMarshalling Marshalling { get; }
        IMethodTools MethodTools { get; }
        IObjectInstantiation ObjectInstantiation { get; }
        ITypeInformation TypeInformation { get; }
        IUnityEngineObjectTools UnityEngineObjectTools { get; }
        IUtils Utils { get; }
        IDebugOutput DebugOutput { get; }
        IGCHandledObjects GCHandledObjects { get; }
        IArrayTools ArrayTools { get; }
        IScriptingPinnedArray CreateArrayFromNativeArray(object[] objs);
        void SetupSerializationReader(int serializationReader_Align, int serializationReader_Read, int serializationReader_ReadPPtr, int serializationReader_ReadGUIStyle, int serializationReader_ReadRectOffset, int serializationReader_ReadAnimationCurve, int serializationReader_ReadGradient);
        void SetupSerializationWriter(int serializationWriter_Align, int serializationWriter_Write, int serializationWriter_WritePPtr, int serializationWriter_WriteGUIStyle, int serializationWriter_WriteRectOffset, int serializationWriter_WriteAnimationCurve, int serializationWriter_WriteGradient);
        void SetupSerializationRemapper(int serializationRemapper_Remapper);
        void SetupNamedSerializationReader(int namedSerializationFunctions);
        void SetupNamedSerializationWriter(int namedSerializationFunctions);
        ISerializationReader CreateSerializationReader(SerializationReader_Read serializationReader_Read, SerializationReader_ReadPPtr serializationReader_ReadPPtr, SerializationReader_ReadStruct serializationReader_ReadGUIStyle, SerializationReader_ReadStruct serializationReader_ReadRectOffset, SerializationReader_ReadAnimationCurve serializationReader_ReadAnimationCurve);
        ISerializationWriter CreateSerializationWriter(SerializationWriter_Write serializationWriter_Write, SerializationWriter_WritePPtr serializationWriter_WritePPtr, SerializationWriter_WriteStruct serializationWriter_WriteGUIStyle, SerializationWriter_WriteStruct serializationWriter_WriteRectOffset, SerializationWriter_WriteAnimationCurve serializationWriter_WriteAnimationCurve);
    }

    public interface IExceptionHandling
    {
        void Initialize(ExceptionHandler handler, ExceptionLogger logger);
        void RaiseException(int exceptionType, string exceptionMessage);
        ExceptionDescription GetExceptionDescription(long handleId);
    }

    public interface IGCHandles
    {
        int Create(object objWrapper);
        int CreateWeak(object objWrapper);
        void Release(int handle);
        object GetObject(int handle);
        int CreateGC(long objWrapper);
        int CreateWeakGC(long objWrapper);
        long GetObjectGC(int handle);
        int PinArray(long objWrapper, out int addr, out int len);
    }

    public interface IGCHandledObjects
    {
        long GetPointerToReferences(int blockId);
        bool ConvertObjectToBool(long handle);
        int ConvertObjectToInt32(long handle);
        float ConvertObjectToSingle(long handle);
        int BlockCount { get; }
        void FreeHandles();
        int AllocatedObjectCount { get; }
        void ValidateBlocks();
        void ValidateObject(long handleId, int blockId, int handleIdInBlock, int referenceCount, int ptrToReferences);
        void FreeAllBlocks(bool checkForLeaks);
    }

    public interface IArrayTools
    {
        void SetArrayValue(long arrayObject, int index, long value);
        long GetArrayValue(long arrayObject, int index);
        void SetArrayStringValue(long arrayObject, int index, string value);
        string GetArrayStringValue(long arrayObject, int index);
        void SetArrayTypeValue(long arrayObject, int index, int typeId);
        int GetArrayTypeValue(long arrayObject, int index);
        int GetArrayLength(long arrayObject);
        object GetArrayObject(long arrayObject);
        long GetArrayPointerToElement(long arrayObject);
    }

    public interface IMarshalling
    {
        void MarshalNativePtrIntoFirstField(object instance, int ptr);
        int MarshalFirstFieldIntoNativePtr(object instance);
        void MarshalNativePtrIntoFirstFieldGC(long instance, int ptr);
        int MarshalFirstFieldIntoNativePtrGC(long instance);
        int GetMarshalFirstFieldIntoNativePtrDelegatePtr();
        int GetMarshalNativePtrIntoFirstFieldDelegatePtr();
        void SetupMarshalCallbacks(MarshallNativeMonoAnimationEvent1 marshalSetMonoAnimationEvent1, MarshallNativeMonoAnimationEvent2 marshalSetMonoAnimationEvent2, MarshalSetScriptingLOD marshalSetScriptingLOD, MarshalSetNavMeshPath marshalSetNavMeshPath, MarshalSetMonoGUIContent marshalSetMonoGUIContent, MarshalSetLightmapDataMono marshalSetLightmapDataMono, MarshalSetMonoTreePrototype marshalSetMonoTreePrototype, MarshalSetMonoDetailPrototype1 marshalSetMonoDetailPrototype1, MarshalSetMonoDetailPrototype2 marshalSetMonoDetailPrototype2, MarshalSetMonoSplatPrototype marshalSetMonoSplatPrototype, MarshalSetScriptingCharacterInfo marshalSetCharacterInfo, MarshalSetMonoAnimatorControllerParameter marshalSetMonoAnimatorControllerParameter, MarshalHumanDescription marshalHumanDescription, MarshalNavMeshTriangulation marshalNavMeshTriangulation, MarshalHPlayable marshalHPlayable);
        int MarshallGetManagedCoroutinePtr(long so);
        int MarshallGetManagedWWWPtr(long so);
        int MarshallGetManagedUnityAnalyticsPtr(long so);
        int MarshallGetManagedUserCustomEventPtr(long so);
        float MarshallGetManagedWaitForSecondsWait(long so);
        void MarshalManagedMonoAnimationEvent(long so, long target);
        void MarshallManagedScriptingLOD(long so, long target);
        void MarshallManagedMonoNavMeshPath(long so, long target);
        void MarshallManagedMonoGUIContent(long so, long target);
        void MarshallManagedLightmapDataMono(long so, long target);
        void MarshallManagedMonoTreePrototype(long so, long target);
        void MarshallManagedMonoDetailPrototype(long so, long target);
        void MarshallManagedMonoSplatPrototype(long so, long target);
        void MarshallManagedScriptingCharacterInfo(long so, long target);
        void MarshallManagedAnimatorControllerParameter(long so, long target);
        void MarshallManagedHumanDescription(long so, long target);
        void MarshalManagedNavMeshTriangulation(long so, long target);
        void MarshalManagedHPlayable(long so, long target);
        long MarshallNativeMonoAnimationEventTo(float time, string functionName, string stringParameter, long objectReferenceParameter, float floatParameter, int intParameter, int messageOptions, int source, long stateSender, int animatorStateInfoPtr, int animatorClipInfoPtr);
        long MarshallNativeLODTo(float screenRelativeTransitionHeight, float fadeTransitionWidth, long renderers);
        void MarshallNativeResourceRequestTo(int ptr, object path, int typeId, long dest);
        long MarshallHumanDescriptionTo(long human, long skeleton, float armTwist, float foreArmTwist, float upperLegTwist, float legTwist, float armStretch, float legStretch, float feetSpacing, bool hasTranslationDoF);
        void MarshallNativeNavMashPathTo(int ptr, long corners, long dest);
        void MarshallNativeVoidPtrTo(int ptr, long dest);
        void MarshallNativeControllerColliderHitTo(long controller, long collider, float px, float py, float pz, float nx, float ny, float nz, float mdx, float mdy, float mdz, float motionLength, int push, long dest);
        void MarshallNativeAsyncOperationPtrTo(int ptr, long dest);
        void MarshallNativeMonoTreePrototypeTo(long prefab, float bendFactor, long dest);
        long MarshallNativeMonoWebCamDeviceTo(object name, int flags);
        void MarshallNativeMonoCollisionTo(float rvx, float rvy, float rvz, float ix, float iy, float iz, long rigidbody, long collder, long contacts, long dest);
        void MarshallNativeLightmapDataMonoTo(long light, long dir, long dest);
        void MarshallNativeMonoDetailPrototype1To(long prototype, long prototypeTexture, float healthyColorR, float healthyColorG, float healthyColorB, float healthyColorA, float dryColorR, float dryColorG, float dryColorB, float dryColorA, long dest);
        void MarshallNativeMonoDetailPrototype2To(float minWidth, float maxWidth, float minHeight, float maxHeight, float noiseSpread, float bendFactor, int renderMode, int usePrototypeMesh, long dest);
        void MarshallNativeMonoSplatPrototypeTo(long texture, long normalMap, Vector2Wrapper tileSize, Vector2Wrapper tileOffset, Vector4Wrapper specularMetallic, float smoothness, long dest);
        long MarshallNativeNavMeshTriangulation(long vertices, long indices, long areas, long dest);
        void MarshallNativeCollision2DTo(bool enabled, long rigidbody, long collider, long contacts, float relVelocityX, float relVelocityY, long dest);
        long MarshallNativeContactPoint2DTo(float px, float py, float nx, float ny, long collider, long otherCollider);
        long MarshallNativeScriptingCharacterInfoTo(int index, RectWrapper uv, RectWrapper vert, float width, int size, int style, bool flipped);
        long MarshallNativeMonoAnimatorControllerParameterTo(string name, int type, float defaultFloat, int defaultInt, bool defaultBool);
        long MarshallNativeMonoReflectionProbeBlendInfoTo(long probe, float weight);
        long MarshallNativeMonoProceduralPropertyDescription(string name, string label, string group, int type, bool hasRange, float minimum, float maximum, float step, long enumOptions, long componentLabels);
        long MarshallNativeHPlayableTo(int version, int handle);
        long CreateBoxedObjectFromPrimitiveBool(bool value);
        long CreateBoxedObjectFromPrimitiveSInt32(int value);
        long CreateBoxedObjectFromPrimitiveUInt32(uint value);
        long ConvertScriptingStringToObject(string value);
        string ConvertScriptingObjectToString(long handle);
    }

    public interface IMethodTools
    {
        void InitializeFunctionTable(int table);
    }

    public interface IObjectInstantiation
    {
        long CreateArray(int typeId, int size);
        long CreateArray2D(int typeId, int size1, int size2);
        long CreateArray3D(int typeId, int size1, int size2, int size3);
    }

    /// <summary>
    /// Names the static side of ObjectInstantiation in its metadata; nothing calls through it.
    /// </summary>
    public interface IObjectInstantiationStatic
    {
    }

    public interface ITypeInformation
    {
        long CastScriptingObjectToScriptingArray(long objectWrapper);
        int MakeArrayType(int typeId, int rank);
        long CastObjectToArray(long objectHandle);
    }

    public sealed class AppCallbackItemStub
    {
    }

    public interface IUnityEngineObjectTools
    {
        int ScriptingObjectGetReferenceDataCachedPtr(object objectWrapper);
        void ScriptingObjectSetReferenceDataCachedPtr(object objectWrapper, int cachedPtr);
        int ScriptingObjectGetReferenceDataCachedPtrGC(long objectWrapper);
        void ScriptingObjectSetReferenceDataCachedPtrGC(long objectWrapper, int cachedPtr);
    }

    public interface IUtils
    {
        int LoadAssemblies(string assemblies);
        string LoadAssembliesError { get; }
        void SetupDelegates();
        bool IsPlatformInvokeSupported();
        void ScriptingGUIContentToTempNative(object content, ScriptingGUIContentToTempNativeDelegate callback);
        void ScriptingGUIContentToTempNativeGC(long content, ScriptingGUIContentToTempNativeDelegateGC callback);
        bool CompareObjects(long a, long b);
        int GCMaxGeneration();
        void GCCollect(int maxGeneration);
        void GCWaitForPendingFinalizers();
        long GCGetTotalMemory(bool forceFullCollection);
        void CleanUnityRootObjects();
        bool CanExecuteSerializationCallbacks { get; set; }
        string UnboxString(long boxedObj);
    }

    public interface IDebugOutput
    {
        void Log(int messageUtf8, int length);
    }

    public interface IScriptingPinnedArray
    {
        long Ptr { get; }
        void SetValue(int index, object value);
        object GetValue(int index);
        int Length { get; }
        object ArrayObject { get; }
    }

    /// <summary>
    /// Names the constructor of PinnedArray in its metadata; nothing calls through it.
    /// </summary>
    public interface IScriptingPinnedArrayFactory
    {
    }

    public interface IMonoBehaviourSerialization
    {
        void SetNativeReader(ISerializationReader reader);
        void SetNativeWriter(ISerializationWriter writer);
        void SetNativeRemapper(SerializationRemapper_GetScriptingWrapper remapper);
        void Deserialize(long targetHandle);
        void Serialize(long targetHandle);
        void Remap(long targetHandle);
        string OutputFieldsOfLastSerializable();
    }

    public interface ISerializationReader
    {
    }

    /// <summary>
    /// Names the constructor of SerializationReader2 in its metadata; nothing calls through it.
    /// </summary>
    public interface ISerializationReaderFactory
    {
    }

    public interface ISerializationWriter
    {
    }

    public delegate void ExceptionHandler(long handleId);
    public delegate void ExceptionLogger(long handleId, string description);

    public delegate void SerializationReader_Read(int ptr, int size, bool align);
    public delegate long SerializationReader_ReadPPtr();
    public delegate void SerializationReader_ReadStruct(int ptr);
    public delegate int SerializationReader_ReadAnimationCurve();
    public delegate void SerializationWriter_Write(int ptr, int size, bool align);
    public delegate void SerializationWriter_WritePPtr(int instanceID);
    public delegate void SerializationWriter_WriteStruct(int ptr);
    public delegate void SerializationWriter_WriteAnimationCurve(int ptr);
    public delegate long SerializationRemapper_GetScriptingWrapper(int instanceID);

    public delegate void ScriptingGUIContentToTempNativeDelegate(string text, string tooltip, object image);
    public delegate void ScriptingGUIContentToTempNativeDelegateGC(string text, string tooltip, long image);

    public delegate void MarshallNativeMonoAnimationEvent1(long target, float time, string functionName, string stringParameter, long objectReferenceParameter, float floatParameter, int intParameter, int messageOptions, int source, long stateSender);
    public delegate void MarshallNativeMonoAnimationEvent2(long target, long animatorStateInfoPtr, long animatorClipInfoPtr);
    public delegate void MarshalSetScriptingLOD(long target, float screenRelativeTransitionHeight, float fadeTransitionWidth, long renderers);
    public delegate void MarshalSetNavMeshPath(long target, long ptr, long corners);
    public delegate void MarshalSetMonoGUIContent(long target, string text, string tooltip, long image);
    public delegate void MarshalSetLightmapDataMono(long target, long light, long dir);
    public delegate void MarshalSetMonoTreePrototype(long target, long prefab, float bendFactor);
    public delegate void MarshalSetMonoDetailPrototype1(long target, long prototype, long prototypeTexture, ColorWrapper healthyColor, ColorWrapper dryColor);
    public delegate void MarshalSetMonoDetailPrototype2(long target, float minWidth, float maxWidth, float minHeight, float maxHeight, float noiseSpread, float bendFactor, int renderMode, int usePrototypeMesh);
    public delegate void MarshalSetMonoSplatPrototype(long target, long texture, long normalMap, Vector2Wrapper tileSize, Vector2Wrapper tileOffset, Vector4Wrapper specularMetallic, float smoothness);
    public delegate void MarshalSetScriptingCharacterInfo(long target, int index, RectWrapper uv, RectWrapper vert, float width, int size, int style, bool flipped);
    public delegate void MarshalSetMonoAnimatorControllerParameter(long target, string name, int type, float defaultFloat, float defaultInt, bool defaultBool);
    public delegate void MarshalHumanDescription(long target, long human, long skeleton, float armTwist, float foreArmTwist, float upperLegTwist, float legTwist, float armStretch, float legStretch, float feetSpacing, bool hasTranslationDoF);
    public delegate void MarshalNavMeshTriangulation(long target, long vertices, long indices, long areas);
    public delegate void MarshalHPlayable(long target, int handle, int version);

    public struct ExceptionDescription
    {
        public string condition;
        public string stacktrace;
        public string strippedStacktrace;
        public int errorNum;
        public string file;
        public int line;
    }

    public struct RectWrapper
    {
        public float m_XMin;
        public float m_YMin;
        public float m_Width;
        public float m_Height;
    }

    public struct ColorWrapper
    {
        public float r, g, b, a;
    }

    public struct Vector2Wrapper
    {
        public float x, y;
    }

    public struct Vector3Wrapper
    {
        public float x, y, z;
    }

    public struct Vector4Wrapper
    {
        public float x, y, z, w;
    }
}
