/*
 * Sends weighing data to a DGCT service. AxlesThread uploads a record's photos to the ITMS web
 * service on a background thread, together with the photos of every record sharing its guid. The
 * two Axles overloads post a JSON transfer record to the URL read from options in the constructor,
 * through PostBase.Post. Every outcome is only logged and nothing is returned to the caller.
 */
using System;
using System.Data;
using System.IO;
using Weighing.BLL;
using Weighing.Comm;

namespace Weighing
{
    /// <summary>
    /// 地干船台
    /// </summary>
    [Aop]
    public class UpLoadDGCTData : PostBase
    {
        /// <summary>
        /// 上传接口地址
        /// </summary>
        private string _uploadDGCTUrl;

        /// <summary>
        /// The URL is read once, so later changes to the options need a new instance.
        /// </summary>
        public UpLoadDGCTData()
        {
            _uploadDGCTUrl = OptionsHelper.Options.UploadDGCTUrl;
        }

        /// <summary>
        /// 电子秤心跳
        /// </summary>
        public void AxlesThread(DataRow dr)
        {
            // The method returns at once; dr is captured and read on the new thread, so the row
            // must keep its values until the upload has finished.
            System.Threading.Thread thread1 = new System.Threading.Thread(delegate ()
            {
                // Any exception, such as a missing picleft or picright file in ReadAllBytes, stops
                // all remaining uploads on this thread and is only logged at Info level.
                try
                {
                //车数据ws上传
                itms_ws.ITMSWebService service = new itms_ws.ITMSWebService();
                //模型图片
                itms_ws.Upload_Picture[] images = new itms_ws.Upload_Picture[4];
                itms_ws.Upload_Picture modelFile1 = new itms_ws.Upload_Picture();
                // The two main photos are read without a File.Exists check, so both must exist for
                // anything to be uploaded.
                modelFile1.Image = System.IO.File.ReadAllBytes(dr["picleft"].ToString());
                images[0] = modelFile1;
                itms_ws.Upload_Picture modelFile2 = new itms_ws.Upload_Picture();
                modelFile2.Image = System.IO.File.ReadAllBytes(dr["picright"].ToString());
                images[1] = modelFile2;
                // The extra photos are looked for at the same path with "JPG" appended directly;
                // when a file is absent its slot stays null.
                if (File.Exists($"{dr["picleft"]}JPG"))
                {
                    itms_ws.Upload_Picture modelFile3 = new itms_ws.Upload_Picture();
                    modelFile3.Image = System.IO.File.ReadAllBytes($"{dr["picleft"]}JPG");
                    images[2] = modelFile3;
                }
                if (File.Exists($"{dr["picright"]}JPG"))
                {
                    itms_ws.Upload_Picture modelFile4 = new itms_ws.Upload_Picture();
                    modelFile4.Image = System.IO.File.ReadAllBytes($"{dr["picright"]}JPG");
                    images[3] = modelFile4;
                }

                // The record id and 4 are sent with the four-slot array, null slots included.
                var modelImagesResult = service.UploadWeightSendAttachment(dr["id"].ToString(), 4, images);

                // This finds every record with the same guid as dr, which can include dr's own
                // row, and each one gets its own photo upload.
                var dtFile = weight_informationBLL.Instance.GetDataTable($"WHERE guid = '{dr["guid"].ToString().Replace("'", "''")}'");
                var count = dtFile.Rows.Count;
                if (count > 0)
                {
                    foreach (DataRow drrow in dtFile.Rows)
                    {
                        //称重图片
                        var sqlWi = BLL.weight_informationBLL.Instance.GetDataTable("where vehicleid = '" + drrow["vehicleid"].ToString().Replace("'", "''") + "' and time1 is not null order by lastModifiedTime desc");
                        if (sqlWi.Rows.Count > 0)
                        {
                            var guid = Convert.ToInt32(sqlWi.Rows[0]["guid"]);

                            //磅房图片保存路径
                            string[] picsFile = new string[] { drrow["picleft"].ToString(), drrow["picright"].ToString() };

                            // Paths without "weighing_files" are treated as relative to
                            // WJStorePath, e.g. "a.jpg" becomes "{WJStorePath}/a.jpg".
                            if (!picsFile[0].Contains("weighing_files"))
                            {
                                picsFile[0] = $@"{OptionsHelper.Options.WJStorePath}/{picsFile[0]}";
                            }
                            if (!picsFile[1].Contains("weighing_files"))
                            {
                                picsFile[1] = $@"{OptionsHelper.Options.WJStorePath}/{picsFile[1]}";
                            }
                            LogHelper.Debug("称重图片：", $"{picsFile[0]}:{picsFile[1]}");
                            // Each record gets a fresh images array, so a missing weighing photo
                            // leaves its slot empty. Slots 2 and 3 stay empty.
                            images = new itms_ws.Upload_Picture[4];
                            if (File.Exists(picsFile[0]))
                            {
                                itms_ws.Upload_Picture modelFile5 = new itms_ws.Upload_Picture();
                                modelFile5.Image = System.IO.File.ReadAllBytes(picsFile[0]);
                                images[0] = modelFile5;
                            }
                            if (File.Exists(picsFile[1]))
                            {
                                itms_ws.Upload_Picture modelFile6 = new itms_ws.Upload_Picture();
                                modelFile6.Image = System.IO.File.ReadAllBytes(picsFile[1]);
                                images[1] = modelFile6;
                            }
                            // Each record's upload uses its own id, and its result is logged with
                            // its id and guid.
                            var resultw = service.UploadWeightSendAttachment(drrow["id"].ToString(), 4, images);
                            LogHelper.Info("上传称重图片结果", $"{resultw}:{drrow["id"]}:{drrow["guid"]}");
                        }
                    }
                }
                // The model-photo result is logged only after the loop, so an exception in the
                // loop means it is never logged.
                LogHelper.Info("上传模型图片结果", $"{modelImagesResult}");
                }
                catch (Exception ex)
                {
                    LogHelper.Info("上传图片异常", $"{ex}");
                }
            });
            // As a background thread it does not keep the process alive at exit, and an unfinished
            // upload is dropped then.
            thread1.IsBackground = true;
            thread1.Start();
        }

        /// <summary>
        /// 司机令牌
        /// </summary>
        public void Axles()
        {
            // The payload uses fixed values, not data from any record.
            string param = Json.ToJson(new
            {
                transferName = "testuser",
                transferType = "true",
                vehicle_Id = "苏A00000",
                driver_Id = "110231"
            });

            string jsonResult = Post(_uploadDGCTUrl, param, true);
            if (!Extensions.IsEmpty(jsonResult))
            {
                // The cast needs a JSON object, and a missing statusCode or statusMessage key
                // makes ToString throw. This method has no try, so such exceptions reach the
                // caller.
                Newtonsoft.Json.Linq.JObject jo = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonResult);

                string statusCode = jo["statusCode"].ToString();
                string statusMessage = jo["statusMessage"].ToString();

                // Success means statusCode equals Constants.ZERO; both branches only log at Debug
                // level.
                if (statusCode == Constants.ZERO)
                {
                    LogHelper.Debug("地干船台调度单下载反馈_成功:{0}", statusMessage);
                }
                else
                {
                    LogHelper.Debug("地干船台调度单下载反馈_失败:{0}", statusMessage);
                }
            }
            else
            {
                // An empty reply logs the request payload, not the reply.
                LogHelper.Debug("地干船台调度单下载反馈_WS返回失败:{0}", param);
            }
        }

