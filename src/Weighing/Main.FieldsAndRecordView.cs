/*
 * Builds the weighing form's data-entry panel and its record grid from database settings, and
 * supplies the helpers around them. Pnl_FieldBoxRefresh reads FieldDefinition and lays out one
 * label and combo box per displayed field, nine rows per column. It fills drop-down lists from a
 * linked table and adds an on-screen keyboard for car_number. Dataview, StatisticsUpdate and Print
 * build SQL text from SystemSettings values and combo selections, run it through DatabaseCmd, turn
 * names into display text through Translation over language.xml, and update controls from worker
 * threads through Invoke. The remaining helpers evaluate restricted boolean and arithmetic
 * expressions and move images to and from gzip-compressed Base64 files.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using MeterDataAnalysis;
using System.Text.RegularExpressions;
using System.Xml;
using NLog;
using System.Data.SqlClient;
using AxWMPLib;
using Microsoft.JScript.Vsa;
using Microsoft.JScript;
using FastReport;
using IOmodule;
using System.Security.Cryptography;
using SoftKey;

namespace Weighing
{
    public partial class Main : Form
    {
        public void Pnl_FieldBoxRefresh()//动态添加值域
        {
            //查询配置
            string sqlstr = "SELECT * FROM FieldDefinition";
            // DatabaseCmd reports failure as a table named Error in the returned DataSet, whose
            // first row's three cells are joined into the log line; on failure the panel is left
            // exactly as it was, because clearing happens only in the success branch.
            DataSet ds = DatabaseCmd(sqlstr, this.DatabasePath, false);
            if (ds.Tables.Contains("Error"))//判断查询kd是否出错
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());

            }
            else
            {
                // Clearing first lets the method be called again without stacking duplicate
                // labels, combos and keyboard buttons; it runs before the zero-column return, so a
                // configuration with no displayed fields leaves the panel empty.
                this.Pnl_FieldBox.Controls.Clear();
                bool[] display = new bool[ds.Tables[0].Rows.Count];
                for (int j = 0; j < display.Length; j++)
                {
                    // The column name is_dispaly is read exactly as spelled; it must match the
                    // FieldDefinition column or the lookup throws.
                    display[j] = System.Convert.ToBoolean(ds.Tables[0].Rows[j]["is_dispaly"]);
                }
                int displayedCount = 0;
                for (int j = 0; j < display.Length; j++)
                {
                    if (display[j])
                    {
                        displayedCount++;
                    }
                }
                // This is ceiling(displayedCount / 9). For example, 20 displayed fields give 3 columns.
                int ColumnCount = displayedCount / 9;
                if ((displayedCount % 9) != 0)
                {
                    ColumnCount++;
                }
                // With no displayed field the column count is 0, and the size and location
                // arithmetic below divides by it, so the method stops here.
                if (ColumnCount == 0)
                {
                    return;
                }

                // Only a starting value; the search loop below replaces it with the size actually
                // used.
                Font font = new Font("微软雅黑", 100);
                // Each column is Width / ColumnCount wide, and its left Width / 8 is kept for the
                // label, so the combo gets the rest; for example a 800-pixel panel with 2 columns
                // gives combos 400 - 100 = 300 wide and 1/9 of the panel height tall.
                Size size = new Size(this.Pnl_FieldBox.Width / ColumnCount - this.Pnl_FieldBox.Width / 8, this.Pnl_FieldBox.Height / 9);
                string[] DisplayMinStr = new string[ds.Tables[0].Rows.Count];
                for (int j = 0; j < DisplayMinStr.Length; j++)
                {
                    // Label text comes from the language file under the key FieldName + "_Custom";
                    // Translation returns an empty string when the key or language is absent,
                    // which gives a blank label.
                    DisplayMinStr[j] = Translation(ds.Tables[0].Rows[j]["FieldName"].ToString() + "_Custom", this.LanguageCode);
                }
                string[] FieldName = new string[ds.Tables[0].Rows.Count];
                for (int j = 0; j < FieldName.Length; j++)
                {
                    FieldName[j] = ds.Tables[0].Rows[j]["FieldName"].ToString();
                }
                // The search tries sizes 100 down to 1 and keeps the first at which every label,
                // including labels of hidden fields, fits in Width / 8 and in 80% of a row height;
                // it does not depend on i, so all labels share one size, and if none fits the last
                // font made, size 1, remains.
                for (int i = 0; i < display.Length; i++)
                {
                    for (int j = 0; j < 100; j++)
                    {
                        bool result = true;
                        font = new Font("微软雅黑", (100 - j));
                        for (int k = 0; k < DisplayMinStr.Length; k++)
                        {
                            Size sz = TextRenderer.MeasureText(DisplayMinStr[k], font);//测量大小
                            if ((sz.Width > this.Pnl_FieldBox.Width / 8) || (sz.Height > this.Pnl_FieldBox.Height / 9 * 0.8))
                            {
                                result = false;
                                break;
                            }
                        }
                        if (result) { break; }
                    }


                }
                // Reused as a 1-based position among displayed fields only, so hidden fields leave
                // no gaps in the grid.
                displayedCount = 0;
                for (int i = 0; i < display.Length; i++)
                {
                    if (display[i])
                    {
                        displayedCount++;
                        // displayedCount counts displayed fields from 1, and each column holds 9 rows. A
                        // multiple of 9 is the last row of the previous column: displayedCount 9 gives column
                        // 0, row 9, and displayedCount 10 gives column 1, row 1.
                        int ColumnPos = displayedCount / 9 - 1;
                        // Default for positions that are multiples of 9, which sit in the last
                        // row.
                        int RowPos = 9;
                        if ((displayedCount % 9) != 0)
                        {
                            RowPos = displayedCount % 9;
                            ColumnPos = displayedCount / 9;
                        }
                        //Label
                        Label lbl = new Label() { Text = DisplayMinStr[i], AutoSize = true, ForeColor = System.Drawing.Color.FromArgb(0, 255, 255), BackColor = System.Drawing.Color.Transparent, Font = font };
                        lbl.Name = "Lbl_" + FieldName[i];
                        // Provisional placement; it is replaced after the combo exists, so that
                        // the label can be centred on the combo's actual height.
                        lbl.Location = new System.Drawing.Point(this.Pnl_FieldBox.Width / 8 + ColumnPos * this.Pnl_FieldBox.Width / ColumnCount - lbl.Width, (RowPos - 1) * this.Pnl_FieldBox.Height / 9);
                        this.Pnl_FieldBox.Controls.Add(lbl);

                        //ComboBox
                        ComboBox comboBox = new ComboBox() { Size = size, BackColor = System.Drawing.Color.FromArgb(5, 31, 76), FlatStyle = FlatStyle.Flat, ForeColor = System.Drawing.Color.White, ImeMode = System.Windows.Forms.ImeMode.Close, Name = "Cmb_" + FieldName[i] };

                        //添加ComboBox联动事件
                        if (ds.Tables[0].Select("FieldName='" + FieldName[i] + "'")[0]["AssociatedField"].ToString() != "")
                        {
                            // Only fields with a non-empty AssociatedField get the TextChanged
                            // handler.
                            comboBox.TextChanged += ComboBox_TextChanged;
                        }

                        //查询ComboBox值域
                        string sqlstr1 = "";
                        string TableStr = "";
                        string FieldStr = "";
                        DataRow[] rows = ds.Tables[0].Select("FieldName='" + FieldName[i] + "'");
                        if (rows.Length > 0)
                        {
                            // AssociatedField holds "table/column": the text before the first
                            // slash is the table and the rest is the column list, so
                            // "customer/name" runs SELECT name FROM customer.
                            sqlstr1 = rows[0]["AssociatedField"].ToString();
                        }
                        if (sqlstr1 != "")
                        {
                            TableStr = sqlstr1.Substring(0, sqlstr1.IndexOf("/"));
                            FieldStr = sqlstr1.Substring(sqlstr1.IndexOf("/") + 1);
                            sqlstr = "SELECT " + FieldStr + " FROM " + TableStr;
                            DataSet ds1 = DatabaseCmd(sqlstr, this.DatabasePath, false);
                            if (ds1.Tables.Contains("Error"))//错误消息
                            {
                                Logger logger1 = LogManager.GetLogger("Error_Nlog");
                                logger1.Error(ds1.Tables["Error"].Rows[0][0].ToString() + ds1.Tables["Error"].Rows[0][1].ToString() + ds1.Tables["Error"].Rows[0][2].ToString());
                            }
                            if ((ds1.Tables.Contains("Error") == false) && (ds1.Tables[0].Rows.Count > 0))//添加ComboBox
                            {
                                string[] strs = new string[ds1.Tables[0].Rows.Count];
                                for (int j = 0; j < ds1.Tables[0].Rows.Count; j++)
                                {
                                    // Only the first column of each returned row becomes a list
                                    // item.
                                    strs[j] = ds1.Tables[0].Rows[j][0].ToString();
                                }
                                comboBox.Items.AddRange(strs);
                            }

                        }

                        //仅允许为输入数字
                        if ((FieldName[i] == "gross_weight") || (FieldName[i] == "tare_weight"))
                        {
                            // These two handlers are attached only for gross_weight and
                            // tare_weight, the fields meant to take numbers only.
                            comboBox.KeyPress += ComboBox_KeyPress;
                            comboBox.MouseDown += ComboBox_MouseDown;
                        }



                        comboBox.Location = new System.Drawing.Point(this.Pnl_FieldBox.Width / 8 + ColumnPos * this.Pnl_FieldBox.Width / ColumnCount, (RowPos - 1) * this.Pnl_FieldBox.Height / 9);
                        // Right-aligns the label against the combo's left edge and centres it
                        // vertically: with a combo at Top 40 and Height 24 and a label 18 high,
                        // the label Top is 40 + 3 = 43.
                        lbl.Location = new System.Drawing.Point(this.Pnl_FieldBox.Width / 8 + ColumnPos * this.Pnl_FieldBox.Width / ColumnCount - lbl.Width, comboBox.Top + (comboBox.Height - lbl.Height) / 2);
                        this.Pnl_FieldBox.Controls.Add(comboBox);

                        //车号加软键盘按钮
                        if (FieldName[i] == "car_number")
                        {
                            // The car_number box is narrowed by its own height, and a square
                            // button of that height is placed at its right edge, so the pair takes
                            // the same width as the other combos.
                            comboBox.Size = new System.Drawing.Size(comboBox.Width - comboBox.Height, comboBox.Height);
                            Button btn = new Button() { Name = "Btn_SoftKeyboard", Text = "…", Size = new Size(comboBox.Height, comboBox.Height), Location = new Point(comboBox.Right, comboBox.Top) };
                            btn.Click += Btn_SoftKeyboard_Click;
                            this.Pnl_FieldBox.Controls.Add(btn);
                        }


                    }


                }
            }
        }
        
        /// <summary>
        /// Creates a new keyboard control on every click and adds it to the form rather than to the
        /// panel, so it can overlap other panels. Its form position is the sum of the Pnl_FieldBox,
        /// Pnl_MainFrame and MainFrame offsets plus the button's right and top edges. This places
        /// it beside the button only while that nesting holds. Focus is given so that Leave fires
        /// when the user clicks elsewhere, and the Leave handler removes it.
        /// </summary>
        private void Btn_SoftKeyboard_Click(object sender, EventArgs e)//创建并显示软键盘
        {
            Button btn = (Button)sender;
            this.softkey = new SoftKey.softkey() { Name = "softkey", Size = new Size(494, 340) };
            int SoftkeyX = this.Pnl_FieldBox.Location.X + this.Pnl_MainFrame.Location.X + this.MainFrame.Location.X + btn.Right;
            int SoftkeyY = this.Pnl_FieldBox.Location.Y + this.Pnl_MainFrame.Location.Y + this.MainFrame.Location.Y + btn.Top;
            this.softkey.Location = new Point(SoftkeyX, SoftkeyY);
            this.Controls.Add(this.softkey);
            this.softkey.UserControlBtnClicked += Softkey_UserControlBtnClicked;
            this.softkey.Leave += Softkey_Leave;
            this.softkey.BringToFront();
            this.softkey.Focus();
        }

        /// <summary>
        /// Removes the control stored in the softkey field, which is always the latest one created
        /// by the click handler.
        /// </summary>
        private void Softkey_Leave(object sender, EventArgs e)//销毁软键盘
        {
            this.Controls.Remove(this.softkey);
        }

        /// <summary>
        /// softkey.Txt holds the text of the key just pressed, and the car_number combo is found by
        /// the name Pnl_FieldBoxRefresh gave it. A key whose text equals the first literal removes
        /// the keyboard, and one equal to the second drops the last character when there is one.
        /// Any other text is appended, so pressing A then 1 on an empty box gives "A1".
        /// </summary>
        private void Softkey_UserControlBtnClicked(object sender, EventArgs e)
        {
            ComboBox comb = (ComboBox)this.Pnl_FieldBox.Controls["Cmb_car_number"];
            if (this.softkey.Txt == "关闭")
            {
                this.Controls.Remove(this.softkey);
            }
            else if (this.softkey.Txt == "回删")
            {
                if (comb.Text.Length > 0)
                {
                    comb.Text = comb.Text.Substring(0, comb.Text.Length - 1);
                }
            }
            else
                comb.Text += this.softkey.Txt;
        }

        /// <summary>
        /// Loads language.xml from ProgramPath on every call, then finds the Text element whose str
        /// attribute equals sourceText and returns the inner text of its child element named by
        /// LanguageCode. A missing Text element gives an empty string directly. A present element
        /// without that language child makes SelectSingleNode return null, so the InnerText access
        /// throws, which the catch logs before returning an empty string.
        /// </summary>
        public string Translation(string sourceText, string LanguageCode)
        {
            string Content;
            try
            {
                //根据sourceText及LanguageCode查询多语言
                XmlDocument Xml = new XmlDocument();
                Xml.Load(this.ProgramPath + "language.xml");
                // XPath allows spaces between steps, so this path selects the same nodes as
                // /root/Text.
                string nodestr = "/ root / Text[@str = '" + sourceText + "']";
                if (Xml.SelectSingleNode(nodestr) != null)
                {
                    nodestr = "/root/Text[@str = '" + sourceText + "']/" + LanguageCode;
                    Content = Xml.SelectSingleNode(nodestr).InnerText;
                }
                else
                { Content = ""; }
                return Content;
            }
            catch (Exception ex)
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error("多语音转换失败|" + ex.Message.ToString());
                Content = "";
                return Content;
            }
        }//多语音翻译

        /// <summary>
        /// Uses the same lookup as Translation and writes translatedText into the language child,
        /// then saves the whole file back. It returns true only when the Text element exists and
        /// the write succeeds. Because Translation reloads the file each time, later calls see the
        /// change at once. A missing language child or a failed save is logged and gives false.
        /// </summary>
        public bool UpDateXml(string name, string LanguageCode, string translatedText)//更新多语言文件
        {
            try
            {
                //根据str及LanguageCode查询多语言
                XmlDocument Xml = new XmlDocument();
                Xml.Load(this.ProgramPath + "language.xml");
                string nodestr = "/ root / Text[@str = '" + name + "']";
                if (Xml.SelectSingleNode(nodestr) != null)
                {
                    nodestr = "/root/Text[@str = '" + name + "']/" + LanguageCode;
                    Xml.SelectSingleNode(nodestr).InnerText = translatedText;
                    Xml.Save(this.ProgramPath + "language.xml");
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error("修改多语言文件失败|" + ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fills the grid with one page of weight_information rows and shows the total count. The
        /// visible columns, status filter, date filter and page size all come from settings and
        /// combo boxes. page_index is zero-based text that must parse as an integer. The same query
        /// text runs twice, once without a limit to count and once with limit and offset for the
        /// page.
        /// </summary>
        public void Dataview(string page_index)//表数据填充
        {
            //查询要显示的字段
            string sqlstr = "SELECT * FROM SystemSettings where Options like '%_ds' order by id";
            DataSet ds = DatabaseCmd(sqlstr, this.DatabasePath, false);
            if (ds.Tables.Contains("Error"))//判断查询kd是否出错
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            // The code treats Tables["data"] and Tables[0] as the same result table throughout.
            if (ds.Tables["data"].Rows.Count < 1)
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error("未查询到相关数据|" + sqlstr);
                return;
            }

            //拼接查询语句
            sqlstr = "SELECT ";

            // Each settings row whose bool is true adds its Options name with "_ds" removed and a
            // comma, and the last row trims the final comma and appends FROM; rows gross_weight_ds
            // (true), tare_weight_ds (false) and serial_number_ds (true) give "SELECT
            // gross_weight,serial_number FROM weight_information ".
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (System.Convert.ToBoolean(ds.Tables[0].Rows[i]["bool"]))
                {
                    sqlstr = sqlstr + ds.Tables[0].Rows[i]["Options"].ToString().Replace("_ds", "") + ",";
                }

                if (i == (ds.Tables[0].Rows.Count - 1))
                {
                    sqlstr = sqlstr.Remove(sqlstr.LastIndexOf(","), 1);
                    sqlstr = sqlstr + " FROM weight_information ";
                }
            }
            int index;
            // Indexes 0 to 4 map to page sizes, and -1 (nothing selected) or any other value falls
            // back to 10.
            index = Commb(this.Cmb_PageRowCount);
            string row_count = "10";
            switch (index)
            {
                case 0: row_count = "10"; break;
                case 1: row_count = "20"; break;
                case 2: row_count = "50"; break;
                case 3: row_count = "100"; break;
                case 4: row_count = "1000"; break;
                default: row_count = "10"; break;
            }
            // Index 0 or no selection adds no status filter, only "where "; every case leaves a
            // trailing "where " or "and " for the date condition to complete.
            index = Commb(this.Cmb_DataType);
            switch (index)
            {
                case 1: sqlstr = sqlstr + "where data_status='completed' and "; break;
                case 2: sqlstr = sqlstr + "where data_status='undone' and "; break;
                case 3: sqlstr = sqlstr + "where data_status='obsolete' and "; break;
                case 4: sqlstr = sqlstr + "where data_status='recheck' and "; break;
                default: sqlstr = sqlstr + "where "; break;
            }
            index = Commb(this.Cmb_DataDate);
            // Date filters compare the first 8, 6 or 4 characters of serial_number with today's
            // yyyyMMdd, yyyyMM or yyyy, which relies on serial numbers beginning with the date.
            // With no date filter, a dangling "and " is cut, and a bare "where " is cut along with
            // the space before it: "... FROM weight_information where " becomes "... FROM
            // weight_information".
            switch (index)
            {
                case 1: sqlstr = sqlstr + "substr(serial_number,1,8)='" + DateTime.Now.ToString("yyyyMMdd") + "'"; break;
                case 2: sqlstr = sqlstr + "substr(serial_number,1,6)='" + DateTime.Now.ToString("yyyyMM") + "'"; break;
                case 3: sqlstr = sqlstr + "substr(serial_number,1,4)='" + DateTime.Now.ToString("yyyy") + "'"; break;
                default: if (sqlstr.EndsWith("and ")) { sqlstr = sqlstr.Substring(0, sqlstr.Length - 4); } if (sqlstr.Substring(sqlstr.Length - 6, 6) == "where ") { sqlstr = sqlstr.Substring(0, sqlstr.Length - 7); }; break;
            }
            // Descending serial numbers put the newest records first, and both the count and the
            // paged query keep this order.
            sqlstr = sqlstr + " order by serial_number desc";
            // This unpaged run is used only for its row count, the total shown in
            // Lbl_TotalRecords.
            ds = DatabaseCmd(sqlstr, this.DatabasePath, true);
            if (ds.Tables.Contains("Error"))//判断查询kd是否出错
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }

            // Dataview may run on a worker thread; Invoke runs the update on the UI thread and
            // waits for it to finish.
            if (this.Lbl_TotalRecords.InvokeRequired)
            {
                Action<DataSet> actionDelegate = (x) => { this.Lbl_TotalRecords.Text = Translation("TotalRecords", this.LanguageCode) + x.Tables[0].Rows.Count.ToString(); };
                this.Lbl_TotalRecords.Invoke(actionDelegate, ds);
            }
            else
            {
                this.Lbl_TotalRecords.Text = Translation("TotalRecords", this.LanguageCode) + ds.Tables[0].Rows.Count.ToString();
            }
            
            // Offset is page_index times page size: page 2 with 20 rows per page gives limit 20
            // offset 40, that is rows 41 to 60.
            sqlstr = sqlstr + " limit " + row_count + " offset " + (System.Convert.ToInt32(page_index) * System.Convert.ToInt32(row_count)).ToString();
            ds = DatabaseCmd(sqlstr, this.DatabasePath, true);
            if (ds.Tables.Contains("Error"))//判断查询kd是否出错
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            // ReportCmdstr keeps the exact paged query, limit and offset included.
            this.ReportCmdstr = sqlstr;
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                // pound_type values are translated before the column is renamed, because later in
                // this same iteration the name changes and the check would no longer match.
                if(ds.Tables[0].Columns[i].ColumnName== "pound_type")
                {
                    for(int j=0;j< ds.Tables[0].Rows.Count;j++)
                    {
                        ds.Tables[0].Rows[j]["pound_type"]=Translation(ds.Tables[0].Rows[j]["pound_type"].ToString() + "_Custom", this.LanguageCode);
                    }
                }
                // Headers become translated display text, so code reading this table afterwards
                // must use the translated names, not the database names.
                ds.Tables[0].Columns[i].ColumnName = Translation(ds.Tables[0].Columns[i].ColumnName.ToString() + "_Custom", this.LanguageCode);
            }
            if (this.Dgv_WeighingMain.InvokeRequired)
            {
                Action<DataSet> actionDelegate = (x) =>
                {
                    // Clearing DataSource first drops the previous table's bindings and generated
                    // columns before the new table is bound.
                    this.Dgv_WeighingMain.DataSource = null;
                    this.Dgv_WeighingMain.DataSource = x.Tables["data"];
                };
                this.Dgv_WeighingMain.Invoke(actionDelegate, ds);
            }
            else
            {
                this.Dgv_WeighingMain.DataSource = null;
                this.Dgv_WeighingMain.DataSource = ds.Tables["data"];
            }
            return;

        }


        
        /// <summary>
        /// Fills one summary panel. The panel's name without "Pnl_" is the SystemSettings key, and
        /// its string value has the form period_type. The period is day, month or year, matched
        /// against the start of serial_number. The type is UndoneCars, TotalCars or a column whose
        /// values are summed. The value goes to child controls named with Num, and the translated
        /// caption to those named with Text.
        /// </summary>
        public void StatisticsUpdate(Panel panel)//统计刷新
        {
            //根据压条类型获取筛选条件
            string filter = "select string from SystemSettings where Options='" + panel.Name.Replace("Pnl_", "") + "'";
            DataSet ds = DatabaseCmd(filter, this.DatabasePath, false);
            if (ds.Tables.Contains("Error"))//判断查询kd是否出错
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (ds.Tables["data"].Rows.Count < 1)
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error("未查询到相关数据|" + filter);
                return;
            }
            //获取数据条件及类型
            int index = 0;
            string FilterOptions, FilterType, TranslationStr;
            // The value is split at its first underscore only, so the type may itself contain
            // underscores: "month_net_weight" gives period "month" and type "net_weight".
            index = ds.Tables[0].Rows[0][0].ToString().IndexOf("_");
            FilterOptions = ds.Tables[0].Rows[0][0].ToString().Substring(0, index);
            FilterType = ds.Tables[0].Rows[0][0].ToString().Substring(index + 1);
            // The caption joins the translation of the period and that of the type.
            TranslationStr = Translation(FilterOptions, this.LanguageCode) + Translation(FilterType, this.LanguageCode);
            switch (FilterOptions)
            {
                case "day": filter = "where serial_number like '" + DateTime.Now.ToString("yyyyMMdd") + "%'"; break;
                case "month": filter = "where serial_number like '" + DateTime.Now.ToString("yyyyMM") + "%'"; break;
                case "year": filter = "where serial_number like '" + DateTime.Now.ToString("yyyy") + "%'"; break;
            }
            switch (FilterType)
            {
                // UndoneCars appends a status condition after the date condition; TotalCars counts
                // every row of the period, and any other type selects just that column.
                case "UndoneCars": filter = filter.Insert(0, "select * from weight_information "); filter += " and data_status='undone'"; break;
                case "TotalCars": filter = filter.Insert(0, "select * from weight_information "); break;
                default: filter = filter.Insert(0, "select " + FilterType + " from weight_information "); break;
            }
            //获取查询结果
            ds = DatabaseCmd(filter, this.DatabasePath, true);
            if (ds.Tables.Contains("Error"))//判断查询kd是否出错
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }

            //填充输出项目
            switch (FilterType)
            {
                // IndexOf > 0 requires Num or Text to occur after the first character of the
                // control's name; both car counts show the number of rows returned.
                case "UndoneCars":
                    {
                        foreach (Control con in panel.Controls)
                        {
                            if (con.Name.IndexOf("Num") > 0)
                            {
                                con.Text = ds.Tables[0].Rows.Count.ToString();
                            }
                            if (con.Name.IndexOf("Text") > 0)
                            {
                                con.Text = TranslationStr;
                            }
                        }
                        break;
                    }
                case "TotalCars":
                    {
                        foreach (Control con in panel.Controls)
                        {
                            if (con.Name.IndexOf("Num") > 0)
                            {
                                con.Text = ds.Tables[0].Rows.Count.ToString();
                            }
                            if (con.Name.IndexOf("Text") > 0)
                            {
                                con.Text = TranslationStr;
                            }
                        }
                        break;
                    }
                default:
                    {
                        // Values that don't parse as float, including DBNull, which ToString turns
                        // into an empty string, are skipped, so an empty period shows 0.
                        float columnTotal = 0;
                        for (int i = 0; i < (ds.Tables[0].Rows.Count); i++)
                        {
                            float val;
                            if (float.TryParse(ds.Tables[0].Rows[i][FilterType].ToString(), out val))
                            {
                                columnTotal += val;
                            }
                        }
                        foreach (Control con in panel.Controls)
                        {
                            if (con.Name.IndexOf("Num") > 0)
                            {
                                con.Text = columnTotal.ToString();
                            }
                            if (con.Name.IndexOf("Text") > 0)
                            {
                                con.Text = TranslationStr;
                            }
                        }
                        break;
                    }
            }
            //等效重绘
            panel.Width += 1;
            panel.Width -= 1;

        }
        public delegate int commbdelegate(ComboBox cmb);
        /// <summary>
        /// Returns the combo's SelectedIndex, -1 when nothing is selected. Off the UI thread it
        /// queues itself with BeginInvoke and blocks in EndInvoke until the UI thread runs it. The
        /// UI thread must therefore be free to process messages while a worker calls this.
        /// </summary>
        public int Commb(ComboBox cmb)//combobox下拉数据读取
        {
            if (cmb.InvokeRequired)
            {
                commbdelegate handlecommond = new commbdelegate(Commb);
                IAsyncResult asyncResult = cmb.BeginInvoke(handlecommond, cmb);
                return (int)cmb.EndInvoke(asyncResult);
            }
            else
            {
                return cmb.SelectedIndex;
            }
        }
        //读写控件属性值
        public delegate string ReadControlHandle(Control control, string Attributes);
        /// <summary>
        /// Invoke returns the inner call's string as an object, hence the ToString; "Name" returns
        /// the control's Name, and any other attribute, not only "Text", returns Text.
        /// </summary>
        public string ReadControlText(Control control, string Attributes)
        {
            if (control.InvokeRequired)
            {
                return control.Invoke(new ReadControlHandle(ReadControlText), control, Attributes).ToString();
            }
            else
            {
                string attributeValue = "";
                switch (Attributes)
                {
                    case "Text": attributeValue = control.Text; break;
                    case "Name": attributeValue = control.Name; break;
                    default: attributeValue = control.Text; break;
                }
                return attributeValue;
            }
        }
        public delegate void WriteControlHandle(Control control, string Attributes, string value);
        /// <summary>
        /// Enabled takes the value through Convert.ToBoolean, so "True" or "false" work in any
        /// case, and other text throws; an unknown attribute changes nothing.
        /// </summary>
        public void WriteControlText(Control control, string Attributes, string value)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(new WriteControlHandle(WriteControlText), control, Attributes, value);
            }
            else
            {
                switch (Attributes)
                {
                    case "Text": control.Text = value; break;           
                    case "Name": control.Name = value; break;
                    case "Enabled": control.Enabled = System.Convert.ToBoolean(value); break;
                    default: break;
                }
            }
        }


        /// <summary>
        /// Only the letters t, r, u, e, f, l, a, s and the symbols &amp; | ( ) pass, with no
        /// spaces, so "true&amp;&amp;(false||true)" is evaluated and "true &amp;&amp; false"
        /// returns false without evaluation or log. A fresh JScript engine is created per call, and
        /// an evaluation error is logged and also gives false.
        /// </summary>
        public bool LogicalExpression(string expression)//计算逻辑表达式
        {
            if (Regex.IsMatch(expression, "^[trueflas\\&\\|\\(\\)]+$"))//逻辑表达式允许的字符
            {
                VsaEngine vsae = VsaEngine.CreateEngine();//创建jscript表达式验证引擎
                bool result = false;
                try
                {
                    result = System.Convert.ToBoolean(Eval.JScriptEvaluate(expression, false, vsae));//表达式验证
                }
                catch (Exception ex)
                {
                    Logger logger = LogManager.GetLogger("Error_Nlog");
                    logger.Error("逻辑表达式计算失败|" + ex.Message.ToString());
                    result = false;
                }
                return result;
            }
            else
            {
                return false;
            }
        }//布尔公式运算
        /// <summary>
        /// Only digits, + - * / ( ) and '.' pass, and DataTable.Compute evaluates the result. The
        /// result is clamped to MinValue or MaxValue when that bound is non-empty and made only of
        /// digits and dots. For example "2*(3+4)" with bounds "0" and "10" computes 14 and returns
        /// 10. A rejected expression or a failed evaluation returns MinValue as a number, or 0 when
        /// MinValue is empty.
        /// </summary>
        public float Calc(string expression, string MinValue, string MaxValue)//计算值域
        {
            if (Regex.IsMatch(expression, "^[0-9\\+\\*\\-\\(\\)/.]+$"))//仅允许数字及这些符号：+ - * （） /
            {
                try
                {
                    DataTable dt = new DataTable();
                    string result = dt.Compute(expression, "").ToString();
                    dt.Dispose();
                    float result1 = float.Parse(result ?? "");
                    if ((MinValue != "") && (Regex.IsMatch(MinValue, "^[0-9.]+$")) && (result1 < float.Parse(MinValue)))
                    {
                        return float.Parse(MinValue);
                    }
                    if ((MaxValue != "") && (Regex.IsMatch(MaxValue, "^[0-9.]+$")) && (result1 > float.Parse(MaxValue)))
                    {
                        return float.Parse(MaxValue);
                    }
                    return result1;
                }
                catch (Exception ex)
                {
                    Logger logger = LogManager.GetLogger("Error_Nlog");
                    logger.Error("公式计算失败|" + ex.Message.ToString());
                    if (MinValue == "")
                    {
                        return 0;
                    }
                    else
                    {
                        return float.Parse(MinValue);
                    }
                }
            }
            else
            {
                if (MinValue == "")
                {
                    return 0;
                }
                else
                {
                    return float.Parse(MinValue);
                }
            }

        }//计算值域

        /// <summary>
        /// Prints the first row of printds. That row must carry pound_type, serial_number and
        /// times_of_prints. pound_type picks the settings key: Purchase, Sales, Turnover and Other
        /// map to templates 1 to 4. The key's string value is the template file name.
        /// </summary>
        public void Print(DataSet printds)//打印
        {
            //根据打印类型查找对应报表模板
            string[] WeighingAttributes = { "Purchase", "Sales", "Turnover", "Other" };
            string printpash = "";
            // The template is picked by comparing pound_type with the type names as they are
            // stored, which is how every caller hands the row over. If nothing matches, the
            // type-1 template is used.
            if (printds.Tables[0].Rows[0]["pound_type"].ToString() == WeighingAttributes[0])
            {
                printpash = "Weighingtype1Print";
            }
            if (printds.Tables[0].Rows[0]["pound_type"].ToString() == WeighingAttributes[1])
            {
                printpash = "Weighingtype2Print";
            }
            if (printds.Tables[0].Rows[0]["pound_type"].ToString() == WeighingAttributes[2])
            {
                printpash = "Weighingtype3Print";
            }
            if (printds.Tables[0].Rows[0]["pound_type"].ToString() == WeighingAttributes[3])
            {
                printpash = "Weighingtype4Print";
            }
            if (printpash == "")
            {
                printpash = "Weighingtype1Print";
            }
            string filter = "SELECT * FROM SystemSettings where Options='" + printpash + "'";
            DataSet ds = DatabaseCmd(filter, this.DatabasePath, false);
            if (ds.Tables.Contains("Error"))//判断查询kd是否出错
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (ds.Tables["data"].Rows.Count < 1)
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error("未查询到相关数据|" + filter);
                return;
            }

            //填充打印内容
            FastReport.Report report1 = new FastReport.Report();
            // The relative path resolves against the process's current directory; a missing
            // template returns without logging, printing or touching the print count.
            string path = "..\\..\\report\\" + ds.Tables[0].Rows[0]["string"].ToString();
            if (!File.Exists(path))
            {
                report1.Dispose();
                return;
            }
            report1.Load(path);
            report1.RegisterData(printds);
            // With the dialog off, the report goes straight to the printer configured in its print
            // settings.
            report1.PrintSettings.ShowDialog = false;
            report1.Print();
            report1.Dispose();
            Logger logger1 = LogManager.GetLogger("Trace_Nlog");
            logger1.Trace("打印 流水单号：" + printds.Tables[0].Rows[0]["serial_number"].ToString());

            //更新打印次数
            string time_of_prints = (System.Convert.ToInt32(printds.Tables[0].Rows[0]["times_of_prints"]) + 1).ToString();
            // Single quotes in the serial number are doubled so it stays inside the SQL string
            // literal.
            filter = "UPDATE weight_information SET times_of_prints='" + time_of_prints + "' WHERE serial_number='" + printds.Tables[0].Rows[0]["serial_number"].ToString().Replace("'", "''") + "'";
            ds = DatabaseCmd(filter, this.DatabasePath, true);
            if (ds.Tables.Contains("Error"))//判断操作是否出错
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
        }

        /// <summary>
        /// Reads the whole file and Base64-encodes it. The text is written through gzip into a file
        /// with the same name but extension .kd, and then the source file is deleted.
        /// Path.ChangeExtension replaces the last extension, so photo.jpg becomes photo.kd. Closing
        /// the writer first flushes its text into the gzip stream, which must be closed before the
        /// data is complete.
        /// </summary>
        private void ImageToBase64(string filename)
        {
            FileStream fs = File.OpenRead(filename);
            byte[] b = new byte[fs.Length];
            fs.Read(b, 0, (int)fs.Length);
            string base64Str = System.Convert.ToBase64String(b);
            fs.Close();
            string fileTo = Path.ChangeExtension(filename, "kd");
            FileStream toFs = new FileStream(fileTo, FileMode.Create, FileAccess.Write);
            GZipStream kds = new GZipStream(toFs, CompressionMode.Compress);
            StreamWriter writer = new StreamWriter(kds);
            writer.Write(base64Str);
            writer.Close();
            kds.Close();
            writer.Close();
            toFs.Close();
            File.Delete(filename);
        }

        /// <summary>
        /// Unlike the one-argument overload, this one always re-encodes the image as JPEG, whatever
        /// the file name's extension; filename only gives the .kd output name, and no file is
        /// deleted.
        /// </summary>
        private void ImageToBase64(string filename, Image image)
        {
            MemoryStream SrcStream = new MemoryStream();
            image.Save(SrcStream, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] b = new byte[SrcStream.Length];
            SrcStream.Position = 0;
            SrcStream.Read(b, 0, b.Length);
            SrcStream.Close();
            string base64Str = System.Convert.ToBase64String(b);
            string fileTo = Path.ChangeExtension(filename, "kd");
            FileStream toFs = new FileStream(fileTo, FileMode.Create, FileAccess.Write);
            GZipStream kds = new GZipStream(toFs, CompressionMode.Compress);
            StreamWriter writer = new StreamWriter(kds);
            writer.Write(base64Str);
            SrcStream.Close();
            SrcStream.Dispose();
            writer.Close();
            kds.Close();
            writer.Close();
            toFs.Close();
        }

        /// <summary>
        /// Reverses ImageToBase64 by decompressing, decoding the Base64 text and loading the image.
        /// The image is copied into a new Bitmap because an image from Image.FromStream needs its
        /// stream kept open. The copy stays usable after the memory stream is closed below.
        /// </summary>
        public Image Base64ToImage(string pash)
        {
            FileStream fs = File.OpenRead(pash);
            GZipStream gs = new GZipStream(fs, CompressionMode.Decompress);
            StreamReader srd = new StreamReader(gs);
            string base64Text = srd.ReadToEnd();
            srd.Close();
            gs.Close();
            fs.Close();
            byte[] imgdate = System.Convert.FromBase64String(base64Text);
            MemoryStream memstream = new MemoryStream(imgdate);
            memstream.Seek(0, SeekOrigin.Begin);
            memstream.Position = 0;
            Image image;
            using (Image src = Image.FromStream(memstream))
            {
                image = new Bitmap(src);
            }
            memstream.Close();
            memstream.Dispose();
            return image;
        }

        /// <summary>
        /// Returns the decompressed Base64 text as stored, without decoding it into bytes or an
        /// image.
        /// </summary>
        public string KDToString(string pash)
        {
            FileStream fs = File.OpenRead(pash);
            GZipStream gs = new GZipStream(fs, CompressionMode.Decompress);
            StreamReader srd = new StreamReader(gs);
            string base64Text = srd.ReadToEnd();
            srd.Close();
            gs.Close();
            fs.Close();
            return base64Text;
        }
    }
}
