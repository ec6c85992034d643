/*
 * Exposes static wrapper methods, as part of the partial CHCNetSDK class, that each forward their
 * arguments unchanged to one of two bindings and hand back whatever that binding returns. The
 * bindings are Component.HCNetSDK64 when the running process is 64-bit and Component.HCNetSDK32
 * otherwise. No method here holds state or calls another, so every ref argument, handle and buffer
 * goes straight through, and writes made by the binding land in the caller's variables.
 * Environment.Is64BitProcess cannot change while a process runs, so every call in one process
 * takes the same branch, and a handle returned by one wrapper goes back to the same binding on the
 * next call.
 */
using System;

namespace Weighing
{
    public static partial class CHCNetSDK
    {
        /// <summary>
        /// Returns the binding's bool as is. The wrapper does not measure pSendBuf, so dwBufSize is
        /// forwarded exactly as the caller gives it, and keeping it consistent with the string is
        /// the caller's job. A null pSendBuf is not checked here and is passed on as null.
        /// </summary>
        public static bool NET_DVR_SendToSerialPort(Int32 lUserID, UInt32 dwSerialPort, UInt32 dwSerialIndex, string pSendBuf, UInt32 dwBufSize)
        {
            // Is64BitProcess is read on every call rather than cached, but its value is fixed for
            // the life of the process, so the branch taken never differs between calls. For
            // example, in a 64-bit process it is true and the first branch runs. In a 32-bit
            // process, including one running under WOW64 on a 64-bit Windows, it is false and the
            // else branch runs.
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_SendToSerialPort(lUserID, dwSerialPort, dwSerialIndex, pSendBuf, dwBufSize);
            }
            else
            {
                // The else branch covers every process that is not 64-bit; there is no third case,
                // so with these two bindings one of them is always called.
                return Component.HCNetSDK32.NET_DVR_SendToSerialPort(lUserID, dwSerialPort, dwSerialIndex, pSendBuf, dwBufSize);
            }
        }

