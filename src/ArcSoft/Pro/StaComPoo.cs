/*
 * Routes face-engine calls to one of two bindings, ArcSdk64 or ArcSdk32, chosen by whether the
 * current process is 64-bit. It also adds helpers that turn a liveness code into a key string and
 * an ImageInfo into an ASF_ImageData. Except for ASFSetFaceShelterParam and ASFGetFaceLandMark,
 * which throw, each ArcSdk method passes its arguments unchanged to the binding method of the same
 * name and returns that method's result. Callers therefore use one API whatever the bitness. The
 * class keeps no state besides the bitness flag, so any engine handle is held by the caller.
 */
using System;

namespace ArcSoft.Pro
{
    /// <summary>
    /// Arcsoft 静态库
    /// ArcSdk
    /// 调用：
    /// ArcSdk.ASFInitEngine(DetectMode,DetectFaceOrientPriority,DetectFaceMaxNum,CombinedMask,ref FREngine)
    /// </summary>
    public static class ArcSdk
    {
        /// <summary>
        /// Read once when the class is first used. Bitness cannot change while a process runs, so
        /// every call reuses this value. When it is true, calls go to ArcSdk64; otherwise they go
        /// to ArcSdk32.
        /// </summary>
        private static readonly bool _isX64 = Environment.Is64BitProcess;

        /// <summary>
        /// The three strings are forwarded as given, and the binding's int result is returned
        /// unchanged.
        /// </summary>
        public static int ASFOnlineActivation(string appId, string sdkKey, string activeKey)
        {
            if (_isX64)
                return ArcSdk64.ASFOnlineActivation(appId, sdkKey, activeKey);
            else
                return ArcSdk32.ASFOnlineActivation(appId, sdkKey, activeKey);
        }

        /// <summary>
        /// pEngine is passed by ref so the binding can write a handle back into the caller's
        /// variable. This class does not keep that value, so the caller must hold it for the later
        /// calls that take pEngine or hEngine.
        /// </summary>
        public static int ASFInitEngine(int detectMode, int detectFaceOrientPriority, int detectFaceMaxNum, int combinedMask, ref IntPtr pEngine)
        {
            if (_isX64)
                return ArcSdk64.ASFInitEngine(detectMode, detectFaceOrientPriority, detectFaceMaxNum, combinedMask, ref pEngine);
            else
                return ArcSdk32.ASFInitEngine(detectMode, detectFaceOrientPriority, detectFaceMaxNum, combinedMask, ref pEngine);
        }

        /// <summary>
        /// Never forwards. Every call throws a plain Exception whose message says this SDK version
        /// does not support the setting, so no return code is ever produced.
        /// </summary>
        public static int ASFSetFaceShelterParam(IntPtr pEngine, float shelterThreshhold)
        {
            throw new Exception("当前版本SDK不支持遮挡参数设置");
        }

        /// <summary>
        /// detectModel defaults to 1 and is passed through unchanged. detectedFaces is a plain
        /// IntPtr, not ref, so the binding cannot replace the pointer, and any result must land in
        /// memory the caller has already supplied.
        /// </summary>
        public static int ASFDetectFaces(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr detectedFaces, int detectModel = 1)
        {
            if (_isX64)
                return ArcSdk64.ASFDetectFaces(pEngine, width, height, format, imgData, detectedFaces, detectModel);
            else
                return ArcSdk32.ASFDetectFaces(pEngine, width, height, format, imgData, detectedFaces, detectModel);
        }

        /// <summary>
        /// combinedMask is forwarded as an int without checks, so any bit combination reaches the
        /// binding as is.
        /// </summary>
        public static int ASFProcess(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr detectedFaces, int combinedMask)
        {
            if (_isX64)
                return ArcSdk64.ASFProcess(pEngine, width, height, format, imgData, detectedFaces, combinedMask);
            else
                return ArcSdk32.ASFProcess(pEngine, width, height, format, imgData, detectedFaces, combinedMask);
        }

        /// <summary>
        /// confidenceLevel is passed by ref, so a value written by the binding reaches the caller's
        /// variable. The int return is whatever the binding returns.
        /// </summary>
        public static int ASFFaceFeatureCompare(IntPtr pEngine, IntPtr faceFeature1, IntPtr faceFeature2, ref float confidenceLevel, int compareModel)
        {
            if (_isX64)
                return ArcSdk64.ASFFaceFeatureCompare(pEngine, faceFeature1, faceFeature2, ref confidenceLevel, compareModel);
            else
                return ArcSdk32.ASFFaceFeatureCompare(pEngine, faceFeature1, faceFeature2, ref confidenceLevel, compareModel);
        }

