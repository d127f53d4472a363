/*
 * Exposes a bridge object whose members are all declared extern, plus a utility class that
 * host-side code calls to load assemblies, invoke hooks on the UnityEngineProxy.InternalCalls type
 * by reflection, hand GUIContent data to callbacks, forward garbage-collector requests and build
 * exception objects. Objects cross the boundary as long handles. GcHandledObjects turns each
 * handle back into an object on entry and turns each returned object into a handle on exit.
 * LoadAssemblies marks the calling thread as main before anything else runs.
 */
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using BridgeInterface;
using UnityEngine;
using UnityEngine.Serialization;

namespace WinRTBridge
{
    public sealed class WinRTBridge : IBridge
    {
        /// <summary>
        /// The constructor and every accessor below are declared extern, so the members of this
        /// class carry no managed bodies.
        /// </summary>
        public extern WinRTBridge();

        public static extern WinRTBridge GetInstance();
        public extern IExceptionHandling ExceptionHandling { get; }
        public extern IGCHandles GCHandles { get; }
        public extern IMarshalling Marshalling { get; }
        public extern IMethodTools MethodTools { get; }
        public extern IObjectInstantiation ObjectInstantiation { get; }
        public extern ITypeInformation TypeInformation { get; }
        public extern IUnityEngineObjectTools UnityEngineObjectTools { get; }
        public extern IUtils Utils { get; }
        public extern IDebugOutput DebugOutput { get; }
        public extern IGCHandledObjects GCHandledObjects { get; }
        public extern IArrayTools ArrayTools { get; }

        public extern IScriptingPinnedArray CreateArrayFromNativeArray([In] [ReadOnlyArray] object[] objs);

        /// <summary>
        /// Takes seven int values, one for each reader step: align, read, PPtr, GUIStyle,
        /// RectOffset, AnimationCurve and Gradient; SetupSerializationWriter mirrors this for the
        /// writer side.
        /// </summary>
        public extern void SetupSerializationReader([In] int serializationReader_Align, [In] int serializationReader_Read,
                                                    [In] int serializationReader_ReadPPtr,
                                                    [In] int serializationReader_ReadGUIStyle,
                                                    [In] int serializationReader_ReadRectOffset,
                                                    [In] int serializationReader_ReadAnimationCurve,
                                                    [In] int serializationReader_ReadGradient);

        public extern void SetupSerializationWriter([In] int serializationWriter_Align, [In] int serializationWriter_Write,
                                                    [In] int serializationWriter_WritePPtr,
                                                    [In] int serializationWriter_WriteGUIStyle,
                                                    [In] int serializationWriter_WriteRectOffset,
                                                    [In] int serializationWriter_WriteAnimationCurve,
                                                    [In] int serializationWriter_WriteGradient);

        public extern void SetupSerializationRemapper([In] int serializationRemapper_Remapper);

        public extern void SetupNamedSerializationReader([In] int namedSerializationFunctions);

        public extern void SetupNamedSerializationWriter([In] int namedSerializationFunctions);

        /// <summary>
        /// Unlike SetupSerializationReader, this takes delegates rather than ints, and only five of
        /// them, with no align or gradient step; GUIStyle and RectOffset share the
        /// SerializationReader_ReadStruct delegate type.
        /// </summary>
        public extern ISerializationReader CreateSerializationReader([In] SerializationReader_Read serializationReader_Read,
                                                                     [In] SerializationReader_ReadPPtr serializationReader_ReadPPtr,
                                                                     [In] SerializationReader_ReadStruct serializationReader_ReadGUIStyle,
                                                                     [In] SerializationReader_ReadStruct serializationReader_ReadRectOffset,
                                                                     [In] SerializationReader_ReadAnimationCurve serializationReader_ReadAnimationCurve);

        public extern ISerializationWriter CreateSerializationWriter([In] SerializationWriter_Write serializationWriter_Write,
                                                                     [In] SerializationWriter_WritePPtr serializationWriter_WritePPtr,
                                                                     [In] SerializationWriter_WriteStruct serializationWriter_WriteGUIStyle,
                                                                     [In] SerializationWriter_WriteStruct serializationWriter_WriteRectOffset,
                                                                     [In] SerializationWriter_WriteAnimationCurve serializationWriter_WriteAnimationCurve);
    }

