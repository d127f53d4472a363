// Stand-in for the engine's managed API (serialization contracts and their holders): plain, no engine behaviour.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public interface ISerializedStateReader
    {
        void Align();
        int ReadInt32();
        string ReadString();
        object ReadUnityEngineObject();
        object ReadGUIStyle();
        object ReadRectOffset();
        object ReadAnimationCurve();
        object ReadGradient();
        byte[] ReadArrayOfByte();
        List<byte> ReadListOfByte();
    }

    public interface ISerializedStateWriter
    {
        void Align();
        void WriteInt32(int value);
        void WriteString(string value);
        void WriteUnityEngineObject(object value);
        void WriteGUIStyle(object value);
        void WriteRectOffset(object value);
        void WriteAnimationCurve(object value);
        void WriteGradient(object value);
        void WriteArrayOfByte(byte[] value);
        void WriteListOfByte(List<byte> value);
    }

    public interface IPPtrRemapper
    {
        object GetNewInstanceToReplaceOldInstance(object value);
        bool CanExecuteSerializationCallbacks();
    }

    public interface ISerializedNamedStateReader
    {
        void Align();
        bool ReadBoolean(IntPtr fieldName);
        sbyte ReadSByte(IntPtr fieldName);
        byte ReadByte(IntPtr fieldName);
        char ReadChar(IntPtr fieldName);
        short ReadInt16(IntPtr fieldName);
        ushort ReadUInt16(IntPtr fieldName);
        int ReadInt32(IntPtr fieldName);
        uint ReadUInt32(IntPtr fieldName);
        long ReadInt64(IntPtr fieldName);
        ulong ReadUInt64(IntPtr fieldName);
        float ReadSingle(IntPtr fieldName);
        double ReadDouble(IntPtr fieldName);
        string ReadString(IntPtr fieldName);
        object ReadUnityEngineObject(IntPtr fieldName);
        AnimationCurve ReadAnimationCurve(IntPtr fieldName);
        Gradient ReadGradient(IntPtr fieldName);
        GUIStyle ReadGUIStyle(IntPtr fieldName);
        RectOffset ReadRectOffset(IntPtr fieldName);
        Color32 ReadColor32(IntPtr fieldName);
        Matrix4x4 ReadMatrix4x4(IntPtr fieldName);
        byte[] ReadArrayOfByte(IntPtr fieldName);
        List<byte> ReadListOfByte(IntPtr fieldName);
        void BeginMetaGroup(IntPtr name);
        void EndMetaGroup();
        int BeginSequenceGroup(IntPtr name);
    }

    public interface ISerializedNamedStateWriter
    {
        void Align();
        void WriteBoolean(bool data, IntPtr fieldName);
        void WriteSByte(sbyte data, IntPtr fieldName);
        void WriteByte(byte data, IntPtr fieldName);
        void WriteChar(char data, IntPtr fieldName);
        void WriteInt16(short data, IntPtr fieldName);
        void WriteUInt16(ushort data, IntPtr fieldName);
        void WriteInt32(int data, IntPtr fieldName);
        void WriteUInt32(uint data, IntPtr fieldName);
        void WriteInt64(long data, IntPtr fieldName);
        void WriteUInt64(ulong data, IntPtr fieldName);
        void WriteSingle(float data, IntPtr fieldName);
        void WriteDouble(double data, IntPtr fieldName);
        void WriteString(string data, IntPtr fieldName);
        void WriteUnityEngineObject(Object data, IntPtr fieldName);
        void WriteAnimationCurve(AnimationCurve data, IntPtr fieldName);
        void WriteGradient(Gradient data, IntPtr fieldName);
        void WriteGUIStyle(GUIStyle data, IntPtr fieldName);
        void WriteRectOffset(RectOffset data, IntPtr fieldName);
        void WriteColor32(Color32 data, IntPtr fieldName);
        void WriteMatrix4x4(ref Matrix4x4 data, IntPtr fieldName);
        void WriteArrayOfByte(byte[] byteArray, IntPtr fieldName);
        void WriteListOfByte(List<byte> byteList, IntPtr fieldName);
        void BeginMetaGroup(IntPtr name);
        void EndMetaGroup();
        void BeginSequenceGroup(IntPtr name, int sequenceLength);
    }
}

namespace UnityEngine.Serialization
{
    // Process-wide holders: the bridge installs its reader, writer and remapper here.
    public static class SerializedStateReader
    {
        public static ISerializedStateReader Instance { get; private set; }

        public static void SetInstance(ISerializedStateReader instance) { Instance = instance; }
    }

    public static class SerializedStateWriter
    {
        public static ISerializedStateWriter Instance { get; private set; }

        public static void SetInstance(ISerializedStateWriter instance) { Instance = instance; }
    }

    public static class PPtrRemapper
    {
        public static IPPtrRemapper Instance { get; private set; }

        public static void SetInstance(IPPtrRemapper instance) { Instance = instance; }
    }

    public static class SerializedNamedStateReader
    {
        public static ISerializedNamedStateReader Instance { get; private set; }

        public static void SetInstance(ISerializedNamedStateReader instance) { Instance = instance; }
    }

    public static class SerializedNamedStateWriter
    {
        public static ISerializedNamedStateWriter Instance { get; private set; }

        public static void SetInstance(ISerializedNamedStateWriter instance) { Instance = instance; }
    }
}
