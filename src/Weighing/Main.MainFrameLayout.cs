/*
 * Builds the weighing screen of the Main form at runtime. It throws away any earlier control named
 * MainFrame, creates a new one sized from SoftSize, and fills a transparent overlay with station
 * displays, three radio groups, a field area, action buttons, statistics tiles, a record grid,
 * filters, footer labels and paging controls. DatabaseCmd supplies the settings:
 * WeighbridgeSetting decides which of four stations LoadWeighbridge draws and fills the
 * per-station fields Morethan1–4, Lessthan1–4, Oscillation1–4 and WeightUnit1–4, while
 * SystemSettings picks the radio checked at start in each group. Positions and sizes are fractions
 * of fixed design grids, 1632×938 for the overlay and 386×556 for the button box, so the layout
 * scales with SoftSize. Font sizes are found by shrinking from 100 points until the measured text
 * fits its slot.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Weighing
{
    public partial class Main : Form
    {
        /// <summary>
        /// The method can be called again to rebuild the screen, for example after SoftSize or
        /// LeftMenuDispaly change. The old MainFrame is dropped first, and fields such as
        /// Pnl_MainFrame, the radio buttons and the buttons are reassigned to the new controls.
        /// Everything below depends on Pnl_MainFrame being created first, so the sections must stay
        /// in this order.
        /// </summary>
        public void LoadMainFrame(Size SoftSize, Boolean LeftMenuDispaly)
        {
            #region 移除上个称重集成界面 -放在最前面，兼容切换
            // Finds the earlier integrated view by the Name "MainFrame", the same name given to
            // the new view below, so any control built by a prior call is matched.
            foreach (Control control in this.Controls)
            {
                if (control.Name == "MainFrame")
                {
                    // Invoke runs the removal and Dispose on the thread that owns the form and
                    // waits until they finish.
                    this.Invoke(new Action(() => {
                        this.Controls.Remove(control);
                        control.Dispose();
                    }));
                }
            }
            #endregion

            #region 声明称重集成界面 MainFrame
            // The new view sits just right of NavigationBar and just below MenuStrip, so those two
            // controls must already have their final bounds when this runs. Its Name must stay
            // "MainFrame" so the removal loop above can find it on the next call.
            MainFrame = new MainFrame.MainFrame
            {
                BackColor = Color.FromArgb(0, 9, 40),
                Location = new Point(NavigationBar.Right, MenuStrip.Bottom),
                Name = "MainFrame",
                SoftSize = SoftSize,
                LeftMenuDispaly = LeftMenuDispaly
            };
            // Scales the 1920×1080 design to SoftSize. With the left menu shown the view is 1632
            // design units wide, otherwise 1898, and it is 938 high in both cases. Multiplying
            // before dividing keeps integer truncation to one step. For example, SoftSize 1366×768
            // with the menu gives 1366*1632/1920 = 1161 and 768*938/1080 = 667, and without the
            // menu the width is 1366*1898/1920 = 1350.
            if (LeftMenuDispaly) MainFrame.Size = new Size(SoftSize.Width * 1632 /1920, SoftSize.Height*938 /1080);
            else
                MainFrame.Size = new Size(SoftSize.Width * 1898 / 1920, SoftSize.Height*938 /1080);
            // The view is added to the form before the overlay below copies its size.
            this.Controls.Add(MainFrame);
            // Transparent overlay covering the view's whole picture box. Later controls are placed
            // on it, and their positions and sizes are written as fractions Width/1632 and
            // Height/938. With the left menu at 1920×1080, one design unit is therefore one pixel.
            Pnl_MainFrame = new MyPanel
            {
                Name = "Pnl_MainFrame",
                Size = MainFrame.Size,
                Location = new Point(0, 0),
                BackColor = Color.Transparent,
            };
            this.MainFrame.pictureBox1.Controls.Add(Pnl_MainFrame);
            // Brings the overlay above the picture box's other children so it and its controls are
            // drawn on top.
            Pnl_MainFrame.BringToFront();
            #endregion

            #region (一)Pnl_Weighbridge ,磅站名称：Lbl_Weighbridge1-4 
            // Rows are read by position, with row 0 to row 3 standing for stations one to four, so
            // the table's row order decides which station each row configures.
            string SQLcmd = "SELECT * FROM WeighbridgeSetting";
            // DatabaseCmd reports a failure by returning a table named "Error", and the first
            // three columns of its first row are joined into the log message. A result with no
            // rows is logged separately, together with the SQL text.
            DataSet ds = DatabaseCmd(SQLcmd, DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
            }
            if (ds.Tables["data"].Rows.Count < 1)
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error("未查询到相关数据" + "|" + SQLcmd);
            }
            // Stations are configured only when no error table came back and at least four rows
            // exist. With fewer rows, none of the four stations is loaded and the Morethan,
            // Lessthan, Oscillation and WeightUnit fields keep the values they already had.
            if (!ds.Tables.Contains("Error") && ds.Tables[0].Rows.Count >= 4)
            {
                // Holds the number of enabled stations as a string, because it travels inside the
                // string array weighConfiguration. It is counted in full before any station is
                // loaded, so each LoadWeighbridge call gets the same total. For example, Enble
                // values true, false, true, false give "2", and stations one and three receive
                // {"1","2",name} and {"3","2",name}.
                String Enable1 = "0";
                // 读取本站有几个站称
                for (int i = 0; i < 4; i++)
                {
                    string Enable = ds.Tables[0].Rows[i]["Enble"].ToString();
                    // Convert.ToBoolean accepts a bool, a number (non-zero is true) or the text
                    // "True" or "False". Text such as "1", or a DBNull cell, throws instead, so
                    // the Enble column must hold one of the accepted forms.
                    if (Convert.ToBoolean(ds.Tables[0].Rows[i]["Enble"]))
                    {
                        Enable1 = (Convert.ToInt32(Enable1) + 1).ToString();
                    }
                }
                //一站
                if (Convert.ToBoolean(ds.Tables[0].Rows[0]["Enble"]))
                {
                    // The ten sensor flags for station one are copied in a fixed order: ground
                    // coils 1–2, traffic lights 1–2, gates 1–2, then gratings 1–4. Index i of
                    // SignalOption therefore names the same device in every station block. The
                    // size passed is the whole overlay size.
                    Size P = Pnl_MainFrame.Size;
                    bool[] SignalOption = new bool[10];
                    SignalOption[0] = Convert.ToBoolean(ds.Tables[0].Rows[0]["GroundCoil_1"]);
                    SignalOption[1] = Convert.ToBoolean(ds.Tables[0].Rows[0]["GroundCoil_2"]);
                    SignalOption[2] = Convert.ToBoolean(ds.Tables[0].Rows[0]["TrafficLight_1"]);
                    SignalOption[3] = Convert.ToBoolean(ds.Tables[0].Rows[0]["TrafficLight_2"]);
                    SignalOption[4] = Convert.ToBoolean(ds.Tables[0].Rows[0]["Gate_1"]);
                    SignalOption[5] = Convert.ToBoolean(ds.Tables[0].Rows[0]["Gate_2"]);
                    SignalOption[6] = Convert.ToBoolean(ds.Tables[0].Rows[0]["Grating_1"]);
                    SignalOption[7] = Convert.ToBoolean(ds.Tables[0].Rows[0]["Grating_2"]);
                    SignalOption[8] = Convert.ToBoolean(ds.Tables[0].Rows[0]["Grating_3"]);
                    SignalOption[9] = Convert.ToBoolean(ds.Tables[0].Rows[0]["Grating_4"]);

                    // Station one's thresholds go into fields of the form that the rest of Main
                    // shares. When the text is empty or not a number, such as "" or "abc",
                    // TryParse sets the field to 0 instead of throwing.
                    Single.TryParse(ds.Tables[0].Rows[0]["Morethan"].ToString(), out Morethan1);
                    Single.TryParse(ds.Tables[0].Rows[0]["Lessthan"].ToString(), out Lessthan1);
                    Single.TryParse(ds.Tables[0].Rows[0]["Oscillation"].ToString(), out Oscillation1);
                    WeightUnit1 = ds.Tables[0].Rows[0]["unit"].ToString();
                    // Builds the configuration for LoadWeighbridge: the station number as text,
                    // the count of enabled stations, and the station name from the row.
                    string[] weighConfiguration = new string[3] { "1", Enable1, ds.Tables[0].Rows[0]["WeighbridgeName"].ToString() };
                    LoadWeighbridge(P, SignalOption, weighConfiguration);
                }
                //二站
                if (Convert.ToBoolean(ds.Tables[0].Rows[1]["Enble"]))
                {
                    // Station two repeats the station-one steps on row 1 and writes to the fields
                    // ending in 2. The four blocks differ only in the row index, the number text
                    // and the field names, so a change to one block normally has to be made in all
                    // four.
                    Size P1 = Pnl_MainFrame.Size;
                    bool[] SignalOption1 = new bool[10];
                    SignalOption1[0] = Convert.ToBoolean(ds.Tables[0].Rows[1]["GroundCoil_1"]);
                    SignalOption1[1] = Convert.ToBoolean(ds.Tables[0].Rows[1]["GroundCoil_2"]);
                    SignalOption1[2] = Convert.ToBoolean(ds.Tables[0].Rows[1]["TrafficLight_1"]);
                    SignalOption1[3] = Convert.ToBoolean(ds.Tables[0].Rows[1]["TrafficLight_2"]);
                    SignalOption1[4] = Convert.ToBoolean(ds.Tables[0].Rows[1]["Gate_1"]);
                    SignalOption1[5] = Convert.ToBoolean(ds.Tables[0].Rows[1]["Gate_2"]);
                    SignalOption1[6] = Convert.ToBoolean(ds.Tables[0].Rows[1]["Grating_1"]);
                    SignalOption1[7] = Convert.ToBoolean(ds.Tables[0].Rows[1]["Grating_2"]);
                    SignalOption1[8] = Convert.ToBoolean(ds.Tables[0].Rows[1]["Grating_3"]);
                    SignalOption1[9] = Convert.ToBoolean(ds.Tables[0].Rows[1]["Grating_4"]);

                    Single.TryParse(ds.Tables[0].Rows[1]["Morethan"].ToString(), out Morethan2);
                    Single.TryParse(ds.Tables[0].Rows[1]["Lessthan"].ToString(), out Lessthan2);
                    Single.TryParse(ds.Tables[0].Rows[1]["Oscillation"].ToString(), out Oscillation2);
                    WeightUnit2 = ds.Tables[0].Rows[1]["unit"].ToString();
                    string[] weighConfiguration1 = new string[3] { "2", Enable1, ds.Tables[0].Rows[1]["WeighbridgeName"].ToString() };
                    LoadWeighbridge(P1, SignalOption1, weighConfiguration1);
                }
                //三站     
                if (Convert.ToBoolean(ds.Tables[0].Rows[2]["Enble"]))
                {
                    // Station three follows the same steps on row 2, filling Morethan3, Lessthan3,
                    // Oscillation3 and WeightUnit3.
                    Size P2 = Pnl_MainFrame.Size;
                    bool[] SignalOption2 = new bool[10];
                    SignalOption2[0] = Convert.ToBoolean(ds.Tables[0].Rows[2]["GroundCoil_1"]);
                    SignalOption2[1] = Convert.ToBoolean(ds.Tables[0].Rows[2]["GroundCoil_2"]);
                    SignalOption2[2] = Convert.ToBoolean(ds.Tables[0].Rows[2]["TrafficLight_1"]);
                    SignalOption2[3] = Convert.ToBoolean(ds.Tables[0].Rows[2]["TrafficLight_2"]);
                    SignalOption2[4] = Convert.ToBoolean(ds.Tables[0].Rows[2]["Gate_1"]);
                    SignalOption2[5] = Convert.ToBoolean(ds.Tables[0].Rows[2]["Gate_2"]);
                    SignalOption2[6] = Convert.ToBoolean(ds.Tables[0].Rows[2]["Grating_1"]);
                    SignalOption2[7] = Convert.ToBoolean(ds.Tables[0].Rows[2]["Grating_2"]);
                    SignalOption2[8] = Convert.ToBoolean(ds.Tables[0].Rows[2]["Grating_3"]);
                    SignalOption2[9] = Convert.ToBoolean(ds.Tables[0].Rows[2]["Grating_4"]);

                    Single.TryParse(ds.Tables[0].Rows[2]["Morethan"].ToString(), out Morethan3);
                    Single.TryParse(ds.Tables[0].Rows[2]["Lessthan"].ToString(), out Lessthan3);
                    Single.TryParse(ds.Tables[0].Rows[2]["Oscillation"].ToString(), out Oscillation3);
                    WeightUnit3 = ds.Tables[0].Rows[2]["unit"].ToString();
                    string[] weighConfiguration2 = new string[3] { "3", Enable1, ds.Tables[0].Rows[2]["WeighbridgeName"].ToString() };
                    LoadWeighbridge(P2, SignalOption2, weighConfiguration2);
                }
                //四站
                if (Convert.ToBoolean(ds.Tables[0].Rows[3]["Enble"]))
                {
                    // Station four follows the same steps on row 3. A disabled station is skipped
                    // entirely, so this call does not reset its threshold fields.
                    Size P3 = Pnl_MainFrame.Size;
                    bool[] SignalOption3 = new bool[10];
                    SignalOption3[0] = Convert.ToBoolean(ds.Tables[0].Rows[3]["GroundCoil_1"]);
                    SignalOption3[1] = Convert.ToBoolean(ds.Tables[0].Rows[3]["GroundCoil_2"]);
                    SignalOption3[2] = Convert.ToBoolean(ds.Tables[0].Rows[3]["TrafficLight_1"]);
                    SignalOption3[3] = Convert.ToBoolean(ds.Tables[0].Rows[3]["TrafficLight_2"]);
                    SignalOption3[4] = Convert.ToBoolean(ds.Tables[0].Rows[3]["Gate_1"]);
                    SignalOption3[5] = Convert.ToBoolean(ds.Tables[0].Rows[3]["Gate_2"]);
                    SignalOption3[6] = Convert.ToBoolean(ds.Tables[0].Rows[3]["Grating_1"]);
                    SignalOption3[7] = Convert.ToBoolean(ds.Tables[0].Rows[3]["Grating_2"]);
                    SignalOption3[8] = Convert.ToBoolean(ds.Tables[0].Rows[3]["Grating_3"]);
                    SignalOption3[9] = Convert.ToBoolean(ds.Tables[0].Rows[3]["Grating_4"]);

                    Single.TryParse(ds.Tables[0].Rows[3]["Morethan"].ToString(), out Morethan4);
                    Single.TryParse(ds.Tables[0].Rows[3]["Lessthan"].ToString(), out Lessthan4);
                    Single.TryParse(ds.Tables[0].Rows[3]["Oscillation"].ToString(), out Oscillation4);
                    WeightUnit4 = ds.Tables[0].Rows[3]["unit"].ToString();
                    string[] weighConfiguration3 = new string[3] { "4", Enable1, ds.Tables[0].Rows[3]["WeighbridgeName"].ToString() };
                    LoadWeighbridge(P3, SignalOption3, weighConfiguration3);
                }
            }
            #endregion
            #region (二)Pnl_WeighingType，称重类型：采购/销售/调拨单，Rdo_Purchase/Rdo_Sales/Rdo_Turnover
            // Labels for the four weighing-type radios, looked up through Translation with the
            // current LanguageCode. Their array order matches both the columns they are placed in
            // and the values 1 to 4 read from SystemSettings below.
            string[] WeighingTypeTitle = new string[4] { Translation("Purchase_Custom", LanguageCode), Translation("Sales_Custom", LanguageCode),
                                                 Translation("Turnover_Custom", LanguageCode),Translation("Other_Custom", LanguageCode) };
            // Strip for the weighing-type group, 528×30 design units at (4, 235). Because all four
            // radios are children of this panel, WinForms treats them as one group, and checking
            // one clears the others.
            Pnl_WeighingType = new MyPanel
            {
                Name = "Pnl_WeighingType",
                Size = new Size(Pnl_MainFrame.Width * 528 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 4 / 1632, Pnl_MainFrame.Height * 235 / 938),
                BackColor = Color.Transparent,
            };
            // Pnl_Paint draws all three option strips.
            Pnl_WeighingType.Paint += Pnl_Paint;
            Pnl_MainFrame.Controls.Add(Pnl_WeighingType);

            // Shrinks a bold font one point at a time, starting from 100, until all four labels
            // fit. Each label may be at most 80% of a quarter of the strip width minus the strip
            // height wide, and at most the strip height minus 4 high. At design size the strip is
            // 528×30, so a label may be (132 − 30) × 0.8 = 81.6 pixels wide and 26 high. If no
            // size fits, the loop ends on its last try, 1 point.
            Font font = new Font("微软雅黑", 100, FontStyle.Bold);
            for (int i = 0; i < 100; i++)
            {
                bool B = true;
                font = new Font("微软雅黑", 100 - i, FontStyle.Bold);
                for (int j = 0; j < WeighingTypeTitle.Length; j++)
                {
                    Size size = TextRenderer.MeasureText(WeighingTypeTitle[j], font);
                    if ((size.Width > (Pnl_WeighingType.Width / 4 - Pnl_WeighingType.Height) * 0.8) || (size.Height > Pnl_WeighingType.Height - 4))
                    {
                        B = false; ;
                        break;
                    }
                }
                // B stays true only if no label broke the limits, so the first size that passes
                // for every label is kept in font.
                if (B) break;
            }

            Rdo_Purchase = new RadioButton
            {
                Name = "Rdo_Purchase",
                Font = font,
                BackColor = Color.Transparent,
                Text = WeighingTypeTitle[0],
                ForeColor = Color.FromArgb(0, 255, 255),
                AutoSize = true,
            };
            // Centres the radio on the middle of the first quarter (Width/8), then shifts it right
            // by the strip height, the same amount reserved in the font search. For example, a
            // 528×30 strip and a 70×20 radio give x = 66 − 35 + 30 = 61 and y = 15 − 10 = 5.
            // Sales, Turnover and Other use 3/8, 5/8 and 7/8 of the width in the same way.
            Rdo_Purchase.Location = new Point((Pnl_WeighingType.Width / 8 - Rdo_Purchase.Width / 2) + Pnl_WeighingType.Height, Pnl_WeighingType.Height / 2 - Rdo_Purchase.Height / 2);
            // Every radio on the screen reports changes to the one Rdo_CheckedChanged handler. The
            // handler is attached before the saved setting is applied below, so setting Checked
            // there already raises the event while the screen is loading.
            Rdo_Purchase.CheckedChanged += Rdo_CheckedChanged;
            Pnl_WeighingType.Controls.Add(Rdo_Purchase);
            Rdo_Purchase.BringToFront();

            Rdo_Sales = new RadioButton
            {
                Name = "Rdo_Sales",
                Font = font,
                BackColor = Color.Transparent,
                Text = WeighingTypeTitle[1],
                ForeColor = Color.FromArgb(0, 255, 255),
                AutoSize = true,
            };
            Rdo_Sales.Location = new Point((Pnl_WeighingType.Width * 3 / 8 - Rdo_Sales.Width / 2) + Pnl_WeighingType.Height, Pnl_WeighingType.Height / 2 - Rdo_Sales.Height / 2);
            Rdo_Sales.CheckedChanged += Rdo_CheckedChanged;
            Pnl_WeighingType.Controls.Add(Rdo_Sales);
            Rdo_Sales.BringToFront();

            Rdo_Turnover = new RadioButton
            {
                Name = "Rdo_Turnover",
                Font = font,
                BackColor = Color.Transparent,
                Text = WeighingTypeTitle[2],
                ForeColor = Color.FromArgb(0, 255, 255),
                AutoSize = true,
            };
            Rdo_Turnover.Location = new Point((Pnl_WeighingType.Width * 5 / 8 - Rdo_Turnover.Width / 2) + Pnl_WeighingType.Height, Pnl_WeighingType.Height / 2 - Rdo_Turnover.Height / 2);
            Rdo_Turnover.CheckedChanged += Rdo_CheckedChanged;
            Pnl_WeighingType.Controls.Add(Rdo_Turnover);
            Rdo_Turnover.BringToFront();

            Rdo_Other = new RadioButton
            {
                Name = "Rdo_Other",
                Font = font,
                BackColor = Color.Transparent,
                Text = WeighingTypeTitle[3],
                ForeColor = Color.FromArgb(0, 255, 255),
                AutoSize = true,
            };
            Rdo_Other.Location = new Point((Pnl_WeighingType.Width * 7 / 8 - Rdo_Other.Width / 2) + Pnl_WeighingType.Height, Pnl_WeighingType.Height / 2 - Rdo_Other.Height / 2);
            Rdo_Other.CheckedChanged += Rdo_CheckedChanged;
            Pnl_WeighingType.Controls.Add(Rdo_Other);

            // Reads the saved weighing type. A value of 1 to 4 checks Purchase, Sales, Turnover or
            // Other, and any other text, including an empty cell, falls back to Purchase. If the
            // query fails or returns no row, no radio in this group is checked.
            SQLcmd = "SELECT int FROM SystemSettings where Options='Weighingtype'";
            ds = DatabaseCmd(SQLcmd, DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
            }
            if (ds.Tables["data"].Rows.Count < 1)
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error("未查询到相关数据" + "|" + SQLcmd);
            }
            // When the query returns several rows, only the first is used.
            if (!ds.Tables.Contains("Error") && ds.Tables["data"].Rows.Count > 0)
            {
                string value = ds.Tables[0].Rows[0]["int"].ToString();
                switch (value)
                {
                    case "1":
                        Rdo_Purchase.Checked = true;
                        break;
                    case "2":
                        Rdo_Sales.Checked = true;
                        break;
                    case "3":
                        Rdo_Turnover.Checked = true;
                        break;
                    case "4":
                        Rdo_Other.Checked = true;
                        break;
                    default:
                        Rdo_Purchase.Checked = true;
                        break;
                }
            }

            #endregion
            #region (三)Pnl_WeighingMode，称重模式：标准称重/临时称重/超限复磅，Rdo_StandardWeighing/Rdo_OneTimeWeighing/Rdo_OverloadRecheck
            // Labels for the three weighing-mode radios, ordered to match values 1 to 3 of the
            // Weighingmode setting.
            string[] WeighingModeTitle = new string[3] { Translation("StandardWeighing_Custom", LanguageCode), Translation("OneTimeWeighing_Custom", LanguageCode),
                                                 Translation("OverloadRecheck_Custom", LanguageCode) };
            // Strip of 396×30 design units at (532, 235), directly right of the weighing-type
            // strip (4 + 528 = 532). Being a separate panel, it forms its own radio group.
            Pnl_WeighingMode = new MyPanel
            {
                Name = "Pnl_WeighingMode",
                Size = new Size(Pnl_MainFrame.Width * 396 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 532 / 1632, Pnl_MainFrame.Height * 235 / 938),
                BackColor = Color.Transparent,
            };
            Pnl_WeighingMode.Paint += Pnl_Paint;
            Pnl_MainFrame.Controls.Add(Pnl_WeighingMode);

            // Runs the same shrinking font search with thirds instead of quarters. At design size,
            // 396/3 = 132, so each label may again be (132 − 30) × 0.8 = 81.6 pixels wide.
            // Assigning a new object to the shared font variable does not change the weighing-type
            // radios, which keep the font they already received.
            for (int i = 0; i < 100; i++)
            {
                bool B = true;
                font = new Font("微软雅黑", 100 - i, FontStyle.Bold);
                for (int j = 0; j < WeighingModeTitle.Length; j++)
                {
                    Size size = TextRenderer.MeasureText(WeighingModeTitle[j], font);
                    if ((size.Width > (Pnl_WeighingMode.Width / 3 - Pnl_WeighingMode.Height) * 0.8) || (size.Height > Pnl_WeighingMode.Height - 4))
                    {
                        B = false; ;
                        break;
                    }
                }
                if (B) break;
            }

            Rdo_StandardWeighing = new RadioButton
            {
                Name = "Rdo_StandardWeighing",
                Font = font,
                BackColor = Color.Transparent,
                Text = WeighingModeTitle[0],
                ForeColor = Color.FromArgb(0, 255, 255),
                AutoSize = true,
            };
            // Centres each radio on a sixth of the width (1/6, 3/6, 5/6), the middle of each
            // third. The rightward shift here is the radio's own Height, not the strip height used
            // in the other groups. For example, strip width 396 and a 90×20 radio give x = 66 − 45
            // + 20 = 41.
            Rdo_StandardWeighing.Location = new Point((Pnl_WeighingMode.Width / 6 - Rdo_StandardWeighing.Width / 2) + Rdo_StandardWeighing.Height, Pnl_WeighingMode.Height / 2 - Rdo_StandardWeighing.Height / 2);
            Rdo_StandardWeighing.CheckedChanged += Rdo_CheckedChanged;
            Pnl_WeighingMode.Controls.Add(Rdo_StandardWeighing);
            Rdo_StandardWeighing.BringToFront();

            Rdo_OneTimeWeighing = new RadioButton
            {
                Name = "Rdo_OneTimeWeighing",
                Font = font,
                BackColor = Color.Transparent,
                Text = WeighingModeTitle[1],
                ForeColor = Color.FromArgb(0, 255, 255),
                AutoSize = true,
            };
            Rdo_OneTimeWeighing.Location = new Point((Pnl_WeighingMode.Width * 3 / 6 - Rdo_OneTimeWeighing.Width / 2) + Rdo_OneTimeWeighing.Height, Pnl_WeighingMode.Height / 2 - Rdo_OneTimeWeighing.Height / 2);
            Rdo_OneTimeWeighing.CheckedChanged += Rdo_CheckedChanged;
            Pnl_WeighingMode.Controls.Add(Rdo_OneTimeWeighing);
            Rdo_OneTimeWeighing.BringToFront();

            Rdo_OverloadRecheck = new RadioButton
            {
                Name = "Rdo_OverloadRecheck",
                Font = font,
                BackColor = Color.Transparent,
                Text = WeighingModeTitle[2],
                ForeColor = Color.FromArgb(0, 255, 255),
                AutoSize = true,
            };
            Rdo_OverloadRecheck.Location = new Point((Pnl_WeighingMode.Width * 5 / 6 - Rdo_OverloadRecheck.Width / 2) + Rdo_OverloadRecheck.Height, Pnl_WeighingMode.Height / 2 - Rdo_OverloadRecheck.Height / 2);
            Rdo_OverloadRecheck.CheckedChanged += Rdo_CheckedChanged;
            Pnl_WeighingMode.Controls.Add(Rdo_OverloadRecheck);
            Rdo_OverloadRecheck.BringToFront();

            // Reads the saved weighing mode. A value of 1, 2 or 3 checks Standard, One-time or
            // Overload-recheck, and any other value falls back to Standard. A failed or empty
            // query leaves the group unchecked.
            SQLcmd = "SELECT int FROM SystemSettings where Options='Weighingmode'";
            ds = DatabaseCmd(SQLcmd, DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
            }
            if (ds.Tables["data"].Rows.Count < 1)
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error("未查询到相关数据" + "|" + SQLcmd);
            }
            if (!ds.Tables.Contains("Error") && ds.Tables["data"].Rows.Count > 0)
            {
                string value = ds.Tables[0].Rows[0]["int"].ToString();
                switch (value)
                {
                    case "1":
                        Rdo_StandardWeighing.Checked = true;
                        break;
                    case "2":
                        Rdo_OneTimeWeighing.Checked = true;
                        break;
                    case "3":
                        Rdo_OverloadRecheck.Checked = true;
                        break;
                    default:
                        Rdo_StandardWeighing.Checked = true;
                        break;
                }
            }

            #endregion
            #region (四)Pnl_AutoMode，自动模式：手工称重/自动称重，Rdo_ManualWighing/Rdo_AutoWighing
            // Two labels, for manual and for automatic weighing, matching values 1 and 2 of the
            // AutoMode setting.
            string[] AutoModeTitle = new string[2] { Translation("ManualWighing_Custom", LanguageCode), Translation("AutoWighing_Custom", LanguageCode) };
            // Strip of 264×30 design units at (928, 235), right after the mode strip (532 + 396 =
            // 928). The three option strips end together at 928 + 264 = 1192.
            Pnl_AutoMode = new MyPanel
            {
                Name = "Pnl_AutoMode",
                Size = new Size(Pnl_MainFrame.Width * 264 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 928 / 1632, Pnl_MainFrame.Height * 235 / 938),
                BackColor = Color.Transparent,
            };
            Pnl_AutoMode.Paint += Pnl_Paint;
            Pnl_MainFrame.Controls.Add(Pnl_AutoMode);

            // Font search over halves. At design size, 264/2 = 132, so each label has the same
            // 81.6-pixel width limit as in the other strips. The size chosen here is also reused
            // below for the grid headers.
            for (int i = 0; i < 100; i++)
            {
                bool B = true;
                font = new Font("微软雅黑", 100 - i, FontStyle.Bold);
                for (int j = 0; j < AutoModeTitle.Length; j++)
                {
                    Size size = TextRenderer.MeasureText(AutoModeTitle[j], font);
                    if ((size.Width > (Pnl_AutoMode.Width / 2 - Pnl_AutoMode.Height) * 0.8) || (size.Height > Pnl_AutoMode.Height - 4))
                    {
                        B = false; ;
                        break;
                    }
                }
                if (B) break;
            }

            Rdo_ManualWighing = new RadioButton
            {
                Name = "Rdo_ManualWighing",
                Font = font,
                BackColor = Color.Transparent,
                Text = AutoModeTitle[0],
                ForeColor = Color.FromArgb(0, 255, 255),
                AutoSize = true,
            };
            // Centres the two radios on 1/4 and 3/4 of the width, the middle of each half, and
            // shifts them right by the strip height.
            Rdo_ManualWighing.Location = new Point((Pnl_AutoMode.Width / 4 - Rdo_ManualWighing.Width / 2) + Pnl_AutoMode.Height, Pnl_AutoMode.Height / 2 - Rdo_ManualWighing.Height / 2);
            Rdo_ManualWighing.CheckedChanged += Rdo_CheckedChanged;
            Pnl_AutoMode.Controls.Add(Rdo_ManualWighing);
            Rdo_ManualWighing.BringToFront();


            Rdo_AutoWighing = new RadioButton
            {
                Name = "Rdo_AutoWighing",
                Font = font,
                BackColor = Color.Transparent,
                Text = AutoModeTitle[1],
                ForeColor = Color.FromArgb(0, 255, 255),
                AutoSize = true,
            };
            Rdo_AutoWighing.Location = new Point((Pnl_AutoMode.Width * 3 / 4 - Rdo_AutoWighing.Width / 2) + Pnl_AutoMode.Height, Pnl_AutoMode.Height / 2 - Rdo_AutoWighing.Height / 2);
            Rdo_AutoWighing.CheckedChanged += Rdo_CheckedChanged;
            Pnl_AutoMode.Controls.Add(Rdo_AutoWighing);
            Rdo_AutoWighing.BringToFront();

            // Reads the saved auto mode. "2" checks automatic weighing and any other value checks
            // manual weighing. If the query fails or is empty, neither radio is checked.
            SQLcmd = "SELECT int FROM SystemSettings where Options='AutoMode'";
            ds = DatabaseCmd(SQLcmd, DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
            }
            if (ds.Tables["data"].Rows.Count < 1)
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error("未查询到相关数据" + "|" + SQLcmd);
            }
            if (!ds.Tables.Contains("Error") && ds.Tables["data"].Rows.Count > 0)
            {
                string value = ds.Tables[0].Rows[0]["int"].ToString();
                switch (value)
                {
                    case "1":
                        Rdo_ManualWighing.Checked = true;
                        break;
                    case "2":
                        Rdo_AutoWighing.Checked = true;
                        break;
                    default:
                        Rdo_ManualWighing.Checked = true;
                        break;
                }
            }

            #endregion
            #region (五)Pnl_FieldBox，字段区

            // Field area of 1162×306 design units at (29, 275), just below the option strips,
            // which end at 235 + 30 = 265.
            Pnl_FieldBox = new MyPanel
            {
                Name = "Pnl_FieldBox",
                Size = new Size(Pnl_MainFrame.Width * 1162 / 1632, Pnl_MainFrame.Height * 306 / 938),
                Location = new Point(Pnl_MainFrame.Width * 29 / 1632, Pnl_MainFrame.Height * 275 / 938),
                BackColor = Color.Transparent,
            };
            Pnl_MainFrame.Controls.Add(Pnl_FieldBox);
            bool[] Field = new bool[36];
            for (int i = 0; i < Field.Length; i++)
            {
                if (i > 36) Field[i] = false;
                else Field[i] = true;
            }

            // Called only after Pnl_FieldBox has been assigned the new panel and attached to the
            // overlay.
            Pnl_FieldBoxRefresh();
            #endregion
            #region  (六)Pnl_ButtonBox，Lbl_DateTime,Btn_Save/Btn_Print/Btn_Clear/Btn_Control

            // Right-hand column of 386×556 design units at (1206, 27). Its own children use a
            // second design grid, Width/386 and Height/556, so they scale with the box rather than
            // directly with the overlay.
            Pnl_ButtonBox = new MyPanel
            {
                Size = new Size(Pnl_MainFrame.Width * 386 / 1632, Pnl_MainFrame.Height * 556 / 938),
                Location = new Point(Pnl_MainFrame.Width * 1206 / 1632, Pnl_MainFrame.Height * 27 / 938),
                BackColor = Color.Transparent,
            };
            Pnl_MainFrame.Controls.Add(Pnl_ButtonBox);

            // Date and time label at the top left of the box. Its text is the moment this method
            // runs, formatted as year-month-day with a 24-hour clock, and nothing here updates it
            // afterwards.
            Lbl_DateTime = new Label
            {
                Location = new Point(0, 0),
                Text = Translation("DateTime", LanguageCode) + ":  " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                AutoSize = true,
                BackColor = Color.Transparent,
                ForeColor = Color.White,
            };
            // Picks the largest regular font, counting down from 100 points, whose measured text
            // is narrower than the box and lower than 30/556 of its height; at design size that
            // means under 386×30 pixels. The loop stops at the first size that fits. If none fits,
            // it ends at 1 point.
            for (int i = 0; i < 100; i++)
            {
                font = new Font("微软雅黑", 100 - i);
                Size size = TextRenderer.MeasureText(Lbl_DateTime.Text, font);
                if ((size.Width < Pnl_ButtonBox.Width) && (size.Height < Pnl_ButtonBox.Height * 30 / 556)) break;
            }
            Lbl_DateTime.Font = font;
            Pnl_ButtonBox.Controls.Add(Lbl_DateTime);

            // Six captions, in the order of the buttons below: Wighing, Save, Print, Clear,
            // Control, Monitor.
            string[] ButtonBox_Name = new string[6] { Translation("Wighing", LanguageCode), Translation("Save", LanguageCode), Translation("Print", LanguageCode), Translation("Clear", LanguageCode), Translation("Control", LanguageCode), Translation("Monitor", LanguageCode) };

            #region Btn_Wighing，Btn_Save，Btn_Print，Btn_Clear，Btn_Control

            // Finds one font for all six buttons: the largest size at which every caption is at
            // most 175/386 of the box width, the button width, and at most 50/556 of the box
            // height, a little over half the 93/556 button height. At design size the limit is
            // 175×50 pixels.
            for (int i = 0; i < 100; i++)
            {
                Boolean B = true;
                font = new Font("微软雅黑", 100 - i);
                for (int j = 0; j < ButtonBox_Name.Length; j++)
                {
                    Size size = TextRenderer.MeasureText(ButtonBox_Name[j], font);
                    if ((size.Width > (Pnl_ButtonBox.Width * 175 / 386)) || (size.Height > (Pnl_ButtonBox.Height * 50 / 556)))
                    {
                        B = false;
                        break;
                    }
                }
                if (B) break;
            }

            // The buttons form two columns, at x 0 and x 211/386, and three rows, at y 209, 336
            // and 463 of 556, each button 175×93. The last row ends at 463 + 93 = 556, the bottom
            // of the box, and the columns leave a gap of 211 − 175 = 36 units.
            Btn_Wighing = new Button
            {
                Location = new Point(0, Pnl_ButtonBox.Height * 209 / 556),
                Text = ButtonBox_Name[0],
                BackColor = Color.FromArgb(24, 70, 132),
                ForeColor = Color.White,
                Size = new Size(Pnl_ButtonBox.Width * 175 / 386, Pnl_ButtonBox.Height * 93 / 556),
                Font = font,
                FlatStyle = FlatStyle.Flat,
            };
            // Flat style with a zero border leaves only the back colour visible.
            Btn_Wighing.FlatAppearance.BorderSize = 0;
            Btn_Wighing.Click += Btn_Wighing_Click;
            Pnl_ButtonBox.Controls.Add(Btn_Wighing);

            // Save starts disabled, so it cannot be clicked until other code enables it.
            Btn_Save = new Button
            {
                Location = new Point(Pnl_ButtonBox.Width * 211 / 386, Pnl_ButtonBox.Height * 209 / 556),
                Text = ButtonBox_Name[1],
                BackColor = Color.FromArgb(24, 70, 132),
                ForeColor = Color.White,
                Size = new Size(Pnl_ButtonBox.Width * 175 / 386, Pnl_ButtonBox.Height * 93 / 556),
                Font = font,
                FlatStyle = FlatStyle.Flat,
                Enabled = false,
            };
            Btn_Save.FlatAppearance.BorderSize = 0;
            Btn_Save.Click += Btn_Save_Click;
            Pnl_ButtonBox.Controls.Add(Btn_Save);

            Btn_Print = new Button
            {
                Location = new Point(0, Pnl_ButtonBox.Height * 336 / 556),
                Text = ButtonBox_Name[2],
                BackColor = Color.FromArgb(24, 70, 132),
                ForeColor = Color.White,
                Size = new Size(Pnl_ButtonBox.Width * 175 / 386, Pnl_ButtonBox.Height * 93 / 556),
                Font = font,
                FlatStyle = FlatStyle.Flat,
            };
            Btn_Print.FlatAppearance.BorderSize = 0;
            Btn_Print.Click += Btn_Print_Click;
            Pnl_ButtonBox.Controls.Add(Btn_Print);

            Btn_Clear = new Button
            {
                Location = new Point(Pnl_ButtonBox.Width * 211 / 386, Pnl_ButtonBox.Height * 336 / 556),
                Text = ButtonBox_Name[3],
                BackColor = Color.FromArgb(24, 70, 132),
                ForeColor = Color.White,
                Size = new Size(Pnl_ButtonBox.Width * 175 / 386, Pnl_ButtonBox.Height * 93 / 556),
                Font = font,
                FlatStyle = FlatStyle.Flat,
            };
            Btn_Clear.FlatAppearance.BorderSize = 0;
            Btn_Clear.Click += Btn_Clear_Click;
            Pnl_ButtonBox.Controls.Add(Btn_Clear);

            Btn_Control = new Button
            {
                Location = new Point(0, Pnl_ButtonBox.Height * 463 / 556),
                Text = ButtonBox_Name[4],
                BackColor = Color.FromArgb(24, 70, 132),
                ForeColor = Color.White,
                Size = new Size(Pnl_ButtonBox.Width * 175 / 386, Pnl_ButtonBox.Height * 93 / 556),
                Font = font,
                FlatStyle = FlatStyle.Flat,
            };
            Btn_Control.FlatAppearance.BorderSize = 0;
            Btn_Control.Click += Btn_Control_Click;
            Pnl_ButtonBox.Controls.Add(Btn_Control);

            // Monitor fills the last cell of the grid: right column, bottom row.
            Btn_Monitor = new Button
            {
                Location = new Point(Pnl_ButtonBox.Width * 211 / 386, Pnl_ButtonBox.Height * 463 / 556),
                Text = ButtonBox_Name[5],
                BackColor = Color.FromArgb(24, 70, 132),
                ForeColor = Color.White,
                Size = new Size(Pnl_ButtonBox.Width * 175 / 386, Pnl_ButtonBox.Height * 93 / 556),
                Font = font,
                FlatStyle = FlatStyle.Flat,
            };
            Btn_Monitor.FlatAppearance.BorderSize = 0;
            Btn_Monitor.Click += Btn_Monitor_Click;
            Pnl_ButtonBox.Controls.Add(Btn_Monitor);

            #endregion

            #region 右键下拉菜单
            // Three entries, for day, month and year totals, share the same hover, enter and leave
            // handlers. None of them gets a Click handler here.
            ToolStripMenuItem Tsmi_DayTotal = new ToolStripMenuItem
            {
                Name = "Tsmi_DayTotal",
                Text = Translation("DayTotal", LanguageCode),
                BackColor = Color.FromArgb(0, 23, 59),
                ForeColor = Color.White,
            };
            Tsmi_DayTotal.MouseHover += Tsmi_MouseHover;
            Tsmi_DayTotal.MouseEnter += Tsmi_MouseEnter;
            Tsmi_DayTotal.MouseLeave += Tsmi_MouseLeave;
            ToolStripMenuItem Tsmi_MonthTotal = new ToolStripMenuItem
            {
                Name = "Tsmi_MonthTotal",
                Text = Translation("MonthTotal", LanguageCode),
                BackColor = Color.FromArgb(0, 23, 59),
                ForeColor = Color.White,
            };
            Tsmi_MonthTotal.MouseHover += Tsmi_MouseHover;
            Tsmi_MonthTotal.MouseEnter += Tsmi_MouseEnter;
            Tsmi_MonthTotal.MouseLeave += Tsmi_MouseLeave;
            ToolStripMenuItem Tsmi_YearTotal = new ToolStripMenuItem
            {
                Name = "Tsmi_YearTotal",
                Text = Translation("YearTotal", LanguageCode),
                BackColor = Color.FromArgb(0, 23, 59),
                ForeColor = Color.White,
            };
            Tsmi_YearTotal.MouseHover += Tsmi_MouseHover;
            Tsmi_YearTotal.MouseEnter += Tsmi_MouseEnter;
            Tsmi_YearTotal.MouseLeave += Tsmi_MouseLeave;
            ToolStripItem[] Settings = { Tsmi_DayTotal, Tsmi_MonthTotal, Tsmi_YearTotal };

            // One ContextMenuStrip is assigned to all three statistics tiles, so a right-click on
            // any tile opens the same menu and raises the same Opening handler.
            ContextMenuStrip Cms_WeighingMain = new ContextMenuStrip();
            Cms_WeighingMain.Opening += Cms_WeighingMain_Opening;
            Cms_WeighingMain.Items.AddRange(Settings);
            #endregion

            #region Pnl_Statistics1
            // Statistics tiles are 120×120 in the box's 386×556 grid, placed at x 0, 135 and 268.
            // They sit at y 62, between the date label and the first button row at 209.
            Pnl_Statistics1 = new MyPanel
            {
                Name = "Pnl_Statistics1",
                Size = new Size(Pnl_ButtonBox.Width * 120 / 386, Pnl_ButtonBox.Height * 120 / 556),
                Location = new Point(0, Pnl_ButtonBox.Height * 62 / 556),
                BackColor = Color.FromArgb(0, 206, 240),
                ContextMenuStrip = Cms_WeighingMain,
            };
            Pnl_Statistics1.Paint += Pnl_Statistics_Paint;
            Pnl_ButtonBox.Controls.Add(Pnl_Statistics1);
            // No Location is set for either label, so both start at (0, 0) inside the tile.
            Lbl_Statistics1Text = new Label
            {
                Name = "Lbl_Statistics1Text",
                Text = "待过磅数",
                AutoSize = true,
                ForeColor = Color.White,
            };
            Pnl_Statistics1.Controls.Add(Lbl_Statistics1Text);
            Lbl_Statistics1Num = new Label
            {
                Name = "Lbl_Statistics1Num",
                Text = "99999999",
                AutoSize = true,
                ForeColor = Color.White,
            };
            Pnl_Statistics1.Controls.Add(Lbl_Statistics1Num);
            #endregion

            #region Pnl_Statistics2
            // Second tile, 135 units from the left, with the same menu and paint handler as the
            // first.
            Pnl_Statistics2 = new MyPanel
            {
                Name = "Pnl_Statistics2",
                Size = new Size(Pnl_ButtonBox.Width * 120 / 386, Pnl_ButtonBox.Height * 120 / 556),
                Location = new Point(Pnl_ButtonBox.Width * 135 / 386, Pnl_ButtonBox.Height * 62 / 556),
                BackColor = Color.FromArgb(0, 206, 240),
                ContextMenuStrip = Cms_WeighingMain,
            };
            Pnl_Statistics2.Paint += Pnl_Statistics_Paint;
            Pnl_ButtonBox.Controls.Add(Pnl_Statistics2);
            Lbl_Statistics2Text = new Label
            {
                Name = "Lbl_Statistics2Text",
                Text = "累计车数",
                AutoSize = true,
                ForeColor = Color.White,
            };
            Pnl_Statistics2.Controls.Add(Lbl_Statistics2Text);
            Lbl_Statistics2Num = new Label
            {
                Name = "Lbl_Statistics2Num",
                Text = "99999999",
                AutoSize = true,
                ForeColor = Color.White,
            };
            Pnl_Statistics2.Controls.Add(Lbl_Statistics2Num);
            #endregion

            #region Pnl_Statistics3
            // Third tile, at x 268, built the same way as the other two.
            Pnl_Statistics3 = new MyPanel
            {
                Name = "Pnl_Statistics3",
                Size = new Size(Pnl_ButtonBox.Width * 120 / 386, Pnl_ButtonBox.Height * 120 / 556),
                Location = new Point(Pnl_ButtonBox.Width * 268 / 386, Pnl_ButtonBox.Height * 62 / 556),
                BackColor = Color.FromArgb(0, 206, 240),
                ContextMenuStrip = Cms_WeighingMain,
            };
            Pnl_Statistics3.Paint += Pnl_Statistics_Paint;
            Pnl_ButtonBox.Controls.Add(Pnl_Statistics3);
            Lbl_Statistics3Text = new Label
            {
                Name = "Lbl_Statistics3Text",
                Text = "累计吨位",
                AutoSize = true,
                ForeColor = Color.White,
            };
            Pnl_Statistics3.Controls.Add(Lbl_Statistics3Text);
            Lbl_Statistics3Num = new Label
            {
                Name = "Lbl_Statistics3Num",
                Text = "99999999",
                AutoSize = true,
                ForeColor = Color.White,
            };
            Pnl_Statistics3.Controls.Add(Lbl_Statistics3Num);
            #endregion

            #endregion
            #region (七)Dgv_WeighingMain
            // StatisticsUpdate is called once for each tile, only after that tile and both of its
            // labels exist and are attached to the box.
            StatisticsUpdate(Pnl_Statistics1);
            StatisticsUpdate(Pnl_Statistics2);
            StatisticsUpdate(Pnl_Statistics3);

            // Record grid of 1573×247 at (18, 593), below the field area, which ends at 275 + 306
            // = 581. The grid is read-only, does not let the user add or delete rows, and selects
            // whole rows.
            Dgv_WeighingMain = new DataGridView
            {
                Name = "Dgv_WeighingMain",
                Size = new Size(Pnl_MainFrame.Width * 1573 / 1632, Pnl_MainFrame.Height * 247 / 938),
                Location = new Point(Pnl_MainFrame.Width * 18 / 1632, Pnl_MainFrame.Height * 593 / 938),
                BackgroundColor = Color.FromArgb(5, 31, 76),
                ForeColor = Color.FromArgb(0, 255, 255),
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                GridColor = Color.FromArgb(5, 31, 76),
                BorderStyle = BorderStyle.None,
            };
            // Rows alternate between the button blue and the darker background colour.
            Dgv_WeighingMain.RowsDefaultCellStyle.BackColor = Color.FromArgb(24, 70, 132);
            Dgv_WeighingMain.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(5, 31, 76);
            // Header visual styles must be off for the custom header colours below to take effect;
            // otherwise the system theme draws the headers.
            Dgv_WeighingMain.EnableHeadersVisualStyles = false;

            // The header font size is copied from the automatic-weighing radio, so the headers
            // follow the size fitted for the auto-mode strip. Rdo_AutoWighing must therefore be
            // built before this line.
            Dgv_WeighingMain.ColumnHeadersDefaultCellStyle.Font = new Font(Dgv_WeighingMain.ColumnHeadersDefaultCellStyle.Font.Name, Rdo_AutoWighing.Font.Size, FontStyle.Bold);
            Dgv_WeighingMain.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
            Dgv_WeighingMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//标题边框样式
            Dgv_WeighingMain.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);//标题背景颜色

            Dgv_WeighingMain.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);//行头背景颜色
            Dgv_WeighingMain.RowHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);//行头文本颜色
            Dgv_WeighingMain.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//行头边框样式
            // Replaces the GridColor set in the initializer, so the grid lines use this lighter
            // blue.
            Dgv_WeighingMain.GridColor = Color.FromArgb(27, 64, 148);

            // Columns and rows are sized to fit the content of every cell.
            Dgv_WeighingMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Dgv_WeighingMain.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            Dgv_WeighingMain.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Cell text uses the header font's family and size in regular style.
            Dgv_WeighingMain.Font = new Font(Dgv_WeighingMain.ColumnHeadersDefaultCellStyle.Font.Name, Dgv_WeighingMain.ColumnHeadersDefaultCellStyle.Font.Size);
            Dgv_WeighingMain.CellMouseDown += Dgv_WeighingMain_CellMouseDown;//单元格鼠标右键，弹出菜单
            Dgv_WeighingMain.CellDoubleClick += Dgv_WeighingMain_CellDoubleClick;//单元格双击日志显示 
            Dgv_WeighingMain.RowStateChanged += Dgv_WeighingMain_RowStateChanged;
            Pnl_MainFrame.Controls.Add(Dgv_WeighingMain);

            #region Cmb_DataDate 日期筛选

            // Date filter in the bottom bar. DropDownList means only the four listed entries can
            // be chosen.
            Cmb_DataDate = new ComboBox
            {
                Name = "Cmb_DataDate",
                Size = new Size(Pnl_MainFrame.Width * 150 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 18 / 1632, Pnl_MainFrame.Height * 853 / 938),
                DropDownStyle = ComboBoxStyle.DropDownList,
                BackColor = Color.FromArgb(5, 31, 76),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.White,
            };
            object[] items = new object[4] { Translation("AllRecords", LanguageCode), Translation("TodayRecord", LanguageCode), Translation("ThisMonthRecord", LanguageCode), Translation("ThisYearRecord", LanguageCode) };
            Cmb_DataDate.Items.AddRange(items);
            // Starts on index 1, today's records. This is set before Cmb_SelectedIndexChanged is
            // attached further down, so the first selection raises no filtering event.
            Cmb_DataDate.SelectedIndex = 1;
            Pnl_MainFrame.Controls.Add(Cmb_DataDate);
            #endregion

            #region Cmb_DataType 数据类型

            Cmb_DataType = new ComboBox
            {
                Name = "Cmb_DataType",
                Size = new Size(Pnl_MainFrame.Width * 150 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 180 / 1632, Pnl_MainFrame.Height * 853 / 938),
                DropDownStyle = ComboBoxStyle.DropDownList,
                BackColor = Color.FromArgb(5, 31, 76),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.White,
            };
            object[] items1 = new object[5] { Translation("AllRecords", LanguageCode), Translation("CompletedRecord", LanguageCode), Translation("UnfinishedRecord", LanguageCode), Translation("ObsoleteRecord", LanguageCode), Translation("RecheckRecord", LanguageCode) };
            Cmb_DataType.Items.AddRange(items1);
            // Index 0 selects all records. As with the date filter, it is set before the handler
            // is attached.
            Cmb_DataType.SelectedIndex = 0;
            Pnl_MainFrame.Controls.Add(Cmb_DataType);
            #endregion

            #region datafilter  的事件绑定
            // Both filters share one handler with the page-size box, so a change in any of the
            // three goes through Cmb_SelectedIndexChanged.
            Cmb_DataDate.SelectedIndexChanged += Cmb_SelectedIndexChanged;
            Cmb_DataType.SelectedIndexChanged += Cmb_SelectedIndexChanged;
            #endregion

            #region First_PageCount 当前页信息
            // This local array hides the form's own Name property for the rest of the method. It
            // holds the captions of the five image buttons, in the order the buttons are created.
            string[] Name = { Translation("WeighingPictures", LanguageCode), Translation("DisplayField", LanguageCode),
                          Translation("DataOutput", LanguageCode), Translation("ReportPrinting", LanguageCode),
                          Translation("SimpleReport", LanguageCode) };
            // Fits a bold font so that every caption is at most 120×24 design units, leaving 30 of
            // each 150-unit button width for the icon on the left.
            for (int i = 0; i < 100; i++)
            {
                Boolean B = true;
                font = new Font("微软雅黑", 100 - i, FontStyle.Bold);
                for (int j = 0; j < Name.Length; j++)
                {
                    Size size = TextRenderer.MeasureText(Name[j], font);
                    if ((size.Width > Pnl_MainFrame.Width * 120 / 1632) || (size.Height > Pnl_MainFrame.Height * 24 / 938))
                    {
                        B = false;
                        break;
                    }
                }
                if (B) break;
            }
            // The image buttons are 150×30 in one row at y 853, at x 341, 505, 666, 828 and 989.
            // Icons come from the project resources and sit at the left, with the text at the
            // right.
            Btn_WeighingPictures = new Button
            {
                Name = "Btn_WeighingPictures",
                Text = Name[0],
                Size = new Size(Pnl_MainFrame.Width * 150 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 341 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(24, 69, 132),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.FromArgb(0, 255, 255),
                Image = Weighing.Properties.Resources.WeighingPictures,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight,
            };
            Btn_WeighingPictures.Font = font;
            Btn_WeighingPictures.FlatAppearance.BorderSize = 0;
            Btn_WeighingPictures.Click += Btn_WeighingPictures_Click;
            Pnl_MainFrame.Controls.Add(Btn_WeighingPictures);

            Btn_DisplayField = new Button
            {
                Name = "Btn_DisplayField",
                Text = Name[1],
                Size = new Size(Pnl_MainFrame.Width * 150 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 505 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(24, 69, 132),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.FromArgb(0, 255, 255),
                Image = Weighing.Properties.Resources.DisplayField,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight,
            };
            Btn_DisplayField.Font = font;
            Btn_DisplayField.FlatAppearance.BorderSize = 0;
            Btn_DisplayField.Click += Btn_DisplayField_Click;
            Pnl_MainFrame.Controls.Add(Btn_DisplayField);

            Btn_DataOutput = new Button
            {
                Name = "Btn_DataOutput",
                Text = Name[2],
                Size = new Size(Pnl_MainFrame.Width * 150 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 666 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(24, 69, 132),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.FromArgb(0, 255, 255),
                Image = Weighing.Properties.Resources.DataOutput,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight,
            };
            Btn_DataOutput.Font = font;
            Btn_DataOutput.FlatAppearance.BorderSize = 0;
            Btn_DataOutput.Click += Btn_DataOutput_Click;
            Pnl_MainFrame.Controls.Add(Btn_DataOutput);

            Btn_ReportPrinting = new Button
            {
                Name = "Btn_ReportPrinting",
                Text = Name[3],
                Size = new Size(Pnl_MainFrame.Width * 150 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 828 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(24, 69, 132),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.FromArgb(0, 255, 255),
                Image = Weighing.Properties.Resources.ReportPrinting,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight,
            };
            Btn_ReportPrinting.Font = font;
            Btn_ReportPrinting.FlatAppearance.BorderSize = 0;
            Btn_ReportPrinting.Click += Btn_ReportPrinting_Click;
            Pnl_MainFrame.Controls.Add(Btn_ReportPrinting);

            Btn_SimpleReport = new Button
            {
                Name = "Btn_SimpleReport",
                Text = Name[4],
                Size = new Size(Pnl_MainFrame.Width * 150 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 989 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(24, 69, 132),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.FromArgb(0, 255, 255),
                Image = Weighing.Properties.Resources.SimpleReport,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight,
            };
            Btn_SimpleReport.Font = font;
            Btn_SimpleReport.FlatAppearance.BorderSize = 0;
            Btn_SimpleReport.Click += Btn_SimpleReport_Click;
            Pnl_MainFrame.Controls.Add(Btn_SimpleReport);

            // The version text is NetworkMode and Version, each passed through Translation, put in
            // square brackets and joined by a plus sign.
            Lbl_VersionInformation = new Label
            {
                Name = "Lbl_VersionInformation",
                Text = "[" + Translation(NetworkMode, LanguageCode) + "]+" + "[" + Translation(Version, LanguageCode) + "]",
                AutoSize = true,
                Location = new Point(Pnl_MainFrame.Width * 18 / 1632, Pnl_MainFrame.Height * 883 / 938),
                ForeColor = Color.White,
                BackColor = Color.Transparent,
            };
            // Only height is checked here: the loop picks the largest regular font lower than
            // 20/938 of the overlay height. The same font is reused for the user, phone and
            // company labels so the footer line matches.
            for (int i = 0; i < 100; i++)
            {
                font = new Font("微软雅黑", 100 - i);
                Size size = TextRenderer.MeasureText(Lbl_VersionInformation.Text, font);
                if (size.Height < Pnl_MainFrame.Height * 20 / 938) break;
            }
            Lbl_VersionInformation.Font = font;
            Pnl_MainFrame.Controls.Add(Lbl_VersionInformation);

            // Placed 20 units right of the version label's current Right edge, on the same footer
            // line at y 883.
            Lbl_CurrentUser = new Label
            {
                Name = "Lbl_CurrentUser",
                Text = Translation("CurrentUser", LanguageCode) + ":" + Translation(CurrentUser, LanguageCode),
                AutoSize = true,
                Location = new Point(Lbl_VersionInformation.Right + Pnl_MainFrame.Width * 20 / 1632, Pnl_MainFrame.Height * 883 / 938),
                ForeColor = Color.White,
                BackColor = Color.Transparent,
            };
            Lbl_CurrentUser.Font = font;
            Pnl_MainFrame.Controls.Add(Lbl_CurrentUser);

            Lbl_Tel = new Label
            {
                Name = "Lbl_Tel",
                Text = Translation("Tel", LanguageCode) + ":" + Tel,
                AutoSize = true,
                ForeColor = Color.White,
                BackColor = Color.Transparent,
            };
            Lbl_Tel.Font = font;
            // The phone label is right-aligned: its measured text width is subtracted from 1591,
            // the grid's right edge (18 + 1573), so the text ends where the grid ends.
            Size size1 = TextRenderer.MeasureText(Lbl_Tel.Text, font);
            Lbl_Tel.Location = new Point(Pnl_MainFrame.Width * 1591 / 1632 - size1.Width, Pnl_MainFrame.Height * 883 / 938);
            Pnl_MainFrame.Controls.Add(Lbl_Tel);

            Lbl_CompanyfullName = new Label
            {
                Name = "Lbl_CompanyfullName",
                Text = Translation("CompanyfullName_Custom", LanguageCode),
                AutoSize = true,
                ForeColor = Color.White,
                BackColor = Color.Transparent,
            };
            Lbl_CompanyfullName.Font = font;
            Size size2 = TextRenderer.MeasureText(Lbl_CompanyfullName.Text, font);
            // The company name sits left of the phone label with a 20-unit gap, its left edge
            // computed from its own measured width.
            Lbl_CompanyfullName.Location = new Point(Lbl_Tel.Left - size2.Width - Pnl_MainFrame.Width * 20 / 1632, Pnl_MainFrame.Height * 883 / 938);
            Pnl_MainFrame.Controls.Add(Lbl_CompanyfullName);
            #endregion


            #region 翻页控件
            // Font for the paging buttons: the largest size at which "<<" measures under 24×24
            // design units, inside the 30×30 buttons. All six buttons use it.
            for (int i = 0; i < 100; i++)
            {
                font = new Font("微软雅黑", 100 - i);
                Size size = TextRenderer.MeasureText("<<", font);
                if ((size.Width < Pnl_MainFrame.Width * 24 / 1632) && (size.Height < Pnl_MainFrame.Height * 24 / 938)) break;
            }

            // Six paging buttons, 30 units wide and spaced every 35 units from x 1146 to 1321. All
            // of them send clicks to DataSecelt_Click, and each carries its own Name and a
            // translated tooltip set through Tsr.
            Button Btn_FirstPage = new Button
            {
                Name = "Btn_FirstPage",
                Text = "|<",
                Font = font,
                Size = new Size(Pnl_MainFrame.Width * 30 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 1146 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(189, 228, 255),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.Black,
            };
            Btn_FirstPage.FlatAppearance.BorderSize = 0;
            Btn_FirstPage.Click += DataSecelt_Click;
            Pnl_MainFrame.Controls.Add(Btn_FirstPage);
            Tsr.SetToolTip(Btn_FirstPage, Translation("FirstPage", LanguageCode));

            Button Btn_FirstTenPage = new Button
            {
                Name = "Btn_FirstTenPage",
                Text = "《",
                Font = font,
                Size = new Size(Pnl_MainFrame.Width * 30 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 1181 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(189, 228, 255),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.Black,
            };
            Btn_FirstTenPage.FlatAppearance.BorderSize = 0;
            Btn_FirstTenPage.Click += DataSecelt_Click;
            Pnl_MainFrame.Controls.Add(Btn_FirstTenPage);
            Tsr.SetToolTip(Btn_FirstTenPage, Translation("FirstTenPage", LanguageCode));

            Button Btn_PreviousPage = new Button
            {
                Name = "Btn_PreviousPage",
                Text = "<",
                Font = font,
                Size = new Size(Pnl_MainFrame.Width * 30 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 1216 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(189, 228, 255),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.Black,
            };
            Btn_PreviousPage.FlatAppearance.BorderSize = 0;
            Btn_PreviousPage.Click += DataSecelt_Click;
            Pnl_MainFrame.Controls.Add(Btn_PreviousPage);
            Tsr.SetToolTip(Btn_PreviousPage, Translation("PreviousPage", LanguageCode));

            Button Btn_NextPage = new Button
            {
                Name = "Btn_NextPage",
                Text = ">",
                Font = font,
                Size = new Size(Pnl_MainFrame.Width * 30 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 1251 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(189, 228, 255),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.Black,
            };
            Btn_NextPage.FlatAppearance.BorderSize = 0;
            Btn_NextPage.Click += DataSecelt_Click;
            Pnl_MainFrame.Controls.Add(Btn_NextPage);
            Tsr.SetToolTip(Btn_NextPage, Translation("NextPage", LanguageCode));

            Button Btn_NextTenPage = new Button
            {
                Name = "Btn_NextTenPage",
                Text = "》",
                Font = font,
                Size = new Size(Pnl_MainFrame.Width * 30 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 1286 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(189, 228, 255),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.Black,
            };
            Btn_NextTenPage.FlatAppearance.BorderSize = 0;
            Btn_NextTenPage.Click += DataSecelt_Click;
            Pnl_MainFrame.Controls.Add(Btn_NextTenPage);
            Tsr.SetToolTip(Btn_NextTenPage, Translation("NextTenPage", LanguageCode));

            Button Btn_LastPage = new Button
            {
                Name = "Btn_LastPage",
                Text = ">|",
                Font = font,
                Size = new Size(Pnl_MainFrame.Width * 30 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 1321 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(189, 228, 255),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.Black,
            };
            Btn_LastPage.FlatAppearance.BorderSize = 0;
            Btn_LastPage.Click += DataSecelt_Click;
            Pnl_MainFrame.Controls.Add(Btn_LastPage);
            Tsr.SetToolTip(Btn_LastPage, Translation("LastPage", LanguageCode));

            // The No. label sits 5 units lower (858) than the other bottom-bar controls at 853.
            Label Lbl_NO = new Label
            {
                Name = "Lbl_NO",
                Text = "No.",
                Size = new Size(Pnl_MainFrame.Width * 30 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Pnl_MainFrame.Width * 1360 / 1632, Pnl_MainFrame.Height * 858 / 938),
                BackColor = Color.Transparent,
                ForeColor = Color.White,
            };
            Pnl_MainFrame.Controls.Add(Lbl_NO);

            // The page number box starts at "1" and is placed directly against the right edge of
            // the No. label. Its KeyPress goes to Number_KeyPress, the handler the page-size box
            // also uses, and leaving the box calls Txt_PageNumber_Leave.
            Txt_PageNumber = new TextBox
            {
                Name = "Txt_PageNumber",
                Text = "1",
                Size = new Size(Pnl_MainFrame.Width * 30 / 1632, Pnl_MainFrame.Height * 40 / 938),
                Location = new Point(Lbl_NO.Right, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(189, 228, 255),
                ForeColor = Color.Black,
                TextAlign = HorizontalAlignment.Center,
            };
            Txt_PageNumber.KeyPress += Number_KeyPress;
            Txt_PageNumber.Leave += Txt_PageNumber_Leave;
            Pnl_MainFrame.Controls.Add(Txt_PageNumber);

            Label Lbl_PageRowCount = new Label
            {
                Name = "Lbl_PageRowCount",
                Text = Translation("PageRowCount", LanguageCode),
                Size = new Size(Pnl_MainFrame.Width * 30 / 1632, Pnl_MainFrame.Height * 30 / 938),
                Location = new Point(Txt_PageNumber.Right + Pnl_MainFrame.Width * 10 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.Transparent,
                ForeColor = Color.White,
            };
            Pnl_MainFrame.Controls.Add(Lbl_PageRowCount);

            // Page-size box. DropDownStyle keeps its default, DropDown, so a value can be typed as
            // well as picked, and keystrokes go to Number_KeyPress.
            Cmb_PageRowCount = new ComboBox
            {
                Name = "Cmb_PageRowCount",
                Size = new Size(Pnl_MainFrame.Width * 50 / 1632, Pnl_MainFrame.Height * 40 / 938),
                Location = new Point(Lbl_PageRowCount.Right, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.FromArgb(189, 228, 255),
                ForeColor = Color.Black,
            };
            Cmb_PageRowCount.Items.AddRange(new object[] {
                "10",
                "20",
                "50",
                "100",
                "1000",
             });
            // Selects "10" rows per page before the change handler is attached two lines down, so
            // the initial selection raises no event.
            Cmb_PageRowCount.SelectedIndex = 0;
            Cmb_PageRowCount.KeyPress += Number_KeyPress;
            Cmb_PageRowCount.SelectedIndexChanged += Cmb_SelectedIndexChanged;
            Pnl_MainFrame.Controls.Add(Cmb_PageRowCount);

            // The total-records label starts as the translated caption followed by 0. It is placed
            // 20 units right of the page-size box, and its width is the distance from that box's
            // right edge to 1591.
            Lbl_TotalRecords = new Label
            {
                Name = "Lbl_TotalRecords",
                Text = Translation("TotalRecords", LanguageCode)+ "0",
                Size = new Size(Pnl_MainFrame.Width * 1591 / 1632 - Cmb_PageRowCount.Right, Pnl_MainFrame.Height * 50 / 938),
                Location = new Point(Cmb_PageRowCount.Right + Pnl_MainFrame.Width * 20 / 1632, Pnl_MainFrame.Height * 853 / 938),
                BackColor = Color.Transparent,
                ForeColor = Color.White,
            };
            Pnl_MainFrame.Controls.Add(Lbl_TotalRecords);
            #endregion
            #endregion




        }
    }
}
