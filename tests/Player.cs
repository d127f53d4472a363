using System.Collections.Generic;
using BridgeInterface;
using WinRTBridge;

namespace Tests
{
    /// <summary>
    /// The player's part in the tests: the bridge it reaches through GetInstance, and the
    /// handler and logger it installs.
    /// </summary>
    static class Player
    {
        public static readonly IBridge Bridge = BridgeRuntime.GetInstance();
        public static readonly List<string> Log = new List<string>();
        public static readonly List<long> Handled = new List<long>();
        static readonly ExceptionHandler Handler = Handled.Add;
        static readonly ExceptionLogger Logger = (handle, description) => Log.Add(description);

        public static long Handle(object o) => GCHandledObjects.ObjectToGCHandle(o);
        public static object Target(long handle) => GCHandledObjects.GCHandleToObject(handle);

        public static List<string> CaptureLog()
        {
            Bridge.ExceptionHandling.Initialize(Handler, Logger);
            Log.Clear();
            Handled.Clear();
            return Log;
        }
    }
}
