/*
 * Builds a one-row weighing record and uses it to preview and design print templates, and to save
 * printer, template and copy-count settings. On load the form lists the .frx files in TEMPLET and
 * the installed printers, restores the saved choices, and reads one row from weight_information
 * into dt. It then adds derived columns (formatted times, upper-case money, images from the
 * picture folder) and wraps the table in FDataSet. Choosing a template in either combo box sets
 * the shared templetName. Preview and Design both read templetName and FDataSet, so they only work
 * after Load and after a template has been selected.
 */
using System;
using System.Windows.Forms;
using FastReport;
using FastReport.Preview;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Drawing.Printing;
using Sunny.UI;
using FreeSql;
using System.Linq;
using SydaDor.Plugin;
using SydaDor.Common;
using SydaDor.Entity;
using SydaDor.BLL;

namespace Weighing
{
    public partial class PrintForm : PluginForm
    {
        public DataTable dt;
        public DataSet FDataSet;
        public string wherestr;
        /// <summary>
        /// Shared options object: btnSave_Click writes the chosen printer, templates and copies
        /// into it before asking OptionsHelper to save, and Load reads the saved values back from
        /// it.
        /// </summary>
        private SydaDor.BLL.SysOptions opt = SydaDor.BLL.OptionsHelper.Options;
        /// <summary>
        /// Holds the template from whichever of the two template boxes last raised
        /// SelectedIndexChanged, so Preview and Design use that box's choice.
        /// </summary>
        private string templetName;   

        public PrintForm()
        {
            InitializeComponent();            
        }

