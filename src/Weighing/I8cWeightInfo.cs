/*
 * Bundles one weighing's data with its pictures: a WeightInfoV2 record plus three
 * WeightInfoPicModel slots that the comments describe as front and rear capture images.
 */
namespace Weighing
{
    public class I8cWeightInfo
    {
        public I8cWeightInfo()
        {

        }
        public WeightInfoV2 WeightInfoData { get; set; }
        /// <summary>
        /// 前抓拍实时照片信息
        /// </summary>
        public WeightInfoPicModel WeightInfoPic { get; set; }
        /// <summary>
        /// 后抓拍实时照片信息
        /// </summary>
        public WeightInfoPicModel WeightRecordPic1 { get; set; }
        /// <summary>
        /// 后抓拍实时照片信息
        /// </summary>
        public WeightInfoPicModel WeightRecordPic2 { get; set; }

    }
}
