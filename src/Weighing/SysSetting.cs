/*
 * A settings window with two tabs, one for station and site details and one for voice
 * announcements, that reads and writes rows of the SystemSettings table through the owning Main
 * form's DatabaseCmd and labels itself with Main's Translation. Load fills the field list from
 * FieldDefinition and copies stored values into the controls. The step boxes, their Click and
 * Leave handlers and the list's double-click share Control_Clicked and SelectionStart so that a
 * bracketed field name can be dropped at the caret. Each Save button runs a chain of UPDATE
 * statements, counts those that changed a row, and copies the values into Main only when every one
 * did.
 */
using System;

using System.Data;

using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using NLog;
namespace Weighing
{
    public partial class SysSetting : Form
    {
        /// <summary>
        /// The step box the user last clicked, set by Txt_Step_Click and read by
        /// Lv_Field_DoubleClick; while it is null a double-click on the field list does nothing.
        /// </summary>
        public Control Control_Clicked = null;
        /// <summary>
        /// Caret index at which Lv_Field_DoubleClick inserts a field token, copied from the clicked
        /// step box by Txt_Step_Leave; it starts at 0, so the first insertion goes to the front of
        /// the text until a Leave has fired.
        /// </summary>
        public int SelectionStart = 0;
        public string[] param;
        /// <summary>
        /// Controls created, placed and wired to the handlers below by InitializeComponent; the
        /// Btn_ and Txt_ names on the site tab matter at run time, because Btn_Path_Click pairs a
        /// button with its text box by name.
        /// </summary>
        private System.Windows.Forms.TabControl Tab_SysSetting;
        private System.Windows.Forms.TabPage Tp_SiteInfo;
        private System.Windows.Forms.TabPage Tp_Voice;
        private System.Windows.Forms.TextBox Txt_stationid;
        private System.Windows.Forms.TextBox Txt_stationname;
        private System.Windows.Forms.Label Lbl_stationid;
        private System.Windows.Forms.Label Lbl_stationname;

        private System.Windows.Forms.CheckBox Chk_SpeakEnble;
        private System.Windows.Forms.Button Btn_SaveVoice;
        private System.Windows.Forms.TextBox Txt_Step5;
        private System.Windows.Forms.Label Lbl_Step5;
        private System.Windows.Forms.TextBox Txt_Step4;
        private System.Windows.Forms.TextBox Txt_Step3;
        private System.Windows.Forms.Label Lbl_Step4;
        private System.Windows.Forms.Label Lbl_Step3;
        private System.Windows.Forms.TextBox Txt_Step2;
        private System.Windows.Forms.TextBox Txt_Step1;
        private System.Windows.Forms.Label Lbl_Step2;
        private System.Windows.Forms.Label Lbl_Step1;
        private System.Windows.Forms.Label Lbl_Message;

