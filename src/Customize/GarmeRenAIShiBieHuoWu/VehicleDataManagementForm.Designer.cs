using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.GarmeRenAIShiBieHuoWu
{
    public partial class VehicleDataManagementForm : Form
    {
        private PresetInfoBLL presetInfoBLL = new PresetInfoBLL(Weighing.PresetType.单据基础数据);
        private List<PresetInfoEntity> Table13Data = new List<PresetInfoEntity>();
        private int currentPage = 1;

        public VehicleDataManagementForm()
        {
            InitializeComponent();
        }

        private void InitializeCustomComponents()
        {
            // 初始化右键菜单
            cms = new ContextMenuStrip();
            ToolStripMenuItem mi_add = new ToolStripMenuItem("添加");
            ToolStripMenuItem mi_del = new ToolStripMenuItem("删除");

            // 绑定右键菜单事件
            mi_add.Click += Mi_add_Click;
            mi_del.Click += Mi_del_Click1;

            // 添加右键菜单项
            cms.Items.AddRange(new ToolStripMenuItem[] { mi_add, mi_del });

            // 绑定右键菜单到dgv_Vehicle
            dgv_Vehicle.ContextMenuStrip = cms;
            dgv_Vehicle.MouseDown += Dgv_Vehicle_MouseDown;
        }

        /// <summary>
        /// 绑定表13数据
        /// </summary>
        public void GetTable13Data()
        {
            Table13Data.Clear();
            Table13Data = presetInfoBLL.GetList();
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        public void InitDgvVehicleData()
        {
            dgv_Vehicle.Columns.Clear();
            dgv_Vehicle.AllowUserToAddRows = false;
            dgv_Vehicle.AllowUserToDeleteRows = false;
            dgv_Vehicle.ReadOnly = true;
            dgv_Vehicle.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_Vehicle.MultiSelect = true;
            dgv_Vehicle.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn Column_VehicleNumber = new DataGridViewTextBoxColumn();
            Column_VehicleNumber.Name = "VehicleNumber";
            Column_VehicleNumber.HeaderText = "车牌号";
            Column_VehicleNumber.DataPropertyName = "VehicleNumber"; // 使用数据属性名  
            Column_VehicleNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            DataGridViewTextBoxColumn Column_Customer = new DataGridViewTextBoxColumn();
            Column_Customer.Name = "Customer";
            Column_Customer.HeaderText = "客户";
            Column_Customer.DataPropertyName = "Customer"; // 使用数据属性名  
            Column_Customer.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dgv_Vehicle.Columns.Add(Column_VehicleNumber);
            dgv_Vehicle.Columns.Add(Column_Customer);

            GetTable13Data();
            UpdatePagination();
        }

        private void UpdatePagination()
        {
            List<DgvVehicleDataItem> pagedData = Table13Data
                .Select(x => new DgvVehicleDataItem
                {
                    VehicleNumber = x.Field1,
                    Customer = x.Field2
                })
                .Skip((currentPage - 1) * 50)
                .Take(50)
                .ToList();

            dgv_Vehicle.DataSource = pagedData;
            txt_Page.Text = currentPage.ToString();
        }

        private async Task<DataTable> ImportExceldt(string fileName, bool isColumnName)
        {
            return await Task.Run(() =>
            {
                var result = ExcelToDataTable(fileName, isColumnName);
                return result;
            });
        }

        /// <summary>
        /// 读取Excel第一个工作表到DataTable
        /// </summary>
        private DataTable ExcelToDataTable(string fileName, bool isColumnName)
        {
            DataTable dataTable = null;
            IWorkbook workbook = null;
            ISheet sheet = null;
            int startRow = 0;

            try
            {
                using (FileStream fs = File.OpenRead(fileName))
                {
                    if (Path.GetExtension(fileName).ToLower().Equals(".xlsx"))
                    {
                        workbook = new XSSFWorkbook(fs);
                    }
                    else
                    {
                        workbook = new HSSFWorkbook(fs);
                    }

                    if (workbook != null)
                    {
                        sheet = workbook.GetSheetAt(0);
                        dataTable = new DataTable();
                        if (sheet != null)
                        {
                            int rowCount = sheet.LastRowNum;
                            if (rowCount > 0)
                            {
                                IRow firstRow = sheet.GetRow(0);
                                int firstCellNum = firstRow.FirstCellNum;
                                int lastCellNum = firstRow.LastCellNum;

                                DataColumn[] columns;
                                if (isColumnName)
                                {
                                    startRow = 1;
                                    IEnumerable<ICell> headerCells = firstRow.Cells
                                        .Where(c => c.ColumnIndex >= firstCellNum && c.ColumnIndex < lastCellNum);
                                    columns = Enumerable.Range(1, lastCellNum - firstCellNum)
                                        .Select(i => new DataColumn())
                                        .ToArray();
                                }
                                else
                                {
                                    columns = Enumerable.Range(1, lastCellNum - firstCellNum + 1)
                                        .Select(i => new DataColumn())
                                        .ToArray();
                                }
                                dataTable.Columns.AddRange(columns);

                                for (int i = startRow; i <= rowCount; i++)
                                {
                                    IRow row = sheet.GetRow(i);
                                    DataRow dataRow = dataTable.NewRow();
                                    if (row == null)
                                    {
                                        continue;
                                    }

                                    for (int c = firstCellNum; c < lastCellNum; c++)
                                    {
                                        int j = c - firstCellNum;
                                        ICell cell = row.GetCell(c);
                                        if (cell == null)
                                        {
                                            dataRow[j] = string.Empty;
                                            continue;
                                        }

                                        CellType cellType = cell.CellType;
                                        if (cellType == CellType.Formula)
                                        {
                                            try
                                            {
                                                cellType = cell.CachedFormulaResultType;
                                            }
                                            catch (InvalidOperationException)
                                            {
                                                cellType = CellType.String;
                                            }
                                        }

                                        switch (cellType)
                                        {
                                            case CellType.Blank:
                                                dataRow[j] = string.Empty;
                                                break;
                                            case CellType.Numeric:
                                                short format = cell.CellStyle.DataFormat;
                                                // 日期格式
                                                if (format == 14 || format == 31 || format == 57 || format == 58)
                                                {
                                                    dataRow[j] = cell.DateCellValue;
                                                }
                                                else
                                                {
                                                    dataRow[j] = cell.NumericCellValue;
                                                }
                                                break;
                                            case CellType.String:
                                                dataRow[j] = cell.StringCellValue;
                                                break;
                                            case CellType.Boolean:
                                                dataRow[j] = cell.BooleanCellValue;
                                                break;
                                            default:
                                                dataRow[j] = cell.StringCellValue;
                                                break;
                                        }
                                    }

                                    // 跳过空行
                                    if (!string.IsNullOrWhiteSpace(string.Join(string.Empty, dataRow.ItemArray.Select(x => x?.ToString()))))
                                    {
                                        dataTable.Rows.Add(dataRow);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                dataTable = null;
            }

            return dataTable;
        }

        private async Task<int> ImpoetAsync(DataTable dt)
        {
            return await Task.Run(() =>
            {
                var count = 0;

                foreach (DataRow row in dt.Rows)
                {
                    string VehicleNumber = row[0].ToString().ToUpper();
                    string Customer = row[1].ToString();
                    
                    // 写入数据库  
                    PresetInfoEntity model = new PresetInfoEntity();
                    model.PresetType = (int)Weighing.PresetType.单据基础数据;
                    model.Field1 = VehicleNumber;
                    model.Field2 = Customer;
                    model.Field11 = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");
                    if (presetInfoBLL.Insert(model) > 0)
                    {
                        count++;
                    }
                    else
                    {
                        continue;
                    }
                }

                return count;
            });
        }

        private async void btn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "Excel文件|*.xlsx;*.xls";

                string fileName = string.Empty;

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = fileDialog.FileName;

                    if (string.IsNullOrEmpty(fileName))
                    {
                        MessageBox.Show("获取文件路径失败");
                        return;
                    }

                    btn_Import.Enabled = false;
                    btn_Import.Text = "正在导入数据...";

                    // 1. 异步读取Excel数据  
                    DataTable dt = await ImportExceldt(fileName, true);
                    if (dt == null)
                    {
                        MessageBox.Show("获取Excel的数据表失败。");
                        return;
                    }

                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("Excel中没有数据！");
                        return;
                    }

                    btn_Import.Text = "正在导入数据库...";

                    // 2. 异步批量写入数据库  
                    int importCount = await ImpoetAsync(dt);

                    // 3. 显示成功消息  
                    MessageBox.Show($"数据导入完成！共导入 {importCount} 行数据");

                    // 4. 刷新数据  
                    if (importCount > 0)
                    {
                        GetTable13Data();
                        UpdatePagination();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"数据导入过程中出现异常！\n{ex.Message}", "错误");
            }
            finally
            {
                btn_Import.Enabled = true;
                btn_Import.Text = "数据导入";
            }
        }

        private void Mi_add_Click(object sender, EventArgs e)
        {
            // 刷新Table13Data，确保有最新数据  
            GetTable13Data();

            // 打开添加窗体  
            AddVehicleForm addDialog = new AddVehicleForm(Table13Data);
            using (addDialog)
            {
                addDialog.StartPosition = FormStartPosition.CenterScreen;
                if (addDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // 用户点击了保存，刷新数据  
                    GetTable13Data();
                    UpdatePagination();
                }
            }
        }

        private void Mi_del_Click(object sender, EventArgs e)
        {

            if (dgv_Vehicle.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 2. 确认删除  
            int selectedCount = dgv_Vehicle.SelectedRows.Count;
            DialogResult result = MessageBox.Show(
                selectedCount == 1 ? "确定要删除这一行数据吗？" : $"确定要删除这 {selectedCount} 行数据吗？",
                "删除确认",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
            );

            if (result != DialogResult.Yes)
                return;

            try
            {
                int successCount = 0;
                int failCount = 0;
                List<string> failMessages = new List<string>();

                List<(string VehicleNumber, string Customer, int Id)> vehiclesToDelete = new List<(string, string, int)>();

                // 1. 收集要删除的车牌数据（先复制数据，找数据库ID）  
                foreach (DataGridViewRow selectedRow in dgv_Vehicle.SelectedRows)
                {
                    var dataItem = selectedRow.DataBoundItem as DgvVehicleDataItem;
                    if (dataItem != null)
                    {
                        var presetInfo = Table13Data.FirstOrDefault(x =>
                            x.Field1 == dataItem.VehicleNumber &&
                            x.Field2 == dataItem.Customer);

                        if (presetInfo != null)
                        {
                            vehiclesToDelete.Add((dataItem.VehicleNumber, dataItem.Customer, presetInfo.ID));
                        }
                    }
                }

                // 2. 删除数据库"表13"中的数据（相当于删除界面表格数据）  
                foreach (var vehicle in vehiclesToDelete)
                {
                    string vehicleNumber = vehicle.VehicleNumber;
                    string customer = vehicle.Customer;
                    int dbId = vehicle.Id;

                    try
                    {
                        // 删除数据库中的数据（从表13中删除）  
                        if (presetInfoBLL.Delete(dbId) > 0)
                        {
                            successCount++;
                        }
                        else
                        {
                            failCount++;
                            failMessages.Add($"车牌: {vehicleNumber}, 客户: {customer}");
                        }
                    }
                    catch (Exception ex)
                    {
                        failCount++;
                        failMessages.Add($"车牌: {vehicleNumber}, 客户: {customer}, 错误: {ex.Message}");
                    }
                }

                // 3. 构建并显示结果消息  
                string resultMessage = string.Empty;

                if (successCount > 0)
                {
                    resultMessage += $"成功删除 {successCount} 行数据\n";
                }

                if (failCount > 0)
                {
                    if (!string.IsNullOrEmpty(resultMessage))
                        resultMessage += "\n";

                    resultMessage += $"删除失败 {failCount} 行数据";

                    if (failMessages.Count > 0)
                    {
                        resultMessage += "\n失败的数据:\n" + string.Join("\n", failMessages);
                    }
                }

                // 4. 如果成功删除了数据，重新加载表格数据  
                if (successCount > 0)
                {
                    if (failCount == 0)
                    {
                        MessageBox.Show(resultMessage, "删除成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(resultMessage, "部分删除成功", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // 重新从数据库加载数据并刷新表格  
                    GetTable13Data();
                    UpdatePagination();
                }
                else
                {
                    MessageBox.Show(resultMessage, "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"删除过程中发生错误: {ex.Message}", "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            // 1. 验证输入  
            string searchText = txt_Search.Text.Trim();
            string searchField = cb_Search.SelectedItem?.ToString();

            // 如果没有输入搜索条件，显示全部数据  
            if (string.IsNullOrEmpty(searchText) || string.IsNullOrEmpty(searchField))
            {
                GetTable13Data();
                UpdatePagination();
                return;
            }

            // 2. 重置当前页码  
            currentPage = 1;

            // 3. 根据搜索条件过滤数据  
            if (searchField == "车牌号")
            {
                // 按车牌号搜索（精确匹配）  
                Table13Data = presetInfoBLL.GetList(); // 重新加载全部数据  
                Table13Data = Table13Data.Where(m => m.Field1 == searchText).ToList();
            }
            else if (searchField == "客户")
            {
                // 按客户名称搜索（精确匹配）  
                Table13Data = presetInfoBLL.GetList(); // 重新加载全部数据  
                Table13Data = Table13Data.Where(m => m.Field2 == searchText).ToList();
            }

            // 4. 更新分页显示  
            UpdatePagination();
        }

        // 上一页按钮点击事件  
        private void btn_PageUp_Click(object sender, EventArgs e)
        {
            // 检查是否可以上一页  
            if (currentPage > 1)
            {
                currentPage--;
                UpdatePagination();
            }
        }

        private void btn_PageDown_Click(object sender, EventArgs e)
        {
            int totalPages = (int)Math.Ceiling(Table13Data.Count / 50.0);

            // 检查是否可以下一页  
            if (currentPage < totalPages)
            {
                currentPage++;
                UpdatePagination();
            }
        }

        private void Mi_edit_Click(object sender, EventArgs e)
        {
            // 检查是否只选择了一行  
            if (dgv_Vehicle.SelectedRows.Count != 1)
            {
                return;
            }

            // 获取当前选中行的数据  
            DataGridViewRow selectedRow = dgv_Vehicle.SelectedRows[0];
            DgvVehicleDataItem currentData = selectedRow.DataBoundItem as DgvVehicleDataItem;

            if (currentData == null)
            {
                return;
            }

            // 保存原始车牌号和客户名称，用于在Table13Data中查找  
            string originalVehicleNumber = currentData.VehicleNumber;
            string originalCustomer = currentData.Customer;

            // 创建编辑窗口  
            Form editForm = new Form()
            {
                Text = "修改数据",
                Width = 300,
                Height = 200,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterParent
            };

            // 创建编辑窗体上的控件  
            TextBox txtVehicleNumber = new TextBox()
            {
                Left = 100,
                Top = 20,
                Width = 150,
                Text = originalVehicleNumber
            };

            TextBox txtCustomer = new TextBox()
            {
                Left = 100,
                Top = 60,
                Width = 150,
                Text = originalCustomer
            };

            Label lblVehicleNumber = new Label()
            {
                Left = 20,
                Top = 25,
                Text = "车牌号:"
            };

            Label lblCustomer = new Label()
            {
                Left = 20,
                Top = 65,
                Text = "客户:"
            };

            Button btnOK = new Button()
            {
                Text = "确定",
                Left = 60,
                Width = 80,
                Top = 110,
                DialogResult = DialogResult.OK
            };

            Button btnCancel = new Button()
            {
                Text = "取消",
                Left = 150,
                Width = 80,
                Top = 110,
                DialogResult = DialogResult.Cancel
            };

            // 添加控件到窗体  
            editForm.Controls.AddRange(new Control[] { txtVehicleNumber, txtCustomer, lblVehicleNumber, lblCustomer, btnOK, btnCancel });

            // 设置按钮属性  
            editForm.AcceptButton = btnOK;
            editForm.CancelButton = btnCancel;

            // 显示编辑窗体  
            if (editForm.ShowDialog() == DialogResult.OK)
            {
                // 获取修改后的值  
                string newVehicleNumber = txtVehicleNumber.Text.Trim();
                string newCustomer = txtCustomer.Text.Trim();

                // 验证输入  
                if (string.IsNullOrWhiteSpace(newVehicleNumber) || string.IsNullOrWhiteSpace(newCustomer))
                {
                    MessageBox.Show("车牌号和客户名称不能为空！");
                    return;
                }

                // 检查是否有其他行已经使用了相同的车牌号和客户名称组合（排除当前行）  
                bool isDuplicate = Table13Data.Any(x =>
                    x.Field1 == newVehicleNumber &&
                    x.Field2 == newCustomer &&
                    // 排除自身  
                    !(x.Field1 == originalVehicleNumber && x.Field2 == originalCustomer)
                );

                if (isDuplicate)
                {
                    MessageBox.Show("该车牌号和客户名称组合已存在，请检查输入！");
                    return;
                }

                // 在Table13Data中找到对应的数据  
                PresetInfoEntity presetInfo = Table13Data.FirstOrDefault(x =>
                    x.Field1 == originalVehicleNumber &&
                    x.Field2 == originalCustomer);

                if (presetInfo != null)
                {
                    // 更新数据  
                    presetInfo.Field1 = newVehicleNumber;
                    presetInfo.Field2 = newCustomer;
                    presetInfo.Field11 = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");

                    // 保存到数据库  
                    if (presetInfoBLL.Save(presetInfo, "ID", presetInfo.ID, true) > 0)
                    {
                        MessageBox.Show("数据修改成功！");

                        // 重新加载数据并更新表格  
                        GetTable13Data();
                        btn_Search_Click(sender, e); // 重新应用搜索过滤器  
                    }
                    else
                    {
                        MessageBox.Show("数据修改失败！");
                    }
                }
            }
        }

        private void Mi_del_Click1(object sender, EventArgs e)
        {
            Mi_del_Click(sender, e);
        }

        private void Dgv_Vehicle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // 获取鼠标右键点击位置对应的行  
                var info = dgv_Vehicle.HitTest(e.X, e.Y);
                if (info.RowIndex >= 0)
                {
                    dgv_Vehicle.ClearSelection();
                    dgv_Vehicle.Rows[info.RowIndex].Selected = true;
                }
            }
        }

        private void VehicleDataManagementForm_Load(object sender, EventArgs e)
        {
            GetTable13Data();
            InitDgvVehicleData();
            InitializeCustomComponents();
            cb_Search.SelectedIndex = 1;
        }
    }

}