        /// <summary>
        /// ageInfo is a caller-supplied pointer. As with the other plain-IntPtr arguments, the
        /// wrapper neither allocates nor frees the memory behind it.
        /// </summary>
        public static int ASFGetAge(IntPtr pEngine, IntPtr ageInfo)
        {
            if (_isX64)
                return ArcSdk64.ASFGetAge(pEngine, ageInfo);
            else
                return ArcSdk32.ASFGetAge(pEngine, ageInfo);
        }

        public static int ASFGetGender(IntPtr pEngine, IntPtr genderInfo)
        {
            if (_isX64)
                return ArcSdk64.ASFGetGender(pEngine, genderInfo);
            else
                return ArcSdk32.ASFGetGender(pEngine, genderInfo);
        }

        public static int ASFGetLivenessScore(IntPtr pEngine, IntPtr livenessInfo)
        {
            if (_isX64)
                return ArcSdk64.ASFGetLivenessScore(pEngine, livenessInfo);
            else
                return ArcSdk32.ASFGetLivenessScore(pEngine, livenessInfo);
        }

        /// <summary>
        /// Same argument shape as ASFProcess, forwarded to the binding's ASFProcess_IR instead.
        /// </summary>
        public static int ASFProcess_IR(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr faceInfo, int combinedMask)
        {
            if (_isX64)
                return ArcSdk64.ASFProcess_IR(pEngine, width, height, format, imgData, faceInfo, combinedMask);
            else
                return ArcSdk32.ASFProcess_IR(pEngine, width, height, format, imgData, faceInfo, combinedMask);
        }
        public static int ASFGetLivenessScore_IR(IntPtr pEngine, IntPtr irLivenessInfo)
        {
            if (_isX64)
                return ArcSdk64.ASFGetLivenessScore_IR(pEngine, irLivenessInfo);
            else
                return ArcSdk32.ASFGetLivenessScore_IR(pEngine, irLivenessInfo);
        }

        /// <summary>
        /// Never forwards. Every call throws a plain Exception saying this SDK version does not
        /// support reading face key points.
        /// </summary>
        public static int ASFGetFaceLandMark(IntPtr pEngine, IntPtr LandMarkInfo)
        {
            throw new Exception("当前版本SDK不支持获取人脸关键点");
        }

        /// <summary>
        /// Forwards the handle without clearing the caller's copy, so the caller's variable still
        /// holds the old IntPtr afterwards.
        /// </summary>
        public static int ASFUninitEngine(IntPtr pEngine)
        {
            if (_isX64)
                return ArcSdk64.ASFUninitEngine(pEngine);
            else
                return ArcSdk32.ASFUninitEngine(pEngine);
        }

        /// <summary>
        /// Returns the binding's ASF_VERSION value directly, so the wrapper adds no conversion.
        /// </summary>
        public static ASF_VERSION ASFGetVersion()
        {
            if (_isX64)
                return ArcSdk64.ASFGetVersion();
            else
                return ArcSdk32.ASFGetVersion();
        }

        #region 基础版接口
        /// <summary>
        /// Unlike ASFDetectFaces, this takes no width, height or format arguments. Those fields sit
        /// in the ASF_ImageData that CommonUtil.TransImageDataStructByImageInfo builds.
        /// </summary>
        public static int ASFDetectFacesEx(IntPtr pEngine, IntPtr imgData, IntPtr detectedFaces, int detectModel = 1)
        {
            if (_isX64)
                return ArcSdk64.ASFDetectFacesEx(pEngine, imgData, detectedFaces, detectModel);
            else
                return ArcSdk32.ASFDetectFacesEx(pEngine, imgData, detectedFaces, detectModel);
        }

        /// <summary>
        /// Takes the same image arguments as ASFDetectFaces but no detectModel.
        /// </summary>
        public static int ASFUpdateFaceData(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr detectedFaces)
        {
            if (_isX64)
                return ArcSdk64.ASFUpdateFaceData(pEngine, width, height, format, imgData, detectedFaces);
            else
                return ArcSdk32.ASFUpdateFaceData(pEngine, width, height, format, imgData, detectedFaces);
            
        }

        public static int ASFUpdateFaceDataEx(IntPtr pEngine, IntPtr imgData, IntPtr detectedFaces)
        {
            if (_isX64)
                return ArcSdk64.ASFUpdateFaceDataEx(pEngine, imgData, detectedFaces);
            else
                return ArcSdk32.ASFUpdateFaceDataEx(pEngine, imgData, detectedFaces);
            
        }

