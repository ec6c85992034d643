using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Weighing
{
    /// <summary>
    /// P/Invoke declarations of the CVR-100 ID-card reader SDK (termb.dll) for 64-bit processes,
    /// called only through CVRSDKv2; each signature is the one that wrapper passes. The DLL is
    /// Windows-only.
    /// </summary>
    public class CVR64v2
    {
        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CVR_SetComBaudrate(int nBaudRate);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CVR_InitComm(int Port);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CVR_Authenticate();

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CVR_Read_Content(int Active);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CVR_Read_FPContent();

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CVR_FindCard();

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CVR_SelectCard();

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CVR_CloseComm();

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetCertType(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleName(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleChineseName(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleNation(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetNationCode(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleBirthday(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleAddress(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleIDCode(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetDepartment(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetStartDate(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetEndDate(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleSex(ref byte strTmp, ref int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetIDCardUID(ref byte strTmp, int strLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetBMPData(ref byte btBmp, ref int nLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetJpgData(ref byte btBmp, ref int nLen);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int M1_MF_HL_Request(byte nMode, ref byte pSNR, ref byte pTagType);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int M1_MF_HL_Read(byte nMode, uint nSNR, byte nBlock, ref byte nKey, ref byte pReadBuff, uint nBuff);

        [DllImport("termb.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int M1_MF_HL_Write(byte nMode, uint nSNR, byte nBlock, ref byte nKey, ref byte pWriteBuff, uint nBuff);
    }
}