        /// <summary>
        /// 称重信息
        /// </summary>
        /// <param name="dr"></param>
        public void Axles(DataRow dr)
        {
            string transferName = dr["WeighingRecordId"].ToString();
            // The placeholder "(空)" is removed, so a license stored as "(空)" is sent as an empty
            // string.
            string vehicle_Id = dr["VehicleLicense"].ToString().Replace("(空)", string.Empty);
            string transferType = dr["IsDgct"].ToString();
            string driver_Id = dr["DriverNum"].ToString();

            string param = Json.ToJson(new
            {
                transferName = transferName,
                transferType = transferType,
                vehicle_Id = vehicle_Id,
                driver_Id = driver_Id
            });

            string jsonResult = Post(_uploadDGCTUrl, param, true);
            if (!Extensions.IsEmpty(jsonResult))
            {
                // The reply is handled as in the parameterless overload, with the same exceptions
                // on a malformed reply.
                Newtonsoft.Json.Linq.JObject jo = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonResult);

                string statusCode = jo["statusCode"].ToString();
                string statusMessage = jo["statusMessage"].ToString();

                if (statusCode == Constants.ZERO)
                {
                    LogHelper.Debug("地干船台调度单下载反馈_成功:{0}", statusMessage);
                }
                else
                {
                    LogHelper.Debug("地干船台调度单下载反馈_失败:{0}", statusMessage);
                }
            }
            else
            {
                LogHelper.Debug("地干船台调度单下载反馈_WS返回失败:{0}", param);
            }
        }
    }
}
