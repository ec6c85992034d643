/*
 * Keeps a table of placeholder values for a video overlay text and sends the rendered text to open
 * video windows through HIKHelper.SetOSD. The single instance is built at type initialization. It
 * takes the names ExtractPairSignWords finds between [ and ] in options.VideoOverlayText, seeds
 * each from the SysOptions property of that name, and subscribes to the weighbridge service and
 * three main-form events. Opening a window records its index, draws it at once and starts a 500 ms
 * timer that redraws every recorded window. Weight messages and combo box changes update values
 * between redraws. dict and indexlist are guarded by _locker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Weighing;
using Timer = System.Timers.Timer;

/// <summary>
/// 视频水印管理实体类
/// </summary>
public sealed class OverlayController
{
    private readonly Dictionary<string, string> dict;

    /// <summary>
    /// 当前所有显示的窗口的索引集合
    /// </summary>
    private List<int> indexlist;

    private readonly SysOptions options;
    private readonly Timer tmr;

    /// <summary>
    /// 私有化默认构造函数
    /// </summary>
    private OverlayController()
    {
        options = OptionsHelper.Options;

        // Each bracketed name must be a public instance property of SysOptions; otherwise
        // GetProperty returns null and GetValue throws during type initialization. Values become
        // strings through + "". Keys compare case-insensitively, but Distinct does not, so two
        // names differing only in case make ToDictionary throw.
        dict = options.VideoOverlayText.ExtractPairSignWords('[', ']').Distinct()
            .ToDictionary(x => x,
                x =>
                    typeof(SysOptions).GetProperty(x, BindingFlags.Public | BindingFlags.Instance).GetValue(options,
                        null) + "", StringComparer.OrdinalIgnoreCase);
        
        // The main form must already be open when the instance is created, because the
        // subscriptions below call into sf.
        var sf = Application.OpenForms["MainForm"] as WeighingMainForm;

        indexlist = new List<int>();
        // System.Timers.Timer raises Elapsed on a thread-pool thread. It starts disabled until a
        // window opens.
        tmr = new Timer
        {
            Enabled = false,
            Interval = 500
        };
        tmr.Elapsed += Tmr_Elapsed;

        if (dict.ContainsKey("StationName"))
            SetOverlayValue("StationName", options.StationName);
        if (dict.ContainsKey("stationid"))
            SetOverlayValue("stationid", options.stationid);
        if (dict.ContainsKey("LaneNum"))
            SetOverlayValue("LaneNum", options.LaneNum);
        WeighbridgeService.GetInstance().AddMessageReceived(ValueChanged);
        //订阅事件
        sf.AddUploadCompleted(EvtHikOpen);
        sf.AddStatusChanged(EvtHikClose);
        sf.AddUploadStarted(ControlChanged);
    }

    /// <summary>
    /// 实例化一个私有的静态的当前类的对象
    /// </summary>
    private static OverlayController _instance = new OverlayController();

    //创建一个标识确保线程同步
    private static readonly object locker = new object();

    /// <summary>
    ///     回去类的唯一实例(在此方式下为线程安全的)
    /// </summary>
    /// <returns></returns>
    public static OverlayController GetInstance()
    {
        return _instance;
    }

    private readonly object _locker = new object(); //锁，确保线程安全

    private void Tmr_Elapsed(object sender, EventArgs e)
    {
        // The timer is held off during drawing so that ticks do not overlap.
        tmr.Enabled = false; //定时关闭
       
        ShowOSD();

        tmr.Enabled = true; //重新打开
    }

    private void ValueChanged(object sender, EventArgs e)
    {
        if (!options.EnableVideoWaterMark) return; //不使能显示动态水印就返回

        if (!dict.ContainsKey("VehicleId")) return;
        var e2 = e as ProbeEventArgs;
        // The key is skipped unless the overlay text names VehicleId. The value comes from the
        // message's GetAmount.
        SetOverlayValue("VehicleId", e2.GetAmount().ToString());
    }

    private void ControlChanged(object sender, EventArgs e)
    {
        if (!options.EnableVideoWaterMark) return; //不使能显示动态水印就返回
        if (!(sender is ComboBox)) return;
        var ct = sender as ComboBox;
        var txt = ct.Text;
        if (string.IsNullOrWhiteSpace(txt)) return;
        // For example, a combo named cmbGoodsName updates the key GoodsName. VehicleId is left to
        // the weighbridge messages.
        var varible = ct.Name.Replace("cmb", string.Empty);
        if (varible == "VehicleId") return;
        if (dict.ContainsKey(varible)) SetOverlayValue(varible, txt);
    }

    private void EvtHikOpen(object sender, EventArgs e)
    {
        if (!options.EnableVideoWaterMark) return; //不使能显示动态水印就返回

        if (e is DataEventArgs _args)
        {
            // The timer is enabled for any DataEventArgs message, before the message text is
            // checked.
            tmr.Enabled = true;
            var param = GetParam();
            if (_args.Message.Contains("evtHikOpen"))
            {
                var index = (_args.Data.ToInt32());
                lock (_locker)
                {
                    if (!indexlist.Contains(index))
                    {
                        indexlist.Add(index);
                        // The new window is drawn immediately with text computed before the lock,
                        // rather than waiting for the next tick.
                        Tmr_Elapsed("evtHikOpen", index, param);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 关闭视频
    /// </summary>
    private void EvtHikClose(object sender, EventArgs e)
    {
        if (!options.EnableVideoWaterMark) return; //不使能显示动态水印就返回

        if (e is DataEventArgs _args)
            if (_args.Message.Contains("evtHikOpen"))
            {
                var index = (_args.Data.ToInt32());
                lock (_locker)
                {
                    if (indexlist.Contains(index))
                    {
                        indexlist.Remove(index);
                        if (indexlist.Count == 0) tmr.Enabled = false; //定时关闭
                        // The timer stops once no windows remain. The closed index is sent an
                        // empty string array.
                        Tmr_Elapsed("evtHikOpen", index, new string[0]);
                    }
                }
            }
    }

    public void SetOverlayValue(string key, string value)
    {
        lock (_locker)
            dict[key] = value;
    }

    private void ShowOSD()
    {
        if (dict == null || dict.Count < 1) return;
        var HikTxtParam = GetParam();

        lock (_locker)
            foreach (var index in indexlist)
                HIKHelper.SetOSD(HikTxtParam, index);
    }

    private void Tmr_Elapsed(string varible, object value, string[] HikTxtParam)
    {
        if (HikTxtParam == null) return;
        if (varible.Contains("evtHikOpen")) HIKHelper.SetOSD(HikTxtParam, value.ToInt32());
    }

    /// <summary>
    /// Placeholders are replaced literally, case-sensitively, using each key's stored casing. For
    /// example, "[StationName] [VehicleId]" with values A and 12 becomes "A 12". CRLF pairs become
    /// spaces, and the result is returned as a single-element array.
    /// </summary>
    private string[] GetParam()
    {
        var tmp = options.VideoOverlayText;
        lock (_locker)
            foreach (var item in dict.Keys) tmp = tmp.Replace("[" + item + "]", dict[item]);
        var shows = tmp.Replace("\r\n", " ");
        return new[] {shows};
    }
}
