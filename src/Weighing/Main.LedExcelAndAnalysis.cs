using System;
using System.Data;
using System.Linq;
using NLog;

namespace Weighing
{
    public partial class Main : System.Windows.Forms.Form
    {
        //LED显示
        public bool LedDisplay(string SN,int ProgramID)
        {
            // Only row 0 of this result is used to fill the placeholders. A serial number that
            // matches no row makes Rows[0] throw further down.
            string sql = "SELECT * FROM weight_information WHERE serial_number='" + (SN ?? "").Replace("'", "''") + "'";
            DataSet dsTable = DatabaseCmd(sql, DatabasePath, true);
            // DatabaseCmd reports a failure as a table named "Error" instead of throwing. Its
            // first row holds three parts, which are joined for the log.
            if (dsTable.Tables.Contains("Error"))
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(dsTable.Tables["Error"].Rows[0][0].ToString() + dsTable.Tables["Error"].Rows[0][1].ToString() + dsTable.Tables["Error"].Rows[0][2].ToString());
                return false;
            }

            // Only the first matching LED_Program row is read. If there is none, Rows[0] throws
            // before anything is sent.
            sql = "SELECT * FROM LED_Program WHERE ID='"+ ProgramID.ToString() + "'";
            DataSet ds = DatabaseCmd(sql, DatabasePath, true);
            if (ds.Tables.Contains("Error"))
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return false;
            }
            //连接设置
            LedDll.COMMUNICATIONINFO comInfo = new LedDll.COMMUNICATIONINFO();
            comInfo.SendType = 0;//TCP通讯发送数据
            comInfo.IpStr = ds.Tables[0].Rows[0]["ScreenIP"].ToString();//LED屏IP地址
            comInfo.LedNumber = 1;//控制卡号

            // ScreenSize is stored as "width*height". The limit of 2 keeps any further '*' inside
            // the height part, and that part then fails Convert.ToInt32.
            string[] ScreenSize = ds.Tables[0].Rows[0]["ScreenSize"].ToString().Split(new[] { '*' }, 2);
            int Id = LedDll.LV_CreateProgram(Convert.ToInt32(ScreenSize[0]), Convert.ToInt32(ScreenSize[1]), 1);//节目ID


            // Every area below is added to program number 1, which is the second argument of each
            // LV_ call.
            int ret = LedDll.LV_AddProgram(Id, 1, 0, 1);//节目1

            if (ret != 0)//正确返回0，否则返回非0错误代码
            {
                string error = LedDll.LS_GetError(ret);
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(error);
                return false;
            }

            //节目区域信息
            LedDll.AREARECT area = new LedDll.AREARECT();

