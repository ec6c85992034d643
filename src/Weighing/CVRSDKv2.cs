using System;

namespace Weighing
{
    /// <summary>  
    /// CVRSDK.DLL的API接口说明参见《Windows SDK使用说明 V2》。 http://www.cvr100.cn  
    /// </summary>  
    public class CVRSDKv2
    {
        /// <summary>
        /// Bitness of the process, not of Windows: a 32-bit process on 64-bit Windows must still
        /// take the 32-bit branch, because a process can only load a native DLL built for its own
        /// bitness.
        /// </summary>
        bool isX64 = Environment.Is64BitProcess;

        /// <summary>
        /// Holds no state besides the bitness flag, so any number of instances behave the same.
        /// </summary>
        public CVRSDKv2()
        { }
        /// <summary>
        /// 设置串口通讯速率
        /// </summary>
        /// <param name="nBaudRate">
        ///     9600，57600(默认值)，115200，256000
        /// </param>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int CVR_SetComBaudrate(int nBaudRate)
        {
            // Every method here picks the 32- or 64-bit driver on the same flag and returns the
            // driver's code unchanged. Callers can test for 1 without caring which driver ran.
            if (isX64)
            {

                return CVR64v2.CVR_SetComBaudrate(nBaudRate);
            }
            else
            {
                return CVR32v2.CVR_SetComBaudrate(nBaudRate);
            }
        }
        /// <summary>
        /// 初始化端口，获取设备硬件号，必须在其它函数前先调用
        /// </summary>
        /// <param name="Port">
        ///     0=USB，1001-1016=COM1-16
        /// </param>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int CVR_InitComm(int Port)
        {
            if (isX64)
            {
                return CVR64v2.CVR_InitComm(Port);
            }
            else
            {
                return CVR32v2.CVR_InitComm(Port);
            }
        }
        /// <summary>
        /// 身份证感应
        /// </summary>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int CVR_Authenticate()
        {
            if (isX64)
            {
                return CVR64v2.CVR_Authenticate();
            }
            else
            {
                return CVR32v2.CVR_Authenticate();
            }
        }
        /// <summary>
        /// 读内容,有人口照片
        /// </summary>
        /// <param name="Active">
        ///     1：二代证  2：港澳通行证  3：台湾通行证 4: 外国人永久居留身份证
        /// </param>
        /// <returns>
        ///     处理结果：   1：成功  -6：通讯错误  -8：密码错误  -9：版本错误  -10：密钥错误
        /// </returns>
        public int CVR_Read_Content(int Active)
        {
            if (isX64)
            {
                return CVR64v2.CVR_Read_Content(Active);
            }
            else
            {
                return CVR32v2.CVR_Read_Content(Active);
            }
        }
        /// <summary>
        /// 读内容,有人指纹照片
        /// </summary>
        /// <returns>
        ///     处理结果：   1：成功  -6：通讯错误  -8：密码错误  -9：版本错误  -10：密钥错误
        /// </returns>
        public int CVR_Read_FPContent()
        {
            if (isX64)
            {
                return CVR64v2.CVR_Read_FPContent();
            }
            else
            {
                return CVR32v2.CVR_Read_FPContent();
            }
        }
        /// <summary>
        /// 寻卡.有多张Mifare卡靠近天线,将随机返回一张卡的UID.
        /// </summary>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int CVR_FindCard()
        {
            if (isX64)
            {
                return CVR64v2.CVR_FindCard();
            }
            else
            {
                return CVR32v2.CVR_FindCard();
            }
        }
        /// <summary>
        /// 在寻卡成功后,调用此函数从卡中读取UID
        /// </summary>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int CVR_SelectCard()
        {
            if (isX64)
            {
                return CVR64v2.CVR_SelectCard();
            }
            else
            {
                return CVR32v2.CVR_SelectCard();
            }
        }
        /// <summary>
        /// 关闭端口
        /// </summary>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int CVR_CloseComm()
        {
            if (isX64)
            {
                return CVR64v2.CVR_CloseComm();
            }
            else
            {
                return CVR32v2.CVR_CloseComm();
            }
        }
        /// <summary>
        /// 取证件类型
        /// </summary>
        /// <param name="strTmp">
        ///     输出：证件类型
        /// </param>
        /// <param name="strLen">
        ///     输出：证件类型有效长度
        /// </param>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int GetCertType(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                // Pass the first element of a byte array, not a lone byte variable. The native
                // side gets a pointer to that element and writes the whole field from there, so
                // the array must be at least as large as the length given.
                return CVR64v2.GetCertType(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetCertType(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取姓名
        /// </summary>
        /// <param name="strTmp">
        ///     输出：姓名
        /// </param>
        /// <param name="strLen">
        ///     输出：姓名有效长度
        /// </param>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int GetPeopleName(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetPeopleName(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetPeopleName(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取英文名
        /// </summary>
        /// <param name="strTmp">
        ///     输出：英文名
        /// </param>
        /// <param name="strLen">
        ///     输出：英文名有效长度
        /// </param>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int GetPeopleChineseName(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetPeopleChineseName(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetPeopleChineseName(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取民族
        /// </summary>
        /// <param name="strTmp">
        ///     输出：民族
        /// </param>
        /// <param name="strLen">
        ///     输出：民族有效长度
        /// </param>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int GetPeopleNation(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetPeopleNation(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetPeopleNation(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取民族编号
        /// </summary>
        /// <param name="strTmp">
        ///     输出：民族编号
        /// </param>
        /// <param name="strLen">
        ///     输出：民族编号有效长度
        /// </param>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int GetNationCode(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetNationCode(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetNationCode(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取出生日期
        /// </summary>
        /// <param name="strTmp">
        ///     输出：出生日期
        /// </param>
        /// <param name="strLen">
        ///     输出：出生日期有效长度
        /// </param>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int GetPeopleBirthday(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetPeopleBirthday(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetPeopleBirthday(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取住址
        /// </summary>
        /// <param name="strTmp">
        ///     输出：住址
        /// </param>
        /// <param name="strLen">
        ///     输出：住址有效长度
        /// </param>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int GetPeopleAddress(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetPeopleAddress(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetPeopleAddress(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取身份证号
        /// </summary>
        /// <param name="strTmp">
        ///     输出：身份证号
        /// </param>
        /// <param name="strLen">
        ///     输出：身份证号有效长度
        /// </param>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int GetPeopleIDCode(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetPeopleIDCode(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetPeopleIDCode(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取发证机关
        /// </summary>
        /// <param name="strTmp">
        ///     输出：发证机关
        /// </param>
        /// <param name="strLen">
        ///     输出：发证机关有效长度
        /// </param>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int GetDepartment(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetDepartment(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetDepartment(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取证件有效期起始日期
        /// </summary>
        /// <param name="strTmp">
        ///     输出：证件有效期起始日期
        /// </param>
        /// <param name="strLen">
        ///     输出：证件有效期起始日期有效长度
        /// </param>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int GetStartDate(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetStartDate(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetStartDate(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取证件有效期截止日期
        /// </summary>
        /// <param name="strTmp">
        ///     输出：证件有效期截止日期
        /// </param>
        /// <param name="strLen">
        ///     输出：证件有效期截止日期有效长度
        /// </param>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int GetEndDate(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetEndDate(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetEndDate(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取性别   （不同版本证件性别内容不同）
        /// </summary>
        /// <param name="strTmp">
        ///     输出：性别
        ///     用ANSI 2312转换
        /// </param>
        /// <param name="strLen">
        ///     输出：性别有效长度
        /// </param>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int GetPeopleSex(ref byte strTmp, ref int strLen)
        {
            if (isX64)
            {
                return CVR64v2.GetPeopleSex(ref strTmp, ref strLen);
            }
            else
            {
                return CVR32v2.GetPeopleSex(ref strTmp, ref strLen);
            }
        }
        /// <summary>
        /// 取身份证UID
        /// </summary>
        /// <param name="strTmp">
        ///     输出：身份证UID
        /// </param>
        /// <param name="strLen">
        ///     输入：缓冲区长度
        /// </param>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int GetIDCardUID(ref byte strTmp, int strLen)
        {
            if (isX64)
            {
                // Unlike the other getters, the length goes in by value as the buffer capacity and
                // nothing comes back. The caller cannot learn the UID's real length and has to
                // strip the trailing zero bytes itself.
                return CVR64v2.GetIDCardUID(ref strTmp, strLen);
            }
            else
            {
                return CVR32v2.GetIDCardUID(ref strTmp, strLen);
            }
        }
        /// <summary>
        /// 取新照片BMP数据 
        /// </summary>
        /// <param name="btBmp">
        ///     输出：新照片BMP数据
        /// </param>
        /// <param name="nLen">
        ///     输出：新照片BMP数据有效长度
        /// </param>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int GetBMPData(ref byte btBmp, ref int nLen)
        {
            if (isX64)
            {
                return CVR64v2.GetBMPData(ref btBmp, ref nLen);
            }
            else
            {
                return CVR32v2.GetBMPData(ref btBmp, ref nLen);
            }
        }
        /// <summary>
        /// 取人员人脸照片数据
        /// </summary>
        /// <param name="btBmp">
        /// 输出：原照片JPG数据
        /// </param>
        /// <param name="nLen">
        /// 输出：原照片JPG数据有效长度
        /// </param>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int GetJpgData(ref byte btBmp, ref int nLen)
        {
            if (isX64)
            {
                return CVR64v2.GetJpgData(ref btBmp, ref nLen);
            }
            else
            {
                return CVR32v2.GetJpgData(ref btBmp, ref nLen);
            }
        }
        /// <summary>
        /// M1卡验证扇区密码
        /// </summary>
        /// <param name="nMode">
        ///     0=验证ReadKeyA, 1=验证WriteKeyB, 2=自动验证ReadKeyA和WriteKeyA, 3=自动验证ReadKeyA和ReadKeyB, 4=验证SectorKey, 5=自动验证ReadKeyA和WriteKeyB
        /// </param>
        /// <param name="pSNR">
        ///     输入：4字节卡号
        /// </param>
        /// <returns>
        ///     1=OK
        /// </returns>
        public int M1_MF_HL_Request(byte nMode, ref byte pSNR, ref byte pTagType)
        {
            if (isX64)
            {
                // pSNR and pTagType are written through the same pointer rule as the getters, so
                // both must refer to buffers large enough for what the driver returns; pSNR needs
                // at least four bytes.
                return CVR64v2.M1_MF_HL_Request(nMode, ref pSNR, ref pTagType);
            }
            else
            {
                return CVR32v2.M1_MF_HL_Request(nMode, ref pSNR, ref pTagType);
            }
        }
        /// <summary>
        /// 读M1卡指定扇区块
        /// </summary>
        /// <param name="nMode">
        ///     验证密码模式（0或1或2或3或4，必须与M1_MF_HL_Request函数匹配）
        /// </param>
        /// <param name="nSNR">
        ///     卡片序列号（调用M1_MF_HL_Request后获得的pSNR值），长度为4个字节
        /// </param>
        /// <param name="nBlock">
        ///     要读的块序号(0-63).注意:每扇区的块3是密码区，读取无意义
        /// </param>
        /// <param name="nKey">
        ///     验证密码A或B(如果nMode等于0或1则需传入，否则可传NULL)
        /// </param>
        /// <param name="pReadBuff">
        ///     输出：读到的数据(6字节)
        /// </param>
        /// <param name="nBuff">
        /// 输出：读数据长度
        /// </param>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int M1_MF_HL_Read(byte nMode, uint nSNR, byte nBlock, ref byte nKey, ref byte pReadBuff, uint nBuff)
        {
            if (isX64)
            {
                // nKey and pReadBuff are passed as pointers to the first byte of the caller's
                // arrays; pReadBuff must hold at least nBuff bytes.
                return CVR64v2.M1_MF_HL_Read(nMode, nSNR, nBlock, ref nKey, ref pReadBuff, nBuff);
            }
            else
            {
                return CVR32v2.M1_MF_HL_Read(nMode, nSNR, nBlock, ref nKey, ref pReadBuff, nBuff);
            }
        }
        /// <summary>
        /// 向M1卡指定扇区块写数据
        /// </summary>
        /// <param name="nMode">验证密码模式（0或1或2或3或4，必须与M1_MF_HL_Request函数匹配）</param>
        /// <param name="nSNR">卡片序列号（调用M1_MF_HL_Request后获得的pSNR值），长度为4个字节</param>
        /// <param name="nBlock">要写的块序号(0-63).注意:每扇区的块3是密码区，写入值将改变此扇区的密码</param>
        /// <param name="nKey">验证密码A或B(如果nMode等于0或1则需传入，否则可传NULL)</param>
        /// <param name="pWriteBuff">要写入的数据(6字节)</param>
        /// <param name="nBuff">写数据的长度</param>
        /// <returns>
        /// 1=OK
        /// </returns>
        public int M1_MF_HL_Write(byte nMode, uint nSNR, byte nBlock, ref byte nKey, ref byte pWriteBuff, uint nBuff)
        {
            if (isX64)
            {
                // pWriteBuff is read from the caller's array starting at the referenced byte, so
                // that array must hold at least nBuff bytes.
                return CVR64v2.M1_MF_HL_Write(nMode, nSNR, nBlock, ref nKey, ref pWriteBuff, nBuff);
            }
            else
            {
                return CVR32v2.M1_MF_HL_Write(nMode, nSNR, nBlock, ref nKey, ref pWriteBuff, nBuff);
            }
        }
    }
}
