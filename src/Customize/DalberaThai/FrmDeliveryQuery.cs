using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Customize.美的泰国;

namespace Customize.DalberaThai
{
    /// <summary>
    /// Delivery lookup of DalberaThai: the filters of DeliveryQueryModel, the orders that
    /// GetDeliveryList finds, and the one picked (SelectedDelivery, null when none is picked).
    /// </summary>
    public class FrmDeliveryQuery : Form
    {
        private readonly TextBox txtPlate;
        private readonly TextBox txtBarcode;
        private readonly DateTimePicker dtpStart;
        private readonly DateTimePicker dtpEnd;
        private readonly DataGridView dgvDelivery;

        /// <summary>
        /// The plate and barcode to look for first (either may be null).
        /// </summary>
        public FrmDeliveryQuery(string plateNumber, string barcodeNumber)
        {
            txtPlate = new TextBox { Text = plateNumber, Width = 120 };
            txtBarcode = new TextBox { Text = barcodeNumber, Width = 160 };
            dtpStart = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Width = 160, Value = DateTime.Today.AddDays(-7) };
            dtpEnd = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Width = 160, Value = DateTime.Today.AddDays(1).AddSeconds(-1) };
            var btnQuery = new Button { Text = "查询", AutoSize = true };
            var btnOk = new Button { Text = "确定", AutoSize = true };
            btnQuery.Click += BtnQuery_Click;
            btnOk.Click += (s, e) => PickCurrent();

            var filters = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40, Padding = new Padding(5) };
            filters.Controls.Add(new Label { Text = "车牌号：", AutoSize = true, Anchor = AnchorStyles.Left });
            filters.Controls.Add(txtPlate);
            filters.Controls.Add(new Label { Text = "条码：", AutoSize = true, Anchor = AnchorStyles.Left });
            filters.Controls.Add(txtBarcode);
            filters.Controls.Add(dtpStart);
            filters.Controls.Add(dtpEnd);
            filters.Controls.Add(btnQuery);
            filters.Controls.Add(btnOk);

            dgvDelivery = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
            };
            dgvDelivery.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) PickCurrent(); };

            Controls.Add(dgvDelivery);
            Controls.Add(filters);
            ClientSize = new Size(1000, 560);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "送货单查询";
        }

        /// <summary>
        /// 选中的送货单
        /// </summary>
        public DeliveryModel SelectedDelivery { get; private set; }

        private void BtnQuery_Click(object sender, EventArgs e)
        {
            var query = new DeliveryQueryModel
            {
                plateNumber = txtPlate.Text.Trim(),
                barcodeNumber = txtBarcode.Text.Trim(),
                startDateTime = dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                endDateTime = dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss")
            };
            var result = DalberaThai.Instance.GetDeliveryList(query);
            dgvDelivery.DataSource = result.data?.list?.ToList();
            if (!string.IsNullOrWhiteSpace(result.msg))
            {
                MessageBox.Show(result.msg);
            }
        }

        private void PickCurrent()
        {
            SelectedDelivery = dgvDelivery.CurrentRow?.DataBoundItem as DeliveryModel;
            if (SelectedDelivery != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