        /// <summary>
        /// isMask is an int, not a bool, and is forwarded as given. confidenceLevel comes back by
        /// ref, and detectModel defaults to 1 as in ASFDetectFaces.
        /// </summary>
        public static int ASFImageQualityDetectEx(IntPtr pEngine, IntPtr imgData, IntPtr faceInfo, int isMask, ref float confidenceLevel, int detectModel = 1)
        {
            if (_isX64)
                return ArcSdk64.ASFImageQualityDetectEx(pEngine, imgData, faceInfo, isMask, ref confidenceLevel, detectModel);
            else
                return ArcSdk32.ASFImageQualityDetectEx(pEngine, imgData, faceInfo, isMask, ref confidenceLevel, detectModel);
        }

        /// <summary>
        /// Variant with explicit width, height and format. Apart from those, it forwards the same
        /// arguments as ASFImageQualityDetectEx.
        /// </summary>
        public static int ASFImageQualityDetect(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr faceInfo, int isMask, ref float confidenceLevel, int detectModel = 1)
        {
            if (_isX64)
                return ArcSdk64.ASFImageQualityDetect(pEngine, width, height, format, imgData, faceInfo, isMask, ref confidenceLevel, detectModel);
            else
                return ArcSdk32.ASFImageQualityDetect(pEngine, width, height, format, imgData, faceInfo, isMask, ref confidenceLevel, detectModel);
        }

        public static int ASFProcessEx(IntPtr hEngine, IntPtr imgData, IntPtr detectedFaces, int combinedMask)
        {
            if (_isX64)
                return ArcSdk64.ASFProcessEx(hEngine, imgData, detectedFaces, combinedMask);
            else
                return ArcSdk32.ASFProcessEx(hEngine, imgData, detectedFaces, combinedMask);
        }

        public static int ASFProcessEx_IR(IntPtr hEngine, IntPtr imgData, IntPtr detectedFaces, int combinedMask)
        {
            if (_isX64)
                return ArcSdk64.ASFProcessEx_IR(hEngine, imgData, detectedFaces, combinedMask);
            else
                return ArcSdk32.ASFProcessEx_IR(hEngine, imgData, detectedFaces, combinedMask);
        }

        /// <summary>
        /// registerOrNot and mask are plain ints forwarded unchanged. feature is not ref, so the
        /// caller provides the memory it points to.
        /// </summary>
        public static int ASFFaceFeatureExtractEx(IntPtr hEngine, IntPtr imgData, IntPtr faceInfo, int registerOrNot, int mask, IntPtr feature)
        {
            if (_isX64)
                return ArcSdk64.ASFFaceFeatureExtractEx(hEngine, imgData, faceInfo, registerOrNot, mask, feature);
            else
                return ArcSdk32.ASFFaceFeatureExtractEx(hEngine, imgData, faceInfo, registerOrNot, mask, feature);
        }

        /// <summary>
        /// Variant with explicit width, height and format. Apart from those, it forwards the same
        /// arguments as ASFFaceFeatureExtractEx.
        /// </summary>
        public static int ASFFaceFeatureExtract(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr faceInfo, int registerOrNot, int mask, IntPtr faceFeature)
        {
            if (_isX64)
                return ArcSdk64.ASFFaceFeatureExtract(pEngine, width, height, format, imgData, faceInfo, registerOrNot, mask, faceFeature);
            else
                return ArcSdk32.ASFFaceFeatureExtract(pEngine, width, height, format, imgData, faceInfo, registerOrNot, mask, faceFeature);
        }

        public static int ASFGetMask(IntPtr pEngine, IntPtr maskInfo)
        {
            if (_isX64)
                return ArcSdk64.ASFGetMask(pEngine, maskInfo);
            else
                return ArcSdk32.ASFGetMask(pEngine, maskInfo);
        }
        #endregion

        #region 激活接口
        /// <summary>
        /// The wrapper takes no engine handle and only passes the caller's pointer through.
        /// </summary>
        public static int ASFGetActiveFileInfo(IntPtr activeFileInfo)
        {
            if (_isX64)
                return ArcSdk64.ASFGetActiveFileInfo(activeFileInfo);
            else
                return ArcSdk32.ASFGetActiveFileInfo(activeFileInfo);
        }

        /// <summary>
        /// filePath is forwarded as a string. The wrapper does not check that the file exists.
        /// </summary>
        public static int ASFOfflineActivation(string filePath)
        {
            if (_isX64)
                return ArcSdk64.ASFOfflineActivation(filePath);
            else
                return ArcSdk32.ASFOfflineActivation(filePath);
        }

