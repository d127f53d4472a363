/*
 * Builds a reader from five callbacks: a raw read, a PPtr read, two struct readers of one delegate
 * type for GUI style and rect offset, and an animation curve read.
 */
using System.Runtime.InteropServices;
using BridgeInterface;

namespace WinRTBridge
{
    public sealed class SerializationReader : ISerializationReader
    {
                public extern SerializationReader  ([In]  SerializationReader_Read serializationReader_Read, [In]  SerializationReader_ReadPPtr serializationReader_ReadPPtr, [In]  SerializationReader_ReadStruct serializationReader_ReadGUIStyle, [In]  SerializationReader_ReadStruct serializationReader_ReadRectOffset, [In]  SerializationReader_ReadAnimationCurve serializationReader_ReadAnimationCurve);
    }
}
