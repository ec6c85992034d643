/*
 * Turns state changes into log lines and process flags for a weighing station with several scale
 * platforms. Three integer properties take a classification code for platforms 2, 3 and 4, and
 * three take bit masks read from a PLC. A camera alarm callback saves licence plate pictures and
 * queues the plate text. Each setter compares the new value with its backing field and runs its
 * side effects only on a change; for the PLC masks, only for the bits that flipped. The
 * classification setters read the newest sample in that platform's ContinuousValue array and the
 * fitted statistics in DataAnalysisParameter, so both must be filled before a code is assigned.
 * The camera path runs MsgCallback_V31, then AlarmMessageHandle, then ProcessCommAlarm_Plate,
 * which writes the pictures to disk and pushes valid plates into one of four numbered queues
 * chosen by camera IP.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using NLog;

namespace Weighing
{
    public partial class Main : Form
    {
        /// <summary>
        /// Classification code for platform 2; the getter returns the last stored code. Codes 0 to
        /// 6 select log texts: foreign object on the scale, weight falling, weight rising, loaded
        /// scale, empty scale, vehicle leaving and vehicle entering. Codes 0, 3 and 4 mark the
        /// weight as stable; 1, 2, 5 and 6 mark it as unstable. Any other integer is stored without
        /// a flag change or log line.
        /// </summary>
        public int DataAnalysisResults2
        {
            get { return _DataAnalysisResults2; }
            set
            {
                // The logger is looked up on every assignment, even when the value is unchanged
                // and nothing gets logged.
                var logger = NLog.LogManager.GetLogger("Trace_Nlog");
                // Only a changed code runs the switch. Assigning 3 and then 3 again adds no second
                // sample to StableValue2 and writes no duplicate log line.
                if (_DataAnalysisResults2 != value)
                {
                    switch (value)
                    {
                        // Each case sets the ProcessStatus2 "StableWeight" entry and StableSignal2
                        // to the same value, so the two agree after every handled change.
                        case 0:
                            string linearResult;
                            ProcessStatus2["StableWeight"] = true;
                            StableSignal2 = true;
                            // The value shown is the last element of ContinuousValue2, so that
                            // array must hold at least one element. It is concatenated with
                            // default formatting, not with the two-decimal format used for the
                            // statistics.
                            linearResult = "2#称台数值分析结果：磅上有异物(当前数值" + ContinuousValue2[ContinuousValue2.Length - 1] + ")";
                            // With LogLevel above zero, the line is extended with
                            // DataAnalysisParameter2 entries 1 to 7 in this order: mean of X
                            // (time), mean of Y (weight), variance of Y, standard deviation of Y,
                            // slope of the fitted line, its intercept and the correlation
                            // coefficient. Entry 0 is not read. Each value uses "#0.00", so 0.456
                            // prints as 0.46 and -12.3 as -12.30.
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter2[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter2[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter2[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter2[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter2[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter2[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter2[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);

                            break;
                        // A falling weight clears both stable flags; rising weight (2), leaving
                        // (5) and entering (6) do the same.
                        case 1:
                            ProcessStatus2["StableWeight"] = false;
                            StableSignal2 = false;
                            linearResult = "2#称台数值分析结果：重量下降(当前数值" + ContinuousValue2[ContinuousValue2.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter2[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter2[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter2[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter2[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter2[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter2[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter2[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);

                            break;

                        case 2:
                            ProcessStatus2["StableWeight"] = false;
                            StableSignal2 = false;
                            linearResult = "2#称台数值分析结果：重量上升(当前数值" + ContinuousValue2[ContinuousValue2.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter2[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter2[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter2[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter2[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter2[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter2[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter2[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);

                            break;
                        // Loaded-scale case. It is the only code that also records a sample
                        // besides setting the flags and logging.
                        case 3:
                            ProcessStatus2["StableWeight"] = true;
                            StableSignal2 = true;
                            linearResult = "2#称台数值分析结果：重磅(当前数值" + ContinuousValue2[ContinuousValue2.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter2[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter2[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter2[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter2[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter2[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter2[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter2[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            // The newest reading is appended to StableValue2 only while Step2 is 0
                            // or higher. With Step2 at -1 or below, the loaded state is logged but
                            // no sample is kept. Because the switch runs only on a change, one
                            // sample is added per transition into code 3, not per analysis cycle;
                            // the sequence 3, 1, 3 adds two samples.
                            if (Step2 > -1)
                            {
                                StableValue2.Add(ContinuousValue2[ContinuousValue2.Length - 1]);
                            }
                            break;

                        // An empty scale counts as stable but, unlike code 3, adds nothing to
                        // StableValue2.
                        case 4:
                            ProcessStatus2["StableWeight"] = true;
                            StableSignal2 = true;
                            linearResult = "2#称台数值分析结果：空磅(当前数值" + ContinuousValue2[ContinuousValue2.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter2[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter2[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter2[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter2[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter2[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter2[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter2[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            break;

                        // Leaving and entering (5 and 6) are both treated as unstable, the same as
                        // a falling or rising trend.
                        case 5:
                            ProcessStatus2["StableWeight"] = false;
                            StableSignal2 = false;
                            linearResult = "2#称台数值分析结果：下磅(当前数值" + ContinuousValue2[ContinuousValue2.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter2[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter2[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter2[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter2[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter2[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter2[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter2[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            break;

                        case 6:
                            ProcessStatus2["StableWeight"] = false;
                            StableSignal2 = false;
                            linearResult = "2#称台数值分析结果：上磅(当前数值" + ContinuousValue2[ContinuousValue2.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter2[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter2[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter2[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter2[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter2[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter2[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter2[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            break;
                    }
                }
                // The backing field is written outside the change check, so an unknown code such
                // as 9 still replaces the previous code. A later return to a known code, for
                // example 9 then 4, then runs that case again.
                _DataAnalysisResults2 = value;
            }
        }
        /// <summary>
        /// Same state handling as DataAnalysisResults2, applied to platform 3 with ProcessStatus3,
        /// StableSignal3, ContinuousValue3, DataAnalysisParameter3, Step3 and StableValue3. A
        /// change to the shared behaviour has to be repeated in all three properties.
        /// </summary>
        public int DataAnalysisResults3
        {
            get { return _DataAnalysisResults3; }
            set
            {
                var logger = NLog.LogManager.GetLogger("Trace_Nlog");
                // As for platform 2, an unchanged code skips the switch entirely.
                if (_DataAnalysisResults3 != value)
                {
                    switch (value)
                    {
                        case 0:
                            ProcessStatus3["StableWeight"] = true;
                            StableSignal3 = true;
                            string linearResult;
                            linearResult = "3#称台数值分析结果：磅上有异物(当前数值" + ContinuousValue3[ContinuousValue3.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter3[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter3[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter3[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter3[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter3[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter3[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter3[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);

                            break;
                        case 1:
                            ProcessStatus3["StableWeight"] = false;
                            StableSignal3 = false;
                            linearResult = "3#称台数值分析结果：重量下降(当前数值" + ContinuousValue3[ContinuousValue3.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter3[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter3[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter3[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter3[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter3[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter3[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter3[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);

                            break;

                        case 2:
                            ProcessStatus3["StableWeight"] = false;
                            StableSignal3 = false;
                            linearResult = "3#称台数值分析结果：重量上升(当前数值" + ContinuousValue3[ContinuousValue3.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter3[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter3[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter3[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter3[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter3[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter3[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter3[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);

                            break;
                        case 3:
                            ProcessStatus3["StableWeight"] = true;
                            StableSignal3 = true;
                            linearResult = "3#称台数值分析结果：重磅(当前数值" + ContinuousValue3[ContinuousValue3.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter3[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter3[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter3[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter3[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter3[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter3[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter3[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            // A sample goes into StableValue3 only on a transition into the loaded
                            // state while Step3 is not negative.
                            if (Step3 > -1)
                            {
                                StableValue3.Add(ContinuousValue3[ContinuousValue3.Length - 1]);
                            }
                            break;

                        case 4:
                            ProcessStatus3["StableWeight"] = true;
                            StableSignal3 = true;
                            linearResult = "3#称台数值分析结果：空磅(当前数值" + ContinuousValue3[ContinuousValue3.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter3[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter3[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter3[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter3[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter3[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter3[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter3[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            break;

                        case 5:
                            ProcessStatus3["StableWeight"] = false;
                            StableSignal3 = false;
                            linearResult = "3#称台数值分析结果：下磅(当前数值" + ContinuousValue3[ContinuousValue3.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter3[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter3[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter3[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter3[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter3[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter3[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter3[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            break;

                        case 6:
                            ProcessStatus3["StableWeight"] = false;
                            StableSignal3 = false;
                            linearResult = "3#称台数值分析结果：上磅(当前数值" + ContinuousValue3[ContinuousValue3.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter3[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter3[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter3[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter3[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter3[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter3[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter3[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            break;
                    }
                }
                // Stored even for codes the switch does not handle.
                _DataAnalysisResults3 = value;
            }
        }
        /// <summary>
        /// Same state handling for platform 4, using ProcessStatus4, StableSignal4,
        /// ContinuousValue4, DataAnalysisParameter4, Step4 and StableValue4.
        /// </summary>
        public int DataAnalysisResults4
        {
            get { return _DataAnalysisResults4; }
            set
            {
                var logger = NLog.LogManager.GetLogger("Trace_Nlog");
                if (_DataAnalysisResults4 != value)
                {
                    switch (value)
                    {
                        case 0:
                            ProcessStatus4["StableWeight"] = true;
                            StableSignal4 = true;
                            string linearResult;
                            linearResult = "4#称台数值分析结果：磅上有异物(当前数值" + ContinuousValue4[ContinuousValue4.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter4[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter4[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter4[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter4[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter4[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter4[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter4[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);

                            break;
                        case 1:
                            ProcessStatus4["StableWeight"] = false;
                            StableSignal4 = false;
                            linearResult = "4#称台数值分析结果：重量下降(当前数值" + ContinuousValue4[ContinuousValue4.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter4[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter4[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter4[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter4[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter4[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter4[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter4[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);

                            break;

                        case 2:
                            ProcessStatus4["StableWeight"] = false;
                            StableSignal4 = false;
                            linearResult = "4#称台数值分析结果：重量上升(当前数值" + ContinuousValue4[ContinuousValue4.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter4[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter4[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter4[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter4[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter4[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter4[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter4[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);

                            break;
                        case 3:
                            ProcessStatus4["StableWeight"] = true;
                            StableSignal4 = true;
                            linearResult = "4#称台数值分析结果：重磅(当前数值" + ContinuousValue4[ContinuousValue4.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter4[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter4[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter4[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter4[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter4[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter4[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter4[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            // A sample goes into StableValue4 only on a transition into code 3
                            // while Step4 is 0 or above.
                            if (Step4 > -1)
                            {
                                StableValue4.Add(ContinuousValue4[ContinuousValue4.Length - 1]);
                            }
                            break;

                        case 4:
                            ProcessStatus4["StableWeight"] = true;
                            StableSignal4 = true;
                            linearResult = "4#称台数值分析结果：空磅(当前数值" + ContinuousValue4[ContinuousValue4.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter4[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter4[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter4[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter4[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter4[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter4[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter4[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            break;

                        case 5:
                            ProcessStatus4["StableWeight"] = false;
                            StableSignal4 = false;
                            linearResult = "4#称台数值分析结果：下磅(当前数值" + ContinuousValue4[ContinuousValue4.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter4[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter4[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter4[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter4[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter4[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter4[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter4[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            break;

                        case 6:
                            ProcessStatus4["StableWeight"] = false;
                            StableSignal4 = false;
                            linearResult = "4#称台数值分析结果：上磅(当前数值" + ContinuousValue4[ContinuousValue4.Length - 1] + ")";
                            if (LogLevel > 0)
                            {
                                linearResult = linearResult + ",X(时间)值平均值" + DataAnalysisParameter4[1].ToString("#0.00") +
                                   ",Y(重量)平均值" + DataAnalysisParameter4[2].ToString("#0.00") +
                                   ",Y方差" + DataAnalysisParameter4[3].ToString("#0.00") +
                                   ",Y标准差" + DataAnalysisParameter4[4].ToString("#0.00") +
                                   ",线性方程斜率" + DataAnalysisParameter4[5].ToString("#0.00") +
                                   ",线性方程截距" + DataAnalysisParameter4[6].ToString("#0.00") +
                                   ",线性相关系数" + DataAnalysisParameter4[7].ToString("#0.00");
                            }
                            logger.Trace(linearResult);
                            break;
                    }
                }
                // Stored unconditionally, so the next comparison always uses the latest code.
                _DataAnalysisResults4 = value;
            }
        }

        /// <summary>
        /// Bit mask of PLC inputs. Each of the low eight bits is compared with its previous state
        /// and logged only on an edge; bits above 0x80 are stored but never inspected. For the loop
        /// bits, a set bit logs the sensor as triggered and a cleared bit logs it as gone.
        /// </summary>
        public int PLC_X
        {
            get { return _PLC_X; }
            set
            {
                var logger = NLog.LogManager.GetLogger("Trace_Nlog");
                if (_PLC_X != value)
                {
                    // Per-bit edge test: a bit is handled only when it differs between the old and
                    // new value. For example, going from 0x01 to 0x03 logs nothing for bit 0x01
                    // and a trigger line for bit 0x02 (the A2 loop).
                    if ((value & 0x01) != (_PLC_X & 0x01))
                    {
                        if ((value & 0x01) > 0)
                            logger.Trace("输入端-A1车检地感触发");
                        else
                            logger.Trace("输入端-A1车检地感消失");
                    }
                    if ((value & 0x02) != (_PLC_X & 0x02))
                    {
                        if ((value & 0x02) > 0)
                            logger.Trace("输入端-A2防砸地感触发");
                        else
                            logger.Trace("输入端-A2防砸地感消失");
                    }
                    // The bit order is not mirrored between sides: A1 and A2 use 0x01 and 0x02,
                    // while B2 uses 0x04 and B1 uses 0x08.
                    if ((value & 0x04) != (_PLC_X & 0x04))
                    {
                        if ((value & 0x04) > 0)
                            logger.Trace("输入端-B2防砸地感触发");
                        else
                            logger.Trace("输入端-B2防砸地感消失");
                    }
                    if ((value & 0x08) != (_PLC_X & 0x08))
                    {
                        if ((value & 0x08) > 0)
                            logger.Trace("输入端-B1车检地感触发");
                        else
                            logger.Trace("输入端-B1车检地感消失");
                    }
                    // For 0x10 (gate-open request) and 0x20 (reset request), only a rising edge is
                    // logged; clearing either bit writes nothing.
                    if ((value & 0x10) != (_PLC_X & 0x10))
                    {
                        if ((value & 0x10) > 0)
                            logger.Trace("输入端-收到开闸信号");
                    }
                    if ((value & 0x20) != (_PLC_X & 0x20))
                    {
                        if ((value & 0x20) > 0)
                            logger.Trace("输入端-收到复位信号");
                    }
                    // For the two infrared light curtains the sense is inverted relative to the
                    // loop bits: a set bit is logged as unobstructed and a cleared bit as blocked.
                    // Going from 0xC0 to 0x40 logs curtain 2 as blocked and nothing for curtain 1.
                    if ((value & 0x40) != (_PLC_X & 0x40))
                    {
                        if ((value & 0x40) > 0)
                            logger.Trace("输入端-红外光栅1无遮挡");
                        else
                            logger.Trace("输入端-红外光栅1被遮挡");
                    }
                    if ((value & 0x80) != (_PLC_X & 0x80))
                    {
                        if ((value & 0x80) > 0)
                            logger.Trace("输入端-红外光栅2无遮挡");
                        else
                            logger.Trace("输入端-红外光栅2被遮挡");
                    }
                }
                // Saved after the comparisons, because each edge test above reads the previous
                // value from _PLC_X.
                _PLC_X = value;
            }
        }

        /// <summary>
        /// Bit mask of PLC outputs, handled with the same per-bit edge test as PLC_X. A log line
        /// comes only from rising edges of 0x01, 0x02, 0x04 and 0x08 and from both edges of 0x20.
        /// Bits 0x10, 0x40 and 0x80 are compared but have no effect.
        /// </summary>
        public int PLC_Y
        {
            get { return _PLC_Y; }
            set
            {
                var logger = NLog.LogManager.GetLogger("Trace_Nlog");
                if (_PLC_Y != value)
                {
                    if ((value & 0x01) != (_PLC_Y & 0x01))
                    {
                        if ((value & 0x01) > 0)
                            logger.Trace("输出端-PLC开启道闸A");
                        else
                        {
                        }
                    }
                    if ((value & 0x02) != (_PLC_Y & 0x02))
                    {
                        if ((value & 0x02) > 0)
                            logger.Trace("输出端-PLC关闭道闸A");
                        else
                        {

                        }
                    }
                    // Bit 0x04 is the only output bit with effects beyond logging.
                    if ((value & 0x04) != (_PLC_Y & 0x04))
                    {
                        if ((value & 0x04) > 0)
                        {
                            // On a rising edge of 0x04, ProcessStatus1["GateOpen_1"] becomes true
                            // and ExitGate1 false, before the log line. A falling edge leaves both
                            // untouched; resetting them is not done in this setter.
                            ProcessStatus1["GateOpen_1"] = true;//进口道闸已开
                            ExitGate1 = false;
                            logger.Trace("输出端-PLC开启道闸B");
                        }
                        else
                        {

                        }
                    }
                    if ((value & 0x08) != (_PLC_Y & 0x08))
                    {
                        if ((value & 0x08) > 0)
                            logger.Trace("输出端-PLC关闭道闸");
                        else
                        {

                        }
                    }
                    if ((value & 0x10) != (_PLC_Y & 0x10))
                    {
                        if ((value & 0x10) > 0)
                        {

                        }
                        else
                        {

                        }
                    }
                    // Traffic light: both edges are logged, set as switched on and cleared as
                    // switched off.
                    if ((value & 0x20) != (_PLC_Y & 0x20))
                    {
                        if ((value & 0x20) > 0)
                            logger.Trace("输出端-开启红绿灯");
                        else
                            logger.Trace("输出端-关闭红绿灯");

                    }
                    if ((value & 0x40) != (_PLC_Y & 0x40))
                    {
                        if ((value & 0x40) > 0)
                        {

                        }
                        else
                        {

                        }
                    }
                    if ((value & 0x80) != (_PLC_Y & 0x80))
                    {
                        if ((value & 0x80) > 0)
                        {

                        }
                        else
                        {

                        }
                    }
                }
                // Stored at the end so the next assignment compares against this mask.
                _PLC_Y = value;
            }
        }

        /// <summary>
        /// Bit mask of PLC internal relays. Only bits 0x01 and 0x02 produce output, each on its
        /// rising edge: the PLC judging that a vehicle is entering (0x01) or leaving (0x02) the
        /// scale from direction B. The other six bits are compared but their branches are empty.
        /// </summary>
        public int PLC_M
        {
            get { return _PLC_M; }
            set
            {
                var logger = NLog.LogManager.GetLogger("Trace_Nlog");
                if (_PLC_M != value)
                {
                    if ((value & 0x01) != (_PLC_M & 0x01))
                    {
                        if ((value & 0x01) > 0)
                            logger.Trace("PLC判断B方向有车上磅");
                        else
                        {

                        }
                    }
                    if ((value & 0x02) != (_PLC_M & 0x02))
                    {
                        if ((value & 0x02) > 0)
                            logger.Trace("PLC判断B方向有车下磅");
                        else
                        {

                        }
                    }
                    if ((value & 0x04) != (_PLC_M & 0x04))
                    {
                        if ((value & 0x04) > 0)
                        {

                        }
                        else
                        {

                        }
                    }
                    if ((value & 0x08) != (_PLC_M & 0x08))
                    {
                        if ((value & 0x08) > 0)
                        {

                        }
                        else
                        {

                        }
                    }
                    if ((value & 0x10) != (_PLC_M & 0x10))
                    {
                        if ((value & 0x10) > 0)
                        {

                        }
                        else
                        {

                        }
                    }
                    if ((value & 0x20) != (_PLC_M & 0x20))
                    {
                        if ((value & 0x20) > 0)
                        {

                        }
                        else
                        {

                        }
                    }
                    if ((value & 0x40) != (_PLC_M & 0x40))
                    {
                        if ((value & 0x40) > 0)
                        {

                        }
                        else
                        {

                        }
                    }
                    if ((value & 0x80) != (_PLC_M & 0x80))
                    {
                        if ((value & 0x80) > 0)
                        {

                        }
                        else
                        {

                        }
                    }
                }
                // Stored unconditionally, as with the other two masks.
                _PLC_M = value;
            }
        }


        /// <summary>
        /// 报警回调函数实现
        /// </summary>
        /// <param name="lCommand">接收到的上传消息类型(报警布防或者撤防信息)</param>
        /// <param name="pAlarmer">报警设备信息(设备序列号、IP 等等)sDeviceIP sSerialNumber</param>
        /// <param name="pAlarmInfo">消息缓存(结构根据lCommand不同而不同，如TPS场景下lCommand为 COMM_ALARM_RULE)</param>
        /// <param name="dwBufLen">消息体大小</param>
        /// <param name="pUser">ProcessCommAlarm_ITS_Plate(UserData)</param>
        /// <returns>成功返回 true，失败返回 false</returns>
        public bool MsgCallback_V31(int lCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // Every alarm message is passed on unchanged, with the device structure still by
            // reference.
            AlarmMessageHandle(lCommand, ref pAlarmer, pAlarmInfo, dwBufLen, pUser); //【使用】报警信息处理函数 

            // Returns true in every case, including command codes that AlarmMessageHandle ignores.
            return true;
        }

        /// <summary>
        /// 报警布防信息处理
        /// </summary>
        /// <param name="lCommand">接收到的上传消息类型(报警布防或者撤防信息)</param>
        /// <param name="pAlarmer">报警设备信息(设备序列号、IP 等等)sDeviceIP sSerialNumber</param>
        /// <param name="pAlarmInfo">消息缓存(结构根据lCommand不同而不同，如TPS场景下lCommand为 COMM_ALARM_RULE)</param>
        /// <param name="dwBufLen">消息体大小</param>
        /// <param name="pUser">ProcessCommAlarm_ITS_Plate(UserData)</param>
        public void AlarmMessageHandle(int lCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // Only two message types are processed; any other lCommand falls through and is
            // dropped without a log line. The two branches expect different structures behind
            // pAlarmInfo, so each handler must only be reached for its own command code.
            switch (lCommand)
            {
                case CHCNetSDK.COMM_UPLOAD_PLATE_RESULT:      //13-50 车辆通过检测(信号源:触发报警:上传图像)(0x2800)
                    ProcessCommAlarm_Plate(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
                    break;
                case CHCNetSDK.COMM_ITS_PLATE_RESULT:         //13-168 交通抓拍结果上传（新报警信息)(0x3050)
                    ProcessCommAlarm_ITSPlate(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
                    break;
            }
        }

        /// <summary>
        /// 报警消息处理(现象:检测到车牌的大概位置从而框出)
        /// COMM_UPLOAD_PLATE_RESULT(车辆通过检测信息,信号源:触发报警,上传图像)
        /// </summary>
        /// <param name="pAlarmer">报警设备信息(设备序列号、IP 等等)sDeviceIP sSerialNumber</param>
        /// <param name="pAlarmInfo">NET_DVR_PLATE_RESULT(触发车牌检测抓拍上传的信息，包括抓拍图片和号牌图片)</param>
        /// <param name="dwBufLen">消息体大小</param>
        /// <param name="pUser">ProcessCommAlarm_ITS_Plate(UserData)</param>
        private void ProcessCommAlarm_Plate(ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // The device IP arrives as a fixed-size byte array padded with NUL bytes. Trimming
            // them gives text that can be compared with the configured RecognitionCameraIP values
            // below, which match only on exact equality.
            string strIP = Encoding.Default.GetString(pAlarmer.sDeviceIP).TrimEnd('\0');

            CHCNetSDK.NET_DVR_PLATE_RESULT struPlateResultInfo;

            // Copies the unmanaged message into a managed NET_DVR_PLATE_RESULT. The picture
            // buffers inside it still point into unmanaged memory and are read below with
            // Marshal.Copy.
            struPlateResultInfo = (CHCNetSDK.NET_DVR_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_DVR_PLATE_RESULT));
            // The licence bytes are decoded as GBK, trailing NULs are removed and the first
            // character is dropped. The remaining text is used in the file names and tested
            // against the plate pattern.
            string str_plate_number = Encoding.GetEncoding("GBK").GetString(struPlateResultInfo.struPlateInfo.sLicense).TrimEnd('\0').Substring(1);
            // The colour is kept as the decimal text of the byte, so a byColor of 0 becomes "0",
            // not a colour name.
            string str_plate_color = struPlateResultInfo.struPlateInfo.byColor.ToString();


            // PicturePath is joined without a separator, so it needs its own trailing backslash
            // for the folder to land inside it. The folder is created on any call that finds it
            // missing.
            string full_picture_path = PicturePath + "picture_temp";
            if (!Directory.Exists(full_picture_path))
            {
                Directory.CreateDirectory(full_picture_path);
            }
            string str_FullPicName;
            // The close-up picture is written only when byResultType is 1 and its length is
            // non-zero. The plate and far-view pictures below check only their own lengths.
            if (struPlateResultInfo.byResultType == 1 && struPlateResultInfo.dwPicLen != 0)    //保存近景抓拍图片
            {
                // Names combine the current time to the second with the plate text. Two captures
                // of the same plate within one second therefore get the same name, and
                // FileMode.Create overwrites the first.
                str_FullPicName = full_picture_path + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + str_plate_number + "_近景图.jpg";
                FileStream fs = new FileStream(str_FullPicName, FileMode.Create);
                // dwPicLen is cast to int, and that many bytes are copied from pBuffer1 into a
                // managed array before writing.
                int iLen = (int)struPlateResultInfo.dwPicLen;
                byte[] by = new byte[iLen];
                Marshal.Copy(struPlateResultInfo.pBuffer1, by, 0, iLen);
                fs.Write(by, 0, iLen);
                fs.Close();
                // iFileNumber counts every saved picture, so one message can raise it by up to
                // three.
                iFileNumber++;
                // The stream is closed before this call, so the file is complete on disk when its
                // path is passed on; the return value is not used here.
                ImageToBase64(str_FullPicName);
            }
            // Plate crop, copied from pBuffer2 with the length in dwPicPlateLen.
            if (struPlateResultInfo.dwPicPlateLen != 0)
            {
                str_FullPicName = full_picture_path + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + str_plate_number + "_车牌图.jpg";
                FileStream fs = new FileStream(str_FullPicName, FileMode.Create);
                int iLen = (int)struPlateResultInfo.dwPicPlateLen;
                byte[] by = new byte[iLen];
                Marshal.Copy(struPlateResultInfo.pBuffer2, by, 0, iLen);
                fs.Write(by, 0, iLen);
                fs.Close();
                iFileNumber++;
                ImageToBase64(str_FullPicName);
            }
            // Far view, copied from pBuffer5 with the length in dwFarCarPicLen.
            if (struPlateResultInfo.dwFarCarPicLen != 0)
            {
                str_FullPicName = full_picture_path + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + str_plate_number + "_远景图.jpg";
                FileStream fs = new FileStream(str_FullPicName, FileMode.Create);
                int iLen = (int)struPlateResultInfo.dwFarCarPicLen;
                byte[] by = new byte[iLen];
                Marshal.Copy(struPlateResultInfo.pBuffer5, by, 0, iLen);
                fs.Write(by, 0, iLen);
                fs.Close();
                iFileNumber++;
                ImageToBase64(str_FullPicName);
            }
            // Plate pattern of exactly seven characters: first, a province abbreviation, 使, 领 or
            // an ASCII capital; then one capital letter; then four capitals or digits; last, a
            // capital, a digit or one of 挂学警港澳. "AB12345" matches; "AB1234" (six characters) and
            // "ab12345" (lower case) do not.
            string cPattern = @"^[京津沪渝冀豫云辽黑湘皖鲁新苏浙赣鄂桂甘晋蒙陕吉闽贵粤青藏川宁琼使领A-Z]{1}[A-Z]{1}[A-Z0-9]{4}[A-Z0-9挂学警港澳]{1}$";
            // The IP checks are separate ifs, not else-if, so an IP configured for several
            // platforms enqueues the same plate in each. Pictures are saved before this point, so
            // they stay on disk even when the plate fails the pattern or the queue is full.
            if (RecognitionCameraIP1_1 == strIP || RecognitionCameraIP1_2 == strIP)
            {
                // The size check runs before adding, so a queue can reach six entries: at a Count
                // of 5 the plate is added, at 6 it is discarded. Each entry is a string array of
                // plate, camera IP, colour code and capture time in the sortable "s" format
                // yyyy-MM-ddTHH:mm:ss.
                if (car_number1.Count <= 5 && Regex.IsMatch(str_plate_number, cPattern))
                {
                    car_number1.Enqueue(new string[] { str_plate_number, strIP, str_plate_color, DateTime.Now.ToString("s") });

                }
            }
            // Platform 2's two cameras feed car_number2 under the same pattern and six-entry rule.
            if (RecognitionCameraIP2_1 == strIP || RecognitionCameraIP2_2 == strIP)
            {
                if (car_number2.Count <= 5 && Regex.IsMatch(str_plate_number, cPattern))
                {
                    car_number2.Enqueue(new string[] { str_plate_number, strIP, str_plate_color, DateTime.Now.ToString("s") });
                }
            }
            // Platform 3's two cameras feed car_number3 under the same rules.
            if (RecognitionCameraIP3_1 == strIP || RecognitionCameraIP3_2 == strIP)
            {
                if (car_number3.Count <= 5 && Regex.IsMatch(str_plate_number, cPattern))
                {
                    car_number3.Enqueue(new string[] { str_plate_number, strIP, str_plate_color, DateTime.Now.ToString("s") });
                }
            }
            // Platform 4's two cameras feed car_number4. A plate from a camera IP not configured
            // for any platform is saved as pictures but queued nowhere.
            if (RecognitionCameraIP4_1 == strIP || RecognitionCameraIP4_2 == strIP)
            {
                if (car_number4.Count <= 5 && Regex.IsMatch(str_plate_number, cPattern))
                {
                    car_number4.Enqueue(new string[] { str_plate_number, strIP, str_plate_color, DateTime.Now.ToString("s") });
                }
            }

        }



    }
}
