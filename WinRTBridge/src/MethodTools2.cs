/*
 * Builds a table of native-callable function pointers that lets unmanaged code reach managed
 * helpers for creating objects, invoking methods, reading and writing fields, querying type
 * information and raising exceptions. InitializeFunctionTable first looks up static methods by
 * name on a helper type in the UnityEngine assembly and binds each one to a matching private
 * delegate type. It then binds the remaining entries to static methods of classes in this
 * assembly. Each delegate is stored in an instance field, converted with
 * Marshal.GetFunctionPointerForDelegate, and written into caller-supplied memory in a fixed order
 * that the table's reader depends on.
 */
using System;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BridgeInterface;

namespace WinRTBridge
{
    /// <summary>
    /// Each delegate field stays referenced by this instance after the table is filled. A pointer
    /// from Marshal.GetFunctionPointerForDelegate is only valid while its delegate has not been
    /// collected, so this instance must outlive any native use of the table.
    /// </summary>
    internal sealed class MethodTools2 : IMethodTools
    {
        /// <summary>
        /// These delegate types fix the signatures that native callers see. If a looked-up method's
        /// parameters or return type do not match its delegate type, CreateDelegate throws
        /// ArgumentException.
        /// </summary>
        private delegate long ThrowNewExceptionDelegate(String message);
        private delegate bool IsDebuggerAttachedDelegate();

        private delegate nint GetUnityTypeDelegate(int id, nint methodPtr);
        /// <summary>
        /// Declared unsafe because it takes a raw long* parameter; InvokeMethodDelegate and
        /// FillIListWithObjectsDelegate are unsafe for the same reason.
        /// </summary>
        private unsafe delegate long CreateInstanceAndInvokeDefaultConstructorDelegate(nint managedHandle, nuint argument, long* exception);
        private delegate long CreateInstanceDelegate(nint managedHandle, nuint argument);
        private delegate long InvokeDefaultConstructorDelegate(long instance);
        private unsafe delegate long InvokeMethodDelegate(long instance, long* args, nint methodPtr);
        /// <summary>
        /// One signature is shared by all seven typed invoke variants, Boolean through Class, so
        /// each of them returns its result as a long.
        /// </summary>
        private delegate long InvokeMethodTypeDelegate(long instance, long arg, nint unityMethod);

        private delegate bool GetFieldBooleanDelegate(long instance, nint getterMethodPtr);
        private delegate float GetFieldSingleDelegate(long instance, nint getterMethodPtr);
        /// <summary>
        /// Unlike the scalar accessors, the struct accessors move one float per call and take an
        /// extra int index.
        /// </summary>
        private delegate float GetFieldStructDelegate(long instance, int index, nint getterMethodPtr);
        private delegate long GetFieldInt64Delegate(long instance, nint getterMethodPtr);
        private delegate void SetFieldBooleanDelegate(long instance, bool value, nint setterMethodPtr);
        private delegate void SetFieldSingleDelegate(long instance, float value, nint setterMethodPtr);
        private delegate void SetFieldStructDelegate(long instance, float value, int index, nint setterMethodPtr);
        private delegate void SetFieldInt64Delegate(long instance, long value, nint setterMethodPtr);

        private delegate long GetSystemTypeHandleDelegate(int typeId);
        private delegate int GetTypeIdFromObjectDelegate(long instance);
        private delegate void GatherTypeInformationDelegate(int typeId, nint typeInformation);
        private delegate long CreateObjectFromTypeIdDelegate(int typeId);

        private unsafe delegate void FillIListWithObjectsDelegate(long listObject, long* scriptingObjects, int objectCount);

        /// <summary>
        /// All of these fields are null until InitializeFunctionTable runs. The seven
        /// InvokeMethodTypeDelegate fields below share one delegate type but are bound to different
        /// methods.
        /// </summary>
        private GetUnityTypeDelegate getUnityTypeDelegate;
        private CreateInstanceDelegate createInstanceDelegate;
        private CreateInstanceAndInvokeDefaultConstructorDelegate createInstanceAndInvokeDefaultConstructorDelegate;
        private InvokeDefaultConstructorDelegate invokeDefaultConstructorDelegate;
        private InvokeMethodDelegate invokeMethodDelegate;
        private InvokeMethodTypeDelegate invokeMethodBooleanDelegate;
        private InvokeMethodTypeDelegate invokeMethodInt32Delegate;
        private InvokeMethodTypeDelegate invokeMethodInt64Delegate;
        private InvokeMethodTypeDelegate invokeMethodSingleDelegate;
        private InvokeMethodTypeDelegate invokeMethodDoubleDelegate;
        private InvokeMethodTypeDelegate invokeMethodStringDelegate;
        private InvokeMethodTypeDelegate invokeMethodClassDelegate;

