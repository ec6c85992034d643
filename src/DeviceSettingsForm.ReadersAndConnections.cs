/*
 * Handles the device settings form's events for two RFID readers, for per-channel EPC filter
 * choices and for rows of network port settings. Reader 1 goes through
 * deviceController.PrinterSocket and reader 2 through deviceController.PlcSocket2, and each
 * command is sent only while its socket is connected. Sibling controls are found by building a
 * name from a numeric suffix taken from the sender's name, so the designer's naming scheme is
 * state these handlers share. Connection tests run on a worker thread, and log and status updates
 * from other threads are posted back to the UI thread.
 */
using Quartz;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UHFReader18demomain;
using Weighing.BLL;
using Weighing.Entity;
using Weighing;

public sealed partial class DeviceSettingsForm : Form
{
	/// <summary>
	/// Rejects an EPC filter choice that another enabled channel with the same warehouse number
	/// already uses, then resets the combo to its first item.
	/// </summary>
	private void ValidateAntennaSelection(object sender, EventArgs e)
	{
		ComboBox comboBox = (ComboBox)sender;
		if (comboBox.Text == string.Empty)
		{
			return;
		}
		// The channel number is only the last character of the name, so "cmb_Filter3" gives 3, and
		// a two-digit suffix would lose its first digit.
		int index = Convert.ToInt32(comboBox.Name.Substring(comboBox.Name.Length - 1));
		// The combo sits inside a group box, so the channel's checkbox is looked up two parents
		// up; an unchecked channel is not validated.
		if (!((CheckBox)comboBox.Parent.Parent.Controls["checkBox" + index.ToString()]).Checked)
		{
			return;
		}
		// An empty or missing warehouse box counts as warehouse 1; non-numeric text makes
		// Convert.ToInt32 throw.
		int warehouseNo = 1;
		Control[] found = comboBox.Parent.Parent.Controls.Find("textBox_WhNo" + index.ToString(), false);
		if (found.Length != 0 && found[0].Text != string.Empty)
		{
			warehouseNo = Convert.ToInt32(found[0].Text);
		}
		List<Control> list = new List<Control>();
		DeviceKind viewMode = this.GetViewMode();
		int i;
		switch (viewMode)
		{
		// Only the default view mode collects candidates; in any other mode the list stays empty
		// and no duplicate is reported.
		case default(DeviceKind):
			for (i = 0; i < 8; i++)
			{
				// Channels 0–3 live on tabPage1 and 4–7 on tabPage2, e.g. i = 5 gives tabPage2 and
				// groupBox6.
				Control.ControlCollection pageControls = this.MainTabControl.Controls["tabPage" + (i / 4 + 1).ToString()].Controls;
				Control.ControlCollection groupControls = pageControls["groupBox" + (i + 1).ToString()].Controls;
				Control warehouseBox = pageControls["textBox_WhNo" + (i + 1).ToString()];
				// The warehouse match compares text, so "01" does not match warehouse 1 (which
				// becomes "1").
				if (((CheckBox)pageControls["checkBox" + (i + 1).ToString()]).Checked && warehouseBox.Text == warehouseNo.ToString())
				{
					list.Add(groupControls["cmb_Filter" + (i + 1).ToString()]);
				}
			}
			break;
		}
		// Each list entry is a cmb_Filter control, and it is what gets compared. The combo itself
		// is skipped, so it never matches itself.
		for (i = 0; i < list.Count; i++)
		{
			Control control = list[i];
			// "其他" and "TID" may be chosen on several channels without conflict.
			if (!control.Equals(comboBox) && control.Text == comboBox.Text && comboBox.Text != "其他" && comboBox.Text != "TID")
			{
				MessageBox.Show(MultiLanguage.Translate("与其他EPC头文件相同", string.Empty));
				comboBox.SelectedIndex = 0;
				return;
			}
		}
	}

	/// <summary>
	/// When a channel is checked, each of its filter combos not on item 0 is set to 0 and back
	/// again. Setting SelectedIndex to its current value raises no event, so this round trip makes
	/// any SelectedIndexChanged handler run again for the newly enabled channel.
	/// </summary>
	private void RefreshGroupCombos(object sender, EventArgs e)
	{
		CheckBox checkBox = (CheckBox)sender;
		if (!checkBox.Checked)
		{
			return;
		}
		string index = checkBox.Name.Replace("checkBox", string.Empty);
		foreach (Control control in checkBox.Parent.Controls["groupBox" + index].Controls)
		{
			if (control.Name.IndexOf("cmb_Filter") > -1)
			{
				ComboBox comboBox = (ComboBox)control;
				int selectedIndex = comboBox.SelectedIndex;
				if (selectedIndex != 0)
				{
					comboBox.SelectedIndex = 0;
					comboBox.SelectedIndex = selectedIndex;
				}
			}
		}
	}

