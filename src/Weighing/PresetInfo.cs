using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// 预置信息：the field definitions that the field panel of the main window is built from,
    /// with the query that fills each field's drop-down list (AssociatedField).
    /// </summary>
    public class PresetInfo : Form
    {
        private readonly DataGridView Dgv_Preset = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
        private readonly Button Btn_Save = new Button { Text = "保存", Dock = DockStyle.Bottom };
        private SQLiteDataAdapter adapter;
        private readonly DataTable table = new DataTable("FieldDefinition");

        public PresetInfo()
        {
            Name = "PresetInfo";
            Size = new Size(900, 560);
            Controls.Add(Dgv_Preset);
            Controls.Add(Btn_Save);
            Load += PresetInfo_Load;
            Btn_Save.Click += Btn_Save_Click;
        }

        private void PresetInfo_Load(object sender, EventArgs e)
        {
            Main main = (Main)Owner;
            DataSet ds = main.DatabaseCmd("SELECT * FROM FieldDefinition", main.DatabasePath, false);
            if (ds.Tables.Contains("Error")) return;
            if (main.DatabaseModel == "Local")
            {
                adapter = new SQLiteDataAdapter("SELECT * FROM FieldDefinition", "data source =" + main.DatabasePath + ";");
                new SQLiteCommandBuilder(adapter);
                adapter.Fill(table);
                Dgv_Preset.DataSource = table;
            }
            else
            {
                Dgv_Preset.DataSource = ds.Tables["data"];
                Dgv_Preset.ReadOnly = true;
                Btn_Save.Enabled = false;
            }
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            Dgv_Preset.EndEdit();
            adapter.Update(table);
            ((Main)Owner).Pnl_FieldBoxRefresh();
            MessageBox.Show("保存成功");
        }
    }
}
