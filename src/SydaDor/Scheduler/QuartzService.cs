/*
 * Starts the shared scheduler, then reads every task row whose F_Status is 1 and adds each one as
 * a cron-triggered job. After that it adds a fixed job that runs every 60 seconds and is loaded
 * from an assembly file. Each add result is written to the debug log, and a failed add does not
 * stop the rest. Stop, Pause and Resume pass straight through to the same scheduler singleton, and
 * OpenForm shows a modal form. Because the scheduler methods are async void, callers get control
 * back before the awaited work has finished.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SydaDor.Plugin;
using SydaDor.Scheduler;
using SydaDor.Scheduler.BLL;
using Weighing;
using Weighing.Comm;
using ResultType = SydaDor.Common.ResultType;

namespace SydaDor.Scheduler
{
    /// <summary>
    /// 定时任务调度（Quartz）
    /// </summary>
    public class QuartzService : IService
    {
        public QuartzService()
        {

        }

        /// <summary>
        /// 模块名称
        /// </summary>
        /// <returns></returns>
        public string GetServiceName()
        {
            return "定时任务调度（Quartz）";
        }

        /// <summary>
        /// 模块开始时执行
        /// </summary>
        public async void Start()
        {
            // 启动调度器
            await SchedulerHelper.Instance.StartScheduleAsync();

            // 添加初始化时启动的任务
            var taskList = Sys_TaskBLL.Instance.GetList(x => x.F_Status == 1);
            // When GetList returns null, taskList?.Count is null, and string.Format renders it as
            // an empty count.
            LogHelper.Debug(string.Format("自动启动Job数：{0}", taskList?.Count));

            // A null list from GetList and an empty one both skip the loop below; the sync job
            // is added either way.
            if (taskList?.Count > 0)
            foreach (var task in taskList)
            {
                ScheduleModel model = new ScheduleModel();
                model.JobName = task.F_JobName;
                model.JobGroup = task.F_JobGroup;
                // Stored tasks always get a cron trigger, so F_Cron alone sets their timing, and
                // BeginTime, IntervalSecond and RunTimes keep the model defaults of now, 3 and
                // null.
                model.TriggerType = TriggerTypeEnum.Cron;
                model.Cron = task.F_Cron;
                model.JobType = EnumHelper.GetEnumModel<JobTypeEnum>(task.F_JobType);
                model.Assembly = task.F_Assembly;

                // 1.添加任务信息到调度器
                var result = await SchedulerHelper.Instance.AddScheduleJobAsync(model);
                // A failed add is only logged, and the loop goes on with the next task.
                if (result.Type == ResultType.Success)
                {
                    // 新增成功，开始调度
                    LogHelper.Debug($"开始调度成功：{model.JobName}");
                }
                else
                {
                    LogHelper.Debug($"调度任务{model.JobName}失败：{result.Message}");
                }
            }

            // 添加一个在线心跳调度
            ScheduleModel heartModel = new ScheduleModel();
            heartModel.JobName = "任务同步";
            heartModel.JobGroup = "任务同步";
            heartModel.TriggerType = TriggerTypeEnum.Simple;
            heartModel.RunTimes = 0;
            // This overrides the model's 3-second default.
            heartModel.IntervalSecond = 60;
            heartModel.JobType = JobTypeEnum.Assembly;
            // This job's type and file name are fixed here instead of being read from the task
            // table.
            heartModel.Assembly = "SydaDor.Scheduler.HeartJob.dll";

            // 1.添加任务信息到调度器
            var res = await SchedulerHelper.Instance.AddScheduleJobAsync(heartModel);
            if (res.Type == ResultType.Success)
            {
                // 新增成功，开始调度
                LogHelper.Debug($"开始调度成功：{heartModel.JobName}");
            }
            else
            {
                LogHelper.Debug($"调度任务{heartModel.JobName}失败：{res.Message}");
            }
        }

        /// <summary>
        /// 模块退出时执行
        /// </summary>
        public async void Stop()
        {
            // This acts on the whole shared scheduler, so every job is affected and not only the
            // ones added by Start.
            await SchedulerHelper.Instance.StopScheduleAsync();
        }

        /// <summary>
        /// 打开模块界面
        /// </summary>
        public void OpenForm()
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it after the dialog returns.
            using (TaskForm taskForm = new TaskForm())
            {
                taskForm.ShowDialog();
            }
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public async void Pause()
        {
            await SchedulerHelper.Instance.PauseAllAsync();
        }

        /// <summary>
        /// 恢复
        /// </summary>
        public async void Resume()
        {
            await SchedulerHelper.Instance.ResumeAllAsync();
        }
    }
}
