/*
 * Converts between int type ids, TypeName values, objects and long object handles, and casts
 * handles to array or callback-stub forms. The lookups by id, object or type are static and need
 * no instance, while the casts and MakeArrayType do.
 */
using BridgeInterface;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using UnityEngine;
using Windows.UI.Xaml.Interop;

namespace WinRTBridge
{
    public sealed class TypeInformation : ITypeInformation
    {
                public extern TypeInformation  ();
        public static extern int GetObjectTypeIdFromObjectHandle([In]  long objectHandle);
        public static extern TypeName GetTypeFromTypeId([In]  int typeId);
        public static extern int GetTypeIdFromObject([In]  object obj);
        public static extern int GetTypeIdFromSystemTypeObjectHandle([In]  long objectHandle);
        public static extern int GetTypeIdFromType([In]  TypeName type);
        public static extern long GetTypeObjectHandleFromTypeId([In]  int typeId);
        public extern long CastScriptingObjectToScriptingArray([In]  long objectWrapper);
        /// <summary>
        /// Returns an AppCallbackItemStub directly, unlike the other casts, which return a long.
        /// </summary>
        public extern AppCallbackItemStub CastScriptingObjectToAppCallbackItemStub([In]  long objectWrapper);
        public extern int MakeArrayType([In]  int typeId, [In]  int rank);
        public extern long CastObjectToArray([In]  long objectHandle);
    }
}
