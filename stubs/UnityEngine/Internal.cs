// Stand-in for the engine's managed API (UnityEngine.Internal, UnityEngineInternal): plain, no engine behaviour.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace UnityEngine.Internal
{
    // Renamed to $Metadata after compiling (see Rename/); the bridge finds it by that name.
    public static class _Metadata
    {
        static IntPtr s_Block;

        // A non-zero pointer: one small zeroed block, allocated on first use and kept.
        public static IntPtr Load()
        {
            if (s_Block == IntPtr.Zero)
            {
                IntPtr block = Marshal.AllocHGlobal(16);
                Marshal.Copy(new byte[16], 0, block, 16);
                s_Block = block;
            }
            return s_Block;
        }
    }

    // Renamed to $MethodUtility after compiling; MethodTools2 binds each method by name to a delegate
    // of exactly this signature. Every one returns the default value.
    public static unsafe class _MethodUtility
    {
        public static IntPtr GetUnityType(int id, IntPtr methodPtr) { return IntPtr.Zero; }
        public static long CreateInstance(IntPtr managedHandle, UIntPtr argument) { return 0; }
        public static long CreateInstanceAndInvokeDefaultConstructor(IntPtr managedHandle, UIntPtr argument, long* exception) { return 0; }
        public static long InvokeDefaultConstructor(long instance) { return 0; }
        public static long InvokeMethod(long instance, long* args, IntPtr methodPtr) { return 0; }
        public static long InvokeMethodBoolean(long instance, long arg, IntPtr unityMethod) { return 0; }
        public static long InvokeMethodInt32(long instance, long arg, IntPtr unityMethod) { return 0; }
        public static long InvokeMethodInt64(long instance, long arg, IntPtr unityMethod) { return 0; }
        public static long InvokeMethodSingle(long instance, long arg, IntPtr unityMethod) { return 0; }
        public static long InvokeMethodDouble(long instance, long arg, IntPtr unityMethod) { return 0; }
        public static long InvokeMethodString(long instance, long arg, IntPtr unityMethod) { return 0; }
        public static long InvokeMethodClass(long instance, long arg, IntPtr unityMethod) { return 0; }
        public static bool GetFieldBoolean(long instance, IntPtr getterMethodPtr) { return false; }
        public static void SetFieldBoolean(long instance, bool value, IntPtr setterMethodPtr) { }
        public static float GetFieldSingle(long instance, IntPtr getterMethodPtr) { return 0f; }
        public static void SetFieldSingle(long instance, float value, IntPtr setterMethodPtr) { }
        public static float GetFieldStruct(long instance, int index, IntPtr getterMethodPtr) { return 0f; }
        public static void SetFieldStruct(long instance, float value, int index, IntPtr setterMethodPtr) { }
        public static long GetFieldInt64(long instance, IntPtr getterMethodPtr) { return 0; }
        public static void SetFieldInt64(long instance, long value, IntPtr setterMethodPtr) { }
    }
}

namespace UnityEngineInternal
{
    public static class BootstrapHelpers
    {
        // Id 0 stands for no type: the list starts with one null entry.
        public static void FillTypeMaps(ref Dictionary<Type, int> typeToTypeId, ref List<Type> typeIdToType)
        {
            typeToTypeId = new Dictionary<Type, int>();
            typeIdToType = new List<Type> { null };
        }
    }
}