	/// <summary>
	/// Reads BasAccuracy rows with UploadNo '23' and passes them to ConfigureConnections unless
	/// reader 1 is already connected. The query runs even when the connected warning is shown.
	/// </summary>
	private void LoadReader1Ports(object sender, EventArgs e)
	{
		string sql = "select * from BasAccuracy";
		DataRow[] rows = NetPortBLL.Instance.GetDataTable(sql, new object[0]).Select("UploadNo='23'");
		if (this.deviceController.PrinterSocket.Connected)
		{
			MessageBox.Show(MultiLanguage.Translate("READER已连接", string.Empty));
			return;
		}
		this.deviceController.ConfigureConnections(rows);
	}

	/// <summary>
	/// Unlike reader 1, reader 2 is only configured when its combo reads "串口"; its rows use
	/// UploadNo '24'.
	/// </summary>
	private void LoadReader2Ports(object sender, EventArgs e)
	{
		string sql = "select * from BasAccuracy";
		DataRow[] rows = NetPortBLL.Instance.GetDataTable(sql, new object[0]).Select("UploadNo='24'");
		string text = this.Reader2ComboBox.Text;
		if (!(text == "串口"))
		{
			return;
		}
		if (this.deviceController.PlcSocket2.Connected)
		{
			MessageBox.Show(MultiLanguage.Translate("READER已连接", string.Empty));
			return;
		}
		this.deviceController.ConfigureConnections(rows);
	}

	/// <summary>
	/// Sends a reader-information request and then a work-mode query addressed to the byte in
	/// Reader1AddressBox. Responses are not read here.
	/// </summary>
	private void QueryReader1Mode(object sender, EventArgs e)
	{
		if (this.deviceController.PrinterSocket.Connected)
		{
			byte[] readerInformation = Information.GetReaderInformation();
			this.deviceController.PrinterSocket.Send(readerInformation);
			// The one-second sleep spaces the two commands and blocks the UI thread meanwhile.
			Thread.Sleep(1000);
			// Convert.ToByte throws on empty text or values above 255.
			readerInformation = Information.GetWorkModeParameter(Convert.ToByte(this.Reader1AddressBox.Text));
			this.deviceController.PrinterSocket.Send(readerInformation);
		}
	}

	private void QueryReader2Mode(object sender, EventArgs e)
	{
		if (this.deviceController.PlcSocket2.Connected)
		{
			byte[] readerInformation = Information.GetReaderInformation();
			this.deviceController.PlcSocket2.Send(readerInformation);
			Thread.Sleep(1000);
			readerInformation = Information.GetWorkModeParameter(Convert.ToByte(this.Reader2AddressBox.Text));
			this.deviceController.PlcSocket2.Send(readerInformation);
		}
	}

	/// <summary>
	/// Builds the six-byte work-mode block: [0] mode index, [1] flags, [2] level, [3] = 1, [4] left
	/// 0, [5] output index. Example: mode item 1, BitOne checked, Level3 checked gives {1, 3, 3, 1,
	/// 0, output}.
	/// </summary>
	private void ApplyReader1Settings(object sender, EventArgs e)
	{
		if (this.Reader1AddressBox.Text == string.Empty)
		{
			MessageBox.Show(MultiLanguage.Translate("READERID值不能为空", string.Empty));
			return;
		}
		byte[] array = new byte[6];
		array[0] = (byte)this.Reader1ModeCombo.SelectedIndex;
		// Bit 2 is set in every case; the radios below can add bits 1 and 4, so byte 1 ranges from
		// 2 to 7.
		array[1] |= 2;
		if (this.Reader1BitOneRadio.Checked)
		{
			array[1] |= 1;
		}
		if (this.Reader1BitFourRadio.Checked)
		{
			array[1] |= 4;
		}
		// Each checked level radio overwrites byte 2, so the last checked one in this order wins;
		// with none checked it stays 0.
		if (this.Reader1Level0Radio.Checked)
		{
			array[2] = 0;
		}
		if (this.Reader1Level1Radio.Checked)
		{
			array[2] = 1;
		}
		if (this.Reader1Level2Radio.Checked)
		{
			array[2] = 2;
		}
		if (this.Reader1Level3Radio.Checked)
		{
			array[2] = 3;
		}
		if (this.Reader1Level4Radio.Checked)
		{
			array[2] = 4;
		}
		if (this.Reader1Level5Radio.Checked)
		{
			array[2] = 5;
		}
		if (this.Reader1Level6Radio.Checked)
		{
			array[2] = 6;
		}
		array[3] = 1;
		array[5] = (byte)this.Reader1OutputCombo.SelectedIndex;
		byte[] buffer = Information.SetWorkMode(Convert.ToByte(this.Reader1AddressBox.Text), array);
		// When the socket is not connected the command is dropped without a message.
		if (this.deviceController.PrinterSocket.Connected)
		{
			this.deviceController.PrinterSocket.Send(buffer);
		}
	}

