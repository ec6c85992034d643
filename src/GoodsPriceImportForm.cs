/*
 * Imports a goods price list from an Excel file. Clicking the file button first inserts a header
 * record under a new price number through GoodsPriceBLL, then opens a file dialog. ReadExcel loads
 * the first sheet with NPOI into a DataTable, and each row becomes an insert statement under the
 * same number, sent in batches. The owner GoodsPriceForm, captured on Load, is refreshed after a
 * successful import. The header is written before the file is chosen, so it stays even when no
 * file is picked or reading fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Weighing;
using Weighing.BLL;

public sealed class GoodsPriceImportForm : Form
{
	private GoodsPriceForm ownerForm;

	private IContainer components;

	private Label lblPriceDate;

	private DateTimePicker dtpPriceDate;

	private TextBox txtRemark;

	private Label lblRemark;

	private Button btnSelectFile;

	private Label lblFile;

	private TextBox txtFilePath;

	public GoodsPriceImportForm()
	{
		this.InitializeComponent();
		SkinManager.ApplySkin(this, true, Array.Empty<Control>());
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		this.dtpPriceDate.Value = DateTime.Now;
		// The cast throws InvalidCastException if the form is shown without a GoodsPriceForm
		// owner.
		this.ownerForm = (GoodsPriceForm)base.Owner;
	}

	/// <summary>
	/// Doubles single quotes in strings so that values can sit inside quoted SQL literals. Numbers,
	/// dates and DBNull pass through unchanged for string.Format to render.
	/// </summary>
	private static object EscapeSql(object value)
	{
		string text = value as string;
		if (text == null)
		{
			return value;
		}
		return text.Replace("'", "''");
	}

	private void OnSelectFileClicked(object sender, EventArgs e)
	{
		if (string.IsNullOrEmpty(this.dtpPriceDate.Text))
		{
			MessageBox.Show(StringResources.GetString(1031774975));
			return;
		}
		string priceNo = this.GeneratePriceNo();
		string commandText = StringResources.GetString(1031774946) + string.Format(StringResources.GetString(1031774585), new object[]
		{
			priceNo,
			GoodsPriceImportForm.EscapeSql(this.txtRemark.Text),
			GoodsPriceImportForm.EscapeSql(this.dtpPriceDate.Text),
			DateTime.Now,
			GoodsPriceImportForm.EscapeSql(UserLoginManager.UserName)
		});
		// Execute returns the affected row count. Zero means the header insert failed, and the
		// import stops before any file is opened.
		int affected = GoodsPriceBLL.Instance.Execute(commandText, Array.Empty<object>());
		if (affected == 0)
		{
			MessageBox.Show(StringResources.GetString(1031774488));
			return;
		}
		try
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = StringResources.GetString(1031698095);
			// The dialog result is ignored; cancelling leaves FileName empty, which the next check
			// reports.
			openFileDialog.ShowDialog();
			if (string.IsNullOrEmpty(openFileDialog.FileName))
			{
				MessageBox.Show(StringResources.GetString(1031680075));
			}
			else
			{
				this.txtFilePath.Text = openFileDialog.FileName;
				// With hasHeader true, the first sheet row supplies the column names and is not
				// imported as data.
				DataTable dataTable = GoodsPriceImportForm.ReadExcel(openFileDialog.FileName, true);
				if (dataTable == null)
				{
					MessageBox.Show(StringResources.GetString(1031774477));
				}
				else
				{
					int rowCount = 0;
					commandText = string.Empty;
					// Each row is read by index 0 to 6, so a sheet with fewer than seven columns
					// makes the indexer throw, and the catch below shows the message.
					foreach (object obj in dataTable.Rows)
					{
						DataRow dataRow = (DataRow)obj;
						rowCount++;
						commandText += StringResources.GetString(1031774710) + string.Format(StringResources.GetString(1031774306), new object[]
						{
							priceNo,
							GoodsPriceImportForm.EscapeSql(dataRow[0]),
							GoodsPriceImportForm.EscapeSql(dataRow[1]),
							GoodsPriceImportForm.EscapeSql(dataRow[2]),
							GoodsPriceImportForm.EscapeSql(dataRow[3]),
							GoodsPriceImportForm.EscapeSql(dataRow[4]),
							GoodsPriceImportForm.EscapeSql(dataRow[5]),
							GoodsPriceImportForm.EscapeSql(dataRow[6]),
							DateTime.Now,
							GoodsPriceImportForm.EscapeSql(UserLoginManager.UserName)
						});
						// Statements are sent every 1000 rows and once more at the last row, e.g.
						// 2500 rows go as 1000, 1000 and 500. If a batch fails, it is logged and
						// the method returns; earlier batches stay executed and no message is
						// shown.
						if (rowCount % 1000 == 0 || dataTable.Rows.Count == rowCount)
						{
							affected = GoodsPriceBLL.Instance.Execute(commandText, Array.Empty<object>());
							if (affected == 0)
							{
								LogHelper.Error(StringResources.GetString(1031774239), new object[]
								{
									commandText
								});
								return;
							}
							commandText = string.Empty;
						}
					}
					// affected holds the last batch's count. An empty table skips the loop and
					// keeps the header insert's count, so success is reported.
					if (affected == 0)
					{
						MessageBox.Show(StringResources.GetString(1031774458));
					}
					else
					{
						MessageBox.Show(StringResources.GetString(1031774447));
						this.ownerForm.OnSearchClicked(null, null);
						base.Close();
					}
				}
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Queries for today's latest price number. If none exists, the number is the date part plus a
	/// fixed resource suffix. Otherwise the characters after the eighth are read as a sequence and
	/// incremented, e.g. a stored tail of "00041" gives the date part plus "00042".
	/// </summary>
	private string GeneratePriceNo()
	{
		DateTime now = DateTime.Now;
		string datePart = now.ToString(StringResources.GetString(1031703218));
		string priceNo = datePart + StringResources.GetString(1031774416);
		string dayText = now.ToString(StringResources.GetString(1031713358));
		string commandText = StringResources.GetString(1031774412) + dayText + StringResources.GetString(1031774338) + dayText + StringResources.GetString(1031778161);
		DataTable dataTable = GoodsPriceBLL.Instance.GetDataTable(commandText, Array.Empty<object>());
		if (dataTable.Rows.Count > 0)
		{
			priceNo = dataTable.Rows[0].Field<string>(StringResources.GetString(1031778123));
			int sequence = ConvertHelper.GetInt(priceNo.Substring(8, priceNo.Length - 8)) + 1;
			// PadLeft never truncates, so a sequence above 99999 makes a longer number.
			priceNo = datePart + sequence.ToString().PadLeft(5, '0');
		}
		return priceNo;
	}

	/// <summary>
	/// Picks XSSF or HSSF by finding an extension string past position 0 of the name. For any other
	/// name it returns null, which the caller reports. Only the first sheet is read.
	/// </summary>
	private static DataTable ReadExcel(string fileName, bool hasHeader)
	{
		DataTable result = null;
		DataColumn dataColumn = null;
		DataRow dataRow = null;
		IWorkbook workbook = null;
		ISheet sheet = null;
		IRow row = null;
		ICell cell = null;
		using (FileStream fileStream = File.OpenRead(fileName))
		{
			if (fileName.IndexOf(StringResources.GetString(1031696476)) > 0)
			{
				workbook = new XSSFWorkbook(fileStream);
			}
			else if (fileName.IndexOf(StringResources.GetString(1031778108)) > 0)
			{
				workbook = new HSSFWorkbook(fileStream);
			}
			if (workbook != null)
			{
				sheet = workbook.GetSheetAt(0);
				result = new DataTable();
				if (sheet != null)
				{
					int lastRowNum = sheet.LastRowNum;
					// A sheet whose last row index is 0 yields a table with no columns and no
					// rows.
					if (lastRowNum > 0)
					{
						IRow headerRow = sheet.GetRow(0);
						// The header row's width fixes the column count for every data row; cells
						// beyond it are ignored.
						int lastCellNum = headerRow.LastCellNum;
						int firstDataRow = 0;
						if (hasHeader)
						{
							firstDataRow = 1;
							int cellIndex = 0;
							while (cellIndex < lastCellNum)
							{
								ICell headerCell = headerRow.GetCell(cellIndex);
								if (headerCell != null && headerCell.StringCellValue != null)
								{
									dataColumn = new DataColumn(headerCell.StringCellValue);
								}
								else
								{
									dataColumn = new DataColumn();
								}
								result.Columns.Add(dataColumn);
								cellIndex++;
							}
						}
						else
						{
							int cellIndex = 0;
							while (cellIndex < lastCellNum)
							{
								dataColumn = new DataColumn(StringResources.GetString(1031778089) + (cellIndex + 1).ToString());
								result.Columns.Add(dataColumn);
								cellIndex++;
							}
						}
						for (int i = firstDataRow; i <= lastRowNum; i++)
						{
							row = sheet.GetRow(i);
							if (row != null)
							{
								dataRow = result.NewRow();
								// Cells left of a row's FirstCellNum are not set and stay DBNull.
								for (int j = row.FirstCellNum; j < lastCellNum; j++)
								{
									cell = row.GetCell(j);
									if (cell == null)
									{
										dataRow[j] = string.Empty;
									}
									else
									{
										switch (cell.CellType)
										{
										case CellType.Blank:
											dataRow[j] = string.Empty;
											break;
										case CellType.Numeric:
											// Numeric cells with these built-in format indexes
											// become DateTime; all other numerics become double.
											switch (cell.CellStyle.DataFormat)
											{
											case 14:
											case 31:
											case 57:
											case 58:
												dataRow[j] = cell.DateCellValue;
												break;
											default:
												dataRow[j] = cell.NumericCellValue;
												break;
											}
											break;
										case CellType.String:
											dataRow[j] = cell.StringCellValue;
											break;
										case CellType.Boolean:
											dataRow[j] = cell.BooleanCellValue;
											break;
										// Formula cells take their cached result. Error results,
										// like Error cells in the outer switch, leave the value
										// DBNull.
										case CellType.Formula:
											switch (cell.CachedFormulaResultType)
											{
											case CellType.Numeric:
												dataRow[j] = cell.NumericCellValue;
												break;
											case CellType.String:
												dataRow[j] = cell.StringCellValue;
												break;
											case CellType.Boolean:
												dataRow[j] = cell.BooleanCellValue;
												break;
											}
											break;
										}
									}
								}
								result.Rows.Add(dataRow);
							}
						}
					}
				}
			}
		}
		return result;
	}

	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		// KeyPreview is set in InitializeComponent, so Escape closes the form even when a child
		// control has focus.
		if (Keys.Escape == e.KeyCode)
		{
			base.Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.lblPriceDate = new Label();
		this.dtpPriceDate = new DateTimePicker();
		this.txtRemark = new TextBox();
		this.lblRemark = new Label();
		this.btnSelectFile = new Button();
		this.lblFile = new Label();
		this.txtFilePath = new TextBox();
		base.SuspendLayout();
		this.lblPriceDate.AutoSize = true;
		this.lblPriceDate.BackColor = Color.Transparent;
		this.lblPriceDate.ForeColor = Color.Black;
		this.lblPriceDate.Location = new Point(19, 20);
		this.lblPriceDate.Name = StringResources.GetString(1031708921);
		this.lblPriceDate.Size = new Size(53, 12);
		this.lblPriceDate.TabIndex = 48;
		this.lblPriceDate.Text = StringResources.GetString(1031778084);
		this.dtpPriceDate.CustomFormat = StringResources.GetString(1031703269);
		this.dtpPriceDate.Format = DateTimePickerFormat.Custom;
		this.dtpPriceDate.Location = new Point(84, 14);
		this.dtpPriceDate.Name = StringResources.GetString(1031778069);
		this.dtpPriceDate.Size = new Size(174, 21);
		this.dtpPriceDate.TabIndex = 49;
		this.dtpPriceDate.Value = new DateTime(2021, 6, 8, 0, 0, 0, 0);
		this.txtRemark.Location = new Point(84, 49);
		this.txtRemark.Name = StringResources.GetString(1031775164);
		this.txtRemark.Size = new Size(394, 21);
		this.txtRemark.TabIndex = 51;
		this.lblRemark.AutoSize = true;
		this.lblRemark.BackColor = Color.Transparent;
		this.lblRemark.ForeColor = Color.Black;
		this.lblRemark.Location = new Point(19, 54);
		this.lblRemark.Name = StringResources.GetString(1031708899);
		this.lblRemark.Size = new Size(53, 12);
		this.lblRemark.TabIndex = 50;
		this.lblRemark.Text = StringResources.GetString(1031778301);
		this.btnSelectFile.ForeColor = Color.Black;
		this.btnSelectFile.Location = new Point(457, 83);
		this.btnSelectFile.Name = StringResources.GetString(1031774835);
		this.btnSelectFile.Size = new Size(21, 21);
		this.btnSelectFile.TabIndex = 54;
		this.btnSelectFile.Text = StringResources.GetString(1031720018);
		this.btnSelectFile.UseVisualStyleBackColor = true;
		this.btnSelectFile.Click += this.OnSelectFileClicked;
		this.lblFile.AutoSize = true;
		this.lblFile.Location = new Point(19, 87);
		this.lblFile.Name = StringResources.GetString(1031708771);
		this.lblFile.Size = new Size(53, 12);
		this.lblFile.TabIndex = 53;
		this.lblFile.Text = StringResources.GetString(1031778282);
		this.txtFilePath.Location = new Point(84, 84);
		this.txtFilePath.Name = StringResources.GetString(1031778267);
		this.txtFilePath.Size = new Size(367, 21);
		this.txtFilePath.TabIndex = 52;
		this.AutoScaleDimensions = new SizeF(6f, 12f);
		this.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(501, 181);
		base.Controls.Add(this.btnSelectFile);
		base.Controls.Add(this.lblFile);
		base.Controls.Add(this.txtFilePath);
		base.Controls.Add(this.txtRemark);
		base.Controls.Add(this.lblRemark);
		base.Controls.Add(this.dtpPriceDate);
		base.Controls.Add(this.lblPriceDate);
		base.KeyPreview = true;
		base.Name = StringResources.GetString(1031778248);
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringResources.GetString(1031778225);
		base.Load += this.OnFormLoad;
		base.KeyDown += this.OnFormKeyDown;
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
