/*
 * Polls a serial ID card reader through CVRSDKv2, turns each card it reads into a CardModel, and
 * reports every attempt as a ResultModel through the ReadData event. The constructor takes the
 * port number from the COM name. Start launches a background loop that calls Read about once a
 * second. Read opens the port the first time it is needed, then authenticates, reads the content
 * and decodes the fields. Stop closes the port and ends the loop, and a generation counter makes
 * sure only the latest loop thread keeps running.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using Weighing;
using Weighing.Entity;
using Weighing.Comm;
namespace Weighing
{
    /// <summary>
	/// CVR 读卡器
	/// </summary>
	public class CVRReaderv2
    {
        /// <summary>
        /// Static, so every instance shares this lock and reads on different readers in the process
        /// run one at a time.
        /// </summary>
        private static readonly object readLock = new object();
        private string _comName;
        private int m_Port;
        private bool m_ComOpen = false; //设备连接状态
        #region 发布消息
        /// <summary>
        /// 发布消息
        /// </summary>
        public event EventHandler<ResultModel> ReadData;
        #endregion
        private CVRSDKv2 sdk;
        #region 构造与析构
        //构造
        public CVRReaderv2(string comName)
        {
            _comName = comName;
            // "COM3" becomes "3" and then 3. A parsed 0 makes Open search a range of ports instead
            // of opening a fixed one.
            m_Port = _comName.Replace("COM", "").ToInt32();
            sdk = new CVRSDKv2();
        }
        public void Init()
        {

        }
        #endregion
        /// <summary>
        /// 设备连接状态
        /// </summary>
        public bool IsConnect
        {
            get { return m_ComOpen; }
        }

        #region 方法
        /// <summary>
        /// 打开
        /// </summary>
        private bool Open()
        {

            // Read calls Open only when m_ComOpen is false, so this branch does not run from
            // there. If it is reached, it closes the port and falls through to return false.
            if (m_ComOpen)   //如果想口已经被打开关闭之  
            {
                sdk.CVR_CloseComm();
                m_ComOpen = false;


            }
            else  //打开串口
            {
                LogHelper.Customize(string.Format("连接:COM{0}", m_Port));
                // The baud rate is set before CVR_InitComm so it applies to whichever port is
                // opened next.
                sdk.CVR_SetComBaudrate(9600);                //波特率设定，9600,是初始波特率
                // Port 0 means search: ports 1001 through 1016 are tried in order, and the first
                // one whose CVR_InitComm returns 1 is kept in m_Port, so later reopens go straight
                // to it.
                if (m_Port == 0)
                {
                    //搜索
                    for (int i = 1001; i <= 1016; i++)
                    {

                        if (sdk.CVR_InitComm(i) == 1)
                        {
                            m_ComOpen = true;
                            m_Port = i;
                            break;
                        }
                    }
                    return m_ComOpen;
                }
                else
                {
                    // Any value other than 1 counts as failure and reaches the final return false.
                    int m_Port1 = sdk.CVR_InitComm(m_Port); //1： COM1 ;2: COM2; 3: COM3;4: COM4;5: COM5; 6: COM6; 7 :COM7; 8 :COM8
                    if (m_Port1 == 1)  //端口打开成功
                    {
                        m_ComOpen = true;
                        return true;

                    }
                }


            }
            return false;
        }

        /// <summary>
        /// 启动读卡
        /// </summary>
        public void Start(string ip)
        {
            // Start does nothing while the port is open. The ip argument appears only in the log
            // line.
            if (IsConnect)
            {
                return;
            }
            LogHelper.Customize("相机ip:"+ip+"-"+ _comName);
            if (!IsReading)
            {
                ReadThread();
            }
        }
        public void Stop()
        {
            if (m_ComOpen)   //如果想口已经被打开关闭之  
            {
                sdk.CVR_CloseComm();
                m_ComOpen = false;
            }
            // Clearing the flag makes the loop exit after its current Read and 1000 ms sleep. The
            // 100 ms pause here does not wait for that, so the thread may still be running when
            // Stop returns.
            IsReading = false;
            Thread.Sleep(100);
        }
        private bool IsReading = false;
        /// <summary>
        /// Each started loop keeps its own generation number. If a new loop starts before an old
        /// one has ended, the old one sees a mismatch and exits.
        /// </summary>
        private volatile int readGeneration = 0;
        /// <summary>
        /// 启动读卡线程
        /// </summary>
        private void ReadThread()
        {
            if (IsReading)
            {
                return;
            }
            // Trace: the first start takes generation 1. Stop and Start while it still sleeps: the
            // new thread takes 2, the old thread's check of 1 against 2 fails, and it leaves.
            int generation = ++readGeneration;
            IsReading = true;
            var thread = new Thread(() =>
            {
                while (IsReading && generation == readGeneration)
                {
                    Read();
                    Thread.Sleep(1000);
                }
                // Only the current generation clears IsReading, so a stale thread ending late
                // cannot stop the loop that replaced it.
                if (generation == readGeneration)
                {
                    IsReading = false;
                }
            })
            { IsBackground = true, Name = "循环读卡进程" };
            thread.Start();
        }
        /// <summary>
        /// 读取卡
        /// </summary>
        private ResultModel Read()
        {
            // The lock covers opening the port, the SDK reads and the event call.
            lock (readLock)
            {
                var model = new ResultModel();
                model.Type = ResultType.Info;
                // If the port cannot be opened, the method returns here without raising ReadData,
                // so subscribers see nothing for that pass.
                if (!m_ComOpen && !Open())
                {
                    model.Message = "连接设备异常,请检查设备";
                    LogHelper.Error(string.Format("COM{0},连接设备异常,请检查设备", m_Port));
                    return model;
                }
                // A return of 1 means a card was authenticated. Otherwise the result stays Info
                // with a no-card message.
                if (sdk.CVR_Authenticate() == 1)
                {
                    if (sdk.CVR_Read_Content(4) == 1)
                    {
                        var cardmodel = GetCardInfo();
                        // If GetCardInfo returns null, the model stays Info and no Message is set.
                        if (cardmodel != null)
                        {
                            model.Type = ResultType.Success;
                            model.Message = "读取信息成功";
                            model.Data = cardmodel;
                        }
                    }
                    else
                    {
                        model.Message = "读取信息失败";
                    }
                }
                else
                {
                    model.Message = "未放身份证或身份证放置不正确";
                }
                // The event is raised on every pass that reaches the device, including no-card
                // passes, so subscribers receive about one Info result per second while the reader
                // is empty.
                ReadData?.Invoke(this, model);
                return model;
            }
        }
        private CardModel GetCardInfo()
        {
            try
            {
                CardModel cardModel = new CardModel();
                int len;
                // Each field has its own 128-byte buffer. Passing ref name[0] gives the SDK the
                // start of the array. len is passed by reference, so it is reset to 128 before
                // every call.
                byte[] name = new byte[128];
                len = 128;
                sdk.GetPeopleName(ref name[0], ref len);


                byte[] ChineseName = new byte[128];
                len = 128;
                sdk.GetPeopleChineseName(ref ChineseName[0], ref len);


                byte[] IDNo = new byte[128];
                len = 128;
                sdk.GetPeopleIDCode(ref IDNo[0], ref len);


                byte[] NationStr = new byte[128];
                len = 128;
                sdk.GetPeopleNation(ref NationStr[0], ref len);


                byte[] NationCode = new byte[128];
                len = 128;
                sdk.GetNationCode(ref NationCode[0], ref len);


                byte[] StartDate = new byte[128];
                len = 128;
                sdk.GetStartDate(ref StartDate[0], ref len);


                byte[] Birthday = new byte[128];
                len = 128;
                sdk.GetPeopleBirthday(ref Birthday[0], ref len);


                byte[] Address = new byte[128];
                len = 128;
                sdk.GetPeopleAddress(ref Address[0], ref len);


                byte[] EndDate = new byte[128];
                len = 128;
                sdk.GetEndDate(ref EndDate[0], ref len);


                byte[] Department = new byte[128];
                len = 128;
                sdk.GetDepartment(ref Department[0], ref len);


                byte[] Sex = new byte[128];
                len = 128;
                sdk.GetPeopleSex(ref Sex[0], ref len);


                byte[] CardId = new byte[128];
                len = 128;
                // Unlike the other fields, the length goes in by value here, not through len.
                sdk.GetIDCardUID(ref CardId[0], 128);

                bool bRet = true;
                //取得证件类型
                byte[] bufCertVersion = new byte[32];
                len = 32;
                // The certificate type is decoded as ASCII. Any "I" in it sets bRet to false.
                sdk.GetCertType(ref bufCertVersion[0], ref len);
                string str = System.Text.Encoding.ASCII.GetString(bufCertVersion);
                if (str.IndexOf("I") != -1)
                {
                    bRet = false;
                }
                if (bRet)
                {
                    // Each buffer is decoded as GB2312, NUL bytes from the unused tail are
                    // removed, and the result is trimmed, so a short name followed by zeros yields
                    // just the name.
                    cardModel.Name = System.Text.Encoding.GetEncoding("GB2312").GetString(name).Replace("\0", "").Trim();
                    cardModel.Sex = System.Text.Encoding.GetEncoding("GB2312").GetString(Sex).Replace("\0", "").Trim();

                    cardModel.Nation = System.Text.Encoding.GetEncoding("GB2312").GetString(NationStr).Replace("\0", "").Trim();
                    cardModel.BirthDate = System.Text.Encoding.GetEncoding("GB2312").GetString(Birthday).Replace("\0", "").Trim();
                    cardModel.CardNo = System.Text.Encoding.GetEncoding("GB2312").GetString(IDNo).Replace("\0", "").Trim();
                    cardModel.Address = System.Text.Encoding.GetEncoding("GB2312").GetString(Address).Replace("\0", "").Trim();
                    cardModel.Issue = System.Text.Encoding.GetEncoding("GB2312").GetString(Department).Replace("\0", "").Trim();
                    // ExpiryDate joins the start and end strings with a hyphen, giving
                    // "start-end". If both are empty, it is just "-".
                    cardModel.ExpiryDate = System.Text.Encoding.GetEncoding("GB2312").GetString(StartDate).Replace("\0", "").Trim() + "-" + System.Text.Encoding.GetEncoding("GB2312").GetString(EndDate).Replace("\0", "").Trim();
                    cardModel.CardId = System.Text.Encoding.GetEncoding("GB2312").GetString(CardId).Replace("\0", "").Trim();
                }
                else
                {
                    cardModel.Name = System.Text.Encoding.GetEncoding("GB2312").GetString(name).Replace("\0", "").Trim();
                    cardModel.Sex = System.Text.Encoding.GetEncoding("GB2312").GetString(Sex).Replace("\0", "").Trim();

                    cardModel.Nation = System.Text.Encoding.GetEncoding("GB2312").GetString(NationStr).Replace("\0", "").Trim();

                    cardModel.BirthDate = System.Text.Encoding.GetEncoding("GB2312").GetString(Birthday).Replace("\0", "").Trim();
                    cardModel.CardNo = System.Text.Encoding.GetEncoding("GB2312").GetString(IDNo).Replace("\0", "").Trim();
                    cardModel.Address = System.Text.Encoding.GetEncoding("GB2312").GetString(Address).Replace("\0", "").Trim();
                    cardModel.Issue = System.Text.Encoding.GetEncoding("GB2312").GetString(Department).Replace("\0", "").Trim();
                    cardModel.ExpiryDate = System.Text.Encoding.GetEncoding("GB2312").GetString(StartDate).Replace("\0", "").Trim() + "-" + System.Text.Encoding.GetEncoding("GB2312").GetString(EndDate).Replace("\0", "").Trim();
                    cardModel.CardId = System.Text.Encoding.GetEncoding("GB2312").GetString(CardId).Replace("\0", "").Trim();
                }
                return cardModel;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns null, which Read treats as a
                // failed decode.
                LogHelper.Error("读取身份证出错:{0}", ex);
            }
            return null;
        }
        #endregion

    }
}