        private System.Windows.Forms.ListView Lv_Field;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button Btn_SiteInfo;
        private System.Windows.Forms.TextBox Txt_CorporateLogoPath;
        private System.Windows.Forms.Label Lbl_CorporateLogoPath;
        private System.Windows.Forms.TextBox Txt_VideoPath;
        private System.Windows.Forms.TextBox Txt_PicturePath;
        private System.Windows.Forms.Label Lbl_VideoPath;
        private System.Windows.Forms.Label Lbl_PicturePath;
        private System.Windows.Forms.Button Btn_CorporateLogoPath;
        private System.Windows.Forms.Button Btn_VideoPath;
        private System.Windows.Forms.Button Btn_PicturePath;
        private System.Windows.Forms.TextBox Txt_LaneNum;
        private System.Windows.Forms.TextBox Txt_StationSite;
        private System.Windows.Forms.Label Lbl_LaneNum;
        private System.Windows.Forms.Label Lbl_StationSite;

        
        /// <summary>
        /// Only builds the controls; nothing reads Owner here, because the Main owner is needed for
        /// translation and database access and is used from Load onward.
        /// </summary>
        public SysSetting()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Runs when the form is first shown; Owner must be the Main form, or the cast or the first
        /// Translation call fails before anything is loaded.
        /// </summary>
        private void SysSetting_Load(object sender, EventArgs e)
        {
            Main main = (Main)Owner;
            // Both Save buttons share the "Save" translation key; the designer texts such as
            // "button1" and "tabPage1" show only until these lines run.
            Btn_SiteInfo.Text = main.Translation("Save", main.LanguageCode);
            Btn_SaveVoice.Text = main.Translation("Save", main.LanguageCode);
            Tp_SiteInfo.Text = main.Translation("SiteInfo", main.LanguageCode);
            Tp_Voice.Text = main.Translation("Voice", main.LanguageCode);
            Lbl_stationid.Text = main.Translation("StationID", main.LanguageCode);
            Lbl_stationname.Text = main.Translation("StationName", main.LanguageCode);
            Lbl_StationSite.Text = main.Translation("StationSite", main.LanguageCode);
            Lbl_LaneNum.Text = main.Translation("LaneNum", main.LanguageCode);
            Lbl_PicturePath.Text = main.Translation("PicturePath", main.LanguageCode);
            Lbl_VideoPath.Text = main.Translation("VideoPath", main.LanguageCode);
            Lbl_CorporateLogoPath.Text = main.Translation("CorporateLogoPath", main.LanguageCode);

            // DatabaseCmd reports failure by putting a table named "Error" in the returned DataSet
            // instead of throwing, so every call below is followed by that check.
            string cmdstr = "SELECT * FROM FieldDefinition";
            DataSet ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                // The first three cells of the Error row are joined with no separator into one log
                // message.
                Logger NLog = LogManager.GetLogger("Error_Nlog");
                NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                // If the FieldDefinition query fails, the SystemSettings query is never run, so
                // every box keeps its designer text and the check box stays unchecked.
                ListViewItem[] Lv_Item = new ListViewItem[ds.Tables[0].Rows.Count];
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string fieldname = ds.Tables[0].Rows[i]["FieldName"].ToString();
                    // Column one shows the translated name, looked up under the field name plus
                    // "_Custom" (for "GrossWeight" the key is "GrossWeight_Custom"); column two
                    // keeps the raw name, which is what a double-click inserts.
                    Lv_Item[i] = new ListViewItem(new string[] { main.Translation(fieldname+"_Custom",main.LanguageCode), fieldname});
                    Lv_Field.Items.Add(Lv_Item[i]);
                }

