/*
 * Provides the shared face-engine base. Callers set the credentials through properties, and the
 * engine initializes lazily. It compares two images through abstract extract, compare and release
 * steps that each edition implements. Create picks the pro or free subclass by comparing the SDK
 * version string that GetVersion reports. Any operation that checks engine state calls InitEngine
 * until it reports OK and sets IsInitialized. ImageCompare owns both feature pointers it obtains
 * and releases them in a finally block, and Dispose uninitializes the image engine handle through
 * the pro SDK binding.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Weighing;
using static ArcSoft.Free.MemoryUtil;

namespace ArcSoft
{
    /// <summary>
    /// Subclasses fill the engine handles and implement InitEngine plus the extract, compare and
    /// release steps; the base only orchestrates them and tracks whether initialization succeeded.
    /// </summary>
    public abstract class ArcFace : Devices.IFaceEngine, IDisposable
    {
        /// <summary>
        /// 引擎句柄
        /// </summary>
        protected IntPtr ImageEngineHandle = IntPtr.Zero;
        protected IntPtr VideoEngineHandle = IntPtr.Zero;
        protected IntPtr VideoRGBImageEngineHandle = IntPtr.Zero;
        protected IntPtr VideoIRImageEngineHanle = IntPtr.Zero;

        public ArcFace()
        {
        }

        /// <summary>
        /// 激活码
        /// </summary>
        private string m_activeKey;
        /// <summary>
        /// 激活码
        /// </summary>
        public string ActivateKey { get => m_activeKey; set => m_activeKey = value; }

        /// <summary>
        /// 程序编号
        /// </summary>
        private string m_appId;
        /// <summary>
        /// 程序编号
        /// </summary>
        public string AppId { get => m_appId; set => m_appId = value; }

        /// <summary>
        /// 注册码
        /// </summary>
        private string m_sdkKey;
        /// <summary>
        /// 注册码
        /// </summary>
        public string SdkKey { get => m_sdkKey; set => m_sdkKey = value; }


        /// <summary>
        /// 当前软件版本
        /// </summary>
        public string Version => GetVersion();
        /// <summary>
        /// 是否是专业版本
        /// </summary>
        public bool IsProVer => GetVersion().CompareTo("ArcFace_V3.0_Pro") > 0;

        /// <summary>
        /// 人脸识别引擎是否初始化成功
        /// </summary>
        private bool m_isInitialized;
        /// <summary>
        /// 人脸识别引擎是否初始化成功
        /// </summary>
        public bool IsInitialized { get => m_isInitialized; protected set => m_isInitialized = value; }

        /// <summary>
        /// Returns 0 when either image is null, and also when anything throws, because the
        /// exception is logged and swallowed, so a caller cannot tell a failed comparison from a
        /// real score of 0. The source is extracted with isRegister true and the target with false,
        /// so argument order matters to implementations that treat the two differently.
        /// </summary>
        public virtual float ImageCompare(Image source, Image target)
        {
            float score = 0;
            try
            {
                if (source != null && target != null)
                {
                    // Both images are normalized before extraction, so subclasses receive the
                    // normalized form rather than the caller's original image.
                    source = ImageExtensions.Normalize(source);
                    target = ImageExtensions.Normalize(target);

                    // Declared outside the inner try so the finally block can release whichever
                    // pointer was assigned before a failure, e.g. when target extraction throws
                    // after source extraction succeeded.
                    IntPtr feture_r = IntPtr.Zero;
                    IntPtr feture_w = IntPtr.Zero;
                    try
                    {
                        //提取注册图像的人脸特征值
                        feture_r = ExtractFeatureToMemory(source, true);
                        //提取要比对的图像的人脸特征值
                        feture_w = ExtractFeatureToMemory(target, false);

                        // Reached only when both extractions return without throwing; a zero
                        // pointer from extraction is handed to FeatureCompare as is.
                        score = FeatureCompare(feture_r, feture_w);
                    }
                    finally
                    {
                        // ReleaseFeatureMemory also frees the inner feature buffer.
                        if (feture_r != IntPtr.Zero)
                            ReleaseFeatureMemory(feture_r);
                        if (feture_w != IntPtr.Zero)
                            ReleaseFeatureMemory(feture_w);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Trace("图像比较异常：" + ex.Message);
            }
            return score;
        }

        /// <summary>
        /// 引擎初始化
        /// </summary>
        /// <returns></returns>
        public abstract int InitEngine();

        public string GetErrorText(int code)
        {
            // Casting to ArcError makes string.Format print the enum member name; a code with no
            // matching member prints as its number.
            return string.Format("图像采集框状态中有错误，退出码：{0}", (ArcError)code);
        }

        /// <summary>
        /// 提示特征值，提取出图像图像人脸特征值并保存到FeatureData
        /// </summary>
        /// <param name="image"></param>
        public abstract Image ExtractFeatureImage(Image image);

        /// <summary>
        /// 提取图像特征值并复制到内存中
        /// </summary>
        /// <param name="image"></param>
        /// <param name="isRegister">是否用于注册图像人脸特征值</param>
        /// <returns></returns>
        public abstract IntPtr ExtractFeatureToMemory(Image image, bool isRegister = false);

        /// <summary>
        /// 释放图像特征内存<see cref="ExtractFeatureToMemory(Image, bool)"/>生成
        /// </summary>
        /// <param name="feature">图像特征指针</param>
        public abstract void ReleaseFeatureMemory(IntPtr feature);


        /// <summary>
        /// 比较两副图像的特征值
        /// </summary>
        /// <param name="source">比较图像特征指针</param>
        /// <param name="target">被比较图像特征指针</param>
        /// <returns>图像相似度</returns>
        public abstract float FeatureCompare(IntPtr source, IntPtr target);


        /// <summary>
        /// 创建对象
        /// </summary>
        /// <returns></returns>
        public static ArcFace Create()
        {
            ArcFace face = null;
            // The SDK version is queried again on every call; an instance is always returned, pro
            // or free, and it stays uninitialized until InitEngine succeeds.
            if (IsProVersion())
            {
                face = new Pro.ArcFacePro();
            }
            else
            {
                face = new Free.ArcFaceFree();
            }
            return face;
        }


        /// <summary>
        /// 维持人脸识别引擎状态
        /// </summary>
        /// <returns></returns>
        public bool CheckEngineSate()
        {
            bool un = false;
            // A failed InitEngine is not remembered, so while IsInitialized is false every check
            // calls into the SDK again.
            if (!IsInitialized)
                un = (InitEngine() == (int)ArcError.OK);
            else
                un = true;
            return un;
        }
        /// <summary>
        /// 获取人脸识别引擎状态
        /// </summary>
        /// <returns></returns>
        public ArcError GetEngineState()
        {
            ArcError state = ArcError.Unknown;
            if (!IsInitialized)
            {
                // The int from InitEngine is cast straight to ArcError, so codes such as
                // ConfigError for missing credentials reach the caller instead of being collapsed
                // to a bool as in CheckEngineSate.
                state = (ArcError) InitEngine();
            }
            else
            {
                state = ArcError.OK;
            }

            return state;
        }

        /// <summary>
        /// 获取当前ArcFace软件版本
        /// </summary>
        /// <returns>版本信息</returns>
        public static string GetVersion()
        {
            string version = Const.UNKNOWN_VER;
            try
            {
                // Reads the Version field of the struct returned by the pro SDK binding as an ANSI
                // C string; if the native call or marshalling throws, Const.UNKNOWN_VER is
                // returned instead.
                version = Marshal.PtrToStringAnsi(ArcSoft.Pro.ArcSdk.ASFGetVersion().Version);
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取虹软Arc软件版本号失败：" + ex.Message);
            }
            return version;
        }
        /// <summary>
        /// 是否是专业版本
        /// </summary>
        /// <returns></returns>
        public static bool IsProVersion()
        {
            // CompareTo is a culture-sensitive comparison, so only version strings sorting
            // strictly after "ArcFace_V3.0_Pro" count as pro; an exact match gives 0 and yields
            // false. IsProVer applies the same test.
            return ArcFace.GetVersion().CompareTo("ArcFace_V3.0_Pro") > 0;
        }

        public void Dispose()
        {
            // Exceptions from the native uninit call are logged rather than rethrown, so Dispose
            // never propagates an SDK failure.
            try
            {
                // 人脸识别引擎卸载，程序退出时调用
                ArcSoft.Pro.ArcSdk.ASFUninitEngine(ImageEngineHandle);
            }
            catch (Exception ex)
            {
                LogHelper.Error("虹软Arcface退出异常：" + ex.Message);
            }
        }
    }
}
