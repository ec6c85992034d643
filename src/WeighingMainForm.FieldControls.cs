/*
 * Builds the weighing form's field entry area from field definitions, then fills those fields from
 * presets, weighing history, the vehicle archive and order presets. BuildFieldControls saves the
 * current texts, clears contentPanel2 and lays out one label per displayed definition, plus a
 * combo when the field matches a weight_information column. Each combo gets handlers chosen by its
 * field key and registers a FieldDefinitionModel in FieldDefinitionCache. The filter and refresh
 * handlers later look that cache up by field name, so they rely on a build having run. The lookup
 * methods find combos in contentPanel2 by their "txt" names and write values through
 * SetControlProperty.
 */
using System;
using System.Linq;

using System.Collections.Generic;

using System.Data;

using System.Drawing;

using System.Threading.Tasks;

using System.Windows.Forms;

using Weighing;

using Weighing.BLL;

using Weighing.BLL.Process;

using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
	/// <summary>
	/// Can be run again for the current pound type: typed values are saved before the panel is
	/// cleared and put back by control name. It returns without changing anything when
	/// contentPanel2 is null or the pound type has no definitions.
	/// </summary>
	public void BuildFieldControls()
	{
		if (contentPanel2 == null)
		{
			return;
		}
		PoundTypes arg = EnumHelper.GetEnumModel<PoundTypes>(poundTypeName);
		List<FieldDefinitionEntity> fieldDefinitions = FieldDefinitionBLL.Instance.GetList(arg, showAll: true);
		if (fieldDefinitions.Count == 0)
		{
			return;
		}
		// Maps each direct child's name to its text, ignoring case. "txt" controls with empty text
		// are left out, so only values the user had entered are restored. Two children whose names
		// differ only by case would make ToDictionary throw.
		Dictionary<string, string> dictionary = ControlExt.SubControls(contentPanel2, false).Where((Control c) => !c.Name.StartsWith("txt") || c.Text != string.Empty).ToDictionary((Control c) => c.Name, (Control c) => c.Text, StringComparer.OrdinalIgnoreCase);
		contentPanel2.Controls.Clear();
		bool[] displayFlags = new bool[fieldDefinitions.Count];
		bool[] hiddenFlags = new bool[fieldDefinitions.Count];
		// Captions hold the translated names and are used only to find a font size that fits every
		// caption.
		string[] captions = new string[fieldDefinitions.Count];
		string[] fieldNames = new string[fieldDefinitions.Count];
		int fieldIndex = 0;
		foreach (FieldDefinitionEntity item in fieldDefinitions)
		{
			displayFlags[fieldIndex] = item.is_dispaly;
			hiddenFlags[fieldIndex] = item.IsHidden;
			captions[fieldIndex] = MultiLanguage.Translate(item.FieldName);
			fieldNames[fieldIndex] = item.FieldName;
			fieldIndex++;
		}
		int shownCount = fieldDefinitions.Count((FieldDefinitionEntity d) => d.is_dispaly);
		// The grid has one row per 32 pixels of panel height, and the column count is rounded up.
		// For example, a height of 260 gives 8 rows, and 19 shown fields give 19/8 = 2 with
		// remainder 3, so 3 columns.
		int rowsPerColumn = contentPanel2.Height / 32;
		int columnCount = shownCount / rowsPerColumn;
		if (shownCount % rowsPerColumn != 0)
		{
			columnCount++;
		}
		Font font = new Font("微软雅黑", 100f);
		// Tries sizes from 100 downward and keeps the first font at which every caption fits
		// within one eighth of the panel width and 80% of a row's height. With width 800 and 8
		// rows of 32 pixels, a caption must be at most 100 wide and 25.6 high. The search stops
		// without a fit once the next size would be heartbeatSeconds or smaller, and keeps the
		// last font it built.
		for (int i = 0; i < displayFlags.Length; i++)
		{
			for (int j = 0; j < 100; j++)
			{
				bool fits = true;
				if (100 - j <= heartbeatSeconds)
				{
					break;
				}
				font = new Font("微软雅黑", 100 - j);
				for (int k = 0; k < captions.Length; k++)
				{
					Size size = TextRenderer.MeasureText(captions[k], font);
					if (size.Width > contentPanel2.Width / 8 || size.Height > contentPanel2.Height / rowsPerColumn * 0.8)
					{
						fits = false;
						break;
					}
				}
				if (fits)
				{
					break;
				}
			}
		}
		// shownCount is reused as a 1-based running slot number. Hidden fields do not advance it,
		// so they take the slot of the previous visible field and stay invisible there.
		shownCount = 0;
		// Each combo fills its column minus the one-eighth label strip. For example, width 800
		// with 3 columns gives 266 - 100 = 166 pixels wide and 32 high.
		Size comboSize = new Size(contentPanel2.Width / columnCount - contentPanel2.Width / 8, contentPanel2.Height / rowsPerColumn);
		foreach (FieldDefinitionEntity item2 in fieldDefinitions)
		{
			EventForwarder context = new EventForwarder
			{
				Owner = this,
				Key = item2.FieldName
			};
			if (!item2.is_dispaly)
			{
				continue;
			}
			// When the upload platform value contains the "fenvomex" marker, Field1 and Field2 are
			// placed only while their matching pound type is selected.
			if (sysOptions.CzUploadPlatform.Contains("fenvomex") && ((context.Key == "Field1" && !IsPoundType1Selected()) || (context.Key == "Field2" && !IsPoundType2Selected())))
			{
				continue;
			}
			bool isHidden = item2.IsHidden;
			if (!isHidden)
			{
				shownCount++;
			}
			// Turns the slot number into a column and a 1-based row. With 8 rows, slot 8 lands at
			// column 0, row 8 (the remainder-zero case), and slot 9 at column 1, row 1.
			int column = shownCount / rowsPerColumn - 1;
			int row = rowsPerColumn;
			if (shownCount % rowsPerColumn != 0)
			{
				row = shownCount % rowsPerColumn;
				column = shownCount / rowsPerColumn;
			}
			Label label = new Label
			{
				Text = MultiLanguage.Translate(item2.FieldName),
				AutoSize = true,
				ForeColor = SkinManager.GetColorMap()["Txt_1"],
				BackColor = Color.Transparent,
				Font = new Font(font, font.Style),
				Visible = !isHidden
			};
			label.Name = "Lbl" + context.Key;
			// This is a provisional position, right-aligned against the combo's left edge. It is
			// recomputed after the combo exists so the label can be centred vertically on it.
			label.Location = new Point(contentPanel2.Width / 8 + column * contentPanel2.Width / columnCount - label.Width, (row - 1) * contentPanel2.Height / rowsPerColumn);
			contentPanel2.Controls.Add(label);
			// The condition 1=2 matches no rows, so only the column names come back. A combo is
			// created only for a definition whose name is one of these columns; other displayed
			// fields get just a label.
			string[] fields = weight_informationBLL.Instance.GetFields("1=2");
			foreach (string fieldName in fields)
			{
				if (context.Key != fieldName)
				{
					continue;
				}
				ComboBinding binding = new ComboBinding();
				binding.Context = context;
				FieldDefinitionModel fieldDefinitionModel = new FieldDefinitionModel
				{
					FieldName = binding.Context.Key
				};
				bool isShowMore = item2.IsShowMore;
				binding.Combo = new ComboBox
				{
					Size = comboSize,
					BackColor = SkinManager.GetColorMap()["BackColor_1"],
					FlatStyle = FlatStyle.Flat,
					ForeColor = SkinManager.GetColorMap()["Txt_2"],
					ImeMode = ImeMode.NoControl,
					Name = "txt" + binding.Context.Key,
					Font = new Font("微软雅黑", 12f),
					MaxDropDownItems = 10,
					IntegralHeight = false,
					Visible = !isHidden
				};
				if (item2.IsDropdown)
				{
					binding.Combo.DropDownStyle = ComboBoxStyle.DropDownList;
				}
				if (item2.IsDisableInput)
				{
					binding.Combo.Enabled = false;
				}
				// Restores the text saved before the panel was cleared.
				if (dictionary.ContainsKey(binding.Combo.Name))
				{
					binding.Combo.Text = dictionary[binding.Combo.Name];
				}
				binding.Combo.TextChanged += RaiseRelay;
				string associatedField = string.Empty;
				fieldDefinitionModel.AssociatedField = item2.AssociatedField;
				fieldDefinitionModel.is_required = item2.is_required;
				fieldDefinitionModel.IsDropdown = item2.IsDropdown;
				fieldDefinitionModel.is_autoclear = item2.is_autoclear;
				associatedField = fieldDefinitionModel.AssociatedField;
				// Fields with an associated preset get their items and filtering handlers here.
				// Field3 and Field11 load from in-memory preset lists under the "elsatix"
				// platform. Every other associated field loads a table, and clicking the combo may
				// reload it.
				if (!item2.AssociatedField.IsEmpty())
				{
					binding.Combo.TextChanged += OnFieldChanged;
					binding.Combo.SelectedIndexChanged += OnFieldChanged;
					binding.Combo.Leave += binding.RestoreTagText;
					if (sysOptions.CzUploadPlatform.Contains("elsatix") && item2.FieldName == "Field3")
					{
						binding.Combo.Items.Clear();
						foreach (PresetInfoEntity companyName in presetsPrimary)
						{
							binding.Combo.Items.Add(companyName.Field1);
						}
						binding.Combo.SelectedIndexChanged += FillLinkedItems;
					}
					else if (sysOptions.CzUploadPlatform.Contains("elsatix") && item2.FieldName == "Field11")
					{
						binding.Combo.Items.Clear();
						foreach (PresetInfoEntity carBrand in presetsSecondary)
						{
							binding.Combo.Items.Add(carBrand.Field5);
						}
					}
					else
					{
						// Column 0 supplies the display names. The FieldCode and ParentName
						// columns must exist, or the DataRow indexer throws. The DropDownList
						// built here is what FilterDropDown and RefreshDropDownItems search later.
						DataTable data = new PresetInfoBLL().GetDataTable(associatedField);
						if (data?.Rows.Count > 0)
						{
							fieldDefinitionModel.DropDownList = new List<DropDownListModel>();
							string[] presetNames = new string[data.Rows.Count];
							for (int m = 0; m < data.Rows.Count; m++)
							{
								presetNames[m] = data.Rows[m][0].ToString();
								string fieldCode = data.Rows[m]["FieldCode"].ToString();
								string parentName = data.Rows[m]["ParentName"].ToString();
								fieldDefinitionModel.DropDownList.Add(new DropDownListModel
								{
									FieldCode = fieldCode,
									FieldName = presetNames[m],
									ParentName = parentName
								});
							}
							binding.Combo.Items.AddRange(presetNames);
						}
						binding.Combo.Click += RefreshComboItems;
					}
				}
				// The cache list is created on first use. Each combo's model is appended to it,
				// and other handlers find a model with FirstOrDefault by FieldName.
				if (FieldDefinitionCache.GetFieldDefinitions() == null)
				{
					FieldDefinitionCache.SetFieldDefinitions(new List<FieldDefinitionModel>());
				}
				FieldDefinitionCache.GetFieldDefinitions().Add(fieldDefinitionModel);
				// Field7, Field9 and Field10 get key suppression and a mouse-down handler, so
				// typing into them is routed elsewhere.
				if (binding.Context.Key == "Field7" || binding.Context.Key == "Field9")
				{
					binding.Combo.KeyPress += SuppressKeyPress;
					binding.Combo.MouseDown += OnFieldMouseDown;
				}
				if (binding.Context.Key == "Field10")
				{
					binding.Combo.KeyPress += SuppressKeyPress;
					binding.Combo.MouseDown += OnFieldMouseDown;
				}
				// Field10 becomes editable again for users with the ModifyTareWeight privilege in
				// weighing mode one or pound type 5. This step must follow the subscription above,
				// because -= removes one earlier subscription.
				if (binding.Context.Key == "Field10" && UserPrivilegesHelper.CurrentUserPrivileges.ModifyTareWeight && (IsWeighingModeOneSelected() || IsPoundType5Selected()))
				{
					binding.Combo.KeyPress -= SuppressKeyPress;
					binding.Combo.MouseDown -= OnFieldMouseDown;
				}
				// These fields react to text updates and to opening the drop-down. Field3 through
				// Field6 also filter their list as keys are released and refresh the linked list
				// on selection.
				if (binding.Context.Key == "Field4" || binding.Context.Key == "Field5" || binding.Context.Key == "Field6" || binding.Context.Key == "Field3" || binding.Context.Key == "Field11" || binding.Context.Key == "Field12")
				{
					binding.Combo.TextUpdate += OnComboBoxDropDown;
					binding.Combo.DropDown += OnComboBoxLoad;
					if (binding.Context.Key == "Field4" || binding.Context.Key == "Field5" || binding.Context.Key == "Field6" || binding.Context.Key == "Field3")
					{
						binding.Combo.KeyUp += FilterDropDown;
						binding.Combo.SelectedIndexChanged += RefreshDropDownItems;
					}
					binding.Combo.KeyUp += binding.RestoreTagText;
				}
				binding.Combo.Location = new Point(contentPanel2.Width / 8 + column * contentPanel2.Width / columnCount, (row - 1) * contentPanel2.Height / rowsPerColumn);
				// Centres the label on the combo. For example, combo height 24 and label height 20
				// give label top = combo top + 2.
				label.Location = new Point(contentPanel2.Width / 8 + column * contentPanel2.Width / columnCount - label.Width, binding.Combo.Top + (binding.Combo.Height - label.Height) / 2);
				contentPanel2.Controls.Add(binding.Combo);
				if (binding.Context.Key == "Field4")
				{
					// When the car-number combo has no preset items and the history option is on,
					// it is filled with up to 100 distinct past car numbers in descending order,
					// using LIMIT syntax.
					if (binding.Combo.Items.Count == 0 && sysOptions.IsAddHistoryCarNumber)
					{
						string carNumberSql = "select CarNumber from weight_information group by CarNumber order by CarNumber desc LIMIT 0,100";
						DataTable dataTable = weight_informationBLL.Instance.GetDataTable(carNumberSql, Array.Empty<object>());
						fieldDefinitionModel.DropDownList = new List<DropDownListModel>();
						string[] carNumbers = new string[dataTable.Rows.Count];
						for (int n = 0; n < dataTable.Rows.Count; n++)
						{
							carNumbers[n] = dataTable.Rows[n][0].ToString();
							fieldDefinitionModel.DropDownList.Add(new DropDownListModel
							{
								FieldCode = string.Empty,
								FieldName = carNumbers[n]
							});
						}
						binding.Combo.Items.AddRange(carNumbers);
					}
					binding.Combo.SelectedValueChanged += binding.CommitSelection;
					binding.Combo.KeyUp += binding.CommitSelection;
					binding.Combo.Leave += binding.CommitEntry;
					// The combo is narrowed by its own height to make room for a square "+" button
					// at its right edge. For example, 166 by 24 becomes a 142-pixel combo and a
					// 24-pixel button.
					binding.Combo.Size = new Size(binding.Combo.Width - binding.Combo.Height, binding.Combo.Height);
					Button button = new Button
					{
						Name = "btnExpand",
						Text = "+",
						Size = new Size(binding.Combo.Height, binding.Combo.Height),
						Location = new Point(binding.Combo.Right, binding.Combo.Top)
					};
					button.Click += OpenKeypadForCombo;
					contentPanel2.Controls.Add(button);
				}
				if (binding.Context.Key == "Field3" && isShowMore)
				{
					// Field3 with IsShowMore gives up twice its height for a button twice as wide
					// as the square ones.
					binding.Combo.Size = new Size(binding.Combo.Width - binding.Combo.Height * 2, binding.Combo.Height);
					Button button2 = new Button
					{
						Name = "btnExpand1",
						Text = "轮发",
						Size = new Size(binding.Combo.Height * 2, binding.Combo.Height),
						Location = new Point(binding.Combo.Right, binding.Combo.Top)
					};
					button2.Click += ShowNotice;
					contentPanel2.Controls.Add(button2);
				}
				if (binding.Context.Key == "Field11")
				{
					binding.Combo.Size = new Size(binding.Combo.Width - binding.Combo.Height, binding.Combo.Height);
					Button button3 = new Button
					{
						Name = "btnExpand2",
						Text = "+",
						Size = new Size(binding.Combo.Height, binding.Combo.Height),
						Location = new Point(binding.Combo.Right, binding.Combo.Top)
					};
					button3.Click += OpenKeypad;
					contentPanel2.Controls.Add(button3);
				}
				if (binding.Context.Key == "Field12")
				{
					binding.Combo.SelectedValueChanged += binding.CommitCode;
					binding.Combo.KeyUp += binding.CommitEntry;
					binding.Combo.Leave += binding.CommitCodeOnLeave;
				}
				if (binding.Context.Key == "Field1")
				{
					binding.Combo.TextChanged += OnShowReportClick;
				}
				if (sysOptions.IsUpLoadData && sysOptions.CzUploadPlatform.Contains("fenvomex") && (binding.Context.Key == "Field2" || binding.Context.Key == "Field3"))
				{
					binding.Combo.SelectedValueChanged += binding.Context.HandleSubmit;
					binding.Combo.KeyUp += binding.Context.HandleSubmit;
					binding.Combo.Leave += binding.Context.HandleLeave;
				}
				if (sysOptions.IsOrderMaintain && binding.Context.Key == "Field12")
				{
					binding.Combo.Size = new Size(binding.Combo.Width - binding.Combo.Height, binding.Combo.Height);
					Button button4 = new Button
					{
						Name = "btnOrderMaintain",
						Text = "+",
						Size = new Size(binding.Combo.Height, binding.Combo.Height),
						Location = new Point(binding.Combo.Right, binding.Combo.Top)
					};
					button4.Click += ShowOrderDialog;
					contentPanel2.Controls.Add(button4);
				}
			}
		}
		// Subscribers to alarmRaised are notified with the panel as sender once the rebuild
		// finishes. The skin is applied afterwards so every newly added control picks up the
		// colour map.
		alarmRaised?.Invoke(contentPanel2, EventArgs.Empty);
		SkinManager.ApplySkin(contentPanel2, true, Array.Empty<Control>());
		// Labels received their own copies through new Font(font, font.Style), so disposing the
		// search font leaves them unaffected.
		font.Dispose();
	}

	/// <summary>
	/// When a Field3 preset is selected, appends the Field3 value of each preset matching the
	/// selected text to the control named btnMClick. The cast means that control must be a
	/// ComboBox.
	/// </summary>
	private void FillLinkedItems(object sender, EventArgs e)
	{
		if (contentPanel2.Controls.Find("btnMClick", searchAllChildren: false).Length == 0)
		{
			return;
		}
		ComboBox comboBox = (ComboBox)sender;
		ComboBox comboBox2 = (ComboBox)contentPanel2.Controls["btnMClick"];
		if (comboBox2 != null)
		{
			foreach (PresetInfoEntity preset in PresetInfoCache2.GetInstance().GetAllByFilter(comboBox.Text))
			{
				if (preset.Field3 != null)
				{
					comboBox2.Items.Add(preset.Field3);
				}
			}
		}
	}

	private void RefreshDropDownItems(object sender, EventArgs e)
	{
		DropDownFilterState state = new DropDownFilterState();
		state.Combo = (ComboBox)sender;
		if (state.Combo == null)
		{
			return;
		}
		// Closes the list on every selection. The rest runs only for txtField2 when uploading to
		// the "fenvomex" platform.
		state.Combo.DroppedDown = false;
		if (!sysOptions.IsUpLoadData || !sysOptions.CzUploadPlatform.Contains("fenvomex") || state.Combo.Name != "txtField2")
		{
			return;
		}
		FieldDefinitionModel model = FieldDefinitionCache.GetFieldDefinitions().FirstOrDefault((FieldDefinitionModel m) => m.FieldName == "Field3");
		ComboBox comboBox = (ComboBox)contentPanel2.Controls["btnMClick"];
		if (comboBox == null)
		{
			return;
		}
		comboBox.Items.Clear();
		// Rebuilds btnMClick's items from the cached Field3 entries that state.MatchesParentName
		// accepts. If none match, its text and Tag are cleared so no stale choice remains.
		List<DropDownListModel> items = model.DropDownList.Where(state.MatchesParentName).ToList();
		if (items.Count > 0)
		{
			foreach (DropDownListModel item in items)
			{
				comboBox.Items.Add(item.FieldName);
			}
		}
		else
		{
			comboBox.Text = string.Empty;
			comboBox.Tag = null;
		}
	}

	/// <summary>
	/// Runs on key release in the autocomplete fields and narrows the list to entries matching the
	/// typed text. Empty text closes the list and leaves the key unhandled.
	/// </summary>
	private void FilterDropDown(object sender, KeyEventArgs e)
	{
		ComboBoxFillContext state = new ComboBoxFillContext();
		state.Combo = (ComboBox)sender;
		if (state.Combo == null)
		{
			return;
		}
		state.Code = state.Combo.Text;
		if (string.IsNullOrEmpty(state.Code))
		{
			e.Handled = false;
			state.Combo.DroppedDown = false;
			return;
		}
		FieldDefinitionModel model = FieldDefinitionCache.GetFieldDefinitions().FirstOrDefault(state.MatchesFieldName);
		if (model == null)
		{
			return;
		}
		List<DropDownListModel> dropDownList = model.DropDownList;
		if (dropDownList == null)
		{
			return;
		}
		// The Tag holds the name of the entry whose code matches the typed text, or null. This
		// lets a typed code resolve to a name without changing what is shown.
		DropDownListModel match = dropDownList.FirstOrDefault(state.MatchesCode);
		if (match != null)
		{
			state.Combo.Tag = match.FieldName;
		}
		else
		{
			state.Combo.Tag = null;
		}
		string[] matchingNames = dropDownList.Where(state.MatchesAnyText).Select((DropDownListModel m) => m.FieldName).ToArray();
		if (matchingNames.Length != 0)
		{
			state.Combo.Items.Clear();
			state.Combo.Items.AddRange(matchingNames);
			Cursor = Cursors.Default;
			state.Combo.DroppedDown = true;
			// Text is written back after the items are replaced and the list is opened, with the
			// caret at the end, so the user's typed characters remain as entered.
			state.Combo.Text = state.Code;
			state.Combo.SelectionStart = state.Combo.Text.Length;
			return;
		}
		state.Combo.DroppedDown = false;
	}

	private void RefreshComboItems(object sender, EventArgs e)
	{
		ComboBox comboBox = (ComboBox)sender;
		if (comboBox == null)
		{
			return;
		}
		FieldKeyFilter state = new FieldKeyFilter();
		state.FieldKey = comboBox.Name;
		// The field key is the control name with every "txt" removed, so txtField5 looks up
		// Field5.
		state.FieldKey = state.FieldKey.Replace("txt", string.Empty);
		FieldDefinitionModel model = FieldDefinitionCache.GetFieldDefinitions().FirstOrDefault(state.MatchesFieldName);
		if (model == null)
		{
			return;
		}
		// The list is reloaded when the model asks for refresh, or on Access and Sqlite when the
		// combo is empty. Existing items are replaced only if the refresh produced a list.
		if (model.IsRefresh || ((DatabaseHelper.DbType == DatabaseType.Access || DatabaseHelper.DbType == DatabaseType.Sqlite) && string.IsNullOrEmpty(comboBox.Text)))
		{
			FieldDefinitionBLL.Instance.Refresh(model);
			if (model.DropDownList != null)
			{
				comboBox.Items.Clear();
				comboBox.Items.AddRange(model.DropDownList.Select((DropDownListModel m) => m.FieldName).ToArray());
			}
		}
	}

	/// <summary>
	/// Fills empty combos from the car's most recent history record with a non-null PlaceOfOrigin.
	/// It does nothing unless IsAddWeightDataByCarNumber is on and CarPlanWeighOnly is off.
	/// </summary>
	private void LoadWeightByCarNumber(string truckNumber)
	{
		if (!sysOptions.IsAddWeightDataByCarNumber || sysOptions.CarPlanWeighOnly)
		{
			return;
		}
		LogHelper.Trace("从历史称量数据获取车辆自动补全相关信息。");
		NLog.LogManager.GetLogger("ERROR");
		// Single quotes are doubled so the value stays inside the SQL literal; for example O'Neil
		// becomes O''Neil. A null car number becomes empty.
		string carNumber = (truckNumber ?? string.Empty).Replace("'", "''");
		string arg = "select * from weight_information where CarNumber = '" + carNumber + "' AND PlaceOfOrigin IS NOT NULL order by ID DESC LIMIT 1";
		// Access uses TOP 1 instead of LIMIT to fetch the same single newest row.
		if (DatabaseHelper.DbType == DatabaseType.Access)
		{
			arg = "select TOP 1 * from weight_information where CarNumber = '" + carNumber + "' AND PlaceOfOrigin IS NOT NULL order by ID DESC";
		}
		DataTable dataTable = weight_informationBLL.Instance.GetDataTable(arg, Array.Empty<object>());
		if (dataTable.Rows.Count <= 0)
		{
			return;
		}
		{
			foreach (Control control in contentPanel2.Controls)
			{
				if (control is ComboBox && !control.Name.Contains("Field4") && !control.Name.Contains("Field9") && !control.Name.Contains("Field10") && !control.Name.Contains("Field11"))
				{
					// Reads the column named after the combo without "txt", so each such field
					// must be a column of the row. Field4, Field9, Field10 and Field11 are
					// skipped, and non-empty combos are not overwritten.
					string historyValue = dataTable.Rows[0][control.Name.Replace("txt", string.Empty)].ToString();
					if (GetControlProperty(control, "Field1") == string.Empty)
					{
						SetControlProperty(control, "Field1", historyValue);
					}
				}
			}
			return;
		}
	}

	/// <summary>
	/// Copies vehicle archive values into matching combos when CarFileEnable is on. If no car
	/// number is passed, the text of txtField1 is used instead.
	/// </summary>
	private void ApplyCarFileData(string truckNumber)
	{
		if (!sysOptions.CarFileEnable)
		{
			return;
		}
		if (truckNumber.IsEmpty() && contentPanel2 != null && contentPanel2.Controls.Find("txtField1", searchAllChildren: false).Length != 0)
		{
			string enteredValue = GetControlProperty(contentPanel2.Controls.Find("txtField1", searchAllChildren: false)[0], "Field1");
			if (!enteredValue.IsEmpty())
			{
				truckNumber = enteredValue;
			}
		}
		if (truckNumber.IsEmpty())
		{
			return;
		}
		PresetInfoEntity model = archPresets.GetModel("PresetField1", truckNumber);
		if (model == null)
		{
			// A car missing from the archive is reported only when NotCarFileToWarning is set. The
			// message appears in the form while cardRadio is checked; otherwise a message box
			// closes itself after 5000 ms.
			if (!sysOptions.NotCarFileToWarning)
			{
				return;
			}
			string notOnFileMessage = truckNumber + "，该车牌号不在档案中。";
			if (cardRadio.Checked)
			{
				ShowMsg(notOnFileMessage);
				LogHelper.Trace("称重页面获取车牌号档案信息." + notOnFileMessage);
			}
			else
			{
				TimeoutMessageBox.Show(notOnFileMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
				LogHelper.Trace("称重页面获取车牌号档案信息." + notOnFileMessage);
			}
			return;
		}
		foreach (Control control in contentPanel2.Controls)
		{
			if (!(control is ComboBox))
			{
				continue;
			}
			string presetValue = string.Empty;
			// Contains checks run in order, so txtField12 also matches this Field2 branch. Field10
			// uses an exact name for the same reason.
			if (control.Name.Contains("Field2"))
			{
				presetValue = model.Field4;
			}
			else if (control.Name.Contains("Field3"))
			{
				presetValue = model.Field5;
			}
			else if (control.Name.Contains("Field4"))
			{
				presetValue = model.Field6;
			}
			else if (control.Name.Contains("Field7"))
			{
				presetValue = model.Field7;
			}
			else if (control.Name.Contains("Field9"))
			{
				// Field9 is filled from the archive only in weighing mode one or when
				// GetTareToStandard is set.
				if (IsWeighingModeOneSelected() || sysOptions.GetTareToStandard)
				{
					LogHelper.Track($"CarFileEnable={sysOptions.GetTareToStandard} ModifyTareWeight={IsWeighingModeOneSelected()}");
					presetValue = model.Field9;
				}
			}
			else if (control.Name == "txtField10")
			{
				presetValue = model.Field10;
			}
			if (!presetValue.IsEmpty())
			{
				SetControlProperty(control, "Field1", presetValue);
			}
		}
	}

	/// <summary>
	/// Schedules FillOrderControls on the thread pool and returns at once. The task is not awaited,
	/// so the caller continues before the order controls are filled.
	/// </summary>
	private void RunOrderOverloadAsync(string truckNumber)
	{
		BridgeContext context = new BridgeContext
		{
			CarNo = truckNumber,
			Form = this
		};
		if (!sysOptions.IsAddOrderIdByCarNumber || !sysOptions.IsOrderOverload)
		{
			return;
		}
		Task.Run(new Action(context.FillOrderControls));
	}

	/// <summary>
	/// Fills combos from the order preset keyed by the given value or by txtField12's text. It runs
	/// only when IsOrderMaintain is on and IsAddOrderIdByCarNumber is off.
	/// </summary>
	private void ApplyOrderMaintainData(string truckNumber)
	{
		if (sysOptions.IsAddOrderIdByCarNumber)
		{
			return;
		}
		if (!sysOptions.IsOrderMaintain)
		{
			return;
		}
		if (truckNumber.IsEmpty() && contentPanel2 != null && contentPanel2.Controls.Find("txtField12", searchAllChildren: false).Length != 0)
		{
			string enteredValue = GetControlProperty(contentPanel2.Controls.Find("txtField12", searchAllChildren: false)[0], "Field1");
			if (!enteredValue.IsEmpty())
			{
				truckNumber = enteredValue;
			}
		}
		if (truckNumber.IsEmpty())
		{
			return;
		}
		PresetInfoEntity model = generalPresetService.GetModel("PresetField1", truckNumber);
		if (model == null)
		{
			return;
		}
		foreach (Control control in contentPanel2.Controls)
		{
			if (!(control is ComboBox))
			{
				continue;
			}
			string presetValue = string.Empty;
			// As in the archive mapping, Contains is checked in order, so txtField12 matches this
			// Field2 branch before reaching the Field12 one. The preset columns map to different
			// fields than in the archive.
			if (control.Name.Contains("Field2"))
			{
				presetValue = model.Field2;
			}
			else if (control.Name.Contains("Field3"))
			{
				presetValue = model.Field3;
			}
			else if (control.Name.Contains("Field4"))
			{
				presetValue = model.Field4;
			}
			else if (control.Name.Contains("Field7"))
			{
				presetValue = model.Field5;
			}
			else if (control.Name.Contains("Field8"))
			{
				presetValue = model.Field6;
			}
			else if (control.Name.Contains("Field9"))
			{
				presetValue = model.Field7;
			}
			else if (control.Name.Contains("Field12"))
			{
				presetValue = model.Field10;
			}
			if (!presetValue.IsEmpty())
			{
				SetControlProperty(control, "Field1", presetValue);
			}
		}
	}

	private void ShowOrderDialog(object sender, EventArgs e)
	{
		// Opens the order editor modally in edit mode 0; the using block disposes it once it
		// closes.
		using (OrderEditForm maintain = new OrderEditForm(SkinManager.GetColorMap()))
		{
			maintain.SetEditMode(0);
			maintain.Text = "订单维护";
			maintain.StartPosition = FormStartPosition.CenterScreen;
			maintain.Location = new Point(500, 500);
			maintain.ShowDialog();
		}
	}

	private void AllowNumericKeys(object sender, KeyPressEventArgs e)
	{
		// Every key starts out handled, and only the characters 0 through 9 are let through. Any
		// other character that reaches KeyPress, including backspace, is swallowed.
		e.Handled = true;
		if (e.KeyChar >= '0' && e.KeyChar <= '9')
		{
			e.Handled = false;
		}
	}
}
