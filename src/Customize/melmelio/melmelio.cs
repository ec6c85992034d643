/*
 * Lets an operator edit three upload options on the shared ZenriMex instance and save them, and
 * uploads finished weighing records to an HTTP endpoint. Before a record is saved, ZenriMex adds
 * the device code to its data. On each ReUpload pass it first resets error states at most once
 * every five minutes, then fetches a batch of pending serial numbers. For each one, UploadWeight
 * loads the record, maps it to a WeightData payload and orders the two weighings by time. It then
 * attaches photos, posts the JSON and stores Success, Rejected or NoAnswer from the reply.
 */
using System.Linq;

namespace Customize.melmelio
{
    /// <summary>
    /// The form edits the ZenriMex singleton directly rather than a copy, so the upload code reads
    /// whatever values the Save button writes back.
    /// </summary>
    public class FormSetting : System.Windows.Forms.Form
    {
        private readonly Customize.melmelio.ZenriMex _options = Customize.melmelio.ZenriMex.Instance;

        public FormSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the current option values into the three controls once, when the form first
        /// loads.
        /// </summary>
        private void FormSetting_Load(object sender, System.EventArgs e)
        {
            this.chk上传.Checked = this._options.ReuploadEnable;
            this.txt上传接口.Text = this._options.ApiUpload;
            this.txt设备号.Text = this._options.DeviceCode;
        }

        /// <summary>
        /// The options are assigned to the singleton before SaveDBOptions runs, so the in-memory
        /// values change even when the save reports failure; the next upload pass then uses the new
        /// URL and device code either way.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this._options.ReuploadEnable = this.chk上传.Checked;
            this._options.ApiUpload = this.txt上传接口.Text;
            this._options.DeviceCode = this.txt设备号.Text;
            // A result above zero counts as success, and zero or a negative value shows the
            // failure message.
            var i = this._options.SaveDBOptions();
            if (i > 0)
            {
                System.Windows.Forms.MessageBox.Show("保存系统参数完成！");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("保存系统参数失败，请联系管理员！");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 2-column, 5-row grid with 40-pixel rows: the checkbox in row 0, the API URL in
        /// row 1, the device code in row 2 and Save in row 4, leaving row 3 empty; AutoScaleMode is
        /// None with a fixed 10pt font.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.lbl上传接口 = new System.Windows.Forms.Label();
            this.txt上传接口 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txt设备号 = new System.Windows.Forms.TextBox();
            this.chk上传 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button1.Location = new System.Drawing.Point(214, 185);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(101, 36);
            this.button1.TabIndex = 0;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lbl上传接口
            // 
            this.lbl上传接口.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl上传接口.AutoSize = true;
            this.lbl上传接口.Location = new System.Drawing.Point(3, 50);
            this.lbl上传接口.Name = "lbl上传接口";
            this.lbl上传接口.Size = new System.Drawing.Size(93, 20);
            this.lbl上传接口.TabIndex = 1;
            this.lbl上传接口.Text = "上传接口：";
            // 
            // txt上传接口
            // 
            this.txt上传接口.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt上传接口.Location = new System.Drawing.Point(102, 47);
            this.txt上传接口.Name = "txt上传接口";
            this.txt上传接口.Size = new System.Drawing.Size(325, 25);
            this.txt上传接口.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.txt设备号, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.button1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl上传接口, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txt上传接口, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chk上传, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(430, 247);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "设备号：";
            // 
            // txt设备号
            // 
            this.txt设备号.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt设备号.Location = new System.Drawing.Point(102, 87);
            this.txt设备号.Name = "txt设备号";
            this.txt设备号.Size = new System.Drawing.Size(325, 25);
            this.txt设备号.TabIndex = 4;
            // 
            // chk上传
            // 
            this.chk上传.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk上传.AutoSize = true;
            this.chk上传.Location = new System.Drawing.Point(102, 8);
            this.chk上传.Name = "chk上传";
            this.chk上传.Size = new System.Drawing.Size(84, 24);
            this.chk上传.TabIndex = 5;
            this.chk上传.Text = "自动上传";
            this.chk上传.UseVisualStyleBackColor = true;
            // 
            // FormSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(430, 247);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.Text = "设置界面";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lbl上传接口;
        private System.Windows.Forms.TextBox txt上传接口;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txt设备号;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk上传;
    }

