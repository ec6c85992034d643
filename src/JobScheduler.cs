/*
 * Builds the process's background schedule from configuration. Five cron strings are read from
 * settings when GetInstance first creates the singleton. StartScheduledJobs replaces any invalid
 * cron string with a fallback, then checks option flags to decide which Start methods to call. The
 * upload job also depends on a blocking HTTP probe. Each Start method gets the shared scheduler by
 * name, starts it and adds one job with one cron trigger, catching and logging its own errors so
 * that one failing job does not stop the others.
 */
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using Weighing;

/// <summary>
/// Process-wide singleton that schedules every background job on a single named Quartz scheduler.
/// </summary>
public sealed class JobScheduler
{
    /// <summary>
    /// Read by StartScheduledJobs for the enable flags, the upload URL, the sensor IP, and by
    /// StartHeartbeatJob for the heartbeat cron.
    /// </summary>
    private SysOptions options = Weighing.OptionsHelper.Options;
    /// <summary>
    /// Passed to every StdSchedulerFactory, which is what makes all Start methods resolve to one
    /// scheduler.
    /// </summary>
    private string schedulerName = StringResources.gwx(1031705532);
    /// <summary>
    /// The five cron fields are read once, when GetInstance constructs the singleton; they are not
    /// readonly because StartScheduledJobs may overwrite them with fallbacks.
    /// </summary>
    private string cronDordador = StringDecryptor.Instance().GetSettingValue(StringResources.gwx(1031560667));
    private string cronLock = StringDecryptor.Instance().GetSettingValue(StringResources.gwx(1031560640));
    private string cronAlarm = StringDecryptor.Instance().GetSettingValue(StringResources.gwx(1031560630));
    private string cronDataSync = StringDecryptor.Instance().GetSettingValue(StringResources.gwx(1031560606));
    private string cronUpload = StringDecryptor.Instance().GetSettingValue(StringResources.gwx(1031560582));
    /// <summary>
    /// Assigned only inside GetInstance while holding syncRoot.
    /// </summary>
    private static JobScheduler instance = null;
    private static readonly object syncRoot = new object();

    /// <summary>
    /// Private, so the only way to obtain an instance is GetInstance.
    /// </summary>
    private JobScheduler() { }

    /// <summary>
    /// Double-checked locking, so concurrent callers all receive the same instance.
    /// </summary>
    public static JobScheduler GetInstance()
    {
        if (instance == null)
        {
            lock (syncRoot)
            {
                // Two threads can both pass the first check; the one that enters the lock second
                // sees the instance already set and does not build another.
                if (instance == null)
                {
                    instance = new JobScheduler();
                }
            }
        }
        return instance;
    }

    /// <summary>
    /// Every cron string that fails validation is swapped for a built-in fallback and logged,
    /// before any job is scheduled with it.
    /// </summary>
    public void StartScheduledJobs()
    {
        // Only the in-memory field is replaced; a later call finds the fallback valid and leaves
        // it unchanged.
        if (!CronExpression.IsValidExpression(cronDordador))
        {
            cronDordador = StringResources.gwx(1031560300);
            LogHelper.Debug(StringResources.gwx(1031560272), new object[] { cronDordador });
        }
        if (!CronExpression.IsValidExpression(cronLock))
        {
            cronLock = StringResources.gwx(1031560259);
            LogHelper.Debug(StringResources.gwx(1031560247), new object[] { cronLock });
        }
        if (!CronExpression.IsValidExpression(cronAlarm))
        {
            cronAlarm = StringResources.gwx(1031560229);
            LogHelper.Debug(StringResources.gwx(1031560200), new object[] { cronAlarm });
        }
        if (!CronExpression.IsValidExpression(cronDataSync))
        {
            // Uses the same fallback resource as cronLock, so an invalid data-sync cron runs on
            // the lock job's fallback schedule.
            cronDataSync = StringResources.gwx(1031560259);
            LogHelper.Debug(StringResources.gwx(1031560447), new object[] { cronDataSync });
        }
        if (!CronExpression.IsValidExpression(cronUpload))
        {
            // Uses the same fallback resource as cronAlarm; the cache refresh job also reads
            // cronUpload and gets this fallback too.
            cronUpload = StringResources.gwx(1031560229);
            LogHelper.Debug(StringResources.gwx(1031560416), new object[] { cronUpload });
        }

        // Each option flag starts only its own jobs; the Dordador flag starts both the Dordador and the
        // locked jobs.
        if (options.DordadorEnable)
        {
            // The Dordador job is scheduled before the locked job; each has its own try/catch, so
            // a failure in the first still lets the second be scheduled.
            StartDordadorJob();
            StartLockedJob();
        }

        // TryPostUrl is synchronous, so an unreachable upload URL delays the remaining flag checks
        // until the request fails.
        if (options.Task_SyncMark)
        {
            // The upload job is scheduled only if a request to CzUploadUrl returns HTTP 200;
            // otherwise only the URL is logged.
            if (this.TryPostUrl(options.CzUploadUrl))
            {
                StartUploadJob();
            }
            else
            {
                LogHelper.Debug(StringResources.gwx(1031560407) + options.CzUploadUrl, new object[0]);
            }
        }
        if (options.IsBRIDATIXInstrument)
        {
            // The sensor is registered with the status reporter before the data-sync job starts.
            DeviceStatusReporter.GetInstance().AddDevice(options.SensorIp, StringResources.gwx(1031560378));
            // Runs after AddDevice, so the sensor is already registered with the reporter before
            // the data-sync job is scheduled.
            StartDataSyncJob();
        }
        if (options.IsBackupWeighingData)
        {
            // Scheduled on cronUpload even when Task_SyncMark is off or the upload probe failed.
            StartCacheRefreshJob();
        }
        if (options.IsUpLoadData)
        {
            StartHeartbeatJob();
        }
        if (options.IsTaoyiEnabled)
        {
            StartAlarmJob();
        }
    }


