// Stands in for Sunny.UI (not served by any registry): UIComboBox, UIListBox, UIDataGridView.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIComboBox : ComboBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public Color FillColor { get; set; } = Color.White;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public string Watermark { get; set; }
        public Color ItemHoverColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public int SymbolSize { get; set; } = 24;
    }

    public class UIListBox : ListBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public Color FillColor { get; set; } = Color.White;
        public bool ShowText { get; set; }
    }

    public class UIDataGridView : DataGridView
    {
        public UIDataGridView()
        {
            // Sunny.UI's grid shows no empty row for adding.
            AllowUserToAddRows = false;
        }

        public Rectangle ZoomScaleRect { get; set; }
        public Color ScrollBarRectColor { get; set; }

        /// <summary>The index of the current row, -1 when there is none; setting it selects that row (-1 clears).</summary>
        public int SelectedIndex
        {
            get { return CurrentRow != null ? CurrentRow.Index : -1; }
            set
            {
                if (value < 0)
                    ClearSelection();
                else if (value < Rows.Count)
                {
                    ClearSelection();
                    Rows[value].Selected = true;
                    CurrentCell = Rows[value].Cells.Count > 0 ? Rows[value].Cells[0] : null;
                }
            }
        }

        /// <summary>Adds a text column bound to dataPropertyName, as Sunny.UI does.</summary>
        public DataGridViewColumn AddColumn(string columnName, string dataPropertyName, int fillWeight = 100,
            DataGridViewContentAlignment alignment = DataGridViewContentAlignment.MiddleCenter, bool readOnly = true)
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = columnName;
            column.DataPropertyName = dataPropertyName;
            column.Name = columnName;
            column.ReadOnly = readOnly;
            column.FillWeight = fillWeight;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.DefaultCellStyle.Alignment = alignment;
            Columns.Add(column);
            return column;
        }
    }
}
