using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Quartz;
using Quartz.Impl;
using SydaDor.Common;

namespace SydaDor.Scheduler
{
    /// <summary>
    /// 任务调度 (Quartz): one scheduler for the program; jobs come from ScheduleModel rows.
    /// </summary>
    public class SchedulerHelper
    {
        private static readonly SchedulerHelper instance = new SchedulerHelper();
        private IScheduler scheduler;

        public static SchedulerHelper Instance => instance;

        private async Task<IScheduler> GetSchedulerAsync()
        {
            if (scheduler == null || scheduler.IsShutdown)
            {
                scheduler = await new StdSchedulerFactory().GetScheduler();
            }
            return scheduler;
        }

        /// <summary>
        /// 开启调度器
        /// </summary>
        public async Task<bool> StartScheduleAsync()
        {
            var sched = await GetSchedulerAsync();
            if (!sched.IsStarted)
            {
                await sched.Start();
                LogHelper.Info("任务调度器已启动");
            }
            return sched.IsStarted;
        }

        /// <summary>
        /// 停止调度器
        /// </summary>
        public async Task<bool> StopScheduleAsync()
        {
            if (scheduler != null && !scheduler.IsShutdown)
            {
                await scheduler.Shutdown(false);
                LogHelper.Info("任务调度器已停止");
            }
            return true;
        }

        /// <summary>
        /// 暂停全部任务
        /// </summary>
        public async Task PauseAllAsync()
        {
            await (await GetSchedulerAsync()).PauseAll();
        }

        /// <summary>
        /// 恢复全部任务
        /// </summary>
        public async Task ResumeAllAsync()
        {
            await (await GetSchedulerAsync()).ResumeAll();
        }

        /// <summary>
        /// 添加任务 (a job of the same group and name is replaced); jobData goes into the job's JobDataMap
        /// </summary>
        public async Task<ResultModel> AddScheduleJobAsync(ScheduleModel model, IDictionary<string, object> jobData = null)
        {
            try
            {
                Type jobType = GetJobType(model);
                if (jobType == null)
                {
                    return Result(ResultType.Error, $"未找到任务：{model.Assembly}");
                }
                ITrigger trigger = CreateTrigger(model);
                if (trigger == null)
                {
                    return Result(ResultType.Error, $"Cron表达式不正确：{model.Cron}");
                }
                var sched = await GetSchedulerAsync();
                var jobKey = new JobKey(model.JobName, model.JobGroup);
                if (await sched.CheckExists(jobKey))
                {
                    await sched.DeleteJob(jobKey);
                }
                IJobDetail job = JobBuilder.Create(jobType)
                    .WithIdentity(jobKey)
                    .WithDescription(model.Description)
                    .Build();
                if (jobData != null)
                {
                    foreach (var item in jobData)
                    {
                        job.JobDataMap.Put(item.Key, item.Value);
                    }
                }
                await sched.ScheduleJob(job, trigger);
                return Result(ResultType.Success, $"添加任务成功：{model.JobName}");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"添加任务{model.JobName}失败：", ex);
                return Result(ResultType.Error, ex.Message);
            }
        }

        /// <summary>
        /// 暂停任务，isDelete时删除任务
        /// </summary>
        public async Task<ResultModel> StopOrDelScheduleJobAsync(string jobGroup, string jobName, bool isDelete = false)
        {
            try
            {
                var sched = await GetSchedulerAsync();
                var jobKey = new JobKey(jobName, jobGroup);
                if (!await sched.CheckExists(jobKey))
                {
                    return Result(ResultType.Error, $"任务不存在：{jobName}");
                }
                if (isDelete)
                {
                    await sched.DeleteJob(jobKey);
                    return Result(ResultType.Success, $"删除任务成功：{jobName}");
                }
                await sched.PauseJob(jobKey);
                return Result(ResultType.Success, $"停止任务成功：{jobName}");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"停止任务{jobName}失败：", ex);
                return Result(ResultType.Error, ex.Message);
            }
        }

        /// <summary>
        /// 程序集任务: Assembly is the job type's full name, or a dll beside the program whose first IJob type runs.
        /// Other job types have no job class.
        /// </summary>
        private static Type GetJobType(ScheduleModel model)
        {
            if (model.JobType != JobTypeEnum.Assembly && model.JobType != JobTypeEnum.MyTask || model.Assembly.IsEmpty())
            {
                return null;
            }
            if (model.Assembly.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, model.Assembly);
                if (!File.Exists(file))
                {
                    return null;
                }
                return System.Reflection.Assembly.LoadFrom(file).GetTypes()
                    .FirstOrDefault(t => typeof(IJob).IsAssignableFrom(t) && !t.IsAbstract);
            }
            return AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(model.Assembly, false))
                .FirstOrDefault(t => t != null && typeof(IJob).IsAssignableFrom(t) && !t.IsAbstract);
        }

        private static ITrigger CreateTrigger(ScheduleModel model)
        {
            var builder = TriggerBuilder.Create()
                .WithIdentity(model.JobName, model.JobGroup)
                .StartAt(model.BeginTime)
                .EndAt(model.EndTime);
            if (model.TriggerType == TriggerTypeEnum.Simple)
            {
                return builder.WithSimpleSchedule(x =>
                {
                    x.WithIntervalInSeconds(model.IntervalSecond);
                    if (model.RunTimes > 0)
                    {
                        x.WithRepeatCount(model.RunTimes.Value - 1);
                    }
                    else
                    {
                        x.RepeatForever();
                    }
                }).Build();
            }
            if (!CronExpression.IsValidExpression(model.Cron ?? string.Empty))
            {
                return null;
            }
            return builder.WithCronSchedule(model.Cron).Build();
        }

        private static ResultModel Result(ResultType type, string message)
        {
            return new ResultModel { Type = type, Message = message };
        }
    }
}
