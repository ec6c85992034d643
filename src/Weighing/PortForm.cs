/*
 * Edits and stores the serial-port weighing settings held in the CommPort record with ID 1, and
 * echoes raw received data into a log box. The constructor fills the pickers (system port names,
 * MeterList models), loads that record into the controls, and then subscribes to WeighBLL's data
 * event. The handler for that event may run off the UI thread, so text is marshalled back before
 * it is appended. Saving rereads the same record, copies the controls into it, updates it, sets
 * the device status and calls WeighBLL.Instance.ChangConnect. Closing the form removes the event
 * subscription.
 */
using System;
using FreeSql;
using SydaDor.BLL;
using SydaDor.Entity;
using SydaDor.Plugin;
using SydaDor.Common;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using Sunny.UI;
using Newtonsoft.Json;

namespace Weighing
{
    public partial class PortForm : PluginForm
    {
        protected string[] sp1_DataParam; 

        public PortForm()
        {
            InitializeComponent();
            InitControl();

            // WeighBLL.Instance keeps a reference to this form through this handler until
            // PortForm_FormClosing removes it.
            WeighBLL.Instance.OnWeightDataReceived += Instance_OnWeightDataReceived;
        }

        /// <summary>
        /// Each buffer becomes one timestamped line. With HEX unchecked, the bytes are decoded with
        /// Encoding.Default. With HEX checked, the bytes {0x02, 0x31} show as "HH:mm:ss 02 31",
        /// because BitConverter's dashes are replaced by spaces.
        /// </summary>
        private void Instance_OnWeightDataReceived(object sender, WeightDataEventArgs e)
        {
            try
            {
                var buffer = e.getBuffer();
                bool hexenable = cbHexEnable.Checked;
                string data = string.Empty;
                if (!hexenable)
                {
                    data = DateTime.Now.ToString("HH:mm:ss ") + System.Text.Encoding.Default.GetString(buffer);
                }
                else
                {
                    data = DateTime.Now.ToString("HH:mm:ss ") + BitConverter.ToString(buffer).Replace('-', ' ');
                }
                ViewerData(data);
            }
            catch (Exception ex)
            {
                LogHelper.Error("解析称重数据失败", ex);
                // After logging, the exception is rethrown to whatever raised the event.
                throw;
            }
        }