	/// <summary>
	/// Same block layout as reader 1, built from reader 2's controls and sent on PlcSocket2.
	/// </summary>
	private void ApplyReader2Settings(object sender, EventArgs e)
	{
		if (this.Reader2AddressBox.Text == string.Empty)
		{
			MessageBox.Show(MultiLanguage.Translate("READERID值不能为空", string.Empty));
			return;
		}
		byte[] array = new byte[6];
		array[0] = (byte)this.Reader2ModeCombo.SelectedIndex;
		array[1] |= 2;
		if (this.Reader2BitOneRadio.Checked)
		{
			array[1] |= 1;
		}
		if (this.Reader2BitFourRadio.Checked)
		{
			array[1] |= 4;
		}
		if (this.Reader2Level0Radio.Checked)
		{
			array[2] = 0;
		}
		if (this.Reader2Level1Radio.Checked)
		{
			array[2] = 1;
		}
		if (this.Reader2Level2Radio.Checked)
		{
			array[2] = 2;
		}
		if (this.Reader2Level3Radio.Checked)
		{
			array[2] = 3;
		}
		if (this.Reader2Level4Radio.Checked)
		{
			array[2] = 4;
		}
		if (this.Reader2Level5Radio.Checked)
		{
			array[2] = 5;
		}
		if (this.Reader2Level6Radio.Checked)
		{
			array[2] = 6;
		}
		array[3] = 1;
		array[5] = (byte)this.Reader2OutputCombo.SelectedIndex;
		byte[] buffer = Information.SetWorkMode(Convert.ToByte(this.Reader2AddressBox.Text), array);
		if (this.deviceController.PlcSocket2.Connected)
		{
			this.deviceController.PlcSocket2.Send(buffer);
		}
	}

	/// <summary>
	/// Saves one network port row from the sibling controls that share the button's suffix, e.g.
	/// button_netsave2 reads textBox_netip2 and textBox_netport2. Find(...)[0] throws if a sibling
	/// is missing.
	/// </summary>
	private void SaveNetPortEntry(object sender, EventArgs e)
	{
		Button button = (Button)sender;
		string index = button.Name.Replace("button_netsave", string.Empty);
		CheckBox checkBox = (CheckBox)button.Parent.Controls.Find("checkBox" + index, false)[0];
		string deviceId = button.Parent.Controls.Find("textBox_netid" + index, false)[0].Text;
		string ip = button.Parent.Controls.Find("textBox_netip" + index, false)[0].Text;
		NetPortEntity netPortEntity = new NetPortEntity();
		netPortEntity.DeviceID = deviceId;
		netPortEntity.Model = button.Parent.Controls.Find("comboBox_netdevice" + index, false)[0].Text;
		netPortEntity.IP = ip;
		netPortEntity.Port = button.Parent.Controls.Find("textBox_netport" + index, false)[0].Text;
		netPortEntity.Enble = checkBox.Checked;
		// A positive return from Save counts as success; only then is the status reporter told to
		// add the device by IP (enabled) or remove it (disabled).
		if (NetPortBLL.Instance.Save(netPortEntity, index) > 0)
		{
			if (checkBox.Checked)
			{
				DeviceStatusReporter.GetInstance().AddDevice(ip, deviceId);
				DeviceStatusReporter.GetInstance().PublishDeviceStatus(deviceId, DeviceStatusEnum.WaitForStart, string.Empty);
			}
			else
			{
				DeviceStatusReporter.GetInstance().RemoveDevice(ip);
				DeviceStatusReporter.GetInstance().PublishDeviceStatus(deviceId, DeviceStatusEnum.Closed, "设备已关闭");
			}
			MessageBox.Show(MultiLanguage.Translate("保存成功", string.Empty));
		}
		else
		{
			MessageBox.Show(MultiLanguage.Translate("保存失败", string.Empty));
		}
	}

