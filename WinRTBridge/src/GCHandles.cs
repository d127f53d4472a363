/*
 * Declares a Windows Runtime handle class with extern members implemented outside this source. One
 * set creates, releases and resolves int handles for managed objects, and a GC set does the same
 * for 64-bit object values. PinArray returns an int and hands back an address and a length through
 * out parameters.
 */
using System;
using System.Runtime.InteropServices;
using BridgeInterface;
using UnityEngine;
using static System.Runtime.InteropServices.Marshal;

namespace WinRTBridge
{
    public sealed class GCHandles : IGCHandles, Windows.Foundation.IStringable
    {
        public extern GCHandles();
        public extern int Create([In] object objWrapper);
        public extern int CreateWeak([In] object objWrapper);
        public extern void Release([In] int handle);
        public extern object GetObject([In] int handle);
        public extern int CreateGC([In] long objWrapper);
        public extern int CreateWeakGC([In] long objWrapper);
        public extern long GetObjectGC([In] int handle);
        public extern int PinArray([In] long objWrapper, out int addr, out int len);
        extern string Windows.Foundation.IStringable.ToString();
    } // class GCHandles

    /// <summary>
    /// Declares a get/set pair for storing a native-sized integer (nint) on a given object.
    /// </summary>
    interface IIntPtrMarshaler
    {
        void SetIntPtr(object o, nint ptr);
        nint GetIntPtr(object o);
    }
} // namespace WinRTBridge