        private void ViewerData(string data)
        {
            // Skipping a disposed viewer avoids touching a control that has already been torn
            // down.
            if (!txtViewer.IsDisposed)
            {
                // When called from a non-UI thread, BeginInvoke queues this same method on the UI
                // thread without waiting. There InvokeRequired is false, so the append runs.
                if (txtViewer.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        ViewerData(data);
                    }));
                }
                else
                {
                    txtViewer.AppendText(data + Environment.NewLine);
                }
            }
        }

        private void InitControl()
        {
            foreach (string portname in SerialPort.GetPortNames())
            {
                cbComName.Items.Add(portname);
            }

            var listDatasource = GetMeterList();
            if (listDatasource?.Count > 0)
            {
                foreach (var item in listDatasource)
                {
                    cbModel.Items.Add(item.Model);
                }
            }

            // The form only ever works with the row whose ID is 1, both here and in btnSave_Click.
            var comModels = CommPortBLL.Instance.Select.Where(a => a.ID == 1).ToOne();
            var meterModel = listDatasource.FirstOrDefault(p => p.Model == comModels.Model);
            // LoadData adds desModel to cbModel's items before selecting it. The saved model name
            // can therefore be selected even when no MeterList row has that name.
            var desModel = comModels.Model;
            if (meterModel != null)
            {
                desModel = meterModel.Model;
            }
            LoadData(comModels, desModel);
        }

        private void LoadData(SydaDor.Entity.CommPort model, string modelName = "")
        {
            cbComName.SelectedItem = model.ComName;

            if (!modelName.IsNullOrEmpty())
                cbModel.Items.Add(modelName);
            cbModel.SelectedItem = model.Model;

            cbComDatabits.SelectedItem = model.ComDatabits;
            cbComBaudrate.SelectedItem = model.ComBaudrate;
            cbComStopbits.SelectedItem = model.ComStopbits;
            // Parity is stored as the index string matching the item order: "0" None, "1" Odd, "2"
            // Even.
            cbComParity.SelectedIndex = Utils.StrToInt(model.ComParity, 0);
            txtFrame.Text = model.frame;
            // Start and end bytes are stored as decimal strings but edited as hex. A stored "13"
            // shows as "D", and btnSave_Click turns "D" back into "13".
            txtStart.Text=Utils.StrToInt(model.start, 0).ToString("X");
            txtEnd.Text=Utils.StrToInt(model.end, 0).ToString("X");
            txtDecimal.Text=model.@decimal;
            cbOrder.SelectedItem = model.dataorder;
            txtLeftStart.Text = model.LeftStart;
            txtLeftCount.Text = model.LeftCount;
            cbHexEnable.Checked = model.HexEnable;
            cbEnable.Checked = model.Enble;
        }

        private List<MeterList> GetMeterList()
        {
           // Only meter rows with a non-empty Model are offered.
           return MeterListBLL.Instance.Select.Where(a => a.Model != string.Empty).ToList();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SydaDor.Entity.CommPort model = CommPortBLL.Instance.Select.Where(a => a.ID == 1).ToOne();
                if (model == null)
                {
                    MessageHelper.MsgError("保存失败");
                    return;
                }
                // If one of these combos has no selection, ToString throws and the catch below
                // reports 保存失败.
                model.ComDatabits = cbComDatabits.SelectedItem.ToString();
                model.ComBaudrate = cbComBaudrate.SelectedItem.ToString();
                model.ComStopbits = cbComStopbits.SelectedItem.ToString();
                model.ComParity = cbComParity.SelectedIndex.ToString();
                model.dataorder = cbOrder.SelectedItem.ToString();

                model.frame = txtFrame.Text.Trim();
                // The text is parsed as base 16, so "0d" becomes 13 and is stored as "13". Empty
                // or invalid text throws into the catch.
                model.start = Convert.ToInt32(txtStart.Text.Trim().ToUpper(), 16).ToString();
                model.end = Convert.ToInt32(txtEnd.Text.Trim().ToUpper(), 16).ToString();
                model.@decimal = txtDecimal.Text;

                model.LeftStart = txtLeftStart.Text;
                model.LeftCount = txtLeftCount.Text;

                model.Model = cbModel.SelectedItem.ToString();
                model.ComName = cbComName.SelectedItem.ToString();
                model.HexEnable = cbHexEnable.Checked;
                model.Enble = cbEnable.Checked;

                // SetDto writes the edited object back to row 1. Success is judged only by at
                // least one affected row.
                if (CommPortBLL.Instance.Update.SetDto(model).Where(a => a.ID == 1).ExecuteAffrows() > 0)
                {
                    MessageHelper.Msg("保存成功！");
                    // The device status is changed only after a successful update: Online when
                    // enabled, Disabled otherwise.
                    if (model.Enble)
                        HwDeviceManager.HwManage.UpdateDeviceStatus(model.DeviceID, Weighing.Entity.DeviceStatusEnum.Online, "启用");
                    else
                        HwDeviceManager.HwManage.UpdateDeviceStatus(model.DeviceID, Weighing.Entity.DeviceStatusEnum.Disabled, "串口称重被禁用");

                    WeighBLL.Instance.ChangConnect();
                }
                else
                {
                    MessageHelper.MsgError("保存失败");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageHelper.MsgError("保存失败");
            }
        }

        private void cbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PortForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WeighBLL.Instance.OnWeightDataReceived -= Instance_OnWeightDataReceived;
        }
        /// <summary>
        /// Handled starts as true, so a key is rejected unless it is a digit '0'–'9' (48–57) or
        /// backspace (8). This handler is wired to the decimal, keep-start and keep-count boxes.
        /// </summary>
        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            //只允许输入退格符与0~9的字符
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == (char)8) //按ASCII码表可知
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// This filter also admits 'A'–'F' (65–70) and 'a'–'f' (97–102) for the frame, start and
        /// end boxes. Lowercase input is fine because saving parses it as hex.
        /// </summary>
        private void Number16_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            //只允许输入退格符与0~9、A~F的字符
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar >= 65 && e.KeyChar <= 70) || (e.KeyChar >= 97 && e.KeyChar <= 102) || e.KeyChar == (char)8) //按ASCII码表可知
            {
                e.Handled = false;
            }
        }
    }
}
