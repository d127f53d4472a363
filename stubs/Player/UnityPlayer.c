/* Stand-in for the engine's native player library (libUnityPlayer.so, built 32-bit): each entry point reports the exception handle and returns the result that the last UnityPlayer_SetNextCall set, then clears them; it does nothing else. */
#include <stdint.h>

#define MAX_ARGS 16
static int64_t next_result, next_exception, last_args[MAX_ARGS];
static double next_real;

/* What the next entry call returns (result: integer/pointer/bool results; realResult: float/double) and reports. */
void UnityPlayer_SetNextCall(int64_t result, double realResult, int64_t exception)
{
    next_result = result; next_real = realResult; next_exception = exception;
}

/* The index-th argument (0-based, without the exception pointer) of the most recent entry call, widened to int64. */
int64_t UnityPlayer_LastArgument(int32_t index)
{
    return index >= 0 && index < MAX_ARGS ? last_args[index] : 0;
}

static void record(const int64_t *args, int count)
{
    for (int i = 0; i < MAX_ARGS; i++) last_args[i] = i < count ? args[i] : 0;
}

/* Reports the exception handle, hands over the result and clears all three; returns result, real in *real. */
static int64_t finish(int64_t *exception, double *real)
{
    int64_t result = next_result;
    if (exception) *exception = next_exception;
    if (real) *real = next_real;
    next_result = 0; next_real = 0; next_exception = 0;
    return result;
}
static float finish_float(int64_t *exception) { double real; finish(exception, &real); return (float)real; }

#define P(x) ((int64_t)(intptr_t)(x))   /* pointer argument */
#define V(x) ((int64_t)(x))             /* integer, bool, float or double argument */
#define ARGS(...) do { const int64_t args_[] = { __VA_ARGS__ }; record(args_, (int)(sizeof args_ / sizeof args_[0])); } while (0)
#define RET_void(e) finish(e, 0)
#define RET_long(e) return finish(e, 0)
#define RET_float(e) return finish_float(e)

