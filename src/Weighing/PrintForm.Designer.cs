namespace Weighing
{
    partial class PrintForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Pvc_PoundPreview = new FastReport.Preview.PreviewControl();
            this.btnSave = new Sunny.UI.UIButton();
            this.txtNumber = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.btnMenu = new Sunny.UI.UIButton();
            this.lblTemplet2 = new Sunny.UI.UILabel();
            this.lblTemplet = new Sunny.UI.UILabel();
            this.cbSecondPrint = new Sunny.UI.UIComboBox();
            this.lblName = new Sunny.UI.UILabel();
            this.cbFirstPrint = new Sunny.UI.UIComboBox();
            this.cbName = new Sunny.UI.UIComboBox();
            this.btnPreview = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // Pvc_PoundPreview
            // 
            this.Pvc_PoundPreview.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Pvc_PoundPreview.Font = new System.Drawing.Font("宋体", 9F);
            this.Pvc_PoundPreview.Location = new System.Drawing.Point(10, 110);
            this.Pvc_PoundPreview.Name = "Pvc_PoundPreview";
            this.Pvc_PoundPreview.PageOffset = new System.Drawing.Point(10, 20);
            this.Pvc_PoundPreview.Size = new System.Drawing.Size(1000, 650);
            this.Pvc_PoundPreview.TabIndex = 0;
            this.Pvc_PoundPreview.UIStyle = FastReport.Utils.UIStyle.Office2013;
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSave.Location = new System.Drawing.Point(190, 61);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 33;
            this.btnSave.Text = "保存";
            this.btnSave.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtNumber
            // 
            this.txtNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNumber.DoubleValue = 1D;
            this.txtNumber.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtNumber.IntValue = 1;
            this.txtNumber.Location = new System.Drawing.Point(88, 61);
            this.txtNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNumber.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.ShowText = false;
            this.txtNumber.Size = new System.Drawing.Size(50, 35);
            this.txtNumber.TabIndex = 12;
            this.txtNumber.Text = "1";
            this.txtNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtNumber.Watermark = "";
            this.txtNumber.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel2.Location = new System.Drawing.Point(150, 61);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(34, 35);
            this.uiLabel2.TabIndex = 11;
            this.uiLabel2.Text = "份";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel1.Location = new System.Drawing.Point(13, 61);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(65, 35);
            this.uiLabel1.TabIndex = 11;
            this.uiLabel1.Text = "份数";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnMenu
            // 
            this.btnMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnMenu.Location = new System.Drawing.Point(307, 61);
            this.btnMenu.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(100, 35);
            this.btnMenu.TabIndex = 10;
            this.btnMenu.Text = "设计";
            this.btnMenu.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMenu.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // lblTemplet2
            // 
            this.lblTemplet2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTemplet2.Location = new System.Drawing.Point(668, 9);
            this.lblTemplet2.Name = "lblTemplet2";
            this.lblTemplet2.Size = new System.Drawing.Size(86, 35);
            this.lblTemplet2.TabIndex = 8;
            this.lblTemplet2.Text = "二次模板";
            this.lblTemplet2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTemplet2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblTemplet
            // 
            this.lblTemplet.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTemplet.Location = new System.Drawing.Point(308, 9);
            this.lblTemplet.Name = "lblTemplet";
            this.lblTemplet.Size = new System.Drawing.Size(78, 35);
            this.lblTemplet.TabIndex = 8;
            this.lblTemplet.Text = "一次模板";
            this.lblTemplet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTemplet.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbSecondPrint
            // 
            this.cbSecondPrint.DataSource = null;
            this.cbSecondPrint.FillColor = System.Drawing.Color.White;
            this.cbSecondPrint.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbSecondPrint.Location = new System.Drawing.Point(761, 9);
            this.cbSecondPrint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbSecondPrint.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbSecondPrint.Name = "cbSecondPrint";
            this.cbSecondPrint.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbSecondPrint.Size = new System.Drawing.Size(250, 35);
            this.cbSecondPrint.TabIndex = 6;
            this.cbSecondPrint.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbSecondPrint.Watermark = "";
            this.cbSecondPrint.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbSecondPrint.SelectedIndexChanged += new System.EventHandler(this.cbSecondPrint_SelectedIndexChanged);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblName.Location = new System.Drawing.Point(13, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 35);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "打印机";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbFirstPrint
            // 
            this.cbFirstPrint.DataSource = null;
            this.cbFirstPrint.FillColor = System.Drawing.Color.White;
            this.cbFirstPrint.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbFirstPrint.Location = new System.Drawing.Point(398, 9);
            this.cbFirstPrint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbFirstPrint.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbFirstPrint.Name = "cbFirstPrint";
            this.cbFirstPrint.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbFirstPrint.Size = new System.Drawing.Size(250, 35);
            this.cbFirstPrint.TabIndex = 6;
            this.cbFirstPrint.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbFirstPrint.Watermark = "";
            this.cbFirstPrint.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbFirstPrint.SelectedIndexChanged += new System.EventHandler(this.cbFirstPrint_SelectedIndexChanged);
            // 
            // cbName
            // 
            this.cbName.DataSource = null;
            this.cbName.FillColor = System.Drawing.Color.White;
            this.cbName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbName.Location = new System.Drawing.Point(88, 9);
            this.cbName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbName.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbName.Name = "cbName";
            this.cbName.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbName.Size = new System.Drawing.Size(200, 35);
            this.cbName.TabIndex = 7;
            this.cbName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbName.Watermark = "";
            this.cbName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnPreview
            // 
            this.btnPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreview.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnPreview.Location = new System.Drawing.Point(424, 61);
            this.btnPreview.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(100, 35);
            this.btnPreview.TabIndex = 10;
            this.btnPreview.Text = "预览";
            this.btnPreview.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreview.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // PrintForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 860);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.Pvc_PoundPreview);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTemplet2);
            this.Controls.Add(this.cbName);
            this.Controls.Add(this.lblTemplet);
            this.Controls.Add(this.cbFirstPrint);
            this.Controls.Add(this.cbSecondPrint);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintForm";
            this.Text = "打印设置";
            this.Load += new System.EventHandler(this.Fastreportsetting_Load);
            this.SizeChanged += new System.EventHandler(this.Fastreportsetting_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FastReportSetting_KeyDown);
            this.ResumeLayout(false);

        }

        private FastReport.Preview.PreviewControl Pvc_PoundPreview;
        private Sunny.UI.UIButton btnSave;
        private Sunny.UI.UILabel lblTemplet;
        private Sunny.UI.UILabel lblName;
        private Sunny.UI.UIComboBox cbFirstPrint;
        private Sunny.UI.UIComboBox cbName;
        private Sunny.UI.UIButton btnMenu;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox txtNumber;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel lblTemplet2;
        private Sunny.UI.UIComboBox cbSecondPrint;
        private Sunny.UI.UIButton btnPreview;
    }
}
