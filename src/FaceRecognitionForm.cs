/*
 * Edits face-recognition settings and drives the recognizer that lives on the main weighing form.
 * Load copies the options into the controls, and Save writes them back and persists them. The test
 * button creates the FaceRecognition_ZK recognizer on the main form if there is none, fetches a
 * token and enables the device buttons. The other device handlers cast that recognizer directly,
 * so they rely on the test button having run first. The search and registered-list buttons fill
 * the tree with nodes labelled "ip--status". The selection handlers cut the IP back out of that
 * label to find the device in FoundDevices or ConnectedDevices.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;

public sealed partial class FaceRecognitionForm : Form
{
    /// <summary>
    /// Resolved once, at construction, from the open form registered under the name "WeightForm".
    /// Every handler reads and replaces FaceRecognizer through this reference, so the recognizer
    /// outlives this dialog.
    /// </summary>
    readonly WeighingMainForm form = Application.OpenForms["WeightForm"] as WeighingMainForm;

    /// <summary>
    /// Mirrors the last device search in tree order, and is rebuilt together with the tree nodes.
    /// </summary>
    public List<DeviceInfo> FoundDevices = new List<DeviceInfo>();
    /// <summary>
    /// Mirrors the last registered-device list. Other buttons do not clear it, so it keeps its
    /// entries after a search replaces the tree.
    /// </summary>
    public List<ConnectedDeviceInfo> ConnectedDevices = new List<ConnectedDeviceInfo>();

    /// <summary>
    /// Options captured when the form is built: Load reads from it, and Save writes into it before
    /// persisting.
    /// </summary>
    SysOptions sysOptions = OptionsHelper.Options;

    public FaceRecognitionForm()
    {
        InitializeComponent();
        SkinManager.ApplySkin(this, true);
    }

    void FaceRecognitionForm_Load(object sender, EventArgs e)
    {
        MultiLanguage.Translate(this.Name, this, true);

        checkBoxFaceEnable.Checked = sysOptions.FaceR_Enble;
        cboxFaceModel.Text = sysOptions.FaceR_Model;
        txtFaceServerIP.Text = sysOptions.FaceR_MiddlewareIP;
        txtFaceServerPort.Text = sysOptions.FaceR_MiddlewarePort.ToString();
        txtFaceClientID.Text = sysOptions.FaceR_ClientID;
        txtFaceClientSecret.Text = sysOptions.FaceR_ClientSecret;
        txtFaceReceiveIP.Text = sysOptions.FaceR_ReceiveIP;
        txtFaceReceivePort.Text = sysOptions.FaceR_ReceivePort.ToString();
        // Strips the prefix, parses the number and subtracts one to get a zero-based index, e.g.
        // "会员表3" → "3" → 3 → index 2.
        comFaceTable.SelectedIndex = sysOptions.FaceR_PresetTable.Replace("会员表", "").ToInt32() - 1;
    }

    void btnFaceOptionSave_Click(object sender, EventArgs e)
    {
        sysOptions.FaceR_Enble = checkBoxFaceEnable.Checked;
        sysOptions.FaceR_Model = cboxFaceModel.Text;
        sysOptions.FaceR_MiddlewareIP = txtFaceServerIP.Text;
        sysOptions.FaceR_MiddlewarePort = txtFaceServerPort.Text.ToInt32();
        sysOptions.FaceR_ClientID = txtFaceClientID.Text;
        sysOptions.FaceR_ClientSecret = txtFaceClientSecret.Text;
        sysOptions.FaceR_ReceiveIP = txtFaceReceiveIP.Text;
        sysOptions.FaceR_ReceivePort = txtFaceReceivePort.Text.ToInt32();
        // Removes the zero after the prefix, so the item "会员表05" is stored as "会员表5".
        sysOptions.FaceR_PresetTable = comFaceTable.Text.Replace("会员表0", "会员表");

        // Only the options are persisted here. An already created recognizer on the main form is
        // left as it was.
        OptionsHelper.SaveAllOptions();

        MessageBox.Show(MultiLanguage.Translate("保存成功！（需要重启生效）", string.Empty));
    }

    void FaceServerStart_Click(object sender, EventArgs e)
    {
        // The recognizer is built only when none exists. Later clicks reuse it, so options saved
        // after the first click do not reach it.
        if (form.FaceRecognizer == null)
        {
            // Endpoints come from the saved options, not the text boxes, so unsaved edits are
            // ignored. IPAddress.Parse throws on a malformed address.
            var ip = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(sysOptions.FaceR_MiddlewareIP), sysOptions.FaceR_MiddlewarePort);
            var recIp = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(sysOptions.FaceR_ReceiveIP), sysOptions.FaceR_ReceivePort);

            // The main form's handlers are attached only here, so they are subscribed exactly once
            // per recognizer.
            form.FaceRecognizer = new FaceRecognition_ZK(ip, recIp)
            {
                Enble = sysOptions.FaceR_Enble,
                ClientID = sysOptions.FaceR_ClientID,
                ClientSecret = sysOptions.FaceR_ClientSecret,
                PresetTable = sysOptions.FaceR_PresetTable,
            };

            (form.FaceRecognizer as FaceRecognition_ZK).ReceiveVisitlog += form.RecordPin;
            (form.FaceRecognizer as FaceRecognition_ZK).ReceiveCheckPicture += form.SaveShot;
            (form.FaceRecognizer as FaceRecognition_ZK).ReceiveUser += form.SaveCardHolder;

        }
        // The -= before += on the next lines keeps repeated clicks from attaching SetPreviewImage
        // more than once.
        var frrZK = (FaceRecognition_ZK)form.FaceRecognizer;

        (form.FaceRecognizer as FaceRecognition_ZK).ReceiveCheckPicture -= SetPreviewImage;
        (form.FaceRecognizer as FaceRecognition_ZK).ReceiveCheckPicture += SetPreviewImage;
        txtFaceToken.Text = (form.FaceRecognizer as FaceRecognition_ZK).GetToken(frrZK.ClientID, frrZK.ClientSecret);
        // The token is kept on the recognizer for its later requests.
        frrZK.token = txtFaceToken.Text;

        // A reply containing the substring "token" counts as failure, and the device buttons then
        // stay disabled.
        if (txtFaceToken.Text != null && txtFaceToken.Text.IndexOf("token") == -1)
        {
            toolStripStatusLabel1.Text = "服务器访问正常,单击[设置推送地址]";

            btnConnectFaceServer.Enabled = true;
            btnSearchFaceDevice.Enabled = true;
            btnAddFaceDevice.Enabled = true;
            btnSearchRegisteredFaceDevice.Enabled = true;
            btnDeleteFaceDevice.Enabled = true;
            btnRebootFaceDevice.Enabled = true;
            btnReRecordFace.Enabled = true;
        }
    }

    void FaceServerConnect_Click(object sender, EventArgs e)
    {
        if ((form.FaceRecognizer as FaceRecognition_ZK).SetPushAddress())
        {
            toolStripStatusLabel1.Text = "设置推送地址成功:单击[已连接设备]";
        }
        else
        {
            toolStripStatusLabel1.Text = "设置推送地址失败，请检查服务是否启动，再设置推送地址";
        }
    }

    void searhDevice_Click(object sender, EventArgs e)
    {
        FaceRecognition_ZK Frr = (FaceRecognition_ZK)form.FaceRecognizer;

        bool isSearch;
        // An empty SN searches for all devices, while a filled one searches for that SN only.
        if (txtSearchSN.Text == string.Empty)
        {
            isSearch = Frr.SearchDevice();
        }
        else
        {
            isSearch = Frr.SearchDevice(txtSearchSN.Text);
        }

        if (isSearch)
        {
            // The count comes from the recognizer's DeviceList whether or not the search
            // succeeded.
            toolStripStatusLabel1.Text = "搜索完成,共计:" + Frr.DeviceList.Count().ToString();
        }
        else
        {
            toolStripStatusLabel1.Text = "搜索失败,共计:" + Frr.DeviceList.Count().ToString();
        }

        FoundDevices.Clear();

        // Every found device is shown with the "not added" suffix. The handlers below parse this
        // exact "ip--suffix" text.
        treeViewSearchDevices.Nodes.Clear();
        for (int i = 0; i < Frr.DeviceList.Count(); i++)
        {
            FoundDevices.Add(Frr.DeviceList[i]);
            treeViewSearchDevices.Nodes.Add(new TreeNode() { Text = Frr.DeviceList[i].ipAdress + "--未添加设备" });
        }
    }

    void addDevice_Click(object sender, EventArgs e)
    {
        // Rejects an empty selection and nodes from the registered list, which carry the "--已添加设备"
        // suffix.
        if (treeViewSearchDevices.SelectedNode == null || treeViewSearchDevices.SelectedNode.Text.IndexOf("--已添加设备") > -1)
        {
            toolStripStatusLabel1.Text = "选择未添加设备";
            return;
        }

        // Keeps the text before the first "--", e.g. "<ip>--未添加设备" → "<ip>". Find then returns the
        // first device with that IP.
        string nodeKey = treeViewSearchDevices.SelectedNode.Text.Remove(treeViewSearchDevices.SelectedNode.Text.IndexOf("--"));
        var deviceInfo = FoundDevices.Find(o => o.ipAdress == nodeKey);
        // Briefly shows the SN. The result of AddDevice then replaces it.
        toolStripStatusLabel1.Text = deviceInfo.sn;

        if ((form.FaceRecognizer as FaceRecognition_ZK).AddDevice(deviceInfo.sn))
        {
            toolStripStatusLabel1.Text = "添加设备成功";
        }
        else
        {
            toolStripStatusLabel1.Text = "操作失败";
        }
    }

    void registeredDeviceList_Click(object sender, EventArgs e)
    {
        FaceRecognition_ZK Frr = (FaceRecognition_ZK)form.FaceRecognizer;
        bool isSearch;
        // An empty SN asks for all registered devices, while a filled one asks for that SN.
        if (txtDeviceSN.Text == string.Empty)
        {
            isSearch = Frr.GetDeviceList();
        }
        else
        {
            isSearch = Frr.GetDeviceList(txtDeviceSN.Text);
        }

        if (isSearch)
        {
            toolStripStatusLabel1.Text = "获取已连接设备列表成功,共计:" + Frr.ConnectedDeviceList.Count().ToString();
        }
        else
        {
            toolStripStatusLabel1.Text = "获取已连接设备列表失败,共计:" + Frr.ConnectedDeviceList.Count().ToString();
        }

        // Replaces the tree with registered devices only, all labelled "--已添加设备", in the same
        // order as ConnectedDevices.
        ConnectedDevices.Clear();

        treeViewSearchDevices.Nodes.Clear();
        for (int i = 0; i < Frr.ConnectedDeviceList.Count(); i++)
        {
            ConnectedDevices.Add(Frr.ConnectedDeviceList[i]);
            treeViewSearchDevices.Nodes.Add(new TreeNode() { Text = Frr.ConnectedDeviceList[i].ipAdress + "--已添加设备" });
        }
    }

    void reloadFace_Click(object sender, EventArgs e)
    {
        // Only nodes from the registered list are accepted, because the lookup below searches
        // ConnectedDevices.
        if (treeViewSearchDevices.SelectedNode == null || treeViewSearchDevices.SelectedNode.Text.IndexOf("--未添加设备") > -1)
        {
            toolStripStatusLabel1.Text = "选择设备";
            return;
        }

        string nodeKey = treeViewSearchDevices.SelectedNode.Text.Remove(treeViewSearchDevices.SelectedNode.Text.IndexOf("--"));
        var deviceInfo = ConnectedDevices.Find(o => o.ipAdress == nodeKey);

        if ((form.FaceRecognizer as FaceRecognition_ZK).ReUpload(deviceInfo.sn))
        {
            toolStripStatusLabel1.Text = "设置推送地址成功:单击[已连接设备]";
        }
        else
        {
            toolStripStatusLabel1.Text = "设置推送地址失败，请检查服务是否启动，再设置推送地址";
        }
    }

    void btnDeleteFaceDevice_Click(object sender, EventArgs e)
    {
        // Same selection rule as re-upload: nodes from the search list are rejected.
        if (treeViewSearchDevices.SelectedNode == null || treeViewSearchDevices.SelectedNode.Text.IndexOf("--未添加设备") > -1)
        {
            toolStripStatusLabel1.Text = "选择设备";
            return;
        }

        string nodeKey = treeViewSearchDevices.SelectedNode.Text.Remove(treeViewSearchDevices.SelectedNode.Text.IndexOf("--"));
        var deviceInfo = ConnectedDevices.Find(o => o.ipAdress == nodeKey);
        if ((form.FaceRecognizer as FaceRecognition_ZK).DeleteDevice(deviceInfo.sn))
        {
            toolStripStatusLabel1.Text = "操作成功";
        }
        else
        {
            toolStripStatusLabel1.Text = "操作失败";
        }
    }

    void btnRebootFaceDevice_Click(object sender, EventArgs e)
    {
        // Only an empty selection is rejected here. A node is accepted whenever its IP is in
        // ConnectedDevices, whatever its suffix says.
        if (treeViewSearchDevices.SelectedNode == null)
        {
            toolStripStatusLabel1.Text = "选择设备";
            return;
        }

        string nodeKey = treeViewSearchDevices.SelectedNode.Text.Remove(treeViewSearchDevices.SelectedNode.Text.IndexOf("--"));
        var deviceInfo = ConnectedDevices.Find(o => o.ipAdress == nodeKey);
        if (deviceInfo == null)
        {
            toolStripStatusLabel1.Text = "选择设备";
            return;
        }

        if ((form.FaceRecognizer as FaceRecognition_ZK).RebootDevice(deviceInfo.sn))
        {
            toolStripStatusLabel1.Text = "操作成功";
        }
        else
        {
            toolStripStatusLabel1.Text = "操作失败";
        }
    }

    void treeViewSearchDevices_Click(object sender, TreeNodeMouseClickEventArgs e)
    {
        // Clicking a node shows its IP first, then IP and SN taken from the list that matches the
        // node's suffix.
        if (treeViewSearchDevices.SelectedNode == null)
        {
            return;
        }
        var nodeKey = treeViewSearchDevices.SelectedNode.Text.Remove(treeViewSearchDevices.SelectedNode.Text.IndexOf("--"));
        string modelText = nodeKey;
        toolStripStatusLabel1.Text = modelText;

        if (treeViewSearchDevices.SelectedNode.Text.IndexOf("--已添加设备") > -1)
        {
            var deviceInfo = ConnectedDevices.Find(o => o.ipAdress == nodeKey);
            modelText = string.Format("IP:{0}  SN:{1}", deviceInfo.ipAdress, deviceInfo.sn);
        }

        if (treeViewSearchDevices.SelectedNode.Text.IndexOf("--未添加设备") > -1)
        {
            var deviceInfo = FoundDevices.Find(o => o.ipAdress == nodeKey);
            modelText = string.Format("IP:{0}  SN:{1}", deviceInfo.ipAdress, deviceInfo.sn);
        }

        toolStripStatusLabel1.Text = modelText;
    }

    /// <summary>
    /// Handler for ReceiveCheckPicture: it shows each captured picture, scaled by the Zoom size
    /// mode.
    /// </summary>
    public void SetPreviewImage(Image bmp, string retCode)
    {
        this.PreviewPicture.Image = bmp;
    }

    private void FaceRecognitionForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        // Detaches the preview handler so the longer-lived recognizer stops updating this closed
        // form.
        if (form.FaceRecognizer != null)
        {
            (form.FaceRecognizer as FaceRecognition_ZK).ReceiveCheckPicture -= this.SetPreviewImage;
        }
    }

    void cboxFaceModel_SelectedIndexChanged(object sender, EventArgs e)
    {
        var comboBox = (ComboBox)sender;
        // Only the second brand (index 1) shows the receive server, devices, preset table, tree
        // and preview. Index 0, the empty item, and index 2 hide them.
        bool isVisible = comboBox.SelectedIndex == 1 ? true : false;
        groupBoxReceive.Visible = isVisible;
        groupBoxDevice.Visible = isVisible;
        labelTable.Visible = isVisible;
        comFaceTable.Visible = isVisible;
        treeViewSearchDevices.Visible = isVisible;
        groupBox5.Visible = isVisible;

        switch (comboBox.SelectedIndex)
        {
            case 1:
                groupBoxFaceR.Text = "中间件服务器";
                label19.Text = "客户端ID";
                label18.Text = "[主机]客户端密匙";
                break;
            // For this brand the client ID and secret boxes are relabelled as service IP and port.
            // Index 0 leaves the labels as they were.
            case 2:
                groupBoxFaceR.Text = "超越识别白名单服务器";
                label19.Text = "超越服务IP";
                label18.Text = "超越服务端口";
                break;
        }
    }

    void FaceRecognitionForm_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is on, so Escape closes the form even while a child control has focus.
        if (e.KeyCode == Keys.Escape)
        {
            this.Close();
        }
    }
}
