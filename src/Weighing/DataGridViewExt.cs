/*
 * Adds DataGridView extension methods that wire static event handlers. Selected rows are mirrored
 * into the first checkbox column, row headers show one-based row numbers, and the mouse wheel and
 * vertical scrolling move the current cell instead of only scrolling the view. Each installer
 * removes its handler before adding it, so calling it again on the same grid leaves a single
 * subscription. The handlers keep no state of their own and act only on the grid passed as sender.
 */
using System;
using System.Linq;

using System.Windows.Forms;

namespace Weighing
{
    public static class DataGridViewExt
    {
        #region "实现checkbox全选"
        /// <summary>
        /// 点击单元格或行选中对应的复选框
        /// </summary>
        /// <param name="dgv"></param>
        public static void AutoCheckSelectedRows(this DataGridView dgv)
        {
            if (dgv != null)
            {
                dgv.RowStateChanged -= OnRowStateChanged;
                dgv.RowStateChanged += OnRowStateChanged;
            }
        }
        #endregion

        #region "显示行号"
        /// <summary>
        /// 是否显示行号在行定义标题
        /// </summary>
        /// <param name="dgv"></param>
        public static void ShowRowNumberInHeader(this DataGridView dgv)
        {
            if (dgv != null)
            {
                dgv.RowStateChanged -= DataGridView_RowStateChanged;
                dgv.RowStateChanged += DataGridView_RowStateChanged;
            }
        }

        public static void DataGridView_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Labels the header of the row whose state changed with its one-based position; for
            // example, index 0 gets "1".
            e.Row.HeaderCell.Value = (e.Row.Index + 1).ToString();
        } 
        #endregion

        #region "手动滚动(禁止鼠标/滚动条事件)"
        public static void SetManualScrollMode(this DataGridView dgv)
        {
            if (dgv != null)
            {
                dgv.ScrollBars = ScrollBars.Both;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgv.MouseWheel -= OnMouseWheel;
                dgv.MouseWheel += OnMouseWheel;
                dgv.Scroll -= OnScroll;
                dgv.Scroll += OnScroll;
            }
        }

        private static void OnMouseWheel(object sender, MouseEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null || dgv.Rows.Count < 1 || dgv.CurrentCell == null)
                return;
            // CurrentCell can be null, for example when no cell is selected.
            int rowIndex = dgv.CurrentCell.RowIndex;
            bool isUp = e.Delta > 0;
            // When the current cell is visible, one wheel event moves it one row, clamped to the
            // grid: with 10 rows and row 9 current, turning the wheel down stays on row 9. When
            // the current cell is scrolled out of view, it jumps to the first displayed row (wheel
            // up) or the last displayed row (wheel down) instead.
            if (dgv.CurrentCell.Displayed)
            {
                if (isUp)
                {
                    rowIndex--;
                    if (rowIndex < 0)
                        rowIndex = 0;
                }
                else
                {
                    rowIndex++;
                    if (rowIndex > dgv.Rows.Count - 1)
                        rowIndex = dgv.Rows.Count - 1;
                }
            }
            else
            {
                if (isUp)
                    rowIndex = dgv.FirstDisplayedScrollingRowIndex;
                else
                    rowIndex = dgv.FirstDisplayedScrollingRowIndex + dgv.DisplayedRowCount(false) - 1;
            }
            // Setting CurrentCell scrolls that row into view, which is what actually moves the
            // grid.
            dgv.CurrentCell = dgv.Rows[rowIndex].Cells[dgv.FirstDisplayedScrollingColumnIndex];
            // Marks the event handled so the default wheel scrolling does not also run, except on
            // the last row, where default handling is left to proceed. This relies on WinForms
            // passing HandledMouseEventArgs for MouseWheel.
            if (rowIndex < dgv.Rows.Count - 1)
                ((HandledMouseEventArgs)e).Handled = true;
        }

        private static void OnScroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                DataGridView dgv = sender as DataGridView;
                if (dgv.CurrentRow == null)
                    return;
                int rowIndex = dgv.CurrentRow.Index;
                int firstDisplayedScrollingRowIndex = dgv.FirstDisplayedScrollingRowIndex;
                int lastRowIndex = firstDisplayedScrollingRowIndex + dgv.DisplayedRowCount(false) - 1;
                // A current row strictly inside the displayed range is left alone. A row on an
                // edge or off screen moves to the last displayed row when scrolling up, or the
                // first when scrolling down; for example, with rows 20–29 displayed after a
                // downward scroll and row 12 current, row 20 becomes current.
                if (!(rowIndex > firstDisplayedScrollingRowIndex && rowIndex < lastRowIndex))
                {
                    rowIndex = e.NewValue < e.OldValue ? lastRowIndex : firstDisplayedScrollingRowIndex;
                    dgv.CurrentCell = dgv.Rows[rowIndex].Cells[dgv.FirstDisplayedScrollingColumnIndex];
                }
            }
        }

        #endregion

        #region "私有方法"
        private static void OnRowStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
           if (dgv == null)
                return;
            int checkBoxColumnIndex = GetCheckboxColumnIndex(dgv);
            if (checkBoxColumnIndex < 0)
                return;
            // Runs on every row state change and rewrites every row: 1 where the row is selected,
            // 0 otherwise.
            int[] selectRows = dgv.SelectedRows.Cast<DataGridViewRow>().Select(a => a.Index).ToArray();
            if (dgv.Columns[checkBoxColumnIndex] is DataGridViewCheckBoxColumn)
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    row.Cells[checkBoxColumnIndex].Value = selectRows.Contains(row.Index) ? 1 : 0;
                }
            }
        }

        private static int GetCheckboxColumnIndex(DataGridView dgv)
        {
            int iRst = -1;
            if (dgv == null || dgv.Columns.Count < 1)
                return iRst;
            // Picks the first checkbox column in collection order, or returns -1 when there is
            // none.
            foreach (DataGridViewColumn colm in dgv.Columns)
            {
                if (colm is DataGridViewCheckBoxColumn)
                {
                    iRst = colm.Index;
                    break;
                }
            }
            return iRst;
        } 
        #endregion
    }
}
