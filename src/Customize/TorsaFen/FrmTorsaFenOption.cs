/*
 * Edits upload settings held on the shared TorsaFen instance and offers two manual actions. On
 * load the text boxes are filled from that instance. Saving writes all six values back to it,
 * persists them through SaveDBOptions and closes only when that call returns a positive count. One
 * button runs InitFieldDefinition and reports the result by its count. Another prompts for a
 * ticket number, confirms it exists through weight_informationBLL, then uploads its data, pictures
 * and video in turn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Weighing;
using Weighing.BLL;
using Weighing.Comm;

namespace Customize.TorsaFen
{
    /// <summary>
    /// Settings dialog whose fields map one-to-one onto TorsaFen properties, read in the load
    /// handler and written back in the save handler.
    /// </summary>
    public class FrmTorsaFenOption : Form
    {
        /// <summary>
        /// Static so the last ticket number entered survives closing the form and is offered as the
        /// default the next time the prompt opens.
        /// </summary>
        static string _orderId;
        /// <summary>
        /// Shared singleton, so edits made here reach the live instance that the rest of the add-on
        /// reads.
        /// </summary>
        TorsaFen _app = TorsaFen.Instance;
        /// <summary>
        /// 构造
        /// </summary>
        public FrmTorsaFenOption()
        {
            InitializeComponent();
        }


        #region Private events

        /// <summary>
        /// Fills the boxes from the current singleton values, so the form always opens showing what
        /// is in effect.
        /// </summary>
        void frmUseOption_Load(object sender, EventArgs e)
        {
            // TimerInterval is shown as plain text and read back with ToInt32 on save. The grid
            // places it beside the label carrying the "(s)" unit.
            this.txtTimerInterval.Text = _app.TimerInterval.ToString();
            this.txtApiDomain.Text = _app.ApiDomain;
            this.txtApiWeight.Text = _app.ApiWeightUpload;
            this.txtApiPic.Text = _app.ApiPicUpload;
            this.txtApiVideo.Text = _app.ApiVideoUpload;
            this.txtStationId.Text = _app.ZcStationId;
        }

        void btnInitField_Click(object sender, EventArgs e)
        {
            // Any count above zero is reported as success. The discard drops the DialogResult,
            // because only one button is offered.
            _ = MessageBox.Show(this._app.InitFieldDefinition() > 0 ? "初始化完毕" : "初始化失败");
        }
        void btnSave_Click(object sender, EventArgs e)
        {
            // The properties are assigned before saving, so the live instance holds the new values
            // even if the save below reports failure.
            _app.TimerInterval = txtTimerInterval.Text.ToInt32();
            _app.ApiDomain = txtApiDomain.Text;
            _app.ApiWeightUpload = txtApiWeight.Text;
            _app.ApiPicUpload = txtApiPic.Text;
            _app.ApiVideoUpload = txtApiVideo.Text;
            _app.ZcStationId = txtStationId.Text;
            // A count above zero counts as success; on failure the form stays open so the entries
            // can be corrected.
            var result = this._app.SaveDBOptions() > 0;
            MessageBox.Show(result ? "保存成功" : "保存失败");
            if (result)
            {
                Close();
            }

        }
        void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void btnUploadAll_Click(object sender, EventArgs e)
        {
            // The prompt is prefilled with the previously entered number, or is empty on first
            // use.
            string orderId = InputBox.Show("请输入单据号", "查询单据号", _orderId);
            // Kept even when blank, so the next prompt starts empty.
            _orderId = orderId;
            // Cancelling, or entering only whitespace, does nothing further.
            if (!string.IsNullOrWhiteSpace(orderId))
            {
                try
                {
                    // Looked up first so an unknown number never triggers any upload.
                    var m_weight_information = weight_informationBLL.Instance.GetModelByNo(orderId);
                    if (m_weight_information != null)
                    {
                        LogHelper.Customize("手动上传过载单" + orderId);

                        // Order is data, then pictures, then video; an exception in one skips the
                        // rest and its message goes to the catch below.
                        _app.UploadOverloadData(orderId);
                        _app.UploadOverloadPicture(orderId);
                        _app.UploadOverloadVideo(orderId);

                        // The box closes by itself after 5000 ms.
                        TimeoutMessageBox.Show("一键上传手动完成", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
                    }
                    else
                    {
                        TimeoutMessageBox.Show("单据号不存在", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
                    }
                }
                catch (Exception ex)
                {
                    // Lookup failures land here as well as upload failures, shown through the same
                    // self-closing box.
                    TimeoutMessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
                }
            }
        }

        #endregion

        #region Designer

        private IContainer components = null;

        /// <summary>
        /// Standard designer disposal: the container is released only when disposing is true, then
        /// the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private TableLayoutPanel _tlpMain;
        private TextBox txtApiVideo;
        private TextBox txtApiPic;
        private TextBox txtApiWeight;
        private Label lblTimerInterval;
        private Label lblApiWeight;
        private Label lblVideo;
        private Label lblApiDomain;
        private Label lblServerStatus;
        private TextBox txtApiDomain;
        private Label lblApiPic;
        private TextBox txtTimerInterval;
        private TextBox txtStationId;
        private Label lblStationId;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnSave;
        private Button btnExit;
        private Button btnInitField;
        private Button btnUploadAll;

        /// <summary>
        /// Layout is suspended while controls are built and placed, then resumed once. Despite
        /// their names, btnSave carries the exit text and calls btnExit_Click, while btnExit
        /// carries the save text and calls btnSave_Click. Label names also do not match the boxes
        /// beside them, so grid positions decide which label describes which field. Rows are 30 px
        /// for the six fields, 50 px for the button row and 20 px for the last row.
        /// </summary>
        private void InitializeComponent()
        {
            this._tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.txtStationId = new System.Windows.Forms.TextBox();
            this.lblStationId = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtApiVideo = new System.Windows.Forms.TextBox();
            this.txtApiPic = new System.Windows.Forms.TextBox();
            this.txtApiWeight = new System.Windows.Forms.TextBox();
            this.lblTimerInterval = new System.Windows.Forms.Label();
            this.lblApiWeight = new System.Windows.Forms.Label();
            this.lblVideo = new System.Windows.Forms.Label();
            this.lblApiDomain = new System.Windows.Forms.Label();
            this.lblServerStatus = new System.Windows.Forms.Label();
            this.txtApiDomain = new System.Windows.Forms.TextBox();
            this.lblApiPic = new System.Windows.Forms.Label();
            this.txtTimerInterval = new System.Windows.Forms.TextBox();
            this.btnInitField = new System.Windows.Forms.Button();
            this.btnUploadAll = new System.Windows.Forms.Button();
            this._tlpMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tlpMain
            // 
            this._tlpMain.AllowDrop = true;
            this._tlpMain.ColumnCount = 2;
            this._tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpMain.Controls.Add(this.txtStationId, 1, 5);
            this._tlpMain.Controls.Add(this.lblStationId, 0, 5);
            this._tlpMain.Controls.Add(this.tableLayoutPanel1, 0, 6);
            this._tlpMain.Controls.Add(this.txtApiVideo, 1, 4);
            this._tlpMain.Controls.Add(this.txtApiPic, 1, 3);
            this._tlpMain.Controls.Add(this.txtApiWeight, 1, 2);
            this._tlpMain.Controls.Add(this.lblTimerInterval, 0, 2);
            this._tlpMain.Controls.Add(this.lblApiWeight, 0, 1);
            this._tlpMain.Controls.Add(this.lblVideo, 0, 3);
            this._tlpMain.Controls.Add(this.lblApiDomain, 0, 4);
            this._tlpMain.Controls.Add(this.txtApiDomain, 1, 1);
            this._tlpMain.Controls.Add(this.lblServerStatus, 0, 0);
            this._tlpMain.Controls.Add(this.txtTimerInterval, 1, 0);
            this._tlpMain.Controls.Add(this.btnInitField, 0, 6);
            this._tlpMain.Controls.Add(this.btnUploadAll, 0, 7);
            this._tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tlpMain.Location = new System.Drawing.Point(0, 0);
            this._tlpMain.Name = "_tlpMain";
            this._tlpMain.RowCount = 8;
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpMain.Size = new System.Drawing.Size(459, 274);
            this._tlpMain.TabIndex = 2;
            // 
            // txtStationId
            // 
            this.txtStationId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtStationId.Location = new System.Drawing.Point(152, 153);
            this.txtStationId.Name = "txtStationId";
            this.txtStationId.Size = new System.Drawing.Size(300, 26);
            this.txtStationId.TabIndex = 22;
            // 
            // lblStationId
            // 
            this.lblStationId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStationId.AutoSize = true;
            this.lblStationId.Location = new System.Drawing.Point(94, 155);
            this.lblStationId.Name = "lblStationId";
            this.lblStationId.Size = new System.Drawing.Size(52, 20);
            this.lblStationId.TabIndex = 21;
            this.lblStationId.Text = "地磅id";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AllowDrop = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExit, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(149, 180);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(310, 50);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(187, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 35);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "退出";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExit.Location = new System.Drawing.Point(32, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 35);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "保存";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtApiVideo
            // 
            this.txtApiVideo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtApiVideo.Location = new System.Drawing.Point(152, 123);
            this.txtApiVideo.Name = "txtApiVideo";
            this.txtApiVideo.Size = new System.Drawing.Size(300, 26);
            this.txtApiVideo.TabIndex = 7;
            // 
            // txtApiPic
            // 
            this.txtApiPic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtApiPic.Location = new System.Drawing.Point(152, 93);
            this.txtApiPic.Name = "txtApiPic";
            this.txtApiPic.Size = new System.Drawing.Size(300, 26);
            this.txtApiPic.TabIndex = 6;
            // 
            // txtApiWeight
            // 
            this.txtApiWeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtApiWeight.Location = new System.Drawing.Point(152, 63);
            this.txtApiWeight.Name = "txtApiWeight";
            this.txtApiWeight.Size = new System.Drawing.Size(300, 26);
            this.txtApiWeight.TabIndex = 5;
            // 
            // lblTimerInterval
            // 
            this.lblTimerInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTimerInterval.AutoSize = true;
            this.lblTimerInterval.Location = new System.Drawing.Point(53, 65);
            this.lblTimerInterval.Name = "lblTimerInterval";
            this.lblTimerInterval.Size = new System.Drawing.Size(93, 20);
            this.lblTimerInterval.TabIndex = 2;
            this.lblTimerInterval.Text = "上传称重数据";
            // 
            // lblApiWeight
            // 
            this.lblApiWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiWeight.AutoSize = true;
            this.lblApiWeight.Location = new System.Drawing.Point(67, 35);
            this.lblApiWeight.Name = "lblApiWeight";
            this.lblApiWeight.Size = new System.Drawing.Size(79, 20);
            this.lblApiWeight.TabIndex = 0;
            this.lblApiWeight.Text = "接口时间：";
            // 
            // lblVideo
            // 
            this.lblVideo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVideo.AutoSize = true;
            this.lblVideo.Location = new System.Drawing.Point(53, 95);
            this.lblVideo.Name = "lblVideo";
            this.lblVideo.Size = new System.Drawing.Size(93, 20);
            this.lblVideo.TabIndex = 1;
            this.lblVideo.Text = "上传图片地址";
            // 
            // lblApiDomain
            // 
            this.lblApiDomain.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiDomain.AutoSize = true;
            this.lblApiDomain.Location = new System.Drawing.Point(53, 125);
            this.lblApiDomain.Name = "lblApiDomain";
            this.lblApiDomain.Size = new System.Drawing.Size(93, 20);
            this.lblApiDomain.TabIndex = 3;
            this.lblApiDomain.Text = "上传视频地址";
            // 
            // txtApiDomain
            // 
            this.txtApiDomain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtApiDomain.Location = new System.Drawing.Point(152, 33);
            this.txtApiDomain.Name = "txtApiDomain";
            this.txtApiDomain.Size = new System.Drawing.Size(300, 26);
            this.txtApiDomain.TabIndex = 4;
            // 
            // lblServerStatus
            // 
            this.lblServerStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblServerStatus.AutoSize = true;
            this.lblServerStatus.Location = new System.Drawing.Point(61, 5);
            this.lblServerStatus.Name = "lblServerStatus";
            this.lblServerStatus.Size = new System.Drawing.Size(85, 20);
            this.lblServerStatus.TabIndex = 13;
            this.lblServerStatus.Text = "上传间隔(s)";
            // 
            // txtTimerInterval
            // 
            this.txtTimerInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTimerInterval.Location = new System.Drawing.Point(152, 3);
            this.txtTimerInterval.Name = "txtTimerInterval";
            this.txtTimerInterval.Size = new System.Drawing.Size(95, 26);
            this.txtTimerInterval.TabIndex = 14;
            // 
            // btnInitField
            // 
            this.btnInitField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnInitField.Location = new System.Drawing.Point(3, 187);
            this.btnInitField.Name = "btnInitField";
            this.btnInitField.Size = new System.Drawing.Size(143, 35);
            this.btnInitField.TabIndex = 17;
            this.btnInitField.Text = "初始化字段";
            this.btnInitField.UseVisualStyleBackColor = true;
            this.btnInitField.Click += new System.EventHandler(this.btnInitField_Click);
            // 
            // btnUploadAll
            // 
            this.btnUploadAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUploadAll.Location = new System.Drawing.Point(3, 234);
            this.btnUploadAll.Name = "btnUploadAll";
            this.btnUploadAll.Size = new System.Drawing.Size(143, 35);
            this.btnUploadAll.TabIndex = 23;
            this.btnUploadAll.Text = "单据号上传图片";
            this.btnUploadAll.UseVisualStyleBackColor = true;
            this.btnUploadAll.Click += new System.EventHandler(this.btnUploadAll_Click);
            // 
            // FrmUseOption
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(459, 274);
            this.Controls.Add(this._tlpMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmUseOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "使用口费选项";
            this.Load += new System.EventHandler(this.frmUseOption_Load);
            this._tlpMain.ResumeLayout(false);
            this._tlpMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
