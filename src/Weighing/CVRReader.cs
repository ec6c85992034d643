/*
 * Wraps an identity-card reader SDK on a serial port to read either resident ID cards or M1 IC
 * cards and report each successful read through the ReadData event. Start opens the port if needed
 * and launches a background loop that polls Read or ReadM1 every 500 ms. ReadOnce polls a single
 * time on the caller's thread. Stop closes the port and clears the IsReading flag. A successful
 * read clears IsReading before raising ReadData, so the polling loop ends after the first card and
 * Start must be called again to keep reading.
 */
using System;
using System.Text;
using System.Threading;

using System.Data;
using Weighing.Comm;
using Weighing.Entity;
using System.Windows.Forms;

namespace Weighing
{
    public class CVRReader
    {
        string _comName;
        /// <summary>
        /// Static, so Start and ReadOnce are serialized across every CVRReader instance, not just
        /// this one.
        /// </summary>
        private static readonly object startLock = new object();
        /// <summary>
        /// Port number handed to the SDK; 0 makes Open scan a range of ports instead of a fixed
        /// one.
        /// </summary>
        int m_Port;

        /// <summary>
        /// Tracks whether CVR_InitComm succeeded; Open, Stop and IsConnect all rely on it, and the
        /// SDK is never asked directly.
        /// </summary>
        bool m_ComOpen;
        /// <summary>
        /// s设备连接
        /// </summary>
        CVRSDKv2 sdk;
        //读取了数据后，进行读取数据操作 

        public event EventHandler<ResultModel> ReadData;

        /// <summary>
        /// comName is expected as "COM" plus a number, e.g. "COM3" gives m_Port 3.
        /// </summary>
        public CVRReader(string comName)
        {
            _comName = comName;
            m_Port = _comName.Replace("COM", "").ToInt32();
            sdk = new CVRSDKv2();
        }

