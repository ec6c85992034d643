/*
 * Groups weighbridge readings into runs of near-equal values and averages those runs.
 * ProcessReading works under a lock. It tracks the peak and counts the reading. Each reading above
 * the floor goes into the group at the current index while it stays within the shake threshold of
 * the previous such reading. A larger jump either moves the index on, when the run was longer than
 * the minimum group size, or empties the current group. The average getters then pick the first
 * group, the largest group or the last group of at least the minimum size, and record its size for
 * GetStableGroupCount. A separate sample list fed by AddSample tracks the latest weight, the
 * average and the run of equal readings, and Reset clears both sets of state but keeps the
 * settings.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Weighing;

public sealed class ActivityTracker
{
    /// <summary>
    /// Length of the current run. A jump or a third low reading in a row zeroes it without clearing
    /// the group, so a group can hold more readings than this counts.
    /// </summary>
    private int QueueNum0;                                       //当前队列的样本数目
    private int _groupSize;
    /// <summary>
    /// Kept between calls, so until Reset the best group only ever changes to a strictly larger
    /// one.
    /// </summary>
    private int _bestIndex;
    /// <summary>
    /// Baseline for the shake test; only readings above the floor move it, so low readings in
    /// between leave it unchanged.
    /// </summary>
    private float cacheMaxValue;                                 //上一次的数据
    private string _avgMethods;
    private bool _isActive;
    private int _primaryCount;
    private int _secondaryCount;
    private int _lastCount;
    private float clearzeroMaxValue;
    private int Count;
    private int cacheSorted;
    private float _stableWeight;
    /// <summary>
    /// Consecutive readings at or below the floor; any reading above the floor sets it back to 0.
    /// </summary>
    private int allInfosIndex;
    /// <summary>
    /// Minimum group size: a run must exceed it to close a group, the best group must exceed it,
    /// and the last group must reach it.
    /// </summary>
    private int _count = 11;                                     //保存的样本数目
    private readonly object _locker = new object();              //锁变量
    /// <summary>
    /// Keys run 0, 1, 2 with no gaps, since the index advances by one only after readings were
    /// added at it, and the index loops in the getters rely on this.
    /// </summary>
    public ConcurrentDictionary<int, List<float>> Groups = new ConcurrentDictionary<int, List<float>>();

    public int GetGroupSize()
    {
        return _groupSize;
    }
    public void SetGroupSize(int groupSize)
    {
        _groupSize = groupSize;
    }
    public int GetMinGroupSize()
    {
        return _count;
    }
    public void SetMinGroupSize(int avgStatisticsCount)
    {
        _count = avgStatisticsCount;
    }
    public string GetUnit()
    {
        return _avgMethods;
    }
    public void SetUnit(string _avgMethods)
    {
        this._avgMethods = _avgMethods;
    }
    public bool IsActive()
    {
        return _isActive;
    }
    public void SetActive(bool isActive)
    {
        _isActive = isActive;
    }

    public int GetPrimaryGroupCount()
    {
        return _primaryCount;
    }
    private void SetPrimaryGroupCount(int count)
    {
        _primaryCount = count;
    }

    /// <summary>
    /// Averages group 0 and records its size. With unit "proper", in any letter case, the average
    /// is floored to a multiple of ten, so 12347.8 becomes 12340; otherwise it is rounded to two
    /// decimals. Returns 0 when group 0 is missing or empty.
    /// </summary>
    public float GetFirstGroupAverage()
    {
        if (Groups.ContainsKey(0) && Groups[0].Count > 0)
        {
            SetPrimaryGroupCount(Groups[0].Count);
            float resultss = Groups[0].Average();
            if (GetUnit().ToLower() == "proper")
            {
                resultss = (float)(Math.Floor(resultss / 10) * 10);
            }
            else
            {
                resultss = (float)Math.Round(resultss, 2);
            }
            return resultss;
        }
        return 0;
    }

    public int GetSecondaryGroupCount()
    {
        return _secondaryCount;
    }
    private void SetSecondaryGroupCount(int count)
    {
        _secondaryCount = count;
    }

    /// <summary>
    /// Scans every group for the one with the most readings above the minimum size, and ties keep
    /// the earlier index. With sizes 15, 30, 20 and a minimum of 11 it picks index 1. When no group
    /// exceeds the minimum it returns 0 and leaves the recorded size as it was.
    /// </summary>
    public float GetBestGroupAverage()
    {
        for (int i = 0; i < Groups.Count; i++)
        {
            if (Groups[_bestIndex].Count < Groups[i].Count && Groups[i].Count > _count)
            {
                _bestIndex = i;
            }
        }
        if (Groups.ContainsKey(_bestIndex) && Groups[_bestIndex].Count > _count)
        {
            SetSecondaryGroupCount(Groups[_bestIndex].Count);
            float resultss = Groups[_bestIndex].Average();
            if (GetUnit().ToLower() == "proper")
            {
                resultss = (float)(Math.Floor(resultss / 10) * 10);
            }
            else
            {
                resultss = (float)Math.Round(resultss, 2);
            }
            return resultss;
        }
        else
        {
            return 0;
        }
    }

    public int GetLastGroupCount()
    {
        return _lastCount;
    }
    private void SetLastGroupCount(int count)
    {
        _lastCount = count;
    }

    /// <summary>
    /// Walks from the highest index down and takes the first group that reaches the minimum, so
    /// with sizes 15, 30, 5 and a minimum of 11 it averages group 1.
    /// </summary>
    public float GetLastGroupAverage()
    {
        for (int i = Groups.Count - 1; i >= 0; i--)
        {
            //只有不小于指定条数的时候才会求队列中的值的平均值
            if (Groups.ContainsKey(i) && Groups[i].Count >= _count && Groups[i].Count > 0)
            {
                SetLastGroupCount(Groups[i].Count);
                float resultss = Groups[i].Average();
                if (GetUnit().ToLower() == "proper")
                {
                    resultss = (float)(Math.Floor(resultss / 10) * 10);
                }
                else
                {
                    resultss = (float)Math.Round(resultss, 2);
                }
                return resultss;
            }
        }
        return 0;
    }

    public float GetPeakWeight()
    {
        return clearzeroMaxValue;
    }
    private void SetPeakWeight(float value)
    {
        clearzeroMaxValue = value;
    }

    public int GetReadingCount()
    {
        return Count;
    }
    private void SetReadingCount(int count)
    {
        Count = count;
    }

    /// <summary>
    /// Sizes are recorded only by the average getters, so this returns what the matching getter
    /// last saw: type 2 the largest group, 3 the first group, and anything else the last qualifying
    /// group.
    /// </summary>
    public int GetStableGroupCount()
    {
        int result = 0;
        switch (OptionsHelper.Options.SaveStableDataType)
        {
            case 2:
                result = GetSecondaryGroupCount();
                break;
            case 3:
                result = GetPrimaryGroupCount();
                break;
            default:
                result = GetLastGroupCount();
                break;
        }
        return result;
    }

    public int GetGroupIndex()
    {
        return cacheSorted;
    }
    private void SetGroupIndex(int num)
    {
        cacheSorted = num;
    }

    public float GetStableWeight()
    {
        return _stableWeight;
    }
    public void SetStableWeight(float value)
    {
        _stableWeight = value;
    }

    [Aop]
    public void ProcessReading(Weighbridge.Weighbridge weighbridge, float global_Floor, float shakeDataThreshold)
    {
        float currentData;
        int cSign;
        string currentWeight = weighbridge.InstrumentSignal[0];
        lock (_locker)
        {
            // An unparsable signal leaves currentData at 0, which then goes through the same steps
            // as a real zero reading.
            float.TryParse(currentWeight, out currentData);
            if (GetPeakWeight() < currentData)
                SetPeakWeight(currentData);
            // While either configured flag pair is set, a reading only raises the peak and is
            // logged; it is neither counted nor grouped.
            if ((weighbridge.DeviceConfiguration[6] && weighbridge.PlcSignal[6]) || (weighbridge.DeviceConfiguration[7] && weighbridge.PlcSignal[7]))
            {
                LogHelper.Com($"处于动态数据（生产需求）不保存，完整数据为{currentData}");
                return;
            }

            cSign = GetReadingCount();
            SetReadingCount(cSign + 1);

            LogHelper.Com($"{DateTime.Now} ， 单次数据{currentData}");
            if (currentData > global_Floor)
            {
                allInfosIndex = 0;
                if (!Groups.ContainsKey(GetGroupIndex()))
                {
                    Groups[GetGroupIndex()] = new List<float>();
                }
                // The first reading of a run joins without a shake test.
                if (QueueNum0 == 0)//如果是第一个，直接添加到列表缓存中
                {
                    Groups[GetGroupIndex()].Add(currentData);
                    QueueNum0++;
                }
                else
                {
                    LogHelper.Com($"{DateTime.Now}，朋友们看这个时间和的变化{currentData},{cacheMaxValue},{shakeDataThreshold},{GetGroupIndex()}{QueueNum0}");
                    // With baseline 12000 and threshold 20, a reading of 12015 joins the group and
                    // 12030 counts as a jump.
                    if (Math.Abs(currentData - cacheMaxValue) <= shakeDataThreshold)
                    {
                        Groups[GetGroupIndex()].Add(currentData);
                        QueueNum0++;
                    }
                    else
                    {
                        // With a minimum of 11, a run of 12 keeps its group and the index moves
                        // on, while a run of 11 has its group emptied in place.
                        if (QueueNum0 > GetMinGroupSize())
                        {
                            int nexthis = GetGroupIndex();
                            SetGroupIndex(nexthis + 1);
                        }
                        else
                        {
                            if (Groups.Count > 0)
                            {
                                Groups[GetGroupIndex()].Clear();
                            }
                        }
                        LogHelper.Com($"{DateTime.Now},本次清除了所有的稳定和当前值：{currentData}");
                        // The reading that caused the jump joins no group but still becomes the
                        // baseline, and the next reading above the floor starts the new run
                        // without a shake test.
                        QueueNum0 = 0;
                    }
                }
                cacheMaxValue = currentData;
            }
            else
            {
                allInfosIndex++;
                // Only the third low reading in a row ends the run; the group is kept, so readings
                // after the dip are added to it again.
                if (allInfosIndex > 2)//忽略跳动不够两次的次数
                {
                    LogHelper.Com($"{DateTime.Now},小于放大系数，将缓存总值归0{currentData},{allInfosIndex},{global_Floor}");
                    QueueNum0 = 0;//归0
                }
            }
        }
    }

    /// <summary>Readings counted by ProcessReading since the last clear.</summary>
    public int GetACount()
    {
        return GetReadingCount();
    }

    /// <summary>Readings held in all the groups.</summary>
    public int GetSum()
    {
        return Groups.Values.Sum(g => g.Count);
    }

    /// <summary>Readings in a row at or below the floor.</summary>
    public int GetACount_()
    {
        return allInfosIndex;
    }

    /// <summary>Readings held in the current group.</summary>
    public int GetSum_()
    {
        return Groups.TryGetValue(GetGroupIndex(), out List<float> group) ? group.Count : 0;
    }

    /// <summary>
    /// Clears the given number of readings from the reading count, which counts from zero again
    /// (it never goes below zero).
    /// </summary>
    public void fclearzeroindex(int count)
    {
        lock (_locker)
        {
            SetReadingCount(Math.Max(0, GetReadingCount() - count));
        }
    }

    public void UpdatePeak(float data)
    {
        if (GetPeakWeight() < data)
            SetPeakWeight(data);
    }

    // The samples of the vehicle now on the bridge (AddSample), apart from the grouped readings.
    private readonly List<float> _samples = new List<float>();
    private float _latestWeight;
    private int _totalCount;
    private int _stableCount;
    private int _stableThreshold;
    private int _lowWeightCount;
    private float _saveWeight;

    /// <summary>
    /// Adds one reading of the vehicle on the bridge. A reading equal to the one before adds to the
    /// stable count; any other starts it again.
    /// </summary>
    public void AddSample(float weight)
    {
        lock (_locker)
        {
            // Equality is exact, so samples 5000, 5000, 5000, 5001 give stable counts 0, 1, 2, 0;
            // the first sample always gives 0.
            _stableCount = _samples.Count > 0 && weight == _latestWeight ? _stableCount + 1 : 0;
            _samples.Add(weight);
            _latestWeight = weight;
            _totalCount++;
            UpdatePeak(weight);
        }
    }

    public float GetLatestWeight()
    {
        return _latestWeight;
    }

    public float GetAverageWeight()
    {
        lock (_locker)
        {
            // An empty list averages to 0 rather than throwing.
            return _samples.Count > 0 ? _samples.Average() : 0f;
        }
    }

    public int GetSampleCount()
    {
        return _samples.Count;
    }

    /// <summary>Readings added since the last Reset.</summary>
    public int GetTotalCount()
    {
        return _totalCount;
    }

    /// <summary>Readings in a row equal to the one before.</summary>
    public int GetStableCount()
    {
        return _stableCount;
    }

    /// <summary>How many equal readings in a row make the weight stable.</summary>
    public int GetStableThreshold()
    {
        return _stableThreshold;
    }

    public void SetStableThreshold(int value)
    {
        _stableThreshold = value;
    }

    /// <summary>Passes in a row with the weight below the on-bridge threshold.</summary>
    public int GetLowWeightCount()
    {
        return _lowWeightCount;
    }

    public void SetLowWeightCount(int value)
    {
        _lowWeightCount = value;
    }

    /// <summary>The weight chosen to be saved for the vehicle.</summary>
    public float GetSaveWeight()
    {
        return _saveWeight;
    }

    public void SetSaveWeight(float value)
    {
        _saveWeight = value;
    }

    /// <summary>
    /// The minimum group size, group size, unit and stable threshold survive a reset.
    /// </summary>
    public void Reset()
    {
        QueueNum0 = 0;
        SetReadingCount(0);
        _bestIndex = 0;
        cacheMaxValue = 0f;
        // With Groups empty and the index at 0, the next reading above the floor starts group 0
        // again.
        Groups.Clear();
        SetStableWeight(0f);
        SetGroupIndex(0);
        SetPeakWeight(0f);
        SetPrimaryGroupCount(0);
        SetSecondaryGroupCount(0);
        SetLastGroupCount(0);
        SetActive(false);
        lock (_locker)
        {
            _samples.Clear();
        }
        _latestWeight = 0f;
        _totalCount = 0;
        _stableCount = 0;
        _lowWeightCount = 0;
        _saveWeight = 0f;
    }
}
