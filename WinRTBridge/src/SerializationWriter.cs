/*
 * Builds a writer from five callbacks laid out like the reader's: raw write, PPtr write, two
 * struct writers sharing one delegate type for GUI style and rect offset, and animation curve
 * write.
 */
using System.Runtime.InteropServices;
using BridgeInterface;

namespace WinRTBridge
{
    public sealed class SerializationWriter : ISerializationWriter
    {
                public extern SerializationWriter  ([In]  SerializationWriter_Write serializationWriter_Write, [In]  SerializationWriter_WritePPtr serializationWriter_WritePPtr, [In]  SerializationWriter_WriteStruct serializationWriter_WriteGUIStyle, [In]  SerializationWriter_WriteStruct serializationWriter_WriteRectOffset, [In]  SerializationWriter_WriteAnimationCurve serializationWriter_WriteAnimationCurve);
    }
}