        private GetFieldBooleanDelegate getFieldBooleanDelegate;
        private SetFieldBooleanDelegate setFieldBooleanDelegate;
        private GetFieldSingleDelegate getFieldSingleDelegate;
        private SetFieldSingleDelegate setFieldSingleDelegate;
        private GetFieldStructDelegate getFieldStructDelegate;
        private SetFieldStructDelegate setFieldStructDelegate;
        private GetFieldInt64Delegate getFieldInt64Delegate;
        private SetFieldInt64Delegate setFieldInt64Delegate;

        private GetSystemTypeHandleDelegate getSystemTypeHandleDelegate;
        private GetTypeIdFromObjectDelegate getObjectTypeIdDelegate;
        /// <summary>
        /// Shares GetTypeIdFromObjectDelegate with the field above because both bind methods that
        /// take a long and return an int.
        /// </summary>
        private GetTypeIdFromObjectDelegate getTypeIdFromSystemTypeDelegate;
        private GatherTypeInformationDelegate gatherTypeInformationDelegate;
        private CreateObjectFromTypeIdDelegate createObjectFromTypeIdDelegate;
        private FillIListWithObjectsDelegate fillIListWithObjectsDelegate;

        private IsDebuggerAttachedDelegate isDebuggerAttachedDelegate;
        private ThrowNewExceptionDelegate throwNewArgumentExceptionDelegate;
        private ThrowNewExceptionDelegate throwNewArgumentNullExceptionDelegate;
        private ThrowNewExceptionDelegate throwNewExceptionDelegate;
        private ThrowNewExceptionDelegate throwNewIndexOutOfRangeExceptionDelegate;
        private ThrowNewExceptionDelegate throwNewInvalidOperationExceptionDelegate;
        private ThrowNewExceptionDelegate throwNewNotImplementedExceptionDelegate;
        private ThrowNewExceptionDelegate throwNewNullReferenceExceptionDelegate;
        private ThrowNewExceptionDelegate throwNewInvalidCastExceptionDelegate;
        private ThrowNewExceptionDelegate throwNewSecurityExceptionDelegate;
        private ThrowNewExceptionDelegate throwNewUnityExceptionDelegate;