	/// <summary>
	/// The extra group is shown only while the connection type reads "串口".
	/// </summary>
	private void ToggleReader1ExtraGroup(object sender, EventArgs e)
	{
		if (this.Reader1ComboBox.Text == "串口")
		{
			this.reader1ExtraGroup.Visible = true;
			return;
		}
		this.reader1ExtraGroup.Visible = false;
	}

	private void ToggleReader2ExtraGroup(object sender, EventArgs e)
	{
		if (this.Reader2ComboBox.Text == "串口")
		{
			this.reader2ExtraGroup.Visible = true;
			return;
		}
		this.reader2ExtraGroup.Visible = false;
	}

	private void OnConnectPortClick(object sender, EventArgs e)
	{
		this.RunConnectionTestAsync(sender);
	}

	/// <summary>
	/// Disables the button so a test cannot be started twice, captures the device combo's text on
	/// the UI thread, then runs context.RunTest on a new thread. Because the text is read before
	/// the thread starts, the worker does not have to read the combo itself.
	/// </summary>
	private void RunConnectionTestAsync(object sender)
	{
		DeviceSettingsForm.ButtonContext context = new DeviceSettingsForm.ButtonContext();
		context.Owner = this;
		context.ActionButton = (Button)sender;
		context.Caption = context.ActionButton.Name.Replace("button_connect", string.Empty);
		context.ActionButton.Enabled = false;
		context.ActionButton.Text = "正在连接";
		context.Title = string.Empty;
		// Caption holds the button's suffix and selects the matching comboBox_netdevice control.
		context.Parent = context.ActionButton.Parent.Controls.Find("comboBox_netdevice" + context.Caption, false)[0];
		if (context.Parent.InvokeRequired)
		{
			MethodInvoker method = new MethodInvoker(context.ReadTitle);
			context.Parent.Invoke(method);
		}
		else
		{
			context.Title = context.Parent.Text;
		}
		Thread thread = new Thread(new ThreadStart(context.RunTest));
		thread.Start();
	}

	/// <summary>
	/// Tests a port according to the mode text, shows the result, then re-enables the button on its
	/// own thread through holder. Mode text outside the four listed values does nothing, including
	/// leaving the button as it is.
	/// </summary>
	private void TestTcpConnection(string mode, string ip, string port, Button button)
	{
		DeviceSettingsForm.ButtonHolder holder = new DeviceSettingsForm.ButtonHolder();
		holder.Trigger = button;
		// Creating the socket up front lets the finally blocks read Connected or IsBound even when
		// parsing the IP or port throws.
		Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		if (mode == "UDPConnect" || mode == "UDP连接")
		{
			try
			{
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				EndPoint remoteEP = new IPEndPoint(IPAddress.Parse(ip), Convert.ToInt32(port));
				// Connection errors are swallowed; success is judged only by socket.Connected
				// afterwards.
				socket.Connect(remoteEP);
			}
			catch
			{
			}
			finally
			{
				MessageBox.Show("UDP连接" + (socket.Connected ? "成功" : "失败"));
				if (socket.Connected)
				{
					socket.Close();
				}
				if (holder.Trigger.InvokeRequired)
				{
					MethodInvoker method = new MethodInvoker(holder.RestoreConnectButton);
					holder.Trigger.Invoke(method);
				}
				else
				{
					holder.Trigger.Enabled = true;
					holder.Trigger.Text = "UDP连接";
				}
			}
		}
		else if (mode == "UDPMonit" || mode == "UDP监听")
		{
			try
			{
				// Binds to the given local IP and port; a bound socket is closed again so the port
				// is released.
				socket.Bind(new IPEndPoint(IPAddress.Parse(ip), Convert.ToInt32(port)));
			}
			catch
			{
			}
			finally
			{
				MessageBox.Show("UDP监听" + (socket.IsBound ? "成功" : "失败"));
				if (socket.IsBound)
				{
					socket.Close();
				}
				if (holder.Trigger.InvokeRequired)
				{
					MethodInvoker method2 = new MethodInvoker(holder.RestoreListenButton);
					holder.Trigger.Invoke(method2);
				}
				else
				{
					holder.Trigger.Enabled = true;
					holder.Trigger.Text = "UDP监听";
				}
			}
		}
	}

