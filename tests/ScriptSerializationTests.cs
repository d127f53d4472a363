/*
 * Exercises the bridge's script serialization from the player's side. A script's fields go out
 * through a writer built on a ScriptBuffer's callbacks and come back into a fresh object through a
 * matching reader. Engine object references are swapped by a remapper, and read failures reach the
 * exception logger. Each test sets the native writer, reader or remapper on
 * IMonoBehaviourSerialization before calling Serialize, Deserialize or Remap with a GC handle to
 * the script, so that order is required. The sample classes fix which fields the gatherer must
 * pick up and in what order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridgeInterface;
using Host;
using UnityEngine;
using WinRTBridge;
using Xunit;
using static Tests.Player;

namespace Tests
{
    // The bridge matches this attribute by its name only.
    sealed class SerializeField : Attribute
    {
    }

    /// <summary>
    /// Its public field must be listed ahead of every field Rules declares.
    /// </summary>
    class RulesBase : MonoBehaviour
    {
        public int inherited;
    }

    /// <summary>
    /// A struct without [Serializable], so Rules.pair is expected to be left out.
    /// </summary>
    struct Pair
    {
        public int a, b;
    }

    /// <summary>
    /// A class without [Serializable], so Rules.loose is expected to be left out.
    /// </summary>
    class Unmarked
    {
    }

    /// <summary>
    /// Only inherited, plain, marked, numbers, objects, engineStruct, curve, nested, mood and text
    /// are expected to be gathered. Private unmarked, static, readonly and [NonSerialized] fields
    /// are rejected. So are multidimensional and jagged arrays, nested collections, double
    /// collections, dictionaries, interfaces, delegates, unmarked structs and classes, and long.
    /// </summary>
    class Rules : RulesBase
    {
        public int plain;
        /// <summary>
        /// Private, but marked with the local SerializeField, so it is gathered, unlike hidden.
        /// </summary>
        [SerializeField] int marked;
        int hidden;
        public static int shared;
        public readonly int fixedValue;
        [NonSerialized] public int skipped;
        public int[] numbers;
        public List<GameObject> objects;
        public Vector3 engineStruct;
        public AnimationCurve curve;
        public Inventory nested;
        public Mood mood;
        public string text;
        public int[,] grid;
        public int[][] jagged;
        public List<int[]> listOfArrays;
        public List<List<int>> listOfLists;
        public double[] doubles;
        public List<double> doubleList;
        public Dictionary<int, int> map;
        public IDisposable contract;
        public Action callback;
        public Pair pair;
        public long wide;
        public Unmarked loose;
    }

    /// <summary>
    /// Field values are chosen so each write size can be traced in the alignment test; spare starts
    /// null.
    /// </summary>
    class Packed : MonoBehaviour
    {
        public byte[] bytes = { 1, 2, 3 };
        public List<string> names = new List<string> { "a" };
        public Vector3[] points = { new Vector3(), new Vector3() };
        public bool flag;
        public Inventory spare;
    }

    /// <summary>
    /// Holds engine objects in each shape the remapper walks: a field, an array with a null, a
    /// list, a nested object and a list of nested objects. stray has no replacement.
    /// </summary>
    class Party : MonoBehaviour
    {
        public GameObject leader;
        public GameObject[] guards;
        public List<GameObject> followers;
        public Inventory pack;
        public List<Inventory> packs;
        public GameObject stray;
        public GameObject last;
    }

    public class ScriptSerializationTests
    {
        /// <summary>
        /// Reads the serialization service afresh on each use.
        /// </summary>
        static IMonoBehaviourSerialization Scripts => BridgeRuntime.GetInstance().MonoBehaviourSerialization;

        [Fact]
        public void ScriptFieldsRoundTripThroughThePlayersCallbacks()
        {
            // The buffer's write callbacks feed the writer and its read callbacks feed the reader,
            // in the same order.
            var buffer = new ScriptBuffer();
            var structs = new List<string>();
            // Registers the object under its instance id so ReadPPtr can return this same
            // instance, which the Assert.Same on target checks.
            GameObject Known(int id) => (GameObject) (buffer.Objects[id] = new GameObject { m_InstanceID = id });
            var source = new Hero
            {
                level = 7, speed = 1.5f, weight = 80.25, title = "Adá", alive = true, rank = 200, mood = Mood.Angry,
                scores = new[] { 3, 1, 4 }, history = new List<float> { 0.5f, 2f }, target = Known(42),
                allies = new[] { Known(43), null }, position = new Vector3(1, 2, 3), curve = new AnimationCurve((IntPtr) 0x300),
                style = new GUIStyle { m_Ptr = (IntPtr) 0x100 }, margin = new RectOffset { m_Ptr = (IntPtr) 0x200 },
            };
            source.inventory.gold = 9;
            source.inventory.items.Add("lamp");
            source.inventory.keeper = Known(44);
            // Installs Player's handler and logger and clears both lists, so logged holds only
            // what this round trip reports.
            var logged = Player.CaptureLog();

            // The style and offset callbacks record each pointer they receive, tagged with its
            // kind, for the check at the end.
            var writer = Player.Bridge.CreateSerializationWriter(buffer.Write, buffer.WriteInt, p => structs.Add("style " + p), p => structs.Add("offset " + p), buffer.WriteInt);
            Scripts.SetNativeWriter(writer);
            Scripts.Serialize(Handle(source));
            var reader = Player.Bridge.CreateSerializationReader(buffer.Read, buffer.ReadPPtr, p => structs.Add("style " + p), p => structs.Add("offset " + p), buffer.ReadInt);
            var copy = new Hero();
            Scripts.SetNativeReader(reader);
            // The copy must be a fresh Hero: Deserialize reads the buffer back in the order
            // Serialize wrote it.
            Scripts.Deserialize(Handle(copy));

            Assert.Empty(logged);
            // Covers a non-ASCII string and a byte of 200, above the sbyte range.
            Assert.Equal((7, 1.5f, 80.25, "Adá", true, (byte) 200, Mood.Angry), (copy.level, copy.speed, copy.weight, copy.title, copy.alive, copy.rank, copy.mood));
            Assert.Equal(new[] { 3, 1, 4 }, copy.scores);
            Assert.Equal(new[] { 0.5f, 2f }, copy.history);
            Assert.Equal((9, "lamp", 44), (copy.inventory.gold, copy.inventory.items.Single(), copy.inventory.keeper.GetInstanceID()));
            Assert.Same(source.target, copy.target);
            // Null array elements survive the round trip.
            Assert.Equal(new[] { source.allies[0], null }, copy.allies);
            Assert.Equal(new Vector3(1, 2, 3), copy.position);
            // The curve comes back carrying the same native pointer, 0x300.
            Assert.Equal((IntPtr) 0x300, copy.curve.m_Ptr);

            // The stand-in GUIStyle and RectOffset are not [Serializable], so Hero's style and margin
            // are not gathered: their branches are reached directly.
            ((WinRTSerializationWriter) writer).WriteValue(typeof(GUIStyle), source.style);
            ((WinRTSerializationWriter) writer).WriteValue(typeof(RectOffset), source.margin);
            Assert.IsType<GUIStyle>(((SerializationReader2) reader).ReadValue(typeof(GUIStyle)));
            Assert.IsType<RectOffset>(((SerializationReader2) reader).ReadValue(typeof(RectOffset)));
            // Writing reports 0x100 as 256 and 0x200 as 512, while reading hands the callbacks 0.
            // Distinct folds repeated reports into one.
            Assert.Equal(new[] { "style 256", "offset 512", "style 0", "offset 0" }, structs.Distinct());
        }

        [Fact]
        public void RemapSwapsEngineObjectsInFieldsArraysListsAndNestedObjects()
        {
            var buffer = new ScriptBuffer();
            // Each old id n gets a replacement with id n + 100 in buffer.Replacements, so id 1
            // becomes 101.
            GameObject Old(int id)
            {
                buffer.Replacements[id] = new GameObject { m_InstanceID = id + 100 };
                return new GameObject { m_InstanceID = id };
            }
            var party = new Party
            {
                leader = Old(1), guards = new[] { Old(2), null }, followers = new List<GameObject> { Old(3) },
                pack = new Inventory { keeper = Old(4) }, packs = new List<Inventory> { new Inventory { keeper = Old(5) } },
                stray = new GameObject { m_InstanceID = 9 }, last = Old(6),
            };
            var logged = Player.CaptureLog();

            // The remapper must be set before Remap walks the script.
            Scripts.SetNativeRemapper(buffer.Remap);
            Scripts.Remap(Handle(party));

            var remapped = new[] { party.leader, party.guards[0], party.followers[0], party.pack.keeper, party.packs[0].keeper, party.last };
            Assert.Equal(new[] { 101, 102, 103, 104, 105, 106 }, remapped.Select(o => o.GetInstanceID()));
            // A null array element is skipped, not remapped.
            Assert.Null(party.guards[1]);
            // No replacement for 9: that field is logged and kept, the rest go on.
            Assert.Equal(9, party.stray.GetInstanceID());
            // The one log entry names the type and the field that failed.
            Assert.Contains("Error while remapping UnityEngine.GameObject for field stray", Assert.Single(logged));
        }

        [Fact]
        public void AFailedReadIsLoggedNamingTheScriptWhileThePassRuns()
        {
            var buffer = new ScriptBuffer();
            var unknown = new GameObject { m_InstanceID = 7 };
            var source = new Hero { target = unknown, position = new Vector3(4, 5, 6) };
            source.inventory.keeper = unknown;
            // Instance 7 is written but never added to buffer.Objects, so reading it back fails.
            Scripts.SetNativeWriter(buffer.CreateWriter(Player.Bridge));
            Scripts.Serialize(Handle(source));

            // The player knows no object 7: its ReadPPtr throws; its logger asks what was being read.
            List<string> described = new List<string>(), fields = new List<string>();
            // This logger runs while Deserialize is still under way, so
            // OutputFieldsOfLastSerializable still describes the script being read.
            Player.Bridge.ExceptionHandling.Initialize(handle => { }, (handle, description) =>
            {
                described.Add(description);
                fields.Add(Scripts.OutputFieldsOfLastSerializable());
            });
            try
            {
                var copy = new Hero();
                Scripts.SetNativeReader(buffer.CreateReader(Player.Bridge));
                Scripts.Deserialize(Handle(copy));

                // The inventory's keeper fails before Hero.target, the order in which the reader
                // reaches them.
                Assert.Equal(2, described.Count);
                Assert.Contains("field keeper in class Inventory", described[0]);
                Assert.Contains("field target in class Hero", described[1]);
                // Only the script is recorded, not the nested object being read.
                Assert.All(fields, f => Assert.StartsWith("Last serializable type was Hero", f));
                Assert.Contains("UnityEngine.GameObject target", fields[1]);
                // Once Deserialize returns, the record is cleared and an empty string comes back.
                Assert.Equal("", Scripts.OutputFieldsOfLastSerializable());
                // A failed reference does not stop the remaining fields from being read.
                Assert.Equal(new Vector3(4, 5, 6), copy.position);
            }
            finally
            {
                // Reinstalls Player's handler and logger so later tests do not call this test's
                // lambdas.
                Player.CaptureLog();
            }
        }

        [Fact]
        public void OnlySerializableFieldsAreGatheredBaseTypeFirst()
        {
            var names = Serialization.GetFields(typeof(Rules)).Select(f => f.Name);
            Assert.Equal(new[] { "inherited", "plain", "marked", "numbers", "objects", "engineStruct", "curve", "nested", "mood", "text" }, names);
        }

        [Fact]
        public void ArraysAlignOnlyAfterTheirLastPrimitiveAndNullNestedObjectsAreFilled()
        {
            var writes = new List<string>();
            var packed = new Packed();
            // Each write is recorded as its size, with an 'a' suffix when alignment is requested;
            // the other callbacks do nothing.
            var writer = Player.Bridge.CreateSerializationWriter((ptr, size, align) => writes.Add(size + (align ? "a" : "")), id => { }, ptr => { }, ptr => { }, ptr => { });
            try
            {
                Scripts.SetNativeWriter(writer);
                Scripts.Serialize(Handle(packed));
            }
            finally
            {
                // Puts the shared static globalAlign back to true, whatever Serialize left in it,
                // so later tests start from the same state.
                Serialization.globalAlign = true;
            }

            // bytes: count, 1, 1, 1; names: count, "a"; points: count, 2 structs; flag; the null
            // spare replaced by a new Inventory: gold, items count.
            Assert.Equal("4 1 1 1a 4 4 1a 4 12a 12a 1a 4 4", string.Join(" ", writes));
            // The null spare field keeps the new Inventory that was created in order to write it.
            Assert.NotNull(packed.spare);
        }
    }
}
