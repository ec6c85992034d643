using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// 查询统计：the weighing records of a date range, optionally of one plate, with their count
    /// and net weight total.
    /// </summary>
    public class DataSelect : Form
    {
        private readonly DateTimePicker Dtp_Start = new DateTimePicker { Value = DateTime.Today, Location = new Point(10, 10) };
        private readonly DateTimePicker Dtp_End = new DateTimePicker { Value = DateTime.Today, Location = new Point(220, 10) };
        private readonly TextBox Txt_CarNumber = new TextBox { Location = new Point(430, 10), Width = 120 };
        private readonly Button Btn_Select = new Button { Text = "查询", Location = new Point(560, 8) };
        private readonly Label Lbl_Total = new Label { Location = new Point(660, 12), AutoSize = true };
        private readonly DataGridView Dgv_Data = new DataGridView { Location = new Point(10, 40), Size = new Size(960, 540), ReadOnly = true, AllowUserToAddRows = false, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public DataSelect()
        {
            Name = "DataSelect";
            Size = new Size(1000, 640);
            Controls.AddRange(new Control[] { Dtp_Start, Dtp_End, Txt_CarNumber, Btn_Select, Lbl_Total, Dgv_Data });
            Btn_Select.Click += (sender, e) => Select_Data();
        }

        /// <summary>Fills the grid; a record counts for its gross or tare time inside the range.</summary>
        public void Select_Data()
        {
            Main main = (Main)Owner;
            DataSet ds = main.DatabaseCmd("SELECT * FROM weight_information", main.DatabasePath, false);
            if (ds.Tables.Contains("Error")) return;
            DateTime start = Dtp_Start.Value.Date, end = Dtp_End.Value.Date.AddDays(1);
            DataRow[] rows = ds.Tables["data"].Rows.Cast<DataRow>().Where(row =>
                (Txt_CarNumber.Text == "" || row["car_number"].ToString().Contains(Txt_CarNumber.Text)) &&
                new[] { row["gross_weight_time"], row["tare_weight_time"] }.Any(time =>
                    DateTime.TryParse(time.ToString(), out DateTime t) && t >= start && t < end)).ToArray();
            DataTable table = rows.Length > 0 ? rows.CopyToDataTable() : ds.Tables["data"].Clone();
            Dgv_Data.DataSource = table;
            double net = rows.Sum(row => double.TryParse(row["net_weight"].ToString(), out double n) ? n : 0);
            Lbl_Total.Text = "车数：" + rows.Length + "  净重合计：" + net;
        }
    }
}