        /// <summary>
        /// Returns the IntPtr from the binding untouched. Its width follows the process, 8 bytes in
        /// a 64-bit process and 4 in a 32-bit one, and the same branch is chosen on later calls, so
        /// it always returns to the binding that produced it. The wrapper keeps no copy and does
        /// not range-check nBitrate.
        /// </summary>
        public static IntPtr NET_DVR_InitG722Decoder(Int32 nBitrate)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_InitG722Decoder(nBitrate);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_InitG722Decoder(nBitrate);
            }
        }

        /// <summary>
        /// Returns nothing, so the caller cannot learn from the wrapper whether the release took
        /// effect. pDecHandle, including IntPtr.Zero, is forwarded without any check.
        /// </summary>
        public static void NET_DVR_ReleaseG722Decoder(IntPtr pDecHandle)
        {
            if (Environment.Is64BitProcess)
            {
                Component.HCNetSDK64.NET_DVR_ReleaseG722Decoder(pDecHandle);
            }
            else
            {
                Component.HCNetSDK32.NET_DVR_ReleaseG722Decoder(pDecHandle);
            }
        }

        /// <summary>
        /// Both buffers are passed by ref to a single byte, so the binding receives a reference to
        /// the caller's storage rather than a value. Whatever it writes through pOutBuffer lands in
        /// the caller's variable, and a caller passing ref arr[0] ties that reference to the
        /// array's first element. No lengths are checked here, and the bool result is returned
        /// unchanged.
        /// </summary>
        public static bool NET_DVR_DecodeG722Frame(IntPtr pDecHandle, ref byte pInBuffer, ref byte pOutBuffer)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_DecodeG722Frame(pDecHandle, ref pInBuffer, ref pOutBuffer);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_DecodeG722Frame(pDecHandle, ref pInBuffer, ref pOutBuffer);
            }
        }

        /// <summary>
        /// Takes no arguments. The pointer-sized handle it returns goes back to the caller
        /// unchanged, with no check against IntPtr.Zero.
        /// </summary>
        public static IntPtr NET_DVR_InitG722Encoder()
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_InitG722Encoder();
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_InitG722Encoder();
            }
        }

        /// <summary>
        /// Uses the same ref-byte pattern as the decode wrapper: pInBuffer and pOutBuffer are
        /// references to the caller's storage, and the bool result is passed back as is.
        /// </summary>
        public static bool NET_DVR_EncodeG722Frame(IntPtr pEncodeHandle, ref byte pInBuffer, ref byte pOutBuffer)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_EncodeG722Frame(pEncodeHandle, ref pInBuffer, ref pOutBuffer);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_EncodeG722Frame(pEncodeHandle, ref pInBuffer, ref pOutBuffer);
            }
        }

        /// <summary>
        /// The wrapper tracks no handle state, so pEncodeHandle is forwarded even if it has already
        /// been given to this call before.
        /// </summary>
        public static void NET_DVR_ReleaseG722Encoder(IntPtr pEncodeHandle)
        {
            if (Environment.Is64BitProcess)
            {
                Component.HCNetSDK64.NET_DVR_ReleaseG722Encoder(pEncodeHandle);
            }
            else
            {
                Component.HCNetSDK32.NET_DVR_ReleaseG722Encoder(pEncodeHandle);
            }
        }

        /// <summary>
        /// lUserID and lKeyIndex travel as plain Int32 values with no validation here, so a
        /// negative ID reaches the binding just as given.
        /// </summary>
        public static bool NET_DVR_ClickKey(Int32 lUserID, Int32 lKeyIndex)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_ClickKey(lUserID, lKeyIndex);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_ClickKey(lUserID, lKeyIndex);
            }
        }

        /// <summary>
        /// lRecordType is forwarded as an Int32 without interpretation. The wrapper neither knows
        /// nor enforces which values the binding accepts.
        /// </summary>
        public static bool NET_DVR_StartDVRRecord(Int32 lUserID, Int32 lChannel, Int32 lRecordType)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_StartDVRRecord(lUserID, lChannel, lRecordType);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_StartDVRRecord(lUserID, lChannel, lRecordType);
            }
        }

        public static bool NET_DVR_StopDVRRecord(Int32 lUserID, Int32 lChannel)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_StopDVRRecord(lUserID, lChannel);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_StopDVRRecord(lUserID, lChannel);
            }
        }

        /// <summary>
        /// pDeviceTotalChan is passed by ref, so whatever the binding stores into it is visible to
        /// the caller after the call. C# requires a ref argument to be definitely assigned before
        /// the call, so the caller's prior value is passed in as well.
        /// </summary>
        public static bool NET_DVR_InitDevice_Card(ref Int32 pDeviceTotalChan)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_InitDevice_Card(ref pDeviceTotalChan);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_InitDevice_Card(ref pDeviceTotalChan);
            }
        }

        public static bool NET_DVR_ReleaseDevice_Card()
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_ReleaseDevice_Card();
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_ReleaseDevice_Card();
            }
        }

        /// <summary>
        /// hParent and colorKey go through unchanged; an IntPtr.Zero parent is not rejected here.
        /// </summary>
        public static bool NET_DVR_InitDDraw_Card(IntPtr hParent, UInt32 colorKey)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_InitDDraw_Card(hParent, colorKey);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_InitDDraw_Card(hParent, colorKey);
            }
        }

        public static bool NET_DVR_ReleaseDDraw_Card()
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_ReleaseDDraw_Card();
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_ReleaseDDraw_Card();
            }
        }

        /// <summary>
        /// Returns the binding's Int32 without testing it, so any failure convention in its sign is
        /// left for the caller to apply. lpCardInfo is passed by ref, so the binding may both read
        /// and overwrite the caller's struct.
        /// </summary>
        public static Int32 NET_DVR_RealPlay_Card(Int32 lUserID, ref NET_DVR_CARDINFO lpCardInfo, Int32 lChannelNum)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_RealPlay_Card(lUserID, ref lpCardInfo, lChannelNum);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_RealPlay_Card(lUserID, ref lpCardInfo, lChannelNum);
            }
        }

        /// <summary>
        /// lRealHandle is an Int32, unlike the IntPtr handles of the G722 wrappers, so its size is
        /// the same in both branches and only the binding chosen differs.
        /// </summary>
        public static bool NET_DVR_ResetPara_Card(Int32 lRealHandle, ref NET_DVR_DISPLAY_PARA lpDisplayPara)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_ResetPara_Card(lRealHandle, ref lpDisplayPara);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_ResetPara_Card(lRealHandle, ref lpDisplayPara);
            }
        }

        /// <summary>
        /// This wrapper and the next two take no arguments and return the binding's bool. Nothing
        /// here imposes an order among refresh, clear and restore, so any ordering rule has to be
        /// kept by the caller.
        /// </summary>
        public static bool NET_DVR_RefreshSurface_Card()
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_RefreshSurface_Card();
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_RefreshSurface_Card();
            }
        }

        public static bool NET_DVR_ClearSurface_Card()
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_ClearSurface_Card();
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_ClearSurface_Card();
            }
        }

        public static bool NET_DVR_RestoreSurface_Card()
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_RestoreSurface_Card();
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_RestoreSurface_Card();
            }
        }

        public static bool NET_DVR_OpenSound_Card(Int32 lRealHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_OpenSound_Card(lRealHandle);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_OpenSound_Card(lRealHandle);
            }
        }

        public static bool NET_DVR_CloseSound_Card(Int32 lRealHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_CloseSound_Card(lRealHandle);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_CloseSound_Card(lRealHandle);
            }
        }

        /// <summary>
        /// wVolume is a UInt16, so the type alone keeps it within 0 to 65535. No narrower range is
        /// enforced here.
        /// </summary>
        public static bool NET_DVR_SetVolume_Card(Int32 lRealHandle, UInt16 wVolume)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_SetVolume_Card(lRealHandle, wVolume);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_SetVolume_Card(lRealHandle, wVolume);
            }
        }

        /// <summary>
        /// bEnable is an Int32 rather than a bool, so any integer is forwarded as given, not just 0
        /// or 1.
        /// </summary>
        public static bool NET_DVR_AudioPreview_Card(Int32 lRealHandle, Int32 bEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_AudioPreview_Card(lRealHandle, bEnable);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_AudioPreview_Card(lRealHandle, bEnable);
            }
        }

        /// <summary>
        /// Returns the binding's int untouched. The query goes to the same binding that the
        /// preceding wrapper calls in this process used, because the branch choice cannot differ
        /// between calls.
        /// </summary>
        public static int NET_DVR_GetCardLastError_Card()
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetCardLastError_Card();
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetCardLastError_Card();
            }
        }

        /// <summary>
        /// Unlike most card wrappers, this returns an IntPtr, which is pointer-sized for the
        /// process. It is handed back unchanged and is not checked for IntPtr.Zero.
        /// </summary>
        public static IntPtr NET_DVR_GetChanHandle_Card(Int32 lRealHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetChanHandle_Card(lRealHandle);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetChanHandle_Card(lRealHandle);
            }
        }

        /// <summary>
        /// sPicFileName is forwarded as the string reference given. The wrapper does not check
        /// whether it is null, whether the path is well formed, or whether the file can be written.
        /// </summary>
        public static bool NET_DVR_CapturePicture_Card(Int32 lRealHandle, string sPicFileName)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_CapturePicture_Card(lRealHandle, sPicFileName);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_CapturePicture_Card(lRealHandle, sPicFileName);
            }
        }

        /// <summary>
        /// pDeviceSerialNo is filled through ref. As a UInt32 it cannot be negative, so the type
        /// bounds it to 0 through 4294967295.
        /// </summary>
        public static bool NET_DVR_GetSerialNum_Card(Int32 lChannelNum, ref UInt32 pDeviceSerialNo)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetSerialNum_Card(lChannelNum, ref pDeviceSerialNo);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetSerialNum_Card(lChannelNum, ref pDeviceSerialNo);
            }
        }

        /// <summary>
        /// The Int32 result is returned without being stored. The next-log and close wrappers below
        /// each take an Int32 handle of their own, and nothing here links them, so pairing the
        /// calls correctly is up to the caller. Both NET_DVR_TIME structs are passed by ref, so the
        /// binding may change them.
        /// </summary>
        public static Int32 NET_DVR_FindDVRLog(Int32 lUserID, Int32 lSelectMode, UInt32 dwMajorType, UInt32 dwMinorType, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_FindDVRLog(lUserID, lSelectMode, dwMajorType, dwMinorType, ref lpStartTime, ref lpStopTime);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_FindDVRLog(lUserID, lSelectMode, dwMajorType, dwMinorType, ref lpStartTime, ref lpStopTime);
            }
        }

        /// <summary>
        /// lpLogData is passed by ref, so the binding writes into the caller's NET_DVR_LOG, and the
        /// Int32 result is returned unchanged. The wrapper does not loop, so a caller wanting
        /// several entries must call it repeatedly.
        /// </summary>
        public static Int32 NET_DVR_FindNextLog(Int32 lLogHandle, ref NET_DVR_LOG lpLogData)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_FindNextLog(lLogHandle, ref lpLogData);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_FindNextLog(lLogHandle, ref lpLogData);
            }
        }

        /// <summary>
        /// Forwards the Int32 handle as is. Since the wrapper holds no record of open handles, it
        /// does not stop a second call with the same value.
        /// </summary>
        public static bool NET_DVR_FindLogClose(Int32 lLogHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_FindLogClose(lLogHandle);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_FindLogClose(lLogHandle);
            }
        }

        /// <summary>
        /// Differs from the older find wrapper only by the extra bOnlySmart bool and the binding
        /// method it calls; the remaining arguments are in the same order.
        /// </summary>
        public static Int32 NET_DVR_FindDVRLog_V30(Int32 lUserID, Int32 lSelectMode, UInt32 dwMajorType, UInt32 dwMinorType, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime, bool bOnlySmart)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_FindDVRLog_V30(lUserID, lSelectMode, dwMajorType, dwMinorType, ref lpStartTime, ref lpStopTime, bOnlySmart);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_FindDVRLog_V30(lUserID, lSelectMode, dwMajorType, dwMinorType, ref lpStartTime, ref lpStopTime, bOnlySmart);
            }
        }

        /// <summary>
        /// Takes a NET_DVR_LOG_V30 by ref rather than a NET_DVR_LOG. The two structs are distinct
        /// types, so the caller chooses between this wrapper and the older one by the struct it
        /// holds.
        /// </summary>
        public static Int32 NET_DVR_FindNextLog_V30(Int32 lLogHandle, ref NET_DVR_LOG_V30 lpLogData)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_FindNextLog_V30(lLogHandle, ref lpLogData);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_FindNextLog_V30(lLogHandle, ref lpLogData);
            }
        }

        public static bool NET_DVR_FindLogClose_V30(Int32 lLogHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_FindLogClose_V30(lLogHandle);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_FindLogClose_V30(lLogHandle);
            }
        }

        /// <summary>
        /// sCardNumber is a ref to one byte, so a caller with a byte array passes ref array[0]. No
        /// length is sent alongside it, so nothing in this wrapper states where the card number
        /// ends.
        /// </summary>
        public static Int32 NET_DVR_FindFileByCard(Int32 lUserID, Int32 lChannel, UInt32 dwFileType, Int32 nFindType, ref byte sCardNumber, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_FindFileByCard(lUserID, lChannel, dwFileType, nFindType, ref sCardNumber, ref lpStartTime, ref lpStopTime);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_FindFileByCard(lUserID, lChannel, dwFileType, nFindType, ref sCardNumber, ref lpStartTime, ref lpStopTime);
            }
        }

        /// <summary>
        /// lpJpegPara is the only argument passed by ref, so it is the only one through which the
        /// binding can write back; the bool result is returned unchanged.
        /// </summary>
        public static bool NET_DVR_CaptureJPEGPicture(Int32 lUserID, Int32 lChannel, ref NET_DVR_JPEGPARA lpJpegPara, string sPicFileName)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_CaptureJPEGPicture(lUserID, lChannel, ref lpJpegPara, sPicFileName);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_CaptureJPEGPicture(lUserID, lChannel, ref lpJpegPara, sPicFileName);
            }
        }

        /// <summary>
        /// sJpegPicBuffer is an array reference and dwPicSize is a separate count. The wrapper
        /// compares neither against the other, so keeping dwPicSize within the array's length rests
        /// with the caller. lpSizeReturned comes back through ref. For example, a 200000-byte array
        /// is sent with dwPicSize 200000, and the caller then reads lpSizeReturned for the size the
        /// binding set.
        /// </summary>
        public static bool NET_DVR_CaptureJPEGPicture_NEW(Int32 lUserID, Int32 lChannel, ref NET_DVR_JPEGPARA lpJpegPara, byte[] sJpegPicBuffer, UInt32 dwPicSize, ref UInt32 lpSizeReturned)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_CaptureJPEGPicture_NEW(lUserID, lChannel, ref lpJpegPara, sJpegPicBuffer, dwPicSize, ref lpSizeReturned);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_CaptureJPEGPicture_NEW(lUserID, lChannel, ref lpJpegPara, sJpegPicBuffer, dwPicSize, ref lpSizeReturned);
            }
        }

        /// <summary>
        /// The Int32 index comes straight from the binding with no range check, so a negative value
        /// is returned as is.
        /// </summary>
        public static Int32 NET_DVR_GetRealPlayerIndex(Int32 lRealHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetRealPlayerIndex(lRealHandle);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetRealPlayerIndex(lRealHandle);
            }
        }

        /// <summary>
        /// Like the real-play index wrapper, this returns the binding's Int32 directly; it only
        /// takes a play handle instead of a real-play handle.
        /// </summary>
        public static Int32 NET_DVR_GetPlayBackPlayerIndex(Int32 lPlayHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetPlayBackPlayerIndex(lPlayHandle);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetPlayBackPlayerIndex(lPlayHandle);
            }
        }

        /// <summary>
        /// dwScale is an unsigned value forwarded as is. The wrapper neither validates nor
        /// remembers it, so the getter below asks the binding each time rather than returning a
        /// cached value.
        /// </summary>
        public static bool NET_DVR_SetScaleCFG(Int32 lUserID, UInt32 dwScale)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_SetScaleCFG(lUserID, dwScale);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_SetScaleCFG(lUserID, dwScale);
            }
        }

        public static bool NET_DVR_GetScaleCFG(Int32 lUserID, ref UInt32 lpOutScale)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetScaleCFG(lUserID, ref lpOutScale);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetScaleCFG(lUserID, ref lpOutScale);
            }
        }

        /// <summary>
        /// The _V30 setter and getter both take NET_DVR_SCALECFG by ref. Even the setter passes it
        /// by ref, so the binding may write back into the caller's struct.
        /// </summary>
        public static bool NET_DVR_SetScaleCFG_V30(Int32 lUserID, ref NET_DVR_SCALECFG pScalecfg)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_SetScaleCFG_V30(lUserID, ref pScalecfg);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_SetScaleCFG_V30(lUserID, ref pScalecfg);
            }
        }

        public static bool NET_DVR_GetScaleCFG_V30(Int32 lUserID, ref NET_DVR_SCALECFG pScalecfg)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetScaleCFG_V30(lUserID, ref pScalecfg);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetScaleCFG_V30(lUserID, ref pScalecfg);
            }
        }

        /// <summary>
        /// wATMPort is a UInt16, limited by its type to 0 through 65535.
        /// </summary>
        public static bool NET_DVR_SetATMPortCFG(Int32 lUserID, UInt16 wATMPort)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_SetATMPortCFG(lUserID, wATMPort);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_SetATMPortCFG(lUserID, wATMPort);
            }
        }

        /// <summary>
        /// The port value arrives through the ref UInt16 LPOutATMPort, and the bool result is
        /// returned as is.
        /// </summary>
        public static bool NET_DVR_GetATMPortCFG(Int32 lUserID, ref UInt16 LPOutATMPort)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetATMPortCFG(lUserID, ref LPOutATMPort);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetATMPortCFG(lUserID, ref LPOutATMPort);
            }
        }

        public static bool NET_DVR_InitDDrawDevice()
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_InitDDrawDevice();
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_InitDDrawDevice();
            }
        }

        public static bool NET_DVR_ReleaseDDrawDevice()
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_ReleaseDDrawDevice();
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_ReleaseDDrawDevice();
            }
        }

        /// <summary>
        /// Returns the binding's Int32 count directly. It is read fresh on every call, not cached.
        /// </summary>
        public static Int32 NET_DVR_GetDDrawDeviceTotalNums()
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetDDrawDeviceTotalNums();
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetDDrawDeviceTotalNums();
            }
        }

        /// <summary>
        /// lPlayPort is signed but nDeviceNum is a UInt32, so a negative device number cannot be
        /// passed. No upper bound is enforced here.
        /// </summary>
        public static bool NET_DVR_SetDDrawDevice(Int32 lPlayPort, UInt32 nDeviceNum)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_SetDDrawDevice(lPlayPort, nDeviceNum);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_SetDDrawDevice(lPlayPort, nDeviceNum);
            }
        }

        public static bool NET_DVR_PTZSelZoomIn(Int32 lRealHandle, ref NET_DVR_POINT_FRAME pStruPointFrame)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_PTZSelZoomIn(lRealHandle, ref pStruPointFrame);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_PTZSelZoomIn(lRealHandle, ref pStruPointFrame);
            }
        }

        /// <summary>
        /// The _EX form identifies its target by lUserID and lChannel instead of a real-play
        /// handle. Both forms pass NET_DVR_POINT_FRAME by ref.
        /// </summary>
        public static bool NET_DVR_PTZSelZoomIn_EX(Int32 lUserID, Int32 lChannel, ref NET_DVR_POINT_FRAME pStruPointFrame)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_PTZSelZoomIn_EX(lUserID, lChannel, ref pStruPointFrame);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_PTZSelZoomIn_EX(lUserID, lChannel, ref pStruPointFrame);
            }
        }

        /// <summary>
        /// lpDecoderinfo is passed by ref, so the binding can update the caller's struct. lChannel
        /// is not checked against any channel count.
        /// </summary>
        public static bool NET_DVR_StartDecode(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECODERINFO lpDecoderinfo)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_StartDecode(lUserID, lChannel, ref lpDecoderinfo);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_StartDecode(lUserID, lChannel, ref lpDecoderinfo);
            }
        }

        public static bool NET_DVR_StopDecode(Int32 lUserID, Int32 lChannel)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_StopDecode(lUserID, lChannel);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_StopDecode(lUserID, lChannel);
            }
        }

        public static bool NET_DVR_GetDecoderState(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECODERSTATE lpDecoderState)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetDecoderState(lUserID, lChannel, ref lpDecoderState);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetDecoderState(lUserID, lChannel, ref lpDecoderState);
            }
        }

        /// <summary>
        /// The setter and getter take the same NET_DVR_DECCFG type by ref, so a struct filled by
        /// the getter can be passed straight to the setter. The wrappers themselves hold nothing
        /// between the two calls.
        /// </summary>
        public static bool NET_DVR_SetDecInfo(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCFG lpDecoderinfo)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_SetDecInfo(lUserID, lChannel, ref lpDecoderinfo);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_SetDecInfo(lUserID, lChannel, ref lpDecoderinfo);
            }
        }

        public static bool NET_DVR_GetDecInfo(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCFG lpDecoderinfo)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetDecInfo(lUserID, lChannel, ref lpDecoderinfo);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetDecInfo(lUserID, lChannel, ref lpDecoderinfo);
            }
        }

        /// <summary>
        /// As with the decoder settings, the port setter and getter share NET_DVR_PORTCFG by ref,
        /// and each returns the binding's bool untouched.
        /// </summary>
        public static bool NET_DVR_SetDecTransPort(Int32 lUserID, ref NET_DVR_PORTCFG lpTransPort)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_SetDecTransPort(lUserID, ref lpTransPort);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_SetDecTransPort(lUserID, ref lpTransPort);
            }
        }

        public static bool NET_DVR_GetDecTransPort(Int32 lUserID, ref NET_DVR_PORTCFG lpTransPort)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetDecTransPort(lUserID, ref lpTransPort);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetDecTransPort(lUserID, ref lpTransPort);
            }
        }

        /// <summary>
        /// Takes a control code and an input value by value and returns results through two refs,
        /// LPOutValue and lpRemoteFileInfo. C# requires both to be assigned before the call, even
        /// when only the binding's writes to them matter.
        /// </summary>
        public static bool NET_DVR_DecPlayBackCtrl(Int32 lUserID, Int32 lChannel, UInt32 dwControlCode, UInt32 dwInValue, ref UInt32 LPOutValue, ref NET_DVR_PLAYREMOTEFILE lpRemoteFileInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_DecPlayBackCtrl(lUserID, lChannel, dwControlCode, dwInValue, ref LPOutValue, ref lpRemoteFileInfo);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_DecPlayBackCtrl(lUserID, lChannel, dwControlCode, dwInValue, ref LPOutValue, ref lpRemoteFileInfo);
            }
        }

        /// <summary>
        /// Start and stop take the same NET_DVR_DECCHANINFO type by ref. The wrapper keeps no
        /// record of which channels were started, so a stop is forwarded even without a matching
        /// start.
        /// </summary>
        public static bool NET_DVR_StartDecSpecialCon(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCHANINFO lpDecChanInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_StartDecSpecialCon(lUserID, lChannel, ref lpDecChanInfo);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_StartDecSpecialCon(lUserID, lChannel, ref lpDecChanInfo);
            }
        }

        public static bool NET_DVR_StopDecSpecialCon(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECCHANINFO lpDecChanInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_StopDecSpecialCon(lUserID, lChannel, ref lpDecChanInfo);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_StopDecSpecialCon(lUserID, lChannel, ref lpDecChanInfo);
            }
        }

        /// <summary>
        /// dwControlCode is an unsigned code forwarded without interpretation. No named values for
        /// it are defined here.
        /// </summary>
        public static bool NET_DVR_DecCtrlDec(Int32 lUserID, Int32 lChannel, UInt32 dwControlCode)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_DecCtrlDec(lUserID, lChannel, dwControlCode);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_DecCtrlDec(lUserID, lChannel, dwControlCode);
            }
        }

        /// <summary>
        /// dwControl is handled the same way as the control code above: an unsigned value passed
        /// straight to the binding, with the bool result returned unchanged.
        /// </summary>
        public static bool NET_DVR_DecCtrlScreen(Int32 lUserID, Int32 lChannel, UInt32 dwControl)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_DecCtrlScreen(lUserID, lChannel, dwControl);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_DecCtrlScreen(lUserID, lChannel, dwControl);
            }
        }

        public static bool NET_DVR_GetDecCurLinkStatus(Int32 lUserID, Int32 lChannel, ref NET_DVR_DECSTATUS lpDecStatus)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_GetDecCurLinkStatus(lUserID, lChannel, ref lpDecStatus);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_GetDecCurLinkStatus(lUserID, lChannel, ref lpDecStatus);
            }
        }

        /// <summary>
        /// Here the decoder channel is a UInt32 dwDecChanNum, while the decoder wrappers above use
        /// a signed Int32 lChannel. Every matrix wrapper below that takes a channel uses the UInt32
        /// form.
        /// </summary>
        public static bool NET_DVR_MatrixStartDynamic(Int32 lUserID, UInt32 dwDecChanNum, ref NET_DVR_MATRIX_DYNAMIC_DEC lpDynamicInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_MatrixStartDynamic(lUserID, dwDecChanNum, ref lpDynamicInfo);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_MatrixStartDynamic(lUserID, dwDecChanNum, ref lpDynamicInfo);
            }
        }

        public static bool NET_DVR_MatrixStopDynamic(Int32 lUserID, UInt32 dwDecChanNum)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_MatrixStopDynamic(lUserID, dwDecChanNum);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_MatrixStopDynamic(lUserID, dwDecChanNum);
            }
        }

        public static bool NET_DVR_MatrixGetDecChanInfo(Int32 lUserID, UInt32 dwDecChanNum, ref NET_DVR_MATRIX_DEC_CHAN_INFO lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_MatrixGetDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_MatrixGetDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// The loop setter and getter share NET_DVR_MATRIX_LOOP_DECINFO by ref, so a struct from
        /// the getter can be edited and sent back through the setter.
        /// </summary>
        public static bool NET_DVR_MatrixSetLoopDecChanInfo(Int32 lUserID, UInt32 dwDecChanNum, ref NET_DVR_MATRIX_LOOP_DECINFO lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_MatrixSetLoopDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_MatrixSetLoopDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        public static bool NET_DVR_MatrixGetLoopDecChanInfo(Int32 lUserID, UInt32 dwDecChanNum, ref NET_DVR_MATRIX_LOOP_DECINFO lpInter)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_MatrixGetLoopDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_MatrixGetLoopDecChanInfo(lUserID, dwDecChanNum, ref lpInter);
            }
        }

        /// <summary>
        /// dwEnable is a UInt32 passed as is, so any value reaches the binding, not only 0 or 1.
        /// </summary>
        public static bool NET_DVR_MatrixSetLoopDecChanEnable(Int32 lUserID, UInt32 dwDecChanNum, UInt32 dwEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_MatrixSetLoopDecChanEnable(lUserID, dwDecChanNum, dwEnable);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_MatrixSetLoopDecChanEnable(lUserID, dwDecChanNum, dwEnable);
            }
        }

        /// <summary>
        /// The value comes back through the ref UInt32 lpdwEnable. The wrapper stores neither this
        /// nor what was sent to the setter above, so comparing them is the caller's job.
        /// </summary>
        public static bool NET_DVR_MatrixGetLoopDecChanEnable(Int32 lUserID, UInt32 dwDecChanNum, ref UInt32 lpdwEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_MatrixGetLoopDecChanEnable(lUserID, dwDecChanNum, ref lpdwEnable);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_MatrixGetLoopDecChanEnable(lUserID, dwDecChanNum, ref lpdwEnable);
            }
        }

        /// <summary>
        /// Unlike its neighbour, this takes no channel, only lUserID. It returns its value through
        /// the ref lpdwEnable, and the bool result is returned unchanged.
        /// </summary>
        public static bool NET_DVR_MatrixGetLoopDecEnable(Int32 lUserID, ref UInt32 lpdwEnable)
        {
            if (Environment.Is64BitProcess)
            {
                return Component.HCNetSDK64.NET_DVR_MatrixGetLoopDecEnable(lUserID, ref lpdwEnable);
            }
            else
            {
                return Component.HCNetSDK32.NET_DVR_MatrixGetLoopDecEnable(lUserID, ref lpdwEnable);
            }
        }
    }
}