            // Area IDs are numbered from 1 and go up only for areas that are actually added, so
            // the IDs stay consecutive when some areas are disabled. The clock takes the next free
            // ID.
            int AreaId = 1;
            // An empty Area1Enble cell counts as disabled. Any other value must be something
            // Convert.ToBoolean accepts, or it throws.
            if (ds.Tables[0].Rows[0]["Area1Enble"].ToString() != "")
            {
                if (Convert.ToBoolean(ds.Tables[0].Rows[0]["Area1Enble"]))
                {
                    string text= ds.Tables[0].Rows[0]["Area1Text"].ToString();
                    // A placeholder such as [ColumnName] in the area text is replaced by that
                    // column's value from the weight_information row. Text in brackets that
                    // matches no column is shown as written.
                    for (int i = 0; i < dsTable.Tables[0].Columns.Count; i++)
                    {
                        if (text.IndexOf("[" + dsTable.Tables[0].Columns[i].ColumnName + "]")>-1)
                        {
                            text = text.Replace("[" + dsTable.Tables[0].Columns[i].ColumnName + "]", dsTable.Tables[0].Rows[0][i].ToString());
                        }
                    }

                    // Size is "width*height" and location is "x,y". A value without its separator
                    // leaves the array with one element, and index [1] throws.
                    string[] str1 = ds.Tables[0].Rows[0]["Area1Size"].ToString().Split(new[] { '*' }, 2); ;
                    string size1 = str1[0];
                    string size2 = str1[1];
                    string[] str2 = ds.Tables[0].Rows[0]["Area1Location"].ToString().Split(new[] { ',' }, 2); ;
                    string x = str2[0];
                    string y = str2[1];

                    // The same area struct is reused for every area. All four fields are set again
                    // each time, so nothing carries over from the previous area.
                    area.left = Convert.ToInt32(x);
                    area.top = Convert.ToInt32(y);
                    area.width = Convert.ToInt32(size1);
                    area.height = Convert.ToInt32(size2);

                    ret = LedDll.LV_AddImageTextArea(Id, 1, AreaId, ref area, 0);

                    //设置字幕文本属性
                    LedDll.FONTPROP textProp = new LedDll.FONTPROP();

                    textProp.FontName = "宋体";
                    textProp.FontSize = Convert.ToInt32(ds.Tables[0].Rows[0]["Area1FontSize"]);
                    textProp.FontColor = 255;
                    textProp.FontBold = 0;


                    //播放属性
                    LedDll.PLAYPROP playProp = new LedDll.PLAYPROP();
                    playProp.InStyle = 0;
                    playProp.DelayTime = 3;
                    playProp.Speed = 4;

                    ret = LedDll.LV_AddMultiLineTextToImageTextArea(Id, 1, AreaId, 0, text, ref textProp, ref playProp, 0, 0);

                    if (ret != 0)
                    {
                        string error = LedDll.LS_GetError(ret);
                        Logger logger = LogManager.GetLogger("Error_Nlog");
                        logger.Error(error);
                        return false;
                    }
                    AreaId=AreaId+1;
                }
            }
            // Areas 2 to 4 and the clock follow the same rules as area 1: an empty flag means off,
            // and AreaId advances after each area that is added.
            bool area2 ;
            if (ds.Tables[0].Rows[0]["Area2Enble"].ToString() != "")
            {
                area2 = Convert.ToBoolean(ds.Tables[0].Rows[0]["Area2Enble"]);
            }
            else { area2 = false; }
            if (area2)
            {
                string text = ds.Tables[0].Rows[0]["Area2Text"].ToString();
                for (int i = 0; i < dsTable.Tables[0].Columns.Count; i++)
                {
                    if (text.IndexOf("[" + dsTable.Tables[0].Columns[i].ColumnName + "]") > -1)
                    {
                        text = text.Replace("[" + dsTable.Tables[0].Columns[i].ColumnName + "]", dsTable.Tables[0].Rows[0][i].ToString());
                    }
                }

                string[] str1 = ds.Tables[0].Rows[0]["Area2Size"].ToString().Split(new[] { '*' }, 2); ;
                string size1 = str1[0];
                string size2 = str1[1];
                string[] str2 = ds.Tables[0].Rows[0]["Area2Location"].ToString().Split(new[] { ',' }, 2); ;
                string x = str2[0];
                string y = str2[1];

                area.left = Convert.ToInt32(x);
                area.top = Convert.ToInt32(y);
                area.width = Convert.ToInt32(size1);
                area.height = Convert.ToInt32(size2);

                ret = LedDll.LV_AddImageTextArea(Id, 1, AreaId, ref area, 0);

                //设置字幕文本属性
                LedDll.FONTPROP textProp = new LedDll.FONTPROP();

                textProp.FontName = "宋体";
                textProp.FontSize = Convert.ToInt32(ds.Tables[0].Rows[0]["Area2FontSize"]);
                textProp.FontColor = 255;
                textProp.FontBold = 0;


                //播放属性
                LedDll.PLAYPROP playProp = new LedDll.PLAYPROP();
                playProp.InStyle = 0;
                playProp.DelayTime = 3;
                playProp.Speed = 4;

                ret = LedDll.LV_AddMultiLineTextToImageTextArea(Id, 1, AreaId, 0, text, ref textProp, ref playProp, 0, 0);

                if (ret != 0)
                {
                    string error = LedDll.LS_GetError(ret);
                    Logger logger = LogManager.GetLogger("Error_Nlog");
                    logger.Error(error);
                    return false;
                }
                AreaId = AreaId + 1;
            }

