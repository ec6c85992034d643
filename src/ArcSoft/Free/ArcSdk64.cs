using System;
using System.Runtime.InteropServices;

namespace ArcSoft.Free
{
    /// <summary>
    /// P/Invoke declarations of the ArcSoft face engine (libarcsoft_face_engine.dll) for 64-bit
    /// processes, called only through ArcSoft.Free.ArcSdk; each signature is the one that wrapper passes.
    /// The DLL is Windows-only.
    /// </summary>
    public class ArcSdk64
    {
        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFActivation(string appId, string sdkKey);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFDetectFaces(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr detectedFaces);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFProcess(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr detectedFaces, int combinedMask);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFInitEngine(int detectMode, int detectFaceOrientPriority, int detectFaceScaleVal, int detectFaceMaxNum, int combinedMask, ref IntPtr pEngine);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFFaceFeatureExtract(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr faceInfo, IntPtr faceFeature);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFFaceFeatureCompare(IntPtr pEngine, IntPtr faceFeature1, IntPtr faceFeature2, ref float similarity);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetAge(IntPtr pEngine, IntPtr ageInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetGender(IntPtr pEngine, IntPtr genderInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetFace3DAngle(IntPtr pEngine, IntPtr p3DAngleInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetLivenessScore(IntPtr pEngine, IntPtr livenessInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFProcess_IR(IntPtr pEngine, int width, int height, int format, IntPtr imgData, IntPtr faceInfo, int combinedMask);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ASFGetLivenessScore_IR(IntPtr pEngine, IntPtr irLivenessInfo);

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ASFGetVersion();

        [DllImport("libarcsoft_face_engine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ASFGetVersion(IntPtr pEngine);
    }
}
