/*
 * Edits the station's stored options through text boxes and check boxes, acting on the options
 * object held in opt. The constructor builds the controls and then InitControl copies each option
 * into its control, turning numbers into text. While the user edits, opt does not change.
 * btnSave_Click copies every control back into opt, parsing the numeric boxes with Utils.StrToInt,
 * and only then calls OptionsHelper.SaveAllOptions. The folder and certificate buttons only fill
 * text boxes, so what they pick reaches opt on a later Save.
 */
using System;
using System.Windows.Forms;
using SydaDor.BLL;
using SydaDor.Common;

namespace Weighing {
    /// <summary>
    /// Settings screen for the station. It loads every option into the controls when built and
    /// writes them all back only when Save is clicked; closing without saving leaves the options
    /// untouched.
    /// </summary>
    public class SysConfigForm : SydaDor.Plugin.PluginForm {
        private System.ComponentModel.IContainer components;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UITextBox txtOrganization;
        /// <summary>
        /// Several controls carry names that differ from their options: txtStationId maps to
        /// DordadorStationId, txtSoftName to MainFormTitle, txtCountDown to LockTimesWaiting,
        /// txtClickNumber to CheckMaxClick, txtWeighingButtonName to StartWeighingText, cbStatus to
        /// CheckRunStatus, cbFace to EnableFaceWeighing, cbCarPlan to EnableCarPlanWeighing and
        /// cbEnableVip to FaceR_Vip. Check InitControl and btnSave_Click together when renaming
        /// either side.
        /// </summary>
        private Sunny.UI.UITextBox txtStationId;
        private Sunny.UI.UITextBox txtStationName;
        private Sunny.UI.UITextBox txtSaleTel1;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UITextBox txtSaleTel2;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox txtContact;
        private Sunny.UI.UITextBox txtContactNumber;
        private Sunny.UI.UIButton btnSave;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UITextBox txtSupportPhone;
        private Sunny.UI.UILabel lblCountDown;
        private Sunny.UI.UITextBox txtCountDown;
        private Sunny.UI.UILabel uiLabel10;
        private Sunny.UI.UILabel lblSoftName;
        private Sunny.UI.UITextBox txtSoftName;
        private Sunny.UI.UILabel lblStationSite;
        private Sunny.UI.UITextBox txtStationSite;
        private Sunny.UI.UILabel lblLaneNum;
        private Sunny.UI.UITextBox txtLaneNum;
        private Sunny.UI.UILabel lblPicPath;
        private Sunny.UI.UITextBox txtPicPath;
        private Sunny.UI.UILabel lblVideoPath;
        private Sunny.UI.UITextBox txtVideoPath;
        private Sunny.UI.UIButton btnPicPath;
        private Sunny.UI.UIButton btnVideoPath;
        private Sunny.UI.UITextBox txtClickNumber;
        private Sunny.UI.UICheckBox cbStatus;
        private Sunny.UI.UICheckBox cbIsArrowRight;
        /// <summary>
        /// These four boxes hold two integer coordinate pairs, ArrowPointX/Y and ScanPointX/Y. On
        /// save their Text goes to StrToInt without Trim.
        /// </summary>
        private Sunny.UI.UITextBox txtPointX;
        private Sunny.UI.UITextBox txtPointY;
        private Sunny.UI.UITextBox txtScanPointX;
        private Sunny.UI.UITextBox txtScanPointY;
        private Sunny.UI.UILabel uiLabel9;
        private Sunny.UI.UITextBox txtSecondWeighingInterval;
        private System.Windows.Forms.Label label1;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UIButton btnCertificate;
        private Sunny.UI.UITextBox txtCertificateFile;
        private Sunny.UI.UICheckBox cbCarPlan;
        private Sunny.UI.UICheckBox cbFace;
        private Sunny.UI.UITextBox txtWeighingButtonName;
        private Sunny.UI.UITextBox txtAppKey;
        private Sunny.UI.UITextBox txtAppId;
        private Sunny.UI.UILabel uiLabel12;
        private Sunny.UI.UILabel uiLabel13;
        private Sunny.UI.UICheckBox cbEnableVip;
        private Sunny.UI.UICheckBox cbSecondWeightNotScanCode;
        private Sunny.UI.UICheckBox cbFirstWeightNotPrint;
        private Sunny.UI.UICheckBox cbShowWeight;
        private Sunny.UI.UICheckBox cbEnableReprint;
        private Sunny.UI.UICheckBox cbEnableReplenishment;
        private Sunny.UI.UITextBox txtReplenishmentTime;

        /// <summary>
        /// Captured once when the form is created. InitControl reads from this object and
        /// btnSave_Click writes to it before calling OptionsHelper.SaveAllOptions.
        /// </summary>
        SydaDor.BLL.SysOptions opt = SydaDor.BLL.OptionsHelper.Options;
        /// <summary>
        /// The field initializer for opt runs before this constructor body, so opt is already set
        /// when InitControl reads it.
        /// </summary>
        public SysConfigForm() {
            InitializeComponent();
            // Must run after InitializeComponent, because the controls it fills are created there
            // and are null before it.
            InitControl();
        }

