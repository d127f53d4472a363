/*
 * Creates single objects and one-, two- or three-dimensional arrays from an int type id, returning
 * each as a long. Only the single-object creator is static, so the array calls need an instance.
 */
using System.Runtime.InteropServices;

namespace WinRTBridge
{
    public sealed class ObjectInstantiation : BridgeInterface.IObjectInstantiation
    {
                public extern ObjectInstantiation  ();
        public static extern long CreateObjectFromTypeId([In]  int typeId);
        public extern long CreateArray([In]  int typeId, [In]  int size);
        public extern long CreateArray2D([In]  int typeId, [In]  int size1, [In]  int size2);
        public extern long CreateArray3D([In]  int typeId, [In]  int size1, [In]  int size2, [In]  int size3);
    }
}
