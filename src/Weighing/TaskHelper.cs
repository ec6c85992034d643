/*
 * Keeps the scheduler's task table in step with the system options, and starts a Quartz scheduler
 * with a demo job. LoadTask reads every stored task once, then, for each enabled feature, finds
 * that feature's job row by its assembly name and either re-enables it or builds a new row on a
 * 20-second cron. All new rows are inserted in one batch at the end. When the BRIDATIX instrument
 * is used it also registers the sensor IP with DeviceHelper, which builds that singleton and its
 * IP list on first use. Start runs separately and schedules DemoJob on its own trigger.
 */
using SydaDor.Scheduler;
using SydaDor.Scheduler.BLL;
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Weighing.BLL;
using Weighing.Comm;

namespace Weighing
{
    public class TaskHelper
    {
        public static TaskHelper Instance
        {
            get
            {
                // Creation is delegated to the generic Instance<TaskHelper>.Create helper.
                return BLL.Instance<TaskHelper>.Create();
            }
        }

        SysOptions opt = SysOptions.Instance;

        /// <summary>
        /// For each enabled option, creates the task row if it is missing or re-enables it
        /// otherwise. New rows are inserted together at the end. Turning an option off does not
        /// disable an existing row.
        /// </summary>
        public void LoadTask()
        {
            // Read once, so every lookup below sees the table as it was before this call. Each
            // assembly name is checked only once per call, so one call never queues two rows for
            // the same job.
            var list = Sys_TaskBLL.Instance.GetList();

            // Only rows that do not exist yet go here. Re-enabled rows are updated in place.
            List<Sys_TaskEntity> model = new List<Sys_TaskEntity>();

            if (opt.IsTaoyiEnabled || opt.IsBRIDATIXInstrument)
            {
                // Tasks are found by F_Assembly, which must equal the job's full type name.
                var n = list.FirstOrDefault(t => t.F_Assembly == "Weighing.AlarmJob");

                // The cron "0/20 * * * * ?" has a seconds field, so it fires at seconds 0, 20 and
                // 40 of every minute.
                if (n == null)
                {
                    n = new Sys_TaskEntity
                    {
                        F_Assembly = "Weighing.AlarmJob",
                        F_Cron = "0/20 * * * * ?",
                        F_JobType = "程序集",
                        F_JobName = "逃逸数据上传",
                        F_JobGroup = "逃逸",
                        F_Status = 1
                    };
                    n.Create();
                    model.Add(n);
                }
                else
                {
                    // Called whenever the option is on, even if the row is already enabled.
                    Sys_TaskBLL.Instance.SetEnable(n.F_Id);
                }
            }

            //2022-12-12 治超数据上传
            if (opt.IsUpLoadData && opt.CzUploadPlatform == "海康威视治超平台")
            {
                // Created only when data upload is on and the platform setting matches this exact
                // name.
                var n = list.FirstOrDefault(t => t.F_Assembly == "Weighing.Pribera.HeartbeatByOverload");
                if (n == null)
                {
                    n = new Sys_TaskEntity
                    {
                        F_Assembly = "Weighing.Pribera.HeartbeatByOverload",
                        F_Cron = "0/20 * * * * ?",
                        F_JobType = "程序集",
                        F_JobName = "海康威视治超平台-治",
                        F_JobGroup = "心跳",
                        F_Status = 1
                    };
                    n.Create();
                    model.Add(n);
                }
                else
                {
                    Sys_TaskBLL.Instance.SetEnable(n.F_Id);
                }
            }

            // Adds the sensor IP to the ping list. Insert ignores an empty IP.
            if(opt.IsBRIDATIXInstrument)
            {
                DeviceHelper.Instance.Insert(opt.SensorIp, "传感器");
            }

            // Both options must be on: the BRIDATIX instrument and weight exception alarms.
            if (opt.IsBRIDATIXInstrument && opt.WeightExceptionAlarm)
            {
                var item = list.FirstOrDefault(t => t.F_Assembly == "Weighing.DeviceInfoJob");
                if (item == null)
                {
                    item = new Sys_TaskEntity
                    {
                        F_Assembly = "Weighing.DeviceInfoJob",
                        F_Cron = "0/20 * * * * ?",
                        F_JobType = "程序集",
                        F_JobName = "设备信息上传",
                        F_JobGroup = "设备信息",
                        F_Status = 1
                    };
                    item.Create();
                    model.Add(item);
                }
                else
                {
                    Sys_TaskBLL.Instance.SetEnable(item.F_Id);
                }
                
            }

            //2022-11-04备份数据
            if (opt.IsBackupWeighingData)
            {
                // The backup job uses the same 20-second cron as the other tasks.
                var item = list.FirstOrDefault(t => t.F_Assembly == "Weighing.BackupJob");
                if (item == null)
                {
                    item = new Sys_TaskEntity
                    {
                        F_Assembly = "Weighing.BackupJob",
                        F_Cron = "0/20 * * * * ?",
                        F_JobType = "程序集",
                        F_JobName = "备份数据",
                        F_JobGroup = "备份数据",
                        F_Status = 1
                    };
                    item.Create();
                    model.Add(item);
                }
                else
                {
                    Sys_TaskBLL.Instance.SetEnable(item.F_Id);
                }

            }

            //2023-1-4鹤区位单位上传
            if (opt.IsRegionUpload)
            {
                // This row names RegionUploadJob, so its type name must stay
                // Weighing.RegionUploadJob for the lookup and the job to match.
                var item = list.FirstOrDefault(t => t.F_Assembly == "Weighing.RegionUploadJob");
                if (item == null)
                {
                    item = new Sys_TaskEntity
                    {
                        F_Assembly = "Weighing.RegionUploadJob",
                        F_Cron = "0/20 * * * * ?",
                        F_JobType = "程序集",
                        F_JobName = "鹤区位上传",
                        F_JobGroup = "鹤区位上传",
                        F_Status = 1
                    };
                    item.Create();
                    model.Add(item);
                }
                else
                {
                    Sys_TaskBLL.Instance.SetEnable(item.F_Id);
                }

            }
            if (opt.DordadorEnable)
            {
                // The ping job depends only on DordadorEnable. DeviceHelper.CheckOnline still
                // checks its own upload flag and station id.
                var item = list.FirstOrDefault(t => t.F_Assembly == "Weighing.PingJob");
                if (item == null)
                {
                    item = new Sys_TaskEntity
                    {
                        F_Assembly = "Weighing.PingJob",
                        F_Cron = "0/20 * * * * ?",
                        F_JobType = "程序集",
                        F_JobName = "Ping",
                        F_JobGroup = "Ping",
                        F_Status = 1
                    };
                    item.Create();
                    model.Add(item);
                }
                else
                {
                    Sys_TaskBLL.Instance.SetEnable(item.F_Id);
                }

            }

            // The insert is skipped when no row is new, so a call where every task already exists
            // only re-enables them.
            if (model.Count > 0)
            {
                Sys_TaskBLL.Instance.InsertByList(model);
            }
        }

