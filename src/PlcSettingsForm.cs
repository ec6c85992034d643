/*
 * Edits the PLC Ethernet and serial settings and assigns goods to a fixed set of product slots.
 * The constructor builds one label and goods combo box per slot, then fills them from stored
 * product records. Load copies the saved Ethernet options into the controls. The buttons act on
 * the PlcClient held by the main form, save options through OptionsHelper, or write slot choices
 * back through T_PLC_ProductBLL. goodsComboBoxes is the shared link between building the rows,
 * loading the records and dispatching them.
 */
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Weighing.PLC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;

public sealed partial class PlcSettingsForm : Form
{
    /// <summary>
    /// Sets how many slot rows are built, which keys exist in goodsComboBoxes, and the total that
    /// dispatchButton_Click compares against.
    /// </summary>
    private readonly int SlotCount = 12;

    /// <summary>
    /// This is null when no form named "F_Main" (the name WeighingMainForm gives itself) is open,
    /// and the button handlers use it without a check.
    /// </summary>
    private readonly WeighingMainForm mainForm = Application.OpenForms["F_Main"] as WeighingMainForm;

    private readonly SysOptions options = OptionsHelper.Options;

    /// <summary>
    /// Keys are slot numbers as decimal strings ("0" to "11"). They are matched against
    /// T_PLC_ProductEntity.Code when loading and looked up by loop index when dispatching.
    /// </summary>
    private Dictionary<string, ComboBox> goodsComboBoxes = new Dictionary<string, ComboBox>(StringComparer.OrdinalIgnoreCase);

