/*
 * Declares a Windows Runtime class whose members are all extern, so their bodies come from outside
 * this C# source. Each call names an array by a 64-bit arrayObject value and either reads or
 * writes one element at an index as a long, a string or a type id, or asks for the array's length,
 * its object or a pointer to its elements.
 */
using System.Runtime.InteropServices;
using BridgeInterface;

namespace WinRTBridge
{
    public sealed class ArrayTools : IArrayTools, Windows.Foundation.IStringable
    {
        public extern ArrayTools();
        public extern void SetArrayValue([In] long arrayObject, [In] int index, [In] long value);
        public extern long GetArrayValue([In] long arrayObject, [In] int index);
        public extern void SetArrayStringValue([In] long arrayObject, [In] int index, [In] string value);
        public extern string GetArrayStringValue([In] long arrayObject, [In] int index);
        public extern void SetArrayTypeValue([In] long arrayObject, [In] int index, [In] int typeId);
        public extern int GetArrayTypeValue([In] long arrayObject, [In] int index);
        public extern int GetArrayLength([In] long arrayObject);
        public extern object GetArrayObject([In] long arrayObject);
        public extern long GetArrayPointerToElement([In] long arrayObject);
        extern string Windows.Foundation.IStringable.ToString();
    }
}