        /// <summary>
        /// Only myTrigger is scheduled, firing every 5 seconds from second 0. The other two
        /// triggers are built but not used.
        /// </summary>
        public async Task Start()
        {

            // Quartz's default scheduler is started before any job is scheduled.
            IScheduler scheduler = await StdSchedulerFactory.GetDefaultScheduler();
            await scheduler.Start();

            // No identity is given, so Quartz generates a unique key for the job.
            IJobDetail job = JobBuilder.Create<DemoJob>().Build();

            ITrigger trigger = TriggerBuilder.Create()
                .WithDailyTimeIntervalSchedule
                  (s =>
                     s.WithIntervalInHours(24)
                    .OnEveryDay()
                    .StartingDailyAt(TimeOfDay.HourAndMinuteOfDay(0, 0))
                  )
                .Build();
            // This simple trigger would repeat every 5 seconds under the name trigger1 in group1.
            ITrigger triggerTest = TriggerBuilder.Create()
              .WithIdentity("trigger1", "group1")
              .WithSimpleSchedule(x => x.WithIntervalInSeconds(5).RepeatForever())
           .Build();
            //按时间间隔调度
            ITrigger myTrigger = TriggerBuilder.Create()
                .WithCronSchedule("0/5 * * * * ?")//从00秒开始执行，触发执行5s后再执行
                .Build();

            // Tell quartz to schedule the job using our trigger
            await scheduler.ScheduleJob(job, myTrigger);
        }
    }
}
