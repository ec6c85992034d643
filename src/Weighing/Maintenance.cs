/*
 * Housekeeping for the weighing database. It moves records older than a cutoff out of three
 * tables, and copies the local database file into a dated backup folder while pruning old copies.
 * Backup computes a cutoff N months back and, for each table descriptor, fetches matching records
 * and passes them to that table's business object, all under one static lock. LocalDBBackup makes
 * at most one copy per day and only prunes once more than thirty copies have built up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Threading.Tasks;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// 数据库维护
    /// </summary>
    public static partial class Maintenance
    {
        public static void RunStartingTask()
        {
            Task.Run(() =>
            {
            });
        }
        /// <summary>
        /// Shared by every Backup call, so one table's fetch and backup run as a single step that
        /// another caller cannot interleave with.
        /// </summary>
        private static readonly object syncHelper = new object();
        /// <summary>
        /// 备份数据
        /// </summary>
        public static void Backup()
        {
            var options = SysOptions.Instance;
            //是否开启备份功能
            if (!options.IsBackupWeighingData)
                return;
            LogHelper.Trace("开始备份数据");
            //计算需要备份的数据
            DateTime firstBuyDay = DateTime.Now;
            // For example, with BackupWeighingMonth set to 3, a run in month 6 gives a cutoff on
            // the same day of month 3. AddMonths clamps the day to the target month's length, so
            // the 31st becomes the 30th in a 30-day month.
            firstBuyDay = firstBuyDay.AddMonths((options.BackupWeighingMonth) * -1);//当前往前推N个月的数据需要备份
            // Only the day is kept, in yyyy-MM-dd form, and this string is the cutoff passed to
            // both GetRecordList and each Backup call.
            var date = firstBuyDay.ToString("yyyy-MM-dd");//需要备份的日期
            //读取备份的数据，
            List<BackupModel> models = new List<BackupModel>();
            // Each descriptor names a table, its key column and the date column that is compared
            // with the cutoff; car_plan and order_info both use order_id as their key.
            models.Add(new BackupModel { TableName = "weight_information", KeyName = "weight_information_id", DateField = "weightDate" });
            models.Add(new BackupModel { TableName = "car_plan", KeyName = "order_id", DateField = "time" });
            models.Add(new BackupModel { TableName = "order_info", KeyName = "order_id", DateField = "time" });
            foreach (var item in models)
            {
                lock (syncHelper)
                {
                    // Records for every table are fetched through weight_informationBLL, with the
                    // descriptor selecting the table; only the backup step goes to the table's own
                    // business object.
                    var pairs = weight_informationBLL.Instance.GetRecordList(item, date);
                    if (pairs.Count > 0)
                    {
                        // A table name not listed here is fetched but never backed up.
                        switch (item.TableName)
                        {
                            case "weight_information":
                                weight_informationBLL.Instance.Backup(item, pairs, date);
                                break;
                            case "car_plan":
                                car_planBLL.Instance.Backup(item, pairs, date);
                                break;
                            case "order_info":
                                order_infoBLL.Instance.Backup(item, pairs, date);
                                break;
                        }
                    }
                }
            }
        }

        private static void LocalInitial()
        {
            var path = new List<string>();
            foreach (var item in path)
            {
                FileHelper.CreateDirectory(item);
            }
        }

        /// <summary>
        /// 本地数据库文件备份
        /// </summary>
        public static void LocalDBBackup()
        {
            List<string> files;
            string backupPath;
            int i, j;

            string date;
            const int backupNumb = 30;
            // On SQL Server the copied data file gets an .mdf suffix and a log file is copied too;
            // otherwise only the .db file is copied.
            bool iSql = DatabaseHelper.DbType == DatabaseType.SqlServer;

            string sourceFilePath = @"DB/Weighing.db";
            backupPath = @"DB/Backup";
            string sourceMdbFilePath = iSql ? sourceFilePath + ".mdf" : sourceFilePath;
            string sourceLdbFilePath = sourceFilePath + "_log.ldf";
            try
            {
                if (!System.IO.Directory.Exists(backupPath))
                {
                    System.IO.Directory.CreateDirectory(backupPath);
                }
                // Checks again after creating the folder and returns quietly if it still does not
                // exist.
                if (!System.IO.Directory.Exists(backupPath))
                {
                    return;
                }
                date = DateTime.Today.ToString("yyyyMMdd");
                // The day's date in the file name limits copying to once per day, because a second
                // run on the same day finds the file and skips it. The copy always ends in .db,
                // even when an .mdf file is the source.
                string filename = backupPath + @"\Weighing_" + date + ".db";
                //备份
                if (!System.IO.File.Exists(filename))
                {
                    // If the source database file is missing, this throws and the catch skips the rest
                    // of the method, including the clean-up.
                    System.IO.File.Copy(sourceMdbFilePath, filename);
                }
                string logFilename = backupPath + @"\Weighing_" + date + "_log.ldf";
                // The single & evaluates both sides, and the log file is copied only on SQL Server
                // and only when today's log copy is missing.
                if (!System.IO.File.Exists(logFilename) & iSql)
                {
                    System.IO.File.Copy(sourceLdbFilePath, logFilename);
                }

                int bakupNumb = backupNumb;
                //清除备份 .db
                files = FileHelper.GetFiles(backupPath, "*.db", System.IO.SearchOption.TopDirectoryOnly).ToList<string>();
                files = files.Where(a => a.Contains("Weighing")).ToList<string>();
                // Pruning starts only when more than 30 matching files exist, and then deletes
                // every copy dated more than 10 days back. For example, 31 daily copies aged 0 to
                // 30 days lose the 20 aged 11 to 30, leaving 11 until the count passes 30 again.
                if (files?.Count > bakupNumb)
                {
                    for (i = 0; i < files.Count; i++)
                    {
                        // The date is read from the 8 characters after the first underscore of the
                        // full path, matching the Weighing_yyyyMMdd pattern; files whose text
                        // there is not a valid date are left in place.
                        int index = files[i].IndexOf('_') + 1;
                        if (DateTime.TryParseExact(files[i].Substring(index, 8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime dt1))
                        {
                            TimeSpan sp = DateTime.Today.Subtract(dt1);
                            if (sp.TotalDays > 10) //删除超过10天的文件
                            {
                                System.IO.File.Delete(files[i]);
                            }
                        }
                    }
                }
                //清除备份 .ldf
                files = FileHelper.GetFiles(backupPath, "*.ldf", System.IO.SearchOption.TopDirectoryOnly).ToList<string>();
                // .ldf copies are counted and pruned separately from the .db copies, under the
                // same 30-file and 10-day rule.
                files = files.Where(a => a.Contains("Weighing")).ToList<string>();
                if (files?.Count > bakupNumb)
                {
                    for (j = 0; j < files.Count; j++)
                    {
                        int index = files[j].IndexOf('_') + 1;
                        if (DateTime.TryParseExact(files[j].Substring(index, 8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime dt1))
                        {
                            TimeSpan sp = DateTime.Today.Subtract(dt1);
                            if (sp.TotalDays > 10) //删除超过10天的文件
                            {
                                System.IO.File.Delete(files[j]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and any failure stops the remaining copy and prune
                // steps.
                LogHelper.Error(ex.Message);
            }
        }
    }
}
