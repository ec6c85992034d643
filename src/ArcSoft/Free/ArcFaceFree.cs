/*
 * Implements the free edition of the face engine on the free SDK bindings, with one image-mode
 * engine handle kept in ImageEngineHandle. InitEngine activates with AppId and SdkKey, creates the
 * engine and sets IsInitialized. The detection and extraction methods first call CheckEngineSate,
 * which runs InitEngine lazily. ExtractFeatureToMemory returns an unmanaged feature block that
 * must later go to ReleaseFeatureMemory, and FeatureCompare reads two such blocks. Most failures
 * are logged and turned into null, IntPtr.Zero or 0, but ExtractFeatureToMemory has no catch of
 * its own.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Weighing;
using static ArcSoft.Free.MemoryUtil;

namespace ArcSoft.Free
{
    public class ArcFaceFree : ArcFace
    {
        public ArcFaceFree()
        {
        }
        public override int InitEngine()
        {
            ArcError code = ArcError.Unknown;
            // An engine that is already up is reported OK without calling the SDK again.
            if (IsInitialized)
            {
                code = ArcError.OK;
            }
            else if (string.IsNullOrWhiteSpace(this.AppId) || string.IsNullOrWhiteSpace(this.SdkKey))
            {
                // Missing credentials stop here with ConfigError before any native call and leave
                // IsInitialized false, so a later call retries once AppId and SdkKey are set.
                LogHelper.Trace("虹软算法服务初始化出错，配置文件中未配置APPID或SdkKey");
                code = ArcError.ConfigError;
            }
            else
            {
                try
                {
                    // 激活SDK
                    code = (ArcError) (ArcSdk.ASFActivation(this.AppId, this.SdkKey));
                    // WasActivated is treated like OK, so an already activated installation goes
                    // on to engine creation; any other code is logged and returned unchanged.
                    switch (code)
                    {
                        case ArcError.OK:
                        case ArcError.WasActivated:
                            break;
                        default:
                            code = code;
                            LogHelper.Error(string.Format("虹软算法服务 ArcSdk.ASFActivation 错误代号{0}", code));
                            break;
                    }
                    if (code == ArcError.OK || code == ArcError.WasActivated)
                    {
                        // On success the SDK writes the new handle into ImageEngineHandle through
                        // the ref argument; the literal arguments are passed to the wrapper's
                        // parameters in order.
                        code = (ArcError) ArcSdk.ASFInitEngine(
                            -1,
                            1,
                            16,
                            5,
                            61,
                            ref ImageEngineHandle);
                        if (code != ArcError.OK)
                        {
                            code = code;
                            LogHelper.Trace(string.Format("虹软算法服务 ArcSdk.ASFInitEngine 错误代号{0}", code));
                        }
                        else
                        {
                            // IsInitialized is set only on this path, so CheckEngineSate keeps
                            // retrying after any activation, creation or exception failure.
                            IsInitialized = true;
                            code = ArcError.OK;
                            LogHelper.Trace("虹软算法服务引擎初始化成功");
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Trace("虹软算法库初始化异常：" + ex.Message);
                    code = ArcError.Unknown;
                }
            }
            return (int) code;
        }

        public override Image ExtractFeatureImage(Image image)
        {
            Image detectFace = null;
            try
            {
                // Returns null when the engine cannot be brought up, when no face is found, or
                // when any step throws.
                if (CheckEngineSate())
                {

                    image = ImageExtensions.Normalize(image);
                    ASF_MultiFaceInfo multiFace = FaceUtil.DetectFace(ImageEngineHandle, image);
                    if (multiFace.faceNum > 0)
                    {
                        // Only the first rectangle at faceRects is read, so with several faces the
                        // crop is of whichever face the SDK lists first.
                        MRECT rect = PtrToStructure<MRECT>(multiFace.faceRects);

                        //框出第一个人脸
                        var rectImg = new Rectangle(rect.left, rect.top, rect.right - rect.left, rect.bottom - rect.top);
                        // Edge coordinates become width and height, e.g. left 40, top 30, right
                        // 140, bottom 150 give a 100 by 120 box at (40, 30), which is then cropped
                        // with a margin.
                        detectFace = ImageExtensions.CropWithMargin(image, rectImg);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("虹软提取人脸异常：" + ex.Message);
            }
            return detectFace;
        }

        /// <summary>
        /// 提取图像特征值并复制到内存中
        /// </summary>
        /// <param name="image"></param>
        /// <param name="isRegister">是否用于注册图像人脸特征值</param>
        /// <returns></returns>
        public override IntPtr ExtractFeatureToMemory(Image image, bool isRegister = false)
        {
            IntPtr result = IntPtr.Zero;
            // Returns IntPtr.Zero when the engine is not ready or the image is null; an exception
            // from FaceUtil.ExtractFeature propagates to the caller. The image is not normalized
            // here, which ImageCompare does beforehand.
            if (CheckEngineSate())
            {
                ASF_SingleFaceInfo faceInfos;
                faceInfos = default(ASF_SingleFaceInfo);
                if (image != null)
                {
                    // 提取图像特征值
                    result = FaceUtil.ExtractFeature(ImageEngineHandle, image, out faceInfos);
                }
            }
            return result;
        }

        /// <summary>
        /// 释放图像特征内存<see cref="ExtractFeatureToMemory(Image, bool)"/>生成
        /// </summary>
        /// <param name="feature">图像特征指针</param>
        public override void ReleaseFeatureMemory(IntPtr feature)
        {
            try
            {
                if (feature != IntPtr.Zero)
                {
                    // Both the inner feature buffer and the struct block are freed with
                    // FreeHGlobal, so both must have come from AllocHGlobal, and each pointer may
                    // be released only once.
                    ASF_FaceFeature faceFeature = Marshal.PtrToStructure<ASF_FaceFeature>(feature);
                    if (faceFeature.feature != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(faceFeature.feature);
                    }
                    // The outer block is freed only after the inner pointer has been read from it.
                    Marshal.FreeHGlobal(feature);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("虹软提取特征值资源释放异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 比较两副图像的特征值
        /// </summary>
        /// <param name="source">比较图像特征指针</param>
        /// <param name="target">被比较图像特征指针</param>
        /// <returns>图像相似度</returns>
        public override float FeatureCompare(IntPtr source, IntPtr target)
        {
            float result = 0;
            // If either pointer is zero, for example after a failed extraction, the result is 0
            // and the SDK is not called.
            if (source != IntPtr.Zero && target != IntPtr.Zero)
            {
                try
                {
                    float similarity = 0;
                    ArcSdk.ASFFaceFeatureCompare(ImageEngineHandle, source, target, ref similarity);
                    // A float whose current-culture string uses exponent notation, such as 1E-05
                    // for 0.00001, is treated as 0, so very small similarities are flattened to
                    // zero.
                    if (similarity.ToString().IndexOf("E") > -1)
                    {
                        similarity = 0;
                    }
                    result = similarity;
                }
                catch(Exception ex)
                {
                    LogHelper.Error("虹软对比特征值异常：" + ex.Message);
                }
            }
            return result;
        }
    }
}
