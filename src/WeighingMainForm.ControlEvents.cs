/*
 * Event handlers for the main weighing window. They react to combo edits, radio choices, toolbar
 * and paging buttons, and weighbridge panel clicks. Each one updates shared form state
 * (sysOptions, weighParams, pageNumberBox, the per-bridge car contexts and packet queues) or opens
 * a child form. Field edits load the field definitions for the current pound type and copy values
 * from a matched data row into linked controls in contentPanel2. Paging turns amountLabel and
 * pageSizeBox into a page count, writes the one-based page into pageNumberBox and passes a
 * zero-based key to a KeyForwarder on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NLog;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Comm;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
	/// <summary>
	/// On a right click the combo gets a new, empty ContextMenu, which replaces the control's
	/// default edit menu. OnModeRadioChanged pairs this handler with SuppressKeyPress to block
	/// editing of the tare control.
	/// </summary>
	private void OnFieldMouseDown(object sender, MouseEventArgs e)
	{
		ComboBox comboBox = (ComboBox)sender;
		if (e.Button == MouseButtons.Right)
		{
			comboBox.ContextMenu = new ContextMenu();
		}
	}

	/// <summary>
	/// Marks every key press as handled, so no typed character reaches the control it is attached
	/// to.
	/// </summary>
	private void SuppressKeyPress(object sender, KeyPressEventArgs e)
	{
		e.Handled = true;
	}

	/// <summary>
	/// Gets the definitions for the pound type in poundTypeName and works out the edited field's
	/// key from the combo name. If the deduct option applies, it refreshes the price first. It then
	/// looks up the selected text in a table and copies the first matching row's column into each
	/// linked field's control.
	/// </summary>
	private void OnFieldChanged(object sender, EventArgs e)
	{
		// The filter's FieldKey has to be set before its predicates are passed to FirstOrDefault
		// and Where below, because both compare against it.
		WeighingMainForm.FieldKeyFilter filter = new WeighingMainForm.FieldKeyFilter();
		ComboBox comboBox = (ComboBox)sender;
		PoundTypes poundType = EnumHelper.GetEnumModel<PoundTypes>(this.poundTypeName);
		List<FieldDefinitionEntity> fields = FieldDefinitionBLL.Instance.GetList(poundType, false, null);
		if (fields.Count == 0)
		{
			LogHelper.Error(StringResources.gwx(1031749210));
			return;
		}
		// The same prefix is joined with linkedField.FieldName further down to find target
		// controls, so field controls are named prefix plus field name.
		filter.FieldKey = comboBox.Name.Replace(StringResources.gwx(1031712629), string.Empty).Trim().ToLower();
		// goodsPrice stays 0 unless TryGetGoodsPrice fills it. The price control therefore shows
		// "0" when either value is empty or PubWeighingEnable is on.
		decimal goodsPrice = 0m;
		string firstValue = string.Empty;
		string secondValue = string.Empty;
		// The price step runs only when IsRechangeDeduct is on and the edited field is one of two
		// specific keys.
		if (this.sysOptions.IsRechangeDeduct)
		{
			if (string.Compare(filter.FieldKey, StringResources.gwx(1031720504)) == 0 || string.Compare(filter.FieldKey, StringResources.gwx(1031727533)) == 0)
			{
				firstValue = ControlHelper.Instance.Read(this.contentPanel2.Controls.Find(StringResources.gwx(1031677472), false)[0], StringResources.gwx(1031705348));
				secondValue = ControlHelper.Instance.Read(this.contentPanel2.Controls.Find(StringResources.gwx(1031674187), false)[0], StringResources.gwx(1031705348));
				// The balance reminder needs only the first value, but the price lookup below
				// needs both values.
				if (!firstValue.IsEmpty())
				{
					this.CheckBalanceReminder(firstValue);
				}
				if (!firstValue.IsEmpty() && !secondValue.IsEmpty() && !this.sysOptions.PubWeighingEnable)
				{
					this.TryGetGoodsPrice(firstValue, secondValue, ref goodsPrice);
				}
				// The price is written only if the price control exists in contentPanel2.
				// Otherwise the computed price is dropped.
				if (this.contentPanel2.Controls.Find(StringResources.gwx(1031676869), false).Length != 0)
				{
					this.contentPanel2.Controls.Find(StringResources.gwx(1031676869), false)[0].Text = goodsPrice.ToString();
				}
			}
		}
		// If no definition matches the edited control, nothing is synchronised.
		FieldDefinitionEntity field = fields.FirstOrDefault(filter.MatchesFieldName);
		if (field == null)
		{
			return;
		}
		// AssociatedField holds a table and a column joined by a separator. For example, "T" +
		// separator + "C" gives table T and column C.
		string[] sourceParts = Utils.SplitString(field.AssociatedField, StringResources.gwx(1031732293));
		string sourceTable = sourceParts[0];
		string sourceColumn = sourceParts[1];
		// Only the definitions that the filter marks for sync-update receive values. With none,
		// the handler stops here.
		List<FieldDefinitionEntity> linkedFields = fields.Where(filter.MatchesSyncUpdate).ToList();
		if (linkedFields.Count == 0)
		{
			return;
		}
		DataRow[] rows = null;
		foreach (FieldDefinitionEntity linkedField in linkedFields)
		{
			string[] targetParts = Utils.SplitString(linkedField.AssociatedField, StringResources.gwx(1031732293));
			string targetTable = targetParts[0];
			string targetColumn = targetParts[1];
			// By default the query reads the source table and filters on sourceColumn. A linked
			// field with a PresetInfoFieldName reads its own target table instead and filters on
			// that preset column.
			string query = StringResources.gwx(1031676894) + sourceTable;
			if (!linkedField.PresetInfoFieldName.IsEmpty())
			{
				query = StringResources.gwx(1031676894) + targetTable;
			}
			string selectedText = comboBox.Text;
			// The table is queried again for each linked field, because the table name can differ
			// per field.
			DataTable table = weight_informationBLL.Instance.GetDataTable(query, Array.Empty<object>());
			// Returning here, rather than continuing, leaves every remaining linked field
			// unchanged as well.
			if (table.Rows.Count == 0)
			{
				return;
			}
			if (!linkedField.PresetInfoFieldName.IsEmpty())
			{
				// The selected combo text is inserted into the DataTable.Select filter expression
				// between two resource fragments.
				rows = table.Select(linkedField.PresetInfoFieldName + StringResources.gwx(1031728109) + selectedText + StringResources.gwx(1031701449));
			}
			else
			{
				rows = table.Select(sourceColumn + StringResources.gwx(1031728109) + selectedText + StringResources.gwx(1031701449));
			}
			// With no matching row the whole handler exits, so no later linked field is filled.
			if (rows.Length < 1)
			{
				return;
			}
			// Only rows[0] is used. Every control whose name is the prefix plus the linked field's
			// name receives the target column's value.
			foreach (Control control in this.contentPanel2.Controls)
			{
				if (control.Name == StringResources.gwx(1031712629) + linkedField.FieldName)
				{
					control.Text = rows[0][targetColumn].ToString();
				}
			}
		}
	}

	/// <summary>
	/// The order of this list defines WeighingType. The pound-type name taken from the radio button
	/// is stored as its index in the list.
	/// </summary>
	private void OnWeighingTypeChecked(object sender, EventArgs e)
	{
		List<string> poundTypeNames = new List<string>
		{
			StringResources.gwx(1031717482),
			StringResources.gwx(1031716732),
			StringResources.gwx(1031708138),
			StringResources.gwx(1031716717),
			StringResources.gwx(1031716698)
		};
		RadioButton radioButton = sender as RadioButton;
		if (radioButton == null)
		{
			return;
		}
		// Switching radios raises CheckedChanged on both the old and the new button. Only the
		// newly checked one gets past this check.
		if (!radioButton.Checked)
		{
			return;
		}
		// The radio's name must contain an underscore. The text between the first and second
		// underscore becomes poundTypeName, so "rb_X" gives "X".
		this.poundTypeName = radioButton.Name.Split(new char[] { '_' })[1];
		// IndexOf returns -1 for a name that is not in the list, and -1 is saved as the weighing
		// type.
		this.sysOptions.WeighingType = poundTypeNames.IndexOf(this.poundTypeName);
		OptionsHelper.SaveOption(new string[] { StringResources.gwx(1031749187) });
		// The field controls are rebuilt for the new pound type before the grid reloads from page
		// "1".
		this.BuildFieldControls();
		this.LoadMainGridAsync("1");
	}

	/// <summary>
	/// Sends the checked radio to a branch by name. Four names are weighing-type radios, three set
	/// Weighingmode 1 to 3, and two set AutoMode. Both options are then saved, and the tare control
	/// is made editable or locked.
	/// </summary>
	private void OnModeRadioChanged(object sender, EventArgs e)
	{
		RadioButton radioButton = (RadioButton)sender;
		if (!radioButton.Checked)
		{
			return;
		}
		string name = radioButton.Name;
		if (name == StringResources.gwx(1031741830) || name == StringResources.gwx(1031741547) || name == StringResources.gwx(1031741531) || name == StringResources.gwx(1031741516))
		{
			this.OnWeighingTypeChecked(sender, e);
		}
		else if (name == StringResources.gwx(1031741670))
		{
			// With PrintReportType on, this branch checks a mode radio. If that radio was
			// unchecked, this raises CheckedChanged and re-enters this handler.
			if (this.sysOptions.PrintReportType)
			{
				this.firstModeRadio.Checked = true;
			}
			this.sysOptions.Weighingmode = 1;
			// Modes 1 and 2 reload car file data with an empty key. Mode 3 does not.
			this.ApplyCarFileData(string.Empty);
		}
		else if (name == StringResources.gwx(1031741635))
		{
			if (this.sysOptions.PrintReportType)
			{
				this.modeTwoRadio.Checked = true;
			}
			this.sysOptions.Weighingmode = 2;
			this.ApplyCarFileData(string.Empty);
		}
		else if (name == StringResources.gwx(1031741613))
		{
			if (this.sysOptions.PrintReportType)
			{
				this.modeThreeRadio.Checked = true;
			}
			this.sysOptions.Weighingmode = 3;
		}
		else if (name == StringResources.gwx(1031745374))
		{
			this.sysOptions.AutoMode = 1;
		}
		else if (name == StringResources.gwx(1031745350))
		{
			this.sysOptions.AutoMode = 2;
		}
		// Both options are saved whichever branch ran, including the weighing-type branch.
		OptionsHelper.SaveOption(new string[] { StringResources.gwx(1031749172), StringResources.gwx(1031749157) });
		bool canModifyTare = UserPrivilegesHelper.CurrentUserPrivileges.ModifyTareWeight;
		if (this.contentPanel2 != null && this.contentPanel2.Controls.Find(StringResources.gwx(1031674081), false).Length != 0)
		{
			Control tareControl = this.contentPanel2.Controls.Find(StringResources.gwx(1031674081), false)[0];
			// In mode one or pound type 5, a user with the tare privilege and a nonzero
			// failureCount gets an editable tare. A user without the privilege gets it locked.
			// With the privilege and failureCount at zero, the handlers are left as they were. All
			// other modes lock it.
			if (this.IsWeighingModeOneSelected() || this.IsPoundType5Selected())
			{
				if (canModifyTare && this.failureCount != 0)
				{
					tareControl.KeyPress -= new KeyPressEventHandler(this.SuppressKeyPress);
					tareControl.MouseDown -= new MouseEventHandler(this.OnFieldMouseDown);
				}
				else if (!canModifyTare)
				{
					// Removing before adding keeps exactly one subscription. -= removes one
					// delegate with the same target and method, so repeated calls do not stack
					// handlers.
					tareControl.KeyPress -= new KeyPressEventHandler(this.SuppressKeyPress);
					tareControl.MouseDown -= new MouseEventHandler(this.OnFieldMouseDown);
					tareControl.KeyPress += new KeyPressEventHandler(this.SuppressKeyPress);
					tareControl.MouseDown += new MouseEventHandler(this.OnFieldMouseDown);
				}
			}
			else
			{
				tareControl.KeyPress -= new KeyPressEventHandler(this.SuppressKeyPress);
				tareControl.MouseDown -= new MouseEventHandler(this.OnFieldMouseDown);
				tareControl.KeyPress += new KeyPressEventHandler(this.SuppressKeyPress);
				tareControl.MouseDown += new MouseEventHandler(this.OnFieldMouseDown);
			}
		}
	}

	private void ShowNotice(object sender, EventArgs e)
	{
		MessageBox.Show(StringResources.gwx(1031749142));
	}

	private void OnMessageReceived(object sender, MessageArgs e)
	{
	}

	/// <summary>
	/// Hands the goods list carried by the message to the business layer for saving. A payload of
	/// any other type arrives there as null.
	/// </summary>
	private void OnSplitBillReceived(object sender, MessageArgs e)
	{
		List<GoodsModel> list = e.Object as List<GoodsModel>;
		weight_informationBLL.Instance.SaveSplitBill(list);
	}

	/// <summary>
	/// If an ImageViewerForm is already open it is brought forward. Otherwise a modal
	/// PhotoGalleryForm opens with the picture folder, video folder and WeightID of the current
	/// grid row.
	/// </summary>
	private void ShowCaptureDialog(object sender, EventArgs e)
	{
		try
		{
			bool alreadyOpen = FormHelper.ActivateForm<ImageViewerForm>();
			if (!alreadyOpen)
			{
				// With an empty grid all three entries stay null and the gallery receives them as
				// null.
				string[] paths = new string[3];
				bool hasRows = this.RecordGrid.Rows.Count > 0;
				if (hasRows)
				{
					paths[0] = this.sysOptions.PicturePath;
					paths[1] = this.sysOptions.VideoPath;
					string value = this.RecordGrid.Rows[this.RecordGrid.CurrentRow.Index].Cells["WeightID"].Value.ToString();
					paths[2] = value;
					// The WeightID must have at least 8 characters. Its first 4, 6 and 8
					// characters form nested folders, so "ABCDEFGHXY" gives
					// root\ABCD\ABCDEF\ABCDEFGH\.
					paths[0] = string.Concat(paths[0], value.Substring(0, 4), "\\", value.Substring(0, 6), "\\", value.Substring(0, 8), "\\");
					// Missing folders are created so the gallery always gets existing directories.
					bool pictureDirMissing = !Directory.Exists(paths[0]);
					if (pictureDirMissing)
					{
						Directory.CreateDirectory(paths[0]);
					}
					paths[1] = string.Concat(paths[1], value.Substring(0, 4), "\\", value.Substring(0, 6), "\\", value.Substring(0, 8), "\\");
					bool videoDirMissing = !Directory.Exists(paths[1]);
					if (videoDirMissing)
					{
						Directory.CreateDirectory(paths[1]);
					}
				}
				// The using block disposes the gallery once its modal dialog closes.
				using (PhotoGalleryForm galleryForm = new PhotoGalleryForm(paths))
				{
					galleryForm.ShowDialog();
				}
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show("设置底片打印模板参数失败：" + ex.Message);
		}
	}

	/// <summary>
	/// Builds the same dated folders as ShowCaptureDialog and then asks for a destination folder.
	/// Every top-level .txt file whose name starts with the WeightID is decoded into the
	/// destination as a .jpeg (picture folder) or .mp4 (video folder).
	/// </summary>
	private void ExportImages(object sender, EventArgs e)
	{
		try
		{
			bool hasRows = this.RecordGrid.Rows.Count > 0;
			if (hasRows)
			{
				string[] paths = new string[3];
				paths[0] = this.sysOptions.PicturePath;
				paths[1] = this.sysOptions.VideoPath;
				string value = this.RecordGrid.Rows[this.RecordGrid.CurrentRow.Index].Cells["WeightID"].Value.ToString();
				paths[2] = value;
				paths[0] = string.Concat(paths[0], value.Substring(0, 4), "\\", value.Substring(0, 6), "\\", value.Substring(0, 8), "\\");
				bool pictureDirMissing = !Directory.Exists(paths[0]);
				if (pictureDirMissing)
				{
					Directory.CreateDirectory(paths[0]);
				}
				paths[1] = string.Concat(paths[1], value.Substring(0, 4), "\\", value.Substring(0, 6), "\\", value.Substring(0, 8), "\\");
				bool videoDirMissing = !Directory.Exists(paths[1]);
				if (videoDirMissing)
				{
					Directory.CreateDirectory(paths[1]);
				}
				FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
				bool confirmed = folderBrowserDialog.ShowDialog() == DialogResult.OK;
				if (confirmed)
				{
					// The base name is kept, so "ID1_a.txt" becomes SelectedPath\ID1_a.jpeg.
					foreach (string path in FileHelper.GetFiles(paths[0], value + "*.txt", SearchOption.TopDirectoryOnly))
					{
						string imagePath = folderBrowserDialog.SelectedPath + "\\" + Path.GetFileNameWithoutExtension(path) + ".jpeg";
						Weighing.StaticClass.Base64ToImageSave(path, imagePath);
					}
					foreach (string path2 in FileHelper.GetFiles(paths[1], value + "*.txt", SearchOption.TopDirectoryOnly))
					{
						string videoPath = folderBrowserDialog.SelectedPath + "\\" + Path.GetFileNameWithoutExtension(path2) + ".mp4";
						Weighing.StaticClass.Base64ToImageSave(path2, videoPath);
					}
				}
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error("设置底片打印模板参数失败：" + ex.ToString());
		}
	}

	private void OnManualReplenishClick(object sender, EventArgs e)
	{
		// Without the ManualReplenishment privilege only a message appears. With it, one
		// WeighingRecordForm is opened or reactivated.
		bool notAllowed = !UserPrivilegesHelper.CurrentUserPrivileges.ManualReplenishment;
		if (notAllowed)
		{
			MessageBox.Show(MultiLanguage.Translate("当前用户组没有这个功能权限", string.Empty));
		}
		else
		{
			bool alreadyOpen = FormHelper.ActivateForm<WeighingRecordForm>();
			if (!alreadyOpen)
			{
				WeighingRecordForm recordForm = new WeighingRecordForm(string.Empty);
				// The close hook is registered before Show so the form is tracked from the moment
				// it appears.
				this.HookFormClosed(recordForm);
				recordForm.Show();
			}
		}
	}

	private void OnReportClick(object sender, EventArgs e)
	{
		bool alreadyOpen = FormHelper.ActivateForm<ReportViewerForm>();
		if (!alreadyOpen)
		{
			// The report viewer receives the report command string from weighParams and is owned
			// by this window.
			ReportViewerForm reportForm = new ReportViewerForm(this.weighParams.ReportCmdstr);
			reportForm.Show(this);
		}
	}

	private void ShowGridPopup(object sender, EventArgs e)
	{
		// The grid is exported only when it has rows, and export errors are logged at trace level.
		bool noRows = this.RecordGrid.Rows.Count <= 0;
		if (!noRows)
		{
			try
			{
				this.ExportGridToExcel(this.RecordGrid, false);
			}
			catch (Exception ex)
			{
				LogManager.GetLogger("主窗口").Trace("结算属性改变了" + ex.Message);
			}
		}
	}

	private void OnEditRecordClick(object sender, EventArgs e)
	{
		bool notAllowed = !UserPrivilegesHelper.CurrentUserPrivileges.EditRecord;
		if (notAllowed)
		{
			MessageBox.Show(MultiLanguage.Translate("当前用户组没有这个功能权限", string.Empty));
		}
		else
		{
			bool alreadyOpen = FormHelper.ActivateForm<DeductionForm>();
			if (!alreadyOpen)
			{
				List<string> list = new List<string>();
				// Collects the WeightID of each row whose first cell shows "√". With none ticked,
				// DeductionForm gets an empty array.
				for (int i = 0; i < this.RecordGrid.Rows.Count; i++)
				{
					bool isChecked = this.RecordGrid.Rows[i].Cells[0].FormattedValue.ToString() == "√";
					if (isChecked)
					{
						list.Add(this.RecordGrid.Rows[i].Cells["WeightID"].Value.ToString());
					}
				}
				DeductionForm deductionForm = new DeductionForm(list.ToArray());
				this.HookFormClosed(deductionForm);
				deductionForm.Show();
			}
		}
	}

	private void OnSettingsClick(object sender, EventArgs e)
	{
		bool alreadyOpen = FormHelper.ActivateForm<ShowFieldsForm>();
		if (!alreadyOpen)
		{
			ShowFieldsForm fieldsForm = new ShowFieldsForm();
			// ShowDialog blocks, so the worker thread starts only after the settings dialog
			// closes.
			fieldsForm.ShowDialog(this);
			this.LaunchWorkerThread(null, null);
		}
	}

	/// <summary>
	/// Paging keeps two numbers: pageNumberBox shows the one-based page, and forwarder.Key carries
	/// the zero-based page index. The branch is chosen by the button's Text, not its Name.
	/// </summary>
	private void OnPageNavigationClick(object sender, EventArgs e)
	{
		WeighingMainForm.KeyForwarder forwarder = new WeighingMainForm.KeyForwarder();
		forwarder.Owner = this;
		Button button = (Button)sender;
		// Every non-digit is stripped and the remaining digits are joined. "Total: 45" gives 45,
		// but "3 of 45" would give 345.
		int recordCount = Convert.ToInt32(Regex.Replace(this.amountLabel.Text, "\\D", string.Empty));
		int pageCount;
		// This is ceiling division and needs a nonzero page size. 45 records at 20 per page leave
		// a remainder of 5, giving 3 pages. 40 records give 2.
		bool hasRemainder = recordCount % Convert.ToInt32(this.pageSizeBox.Text) != 0;
		if (hasRemainder)
		{
			pageCount = recordCount / Convert.ToInt32(this.pageSizeBox.Text) + 1;
		}
		else
		{
			pageCount = recordCount / Convert.ToInt32(this.pageSizeBox.Text);
		}
		// Zero records give zero pages, which is raised to one so the last-page branches never
		// produce key "-1".
		bool noPages = pageCount < 1;
		if (noPages)
		{
			pageCount = 1;
		}
		string text = button.Text;
		if (text == "btnInitWbInfo_South")
		{
			forwarder.Key = "0";
			this.pageNumberBox.Text = "1";
			// Each button starts a different forwarder method on a background thread. The UI
			// thread is not held up, and the thread does not keep the process alive.
			new Thread(new ThreadStart(forwarder.ForwardFirst))
			{
				IsBackground = true
			}.Start();
		}
		else if (text == "btnPreviousPage")
		{
			// Back ten from page 15 gives Key "4" and box "5". From page 11 or lower it clamps to
			// Key "0" and box "1".
			bool canGoBackTen = Convert.ToInt32(this.pageNumberBox.Text) - 11 > 0;
			if (canGoBackTen)
			{
				forwarder.Key = (Convert.ToInt32(this.pageNumberBox.Text) - 11).ToString();
				this.pageNumberBox.Text = (Convert.ToInt32(this.pageNumberBox.Text) - 10).ToString();
			}
			else
			{
				forwarder.Key = "0";
				this.pageNumberBox.Text = "1";
			}
			new Thread(new ThreadStart(forwarder.ForwardSecond))
			{
				IsBackground = true
			}.Start();
		}
		else if (text == "btnbtnPreBottom")
		{
			// Back one page: from page 5, Key is "3" and the box shows "4". From page 2 or 1, Key
			// is "0" and the box shows "1".
			bool canGoBack = Convert.ToInt32(this.pageNumberBox.Text) - 2 > 0;
			if (canGoBack)
			{
				forwarder.Key = (Convert.ToInt32(this.pageNumberBox.Text) - 2).ToString();
				this.pageNumberBox.Text = (Convert.ToInt32(this.pageNumberBox.Text) - 1).ToString();
			}
			else
			{
				forwarder.Key = "0";
				this.pageNumberBox.Text = "1";
			}
			new Thread(new ThreadStart(forwarder.ForwardThird))
			{
				IsBackground = true
			}.Start();
		}
		else if (text == "btnNextPage")
		{
			// Next page: from page 1 of 3, Key is "1" and the box shows "2". From page 2 of 3 the
			// else branch gives Key "2" and box "3".
			bool canGoForward = Convert.ToInt32(this.pageNumberBox.Text) + 1 < pageCount;
			if (canGoForward)
			{
				forwarder.Key = Convert.ToInt32(this.pageNumberBox.Text).ToString();
				this.pageNumberBox.Text = (Convert.ToInt32(this.pageNumberBox.Text) + 1).ToString();
			}
			else
			{
				forwarder.Key = (pageCount - 1).ToString();
				this.pageNumberBox.Text = pageCount.ToString();
			}
			new Thread(new ThreadStart(forwarder.ForwardFourth))
			{
				IsBackground = true
			}.Start();
		}
		else if (text == "btnEndPage")
		{
			// Forward ten: from page 1 of 30, Key is "10" and the box shows "11". From page 25 of
			// 30 it clamps to Key "29" and box "30".
			bool canGoForwardTen = Convert.ToInt32(this.pageNumberBox.Text) + 9 < pageCount;
			if (canGoForwardTen)
			{
				forwarder.Key = (Convert.ToInt32(this.pageNumberBox.Text) + 9).ToString();
				this.pageNumberBox.Text = (Convert.ToInt32(this.pageNumberBox.Text) + 10).ToString();
			}
			else
			{
				forwarder.Key = (pageCount - 1).ToString();
				this.pageNumberBox.Text = pageCount.ToString();
			}
			new Thread(new ThreadStart(forwarder.ForwardFifth))
			{
				IsBackground = true
			}.Start();
		}
		else if (text == "btnNextBottom")
		{
			// Last page: Key is pageCount - 1 and the box shows pageCount.
			forwarder.Key = (pageCount - 1).ToString();
			this.pageNumberBox.Text = pageCount.ToString();
			new Thread(new ThreadStart(forwarder.ForwardSixth))
			{
				IsBackground = true
			}.Start();
		}
	}

	/// <summary>
	/// Toggles the camera preview. An open preview is closed and the window is maximized. Otherwise
	/// the window is shrunk to make room and a new preview opens for the selected weighbridge.
	/// </summary>
	private void OnMonitorClick(object sender, EventArgs e)
	{
		try
		{
			WeighingMainForm.FormCloser closer = new WeighingMainForm.FormCloser();
			bool notAllowed = !UserPrivilegesHelper.CurrentUserPrivileges.Monitor;
			if (notAllowed)
			{
				// A call with a null sender, meaning not from a button, returns silently without
				// the privilege message.
				bool fromButton = sender != null;
				if (fromButton)
				{
					MessageBox.Show(MultiLanguage.Translate("当前用户组没有这个功能权限", string.Empty));
				}
			}
			else
			{
				this.Location = new Point(0, 0);
				Rectangle workingArea = Screen.GetWorkingArea(this);
				closer.Form = FormHelper.FindOpenedForm<CameraPreviewForm>();
				bool previewOpen = closer.Form != null;
				if (previewOpen)
				{
					// BeginInvoke runs the close on the preview form's own thread and returns
					// without waiting for it.
					closer.Form.BeginInvoke(new Action(closer.CloseForm));
					this.WindowState = FormWindowState.Maximized;
				}
				else
				{
					bool maximized = this.WindowState == FormWindowState.Maximized;
					if (maximized)
					{
						this.WindowState = FormWindowState.Normal;
					}
					// The width is the working area minus MonitorWinPercent. With 1920 px and 30
					// percent, 1920 / 100 * 70 gives 1344.
					this.Size = new Size(Convert.ToInt32(workingArea.Width / 100.0 * (100 - this.sysOptions.MonitorWinPercent)), workingArea.Height);
					CameraPreviewForm previewForm = new CameraPreviewForm(this.weighParams.Weighbridge_Clicked.ToString());
					previewForm.Show(this);
				}
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error(StringResources.gwx(1031749285) + ex.Message);
		}
	}

	private void OnOpenGateOneClick(object sender, EventArgs e)
	{
		Button button = (Button)sender;
		LogHelper.Trace("执行" + button.Text + "按钮操作");
		bool notAllowed = !UserPrivilegesHelper.CurrentUserPrivileges.Control;
		if (notAllowed)
		{
			MessageBox.Show(MultiLanguage.Translate("当前用户组没有这个功能权限", string.Empty));
		}
		else
		{
			// Both gate handlers check the Control privilege. The flag pair chooses gate one
			// (true, false) or gate two (false, true).
			OpenGate(true, false);
		}
	}

	private void OnOpenGateTwoClick(object sender, EventArgs e)
	{
		Button button = (Button)sender;
		LogHelper.Trace("执行" + button.Text + "按钮操作");
		bool notAllowed = !UserPrivilegesHelper.CurrentUserPrivileges.Control;
		if (notAllowed)
		{
			MessageBox.Show(MultiLanguage.Translate("当前用户组没有这个功能权限", string.Empty));
		}
		else
		{
			OpenGate(false, true);
		}
	}

	private void OnDetailClick(object sender, EventArgs e)
	{
		Button button = (Button)sender;
		bool notAllowed = !UserPrivilegesHelper.CurrentUserPrivileges.Control;
		if (notAllowed)
		{
			MessageBox.Show(MultiLanguage.Translate("当前用户组没有这个功能权限", string.Empty));
		}
		else
		{
			bool alreadyOpen = FormHelper.ActivateForm<WeighbridgeForm>();
			if (!alreadyOpen)
			{
				using (WeighbridgeForm weighbridgeForm = new WeighbridgeForm())
				{
					// The dialog is placed 80 px right of the centre lane panel's left edge and
					// 200 px above the clicked button's top.
					weighbridgeForm.Location = new Point(this.centerLanePanel.Left + 80, button.Top - 200);
					weighbridgeForm.ShowIcon = false;
					weighbridgeForm.ShowDialog(this);
				}
				LogManager.GetLogger("主窗口").Trace("系统配置加载完成");
			}
		}
	}

	/// <summary>
	/// The clicked button's parent panel name picks bridge 1 to 4. The handler stores the choice
	/// and highlights that bridge while dimming the others. It re-shows the bridge's car info, then
	/// shows the head of that bridge's queue in lblBarcode.
	/// </summary>
	private void OnWeighbridgeSelected(object sender, EventArgs e)
	{
		string panelName = ((Button)sender).Parent.Name;
		if (panelName == "pnl_num_1")
		{
			LogHelper.Trace("皮1");
			this.weighParams.Weighbridge_Clicked = 1;
			if (this.weighbridgeOne != null)
			{
				// Bridge one takes its highlight colour from the skin map's "kwd" entry. Bridges
				// two to four use black.
				this.weighbridgeOne.SetBackColor = SkinManager.GetColorMap()["kwd"];
			}
			if (this.weighbridgeTwo != null)
			{
				this.weighbridgeTwo.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			if (this.weighbridgeThree != null)
			{
				this.weighbridgeThree.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			if (this.weighbridgeFour != null)
			{
				this.weighbridgeFour.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			// If the car context or its car info is missing, the branch only logs and leaves the
			// displayed car info as it was.
			bool noCar = this.CarContextOne == null || this.CarContextOne.GetCarInfo() == null;
			if (noCar)
			{
				LogHelper.Trace("皮1全局磅控件为空");
			}
			else
			{
				// The flag is set on the shared car info object before ShowCarInfo reads it, and
				// the flag stays set on that object afterwards.
				this.CarContextOne.GetCarInfo().IsNewPlate = true;
				this.ShowCarInfo(this.CarContextOne.GetCarInfo());
			}
			// Each bridge reads its own queue: one uses ErrorPackets, two AckPackets, three
			// CommandPackets and four GateFourQueue.
			bool showBarcode = this.contentPanel2.Controls.Find("lblBarcode", false).Length != 0 && this.ErrorPackets.Count > 0;
			if (showBarcode)
			{
				WeighingMainForm.FirstSlotContext slotContext = new WeighingMainForm.FirstSlotContext();
				// Peek leaves the packet in the queue, so selecting the bridge again shows the
				// same first entry.
				string[] packet = this.ErrorPackets.Peek();
				slotContext.Target = this.contentPanel2.Controls.Find("lblBarcode", false)[0];
				// If the label belongs to another thread, the text is set through Invoke on that
				// thread. Otherwise it is assigned directly.
				if (slotContext.Target.InvokeRequired)
				{
					Action<string> action = new Action<string>(slotContext.SetText);
					slotContext.Target.Invoke(action, new object[]
					{
						packet[0]
					});
				}
				else
				{
					slotContext.Target.Text = packet[0];
				}
			}
		}
		else if (panelName == "pnl_num_2")
		{
			LogHelper.Trace("皮2");
			this.weighParams.Weighbridge_Clicked = 2;
			if (this.weighbridgeOne != null)
			{
				this.weighbridgeOne.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			if (this.weighbridgeTwo != null)
			{
				this.weighbridgeTwo.SetBackColor = Color.Black;
			}
			if (this.weighbridgeThree != null)
			{
				this.weighbridgeThree.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			if (this.weighbridgeFour != null)
			{
				this.weighbridgeFour.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			bool noCar = this.CarContextTwo == null || this.CarContextTwo.GetCarInfo() == null;
			if (noCar)
			{
				LogHelper.Trace("皮2全局磅控件为空");
			}
			else
			{
				this.CarContextTwo.GetCarInfo().IsNewPlate = true;
				this.ShowCarInfo(this.CarContextTwo.GetCarInfo());
			}
			bool showBarcode = this.contentPanel2.Controls.Find("lblBarcode", false).Length != 0 && this.AckPackets.Count > 0;
			if (showBarcode)
			{
				WeighingMainForm.ControlTextSetter textSetter = new WeighingMainForm.ControlTextSetter();
				string[] packet = this.AckPackets.Peek();
				textSetter.TargetControl = this.contentPanel2.Controls.Find("lblBarcode", false)[0];
				if (textSetter.TargetControl.InvokeRequired)
				{
					Action<string> action = new Action<string>(textSetter.SetControlText);
					textSetter.TargetControl.Invoke(action, new object[]
					{
						packet[0]
					});
				}
				else
				{
					textSetter.TargetControl.Text = packet[0];
				}
			}
		}
		else if (panelName == "pnl_num_3")
		{
			LogHelper.Trace("皮3");
			this.weighParams.Weighbridge_Clicked = 3;
			if (this.weighbridgeOne != null)
			{
				this.weighbridgeOne.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			if (this.weighbridgeTwo != null)
			{
				this.weighbridgeTwo.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			if (this.weighbridgeThree != null)
			{
				this.weighbridgeThree.SetBackColor = Color.Black;
			}
			if (this.weighbridgeFour != null)
			{
				this.weighbridgeFour.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			bool noCar = this.CarContextThree == null || this.CarContextThree.GetCarInfo() == null;
			if (noCar)
			{
				LogHelper.Trace("皮3全局磅控件为空");
			}
			else
			{
				this.CarContextThree.GetCarInfo().IsNewPlate = true;
				this.ShowCarInfo(this.CarContextThree.GetCarInfo());
			}
			bool showBarcode = this.contentPanel2.Controls.Find("lblBarcode", false).Length != 0 && this.CommandPackets.Count > 0;
			if (showBarcode)
			{
				WeighingMainForm.ControlTextSetter slotContext = new WeighingMainForm.ControlTextSetter();
				string[] packet = this.CommandPackets.Peek();
				slotContext.TargetControl = this.contentPanel2.Controls.Find("lblBarcode", false)[0];
				if (slotContext.TargetControl.InvokeRequired)
				{
					Action<string> action = new Action<string>(slotContext.SetControlText);
					slotContext.TargetControl.Invoke(action, new object[]
					{
						packet[0]
					});
				}
				else
				{
					slotContext.TargetControl.Text = packet[0];
				}
			}
		}
		else if (panelName == "pnl_num_4")
		{
			LogHelper.Trace("皮4");
			this.weighParams.Weighbridge_Clicked = 4;
			if (this.weighbridgeOne != null)
			{
				this.weighbridgeOne.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			if (this.weighbridgeTwo != null)
			{
				this.weighbridgeTwo.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			if (this.weighbridgeThree != null)
			{
				this.weighbridgeThree.SetBackColor = Color.FromArgb(5, 42, 106);
			}
			if (this.weighbridgeFour != null)
			{
				this.weighbridgeFour.SetBackColor = Color.Black;
			}
			bool noCar = this.CarContextFour == null || this.CarContextFour.GetCarInfo() == null;
			if (noCar)
			{
				LogHelper.Trace("皮4全局磅控件为空");
			}
			else
			{
				this.CarContextFour.GetCarInfo().IsNewPlate = true;
				this.ShowCarInfo(this.CarContextFour.GetCarInfo());
			}
			bool showBarcode = this.contentPanel2.Controls.Find("lblBarcode", false).Length != 0 && this.GateFourQueue.Count > 0;
			if (showBarcode)
			{
				WeighingMainForm.ControlTextSetter textSetter = new WeighingMainForm.ControlTextSetter();
				string[] packet = this.GateFourQueue.Peek();
				textSetter.TargetControl = this.contentPanel2.Controls.Find("lblBarcode", false)[0];
				if (textSetter.TargetControl.InvokeRequired)
				{
					Action<string> action = new Action<string>(textSetter.SetControlText);
					textSetter.TargetControl.Invoke(action, new object[]
					{
						packet[0]
					});
				}
				else
				{
					textSetter.TargetControl.Text = packet[0];
				}
			}
		}
	}

	private void OnInstrumentLabelClick(object sender, EventArgs e)
	{
		Label label = (Label)sender;
		bool isBridatixInstrument = this.sysOptions.IsBRIDATIXInstrument;
	}

	private void OnClearClick(object sender, EventArgs e)
	{
		// When the payment status is Successed, a message is shown and nothing is reset.
		bool finished = this.paymentProcess.PaymentStatus == PaymentStatusEnum.Successed;
		if (finished)
		{
			this.ShowMsg("密度测量完成。");
		}
		else
		{
			bool notAllowed = !UserPrivilegesHelper.CurrentUserPrivileges.Clear;
			if (notAllowed)
			{
				MessageBox.Show(MultiLanguage.Translate("当前用户组没有这个功能权限", string.Empty));
			}
			else
			{
				Logger logger = LogManager.GetLogger("主窗口");
				logger.Trace("执行重置操作！");
				// The reset order is: clear the combos, restore the confirm button text,
				// optionally clear gate one's model, then reset bridge one's weighing state.
				this.ClearAutoClearCombos();
				this.SetControlProperty(this.ConfirmButton, "开始测量", "取消测量");
				if (this.sysOptions.OpenGateOnSignal)
				{
					float weight;
					// If parsing fails, weight stays 0. An unreadable signal is then treated as an
					// empty scale whenever Lessthan1 is zero or more.
					float.TryParse(this.weighbridgeOne.InstrumentSignal[0], out weight);
					bool clearGate = weight <= this.weighParams.Lessthan1 && this.CarContextOne != null && this.CarContextOne.GetGateController() != null;
					if (clearGate)
					{
						this.CarContextOne.GetGateController().GateModel = null;
						logger.Trace("重置清除门禁组合控件");
					}
				}
				// The queues, stack, count and slot are passed by ref so ResetWeighingState can
				// replace the form's own fields, not just copies.
				this.ResetWeighingState(this.GateIds[0], this.CarContextOne, ref this.ErrorPackets, ref this.LinePackets, ref this.FrameStack, ref this.RecordCount, ref this.ActiveCarSlot, this.StatusFlags);
			}
		}
	}

	private void OnRefreshClick(object sender, EventArgs e)
	{
		// Runs the weigh action and waits a fixed second before print validation starts.
		// Thread.Sleep on this UI handler freezes the window for that second.
		this.OnWeighClick(null, null);
		Thread.Sleep(1000);
		this.ValidateBeforePrintAsync(null, null);
	}
}
