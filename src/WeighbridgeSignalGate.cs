/*
 * Decides whether a weighbridge signal should count as active. It combines four configured PLC
 * channels with a hold timeout kept in a SyncStatus.
 */
using System;
using NLog;

public sealed class WeighbridgeSignalGate
{
    public static bool CheckWeighbridgeSignal(ref SyncStatus status, Weighbridge.Weighbridge weighbridge, int timeout)
    {
        bool[] signals = weighbridge.PlcSignal;
        bool hasSignal = false;
        // A channel counts only if it is enabled in DeviceConfiguration and its signal is set.
        // Channels 0, 1, 6 and 7 are checked.
        if (weighbridge.DeviceConfiguration[0] && signals[0]
            || weighbridge.DeviceConfiguration[1] && signals[1]
            || weighbridge.DeviceConfiguration[6] && signals[6]
            || weighbridge.DeviceConfiguration[7] && signals[7])
        {
            hasSignal = true;
        }
        // Channels 6 or 7 force the not-ready state. While ready, channels 0 and 1 leave the
        // status unchanged and only its current activity is returned.
        if (weighbridge.DeviceConfiguration[6] && signals[6] || weighbridge.DeviceConfiguration[7] && signals[7])
        {
            status.SetIsReady(false);
        }
        if (!status.GetIsReady())
        {
            UpdateSignalTimeout(ref status, hasSignal, timeout);
            // Once the timeout has cleared the active flag, the status becomes ready again.
            if (!status.GetIsActive())
            {
                status.SetIsReady(true);
            }
        }
        return status.GetIsActive();
    }

    public static bool UpdateSignalTimeout(ref SyncStatus status, bool signal, int timeout)
    {
        DateTime now = DateTime.Now;
        if (signal)
        {
            status.SetIsActive(signal);
            status.SetLastChecked(now);
        }
        if (status.GetIsActive() && !signal)
        {
            Logger logger = LogManager.GetLogger(StringResources.GetString(1031709869));
            // An active status with no signal stays active until timeout milliseconds after the
            // last signal: with 3000, it still holds at T+2 s and is cleared at T+3.5 s.
            if (status.GetLastChecked().AddMilliseconds(timeout) > now)
            {
                logger.Trace(StringResources.GetString(1031709850) + timeout.ToString() + StringResources.GetString(1031709827) + signal.ToString() + StringResources.GetString(1031709544) + DateTime.Now.ToString(StringResources.GetString(1031709531)));
            }
            else
            {
                logger.Trace(StringResources.GetString(1031709850) + timeout.ToString() + StringResources.GetString(1031709496) + signal.ToString() + StringResources.GetString(1031709544) + DateTime.Now.ToString(StringResources.GetString(1031709531)));
                status.SetIsActive(false);
            }
        }
        return status.GetIsActive();
    }
}