            bool area3;
            if (ds.Tables[0].Rows[0]["Area3Enble"].ToString() != "")
            {
                area3 = Convert.ToBoolean(ds.Tables[0].Rows[0]["Area3Enble"]);
            }
            else { area3 = false; }
            if (area3)
            {
                string text = ds.Tables[0].Rows[0]["Area3Text"].ToString();
                for (int i = 0; i < dsTable.Tables[0].Columns.Count; i++)
                {
                    if (text.IndexOf("[" +dsTable.Tables[0].Columns[i].ColumnName+"]") > -1)
                    {
                        text = text.Replace("[" + dsTable.Tables[0].Columns[i].ColumnName + "]", dsTable.Tables[0].Rows[0][i].ToString());
                    }
                }

                string[] str1 = ds.Tables[0].Rows[0]["Area3Size"].ToString().Split(new[] { '*' }, 2); ;
                string size1 = str1[0];
                string size2 = str1[1];
                string[] str2 = ds.Tables[0].Rows[0]["Area3Location"].ToString().Split(new[] { ',' }, 2); ;
                string x = str2[0];
                string y = str2[1];

                area.left = Convert.ToInt32(x);
                area.top = Convert.ToInt32(y);
                area.width = Convert.ToInt32(size1);
                area.height = Convert.ToInt32(size2);

                ret = LedDll.LV_AddImageTextArea(Id, 1, AreaId, ref area, 0);

                //设置字幕文本属性
                LedDll.FONTPROP textProp = new LedDll.FONTPROP();

                textProp.FontName = "宋体";
                textProp.FontSize = Convert.ToInt32(ds.Tables[0].Rows[0]["Area3FontSize"]);
                textProp.FontColor = 255;
                textProp.FontBold = 0;


                //播放属性
                LedDll.PLAYPROP playProp = new LedDll.PLAYPROP();
                playProp.InStyle = 0;
                playProp.DelayTime = 3;
                playProp.Speed = 4;

                ret = LedDll.LV_AddMultiLineTextToImageTextArea(Id, 1, AreaId, 0, text, ref textProp, ref playProp, 0, 0);

                if (ret != 0)
                {
                    string error = LedDll.LS_GetError(ret);
                    Logger logger = LogManager.GetLogger("Error_Nlog");
                    logger.Error(error);
                    return false;
                }
                AreaId = AreaId + 1;
            }


            bool area4 ;
            if (ds.Tables[0].Rows[0]["Area4Enble"].ToString() != "")
            {
                area4 = Convert.ToBoolean(ds.Tables[0].Rows[0]["Area4Enble"]);
            }
            else { area4 = false; }
            if (area4)
            {
                string text = ds.Tables[0].Rows[0]["Area4Text"].ToString();
                for (int i = 0; i < dsTable.Tables[0].Columns.Count; i++)
                {
                    if (text.IndexOf("[" + dsTable.Tables[0].Columns[i].ColumnName + "]") > -1)
                    {
                        text = text.Replace("[" + dsTable.Tables[0].Columns[i].ColumnName + "]", dsTable.Tables[0].Rows[0][i].ToString());
                    }
                }

                string[] str1 = ds.Tables[0].Rows[0]["Area4Size"].ToString().Split(new[] { '*' }, 2); ;
                string size1 = str1[0];
                string size2 = str1[1];
                string[] str2 = ds.Tables[0].Rows[0]["Area4Location"].ToString().Split(new[] { ',' }, 2); ;
                string x = str2[0];
                string y = str2[1];

                area.left = Convert.ToInt32(x);
                area.top = Convert.ToInt32(y);
                area.width = Convert.ToInt32(size1);
                area.height = Convert.ToInt32(size2);

                ret = LedDll.LV_AddImageTextArea(Id, 1, AreaId, ref area, 0);

                //设置字幕文本属性
                LedDll.FONTPROP textProp = new LedDll.FONTPROP();

                textProp.FontName = "宋体";
                textProp.FontSize = Convert.ToInt32(ds.Tables[0].Rows[0]["Area4FontSize"]);
                textProp.FontColor = 255;
                textProp.FontBold = 0;


                //播放属性
                LedDll.PLAYPROP playProp = new LedDll.PLAYPROP();
                playProp.InStyle = 0;
                playProp.DelayTime = 3;
                playProp.Speed = 4;

                ret = LedDll.LV_AddMultiLineTextToImageTextArea(Id, 1, AreaId, 0, text, ref textProp, ref playProp, 0, 0);

                if (ret != 0)
                {
                    string error = LedDll.LS_GetError(ret);
                    Logger logger = LogManager.GetLogger("Error_Nlog");
                    logger.Error(error);
                    return false;
                }
                AreaId = AreaId + 1;
            }


