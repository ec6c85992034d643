/*
 * Keeps a TCP link to a video platform and serves its recording requests from a camera. Once
 * started, a 10-second timer logs in to the camera, connects and registers with the platform, then
 * sends a heartbeat about once a minute. A failed heartbeat clears isLogoned, so the next tick
 * reconnects. After registration, a background thread reads frames from the socket and hands each
 * one to the thread pool. The pool answers slice-time, file-list and download requests through the
 * camera helper and uploads downloaded videos over HTTP. Every message is hex text framed by
 * "0550", a length, the payload, a CRC and "54", and replies carry the point number assigned at
 * registration.
 */
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Weighing.Comm;
using System.Timers;
using System.Windows.Forms;
using System.IO;

namespace Weighing.BLL
{
    public class GDZCVideoService : PostBase
    {
        private SysOptions options = SysOptions.Instance;
        /// <summary>
        /// The platform address, plus the point, card and auth values sent in the registration
        /// payload; all are read once from SysOptions when the service is built.
        /// </summary>
        private bool GDZCVideoEnabled;
        private string GDZCVideoNetIP = string.Empty;
        private int GDZCVideoNetPort;
        private string GDZCVideoPointNo = string.Empty;
        private string GDZCVideoCardNo = string.Empty;
        private string GDZCVideoAuthId = string.Empty;

        private string VideoUploadUrl = string.Empty;
        /// <summary>
        /// Point number the platform returns on successful registration; heartbeats are refused
        /// while it is empty, and every reply frame ends with it.
        /// </summary>
        private string PointNo = string.Empty;

        /// <summary>
        /// Camera login values passed to HKVideoHelper.Login; the channel is used only when
        /// searching for recorded files.
        /// </summary>
        private string GDZCCameraIP = string.Empty;
        private int GDZCCameraPort;
        private string GDZCCameraLoginId = string.Empty;
        private string GDZCCameraPwd = string.Empty;

        private int GDZCCameraChannle;

        private System.Timers.Timer slotTimer;
        private Socket clientSocket;

        private bool isLogoned;
        /// <summary>
        /// Camera session handle from HKVideoHelper.Login; -1 means none is held, so HkLogin logs
        /// in and Stop skips the logout.
        /// </summary>
        private int userId = -1;

        private readonly object lockObj = new object();
        /// <summary>
        /// Counts timer ticks between heartbeats; it is changed under lockObj, which also
        /// serialises reconnection.
        /// </summary>
        private int waitTimes;

        NLog.Logger reciveLogger = LogManager.GetLogger("recive");
        NLog.Logger errLogger = LogManager.GetLogger("err");

        public GDZCVideoService()
        {
            GDZCVideoEnabled = options.GDZCVideoEnabled;
            GDZCVideoNetIP = options.GDZCVideoNetIP;
            GDZCVideoNetPort = options.GDZCVideoNetPort;
            GDZCVideoPointNo = options.GDZCVideoPointNo;
            GDZCVideoCardNo = options.GDZCVideoCardNo;
            GDZCVideoAuthId = options.GDZCVideoAuthId;

            GDZCCameraIP = options.GDZCCameraIP;
            GDZCCameraPort = options.GDZCCameraPort;
            GDZCCameraLoginId = options.GDZCCameraLoginId;
            GDZCCameraPwd = options.CameraPwd;
            GDZCCameraChannle = options.CameraChannel;

            VideoUploadUrl = options.VideoUploadUrl;

            slotTimer = new System.Timers.Timer();
            // Ticks every 10 s but stays off until Start enables it.
            slotTimer.Interval = 10 * 1000;
            slotTimer.Enabled = false;
            slotTimer.Elapsed += SlotTimer_Elapsed;
        }