                cmdstr = "SELECT * FROM SystemSettings";
                ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                if (ds.Tables.Contains("Error"))
                {
                    Logger NLog = LogManager.GetLogger("Error_Nlog");
                    NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                }
                else
                {
                    DataRow[] dr;

                    // Each setting is one row keyed by the Options column, with its value in
                    // either the "bool" or the "string" column; when no row matches, the control
                    // keeps its current value.
                    dr = ds.Tables[0].Select("Options='SpeakEnble'");
                    if (dr.Length != 0)
                    {
                        // Convert.ToBoolean accepts the "True" or "False" text that
                        // Btn_SaveVoice_Click writes into this column.
                        Chk_SpeakEnble.Checked = Convert.ToBoolean(dr[0]["bool"]);
                    }

                    dr = ds.Tables[0].Select("Options='SpeakStr1'");
                    if (dr.Length != 0)
                    {
                        Txt_Step1.Text = dr[0]["string"].ToString();
                    }

                    dr = ds.Tables[0].Select("Options='SpeakStr2'");
                    if (dr.Length != 0)
                    {
                        Txt_Step2.Text = dr[0]["string"].ToString();
                    }

                    dr = ds.Tables[0].Select("Options='SpeakStr3'");
                    if (dr.Length != 0)
                    {
                        Txt_Step3.Text = dr[0]["string"].ToString();
                    }

                    dr = ds.Tables[0].Select("Options='SpeakStr4'");
                    if (dr.Length != 0)
                    {
                        Txt_Step4.Text = dr[0]["string"].ToString();
                    }

                    dr = ds.Tables[0].Select("Options='SpeakStr5'");
                    if (dr.Length != 0)
                    {
                        Txt_Step5.Text = dr[0]["string"].ToString();
                    }

                    dr = ds.Tables[0].Select("Options='stationid'");
                    if (dr.Length != 0)
                    {
                        Txt_stationid.Text = dr[0]["string"].ToString();
                    }
                    dr = ds.Tables[0].Select("Options='stationname'");
                    if (dr.Length != 0)
                    {
                        Txt_stationname.Text = dr[0]["string"].ToString();
                    }
                    dr = ds.Tables[0].Select("Options='StationSite'");
                    if (dr.Length != 0)
                    {
                        Txt_StationSite.Text = dr[0]["string"].ToString();
                    }
                    dr = ds.Tables[0].Select("Options='LaneNum'");
                    if (dr.Length != 0)
                    {
                        Txt_LaneNum.Text = dr[0]["string"].ToString();
                    }
                    dr = ds.Tables[0].Select("Options='PicturePath'");
                    if (dr.Length != 0)
                    {
                        // Paths are stored with forward slashes and shown with backslashes, so
                        // "C:/Pics" is displayed as "C:\Pics"; the three Save paths reverse this.
                        Txt_PicturePath.Text = dr[0]["string"].ToString().Replace("/","\\");
                    }
                    dr = ds.Tables[0].Select("Options='VideoPath'");
                    if (dr.Length != 0)
                    {
                        Txt_VideoPath.Text = dr[0]["string"].ToString().Replace("/", "\\");
                    }
                    dr = ds.Tables[0].Select("Options='CorporateLogoPath'");
                    if (dr.Length != 0)
                    {
                        Txt_CorporateLogoPath.Text = dr[0]["string"].ToString().Replace("/", "\\");
                    }

                }
            }
        }

        /// <summary>
        /// Records which of the five step boxes should receive field tokens; the caret position is
        /// taken later, in Txt_Step_Leave.
        /// </summary>
        private void Txt_Step_Click(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Control_Clicked = txt;
        }

        /// <summary>
        /// Needs both a clicked step box and a selected list row; otherwise the double-click is
        /// ignored.
        /// </summary>
        private void Lv_Field_DoubleClick(object sender, EventArgs e)
        {
            if (Control_Clicked == null || Lv_Field.SelectedItems.Count<1)
            {
                return;
            }

            // Inserts the raw field name from the second column wrapped in square brackets, so
            // with text "AB", SelectionStart 1 and field "X" the box becomes "A[X]B".
            // SelectionStart is not moved forward, so a second double-click with field "Y" gives
            // "A[Y][X]B". An index larger than the text's length makes Insert throw.
            Control_Clicked.Text = Control_Clicked.Text.Insert(SelectionStart, "[" + Lv_Field.SelectedItems[0].SubItems[1].Text+"]");
        }

        /// <summary>
        /// Writes the enable flag and the five step templates as six UPDATE statements in a fixed
        /// order; each one runs only if the one before it returned no Error table.
        /// </summary>
        private void Btn_SaveVoice_Click(object sender, EventArgs e)
        {
            Main main = (Main)Owner;
            // bool.ToString() stores "True" or "False" as text, which is the form SysSetting_Load
            // reads back.
            string cmdstr = "update SystemSettings set bool='" + Chk_SpeakEnble.Checked.ToString() + "' where Options='SpeakEnble'";
            int save=0;
            DataSet ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                Logger NLog = LogManager.GetLogger("Error_Nlog");
                NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                // The first cell of the returned "data" table is taken as the number of rows the
                // UPDATE changed; only a value above zero counts toward save.
                if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                {
                    save++;
                }
                // Doubling each single quote keeps the text inside the SQL string literal, so
                // "it's" is sent as 'it''s'.
                cmdstr = "update SystemSettings set string='" + Txt_Step1.Text.Replace("'", "''") + "' where Options='SpeakStr1'";
                ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                if (ds.Tables.Contains("Error"))
                {
                    // After an Error at any step, the later updates are skipped and no message box
                    // is shown; updates already run are not undone here.
                    Logger NLog = LogManager.GetLogger("Error_Nlog");
                    NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                }
                else
                {
                    if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                    {
                        save++;
                    }

                    cmdstr = "update SystemSettings set string='" + Txt_Step2.Text.Replace("'", "''") + "' where Options='SpeakStr2'";
                    ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                    if (ds.Tables.Contains("Error"))
                    {
                        Logger NLog = LogManager.GetLogger("Error_Nlog");
                        NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                    }
                    else
                    {
                        if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                        {
                            save++;
                        }

                        cmdstr = "update SystemSettings set string='" + Txt_Step3.Text.Replace("'", "''") + "' where Options='SpeakStr3'";
                        ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                        if (ds.Tables.Contains("Error"))
                        {
                            Logger NLog = LogManager.GetLogger("Error_Nlog");
                            NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                        }
                        else
                        {
                            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                            {
                                save++;
                            }

                            cmdstr = "update SystemSettings set string='" + Txt_Step4.Text.Replace("'", "''") + "' where Options='SpeakStr4'";
                            ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                            if (ds.Tables.Contains("Error"))
                            {
                                Logger NLog = LogManager.GetLogger("Error_Nlog");
                                NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                            }
                            else
                            {
                                if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                                {
                                    save++;
                                }

                                cmdstr = "update SystemSettings set string='" + Txt_Step5.Text.Replace("'", "''") + "' where Options='SpeakStr5'";
                                ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                                if (ds.Tables.Contains("Error"))
                                {
                                    Logger NLog = LogManager.GetLogger("Error_Nlog");
                                    NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                                }
                                else
                                {
                                    if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                                    {
                                        save++;
                                    }

                                    // Six means all six UPDATEs changed at least one row; a
                                    // missing Options row leaves its update at zero rows, so the
                                    // user sees "保存失败" even though the other five values were
                                    // written.
                                    if (save == 6)
                                    {
                                        Logger Tnlog = LogManager.GetLogger("Trace_Nlog");
                                        Tnlog.Trace("保存语音信息成功");
                                        // Only the enable flag is copied to Main on success; the
                                        // step texts reach Main only through whatever reads them
                                        // from the database.
                                        main.SpeakEnble = Chk_SpeakEnble.Checked;
                                        MessageBox.Show("保存成功");
                                    }
                                    else
                                    {
                                        Logger Tnlog = LogManager.GetLogger("Trace_Nlog");
                                        Tnlog.Trace("保存语音信息失败");
                                        MessageBox.Show("保存失败");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the seven site values as a chained sequence with the same error and counting rules
        /// as Btn_SaveVoice_Click; success needs all seven.
        /// </summary>
        private void Btn_SiteInfo_Click(object sender, EventArgs e)
        {
            Main main = (Main)Owner;
            string cmdstr = "update SystemSettings set string='" + Txt_stationname.Text.Replace("'", "''") + "' where Options='stationname'";
            int save = 0;
            DataSet ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                Logger NLog = LogManager.GetLogger("Error_Nlog");
                NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                {
                    save++;
                }

                cmdstr = "update SystemSettings set string='" + Txt_stationid.Text.Replace("'", "''") + "' where Options='stationid'";
                ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                if (ds.Tables.Contains("Error"))
                {
                    Logger NLog = LogManager.GetLogger("Error_Nlog");
                    NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                }
                else
                {
                    if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                    {
                        save++;
                    }


                    cmdstr = "update SystemSettings set string='" + Txt_StationSite.Text.Replace("'", "''") + "' where Options='StationSite'";
                    ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                    if (ds.Tables.Contains("Error"))
                    {
                        Logger NLog = LogManager.GetLogger("Error_Nlog");
                        NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                    }
                    else
                    {
                        if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                        {
                            save++;
                        }


                        cmdstr = "update SystemSettings set string='" + Txt_LaneNum.Text.Replace("'", "''") + "' where Options='LaneNum'";
                        ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                        if (ds.Tables.Contains("Error"))
                        {
                            Logger NLog = LogManager.GetLogger("Error_Nlog");
                            NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                        }
                        else
                        {
                            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                            {
                                save++;
                            }


                            // Backslashes are turned into forward slashes before quotes are
                            // doubled, so "C:\Bob's" is sent as 'C:/Bob''s'; Load turns the
                            // slashes back for display.
                            cmdstr = "update SystemSettings set string='" + Txt_PicturePath.Text.Replace("\\", "/").Replace("'", "''") + "' where Options='PicturePath'";
                            ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                            if (ds.Tables.Contains("Error"))
                            {
                                Logger NLog = LogManager.GetLogger("Error_Nlog");
                                NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                            }
                            else
                            {
                                if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                                {
                                    save++;
                                }


                                cmdstr = "update SystemSettings set string='" + Txt_VideoPath.Text.Replace("\\", "/").Replace("'", "''") + "' where Options='VideoPath'";
                                ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                                if (ds.Tables.Contains("Error"))
                                {
                                    Logger NLog = LogManager.GetLogger("Error_Nlog");
                                    NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                                }
                                else
                                {
                                    if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                                    {
                                        save++;
                                    }


                                    cmdstr = "update SystemSettings set string='" + Txt_CorporateLogoPath.Text.Replace("\\", "/").Replace("'", "''") + "' where Options='CorporateLogoPath'";
                                    ds = main.DatabaseCmd(cmdstr, main.DatabasePath, false);
                                    if (ds.Tables.Contains("Error"))
                                    {
                                        Logger NLog = LogManager.GetLogger("Error_Nlog");
                                        NLog.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                                        {
                                            save++;
                                        }

                                        // Seven matches the seven UPDATEs above; any update that
                                        // changed no row keeps the count below seven and the Main
                                        // values untouched.
                                        if (save == 7)
                                        {
                                            Logger Tnlog = LogManager.GetLogger("Trace_Nlog");
                                            Tnlog.Trace("保存站点信息成功");
                                            // Main receives the text as displayed, so its three
                                            // path properties hold the backslash form rather than
                                            // the stored forward-slash form.
                                            main.stationid = Txt_stationid.Text;
                                            main.stationname = Txt_stationname.Text;
                                            main.StationSite = Txt_StationSite.Text;
                                            main.LaneNum = Txt_LaneNum.Text;
                                            main.PicturePath = Txt_PicturePath.Text;
                                            main.VideoPath = Txt_VideoPath.Text;
                                            main.CorporateLogoPath = Txt_CorporateLogoPath.Text;
                                            MessageBox.Show("保存成功");
                                        }
                                        else
                                        {
                                            Logger Tnlog = LogManager.GetLogger("Trace_Nlog");
                                            Tnlog.Trace("保存站点信息失败");
                                            MessageBox.Show("保存失败");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the three "..." buttons on the site tab, which find their target box by name
        /// instead of each having its own handler.
        /// </summary>
        private void Btn_Path_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // "Btn_VideoPath" becomes "VideoPath", so the target is any control on the site tab
            // whose name contains "Txt_VideoPath".
            string path =btn.Name.Replace("Btn_","");
            // The using block disposes the dialog whether or not a folder was chosen; on Cancel no
            // text box changes.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "选择目录";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string ffff = dialog.SelectedPath;
                    foreach (Control c in Tp_SiteInfo.Controls)
                    {
                        // A name-contains test rather than equality, so every site-tab control
                        // whose name includes the pattern receives the chosen folder.
                        if (c.Name.IndexOf("Txt_"+path) > -1)
                        {
                            c.Text = ffff;
                        }
                    }
                }
            }
        }

        private void Txt_Step_Leave(object sender, EventArgs e)
        {
            // Leaving a step box that is not the clicked one, as when tabbing through the boxes,
            // leaves SelectionStart unchanged.
            TextBox txt = (TextBox)sender;
            // Clicking the field list takes focus from the step box, so Leave fires before the
            // double-click and records the caret position. SelectionStart is shared by all five
            // boxes and holds the value from the last clicked box when it was last left.
            if (txt == Control_Clicked)
            {
                SelectionStart = txt.SelectionStart;
            }
        }
    }
}
