using System;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;

namespace Customize.香港公磅
{
    /// <summary>
    /// 计费系统: the price rules (PresetInfo15: name, car length, price) that HkWeighing charges
    /// by, listed read-only in the order HkWeighing matches them (longest car length first).
    /// </summary>
    public class FormPriceRule : Form
    {
        private readonly DataGridView dataGridView1 = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public FormPriceRule()
        {
            Text = "計費系統";
            Width = 600;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(dataGridView1);
            Shown += FormPriceRule_Shown;
        }

        private void FormPriceRule_Shown(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.DataSource = PresetInfo15BLL.Instance.GetList()?.Select(record => new PriceRule()
                {
                    Name = record.Field1,
                    CarLength = record.Field2.ToInt32(),
                    Price = record.Field3.ToDecimal()
                }).OrderByDescending(item => item.CarLength).ToList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