        /// <summary>
        /// Copies each option into its control. Numbers are shown with ToString, so btnSave_Click
        /// has to parse them back.
        /// </summary>
        private void InitControl() {
            // Strings are shown exactly as stored, with nothing trimmed on load. Surrounding
            // spaces only disappear once a Save trims those fields.
            txtStationId.Text = opt.DordadorStationId;
            txtStationName.Text = opt.StationName;
            txtOrganization.Text = opt.SoftwareOrganization;
            txtSaleTel1.Text = opt.SaleTel1;
            txtSaleTel2.Text = opt.SaleTel2;
            txtContact.Text = opt.Contact;
            txtContactNumber.Text = opt.ContactNumber;
            txtSupportPhone.Text = opt.SupportPhone;
            txtSoftName.Text = opt.MainFormTitle;
            txtCountDown.Text = opt.LockTimesWaiting.ToString();
            txtStationSite.Text = opt.StationSite;
            txtLaneNum.Text = opt.LaneNum;
            txtPicPath.Text = opt.PicturePath;
            txtVideoPath.Text = opt.VideoPath;
            cbStatus.Checked = opt.CheckRunStatus;
            txtClickNumber.Text = opt.CheckMaxClick.ToString();
            cbIsArrowRight.Checked = opt.IsArrowRight;
            txtPointX.Text = opt.ArrowPointX.ToString();
            txtPointY.Text = opt.ArrowPointY.ToString();
            txtScanPointX.Text = opt.ScanPointX.ToString();
            txtScanPointY.Text = opt.ScanPointY.ToString();
            txtSecondWeighingInterval.Text = opt.SecondWeighingInterval.ToString();
            txtCertificateFile.Text = opt.CertificateFile;
            cbFace.Checked = opt.EnableFaceWeighing;
            cbCarPlan.Checked = opt.EnableCarPlanWeighing;
            txtWeighingButtonName.Text = opt.StartWeighingText;

            // Only the 64 key is shown here. Save writes the same text to both the 32 and 64 keys,
            // so the two stay equal as long as they are edited through this form.
            txtAppId.Text = opt.ArcSoft_APP_ID;
            txtAppKey.Text = opt.ArcSoft_SDKKEY64;
            cbEnableVip.Checked = opt.FaceR_Vip;

            // These options sit in the right-hand column of the layout, at x 632 and beyond. The
            // replenishment time box is the one at x 825.
            cbShowWeight.Checked = opt.ShowWeight;
            cbFirstWeightNotPrint.Checked = opt.FirstWeightNotPrint;
            cbSecondWeightNotScanCode.Checked = opt.SecondWeightNotScanCode;
            cbEnableReprint.Checked = opt.EnableReprint;
            cbEnableReplenishment.Checked = opt.EnableReplenishment;
            txtReplenishmentTime.Text = opt.ReplenishmentTime.ToString();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Writes every field back to opt, whether or not it was changed, and then persists them
        /// all in one call.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {

            // Text options are trimmed before they are stored. For example, "  A01 " is saved as
            // "A01", and a blank box saves an empty string.
            opt.DordadorStationId = txtStationId.Text.Trim();
            opt.StationName = txtStationName.Text.Trim();
            opt.SoftwareOrganization = txtOrganization.Text.Trim();
            opt.SaleTel1 = txtSaleTel1.Text.Trim();
            opt.SaleTel2 = txtSaleTel2.Text.Trim();
            opt.Contact = txtContact.Text.Trim();
            opt.ContactNumber = txtContactNumber.Text.Trim();
            opt.SupportPhone = txtSupportPhone.Text.Trim();
            opt.MainFormTitle = txtSoftName.Text.Trim();
            // Each StrToInt second argument equals the designer's IntValue default for that box
            // (120, 60, 305, 893, 380, 815, 24). Keep the two in step if either default changes.
            opt.LockTimesWaiting = Utils.StrToInt(txtCountDown.Text.Trim(), 120);
            opt.StationSite = txtStationSite.Text.Trim();
            opt.LaneNum = txtLaneNum.Text.Trim();
            opt.PicturePath = txtPicPath.Text.Trim();
            opt.VideoPath = txtVideoPath.Text.Trim();
            opt.CheckRunStatus = cbStatus.Checked;
            opt.CheckMaxClick = Utils.StrToInt(txtClickNumber.Text.Trim(), 60);
            // The coordinate, interval and replenishment boxes pass Text to StrToInt untrimmed, so
            // any handling of spaces is left to that helper.
            opt.ArrowPointX = Utils.StrToInt(txtPointX.Text, 305);
            opt.ArrowPointY = Utils.StrToInt(txtPointY.Text, 893);
            opt.IsArrowRight = cbIsArrowRight.Checked;
            opt.ScanPointX = Utils.StrToInt(txtScanPointX.Text, 380);
            opt.ScanPointY = Utils.StrToInt(txtScanPointY.Text, 815);
            opt.SecondWeighingInterval = Utils.StrToInt(txtSecondWeighingInterval.Text, 24);
            // CertificateFile and StartWeighingText are stored exactly as typed, with no Trim,
            // unlike the contact and path fields above.
            opt.CertificateFile = txtCertificateFile.Text;
            opt.EnableFaceWeighing = cbFace.Checked;
            opt.EnableCarPlanWeighing = cbCarPlan.Checked;
            opt.StartWeighingText = txtWeighingButtonName.Text;

            // The app id and the key are also stored untrimmed, so any spaces pasted around them
            // are kept.
            opt.ArcSoft_APP_ID = txtAppId.Text;
            // One text box feeds both key slots. Loading reads only ArcSoft_SDKKEY64, so dropping
            // either line here would let the slots drift apart.
            opt.ArcSoft_SDKKEY32 = txtAppKey.Text;
            opt.ArcSoft_SDKKEY64 = txtAppKey.Text;
            opt.FaceR_Vip = cbEnableVip.Checked;

            opt.ShowWeight = cbShowWeight.Checked;
            opt.FirstWeightNotPrint = cbFirstWeightNotPrint.Checked;
            opt.SecondWeightNotScanCode = cbSecondWeightNotScanCode.Checked;
            opt.EnableReprint = cbEnableReprint.Checked;
            opt.EnableReplenishment = cbEnableReplenishment.Checked;
            // The 12 passed here has no designer counterpart, because txtReplenishmentTime is
            // given no IntValue in InitializeComponent.
            opt.ReplenishmentTime = Utils.StrToInt(txtReplenishmentTime.Text, 12);

            // Runs only after every field is assigned, so the whole set is stored together. The
            // "OK" tip appears only once SaveAllOptions returns.
            SydaDor.BLL.OptionsHelper.SaveAllOptions();
            UIHelper.ShowTip("OK");
        }

        private void btnPicPath_Click(object sender, EventArgs e) {
            // PickFoder is handed the text box itself. PicturePath changes only when Save later
            // copies txtPicPath into opt.
            UIHelper.PickFoder(txtPicPath, "选择照片保存路径");
        }

