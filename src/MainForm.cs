/*
 * A settings and test window for a UDP server. On load it copies the enable flag, IP and port from
 * OptionsHelper.Options into the controls, creates the UdpServer if there is none and routes its
 * received messages to AppendLog. Send starts a background thread that fetches the message text
 * through Invoke and passes it to SendMsg; the five command buttons only prefill that text. Save
 * writes the controls back into the options and persists them, closing the form only on success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;
using Weighing;
using Weighing.Entity;
using Weighing.SocketUtil;

public class MainForm : BaseForm
{
	private SynchronizationContext syncContext;
	private UdpServer udpServer;
	private IContainer components;
	private GroupBox groupBoxMessages;
	private TextBox textBoxLog;
	private Button buttonSend;
	private TextBox textBoxMessage;
	private OpenFileDialog openFileDialog;
	private Label labelClear;
	private TabControl tabControl;
	private TabPage tabPageUdp;
	private GroupBox groupBoxSettings;
	private Label labelEnable;
	private CheckBox checkBoxEnable;
	private MaskedTextBox textBoxPort;
	private MaskedTextBox textBoxIp;
	private Label labelPort;
	private Label labelIp;
	private Button buttonSave;
	private TableLayoutPanel tableLayoutPanelCommands;
	private Button buttonCommand4;
	private Button buttonCommand5;
	private Button buttonCommand3;
	private Button buttonCommand1;
	private Button buttonCommand2;
	private static NLog.Logger Logger = NLog.LogManager.GetLogger(StringResources.Get(1031702616));
	private static NLog.Logger ThreadErrorLogger = NLog.LogManager.GetLogger(StringResources.Get(1031709473));
	/// <summary>
	/// Can be raised from the server's receive event off the UI thread, so it re-enters itself
	/// through Invoke. Once the log holds over 1000 chars it is wiped before the new line goes in.
	/// </summary>
	private void AppendLog(string message)
	{
		if (this.textBoxLog.InvokeRequired)
		{
			this.textBoxLog.Invoke(new Action<string>(this.AppendLog), new object[]
			{
				message
			});
			return;
		}
		string line = DateTime.Now.ToString(StringResources.Get(1031702653)) + message;
		line += StringResources.Get(1031709456);
		if (this.textBoxLog.Text.Length > 1000)
		{
			this.textBoxLog.Clear();
		}
		this.textBoxLog.AppendText(line);
	}
	private void OnSendButtonClick(object sender, EventArgs e)
	{
		// Runs the send off the UI thread; IsBackground lets the process exit without waiting for
		// it.
		new Thread(new ThreadStart(this.SendMessage))
		{
			IsBackground = true
		}.Start();
	}
	private void SendMessage()
	{
		// Reads the text box on the UI thread; blank input sends nothing.
		string text = ((string)this.textBoxMessage.Invoke(new Func<string>(() => this.textBoxMessage.Text))).Trim();
		if (!string.IsNullOrEmpty(text))
		{
			this.udpServer.SendMsg(text);
		}
	}
	private void OnClearLabelClick(object sender, EventArgs e)
	{
		this.textBoxLog.Text = string.Empty;
	}
	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		// KeyPreview is set in InitializeComponent, so Escape reaches this handler even while a
		// child control has focus.
		if (e.KeyCode == Keys.Escape)
		{
			base.Close();
		}
	}
	private void OnCommand1Click(object sender, EventArgs e)
	{
		this.textBoxMessage.Text = StringResources.Get(1031709451);
	}
	private void OnCommand2Click(object sender, EventArgs e)
	{
		this.textBoxMessage.Text = StringResources.Get(1031709685);
	}
	private void OnCommand3Click(object sender, EventArgs e)
	{
		this.textBoxMessage.Text = StringResources.Get(1031709663);
	}
	private void OnCommand4Click(object sender, EventArgs e)
	{
		this.textBoxMessage.Text = StringResources.Get(1031709598);
	}
	private void OnCommand5Click(object sender, EventArgs e)
	{
		this.textBoxMessage.Text = StringResources.Get(1031709299);
	}
	private void OnSaveButtonClick(object sender, EventArgs e)
	{
		OptionsHelper.Options.CobranetUdpServerEnable = this.checkBoxEnable.Checked;
		OptionsHelper.Options.CobranetUdpServerIp = this.textBoxIp.Text;
		OptionsHelper.Options.CobranetUdpServerPort = this.textBoxPort.Text.ToInt32();
		// A positive count from SaveAllOptions is treated as success; anything else keeps the form
		// open with a failure message. The existing server's Ip and Port are not touched here.
		if (OptionsHelper.SaveAllOptions(OptionsHelper.Options) > 0)
		{
			MessageBox.Show(MultiLanguage.Translate(StringResources.Get(1031709264), StringResources.Get(1031709243)));
			base.Close();
			return;
		}
		MessageBox.Show(MultiLanguage.Translate(StringResources.Get(1031709224), StringResources.Get(1031709212)));
	}
	private void OnFormLoad(object sender, EventArgs e)
	{
		this.checkBoxEnable.Checked = OptionsHelper.Options.CobranetUdpServerEnable;
		this.textBoxIp.Text = OptionsHelper.Options.CobranetUdpServerIp;
		this.textBoxPort.Text = OptionsHelper.Options.CobranetUdpServerPort.ToString();
		if (this.udpServer == null)
		{
			this.udpServer = new UdpServer();
		}
		// The server takes Ip and Port from the controls only at load; later edits reach the saved
		// options alone.
		this.udpServer.Ip = this.textBoxIp.Text;
		this.udpServer.Port = this.textBoxPort.Text.ToInt32();
		this.udpServer.SocketRevMsg += new UdpServer.RevMsgEvent(this.AppendLog);
	}
	public MainForm()
	{
		this.InitializeComponent();
		SkinManager.ApplySkin(this, true, new Control[0]);
		this.syncContext = SynchronizationContext.Current;
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Builds the settings group above the message group in a single tab, wires each button's Click
	/// and the form's Load and KeyDown, and draws names and captions from StringResources.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
		this.groupBoxMessages = new GroupBox();
		this.tableLayoutPanelCommands = new TableLayoutPanel();
		this.buttonCommand4 = new Button();
		this.buttonCommand5 = new Button();
		this.buttonCommand3 = new Button();
		this.buttonCommand1 = new Button();
		this.buttonCommand2 = new Button();
		this.labelClear = new Label();
		this.textBoxLog = new TextBox();
		this.buttonSend = new Button();
		this.textBoxMessage = new TextBox();
		this.openFileDialog = new OpenFileDialog();
		this.tabControl = new TabControl();
		this.tabPageUdp = new TabPage();
		this.groupBoxSettings = new GroupBox();
		this.buttonSave = new Button();
		this.labelEnable = new Label();
		this.checkBoxEnable = new CheckBox();
		this.textBoxPort = new MaskedTextBox();
		this.textBoxIp = new MaskedTextBox();
		this.labelPort = new Label();
		this.labelIp = new Label();
		this.groupBoxMessages.SuspendLayout();
		this.tableLayoutPanelCommands.SuspendLayout();
		this.tabControl.SuspendLayout();
		this.tabPageUdp.SuspendLayout();
		this.groupBoxSettings.SuspendLayout();
		base.SuspendLayout();
		this.groupBoxMessages.Controls.Add(this.tableLayoutPanelCommands);
		this.groupBoxMessages.Controls.Add(this.labelClear);
		this.groupBoxMessages.Controls.Add(this.textBoxLog);
		this.groupBoxMessages.Controls.Add(this.buttonSend);
		this.groupBoxMessages.Controls.Add(this.textBoxMessage);
		this.groupBoxMessages.Dock = DockStyle.Fill;
		this.groupBoxMessages.Location = new Point(3, 161);
		this.groupBoxMessages.Name = StringResources.Get(1031709197);
		this.groupBoxMessages.Size = new Size(378, 337);
		this.groupBoxMessages.TabIndex = 7;
		this.groupBoxMessages.TabStop = false;
		this.groupBoxMessages.Text = StringResources.Get(1031709435);
		this.tableLayoutPanelCommands.ColumnCount = 5;
		this.tableLayoutPanelCommands.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
		this.tableLayoutPanelCommands.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
		this.tableLayoutPanelCommands.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
		this.tableLayoutPanelCommands.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
		this.tableLayoutPanelCommands.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
		this.tableLayoutPanelCommands.Controls.Add(this.buttonCommand4, 0, 0);
		this.tableLayoutPanelCommands.Controls.Add(this.buttonCommand5, 0, 0);
		this.tableLayoutPanelCommands.Controls.Add(this.buttonCommand3, 0, 0);
		this.tableLayoutPanelCommands.Controls.Add(this.buttonCommand1, 0, 0);
		this.tableLayoutPanelCommands.Controls.Add(this.buttonCommand2, 0, 0);
		this.tableLayoutPanelCommands.Dock = DockStyle.Bottom;
		this.tableLayoutPanelCommands.Location = new Point(3, 305);
		this.tableLayoutPanelCommands.Name = StringResources.Get(1031709416);
		this.tableLayoutPanelCommands.RowCount = 1;
		this.tableLayoutPanelCommands.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		this.tableLayoutPanelCommands.Size = new Size(372, 29);
		this.tableLayoutPanelCommands.TabIndex = 11;
		this.buttonCommand4.Location = new Point(225, 3);
		this.buttonCommand4.Name = StringResources.Get(1031709392);
		this.buttonCommand4.Size = new Size(68, 23);
		this.buttonCommand4.TabIndex = 6;
		this.buttonCommand4.Text = StringResources.Get(1031709383);
		this.buttonCommand4.UseVisualStyleBackColor = true;
		this.buttonCommand4.Click += new EventHandler(this.OnCommand4Click);
		this.buttonCommand5.Location = new Point(299, 3);
		this.buttonCommand5.Name = StringResources.Get(1031709364);
		this.buttonCommand5.Size = new Size(70, 23);
		this.buttonCommand5.TabIndex = 5;
		this.buttonCommand5.Text = StringResources.Get(1031709336);
		this.buttonCommand5.UseVisualStyleBackColor = true;
		this.buttonCommand5.Click += new EventHandler(this.OnCommand5Click);
		this.buttonCommand3.Location = new Point(151, 3);
		this.buttonCommand3.Name = StringResources.Get(1031709321);
		this.buttonCommand3.Size = new Size(68, 23);
		this.buttonCommand3.TabIndex = 4;
		this.buttonCommand3.Text = StringResources.Get(1031709049);
		this.buttonCommand3.UseVisualStyleBackColor = true;
		this.buttonCommand3.Click += new EventHandler(this.OnCommand3Click);
		this.buttonCommand1.Location = new Point(3, 3);
		this.buttonCommand1.Name = StringResources.Get(1031709046);
		this.buttonCommand1.Size = new Size(68, 23);
		this.buttonCommand1.TabIndex = 3;
		this.buttonCommand1.Text = StringResources.Get(1031709030);
		this.buttonCommand1.UseVisualStyleBackColor = true;
		this.buttonCommand1.Click += new EventHandler(this.OnCommand1Click);
		this.buttonCommand2.Location = new Point(77, 3);
		this.buttonCommand2.Name = StringResources.Get(1031709015);
		this.buttonCommand2.Size = new Size(68, 23);
		this.buttonCommand2.TabIndex = 2;
		this.buttonCommand2.Text = StringResources.Get(1031708997);
		this.buttonCommand2.UseVisualStyleBackColor = true;
		this.buttonCommand2.Click += new EventHandler(this.OnCommand2Click);
		this.labelClear.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.labelClear.AutoSize = true;
		this.labelClear.Cursor = Cursors.Hand;
		this.labelClear.ForeColor = SystemColors.HotTrack;
		this.labelClear.Location = new Point(338, 18);
		this.labelClear.Name = StringResources.Get(1031708978);
		this.labelClear.Size = new Size(29, 12);
		this.labelClear.TabIndex = 10;
		this.labelClear.Text = StringResources.Get(1031708966);
		this.labelClear.Click += new EventHandler(this.OnClearLabelClick);
		this.textBoxLog.Location = new Point(7, 41);
		this.textBoxLog.Multiline = true;
		this.textBoxLog.Name = StringResources.Get(1031708947);
		this.textBoxLog.ScrollBars = ScrollBars.Vertical;
		this.textBoxLog.Size = new Size(351, 182);
		this.textBoxLog.TabIndex = 2;
		this.buttonSend.Location = new Point(287, 252);
		this.buttonSend.Name = StringResources.Get(1031708934);
		this.buttonSend.Size = new Size(75, 30);
		this.buttonSend.TabIndex = 1;
		this.buttonSend.Text = StringResources.Get(1031709160);
		this.buttonSend.UseVisualStyleBackColor = true;
		this.buttonSend.Click += new EventHandler(this.OnSendButtonClick);
		this.textBoxMessage.Location = new Point(6, 230);
		this.textBoxMessage.Multiline = true;
		this.textBoxMessage.Name = StringResources.Get(1031709157);
		this.textBoxMessage.Size = new Size(275, 66);
		this.textBoxMessage.TabIndex = 0;
		this.tabControl.Controls.Add(this.tabPageUdp);
		this.tabControl.Location = new Point(0, 0);
		this.tabControl.Name = StringResources.Get(1031709139);
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new Size(392, 527);
		this.tabControl.TabIndex = 9;
		this.tabPageUdp.Controls.Add(this.groupBoxMessages);
		this.tabPageUdp.Controls.Add(this.groupBoxSettings);
		this.tabPageUdp.Location = new Point(4, 22);
		this.tabPageUdp.Name = StringResources.Get(1031709125);
		this.tabPageUdp.Padding = new Padding(3);
		this.tabPageUdp.Size = new Size(384, 501);
		this.tabPageUdp.TabIndex = 0;
		this.tabPageUdp.Text = StringResources.Get(1031709106);
		this.tabPageUdp.UseVisualStyleBackColor = true;
		this.groupBoxSettings.Controls.Add(this.buttonSave);
		this.groupBoxSettings.Controls.Add(this.labelEnable);
		this.groupBoxSettings.Controls.Add(this.checkBoxEnable);
		this.groupBoxSettings.Controls.Add(this.textBoxPort);
		this.groupBoxSettings.Controls.Add(this.textBoxIp);
		this.groupBoxSettings.Controls.Add(this.labelPort);
		this.groupBoxSettings.Controls.Add(this.labelIp);
		this.groupBoxSettings.Dock = DockStyle.Top;
		this.groupBoxSettings.Location = new Point(3, 3);
		this.groupBoxSettings.Name = StringResources.Get(1031709091);
		this.groupBoxSettings.Size = new Size(378, 158);
		this.groupBoxSettings.TabIndex = 9;
		this.groupBoxSettings.TabStop = false;
		this.groupBoxSettings.Text = StringResources.Get(1031709075);
		this.buttonSave.Location = new Point(236, 122);
		this.buttonSave.Name = StringResources.Get(1031709070);
		this.buttonSave.Size = new Size(75, 30);
		this.buttonSave.TabIndex = 9;
		this.buttonSave.Text = StringResources.Get(1031708786);
		this.buttonSave.UseVisualStyleBackColor = true;
		this.buttonSave.Click += new EventHandler(this.OnSaveButtonClick);
		this.labelEnable.AutoSize = true;
		this.labelEnable.Location = new Point(48, 24);
		this.labelEnable.Name = StringResources.Get(1031708771);
		this.labelEnable.Size = new Size(47, 12);
		this.labelEnable.TabIndex = 8;
		this.labelEnable.Text = StringResources.Get(1031708766);
		this.checkBoxEnable.AutoSize = true;
		this.checkBoxEnable.Location = new Point(103, 24);
		this.checkBoxEnable.Name = StringResources.Get(1031708751);
		this.checkBoxEnable.Size = new Size(15, 14);
		this.checkBoxEnable.TabIndex = 7;
		this.checkBoxEnable.UseVisualStyleBackColor = true;
		this.textBoxPort.Location = new Point(100, 88);
		this.textBoxPort.Name = StringResources.Get(1031708705);
		this.textBoxPort.PromptChar = ' ';
		this.textBoxPort.Size = new Size(211, 21);
		this.textBoxPort.TabIndex = 6;
		this.textBoxIp.Location = new Point(100, 56);
		this.textBoxIp.Name = StringResources.Get(1031708692);
		this.textBoxIp.Size = new Size(211, 21);
		this.textBoxIp.TabIndex = 3;
		this.labelPort.AutoSize = true;
		this.labelPort.Location = new Point(54, 91);
		this.labelPort.Name = StringResources.Get(1031708921);
		this.labelPort.Size = new Size(41, 12);
		this.labelPort.TabIndex = 1;
		this.labelPort.Text = StringResources.Get(1031708916);
		this.labelIp.AutoSize = true;
		this.labelIp.Location = new Point(39, 59);
		this.labelIp.Name = StringResources.Get(1031708899);
		this.labelIp.Size = new Size(65, 12);
		this.labelIp.TabIndex = 0;
		this.labelIp.Text = StringResources.Get(1031708894);
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.AutoScroll = true;
		base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.ClientSize = new Size(392, 527);
		base.Controls.Add(this.tabControl);
		base.Icon = (Icon)resources.GetObject(StringResources.Get(1031702691));
		base.KeyPreview = true;
		base.Name = StringResources.Get(1031708867);
		this.Text = StringResources.Get(1031709106);
		base.Load += new EventHandler(this.OnFormLoad);
		base.KeyDown += new KeyEventHandler(this.OnFormKeyDown);
		this.groupBoxMessages.ResumeLayout(false);
		this.groupBoxMessages.PerformLayout();
		this.tableLayoutPanelCommands.ResumeLayout(false);
		this.tabControl.ResumeLayout(false);
		this.tabPageUdp.ResumeLayout(false);
		this.groupBoxSettings.ResumeLayout(false);
		this.groupBoxSettings.PerformLayout();
		base.ResumeLayout(false);
	}
}
