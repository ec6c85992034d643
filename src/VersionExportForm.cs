/*
 * Shows the application, key and configuration versions and the station name, taken from
 * DiagnosticsService when the form loads. It then exports these to a .dat file chosen by the user,
 * together with a description typed into the text box. The service instance is fetched in the Load
 * handler and reused by the export button, so an export depends on Load having run. Before calling
 * Export with the chosen file name, the export sets the time and description on the header
 * returned by GetAboutModel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Weighing;

/// <summary>
/// 关于界面
/// </summary>
public sealed class VersionExportForm : Form
{
    private DiagnosticsService _svr;

    private IContainer components;
    private TableLayoutPanel tlpInfo;
    private Label lblInfoTitle;
    private Label lblStationTitle;
    private Label lblConfigTitle;
    private Label lblKeyVerTitle;
    private Label lblAppVerTitle;
    private Label lblStation;
    private Label lblConfig;
    private Label lblKeyVer;
    private Label lblAppVer;
    private TextBox txtInfo;
    private Button btnOut;
    private Button btnExit;

    /// <summary>
    /// 构造方法
    /// </summary>
    public VersionExportForm()
    {
        InitializeComponent();
        // The skin is applied after InitializeComponent, so that all the controls it styles
        // already exist.
        SkinManager.ApplySkin(this, true);
    }

    /// <summary>
    /// 加载配置信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmAbout_Load(object sender, EventArgs e)
    {
        // Kept in _svr so that btnOut_Click can use the same service.
        this._svr = DiagnosticsService.GetInstance();
        ExportHeader header = this._svr.GetAboutModel();
        this.lblAppVer.Text = header.AppVer;
        this.lblKeyVer.Text = header.DogVer;
        this.lblConfig.Text = header.ConfigVer;
        this.lblStation.Text = header.StationName;
    }

    /// <summary>
    /// 存出数据
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnOut_Click(object sender, EventArgs e)
    {
        // An empty or whitespace-only description stops the export before the save dialog opens.
        if (BaseTypeExt.IsNullOrWhiteSpace(this.txtInfo.Text))
        {
            TimeoutMessageBox.Show("请输入提示词！", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
            return;
        }
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.Filter = "登录信息文件|*.dat";
        // Path.GetFullPath resolves "@Config" against the current working directory.
        saveFileDialog.InitialDirectory = Path.GetFullPath("@Config");
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                ExportHeader svr = this._svr.GetAboutModel();
                // "hh" is a 12-hour clock with no AM/PM marker and no date, so 14:05:09.123
                // becomes "02:05:09 123".
                svr.ExportTime = DateTime.Now.ToString("hh:mm:ss fff");
                svr.Description = this.txtInfo.Text;
                this._svr.Export(saveFileDialog.FileName);
                TimeoutMessageBox.Show("在" + saveFileDialog.FileName, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
                // The form closes only after a successful export; any exception shows its message
                // and leaves the form open.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }

    private void btnExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Releases the designer's component container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a two-column table of five rows: four label pairs and the description box, which
    /// takes the last half of the height. Names and texts come from StringResources. Layout stays
    /// suspended until every control is set, and the Load and Click handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(VersionExportForm));
        this.tlpInfo = new TableLayoutPanel();
        this.lblInfoTitle = new Label();
        this.lblStationTitle = new Label();
        this.lblConfigTitle = new Label();
        this.lblKeyVerTitle = new Label();
        this.lblAppVerTitle = new Label();
        this.lblStation = new Label();
        this.lblConfig = new Label();
        this.lblKeyVer = new Label();
        this.lblAppVer = new Label();
        this.txtInfo = new TextBox();
        this.btnOut = new Button();
        this.btnExit = new Button();
        this.tlpInfo.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpInfo
        // 
        this.tlpInfo.ColumnCount = 2;
        this.tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.07692F));
        this.tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 76.92308F));
        this.tlpInfo.Controls.Add(this.lblAppVerTitle, 0, 0);
        this.tlpInfo.Controls.Add(this.lblAppVer, 1, 0);
        this.tlpInfo.Controls.Add(this.lblKeyVerTitle, 0, 1);
        this.tlpInfo.Controls.Add(this.lblKeyVer, 1, 1);
        this.tlpInfo.Controls.Add(this.lblConfigTitle, 0, 2);
        this.tlpInfo.Controls.Add(this.lblConfig, 1, 2);
        this.tlpInfo.Controls.Add(this.lblStationTitle, 0, 3);
        this.tlpInfo.Controls.Add(this.lblStation, 1, 3);
        this.tlpInfo.Controls.Add(this.lblInfoTitle, 0, 4);
        this.tlpInfo.Controls.Add(this.txtInfo, 1, 4);
        this.tlpInfo.Location = new Point(12, 12);
        this.tlpInfo.Name = StringResources.GetString(1031709416);
        this.tlpInfo.RowCount = 5;
        this.tlpInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
        this.tlpInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
        this.tlpInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
        this.tlpInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
        this.tlpInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.tlpInfo.Size = new Size(462, 279);
        this.tlpInfo.TabIndex = 6;
        // 
        // lblInfoTitle
        // 
        this.lblInfoTitle.Anchor = AnchorStyles.Right;
        this.lblInfoTitle.AutoSize = true;
        this.lblInfoTitle.Location = new Point(68, 201);
        this.lblInfoTitle.Name = StringResources.GetString(1031714165);
        this.lblInfoTitle.Size = new Size(35, 12);
        this.lblInfoTitle.TabIndex = 12;
        this.lblInfoTitle.Text = StringResources.GetString(1031672481);
        // 
        // lblStationTitle
        // 
        this.lblStationTitle.Anchor = AnchorStyles.Right;
        this.lblStationTitle.AutoSize = true;
        this.lblStationTitle.Location = new Point(44, 113);
        this.lblStationTitle.Name = StringResources.GetString(1031714498);
        this.lblStationTitle.Size = new Size(59, 12);
        this.lblStationTitle.TabIndex = 3;
        this.lblStationTitle.Text = StringResources.GetString(1031672476);
        // 
        // lblConfigTitle
        // 
        this.lblConfigTitle.Anchor = AnchorStyles.Right;
        this.lblConfigTitle.AutoSize = true;
        this.lblConfigTitle.Location = new Point(20, 79);
        this.lblConfigTitle.Name = StringResources.GetString(1031708771);
        this.lblConfigTitle.Size = new Size(83, 12);
        this.lblConfigTitle.TabIndex = 2;
        this.lblConfigTitle.Text = StringResources.GetString(1031672463);
        // 
        // lblKeyVerTitle
        // 
        this.lblKeyVerTitle.Anchor = AnchorStyles.Right;
        this.lblKeyVerTitle.AutoSize = true;
        this.lblKeyVerTitle.Location = new Point(56, 45);
        this.lblKeyVerTitle.Name = StringResources.GetString(1031708899);
        this.lblKeyVerTitle.Size = new Size(47, 12);
        this.lblKeyVerTitle.TabIndex = 1;
        this.lblKeyVerTitle.Text = StringResources.GetString(1031672178);
        // 
        // lblAppVerTitle
        // 
        this.lblAppVerTitle.Anchor = AnchorStyles.Right;
        this.lblAppVerTitle.AutoSize = true;
        this.lblAppVerTitle.Location = new Point(32, 11);
        this.lblAppVerTitle.Name = StringResources.GetString(1031708921);
        this.lblAppVerTitle.Size = new Size(71, 12);
        this.lblAppVerTitle.TabIndex = 0;
        this.lblAppVerTitle.Text = StringResources.GetString(1031672163);
        // 
        // lblStation
        // 
        this.lblStation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.lblStation.AutoSize = true;
        this.lblStation.Location = new Point(109, 113);
        this.lblStation.Name = StringResources.GetString(1031672148);
        this.lblStation.Size = new Size(350, 12);
        this.lblStation.TabIndex = 8;
        this.lblStation.Text = StringResources.GetString(1031672123);
        // 
        // lblConfig
        // 
        this.lblConfig.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.lblConfig.AutoSize = true;
        this.lblConfig.Location = new Point(109, 79);
        this.lblConfig.Name = StringResources.GetString(1031672104);
        this.lblConfig.Size = new Size(350, 12);
        this.lblConfig.TabIndex = 7;
        this.lblConfig.Text = StringResources.GetString(1031672123);
        // 
        // lblKeyVer
        // 
        this.lblKeyVer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.lblKeyVer.AutoSize = true;
        this.lblKeyVer.Location = new Point(109, 45);
        this.lblKeyVer.Name = StringResources.GetString(1031672093);
        this.lblKeyVer.Size = new Size(350, 12);
        this.lblKeyVer.TabIndex = 6;
        this.lblKeyVer.Text = StringResources.GetString(1031672123);
        // 
        // lblAppVer
        // 
        this.lblAppVer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.lblAppVer.AutoSize = true;
        this.lblAppVer.Location = new Point(109, 11);
        this.lblAppVer.Name = StringResources.GetString(1031672077);
        this.lblAppVer.Size = new Size(350, 12);
        this.lblAppVer.TabIndex = 5;
        this.lblAppVer.Text = StringResources.GetString(1031672123);
        // 
        // txtInfo
        // 
        this.txtInfo.Dock = DockStyle.Fill;
        this.txtInfo.Location = new Point(109, 139);
        this.txtInfo.Multiline = true;
        this.txtInfo.Name = StringResources.GetString(1031672317);
        this.txtInfo.ScrollBars = ScrollBars.Vertical;
        this.txtInfo.Size = new Size(350, 137);
        this.txtInfo.TabIndex = 13;
        // 
        // btnOut
        // 
        this.btnOut.Location = new Point(59, 315);
        this.btnOut.Name = StringResources.GetString(1031672288);
        this.btnOut.Size = new Size(113, 38);
        this.btnOut.TabIndex = 7;
        this.btnOut.Text = StringResources.GetString(1031711312);
        this.btnOut.UseVisualStyleBackColor = true;
        this.btnOut.Click += new EventHandler(this.btnOut_Click);
        // 
        // btnExit
        // 
        this.btnExit.Location = new Point(318, 315);
        this.btnExit.Name = StringResources.GetString(1031672272);
        this.btnExit.Size = new Size(113, 38);
        this.btnExit.TabIndex = 8;
        this.btnExit.Text = StringResources.GetString(1031672256);
        this.btnExit.UseVisualStyleBackColor = true;
        this.btnExit.Click += new EventHandler(this.btnExit_Click);
        // 
        // VersionExportForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(486, 374);
        this.Controls.Add(this.btnExit);
        this.Controls.Add(this.btnOut);
        this.Controls.Add(this.tlpInfo);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(StringResources.GetString(1031702691));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.GetString(1031672253);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.GetString(1031672227);
        this.Load += new EventHandler(this.frmAbout_Load);
        this.tlpInfo.ResumeLayout(false);
        this.tlpInfo.PerformLayout();
        this.ResumeLayout(false);
    }
}
