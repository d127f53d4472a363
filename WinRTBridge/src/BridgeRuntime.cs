/*
 * Serves as the single entry point that hands a fixed set of bridge services to the native side. A
 * static constructor creates one instance of each service, and the IBridge properties return them
 * typed as their interfaces. Because every service lives in a static field, any BridgeRuntime
 * object exposes the same service objects, whether it came from GetInstance or from the public
 * constructor. The Create methods build new serialization readers, writers and array wrappers from
 * delegates the caller supplies. The Setup methods turn native function addresses into delegates
 * and install them as process-wide instances on UnityEngine.Serialization.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using BridgeInterface;
using UnityEngine;
using static System.Runtime.InteropServices.Marshal;

namespace WinRTBridge
{
    public sealed partial class BridgeRuntime : IBridge
    {
        /// <summary>
        /// Each service is held by its concrete type and created once in the static constructor;
        /// the matching property below widens it to the interface IBridge expects.
        /// </summary>
        private static ExceptionHandling2       _exceptionHandling;
        private static GcHandles                _gcHandles;
        private static NativeMarshaller         _marshalling;
        private static MethodTools2             _methodTools;
        private static SerializationBridge      _monoBehaviourSerialization;
        private static ObjectInstantiation2     _objectInstantiation;
        private static WinRTTypeInformation     _typeInformation;
        private static UnityEngineObjectTools2  _unityEngineObjectTools;
        private static IDebugOutput             _debugOutput;
        private static BridgeUtils              _utils;

        /// <summary>
        /// These hold GcHandledObjects and ArrayTools2, not the GCHandledObjects and ArrayTools
        /// classes of the same folder, so trace those types when following these properties.
        /// </summary>
        private static GcHandledObjects         _gcHandledObjects;
        private static ArrayTools2              _arrayTools;

        // global singleton instance
        private static BridgeRuntime            _bridge;

        //------------------------------------------------------------------------------
        // class BridgeRuntime
        //------------------------------------------------------------------------------

        // static constructor
        static BridgeRuntime()
        {
            // Runs once, before the class is first used, so every service exists before any
            // property can return it; the services are built in the order listed.
            _exceptionHandling          = new ExceptionHandling2();
            _gcHandles                  = new GcHandles();
            _marshalling                = new NativeMarshaller();
            _methodTools                = new MethodTools2();
            _monoBehaviourSerialization = new SerializationBridge();
            _objectInstantiation        = new ObjectInstantiation2();
            _typeInformation            = new WinRTTypeInformation();
            _unityEngineObjectTools     = new UnityEngineObjectTools2();
            _utils                      = new BridgeUtils();
            _debugOutput                = new DebugOutput();
            _gcHandledObjects           = new GcHandledObjects();
            _arrayTools                 = new ArrayTools2();

            // The singleton starts empty and is created only on the first GetInstance call.
            _bridge                     = null;
        }

        // constructor
        public BridgeRuntime()
        {
        }

        /// <summary>
        /// Gives code inside this assembly the concrete GcHandles object, while the GCHandles
        /// property returns it as BridgeInterface.IGCHandles.
        /// </summary>
        internal static GcHandles GetGCHandles() { return _gcHandles; }

        //------------------------------------------------------------------------------
        // IBridge
        //------------------------------------------------------------------------------

        // return the singleton instance
        public static BridgeRuntime GetInstance()
        {
            // Creates the instance on the first call and returns that same object on every later
            // call.
            if (_bridge == null)
                _bridge = new BridgeRuntime();
            return _bridge;
        }

        /// <summary>
        /// Each property below returns the object stored by the static constructor, so repeated
        /// reads give back the same instance.
        /// </summary>
        public IExceptionHandling ExceptionHandling
        {
            get { return _exceptionHandling; }
        }

        public BridgeInterface.IGCHandles GCHandles
        {
            get { return _gcHandles; }
        }

        public IMarshalling Marshalling
        {
            get{ return _marshalling; }
        }

        public BridgeInterface.IMethodTools MethodTools
        {
            get { return _methodTools; }
        }

        public IMonoBehaviourSerialization MonoBehaviourSerialization
        {
            get
            {
                return _monoBehaviourSerialization;
            }
        }

        public IObjectInstantiation ObjectInstantiation
        {
            get
            {
                return _objectInstantiation;
            }
        }

        public ITypeInformation TypeInformation
        {
            get
            {
                return _typeInformation;
            }
        }

        public IUnityEngineObjectTools UnityEngineObjectTools
        {
            get
            {
                return _unityEngineObjectTools;
            }
        }

        public IUtils Utils
        {
            get
            {
                return _utils;
            }
        }

        public IDebugOutput DebugOutput
        {
            get
            {
                return _debugOutput;
            }
        }

        public IGCHandledObjects GCHandledObjects
        {
            get
            {
                return _gcHandledObjects;
            }
        }

        public IArrayTools ArrayTools
        {
            get
            {
                return _arrayTools;
            }
        }

        /// <summary>
        /// Wraps the given array in a new PinnedArray on each call; [ReadOnlyArray] marks the
        /// parameter as an input-only Windows Runtime array.
        /// </summary>
        public IScriptingPinnedArray CreateArrayFromNativeArray([ReadOnlyArray] object[] objs)
        {
            return new PinnedArray(objs);
        }

        /// <summary>
        /// Passes the five delegates straight to SerializationReader2 by position; GUIStyle and
        /// RectOffset share the SerializationReader_ReadStruct type, so swapping them would still
        /// compile.
        /// </summary>
        public ISerializationReader CreateSerializationReader(
            SerializationReader_Read serializationReader_Read,
            SerializationReader_ReadPPtr serializationReader_ReadPPtr,
            SerializationReader_ReadStruct serializationReader_ReadGUIStyle,
            SerializationReader_ReadStruct serializationReader_ReadRectOffset,
            SerializationReader_ReadAnimationCurve serializationReader_ReadAnimationCurve)
        {
            return new SerializationReader2(serializationReader_Read, serializationReader_ReadPPtr,
                serializationReader_ReadGUIStyle, serializationReader_ReadRectOffset,
                serializationReader_ReadAnimationCurve);
        }

        /// <summary>
        /// Builds a WinRTSerializationWriter in the same way; the GUIStyle and RectOffset delegates
        /// share SerializationWriter_WriteStruct, so only their position tells them apart.
        /// </summary>
        public ISerializationWriter CreateSerializationWriter(
            SerializationWriter_Write serializationWriter_Write,
            SerializationWriter_WritePPtr serializationWriter_WritePPtr,
            SerializationWriter_WriteStruct serializationWriter_WriteGUIStyle,
            SerializationWriter_WriteStruct serializationWriter_WriteRectOffset,
            SerializationWriter_WriteAnimationCurve serializationWriter_WriteAnimationCurve)
        {
            return new WinRTSerializationWriter(serializationWriter_Write, serializationWriter_WritePPtr,
                serializationWriter_WriteGUIStyle, serializationWriter_WriteRectOffset,
                serializationWriter_WriteAnimationCurve);
        }

        /// <summary>
        /// Each int is a native function address. new IntPtr widens it, and
        /// Marshal.GetDelegateForFunctionPointer wraps it in a delegate of the listed type. The
        /// resulting reader replaces the one held by SerializedStateReader. The addresses must
        /// point to functions matching those delegate signatures, and the argument order must match
        /// the SerializationWeaverReader constructor. GUIStyle, RectOffset, AnimationCurve and
        /// Gradient all become SerializationWeaverReader_ReadStruct, so the compiler cannot catch a
        /// swap among them.
        /// </summary>
        public void SetupSerializationReader(
            int serializationReader_Align,
            int serializationReader_Read,
            int serializationReader_ReadPPtr,
            int serializationReader_ReadGUIStyle,
            int serializationReader_ReadRectOffset,
            int serializationReader_ReadAnimationCurve,
            int serializationReader_ReadGradient)
        {
            UnityEngine.Serialization.SerializedStateReader.SetInstance(new SerializationWeaverReader(
                GetDelegateForFunctionPointer<SerializationWeaverReader_Align>(new IntPtr(serializationReader_Align)),
                GetDelegateForFunctionPointer<SerializationWeaverReader_Read>(new IntPtr(serializationReader_Read)),
                GetDelegateForFunctionPointer<SerializationWeaverReader_ReadPPtr>(new IntPtr(serializationReader_ReadPPtr)),
                GetDelegateForFunctionPointer<SerializationWeaverReader_ReadStruct>(new IntPtr(serializationReader_ReadGUIStyle)),
                GetDelegateForFunctionPointer<SerializationWeaverReader_ReadStruct>(new IntPtr(serializationReader_ReadRectOffset)),
                GetDelegateForFunctionPointer<SerializationWeaverReader_ReadStruct>(new IntPtr(serializationReader_ReadAnimationCurve)),
                GetDelegateForFunctionPointer<SerializationWeaverReader_ReadStruct>(new IntPtr(serializationReader_ReadGradient))));
        }

        /// <summary>
        /// Mirrors SetupSerializationReader for SerializedStateWriter. Here the alignment function
        /// is typed as Serialization_Align rather than as a writer-specific delegate, and the last
        /// four addresses all become SerializationWeaverWriter_WriteStruct delegates.
        /// </summary>
        public void SetupSerializationWriter(
            int serializationWriter_Align,
            int serializationWriter_Write,
            int serializationWriter_WritePPtr,
            int serializationWriter_WriteGUIStyle,
            int serializationWriter_WriteRectOffset,
            int serializationWriter_WriteAnimationCurve,
            int serializationWriter_WriteGradient)
        {
            UnityEngine.Serialization.SerializedStateWriter.SetInstance(new SerializationWeaverWriter(
                GetDelegateForFunctionPointer<Serialization_Align>(new IntPtr(serializationWriter_Align)),
                GetDelegateForFunctionPointer<SerializationWeaverWriter_Write>(new IntPtr(serializationWriter_Write)),
                GetDelegateForFunctionPointer<SerializationWeaverWriter_WritePPtr>(new IntPtr(serializationWriter_WritePPtr)),
                GetDelegateForFunctionPointer<SerializationWeaverWriter_WriteStruct>(new IntPtr(serializationWriter_WriteGUIStyle)),
                GetDelegateForFunctionPointer<SerializationWeaverWriter_WriteStruct>(new IntPtr(serializationWriter_WriteRectOffset)),
                GetDelegateForFunctionPointer<SerializationWeaverWriter_WriteStruct>(new IntPtr(serializationWriter_WriteAnimationCurve)),
                GetDelegateForFunctionPointer<SerializationWeaverWriter_WriteStruct>(new IntPtr(serializationWriter_WriteGradient))));
        }

        /// <summary>
        /// Wraps the single remapper address as a SerializationWeaverRemapper_GetScriptingWrapper
        /// delegate and installs it through PPtrRemapper.SetInstance.
        /// </summary>
        public void SetupSerializationRemapper(int serializationRemapper_Remapper)
        {
            UnityEngine.Serialization.PPtrRemapper.SetInstance(new SerializationWeaverRemapper(
                GetDelegateForFunctionPointer<SerializationWeaverRemapper_GetScriptingWrapper>(new IntPtr(serializationRemapper_Remapper))));
        }

        /// <summary>
        /// Here the int is the address of a NamedSerializationTransferFunctions struct.
        /// Marshal.PtrToStructure copies it into a managed value, which NamedSerializationReader
        /// receives, so later changes to the native struct are not seen.
        /// </summary>
        public void SetupNamedSerializationReader(int namedSerializationFunctions)
        {
            UnityEngine.Serialization.SerializedNamedStateReader.SetInstance(new NamedSerializationReader(
                PtrToStructure<NamedSerializationTransferFunctions>(new IntPtr(namedSerializationFunctions))));
        }

        /// <summary>
        /// Uses the same conversion as SetupNamedSerializationReader, but the struct goes to a
        /// NamedSerializationWriter installed on SerializedNamedStateWriter.
        /// </summary>
        public void SetupNamedSerializationWriter(int namedSerializationFunctions)
        {
            UnityEngine.Serialization.SerializedNamedStateWriter.SetInstance(new NamedSerializationWriter(
                PtrToStructure<NamedSerializationTransferFunctions>(new IntPtr(namedSerializationFunctions))));
        }
    } // class BridgeRuntime
} // namespace WinRTBridge
