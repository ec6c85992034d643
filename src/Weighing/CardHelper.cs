/*
 * Wraps the ID card reader as a process-wide singleton that opens the device, reads one card on
 * demand or in a background polling loop, and reports each outcome. Init stores a port and opens
 * it, Start launches the polling thread, and Stop lets it run down. Every poll goes through Read,
 * which reopens the device if needed, asks the reader to detect and read a card, and turns the
 * reader's byte buffers into a CardModel through GetCardInfo. Results are returned and raised
 * through the ReadData event.
 */
using System;
using System.Text;
using System.Threading;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    public class CardHelper
    {
        CVRSDKv2 sdk = new CVRSDKv2();
        /// <summary>
        /// The single instance; _lock also guards the polling flags in ReadThread, so both uses
        /// share one lock object.
        /// </summary>
        private static CardHelper _instance = null;
        private static readonly object _lock = new object();

        private CardHelper()
        {
        }
        /// <summary>
        /// 单模式
        /// </summary>
        public static CardHelper Instance
        {
            get
            {
                // Checked again inside the lock so that two threads racing past this first check
                // create only one instance.
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new CardHelper();
                        }
                    }
                }
                return _instance;
            }
        }
        /// <summary>
        /// 端口
        /// </summary>
        private int m_Port = 0;
        /// <summary>
        /// Set only by Open after CVR_InitComm returns 1, and cleared only when Open is called
        /// while it is true.
        /// </summary>
        private bool m_ComOpen;
        /// <summary>
        /// 是否连接
        /// </summary>
        public bool IsConnect
        {
            get
            {
                return this.m_ComOpen;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(int port)
        {
            this.m_Port = port;
            // Open toggles: called on an open port it closes it and returns false, so it is
            // reached only when not connected.
            if (!IsConnect)
            {
                this.Open();
            }
        }
        private bool IsReading = false;
        /// <summary>
        /// Each ReadThread call takes a new number; a loop keeps running only while its number is
        /// still the current one, so an older loop exits once a newer one starts.
        /// </summary>
        private volatile int m_ReadGeneration = 0;
        /// <summary>
        /// 启动循环读身份证
        /// </summary>
        public void Start()
        {
            // ReadThread checks IsReading again under the lock, so two quick Start calls still
            // start one loop.
            if (!IsReading)
            {
                ReadThread();
            }
        }
        /// <summary>
        /// 停止读身份证
        /// </summary>
        public void Stop()
        {
            // The loop notices this only at its next condition check; it can still make one more
            // Read after its current 500 ms sleep.
            IsReading = false;
        }
        /// <summary>
        /// 读取状态
        /// </summary>
        public event EventHandler<ResultModel> ReadData;
        /// <summary>
        /// 打开设备
        /// </summary>
        private bool Open()
        {
            // Already open: this branch closes the port and falls through to return false, so
            // callers must not use Open to reconnect an open device.
            if (this.m_ComOpen)
            {
                this.sdk.CVR_CloseComm();
                this.m_ComOpen = false;
            }
            else
            {
                this.sdk.CVR_SetComBaudrate(9600);
                // Port 0 means scan: ports 1001 to 1016 are tried in order, and the first one
                // whose CVR_InitComm returns 1 is kept in m_Port, so later reopens use that port
                // directly.
                if (this.m_Port == 0)
                {
                    for (int port = 1001; port <= 1016; port++)
                    {
                        if (1 == this.sdk.CVR_InitComm(port))
                        {
                            this.m_ComOpen = true;
                            this.m_Port = port;
                            break;
                        }
                    }
                    // False here means none of the sixteen ports answered.
                    return this.m_ComOpen;
                }
                else if (this.sdk.CVR_InitComm(this.m_Port) == 1)
                {
                    this.m_ComOpen = true;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 启动线程循环读取卡信息
        /// </summary>
        private void ReadThread()
        {
            int generation;
            lock (_lock)
            {
                if (this.IsReading) return;
                this.IsReading = true;
                // Taken under the same lock that sets IsReading, so the flag and the generation
                // always change together.
                generation = ++this.m_ReadGeneration;
            }
            Thread thread = new Thread(delegate ()
            {
                try
                {
                    while (this.IsReading && generation == this.m_ReadGeneration)
                    {
                        Thread.Sleep(500);
                        // Checked again after the sleep so a loop replaced during its sleep does
                        // not make a read.
                        if (generation != this.m_ReadGeneration) break;
                        this.Read();
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Error($"ReadThread读卡失败:{e.Message}");
                }
                // Only the current loop may clear IsReading; a superseded loop ending late must
                // not stop the newer one.
                lock (_lock)
                {
                    if (generation == this.m_ReadGeneration)
                    {
                        this.IsReading = false;
                    }
                }
            });
            thread.Name = "循环读卡进程";
            // A background thread, so a loop still running does not keep the process alive.
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// 读取卡信息
        /// </summary>
        /// <returns></returns>
        public ResultModel Read()
        {
            ResultModel resultModel = new ResultModel();
            // Starts as Warning; only a decoded card turns it into Success.
            resultModel.Type = ResultType.Warning;
            try
            {
                // Reconnect on demand; if this fails the method returns before ReadData is raised.
                if (!this.m_ComOpen)
                {
                    if (!this.Open())
                    {
                        resultModel.Message = "连接设备异常,请检查设备";
                        return resultModel;
                    }
                }
                if (this.sdk.CVR_Authenticate() == 1)
                {
                    // 4 is passed as the Active argument.
                    if (this.sdk.CVR_Read_Content(4) == 1)
                    {
                        var card = GetCardInfo();
                        // A null card (decode failed) leaves Type as Warning and Message unset.
                        if (card != null)
                        {
                            resultModel.Type = ResultType.Success;
                            resultModel.Message = "读取信息成功";
                            resultModel.Data = card;
                        }
                    }
                    else
                    {
                        resultModel.Message = "读取信息失败";
                    }
                }
                else
                {
                    resultModel.Message = "未放身份证或身份证放置不正确";
                }
                // Raised for each outcome after the device is open, whether a card was read or
                // not.
                ReadData?.Invoke(this, resultModel);
            }
            catch (Exception)
            {
            }
            // Exceptions are swallowed, so callers get whatever the model held when the failure
            // happened.
            return resultModel;
        }

        //读取身份证基本信息
        private CardModel GetCardInfo()
        {
            try
            {
                CardModel card = new CardModel();
                // Reset to the buffer size before each getter, which both reads it as the capacity
                // and writes back a length that is not used afterwards.
                int strLen;

                byte[] Name = new byte[128];
                strLen = 128;
                sdk.GetPeopleName(ref Name[0], ref strLen);

                byte[] ChineseName = new byte[128];
                strLen = 128;
                sdk.GetPeopleChineseName(ref ChineseName[0], ref strLen);

                byte[] IDCode = new byte[128];
                strLen = 128;
                sdk.GetPeopleIDCode(ref IDCode[0], ref strLen);

                byte[] Nation = new byte[128];
                strLen = 128;
                sdk.GetPeopleNation(ref Nation[0], ref strLen);

                byte[] NationCode = new byte[128];
                strLen = 128;
                sdk.GetNationCode(ref NationCode[0], ref strLen);

                byte[] Start = new byte[128];
                strLen = 128;
                sdk.GetStartDate(ref Start[0], ref strLen);

                byte[] Birthday = new byte[128];
                strLen = 128;
                sdk.GetPeopleBirthday(ref Birthday[0], ref strLen);

                byte[] Address = new byte[128];
                strLen = 128;
                sdk.GetPeopleAddress(ref Address[0], ref strLen);

                byte[] End = new byte[128];
                strLen = 128;
                sdk.GetEndDate(ref End[0], ref strLen);

                byte[] Department = new byte[128];
                strLen = 128;
                sdk.GetDepartment(ref Department[0], ref strLen);

                byte[] Sex = new byte[128];
                strLen = 128;
                sdk.GetPeopleSex(ref Sex[0], ref strLen);

                byte[] FingerPrintOrUID = new byte[128];
                strLen = 128;
                // Unlike the other getters this one takes the buffer length by value.
                sdk.GetIDCardUID(ref FingerPrintOrUID[0], 128);

                // Cleared when the ASCII text of the certificate type buffer contains "I".
                bool QDHID_Front = true;
                byte[] FieldArray = new byte[32];
                strLen = 32;
                sdk.GetCertType(ref FieldArray[0], ref strLen);

                if (Encoding.ASCII.GetString(FieldArray).IndexOf("I") != -1)
                {
                    QDHID_Front = false;
                }
                if (QDHID_Front)
                {
                    //姓名	性别	民族	出生年月	公民身份证证号	户籍地址	发证机关	有效期限
                    card.Name = Encoding.GetEncoding("GB2312").GetString(Name).Replace("\0", "").Trim();
                    // Each field decodes the whole 128-byte buffer as GB2312, drops the NUL
                    // padding and trims, so a name that fills 6 bytes yields a string with just
                    // those characters.
                    card.Sex = Encoding.GetEncoding("GB2312").GetString(Sex).Replace("\0", "").Trim();
                    card.Nation = Encoding.GetEncoding("GB2312").GetString(Nation).Replace("\0", "").Trim();
                    card.BirthDate = Encoding.GetEncoding("GB2312").GetString(Birthday).Replace("\0", "").Trim();
                    card.CardNo = Encoding.GetEncoding("GB2312").GetString(IDCode).Replace("\0", "").Trim();
                    card.Address = Encoding.GetEncoding("GB2312").GetString(Address).Replace("\0", "").Trim();
                    card.Issue = Encoding.GetEncoding("GB2312").GetString(Department).Replace("\0", "").Trim();
                    // Start and end dates are joined with a dash; for example "20200101" and
                    // "20300101" become "20200101-20300101".
                    card.ExpiryDate = Encoding.GetEncoding("GB2312").GetString(Start).Replace("\0", "").Trim() + "-" + Encoding.GetEncoding("GB2312").GetString(End).Replace("\0", "").Trim();
                    card.CardId = Encoding.GetEncoding("GB2312").GetString(FingerPrintOrUID).Replace("\0", "").Trim();
                }
                else
                {
                    card.Name = Encoding.GetEncoding("GB2312").GetString(Name).Replace("\0", "").Trim();
                    card.Sex = Encoding.GetEncoding("GB2312").GetString(Sex).Replace("\0", "").Trim();
                    card.Nation = Encoding.GetEncoding("GB2312").GetString(Nation).Replace("\0", "").Trim();
                    card.BirthDate = Encoding.GetEncoding("GB2312").GetString(Birthday).Replace("\0", "").Trim();
                    card.CardNo = Encoding.GetEncoding("GB2312").GetString(IDCode).Replace("\0", "").Trim();
                    card.Address = Encoding.GetEncoding("GB2312").GetString(Address).Replace("\0", "").Trim();
                    card.Issue = Encoding.GetEncoding("GB2312").GetString(Department).Replace("\0", "").Trim();
                    card.ExpiryDate = Encoding.GetEncoding("GB2312").GetString(Start).Replace("\0", "").Trim() + "-" + Encoding.GetEncoding("GB2312").GetString(End).Replace("\0", "").Trim();
                    card.CardId = Encoding.GetEncoding("GB2312").GetString(FingerPrintOrUID).Replace("\0", "").Trim();
                }
                // The getters' return codes are not checked, so a field whose call failed comes
                // back as an empty string.
                return card;
            }
            catch (Exception e)
            {
                LogHelper.Error("读取身份证出错:{0}",e);
            }
            // Reached only after an exception, which Read turns into a Warning result.
            return null;
        }
    }
}
