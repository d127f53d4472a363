/*
 * Declares reader callback shapes that skip unmanaged code security checks. Align takes nothing,
 * ReadPPtr returns a long, ReadStruct takes an int pointer, and Read takes a pointer and a size.
 */
using System.Security;
using UnityEngine;
using System.Runtime.InteropServices.WindowsRuntime;

namespace WinRTBridge
{
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate void SerializationWeaverReader_Align();
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate long SerializationWeaverReader_ReadPPtr();
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate void SerializationWeaverReader_ReadStruct(int ptr);
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    unsafe delegate void SerializationWeaverReader_Read(int ptr, int size);
}