    [CustomizeKey("F46537B2-950C-4E64-B511-A515336371C8", "melmelio")]
    public class ZenriMex : CustomizerBase
    {
        /// <summary>
        /// Supplies every record query and upload-state update used below.
        /// </summary>
        private readonly Weighing.BLL.weight_informationBLL _weight_InformationBLL = Weighing.BLL.weight_informationBLL.Instance;

        /// <summary>
        /// The private constructor makes Instance the only object, shared by the settings form and
        /// the upload loop.
        /// </summary>
        private ZenriMex()
        {
        }

        public static readonly ZenriMex Instance = new ZenriMex();

        /// <summary>
        /// 上传接口地址
        /// </summary>
        [Weighing.Option("TALVIMEX_ApiUpload")]
        public string ApiUpload { get; set; } = "http://weigh-upload.example/api/weight/upload";

        /// <summary>
        /// 设备号
        /// </summary>
        [Weighing.Option("TALVIMEX_DeviceCode")]
        public string DeviceCode { get; set; } = System.Guid.NewGuid().ToString("N");

        /// <summary>
        /// 称重入库前自定义处理方法，返回值<see cref="CustomizeResponse.Handled"/>表示中断后续逻辑
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            // Stores the configured device code under the "shebeihao" key of the record's data
            // dictionary before it is saved.
            args.DataDic["shebeihao"] = this.DeviceCode; //设备号
            return default;
        }