    internal sealed partial class BridgeUtils : IUtils
    {
        /// <summary>
        /// What the last failed LoadAssemblies call caught; the player reads it when it gets 0.
        /// </summary>
        public string LoadAssembliesError { get; private set; }

        public int LoadAssemblies(string assemblies)
        {
            // Runs outside the try, so the thread is marked as main even when loading then fails,
            // and an exception from this call is not caught here.
            InternalUtils.SetThisThreadAsMain();
            int result;
            try
            {
                // Splitting on both '\n' and '\r' with RemoveEmptyEntries handles any line ending:
                // "A.dll\r\nB.dll" yields ["A.dll", "B.dll"], because the empty piece between '\r'
                // and '\n' is dropped. A null argument throws inside the try and ends in the
                // catch.
                result = (int) AssemblyProvider.LoadAssemblies(assemblies.Split(new char[] { '\n', '\r' },
                                                                                System.StringSplitOptions.RemoveEmptyEntries));
            }
            catch (System.Exception e)
            {
                // LoadAssembliesError is set only here and never cleared on success, so after a
                // later successful call it still holds the older failure text.
                LoadAssembliesError = "Failed to load assemblies:" + System.Environment.NewLine + e.ToString();
                result = 0;
            }

            return result;
        }

        private System.Type GetUnityEngineProxyType()
        {
            // Loads by simple assembly name. SetupDelegates and IsPlatformInvokeSupported each
            // call this method, so each of them repeats the lookup.
            var assembly = System.Reflection.Assembly.Load(new System.Reflection.AssemblyName("UnityEngineProxy"));
            if (assembly == null)
                return null;

            // Assembly.GetType(string) returns null when no type has that full name, and the
            // callers treat null as "hook not present".
            return assembly.GetType("UnityEngineProxy.InternalCalls");
        }

        public void SetupDelegates()
        {
            var type = GetUnityEngineProxyType();
            if (type == null)
                return;

            // DeclaredMethods also includes non-public methods, and the first method with a
            // matching name wins. Invoking it with a null target and no arguments means it must be
            // static and parameterless.
            var method = type.GetTypeInfo().DeclaredMethods.FirstOrDefault(m => m.Name == "SetupDelegates");
            if (method == null)
                return;

            // When the type or the method is absent, this method simply does nothing, with no
            // error.
            method.Invoke(null, null);
        }

        public bool IsPlatformInvokeSupported()
        {
            var type = GetUnityEngineProxyType();
            if (type == null)
                return false;

            var method = type.GetTypeInfo().DeclaredMethods.FirstOrDefault(m => m.Name == "IsPlatformInvokeSupported");
            if (method == null)
                return false;

            // The result is unboxed to bool, so the proxy method must return a bool. A missing
            // type or method reports false instead.
            return (bool) method.Invoke(null, null);
        }

        public void ScriptingGUIContentToTempNative(object content,
                                                    ScriptingGUIContentToTempNativeDelegate callback)
        {
            // The cast throws InvalidCastException if the object passed in is not a GUIContent.
            var guicontent = (GUIContent) content;
            // A null text is replaced with the literal "(Null)", while tooltip and image are
            // passed on unchanged and may be null.
            callback(guicontent.text == null ? "(Null)" : guicontent.text, guicontent.tooltip, guicontent.image);
        }

        public void ScriptingGUIContentToTempNativeGC(long content,
                                                      ScriptingGUIContentToTempNativeDelegateGC callback)
        {
            var guicontent = (GUIContent) GcHandledObjects.GCHandleToObject(content);
            // Same as the method above, except the content arrives as a handle and the image
            // leaves as a new handle from ObjectToGCHandle rather than the Retain variant used by
            // the exception factories.
            callback(guicontent.text == null ? "(Null)" : guicontent.text, guicontent.tooltip,
                     GcHandledObjects.ObjectToGCHandle(guicontent.image));
        }