        public void Init()
        {
        }
        /// <summary>
        /// 设备是否连接
        /// </summary>
        public bool IsConnect
        {
            get
            {
                return m_ComOpen;
            }
        }
        /// <summary>
        /// 连接设备
        /// </summary>
        private bool Open(bool isIdCard = true)
        {
            // Calling Open while already open closes the connection and falls through to return
            // false rather than reopening.
            if (m_ComOpen)
            {
                sdk.CVR_CloseComm();
                m_ComOpen = false;
            }
            else
            {
                LogHelper.Customize(string.Format("连接:COM{0}", m_Port));
                //设置波特率
                sdk.CVR_SetComBaudrate(9600);
                // With port 0, the first port that answers 1 is kept in m_Port, so later opens go
                // straight to it. This branch returns true only when a port answered.
                if (m_Port == 0)
                {
                    //发现配置，循环来握手
                    for (int i = 1001; i <= 1016; i++)
                    {
                        if (1 == sdk.CVR_InitComm(i))
                        {
                            m_ComOpen = true;
                            m_Port = i;//成功则保存，方便后续读取
                            break;
                        }//连接成功
                    }
                    return m_ComOpen;
                }
                else
                {
                    // A return value of 1 from CVR_InitComm is treated as success; any other value
                    // is logged and Open returns false.
                    if (1 == sdk.CVR_InitComm(m_Port))
                    {
                        m_ComOpen = true;
                        return true;
                    }
                    else
                    {
                        LogHelper.Customize(string.Format("读卡器连接：{0}", sdk.CVR_InitComm(m_Port)));
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// 开始
        /// </summary>
        /// /// <param name="isIdCard">默认身份证;false=IC卡</param>
        public void Start(string ip = "", bool isIdCard = true)
        {
            // Locking keeps two concurrent Start calls from both seeing IsReading false and
            // launching two loops.
            lock (startLock)
            {
                if (!IsReading)
                {
                    if (string.IsNullOrEmpty(ip))
                    {
                        LogHelper.Customize("不是从车牌识别开启读卡器");
                    }
                    else
                    {
                        LogHelper.Customize("相机ip:" + ip + "-" + _comName);
                    }
                    // A failed Open is only logged; the read loop is still started and will poll a
                    // closed port.
                    if (!m_ComOpen)
                    {
                        if (!Open())
                        {
                            //如果连接不成功 非重连情况下，正常弹出提示信息
                            LogHelper.Error(string.Format("COM{0},连接设备异常,请检查设备", m_Port));
                        }
                    }
                    ReadThread(isIdCard);
                }
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // IsReading is cleared even when the port was not open, so a running loop exits on its
            // next check.
            if (m_ComOpen)
            {

                LogHelper.Trace("停止读卡");
                sdk.CVR_CloseComm();
                m_ComOpen = false;
            }
            IsReading = false;
            // Pauses 100 ms before returning; the loop itself sleeps 500 ms between polls, so it
            // may still be sleeping when Stop returns.
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>
        /// 读一次卡 
        /// </summary>
        public void ReadOnce(bool isIdCard = true)
        {
            // Shares startLock with Start, so a single read cannot interleave with starting the
            // loop.
            lock (startLock)
            {
                if (!m_ComOpen)
                {
                    if (!Open())
                    {
                        //如果连接不成功 非重连情况下，正常弹出提示信息
                        LogHelper.Error(string.Format("COM{0},连接设备异常,请检查设备", m_Port));
                    }
                }
                // Clearing IsReading here also stops any running polling loop, which exits at its
                // next flag check.
                IsReading = false;
                if (isIdCard)
                {
                    LogHelper.Trace(string.Format("isIdCard={0}开始读身份证", isIdCard));
                    Read();
                }
                else
                {
                    LogHelper.Trace(string.Format("isIdCard={0}开始读IC卡", isIdCard));
                    ReadM1();
                }
            }
        }

        /// <summary>
        /// Set true by ReadThread and cleared by Stop, ReadOnce, a successful Read or ReadM1, or
        /// loop exit; the loop runs only while it is true.
        /// </summary>
        private bool IsReading { get; set; }
        /// <summary>
        /// Incremented for each loop started; a loop whose captured value no longer matches exits,
        /// so only the newest loop keeps polling.
        /// </summary>
        private volatile int readGeneration = 0;

        /// <summary>
        /// 读卡进程
        /// </summary>
        /// <param name="isIdCard">默认身份证;false=IC卡</param>
        private void ReadThread(bool isIdCard = true)
        {
            // Guards against a second loop when called while one is already running.
            if (IsReading)
            {
                return;
            }
            // Captures the new generation before raising IsReading so the thread can tell whether
            // a newer loop has replaced it.
            int generation = ++readGeneration;
            IsReading = true;
            new System.Threading.Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Exits when reading was stopped, a card was read, or a newer loop took
                        // over.
                        if (!IsReading || generation != readGeneration)
                        {//退出循环 
                            break;
                        }
                        if (isIdCard)
                        {
                            LogHelper.Trace(string.Format("isIdCard={0}开始读身份证", isIdCard));
                            Read();
                        }
                        else
                        {
                            LogHelper.Trace(string.Format("isIdCard={0}开始读IC卡", isIdCard));
                            ReadM1();
                        }
                        // Half-second poll interval between card attempts.
                        System.Threading.Thread.Sleep(500);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("ReadThread读卡失败:" + ex.Message);
                }
                // The newest loop clears IsReading on every exit, including after an exception, so
                // Start can launch a new loop.
                if (generation == readGeneration)
                {
                    IsReading = false;
                }
            })
            { IsBackground = true, Name = "循环读卡进程" }.Start();
        }

        /// <summary>
        /// Static, so ID-card reads from every instance and every thread go one at a time through
        /// the shared SDK calls.
        /// </summary>
        static readonly object readLock = new object();

        /// <summary>
        /// 读卡
        /// </summary>
        private ResultModel Read()
        {
            lock (readLock)
            {
                ResultModel result = new ResultModel() { Type = ResultType.Error };
                try
                {
                    // CVR_Authenticate returning 1 means a card was found; otherwise the result
                    // message asks the user to present an ID card.
                    if (sdk.CVR_Authenticate() == 1)
                    {
                        // Content is fetched with argument 4 before GetCardInfo can pull
                        // individual fields from the SDK.
                        if (sdk.CVR_Read_Content(4) == 1)
                        {
                            CardModel data = GetCardInfo();
                            // A null from GetCardInfo means decoding threw; the result stays Error
                            // with no message set.
                            if (data != null)
                            {
                                result.Type = ResultType.Success;
                                result.Message = "读取成功";
                                result.Data = data;
                                // Cleared before the event is raised so the polling loop stops
                                // once a card has been delivered.
                                IsReading = false;
                                ReadData?.Invoke(this, result);
                                LogHelper.Trace($"身份证读取信息:{result.Data}");
                            }
                        }
                        else
                        {
                            result.Message = "读取失败";
                        }
                    }
                    else
                    {
                        result.Message = "请刷身份证";
                    }
                }
                catch (Exception)
                {
                }
                return result;
            }
        }

        /// <summary>
        /// IC卡读取方法
        /// </summary>
        public ResultModel ReadM1()
        {
            ResultModel result = new ResultModel() { Type = ResultType.Error };
            try
            {
                byte mode = 0;//0是寻卡，1是防冲突
                byte[] TagType = new byte[2];
                byte[] SnrOut = new byte[4];
                // Request returns 0x90 on success, filling SnrOut with the 4-byte serial and
                // TagType with the card type.
                if (sdk.M1_MF_HL_Request(mode, ref SnrOut[0], ref TagType[0]) == 0x90)
                {
                    string str = "";
                    // Bytes are taken in reverse order and each is written in lowercase hex with
                    // no zero padding, e.g. serial bytes 12 0A 34 56 become "56"+"34"+"a"+"12" =
                    // "5634a12".
                    for (int j = 0; j < SnrOut.Length; j++)
                    {
                        str += Convert.ToString(SnrOut[3 - j], 16);//倒序
                    }
                    CardModel data = new CardModel()
                    {
                        CardId = str
                    };
                    result.Type = ResultType.Success;
                    result.Message = "读取信息成功";
                    result.Data = data;
                    IsReading = false;
                    ReadData?.Invoke(this, result);
                    LogHelper.Trace($"Ic卡读取信息:{result.Data}");
                }
            }
            catch (Exception)
            {
                // Only exceptions set this message; a failed Request leaves the Error result with
                // no message.
                result.Message = "未放身份证或身份证放置不正确";
            }
            return result;
        }

        /// <summary>
        /// 获取读取的身份证信息
        /// </summary>
        /// <returns></returns>
        private CardModel GetCardInfo()
        {
            try
            {
                CardModel cardModel = new CardModel();
                int iLength;
                byte[] carName = new byte[128];
                // iLength is reset to 128 before each call because the SDK takes it by ref and may
                // overwrite it with the field's actual length.
                iLength = 128;
                sdk.GetPeopleName(ref carName[0], ref iLength);

                byte[] carcnName = new byte[128];
                iLength = 128;
                sdk.GetPeopleChineseName(ref carcnName[0], ref iLength);

                byte[] carCode = new byte[128];
                iLength = 128;
                sdk.GetPeopleIDCode(ref carCode[0], ref iLength);

                byte[] carNation = new byte[128];
                iLength = 128;
                sdk.GetPeopleNation(ref carNation[0], ref iLength);

                byte[] carNationCode = new byte[128];
                iLength = 128;
                sdk.GetNationCode(ref carNationCode[0], ref iLength);

                byte[] carStartDate = new byte[128];
                iLength = 128;
                sdk.GetStartDate(ref carStartDate[0], ref iLength);

                byte[] carBirthday = new byte[128];
                iLength = 128;
                sdk.GetPeopleBirthday(ref carBirthday[0], ref iLength);

                byte[] carAddr = new byte[128];
                iLength = 128;
                sdk.GetPeopleAddress(ref carAddr[0], ref iLength);

                byte[] carEndDate = new byte[128];
                iLength = 128;
                sdk.GetEndDate(ref carEndDate[0], ref iLength);

                byte[] carDepart = new byte[128];
                iLength = 128;
                sdk.GetDepartment(ref carDepart[0], ref iLength);

                byte[] carSex = new byte[128];
                iLength = 128;
                sdk.GetPeopleSex(ref carSex[0], ref iLength);

                byte[] carUID = new byte[128];
                iLength = 128;
                // Unlike the other getters, the buffer size is passed by value here, so iLength is
                // not used.
                sdk.GetIDCardUID(ref carUID[0], 128);

                // Cert Type
                bool bIdCard = true;
                byte[] carCertType = new byte[32];
                iLength = 32;
                sdk.GetCertType(ref carCertType[0], ref iLength);
                // The certificate type is decoded as ASCII; any "I" in the 32 bytes marks the card
                // as a foreign permanent resident card.
                string strPos = Encoding.ASCII.GetString(carCertType);
                if (strPos.IndexOf("I") != -1)//不等于-1就是外国人永久住留身份证
                {
                    bIdCard = false;
                }

                if (bIdCard)
                {
                    // Each field is decoded as GB2312 and stripped of NUL padding and surrounding
                    // whitespace.
                    cardModel.Name = Encoding.GetEncoding("GB2312").GetString(carName).Replace("\0", "").Trim();
                    cardModel.Sex = Encoding.GetEncoding("GB2312").GetString(carSex).Replace("\0", "").Trim();
                    cardModel.Nation = Encoding.GetEncoding("GB2312").GetString(carNation).Replace("\0", "").Trim();
                    cardModel.BirthDate = Encoding.GetEncoding("GB2312").GetString(carBirthday).Replace("\0", "").Trim();
                    cardModel.CardNo = Encoding.GetEncoding("GB2312").GetString(carCode).Replace("\0", "").Trim();
                    cardModel.Address = Encoding.GetEncoding("GB2312").GetString(carAddr).Replace("\0", "").Trim();
                    cardModel.Issue = Encoding.GetEncoding("GB2312").GetString(carDepart).Replace("\0", "").Trim();
                    // Expiry is stored as a range, start date and end date joined with '-'.
                    cardModel.ExpiryDate = Encoding.GetEncoding("GB2312").GetString(carStartDate).Replace("\0", "").Trim() + '-' + Encoding.GetEncoding("GB2312").GetString(carEndDate).Replace("\0", "").Trim();
                    cardModel.CardId = Encoding.GetEncoding("GB2312").GetString(carUID).Replace("\0", "").Trim();
                }
                else//-----------------------------------------外国人永久住留身份证显示区-------------------------------------------
                {
                    // Both branches currently fill every field the same way; only the
                    // certificate-type check differs between them.
                    cardModel.Name = Encoding.GetEncoding("GB2312").GetString(carName).Replace("\0", "").Trim();
                    cardModel.Sex = Encoding.GetEncoding("GB2312").GetString(carSex).Replace("\0", "").Trim();
                    cardModel.Nation = Encoding.GetEncoding("GB2312").GetString(carNation).Replace("\0", "").Trim();
                    cardModel.BirthDate = Encoding.GetEncoding("GB2312").GetString(carBirthday).Replace("\0", "").Trim();
                    cardModel.CardNo = Encoding.GetEncoding("GB2312").GetString(carCode).Replace("\0", "").Trim();
                    cardModel.Address = Encoding.GetEncoding("GB2312").GetString(carAddr).Replace("\0", "").Trim();
                    cardModel.Issue = Encoding.GetEncoding("GB2312").GetString(carDepart).Replace("\0", "").Trim();
                    cardModel.ExpiryDate = Encoding.GetEncoding("GB2312").GetString(carStartDate).Replace("\0", "").Trim() + '-' + Encoding.GetEncoding("GB2312").GetString(carEndDate).Replace("\0", "").Trim();
                    cardModel.CardId = Encoding.GetEncoding("GB2312").GetString(carUID).Replace("\0", "").Trim();
                }
                return cardModel;
            }
            catch (Exception ex)
            {
                // Errors are logged and null is returned, which makes Read leave its result as
                // Error.
                LogHelper.Error("读取身份证出错:{0}", ex);
            }
            return null;
        }


    }
}