    private readonly PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.GoodsInfo);

    public PlcSettingsForm()
    {
        InitializeComponent();

        this.EscapeToQuit();

        // Must run before LoadProducts, which only fills slots already present in goodsComboBoxes.
        BuildProductRows();

        LoadProducts();

        SkinManager.ApplySkin(this, true);
    }

    private void PlcSettingsForm_Load(object sender, EventArgs e)
    {
        enabledCheckBox.Checked = options.PLCEthernet_Enble;
        typeComboBox.Text = options.PLCEthernet_Model;

        ipTextBox.Text = options.PLCEthernet_IP;
        ipPortTextBox.Text = options.PLCEthernet_Port.ToString();

        // Uses the same rule as typeComboBox_SelectedIndexChanged: serial settings can be edited
        // only when the type is "服务端".
        serialPanel.Enabled = typeComboBox.Text == "服务端";
    }

    private void reconnectButton_Click(object sender, EventArgs e)
    {
        // A client that already exists is left as it is; a new one is built only when none exists.
        if (mainForm.PlcClient != null) return;

        // A malformed IP ends the handler without connecting; the port conversion runs without a
        // check.
        if (!IPAddress.TryParse(ipTextBox.Text, out IPAddress 地址)) return;
        IPEndPoint 客户端端口 = new IPEndPoint(地址, ipPortTextBox.Text.ToInt32());
        mainForm.PlcClient = new DeltaPLC_TCP(客户端端口)
        {
            PenetrateCOM1 = options.PLCEthernet_Com1Device,
            PenetrateCOM2 = options.PLCEthernet_Com2Device,
            PenetrateCOM3 = options.PLCEthernet_Com3Device
        };

        // The handlers are attached before ConnectToServer is called.
        mainForm.PlcClient.ReceiveMsg += mainForm.LogZeroState;
        mainForm.PlcClient.Receive += mainForm.AppendHexToLog;
        mainForm.PlcClient.IOEvent += mainForm.TrackSelection;

        mainForm.PlcClient.ConnectToServer();
    }

    /// <summary>
    /// Combo indexes map straight to parameter values. Choosing "8" data bits, stop bits "11" or
    /// "RS-422" sets the matching flag to true. Baud is the list index, with blank at 0, so 9600
    /// gives 4.
    /// </summary>
    private void writeButton_Click(object sender, EventArgs e)
    {
        if (mainForm.PlcClient == null) return;

        // 下发
        var 参数 = new PlcSerialPortParam()
        {
            dataBit = dataBitsComboBox.SelectedIndex == 1,
            check = parityComboBox.SelectedIndex,
            stopBit = stopBitsComboBox.SelectedIndex == 1,
            Baud = baudComboBox.SelectedIndex,
            type = modeComboBox.SelectedIndex == 1
        };

        // Parity indexes become NoParity=0, EvenParity=1 and OddParity=3.
        if (参数.check == 2) 参数.check = 3;

        // The serial parameters are written to the device before they are saved, so only the
        // selected port's option changes.
        mainForm.PlcClient.SetSerialPortParam(portComboBox.SelectedIndex, 参数);

        // 保存方案
        switch (portComboBox.SelectedIndex + 1)
        {
            case 1:
                options.PLCSerialParam_COM1 = 参数.ToJson();
                OptionsHelper.SaveOption(nameof(options.PLCSerialParam_COM1));
                break;
            case 2:
                options.PLCSerialParam_COM2 = 参数.ToJson();
                OptionsHelper.SaveOption(nameof(options.PLCSerialParam_COM2));
                break;
            case 3:
                options.PLCSerialParam_COM3 = 参数.ToJson();
                OptionsHelper.SaveOption(nameof(options.PLCSerialParam_COM3));
                break;
            default:
                break;
        }
    }

    private void saveButton_Click(object sender, EventArgs e)
    {
        options.PLCEthernet_Enble = enabledCheckBox.Checked;
        options.PLCEthernet_Model = typeComboBox.Text;
        options.PLCEthernet_IP = ipTextBox.Text;
        options.PLCEthernet_Port = ipPortTextBox.Text.ToInt32();

        OptionsHelper.SaveAllOptions();

        TimeoutMessageBox.Show("保存成功", timeout: 5000);
    }

    private void portComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        int Under = ((ComboBox)sender).SelectedIndex;
        // Clearing the selection gives -1, and then the passthrough box is left untouched.
        if (Under < 0) return;

        if (Under == 0) penetrateComboBox.Text = options.PLCEthernet_Com1Device;
        else if (Under == 1) penetrateComboBox.Text = options.PLCEthernet_Com2Device;
        else if (Under == 2) penetrateComboBox.Text = options.PLCEthernet_Com3Device;
    }

    private void dispatchButton_Click(object sender, EventArgs e)
    {
        try
        {

            T_PLC_ProductBLL.Instance.GetList(u => u.Id > 0);
            var id = 0;
            // A slot with no Tag gets a new record whose Code is the slot number. A blank or
            // missing selection stores an empty or null GoodsId and GoodsName.
            for (int i = 0; i < SlotCount; i++)
            {
                var data = goodsComboBoxes[i.ToString()].Tag as T_PLC_ProductEntity;
                if (data == null) data = new T_PLC_ProductEntity() { Code = i.ToString() };
                var goodinfo = goodsComboBoxes[i.ToString()].SelectedItem as PresetInfoEntity;

                data.GoodsId = goodinfo?.Field1;
                data.GoodsName = goodinfo?.Field2;
                data.UpdateUser = UserLoginManager.UserName;
                data.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                id += T_PLC_ProductBLL.Instance.Save(data, data.Id);
            }

            // Success is reported only when the values returned by Save add up to SlotCount.
            if (id == SlotCount) MessageBox.Show(@"下发成功");
            else MessageBox.Show(@"下发失败");
        }
        catch (Exception ex)
        {
            LogHelper.Error(@"下发产品配置出错:" + ex.ToString());
            MessageBox.Show("下发失败");
        }
    }

    private ComboBox GetGoodsComboBox(int v)
    {
        var key = "cbGoods" + v.ToString();
        // Searches only the table's direct children, so names must match those given in
        // BuildProductRows.
        var sou = productTableLayoutPanel.Controls.Find(key, false);
        if (sou.Length == 0) return null;
        return sou[0] as ComboBox;
    }

    private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        serialPanel.Enabled = typeComboBox.Text == "服务端";
    }

    private void BuildProductRows()
    {
        var deds = presetInfoBll.GetList().Where(u => u.PresetCode == PresetExt.GoodsInfo_KW);
        var resGoods = deds.ToList();
        // The blank first entry lets a slot be set to no goods.
        resGoods.Insert(0, new PresetInfoEntity() { Field1 = string.Empty, Field2 = string.Empty });

        productTableLayoutPanel.RowCount = SlotCount + 1;
        // Replaces the designer's row styles with one 30-pixel row per slot. Each label and combo
        // box added flows into the next cell of the two columns, which puts one slot on each row.
        productTableLayoutPanel.RowStyles.Clear();

        for (int i = 0; i < SlotCount; i++)
        {
            // 行
            var rowsector = new RowStyle(SizeType.Absolute, 30);
            productTableLayoutPanel.RowStyles.Add(rowsector);

            // 添加标签

            var lbl = new Label()
            {
                Name = string.Format("lb{0}", i),
                Text = string.Format("货位:{0}", i),
                AutoSize = true,
                Anchor = AnchorStyles.Right
            };

            productTableLayoutPanel.Controls.Add(lbl);


            var cb = new ComboBox() { Name = string.Format("cbGoods{0}", i), DropDownStyle = ComboBoxStyle.DropDownList, Anchor = AnchorStyles.Left, Width = 200 };
            cb.DisplayMember = "Field2";
            cb.ValueMember = "Field2";
            // Every combo box shares the same preset objects, so SetCurrentItem and SelectedItem
            // compare against these instances.
            cb.Items.AddRange(resGoods.ToArray());
            productTableLayoutPanel.Controls.Add(cb);
            goodsComboBoxes[i.ToString()] = cb;
            cb.SelectedIndex = -1;
        }
    }

    private void LoadProducts()
    {
        var soureData = T_PLC_ProductBLL.Instance.GetList();

        foreach (var item in soureData)
        {
            var k = item.Code;
            // Records whose Code is not a slot key are ignored.
            if (goodsComboBoxes.ContainsKey(k))
            {
                var ctl = goodsComboBoxes[k];
                ComboBoxExt.SetCurrentItem<PresetInfoEntity>(ctl, p => p.Field1 == item.GoodsId);
                // The Tag keeps the loaded record, so dispatch updates it with its existing Id
                // instead of creating a new one.
                ctl.Tag = item;
            }
        }
    }
}
