using ArxOne.MrAdvice.Annotation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
	public partial class DownloadData : SyraLixBase
	{
		/// <summary>
		/// 上传规格监控信息
		/// </summary>
		/// <param name="specs">规格监控</param>
		[Execution(When.After)]
		private void UploadSpecToCloud(List<CloudSpecModel> specs)
		{
			if (specs == null || specs.Count < 1) return;

			var specArray = specs.Select(w => new { hopper = w.hopper, proportion = w.proportion });

			string url = $"{platformUrl.TrimEnd('/')}/{specUploadPath}";

			var post = new Dictionary<string, object>();
			post["stationId"] = platformStationId;
			post["authorizeKey"] = AuthorizeKey;
			post["spec_proportion"] = specArray;
			string data = JsonConvert.SerializeObject(post);
			var result = this.Post(url, GetTokenForHeader(), data, false);
		}

		[Execution(When.After)]
		private void UploadLoadingStatus(CloudWeighInfo weighInfo)
		{
			if (weighInfo == null || !Options.UpdateLoadingStatusFromCloud) return;

			int status = weighInfo.loadingStatus.ToInt32();
			var serialnum = weighInfo.serialNumber;
			//装车完成
			if (status == 3)
			{
				int res = weight_informationBLL.Instance.UpdateLoadingStatus(serialnum, status);

				if (res > 0)
				{
					LogHelper.Download($"接收到商砼云下发的装车信息：{serialnum}{status}｜更新成功");
				}
				else
				{
					LogHelper.Download($"接收到商砼云下发的装车信息：{serialnum}{status}｜更新失败");
				}
			}
		}
		/// <summary>
		/// 上传临时车牌信息
		/// </summary>
		/// <param name="ent"></param>
		[Execution(When.After)]
		private void DownloadPresetInfo10(PresetInfo10Entity ent)
		{
			try
			{
				CheckTokenV1();
				string urlDownData = Options.DordadorURL.TrimEnd('/') + "/interface/config/addLicenseChange";
				Dictionary<string, object> data = new Dictionary<string, object>();
				data.Add("remarks", ent.Field2);
				data.Add("stationId", Options.DordadorStationId);
				//数据类型(0:已使用 1:未使用)
				data.Add("type", 1);
				data.Add("amount", Utils.StrToDecimal(ent.Field9, 0));
				data.Add("sourceId", 1);
				data.Add("commission_no", ent.Field19);
				data.Add("serialNumber", Utils.StrToInt(ent.Field10.Replace("Temp", string.Empty), 0));
				data.Add("roundTripLineCd", ent.Field5);
				data.Add("originPlace", ent.Field4);
				data.Add("speciesCd", ent.Field6);
				data.Add("custCd", ent.Field7);
				string result = HttpHelper.Post(urlDownData, GetTokenForHeader(), data, false, false);
				LogHelper.Debug("上传换卡信息到管理平台：", Json.ToJson(data), result);
				if (!result.IsEmpty())
				{
					//已存在：“中兴数据中心：已存在”
					if (result.Contains("中兴数据中心：已存在"))
					{
						ent.Field20 = "OK";
						dka.Save(ent, ent.ID);
					}
					else
					{
						ReturnMsg returnMsg = Json.ToObject<ReturnMsg>(result);
						if (returnMsg.code == 0)
						{
							//同步成功后本地计划表中字段20进行赋值，下次不再进行上传操作
							ent.Field20 = "OK";
							dka.Save(ent, ent.ID);
						}
						else
							HandleResponseMessage(returnMsg.msg, false);
					}

				}
			}
			catch (Exception ex)
			{
				LogHelper.Error("换卡信息上传失败", ex);
			}
		}
		/// <summary>
		/// 本地配置预置表中过磅车辆信息同步到中心(特定版本的时间封装)
		/// </summary>
		[Execution(When.After)]
		private void PresetInfoSyncToServer()
		{
			string sql = "PresetInfo_10 WHERE Field20 IS NULL";
			List<PresetInfo10Entity> listPresetEntity = dka.GetList(sql);
			foreach (PresetInfo10Entity entity in listPresetEntity)
			{
				UploadCarInfo(entity);
			}
		}

		/// <summary>
		/// 上传预警信息到三防系统
		/// </summary>
		/// <param name="warning">违规监控</param>
		[Execution(When.After)]
		private void UploadWaringToCloud(weight_information_waring warning)
		{
			if (warning != null)
			{
				WaringBll.Instance.Execute("更新本地警告表记录为正在上传", warning.serial_number);
				LogHelper.Debug("上传警告信息上传开始", warning.serial_number, warning.remarks);
				var files = GetAlarmFiles(warning.serial_number);
				var filearr = string.Join(",", files.Select(f => f.FileName));
				LogHelper.Debug("获取警告文件", files.Count, filearr);

				var lstalarms = EnumHelper.EnumToList<AlarmTypeEnum>();

				AlarmTypeEnum type = AlarmTypeEnum.其它;

				if (!warning.variety.IsEmpty() && warning.variety != "普通混凝土")
				{
					var typeenum = lstalarms.FirstOrDefault(e => e.Name.Contains(warning.variety));
					if (typeenum != null)
					{
						type = EnumHelper.GetEnumModel<AlarmTypeEnum>(typeenum.Name);
					}
				}
				bool ok = AlarmMessageUpload(type, warning.remarks, files);

				//提交成功之后更新警告表状态
				if (ok)
				{
					WaringBll.Instance.Execute("更新本地警告表记录上传状态为已上传", warning.serial_number);
				}

			}
		}

		/// <summary>
		/// 上传订单累计信息
		/// </summary>
		[Execution(When.Once)]
		[To(LogTo.NLog)]
		[Description("上传订单累计信息")]
		private void UploadOrderSummary(OrderSummaryDto request)
		{
			if (string.IsNullOrEmpty(this.GetTokenForHeader()))
			{
				RefreshTokenV1();
			}
			var cars = string.Empty;
			if (request.carNumberList != null && request.carNumberList.Any())
			{
				cars = ",carNumberList:" + JsonConvert.SerializeObject(request.carNumberList);
			}
			string data = $@"data:{{variety:""{request.variety}"",stationId:""{request.stationId}"",type:{request.type}, amount:{request.amount} {cars} }}";
			string url = $"{platformUrl?.TrimEnd('/')}/{Uploadordersummaryurl}";
			
			string res = this.PostData(url, data, this.GetTokenForHeader());
			JObject reqObj = JObject.Parse(res);
			string code = reqObj["code"]?.ToString();

			//记录日志
			LogHelper.Trace("上传订单累计信息 {" + data + "} 结果 " + res);
			if (code != "1")
			{
				LogHelper.Error("上传订单累计信息失败{" + data + "} 结果 " + res);

				//标记为需要重新获取token
				RefreshTokenV1();
			}
		}

		/// <summary>
		/// 接收第三方地磅数据
		/// </summary>
		[TaskDescription("接收三方地磅磅单", 8 * 1000)]
		[Execution(When.Once)]
		private void PullAndSaveWeightInfo()
		{
			try
			{
				var allLineWeight = weight_informationBLL.Instance.GetWeightSummaryData();
				var stationList = allLineWeight.Select(a => a.stationId).Distinct(); ;

				foreach (var i in stationList)
				{
					try
					{

						for (int j = 1; j <= 6; j++)
						{
							var q = BuildOrderSummary(i, j, allLineWeight);

							UploadOrderSummary(q);
						}
					}
					catch (Exception ex)
					{
						LogHelper.Error("接收三方地磅磅单数据1" + ex.ToString());
					}
				}
			}
			catch (Exception ed)
			{

				LogHelper.Error("接收三方地磅磅单数据2" + ed.ToString());

			}

		}

		/// <summary>
		/// 多线程
		/// </summary>
		[Execution(When.Once)]
		private void PullAndSaveWeightInfoForThread()
		{
			try
			{


				Thread thread = new Thread(PullAndSaveWeightInfo)
				{
					IsBackground = true
				};
				thread.Start();

			}
			catch (Exception ex)
			{
				LogHelper.Error("接收三方地磅磅单信息3" + ex.ToString());
			}

		}

		[Execution(When.Once)]
		private void PullAndSaveWeightInfoForThreadTest()
		{
			string data = string.Format(string.Format("3e4c42f0-1fc5-4b80-b9e1-b085005668{0}", 0), DateTime.Now.ToString("yyyy-MM-dd"));
		}

		/// <summary>
		/// 上传订单累计信息
		/// </summary>
		void PullBalance(string stationId, decimal amount, int status, int variety, List<string> carNumberList)
		{
			try
			{
				string urlUploadBalance = Options.DordadorURL.TrimEnd('/') + "/interface/planSystem/getAndSaveWeightInfo";
				Dictionary<string, object> parameter = new Dictionary<string, object>();
				parameter.Add("stationId", Options.DordadorStationId);
				parameter.Add("laneNum", Options.LaneNum);
				if (amount < 0)
				{
					//0 空车补偿重量
					parameter.Add("type", 0);
				}
				else
				{
					//1 余料 2 消耗
					parameter.Add("type", 1);//暂时默认为1，消耗上传0
				}
				parameter.Add("variety", stationId);
				parameter.Add("state", status);
				parameter.Add("varietyStatus", variety);
				parameter.Add("amount", amount);
				string carNumbers = string.Empty;
				if (carNumberList != null)
				{
					foreach (var item in carNumberList)
					{
						carNumbers += "," + item;
					}
					parameter.Add("carNumberList", carNumbers);
				}

				string resuletB = HttpHelper.Post(urlUploadBalance, string.Empty, parameter, false, false);
				if (!resuletB.IsEmpty())
				{
					JObject jsonObject = Json.ToJObject(resuletB);
					if (jsonObject["code"].ToString() == "1")
					{
						string id = jsonObject["balance"].ToString();
						if (amount > 0)
							LogHelper.Download("云平台库存扣剩余料：" + Json.ToJson(parameter));
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error("上传订单累计信息", ex);
			}
		}

		[Execution(When.Once)]
		private void DownloadWeightInfoForThread()
		{
			Thread thread = new Thread(DownloadWeightInfo)
			{
				IsBackground = true
			};

			thread.Start();
		}

		/// <summary>
		/// 接收第三方地磅数据
		/// </summary>
		[Execution(When.Once)]
		private void DownloadWeightInfo()
		{
			WeightInfoDownLoad weightInfoDownLoad = null;
			Entity.weight_informationEntity entity = null;
			try
			{
				string curUrl = $"{platformUrl.TrimEnd('/')}/{weightInfoDownloadPath}";
				var post = new Dictionary<string, object>
				{
					["authorizeKey"] = AuthorizeKey,
					["stationId"] = platformStationId
				};
				/*  遍历特定编号的过磅信息 */
				string result = Post(curUrl, GetTokenForHeader(), post, false);

				if (string.IsNullOrEmpty(result))
				{
					return;
				}

				#region 将数据保存进数据库
				weightInfoDownLoad = JsonConvert.DeserializeObject<WeightInfoDownLoad>(result);
				if (weightInfoDownLoad.code != 0)
				{
					RefreshTokenV1();
					errorLogger.Trace(SALEWEIGHERROR + weightInfoDownLoad.msg);
					return;
				}
				if (weightInfoDownLoad.data.Count == 0) { errorLogger.Trace(CLOUDNOWEIGHT); return; }
				DownSignRequest down = new DownSignRequest();
				foreach (WeightInfoModel w in weightInfoDownLoad.data)
				{
					int v = 0;
					Expression<Func<Entity.weight_informationEntity, bool>> expression = (a) =>
	a.stationid == w.stationId && a.serial_number == w.serialNumber;
					entity = weight_informationBLL.Instance.Get(expression);

					//已经存在
					if (entity != null)
					{
						//更新保存,此处weight_id为下发的数据中的id,设置主键不在自动生成,降低通信内容
						v = weight_informationBLL.Instance.Save(CopyDownloaded(w, entity), w.id);
					}
					else
					{
						v = weight_informationBLL.Instance.Save(CopyDownloaded(w, new Entity.weight_informationEntity()), w.id);
					}
					if (v > 0)
					{
						down.downSign.Add(new DownSignItem { id = w.id, isDownload = 1 });
					}
				}
				#endregion 将数据保存进数据库
				if (down.downSign.Count > 0)
				{
					down.authorizeKey = AuthorizeKey;
					string postResultJson = JsonConvert.SerializeObject(down);
					Thread thread = new Thread(() => downloadUploadMsg(postResultJson))
					{
						IsBackground = true
					};
					thread.Start();
				}
			}
			catch (Exception ex)
			{
				RefreshTokenV1();
				errorLogger.Trace(SALEWEIGHERROR + ex.Message);
			}
		}
		/// <summary>
		/// 按列名把下发的过磅信息写入实体:值按实体字段的类型转换,没有下发或转换不了的字段保持原值
		/// </summary>
		private static Entity.weight_informationEntity CopyDownloaded(WeightInfoModel w, Entity.weight_informationEntity entity)
		{
			var columns = PocoData.ForType(typeof(Entity.weight_informationEntity)).Columns;
			foreach (ColumnInfo column in PocoData.ForType(typeof(WeightInfoModel)).Columns.Values)
			{
				if (columns.TryGetValue(column.ColumnName, out ColumnInfo target))
				{
					Type type = Nullable.GetUnderlyingType(target.PropertyInfo.PropertyType) ?? target.PropertyInfo.PropertyType;
					object value = ConvertHelper.ConvertType(Type.GetTypeCode(type), column.PropertyInfo.GetValue(w));
					if (value != null)
					{
						target.PropertyInfo.SetValue(entity, value);
					}
				}
			}
			return entity;
		}
		public void downloadUploadMsg(string jsonStr)
		{
			try
			{
				string curUrl = $"{platformUrl.TrimEnd('/')}/{downloadUploadMsgPath}";

				this.Post(curUrl, GetTokenForHeader(), jsonStr, false);
			}
			catch (Exception ex)
			{
				RefreshTokenV1();
				errorLogger.Trace(DOWNLOADSUCC + ex.Message);
			}
		}

		/// <summary>
		/// 上传充值图片
		/// </summary>
		[Execution(When.Once)]
		private void DownLoadMessageUploadServer(byte[] rchImgBytes, string rchCarNo, string filename)
		{
			try
			{
				string curUrl = $"{platformUrl.TrimEnd('/')}/{rechargePictureUploadPath}";

				var post = new Dictionary<string, object>
				{
					["serialNumber"] = rchCarNo,
					["fileName"] = filename,
					["files"] = rchImgBytes
				};

				string result = this.Post(curUrl, rchImgBytes, post);
				if (string.IsNullOrEmpty(result)) return;

				ReturnMsg reJson = JsonConvert.DeserializeObject<ReturnMsg>(result);
				if (reJson?.code == 0)
				{
					processLogger.Trace(CLOUDRECHARGEPICSUCC);
				}
				else
				{
					HandleResponseMessage(reJson?.msg, false);
					errorLogger.Trace(CLOUDRECHARGEPICFAIL + reJson.msg);
				}
			}
			catch (Exception ex)
			{
				errorLogger.Trace(CLOUDRECHARGEPICFAIL + ex.Message);
			}
		}

		/// <summary>
		/// 上传磅单
		/// </summary>
		bool UploadWeightInfo(Dictionary<string, object> post)
		{
			try
			{
				string curUrl = $"{platformUrl.TrimEnd('/')}/{ApiUploadWeight}";
				ReturnMsg model = JsonConvert.DeserializeObject<ReturnMsg>(this.Post(curUrl, GetTokenForHeader(), post, false));
				if (model?.code == 0)
				{
					processLogger.Trace(CLOUDNETSUCC);

					return true;
				}
				else
				{
					HandleResponseMessage(model?.msg, false);
					errorLogger.Trace(CLOUDNETFAIL + model.msg);
				}

			}
			catch (Exception ex)
			{
				RefreshTokenV1();
				errorLogger.Trace(CLOUDNETFAIL + ex.Message);

			}
			return false;
		}

		/// <summary>
		/// 获取磅单对应的报警附件
		/// </summary>
		/// <param name="serialNumber">磅单编号</param>
		private List<AlarmFileModel> GetAlarmFiles(string serialNumber)
		{
			List<AlarmFileModel> files = new List<AlarmFileModel>();
			string dateDir = serialNumber.Substring(0, 4) + @"\" + serialNumber.Substring(0, 6) + @"\" + serialNumber.Substring(0, 8) + @"\";
			string[] paths = FileHelper.GetFiles(Path.GetFullPath(Options.TaoyiFileDir + @"\" + dateDir), serialNumber + "*", SearchOption.TopDirectoryOnly);

			foreach (string path in paths.Where(p => !p.EndsWith(".mp4", StringComparison.OrdinalIgnoreCase)))
			{
				AlarmFileModel image = new AlarmFileModel();
				string name = Path.GetFileNameWithoutExtension(path);
				byte[] bytes = KDImage.DecodeToBytes(path);
				if (bytes != null && bytes.Length != 0)
				{
					image.Name = "image";
					image.FileBytes = bytes;
					image.FileName = name + ".jpg";
					image.ContentType = "image/jpeg";
					files.Add(image);
				}
			}

			foreach (string path in paths.Where(p => p.EndsWith(".mp4", StringComparison.OrdinalIgnoreCase)))
			{
				AlarmFileModel video = new AlarmFileModel();
				string name = Path.GetFileNameWithoutExtension(path);
				byte[] bytes = File.ReadAllBytes(path);
				video.Name = "video";
				video.FileBytes = bytes;
				video.FileName = name + ".mp4";
				video.ContentType = "video/mp4";
				files.Add(video);
			}

			return files;
		}

		#region 附件上传

		/// <summary>
		/// 变更顾客余额
		/// </summary>
		[Execution(When.Once)]
		[To(LogTo.NLog)]
		[Description("变更顾客余额")]
		public void UploadCustMoney(Entity.RechangeInfoHisEntity entity)
		{
			if (Weighing.Comm.Extensions.IsEmpty(GetTokenForHeader())) RefreshTokenV1();
			PresetInfoBLL presetInfoBLL = customerBll;
			PresetInfoEntity presetInfo = presetInfoBLL.Get(a => a.Field2 == entity.CustName);

			if (presetInfo == null)
			{
				LogHelper.Trace($"顾客取卡余额变动{entity.CustName},无配置计划");
				return;
			}

			string id = presetInfo.Field9;
			if (id.IsEmpty())
			{
				id = presetInfo.Field1;
			}

			Dictionary<string, object> post3 = new Dictionary<string, object>()
			{
				["cardNo"] = id,
				["rechangeValue"] = entity.RechangeValue,
				["type"] = 0,
				["id"] = entity.F_HisId,
				["currentBlance"] = entity.CurrentAmount - entity.RechangeValue,
				["memo3"] = entity.Memo2
			};


			try
			{
				string url = $"{platformUrl.TrimEnd('/')}/{custMoneyUploadPath}";

				string result = this.Post(url, GetTokenForHeader(), post3, false);


				if (string.IsNullOrEmpty(result)) return;

				JObject reJson = JObject.Parse(result);
				if (reJson["code"].ToString() == "1")
				{
					RechangeInfoHisBLL.Instance.Execute("$更新管理平台记录为已上传,ID={id}", entity.F_HisId);
					processLogger.Trace("顾客余额变动");
				}
				else
				{
					RefreshTokenV1();
					errorLogger.Trace("换卡信息上传TaoYun失败:" + reJson["msg"]?.ToString());
				}
			}
			catch (Exception ex)
			{
				RefreshTokenV1();
				errorLogger.Trace("换卡信息上传TaoYun失败:" + ex.Message);
			}
		}
		#endregion 附件上传

		#region 三方地磅图片上传
		/// <summary>
		/// 生成远程图片缩略图并更新计划图片标志
		/// </summary>
		private void MakeCarPlanThumbnail(string url, string savePath, string carNum)
		{
			try
			{
				ImageHelper.MakeRemoteThumbnailImage(url, savePath, 1280, 1024);
				if (File.Exists(savePath))
				{
					car_planBLL.Instance.Execute("更新指定计划的图片存在标志", carNum);
				}
				else
				{
					LogHelper.Error("下载计划照片失败", url, savePath, carNum);
				}
			}
			catch (Exception ex)
			{
				car_planBLL.Instance.Execute("标记为计划没有照片没有视频", carNum);
				LogHelper.Error("下载计划照片异常", ex);
			}
		}
		/// <summary>
		/// [根据计划]获取照片下载链接:19年2月份页面展示图片特供
		/// </summary>
		[Execution(When.Once)]
		[To(LogTo.NLog)]
		[Description("同步堵塞]下载照片并上传至服务端")]
		private void DownloadPic(string carNum)
		{
			string curUrl = $"{platformUrl.TrimEnd('/')}/{carPlanPicturePath}";
			Dictionary<string, object> post = new Dictionary<string, object>();
			post.Add("guid", carNum);
			CheckTokenV1();
			string result = HttpHelper.Post(curUrl, GetTokenForHeader(), post, false, false);
			if (Weighing.Comm.Extensions.IsEmpty(result)) { LogHelper.Error("正在下载远程视频,远程服务器访问失败,请检查远程连接:", curUrl); return; }
			LogHelper.Debug("下载计划照片返回：" + result);
			if (result.Contains("token"))
			{
				SetToken(string.Empty);
				downloadPic(carNum);
			}
			CarPlanImage carPlanImage = Json.ToObject<CarPlanImage>(result);

			if (carPlanImage != null && carPlanImage.code == 0)
			{
				if (carPlanImage.data.imageList.Count > 0)
				{
					int downFlag = 0;
					foreach (ImageModel item in carPlanImage.data.imageList)
					{
						//本地保存文件路径
						string savePath = Options.PicturePath + @"\" + carNum + @"\";

						if (!Directory.Exists(savePath))
						{
							Directory.CreateDirectory(savePath);
						}

						string pathName = savePath + carNum + "_" + item.filename;
						if (!IsPathInsideFolder(pathName, savePath))
						{
							LogHelper.Error("计划照片文件名无效", item.filename, carNum);
							continue;
						}
						if (!File.Exists(pathName))
						{
							LogHelper.Debug($"正在下载磅站图片：远程文件路径{item.url},下载至路径", pathName);
							Task t = Task.Run(() => Weighing.Comm.HttpHelper.Download(item.url, pathName));
						}

						//如果下载完毕
						if (downFlag >= carPlanImage.data.imageList.Count && downFlag > 0)
						{
							//更新指定计划的图片存在标志
							car_planBLL.Instance.Execute("更新指定计划的图片存在标志", carNum);
						}
						downFlag++;
					}
				}
				else
				{
					car_planBLL.Instance.Execute("标记为计划没有照片没有视频", carNum);
				}

			}
		}
		#endregion 三方地磅图片上传

		/// <summary>
		/// 判断文件路径是否位于指定目录之内
		/// </summary>
		private static bool IsPathInsideFolder(string path, string folder)
		{
			try
			{
				string fullPath = Path.GetFullPath(path);
				string baseDir = Path.GetFullPath(folder);
				if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					baseDir += Path.DirectorySeparatorChar;
				}
				return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
