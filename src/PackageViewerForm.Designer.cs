using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

partial class PackageViewerForm
{
    private IContainer components;
    private CheckedListBox clientListBox;
    private Button updateButton;
    private Button closeButton;
    private TableLayoutPanel infoTable;
    private Label appVerCaption;
    private Label dogVerCaption;
    private Label configVerCaption;
    private Label stationCaption;
    private Label exportTimeCaption;
    private Label exportTimeLabel;
    private Label stationLabel;
    private Label configVerLabel;
    private Label dogVerLabel;
    private Label appVerLabel;
    private Label versionLabel;
    private Label versionCaption;
    private ToolStripStatusLabel progressStatusLabel;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel stateStatusLabel;
    private Label descriptionCaption;
    private TextBox descriptionTextBox;
    private Panel mainPanel;
    private TreeView releaseTree;
    private Button importButton;
    private ToolStripStatusLabel fileStatusLabel;
    private ImageList imageList;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PackageViewerForm));
        this.clientListBox = new CheckedListBox();
        this.updateButton = new Button();
        this.closeButton = new Button();
        this.infoTable = new TableLayoutPanel();
        this.descriptionCaption = new Label();
        this.versionLabel = new Label();
        this.exportTimeCaption = new Label();
        this.exportTimeLabel = new Label();
        this.stationCaption = new Label();
        this.configVerCaption = new Label();
        this.dogVerCaption = new Label();
        this.appVerCaption = new Label();
        this.stationLabel = new Label();
        this.configVerLabel = new Label();
        this.dogVerLabel = new Label();
        this.appVerLabel = new Label();
        this.versionCaption = new Label();
        this.descriptionTextBox = new TextBox();
        this.progressStatusLabel = new ToolStripStatusLabel();
        this.statusStrip = new StatusStrip();
        this.fileStatusLabel = new ToolStripStatusLabel();
        this.stateStatusLabel = new ToolStripStatusLabel();
        this.mainPanel = new Panel();
        this.importButton = new Button();
        this.releaseTree = new TreeView();
        this.imageList = new ImageList(this.components);
        this.infoTable.SuspendLayout();
        this.statusStrip.SuspendLayout();
        this.mainPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // clientListBox
        // 
        this.clientListBox.FormattingEnabled = true;
        this.clientListBox.Items.AddRange(new object[] {
            StringResources.gwx(1031671979),
            StringResources.gwx(1031671960),
            StringResources.gwx(1031671945),
            StringResources.gwx(1031716944)});
        this.clientListBox.Location = new Point(8, 13);
        this.clientListBox.Margin = new Padding(0);
        this.clientListBox.Name = StringResources.gwx(1031675768);
        this.clientListBox.Size = new Size(156, 276);
        this.clientListBox.TabIndex = 0;
        // 
        // updateButton
        // 
        this.updateButton.Location = new Point(210, 361);
        this.updateButton.Name = StringResources.gwx(1031675764);
        this.updateButton.Size = new Size(106, 41);
        this.updateButton.TabIndex = 1;
        this.updateButton.Text = StringResources.gwx(1031675748);
        this.updateButton.UseVisualStyleBackColor = true;
        this.updateButton.Click += new System.EventHandler(this.UpdateButton_Click);
        // 
        // closeButton
        // 
        this.closeButton.Location = new Point(384, 361);
        this.closeButton.Name = StringResources.gwx(1031672272);
        this.closeButton.Size = new Size(106, 41);
        this.closeButton.TabIndex = 2;
        this.closeButton.Text = StringResources.gwx(1031672256);
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // infoTable
        // 
        this.infoTable.ColumnCount = 2;
        this.infoTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.23364F));
        this.infoTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 74.76636F));
        this.infoTable.Controls.Add(this.descriptionCaption, 0, 6);
        this.infoTable.Controls.Add(this.versionLabel, 1, 0);
        this.infoTable.Controls.Add(this.exportTimeCaption, 0, 5);
        this.infoTable.Controls.Add(this.exportTimeLabel, 1, 5);
        this.infoTable.Controls.Add(this.stationCaption, 0, 4);
        this.infoTable.Controls.Add(this.configVerCaption, 0, 3);
        this.infoTable.Controls.Add(this.dogVerCaption, 0, 2);
        this.infoTable.Controls.Add(this.appVerCaption, 0, 1);
        this.infoTable.Controls.Add(this.stationLabel, 1, 4);
        this.infoTable.Controls.Add(this.configVerLabel, 1, 3);
        this.infoTable.Controls.Add(this.dogVerLabel, 1, 2);
        this.infoTable.Controls.Add(this.appVerLabel, 1, 1);
        this.infoTable.Controls.Add(this.versionCaption, 0, 0);
        this.infoTable.Controls.Add(this.descriptionTextBox, 1, 6);
        this.infoTable.Location = new Point(170, 13);
        this.infoTable.Name = StringResources.gwx(1031709416);
        this.infoTable.RowCount = 7;
        this.infoTable.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.infoTable.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.infoTable.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.infoTable.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.infoTable.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.infoTable.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.infoTable.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        this.infoTable.Size = new Size(350, 275);
        this.infoTable.TabIndex = 5;
        // 
        // descriptionCaption
        // 
        this.descriptionCaption.Anchor = AnchorStyles.Right;
        this.descriptionCaption.AutoSize = true;
        this.descriptionCaption.Location = new Point(26, 212);
        this.descriptionCaption.Name = StringResources.gwx(1031714165);
        this.descriptionCaption.Size = new Size(59, 12);
        this.descriptionCaption.TabIndex = 12;
        this.descriptionCaption.Text = StringResources.gwx(1031675729);
        // 
        // versionLabel
        // 
        this.versionLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.versionLabel.AutoSize = true;
        this.versionLabel.ForeColor = Color.DodgerBlue;
        this.versionLabel.Location = new Point(91, 7);
        this.versionLabel.Name = StringResources.gwx(1031675712);
        this.versionLabel.Size = new Size(256, 12);
        this.versionLabel.TabIndex = 11;
        this.versionLabel.Text = StringResources.gwx(1031672123);
        // 
        // exportTimeCaption
        // 
        this.exportTimeCaption.Anchor = AnchorStyles.Right;
        this.exportTimeCaption.AutoSize = true;
        this.exportTimeCaption.Location = new Point(26, 142);
        this.exportTimeCaption.Name = StringResources.gwx(1031714455);
        this.exportTimeCaption.Size = new Size(59, 12);
        this.exportTimeCaption.TabIndex = 4;
        this.exportTimeCaption.Text = StringResources.gwx(1031675699);
        // 
        // exportTimeLabel
        // 
        this.exportTimeLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.exportTimeLabel.AutoSize = true;
        this.exportTimeLabel.Location = new Point(91, 142);
        this.exportTimeLabel.Name = StringResources.gwx(1031675682);
        this.exportTimeLabel.Size = new Size(256, 12);
        this.exportTimeLabel.TabIndex = 9;
        this.exportTimeLabel.Text = StringResources.gwx(1031672123);
        // 
        // stationCaption
        // 
        this.stationCaption.Anchor = AnchorStyles.Right;
        this.stationCaption.AutoSize = true;
        this.stationCaption.Location = new Point(26, 115);
        this.stationCaption.Name = StringResources.gwx(1031714498);
        this.stationCaption.Size = new Size(59, 12);
        this.stationCaption.TabIndex = 3;
        this.stationCaption.Text = StringResources.gwx(1031672476);
        // 
        // configVerCaption
        // 
        this.configVerCaption.Anchor = AnchorStyles.Right;
        this.configVerCaption.AutoSize = true;
        this.configVerCaption.Location = new Point(26, 88);
        this.configVerCaption.Name = StringResources.gwx(1031708771);
        this.configVerCaption.Size = new Size(59, 12);
        this.configVerCaption.TabIndex = 2;
        this.configVerCaption.Text = StringResources.gwx(1031675670);
        // 
        // dogVerCaption
        // 
        this.dogVerCaption.Anchor = AnchorStyles.Right;
        this.dogVerCaption.AutoSize = true;
        this.dogVerCaption.Location = new Point(38, 61);
        this.dogVerCaption.Name = StringResources.gwx(1031708899);
        this.dogVerCaption.Size = new Size(47, 12);
        this.dogVerCaption.TabIndex = 1;
        this.dogVerCaption.Text = StringResources.gwx(1031672178);
        // 
        // appVerCaption
        // 
        this.appVerCaption.Anchor = AnchorStyles.Right;
        this.appVerCaption.AutoSize = true;
        this.appVerCaption.Location = new Point(14, 34);
        this.appVerCaption.Name = StringResources.gwx(1031708921);
        this.appVerCaption.Size = new Size(71, 12);
        this.appVerCaption.TabIndex = 0;
        this.appVerCaption.Text = StringResources.gwx(1031672163);
        // 
        // stationLabel
        // 
        this.stationLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.stationLabel.AutoSize = true;
        this.stationLabel.Location = new Point(91, 115);
        this.stationLabel.Name = StringResources.gwx(1031672148);
        this.stationLabel.Size = new Size(256, 12);
        this.stationLabel.TabIndex = 8;
        this.stationLabel.Text = StringResources.gwx(1031672123);
        // 
        // configVerLabel
        // 
        this.configVerLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.configVerLabel.AutoSize = true;
        this.configVerLabel.Location = new Point(91, 88);
        this.configVerLabel.Name = StringResources.gwx(1031672104);
        this.configVerLabel.Size = new Size(256, 12);
        this.configVerLabel.TabIndex = 7;
        this.configVerLabel.Text = StringResources.gwx(1031672123);
        // 
        // dogVerLabel
        // 
        this.dogVerLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.dogVerLabel.AutoSize = true;
        this.dogVerLabel.Location = new Point(91, 61);
        this.dogVerLabel.Name = StringResources.gwx(1031672093);
        this.dogVerLabel.Size = new Size(256, 12);
        this.dogVerLabel.TabIndex = 6;
        this.dogVerLabel.Text = StringResources.gwx(1031672123);
        // 
        // appVerLabel
        // 
        this.appVerLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.appVerLabel.AutoSize = true;
        this.appVerLabel.Location = new Point(91, 34);
        this.appVerLabel.Name = StringResources.gwx(1031672077);
        this.appVerLabel.Size = new Size(256, 12);
        this.appVerLabel.TabIndex = 5;
        this.appVerLabel.Text = StringResources.gwx(1031672123);
        // 
        // versionCaption
        // 
        this.versionCaption.Anchor = AnchorStyles.Right;
        this.versionCaption.AutoSize = true;
        this.versionCaption.Location = new Point(38, 7);
        this.versionCaption.Name = StringResources.gwx(1031675897);
        this.versionCaption.Size = new Size(47, 12);
        this.versionCaption.TabIndex = 10;
        this.versionCaption.Text = StringResources.gwx(1031675883);
        // 
        // descriptionTextBox
        // 
        this.descriptionTextBox.Dock = DockStyle.Fill;
        this.descriptionTextBox.Location = new Point(91, 165);
        this.descriptionTextBox.Multiline = true;
        this.descriptionTextBox.Name = StringResources.gwx(1031672317);
        this.descriptionTextBox.ReadOnly = true;
        this.descriptionTextBox.ScrollBars = ScrollBars.Vertical;
        this.descriptionTextBox.Size = new Size(256, 107);
        this.descriptionTextBox.TabIndex = 13;
        // 
        // progressStatusLabel
        // 
        this.progressStatusLabel.AutoSize = false;
        this.progressStatusLabel.Name = StringResources.gwx(1031675864);
        this.progressStatusLabel.Size = new Size(220, 17);
        this.progressStatusLabel.Text = StringResources.gwx(1031672123);
        // 
        // statusStrip
        // 
        this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.fileStatusLabel,
            this.stateStatusLabel,
            this.progressStatusLabel});
        this.statusStrip.Location = new Point(0, 467);
        this.statusStrip.Name = StringResources.gwx(1031723096);
        this.statusStrip.Size = new Size(753, 22);
        this.statusStrip.TabIndex = 6;
        this.statusStrip.Text = StringResources.gwx(1031723096);
        // 
        // fileStatusLabel
        // 
        this.fileStatusLabel.AutoSize = false;
        this.fileStatusLabel.Name = StringResources.gwx(1031675853);
        this.fileStatusLabel.Size = new Size(200, 17);
        this.fileStatusLabel.Text = StringResources.gwx(1031675824);
        this.fileStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // stateStatusLabel
        // 
        this.stateStatusLabel.Name = StringResources.gwx(1031675813);
        this.stateStatusLabel.Size = new Size(40, 17);
        this.stateStatusLabel.Text = StringResources.gwx(1031672123);
        // 
        // mainPanel
        // 
        this.mainPanel.Controls.Add(this.importButton);
        this.mainPanel.Controls.Add(this.infoTable);
        this.mainPanel.Controls.Add(this.closeButton);
        this.mainPanel.Controls.Add(this.updateButton);
        this.mainPanel.Controls.Add(this.clientListBox);
        this.mainPanel.Dock = DockStyle.Fill;
        this.mainPanel.Location = new Point(224, 0);
        this.mainPanel.Name = StringResources.gwx(1031675795);
        this.mainPanel.Size = new Size(529, 467);
        this.mainPanel.TabIndex = 7;
        // 
        // importButton
        // 
        this.importButton.Location = new Point(21, 361);
        this.importButton.Name = StringResources.gwx(1031675776);
        this.importButton.Size = new Size(106, 41);
        this.importButton.TabIndex = 6;
        this.importButton.Text = StringResources.gwx(1031675508);
        this.importButton.UseVisualStyleBackColor = true;
        this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
        // 
        // releaseTree
        // 
        this.releaseTree.Dock = DockStyle.Left;
        this.releaseTree.ImageIndex = 0;
        this.releaseTree.ImageList = this.imageList;
        this.releaseTree.Indent = 15;
        this.releaseTree.Location = new Point(0, 0);
        this.releaseTree.Name = StringResources.gwx(1031675493);
        this.releaseTree.SelectedImageIndex = 0;
        this.releaseTree.Size = new Size(224, 467);
        this.releaseTree.TabIndex = 8;
        this.releaseTree.AfterSelect += new TreeViewEventHandler(this.ReleaseTree_AfterSelect);
        // 
        // imageList
        // 
        this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringResources.gwx(1031716996));
        this.imageList.TransparentColor = Color.Transparent;
        this.imageList.Images.SetKeyName(0, StringResources.gwx(1031675484));
        this.imageList.Images.SetKeyName(1, StringResources.gwx(1031675467));
        this.imageList.Images.SetKeyName(2, StringResources.gwx(1031675460));
        // 
        // PackageViewerForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(753, 489);
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.releaseTree);
        this.Controls.Add(this.statusStrip);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(StringResources.gwx(1031702691));
        this.MaximizeBox = false;
        this.Name = StringResources.gwx(1031675442);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResources.gwx(1031675416);
        this.Load += new System.EventHandler(this.Form_Load);
        this.infoTable.ResumeLayout(false);
        this.infoTable.PerformLayout();
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.mainPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