        /// <summary>
        /// 重新上传处理
        /// </summary>
        public override void ReUpload()
        {
            // Any exception from fetching the batch is logged here; failures for a single record
            // are caught inside UploadWeight, so one bad record does not stop the rest.
            try
            {
                // 每隔5分钟将超时上传的信息重新上传
                this.PreReUpload();

                var sns = this._weight_InformationBLL.GetZcUploadSerialNumbers(100, true, false);
                // A null or empty result skips the batch without logging.
                if ((sns != null) && (sns.Count() > 0))
                {
                    this.TraceLog($"搜索上传信息共{sns?.Count()}条");
                    foreach (var sn in sns)
                    {
                        // Records are uploaded one at a time, in the order returned.
                        this.UploadWeight(sn);
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.ErrorLog("上传时出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Steps in order: load the record, filter by status and age, map the fields, order the two
        /// weighings, attach photos, post the JSON, strip the photos for logging, then record the
        /// outcome state. The order matters because ClearPics must run after the post and before
        /// logging.
        /// </summary>
        public void UploadWeight(string sn)
        {
            try
            {
                //获取完整称重记录
                var m = this._weight_InformationBLL.GetModelByNo(sn);
                // Skips a missing record and any record whose data_status is neither "0" nor "1",
                // so normal and voided records are sent.
                if (m == null || (m.data_status != "0" && m.data_status != "1"))
                {
                    // Returns without setting any upload state for the skipped record.
                    return;
                }

                //称重时间1分钟未满，继续等待
                System.DateTime.TryParse(m.weighing_time, out var wt);
                // A weighing_time that fails to parse leaves wt at DateTime.MinValue, so the
                // elapsed time is huge and the record goes ahead. A record weighed 30 seconds ago
                // returns here with its state untouched.
                if ((System.DateTime.Now - wt).TotalSeconds < 60)
                {
                    return;
                }

                // Nullable numeric fields become 0 in the payload. Both image slots start empty,
                // and SetPics overwrites them.
                var ao = new WeightData
                {
                    id = m.id,
                    serialNo = m.serial_number,
                    cardNo = m.card_id,
                    vehicleCode = m.car_number,
                    deviceCode = m.memo10,
                    forwardingUnit = m.consigner,
                    consigneeUnit = m.consignee,
                    goodsName = m.variety,
                    goodsSpec = m.specification,
                    grossWeight = m.gross_weight ?? 0m,
                    tareWeight = m.tare_weight ?? 0m,
                    netWeight = m.net_weight ?? 0m,
                    buckleWeight = m.deduction_weight ?? 0m,
                    actualWeight = m.actual_weight ?? 0m,
                    weightUnit = m.unit1,
                    scaleNum = m.coefficient ?? 0m,
                    unitPrice = m.price ?? 0m,
                    sumAmt = m.money ?? 0m,

                    grossStation = m.gross_pound_number,
                    tareStation = m.tare_pound_number,
                    grossMan = m.gross_weighman,
                    tareMan = m.tare_weighman,
                    grossTime = m.gross_weight_time,
                    tareTime = m.tare_weight_time,
                    printNum = m.times_of_prints ?? 0,
                    remark = m.remarks,
                    indexUpdateTime = m.weighing_time,
                    grossImage1 = string.Empty,
                    tareImage1 = string.Empty,
                };
                // A voided record is sent with isCancle set to 1; all others keep 0.
                if (m.data_status == "1")//作废数据
                {
                    ao.isCancle = 1;
                }

                // Unparseable times become DateTime.MinValue. For example, tare at 08:00 and gross
                // at 09:00 gives t1 > t2, so the tare weighing is sent as the first one. Equal
                // times, or an unparseable gross time, keep gross first.
                System.DateTime.TryParse(m.gross_weight_time, out var t1);
                System.DateTime.TryParse(m.tare_weight_time, out var t2);
                var firstWeight = m.gross_weight;
                var secondWeight = m.tare_weight;
                var firstTime = m.gross_weight_time;
                var secondTime = m.tare_weight_time;
                // mt stays true when gross is the first weighing, and SetPics uses it to swap the
                // photo sets along with the weights.
                var mt = true;
                if (t1 > t2)//皮重时间在毛重时间之前
                {
                    mt = false;
                    firstWeight = m.tare_weight;
                    secondWeight = m.gross_weight;
                    firstTime = m.tare_weight_time;
                    secondTime = m.gross_weight_time;
                }
                ao.firstWeight = firstWeight ?? 0m;
                ao.firstTime = firstTime;
                ao.secondWeight = secondWeight ?? 0m;
                ao.secondTime = secondTime;

                this.SetPics(ao, mt); //设置照片

                var url = this.ApiUpload;
                var json = Weighing.JsonExt.SerializeObject(ao);
                this.TraceLog("开始上传记录" + sn);
                // Posts the serialized payload as UTF-8 text, and r receives the reply body.
                var r = HttpHelper.PostText(url, json, null,
                    null, System.Text.Encoding.UTF8);

                // The base64 photos are blanked before the payload is re-serialized, so the trace
                // log holds the record fields without image data.
                this.ClearPics(ao); //清理照片数据

                json = Weighing.JsonExt.SerializeObject(ao);
                this.TraceLog($"{sn}信息{json}上传结果 " + r);
                var res = r == null ? null : Weighing.JsonExt.DeserializeObject<Response>(r);
                // An empty or whitespace reply means NoAnswer. A reply whose code is 1 means
                // Success, and any other code means Rejected.
                if (!string.IsNullOrWhiteSpace(r))
                {
                    if (res.code == 1)
                    {
                        this._weight_InformationBLL.SetZcUploadState(sn, (int)ThirdUploadState.Success, string.Empty);
                        this.TraceLog("上传完成状态");
                    }
                    else
                    {
                        this._weight_InformationBLL.SetZcUploadState(sn, (int)ThirdUploadState.Rejected, string.Empty);
                    }
                }
                else//未收到相应
                {
                    this._weight_InformationBLL.SetZcUploadState(sn, (int)ThirdUploadState.NoAnswer, string.Empty);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including a failed post or a failed reply parse, marks the record
                // NoAnswer and logs the full exception.
                this._weight_InformationBLL.SetZcUploadState(sn, (int)ThirdUploadState.NoAnswer, string.Empty);
                this.ErrorLog($"上传{sn}时出错：{ex}");
            }
        }

        /// <summary>
        /// Photo paths containing "_A_" go into grossImage1..6 and those containing "_B_" go into
        /// tareImage1..6, at most six each to match the properties. When tare came first (mt false)
        /// the two sets swap, so A photos always follow the first weighing. Properties are found by
        /// name through reflection, and a missing name logs and stops that side's loop.
        /// </summary>
        private void SetPics(WeightData b, bool mt)
        {
            var sn = b.serialNo;
            var pictures = PictureManager.GetPicturesBySerialNumber(sn);
            var p1 = pictures.Where(w => w.Contains("_A_")).Take(6).ToArray();
            var p2 = pictures.Where(w => w.Contains("_B_")).Take(6).ToArray();
            if (!mt)//皮重时间在毛重时间之前，照片信息调序
            {
                var p = p1;
                p1 = p2;
                p2 = p;
            }

            int i;
            string json;
            var t = b.GetType();
            var j = 0;
            // j counts only the properties actually filled, so it can be less than p1.Length if
            // the loop breaks.
            for (i = 0; i < p1.Length; i++)
            {
                // The string returned for the picture path is stored as the property value.
                json = Weighing.KDImage.DecodeToBase64(p1[i]);
                var n = $"grossImage{i + 1}";
                var p = t.GetProperty(n);
                if (p != null)
                {
                    p.SetValue(b, json);
                }
                else
                {
                    this.TraceLog("未找到属性" + n);
                    break;
                }
                j++;
            }
            this.TraceLog($"筛选A路照片信息{sn}共 {j}");

            j = 0;
            for (i = 0; i < p2.Length; i++)
            {
                json = Weighing.KDImage.DecodeToBase64(p2[i]);
                var n = $"tareImage{i + 1}";
                var p = t.GetProperty(n);
                if (p != null)
                {
                    p.SetValue(b, json);
                }
                else
                {
                    this.TraceLog("未找到属性" + n);
                    break;
                }
                j++;
            }
            this.TraceLog($"筛选B路照片信息{sn}共 {j}");
        }

        /// <summary>
        /// Blanks every property whose name contains "Image", which in WeightData is the twelve
        /// grossImage and tareImage slots.
        /// </summary>
        private void ClearPics(WeightData b)
        {
            var ps = b.GetType().GetProperties().Where(w => w.Name.Contains("Image"));
            foreach (var p in ps)
            {
                p.SetValue(b, string.Empty);
            }
        }

        /// <summary>
        /// Resets error upload states at most once every 300 seconds. If the last reset ran at
        /// 08:00, a call at 08:04 (240 s) does nothing and a call at 08:06 resets.
        /// </summary>
        private void PreReUpload()
        {
            if ((System.DateTime.Now - this.LastReUploadTime).TotalSeconds > 300)
            {
                var c = this._weight_InformationBLL.ResetErrorZcUploadState();
                if (c > 0)
                {
                    this.TraceLog($"重置错误入库状态{c}条");
                }
                // The timestamp moves forward even when no rows were reset, so the next reset
                // waits another 300 seconds.
                this.LastReUploadTime = System.DateTime.Now;
            }
        }
    }

    /// <summary>
    /// 返回信息格式
    /// </summary>
    public class Response
    {
        /// <summary>
        /// UploadWeight treats 1 as success and every other value as a rejection.
        /// </summary>
        public int code { get; set; }

        public string msg { get; set; }

        public string error { get; set; }

        public object data { get; set; }
    }

    /// <summary>
    /// 数据信息格式
    /// </summary>
    public class WeightData
    {
        /// <summary>
        /// Property names become the JSON keys, so renaming any of them changes the posted payload.
        /// SetPics and ClearPics also find the image properties by name.
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 入库单编号
        /// </summary>
        public string serialNo { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        public string cardNo { get; set; }

        /// <summary>
        /// 车牌号码
        /// </summary>
        public string vehicleCode { get; set; }

        /// <summary>
        /// 发货单位
        /// </summary>
        public string forwardingUnit { get; set; }

        /// <summary>
        /// 收货单位
        /// </summary>
        public string consigneeUnit { get; set; }

        /// <summary>
        /// 货物名称
        /// </summary>
        public string goodsName { get; set; }

        /// <summary>
        /// 货物规格
        /// </summary>
        public string goodsSpec { get; set; }

        /// <summary>
        /// 毛重
        /// </summary>
        public decimal grossWeight { get; set; }

        /// <summary>
        /// 皮重
        /// </summary>
        public decimal tareWeight { get; set; }

        /// <summary>
        /// 净重
        /// </summary>
        public decimal netWeight { get; set; }

        /// <summary>
        /// 扣重
        /// </summary>
        public decimal buckleWeight { get; set; }

        /// <summary>
        /// 实重
        /// </summary>
        public decimal actualWeight { get; set; }

        /// <summary>
        /// 称重单位
        /// </summary>
        public string weightUnit { get; set; }

        /// <summary>
        /// 单价（元/吨）
        /// </summary>
        public decimal unitPrice { get; set; }

        /// <summary>
        /// 总金额（元）
        /// </summary>
        public decimal sumAmt { get; set; }

        /// <summary>
        /// 换算系数
        /// </summary>
        public decimal scaleNum { get; set; }

        /// <summary>
        /// 毛重地磅号
        /// </summary>
        public string grossStation { get; set; }

        /// <summary>
        /// 皮重地磅号
        /// </summary>
        public string tareStation { get; set; }

        /// <summary>
        /// 毛重人
        /// </summary>
        public string grossMan { get; set; }

        /// <summary>
        /// 皮重人
        /// </summary>
        public string tareMan { get; set; }

        /// <summary>
        /// 毛重时间
        /// </summary>
        public string grossTime { get; set; }

        /// <summary>
        /// 皮重时间
        /// </summary>
        public string tareTime { get; set; }

        /// <summary>
        /// 第一次称重时间
        /// </summary>
        public string firstTime { get; set; }

        /// <summary>
        /// 第二次称重时间
        /// </summary>
        public string secondTime { get; set; }

        /// <summary>
        /// 第一次称重重量
        /// </summary>
        public decimal firstWeight { get; set; }

        /// <summary>
        /// 第二次称重重量
        /// </summary>
        public decimal secondWeight { get; set; }

        /// <summary>
        /// 打印次数
        /// </summary>
        public int printNum { get; set; }

        /// <summary>
        /// 是否作废（1=是0=否）
        /// </summary>
        public int isCancle { get; set; }

        /// <summary>
        /// 设备号
        /// </summary>
        public string deviceCode { get; set; }

        //车辆抓拍图片编码（base64）
        public string grossImage1 { get; set; }

        /// <summary>
        /// SetPics fills these by the exact pattern grossImage1 to grossImage6, and Take(6) means a
        /// seventh slot would never be filled.
        /// </summary>
        public string grossImage2 { get; set; }

        public string grossImage3 { get; set; }

        public string grossImage4 { get; set; }

        public string grossImage5 { get; set; }

        public string grossImage6 { get; set; }

        /// <summary>
        /// The tare slots hold the second weighing's photos, which are the A photos when tare came
        /// first.
        /// </summary>
        public string tareImage1 { get; set; }

        public string tareImage2 { get; set; }

        public string tareImage3 { get; set; }

        public string tareImage4 { get; set; }

        public string tareImage5 { get; set; }

        public string tareImage6 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// json时间戳
        /// </summary>
        public string indexUpdateTime { get; set; }
    }
}
