/*
 * Decides when to open one of two gates for vehicles crossing a scale, using the current weight,
 * lane signals A and B, and the time a record was saved. CheckGateOpenOrClose is called repeatedly
 * and keeps one OpenGateModel between calls for the vehicle in progress. That model is created
 * when a lane signal appears at low weight, and discarded after it is marked IsCanOpen or after an
 * idle timeout. Each call moves the model through three phases: a start with a signal and no
 * weight, a heavy phase, and a light phase. In the heavy and light phases it records which lane's
 * signal was seen. Matching flag combinations set IsCanOpen, and the returned OutOpenGateParam
 * opens gate 1 for lane A or gate 2 for lane B.
 */
using NLog;
using System;

namespace Weighing
{
    /// <summary>
    /// One instance must be reused across calls, because the tracked model and the logging timers
    /// live in its fields.
    /// </summary>
    public class OpenGateInfo
    {
        public OpenGateInfo()
        {

        }
        /// <summary>
        /// Null means no vehicle is tracked. Replacing it with a new model restarts all three
        /// phases and clears every flag.
        /// </summary>
        private OpenGateModel gateModel;
        Logger logger = LogManager.GetLogger("AttachModel");
        /// <summary>
        /// t1 and t2 limit repeated trace messages to one every two seconds. t1 is shared by the
        /// low-weight and heavy-phase blocks, so either block can use up the other's slot.
        /// </summary>
        DateTime t1 = DateTime.Now;
        DateTime t2 = DateTime.Now;
        DateTime t3 = DateTime.Now;
        public OpenGateModel GateModel
        {
            get { return gateModel; }
            set { gateModel = value; }
        }
        /// <summary>
        /// 检查是否开关门
        /// </summary>
        public void CheckGateOpenOrClose(InOpenGateParam inParam, out OutOpenGateParam outParam)
        {
            var weight = inParam.Weight;
            var MinWeight = inParam.LessThan;
            var MaxWeight = inParam.MoreThan;
            var signalA = inParam.SignalA;
            var signalB = inParam.SignalB;
            // A new result is built on each call, so both open flags are false unless this call
            // starts or restarts a model.
            outParam = new OutOpenGateParam();

            if (GateModel != null)
            {
                // A model already marked IsCanOpen is dropped once the opposite lane's signal is
                // off. A waiting model is dropped when the scale is below LessThan, both signals
                // are off, and either the light phase began over 30 seconds ago or the model began
                // over 120 seconds ago.
                logger.Trace($"GateModel.IsCanOpen:{GateModel.IsCanOpen},GateModel.IsSignalA:{GateModel.IsSignalA},signalB={signalB},GateModel.IsSignalB:{GateModel.IsSignalB},signalA={signalA}");
                //现有一辆车开闸放行中，暂时取消重车去程开闸
                if (GateModel.IsCanOpen && (GateModel.IsSignalA == true && signalB == false || GateModel.IsSignalB == true && signalA == false))
                {
                    logger.Trace($"现有一辆车开闸放行中，过完重车，还在区域A或区域B，暂时取消去程开闸");
                    GateModel = null;
                }
                else if (weight < MinWeight && signalA == false && signalB == false && ((GateModel.DateTime_Step3 != DateTime.MinValue && GateModel.DateTime_Step3.AddSeconds(30) < DateTime.Now) || (GateModel.DateTime_Step1 != DateTime.MinValue && GateModel.DateTime_Step1.AddSeconds(120) < DateTime.Now)))
                {
                    logger.Trace($"本车过完，停车时间达到20秒，或车已停在外面3分钟还未完成过程，也没有开门判断");
                    GateModel = null;
                }
            }
            // With no model and an empty scale, a signal starts tracking and opens that lane's
            // gate; lane A wins when both signals are on.
            if (weight <= MinWeight && GateModel == null)
            {
                if (signalA)
                {
                    GateModel = new OpenGateModel();
                    GateModel.IsSignalA = signalA;
                    outParam.OpenGate1 = true;
                    logger.Trace($"去程来车了，最小称量没0。下一步，进入区域A，开闸");
                }
                else if (signalB)
                {
                    GateModel = new OpenGateModel();
                    GateModel.IsSignalB = signalB;
                    outParam.OpenGate2 = true;
                    logger.Trace($"回程来车了，最小称量没0。下一步，进入区域B，开闸");
                }
            }
            if (weight <= MinWeight && GateModel != null)
            {
                var trace = GateModel.IsSignalA ? "去程" : "回程";
                var bTrace = false;
                if (t1.AddSeconds(2) < DateTime.Now)
                {
                    t1 = DateTime.Now;
                    bTrace = true;
                }
                // An opposite-lane signal within five seconds of the model's start, with a record
                // saved before that start, is treated as another vehicle. The model is then
                // replaced for that lane and its gate is opened. This switch sits inside the
                // bTrace check, so it happens only on a call where the two-second t1 throttle has
                // lapsed.
                if ((signalB && GateModel.IsSignalA) || (signalA && GateModel.IsSignalB))
                {
                    if (GateModel.DateTime_Step1.AddSeconds(5) > DateTime.Now && inParam.DateTimeSaved < GateModel.DateTime_Step1)
                    {
                        if (bTrace)
                        {
                            logger.Trace(trace + $"逻辑当中的Step1，最小过称没0. 当本车正在过最小称量，如果出现了别的区域检测到不属于本车的信号，那么有可能来了一辆新车（最小称量没有0是因为仍然在去程过称），需要取消开闸流程");
                            if (signalA && GateModel.IsSignalB)
                            {
                                GateModel = new OpenGateModel();
                                GateModel.IsSignalA = signalA;
                                outParam.OpenGate1 = true;
                                logger.Trace($"当在区域B中有车，过称时，又来了一辆去程的车，重置开闸放行回程车");
                            }
                            else if (signalB && GateModel.IsSignalA)
                            {
                                GateModel = new OpenGateModel();
                                GateModel.IsSignalB = signalB;
                                outParam.OpenGate2 = true;
                                logger.Trace($"当在区域A中有车，过称时，又来了一辆回程的车，重置开闸放行去程车");
                            }
                        }
                    }
                }
            }
            //Step2
            if (GateModel != null)
            {
                // Weight follows the latest reading and MaxWeight keeps the peak since the model
                // began; for example, readings 12, 38 and 25 leave Weight 25 and MaxWeight 38.
                GateModel.Weight = weight;
                if (weight > GateModel.MaxWeight)
                {
                    GateModel.MaxWeight = weight;
                }
            }
            if (weight >= MaxWeight && GateModel != null)
            {
                var trace = GateModel.IsSignalA ? "去程" : "回程";
                // Only the first reading at or above MoreThan stamps DateTime_Step2, and the
                // light-phase block below relies on that stamp.
                if (GateModel.DateTime_Step2 == DateTime.MinValue)
                {
                    GateModel.DateTime_Step2 = DateTime.Now;
                    logger.Trace(trace + $"逻辑当中的Step2，称量信号达到最大时间做个记录：{DateTime.Now.ToString()}");
                }
                var bTrace = false;
                if (t1.AddSeconds(2) < DateTime.Now)
                {
                    t1 = DateTime.Now;
                    bTrace = true;
                }
                //1.只有一个光电信号，有重量
                GateModel.HasSignal1_HasWeight_Step2 = false;
                // The own-lane flag is cleared and recomputed on every heavy reading, so it
                // reflects only the latest one. The opposite-lane flag below is only ever set, so
                // it stays true for the rest of this model. The light-phase flags follow the same
                // pattern.
                if ((signalA && GateModel.IsSignalA) || (signalB && GateModel.IsSignalB))
                {
                    GateModel.HasSignal1_HasWeight_Step2 = true;
                    if (bTrace) { logger.Trace(trace + $"逻辑当中的Step2，本车正在过重车，如果出现了为和本车关联的信号，那么信号统统都不算数"); }
                }
                //2.只有另一个车道的信号，有重量
                if ((signalB && GateModel.IsSignalA) || (signalA && GateModel.IsSignalB))
                {
                    GateModel.HasSignal2_HasWeight_Step2 = true;
                    if (bTrace) { logger.Trace(trace + $"逻辑当中的Step2，很有可能车已经过去，只剩下设备的盲区。另一个车道检测到一个信号，本来一切正常，信号一定出现于放行的那一段车，如果配合的不好，就可能开了另外一段，mark说的有时会出现盲区"); }
                }
            }
            //Step3
            //判断本车是否过程中的基础
            //1.本车必定过有重量阶段（达到Maxweight，在Step2
            //2.本车必定过无重量阶段，此时车道没有信号
            if (GateModel != null)
            {
                // A record saved after the model began, while the model's own lane signal is on,
                // starts a fresh model for that lane and reopens its gate. The constructor stamps
                // DateTime_Step1, so the MinValue test always passes for models built here.
                if ((signalA && GateModel.IsSignalA) || (signalB && GateModel.IsSignalB))
                {
                    var trace = GateModel.IsSignalA ? "去程" : "回程";
                    if (inParam.IsSaved && inParam.DateTimeSaved > GateModel.DateTime_Step1 && GateModel.DateTime_Step1 != DateTime.MinValue)
                    {
                        logger.Trace(trace + $"逻辑当中的Step3，本车正在开闸过车，如果出现了为和本车关联的信号，那么信号统统都不算数");
                        if (signalA && GateModel.IsSignalA)
                        {
                            GateModel = new OpenGateModel();
                            GateModel.IsSignalA = signalA;
                            outParam.OpenGate1 = true;
                            logger.Trace($"本车正在开闸过车，如果出现了为和本车关联的信号，那么直接开闸");
                        }
                        else if (signalB && GateModel.IsSignalB)
                        {
                            GateModel = new OpenGateModel();
                            GateModel.IsSignalB = signalB;
                            outParam.OpenGate2 = true;
                            logger.Trace($"本车正在开闸过车，如果出现了为和本车关联的信号，那么直接开闸");
                        }
                    }
                }
            }
            if (GateModel != null)
            {
                // The light phase counts when the weight is at or below LessThan, or after a save
                // when it drops under three quarters of the peak. With a peak of 40, a reading of
                // 29 qualifies because 40 * 3 / 4 = 30. The phase is ignored until DateTime_Step2
                // shows a heavy phase happened.
                if (weight <= MinWeight || (weight < GateModel.MaxWeight * 3 / 4 && inParam.DateTimeSaved > GateModel.DateTime_Step1 && GateModel.DateTime_Step1 != DateTime.MinValue))
                {
                    if (GateModel.DateTime_Step2 != DateTime.MinValue)
                    {
                        var trace = GateModel.IsSignalA ? "去程" : "回程";
                        if (GateModel.DateTime_Step3 == DateTime.MinValue)
                        {
                            GateModel.DateTime_Step3 = DateTime.Now;
                            logger.Trace(trace + $"逻辑当中的Step3，开始过轻车，记录过轻车时间，此时可以开闸过车：{DateTime.Now.ToString()}");
                        }
                        var bTrace = false;
                        if (t2.AddSeconds(2) < DateTime.Now)
                        {
                            t2 = DateTime.Now;
                            bTrace = true;
                        }
                        GateModel.HasSignal1_NoWeight_Step3 = false;
                        if ((signalA && GateModel.IsSignalA) || (signalB && GateModel.IsSignalB))
                        {
                            GateModel.HasSignal1_NoWeight_Step3 = true;
                            if (bTrace) { logger.Trace(trace + $"本车过程中，除称量传感器外，一切异常信号( A/B/C )都忽略"); }
                        }
                        //3.只有另一个信号，没有重量
                        if ((signalB && GateModel.IsSignalA) || (signalA && GateModel.IsSignalB))
                        {
                            GateModel.HasSignal2_NoWeight_Step3 = true;
                            if (bTrace) { logger.Trace(trace + $"本车过程中，可能存在设备的盲区，相关信号都忽略"); }
                        }
                    }
                }
            }

            if (GateModel != null)
            {
                var trace = GateModel.IsSignalA ? "去程" : "回程";
                logger.Trace(string.Format("{9}条件设置，Step1有信号，无重量:{0}，Step1信号后Step3有另一车道信号，无重量:{1}，Step2有本车信号，有重量:{2}，Step2无信号，有重量:{3}，Step2有另一车道信号，有重量:{4}，Step3有信号，无重量:{5}; 其中Step3有本车道信号，无重量:{6}，重量信号MaxWeight:{7}" + " 当前重量:{8}", trace, GateModel.HasSignal_NoWeight_Step1, GateModel.HasSignal2_NoWeight_Step3, GateModel.HasSignal1_HasWeight_Step2, GateModel.NoSignal_HasWeight_Step2, GateModel.HasSignal2_HasWeight_Step2, GateModel.HasSignal_NoWeight_Step3, GateModel.HasSignal1_NoWeight_Step3, GateModel.MaxWeight, inParam.Weight));
                // HasSignal_NoWeight_Step1 is set by the constructor and never cleared here, so
                // the decision rests on the other terms. These are: an own signal when heavy then
                // an opposite signal when light; no heavy-phase signal at positive weight then any
                // light signal; an opposite signal when heavy with any light signal; or an
                // opposite signal when heavy plus a save after the model began.
                if (GateModel.HasSignal_NoWeight_Step1 && GateModel.HasSignal1_HasWeight_Step2 && GateModel.HasSignal2_NoWeight_Step3 ||
                    GateModel.HasSignal_NoWeight_Step1 && GateModel.NoSignal_HasWeight_Step2 && GateModel.HasSignal_NoWeight_Step3 ||
                    GateModel.HasSignal_NoWeight_Step1 && GateModel.HasSignal2_HasWeight_Step2 && GateModel.HasSignal1_NoWeight_Step3 ||
                    GateModel.HasSignal_NoWeight_Step1 && GateModel.HasSignal2_HasWeight_Step2 && GateModel.HasSignal2_NoWeight_Step3 ||
                    //说明: 这个条件可用于其他情况来反转可能出现的错误,这种情况出现在一辆车即将驶入 阻车段 并且门在开闸状态，那么代表下一辆车完全可以直接开闸，关门也不会发生了
                    GateModel.HasSignal_NoWeight_Step1 && GateModel.HasSignal2_HasWeight_Step2 && inParam.DateTimeSaved > GateModel.DateTime_Step1 && GateModel.DateTime_Step1 != DateTime.MinValue
                    )
                {
                    logger.Trace(trace + $"条件设置完成，开始倒数，开闸");
                    GateModel.IsCanOpen = true;
                }
            }
        }
    }


