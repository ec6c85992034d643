/*
 * Fills the settings window with the serial ports found on the machine and fixed lists of baud
 * rates, data bits, stop bits and parity labels, then selects the adapter's stored value where it
 * matches a list entry and a default where it does not. Every read and write goes through
 * Adapter(), which returns the shared SerialPacketAdapter.Instance, so the values set here are the
 * ones ConnSerialPort and the timer send path use. The load handler fills the lists and syncs the
 * timer interval. The three buttons test the connection, open a test-send dialog, or copy the
 * selections into the adapter and persist them with SaveDBOptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Weighing;

namespace Customize.SerialPacketAdapter
{
    /// <summary>
    /// Settings window for the adapter's port parameters. It edits the singleton directly, so
    /// values typed here take effect before they are saved.
    /// </summary>
    public class SerialPacketAdapterOptions : Form
    {
        IContainer components;
        TableLayoutPanel baseTableLayoutPanel;
        Label lableManufacturer;
        Label labelStopBits;
        Label labelDataBits;
        Label labelBaudRate;
        Label labelSerialPort;
        Label labelParity;
        ComboBox comboBoxParity;
        ComboBox comboBoxStopBits;
        ComboBox comboBoxDataBits;
        ComboBox comboBoxBaudRate;
        TextBox textBoxManufacturer;
        ComboBox comboBoxSerialPort;
        TableLayoutPanel panel1;
        Button buttonCancel;
        Button buttonSave;
        private Button buttonConn;

        /// <summary>
        /// Re-read on every call; once the singleton exists, each call returns that same object.
        /// </summary>
        SerialPacketAdapter Adapter() => SerialPacketAdapter.Instance;
        public SerialPacketAdapterOptions()
        {
            // Builds the controls and wires the Load and Click handlers; the lists stay empty
            // until the Load event runs FillSettings.
            this.InitializeComponent();
        }

        /// <summary>
        /// On the first load the interval text box is still empty, so ApplyTimerInterval only shows
        /// the adapter's current interval.
        /// </summary>
        void OptionsForm_Load(object q, EventArgs n)
        {
            // 查询系统串口并填充表单
            FillSettings();
            // 同步定时间隔
            ApplyTimerInterval();
        }


        /// <summary>
        /// Test button: it writes the choices into the adapter, opens the port through
        /// ConnSerialPort and closes it again after success. Errors are shown in a 5-second message
        /// box.
        /// </summary>
        void buttonConn_Click(object q, EventArgs n)
        {
            // ConnSerialPort logs and rethrows, so this try turns its failures into a message box
            // instead of letting them leave the click handler.
            try
            {
                // SelectedItem is null when no port is listed, and the ?. turns that into null,
                // which the emptiness check below catches.
                Adapter().SPApt_SerialPort = comboBoxSerialPort.SelectedItem?.ToString();
                // Empty when no port is listed or selected; checked before ConnSerialPort, which
                // would fail on an empty PortName.
                if (string.IsNullOrEmpty(Adapter().SPApt_SerialPort))
                {
                    // The adapter's port name is already set to the empty value at this point,
                    // while its other settings keep their earlier values.
                    TimeoutMessageBox.Show("串口不能为空", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
                    return;
                }
                // The other combos always have a selection after FillSettings, so SelectedItem is
                // not null here.
                Adapter().SPApt_BaudRate = comboBoxBaudRate.SelectedItem.ToString();
                Adapter().SPApt_DataBits = comboBoxDataBits.SelectedItem.ToString();
                Adapter().SPApt_StopBits = comboBoxStopBits.SelectedItem.ToString();
                Adapter().SPApt_Parity = comboBoxParity.SelectedItem.ToString();
                // 串口测试连接
                Adapter().ConnSerialPort();
                // ConnSerialPort normally returns with the port open; the else branch covers a
                // return with the port still closed.
                if (Adapter().SerialPort.IsOpen)
                {
                    TimeoutMessageBox.Show("串口测试连接成功，已关闭串口连接", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
                    // Closing here means the next timer send finds the port closed and opens it
                    // again with the settings just applied.
                    Adapter().SerialPort.Close();
                }
                else
                {
                    TimeoutMessageBox.Show("串口测试连接失败，请重试", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
                }

            }
            catch (Exception b)
            {
                // This also catches int.Parse or Open failures inside ConnSerialPort; the adapter
                // keeps whatever values were written before the failure.
                TimeoutMessageBox.Show("连接串口出错，原因：" + b.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
            }
        }


        /// <summary>
        /// Handler wired to the button labelled "测试发送", which opens the test-send dialog.
        /// </summary>
        void buttonSave_Click(object q, EventArgs n)
        {
            CustomDataSendOptionsForm cDataSendForm = new CustomDataSendOptionsForm();
            cDataSendForm.StartPosition = FormStartPosition.CenterScreen;
            // The dialog is modal, so this window waits until it closes.
            cDataSendForm.ShowDialog();
        }

        /// <summary>
        /// Handler wired to the button labelled "保存", which saves the settings.
        /// </summary>
        void buttonCancel_Click(object q, EventArgs n)
        {
            SaveSettings();
        }

        /// <summary>
        /// Each list is cleared before it is filled, so running this again does not duplicate
        /// entries.
        /// </summary>
        void FillSettings()
        {
            // 填充表单
            comboBoxSerialPort.Items.Clear();
            // Sorted, so the default selection at index 0 is the same on every open.
            object[] k = SerialPort.GetPortNames().OrderBy(portName => portName).ToArray();
            // The entries are the port name strings, so the Contains check below compares strings.
            this.comboBoxSerialPort.Items.AddRange(k);
            // 如果存在嗲用记录，则填充，否则按照原生填充
            if (comboBoxSerialPort.Items.Count > 0)
            {
                // 保存的串口
                string m = Adapter().SPApt_SerialPort;
                // A saved port is restored only if it is still present. Otherwise the first port
                // is chosen, and with no ports nothing is selected.
                if (!string.IsNullOrEmpty(m) && comboBoxSerialPort.Items.Contains(m))
                {
                    comboBoxSerialPort.SelectedItem = m;
                }
                else
                {
                    comboBoxSerialPort.SelectedIndex = 0;
                }
            }

            // 波特率
            int[] n = new int[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
            // 填充窗口
            comboBoxBaudRate.Items.Clear();
            foreach (int p in n)
            {
                comboBoxBaudRate.Items.Add(p.ToString());
            }
            // 如果存在嗲用记录，则填充，否则按照原生填充
            {
                // 保存的波特率
                string p = Adapter().SPApt_BaudRate;
                // Values are matched as strings, so the saved text must equal a list entry
                // exactly; anything else falls back to the default.
                if (!string.IsNullOrEmpty(p) && comboBoxBaudRate.Items.Contains(p))
                {
                    comboBoxBaudRate.SelectedItem = p;
                }
                else
                {
                    // The fallback is itself a list entry, so this combo always ends up with a
                    // selection, which SaveSettings and the test button rely on.
                    comboBoxBaudRate.SelectedItem = "9600";
                }
            }


            // 数据位
            int[] t = new[] { 5, 6, 7, 8 };
            // 填充窗口
            comboBoxDataBits.Items.Clear();
            foreach (int u in t)
            {
                comboBoxDataBits.Items.Add(u.ToString());
            }
            // 如果存在嗲用记录，则填充，否则按照原生填充
            {
                // 保存的数据位
                string u = Adapter().SPApt_DataBits;
                if (!string.IsNullOrEmpty(u) && comboBoxDataBits.Items.Contains(u))
                {
                    comboBoxDataBits.SelectedItem = u;
                }
                else
                {
                    comboBoxDataBits.SelectedItem = "8";
                }
            }

            // 停止位 + 填充窗口
            comboBoxStopBits.Items.Clear();
            // These three strings are the ones ConnSerialPort handles: "1.5" is special-cased
            // there, while "1" and "2" go through Enum.TryParse as numbers.
            comboBoxStopBits.Items.Add("1");
            comboBoxStopBits.Items.Add("1.5");
            comboBoxStopBits.Items.Add("2");
            // 如果存在嗲用记录，则填充，否则按照原生填充
            {
                // 保存的停止位
                string v = Adapter().SPApt_StopBits;
                if (!string.IsNullOrEmpty(v) && comboBoxStopBits.Items.Contains(v))
                {
                    comboBoxStopBits.SelectedItem = v;
                }
                else
                {
                    comboBoxStopBits.SelectedItem = "1";
                }
            }

            // 校验位 + 填充窗口
            comboBoxParity.Items.Clear();
            // ConnSerialPort does not match this label directly; Enum.TryParse fails on it, and
            // the fallback gives Parity.None.
            comboBoxParity.Items.Add("无校验位");
            comboBoxParity.Items.Add("奇校验");
            comboBoxParity.Items.Add("偶校验位");
            // 如果存在嗲用记录，则填充，否则按照原生填充
            {
                // 保存的校验位
                string w = Adapter().SPApt_Parity;
                // These Chinese labels are what get saved as SPApt_Parity; they are not Parity
                // enum names.
                if (!string.IsNullOrEmpty(w) && comboBoxParity.Items.Contains(w))
                {
                    comboBoxParity.SelectedItem = w;
                }
                else
                {
                    comboBoxParity.SelectedItem = "无校验位";
                }
            }
        }
        /// <summary>
        /// 保存配置
        /// </summary>
        void SaveSettings()
        {
            // 串口
            Adapter().SPApt_SerialPort = comboBoxSerialPort.SelectedItem?.ToString();
            // 波特率
            Adapter().SPApt_BaudRate = comboBoxBaudRate.SelectedItem.ToString();
            // 数据位
            Adapter().SPApt_DataBits = comboBoxDataBits.SelectedItem.ToString();
            // 停止位
            Adapter().SPApt_StopBits = comboBoxStopBits.SelectedItem.ToString();
            // 校验位
            Adapter().SPApt_Parity = comboBoxParity.SelectedItem.ToString();
            // Persists the [Option] properties of the adapter.
            Adapter().SaveDBOptions();
            // Shown only after SaveDBOptions returns; this method has no try, so an exception from
            // saving reaches the click handler.
            System.Windows.Forms.MessageBox.Show("配置已保存");
        }
        /// <summary>
        /// 同步定时间隔
        /// </summary>
        void ApplyTimerInterval()
        {
            // The text box labelled as manufacturer holds the timer interval. When it holds text it
            // is read into the adapter, then written back from the value the adapter keeps.
            if (!string.IsNullOrEmpty(textBoxManufacturer.Text))
                Adapter().TimerInterval = textBoxManufacturer.Text.ToInt32();
            // Writing the value back from the adapter shows the interval it actually holds, not
            // just the text that was typed.
            textBoxManufacturer.Text = Adapter().TimerInterval.ToString();
        }
        /// <summary>
        /// When disposing is true, the call comes from Dispose(), and managed components are
        /// released before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table (25%/75%) with six 35-pixel rows for the interval box and
        /// the five combos, then an 80-pixel row holding a three-button panel that spans both
        /// columns; SuspendLayout and ResumeLayout group the layout work into one pass.
        /// </summary>
        void InitializeComponent()
        {
            baseTableLayoutPanel = new TableLayoutPanel();
            comboBoxParity = new ComboBox();
            comboBoxStopBits = new ComboBox();
            comboBoxDataBits = new ComboBox();
            comboBoxBaudRate = new ComboBox();
            labelStopBits = new Label();
            labelDataBits = new Label();
            labelBaudRate = new Label();
            labelSerialPort = new Label();
            lableManufacturer = new Label();
            textBoxManufacturer = new TextBox();
            labelParity = new Label();
            comboBoxSerialPort = new ComboBox();
            panel1 = new TableLayoutPanel();
            buttonCancel = new Button();
            buttonSave = new Button();
            buttonConn = new Button();
            baseTableLayoutPanel.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            baseTableLayoutPanel.ColumnCount = 2;
            baseTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            baseTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            baseTableLayoutPanel.Controls.Add(comboBoxParity, 1, 5);
            baseTableLayoutPanel.Controls.Add(comboBoxStopBits, 1, 4);
            baseTableLayoutPanel.Controls.Add(comboBoxDataBits, 1, 3);
            baseTableLayoutPanel.Controls.Add(comboBoxBaudRate, 1, 2);
            baseTableLayoutPanel.Controls.Add(labelStopBits, 0, 4);
            baseTableLayoutPanel.Controls.Add(labelDataBits, 0, 3);
            baseTableLayoutPanel.Controls.Add(labelBaudRate, 0, 2);
            baseTableLayoutPanel.Controls.Add(labelSerialPort, 0, 1);
            baseTableLayoutPanel.Controls.Add(lableManufacturer, 0, 0);
            baseTableLayoutPanel.Controls.Add(textBoxManufacturer, 1, 0);
            baseTableLayoutPanel.Controls.Add(labelParity, 0, 5);
            baseTableLayoutPanel.Controls.Add(comboBoxSerialPort, 1, 1);
            baseTableLayoutPanel.Controls.Add(panel1, 0, 6);
            baseTableLayoutPanel.Dock = DockStyle.Fill;
            baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            baseTableLayoutPanel.RowCount = 8;
            baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            baseTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            baseTableLayoutPanel.RowStyles.Add(new RowStyle());
            baseTableLayoutPanel.Size = new System.Drawing.Size(511, 292);
            baseTableLayoutPanel.TabIndex = 0;
            comboBoxParity.Anchor = AnchorStyles.Left;
            comboBoxParity.FormattingEnabled = true;
            comboBoxParity.Location = new System.Drawing.Point(130, 182);
            comboBoxParity.Name = "comboBoxParity";
            comboBoxParity.Size = new System.Drawing.Size(369, 20);
            comboBoxParity.TabIndex = 16;
            comboBoxStopBits.Anchor = AnchorStyles.Left;
            comboBoxStopBits.FormattingEnabled = true;
            comboBoxStopBits.Location = new System.Drawing.Point(130, 147);
            comboBoxStopBits.Name = "comboBoxStopBits";
            comboBoxStopBits.Size = new System.Drawing.Size(369, 20);
            comboBoxStopBits.TabIndex = 15;
            comboBoxDataBits.Anchor = AnchorStyles.Left;
            comboBoxDataBits.FormattingEnabled = true;
            comboBoxDataBits.Location = new System.Drawing.Point(130, 112);
            comboBoxDataBits.Name = "comboBoxDataBits";
            comboBoxDataBits.Size = new System.Drawing.Size(369, 20);
            comboBoxDataBits.TabIndex = 14;
            comboBoxBaudRate.Anchor = AnchorStyles.Left;
            comboBoxBaudRate.FormattingEnabled = true;
            comboBoxBaudRate.Location = new System.Drawing.Point(130, 77);
            comboBoxBaudRate.Name = "comboBoxBaudRate";
            comboBoxBaudRate.Size = new System.Drawing.Size(369, 20);
            comboBoxBaudRate.TabIndex = 13;
            labelStopBits.Anchor = AnchorStyles.Right;
            labelStopBits.AutoSize = true;
            labelStopBits.Location = new System.Drawing.Point(71, 151);
            labelStopBits.Name = "labelStopBits";
            labelStopBits.Size = new System.Drawing.Size(53, 12);
            labelStopBits.TabIndex = 10;
            labelStopBits.Text = "停止位：";
            labelDataBits.Anchor = AnchorStyles.Right;
            labelDataBits.AutoSize = true;
            labelDataBits.Location = new System.Drawing.Point(71, 116);
            labelDataBits.Name = "labelDataBits";
            labelDataBits.Size = new System.Drawing.Size(53, 12);
            labelDataBits.TabIndex = 6;
            labelDataBits.Text = "数据位：";
            labelBaudRate.Anchor = AnchorStyles.Right;
            labelBaudRate.AutoSize = true;
            labelBaudRate.Location = new System.Drawing.Point(71, 81);
            labelBaudRate.Name = "labelBaudRate";
            labelBaudRate.Size = new System.Drawing.Size(53, 12);
            labelBaudRate.TabIndex = 4;
            labelBaudRate.Text = "波特率：";
            labelSerialPort.Anchor = AnchorStyles.Right;
            labelSerialPort.AutoSize = true;
            labelSerialPort.Location = new System.Drawing.Point(83, 46);
            labelSerialPort.Name = "labelSerialPort";
            labelSerialPort.Size = new System.Drawing.Size(41, 12);
            labelSerialPort.TabIndex = 2;
            labelSerialPort.Text = "串口：";
            lableManufacturer.Anchor = AnchorStyles.Right;
            lableManufacturer.AutoSize = true;
            lableManufacturer.Location = new System.Drawing.Point(41, 11);
            lableManufacturer.Name = "lableManufacturer";
            lableManufacturer.Size = new System.Drawing.Size(83, 12);
            lableManufacturer.TabIndex = 0;
            lableManufacturer.Text = "设备厂家：";
            textBoxManufacturer.Anchor = AnchorStyles.Left;
            textBoxManufacturer.Location = new System.Drawing.Point(130, 7);
            textBoxManufacturer.Name = "textBoxManufacturer";
            textBoxManufacturer.Size = new System.Drawing.Size(369, 21);
            textBoxManufacturer.TabIndex = 1;
            labelParity.Anchor = AnchorStyles.Right;
            labelParity.AutoSize = true;
            labelParity.Location = new System.Drawing.Point(71, 186);
            labelParity.Name = "labelParity";
            labelParity.Size = new System.Drawing.Size(53, 12);
            labelParity.TabIndex = 8;
            labelParity.Text = "校验位：";
            comboBoxSerialPort.Anchor = AnchorStyles.Left;
            comboBoxSerialPort.FormattingEnabled = true;
            comboBoxSerialPort.Location = new System.Drawing.Point(130, 42);
            comboBoxSerialPort.Name = "comboBoxSerialPort";
            comboBoxSerialPort.Size = new System.Drawing.Size(369, 20);
            comboBoxSerialPort.TabIndex = 12;
            panel1.ColumnCount = 4;
            baseTableLayoutPanel.SetColumnSpan(panel1, 2);
            panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            panel1.ColumnStyles.Add(new ColumnStyle());
            panel1.Controls.Add(buttonCancel, 2, 0);
            panel1.Controls.Add(buttonSave, 1, 0);
            panel1.Controls.Add(this.buttonConn, 0, 0);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 213);
            panel1.Name = "panel1";
            panel1.RowCount = 1;
            panel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panel1.Size = new System.Drawing.Size(505, 74);
            panel1.TabIndex = 17;
            buttonCancel.Anchor = AnchorStyles.None;
            buttonCancel.Location = new System.Drawing.Point(362, 18);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(116, 37);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "保存";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            buttonSave.Anchor = AnchorStyles.None;
            buttonSave.Location = new System.Drawing.Point(194, 18);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new System.Drawing.Size(116, 37);
            buttonSave.TabIndex = 1;
            buttonSave.Text = "测试发送";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += buttonSave_Click;
            this.buttonConn.Anchor = AnchorStyles.None;
            this.buttonConn.Location = new System.Drawing.Point(26, 18);
            this.buttonConn.Name = "buttonConn";
            this.buttonConn.Size = new System.Drawing.Size(116, 37);
            this.buttonConn.TabIndex = 0;
            this.buttonConn.Text = "测试连接";
            this.buttonConn.UseVisualStyleBackColor = true;
            this.buttonConn.Click += buttonConn_Click;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 292);
            this.Controls.Add(baseTableLayoutPanel);
            this.Name = "SRPktOptions";
            this.Text = "串口数据包对接设置";
            Load += OptionsForm_Load;
            baseTableLayoutPanel.ResumeLayout(false);
            baseTableLayoutPanel.PerformLayout();
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
