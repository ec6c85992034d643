using System;

/// <summary>
/// Mutable holder of ready and active flags and the last check time.
/// </summary>
public sealed class SyncStatus
{
    private bool isReady;
    private bool isActive;
    private DateTime lastChecked;

    public bool GetIsReady()
    {
        return isReady;
    }

    public void SetIsReady(bool value)
    {
        isReady = value;
    }

    public bool GetIsActive()
    {
        return isActive;
    }

    public void SetIsActive(bool value)
    {
        isActive = value;
    }

    public DateTime GetLastChecked()
    {
        return lastChecked;
    }

    public void SetLastChecked(DateTime value)
    {
        lastChecked = value;
    }
}
