/*
 * Routes calls to a native network video SDK through one static facade that picks a 64-bit or
 * 32-bit binding class on each call. The static constructor runs once, before any member here is
 * first used. It initializes the SDK, and only if that succeeds does it register the SDK with
 * SDKManager under the name RealViewChinaHC. Every other method forwards its arguments unchanged
 * to the same-named member of HCNetSDK64 when Environment.Is64BitProcess is true, and to
 * HCNetSDK32 otherwise, then returns that result untouched. The flag never changes during a
 * process, so every call in one process goes to the same side, and a value returned by one method
 * is always passed back to the binding class it came from.
 */
using System;
using Weighing.Component;

namespace Weighing
{
  public static partial class CHCNetSDK
  {
    /// <summary>
    /// Runs once, on first access to any member of CHCNetSDK, so even an outside first call to
    /// NET_DVR_Init triggers this initialization first and then runs its own initialization call
    /// again. A false result or an exception is only logged, and callers get no other signal that
    /// initialization failed.
    /// </summary>
    static CHCNetSDK()
    {
      // The catch covers both the initialization call and the registration, so an exception from
      // either is logged instead of surfacing as a TypeInitializationException, which would make
      // every later use of this class throw.
      try
      {
        // Registration depends only on the boolean from NET_DVR_Init: true registers the SDK, and
        // false just writes a trace line.
        if (NET_DVR_Init())
        {
          SDKManager.Instance.RegisterSDK("RealViewChinaHC", () =>
          {
          });
        }
        else
        {
          //初始化sdk失败
          LogHelper.Trace("Hc Init 初始化失败");
        }
      }
      catch (System.Exception ex)
      {
        // Only the exception message is appended, with no separator, so the stack trace and any
        // inner exception do not reach the log.
        LogHelper.Trace("Hc Init 初始化失败" + ex.Message);
      }
    }
    /// <summary>
    /// Also called by the static constructor, so a direct call here runs the native initialization
    /// again on top of that one. The branch is the pattern every wrapper below repeats: a 64-bit
    /// process goes to HCNetSDK64, and anything else, including a 32-bit process on a 64-bit OS,
    /// goes to HCNetSDK32.
    /// </summary>
    public static bool NET_DVR_Init()
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_Init();
      return HCNetSDK32.NET_DVR_Init();
    }

