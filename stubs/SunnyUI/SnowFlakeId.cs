// Stands in for Sunny.UI (not served by any registry): SnowFlakeId, the increasing unique id maker.
using System;

namespace Sunny.UI
{
    /// <summary>
    /// Twitter snowflake layout: 41 bits of milliseconds since 2020-01-01 UTC, 10 bits of worker id,
    /// 12 bits of sequence within the same millisecond. Ids from one instance only increase.
    /// </summary>
    public class SnowFlakeId
    {
        private static readonly DateTime Epoch = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static SnowFlakeId instance;
        private static readonly object instanceLock = new object();

        private readonly object nextLock = new object();
        private readonly long workerId;
        private long lastTimestamp = -1;
        private long sequence;

        private SnowFlakeId(long workerId)
        {
            this.workerId = workerId & 0x3FF;
        }

        public static SnowFlakeId Instance()
        {
            lock (instanceLock)
            {
                return instance ?? (instance = new SnowFlakeId(1));
            }
        }

        public long Next()
        {
            lock (nextLock)
            {
                long timestamp = CurrentMilliseconds();
                if (timestamp < lastTimestamp)
                    timestamp = lastTimestamp;   // clock went back: stay on the last millisecond
                if (timestamp == lastTimestamp)
                {
                    sequence = (sequence + 1) & 0xFFF;
                    if (sequence == 0)
                    {
                        while (timestamp <= lastTimestamp)
                            timestamp = CurrentMilliseconds();
                    }
                }
                else
                {
                    sequence = 0;
                }

                lastTimestamp = timestamp;
                return (timestamp << 22) | (workerId << 12) | sequence;
            }
        }

        private static long CurrentMilliseconds()
        {
            return (long)(DateTime.UtcNow - Epoch).TotalMilliseconds;
        }
    }
}
