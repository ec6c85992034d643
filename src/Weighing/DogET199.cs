/*
 * Offers the same static calls as DogET199_32 and DogET199_64, plus instance helpers such as
 * GetAtr, GetSerialNo and GetDogInfo, but none of them calls a library directly. Each method packs
 * its arguments in parameter order into an object array. It hands that array, with the stream from
 * ReflectionInvoker.GetAssemblyStream, to the factory from ReflectionInvoker.GetFactory, and casts
 * the result to its declared return type. The static constructor sets that factory up before any
 * member runs. A result of the wrong type throws InvalidCastException, and a null result throws
 * NullReferenceException where a uint is expected.
 */
using System.IO;

namespace Weighing
{
    /// <summary>
    /// Et199加密锁
    /// </summary>
    public class DogET199
    {
        private static readonly bool isLoaded;

        static DogET199()
        {
            // This runs before the first use of any member, so every Invoke below finds the
            // factory already initialized with the assembly stream.
            ReflectionInvoker.GetFactory().Initialize(ReflectionInvoker.GetAssemblyStream(), ":-Uj(3]f<>", null);
        }

        public static uint ETEnum(byte[] pETContextList, ref uint dwET199Count)
        {
            // The count sits in slot 1 as a boxed copy, so the invoked code can change only that
            // array slot, not dwET199Count itself.
            object[] txt = { pETContextList, dwET199Count };
            RouteTableFactory factory = ReflectionInvoker.GetFactory();
            Stream stream = ReflectionInvoker.GetAssemblyStream();
            try
            {
                return (uint)factory.Invoke(stream, "", txt);
            }
            finally
            {
                // Copying slot 1 back inside finally gives the caller the value left in the array
                // even when Invoke throws. If nothing replaced it, the original count comes back.
                dwET199Count = (uint)txt[1];
            }
        }

        public static uint ETOpen(byte[] pETContextList)
        {
            object[] txt = { pETContextList };
            return (uint)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public static uint ETClose(byte[] pETContextList)
        {
            object[] txt = { pETContextList };
            return (uint)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public static uint ETVerifyPin(byte[] pETContextList, byte[] pbPin, uint dwPinLen, uint dwPinType)
        {
            object[] txt = { pETContextList, pbPin, dwPinLen, dwPinType };
            return (uint)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public static uint ETChangePin(byte[] pETContextList, byte[] pbOldPin, uint dwOldPinLen, byte[] pbNewPin, uint dwNewPinLen, uint dwPinType, byte byPinTryCount)
        {
            object[] txt = { pETContextList, pbOldPin, dwOldPinLen, pbNewPin, dwNewPinLen, dwPinType, byPinTryCount };
            return (uint)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public static uint ETExecute(byte[] pETContextList, byte[] lpszFileID, byte[] pInBuffer, uint dwInbufferSize, byte[] pOutBuffer, uint dwOutBufferSize, ref uint pdwBytesReturned)
        {
            // pdwBytesReturned is the seventh element, index 6, and the finally block reads it
            // from there.
            object[] txt = { pETContextList, lpszFileID, pInBuffer, dwInbufferSize, pOutBuffer, dwOutBufferSize, pdwBytesReturned };
            RouteTableFactory factory = ReflectionInvoker.GetFactory();
            Stream stream = ReflectionInvoker.GetAssemblyStream();
            try
            {
                return (uint)factory.Invoke(stream, "", txt);
            }
            finally
            {
                // This uses the same copy-back as ETEnum: the ref value is refreshed from the
                // array slot whether or not the call succeeds.
                pdwBytesReturned = (uint)txt[6];
            }
        }

        public static uint ETControl(byte[] pETContextList, uint dwCtlCode, byte[] pInBuffer, uint dwInbufferSize, byte[] pOutBuffer, uint dwOutBufferSize, ref uint pdwBytesReturned)
        {
            object[] txt = { pETContextList, dwCtlCode, pInBuffer, dwInbufferSize, pOutBuffer, dwOutBufferSize, pdwBytesReturned };
            RouteTableFactory factory = ReflectionInvoker.GetFactory();
            Stream stream = ReflectionInvoker.GetAssemblyStream();
            try
            {
                return (uint)factory.Invoke(stream, "", txt);
            }
            finally
            {
                // Index 6 again carries the ref count back. pOutBuffer goes in as the array
                // reference itself, so anything the invoked code writes into it is visible to the
                // caller.
                pdwBytesReturned = (uint)txt[6];
            }
        }

        public static uint RSAData(byte[] pbPubKey, uint ulPubKeyLen, byte[] pbData, uint ulDataLen)
        {
            object[] txt = { pbPubKey, ulPubKeyLen, pbData, ulDataLen };
            return (uint)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public static string byteToHexString(byte[] byTemp, int len)
        {
            object[] txt = { byTemp, len };
            return (string)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public static string DogVerEncryption(string dogVerStr)
        {
            object[] txt = { dogVerStr };
            return (string)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public static string DogVerDecrypt(string base64)
        {
            object[] txt = { base64 };
            return (string)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        /// <summary>
        /// Instance members put this first in the array, so the invoked code receives the DogET199
        /// instance along with any byte array argument.
        /// </summary>
        public byte[] ReadPET199()
        {
            object[] txt = { this };
            return (byte[])ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public uint Open(byte[] pET199)
        {
            object[] txt = { this, pET199 };
            return (uint)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public uint Close(byte[] pET199)
        {
            object[] txt = { this, pET199 };
            return (uint)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public string GetAtr(byte[] pET199)
        {
            object[] txt = { this, pET199 };
            return (string)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public string GetCustomer(byte[] pET199)
        {
            object[] txt = { this, pET199 };
            return (string)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        public string GetSerialNo(byte[] pET199)
        {
            object[] txt = { this, pET199 };
            return (string)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }

        /// <summary>
        /// The cast succeeds only if the factory returns a DogInfo or null.
        /// </summary>
        public DogInfo GetDogInfo()
        {
            object[] txt = { this };
            return (DogInfo)ReflectionInvoker.GetFactory().Invoke(ReflectionInvoker.GetAssemblyStream(), "", txt);
        }
    }
}