    /// <summary>
    /// Nothing here records whether initialization succeeded, so this forwards whatever the outcome
    /// of the static constructor was.
    /// </summary>
    public static bool NET_DVR_Cleanup()
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_Cleanup();
      return HCNetSDK32.NET_DVR_Cleanup();
    }
    
    /// <summary>
    /// hWnd is an IntPtr, which is 8 bytes in a 64-bit process and 4 in a 32-bit one, matching the
    /// bitness that each branch is chosen for.
    /// </summary>
    public static bool NET_DVR_SetDVRMessage(uint nMessage, IntPtr hWnd)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetDVRMessage(nMessage, hWnd);
      return HCNetSDK32.NET_DVR_SetDVRMessage(nMessage, hWnd);
    }
    /// <summary>
    /// pManualSnap is passed by ref, so anything the binding writes into it reaches the caller's
    /// variable. lpOutBuffer is a raw pointer whose memory the caller must supply, since nothing is
    /// allocated here.
    /// </summary>
    public static int NET_DVR_ManualSnap(Int32 lUserID, ref CHCNetSDK.NET_DVR_MANUALSNAP pManualSnap, IntPtr lpOutBuffer)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_ManualSnap(lUserID, ref pManualSnap, lpOutBuffer);
      return HCNetSDK32.NET_DVR_ManualSnap(lUserID, ref pManualSnap, lpOutBuffer);
    }
    /// <summary>
    /// The callback delegate and pUser are forwarded as they are. This class keeps no reference to
    /// the delegate, so how long it lives is up to the caller.
    /// </summary>
    public static bool NET_DVR_SetExceptionCallBack_V30(uint nMessage, IntPtr hWnd, CHCNetSDK.EXCEPYIONCALLBACK fExceptionCallBack, IntPtr pUser)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetExceptionCallBack_V30(nMessage, hWnd, fExceptionCallBack, pUser);
      return HCNetSDK32.NET_DVR_SetExceptionCallBack_V30(nMessage, hWnd, fExceptionCallBack, pUser);
    }

    public static bool NET_DVR_SetDVRMessCallBack(CHCNetSDK.MESSCALLBACK fMessCallBack)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetDVRMessCallBack(fMessCallBack);
      return HCNetSDK32.NET_DVR_SetDVRMessCallBack(fMessCallBack);
    }
    public static bool NET_DVR_SetDVRMessCallBack_EX(CHCNetSDK.MESSCALLBACKEX fMessCallBack_EX)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetDVRMessCallBack_EX(fMessCallBack_EX);
      return HCNetSDK32.NET_DVR_SetDVRMessCallBack_EX(fMessCallBack_EX);
    }
    public static bool NET_DVR_SetDVRMessCallBack_NEW(CHCNetSDK.MESSCALLBACKNEW fMessCallBack_NEW)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetDVRMessCallBack_NEW(fMessCallBack_NEW);
      return HCNetSDK32.NET_DVR_SetDVRMessCallBack_NEW(fMessCallBack_NEW);
    }
    /// <summary>
    /// dwUser here is a 32-bit uint, while the V30 and V31 variants below take an IntPtr pUser,
    /// which is 8 bytes wide in a 64-bit process.
    /// </summary>
    public static bool NET_DVR_SetDVRMessageCallBack(CHCNetSDK.MESSAGECALLBACK fMessageCallBack, uint dwUser)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetDVRMessageCallBack(fMessageCallBack, dwUser);
      return HCNetSDK32.NET_DVR_SetDVRMessageCallBack(fMessageCallBack, dwUser);
    }
    public static bool NET_DVR_SetDVRMessageCallBack_V30(CHCNetSDK.MSGCallBack fMessageCallBack, IntPtr pUser)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetDVRMessageCallBack_V30(fMessageCallBack, pUser);
      return HCNetSDK32.NET_DVR_SetDVRMessageCallBack_V30(fMessageCallBack, pUser);
    }
    public static bool NET_DVR_SetDVRMessageCallBack_V31(CHCNetSDK.MSGCallBack_V31 fMessageCallBack, IntPtr pUser)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetDVRMessageCallBack_V31(fMessageCallBack, pUser);
      return HCNetSDK32.NET_DVR_SetDVRMessageCallBack_V31(fMessageCallBack, pUser);
    }
    /// <summary>
    /// Set reads from lpInBuff and the Get wrapper below writes into lpOutBuff. Both buffers are
    /// supplied and owned by the caller, and this layer checks neither their size nor whether they
    /// fit enumType.
    /// </summary>
    public static bool NET_DVR_SetSDKLocalCfg(Int32 enumType, IntPtr lpInBuff)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetSDKLocalCfg(enumType, lpInBuff);
      return HCNetSDK32.NET_DVR_SetSDKLocalCfg(enumType, lpInBuff);
    }

    public static bool NET_DVR_GetSDKLocalCfg(Int32 enumType, IntPtr lpOutBuff)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_GetSDKLocalCfg(enumType, lpOutBuff);
      return HCNetSDK32.NET_DVR_GetSDKLocalCfg(enumType, lpOutBuff);
    }

    /// <summary>
    /// Both values are unsigned, so a caller holding a negative int has to cast it and the value
    /// wraps: -1 becomes 4294967295.
    /// </summary>
    public static bool NET_DVR_SetConnectTime(uint dwWaitTime, uint dwTryTimes)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetConnectTime(dwWaitTime, dwTryTimes);
      return HCNetSDK32.NET_DVR_SetConnectTime(dwWaitTime, dwTryTimes);
    }

    /// <summary>
    /// bEnableRecon is an Int32 rather than a bool, so whatever number the caller passes goes on as
    /// given, without being reduced to 0 or 1.
    /// </summary>
    public static bool NET_DVR_SetReconnect(uint dwInterval, Int32 bEnableRecon)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetReconnect(dwInterval, bEnableRecon);
      return HCNetSDK32.NET_DVR_SetReconnect(dwInterval, bEnableRecon);
    }

    /// <summary>
    /// strIP is a byte array the caller allocates and the binding fills. pValidNum and pEnableBind
    /// are ref, so their values after the call are whatever the binding left in them.
    /// </summary>
    public static bool NET_DVR_GetLocalIP(byte[] strIP, ref uint pValidNum, ref bool pEnableBind)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_GetLocalIP(strIP, ref pValidNum, ref pEnableBind);
      return HCNetSDK32.NET_DVR_GetLocalIP(strIP, ref pValidNum, ref pEnableBind);
    }

    /// <summary>
    /// dwIPIndex is forwarded with no range check against the count that NET_DVR_GetLocalIP reports
    /// in pValidNum.
    /// </summary>
    public static bool NET_DVR_SetValidIP(uint dwIPIndex, bool bEnableBind)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetValidIP(dwIPIndex, bEnableBind);
      return HCNetSDK32.NET_DVR_SetValidIP(dwIPIndex, bEnableBind);
    }

    /// <summary>
    /// Returned as a raw uint. Splitting it into parts, if needed, is up to the caller, as with the
    /// build version below.
    /// </summary>
    public static uint NET_DVR_GetSDKVersion()
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_GetSDKVersion();
      return HCNetSDK32.NET_DVR_GetSDKVersion();
    }

    public static uint NET_DVR_GetSDKBuildVersion()
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_GetSDKBuildVersion();
      return HCNetSDK32.NET_DVR_GetSDKBuildVersion();
    }

    public static Int32 NET_DVR_IsSupport()
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_IsSupport();
      return HCNetSDK32.NET_DVR_IsSupport();
    }

    public static bool NET_DVR_StartListen(string sLocalIP, ushort wLocalPort)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_StartListen(sLocalIP, wLocalPort);
      return HCNetSDK32.NET_DVR_StartListen(sLocalIP, wLocalPort);
    }

    public static bool NET_DVR_StopListen()
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_StopListen();
      return HCNetSDK32.NET_DVR_StopListen();
    }

    /// <summary>
    /// Unlike the StartListen and StopListen pair above, this variant returns an Int32, and
    /// StopListen_V30 below takes an Int32 lListenHandle of the same type.
    /// </summary>
    public static Int32 NET_DVR_StartListen_V30(string sLocalIP, ushort wLocalPort, CHCNetSDK.MSGCallBack DataCallback, IntPtr pUserData)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_StartListen_V30(sLocalIP, wLocalPort, DataCallback, pUserData);
      return HCNetSDK32.NET_DVR_StartListen_V30(sLocalIP, wLocalPort, DataCallback, pUserData);
    }

    public static bool NET_DVR_StopListen_V30(Int32 lListenHandle)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_StopListen_V30(lListenHandle);
      return HCNetSDK32.NET_DVR_StopListen_V30(lListenHandle);
    }

    /// <summary>
    /// lpDeviceInfo is passed by ref, so the binding's writes to it reach the caller. The
    /// credentials travel as managed strings, and the Int32 result comes back without any check at
    /// this layer.
    /// </summary>
    public static Int32 NET_DVR_Login(string sDVRIP, ushort wDVRPort, string sUserName, string sPassword, ref CHCNetSDK.NET_DVR_DEVICEINFO lpDeviceInfo)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_Login(sDVRIP, wDVRPort, sUserName, sPassword, ref lpDeviceInfo);
      return HCNetSDK32.NET_DVR_Login(sDVRIP, wDVRPort, sUserName, sPassword, ref lpDeviceInfo);
    }

    public static bool NET_DVR_Logout(Int32 iUserID)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_Logout(iUserID);
      return HCNetSDK32.NET_DVR_Logout(iUserID);
    }

    /// <summary>
    /// Goes to the same binding side as the call whose error is being read, because the bitness
    /// check gives the same answer for the whole process.
    /// </summary>
    public static uint NET_DVR_GetLastError()
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_GetLastError();
      return HCNetSDK32.NET_DVR_GetLastError();
    }

    /// <summary>
    /// The result is a raw IntPtr, not a managed string, so the caller has to marshal it. pErrorNo
    /// is ref and comes back holding whatever value the binding leaves in it.
    /// </summary>
    public static IntPtr NET_DVR_GetErrorMsg(ref Int32 pErrorNo)
    {
      if(Environment.Is64BitProcess) return  HCNetSDK64.NET_DVR_GetErrorMsg(ref pErrorNo);
      return HCNetSDK32.NET_DVR_GetErrorMsg(ref pErrorNo);
    }


    public static bool NET_DVR_SetShowMode(uint dwShowType, uint colorKey)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetShowMode(dwShowType, colorKey);
      return HCNetSDK32.NET_DVR_SetShowMode(dwShowType, colorKey);
    }

    /// <summary>
    /// wDVRNameLen and wDVRSerialLen are not derived from the strings here, so the caller supplies
    /// them. The result is written through the caller's pGetIP pointer.
    /// </summary>
    public static bool NET_DVR_GetDVRIPByResolveSvr(string sServerIP, ushort wServerPort, string sDVRName, ushort wDVRNameLen, string sDVRSerialNumber, ushort wDVRSerialLen, IntPtr pGetIP)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_GetDVRIPByResolveSvr(sServerIP, wServerPort, sDVRName, wDVRNameLen, sDVRSerialNumber, wDVRSerialLen, pGetIP);
      return HCNetSDK32.NET_DVR_GetDVRIPByResolveSvr(sServerIP, wServerPort, sDVRName, wDVRNameLen, sDVRSerialNumber, wDVRSerialLen, pGetIP);
    }

    /// <summary>
    /// Unlike the string overload above, the name, serial and output address are byte arrays the
    /// caller allocates, and the port comes back through ref dwPort.
    /// </summary>
    public static bool NET_DVR_GetDVRIPByResolveSvr_EX(string sServerIP, ushort wServerPort, byte[] sDVRName, ushort wDVRNameLen, byte[] sDVRSerialNumber, ushort wDVRSerialLen, byte[] sGetIP, ref uint dwPort)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_GetDVRIPByResolveSvr_EX(sServerIP, wServerPort, sDVRName, wDVRNameLen, sDVRSerialNumber, wDVRSerialLen, sGetIP, ref dwPort);
      return HCNetSDK32.NET_DVR_GetDVRIPByResolveSvr_EX(sServerIP, wServerPort, sDVRName, wDVRNameLen, sDVRSerialNumber, wDVRSerialLen, sGetIP, ref dwPort);
    }
    public static Int32 NET_DVR_RealPlay(Int32 iUserID, ref CHCNetSDK.NET_DVR_CLIENTINFO lpClientInfo)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_RealPlay(iUserID, ref lpClientInfo);
      return HCNetSDK32.NET_DVR_RealPlay(iUserID, ref lpClientInfo);
    }

    /// <summary>
    /// Takes the same NET_DVR_CLIENTINFO by ref as NET_DVR_RealPlay, so any write the binding makes
    /// to it is visible to the caller.
    /// </summary>
    public static Int32 NET_SDK_RealPlay(Int32 iUserLogID, ref CHCNetSDK.NET_DVR_CLIENTINFO lpDVRClientInfo)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_SDK_RealPlay(iUserLogID, ref lpDVRClientInfo);
      return HCNetSDK32.NET_SDK_RealPlay(iUserLogID, ref lpDVRClientInfo);
    }

    /// <summary>
    /// bBlocked is a uint and is forwarded as given. The callback delegate is not stored here, so
    /// the caller decides how long it stays alive.
    /// </summary>
    public static Int32 NET_DVR_RealPlay_V30(Int32 iUserID, ref CHCNetSDK.NET_DVR_CLIENTINFO lpClientInfo, CHCNetSDK.REALDATACALLBACK fRealDataCallBack_V30, IntPtr pUser, uint bBlocked)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_RealPlay_V30(iUserID, ref lpClientInfo, fRealDataCallBack_V30, pUser, bBlocked);
      return HCNetSDK32.NET_DVR_RealPlay_V30(iUserID, ref lpClientInfo, fRealDataCallBack_V30, pUser, bBlocked);
    }

    /// <summary>
    /// Uses NET_DVR_PREVIEWINFO instead of NET_DVR_CLIENTINFO and takes no bBlocked argument. The
    /// callback and pUser are passed through the same way.
    /// </summary>
    public static Int32 NET_DVR_RealPlay_V40(Int32 iUserID, ref CHCNetSDK.NET_DVR_PREVIEWINFO lpPreviewInfo, CHCNetSDK.REALDATACALLBACK fRealDataCallBack_V30, IntPtr pUser)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_RealPlay_V40(iUserID, ref lpPreviewInfo, fRealDataCallBack_V30, pUser);
      return HCNetSDK32.NET_DVR_RealPlay_V40(iUserID, ref lpPreviewInfo, fRealDataCallBack_V30, pUser);
    }

    /// <summary>
    /// Takes an Int32 of the same type that the RealPlay methods above return.
    /// </summary>
    public static bool NET_DVR_StopRealPlay(Int32 iRealHandle)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_StopRealPlay(iRealHandle);
      return HCNetSDK32.NET_DVR_StopRealPlay(iRealHandle);
    }

    public static bool NET_DVR_RigisterDrawFun(Int32 lRealHandle, CHCNetSDK.DRAWFUN fDrawFun, uint dwUser)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_RigisterDrawFun(lRealHandle, fDrawFun, dwUser);
      return HCNetSDK32.NET_DVR_RigisterDrawFun(lRealHandle, fDrawFun, dwUser);
    }

    /// <summary>
    /// dwBufNum is forwarded unchanged. This layer puts no bound on the number of buffers.
    /// </summary>
    public static bool NET_DVR_SetPlayerBufNumber(Int32 lRealHandle, uint dwBufNum)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetPlayerBufNumber(lRealHandle, dwBufNum);
      return HCNetSDK32.NET_DVR_SetPlayerBufNumber(lRealHandle, dwBufNum);
    }

    public static bool NET_DVR_ThrowBFrame(Int32 lRealHandle, uint dwNum)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_ThrowBFrame(lRealHandle, dwNum);
      return HCNetSDK32.NET_DVR_ThrowBFrame(lRealHandle, dwNum);
    }

    public static bool NET_DVR_SetAudioMode(uint dwMode)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetAudioMode(dwMode);
      return HCNetSDK32.NET_DVR_SetAudioMode(dwMode);
    }

    /// <summary>
    /// Takes the Int32 real-play handle, while CloseSound below takes no handle at all.
    /// </summary>
    public static bool NET_DVR_OpenSound(Int32 lRealHandle)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_OpenSound(lRealHandle);
      return HCNetSDK32.NET_DVR_OpenSound(lRealHandle);
    }

    public static bool NET_DVR_CloseSound()
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_CloseSound();
      return HCNetSDK32.NET_DVR_CloseSound();
    }

    public static bool NET_DVR_OpenSoundShare(Int32 lRealHandle)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_OpenSoundShare(lRealHandle);
      return HCNetSDK32.NET_DVR_OpenSoundShare(lRealHandle);
    }

    public static bool NET_DVR_CloseSoundShare(Int32 lRealHandle)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_CloseSoundShare(lRealHandle);
      return HCNetSDK32.NET_DVR_CloseSoundShare(lRealHandle);
    }

    /// <summary>
    /// wVolume is a ushort, so the values that reach the binding lie in 0 to 65535. No narrower
    /// range is enforced here.
    /// </summary>
    public static bool NET_DVR_Volume(Int32 lRealHandle, ushort wVolume)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_Volume(lRealHandle, wVolume);
      return HCNetSDK32.NET_DVR_Volume(lRealHandle, wVolume);
    }

    /// <summary>
    /// sFileName is forwarded as a managed string, with no path check or directory creation at this
    /// layer.
    /// </summary>
    public static bool NET_DVR_SaveRealData(Int32 lRealHandle, string sFileName)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SaveRealData(lRealHandle, sFileName);
      return HCNetSDK32.NET_DVR_SaveRealData(lRealHandle, sFileName);
    }

    public static bool NET_DVR_StopSaveRealData(Int32 lRealHandle)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_StopSaveRealData(lRealHandle);
      return HCNetSDK32.NET_DVR_StopSaveRealData(lRealHandle);
    }

    /// <summary>
    /// dwUser is a 32-bit uint rather than an IntPtr, so in a 64-bit process it cannot carry a full
    /// pointer. The standard-data variant below has the same shape.
    /// </summary>
    public static bool NET_DVR_SetRealDataCallBack(Int32 lRealHandle, CHCNetSDK.SETREALDATACALLBACK fRealDataCallBack, uint dwUser)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetRealDataCallBack(lRealHandle, fRealDataCallBack, dwUser);
      return HCNetSDK32.NET_DVR_SetRealDataCallBack(lRealHandle, fRealDataCallBack, dwUser);
    }

    public static bool NET_DVR_SetStandardDataCallBack(Int32 lRealHandle, CHCNetSDK.STDDATACALLBACK fStdDataCallBack, uint dwUser)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetStandardDataCallBack(lRealHandle, fStdDataCallBack, dwUser);
      return HCNetSDK32.NET_DVR_SetStandardDataCallBack(lRealHandle, fStdDataCallBack, dwUser);
    }

    /// <summary>
    /// dwCaptureMode is forwarded as a raw uint. Which values are valid is decided by the binding,
    /// not here.
    /// </summary>
    public static bool NET_DVR_SetCapturePictureMode(uint dwCaptureMode)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_SetCapturePictureMode(dwCaptureMode);
      return HCNetSDK32.NET_DVR_SetCapturePictureMode(dwCaptureMode);
    }

    /// <summary>
    /// The file name is passed as given. Whether a file is written is reported only through the
    /// boolean result.
    /// </summary>
    public static bool NET_DVR_CapturePicture(Int32 lRealHandle, string sPicFileName)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_CapturePicture(lRealHandle, sPicFileName);
      return HCNetSDK32.NET_DVR_CapturePicture(lRealHandle, sPicFileName);
    }

    /// <summary>
    /// Addresses the stream by lUserID and lChannel rather than by a real-play handle, like the Sub
    /// variant below.
    /// </summary>
    public static bool NET_DVR_MakeKeyFrame(Int32 lUserID, Int32 lChannel)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_MakeKeyFrame(lUserID, lChannel);
      return HCNetSDK32.NET_DVR_MakeKeyFrame(lUserID, lChannel);
    }

    public static bool NET_DVR_MakeKeyFrameSub(Int32 lUserID, Int32 lChannel)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_MakeKeyFrameSub(lUserID, lChannel);
      return HCNetSDK32.NET_DVR_MakeKeyFrameSub(lUserID, lChannel);
    }

    public static bool NET_DVR_GetPTZCtrl(Int32 lRealHandle)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_GetPTZCtrl(lRealHandle);
      return HCNetSDK32.NET_DVR_GetPTZCtrl(lRealHandle);
    }

    public static bool NET_DVR_GetPTZCtrl_Other(Int32 lUserID, Int32 lChannel)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_GetPTZCtrl_Other(lUserID, lChannel);
      return HCNetSDK32.NET_DVR_GetPTZCtrl_Other(lUserID, lChannel);
    }

    /// <summary>
    /// Each PTZ operation comes in up to three forms, going by their parameters: the plain form
    /// takes a real-play handle, _Other takes a user ID plus a channel, and _EX again takes a
    /// real-play handle. All of them follow the same bitness switch.
    /// </summary>
    public static bool NET_DVR_PTZControl(Int32 lRealHandle, uint dwPTZCommand, uint dwStop)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZControl(lRealHandle, dwPTZCommand, dwStop);
      return HCNetSDK32.NET_DVR_PTZControl(lRealHandle, dwPTZCommand, dwStop);
    }

    public static bool NET_DVR_PTZControl_Other(Int32 lUserID, Int32 lChannel, uint dwPTZCommand, uint dwStop)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZControl_Other(lUserID, lChannel, dwPTZCommand, dwStop);
      return HCNetSDK32.NET_DVR_PTZControl_Other(lUserID, lChannel, dwPTZCommand, dwStop);
    }

    /// <summary>
    /// dwBufSize is supplied separately from the string and is not computed from its length here,
    /// and the same holds for the _Other and _EX forms.
    /// </summary>
    public static bool NET_DVR_TransPTZ(Int32 lRealHandle, string pPTZCodeBuf, uint dwBufSize)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_TransPTZ(lRealHandle, pPTZCodeBuf, dwBufSize);
      return HCNetSDK32.NET_DVR_TransPTZ(lRealHandle, pPTZCodeBuf, dwBufSize);
    }

    public static bool NET_DVR_TransPTZ_Other(Int32 lUserID, Int32 lChannel, string pPTZCodeBuf, uint dwBufSize)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_TransPTZ_Other(lUserID, lChannel, pPTZCodeBuf, dwBufSize);
      return HCNetSDK32.NET_DVR_TransPTZ_Other(lUserID, lChannel, pPTZCodeBuf, dwBufSize);
    }

    /// <summary>
    /// dwPresetIndex is forwarded without a range check, and dwPTZPresetCmd is a raw uint chosen by
    /// the caller.
    /// </summary>
    public static bool NET_DVR_PTZPreset(Int32 lRealHandle, uint dwPTZPresetCmd, uint dwPresetIndex)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZPreset(lRealHandle, dwPTZPresetCmd, dwPresetIndex);
      return HCNetSDK32.NET_DVR_PTZPreset(lRealHandle, dwPTZPresetCmd, dwPresetIndex);
    }

    public static bool NET_DVR_PTZPreset_Other(Int32 lUserID, Int32 lChannel, uint dwPTZPresetCmd, uint dwPresetIndex)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZPreset_Other(lUserID, lChannel, dwPTZPresetCmd, dwPresetIndex);
      return HCNetSDK32.NET_DVR_PTZPreset_Other(lUserID, lChannel, dwPTZPresetCmd, dwPresetIndex);
    }

    public static bool NET_DVR_TransPTZ_EX(Int32 lRealHandle, string pPTZCodeBuf, uint dwBufSize)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_TransPTZ_EX(lRealHandle, pPTZCodeBuf, dwBufSize);
      return HCNetSDK32.NET_DVR_TransPTZ_EX(lRealHandle, pPTZCodeBuf, dwBufSize);
    }

    public static bool NET_DVR_PTZControl_EX(Int32 lRealHandle, uint dwPTZCommand, uint dwStop)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZControl_EX(lRealHandle, dwPTZCommand, dwStop);
      return HCNetSDK32.NET_DVR_PTZControl_EX(lRealHandle, dwPTZCommand, dwStop);
    }

    public static bool NET_DVR_PTZPreset_EX(Int32 lRealHandle, uint dwPTZPresetCmd, uint dwPresetIndex)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZPreset_EX(lRealHandle, dwPTZPresetCmd, dwPresetIndex);
      return HCNetSDK32.NET_DVR_PTZPreset_EX(lRealHandle, dwPTZPresetCmd, dwPresetIndex);
    }

    /// <summary>
    /// byCruiseRoute and byCruisePoint are bytes, so each is limited to 0 to 255 at this layer.
    /// wInput is a ushort, limited to 0 to 65535.
    /// </summary>
    public static bool NET_DVR_PTZCruise(Int32 lRealHandle, uint dwPTZCruiseCmd, byte byCruiseRoute, byte byCruisePoint, ushort wInput)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZCruise(lRealHandle, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
      return HCNetSDK32.NET_DVR_PTZCruise(lRealHandle, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
    }

    public static bool NET_DVR_PTZCruise_Other(Int32 lUserID, Int32 lChannel, uint dwPTZCruiseCmd, byte byCruiseRoute, byte byCruisePoint, ushort wInput)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZCruise_Other(lUserID, lChannel, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
      return HCNetSDK32.NET_DVR_PTZCruise_Other(lUserID, lChannel, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
    }

    public static bool NET_DVR_PTZCruise_EX(Int32 lRealHandle, uint dwPTZCruiseCmd, byte byCruiseRoute, byte byCruisePoint, ushort wInput)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZCruise_EX(lRealHandle, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
      return HCNetSDK32.NET_DVR_PTZCruise_EX(lRealHandle, dwPTZCruiseCmd, byCruiseRoute, byCruisePoint, wInput);
    }

    /// <summary>
    /// Takes only a handle and a command, with no route, point or speed, unlike the cruise and
    /// speed methods around it.
    /// </summary>
    public static bool NET_DVR_PTZTrack(Int32 lRealHandle, uint dwPTZTrackCmd)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZTrack(lRealHandle, dwPTZTrackCmd);
      return HCNetSDK32.NET_DVR_PTZTrack(lRealHandle, dwPTZTrackCmd);
    }

    public static bool NET_DVR_PTZTrack_Other(Int32 lUserID, Int32 lChannel, uint dwPTZTrackCmd)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZTrack_Other(lUserID, lChannel, dwPTZTrackCmd);
      return HCNetSDK32.NET_DVR_PTZTrack_Other(lUserID, lChannel, dwPTZTrackCmd);
    }

    public static bool NET_DVR_PTZTrack_EX(Int32 lRealHandle, uint dwPTZTrackCmd)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZTrack_EX(lRealHandle, dwPTZTrackCmd);
      return HCNetSDK32.NET_DVR_PTZTrack_EX(lRealHandle, dwPTZTrackCmd);
    }

    /// <summary>
    /// dwSpeed is forwarded without clamping, so any limit on speed is left to the binding.
    /// </summary>
    public static bool NET_DVR_PTZControlWithSpeed(Int32 lRealHandle, uint dwPTZCommand, uint dwStop, uint dwSpeed)
    {
      if (Environment.Is64BitProcess) return HCNetSDK64.NET_DVR_PTZControlWithSpeed(lRealHandle, dwPTZCommand, dwStop, dwSpeed);
      return HCNetSDK32.NET_DVR_PTZControlWithSpeed(lRealHandle, dwPTZCommand, dwStop, dwSpeed);
    }
  }

}
