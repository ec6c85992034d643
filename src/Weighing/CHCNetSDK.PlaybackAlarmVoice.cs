/*
 * Each method is a static pass-through that hands its arguments, in the same order, to either
 * Component.HCNetSDK64 or Component.HCNetSDK32, and returns that binding's result unchanged.
 * Environment.Is64BitProcess is read on every call to pick the binding. No state is kept between
 * calls, so opening a handle before using it, closing it afterwards and keeping callbacks or
 * buffers alive are left to the caller and the bindings. Structures passed by ref travel through
 * both layers, so anything the binding writes into them ends up in the caller's own variable.
 */
namespace Weighing;
using System;
using System.Security;

public static partial class CHCNetSDK
{
    /// <summary>
    /// This variant is addressed by user ID and channel rather than by a handle. dwPTZCommand,
    /// dwStop and dwSpeed are forwarded unchecked, so this wrapper enforces no range on them.
    /// </summary>
    public static bool NET_DVR_PTZControlWithSpeed_Other(int lUserID, int lChannel, uint dwPTZCommand, uint dwStop, uint dwSpeed)
    {
        // Is64BitProcess is not cached, but a process cannot change its bitness while running, so
        // every call in one process reaches the same binding. A 32-bit process falls through to
        // the return below the if block.
        if (Environment.Is64BitProcess)
        {
            // Returning here means the 32-bit call below never runs in a 64-bit process, so
            // exactly one binding is called per request.
            return Component.HCNetSDK64.NET_DVR_PTZControlWithSpeed_Other(lUserID, lChannel, dwPTZCommand, dwStop, dwSpeed);
        }

        return Component.HCNetSDK32.NET_DVR_PTZControlWithSpeed_Other(lUserID, lChannel, dwPTZCommand, dwStop, dwSpeed);
    }


