// Example host: does the native player's part against the bridge and no more. The player owns
// the byte buffer that scripts are serialized into, its table of engine objects by instance id,
// and the callbacks it hands to the bridge.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BridgeInterface;

namespace Host
{
    public static class UnityPlayer
    {
        [DllImport("UnityPlayer")]
        public static extern void UnityPlayer_SetNextCall(long result, double realResult, long exception);

        [DllImport("UnityPlayer")]
        public static extern long UnityPlayer_LastArgument(int index);
    }

    /// <summary>
    /// The player's side of script serialization: Write appends to Bytes, Read takes from them in
    /// the same order; align pads to four bytes. Engine objects travel as their instance ids.
    /// </summary>
    public sealed class ScriptBuffer
    {
        public readonly List<byte> Bytes = new List<byte>();
        public readonly Dictionary<int, UnityEngine.Object> Objects = new Dictionary<int, UnityEngine.Object>();
        public readonly Dictionary<int, UnityEngine.Object> Replacements = new Dictionary<int, UnityEngine.Object>();
        public readonly List<int> StructPointers = new List<int>();
        int position;

        public unsafe void Write(int ptr, int size, bool align)
        {
            for (int i = 0; i < size; ++i)
                Bytes.Add(((byte*) ptr)[i]);
            if (align)
                while (Bytes.Count % 4 != 0)
                    Bytes.Add(0);
        }

        public unsafe void WriteInt(int value) => Write((int) &value, 4, false);
        public void TransferStruct(int ptr) => StructPointers.Add(ptr);

        public unsafe void Read(int ptr, int size, bool align)
        {
            for (int i = 0; i < size; ++i)
                ((byte*) ptr)[i] = Bytes[position++];
            if (align)
                position = (position + 3) & ~3;
        }

        public unsafe int ReadInt()
        {
            int value;
            Read((int) &value, 4, false);
            return value;
        }

        public long ReadPPtr()
        {
            int id = ReadInt();
            return WinRTBridge.GCHandledObjects.ObjectToGCHandle(id != 0 ? Objects[id] : null);
        }

        public long Remap(int instanceId) => WinRTBridge.GCHandledObjects.ObjectToGCHandle(Replacements[instanceId]);

        public ISerializationWriter CreateWriter(IBridge bridge) =>
            bridge.CreateSerializationWriter(Write, WriteInt, TransferStruct, TransferStruct, WriteInt);

        public ISerializationReader CreateReader(IBridge bridge) =>
            bridge.CreateSerializationReader(Read, ReadPPtr, TransferStruct, TransferStruct, ReadInt);
    }
}