        public bool CompareObjects(long a, long b)
        {
            // Both handles are resolved first, and then the two resulting objects are compared
            // with ==.
            return GcHandledObjects.GCHandleToObject(a) == GcHandledObjects.GCHandleToObject(b);
        }

        public int GCMaxGeneration()
        {
            return System.GC.MaxGeneration;
        }

        public void GCCollect(int maxGeneration)
        {
            // GC.Collect throws ArgumentOutOfRangeException for a negative generation; use
            // GCMaxGeneration for the highest valid value.
            System.GC.Collect(maxGeneration);
        }

        public void GCWaitForPendingFinalizers()
        {
            System.GC.WaitForPendingFinalizers();
        }

        public long GCGetTotalMemory(bool forceFullCollection)
        {
            return System.GC.GetTotalMemory(forceFullCollection);
        }

        public void CleanUnityRootObjects()
        {
            // Cleans up GUI roots first, then Event roots.
            GUI.CleanupRoots();
            UnityEngine.Event.CleanupRoots();
        }

        public bool CanExecuteSerializationCallbacks
        {
            get
            {
                // With no remapper instance the getter reports false. The setter below drops the
                // value silently in the same case.
                if (PPtrRemapper.Instance == null)
                    return false;

                // The cast throws InvalidCastException if PPtrRemapper.Instance is set to anything
                // other than a SerializationWeaverRemapper.
                return ((SerializationWeaverRemapper) PPtrRemapper.Instance).canExecuteSerializationCallbacks;
            }
            set
            {
                if (PPtrRemapper.Instance == null)
                    return;

                ((SerializationWeaverRemapper) PPtrRemapper.Instance).canExecuteSerializationCallbacks = value;
            }
        }

        public string UnboxString(long boxedObj)
        {
            // The handle must resolve to a string, or the cast throws InvalidCastException.
            return (string) GcHandledObjects.GCHandleToObject(boxedObj);
        }

        public static bool IsDebuggerAttached()
        {
            return System.Diagnostics.Debugger.IsAttached;
        }

        /// <summary>
        /// None of these factories throws. Each one builds the exception, retains it through
        /// GcHandledObjects.ObjectToGCHandleRetain and returns the handle, leaving the caller to
        /// raise it.
        /// </summary>
        public static long ThrowNewException([In] string message)
        {
            return GcHandledObjects.ObjectToGCHandleRetain(new System.Exception(message));
        }

        public static long ThrowNewArgumentException([In] string message)
        {
            return GcHandledObjects.ObjectToGCHandleRetain(new System.ArgumentException(message));
        }

        public static long ThrowNewArgumentNullException([In] string paramName)
        {
            // Takes a parameter name rather than a message, because that is what the
            // ArgumentNullException(string) constructor expects.
            return GcHandledObjects.ObjectToGCHandleRetain(new System.ArgumentNullException(paramName));
        }

        public static long ThrowNewIndexOutOfRangeException([In] string message)
        {
            return GcHandledObjects.ObjectToGCHandleRetain(new System.IndexOutOfRangeException(message));
        }

        public static long ThrowNewInvalidOperationException([In] string message)
        {
            return GcHandledObjects.ObjectToGCHandleRetain(new System.InvalidOperationException(message));
        }

        public static long ThrowNewNotImplementedException([In] string message)
        {
            return GcHandledObjects.ObjectToGCHandleRetain(new System.NotImplementedException(message));
        }

        public static long ThrowNewNullReferenceException([In] string message)
        {
            return GcHandledObjects.ObjectToGCHandleRetain(new System.NullReferenceException(message));
        }

        public static long ThrowNewInvalidCastException([In] string message)
        {
            return GcHandledObjects.ObjectToGCHandleRetain(new System.InvalidCastException(message));
        }

        public static long ThrowNewSecurityException([In] string message)
        {
            return GcHandledObjects.ObjectToGCHandleRetain(new System.Security.SecurityException(message));
        }

        public static long ThrowNewUnityException([In] string message)
        {
            // Uses UnityEngine's own UnityException type instead of a System exception.
            return GcHandledObjects.ObjectToGCHandleRetain(new UnityException(message));
        }
    }
}
