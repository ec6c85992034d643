/*
 * Keeps dated daily copies of the SQLite databases, prunes old ones, and launches the startup
 * task. RunStartingTask queues StartingTask on the thread pool and returns without waiting.
 * LocalDBBackup copies db1 on every call, and db2A only for a local database, into \Data\Backup
 * with a yyyyMMdd suffix, skipping a day already copied. It then deletes copies of either database
 * that are more than ten days old.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Weighing
{
    public static partial class Maintenance
    {
        public static void RunStartingTask()
        {
            Task.Run(StartingTask);
        }

        public static void LocalDBBackup()
        {
            bool isLocalDb = DatabaseHelper.DbType == DatabaseType.Local;
            // The paths start with a backslash, so they resolve against the root of the current
            // drive.
            string dataDir = "\\Data";
            string backupDir = dataDir + "\\Backup";
            string db1Path = dataDir + "\\db1.sqlite3";
            string db2APath = dataDir + "\\db2A.sqlite3";
            try
            {
                if (!Directory.Exists(backupDir))
                {
                    Directory.CreateDirectory(backupDir);
                }

                if (Directory.Exists(backupDir))
                {
                    string backupDay = DateTime.Today.ToString("yyyyMMdd");
                    string db1BackupPath = backupDir + "\\db1_" + backupDay + ".sqlite3";
                    // An existing copy for today is kept, so repeated calls on one day copy each
                    // database at most once.
                    if (!File.Exists(db1BackupPath))
                    {
                        File.Copy(db1Path, db1BackupPath);
                    }

                    string db2ABackupPath = backupDir + "\\db2A_" + backupDay + ".sqlite3";
                    if (!File.Exists(db2ABackupPath) && isLocalDb)
                    {
                        File.Copy(db2APath, db2ABackupPath);
                    }

                    List<string> files = FileHelper.GetFiles(backupDir, "db1_*.sqlite3", SearchOption.TopDirectoryOnly).ToList();
                    files = files.Where((string e) => true).ToList();
                    if (files != null || files.Count > 10)
                    {
                        for (int i = 0; i < files.Count; i++)
                        {
                            int num = files[i].IndexOf('_') + 1;
                            // The eight characters after the first underscore in the path are
                            // parsed as the date. A copy 11 days old gives TotalDays 11 and is
                            // deleted, a copy exactly 10 days old is kept, and names that fail to
                            // parse are left alone.
                            if (DateTime.TryParseExact(files[i].Substring(num, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var result) && (DateTime.Today - result).TotalDays > 10.0)
                            {
                                File.Delete(files[i]);
                            }
                        }
                    }

                    files = FileHelper.GetFiles(backupDir, "db2A_*.sqlite3", SearchOption.TopDirectoryOnly).ToList();
                    files = files.Where((string e) => e.Length >= 20).ToList();
                    if (files != null || files.Count > 10)
                    {
                        for (int j = 0; j < files.Count; j++)
                        {
                            int num2 = files[j].IndexOf('_') + 1;
                            if (DateTime.TryParseExact(files[j].Substring(num2, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var result2) && (DateTime.Today - result2).TotalDays > 10.0)
                            {
                                File.Delete(files[j]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing source file in File.Copy, ends the run after
                // logging, so the later copies and the pruning are skipped.
                LogHelper.Error(ex.Message);
            }
        }
    }
}
