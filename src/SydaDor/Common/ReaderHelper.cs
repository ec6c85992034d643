/*
 * Drives a card reader and dispenser through a native DLL over a serial port, with one
 * process-wide instance that owns the open port handle. Connect opens the port and reads the
 * device version, and it keeps the handle only if the version passes its checks. The device
 * commands first try a reconnect with the stored port name and baud rate when the handle is zero.
 * Read runs the RF scan sequence and raises ReadData with the card serial as hex, and ReadCard can
 * run it in a background polling loop controlled by IsReading. The other commands translate
 * between MoveEnum values or status bytes and the DLL's byte codes.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Microsoft.Win32;
using System.Diagnostics;
using ArxOne.MrAdvice.Annotation;

namespace SydaDor.Common
{
    [Aop]
    public class ReaderHelper
    {
        /// <summary>
        /// Lock taken only while the first instance is being created.
        /// </summary>
        private static readonly object _object;
        private static ReaderHelper _instance;
        /// <summary>
        /// Native port handle from CommOpenWithBaut, where zero means no open port; because the
        /// field is unsigned, the checks comH &gt; 0 and comH &lt;= 0 used below are the same as
        /// non-zero and zero.
        /// </summary>
        private UInt32 comH = 0;
        /// <summary>
        /// Raised from Read on whichever thread calls it, so when ReadCard is polling, handlers run
        /// on the background reading thread.
        /// </summary>
        public event EventHandler<MessageArgs> ReadData;
        /// <summary>
        /// Loop flag for ReadThread: set to true when the thread starts, and cleared by callers to
        /// stop polling after the current pass.
        /// </summary>
        public bool IsReading = false;
        /// <summary>
        /// Last port name and baud rate passed to Connect, reused by every automatic reconnect;
        /// they are stored even when Connect returns early or fails.
        /// </summary>
        private string _comName;
        private int _baudrate;

        /// <summary>
        /// Private, so the only instance is the one handed out by Instance.
        /// </summary>
        private ReaderHelper()
        {
        }

        public static ReaderHelper Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test keeps two threads that both saw null from creating two
                // instances.
                if (_instance == null)
                {
                    lock (_object)
                    {
                        if (_instance == null)
                        {
                            _instance = new ReaderHelper();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 读卡
        /// </summary>
        public void ReadCard()
        {
            // Polling starts only when a port is open; otherwise this tries a reconnect and
            // returns without starting a thread, so ReadCard has to be called again once
            // connected. Each call that passes this check starts another thread, and all of them
            // share IsReading.
            if(comH > 0)
            {
                System.Threading.Thread thread = new System.Threading.Thread(ReadThread);
                thread.IsBackground = true;
                thread.Name = "读卡";
                thread.Start();
            }
            else
            {
                LogHelper.Error("设备通讯失败。");
                this.Connect(this._comName, this._baudrate);
            }
            
        }

        private void SetComName(string name)
        {
            this._comName = name;
        }
        private string GetComName()
        {
            return this._comName;
        }
        private void SetBaudrate(int baudrate)
        {
            this._baudrate = baudrate;
        }
        private int GetBaudrate()
        {
            return this._baudrate;
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        /// <returns></returns>
        public bool Connect(string comName,int baudrate = 9600)
        {
            bool isOk = false;
            try
            {
                SetComName(comName);
                SetBaudrate(baudrate);
                // Already connected, so it returns true without reading the version again; the new
                // name and baud rate take effect only on a later reconnect.
                if (comH > 0)
                {
                    return true;
                }
                DelRegkey("PNPID");
                string strLog=string.Empty;
                Int32 WBCMseriesCOM_Open;
                byte [] pReadVersion;
                byte uSerial = 0;
                pReadVersion = new byte[64];
                if (comH != 0)
                    DllClass.CommClose(comH);
                comH=DllClass.CommOpenWithBaut(comName, Convert.ToUInt32(baudrate));
                if(comH!= 0)//打开端口
                {
                    // A zero return means success; the DLL writes the version length into uSerial
                    // and the bytes into the 64-byte buffer, and each byte then becomes one
                    // character.
                    if (DllClass.WBCM7200_ResetVerion(comH, ref uSerial, pReadVersion) == 0 )
                    {
                        string strVersion = string.Empty;
                        for (WBCMseriesCOM_Open = 0; WBCMseriesCOM_Open < uSerial; WBCMseriesCOM_Open++)
                        {
                            strVersion += Convert.ToChar(pReadVersion[WBCMseriesCOM_Open]).ToString();
                        }
                        LogHelper.Trace("设备版本号：" + strVersion);
                        // The version string needs at least 8 characters before the first check at
                        // offset 4. The else-if branch reads Substring(8, 4), which needs at least
                        // 12 characters. A string of 8 to 11 characters that fails the "R001" test
                        // is treated as non-target, and the call returns false.
                        if (strVersion.Length > 7)
                        {
                            if (strVersion.Substring(4, 4) == "R001")
                            {
                                strLog = "读写器连接成功:" + strVersion;
                                isOk = true;
                            }
                            else if (strVersion.Length > 11 && strVersion.Substring(8, 4) == "V101")
                            {
                                strLog = "读写器连接成功:" + strVersion;
                                isOk = true;
                            }
                            else
                            {
                                strLog = "非目标服务器：" + strVersion;
                                isOk = false;
                            }
                        }
                        // Covers a version that fails the checks and one of seven characters or
                        // fewer, for which strLog stays empty; the port is closed so the next
                        // command reconnects and checks again.
                        if (!isOk)
                        {
                            DllClass.CommClose(comH);
                            comH = 0;
                        }
                    }
                    else
                    {
                        // A failed version query also closes the port, so comH is never left open
                        // without a checked version.
                        DllClass.CommClose(comH);
                        comH = 0;
                        strLog = "读写器连接失败!";
                        isOk = false;
                    }
                }
                else
                {
                    strLog = "读写器连接失败!";
                    isOk = false;
                }
                LogHelper.Trace(strLog);
            }
            catch (Exception ex)
            {
                // Exceptions from the DLL or from logging are logged and swallowed, and the method
                // returns whatever isOk held at that point.
                LogHelper.Error("读写器连接出错。",ex);
            }
            return isOk;
        }

        /// <summary>
        /// 断开
        /// </summary>
        public void Disconnect()
        {
            try
            {
                DelRegkey("PNPID");

                // The registry value is removed even when no port is open.
                if (comH <= 0)
                {
                    return;
                }
                int retcode;
                retcode = DllClass.CommClose(comH);
                // The handle is cleared only when CommClose reports success; otherwise comH keeps
                // its value and later commands still treat the port as open.
                if (retcode == 0)
                    comH = 0;
            }
            catch (Exception ex)
            {
                LogHelper.Error("读写器断开连接出错。",ex);
            }
        }

        /// <summary>
        /// 删除注册表内容
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public bool DelRegkey(string keyName)
        {
            try
            { 
                //此方法只支持删除LocalMachine节点下的项
                RegistryKey myRegKey = Registry.LocalMachine;
                // Opened for writing; if the key does not exist, OpenSubKey returns null, the next
                // line throws, and the catch turns that into a false result, as it does when write
                // access is refused.
                RegistryKey regOpen = myRegKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\mcpus\\Enum", true);

                // Deleting only when the value is present means a missing value still counts as
                // success.
                if (regOpen.GetValue(keyName) != null)
                    regOpen.DeleteValue(keyName, true);
                myRegKey.Close();
                regOpen.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除注册表内容出错。", ex);
            }
            return false;
        }

        /// <summary>
        /// 感应
        /// </summary>
        public string Read()
        {
            string identityCard = string.Empty;
            try
            {
                // Reconnects with the stored settings; the scan below then runs with whatever
                // handle Connect left.
                if (comH <= 0)
                {
                    Connect(this._comName, this._baudrate);
                }
                byte RFTempByte = 0x00;
                byte[] RFbyte = new byte[2];//返回参数
                byte[] ulSn = new byte[4];//卡序列号
                string cardNO;//卡号
                byte selectByte = 0x00;

                // The four DLL calls must each return zero, in this order; any non-zero return
                // ends the read with an empty string and no event.
                if (DllClass.WBCM7200_RFOnOff(comH, 0x31, ref RFTempByte) != 0)
                {
                    return string.Empty;
                }
                if (DllClass.WBCM7200_RFScanCard(comH, RFbyte, ref RFTempByte) != 0)
                {
                    return string.Empty;
                }
                if (DllClass.WBCM7200_RFPreBump(comH, ulSn, ref RFTempByte) != 0)
                {
                    return string.Empty;
                }
                cardNO = string.Empty;
                // Each of the four serial bytes becomes two hex digits in buffer order; for
                // example, bytes 1A 02 FF 00 give "1A02FF00". X2 already gives uppercase, so
                // ToUpper leaves the text unchanged.
                for (int i = 0; i < 4; i++)
                {
                    cardNO += ulSn[i].ToString("X2");
                }
                identityCard = cardNO.ToUpper();
                // identityCard already holds the serial, but if selecting the card fails the
                // method still returns an empty string and raises nothing.
                if (DllClass.WBCM7200_RFSelectCard(comH, ulSn, ref selectByte, ref RFTempByte) != 0)
                {
                    return string.Empty;
                }
                if (!identityCard.IsEmpty())
                {
                    // Handlers receive the same hex string that the method returns.
                    if(ReadData != null)
                        ReadData(this, new MessageArgs(identityCard));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("读卡操作出错。", ex);
            }
            return identityCard;
        }

        /// <summary>
        /// 卡槽是否有卡
        /// </summary>
        /// <returns></returns>
        public bool InSet()
        {
            bool isOk = false;
            try
            {
                if (comH <= 0)
                {
                    Connect(this._comName, this._baudrate);
                }
                byte nTempByte = 0xff;
                // Two separate queries: a zero return from either one marks the slot as holding a
                // card, and the second runs even after the first succeeds. nTempByte is passed by
                // reference to both, so the second call sees whatever the first wrote into it.
                if (DllClass.WBCM7200_CardIN(comH, 0x37, ref nTempByte) == 0)
                {
                    isOk = true;
                }
                if (DllClass.WBCM7200_CardINEx(comH, 0x33, ref nTempByte) == 0)
                {
                    isOk = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("判断机器是否有卡时出错。", ex);
            }
            return isOk;
        }

        /// <summary>
        /// 复位
        /// </summary>
        /// <returns></returns>
        public bool Reset()
        {
            // There is no try block here, so exceptions from the DLL call reach the caller; the
            // fixed code 0x30 is the same byte that ResetMove sends for MoveEnum.Out.
            if (comH <= 0)
            {
                Connect(this._comName, this._baudrate);
            }
            byte nTempByte = 0x00;
            if (DllClass.WBCM7200_ResetMove(comH, 0x30, ref nTempByte) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 芯片复位
        /// </summary>
        /// <returns></returns>
        public bool ResetMove(MoveEnum move)
        {
            try
            {
                if (comH <= 0)
                {
                    Connect(this._comName, this._baudrate);
                }
                byte nTempByte = 0xff;
                // Maps the move to its command byte; any MoveEnum value without a case here leaves
                // 0xff as the command.
                switch (move)
                {
                    case MoveEnum.Out:
                        nTempByte = 0x30;
                        break;
                    case MoveEnum.Recycle:
                        nTempByte = 0x31;
                        break;
                    case MoveEnum.RFCard:
                        nTempByte = 0x32;
                        break;
                    case MoveEnum.ICCard:
                        nTempByte = 0x33;
                        break;
                    case MoveEnum.Check:
                        nTempByte = 0x35;
                        break;
                }

                // The same variable is both the command input and the by-reference output, so
                // after the call it holds whatever the DLL wrote.
                if (DllClass.WBCM7200_ResetMove(comH, nTempByte, ref nTempByte) == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("取卡复位出错。", ex);
            }
            return false;
        }

        /// <summary>
        /// 移动卡
        /// </summary>
        /// <param name="move"></param>
        /// <returns></returns>
        public bool Move(MoveEnum move)
        {
            try
            {
                if (comH <= 0)
                {
                    Connect(this._comName, this._baudrate);
                }
                byte nTempByte = 0xff;
                // Uses different byte codes from ResetMove for the same enum values, for example
                // 0x35 for RFCard here against 0x32 there; ICCard and Check have no case and send
                // 0xff.
                switch (move)
                {
                    case MoveEnum.RFCard:
                        nTempByte = 0x35;
                        break;
                    case MoveEnum.Recycle:
                        nTempByte = 0x34;
                        break;
                    case MoveEnum.Out:
                        nTempByte = 0x36;
                        break;
                }
                
                if(DllClass.WBCM7200_CardMove(comH, nTempByte, ref nTempByte) == 0)
                {
                    LogHelper.Trace(string.Format("移动卡成功：{0}", move));
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("移动卡操作出错。", ex);
            }
            return false;
        }

        /// <summary>
        /// 吐卡
        /// </summary>
        /// <returns></returns>
        public bool CardIn(MoveEnum move)
        {
            // Like Reset, this has no try block, so exceptions from the DLL call reach the caller.
            if (comH <= 0)
            {
                Connect(this._comName, this._baudrate);
            }
            byte nTempByte = 0xff;
            // Only RFCard and Recycle are mapped; any other value sends 0xff.
            switch(move)
            {
                case MoveEnum.RFCard:
                    nTempByte = 0x33;
                    break;
                case MoveEnum.Recycle:
                    nTempByte = 0x35;
                    break;
            }
            if (DllClass.WBCM7200_CardINEx(comH, nTempByte, ref nTempByte) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查设备状态
        /// </summary>
        /// <param name="num"></param>
        public CardSenderModel Status(int num = 0)
        {
            CardSenderModel model = new CardSenderModel();
            // Recursion guard: each failed state query retries with num + 1, and a call with num
            // above 3 returns at once, so nesting stops after four levels counted from 0.
            if (num > 3)
            {
                return model;
            }
            try
            {
                string statusText = string.Empty;
                // When not connected, this call only tries to reconnect and returns a model with
                // no states set; the state is read on a later call.
                if (comH <= 0)
                {
                    Connect(this._comName, this._baudrate);
                    statusText = "读写器未连接。";
                }
                else
                {
                    byte pCardReaderstate = 0;
                    byte pCardBoxstate = 0;
                    byte pCardHardwareStatus = 0x00;
                    int nretcard = DllClass.WBCM7200_CardState(comH, ref pCardReaderstate, ref pCardBoxstate, ref pCardHardwareStatus);
                    LogHelper.Trace(string.Format("检查设备状态：{0} {1}", nretcard, comH));
                    if (nretcard == 0)
                    {
                        string readerMsg = string.Empty;
                        string boxMsg = string.Empty;
                        // The DLL reports states as digit characters, hence the char casts; any
                        // byte without a case leaves model.CardReader as the new CardSenderModel
                        // had it.
                        switch (pCardReaderstate)
                        {
                            case (byte)'0':
                                readerMsg = "卡在卡槽";
                                model.CardReader = CardReaderEnum.NoCard;
                                break;
                            case (byte)'2':
                                readerMsg = "卡槽无卡";
                                model.CardReader = CardReaderEnum.None;
                                break;
                            case (byte)'3':
                                readerMsg = "卡在IC位读卡";
                                model.CardReader = CardReaderEnum.ExistCard;
                                break;
                            case (byte)'4':
                                readerMsg = "卡在回收位";
                                model.CardReader = CardReaderEnum.ExistCard;
                                break;
                            case (byte)'5':
                                readerMsg = "卡在RF位读卡";
                                model.CardReader = CardReaderEnum.ExistCard;
                                break;
                            case (byte)'7':
                                readerMsg = "卡在出卡位";
                                model.CardReader = CardReaderEnum.ExistCard;
                                break;
                        }

                        // Box bytes other than '0', '1' and '2' likewise leave CardBox unset.
                        switch (pCardBoxstate)
                        {
                            case (byte)'0':
                                boxMsg = "卡箱无卡";
                                model.CardBox = CardBoxEnum.NoCard;
                                break;
                            case (byte)'1':
                                boxMsg = "卡箱卡少";
                                model.CardBox = CardBoxEnum.Low;
                                break;
                            case (byte)'2':
                                boxMsg = "卡箱卡足";
                                model.CardBox = CardBoxEnum.Normal;
                                break;
                        }

                        statusText = readerMsg + "|" + boxMsg;
                    }
                    else
                    {
                        statusText = "检查设备状态出错。";
                        // After the port is closed, the nested call finds comH at zero and only
                        // reconnects; it queries again only if Disconnect could not clear the
                        // handle.
                        Disconnect();
                        LogHelper.Trace(string.Format("第{0}次重连设备",num));
                        this.Status(num + 1);
                    }
                }
                LogHelper.Trace("读写器状态：" + statusText);
            }
            catch (Exception ex)
            {
                LogHelper.Error("检查设备状态出错。", ex);
            }
            return model;
        }

        /// <summary>
        /// 读卡线程
        /// </summary>
        private void ReadThread()
        {
            IsReading = true;
            while (IsReading)
            {
                // Sleeps 500 ms before each Read, so polling runs about every half second plus the
                // time Read takes; clearing IsReading stops the loop after the current pass.
                System.Threading.Thread.Sleep(500);
                this.Read();
            }
            IsReading = false;
        }

        /// <summary>
        /// Runs once before any static member is first used, so _object exists before Instance can
        /// lock on it.
        /// </summary>
        static ReaderHelper()
        {
            _instance = null;
            _object = new object();
        }
    }
}
