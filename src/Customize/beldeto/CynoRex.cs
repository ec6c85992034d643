/*
 * Posts a weighing record with its camera images to a remote upload endpoint just before the
 * record is saved, and lets an operator edit that endpoint. CynoRex.BeforeSavingInProcess receives
 * the record dictionary, and GetDataUpload maps it into a WeighBridge body whose orderDetailList
 * comes from GetPicture. It then posts the serialized body to ApiDomain + ApiWeightUpload and
 * reads the reply as a Result. FormSetting reads and writes the same two options on
 * CynoRex.Instance and persists them through SaveDBOptions. Picture, Result and WeighBridge are
 * plain property bags used only for serialization.
 */
namespace Customize.beldeto
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System;
    using Weighing;
    /// <summary>
    /// One image entry in the upload body; GetPicture fills photoType and photoDesc from the file
    /// name, and photoData with the string returned by KDImage.DecodeToBase64.
    /// </summary>
    public class Picture
    {
        private string photoTypeField;

        private string photoDescField;

        private string photoDataField;

        public string photoType
        {
            get
            {
                return this.photoTypeField;
            }
            set
            {
                this.photoTypeField = value;
            }
        }

        public string photoDesc
        {
            get
            {
                return this.photoDescField;
            }
            set
            {
                this.photoDescField = value;
            }
        }

        public string photoData
        {
            get
            {
                return this.photoDataField;
            }
            set
            {
                this.photoDataField = value;
            }
        }
    }
    /// <summary>
    /// Reply from the upload endpoint, deserialized in GetDataUpload; BeforeSavingInProcess
    /// compares respCode with "110" and shows respDesc to the user.
    /// </summary>
    public class Result
    {
        private string respCodeField;

        private string respDescField;

        private string orderNoField;

        public string respCode
        {
            get
            {
                return this.respCodeField;
            }
            set
            {
                this.respCodeField = value;
            }
        }

        public string respDesc
        {
            get
            {
                return this.respDescField;
            }
            set
            {
                this.respDescField = value;
            }
        }

        public string orderNo
        {
            get
            {
                return this.orderNoField;
            }
            set
            {
                this.orderNoField = value;
            }
        }
    }
    /// <summary>
    /// Request body built by GetDataUpload; orderDetailList carries the Picture entries from
    /// GetPicture.
    /// </summary>
    public class WeighBridge
    {
        private string tractorNoField;

        private string scanResultField;

        private double grossWeightField;

        private string poundsNoField;

        /// <summary>
        /// Default office code; GetDataUpload also assigns the same value explicitly, so changing
        /// only this default does not change what is sent.
        /// </summary>
        private string officeCodeField = "055";

        private int axleNoField;

        private List<Picture> orderDetailListField;

        public string tractorNo
        {
            get
            {
                return this.tractorNoField;
            }
            set
            {
                this.tractorNoField = value;
            }
        }

        public string scanResult
        {
            get
            {
                return this.scanResultField;
            }
            set
            {
                this.scanResultField = value;
            }
        }

        public double grossWeight
        {
            get
            {
                return this.grossWeightField;
            }
            set
            {
                this.grossWeightField = value;
            }
        }

        public string poundsNo
        {
            get
            {
                return this.poundsNoField;
            }
            set
            {
                this.poundsNoField = value;
            }
        }

        public string officeCode
        {
            get
            {
                return this.officeCodeField;
            }
            set
            {
                this.officeCodeField = value;
            }
        }

        public int axleNo
        {
            get
            {
                return this.axleNoField;
            }
            set
            {
                this.axleNoField = value;
            }
        }

        public List<Picture> orderDetailList
        {
            get
            {
                return this.orderDetailListField;
            }
            set
            {
                this.orderDetailListField = value;
            }
        }
    }

    [CustomizeKeyAttribute("B38CDCC2-EFCF-4209-AA2B-F1F150E55244", "中外运项目")]
    public class CynoRex : CustomizerBase
    {
        /// <summary>
        /// Shared instance created eagerly; FormSetting edits this object, while the public
        /// implicit constructor still allows other instances.
        /// </summary>
        private static CynoRex z = new CynoRex();
        public static CynoRex Instance => z;
        //业务中间件Bll
        private readonly Weighing.BLL.weight_informationBLL _wiBll = Weighing.BLL.weight_informationBLL.Instance;
        /// <summary>
        /// Concatenated with ApiWeightUpload with no separator handling, so a trailing slash here
        /// yields a double slash in the URL because the route starts with "/".
        /// </summary>
        private string _apiDomain = "https://150.223.255.70:8443";
        /// <summary>
        /// API域名服务
        /// </summary>
        [Weighing.Option("NMGApiDomain")]
        public string ApiDomain { get => _apiDomain; set => _apiDomain = value; }

        private string _apiWeightUpload = "/qhlgweb/sys/api/data/upload";
        [Weighing.Option("NMGApiWeightUpload")]
        public string ApiWeightUpload { get => _apiWeightUpload; set => _apiWeightUpload = value; }

        /// <summary>
        /// Requires the keys serialNumber, gross_weight_time, carNumber, cardId, gross_weight,
        /// stationid and weight_times; a missing key or null value throws here and is caught by
        /// BeforeSavingInProcess.
        /// </summary>
        public Result GetDataUpload(Dictionary<string, object> dic)
        {
            // Images are looked up by the gross weighing time; every returned file becomes one
            // Picture, so the log line reports how many will be embedded in the body.
            List<Picture> list = GetPicture(dic["serialNumber"].ToString(), (dic["gross_weight_time"]).ToDateTime());
            Weighing.LogHelper.Trace($"需要上传{list.Count}张图片！");
            string url = ApiDomain + ApiWeightUpload;
            WeighBridge myWeighBridge = new WeighBridge();
            myWeighBridge.tractorNo = dic["carNumber"].ToString();
            myWeighBridge.scanResult = dic["cardId"].ToString();
            myWeighBridge.grossWeight = dic["gross_weight"].ToDouble();
            myWeighBridge.poundsNo = dic["stationid"].ToString();
            myWeighBridge.officeCode = "055";
            // Every "前" character is removed before parsing, e.g. "前2" becomes "2" and then axle
            // number 2.
            myWeighBridge.axleNo = dic["weight_times"].ToString().Replace("前", string.Empty).ToInt32();
            myWeighBridge.orderDetailList = list;
            string s = myWeighBridge.SerializeObject();

            // The whole body, images included, is sent in one POST; the response text is
            // deserialized straight into Result and logged as JSON.
            var r = HttpHelper.PostText(url, s).DeserializeTwoObject<Result>();
            Weighing.LogHelper.Trace("110上传响应：" + r.ToJson());
            return r;
        }

        /// <summary>
        /// Runs before the record is saved; the upload result only produces a notification message.
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            try
            {
                Dictionary<string, object> dic = args.DataDic;
                var r = GetDataUpload(dic);
                // A null reply also takes this branch, and r?.respDesc then yields a null message.
                if (r?.respCode != "110")
                {
                    return new CustomizeResponse
                    {
                        NotifyMessage = r?.respDesc
                    };
                }

                // Reached only when respCode is "110"; the message is still the server's respDesc.
                return new CustomizeResponse
                {
                    NotifyMessage = r?.respDesc
                };
            }
            catch (Exception ex)
            {
                Weighing.LogHelper.Error("上传异常：" + ex.Message);
            }

            // Reached only after an exception was logged; the caller receives null instead of a
            // CustomizeResponse.
            return null;
        }
        /// <summary>
        /// Classifies each file by the first of "_0", "_1", "_2" it contains, checked in that
        /// order, e.g. "x_1.jpg" becomes GOODS_FRONT; a file matching none is still added as a
        /// Picture with all fields null.
        /// </summary>
        public List<Picture> GetPicture(string sn, DateTime startTime)
        {
            string[] pictures = PictureManager.GetPicturesByDateTime(startTime);
            Picture myPicture;
            List<Picture> list = new List<Picture>();
            string data;
            foreach (string picture in pictures)
            {
                data = Weighing.KDImage.DecodeToBase64(picture);
                myPicture = new Picture();
                if (picture.Contains("_0"))
                {
                    myPicture.photoType = "SCAN_PIC";
                    myPicture.photoDesc = "车头图片";
                    myPicture.photoData = data;
                }
                else if (picture.Contains("_1"))
                {
                    myPicture.photoType = "GOODS_FRONT";
                    myPicture.photoDesc = "车头后图片";
                    myPicture.photoData = data;
                }
                else if (picture.Contains("_2"))
                {
                    myPicture.photoType = "GOODS_REAR";
                    myPicture.photoDesc = "车尾图片";
                    myPicture.photoData = data;
                }

                list.Add(myPicture);
            }

            return list;
        }
    }

    /// <summary>
    /// Settings dialog for the upload domain and route of CynoRex.Instance.
    /// </summary>
    public class FormSetting : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.TextBox textBox1;

        private System.Windows.Forms.TextBox textBox2;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;

        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Bound to the shared instance so edits made here affect the object returned by
        /// CynoRex.Instance.
        /// </summary>
        private CynoRex _customizer = CynoRex.Instance;
        public FormSetting()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The values are assigned before saving, so they stay changed in memory even when
            // SaveDBOptions reports failure.
            _customizer.ApiDomain = textBox1.Text;
            _customizer.ApiWeightUpload = textBox2.Text;
            // A positive count from SaveDBOptions is treated as success; only then does the dialog
            // close.
            bool r = _customizer.SaveDBOptions() > 0;
            MessageBox.Show(r ? "保存成功" : "保存失败");
            if (r)
                this.Close();
        }

        /// <summary>
        /// Fills the text boxes from the current option values when the form opens.
        /// </summary>
        private void FormSetting_Load(object sender, EventArgs e)
        {
            textBox1.Text = _customizer.ApiDomain;
            textBox2.Text = _customizer.ApiWeightUpload;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the domain and route label/text box pairs in rows 0 and 1 and the save button
        /// in a nested panel at row 2, column 1, and wires the Click and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(379, 119);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.button1, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(71, 60);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(308, 59);
            this.tableLayoutPanel7.TabIndex = 25;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button1.Location = new System.Drawing.Point(32, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "接口域名：";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBox1.Location = new System.Drawing.Point(74, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(302, 21);
            this.textBox1.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "称重上传:";
            // 
            // textBox2
            // 
            this.textBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBox2.Location = new System.Drawing.Point(74, 34);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(302, 21);
            this.textBox2.TabIndex = 24;
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 119);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormSetting";
            this.Text = "江苏无锡昆船数据对接";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
