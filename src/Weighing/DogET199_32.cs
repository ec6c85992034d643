/*
 * Declares the entry points of the 32-bit lock library ET199_32.dll, found through the relative
 * path ..\..\Dog, plus RSAData from RSAEnc.dll, all using stdcall. Each call returns the library's
 * uint status code. A DLL is loaded on its first call, and a 32-bit DLL cannot load into a 64-bit
 * process, where the call throws BadImageFormatException. DogET199_64 carries the matching 64-bit
 * declarations.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Weighing
{
    /// <summary>
    /// Et199加密锁
    /// </summary>
    public class DogET199_32
    {
        /// <summary>
        /// The byte array is marshaled as a pointer to its data, so the library fills
        /// pETContextList in place. ref passes the count's address so the library can read and
        /// update it.
        /// </summary>
        [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETEnum", CallingConvention = CallingConvention.StdCall)]
        public static extern uint ETEnum(byte[] pETContextList, ref uint dwET199Count);

        [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETOpen", CallingConvention = CallingConvention.StdCall)]
        public static extern uint ETOpen(byte[] pETContextList);

        [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETClose", CallingConvention = CallingConvention.StdCall)]
        public static extern uint ETClose(byte[] pETContextList);

        [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETVerifyPin", CallingConvention = CallingConvention.StdCall)]
        public static extern uint ETVerifyPin(byte[] pETContextList, byte[] pbPin, uint dwPinLen, uint dwPinType);

        [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETChangePin", CallingConvention = CallingConvention.StdCall)]
        public static extern uint ETChangePin(byte[] pETContextList, byte[] pbOldPin, uint dwOldPinLen, byte[] pbNewPin, uint dwNewPinLen, uint dwPinType, byte byPinTryCount);

        /// <summary>
        /// pOutBuffer and pdwBytesReturned are both passed by address, so the library writes its
        /// results straight into the caller's array and variable.
        /// </summary>
        [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETExecute", CallingConvention = CallingConvention.StdCall)]
        public static extern uint ETExecute(byte[] pETContextList, byte[] lpszFileID, byte[] pInBuffer, uint dwInbufferSize, byte[] pOutBuffer, uint dwOutBufferSize, ref uint pdwBytesReturned);

        [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETControl", CallingConvention = CallingConvention.StdCall)]
        public static extern uint ETControl(byte[] pETContextList, uint dwCtlCode, byte[] pInBuffer, uint dwInbufferSize, byte[] pOutBuffer, uint dwOutBufferSize, ref uint pdwBytesReturned);

        /// <summary>
        /// RSAEnc.dll is named without a directory, so Windows locates it through its normal DLL
        /// search order.
        /// </summary>
        [DllImport("RSAEnc.dll", EntryPoint = "RSAData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint RSAData(byte[] pbPubKey, uint ulPubKeyLen, byte[] pbData, uint ulDataLen);
    }
}
