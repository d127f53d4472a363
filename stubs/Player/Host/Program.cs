// Example host: starts the bridge the way the native player does and prints what it did.
using System;
using System.Runtime.InteropServices;
using BridgeInterface;
using WinRTBridge;

namespace Host
{
    static class Program
    {
        static IntPtr Slot(IntPtr table, int index) => Marshal.ReadIntPtr(table, index * IntPtr.Size);

        static unsafe int Main()
        {
            var runtime = BridgeRuntime.GetInstance();
            IBridge bridge = runtime;
            bridge.ExceptionHandling.Initialize(
                handle => Console.WriteLine("player: script exception, handle " + handle),
                (handle, description) => Console.WriteLine("player log: " + description.Split('\n')[0]));

            int metadata = bridge.Utils.LoadAssemblies("UnityEngine.dll\nAssembly-CSharp.dll");
            if (metadata == 0)
            {
                Console.WriteLine(bridge.Utils.LoadAssembliesError);
                return 1;
            }
            Console.WriteLine("LoadAssemblies: metadata at 0x" + metadata.ToString("x"));
            bridge.Utils.SetupDelegates();
            Console.WriteLine("SetupDelegates: player entry points bound, platform invoke " + bridge.Utils.IsPlatformInvokeSupported());

            IntPtr table = Marshal.AllocHGlobal(37 * IntPtr.Size);
            bridge.MethodTools.InitializeFunctionTable((int) table);
            int heroTypeId = WinRTTypeInformation.GetTypeIdFromType(typeof(Hero));
            long hero = ((delegate* unmanaged[Cdecl]<int, long>) Slot(table, 24))(heroTypeId);
            Console.WriteLine("function table: created " + GCHandledObjects.GCHandleToObject(hero) + " from type id " + heroTypeId);
            IntPtr info = Marshal.AllocHGlobal(7 * IntPtr.Size);
            ((delegate* unmanaged[Cdecl]<int, IntPtr, void>) Slot(table, 23))(heroTypeId, info);
            Console.WriteLine("function table: type info name " + Marshal.PtrToStringUni(Marshal.ReadIntPtr(info))
                + ", Update " + (Marshal.ReadIntPtr(info, IntPtr.Size) != IntPtr.Zero ? "found" : "missing")
                + ", OnGUI " + (Marshal.ReadIntPtr(info, 3 * IntPtr.Size) != IntPtr.Zero ? "found" : "missing"));
            IntPtr message = Marshal.StringToHGlobalAnsi("thrown through the table");
            long thrown = ((delegate* unmanaged[Cdecl]<IntPtr, long>) Slot(table, 29))(message);
            var exception = (Exception) GCHandledObjects.GCHandleToObject(thrown);
            Console.WriteLine("function table: ThrowNewException gave " + exception.GetType().Name + ": " + exception.Message);
            GCHandledObjects.FreeRetainedGCHandledObject(thrown);

            var buffer = new ScriptBuffer();
            var target = new UnityEngine.GameObject { m_InstanceID = 42 };
            buffer.Objects[42] = target;
            var source = new Hero { level = 7, title = "Ada", target = target, scores = new[] { 3, 1, 4 } };
            source.inventory.items.Add("lamp");
            runtime.MonoBehaviourSerialization.SetNativeWriter(buffer.CreateWriter(bridge));
            runtime.MonoBehaviourSerialization.Serialize(GCHandledObjects.ObjectToGCHandle(source));
            var copy = new Hero();
            runtime.MonoBehaviourSerialization.SetNativeReader(buffer.CreateReader(bridge));
            runtime.MonoBehaviourSerialization.Deserialize(GCHandledObjects.ObjectToGCHandle(copy));
            Console.WriteLine("serialization: " + buffer.Bytes.Count + " bytes; read back level " + copy.level + ", title " + copy.title
                + ", scores " + string.Join(",", copy.scores) + ", item " + copy.inventory.items[0] + ", target id " + copy.target.GetInstanceID());

            var texture = new UnityEngine.Texture2D();
            UnityPlayer.UnityPlayer_SetNextCall(GCHandledObjects.ObjectToGCHandle(texture), 0, 0);
            object result = UnityEngineProxy.InternalCalls.Shader_CUSTOM_GetGlobalTexture(5);
            Console.WriteLine("engine call: Shader_CUSTOM_GetGlobalTexture(5) returned " + (ReferenceEquals(result, texture) ? "the player's texture" : "something else")
                + ", the player saw nameID " + UnityPlayer.UnityPlayer_LastArgument(0));
            return 0;
        }
    }
}