	private void OnSavePortClick(object sender, EventArgs e)
	{
		DeviceSettingsForm.SavePortEntry(sender);
	}

	/// <summary>
	/// Static save path used by the alternate buttons; unlike SaveNetPortEntry it shows
	/// untranslated messages and publishes Closed with an empty message.
	/// </summary>
	private static void SavePortEntry(object sender)
	{
		Button button = (Button)sender;
		string index = button.Name.Replace("button_netsave", string.Empty);
		CheckBox checkBox = (CheckBox)button.Parent.Controls.Find("checkBox" + index, false)[0];
		string deviceId = button.Parent.Controls.Find("textBox_netid" + index, false)[0].Text;
		string ip = button.Parent.Controls.Find("textBox_netip" + index, false)[0].Text;
		NetPortEntity netPortEntity = new NetPortEntity();
		netPortEntity.DeviceID = deviceId;
		netPortEntity.Model = button.Parent.Controls.Find("comboBox_netdevice" + index, false)[0].Text;
		netPortEntity.IP = ip;
		netPortEntity.Port = button.Parent.Controls.Find("textBox_netport" + index, false)[0].Text;
		netPortEntity.Enble = checkBox.Checked;
		if (NetPortBLL.Instance.Save(netPortEntity, index) > 0)
		{
			if (checkBox.Checked)
			{
				DeviceStatusReporter.GetInstance().AddDevice(ip, deviceId);
				DeviceStatusReporter.GetInstance().PublishDeviceStatus(deviceId, DeviceStatusEnum.WaitForStart, string.Empty);
			}
			else
			{
				DeviceStatusReporter.GetInstance().RemoveDevice(ip);
				DeviceStatusReporter.GetInstance().PublishDeviceStatus(deviceId, DeviceStatusEnum.Closed, string.Empty);
			}
			MessageBox.Show("保存成功");
		}
		else
		{
			MessageBox.Show("保存失败");
		}
	}

	private void OnConnectAltPortClick(object sender, EventArgs e)
	{
		this.RunConnectionTestAsync(sender);
	}

	private void OnSaveAltPortClick(object sender, EventArgs e)
	{
		DeviceSettingsForm.SavePortEntry(sender);
	}

	/// <summary>
	/// Packs the arguments into a state object. Off the UI thread it is queued with BeginInvoke, so
	/// the caller does not wait; on the UI thread it runs at once.
	/// </summary>
	public void LogReaderMessage(int index, string text)
	{
		DeviceSettingsForm.LogMessageState state = new DeviceSettingsForm.LogMessageState();
		state.Owner = this;
		state.Index = index;
		state.Text = text;
		if (this.InvokeRequired)
		{
			base.BeginInvoke(new MethodInvoker(state.Run));
			return;
		}
		state.Run();
	}

	/// <summary>
	/// Static entry point for other code: does nothing for empty text or when no DeviceSettingsForm
	/// is open, and swallows any exception raised while logging.
	/// </summary>
	public static void LogToOpenForm(int index, string text)
	{
		try
		{
			DeviceSettingsForm form = FormHelper.FindOpenedForm<DeviceSettingsForm>();
			if (!string.IsNullOrEmpty(text) && form != null)
			{
				form?.LogReaderMessage(index, text);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Same marshalling as LogReaderMessage, for the status label chosen by offset.
	/// </summary>
	public void ShowReaderStatus(int offset, string name)
	{
		DeviceSettingsForm.LabelContext context = new DeviceSettingsForm.LabelContext();
		context.Owner = this;
		context.Offset = offset;
		context.Name = name;
		if (this.InvokeRequired)
		{
			base.BeginInvoke(new MethodInvoker(context.Run));
			return;
		}
		context.Run();
	}

	/// <summary>
	/// Does nothing for an empty name or when the form is closed; exceptions are swallowed.
	/// </summary>
	public static void ShowStatusOnOpenForm(int offset, string name)
	{
		try
		{
			DeviceSettingsForm form = FormHelper.FindOpenedForm<DeviceSettingsForm>();
			if (!string.IsNullOrEmpty(name) && form != null)
			{
				form?.ShowReaderStatus(offset, name);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// The designer's component container is disposed only on explicit disposal, before the base
	/// form releases its handles.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