/* The entry points, generated from PInvokeCalls' declarations. */
int64_t AndroidJNI_CUSTOM_FromBooleanArray(void *array, int64_t *exception) { ARGS(P(array)); RET_long(exception); }
int64_t AndroidJNI_CUSTOM_FromByteArray(void *array, int64_t *exception) { ARGS(P(array)); RET_long(exception); }
int64_t AndroidJNI_CUSTOM_FromCharArray(void *array, int64_t *exception) { ARGS(P(array)); RET_long(exception); }
int64_t AndroidJNI_CUSTOM_FromDoubleArray(void *array, int64_t *exception) { ARGS(P(array)); RET_long(exception); }
int64_t AndroidJNI_CUSTOM_FromFloatArray(void *array, int64_t *exception) { ARGS(P(array)); RET_long(exception); }
int64_t AndroidJNI_CUSTOM_FromIntArray(void *array, int64_t *exception) { ARGS(P(array)); RET_long(exception); }
int64_t AndroidJNI_CUSTOM_FromLongArray(void *array, int64_t *exception) { ARGS(P(array)); RET_long(exception); }
int64_t AndroidJNI_CUSTOM_FromObjectArray(void *array, int64_t *exception) { ARGS(P(array)); RET_long(exception); }
int64_t AndroidJNI_CUSTOM_FromShortArray(void *array, int64_t *exception) { ARGS(P(array)); RET_long(exception); }
void AndroidJNI_CUSTOM_INTERNAL_CALL_ToObjectArray(int64_t array, void *arrayClass, void *paramValue, int64_t *exception) { ARGS(V(array), P(arrayClass), P(paramValue)); RET_void(exception); }
void AndroidJNI_CUSTOM_SetDoubleField(void *obj, void *fieldID, double val, int64_t *exception) { ARGS(P(obj), P(fieldID), V(val)); RET_void(exception); }
void AndroidJNI_CUSTOM_SetStaticDoubleField(void *clazz, void *fieldID, double val, int64_t *exception) { ARGS(P(clazz), P(fieldID), V(val)); RET_void(exception); }
int64_t AnimationCurve_CUSTOM_GetKeys(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t AnimationState_Get_Custom_PropClip(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t AnimatorClipInfo_CUSTOM_ClipInstanceToScriptingObject(int32_t instanceID, int64_t *exception) { ARGS(V(instanceID)); RET_long(exception); }
void AnimatorControllerPlayable_CUSTOM_SetFloatString(void *that, void *name, float paramValue, int64_t *exception) { ARGS(P(that), P(name), V(paramValue)); RET_void(exception); }
void Application_CUSTOM_ReplyToUserAuthorizationRequest(unsigned char reply, unsigned char remember, int64_t *exception) { ARGS(V(reply), V(remember)); RET_void(exception); }
float AreaEffector2D_Get_Custom_PropAngularDrag(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float AreaEffector2D_Get_Custom_PropDrag(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float AreaEffector2D_Get_Custom_PropForceAngle(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float AreaEffector2D_Get_Custom_PropForceMagnitude(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float AreaEffector2D_Get_Custom_PropForceVariation(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
int64_t AssetBundleCreateRequest_Get_Custom_PropAssetBundle(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t AssetBundleManifest_CUSTOM_GetAllAssetBundles(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t AssetBundleManifest_CUSTOM_GetAllAssetBundlesWithVariant(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t AssetBundleRequest_Get_Custom_PropAllAssets(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t AssetBundleRequest_Get_Custom_PropAsset(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t AssetBundle_CUSTOM_GetAllAssetNames(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t AssetBundle_CUSTOM_GetAllScenePaths(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t AssetBundle_Get_Custom_PropMainAsset(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t BillboardAsset_CUSTOM_GetImageTexCoords(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t BillboardAsset_CUSTOM_GetIndices(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t BillboardAsset_CUSTOM_GetVertices(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t BillboardAsset_Get_Custom_PropMaterial(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t BillboardRenderer_Get_Custom_PropBillboard(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
float BuoyancyEffector2D_Get_Custom_PropAngularDrag(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float BuoyancyEffector2D_Get_Custom_PropDensity(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float BuoyancyEffector2D_Get_Custom_PropFlowAngle(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float BuoyancyEffector2D_Get_Custom_PropFlowMagnitude(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float BuoyancyEffector2D_Get_Custom_PropFlowVariation(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float BuoyancyEffector2D_Get_Custom_PropLinearDrag(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float BuoyancyEffector2D_Get_Custom_PropSurfaceLevel(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
int64_t Camera_CUSTOM_GetHDRWarnings(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Camera_CUSTOM_GetStereoProjectionMatrices(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Camera_CUSTOM_GetStereoViewMatrices(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Camera_Get_Custom_PropLayerCullDistances(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Camera_Get_Custom_PropTargetTexture(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t ClothSphereColliderPair_CUSTOM_SphereColliderFromInstanceID(int32_t instanceID, int64_t *exception) { ARGS(V(instanceID)); RET_long(exception); }
float Cloth_Get_Custom_PropBendingStiffness(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float Cloth_Get_Custom_PropDamping(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float Cloth_Get_Custom_PropSleepThreshold(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float Cloth_Get_Custom_PropStretchingStiffness(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
int64_t Collider2D_Get_Custom_PropAttachedRigidbody(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t Collider2D_Get_Custom_PropSharedMaterial(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
void Collider_CUSTOM_INTERNAL_CALL_ClosestPointOnBounds(int64_t self, void *position, void *paramValue, int64_t *exception) { ARGS(V(self), P(position), P(paramValue)); RET_void(exception); }
int64_t Collider_Get_Custom_PropAttachedRigidbody(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t Collider_Get_Custom_PropMaterial(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t Collider_Get_Custom_PropSharedMaterial(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
void CommandBuffer_CUSTOM_Blit_Identifier(int64_t self, void *source, void *dest, void *mat, int32_t pass, int64_t *exception) { ARGS(V(self), P(source), P(dest), P(mat), V(pass)); RET_void(exception); }
void CommandBuffer_CUSTOM_GetTemporaryRT(int64_t self, int32_t nameID, int32_t width, int32_t height, int32_t depthBuffer, int32_t filter, int32_t format, int32_t readWrite, int32_t antiAliasing, int64_t *exception) { ARGS(V(self), V(nameID), V(width), V(height), V(depthBuffer), V(filter), V(format), V(readWrite), V(antiAliasing)); RET_void(exception); }
void CommandBuffer_CUSTOM_INTERNAL_CALL_ClearRenderTarget(int64_t self, unsigned char clearDepth, unsigned char clearColor, void *backgroundColor, float depth, int64_t *exception) { ARGS(V(self), V(clearDepth), V(clearColor), P(backgroundColor), V(depth)); RET_void(exception); }
int64_t Component_Get_Custom_PropGameObject(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Component_Get_Custom_PropTransform(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
float ConstantForce2D_Get_Custom_PropTorque(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
int64_t ContactPoint_CUSTOM_ColliderFromInstanceId(int32_t instanceID, int64_t *exception) { ARGS(V(instanceID)); RET_long(exception); }
int64_t CullingGroup_Get_Custom_PropTargetCamera(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t DownloadHandlerBuffer_CUSTOM_InternalGetData(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
float FixedJoint2D_Get_Custom_PropDampingRatio(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float FixedJoint2D_Get_Custom_PropFrequency(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float FixedJoint2D_Get_Custom_PropReferenceAngle(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
int64_t GUIStyleState_CUSTOM_GetBackgroundInternal(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t GUIStyleState_CUSTOM_GetBackgroundInternalFromDeserialization(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t GUIStyle_CUSTOM_GetFontInternal(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t GUIStyle_CUSTOM_GetFontInternalDuringLoadingThread(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
void GUIStyle_CUSTOM_INTERNAL_CALL_SetMouseTooltip(int64_t self, void *tooltip, void *screenRect, int64_t *exception) { ARGS(V(self), P(tooltip), P(screenRect)); RET_void(exception); }
int64_t GUITexture_Get_Custom_PropBorder(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t GUITexture_Get_Custom_PropTexture(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t GUIUtility_CUSTOM_Internal_GetBuiltinSkin(int32_t skin, int64_t *exception) { ARGS(V(skin)); RET_long(exception); }
int64_t GUIUtility_CUSTOM_Internal_GetDefaultSkin(int32_t skinMode, int64_t *exception) { ARGS(V(skinMode)); RET_long(exception); }
int64_t GameObject_CUSTOM_Find(void *name, int64_t *exception) { ARGS(P(name)); RET_long(exception); }
int64_t GameObject_CUSTOM_FindGameObjectWithTag(void *tag, int64_t *exception) { ARGS(P(tag)); RET_long(exception); }
int64_t GameObject_CUSTOM_FindGameObjectsWithTag(void *tag, int64_t *exception) { ARGS(P(tag)); RET_long(exception); }
int64_t GameObject_Get_Custom_PropTransform(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
void GeometryUtility_CUSTOM_INTERNAL_CALL_CalculateBounds(int64_t positions, void *transform, void *paramValue, int64_t *exception) { ARGS(V(positions), P(transform), P(paramValue)); RET_void(exception); }
int64_t Gradient_Get_Custom_PropAlphaKeys(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t Gradient_Get_Custom_PropColorKeys(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t GraphicsSettings_CUSTOM_GetCustomShader(int32_t type, int64_t *exception) { ARGS(V(type)); RET_long(exception); }
void HumanPoseHandler_CUSTOM_Internal_HumanPoseHandler(int64_t self, void *avatar, void *root, int64_t *exception) { ARGS(V(self), P(avatar), P(root)); RET_void(exception); }
int64_t LODGroup_CUSTOM_GetLODs(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t LensFlare_Get_Custom_PropFlare(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t LightProbeGroup_Get_Custom_PropProbePositions(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t LightProbes_Get_Custom_PropBakedProbes(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t LightProbes_Get_Custom_PropPositions(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Light_Get_Custom_PropCookie(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Light_Get_Custom_PropFlare(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t LineRenderer_Get_Custom_PropColorGradient(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t LineRenderer_Get_Custom_PropWidthCurve(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Material_Get_Custom_PropShader(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Material_Get_Custom_PropShaderKeywords(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t MeshFilter_Get_Custom_PropMesh(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t MeshFilter_Get_Custom_PropSharedMesh(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t MeshRenderer_Get_Custom_PropAdditionalVertexStreams(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Mesh_Get_Custom_PropBindposes(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Mesh_Get_Custom_PropBoneWeights(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Object_CUSTOM_FindObjectsOfType(int32_t typeId, int64_t *exception) { ARGS(V(typeId)); RET_long(exception); }
int64_t Object_CUSTOM_FindObjectsOfTypeIncludingAssets(int32_t typeId, int64_t *exception) { ARGS(V(typeId)); RET_long(exception); }
int64_t Object_CUSTOM_FindSceneObjectsOfType(int32_t typeId, int64_t *exception) { ARGS(V(typeId)); RET_long(exception); }
int64_t Object_CUSTOM_Internal_CloneSingle(void *data, int64_t *exception) { ARGS(P(data)); RET_long(exception); }
int64_t ParticleCollisionEvent_CUSTOM_InstanceIDToCollider(int32_t instanceID, int64_t *exception) { ARGS(V(instanceID)); RET_long(exception); }
int64_t ParticleCollisionEvent_CUSTOM_InstanceIDToColliderComponent(int32_t instanceID, int64_t *exception) { ARGS(V(instanceID)); RET_long(exception); }
int64_t ParticleSystem_MainModule_CUSTOM_GetCustomSimulationSpace(void *system, int64_t *exception) { ARGS(P(system)); RET_long(exception); }
int64_t ParticleSystem_ShapeModule_CUSTOM_GetMesh(void *system, int64_t *exception) { ARGS(P(system)); RET_long(exception); }
float PhysicsMaterial2D_Get_Custom_PropBounciness(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float PhysicsMaterial2D_Get_Custom_PropFriction(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float PlatformEffector2D_Get_Custom_PropRotationalOffset(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float PlatformEffector2D_Get_Custom_PropSideArc(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float PlatformEffector2D_Get_Custom_PropSurfaceArc(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
void Playable_CUSTOM_INTERNAL_CALL_SetInputWeightInternal(void *playable, void *input, float weight, int64_t *exception) { ARGS(P(playable), P(input), V(weight)); RET_void(exception); }
int64_t Playable_CUSTOM_InternalCreate(int32_t typeId, int64_t *exception) { ARGS(V(typeId)); RET_long(exception); }
float PointEffector2D_Get_Custom_PropAngularDrag(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float PointEffector2D_Get_Custom_PropDistanceScale(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float PointEffector2D_Get_Custom_PropDrag(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float PointEffector2D_Get_Custom_PropForceMagnitude(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float PointEffector2D_Get_Custom_PropForceVariation(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
int64_t ProceduralMaterial_CUSTOM_GetGeneratedTextures(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t ProceduralMaterial_CUSTOM_GetProceduralPropertyDescriptions(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t ProceduralTexture_CUSTOM_GetProceduralMaterial(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Projector_Get_Custom_PropMaterial(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
void RectOffset_CUSTOM_INTERNAL_CALL_Add(int64_t self, void *rect, void *paramValue, int64_t *exception) { ARGS(V(self), P(rect), P(paramValue)); RET_void(exception); }
void RectOffset_CUSTOM_INTERNAL_CALL_Remove(int64_t self, void *rect, void *paramValue, int64_t *exception) { ARGS(V(self), P(rect), P(paramValue)); RET_void(exception); }
int64_t RectTransform_Get_Custom_PropDrivenByObject(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t ReflectionProbe_Get_Custom_PropBakedTexture(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t ReflectionProbe_Get_Custom_PropCustomBakedTexture(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t ReflectionProbe_Get_Custom_PropTexture(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
float RelativeJoint2D_Get_Custom_PropAngularOffset(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float RelativeJoint2D_Get_Custom_PropCorrectionScale(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
int64_t Renderer_Get_Custom_PropLightProbeProxyVolumeOverride(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Renderer_Get_Custom_PropMaterial(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Renderer_Get_Custom_PropMaterials(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Renderer_Get_Custom_PropProbeAnchor(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Renderer_Get_Custom_PropSharedMaterial(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Renderer_Get_Custom_PropSharedMaterials(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Renderer_Get_Custom_PropStaticBatchRootTransform(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t ScriptableObject_CUSTOM_CreateInstance(void *className, int64_t *exception) { ARGS(P(className)); RET_long(exception); }
int64_t Shader_CUSTOM_Find(void *name, int64_t *exception) { ARGS(P(name)); RET_long(exception); }
int64_t Shader_CUSTOM_FindBuiltin(void *name, int64_t *exception) { ARGS(P(name)); RET_long(exception); }
int64_t Shader_CUSTOM_GetGlobalFloatArrayImpl(int32_t nameID, int64_t *exception) { ARGS(V(nameID)); RET_long(exception); }
int64_t Shader_CUSTOM_GetGlobalMatrixArrayImpl(int32_t nameID, int64_t *exception) { ARGS(V(nameID)); RET_long(exception); }
int64_t Shader_CUSTOM_GetGlobalTexture(int32_t nameID, int64_t *exception) { ARGS(V(nameID)); RET_long(exception); }
int64_t Shader_CUSTOM_GetGlobalVectorArrayImpl(int32_t nameID, int64_t *exception) { ARGS(V(nameID)); RET_long(exception); }
int64_t SkinnedMeshRenderer_Get_Custom_PropBones(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t SkinnedMeshRenderer_Get_Custom_PropRootBone(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t SkinnedMeshRenderer_Get_Custom_PropSharedMesh(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Skybox_Get_Custom_PropMaterial(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
float SliderJoint2D_Get_Custom_PropAngle(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float SliderJoint2D_Get_Custom_PropJointSpeed(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float SliderJoint2D_Get_Custom_PropJointTranslation(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float SliderJoint2D_Get_Custom_PropReferenceAngle(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
int64_t SpriteRenderer_CUSTOM_GetSprite_INTERNAL(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Sprite_Get_Custom_PropAssociatedAlphaSplitTexture(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Sprite_Get_Custom_PropTexture(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Sprite_Get_Custom_PropTriangles(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Sprite_Get_Custom_PropUv(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Sprite_Get_Custom_PropVertices(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
float SurfaceEffector2D_Get_Custom_PropForceScale(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float SurfaceEffector2D_Get_Custom_PropSpeed(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float SurfaceEffector2D_Get_Custom_PropSpeedVariation(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float TargetJoint2D_Get_Custom_PropDampingRatio(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float TargetJoint2D_Get_Custom_PropFrequency(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float TargetJoint2D_Get_Custom_PropMaxForce(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
int64_t TextAsset_Get_Custom_PropBytes(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t TextGenerator_CUSTOM_GetCharactersArray(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t TextGenerator_CUSTOM_GetLinesArray(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t TextGenerator_CUSTOM_GetVerticesArray(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t Texture2D_CUSTOM_EncodeToPNG(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Texture2D_CUSTOM_GetRawTextureData(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t TrailRenderer_Get_Custom_PropColorGradient(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t TrailRenderer_Get_Custom_PropWidthCurve(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Transform_Get_Custom_PropParentInternal(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t Transform_Get_Custom_PropRoot(void *self, int64_t *exception) { ARGS(P(self)); RET_long(exception); }
int64_t UnityWebRequest_CUSTOM_InternalBegin(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t UnityWebRequest_CUSTOM_InternalGetResponseHeaderKeys(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
void UnityWebRequest_CUSTOM_InternalSetRequestHeader(int64_t self, void *name, void *paramValue, int64_t *exception) { ARGS(V(self), P(name), P(paramValue)); RET_void(exception); }
int64_t UnityWebRequest_Get_Custom_PropDownloadHandler(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t UnityWebRequest_Get_Custom_PropUploadHandler(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t UploadHandlerRaw_CUSTOM_InternalGetData(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t WWW_Get_Custom_PropAssetBundle(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t WWW_Get_Custom_PropBytes(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
int64_t WWW_Get_Custom_PropMovie(int64_t self, int64_t *exception) { ARGS(V(self)); RET_long(exception); }
float WheelCollider_Get_Custom_PropBrakeTorque(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelCollider_Get_Custom_PropForceAppPointDistance(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelCollider_Get_Custom_PropMass(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelCollider_Get_Custom_PropMotorTorque(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelCollider_Get_Custom_PropRadius(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelCollider_Get_Custom_PropRpm(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelCollider_Get_Custom_PropSprungMass(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelCollider_Get_Custom_PropSteerAngle(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelCollider_Get_Custom_PropSuspensionDistance(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelCollider_Get_Custom_PropWheelDampingRate(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelJoint2D_Get_Custom_PropJointSpeed(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
float WheelJoint2D_Get_Custom_PropJointTranslation(void *self, int64_t *exception) { ARGS(P(self)); RET_float(exception); }
