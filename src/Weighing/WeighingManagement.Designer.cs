using MainFrame;
using NavigationBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    public class WeighingManagement : System.Windows.Forms.Form
    {
        private TabControl Tpc;
        private TabPage Tp_Weighing1;
        private TabPage Tp_Weighing2;
        private TabPage Tp_Weighing3;
        private TabPage Tp_Weighing4;
        private TabPage Tp_Judge;
        private GroupBox Grp_DownPound;
        private GroupBox Grp_UpPound;
        private TabPage Tp_ControlProcess;


        private Button Btn_Save1;
        private Label Lbl_OscillationThreshold1;
        private Label Lbl_DownUpThreshold1;
        private Label Lbl_UpThreshold1;
        private Label Lbl_Unit1;
        private Label Lbl_WeighingName1;
        private GroupBox Grp_ExternalDevice1;
        private CheckBox Chk_Grating4_1;
        private CheckBox Chk_Grating3_1;
        private CheckBox Chk_Grating2_1;
        private CheckBox Chk_Grating1_1;
        private CheckBox Chk_TrafficLight2_1;
        private CheckBox Chk_TrafficLight1_1;
        private CheckBox Chk_Gate2_1;
        private CheckBox Chk_Gate1_1;
        private CheckBox Chk_GroundCoil2_1;
        private CheckBox Chk_GroundCoil1_1;
        private TextBox Txt_OscillationThreshold1;
        private TextBox Txt_DownUpThreshold1;
        private TextBox Txt_UpThreshold1;
        private ComboBox Cmb_Unit1;
        private CheckBox Chk_Enble1;
        private TextBox Txt_WeighingName1;

        private Button Btn_Save2;
        private Label Lbl_OscillationThreshold2;
        private Label Lbl_DownUpThreshold2;
        private Label Lbl_UpThreshold2;
        private Label Lbl_Unit2;
        private Label Lbl_WeighingName2;
        private GroupBox Grp_ExternalDevice2;
        private CheckBox Chk_Grating4_2;
        private CheckBox Chk_Grating3_2;
        private CheckBox Chk_Grating2_2;
        private CheckBox Chk_Grating1_2;
        private CheckBox Chk_TrafficLight2_2;
        private CheckBox Chk_TrafficLight1_2;
        private CheckBox Chk_Gate2_2;
        private CheckBox Chk_Gate1_2;
        private CheckBox Chk_GroundCoil2_2;
        private CheckBox Chk_GroundCoil1_2;
        private TextBox Txt_OscillationThreshold2;
        private TextBox Txt_DownUpThreshold2;
        private TextBox Txt_UpThreshold2;
        private ComboBox Cmb_Unit2;
        private CheckBox Chk_Enble2;
        private TextBox Txt_WeighingName2;

        private Button Btn_Save3;
        private Label Lbl_OscillationThreshold3;
        private Label Lbl_DownUpThreshold3;
        private Label Lbl_UpThreshold3;
        private Label Lbl_Unit3;
        private Label Lbl_WeighingName3;
        private GroupBox Grp_ExternalDevice3;
        private CheckBox Chk_Grating4_3;
        private CheckBox Chk_Grating3_3;
        private CheckBox Chk_Grating2_3;
        private CheckBox Chk_Grating1_3;
        private CheckBox Chk_TrafficLight2_3;
        private CheckBox Chk_TrafficLight1_3;
        private CheckBox Chk_Gate2_3;
        private CheckBox Chk_Gate1_3;
        private CheckBox Chk_GroundCoil2_3;
        private CheckBox Chk_GroundCoil1_3;
        private TextBox Txt_OscillationThreshold3;
        private TextBox Txt_DownUpThreshold3;
        private TextBox Txt_UpThreshold3;
        private ComboBox Cmb_Unit3;
        private CheckBox Chk_Enble3;
        private TextBox Txt_WeighingName3;

        private Button Btn_Save4;
        private Label Lbl_OscillationThreshold4;
        private Label Lbl_DownUpThreshold4;
        private Label Lbl_UpThreshold4;
        private Label Lbl_Unit4;
        private Label Lbl_WeighingName4;
        private GroupBox Grp_ExternalDevice4;
        private CheckBox Chk_Grating4_4;
        private CheckBox Chk_Grating3_4;
        private CheckBox Chk_Grating2_4;
        private CheckBox Chk_Grating1_4;
        private CheckBox Chk_TrafficLight2_4;
        private CheckBox Chk_TrafficLight1_4;
        private CheckBox Chk_Gate2_4;
        private CheckBox Chk_Gate1_4;
        private CheckBox Chk_GroundCoil2_4;
        private CheckBox Chk_GroundCoil1_4;
        private TextBox Txt_OscillationThreshold4;
        private TextBox Txt_DownUpThreshold4;
        private TextBox Txt_UpThreshold4;
        private ComboBox Cmb_Unit4;
        private CheckBox Chk_Enble4;
        private TextBox Txt_WeighingName4;

        private CheckBox Chk_UpSituation3;
        private CheckBox Chk_UpSituation2;
        private CheckBox Chk_UpSituation1;
        private CheckBox Chk_DownSituation3;
        private CheckBox Chk_DownSituation1;
        private CheckBox Chk_DownSituation2;
        private GroupBox Grp_GetValue;

        private ListView Lv_ControlProcess;
        private ColumnHeader columnHeader1;
        private Button Btn_Save;
        private Button Btn_Direction2;
        private Button Btn_Direction1;
        private Panel Pnl_Step5;
        private Panel Pnl_Step3;
        private Panel Pnl_Step4;
        private Panel Pnl_Step2;
        private Panel Pnl_Step1;
        private Label Lbl_Step5;
        private Label Lbl_Step4;
        private Label Lbl_Step3;
        private Label Lbl_Step2;
        private Label Lbl_Step1;
        private ColumnHeader columnHeader2;
        public Panel SelectedPanel;
        public bool Direction = false;
        private ComboBox Cmb_DownSituation3Field3;
        private ComboBox Cmb_DownSituation3Field2;
        private ComboBox Cmb_DownSituation3Field1;
        private ComboBox Cmb_DownSituation2Field3;
        private ComboBox Cmb_DownSituation1Field1;
        private ComboBox Cmb_DownSituation2Field2;
        private ComboBox Cmb_DownSituation2Field1;
        private ComboBox Cmb_DownSituation1Field2;
        private ComboBox Cmb_DownSituation1Field3;
        private ComboBox Cmb_UpSituation3Field3;
        private ComboBox Cmb_UpSituation3Field2;
        private ComboBox Cmb_UpSituation3Field1;
        private ComboBox Cmb_UpSituation2Field3;
        private ComboBox Cmb_UpSituation2Field2;
        private ComboBox Cmb_UpSituation2Field1;
        private ComboBox Cmb_UpSituation1Field3;
        private ComboBox Cmb_UpSituation1Field2;
        private ComboBox Cmb_UpSituation1Field1;
        private Button Btn_GetValueSave;
        private TextBox Txt_StableTime;
        private Label Lbl_StableTime2;
        private Label Lbl_StableTime1;
        private Button Btn_DownSave;
        private Button Btn_UpSave;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public WeighingManagement()
        {
            InitializeComponent();
        }


        private void WeighingManagement_Load(object sender, EventArgs e)
        {
            Main MF = (Main)Owner;

            string s_sql = "SELECT * FROM WeighbridgeSetting";
            DataSet ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

            if (ds.Tables.Contains("Error"))
            {
                var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }

            //通过数据库查询来获取参数
            if (ds.Tables[0].Rows.Count < 1)
            {
                var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                Logger.Error("称重设置信息加载失败");
                return;
            }

            for (int i = 0; i < 4; i++)
            {
                ((TextBox)this.Controls.Find("Txt_WeighingName" + (i + 1).ToString(), true)[0]).Text = ds.Tables[0].Rows[i]["WeighbridgeName"].ToString();
                ((ComboBox)this.Controls.Find("Cmb_Unit" + (i + 1).ToString(), true)[0]).Text = ds.Tables[0].Rows[i]["unit"].ToString();
                ((TextBox)this.Controls.Find("Txt_UpThreshold" + (i + 1).ToString(), true)[0]).Text = ds.Tables[0].Rows[i]["Morethan"].ToString();
                ((TextBox)this.Controls.Find("Txt_DownUpThreshold" + (i + 1).ToString(), true)[0]).Text = ds.Tables[0].Rows[i]["Lessthan"].ToString();
                ((TextBox)this.Controls.Find("Txt_OscillationThreshold" + (i + 1).ToString(), true)[0]).Text = ds.Tables[0].Rows[i]["Oscillation"].ToString();

                CheckBox chk = ((CheckBox)this.Controls.Find("Chk_Enble" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["Enble"].ToString());

                chk = ((CheckBox)this.Controls.Find("Chk_GroundCoil1_" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["GroundCoil_1"].ToString());
                chk = ((CheckBox)this.Controls.Find("Chk_GroundCoil2_" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["GroundCoil_2"].ToString());
                chk = ((CheckBox)this.Controls.Find("Chk_Gate1_" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["Gate_1"].ToString());
                chk = ((CheckBox)this.Controls.Find("Chk_Gate2_" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["Gate_2"].ToString());
                chk = ((CheckBox)this.Controls.Find("Chk_TrafficLight1_" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["TrafficLight_1"].ToString());
                chk = ((CheckBox)this.Controls.Find("Chk_TrafficLight2_" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["TrafficLight_2"].ToString());
                chk = ((CheckBox)this.Controls.Find("Chk_Grating1_" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["Grating_1"].ToString());
                chk = ((CheckBox)this.Controls.Find("Chk_Grating2_" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["Grating_2"].ToString());
                chk = ((CheckBox)this.Controls.Find("Chk_Grating3_" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["Grating_3"].ToString());
                chk = ((CheckBox)this.Controls.Find("Chk_Grating4_" + (i + 1).ToString(), true)[0]);
                chk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[i]["Grating_4"].ToString());
            }

            LoadProcess(Direction);

            SelectedPanel = Pnl_Step1;


            s_sql = "SELECT * FROM SystemSettings WHERE Options='GoUpcondition'";
            ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

            if (ds.Tables.Contains("Error"))
            {
                var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                string s = ds.Tables[0].Rows[0]["string"].ToString();
                int i = 1;

                while (s.IndexOf("(") > -1)
                {
                    if (i>3)
                    {
                        break;
                    }
                    string group = s.Substring(s.IndexOf("("), s.IndexOf(")") - s.IndexOf("(") + 1);
                    string[] group_arr = group.Split('(', ')', ',');
                    group_arr = group_arr.Take(group_arr.Length - 1).ToArray();
                    group_arr = group_arr.Skip(1).ToArray();  //移除数组的第一项
                    int count = 3;
                    if (group_arr.Length < 3)
                    {
                        count = group_arr.Count();
                    }
                    for (int j = 1; j <= count; j++)
                    {
                        ComboBox cmd = ((ComboBox)this.Controls.Find("Cmb_UpSituation" + i.ToString() + "Field" + j.ToString(), true)[0]);
                        cmd.SelectedIndex = Convert.ToInt16(group_arr[j - 1]);
                    }

                    CheckBox checkBox = ((CheckBox)this.Controls.Find("Chk_UpSituation" + i.ToString(), true)[0]);
                    checkBox.Checked = true;


                    s = s.Substring(s.IndexOf(group) + group.Length);
                    i += 1;
                }
            }



            //GoDown
            s_sql = "SELECT * FROM SystemSettings WHERE Options='GoDowncondition'";
            ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

            if (ds.Tables.Contains("Error"))
            {
                var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                string s = ds.Tables[0].Rows[0]["string"].ToString();
                int i = 1;

                while (s.IndexOf("(") > -1)
                {
                    if (i>3)
                    {
                        break;
                    }
                    string group = s.Substring(s.IndexOf("("), s.IndexOf(")") - s.IndexOf("(") + 1);
                    string[] group_arr = group.Split('(', ')', ',');
                    group_arr = group_arr.Take(group_arr.Length - 1).ToArray();
                    group_arr = group_arr.Skip(1).ToArray();  //移除数组的第一项
                    int count = 3;
                    if (group_arr.Length < 3)
                    {
                        count = group_arr.Count();
                    }
                    for (int j = 1; j <= count; j++)
                    {
                        ComboBox cmd = ((ComboBox)this.Controls.Find("Cmb_DownSituation" + i.ToString() + "Field" + j.ToString(), true)[0]);
                        cmd.SelectedIndex = Convert.ToInt16(group_arr[j - 1]);
                    }

                    CheckBox checkBox = ((CheckBox)this.Controls.Find("Chk_DownSituation" + i.ToString(), true)[0]);
                    checkBox.Checked = true;


                    s = s.Substring(s.IndexOf(group) + group.Length);
                    i += 1;
                }
            }

            //StableTime
            s_sql = "SELECT * FROM SystemSettings WHERE Options='StableTime'";
            ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

            if (ds.Tables.Contains("Error"))
            {
                var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                Txt_StableTime.Text = ds.Tables[0].Rows[0]["int"].ToString();
            }
        }

        private void Btn_Remove_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            string name = button.Name.Replace("Btn_", "");
            Control control = button.Parent.Controls["Lbl_" + name];
            button.Parent.Controls.Remove(control);
            control.Dispose();
            button.Parent.Controls.Remove(button);
            button.Dispose();
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            Main MF = (Main)Owner;
            string weighingNum = button.Name.Replace("Btn_Save", "");
            string s_sql = "UPDATE WeighbridgeSetting SET WeighbridgeName='" + button.Parent.Controls["Txt_WeighingName" + weighingNum].Text.Replace("'", "''") + "'";//更新称台名称
            s_sql += ",unit='" + button.Parent.Controls["Cmb_Unit" + weighingNum].Text.Replace("'", "''") + "'";//更新重量单位
            s_sql += ",Morethan='" + button.Parent.Controls["Txt_UpThreshold" + weighingNum].Text.Replace("'", "''") + "'";//更新上磅阈值
            s_sql += ",Lessthan='" + button.Parent.Controls["Txt_DownUpThreshold" + weighingNum].Text.Replace("'", "''") + "'";//更新下磅阈值
            s_sql += ",Oscillation='" + button.Parent.Controls["Txt_OscillationThreshold" + weighingNum].Text.Replace("'", "''") + "'";//更新波动阈值
            CheckBox checkBox = (CheckBox)button.Parent.Controls["Chk_Enble" + weighingNum];
            s_sql += ",Enble='" + checkBox.Checked.ToString() + "'";

            //更新地感线圈
            checkBox = (CheckBox)button.Parent.Controls["Grp_ExternalDevice" + weighingNum].Controls["Chk_GroundCoil1_" + weighingNum];
            s_sql += ",GroundCoil_1='" + checkBox.Checked.ToString() + "'";
            checkBox = (CheckBox)button.Parent.Controls["Grp_ExternalDevice" + weighingNum].Controls["Chk_GroundCoil2_" + weighingNum];
            s_sql += ",GroundCoil_2='" + checkBox.Checked.ToString() + "'";
            //更新道闸
            checkBox = (CheckBox)button.Parent.Controls["Grp_ExternalDevice" + weighingNum].Controls["Chk_Gate1_" + weighingNum];
            s_sql += ",Gate_1='" + checkBox.Checked.ToString() + "'";
            checkBox = (CheckBox)button.Parent.Controls["Grp_ExternalDevice" + weighingNum].Controls["Chk_Gate2_" + weighingNum];
            s_sql += ",Gate_2='" + checkBox.Checked.ToString() + "'";
            //更新红绿灯
            checkBox = (CheckBox)button.Parent.Controls["Grp_ExternalDevice" + weighingNum].Controls["Chk_TrafficLight1_" + weighingNum];
            s_sql += ",TrafficLight_1='" + checkBox.Checked.ToString() + "'";
            checkBox = (CheckBox)button.Parent.Controls["Grp_ExternalDevice" + weighingNum].Controls["Chk_TrafficLight2_" + weighingNum];
            s_sql += ",TrafficLight_2='" + checkBox.Checked.ToString() + "'";
            //更新红外光栅
            checkBox = (CheckBox)button.Parent.Controls["Grp_ExternalDevice" + weighingNum].Controls["Chk_Grating1_" + weighingNum];
            s_sql += ",Grating_1='" + checkBox.Checked.ToString() + "'";
            checkBox = (CheckBox)button.Parent.Controls["Grp_ExternalDevice" + weighingNum].Controls["Chk_Grating2_" + weighingNum];
            s_sql += ",Grating_2='" + checkBox.Checked.ToString() + "'";
            checkBox = (CheckBox)button.Parent.Controls["Grp_ExternalDevice" + weighingNum].Controls["Chk_Grating3_" + weighingNum];
            s_sql += ",Grating_3='" + checkBox.Checked.ToString() + "'";
            checkBox = (CheckBox)button.Parent.Controls["Grp_ExternalDevice" + weighingNum].Controls["Chk_Grating4_" + weighingNum];
            s_sql += ",Grating_4='" + checkBox.Checked.ToString() + "'";
            s_sql += " WHERE WeighbridgeNum='" + weighingNum + "'";


            DataSet ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

            if (ds.Tables.Contains("Error"))
            {
                var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }

            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                MF.OverloadMain(MF.Width, MF.Height, true);
            }
        }

        private void Grp_Step1_Enter(object sender, EventArgs e)
        {
            MessageBox.Show("");
        }

        private void Pnl_Step_Click(object sender, EventArgs e)
        {
            Pnl_Step1.BackColor = Color.FromArgb(4, 31, 79);
            Pnl_Step2.BackColor = Color.FromArgb(4, 31, 79);
            Pnl_Step3.BackColor = Color.FromArgb(4, 31, 79);
            Pnl_Step4.BackColor = Color.FromArgb(4, 31, 79);
            Pnl_Step5.BackColor = Color.FromArgb(4, 31, 79);
            Panel panel = (Panel)sender;
            panel.BackColor = Color.FromArgb(24, 70, 132);
            SelectedPanel = panel;
        }

        private void Lv_ControlProcess_DoubleClick(object sender, EventArgs e)
        {
            if (SelectedPanel == null || Lv_ControlProcess.SelectedItems.Count < 1)
                return;

            string name = Lv_ControlProcess.SelectedItems[0].SubItems[1].Text;
            string text = Lv_ControlProcess.SelectedItems[0].SubItems[0].Text;
            Main MF = (Main)Owner;
            Label label = new Label();
            label.Name = "Lbl_" + name;
            label.Text = text;
            label.AutoSize = true;
            label.ForeColor = Color.White;

            int left = 0;
            foreach (Control control in SelectedPanel.Controls)
            {
                if (control.Right > left)
                    left = control.Right;
            }
            label.Location = new Point(left + 5, SelectedPanel.Height / 2 - label.Height / 2);
            label.Font = new Font("宋体", 9);
            SelectedPanel.Controls.Add(label);

            Button button = new Button();
            button.Name = "Btn_" + name;
            button.Text = "×";
            button.AutoSize = true;
            button.Font = new Font("宋体", 9);
            button.Size = new Size(label.Height, label.Height);
            button.Location = new Point(label.Right, label.Top);
            button.ForeColor = Color.White;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("宋体", 9);
            button.FlatAppearance.BorderSize = 0;
            button.Click += new EventHandler(Btn_Remove_Click);
            SelectedPanel.Controls.Add(button);
        }

        private void Btn_Direction1_Click(object sender, EventArgs e)
        {
            Direction = false;
            LoadProcess(Direction);
        }

        private void Btn_Direction2_Click(object sender, EventArgs e)
        {
            Direction = true;
            LoadProcess(Direction);
        }

        private void LoadProcess(bool direction)
        {
            Pnl_Step1.Controls.Clear();
            Pnl_Step2.Controls.Clear();
            Pnl_Step3.Controls.Clear();
            Pnl_Step4.Controls.Clear();
            Pnl_Step5.Controls.Clear();
            string s_sql;

            if (direction)
            {
                s_sql = "SELECT * FROM ControlProcess WHERE ProcessName='2'";
            }
            else
            {
                s_sql = "SELECT * FROM ControlProcess WHERE ProcessName='1'";
            }

            Main MF = (Main)Owner;
            DataSet ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

            if (ds.Tables.Contains("Error"))
            {
                var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            ListViewItem[] listViewItems = new ListViewItem[ds.Tables[0].Columns.Count];
            Lv_ControlProcess.Items.Clear();
            for (int i = 1; i < ds.Tables[0].Columns.Count; i++)
            {
                string column = ds.Tables[0].Columns[i].ColumnName;
                listViewItems[i] = new ListViewItem(new string[] { MF.Translation(column, MF.LanguageCode), column });
                Lv_ControlProcess.Items.Add(listViewItems[i]);
            }

            DataRow dr = ds.Tables[0].Rows[0];
            for (int i = 1; i < 6; i++)
            {
                int count = 0;
                Panel panel = (Panel)this.Controls.Find("Pnl_Step" + i.ToString(), true)[0];
                for (int j = 1; j < ds.Tables[0].Columns.Count; j++)
                {
                    if (dr[j].ToString().IndexOf(i.ToString() + "_") > -1)
                    {
                        Label label = new Label();
                        label.Name = "Lbl_" + ds.Tables[0].Columns[j].ColumnName;
                        label.Text = MF.Translation(ds.Tables[0].Columns[j].ColumnName, MF.LanguageCode);
                        label.AutoSize = true;
                        label.ForeColor = Color.White;

                        int left = 0;
                        foreach (Control control in panel.Controls)
                        {
                            if (control.Right > left)
                                left = control.Right;
                        }
                        label.Location = new Point(left + 5, panel.Height / 2 - label.Height / 2);
                        label.Font = new Font("宋体", 9);
                        panel.Controls.Add(label);

                        Button button = new Button();
                        button.Name = "Btn_" + ds.Tables[0].Columns[j].ColumnName;
                        button.Text = "×";
                        button.AutoSize = true;
                        button.Font = new Font("宋体", 9);
                        button.Size = new Size(label.Height, label.Height);
                        button.ForeColor = Color.White;
                        button.FlatStyle = FlatStyle.Flat;
                        button.Font = new Font("宋体", 9);
                        button.FlatAppearance.BorderSize = 0;
                        button.Location = new Point(label.Right, label.Top);
                        button.Click += new EventHandler(Btn_Remove_Click);
                        panel.Controls.Add(button);
                        count += 1;

                    }

                }
            }

        }

        private void Btn_Save_Click_1(object sender, EventArgs e)
        {
            string s_sql = "UPDATE ControlProcess SET GroundCoil_1='',GroundCoil_2='',GateOpen_1='',GateClose_1='',GateOpen_2='',GateClose_2='',TrafficLightOpen_1='',TrafficLightClose_1='',TrafficLightOpen_2='',TrafficLightClose_2='',Grating_1='',GratingTriggered_1='',Grating_2='',GratingTriggered_2='',Grating_3='',GratingTriggered_3='',Grating_4='',GratingTriggered_4='',car_numberRecognition1='',car_numberRecognition2='',RemoteCardRead1='',RemoteCardRead2='',CardRead1='',GoUp='',GoDown='',StableWeight='',WeighingSave='',Print='',Reset='',StartRecord='',StopRecord='',AxleDetection='' ";
            if (Direction)
            {
                s_sql += "WHERE ProcessName='2'";
            }
            else
            {
                s_sql += "WHERE ProcessName='1'";
            }
            Main MF = (Main)Owner;
            DataSet ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

            if (ds.Tables.Contains("Error"))
            {
                var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            else
            {
                UpdateControlProcess(ref Pnl_Step1);
                UpdateControlProcess(ref Pnl_Step2);
                UpdateControlProcess(ref Pnl_Step3);
                UpdateControlProcess(ref Pnl_Step4);
                UpdateControlProcess(ref Pnl_Step5);
            }
        }

        private void UpdateControlProcess(ref Panel Pnl_Step)
        {
            string s_sql = "SELECT * FROM ControlProcess ";
            if (Direction)
            {
                s_sql += "WHERE ProcessName='2'";
            }
            else
            {
                s_sql += "WHERE ProcessName='1'";
            }

            Main MF = (Main)Owner;
            DataSet ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

            if (ds.Tables.Contains("Error"))
            {
                var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }

            s_sql = "UPDATE ControlProcess SET ";
            int count = 65;
            string name = Pnl_Step.Name.Replace("Pnl_Step", "");

            foreach (Control control in Pnl_Step.Controls)
            {
                if (control.Name.IndexOf("Lbl_") > -1)
                {
                    if (ds.Tables[0].Rows[0][control.Name.Replace("Lbl_", "")].ToString() == "")
                    {
                        s_sql += control.Name.Replace("Lbl_", "") + "='" + name + "_" + Convert.ToChar(count) + "',";
                    }
                    else
                        s_sql += control.Name.Replace("Lbl_", "") + "='" + ds.Tables[0].Rows[0][control.Name.Replace("Lbl_", "")].ToString() + "," + name + "_" + Convert.ToChar(count) + "',";
                    count += 1;
                }
            }

            if (count > 65)
            {
                s_sql = s_sql.Substring(0, s_sql.Length - 1);
                if (Direction)
                {
                    s_sql += " WHERE ProcessName='2'";
                }
                else
                {
                    s_sql += " WHERE ProcessName='1'";
                }

                ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

                if (ds.Tables.Contains("Error"))
                {
                    var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                    Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                    return;
                }
            }
        }

        private void Btn_UpSave_Click(object sender, EventArgs e)
        {
            string s = "";
            if (Chk_UpSituation1.Checked)
            {
                if (Cmb_UpSituation1Field1.SelectedIndex > 0)
                {
                    s = "(" + Cmb_UpSituation1Field1.SelectedIndex.ToString();
                }
                if (Cmb_UpSituation1Field2.SelectedIndex > 0)
                {
                    if (s == "")
                    {
                        s += "(" + Cmb_UpSituation1Field2.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_UpSituation1Field2.SelectedIndex.ToString();
                    }
                }
                if (Cmb_UpSituation1Field3.SelectedIndex > 0)
                {
                    if (s == "")
                    {
                        s += "(" + Cmb_UpSituation1Field3.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_UpSituation1Field3.SelectedIndex.ToString();
                    }
                }
                if (s != "")
                {
                    s += ")";
                }
            }
            if (Chk_UpSituation2.Checked)
            {
                if (Cmb_UpSituation2Field1.SelectedIndex > 0)
                {
                    s += "(" + Cmb_UpSituation2Field1.SelectedIndex.ToString();
                }
                if (Cmb_UpSituation2Field2.SelectedIndex > 0)
                {
                    if (s == "" || s.Substring(s.Length - 1, 1) == ")")
                    {
                        s += "(" + Cmb_UpSituation2Field2.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_UpSituation2Field2.SelectedIndex.ToString();
                    }
                }
                if (Cmb_UpSituation2Field3.SelectedIndex > 0)
                {
                    if (s == "" || s.Substring(s.Length - 1, 1) == ")")
                    {
                        s += "(" + Cmb_UpSituation2Field3.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_UpSituation2Field3.SelectedIndex.ToString();
                    }
                }
                if (s != "" && s.Substring(s.Length - 1, 1) != ")")
                {
                    s += ")";
                }
            }
            if (Chk_UpSituation3.Checked)
            {
                if (Cmb_UpSituation3Field1.SelectedIndex > 0)
                {
                    s += "(" + Cmb_UpSituation3Field1.SelectedIndex.ToString();
                }
                if (Cmb_UpSituation3Field2.SelectedIndex > 0)
                {
                    if (s == "" || s.Substring(s.Length - 1, 1) == ")")
                    {
                        s += "(" + Cmb_UpSituation3Field2.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_UpSituation3Field2.SelectedIndex.ToString();
                    }
                }
                if (Cmb_UpSituation3Field3.SelectedIndex > 0)
                {
                    if (s == "" || s.Substring(s.Length - 1, 1) == ")")
                    {
                        s += "(" + Cmb_UpSituation3Field3.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_UpSituation3Field3.SelectedIndex.ToString();
                    }
                }
                if (s != "" && s.Substring(s.Length - 1, 1) != ")")
                {
                    s += ")";
                }
            }

            if (s != "")
            {
                string s_sql = "UPDATE SystemSettings SET string='" + s + "' WHERE Options='GoUpcondition'";
                Main MF = (Main)Owner;
                DataSet ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

                if (ds.Tables.Contains("Error"))
                {
                    var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                    Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                    return;
                }

                if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                {
                    MessageBox.Show("保存成功");

                }
            }

        }

        private void Btn_DownSave_Click(object sender, EventArgs e)
        {
            string s = "";
            if (Chk_DownSituation1.Checked)
            {
                if (Cmb_DownSituation1Field1.SelectedIndex > 0)
                {
                    s = "(" + Cmb_DownSituation1Field1.SelectedIndex.ToString();
                }
                if (Cmb_DownSituation1Field2.SelectedIndex > 0)
                {
                    if (s == "")
                    {
                        s += "(" + Cmb_DownSituation1Field2.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_DownSituation1Field2.SelectedIndex.ToString();
                    }
                }
                if (Cmb_DownSituation1Field3.SelectedIndex > 0)
                {
                    if (s == "")
                    {
                        s += "(" + Cmb_DownSituation1Field3.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_DownSituation1Field3.SelectedIndex.ToString();
                    }
                }
                if (s != "")
                {
                    s += ")";
                }
            }
            if (Chk_DownSituation2.Checked)
            {
                if (Cmb_DownSituation2Field1.SelectedIndex > 0)
                {
                    s += "(" + Cmb_DownSituation2Field1.SelectedIndex.ToString();
                }
                if (Cmb_DownSituation2Field2.SelectedIndex > 0)
                {
                    if (s == "" || s.Substring(s.Length - 1, 1) == ")")
                    {
                        s += "(" + Cmb_DownSituation2Field2.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_DownSituation2Field2.SelectedIndex.ToString();
                    }
                }
                if (Cmb_DownSituation2Field3.SelectedIndex > 0)
                {
                    if (s == "" || s.Substring(s.Length - 1, 1) == ")")
                    {
                        s += "(" + Cmb_DownSituation2Field3.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_DownSituation2Field3.SelectedIndex.ToString();
                    }
                }
                if (s != "" && s.Substring(s.Length - 1, 1) != ")")
                {
                    s += ")";
                }
            }
            if (Chk_DownSituation3.Checked)
            {
                if (Cmb_DownSituation3Field1.SelectedIndex > 0)
                {
                    s += "(" + Cmb_DownSituation3Field1.SelectedIndex.ToString();
                }
                if (Cmb_DownSituation3Field2.SelectedIndex > 0)
                {
                    if (s == "" || s.Substring(s.Length - 1, 1) == ")")
                    {
                        s += "(" + Cmb_DownSituation3Field2.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_DownSituation3Field2.SelectedIndex.ToString();
                    }
                }
                if (Cmb_DownSituation3Field3.SelectedIndex > 0)
                {
                    if (s == "" || s.Substring(s.Length - 1, 1) == ")")
                    {
                        s += "(" + Cmb_DownSituation3Field3.SelectedIndex.ToString();
                    }
                    else
                    {
                        s += "," + Cmb_DownSituation3Field3.SelectedIndex.ToString();
                    }
                }
                if (s != "" && s.Substring(s.Length - 1, 1) != ")")
                {
                    s += ")";
                }
            }
            if (s != "")
            {
                string s_sql = "UPDATE SystemSettings SET string='" + s + "' WHERE Options='GoDowncondition'";
                Main MF = (Main)Owner;
                DataSet ds = MF.DatabaseCmd(s_sql, MF.DatabasePath, false);

                if (ds.Tables.Contains("Error"))
                {
                    var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                    Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                    return;
                }

                if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
                {
                    MessageBox.Show("保存成功");

                }
            }
        }

        private void Btn_GetValueSave_Click(object sender, EventArgs e)
        {
            string s_sql = "UPDATE SystemSettings SET int='" + Txt_StableTime.Text.Replace("'", "''") + "' WHERE Options='StableTime'";
            Main MF = (Main)Owner;

            string[] list = new string[] { MF.DatabaseName, MF.DatabaseUser, MF.DatabasePassword, "", MF.DatabasePort, "", MF.sign_method };
            list[3] = "127.0.0.1";
            list[5] = "{ \"db_name\": \"" + MF.DatabaseName + "\", \"sql\": \"" + s_sql + "\"}";

            http_rtcMW.Http_rtcMW httpMW = new http_rtcMW.Http_rtcMW();
            DataSet ds = httpMW.Execute(list);

            if (ds.Tables.Contains("Error"))
            {
                var Logger = NLog.LogManager.GetLogger("Error_Nlog");
                Logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }

            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                MessageBox.Show("保存成功");

            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Tpc = new System.Windows.Forms.TabControl();
            this.Tp_Weighing1 = new System.Windows.Forms.TabPage();
            this.Btn_Save1 = new System.Windows.Forms.Button();
            this.Lbl_OscillationThreshold1 = new System.Windows.Forms.Label();
            this.Lbl_DownUpThreshold1 = new System.Windows.Forms.Label();
            this.Lbl_UpThreshold1 = new System.Windows.Forms.Label();
            this.Lbl_Unit1 = new System.Windows.Forms.Label();
            this.Lbl_WeighingName1 = new System.Windows.Forms.Label();
            this.Grp_ExternalDevice1 = new System.Windows.Forms.GroupBox();
            this.Chk_Grating4_1 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating3_1 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating2_1 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating1_1 = new System.Windows.Forms.CheckBox();
            this.Chk_TrafficLight2_1 = new System.Windows.Forms.CheckBox();
            this.Chk_TrafficLight1_1 = new System.Windows.Forms.CheckBox();
            this.Chk_Gate2_1 = new System.Windows.Forms.CheckBox();
            this.Chk_Gate1_1 = new System.Windows.Forms.CheckBox();
            this.Chk_GroundCoil2_1 = new System.Windows.Forms.CheckBox();
            this.Chk_GroundCoil1_1 = new System.Windows.Forms.CheckBox();
            this.Txt_OscillationThreshold1 = new System.Windows.Forms.TextBox();
            this.Txt_DownUpThreshold1 = new System.Windows.Forms.TextBox();
            this.Txt_UpThreshold1 = new System.Windows.Forms.TextBox();
            this.Cmb_Unit1 = new System.Windows.Forms.ComboBox();
            this.Chk_Enble1 = new System.Windows.Forms.CheckBox();
            this.Txt_WeighingName1 = new System.Windows.Forms.TextBox();
            this.Tp_Weighing2 = new System.Windows.Forms.TabPage();
            this.Btn_Save2 = new System.Windows.Forms.Button();
            this.Lbl_OscillationThreshold2 = new System.Windows.Forms.Label();
            this.Lbl_DownUpThreshold2 = new System.Windows.Forms.Label();
            this.Lbl_UpThreshold2 = new System.Windows.Forms.Label();
            this.Lbl_Unit2 = new System.Windows.Forms.Label();
            this.Lbl_WeighingName2 = new System.Windows.Forms.Label();
            this.Grp_ExternalDevice2 = new System.Windows.Forms.GroupBox();
            this.Chk_Grating4_2 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating3_2 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating2_2 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating1_2 = new System.Windows.Forms.CheckBox();
            this.Chk_TrafficLight2_2 = new System.Windows.Forms.CheckBox();
            this.Chk_TrafficLight1_2 = new System.Windows.Forms.CheckBox();
            this.Chk_Gate2_2 = new System.Windows.Forms.CheckBox();
            this.Chk_Gate1_2 = new System.Windows.Forms.CheckBox();
            this.Chk_GroundCoil2_2 = new System.Windows.Forms.CheckBox();
            this.Chk_GroundCoil1_2 = new System.Windows.Forms.CheckBox();
            this.Txt_OscillationThreshold2 = new System.Windows.Forms.TextBox();
            this.Txt_DownUpThreshold2 = new System.Windows.Forms.TextBox();
            this.Txt_UpThreshold2 = new System.Windows.Forms.TextBox();
            this.Cmb_Unit2 = new System.Windows.Forms.ComboBox();
            this.Chk_Enble2 = new System.Windows.Forms.CheckBox();
            this.Txt_WeighingName2 = new System.Windows.Forms.TextBox();
            this.Tp_Weighing3 = new System.Windows.Forms.TabPage();
            this.Btn_Save3 = new System.Windows.Forms.Button();
            this.Lbl_OscillationThreshold3 = new System.Windows.Forms.Label();
            this.Lbl_DownUpThreshold3 = new System.Windows.Forms.Label();
            this.Lbl_UpThreshold3 = new System.Windows.Forms.Label();
            this.Lbl_Unit3 = new System.Windows.Forms.Label();
            this.Lbl_WeighingName3 = new System.Windows.Forms.Label();
            this.Grp_ExternalDevice3 = new System.Windows.Forms.GroupBox();
            this.Chk_Grating4_3 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating3_3 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating2_3 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating1_3 = new System.Windows.Forms.CheckBox();
            this.Chk_TrafficLight2_3 = new System.Windows.Forms.CheckBox();
            this.Chk_TrafficLight1_3 = new System.Windows.Forms.CheckBox();
            this.Chk_Gate2_3 = new System.Windows.Forms.CheckBox();
            this.Chk_Gate1_3 = new System.Windows.Forms.CheckBox();
            this.Chk_GroundCoil2_3 = new System.Windows.Forms.CheckBox();
            this.Chk_GroundCoil1_3 = new System.Windows.Forms.CheckBox();
            this.Txt_OscillationThreshold3 = new System.Windows.Forms.TextBox();
            this.Txt_DownUpThreshold3 = new System.Windows.Forms.TextBox();
            this.Txt_UpThreshold3 = new System.Windows.Forms.TextBox();
            this.Cmb_Unit3 = new System.Windows.Forms.ComboBox();
            this.Chk_Enble3 = new System.Windows.Forms.CheckBox();
            this.Txt_WeighingName3 = new System.Windows.Forms.TextBox();
            this.Tp_Weighing4 = new System.Windows.Forms.TabPage();
            this.Btn_Save4 = new System.Windows.Forms.Button();
            this.Lbl_OscillationThreshold4 = new System.Windows.Forms.Label();
            this.Lbl_DownUpThreshold4 = new System.Windows.Forms.Label();
            this.Lbl_UpThreshold4 = new System.Windows.Forms.Label();
            this.Lbl_Unit4 = new System.Windows.Forms.Label();
            this.Lbl_WeighingName4 = new System.Windows.Forms.Label();
            this.Grp_ExternalDevice4 = new System.Windows.Forms.GroupBox();
            this.Chk_Grating4_4 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating3_4 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating2_4 = new System.Windows.Forms.CheckBox();
            this.Chk_Grating1_4 = new System.Windows.Forms.CheckBox();
            this.Chk_TrafficLight2_4 = new System.Windows.Forms.CheckBox();
            this.Chk_TrafficLight1_4 = new System.Windows.Forms.CheckBox();
            this.Chk_Gate2_4 = new System.Windows.Forms.CheckBox();
            this.Chk_Gate1_4 = new System.Windows.Forms.CheckBox();
            this.Chk_GroundCoil2_4 = new System.Windows.Forms.CheckBox();
            this.Chk_GroundCoil1_4 = new System.Windows.Forms.CheckBox();
            this.Txt_OscillationThreshold4 = new System.Windows.Forms.TextBox();
            this.Txt_DownUpThreshold4 = new System.Windows.Forms.TextBox();
            this.Txt_UpThreshold4 = new System.Windows.Forms.TextBox();
            this.Cmb_Unit4 = new System.Windows.Forms.ComboBox();
            this.Chk_Enble4 = new System.Windows.Forms.CheckBox();
            this.Txt_WeighingName4 = new System.Windows.Forms.TextBox();
            this.Tp_Judge = new System.Windows.Forms.TabPage();
            this.Grp_GetValue = new System.Windows.Forms.GroupBox();
            this.Btn_GetValueSave = new System.Windows.Forms.Button();
            this.Txt_StableTime = new System.Windows.Forms.TextBox();
            this.Lbl_StableTime2 = new System.Windows.Forms.Label();
            this.Lbl_StableTime1 = new System.Windows.Forms.Label();
            this.Grp_DownPound = new System.Windows.Forms.GroupBox();
            this.Btn_DownSave = new System.Windows.Forms.Button();
            this.Cmb_DownSituation3Field3 = new System.Windows.Forms.ComboBox();
            this.Chk_DownSituation3 = new System.Windows.Forms.CheckBox();
            this.Cmb_DownSituation3Field2 = new System.Windows.Forms.ComboBox();
            this.Chk_DownSituation1 = new System.Windows.Forms.CheckBox();
            this.Cmb_DownSituation3Field1 = new System.Windows.Forms.ComboBox();
            this.Chk_DownSituation2 = new System.Windows.Forms.CheckBox();
            this.Cmb_DownSituation2Field3 = new System.Windows.Forms.ComboBox();
            this.Cmb_DownSituation1Field1 = new System.Windows.Forms.ComboBox();
            this.Cmb_DownSituation2Field2 = new System.Windows.Forms.ComboBox();
            this.Cmb_DownSituation2Field1 = new System.Windows.Forms.ComboBox();
            this.Cmb_DownSituation1Field2 = new System.Windows.Forms.ComboBox();
            this.Cmb_DownSituation1Field3 = new System.Windows.Forms.ComboBox();
            this.Grp_UpPound = new System.Windows.Forms.GroupBox();
            this.Btn_UpSave = new System.Windows.Forms.Button();
            this.Cmb_UpSituation3Field3 = new System.Windows.Forms.ComboBox();
            this.Cmb_UpSituation3Field2 = new System.Windows.Forms.ComboBox();
            this.Cmb_UpSituation3Field1 = new System.Windows.Forms.ComboBox();
            this.Cmb_UpSituation2Field3 = new System.Windows.Forms.ComboBox();
            this.Cmb_UpSituation2Field2 = new System.Windows.Forms.ComboBox();
            this.Cmb_UpSituation2Field1 = new System.Windows.Forms.ComboBox();
            this.Cmb_UpSituation1Field3 = new System.Windows.Forms.ComboBox();
            this.Cmb_UpSituation1Field2 = new System.Windows.Forms.ComboBox();
            this.Cmb_UpSituation1Field1 = new System.Windows.Forms.ComboBox();
            this.Chk_UpSituation3 = new System.Windows.Forms.CheckBox();
            this.Chk_UpSituation2 = new System.Windows.Forms.CheckBox();
            this.Chk_UpSituation1 = new System.Windows.Forms.CheckBox();
            this.Tp_ControlProcess = new System.Windows.Forms.TabPage();
            this.Lbl_Step5 = new System.Windows.Forms.Label();
            this.Lbl_Step4 = new System.Windows.Forms.Label();
            this.Lbl_Step3 = new System.Windows.Forms.Label();
            this.Lbl_Step2 = new System.Windows.Forms.Label();
            this.Lbl_Step1 = new System.Windows.Forms.Label();
            this.Pnl_Step5 = new System.Windows.Forms.Panel();
            this.Pnl_Step3 = new System.Windows.Forms.Panel();
            this.Pnl_Step4 = new System.Windows.Forms.Panel();
            this.Pnl_Step2 = new System.Windows.Forms.Panel();
            this.Pnl_Step1 = new System.Windows.Forms.Panel();
            this.Btn_Direction2 = new System.Windows.Forms.Button();
            this.Btn_Direction1 = new System.Windows.Forms.Button();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.Lv_ControlProcess = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.Tpc.SuspendLayout();
            this.Tp_Weighing1.SuspendLayout();
            this.Grp_ExternalDevice1.SuspendLayout();
            this.Tp_Weighing2.SuspendLayout();
            this.Grp_ExternalDevice2.SuspendLayout();
            this.Tp_Weighing3.SuspendLayout();
            this.Grp_ExternalDevice3.SuspendLayout();
            this.Tp_Weighing4.SuspendLayout();
            this.Grp_ExternalDevice4.SuspendLayout();
            this.Tp_Judge.SuspendLayout();
            this.Grp_GetValue.SuspendLayout();
            this.Grp_DownPound.SuspendLayout();
            this.Grp_UpPound.SuspendLayout();
            this.Tp_ControlProcess.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tpc
            // 
            this.Tpc.Controls.Add(this.Tp_Weighing1);
            this.Tpc.Controls.Add(this.Tp_Weighing2);
            this.Tpc.Controls.Add(this.Tp_Weighing3);
            this.Tpc.Controls.Add(this.Tp_Weighing4);
            this.Tpc.Controls.Add(this.Tp_Judge);
            this.Tpc.Controls.Add(this.Tp_ControlProcess);
            this.Tpc.Location = new System.Drawing.Point(2, 2);
            this.Tpc.Name = "Tpc";
            this.Tpc.SelectedIndex = 0;
            this.Tpc.Size = new System.Drawing.Size(797, 446);
            this.Tpc.TabIndex = 0;
            // 
            // Tp_Weighing1
            // 
            this.Tp_Weighing1.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.Tp_Weighing1.Controls.Add(this.Btn_Save1);
            this.Tp_Weighing1.Controls.Add(this.Lbl_OscillationThreshold1);
            this.Tp_Weighing1.Controls.Add(this.Lbl_DownUpThreshold1);
            this.Tp_Weighing1.Controls.Add(this.Lbl_UpThreshold1);
            this.Tp_Weighing1.Controls.Add(this.Lbl_Unit1);
            this.Tp_Weighing1.Controls.Add(this.Lbl_WeighingName1);
            this.Tp_Weighing1.Controls.Add(this.Grp_ExternalDevice1);
            this.Tp_Weighing1.Controls.Add(this.Txt_OscillationThreshold1);
            this.Tp_Weighing1.Controls.Add(this.Txt_DownUpThreshold1);
            this.Tp_Weighing1.Controls.Add(this.Txt_UpThreshold1);
            this.Tp_Weighing1.Controls.Add(this.Cmb_Unit1);
            this.Tp_Weighing1.Controls.Add(this.Chk_Enble1);
            this.Tp_Weighing1.Controls.Add(this.Txt_WeighingName1);
            this.Tp_Weighing1.Location = new System.Drawing.Point(4, 22);
            this.Tp_Weighing1.Name = "Tp_Weighing1";
            this.Tp_Weighing1.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_Weighing1.Size = new System.Drawing.Size(789, 420);
            this.Tp_Weighing1.TabIndex = 0;
            this.Tp_Weighing1.Text = "称台1";
            // 
            // Btn_Save1
            // 
            this.Btn_Save1.Location = new System.Drawing.Point(655, 368);
            this.Btn_Save1.Name = "Btn_Save1";
            this.Btn_Save1.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save1.TabIndex = 22;
            this.Btn_Save1.Text = "保存";
            this.Btn_Save1.UseVisualStyleBackColor = true;
            this.Btn_Save1.Click += new System.EventHandler(Btn_Save_Click);
            // 
            // Lbl_OscillationThreshold1
            // 
            this.Lbl_OscillationThreshold1.AutoSize = true;
            this.Lbl_OscillationThreshold1.ForeColor = System.Drawing.Color.White;
            this.Lbl_OscillationThreshold1.Location = new System.Drawing.Point(59, 352);
            this.Lbl_OscillationThreshold1.Name = "Lbl_OscillationThreshold1";
            this.Lbl_OscillationThreshold1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_OscillationThreshold1.TabIndex = 21;
            this.Lbl_OscillationThreshold1.Text = "波动阈值";
            // 
            // Lbl_DownUpThreshold1
            // 
            this.Lbl_DownUpThreshold1.AutoSize = true;
            this.Lbl_DownUpThreshold1.ForeColor = System.Drawing.Color.White;
            this.Lbl_DownUpThreshold1.Location = new System.Drawing.Point(59, 301);
            this.Lbl_DownUpThreshold1.Name = "Lbl_DownUpThreshold1";
            this.Lbl_DownUpThreshold1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_DownUpThreshold1.TabIndex = 20;
            this.Lbl_DownUpThreshold1.Text = "下磅阈值";
            // 
            // Lbl_UpThreshold1
            // 
            this.Lbl_UpThreshold1.AutoSize = true;
            this.Lbl_UpThreshold1.ForeColor = System.Drawing.Color.White;
            this.Lbl_UpThreshold1.Location = new System.Drawing.Point(59, 250);
            this.Lbl_UpThreshold1.Name = "Lbl_UpThreshold1";
            this.Lbl_UpThreshold1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_UpThreshold1.TabIndex = 19;
            this.Lbl_UpThreshold1.Text = "上磅阈值";
            // 
            // Lbl_Unit1
            // 
            this.Lbl_Unit1.AutoSize = true;
            this.Lbl_Unit1.ForeColor = System.Drawing.Color.White;
            this.Lbl_Unit1.Location = new System.Drawing.Point(59, 200);
            this.Lbl_Unit1.Name = "Lbl_Unit1";
            this.Lbl_Unit1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Unit1.TabIndex = 18;
            this.Lbl_Unit1.Text = "重量单位";
            // 
            // Lbl_WeighingName1
            // 
            this.Lbl_WeighingName1.AutoSize = true;
            this.Lbl_WeighingName1.ForeColor = System.Drawing.Color.White;
            this.Lbl_WeighingName1.Location = new System.Drawing.Point(59, 33);
            this.Lbl_WeighingName1.Name = "Lbl_WeighingName1";
            this.Lbl_WeighingName1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_WeighingName1.TabIndex = 17;
            this.Lbl_WeighingName1.Text = "称台名称";
            // 
            // Grp_ExternalDevice1
            // 
            this.Grp_ExternalDevice1.Controls.Add(this.Chk_Grating4_1);
            this.Grp_ExternalDevice1.Controls.Add(this.Chk_Grating3_1);
            this.Grp_ExternalDevice1.Controls.Add(this.Chk_Grating2_1);
            this.Grp_ExternalDevice1.Controls.Add(this.Chk_Grating1_1);
            this.Grp_ExternalDevice1.Controls.Add(this.Chk_TrafficLight2_1);
            this.Grp_ExternalDevice1.Controls.Add(this.Chk_TrafficLight1_1);
            this.Grp_ExternalDevice1.Controls.Add(this.Chk_Gate2_1);
            this.Grp_ExternalDevice1.Controls.Add(this.Chk_Gate1_1);
            this.Grp_ExternalDevice1.Controls.Add(this.Chk_GroundCoil2_1);
            this.Grp_ExternalDevice1.Controls.Add(this.Chk_GroundCoil1_1);
            this.Grp_ExternalDevice1.ForeColor = System.Drawing.Color.White;
            this.Grp_ExternalDevice1.Location = new System.Drawing.Point(59, 61);
            this.Grp_ExternalDevice1.Name = "Grp_ExternalDevice1";
            this.Grp_ExternalDevice1.Size = new System.Drawing.Size(671, 115);
            this.Grp_ExternalDevice1.TabIndex = 16;
            this.Grp_ExternalDevice1.TabStop = false;
            this.Grp_ExternalDevice1.Text = "外设";
            // 
            // Chk_Grating4_1
            // 
            this.Chk_Grating4_1.AutoSize = true;
            this.Chk_Grating4_1.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating4_1.Location = new System.Drawing.Point(552, 79);
            this.Chk_Grating4_1.Name = "Chk_Grating4_1";
            this.Chk_Grating4_1.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating4_1.TabIndex = 11;
            this.Chk_Grating4_1.Text = "红外光栅4";
            this.Chk_Grating4_1.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating3_1
            // 
            this.Chk_Grating3_1.AutoSize = true;
            this.Chk_Grating3_1.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating3_1.Location = new System.Drawing.Point(423, 79);
            this.Chk_Grating3_1.Name = "Chk_Grating3_1";
            this.Chk_Grating3_1.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating3_1.TabIndex = 10;
            this.Chk_Grating3_1.Text = "红外光栅3";
            this.Chk_Grating3_1.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating2_1
            // 
            this.Chk_Grating2_1.AutoSize = true;
            this.Chk_Grating2_1.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating2_1.Location = new System.Drawing.Point(300, 79);
            this.Chk_Grating2_1.Name = "Chk_Grating2_1";
            this.Chk_Grating2_1.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating2_1.TabIndex = 9;
            this.Chk_Grating2_1.Text = "红外光栅2";
            this.Chk_Grating2_1.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating1_1
            // 
            this.Chk_Grating1_1.AutoSize = true;
            this.Chk_Grating1_1.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating1_1.Location = new System.Drawing.Point(178, 79);
            this.Chk_Grating1_1.Name = "Chk_Grating1_1";
            this.Chk_Grating1_1.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating1_1.TabIndex = 8;
            this.Chk_Grating1_1.Text = "红外光栅1";
            this.Chk_Grating1_1.UseVisualStyleBackColor = true;
            // 
            // Chk_TrafficLight2_1
            // 
            this.Chk_TrafficLight2_1.AutoSize = true;
            this.Chk_TrafficLight2_1.ForeColor = System.Drawing.Color.White;
            this.Chk_TrafficLight2_1.Location = new System.Drawing.Point(54, 79);
            this.Chk_TrafficLight2_1.Name = "Chk_TrafficLight2_1";
            this.Chk_TrafficLight2_1.Size = new System.Drawing.Size(66, 16);
            this.Chk_TrafficLight2_1.TabIndex = 7;
            this.Chk_TrafficLight2_1.Text = "红绿灯2";
            this.Chk_TrafficLight2_1.UseVisualStyleBackColor = true;
            // 
            // Chk_TrafficLight1_1
            // 
            this.Chk_TrafficLight1_1.AutoSize = true;
            this.Chk_TrafficLight1_1.ForeColor = System.Drawing.Color.White;
            this.Chk_TrafficLight1_1.Location = new System.Drawing.Point(550, 28);
            this.Chk_TrafficLight1_1.Name = "Chk_TrafficLight1_1";
            this.Chk_TrafficLight1_1.Size = new System.Drawing.Size(66, 16);
            this.Chk_TrafficLight1_1.TabIndex = 6;
            this.Chk_TrafficLight1_1.Text = "红绿灯1";
            this.Chk_TrafficLight1_1.UseVisualStyleBackColor = true;
            // 
            // Chk_Gate2_1
            // 
            this.Chk_Gate2_1.AutoSize = true;
            this.Chk_Gate2_1.ForeColor = System.Drawing.Color.White;
            this.Chk_Gate2_1.Location = new System.Drawing.Point(426, 28);
            this.Chk_Gate2_1.Name = "Chk_Gate2_1";
            this.Chk_Gate2_1.Size = new System.Drawing.Size(54, 16);
            this.Chk_Gate2_1.TabIndex = 5;
            this.Chk_Gate2_1.Text = "道闸2";
            this.Chk_Gate2_1.UseVisualStyleBackColor = true;
            // 
            // Chk_Gate1_1
            // 
            this.Chk_Gate1_1.AutoSize = true;
            this.Chk_Gate1_1.ForeColor = System.Drawing.Color.White;
            this.Chk_Gate1_1.Location = new System.Drawing.Point(302, 28);
            this.Chk_Gate1_1.Name = "Chk_Gate1_1";
            this.Chk_Gate1_1.Size = new System.Drawing.Size(54, 16);
            this.Chk_Gate1_1.TabIndex = 4;
            this.Chk_Gate1_1.Text = "道闸1";
            this.Chk_Gate1_1.UseVisualStyleBackColor = true;
            // 
            // Chk_GroundCoil2_1
            // 
            this.Chk_GroundCoil2_1.AutoSize = true;
            this.Chk_GroundCoil2_1.ForeColor = System.Drawing.Color.White;
            this.Chk_GroundCoil2_1.Location = new System.Drawing.Point(178, 28);
            this.Chk_GroundCoil2_1.Name = "Chk_GroundCoil2_1";
            this.Chk_GroundCoil2_1.Size = new System.Drawing.Size(78, 16);
            this.Chk_GroundCoil2_1.TabIndex = 3;
            this.Chk_GroundCoil2_1.Text = "地感线圈2";
            this.Chk_GroundCoil2_1.UseVisualStyleBackColor = true;
            // 
            // Chk_GroundCoil1_1
            // 
            this.Chk_GroundCoil1_1.AutoSize = true;
            this.Chk_GroundCoil1_1.ForeColor = System.Drawing.Color.White;
            this.Chk_GroundCoil1_1.Location = new System.Drawing.Point(54, 28);
            this.Chk_GroundCoil1_1.Name = "Chk_GroundCoil1_1";
            this.Chk_GroundCoil1_1.Size = new System.Drawing.Size(78, 16);
            this.Chk_GroundCoil1_1.TabIndex = 2;
            this.Chk_GroundCoil1_1.Text = "地感线圈1";
            this.Chk_GroundCoil1_1.UseVisualStyleBackColor = true;
            // 
            // Txt_OscillationThreshold1
            // 
            this.Txt_OscillationThreshold1.Location = new System.Drawing.Point(135, 348);
            this.Txt_OscillationThreshold1.Name = "Txt_OscillationThreshold1";
            this.Txt_OscillationThreshold1.Size = new System.Drawing.Size(100, 21);
            this.Txt_OscillationThreshold1.TabIndex = 15;
            // 
            // Txt_DownUpThreshold1
            // 
            this.Txt_DownUpThreshold1.Location = new System.Drawing.Point(135, 297);
            this.Txt_DownUpThreshold1.Name = "Txt_DownUpThreshold1";
            this.Txt_DownUpThreshold1.Size = new System.Drawing.Size(100, 21);
            this.Txt_DownUpThreshold1.TabIndex = 14;
            // 
            // Txt_UpThreshold1
            // 
            this.Txt_UpThreshold1.Location = new System.Drawing.Point(135, 246);
            this.Txt_UpThreshold1.Name = "Txt_UpThreshold1";
            this.Txt_UpThreshold1.Size = new System.Drawing.Size(100, 21);
            this.Txt_UpThreshold1.TabIndex = 13;
            // 
            // Cmb_Unit1
            // 
            this.Cmb_Unit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Unit1.FormattingEnabled = true;
            this.Cmb_Unit1.Items.AddRange(new object[] {
            "Kg",
            "T"});
            this.Cmb_Unit1.Location = new System.Drawing.Point(135, 196);
            this.Cmb_Unit1.Name = "Cmb_Unit1";
            this.Cmb_Unit1.Size = new System.Drawing.Size(100, 20);
            this.Cmb_Unit1.TabIndex = 12;
            // 
            // Chk_Enble1
            // 
            this.Chk_Enble1.AutoSize = true;
            this.Chk_Enble1.ForeColor = System.Drawing.Color.White;
            this.Chk_Enble1.Location = new System.Drawing.Point(259, 31);
            this.Chk_Enble1.Name = "Chk_Enble1";
            this.Chk_Enble1.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble1.TabIndex = 1;
            this.Chk_Enble1.Text = "启用";
            this.Chk_Enble1.UseVisualStyleBackColor = true;
            // 
            // Txt_WeighingName1
            // 
            this.Txt_WeighingName1.ForeColor = System.Drawing.Color.Black;
            this.Txt_WeighingName1.Location = new System.Drawing.Point(135, 29);
            this.Txt_WeighingName1.Name = "Txt_WeighingName1";
            this.Txt_WeighingName1.Size = new System.Drawing.Size(100, 21);
            this.Txt_WeighingName1.TabIndex = 0;
            this.Txt_WeighingName1.Text = "123";
            // 
            // Tp_Weighing2
            // 
            this.Tp_Weighing2.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.Tp_Weighing2.Controls.Add(this.Btn_Save2);
            this.Tp_Weighing2.Controls.Add(this.Lbl_OscillationThreshold2);
            this.Tp_Weighing2.Controls.Add(this.Lbl_DownUpThreshold2);
            this.Tp_Weighing2.Controls.Add(this.Lbl_UpThreshold2);
            this.Tp_Weighing2.Controls.Add(this.Lbl_Unit2);
            this.Tp_Weighing2.Controls.Add(this.Lbl_WeighingName2);
            this.Tp_Weighing2.Controls.Add(this.Grp_ExternalDevice2);
            this.Tp_Weighing2.Controls.Add(this.Txt_OscillationThreshold2);
            this.Tp_Weighing2.Controls.Add(this.Txt_DownUpThreshold2);
            this.Tp_Weighing2.Controls.Add(this.Txt_UpThreshold2);
            this.Tp_Weighing2.Controls.Add(this.Cmb_Unit2);
            this.Tp_Weighing2.Controls.Add(this.Chk_Enble2);
            this.Tp_Weighing2.Controls.Add(this.Txt_WeighingName2);
            this.Tp_Weighing2.Location = new System.Drawing.Point(4, 22);
            this.Tp_Weighing2.Name = "Tp_Weighing2";
            this.Tp_Weighing2.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_Weighing2.Size = new System.Drawing.Size(789, 420);
            this.Tp_Weighing2.TabIndex = 1;
            this.Tp_Weighing2.Text = "称台2";
            // 
            // Btn_Save2
            // 
            this.Btn_Save2.Location = new System.Drawing.Point(655, 368);
            this.Btn_Save2.Name = "Btn_Save2";
            this.Btn_Save2.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save2.TabIndex = 35;
            this.Btn_Save2.Text = "保存";
            this.Btn_Save2.UseVisualStyleBackColor = true;
            this.Btn_Save2.Click += new System.EventHandler(Btn_Save_Click);
            // 
            // Lbl_OscillationThreshold2
            // 
            this.Lbl_OscillationThreshold2.AutoSize = true;
            this.Lbl_OscillationThreshold2.ForeColor = System.Drawing.Color.White;
            this.Lbl_OscillationThreshold2.Location = new System.Drawing.Point(59, 352);
            this.Lbl_OscillationThreshold2.Name = "Lbl_OscillationThreshold2";
            this.Lbl_OscillationThreshold2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_OscillationThreshold2.TabIndex = 34;
            this.Lbl_OscillationThreshold2.Text = "波动阈值";
            // 
            // Lbl_DownUpThreshold2
            // 
            this.Lbl_DownUpThreshold2.AutoSize = true;
            this.Lbl_DownUpThreshold2.ForeColor = System.Drawing.Color.White;
            this.Lbl_DownUpThreshold2.Location = new System.Drawing.Point(59, 301);
            this.Lbl_DownUpThreshold2.Name = "Lbl_DownUpThreshold2";
            this.Lbl_DownUpThreshold2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_DownUpThreshold2.TabIndex = 33;
            this.Lbl_DownUpThreshold2.Text = "下磅阈值";
            // 
            // Lbl_UpThreshold2
            // 
            this.Lbl_UpThreshold2.AutoSize = true;
            this.Lbl_UpThreshold2.ForeColor = System.Drawing.Color.White;
            this.Lbl_UpThreshold2.Location = new System.Drawing.Point(59, 250);
            this.Lbl_UpThreshold2.Name = "Lbl_UpThreshold2";
            this.Lbl_UpThreshold2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_UpThreshold2.TabIndex = 32;
            this.Lbl_UpThreshold2.Text = "上磅阈值";
            // 
            // Lbl_Unit2
            // 
            this.Lbl_Unit2.AutoSize = true;
            this.Lbl_Unit2.ForeColor = System.Drawing.Color.White;
            this.Lbl_Unit2.Location = new System.Drawing.Point(59, 200);
            this.Lbl_Unit2.Name = "Lbl_Unit2";
            this.Lbl_Unit2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Unit2.TabIndex = 31;
            this.Lbl_Unit2.Text = "重量单位";
            // 
            // Lbl_WeighingName2
            // 
            this.Lbl_WeighingName2.AutoSize = true;
            this.Lbl_WeighingName2.ForeColor = System.Drawing.Color.White;
            this.Lbl_WeighingName2.Location = new System.Drawing.Point(59, 33);
            this.Lbl_WeighingName2.Name = "Lbl_WeighingName2";
            this.Lbl_WeighingName2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_WeighingName2.TabIndex = 30;
            this.Lbl_WeighingName2.Text = "称台名称";
            // 
            // Grp_ExternalDevice2
            // 
            this.Grp_ExternalDevice2.Controls.Add(this.Chk_Grating4_2);
            this.Grp_ExternalDevice2.Controls.Add(this.Chk_Grating3_2);
            this.Grp_ExternalDevice2.Controls.Add(this.Chk_Grating2_2);
            this.Grp_ExternalDevice2.Controls.Add(this.Chk_Grating1_2);
            this.Grp_ExternalDevice2.Controls.Add(this.Chk_TrafficLight2_2);
            this.Grp_ExternalDevice2.Controls.Add(this.Chk_TrafficLight1_2);
            this.Grp_ExternalDevice2.Controls.Add(this.Chk_Gate2_2);
            this.Grp_ExternalDevice2.Controls.Add(this.Chk_Gate1_2);
            this.Grp_ExternalDevice2.Controls.Add(this.Chk_GroundCoil2_2);
            this.Grp_ExternalDevice2.Controls.Add(this.Chk_GroundCoil1_2);
            this.Grp_ExternalDevice2.ForeColor = System.Drawing.Color.White;
            this.Grp_ExternalDevice2.Location = new System.Drawing.Point(59, 61);
            this.Grp_ExternalDevice2.Name = "Grp_ExternalDevice2";
            this.Grp_ExternalDevice2.Size = new System.Drawing.Size(671, 115);
            this.Grp_ExternalDevice2.TabIndex = 29;
            this.Grp_ExternalDevice2.TabStop = false;
            this.Grp_ExternalDevice2.Text = "外设";
            // 
            // Chk_Grating4_2
            // 
            this.Chk_Grating4_2.AutoSize = true;
            this.Chk_Grating4_2.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating4_2.Location = new System.Drawing.Point(552, 79);
            this.Chk_Grating4_2.Name = "Chk_Grating4_2";
            this.Chk_Grating4_2.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating4_2.TabIndex = 11;
            this.Chk_Grating4_2.Text = "红外光栅4";
            this.Chk_Grating4_2.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating3_2
            // 
            this.Chk_Grating3_2.AutoSize = true;
            this.Chk_Grating3_2.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating3_2.Location = new System.Drawing.Point(423, 79);
            this.Chk_Grating3_2.Name = "Chk_Grating3_2";
            this.Chk_Grating3_2.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating3_2.TabIndex = 10;
            this.Chk_Grating3_2.Text = "红外光栅3";
            this.Chk_Grating3_2.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating2_2
            // 
            this.Chk_Grating2_2.AutoSize = true;
            this.Chk_Grating2_2.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating2_2.Location = new System.Drawing.Point(300, 79);
            this.Chk_Grating2_2.Name = "Chk_Grating2_2";
            this.Chk_Grating2_2.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating2_2.TabIndex = 9;
            this.Chk_Grating2_2.Text = "红外光栅2";
            this.Chk_Grating2_2.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating1_2
            // 
            this.Chk_Grating1_2.AutoSize = true;
            this.Chk_Grating1_2.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating1_2.Location = new System.Drawing.Point(178, 79);
            this.Chk_Grating1_2.Name = "Chk_Grating1_2";
            this.Chk_Grating1_2.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating1_2.TabIndex = 8;
            this.Chk_Grating1_2.Text = "红外光栅1";
            this.Chk_Grating1_2.UseVisualStyleBackColor = true;
            // 
            // Chk_TrafficLight2_2
            // 
            this.Chk_TrafficLight2_2.AutoSize = true;
            this.Chk_TrafficLight2_2.ForeColor = System.Drawing.Color.White;
            this.Chk_TrafficLight2_2.Location = new System.Drawing.Point(54, 79);
            this.Chk_TrafficLight2_2.Name = "Chk_TrafficLight2_2";
            this.Chk_TrafficLight2_2.Size = new System.Drawing.Size(66, 16);
            this.Chk_TrafficLight2_2.TabIndex = 7;
            this.Chk_TrafficLight2_2.Text = "红绿灯2";
            this.Chk_TrafficLight2_2.UseVisualStyleBackColor = true;
            // 
            // Chk_TrafficLight1_2
            // 
            this.Chk_TrafficLight1_2.AutoSize = true;
            this.Chk_TrafficLight1_2.ForeColor = System.Drawing.Color.White;
            this.Chk_TrafficLight1_2.Location = new System.Drawing.Point(550, 28);
            this.Chk_TrafficLight1_2.Name = "Chk_TrafficLight1_2";
            this.Chk_TrafficLight1_2.Size = new System.Drawing.Size(66, 16);
            this.Chk_TrafficLight1_2.TabIndex = 6;
            this.Chk_TrafficLight1_2.Text = "红绿灯1";
            this.Chk_TrafficLight1_2.UseVisualStyleBackColor = true;
            // 
            // Chk_Gate2_2
            // 
            this.Chk_Gate2_2.AutoSize = true;
            this.Chk_Gate2_2.ForeColor = System.Drawing.Color.White;
            this.Chk_Gate2_2.Location = new System.Drawing.Point(426, 28);
            this.Chk_Gate2_2.Name = "Chk_Gate2_2";
            this.Chk_Gate2_2.Size = new System.Drawing.Size(54, 16);
            this.Chk_Gate2_2.TabIndex = 5;
            this.Chk_Gate2_2.Text = "道闸2";
            this.Chk_Gate2_2.UseVisualStyleBackColor = true;
            // 
            // Chk_Gate1_2
            // 
            this.Chk_Gate1_2.AutoSize = true;
            this.Chk_Gate1_2.ForeColor = System.Drawing.Color.White;
            this.Chk_Gate1_2.Location = new System.Drawing.Point(302, 28);
            this.Chk_Gate1_2.Name = "Chk_Gate1_2";
            this.Chk_Gate1_2.Size = new System.Drawing.Size(54, 16);
            this.Chk_Gate1_2.TabIndex = 4;
            this.Chk_Gate1_2.Text = "道闸1";
            this.Chk_Gate1_2.UseVisualStyleBackColor = true;
            // 
            // Chk_GroundCoil2_2
            // 
            this.Chk_GroundCoil2_2.AutoSize = true;
            this.Chk_GroundCoil2_2.ForeColor = System.Drawing.Color.White;
            this.Chk_GroundCoil2_2.Location = new System.Drawing.Point(178, 28);
            this.Chk_GroundCoil2_2.Name = "Chk_GroundCoil2_2";
            this.Chk_GroundCoil2_2.Size = new System.Drawing.Size(78, 16);
            this.Chk_GroundCoil2_2.TabIndex = 3;
            this.Chk_GroundCoil2_2.Text = "地感线圈2";
            this.Chk_GroundCoil2_2.UseVisualStyleBackColor = true;
            // 
            // Chk_GroundCoil1_2
            // 
            this.Chk_GroundCoil1_2.AutoSize = true;
            this.Chk_GroundCoil1_2.ForeColor = System.Drawing.Color.White;
            this.Chk_GroundCoil1_2.Location = new System.Drawing.Point(54, 28);
            this.Chk_GroundCoil1_2.Name = "Chk_GroundCoil1_2";
            this.Chk_GroundCoil1_2.Size = new System.Drawing.Size(78, 16);
            this.Chk_GroundCoil1_2.TabIndex = 2;
            this.Chk_GroundCoil1_2.Text = "地感线圈1";
            this.Chk_GroundCoil1_2.UseVisualStyleBackColor = true;
            // 
            // Txt_OscillationThreshold2
            // 
            this.Txt_OscillationThreshold2.Location = new System.Drawing.Point(135, 348);
            this.Txt_OscillationThreshold2.Name = "Txt_OscillationThreshold2";
            this.Txt_OscillationThreshold2.Size = new System.Drawing.Size(100, 21);
            this.Txt_OscillationThreshold2.TabIndex = 28;
            // 
            // Txt_DownUpThreshold2
            // 
            this.Txt_DownUpThreshold2.Location = new System.Drawing.Point(135, 297);
            this.Txt_DownUpThreshold2.Name = "Txt_DownUpThreshold2";
            this.Txt_DownUpThreshold2.Size = new System.Drawing.Size(100, 21);
            this.Txt_DownUpThreshold2.TabIndex = 27;
            // 
            // Txt_UpThreshold2
            // 
            this.Txt_UpThreshold2.Location = new System.Drawing.Point(135, 246);
            this.Txt_UpThreshold2.Name = "Txt_UpThreshold2";
            this.Txt_UpThreshold2.Size = new System.Drawing.Size(100, 21);
            this.Txt_UpThreshold2.TabIndex = 26;
            // 
            // Cmb_Unit2
            // 
            this.Cmb_Unit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Unit2.FormattingEnabled = true;
            this.Cmb_Unit2.Items.AddRange(new object[] {
            "Kg",
            "T"});
            this.Cmb_Unit2.Location = new System.Drawing.Point(135, 196);
            this.Cmb_Unit2.Name = "Cmb_Unit2";
            this.Cmb_Unit2.Size = new System.Drawing.Size(100, 20);
            this.Cmb_Unit2.TabIndex = 25;
            // 
            // Chk_Enble2
            // 
            this.Chk_Enble2.AutoSize = true;
            this.Chk_Enble2.ForeColor = System.Drawing.Color.White;
            this.Chk_Enble2.Location = new System.Drawing.Point(259, 31);
            this.Chk_Enble2.Name = "Chk_Enble2";
            this.Chk_Enble2.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble2.TabIndex = 24;
            this.Chk_Enble2.Text = "启用";
            this.Chk_Enble2.UseVisualStyleBackColor = true;
            // 
            // Txt_WeighingName2
            // 
            this.Txt_WeighingName2.ForeColor = System.Drawing.Color.Black;
            this.Txt_WeighingName2.Location = new System.Drawing.Point(135, 29);
            this.Txt_WeighingName2.Name = "Txt_WeighingName2";
            this.Txt_WeighingName2.Size = new System.Drawing.Size(100, 21);
            this.Txt_WeighingName2.TabIndex = 23;
            // 
            // Tp_Weighing3
            // 
            this.Tp_Weighing3.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.Tp_Weighing3.Controls.Add(this.Btn_Save3);
            this.Tp_Weighing3.Controls.Add(this.Lbl_OscillationThreshold3);
            this.Tp_Weighing3.Controls.Add(this.Lbl_DownUpThreshold3);
            this.Tp_Weighing3.Controls.Add(this.Lbl_UpThreshold3);
            this.Tp_Weighing3.Controls.Add(this.Lbl_Unit3);
            this.Tp_Weighing3.Controls.Add(this.Lbl_WeighingName3);
            this.Tp_Weighing3.Controls.Add(this.Grp_ExternalDevice3);
            this.Tp_Weighing3.Controls.Add(this.Txt_OscillationThreshold3);
            this.Tp_Weighing3.Controls.Add(this.Txt_DownUpThreshold3);
            this.Tp_Weighing3.Controls.Add(this.Txt_UpThreshold3);
            this.Tp_Weighing3.Controls.Add(this.Cmb_Unit3);
            this.Tp_Weighing3.Controls.Add(this.Chk_Enble3);
            this.Tp_Weighing3.Controls.Add(this.Txt_WeighingName3);
            this.Tp_Weighing3.Location = new System.Drawing.Point(4, 22);
            this.Tp_Weighing3.Name = "Tp_Weighing3";
            this.Tp_Weighing3.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_Weighing3.Size = new System.Drawing.Size(789, 420);
            this.Tp_Weighing3.TabIndex = 2;
            this.Tp_Weighing3.Text = "称台3";
            // 
            // Btn_Save3
            // 
            this.Btn_Save3.Location = new System.Drawing.Point(655, 368);
            this.Btn_Save3.Name = "Btn_Save3";
            this.Btn_Save3.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save3.TabIndex = 35;
            this.Btn_Save3.Text = "保存";
            this.Btn_Save3.UseVisualStyleBackColor = true;
            this.Btn_Save3.Click += new System.EventHandler(Btn_Save_Click);
            // 
            // Lbl_OscillationThreshold3
            // 
            this.Lbl_OscillationThreshold3.AutoSize = true;
            this.Lbl_OscillationThreshold3.ForeColor = System.Drawing.Color.White;
            this.Lbl_OscillationThreshold3.Location = new System.Drawing.Point(59, 352);
            this.Lbl_OscillationThreshold3.Name = "Lbl_OscillationThreshold3";
            this.Lbl_OscillationThreshold3.Size = new System.Drawing.Size(53, 12);
            this.Lbl_OscillationThreshold3.TabIndex = 34;
            this.Lbl_OscillationThreshold3.Text = "波动阈值";
            // 
            // Lbl_DownUpThreshold3
            // 
            this.Lbl_DownUpThreshold3.AutoSize = true;
            this.Lbl_DownUpThreshold3.ForeColor = System.Drawing.Color.White;
            this.Lbl_DownUpThreshold3.Location = new System.Drawing.Point(59, 301);
            this.Lbl_DownUpThreshold3.Name = "Lbl_DownUpThreshold3";
            this.Lbl_DownUpThreshold3.Size = new System.Drawing.Size(53, 12);
            this.Lbl_DownUpThreshold3.TabIndex = 33;
            this.Lbl_DownUpThreshold3.Text = "下磅阈值";
            // 
            // Lbl_UpThreshold3
            // 
            this.Lbl_UpThreshold3.AutoSize = true;
            this.Lbl_UpThreshold3.ForeColor = System.Drawing.Color.White;
            this.Lbl_UpThreshold3.Location = new System.Drawing.Point(59, 250);
            this.Lbl_UpThreshold3.Name = "Lbl_UpThreshold3";
            this.Lbl_UpThreshold3.Size = new System.Drawing.Size(53, 12);
            this.Lbl_UpThreshold3.TabIndex = 32;
            this.Lbl_UpThreshold3.Text = "上磅阈值";
            // 
            // Lbl_Unit3
            // 
            this.Lbl_Unit3.AutoSize = true;
            this.Lbl_Unit3.ForeColor = System.Drawing.Color.White;
            this.Lbl_Unit3.Location = new System.Drawing.Point(59, 200);
            this.Lbl_Unit3.Name = "Lbl_Unit3";
            this.Lbl_Unit3.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Unit3.TabIndex = 31;
            this.Lbl_Unit3.Text = "重量单位";
            // 
            // Lbl_WeighingName3
            // 
            this.Lbl_WeighingName3.AutoSize = true;
            this.Lbl_WeighingName3.ForeColor = System.Drawing.Color.White;
            this.Lbl_WeighingName3.Location = new System.Drawing.Point(59, 33);
            this.Lbl_WeighingName3.Name = "Lbl_WeighingName3";
            this.Lbl_WeighingName3.Size = new System.Drawing.Size(53, 12);
            this.Lbl_WeighingName3.TabIndex = 30;
            this.Lbl_WeighingName3.Text = "称台名称";
            // 
            // Grp_ExternalDevice3
            // 
            this.Grp_ExternalDevice3.Controls.Add(this.Chk_Grating4_3);
            this.Grp_ExternalDevice3.Controls.Add(this.Chk_Grating3_3);
            this.Grp_ExternalDevice3.Controls.Add(this.Chk_Grating2_3);
            this.Grp_ExternalDevice3.Controls.Add(this.Chk_Grating1_3);
            this.Grp_ExternalDevice3.Controls.Add(this.Chk_TrafficLight2_3);
            this.Grp_ExternalDevice3.Controls.Add(this.Chk_TrafficLight1_3);
            this.Grp_ExternalDevice3.Controls.Add(this.Chk_Gate2_3);
            this.Grp_ExternalDevice3.Controls.Add(this.Chk_Gate1_3);
            this.Grp_ExternalDevice3.Controls.Add(this.Chk_GroundCoil2_3);
            this.Grp_ExternalDevice3.Controls.Add(this.Chk_GroundCoil1_3);
            this.Grp_ExternalDevice3.ForeColor = System.Drawing.Color.White;
            this.Grp_ExternalDevice3.Location = new System.Drawing.Point(59, 61);
            this.Grp_ExternalDevice3.Name = "Grp_ExternalDevice3";
            this.Grp_ExternalDevice3.Size = new System.Drawing.Size(671, 115);
            this.Grp_ExternalDevice3.TabIndex = 29;
            this.Grp_ExternalDevice3.TabStop = false;
            this.Grp_ExternalDevice3.Text = "外设";
            // 
            // Chk_Grating4_3
            // 
            this.Chk_Grating4_3.AutoSize = true;
            this.Chk_Grating4_3.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating4_3.Location = new System.Drawing.Point(552, 79);
            this.Chk_Grating4_3.Name = "Chk_Grating4_3";
            this.Chk_Grating4_3.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating4_3.TabIndex = 11;
            this.Chk_Grating4_3.Text = "红外光栅4";
            this.Chk_Grating4_3.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating3_3
            // 
            this.Chk_Grating3_3.AutoSize = true;
            this.Chk_Grating3_3.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating3_3.Location = new System.Drawing.Point(423, 79);
            this.Chk_Grating3_3.Name = "Chk_Grating3_3";
            this.Chk_Grating3_3.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating3_3.TabIndex = 10;
            this.Chk_Grating3_3.Text = "红外光栅3";
            this.Chk_Grating3_3.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating2_3
            // 
            this.Chk_Grating2_3.AutoSize = true;
            this.Chk_Grating2_3.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating2_3.Location = new System.Drawing.Point(300, 79);
            this.Chk_Grating2_3.Name = "Chk_Grating2_3";
            this.Chk_Grating2_3.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating2_3.TabIndex = 9;
            this.Chk_Grating2_3.Text = "红外光栅2";
            this.Chk_Grating2_3.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating1_3
            // 
            this.Chk_Grating1_3.AutoSize = true;
            this.Chk_Grating1_3.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating1_3.Location = new System.Drawing.Point(178, 79);
            this.Chk_Grating1_3.Name = "Chk_Grating1_3";
            this.Chk_Grating1_3.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating1_3.TabIndex = 8;
            this.Chk_Grating1_3.Text = "红外光栅1";
            this.Chk_Grating1_3.UseVisualStyleBackColor = true;
            // 
            // Chk_TrafficLight2_3
            // 
            this.Chk_TrafficLight2_3.AutoSize = true;
            this.Chk_TrafficLight2_3.ForeColor = System.Drawing.Color.White;
            this.Chk_TrafficLight2_3.Location = new System.Drawing.Point(54, 79);
            this.Chk_TrafficLight2_3.Name = "Chk_TrafficLight2_3";
            this.Chk_TrafficLight2_3.Size = new System.Drawing.Size(66, 16);
            this.Chk_TrafficLight2_3.TabIndex = 7;
            this.Chk_TrafficLight2_3.Text = "红绿灯2";
            this.Chk_TrafficLight2_3.UseVisualStyleBackColor = true;
            // 
            // Chk_TrafficLight1_3
            // 
            this.Chk_TrafficLight1_3.AutoSize = true;
            this.Chk_TrafficLight1_3.ForeColor = System.Drawing.Color.White;
            this.Chk_TrafficLight1_3.Location = new System.Drawing.Point(550, 28);
            this.Chk_TrafficLight1_3.Name = "Chk_TrafficLight1_3";
            this.Chk_TrafficLight1_3.Size = new System.Drawing.Size(66, 16);
            this.Chk_TrafficLight1_3.TabIndex = 6;
            this.Chk_TrafficLight1_3.Text = "红绿灯1";
            this.Chk_TrafficLight1_3.UseVisualStyleBackColor = true;
            // 
            // Chk_Gate2_3
            // 
            this.Chk_Gate2_3.AutoSize = true;
            this.Chk_Gate2_3.ForeColor = System.Drawing.Color.White;
            this.Chk_Gate2_3.Location = new System.Drawing.Point(426, 28);
            this.Chk_Gate2_3.Name = "Chk_Gate2_3";
            this.Chk_Gate2_3.Size = new System.Drawing.Size(54, 16);
            this.Chk_Gate2_3.TabIndex = 5;
            this.Chk_Gate2_3.Text = "道闸2";
            this.Chk_Gate2_3.UseVisualStyleBackColor = true;
            // 
            // Chk_Gate1_3
            // 
            this.Chk_Gate1_3.AutoSize = true;
            this.Chk_Gate1_3.ForeColor = System.Drawing.Color.White;
            this.Chk_Gate1_3.Location = new System.Drawing.Point(302, 28);
            this.Chk_Gate1_3.Name = "Chk_Gate1_3";
            this.Chk_Gate1_3.Size = new System.Drawing.Size(54, 16);
            this.Chk_Gate1_3.TabIndex = 4;
            this.Chk_Gate1_3.Text = "道闸1";
            this.Chk_Gate1_3.UseVisualStyleBackColor = true;
            // 
            // Chk_GroundCoil2_3
            // 
            this.Chk_GroundCoil2_3.AutoSize = true;
            this.Chk_GroundCoil2_3.ForeColor = System.Drawing.Color.White;
            this.Chk_GroundCoil2_3.Location = new System.Drawing.Point(178, 28);
            this.Chk_GroundCoil2_3.Name = "Chk_GroundCoil2_3";
            this.Chk_GroundCoil2_3.Size = new System.Drawing.Size(78, 16);
            this.Chk_GroundCoil2_3.TabIndex = 3;
            this.Chk_GroundCoil2_3.Text = "地感线圈2";
            this.Chk_GroundCoil2_3.UseVisualStyleBackColor = true;
            // 
            // Chk_GroundCoil1_3
            // 
            this.Chk_GroundCoil1_3.AutoSize = true;
            this.Chk_GroundCoil1_3.ForeColor = System.Drawing.Color.White;
            this.Chk_GroundCoil1_3.Location = new System.Drawing.Point(54, 28);
            this.Chk_GroundCoil1_3.Name = "Chk_GroundCoil1_3";
            this.Chk_GroundCoil1_3.Size = new System.Drawing.Size(78, 16);
            this.Chk_GroundCoil1_3.TabIndex = 2;
            this.Chk_GroundCoil1_3.Text = "地感线圈1";
            this.Chk_GroundCoil1_3.UseVisualStyleBackColor = true;
            // 
            // Txt_OscillationThreshold3
            // 
            this.Txt_OscillationThreshold3.Location = new System.Drawing.Point(135, 348);
            this.Txt_OscillationThreshold3.Name = "Txt_OscillationThreshold3";
            this.Txt_OscillationThreshold3.Size = new System.Drawing.Size(100, 21);
            this.Txt_OscillationThreshold3.TabIndex = 28;
            // 
            // Txt_DownUpThreshold3
            // 
            this.Txt_DownUpThreshold3.Location = new System.Drawing.Point(135, 297);
            this.Txt_DownUpThreshold3.Name = "Txt_DownUpThreshold3";
            this.Txt_DownUpThreshold3.Size = new System.Drawing.Size(100, 21);
            this.Txt_DownUpThreshold3.TabIndex = 27;
            // 
            // Txt_UpThreshold3
            // 
            this.Txt_UpThreshold3.Location = new System.Drawing.Point(135, 246);
            this.Txt_UpThreshold3.Name = "Txt_UpThreshold3";
            this.Txt_UpThreshold3.Size = new System.Drawing.Size(100, 21);
            this.Txt_UpThreshold3.TabIndex = 26;
            // 
            // Cmb_Unit3
            // 
            this.Cmb_Unit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Unit3.FormattingEnabled = true;
            this.Cmb_Unit3.Items.AddRange(new object[] {
            "Kg",
            "T"});
            this.Cmb_Unit3.Location = new System.Drawing.Point(135, 196);
            this.Cmb_Unit3.Name = "Cmb_Unit3";
            this.Cmb_Unit3.Size = new System.Drawing.Size(100, 20);
            this.Cmb_Unit3.TabIndex = 25;
            // 
            // Chk_Enble3
            // 
            this.Chk_Enble3.AutoSize = true;
            this.Chk_Enble3.ForeColor = System.Drawing.Color.White;
            this.Chk_Enble3.Location = new System.Drawing.Point(259, 31);
            this.Chk_Enble3.Name = "Chk_Enble3";
            this.Chk_Enble3.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble3.TabIndex = 24;
            this.Chk_Enble3.Text = "启用";
            this.Chk_Enble3.UseVisualStyleBackColor = true;
            // 
            // Txt_WeighingName3
            // 
            this.Txt_WeighingName3.ForeColor = System.Drawing.Color.Black;
            this.Txt_WeighingName3.Location = new System.Drawing.Point(135, 29);
            this.Txt_WeighingName3.Name = "Txt_WeighingName3";
            this.Txt_WeighingName3.Size = new System.Drawing.Size(100, 21);
            this.Txt_WeighingName3.TabIndex = 23;
            // 
            // Tp_Weighing4
            // 
            this.Tp_Weighing4.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.Tp_Weighing4.Controls.Add(this.Btn_Save4);
            this.Tp_Weighing4.Controls.Add(this.Lbl_OscillationThreshold4);
            this.Tp_Weighing4.Controls.Add(this.Lbl_DownUpThreshold4);
            this.Tp_Weighing4.Controls.Add(this.Lbl_UpThreshold4);
            this.Tp_Weighing4.Controls.Add(this.Lbl_Unit4);
            this.Tp_Weighing4.Controls.Add(this.Lbl_WeighingName4);
            this.Tp_Weighing4.Controls.Add(this.Grp_ExternalDevice4);
            this.Tp_Weighing4.Controls.Add(this.Txt_OscillationThreshold4);
            this.Tp_Weighing4.Controls.Add(this.Txt_DownUpThreshold4);
            this.Tp_Weighing4.Controls.Add(this.Txt_UpThreshold4);
            this.Tp_Weighing4.Controls.Add(this.Cmb_Unit4);
            this.Tp_Weighing4.Controls.Add(this.Chk_Enble4);
            this.Tp_Weighing4.Controls.Add(this.Txt_WeighingName4);
            this.Tp_Weighing4.Location = new System.Drawing.Point(4, 22);
            this.Tp_Weighing4.Name = "Tp_Weighing4";
            this.Tp_Weighing4.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_Weighing4.Size = new System.Drawing.Size(789, 420);
            this.Tp_Weighing4.TabIndex = 3;
            this.Tp_Weighing4.Text = "称台4";
            // 
            // Btn_Save4
            // 
            this.Btn_Save4.Location = new System.Drawing.Point(655, 368);
            this.Btn_Save4.Name = "Btn_Save4";
            this.Btn_Save4.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save4.TabIndex = 35;
            this.Btn_Save4.Text = "保存";
            this.Btn_Save4.UseVisualStyleBackColor = true;
            this.Btn_Save4.Click += new System.EventHandler(Btn_Save_Click);
            // 
            // Lbl_OscillationThreshold4
            // 
            this.Lbl_OscillationThreshold4.AutoSize = true;
            this.Lbl_OscillationThreshold4.ForeColor = System.Drawing.Color.White;
            this.Lbl_OscillationThreshold4.Location = new System.Drawing.Point(59, 352);
            this.Lbl_OscillationThreshold4.Name = "Lbl_OscillationThreshold4";
            this.Lbl_OscillationThreshold4.Size = new System.Drawing.Size(53, 12);
            this.Lbl_OscillationThreshold4.TabIndex = 34;
            this.Lbl_OscillationThreshold4.Text = "波动阈值";
            // 
            // Lbl_DownUpThreshold4
            // 
            this.Lbl_DownUpThreshold4.AutoSize = true;
            this.Lbl_DownUpThreshold4.ForeColor = System.Drawing.Color.White;
            this.Lbl_DownUpThreshold4.Location = new System.Drawing.Point(59, 301);
            this.Lbl_DownUpThreshold4.Name = "Lbl_DownUpThreshold4";
            this.Lbl_DownUpThreshold4.Size = new System.Drawing.Size(53, 12);
            this.Lbl_DownUpThreshold4.TabIndex = 33;
            this.Lbl_DownUpThreshold4.Text = "下磅阈值";
            // 
            // Lbl_UpThreshold4
            // 
            this.Lbl_UpThreshold4.AutoSize = true;
            this.Lbl_UpThreshold4.ForeColor = System.Drawing.Color.White;
            this.Lbl_UpThreshold4.Location = new System.Drawing.Point(59, 250);
            this.Lbl_UpThreshold4.Name = "Lbl_UpThreshold4";
            this.Lbl_UpThreshold4.Size = new System.Drawing.Size(53, 12);
            this.Lbl_UpThreshold4.TabIndex = 32;
            this.Lbl_UpThreshold4.Text = "上磅阈值";
            // 
            // Lbl_Unit4
            // 
            this.Lbl_Unit4.AutoSize = true;
            this.Lbl_Unit4.ForeColor = System.Drawing.Color.White;
            this.Lbl_Unit4.Location = new System.Drawing.Point(59, 200);
            this.Lbl_Unit4.Name = "Lbl_Unit4";
            this.Lbl_Unit4.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Unit4.TabIndex = 31;
            this.Lbl_Unit4.Text = "重量单位";
            // 
            // Lbl_WeighingName4
            // 
            this.Lbl_WeighingName4.AutoSize = true;
            this.Lbl_WeighingName4.ForeColor = System.Drawing.Color.White;
            this.Lbl_WeighingName4.Location = new System.Drawing.Point(59, 33);
            this.Lbl_WeighingName4.Name = "Lbl_WeighingName4";
            this.Lbl_WeighingName4.Size = new System.Drawing.Size(53, 12);
            this.Lbl_WeighingName4.TabIndex = 30;
            this.Lbl_WeighingName4.Text = "称台名称";
            // 
            // Grp_ExternalDevice4
            // 
            this.Grp_ExternalDevice4.Controls.Add(this.Chk_Grating4_4);
            this.Grp_ExternalDevice4.Controls.Add(this.Chk_Grating3_4);
            this.Grp_ExternalDevice4.Controls.Add(this.Chk_Grating2_4);
            this.Grp_ExternalDevice4.Controls.Add(this.Chk_Grating1_4);
            this.Grp_ExternalDevice4.Controls.Add(this.Chk_TrafficLight2_4);
            this.Grp_ExternalDevice4.Controls.Add(this.Chk_TrafficLight1_4);
            this.Grp_ExternalDevice4.Controls.Add(this.Chk_Gate2_4);
            this.Grp_ExternalDevice4.Controls.Add(this.Chk_Gate1_4);
            this.Grp_ExternalDevice4.Controls.Add(this.Chk_GroundCoil2_4);
            this.Grp_ExternalDevice4.Controls.Add(this.Chk_GroundCoil1_4);
            this.Grp_ExternalDevice4.ForeColor = System.Drawing.Color.White;
            this.Grp_ExternalDevice4.Location = new System.Drawing.Point(59, 61);
            this.Grp_ExternalDevice4.Name = "Grp_ExternalDevice4";
            this.Grp_ExternalDevice4.Size = new System.Drawing.Size(671, 115);
            this.Grp_ExternalDevice4.TabIndex = 29;
            this.Grp_ExternalDevice4.TabStop = false;
            this.Grp_ExternalDevice4.Text = "外设";
            // 
            // Chk_Grating4_4
            // 
            this.Chk_Grating4_4.AutoSize = true;
            this.Chk_Grating4_4.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating4_4.Location = new System.Drawing.Point(552, 79);
            this.Chk_Grating4_4.Name = "Chk_Grating4_4";
            this.Chk_Grating4_4.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating4_4.TabIndex = 11;
            this.Chk_Grating4_4.Text = "红外光栅4";
            this.Chk_Grating4_4.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating3_4
            // 
            this.Chk_Grating3_4.AutoSize = true;
            this.Chk_Grating3_4.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating3_4.Location = new System.Drawing.Point(423, 79);
            this.Chk_Grating3_4.Name = "Chk_Grating3_4";
            this.Chk_Grating3_4.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating3_4.TabIndex = 10;
            this.Chk_Grating3_4.Text = "红外光栅3";
            this.Chk_Grating3_4.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating2_4
            // 
            this.Chk_Grating2_4.AutoSize = true;
            this.Chk_Grating2_4.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating2_4.Location = new System.Drawing.Point(300, 79);
            this.Chk_Grating2_4.Name = "Chk_Grating2_4";
            this.Chk_Grating2_4.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating2_4.TabIndex = 9;
            this.Chk_Grating2_4.Text = "红外光栅2";
            this.Chk_Grating2_4.UseVisualStyleBackColor = true;
            // 
            // Chk_Grating1_4
            // 
            this.Chk_Grating1_4.AutoSize = true;
            this.Chk_Grating1_4.ForeColor = System.Drawing.Color.White;
            this.Chk_Grating1_4.Location = new System.Drawing.Point(178, 79);
            this.Chk_Grating1_4.Name = "Chk_Grating1_4";
            this.Chk_Grating1_4.Size = new System.Drawing.Size(78, 16);
            this.Chk_Grating1_4.TabIndex = 8;
            this.Chk_Grating1_4.Text = "红外光栅1";
            this.Chk_Grating1_4.UseVisualStyleBackColor = true;
            // 
            // Chk_TrafficLight2_4
            // 
            this.Chk_TrafficLight2_4.AutoSize = true;
            this.Chk_TrafficLight2_4.ForeColor = System.Drawing.Color.White;
            this.Chk_TrafficLight2_4.Location = new System.Drawing.Point(54, 79);
            this.Chk_TrafficLight2_4.Name = "Chk_TrafficLight2_4";
            this.Chk_TrafficLight2_4.Size = new System.Drawing.Size(66, 16);
            this.Chk_TrafficLight2_4.TabIndex = 7;
            this.Chk_TrafficLight2_4.Text = "红绿灯2";
            this.Chk_TrafficLight2_4.UseVisualStyleBackColor = true;
            // 
            // Chk_TrafficLight1_4
            // 
            this.Chk_TrafficLight1_4.AutoSize = true;
            this.Chk_TrafficLight1_4.ForeColor = System.Drawing.Color.White;
            this.Chk_TrafficLight1_4.Location = new System.Drawing.Point(550, 28);
            this.Chk_TrafficLight1_4.Name = "Chk_TrafficLight1_4";
            this.Chk_TrafficLight1_4.Size = new System.Drawing.Size(66, 16);
            this.Chk_TrafficLight1_4.TabIndex = 6;
            this.Chk_TrafficLight1_4.Text = "红绿灯1";
            this.Chk_TrafficLight1_4.UseVisualStyleBackColor = true;
            // 
            // Chk_Gate2_4
            // 
            this.Chk_Gate2_4.AutoSize = true;
            this.Chk_Gate2_4.ForeColor = System.Drawing.Color.White;
            this.Chk_Gate2_4.Location = new System.Drawing.Point(426, 28);
            this.Chk_Gate2_4.Name = "Chk_Gate2_4";
            this.Chk_Gate2_4.Size = new System.Drawing.Size(54, 16);
            this.Chk_Gate2_4.TabIndex = 5;
            this.Chk_Gate2_4.Text = "道闸2";
            this.Chk_Gate2_4.UseVisualStyleBackColor = true;
            // 
            // Chk_Gate1_4
            // 
            this.Chk_Gate1_4.AutoSize = true;
            this.Chk_Gate1_4.ForeColor = System.Drawing.Color.White;
            this.Chk_Gate1_4.Location = new System.Drawing.Point(302, 28);
            this.Chk_Gate1_4.Name = "Chk_Gate1_4";
            this.Chk_Gate1_4.Size = new System.Drawing.Size(54, 16);
            this.Chk_Gate1_4.TabIndex = 4;
            this.Chk_Gate1_4.Text = "道闸1";
            this.Chk_Gate1_4.UseVisualStyleBackColor = true;
            // 
            // Chk_GroundCoil2_4
            // 
            this.Chk_GroundCoil2_4.AutoSize = true;
            this.Chk_GroundCoil2_4.ForeColor = System.Drawing.Color.White;
            this.Chk_GroundCoil2_4.Location = new System.Drawing.Point(178, 28);
            this.Chk_GroundCoil2_4.Name = "Chk_GroundCoil2_4";
            this.Chk_GroundCoil2_4.Size = new System.Drawing.Size(78, 16);
            this.Chk_GroundCoil2_4.TabIndex = 3;
            this.Chk_GroundCoil2_4.Text = "地感线圈2";
            this.Chk_GroundCoil2_4.UseVisualStyleBackColor = true;
            // 
            // Chk_GroundCoil1_4
            // 
            this.Chk_GroundCoil1_4.AutoSize = true;
            this.Chk_GroundCoil1_4.ForeColor = System.Drawing.Color.White;
            this.Chk_GroundCoil1_4.Location = new System.Drawing.Point(54, 28);
            this.Chk_GroundCoil1_4.Name = "Chk_GroundCoil1_4";
            this.Chk_GroundCoil1_4.Size = new System.Drawing.Size(78, 16);
            this.Chk_GroundCoil1_4.TabIndex = 2;
            this.Chk_GroundCoil1_4.Text = "地感线圈1";
            this.Chk_GroundCoil1_4.UseVisualStyleBackColor = true;
            // 
            // Txt_OscillationThreshold4
            // 
            this.Txt_OscillationThreshold4.Location = new System.Drawing.Point(135, 348);
            this.Txt_OscillationThreshold4.Name = "Txt_OscillationThreshold4";
            this.Txt_OscillationThreshold4.Size = new System.Drawing.Size(100, 21);
            this.Txt_OscillationThreshold4.TabIndex = 28;
            // 
            // Txt_DownUpThreshold4
            // 
            this.Txt_DownUpThreshold4.Location = new System.Drawing.Point(135, 297);
            this.Txt_DownUpThreshold4.Name = "Txt_DownUpThreshold4";
            this.Txt_DownUpThreshold4.Size = new System.Drawing.Size(100, 21);
            this.Txt_DownUpThreshold4.TabIndex = 27;
            // 
            // Txt_UpThreshold4
            // 
            this.Txt_UpThreshold4.Location = new System.Drawing.Point(135, 246);
            this.Txt_UpThreshold4.Name = "Txt_UpThreshold4";
            this.Txt_UpThreshold4.Size = new System.Drawing.Size(100, 21);
            this.Txt_UpThreshold4.TabIndex = 26;
            // 
            // Cmb_Unit4
            // 
            this.Cmb_Unit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Unit4.FormattingEnabled = true;
            this.Cmb_Unit4.Items.AddRange(new object[] {
            "Kg",
            "T"});
            this.Cmb_Unit4.Location = new System.Drawing.Point(135, 196);
            this.Cmb_Unit4.Name = "Cmb_Unit4";
            this.Cmb_Unit4.Size = new System.Drawing.Size(100, 20);
            this.Cmb_Unit4.TabIndex = 25;
            // 
            // Chk_Enble4
            // 
            this.Chk_Enble4.AutoSize = true;
            this.Chk_Enble4.ForeColor = System.Drawing.Color.White;
            this.Chk_Enble4.Location = new System.Drawing.Point(259, 31);
            this.Chk_Enble4.Name = "Chk_Enble4";
            this.Chk_Enble4.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble4.TabIndex = 24;
            this.Chk_Enble4.Text = "启用";
            this.Chk_Enble4.UseVisualStyleBackColor = true;
            // 
            // Txt_WeighingName4
            // 
            this.Txt_WeighingName4.ForeColor = System.Drawing.Color.Black;
            this.Txt_WeighingName4.Location = new System.Drawing.Point(135, 29);
            this.Txt_WeighingName4.Name = "Txt_WeighingName4";
            this.Txt_WeighingName4.Size = new System.Drawing.Size(100, 21);
            this.Txt_WeighingName4.TabIndex = 23;
            // 
            // Tp_Judge
            // 
            this.Tp_Judge.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.Tp_Judge.Controls.Add(this.Grp_GetValue);
            this.Tp_Judge.Controls.Add(this.Grp_DownPound);
            this.Tp_Judge.Controls.Add(this.Grp_UpPound);
            this.Tp_Judge.Location = new System.Drawing.Point(4, 22);
            this.Tp_Judge.Name = "Tp_Judge";
            this.Tp_Judge.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_Judge.Size = new System.Drawing.Size(789, 420);
            this.Tp_Judge.TabIndex = 4;
            this.Tp_Judge.Text = "上下磅及取值判断";
            // 
            // Grp_GetValue
            // 
            this.Grp_GetValue.Controls.Add(this.Btn_GetValueSave);
            this.Grp_GetValue.Controls.Add(this.Txt_StableTime);
            this.Grp_GetValue.Controls.Add(this.Lbl_StableTime2);
            this.Grp_GetValue.Controls.Add(this.Lbl_StableTime1);
            this.Grp_GetValue.ForeColor = System.Drawing.Color.White;
            this.Grp_GetValue.Location = new System.Drawing.Point(23, 289);
            this.Grp_GetValue.Name = "Grp_GetValue";
            this.Grp_GetValue.Size = new System.Drawing.Size(748, 121);
            this.Grp_GetValue.TabIndex = 6;
            this.Grp_GetValue.TabStop = false;
            this.Grp_GetValue.Text = "取值";
            // 
            // Btn_GetValueSave
            // 
            this.Btn_GetValueSave.ForeColor = System.Drawing.Color.Black;
            this.Btn_GetValueSave.Location = new System.Drawing.Point(640, 25);
            this.Btn_GetValueSave.Name = "Btn_GetValueSave";
            this.Btn_GetValueSave.Size = new System.Drawing.Size(87, 78);
            this.Btn_GetValueSave.TabIndex = 22;
            this.Btn_GetValueSave.Text = "保存设置";
            this.Btn_GetValueSave.UseVisualStyleBackColor = true;
            this.Btn_GetValueSave.Click += new System.EventHandler(Btn_GetValueSave_Click);
            // 
            // Txt_StableTime
            // 
            this.Txt_StableTime.Location = new System.Drawing.Point(106, 47);
            this.Txt_StableTime.Name = "Txt_StableTime";
            this.Txt_StableTime.Size = new System.Drawing.Size(46, 21);
            this.Txt_StableTime.TabIndex = 2;
            // 
            // Lbl_StableTime2
            // 
            this.Lbl_StableTime2.AutoSize = true;
            this.Lbl_StableTime2.Location = new System.Drawing.Point(154, 51);
            this.Lbl_StableTime2.Name = "Lbl_StableTime2";
            this.Lbl_StableTime2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_StableTime2.TabIndex = 1;
            this.Lbl_StableTime2.Text = "秒后取值";
            // 
            // Lbl_StableTime1
            // 
            this.Lbl_StableTime1.AutoSize = true;
            this.Lbl_StableTime1.Location = new System.Drawing.Point(51, 51);
            this.Lbl_StableTime1.Name = "Lbl_StableTime1";
            this.Lbl_StableTime1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_StableTime1.TabIndex = 0;
            this.Lbl_StableTime1.Text = "重量稳定";
            // 
            // Grp_DownPound
            // 
            this.Grp_DownPound.Controls.Add(this.Btn_DownSave);
            this.Grp_DownPound.Controls.Add(this.Cmb_DownSituation3Field3);
            this.Grp_DownPound.Controls.Add(this.Chk_DownSituation3);
            this.Grp_DownPound.Controls.Add(this.Cmb_DownSituation3Field2);
            this.Grp_DownPound.Controls.Add(this.Chk_DownSituation1);
            this.Grp_DownPound.Controls.Add(this.Cmb_DownSituation3Field1);
            this.Grp_DownPound.Controls.Add(this.Chk_DownSituation2);
            this.Grp_DownPound.Controls.Add(this.Cmb_DownSituation2Field3);
            this.Grp_DownPound.Controls.Add(this.Cmb_DownSituation1Field1);
            this.Grp_DownPound.Controls.Add(this.Cmb_DownSituation2Field2);
            this.Grp_DownPound.Controls.Add(this.Cmb_DownSituation2Field1);
            this.Grp_DownPound.Controls.Add(this.Cmb_DownSituation1Field2);
            this.Grp_DownPound.Controls.Add(this.Cmb_DownSituation1Field3);
            this.Grp_DownPound.ForeColor = System.Drawing.Color.White;
            this.Grp_DownPound.Location = new System.Drawing.Point(23, 152);
            this.Grp_DownPound.Name = "Grp_DownPound";
            this.Grp_DownPound.Size = new System.Drawing.Size(748, 121);
            this.Grp_DownPound.TabIndex = 1;
            this.Grp_DownPound.TabStop = false;
            this.Grp_DownPound.Text = "下磅判断条件";
            // 
            // Btn_DownSave
            // 
            this.Btn_DownSave.ForeColor = System.Drawing.Color.Black;
            this.Btn_DownSave.Location = new System.Drawing.Point(640, 25);
            this.Btn_DownSave.Name = "Btn_DownSave";
            this.Btn_DownSave.Size = new System.Drawing.Size(87, 78);
            this.Btn_DownSave.TabIndex = 13;
            this.Btn_DownSave.Text = "保存设置";
            this.Btn_DownSave.UseVisualStyleBackColor = true;
            this.Btn_DownSave.Click += new System.EventHandler(Btn_DownSave_Click);
            // 
            // Cmb_DownSituation3Field3
            // 
            this.Cmb_DownSituation3Field3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_DownSituation3Field3.FormattingEnabled = true;
            this.Cmb_DownSituation3Field3.Items.AddRange(new object[] {
            "",
            "3S内重量变化率小于下磅阈值",
            "重量小于下磅阈值",
            "重量小于最大稳定值的3/4",
            "PLC通过线圈时序判定为下磅"});
            this.Cmb_DownSituation3Field3.Location = new System.Drawing.Point(469, 84);
            this.Cmb_DownSituation3Field3.Name = "Cmb_DownSituation3Field3";
            this.Cmb_DownSituation3Field3.Size = new System.Drawing.Size(156, 20);
            this.Cmb_DownSituation3Field3.TabIndex = 21;
            // 
            // Chk_DownSituation3
            // 
            this.Chk_DownSituation3.AutoSize = true;
            this.Chk_DownSituation3.Location = new System.Drawing.Point(19, 88);
            this.Chk_DownSituation3.Name = "Chk_DownSituation3";
            this.Chk_DownSituation3.Size = new System.Drawing.Size(60, 16);
            this.Chk_DownSituation3.TabIndex = 5;
            this.Chk_DownSituation3.Text = "情形三";
            this.Chk_DownSituation3.UseVisualStyleBackColor = true;
            // 
            // Cmb_DownSituation3Field2
            // 
            this.Cmb_DownSituation3Field2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_DownSituation3Field2.FormattingEnabled = true;
            this.Cmb_DownSituation3Field2.Items.AddRange(new object[] {
            "",
            "3S内重量变化率小于下磅阈值",
            "重量小于下磅阈值",
            "重量小于最大稳定值的3/4",
            "PLC通过线圈时序判定为下磅"});
            this.Cmb_DownSituation3Field2.Location = new System.Drawing.Point(275, 84);
            this.Cmb_DownSituation3Field2.Name = "Cmb_DownSituation3Field2";
            this.Cmb_DownSituation3Field2.Size = new System.Drawing.Size(156, 20);
            this.Cmb_DownSituation3Field2.TabIndex = 20;
            // 
            // Chk_DownSituation1
            // 
            this.Chk_DownSituation1.AutoSize = true;
            this.Chk_DownSituation1.Location = new System.Drawing.Point(19, 30);
            this.Chk_DownSituation1.Name = "Chk_DownSituation1";
            this.Chk_DownSituation1.Size = new System.Drawing.Size(60, 16);
            this.Chk_DownSituation1.TabIndex = 3;
            this.Chk_DownSituation1.Text = "情形一";
            this.Chk_DownSituation1.UseVisualStyleBackColor = true;
            // 
            // Cmb_DownSituation3Field1
            // 
            this.Cmb_DownSituation3Field1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_DownSituation3Field1.FormattingEnabled = true;
            this.Cmb_DownSituation3Field1.Items.AddRange(new object[] {
            "",
            "3S内重量变化率小于下磅阈值",
            "重量小于下磅阈值",
            "重量小于最大稳定值的3/4",
            "PLC通过线圈时序判定为下磅"});
            this.Cmb_DownSituation3Field1.Location = new System.Drawing.Point(87, 86);
            this.Cmb_DownSituation3Field1.Name = "Cmb_DownSituation3Field1";
            this.Cmb_DownSituation3Field1.Size = new System.Drawing.Size(156, 20);
            this.Cmb_DownSituation3Field1.TabIndex = 19;
            // 
            // Chk_DownSituation2
            // 
            this.Chk_DownSituation2.AutoSize = true;
            this.Chk_DownSituation2.Location = new System.Drawing.Point(19, 59);
            this.Chk_DownSituation2.Name = "Chk_DownSituation2";
            this.Chk_DownSituation2.Size = new System.Drawing.Size(60, 16);
            this.Chk_DownSituation2.TabIndex = 4;
            this.Chk_DownSituation2.Text = "情形二";
            this.Chk_DownSituation2.UseVisualStyleBackColor = true;
            // 
            // Cmb_DownSituation2Field3
            // 
            this.Cmb_DownSituation2Field3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_DownSituation2Field3.FormattingEnabled = true;
            this.Cmb_DownSituation2Field3.Items.AddRange(new object[] {
            "",
            "3S内重量变化率小于下磅阈值",
            "重量小于下磅阈值",
            "重量小于最大稳定值的3/4",
            "PLC通过线圈时序判定为下磅"});
            this.Cmb_DownSituation2Field3.Location = new System.Drawing.Point(469, 55);
            this.Cmb_DownSituation2Field3.Name = "Cmb_DownSituation2Field3";
            this.Cmb_DownSituation2Field3.Size = new System.Drawing.Size(156, 20);
            this.Cmb_DownSituation2Field3.TabIndex = 18;
            // 
            // Cmb_DownSituation1Field1
            // 
            this.Cmb_DownSituation1Field1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_DownSituation1Field1.FormattingEnabled = true;
            this.Cmb_DownSituation1Field1.Items.AddRange(new object[] {
            "",
            "3S内重量变化率小于下磅阈值",
            "重量小于下磅阈值",
            "重量小于最大稳定值的3/4",
            "PLC通过线圈时序判定为下磅"});
            this.Cmb_DownSituation1Field1.Location = new System.Drawing.Point(87, 28);
            this.Cmb_DownSituation1Field1.Name = "Cmb_DownSituation1Field1";
            this.Cmb_DownSituation1Field1.Size = new System.Drawing.Size(156, 20);
            this.Cmb_DownSituation1Field1.TabIndex = 13;
            // 
            // Cmb_DownSituation2Field2
            // 
            this.Cmb_DownSituation2Field2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_DownSituation2Field2.FormattingEnabled = true;
            this.Cmb_DownSituation2Field2.Items.AddRange(new object[] {
            "",
            "3S内重量变化率小于下磅阈值",
            "重量小于下磅阈值",
            "重量小于最大稳定值的3/4",
            "PLC通过线圈时序判定为下磅"});
            this.Cmb_DownSituation2Field2.Location = new System.Drawing.Point(275, 55);
            this.Cmb_DownSituation2Field2.Name = "Cmb_DownSituation2Field2";
            this.Cmb_DownSituation2Field2.Size = new System.Drawing.Size(156, 20);
            this.Cmb_DownSituation2Field2.TabIndex = 17;
            // 
            // Cmb_DownSituation2Field1
            // 
            this.Cmb_DownSituation2Field1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_DownSituation2Field1.FormattingEnabled = true;
            this.Cmb_DownSituation2Field1.Items.AddRange(new object[] {
            "",
            "3S内重量变化率小于下磅阈值",
            "重量小于下磅阈值",
            "重量小于最大稳定值的3/4",
            "PLC通过线圈时序判定为下磅"});
            this.Cmb_DownSituation2Field1.Location = new System.Drawing.Point(87, 57);
            this.Cmb_DownSituation2Field1.Name = "Cmb_DownSituation2Field1";
            this.Cmb_DownSituation2Field1.Size = new System.Drawing.Size(156, 20);
            this.Cmb_DownSituation2Field1.TabIndex = 16;
            // 
            // Cmb_DownSituation1Field2
            // 
            this.Cmb_DownSituation1Field2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_DownSituation1Field2.FormattingEnabled = true;
            this.Cmb_DownSituation1Field2.Items.AddRange(new object[] {
            "",
            "3S内重量变化率小于下磅阈值",
            "重量小于下磅阈值",
            "重量小于最大稳定值的3/4",
            "PLC通过线圈时序判定为下磅"});
            this.Cmb_DownSituation1Field2.Location = new System.Drawing.Point(275, 26);
            this.Cmb_DownSituation1Field2.Name = "Cmb_DownSituation1Field2";
            this.Cmb_DownSituation1Field2.Size = new System.Drawing.Size(156, 20);
            this.Cmb_DownSituation1Field2.TabIndex = 14;
            // 
            // Cmb_DownSituation1Field3
            // 
            this.Cmb_DownSituation1Field3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_DownSituation1Field3.FormattingEnabled = true;
            this.Cmb_DownSituation1Field3.Items.AddRange(new object[] {
            "",
            "3S内重量变化率小于下磅阈值",
            "重量小于下磅阈值",
            "重量小于最大稳定值的3/4",
            "PLC通过线圈时序判定为下磅"});
            this.Cmb_DownSituation1Field3.Location = new System.Drawing.Point(469, 26);
            this.Cmb_DownSituation1Field3.Name = "Cmb_DownSituation1Field3";
            this.Cmb_DownSituation1Field3.Size = new System.Drawing.Size(156, 20);
            this.Cmb_DownSituation1Field3.TabIndex = 15;
            // 
            // Grp_UpPound
            // 
            this.Grp_UpPound.Controls.Add(this.Btn_UpSave);
            this.Grp_UpPound.Controls.Add(this.Cmb_UpSituation3Field3);
            this.Grp_UpPound.Controls.Add(this.Cmb_UpSituation3Field2);
            this.Grp_UpPound.Controls.Add(this.Cmb_UpSituation3Field1);
            this.Grp_UpPound.Controls.Add(this.Cmb_UpSituation2Field3);
            this.Grp_UpPound.Controls.Add(this.Cmb_UpSituation2Field2);
            this.Grp_UpPound.Controls.Add(this.Cmb_UpSituation2Field1);
            this.Grp_UpPound.Controls.Add(this.Cmb_UpSituation1Field3);
            this.Grp_UpPound.Controls.Add(this.Cmb_UpSituation1Field2);
            this.Grp_UpPound.Controls.Add(this.Cmb_UpSituation1Field1);
            this.Grp_UpPound.Controls.Add(this.Chk_UpSituation3);
            this.Grp_UpPound.Controls.Add(this.Chk_UpSituation2);
            this.Grp_UpPound.Controls.Add(this.Chk_UpSituation1);
            this.Grp_UpPound.ForeColor = System.Drawing.Color.White;
            this.Grp_UpPound.Location = new System.Drawing.Point(23, 21);
            this.Grp_UpPound.Name = "Grp_UpPound";
            this.Grp_UpPound.Size = new System.Drawing.Size(748, 117);
            this.Grp_UpPound.TabIndex = 0;
            this.Grp_UpPound.TabStop = false;
            this.Grp_UpPound.Text = "上磅判断条件";
            // 
            // Btn_UpSave
            // 
            this.Btn_UpSave.ForeColor = System.Drawing.Color.Black;
            this.Btn_UpSave.Location = new System.Drawing.Point(640, 24);
            this.Btn_UpSave.Name = "Btn_UpSave";
            this.Btn_UpSave.Size = new System.Drawing.Size(87, 78);
            this.Btn_UpSave.TabIndex = 12;
            this.Btn_UpSave.Text = "保存设置";
            this.Btn_UpSave.UseVisualStyleBackColor = true;
            this.Btn_UpSave.Click += new System.EventHandler(Btn_UpSave_Click);
            // 
            // Cmb_UpSituation3Field3
            // 
            this.Cmb_UpSituation3Field3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_UpSituation3Field3.FormattingEnabled = true;
            this.Cmb_UpSituation3Field3.Items.AddRange(new object[] {
            "",
            "3S内重量变化率大于上磅阈值",
            "重量大于上磅阈值",
            "PLC通过线圈时序判定为上磅"});
            this.Cmb_UpSituation3Field3.Location = new System.Drawing.Point(469, 82);
            this.Cmb_UpSituation3Field3.Name = "Cmb_UpSituation3Field3";
            this.Cmb_UpSituation3Field3.Size = new System.Drawing.Size(156, 20);
            this.Cmb_UpSituation3Field3.TabIndex = 11;
            // 
            // Cmb_UpSituation3Field2
            // 
            this.Cmb_UpSituation3Field2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_UpSituation3Field2.FormattingEnabled = true;
            this.Cmb_UpSituation3Field2.Items.AddRange(new object[] {
            "",
            "3S内重量变化率大于上磅阈值",
            "重量大于上磅阈值",
            "PLC通过线圈时序判定为上磅"});
            this.Cmb_UpSituation3Field2.Location = new System.Drawing.Point(275, 80);
            this.Cmb_UpSituation3Field2.Name = "Cmb_UpSituation3Field2";
            this.Cmb_UpSituation3Field2.Size = new System.Drawing.Size(156, 20);
            this.Cmb_UpSituation3Field2.TabIndex = 10;
            // 
            // Cmb_UpSituation3Field1
            // 
            this.Cmb_UpSituation3Field1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_UpSituation3Field1.FormattingEnabled = true;
            this.Cmb_UpSituation3Field1.Items.AddRange(new object[] {
            "",
            "3S内重量变化率大于上磅阈值",
            "重量大于上磅阈值",
            "PLC通过线圈时序判定为上磅"});
            this.Cmb_UpSituation3Field1.Location = new System.Drawing.Point(87, 80);
            this.Cmb_UpSituation3Field1.Name = "Cmb_UpSituation3Field1";
            this.Cmb_UpSituation3Field1.Size = new System.Drawing.Size(156, 20);
            this.Cmb_UpSituation3Field1.TabIndex = 9;
            // 
            // Cmb_UpSituation2Field3
            // 
            this.Cmb_UpSituation2Field3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_UpSituation2Field3.FormattingEnabled = true;
            this.Cmb_UpSituation2Field3.Items.AddRange(new object[] {
            "",
            "3S内重量变化率大于上磅阈值",
            "重量大于上磅阈值",
            "PLC通过线圈时序判定为上磅"});
            this.Cmb_UpSituation2Field3.Location = new System.Drawing.Point(469, 53);
            this.Cmb_UpSituation2Field3.Name = "Cmb_UpSituation2Field3";
            this.Cmb_UpSituation2Field3.Size = new System.Drawing.Size(156, 20);
            this.Cmb_UpSituation2Field3.TabIndex = 8;
            // 
            // Cmb_UpSituation2Field2
            // 
            this.Cmb_UpSituation2Field2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_UpSituation2Field2.FormattingEnabled = true;
            this.Cmb_UpSituation2Field2.Items.AddRange(new object[] {
            "",
            "3S内重量变化率大于上磅阈值",
            "重量大于上磅阈值",
            "PLC通过线圈时序判定为上磅"});
            this.Cmb_UpSituation2Field2.Location = new System.Drawing.Point(275, 51);
            this.Cmb_UpSituation2Field2.Name = "Cmb_UpSituation2Field2";
            this.Cmb_UpSituation2Field2.Size = new System.Drawing.Size(156, 20);
            this.Cmb_UpSituation2Field2.TabIndex = 7;
            // 
            // Cmb_UpSituation2Field1
            // 
            this.Cmb_UpSituation2Field1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_UpSituation2Field1.FormattingEnabled = true;
            this.Cmb_UpSituation2Field1.Items.AddRange(new object[] {
            "",
            "3S内重量变化率大于上磅阈值",
            "重量大于上磅阈值",
            "PLC通过线圈时序判定为上磅"});
            this.Cmb_UpSituation2Field1.Location = new System.Drawing.Point(87, 51);
            this.Cmb_UpSituation2Field1.Name = "Cmb_UpSituation2Field1";
            this.Cmb_UpSituation2Field1.Size = new System.Drawing.Size(156, 20);
            this.Cmb_UpSituation2Field1.TabIndex = 6;
            // 
            // Cmb_UpSituation1Field3
            // 
            this.Cmb_UpSituation1Field3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_UpSituation1Field3.FormattingEnabled = true;
            this.Cmb_UpSituation1Field3.Items.AddRange(new object[] {
            "",
            "3S内重量变化率大于上磅阈值",
            "重量大于上磅阈值",
            "PLC通过线圈时序判定为上磅"});
            this.Cmb_UpSituation1Field3.Location = new System.Drawing.Point(469, 24);
            this.Cmb_UpSituation1Field3.Name = "Cmb_UpSituation1Field3";
            this.Cmb_UpSituation1Field3.Size = new System.Drawing.Size(156, 20);
            this.Cmb_UpSituation1Field3.TabIndex = 5;
            // 
            // Cmb_UpSituation1Field2
            // 
            this.Cmb_UpSituation1Field2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_UpSituation1Field2.FormattingEnabled = true;
            this.Cmb_UpSituation1Field2.Items.AddRange(new object[] {
            "",
            "3S内重量变化率大于上磅阈值",
            "重量大于上磅阈值",
            "PLC通过线圈时序判定为上磅"});
            this.Cmb_UpSituation1Field2.Location = new System.Drawing.Point(275, 22);
            this.Cmb_UpSituation1Field2.Name = "Cmb_UpSituation1Field2";
            this.Cmb_UpSituation1Field2.Size = new System.Drawing.Size(156, 20);
            this.Cmb_UpSituation1Field2.TabIndex = 4;
            // 
            // Cmb_UpSituation1Field1
            // 
            this.Cmb_UpSituation1Field1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_UpSituation1Field1.FormattingEnabled = true;
            this.Cmb_UpSituation1Field1.Items.AddRange(new object[] {
            "",
            "3S内重量变化率大于上磅阈值",
            "重量大于上磅阈值",
            "PLC通过线圈时序判定为上磅"});
            this.Cmb_UpSituation1Field1.Location = new System.Drawing.Point(87, 22);
            this.Cmb_UpSituation1Field1.Name = "Cmb_UpSituation1Field1";
            this.Cmb_UpSituation1Field1.Size = new System.Drawing.Size(156, 20);
            this.Cmb_UpSituation1Field1.TabIndex = 3;
            // 
            // Chk_UpSituation3
            // 
            this.Chk_UpSituation3.AutoSize = true;
            this.Chk_UpSituation3.Location = new System.Drawing.Point(19, 82);
            this.Chk_UpSituation3.Name = "Chk_UpSituation3";
            this.Chk_UpSituation3.Size = new System.Drawing.Size(60, 16);
            this.Chk_UpSituation3.TabIndex = 2;
            this.Chk_UpSituation3.Text = "情形三";
            this.Chk_UpSituation3.UseVisualStyleBackColor = true;
            // 
            // Chk_UpSituation2
            // 
            this.Chk_UpSituation2.AutoSize = true;
            this.Chk_UpSituation2.Location = new System.Drawing.Point(19, 53);
            this.Chk_UpSituation2.Name = "Chk_UpSituation2";
            this.Chk_UpSituation2.Size = new System.Drawing.Size(60, 16);
            this.Chk_UpSituation2.TabIndex = 1;
            this.Chk_UpSituation2.Text = "情形二";
            this.Chk_UpSituation2.UseVisualStyleBackColor = true;
            // 
            // Chk_UpSituation1
            // 
            this.Chk_UpSituation1.AutoSize = true;
            this.Chk_UpSituation1.Location = new System.Drawing.Point(19, 24);
            this.Chk_UpSituation1.Name = "Chk_UpSituation1";
            this.Chk_UpSituation1.Size = new System.Drawing.Size(60, 16);
            this.Chk_UpSituation1.TabIndex = 0;
            this.Chk_UpSituation1.Text = "情形一";
            this.Chk_UpSituation1.UseVisualStyleBackColor = true;
            // 
            // Tp_ControlProcess
            // 
            this.Tp_ControlProcess.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.Tp_ControlProcess.Controls.Add(this.Lbl_Step5);
            this.Tp_ControlProcess.Controls.Add(this.Lbl_Step4);
            this.Tp_ControlProcess.Controls.Add(this.Lbl_Step3);
            this.Tp_ControlProcess.Controls.Add(this.Lbl_Step2);
            this.Tp_ControlProcess.Controls.Add(this.Lbl_Step1);
            this.Tp_ControlProcess.Controls.Add(this.Pnl_Step5);
            this.Tp_ControlProcess.Controls.Add(this.Pnl_Step3);
            this.Tp_ControlProcess.Controls.Add(this.Pnl_Step4);
            this.Tp_ControlProcess.Controls.Add(this.Pnl_Step2);
            this.Tp_ControlProcess.Controls.Add(this.Pnl_Step1);
            this.Tp_ControlProcess.Controls.Add(this.Btn_Direction2);
            this.Tp_ControlProcess.Controls.Add(this.Btn_Direction1);
            this.Tp_ControlProcess.Controls.Add(this.Btn_Save);
            this.Tp_ControlProcess.Controls.Add(this.Lv_ControlProcess);
            this.Tp_ControlProcess.Location = new System.Drawing.Point(4, 22);
            this.Tp_ControlProcess.Name = "Tp_ControlProcess";
            this.Tp_ControlProcess.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_ControlProcess.Size = new System.Drawing.Size(789, 420);
            this.Tp_ControlProcess.TabIndex = 5;
            this.Tp_ControlProcess.Text = "称重流程";
            // 
            // Lbl_Step5
            // 
            this.Lbl_Step5.AutoSize = true;
            this.Lbl_Step5.ForeColor = System.Drawing.Color.White;
            this.Lbl_Step5.Location = new System.Drawing.Point(22, 345);
            this.Lbl_Step5.Name = "Lbl_Step5";
            this.Lbl_Step5.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Step5.TabIndex = 30;
            this.Lbl_Step5.Text = "复位";
            // 
            // Lbl_Step4
            // 
            this.Lbl_Step4.AutoSize = true;
            this.Lbl_Step4.ForeColor = System.Drawing.Color.White;
            this.Lbl_Step4.Location = new System.Drawing.Point(22, 273);
            this.Lbl_Step4.Name = "Lbl_Step4";
            this.Lbl_Step4.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Step4.TabIndex = 29;
            this.Lbl_Step4.Text = "出场";
            // 
            // Lbl_Step3
            // 
            this.Lbl_Step3.AutoSize = true;
            this.Lbl_Step3.ForeColor = System.Drawing.Color.White;
            this.Lbl_Step3.Location = new System.Drawing.Point(22, 201);
            this.Lbl_Step3.Name = "Lbl_Step3";
            this.Lbl_Step3.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Step3.TabIndex = 28;
            this.Lbl_Step3.Text = "称重";
            // 
            // Lbl_Step2
            // 
            this.Lbl_Step2.AutoSize = true;
            this.Lbl_Step2.ForeColor = System.Drawing.Color.White;
            this.Lbl_Step2.Location = new System.Drawing.Point(22, 129);
            this.Lbl_Step2.Name = "Lbl_Step2";
            this.Lbl_Step2.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Step2.TabIndex = 27;
            this.Lbl_Step2.Text = "进场";
            // 
            // Lbl_Step1
            // 
            this.Lbl_Step1.AutoSize = true;
            this.Lbl_Step1.ForeColor = System.Drawing.Color.White;
            this.Lbl_Step1.Location = new System.Drawing.Point(22, 57);
            this.Lbl_Step1.Name = "Lbl_Step1";
            this.Lbl_Step1.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Step1.TabIndex = 26;
            this.Lbl_Step1.Text = "触发";
            // 
            // Pnl_Step5
            // 
            this.Pnl_Step5.BackColor = System.Drawing.Color.FromArgb(4, 31, 79);
            this.Pnl_Step5.Location = new System.Drawing.Point(57, 324);
            this.Pnl_Step5.Name = "Pnl_Step5";
            this.Pnl_Step5.Size = new System.Drawing.Size(577, 55);
            this.Pnl_Step5.TabIndex = 24;
            this.Pnl_Step5.Click += new System.EventHandler(Pnl_Step_Click);
            // 
            // Pnl_Step3
            // 
            this.Pnl_Step3.BackColor = System.Drawing.Color.FromArgb(4, 31, 79);
            this.Pnl_Step3.Location = new System.Drawing.Point(57, 180);
            this.Pnl_Step3.Name = "Pnl_Step3";
            this.Pnl_Step3.Size = new System.Drawing.Size(577, 55);
            this.Pnl_Step3.TabIndex = 23;
            this.Pnl_Step3.Click += new System.EventHandler(Pnl_Step_Click);
            // 
            // Pnl_Step4
            // 
            this.Pnl_Step4.BackColor = System.Drawing.Color.FromArgb(4, 31, 79);
            this.Pnl_Step4.Location = new System.Drawing.Point(57, 252);
            this.Pnl_Step4.Name = "Pnl_Step4";
            this.Pnl_Step4.Size = new System.Drawing.Size(577, 55);
            this.Pnl_Step4.TabIndex = 25;
            this.Pnl_Step4.Click += new System.EventHandler(Pnl_Step_Click);
            // 
            // Pnl_Step2
            // 
            this.Pnl_Step2.BackColor = System.Drawing.Color.FromArgb(4, 31, 79);
            this.Pnl_Step2.Location = new System.Drawing.Point(57, 108);
            this.Pnl_Step2.Name = "Pnl_Step2";
            this.Pnl_Step2.Size = new System.Drawing.Size(577, 55);
            this.Pnl_Step2.TabIndex = 23;
            this.Pnl_Step2.Click += new System.EventHandler(Pnl_Step_Click);
            // 
            // Pnl_Step1
            // 
            this.Pnl_Step1.BackColor = System.Drawing.Color.FromArgb(4, 31, 79);
            this.Pnl_Step1.Location = new System.Drawing.Point(57, 36);
            this.Pnl_Step1.Name = "Pnl_Step1";
            this.Pnl_Step1.Size = new System.Drawing.Size(577, 55);
            this.Pnl_Step1.TabIndex = 22;
            this.Pnl_Step1.Click += new System.EventHandler(Pnl_Step_Click);
            // 
            // Btn_Direction2
            // 
            this.Btn_Direction2.Location = new System.Drawing.Point(344, 391);
            this.Btn_Direction2.Name = "Btn_Direction2";
            this.Btn_Direction2.Size = new System.Drawing.Size(174, 23);
            this.Btn_Direction2.TabIndex = 21;
            this.Btn_Direction2.Text = "车辆行进方向2";
            this.Btn_Direction2.UseVisualStyleBackColor = true;
            this.Btn_Direction2.Click += new System.EventHandler(Btn_Direction2_Click);
            // 
            // Btn_Direction1
            // 
            this.Btn_Direction1.Location = new System.Drawing.Point(84, 391);
            this.Btn_Direction1.Name = "Btn_Direction1";
            this.Btn_Direction1.Size = new System.Drawing.Size(174, 23);
            this.Btn_Direction1.TabIndex = 20;
            this.Btn_Direction1.Text = "车辆行进方向1";
            this.Btn_Direction1.UseVisualStyleBackColor = true;
            this.Btn_Direction1.Click += new System.EventHandler(Btn_Direction1_Click);
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new System.Drawing.Point(641, 386);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(141, 28);
            this.Btn_Save.TabIndex = 19;
            this.Btn_Save.Text = "保存";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(Btn_Save_Click_1);
            // 
            // Lv_ControlProcess
            // 
            this.Lv_ControlProcess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.Lv_ControlProcess.Location = new System.Drawing.Point(641, 34);
            this.Lv_ControlProcess.Name = "Lv_ControlProcess";
            this.Lv_ControlProcess.Size = new System.Drawing.Size(141, 346);
            this.Lv_ControlProcess.TabIndex = 16;
            this.Lv_ControlProcess.UseCompatibleStateImageBehavior = false;
            this.Lv_ControlProcess.View = System.Windows.Forms.View.Details;
            this.Lv_ControlProcess.DoubleClick += new System.EventHandler(Lv_ControlProcess_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "步骤名称";
            this.columnHeader1.Width = 85;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "数据库名称";
            // 
            // WeighingManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.Tpc);
            this.Name = "WeighingManagement";
            this.Text = "WeighingManagement";
            this.Load += new System.EventHandler(WeighingManagement_Load);
            this.Tpc.ResumeLayout(false);
            this.Tp_Weighing1.ResumeLayout(false);
            this.Tp_Weighing1.PerformLayout();
            this.Grp_ExternalDevice1.ResumeLayout(false);
            this.Grp_ExternalDevice1.PerformLayout();
            this.Tp_Weighing2.ResumeLayout(false);
            this.Tp_Weighing2.PerformLayout();
            this.Grp_ExternalDevice2.ResumeLayout(false);
            this.Grp_ExternalDevice2.PerformLayout();
            this.Tp_Weighing3.ResumeLayout(false);
            this.Tp_Weighing3.PerformLayout();
            this.Grp_ExternalDevice3.ResumeLayout(false);
            this.Grp_ExternalDevice3.PerformLayout();
            this.Tp_Weighing4.ResumeLayout(false);
            this.Tp_Weighing4.PerformLayout();
            this.Grp_ExternalDevice4.ResumeLayout(false);
            this.Grp_ExternalDevice4.PerformLayout();
            this.Tp_Judge.ResumeLayout(false);
            this.Grp_GetValue.ResumeLayout(false);
            this.Grp_GetValue.PerformLayout();
            this.Grp_DownPound.ResumeLayout(false);
            this.Grp_DownPound.PerformLayout();
            this.Grp_UpPound.ResumeLayout(false);
            this.Grp_UpPound.PerformLayout();
            this.Tp_ControlProcess.ResumeLayout(false);
            this.Tp_ControlProcess.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
