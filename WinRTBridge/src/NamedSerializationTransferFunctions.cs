 /*
  * Groups one delegate per serialized field kind into a single struct, so a serializer can be
  * handed the whole set of named transfer callbacks at once. Primitive kinds each get their own
  * typed delegate, while animation curve, gradient, GUI style and rect offset share the untyped
  * pointer delegate. Group markers and a temporary-memory callback sit at the end beside the field
  * transfers.
  */
 using UnityEngine;

namespace WinRTBridge
{
    /// <summary>
    /// The attribute skips the unmanaged code permission stack walk for this delegate, which takes
    /// no arguments and returns nothing.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    delegate void Serialization_Align();

    struct NamedSerializationTransferFunctions
    {
        public Serialization_Align alignTransfer;
        public SerializationNamedTransfer_SByte sbyteTransfer;
        public SerializationNamedTransfer_Byte byteTransfer;
        public SerializationNamedTransfer_Char charTransfer;
        public SerializationNamedTransfer_Int16 int16Transfer;
        public SerializationNamedTransfer_UInt16 uint16Transfer;
        public SerializationNamedTransfer_Int32 int32Transfer;
        public SerializationNamedTransfer_UInt32 uint32Transfer;
        public SerializationNamedTransfer_Int64 int64Transfer;
        public SerializationNamedTransfer_UInt64 uint64Transfer;
        public SerializationNamedTransfer_Single singleTransfer;
        public SerializationNamedTransfer_Double doubleTransfer;
        public SerializationNamedTransfer_Boolean booleanTransfer;
        public SerializationNamedTransfer_String stringTransfer;
        public SerializationNamedTransfer_ByteArray byteArrayTransfer;
        public SerializationNamedTransfer_Object unityEngineObjectTransfer;
        public SerializationNamedTransfer_PPtr pptrTransfer;
        /// <summary>
        /// These four fields share one delegate type, so nothing in the type system stops a curve
        /// callback from being stored in the gradient slot.
        /// </summary>
        public SerializationNamedTransfer_Ptr animationCurveTransfer;
        public SerializationNamedTransfer_Ptr gradientTransfer;
        public SerializationNamedTransfer_Ptr guiStyleTransfer;
        public SerializationNamedTransfer_Ptr rectOffsetTransfer;
        public SerializationNamedTransfer_Matrix4x4 matrix4x4Transfer;
        public SerializationNamedTransfer_Color32 color32Transfer;
        public SerializationNamedTransfer_BeginMetaGroup beginMetaGroup;
        public SerializationNamedTransfer_EndMetaGroup endMetaGroup;
        public SerializationNamedTransfer_BeginSequenceGroup beginSequenceGroup;
        public SerializationNamedTransfer_FreeTemporaryMemory freeTemporaryMemory;
    }
}
