/*
 * Routes each face SDK call to the 64-bit or 32-bit native bindings, according to the process
 * bitness captured once when the type initializes. Every wrapper forwards its arguments unchanged
 * and returns the binding's int code or pointer, so callers see native results directly. The two
 * entry points ASFSetFaceShelterParam and ASFGetFaceLandMark throw instead of calling native code.
 * ArcFaceFree.InitEngine calls ASFActivation first and only then ASFInitEngine.
 */
using System;

namespace ArcSoft.Free
{
    /// <summary>
    /// SDK交互层
    /// </summary>
    public static class ArcSdk
    {
        /// <summary>
        /// 是否是x64环境
        /// </summary>
        private static readonly bool is64Bit = Environment.Is64BitProcess;
        /// <summary>
        /// 在执行其他功能前需要先调用激活SDK接口。
        /// </summary>
        /// <param name="appId"></param>
        /// <param name="sdkKey"></param>
        /// <returns></returns>
        public static int ASFActivation(string appId, string sdkKey)
        {
            // The initial 1 is overwritten by whichever branch runs, so it is never returned;
            // every int wrapper below repeats this pattern.
            int result = 1;
            if (is64Bit)
            {
                // Bitness cannot change within a process, so every call takes the same branch for
                // the process lifetime.
                result = ArcSdk64.ASFActivation(appId, sdkKey);
            }
            else
            {
                result = ArcSdk32.ASFActivation(appId, sdkKey);
            }
            return result;
        }
        /// <summary>
        /// Pointer and dimension arguments pass through without checks in this layer, so the caller
        /// must supply a buffer that matches width, height and format.
        /// </summary>
        public static int ASFDetectFaces(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr detectedFaces)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFDetectFaces(pEngine, width, height, format, imgData, detectedFaces);
            }
            else
            {
                result = ArcSdk32.ASFDetectFaces(pEngine, width, height, format, imgData, detectedFaces);
            }
            return result;
        }

        /// <summary>
        /// Takes the same image arguments as ASFDetectFaces plus combinedMask, which the binding
        /// receives as given.
        /// </summary>
        public static int ASFProcess(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr detectedFaces, int combinedMask)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFProcess(pEngine, width, height, format, imgData, detectedFaces, combinedMask);
            }
            else
            {
                result = ArcSdk32.ASFProcess(pEngine, width, height, format, imgData, detectedFaces, combinedMask);
            }
            return result;
        }

        /// <summary>
        /// pEngine is passed by ref to the binding, so the handle it produces lands in the caller's
        /// variable; ArcFaceFree.InitEngine passes its ImageEngineHandle field this way.
        /// </summary>
        public static int ASFInitEngine(int detectMode, int detectFaceOrientPriority, int detectFaceScaleVal, int detectFaceMaxNum, int combinedMask, ref IntPtr pEngine)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFInitEngine(detectMode, detectFaceOrientPriority, detectFaceScaleVal, detectFaceMaxNum, combinedMask, ref pEngine);
            }
            else
            {
                result = ArcSdk32.ASFInitEngine(detectMode, detectFaceOrientPriority, detectFaceScaleVal, detectFaceMaxNum, combinedMask, ref pEngine);
            }
            return result;
        }
        public static int ASFSetFaceShelterParam(IntPtr pEngine, float shelterThreshhold)
        {
            // Always throws, so calling it on the free edition fails at run time rather than at
            // compile time; ASFGetFaceLandMark behaves the same.
            throw new Exception("ArcSoft.Free 中不存在ASFSetFaceShelterParam函数");
        }
        /// <summary>
        /// faceInfo and faceFeature are raw pointers passed through, and the return value is the
        /// native status code, not a feature.
        /// </summary>
        public static int ASFFaceFeatureExtract(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr faceInfo, IntPtr faceFeature)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFFaceFeatureExtract(pEngine, width, height, format, imgData, faceInfo, faceFeature);
            }
            else
            {
                result = ArcSdk32.ASFFaceFeatureExtract(pEngine, width, height, format, imgData, faceInfo, faceFeature);
            }
            return result;
        }

        /// <summary>
        /// similarity is passed by ref so the native score is written into the caller's float;
        /// ArcFaceFree.FeatureCompare reads it after this call returns.
        /// </summary>
        public static int ASFFaceFeatureCompare(IntPtr pEngine, IntPtr faceFeature1, IntPtr faceFeature2, ref float similarity)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFFaceFeatureCompare(pEngine, faceFeature1, faceFeature2, ref similarity);
            }
            else
            {
                result = ArcSdk32.ASFFaceFeatureCompare(pEngine, faceFeature1, faceFeature2, ref similarity);
            }
            return result;
        }
        /// <summary>
        /// ASFGetAge, ASFGetGender, ASFGetFace3DAngle and ASFGetLivenessScore each take an engine
        /// handle and one pointer argument and return the native code unchanged.
        /// </summary>
        public static int ASFGetAge(IntPtr pEngine, IntPtr ageInfo)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFGetAge(pEngine, ageInfo);
            }
            else
            {
                result = ArcSdk32.ASFGetAge(pEngine, ageInfo);
            }
            return result;
        }
        public static int ASFGetGender(IntPtr pEngine, IntPtr genderInfo)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFGetGender(pEngine, genderInfo);
            }
            else
            {
                result = ArcSdk32.ASFGetGender(pEngine, genderInfo);
            }
            return result;
        }
        public static int ASFGetFace3DAngle(IntPtr pEngine, IntPtr p3DAngleInfo)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFGetFace3DAngle(pEngine, p3DAngleInfo);
            }
            else
            {
                result = ArcSdk32.ASFGetFace3DAngle(pEngine, p3DAngleInfo);
            }
            return result;
        }
        public static int ASFGetLivenessScore(IntPtr pEngine, IntPtr livenessInfo)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFGetLivenessScore(pEngine, livenessInfo);
            }
            else
            {
                result = ArcSdk32.ASFGetLivenessScore(pEngine, livenessInfo);
            }
            return result;
        }

        /// <summary>
        /// The infrared pair ASFProcess_IR and ASFGetLivenessScore_IR mirrors ASFProcess and
        /// ASFGetLivenessScore with the same pass-through shape.
        /// </summary>
        public static int ASFProcess_IR(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr faceInfo, int combinedMask)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFProcess_IR(pEngine, width, height, format, imgData, faceInfo, combinedMask);
            }
            else
            {
                result = ArcSdk32.ASFProcess_IR(pEngine, width, height, format, imgData, faceInfo, combinedMask);
            }
            return result;
        }
        public static int ASFGetLivenessScore_IR(IntPtr pEngine, IntPtr irLivenessInfo)
        {
            int result = 1;
            if (is64Bit)
            {
                result = ArcSdk64.ASFGetLivenessScore_IR(pEngine, irLivenessInfo);
            }
            else
            {
                result = ArcSdk32.ASFGetLivenessScore_IR(pEngine, irLivenessInfo);
            }
            return result;
        }

        public static int ASFGetFaceLandMark(IntPtr pEngine, IntPtr LandMarkInfo)
        {
            throw new Exception("ArcSoft.Free 中不存在ASFGetFaceLandMark函数");
        }

        /// <summary>
        /// Returns the raw pointer without marshalling; interpreting what it points to is left to
        /// the caller.
        /// </summary>
        public static IntPtr ASFGetVersion()
        {
            IntPtr result;
            if (is64Bit)
            {
                result = ArcSdk64.ASFGetVersion();
            }
            else
            {
                result = ArcSdk32.ASFGetVersion();
            }
            return result;
        }
        /// <summary>
        /// This overload also passes an engine handle to the binding and otherwise dispatches the
        /// same way.
        /// </summary>
        public static IntPtr ASFGetVersion(IntPtr pEngine)
        {
            IntPtr result;
            if (is64Bit)
            {
                result = ArcSdk64.ASFGetVersion(pEngine);
            }
            else
            {
                result = ArcSdk32.ASFGetVersion(pEngine);
            }
            return result;
        }
    }
}