        /// <summary>
        /// Treats table as the address of writable memory with room for 37 consecutive nint slots
        /// (296 bytes when nint is 8 bytes) and fills those slots. If any name below is not found,
        /// its local stays null and the matching CreateDelegate call throws NullReferenceException
        /// before anything is written to the table.
        /// </summary>
        public unsafe void InitializeFunctionTable(int table)
        {
            // Assembly.GetType returns null when no type has this full name, and a null result
            // makes the DeclaredMethods enumeration below throw.
            var methodUtility = AssemblyProvider.UnityEngineAssembly.GetType("UnityEngine.Internal.$MethodUtility");

            // Locals start null, so a name missing from the helper type only shows up as a failure
            // at the CreateDelegate step.
            var getUnityTypeMethod = default(MethodInfo);
            var createInstanceMethod = default(MethodInfo);
            var createInstanceAndInvokeDefaultConstructorMethod = default(MethodInfo);
            var invokeDefaultConstructorMethod = default(MethodInfo);
            var invokeMethodMethod = default(MethodInfo);
            var invokeMethodBooleanMethod = default(MethodInfo);
            var invokeMethodInt32Method = default(MethodInfo);
            var invokeMethodInt64Method = default(MethodInfo);
            var invokeMethodSingleMethod = default(MethodInfo);
            var invokeMethodDoubleMethod = default(MethodInfo);
            var invokeMethodStringMethod = default(MethodInfo);
            var invokeMethodClassMethod = default(MethodInfo);

            var getFieldBooleanMethod = default(MethodInfo);
            var setFieldBooleanMethod = default(MethodInfo);
            var getFieldSingleMethod = default(MethodInfo);
            var setFieldSingleMethod = default(MethodInfo);
            var getFieldStructMethod = default(MethodInfo);
            var setFieldStructMethod = default(MethodInfo);
            var getFieldInt64Method = default(MethodInfo);
            var setFieldInt64Method = default(MethodInfo);

            // DeclaredMethods returns the methods declared on the type itself, whatever their
            // visibility, and leaves out inherited ones. If several methods share a name, such as
            // overloads, the one enumerated last wins because each match overwrites the local.
            foreach (var method in methodUtility.GetTypeInfo().DeclaredMethods)
            {
                if (method.Name[0] == '$')
                    continue;

                // Only exact, case-sensitive names are matched; any other name falls through the
                // switch without effect.
                switch (method.Name)
                {
                    case "GetUnityType":
                        getUnityTypeMethod = method;
                        break;
                    case "CreateInstance":
                        createInstanceMethod = method;
                        break;
                    case "CreateInstanceAndInvokeDefaultConstructor":
                        createInstanceAndInvokeDefaultConstructorMethod = method;
                        break;
                    case "InvokeDefaultConstructor":
                        invokeDefaultConstructorMethod = method;
                        break;
                    case "InvokeMethod":
                        invokeMethodMethod = method;
                        break;
                    case "InvokeMethodBoolean":
                        invokeMethodBooleanMethod = method;
                        break;
                    case "InvokeMethodInt32":
                        invokeMethodInt32Method = method;
                        break;
                    case "InvokeMethodInt64":
                        invokeMethodInt64Method = method;
                        break;
                    case "InvokeMethodSingle":
                        invokeMethodSingleMethod = method;
                        break;
                    case "InvokeMethodDouble":
                        invokeMethodDoubleMethod = method;
                        break;
                    case "InvokeMethodString":
                        invokeMethodStringMethod = method;
                        break;
                    case "InvokeMethodClass":
                        invokeMethodClassMethod = method;
                        break;

                    case "GetFieldBoolean":
                        getFieldBooleanMethod = method;
                        break;
                    case "SetFieldBoolean":
                        setFieldBooleanMethod = method;
                        break;
                    case "GetFieldSingle":
                        getFieldSingleMethod = method;
                        break;
                    case "SetFieldSingle":
                        setFieldSingleMethod = method;
                        break;
                    case "GetFieldStruct":
                        getFieldStructMethod = method;
                        break;
                    case "SetFieldStruct":
                        setFieldStructMethod = method;
                        break;
                    case "GetFieldInt64":
                        getFieldInt64Method = method;
                        break;
                    case "SetFieldInt64":
                        setFieldInt64Method = method;
                        break;
                }
            }

            // Binding starts only after the loop, so every lookup has finished first. Each cast
            // names the same delegate type that is passed to CreateDelegate, which returns a plain
            // Delegate.
            getUnityTypeDelegate = (GetUnityTypeDelegate)getUnityTypeMethod.CreateDelegate(typeof(GetUnityTypeDelegate));

            createInstanceDelegate = (CreateInstanceDelegate)createInstanceMethod.CreateDelegate(typeof(CreateInstanceDelegate));
            createInstanceAndInvokeDefaultConstructorDelegate = (CreateInstanceAndInvokeDefaultConstructorDelegate)createInstanceAndInvokeDefaultConstructorMethod.CreateDelegate(typeof(CreateInstanceAndInvokeDefaultConstructorDelegate));
            invokeDefaultConstructorDelegate = (InvokeDefaultConstructorDelegate)invokeDefaultConstructorMethod.CreateDelegate(typeof(InvokeDefaultConstructorDelegate));
            invokeMethodDelegate = (InvokeMethodDelegate)invokeMethodMethod.CreateDelegate(typeof(InvokeMethodDelegate));
            // All seven typed variants bind to InvokeMethodTypeDelegate, so each found method must
            // take a long, a long and an nint and return a long.
            invokeMethodBooleanDelegate = (InvokeMethodTypeDelegate)invokeMethodBooleanMethod.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodInt32Delegate = (InvokeMethodTypeDelegate)invokeMethodInt32Method.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodInt64Delegate = (InvokeMethodTypeDelegate)invokeMethodInt64Method.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodSingleDelegate = (InvokeMethodTypeDelegate)invokeMethodSingleMethod.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodDoubleDelegate = (InvokeMethodTypeDelegate)invokeMethodDoubleMethod.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodStringDelegate = (InvokeMethodTypeDelegate)invokeMethodStringMethod.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodClassDelegate = (InvokeMethodTypeDelegate)invokeMethodClassMethod.CreateDelegate(typeof(InvokeMethodTypeDelegate));

            getFieldBooleanDelegate = (GetFieldBooleanDelegate)getFieldBooleanMethod.CreateDelegate(typeof(GetFieldBooleanDelegate));
            setFieldBooleanDelegate = (SetFieldBooleanDelegate)setFieldBooleanMethod.CreateDelegate(typeof(SetFieldBooleanDelegate));
            getFieldSingleDelegate = (GetFieldSingleDelegate)getFieldSingleMethod.CreateDelegate(typeof(GetFieldSingleDelegate));
            setFieldSingleDelegate = (SetFieldSingleDelegate)setFieldSingleMethod.CreateDelegate(typeof(SetFieldSingleDelegate));
            getFieldStructDelegate = (GetFieldStructDelegate)getFieldStructMethod.CreateDelegate(typeof(GetFieldStructDelegate));
            setFieldStructDelegate = (SetFieldStructDelegate)setFieldStructMethod.CreateDelegate(typeof(SetFieldStructDelegate));
            getFieldInt64Delegate = (GetFieldInt64Delegate)getFieldInt64Method.CreateDelegate(typeof(GetFieldInt64Delegate));
            setFieldInt64Delegate = (SetFieldInt64Delegate)setFieldInt64Method.CreateDelegate(typeof(SetFieldInt64Delegate));

            // These entries bind to static methods by method-group conversion. The compiler checks
            // each one against its delegate signature, so no runtime lookup can fail here.
            getSystemTypeHandleDelegate = WinRTTypeInformation.GetTypeObjectHandleFromTypeId;
            getObjectTypeIdDelegate = WinRTTypeInformation.GetObjectTypeIdFromObjectHandle;
            getTypeIdFromSystemTypeDelegate = WinRTTypeInformation.GetTypeIdFromSystemTypeObjectHandle;
            gatherTypeInformationDelegate = TypeInformationGatherer.GatherTypeInfo;
            createObjectFromTypeIdDelegate = ObjectInstantiation2.CreateObjectFromTypeId;
            fillIListWithObjectsDelegate = ArrayTools2.FillIListWithObjects;

            // All ten exception entries after this one share ThrowNewExceptionDelegate, which
            // takes a String message and returns a long.
            isDebuggerAttachedDelegate = BridgeUtils.IsDebuggerAttached;
            throwNewArgumentExceptionDelegate = BridgeUtils.ThrowNewArgumentException;
            throwNewArgumentNullExceptionDelegate = BridgeUtils.ThrowNewArgumentNullException;
            throwNewExceptionDelegate = BridgeUtils.ThrowNewException;
            throwNewIndexOutOfRangeExceptionDelegate = BridgeUtils.ThrowNewIndexOutOfRangeException;
            throwNewInvalidOperationExceptionDelegate = BridgeUtils.ThrowNewInvalidOperationException;
            throwNewNotImplementedExceptionDelegate = BridgeUtils.ThrowNewNotImplementedException;
            throwNewNullReferenceExceptionDelegate = BridgeUtils.ThrowNewNullReferenceException;
            throwNewInvalidCastExceptionDelegate = BridgeUtils.ThrowNewInvalidCastException;
            throwNewSecurityExceptionDelegate = BridgeUtils.ThrowNewSecurityException;
            throwNewUnityExceptionDelegate = BridgeUtils.ThrowNewUnityException;

            // The int table is widened to nint and used as the start address, and each write
            // advances the pointer by one slot. This yields 37 slots: 12 creation and invoke
            // entries, 8 field accessors, 6 type-id and list helpers, then the debugger query and
            // 10 exception helpers. Native code reads the slots by position, so inserting,
            // removing or reordering a line here shifts every later entry.
            var ptr = (nint*)(nint)table;
            *ptr++ = Marshal.GetFunctionPointerForDelegate(getUnityTypeDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(createInstanceDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(createInstanceAndInvokeDefaultConstructorDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(invokeDefaultConstructorDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodBooleanDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodInt32Delegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodInt64Delegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodSingleDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodDoubleDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodStringDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodClassDelegate);

            *ptr++ = Marshal.GetFunctionPointerForDelegate(getFieldBooleanDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(setFieldBooleanDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(getFieldSingleDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(setFieldSingleDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(getFieldStructDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(setFieldStructDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(getFieldInt64Delegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(setFieldInt64Delegate);

            *ptr++ = Marshal.GetFunctionPointerForDelegate(getSystemTypeHandleDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(getObjectTypeIdDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(getTypeIdFromSystemTypeDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(gatherTypeInformationDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(createObjectFromTypeIdDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(fillIListWithObjectsDelegate);

            *ptr++ = Marshal.GetFunctionPointerForDelegate(isDebuggerAttachedDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(throwNewArgumentExceptionDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(throwNewArgumentNullExceptionDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(throwNewExceptionDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(throwNewIndexOutOfRangeExceptionDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(throwNewInvalidOperationExceptionDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(throwNewNotImplementedExceptionDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(throwNewNullReferenceExceptionDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(throwNewInvalidCastExceptionDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(throwNewSecurityExceptionDelegate);
            *ptr++ = Marshal.GetFunctionPointerForDelegate(throwNewUnityExceptionDelegate);
        }
    }
}
