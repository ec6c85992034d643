using System;
using System.Windows.Forms;

namespace Customize.SerialPacketAdapter
{
    /// <summary>
    /// Test-send dialog opened by the "测试发送" button of SerialPacketAdapterOptions: the two
    /// totals typed here go out as one packet through SerialPacketAdapter.Test_FetchDataAndSendSerialPacket.
    /// </summary>
    public class CustomDataSendOptionsForm : Form
    {
        TableLayoutPanel baseTableLayoutPanel;
        Label labelDaily;
        Label labelTotal;
        TextBox textBoxDaily;
        TextBox textBoxTotal;
        Button buttonSend;

        public CustomDataSendOptionsForm()
        {
            this.InitializeComponent();
        }

        void buttonSend_Click(object q, EventArgs n)
        {
            if (!uint.TryParse(textBoxDaily.Text.Trim(), out uint daily) || !uint.TryParse(textBoxTotal.Text.Trim(), out uint total))
            {
                MessageBox.Show("请输入正确的净重（整数）");
                return;
            }
            try
            {
                SerialPacketAdapter.Instance.Test_FetchDataAndSendSerialPacket(daily, total);
                MessageBox.Show("发送成功");
            }
            catch (Exception b)
            {
                MessageBox.Show("发送失败，原因：" + b.Message);
            }
        }

        void InitializeComponent()
        {
            baseTableLayoutPanel = new TableLayoutPanel();
            labelDaily = new Label();
            labelTotal = new Label();
            textBoxDaily = new TextBox();
            textBoxTotal = new TextBox();
            buttonSend = new Button();
            baseTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            baseTableLayoutPanel.ColumnCount = 2;
            baseTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            baseTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            baseTableLayoutPanel.RowCount = 3;
            baseTableLayoutPanel.Controls.Add(labelDaily, 0, 0);
            baseTableLayoutPanel.Controls.Add(textBoxDaily, 1, 0);
            baseTableLayoutPanel.Controls.Add(labelTotal, 0, 1);
            baseTableLayoutPanel.Controls.Add(textBoxTotal, 1, 1);
            baseTableLayoutPanel.Controls.Add(buttonSend, 1, 2);
            baseTableLayoutPanel.Dock = DockStyle.Fill;
            labelDaily.Anchor = AnchorStyles.Right;
            labelDaily.AutoSize = true;
            labelDaily.Text = "今日净重合计：";
            labelTotal.Anchor = AnchorStyles.Right;
            labelTotal.AutoSize = true;
            labelTotal.Text = "累计净重：";
            textBoxDaily.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            textBoxDaily.Text = "0";
            textBoxTotal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            textBoxTotal.Text = "0";
            buttonSend.Anchor = AnchorStyles.None;
            buttonSend.Size = new System.Drawing.Size(116, 37);
            buttonSend.Text = "发送";
            buttonSend.UseVisualStyleBackColor = true;
            buttonSend.Click += buttonSend_Click;
            ClientSize = new System.Drawing.Size(380, 150);
            Controls.Add(baseTableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "测试发送";
            baseTableLayoutPanel.ResumeLayout(false);
            baseTableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
