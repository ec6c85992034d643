/*
 * Connects to a device through the CHCNetSDK native library and turns its access-control alarms
 * into .NET events. The FaceRecognition_HK constructor configures the SDK to deliver alarm JSON
 * and pictures separately and registers the exception and message callbacks. Callers then set IP,
 * port, userName and passwords, call Login, and call SetupAlarm, which uses the user ID Login
 * stored. Incoming messages flow from MsgCallback_V31 to AlarmMessageHandle, and access-control
 * alarms go on to ProcessCommAlarmACS, which saves any picture, logs the event and raises
 * ReceiveVisitlog for one event type.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NLog;
using System.Net;
using GlobalSettings;



namespace Weighing
{
    public class FaceRecognition
    {
       public bool Enble = false;
        
    }

    public class FaceRecognition_HK: FaceRecognition
    {
        /// <summary>
        /// Stays -1 until Login succeeds; a non-negative value is the session ID that SetupAlarm
        /// passes to the SDK.
        /// </summary>
        public Int32 m_lUserID = -1;
        public IPAddress IP;
        public ushort	port;
        public string userName;
        public string passwords;
        public Int32 m_lAlarmHandle;
        uint lastError;
        string str = null ;        
        Logger logger;
        
        public FaceRecognition_HK()
        {
            CHCNetSDK.NET_DVR_LOCAL_GENERAL_CFG struNET_DVR_LOCAL_GENERAL_CFG = new CHCNetSDK.NET_DVR_LOCAL_GENERAL_CFG();
            struNET_DVR_LOCAL_GENERAL_CFG.byAlarmJsonPictureSeparate = 1;   //将JSON数据与图片数据分离
            int nSize = Marshal.SizeOf(struNET_DVR_LOCAL_GENERAL_CFG);
            // The settings struct is copied into unmanaged memory for the native call and freed
            // right after it. If the call fails, the error code is shown, but construction
            // continues.
            IntPtr ptrStruNetDvrLocalGeneralCfg = Marshal.AllocHGlobal(nSize);
            Marshal.StructureToPtr(struNET_DVR_LOCAL_GENERAL_CFG, ptrStruNetDvrLocalGeneralCfg, false);
            if (!CHCNetSDK.NET_DVR_SetSDKLocalCfg((int)CHCNetSDK.NET_SDK_LOCAL_CFG_TYPE.NET_SDK_LOCAL_CFG_TYPE_GENERAL, ptrStruNetDvrLocalGeneralCfg))
            {
                lastError = CHCNetSDK.NET_DVR_GetLastError();
                str = ("NET_DVR_SetSDKLocalCfg failed, error code= " + lastError);
                MessageBox.Show(str);
            }
            Marshal.FreeHGlobal(ptrStruNetDvrLocalGeneralCfg);
            m_lAlarmHandle = -1;
           // Delegates handed to native code are kept in instance fields so the garbage collector
           // does not reclaim them while the SDK can still call them.
           if (cbExceptionCallBack == null)
            {
                cbExceptionCallBack = new CHCNetSDK.EXCEPYIONCALLBACK(cbExceptionCB);
            }
            CHCNetSDK.NET_DVR_SetExceptionCallBack_V30(0, IntPtr.Zero, cbExceptionCallBack, IntPtr.Zero);
            //回调函数
            if (MessageCallback == null)
            {
                MessageCallback = new CHCNetSDK.MSGCallBack_V31(MsgCallback_V31);
            }
            CHCNetSDK.NET_DVR_SetDVRMessageCallBack_V31(MessageCallback, IntPtr.Zero);
            logger=LogManager.GetLogger(SystemVariable.License_Compay);

            
        }

        public Boolean Login()
        {
            // 登录设备 Login the device
            CHCNetSDK.NET_DVR_USER_LOGIN_INFO struLoginInfo=new CHCNetSDK.NET_DVR_USER_LOGIN_INFO();

            //设备IP地址
            byte []byIP= System.Text.Encoding.Default.GetBytes(IP.ToString());
            // The SDK takes fixed-size, zero-padded byte arrays. The IP text may use at most 129
            // bytes, and the user name and password at most 64 each, in the system default
            // encoding, because CopyTo throws when the source array is longer.
            struLoginInfo.sDeviceAddress = new byte[129];
            byIP.CopyTo(struLoginInfo.sDeviceAddress, 0);

            //设备用户名
            byte []byUserName= System.Text.Encoding.Default.GetBytes(userName);
            struLoginInfo.sUserName = new byte[64];
            byUserName.CopyTo(struLoginInfo.sUserName, 0);
            
            //设备密码
            byte []byPassWord= System.Text.Encoding.Default.GetBytes(passwords);
            struLoginInfo.sPassword = new byte[64];
            byPassWord.CopyTo(struLoginInfo.sPassword, 0);
            
            //设备服务端口号
            struLoginInfo.wPort = port;

            struLoginInfo.cbLoginResult = LoginCallBack;
            
            struLoginInfo.bUseAsynLogin = false; //是否异步登录：0- 否，1- 是
            if (struLoginInfo.bUseAsynLogin)
            {
                if (LoginCallBack == null)
                {
                    LoginCallBack = new CHCNetSDK.LOGINRESULTCALLBACK(cbLoginCallBack);
                }
            }

            struLoginInfo.byLoginMode = 0; //0-SDK私有协议登录，1-兼容ISAPI协议登录
            struLoginInfo.byHttps = 0;//  -1-不启用HTTPS登录ISAPI协议设备，0-不启用HTTPS进行ISAPI协议登录时会先判断设备是否只有一个端口，是则启用HTTPS登录设备，否则转为普通方式登录，1-启用HTTPS登录ISAPI协议设备。

            // 设备信息, 输出参数
            CHCNetSDK.NET_DVR_DEVICEINFO_V40 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V40();

            // A negative return means failure: the error code is shown, the method returns false,
            // and m_lUserID stays negative.
            m_lUserID = CHCNetSDK.NET_DVR_Login_V40(ref struLoginInfo, ref DeviceInfo);
            if (m_lUserID < 0)
            {
                lastError = CHCNetSDK.NET_DVR_GetLastError();
                str = ("NET_DVR_Login failed, error code= " + lastError); //登录失败，输出错误号
                MessageBox.Show(str);
                return false;
            }
            return true;
            
        }
        public bool SetupAlarm()
        {
            CHCNetSDK.NET_DVR_SETUPALARM_PARAM struAlarmParam = new CHCNetSDK.NET_DVR_SETUPALARM_PARAM();
            // The struct is passed by reference, and dwSize tells the native side its marshalled
            // size.
            struAlarmParam.dwSize = (uint)Marshal.SizeOf(struAlarmParam);
            struAlarmParam.byLevel = 1; //0- 一级布防,1- 二级布防
            struAlarmParam.byAlarmInfoType = 1;//智能交通设备有效，新报警信息类型
            struAlarmParam.byFaceAlarmDetection = 1;//1-人脸侦测

            // Requires a successful Login first, since m_lUserID is passed in. The resulting
            // handle is kept in m_lAlarmHandle and is negative on failure.
            m_lAlarmHandle = CHCNetSDK.NET_DVR_SetupAlarmChan_V41(m_lUserID, ref struAlarmParam);
            if (m_lAlarmHandle < 0)
            {
                lastError = CHCNetSDK.NET_DVR_GetLastError();
                str = ("NET_DVR_SetupAlarmChan_V41 failed, error code= " + lastError); //布防失败，输出错误号
                MessageBox.Show(str);
                return false;
            }
            return true;
        }

        public CHCNetSDK.LOGINRESULTCALLBACK LoginCallBack = null;
        public void cbLoginCallBack(Int32 lUserID, Int32 dwResult, IntPtr lpDeviceInfo, IntPtr pUser)
        {
            string strLoginCallBackInfo = "cbLoginCallBack[lUserID: " + lUserID + "][dwResult:" + dwResult;
            if (0 == dwResult)
            {
                uint errCode = CHCNetSDK.NET_DVR_GetLastError();
                strLoginCallBackInfo = strLoginCallBackInfo + "][errCode:" + errCode;
            }
        }

        /// <summary>
        /// Raised with the employee number taken from a matching access-control alarm.
        /// </summary>
        public delegate void ReceiveVisitlogHandler(uint dwEmployeeNo );
        public event ReceiveVisitlogHandler ReceiveVisitlog;

        public delegate void ReceiveCheckPictureHandler(Image picture,string pictureName);
        public event ReceiveCheckPictureHandler ReceiveCheckPicture;
          
        
        CHCNetSDK.EXCEPYIONCALLBACK cbExceptionCallBack;
        public void cbExceptionCB(uint dwType, Int32 lUserID, Int32 lHandle, IntPtr pUser)
        {
            string strLoginCallBackInfo = "cbExceptionCallBack[dwType:" + System.Convert.ToString(dwType, 16)
                + "][lUserID: " + lUserID + "][lHandle:" + lHandle;
        }

        CHCNetSDK.MSGCallBack_V31 MessageCallback = null;
        public bool MsgCallback_V31(Int32 lCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            AlarmMessageHandle(lCommand, ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
            return true; //回调函数需要有返回，TRUE表示成功，FALSE表示失败
        }

        CHCNetSDK.MSGCallBack MessageCallbackV30 = null;
       

        public void AlarmMessageHandle(Int32 lCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // Only COMM_ALARM_ACS messages are decoded; any other command is just logged with the
            // device IP and the command in hexadecimal.
            if (lCommand == CHCNetSDK.COMM_ALARM_ACS)
            {
                ProcessCommAlarmACS(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
            }
            else
            {
                // The IP arrives as a zero-padded byte array, so trailing NULs are trimmed after
                // decoding.
                string strIP = System.Text.Encoding.UTF8.GetString(pAlarmer.sDeviceIP).TrimEnd('\0');
                string stringAlarm = @"报警上传，报警信息类型："+System.Convert.ToString(lCommand,16);               
                logger.Trace(strIP + stringAlarm);
            }
        }


        private void ProcessCommAlarmACS(ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            CHCNetSDK.NET_DVR_ACS_ALARM_INFO struAcsAlarmInfo = new CHCNetSDK.NET_DVR_ACS_ALARM_INFO();

            uint dwSize = (uint)Marshal.SizeOf(struAcsAlarmInfo);

            // Copies the native alarm buffer into a managed struct, and all later fields are read
            // from this copy.
            struAcsAlarmInfo = (CHCNetSDK.NET_DVR_ACS_ALARM_INFO)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_DVR_ACS_ALARM_INFO));

            // Builds a year-MM-dd HH:mm:ss stamp with two-digit padding; for example, month 3 and
            // minute 5 become "03" and "05".
            string stringTime = struAcsAlarmInfo.struTime.dwYear + "-"
                + struAcsAlarmInfo.struTime.dwMonth.ToString("D2") + "-" + struAcsAlarmInfo.struTime.dwDay.ToString("D2")
                + " " + struAcsAlarmInfo.struTime.dwHour.ToString("D2") + ":" + struAcsAlarmInfo.struTime.dwMinute.ToString("D2") + ":" + struAcsAlarmInfo.struTime.dwSecond.ToString("D2");

            // 报警图片保存
            string strIP = System.Text.Encoding.UTF8.GetString(pAlarmer.sDeviceIP).TrimEnd('\0');

            if (struAcsAlarmInfo.dwPicDataLen != 0 && struAcsAlarmInfo.pPicData != System.IntPtr.Zero)
            {
                // Colons are replaced because Windows file names cannot contain them. The path is
                // relative, so the file lands in a picture folder under the current directory, and
                // FileMode.Create overwrites the picture of an earlier alarm stamped with the same
                // second.
                string str = "picture\\" + stringTime.Replace(":", "-") + ".jpg";
                FileStream fs = new FileStream(str, FileMode.Create);
                // Copies exactly dwPicDataLen bytes out of native memory before writing them.
                int iLen = (int)struAcsAlarmInfo.dwPicDataLen;
                byte[] by = new byte[iLen];
                Marshal.Copy(struAcsAlarmInfo.pPicData, by, 0, iLen);
                fs.Write(by, 0, iLen);
                fs.Close();
                StaticClass.ImageToBase64(str, true);
            }

            string stringAlarm = @"报警上传，主类型：" + struAcsAlarmInfo.dwMajor.ToString() + @"，次类型："
                + struAcsAlarmInfo.dwMinor.ToString() + @"，卡号：" +
                System.Text.Encoding.UTF8.GetString(struAcsAlarmInfo.struAcsEventInfo.byCardNo).TrimEnd('\0') + @"，卡读头："
                + struAcsAlarmInfo.struAcsEventInfo.dwCardReaderNo.ToString() + @"，报警时间：" + stringTime;
            logger.Trace(strIP+stringAlarm);


            //-----人脸验证-----

            if (struAcsAlarmInfo.dwMajor == 5 && struAcsAlarmInfo.dwMinor == 75)
            {

                CHCNetSDK.NET_DVR_ACS_ALARM_INFO struAcsAlarmInfo_2 = new CHCNetSDK.NET_DVR_ACS_ALARM_INFO();

                uint dwSize_2 = (uint)Marshal.SizeOf(struAcsAlarmInfo_2);

                struAcsAlarmInfo_2 = (CHCNetSDK.NET_DVR_ACS_ALARM_INFO)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_DVR_ACS_ALARM_INFO));

                // An employee number of 0 raises no event.
                if (struAcsAlarmInfo_2.struAcsEventInfo.dwEmployeeNo == 0)
                    return ;
                ReceiveVisitlog(struAcsAlarmInfo_2.struAcsEventInfo.dwEmployeeNo);

                
            }


        }

    }

    
}
