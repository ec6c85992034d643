using System;
using System.Runtime.InteropServices;

namespace ArcSoft.Pro
{
    /// <summary>
    /// P/Invoke declarations of the ArcSoft face engine (libarcsoft_face_engine.dll) for 64-bit
    /// processes, called only through ArcSoft.Pro.ArcSdk; each signature is the one that wrapper passes.
    /// The DLL is Windows-only.
    /// </summary>
    public class ArcSdk64
    {
        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFOnlineActivation(string appId, string sdkKey, string activeKey);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFInitEngine(int detectMode, int detectFaceOrientPriority, int detectFaceMaxNum, int combinedMask, ref IntPtr pEngine);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFDetectFaces(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr detectedFaces, int detectModel);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFProcess(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr detectedFaces, int combinedMask);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFFaceFeatureCompare(IntPtr pEngine, IntPtr faceFeature1, IntPtr faceFeature2, ref float confidenceLevel, int compareModel);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetAge(IntPtr pEngine, IntPtr ageInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetGender(IntPtr pEngine, IntPtr genderInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetLivenessScore(IntPtr pEngine, IntPtr livenessInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFProcess_IR(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr faceInfo, int combinedMask);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetLivenessScore_IR(IntPtr pEngine, IntPtr irLivenessInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFUninitEngine(IntPtr pEngine);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ASF_VERSION ASFGetVersion();

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFDetectFacesEx(IntPtr pEngine, IntPtr imgData, IntPtr detectedFaces, int detectModel);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFUpdateFaceData(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr detectedFaces);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFUpdateFaceDataEx(IntPtr pEngine, IntPtr imgData, IntPtr detectedFaces);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFImageQualityDetectEx(IntPtr pEngine, IntPtr imgData, IntPtr faceInfo, int isMask, ref float confidenceLevel, int detectModel);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFImageQualityDetect(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr faceInfo, int isMask, ref float confidenceLevel, int detectModel);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFProcessEx(IntPtr hEngine, IntPtr imgData, IntPtr detectedFaces, int combinedMask);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFProcessEx_IR(IntPtr hEngine, IntPtr imgData, IntPtr detectedFaces, int combinedMask);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFFaceFeatureExtractEx(IntPtr hEngine, IntPtr imgData, IntPtr faceInfo, int registerOrNot, int mask, IntPtr feature);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFFaceFeatureExtract(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr faceInfo, int registerOrNot, int mask, IntPtr faceFeature);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetMask(IntPtr pEngine, IntPtr maskInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetActiveFileInfo(IntPtr activeFileInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFOfflineActivation(string filePath);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetActiveDeviceInfo(ref IntPtr deviceInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFSetFaceAttributeParam(IntPtr pEngine, IntPtr threshhold);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFSetLivenessParam(IntPtr pEngine, IntPtr threshold);
    }
}
