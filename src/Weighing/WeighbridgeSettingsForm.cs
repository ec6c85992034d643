/*
 * Edits weighbridge settings in a tabbed WinForms dialog with three kinds of page: four
 * per-weighbridge pages, a page of up and down condition rows plus a stable time, and a page that
 * places data fields onto five numbered step panels. On load, rows from WeighbridgeSettingBLL fill
 * the weighbridge controls. The GoUpcondition and GoDowncondition strings in SysOptions are parsed
 * back into checkboxes and combo boxes, and CreateList draws the step layout for the current Mode.
 * Each save button writes only its own section. Weighbridge rows go through
 * WeighbridgeSettingBLL.Update, the conditions and stable time go through
 * OptionsHelper.SaveOption, and the step layout is written as SQL by SaveProcess_Click and
 * SavePanel. Mode and SelectedPanel are shared state: Mode picks the statements that CreateList
 * and the save methods use, and SelectedPanel is where double-clicked fields go.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NLog;
using Weighing.Entity;
using DeviceKit.Controls;
using DeviceKit.Device;
using Weighing.BLL;
namespace Weighing
{
    public sealed class WeighbridgeSettingsForm : Form
    {
        /// <summary>
        /// Looks up an open form by a resource name and casts it with as, so the field is null when
        /// no open form has that name or when that form is not a WeighingMainForm.
        /// </summary>
        readonly WeighingMainForm _mainFrom = Application.OpenForms[StringResources.gwx(1031706480)] as WeighingMainForm;
        /// <summary>
        /// The step panel that FieldList_DoubleClick adds fields to; Load sets it to pnlStep1 and
        /// StepPanel_Click replaces it with whichever panel was clicked.
        /// </summary>
        public Panel SelectedPanel;
        /// <summary>
        /// Taken from OptionsHelper.Options when the form is constructed; Load reads conditions and
        /// flags from it, and the save handlers assign into it before calling
        /// OptionsHelper.SaveOption.
        /// </summary>
        private SysOptions sysOptions = Weighing.OptionsHelper.Options;

        /// <summary>
        /// Layout mode: 0 after SensorMode_Click, 1 after DataMode_Click, 2 after StartMode_Click.
        /// Any value other than 0 or 1 takes the same statements as 2 in CreateList,
        /// SaveProcess_Click and SavePanel. It starts at 0 unless a caller sets this public field
        /// before Load passes it to CreateList.
        /// </summary>
        public int Mode;
 

        public WeighbridgeSettingsForm()
        {
            // InitializeComponent must run first because every following line styles controls that
            // it creates.
            InitializeComponent();
            FormExt.EscapeToQuit(this);
            SkinManager.ApplySkin(this, true, tabProcess);   
            // All five step panels get the plain skin back color, the same reset StepPanel_Click
            // performs, so no panel starts out looking selected.
            pnlStep1.BackColor = pnlStep2.BackColor = pnlStep3.BackColor = pnlStep4.BackColor = pnlStep5.BackColor = SkinManager.GetSkin().BackColor;
            SkinManager.ApplySkin(tlpProcess, true);
            tabProcess.BackColor= tlpProcessButtons.BackColor = tlpSteps.BackColor= SkinManager.GetSkin().MainFrameBackColor;
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeighbridgeSettingsForm_Load(object sender, EventArgs e)
        {
         
            int i;
            Weighing.MultiLanguage.Translate(Name, this, true);
            // Reads the weighbridge setting rows with a resource query; rows 0 to 3 feed the
            // controls numbered 1 to 4.
            DataTable dtTemp = WeighbridgeSettingBLL.Instance.GetDataTable(
                 StringResources.gwx(1031569239));

            // With no rows the handler logs an error and returns, so CreateList, the condition
            // parsing and the privilege check below never run.
            if (dtTemp.Rows.Count < 1)
            {
                LogManager.GetLogger(StringResources.gwx(1031709473)).Error(StringResources.gwx(1031569196));
                return;
            }
            // Each pass fills one weighbridge page by finding controls anywhere in the form by a
            // resource prefix plus i + 1. Taking [0] means a missing control throws
            // IndexOutOfRangeException. Four rows are read, so the query must return at least
            // four. Checkbox cells go through Convert.ToBoolean on their string form, which
            // accepts only True or False in any letter case and throws FormatException on other
            // text.
            for (i = 0; i < 4; i++)
            {
                Controls.Find(StringResources.gwx(1031569161) + (i + 1),
                    true)[0].Text = dtTemp.Rows[i][StringResources.gwx(1031569406)].ToString();
                Controls.Find(StringResources.gwx(1031569380) + (i + 1),
                    true)[0].Text = dtTemp.Rows[i][StringResources.gwx(1031569365)].ToString();
                Controls.Find(StringResources.gwx(1031569358) + (i + 1),
                    true)[0].Text = dtTemp.Rows[i][StringResources.gwx(1031569332)].ToString();
                Controls.Find(StringResources.gwx(1031569317) + (i + 1),
                    true)[0].Text = dtTemp.Rows[i][StringResources.gwx(1031569295)].ToString();
                Controls.Find(StringResources.gwx(1031569020) + (i + 1),
                    true)[0].Text = dtTemp.Rows[i][StringResources.gwx(1031568989)].ToString();
                ((CheckBox)Controls.Find(StringResources.gwx(1031726492) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031705978)].ToString());
                ((CheckBox)Controls.Find(StringResources.gwx(1031568975) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031780696)].ToString());
                ((CheckBox)Controls.Find(StringResources.gwx(1031568948) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031797865)].ToString());
                ((CheckBox)Controls.Find(StringResources.gwx(1031568925) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031568908)].ToString());
                ((CheckBox)Controls.Find(StringResources.gwx(1031569147) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031569130)].ToString());
                ((CheckBox)Controls.Find(StringResources.gwx(1031569113) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031569088)].ToString());
                ((CheckBox)Controls.Find(StringResources.gwx(1031569079) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031569054)].ToString());
                ((CheckBox)Controls.Find(StringResources.gwx(1031569029) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031780817)].ToString());
                ((CheckBox)Controls.Find(StringResources.gwx(1031568745) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031780639)].ToString());
                ((CheckBox)Controls.Find(StringResources.gwx(1031568733) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031568705)].ToString());
                ((CheckBox)Controls.Find(StringResources.gwx(1031568689) + (i + 1),
                    true)[0]).Checked = Convert.ToBoolean(dtTemp.Rows[i][StringResources.gwx(1031568677)].ToString());
            }
            
            // Draws the saved step layout for the current Mode. CreateList clears all five panels,
            // which also removes the two start checkboxes from pnlStep1.
            CreateList(Mode);
            
            // pnlStep1 is the default drop target until another step panel is clicked, even though
            // it is not highlighted.
            SelectedPanel = pnlStep1;
            #region 进厂/前进
            // Parses GoUpcondition into at most three groups. Each group runs from the first open
            // marker to the first close marker, its items set combos k_1 to k_3 by SelectedIndex,
            // and row checkbox k is ticked. The loop stops after three groups or when no open
            // marker remains.
            string upCondition = sysOptions.GoUpcondition;
            for (int k = 1; upCondition.IndexOf(StringResources.gwx(1031700788)) > -1 && k <= 3; k++)
            {
                // The length is the close index minus the open index plus one, so the group text
                // includes both markers; with the open marker at 0 and the close marker at 4 the
                // group is five characters long.
                string group = upCondition.Substring(upCondition.IndexOf(StringResources.gwx(1031700788)), upCondition.IndexOf(StringResources.gwx(1031700780)) - upCondition.IndexOf(StringResources.gwx(1031700788)) + 1);
                var data = group.Split(new char[] { '(', ')', ',' }).ToArray();
                // Take drops the last split item and Skip the first, so only inner items remain;
                // for group text (2,1), Split gives empty, 2, 1, empty, and the two trims leave 2
                // and 1.
                data = data.Take(data.Length - 1).ToArray();
                data =data .Skip(1).ToArray();

                // At most three items are applied, one per combo box; a group with fewer items
                // leaves the later combos as they were.
                int count = 3;
                if (data.Length < 3)
                {
                    count = data.Count();
                }
                // Item w - 1 goes to combo w, so stored indices fill the combos from the first one
                // in stored order. Each item must parse as an Int16 inside the combo's item range,
                // or Convert or SelectedIndex throws.
                for (int w = 1; w <= count; w++)
                {
                    ((ComboBox)Controls.Find(StringResources.gwx(1031568661) + k.ToString() + StringResources.gwx(1031771586) + w.ToString(), true)[0]).SelectedIndex = Convert.ToInt16(data[w - 1]);
                }
                ((CheckBox)Controls.Find(StringResources.gwx(1031568891) + k.ToString(), true)[0]).Checked = true;
                // Cuts the string just past this group so the next pass finds the next open
                // marker. IndexOf finds this same group, because no copy of its text can start
                // before the first open marker.
                upCondition = upCondition.Substring(upCondition.IndexOf(group) + group.Length);
            }
            #endregion

            #region 出厂/后退
            // Same parsing as the up block, here driving the Down combo boxes and row checkboxes
            // from GoDowncondition.
            string downCondition = sysOptions.GoDowncondition;
            for (int k = 1; downCondition.IndexOf(StringResources.gwx(1031700788)) > -1 && k <= 3; k++)
            {
                string group = downCondition.Substring(downCondition.IndexOf(StringResources.gwx(1031700788)), downCondition.IndexOf(StringResources.gwx(1031700780)) - downCondition.IndexOf(StringResources.gwx(1031700788)) + 1);
                var data = group.Split(new char[] { '(', ')', ',' }).ToArray();
                data = data.Take(data.Length - 1).ToArray();
                data = data.Skip(1).ToArray();

                int count = 3;
                if (data.Length < 3)
                {
                    count = data.Count();
                }
                for (int w = 1; w <= count; w++)
                {
                    ((ComboBox)Controls.Find(StringResources.gwx(1031568865) + k.ToString() + StringResources.gwx(1031771586) + w.ToString(), true)[0]).SelectedIndex = Convert.ToInt16(data[w - 1]);
                }
                ((CheckBox)Controls.Find(StringResources.gwx(1031568841) + k.ToString(), true)[0]).Checked = true;
                downCondition = downCondition.Substring(downCondition.IndexOf(group) + group.Length);
            }
            #endregion

            // The stable time is shown as text; SaveStableTime_Click converts it back with
            // ToInt32.
            txtStableTime.Text = sysOptions.StableTime.ToString();
            chkStartErrProcess.Checked = sysOptions.StartErrProcessEnable;
            chkStartDirectly.Checked = sysOptions.StartProcessDirectly;
            // Without the WeighingProcess privilege, the pages whose names match tabConditions and
            // tabProcess are detached by setting Parent to null, so this form instance shows
            // neither the condition editors nor the step editor.
            if (!UserPrivilegesHelper.CurrentUserPrivileges.WeighingProcess)
            {
                tabSettings.TabPages[StringResources.gwx(1031568817)].Parent = null;
                tabSettings.TabPages[StringResources.gwx(1031568814)].Parent = null;
            }
        }
        /// <summary>
        /// Handles the remove buttons that FieldList_DoubleClick and CreateList create. The button
        /// name minus its prefix gives the field name, and the label prefix plus that name finds
        /// the label beside it. Both controls are removed and disposed, so SavePanel no longer sees
        /// the field. The Controls string indexer returns the first match, so when a field was
        /// added twice the first label is removed.
        /// </summary>
        private void RemoveField_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            string fieldName = btn.Name.Replace(StringResources.gwx(1031776876), string.Empty);
            var ctl = btn.Parent.Controls[StringResources.gwx(1031674618) + fieldName];
            btn.Parent.Controls.Remove(ctl);
            ctl.Dispose();
            btn.Parent.Controls.Remove(btn);
            btn.Dispose();
        }
        /// <summary>
        /// 将参数保存到数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveWeighbridge_Click(object sender, EventArgs e)
        {
            // The weighbridge number is the clicked button's name with a resource prefix removed;
            // it picks both the tab page and the row to update.
            string weighbridgeNo = (sender as Button).Name.Replace(StringResources.gwx(1031726357), string.Empty);
            // Indexes the page's controls by Name. ToDictionary throws ArgumentException if two
            // names repeat, and each lookup below throws KeyNotFoundException when a name is
            // missing.
            var p = tabSettings.TabPages[StringResources.gwx(1031568790) + weighbridgeNo].SubControls(false).ToDictionary(c => c.Name, c => c);
            var data = new Dictionary<string, object>();
            // Keys are the same column names Load reads, each paired with the same control prefix,
            // so what is saved here is what Load shows.
            data[StringResources.gwx(1031569406)] = p[StringResources.gwx(1031569161) + weighbridgeNo].Text;
            data[StringResources.gwx(1031569365)] = p[StringResources.gwx(1031569380) + weighbridgeNo].Text;
            data[StringResources.gwx(1031569332)] = p[StringResources.gwx(1031569358) + weighbridgeNo].Text;
            data[StringResources.gwx(1031569295)] = p[StringResources.gwx(1031569317) + weighbridgeNo].Text;
            data[StringResources.gwx(1031568989)] = p[StringResources.gwx(1031569020) + weighbridgeNo].Text;
            // Checkbox values are nullable: as yields null for a control that is not a CheckBox,
            // and ?. then stores null instead of a bool.
            data[StringResources.gwx(1031705978)] = (p[StringResources.gwx(1031726492) + weighbridgeNo] as CheckBox)?.Checked;
      
            data[StringResources.gwx(1031780696)] = (p[StringResources.gwx(1031568975) + weighbridgeNo] as CheckBox)?.Checked;
            data[StringResources.gwx(1031797865)] = (p[StringResources.gwx(1031568948) + weighbridgeNo] as CheckBox)?.Checked;
            data[StringResources.gwx(1031568908)] = (p[StringResources.gwx(1031568925) + weighbridgeNo] as CheckBox)?.Checked;
            data[StringResources.gwx(1031569130)] = (p[StringResources.gwx(1031569147) + weighbridgeNo] as CheckBox)?.Checked;
            data[StringResources.gwx(1031569088)] = (p[StringResources.gwx(1031569113) + weighbridgeNo] as CheckBox)?.Checked;
            data[StringResources.gwx(1031569054)] = (p[StringResources.gwx(1031569079) + weighbridgeNo] as CheckBox)?.Checked;
            data[StringResources.gwx(1031780817)] = (p[StringResources.gwx(1031569029) + weighbridgeNo] as CheckBox)?.Checked;
            data[StringResources.gwx(1031780639)] = (p[StringResources.gwx(1031568745) + weighbridgeNo] as CheckBox)?.Checked;
            data[StringResources.gwx(1031568705)] = (p[StringResources.gwx(1031568733) + weighbridgeNo] as CheckBox)?.Checked;
            data[StringResources.gwx(1031568677)] = (p[StringResources.gwx(1031568689) + weighbridgeNo] as CheckBox)?.Checked;
            // ValidateSettings has already shown its own message, so a failed check just returns
            // without touching the database.
            if (!ValidateSettings(data))
            {
                return;
            }
      
            // Updates the rows whose WeighbridgeNum equals the number from the button name. A
            // result of 0 is treated as failure: it is logged and reported, and WeighParams is
            // left unchanged.
            if (WeighbridgeSettingBLL.Instance.Update(data,
                s => s.WeighbridgeNum == weighbridgeNo.ToInt32(), string.Empty) == 0)
            {
                LogHelper.Error(StringResources.gwx(1031568504));
                MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031732949),
                    StringResources.gwx(1031709212)));
                return;
            }
            // Only after a nonzero update is WeighParams.MainParams.WeightUnit1 set, from the text
            // of cboUnit1.
            WeighParams.MainParams.WeightUnit1 = cboUnit1.Text;
            MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031568481),StringResources.gwx(1031709243)));
        }
        /// <summary>
        /// Returns true when the entry passes. Otherwise it shows every collected message at once
        /// in one box and returns false; the messages are joined with no separator.
        /// </summary>
        private bool ValidateSettings(Dictionary<string, object> data)
        {
            string msg = string.Empty;
            // A blank unit adds the first message; unit?.ToLower keeps a null unit as null, so
            // neither unit rule below can match it.
            string unit = data[StringResources.gwx(1031569365)]?.ToString();
            if (unit.IsNullOrWhiteSpace())
            {
                msg += StringResources.gwx(1031568452);
            }
            // All three parameters are converted with ToSingle before the unit is checked,
            // whatever the unit is.
            float paramA = data[StringResources.gwx(1031569332)].ToSingle();
            float paramB = data[StringResources.gwx(1031569295)].ToSingle();
            float paramC = data[StringResources.gwx(1031568989)].ToSingle();
            string unitKey = unit?.ToLower();
            // Both rules compare against the two resource strings the unit combo boxes list, in
            // that order. With the first unit, entries fail only when all three values are below
            // 1: A = 0.5, B = 0.2, C = 0.8 is rejected, but A = 1 with the same B and C passes.
            if (unitKey == StringResources.gwx(1031699561))
            {
                if (paramA < 1 && paramB < 1 && paramC < 1)
                {
                    msg += StringResources.gwx(1031568431);
                }
            }
            else if (unitKey == StringResources.gwx(1031704896))
            {
                // The second unit reverses the rule: rejected only when all three exceed 1, so 2,
                // 3, 4 fails while 1, 3, 4 passes because 1 is not greater than 1.
                if (paramA > 1 && paramB > 1 && paramC > 1)
                {
                    msg += StringResources.gwx(1031568404);
                }
            }

            if (!msg.IsNullOrEmpty())
            {
                MessageBox.Show(msg);
            }
            return msg.IsNullOrEmpty();
        }
      
        private void EmptyMessage_Click(object sender, EventArgs e)
        {
            MessageBox.Show(string.Empty);
        }

        /// <summary>
        /// Resets all five panels to the skin back color, colors the sender with the skin's combo
        /// back color, and makes it SelectedPanel. Only the panels' own Click is wired, so a click
        /// that lands on a child label or button does not select the panel.
        /// </summary>
        private void StepPanel_Click(object sender ,EventArgs e)
        {
            pnlStep1.BackColor = pnlStep2.BackColor = pnlStep3.BackColor = pnlStep4.BackColor = pnlStep5.BackColor = SkinManager.GetSkin().BackColor;
            Panel panel = (Panel)sender;
            panel.BackColor = SkinManager.GetSkin().ComboBackColor;
            SelectedPanel = panel;
        }
        #region 传感器添加
        /// <summary>
        /// 添加选中项到显示组件中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FieldList_DoubleClick(object sender, EventArgs e)
        {
            // Needs both a target panel and a selected list item, or nothing happens. Nothing
            // checks whether the field is already on the panel, so it can be added again.
            if (SelectedPanel == null || lvFields.SelectedItems.Count < 1)
                return;
            // In Mode 2, pnlStep1 holds the two start checkboxes and takes no fields.
            if (Mode == 2 && SelectedPanel.Equals(pnlStep1))
            {
                return;
            }
            // Subitem 1 is the raw column name kept in the zero-width colFieldName column, and
            // subitem 0 is its translated text. The raw name goes into the control names that
            // SavePanel later strips back to a column name.
            string fieldName = lvFields.SelectedItems[0].SubItems[1].Text;
            string fieldText = lvFields.SelectedItems[0].SubItems[0].Text;
            var lbl = new Label()
            {
                Name = StringResources.gwx(1031674618) + fieldName,
                Text = fieldText,
                AutoSize = true,
                ForeColor = SkinManager.GetSkin().ForeColor
            };
            // The new label goes to the right of the rightmost existing child, so if that right
            // edge is 120 the label's X is 125. It is centred vertically as half the panel height
            // minus half the label height.
            int right = 0;
            foreach (Control cs in SelectedPanel.Controls)
            {
                if (cs.Right > right)
                {
                    right = cs.Right;
                }
            }
            lbl.Location = new Point(right + 5, SelectedPanel.Height / 2 - lbl.Height / 2);
            lbl.Font=new Font(StringResources.gwx(1031706560), 9F);
            SelectedPanel.Controls.Add(lbl);
            // The remove button sits at the label's right edge and top, square to the label
            // height. Its name carries the field name so RemoveField_Click can find the label
            // again.
            var btn = new Button()
            {
                Name = StringResources.gwx(1031776876) + fieldName,
                Text = StringResources.gwx(1031568629),
                AutoSize = true,
                Font = new Font(StringResources.gwx(1031706560), 9F),
                Size = new Size(lbl.Height, lbl.Height),
                Location = new Point(lbl.Right, lbl.Top),
                ForeColor = SkinManager.GetSkin().ForeColor,
                FlatStyle = FlatStyle.Flat
            };
            btn.Font = new Font(StringResources.gwx(1031706560), 9F);
            btn.FlatAppearance.BorderSize = 0;
            btn.Click += new EventHandler(RemoveField_Click);
            SelectedPanel.Controls.Add(btn);
        }
        /// <summary>
        /// 传感器称重设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SensorMode_Click(object sender, EventArgs e)
        {
            // Switches to mode 0 and redraws the panels from that mode's query; the start
            // checkboxes are hidden because only Mode 2 shows and saves them.
            Mode = 0;
            CreateList(Mode);
            chkStartErrProcess.Visible = false;
            chkStartDirectly.Visible = false;
        }

        /// <summary>
        /// 数据称重设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataMode_Click(object sender, EventArgs e)
        {
            // Same as SensorMode_Click, but for mode 1.
            Mode = 1;
            CreateList(Mode);
            chkStartErrProcess.Visible = false;
            chkStartDirectly.Visible = false;
        }

        /// <summary>
        /// 创建
        /// </summary>
        private void CreateList(int mode)
        {
            // Clearing first keeps controls from a previous mode out of the redraw. It also
            // detaches chkStartErrProcess and chkStartDirectly from pnlStep1, which is why
            // StartMode_Click adds them back.
            pnlStep1.Controls.Clear();
            pnlStep2.Controls.Clear();
            pnlStep3.Controls.Clear();
            pnlStep4.Controls.Clear();
            pnlStep5.Controls.Clear();
            DataTable dt;
            string sql;
            // Picks one of three resource queries: one for mode 0, one for mode 1 and one for any
            // other value.
            if (mode == 0)
            {
                sql = StringResources.gwx(1031568621);
            }
            else if (mode == 1)
            {
                sql = StringResources.gwx(1031568564);
            }
            else
            {
                sql = StringResources.gwx(1031568255);
            }
            dt = WeighbridgeSettingBLL.Instance.GetDataTable(sql);
            int i, j, k, la; Label lbl;
            Button btn;
            Panel pl;
            // Column 0 is skipped both here and in the placement loop, so slot 0 of this array
            // stays null.
            ListViewItem[] strArray = new ListViewItem[dt.Columns.Count];
            lvFields.Items.Clear();
            // The field list offers every column from index 1 onward, whether or not that field is
            // already placed on a panel.
            for (k = 1; k < dt.Columns.Count; k++)
            {
                string value = dt.Columns[k].ColumnName;

                strArray[k] = new ListViewItem(new string[] {
                     Weighing.MultiLanguage.Translate(value,String.Empty), value});
                lvFields.Items.Add(strArray[k]);
            }
            // Row 0 holds the placement codes, so an empty result throws here. A cell can hold
            // several codes, each written by SavePanel as a panel number, a suffix resource and a
            // position letter.
            System.Data.DataRow tReader = dt.Rows[0];


            // Panels 1 to 5 are found by a resource prefix plus the number, the same prefix
            // SavePanel strips to get panelNo. A column gets a label on panel i when its cell
            // contains i followed by the suffix, so a cell with codes for panels 2 and 4 shows the
            // field on both.
            for (i = 1; i < 6; i++)
            {
                la = 0;
                pl = (Panel)Controls.Find(StringResources.gwx(1031568184) + i.ToString(), true)[0];
                for (j = 1; j < dt.Columns.Count; j++)
                {
                    if (tReader[j].ToString().IndexOf(i.ToString() + StringResources.gwx(1031712566)) > -1)
                    {
                        lbl = new Label()
                        {
                            Name = StringResources.gwx(1031674618) + dt.Columns[j].ColumnName,
                            Text = Weighing.MultiLanguage.Translate(dt.Columns[j].ColumnName, String.Empty),
                            AutoSize = true,
                            ForeColor = SkinManager.GetSkin().ForeColor
                        };
                        // Labels are laid out in column order, each 5 pixels right of the current
                        // rightmost child, by the same rule FieldList_DoubleClick uses.
                        int right = 0;
                        foreach (Control cs in pl.Controls)
                        {
                            if (cs.Right > right)
                            {
                                right = cs.Right;
                            }
                        }
                        lbl.Location = new Point(right + 5, pl.Height / 2 - lbl.Height / 2);
                        lbl.Font= new Font(StringResources.gwx(1031706560), 9F);
                        pl.Controls.Add(lbl);
                        // Built like the remove button in FieldList_DoubleClick, and wired to the
                        // same RemoveField_Click handler.
                        btn = new Button()
                        {
                            Name = StringResources.gwx(1031776876) + dt.Columns[j].ColumnName,
                            Text = StringResources.gwx(1031568629),
                            AutoSize = true,
                            Font = new Font(StringResources.gwx(1031706560), 9F),
                            Size = new Size(lbl.Height, lbl.Height),
                            ForeColor = SkinManager.GetSkin().ForeColor,
                            FlatStyle = FlatStyle.Flat
                        };
                        btn.Font = new Font(StringResources.gwx(1031706560), 9F);
                        btn.FlatAppearance.BorderSize = 0;
                        btn.Location = new Point(lbl.Right, lbl.Top);
                        btn.Click += new EventHandler(RemoveField_Click);
                        pl.Controls.Add(btn);
                        la++;
                    }
                }

            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveProcess_Click(object sender, EventArgs e)
        {
            // Runs one mode-specific statement, made of a base resource plus a suffix chosen by
            // Mode, before saving the panels; each SavePanel then reads the table as this
            // statement left it.
            string sql = StringResources.gwx(1031568169);
            if (Mode == 0)
            {
                sql += StringResources.gwx(1031568009);
            }
            else if (Mode == 1)
            {
                sql += StringResources.gwx(1031567733);
            }
            else
            {
                sql += StringResources.gwx(1031567697);
            }
            WeighbridgeSettingBLL.Instance.Execute(sql);
            // Panels are saved in order 1 to 5, and each SavePanel re-reads the current row. A
            // field on several panels therefore collects each panel's code in turn, for example
            // panel 2's code and then panel 4's, joined by the separator.
            SavePanel(ref pnlStep1);
            SavePanel(ref pnlStep2);
            SavePanel(ref pnlStep3);
            SavePanel(ref pnlStep4);
            SavePanel(ref pnlStep5);
            // Only Mode 2 also copies the two start checkboxes into sysOptions and saves them.
            if (Mode == 2)
            {
                sysOptions.StartErrProcessEnable = chkStartErrProcess.Checked;
                sysOptions.StartProcessDirectly = chkStartDirectly.Checked;
                Weighing.OptionsHelper.SaveOption(
                   StringResources.gwx(1031567679), StringResources.gwx(1031567643));
            }
            MessageBox.Show(MultiLanguage.Translate(
                StringResources.gwx(1031568481), string.Empty));
        }
        private void SavePanel(ref Panel panel)
        {
            string sql = StringResources.gwx(1031567620);
            if (Mode == 0)
            {
                sql += StringResources.gwx(1031568009);
            }
            else if (Mode == 1)
            {
                sql += StringResources.gwx(1031567733);
            }
            else
            {
                sql += StringResources.gwx(1031567697);
            }

           
            // Reads the current placement row for the mode. Row 0 must exist and must have a
            // column for each label's field name, or the indexer throws.
            var dtCurrent = WeighbridgeSettingBLL.Instance.GetDataTable(sql);

            sql = StringResources.gwx(1031567832);
            // Letter codes start at 65, which Convert.ToChar turns into A, and rise by one per
            // label in the panel's child order; the third label on panel 2 gets 2, the suffix,
            // then C.
            int letter = 65;
            string panelNo = panel.Name.Replace(StringResources.gwx(1031568184), string.Empty);
            foreach (Control b in panel.Controls)
            {
                // Children whose names contain the label prefix are treated as field labels;
                // removing the prefix gives the column name.
                if (b.Name.IndexOf(StringResources.gwx(1031674618)) > -1)
                {

                    // An empty current value receives only this panel's code. A non-empty value
                    // keeps its text and gets the separator plus this panel's code. Every entry
                    // ends with a terminator resource.
                    if (dtCurrent.Rows[0][b.Name.Replace(StringResources.gwx(1031674618), string.Empty)].ToString() == string.Empty)
                    {
                        sql += (b.Name.Replace(StringResources.gwx(1031674618), string.Empty) +
                        StringResources.gwx(1031728109) +
                        panelNo + StringResources.gwx(1031712566) + Convert.ToChar(letter).ToString() + StringResources.gwx(1031567803));
                    }
                    else
                    {
                  
                        sql += (b.Name.Replace(StringResources.gwx(1031674618), string.Empty) +
                        StringResources.gwx(1031728109) +
                        dtCurrent.Rows[0][b.Name.Replace(StringResources.gwx(1031674618), string.Empty)].ToString() + StringResources.gwx(1031703283) + panelNo + StringResources.gwx(1031712566) + Convert.ToChar(letter).ToString() + StringResources.gwx(1031567803));
                    }
                    letter++;
                }
            }
            // letter above 65 means at least one label was found, so a panel with no labels issues
            // no statement. The trailing character left by the last terminator is cut before the
            // mode-specific tail is added.
            if (letter > 65)
            {
                sql = sql.Substring(0, sql.Length - 1);
                if (Mode == 0)
                {
                    sql += StringResources.gwx(1031567794);

                }
                else if (Mode == 1)
                {
                    sql += StringResources.gwx(1031567761);
                }
                else
                {
                    sql += StringResources.gwx(1031567484);
                }
                WeighbridgeSettingBLL.Instance.Execute(sql);

            }
        }
        #endregion
        #region 组合条件设置
        /// <summary>
        /// 前进条件保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveGoUp_Click(object sender, EventArgs e)
        {
            // Builds the up condition from the checked rows. Each row's picked combos, with index
            // 0 meaning none, form one group: the open marker, the indices joined by the
            // separator, then the close marker. Unchecked rows and rows with nothing picked add
            // nothing.
            string condition = string.Empty;
            if (chkUp1.Checked)
            {
                if (cboUp1_1.SelectedIndex > 0) condition = StringResources.gwx(1031700788) + cboUp1_1.SelectedIndex.ToString();
                // Example for row 1 with combos at 0, 2, 1: the first combo adds nothing, the
                // second sees an empty string and opens the group with 2, the third appends the
                // separator and 1, and then the close marker is added.
                if (cboUp1_2.SelectedIndex > 0)
                {
                    if (condition == string.Empty)
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboUp1_2.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboUp1_2.SelectedIndex.ToString();
                    }
                }
                if (cboUp1_3.SelectedIndex > 0)
                {
                    if (condition == string.Empty)
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboUp1_3.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboUp1_3.SelectedIndex.ToString();
                    }
                }
                if (condition != string.Empty) condition += StringResources.gwx(1031700780);
            }
            if (chkUp2.Checked)
            {
                // Unlike row 1, the first combo here appends to whatever earlier rows built,
                // opening this row's group after theirs.
                if (cboUp2_1.SelectedIndex > 0) condition = condition + StringResources.gwx(1031700788) + cboUp2_1.SelectedIndex.ToString();
                if (cboUp2_2.SelectedIndex > 0)
                {
                    // An empty string, or one ending in the close marker, means this row has not
                    // opened its group yet, so this index opens it; otherwise the index continues
                    // the current group.
                    if (condition == string.Empty || condition.Substring(condition.Length - 1, 1) == StringResources.gwx(1031700780))
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboUp2_2.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboUp2_2.SelectedIndex.ToString();
                    }
                }
                if (cboUp2_3.SelectedIndex > 0)
                {
                    if (condition == string.Empty || condition.Substring(condition.Length - 1, 1) == StringResources.gwx(1031700780))
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboUp2_3.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboUp2_3.SelectedIndex.ToString();
                    }
                }
                // Closes the row's group only if the row opened one; a row with nothing picked
                // leaves the string ending in the previous close marker.
                if (condition != string.Empty && condition.Substring(condition.Length - 1, 1) != StringResources.gwx(1031700780)) condition += StringResources.gwx(1031700780);
            }
            if (chkUp3.Checked)
            {
                if (cboUp3_1.SelectedIndex > 0) condition = condition + StringResources.gwx(1031700788) + cboUp3_1.SelectedIndex.ToString();
                if (cboUp3_2.SelectedIndex > 0)
                {
                    if (condition == string.Empty || condition.Substring(condition.Length - 1, 1) == StringResources.gwx(1031700780))
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboUp3_2.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboUp3_2.SelectedIndex.ToString();
                    }
                }
                if (cboUp3_3.SelectedIndex > 0)
                {
                    if (condition == string.Empty || condition.Substring(condition.Length - 1, 1) == StringResources.gwx(1031700780))
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboUp3_3.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboUp3_3.SelectedIndex.ToString();
                    }
                }
                if (condition != string.Empty && condition.Substring(condition.Length - 1, 1) != StringResources.gwx(1031700780)) condition += StringResources.gwx(1031700780);
            }
            // An empty result saves nothing and shows no message, so the stored condition keeps
            // its old value. Otherwise sysOptions is updated and saved, and Load later reads the
            // value back as up to three groups.
            if (condition != string.Empty)
            {
                sysOptions.GoUpcondition = condition;
                Weighing.OptionsHelper.SaveOption(StringResources.gwx(1031567453));
                MessageBox.Show(MultiLanguage.Translate(
                    StringResources.gwx(1031568481), string.Empty));
            }
        }
        /// <summary>
        /// 后退条件保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveGoDown_Click(object sender, EventArgs e)
        {
            // Mirror of SaveGoUp_Click over the Down rows, stored in GoDowncondition with the same
            // markers and the same empty-result rule.
            string condition = string.Empty;
            if (chkDown1.Checked)
            {
                if (cboDown1_1.SelectedIndex > 0) condition = StringResources.gwx(1031700788) + cboDown1_1.SelectedIndex.ToString();
                if (cboDown1_2.SelectedIndex > 0)
                {
                    if (condition == string.Empty)
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboDown1_2.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboDown1_2.SelectedIndex.ToString();
                    }

                }
                if (cboDown1_3.SelectedIndex > 0)
                {
                    if (condition == string.Empty)
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboDown1_3.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboDown1_3.SelectedIndex.ToString();
                    }
                }
                if (condition != string.Empty) condition += StringResources.gwx(1031700780);
            }
            if (chkDown2.Checked)
            {
                if (cboDown2_1.SelectedIndex > 0) condition = condition + StringResources.gwx(1031700788) + cboDown2_1.SelectedIndex.ToString();
                if (cboDown2_2.SelectedIndex > 0)
                {
                    if (condition == string.Empty || condition.Substring(condition.Length - 1, 1) == StringResources.gwx(1031700780))
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboDown2_2.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboDown2_2.SelectedIndex.ToString();
                    }
                }
                if (cboDown2_3.SelectedIndex > 0)
                {
                    if (condition == string.Empty || condition.Substring(condition.Length - 1, 1) == StringResources.gwx(1031700780))
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboDown2_3.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboDown2_3.SelectedIndex.ToString();
                    }
                }
                if (condition != string.Empty && condition.Substring(condition.Length - 1, 1) != StringResources.gwx(1031700780)) condition += StringResources.gwx(1031700780);
            }
            if (chkDown3.Checked)
            {
                if (cboDown3_1.SelectedIndex > 0) condition = condition + StringResources.gwx(1031700788) + cboDown3_1.SelectedIndex.ToString();
                if (cboDown3_2.SelectedIndex > 0)
                {
                    if (condition == string.Empty || condition.Substring(condition.Length - 1, 1) == StringResources.gwx(1031700780))
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboDown3_2.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboDown3_2.SelectedIndex.ToString();
                    }
                }
                if (cboDown3_3.SelectedIndex > 0)
                {
                    if (condition == string.Empty || condition.Substring(condition.Length - 1, 1) == StringResources.gwx(1031700780))
                    {
                        condition = condition + StringResources.gwx(1031700788) + cboDown3_3.SelectedIndex.ToString();
                    }
                    else
                    {
                        condition = condition + StringResources.gwx(1031703283) + cboDown3_3.SelectedIndex.ToString();
                    }
                }
                if (condition != string.Empty && condition.Substring(condition.Length - 1, 1) != StringResources.gwx(1031700780)) condition += StringResources.gwx(1031700780);
            }
            if (condition != string.Empty)
            {
                sysOptions.GoDowncondition = condition;
                Weighing.OptionsHelper.SaveOption(StringResources.gwx(1031567425));
                MessageBox.Show(MultiLanguage.Translate(
                    StringResources.gwx(1031568481), string.Empty));
            }
        }
        /// <summary>
        /// 保存前条件保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveStableTime_Click(object sender, EventArgs e)
        {
            // The text goes through ToInt32 and is saved under its own option key, separately from
            // the condition strings.
            sysOptions.StableTime = txtStableTime.Text.ToInt32();
            Weighing.OptionsHelper.SaveOption(StringResources.gwx(1031567415));
            MessageBox.Show(MultiLanguage.Translate(
                   StringResources.gwx(1031568481), string.Empty));
        }
        /// <summary>
        /// 设置起始条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartMode_Click(object sender, EventArgs e)
        {
            // Mode 2 redraws from the third query. Because CreateList cleared pnlStep1, the two
            // start checkboxes are added back and shown there, on the panel where
            // FieldList_DoubleClick adds no fields in this mode.
            Mode = 2;
            CreateList(Mode);
            chkStartErrProcess.Visible = true;
            chkStartDirectly.Visible = true;
            pnlStep1.Controls.Add(chkStartErrProcess);
            pnlStep1.Controls.Add(chkStartDirectly);
        }


        #endregion




        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and it is non-null;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeighbridgeSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After the form closes, if no weighbridge row has Enble set, one system settings
            // statement from resources is executed.
            if (WeighbridgeSettingBLL.Instance.GetList(p => p.Enble).Count == 0)
            {
                string sql = StringResources.gwx(1031567398);
                SystemSettingsBLL.Instance.Execute(sql);
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
         
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabWeighbridge1 = new System.Windows.Forms.TabPage();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.lblParamC1 = new System.Windows.Forms.Label();
            this.lblParamB1 = new System.Windows.Forms.Label();
            this.lblParamA1 = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.lblName1 = new System.Windows.Forms.Label();
            this.grpOptions1 = new System.Windows.Forms.GroupBox();
            this.chkOption1_10 = new System.Windows.Forms.CheckBox();
            this.chkOption1_9 = new System.Windows.Forms.CheckBox();
            this.chkOption1_8 = new System.Windows.Forms.CheckBox();
            this.chkOption1_7 = new System.Windows.Forms.CheckBox();
            this.chkOption1_6 = new System.Windows.Forms.CheckBox();
            this.chkOption1_5 = new System.Windows.Forms.CheckBox();
            this.chkOption1_4 = new System.Windows.Forms.CheckBox();
            this.chkOption1_3 = new System.Windows.Forms.CheckBox();
            this.chkOption1_2 = new System.Windows.Forms.CheckBox();
            this.chkOption1_1 = new System.Windows.Forms.CheckBox();
            this.txtParamC1 = new System.Windows.Forms.TextBox();
            this.txtParamB1 = new System.Windows.Forms.TextBox();
            this.txtParamA1 = new System.Windows.Forms.TextBox();
            this.cboUnit1 = new System.Windows.Forms.ComboBox();
            this.chkEnabled1 = new System.Windows.Forms.CheckBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.tabWeighbridge2 = new System.Windows.Forms.TabPage();
            this.btnSave2 = new System.Windows.Forms.Button();
            this.lblParamC2 = new System.Windows.Forms.Label();
            this.lblParamB2 = new System.Windows.Forms.Label();
            this.lblParamA2 = new System.Windows.Forms.Label();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.lblName2 = new System.Windows.Forms.Label();
            this.grpOptions2 = new System.Windows.Forms.GroupBox();
            this.chkOption2_10 = new System.Windows.Forms.CheckBox();
            this.chkOption2_9 = new System.Windows.Forms.CheckBox();
            this.chkOption2_8 = new System.Windows.Forms.CheckBox();
            this.chkOption2_7 = new System.Windows.Forms.CheckBox();
            this.chkOption2_6 = new System.Windows.Forms.CheckBox();
            this.chkOption2_5 = new System.Windows.Forms.CheckBox();
            this.chkOption2_4 = new System.Windows.Forms.CheckBox();
            this.chkOption2_3 = new System.Windows.Forms.CheckBox();
            this.chkOption2_2 = new System.Windows.Forms.CheckBox();
            this.chkOption2_1 = new System.Windows.Forms.CheckBox();
            this.txtParamC2 = new System.Windows.Forms.TextBox();
            this.txtParamB2 = new System.Windows.Forms.TextBox();
            this.txtParamA2 = new System.Windows.Forms.TextBox();
            this.cboUnit2 = new System.Windows.Forms.ComboBox();
            this.chkEnabled2 = new System.Windows.Forms.CheckBox();
            this.txtName2 = new System.Windows.Forms.TextBox();
            this.tabWeighbridge3 = new System.Windows.Forms.TabPage();
            this.btnSave3 = new System.Windows.Forms.Button();
            this.lblParamC3 = new System.Windows.Forms.Label();
            this.lblParamB3 = new System.Windows.Forms.Label();
            this.lblParamA3 = new System.Windows.Forms.Label();
            this.lblUnit3 = new System.Windows.Forms.Label();
            this.lblName3 = new System.Windows.Forms.Label();
            this.grpOptions3 = new System.Windows.Forms.GroupBox();
            this.chkOption3_10 = new System.Windows.Forms.CheckBox();
            this.chkOption3_9 = new System.Windows.Forms.CheckBox();
            this.chkOption3_8 = new System.Windows.Forms.CheckBox();
            this.chkOption3_7 = new System.Windows.Forms.CheckBox();
            this.chkOption3_6 = new System.Windows.Forms.CheckBox();
            this.chkOption3_5 = new System.Windows.Forms.CheckBox();
            this.chkOption3_4 = new System.Windows.Forms.CheckBox();
            this.chkOption3_3 = new System.Windows.Forms.CheckBox();
            this.chkOption3_2 = new System.Windows.Forms.CheckBox();
            this.chkOption3_1 = new System.Windows.Forms.CheckBox();
            this.txtParamC3 = new System.Windows.Forms.TextBox();
            this.txtParamB3 = new System.Windows.Forms.TextBox();
            this.txtParamA3 = new System.Windows.Forms.TextBox();
            this.cboUnit3 = new System.Windows.Forms.ComboBox();
            this.chkEnabled3 = new System.Windows.Forms.CheckBox();
            this.txtName3 = new System.Windows.Forms.TextBox();
            this.tabWeighbridge4 = new System.Windows.Forms.TabPage();
            this.btnSave4 = new System.Windows.Forms.Button();
            this.lblParamC4 = new System.Windows.Forms.Label();
            this.lblParamB4 = new System.Windows.Forms.Label();
            this.lblParamA4 = new System.Windows.Forms.Label();
            this.lblUnit4 = new System.Windows.Forms.Label();
            this.lblName4 = new System.Windows.Forms.Label();
            this.grpOptions4 = new System.Windows.Forms.GroupBox();
            this.chkOption4_10 = new System.Windows.Forms.CheckBox();
            this.chkOption4_9 = new System.Windows.Forms.CheckBox();
            this.chkOption4_8 = new System.Windows.Forms.CheckBox();
            this.chkOption4_7 = new System.Windows.Forms.CheckBox();
            this.chkOption4_6 = new System.Windows.Forms.CheckBox();
            this.chkOption4_5 = new System.Windows.Forms.CheckBox();
            this.chkOption4_4 = new System.Windows.Forms.CheckBox();
            this.chkOption4_3 = new System.Windows.Forms.CheckBox();
            this.chkOption4_2 = new System.Windows.Forms.CheckBox();
            this.chkOption4_1 = new System.Windows.Forms.CheckBox();
            this.txtParamC4 = new System.Windows.Forms.TextBox();
            this.txtParamB4 = new System.Windows.Forms.TextBox();
            this.txtParamA4 = new System.Windows.Forms.TextBox();
            this.cboUnit4 = new System.Windows.Forms.ComboBox();
            this.chkEnabled4 = new System.Windows.Forms.CheckBox();
            this.txtName4 = new System.Windows.Forms.TextBox();
            this.tabConditions = new System.Windows.Forms.TabPage();
            this.grpStable = new System.Windows.Forms.GroupBox();
            this.btnSaveStable = new System.Windows.Forms.Button();
            this.txtStableTime = new System.Windows.Forms.TextBox();
            this.lblStableUnit = new System.Windows.Forms.Label();
            this.lblStableTime = new System.Windows.Forms.Label();
            this.grpGoDown = new System.Windows.Forms.GroupBox();
            this.btnSaveGoDown = new System.Windows.Forms.Button();
            this.cboDown3_3 = new System.Windows.Forms.ComboBox();
            this.chkDown3 = new System.Windows.Forms.CheckBox();
            this.cboDown3_2 = new System.Windows.Forms.ComboBox();
            this.chkDown1 = new System.Windows.Forms.CheckBox();
            this.cboDown3_1 = new System.Windows.Forms.ComboBox();
            this.chkDown2 = new System.Windows.Forms.CheckBox();
            this.cboDown2_3 = new System.Windows.Forms.ComboBox();
            this.cboDown1_1 = new System.Windows.Forms.ComboBox();
            this.cboDown2_2 = new System.Windows.Forms.ComboBox();
            this.cboDown2_1 = new System.Windows.Forms.ComboBox();
            this.cboDown1_2 = new System.Windows.Forms.ComboBox();
            this.cboDown1_3 = new System.Windows.Forms.ComboBox();
            this.grpGoUp = new System.Windows.Forms.GroupBox();
            this.btnSaveGoUp = new System.Windows.Forms.Button();
            this.cboUp3_3 = new System.Windows.Forms.ComboBox();
            this.cboUp3_2 = new System.Windows.Forms.ComboBox();
            this.cboUp3_1 = new System.Windows.Forms.ComboBox();
            this.cboUp2_3 = new System.Windows.Forms.ComboBox();
            this.cboUp2_2 = new System.Windows.Forms.ComboBox();
            this.cboUp2_1 = new System.Windows.Forms.ComboBox();
            this.cboUp1_3 = new System.Windows.Forms.ComboBox();
            this.cboUp1_2 = new System.Windows.Forms.ComboBox();
            this.cboUp1_1 = new System.Windows.Forms.ComboBox();
            this.chkUp3 = new System.Windows.Forms.CheckBox();
            this.chkUp2 = new System.Windows.Forms.CheckBox();
            this.chkUp1 = new System.Windows.Forms.CheckBox();
            this.tabProcess = new System.Windows.Forms.TabPage();
            this.tlpProcess = new System.Windows.Forms.TableLayoutPanel();
            this.tlpProcessButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSensorMode = new System.Windows.Forms.Button();
            this.btnDataMode = new System.Windows.Forms.Button();
            this.btnSaveProcess = new System.Windows.Forms.Button();
            this.btnStartMode = new System.Windows.Forms.Button();
            this.tlpProcessEditor = new System.Windows.Forms.TableLayoutPanel();
            this.lvFields = new System.Windows.Forms.ListView();
            this.colFieldText = new System.Windows.Forms.ColumnHeader();
            this.colFieldName = new System.Windows.Forms.ColumnHeader();
            this.tlpSteps = new System.Windows.Forms.TableLayoutPanel();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.pnlStep5 = new System.Windows.Forms.Panel();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.pnlStep4 = new System.Windows.Forms.Panel();
            this.pnlStep3 = new System.Windows.Forms.Panel();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.pnlStep2 = new System.Windows.Forms.Panel();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.pnlStep1 = new System.Windows.Forms.Panel();
            this.chkStartDirectly = new System.Windows.Forms.CheckBox();
            this.chkStartErrProcess = new System.Windows.Forms.CheckBox();
            this.tabSettings.SuspendLayout();
            this.tabWeighbridge1.SuspendLayout();
            this.grpOptions1.SuspendLayout();
            this.tabWeighbridge2.SuspendLayout();
            this.grpOptions2.SuspendLayout();
            this.tabWeighbridge3.SuspendLayout();
            this.grpOptions3.SuspendLayout();
            this.tabWeighbridge4.SuspendLayout();
            this.grpOptions4.SuspendLayout();
            this.tabConditions.SuspendLayout();
            this.grpStable.SuspendLayout();
            this.grpGoDown.SuspendLayout();
            this.grpGoUp.SuspendLayout();
            this.tabProcess.SuspendLayout();
            this.tlpProcess.SuspendLayout();
            this.tlpProcessButtons.SuspendLayout();
            this.tlpProcessEditor.SuspendLayout();
            this.tlpSteps.SuspendLayout();
            this.pnlStep1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabWeighbridge1);
            this.tabSettings.Controls.Add(this.tabWeighbridge2);
            this.tabSettings.Controls.Add(this.tabWeighbridge3);
            this.tabSettings.Controls.Add(this.tabWeighbridge4);
            this.tabSettings.Controls.Add(this.tabConditions);
            this.tabSettings.Controls.Add(this.tabProcess);
            this.tabSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSettings.Location = new System.Drawing.Point(0, 0);
            this.tabSettings.Name = StringResources.gwx(1031721504);
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(816, 486);
            this.tabSettings.TabIndex = 0;
            // 
            // tabWeighbridge1
            // 
            this.tabWeighbridge1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.tabWeighbridge1.Controls.Add(this.btnSave1);
            this.tabWeighbridge1.Controls.Add(this.lblParamC1);
            this.tabWeighbridge1.Controls.Add(this.lblParamB1);
            this.tabWeighbridge1.Controls.Add(this.lblParamA1);
            this.tabWeighbridge1.Controls.Add(this.lblUnit1);
            this.tabWeighbridge1.Controls.Add(this.lblName1);
            this.tabWeighbridge1.Controls.Add(this.grpOptions1);
            this.tabWeighbridge1.Controls.Add(this.txtParamC1);
            this.tabWeighbridge1.Controls.Add(this.txtParamB1);
            this.tabWeighbridge1.Controls.Add(this.txtParamA1);
            this.tabWeighbridge1.Controls.Add(this.cboUnit1);
            this.tabWeighbridge1.Controls.Add(this.chkEnabled1);
            this.tabWeighbridge1.Controls.Add(this.txtName1);
            this.tabWeighbridge1.Location = new System.Drawing.Point(4, 22);
            this.tabWeighbridge1.Name = StringResources.gwx(1031567568);
            this.tabWeighbridge1.Padding = new System.Windows.Forms.Padding(3);
            this.tabWeighbridge1.Size = new System.Drawing.Size(808, 460);
            this.tabWeighbridge1.TabIndex = 0;
            this.tabWeighbridge1.Text = StringResources.gwx(1031567557);
            // 
            // btnSave1
            // 
            this.btnSave1.Location = new System.Drawing.Point(655, 362);
            this.btnSave1.Name = StringResources.gwx(1031669112);
            this.btnSave1.Size = new System.Drawing.Size(75, 29);
            this.btnSave1.TabIndex = 22;
            this.btnSave1.Text = StringResources.gwx(1031722614);
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.SaveWeighbridge_Click);
            // 
            // lblParamC1
            // 
            this.lblParamC1.AutoSize = true;
            this.lblParamC1.ForeColor = System.Drawing.Color.White;
            this.lblParamC1.Location = new System.Drawing.Point(59, 352);
            this.lblParamC1.Name = StringResources.gwx(1031567536);
            this.lblParamC1.Size = new System.Drawing.Size(53, 12);
            this.lblParamC1.TabIndex = 21;
            this.lblParamC1.Text = StringResources.gwx(1031567504);
            // 
            // lblParamB1
            // 
            this.lblParamB1.AutoSize = true;
            this.lblParamB1.ForeColor = System.Drawing.Color.White;
            this.lblParamB1.Location = new System.Drawing.Point(59, 301);
            this.lblParamB1.Name = StringResources.gwx(1031567489);
            this.lblParamB1.Size = new System.Drawing.Size(53, 12);
            this.lblParamB1.TabIndex = 20;
            this.lblParamB1.Text = StringResources.gwx(1031670680);
            // 
            // lblParamA1
            // 
            this.lblParamA1.AutoSize = true;
            this.lblParamA1.ForeColor = System.Drawing.Color.White;
            this.lblParamA1.Location = new System.Drawing.Point(59, 250);
            this.lblParamA1.Name = StringResources.gwx(1031636842);
            this.lblParamA1.Size = new System.Drawing.Size(53, 12);
            this.lblParamA1.TabIndex = 19;
            this.lblParamA1.Text = StringResources.gwx(1031670394);
            // 
            // lblUnit1
            // 
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.ForeColor = System.Drawing.Color.White;
            this.lblUnit1.Location = new System.Drawing.Point(59, 200);
            this.lblUnit1.Name = StringResources.gwx(1031636819);
            this.lblUnit1.Size = new System.Drawing.Size(53, 12);
            this.lblUnit1.TabIndex = 18;
            this.lblUnit1.Text = StringResources.gwx(1031636803);
            // 
            // lblName1
            // 
            this.lblName1.AutoSize = true;
            this.lblName1.ForeColor = System.Drawing.Color.White;
            this.lblName1.Location = new System.Drawing.Point(59, 33);
            this.lblName1.Name = StringResources.gwx(1031636784);
            this.lblName1.Size = new System.Drawing.Size(53, 12);
            this.lblName1.TabIndex = 17;
            this.lblName1.Text = StringResources.gwx(1031636760);
            // 
            // grpOptions1
            // 
            this.grpOptions1.Controls.Add(this.chkOption1_10);
            this.grpOptions1.Controls.Add(this.chkOption1_9);
            this.grpOptions1.Controls.Add(this.chkOption1_8);
            this.grpOptions1.Controls.Add(this.chkOption1_7);
            this.grpOptions1.Controls.Add(this.chkOption1_6);
            this.grpOptions1.Controls.Add(this.chkOption1_5);
            this.grpOptions1.Controls.Add(this.chkOption1_4);
            this.grpOptions1.Controls.Add(this.chkOption1_3);
            this.grpOptions1.Controls.Add(this.chkOption1_2);
            this.grpOptions1.Controls.Add(this.chkOption1_1);
            this.grpOptions1.ForeColor = System.Drawing.Color.White;
            this.grpOptions1.Location = new System.Drawing.Point(59, 61);
            this.grpOptions1.Name = StringResources.gwx(1031636745);
            this.grpOptions1.Size = new System.Drawing.Size(671, 115);
            this.grpOptions1.TabIndex = 16;
            this.grpOptions1.TabStop = false;
            this.grpOptions1.Text = StringResources.gwx(1031685100);
            // 
            // chkOption1_10
            // 
            this.chkOption1_10.AutoSize = true;
            this.chkOption1_10.ForeColor = System.Drawing.Color.White;
            this.chkOption1_10.Location = new System.Drawing.Point(552, 79);
            this.chkOption1_10.Name = StringResources.gwx(1031636979);
            this.chkOption1_10.Size = new System.Drawing.Size(78, 16);
            this.chkOption1_10.TabIndex = 11;
            this.chkOption1_10.Text = StringResources.gwx(1031636966);
            this.chkOption1_10.UseVisualStyleBackColor = true;
            // 
            // chkOption1_9
            // 
            this.chkOption1_9.AutoSize = true;
            this.chkOption1_9.ForeColor = System.Drawing.Color.White;
            this.chkOption1_9.Location = new System.Drawing.Point(423, 79);
            this.chkOption1_9.Name = StringResources.gwx(1031636937);
            this.chkOption1_9.Size = new System.Drawing.Size(78, 16);
            this.chkOption1_9.TabIndex = 10;
            this.chkOption1_9.Text = StringResources.gwx(1031636924);
            this.chkOption1_9.UseVisualStyleBackColor = true;
            // 
            // chkOption1_8
            // 
            this.chkOption1_8.AutoSize = true;
            this.chkOption1_8.ForeColor = System.Drawing.Color.White;
            this.chkOption1_8.Location = new System.Drawing.Point(300, 79);
            this.chkOption1_8.Name = StringResources.gwx(1031636911);
            this.chkOption1_8.Size = new System.Drawing.Size(78, 16);
            this.chkOption1_8.TabIndex = 9;
            this.chkOption1_8.Text = StringResources.gwx(1031670632);
            this.chkOption1_8.UseVisualStyleBackColor = true;
            // 
            // chkOption1_7
            // 
            this.chkOption1_7.AutoSize = true;
            this.chkOption1_7.ForeColor = System.Drawing.Color.White;
            this.chkOption1_7.Location = new System.Drawing.Point(178, 79);
            this.chkOption1_7.Name = StringResources.gwx(1031636882);
            this.chkOption1_7.Size = new System.Drawing.Size(78, 16);
            this.chkOption1_7.TabIndex = 8;
            this.chkOption1_7.Text = StringResources.gwx(1031670649);
            this.chkOption1_7.UseVisualStyleBackColor = true;
            // 
            // chkOption1_6
            // 
            this.chkOption1_6.AutoSize = true;
            this.chkOption1_6.ForeColor = System.Drawing.Color.White;
            this.chkOption1_6.Location = new System.Drawing.Point(54, 79);
            this.chkOption1_6.Name = StringResources.gwx(1031636601);
            this.chkOption1_6.Size = new System.Drawing.Size(66, 16);
            this.chkOption1_6.TabIndex = 7;
            this.chkOption1_6.Text = StringResources.gwx(1031674827);
            this.chkOption1_6.UseVisualStyleBackColor = true;
            // 
            // chkOption1_5
            // 
            this.chkOption1_5.AutoSize = true;
            this.chkOption1_5.ForeColor = System.Drawing.Color.White;
            this.chkOption1_5.Location = new System.Drawing.Point(550, 28);
            this.chkOption1_5.Name = StringResources.gwx(1031636579);
            this.chkOption1_5.Size = new System.Drawing.Size(66, 16);
            this.chkOption1_5.TabIndex = 6;
            this.chkOption1_5.Text = StringResources.gwx(1031674875);
            this.chkOption1_5.UseVisualStyleBackColor = true;
            // 
            // chkOption1_4
            // 
            this.chkOption1_4.AutoSize = true;
            this.chkOption1_4.ForeColor = System.Drawing.Color.White;
            this.chkOption1_4.Location = new System.Drawing.Point(426, 28);
            this.chkOption1_4.Name = StringResources.gwx(1031636557);
            this.chkOption1_4.Size = new System.Drawing.Size(54, 16);
            this.chkOption1_4.TabIndex = 5;
            this.chkOption1_4.Text = StringResources.gwx(1031674805);
            this.chkOption1_4.UseVisualStyleBackColor = true;
            // 
            // chkOption1_3
            // 
            this.chkOption1_3.AutoSize = true;
            this.chkOption1_3.ForeColor = System.Drawing.Color.White;
            this.chkOption1_3.Location = new System.Drawing.Point(302, 28);
            this.chkOption1_3.Name = StringResources.gwx(1031636543);
            this.chkOption1_3.Size = new System.Drawing.Size(54, 16);
            this.chkOption1_3.TabIndex = 4;
            this.chkOption1_3.Text = StringResources.gwx(1031674755);
            this.chkOption1_3.UseVisualStyleBackColor = true;
            // 
            // chkOption1_2
            // 
            this.chkOption1_2.AutoSize = true;
            this.chkOption1_2.ForeColor = System.Drawing.Color.White;
            this.chkOption1_2.Location = new System.Drawing.Point(178, 28);
            this.chkOption1_2.Name = StringResources.gwx(1031636513);
            this.chkOption1_2.Size = new System.Drawing.Size(78, 16);
            this.chkOption1_2.TabIndex = 3;
            this.chkOption1_2.Text = StringResources.gwx(1031636489);
            this.chkOption1_2.UseVisualStyleBackColor = true;
            // 
            // chkOption1_1
            // 
            this.chkOption1_1.AutoSize = true;
            this.chkOption1_1.ForeColor = System.Drawing.Color.White;
            this.chkOption1_1.Location = new System.Drawing.Point(54, 28);
            this.chkOption1_1.Name = StringResources.gwx(1031636728);
            this.chkOption1_1.Size = new System.Drawing.Size(78, 16);
            this.chkOption1_1.TabIndex = 2;
            this.chkOption1_1.Text = StringResources.gwx(1031636704);
            this.chkOption1_1.UseVisualStyleBackColor = true;
            // 
            // txtParamC1
            // 
            this.txtParamC1.Location = new System.Drawing.Point(135, 348);
            this.txtParamC1.Name = StringResources.gwx(1031636691);
            this.txtParamC1.Size = new System.Drawing.Size(100, 21);
            this.txtParamC1.TabIndex = 15;
            // 
            // txtParamB1
            // 
            this.txtParamB1.Location = new System.Drawing.Point(135, 297);
            this.txtParamB1.Name = StringResources.gwx(1031636659);
            this.txtParamB1.Size = new System.Drawing.Size(100, 21);
            this.txtParamB1.TabIndex = 14;
            // 
            // txtParamA1
            // 
            this.txtParamA1.Location = new System.Drawing.Point(135, 246);
            this.txtParamA1.Name = StringResources.gwx(1031636636);
            this.txtParamA1.Size = new System.Drawing.Size(100, 21);
            this.txtParamA1.TabIndex = 13;
            // 
            // cboUnit1
            // 
            this.cboUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit1.FormattingEnabled = true;
            this.cboUnit1.Items.AddRange(new object[] {
            StringResources.gwx(1031699561),
            StringResources.gwx(1031704896)});
            this.cboUnit1.Location = new System.Drawing.Point(135, 196);
            this.cboUnit1.Name = StringResources.gwx(1031636613);
            this.cboUnit1.Size = new System.Drawing.Size(100, 20);
            this.cboUnit1.TabIndex = 12;
            // 
            // chkEnabled1
            // 
            this.chkEnabled1.AutoSize = true;
            this.chkEnabled1.ForeColor = System.Drawing.Color.White;
            this.chkEnabled1.Location = new System.Drawing.Point(259, 31);
            this.chkEnabled1.Name = StringResources.gwx(1031668394);
            this.chkEnabled1.Size = new System.Drawing.Size(48, 16);
            this.chkEnabled1.TabIndex = 1;
            this.chkEnabled1.Text = StringResources.gwx(1031726476);
            this.chkEnabled1.UseVisualStyleBackColor = true;
            // 
            // txtName1
            // 
            this.txtName1.ForeColor = System.Drawing.Color.Black;
            this.txtName1.Location = new System.Drawing.Point(135, 29);
            this.txtName1.Name = StringResources.gwx(1031636341);
            this.txtName1.Size = new System.Drawing.Size(100, 21);
            this.txtName1.TabIndex = 0;
            this.txtName1.Text = StringResources.gwx(1031636317);
            // 
            // tabWeighbridge2
            // 
            this.tabWeighbridge2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.tabWeighbridge2.Controls.Add(this.btnSave2);
            this.tabWeighbridge2.Controls.Add(this.lblParamC2);
            this.tabWeighbridge2.Controls.Add(this.lblParamB2);
            this.tabWeighbridge2.Controls.Add(this.lblParamA2);
            this.tabWeighbridge2.Controls.Add(this.lblUnit2);
            this.tabWeighbridge2.Controls.Add(this.lblName2);
            this.tabWeighbridge2.Controls.Add(this.grpOptions2);
            this.tabWeighbridge2.Controls.Add(this.txtParamC2);
            this.tabWeighbridge2.Controls.Add(this.txtParamB2);
            this.tabWeighbridge2.Controls.Add(this.txtParamA2);
            this.tabWeighbridge2.Controls.Add(this.cboUnit2);
            this.tabWeighbridge2.Controls.Add(this.chkEnabled2);
            this.tabWeighbridge2.Controls.Add(this.txtName2);
            this.tabWeighbridge2.Location = new System.Drawing.Point(4, 22);
            this.tabWeighbridge2.Name = StringResources.gwx(1031636311);
            this.tabWeighbridge2.Padding = new System.Windows.Forms.Padding(3);
            this.tabWeighbridge2.Size = new System.Drawing.Size(808, 460);
            this.tabWeighbridge2.TabIndex = 1;
            this.tabWeighbridge2.Text = StringResources.gwx(1031636280);
            // 
            // btnSave2
            // 
            this.btnSave2.Location = new System.Drawing.Point(655, 363);
            this.btnSave2.Name = StringResources.gwx(1031587281);
            this.btnSave2.Size = new System.Drawing.Size(75, 28);
            this.btnSave2.TabIndex = 35;
            this.btnSave2.Text = StringResources.gwx(1031722614);
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.SaveWeighbridge_Click);
            // 
            // lblParamC2
            // 
            this.lblParamC2.AutoSize = true;
            this.lblParamC2.ForeColor = System.Drawing.Color.White;
            this.lblParamC2.Location = new System.Drawing.Point(59, 352);
            this.lblParamC2.Name = StringResources.gwx(1031636279);
            this.lblParamC2.Size = new System.Drawing.Size(53, 12);
            this.lblParamC2.TabIndex = 34;
            this.lblParamC2.Text = StringResources.gwx(1031567504);
            // 
            // lblParamB2
            // 
            this.lblParamB2.AutoSize = true;
            this.lblParamB2.ForeColor = System.Drawing.Color.White;
            this.lblParamB2.Location = new System.Drawing.Point(59, 301);
            this.lblParamB2.Name = StringResources.gwx(1031636247);
            this.lblParamB2.Size = new System.Drawing.Size(53, 12);
            this.lblParamB2.TabIndex = 33;
            this.lblParamB2.Text = StringResources.gwx(1031670680);
            // 
            // lblParamA2
            // 
            this.lblParamA2.AutoSize = true;
            this.lblParamA2.ForeColor = System.Drawing.Color.White;
            this.lblParamA2.Location = new System.Drawing.Point(59, 250);
            this.lblParamA2.Name = StringResources.gwx(1031636464);
            this.lblParamA2.Size = new System.Drawing.Size(53, 12);
            this.lblParamA2.TabIndex = 32;
            this.lblParamA2.Text = StringResources.gwx(1031670394);
            // 
            // lblUnit2
            // 
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.ForeColor = System.Drawing.Color.White;
            this.lblUnit2.Location = new System.Drawing.Point(59, 200);
            this.lblUnit2.Name = StringResources.gwx(1031636441);
            this.lblUnit2.Size = new System.Drawing.Size(53, 12);
            this.lblUnit2.TabIndex = 31;
            this.lblUnit2.Text = StringResources.gwx(1031636803);
            // 
            // lblName2
            // 
            this.lblName2.AutoSize = true;
            this.lblName2.ForeColor = System.Drawing.Color.White;
            this.lblName2.Location = new System.Drawing.Point(59, 33);
            this.lblName2.Name = StringResources.gwx(1031636425);
            this.lblName2.Size = new System.Drawing.Size(53, 12);
            this.lblName2.TabIndex = 30;
            this.lblName2.Text = StringResources.gwx(1031636760);
            // 
            // grpOptions2
            // 
            this.grpOptions2.Controls.Add(this.chkOption2_10);
            this.grpOptions2.Controls.Add(this.chkOption2_9);
            this.grpOptions2.Controls.Add(this.chkOption2_8);
            this.grpOptions2.Controls.Add(this.chkOption2_7);
            this.grpOptions2.Controls.Add(this.chkOption2_6);
            this.grpOptions2.Controls.Add(this.chkOption2_5);
            this.grpOptions2.Controls.Add(this.chkOption2_4);
            this.grpOptions2.Controls.Add(this.chkOption2_3);
            this.grpOptions2.Controls.Add(this.chkOption2_2);
            this.grpOptions2.Controls.Add(this.chkOption2_1);
            this.grpOptions2.ForeColor = System.Drawing.Color.White;
            this.grpOptions2.Location = new System.Drawing.Point(59, 61);
            this.grpOptions2.Name = StringResources.gwx(1031636401);
            this.grpOptions2.Size = new System.Drawing.Size(671, 115);
            this.grpOptions2.TabIndex = 29;
            this.grpOptions2.TabStop = false;
            this.grpOptions2.Text = StringResources.gwx(1031685100);
            // 
            // chkOption2_10
            // 
            this.chkOption2_10.AutoSize = true;
            this.chkOption2_10.ForeColor = System.Drawing.Color.White;
            this.chkOption2_10.Location = new System.Drawing.Point(552, 79);
            this.chkOption2_10.Name = StringResources.gwx(1031636379);
            this.chkOption2_10.Size = new System.Drawing.Size(78, 16);
            this.chkOption2_10.TabIndex = 11;
            this.chkOption2_10.Text = StringResources.gwx(1031636966);
            this.chkOption2_10.UseVisualStyleBackColor = true;
            // 
            // chkOption2_9
            // 
            this.chkOption2_9.AutoSize = true;
            this.chkOption2_9.ForeColor = System.Drawing.Color.White;
            this.chkOption2_9.Location = new System.Drawing.Point(423, 79);
            this.chkOption2_9.Name = StringResources.gwx(1031636366);
            this.chkOption2_9.Size = new System.Drawing.Size(78, 16);
            this.chkOption2_9.TabIndex = 10;
            this.chkOption2_9.Text = StringResources.gwx(1031636924);
            this.chkOption2_9.UseVisualStyleBackColor = true;
            // 
            // chkOption2_8
            // 
            this.chkOption2_8.AutoSize = true;
            this.chkOption2_8.ForeColor = System.Drawing.Color.White;
            this.chkOption2_8.Location = new System.Drawing.Point(300, 79);
            this.chkOption2_8.Name = StringResources.gwx(1031636085);
            this.chkOption2_8.Size = new System.Drawing.Size(78, 16);
            this.chkOption2_8.TabIndex = 9;
            this.chkOption2_8.Text = StringResources.gwx(1031670632);
            this.chkOption2_8.UseVisualStyleBackColor = true;
            // 
            // chkOption2_7
            // 
            this.chkOption2_7.AutoSize = true;
            this.chkOption2_7.ForeColor = System.Drawing.Color.White;
            this.chkOption2_7.Location = new System.Drawing.Point(178, 79);
            this.chkOption2_7.Name = StringResources.gwx(1031636056);
            this.chkOption2_7.Size = new System.Drawing.Size(78, 16);
            this.chkOption2_7.TabIndex = 8;
            this.chkOption2_7.Text = StringResources.gwx(1031670649);
            this.chkOption2_7.UseVisualStyleBackColor = true;
            // 
            // chkOption2_6
            // 
            this.chkOption2_6.AutoSize = true;
            this.chkOption2_6.ForeColor = System.Drawing.Color.White;
            this.chkOption2_6.Location = new System.Drawing.Point(54, 79);
            this.chkOption2_6.Name = StringResources.gwx(1031636047);
            this.chkOption2_6.Size = new System.Drawing.Size(66, 16);
            this.chkOption2_6.TabIndex = 7;
            this.chkOption2_6.Text = StringResources.gwx(1031674827);
            this.chkOption2_6.UseVisualStyleBackColor = true;
            // 
            // chkOption2_5
            // 
            this.chkOption2_5.AutoSize = true;
            this.chkOption2_5.ForeColor = System.Drawing.Color.White;
            this.chkOption2_5.Location = new System.Drawing.Point(550, 28);
            this.chkOption2_5.Name = StringResources.gwx(1031636009);
            this.chkOption2_5.Size = new System.Drawing.Size(66, 16);
            this.chkOption2_5.TabIndex = 6;
            this.chkOption2_5.Text = StringResources.gwx(1031674875);
            this.chkOption2_5.UseVisualStyleBackColor = true;
            // 
            // chkOption2_4
            // 
            this.chkOption2_4.AutoSize = true;
            this.chkOption2_4.ForeColor = System.Drawing.Color.White;
            this.chkOption2_4.Location = new System.Drawing.Point(426, 28);
            this.chkOption2_4.Name = StringResources.gwx(1031635987);
            this.chkOption2_4.Size = new System.Drawing.Size(54, 16);
            this.chkOption2_4.TabIndex = 5;
            this.chkOption2_4.Text = StringResources.gwx(1031674805);
            this.chkOption2_4.UseVisualStyleBackColor = true;
            // 
            // chkOption2_3
            // 
            this.chkOption2_3.AutoSize = true;
            this.chkOption2_3.ForeColor = System.Drawing.Color.White;
            this.chkOption2_3.Location = new System.Drawing.Point(302, 28);
            this.chkOption2_3.Name = StringResources.gwx(1031635973);
            this.chkOption2_3.Size = new System.Drawing.Size(54, 16);
            this.chkOption2_3.TabIndex = 4;
            this.chkOption2_3.Text = StringResources.gwx(1031674755);
            this.chkOption2_3.UseVisualStyleBackColor = true;
            // 
            // chkOption2_2
            // 
            this.chkOption2_2.AutoSize = true;
            this.chkOption2_2.ForeColor = System.Drawing.Color.White;
            this.chkOption2_2.Location = new System.Drawing.Point(178, 28);
            this.chkOption2_2.Name = StringResources.gwx(1031636215);
            this.chkOption2_2.Size = new System.Drawing.Size(78, 16);
            this.chkOption2_2.TabIndex = 3;
            this.chkOption2_2.Text = StringResources.gwx(1031636489);
            this.chkOption2_2.UseVisualStyleBackColor = true;
            // 
            // chkOption2_1
            // 
            this.chkOption2_1.AutoSize = true;
            this.chkOption2_1.ForeColor = System.Drawing.Color.White;
            this.chkOption2_1.Location = new System.Drawing.Point(54, 28);
            this.chkOption2_1.Name = StringResources.gwx(1031636191);
            this.chkOption2_1.Size = new System.Drawing.Size(78, 16);
            this.chkOption2_1.TabIndex = 2;
            this.chkOption2_1.Text = StringResources.gwx(1031636704);
            this.chkOption2_1.UseVisualStyleBackColor = true;
            // 
            // txtParamC2
            // 
            this.txtParamC2.Location = new System.Drawing.Point(135, 348);
            this.txtParamC2.Name = StringResources.gwx(1031636167);
            this.txtParamC2.Size = new System.Drawing.Size(100, 21);
            this.txtParamC2.TabIndex = 28;
            // 
            // txtParamB2
            // 
            this.txtParamB2.Location = new System.Drawing.Point(135, 297);
            this.txtParamB2.Name = StringResources.gwx(1031636135);
            this.txtParamB2.Size = new System.Drawing.Size(100, 21);
            this.txtParamB2.TabIndex = 27;
            // 
            // txtParamA2
            // 
            this.txtParamA2.Location = new System.Drawing.Point(135, 246);
            this.txtParamA2.Name = StringResources.gwx(1031636096);
            this.txtParamA2.Size = new System.Drawing.Size(100, 21);
            this.txtParamA2.TabIndex = 26;
            // 
            // cboUnit2
            // 
            this.cboUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit2.FormattingEnabled = true;
            this.cboUnit2.Items.AddRange(new object[] {
            StringResources.gwx(1031699561),
            StringResources.gwx(1031704896)});
            this.cboUnit2.Location = new System.Drawing.Point(135, 196);
            this.cboUnit2.Name = StringResources.gwx(1031635817);
            this.cboUnit2.Size = new System.Drawing.Size(100, 20);
            this.cboUnit2.TabIndex = 25;
            // 
            // chkEnabled2
            // 
            this.chkEnabled2.AutoSize = true;
            this.chkEnabled2.ForeColor = System.Drawing.Color.White;
            this.chkEnabled2.Location = new System.Drawing.Point(259, 31);
            this.chkEnabled2.Name = StringResources.gwx(1031587310);
            this.chkEnabled2.Size = new System.Drawing.Size(48, 16);
            this.chkEnabled2.TabIndex = 24;
            this.chkEnabled2.Text = StringResources.gwx(1031726476);
            this.chkEnabled2.UseVisualStyleBackColor = true;
            // 
            // txtName2
            // 
            this.txtName2.ForeColor = System.Drawing.Color.Black;
            this.txtName2.Location = new System.Drawing.Point(135, 29);
            this.txtName2.Name = StringResources.gwx(1031635801);
            this.txtName2.Size = new System.Drawing.Size(100, 21);
            this.txtName2.TabIndex = 23;
            // 
            // tabWeighbridge3
            // 
            this.tabWeighbridge3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.tabWeighbridge3.Controls.Add(this.btnSave3);
            this.tabWeighbridge3.Controls.Add(this.lblParamC3);
            this.tabWeighbridge3.Controls.Add(this.lblParamB3);
            this.tabWeighbridge3.Controls.Add(this.lblParamA3);
            this.tabWeighbridge3.Controls.Add(this.lblUnit3);
            this.tabWeighbridge3.Controls.Add(this.lblName3);
            this.tabWeighbridge3.Controls.Add(this.grpOptions3);
            this.tabWeighbridge3.Controls.Add(this.txtParamC3);
            this.tabWeighbridge3.Controls.Add(this.txtParamB3);
            this.tabWeighbridge3.Controls.Add(this.txtParamA3);
            this.tabWeighbridge3.Controls.Add(this.cboUnit3);
            this.tabWeighbridge3.Controls.Add(this.chkEnabled3);
            this.tabWeighbridge3.Controls.Add(this.txtName3);
            this.tabWeighbridge3.Location = new System.Drawing.Point(4, 22);
            this.tabWeighbridge3.Name = StringResources.gwx(1031635777);
            this.tabWeighbridge3.Padding = new System.Windows.Forms.Padding(3);
            this.tabWeighbridge3.Size = new System.Drawing.Size(808, 460);
            this.tabWeighbridge3.TabIndex = 2;
            this.tabWeighbridge3.Text = StringResources.gwx(1031635762);
            // 
            // btnSave3
            // 
            this.btnSave3.Location = new System.Drawing.Point(655, 364);
            this.btnSave3.Name = StringResources.gwx(1031583976);
            this.btnSave3.Size = new System.Drawing.Size(75, 27);
            this.btnSave3.TabIndex = 35;
            this.btnSave3.Text = StringResources.gwx(1031722614);
            this.btnSave3.UseVisualStyleBackColor = true;
            this.btnSave3.Click += new System.EventHandler(this.SaveWeighbridge_Click);
            // 
            // lblParamC3
            // 
            this.lblParamC3.AutoSize = true;
            this.lblParamC3.ForeColor = System.Drawing.Color.White;
            this.lblParamC3.Location = new System.Drawing.Point(59, 352);
            this.lblParamC3.Name = StringResources.gwx(1031635745);
            this.lblParamC3.Size = new System.Drawing.Size(53, 12);
            this.lblParamC3.TabIndex = 34;
            this.lblParamC3.Text = StringResources.gwx(1031567504);
            // 
            // lblParamB3
            // 
            this.lblParamB3.AutoSize = true;
            this.lblParamB3.ForeColor = System.Drawing.Color.White;
            this.lblParamB3.Location = new System.Drawing.Point(59, 301);
            this.lblParamB3.Name = StringResources.gwx(1031635713);
            this.lblParamB3.Size = new System.Drawing.Size(53, 12);
            this.lblParamB3.TabIndex = 33;
            this.lblParamB3.Text = StringResources.gwx(1031670680);
            // 
            // lblParamA3
            // 
            this.lblParamA3.AutoSize = true;
            this.lblParamA3.ForeColor = System.Drawing.Color.White;
            this.lblParamA3.Location = new System.Drawing.Point(59, 250);
            this.lblParamA3.Name = StringResources.gwx(1031635946);
            this.lblParamA3.Size = new System.Drawing.Size(53, 12);
            this.lblParamA3.TabIndex = 32;
            this.lblParamA3.Text = StringResources.gwx(1031670394);
            // 
            // lblUnit3
            // 
            this.lblUnit3.AutoSize = true;
            this.lblUnit3.ForeColor = System.Drawing.Color.White;
            this.lblUnit3.Location = new System.Drawing.Point(59, 200);
            this.lblUnit3.Name = StringResources.gwx(1031635923);
            this.lblUnit3.Size = new System.Drawing.Size(53, 12);
            this.lblUnit3.TabIndex = 31;
            this.lblUnit3.Text = StringResources.gwx(1031636803);
            // 
            // lblName3
            // 
            this.lblName3.AutoSize = true;
            this.lblName3.ForeColor = System.Drawing.Color.White;
            this.lblName3.Location = new System.Drawing.Point(59, 33);
            this.lblName3.Name = StringResources.gwx(1031635907);
            this.lblName3.Size = new System.Drawing.Size(53, 12);
            this.lblName3.TabIndex = 30;
            this.lblName3.Text = StringResources.gwx(1031636760);
            // 
            // grpOptions3
            // 
            this.grpOptions3.Controls.Add(this.chkOption3_10);
            this.grpOptions3.Controls.Add(this.chkOption3_9);
            this.grpOptions3.Controls.Add(this.chkOption3_8);
            this.grpOptions3.Controls.Add(this.chkOption3_7);
            this.grpOptions3.Controls.Add(this.chkOption3_6);
            this.grpOptions3.Controls.Add(this.chkOption3_5);
            this.grpOptions3.Controls.Add(this.chkOption3_4);
            this.grpOptions3.Controls.Add(this.chkOption3_3);
            this.grpOptions3.Controls.Add(this.chkOption3_2);
            this.grpOptions3.Controls.Add(this.chkOption3_1);
            this.grpOptions3.ForeColor = System.Drawing.Color.White;
            this.grpOptions3.Location = new System.Drawing.Point(59, 61);
            this.grpOptions3.Name = StringResources.gwx(1031635883);
            this.grpOptions3.Size = new System.Drawing.Size(671, 115);
            this.grpOptions3.TabIndex = 29;
            this.grpOptions3.TabStop = false;
            this.grpOptions3.Text = StringResources.gwx(1031685100);
            // 
            // chkOption3_10
            // 
            this.chkOption3_10.AutoSize = true;
            this.chkOption3_10.ForeColor = System.Drawing.Color.White;
            this.chkOption3_10.Location = new System.Drawing.Point(552, 79);
            this.chkOption3_10.Name = StringResources.gwx(1031635861);
            this.chkOption3_10.Size = new System.Drawing.Size(78, 16);
            this.chkOption3_10.TabIndex = 11;
            this.chkOption3_10.Text = StringResources.gwx(1031636966);
            this.chkOption3_10.UseVisualStyleBackColor = true;
            // 
            // chkOption3_9
            // 
            this.chkOption3_9.AutoSize = true;
            this.chkOption3_9.ForeColor = System.Drawing.Color.White;
            this.chkOption3_9.Location = new System.Drawing.Point(423, 79);
            this.chkOption3_9.Name = StringResources.gwx(1031635576);
            this.chkOption3_9.Size = new System.Drawing.Size(78, 16);
            this.chkOption3_9.TabIndex = 10;
            this.chkOption3_9.Text = StringResources.gwx(1031636924);
            this.chkOption3_9.UseVisualStyleBackColor = true;
            // 
            // chkOption3_8
            // 
            this.chkOption3_8.AutoSize = true;
            this.chkOption3_8.ForeColor = System.Drawing.Color.White;
            this.chkOption3_8.Location = new System.Drawing.Point(300, 79);
            this.chkOption3_8.Name = StringResources.gwx(1031635567);
            this.chkOption3_8.Size = new System.Drawing.Size(78, 16);
            this.chkOption3_8.TabIndex = 9;
            this.chkOption3_8.Text = StringResources.gwx(1031670632);
            this.chkOption3_8.UseVisualStyleBackColor = true;
            // 
            // chkOption3_7
            // 
            this.chkOption3_7.AutoSize = true;
            this.chkOption3_7.ForeColor = System.Drawing.Color.White;
            this.chkOption3_7.Location = new System.Drawing.Point(178, 79);
            this.chkOption3_7.Name = StringResources.gwx(1031635538);
            this.chkOption3_7.Size = new System.Drawing.Size(78, 16);
            this.chkOption3_7.TabIndex = 8;
            this.chkOption3_7.Text = StringResources.gwx(1031670649);
            this.chkOption3_7.UseVisualStyleBackColor = true;
            // 
            // chkOption3_6
            // 
            this.chkOption3_6.AutoSize = true;
            this.chkOption3_6.ForeColor = System.Drawing.Color.White;
            this.chkOption3_6.Location = new System.Drawing.Point(54, 79);
            this.chkOption3_6.Name = StringResources.gwx(1031635513);
            this.chkOption3_6.Size = new System.Drawing.Size(66, 16);
            this.chkOption3_6.TabIndex = 7;
            this.chkOption3_6.Text = StringResources.gwx(1031674827);
            this.chkOption3_6.UseVisualStyleBackColor = true;
            // 
            // chkOption3_5
            // 
            this.chkOption3_5.AutoSize = true;
            this.chkOption3_5.ForeColor = System.Drawing.Color.White;
            this.chkOption3_5.Location = new System.Drawing.Point(550, 28);
            this.chkOption3_5.Name = StringResources.gwx(1031635491);
            this.chkOption3_5.Size = new System.Drawing.Size(66, 16);
            this.chkOption3_5.TabIndex = 6;
            this.chkOption3_5.Text = StringResources.gwx(1031674875);
            this.chkOption3_5.UseVisualStyleBackColor = true;
            // 
            // chkOption3_4
            // 
            this.chkOption3_4.AutoSize = true;
            this.chkOption3_4.ForeColor = System.Drawing.Color.White;
            this.chkOption3_4.Location = new System.Drawing.Point(426, 28);
            this.chkOption3_4.Name = StringResources.gwx(1031635469);
            this.chkOption3_4.Size = new System.Drawing.Size(54, 16);
            this.chkOption3_4.TabIndex = 5;
            this.chkOption3_4.Text = StringResources.gwx(1031674805);
            this.chkOption3_4.UseVisualStyleBackColor = true;
            // 
            // chkOption3_3
            // 
            this.chkOption3_3.AutoSize = true;
            this.chkOption3_3.ForeColor = System.Drawing.Color.White;
            this.chkOption3_3.Location = new System.Drawing.Point(302, 28);
            this.chkOption3_3.Name = StringResources.gwx(1031635711);
            this.chkOption3_3.Size = new System.Drawing.Size(54, 16);
            this.chkOption3_3.TabIndex = 4;
            this.chkOption3_3.Text = StringResources.gwx(1031674755);
            this.chkOption3_3.UseVisualStyleBackColor = true;
            // 
            // chkOption3_2
            // 
            this.chkOption3_2.AutoSize = true;
            this.chkOption3_2.ForeColor = System.Drawing.Color.White;
            this.chkOption3_2.Location = new System.Drawing.Point(178, 28);
            this.chkOption3_2.Name = StringResources.gwx(1031635681);
            this.chkOption3_2.Size = new System.Drawing.Size(78, 16);
            this.chkOption3_2.TabIndex = 3;
            this.chkOption3_2.Text = StringResources.gwx(1031636489);
            this.chkOption3_2.UseVisualStyleBackColor = true;
            // 
            // chkOption3_1
            // 
            this.chkOption3_1.AutoSize = true;
            this.chkOption3_1.ForeColor = System.Drawing.Color.White;
            this.chkOption3_1.Location = new System.Drawing.Point(54, 28);
            this.chkOption3_1.Name = StringResources.gwx(1031635657);
            this.chkOption3_1.Size = new System.Drawing.Size(78, 16);
            this.chkOption3_1.TabIndex = 2;
            this.chkOption3_1.Text = StringResources.gwx(1031636704);
            this.chkOption3_1.UseVisualStyleBackColor = true;
            // 
            // txtParamC3
            // 
            this.txtParamC3.Location = new System.Drawing.Point(135, 348);
            this.txtParamC3.Name = StringResources.gwx(1031635633);
            this.txtParamC3.Size = new System.Drawing.Size(100, 21);
            this.txtParamC3.TabIndex = 28;
            // 
            // txtParamB3
            // 
            this.txtParamB3.Location = new System.Drawing.Point(135, 297);
            this.txtParamB3.Name = StringResources.gwx(1031635601);
            this.txtParamB3.Size = new System.Drawing.Size(100, 21);
            this.txtParamB3.TabIndex = 27;
            // 
            // txtParamA3
            // 
            this.txtParamA3.Location = new System.Drawing.Point(135, 246);
            this.txtParamA3.Name = StringResources.gwx(1031635322);
            this.txtParamA3.Size = new System.Drawing.Size(100, 21);
            this.txtParamA3.TabIndex = 26;
            // 
            // cboUnit3
            // 
            this.cboUnit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit3.FormattingEnabled = true;
            this.cboUnit3.Items.AddRange(new object[] {
            StringResources.gwx(1031699561),
            StringResources.gwx(1031704896)});
            this.cboUnit3.Location = new System.Drawing.Point(135, 196);
            this.cboUnit3.Name = StringResources.gwx(1031635299);
            this.cboUnit3.Size = new System.Drawing.Size(100, 20);
            this.cboUnit3.TabIndex = 25;
            // 
            // chkEnabled3
            // 
            this.chkEnabled3.AutoSize = true;
            this.chkEnabled3.ForeColor = System.Drawing.Color.White;
            this.chkEnabled3.Location = new System.Drawing.Point(259, 31);
            this.chkEnabled3.Name = StringResources.gwx(1031583993);
            this.chkEnabled3.Size = new System.Drawing.Size(48, 16);
            this.chkEnabled3.TabIndex = 24;
            this.chkEnabled3.Text = StringResources.gwx(1031726476);
            this.chkEnabled3.UseVisualStyleBackColor = true;
            // 
            // txtName3
            // 
            this.txtName3.ForeColor = System.Drawing.Color.Black;
            this.txtName3.Location = new System.Drawing.Point(135, 29);
            this.txtName3.Name = StringResources.gwx(1031635283);
            this.txtName3.Size = new System.Drawing.Size(100, 21);
            this.txtName3.TabIndex = 23;
            // 
            // tabWeighbridge4
            // 
            this.tabWeighbridge4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.tabWeighbridge4.Controls.Add(this.btnSave4);
            this.tabWeighbridge4.Controls.Add(this.lblParamC4);
            this.tabWeighbridge4.Controls.Add(this.lblParamB4);
            this.tabWeighbridge4.Controls.Add(this.lblParamA4);
            this.tabWeighbridge4.Controls.Add(this.lblUnit4);
            this.tabWeighbridge4.Controls.Add(this.lblName4);
            this.tabWeighbridge4.Controls.Add(this.grpOptions4);
            this.tabWeighbridge4.Controls.Add(this.txtParamC4);
            this.tabWeighbridge4.Controls.Add(this.txtParamB4);
            this.tabWeighbridge4.Controls.Add(this.txtParamA4);
            this.tabWeighbridge4.Controls.Add(this.cboUnit4);
            this.tabWeighbridge4.Controls.Add(this.chkEnabled4);
            this.tabWeighbridge4.Controls.Add(this.txtName4);
            this.tabWeighbridge4.Location = new System.Drawing.Point(4, 22);
            this.tabWeighbridge4.Name = StringResources.gwx(1031635259);
            this.tabWeighbridge4.Padding = new System.Windows.Forms.Padding(3);
            this.tabWeighbridge4.Size = new System.Drawing.Size(808, 460);
            this.tabWeighbridge4.TabIndex = 3;
            this.tabWeighbridge4.Text = StringResources.gwx(1031635244);
            // 
            // btnSave4
            // 
            this.btnSave4.Location = new System.Drawing.Point(655, 363);
            this.btnSave4.Name = StringResources.gwx(1031584596);
            this.btnSave4.Size = new System.Drawing.Size(75, 28);
            this.btnSave4.TabIndex = 35;
            this.btnSave4.Text = StringResources.gwx(1031722614);
            this.btnSave4.UseVisualStyleBackColor = true;
            this.btnSave4.Click += new System.EventHandler(this.SaveWeighbridge_Click);
            // 
            // lblParamC4
            // 
            this.lblParamC4.AutoSize = true;
            this.lblParamC4.ForeColor = System.Drawing.Color.White;
            this.lblParamC4.Location = new System.Drawing.Point(59, 352);
            this.lblParamC4.Name = StringResources.gwx(1031635227);
            this.lblParamC4.Size = new System.Drawing.Size(53, 12);
            this.lblParamC4.TabIndex = 34;
            this.lblParamC4.Text = StringResources.gwx(1031567504);
            // 
            // lblParamB4
            // 
            this.lblParamB4.AutoSize = true;
            this.lblParamB4.ForeColor = System.Drawing.Color.White;
            this.lblParamB4.Location = new System.Drawing.Point(59, 301);
            this.lblParamB4.Name = StringResources.gwx(1031635451);
            this.lblParamB4.Size = new System.Drawing.Size(53, 12);
            this.lblParamB4.TabIndex = 33;
            this.lblParamB4.Text = StringResources.gwx(1031670680);
            // 
            // lblParamA4
            // 
            this.lblParamA4.AutoSize = true;
            this.lblParamA4.ForeColor = System.Drawing.Color.White;
            this.lblParamA4.Location = new System.Drawing.Point(59, 250);
            this.lblParamA4.Name = StringResources.gwx(1031635428);
            this.lblParamA4.Size = new System.Drawing.Size(53, 12);
            this.lblParamA4.TabIndex = 32;
            this.lblParamA4.Text = StringResources.gwx(1031670394);
            // 
            // lblUnit4
            // 
            this.lblUnit4.AutoSize = true;
            this.lblUnit4.ForeColor = System.Drawing.Color.White;
            this.lblUnit4.Location = new System.Drawing.Point(59, 200);
            this.lblUnit4.Name = StringResources.gwx(1031635405);
            this.lblUnit4.Size = new System.Drawing.Size(53, 12);
            this.lblUnit4.TabIndex = 31;
            this.lblUnit4.Text = StringResources.gwx(1031636803);
            // 
            // lblName4
            // 
            this.lblName4.AutoSize = true;
            this.lblName4.ForeColor = System.Drawing.Color.White;
            this.lblName4.Location = new System.Drawing.Point(59, 33);
            this.lblName4.Name = StringResources.gwx(1031635389);
            this.lblName4.Size = new System.Drawing.Size(53, 12);
            this.lblName4.TabIndex = 30;
            this.lblName4.Text = StringResources.gwx(1031636760);
            // 
            // grpOptions4
            // 
            this.grpOptions4.Controls.Add(this.chkOption4_10);
            this.grpOptions4.Controls.Add(this.chkOption4_9);
            this.grpOptions4.Controls.Add(this.chkOption4_8);
            this.grpOptions4.Controls.Add(this.chkOption4_7);
            this.grpOptions4.Controls.Add(this.chkOption4_6);
            this.grpOptions4.Controls.Add(this.chkOption4_5);
            this.grpOptions4.Controls.Add(this.chkOption4_4);
            this.grpOptions4.Controls.Add(this.chkOption4_3);
            this.grpOptions4.Controls.Add(this.chkOption4_2);
            this.grpOptions4.Controls.Add(this.chkOption4_1);
            this.grpOptions4.ForeColor = System.Drawing.Color.White;
            this.grpOptions4.Location = new System.Drawing.Point(59, 61);
            this.grpOptions4.Name = StringResources.gwx(1031635365);
            this.grpOptions4.Size = new System.Drawing.Size(671, 115);
            this.grpOptions4.TabIndex = 29;
            this.grpOptions4.TabStop = false;
            this.grpOptions4.Text = StringResources.gwx(1031685100);
            // 
            // chkOption4_10
            // 
            this.chkOption4_10.AutoSize = true;
            this.chkOption4_10.ForeColor = System.Drawing.Color.White;
            this.chkOption4_10.Location = new System.Drawing.Point(552, 79);
            this.chkOption4_10.Name = StringResources.gwx(1031635343);
            this.chkOption4_10.Size = new System.Drawing.Size(78, 16);
            this.chkOption4_10.TabIndex = 11;
            this.chkOption4_10.Text = StringResources.gwx(1031636966);
            this.chkOption4_10.UseVisualStyleBackColor = true;
            // 
            // chkOption4_9
            // 
            this.chkOption4_9.AutoSize = true;
            this.chkOption4_9.ForeColor = System.Drawing.Color.White;
            this.chkOption4_9.Location = new System.Drawing.Point(423, 79);
            this.chkOption4_9.Name = StringResources.gwx(1031635058);
            this.chkOption4_9.Size = new System.Drawing.Size(78, 16);
            this.chkOption4_9.TabIndex = 10;
            this.chkOption4_9.Text = StringResources.gwx(1031636924);
            this.chkOption4_9.UseVisualStyleBackColor = true;
            // 
            // chkOption4_8
            // 
            this.chkOption4_8.AutoSize = true;
            this.chkOption4_8.ForeColor = System.Drawing.Color.White;
            this.chkOption4_8.Location = new System.Drawing.Point(300, 79);
            this.chkOption4_8.Name = StringResources.gwx(1031635033);
            this.chkOption4_8.Size = new System.Drawing.Size(78, 16);
            this.chkOption4_8.TabIndex = 9;
            this.chkOption4_8.Text = StringResources.gwx(1031670632);
            this.chkOption4_8.UseVisualStyleBackColor = true;
            // 
            // chkOption4_7
            // 
            this.chkOption4_7.AutoSize = true;
            this.chkOption4_7.ForeColor = System.Drawing.Color.White;
            this.chkOption4_7.Location = new System.Drawing.Point(178, 79);
            this.chkOption4_7.Name = StringResources.gwx(1031635020);
            this.chkOption4_7.Size = new System.Drawing.Size(78, 16);
            this.chkOption4_7.TabIndex = 8;
            this.chkOption4_7.Text = StringResources.gwx(1031670649);
            this.chkOption4_7.UseVisualStyleBackColor = true;
            // 
            // chkOption4_6
            // 
            this.chkOption4_6.AutoSize = true;
            this.chkOption4_6.ForeColor = System.Drawing.Color.White;
            this.chkOption4_6.Location = new System.Drawing.Point(54, 79);
            this.chkOption4_6.Name = StringResources.gwx(1031634995);
            this.chkOption4_6.Size = new System.Drawing.Size(66, 16);
            this.chkOption4_6.TabIndex = 7;
            this.chkOption4_6.Text = StringResources.gwx(1031674827);
            this.chkOption4_6.UseVisualStyleBackColor = true;
            // 
            // chkOption4_5
            // 
            this.chkOption4_5.AutoSize = true;
            this.chkOption4_5.ForeColor = System.Drawing.Color.White;
            this.chkOption4_5.Location = new System.Drawing.Point(550, 28);
            this.chkOption4_5.Name = StringResources.gwx(1031634973);
            this.chkOption4_5.Size = new System.Drawing.Size(66, 16);
            this.chkOption4_5.TabIndex = 6;
            this.chkOption4_5.Text = StringResources.gwx(1031674875);
            this.chkOption4_5.UseVisualStyleBackColor = true;
            // 
            // chkOption4_4
            // 
            this.chkOption4_4.AutoSize = true;
            this.chkOption4_4.ForeColor = System.Drawing.Color.White;
            this.chkOption4_4.Location = new System.Drawing.Point(426, 28);
            this.chkOption4_4.Name = StringResources.gwx(1031634951);
            this.chkOption4_4.Size = new System.Drawing.Size(54, 16);
            this.chkOption4_4.TabIndex = 5;
            this.chkOption4_4.Text = StringResources.gwx(1031674805);
            this.chkOption4_4.UseVisualStyleBackColor = true;
            // 
            // chkOption4_3
            // 
            this.chkOption4_3.AutoSize = true;
            this.chkOption4_3.ForeColor = System.Drawing.Color.White;
            this.chkOption4_3.Location = new System.Drawing.Point(302, 28);
            this.chkOption4_3.Name = StringResources.gwx(1031635177);
            this.chkOption4_3.Size = new System.Drawing.Size(54, 16);
            this.chkOption4_3.TabIndex = 4;
            this.chkOption4_3.Text = StringResources.gwx(1031674755);
            this.chkOption4_3.UseVisualStyleBackColor = true;
            // 
            // chkOption4_2
            // 
            this.chkOption4_2.AutoSize = true;
            this.chkOption4_2.ForeColor = System.Drawing.Color.White;
            this.chkOption4_2.Location = new System.Drawing.Point(178, 28);
            this.chkOption4_2.Name = StringResources.gwx(1031635163);
            this.chkOption4_2.Size = new System.Drawing.Size(78, 16);
            this.chkOption4_2.TabIndex = 3;
            this.chkOption4_2.Text = StringResources.gwx(1031636489);
            this.chkOption4_2.UseVisualStyleBackColor = true;
            // 
            // chkOption4_1
            // 
            this.chkOption4_1.AutoSize = true;
            this.chkOption4_1.ForeColor = System.Drawing.Color.White;
            this.chkOption4_1.Location = new System.Drawing.Point(54, 28);
            this.chkOption4_1.Name = StringResources.gwx(1031635139);
            this.chkOption4_1.Size = new System.Drawing.Size(78, 16);
            this.chkOption4_1.TabIndex = 2;
            this.chkOption4_1.Text = StringResources.gwx(1031636704);
            this.chkOption4_1.UseVisualStyleBackColor = true;
            // 
            // txtParamC4
            // 
            this.txtParamC4.Location = new System.Drawing.Point(135, 348);
            this.txtParamC4.Name = StringResources.gwx(1031635115);
            this.txtParamC4.Size = new System.Drawing.Size(100, 21);
            this.txtParamC4.TabIndex = 28;
            // 
            // txtParamB4
            // 
            this.txtParamB4.Location = new System.Drawing.Point(135, 297);
            this.txtParamB4.Name = StringResources.gwx(1031635083);
            this.txtParamB4.Size = new System.Drawing.Size(100, 21);
            this.txtParamB4.TabIndex = 27;
            // 
            // txtParamA4
            // 
            this.txtParamA4.Location = new System.Drawing.Point(135, 246);
            this.txtParamA4.Name = StringResources.gwx(1031638900);
            this.txtParamA4.Size = new System.Drawing.Size(100, 21);
            this.txtParamA4.TabIndex = 26;
            // 
            // cboUnit4
            // 
            this.cboUnit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit4.FormattingEnabled = true;
            this.cboUnit4.Items.AddRange(new object[] {
            StringResources.gwx(1031699561),
            StringResources.gwx(1031704896)});
            this.cboUnit4.Location = new System.Drawing.Point(135, 196);
            this.cboUnit4.Name = StringResources.gwx(1031638877);
            this.cboUnit4.Size = new System.Drawing.Size(100, 20);
            this.cboUnit4.TabIndex = 25;
            // 
            // chkEnabled4
            // 
            this.chkEnabled4.AutoSize = true;
            this.chkEnabled4.ForeColor = System.Drawing.Color.White;
            this.chkEnabled4.Location = new System.Drawing.Point(259, 31);
            this.chkEnabled4.Name = StringResources.gwx(1031584613);
            this.chkEnabled4.Size = new System.Drawing.Size(48, 16);
            this.chkEnabled4.TabIndex = 24;
            this.chkEnabled4.Text = StringResources.gwx(1031726476);
            this.chkEnabled4.UseVisualStyleBackColor = true;
            // 
            // txtName4
            // 
            this.txtName4.ForeColor = System.Drawing.Color.Black;
            this.txtName4.Location = new System.Drawing.Point(135, 29);
            this.txtName4.Name = StringResources.gwx(1031638861);
            this.txtName4.Size = new System.Drawing.Size(100, 21);
            this.txtName4.TabIndex = 23;
            // 
            // tabConditions
            // 
            this.tabConditions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.tabConditions.Controls.Add(this.grpStable);
            this.tabConditions.Controls.Add(this.grpGoDown);
            this.tabConditions.Controls.Add(this.grpGoUp);
            this.tabConditions.Location = new System.Drawing.Point(4, 22);
            this.tabConditions.Name = StringResources.gwx(1031568817);
            this.tabConditions.Padding = new System.Windows.Forms.Padding(3);
            this.tabConditions.Size = new System.Drawing.Size(808, 460);
            this.tabConditions.TabIndex = 4;
            this.tabConditions.Text = StringResources.gwx(1031638837);
            // 
            // grpStable
            // 
            this.grpStable.Controls.Add(this.btnSaveStable);
            this.grpStable.Controls.Add(this.txtStableTime);
            this.grpStable.Controls.Add(this.lblStableUnit);
            this.grpStable.Controls.Add(this.lblStableTime);
            this.grpStable.ForeColor = System.Drawing.Color.White;
            this.grpStable.Location = new System.Drawing.Point(23, 289);
            this.grpStable.Name = StringResources.gwx(1031638810);
            this.grpStable.Size = new System.Drawing.Size(748, 121);
            this.grpStable.TabIndex = 6;
            this.grpStable.TabStop = false;
            this.grpStable.Text = StringResources.gwx(1031638799);
            // 
            // btnSaveStable
            // 
            this.btnSaveStable.ForeColor = System.Drawing.Color.Black;
            this.btnSaveStable.Location = new System.Drawing.Point(640, 25);
            this.btnSaveStable.Name = StringResources.gwx(1031639032);
            this.btnSaveStable.Size = new System.Drawing.Size(87, 78);
            this.btnSaveStable.TabIndex = 22;
            this.btnSaveStable.Text = StringResources.gwx(1031726338);
            this.btnSaveStable.UseVisualStyleBackColor = true;
            this.btnSaveStable.Click += new System.EventHandler(this.SaveStableTime_Click);
            // 
            // txtStableTime
            // 
            this.txtStableTime.Location = new System.Drawing.Point(106, 47);
            this.txtStableTime.Name = StringResources.gwx(1031639009);
            this.txtStableTime.Size = new System.Drawing.Size(46, 21);
            this.txtStableTime.TabIndex = 2;
            // 
            // lblStableUnit
            // 
            this.lblStableUnit.AutoSize = true;
            this.lblStableUnit.Location = new System.Drawing.Point(154, 51);
            this.lblStableUnit.Name = StringResources.gwx(1031638996);
            this.lblStableUnit.Size = new System.Drawing.Size(53, 12);
            this.lblStableUnit.TabIndex = 1;
            this.lblStableUnit.Text = StringResources.gwx(1031638970);
            // 
            // lblStableTime
            // 
            this.lblStableTime.AutoSize = true;
            this.lblStableTime.Location = new System.Drawing.Point(51, 51);
            this.lblStableTime.Name = StringResources.gwx(1031638955);
            this.lblStableTime.Size = new System.Drawing.Size(53, 12);
            this.lblStableTime.TabIndex = 0;
            this.lblStableTime.Text = StringResources.gwx(1031638929);
            // 
            // grpGoDown
            // 
            this.grpGoDown.Controls.Add(this.btnSaveGoDown);
            this.grpGoDown.Controls.Add(this.cboDown3_3);
            this.grpGoDown.Controls.Add(this.chkDown3);
            this.grpGoDown.Controls.Add(this.cboDown3_2);
            this.grpGoDown.Controls.Add(this.chkDown1);
            this.grpGoDown.Controls.Add(this.cboDown3_1);
            this.grpGoDown.Controls.Add(this.chkDown2);
            this.grpGoDown.Controls.Add(this.cboDown2_3);
            this.grpGoDown.Controls.Add(this.cboDown1_1);
            this.grpGoDown.Controls.Add(this.cboDown2_2);
            this.grpGoDown.Controls.Add(this.cboDown2_1);
            this.grpGoDown.Controls.Add(this.cboDown1_2);
            this.grpGoDown.Controls.Add(this.cboDown1_3);
            this.grpGoDown.ForeColor = System.Drawing.Color.White;
            this.grpGoDown.Location = new System.Drawing.Point(23, 152);
            this.grpGoDown.Name = StringResources.gwx(1031638926);
            this.grpGoDown.Size = new System.Drawing.Size(748, 121);
            this.grpGoDown.TabIndex = 1;
            this.grpGoDown.TabStop = false;
            this.grpGoDown.Text = StringResources.gwx(1031638642);
            // 
            // btnSaveGoDown
            // 
            this.btnSaveGoDown.ForeColor = System.Drawing.Color.Black;
            this.btnSaveGoDown.Location = new System.Drawing.Point(640, 25);
            this.btnSaveGoDown.Name = StringResources.gwx(1031638631);
            this.btnSaveGoDown.Size = new System.Drawing.Size(87, 78);
            this.btnSaveGoDown.TabIndex = 13;
            this.btnSaveGoDown.Text = StringResources.gwx(1031726338);
            this.btnSaveGoDown.UseVisualStyleBackColor = true;
            this.btnSaveGoDown.Click += new System.EventHandler(this.SaveGoDown_Click);
            // 
            // cboDown3_3
            // 
            this.cboDown3_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDown3_3.FormattingEnabled = true;
            this.cboDown3_3.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638600),
            StringResources.gwx(1031638573),
            StringResources.gwx(1031638546),
            StringResources.gwx(1031638773)});
            this.cboDown3_3.Location = new System.Drawing.Point(469, 84);
            this.cboDown3_3.Name = StringResources.gwx(1031638742);
            this.cboDown3_3.Size = new System.Drawing.Size(156, 20);
            this.cboDown3_3.TabIndex = 21;
            // 
            // chkDown3
            // 
            this.chkDown3.AutoSize = true;
            this.chkDown3.Location = new System.Drawing.Point(19, 88);
            this.chkDown3.Name = StringResources.gwx(1031638711);
            this.chkDown3.Size = new System.Drawing.Size(60, 16);
            this.chkDown3.TabIndex = 5;
            this.chkDown3.Text = StringResources.gwx(1031638686);
            this.chkDown3.UseVisualStyleBackColor = true;
            // 
            // cboDown3_2
            // 
            this.cboDown3_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDown3_2.FormattingEnabled = true;
            this.cboDown3_2.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638600),
            StringResources.gwx(1031638573),
            StringResources.gwx(1031638546),
            StringResources.gwx(1031638773)});
            this.cboDown3_2.Location = new System.Drawing.Point(275, 84);
            this.cboDown3_2.Name = StringResources.gwx(1031638669);
            this.cboDown3_2.Size = new System.Drawing.Size(156, 20);
            this.cboDown3_2.TabIndex = 20;
            // 
            // chkDown1
            // 
            this.chkDown1.AutoSize = true;
            this.chkDown1.Location = new System.Drawing.Point(19, 30);
            this.chkDown1.Name = StringResources.gwx(1031638378);
            this.chkDown1.Size = new System.Drawing.Size(60, 16);
            this.chkDown1.TabIndex = 3;
            this.chkDown1.Text = StringResources.gwx(1031638357);
            this.chkDown1.UseVisualStyleBackColor = true;
            // 
            // cboDown3_1
            // 
            this.cboDown3_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDown3_1.FormattingEnabled = true;
            this.cboDown3_1.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638600),
            StringResources.gwx(1031638573),
            StringResources.gwx(1031638546),
            StringResources.gwx(1031638773)});
            this.cboDown3_1.Location = new System.Drawing.Point(87, 86);
            this.cboDown3_1.Name = StringResources.gwx(1031638336);
            this.cboDown3_1.Size = new System.Drawing.Size(156, 20);
            this.cboDown3_1.TabIndex = 19;
            // 
            // chkDown2
            // 
            this.chkDown2.AutoSize = true;
            this.chkDown2.Location = new System.Drawing.Point(19, 59);
            this.chkDown2.Name = StringResources.gwx(1031638305);
            this.chkDown2.Size = new System.Drawing.Size(60, 16);
            this.chkDown2.TabIndex = 4;
            this.chkDown2.Text = StringResources.gwx(1031638280);
            this.chkDown2.UseVisualStyleBackColor = true;
            // 
            // cboDown2_3
            // 
            this.cboDown2_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDown2_3.FormattingEnabled = true;
            this.cboDown2_3.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638600),
            StringResources.gwx(1031638573),
            StringResources.gwx(1031638546),
            StringResources.gwx(1031638773)});
            this.cboDown2_3.Location = new System.Drawing.Point(469, 55);
            this.cboDown2_3.Name = StringResources.gwx(1031638279);
            this.cboDown2_3.Size = new System.Drawing.Size(156, 20);
            this.cboDown2_3.TabIndex = 18;
            // 
            // cboDown1_1
            // 
            this.cboDown1_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDown1_1.FormattingEnabled = true;
            this.cboDown1_1.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638600),
            StringResources.gwx(1031638573),
            StringResources.gwx(1031638546),
            StringResources.gwx(1031638773)});
            this.cboDown1_1.Location = new System.Drawing.Point(87, 28);
            this.cboDown1_1.Name = StringResources.gwx(1031638500);
            this.cboDown1_1.Size = new System.Drawing.Size(156, 20);
            this.cboDown1_1.TabIndex = 13;
            // 
            // cboDown2_2
            // 
            this.cboDown2_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDown2_2.FormattingEnabled = true;
            this.cboDown2_2.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638600),
            StringResources.gwx(1031638573),
            StringResources.gwx(1031638546),
            StringResources.gwx(1031638773)});
            this.cboDown2_2.Location = new System.Drawing.Point(275, 55);
            this.cboDown2_2.Name = StringResources.gwx(1031638469);
            this.cboDown2_2.Size = new System.Drawing.Size(156, 20);
            this.cboDown2_2.TabIndex = 17;
            // 
            // cboDown2_1
            // 
            this.cboDown2_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDown2_1.FormattingEnabled = true;
            this.cboDown2_1.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638600),
            StringResources.gwx(1031638573),
            StringResources.gwx(1031638546),
            StringResources.gwx(1031638773)});
            this.cboDown2_1.Location = new System.Drawing.Point(87, 57);
            this.cboDown2_1.Name = StringResources.gwx(1031638434);
            this.cboDown2_1.Size = new System.Drawing.Size(156, 20);
            this.cboDown2_1.TabIndex = 16;
            // 
            // cboDown1_2
            // 
            this.cboDown1_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDown1_2.FormattingEnabled = true;
            this.cboDown1_2.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638600),
            StringResources.gwx(1031638573),
            StringResources.gwx(1031638546),
            StringResources.gwx(1031638773)});
            this.cboDown1_2.Location = new System.Drawing.Point(275, 26);
            this.cboDown1_2.Name = StringResources.gwx(1031638403);
            this.cboDown1_2.Size = new System.Drawing.Size(156, 20);
            this.cboDown1_2.TabIndex = 14;
            // 
            // cboDown1_3
            // 
            this.cboDown1_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDown1_3.FormattingEnabled = true;
            this.cboDown1_3.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638600),
            StringResources.gwx(1031638573),
            StringResources.gwx(1031638546),
            StringResources.gwx(1031638773)});
            this.cboDown1_3.Location = new System.Drawing.Point(469, 26);
            this.cboDown1_3.Name = StringResources.gwx(1031638112);
            this.cboDown1_3.Size = new System.Drawing.Size(156, 20);
            this.cboDown1_3.TabIndex = 15;
            // 
            // grpGoUp
            // 
            this.grpGoUp.Controls.Add(this.btnSaveGoUp);
            this.grpGoUp.Controls.Add(this.cboUp3_3);
            this.grpGoUp.Controls.Add(this.cboUp3_2);
            this.grpGoUp.Controls.Add(this.cboUp3_1);
            this.grpGoUp.Controls.Add(this.cboUp2_3);
            this.grpGoUp.Controls.Add(this.cboUp2_2);
            this.grpGoUp.Controls.Add(this.cboUp2_1);
            this.grpGoUp.Controls.Add(this.cboUp1_3);
            this.grpGoUp.Controls.Add(this.cboUp1_2);
            this.grpGoUp.Controls.Add(this.cboUp1_1);
            this.grpGoUp.Controls.Add(this.chkUp3);
            this.grpGoUp.Controls.Add(this.chkUp2);
            this.grpGoUp.Controls.Add(this.chkUp1);
            this.grpGoUp.ForeColor = System.Drawing.Color.White;
            this.grpGoUp.Location = new System.Drawing.Point(23, 21);
            this.grpGoUp.Name = StringResources.gwx(1031638081);
            this.grpGoUp.Size = new System.Drawing.Size(748, 117);
            this.grpGoUp.TabIndex = 0;
            this.grpGoUp.TabStop = false;
            this.grpGoUp.Text = StringResources.gwx(1031638067);
            // 
            // btnSaveGoUp
            // 
            this.btnSaveGoUp.ForeColor = System.Drawing.Color.Black;
            this.btnSaveGoUp.Location = new System.Drawing.Point(640, 24);
            this.btnSaveGoUp.Name = StringResources.gwx(1031638052);
            this.btnSaveGoUp.Size = new System.Drawing.Size(87, 78);
            this.btnSaveGoUp.TabIndex = 12;
            this.btnSaveGoUp.Text = StringResources.gwx(1031726338);
            this.btnSaveGoUp.UseVisualStyleBackColor = true;
            this.btnSaveGoUp.Click += new System.EventHandler(this.SaveGoUp_Click);
            // 
            // cboUp3_3
            // 
            this.cboUp3_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUp3_3.FormattingEnabled = true;
            this.cboUp3_3.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638039),
            StringResources.gwx(1031638248),
            StringResources.gwx(1031638225)});
            this.cboUp3_3.Location = new System.Drawing.Point(469, 82);
            this.cboUp3_3.Name = StringResources.gwx(1031638194);
            this.cboUp3_3.Size = new System.Drawing.Size(156, 20);
            this.cboUp3_3.TabIndex = 11;
            // 
            // cboUp3_2
            // 
            this.cboUp3_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUp3_2.FormattingEnabled = true;
            this.cboUp3_2.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638039),
            StringResources.gwx(1031638248),
            StringResources.gwx(1031638225)});
            this.cboUp3_2.Location = new System.Drawing.Point(275, 80);
            this.cboUp3_2.Name = StringResources.gwx(1031638161);
            this.cboUp3_2.Size = new System.Drawing.Size(156, 20);
            this.cboUp3_2.TabIndex = 10;
            // 
            // cboUp3_1
            // 
            this.cboUp3_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUp3_1.FormattingEnabled = true;
            this.cboUp3_1.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638039),
            StringResources.gwx(1031638248),
            StringResources.gwx(1031638225)});
            this.cboUp3_1.Location = new System.Drawing.Point(87, 80);
            this.cboUp3_1.Name = StringResources.gwx(1031637884);
            this.cboUp3_1.Size = new System.Drawing.Size(156, 20);
            this.cboUp3_1.TabIndex = 9;
            // 
            // cboUp2_3
            // 
            this.cboUp2_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUp2_3.FormattingEnabled = true;
            this.cboUp2_3.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638039),
            StringResources.gwx(1031638248),
            StringResources.gwx(1031638225)});
            this.cboUp2_3.Location = new System.Drawing.Point(469, 53);
            this.cboUp2_3.Name = StringResources.gwx(1031637851);
            this.cboUp2_3.Size = new System.Drawing.Size(156, 20);
            this.cboUp2_3.TabIndex = 8;
            // 
            // cboUp2_2
            // 
            this.cboUp2_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUp2_2.FormattingEnabled = true;
            this.cboUp2_2.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638039),
            StringResources.gwx(1031638248),
            StringResources.gwx(1031638225)});
            this.cboUp2_2.Location = new System.Drawing.Point(275, 51);
            this.cboUp2_2.Name = StringResources.gwx(1031637830);
            this.cboUp2_2.Size = new System.Drawing.Size(156, 20);
            this.cboUp2_2.TabIndex = 7;
            // 
            // cboUp2_1
            // 
            this.cboUp2_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUp2_1.FormattingEnabled = true;
            this.cboUp2_1.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638039),
            StringResources.gwx(1031638248),
            StringResources.gwx(1031638225)});
            this.cboUp2_1.Location = new System.Drawing.Point(87, 51);
            this.cboUp2_1.Name = StringResources.gwx(1031637797);
            this.cboUp2_1.Size = new System.Drawing.Size(156, 20);
            this.cboUp2_1.TabIndex = 6;
            // 
            // cboUp1_3
            // 
            this.cboUp1_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUp1_3.FormattingEnabled = true;
            this.cboUp1_3.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638039),
            StringResources.gwx(1031638248),
            StringResources.gwx(1031638225)});
            this.cboUp1_3.Location = new System.Drawing.Point(469, 24);
            this.cboUp1_3.Name = StringResources.gwx(1031637760);
            this.cboUp1_3.Size = new System.Drawing.Size(156, 20);
            this.cboUp1_3.TabIndex = 5;
            // 
            // cboUp1_2
            // 
            this.cboUp1_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUp1_2.FormattingEnabled = true;
            this.cboUp1_2.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638039),
            StringResources.gwx(1031638248),
            StringResources.gwx(1031638225)});
            this.cboUp1_2.Location = new System.Drawing.Point(275, 22);
            this.cboUp1_2.Name = StringResources.gwx(1031637999);
            this.cboUp1_2.Size = new System.Drawing.Size(156, 20);
            this.cboUp1_2.TabIndex = 4;
            // 
            // cboUp1_1
            // 
            this.cboUp1_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUp1_1.FormattingEnabled = true;
            this.cboUp1_1.Items.AddRange(new object[] {
            "",
            StringResources.gwx(1031638039),
            StringResources.gwx(1031638248),
            StringResources.gwx(1031638225)});
            this.cboUp1_1.Location = new System.Drawing.Point(87, 22);
            this.cboUp1_1.Name = StringResources.gwx(1031637962);
            this.cboUp1_1.Size = new System.Drawing.Size(156, 20);
            this.cboUp1_1.TabIndex = 3;
            // 
            // chkUp3
            // 
            this.chkUp3.AutoSize = true;
            this.chkUp3.Location = new System.Drawing.Point(19, 82);
            this.chkUp3.Name = StringResources.gwx(1031637929);
            this.chkUp3.Size = new System.Drawing.Size(60, 16);
            this.chkUp3.TabIndex = 2;
            this.chkUp3.Text = StringResources.gwx(1031638686);
            this.chkUp3.UseVisualStyleBackColor = true;
            // 
            // chkUp2
            // 
            this.chkUp2.AutoSize = true;
            this.chkUp2.Location = new System.Drawing.Point(19, 53);
            this.chkUp2.Name = StringResources.gwx(1031637918);
            this.chkUp2.Size = new System.Drawing.Size(60, 16);
            this.chkUp2.TabIndex = 1;
            this.chkUp2.Text = StringResources.gwx(1031638280);
            this.chkUp2.UseVisualStyleBackColor = true;
            // 
            // chkUp1
            // 
            this.chkUp1.AutoSize = true;
            this.chkUp1.Location = new System.Drawing.Point(19, 24);
            this.chkUp1.Name = StringResources.gwx(1031637895);
            this.chkUp1.Size = new System.Drawing.Size(60, 16);
            this.chkUp1.TabIndex = 0;
            this.chkUp1.Text = StringResources.gwx(1031638357);
            this.chkUp1.UseVisualStyleBackColor = true;
            // 
            // tabProcess
            // 
            this.tabProcess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.tabProcess.Controls.Add(this.tlpProcess);
            this.tabProcess.Location = new System.Drawing.Point(4, 22);
            this.tabProcess.Name = StringResources.gwx(1031568814);
            this.tabProcess.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcess.Size = new System.Drawing.Size(808, 460);
            this.tabProcess.TabIndex = 5;
            this.tabProcess.Text = StringResources.gwx(1031637612);
            // 
            // tlpProcess
            // 
            this.tlpProcess.ColumnCount = 1;
            this.tlpProcess.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpProcess.Controls.Add(this.tlpProcessButtons, 0, 1);
            this.tlpProcess.Controls.Add(this.tlpProcessEditor, 0, 0);
            this.tlpProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProcess.Location = new System.Drawing.Point(3, 3);
            this.tlpProcess.Margin = new System.Windows.Forms.Padding(2);
            this.tlpProcess.Name = StringResources.gwx(1031637597);
            this.tlpProcess.RowCount = 2;
            this.tlpProcess.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpProcess.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tlpProcess.Size = new System.Drawing.Size(802, 454);
            this.tlpProcess.TabIndex = 31;
            // 
            // tlpProcessButtons
            // 
            this.tlpProcessButtons.ColumnCount = 4;
            this.tlpProcessButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpProcessButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpProcessButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpProcessButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpProcessButtons.Controls.Add(this.btnSensorMode, 0, 0);
            this.tlpProcessButtons.Controls.Add(this.btnDataMode, 1, 0);
            this.tlpProcessButtons.Controls.Add(this.btnSaveProcess, 3, 0);
            this.tlpProcessButtons.Controls.Add(this.btnStartMode, 2, 0);
            this.tlpProcessButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProcessButtons.Location = new System.Drawing.Point(2, 333);
            this.tlpProcessButtons.Margin = new System.Windows.Forms.Padding(2);
            this.tlpProcessButtons.Name = StringResources.gwx(1031637568);
            this.tlpProcessButtons.RowCount = 1;
            this.tlpProcessButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProcessButtons.Size = new System.Drawing.Size(798, 119);
            this.tlpProcessButtons.TabIndex = 0;
            // 
            // btnSensorMode
            // 
            this.btnSensorMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSensorMode.Location = new System.Drawing.Point(3, 3);
            this.btnSensorMode.Name = StringResources.gwx(1031637566);
            this.btnSensorMode.Size = new System.Drawing.Size(193, 113);
            this.btnSensorMode.TabIndex = 20;
            this.btnSensorMode.Text = StringResources.gwx(1031637541);
            this.btnSensorMode.UseVisualStyleBackColor = true;
            this.btnSensorMode.Click += new System.EventHandler(this.SensorMode_Click);
            // 
            // btnDataMode
            // 
            this.btnDataMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDataMode.Location = new System.Drawing.Point(202, 3);
            this.btnDataMode.Name = StringResources.gwx(1031637512);
            this.btnDataMode.Size = new System.Drawing.Size(193, 113);
            this.btnDataMode.TabIndex = 21;
            this.btnDataMode.Text = StringResources.gwx(1031637759);
            this.btnDataMode.UseVisualStyleBackColor = true;
            this.btnDataMode.Click += new System.EventHandler(this.DataMode_Click);
            // 
            // btnSaveProcess
            // 
            this.btnSaveProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveProcess.Location = new System.Drawing.Point(600, 3);
            this.btnSaveProcess.Name = StringResources.gwx(1031726357);
            this.btnSaveProcess.Size = new System.Drawing.Size(195, 113);
            this.btnSaveProcess.TabIndex = 19;
            this.btnSaveProcess.Text = StringResources.gwx(1031722614);
            this.btnSaveProcess.UseVisualStyleBackColor = true;
            this.btnSaveProcess.Click += new System.EventHandler(this.SaveProcess_Click);
            // 
            // btnStartMode
            // 
            this.btnStartMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStartMode.Location = new System.Drawing.Point(400, 2);
            this.btnStartMode.Margin = new System.Windows.Forms.Padding(2);
            this.btnStartMode.Name = StringResources.gwx(1031637730);
            this.btnStartMode.Size = new System.Drawing.Size(195, 115);
            this.btnStartMode.TabIndex = 22;
            this.btnStartMode.Text = StringResources.gwx(1031637709);
            this.btnStartMode.UseVisualStyleBackColor = true;
            this.btnStartMode.Click += new System.EventHandler(this.StartMode_Click);
            // 
            // tlpProcessEditor
            // 
            this.tlpProcessEditor.ColumnCount = 2;
            this.tlpProcessEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpProcessEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpProcessEditor.Controls.Add(this.lvFields, 1, 0);
            this.tlpProcessEditor.Controls.Add(this.tlpSteps, 0, 0);
            this.tlpProcessEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProcessEditor.Location = new System.Drawing.Point(2, 2);
            this.tlpProcessEditor.Margin = new System.Windows.Forms.Padding(2);
            this.tlpProcessEditor.Name = StringResources.gwx(1031678764);
            this.tlpProcessEditor.RowCount = 1;
            this.tlpProcessEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProcessEditor.Size = new System.Drawing.Size(798, 327);
            this.tlpProcessEditor.TabIndex = 1;
            // 
            // lvFields
            // 
            this.lvFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFieldText,
            this.colFieldName});
            this.lvFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFields.FullRowSelect = true;
            this.lvFields.HideSelection = false;
            this.lvFields.Location = new System.Drawing.Point(641, 3);
            this.lvFields.Name = StringResources.gwx(1031637690);
            this.lvFields.Size = new System.Drawing.Size(154, 321);
            this.lvFields.TabIndex = 16;
            this.lvFields.UseCompatibleStateImageBehavior = false;
            this.lvFields.View = System.Windows.Forms.View.Details;
            this.lvFields.DoubleClick += new System.EventHandler(this.FieldList_DoubleClick);
            // 
            // colFieldText
            // 
            this.colFieldText.Text = StringResources.gwx(1031637666);
            this.colFieldText.Width = 130;
            // 
            // colFieldName
            // 
            this.colFieldName.Text = StringResources.gwx(1031719775);
            this.colFieldName.Width = 0;
            // 
            // tlpSteps
            // 
            this.tlpSteps.ColumnCount = 2;
            this.tlpSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tlpSteps.Controls.Add(this.lblStep1, 0, 0);
            this.tlpSteps.Controls.Add(this.pnlStep5, 1, 4);
            this.tlpSteps.Controls.Add(this.lblStep5, 0, 4);
            this.tlpSteps.Controls.Add(this.pnlStep4, 1, 3);
            this.tlpSteps.Controls.Add(this.pnlStep3, 1, 2);
            this.tlpSteps.Controls.Add(this.lblStep2, 0, 1);
            this.tlpSteps.Controls.Add(this.lblStep4, 0, 3);
            this.tlpSteps.Controls.Add(this.pnlStep2, 1, 1);
            this.tlpSteps.Controls.Add(this.lblStep3, 0, 2);
            this.tlpSteps.Controls.Add(this.pnlStep1, 1, 0);
            this.tlpSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSteps.Location = new System.Drawing.Point(2, 2);
            this.tlpSteps.Margin = new System.Windows.Forms.Padding(2);
            this.tlpSteps.Name = StringResources.gwx(1031637651);
            this.tlpSteps.RowCount = 5;
            this.tlpSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpSteps.Size = new System.Drawing.Size(634, 323);
            this.tlpSteps.TabIndex = 17;
            // 
            // lblStep1
            // 
            this.lblStep1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStep1.AutoSize = true;
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            this.lblStep1.Location = new System.Drawing.Point(3, 26);
            this.lblStep1.Name = StringResources.gwx(1031555829);
            this.lblStep1.Size = new System.Drawing.Size(29, 12);
            this.lblStep1.TabIndex = 26;
            this.lblStep1.Text = StringResources.gwx(1031678974);
            // 
            // pnlStep5
            // 
            this.pnlStep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.pnlStep5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep5.Location = new System.Drawing.Point(66, 259);
            this.pnlStep5.Name = StringResources.gwx(1031637632);
            this.pnlStep5.Size = new System.Drawing.Size(565, 61);
            this.pnlStep5.TabIndex = 24;
            this.pnlStep5.Click += new System.EventHandler(this.StepPanel_Click);
            // 
            // lblStep5
            // 
            this.lblStep5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStep5.AutoSize = true;
            this.lblStep5.ForeColor = System.Drawing.Color.White;
            this.lblStep5.Location = new System.Drawing.Point(3, 283);
            this.lblStep5.Name = StringResources.gwx(1031555637);
            this.lblStep5.Size = new System.Drawing.Size(29, 12);
            this.lblStep5.TabIndex = 30;
            this.lblStep5.Text = StringResources.gwx(1031674494);
            // 
            // pnlStep4
            // 
            this.pnlStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.pnlStep4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep4.Location = new System.Drawing.Point(66, 195);
            this.pnlStep4.Name = StringResources.gwx(1031637360);
            this.pnlStep4.Size = new System.Drawing.Size(565, 58);
            this.pnlStep4.TabIndex = 25;
            this.pnlStep4.Click += new System.EventHandler(this.StepPanel_Click);
            // 
            // pnlStep3
            // 
            this.pnlStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.pnlStep3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep3.Location = new System.Drawing.Point(66, 131);
            this.pnlStep3.Name = StringResources.gwx(1031637344);
            this.pnlStep3.Size = new System.Drawing.Size(565, 58);
            this.pnlStep3.TabIndex = 23;
            this.pnlStep3.Click += new System.EventHandler(this.StepPanel_Click);
            // 
            // lblStep2
            // 
            this.lblStep2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStep2.AutoSize = true;
            this.lblStep2.ForeColor = System.Drawing.Color.White;
            this.lblStep2.Location = new System.Drawing.Point(3, 90);
            this.lblStep2.Name = StringResources.gwx(1031555589);
            this.lblStep2.Size = new System.Drawing.Size(29, 12);
            this.lblStep2.TabIndex = 27;
            this.lblStep2.Text = StringResources.gwx(1031637328);
            // 
            // lblStep4
            // 
            this.lblStep4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStep4.AutoSize = true;
            this.lblStep4.ForeColor = System.Drawing.Color.White;
            this.lblStep4.Location = new System.Drawing.Point(3, 218);
            this.lblStep4.Name = StringResources.gwx(1031555621);
            this.lblStep4.Size = new System.Drawing.Size(29, 12);
            this.lblStep4.TabIndex = 29;
            this.lblStep4.Text = StringResources.gwx(1031637325);
            // 
            // pnlStep2
            // 
            this.pnlStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.pnlStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep2.Location = new System.Drawing.Point(66, 67);
            this.pnlStep2.Name = StringResources.gwx(1031637318);
            this.pnlStep2.Size = new System.Drawing.Size(565, 58);
            this.pnlStep2.TabIndex = 23;
            this.pnlStep2.Click += new System.EventHandler(this.StepPanel_Click);
            // 
            // lblStep3
            // 
            this.lblStep3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStep3.AutoSize = true;
            this.lblStep3.ForeColor = System.Drawing.Color.White;
            this.lblStep3.Location = new System.Drawing.Point(3, 154);
            this.lblStep3.Name = StringResources.gwx(1031555605);
            this.lblStep3.Size = new System.Drawing.Size(29, 12);
            this.lblStep3.TabIndex = 28;
            this.lblStep3.Text = StringResources.gwx(1031745456);
            // 
            // pnlStep1
            // 
            this.pnlStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.pnlStep1.Controls.Add(this.chkStartDirectly);
            this.pnlStep1.Controls.Add(this.chkStartErrProcess);
            this.pnlStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep1.Location = new System.Drawing.Point(66, 3);
            this.pnlStep1.Name = StringResources.gwx(1031637302);
            this.pnlStep1.Size = new System.Drawing.Size(565, 58);
            this.pnlStep1.TabIndex = 22;
            this.pnlStep1.Click += new System.EventHandler(this.StepPanel_Click);
            // 
            // chkStartDirectly
            // 
            this.chkStartDirectly.AutoSize = true;
            this.chkStartDirectly.ForeColor = System.Drawing.Color.White;
            this.chkStartDirectly.Location = new System.Drawing.Point(16, 28);
            this.chkStartDirectly.Margin = new System.Windows.Forms.Padding(2);
            this.chkStartDirectly.Name = StringResources.gwx(1031637286);
            this.chkStartDirectly.Size = new System.Drawing.Size(306, 16);
            this.chkStartDirectly.TabIndex = 1;
            this.chkStartDirectly.Text = StringResources.gwx(1031637255);
            this.chkStartDirectly.UseVisualStyleBackColor = true;
            // 
            // chkStartErrProcess
            // 
            this.chkStartErrProcess.AutoSize = true;
            this.chkStartErrProcess.ForeColor = System.Drawing.Color.White;
            this.chkStartErrProcess.Location = new System.Drawing.Point(16, 8);
            this.chkStartErrProcess.Margin = new System.Windows.Forms.Padding(2);
            this.chkStartErrProcess.Name = StringResources.gwx(1031637454);
            this.chkStartErrProcess.Size = new System.Drawing.Size(240, 16);
            this.chkStartErrProcess.TabIndex = 0;
            this.chkStartErrProcess.Text = StringResources.gwx(1031637423);
            this.chkStartErrProcess.UseVisualStyleBackColor = true;
            // 
            // WeighbridgeSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(816, 486);
            this.Controls.Add(this.tabSettings);
            this.KeyPreview = true;
            this.Name = StringResources.gwx(1031571948);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.gwx(1031571948);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WeighbridgeSettingsForm_FormClosed);
            this.Load += new System.EventHandler(this.WeighbridgeSettingsForm_Load);
            this.tabSettings.ResumeLayout(false);
            this.tabWeighbridge1.ResumeLayout(false);
            this.tabWeighbridge1.PerformLayout();
            this.grpOptions1.ResumeLayout(false);
            this.grpOptions1.PerformLayout();
            this.tabWeighbridge2.ResumeLayout(false);
            this.tabWeighbridge2.PerformLayout();
            this.grpOptions2.ResumeLayout(false);
            this.grpOptions2.PerformLayout();
            this.tabWeighbridge3.ResumeLayout(false);
            this.tabWeighbridge3.PerformLayout();
            this.grpOptions3.ResumeLayout(false);
            this.grpOptions3.PerformLayout();
            this.tabWeighbridge4.ResumeLayout(false);
            this.tabWeighbridge4.PerformLayout();
            this.grpOptions4.ResumeLayout(false);
            this.grpOptions4.PerformLayout();
            this.tabConditions.ResumeLayout(false);
            this.grpStable.ResumeLayout(false);
            this.grpStable.PerformLayout();
            this.grpGoDown.ResumeLayout(false);
            this.grpGoDown.PerformLayout();
            this.grpGoUp.ResumeLayout(false);
            this.grpGoUp.PerformLayout();
            this.tabProcess.ResumeLayout(false);
            this.tlpProcess.ResumeLayout(false);
            this.tlpProcessButtons.ResumeLayout(false);
            this.tlpProcessEditor.ResumeLayout(false);
            this.tlpSteps.ResumeLayout(false);
            this.tlpSteps.PerformLayout();
            this.pnlStep1.ResumeLayout(false);
            this.pnlStep1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Not assigned in InitializeComponent; Dispose disposes it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the four weighbridge pages, tabConditions and tabProcess; Load may detach the last
        /// two for users without the privilege.
        /// </summary>
        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabWeighbridge1;
        private System.Windows.Forms.TabPage tabWeighbridge2;
        private System.Windows.Forms.TabPage tabWeighbridge3;
        private System.Windows.Forms.TabPage tabWeighbridge4;
        private System.Windows.Forms.TabPage tabConditions;
        private System.Windows.Forms.GroupBox grpGoDown;
        private System.Windows.Forms.GroupBox grpGoUp;
        private System.Windows.Forms.TabPage tabProcess;
        /// <summary>
        /// All four save buttons share SaveWeighbridge_Click, which takes the weighbridge number
        /// from the clicked button's name.
        /// </summary>
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.Label lblParamC1;
        private System.Windows.Forms.Label lblParamB1;
        private System.Windows.Forms.Label lblParamA1;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label lblName1;
        private System.Windows.Forms.GroupBox grpOptions1;
        private System.Windows.Forms.CheckBox chkOption1_10;
        private System.Windows.Forms.CheckBox chkOption1_9;
        private System.Windows.Forms.CheckBox chkOption1_8;
        private System.Windows.Forms.CheckBox chkOption1_7;
        private System.Windows.Forms.CheckBox chkOption1_6;
        private System.Windows.Forms.CheckBox chkOption1_5;
        private System.Windows.Forms.CheckBox chkOption1_4;
        private System.Windows.Forms.CheckBox chkOption1_3;
        private System.Windows.Forms.CheckBox chkOption1_2;
        private System.Windows.Forms.CheckBox chkOption1_1;
        private System.Windows.Forms.TextBox txtParamC1;
        private System.Windows.Forms.TextBox txtParamB1;
        private System.Windows.Forms.TextBox txtParamA1;
        /// <summary>
        /// Lists the two unit strings that ValidateSettings compares against; DropDownList style
        /// keeps the text to those entries.
        /// </summary>
        private System.Windows.Forms.ComboBox cboUnit1;
        private System.Windows.Forms.CheckBox chkEnabled1;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.Button btnSave2;
        private System.Windows.Forms.Label lblParamC2;
        private System.Windows.Forms.Label lblParamB2;
        private System.Windows.Forms.Label lblParamA2;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.GroupBox grpOptions2;
        private System.Windows.Forms.CheckBox chkOption2_10;
        private System.Windows.Forms.CheckBox chkOption2_9;
        private System.Windows.Forms.CheckBox chkOption2_8;
        private System.Windows.Forms.CheckBox chkOption2_7;
        private System.Windows.Forms.CheckBox chkOption2_6;
        private System.Windows.Forms.CheckBox chkOption2_5;
        private System.Windows.Forms.CheckBox chkOption2_4;
        private System.Windows.Forms.CheckBox chkOption2_3;
        private System.Windows.Forms.CheckBox chkOption2_2;
        private System.Windows.Forms.CheckBox chkOption2_1;
        private System.Windows.Forms.TextBox txtParamC2;
        private System.Windows.Forms.TextBox txtParamB2;
        private System.Windows.Forms.TextBox txtParamA2;
        private System.Windows.Forms.ComboBox cboUnit2;
        private System.Windows.Forms.CheckBox chkEnabled2;
        private System.Windows.Forms.TextBox txtName2;
        private System.Windows.Forms.Button btnSave3;
        private System.Windows.Forms.Label lblParamC3;
        private System.Windows.Forms.Label lblParamB3;
        private System.Windows.Forms.Label lblParamA3;
        private System.Windows.Forms.Label lblUnit3;
        private System.Windows.Forms.Label lblName3;
        private System.Windows.Forms.GroupBox grpOptions3;
        private System.Windows.Forms.CheckBox chkOption3_10;
        private System.Windows.Forms.CheckBox chkOption3_9;
        private System.Windows.Forms.CheckBox chkOption3_8;
        private System.Windows.Forms.CheckBox chkOption3_7;
        private System.Windows.Forms.CheckBox chkOption3_6;
        private System.Windows.Forms.CheckBox chkOption3_5;
        private System.Windows.Forms.CheckBox chkOption3_4;
        private System.Windows.Forms.CheckBox chkOption3_3;
        private System.Windows.Forms.CheckBox chkOption3_2;
        private System.Windows.Forms.CheckBox chkOption3_1;
        private System.Windows.Forms.TextBox txtParamC3;
        private System.Windows.Forms.TextBox txtParamB3;
        private System.Windows.Forms.TextBox txtParamA3;
        private System.Windows.Forms.ComboBox cboUnit3;
        private System.Windows.Forms.CheckBox chkEnabled3;
        private System.Windows.Forms.TextBox txtName3;
        private System.Windows.Forms.Button btnSave4;
        private System.Windows.Forms.Label lblParamC4;
        private System.Windows.Forms.Label lblParamB4;
        private System.Windows.Forms.Label lblParamA4;
        private System.Windows.Forms.Label lblUnit4;
        private System.Windows.Forms.Label lblName4;
        private System.Windows.Forms.GroupBox grpOptions4;
        private System.Windows.Forms.CheckBox chkOption4_10;
        private System.Windows.Forms.CheckBox chkOption4_9;
        private System.Windows.Forms.CheckBox chkOption4_8;
        private System.Windows.Forms.CheckBox chkOption4_7;
        private System.Windows.Forms.CheckBox chkOption4_6;
        private System.Windows.Forms.CheckBox chkOption4_5;
        private System.Windows.Forms.CheckBox chkOption4_4;
        private System.Windows.Forms.CheckBox chkOption4_3;
        private System.Windows.Forms.CheckBox chkOption4_2;
        private System.Windows.Forms.CheckBox chkOption4_1;
        private System.Windows.Forms.TextBox txtParamC4;
        private System.Windows.Forms.TextBox txtParamB4;
        private System.Windows.Forms.TextBox txtParamA4;
        private System.Windows.Forms.ComboBox cboUnit4;
        private System.Windows.Forms.CheckBox chkEnabled4;
        private System.Windows.Forms.TextBox txtName4;
        /// <summary>
        /// A row's combos count toward the saved condition only while its checkbox is ticked, and
        /// Load ticks one checkbox for each parsed group.
        /// </summary>
        private System.Windows.Forms.CheckBox chkUp3;
        private System.Windows.Forms.CheckBox chkUp2;
        private System.Windows.Forms.CheckBox chkUp1;
        private System.Windows.Forms.CheckBox chkDown3;
        private System.Windows.Forms.CheckBox chkDown1;
        private System.Windows.Forms.CheckBox chkDown2;
        private System.Windows.Forms.GroupBox grpStable;
        /// <summary>
        /// Filled by CreateList with every column of the mode's query from index 1; a double-click
        /// adds the selected field to SelectedPanel.
        /// </summary>
        private System.Windows.Forms.ListView lvFields;
        private System.Windows.Forms.ColumnHeader colFieldText;
        private System.Windows.Forms.Button btnSaveProcess;
        private System.Windows.Forms.Button btnDataMode;
        private System.Windows.Forms.Button btnSensorMode;
        /// <summary>
        /// The five step panels receive field labels, and clicking one makes it SelectedPanel.
        /// Their names are the prefix plus the step number that SavePanel writes into each code.
        /// </summary>
        private System.Windows.Forms.Panel pnlStep5;
        private System.Windows.Forms.Panel pnlStep3;
        private System.Windows.Forms.Panel pnlStep4;
        private System.Windows.Forms.Panel pnlStep2;
        private System.Windows.Forms.Panel pnlStep1;
        private System.Windows.Forms.Label lblStep5;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep1;
        /// <summary>
        /// Width 0 hides the raw column name that FieldList_DoubleClick reads from subitem 1.
        /// </summary>
        private System.Windows.Forms.ColumnHeader colFieldName;
        /// <summary>
        /// Down combos list five entries and up combos four. The save handlers never write index 0,
        /// so stored indices start at 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDown3_3;
        private System.Windows.Forms.ComboBox cboDown3_2;
        private System.Windows.Forms.ComboBox cboDown3_1;
        private System.Windows.Forms.ComboBox cboDown2_3;
        private System.Windows.Forms.ComboBox cboDown1_1;
        private System.Windows.Forms.ComboBox cboDown2_2;
        private System.Windows.Forms.ComboBox cboDown2_1;
        private System.Windows.Forms.ComboBox cboDown1_2;
        private System.Windows.Forms.ComboBox cboDown1_3;
        private System.Windows.Forms.ComboBox cboUp3_3;
        private System.Windows.Forms.ComboBox cboUp3_2;
        private System.Windows.Forms.ComboBox cboUp3_1;
        private System.Windows.Forms.ComboBox cboUp2_3;
        private System.Windows.Forms.ComboBox cboUp2_2;
        private System.Windows.Forms.ComboBox cboUp2_1;
        private System.Windows.Forms.ComboBox cboUp1_3;
        private System.Windows.Forms.ComboBox cboUp1_2;
        private System.Windows.Forms.ComboBox cboUp1_1;
        private System.Windows.Forms.Button btnSaveStable;
        /// <summary>
        /// Shows and edits SysOptions.StableTime, which SaveStableTime_Click saves.
        /// </summary>
        private System.Windows.Forms.TextBox txtStableTime;
        private System.Windows.Forms.Label lblStableUnit;
        private System.Windows.Forms.Label lblStableTime;
        private System.Windows.Forms.Button btnSaveGoDown;
        private System.Windows.Forms.Button btnSaveGoUp;
        private System.Windows.Forms.TableLayoutPanel tlpProcess;
        private System.Windows.Forms.TableLayoutPanel tlpProcessButtons;
        private System.Windows.Forms.TableLayoutPanel tlpProcessEditor;
        private System.Windows.Forms.TableLayoutPanel tlpSteps;
        private System.Windows.Forms.Button btnStartMode;
        /// <summary>
        /// The designer places both start checkboxes in pnlStep1; their values reach SysOptions
        /// only through SaveProcess_Click in Mode 2.
        /// </summary>
        private System.Windows.Forms.CheckBox chkStartDirectly;
        private System.Windows.Forms.CheckBox chkStartErrProcess;
    }
}
