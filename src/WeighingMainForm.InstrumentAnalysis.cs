/*
 * Turns per-scale instrument analysis status codes into trace log lines written only when a
 * scale's status changes, decodes a colon-framed hexadecimal weight frame, and routes SDK alarm
 * callbacks by command code. Each SetState method compares the incoming code with the code stored
 * for that scale in weighParams, logs on a change, and then stores the new code, so the stored
 * field serves as the previous state for the next call. A log line carries the newest continuous
 * reading and, when SpeakIndex is positive, seven analysis parameters. On the first three scales,
 * entering status 3 also appends the newest reading to that scale's stable-value list.
 * ParseSensorData returns a Hashtable whose weight, tare and gross entries stay at -1 unless the
 * frame passes its length, hex, checksum and fixed-field checks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL.Process;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// 地磅仪表分析结果
    /// </summary>
    /// <param name="status"></param>
    public void SetState1(int status)
    {
        // The logger is looked up by name on every call, and all four SetState methods and
        // LogStateChange write to this same logger name.
        NLog.Logger logtest = NLog.LogManager.GetLogger("TrackLogTest");
        string strT;
        // Only codes 0 to 6 have a case. Any other code skips logging but is still stored below,
        // so it becomes the previous value that the next call compares against.
        switch (status)
        {
            case 0:
                // The comparison is against the code saved by the previous call, so a status
                // repeated on consecutive calls is logged only on its first call. For example,
                // calls with 2, 2, 2, 3 produce two log lines, one for 2 and one for 3.
                if (weighParams._DataAnalysisResults1 != status)
                {
                    // The newest reading is the last element of ContinuousValue1. The array must
                    // hold at least one element whenever a change is logged, otherwise the index
                    // -1 throws.
                    strT = "1地磅仪表分析结果X2=传感器-动态 X1=" + weighParams.ContinuousValue1[weighParams.ContinuousValue1.Length - 1] + "; ";
                    // Parameters at indexes 1 to 7 are printed with two decimals (3.14159 prints
                    // as 3.14), and index 0 is never logged. The array therefore needs at least
                    // eight elements whenever SpeakIndex is positive.
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter1[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 1:
                if (weighParams._DataAnalysisResults1 != status)
                {
                    strT = "1地磅仪表分析结果X2=不合理负值 X1=" + weighParams.ContinuousValue1[weighParams.ContinuousValue1.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter1[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 2:
                if (weighParams._DataAnalysisResults1 != status)
                {
                    strT = "1地磅仪表分析结果X2=进车 X1=" + weighParams.ContinuousValue1[weighParams.ContinuousValue1.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter1[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 3:
                if (weighParams._DataAnalysisResults1 != status)
                {
                    strT = "1地磅仪表分析结果X2=不微小负值 X1=" + weighParams.ContinuousValue1[weighParams.ContinuousValue1.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter1[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[7].ToString("0.00");
                    logtest.Trace(strT);
                    // This block sits inside the change check, so a run of status 3 calls adds
                    // only one value to StableValue1: the reading at the moment the state was
                    // entered, not one per call. Nothing is added while ActiveCarSlot is below
                    // zero.
                    if (ActiveCarSlot > -1)
                    {
                        weighParams.StableValue1.Add(weighParams.ContinuousValue1[weighParams.ContinuousValue1.Length - 1]);
                    }
                }
                break;
            case 4:
                if (weighParams._DataAnalysisResults1 != status)
                {
                    strT = "1地磅仪表分析结果X2=出车 X1=" + weighParams.ContinuousValue1[weighParams.ContinuousValue1.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter1[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[7].ToString("0.00");
                    weighParams._DataAnalysisResults1 = status;
                    logtest.Trace(strT);
                }
                break;
            case 5:
                if (weighParams._DataAnalysisResults1 != status)
                {
                    strT = "1地磅仪表分析结果X2=机械/系统故障 X1=" + weighParams.ContinuousValue1[weighParams.ContinuousValue1.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter1[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 6:
                if (weighParams._DataAnalysisResults1 != status)
                {
                    strT = "1地磅仪表分析结果X2=不微小正值 X1=" + weighParams.ContinuousValue1[weighParams.ContinuousValue1.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter1[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter1[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
        }
        // The store comes after the switch so the checks above still see the old value. If this
        // assignment moved before the switch, every comparison would be equal and no change would
        // ever be logged.
        weighParams._DataAnalysisResults1 = status;
    }

    public int GetState1()
    {
        return weighParams._DataAnalysisResults2;
    }
    /// <summary>
    /// 汽车衡仪表分析结果
    /// </summary>
    /// <param name="status"></param>
    public void SetState2(int status)
    {
        // Applies the same transition-only logging as SetState1 to ContinuousValue2,
        // DataAnalysisParameter2 and _DataAnalysisResults2, with the label prefix "2".
        NLog.Logger logtest = NLog.LogManager.GetLogger("TrackLogTest");
        string strT;
        switch (status)
        {
            case 0:
                if (weighParams._DataAnalysisResults2 != status)
                {
                    strT = "2汽车衡仪表分析结果X2=传感器-动态 X1=" + weighParams.ContinuousValue2[weighParams.ContinuousValue2.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter2[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 1:
                if (weighParams._DataAnalysisResults2 != status)
                {
                    strT = "2汽车衡仪表分析结果X2=不合理负值 X1=" + weighParams.ContinuousValue2[weighParams.ContinuousValue2.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter2[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 2:
                if (weighParams._DataAnalysisResults2 != status)
                {
                    strT = "2汽车衡仪表分析结果X2=进车 X1=" + weighParams.ContinuousValue2[weighParams.ContinuousValue2.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter2[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 3:
                if (weighParams._DataAnalysisResults2 != status)
                {
                    strT = "2汽车衡仪表分析结果X2=不微小负值 X1=" + weighParams.ContinuousValue2[weighParams.ContinuousValue2.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter2[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[7].ToString("0.00");
                    logtest.Trace(strT);
                    // For this scale the stable-value append is gated on ActiveChannel rather than
                    // ActiveCarSlot. It still happens only on the call that enters status 3.
                    if (ActiveChannel > -1)
                    {
                        weighParams.StableValue2.Add(weighParams.ContinuousValue2[weighParams.ContinuousValue2.Length - 1]);
                    }
                }
                break;
            case 4:
                if (weighParams._DataAnalysisResults2 != status)
                {
                    strT = "2汽车衡仪表分析结果X2=出车 X1=" + weighParams.ContinuousValue2[weighParams.ContinuousValue2.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter2[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 5:
                if (weighParams._DataAnalysisResults2 != status)
                {
                    strT = "2汽车衡仪表分析结果X2=机械/系统故障 X1=" + weighParams.ContinuousValue2[weighParams.ContinuousValue2.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter2[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 6:
                if (weighParams._DataAnalysisResults2 != status)
                {
                    strT = "2汽车衡仪表分析结果X2=不微小正值 X1=" + weighParams.ContinuousValue2[weighParams.ContinuousValue2.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter2[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter2[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
        }
        weighParams._DataAnalysisResults2 = status;
    }

    public int GetState2()
    {
        return weighParams._DataAnalysisResults3;
    }
    /// <summary>
    /// 火车衡仪表分析结果
    /// </summary>
    /// <param name="status"></param>
    public void SetState3(int status)
    {
        // Repeats the pattern on the third set of fields: ContinuousValue3, DataAnalysisParameter3
        // and _DataAnalysisResults3, with label prefix "3".
        NLog.Logger logtest = NLog.LogManager.GetLogger("TrackLogTest");
        string strT;
        switch (status)
        {
            case 0:
                if (weighParams._DataAnalysisResults3 != status)
                {
                    strT = "3火车衡仪表分析结果X2=传感器-动态 X1=" + weighParams.ContinuousValue3[weighParams.ContinuousValue3.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter3[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 1:
                if (weighParams._DataAnalysisResults3 != status)
                {
                    strT = "3火车衡仪表分析结果X2=不合理负值 X1=" + weighParams.ContinuousValue3[weighParams.ContinuousValue3.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter3[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 2:
                if (weighParams._DataAnalysisResults3 != status)
                {
                    strT = "3火车衡仪表分析结果X2=进车 X1=" + weighParams.ContinuousValue3[weighParams.ContinuousValue3.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter3[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 3:
                if (weighParams._DataAnalysisResults3 != status)
                {
                    strT = "3火车衡仪表分析结果X2=不微小负值 X1=" + weighParams.ContinuousValue3[weighParams.ContinuousValue3.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter3[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[7].ToString("0.00");
                    logtest.Trace(strT);
                    // ActiveSlot gates the single append into StableValue3 made when status 3 is
                    // entered.
                    if (ActiveSlot > -1)
                    {
                        weighParams.StableValue3.Add(weighParams.ContinuousValue3[weighParams.ContinuousValue3.Length - 1]);
                    }
                }
                break;
            case 4:
                if (weighParams._DataAnalysisResults3 != status)
                {
                    strT = "3火车衡仪表分析结果X2=出车 X1=" + weighParams.ContinuousValue3[weighParams.ContinuousValue3.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter3[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 5:
                if (weighParams._DataAnalysisResults3 != status)
                {
                    strT = "3火车衡仪表分析结果X2=机械/系统故障 X1=" + weighParams.ContinuousValue3[weighParams.ContinuousValue3.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter3[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
            case 6:
                if (weighParams._DataAnalysisResults3 != status)
                {
                    strT = "3火车衡仪表分析结果X2=不微小正值 X1=" + weighParams.ContinuousValue3[weighParams.ContinuousValue3.Length - 1] + "; ";
                    if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter3[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter3[7].ToString("0.00");
                    logtest.Trace(strT);
                }
                break;
        }
        weighParams._DataAnalysisResults3 = status;
    }

    public int GetState3()
    {
        return weighParams._DataAnalysisResults4;
    }
    /// <summary>
    /// 动态轨道衡仪表分析结果
    /// </summary>
    /// <param name="status"></param>
    public void SetState4(int status)
    {
        // Delegates all logging to LogStateChange. Unlike the other three scales, no status code
        // here adds to a stable-value list, and the label text is the same for every code; only
        // the prefix passed in differs.
        NLog.Logger logtest = NLog.LogManager.GetLogger("TrackLogTest");
        switch (status)
        {
            case 0:
                // Codes 0 to 6 map to prefixes "4" through "10". The prefixes for codes 1 to 5 end
                // with a space, and that space appears in the logged text.
                LogStateChange(status, logtest, "4");
                break;
            case 1:
                LogStateChange(status, logtest, "5 ");
                break;
            case 2:
                LogStateChange(status, logtest, "6 ");
                break;
            case 3:
                LogStateChange(status, logtest, "7 ");
                break;
            case 4:
                LogStateChange(status, logtest, "8 ");
                break;
            case 5:
                LogStateChange(status, logtest, "9 ");
                break;
            case 6:
                LogStateChange(status, logtest, "10");
                break;
        }
        // LogStateChange detects a change by reading _DataAnalysisResults4, so this store must
        // stay after the switch.
        weighParams._DataAnalysisResults4 = status;
    }

    /// <summary>
    /// Builds and traces one line for the fourth scale when status differs from the stored result.
    /// It never writes the stored result itself; SetState4 does that after the call returns.
    /// </summary>
    private void LogStateChange(int status, NLog.Logger logtest, string v)
    {
        string strT = string.Empty;
        if (weighParams._DataAnalysisResults4 != status)
        {
            // The prefix v goes in front of the fixed label. X1 is the newest element of
            // ContinuousValue4, which must be non-empty whenever a change is logged.
            strT = v + "动态轨道衡仪表分析结果X2==直行车车辆 X1=" + weighParams.ContinuousValue4[weighParams.ContinuousValue4.Length - 1] + "; ";
            // Same rule as the other scales: indexes 1 to 7 of DataAnalysisParameter4 are read, so
            // at least eight elements are needed while SpeakIndex is positive.
            if (SpeakIndex > 0) strT += "X3=" + weighParams.DataAnalysisParameter4[1].ToString("0.00") + "," + weighParams.DataAnalysisParameter4[2].ToString("0.00") + "," + weighParams.DataAnalysisParameter4[3].ToString("0.00") + "," + weighParams.DataAnalysisParameter4[4].ToString("0.00") + "," + weighParams.DataAnalysisParameter4[5].ToString("0.00") + "," + weighParams.DataAnalysisParameter4[6].ToString("0.00") + "," + weighParams.DataAnalysisParameter4[7].ToString("0.00");
            logtest.Trace(strT);
        }
    }

    #region 动磅2
    /// <summary>
    /// 动磅2 解析净重、皮重、毛重
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private System.Collections.Hashtable ParseSensorData(byte[] data)
    {
        // All three keys start at -1 so a caller can recognise a rejected frame. Every early
        // return hands back these defaults.
        System.Collections.Hashtable ret = new System.Collections.Hashtable();
        // A successful parse replaces this boxed long with a ulong, while tare and gross are
        // floats in both cases. A caller unboxing "weight" must handle either type.
        ret.Add("weight", -1L);
        ret.Add("tare", -1f);
        ret.Add("gross", -1f);
        string asciistr;
        int st;
        int count;
        byte[] bytemsg;
        UInt32 temp32;

        // The whole buffer is decoded with the platform default encoding only to locate the frame
        // markers. The character positions found are then reused as byte offsets into data. They
        // line up while every byte before the frame decodes to exactly one character, as ASCII
        // bytes do.
        string source = System.Text.Encoding.Default.GetString(data);
        st = source.IndexOf(':');
        if (st == -1)
        {
            return ret;
        }

        // The search for the carriage return starts at the colon, so carriage returns appearing
        // before the frame are ignored.
        int end = source.IndexOf('\r', st);
        if (end == -1)
        {
            return ret;
        }

        //总共33个字符长度
        int len = end - st;
        // The text from the colon up to the carriage return, excluding it, must be exactly 33
        // characters. Layout used below: colon at 0, hex pairs at 1 to 30 (with weight, tare and
        // gross at 7 to 30), and two trailing characters at 31 and 32 that the byte loop does not
        // convert.
        if (len != (8 + 24 + 1))
        {
            return ret;
        }

        // Takes the same 33 bytes from the raw buffer, starting at the colon, so asciistr begins
        // with ':' and excludes the carriage return and anything after it.
        var weightData = data.Skip(st).Take(len).ToArray();
        asciistr = System.Text.Encoding.Default.GetString(weightData);
        //拿到有效报文
        bytemsg = new byte[(asciistr.Length - 3) / 2];
        try
        {
            // Each pair is read from offset count*2+1 to skip the colon: count 0 reads characters
            // 1-2 and count 14 reads 29-30. Any pair that is not valid hex throws, and the catch
            // returns the defaults.
            for (count = 0; count < bytemsg.Length; count++)
                bytemsg[count] = System.Convert.ToByte(asciistr.Substring(count * 2 + 1, 2), 16);
        }
        catch
        {
            return ret;
        }

        //验证
        string calCode = ComputeChecksum(bytemsg);
        // The frame is accepted only if its text ends with the string ComputeChecksum returns for
        // the 15 decoded bytes, and characters 3-4 (the second byte) read "01". Either mismatch
        // returns the defaults.
        if (!asciistr.EndsWith(calCode) || (asciistr.Substring(3, 2) != "01"))
            return ret;

        //获取 净重 皮重 毛重
        string hexWeight = asciistr.Substring(7, 8);
        // The three 8-character fields sit back to back at offsets 7, 15 and 23, ending at
        // character 30. Their characters were already converted successfully by the byte loop
        // above.
        string hexTare = asciistr.Substring(7 + 8, 8);
        string hexGross = asciistr.Substring(7 + 16, 8);

        try
        {
            // The weight is the plain unsigned value of its hex digits; for example, "000003E8"
            // becomes 1000.
            ret["weight"] = System.Convert.ToUInt64(hexWeight, 16);
            temp32 = System.Convert.ToUInt32(hexTare, 16);
            // The tare is not an integer: its 32 bits are reinterpreted as an IEEE 754 single.
            // GetBytes and ToSingle use the same machine byte order, so "3F800000" yields 1.0f and
            // "41200000" yields 10.0f.
            ret["tare"] = System.BitConverter.ToSingle(System.BitConverter.GetBytes(temp32), 0);
            temp32 = System.Convert.ToUInt32(hexGross, 16);
            // The gross value goes through the same bit reinterpretation as the tare.
            ret["gross"] = System.BitConverter.ToSingle(System.BitConverter.GetBytes(temp32), 0);
        }
        catch
        {
            // If a conversion throws after an earlier entry was set, that entry keeps its parsed
            // value and the later entries stay at -1.
            return ret;
        }
        return ret;
    }
    #endregion
    #region 报警回调函数
    /// <summary>
    /// Forwards to the shared dispatcher and reports true to the caller whether or not the command
    /// code matched a handler.
    /// </summary>
    public bool OnAlarm(int iCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, nint pAlarmInfo, uint dwBufLen, nint pUser)
    {
        DispatchAlarmByCommand(iCommand, ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
        return true;
    }

    public void DispatchAlarm(int iCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, nint pAlarmInfo, uint dwBufLen,
        nint pUser)
    {
        // Offers the same routing without a return value. Both entry points share one switch, so a
        // new command code only needs adding there.
        DispatchAlarmByCommand(iCommand, ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
    }

    public void DispatchAlarmByCommand(int iCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, nint pAlarmInfo, uint dwBufLen,
        nint pUser)
    {
        // Chooses a handler by command code and passes the alarmer reference, info pointer, buffer
        // length and user value through unchanged for that handler to interpret. Codes other than
        // the three listed are ignored, with nothing logged.
        switch (iCommand)
        {
            case 10240:
                OnPlateAlarm(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
                break;

            case 12368:
                OnItsPlateResult(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
                break;

            case 12387:
                OnPlateAlarmV50(ref pAlarmer,
                    pAlarmInfo, dwBufLen,
                    pUser);
                break;
        }
    }
    #endregion
}
