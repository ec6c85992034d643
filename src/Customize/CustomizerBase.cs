/*
 * Provides the base for customer-specific extensions. It finds an extension type in
 * CustomizeBll.dll by its CustomizeKeyAttribute key, wires the extension's trace and error
 * logging, and runs a one-time UI setup. It also drives a periodic timer whose default work is
 * re-uploading. The main page calls the virtual hooks at points in the weighing, plate, card,
 * saving and gate flow; the base versions mostly do nothing or return null, so subclasses override
 * only what they need. A MemoryCache suppresses repeated identical log messages for a few seconds,
 * and OrderInfo and CurrentCarInfo hold per-weighing state until Reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data;
using Weighing;
using System.IO;
using System.Collections.Concurrent;
using Weighing.Entity;
using System.Reflection;
using System.Diagnostics;
using Weighing.BLL;
using System.Runtime.Caching;
using System.Timers;

namespace Customize
{
	/// <summary>
	/// 客户定制功能基类
	/// </summary>
	public abstract class CustomizerBase : IDisposable, ICustomize, IOptions
	{
		#region 私有变量
		/// <summary>
		/// Starts disabled with a 60-second period; the constructor enables it after options are
		/// loaded, and the TimerInterval setter rewrites the period in milliseconds.
		/// </summary>
		private readonly System.Timers.Timer timer = new System.Timers.Timer() { Interval = 60000, Enabled = false };
		/// <summary>
		/// Keys are prefixed log messages; an entry's presence means the same message was logged
		/// recently, which is how TraceLog, ErrorLog and DBLog drop repeats.
		/// </summary>
		public readonly MemoryCache Cache = new MemoryCache("customerBase");
		/// <summary>
		/// 主界面按钮
		/// </summary>
		private readonly IEnumerable<Button> mainButtons;
		/// <summary>
		/// 上次补传时间
		/// </summary>
		private DateTime lastReUploadTime;
		/// <summary>
		/// 主窗口
		/// </summary>
		private IMain imain;

		/// <summary>
		/// 称重过程中保存订单信息，方便其它交互查看
		/// </summary>
		private ConcurrentDictionary<string, object> orderInfo;

		/// <summary>
		/// 客户定制功能模块键值
		/// </summary>
		private readonly string customizerKey;
		/// <summary>
		/// 客户定制名称
		/// </summary>
		private readonly string customizerName;

		private CarInfoX _currentCarInfo;

		/// <summary>
		/// Checked on every timer tick by OnTimer; while false, ticks do nothing in the base class.
		/// </summary>
		private bool _ReuploadEnable;
		/// <summary>
		/// Period in seconds; it stays in step with timer.Interval only through the TimerInterval
		/// setter.
		/// </summary>
		private int _timerInterval;


		#endregion

		#region 构造函数
		public CustomizerBase()
		{
			// Starts one hour before construction; here it is only exposed through
			// LastReUploadTime.
			lastReUploadTime = DateTime.Now.AddHours(-1); // 上次补传时间
			orderInfo = new ConcurrentDictionary<string, object>();
			_currentCarInfo = new CarInfoX();
			_timerInterval = 60;

			// 获取客户关键特性
			var attr = GetType().GetCustomAttribute(typeof(CustomizeKeyAttribute)) as CustomizeKeyAttribute;
			// A subclass without CustomizeKeyAttribute leaves both key and name null;
			// CustomizerName is also the ini section used by InitUIMenu.
			customizerKey = attr?.Key;
			customizerName = attr?.Name;

			// Options are checked and loaded before the timer is enabled and before InitUI runs.
			OptionsHelper.CheckDupOptions(this);
			OptionsHelper.LoadOptions(this);
			timer.Elapsed += 计时器执行;
			timer.Enabled = true;
			// The trace sink is chosen once here; changing SaveCustomizeLogInTrace later neither
			// adds nor removes this handler.
			if (Options.SaveCustomizeLogInTrace)
			{
				TraceLogHandler += Weighing.LogHelper.Trace;
			}
			// Each trace goes to the customize log, and each error goes to both the customize log
			// and the error log.
			TraceLogHandler += Weighing.LogHelper.Customize;
			ErrorLogHandler += Weighing.LogHelper.Customize;
			ErrorLogHandler += Weighing.LogHelper.Error;

			// 初始化UI菜单
			InitUIMenu();

		}

		#endregion

		#region 委托事件
		/// <summary>
		/// Trace日志
		/// </summary>
		public event Action<string> TraceLogHandler;
		/// <summary>
		/// Error日志
		/// </summary>
		public event Action<string> ErrorLogHandler;
		/// <summary>
		/// 主页面Menu按钮点击事件
		/// </summary>
		public event EventHandler MainButtonClickHandler;

		/// <summary>
		/// 主页面Menu按钮点击事件
		/// </summary>
		protected virtual void OnMainButtonClick(object sender, EventArgs e)
		{
			MainButtonClickHandler?.Invoke(sender, e);
		}

		#endregion

		#region 属性
		public virtual Form SettingForm
		{
			get
			{
				Form form = null;

				// 搜索当前命名空间下能转Form的类型
				string currNameSpace = GetType().Namespace;
				// Scans every type in the subclass's own assembly for a concrete Form subclass
				// declared in the same namespace as the customizer.
				var currAssType = Assembly.GetAssembly(GetType()).GetTypes().Where(
					L => L.IsClass && !L.IsAbstract && L.IsSubclassOf(typeof(Form)) && L.Namespace == currNameSpace
					);

				// No match returns null, and two or more matches throw. A single match is created
				// fresh on every read through its parameterless constructor, so two reads give two
				// separate forms.
				if (currAssType != null && currAssType.Count() > 0)
				{
					if (currAssType.Count() == 1)
					{
						form = Activator.CreateInstance(currAssType.FirstOrDefault()) as Form;
					}
					else
					{
						throw new System.Exception(CustomizerName + " 名称空间下存在多个Form，无法创建SettingForm");
					}
				}

				return form;
			}
		}

		public virtual IEnumerable<Button> MainButtons
		{
			get
			{
				return mainButtons;
			}
		}

		/// <summary>
		/// 系统选项
		/// </summary>
		public SysOptions Options
		{
			get
			{
				// Returns the shared SysOptions singleton, so every customizer reads the same
				// settings object.
				return SysOptions.Instance;
			}
		}

		/// <summary>
		/// 上次补传时间
		/// </summary>
		public DateTime LastReUploadTime { get => lastReUploadTime; protected set => lastReUploadTime = value; }
		/// <summary>
		/// 主窗口
		/// </summary>
		public IMain IMain { get => (imain = imain ?? Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(L => L is IMain) as IMain); set => imain = value; }
		/// <summary>
		/// 中间数据
		/// </summary>
		public ConcurrentDictionary<string, object> OrderInfo { get => orderInfo; protected set => orderInfo = value; }
		/// <summary>
		/// 客户定制功能模块键值
		/// </summary>
		public string CustomizerKey => customizerKey;
		/// <summary>
		/// Taken from CustomizeKeyAttribute.Name; used as the ini section in InitUIMenu and as the
		/// prefix of timer and setting-form error messages.
		/// </summary>
		public string CustomizerName => customizerName;

		/// <summary>
		/// 获取定制化实体类库
		/// </summary>
		public static string CustomizeDll => Application.StartupPath + @"\CustomizeBll.dll";


		/// <summary>
		/// 当前车辆信息（补约后再用）
		/// </summary>
		public CarInfoX CurrentCarInfo { get => _currentCarInfo; set => _currentCarInfo = value; }

		/// <summary>
		/// 是否重传已上传数据
		/// </summary>
		[OptionAttribute("CustomizeReUploadEnable")]
		public bool ReuploadEnable { get => _ReuploadEnable; set => _ReuploadEnable = value; }

		/// <summary>
		/// 定时器周期（秒）
		/// </summary>
		[OptionAttribute("CustomizeUploadInterval")]
		public int TimerInterval
		{
			get => _timerInterval;
			set
			{
				// Zero or negative values are ignored and keep the previous period; for example 30
				// sets the timer to 30000 ms, while 0 leaves it unchanged.
				if (value > 0)
				{
					_timerInterval = value;
					timer.Interval = _timerInterval * 1000;
				}
			}
		}


		#endregion

		#region 方法
		/// <summary>
		/// 计时器加载，返回5秒后的计时时间
		/// </summary>
		/// <returns></returns>
		private DateTimeOffset Now30()
		{
			// Gives the absolute expiry for TraceLog and ErrorLog cache entries, five seconds from
			// now, so an identical message is suppressed for that long.
			return DateTime.Now.AddSeconds(5);
		}

		/// <summary>
		/// 获取客户定制化特性
		/// </summary>
		/// <returns></returns>
		public static IEnumerable<CustomizeKeyAttribute> LoadCustomerKeys()
		{
			List<CustomizeKeyAttribute> keys = new List<CustomizeKeyAttribute>();

			try
			{
				// A missing DLL yields an empty list without any log entry.
				if (File.Exists(CustomizeDll))
				{
					// Each type that carries CustomizeKeyAttribute directly (inherit false)
					// contributes its attribute to the list.
					Assembly customizer = Assembly.LoadFrom(CustomizeDll);
					// 1 获取Customer特性（属性）
					foreach (var Ty in customizer.GetTypes())
					{
						// 是否定制类, 没有重复的Key值
						var attr = Ty.GetCustomAttribute(typeof(CustomizeKeyAttribute), false) as CustomizeKeyAttribute;
						if (attr != null)
						{
							keys.Add(attr);
						}
					}
					// Counts keys claimed by more than one type; the assert only fires in debug
					// builds, so release builds return duplicates as found.
					var duplicateKeyCount = keys.GroupBy(L => L.Key).Where(L => L.Count() > 1).ToDictionary(L => L.Key, L => L.Count()).Count();
					Debug.Assert(duplicateKeyCount == 0);
				}
			}
			catch(Exception exi)
			{
				// On failure, the keys collected before the exception are still returned.
				Weighing.LogHelper.Error("获取客户定制特性失败：" + exi.Message);
			}

			return keys;
		}
		/// <summary>
		/// With Conditional DEBUG, calls to this method are removed from non-debug builds.
		/// </summary>
		[Conditional("DEBUG")]
		private static void OutputCustomerKeys(IEnumerable<CustomizeKeyAttribute> keys)
		{
			if (keys != null && keys.Count() > 0)
			{
				try
				{
					// Writes only when the directory two levels above the working directory has
					// the name checked here, so nothing is written from other layouts.
					if (Path.GetFullPath(@"..\..").Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault() == "ZC")
					{
						var filePath = Path.GetFullPath(@"..\..\Customize\CustomersKey.cs");
						// Each key becomes one line of the form key,// name, and the whole file is
						// replaced.
						var lines = keys.Select(L => $"{L.Key},// {L.Name}");
						File.WriteAllLines(filePath, lines);
					}

				}
				catch (Exception exi)
				{
					Console.WriteLine(exi.Message);
				}
			}
		}

		[Conditional("DEBUG")]
		private static void Demo()
		{
			try
			{
				var formType = typeof(Form);
				// Collects the names of all Form subclasses in the DLL, sorted by name, into a
				// text file relative to the working directory.
				var listx = Assembly.LoadFrom(CustomizeDll).GetTypes().Where(L => L.IsSubclassOf(formType)).OrderBy(L => L.Name).Select(L => L.Name);
				if (listx != null && listx.Count() > 0)
				{
					File.WriteAllLines(@"..\..\Customize\Forms.txt", listx);
				}
			}
			catch (Exception exi)
			{
				Console.WriteLine(exi.Message);
			}
		}

		/// <summary>
		/// 加载指定客户定制功能模块
		/// </summary>
		/// <param name="customizerKey"></param>
		/// <returns></returns>
		public static CustomizerBase LoadCustomizer(string customizerKey)
		{
			// Returns null when the key is blank, the DLL is missing, no type carries the key, or
			// loading throws, in which case the error is logged.
			CustomizerBase customizer = null;
			if (!string.IsNullOrWhiteSpace(customizerKey))
			{
				try
				{
					if (File.Exists(CustomizeDll))
					{
						Type[] types = Assembly.LoadFrom(CustomizeDll).GetTypes();
						for (int nIndex = 0; nIndex < types.Length; nIndex++)
						{
							var ty = types[nIndex];
							var key = (ty.GetCustomAttribute(typeof(CustomizeKeyAttribute), false) as CustomizeKeyAttribute)?.Key;
							// The first type whose own attribute key matches wins; the loop stops
							// there whether or not an instance is produced.
							if (key == customizerKey)
							{
								// 搜索Instance属性和变量
								customizer = ty.GetProperties(BindingFlags.Static | BindingFlags.Public).FirstOrDefault(L => L.PropertyType == ty)?.GetGetMethod().Invoke(null, null) as CustomizerBase;
								if (customizer == null)
								{
									customizer = ty.GetFields(BindingFlags.Static | BindingFlags.Public).FirstOrDefault(L => L.FieldType == ty)?.GetValue(null) as CustomizerBase;
								}
								if (customizer == null)
								{
									customizer = ty.GetMethods(BindingFlags.Static | BindingFlags.Public).FirstOrDefault(L => L.ReturnType == ty)?.Invoke(null, null) as CustomizerBase;
								}
								if (customizer != null)
								{
									break;
								}
								// With no such member a new instance is created; nonPublic true
								// allows a private or protected parameterless constructor. A type
								// not derived from CustomizerBase gives null through the as cast.
								customizer = Activator.CreateInstance(ty, true) as CustomizerBase;
								break;
							}

						}
					}
				}
				catch (Exception exi)
				{
					Weighing.LogHelper.Error("加载定制特性失败：" + customizerKey + " - " + exi.Message);
				}
			}
			return customizer;
		}

		/// <summary>
		/// 初始化UI界面
		/// </summary>
		/// <returns></returns>
		public virtual bool InitUI()
		{
			// Returning false keeps InitUIMenu from marking the UI as initialised.
			return false;
		}
		/// <summary>
		/// 定时器周期工作
		/// 默认行为：掉线补传
		/// </summary>
		protected virtual void OnTimer()
		{
			// Runs on a thread-pool thread raised by System.Timers.Timer, not on the UI thread.
			if (ReuploadEnable)
			{
				ReUpload();
			}
		}
		/// <summary>
		/// 掉线补传
		/// </summary>
		public virtual void ReUpload()
		{

		}

		public virtual void Reset()
		{
			// Drops the car and order data gathered so far; a new CarInfoX replaces the old object
			// rather than clearing it.
			CurrentCarInfo = new CarInfoX();
			OrderInfo.Clear();
		}


		/// <summary>
		/// 称重或分析完成后，由主页面调用
		/// </summary>
		/// <param name="weight">当前的吨位</param>
		public virtual CustomizeResponse MeterWeightHandler(float weight)
		{
			return null;
		}
		public virtual CustomizePlateResponse BeforeTheProcess(PlateInfo info)
		{
			return null;
		}
		/// <summary>
		/// 状态改变处理
		/// </summary>
		/// <param name="oldStep"></param>
		/// <param name="newStep"></param>
		public virtual void StepChangeHandler(int bridgeId, ProcessStep oldStep, ProcessStep newStep)
		{

		}
		/// <summary>
		/// 处理检斤字段的文本变化，合刷卡的情况
		/// </summary>
		/// <param name="field"></param>
		/// <param name="text"></param>
		public virtual void FieldTextChangeHandler(string field, string text)
		{

		}
		/// <summary>
		/// 收到二维码
		/// </summary>
		/// <param name="qrCode"></param>
		/// <returns></returns>
		public virtual CustomizeResponse OnQRCodeReceived(string qrCode)
		{
			return null;
		}
		/// <summary>
		/// 行车记录完成
		/// </summary>
		/// <param name="pi"></param>
		public virtual CustomizePlateResponse AfterNewPlate(PlateInfo pi)
		{
			return null;
		}
		/// <summary>
		/// 定制处理刷卡事件
		/// </summary>
		/// <param name="cardId"></param>
		/// <returns></returns>
		public virtual CustomizePlateResponse ProcessAfterNewCard(string cardId)
		{
			// Unlike most hooks, returns an empty response object rather than null.
			return new CustomizePlateResponse();
		}
		public virtual void AfterWeighDataObsoleted(string serialNumber)
		{
		}
		public virtual void AfterWeighDataEdited(string serialNumber)
		{
		}
		public virtual void AfterWeighDataDeleted(string serialNumber)
		{
		}
		// Called before the weigh record is written; the settings dialog defaults to SettingForm.
		public virtual void DataProcessBeforSaving(Dictionary<string, object> dic)
		{
		}
		public virtual void ShowSettingDialog()
		{
			// Does nothing when SettingForm finds no form; otherwise a fresh form is built for
			// each call and shown modally.
			SettingForm?.ShowDialog();
		}
		/// <summary>
		/// 处理称重数据事件
		/// </summary>
		/// <param name="weight"></param>
		/// <param name="dic"></param>
		public virtual void AfterWeighing(double weight, Dictionary<string, string> dic)
		{

		}
		/// <summary>
		/// 称重前事件
		/// </summary>
		/// <returns></returns>
		public virtual CustomizeResponse BeforeWeighing(WeighEventArgs e)
		{
			return null;
		}
		/// <summary>
		/// 用于合并数据时，重新计算合并后的数据时客户定制使用的
		/// </summary>
		/// <param name="carNumber"></param>
		/// <returns></returns>
		public virtual CustomizeResponse CheckCarPlanHandler(string carNumber)
		{
			return null;
		}
		/// <summary>
		/// 判断车牌号是否一致，是否匹配，
		/// 首先按选项的配置检查
		/// 然后交给客户检查
		/// 在此项以后处理什么东西都行
		/// 这个功能可能在没有称重记录的情况下使用，
		/// </summary>
		/// <param name="dtPlan"></param>
		public virtual void BeforeCarPlanMatch(DataRow dtPlan)
		{

		}
		/// <summary>
		/// 称重稳定后调用
		/// 异常自己处理，不要让异常传递到此处
		/// </summary>
		public virtual void ProcessAfterWeightStable(double weight, CarInfo carInfo)
		{

		}
		/// <summary>
		/// 保存后放不放行
		/// </summary>
		/// <param name="serialNumber"></param>
		/// <returns></returns>
		public virtual bool IsOpenGateAfterSaved(string serialNumber)
		{
			// By default the gate may open after every save.
			return true;
		}

		/// <summary>
		/// 获取定制化的支付金额
		/// </summary>
		/// <returns></returns>
		public virtual decimal? GetPaymentAmount()
		{
			return null;
		}

		/// <summary>
		/// 数据保存前的定制处理
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		public virtual CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
		{
			return null;
		}

		/// <summary>
		/// 保存数据后调用，或后台补传数据时调用
		/// 可能会修改原来的称重数据
		/// </summary>
		/// <param name="serialNumber"></param>
		public virtual CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
		{
			return null;
		}

		/// <summary>
		/// IsOpenGateAfterSaved for callers that await it.
		/// </summary>
		public virtual Task<bool> IsOpenGateAfterSavedAsync(string serialNumber)
		{
			// The async variants run the synchronous hook on the calling thread and wrap its
			// result in a completed task.
			return Task.FromResult(IsOpenGateAfterSaved(serialNumber));
		}

		/// <summary>
		/// ProcessAfterSaving for callers that await it.
		/// </summary>
		public virtual Task<CustomizeSavedResponse> ProcessAfterSavedAsync(string serialNumber)
		{
			return Task.FromResult(ProcessAfterSaving(serialNumber));
		}

		/// <summary>
		/// AfterNewPlate, for a plate given as text, for callers that await it.
		/// </summary>
		public virtual Task<CustomizePlateResponse> ProcessAfterNewPlateAsync(string plate)
		{
			// Builds a PlateInfo with only Plate set before calling AfterNewPlate.
			return Task.FromResult(AfterNewPlate(new PlateInfo { Plate = plate }));
		}

		public virtual CustomizeResponse BeforeLeaving(string sn)
		{
			return null;
		}

		/// <summary>
		/// The loading of this customizer's options (OptionsManager.TryGetOpenOptionLoadTask).
		/// </summary>
		public CustomizeOptionsManager OptionsManager { get; } = new CustomizeOptionsManager();

		public int SaveDBOptions()
		{
			// Writes the current option values back through OptionsHelper and returns its result.
			return OptionsHelper.SaveAllOptions(this);
		}

		public virtual IEnumerable<ToolStripMenuItem> GridMenus
		{
			get
			{
				return null;
			}
		}

		public virtual void MarkWeightData(DataGridView dgv, bool isMainPage)
		{
		}

		public virtual void HandleMqttMessage(string topic, string payload)
		{
		}

		public virtual void Dispose()
		{
			// Turns off re-uploading so later timer ticks skip ReUpload.
			ReuploadEnable = false;
		}

		#endregion

		#region 日志相关
		/// <summary>
		/// 记录追踪日志
		/// </summary>
		/// <param name="msg"></param>
		protected void TraceLog(string msg, bool ignoreInterval = false)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(msg))
				{
					// The prefix keeps trace, error and database entries apart in the shared
					// cache, so the same text can be logged once as each kind.
					var key = $"[Trace]{msg}";
					// ignoreInterval forces output even inside the five-second window, and the Set
					// below then restarts that window.
					if (ignoreInterval || !Cache.Contains(key))
					{
						Cache.Set(key, string.Empty, Now30());
						this.TraceLogHandler?.Invoke(msg);
					}
				}
			}
			catch (Exception exi)
			{
				// Failures in a log handler go to the console and error log and are not thrown to
				// the caller.
				Console.WriteLine(exi.Message);
				LogHelper.Error(exi.Message);
			}
		}
		/// <summary>
		/// 记录错误日志
		/// </summary>
		/// <param name="msg"></param>
		protected void ErrorLog(string msg)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(msg))
				{
					var key = $"[Error]{msg}";
					// Errors have no bypass, so the same text within five seconds is dropped.
					if (!Cache.Contains(key))
					{
						Cache.Set(key, string.Empty, Now30());
						this.ErrorLogHandler?.Invoke(msg);
					}
				}
			}
			catch (Exception exi)
			{
				Console.WriteLine(exi.Message);
			}
		}

		protected void DBLog(string msg)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(msg))
				{
					var key = $"[DBLog]{msg}";
					if (!Cache.Contains(key))
					{
						// Database log entries use a thirty-second window instead of the five
						// seconds from Now30.
						Cache.Set(key, string.Empty, DateTime.Now.AddSeconds(30));
						DayLogBLL.Instance.WriteLog(msg);
					}
				}
			}
			catch (Exception exi)
			{
				Console.WriteLine(exi.Message);
			}
		}

		#endregion

		#region 受保护的

		protected void ProcessMessages(string notifyMessage, string ledMessage, string voiceMessage)
		{
			// LED and voice output start on the thread pool without being awaited, so their
			// completion is not tied to this call; the notification is shown on the calling
			// thread.
			if (!string.IsNullOrWhiteSpace(ledMessage))
			{
				Task.Run(() => { IMain.ShowLedBroadCast(ledMessage); });
			}
			if (!string.IsNullOrWhiteSpace(voiceMessage))
			{
				Task.Run(() => { IMain.ShowMediaPlayMessage(voiceMessage); });
			}
			if (!string.IsNullOrWhiteSpace(notifyMessage))
			{
				IMain.ShowMsg(notifyMessage);
			}
		}

		#endregion

		#region 私有的

		/// <summary>
		/// Called from the base constructor, so an overriding InitUI runs before the derived
		/// class's constructor body.
		/// </summary>
		private void InitUIMenu()
		{
			try
			{
				// 界面功能只处理一次，以后就不要再增加了
				var iniFile = new IniFile(Application.StartupPath + @"/config.ini");
				var keyValue = CustomizerName;
				// The inited flag in config.ini, under a section named after CustomizerName,
				// limits setup to one successful run. It is written only when InitUI returns true,
				// so a declined setup is tried again on the next construction.
				if (!iniFile.Read<bool>(keyValue, "inited", false) && InitUI())
				{
					iniFile.Write(keyValue, "inited", true);
					// Refreshes the main form's field box only after a successful first setup, and
					// only if a main form is found.
					IMain?.RefreshFieldBox();
				}
			}
			catch (Exception exi)
			{
				ErrorLog(CustomizerName + " InitMenu Failure, " + exi.Message);
			}
		}
		private void 计时器执行(object sender, ElapsedEventArgs e)
		{
			var btimer = sender as System.Timers.Timer;
			// Disables the timer during the work so a slow OnTimer cannot overlap the next tick.
			// The finally block restarts it even after an exception, which is logged and not
			// rethrown, and the next tick then comes a full period later.
			btimer.Enabled = false;
			try
			{
				OnTimer();
			}
			catch (Exception exi)
			{
				LogHelper.Error(CustomizerName + " 定时处理失败: " + exi.Message);
			}
			finally
			{
				btimer.Enabled = true;
			}
		}


		#endregion

		#region 三方状态

		protected int SetZcUploadState(string sn, ThirdUploadState state)
		{
			// Stores the state as its integer value with an empty message string.
			return weight_informationBLL.Instance.SetZcUploadState(sn, (int)state, string.Empty);
		}

		#endregion
	}
}
