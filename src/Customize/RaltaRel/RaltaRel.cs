/*
 * Pushes weighbridge records and warning records to an HTTP API on each timer tick. OnTimer first
 * runs a periodic reset of upload states, then fetches serial numbers from the weight and warning
 * BLLs and uploads each one, logging per-item failures. A weight upload sends the record's
 * pictures as base64 to the file endpoint, collects the returned paths, posts the record with
 * them, and marks the serial number Success or Rejected. Each endpoint URL is ApiDomain plus a
 * relative path, and requests carry the shared _token code in a "verifycode" header, which
 * CheckToken renews when it is blank or expired.
 */
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Weighing;
using Weighing.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Customize.RaltaRel
{
    [CustomizeKey("9AEE91F5-AD73-4CC7-915D-E4D6B56C4EB0", "湖南LH地磅")]
    public partial class RaltaRel : CustomizerBase
    {
        /// <summary>
        /// The private constructor plus the static _instance make Instance the only object, so all
        /// callers share one token and one reset timer.
        /// </summary>
        private RaltaRel() { }

        private static RaltaRel _instance = new RaltaRel();


        public static RaltaRel Instance { get { return _instance; } }

        private string _apiDomain;
        [Option("LHApiDomain")]
        public string ApiDomain
        {
            get { return _apiDomain; }
            set { _apiDomain = value; }
        }

        /// <summary>
        /// Relative path joined to ApiDomain by plain concatenation with no separator, so ApiDomain
        /// must end with "/" for a default like this to form ".../api/ZXWLApi/Login".
        /// </summary>
        private string _apiGetToken = "api/ZXWLApi/Login";
        [Option("LHApiGetToken")]
        public string ApiGetToken
        {
            get { return _apiGetToken; }
            set { _apiGetToken = value; }
        }

        private string _apiUploadFile = "api/ZXWLApi/FileUpload";
        [Option("LHApiUploadFile")]
        public string ApiUploadFile
        {
            get { return _apiUploadFile; }
            set { _apiUploadFile = value; }
        }

        private string _apiInsertWeighDto = "api/ZXWLApi/InsertWeighDto";
        [Option("LHApiInsertWeighDto")]
        public string ApiInsertWeighDto
        {
            get { return _apiInsertWeighDto; }
            set { _apiInsertWeighDto = value; }
        }

        private string _apiAddVehiclePortait = "api/ZXWLApi/AddVehiclePortait";
        [Option("LHApiaddVehiclePortait")]
        public string ApiAddVehiclePortait
        {
            get { return _apiAddVehiclePortait; }
            set { _apiAddVehiclePortait = value; }
        }

        private string _apiUsername;
        [Option("LHApiUser")]
        public string ApiUser
        {
            get { return _apiUsername; }
            set { _apiUsername = value; }
        }

        /// <summary>
        /// Stored password; GetToken passes it through KDDecode and falls back to this raw value
        /// only when decoding returns null.
        /// </summary>
        private string _apiPassword;
        [Option("LHApiPassword")]
        public string ApiPassword
        {
            get { return _apiPassword; }
            set { _apiPassword = value; }
        }

        private Weighing.BLL.weight_informationBLL _weiBLL = Weighing.BLL.weight_informationBLL.Instance;
        private Weighing.BLL.Weighing.weight_information_waringBLL _waringBLL = Weighing.BLL.Weighing.weight_information_waringBLL.Instance;

        /// <summary>
        /// Starts at construction time, so ResetState does its first reset only after ten minutes
        /// have passed since the instance was created.
        /// </summary>
        private DateTime _lastDeleteTime = DateTime.Now;
        /// <summary>
        /// Shared by the upload requests: CheckToken refreshes it, and UploadFile, InsertWeighDto
        /// and AddVehiclePortrait read Code for the "verifycode" header.
        /// </summary>
        private Token _token = new Token();

        public class Token
        {
            private string _code;
            public string Code
            {
                get { return _code; }
                set
                {
                    // Expiry moves to now plus 29 minutes only when the code actually changes; if
                    // the server returns the same code after expiry, ExpireTime stays in the past
                    // and CheckToken logs in again on every call.
                    if (value != _code)
                    {
                        _code = value;
                        ExpireTime = DateTime.Now.AddMinutes(29);
                    }
                }
            }

            private DateTime _expireTime = DateTime.Now.AddMinutes(29);
            public DateTime ExpireTime
            {
                get { return _expireTime; }
                set { _expireTime = value; }
            }
        }


        /// <summary>
        /// Each tick runs the periodic reset, then pulls serial numbers for weight and warning
        /// records and uploads them one at a time; a try/catch around each item logs its failure
        /// and moves on to the next.
        /// </summary>
        protected override void OnTimer()
        {
            ResetState();
            var weight_Sns = _weiBLL.GetZcUploadSerialNumbers(100, false, false);
            var waring_Sns = _waringBLL.GetZcUploadSerialNumbers(100);

            foreach (var sn in weight_Sns)
            {
                try
                {
                    UploadWeightData(sn);
                }
                catch (Exception ex)
                {
                    ErrorLog("UploadWeightData Error:" + sn + "--" + ex.Message);
                }
            }

            foreach (var sn in waring_Sns)
            {
                try
                {
                    // Null entries are skipped; the rest go to UploadWeightWaringData.
                    if (sn != null)

                        UploadWeightWaringData(sn);
                }
                catch (Exception ex)
                {
                    ErrorLog("UploadWeightWaringData Error:" + sn + "--" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Posts the username and password as JSON to the login path and returns the Token field of
        /// the reply. A blank domain or path, a failed request or parse, or a reply without a token
        /// all give null, and an exception's message is traced.
        /// </summary>
        private string GetToken()
        {
            string verifycode = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiGetToken))
                {
                    var url = ApiDomain + ApiGetToken;
                    var pwd = KDCrypto.KDDecode(ApiPassword) ?? ApiPassword;
                    var postData = new { username = ApiUser, password = pwd }.SerializeObject();
                    // The full response text is traced before parsing.
                    var response = HttpHelper.PostText(url, postData, "application/json");
                    TraceLog("LHApi-GetToken: " + CustomizerName + " " + response);

                    var resEntity = response.DeserializeObject<TokenResponse>();
                    verifycode = resEntity?.Token;
                }
            }
            catch (Exception ex)
            {
                TraceLog("LHApi-GetToken: " + CustomizerName + " " + ex.Message);
            }
            return verifycode;
        }

        /// <summary>
        /// Returns the server path for one file, or null when the path is blank, no token can be
        /// obtained, the domain or upload path is blank, the file yields no content, or the reply
        /// has no path.
        /// </summary>
        public string UploadFile(string path)
        {
            string res = null;

            if (!string.IsNullOrWhiteSpace(path))
            {
                if (CheckToken() && !string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiUploadFile))
                {
                    var type = "img";
                    string content = null;
                    var url = ApiDomain + ApiUploadFile;

                    // The extension is lower-cased first, so ".JPG" also goes through
                    // KDImage.DecodeToBase64, while ".jpeg" and other extensions are read as raw
                    // bytes and base64-encoded.
                    if (Path.GetExtension(path)?.ToLower() == ".jpg")
                    {
                        content = KDImage.DecodeToBase64(path);
                    }
                    else
                    {
                        try
                        {
                            // A read failure is swallowed and leaves content null, which the check
                            // below logs instead of posting.
                            content = Convert.ToBase64String(File.ReadAllBytes(path));
                        }
                        catch { }
                    }

                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        //{"content":"xxxxxx","type":"img"}
                        var requestJson = new { content, type }.SerializeObject();

                        var headers = new Dictionary<string, string>();
                        headers["verifycode"] = _token.Code;

                        var responseJson = HttpHelper.PostText(url, requestJson, "application/json", headers);

                        TraceLog("上传文件 : " + Path.GetFileName(path) + " " + responseJson);
                        var response = responseJson.DeserializeObject<UploadFileResponse>();
                        res = response?.Path();
                    }
                    else
                    {
                        TraceLog("上传文件 转Base64Str失败 " + path);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Uploads each picture and keeps only those that returned a path, so the list can be
        /// shorter than the input; null or empty input gives an empty list.
        /// </summary>
        private List<WeighImgDto> UploadFile(IEnumerable<string> images)
        {
            var res = new List<WeighImgDto>();
            if(images != null && images.Any())
            {
                foreach (var filePath in images)
                {
                    var imgUrl = UploadFile(filePath);
                    if (!string.IsNullOrWhiteSpace(imgUrl))
                    {
                        // Files whose path contains "封底" are typed SF, all others OW.
                        var imgType = filePath.Contains("封底") ? ImageType.SF : ImageType.OW;
                        var weighImageDto = new WeighImgDto() { path = imgUrl, imgType = (int)imgType };
                        res.Add(weighImageDto);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Maps the weight record onto a WeighDto with the uploaded image list, posts it with the
        /// token header, and returns true only when the reply's Code is 200. A null record, blank
        /// settings, no token or any exception give false.
        /// </summary>
        public bool InsertWeighDto(weight_informationEntity wi, List<WeighImgDto> imageDtoList)
        {
            var res = false;
            try
            {
                // wi is tested before CheckToken, so a missing record triggers no login request.
                if (wi != null && !string.IsNullOrEmpty(ApiDomain) && !string.IsNullOrEmpty(ApiInsertWeighDto) && CheckToken())
                {
                    var url = ApiDomain + ApiInsertWeighDto;
                    var weighDto = new WeighDto()
                    {
                        poundsSingle = wi.serial_number,
                        businessType = wi.memo2.ToInt32(),

                        licensePlate = wi.car_number,
                        businessDate = wi.update_time.ToDateTime(),
                        consigner = wi.consigner,
                        receivingParty = wi.consignee,
                        materialName = wi.variety,
                        price = wi.price,
                        roughWeight = wi.gross_weight,//总重
                        tareWeight = wi.tare_weight,
                        suttleWeight = wi.net_weight,
                        deductWeight = wi.deduction_weight,
                        practicalWeight = wi.actual_weight,
                        unit = wi.unit1,
                        remarks = wi.remarks,
                        weighImgDtoList = imageDtoList
                    };
                    var requestJson = weighDto.SerializeObject();
                    var headers = new Dictionary<string, string>();
                    headers["verifycode"] = _token.Code;

                    var responseJson = HttpHelper.PostText(url, requestJson, "application/json", headers);

                    TraceLog("InsertWeighDto : " + responseJson);
                    var response = responseJson.DeserializeObject<Response>();
                    // A reply that parses to null gives false here.
                    res = response?.Code == 200;
                }
            }
            catch (Exception ex)
            {
                TraceLog("上传磅单失败 " + wi.serial_number + "--" + ex.Message);
            }
            return res;
        }


        /// <summary>
        /// Posts a vehicle capture for a warning record with its image and video URLs and returns
        /// true only on reply Code 200. It does not call CheckToken, so the header carries whatever
        /// code _token holds at that moment.
        /// </summary>
        public bool AddVehiclePortrait(weight_information_waring wiw, List<string> imageList, string videoUrl)
        {
            var res = false;
            try
            {
                if (!string.IsNullOrEmpty(ApiDomain) && !string.IsNullOrEmpty(ApiAddVehiclePortait))
                {
                    var url = ApiDomain + ApiAddVehiclePortait;

                    var vehiclePortrait = new VehiclePortrait()
                    {
                        licencePlate = wiw.car_number,
                        imgSrc = imageList
                    };
                    // A null video URL is sent as an empty string.
                    vehiclePortrait.videoSrc = videoUrl ?? string.Empty;
                    vehiclePortrait.weighDate = wiw.weighing_time.ToDateTime();
                    var requestJson = vehiclePortrait.SerializeObject();

                    JsonConvert.SerializeObject(vehiclePortrait);

                    var headers = new Dictionary<string, string>();
                    headers["verifycode"] = _token.Code;

                    var responseJson = HttpHelper.PostText(url, requestJson, "application/json", headers);

                    TraceLog("AddVehiclePortrait : " + responseJson);
                    var response = responseJson.DeserializeObject<Response>();
                    res = response?.Code == 200;
                }
            }
            catch (Exception ex)
            {
                ErrorLog("AddVehiclePortrait ERROR : " + ex.Message);
            }
            return res;
        }


        public void UploadWeightData(string sn)
        {
            //上传图片
            var pictures = PictureManager.GetPicturesBySerialNumber(sn);
            // Pictures are uploaded before the record is looked up. If the record is not found,
            // the null entity makes InsertWeighDto return false, so the serial number is marked
            // Rejected like any other failure.
            var picWeighImgDtoList = UploadFile(pictures);

            var weightEntity = _weiBLL.Get(a => a.serial_number == sn);

            if (InsertWeighDto(weightEntity, picWeighImgDtoList))
            {
                _weiBLL.UpdateZCStatus(sn, (int)ThirdUploadState.Success, string.Empty);
                TraceLog("上传磅单成功 " + sn);
            }
            else
            {
                _weiBLL.UpdateZCStatus(sn, (int)ThirdUploadState.Rejected, string.Empty);
                TraceLog("上传磅单失败 " + sn + " 等待置后重试");
            }
        }


        /// <summary>
        /// Returns true without a request while the code is non-blank and ExpireTime is not past;
        /// otherwise it logs in again and reports whether a non-blank code came back. For example,
        /// a code set at time T is reused until T plus 29 minutes, and the first check after that
        /// fetches a new one.
        /// </summary>
        private bool CheckToken()
        {
            var valid = false;
            if (string.IsNullOrWhiteSpace(_token.Code) || _token.ExpireTime < DateTime.Now)
            {
                _token.Code = GetToken();

                valid = !string.IsNullOrWhiteSpace(_token.Code);
            }
            else
            {
                valid = true;
            }
            return valid;
        }

        /// <summary>
        /// At most once per ten minutes, calls the reset methods of both BLLs and traces what each
        /// returns.
        /// </summary>
        private void ResetState()
        {
            if (DateTime.Now > _lastDeleteTime.AddMinutes(10))
            {
                // The timestamp is updated before the calls, so an exception in them still pushes
                // the next attempt ten minutes out.
                _lastDeleteTime = DateTime.Now;

                var i = _weiBLL.ResetErrorZcUploadState();
                TraceLog($"ResetErrorZcUploadState: {i}");

                i = _waringBLL.ResetErrorZcUploadFlag();
                TraceLog($"ResetErrorZcUploadState: {i}");
            }
        }

        private sealed partial class UploadFileResponse : Response
        {
            private string _path;
        }

        /// <summary>
        /// Common reply shape; callers treat Code 200 as success.
        /// </summary>
        public class Response
        {
            private int _code;
            public int Code { get => _code; set => _code = value; }
            private string _msg;
            public string Msg { get => _msg; set => _msg = value; }
        }
        /// <summary>
        /// Login reply; GetToken reads only Token.
        /// </summary>
        public class TokenResponse : Response
        {
            private string _token;

            public string Token { get => _token; set => _token = value; }
        }

        /// <summary>
        /// Body posted by InsertWeighDto; roughWeight, tareWeight, suttleWeight, deductWeight and
        /// practicalWeight are filled from the gross, tare, net, deduction and actual weights.
        /// </summary>
        public class WeighDto
        {
            private string _equipmentNo = "user003";//设备编号，与车数据表CR_Equipment.FID关联
            public string equipmentNo { get => _equipmentNo; set => _equipmentNo = value; }
            private string _poundsSingle; public string poundsSingle { get => _poundsSingle; set => _poundsSingle = value; }
            private int _businessType; public int businessType { get => _businessType; set => _businessType = value; }
            private string _licensePlate; public string licensePlate { get => _licensePlate; set => _licensePlate = value; }
            private DateTime _businessDate; public DateTime businessDate { get => _businessDate; set => _businessDate = value; }
            private string _consigner; public string consigner { get => _consigner; set => _consigner = value; }
            private string _receivingParty; public string receivingParty { get => _receivingParty; set => _receivingParty = value; }
            private string _materialName; public string materialName { get => _materialName; set => _materialName = value; }
            private decimal? _price; public decimal? price { get => _price; set => _price = value; }
            private decimal? _roughWeight; public decimal? roughWeight { get => _roughWeight; set => _roughWeight = value; }
            private decimal? _tareWeight; public decimal? tareWeight { get => _tareWeight; set => _tareWeight = value; }
            private decimal? _suttleWeight; public decimal? suttleWeight { get => _suttleWeight; set => _suttleWeight = value; }
            private decimal? _deductWeight; public decimal? deductWeight { get => _deductWeight; set => _deductWeight = value; }
            private decimal? _practicalWeight; public decimal? practicalWeight { get => _practicalWeight; set => _practicalWeight = value; }
            private string _unit; public string unit { get => _unit; set => _unit = value; }
            private string _remarks; public string remarks { get => _remarks; set => _remarks = value; }
            private List<WeighImgDto> _weighImgDtoList; public List<WeighImgDto> weighImgDtoList { get => _weighImgDtoList; set => _weighImgDtoList = value; }
        }

        /// <summary>
        /// One uploaded image: the server path and the numeric ImageType value.
        /// </summary>
        public class WeighImgDto
        {
            private string _path; public string path { get => _path; set => _path = value; }
            private int? _imgType; public int? imgType { get => _imgType; set => _imgType = value; }
        }

        ///<summary>
        /// 过磅视频抓拍信息
        ///</summary>
        public class VehiclePortrait
        {
            /// <summary>
            /// This default is sent as is, because AddVehiclePortrait never sets deviceId.
            /// </summary>
            private string _deviceId = "user003";
            public string deviceId { get => _deviceId; set => _deviceId = value; }

            private string _licencePlate;
            public string licencePlate { get => _licencePlate; set => _licencePlate = value; }

            private List<string> _imgSrc;
            public List<string> imgSrc { get => _imgSrc; set => _imgSrc = value; }

            private string _videoSrc;
            public string videoSrc { get => _videoSrc; set => _videoSrc = value; }

            /// <summary>
            /// 抓拍时间
            /// </summary>
            private DateTime _weighDate;
            public DateTime weighDate { get => _weighDate; set => _weighDate = value; }

        }
    }
}