    /// <summary>
    /// 开闸核心模型
    /// </summary>
    public class OpenGateModel
    {
        /// <summary>
        /// Tracking starts here: the start phase counts as seen and is stamped now. DateTime_Step2
        /// and DateTime_Step3 stay DateTime.MinValue until their phases happen.
        /// </summary>
        public OpenGateModel()
        {
            HasSignal_NoWeight_Step1 = true;
            DateTime_Step1 = DateTime.Now;
        }
        private float maxWeight;
        private float weight;
        private bool isSignalA;
        private bool isSignalB;
        private bool hasSignal_NoWeight_Step1;
        private DateTime dateTime_Step1;
        private bool hasSignal1_HasWeight_Step2;
        private bool hasSignal2_HasWeight_Step2;
        private DateTime dateTime_Step2;
        private bool hasSignal1_NoWeight_Step3;
        private bool hasSignal2_NoWeight_Step3;
        private DateTime dateTime_Step3;
        private bool isCanOpen;
        public float MaxWeight
        {
            get { return maxWeight; }
            set { maxWeight = value; }
        }

        public float Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public bool IsSignalA
        {
            get { return isSignalA; }
            set { isSignalA = value; }
        }

        public bool IsSignalB
        {
            get { return isSignalB; }
            set { isSignalB = value; }
        }

