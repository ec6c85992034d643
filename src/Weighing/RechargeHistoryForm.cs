/*
 * Shows recharge history records in a grid and exports them to an Excel file. On load, the grid is
 * styled from the main form's record grid and filled by an initial query; the date pickers then
 * get defaults and the logistics combo is bound to preset entries. btnQuery_Click rebuilds the
 * query from the combo text, the radio buttons and the date range, then refills the grid.
 * btnExport_Click writes whatever table the grid currently shows through Exprot, and Escape closes
 * the form.
 */
using Weighing;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;

namespace Weighing
{
    public sealed partial class RechargeHistoryForm : Form
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        private readonly WeighingMainForm _mainFrame = Application.OpenForms[ResDic.mg("zj.key2")] as WeighingMainForm;

        /// <summary>
        /// 预设管理
        /// </summary>
        private BLL.PresetInfoBLL _presetInfoBLL = new BLL.PresetInfoBLL(PresetType.Logistics);

        /// <summary>
        /// InitializeComponent must run first so that the controls exist when the skin is applied
        /// to them.
        /// </summary>
        public RechargeHistoryForm()
        {
            InitializeComponent();

            //应用皮肤
            SkinManager.ApplySkin(this, true, Array.Empty<Control>());
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // The query is built in a fixed order: base text, an optional logistics filter, a
            // fragment for each checked radio that has one, the date range, then a closing
            // fragment.
            string QueryStr = ResDic.mg("zj.key3");//Sql语句
            if (!string.IsNullOrEmpty(comboWuLiu.Text))
            {
                // Single quotes in the typed text are doubled before being placed in the query, so
                // O'Neil becomes O''Neil.
                QueryStr += ResDic.mg("zj.key4") + comboWuLiu.Text.Replace("'", "''") + ResDic.mg("zj.key5");
            }
            // The designer wires this handler to CheckedChanged on all three radios as well as to
            // the query button, so changing the radio reruns the query. The time radio adds no
            // fragment of its own.
            if (radiolsPingzhengHao.Checked)
            {
                QueryStr += ResDic.mg("zj.key6");
            }
            if (radiolsLidanhao.Checked)
            {
                QueryStr += ResDic.mg("zj.key7");
            }
            // Uses the pickers' Text, so the dates appear in the query in whatever custom format
            // the pickers display.
            QueryStr += ResDic.mg("zj.key8") + dateTimePicker1.Text + ResDic.mg("zj.key9") + dateTimePicker2.Text + ResDic.mg("zj.key5");
            QueryStr += ResDic.mg("zj.key10");
            DataTable table = BLL.RechangeInfoHisBLL.Instance.GetDataTable(QueryStr, Array.Empty<object>());

            for (int i = 0; i < table.Columns.Count; i++)
            {
                // Renames each column to the translation of its own name plus a suffix key, so
                // both the grid headers and any later export show the translated names.
                table.Columns[i].ColumnName = MultiLanguage.Translate(table.Columns[i].ToString() + ResDic.mg("zj.key13"), string.Empty);
            }
            //添加列明
            dataGridView1.DataSource = table;
            // Widths are set by position and assume the query returns at least nine columns; with
            // fewer, the indexer throws.
            dataGridView1.Columns[0].Width = 80;
            dataGridView1.Columns[1].Width = 120;
            dataGridView1.Columns[2].Width = 130;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 160;
            dataGridView1.Columns[6].Width = 100;
            dataGridView1.Columns[7].Width = 150;
            dataGridView1.Columns[8].Width = 150;
        }
        /// <summary>
        /// 导出报表
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = ResDic.mg("zj.key15");//表格类别
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Title = ResDic.mg("zj.key16");//内存导出对话框
                saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                saveFileDialog.FileName = string.Format(ResDic.mg("zj.key17"), DateTime.Now.ToString(ResDic.mg("zj.key18")), ResDic.mg("zj.key118")); //默认文件名
                DialogResult dialogResult = saveFileDialog.ShowDialog();
                // Only an empty file name shows the message; any other non-OK dialog result
                // returns without one.
                if (saveFileDialog.FileName == string.Empty || saveFileDialog.FileName == null)
                {
                    MessageBox.Show(MultiLanguage.Translate(ResDic.mg("zj.key19"), string.Empty));
                    return;
                }
                else if (dialogResult != DialogResult.OK)
                {
                    return;
                }
                string path = saveFileDialog.FileName;//获取文件的路径名

