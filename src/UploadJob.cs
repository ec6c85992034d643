/*
 * Quartz job that runs the UploadZensaTra sync step and then its upload step, but only when the
 * configured upload platform matches a fixed resource string.
 */
using Quartz;
using Weighing;

/// <summary>
/// 定时上传任务
/// </summary>
public sealed class UploadJob : IJob
{
    #region 声明变量
    private readonly SysOptions _Config = OptionsHelper.Options;

    private static readonly object _Lock = new object();
    #endregion

    #region 构造方法
    public UploadJob()
    {
    }
    #endregion

    #region 任务执行
    public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
    {
        // The lock is static, so overlapping runs across job instances take turns. The work
        // finishes before the completed task is returned.
        lock (_Lock)
        {
            RunUpload();
        }
        return System.Threading.Tasks.Task.CompletedTask;
    }

    public void RunUpload()
    {
        string platform = _Config.CzUploadPlatform;
        // Any other platform setting makes the run do nothing.
        if (platform != StringResources.gwx(1031784004))
        {
            return;
        }
        UploadZensaTra.Instance.SyncTask();
        UploadZensaTra.Instance.UpLoadThread();
    }
    #endregion
}
