public sealed class MqttTestForm : System.Windows.Forms.Form {
    private Weighing.MqttHelper mqttHelper;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox txtPassword;
    private System.Windows.Forms.Label lblPassword;
    private System.Windows.Forms.TextBox txtUserName;
    private System.Windows.Forms.Label lblUserName;
    private System.Windows.Forms.Label lblIp;
    private System.Windows.Forms.TextBox txtIp;
    private System.Windows.Forms.Button btnSubscribe;
    private System.Windows.Forms.Button btnStop;
    private System.Windows.Forms.TextBox txtLog;
    private System.Windows.Forms.Button btnPublish;
    private System.Windows.Forms.TextBox txtMessage;
    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.Label lblTopic;
    private System.Windows.Forms.TextBox txtTopic;
    private System.Windows.Forms.Button btnStart;
    private System.Windows.Forms.Label lblClientId;
    private System.Windows.Forms.TextBox txtClientId;
    public MqttTestForm(Weighing.MqttHelper helper) {
        InitializeComponent();
        txtIp.Text = helper.Ip;
        txtUserName.Text = helper.UserName;
        txtPassword.Text = helper.Password;
        txtClientId.Text = helper.ClientId;
        btnStop.Enabled = false;
    }
    /// <summary>
    /// A new helper is built from the trimmed text boxes on each start, so edits take effect on the
    /// next start. Start and Stop are toggled so only one is enabled at a time.
    /// </summary>
    private void btnStart_Click(object sender, System.EventArgs e) {
        mqttHelper = new Weighing.MqttHelper();
        mqttHelper.Ip = txtIp.Text.Trim();
        mqttHelper.UserName = txtUserName.Text.Trim();
        mqttHelper.Password = txtPassword.Text.Trim();
        mqttHelper.ClientId = txtClientId.Text.Trim();
        mqttHelper.MqttMessage += new System.EventHandler<Weighing.Comm.MessageArgs>(MqttHelper_MqttMessage);
        mqttHelper.Start();
        btnStart.Enabled = false;
        btnStop.Enabled = true;
    }
    /// <summary>
    /// Messages can arrive off the UI thread; AppendText marshals them.
    /// </summary>
    private void MqttHelper_MqttMessage(object sender, Weighing.Comm.MessageArgs e) {
        AppendLog(e.Object.ToString());
    }
    private void btnStop_Click(object sender, System.EventArgs e) {
        mqttHelper.Stop();
        btnStart.Enabled = true;
        btnStop.Enabled = false;
    }
    /// <summary>
    /// Subscribe and Publish do nothing until Start has created the helper.
    /// </summary>
    private void btnSubscribe_Click(object sender, System.EventArgs e) {
        if (mqttHelper == null) {
            return;
        }
        mqttHelper.Subscribe(txtTopic.Text);
    }
    private void btnPublish_Click(object sender, System.EventArgs e) {
        if (mqttHelper == null) {
            return;
        }
        mqttHelper.Publish(txtTopic.Text, txtMessage.Text);
    }
    private void AppendLog(string text) {
        AppendText(txtLog, text);
    }
    private void AppendText(System.Windows.Forms.TextBox textBox, string text) {
        // When called from a worker thread, the append is posted to the UI thread with BeginInvoke
        // and this call returns without writing. The later UI-thread call does the actual append.
        if (textBox.InvokeRequired) {
            this.BeginInvoke(new System.Action(() => AppendText(textBox, text)));
            return;
        }
        textBox.AppendText(text + StringResources.GetString(1031709456));
    }
    protected override void Dispose(bool disposing) {
        if (disposing && mqttHelper != null) {
            mqttHelper.MqttMessage -= new System.EventHandler<Weighing.Comm.MessageArgs>(MqttHelper_MqttMessage);
            if (btnStop.Enabled) {
                mqttHelper.Stop();
            }
        }
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent() {
        txtPassword = new System.Windows.Forms.TextBox();
        lblPassword = new System.Windows.Forms.Label();
        txtUserName = new System.Windows.Forms.TextBox();
        lblUserName = new System.Windows.Forms.Label();
        lblIp = new System.Windows.Forms.Label();
        txtIp = new System.Windows.Forms.TextBox();
        btnSubscribe = new System.Windows.Forms.Button();
        btnStop = new System.Windows.Forms.Button();
        txtLog = new System.Windows.Forms.TextBox();
        btnPublish = new System.Windows.Forms.Button();
        txtMessage = new System.Windows.Forms.TextBox();
        lblMessage = new System.Windows.Forms.Label();
        lblTopic = new System.Windows.Forms.Label();
        txtTopic = new System.Windows.Forms.TextBox();
        btnStart = new System.Windows.Forms.Button();
        lblClientId = new System.Windows.Forms.Label();
        txtClientId = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        txtPassword.Location = new System.Drawing.Point(66, 43);
        txtPassword.Name = StringResources.GetString(1031676052);
        txtPassword.Size = new System.Drawing.Size(166, 21);
        txtPassword.TabIndex = 29;
        txtPassword.Text = StringResources.GetString(1031642211);
        lblPassword.AutoSize = true;
        lblPassword.Location = new System.Drawing.Point(20, 46);
        lblPassword.Name = StringResources.GetString(1031714455);
        lblPassword.Size = new System.Drawing.Size(29, 12);
        lblPassword.TabIndex = 28;
        lblPassword.Text = StringResources.GetString(1031723798);
        txtUserName.Location = new System.Drawing.Point(299, 12);
        txtUserName.Name = StringResources.GetString(1031679848);
        txtUserName.Size = new System.Drawing.Size(166, 21);
        txtUserName.TabIndex = 27;
        txtUserName.Text = StringResources.GetString(1031680456);
        lblUserName.AutoSize = true;
        lblUserName.Location = new System.Drawing.Point(252, 18);
        lblUserName.Name = StringResources.GetString(1031714498);
        lblUserName.Size = new System.Drawing.Size(41, 12);
        lblUserName.TabIndex = 26;
        lblUserName.Text = StringResources.GetString(1031723803);
        lblIp.AutoSize = true;
        lblIp.Location = new System.Drawing.Point(20, 12);
        lblIp.Name = StringResources.GetString(1031708771);
        lblIp.Size = new System.Drawing.Size(41, 12);
        lblIp.TabIndex = 25;
        lblIp.Text = StringResources.GetString(1031770436);
        txtIp.Location = new System.Drawing.Point(69, 9);
        txtIp.Name = StringResources.GetString(1031784604);
        txtIp.Size = new System.Drawing.Size(166, 21);
        txtIp.TabIndex = 24;
        txtIp.Text = StringResources.GetString(1031642188);
        btnSubscribe.Location = new System.Drawing.Point(55, 465);
        btnSubscribe.Name = StringResources.GetString(1031642160);
        btnSubscribe.Size = new System.Drawing.Size(75, 23);
        btnSubscribe.TabIndex = 23;
        btnSubscribe.Text = StringResources.GetString(1031642149);
        btnSubscribe.UseVisualStyleBackColor = true;
        btnSubscribe.Click += new System.EventHandler(btnSubscribe_Click);
        btnStop.Location = new System.Drawing.Point(157, 83);
        btnStop.Name = StringResources.GetString(1031642142);
        btnStop.Size = new System.Drawing.Size(75, 23);
        btnStop.TabIndex = 22;
        btnStop.Text = StringResources.GetString(1031642114);
        btnStop.UseVisualStyleBackColor = true;
        btnStop.Click += new System.EventHandler(btnStop_Click);
        txtLog.Location = new System.Drawing.Point(55, 128);
        txtLog.Multiline = true;
        txtLog.Name = StringResources.GetString(1031642367);
        txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        txtLog.Size = new System.Drawing.Size(410, 141);
        txtLog.TabIndex = 21;
        btnPublish.Location = new System.Drawing.Point(146, 465);
        btnPublish.Name = StringResources.GetString(1031642350);
        btnPublish.Size = new System.Drawing.Size(75, 23);
        btnPublish.TabIndex = 20;
        btnPublish.Text = StringResources.GetString(1031642321);
        btnPublish.UseVisualStyleBackColor = true;
        btnPublish.Click += new System.EventHandler(btnPublish_Click);
        txtMessage.Location = new System.Drawing.Point(55, 316);
        txtMessage.Multiline = true;
        txtMessage.Name = StringResources.GetString(1031642314);
        txtMessage.Size = new System.Drawing.Size(410, 134);
        txtMessage.TabIndex = 19;
        lblMessage.AutoSize = true;
        lblMessage.Location = new System.Drawing.Point(20, 319);
        lblMessage.Name = StringResources.GetString(1031708899);
        lblMessage.Size = new System.Drawing.Size(29, 12);
        lblMessage.TabIndex = 18;
        lblMessage.Text = StringResources.GetString(1031642301);
        lblTopic.AutoSize = true;
        lblTopic.Location = new System.Drawing.Point(20, 283);
        lblTopic.Name = StringResources.GetString(1031708921);
        lblTopic.Size = new System.Drawing.Size(29, 12);
        lblTopic.TabIndex = 17;
        lblTopic.Text = StringResources.GetString(1031565273);
        txtTopic.Location = new System.Drawing.Point(55, 280);
        txtTopic.Name = StringResources.GetString(1031563292);
        txtTopic.Size = new System.Drawing.Size(410, 21);
        txtTopic.TabIndex = 16;
        btnStart.Location = new System.Drawing.Point(66, 83);
        btnStart.Name = StringResources.GetString(1031642624);
        btnStart.Size = new System.Drawing.Size(75, 23);
        btnStart.TabIndex = 15;
        btnStart.Text = StringResources.GetString(1031537052);
        btnStart.UseVisualStyleBackColor = true;
        btnStart.Click += new System.EventHandler(btnStart_Click);
        lblClientId.AutoSize = true;
        lblClientId.Location = new System.Drawing.Point(240, 46);
        lblClientId.Name = StringResources.GetString(1031714165);
        lblClientId.Size = new System.Drawing.Size(53, 12);
        lblClientId.TabIndex = 26;
        lblClientId.Text = StringResources.GetString(1031642294);
        txtClientId.Location = new System.Drawing.Point(299, 46);
        txtClientId.Name = StringResources.GetString(1031642265);
        txtClientId.Size = new System.Drawing.Size(166, 21);
        txtClientId.TabIndex = 27;
        txtClientId.Text = StringResources.GetString(1031642251);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(480, 498);
        this.Controls.Add(txtPassword);
        this.Controls.Add(lblPassword);
        this.Controls.Add(txtClientId);
        this.Controls.Add(lblClientId);
        this.Controls.Add(txtUserName);
        this.Controls.Add(lblUserName);
        this.Controls.Add(lblIp);
        this.Controls.Add(txtIp);
        this.Controls.Add(btnSubscribe);
        this.Controls.Add(btnStop);
        this.Controls.Add(txtLog);
        this.Controls.Add(btnPublish);
        this.Controls.Add(txtMessage);
        this.Controls.Add(lblMessage);
        this.Controls.Add(lblTopic);
        this.Controls.Add(txtTopic);
        this.Controls.Add(btnStart);
        this.Name = StringResources.GetString(1031641982);
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResources.GetString(1031641954);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
