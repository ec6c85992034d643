/*
 * Drives networked cameras through CHCNetSDK. GetPicture logs in each camera named by a data row,
 * saves a JPEG snapshot and converts it to Base64, while Record opens a live preview and starts
 * saving its stream to a file. Both methods key per-camera state by a slot number x taken from the
 * row's PortName: the login handle in m_CaptureID (negative when logged out), plus the
 * m_lRealHandle and m_bRecord arrays, so a login made by one method can be reused by the other.
 * GetPicture logs a camera out only when its m_bRecord flag is false. Transcoding runs ffmpeg to
 * re-encode a saved file as H.264 and removes the source on success; the rest is the form's
 * component setup and disposal.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Threading;

namespace Weighing
{
    public partial class Main : Form
    {

        /// <summary>
        /// Delegate type for a handler that receives a device IP, plate number and color text,
        /// vehicle color, alarm type, vehicle type and direction, a capture time, an index, a log
        /// name and an ICE_RECT_S.
        /// </summary>
        public delegate void UpdatePlateInfo(string strIP, string strNum, string strColor, uint nVehicleColor, uint nAlarmType, short nVehiclType, uint nVehicleDir, uint nCapTime, int index, string strLogName, ICE_RECT_S stVlprInfo);

        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="m_CaptureID"></param>
        /// <param name="filename"></param>
        /// <param name="PictureQuality"></param>
        private void GetPicture(DataRow[] dataRow, ref int[] m_CaptureID,string filename,ushort PictureQuality)
        {
            // An empty row array does nothing and touches no flags.
            if (dataRow.Length < 1) return;
            // Every listed camera is flagged before any is captured, and each flag stays set until
            // that camera's pass through the second loop ends.
            for (int i = 0; i < dataRow.Length; i++) /* 前置，将需要触发抓拍的设置为true */
            {
                // PortName must be "Capture" followed by a 1-based number, so "Capture3" maps to
                // slot 2; other text makes Convert.ToInt32 throw FormatException, and a number
                // past the array length throws IndexOutOfRangeException.
                int x = Convert.ToInt32(dataRow[i]["PortName"].ToString().Replace("Capture", "")) - 1;
                m_bSnapshot[x] = true;
            }
            for (int i = 0; i < dataRow.Length; i++)
            {
                int x = Convert.ToInt32(dataRow[i]["PortName"].ToString().Replace("Capture", "")) - 1;
                if (m_CaptureID[x] < 0)          //登录海康摄像头
                {
                    string IP = dataRow[i]["IP"].ToString();
                    // Int16.Parse throws OverflowException for a port above 32767.
                    Int16 port = Int16.Parse(dataRow[i]["Port"].ToString());
                    string userName = dataRow[i]["UserName"].ToString();
                    string passWord = dataRow[i]["UserPassWord"].ToString();

                    CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                    // A non-negative return is the login handle kept in the slot for later calls;
                    // a negative one means the login failed.
                    m_CaptureID[x] = CHCNetSDK.NET_DVR_Login_V30(IP, port, userName, passWord, ref DeviceInfo);
                    if (m_CaptureID[x] < 0)
                    {
                        iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        string err = "NET_DVR_Login_V30 failed, error code= " + iLastErr; //登录失败，输出错误号
                        NLog.Logger LOG_Receive_Error = NLog.LogManager.GetLogger("Error_Nlog");
                        LOG_Receive_Error.Error(IP + "摄像头登录失败，错误代码：" + err);
                        // A failed login clears this camera's m_bSnapshot flag and moves on to the
                        // next row.
                        m_bSnapshot[x] = false;
                        continue;
                    }

                }
                // A valid handle here is either the one just obtained or one kept from an earlier
                // call, for example while the camera is recording.
                if (m_CaptureID[x] > -1)
                {
                    /* 抓图 */
                    string path;
                    // The file name takes the row position i, not the camera slot x, so "solmeren" with
                    // two rows gives solmeren_0.jpg and solmeren_1.jpg.
                    path = PicturePath + "picture_temp" + "\\" + filename + "_"+ i.ToString() + ".jpg";
                    int channel = 1;//通道号就填1，不需要修改
                    CHCNetSDK.NET_DVR_JPEGPARA lpJpegPara = new CHCNetSDK.NET_DVR_JPEGPARA();

                    lpJpegPara.wPicQuality = PictureQuality;          //图像质量 Image quality
                    lpJpegPara.wPicSize = 0xff;                       //抓图分辨率 Picture size: 0xff-Auto(使用当前码流分辨率) 

                    if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(m_CaptureID[x], channel, ref lpJpegPara, path))
                    {
                        iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        string err = "NET_DVR_CaptureJPEGPicture failed, error code= " + iLastErr;
                        NLog.Logger LOG_Receive_Error = NLog.LogManager.GetLogger("Error_Nlog");
                        LOG_Receive_Error.Error( x.ToString() + "号摄像头抓拍失败，错误代码：" + err);
                    }
                    else
                    {
                        // Conversion to Base64 runs only when the SDK reports that the JPEG was
                        // written to path.
                        ImageToBase64(path);            //将图片转Base64码
                    }
                }
                // A camera whose m_bRecord flag is set keeps its login; otherwise it is logged out
                // and the slot is reset to -1 so the next call logs in again. If the logout call
                // fails, the old handle stays in the slot.
                if (!m_bRecord[x] && CHCNetSDK.NET_DVR_Logout(m_CaptureID[x]))//退出登录，应该不能退出录像
                {
                    m_CaptureID[x] = -1;
                }
                // The flag is cleared whether or not the snapshot succeeded.
                m_bSnapshot[x] = false;      
            }
        }

        /// <summary>
        /// 开始录像
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="m_CaptureID"></param>
        /// <param name="filename"></param>
        /// <param name="m_lRealHandle"></param>
        /// <param name="m_bRecord"></param>
        private void Record(DataRow[] dataRow, ref int[] m_CaptureID,string filename,ref int[] m_lRealHandle,ref bool[] m_bRecord)
        {
            if (dataRow.Length < 1) return;
            for (int i = 0; i < dataRow.Length; i++) 
            {
                int x = Convert.ToInt32(dataRow[i]["PortName"].ToString().Replace("Capture", "")) - 1;
                // A slot that is already logged in, for example by GetPicture, is reused without a
                // new login.
                if (m_CaptureID[x] < 0)          //登录海康摄像头
                {
                    string IP = dataRow[i]["IP"].ToString();
                    Int16 port = Int16.Parse(dataRow[i]["Port"].ToString());
                    string userName = dataRow[i]["UserName"].ToString();
                    string passWord = dataRow[i]["UserPassWord"].ToString();

                    CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                    m_CaptureID[x] = CHCNetSDK.NET_DVR_Login_V30(IP, port, userName, passWord, ref DeviceInfo);
                    if (m_CaptureID[x] < 0)
                    {
                        iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        string err = "NET_DVR_Login_V30 failed, error code= " + iLastErr; //登录失败，输出错误号
                        NLog.Logger LOG_Receive_Error = NLog.LogManager.GetLogger("Error_Nlog");
                        LOG_Receive_Error.Error(IP + "摄像头登录失败，错误代码：" + err);
                        // A failed login moves on to the next row, so cameras in later rows are
                        // still recorded.
                        continue;
                    }
                }
                // The preview handle is opened once per slot and kept in m_lRealHandle, so later
                // calls reuse the same stream.
                if (m_lRealHandle[x] < 0)     //开启预览后撤消
                {
                    CHCNetSDK.NET_DVR_PREVIEWINFO lpPreviewInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO();
                    lpPreviewInfo.lChannel = Int16.Parse("1");//预览的设备通道
                    lpPreviewInfo.dwStreamType = 0; //码流类型：0-主码流，1-子码流，2-码流3，3-码流4，以此类推
                    lpPreviewInfo.dwLinkMode = 0;  //连接方式：0- TCP方式，1- UDP方式，2- 多播方式，3- RTP方式，4-RTP/RTSP，5-RSTP/HTTP 
                    lpPreviewInfo.bBlocked = true; //0- 非阻塞取流，1- 阻塞取流
                    lpPreviewInfo.dwDisplayBufNum = 1; //播放库显示缓冲区最大帧数
                    lpPreviewInfo.byProtoType = 0;
                    lpPreviewInfo.byPreviewMode = 0;

                    // The callback delegate is created on the first call only and then kept in
                    // RealData.
                    if (RealData == null)
                    {
                        RealData = new CHCNetSDK.REALDATACALLBACK(RealDataCallBack);//预览实时流回调函数
                    }
                    m_lRealHandle[x] = CHCNetSDK.NET_DVR_RealPlay_V40(m_CaptureID[x], ref lpPreviewInfo, null, IntPtr.Zero);
                }
                if (m_lRealHandle[x] < 0)
                {
                    iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    string str1 = "NET_DVR_RealPlay_V40 failed, error code= " + iLastErr; //预览失败，输出错误号
                    NLog.Logger LOG_Receive_Error = NLog.LogManager.GetLogger("Error_Nlog");
                    LOG_Receive_Error.Error(x.ToString() + "号摄像机打开预览失败，错误代码：" + str1);
                    return;
                }

                string path = VideoPath + "Video_temp\\";
                // The filename argument is appended with no extension, so "abc" gives VideoPath +
                // "Video_temp\abc".
                string fileName = path + filename;
                // This check stops a second SaveRealData from starting on a stream that is already
                // being saved.
                if (!m_bRecord[x]) //当前摄像机不录像
                {
                    int iChannel = Int16.Parse("1");
                    // Requesting a key frame before saving begins lets the recorded file start on
                    // a frame that can be decoded on its own.
                    CHCNetSDK.NET_DVR_MakeKeyFrame(m_CaptureID[x], iChannel);//强制生成一个I帧

                    if (!CHCNetSDK.NET_DVR_SaveRealData(m_lRealHandle[x], fileName))
                    {
                        iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        string str1 = "NET_DVR_SaveRealData failed, error code= " + iLastErr; //保存实时数据失败，输出错误号
                        NLog.Logger LOG_Receive_Error = NLog.LogManager.GetLogger("Error_Nlog");
                        LOG_Receive_Error.Error(x.ToString() + "号摄像机启动录像失败，错误代码：" + str1);
                        return;
                    }
                    NLog.Logger LOG_Receive_Trace = NLog.LogManager.GetLogger("Trace_Nlog");
                    LOG_Receive_Trace.Trace(i.ToString() + "号摄像机启动录像");
                    // The slot is marked as recording only after saving has started, so a failed
                    // start can be retried on the next call.
                    m_bRecord[x] = true;
                }
            }
        }

        /// <summary>
        /// 实时流回调
        /// </summary>
        /// <param name="lRealHandle"></param>
        /// <param name="dwDataType"></param>
        /// <param name="pBuffer"></param>
        /// <param name="dwBufSize"></param>
        /// <param name="pUser"></param>
        public void RealDataCallBack(Int32 lRealHandle, UInt32 dwDataType, IntPtr pBuffer, UInt32 dwBufSize, IntPtr pUser)
        {
            // Empty buffers are skipped. Each block is copied from native memory into a managed
            // array and written to a fixed file name in the current directory; FileMode.Create
            // truncates that file, so it holds only the latest block.
            if (dwBufSize != 0)
            {
                byte[] bytes = new byte[dwBufSize];
                Marshal.Copy(pBuffer, bytes, 0, (Int32)dwBufSize);
                string str = "实时流数据.ps";
                FileStream fs = new FileStream(str, FileMode.Create);
                int iLen = (int)dwBufSize;
                fs.Write(bytes, 0, iLen);
                fs.Close();
            }
        }

        /// <summary>
        /// 视频转码为MP4格式
        /// </summary>
        /// <param name="args"></param>
        public void Transcoding(string[] args)
        {
            //----------启动进程-------------
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            try
            {
                // Exactly two arguments are expected, the input path and then the output path; any
                // other count does nothing.
                if (args.Length == 2)
                {
                    string inUrl = args[0];
                    string outUrl = args[1];
                    p.StartInfo.FileName = @"ffmpeg.exe";
                    // For "in.ps" and "out.mp4" this gives -y -i "in.ps" -vcodec h264 "out.mp4";
                    // -y overwrites an existing output, and the quotes keep paths that contain
                    // spaces intact.
                    p.StartInfo.Arguments = " -y -i \"" + inUrl + "\" -vcodec h264 \"" + outUrl + "\"";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;    //不显示黑窗口
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardError = true;

                    p.Start();
                    // Standard error is read asynchronously so ffmpeg's progress output does not
                    // fill the redirected pipe while WaitForExit blocks this thread until the
                    // conversion ends.
                    p.BeginErrorReadLine();
                    p.WaitForExit();
                    // The source file is deleted only when ffmpeg exits with code 0. If an
                    // exception is thrown earlier, the file is kept.
                    if (p.ExitCode == 0)
                    {
                        System.IO.File.Delete(inUrl);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as ffmpeg.exe not being found, is logged and not rethrown.
                NLog.Logger LOG_Receive_Error = NLog.LogManager.GetLogger("Error_Nlog");
                LOG_Receive_Error.Error("视频转码失败|" + ex.Message.ToString());
            }
            finally
            {
                // The process object is closed on every path, including after an exception.
                p.Close();
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns Timer1, Tsr and Cms, before the base Form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's components and wires its events. Timer1 is not enabled here, so
        /// Timer1_Tick does not fire until the timer is started.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tsr = new System.Windows.Forms.ToolTip(this.components);
            this.Cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // Timer1
            // 
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // Cms
            // 
            this.Cms.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Cms.Name = "Cms";
            this.Cms.Size = new System.Drawing.Size(61, 4);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.ClientSize = new System.Drawing.Size(1443, 844);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "brasatia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.SizeChanged += new System.EventHandler(this.Main_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
