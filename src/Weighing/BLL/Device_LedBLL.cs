/*
 * Keeps the LED screen device table for the weighing program and builds the per-step display
 * layouts stored with each screen. One lazily created instance runs DataFix on construction to
 * normalise old rows. InitData, when login dog info exists, fills three shared text buffers by dog
 * version and seeds two default screens if the table is empty. Each seeded screen's three step
 * texts are split into stacked display areas by GetStepInfo and saved as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class Device_LedBLL : BaseDB<Device_LedEntity>, IConfigIO
    {
        /// <summary>
        /// The three buffers are shared by InitStepText, InsertT8 and InsertKd8000; the insert
        /// methods read them, so InitStepText must run first or the steps are saved empty.
        /// </summary>
        private StringBuilder txt1 = new StringBuilder();
        private StringBuilder txt2 = new StringBuilder();
        private StringBuilder txt3 = new StringBuilder();

        /// <summary>
        /// Private so that rows are only reached through Instance; DataFix runs once when that
        /// instance is built.
        /// </summary>
        private Device_LedBLL()
        {
            DataFix();
        }
        private static Device_LedBLL instance = null;
        private static readonly object lock_helper = new object();
        public static Device_LedBLL Instance
        {
            get
            {
                // Double-checked lock: the outer test skips locking after creation, and the inner
                // test stops two threads that both saw null from building two instances.
                if (instance == null)
                {
                    lock (lock_helper)
                    {
                        if (instance == null)
                        {
                            instance = new Device_LedBLL();
                        }
                    }

                }
                return instance;
            }
        }
        public IEnumerable<Device_LedEntity> GetTrafficLightLeds()
        {
            // Filters the cached rows, not a fresh query, keeping screens whose model is listed in
            // DeviceManager.TrafficLightLedModels.
            return ListCache.Where(row => DeviceManager.TrafficLightLedModels.Contains(row.F_Model));
        }

        /// <summary>
        /// Removes every row of the table, with no WHERE clause.
        /// </summary>
        public override string DeleteSql()
        {
            return "DELETE FROM T_DEVICE_LED";
        }
        public int InsertT8()
        {
            Device_LedEntity model = new Device_LedEntity();
            model.F_ScrrenName = "T8单屏交通灯";
            model.F_Enable = false;
            model.F_Model = "T8单屏交通灯";
            model.F_IP = "192.168.0.111";
            model.F_Width = 96;
            model.F_Height = 48;
            model.F_FontName = "黑体";
            model.F_FontSize = 9;

            model.F_Step1Text = txt1.ToString();
            model.F_Step2Text = txt2.ToString();
            model.F_Step3Text = txt3.ToString();

            // Marked not customized, unlike old rows with a NULL flag, which DataFix sets to 1.
            model.IsCustomized = false;

            // Each step is stored as a JSON list of areas computed from the screen size and font
            // set just above, so those fields must be filled first.
            model.F_Step1Config = Json.ToJson(GetStepInfo(model, model.F_Step1Text), DateTimeHelper.FullDateTimeFormatString);
            model.F_Step2Config = Json.ToJson(GetStepInfo(model, model.F_Step2Text), DateTimeHelper.FullDateTimeFormatString);
            model.F_Step3Config = Json.ToJson(GetStepInfo(model, model.F_Step3Text), DateTimeHelper.FullDateTimeFormatString);

            return db.Insert(model);
        }
        /// <summary>
        /// kd8000
        /// </summary>
        /// <returns></returns>
        public int InsertKd8000()
        {
            Device_LedEntity model = new Device_LedEntity();
            model.F_ScrrenName = "KD8000单屏交通灯";
            model.F_Enable = false;
            model.F_Model = "KD8000单屏交通灯";
            model.F_Width = 96;
            model.F_Height = 48;
            model.F_FontSize = 9;
            model.F_ComName = "COM1";

            // This field holds a TCP/IP host and port text instead of a baud number for this
            // model.
            model.F_BaudRate = "TCP/IP(10.10.100.254:10001)";
            model.F_Step1Text = txt1.ToString();
            model.F_Step2Text = txt2.ToString();
            model.F_Step3Text = txt3.ToString();

            model.IsCustomized = false;

            model.F_Step1Config = Json.ToJson(GetStepInfo(model, model.F_Step1Text), DateTimeHelper.FullDateTimeFormatString);
            model.F_Step2Config = Json.ToJson(GetStepInfo(model, model.F_Step2Text), DateTimeHelper.FullDateTimeFormatString);
            model.F_Step3Config = Json.ToJson(GetStepInfo(model, model.F_Step3Text), DateTimeHelper.FullDateTimeFormatString);

            return db.Insert(model);
        }

        private void InitStepText()
        {
            // The two text sets differ only in the first step's first line and the second step's
            // last line; each block starts with the "[csh]" marker that GetStepInfo splits on.
            if (UserLoginManager.CurrentDogInfo.dogVerType == DogVerType.DogVerTypeLpr)
            {
                txt1.AppendLine("[csh]");
                txt1.AppendLine("欢迎光临");
                txt1.AppendLine("请停稳");
                txt1.AppendLine("请刷卡");

                txt2.AppendLine("[csh]");
                txt2.AppendLine("请刷卡");
                txt2.AppendLine("称重中");
                txt2.AppendLine("远离");

                txt3.AppendLine("[csh]");
                txt3.AppendLine("^年^月^日");
                txt3.AppendLine("重量kg^(1)^(0)");
                txt3.AppendLine("请停稳");
            }
            else
            {
                txt1.AppendLine("[csh]");
                txt1.AppendLine("此处车牌");
                txt1.AppendLine("请停稳");
                txt1.AppendLine("请刷卡");

                txt2.AppendLine("[csh]");
                txt2.AppendLine("请刷卡");
                txt2.AppendLine("称重中");
                txt2.AppendLine("请刷卡");

                txt3.AppendLine("[csh]");
                txt3.AppendLine("^年^月^日");
                txt3.AppendLine("重量kg^(1)^(0)");
                txt3.AppendLine("请停稳");
            }
        }

        [Execute]
        public void InitData()
        {
            // Without dog info, no texts are built and nothing is seeded.
            if (UserLoginManager.CurrentDogInfo != null)
            {
                InitStepText();
                // Default screens are inserted only when the table has no rows, so existing
                // configuration is left alone.
                if (GetList().Count == 0)
                {
                    InsertT8();
                    InsertKd8000();
                }
            }
        }

        public List<AreaModel> GetStepInfo(Device_LedEntity model, string stepText)
        {
            // Text before the first "[csh]" becomes its own item; for a step text starting with
            // the marker, the first item is an empty string and the rest is the second item,
            // giving two areas.
            List<string> list = stepText.Split(new string[] { "[csh]" }, StringSplitOptions.None).ToList();
            AreaModel areaModel;
            int AreaId;

            List<AreaModel> datalist = new List<AreaModel>();
            AreaId = 1;
            int Width = model.F_Width;
            int Height = model.F_Height;
            int FontSize = model.F_FontSize;
            int StepNUm = list.Count;
            foreach (string item in list)
            {
                areaModel = new AreaModel();
                areaModel.AreaId = AreaId;
                areaModel.FontSize = FontSize;
                areaModel.Width = Width;
                // Integer division of the screen height by the item count; a 48-pixel screen with
                // 2 items gives areas 24 high, and with 5 items gives 9 and leaves 3 unused.
                areaModel.Height = (Height / StepNUm);
                areaModel.PointX = 0;
                // Areas are stacked top to bottom with no gap: with height 24, area 1 starts at Y
                // 0 and area 2 at Y 24.
                areaModel.PointY = areaModel.Height * (AreaId - 1);
                areaModel.AreaText = item;
                datalist.Add(areaModel);
                AreaId++;
            }

            return datalist;
        }

        public int UpdateAreaConfig(int id, string areaJson)
        {
            string sql = "UPDATE " + TableName + " SET F_StepConfig = @2 WHERE F_Id = @1";
            return Execute(sql, id, areaJson);
        }

        /// <summary>
        /// 数据修正
        /// </summary>
        public void DataFix()
        {
            try
            {
                // Run in order on every construction; each update only touches rows still matching
                // its condition, so repeated runs change nothing more.
                string sql = "UPDATE " + TableName + " SET IsCustomized = 1 WHERE IsCustomized IS NULL ";
                Execute(sql);

                // Empty or whitespace baud rates fall back to 9600.
                sql = "UPDATE " + TableName + " SET F_BaudRate='9600' WHERE F_BaudRate IS NULL OR TRIM(F_BaudRate)='' ";
                Execute(sql);

                sql = "UPDATE " + TableName + " SET F_ModWay = 'led_pre_sec' WHERE F_ModWay<>'led_pre_sec' AND F_Id={0} ";
                Execute(sql);
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
        }

    }
}