        /// <summary>
        /// Unlike most pointer arguments here, deviceInfo is passed by ref. The binding may
        /// therefore replace the pointer itself, and the caller sees the new value.
        /// </summary>
        public static int ASFGetActiveDeviceInfo(ref IntPtr deviceInfo)
        {
            if (_isX64)
                return ArcSdk64.ASFGetActiveDeviceInfo(ref deviceInfo);
            else
                return ArcSdk32.ASFGetActiveDeviceInfo(ref deviceInfo);

        }
        #endregion

        #region 属性检测接口  
        /// <summary>
        /// The threshold reaches the binding as a pointer, not a number, so the caller prepares the
        /// memory it refers to.
        /// </summary>
        public static int ASFSetFaceAttributeParam(IntPtr pEngine, IntPtr threshhold)
        {
            if (_isX64)
                return ArcSdk64.ASFSetFaceAttributeParam(pEngine, threshhold);
            else
                return ArcSdk32.ASFSetFaceAttributeParam(pEngine, threshhold);
        }
        /// <summary>
        /// Same pattern as ASFSetFaceAttributeParam: the threshold is passed as a caller-prepared
        /// pointer.
        /// </summary>
        public static int ASFSetLivenessParam(IntPtr pEngine, IntPtr threshold)
        {
            if (_isX64)
                return ArcSdk64.ASFSetLivenessParam(pEngine, threshold);
            else
                return ArcSdk32.ASFSetLivenessParam(pEngine, threshold);
        }
        #endregion



    }

    /// <summary>
    /// Helpers that convert values between the form the caller holds and the form the binding calls
    /// use.
    /// </summary>
    public static class CommonUtil
    {

        /// <summary>
        /// Maps a liveness code to a key constant from ArcSDKImageProcessCode. Codes 0 and 1 and -2
        /// through -7 each have their own key. Any other value, for example -1 or 2, falls to the
        /// default and returns LIVENESS_UNKNOWN_KEY.
        /// </summary>
        public static string TransLivenessResult(int liveness)
        {
            switch (liveness)
            {
                case 0:
                    return ArcSDKImageProcessCode.LIVENESS_ALIVE_KEY;
                case 1:
                    return ArcSDKImageProcessCode.LIVENESS_NONLIVE_KEY;
                case -2:
                    return ArcSDKImageProcessCode.LIVENESS_DETECT_BY_MOUSE_KEY;
                case -3:
                    return ArcSDKImageProcessCode.LIVENESS_DETECT_BY_PHONE_KEY;
                case -4:
                    return ArcSDKImageProcessCode.LIVENESS_DETECT_BY_SCREEN_KEY;
                case -5:
                    return ArcSDKImageProcessCode.LIVENESS_DETECT_BY_HALF_KEY;
                case -6:
                    return ArcSDKImageProcessCode.LIVENESS_DETECT_BY_OCCLUSION_KEY;
                case -7:
                    return ArcSDKImageProcessCode.LIVENESS_DETECT_BY_GLASSES_KEY;
                default:
                    return ArcSDKImageProcessCode.LIVENESS_UNKNOWN_KEY;
            }
        }


        /// <summary>
        /// Builds a single-plane image descriptor. Width, height and the format cast to uint are
        /// copied across. The pitch and plane arrays each get four slots, but only slot 0 is
        /// filled.
        /// </summary>
        public static ASF_ImageData TransImageDataStructByImageInfo(ImageInfo imageInfo)
        {
            // The arrays are created with four entries. Slots 1 to 3 keep their defaults of 0 and
            // IntPtr.Zero, so only plane 0 carries data.
            ASF_ImageData imageData = new ASF_ImageData()
            {
                i32Width = imageInfo.width,
                i32Height = imageInfo.height,
                u32PixelArrayFormat = (uint)imageInfo.format,
                pi32Pitch = new int[4],
                ppu8Plane = new IntPtr[4],
            };
            // widthStep becomes the row stride of plane 0. For example, an ImageInfo with width
            // 640 and widthStep 1920 yields pi32Pitch of 1920, 0, 0, 0.
            imageData.pi32Pitch[0] = imageInfo.widthStep;
            // Only the pointer is copied, not the pixels. The returned struct refers to the same
            // memory as imageInfo.imgData, so that buffer must stay valid while the struct is in
            // use.
            imageData.ppu8Plane[0] = imageInfo.imgData;

            return imageData;
        }

    }
}
