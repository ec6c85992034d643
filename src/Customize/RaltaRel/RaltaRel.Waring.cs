using System.Linq;

namespace Customize.RaltaRel
{
    public partial class RaltaRel
    {
        /// <summary>
        /// 上传预警车辆画像: the warning record's pictures are uploaded as a ticket's are
        /// (UploadWeightData), then sent with AddVehiclePortrait; the result is the record's upload
        /// state, as for a ticket.
        /// </summary>
        public void UploadWeightWaringData(string sn)
        {
            var wiw = _waringBLL.Get(a => a.serial_number == sn);
            if (wiw == null)
            {
                return;
            }
            var pictures = PictureManager.GetPicturesBySerialNumber(sn);
            var imageList = UploadFile(pictures).Select(x => x.path).ToList();
            if (AddVehiclePortrait(wiw, imageList, null))
            {
                _waringBLL.UpdateZCStatus(sn, (int)ThirdUploadState.Success);
                TraceLog("上传预警画像成功 " + sn);
            }
            else
            {
                _waringBLL.UpdateZCStatus(sn, (int)ThirdUploadState.Rejected);
                TraceLog("上传预警画像失败 " + sn + " 等待置后重试");
            }
        }

        /// <summary>
        /// Reply of the file upload: the server path of the file.
        /// </summary>
        private sealed partial class UploadFileResponse
        {
            public string path { get => _path; set => _path = value; }

            /// <summary>
            /// The server path of the uploaded file (null when the reply has none).
            /// </summary>
            public string Path()
            {
                return _path;
            }
        }

        /// <summary>
        /// Kind of an uploaded picture (WeighImgDto.imgType): SF the cover (封底), OW every other.
        /// </summary>
        public enum ImageType
        {
            SF,
            OW
        }
    }
}