            bool clock;
            if (ds.Tables[0].Rows[0]["ClockEnble"].ToString() != "")
            {
                clock = Convert.ToBoolean(ds.Tables[0].Rows[0]["ClockEnble"]);
            }
            else { clock = false; }
            if (clock)
            {
                string[] str1 = ds.Tables[0].Rows[0]["ClockSize"].ToString().Split(new[] { '*' }, 2); ;
                string size1 = str1[0];
                string size2 = str1[1];
                string[] str2 = ds.Tables[0].Rows[0]["ClockLocation"].ToString().Split(new[] { ',' }, 2); ;
                string x = str2[0];
                string y = str2[1];

                area.left = Convert.ToInt32(x);
                area.top = Convert.ToInt32(y);
                area.width = Convert.ToInt32(size1);
                area.height = Convert.ToInt32(size2);

                LedDll.DIGITALCLOCKAREAINFO digitalClockInfo = new LedDll.DIGITALCLOCKAREAINFO();
                digitalClockInfo.TimeColor = 255;
                digitalClockInfo.ShowStrFont.FontName = "宋体";
                digitalClockInfo.ShowStrFont.FontSize =Convert.ToInt32(ds.Tables[0].Rows[0]["ClockFontSize"]);

                string ClockFormat = ds.Tables[0].Rows[0]["ClockFormat"].ToString();
                // Each flag is set only when its marker character appears anywhere in ClockFormat.
                // Flags whose marker is absent keep their default of 0 from the new struct.
                if (ClockFormat.IndexOf("年") > -1)
                {
                    digitalClockInfo.IsShowYear = 1;
                }
                if (ClockFormat.IndexOf("月") > -1)
                {
                    digitalClockInfo.IsShowMonth = 1;
                }
                if (ClockFormat.IndexOf("日") > -1)
                {
                    digitalClockInfo.IsShowDay = 1;
                }
                if (ClockFormat.IndexOf("时") > -1)
                {
                    digitalClockInfo.IsShowHour = 1;
                }
                if (ClockFormat.IndexOf("分") > -1)
                {
                    digitalClockInfo.IsShowMinute = 1;
                }
                if (ClockFormat.IndexOf("秒") > -1)
                {
                    digitalClockInfo.IsShowSecond = 1;
                }
                if (ClockFormat.IndexOf("多行") > -1)
                {
                    digitalClockInfo.IsMutleLineShow = 1;
                }


                ret = LedDll.LV_AddDigitalClockArea(Id, 1, AreaId, ref area, ref digitalClockInfo);
                if (ret != 0)
                {
                    string error = LedDll.LS_GetError(ret);
                    Logger logger = LogManager.GetLogger("Error_Nlog");
                    logger.Error(error);
                    return false;
                }
            }

            // The program is deleted right after sending, whether or not the send worked, so every
            // call builds a new one and none are left allocated. Any early return above skips this
            // delete.
            ret = LedDll.LV_Send(ref comInfo, Id);
            LedDll.LV_DeleteProgram(Id);

