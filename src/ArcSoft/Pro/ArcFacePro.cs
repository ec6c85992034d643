/*
 * Wraps a native face SDK in three stages: the constructor makes sure a device fingerprint file
 * exists, InitEngine activates online and creates one image-mode engine handle, and the extraction
 * and comparison methods then run against that handle. Images are normalized before detection or
 * feature extraction. Extracted features are copied into unmanaged memory as an ASF_FaceFeature
 * struct that points at a separate feature buffer. Callers own the pointers returned by
 * ExtractFeatureToMemory and hand them to ReleaseFeatureMemory, which frees both blocks. Errors
 * are logged and turned into results such as null, IntPtr.Zero or a score of 0.
 */
using ArcSoft.Free;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using Weighing;

namespace ArcSoft.Pro
{
    public class ArcFacePro : ArcFace
    {
        /// <summary>
        /// 视频模式（VIDEO/LIVE）人脸活体置信度
        /// </summary>
        private float VideoModel = 0.8f;
        /// <summary>
        /// 双目RGB活体阈值（0.9f是快门拍照推荐阈值，0.8f是直筒拍照推荐阈值，0.6f针对视频模式的防攻击阈值）
        /// </summary>
        private float threshold_RGB_300 = 0.7f;

        private float threshold_RGB_500 = 0.5f;
        /// <summary>
        /// 深度活体阈值
        /// </summary>
        private float threshold_Depth;
        /// <summary>
        /// 判断人脸识别相似度的阈值
        /// </summary>
        private float threshold = 0.29f;
        /// <summary>
        /// 判断人脸识别标书的阈值
        /// </summary>
        private float threshold_500 = 0.49f;

        private ASF_CompareModel _model = ASF_CompareModel.ASF_ID_PHOTO;
        /// <summary>
        /// One FaceEngine instance is reused, and the faceEngine property copies the current
        /// ImageEngineHandle into its pEngine on every access, so calls made through it use the
        /// handle that InitEngine fills in.
        /// </summary>
        private FaceEngine _FaceEngine = new FaceEngine();

        /// <summary>
        /// 人脸库分析引擎（免费版）
        /// </summary>
        public FaceEngine faceEngine { get { _FaceEngine.pEngine = ImageEngineHandle; return _FaceEngine; } }

        /// <summary>
        /// Construction runs InitFaceService first, so creating this object ends the process when
        /// the fingerprint file is absent.
        /// </summary>
        public ArcFacePro()
        {
            InitFaceService();
        }

