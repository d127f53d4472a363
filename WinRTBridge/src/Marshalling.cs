/*
 * Declares the interop surface, behind BridgeInterface.IMarshalling, that moves Unity values
 * between managed objects and native-side numbers. Every member is extern, so only the signatures
 * set the contract here. The members fall into five groups: first-field pointer transfer, delegate
 * registration for fifteen marshalled types, getters and copiers that take managed values as long,
 * Marshall…To builders that assemble a value from flat native fields, and boxing and string
 * conversion. In most signatures object references travel as long and pointers as int.
 */
using System.Runtime.InteropServices;
 using UnityEngine;

namespace WinRTBridge
{
    public sealed class Marshalling : BridgeInterface.IMarshalling
    {
                /// <summary>
                /// Takes no arguments, and no fields are declared, so any state lives behind the
                /// extern members.
                /// </summary>
                public extern Marshalling  ();
        /// <summary>
        /// This overload takes the instance as a managed reference and the pointer as an int. The
        /// getter below returns an int of the same width, so a stored value round-trips only within
        /// 32 bits.
        /// </summary>
        public extern void MarshalNativePtrIntoFirstField([In]  object instance, [In]  int ptr);
        public extern int MarshalFirstFieldIntoNativePtr([In]  object instance);
        /// <summary>
        /// Same store and read as the object pair above, but the instance is passed as a long
        /// rather than a reference.
        /// </summary>
        public extern void MarshalNativePtrIntoFirstFieldGC([In]  long instance, [In]  int ptr);
        public extern int MarshalFirstFieldIntoNativePtrGC([In]  long instance);
        /// <summary>
        /// Both take no arguments and return an int, the same width as the pointers handled by the
        /// first-field calls.
        /// </summary>
        public extern int GetMarshalFirstFieldIntoNativePtrDelegatePtr();
        public extern int GetMarshalNativePtrIntoFirstFieldDelegatePtr();
        /// <summary>
        /// Fifteen delegates are passed in one call, and the animation event and the detail
        /// prototype each take two. Every slot has its own delegate type, so the compiler rejects a
        /// delegate given in the wrong position.
        /// </summary>
        public extern void SetupMarshalCallbacks([In]  BridgeInterface.MarshallNativeMonoAnimationEvent1 marshalSetMonoAnimationEvent1, [In]  BridgeInterface.MarshallNativeMonoAnimationEvent2 marshalSetMonoAnimationEvent2, [In]  BridgeInterface.MarshalSetScriptingLOD marshalSetScriptingLOD, [In]  BridgeInterface.MarshalSetNavMeshPath marshalSetNavMeshPath, [In]  BridgeInterface.MarshalSetMonoGUIContent marshalSetMonoGUIContent, [In]  BridgeInterface.MarshalSetLightmapDataMono marshalSetLightmapDataMono, [In]  BridgeInterface.MarshalSetMonoTreePrototype marshalSetMonoTreePrototype, [In]  BridgeInterface.MarshalSetMonoDetailPrototype1 marshalSetMonoDetailPrototype1, [In]  BridgeInterface.MarshalSetMonoDetailPrototype2 marshalSetMonoDetailPrototype2, [In]  BridgeInterface.MarshalSetMonoSplatPrototype marshalSetMonoSplatPrototype, [In]  BridgeInterface.MarshalSetScriptingCharacterInfo marshalSetCharacterInfo, [In]  BridgeInterface.MarshalSetMonoAnimatorControllerParameter marshalSetMonoAnimatorControllerParameter, [In]  BridgeInterface.MarshalHumanDescription marshalHumanDescription, [In]  BridgeInterface.MarshalNavMeshTriangulation marshalNavMeshTriangulation, [In]  BridgeInterface.MarshalHPlayable marshalHPlayable);
        /// <summary>
        /// Each reads from the managed value named by the long so. The four pointer getters return
        /// an int, while the wait getter returns a float.
        /// </summary>
        public extern int MarshallGetManagedCoroutinePtr([In]  long so);
        public extern int MarshallGetManagedWWWPtr([In]  long so);
        public extern int MarshallGetManagedUnityAnalyticsPtr([In]  long so);
        public extern int MarshallGetManagedUserCustomEventPtr([In]  long so);
        public extern float MarshallGetManagedWaitForSecondsWait([In]  long so);
        /// <summary>
        /// Each copies from so into target, both passed as long, and returns nothing, so any result
        /// reaches the caller only through target.
        /// </summary>
        public extern void MarshalManagedMonoAnimationEvent([In]  long so, [In]  long target);
        public extern void MarshallManagedScriptingLOD([In]  long so, [In]  long target);
        public extern void MarshallManagedMonoNavMeshPath([In]  long so, [In]  long target);
        public extern void MarshallManagedMonoGUIContent([In]  long so, [In]  long target);
        public extern void MarshallManagedLightmapDataMono([In]  long so, [In]  long target);
        public extern void MarshallManagedMonoTreePrototype([In]  long so, [In]  long target);
        public extern void MarshallManagedMonoDetailPrototype([In]  long so, [In]  long target);
        public extern void MarshallManagedMonoSplatPrototype([In]  long so, [In]  long target);
        public extern void MarshallManagedScriptingCharacterInfo([In]  long so, [In]  long target);
        public extern void MarshallManagedAnimatorControllerParameter([In]  long so, [In]  long target);
        public extern void MarshallManagedHumanDescription([In]  long so, [In]  long target);
        public extern void MarshalManagedNavMeshTriangulation([In]  long so, [In]  long target);
        public extern void MarshalManagedHPlayable([In]  long so, [In]  long target);
        /// <summary>
        /// Builders named To take native fields flat. They either return the built value as a long
        /// or, when a trailing dest is given, write into it and return void. Here the animator
        /// state and clip info arrive as int pointers.
        /// </summary>
        public extern long MarshallNativeMonoAnimationEventTo([In]  float time, [In]  string functionName, [In]  string stringParameter, [In]  long objectReferenceParameter, [In]  float floatParameter, [In]  int intParameter, [In]  int messageOptions, [In]  int source, [In]  long stateSender, [In]  int animatorStateInfoPtr, [In]  int animatorClipInfoPtr);
        public extern long MarshallNativeLODTo([In]  float screenRelativeTransitionHeight, [In]  float fadeTransitionWidth, [In]  long renderers);
        public extern void MarshallNativeResourceRequestTo([In]  int ptr, [In]  object path, [In]  int typeId, [In]  long dest);
        public extern long MarshallHumanDescriptionTo([In]  long human, [In]  long skeleton, [In]  float armTwist, [In]  float foreArmTwist, [In]  float upperLegTwist, [In]  float legTwist, [In]  float armStretch, [In]  float legStretch, [In]  float feetSpacing, [In]  bool hasTranslationDoF);
        public extern void MarshallNativeNavMashPathTo([In]  int ptr, [In]  long corners, [In]  long dest);
        public extern void MarshallNativeVoidPtrTo([In]  int ptr, [In]  long dest);
        /// <summary>
        /// Point, normal and move direction are split into x, y, z floats in that order, followed
        /// by motionLength and push as an int.
        /// </summary>
        public extern void MarshallNativeControllerColliderHitTo([In]  long controller, [In]  long collider, [In]  float px, [In]  float py, [In]  float pz, [In]  float nx, [In]  float ny, [In]  float nz, [In]  float mdx, [In]  float mdy, [In]  float mdz, [In]  float motionLength, [In]  int push, [In]  long dest);
        public extern void MarshallNativeAsyncOperationPtrTo([In]  int ptr, [In]  long dest);
        public extern void MarshallNativeMonoTreePrototypeTo([In]  long prefab, [In]  float bendFactor, [In]  long dest);
        public extern long MarshallNativeMonoWebCamDeviceTo([In]  object name, [In]  int flags);
        public extern void MarshallNativeMonoCollisionTo([In]  float rvx, [In]  float rvy, [In]  float rvz, [In]  float ix, [In]  float iy, [In]  float iz, [In]  long rigidbody, [In]  long collder, [In]  long contacts, [In]  long dest);
        public extern void MarshallNativeLightmapDataMonoTo([In]  long light, [In]  long dir, [In]  long dest);
        /// <summary>
        /// A detail prototype takes two calls. This one carries the two references and the healthy
        /// and dry colours as RGBA floats, and the next carries sizes, noise spread, bend and
        /// render settings; both write through a dest.
        /// </summary>
        public extern void MarshallNativeMonoDetailPrototype1To([In]  long prototype, [In]  long prototypeTexture, [In]  float healthyColorR, [In]  float healthyColorG, [In]  float healthyColorB, [In]  float healthyColorA, [In]  float dryColorR, [In]  float dryColorG, [In]  float dryColorB, [In]  float dryColorA, [In]  long dest);
        public extern void MarshallNativeMonoDetailPrototype2To([In]  float minWidth, [In]  float maxWidth, [In]  float minHeight, [In]  float maxHeight, [In]  float noiseSpread, [In]  float bendFactor, [In]  int renderMode, [In]  int usePrototypeMesh, [In]  long dest);
        /// <summary>
        /// Vectors arrive as BridgeInterface wrappers, not UnityEngine types: Vector2Wrapper for
        /// tile size and offset, Vector4Wrapper for specularMetallic.
        /// </summary>
        public extern void MarshallNativeMonoSplatPrototypeTo([In]  long texture, [In]  long normalMap, [In]  BridgeInterface.Vector2Wrapper tileSize, [In]  BridgeInterface.Vector2Wrapper tileOffset, [In]  BridgeInterface.Vector4Wrapper specularMetallic, [In]  float smoothness, [In]  long dest);
        /// <summary>
        /// Unlike the To builders, this one takes a dest and still returns a long.
        /// </summary>
        public extern long MarshallNativeNavMeshTriangulation([In]  long vertices, [In]  long indices, [In]  long areas, [In]  long dest);
        public extern void MarshallNativeCollision2DTo([In]  bool enabled, [In]  long rigidbody, [In]  long collider, [In]  long contacts, [In]  float relVelocityX, [In]  float relVelocityY, [In]  long dest);
        public extern long MarshallNativeContactPoint2DTo([In]  float px, [In]  float py, [In]  float nx, [In]  float ny, [In]  long collider, [In]  long otherCollider);
        /// <summary>
        /// uv and vert arrive as RectWrapper values, and flipped is a bool rather than an int flag.
        /// </summary>
        public extern long MarshallNativeScriptingCharacterInfoTo([In]  int index, [In]  BridgeInterface.RectWrapper uv, [In]  BridgeInterface.RectWrapper vert, [In]  float width, [In]  int size, [In]  int style, [In]  bool flipped);
        public extern long MarshallNativeMonoAnimatorControllerParameterTo([In]  string name, [In]  int type, [In]  float defaultFloat, [In]  int defaultInt, [In]  bool defaultBool);
        public extern long MarshallNativeMonoReflectionProbeBlendInfoTo([In]  long probe, [In]  float weight);
        public extern long MarshallNativeMonoProceduralPropertyDescription([In]  string name, [In]  string label, [In]  string group, [In]  int type, [In]  bool hasRange, [In]  float minimum, [In]  float maximum, [In]  float step, [In]  long enumOptions, [In]  long componentLabels);
        public extern long MarshallNativeHPlayableTo([In]  int version, [In]  int handle);
        /// <summary>
        /// Each boxes a primitive and returns the boxed object as a long; separate SInt32 and
        /// UInt32 entries keep signedness apart.
        /// </summary>
        public extern long CreateBoxedObjectFromPrimitiveBool([In]  bool value);
        public extern long CreateBoxedObjectFromPrimitiveSInt32([In]  int value);
        public extern long CreateBoxedObjectFromPrimitiveUInt32([In]  uint value);
        /// <summary>
        /// The two string calls run in opposite directions: a string in and a long out, then a long
        /// back to a string.
        /// </summary>
        public extern long ConvertScriptingStringToObject([In]  string value);
        public extern string ConvertScriptingObjectToString([In]  long handle);
    }
}
