/*
 * Routes calls for decoder matrix channels, display and logo settings, device configuration, work
 * state, alarm outputs, video effects, configuration files, SDK state and G711 frames to one of
 * two classes, chosen by the bitness of the running process. Each method reads
 * Environment.Is64BitProcess and forwards its arguments unchanged to the same-named member of
 * HCNetSDK64 when it is true, or of HCNetSDK32 when it is false. It then returns that member's
 * result. Nothing is stored and no argument is checked here, so ref values, buffers, delegates and
 * handles go straight to the chosen class and back.
 */
using System;
using Weighing.Component;

namespace Weighing
{
    public static partial class CHCNetSDK
    {
        /// <summary>
        /// Passes the channel number and the enable value through unchanged. Which values are
        /// accepted is decided by the called member, not by this wrapper.
        /// </summary>
        public static bool NET_DVR_MatrixSetDecChanEnable(int lUserID, uint dwDecChanNum, uint dwEnable)
        {
            // Is64BitProcess describes the running process, not the operating system. A 32-bit
            // process on 64-bit Windows reads false and takes the HCNetSDK32 branch. The value
            // cannot change while the process runs, so every call in a process takes the same
            // branch.
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetDecChanEnable(lUserID, dwDecChanNum, dwEnable);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetDecChanEnable(lUserID, dwDecChanNum, dwEnable);
            }
        }

