/*
 * Reads license-plate recognition results from unmanaged memory into managed structs for an ICE
 * camera SDK, and declares the matching interop types. DeserializePlateInfo walks a raw pointer
 * field by field at fixed byte offsets and fills the private fields of ICE_VLPR_OUTPUT_S. The
 * stPlateRect property then turns the copied shorts back into an ICE_RECT_S. The remaining structs
 * carry MarshalAs layouts for the marshaller, and SDK_CALLBACK_E numbers the IO-callback camera
 * slots.
 */
using System;
using System.Runtime.InteropServices;

namespace Weighing
{
    #region 车辆识别插件
    /// *识别结果信息结构体*/
    public struct ICE_VLPR_OUTPUT_S
    {
        /// <summary>
        /// These fields are private, so code outside this struct can set them only through
        /// DeserializePlateInfo; the two box fields wrap short arrays copied out of unmanaged
        /// memory.
        /// </summary>
        ArrayWithOffset stRectInfo; //车牌位置框
        byte[] au8Confidence;       //车牌中每个字符置信度
        byte[] au8EnBuf;            //车牌信息，车牌包含中文和英文
        int u32PlateColor;          //车牌颜色
        int u32VehicleColor;        //车标颜色
        int u32CarModel;            //车辆厂家
        byte[] au8Success;          //车辆识别成功与否，0:Success, -1:Fail
        int s32Time;                //算法处理时间，单位：ms
        int s32FlashLight;          //车灯个数
        ArrayWithOffset stRoi;      //感兴趣区域（当前能支持一个区域）

        /// <summary>The plate box: the first of the two boxes in stRectInfo.</summary>
        public ICE_RECT_S stPlateRect
        {
            get
            {
                // If stRectInfo wraps no short[], as in a default-constructed struct, the property
                // returns an all-zero rect instead of indexing.
                short[] rect = stRectInfo.GetArray() as short[];
                return rect == null ? new ICE_RECT_S() : new ICE_RECT_S { s16Left = rect[0], s16Top = rect[1], s16Right = rect[2], s16Bottom = rect[3] };
            }
        }

        /// <summary>
        /// The pointer must address at least 124 readable bytes in this exact layout: two 4-short
        /// boxes (16 bytes), then 8 confidence bytes, 64 plate bytes, three ints, 8 success bytes,
        /// two ints and a 4-short ROI; nothing is checked before reading.
        /// </summary>
        public static ICE_VLPR_OUTPUT_S DeserializePlateInfo(nint pointer)
        {
            var s8PlateInfo = new ICE_VLPR_OUTPUT_S();

            // 1. 车牌位置框：ICE_RECT_S（每个 4 个 short，共 2 个 = 8 个 short）
            var rectInfo = new short[8];
            Marshal.Copy(pointer, rectInfo, 0, 8);
            s8PlateInfo.stRectInfo = new ArrayWithOffset(rectInfo, 0);

            // 2. 置信度 char[8]
            byte[] confidence = new byte[8];
            // The confidence bytes start at offset 16, just after the 8 shorts.
            Marshal.Copy(pointer + sizeof(short) * 8, confidence, 0, 8);
            s8PlateInfo.au8Confidence = confidence;

            // 3. 车牌信息 char[64]
            byte[] plateInfo = new byte[64];
            Marshal.Copy(pointer + sizeof(short) * 8 + sizeof(byte) * 8, plateInfo, 0, 64);
            s8PlateInfo.au8EnBuf = plateInfo;

            // 4. int 类型成员
            s8PlateInfo.u32PlateColor = Marshal.ReadInt32(pointer + sizeof(short) * 8 + sizeof(byte) * 8 + sizeof(byte) * 64);
            // The three ints sit back to back at offsets 88, 92 and 96, which is 16 + 8 + 64 plus
            // 0, 4 and 8.
            s8PlateInfo.u32VehicleColor = Marshal.ReadInt32(pointer + sizeof(short) * 8 + sizeof(byte) * 8 + sizeof(byte) * 64 + sizeof(int));
            s8PlateInfo.u32CarModel = Marshal.ReadInt32(pointer + sizeof(short) * 8 + sizeof(byte) * 8 + sizeof(byte) * 64 + sizeof(int) * 2);

            // 5. 车辆识别成功 char[8]
            byte[] success = new byte[8];
            Marshal.Copy(pointer + sizeof(short) * 8 + sizeof(byte) * 8 + sizeof(byte) * 64 + sizeof(int) * 3, success, 0, 8);
            s8PlateInfo.au8Success = success;

            // 6. int 类型成员
            s8PlateInfo.s32Time = Marshal.ReadInt32(pointer + sizeof(short) * 8 + sizeof(byte) * 8 + sizeof(byte) * 64 + sizeof(int) * 3 + sizeof(byte) * 8);
            // The 8 success bytes fill 100 to 107, so the time int is at 108 and the flash-light
            // int at 112 (16 + 8 + 64 + 4×4 + 8).
            s8PlateInfo.s32FlashLight = Marshal.ReadInt32(pointer + sizeof(short) * 8 + sizeof(byte) * 8 + sizeof(byte) * 64 + sizeof(int) * 4 + sizeof(byte) * 8);

            // 7. 感兴趣区域（类似 4 个 short）
            var roiValue = new short[4];
            // The ROI's 4 shorts start at 116 (16 + 8 + 64 + 5×4 + 8) and end the read at byte
            // 124.
            Marshal.Copy(pointer + sizeof(short) * 8 + sizeof(byte) * 8 + sizeof(byte) * 64 + sizeof(int) * 5 + sizeof(byte) * 8, roiValue, 0, 4);
            s8PlateInfo.stRoi = new ArrayWithOffset(roiValue, 0);

            return s8PlateInfo;
        }
    }

    public struct ICE_RECT_S
    {
        public short s16Left;
        public short s16Top;
        public short s16Right;
        public short s16Bottom;
    }

    /// <summary>
    /// Each ByValTStr field is marshalled as an inline fixed-length character buffer of its
    /// SizeConst, so the field order and sizes here set the offsets of everything after them.
    /// </summary>
    public struct ICE_VDC_PICTRUE_INFO_S
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string cFileName;
        public IntPtr pstVbrResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 232)]
        public string data;     //车牌识别结果，指针形式加偏移地址
        public ICE_VLPR_OUTPUT_S stPlateInfo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string data2;    //车牌识别结果，指针形式加偏移地址
    }

    /// <summary>The ICE vehicle-feature result behind ICE_VDC_PICTRUE_INFO_S.pstVbrResult.</summary>
    public struct ICE_VBR_RESULT_S
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szLogName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public float[] fResFeature;
    }

    /// <summary>The pvParam of the ICE IO callbacks: camera slot 0 to 7, two per weighbridge.</summary>
    public enum SDK_CALLBACK_E
    {
        /// <summary>
        /// With no explicit values, the members number 0 to 7 in declaration order, with the A slot
        /// before the B slot for each weighbridge number.
        /// </summary>
        CAMERA_IOEVENT_1_A, CAMERA_IOEVENT_1_B, CAMERA_IOEVENT_2_A, CAMERA_IOEVENT_2_B,
        CAMERA_IOEVENT_3_A, CAMERA_IOEVENT_3_B, CAMERA_IOEVENT_4_A, CAMERA_IOEVENT_4_B
    }
    #endregion
}