        private void Fastreportsetting_Load(object sender, EventArgs e)
        {
            //TEMPLET附加模板列表  
            DirectoryInfo folder = new DirectoryInfo("TEMPLET");
            // GetFiles on a DirectoryInfo throws if TEMPLET does not exist under the current
            // working directory; Preview and Design later build paths from this same relative
            // folder.
            foreach (FileInfo file in folder.GetFiles("*.frx"))
            {
                // Keeps only the file name, e.g. TEMPLET\a.frx becomes a.frx, which is what
                // btnSave_Click stores and what later paths append to TEMPLET\.
                string t = Path.GetFileNameWithoutExtension(file.ToString()) + ".frx";
                cbFirstPrint.Items.Add(t);
                cbSecondPrint.Items.Add(t);
            }
            //打印机列表
            foreach (string prints in PrinterSettings.InstalledPrinters)
            {
                string sPrintName = prints;
                this.cbName.Items.Add(sPrintName);
            }

            cbName.SelectedItem = opt.WeighingRoomPrinterName;
            cbFirstPrint.SelectedItem = opt.FirstPrintTemplet;
            cbSecondPrint.SelectedItem = opt.SecondPrintTemplet;
         
            // Removes the preview toolbar item named buttonSave, leaving the other preview tools
            // in place.
            Pvc_PoundPreview.ToolBar.Items.Remove("buttonSave");
            Text = MultiLanguage.Translate("过磅单打印", string.Empty);
            // Reads at most one row, so the sample data the templates see is a single record.
            dt = weight_informationBLL.Instance.Select.WithSql("select * from weight_information").Limit(1).ToDataTable("*");
    
            // The extra columns are added even when the query returns no rows, so templates still
            // find every field they bind to; image columns hold raw bytes and the time and money
            // columns hold preformatted strings.
            dt.Columns.Add("whbpicture", typeof(byte[]));
            dt.Columns.Add("wrrpicture", typeof(byte[]));
            dt.Columns.Add("SecondDoorSquarePicture1", typeof(byte[]));
            dt.Columns.Add("SecondDoorSquarePicture2", typeof(byte[]));
            dt.Columns.Add("SecondDoorSquarePicture3", typeof(byte[]));
            dt.Columns.Add("SecondDoorSquarePicture4", typeof(byte[]));
            dt.Columns.Add("SecondDirectionPicture1", typeof(byte[]));
            dt.Columns.Add("SecondDirectionPicture2", typeof(byte[]));
            dt.Columns.Add("SecondDirectionPicture3", typeof(byte[]));
            dt.Columns.Add("SecondDirectionPicture4", typeof(byte[]));
            dt.Columns.Add("FirstTruckPicture1", typeof(byte[]));
            dt.Columns.Add("FirstTruckPicture2", typeof(byte[]));
            dt.Columns.Add("FirstTruckPicture3", typeof(byte[]));
            dt.Columns.Add("FirstTruckPicture4", typeof(byte[]));
            dt.Columns.Add("SecondTruckPicture1", typeof(byte[]));
            dt.Columns.Add("SecondTruckPicture2", typeof(byte[]));
            dt.Columns.Add("SecondTruckPicture3", typeof(byte[]));
            dt.Columns.Add("SecondTruckPicture4", typeof(byte[]));
            dt.Columns.Add("FirstWeightTime", typeof(string));
            dt.Columns.Add("SecondWeightTime", typeof(string));
            dt.Columns.Add("Money", typeof(string));
            dt.Columns.Add("NumberMoney", typeof(string));
            dt.Columns.Add("WeighPrice", typeof(decimal));
            dt.Columns.Add("WeightWastage", typeof(decimal));  

            if (dt.Rows.Count>0)
            {                                
                // An unparsable or empty date leaves FirstWeightTime as DBNull rather than
                // throwing.
                if (DateTime.TryParse(dt.Rows[0]["Weightdate"].ToString(), out DateTime val2))
                {
                    dt.Rows[0]["FirstWeightTime"] = val2.ToString("yyyy-MM-dd HH:mm:ss");
                }          
                if (DateTime.TryParse(dt.Rows[0]["SecondWeightdate"].ToString(), out DateTime val1))
                {
                    dt.Rows[0]["SecondWeightTime"] = val1.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // Creating the folder first keeps the Directory.GetFiles calls below from throwing
                // when the picture folder is missing.
                if (!Directory.Exists(opt.PicturePath))
                {
                    Directory.CreateDirectory(opt.PicturePath);             
                }
                // A substring match on the Id, so an Id of 12 also picks up file names that
                // contain 123.
                List<string> picFileList = Directory.GetFiles(opt.PicturePath, "*" + dt.Rows[0]["Id"].ToString() + "*").ToList(); //所有图片文件                
                // Only the first matching z.jpg goes to whbpicture; the same applies to w.jpg and
                // wrrpicture below.
                List<string> imgFileList = Directory.GetFiles(opt.PicturePath, "*" + dt.Rows[0]["Id"].ToString() + "z.jpg").ToList();//过磅流水号图片z
                if (imgFileList.Count>0)
                {
                    dt.Rows[0]["whbpicture"] = KDImage.DecodeToBytes(imgFileList[0]);
                }                
                imgFileList = Directory.GetFiles(opt.PicturePath, "*" + dt.Rows[0]["Id"].ToString() + "w.jpg").ToList();
                if (imgFileList.Count > 0)
                {
                    dt.Rows[0]["wrrpicture"] = KDImage.DecodeToBytes(imgFileList[0]);
                }
                // Walking backwards lets entries be removed without shifting the indexes still to
                // visit; every name containing a hyphen is dropped from the picture list.
                for (int i = picFileList.Count - 1; i >= 0; i--)
                {
                    if (picFileList[i].IndexOf("-") >-1)
                    {
                        picFileList.Remove(picFileList[i]);
                    }
                }  
               // Each counter numbers one group of image columns from 1 to 4; once a counter
               // passes 4, further files of that group are ignored.
               int iTruckPictureIndex1=1;
               int iTruckPictureIndex2=1;
               int iTruckPictureIndex3=1;
               int iTruckPictureIndex4=1;
                foreach (var file in picFileList)
                {
                    if (file.IndexOf("按地磅门牌") > -1)
                    {
                        if (iTruckPictureIndex1<=4)
                        {
                            dt.Rows[0]["SecondDoorSquarePicture" + iTruckPictureIndex1.ToString()] = KDImage.DecodeToBytes(file);
                            iTruckPictureIndex1 = iTruckPictureIndex1 + 1;
                        }               
                    }                     
                    if (file.IndexOf("按地磅右侧") > -1)
                    {
                        if (iTruckPictureIndex2 <= 4)
                        {
                            dt.Rows[0]["SecondDirectionPicture" + iTruckPictureIndex2.ToString()] = KDImage.DecodeToBytes(file);
                            iTruckPictureIndex2 = iTruckPictureIndex2 + 1;
                        }                        
                    } 
                    // This marker is also a substring of the two markers checked above, so a file
                    // matching either of them also fills a SecondTruckPicture slot, and the four
                    // checks are not exclusive.
                    if (file.IndexOf("按地磅") > -1)
                    {
                        if (iTruckPictureIndex3 <= 4)
                        {
                            dt.Rows[0]["SecondTruckPicture" + iTruckPictureIndex3.ToString()] = KDImage.DecodeToBytes(file);
                            iTruckPictureIndex3 = iTruckPictureIndex3 + 1;
                        }
                    }
                    if (file.IndexOf("地磅左侧") > -1)
                    {
                        if (iTruckPictureIndex4 <= 4)
                        {
                            dt.Rows[0]["FirstTruckPicture" + iTruckPictureIndex4.ToString()] = KDImage.DecodeToBytes(file);
                            iTruckPictureIndex4 = iTruckPictureIndex4 + 1;
                        }                       
                    }    
                   //获取图片
                } 
                #region "金额转化为大写"
                // The money text is converted only when the column exists and its value parses as
                // a float; the original string, not the parsed number, goes to MoneyToUpper, and
                // otherwise Money stays DBNull.
                if (dt.Columns.Contains("Payment"))
                {
                    string values = dt.Rows[0]["Payment"].ToString();
                    if (float.TryParse(values, out float num))
                    {
                        dt.Rows[0]["Money"] = ConvertHelper.MoneyToUpper(values);
                    }
                }
                if (dt.Columns.Contains("ServerFee"))
                {
                    string values = dt.Rows[0]["ServerFee"].ToString();
                    if (float.TryParse(values, out float num))
                    {
                        dt.Rows[0]["NumberMoney"] = ConvertHelper.MoneyToUpper(values);
                    }
                }
                #endregion
                // CarWeighPrice is copied into WeighPrice as a decimal, with decimal.Zero passed
                // as the fallback value.
                if (dt.Columns.Contains("CarWeighPrice"))
                {
                    dt.Rows[0]["WeighPrice"]= Utils.ObjToDecimal(dt.Rows[0]["CarWeighPrice"], decimal.Zero);
                }
                if (dt.Columns.Contains("TransBigWasteWeight"))
                {
                    dt.Rows[0]["WeightWastage"] = Utils.ObjToDecimal(dt.Rows[0]["TransBigWasteWeight"], decimal.Zero);
                }
            }                     
            // The table is named weight_information so templates that refer to that data source
            // find it; the DataSet is rebuilt on every load.
            FDataSet = new DataSet();
            dt.TableName = "weight_information";
            FDataSet.Tables.Add(dt);
            
            // Shows the saved copy count, overriding the designer default of 1.
            txtNumber.Text = opt.PrintCopies.ToString();
            MultiLanguage.Translate(Name, this, true); //加载多语言                                                
        }

        /// <summary>
        /// 报表预览
        /// </summary>
        private void Preview()
        {
            try
            {
                // Assigning the embedded preview control makes ShowPrepared render into this form
                // rather than a separate window.
                Report report1 = new Report { Preview = Pvc_PoundPreview };
                string path = "TEMPLET\\" + templetName;
                //加载模板文件
                report1.Load(path);
                //加载数据源
                report1.RegisterData(FDataSet);
                //设置模板参数
                FDataSet.Tables[0].DefaultView.Sort = "Grossdate";
                // ToTable copies the view sorted by Grossdate, so the first and last rows are the
                // earliest and latest gross weighings.
                DataTable dataTable =  FDataSet.Tables[0].DefaultView.ToTable();
                string minValue = string.Empty;
                string maxValue = string.Empty;
                DateTime minDate;
                DateTime maxDate;
                // Both values stay empty when the table has no rows, which leads to the fixed
                // fallback time below.
                if (dataTable.Rows.Count>0)
                {
                    minValue = dataTable.Rows[0]["Grossdate"].ToString();
                    maxValue = dataTable.Rows[0]["TareWeightTime"].ToString();
                }
                // minDate is the earlier of Grossdate and TareWeightTime in the first row; if only
                // one is set, that one is used. Convert.ToDateTime throws on unparsable text,
                // which lands in the catch block.
                if (minValue != string.Empty || maxValue != string.Empty)
                {
                    if (minValue == string.Empty)
                    {
                        minDate = Convert.ToDateTime(maxValue);
                    }
                    else if (maxValue == string.Empty)
                    {
                        minDate = Convert.ToDateTime(minValue);
                    }
                    else if (Convert.ToDateTime(minValue) < Convert.ToDateTime(maxValue))
                    {
                        minDate = Convert.ToDateTime(minValue);
                    }
                    else
                    {
                        minDate = Convert.ToDateTime(maxValue);
                    }
                }
                else
                {
                    minDate = Convert.ToDateTime("1970-01-01 00:00:00");
                }
                if (dataTable.Rows.Count > 0)
                {
                    // The same two fields are taken from the last row, and maxDate is again the
                    // earlier of the two; with the single-row table from Load, both parameters
                    // come from the same record.
                    minValue = dataTable.Rows[dataTable.Rows.Count-1]["Grossdate"].ToString();
                    maxValue = dataTable.Rows[dataTable.Rows.Count-1]["TareWeightTime"].ToString();
                }
                if (minValue != string.Empty || maxValue != string.Empty)
                {
                    if (minValue == string.Empty)
                    {
                        maxDate = Convert.ToDateTime(maxValue);
                    }
                    else if (maxValue == string.Empty)
                    {
                        maxDate = Convert.ToDateTime(minValue);
                    }
                    else if (Convert.ToDateTime(minValue) < Convert.ToDateTime(maxValue))
                    {
                        maxDate = Convert.ToDateTime(minValue);
                    }
                    else
                    {
                        maxDate = Convert.ToDateTime(maxValue);
                    }
                }
                else
                {
                    maxDate = Convert.ToDateTime("1970-01-01 00:00:00");
                }
                // Parameter1 and Parameter2 must exist in the template for these values to reach
                // it.
                report1.SetParameterValue("Parameter1", minDate);
                report1.SetParameterValue("Parameter2", maxDate);
                //开始创建报表
                report1.Prepare();
                report1.ShowPrepared();
            }
            catch (Exception ex)
            {
                // Any load, data or date-conversion failure is shown to the user and logged
                // instead of ending the form.
                App.ErrorTip("报表显示失败：" + ex.Message);
                LogHelper.Error("报表显示失败：", ex);
            }
            
            
        }       
                  
        /// <summary>
        /// 窗口大小变化，重新调整fastreport控件大小
        /// </summary>
        private void Fastreportsetting_SizeChanged(object sender, EventArgs e)
        {
            // Keeps a 20-pixel gap right and below the preview control; with a Width of 1060 and X
            // at 10, the control becomes 1030 wide.
            Pvc_PoundPreview.Width = Width - Pvc_PoundPreview.Location.X - 20;
            Pvc_PoundPreview.Height = Height - Pvc_PoundPreview.Location.Y - 20;
        }

        private void FastReportSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled in the designer, so Escape closes the form even while a child
            // control has focus.
            if (Keys.Escape == e.KeyCode)
            {
                Close();
            }
        }
        /// <summary>
        /// 保存打印设置
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //设置 设置信息
                opt.WeighingRoomPrinterName = cbName.SelectedItem?.ToString();
                // SelectedItem?.ToString() stores null when nothing is selected.
                opt.FirstPrintTemplet = cbFirstPrint.SelectedItem?.ToString();
                opt.SecondPrintTemplet = cbSecondPrint.SelectedItem?.ToString();
                // Passes 1 as the fallback when the copy count text does not convert to an int.
                opt.PrintCopies = Utils.StrToInt(txtNumber.Text.Trim(),1);
                //保存 设置
                SydaDor.BLL.OptionsHelper.SaveAllOptions();
                App.SuccessTip("打印设置成功");
            }
            catch (Exception ex)
            {
                // Failures while setting or saving options are logged and shown in a message box,
                // and the success tip is skipped.
                LogHelper.Error("打印设置失败", ex);
                MessageBox.Show("保存信息失败");
            }
        }

        /// <summary>
        /// 设计按钮点击事件 打开设计器窗体
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            // Without a template there is no file to design, so the designer is not opened.
            if (templetName.IsEmpty())
            {
                App.ErrorTip("打印模板文件不能为空！");
                return;
            }
            // The designer receives the same FDataSet as Preview and is shown modally, so this
            // form waits until it closes.
            ReportDesignerForm fastreport = new ReportDesignerForm("TEMPLET\\" + templetName, FDataSet);
            fastreport.ShowDialog(this);
        }


        /// <summary>
        /// 第一次打印模板
        /// </summary>
        private void cbFirstPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Overwrites templetName even when the second template box was chosen last.
            templetName = cbFirstPrint.SelectedItem?.ToString();
        }


        /// <summary>
        /// 第二次打印模板
        /// </summary>
        private void cbSecondPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            templetName = cbSecondPrint.SelectedItem?.ToString();
        }

        /// <summary>
        /// 预览报表
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The same guard as the Design button, since Preview loads TEMPLET\ plus templetName.
            if (templetName.IsEmpty())
            {
                App.ErrorTip("打印模板文件不能为空！");
                return;
            }
            Preview();
        }
    }
}
