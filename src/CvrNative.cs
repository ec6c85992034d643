/*
 * Declares static P/Invoke entry points into one native library, in three groups: communication
 * calls, accessors that copy data into caller buffers, and block read and write calls. Every
 * function returns an int, and that result is the only status it reports, which is why CA1806 is
 * silenced for the whole class.
 */
using System.Runtime.InteropServices;

#pragma warning disable CA1806 // Do not ignore method results

/// <summary>
/// CVR SDK
/// </summary>
internal sealed class CvrNative
{
    /// <summary>
    /// This is a relative path, so the library is found only when the path resolves from the
    /// directory the loader uses at run time.
    /// </summary>
    private const string CVRSDK = "..\\..\\CVRSDK\\win64\\Termb.dll";

    #region 串口通讯函数库

    /// <summary>
    /// Declarations without an explicit CallingConvention use the default Winapi, which on Windows
    /// is the same as the StdCall given to the declarations further down.
    /// </summary>
    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int CVR_SetBaudRate(int nBaudRate);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int CVR_InitComm(int iPort);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int CVR_Authenticate();

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int CVR_Read_Content(int nActive);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int CVR_Read_FPContent();

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int CVR_FindCard();

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int CVR_SelectCard();

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int CVR_CloseComm();

    #endregion 串口通讯函数库

    #region 解包数据读取函数库

    /// <summary>
    /// Each accessor takes a ref byte and a ref int. Callers pass the first element of a byte
    /// array, which marshals as a pointer to the whole buffer. They pass the length by reference so
    /// the native side can read and update it.
    /// </summary>
    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int GetCertType(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int GetPeopleName(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int GetPeopleChineseName(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int GetPeopleNation(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi)]
    public static extern int GetNationCode(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int GetPeopleBirthday(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int GetPeopleAddress(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int GetPeopleIDCode(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int GetDepartment(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int GetStartDate(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int GetEndDate(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int GetPeopleSex(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int GetBMPData(ref byte dData, ref int iLength);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int GetJpgData(ref byte dData, ref int iLength);

    #endregion 解包数据读取函数库


    #region 驱动外置 IC 卡读写器

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int M1_MF_HL_Request(byte cType, ref byte pATQ, ref byte pSAK);

    /// <summary>
    /// ulBlock and ulDataLen are uint, matching unsigned 32-bit native parameters. pKey and pData
    /// are passed by reference to their first byte, and ulDataLen gives the data length.
    /// </summary>
    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int M1_MF_HL_Read(byte cType, uint ulBlock, byte cKeyType, ref byte pKey, ref byte pData, uint ulDataLen);

    [DllImport(CVRSDK, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
    public static extern int M1_MF_HL_Write(byte cType, uint ulBlock, byte cKeyType, ref byte pKey, ref byte pData, uint ulDataLen);

    #endregion 驱动外置 IC 卡读写器
}

#pragma warning restore CA1806 // Do not ignore method results
