/*
 * Loads upload settings from the SystemSettings table into two groups of fields when the form
 * opens, and writes each group back when that group's save button is clicked. Every read and write
 * goes through the DatabaseCmd method and DatabasePath of the open form named "Main", which each
 * handler looks up again. Rows are keyed by the Options column; text values are kept in the
 * "string" column and flags in the "bool" column. Each save runs six updates in a fixed order.
 * Only when all six report a positive count does it copy the new values onto the Main form's
 * fields, so they take effect without reloading.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    public partial class Upload :  System.Windows.Forms.Form
    {
        /// <summary>
        /// Only builds the controls; the boxes stay empty until Upload_Load runs on the Load event.
        /// </summary>
        public Upload()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Fills both groups from one SELECT of the whole settings table, so a missing or failed
        /// read leaves every box at its designer default.
        /// </summary>
        private void Upload_Load(object sender, EventArgs e)
        {

            // Application.OpenForms returns null when no open form has the name "Main", so this
            // handler needs that form open; otherwise the next member access on Ma throws.
            Main Ma = (Main)System.Windows.Forms.Application.OpenForms["Main"];
            string a = "SELECT * FROM SystemSettings";
            // A result that holds a table named "Error" is treated as failure; otherwise the
            // settings rows are read from the first table.
            DataSet ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                // The first three cells of the error row are joined with no separator into one log
                // line, and the early return skips every assignment below.
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            // Each lookup filters the first table by its Options key and takes the first match
            // from the "string" column; if a key has no row, indexing [0] on the empty array
            // throws IndexOutOfRangeException and the fields after it stay unfilled.
            Txt_stationname.Text = ds.Tables[0].Select("Options='stationname'")[0]["string"].ToString();
            Txt_ZCstationid.Text = ds.Tables[0].Select("Options='stationid'")[0]["string"].ToString();
            Txt_ZCStationSite.Text = ds.Tables[0].Select("Options='StationSite'")[0]["string"].ToString();
            Txt_ZCLaneNum.Text = ds.Tables[0].Select("Options='LaneNum'")[0]["string"].ToString();
            Txt_DordadorURL.Text = ds.Tables[0].Select("Options='DordadorURL'")[0]["string"].ToString();
            Txt_DordadorStationid.Text = ds.Tables[0].Select("Options='DordadorStationid'")[0]["string"].ToString();
            Txt_DordadorUserName.Text = ds.Tables[0].Select("Options='DordadorUserName'")[0]["string"].ToString();
            Txt_DordadorPasswords.Text = ds.Tables[0].Select("Options='DordadorPassword'")[0]["string"].ToString();
            // Convert.ToBoolean reads the "True"/"False" text that the save handlers write with
            // Checked.ToString(), so a saved True loads as checked; a DBNull cell throws
            // InvalidCastException instead.
            Chk_UpLoadData.Checked = Convert.ToBoolean(ds.Tables[0].Select("Options='UpLoadData'")[0]["bool"]);
            Chk_UploadPicture.Checked = Convert.ToBoolean(ds.Tables[0].Select("Options='UploadPicture'")[0]["bool"]);
            Chk_UploadVideo.Checked = Convert.ToBoolean(ds.Tables[0].Select("Options='UploadVideo'")[0]["bool"]);
            Chk_DordadorEnble.Checked = Convert.ToBoolean(ds.Tables[0].Select("Options='DordadorEnble'")[0]["bool"]);

        }

        /// <summary>
        /// Saves the station name and then this group's URL, station number, user name, password
        /// and enable flag, as six updates in that order; the station name row is written only
        /// here.
        /// </summary>
        private void Btn_DordadorSave_Click(object sender, EventArgs e)
        {
            Main Ma = (Main)System.Windows.Forms.Application.OpenForms["Main"];
            // Single quotes are doubled so the value stays inside the SQL literal: input a'b
            // becomes 'a''b'.
            string a = "update SystemSettings set string='" + Txt_stationname.Text.Replace("'", "''") + "' where Options='stationname'";
            int susscess=0;
            DataSet ds = Ma.DatabaseCmd(a, Ma.DatabasePath,false );
            // On an error the handler returns at once: no message box is shown, Main's fields keep
            // their old values, and the updates already run in this click are not undone here.
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            // The first cell of the "data" table is read as a count; only a value above zero adds
            // to susscess.
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess=susscess+1;
            }
            a = "update SystemSettings set string='" + Txt_DordadorURL.Text.Replace("'", "''") + "' where Options='DordadorURL'";
            ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            a = "update SystemSettings set string='" + Txt_DordadorStationid.Text.Replace("'", "''") + "' where Options='DordadorStationid'";
            ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false );
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            a = "update SystemSettings set string='" + Txt_DordadorUserName.Text.Replace("'", "''") + "' where Options='DordadorUserName'";
            ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false );
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            a = "update SystemSettings set string='" + Txt_DordadorPasswords.Text.Replace("'", "''") + "' where Options='DordadorPassword'";
            ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false );
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            // The flag is stored as the text "True" or "False", which is the form Upload_Load
            // converts back with Convert.ToBoolean.
            a = "update SystemSettings set bool='" + Chk_DordadorEnble.Checked.ToString() + "' where Options='DordadorEnble'";
            ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false );
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            // All six updates must have counted. If, say, the password update reports 0, the total
            // is 5, so the failure branch runs and Main keeps its old values even though the other
            // five rows were already changed.
            if (susscess==6)
            {
                NLog.Logger logger1 = NLog.LogManager.GetLogger("Trace_Nlog");
                logger1.Trace("保存科达云信息成功");
                // Copying onto the Main form makes the new values active in the running program
                // without rereading the table.
                Ma.DordadorURL = Txt_DordadorURL.Text;
                Ma.stationname = Txt_stationname.Text;
                Ma.DordadorStationid = Txt_DordadorStationid.Text;
                Ma.DordadorUserName = Txt_DordadorUserName.Text;
                Ma.DordadorPasswords = Txt_DordadorPasswords.Text;
                Ma.DordadorEnble = Chk_DordadorEnble.Checked;

                MessageBox.Show("保存成功");
            }
            else
            {
                NLog.Logger logger1 = NLog.LogManager.GetLogger("Trace_Nlog");
                logger1.Trace("保存科达云信息失败");
                MessageBox.Show("保存失败");
            }

        }

        /// <summary>
        /// Saves this group's station number, checkpoint number, lane number and three upload
        /// flags. It follows the same six-update count and the same early return on error as the
        /// other group's save.
        /// </summary>
        private void Btn_ZCSave_Click(object sender, EventArgs e)
        {
            Main Ma = (Main)System.Windows.Forms.Application.OpenForms["Main"];
            int susscess=0;
            // A new susscess count starts at zero for each click, so a failed earlier click
            // doesn't carry over.
            string a = "update SystemSettings set string='" + Txt_ZCstationid.Text.Replace("'", "''") + "' where Options='stationid'";
            DataSet ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false );
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            a = "update SystemSettings set string='" + Txt_ZCStationSite.Text.Replace("'", "''") + "' where Options='StationSite'";
            ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false );
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            a = "update SystemSettings set string='" + Txt_ZCLaneNum.Text.Replace("'", "''") + "' where Options='LaneNum'";
            ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            // Checkbox states go into the "bool" column as "True"/"False" text, so Upload_Load can
            // read them back.
            a = "update SystemSettings set bool='" + Chk_UpLoadData.Checked.ToString() + "' where Options='UpLoadData'";
            ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false );
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            a = "update SystemSettings set bool='" + Chk_UploadPicture.Checked.ToString() + "' where Options='UploadPicture'";
            ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false );
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            a = "update SystemSettings set bool='" + Chk_UploadVideo.Checked.ToString() + "' where Options='UploadVideo'";
            ds = Ma.DatabaseCmd(a, Ma.DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString()
                    + ds.Tables["Error"].Rows[0][1].ToString()
                    + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            if (Convert.ToInt32(ds.Tables["data"].Rows[0][0]) > 0)
            {
                susscess = susscess + 1;
            }
            // The upload flags on Main change only when all six updates counted, so a partial save
            // leaves the running program on its old settings.
            if (susscess ==6)
            {
                NLog.Logger logger1 = NLog.LogManager.GetLogger("Trace_Nlog");
                logger1.Trace("保存治超上传信息成功");
                Ma.stationid = Txt_ZCstationid.Text;
                Ma.StationSite = Txt_ZCStationSite.Text;
                Ma.LaneNum = Txt_ZCLaneNum.Text;
                Ma.IsUpLoadData=Chk_UpLoadData.Checked;
                Ma.IsUpLoadPicture = Chk_UploadPicture.Checked;
                Ma.IsUpLoadVideo = Chk_UploadVideo.Checked;

                MessageBox.Show("保存成功");
            }
            else
            {
                NLog.Logger logger1 = NLog.LogManager.GetLogger("Trace_Nlog");
                logger1.Trace("保存治超上传信息失败");
                MessageBox.Show("保存失败");
            }
        }

        /// <summary>
        /// Tests the URL held in the read-only box; the message shown depends only on the boolean
        /// that InterfaceEnble returns.
        /// </summary>
        private void Btn_ZCTryConnection_Click(object sender, EventArgs e)
        {
            Main Ma = (Main)System.Windows.Forms.Application.OpenForms["Main"];
            if (Ma.InterfaceEnble(Txt_ZCURL.Text))
            {
                MessageBox.Show("接口可用");
            }
            else
            {
                MessageBox.Show("接口不可用");
            }
        }

        private void Btn_DordadorTryConnection_Click(object sender, EventArgs e)
        {
            
        }
    }
}