        /// <summary>
        /// lpdwEnable is passed by reference, so any value the chosen member writes is seen in the
        /// caller's variable after return. The wrapper does not reset it when the result is false.
        /// </summary>
        public static bool NET_DVR_MatrixGetDecChanEnable(int lUserID, uint dwDecChanNum, ref uint lpdwEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDecChanEnable(lUserID, dwDecChanNum, ref lpdwEnable);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDecChanEnable(lUserID, dwDecChanNum, ref lpdwEnable);
            }
        }

        /// <summary>
        /// The caller supplies lpInter. The wrapper neither initializes nor clears it before
        /// forwarding, so its fields keep what the caller set unless the called member overwrites
        /// them.
        /// </summary>
        public static bool NET_DVR_MatrixGetDecChanStatus(int lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_CHAN_STATUS lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDecChanStatus(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDecChanStatus(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// This setter and the getter below take the same struct type by reference. A caller can
        /// read the current value with the getter, change some fields, and pass the same variable
        /// back here.
        /// </summary>
        public static bool NET_DVR_MatrixSetTranInfo(int lUserID, ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG lpTranInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetTranInfo(lUserID, ref lpTranInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetTranInfo(lUserID, ref lpTranInfo);
            }
        }

        /// <summary>
        /// The caller's struct is handed over by reference, and the bool result is returned as-is;
        /// a false result raises no exception here.
        /// </summary>
        public static bool NET_DVR_MatrixGetTranInfo(int lUserID, ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG lpTranInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetTranInfo(lUserID, ref lpTranInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetTranInfo(lUserID, ref lpTranInfo);
            }
        }

        /// <summary>
        /// Forwards the decode channel number and the play structure by reference. The result comes
        /// straight from the called member.
        /// </summary>
        public static bool NET_DVR_MatrixSetRemotePlay(int lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_REMOTE_PLAY lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetRemotePlay(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetRemotePlay(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// dwControlCode and dwInValue go in by value while LPOutValue comes back by reference, so
        /// one call both sends a command and can return a value into the caller's variable.
        /// </summary>
        public static bool NET_DVR_MatrixSetRemotePlayControl(int lUserID, uint dwDecChanNum, uint dwControlCode, uint dwInValue, ref uint LPOutValue)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetRemotePlayControl(lUserID, dwDecChanNum, dwControlCode, dwInValue, ref LPOutValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetRemotePlayControl(lUserID, dwDecChanNum, dwControlCode, dwInValue, ref LPOutValue);
            }

        }

        /// <summary>
        /// lpOuter is the only output. Its contents after a false result are whatever the called
        /// member left there.
        /// </summary>
        public static bool NET_DVR_MatrixGetRemotePlayStatus(int lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_REMOTE_PLAY_STATUS lpOuter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetRemotePlayStatus(lUserID, dwDecChanNum, ref lpOuter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetRemotePlayStatus(lUserID, dwDecChanNum, ref lpOuter);
            }
        }

        /// <summary>
        /// Takes a NET_DVR_PU_STREAM_CFG by reference together with the decode channel number, and
        /// passes both through unchanged.
        /// </summary>
        public static bool NET_DVR_MatrixStartDynamic_V30(int lUserID, uint dwDecChanNum, ref NET_DVR_PU_STREAM_CFG lpDynamicInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixStartDynamic_V30(lUserID, dwDecChanNum, ref lpDynamicInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixStartDynamic_V30(lUserID, dwDecChanNum, ref lpDynamicInfo);
            }
        }

        /// <summary>
        /// Setter paired with the getter below. Both take NET_DVR_MATRIX_LOOP_DECINFO_V30, so a
        /// value read by one can be passed to the other.
        /// </summary>
        public static bool NET_DVR_MatrixSetLoopDecChanInfo_V30(int lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_LOOP_DECINFO_V30 lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetLoopDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetLoopDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// Fills the caller's NET_DVR_MATRIX_LOOP_DECINFO_V30 through the ref parameter.
        /// </summary>
        public static bool NET_DVR_MatrixGetLoopDecChanInfo_V30(int lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_LOOP_DECINFO_V30 lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetLoopDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetLoopDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// Reads into a NET_DVR_MATRIX_DEC_CHAN_INFO_V30 owned by the caller, keyed by lUserID and
        /// dwDecChanNum.
        /// </summary>
        public static bool NET_DVR_MatrixGetDecChanInfo_V30(int lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_DEC_CHAN_INFO_V30 lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDecChanInfo_V30(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// Sits beside NET_DVR_MatrixSetTranInfo without the suffix and takes a different struct
        /// type, NET_DVR_MATRIX_TRAN_CHAN_CONFIG_V30. The compiler picks the member from the struct
        /// passed, so the two cannot be mixed by mistake.
        /// </summary>
        public static bool NET_DVR_MatrixSetTranInfo_V30(int lUserID, ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG_V30 lpTranInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetTranInfo_V30(lUserID, ref lpTranInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetTranInfo_V30(lUserID, ref lpTranInfo);
            }
        }

        /// <summary>
        /// The _V30 getter pairs with the setter above on the same struct type.
        /// </summary>
        public static bool NET_DVR_MatrixGetTranInfo_V30(int lUserID, ref NET_DVR_MATRIX_TRAN_CHAN_CONFIG_V30 lpTranInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetTranInfo_V30(lUserID, ref lpTranInfo);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetTranInfo_V30(lUserID, ref lpTranInfo);
            }
        }

        /// <summary>
        /// The display pair is indexed by dwDispChanNum rather than the dwDecChanNum used by the
        /// decode methods above. The two numbers are passed as plain uints, so nothing here stops
        /// one from being given where the other is meant.
        /// </summary>
        public static bool NET_DVR_MatrixGetDisplayCfg(int lUserID, uint dwDispChanNum, ref NET_DVR_VGA_DISP_CHAN_CFG lpDisplayCfg)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDisplayCfg(lUserID, dwDispChanNum, ref lpDisplayCfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDisplayCfg(lUserID, dwDispChanNum, ref lpDisplayCfg);
            }
        }

        /// <summary>
        /// Writes the caller's NET_DVR_VGA_DISP_CHAN_CFG. It is passed by reference, so any change
        /// the called member makes to it is visible afterwards.
        /// </summary>
        public static bool NET_DVR_MatrixSetDisplayCfg(int lUserID, uint dwDispChanNum, ref NET_DVR_VGA_DISP_CHAN_CFG lpDisplayCfg)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetDisplayCfg(lUserID, dwDispChanNum, ref lpDisplayCfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetDisplayCfg(lUserID, dwDispChanNum, ref lpDisplayCfg);
            }
        }

        /// <summary>
        /// Unlike its neighbours, this returns int rather than bool, unchanged from the called
        /// member. That int has the same type as the lPassiveHandle taken by NET_DVR_MatrixSendData
        /// and NET_DVR_MatrixStopPassiveDecode below, and those methods take nothing else that
        /// identifies the session.
        /// </summary>
        public static int NET_DVR_MatrixStartPassiveDecode(int lUserID, uint dwDecChanNum, ref NET_DVR_MATRIX_PASSIVEMODE lpPassiveMode)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixStartPassiveDecode(lUserID, dwDecChanNum, ref lpPassiveMode);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixStartPassiveDecode(lUserID, dwDecChanNum, ref lpPassiveMode);
            }
        }

        /// <summary>
        /// pSendBuf is a raw pointer and dwBufSize its length, both as the caller gives them. The
        /// wrapper checks neither for zero nor for a match, and the memory must stay valid until
        /// the call returns.
        /// </summary>
        public static bool NET_DVR_MatrixSendData(int lPassiveHandle, IntPtr pSendBuf, uint dwBufSize)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSendData(lPassiveHandle, pSendBuf, dwBufSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSendData(lPassiveHandle, pSendBuf, dwBufSize);
            }
        }

        /// <summary>
        /// Takes only the handle, so it must be the same value used for the sends above.
        /// </summary>
        public static bool NET_DVR_MatrixStopPassiveDecode(int lPassiveHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixStopPassiveDecode(lPassiveHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixStopPassiveDecode(lPassiveHandle);
            }
        }

        /// <summary>
        /// Takes a ref config structure and also a separate IntPtr, sLogoBuffer. The caller owns
        /// that memory, and it must stay valid for the length of the call.
        /// </summary>
        public static bool NET_DVR_UploadLogo(int lUserID, uint dwDispChanNum, ref NET_DVR_DISP_LOGOCFG lpDispLogoCfg, IntPtr sLogoBuffer)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_UploadLogo(lUserID, dwDispChanNum, ref lpDispLogoCfg, sLogoBuffer);
            }
            else
            {
                return HCNetSDK32.NET_DVR_UploadLogo(lUserID, dwDispChanNum, ref lpDispLogoCfg, sLogoBuffer);
            }
        }

        /// <summary>
        /// Note the parameter is dwDecChan, a decode channel, even though the logo upload above is
        /// keyed by a display channel.
        /// </summary>
        public static bool NET_DVR_LogoSwitch(int lUserID, uint dwDecChan, uint dwLogoSwitch)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_LogoSwitch(lUserID, dwDecChan, dwLogoSwitch);
            }
            else
            {
                return HCNetSDK32.NET_DVR_LogoSwitch(lUserID, dwDecChan, dwLogoSwitch);
            }
        }


        /// <summary>
        /// Device-wide query keyed only by lUserID, with the result written into the caller's
        /// NET_DVR_DECODER_WORK_STATUS.
        /// </summary>
        public static bool NET_DVR_MatrixGetDeviceStatus(int lUserID, ref NET_DVR_DECODER_WORK_STATUS lpDecoderCfg)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetDeviceStatus(lUserID, ref lpDecoderCfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetDeviceStatus(lUserID, ref lpDecoderCfg);
            }
        }

        /// <summary>
        /// fDrawFun is a DRAWFUN delegate, passed as-is together with dwUser, a uint the caller
        /// chooses. The wrapper keeps no reference to the delegate after the call.
        /// </summary>
        public static bool NET_DVR_RigisterPlayBackDrawFun(int lRealHandle, DRAWFUN fDrawFun, uint dwUser)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_RigisterPlayBackDrawFun(lRealHandle, fDrawFun, dwUser);
            }
            else
            {
                return HCNetSDK32.NET_DVR_RigisterPlayBackDrawFun(lRealHandle, fDrawFun, dwUser);
            }
        }


        /// <summary>
        /// dwDispChanCmd and dwCmdParam pass through as plain uints. What they mean is decided by
        /// the called member.
        /// </summary>
        public static bool NET_DVR_MatrixDiaplayControl(int lUserID, uint dwDispChanNum, uint dwDispChanCmd, uint dwCmdParam)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixDiaplayControl(lUserID, dwDispChanNum, dwDispChanCmd, dwCmdParam);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixDiaplayControl(lUserID, dwDispChanNum, dwDispChanCmd, dwCmdParam);
            }
        }

        /// <summary>
        /// Takes a play handle rather than a login id, unlike the methods on either side.
        /// </summary>
        public static bool NET_DVR_RefreshPlay(int lPlayHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_RefreshPlay(lPlayHandle);
            }
            else
            {
                return HCNetSDK32.NET_DVR_RefreshPlay(lPlayHandle);
            }
        }

        /// <summary>
        /// This method and the next three take only the login id, so their whole effect lies in the
        /// called member. The wrapper adds no confirmation, retry or state change of its own.
        /// </summary>
        public static bool NET_DVR_RestoreConfig(int lUserID)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_RestoreConfig(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_RestoreConfig(lUserID);
            }
        }

        /// <summary>
        /// Same shape as the method above: one login id in and a bool out.
        /// </summary>
        public static bool NET_DVR_SaveConfig(int lUserID)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SaveConfig(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SaveConfig(lUserID);
            }
        }

        /// <summary>
        /// The result is returned unchanged, and any later loss of the connection is not tracked
        /// here.
        /// </summary>
        public static bool NET_DVR_RebootDVR(int lUserID)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_RebootDVR(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_RebootDVR(lUserID);
            }
        }

        /// <summary>
        /// Same one-argument form as the reboot call above.
        /// </summary>
        public static bool NET_DVR_ShutDownDVR(int lUserID)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ShutDownDVR(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ShutDownDVR(lUserID);
            }
        }

        /// <summary>
        /// The caller allocates lpOutBuffer and gives its size in dwOutBufferSize, and
        /// lpBytesReturned comes back by reference. For example, with a buffer from
        /// Marshal.AllocHGlobal(size) and dwOutBufferSize = (uint)size, the wrapper passes both
        /// unchanged and never frees the buffer. The caller can read it with Marshal.PtrToStructure
        /// and must free it afterwards.
        /// </summary>
        public static bool NET_DVR_GetDVRConfig(int lUserID, uint dwCommand, Int32 lChannel, IntPtr lpOutBuffer,
            UInt32 dwOutBufferSize, ref UInt32 lpBytesReturned)
        {

            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDVRConfig(lUserID, dwCommand, lChannel, lpOutBuffer, dwOutBufferSize, ref lpBytesReturned);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDVRConfig(lUserID, dwCommand, lChannel, lpOutBuffer, dwOutBufferSize, ref lpBytesReturned);
            }
        }

        /// <summary>
        /// Same buffer ownership as the getter above. The caller fills lpInBuffer, gives its size
        /// in dwInBufferSize, and frees it after return; no byte count comes back.
        /// </summary>
        public static bool NET_DVR_SetDVRConfig(int lUserID, uint dwCommand, Int32 lChannel, IntPtr lpInBuffer,
            UInt32 dwInBufferSize)
        {

            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetDVRConfig(lUserID, dwCommand, lChannel, lpInBuffer, dwInBufferSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetDVRConfig(lUserID, dwCommand, lChannel, lpInBuffer, dwInBufferSize);
            }
        }

        /// <summary>
        /// This _V30 form takes a raw IntPtr, while the next method takes a ref NET_DVR_WORKSTATE.
        /// With the pointer form, the caller allocates and frees the memory.
        /// </summary>
        public static bool NET_DVR_GetDVRWorkState_V30(int lUserID, IntPtr pWorkState)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDVRWorkState_V30(lUserID, pWorkState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDVRWorkState_V30(lUserID, pWorkState);
            }
        }

        /// <summary>
        /// The ref form lets the caller pass a struct variable directly instead of managing
        /// unmanaged memory.
        /// </summary>
        public static bool NET_DVR_GetDVRWorkState(int lUserID, ref NET_DVR_WORKSTATE lpWorkState)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetDVRWorkState(lUserID, ref lpWorkState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetDVRWorkState(lUserID, ref lpWorkState);
            }
        }

        /// <summary>
        /// All four values are uint and go in the order bright, contrast, saturation, hue. Swapping
        /// two still compiles, so the argument order must follow the parameter list.
        /// </summary>
        public static bool NET_DVR_SetVideoEffect(int lUserID, Int32 lChannel, uint dwBrightValue, uint dwContrastValue,
            uint dwSaturationValue, uint dwHueValue)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetVideoEffect(lUserID, lChannel, dwBrightValue, dwContrastValue,
               dwSaturationValue, dwHueValue);
            }
            else
            {

                return HCNetSDK32.NET_DVR_SetVideoEffect(lUserID, lChannel, dwBrightValue, dwContrastValue,
                    dwSaturationValue, dwHueValue);
            }
        }

        /// <summary>
        /// The four ref uints are filled in the same order as the setter above takes them. Values
        /// the called member does not write keep what the caller had.
        /// </summary>
        public static bool NET_DVR_GetVideoEffect(int lUserID, Int32 lChannel, ref uint pBrightValue, ref uint pContrastValue,
            ref uint pSaturationValue, ref uint pHueValue)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetVideoEffect(lUserID, lChannel, ref pBrightValue, ref pContrastValue,
                    ref pSaturationValue, ref pHueValue);
            }
            else
            {

                return HCNetSDK32.NET_DVR_GetVideoEffect(lUserID, lChannel, ref pBrightValue, ref pContrastValue,
                    ref pSaturationValue, ref pHueValue);
            }
        }

        /// <summary>
        /// Getter and setter (next) share NET_DVR_FRAMEFORMAT by reference and take an Int32 login
        /// id.
        /// </summary>
        public static bool NET_DVR_ClientGetframeformat(Int32 lUserID, ref NET_DVR_FRAMEFORMAT lpFrameFormat)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ClientGetframeformat(lUserID, ref lpFrameFormat);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientGetframeformat(lUserID, ref lpFrameFormat);
            }
        }

        /// <summary>
        /// The caller's struct is passed by reference, so the called member sees the caller's
        /// current field values.
        /// </summary>
        public static bool NET_DVR_ClientSetframeformat(Int32 lUserID, ref NET_DVR_FRAMEFORMAT lpFrameFormat)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ClientSetframeformat(lUserID, ref lpFrameFormat);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientSetframeformat(lUserID, ref lpFrameFormat);
            }
        }

        /// <summary>
        /// Read-only query; the result is written into the caller's NET_DVR_ATM_PROTOCOL.
        /// </summary>
        public static bool NET_DVR_GetAtmProtocol(int lUserID, ref NET_DVR_ATM_PROTOCOL lpAtmProtocol)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetAtmProtocol(lUserID, ref lpAtmProtocol);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetAtmProtocol(lUserID, ref lpAtmProtocol);
            }
        }

        /// <summary>
        /// The _V30 form takes a raw pointer whose memory the caller owns, while the next method
        /// writes into a ref NET_DVR_ALARMOUTSTATUS.
        /// </summary>
        public static bool NET_DVR_GetAlarmOut_V30(int lUserID, IntPtr lpAlarmOutState)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetAlarmOut_V30(lUserID, lpAlarmOutState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetAlarmOut_V30(lUserID, lpAlarmOutState);
            }

        }

        /// <summary>
        /// The ref form of the alarm output query, with no caller-managed memory.
        /// </summary>
        public static bool NET_DVR_GetAlarmOut(int lUserID, ref NET_DVR_ALARMOUTSTATUS lpAlarmOutState)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetAlarmOut(lUserID, ref lpAlarmOutState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetAlarmOut(lUserID, ref lpAlarmOutState);
            }

        }

        /// <summary>
        /// lAlarmOutPort and lAlarmOutStatic are signed ints passed unchanged, so negative values
        /// reach the called member as they are.
        /// </summary>
        public static bool NET_DVR_SetAlarmOut(int lUserID, Int32 lAlarmOutPort, Int32 lAlarmOutStatic)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetAlarmOut( lUserID,  lAlarmOutPort,  lAlarmOutStatic);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetAlarmOut( lUserID,  lAlarmOutPort,  lAlarmOutStatic);
            }
        }

        /// <summary>
        /// Writes the caller's NET_DVR_UPNP_NAT_STATE by reference.
        /// </summary>
        public static bool NET_DVR_GetUpnpNatState(int lUserID, ref NET_DVR_UPNP_NAT_STATE lpState)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetUpnpNatState(lUserID, ref lpState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetUpnpNatState(lUserID, ref lpState);
            }


        }

        /// <summary>
        /// The Client variants take lRealHandle instead of a login id plus channel as
        /// NET_DVR_SetVideoEffect above does. The four uint values keep the same bright, contrast,
        /// saturation, hue order.
        /// </summary>
        public static bool NET_DVR_ClientSetVideoEffect(Int32 lRealHandle, uint dwBrightValue, uint dwContrastValue, uint dwSaturationValue, uint dwHueValue)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ClientSetVideoEffect(lRealHandle, dwBrightValue, dwContrastValue,
                 dwSaturationValue, dwHueValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientSetVideoEffect(lRealHandle, dwBrightValue, dwContrastValue,
                dwSaturationValue, dwHueValue);
            }
        }

        /// <summary>
        /// The four ref uints are read back in the same order the setter above takes them.
        /// </summary>
        public static bool NET_DVR_ClientGetVideoEffect(Int32 lRealHandle, ref uint pBrightValue, ref uint pContrastValue,
           ref uint pSaturationValue, ref uint pHueValue)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_ClientGetVideoEffect(lRealHandle, ref pBrightValue, ref pContrastValue,  ref pSaturationValue, ref pHueValue);
            }
            else
            {
                return HCNetSDK32.NET_DVR_ClientGetVideoEffect(lRealHandle, ref pBrightValue, ref pContrastValue, ref pSaturationValue, ref pHueValue);
            }
        }

        /// <summary>
        /// sFileName is a managed string passed straight through. How it is converted for the
        /// called member depends on that member's declaration, not on this wrapper.
        /// </summary>
        public static bool NET_DVR_GetConfigFile(int lUserID, string sFileName)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetConfigFile(lUserID, sFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetConfigFile(lUserID, sFileName);
            }
        }

        /// <summary>
        /// Same string handling as the getter above, in the opposite direction.
        /// </summary>
        public static bool NET_DVR_SetConfigFile(int lUserID, string sFileName)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetConfigFile(lUserID, sFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetConfigFile(lUserID, sFileName);
            }
        }

        /// <summary>
        /// sOutBuffer is a managed array and dwOutSize a separate count. The wrapper does not
        /// compare dwOutSize with sOutBuffer.Length, so the caller keeps them in step, for example
        /// new byte[4096] with dwOutSize = 4096. pReturnSize comes back by reference.
        /// </summary>
        public static bool NET_DVR_GetConfigFile_V30(int lUserID, byte[] sOutBuffer, UInt32 dwOutSize, ref UInt32 pReturnSize)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetConfigFile_V30(lUserID,sOutBuffer,dwOutSize,ref pReturnSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetConfigFile_V30(lUserID, sOutBuffer, dwOutSize, ref pReturnSize);
            }
        }

        /// <summary>
        /// Like the _V30 form above, but with no returned size, so the caller has no count from
        /// this call of how much of sOutBuffer was written.
        /// </summary>
        public static bool NET_DVR_GetConfigFile_EX(int lUserID, byte[] sOutBuffer, UInt32 dwOutSize)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetConfigFile_EX(lUserID,sOutBuffer,dwOutSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetConfigFile_EX(lUserID, sOutBuffer, dwOutSize);
            }
        }

        /// <summary>
        /// Takes a string together with a separate dwInSize. The wrapper does not derive dwInSize
        /// from sInBuffer.Length, so the caller supplies both.
        /// </summary>
        public static bool NET_DVR_SetConfigFile_EX(int lUserID, string sInBuffer, UInt32 dwInSize)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetConfigFile_EX(lUserID, sInBuffer, dwInSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetConfigFile_EX(lUserID, sInBuffer, dwInSize);
            }
        }

        /// <summary>
        /// bLogEnable is an Int32 while bAutoDel is a bool. Both go through unchanged with
        /// strLogDir, and no login id is involved.
        /// </summary>
        public static bool NET_DVR_SetLogToFile(Int32 bLogEnable, string strLogDir, bool bAutoDel)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetLogToFile(bLogEnable, strLogDir, bAutoDel);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetLogToFile(bLogEnable, strLogDir, bAutoDel);
            }
        }

        /// <summary>
        /// Takes no login id, only the caller's NET_DVR_SDKSTATE by reference.
        /// </summary>
        public static bool NET_DVR_GetSDKState(ref NET_DVR_SDKSTATE pSDKState)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetSDKState(ref pSDKState);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetSDKState(ref pSDKState);
            }
        }

        /// <summary>
        /// Like the state query above, this has no login id and writes into the caller's struct.
        /// </summary>
        public static bool NET_DVR_GetSDKAbility(ref NET_DVR_SDKABL pSDKAbl)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetSDKAbility(ref pSDKAbl);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetSDKAbility(ref pSDKAbl);
            }
            
        }

        /// <summary>
        /// Writes the caller's NET_DVR_PTZCFG, keyed by an Int32 login id.
        /// </summary>
        public static bool NET_DVR_GetPTZProtocol(Int32 lUserID, ref NET_DVR_PTZCFG pPtzcfg)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetPTZProtocol(lUserID, ref pPtzcfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetPTZProtocol(lUserID, ref pPtzcfg);
            }
        }

        /// <summary>
        /// Paired with NET_DVR_UnLockPanel below. Both take only the login id, and this class keeps
        /// no record of whether the panel is locked.
        /// </summary>
        public static bool NET_DVR_LockPanel(int lUserID)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_LockPanel(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_LockPanel(lUserID);
            }
        }
        /// <summary>
        /// The counterpart to the lock call above, forwarded the same way.
        /// </summary>
        public static bool NET_DVR_UnLockPanel(int lUserID)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_UnLockPanel(lUserID);
            }
            else
            {
                return HCNetSDK32.NET_DVR_UnLockPanel(lUserID);
            }
        }

        /// <summary>
        /// The struct is passed by reference with a separate size that is not derived here. The
        /// caller supplies it, for example (uint)Marshal.SizeOf(typeof(NET_DVR_RTSPCFG)).
        /// </summary>
        public static bool NET_DVR_SetRtspConfig(Int32 lUserID, uint dwCommand, ref NET_DVR_RTSPCFG lpInBuffer, uint dwInBufferSize)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SetRtspConfig(lUserID, dwCommand, ref lpInBuffer, dwInBufferSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SetRtspConfig(lUserID, dwCommand, ref lpInBuffer, dwInBufferSize);
            }
        }

        /// <summary>
        /// Same struct and size rule as the setter above; the struct comes back filled through the
        /// ref parameter.
        /// </summary>
        public static bool NET_DVR_GetRtspConfig(Int32 lUserID, uint dwCommand, ref NET_DVR_RTSPCFG lpOutBuffer, uint dwOutBufferSize)
        {

            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetRtspConfig(lUserID, dwCommand, ref lpOutBuffer, dwOutBufferSize);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetRtspConfig(lUserID, dwCommand, ref lpOutBuffer, dwOutBufferSize);
            }
        }

        /// <summary>
        /// The scene pair is keyed by dwSceneNum and shares NET_DVR_MATRIX_SCENECFG, passed by
        /// reference.
        /// </summary>
        public static bool NET_DVR_MatrixGetSceneCfg(int lUserID, uint dwSceneNum, ref NET_DVR_MATRIX_SCENECFG lpSceneCfg)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixGetSceneCfg(lUserID, dwSceneNum, ref lpSceneCfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixGetSceneCfg(lUserID, dwSceneNum, ref lpSceneCfg);
            }
        }

        /// <summary>
        /// Forwards the caller's scene struct and number unchanged.
        /// </summary>
        public static bool NET_DVR_MatrixSetSceneCfg(int lUserID, uint dwSceneNum, ref NET_DVR_MATRIX_SCENECFG lpSceneCfg)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_MatrixSetSceneCfg(lUserID, dwSceneNum, ref lpSceneCfg);
            }
            else
            {
                return HCNetSDK32.NET_DVR_MatrixSetSceneCfg(lUserID, dwSceneNum, ref lpSceneCfg);
            }
        }

        /// <summary>
        /// lpLine goes in by reference and lpHeight, a float, comes back by reference. The next
        /// method has the same shape with lpLength.
        /// </summary>
        public static bool NET_DVR_GetRealHeight(int lUserID, Int32 lChannel, ref NET_VCA_LINE lpLine, ref float lpHeight)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetRealHeight( lUserID, lChannel, ref lpLine, ref lpHeight);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetRealHeight(lUserID, lChannel, ref lpLine, ref lpHeight);
            }
        }

        /// <summary>
        /// Same inputs as the height call above, with the float result written to lpLength.
        /// </summary>
        public static bool NET_DVR_GetRealLength(int lUserID, Int32 lChannel, ref NET_VCA_LINE lpLine, ref float lpLength)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_GetRealLength(lUserID,  lChannel, ref lpLine, ref lpLength);
            }
            else
            {
                return HCNetSDK32.NET_DVR_GetRealLength(lUserID, lChannel, ref lpLine, ref lpLength);
            }
        }

        /// <summary>
        /// sFileName is a managed string and dwTransType a plain uint, both forwarded unchanged
        /// together with the real-time handle.
        /// </summary>
        public static bool NET_DVR_SaveRealData_V30(Int32 lRealHandle, uint dwTransType, string sFileName)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_SaveRealData_V30(lRealHandle, dwTransType, sFileName);
            }
            else
            {
                return HCNetSDK32.NET_DVR_SaveRealData_V30(lRealHandle, dwTransType, sFileName);
            }
        }

        /// <summary>
        /// pInBuffer and pOutBuffer are ref byte, so each passes a reference to one byte variable,
        /// for example ref array[0]. How many bytes past it are read or written is decided by the
        /// called member, not checked here.
        /// </summary>
        public static bool NET_DVR_EncodeG711Frame(UInt32 iType,ref byte pInBuffer,ref byte pOutBuffer)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_EncodeG711Frame(iType,ref pInBuffer,ref pOutBuffer);
            }
            else
            {
                return HCNetSDK32.NET_DVR_EncodeG711Frame(iType,ref pInBuffer,ref pOutBuffer);
            }
        }

        /// <summary>
        /// Uses the same ref byte form as the encoder above, with iType and both references passed
        /// through unchanged.
        /// </summary>
        public static bool NET_DVR_DecodeG711Frame(UInt32 iType, ref byte pInBuffer, ref byte pOutBuffer)
        {
            if (Environment.Is64BitProcess)
            {
                return HCNetSDK64.NET_DVR_DecodeG711Frame(iType, ref pInBuffer, ref pOutBuffer);
            }
            else
            {
                return HCNetSDK32.NET_DVR_DecodeG711Frame(iType, ref pInBuffer, ref pOutBuffer);
            }
        }
    }
}