        /// <summary>
        /// 引擎初始化（采用免费版初始化方式）
        /// </summary>
        /// <returns></returns>
        public override int InitEngine()
        {
            ArcError result = ArcError.Unknown;
            // A repeat call after a successful initialization returns OK without activating again
            // or creating a second engine handle.
            if (IsInitialized)
            {
                result = ArcError.OK;
                return (int)result;
            }
            // Both AppId and SdkKey must be non-blank before any SDK call; otherwise ConfigError
            // is returned and nothing is activated.
            if (string.IsNullOrWhiteSpace(AppId) || string.IsNullOrWhiteSpace(SdkKey))
            {
                LogHelper.Trace("ASF_Generic_Error|ASF_DETECTMODE_IMAGE");
                result = ArcError.ConfigError;
                return (int)result;
            }

            try
            {
                //在线激活 appId, sdkKey, activeKey
                ArcError error = (ArcError)ArcSdk.ASFOnlineActivation(AppId, SdkKey, ActivateKey);
                // A fresh activation and an already activated device both go on to engine
                // creation; any other code is returned as-is and initialization stops.
                switch (error)
                {
                    case ArcError.OK:
                    case ArcError.WasActivated:
                        break;
                    default:
                        result = error;
                        LogHelper.Error($"引擎激活失败,激活码：{error}");
                        return (int)result;
                }

                //初始化引擎
                error = (ArcError)ArcSdk.ASFInitEngine(ASF_DetectMode.ASF_DETECT_MODE_IMAGE, ASF_FaceOption.ASF_OP_0_ONLY, 5, 4637, ref ImageEngineHandle);
                // IsInitialized is set only when engine creation reports OK, so after a failed
                // attempt the check above does not short-circuit and InitEngine can be called
                // again.
                if (error != ArcError.OK)
                {
                    result = error;
                    LogHelper.Trace($"引擎初始化失败,错误码{error}");
                }
                else
                {
                    IsInitialized = true;
                    result = ArcError.OK;
                    LogHelper.Trace("引擎初始化成功");
                }
            }
            catch (Exception ex)
            {
                // An exception from the native calls is reported as Unknown.
                LogHelper.Trace("引擎初始化错误:" + ex.Message);
                result = ArcError.Unknown;
            }
            return (int)result;
        }
        /// <summary>
        /// 提取头像
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public override Image ExtractFeatureImage(Image image)
        {
            Image result = null;
            try
            {
                if (CheckEngineSate())
                {
                    // Detection and cropping both use the normalized image, so the face rectangle
                    // coordinates refer to it rather than to the image passed in.
                    image = ImageExtensions.Normalize(image);
                    int error = faceEngine.ASFDetectFacesEx(image, out MultiFaceInfo multiFaceInfo, ASF_ImagePixelFormat.ASVL_PAF_RGB24_B8G8R8, ASF_DetectModel.ASF_DETECT_MODEL_RGB);
                    // A nonzero detection code or a face count of zero yields null; when several
                    // faces are found, only the first one is cropped.
                    if (error != 0 || multiFaceInfo.faceNum <= 0)
                    {
                        LogHelper.Error("未检测到人脸");
                        return result;
                    }
                    MRECT face = multiFaceInfo.faceRects[0];
                    // MRECT stores four edges while Rectangle takes a size, so left 10, top 20,
                    // right 110, bottom 140 becomes a 100 by 120 rectangle at (10, 20).
                    var rect = new Rectangle(face.left, face.top, face.right - face.left, face.bottom - face.top);
                    result = ImageExtensions.CropWithMargin(image, rect);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"人脸{nameof(ExtractFeatureImage)}发生错误:" + ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 抽取图片人脸数值
        /// </summary>
        /// <param name="image"></param>
        /// <param name="isRegister">是否是提交人脸数据</param>
        /// <returns></returns>
        public override IntPtr ExtractFeatureToMemory(Image image, bool isRegister)
        {
            // The isRegister flag picks the SDK register or recognition mode and its compare
            // threshold inside ExtractFeaturePointer.
            return ExtractFeaturePointer(image, isRegister);
        }
        /// <summary>
        /// 释放图片核心
        /// </summary>
        /// <param name="feature"></param>
        public override void ReleaseFeatureMemory(IntPtr feature)
        {
            try
            {
                // A zero pointer is skipped, so passing the IntPtr.Zero result of a failed
                // extraction does nothing.
                if (feature != IntPtr.Zero)
                {
                    // The struct is read before the outer block is freed because its feature field
                    // holds the separately allocated feature buffer, which would be unreadable
                    // once the outer block is gone.
                    var obj = Marshal.PtrToStructure<ASF_FaceFeature>(feature);
                    if (obj.feature != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(obj.feature);
                    }
                    // This pairs with the two AllocHGlobal calls in ToFeaturePointer, which
                    // produce the inner buffer and the outer struct block.
                    Marshal.FreeHGlobal(feature);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"人脸{nameof(ReleaseFeatureMemory)}发生错误:" + ex.Message);
            }
        }
        /// <summary>
        /// 特征对比
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public override float FeatureCompare(IntPtr source, IntPtr target)
        {
            float result = 0;
            // A zero pointer on either side skips the SDK call and returns a similarity of 0.
            if (source != IntPtr.Zero && target != IntPtr.Zero)
            {
                try
                {
                    float compare = 0f;
                    ArcError error = (ArcError)ArcSdk.ASFFaceFeatureCompare(ImageEngineHandle, source, target, ref compare, 1);
                    if (error == ArcError.OK)
                    {
                        // Scores whose default string form contains "1E", such as 1E-05, are set
                        // to 0 before being returned.
                        if (compare.ToString().IndexOf("1E") > -1)
                        {
                            compare = 0;
                        }
                        result = compare;
                    }
                    else
                    {
                        LogHelper.Error($"人脸库{nameof(FeatureCompare)}错误码{error}");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error($"人脸{nameof(FeatureCompare)}发生错误:" + ex.Message);
                }
            }
            return result;
        }
        /// <summary>
        /// 离线激活
        /// </summary>
        /// <param name="path">人脸激活文件存放路径</param>
        /// <returns></returns>
        public int OfflineActivate(string path)
        {
            // The result starts at 1, so an exception during activation returns 1; otherwise the
            // SDK return code is passed through.
            int result = 1;
            // The activation file path is made absolute against the current directory; GetFullPath
            // runs outside the try, so an invalid path throws to the caller.
            path = Path.GetFullPath(path);
            try
            {
                result = ArcSdk.ASFOfflineActivation(path);
            }
            catch (Exception ex)
            {
                LogHelper.Error($"人脸识别{nameof(OfflineActivate)}发生错误:" + ex.Message);
            }
            return result;
        }

        private IntPtr ToFeaturePointer(FaceFeature feature)
        {
            IntPtr result = IntPtr.Zero;
            // Conversion needs a non-null feature whose declared featureSize is positive and equal
            // to its byte array length; a null or a mismatch logs an error and returns
            // IntPtr.Zero.
            if (feature?.featureSize > 0 && feature?.featureSize == feature?.feature?.Length)
            {
                IntPtr feaPtr;
                try
                {
                    var feastr = feature.feature;
                    // The feature bytes go into their own unmanaged buffer, and a second block
                    // holds the ASF_FaceFeature struct that points at it; the caller receives the
                    // second block and owns both.
                    feaPtr = Marshal.AllocHGlobal(feastr.Length);
                    Marshal.Copy(feastr, 0, feaPtr, feastr.Length);
                    var byfea = new ASF_FaceFeature { feature = feaPtr, featureSize = feastr.Length };
                    result = Marshal.AllocHGlobal(Marshal.SizeOf<ASF_FaceFeature>());
                    // fDeleteOld is false because the newly allocated block holds no earlier
                    // struct whose contents would need freeing.
                    Marshal.StructureToPtr<ASF_FaceFeature>(byfea, result, false);
                }
                catch (Exception ex)
                {
                    LogHelper.Error($"人脸{nameof(ToFeaturePointer)}发生错误:" + ex.Message);
                }
            }
            else
            {
                LogHelper.Error("有音编码问题");
            }
            return result;
        }

        private IntPtr ExtractFeaturePointer(Image image, bool isRegister)
        {
            float compareThreshold;
            IntPtr feaPtr = IntPtr.Zero;
            try
            {
                if (image != null && CheckEngineSate())
                {
                    try
                    {
                        if (image != null)
                        {
                            image = ImageExtensions.Normalize(image);
                            ASF_RegisterOrNot mode;
                            string error = string.Empty;
                            int faceError;
                            float thislod;
                            SingleFaceInfo faceInfo = new SingleFaceInfo();
                            // Registration passes a compare threshold of 0 with register mode,
                            // recognition passes 0.49 with recognition mode, and both pass 0.29 as
                            // the second threshold to FaceUtil.ExtractFeature.
                            compareThreshold = 0.49f;
                            thislod = 0.29f;
                            if (isRegister)
                            {
                                compareThreshold = 0f;
                                mode = ASF_RegisterOrNot.ASF_REGISTER;
                            }
                            else
                            {
                                compareThreshold = 0.49f;
                                mode = ASF_RegisterOrNot.ASF_RECOGNITION;
                            }
                            var feature = FaceUtil.ExtractFeature(faceEngine, image, compareThreshold, thislod, mode, out faceInfo, out bool isOk, ref error, out faceError, 0);

                            // The feature is copied to unmanaged memory only when faceError is 0
                            // and no error text came back; otherwise the code is logged and
                            // IntPtr.Zero is returned.
                            if (faceError == 0 && string.IsNullOrEmpty(error))
                            {
                                feaPtr = ToFeaturePointer(feature);
                            }
                            else
                            {
                                LogHelper.Error($"人脸{nameof(ExtractFeaturePointer)}错误码{faceError}");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"人脸{nameof(ExtractFeaturePointer)}发生错误:" + ex.Message);
            }
            return feaPtr;
        }

        private void InitFaceService()
        {
            try
            {

                // The path is relative, so it resolves against the current directory; if the write
                // throws, the catch below logs it and the exit is never reached.
                var temp = "Config\\faceFingerPrint.txt";
                if (!File.Exists(temp))
                {
                    string info;
                    int result = faceEngine.ASFGetActiveDeviceInfo(out info);
                    // The device info is written only when the SDK call returns 0.
                    if (result == 0)
                    {
                        File.WriteAllText(temp, info);
                    }
                    // Whenever the file was missing and no exception occurred, the process exits
                    // with code 0 after the attempt, whether or not the info was written, so
                    // startup continues only once the file exists.
                    Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"人脸{nameof(InitFaceService)}发生错误:" + ex.Message);
            }
        }
    }
}
