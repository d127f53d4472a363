/*
 * Forwards three CommandBuffer operations from managed code to native entry points, following one
 * pattern in each. A GC handle is retained for the instance and passed with the plain arguments,
 * and the native call reports failure through an out handle. The instance handle is released after
 * the call. A nonzero out handle is turned back into a managed exception and rethrown.
 */
using System;
using WinRTBridge;
using UnityEngine;

namespace UnityEngineProxy {
public static partial class InternalCalls
{
	public static void CommandBuffer_CUSTOM_Blit_Identifier(object self, System.IntPtr source, System.IntPtr dest, object mat, int pass)
	{
		var thisHandle = GCHandledObjects.ObjectToGCHandleRetain(self);
		long exceptionGCHandleValue;
		// A null material becomes IntPtr.Zero; otherwise the object's cached native pointer is
		// passed rather than a GC handle.
		PInvokeCalls.CommandBuffer_CUSTOM_Blit_Identifier(thisHandle, source, dest, (mat != null ? ((UnityEngine.Object)mat).m_CachedPtr : System.IntPtr.Zero), pass, out exceptionGCHandleValue);
		// Releasing before the error check frees the instance handle on both the success and the
		// failure path.
		GCHandledObjects.FreeRetainedGCHandledObject (thisHandle);
		// Zero means success; any other value is a handle to an exception object.
		if (exceptionGCHandleValue != 0)
		{
			var ex = (System.Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleValue);
			// The handle is freed once the exception object has been fetched, so it is not
			// retained after the throw.
			GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleValue);
			throw ex;
		}

	}
	
	/// <summary>
	/// Uses the same retain, call, release and rethrow sequence as the Blit method above.
	/// </summary>
	public static void CommandBuffer_CUSTOM_GetTemporaryRT(object self, int nameID, int width, int height, int depthBuffer, int filter, int format, int readWrite, int antiAliasing)
	{
		var thisHandle = GCHandledObjects.ObjectToGCHandleRetain(self);
		long exceptionGCHandleValue;
		PInvokeCalls.CommandBuffer_CUSTOM_GetTemporaryRT(thisHandle, nameID, width, height, depthBuffer, filter, format, readWrite, antiAliasing, out exceptionGCHandleValue);
		GCHandledObjects.FreeRetainedGCHandledObject (thisHandle);
		if (exceptionGCHandleValue != 0)
		{
			var ex = (System.Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleValue);
			GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleValue);
			throw ex;
		}

	}
	
	public static void CommandBuffer_CUSTOM_INTERNAL_CALL_ClearRenderTarget(object self, bool clearDepth, bool clearColor, System.IntPtr backgroundColor, float depth)
	{
		var thisHandle = GCHandledObjects.ObjectToGCHandleRetain(self);
		long exceptionGCHandleValue;
		PInvokeCalls.CommandBuffer_CUSTOM_INTERNAL_CALL_ClearRenderTarget(thisHandle, clearDepth, clearColor, backgroundColor, depth, out exceptionGCHandleValue);
		GCHandledObjects.FreeRetainedGCHandledObject (thisHandle);
		if (exceptionGCHandleValue != 0)
		{
			var ex = (System.Exception)GCHandledObjects.GCHandleToObject(exceptionGCHandleValue);
			GCHandledObjects.FreeRetainedGCHandledObject(exceptionGCHandleValue);
			throw ex;
		}

	}
	
}

}
