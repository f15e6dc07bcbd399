using System;
using System.Runtime.InteropServices;

namespace Ixrifen.Bnr
{
    /// <summary>
    /// Completion callback of the native driver, bound to Bnr.OnNativeOperationComplete.
    /// </summary>
    internal unsafe delegate void NativeOperationCompleteOccuredDelegate(int identificationId, int operationId, int reason, int extendedResult, void* data);

    /// <summary>
    /// Status callback of the native driver, bound to Bnr.OnNativeStatusOccured.
    /// </summary>
    internal unsafe delegate void NativeStatusOccuredDelegate(int status, int result, int extendedResult, void* data);

    /// <summary>
    /// Intermediate event callback of the native driver, bound to Bnr.OnNativeIntermediateOccured.
    /// </summary>
    internal unsafe delegate void NativeIntermediateEventOccuredDelegate(int identificationId, int operationId, int reason, void* data);

    public partial class Bnr
    {
        /// <summary>
        /// Copies the bytes into unmanaged memory for a native call. The caller owns the copy.
        /// </summary>
        internal static unsafe byte* managedByteArrayToUnmanagedCharArray(byte[] managedArray)
        {
            IntPtr copy = Marshal.AllocHGlobal(managedArray.Length);
            Marshal.Copy(managedArray, 0, copy, managedArray.Length);
            return (byte*)copy.ToPointer();
        }
    }
}
