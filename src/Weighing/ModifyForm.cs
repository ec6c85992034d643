/*
 * Loads one weighing record by serial number into an edit dialog and writes the edited values back
 * to the same record. The constructor stores the serial number and builds the controls, then
 * InitControl fills the status box from DataStatusEnum and copies the record's fields into the
 * text boxes. btnSave_Click reads the record again and copies every box back. It stamps the editor
 * and time, maps the chosen status description back to an enum Name, and updates by serial number,
 * showing a tip message with the outcome. enumList links the descriptions shown in the box to the
 * names stored in the record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;
using SydaDor.Entity;
using System.Linq;
using SydaDor.BLL;
using SydaDor.Common;

namespace Weighing
{
    /// <summary>
    /// Edit dialog for one weighing record, identified by its serial number.
    /// </summary>
    public class ModifyForm : UIForm
    {
        /// <summary>
        /// Serial number used as the key for the load in InitControl and for both the re-read and
        /// the update in btnSave_Click.
        /// </summary>
        private string _sn;

        public ModifyForm(string data)
        {
            // The key is set before InitControl runs, because InitControl queries by it.
            this._sn = data;
            InitializeComponent();
            // InitControl must follow InitializeComponent, since it fills controls that
            // InitializeComponent creates.
            InitControl();
        }

        /// <summary>
        /// Built once in InitControl and reused at save time, so the descriptions shown and the
        /// names stored come from the same list.
        /// </summary>
        List<EnumModel> enumList;

        private void InitControl()
        {
            enumList = EnumHelper.EnumToList<DataStatusEnum>();
            // The designer fills this box with fixed status texts. They are replaced by the enum
            // descriptions so that a selected text always maps back to an enum Name.
            cbStatus.Items.Clear();
            foreach (EnumModel item in enumList)
            {
                cbStatus.Items.Add(item.Description);
            }
            // With no matching record, every field stays empty.
            var model = weight_informationBLL.Instance.Select.Where(a => a.serial_number == this._sn).ToOne();
            if (model != null)
            {
                txtCarNumber.Text = model.car_number;
                txtConsignee.Text = model.consignee;
                txtConsigner.Text = model.consigner;
                txtVariety.Text = model.variety;
                txtSpec.Text = model.specification;
                txtGrossWeight.Text = model.gross_weight.ToString();
                txtTareWeight.Text = model.tare_weight.ToString();
                txtNetWeight.Text = model.net_weight.ToString();
                txtRemark.Text = model.remarks;
                txtSign.Text = model.memo10;
                txtFee.Text = model.weighing_charges.ToString();
                // A stored status that matches no enum Name leaves the box with no selection, and
                // saving then keeps that stored status unchanged.
                EnumModel em = enumList.FirstOrDefault(a => model.data_status == a.Name);
                if (em != null)
                {
                    // This works because the items were added as these same description strings.
                    this.cbStatus.SelectedItem = em.Description;
                }
            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The record is read again at save time. If it no longer exists, nothing is
                // written and no message appears.
                var data = weight_informationBLL.Instance.Select.Where(a => a.serial_number == this._sn).ToOne();
                if (data != null)
                {
                    data.car_number = txtCarNumber.Text;
                    data.consignee = txtConsignee.Text;
                    data.consigner = txtConsigner.Text;
                    data.variety = txtVariety.Text;
                    data.specification = txtSpec.Text;
                    data.gross_weight = txtGrossWeight.Text.ToDecimal();
                    data.tare_weight = txtTareWeight.Text.ToDecimal();
                    // The net weight is saved as typed. It is not derived from gross and tare, so
                    // each of the three fields must be corrected separately.
                    data.net_weight = txtNetWeight.Text.ToDecimal();
                    data.remarks = txtRemark.Text;
                    data.memo10 = txtSign.Text;
                    // The editor is the current client user, not a value from the form.
                    data.update_user = ClientData.UserName;
                    // Stored as text in 24-hour time, for example "yyyy-MM-dd HH:mm:ss" gives 19
                    // characters.
                    data.update_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Marks the record as edited through this form.
                    data.memo15 = "修改";
                    // The fee text is trimmed before conversion, while the three weight texts are
                    // converted as typed.
                    data.weighing_charges = txtFee.Text.Trim().ToDecimal();

                    // With no selection or an unmatched text, data_status keeps its stored value.
                    var sel = this.cbStatus.SelectedItem?.ToString();
                    // If two enum members share a description, the first in enumList wins.
                    EnumModel em = enumList.FirstOrDefault(a => sel == a.Description);
                    if (em != null)
                    {
                        data.data_status = em.Name;
                    }
                    // The update filters on the serial number again and writes every field of the
                    // loaded entity. Zero affected rows, such as when the row was removed after
                    // loading, shows the failure message.
                    if (weight_informationBLL.Instance.Update.SetDto(data).Where(a => a.serial_number == this._sn).ExecuteAffrows() > 0)
                    {
                        // The dialog stays open after a save, successful or not; only btnClose
                        // closes it.
                        TipHelper.ShowOk("修改成功");
                    }
                    else
                    {
                        TipHelper.ShowError("修改失败");
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception gives the operator the same message as a zero-row update; only the
                // log tells them apart.
                LogHelper.Error("编辑记录时发生异常", ex);
                TipHelper.ShowError("修改失败");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The controls are disposed by the base
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips its
        /// branch.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            lblCarNumber = new UILabel();
            txtCarNumber = new UITextBox();
            lblVariety = new UILabel();
            txtVariety = new UITextBox();
            lblSpec = new UILabel();
            txtSpec = new UITextBox();
            lblConsignee = new UILabel();
            txtConsignee = new UITextBox();
            lblConsigner = new UILabel();
            txtConsigner = new UITextBox();
            lblGrossWeight = new UILabel();
            txtGrossWeight = new UITextBox();
            lblTareWeight = new UILabel();
            txtTareWeight = new UITextBox();
            lblNetWeight = new UILabel();
            txtNetWeight = new UITextBox();
            lblStatus = new UILabel();
            cbStatus = new UIComboBox();
            btnSave = new UIButton();
            lblRemark = new UILabel();
            txtRemark = new UITextBox();
            lblSign = new UILabel();
            txtSign = new UITextBox();
            uiLabel1 = new UILabel();
            txtFee = new UITextBox();
            btnClose = new UIButton();
            SuspendLayout();
            // 
            // lblCarNumber
            // 
            lblCarNumber.Font = new System.Drawing.Font("宋体", 12F);
            lblCarNumber.Location = new System.Drawing.Point(25, 48);
            lblCarNumber.Name = "lblCarNumber";
            lblCarNumber.Size = new System.Drawing.Size(120, 23);
            lblCarNumber.TabIndex = 0;
            lblCarNumber.Text = "车牌号：";
            lblCarNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblCarNumber.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtCarNumber
            // 
            txtCarNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtCarNumber.Font = new System.Drawing.Font("宋体", 12F);
            txtCarNumber.Location = new System.Drawing.Point(152, 48);
            txtCarNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtCarNumber.MinimumSize = new System.Drawing.Size(1, 1);
            txtCarNumber.Name = "txtCarNumber";
            txtCarNumber.ShowText = false;
            txtCarNumber.Size = new System.Drawing.Size(273, 29);
            txtCarNumber.TabIndex = 1;
            txtCarNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtCarNumber.Watermark = "";
            txtCarNumber.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblVariety
            // 
            lblVariety.Font = new System.Drawing.Font("宋体", 12F);
            lblVariety.Location = new System.Drawing.Point(25, 174);
            lblVariety.Name = "lblVariety";
            lblVariety.Size = new System.Drawing.Size(120, 23);
            lblVariety.TabIndex = 0;
            lblVariety.Text = "品种规格：";
            lblVariety.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblVariety.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtVariety
            // 
            txtVariety.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtVariety.Font = new System.Drawing.Font("宋体", 12F);
            txtVariety.Location = new System.Drawing.Point(152, 174);
            txtVariety.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtVariety.MinimumSize = new System.Drawing.Size(1, 1);
            txtVariety.Name = "txtVariety";
            txtVariety.ShowText = false;
            txtVariety.Size = new System.Drawing.Size(273, 29);
            txtVariety.TabIndex = 1;
            txtVariety.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtVariety.Watermark = "";
            txtVariety.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblSpec
            // 
            lblSpec.Font = new System.Drawing.Font("宋体", 12F);
            lblSpec.Location = new System.Drawing.Point(25, 216);
            lblSpec.Name = "lblSpec";
            lblSpec.Size = new System.Drawing.Size(120, 23);
            lblSpec.TabIndex = 0;
            lblSpec.Text = "产　　地：";
            lblSpec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblSpec.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtSpec
            // 
            txtSpec.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtSpec.Font = new System.Drawing.Font("宋体", 12F);
            txtSpec.Location = new System.Drawing.Point(152, 216);
            txtSpec.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtSpec.MinimumSize = new System.Drawing.Size(1, 1);
            txtSpec.Name = "txtSpec";
            txtSpec.ShowText = false;
            txtSpec.Size = new System.Drawing.Size(273, 29);
            txtSpec.TabIndex = 1;
            txtSpec.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtSpec.Watermark = "";
            txtSpec.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblConsignee
            // 
            lblConsignee.Font = new System.Drawing.Font("宋体", 12F);
            lblConsignee.Location = new System.Drawing.Point(25, 90);
            lblConsignee.Name = "lblConsignee";
            lblConsignee.Size = new System.Drawing.Size(120, 23);
            lblConsignee.TabIndex = 0;
            lblConsignee.Text = "收货单位：";
            lblConsignee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblConsignee.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtConsignee
            // 
            txtConsignee.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtConsignee.Font = new System.Drawing.Font("宋体", 12F);
            txtConsignee.Location = new System.Drawing.Point(152, 90);
            txtConsignee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtConsignee.MinimumSize = new System.Drawing.Size(1, 1);
            txtConsignee.Name = "txtConsignee";
            txtConsignee.ShowText = false;
            txtConsignee.Size = new System.Drawing.Size(273, 29);
            txtConsignee.TabIndex = 1;
            txtConsignee.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtConsignee.Watermark = "";
            txtConsignee.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblConsigner
            // 
            lblConsigner.Font = new System.Drawing.Font("宋体", 12F);
            lblConsigner.Location = new System.Drawing.Point(25, 132);
            lblConsigner.Name = "lblConsigner";
            lblConsigner.Size = new System.Drawing.Size(120, 23);
            lblConsigner.TabIndex = 0;
            lblConsigner.Text = "发货单位：";
            lblConsigner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblConsigner.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtConsigner
            // 
            txtConsigner.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtConsigner.Font = new System.Drawing.Font("宋体", 12F);
            txtConsigner.Location = new System.Drawing.Point(152, 132);
            txtConsigner.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtConsigner.MinimumSize = new System.Drawing.Size(1, 1);
            txtConsigner.Name = "txtConsigner";
            txtConsigner.ShowText = false;
            txtConsigner.Size = new System.Drawing.Size(273, 29);
            txtConsigner.TabIndex = 1;
            txtConsigner.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtConsigner.Watermark = "";
            txtConsigner.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblGrossWeight
            // 
            lblGrossWeight.Font = new System.Drawing.Font("宋体", 12F);
            lblGrossWeight.Location = new System.Drawing.Point(25, 342);
            lblGrossWeight.Name = "lblGrossWeight";
            lblGrossWeight.Size = new System.Drawing.Size(120, 23);
            lblGrossWeight.TabIndex = 0;
            lblGrossWeight.Text = "毛　　重：";
            lblGrossWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblGrossWeight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtGrossWeight
            // 
            txtGrossWeight.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtGrossWeight.Font = new System.Drawing.Font("宋体", 12F);
            txtGrossWeight.Location = new System.Drawing.Point(152, 342);
            txtGrossWeight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtGrossWeight.MinimumSize = new System.Drawing.Size(1, 1);
            txtGrossWeight.Name = "txtGrossWeight";
            txtGrossWeight.ShowText = false;
            txtGrossWeight.Size = new System.Drawing.Size(273, 29);
            txtGrossWeight.TabIndex = 1;
            txtGrossWeight.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtGrossWeight.Watermark = "";
            txtGrossWeight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblTareWeight
            // 
            lblTareWeight.Font = new System.Drawing.Font("宋体", 12F);
            lblTareWeight.Location = new System.Drawing.Point(25, 384);
            lblTareWeight.Name = "lblTareWeight";
            lblTareWeight.Size = new System.Drawing.Size(120, 23);
            lblTareWeight.TabIndex = 0;
            lblTareWeight.Text = "皮　　重：";
            lblTareWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblTareWeight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtTareWeight
            // 
            txtTareWeight.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtTareWeight.Font = new System.Drawing.Font("宋体", 12F);
            txtTareWeight.Location = new System.Drawing.Point(152, 384);
            txtTareWeight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtTareWeight.MinimumSize = new System.Drawing.Size(1, 1);
            txtTareWeight.Name = "txtTareWeight";
            txtTareWeight.ShowText = false;
            txtTareWeight.Size = new System.Drawing.Size(273, 29);
            txtTareWeight.TabIndex = 1;
            txtTareWeight.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtTareWeight.Watermark = "";
            txtTareWeight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblNetWeight
            // 
            lblNetWeight.Font = new System.Drawing.Font("宋体", 12F);
            lblNetWeight.Location = new System.Drawing.Point(25, 426);
            lblNetWeight.Name = "lblNetWeight";
            lblNetWeight.Size = new System.Drawing.Size(120, 23);
            lblNetWeight.TabIndex = 0;
            lblNetWeight.Text = "净　　重：";
            lblNetWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblNetWeight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtNetWeight
            // 
            txtNetWeight.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNetWeight.Font = new System.Drawing.Font("宋体", 12F);
            txtNetWeight.Location = new System.Drawing.Point(152, 426);
            txtNetWeight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtNetWeight.MinimumSize = new System.Drawing.Size(1, 1);
            txtNetWeight.Name = "txtNetWeight";
            txtNetWeight.ShowText = false;
            txtNetWeight.Size = new System.Drawing.Size(273, 29);
            txtNetWeight.TabIndex = 1;
            txtNetWeight.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtNetWeight.Watermark = "";
            txtNetWeight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblStatus
            // 
            lblStatus.Font = new System.Drawing.Font("宋体", 12F);
            lblStatus.Location = new System.Drawing.Point(25, 468);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(120, 23);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "数据状态：";
            lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblStatus.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbStatus
            // 
            cbStatus.DataSource = null;
            cbStatus.FillColor = System.Drawing.Color.White;
            cbStatus.Font = new System.Drawing.Font("宋体", 12F);
            cbStatus.Items.AddRange(new object[] { "正常", "作废", "退货", "抹零扣杂", "扣杂" });
            cbStatus.Location = new System.Drawing.Point(152, 468);
            cbStatus.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            cbStatus.MinimumSize = new System.Drawing.Size(63, 0);
            cbStatus.Name = "cbStatus";
            cbStatus.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            cbStatus.Size = new System.Drawing.Size(273, 29);
            cbStatus.TabIndex = 2;
            cbStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            cbStatus.Watermark = "";
            cbStatus.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnSave
            // 
            btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSave.Font = new System.Drawing.Font("宋体", 12F);
            btnSave.Location = new System.Drawing.Point(152, 560);
            btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(124, 35);
            btnSave.TabIndex = 3;
            btnSave.Text = "保存";
            btnSave.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnSave.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnSave.Click += btnSave_Click;
            // 
            // lblRemark
            // 
            lblRemark.Font = new System.Drawing.Font("宋体", 12F);
            lblRemark.Location = new System.Drawing.Point(25, 258);
            lblRemark.Name = "lblRemark";
            lblRemark.Size = new System.Drawing.Size(120, 23);
            lblRemark.TabIndex = 0;
            lblRemark.Text = "备　　注：";
            lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblRemark.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtRemark
            // 
            txtRemark.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtRemark.Font = new System.Drawing.Font("宋体", 12F);
            txtRemark.Location = new System.Drawing.Point(152, 258);
            txtRemark.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtRemark.MinimumSize = new System.Drawing.Size(1, 1);
            txtRemark.Name = "txtRemark";
            txtRemark.ShowText = false;
            txtRemark.Size = new System.Drawing.Size(273, 29);
            txtRemark.TabIndex = 1;
            txtRemark.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtRemark.Watermark = "";
            txtRemark.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblSign
            // 
            lblSign.Font = new System.Drawing.Font("宋体", 12F);
            lblSign.Location = new System.Drawing.Point(25, 300);
            lblSign.Name = "lblSign";
            lblSign.Size = new System.Drawing.Size(120, 23);
            lblSign.TabIndex = 0;
            lblSign.Text = "是否签名：";
            lblSign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblSign.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtSign
            // 
            txtSign.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtSign.Font = new System.Drawing.Font("宋体", 12F);
            txtSign.Location = new System.Drawing.Point(152, 300);
            txtSign.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtSign.MinimumSize = new System.Drawing.Size(1, 1);
            txtSign.Name = "txtSign";
            txtSign.ShowText = false;
            txtSign.Size = new System.Drawing.Size(273, 29);
            txtSign.TabIndex = 1;
            txtSign.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtSign.Watermark = "";
            txtSign.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel1
            // 
            uiLabel1.Font = new System.Drawing.Font("宋体", 12F);
            uiLabel1.Location = new System.Drawing.Point(25, 510);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new System.Drawing.Size(120, 23);
            uiLabel1.TabIndex = 0;
            uiLabel1.Text = "称量费用：";
            uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            uiLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtFee
            // 
            txtFee.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtFee.Font = new System.Drawing.Font("宋体", 12F);
            txtFee.Location = new System.Drawing.Point(152, 510);
            txtFee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtFee.MinimumSize = new System.Drawing.Size(1, 1);
            txtFee.Name = "txtFee";
            txtFee.ShowText = false;
            txtFee.Size = new System.Drawing.Size(273, 29);
            txtFee.TabIndex = 1;
            txtFee.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtFee.Watermark = "";
            txtFee.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnClose
            // 
            btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            btnClose.Font = new System.Drawing.Font("宋体", 12F);
            btnClose.Location = new System.Drawing.Point(301, 560);
            btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(124, 35);
            btnClose.TabIndex = 3;
            btnClose.Text = "关闭";
            btnClose.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnClose.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnClose.Click += btnClose_Click;
            // 
            // ModifyForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(467, 646);
            Controls.Add(btnClose);
            Controls.Add(btnSave);
            Controls.Add(cbStatus);
            Controls.Add(txtFee);
            Controls.Add(txtNetWeight);
            Controls.Add(txtTareWeight);
            Controls.Add(txtGrossWeight);
            Controls.Add(txtSign);
            Controls.Add(txtRemark);
            Controls.Add(txtSpec);
            Controls.Add(txtVariety);
            Controls.Add(txtConsigner);
            Controls.Add(txtConsignee);
            Controls.Add(txtCarNumber);
            Controls.Add(uiLabel1);
            Controls.Add(lblStatus);
            Controls.Add(lblNetWeight);
            Controls.Add(lblSign);
            Controls.Add(lblTareWeight);
            Controls.Add(lblRemark);
            Controls.Add(lblGrossWeight);
            Controls.Add(lblSpec);
            Controls.Add(lblVariety);
            Controls.Add(lblConsigner);
            Controls.Add(lblConsignee);
            Controls.Add(lblCarNumber);
            Name = "ModifyForm";
            Text = "称量记录修改";
            ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 467, 646);
            ResumeLayout(false);
        }

        #endregion

        private UILabel lblCarNumber;
        private UITextBox txtCarNumber;
        private UILabel lblVariety;
        private UITextBox txtVariety;
        private UILabel lblSpec;
        private UITextBox txtSpec;
        private UILabel lblConsignee;
        private UITextBox txtConsignee;
        private UILabel lblConsigner;
        private UITextBox txtConsigner;
        private UILabel lblGrossWeight;
        private UITextBox txtGrossWeight;
        private UILabel lblTareWeight;
        private UITextBox txtTareWeight;
        private UILabel lblNetWeight;
        private UITextBox txtNetWeight;
        private UILabel lblStatus;
        /// <summary>
        /// The designer gives this box five fixed texts, which InitControl clears and replaces at
        /// runtime.
        /// </summary>
        private UIComboBox cbStatus;
        /// <summary>
        /// Wired to btnSave_Click inside InitializeComponent.
        /// </summary>
        private UIButton btnSave;
        private UILabel lblRemark;
        private UITextBox txtRemark;
        private UILabel lblSign;
        private UITextBox txtSign;
        /// <summary>
        /// Label for the fee box txtFee.
        /// </summary>
        private UILabel uiLabel1;
        /// <summary>
        /// Read and trimmed on save into weighing_charges.
        /// </summary>
        private UITextBox txtFee;
        /// <summary>
        /// Wired to btnClose_Click, which closes the dialog without saving.
        /// </summary>
        private UIButton btnClose;
    }
}
