/*
 * Exposes peripheral-control handlers that each take a JSON string, parse it into one of the
 * nested request types, act on IMain (stable weight, gate and light signals, PLC signal readback,
 * LED text, speech) and return a ResultModel whose Code starts at 500 and becomes 200 only on the
 * success path. Each handler catches exceptions and puts the exception message in the result
 * instead of throwing. AfterNewPlate posts each recognised plate to a configured server with SHA-1
 * signed headers and cancels the pass unless the reply approves it. GetPicture and GetVideo find a
 * weighing record by serial number, picture ticks or car number, build a folder path from the
 * serial's leading characters, and return the matching files as base64, labelled with names of
 * enabled network ports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using System.IO;
using ALVIMEX.Devices;
using System.Web;
using LogHelper = Weighing.LogHelper;

namespace Customize.外设控制服务
{
    [CustomizeKey("F09014EF-95BF-11EF-9EEA-A41A3A396E43", "标准外设控制对外接口")]
    [WebApi("api/device")]
    public class DeviceControlAPI : CustomizerBase
    {
        /// <summary>
        /// Supplies PicturePath, VideoPath and stationid, which GetPicture and GetVideo use to
        /// locate files and to fill the response.
        /// </summary>
        private readonly SysOptions sysOptions = SysOptions.Instance;
        private readonly weight_informationBLL weightInformationBll = weight_informationBLL.Instance;

        public DeviceControlAPI()
        {
            // Each construction registers this object's TextApi methods with ApiHelper, so every
            // instance created adds its own registration.
            ApiHelper.Instance.RegisterApi(this);
        }

        private static readonly object asyncObj = new object();
        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance and is never
        /// reset afterwards.
        /// </summary>
        private static DeviceControlAPI mApp;
        public static DeviceControlAPI Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // and the inner check under asyncObj stops two threads that both saw null from
                // each building an instance.
                if (mApp == null)
                {
                    lock (asyncObj)
                    {
                        if (mApp == null)
                        {
                            mApp = new DeviceControlAPI();
                        }
                    }
                }
                return mApp;
            }
        }

        #region 对外服务

        /// <summary>
        /// Returns the weight from IMain.GetStableWeight(0) in Data; the request body only has to
        /// parse as StableWeighRequest and none of its fields are read.
        /// </summary>
        [TextApi("stableWeight")]
        public ResultModel GetStableWeight(string json)
        {
            var outModel = new ResultModel()
            {
                Code = 500,
                Message = string.Empty
            };
            // view and outModel refer to the same object, so setting one sets the other.
            var view = outModel;
            view.Code = 500;
            try
            {
                if (string.IsNullOrWhiteSpace(json))
                {
                    view.Message = "输入参数不能为空";
                    return view;

                }
                // A body that is not blank but deserializes to null is reported as a format error
                // with Code still 500.
                var request = json.DeserializeObject<StableWeighRequest>();
                if (request == null)
                {
                    view.Message = "输入参数格式错误";
                    return view;
                }

                var weight = IMain.GetStableWeight(0);
                // A reading of zero or below counts as not stable: Code stays 500, yet Data is
                // still set to that reading, so callers must check Code before trusting Data.
                if(weight > 0)
                {
                    view.Code = 200;
                    view.Message = "成功";
                }
                else
                {
                    view.Message = "称重平台正在不稳定";
                }
                view.Data = weight;
            }
            catch (Exception e)
            {
                view.Message = e.Message;
            }
            return view;
        }

        /// <summary>
        /// 外设控制接口
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        [TextApi("control")]
        public ResultModel Control(string json)
        {
            var outModel = new ResultModel()
            {
                Code = 500,
                Message = string.Empty
            };
            try
            {
                // Uses Json.ToObject rather than DeserializeObject and has no blank-input check,
                // so an empty or null body either yields a null request (handled below) or throws
                // into the catch.
                var request = Json.ToObject<PlcControlModel>(json);
                if (request != null)
                {
                    // Records whether Key matched a known case; only a match sets Code 200,
                    // whatever the case itself did.
                    bool hasKey = false;
                    switch (request.Key)
                    {
                        case "xinkaiqi":
                            hasKey = true;
                            // Val gates the gate call only here and for xiafei; with Val false the
                            // key is still logged and reported as executed.
                            if (request.Val)
                            {
                                // Argument order decides the action: xinkaiqi passes (true, false)
                                // and xiafei passes (false, true).
                                IMain.OpenGate(true, false);
                            }
                            LogHelper.Trace("外设控制器信号 - 新开启一次数据采集");
                            break;
                        case "xinjilu":
                            hasKey = true;
                            // This key and zhanwei, chupan and chuzhan only write a trace line and
                            // change no device state, yet they still return Code 200.
                            LogHelper.Trace("外设控制器信号 - 下位机产生一次空数据");
                            break;
                        case "xiafei":
                            hasKey = true;
                            if (request.Val)
                            {
                                IMain.OpenGate(false, true);
                            }
                            LogHelper.Trace("外设控制器信号 - 下飞");
                            break;
                        case "baozhaopen":
                            hasKey = true;
                            // Val is copied straight into Itrafficlightopen1, so false clears it
                            // as well as true setting it; baozhaopen1 below writes the same
                            // property.
                            IMain.Itrafficlightopen1 = request.Val;
                            LogHelper.Trace("外设控制器信号 - 爆闸开启");
                            break;
                        case "baozhaopen1":
                            hasKey = true;
                            IMain.Itrafficlightopen1 = request.Val;
                            LogHelper.Trace("外设控制器信号 - 爆闸开启");
                            break;
                        case "zhanwei":
                            hasKey = true;
                            LogHelper.Trace("外设控制器信号 - 展位，下飞已完成，重启一遍采集");
                            break;
                        case "chupan":
                            hasKey = true;
                            LogHelper.Trace("外设控制器信号 - 转盘，转盘启动，绿灯常亮，停止称重1");
                            break;
                        case "chuzhan":
                            hasKey = true;
                            LogHelper.Trace("外设控制器信号 - 转盘，转盘前 待办完成，服务器可以关闭雷达 下飞");
                            break;
                        default:
                            hasKey = false;
                            break;
                    }
                    // Example: {"Key":"xiafei","Val":true} gives Code 200 and message
                    // "xiafei执行完毕"; an unknown key keeps 500 and echoes the raw JSON in the
                    // message.
                    if (hasKey)
                    {
                        outModel.Code = 200;
                        outModel.Message = request.Key + "执行完毕";
                    }
                    else
                    {
                        outModel.Message = "下位机传过来不存在的 key " + json;
                    }
                }
                else
                {
                    // Reached when the body parses to null; the message is the same as for an
                    // unknown key.
                    outModel.Code = 500;
                    outModel.Message = "下位机传过来不存在的 key " + json;
                }
            }
            catch (Exception e)
            {
                outModel.Message = e.Message;
            }
            return outModel;

        }

        /// <summary>
        /// 外设控制接口
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        [TextApi("read")]
        public ResultModel Read(string json)
        {
            var outModel = new ResultModel()
            {
                Code = 500,
                Message = string.Empty
            };
            var view = outModel;
            try
            {
                if (string.IsNullOrWhiteSpace(json))
                {
                    view.Message = "输入参数不能为空";
                    return view;

                }
                // Like stableWeight, the body is parsed only to check its format; Index and any
                // other fields are ignored.
                var request = json.DeserializeObject<StableWeighRequest>();
                if (request == null)
                {
                    view.Message = "输入参数格式错误";
                    return view;
                }

                view.Code = 200;
                // Returns IMain.PlcSignalIn as it stands when called; this handler changes no
                // state.
                view.Data = IMain.PlcSignalIn;
                view.Message = "成功";
            }
            catch (Exception e)
            {
                view.Message = e.Message;
            }
            return view;

        }

        /// <summary>
        /// 外设控制接口
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        [TextApi("led")]
        public ResultModel LedDisplay(string json)
        {
            var outModel = new ResultModel()
            {
                Code = 500,
                Message = string.Empty
            };
            var view = outModel;
            try
            {
                if (string.IsNullOrWhiteSpace(json))
                {
                    view.Message = "输入参数不能为空";
                    return view;

                }
                var request = json.DeserializeObject<SpeakLedMsg>();
                if(request == null)
                {
                    view.Message = "输入参数格式错误";
                    return view;
                }
                // LED lines are split on carriage return only, e.g. Msg "A\rB" gives two lines "A"
                // and "B"; "A\r\nB" gives "A" and "\nB". A missing Msg throws here and the catch
                // returns its message with Code 500.
                var arrMsg = request.Msg.Split(new char[] { '\r' }).ToList();
                // The LED is updated before Code is set to 200, so if the display call throws, the
                // result keeps 500.
                IMain.LedDisplay(arrMsg);
                view.Code = 200;
                view.Message = request.Msg + "执行完毕";
                LogHelper.Trace("外设控制器语音和显示 -" + json);
            }
            catch (Exception e)
            {
                view.Message = e.Message;
            }
            return view;

        }

        /// <summary>
        /// 外设控制接口
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        [TextApi("speak")]
        public ResultModel Speak(string json)
        {
            var outModel = new ResultModel()
            {
                Code = 500,
                Message = string.Empty
            };
            var view = outModel;
            try
            {
                if (string.IsNullOrWhiteSpace(json))
                {
                    view.Message = "输入参数不能为空";
                    return view;

                }
                var request = json.DeserializeObject<SpeakLedMsg>();
                if (request == null)
                {
                    view.Message = "输入参数格式错误";
                    return view;
                }
                // Unlike LedDisplay, the whole Msg is passed to speech without splitting.
                IMain.Speak(request.Msg);
                view.Code = 200;
                view.Message = request.Msg + "执行完毕";
                // The trace is written only after a successful call, so failed requests appear
                // only through the returned message.
                LogHelper.Trace("外设控制器语音和显示 -" + json);
            }
            catch (Exception e)
            {
                view.Message = e.Message;
            }
            return view;

        }

        #endregion

        #region 上报算法设备服务端

        /// <summary>
        /// Base address for plate upload; if left empty, AfterNewPlate cancels every pass without
        /// contacting the server.
        /// </summary>
        [Option("DeviceUploadApiDomain")]
        public string DeviceUploadApiDomain { get; set; } = "";

        /// <summary>
        /// Appended directly to DeviceUploadApiDomain with no separator, so one of the two must
        /// carry the slash between them.
        /// </summary>
        [Option("PlateInfoAddress")]
        public string PlateInfoAddress { get; set; } = "";

        /// <summary>
        /// Sent as the appKey header and used as the first part of the signed string.
        /// </summary>
        [Option("DeviceUploadAppId")]
        public string DeviceUploadAppId { get; set; } = "";

        /// <summary>
        /// Never sent as it stands; it only enters the SHA-1 signature between the app id and the
        /// timestamp.
        /// </summary>
        [Option("DeviceUploadPwd")]
        public string DeviceUploadPwd { get; set; } = "";

        /// <summary>
        /// 上报车牌
        /// </summary>
        /// <param name="carInfo"></param>
        /// <returns>true 阻止当次上报</returns>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo carInfo)
        {
            var view = new CustomizePlateResponse();
            try
            {
                LogHelper.Customize($"{carInfo.Plate} 准备上报车辆信息");
                PlateUploadRequest request = new PlateUploadRequest();
                var carnumber = carInfo.Plate;
                // Index is fixed at 1 and both image fields are sent empty, so the server gets
                // only plate text, colour, type, time and pictureTicks.
                request.index = 1;
                request.carNumber = carInfo.Plate;
                // An unknown direction is reported as 称重; any other InOrOut value is passed
                // through unchanged.
                request.type = carInfo.InOrOut == (int)EnumInOut.未知 ? (int)EnumInOut.称重 : carInfo.InOrOut;

                request.time = DateTime.Now;
                request.plateColor = carInfo.PlateColor;
                request.closeUp = string.Empty;
                request.plate = string.Empty;
                request.pictureTicks = carInfo.PictureTicks;
                if (string.IsNullOrEmpty(DeviceUploadApiDomain))
                {
                    LogHelper.Customize("配置文件未填写上报车牌域名");
                    view.Cancel = true;
                    return view;
                }
                var url = DeviceUploadApiDomain + PlateInfoAddress;
                
                LogHelper.Customize("开始上报车辆信息：" + url);
                // The request is serialized before the domain check's URL is used; the extra
                // arguments control the serializer's formatting for this device server.
                string jsonReq = request.SerializeObject(false, CommentString.倾泻工业设备);
                var header = new Dictionary<string, string>();
                var lastLocalTimeName = "timestamp";
                var signSecretName = "sign";
                // The timestamp is whole seconds since the Unix epoch in UTC, and the same value
                // is both signed and sent, so the server can recompute the signature.
                var localTimestampUnixTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                // Signed text is app id, password and timestamp joined with no separator, e.g. id
                // "a", password "p", time 100 gives "ap100".
                var str = LicenseManage.Sha1Signature($"{DeviceUploadAppId}{DeviceUploadPwd}{localTimestampUnixTime}", null);
                var appKeyName = "appKey";
                header[appKeyName] = DeviceUploadAppId;
                header[lastLocalTimeName] = localTimestampUnixTime.ToString();
                header[signSecretName] = str;
                var appKeyValue = DeviceUploadAppId;
                // appKey was already set above with the same value; this second write leaves the
                // header unchanged.
                header[appKeyName] = appKeyValue;

                LogHelper.Customize($"即将上报 {carnumber} {jsonReq}" + " " + Json.ToJson(header));

                // The call is synchronous, so plate handling waits for the server's reply; a
                // transport failure throws into the catch and the pass is cancelled.
                var result = HttpHelper.PostText(url, jsonReq, headers: header);
                LogHelper.Customize($"已完成 上报 {carnumber} {result}");
                var tempObj = result.DeserializeObject<PlateResponse>();
                if (tempObj != null)
                {
                    // Approval is a case-sensitive string match on "true"; "True" or a
                    // boolean-looking value of any other spelling falls through to the code check.
                    if (tempObj?.openGate == "true")
                    {
                        LogHelper.Customize($"{carnumber} 正常上报");
                        view.Cancel = false;
                        return view;
                    }
                    else
                    {

                        // A reply with code 200 also approves the pass even when openGate is not
                        // "true".
                        if (tempObj?.code == 200)
                        {
                            LogHelper.Customize($"{carnumber} 正常上报");
                            view.Cancel = false;
                            return view;
                        }
                        else
                        {
                            LogHelper.Customize($"{carnumber} 上报返回失败：{tempObj.message} 取消上报");
                            // The server's message is copied to LED, voice and notification so the
                            // driver sees why the pass stopped; execution then falls out of the if
                            // blocks to Cancel true.
                            view.LEDMessage = tempObj.message;
                            view.VoiceMessage = tempObj.message;
                            view.NotifyMessage = tempObj.message;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Only the exception message is logged; the method still returns normally with
                // Cancel true.
                LogHelper.CustomizeError("上报信息失败：" + e.Message);
            }
            // Shared exit for every non-approving path: no reply object, a rejecting reply, or a
            // caught exception.
            view.Cancel = true;
            return view;

        }


        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="json"></param>
        /// <returns>返回图片base64</returns>
        [TextApi("picture")]
        public ResultModel GetPicture(string json)
        {
            var outModel = new ResultModel()
            {
                Code = 500,
                Message = string.Empty
            };
            try
            {
                
                if (string.IsNullOrWhiteSpace(json))
                {
                    outModel.Message = "输入参数不能为空";
                    return outModel;
                }
                // Only this handler URL-decodes its input before parsing; GetVideo parses the raw
                // string.
                string desString = System.Web.HttpUtility.UrlDecode(json, System.Text.Encoding.UTF8);
                var request = desString.DeserializeObject<GetFileRequest>();
                if (request == null)
                {
                    outModel.Message = "输入参数格式错误";
                    return outModel;
                }
                LogHelper.Customize("开始获取图片：" + desString);
                //1、流水号
                //2、没有流水号取车辆信息
                string serial_number = null;

                // Replaced by the lookup in every branch; it matters only for car_serial when
                // car-plate pictures are enabled.
                var model = new weight_informationEntity();
                serial_number = request.SerialNumber;
                if (!string.IsNullOrEmpty(serial_number))
                {
                    // The serial is re-read from the stored record below, so the folder path uses
                    // the stored value rather than the request text.
                    model = weight_informationBLL.Instance.Get(o => o.serial_number == serial_number);
                    if (model == null)
                    {
                        LogHelper.Error("未找到流水号：" + serial_number);
                        outModel.Message = "未找到流水号";
                        return outModel;
                    }
                    serial_number = model.serial_number;
                }
                else if (!string.IsNullOrEmpty(request.PictureTicks))
                {
                    model = weight_informationBLL.Instance.Get(o => o.PictureTicks == request.PictureTicks);
                    if (model == null)
                    {
                        LogHelper.Error("未找到流水号：" + serial_number);
                        outModel.Message = "未找到PictureTicks";
                        return outModel;
                    }
                    serial_number = model.serial_number;
                }
                else
                {
                    // With no serial number and no picture ticks, the record comes from the car
                    // number alone; a null or empty CarNumber goes to the BLL call as it is.
                    model = weight_informationBLL.Instance.GetFistModelByCarNumber(request.CarNumber);
                    if (model == null)
                    {
                        LogHelper.Error("未找到流水号：" + serial_number);
                        outModel.Message = "未找到流水号";
                        return outModel;
                    }
                    serial_number = model.serial_number;
                }

                #region 上传前最后的就是看图片上传了

                if (!string.IsNullOrEmpty(serial_number))
                {
                    // Folder is PicturePath plus the first 4, 6 and 8 characters of the serial as
                    // nested folders, e.g. serial "ABCDEFGH12" gives "ABCD\ABCDEF\ABCDEFGH\". A
                    // serial shorter than 8 characters makes Substring throw and the catch returns
                    // 500.
                    string filePath = sysOptions.PicturePath + serial_number.Substring(0, 4) +
                                      "\\" + serial_number.Substring(0, 6) + "\\" + serial_number.Substring(0, 8) + "\\";

                    // Matches files whose names end with the serial number, in that folder only,
                    // not subfolders.
                    string[] fileList = FileHelper.GetFiles(filePath, "*" + serial_number + ".jpg", System.IO.SearchOption.TopDirectoryOnly);
                    var fileListLit = new List<string>();
                    fileListLit.AddRange(fileList);
                    // Enabled ports whose names contain 相机 or 高拍仪, keyed by id as text; duplicate
                    // ids would make ToDictionary throw into the catch.
                    var dic = NetPortBLL.Instance.GetList(w => w.Enble == true && (w.PortName.Contains("相机")||w.PortName.Contains("高拍仪"))).ToDictionary(o=>o.id.ToString());

                    //把停车场找找
                    if (this.Options.EnableUploadCarPlanPic)
                    {
                        // Car-plate pictures sit in a subfolder named after the record's
                        // car_serial and are added only when EnableUploadCarPlanPic is on.
                        var fileListCarPlan = FileHelper.GetFiles(filePath + model.car_serial + "\\", "carplate*.jpg", System.IO.SearchOption.TopDirectoryOnly);
                        fileListLit.AddRange(fileListCarPlan);
                    }

                    fileList = fileListLit.ToArray();
                    var fileCount = fileList.Length;
                    LogHelper.Customize($"找到图片{serial_number} {fileCount} 张");
                    var response = new GetFileResponse();
                    // Identifiers in the response are copied from the request, not from the record
                    // found, so fields the caller left empty stay empty.
                    response.CarNumber = request.CarNumber;
                    response.SerialNumber = request.SerialNumber;
                    response.StationId = sysOptions.stationid;
                    response.PictureTicks = request.PictureTicks;
                    if (fileCount > 0)
                    {
                        foreach (var file in fileList)
                        {
                            var name = new FileInfo(file).Name;
                            // File names are split on "___"; a name with fewer than two parts is
                            // skipped and not added to Files.
                            var arr = Utils.SplitString(name, "___");
                            //存在类型
                            if (arr.Length >= 2)
                            {
                                var pic = new FileUploadModel();
                                var fileName = string.Empty;
                                var fileTypeName = string.Empty;
                                var encodeString = string.Empty;
                                // Checks run in this order and the first match wins: plate,
                                // weighing, car-plate, then the port-based rule. Only the plate
                                // type gets "_Plate" inserted before ".jpg" in the returned name.
                                if (name.IndexOf(PicutreFile.PlatePicture) > -1)
                                {
                                    fileName = name.Replace(".jpg", "_Plate.jpg");
                                    fileTypeName = PicutreFile.PlatePicture;
                                    encodeString = KDImage.DecodeToBase64(file);
                                }
                                else if (name.IndexOf(PicutreFile.WeighingPicture) > -1)
                                {
                                    fileName = name;
                                    fileTypeName = PicutreFile.WeighingPicture;
                                    encodeString = KDImage.DecodeToBase64(file);
                                }
                                //把停车场找找
                                else if (name.IndexOf(PicutreFile.CarPlanPicture) > -1)
                                {
                                    fileName = name;
                                    fileTypeName = PicutreFile.CarPlanPicture;
                                    encodeString = KDImage.DecodeToBase64(file);
                                }
                                else if (arr.Length >= 5)
                                {
                                    // Port-based names need at least five parts: the third is the
                                    // port name, the fourth the port index.
                                    var portName = arr[2];
                                    var portIndex = arr[3];
                                    var suffix = arr[4];

                                    if (name.IndexOf(PicutreFile.LedPicture) > -1)
                                    {
                                        fileTypeName = PicutreFile.LedPicture;
                                    }
                                    else if (name.IndexOf(PicutreFile.RadarPicture) > -1)
                                    {
                                        fileTypeName = PicutreFile.RadarPicture;
                                    }
                                    // Both "src" and "camera" become "8" so they match an id that
                                    // starts with 8, e.g. parts "camera" and "1" give key "81".
                                    if(portName == "src")
                                    {
                                        portName = "8";
                                    }else if(portName == "camera")
                                    {
                                        portName = "8";
                                    }
                                    // Without a matching enabled port the file is still added, but
                                    // with empty name and base64 and a type that is at most the
                                    // LED or radar label.
                                    if(dic.ContainsKey(portName + portIndex))
                                    {                                        
                                        fileName = name.Replace(".jpg", "_Plate.jpg");
                                        fileTypeName = dic[portName + portIndex].PortName + fileTypeName;
                                        encodeString = KDImage.DecodeToBase64(file);
                                    }

                                } 
                                
                                // Files with two to four parts and no known type marker also reach
                                // here and are added with all three fields empty.
                                pic.FileBase64 = encodeString;
                                pic.FileName = fileName;
                                pic.FileType = fileTypeName;
                                response.Files.Add(pic);
                            }
                        }
                        // Code 200 is set whenever at least one file matched the pattern, even if
                        // none of them produced image data.
                        outModel.Code = 200;
                        outModel.Data = response;
                        LogHelper.Customize(serial_number + " 准备上传图片");
                    }
                    else
                    {
                        outModel.Message = serial_number + " 未找到图片";
                    }
                }
                else
                {
                    outModel.Message = serial_number + " 未找到图片";
                }
                #endregion
            }
            catch (Exception e)
            {
                outModel.Message = e.Message;
                outModel.Code = 500;
            }
            return outModel;
        }

        /// <summary>
        /// 获取视频
        /// </summary>
        /// <param name="json"></param>
        /// <returns>返回视频base64</returns>
        [TextApi("video")]
        public ResultModel GetVideo(string json)
        {
            var outModel = new ResultModel()
            {
                Code = 500,
                Message = string.Empty
            };
            try
            {

                if (string.IsNullOrWhiteSpace(json))
                {
                    outModel.Message = "输入参数不能为空";
                    return outModel;
                }
                // The JSON is parsed as received, with no URL decoding.
                var request = json.DeserializeObject<GetFileRequest>();
                if (request == null)
                {
                    outModel.Message = "输入参数格式错误";
                    return outModel;
                }
                LogHelper.Customize("开始获取图片：" + json);
                var model = new weight_informationEntity();

                string serial_number = null;
                serial_number = request.SerialNumber;
                if (!string.IsNullOrEmpty(serial_number))
                {
                    model = weight_informationBLL.Instance.Get(o => o.serial_number == serial_number);
                    if (model == null)
                    {
                        LogHelper.Error("未找到流水号：" + serial_number);
                        outModel.Message = "未找到流水号";
                        return outModel;
                    }
                    serial_number = model.serial_number;
                }
                else if (!string.IsNullOrEmpty(request.PictureTicks))
                {
                    model = weight_informationBLL.Instance.Get(o => o.PictureTicks == request.PictureTicks);
                    if (model == null)
                    {
                        LogHelper.Error("未找到流水号：" + request.PictureTicks);
                        outModel.Message = "未找到PictureTicks";
                        return outModel;
                    }
                    serial_number = model.serial_number;
                }
                else
                {
                    model = weight_informationBLL.Instance.GetFistModelByCarNumber(request.CarNumber);
                    if (model == null)
                    {
                        LogHelper.Error("未找到流水号：" + serial_number);
                        outModel.Message = "未找到流水号";
                        return outModel;
                    }
                    serial_number = model.serial_number;
                }

                #region 上传前最后的就是看图片上传了

                if (!string.IsNullOrEmpty(serial_number))
                {
                    bool hasTime = DateTime.TryParse(model.update_time, out DateTime updateTime);
                    // Folder rule is the same as for pictures but rooted at VideoPath; a serial
                    // shorter than 8 characters throws into the catch.
                    var filePath = sysOptions.VideoPath + serial_number.Substring(0, 4) +
                                      "\\" + serial_number.Substring(0, 6) + "\\" + serial_number.Substring(0, 8) + "\\";


                    // Here the serial is a prefix ("serial*.mp4"), whereas pictures match on the
                    // serial as a suffix.
                    string[] fileList = FileHelper.GetFiles(filePath, serial_number + "*.mp4", System.IO.SearchOption.TopDirectoryOnly);
                    // Missing videos return 500 before the port table is read.
                    if (fileList == null || fileList.Length==0)
                    {
                        LogHelper.Trace(serial_number + "未找到视频" + filePath);
                        outModel.Code = 500;
                        outModel.Message = serial_number + "未找到视频";
                        return outModel;
                    }
                    // Only enabled ports whose names contain 视频 are used, keyed by id as text.
                    var dic = NetPortBLL.Instance.GetList(w => w.Enble == true && (w.PortName.Contains("视频"))).ToDictionary(o=>o.id.ToString());

                    var flag = fileList.Length > 0;

                    var response = new GetFileResponse();
                    response.CarNumber = request.CarNumber;
                    response.SerialNumber = request.SerialNumber;
                    // Station id here comes from Options.DordadorStationId, while GetPicture uses
                    // sysOptions.stationid.
                    response.StationId = this.Options.DordadorStationId;
                    response.PictureTicks = request.PictureTicks;
                    foreach (var file in fileList)
                    {
                        var name = Path.GetFileNameWithoutExtension(file);
                        var encodeString = KDImage.DecodeToBase64(file);
                        // A file whose base64 comes back null is skipped and logged; the others
                        // are still returned.
                        if (encodeString == null)
                        {
                            LogHelper.Trace(@file + "视频bae64字符串获取为空");
                            continue;
                        }

                        var pic = new FileUploadModel();
                        var fileName = string.Empty;
                        var fileTypeName = string.Empty;
                        //宇视1_0___20230926152950___1600592731552010241.mp4
                        fileName = name + ".mp4";
                        // The lookup needs at least three "___" parts; a shorter name makes arr[2]
                        // throw, and the catch turns the whole call into a 500 with no files.
                        var arr = Utils.SplitString(name, "___");
                        // The key is 视频 followed by the third name part, compared with port ids as
                        // text; without a match FileType stays empty but the video is still
                        // returned.
                        var netKey = "视频" + arr[2];
                        if(dic.ContainsKey(netKey))
                        {
                            fileTypeName  = dic[netKey].PortName;
                        }
                        pic.FileBase64 = encodeString;
                        pic.FileName = fileName;
                        pic.FileType = fileTypeName;
                        response.Files.Add(pic);
                    }
                    LogHelper.Trace(serial_number + "准备上传视频");
                    // Code 200 is set once the loop ends, even if every file was skipped for
                    // having no data.
                    outModel.Code = 200;
                    outModel.Data = response;
                }
                else
                {
                    outModel.Message = serial_number + " 未找到图片";
                }
                #endregion
            }
            catch (Exception e)
            {
                outModel.Message = e.Message;
                outModel.Code = 500;
            }
            return outModel;
        }

        #endregion
        
        #region 接口json结构定义

        /// <summary>
        /// Has no fields of its own; handlers use it only to check that the body is valid JSON.
        /// </summary>
        public class StableWeighRequest : BaseRequest
        {

        }
        /// <summary>
        /// 外设控制接口
        /// </summary>
        public class PlcControlModel : BaseRequest
        {
            /// <summary>
            /// 操作对象 xinkaiqi 新开启一次数据采集
            /// </summary>
            public string Key { get; set; }

            /// <summary>
            /// 布尔值
            /// </summary>
            public bool Val { get; set; }
        }

        /// <summary>
        /// Shared by the led and speak handlers; led splits Msg on carriage returns, speak sends it
        /// whole.
        /// </summary>
        public class SpeakLedMsg : BaseRequest
        {
            /// <summary>
            /// 消息内容
            /// </summary>
            public string Msg { get; set; }
        }


        /// <summary>
        /// Base of every request and of the file response; Index is parsed but not read by any
        /// handler in this class.
        /// </summary>
        public class BaseRequest
        {
            /// <summary>
            /// 通道号
            /// </summary>
            public int Index { get; set; }
        }

        /// <summary>
        /// Reply to a plate upload; AfterNewPlate reads only openGate, code and message.
        /// </summary>
        public class PlateResponse : BaseRequest
        {
            /// <summary>
            /// 0过场称重, 1进厂称重，2出厂称重
            /// </summary>
            public int type { get; set; }
            /// <summary>
            /// code 200成功
            /// </summary>
            public int code { get; set; }

            /// <summary>
            /// 非称重车辆
            /// </summary>
            public string notWeighing { get; set; }

            /// <summary>
            /// 开闸结果
            /// </summary>
            public string openGate { get; set; }

            /// <summary>
            /// 消息
            /// </summary>
            public string message { get; set; }

            /// <summary>
            /// 数据
            /// </summary>
            public string data { get; set; }

            /// <summary>
            /// 时间
            /// </summary>
            public DateTime time { get; set; }

            /// <summary>
            /// 成功标志
            /// </summary>
            public bool success { get; set; }

        }

        /// <summary>
        /// Body posted by AfterNewPlate; property names are lower camel case to match the server's
        /// field names.
        /// </summary>
        public class PlateUploadRequest
        {
            /// <summary>
            /// 识别位置
            /// </summary>
            public int index { get; set; }
            /// <summary>
            /// 车牌号码
            /// </summary>
            public string carNumber { get; set; }
            /// <summary>
            /// 0过场称重, 1进厂称重，2出厂称重
            /// </summary>
            public int type { get; set; }
            /// <summary>
            /// 车牌颜色
            /// </summary>
            public string plateColor { get; set; }

            /// <summary>
            /// 特写图片
            /// </summary>
            public string closeUp { get; set; }

            /// <summary>
            /// Always sent as an empty string by AfterNewPlate.
            /// </summary>
            public string plate { get; set; }
            /// <summary>
            /// 时间
            /// </summary>
            public DateTime time { get; set; }
            /// <summary>
            /// 图片请求唯一标识
            /// </summary>
            public string pictureTicks { get; set; }
        }

        /// <summary>
        /// Lookup key for GetPicture and GetVideo; SerialNumber takes priority over PictureTicks,
        /// which takes priority over CarNumber.
        /// </summary>
        public class GetFileRequest : BaseRequest
        {
            /// <summary>
            /// 获取图片标记（可选参数： 如果车辆信息更新中，收到拍照触发，指定序列号查找图片发送）
            /// </summary>
            public string PictureTicks { get; set; }

            /// <summary>
            /// 车牌号
            /// </summary>
            public string CarNumber { get; set; }

            /// <summary>
            /// 流水号
            /// </summary>
            public string SerialNumber { get; set; }

        }

        /// <summary>
        /// Echoes the request identifiers and carries the collected files.
        /// </summary>
        public class GetFileResponse : BaseRequest
        {
            public string PictureTicks { get; set; }
            public string StationId { get; set; }

            public string CarNumber { get; set; }
            /// <summary>
            /// 流水号
            /// </summary>
            public string SerialNumber { get; set; }

            public List<FileUploadModel> Files { get; set; }

            public GetFileResponse()
            {
                // Files starts as an empty list, so handlers can add to it without a null check
                // and an empty result serializes as an empty list.
                Files = new List<FileUploadModel>();
            }
        }

        /// <summary>
        /// One returned file: type label, base64 content and file name; for unmatched picture files
        /// all three may be empty.
        /// </summary>
        public class FileUploadModel
        {
            /// <summary>
            /// 文件类型
            /// </summary>
            public string FileType { get; set; }
            /// <summary>
            /// 文件base64
            /// </summary>
            public string FileBase64 { get; set; }

            /// <summary>
            /// 文件名
            /// </summary>
            public string FileName { get; set; }
        }
        #endregion
    }
}