    /// <summary>
    /// This variant is keyed by a handle instead of user and channel. The handle is whatever Int32
    /// the caller holds and is not validated here.
    /// </summary>
    public static bool NET_DVR_PTZControlWithSpeed_EX(int lRealHandle, uint dwPTZCommand, uint dwStop, uint dwSpeed)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PTZControlWithSpeed_EX(lRealHandle, dwPTZCommand, dwStop, dwSpeed);
        }

        return Component.HCNetSDK32.NET_DVR_PTZControlWithSpeed_EX(lRealHandle, dwPTZCommand, dwStop, dwSpeed);
    }

    /// <summary>
    /// lpCruiseRet is passed by ref through both layers, so whatever the binding writes into the
    /// structure is in the caller's variable when this returns. The bool comes straight from the
    /// binding.
    /// </summary>
    public static bool NET_DVR_GetPTZCruise(int lUserID, int lChannel, int lCruiseRoute, ref NET_DVR_CRUISE_RET lpCruiseRet)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetPTZCruise(lUserID, lChannel, lCruiseRoute, ref lpCruiseRet);
        }

        return Component.HCNetSDK32.NET_DVR_GetPTZCruise(lUserID, lChannel, lCruiseRoute, ref lpCruiseRet);
    }

    /// <summary>
    /// The three track methods differ only in how the target is named: by handle here and in the
    /// _EX form, or by user ID and channel in _Other. Each forwards dwTrackIndex untouched.
    /// </summary>
    public static bool NET_DVR_PTZMltTrack(int lRealHandle, uint dwPTZTrackCmd, uint dwTrackIndex)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PTZMltTrack(lRealHandle, dwPTZTrackCmd, dwTrackIndex);
        }

        return Component.HCNetSDK32.NET_DVR_PTZMltTrack(lRealHandle, dwPTZTrackCmd, dwTrackIndex);
    }

    /// <summary>
    /// This is the same forwarding as NET_DVR_PTZMltTrack, but the target is given as lUserID plus
    /// lChannel instead of a handle.
    /// </summary>
    public static bool NET_DVR_PTZMltTrack_Other(int lUserID, int lChannel, uint dwPTZTrackCmd, uint dwTrackIndex)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PTZMltTrack_Other(lUserID, lChannel, dwPTZTrackCmd, dwTrackIndex);
        }

        return Component.HCNetSDK32.NET_DVR_PTZMltTrack_Other(lUserID, lChannel, dwPTZTrackCmd, dwTrackIndex);
    }

    public static bool NET_DVR_PTZMltTrack_EX(int lRealHandle, uint dwPTZTrackCmd, uint dwTrackIndex)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PTZMltTrack_EX(lRealHandle, dwPTZTrackCmd, dwTrackIndex);
        }

        return Component.HCNetSDK32.NET_DVR_PTZMltTrack_EX(lRealHandle, dwPTZTrackCmd, dwTrackIndex);
    }


    /// <summary>
    /// Both times go by ref, so the binding receives the caller's own NET_DVR_TIME values. Nothing
    /// here checks that the start comes before the stop, and the Int32 result is handed back
    /// without inspection.
    /// </summary>
    public static Int32 NET_DVR_FindFile(Int32 lUserID, Int32 lChannel, UInt32 dwFileType, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindFile(lUserID, lChannel, dwFileType, ref lpStartTime, ref lpStopTime);
        }

        return Component.HCNetSDK32.NET_DVR_FindFile(lUserID, lChannel, dwFileType, ref lpStartTime, ref lpStopTime);
    }

    /// <summary>
    /// Each call writes into the caller's lpFindData through the ref. This class holds no cursor of
    /// its own, so repeated calls with one lFindHandle depend entirely on the binding for progress.
    /// </summary>
    public static Int32 NET_DVR_FindNextFile(Int32 lFindHandle, ref NET_DVR_FIND_DATA lpFindData)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindNextFile(lFindHandle, ref lpFindData);
        }

        return Component.HCNetSDK32.NET_DVR_FindNextFile(lFindHandle, ref lpFindData);
    }

    /// <summary>
    /// Nothing in this class records which search call produced lFindHandle, so choosing between
    /// this method and NET_DVR_FindClose_V30 is left to the caller.
    /// </summary>
    public static bool NET_DVR_FindClose(Int32 lFindHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindClose(lFindHandle);
        }

        return Component.HCNetSDK32.NET_DVR_FindClose(lFindHandle);
    }

    /// <summary>
    /// This differs from NET_DVR_FindNextFile only in the structure type written back through the
    /// ref. The Int32 result is passed back as the binding returned it.
    /// </summary>
    public static Int32 NET_DVR_FindNextFile_V30(Int32 lFindHandle, ref NET_DVR_FINDDATA_V30 lpFindData)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindNextFile_V30(lFindHandle, ref lpFindData);
        }

        return Component.HCNetSDK32.NET_DVR_FindNextFile_V30(lFindHandle, ref lpFindData);
    }

    /// <summary>
    /// This is the same pattern as the V30 form, with NET_DVR_FINDDATA_V40 as the structure the
    /// binding fills for the caller.
    /// </summary>
    public static Int32 NET_DVR_FindNextFile_V40(Int32 lFindHandle, ref NET_DVR_FINDDATA_V40 lpFindData)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindNextFile_V40(lFindHandle, ref lpFindData);
        }

        return Component.HCNetSDK32.NET_DVR_FindNextFile_V40(lFindHandle, ref lpFindData);
    }

    /// <summary>
    /// The search condition goes by ref rather than by value, so the binding works on the caller's
    /// own NET_DVR_FILECOND instance, and any write it makes stays visible afterwards.
    /// </summary>
    public static Int32 NET_DVR_FindFile_V30(Int32 lUserID, ref NET_DVR_FILECOND pFindCond)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindFile_V30(lUserID, ref pFindCond);
        }

        return Component.HCNetSDK32.NET_DVR_FindFile_V30(lUserID, ref pFindCond);
    }

    /// <summary>
    /// This is the V40 counterpart of NET_DVR_FindFile_V30, taking NET_DVR_FILECOND_V40. No field
    /// of the condition is read or adjusted here.
    /// </summary>
    public static Int32 NET_DVR_FindFile_V40(Int32 lUserID, ref NET_DVR_FILECOND_V40 pFindCond)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindFile_V40(lUserID, ref pFindCond);
        }

        return Component.HCNetSDK32.NET_DVR_FindFile_V40(lUserID, ref pFindCond);
    }

    /// <summary>
    /// The event search parameters go by ref, so the caller's structure is what the binding sees.
    /// The returned Int32 is not checked before it is passed back.
    /// </summary>
    public static Int32 NET_DVR_FindFileByEvent_V40(Int32 lUserID, ref NET_DVR_SEARCH_EVENT_PARAM_V40 lpSearchEventParam)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindFileByEvent_V40(lUserID, ref lpSearchEventParam);
        }

        return Component.HCNetSDK32.NET_DVR_FindFileByEvent_V40(lUserID, ref lpSearchEventParam);
    }

    /// <summary>
    /// lpSearchEventRet is filled through the ref on each call. lSearchHandle is forwarded as
    /// given, with no check that it came from NET_DVR_FindFileByEvent_V40.
    /// </summary>
    public static Int32 NET_DVR_FindNextEvent_V40(Int32 lSearchHandle, ref NET_DVR_SEARCH_EVENT_RET_V40 lpSearchEventRet)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindNextEvent_V40(lSearchHandle, ref lpSearchEventRet);
        }

        return Component.HCNetSDK32.NET_DVR_FindNextEvent_V40(lSearchHandle, ref lpSearchEventRet);
    }

    /// <summary>
    /// This takes the same kind of Int32 as NET_DVR_FindClose. Calling the wrong close for a handle
    /// is not detected by this wrapper.
    /// </summary>
    public static bool NET_DVR_FindClose_V30(Int32 lFindHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindClose_V30(lFindHandle);
        }

        return Component.HCNetSDK32.NET_DVR_FindClose_V30(lFindHandle);
    }

    /// <summary>
    /// This has the same shape as NET_DVR_FindNextFile, with NET_DVR_FINDDATA_CARD as the structure
    /// written back to the caller.
    /// </summary>
    public static Int32 NET_DVR_FindNextFile_Card(Int32 lFindHandle, ref NET_DVR_FINDDATA_CARD lpFindData)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindNextFile_Card(lFindHandle, ref lpFindData);
        }

        return Component.HCNetSDK32.NET_DVR_FindNextFile_Card(lFindHandle, ref lpFindData);
    }

    /// <summary>
    /// The parameter list matches NET_DVR_FindFile exactly. Only the binding entry point differs,
    /// so the same rules about by-ref times and an unchecked result apply.
    /// </summary>
    public static Int32 NET_DVR_FindFile_Card(Int32 lUserID, Int32 lChannel, UInt32 dwFileType, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FindFile_Card(lUserID, lChannel, dwFileType, ref lpStartTime, ref lpStopTime);
        }

        return Component.HCNetSDK32.NET_DVR_FindFile_Card(lUserID, lChannel, dwFileType, ref lpStartTime, ref lpStopTime);
    }

    /// <summary>
    /// The file name string is forwarded as given. A null or empty name is not rejected here and
    /// reaches the binding as it is.
    /// </summary>
    public static bool NET_DVR_LockFileByName(Int32 lUserID, string sLockFileName)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_LockFileByName(lUserID, sLockFileName);
        }

        return Component.HCNetSDK32.NET_DVR_LockFileByName(lUserID, sLockFileName);
    }

    /// <summary>
    /// This mirrors NET_DVR_LockFileByName. Nothing here tracks whether the name was locked before,
    /// so unlocking an unlocked name is left to the binding to report.
    /// </summary>
    public static bool NET_DVR_UnlockFileByName(Int32 lUserID, string sUnlockFileName)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_UnlockFileByName(lUserID, sUnlockFileName);
        }

        return Component.HCNetSDK32.NET_DVR_UnlockFileByName(lUserID, sUnlockFileName);
    }

    /// <summary>
    /// hWnd is a raw window handle owned by the caller. The wrapper neither checks nor keeps it, so
    /// the window must stay valid for as long as the binding uses it.
    /// </summary>
    public static Int32 NET_DVR_PlayBackByName(Int32 lUserID, String sPlayBackFileName, IntPtr hWnd)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PlayBackByName(lUserID, sPlayBackFileName, hWnd);
        }

        return Component.HCNetSDK32.NET_DVR_PlayBackByName(lUserID, sPlayBackFileName, hWnd);
    }

    /// <summary>
    /// Both times go by ref, so the caller's NET_DVR_TIME variables are what the binding receives.
    /// As with the name-based form, hWnd passes through untouched.
    /// </summary>
    public static Int32 NET_DVR_PlayBackByTime(Int32 lUserID, Int32 lChannel, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime, IntPtr hWnd)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PlayBackByTime(lUserID, lChannel, ref lpStartTime, ref lpStopTime, hWnd);
        }

        return Component.HCNetSDK32.NET_DVR_PlayBackByTime(lUserID, lChannel, ref lpStartTime, ref lpStopTime, hWnd);
    }

    /// <summary>
    /// The whole request travels in NET_DVR_VOD_PARA by ref. This wrapper sets no field in it, so
    /// the caller must fill it completely before calling.
    /// </summary>
    public static Int32 NET_DVR_PlayBackByTime_V40(Int32 lUserID, ref NET_DVR_VOD_PARA pVodPara)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PlayBackByTime_V40(lUserID, ref pVodPara);
        }

        return Component.HCNetSDK32.NET_DVR_PlayBackByTime_V40(lUserID, ref pVodPara);
    }

    public static bool NET_DVR_PlayBackControl(Int32 lPlayHandle, UInt32 dwControlCode, UInt32 dwInValue,
                                               ref UInt32 LPOutValue)
    {
        // dwControlCode and dwInValue are forwarded without interpretation. LPOutValue is by ref,
        // so a value the binding produces comes back in the caller's variable.
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PlayBackControl(lPlayHandle, dwControlCode, dwInValue, ref LPOutValue);
        }

        return Component.HCNetSDK32.NET_DVR_PlayBackControl(lPlayHandle, dwControlCode, dwInValue, ref LPOutValue);
    }

    public static bool NET_DVR_PlayBackControl_V40(Int32 lPlayHandle, UInt32 dwControlCode, IntPtr lpInBuffer,
                                                   UInt32 dwInValue, IntPtr lpOutBuffer, ref UInt32 LPOutValue)
    {
        // Both IntPtr buffers belong to the caller, and this method allocates, pins and frees
        // nothing. Memory behind lpInBuffer or lpOutBuffer must therefore stay valid across the
        // call, and IntPtr.Zero is passed on as zero.
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PlayBackControl_V40(lPlayHandle, dwControlCode, lpInBuffer, dwInValue,
                                                          lpOutBuffer, ref LPOutValue);
        }

        return Component.HCNetSDK32.NET_DVR_PlayBackControl_V40(lPlayHandle, dwControlCode, lpInBuffer, dwInValue,
                                                          lpOutBuffer, ref LPOutValue);
    }

    /// <summary>
    /// This takes the play handle by value and does nothing else. Calling it twice for one handle
    /// is not prevented here.
    /// </summary>
    public static bool NET_DVR_StopPlayBack(Int32 lPlayHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_StopPlayBack(lPlayHandle);
        }

        return Component.HCNetSDK32.NET_DVR_StopPlayBack(lPlayHandle);
    }

    /// <summary>
    /// Nothing in this class keeps a reference to fPlayDataCallBack. If the binding invokes it
    /// later, the caller must keep the delegate reachable so the garbage collector does not reclaim
    /// it. dwUser is a 32-bit value even in a 64-bit process, so it cannot hold a full pointer.
    /// </summary>
    public static bool NET_DVR_SetPlayDataCallBack(Int32 lPlayHandle, PLAYDATACALLBACK fPlayDataCallBack, UInt32 dwUser)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_SetPlayDataCallBack(lPlayHandle, fPlayDataCallBack, dwUser);
        }

        return Component.HCNetSDK32.NET_DVR_SetPlayDataCallBack(lPlayHandle, fPlayDataCallBack, dwUser);
    }

    /// <summary>
    /// sFileName is passed as a managed string. No path is built, checked or created here, so any
    /// folder must already exist or be handled by the binding.
    /// </summary>
    public static bool NET_DVR_PlayBackSaveData(Int32 lPlayHandle, string sFileName)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PlayBackSaveData(lPlayHandle, sFileName);
        }

        return Component.HCNetSDK32.NET_DVR_PlayBackSaveData(lPlayHandle, sFileName);
    }

    /// <summary>
    /// This is the counterpart of NET_DVR_PlayBackSaveData for the same lPlayHandle. No saving
    /// state is tracked here to tell whether a save is running.
    /// </summary>
    public static bool NET_DVR_StopPlayBackSave(Int32 lPlayHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_StopPlayBackSave(lPlayHandle);
        }

        return Component.HCNetSDK32.NET_DVR_StopPlayBackSave(lPlayHandle);
    }

    /// <summary>
    /// lpOsdTime is by ref, so the time the binding reports is written into the caller's
    /// NET_DVR_TIME. The wrapper leaves the value as the binding left it if the call fails.
    /// </summary>
    public static bool NET_DVR_GetPlayBackOsdTime(Int32 lPlayHandle, ref NET_DVR_TIME lpOsdTime)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetPlayBackOsdTime(lPlayHandle, ref lpOsdTime);
        }

        return Component.HCNetSDK32.NET_DVR_GetPlayBackOsdTime(lPlayHandle, ref lpOsdTime);
    }

    /// <summary>
    /// This is a single call per capture. The file name is forwarded without any extension or path
    /// handling.
    /// </summary>
    public static bool NET_DVR_PlayBackCaptureFile(Int32 lPlayHandle, string sFileName)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_PlayBackCaptureFile(lPlayHandle, sFileName);
        }

        return Component.HCNetSDK32.NET_DVR_PlayBackCaptureFile(lPlayHandle, sFileName);
    }

    /// <summary>
    /// Two strings are forwarded in order: the name on the device side first, then the local save
    /// name. Swapping them would still compile, since both are plain strings.
    /// </summary>
    public static Int32 NET_DVR_GetFileByName(Int32 lUserID, string sDVRFileName, string sSavedFileName)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetFileByName(lUserID, sDVRFileName, sSavedFileName);
        }

        return Component.HCNetSDK32.NET_DVR_GetFileByName(lUserID, sDVRFileName, sSavedFileName);
    }


    /// <summary>
    /// The times go by ref and sSavedFileName by value. The Int32 result is returned as is, for the
    /// caller to pass to NET_DVR_StopGetFile or NET_DVR_GetDownloadPos.
    /// </summary>
    public static Int32 NET_DVR_GetFileByTime(Int32 lUserID, Int32 lChannel, ref NET_DVR_TIME lpStartTime, ref NET_DVR_TIME lpStopTime, string sSavedFileName)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetFileByTime(lUserID, lChannel, ref lpStartTime, ref lpStopTime, sSavedFileName);
        }

        return Component.HCNetSDK32.NET_DVR_GetFileByTime(lUserID, lChannel, ref lpStartTime, ref lpStopTime, sSavedFileName);
    }


    /// <summary>
    /// The argument order differs from NET_DVR_GetFileByTime: the save name comes before the
    /// condition structure, which goes by ref.
    /// </summary>
    public static Int32 NET_DVR_GetFileByTime_V40(Int32 lUserID, string sSavedFileName, ref NET_DVR_PLAYCOND pDownloadCond)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetFileByTime_V40(lUserID, sSavedFileName, ref pDownloadCond);
        }

        return Component.HCNetSDK32.NET_DVR_GetFileByTime_V40(lUserID, sSavedFileName, ref pDownloadCond);
    }

    public static bool NET_DVR_StopGetFile(Int32 lFileHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_StopGetFile(lFileHandle);
        }

        return Component.HCNetSDK32.NET_DVR_StopGetFile(lFileHandle);
    }

    /// <summary>
    /// The Int32 is returned raw. This wrapper applies no scaling or clamping, so its range is
    /// whatever the binding reports.
    /// </summary>
    public static Int32 NET_DVR_GetDownloadPos(Int32 lFileHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetDownloadPos(lFileHandle);
        }

        return Component.HCNetSDK32.NET_DVR_GetDownloadPos(lFileHandle);
    }

    /// <summary>
    /// This mirrors NET_DVR_GetDownloadPos for a play handle and is likewise returned without
    /// adjustment.
    /// </summary>
    public static Int32 NET_DVR_GetPlayBackPos(Int32 lPlayHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetPlayBackPos(lPlayHandle);
        }

        return Component.HCNetSDK32.NET_DVR_GetPlayBackPos(lPlayHandle);
    }

    /// <summary>
    /// sFileName is forwarded untouched. The Int32 result is what the caller passes to the three
    /// upgrade methods below.
    /// </summary>
    public static Int32 NET_DVR_Upgrade(Int32 lUserID, string sFileName)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_Upgrade(lUserID, sFileName);
        }

        return Component.HCNetSDK32.NET_DVR_Upgrade(lUserID, sFileName);
    }

    /// <summary>
    /// State is read back as a plain Int32 with no mapping to meaning here. A caller polling it
    /// repeatedly gets each value straight from the binding.
    /// </summary>
    public static Int32 NET_DVR_GetUpgradeState(Int32 lUpgradeHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetUpgradeState(lUpgradeHandle);
        }

        return Component.HCNetSDK32.NET_DVR_GetUpgradeState(lUpgradeHandle);
    }

    public static Int32 NET_DVR_GetUpgradeProgress(Int32 lUpgradeHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetUpgradeProgress(lUpgradeHandle);
        }

        return Component.HCNetSDK32.NET_DVR_GetUpgradeProgress(lUpgradeHandle);
    }

    /// <summary>
    /// This releases nothing on the managed side. It only forwards the handle, so the caller
    /// decides when polling with NET_DVR_GetUpgradeState or NET_DVR_GetUpgradeProgress must stop.
    /// </summary>
    public static bool NET_DVR_CloseUpgradeHandle(Int32 lUpgradeHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_CloseUpgradeHandle(lUpgradeHandle);
        }

        return Component.HCNetSDK32.NET_DVR_CloseUpgradeHandle(lUpgradeHandle);
    }

    /// <summary>
    /// This is the only call in this file that takes no user ID or handle. dwEnvironmentLevel is
    /// forwarded unchecked.
    /// </summary>
    public static bool NET_DVR_SetNetworkEnvironment(UInt32 dwEnvironmentLevel)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_SetNetworkEnvironment(dwEnvironmentLevel);
        }

        return Component.HCNetSDK32.NET_DVR_SetNetworkEnvironment(dwEnvironmentLevel);
    }


    /// <summary>
    /// lDiskNumber is forwarded as given, with no range check here.
    /// </summary>
    public static Int32 NET_DVR_FormatDisk(Int32 lUserID, Int32 lDiskNumber)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_FormatDisk(lUserID, lDiskNumber);
        }

        return Component.HCNetSDK32.NET_DVR_FormatDisk(lUserID, lDiskNumber);
    }

    public static bool NET_DVR_GetFormatProgress(Int32 lFormatHandle, ref Int32 pCurrentFormatDisk, ref Int32 pCurrentDiskPos, ref Int32 pFormatStatic)
    {
        // All three ref Int32s are filled by one binding call. The wrapper neither resets them
        // beforehand nor clears them on failure, so the caller should check the bool before
        // reading them.
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetFormatProgress(lFormatHandle, ref pCurrentFormatDisk, ref pCurrentDiskPos, ref pFormatStatic);
        }

        return Component.HCNetSDK32.NET_DVR_GetFormatProgress(lFormatHandle, ref pCurrentFormatDisk, ref pCurrentDiskPos, ref pFormatStatic);
    }

    public static bool NET_DVR_CloseFormatHandle(Int32 lFormatHandle)
    {
        if (Environment.Is64BitProcess)
        {
            // This closes only the given handle. The progress values from
            // NET_DVR_GetFormatProgress stay in the caller's variables afterwards.
            return Component.HCNetSDK64.NET_DVR_CloseFormatHandle(lFormatHandle);
        }

        return Component.HCNetSDK32.NET_DVR_CloseFormatHandle(lFormatHandle);
    }

    /// <summary>
    /// The list structure goes by ref and is filled by the binding.
    /// </summary>
    public static bool NET_DVR_GetIPCProtoList(Int32 lUserID, ref NET_DVR_IPC_PROTO_LIST lpProtoList)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetIPCProtoList(lUserID, ref lpProtoList);
        }

        return Component.HCNetSDK32.NET_DVR_GetIPCProtoList(lUserID, ref lpProtoList);
    }

    /// <summary>
    /// This is the V41 counterpart of NET_DVR_GetIPCProtoList, with the same by-ref flow and a
    /// NET_DVR_IPC_PROTO_LIST_V41 structure.
    /// </summary>
    public static bool NET_DVR_GetIPCProtoList_V41(Int32 lUserID, ref NET_DVR_IPC_PROTO_LIST_V41 lpProtoList)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_GetIPCProtoList_V41(lUserID, ref lpProtoList);
        }

        return Component.HCNetSDK32.NET_DVR_GetIPCProtoList_V41(lUserID, ref lpProtoList);
    }


    public static Int32 NET_DVR_SetupAlarmChan(Int32 lUserID)
    {
        // This takes only the user ID. The Int32 result is returned as is, for later use with
        // NET_DVR_CloseAlarmChan.
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_SetupAlarmChan(lUserID);
        }

        return Component.HCNetSDK32.NET_DVR_SetupAlarmChan(lUserID);
    }

    public static bool NET_DVR_CloseAlarmChan(Int32 lAlarmHandle)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_CloseAlarmChan(lAlarmHandle);
        }

        return Component.HCNetSDK32.NET_DVR_CloseAlarmChan(lAlarmHandle);

    }

    public static Int32 NET_DVR_SetupAlarmChan_V30(Int32 lUserID)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_SetupAlarmChan_V30(lUserID);
        }

        return Component.HCNetSDK32.NET_DVR_SetupAlarmChan_V30(lUserID);

    }

    /// <summary>
    /// This is the only alarm setup that takes parameters. They go by ref, so the caller's
    /// NET_DVR_SETUPALARM_PARAM instance is what the binding reads.
    /// </summary>
    public static Int32 NET_DVR_SetupAlarmChan_V41(Int32 lUserID, ref NET_DVR_SETUPALARM_PARAM lpSetupParam)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_SetupAlarmChan_V41(lUserID, ref lpSetupParam);
        }

        return Component.HCNetSDK32.NET_DVR_SetupAlarmChan_V41(lUserID, ref lpSetupParam);
    }

    public static bool NET_DVR_CloseAlarmChan_V30(Int32 lAlarmHandle)
    {
        // This has the same shape as NET_DVR_CloseAlarmChan. Nothing here links a handle to the
        // setup call that produced it.
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_CloseAlarmChan_V30(lAlarmHandle);
        }

        return Component.HCNetSDK32.NET_DVR_CloseAlarmChan_V30(lAlarmHandle);
    }


    public static Int32 NET_DVR_StartVoiceCom(Int32 lUserID, VOICEDATACALLBACK fVoiceDataCallBack, UInt32 dwUser)
    {
        // The delegate is forwarded but not kept by this class, so the caller must hold it for as
        // long as it may be called. dwUser is a UInt32, unlike the IntPtr pUser of the V30 form.
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_StartVoiceCom(lUserID, fVoiceDataCallBack, dwUser);
        }

        return Component.HCNetSDK32.NET_DVR_StartVoiceCom(lUserID, fVoiceDataCallBack, dwUser);
    }

    public static Int32 NET_DVR_StartVoiceCom_V30(Int32 lUserID, UInt32 dwVoiceChan, bool bNeedCBNoEncData,
            VOICEDATACALLBACKV30 fVoiceDataCallBack, IntPtr pUser)
    {
        if (Environment.Is64BitProcess)
        {
            // bNeedCBNoEncData is a managed bool passed straight through, and its marshalling is
            // set by the binding's declaration, not here. pUser is an IntPtr, so it can carry a
            // full pointer in either process width.
            return Component.HCNetSDK64.NET_DVR_StartVoiceCom_V30(lUserID, dwVoiceChan, bNeedCBNoEncData, fVoiceDataCallBack, pUser);
        }

        return Component.HCNetSDK32.NET_DVR_StartVoiceCom_V30(lUserID, dwVoiceChan, bNeedCBNoEncData, fVoiceDataCallBack, pUser);
    }




    public static bool NET_DVR_SetVoiceComClientVolume(Int32 lVoiceComHandle, UInt16 wVolume)
    {
        // wVolume is a UInt16, so values outside 0 to 65535 cannot reach this call. No narrower
        // range is enforced here.
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_SetVoiceComClientVolume(lVoiceComHandle, wVolume);
        }

        return Component.HCNetSDK32.NET_DVR_SetVoiceComClientVolume(lVoiceComHandle, wVolume);
    }


    public static bool NET_DVR_StopVoiceCom(Int32 lVoiceComHandle)
    {
        // Only the handle is forwarded. Delegates passed to the start calls are not released here,
        // so their lifetime is still up to the caller.
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_StopVoiceCom(lVoiceComHandle);
        }

        return Component.HCNetSDK32.NET_DVR_StopVoiceCom(lVoiceComHandle);
    }


    public static Int32 NET_DVR_StartVoiceCom_MR(Int32 lUserID, VOICEDATACALLBACK fVoiceDataCallBack, UInt32 dwUser)
    {
        if (Environment.Is64BitProcess)
        {
            // This has the same parameters as NET_DVR_StartVoiceCom, but it goes to a different
            // binding entry point.
            return Component.HCNetSDK64.NET_DVR_StartVoiceCom_MR(lUserID, fVoiceDataCallBack, dwUser);
        }

        return Component.HCNetSDK32.NET_DVR_StartVoiceCom_MR(lUserID, fVoiceDataCallBack, dwUser);
    }

    public static Int32 NET_DVR_StartVoiceCom_MR_V30(Int32 lUserID, UInt32 dwVoiceChan,
           VOICEDATACALLBACKV30 fVoiceDataCallBack, IntPtr pUser)
    {
        if (Environment.Is64BitProcess)
        {
            // This is like NET_DVR_StartVoiceCom_V30 without the bNeedCBNoEncData flag.
            return Component.HCNetSDK64.NET_DVR_StartVoiceCom_MR_V30(lUserID, dwVoiceChan, fVoiceDataCallBack, pUser);
        }

        return Component.HCNetSDK32.NET_DVR_StartVoiceCom_MR_V30(lUserID, dwVoiceChan, fVoiceDataCallBack, pUser);
    }

    public static bool NET_DVR_VoiceComSendData(Int32 lVoiceComHandle, String pSendBuf, UInt32 dwBufSize)
    {
        if (Environment.Is64BitProcess)
        {
            // dwBufSize is forwarded as given. This wrapper does not derive it from
            // pSendBuf.Length or check the two against each other.
            return Component.HCNetSDK64.NET_DVR_VoiceComSendData(lVoiceComHandle, pSendBuf, dwBufSize);
        }

        return Component.HCNetSDK32.NET_DVR_VoiceComSendData(lVoiceComHandle, pSendBuf, dwBufSize);
    }


    //开启音频采集
    public static bool NET_DVR_ClientAudioStart()
    {
        // There are no arguments, so this capture is not tied to any handle this class returns.
        // NET_DVR_ClientAudioStop is the matching stop.
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_ClientAudioStart();
        }

        return Component.HCNetSDK32.NET_DVR_ClientAudioStart();
    }

    public static bool NET_DVR_ClientAudioStart_V30(VOICEAUDIOSTART fVoiceAudioStart, IntPtr pUser)
    {
        if (Environment.Is64BitProcess)
        {
            // fVoiceAudioStart is forwarded but not stored, so the caller must keep the delegate
            // reachable while the binding may use it.
            return Component.HCNetSDK64.NET_DVR_ClientAudioStart_V30(fVoiceAudioStart, pUser);
        }

        return Component.HCNetSDK32.NET_DVR_ClientAudioStart_V30(fVoiceAudioStart, pUser);
    }


    //关闭音频采集
    public static bool NET_DVR_ClientAudioStop()
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_ClientAudioStop();
        }

        return Component.HCNetSDK32.NET_DVR_ClientAudioStop();
    }


    //添加DVR对象
    public static bool NET_DVR_AddDVR(Int32 lUserID)
    {
        if (Environment.Is64BitProcess)
        {
            // The bool form takes only the user ID.
            return Component.HCNetSDK64.NET_DVR_AddDVR(lUserID);
        }

        return Component.HCNetSDK32.NET_DVR_AddDVR(lUserID);
    }


    public static Int32 NET_DVR_AddDVR_V30(Int32 lUserID, UInt32 dwVoiceChan)
    {
        if (Environment.Is64BitProcess)
        {
            // Unlike NET_DVR_AddDVR, this returns an Int32 and also takes dwVoiceChan.
            return Component.HCNetSDK64.NET_DVR_AddDVR_V30(lUserID, dwVoiceChan);
        }

        return Component.HCNetSDK32.NET_DVR_AddDVR_V30(lUserID, dwVoiceChan);
    }


    //删除DVR对象
    public static bool NET_DVR_DelDVR(Int32 lUserID)
    {
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_DelDVR(lUserID);
        }

        return Component.HCNetSDK32.NET_DVR_DelDVR(lUserID);
    }

    public static bool NET_DVR_DelDVR_V30(Int32 lVoiceHandle)
    {
        // This is keyed by lVoiceHandle instead of the lUserID that NET_DVR_DelDVR takes, so the
        // two delete calls are not interchangeable.
        if (Environment.Is64BitProcess)
        {
            return Component.HCNetSDK64.NET_DVR_DelDVR_V30(lVoiceHandle);
        }

        return Component.HCNetSDK32.NET_DVR_DelDVR_V30(lVoiceHandle);
    }


    public static bool NET_DVR_SerialStart(Int32 lUserID, Int32 lSerialPort,
            SERIALDATACALLBACK fSerialDataCallBack, UInt32 dwUser)
    {
        if (Environment.Is64BitProcess)
        {
            // fSerialDataCallBack is not stored by this class, so the caller must keep it alive.
            // dwUser is 32 bits wide in either process width.
            return Component.HCNetSDK64.NET_DVR_SerialStart(lUserID, lSerialPort, fSerialDataCallBack, dwUser);
        }

        return Component.HCNetSDK32.NET_DVR_SerialStart(lUserID, lSerialPort, fSerialDataCallBack, dwUser);
    }



    public static bool NET_DVR_SerialSend(Int32 lSerialHandle, Int32 lChannel, String pSendBuf, UInt32 dwBufSize)
    {
        if (Environment.Is64BitProcess)
        {
            // pSendBuf and dwBufSize are forwarded independently. No length is computed here, so
            // the size given is what the binding receives.
            return Component.HCNetSDK64.NET_DVR_SerialSend(lSerialHandle, lChannel, pSendBuf, dwBufSize);
        }

        return Component.HCNetSDK32.NET_DVR_SerialSend(lSerialHandle, lChannel, pSendBuf, dwBufSize);
    }



    public static bool NET_DVR_SerialStop(Int32 lSerialHandle)
    {
        if (Environment.Is64BitProcess)
        {
            // This only forwards the handle. The callback given to NET_DVR_SerialStart is not
            // released here.
            return Component.HCNetSDK64.NET_DVR_SerialStop(lSerialHandle);
        }

        return Component.HCNetSDK32.NET_DVR_SerialStop(lSerialHandle);
    }




    public static bool NET_DVR_SendTo232Port(Int32 lUserID, String pSendBuf, UInt32 dwBufSize)
    {
        if (Environment.Is64BitProcess)
        {
            // This is keyed by user ID, not by the handle from NET_DVR_SerialStart. As with
            // NET_DVR_SerialSend, dwBufSize is not checked against the string.
            return Component.HCNetSDK64.NET_DVR_SendTo232Port(lUserID, pSendBuf, dwBufSize);
        }

        return Component.HCNetSDK32.NET_DVR_SendTo232Port(lUserID, pSendBuf, dwBufSize);
    }
}