    /// <summary>
    /// Sends a request through a COM object created from a CLSID. Returns true only for status 200;
    /// other statuses and any exception are logged and give false.
    /// </summary>
    public bool TryPostUrl(string stringURL)
    {
        // The COM object is created outside the try block, so a failure to create it propagates
        // out of TryPostUrl and StartScheduledJobs instead of returning false.
        IWinHttpRequest httpHelper = (WinHttpRequest)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid(StringResources.gwx(1031748343))));
        try
        {
            // A false async argument makes WinHttpRequest synchronous, so Send blocks until a
            // response or error arrives and Status is readable right after it.
            httpHelper.Open(StringResources.gwx(1031748288), stringURL, false, null, null);
            httpHelper.Send(null);
            // For example, a status of 200 returns true, while 404 or 500 is logged with the
            // status code and falls through to false.
            if (httpHelper.Status == 200)
            {
                return true;
            }
            LogHelper.Debug(string.Format(StringResources.gwx(1031560361), httpHelper.Status), new object[0]);
        }
        catch (Exception exception)
        {
            // Covers errors thrown by Open or Send, such as a connection failure; these are logged
            // and give false.
            LogHelper.Error(StringResources.gwx(1031560331), new object[] { exception });
        }
        return false;
    }

    private void StartAlarmJob()
    {
        try
        {
            // Every Start method sets the same scheduler name, and StdSchedulerFactory returns the
            // already-created scheduler of that name, so all jobs share one scheduler and repeated
            // Start calls do nothing.
            var properties = new NameValueCollection
            {
                [StringResources.gwx(1031560052)] = this.schedulerName
            };
            // GetAwaiter().GetResult() blocks on Quartz's async API and rethrows the original
            // exception, so the scheduling in each Start method is complete before it returns.
            IScheduler scheduler = new StdSchedulerFactory(properties).GetScheduler().GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            // Registered by type; for each firing, Quartz constructs a new AlarmJob.
            IJobDetail jobDetail = JobBuilder.Create<AlarmJob>().WithIdentity(StringResources.gwx(1031560008), StringResources.gwx(1031559995)).Build();
            TriggerBuilder triggerBuilder = TriggerBuilder.Create().WithIdentity(StringResources.gwx(1031559969), StringResources.gwx(1031559957));
            // Uses cronAlarm, so the validation applied to it also covers this trigger.
            triggerBuilder.WithCronSchedule(cronAlarm);
            // Job and trigger identities must be unique in the shared scheduler; a second call
            // throws and is logged by the catch below.
            scheduler.ScheduleJob(jobDetail, triggerBuilder.Build()).GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            // The alarm, upload, Dordador and heartbeat Start methods log under one message
            // resource; the data-sync and cache refresh methods share another, and the locked job
            // has its own.
            LogHelper.Error(StringResources.gwx(1031560188), new object[] { exception });
        }
    }

    private void StartUploadJob()
    {
        try
        {
            var properties = new NameValueCollection
            {
                [StringResources.gwx(1031560052)] = this.schedulerName
            };
            IScheduler scheduler = new StdSchedulerFactory(properties).GetScheduler().GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            // Upload job identities differ from the cache refresh job's, so both can sit on the
            // cronUpload schedule in the same scheduler.
            IJobDetail jobDetail = JobBuilder.Create<UploadJob>().WithIdentity(StringResources.gwx(1031560166), StringResources.gwx(1031560150)).Build();
            TriggerBuilder triggerBuilder = TriggerBuilder.Create().WithIdentity(StringResources.gwx(1031560125), StringResources.gwx(1031560110));
            // cronUpload was validated in StartScheduledJobs before this call.
            triggerBuilder.WithCronSchedule(cronUpload);
            scheduler.ScheduleJob(jobDetail, triggerBuilder.Build()).GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            LogHelper.Error(StringResources.gwx(1031560188), new object[] { exception });
        }
    }

    private void StartDordadorJob()
    {
        try
        {
            var properties = new NameValueCollection
            {
                [StringResources.gwx(1031560052)] = this.schedulerName
            };
            IScheduler scheduler = new StdSchedulerFactory(properties).GetScheduler().GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            // Scheduled in the same StartScheduledJobs branch as the locked job, each with its own
            // identities and cron.
            IJobDetail jobDetail = JobBuilder.Create<DordadorJob>().WithIdentity(StringResources.gwx(1031560086), StringResources.gwx(1031559801)).Build();
            TriggerBuilder triggerBuilder = TriggerBuilder.Create().WithIdentity(StringResources.gwx(1031559791), StringResources.gwx(1031559763));
            // cronDordador was validated in StartScheduledJobs before this call.
            triggerBuilder.WithCronSchedule(cronDordador);
            scheduler.ScheduleJob(jobDetail, triggerBuilder.Build()).GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            LogHelper.Error(StringResources.gwx(1031560188), new object[] { exception });
        }
    }

    private void StartHeartbeatJob()
    {
        try
        {
            var properties = new NameValueCollection
            {
                [StringResources.gwx(1031560052)] = this.schedulerName
            };
            IScheduler scheduler = new StdSchedulerFactory(properties).GetScheduler().GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            // AliveHeartbeatJob posts only when the upload platform option matches, so a trigger
            // can fire without anything being sent.
            IJobDetail jobDetail = JobBuilder.Create<AliveHeartbeatJob>().WithIdentity(StringResources.gwx(1031559738), StringResources.gwx(1031559713)).Build();
            TriggerBuilder triggerBuilder = TriggerBuilder.Create().WithIdentity(StringResources.gwx(1031559691), StringResources.gwx(1031559923));
            // Taken directly from options without validation; an invalid expression throws here
            // and is logged.
            triggerBuilder.WithCronSchedule(options.Quartz_HeartbeatCron);
            scheduler.ScheduleJob(jobDetail, triggerBuilder.Build()).GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            LogHelper.Error(StringResources.gwx(1031560188), new object[] { exception });
        }
    }

    private void StartDataSyncJob()
    {
        try
        {
            var properties = new NameValueCollection
            {
                [StringResources.gwx(1031560052)] = this.schedulerName
            };
            IScheduler scheduler = new StdSchedulerFactory(properties).GetScheduler().GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            // Scheduled only when IsBRIDATIXInstrument is set, after the sensor has been
            // registered with the status reporter.
            IJobDetail jobDetail = JobBuilder.Create<DataSyncJob>().WithIdentity(StringResources.gwx(1031559902), StringResources.gwx(1031559872)).Build();
            TriggerBuilder triggerBuilder = TriggerBuilder.Create().WithIdentity(StringResources.gwx(1031559849), StringResources.gwx(1031559836));
            // cronDataSync was validated in StartScheduledJobs before this call.
            triggerBuilder.WithCronSchedule(cronDataSync);
            scheduler.ScheduleJob(jobDetail, triggerBuilder.Build()).GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            LogHelper.Error(StringResources.gwx(1031559814), new object[] { exception });
        }
    }

    private void StartCacheRefreshJob()
    {
        try
        {
            var properties = new NameValueCollection
            {
                [StringResources.gwx(1031560052)] = this.schedulerName
            };
            IScheduler scheduler = new StdSchedulerFactory(properties).GetScheduler().GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            // Scheduled only when IsBackupWeighingData is set.
            IJobDetail jobDetail = JobBuilder.Create<CacheRefreshJob>().WithIdentity(StringResources.gwx(1031559523), StringResources.gwx(1031559509)).Build();
            TriggerBuilder triggerBuilder = TriggerBuilder.Create().WithIdentity(StringResources.gwx(1031559482), StringResources.gwx(1031559457));
            // Runs on the same cron schedule as the upload job.
            triggerBuilder.WithCronSchedule(cronUpload);
            scheduler.ScheduleJob(jobDetail, triggerBuilder.Build()).GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            LogHelper.Error(StringResources.gwx(1031559814), new object[] { exception });
        }
    }

    private void StartLockedJob()
    {
        try
        {
            var properties = new NameValueCollection
            {
                [StringResources.gwx(1031560052)] = this.schedulerName
            };
            IScheduler scheduler = new StdSchedulerFactory(properties).GetScheduler().GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            // Scheduled only under DordadorEnable, right after the Dordador job.
            IJobDetail jobDetail = JobBuilder.Create<LockedJob>().WithIdentity(StringResources.gwx(1031559435), StringResources.gwx(1031559675)).Build();
            TriggerBuilder triggerBuilder = TriggerBuilder.Create().WithIdentity(StringResources.gwx(1031559662), StringResources.gwx(1031559635));
            // cronLock was validated in StartScheduledJobs before this call.
            triggerBuilder.WithCronSchedule(cronLock);
            scheduler.ScheduleJob(jobDetail, triggerBuilder.Build()).GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            // Uses a message resource distinct from every other Start method, so a failure here
            // can be told apart in the log.
            LogHelper.Error(StringResources.gwx(1031559611), new object[] { exception });
        }
    }
}
