// Stand-in for the Windows Runtime metadata types that the bridge names. They exist only on
// Windows; here they are plain declarations with no behaviour, so the bridge compiles and runs.
using System;

namespace Windows.Foundation
{
    public interface IStringable
    {
        string ToString();
    }
}

namespace Windows.Foundation.Metadata
{
    public enum MarshalingType { None = 1, Agile = 2, Standard = 3, InvalidMarshaling = 0 }

    public enum ThreadingModel { STA = 1, MTA = 2, Both = 3, InvalidThreading = 0 }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ActivatableAttribute : Attribute
    {
        public ActivatableAttribute(uint version) { }
        public ActivatableAttribute(Type type, uint version) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class StaticAttribute : Attribute
    {
        public StaticAttribute(Type type, uint version) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MarshalingBehaviorAttribute : Attribute
    {
        public MarshalingBehaviorAttribute(MarshalingType behavior) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ThreadingAttribute : Attribute
    {
        public ThreadingAttribute(ThreadingModel model) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class VersionAttribute : Attribute
    {
        public VersionAttribute(uint version) { }
    }
}

namespace Windows.UI.Xaml.Interop
{
    public struct TypeName
    {
    }
}

namespace Windows.ApplicationModel
{
    public static class Package
    {
    }
}