            if (ret != 0)
            {
                string error = LedDll.LS_GetError(ret);
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(error);
                return false;
            }
            return true;
        }

        //数据导出到excel
        public void ToExcel(System.Windows.Forms.DataGridView myDGV)
        {
            string FileName = "";

            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.DefaultExt = "xlsx";
            saveFileDialog1.Filter = "Excel文件|*.xlsx";

            saveFileDialog1.ShowDialog();
            FileName = saveFileDialog1.FileName;

            // A cancelled dialog leaves FileName empty. A chosen path is always rooted (with a
            // drive colon on Windows, a leading / under Mono), so that is how a cancel is detected.
            if (!System.IO.Path.IsPathRooted(FileName)) return; //被点了取消
            try
            {
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                if (xlApp == null)
                {
                    System.Windows.Forms.MessageBox.Show("无法创建Excel对象，可能您的机子未安装Excel");
                    return;
                }
                Microsoft.Office.Interop.Excel.Workbooks workbooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel._Workbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];//取得sheet1  
                                                                                                                                       //写入标题  
                int myi = 0;
                for (int i = 0; i < myDGV.ColumnCount; i++)
                {
                    if (myDGV.Columns[i].Visible == true)
                    {
                        myi = myi + 1;
                        worksheet.Cells[1, myi] = myDGV.Columns[i].HeaderText;
                    }
                }
                for (int i = 0; i < myDGV.Rows.Count; i++)
                {
                    myi = 0;
                    for (int j = 0; j < myDGV.ColumnCount; j++)
                    {
                        if (myDGV.Columns[j].Visible == true)
                        {
                            myi = myi + 1;
                            // Grid row i goes to sheet row i+2 because row 1 holds the headers.
                            // Cell values are written as they are, without formatting.
                            worksheet.Cells[i + 2, myi] = myDGV.Rows[i].Cells[j].Value;
                        }
                    }
                    // This keeps the window responsive while each cell is written through COM,
                    // which is slow on large grids.
                    System.Windows.Forms.Application.DoEvents();
                }
                worksheet.Columns.EntireColumn.AutoFit();//列宽自适应。

                if (FileName != "")
                {
                    try
                    {
                        // Marking the workbook as saved stops Quit from showing a save prompt.
                        // SaveCopyAs writes the file without changing the open workbook.
                        workbook.Saved = true;
                        workbook.SaveCopyAs(FileName);
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("导出文件时出错,文件可能正被打开！\n\r" + ex.Message);
                    }
                }
                xlApp.Quit();
                // A forced collection releases the COM wrappers so that the Excel process can exit
                // after Quit.
                GC.Collect();//强行销毁 
                System.Windows.Forms.MessageBox.Show(FileName + "，导出成功", "系统提示", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        //数据分析
        public double[] DataAnalysis(ref double[] data, double newdata, float Morethen, float Lessthan,float Oscillation)
        {
            // Shift the window left by one and put the newest reading last, so data always holds
            // the latest data.Length readings in arrival order. data must hold at least one
            // element, because writing data[data.Length - 1] on an empty array throws
            // IndexOutOfRangeException.
            for (int i = 0; i < data.Length - 1; i++)
            {
                data[i] = data[i + 1];
            }
            data[data.Length - 1] = newdata;

            //X[i]=(i+1)*0.1
            //平均Y值=(Y1+Y2+Y3+....)/n
            //平均X值=(0.1+0.2+0.3+...)/n
            double Y_Sum = 0.0;
            double X_Sum = 0.0;
            for (int i = 0; i < data.Length; i++)
            {
                Y_Sum = Y_Sum + data[i];
                // Sample i is placed at x = (i+1)*0.1, so for 5 samples x runs 0.1 to 0.5 and
                // X_Average is 0.3.
                X_Sum = X_Sum + (i + 1) * 0.1;
            }
            double Y_Average = Y_Sum / data.Length;
            double X_Average = X_Sum / data.Length;

            //方差
            //Σ((data[i]-平均值)^2)/数组长度
            double variance = 0.0;
            for (int i = 0; i < data.Length; i++)
            {
                variance = variance + Math.Pow((data[i] - Y_Average), 2);
            }
            // This divides by n, not n-1, so it is the population variance. The correlation below
            // relies on variance*n being the sum of squared deviations.
            variance = variance / data.Length;

            //标准差：方差的平方根
            double Standard_deviation = Math.Sqrt(variance);

            //计算y=kx+b中的k值
            //Σ((X[i]-X平均数)*(Y[i]-Y平均数))/Σ((X[i]-X平均数)^2)
            double a_FZ = 0.0;//分子
            double a_FM = 0.0;//分母
            for (int i = 0; i < data.Length; i++)
            {
                a_FZ = a_FZ + ((i + 1) * 0.1 - X_Average) * (data[i] - Y_Average);
                a_FM = a_FM + Math.Pow((i + 1) * 0.1 - X_Average, 2);
            }
            // The slope is weight change per 0.1 of x, and one sample is 0.1 apart. For the
            // readings 10,20,30,40,50: a_FZ = 10 and a_FM = 0.1, so a = 100. A rise of 10 per
            // sample therefore gives a slope of 100, and the 300 limit below means 30 per sample.
            // With a single sample a_FM is 0, and double division gives NaN instead of throwing.
            double a = a_FZ / a_FM;//斜率值

            //计算：y=kx+b中的b值
            //平均Y值-k*平均X值
            double b = Y_Average - a * X_Average;//y截距值 

            //线性相关系数
            double Correlation_sum = 0.0;
            // The Pearson correlation, r = Sxy / sqrt(Sxx*Syy), with Syy = variance*n. If the
            // readings are flat or there is only one sample, it stays 0 so the division cannot
            // blow up.
            if (a_FM != 0 && variance != 0)
            {//除数不能为0
                Correlation_sum = a_FZ / (Math.Sqrt(a_FM * variance * data.Length));
            }
            // Stability is decided by spread alone, and before any trend is looked at. A window
            // whose standard deviation is at least Oscillation is never reported as 0, 3 or 4. The
            // comparison is strict, so a deviation equal to Oscillation counts as unstable.
            if (Math.Abs(Standard_deviation) < Oscillation)//方差分析中的标准差小于某设定值则为稳定值
            {
                // The upper limit is tested before the lower one. If Morethen <= Lessthan, an
                // average that meets both is reported as 3.
                if (Y_Average >= Morethen)//平均值超出上限值
                {
                    // Every result has the layout [code, X average, Y average, variance, std dev,
                    // slope, intercept, correlation]. The setter of DataAnalysisResults1 reads
                    // indices 1 to 7 of DataAnalysisParameter1 in that order, so keep the two in
                    // step.
                    return new double[] { 3, X_Average, Y_Average, variance, Standard_deviation, a, b, Correlation_sum };//重磅
                }
                else if (Y_Average <= Lessthan)//平均值低于下限值
                {
                    return new double[] { 4, X_Average, Y_Average, variance, Standard_deviation, a, b, Correlation_sum };//空磅
                }
                else
                {
                    return new double[] { 0, X_Average, Y_Average, variance, Standard_deviation, a, b, Correlation_sum };//稳磅
                }
            }
            else
            {
                // A slope of exactly 0 falls into the rising group.
                if (a >= 0)
                {
                    // With 0.1 between samples, |a| >= 300 means the fitted line climbs at least
                    // 30 weight units per reading.
                    if (Math.Abs(a) >= 300)//直线陡，上坡
                    {
                        return new double[] { 6, X_Average, Y_Average, variance, Standard_deviation, a, b, Correlation_sum };//上坡
                    }
                    else
                    {
                        return new double[] { 2, X_Average, Y_Average, variance, Standard_deviation, a, b, Correlation_sum };//大幅度震荡，上升趋势
                    }
                }
                else
                {
                    if (a <= -300)//下坡
                    {
                        return new double[] { 5, X_Average, Y_Average, variance, Standard_deviation, a, b, Correlation_sum };//下坡
                    }
                    else
                    {
                        return new double[] { 1, X_Average, Y_Average, variance, Standard_deviation, a, b, Correlation_sum };//大幅度震荡，下降趋势
                    }
                }

            }
        }

        /// <summary>
        /// 分析结果
        /// 0（数据稳定,磅上有异物）、1（数据波动，重量下降）、2（数据波动，数值递增)、3（稳定，重磅）、4（稳定，空磅）、5（下磅）、6（上磅）
        /// </summary>
        public int DataAnalysisResults1
        {
            // The result codes are 0 stable (something on the scale), 1 falling, 2 rising, 3
            // stable and heavy, 4 stable and empty, 5 coming off, 6 coming on.
            get { return _DataAnalysisResults1; }
            set
            {
                Logger TraceLogger = LogManager.GetLogger("Trace_Nlog");
                // Work happens only when the code changes, so a steady state is logged once and
                // not on every analysis. A repeated value does nothing.
                if (_DataAnalysisResults1 != value)
                {
                    string TraceInfo = null;
                    // ContinuousValue1 must not be empty and DataAnalysisParameter1 must hold at
                    // least 8 entries, because both are read by index while the log text is built.
                    switch (value)
                    {
                        case 0:
                            ProcessStatus1["StableWeight"] = true;
                            StableSignal1 = true;
                            TraceInfo = "1#称台数值分析结果：磅上有异物(当前数值" + ContinuousValue1[ContinuousValue1.Length - 1].ToString() + ")";
                            // At LogLevel 0 only the state and the current reading are logged. At
                            // higher levels the fitted statistics are added.
                            if (LogLevel > 0)
                            {
                                TraceInfo += ",X(时间)值平均值" + DataAnalysisParameter1[1].ToString("#0.00")
                                    + ",Y(重量)平均值" + DataAnalysisParameter1[2].ToString("#0.00")
                                    + ",Y方差" + DataAnalysisParameter1[3].ToString("#0.00")
                                    + ",Y标准差" + DataAnalysisParameter1[4].ToString("#0.00")
                                    + ",线性方程斜率" + DataAnalysisParameter1[5].ToString("#0.00")
                                    + ",线性方程截距" + DataAnalysisParameter1[6].ToString("#0.00")
                                    + ",线性相关系数" + DataAnalysisParameter1[7].ToString("#0.00");
                            }
                            TraceLogger.Trace(TraceInfo);
                            break;
                        case 1:
                            ProcessStatus1["StableWeight"] = false;
                            StableSignal1 = false;
                            TraceInfo = "1#称台数值分析结果：重量下降(当前数值" + ContinuousValue1[ContinuousValue1.Length - 1].ToString() + ")";
                            if (LogLevel > 0)
                            {
                                TraceInfo += ",X(时间)值平均值" + DataAnalysisParameter1[1].ToString("#0.00")
                                    + ",Y(重量)平均值" + DataAnalysisParameter1[2].ToString("#0.00")
                                    + ",Y方差" + DataAnalysisParameter1[3].ToString("#0.00")
                                    + ",Y标准差" + DataAnalysisParameter1[4].ToString("#0.00")
                                    + ",线性方程斜率" + DataAnalysisParameter1[5].ToString("#0.00")
                                    + ",线性方程截距" + DataAnalysisParameter1[6].ToString("#0.00")
                                    + ",线性相关系数" + DataAnalysisParameter1[7].ToString("#0.00");
                            }
                            TraceLogger.Trace(TraceInfo);
                            break;
                        case 2:
                            ProcessStatus1["StableWeight"] = false;
                            StableSignal1 = false;
                            TraceInfo = "1#称台数值分析结果：重量上升(当前数值" + ContinuousValue1[ContinuousValue1.Length - 1].ToString() + ")";
                            if (LogLevel > 0)
                            {
                                TraceInfo += ",X(时间)值平均值" + DataAnalysisParameter1[1].ToString("#0.00")
                                        + ",Y(重量)平均值" + DataAnalysisParameter1[2].ToString("#0.00")
                                        + ",Y方差" + DataAnalysisParameter1[3].ToString("#0.00")
                                        + ",Y标准差" + DataAnalysisParameter1[4].ToString("#0.00")
                                        + ",线性方程斜率" + DataAnalysisParameter1[5].ToString("#0.00")
                                        + ",线性方程截距" + DataAnalysisParameter1[6].ToString("#0.00")
                                        + ",线性相关系数" + DataAnalysisParameter1[7].ToString("#0.00");
                            }
                            TraceLogger.Trace(TraceInfo);
                            break;
                        case 3:
                            ProcessStatus1["StableWeight"] = true;
                            StableSignal1 = true;
                            TraceInfo = "1#称台数值分析结果：重磅(当前数值" + ContinuousValue1[ContinuousValue1.Length - 1].ToString() + ")";
                            if (LogLevel > 0)
                            {
                                TraceInfo += ",X(时间)值平均值" + DataAnalysisParameter1[1].ToString("#0.00")
                                        + ",Y(重量)平均值" + DataAnalysisParameter1[2].ToString("#0.00")
                                        + ",Y方差" + DataAnalysisParameter1[3].ToString("#0.00")
                                        + ",Y标准差" + DataAnalysisParameter1[4].ToString("#0.00")
                                        + ",线性方程斜率" + DataAnalysisParameter1[5].ToString("#0.00")
                                        + ",线性方程截距" + DataAnalysisParameter1[6].ToString("#0.00")
                                        + ",线性相关系数" + DataAnalysisParameter1[7].ToString("#0.00");
                            }
                            TraceLogger.Trace(TraceInfo);

                            // StableValue1 gets one entry for each transition into the heavy
                            // state, and only while Step1 is not negative. Staying in state 3 adds
                            // nothing more, because of the change check above.
                            if (Step1 > -1)
                            {
                                StableValue1.Add(ContinuousValue1[ContinuousValue1.Length - 1]);
                            }
                            break;
                        case 4:
                            ProcessStatus1["StableWeight"] = true;
                            StableSignal1 = true;
                            TraceInfo = "1#称台数值分析结果：空磅(当前数值" + ContinuousValue1[ContinuousValue1.Length - 1].ToString() + ")";
                            if (LogLevel > 0)
                            {
                                TraceInfo += ",X(时间)值平均值" + DataAnalysisParameter1[1].ToString("#0.00")
                                      + ",Y(重量)平均值" + DataAnalysisParameter1[2].ToString("#0.00")
                                      + ",Y方差" + DataAnalysisParameter1[3].ToString("#0.00")
                                      + ",Y标准差" + DataAnalysisParameter1[4].ToString("#0.00")
                                      + ",线性方程斜率" + DataAnalysisParameter1[5].ToString("#0.00")
                                      + ",线性方程截距" + DataAnalysisParameter1[6].ToString("#0.00")
                                      + ",线性相关系数" + DataAnalysisParameter1[7].ToString("#0.00");
                            }
                            TraceLogger.Trace(TraceInfo);
                            break;
                        case 5:
                            ProcessStatus1["StableWeight"] = false;
                            StableSignal1 = false;
                            TraceInfo = "1#称台数值分析结果：下磅(当前数值" + ContinuousValue1[ContinuousValue1.Length - 1].ToString() + ")";
                            if (LogLevel > 0)
                            {
                                TraceInfo += ",X(时间)值平均值" + DataAnalysisParameter1[1].ToString("#0.00")
                                      + ",Y(重量)平均值" + DataAnalysisParameter1[2].ToString("#0.00")
                                      + ",Y方差" + DataAnalysisParameter1[3].ToString("#0.00")
                                      + ",Y标准差" + DataAnalysisParameter1[4].ToString("#0.00")
                                      + ",线性方程斜率" + DataAnalysisParameter1[5].ToString("#0.00")
                                      + ",线性方程截距" + DataAnalysisParameter1[6].ToString("#0.00")
                                      + ",线性相关系数" + DataAnalysisParameter1[7].ToString("#0.00");
                            }
                            TraceLogger.Trace(TraceInfo);
                            break;
                        case 6:
                            ProcessStatus1["StableWeight"] = false;
                            StableSignal1 = false;
                            TraceInfo = "1#称台数值分析结果：上磅(当前数值" + ContinuousValue1[ContinuousValue1.Length - 1].ToString() + ")";
                            if (LogLevel > 0)
                            {
                                TraceInfo += ",X(时间)值平均值" + DataAnalysisParameter1[1].ToString("#0.00")
                                      + ",Y(重量)平均值" + DataAnalysisParameter1[2].ToString("#0.00")
                                      + ",Y方差" + DataAnalysisParameter1[3].ToString("#0.00")
                                      + ",Y标准差" + DataAnalysisParameter1[4].ToString("#0.00")
                                      + ",线性方程斜率" + DataAnalysisParameter1[5].ToString("#0.00")
                                      + ",线性方程截距" + DataAnalysisParameter1[6].ToString("#0.00")
                                      + ",线性相关系数" + DataAnalysisParameter1[7].ToString("#0.00");
                            }
                            TraceLogger.Trace(TraceInfo);
                            break;
                    }
                }
                // The field is assigned after the switch, so the switch above still sees the
                // previous state in _DataAnalysisResults1. A value outside 0 to 6 is stored
                // without being logged and without changing the stability flags.
                _DataAnalysisResults1 = value;
            }
        }
    }
}