        public bool HasSignal_NoWeight_Step1
        {
            get { return hasSignal_NoWeight_Step1; }
            set { hasSignal_NoWeight_Step1 = value; }
        }
        public DateTime DateTime_Step1
        {
            get { return dateTime_Step1; }
            set { dateTime_Step1 = value; }
        }
        public bool NoSignal_HasWeight_Step2
        {
            get
            {
                // This is computed on each read from the live Weight, so it can be true before any
                // heavy reading and turns false if the weight drops to zero.
                if (HasSignal1_HasWeight_Step2 == false && HasSignal2_HasWeight_Step2 == false && Weight > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public bool HasSignal1_HasWeight_Step2
        {
            get { return hasSignal1_HasWeight_Step2; }
            set { hasSignal1_HasWeight_Step2 = value; }
        }
        public bool HasSignal2_HasWeight_Step2
        {
            get { return hasSignal2_HasWeight_Step2; }
            set { hasSignal2_HasWeight_Step2 = value; }
        }
        public DateTime DateTime_Step2
        {
            get { return dateTime_Step2; }
            set { dateTime_Step2 = value; }
        }
        public bool HasSignal_NoWeight_Step3
        {
            get
            {
                // True when either light-phase flag is set, so any lane signal after the heavy
                // phase counts.
                if (HasSignal1_NoWeight_Step3 || HasSignal2_NoWeight_Step3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public bool HasSignal1_NoWeight_Step3
        {
            get { return hasSignal1_NoWeight_Step3; }
            set { hasSignal1_NoWeight_Step3 = value; }
        }
        public bool HasSignal2_NoWeight_Step3
        {
            get { return hasSignal2_NoWeight_Step3; }
            set { hasSignal2_NoWeight_Step3 = value; }
        }
        public DateTime DateTime_Step3
        {
            get { return dateTime_Step3; }
            set { dateTime_Step3 = value; }
        }
        /// <summary>
        /// Set by CheckGateOpenOrClose when a flag combination holds; the next call reads it to
        /// decide when to discard the model.
        /// </summary>
        public bool IsCanOpen
        {
            get { return isCanOpen; }
            set { isCanOpen = value; }
        }
    }
}
