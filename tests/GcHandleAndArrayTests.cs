/*
 * Exercises the bridge's handle and array services the way the player calls them. These cover int
 * GC handles that are strong, weak, or made from a long object handle, and array pinning. They
 * also cover arrays created by type id and read or written by flat index, element addresses for
 * blittable arrays only, and filling a list from a buffer of handles. Handle and Target from
 * Player turn objects into long handles and back, and Id gives the type id that the creation calls
 * take.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;
using WinRTBridge;
using Xunit;
using static Tests.Player;

namespace Tests
{
    public class GcHandleAndArrayTests
    {
        static int Id(Type type) => WinRTTypeInformation.GetTypeIdFromType(type);

        struct Holder { public object Held; }
        /// <summary>
        /// Outer holds an object reference one struct deeper, inside Holder, which makes its array
        /// non-blittable even though Outer declares no reference field itself.
        /// </summary>
        struct Outer { public Holder Inner; }
        /// <summary>
        /// Shade has byte as its underlying type, so its elements sit one byte apart.
        /// </summary>
        enum Shade : byte { Dark, Light }

        static int WeakHandleToGarbage()
        {
            // Made on a thread that ends, so no stale stack slot keeps the target alive under Mono.
            int handle = 0;
            var thread = new Thread(() => handle = Player.Bridge.GCHandles.CreateWeak(new object()));
            thread.Start();
            thread.Join();
            return handle;
        }

        [Fact]
        public void StrongAndWeakHandlesInBothForms()
        {
            var handles = Player.Bridge.GCHandles;
            var o = new object();
            // Create and CreateWeak take the object, while CreateGC and CreateWeakGC take a long
            // object handle. All four resolve through GetObject, and GetObjectGC gives back a long
            // handle instead.
            int strong = handles.Create(o), weak = handles.CreateWeak(o);
            Assert.Same(o, handles.GetObject(strong));
            Assert.Same(o, handles.GetObject(weak));

            int strongGC = handles.CreateGC(Handle(o)), weakGC = handles.CreateWeakGC(Handle(o));
            Assert.Same(o, handles.GetObject(strongGC));
            Assert.Same(o, handles.GetObject(weakGC));
            Assert.Same(o, Target(handles.GetObjectGC(weakGC)));

            // Collecting and running finalizers lets the weak handle's target go, so GetObject on
            // that still-valid handle gives null rather than failing.
            int collected = WeakHandleToGarbage();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Null(handles.GetObject(collected));

            // Handle 0 maps to null, and releasing it is accepted.
            Assert.Null(handles.GetObject(0));
            handles.Release(0);
            foreach (int h in new[] { strong, weak, strongGC, weakGC, collected })
                handles.Release(h);
            // KeepAlive keeps o reachable up to here, so neither weak handle to it can be cleared
            // during the test.
            GC.KeepAlive(o);
        }

        [Fact]
        public void PinArrayGivesAddressAndLengthOnlyForArrays()
        {
            var handles = Player.Bridge.GCHandles;
            var numbers = new[] { 10, 20, 30 };
            // Pinning gives the address of element 0 and the length 3, so byte offset 4 holds the
            // second int, 20.
            int pin = handles.PinArray(Handle(numbers), out int addr, out int len);
            Assert.NotEqual(0, pin);
            Assert.Equal(3, len);
            Assert.Equal(20, Marshal.ReadInt32(new IntPtr(addr), 4));
            handles.Release(pin);

            // A non-array object is not pinned, and the handle, address and length all come back
            // as 0.
            Assert.Equal(0, handles.PinArray(Handle(new object()), out addr, out len));
            Assert.Equal(0, addr);
            Assert.Equal(0, len);
        }

        [Fact]
        public void PlayerCreatesArraysAndObjectsByTypeId()
        {
            var make = Player.Bridge.ObjectInstantiation;
            var tools = Player.Bridge.ArrayTools;
            long ints = make.CreateArray(Id(typeof(int)), 3);
            Assert.Equal(3, tools.GetArrayLength(ints));
            // Writing 42 at byte offset 4 through the element address shows up at index 1 of the
            // managed array, so the address points at the live int array.
            Marshal.WriteInt32(new IntPtr(tools.GetArrayPointerToElement(ints)), 4, 42);
            Assert.Equal(new[] { 0, 42, 0 }, (int[]) tools.GetArrayObject(ints));
            Assert.Equal(42, Target(tools.GetArrayValue(ints, 1)));

            long gridHandle = make.CreateArray2D(Id(typeof(int)), 2, 3);
            var grid = (int[,]) tools.GetArrayObject(gridHandle);
            Assert.Equal(new[] { 2, 3 }, new[] { grid.GetLength(0), grid.GetLength(1) });
            // Flat index 4 in a 2 by 3 array is row 4/3 = 1 and column 4%3 = 1, which is element
            // [1,1] and also byte offset 4*4 in row-major memory.
            tools.SetArrayValue(gridHandle, 4, Handle(7));
            Assert.Equal(7, grid[1, 1]);
            Assert.Equal(7, Marshal.ReadInt32(new IntPtr(tools.GetArrayPointerToElement(gridHandle)), 4 * 4));
            Assert.Equal(7, Target(tools.GetArrayValue(gridHandle, 4)));
            var cube = (float[,,]) tools.GetArrayObject(make.CreateArray3D(Id(typeof(float)), 2, 3, 4));
            Assert.Equal(new[] { 2, 3, 4 }, new[] { cube.GetLength(0), cube.GetLength(1), cube.GetLength(2) });

            Assert.IsType<GameObject>(Target(ObjectInstantiation2.CreateObjectFromTypeId(Id(typeof(GameObject)))));
        }

        [Fact]
        public void ElementsAreObjectsStringsAndTypes()
        {
            var make = Player.Bridge.ObjectInstantiation;
            var tools = Player.Bridge.ArrayTools;
            var o = new object();
            long objects = make.CreateArray(Id(typeof(object)), 2);
            tools.SetArrayValue(objects, 0, Handle(o));
            Assert.Same(o, Target(tools.GetArrayValue(objects, 0)));
            // An element that holds null reads back as -1, the null handle.
            Assert.Equal(-1L, tools.GetArrayValue(objects, 1));

            long strings = make.CreateArray(Id(typeof(string)), 2);
            // String arrays take and give strings directly rather than handles, and the element
            // never set stays null.
            tools.SetArrayStringValue(strings, 1, "b");
            Assert.Equal(new[] { null, "b" }, (string[]) tools.GetArrayObject(strings));
            Assert.Equal("b", tools.GetArrayStringValue(strings, 1));

            long types = make.CreateArray(Id(typeof(Type)), 1);
            // Type arrays store Type objects, but the set and get calls work in type ids.
            tools.SetArrayTypeValue(types, 0, Id(typeof(GameObject)));
            Assert.Same(typeof(GameObject), ((Type[]) tools.GetArrayObject(types))[0]);
            Assert.Equal(Id(typeof(GameObject)), tools.GetArrayTypeValue(types, 0));
        }

        [Fact]
        public void OnlyFilledBlittableArraysHaveAnAddress()
        {
            var make = Player.Bridge.ObjectInstantiation;
            var tools = Player.Bridge.ArrayTools;
            // Only non-empty arrays of blittable elements get an address. Strings, ContactPoint2D
            // (Collider2D references), CharacterInfo (a bool field), Outer (a nested reference)
            // and an empty int array all give 0, while Vector3, with three floats, gets one.
            Assert.Equal(0, tools.GetArrayPointerToElement(make.CreateArray(Id(typeof(string)), 2)));
            Assert.Equal(0, tools.GetArrayPointerToElement(make.CreateArray(Id(typeof(ContactPoint2D)), 2)));
            Assert.Equal(0, tools.GetArrayPointerToElement(make.CreateArray(Id(typeof(CharacterInfo)), 2)));
            Assert.Equal(0, tools.GetArrayPointerToElement(make.CreateArray(Id(typeof(Outer)), 2)));
            Assert.Equal(0, tools.GetArrayPointerToElement(make.CreateArray(Id(typeof(int)), 0)));
            Assert.NotEqual(0, tools.GetArrayPointerToElement(make.CreateArray(Id(typeof(Vector3)), 1)));
        }

        [Fact]
        public void EnumArrayAddressPointsAtACopyOfTheUnderlyingType()
        {
            var tools = Player.Bridge.ArrayTools;
            var days = new[] { DayOfWeek.Monday, DayOfWeek.Friday };
            long array = GCHandledObjects.ArrayToGCHandle(days);
            var address = new IntPtr(tools.GetArrayPointerToElement(array));
            // The address holds the enum values as ints, so byte offset 4 reads Friday as 5.
            Assert.Equal(5, Marshal.ReadInt32(address, 4));

            // Writing 6 there leaves days[0] as Monday, because the address points at a separate
            // copy; changing an enum array has to go through SetArrayValue.
            Marshal.WriteInt32(address, 0, 6);
            Assert.Equal(DayOfWeek.Monday, days[0]);
            tools.SetArrayValue(array, 1, Handle(DayOfWeek.Sunday));
            Assert.Equal(DayOfWeek.Sunday, days[1]);
            Assert.Equal(DayOfWeek.Sunday, Target(tools.GetArrayValue(array, 1)));

            var shades = new[] { Shade.Dark, Shade.Light };
            // For the byte-based Shade the copy is made of bytes, so byte offset 1 reads Light as
            // 1.
            Assert.Equal(1, Marshal.ReadByte(new IntPtr(tools.GetArrayPointerToElement(GCHandledObjects.ArrayToGCHandle(shades))), 1));
        }

        [Fact]
        public unsafe void FillIListGrowsAndShrinksTheList()
        {
            var list = new List<object> { "old" };
            long listHandle = Handle(list);
            object a = new object(), b = new object(), c = new object();
            long* objects = stackalloc long[] { Handle(a), Handle(b), Handle(c) };

            // After each call the list holds exactly count objects read from the buffer. The first
            // call replaces "old" with a, b and c, and the second, starting one handle further on
            // with count 1, leaves only b.
            ArrayTools2.FillIListWithObjects(listHandle, objects, 3);
            Assert.Equal(new[] { a, b, c }, list);

            ArrayTools2.FillIListWithObjects(listHandle, objects + 1, 1);
            Assert.Equal(new[] { b }, list);
        }

        [Fact]
        public void NativeArrayIsWrappedAsIs()
        {
            var objs = new object[] { "a", 1 };
            // The wrapper keeps the very same array, so SetValue writes through to objs; an object
            // array gets no address, so Ptr is 0.
            var pinned = Player.Bridge.CreateArrayFromNativeArray(objs);
            Assert.Same(objs, pinned.ArrayObject);
            Assert.Equal(2, pinned.Length);
            pinned.SetValue(1, "b");
            Assert.Equal("b", objs[1]);
            Assert.Equal("a", pinned.GetValue(0));
            Assert.Equal(0, pinned.Ptr);
        }
    }
}
