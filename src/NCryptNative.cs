using System;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32.SafeHandles;

/// <summary>
/// P/Invoke entry points into the Windows CNG key storage library; each returns a status where 0
/// means success.
/// </summary>
internal static class NCryptNative
{
    [DllImport("ncrypt.dll", EntryPoint = "NCryptFreeObject")]
    public static extern uint FreeObject(IntPtr handle);

    [DllImport("ncrypt.dll", EntryPoint = "NCryptEncrypt")]
    public static extern uint Encrypt(KeyHandle key,
        [MarshalAs(UnmanagedType.LPArray)] byte[] input, int inputSize,
        IntPtr paddingInfo,
        [MarshalAs(UnmanagedType.LPArray)] byte[] output, int outputSize,
        out int resultSize, int flags);

    [DllImport("ncrypt.dll", EntryPoint = "NCryptImportKey", CharSet = CharSet.Unicode)]
    public static extern uint ImportKey(ProviderHandle provider, IntPtr importKey, string blobType,
        IntPtr parameterList, out KeyHandle key,
        [MarshalAs(UnmanagedType.LPArray)] byte[] data, int dataSize, uint flags);

    [DllImport("ncrypt.dll", EntryPoint = "NCryptOpenStorageProvider", CharSet = CharSet.Unicode)]
    public static extern uint OpenStorageProvider(out ProviderHandle provider, string providerName, uint flags);

    /// <summary>
    /// Turns any nonzero status into an exception whose message is the numeric status.
    /// </summary>
    public static void ThrowIfError(uint status)
    {
        if (status != 0u)
        {
            throw new InvalidOperationException(status.ToString());
        }
    }

    [SecurityCritical]
    public sealed class KeyHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        public KeyHandle() : base(true)
        {
        }

        /// <summary>
        /// Only a zero handle counts as invalid here, so -1 is handed to FreeObject on release.
        /// </summary>
        public override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        /// <summary>
        /// Release reports success only when NCryptFreeObject returns 0.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            return FreeObject(handle) == 0u;
        }
    }

    [SecurityCritical]
    public sealed class ProviderHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        public ProviderHandle() : base(true)
        {
        }

        public override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        protected override bool ReleaseHandle()
        {
            return FreeObject(handle) == 0u;
        }
    }

    /// <summary>
    /// Field order and types set the memory layout passed to native code, so they must not be
    /// reordered.
    /// </summary>
    public struct BufferDescriptor
    {
        public uint Version;
        public int Count;
        public int Type;
        public int Length;
        public int Offset;
        public int Reserved;
    }
}
