/*
 * Edits the serial-port and meter-frame settings of six device pages, each held as one row of the
 * CommPort table. On load, rows are copied into the controls whose names end in the page number,
 * and tab titles are set from DeviceID. Each page's save button writes its controls back to the
 * row with that ID. It then copies the meter settings into the owning Main form's parameter arrays
 * through SpOpen, or closes the matching port when the enable box is cleared. Choosing a model
 * fills frame length, start and end from MeterDataAnalysis. The refilling flag keeps a list
 * rebuild from counting as a model choice.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using MeterDataAnalysis;

namespace Weighing
{
    public partial class CommPort : Form
    {
        /// <summary>
        /// Seven slots, public. Only index 5 is read here, in the load error message, and nothing
        /// in this class writes it, so that message shows whatever a caller stored (a null slot
        /// concatenates as empty).
        /// </summary>
        public string[] param = new string[7];
        // Set while a model list is rebuilt, so the rebuild is not taken for a model choice.
        private bool refilling;

        public CommPort()
        {
            InitializeComponent();           
        }


        private void CommPort_Load(object sender, EventArgs e)
        {
            #region 加载数据

            // Model lists for pages 1 to 4 are filled before the stored model names are assigned
            // below, so those DropDownList boxes have items the names can match; pages 5 and 6 get
            // no model list.
            Cmb_Model_DropDown(Cmb_Model1, null);
            Cmb_Model_DropDown(Cmb_Model2, null);
            Cmb_Model_DropDown(Cmb_Model3, null);
            Cmb_Model_DropDown(Cmb_Model4, null);

            // Owner must be the Main form; a different type throws here, and a null owner fails at
            // the first Translation call.
            Main vMain = (Main)Owner;

            string comparam = vMain.Translation("ComParam", vMain.LanguageCode);
            string meterparam = vMain.Translation("MeterParam", vMain.LanguageCode);

            string connStr = @"SELECT * FROM CommPort";

            // As used here, DatabaseCmd returns a DataSet holding an "Error" table on failure,
            // whose first row has at least three columns joined into the log line, or otherwise a
            // "data" table.
            DataSet dataSet = vMain.DatabaseCmd(connStr, vMain.DatabasePath, false);
            //连接失败
            if (dataSet.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(dataSet.Tables["Error"].Rows[0][0].ToString()
                    +dataSet.Tables["Error"].Rows[0][1].ToString()
                    +dataSet.Tables["Error"].Rows[0][2].ToString());

                // On a failed query the owning Main form is disposed, not just this dialog.
                vMain.Dispose();
            }//查询不到数据
            else if (dataSet.Tables["data"].Rows.Count < 1)
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error("未查询到相关数据|" + param[5]);
                vMain.Dispose();
            }
            else
            {
                //遍历控件,加载数据
                for(int i=1; i<dataSet.Tables[0].Rows.Count+1; i++)
                {
                    Control[] ramList = new Control[20];
                    // Names are built from the loop counter, so result row i-1 fills page i by
                    // position in the result, not by its ID column. The result may have at most
                    // six rows, since Find returns an empty array for a missing suffix and [0]
                    // then throws. Find searches recursively because these controls sit inside
                    // group boxes.
                    ramList[0] = Controls.Find("Cmb_ComName" + i.ToString(), true)[0];              //串口号
                    ramList[1] = Controls.Find("Cmb_ComBaudrate" + i.ToString(), true)[0];          //波特率
                    ramList[2] = Controls.Find("Cmb_ComDatabits" + i.ToString(), true)[0];          //数据位
                    ramList[3] = Controls.Find("Cmb_ComParity" + i.ToString(), true)[0];           //校验位
                    ramList[4] = Controls.Find("Cmb_ComStopbits" + i.ToString(), true)[0];         //停止位
                    ramList[5] = Controls.Find("Cmb_Model" + i.ToString(), true)[0];                //仪表型号
                    ramList[6] = Controls.Find("Txt_frame" + i.ToString(), true)[0];                //仪表帧长度
                    ramList[7] = Controls.Find("Txt_start" + i.ToString(), true)[0];                //仪表起始符
                    ramList[8] = Controls.Find("Txt_end" + i.ToString(), true)[0];                  //仪表结束符
                    ramList[9] = Controls.Find("Txt_decimal" + i.ToString(), true)[0];              //仪表小数位数
                    ramList[10] = Controls.Find("Cmb_Order" + i.ToString(), true)[0];               //仪表数值顺序
                    ramList[11] = Controls.Find("Chk_Enble" + i.ToString(), true)[0];               //启用
                    ramList[12] = Controls.Find("Btn_Save" + i.ToString(), true)[0];                //保存
                    ramList[13] = Controls.Find("Grp_ComParam" + i.ToString(), true)[0];            //串口参数
                    ramList[14] = Controls.Find("Grp_MeterParam" + i.ToString(), true)[0];          //仪表参数

                    // Port name is an editable box and takes any text; baud rate and data bits are
                    // DropDownList, so stored text should equal a designer item such as "9600" or
                    // "8".
                    ramList[0].Text = dataSet.Tables[0].Rows[i-1]["ComName"].ToString();            //串口号
                    ramList[1].Text = dataSet.Tables[0].Rows[i-1]["ComBaudrate"].ToString();        //波特率
                    // The parity column that follows is stored as an item index, not text: 0, 1, 2
                    // follow the designer order no/odd/even, so "2" selects 偶校验; Btn_Save_Click
                    // writes SelectedIndex back in the same form.
                    ramList[2].Text = dataSet.Tables[0].Rows[i-1]["ComDatabits"].ToString();        //数据位
                    ((ComboBox)ramList[3]).SelectedIndex = Convert.ToInt16(dataSet.Tables[0].Rows[i-1]["ComParity"].ToString());       //校验  无校验

                    // Stop-bit items are "0", "1" and "2".
                    ramList[4].Text = dataSet.Tables[0].Rows[i-1]["ComStopbits"].ToString();        //停止位
                  
                    ramList[5].Text = dataSet.Tables[0].Rows[i-1]["Model"].ToString();              //仪表型号
                    ramList[6].Text = dataSet.Tables[0].Rows[i-1]["frame"].ToString();              //仪表帧长度
                    ramList[7].Text = dataSet.Tables[0].Rows[i-1]["start"].ToString();              //仪表起始符
                    ramList[8].Text = dataSet.Tables[0].Rows[i-1]["end"].ToString();               //仪表结束符
                    ramList[9].Text = dataSet.Tables[0].Rows[i-1]["decimal"].ToString();           //仪表小数位数
                    // Stored order text must be 正序 or 倒序 to match an item of this DropDownList.
                    ramList[10].Text = dataSet.Tables[0].Rows[i-1]["dataorder"].ToString();            //仪表数值顺序
                    CheckBox vChk_Enble = (CheckBox)ramList[11];
                    // Saving writes bool.ToString(), "True" or "False", which Convert.ToBoolean
                    // reads back here.
                    vChk_Enble.Checked = Convert.ToBoolean(dataSet.Tables[0].Rows[i-1]["Enble"]);                      //启用

                    ramList[12].Text = vMain.Translation("Save",vMain.LanguageCode);                                 //保存
                    ramList[13].Text = comparam;                                                   //串口参数
                    ramList[14].Text = meterparam;                                                 //仪表参数

                }

                // Titles are looked up by the ID column, unlike the loop above, so IDs 1 through 6
                // must each have a row or [0] throws.
                Tp_meter1.Text = dataSet.Tables[0].Select("ID='1'")[0]["DeviceID"].ToString(); //设备类型
                Tp_meter2.Text = dataSet.Tables[0].Select("ID='2'")[0]["DeviceID"].ToString(); //设备类型
                Tp_meter3.Text = dataSet.Tables[0].Select("ID='3'")[0]["DeviceID"].ToString(); //设备类型
                Tp_meter4.Text = dataSet.Tables[0].Select("ID='4'")[0]["DeviceID"].ToString(); //设备类型
                Tp_IO.Text = dataSet.Tables[0].Select("ID='5'")[0]["DeviceID"].ToString(); //设备类型
                Tp_Axle.Text = dataSet.Tables[0].Select("ID='6'")[0]["DeviceID"].ToString(); //设备类型
            }

            #endregion
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // All six save buttons share this handler; the name suffix, e.g. "Btn_Save3" gives
            // "3", picks the page's controls and the row ID.
            Button btnSave = (Button)sender;//点击按钮
            string vNum = btnSave.Name.Replace("Btn_Save", "");

            Main vMain = (Main)Owner;
            // The enable box is a direct child of the tab page, so a non-recursive search finds
            // it; the other fields sit in group boxes and need the recursive search.
            CheckBox vCheckBox = (CheckBox)btnSave.Parent.Controls.Find("Chk_Enble" + vNum, false)[0];//启用

            //保存对应串口界面的参数
            string connStr = @"update CommPort set "   //修改数据
                + "ComName='" + SqlText(btnSave.Parent.Controls.Find("Cmb_ComName" + vNum, true)[0].Text) + "',"
                + "ComBaudrate='" + SqlText(btnSave.Parent.Controls.Find("Cmb_ComBaudrate" + vNum, true)[0].Text) + "',"
                + "ComDatabits='" + SqlText(btnSave.Parent.Controls.Find("Cmb_ComDatabits" + vNum, true)[0].Text) + "',"
                + "ComParity='" + ((ComboBox)btnSave.Parent.Controls.Find("Cmb_ComParity" + vNum, true)[0]).SelectedIndex.ToString() + "',"
                + "ComStopbits='" + SqlText(btnSave.Parent.Controls.Find("Cmb_ComStopbits" + vNum, true)[0].Text) + "',"
                + "Model='" + SqlText(btnSave.Parent.Controls.Find("Cmb_Model" + vNum, true)[0].Text) + "',"
                + "frame='" + SqlText(btnSave.Parent.Controls.Find("Txt_frame" + vNum, true)[0].Text) + "',"
                + "start='" + SqlText(btnSave.Parent.Controls.Find("Txt_start" + vNum, true)[0].Text) + "',"
                + "end='" + SqlText(btnSave.Parent.Controls.Find("Txt_end" + vNum, true)[0].Text) + "',"
                + "decimal='" + SqlText(btnSave.Parent.Controls.Find("Txt_decimal" + vNum, true)[0].Text) + "',"
                + "dataorder='" + SqlText(btnSave.Parent.Controls.Find("Cmb_Order" + vNum, true)[0].Text) + "',"
                + "Enble='" + vCheckBox.Checked.ToString()+"' "
                + "where ID='" + SqlText(vNum) + "'";

            // Text fields go through SqlText before being quoted; the parity index and the bool
            // are produced by code and added directly.
            DataSet dataSet = vMain.DatabaseCmd(connStr, vMain.DatabasePath, false);
            //连接失败
            if (dataSet.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(dataSet.Tables["Error"].Rows[0][0].ToString()
                    + dataSet.Tables["Error"].Rows[0][1].ToString()
                    + dataSet.Tables["Error"].Rows[0][2].ToString());
                MessageBox.Show("保存失败");
            }
            else if(Convert.ToInt32(dataSet.Tables["data"].Rows[0][0]) > 0)
            {
                // Reached only when the first cell of "data", read as the affected-row count, is
                // above zero; an update that matches no row shows no message and changes no port.
                MessageBox.Show("保存成功");
                //参数变更，重新打开串口
                try
                {
                    // A checked box only pushes the meter settings into the main form through
                    // SpOpen. An unchecked box closes the port if it is open.
                    switch (vNum)
                    {
                        // The six cases differ only in which Main port they close: sp1 to sp4,
                        // then sp_io for page 5 and sp_Axle for page 6.
                        case "1":
                            if (vCheckBox.Checked)
                            {
                                SpOpen(vNum);
                            }
                            if (!vCheckBox.Checked)
                            {
                                if (vMain.sp1.IsOpen)
                                    vMain.sp1.Close();
                            }
                            break;
                        case "2":
                            if (vCheckBox.Checked)
                            {
                                SpOpen(vNum);
                            }
                            if (!vCheckBox.Checked)
                            {
                                if (vMain.sp2.IsOpen)
                                    vMain.sp2.Close();
                            }
                            break;
                        case "3":
                            if (vCheckBox.Checked)
                            {
                                SpOpen(vNum);
                            }
                            if (!vCheckBox.Checked)
                            {
                                if (vMain.sp3.IsOpen)
                                    vMain.sp3.Close();
                            }
                            break;
                        case "4":
                            if (vCheckBox.Checked)
                            {
                                SpOpen(vNum);
                            }
                            if (!vCheckBox.Checked)
                            {
                                if (vMain.sp4.IsOpen)
                                    vMain.sp4.Close();
                            }
                            break;
                        case "5":
                            if (vCheckBox.Checked)
                            {
                                SpOpen(vNum);
                            }
                            if (!vCheckBox.Checked)
                            {
                                if (vMain.sp_io.IsOpen)
                                    vMain.sp_io.Close();
                            }
                            break;
                        case "6":
                            if (vCheckBox.Checked)
                            {
                                SpOpen(vNum);
                            }
                            if (!vCheckBox.Checked)
                            {
                                if (vMain.sp_Axle.IsOpen)
                                    vMain.sp_Axle.Close();
                            }
                            break;
                    }
                }
                catch (Exception exception)
                {
                    // Any exception from closing or copying is shown and logged; the database row
                    // stays updated.
                    MessageBox.Show(exception.Message);
                    NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                    logger.Error(exception.Message);
                }
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside its SQL literal, e.g. a'b
            // becomes a''b; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 更新串口数据参数
        /// </summary>
        /// <param name="num">编号</param>
        private void SpOpen(string num)
        {
            // Fields are read with a recursive Find over the whole form, so the page need not be
            // the one on screen.
            Main vMain = (Main)Owner;

            switch (num)
            {
                case "1":
                    // Slot layout of each spN_DataParam array: 0 frame length, 1 start, 2 end, 3
                    // decimals, 4 model, 5 order; the text is copied as typed, with no parsing or
                    // checks.
                    vMain.sp1_DataParam[0] = Controls.Find("Txt_frame" + num, true)[0].Text;               //帧长度
                    vMain.sp1_DataParam[1] = Controls.Find("Txt_start" + num, true)[0].Text;               //起始字节
                    vMain.sp1_DataParam[2] = Controls.Find("Txt_end" + num, true)[0].Text;                 //结束位
                    vMain.sp1_DataParam[3] = Controls.Find("Txt_decimal" + num, true)[0].Text;             //小数位数
                    vMain.sp1_DataParam[4] = Controls.Find("Cmb_Model" + num, true)[0].Text;                //仪表型号 
                    vMain.sp1_DataParam[5] = Controls.Find("Cmb_Order" + num, true)[0].Text;                //仪表数值顺序
                    break;
                case "2":
                    vMain.sp2_DataParam[0] = Controls.Find("Txt_frame" + num, true)[0].Text;               //帧长度
                    vMain.sp2_DataParam[1] = Controls.Find("Txt_start" + num, true)[0].Text;               //起始字节
                    vMain.sp2_DataParam[2] = Controls.Find("Txt_end" + num, true)[0].Text;                 //结束位
                    vMain.sp2_DataParam[3] = Controls.Find("Txt_decimal" + num, true)[0].Text;             //小数位数
                    vMain.sp2_DataParam[4] = Controls.Find("Cmb_Model" + num, true)[0].Text;                //仪表型号 
                    vMain.sp2_DataParam[5] = Controls.Find("Cmb_Order" + num, true)[0].Text;                //仪表数值顺序
                    break;
                case "3":
                    vMain.sp3_DataParam[0] = Controls.Find("Txt_frame" + num, true)[0].Text;               //帧长度
                    vMain.sp3_DataParam[1] = Controls.Find("Txt_start" + num, true)[0].Text;               //起始字节
                    vMain.sp3_DataParam[2] = Controls.Find("Txt_end" + num, true)[0].Text;                 //结束位
                    vMain.sp3_DataParam[3] = Controls.Find("Txt_decimal" + num, true)[0].Text;             //小数位数
                    vMain.sp3_DataParam[4] = Controls.Find("Cmb_Model" + num, true)[0].Text;                //仪表型号 
                    vMain.sp3_DataParam[5] = Controls.Find("Cmb_Order" + num, true)[0].Text;                //仪表数值顺序
                    break;
                case "4":
                    vMain.sp4_DataParam[0] = Controls.Find("Txt_frame" + num, true)[0].Text;               //帧长度
                    vMain.sp4_DataParam[1] = Controls.Find("Txt_start" + num, true)[0].Text;               //起始字节
                    vMain.sp4_DataParam[2] = Controls.Find("Txt_end" + num, true)[0].Text;                 //结束位
                    vMain.sp4_DataParam[3] = Controls.Find("Txt_decimal" + num, true)[0].Text;             //小数位数
                    vMain.sp4_DataParam[4] = Controls.Find("Cmb_Model" + num, true)[0].Text;                //仪表型号 
                    vMain.sp4_DataParam[5] = Controls.Find("Cmb_Order" + num, true)[0].Text;                //仪表数值顺序
                    break;
                // Pages 5 and 6 have no data-parameter array here, so saving them only affects the
                // database row and, when cleared, the port close.
                case "5":
                    break;
                case "6":
                    break;
            }
        }


        /// <summary>
        /// 点击ComboBox 将MeterDataAnalysis中的串口协议添加到控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_Model_DropDown(object sender, EventArgs e)
        {
            // Also called directly from CommPort_Load with a null event argument; only sender is
            // used.
            ComboBox comboBox = (ComboBox)sender;
            // Text is kept before Clear, which empties the selection, and put back after the
            // refill.
            string vText = comboBox.Text;
            // Clearing the items and restoring the text can change the selected index; the flag
            // makes Cmb_Model_SelectedIndexChanged ignore those changes, so frame, start and end
            // edits are not overwritten.
            refilling = true;
            comboBox.Items.Clear();
            // A new instance is made on every drop-down, so the list is re-read from MeterModel
            // each time it opens.
            MeterDataAnalysis.MeterDataAnalysis vMeterDataAnalysis = new MeterDataAnalysis.MeterDataAnalysis();
            for(int i=0;i< vMeterDataAnalysis.MeterModel.Length;i++)
            {
                comboBox.Items.Add(vMeterDataAnalysis.MeterModel[i]);
            }
            comboBox.Text = vText;
            refilling = false;
        }

        /// <summary>
        /// 选择型号
        /// </summary>
        private void Cmb_Model_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores index changes caused by a rebuild in Cmb_Model_DropDown.
            if (refilling) return;
            //当前控件
            ComboBox comboBox = (ComboBox)sender;
            //编号
            string i = comboBox.Name.Replace("Cmb_Model", "");

            // The suffix in i, e.g. "1" from "Cmb_Model1", names the sibling text boxes filled
            // below.
            MeterDataAnalysis.MeterDataAnalysis vMeterDataAnalysis = new MeterDataAnalysis.MeterDataAnalysis();

            //选择对应数据
            foreach(string frame in vMeterDataAnalysis.frame)
            {
                // Entries appear to be "model_value"; the first one containing the model text
                // anywhere wins. With model "A", entry "A_12" gives "12" after the replace. Empty
                // model text matches the first entry, since IndexOf("") is 0. With no match the
                // box keeps its text.
                if(frame.IndexOf(comboBox.Text)>-1)//选择对应帧长
                {
                    // Parent is the meter group box, and its Controls indexer finds the text box
                    // by name among its direct children.
                    comboBox.Parent.Controls["Txt_frame" + i].Text = frame.Replace(comboBox.Text +"_","");
                    break;
                }
            }

            // Same first-match rule for the start byte; decimal places and value order are not
            // touched by a model choice.
            foreach (string start in vMeterDataAnalysis.start)
            {
                if (start.IndexOf(comboBox.Text) > -1)//选择对应起始字节
                {
                    comboBox.Parent.Controls["Txt_start" + i].Text = start.Replace(comboBox.Text + "_", "");
                    break;
                }
            }

            // Same first-match rule for the end byte.
            foreach (string end in vMeterDataAnalysis.end)
            {
                if (end.IndexOf(comboBox.Text) > -1)//选择对应结束符
                {
                    comboBox.Parent.Controls["Txt_end" + i].Text = end.Replace(comboBox.Text + "_", "");
                    break;
                }
            }

        }
    }
}