        private void SlotTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (lockObj)
                {
                    // With the 10 s interval, six ticks give one heartbeat about every 60 s.
                    waitTimes++;
                }
                // 等待第一钟次周期检验连接状态，发送心跳包
                if (waitTimes >= 6)
                {
                    CheckSmcConnectionState();
                    lock (lockObj)
                    {
                        waitTimes = 0;
                    }
                }
                // 检查连接状态
                if (GDZCVideoEnabled && !isLogoned)
                {
                    lock (lockObj)
                    {
                        // Checked again inside the lock because Elapsed runs on pool threads and
                        // ticks can overlap; only one of them reconnects.
                        if (GDZCVideoEnabled && !isLogoned)
                        {
                            // The camera login is attempted before each reconnect and is kept when
                            // a session is already held.
                            HkLogin();
                            ConnectSmcService();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errLogger.Error("慧视服务检查连接时发生异常:" + ex.ToString());
            }
        }

        public void CheckSmcConnectionState()
        {
            // Does nothing before the first connection attempt or while the feature is off.
            if (clientSocket == null || !GDZCVideoEnabled)
                return;
            bool connectState;
            bool blockingState = clientSocket.Blocking;
            connectState = false;
            try
            {
                // While the socket is non-blocking, a Receive with no reply ready throws a socket
                // error instead of waiting.
                clientSocket.Blocking = false;      //设置通信为非阻塞
                if (connectState = SendHeartBeat())
                {
                    reciveLogger.Trace("发送心跳包成功-------");
                }
                else
                {
                    errLogger.Trace("发送心跳包失败-------");
                }
            }
            catch (SocketException ex)
            {       //错误的套接字操作(正在通信中，属于阻塞型通信，当前设置为非阻塞)
                // 10035 is the Winsock would-block code: the reply has simply not arrived yet, so
                // the link is still counted as alive.
                if (ex.NativeErrorCode.Equals(10035))
                {
                    connectState = true;
                    reciveLogger.Trace("错误的套接字操作(正在通信中，属于阻塞型通信，当前设置为非阻塞)-------");
                }
                else
                {
                    reciveLogger.Trace("socket异常-------" + ex.NativeErrorCode.ToString());
                    connectState = false;
                }
            }
            catch (Exception e)
            {
                reciveLogger.Trace("捕获异常-------");
                errLogger.Error("CheckSmcConnectionState Error!" + e.ToString());
                connectState = false;
            }
            finally
            {
                // The earlier blocking mode is restored even after an error, so the reader thread
                // keeps making blocking reads.
                clientSocket.Blocking = blockingState;      //通信回归阻塞状态
            }
            // Clearing isLogoned ends the reader loop and lets the next tick reconnect.
            if (!connectState)
            {
                lock (lockObj)
                {
                    isLogoned = false;
                }
            }
        }

        public void Start()
        {
            try
            {
                // The timer runs only when the feature is enabled; all connection work starts from
                // its ticks.
                slotTimer.Enabled = GDZCVideoEnabled;
            }
            catch (Exception ex)
            {
                errLogger.Error("慧视服务启动时发生异常：" + ex.ToString());
            }
        }

        public void Stop()
        {
            try
            {
                // Closing the socket and clearing isLogoned make the reader thread leave its loop.
                DestroySmcService();
                isLogoned = false;
                // 退出
                if (userId > -1)
                {
                    HKVideoHelper.LogOut(userId);
                    userId = -1;
                }
                slotTimer.Enabled = false;

            }
            catch (Exception ex)
            {
                errLogger.Error("贵重物品录像服务关闭时发生异常：" + ex.ToString());
            }
        }



        // 登录
        private void HkLogin()
        {
            if (userId < 0)
            {
                userId = HKVideoHelper.Login(GDZCCameraIP, GDZCCameraPort, GDZCCameraLoginId, GDZCCameraPwd);
            }
        }

        #region "网络通信"

        public void ConnectSmcService()
        {
            // Any previous socket is closed first, so a new socket is made for every attempt.
            DestroySmcService();
            clientSocket = null;
            if (clientSocket == null || !clientSocket.Connected)
            {
                // 定义通讯
                clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // IPAddress.Parse throws on a malformed address and Connect throws when the host
                // is unreachable; the timer handler logs either error and retries on the next
                // tick.
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(GDZCVideoNetIP), GDZCVideoNetPort);

                clientSocket.Connect(endPoint);
                reciveLogger.Trace("开始连接视频服务");
            }
            // Registration sends and reads synchronously before any reader thread exists for this
            // socket, so no other thread can take its reply.
            if (clientSocket != null && clientSocket.Connected)
            {
                // 注册设备
                if (LoginDevice())
                {
                    reciveLogger.Trace("注册成功,准备接收数据");
                    // One reader thread is started per successful registration, and it is tied to
                    // the socket that was current when it began.
                    Thread thread = new Thread(ReceiveSmcCmdThread);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            else
            {
                reciveLogger.Trace("无法连接智慧视频服务器");
            }
        }

        private void DestroySmcService()
        {
            if (clientSocket != null)
            {
                try
                {
                    if (clientSocket.Connected)
                    {
                        try
                        {
                            clientSocket.Shutdown(SocketShutdown.Both);
                        }
                        catch
                        {
                        }
                    }
                    // Shutdown is best effort and its errors are ignored, because Close follows in
                    // every case.
                    clientSocket.Close();

                }
                catch (Exception ex)
                {
                    errLogger.Error("DestroySmcService Error!" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// 发送心跳数据包
        /// </summary>
        /// <returns></returns>
        private bool SendHeartBeat()
        {
            // PointNo is set only by LoginDevice, so no heartbeat goes out before a successful
            // registration.
            if (PointNo.IsEmpty())
            {
                LogHelper.Debug("视频服务:构造心跳包失败，序号为空");
                return false;
            }
            // 构造心跳命令
            string sData;
            // Frame layout example: with PointNo "12", the payload "200712" becomes hex
            // "323030373132", which is 12 characters, so the length field is "000C". The length
            // counts hex characters, which is twice the byte count.
            StringBuilder sb = new StringBuilder("0550");
            string sLPointNO = StrASCIIToHex($"2007{PointNo}", "gb2312");
            byte[] lNOLenBuf = new byte[] { (byte)((sLPointNO.Length & 0xFF00) >> 8), (byte)sLPointNO.Length };
            sb.Append(BitConverter.ToString(lNOLenBuf).Replace("-", string.Empty));
            sb.Append(sLPointNO);

            // The CRC covers the payload bytes and is written high byte first in lower-case hex,
            // followed by the "54" trailer.
            var crcValue = CRC16.Crc16_ccitt_false(Hex2Byte(sLPointNO));
            byte[] crcBuf = new byte[] { (byte)((crcValue & 0xFF00) >> 8), (byte)(crcValue & 0xFF) };
            sb.Append(BitConverter.ToString(crcBuf).Replace("-", string.Empty).ToLower());
            sb.Append("54");
            sData = sb.ToString();
            reciveLogger.Trace("构造心跳包:" + sData);
            // The frame is sent as hex characters, one byte per character, not as raw binary.
            byte[] sendData = Encoding.Default.GetBytes(sData);
            clientSocket.Send(sendData);


            byte[] recvData = new byte[1024];
            // Whatever a single Receive returns is treated as the whole reply.
            int iRecLen = clientSocket.Receive(recvData);
            sData = Encoding.Default.GetString(recvData, 0, iRecLen);
            reciveLogger.Trace("响应心跳包:" + sData);
            if (sData == null || sData?.Length < 20 || !sData.StartsWith("0550") || !sData.EndsWith("54"))
            {
                return false;
            }
            // The payload is the text after the first 12 characters and before the last 12, so a
            // 40-character frame yields 16 hex characters, or 8 bytes.
            string internalData = sData.Substring(12, sData.Length - 24);
            reciveLogger.Trace("心跳包解析:" + internalData);

            var ackData = Encoding.Default.GetString(Hex2Byte(internalData));
            reciveLogger.Trace("心跳响应正文:" + ackData);
            // The decoded reply counts as success only if it begins with the heartbeat code 2007.
            if (!ackData.StartsWith("2007"))
            {
                reciveLogger.Trace("心跳失败:" + ackData);
                return false;
            }

            return true;

        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <returns></returns>
        private bool LoginDevice()
        {
            // 构造注册命令
            string sData;
            StringBuilder sb = new StringBuilder("0550");
            // The registration payload is code 0001 followed by the point, card and auth values,
            // joined without separators.
            string sLPointNO = $"0001{GDZCVideoPointNo}{GDZCVideoCardNo}{GDZCVideoAuthId}";
            string slPointHex = StrASCIIToHex(sLPointNO, "gb2312");
            byte[] lNOLenBuf = new byte[] { (byte)((slPointHex.Length & 0xFF00) >> 8), (byte)slPointHex.Length };
            sb.Append(BitConverter.ToString(lNOLenBuf).Replace("-", string.Empty));

            sb.Append(slPointHex);

            var crcValue = CRC16.Crc16_ccitt_false(Hex2Byte(slPointHex));
            byte[] crcBuf = new byte[] { (byte)((crcValue & 0xFF00) >> 8), (byte)(crcValue & 0xFF) };
            sb.Append(BitConverter.ToString(crcBuf).Replace("-", string.Empty).ToLower());
            sb.Append("54");
            sData = sb.ToString();
            reciveLogger.Trace("构造注册命令:" + sData);

            var sendData = Encoding.Default.GetBytes(sData);
            clientSocket.Send(sendData);
            reciveLogger.Trace("发送码:" + BitConverter.ToString(sendData).Replace('-', ' '));

            byte[] buf = new byte[1024];
            int len = clientSocket.Receive(buf);

            sData = Encoding.Default.GetString(buf, 0, len);
            reciveLogger.Trace("响应:" + sData);
            if (sData == null || sData?.Length < 20 || !sData.StartsWith("0550") || !sData.EndsWith("54"))
            {
                return false;
            }
            string internalData = sData.Substring(12, sData.Length - 24);
            reciveLogger.Trace("黏包解析:" + internalData);

            var ackData = "";
            ackData = Encoding.Default.GetString(Hex2Byte(internalData));
            reciveLogger.Trace("响应正文:" + ackData);

            // 解析响应
            if (!ackData.StartsWith("0001"))
            {
                reciveLogger.Trace("注册失败:" + ackData);
                return false;
            }
            else
            {
                // The reply payload is 0001, then a four-character status in which 0000 means
                // success, then the point number; for example, 00010000ABC stores ABC as PointNo.
                string protocolType = ackData.Substring(4, 4);                            // 响应状态码
                if (protocolType != "0000")
                {
                    reciveLogger.Trace("协议类型失败:" + protocolType);
                    return false;
                }
                PointNo = ackData.Substring(8);
                reciveLogger.Trace("表示序号:" + PointNo);
                // 获取成功
                isLogoned = true;
                return true;
            }
        }

        /// <summary>
        /// Each character becomes two upper-case hex digits of the first byte of its
        /// Encoding.Default form, so 'A' gives 41; a character that encodes to several bytes keeps
        /// only its first byte.
        /// </summary>
        private static string StrASCIIToHex(string str, string type)
        {
            StringBuilder builder = new StringBuilder();
            foreach (var item in str)
            {
                builder.Append(string.Format("{0:X2}", GetAsciiCode(item)));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Reads hex digit pairs into bytes. A trailing odd digit is ignored, so "ABC" gives the
        /// single byte 0xAB, and a pair that is not hex throws FormatException.
        /// </summary>
        private static byte[] Hex2Byte(string str)
        {
            List<byte> buffer = new List<byte>();
            for (int i = 0; i < str.Length - 1; i += 2)
            {
                byte item = Convert.ToByte(str.Substring(i, 2), 16);
                buffer.Add(item);
            }
            return buffer.ToArray();
        }

        private static byte GetAsciiCode(char item)
        {
            return Encoding.Default.GetBytes(item.ToString())[0];
        }

        /// <summary>
        /// Bitwise CRC with polynomial 0x1021 and start value 0 over the first iDataLength bytes;
        /// each data bit is folded in after the shift.
        /// </summary>
        private short CRC16Compute(byte[] data, int iDataLength)
        {
            int i;
            short j = 0x0, CRC = 0x0;
            for(; j!= iDataLength; ++j)
            {
                for (i = 0x80; i != 0; i >>= 1)
                {
                    if ((CRC & 0x8000) != 0)
                    {
                        CRC <<= 1;
                        CRC ^= 0x1021;
                    }
                    else
                    {
                        CRC <<= 1;
                    }
                    if ((data[j] & i) != 0)
                    {
                        CRC ^= 0x1021;
                    }
                }
            }
            return CRC;
        }

        private byte[] StringToBytes(string s)
        {
            return Encoding.Default.GetBytes(s);
        }


        private void ReceiveSmcCmdThread()
        {
            // The thread reads only the socket it was started for and ends once that socket is replaced.
            Socket socket = clientSocket;
            while (isLogoned && socket == clientSocket)
            {
                try
                {
                    reciveLogger.Trace("ReceiveSmcCmdThread(). waiting...");
                    byte[] buffer = new byte[2048];
                    // Receive blocks until data arrives, and each chunk it returns is passed on as
                    // one frame, without joining or splitting.
                    int length = socket.Receive(buffer);
                    byte[] protoBuf = buffer.Take(length).ToArray();
                    reciveLogger.Trace("ReceiveSmcCmdThread(). recv:" + BitConverter.ToString(protoBuf));
                    // Handling runs on the thread pool, so a slow download or upload does not hold
                    // up reading.
                    ThreadPool.QueueUserWorkItem(OnRecvSmcEnd, protoBuf);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ReceiveSmcCmdThread Error!" + ex.ToString());
                    // After an error the loop waits one second and tries again, for as long as the
                    // same socket is current and logged on.
                    Thread.Sleep(1000);
                }
            }
        }

        private void OnRecvSmcEnd(object p)
        {
            try
            {
                var bBufRcv = p as byte[];
                if (bBufRcv == null)
                {
                    reciveLogger.Trace("收到命令字节数据为空。");
                    return;
                }
                var recvText = Encoding.Default.GetString(bBufRcv);
                // Frames that do not start with 0550 and end with 54 are only logged.
                if (recvText == null || recvText?.Length < 20 || !recvText.StartsWith("0550") || !recvText.EndsWith("54"))
                {
                    reciveLogger.Trace("非法协议:" + recvText);
                    return;
                }
                var innerData = recvText.Substring(12, recvText.Length - 24);
                reciveLogger.Trace("黏包解析:" + innerData);

                var ackValue = Encoding.Default.GetString(Hex2Byte(innerData));
                reciveLogger.Trace("响应正文:" + ackValue);


                // Dispatch uses the first four characters of the decoded payload, and each reply
                // starts with the same code as its request.
                var protocol = ackValue.Substring(0, 4);     // 前4位为协议类型
                LogHelper.Trace("收到协议类型:" + protocol);
                switch (protocol)
                {
                    case "2001":                             // 设定录像切片时间
                        // The two digits after the code are passed to SetVideoPacketMinutes, so
                        // 200115 gives 15; non-digits make Convert throw, and the outer catch logs
                        // it.
                        var num = Convert.ToInt32(ackValue.Substring(4, 2));
                        KS_SetVideoPacketTime(num);
                        break;
                    case "2003":                             // 根据时间查询录像片段
                        // Two fixed 19-character fields at offsets 4 and 23, each parsed with
                        // DateTime.TryParse under the current culture.
                        var beginTime = ackValue.Substring(4, 19);
                        var endTime = ackValue.Substring(23, 19);
                        if (DateTime.TryParse(beginTime, out var _beginTime) && DateTime.TryParse(endTime, out var _endTime))
                        {
                            KS_FindVideoFileList(_beginTime, _endTime);
                        }
                        else
                        {
                            reciveLogger.Trace("时间格式错误:" + beginTime + ":" + endTime);
                        }
                        break;
                    case "2005":                             // 下载录像请求
                        // A 64-character file name field, followed by the target path, which takes
                        // the rest of the payload.
                        var fileName = ackValue.Substring(4, 64);
                        var filePath = ackValue.Substring(68);
                        KS_GetVideoFileByName(fileName, filePath);
                        break;
                    case "2007":                            // 取消下载录像请求
                        // A cancel request is only logged; no reply is sent.
                        reciveLogger.Trace("发送 取消录像:" + ackValue);
                        break;
                    default:
                        reciveLogger.Trace("无法识别信息:" + ackValue);
                        break;

                }

            }
            catch (Exception ex)
            {
                errLogger.Error("OnRecvSmcEnd Error!" + ex.ToString());
            }
        }

        private void KS_SetVideoPacketTime(int num)
        {
            reciveLogger.Trace("调用指令:修改录像切片" + num.ToString());
            // Reply: 2001, then status 0000 on success or 0001 otherwise, then PointNo.
            var result = HKVideoHelper.SetVideoPacketMinutes(userId, (uint)num) ? "0000" : "0001";
            string ackData = "2001" + result + PointNo;
            reciveLogger.Trace("发送响应数据:修改录像切片");
            SendToSmcControl(ackData);
        }

        /// <summary>
        /// 按时间查询录像片段
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        private void KS_FindVideoFileList(DateTime beginTime, DateTime endTime)
        {
            var fileList = HKVideoHelper.FindVideoFileList(userId, GDZCCameraChannle, beginTime, endTime);
            var sbuffer = new StringBuilder("2003");
            // Reply: 2003, the file count as four digits, then each name plus .mp4 right-padded
            // with '0' to 64 characters, then PointNo. Two files give 2003, 0002 and two
            // 64-character fields; PadRight does not shorten longer names.
            sbuffer.Append(fileList.Count.ToString("0000"));
            foreach (var item in fileList)
            {
                sbuffer.Append((item + ".mp4").PadRight(64, '0'));
            }
            sbuffer.Append(PointNo);
            reciveLogger.Trace("发送响应数据:按时间查询录像片段");
            SendToSmcControl(sbuffer.ToString());
        }

        private void KS_GetVideoFileByName(string fileName, string filePath)
        {
            reciveLogger.Trace("调用指令:下载录像视频" + fileName + "保存到" + filePath);
            // Downloads go to a Camera folder under the application start path, which is created
            // if missing.
            var dir = System.Windows.Forms.Application.StartupPath + @"\Camera\";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            bool success = false;
            string uploadResult;
            // The camera is asked for the name before its first dot, so abc.mp4 becomes abc.
            var downloadName = fileName.Split('.')[0];
            // A fresh GUID name stops concurrent downloads from sharing one temp file.
            var tempVideoFile = Path.Combine(dir, $"{Guid.NewGuid().ToString("N")}.mp4");
            reciveLogger.Trace("临时视频文件" + downloadName);
            success = HKVideoHelper.GetVideoFileByName(userId, downloadName, tempVideoFile);
            Guid fileId = Guid.Empty;
            // Until an upload succeeds, the reported value is the empty GUID written as 32 zeros.
            uploadResult = fileId.ToString("N");
            if (success)
            {
                // 先进行视频转码，在上传
                FFMPEGHelper.TransCodeToH264(tempVideoFile);
                // An empty upload result turns the status into failure, and that empty value is
                // what the reply carries.
                uploadResult = PostMediaFile(filePath, tempVideoFile);
                if (string.IsNullOrWhiteSpace(uploadResult))
                {
                    success = false;
                }
            }

            // Reply: 2005, the status, the 64-character name as received, the upload result, then
            // PointNo; the temp file is deleted after the reply is sent.
            var sbuffer = new StringBuilder("2005");
            sbuffer.Append(success ? "0000" : "0001");
            sbuffer.Append(fileName);
            sbuffer.Append(uploadResult);
            sbuffer.Append(PointNo);
            reciveLogger.Trace("发送响应数据:下载录像视频");
            SendToSmcControl(sbuffer.ToString());
            ClearMediaFile(tempVideoFile);
        }

        private void ClearMediaFile(string filePath)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    return;
                }
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                errLogger.Error("删除视频文件失败" + ex.ToString());
            }
        }

        private string PostMediaFile(string filePath, string localPath)
        {
            // The target URL is the configured base with the requested path appended.
            string url = VideoUploadUrl + filePath;
            reciveLogger.Trace("准备上传视频文件" + url + "本地" + localPath);
            var fileBytes = StaticClass.FileToByte(localPath);
            if (fileBytes == null)
            {
                reciveLogger.Trace("读取文件失败" + localPath);
                return string.Empty;
            }
            var md5Value = GetFileMD5(fileBytes);
            var postData = new Dictionary<string, object>();
            postData.Add("etcPointNo", PointNo);
            postData.Add("fileMd5", md5Value);
            postData.Add("fileName", Path.GetFileName(localPath));
            // The server reply is only logged. The caller gets the file's MD5 hex, or an empty
            // string if the file could not be read.
            string result = Post(url, fileBytes, postData);
            reciveLogger.Trace("上传视频文件" + url + "数据" + JsonConvert.SerializeObject(postData) + "结果" + result);
            return md5Value;

        }

        /// <summary>
        /// Returns the MD5 of the bytes as 32 lower-case hex digits.
        /// </summary>
        private string GetFileMD5(byte[] data)
        {
            var csp = new System.Security.Cryptography.MD5CryptoServiceProvider();
            var bytes = csp.ComputeHash(data);
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                strBuilder.Append(bytes[i].ToString("x2"));
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Drops zero bytes, then decodes the rest with Encoding.Default.
        /// </summary>
        private string GetHexString(IEnumerable<byte> bytes)
        {
            List<byte> buffer = new List<byte>();
            foreach (byte item in bytes)
            {
                if (item != '\0')
                {
                    buffer.Add(item);
                }
            }
            return Encoding.Default.GetString(buffer.ToArray());
        }

        /// <summary>
        /// 发送数据到视频服务端
        /// </summary>
        /// <param name="sendCmd">发送的数据</param>
        private void SendToSmcControl(string sendCmd)
        {
            // Frames the payload exactly like the heartbeat and registration commands; send errors
            // are logged, not thrown, so the calling handler carries on.
            try
            {
                // 构造指令
                StringBuilder sb = new StringBuilder("0550");
                var lenStr = StrASCIIToHex(sendCmd, "gb2312");
                var lenBuf = new byte[] { (byte)((lenStr.Length & 0xFF00) >> 8), (byte)(lenStr.Length) };
                sb.Append(BitConverter.ToString(lenBuf).Replace("-", string.Empty));
                sb.Append(lenStr);
                var crcValue = CRC16.Crc16_ccitt_false(Hex2Byte(lenStr));
                var crcBuf = new byte[] { (byte)((crcValue & 0xFF00) >> 8), (byte)(crcValue & 0xFF) };
                sb.Append(BitConverter.ToString(crcBuf).Replace("-", string.Empty).ToLower());
                sb.Append("54");
                var sendData = sb.ToString();
                reciveLogger.Trace("构造响应数据:" + sendData);

                var sData = sb.ToString();
                reciveLogger.Trace("构造响应数据:" + sData);


                var bBuf = Encoding.Default.GetBytes(sData);
                clientSocket.Send(bBuf);
                reciveLogger.Trace("发送码:" + BitConverter.ToString(bBuf).Replace('-', ' '));
            }
            catch (Exception ex)
            {
                errLogger.Error("SendToSmcControl Error!" + ex.ToString() + ":" + sendCmd);
            }
        }


        #endregion

    }
}
