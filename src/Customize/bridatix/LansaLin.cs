/*
 * After each save, this code looks up the weighing record by serial number and sends the plate,
 * weighing time and weight to the configured endpoint as a GET query, then logs the reply. The
 * address is an option shared with the settings form through the single Instance.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;


using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using Weighing;

namespace Customize.bridatix
{
	[CustomizeKey("539AD5B9-4C74-41C0-B4B3-7F9AB46BC1AB", "bridatix")]
	public class LansaLin : CustomizerBase
	{
		/// <summary>
		/// The private constructor makes Instance the only object.
		/// </summary>
		LansaLin()
		{
		}
		public static readonly LansaLin Instance = new LansaLin();
		string apiZHJGSendWeight;
		[Option("ApiZHJGSendWeight")]
		public string ApiZHJGSendWeight
		{
			get { return apiZHJGSendWeight; }
			set { apiZHJGSendWeight=value; }
		}

		weight_informationBLL weightBLL = weight_informationBLL.Instance;

		#region 称重单上传
		/// <summary>
		/// This always returns null. Any exception is logged rather than thrown, so it never
		/// reaches the caller.
		/// </summary>
		public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
		{
			CustomizeSavedResponse result = null;
			try
			{
				SendWeighData(serialNumber);
			}
			catch (Exception ex)
			{
				ErrorLog($"{CustomizerName}定制逻辑出错:{ex.Message}");
			}
			return result;
		}

		void SendWeighData(string serialNumber)
		{
			if (!string.IsNullOrWhiteSpace(ApiZHJGSendWeight))
			{
				if (!string.IsNullOrWhiteSpace(serialNumber))
				{
					try
					{
						weight_informationEntity entity = weightBLL.GetModelByNo(serialNumber);
						if (entity != null)
						{
							string url;
							//发送称重单上传接口给珠海建工服务器
							decimal? weight = entity.weighing_time == entity.gross_weight_time? entity.gross_weight : entity.tare_weight;
							if(entity.unit1 == "千克")
							{
								// Kilogram readings are sent as tonnes, so 12500 becomes 12.500.
								weight = weight * 0.001M;
							}
							var data = $"cph={entity.car_number}&jlsj={entity.weighing_time}&shuju={weight}";
							url = HttpHelper.Get($"{this.ApiZHJGSendWeight}?{data}");
							TraceLog($"发送接口：{data}；响应:{url}");
							if (!string.IsNullOrWhiteSpace(url))
							{
								ApiResp resp = url.DeserializeObject<ApiResp>();
								if (resp?.Code == 0)
								{
									TraceLog("调用珠海建工接口成功");
								}
								else
								{
									TraceLog($"调用珠海建工接口失败：{resp?.Message}");
								}
							}
							else
							{
								TraceLog($"调用珠海建工接口失败：没有返回值");
							}
						}
					}
					catch (Exception)
					{
						TraceLog($"{CustomizerName}定制逻辑出错:SaveDataToExcel参数不能为空");
					}
				}
				else
				{
					TraceLog($"{CustomizerName}定制逻辑出错:发送称重单参数不能为空");
				}
			}
			else
			{
				TraceLog($"{CustomizerName}定制逻辑错误:发送称重单服务器地址未设置");
			}
		}

		sealed class ApiResp
		{
			/// <summary>
			/// Code starts at -1, so a reply without Code fails the == 0 check, just as a null
			/// result does.
			/// </summary>
			public int Code = -1;
			public object Message;
		}
		#endregion
	}
}