        private void btnVideoPath_Click(object sender, EventArgs e) {
            // Works like the picture folder button: VideoPath takes whatever txtVideoPath holds at
            // the next Save.
            UIHelper.PickFoder(txtVideoPath, "选择视频保存路径");
        }

        private void btnCertificate_Click(object sender, EventArgs e) {
            // The dialog is disposed when the block ends. The text box changes only on OK, so
            // cancelling keeps the current certificate path.
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                if (dialog.ShowDialog() == DialogResult.OK) {
                    // FileName holds the full path of the chosen file. Save later stores it
                    // untrimmed in CertificateFile.
                    txtCertificateFile.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose. Base cleanup
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and places it at a fixed pixel position in a 1050 by 860 client
        /// area. AutoScaleMode is None, so these positions are not rescaled. Click handlers are
        /// wired here for Save, the two folder buttons and the certificate button. Layout is
        /// suspended while controls are configured and added, then resumed and performed once at
        /// the end. InitControl relies on every field assigned here being non-null.
        /// </summary>
        private void InitializeComponent() {
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.txtOrganization = new Sunny.UI.UITextBox();
            this.txtStationId = new Sunny.UI.UITextBox();
            this.txtStationName = new Sunny.UI.UITextBox();
            this.txtSaleTel1 = new Sunny.UI.UITextBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.txtSaleTel2 = new Sunny.UI.UITextBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.txtContact = new Sunny.UI.UITextBox();
            this.txtContactNumber = new Sunny.UI.UITextBox();
            this.btnSave = new Sunny.UI.UIButton();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.txtSupportPhone = new Sunny.UI.UITextBox();
            this.lblCountDown = new Sunny.UI.UILabel();
            this.txtCountDown = new Sunny.UI.UITextBox();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.lblSoftName = new Sunny.UI.UILabel();
            this.txtSoftName = new Sunny.UI.UITextBox();
            this.lblStationSite = new Sunny.UI.UILabel();
            this.txtStationSite = new Sunny.UI.UITextBox();
            this.lblLaneNum = new Sunny.UI.UILabel();
            this.txtLaneNum = new Sunny.UI.UITextBox();
            this.lblPicPath = new Sunny.UI.UILabel();
            this.txtPicPath = new Sunny.UI.UITextBox();
            this.lblVideoPath = new Sunny.UI.UILabel();
            this.txtVideoPath = new Sunny.UI.UITextBox();
            this.btnPicPath = new Sunny.UI.UIButton();
            this.btnVideoPath = new Sunny.UI.UIButton();
            this.txtClickNumber = new Sunny.UI.UITextBox();
            this.cbStatus = new Sunny.UI.UICheckBox();
            this.cbIsArrowRight = new Sunny.UI.UICheckBox();
            this.txtPointX = new Sunny.UI.UITextBox();
            this.txtPointY = new Sunny.UI.UITextBox();
            this.txtScanPointX = new Sunny.UI.UITextBox();
            this.txtScanPointY = new Sunny.UI.UITextBox();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.txtSecondWeighingInterval = new Sunny.UI.UITextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.btnCertificate = new Sunny.UI.UIButton();
            this.txtCertificateFile = new Sunny.UI.UITextBox();
            this.cbCarPlan = new Sunny.UI.UICheckBox();
            this.cbFace = new Sunny.UI.UICheckBox();
            this.txtWeighingButtonName = new Sunny.UI.UITextBox();
            this.txtAppKey = new Sunny.UI.UITextBox();
            this.txtAppId = new Sunny.UI.UITextBox();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.cbEnableVip = new Sunny.UI.UICheckBox();
            this.cbSecondWeightNotScanCode = new Sunny.UI.UICheckBox();
            this.cbFirstWeightNotPrint = new Sunny.UI.UICheckBox();
            this.cbShowWeight = new Sunny.UI.UICheckBox();
            this.cbEnableReprint = new Sunny.UI.UICheckBox();
            this.cbEnableReplenishment = new Sunny.UI.UICheckBox();
            this.txtReplenishmentTime = new Sunny.UI.UITextBox();
            this.SuspendLayout();
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("", 12F);
            this.uiLabel1.Location = new System.Drawing.Point(46, 27);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(100, 23);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("", 12F);
            this.uiLabel2.Location = new System.Drawing.Point(46, 110);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(100, 23);
            this.uiLabel2.TabIndex = 0;
            this.uiLabel2.Text = "";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("", 12F);
            this.uiLabel3.Location = new System.Drawing.Point(365, 110);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(100, 23);
            this.uiLabel3.TabIndex = 0;
            this.uiLabel3.Text = "";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("", 12F);
            this.uiLabel4.Location = new System.Drawing.Point(46, 152);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(100, 23);
            this.uiLabel4.TabIndex = 0;
            this.uiLabel4.Text = "";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOrganization
            // 
            this.txtOrganization.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtOrganization.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOrganization.Font = new System.Drawing.Font("", 12F);
            this.txtOrganization.Location = new System.Drawing.Point(153, 27);
            this.txtOrganization.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtOrganization.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtOrganization.Name = "txtOrganization";
            this.txtOrganization.Padding = new System.Windows.Forms.Padding(5);
            this.txtOrganization.ShowText = false;
            this.txtOrganization.Size = new System.Drawing.Size(455, 29);
            this.txtOrganization.TabIndex = 1;
            this.txtOrganization.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOrganization.Watermark = string.Empty;
            // 
            // txtStationId
            // 
            this.txtStationId.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtStationId.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtStationId.Font = new System.Drawing.Font("", 12F);
            this.txtStationId.Location = new System.Drawing.Point(153, 110);
            this.txtStationId.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtStationId.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtStationId.Name = "txtStationId";
            this.txtStationId.Padding = new System.Windows.Forms.Padding(5);
            this.txtStationId.ShowText = false;
            this.txtStationId.Size = new System.Drawing.Size(125, 29);
            this.txtStationId.TabIndex = 1;
            this.txtStationId.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStationId.Watermark = string.Empty;
            // 
            // txtStationName
            // 
            this.txtStationName.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtStationName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtStationName.Font = new System.Drawing.Font("", 12F);
            this.txtStationName.Location = new System.Drawing.Point(472, 110);
            this.txtStationName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtStationName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtStationName.Name = "txtStationName";
            this.txtStationName.Padding = new System.Windows.Forms.Padding(5);
            this.txtStationName.ShowText = false;
            this.txtStationName.Size = new System.Drawing.Size(136, 29);
            this.txtStationName.TabIndex = 1;
            this.txtStationName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStationName.Watermark = string.Empty;
            // 
            // txtSaleTel1
            // 
            this.txtSaleTel1.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtSaleTel1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSaleTel1.Font = new System.Drawing.Font("", 12F);
            this.txtSaleTel1.Location = new System.Drawing.Point(153, 151);
            this.txtSaleTel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSaleTel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSaleTel1.Name = "txtSaleTel1";
            this.txtSaleTel1.Padding = new System.Windows.Forms.Padding(5);
            this.txtSaleTel1.ShowText = false;
            this.txtSaleTel1.Size = new System.Drawing.Size(125, 29);
            this.txtSaleTel1.TabIndex = 1;
            this.txtSaleTel1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSaleTel1.Watermark = string.Empty;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("", 12F);
            this.uiLabel5.Location = new System.Drawing.Point(365, 153);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(100, 23);
            this.uiLabel5.TabIndex = 0;
            this.uiLabel5.Text = "";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSaleTel2
            // 
            this.txtSaleTel2.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtSaleTel2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSaleTel2.Font = new System.Drawing.Font("", 12F);
            this.txtSaleTel2.Location = new System.Drawing.Point(472, 150);
            this.txtSaleTel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSaleTel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSaleTel2.Name = "txtSaleTel2";
            this.txtSaleTel2.Padding = new System.Windows.Forms.Padding(5);
            this.txtSaleTel2.ShowText = false;
            this.txtSaleTel2.Size = new System.Drawing.Size(136, 29);
            this.txtSaleTel2.TabIndex = 1;
            this.txtSaleTel2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSaleTel2.Watermark = string.Empty;
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("", 12F);
            this.uiLabel6.Location = new System.Drawing.Point(46, 190);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(100, 23);
            this.uiLabel6.TabIndex = 0;
            this.uiLabel6.Text = "";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel7
            // 
            this.uiLabel7.Font = new System.Drawing.Font("", 12F);
            this.uiLabel7.Location = new System.Drawing.Point(365, 196);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(100, 23);
            this.uiLabel7.TabIndex = 0;
            this.uiLabel7.Text = "";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtContact
            // 
            this.txtContact.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtContact.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtContact.Font = new System.Drawing.Font("", 12F);
            this.txtContact.Location = new System.Drawing.Point(153, 192);
            this.txtContact.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtContact.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtContact.Name = "txtContact";
            this.txtContact.Padding = new System.Windows.Forms.Padding(5);
            this.txtContact.ShowText = false;
            this.txtContact.Size = new System.Drawing.Size(125, 29);
            this.txtContact.TabIndex = 1;
            this.txtContact.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtContact.Watermark = string.Empty;
            // 
            // txtContactNumber
            // 
            this.txtContactNumber.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtContactNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtContactNumber.Font = new System.Drawing.Font("", 12F);
            this.txtContactNumber.Location = new System.Drawing.Point(472, 190);
            this.txtContactNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtContactNumber.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtContactNumber.Name = "txtContactNumber";
            this.txtContactNumber.Padding = new System.Windows.Forms.Padding(5);
            this.txtContactNumber.ShowText = false;
            this.txtContactNumber.Size = new System.Drawing.Size(136, 29);
            this.txtContactNumber.TabIndex = 1;
            this.txtContactNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtContactNumber.Watermark = string.Empty;
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("", 12F);
            this.btnSave.Location = new System.Drawing.Point(23, 704);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "";
            this.btnSave.TipsFont = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // uiLabel8
            // 
            this.uiLabel8.Font = new System.Drawing.Font("", 12F);
            this.uiLabel8.Location = new System.Drawing.Point(46, 235);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(100, 23);
            this.uiLabel8.TabIndex = 0;
            this.uiLabel8.Text = "";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSupportPhone
            // 
            this.txtSupportPhone.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtSupportPhone.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSupportPhone.Font = new System.Drawing.Font("", 12F);
            this.txtSupportPhone.Location = new System.Drawing.Point(153, 233);
            this.txtSupportPhone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSupportPhone.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSupportPhone.Name = "txtSupportPhone";
            this.txtSupportPhone.Padding = new System.Windows.Forms.Padding(5);
            this.txtSupportPhone.ShowText = false;
            this.txtSupportPhone.Size = new System.Drawing.Size(125, 29);
            this.txtSupportPhone.TabIndex = 1;
            this.txtSupportPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSupportPhone.Watermark = string.Empty;
            // 
            // lblCountDown
            // 
            this.lblCountDown.Font = new System.Drawing.Font("", 12F);
            this.lblCountDown.Location = new System.Drawing.Point(365, 241);
            this.lblCountDown.Name = "lblCountDown";
            this.lblCountDown.Size = new System.Drawing.Size(100, 23);
            this.lblCountDown.TabIndex = 0;
            this.lblCountDown.Text = "";
            this.lblCountDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCountDown
            // 
            this.txtCountDown.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtCountDown.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCountDown.DoubleValue = 120D;
            this.txtCountDown.Font = new System.Drawing.Font("", 12F);
            this.txtCountDown.IntValue = 120;
            this.txtCountDown.Location = new System.Drawing.Point(472, 238);
            this.txtCountDown.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCountDown.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtCountDown.Name = "txtCountDown";
            this.txtCountDown.Padding = new System.Windows.Forms.Padding(5);
            this.txtCountDown.ShowText = false;
            this.txtCountDown.Size = new System.Drawing.Size(77, 29);
            this.txtCountDown.TabIndex = 1;
            this.txtCountDown.Text = "";
            this.txtCountDown.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCountDown.Watermark = string.Empty;
            // 
            // uiLabel10
            // 
            this.uiLabel10.Font = new System.Drawing.Font("", 12F);
            this.uiLabel10.Location = new System.Drawing.Point(558, 241);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(33, 23);
            this.uiLabel10.TabIndex = 3;
            this.uiLabel10.Text = "";
            this.uiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSoftName
            // 
            this.lblSoftName.Font = new System.Drawing.Font("", 12F);
            this.lblSoftName.Location = new System.Drawing.Point(46, 71);
            this.lblSoftName.Name = "lblSoftName";
            this.lblSoftName.Size = new System.Drawing.Size(100, 23);
            this.lblSoftName.TabIndex = 0;
            this.lblSoftName.Text = "";
            this.lblSoftName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSoftName
            // 
            this.txtSoftName.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtSoftName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSoftName.Font = new System.Drawing.Font("", 12F);
            this.txtSoftName.Location = new System.Drawing.Point(153, 69);
            this.txtSoftName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSoftName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSoftName.Name = "txtSoftName";
            this.txtSoftName.Padding = new System.Windows.Forms.Padding(5);
            this.txtSoftName.ShowText = false;
            this.txtSoftName.Size = new System.Drawing.Size(455, 29);
            this.txtSoftName.TabIndex = 1;
            this.txtSoftName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSoftName.Watermark = string.Empty;
            // 
            // lblStationSite
            // 
            this.lblStationSite.Font = new System.Drawing.Font("", 12F);
            this.lblStationSite.Location = new System.Drawing.Point(19, 281);
            this.lblStationSite.Name = "lblStationSite";
            this.lblStationSite.Size = new System.Drawing.Size(127, 23);
            this.lblStationSite.TabIndex = 0;
            this.lblStationSite.Text = "";
            this.lblStationSite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStationSite
            // 
            this.txtStationSite.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtStationSite.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtStationSite.Font = new System.Drawing.Font("", 12F);
            this.txtStationSite.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtStationSite.Location = new System.Drawing.Point(153, 279);
            this.txtStationSite.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtStationSite.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtStationSite.Name = "txtStationSite";
            this.txtStationSite.Padding = new System.Windows.Forms.Padding(5);
            this.txtStationSite.ShowText = false;
            this.txtStationSite.Size = new System.Drawing.Size(125, 29);
            this.txtStationSite.TabIndex = 1;
            this.txtStationSite.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStationSite.Watermark = string.Empty;
            // 
            // lblLaneNum
            // 
            this.lblLaneNum.Font = new System.Drawing.Font("", 12F);
            this.lblLaneNum.Location = new System.Drawing.Point(365, 281);
            this.lblLaneNum.Name = "lblLaneNum";
            this.lblLaneNum.Size = new System.Drawing.Size(100, 23);
            this.lblLaneNum.TabIndex = 0;
            this.lblLaneNum.Text = "";
            this.lblLaneNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLaneNum
            // 
            this.txtLaneNum.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtLaneNum.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLaneNum.Font = new System.Drawing.Font("", 12F);
            this.txtLaneNum.Location = new System.Drawing.Point(472, 279);
            this.txtLaneNum.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLaneNum.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtLaneNum.Name = "txtLaneNum";
            this.txtLaneNum.Padding = new System.Windows.Forms.Padding(5);
            this.txtLaneNum.ShowText = false;
            this.txtLaneNum.Size = new System.Drawing.Size(136, 29);
            this.txtLaneNum.TabIndex = 1;
            this.txtLaneNum.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLaneNum.Watermark = string.Empty;
            // 
            // lblPicPath
            // 
            this.lblPicPath.Font = new System.Drawing.Font("", 12F);
            this.lblPicPath.Location = new System.Drawing.Point(19, 422);
            this.lblPicPath.Name = "lblPicPath";
            this.lblPicPath.Size = new System.Drawing.Size(127, 23);
            this.lblPicPath.TabIndex = 0;
            this.lblPicPath.Text = "";
            this.lblPicPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPicPath
            // 
            this.txtPicPath.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtPicPath.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPicPath.Font = new System.Drawing.Font("", 12F);
            this.txtPicPath.Location = new System.Drawing.Point(153, 420);
            this.txtPicPath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPicPath.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPicPath.Name = "txtPicPath";
            this.txtPicPath.Padding = new System.Windows.Forms.Padding(5);
            this.txtPicPath.ShowText = false;
            this.txtPicPath.Size = new System.Drawing.Size(336, 29);
            this.txtPicPath.TabIndex = 1;
            this.txtPicPath.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPicPath.Watermark = string.Empty;
            // 
            // lblVideoPath
            // 
            this.lblVideoPath.Font = new System.Drawing.Font("", 12F);
            this.lblVideoPath.Location = new System.Drawing.Point(19, 467);
            this.lblVideoPath.Name = "lblVideoPath";
            this.lblVideoPath.Size = new System.Drawing.Size(127, 23);
            this.lblVideoPath.TabIndex = 0;
            this.lblVideoPath.Text = "";
            this.lblVideoPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVideoPath
            // 
            this.txtVideoPath.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtVideoPath.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVideoPath.Font = new System.Drawing.Font("", 12F);
            this.txtVideoPath.Location = new System.Drawing.Point(153, 465);
            this.txtVideoPath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtVideoPath.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtVideoPath.Name = "txtVideoPath";
            this.txtVideoPath.Padding = new System.Windows.Forms.Padding(5);
            this.txtVideoPath.ShowText = false;
            this.txtVideoPath.Size = new System.Drawing.Size(336, 29);
            this.txtVideoPath.TabIndex = 1;
            this.txtVideoPath.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtVideoPath.Watermark = string.Empty;
            // 
            // btnPicPath
            // 
            this.btnPicPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPicPath.Font = new System.Drawing.Font("", 12F);
            this.btnPicPath.Location = new System.Drawing.Point(508, 420);
            this.btnPicPath.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPicPath.Name = "btnPicPath";
            this.btnPicPath.Size = new System.Drawing.Size(100, 35);
            this.btnPicPath.TabIndex = 4;
            this.btnPicPath.Text = "";
            this.btnPicPath.TipsFont = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnPicPath.Click += new System.EventHandler(this.btnPicPath_Click);
            // 
            // btnVideoPath
            // 
            this.btnVideoPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVideoPath.Font = new System.Drawing.Font("", 12F);
            this.btnVideoPath.Location = new System.Drawing.Point(508, 463);
            this.btnVideoPath.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnVideoPath.Name = "btnVideoPath";
            this.btnVideoPath.Size = new System.Drawing.Size(100, 35);
            this.btnVideoPath.TabIndex = 4;
            this.btnVideoPath.Text = "";
            this.btnVideoPath.TipsFont = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnVideoPath.Click += new System.EventHandler(this.btnVideoPath_Click);
            // 
            // txtClickNumber
            // 
            this.txtClickNumber.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtClickNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtClickNumber.DoubleValue = 60D;
            this.txtClickNumber.Font = new System.Drawing.Font("", 12F);
            this.txtClickNumber.IntValue = 60;
            this.txtClickNumber.Location = new System.Drawing.Point(556, 561);
            this.txtClickNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClickNumber.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtClickNumber.Name = "txtClickNumber";
            this.txtClickNumber.Padding = new System.Windows.Forms.Padding(5);
            this.txtClickNumber.ShowText = false;
            this.txtClickNumber.Size = new System.Drawing.Size(47, 29);
            this.txtClickNumber.TabIndex = 6;
            this.txtClickNumber.Text = "";
            this.txtClickNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtClickNumber.Watermark = string.Empty;
            // 
            // cbStatus
            // 
            this.cbStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbStatus.Font = new System.Drawing.Font("", 12F);
            this.cbStatus.Location = new System.Drawing.Point(453, 561);
            this.cbStatus.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbStatus.Size = new System.Drawing.Size(96, 29);
            this.cbStatus.TabIndex = 7;
            this.cbStatus.Text = "";
            // 
            // cbIsArrowRight
            // 
            this.cbIsArrowRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbIsArrowRight.Font = new System.Drawing.Font("", 12F);
            this.cbIsArrowRight.Location = new System.Drawing.Point(23, 564);
            this.cbIsArrowRight.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbIsArrowRight.Name = "cbIsArrowRight";
            this.cbIsArrowRight.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbIsArrowRight.Size = new System.Drawing.Size(367, 29);
            this.cbIsArrowRight.TabIndex = 7;
            this.cbIsArrowRight.Text = "";
            // 
            // txtPointX
            // 
            this.txtPointX.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtPointX.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPointX.DoubleValue = 305D;
            this.txtPointX.Font = new System.Drawing.Font("", 12F);
            this.txtPointX.IntValue = 305;
            this.txtPointX.Location = new System.Drawing.Point(219, 564);
            this.txtPointX.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPointX.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPointX.Name = "txtPointX";
            this.txtPointX.Padding = new System.Windows.Forms.Padding(5);
            this.txtPointX.ShowText = false;
            this.txtPointX.Size = new System.Drawing.Size(47, 29);
            this.txtPointX.TabIndex = 1;
            this.txtPointX.Text = "";
            this.txtPointX.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPointX.Watermark = string.Empty;
            // 
            // txtPointY
            // 
            this.txtPointY.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtPointY.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPointY.DoubleValue = 893D;
            this.txtPointY.Font = new System.Drawing.Font("", 12F);
            this.txtPointY.IntValue = 893;
            this.txtPointY.Location = new System.Drawing.Point(334, 564);
            this.txtPointY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPointY.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPointY.Name = "txtPointY";
            this.txtPointY.Padding = new System.Windows.Forms.Padding(5);
            this.txtPointY.ShowText = false;
            this.txtPointY.Size = new System.Drawing.Size(47, 29);
            this.txtPointY.TabIndex = 1;
            this.txtPointY.Text = "";
            this.txtPointY.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPointY.Watermark = string.Empty;
            // 
            // txtScanPointX
            // 
            this.txtScanPointX.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtScanPointX.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtScanPointX.DoubleValue = 380D;
            this.txtScanPointX.Font = new System.Drawing.Font("", 12F);
            this.txtScanPointX.IntValue = 380;
            this.txtScanPointX.Location = new System.Drawing.Point(165, 613);
            this.txtScanPointX.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtScanPointX.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtScanPointX.Name = "txtScanPointX";
            this.txtScanPointX.Padding = new System.Windows.Forms.Padding(5);
            this.txtScanPointX.ShowText = false;
            this.txtScanPointX.Size = new System.Drawing.Size(47, 29);
            this.txtScanPointX.TabIndex = 1;
            this.txtScanPointX.Text = "";
            this.txtScanPointX.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtScanPointX.Watermark = string.Empty;
            // 
            // txtScanPointY
            // 
            this.txtScanPointY.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtScanPointY.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtScanPointY.DoubleValue = 815D;
            this.txtScanPointY.Font = new System.Drawing.Font("", 12F);
            this.txtScanPointY.IntValue = 815;
            this.txtScanPointY.Location = new System.Drawing.Point(268, 613);
            this.txtScanPointY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtScanPointY.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtScanPointY.Name = "txtScanPointY";
            this.txtScanPointY.Padding = new System.Windows.Forms.Padding(5);
            this.txtScanPointY.ShowText = false;
            this.txtScanPointY.Size = new System.Drawing.Size(47, 29);
            this.txtScanPointY.TabIndex = 1;
            this.txtScanPointY.Text = "";
            this.txtScanPointY.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtScanPointY.Watermark = string.Empty;
            // 
            // uiLabel9
            // 
            this.uiLabel9.Font = new System.Drawing.Font("", 12F);
            this.uiLabel9.Location = new System.Drawing.Point(44, 614);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(277, 23);
            this.uiLabel9.TabIndex = 8;
            this.uiLabel9.Text = "";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSecondWeighingInterval
            // 
            this.txtSecondWeighingInterval.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtSecondWeighingInterval.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSecondWeighingInterval.DoubleValue = 24D;
            this.txtSecondWeighingInterval.Font = new System.Drawing.Font("", 12F);
            this.txtSecondWeighingInterval.IntValue = 24;
            this.txtSecondWeighingInterval.Location = new System.Drawing.Point(500, 612);
            this.txtSecondWeighingInterval.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSecondWeighingInterval.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSecondWeighingInterval.Name = "txtSecondWeighingInterval";
            this.txtSecondWeighingInterval.Padding = new System.Windows.Forms.Padding(5);
            this.txtSecondWeighingInterval.ShowText = false;
            this.txtSecondWeighingInterval.Size = new System.Drawing.Size(52, 29);
            this.txtSecondWeighingInterval.TabIndex = 1;
            this.txtSecondWeighingInterval.Text = "";
            this.txtSecondWeighingInterval.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtSecondWeighingInterval.Watermark = string.Empty;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(359, 616);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 21);
            this.label1.TabIndex = 9;
            this.label1.Text = "";
            // 
            // uiLabel11
            // 
            this.uiLabel11.Font = new System.Drawing.Font("", 12F);
            this.uiLabel11.Location = new System.Drawing.Point(19, 510);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(127, 23);
            this.uiLabel11.TabIndex = 0;
            this.uiLabel11.Text = "";
            this.uiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCertificate
            // 
            this.btnCertificate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCertificate.Font = new System.Drawing.Font("", 12F);
            this.btnCertificate.Location = new System.Drawing.Point(508, 506);
            this.btnCertificate.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCertificate.Name = "btnCertificate";
            this.btnCertificate.Size = new System.Drawing.Size(100, 35);
            this.btnCertificate.TabIndex = 4;
            this.btnCertificate.Text = "";
            this.btnCertificate.TipsFont = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnCertificate.Click += new System.EventHandler(this.btnCertificate_Click);
            // 
            // txtCertificateFile
            // 
            this.txtCertificateFile.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtCertificateFile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCertificateFile.Font = new System.Drawing.Font("", 12F);
            this.txtCertificateFile.Location = new System.Drawing.Point(153, 510);
            this.txtCertificateFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCertificateFile.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtCertificateFile.Name = "txtCertificateFile";
            this.txtCertificateFile.Padding = new System.Windows.Forms.Padding(5);
            this.txtCertificateFile.ShowText = false;
            this.txtCertificateFile.Size = new System.Drawing.Size(336, 29);
            this.txtCertificateFile.TabIndex = 1;
            this.txtCertificateFile.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCertificateFile.Watermark = string.Empty;
            // 
            // cbCarPlan
            // 
            this.cbCarPlan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbCarPlan.Font = new System.Drawing.Font("", 12F);
            this.cbCarPlan.Location = new System.Drawing.Point(23, 657);
            this.cbCarPlan.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbCarPlan.Name = "cbCarPlan";
            this.cbCarPlan.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbCarPlan.Size = new System.Drawing.Size(150, 29);
            this.cbCarPlan.TabIndex = 10;
            this.cbCarPlan.Text = "";
            // 
            // cbFace
            // 
            this.cbFace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbFace.Font = new System.Drawing.Font("", 12F);
            this.cbFace.Location = new System.Drawing.Point(171, 657);
            this.cbFace.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbFace.Name = "cbFace";
            this.cbFace.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbFace.Size = new System.Drawing.Size(150, 29);
            this.cbFace.TabIndex = 10;
            this.cbFace.Text = "";
            // 
            // txtWeighingButtonName
            // 
            this.txtWeighingButtonName.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtWeighingButtonName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtWeighingButtonName.Font = new System.Drawing.Font("", 12F);
            this.txtWeighingButtonName.Location = new System.Drawing.Point(328, 659);
            this.txtWeighingButtonName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtWeighingButtonName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtWeighingButtonName.Name = "txtWeighingButtonName";
            this.txtWeighingButtonName.Padding = new System.Windows.Forms.Padding(5);
            this.txtWeighingButtonName.ShowText = false;
            this.txtWeighingButtonName.Size = new System.Drawing.Size(280, 29);
            this.txtWeighingButtonName.TabIndex = 11;
            this.txtWeighingButtonName.Text = "";
            this.txtWeighingButtonName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtWeighingButtonName.Watermark = string.Empty;
            // 
            // txtAppKey
            // 
            this.txtAppKey.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtAppKey.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAppKey.Font = new System.Drawing.Font("", 12F);
            this.txtAppKey.Location = new System.Drawing.Point(153, 374);
            this.txtAppKey.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAppKey.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtAppKey.Name = "txtAppKey";
            this.txtAppKey.Padding = new System.Windows.Forms.Padding(5);
            this.txtAppKey.ShowText = false;
            this.txtAppKey.Size = new System.Drawing.Size(455, 29);
            this.txtAppKey.TabIndex = 16;
            this.txtAppKey.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAppKey.Watermark = string.Empty;
            // 
            // txtAppId
            // 
            this.txtAppId.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtAppId.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAppId.Font = new System.Drawing.Font("", 12F);
            this.txtAppId.Location = new System.Drawing.Point(153, 325);
            this.txtAppId.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAppId.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtAppId.Name = "txtAppId";
            this.txtAppId.Padding = new System.Windows.Forms.Padding(5);
            this.txtAppId.ShowText = false;
            this.txtAppId.Size = new System.Drawing.Size(455, 29);
            this.txtAppId.TabIndex = 17;
            this.txtAppId.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAppId.Watermark = string.Empty;
            // 
            // uiLabel12
            // 
            this.uiLabel12.Font = new System.Drawing.Font("", 12F);
            this.uiLabel12.Location = new System.Drawing.Point(47, 375);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(100, 23);
            this.uiLabel12.TabIndex = 14;
            this.uiLabel12.Text = "";
            this.uiLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel13
            // 
            this.uiLabel13.Font = new System.Drawing.Font("", 12F);
            this.uiLabel13.Location = new System.Drawing.Point(46, 324);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(100, 23);
            this.uiLabel13.TabIndex = 15;
            this.uiLabel13.Text = "";
            this.uiLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbEnableVip
            // 
            this.cbEnableVip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEnableVip.Font = new System.Drawing.Font("", 12F);
            this.cbEnableVip.Location = new System.Drawing.Point(632, 27);
            this.cbEnableVip.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbEnableVip.Name = "cbEnableVip";
            this.cbEnableVip.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbEnableVip.Size = new System.Drawing.Size(150, 29);
            this.cbEnableVip.TabIndex = 18;
            this.cbEnableVip.Text = "";
            // 
            // cbSecondWeightNotScanCode
            // 
            this.cbSecondWeightNotScanCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbSecondWeightNotScanCode.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.cbSecondWeightNotScanCode.Location = new System.Drawing.Point(632, 150);
            this.cbSecondWeightNotScanCode.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbSecondWeightNotScanCode.Name = "cbSecondWeightNotScanCode";
            this.cbSecondWeightNotScanCode.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbSecondWeightNotScanCode.Size = new System.Drawing.Size(223, 29);
            this.cbSecondWeightNotScanCode.TabIndex = 23;
            this.cbSecondWeightNotScanCode.Text = "";
            // 
            // cbFirstWeightNotPrint
            // 
            this.cbFirstWeightNotPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbFirstWeightNotPrint.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.cbFirstWeightNotPrint.Location = new System.Drawing.Point(632, 110);
            this.cbFirstWeightNotPrint.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbFirstWeightNotPrint.Name = "cbFirstWeightNotPrint";
            this.cbFirstWeightNotPrint.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbFirstWeightNotPrint.Size = new System.Drawing.Size(167, 29);
            this.cbFirstWeightNotPrint.TabIndex = 22;
            this.cbFirstWeightNotPrint.Text = "";
            // 
            // cbShowWeight
            // 
            this.cbShowWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbShowWeight.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.cbShowWeight.Location = new System.Drawing.Point(632, 69);
            this.cbShowWeight.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbShowWeight.Name = "cbShowWeight";
            this.cbShowWeight.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbShowWeight.Size = new System.Drawing.Size(101, 29);
            this.cbShowWeight.TabIndex = 21;
            this.cbShowWeight.Text = "";
            // 
            // cbEnableReprint
            // 
            this.cbEnableReprint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEnableReprint.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.cbEnableReprint.Location = new System.Drawing.Point(632, 190);
            this.cbEnableReprint.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbEnableReprint.Name = "cbEnableReprint";
            this.cbEnableReprint.Size = new System.Drawing.Size(176, 29);
            this.cbEnableReprint.TabIndex = 24;
            this.cbEnableReprint.Text = "";
            // 
            // cbEnableReplenishment
            // 
            this.cbEnableReplenishment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEnableReplenishment.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.cbEnableReplenishment.Location = new System.Drawing.Point(632, 229);
            this.cbEnableReplenishment.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbEnableReplenishment.Name = "cbEnableReplenishment";
            this.cbEnableReplenishment.Size = new System.Drawing.Size(378, 29);
            this.cbEnableReplenishment.TabIndex = 24;
            this.cbEnableReplenishment.Text = "";
            // 
            // txtReplenishmentTime
            // 
            this.txtReplenishmentTime.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtReplenishmentTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtReplenishmentTime.Font = new System.Drawing.Font("", 12F);
            this.txtReplenishmentTime.Location = new System.Drawing.Point(825, 231);
            this.txtReplenishmentTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtReplenishmentTime.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtReplenishmentTime.Name = "txtReplenishmentTime";
            this.txtReplenishmentTime.Padding = new System.Windows.Forms.Padding(5);
            this.txtReplenishmentTime.ShowText = false;
            this.txtReplenishmentTime.Size = new System.Drawing.Size(43, 29);
            this.txtReplenishmentTime.TabIndex = 1;
            this.txtReplenishmentTime.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtReplenishmentTime.Watermark = string.Empty;
            // 
            // SysConfigForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 860);
            this.Controls.Add(this.txtReplenishmentTime);
            this.Controls.Add(this.cbEnableReplenishment);
            this.Controls.Add(this.cbEnableReprint);
            this.Controls.Add(this.cbSecondWeightNotScanCode);
            this.Controls.Add(this.cbFirstWeightNotPrint);
            this.Controls.Add(this.cbShowWeight);
            this.Controls.Add(this.cbEnableVip);
            this.Controls.Add(this.txtAppKey);
            this.Controls.Add(this.txtAppId);
            this.Controls.Add(this.uiLabel12);
            this.Controls.Add(this.uiLabel13);
            this.Controls.Add(this.txtWeighingButtonName);
            this.Controls.Add(this.cbFace);
            this.Controls.Add(this.cbCarPlan);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.txtClickNumber);
            this.Controls.Add(this.btnCertificate);
            this.Controls.Add(this.btnVideoPath);
            this.Controls.Add(this.btnPicPath);
            this.Controls.Add(this.uiLabel10);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtSecondWeighingInterval);
            this.Controls.Add(this.txtLaneNum);
            this.Controls.Add(this.txtCertificateFile);
            this.Controls.Add(this.txtVideoPath);
            this.Controls.Add(this.txtPicPath);
            this.Controls.Add(this.txtStationSite);
            this.Controls.Add(this.txtSupportPhone);
            this.Controls.Add(this.txtCountDown);
            this.Controls.Add(this.txtScanPointY);
            this.Controls.Add(this.txtPointY);
            this.Controls.Add(this.txtScanPointX);
            this.Controls.Add(this.txtPointX);
            this.Controls.Add(this.txtContactNumber);
            this.Controls.Add(this.txtContact);
            this.Controls.Add(this.txtSaleTel2);
            this.Controls.Add(this.txtSaleTel1);
            this.Controls.Add(this.txtStationName);
            this.Controls.Add(this.txtStationId);
            this.Controls.Add(this.txtSoftName);
            this.Controls.Add(this.txtOrganization);
            this.Controls.Add(this.lblCountDown);
            this.Controls.Add(this.lblLaneNum);
            this.Controls.Add(this.uiLabel11);
            this.Controls.Add(this.lblVideoPath);
            this.Controls.Add(this.lblPicPath);
            this.Controls.Add(this.lblStationSite);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.uiLabel7);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.lblSoftName);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.cbIsArrowRight);
            this.Controls.Add(this.uiLabel9);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysConfigForm";
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
