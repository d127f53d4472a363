/*
 * Drives the bridge's weaver-style serializers from the player's side. Function pointers to the
 * player's write, read, align, pointer and struct callbacks are registered with the runtime. The
 * static SerializedStateWriter, SerializedStateReader and PPtrRemapper instances then route calls
 * through those callbacks. The second test fills a NamedSerializationTransferFunctions table whose
 * entries record each named write; once reading is set, they replay those entries in order and
 * hand out unmanaged memory that the bridge returns through freeTemporaryMemory. buffer must be
 * assigned before any callback runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Host;
using UnityEngine;
using UnityEngine.Serialization;
using WinRTBridge;
using Xunit;

namespace Tests
{
    public unsafe class WeaverSerializationTests
    {
        /// <summary>
        /// The Setup methods on this runtime take raw function addresses.
        /// </summary>
        static readonly BridgeRuntime Runtime = BridgeRuntime.GetInstance();
        /// <summary>
        /// Assigned by the first test; the callbacks read it when they are called, not when they
        /// are created.
        /// </summary>
        static ScriptBuffer buffer;
        /// <summary>
        /// Each struct callback adds its kind and pointer when writing, and "read" plus its kind
        /// when reading.
        /// </summary>
        static readonly List<string> Structs = new List<string>();

        // The player's callbacks, of the bridge's own delegate types, kept alive here.
        static readonly Serialization_Align WriteAlign = () => buffer.Write(0, 0, true);
        static readonly SerializationWeaverWriter_Write Write = (ptr, size) => buffer.Write(ptr, size, false);
        static readonly SerializationWeaverWriter_WritePPtr WritePPtr = id => buffer.WriteInt(id);
        /// <summary>
        /// Same order as the Setup arguments: style, offset, curve, gradient.
        /// </summary>
        static readonly SerializationWeaverWriter_WriteStruct[] WriteStructs = { Writing("style"), Writing("offset"), Writing("curve"), Writing("gradient") };
        static readonly SerializationWeaverReader_Align ReadAlign = () => buffer.Read(0, 0, true);
        static readonly SerializationWeaverReader_Read Read = (ptr, size) => buffer.Read(ptr, size, false);
        static readonly SerializationWeaverReader_ReadPPtr ReadPPtr = () => buffer.ReadPPtr();
        static readonly SerializationWeaverReader_ReadStruct[] ReadStructs = { Reading("style"), Reading("offset"), Reading("curve"), Reading("gradient") };
        static readonly SerializationWeaverRemapper_GetScriptingWrapper Remap = id => buffer.Remap(id);

        static SerializationWeaverWriter_WriteStruct Writing(string kind) => ptr => Structs.Add(kind + " " + ptr);
        static SerializationWeaverReader_ReadStruct Reading(string kind) => ptr => Structs.Add("read " + kind);
        /// <summary>
        /// Cast to int because that is the type the Setup methods take.
        /// </summary>
        static int Address(Delegate d) => (int) Marshal.GetFunctionPointerForDelegate(d);

        [Fact]
        public void WeaverStateRoundTripsThroughThePlayersCallbacks()
        {
            buffer = new ScriptBuffer();
            var keeper = new GameObject { m_InstanceID = 42 };
            buffer.Objects[42] = keeper;
            // Instance 42 can be read back as keeper and remapped to a new object with id 142.
            buffer.Replacements[42] = new GameObject { m_InstanceID = 142 };
            var w = WriteStructs.Select(Address).ToArray();
            var r = ReadStructs.Select(Address).ToArray();
            Runtime.SetupSerializationWriter(Address(WriteAlign), Address(Write), Address(WritePPtr), w[0], w[1], w[2], w[3]);
            Runtime.SetupSerializationReader(Address(ReadAlign), Address(Read), Address(ReadPPtr), r[0], r[1], r[2], r[3]);
            Runtime.SetupSerializationRemapper(Address(Remap));

            var writer = SerializedStateWriter.Instance;
            writer.WriteString("héllo");
            // Written as null, it reads back below as an empty string.
            writer.WriteString(null);
            writer.WriteArrayOfByte(new byte[] { 1, 2, 3 });
            writer.WriteListOfByte(new List<byte> { 4 });
            // A null byte array reads back as an empty one.
            writer.WriteArrayOfByte(null);
            writer.Align();
            writer.WriteInt32(-5);
            writer.WriteUnityEngineObject(keeper);
            writer.WriteGUIStyle(new GUIStyle { m_Ptr = (IntPtr) 0x10 });
            writer.WriteRectOffset(new RectOffset { m_Ptr = (IntPtr) 0x20 });
            writer.WriteAnimationCurve(new AnimationCurve((IntPtr) 0x30));
            // A null curve still calls the curve callback, with pointer 0.
            writer.WriteAnimationCurve(null);
            writer.WriteGradient(new Gradient { m_Ptr = (IntPtr) 0x40 });

            var reader = SerializedStateReader.Instance;
            Assert.Equal("héllo", reader.ReadString());
            Assert.Equal("", reader.ReadString());
            Assert.Equal(new byte[] { 1, 2, 3 }, reader.ReadArrayOfByte());
            Assert.Equal(new List<byte> { 4 }, reader.ReadListOfByte());
            Assert.Empty(reader.ReadArrayOfByte());
            reader.Align();
            Assert.Equal(-5, reader.ReadInt32());
            Assert.Same(keeper, reader.ReadUnityEngineObject());
            Assert.IsType<GUIStyle>(reader.ReadGUIStyle());
            Assert.IsType<RectOffset>(reader.ReadRectOffset());
            Assert.IsType<AnimationCurve>(reader.ReadAnimationCurve());
            Assert.IsType<Gradient>(reader.ReadGradient());
            // The write callbacks get each native pointer, from 0x10 as 16 to 0x40 as 64, and 0
            // for the null curve. Each read calls its kind's callback once.
            Assert.Equal(new[] { "style 16", "offset 32", "curve 48", "curve 0", "gradient 64", "read style", "read offset", "read curve", "read gradient" }, Structs);

            var remapper = PPtrRemapper.Instance;
            Assert.Same(buffer.Replacements[42], remapper.GetNewInstanceToReplaceOldInstance(keeper));
            // Anything that is not an engine object gets no replacement.
            Assert.Null(remapper.GetNewInstanceToReplaceOldInstance("not an engine object"));
            Player.Bridge.Utils.CanExecuteSerializationCallbacks = true;
            // The remapper reports the same flag that Utils sets.
            Assert.True(remapper.CanExecuteSerializationCallbacks() && Player.Bridge.Utils.CanExecuteSerializationCallbacks);
            Player.Bridge.Utils.CanExecuteSerializationCallbacks = false;
            Assert.False(remapper.CanExecuteSerializationCallbacks());
        }

        // The player's named transfer functions: writing appends (kind, name, value), reading
        // takes the entries back in order and checks kind and name.
        static readonly List<(string Kind, IntPtr Name, object Value)> Entries = new List<(string, IntPtr, object)>();
        /// <summary>
        /// HandedOut lists memory given to the bridge while reading; Freed lists what came back
        /// through freeTemporaryMemory.
        /// </summary>
        static readonly List<IntPtr> HandedOut = new List<IntPtr>(), Freed = new List<IntPtr>();
        static readonly Dictionary<int, UnityEngine.Object> Objects = new Dictionary<int, UnityEngine.Object>();
        /// <summary>
        /// When set, every transfer function replays entries instead of recording them.
        /// </summary>
        static bool reading;
        /// <summary>
        /// Index of the next entry to replay; it only ever increases.
        /// </summary>
        static int next;

        static readonly NamedSerializationTransferFunctions Table = new NamedSerializationTransferFunctions
        {
            alignTransfer = () => Mark("align", IntPtr.Zero),
            sbyteTransfer = Value<sbyte>,
            byteTransfer = Value<byte>,
            charTransfer = Value<char>,
            int16Transfer = Value<short>,
            uint16Transfer = Value<ushort>,
            int32Transfer = Value<int>,
            uint32Transfer = Value<uint>,
            int64Transfer = Value<long>,
            uint64Transfer = Value<ulong>,
            singleTransfer = Value<float>,
            doubleTransfer = Value<double>,
            booleanTransfer = (d, n) => Kind("bool", d, n),
            stringTransfer = (d, n) =>
            {
                // On reading, the stored string is copied to unmanaged memory and that address is
                // given to the bridge, which must free it.
                if (reading)
                    *d = (char*) HandOut(Marshal.StringToHGlobalUni((string) Next("string", n)));
                else
                    Mark("string", n, Marshal.PtrToStringUni((IntPtr) (*d)));
            },
            byteArrayTransfer = (d, length, n) =>
            {
                if (!reading)
                {
                    // On writing, *length bytes are copied out of the bridge's buffer into a
                    // managed array.
                    var bytes = new byte[*length];
                    Marshal.Copy((IntPtr) (*d), bytes, 0, *length);
                    Mark("bytes", n, bytes);
                    return;
                }
                var stored = (byte[]) Next("bytes", n);
                *d = (byte*) HandOut(Marshal.AllocHGlobal(*length = stored.Length));
                Marshal.Copy(stored, 0, (IntPtr) (*d), stored.Length);
            },
            unityEngineObjectTransfer = (d, n) => *d = GCHandledObjects.ObjectToGCHandle(Objects[(int) Next("pptr", n)]),
            pptrTransfer = (d, n) => Kind("pptr", d, n),
            animationCurveTransfer = (p, n) => Mark("curve", n, p),
            gradientTransfer = (p, n) => Mark("gradient", n, p),
            guiStyleTransfer = (p, n) => Mark("style", n, p),
            rectOffsetTransfer = (p, n) => Mark("offset", n, p),
            matrix4x4Transfer = Value<Matrix4x4>,
            color32Transfer = Value<Color32>,
            beginMetaGroup = n => Mark("meta", n),
            endMetaGroup = () => Mark("end", IntPtr.Zero),
            beginSequenceGroup = (n, length) => Kind("sequence", length, n),
            freeTemporaryMemory = p =>
            {
                Freed.Add((IntPtr) p);
                Marshal.FreeHGlobal((IntPtr) p);
            },
        };

        /// <summary>
        /// Returns the next entry's value. It throws if the reader asks for a different kind or
        /// name than was written, so any order mismatch fails the test.
        /// </summary>
        static object Next(string kind, IntPtr name)
        {
            var entry = Entries[next++];
            if (entry.Kind != kind || entry.Name != name)
                throw new InvalidOperationException(kind + " read where " + entry.Kind + " was written");
            return entry.Value;
        }

        static IntPtr HandOut(IntPtr memory)
        {
            HandedOut.Add(memory);
            return memory;
        }

        /// <summary>
        /// The kind is the CLR type name, e.g. Int32 for int, so a write and a read of the same T
        /// match.
        /// </summary>
        static void Value<T>(T* data, IntPtr name) where T : unmanaged => Kind(typeof(T).Name, data, name);

        static void Kind<T>(string kind, T* data, IntPtr name) where T : unmanaged
        {
            if (reading)
                *data = (T) Next(kind, name);
            else
                Mark(kind, name, *data);
        }

        /// <summary>
        /// For entries without a value: on writing it records the entry, on reading it only checks
        /// kind and name.
        /// </summary>
        static void Mark(string kind, IntPtr name, object value = null)
        {
            if (reading)
                Next(kind, name);
            else
                Entries.Add((kind, name, value));
        }

        [Fact]
        public void NamedStateRoundTripsThroughThePlayersTransferTable()
        {
            var keeper = new GameObject { m_InstanceID = 42 };
            Objects[42] = keeper;
            // The table is marshalled into unmanaged memory for the Setup calls and freed straight
            // after them, before any transfer runs.
            IntPtr table = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NamedSerializationTransferFunctions)));
            Marshal.StructureToPtr(Table, table, false);
            Runtime.SetupNamedSerializationWriter((int) table);
            Runtime.SetupNamedSerializationReader((int) table);
            Marshal.FreeHGlobal(table);
            // Every named value uses the same name pointer, 5, which Next's name check compares.
            var name = (IntPtr) 5;
            var color = new Color32 { r = 1, g = 2, b = 3, a = 4 };
            var matrix = new Matrix4x4 { m00 = 1, m03 = 5, m33 = 2 };

            var w = SerializedNamedStateWriter.Instance;
            w.WriteBoolean(true, name);
            w.WriteSByte(-2, name);
            w.WriteByte(200, name);
            w.WriteChar('é', name);
            w.WriteInt16(-300, name);
            w.WriteUInt16(60000, name);
            w.WriteInt32(-70000, name);
            w.WriteUInt32(3000000000, name);
            w.WriteInt64(-1L << 40, name);
            w.WriteUInt64(ulong.MaxValue, name);
            w.WriteSingle(1.5f, name);
            w.WriteDouble(-2.25, name);
            w.WriteString("héllo", name);
            w.WriteArrayOfByte(new byte[] { 1, 2, 3 }, name);
            // A one-byte array written here is read back below through ReadListOfByte.
            w.WriteArrayOfByte(new byte[] { 4 }, name);
            w.WriteUnityEngineObject(keeper, name);
            w.WriteColor32(color, name);
            w.WriteMatrix4x4(ref matrix, name);
            w.WriteAnimationCurve(new AnimationCurve((IntPtr) 0x30), name);
            w.WriteGradient(null, name);
            w.WriteGUIStyle(new GUIStyle { m_Ptr = (IntPtr) 0x50 }, name);
            w.WriteRectOffset(new RectOffset { m_Ptr = (IntPtr) 0x60 }, name);
            w.BeginMetaGroup(name);
            w.WriteListOfByte(new List<byte> { 7, 8 }, name);
            w.EndMetaGroup();
            w.Align();
            // Entries 18 to 21 are the curve, gradient, style and offset pointers, with zero for
            // the null gradient.
            Assert.Equal(new object[] { (IntPtr) 0x30, IntPtr.Zero, (IntPtr) 0x50, (IntPtr) 0x60 }, Entries.Skip(18).Take(4).Select(e => e.Value));

            // From here on, every transfer function replays Entries instead of recording.
            reading = true;
            var r = SerializedNamedStateReader.Instance;
            Assert.Equal((true, (sbyte) -2, (byte) 200, 'é', (short) -300, (ushort) 60000), (r.ReadBoolean(name), r.ReadSByte(name), r.ReadByte(name), r.ReadChar(name), r.ReadInt16(name), r.ReadUInt16(name)));
            Assert.Equal((-70000, 3000000000, -1L << 40, ulong.MaxValue, 1.5f, -2.25), (r.ReadInt32(name), r.ReadUInt32(name), r.ReadInt64(name), r.ReadUInt64(name), r.ReadSingle(name), r.ReadDouble(name)));
            Assert.Equal("héllo", r.ReadString(name));
            Assert.Equal(new byte[] { 1, 2, 3 }, r.ReadArrayOfByte(name));
            Assert.Equal(new List<byte> { 4 }, r.ReadListOfByte(name));
            // On reading, the object comes through unityEngineObjectTransfer, which looks its id
            // up in Objects.
            Assert.Same(keeper, r.ReadUnityEngineObject(name));
            Assert.Equal(color, r.ReadColor32(name));
            Assert.Equal(matrix, r.ReadMatrix4x4(name));
            Assert.All(new object[] { r.ReadAnimationCurve(name), r.ReadGradient(name), r.ReadGUIStyle(name), r.ReadRectOffset(name) }, Assert.NotNull);
            // The list reached the player as a sequence of unnamed bytes closed by EndMetaGroup.
            r.BeginMetaGroup(name);
            Assert.Equal(2, r.BeginSequenceGroup(name));
            Assert.Equal(((byte) 7, (byte) 8), (r.ReadByte(IntPtr.Zero), r.ReadByte(IntPtr.Zero)));
            r.EndMetaGroup();
            r.EndMetaGroup();
            r.Align();
            // Three blocks were handed out, one for the string and one for each byte array, and
            // the bridge freed each of them in the same order.
            Assert.Equal(3, HandedOut.Count);
            Assert.Equal(HandedOut, Freed);
        }
    }
}
