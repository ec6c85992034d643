/*
 * Quartz job that runs the alarm record check, serializing overlapping runs through one shared
 * lock, then completes synchronously.
 */
using System;
using Quartz;
using Weighing;

//用于定时检测报警信息
public sealed class AlarmJob : IJob {
    private static readonly Object obj = new Object();
    public System.Threading.Tasks.Task Execute(IJobExecutionContext context) {
        lock (obj) {
            DownloadData.Instance.AlarmRecord();
        }
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
