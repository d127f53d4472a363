/*
 * Lists six Unity message method names in one shared static array.
 */
namespace WinRTBridge
{
    internal static class OptimizedFunctions
    {
        internal static string[] functionStrings = new string[] { "Update", "LateUpdate", "OnGUI", "FixedUpdate", "Start", "Awake" };
    }
}
