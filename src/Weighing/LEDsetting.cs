/*
 * Edits LED screen programs stored in a database and sends them to a screen. Choosing a program
 * number in Cmb_ProgramID loads its LED_Program row into the screen, clock and four text-area
 * controls. Btn_save writes those controls back to the same row. Btn_SaveProgramID stores the
 * chosen number and the screen switch in SystemSettings, and the Load handler reads them back the
 * next time the form opens. Text areas can hold bracketed field tokens picked from Lv_Field;
 * preview draws the layout three times larger inside Pic_ScreenPreview, and send builds a program
 * through LedDll. Every database call goes through the owning Main form, so the form must be shown
 * with a Main as its Owner.
 */
using MainFrame;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    public partial class LEDsetting : Form
    {
        /// <summary>
        /// Text box that receives field tokens from Lv_Field. Load sets it to area 1's box, and it
        /// is replaced whenever an area text box is clicked or left. A double-click before any area
        /// box was touched therefore inserts into area 1, at caret 0.
        /// </summary>
        public Control Control_Clicked=null;
        public LEDsetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal built by
        /// concatenation; for example a'b becomes a''b. All user text put into the queries below
        /// passes through it.
        /// </summary>
        private static string SqlText(string text)
        {
            return text.Replace("'", "''");
        }

        /// <summary>
        /// Fills the field list, then restores the saved screen switch and program number. Each
        /// query's result is checked for an "Error" table, which is how DatabaseCmd reports failure
        /// here. On failure, the first row's first three cells are joined into one log entry and
        /// the rest of the method is skipped.
        /// </summary>
        private void LEDsetting_Load(object sender, EventArgs e)
        {
            Control_Clicked = Txt_Area1Text;
            // Every handler repeats this cast. Without a Main owner obj is null or the cast
            // throws, so nothing can load or save.
            Main obj = (Main)Owner;
            string sSql = "SELECT * FROM FieldDefinition";
            DataSet dstmp = obj.DatabaseCmd(sSql, obj.DatabasePath,false);
            if (dstmp.Tables.Contains("Error"))
            {
                NLog.Logger Error = NLog.LogManager.GetLogger("Error_Nlog");
                Error.Error(dstmp.Tables["Error"].Rows[0][0].ToString() + dstmp.Tables["Error"].Rows[0][1].ToString() + dstmp.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                // Each row becomes one two-column item. Column 0 is the translated display name,
                // looked up under FieldName + "_Custom" in the current language. Column 1 is the
                // raw FieldName, and it is the only column used later, to build and match the
                // [FieldName] tokens.
                ListViewItem[] items = new ListViewItem[dstmp.Tables[0].Rows.Count];
                for (int i = 0; i < dstmp.Tables[0].Rows.Count; i++)
                {
                    string FieldName = dstmp.Tables[0].Rows[i]["FieldName"].ToString();
                    items[i] = new ListViewItem(new string[] { obj.Translation(FieldName + "_Custom", obj.LanguageCode), FieldName });
                    Lv_Field.Items.Add(items[i]);
                }
                sSql = "SELECT * FROM SystemSettings";
                dstmp = obj.DatabaseCmd(sSql, obj.DatabasePath, false);
                if (dstmp.Tables.Contains("Error"))
                {
                    NLog.Logger Error = NLog.LogManager.GetLogger("Error_Nlog");
                    Error.Error(dstmp.Tables["Error"].Rows[0][0].ToString() + dstmp.Tables["Error"].Rows[0][1].ToString() + dstmp.Tables["Error"].Rows[0][2].ToString());
                }
                else
                {
                    // SystemSettings is read as key/value rows keyed by Options, with typed value
                    // columns such as bool and int. A missing LEDScreen row returns at once, so
                    // LEDProgramID is then never read either.
                    DataRow[] dr = dstmp.Tables[0].Select("Options='LEDScreen'");
                    if (dr.Length < 1) return;
                    Chk_Screen.Checked = Convert.ToBoolean(dr[0]["bool"]);
                    dr = dstmp.Tables[0].Select("Options='LEDProgramID'");
                    if (dr.Length < 1) return;
                    // With the DropDownList style, assigning a Text equal to one of the items "1"
                    // to "10" selects it and raises SelectedIndexChanged. That handler loads the
                    // program's settings, which is how the last chosen program appears when the
                    // form opens.
                    Cmb_ProgramID.Text = dr[0]["int"].ToString();
                }
            }
        }
        /// <summary>
        /// Caret index inside Control_Clicked, captured when an area box loses focus. By the time
        /// the list is double-clicked, that box no longer has focus.
        /// </summary>
        public int SelectionStart = 0;
        /// <summary>
        /// Loads the LED_Program row whose ID equals the chosen number and spreads its columns over
        /// the controls. If no row matches, the method returns and every control keeps what the
        /// previous program or the user left in it.
        /// </summary>
        private void Cmb_ProgramID_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox com = (ComboBox)sender;
            Main obj = (Main)Owner;
            string sSql = "SELECT * FROM LED_Program WHERE ID='" + SqlText(com.Text) + "'";
            DataSet dstmp = obj.DatabaseCmd(sSql, obj.DatabasePath, false);
            if (dstmp.Tables.Contains("Error"))
            {
                NLog.Logger Error = NLog.LogManager.GetLogger("Error_Nlog");
                Error.Error(dstmp.Tables["Error"].Rows[0][0].ToString() + dstmp.Tables["Error"].Rows[0][1].ToString() + dstmp.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                if (dstmp.Tables[0].Rows.Count < 1) return;
                Txt_ProgramName.Text = dstmp.Tables[0].Rows[0]["ProgramName"].ToString();
                Txt_ScreenIP.Text = dstmp.Tables[0].Rows[0]["ScreenIP"].ToString();
                Cmb_ScreenModel.Text= dstmp.Tables[0].Rows[0]["ScreenModel"].ToString();
                // The enable columns hold "True"/"False", as written by Btn_save from
                // bool.ToString(). An empty value is treated as unchecked instead of being passed
                // to Convert.ToBoolean.
                if (dstmp.Tables[0].Rows[0]["ClockEnble"].ToString() != "")
                    Chk_Clock.Checked = Convert.ToBoolean(dstmp.Tables[0].Rows[0]["ClockEnble"]);
                else Chk_Clock.Checked = false;
                if (dstmp.Tables[0].Rows[0]["Area1Enble"].ToString() != "")
                    Chk_Area1.Checked = Convert.ToBoolean(dstmp.Tables[0].Rows[0]["Area1Enble"]);
                else Chk_Area1.Checked = false;
                if (dstmp.Tables[0].Rows[0]["Area2Enble"].ToString() != "")
                    Chk_Area2.Checked = Convert.ToBoolean(dstmp.Tables[0].Rows[0]["Area2Enble"]);
                else Chk_Area2.Checked = false;
                if (dstmp.Tables[0].Rows[0]["Area3Enble"].ToString() != "")
                    Chk_Area3.Checked = Convert.ToBoolean(dstmp.Tables[0].Rows[0]["Area3Enble"]);
                else Chk_Area3.Checked = false;
                if (dstmp.Tables[0].Rows[0]["Area4Enble"].ToString() != "")
                    Chk_Area4.Checked = Convert.ToBoolean(dstmp.Tables[0].Rows[0]["Area4Enble"]);
                else Chk_Area4.Checked = false;
                Txt_Area1Text.Text= dstmp.Tables[0].Rows[0]["Area1Text"].ToString();
                Txt_Area2Text.Text = dstmp.Tables[0].Rows[0]["Area2Text"].ToString();
                Txt_Area3Text.Text = dstmp.Tables[0].Rows[0]["Area3Text"].ToString();
                Txt_Area4Text.Text = dstmp.Tables[0].Rows[0]["Area4Text"].ToString();
                // The font-size combo boxes use the editable default style, so a stored size
                // missing from the list still appears as typed text.
                Cmb_ClockFontSize.Text = dstmp.Tables[0].Rows[0]["ClockFontSize"].ToString();
                Cmb_Area1FontSize.Text = dstmp.Tables[0].Rows[0]["Area1FontSize"].ToString();
                Cmb_Area2FontSize.Text = dstmp.Tables[0].Rows[0]["Area2FontSize"].ToString();
                Cmb_Area3FontSize.Text = dstmp.Tables[0].Rows[0]["Area3FontSize"].ToString();
                Cmb_Area4FontSize.Text = dstmp.Tables[0].Rows[0]["Area4FontSize"].ToString();

                // Sizes are stored as "width*height" and split at the first '*'. For "96*80",
                // IndexOf gives 2, width is Substring(0, 2) = "96" and height is Substring(3, 5 -
                // 2 - 1 = 2) = "80". Btn_save writes "*" when both boxes are blank, which splits
                // back into two blank boxes. A truly empty value clears both boxes.
                string strsize = dstmp.Tables[0].Rows[0]["ScreenSize"].ToString();
                if (strsize != "")
                {
                    Txt_ScreenWidth.Text = strsize.Substring(0, strsize.IndexOf("*"));
                    Txt_ScreenHeight.Text = strsize.Substring(strsize.IndexOf("*") + 1, strsize.Length - strsize.IndexOf("*") - 1);
                }
                else
                {
                    Txt_ScreenWidth.Text = strsize;
                    Txt_ScreenHeight.Text = strsize;
                }
                // The clock and the four areas use the same width*height layout as the screen
                // size.
                strsize = dstmp.Tables[0].Rows[0]["ClockSize"].ToString();
                if (strsize != "")
                {
                    Txt_ClockWidth.Text = strsize.Substring(0, strsize.IndexOf("*"));
                    Txt_ClockHeight.Text = strsize.Substring(strsize.IndexOf("*") + 1, strsize.Length - strsize.IndexOf("*") - 1);
                }
                else
                {
                    Txt_ClockWidth.Text = strsize;
                    Txt_ClockHeight.Text = strsize;
                }
                strsize = dstmp.Tables[0].Rows[0]["Area1Size"].ToString();
                if (strsize != "")
                {
                    Txt_Area1Width.Text = strsize.Substring(0, strsize.IndexOf("*"));
                    Txt_Area1Height.Text = strsize.Substring(strsize.IndexOf("*") + 1, strsize.Length - strsize.IndexOf("*") - 1);
                }
                else
                {
                    Txt_Area1Width.Text = strsize;
                    Txt_Area1Height.Text = strsize;
                }
                strsize = dstmp.Tables[0].Rows[0]["Area2Size"].ToString();
                if (strsize != "")
                {
                    Txt_Area2Width.Text = strsize.Substring(0, strsize.IndexOf("*"));
                    Txt_Area2Height.Text = strsize.Substring(strsize.IndexOf("*") + 1, strsize.Length - strsize.IndexOf("*") - 1);
                }
                else
                {
                    Txt_Area2Width.Text = strsize;
                    Txt_Area2Height.Text = strsize;
                }
                strsize = dstmp.Tables[0].Rows[0]["Area3Size"].ToString();
                if (strsize != "")
                {
                    Txt_Area3Width.Text = strsize.Substring(0, strsize.IndexOf("*"));
                    Txt_Area3Height.Text = strsize.Substring(strsize.IndexOf("*") + 1, strsize.Length - strsize.IndexOf("*") - 1);
                }
                else
                {
                    Txt_Area3Width.Text = strsize;
                    Txt_Area3Height.Text = strsize;
                }
                strsize = dstmp.Tables[0].Rows[0]["Area4Size"].ToString();
                if (strsize != "")
                {
                    Txt_Area4Width.Text = strsize.Substring(0, strsize.IndexOf("*"));
                    Txt_Area4Height.Text = strsize.Substring(strsize.IndexOf("*") + 1, strsize.Length - strsize.IndexOf("*") - 1);
                }
                else
                {
                    Txt_Area4Width.Text = strsize;
                    Txt_Area4Height.Text = strsize;
                }
                // Locations use the same split at ',' instead of '*'. For example, "10,20" gives X
                // "10" and Y "20", and a saved "," gives two blank boxes.
                strsize = dstmp.Tables[0].Rows[0]["ClockLocation"].ToString();
                if (strsize != "")
                {
                    Txt_ClockLocationX.Text = strsize.Substring(0, strsize.IndexOf(","));
                    Txt_ClockLocationY.Text = strsize.Substring(strsize.IndexOf(",") + 1, strsize.Length - strsize.IndexOf(",") - 1);
                }
                else
                {
                    Txt_ClockLocationX.Text = strsize;
                    Txt_ClockLocationY.Text = strsize;
                }
                strsize = dstmp.Tables[0].Rows[0]["Area1Location"].ToString();
                if (strsize != "")
                {
                    Txt_Area1LocationX.Text = strsize.Substring(0, strsize.IndexOf(","));
                    Txt_Area1LocationY.Text = strsize.Substring(strsize.IndexOf(",") + 1, strsize.Length - strsize.IndexOf(",") - 1);
                }
                else
                {
                    Txt_Area1LocationX.Text = strsize;
                    Txt_Area1LocationY.Text = strsize;
                }
                strsize = dstmp.Tables[0].Rows[0]["Area2Location"].ToString();
                if (strsize != "")
                {
                    Txt_Area2LocationX.Text = strsize.Substring(0, strsize.IndexOf(","));
                    Txt_Area2LocationY.Text = strsize.Substring(strsize.IndexOf(",") + 1, strsize.Length - strsize.IndexOf(",") - 1);
                }
                else
                {
                    Txt_Area2LocationX.Text = strsize;
                    Txt_Area2LocationY.Text = strsize;
                }
                strsize = dstmp.Tables[0].Rows[0]["Area3Location"].ToString();
                if (strsize != "")
                {
                    Txt_Area3LocationX.Text = strsize.Substring(0, strsize.IndexOf(","));
                    Txt_Area3LocationY.Text = strsize.Substring(strsize.IndexOf(",") + 1, strsize.Length - strsize.IndexOf(",") - 1);
                }
                else
                {
                    Txt_Area3LocationX.Text = strsize;
                    Txt_Area3LocationY.Text = strsize;
                }
                strsize = dstmp.Tables[0].Rows[0]["Area4Location"].ToString();
                if (strsize != "")
                {
                    Txt_Area4LocationX.Text = strsize.Substring(0, strsize.IndexOf(","));
                    Txt_Area4LocationY.Text = strsize.Substring(strsize.IndexOf(",") + 1, strsize.Length - strsize.IndexOf(",") - 1);
                }
                else
                {
                    Txt_Area4LocationX.Text = strsize;
                    Txt_Area4LocationY.Text = strsize;
                }
                // ClockFormat is read only for which markers it contains, so neither the '|'
                // separators nor the order written by Btn_save matter. For example, "年|日|多行"
                // checks year, day and multi-line and clears the other four boxes.
                strsize = dstmp.Tables[0].Rows[0]["ClockFormat"].ToString();
                if (strsize.IndexOf("年") > -1) Chk_Year.Checked = true;
                else Chk_Year.Checked = false;
                if (strsize.IndexOf("月") > -1) Chk_Month.Checked = true;
                else Chk_Month.Checked = false;
                if (strsize.IndexOf("日") > -1) Chk_Day.Checked = true;
                else Chk_Day.Checked = false;
                if (strsize.IndexOf("时") > -1) Chk_Hour.Checked = true;
                else Chk_Hour.Checked = false;
                if (strsize.IndexOf("分") > -1) Chk_Minute.Checked = true;
                else Chk_Minute.Checked = false;
                if (strsize.IndexOf("秒") > -1) Chk_Second.Checked = true;
                else Chk_Second.Checked = false;
                if (strsize.IndexOf("多行") > -1) Chk_MultLine.Checked = true;
                else Chk_MultLine.Checked = false;
            }
        }

        private void Lv_Field_DoubleClick(object sender, EventArgs e)
        {
           // Nothing happens without a target box or a selected row. If several rows are selected,
           // only the first is inserted.
           if(Control_Clicked == null||Lv_Field.SelectedItems.Count<1) return;
            // Wraps the raw field name in square brackets, for example "[Weight]". Preview and
            // send look for exactly this form. The token goes in at the saved caret position, or
            // at the end when that position is past the target text's current length.
            Control_Clicked.Text = Control_Clicked.Text.Insert(Math.Min(SelectionStart, Control_Clicked.Text.Length), "[" + Lv_Field.SelectedItems[0].SubItems[1].Text + "]");
        }

        private void Txt_AreaText_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Runs for every area text box. The box and its caret are kept until the next Leave,
            // which is read by Lv_Field_DoubleClick.
            Control_Clicked = txt;
            SelectionStart = txt.SelectionStart;
        }

        private void Txt_AreaText_Click(object sender, EventArgs e)
        {
            TextBox txt =(TextBox)sender;
            // The clicked box becomes the target for field insertion, as does a box that is left.
            Control_Clicked = txt;
        }

        /// <summary>
        /// Filters typed characters for the size, location and font-size inputs. Every key is
        /// rejected unless it lies in the ASCII range '/' to ':', which holds 0-9, or is backspace.
        /// Only key presses are filtered; text set from code, such as values loaded from the
        /// database, bypasses it.
        /// </summary>
        private void Txt_NumKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (e.KeyChar >= '/' && e.KeyChar <= ':' || e.KeyChar == '\b')
                e.Handled = false;

        }

        /// <summary>
        /// Draws a mock-up of the enabled sections inside Pic_ScreenPreview at three times the LED
        /// pixel size. Each enabled section is checked for blank parameters in the order area 1 to
        /// 4, then clock. A blank shows a message and stops, and sections drawn before it stay on
        /// the preview. Disabled sections are not checked at all.
        /// </summary>
        private void Btn_Preview_Click(object sender, EventArgs e)
        {
            // Removes the labels of the last preview, so a section switched off since then
            // disappears.
            Pic_ScreenPreview.Controls.Clear();
            if (Txt_ScreenWidth.Text == "" || Txt_ScreenHeight.Text == "")
            {
                MessageBox.Show("屏幕参数填写不完整");
                return;
            }
            // A 96*80 screen gives a 288*240 preview, the box's size in the designer.
            // Convert.ToInt32 needs whole numbers in both boxes.
            Pic_ScreenPreview.Size = new Size(Convert.ToInt32(Txt_ScreenWidth.Text)*3, Convert.ToInt32(Txt_ScreenHeight.Text)*3);
            if (Chk_Area1.Checked)
            {
                if (Txt_Area1Width.Text == "" || Txt_Area1Height.Text == "" || Txt_Area1LocationX.Text == "" || Txt_Area1LocationY.Text == "" || Cmb_Area1FontSize.Text=="")
                {
                    MessageBox.Show("图文区1参数填写不完整");
                    return;
                }
                string area1text = Txt_Area1Text.Text;
                // Every [FieldName] token known to Lv_Field is replaced by the sample value 12345,
                // so "Net [Weight]kg" previews as "Net 12345kg". Brackets around names not in the
                // list stay as typed.
                for (int i = 0; i < Lv_Field.Items.Count; i++)
                {
                    if (area1text.IndexOf("["+ Lv_Field.Items[i].SubItems[1].Text+"]") > -1)
                    {
                        area1text = area1text.Replace("[" + Lv_Field.Items[i].SubItems[1].Text + "]", "12345");
                    }
                }
                // Size, location and font are all tripled to match the scaled screen. A 64*16 area
                // at 0,32 with font 12 becomes a 192*48 label at 0,96 in a 36-point font. AutoSize
                // is off, so the label keeps the area's bounds and text beyond them is cut off.
                Label Lbl_Area1 = new Label
                {
                    Name = "Area1",
                    Size = new Size(Convert.ToInt32(Txt_Area1Width.Text)*3, Convert.ToInt32(Txt_Area1Height.Text)*3),
                    Location = new Point(Convert.ToInt32(Txt_Area1LocationX.Text)*3, Convert.ToInt32(Txt_Area1LocationY.Text)*3),
                    AutoSize = false,
                    Text = area1text,
                    ForeColor = Color.Red,
                    Font=new Font("宋体",Convert.ToInt32(Cmb_Area1FontSize.Text)*3)
                };
                Pic_ScreenPreview.Controls.Add(Lbl_Area1);
            }
            // Areas 2 to 4 repeat area 1's steps, each reading its own controls.
            if (Chk_Area2.Checked)
            {
                if (Txt_Area2Width.Text == "" || Txt_Area2Height.Text == "" || Txt_Area2LocationX.Text == "" || Txt_Area2LocationY.Text == "" || Cmb_Area2FontSize.Text == "")
                {
                    MessageBox.Show("图文区2参数填写不完整");
                    return;
                }
                string area2text = Txt_Area2Text.Text;
                for (int i = 0; i < Lv_Field.Items.Count; i++)
                {
                    if (area2text.IndexOf("[" + Lv_Field.Items[i].SubItems[1].Text + "]") > -1)
                    {
                        area2text = area2text.Replace("[" + Lv_Field.Items[i].SubItems[1].Text + "]", "12345");
                    }
                }
                Label Lbl_Area2 = new Label
                {
                    Name = "Area2",
                    Size = new Size(Convert.ToInt32(Txt_Area2Width.Text)*3, Convert.ToInt32(Txt_Area2Height.Text)*3),
                    Location = new Point(Convert.ToInt32(Txt_Area2LocationX.Text)*3, Convert.ToInt32(Txt_Area2LocationY.Text)*3),
                    AutoSize = false,
                    Text = area2text,
                    ForeColor = Color.Red,
                    Font = new Font("宋体", Convert.ToInt32(Cmb_Area2FontSize.Text) *3)
                };
                Pic_ScreenPreview.Controls.Add(Lbl_Area2);
            }
            if (Chk_Area3.Checked)
            {
                if (Txt_Area3Width.Text == "" || Txt_Area3Height.Text == "" || Txt_Area3LocationX.Text == "" || Txt_Area3LocationY.Text == "" || Cmb_Area3FontSize.Text == "")
                {
                    MessageBox.Show("图文区3参数填写不完整");
                    return;
                }
                string area3text = Txt_Area3Text.Text;
                for (int i = 0; i < Lv_Field.Items.Count; i++)
                {
                    if (area3text.IndexOf("[" + Lv_Field.Items[i].SubItems[1].Text + "]") > -1)
                    {
                        area3text = area3text.Replace("[" + Lv_Field.Items[i].SubItems[1].Text + "]", "12345");
                    }
                }
                Label Lbl_Area3 = new Label
                {
                    Name = "Area1",
                    Size = new Size(Convert.ToInt32(Txt_Area3Width.Text)*3, Convert.ToInt32(Txt_Area3Height.Text)*3),
                    Location = new Point(Convert.ToInt32(Txt_Area3LocationX.Text)*3, Convert.ToInt32(Txt_Area3LocationY.Text)*3),
                    AutoSize = false,
                    Text = area3text,
                    ForeColor = Color.Red,
                    Font = new Font("宋体", Convert.ToInt32(Cmb_Area3FontSize.Text) *3)
                };
                Pic_ScreenPreview.Controls.Add(Lbl_Area3);
            }
            if (Chk_Area4.Checked)
            {
                if (Txt_Area4Width.Text == "" || Txt_Area4Height.Text == "" || Txt_Area4LocationX.Text == "" || Txt_Area4LocationY.Text == "" || Cmb_Area4FontSize.Text == "")
                {
                    MessageBox.Show("图文区4参数填写不完整");
                    return;
                }
                string area4text = Txt_Area4Text.Text;
                for (int i = 0; i < Lv_Field.Items.Count; i++)
                {
                    if (area4text.IndexOf("[" + Lv_Field.Items[i].SubItems[1].Text + "]") > -1)
                    {
                        area4text = area4text.Replace("[" + Lv_Field.Items[i].SubItems[1].Text + "]", "12345");
                    }
                }
                Label Lbl_Area4 = new Label
                {
                    Name = "Area1",
                    Size = new Size(Convert.ToInt32(Txt_Area4Width.Text)*3, Convert.ToInt32(Txt_Area4Height.Text)*3),
                    Location = new Point(Convert.ToInt32(Txt_Area4LocationX.Text)*3, Convert.ToInt32(Txt_Area4LocationY.Text)*3),
                    AutoSize = false,
                    Text = area4text,
                    ForeColor = Color.Red,
                    Font = new Font("宋体", Convert.ToInt32(Cmb_Area4FontSize.Text) *3)
                };
                Pic_ScreenPreview.Controls.Add(Lbl_Area4);
            }
            // The clock is handled last, so its parameters are only checked once every enabled
            // area has passed.
            if (Chk_Clock.Checked)
            {
                if (Txt_ClockWidth.Text == "" || Txt_ClockHeight.Text == "" || Txt_ClockLocationX.Text == "" || Txt_ClockLocationY.Text == "" || Cmb_ClockFontSize.Text == "")
                {
                    MessageBox.Show("时钟区参数填写不完整");
                    return;
                }
                // Builds sample clock text from fixed numbers, date parts first, then time parts.
                // The line break goes in only when multi-line is on and some date part exists. For
                // example, year, day and hour with multi-line give "2020年02日", a CRLF, then "02时";
                // hour alone with multi-line gives just "02时".
                string strformat = "";
                if (Chk_Year.Checked) strformat += "2020"+"年";
                if (Chk_Month.Checked) strformat += "02" + "月";
                if (Chk_Day.Checked) strformat += "02" + "日";
                if (Chk_MultLine.Checked && strformat!="") strformat += "\r\n";
                if (Chk_Hour.Checked) strformat += "02" + "时";
                if (Chk_Minute.Checked) strformat += "02" + "分";
                if (Chk_Second.Checked) strformat += "02" + "秒";
                Label Lbl_Clock = new Label
                {
                    Name = "Area1",
                    Size = new Size(Convert.ToInt32(Txt_ClockWidth.Text)*3, Convert.ToInt32(Txt_ClockHeight.Text)*3),
                    Location = new Point(Convert.ToInt32(Txt_ClockLocationX.Text)*3, Convert.ToInt32(Txt_ClockLocationY.Text)*3),
                    AutoSize = false,
                    Text = strformat,
                    ForeColor = Color.Red,
                    Font = new Font("宋体", Convert.ToInt32(Cmb_ClockFontSize.Text)*3)
                };
                Pic_ScreenPreview.Controls.Add(Lbl_Clock);
            }
        }

        /// <summary>
        /// Builds a program in LedDll sized to the screen and adds one area per enabled section, in
        /// the fixed order area 1 to 4, then clock. It then sends the program to the address in
        /// Txt_ScreenIP and deletes it. A nonzero code from the checked LedDll calls is turned into
        /// text by LS_GetError and shown; a failing area or clock add ends the method.
        /// </summary>
        private void Btn_ToScreen_Click(object sender, EventArgs e)
        {
            int r;
            // IpStr is the text of Txt_ScreenIP at the moment of clicking; pInfo is only used by
            // LV_Send at the end.
            LedDll.COMMUNICATIONINFO pInfo = new LedDll.COMMUNICATIONINFO()
            {   SendType =0,
                IpStr= Txt_ScreenIP.Text,
                LedNumber =1
            };
            if (Txt_ScreenWidth.Text == "" || Txt_ScreenHeight.Text == "")
            {
                MessageBox.Show("屏幕参数填写不完整");
                return;
            }
            // Width and height here are the raw screen values, not the tripled preview values.
            int pNewProgramID = LedDll.LV_CreateProgram(Convert.ToInt32(Txt_ScreenWidth.Text), Convert.ToInt32(Txt_ScreenHeight.Text), 1);
            r = LedDll.LV_AddProgram(pNewProgramID, 1, 0, 1);
            if (r!=0)
            {
                string errstr = LedDll.LS_GetError(r);
                MessageBox.Show(errstr);
            }
            else
            {
                LedDll.AREARECT areaRect=new LedDll.AREARECT();
                // Area numbers go only to enabled sections, in order, so they stay contiguous.
                // With only area 2 and the clock enabled, area 2 gets 1 and the clock gets 2.
                int areaid =1;
                if (Chk_Area1.Checked)
                {
                    if (Txt_Area1Width.Text == "" || Txt_Area1Height.Text == "" || Txt_Area1LocationX.Text == "" || Txt_Area1LocationY.Text == "" || Cmb_Area1FontSize.Text == "")
                    {
                        MessageBox.Show("图文区1参数填写不完整");
                        return;
                    }
                    // Tokens are replaced by 12345 here too, so the screen gets the same sample
                    // text as the preview.
                    string area1text = Txt_Area1Text.Text;
                    for (int i = 0; i < Lv_Field.Items.Count; i++)
                    {
                        if (area1text.IndexOf("[" + Lv_Field.Items[i].SubItems[1].Text + "]") > -1)
                        {
                            area1text = area1text.Replace("[" + Lv_Field.Items[i].SubItems[1].Text + "]", "12345");
                        }
                    }
                    // areaRect is reused for every section, but all four members are overwritten
                    // before each add, so no value carries over from the previous one.
                    areaRect.left= Convert.ToInt32(Txt_Area1LocationX.Text) ;
                    areaRect.top= Convert.ToInt32(Txt_Area1LocationY.Text);
                    areaRect.width= Convert.ToInt32(Txt_Area1Width.Text);
                    areaRect.height= Convert.ToInt32(Txt_Area1Height.Text);
                    LedDll.LV_AddImageTextArea(pNewProgramID,1,areaid, ref areaRect,0);
                    // Font and play properties are rebuilt for each area with the same fixed name,
                    // color and timing; only the size comes from the form.
                    LedDll.FONTPROP fontprop = new LedDll.FONTPROP();
                    fontprop.FontName = "宋体";
                    fontprop.FontSize= Convert.ToInt32(Cmb_Area1FontSize.Text);
                    fontprop.FontColor = 0xff;
                    fontprop.FontBold = 0;
                    LedDll.PLAYPROP lpPlayProp = new LedDll.PLAYPROP();
                    lpPlayProp.InStyle = 0;
                    lpPlayProp.DelayTime = 3;
                    lpPlayProp.Speed = 4;
                    r = LedDll.LV_AddMultiLineTextToImageTextArea(pNewProgramID, 1, areaid, 0, area1text, ref fontprop, ref lpPlayProp, 0, 0);
                    if (r != 0)
                    {
                        string errstr = LedDll.LS_GetError(r);
                        MessageBox.Show(errstr);
                        return;
                    }
                    // Advanced only after this area's text was added, so the next enabled section
                    // takes the next number.
                    areaid++;
                }
                // Areas 2 to 4 repeat area 1's steps with their own controls and the current
                // areaid.
                if (Chk_Area2.Checked)
                {
                    if (Txt_Area2Width.Text == "" || Txt_Area2Height.Text == "" || Txt_Area2LocationX.Text == "" || Txt_Area2LocationY.Text == "" || Cmb_Area2FontSize.Text == "")
                    {
                        MessageBox.Show("图文区2参数填写不完整");
                        return;
                    }
                    string area2text = Txt_Area2Text.Text;
                    for (int i = 0; i < Lv_Field.Items.Count; i++)
                    {
                        if (area2text.IndexOf("[" + Lv_Field.Items[i].SubItems[1].Text + "]") > -1)
                        {
                            area2text = area2text.Replace("[" + Lv_Field.Items[i].SubItems[1].Text + "]", "12345");
                        }
                    }
                    areaRect.left = Convert.ToInt32(Txt_Area2LocationX.Text);
                    areaRect.top = Convert.ToInt32(Txt_Area2LocationY.Text);
                    areaRect.width = Convert.ToInt32(Txt_Area2Width.Text);
                    areaRect.height = Convert.ToInt32(Txt_Area2Height.Text);
                    LedDll.LV_AddImageTextArea(pNewProgramID, 1, areaid, ref areaRect, 0);
                    LedDll.FONTPROP fontprop = new LedDll.FONTPROP();
                    fontprop.FontName = "宋体";
                    fontprop.FontSize = Convert.ToInt32(Cmb_Area2FontSize.Text);
                    fontprop.FontColor = 0xff;
                    fontprop.FontBold = 0;
                    LedDll.PLAYPROP lpPlayProp = new LedDll.PLAYPROP();
                    lpPlayProp.InStyle = 0;
                    lpPlayProp.DelayTime = 3;
                    lpPlayProp.Speed = 4;

                    r = LedDll.LV_AddMultiLineTextToImageTextArea(pNewProgramID, 1, areaid, 0, area2text, ref fontprop, ref lpPlayProp, 0, 0);
                    if (r != 0)
                    {
                        string errstr = LedDll.LS_GetError(r);
                        MessageBox.Show(errstr);
                        return;
                    }
                    areaid++;
                }
                if (Chk_Area3.Checked)
                {
                    if (Txt_Area3Width.Text == "" || Txt_Area3Height.Text == "" || Txt_Area3LocationX.Text == "" || Txt_Area3LocationY.Text == ""|| Cmb_Area3FontSize.Text == "")
                    {
                        MessageBox.Show("图文区3参数填写不完整");
                        return;
                    }
                    string area3text = Txt_Area3Text.Text;
                    for (int i = 0; i < Lv_Field.Items.Count; i++)
                    {
                        if (area3text.IndexOf("[" + Lv_Field.Items[i].SubItems[1].Text + "]") > -1)
                        {
                            area3text = area3text.Replace("[" + Lv_Field.Items[i].SubItems[1].Text + "]", "12345");
                        }
                    }
                    areaRect.left = Convert.ToInt32(Txt_Area3LocationX.Text);
                    areaRect.top = Convert.ToInt32(Txt_Area3LocationY.Text);
                    areaRect.width = Convert.ToInt32(Txt_Area3Width.Text);
                    areaRect.height = Convert.ToInt32(Txt_Area3Height.Text);
                    LedDll.LV_AddImageTextArea(pNewProgramID, 1, areaid, ref areaRect, 0);
                    LedDll.FONTPROP fontprop = new LedDll.FONTPROP();
                    fontprop.FontName = "宋体";
                    fontprop.FontSize = Convert.ToInt32(Cmb_Area3FontSize.Text);
                    fontprop.FontColor = 0xff;
                    fontprop.FontBold = 0;
                    LedDll.PLAYPROP lpPlayProp = new LedDll.PLAYPROP();
                    lpPlayProp.InStyle = 0;
                    lpPlayProp.DelayTime = 3;
                    lpPlayProp.Speed = 4;

                    r = LedDll.LV_AddMultiLineTextToImageTextArea(pNewProgramID, 1, areaid, 0, area3text, ref fontprop, ref lpPlayProp, 0, 0);
                    if (r != 0)
                    {
                        string errstr = LedDll.LS_GetError(r);
                        MessageBox.Show(errstr);
                        return;
                    }
                    areaid++;
                }

                if (Chk_Area4.Checked)
                {
                    if (Txt_Area4Width.Text == "" || Txt_Area4Height.Text == "" || Txt_Area4LocationX.Text == "" || Txt_Area4LocationY.Text == ""|| Cmb_Area4FontSize.Text == "")
                    {
                        MessageBox.Show("图文区4参数填写不完整");
                        return;
                    }
                    string area4text = Txt_Area4Text.Text;
                    for (int i = 0; i < Lv_Field.Items.Count; i++)
                    {
                        if (area4text.IndexOf("[" + Lv_Field.Items[i].SubItems[1].Text + "]") > -1)
                        {
                            area4text = area4text.Replace("[" + Lv_Field.Items[i].SubItems[1].Text + "]", "12345");
                        }
                    }
                    areaRect.left = Convert.ToInt32(Txt_Area4LocationX.Text);
                    areaRect.top = Convert.ToInt32(Txt_Area4LocationY.Text);
                    areaRect.width = Convert.ToInt32(Txt_Area4Width.Text);
                    areaRect.height = Convert.ToInt32(Txt_Area4Height.Text);
                    LedDll.LV_AddImageTextArea(pNewProgramID, 1, areaid, ref areaRect, 0);
                    LedDll.FONTPROP fontprop = new LedDll.FONTPROP();
                    fontprop.FontName = "宋体";
                    fontprop.FontSize = Convert.ToInt32(Cmb_Area4FontSize.Text);
                    fontprop.FontColor = 0xff;
                    fontprop.FontBold = 0;
                    LedDll.PLAYPROP lpPlayProp = new LedDll.PLAYPROP();
                    lpPlayProp.InStyle = 0;
                    lpPlayProp.DelayTime = 3;
                    lpPlayProp.Speed = 4;

                    r = LedDll.LV_AddMultiLineTextToImageTextArea(pNewProgramID, 1, areaid, 0, area4text, ref fontprop, ref lpPlayProp, 0, 0);
                    if (r != 0)
                    {
                        string errstr = LedDll.LS_GetError(r);
                        MessageBox.Show(errstr);
                        return;
                    }
                    areaid++;
                }

                // The clock takes whatever areaid is left after the text areas; no increment
                // follows because nothing is added after it.
                if (Chk_Clock.Checked)
                {
                    if (Txt_ClockWidth.Text == "" || Txt_ClockHeight.Text == "" || Txt_ClockLocationX.Text == "" || Txt_ClockLocationY.Text == "" || Cmb_ClockFontSize.Text == "")
                    {
                        MessageBox.Show("时钟区参数填写不完整");
                        return;
                    }
                    areaRect.left = Convert.ToInt32(Txt_ClockLocationX.Text) ;
                    areaRect.top = Convert.ToInt32(Txt_ClockLocationY.Text);
                    areaRect.width = Convert.ToInt32(Txt_ClockWidth.Text);
                    areaRect.height = Convert.ToInt32(Txt_ClockHeight.Text);
                    // The IsShow flags start at 0 in the new struct and are set to 1 only for
                    // checked boxes. Unlike the preview, multi-line is passed as its own flag
                    // whether or not any date part is shown.
                    LedDll.DIGITALCLOCKAREAINFO dcinfo = new LedDll.DIGITALCLOCKAREAINFO() { TimeColor = 0xff };
                    dcinfo.ShowStrFont.FontName = "宋体";
                    dcinfo.ShowStrFont.FontSize = Convert.ToInt32(Cmb_ClockFontSize.Text);
                    if(Chk_Year.Checked) dcinfo.IsShowYear = 1;
                    if (Chk_Month.Checked) dcinfo.IsShowMonth = 1;
                    if (Chk_Day.Checked) dcinfo.IsShowDay = 1;
                    if (Chk_MultLine.Checked) dcinfo.IsMutleLineShow = 1;
                    if (Chk_Hour.Checked) dcinfo.IsShowHour =1;
                    if (Chk_Minute.Checked) dcinfo.IsShowMinute = 1;
                    if (Chk_Second.Checked) dcinfo.IsShowSecond = 1;
                    r= LedDll.LV_AddDigitalClockArea(pNewProgramID, 1, areaid, ref areaRect, ref dcinfo);
                    if (r != 0)
                    {
                        string errstr = LedDll.LS_GetError(r);
                        MessageBox.Show(errstr);
                        return;
                    }
                }
                // The program is deleted right after sending, whatever the result, and the send
                // code alone decides which message appears.
                r = LedDll.LV_Send(ref pInfo, pNewProgramID);
                LedDll.LV_DeleteProgram(pNewProgramID);
                if (r != 0)
                {
                    string errstr = LedDll.LS_GetError(r);
                    MessageBox.Show(errstr);
                }
                else
                {
                    MessageBox.Show("发送成功");
                }
            }
        }

        /// <summary>
        /// Stores the chosen program number under LEDProgramID and the screen switch under
        /// LEDScreen, the two rows Load reads on opening. The second update runs only if the first
        /// reported no Error table, and the success message needs both to pass.
        /// </summary>
        private void Btn_SaveProgramID_Click(object sender, EventArgs e)
        {
            Main obj = (Main)Owner;
            string sSql = "UPDATE SystemSettings SET int='" + SqlText(Cmb_ProgramID.Text)+ "' WHERE Options='LEDProgramID'";
            DataSet dstmp = obj.DatabaseCmd(sSql, obj.DatabasePath, false);
            if (dstmp.Tables.Contains("Error"))
            {
                NLog.Logger Error = NLog.LogManager.GetLogger("Error_Nlog");
                Error.Error(dstmp.Tables["Error"].Rows[0][0].ToString() + dstmp.Tables["Error"].Rows[0][1].ToString() + dstmp.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                // The bool column gets "True" or "False", which Convert.ToBoolean in Load reads
                // back.
                sSql = "UPDATE SystemSettings SET bool='" + Chk_Screen.Checked.ToString() + "' WHERE Options='LEDScreen'";
                dstmp = obj.DatabaseCmd(sSql, obj.DatabasePath, false);
                if (dstmp.Tables.Contains("Error"))
                {
                    NLog.Logger Error = NLog.LogManager.GetLogger("Error_Nlog");
                    Error.Error(dstmp.Tables["Error"].Rows[0][0].ToString() + dstmp.Tables["Error"].Rows[0][1].ToString() + dstmp.Tables["Error"].Rows[0][2].ToString());
                }
                else MessageBox.Show( "设置成功");
            }
        }

        /// <summary>
        /// Writes every control into the LED_Program row whose ID is the chosen program number. It
        /// uses the formats that Cmb_ProgramID_SelectedIndexChanged splits apart again, so the two
        /// must change together.
        /// </summary>
        private void Btn_save_Click(object sender, EventArgs e)
        {
            // Joins the checked clock parts with '|' in a fixed order, with no leading separator.
            // For example, year, minute and multi-line give "年|分|多行", and nothing checked gives an
            // empty string.
            string strformat = "";
            if (Chk_Year.Checked) strformat = "年";
            if (Chk_Month.Checked)
            {
                if (strformat == "") strformat = "月";
                else strformat += "|月";
            }
            if (Chk_Day.Checked)
            {
                if (strformat == "") strformat = "日";
                else strformat += "|日";
            }
            if (Chk_Hour.Checked)
            {
                if (strformat == "") strformat = "时";
                else strformat += "|时";
            }
            if (Chk_Minute.Checked)
            {
                if (strformat == "") strformat = "分";
                else strformat += "|分";
            }
            if (Chk_Second.Checked)
            {
                if (strformat == "") strformat = "秒";
                else strformat += "|秒";
            }
            if (Chk_MultLine.Checked)
            {
                if (strformat == "") strformat = "多行";
                else strformat += "|多行";
            }
            Main obj = (Main)Owner;
            // Each width/height pair is joined with '*' and each X/Y pair with ',', so blank boxes
            // save as "*" or ",". Enable flags go in as "True"/"False". ClockFormat skips SqlText
            // because it is built only from the fixed markers above.
            string sSql = "UPDATE LED_Program SET ProgramName='" + SqlText(Txt_ProgramName.Text) + "',ScreenModel='"+ SqlText(Cmb_ScreenModel.Text) + "',ScreenIP='" + SqlText(Txt_ScreenIP.Text) + "',ScreenSize='" + SqlText(Txt_ScreenWidth.Text) + "*" + SqlText(Txt_ScreenHeight.Text) +
                "',Area1Enble='" + Chk_Area1.Checked.ToString() + "',Area1Text='" + SqlText(Txt_Area1Text.Text) + "',Area1FontSize='" + SqlText(Cmb_Area1FontSize.Text) + "',Area1Size='" + SqlText(Txt_Area1Width.Text) + "*" + SqlText(Txt_Area1Height.Text) + "',Area1Location='" + SqlText(Txt_Area1LocationX.Text) + "," + SqlText(Txt_Area1LocationY.Text) +
                "',Area2Enble='" + Chk_Area2.Checked.ToString() + "',Area2Text='" + SqlText(Txt_Area2Text.Text) + "',Area2FontSize='" + SqlText(Cmb_Area2FontSize.Text) + "',Area2Size='" + SqlText(Txt_Area2Width.Text) + "*" + SqlText(Txt_Area2Height.Text) + "',Area2Location='" + SqlText(Txt_Area2LocationX.Text) + "," + SqlText(Txt_Area2LocationY.Text) + 
                "',Area3Enble='" + Chk_Area3.Checked.ToString() + "',Area3Text='" + SqlText(Txt_Area3Text.Text) + "',Area3FontSize='" + SqlText(Cmb_Area3FontSize.Text) + "',Area3Size='" + SqlText(Txt_Area3Width.Text) + "*" + SqlText(Txt_Area3Height.Text) + "',Area3Location='" + SqlText(Txt_Area3LocationX.Text) + "," + SqlText(Txt_Area3LocationY.Text) +
                "',Area4Enble='" + Chk_Area4.Checked.ToString() + "',Area4Text='" + SqlText(Txt_Area4Text.Text) + "',Area4FontSize='" + SqlText(Cmb_Area4FontSize.Text) + "',Area4Size='" + SqlText(Txt_Area4Width.Text) + "*" + SqlText(Txt_Area4Height.Text) + "',Area4Location='" + SqlText(Txt_Area4LocationX.Text) + "," + SqlText(Txt_Area4LocationY.Text) +
                "',ClockEnble='" + Chk_Clock.Checked.ToString() + "',ClockFormat='"+ strformat+ "',ClockFontSize='" + SqlText(Cmb_ClockFontSize.Text) + "',ClockSize='" + SqlText(Txt_ClockWidth.Text) + "*" + SqlText(Txt_ClockHeight.Text) + "',ClockLocation='" + SqlText(Txt_ClockLocationX.Text) + "," + SqlText(Txt_ClockLocationY.Text) +
                "' WHERE ID='"+SqlText(Cmb_ProgramID.Text)+"'";
            DataSet dstmp = obj.DatabaseCmd(sSql, obj.DatabasePath,false);
            // Failure is only logged, with no message to the user; success shows a confirmation.
            if (dstmp.Tables.Contains("Error"))
            { 
                NLog.Logger Error = NLog.LogManager.GetLogger("Error_Nlog");
                Error.Error(dstmp.Tables["Error"].Rows[0][0].ToString() + dstmp.Tables["Error"].Rows[0][1].ToString() + dstmp.Tables["Error"].Rows[0][2].ToString());
            }
            else  MessageBox.Show("保存成功");
        }
    }
}