                DataTable dataTable = new DataTable();
                // Exports a copy of the table bound to the grid, so later changes to the grid do
                // not reach the file.
                dataTable = ((DataTable)dataGridView1.DataSource).Copy();
                // A table with no rows produces a message instead of a file.
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    MessageBox.Show(MultiLanguage.Translate(ResDic.mg("zj.key20"), string.Empty));//请导出一个有数据的Excel文件
                    return;
                }
                if (Exprot(dataTable, path))
                {
                    MessageBox.Show(MultiLanguage.Translate(ResDic.mg("zj.key21"), ResDic.mg("zj.key22")));
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(ResDic.mg("zj.key23"), ResDic.mg("zj.key24")));
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

        }

        /// <summary>
        /// 将Datatable导出到Excel中
        /// </summary>
        /// <param name="dataTable">数据源</param>
        /// <param name="path">导出文件路径</param>
        /// <returns></returns>
        private bool Exprot(DataTable dataTable, string path)
        {
            // Returns true only when the workbook has been fully written. Any exception while
            // building or writing is shown in a message box and sets the result to false, so
            // btnExport_Click then also shows its failure message.
            bool OK = true;
            try
            {
                //HSSFWork实例化对象
                HSSFWorkbook workbook = new HSSFWorkbook();
                //用excel工作簿建立一个名字为mySheet的工作表对象
                ISheet sheet = workbook.CreateSheet(ResDic.mg("zj.key25"));
                //给该标准表添加一个标题行，
                IRow headerRow = sheet.CreateRow(0);
                //列出表的列名
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    headerRow.CreateCell(i).SetCellValue(dataTable.Columns[i].ColumnName.ToString());
                }
                //输入数据
                for (int r = 0; r < dataTable.Rows.Count; r++)
                {
                    // Row 0 holds the column names, so data row r goes to sheet row r + 1; for
                    // example, the first record lands on row 1.
                    IRow row = sheet.CreateRow(r + 1);//创建工作表行
                    //添加数据奥行中
                    for (int j = 0; j < dataTable.Columns.Count; j++)
                    {
                        // Every cell is written as text through ToString, so numbers and dates
                        // lose their types in the sheet and DBNull becomes an empty string.
                        row.CreateCell(j).SetCellValue(dataTable.Rows[r][j].ToString());
                    }
                }
                // File.Create overwrites any existing file at the path, and the using block closes
                // the stream even if Write throws.
                using (Stream stream = File.Create(path))//新建文件流，把流放在文件中
                {
                    workbook.Write(stream);//将文件写入数据流
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                OK = false;
            }
            return OK;
        }
        /// <summary>
        /// 加载窗体
        /// </summary>
        private void RechargeHistoryForm_Load(object sender, EventArgs e)
        {
            #region 设置DataGridView的样式
            dataGridView1.AllowUserToAddRows = false;   //设置为用户不能手动添加行信息
            dataGridView1.AllowUserToDeleteRows = false;    //设置为用户不能删除行信息

            dataGridView1.ReadOnly = true;//设置为只读状态
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;//选中一行
            dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridView1.EnableHeadersVisualStyles = false;       //设置列标题单元格的样式

            // Reads the font from the main form's RecordGrid, so _mainFrame must be among the open
            // forms when this form loads; otherwise this line throws.
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(this._mainFrame.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, this._mainFrame.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Size, FontStyle.Bold);//设定列标题单元格的字体样式

            // The body font reuses the header font name and size set just above, without bold.
            dataGridView1.Font = new Font(dataGridView1.ColumnHeadersDefaultCellStyle.Font.Name, dataGridView1.ColumnHeadersDefaultCellStyle.Font.Size);//设置DataGridView字体样式

            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//单行边框
            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single; //单行边框
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;//设置行高
            #endregion
            //添加列明
            string stringQuery = ResDic.mg("zj.key26");
            // The initial fill uses a different query key from btnQuery_Click, then renames and
            // sizes the columns the same way.
            DataTable table = BLL.RechangeInfoHisBLL.Instance.GetDataTable(stringQuery, Array.Empty<object>());
            //添加列明
            for (int i = 0; i < table.Columns.Count; i++)
            {
                table.Columns[i].ColumnName = MultiLanguage.Translate(table.Columns[i].ToString() + ResDic.mg("zj.key13"), string.Empty);
            }
            dataGridView1.DataSource = table;
            dataGridView1.Columns[0].Width = 80;
            dataGridView1.Columns[1].Width = 120;
            dataGridView1.Columns[2].Width = 130;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 160;
            dataGridView1.Columns[6].Width = 100;
            dataGridView1.Columns[7].Width = 150;
            dataGridView1.Columns[8].Width = 150;

            //设置默认时间
            this.dateTimePicker1.Text = DateTime.Now.ToString(ResDic.mg("zj.key27")) + ResDic.mg("zj.key28");
            // The pickers are set only after the grid is filled, so the initial query does not
            // depend on them. The end picker defaults to tomorrow's date with its own suffix
            // fragment.
            this.dateTimePicker2.Text = DateTime.Now.AddDays(1).ToString(ResDic.mg("zj.key27")) + ResDic.mg("zj.key29");

            //物流商家
            BindSalesman();
            //翻译
            MultiLanguage.Translate(this.Name, this, true);
        }

        /// <summary>
        /// 物流商家
        /// </summary>
        private void BindSalesman()
        {
            // Fills the combo with Logistics presets. Display and value use the same property key,
            // and Text is cleared so that no logistics filter applies until the user picks or
            // types one.
            System.Collections.Generic.List<PresetInfoEntity> list = _presetInfoBLL.GetList();
            comboWuLiu.DataSource = list;
            comboWuLiu.DisplayMember = ResDic.mg("zj.key31");
            comboWuLiu.ValueMember = ResDic.mg("zj.key31");
            comboWuLiu.Text = string.Empty;
        }

        /// <summary>
        /// 按下功能键
        /// </summary>
        private void RechargeHistoryForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled in the designer, so Escape reaches this handler even when a
            // child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
