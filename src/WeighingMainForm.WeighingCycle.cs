/*
 * Runs one weighbridge lane through a step machine, advancing it a little on each call. Every call
 * reads the indicator weight, does the gate and exception-reset housekeeping, and fills in the
 * vehicle identity held in the WeighingSession. It then runs the switch case for the current step.
 * The caller keeps step, waitCycles, the condition dictionary and both condition arrays, and
 * passes them back on each call, so a cycle moves from detection (step -1) through entry, stable
 * weighing, saving and leaving to reset (steps 0 to 4) across many calls. Condition expressions
 * are strings in which each dictionary key is replaced by True or False before
 * EvaluateBoolExpression decides whether a step may advance. Form fields such as
 * isAutoConfirmPending, isQuantityEditable, zoomFactor and the alarm timestamps carry state
 * between calls, whatever bridgeIndex is.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// bridgeIndex selects the lane whose limits, weighbridge, tracker, counter and signal
    /// collection are used. step, waitCycles, the two queues and frameStack are ref so this method
    /// and ResetWeighingState work on the caller's variables. stepConditions holds the five raw
    /// step expressions, indexed by step. evaluatedConditions receives the same five with the keys
    /// replaced. inDeviceIp and outDeviceIp are compared with the car info Ip to tell which
    /// recognition device reported the plate.
    /// </summary>
    public void HandleWeighingCycle(int bridgeIndex, int channel, ref int waitCycles, WeighingSession session, ref Queue<string[]> inQueue, ref Queue<string[]> outQueue, ref Stack<List<byte[]>> frameStack, ref int step, Dictionary<string, bool> conditions, string logPrefix, string inCondition, string outCondition, ref string[] stepConditions, ref string[] evaluatedConditions, ref string statusText, string inDeviceIp, string outDeviceIp)
    {
        // These receive the match count from MathPlanCarNo in the entry and exit plan checks; the
        // decisions there rest only on the returned row count.
        int inPlanCount = 0, outPlanCount = 0;
        // carContext wraps the session for predicates such as MatchesCurrentCarNotEmpty and for
        // the unweighed-vehicle alarm. Its CarSource has to be reassigned whenever the local
        // session is replaced, which happens twice below.
        CarMatcherWithFallback carContext = new CarMatcherWithFallback();
        carContext.CarSource = session;
        carContext.Form = this;
        ActivityTracker tracker;
        Weighbridge.Weighbridge weighbridge;
        float lessThan;
        float moreThan;
        SyncStatus syncStatus;
        ObservableCollection<bool> signals;

        #region 获取参数

        // Each lane-specific local is bound once here, so the rest of the method does not depend
        // on the lane. bridgeIndex 1, and any value other than 2, 3 or 4, falls to the default arm
        // and uses lane one's settings. Throughout the method a weight below lessThan is treated
        // as an empty platform (gate release, resets, timeouts), and a weight above moreThan as a
        // loaded platform.
        switch (bridgeIndex)
        {
            case 2:
                lessThan = weighParams.Lessthan2;
                moreThan = weighParams.Morethan2;
                weighbridge = weighbridgeTwo;
                tracker = axleTracker;
                // The unit is pushed into the shared tracker on every call, so a change to the
                // lane's WeightUnit setting takes effect on the next cycle without restarting.
                tracker.SetUnit(weighParams.WeightUnit2);
                syncStatus = weeklyCounter;
                signals = Lane2Signals;
                break;
            case 3:
                lessThan = weighParams.Lessthan3;
                moreThan = weighParams.Morethan3;
                weighbridge = weighbridgeThree;
                tracker = weightTracker;
                tracker.SetUnit(weighParams.WeightUnit3);
                syncStatus = monthlyCounter;
                signals = AlarmStates;
                break;
            case 4:
                lessThan = weighParams.Lessthan4;
                moreThan = weighParams.Morethan4;
                weighbridge = weighbridgeFour;
                tracker = cardTracker;
                tracker.SetUnit(weighParams.WeightUnit4);
                syncStatus = yearlyCounter;
                signals = DoorStates;
                break;
            default:
                lessThan = weighParams.Lessthan1;
                moreThan = weighParams.Morethan1;
                weighbridge = weighbridgeOne;
                tracker = plateTracker;
                tracker.SetUnit(weighParams.WeightUnit1);
                syncStatus = dailyCounter;
                signals = InputStates;
                break;
        }
        NLog.Logger logger = NLog.LogManager.GetLogger(StringResources.Get(1031702616));
        float weight;
        // InstrumentSignal[0] holds the reading as text. If it does not parse, TryParse leaves
        // weight at 0, which then compares below any positive lessThan and takes the
        // empty-platform paths.
        float.TryParse(weighbridge.InstrumentSignal[0], out weight);
        // isBusy2 is cleared under syncLock once the platform drops below lessThan.
        // SendDeviceSignals runs only on the call that clears it, because the flag is already
        // false on later calls.
        if (isBusy2 && weight < lessThan)
        {
            lock (syncLock)
            {
                isBusy2 = false;
            }
            SendDeviceSignals();
        }
        if (sysOptions.OpenGateOnSignal)
        {
            // Diagnostic traces of weight, first input state and first PLC signal while the
            // platform is empty. They are limited by lastReadTime to roughly one burst per second,
            // so a polling loop does not flood the log.
            if (weight < lessThan && lastReadTime.AddSeconds(1) < DateTime.Now)
            {
                NLog.Logger gateLogger = NLog.LogManager.GetLogger(StringResources.Get(1031734078));
                gateLogger.Trace(StringResources.Get(1031734063) + weight);
                gateLogger.Trace(StringResources.Get(1031734046) + InputStates[0]);
                gateLogger.Trace(StringResources.Get(1031734021) + weighbridge.PlcSignal[0]);
                lastReadTime = DateTime.Now;
            }
            // The gate decision comes from the session's MQTT executor, which is given the weight,
            // both limits, the session's save flag and save time, and the first two lane signals.
            // Whenever it returns a result, OpenGate is called with both flags, even when both are
            // false.
            if (session != null && session.GetTruckMqttExecutor() != null)
            {
                OutOpenGateParam openGate;
                session.GetTruckMqttExecutor().CheckGateOpenOrClose(new InOpenGateParam()
                {
                    Weight = weight,
                    LessThan = lessThan,
                    MoreThan = moreThan,
                    IsSaved = session.SaveStatus(),
                    DateTimeSaved = session.SaveStatusUpdateTime(),
                    SignalA = signals[0],
                    SignalB = signals[1],
                }, out openGate);
                if (openGate != null)
                {
                    if (openGate.OpenGate1 || openGate.OpenGate2)
                    {
                        logger.Trace(StringResources.Get(1031734248));
                    }
                    if (openGate.OpenGate2)
                    {
                        logger.Trace(StringResources.Get(1031734217));
                    }
                    OpenGate(openGate.OpenGate1, openGate.OpenGate2);
                }
            }
        }
        //称重灯低于限位，满足条件时重置流程
        if (weight < lessThan && sysOptions.ResetAfterException)
        {
            // Signals 0, 1, 6 and 7 count only where DeviceConfiguration enables them. Any enabled
            // signal that is active means the platform is not quiet, so the quiet timer restarts
            // and any pending exception reset is dropped.
            if ((weighbridge.DeviceConfiguration[0] && weighbridge.PlcSignal[0]) ||
                (weighbridge.DeviceConfiguration[1] && weighbridge.PlcSignal[1]) ||
                (weighbridge.DeviceConfiguration[6] && weighbridge.PlcSignal[6]) ||
                (weighbridge.DeviceConfiguration[7] && weighbridge.PlcSignal[7]))
            {
                startupTime = DateTime.Now;
                hasPendingSave = false;
            }
            else if (!hasPendingSave)
            {
                // The first quiet call while step is 0 to 3 arms hasPendingSave and logs once.
                // startupTime is refreshed on quiet calls only until the flag is armed, so
                // afterwards it stays at the arming moment and the timeout below is measured from
                // there.
                if (step > -1 && step < 4)
                {
                    hasPendingSave = true;
                    logger.Trace(logPrefix + StringResources.Get(1031734198));
                }
                startupTime = DateTime.Now;
            }
            int resetSeconds = sysOptions.ExceptionResetSeconds;
            // Example with ExceptionResetSeconds = 10: once armed at time t, calls before t + 10 s
            // do nothing. The first call after t + 10 s clears the flag, and if the signals are
            // still quiet and step is still 0 to 3, it resets the cycle. An active signal in
            // between restarts the timer through the branch above.
            if (hasPendingSave && startupTime.AddSeconds(resetSeconds) < DateTime.Now)
            {
                hasPendingSave = false;
                // Restates the quiet condition of the enclosing branch together with the signal
                // test, so the reset only happens when nothing on the platform is active at the
                // moment the timer expires.
                if (weight < lessThan
                    && (!weighbridge.DeviceConfiguration[0] || !weighbridge.PlcSignal[0])
                    && (!weighbridge.DeviceConfiguration[1] || !weighbridge.PlcSignal[1])
                    && (!weighbridge.DeviceConfiguration[6] || !weighbridge.PlcSignal[6])
                    && (!weighbridge.DeviceConfiguration[7] || !weighbridge.PlcSignal[7]))
                {
                    if (step > -1 && step < 4)
                    {
                        // After the reset the status text returns to the idle wording, and the log
                        // records the number of seconds that triggered it.
                        ResetWeighingState(channel, session, ref inQueue, ref outQueue, ref frameStack, ref waitCycles, ref step, conditions);
                        string resetFlowTip = string.Format(StringResources.Get(1031733861), resetSeconds);
                        logger.Trace(logPrefix + resetFlowTip);
                        statusText = MultiLanguage.Translate(StringResources.Get(1031733768), string.Empty);
                    }
                }
            }
        }

        #endregion

        #region 实时显示车牌处理

        // When session arrives null, a fresh empty WeighingSession is created so the many
        // session.GetCarInfo() calls below have an object to work on, and carContext is repointed
        // to it. The caller's reference does not change, because session is not passed by ref.
        if (session == null)
        {
            session = new WeighingSession();
            carContext.CarSource = session;
        }
        // A vehicle identified by remote card but without plate text gets its plate from
        // QueryCarNumber. This is done for both the entry and the exit car info, and it is
        // repeated on each call until a number is filled in.
        if (session.GetCarInfo() != null && !string.IsNullOrEmpty(session.GetCarInfo().RemoteCardNumber) && string.IsNullOrEmpty(session.GetCarInfo().CarNumber))
        {
            session.GetCarInfo().CarNumber = QueryCarNumber(session.GetCarInfo().RemoteCardNumber);
        }
        if (session.GetCarInfoOut() != null && !string.IsNullOrEmpty(session.GetCarInfoOut().RemoteCardNumber) && string.IsNullOrEmpty(session.GetCarInfoOut().CarNumber))
        {
            session.GetCarInfoOut().CarNumber = QueryCarNumber(session.GetCarInfoOut().RemoteCardNumber);
        }
        // Short-time re-weigh guard. It applies only before stable weighing (step below 1), when
        // the plate is read before stabilising and the short-time option is on. A car that matches
        // CarNoListAfterSaved, or whose plate equals the last saved plate while the save flag is
        // set and that plate equals a fixed resource value, is refused. The method returns here
        // whether or not the voice prompt fires.
        if (session.GetCarInfo() != null && !sysOptions.GetCarNumAfterStable && sysOptions.IsWeightShortTime && step < 1)
        {
            if (weighParams.CarNoListAfterSaved.Any(carContext.MatchesCurrentCarNotEmpty)
                || session.GetSavedCarNumber() == session.GetCarInfo().CarNumber && session.SaveStatus() && session.GetSavedCarNumber() == StringResources.Get(1031786894))
            {
                // The prompt is throttled twice: lastAlarm must be more than 10 s old, and
                // lastAlarmTime must also be more than 10 s old. Only lastAlarmTime is renewed
                // here, so a car left on the platform hears the prompt about every 10 s while each
                // call still returns early.
                if (lastAlarm.AddSeconds(10) < DateTime.Now)
                {
                    DateTime shortTimeNow = DateTime.Now;
                    if (shortTimeNow.AddSeconds(-10) > lastAlarmTime)
                    {
                        // The saved plate goes through ConvertDigitsToChinese before it is placed,
                        // with the WeightShortTime setting, into the spoken template queued on
                        // messageQueue.
                        string carNoString = ConvertDigitsToChinese(session.GetSavedCarNumber());
                        messageQueue.Enqueue(FillTemplate(StringResources.Get(1031733766) + carNoString + StringResources.Get(1031733995) + sysOptions.WeightShortTime + StringResources.Get(1031733990)));
                        lastAlarmTime = shortTimeNow;
                    }
                }
                return;
            }
        }

        #endregion

        #region 进出磅车牌判断逻辑及相应处理

        // Plate-to-condition handling runs only in steps -1, 0 and 1. Once the cycle reaches
        // saving, new identifications no longer change the entry or exit keys.
        if (step < 2)
        {
            // When only the exit car info is present, HandleWeighCompletion is called for this
            // lane before the entry car info is examined.
            if (session.GetCarInfo() == null && session.GetCarInfoOut() != null)
            {
                HandleWeighCompletion(bridgeIndex, session);
            }
            if (session == null || session.GetCarInfo() == null)
            {
                // No entry plate yet, a light platform, and PLC signal 0 or 1 active: in
                // plate-before-stable mode the method stops here and waits for a plate instead of
                // letting detection run on signals alone.
                if (!sysOptions.GetCarNumAfterStable && weight < lessThan && (weighbridge.PlcSignal[0] || weighbridge.PlcSignal[1]))
                {
                    logger.Trace(logPrefix + StringResources.Get(1031733965));
                    return;
                }
            }
            else
            {
                // The plate's device address decides which side's keys are set. inReady keeps the
                // entry key's value from before it is forced true, so the prompts further down
                // fire only while the key was still false. The dictionary indexer throws
                // KeyNotFoundException for a missing key, so the caller must seed these keys.
                string deviceIp = session.GetCarInfo().Ip;
                if (deviceIp == inDeviceIp)
                {
                    bool inReady = conditions[StringResources.Get(1031733934)];
                    logger.Trace(logPrefix + StringResources.Get(1031733901) + session.GetCarInfo().CarNumber + StringResources.Get(1031733630) + deviceIp + StringResources.Get(1031733611));
                    conditions[StringResources.Get(1031733934)] = true;
                    // The ?. and ?? fallbacks make a null inCondition count as not containing the
                    // token, so inPaid is false.
                    bool inPaid = inCondition?.Contains(StringResources.Get(1031733592)) ?? false;
                    if (sysOptions.FixedInOut)
                    {
                        // In FixedInOut mode this runs when the entry expression, or the
                        // weighing-step expression, names the plan key. A vehicle that is neither
                        // paid nor already ready gets the plan key set when plan download is on,
                        // it has no unfinished order, and MathPlanCarNo returns rows. If the key
                        // is still false, the operator is prompted by message, voice and LED, and
                        // the goods selector opens.
                        if (inCondition?.Contains(StringResources.Get(1031733589)) == true || (stepConditions[1]?.Contains(StringResources.Get(1031733589)) ?? false))
                        {
                            if (!inPaid && !inReady)
                            {
                                if (sysOptions.DownloadCarPlan && !weight_informationBLL.Instance.ExistsIncompletedOrder(session.GetCarInfo().CarNumber) && car_planBLL.Instance.MathPlanCarNo(session.GetCarInfo().CarNumber, out inPlanCount).Rows.Count > 0)
                                {
                                    conditions[StringResources.Get(1031733589)] = true;
                                }
                                if (!conditions[StringResources.Get(1031733589)])
                                {
                                    ShowMsg(session.GetCarInfo().CarNumber + StringResources.Get(1031733563));
                                    LedSpeak(StringResources.Get(1031733546));
                                    LedDisplay(session.GetCarInfo().CarNumber, StringResources.Get(1031733546), string.Empty, string.Empty);
                                    goodsSelector.BeginSelect();
                                }
                            }
                        }
                    }
                }
                else if (deviceIp == outDeviceIp)
                {
                    // Mirrors the entry branch for the exit device. The key read into outReady
                    // here is the exit key, the same one set true on the next-but-one line.
                    bool outReady = conditions[StringResources.Get(1031733529)];
                    logger.Trace(logPrefix + StringResources.Get(1031733901) + session.GetCarInfo().CarNumber + StringResources.Get(1031733630) + deviceIp + StringResources.Get(1031733611));
                    conditions[StringResources.Get(1031733529)] = true;
                    // outPaid is evaluated like inPaid, against the exit expression. Here the plan
                    // key that gets set, and then tested, is the exit plan key.
                    bool outPaid = outCondition?.Contains(StringResources.Get(1031733592)) ?? false;
                    if (sysOptions.FixedInOut)
                    {
                        if (outCondition?.Contains(StringResources.Get(1031733508)) == true || (stepConditions[1]?.Contains(StringResources.Get(1031733589)) ?? false))
                        {
                            if (!outPaid && !outReady)
                            {
                                if (sysOptions.DownloadCarPlan && !weight_informationBLL.Instance.ExistsIncompletedOrder(session.GetCarInfo().CarNumber) && car_planBLL.Instance.MathPlanCarNo(session.GetCarInfo().CarNumber, out outPlanCount).Rows.Count > 0)
                                {
                                    conditions[StringResources.Get(1031733508)] = true;
                                }
                                if (!conditions[StringResources.Get(1031733508)])
                                {
                                    ShowMsg(session.GetCarInfo().CarNumber + StringResources.Get(1031733563));
                                    LedSpeak(StringResources.Get(1031733546));
                                    LedDisplay(session.GetCarInfo().CarNumber, StringResources.Get(1031733546), string.Empty, string.Empty);
                                    goodsSelector.BeginSelect();
                                }
                            }
                        }
                    }
                }
                // At step -1, a card identification from one of two fixed device addresses sets
                // both the plan key and the ready key of the matching side, so detection can pass
                // without the FixedInOut checks above.
                if (!string.IsNullOrEmpty(session.GetCarInfo()?.RemoteCardNumber) && step == -1)
                {
                    if (deviceIp == StringResources.Get(1031709718))
                    {
                        logger.Trace(logPrefix + StringResources.Get(1031733901) + session.GetCarInfo().CarNumber + StringResources.Get(1031733630) + deviceIp + StringResources.Get(1031733738));
                        conditions[StringResources.Get(1031733589)] = true;
                        conditions[StringResources.Get(1031733934)] = true;
                    }
                    else if (deviceIp == StringResources.Get(1031787125))
                    {
                        logger.Trace(logPrefix + StringResources.Get(1031733901) + session.GetCarInfo().CarNumber + StringResources.Get(1031733630) + deviceIp + StringResources.Get(1031733738));
                        conditions[StringResources.Get(1031733508)] = true;
                        conditions[StringResources.Get(1031733529)] = true;
                    }
                }
                // A face recognition pin on the car info marks its own condition key true and logs
                // the pin. The key is never cleared here.
                if (!string.IsNullOrEmpty(session.GetCarInfo()?.FaceFaceRecognitionPin))
                {
                    logger.Trace(logPrefix + StringResources.Get(1031733723) + session.GetCarInfo().FaceFaceRecognitionPin);
                    conditions[StringResources.Get(1031733700)] = true;
                }
            }
        }

        #endregion

        // With manual payment enabled and a preset record stored for this plate, isFirstRun is
        // cleared and the payment process hides the weight.
        if (sysOptions.ManualPay && session.GetCarInfo() != null && archPresets.GetModel(StringResources.Get(1031704834), session.GetCarInfo().CarNumber) != null)
        {
            isFirstRun = false;
            paymentProcess.HideWeight = true;
        }
        // EvaluateConditions may update the dictionary for both expressions before the keys are
        // replaced. Each key is replaced as plain text by the bool's ToString form. Example: with
        // A = true and B = false, every A in the expression becomes True and every B becomes
        // False; the later ToLower call turns these into true and false for
        // EvaluateBoolExpression.
        EvaluateConditions(inCondition, ref conditions);
        EvaluateConditions(outCondition, ref conditions);
        string inExpression = inCondition;
        string outExpression = outCondition;
        foreach (KeyValuePair<string, bool> condition in conditions)
        {
            inExpression = inExpression.Replace(condition.Key, condition.Value.ToString());
            outExpression = outExpression.Replace(condition.Key, condition.Value.ToString());
        }

        #region 进出车辆识别

        //进车
        if (step == -1)
        {
            // Entry fires when the substituted entry expression, lowercased and with one resource
            // token removed, evaluates true, or when IsSpeaking is set. IsSpeaking is cleared at
            // once so it triggers only one detection.
            if (EvaluateBoolExpression(inExpression.ToLower().Replace(StringResources.Get(1031712587), string.Empty), string.Empty) || IsSpeaking)
            {
                IsSpeaking = false;
                // stepConditions is replaced by five empty strings before LoadColumnSettings fills
                // it with the entry column's step expressions. activeBridge 1 and complete axle
                // channel states mark the entry direction for the axle logic in step 1.
                stepConditions = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
                activeBridge = 1;
                LeftAxleChannel.currentState.IsComplete = true;
                RightAxleChannel.currentState.IsComplete = true;
                LoadColumnSettings(StringResources.Get(1031705532), conditions, ref stepConditions);
                // step is set to 0 before any of the early returns below, so even a refused plate
                // leaves the cycle in step 0, and the exit block that follows is skipped.
                step = 0;
                statusText = MultiLanguage.Translate(StringResources.Get(1031733674), string.Empty);
                string inCarNumber = GetCarNumber(session);
                if (!Weighing.Comm.Extensions.IsEmpty(inCarNumber))
                {
                    // ValidateOrderCarNumber can veto the plate. The method then returns with step
                    // already 0, and the next call runs the step-0 case.
                    if (!ValidateOrderCarNumber(inCarNumber))
                    {
                        return;
                    }
                    logger.Trace(logPrefix + StringResources.Get(1031733661));
                    if (!sysOptions.NotClearTextOnPlate)
                    {
                        ClearAutoClearCombos();
                    }
                    ShowCarInfo(session.GetCarInfo());
                    // SaveAfterPlate skips weighing: a snapshot is taken, auto-confirm is armed,
                    // and ExecuteWeighing saves with weight 0. Success jumps straight to step 4.
                    // Failure returns and leaves step at 0.
                    if (sysOptions.SaveAfterPlate)
                    {
                        logger.Trace(logPrefix + StringResources.Get(1031733360));
                        logger.Trace(logPrefix + StringResources.Get(1031733341));
                        ExecuteSnapshotAsync(null, true);
                        isAutoConfirmPending = true;
                        if (!ExecuteWeighing(session.GetCarInfo(), 0f))
                        {
                            logger.Trace(StringResources.Get(1031733296));
                            return;
                        }
                        step = 4;
                        return;
                    }
                }
                // RecentPlates and RecentCodes are indexed by stage: element 0 at detection, 1
                // when step 0 advances, 3 when step 2 finishes and 4 when step 3 finishes. An
                // empty template means that stage says nothing.
                if (!string.IsNullOrEmpty(RecentPlates[0]))
                {
                    messageQueue.Enqueue(FillChineseTemplate(inCarNumber, RecentPlates[0]));
                }
                #region LED语言播报
                if (sysOptions.LEDSpeakEnable)
                {
                    // Each LED device gets its own speech packet, built with the KD8000 encoder
                    // (which also takes the device's IsCustomized flag) when LEDSpeakModel
                    // matches, or with the plain encoder otherwise. A null packet is not queued.
                    foreach (Device_LedEntity led in ledDevices)
                    {
                        byte[] speechBytes;
                        if (sysOptions.LEDSpeakModel == StringResources.Get(1031674971))
                            speechBytes = Weighing.LedDll.GetvoiceStr_KD8000(FillNumericTemplate(inCarNumber, RecentCodes[0]), led.IsCustomized);
                        else
                            speechBytes = Weighing.LedDll.GetvoiceStr(FillNumericTemplate(inCarNumber, RecentCodes[0]));
                        if (speechBytes != null)
                            PendingPackets.Enqueue(speechBytes);
                    }
                }
                #endregion
                logger.Trace(logPrefix + StringResources.Get(1031733283));
                // Detection text is sent only when FieldDefinitionCache.CheckStatus() reports
                // true.
                if (FieldDefinitionCache.CheckStatus())
                {
                    SendTextAsync(string.Empty, StepEnum.In);
                }
            }
        }
        //出车
        if (step == -1)
        {
            // Checked only if entry did not fire, since the entry block always leaves step at 0
            // when it runs. IsMuted forces exit detection and starts at step 1, which skips the
            // step-0 wait; otherwise exit starts at step 0 like entry. IsMuted is cleared so it
            // acts once.
            if (EvaluateBoolExpression(outExpression.ToLower().Replace(StringResources.Get(1031712587), string.Empty), string.Empty) || IsMuted)
            {
                step = IsMuted ? 1 : 0;
                IsMuted = false;
                stepConditions = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
                // activeBridge 2 and incomplete axle channel states mark the exit direction. The
                // axle count in step 1 reads the right channel only when activeBridge is 2.
                activeBridge = 2;
                LeftAxleChannel.currentState.IsComplete = false;
                RightAxleChannel.currentState.IsComplete = false;
                LoadColumnSettings(StringResources.Get(1031669008), conditions, ref stepConditions);
                statusText = MultiLanguage.Translate(StringResources.Get(1031733674), string.Empty);
                string outCarNumber = GetCarNumber(session);
                if (!string.IsNullOrEmpty(outCarNumber))
                {
                    if (!ValidateOrderCarNumber(outCarNumber))
                    {
                        return;
                    }
                    // On exit, the auto-clear combos are emptied only when cardRadio is checked
                    // and NotClearTextOnPlate is off; the car info is shown in either mode.
                    if (cardRadio.Checked)
                    {
                        logger.Trace(logPrefix + StringResources.Get(1031733248));
                        if (!sysOptions.NotClearTextOnPlate)
                        {
                            ClearAutoClearCombos();
                        }
                    }
                    ShowCarInfo(session.GetCarInfo());
                }
                if (!string.IsNullOrEmpty(RecentPlates[0]))
                {
                    messageQueue.Enqueue(FillChineseTemplate(outCarNumber, RecentPlates[0]));
                }
                #region LED语言播报
                if (sysOptions.LEDSpeakEnable)
                {
                    foreach (Device_LedEntity led in ledDevices)
                    {
                        byte[] speechBytes;
                        if (sysOptions.LEDSpeakModel == StringResources.Get(1031674971))
                            speechBytes = Weighing.LedDll.GetvoiceStr_KD8000(FillNumericTemplate(outCarNumber, RecentCodes[0]), led.IsCustomized);
                        else
                            speechBytes = Weighing.LedDll.GetvoiceStr(FillNumericTemplate(outCarNumber, RecentCodes[0]));
                        if (speechBytes != null)
                            PendingPackets.Enqueue(speechBytes);
                    }
                }
                #endregion
                logger.Trace(logPrefix + StringResources.Get(1031733457));
                if (FieldDefinitionCache.CheckStatus())
                {
                    SendTextAsync(string.Empty, StepEnum.In);
                }
            }
        }
        //无牌车
        if (step == -1 && AxleFlags[bridgeIndex - 1])
        {
            stepConditions = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
            LoadColumnSettings(StringResources.Get(1031733438), conditions, ref stepConditions);
            step = 1;
            statusText = MultiLanguage.Translate(StringResources.Get(1031733674), string.Empty);
            messageQueue.Enqueue(StringResources.Get(1031733416));
            logger.Trace(logPrefix + StringResources.Get(1031733393));
            // Controls.Find with false searches only the direct children of contentPanel2, so the
            // named control must sit directly on that panel for the car info to be shown.
            if (contentPanel2.Controls.Find(StringResources.Get(1031676983), false).Length != 0 && session.GetCarInfo() != null && !string.IsNullOrEmpty(GetCarNumber(session)))
            {
                if (cardRadio.Checked)
                {
                    logger.Trace(logPrefix + StringResources.Get(1031733248));
                    ClearAutoClearCombos();
                }
                ShowCarInfo(session.GetCarInfo());
            }
            if (contentPanel2.Controls.Find(StringResources.Get(1031676983), false).Length != 0 && outQueue.Count > 0)
            {
                Control plateLabel = contentPanel2.Controls.Find(StringResources.Get(1031676983), false)[0];
                // The label update is marshalled with Invoke when called from a non-UI thread, as
                // WinForms requires. It shows the first field of the head of outQueue; Peek leaves
                // the item in the queue.
                if (plateLabel.InvokeRequired)
                {
                    plateLabel.Invoke(new Action<string>(plateText => plateLabel.Text = plateText), new object[] { outQueue.Peek()[0] });
                }
                else
                {
                    plateLabel.Text = outQueue.Peek()[0];
                }
            }
            if (FieldDefinitionCache.CheckStatus())
            {
                SendTextAsync(string.Empty, StepEnum.In);
            }
        }

        #endregion

        // evaluatedConditions is rebuilt from stepConditions on each call, so replacing keys never
        // changes the raw expressions; both arrays need at least five elements. For element 3
        // only, and only when GateLocked is false, one token is removed: the first token if
        // present, else the second if present, else the third, which is removed unconditionally.
        evaluatedConditions[0] = stepConditions[0];
        evaluatedConditions[1] = stepConditions[1];
        evaluatedConditions[2] = stepConditions[2];
        evaluatedConditions[3] = stepConditions[3];
        if (!GateLocked)
        {
            if (evaluatedConditions[3].IndexOf(StringResources.Get(1031737210)) > -1)
            {
                evaluatedConditions[3] = evaluatedConditions[3].Replace(StringResources.Get(1031737210), string.Empty);
            }
            else if (evaluatedConditions[3].IndexOf(StringResources.Get(1031737185)) > -1)
            {
                evaluatedConditions[3] = evaluatedConditions[3].Replace(StringResources.Get(1031737185), string.Empty);
            }
            else
            {
                evaluatedConditions[3] = evaluatedConditions[3].Replace(StringResources.Get(1031737172), string.Empty);
            }
        }
        evaluatedConditions[4] = stepConditions[4];
        // Every key is replaced in all five copies. These copies drive the switch below, while
        // stepConditions keeps the raw keys for EvaluateConditions and ProcessPermissionsAsync.
        foreach (KeyValuePair<string, bool> condition in conditions)
        {
            for (int i = 0; i < 5; i++)
            {
                evaluatedConditions[i] = evaluatedConditions[i].Replace(condition.Key, condition.Value.ToString());
            }
        }

        #region 重量跟踪

        if (tracker == null)
        {
            tracker = new ActivityTracker();
        }
        // Loaded platform: the consecutive-low counter restarts, so only an unbroken run of light
        // readings can reset the tracker below.
        if (weight > moreThan)
        {
            tracker.SetLowWeightCount(0);
            // Before step 3, and while quantities are not yet editable, the stable threshold is
            // reloaded from StableMinTimes and isQuantityEditable is set when the tracker has no
            // peak yet or the reading has moved from the stable weight by more than the unit
            // tolerance (1000 for one unit string, 1 for the other). Example: stable 25000 with a
            // reading of 26500 under the first unit differs by 1500, so the threshold is reloaded.
            if (!isQuantityEditable && step < 3)
            {
                if (tracker.GetPeakWeight() == 0f
                    || (tracker.GetStableWeight() > 0f && Math.Abs(weight - tracker.GetStableWeight()) > 1000f && weighbridge.WeightUnit == StringResources.Get(1031699561))
                    || (tracker.GetStableWeight() > 0f && Math.Abs(weight - tracker.GetStableWeight()) > 1f && weighbridge.WeightUnit == StringResources.Get(1031704896)))
                {
                    tracker.SetStableThreshold(sysOptions.StableMinTimes);
                    isQuantityEditable = true;
                    LogHelper.Trace(StringResources.Get(1031737145));
                }
            }
            // With IsTaoyiEnabled, the net ports for DefaultPlate are reloaded on every loaded
            // call.
            if (sysOptions.IsTaoyiEnabled)
            {
                LoadNetPorts(DefaultPlate, false);
            }
            // isDirty starts background work once when the load appears, and isBusy starts it once
            // more when the stable count reaches the threshold. In this method both flags are
            // cleared only in the light-platform branch, so each start happens once while the
            // weight stays above moreThan. zoomFactor records the peak at each start.
            if (!isDirty)
            {
                isDirty = true;
                zoomFactor = tracker.GetPeakWeight();
                StartBackgroundWork(tracker, DefaultPlate, true);
            }
            if (tracker.GetStableCount() >= tracker.GetStableThreshold() && !isBusy)
            {
                isBusy = true;
                zoomFactor = tracker.GetPeakWeight();
                StartBackgroundWork(tracker, DefaultPlate, true);
            }
        }
        else
        {
            // Light platform: zoomFactor follows the tracker's peak, which the Taoyi check below
            // uses. The counter grows by one per call; from the sixth consecutive light call
            // (count above 5) a tracker holding a peak is reset, so a dip of five calls or fewer
            // keeps the samples.
            isQuantityEditable = false;
            zoomFactor = tracker.GetPeakWeight();
            tracker.SetLowWeightCount(tracker.GetLowWeightCount() + 1);
            if (tracker.GetLowWeightCount() > 5)
            {
                isQuantityEditable = false;
                if (tracker.GetPeakWeight() > 0f)
                {
                    tracker.Reset();
                }
            }
            if (!autoPrint && sysOptions.IsTaoyiEnabled)
            {
                autoPrint = true;
            }
            isDirty = false;
            isBusy = false;
        }
        // Taoyi check, only with IsTaoyiEnabled, cardRadio checked and step below 2: a reading
        // under zoomFactor * ScaleRatio is treated as the vehicle leaving unweighed. Example:
        // zoomFactor 30000 and a ScaleRatio of 0.3 make any reading under 9000 qualify. Once
        // zoomFactor is 0 the test needs a negative reading, so zeroing zoomFactor disarms it.
        if (sysOptions.IsTaoyiEnabled && cardRadio.Checked && weight < zoomFactor * ScaleRatio && step < 2)
        {
            DateTime noNumberNow = DateTime.Now;
            // The alarm is allowed only when SetNoNumberSeconds have passed since lastRefreshTime.
            // Inside that window the arming is undone (autoPrint false, zoomFactor 0, tracker
            // reset), and control reaches the trace-and-return branch below.
            if (lastRefreshTime.AddSeconds(sysOptions.SetNoNumberSeconds) < noNumberNow)
            {
                lastRefreshTime = noNumberNow;
                autoPrint = true;
            }
            else
            {
                autoPrint = false;
                zoomFactor = 0f;
                if (tracker.GetPeakWeight() > 0f)
                {
                    tracker.Reset();
                }
            }
            // autoPrint is consumed at once, so each qualifying call produces at most one alarm. A
            // recorded peak not above moreThan gets only the voice prompt.
            if (autoPrint)
            {
                autoPrint = false;
                logger.Trace(string.Format(StringResources.Get(1031737124), zoomFactor, weight));
                messageQueue.Enqueue(FillTemplate(StringResources.Get(1031737303)));
                if (zoomFactor > moreThan)
                {
                    AlarmDispatch alarm = new AlarmDispatch();
                    alarm.Context = carContext;
                    // With no car info, a placeholder car with a fixed number and device address
                    // is created; an empty plate gets the same placeholder number.
                    // FillEmptyCarNumber then runs, and the car is marked IsTaoyi before
                    // background work starts.
                    if (session.GetCarInfo() == null)
                    {
                        session.SetCarInfo(new Weighing.Entity.CarInfo());
                        session.GetCarInfo().CarNumber = StringResources.Get(1031786894);
                        session.GetCarInfo().Ip = StringResources.Get(1031709718);
                    }
                    else if (session.GetCarInfo().CarNumber == string.Empty)
                    {
                        session.GetCarInfo().CarNumber = StringResources.Get(1031786894);
                    }
                    FillEmptyCarNumber(session);
                    session.GetCarInfo().IsTaoyi = true;
                    StartBackgroundWork(tracker, DefaultPlate, true);
                    // Order matters here. Weight and AlarmContent read zoomFactor before it is
                    // zeroed, and Remark takes DefaultPlate before DefaultPlate is replaced with a
                    // new time-formatted value. The inserted warning and both threads therefore
                    // carry the finished cycle's identifiers.
                    alarm.Warning = new WaringModel();
                    alarm.Warning.Serial_number = DefaultPlate;
                    alarm.Warning.CarNumber = session.GetCarInfo().CarNumber;
                    alarm.Warning.GateName = weighbridge.Name;
                    alarm.Warning.Weight = (decimal)zoomFactor;
                    alarm.Warning.ExceptionType = ExceptionTypeEnum.Weighing;
                    alarm.Warning.AlarmTypeName = AlarmTypeEnum.UnweighedVehicles;
                    alarm.Warning.AlarmContent = string.Format(StringResources.Get(1031737268), session.GetCarInfo().CarNumber, zoomFactor);
                    WaringBll.Instance.Insert(alarm.Warning);
                    zoomFactor = 0f;
                    // delayCanceled is shared with other threads, so it is written under syncLock,
                    // as isBusy2 is above.
                    lock (syncLock)
                    {
                        delayCanceled = false;
                    }
                    alarm.Remark = DefaultPlate;
                    // IsBackground threads do not keep the process alive at shutdown, so
                    // SaveWarning and NotifySerial may be cut short on exit. OnClearClick then
                    // clears the form for the next vehicle.
                    new Thread(alarm.SaveWarning) { IsBackground = true }.Start();
                    new Thread(alarm.NotifySerial) { IsBackground = true }.Start();
                    DefaultPlate = DateTime.Now.ToString(StringResources.Get(1031793416));
                    OnClearClick(null, null);
                }
            }
            else
            {
                // A Taoyi trigger inside the SetNoNumberSeconds window ends the call here, so no
                // step logic runs on that call.
                logger.Trace(StringResources.Get(1031737231));
                return;
            }
        }

        #endregion

        #region 计量步骤

        // Exactly one case runs per call. Detection above may have just set step, so a single call
        // can move from -1 to 0 (or 1) and run that case at once.
        switch (step)
        {
            case 0:
                {
                    logger.Trace(logPrefix + StringResources.Get(1031736932));
                    // StopCollecting here pairs with LoadSettings in step 4, which brackets the
                    // monitor's collection around the cycle. Auto-confirm and both save-button
                    // signals are cleared so nothing left from an earlier cycle can trigger a
                    // save.
                    WeighbridgeMonitor.Instance().StopCollecting();
                    ProcessPermissionsAsync(channel, stepConditions[0], conditions);
                    EvaluateConditions(stepConditions[0], ref conditions);
                    isAutoConfirmPending = false;
                    weighParams.SaveFirstButtonSignal = false;
                    weighParams.SaveSecondButtonSignal = false;
                    if (session != null && session.GetCarInfo() != null)
                    {
                        // The car info's device address is matched against netPorts; the matching
                        // port's InOut sets WeighType and selects cardRadio for entry directions
                        // or plateRadio for exit directions. An unmatched address leaves the
                        // radios as they are.
                        NetPortIpFilter ipFilter = new NetPortIpFilter();
                        if (!ValidateOrderCarNumber(session.GetCarInfo().CarNumber))
                        {
                            return;
                        }
                        ShowCarInfo(session.GetCarInfo());
                        ipFilter.Ip = session.GetCarInfo().Ip;
                        if (netPorts != null)
                        {
                            NetPortModel netPort = netPorts.FirstOrDefault(ipFilter.MatchesIp);
                            if (netPort != null)
                            {
                                session.GetCarInfo().WeighType = netPort.InOut;
                                switch (netPort.InOut)
                                {
                                    case InOutDirection.Entry:
                                    case InOutDirection.InOnly:
                                        SetRadioCheckedSafe(cardRadio, true);
                                        SetRadioCheckedSafe(plateRadio, false);
                                        break;
                                    case InOutDirection.Exit:
                                    case InOutDirection.OutOnly:
                                        SetRadioCheckedSafe(cardRadio, false);
                                        SetRadioCheckedSafe(plateRadio, true);
                                        break;
                                }
                            }
                        }
                    }
                    // Step 0 advances when this lane's axle flag is set or the substituted step-0
                    // expression is true; otherwise it only counts toward the timeout.
                    if (AxleFlags[bridgeIndex - 1] || EvaluateBoolExpression(evaluatedConditions[0].ToLower().Replace(StringResources.Get(1031712587), string.Empty), string.Empty))
                    {
                        statusText = MultiLanguage.Translate(StringResources.Get(1031736883), string.Empty);
                        weighbridge.InstrumentSignal[2] = statusText;
                        string weighCondition = stepConditions[1];
                        string carNumber = GetCarNumber(session);
                        // With plate-before-stable off, ProcessCarPlan can stop the advance; the
                        // method returns and retries on the next call.
                        if (!sysOptions.GetCarNumAfterStable && !ProcessCarPlan(carNumber, 0f, session, false))
                        {
                            return;
                        }
                        // With HasCarPlanOpenGate on and no matching plan rows, the condition
                        // reduces to pound type 6 selected or ManualWeighingNoNeedCarPlan off, so
                        // only a lane not set to type 6 with that option on passes. The prompts
                        // are limited to once per 5 s by lastAlarmTime, but the return runs on
                        // every call, which holds the cycle in step 0.
                        if (sysOptions.HasCarPlanOpenGate)
                        {
                            int planCount = 0;
                            if (car_planBLL.Instance.MathPlanCarNo(carNumber, out planCount).Rows.Count <= 0)
                            {
                                LogHelper.Trace(StringResources.Get(1031736869) + carNumber + StringResources.Get(1031736852));
                                if (IsPoundType6Selected() || !IsPoundType6Selected() && !sysOptions.ManualWeighingNoNeedCarPlan)
                                {
                                    string noPlanText = StringResources.Get(1031736833);
                                    if (sysOptions.CarNumberModify)
                                    {
                                        // With CarNumberModify on, the station id and plate are
                                        // published as JSON over MQTT on a topic built from the
                                        // station id and lane number.
                                        ModifyCarNumberModel modifyCarNumber = new ModifyCarNumberModel();
                                        modifyCarNumber.staionId = sysOptions.DordadorStationId;
                                        modifyCarNumber.carNumber = carNumber;
                                        MqttBuilder.Instance.Publish(StringResources.Get(1031705410) + sysOptions.DordadorStationId + sysOptions.LaneNum + StringResources.Get(1031737048), Weighing.Json.ToJson(modifyCarNumber));
                                    }
                                    DateTime noPlanNow = DateTime.Now;
                                    if (noPlanNow.AddSeconds(-5) > lastAlarmTime)
                                    {
                                        // When the upload URL cannot be posted and the
                                        // network-failure prompt is on, a separate voice and LED
                                        // message is added before the no-plan prompt.
                                        if (sysOptions.NetworkFailureVoicePrompt && !JobScheduler.GetInstance().TryPostUrl(sysOptions.CzUploadUrl))
                                        {
                                            messageQueue.Enqueue(StringResources.Get(1031737027));
                                            lastAlarmTime = noPlanNow;
                                            LedDisplay(StringResources.Get(1031700796), StringResources.Get(1031794559), StringResources.Get(1031736988), StringResources.Get(1031736973));
                                        }
                                        LogHelper.Trace(noPlanText);
                                        messageQueue.Enqueue(FillTemplate(StringResources.Get(1031736698)));
                                        lastAlarmTime = noPlanNow;
                                        LedDisplay(carNumber, StringResources.Get(1031736677), StringResources.Get(1031794559), StringResources.Get(1031736658));
                                        ShowMsg(noPlanText);
                                    }
                                    return;
                                }
                            }
                        }
                        // ResetAndCapture receives the step-1 expression and the plate before the
                        // step advances; the voice and LED announcements then use the index-1
                        // templates.
                        ResetAndCapture(weighCondition, channel, ref conditions, carNumber);
                        if (!string.IsNullOrEmpty(RecentPlates[1]))
                        {
                            messageQueue.Enqueue(FillChineseTemplate(carNumber, RecentPlates[1]));
                        }
                        if (sysOptions.LEDSpeakEnable)
                        {
                            foreach (Device_LedEntity led in ledDevices)
                            {
                                byte[] speechBytes;
                                if (sysOptions.LEDSpeakModel == StringResources.Get(1031674971))
                                    speechBytes = Weighing.LedDll.GetvoiceStr_KD8000(FillTemplateValues(RecentCodes[1]), led.IsCustomized);
                                else
                                    speechBytes = Weighing.LedDll.GetvoiceStr(FillTemplateValues(RecentCodes[1]));
                                if (speechBytes != null)
                                    PendingPackets.Enqueue(speechBytes);
                            }
                        }
                        // waitCycles is zeroed on advance and then incremented below, so the next
                        // step starts counting from 1.
                        waitCycles = 0;
                        logger.Trace(logPrefix + StringResources.Get(1031736655));
                        step = step + 1;
                    }
                    waitCycles = waitCycles + 1;
                    // Timeout: the counter rises on each call in this step, and from the 181st
                    // call (above 180) the cycle resets, provided the platform is also below
                    // lessThan. A loaded platform never times out here.
                    if (waitCycles > 180 && weight < lessThan)
                    {
                        ResetWeighingState(channel, session, ref inQueue, ref outQueue, ref frameStack, ref waitCycles, ref step, conditions);
                        logger.Trace(logPrefix + StringResources.Get(1031736624));
                        return;
                    }
                    break;
                }
            case 1:
                {
                    logger.Trace(logPrefix + StringResources.Get(1031736593));
                    if (session == null)
                    {
                        session = new WeighingSession();
                        carContext.CarSource = session;
                    }
                    string carNumber = GetCarNumber(session);
                    // With plate-before-stable off and the platform not yet loaded past moreThan,
                    // the entry text is resent at most every 5 s, using lastAlarm as the timer.
                    if (!sysOptions.GetCarNumAfterStable && weight < moreThan && lastAlarm.AddSeconds(5) < DateTime.Now)
                    {
                        lastAlarm = DateTime.Now;
                        if (FieldDefinitionCache.CheckStatus())
                        {
                            SendTextAsync(carNumber, StepEnum.In);
                        }
                    }
                    if (sysOptions.ManualPay)
                    {
                        paymentProcess.HideWeight = true;
                    }
                    if (session.GetCarInfo() != null)
                    {
                        // Card identifications from the two fixed device addresses set only the
                        // matching side's plan key here. The plate is then filled from the card
                        // number and, if still empty, from the face pin through
                        // QueryPresetCarNumber.
                        if (!string.IsNullOrEmpty(session.GetCarInfo().RemoteCardNumber))
                        {
                            string cardDeviceIp = session.GetCarInfo().Ip;
                            if (cardDeviceIp == StringResources.Get(1031709718))
                            {
                                logger.Trace(logPrefix + StringResources.Get(1031733901) + session.GetCarInfo().CarNumber + StringResources.Get(1031733630) + cardDeviceIp + StringResources.Get(1031733738));
                                conditions[StringResources.Get(1031733589)] = true;
                            }
                            else if (cardDeviceIp == StringResources.Get(1031787125))
                            {
                                logger.Trace(logPrefix + StringResources.Get(1031733901) + session.GetCarInfo().CarNumber + StringResources.Get(1031733630) + cardDeviceIp + StringResources.Get(1031733738));
                                conditions[StringResources.Get(1031733508)] = true;
                            }
                        }
                        if (!string.IsNullOrEmpty(session.GetCarInfo().RemoteCardNumber) && string.IsNullOrEmpty(session.GetCarInfo().CarNumber))
                        {
                            session.GetCarInfo().CarNumber = QueryCarNumber(session.GetCarInfo().RemoteCardNumber);
                        }
                        if (!string.IsNullOrEmpty(session.GetCarInfo().FaceFaceRecognitionPin) && string.IsNullOrEmpty(session.GetCarInfo().CarNumber))
                        {
                            session.GetCarInfo().CarNumber = QueryPresetCarNumber(session.GetCarInfo().FaceFaceRecognitionPin);
                        }
                        // In plate-after-stable mode the car info is shown only while the named
                        // label's property is still empty, and ValidateOrderCarNumber can end the
                        // call first.
                        if (sysOptions.GetCarNumAfterStable && contentPanel2.Controls.Find(StringResources.Get(1031676983), false).Length != 0 && string.IsNullOrEmpty(GetControlProperty(contentPanel2.Controls.Find(StringResources.Get(1031676983), false)[0], StringResources.Get(1031705348))))
                        {
                            if (!ValidateOrderCarNumber(session.GetCarInfo().CarNumber))
                            {
                                return;
                            }
                            ShowCarInfo(session.GetCarInfo());
                        }
                    }
                    // An infrared alarm resets the tracker and reopens quantity editing. The call
                    // still adds the current sample further down and then returns, so weighing
                    // resumes only on a later call without the alarm.
                    bool infraredAlarm = CheckInfraredAlarm(weighbridge, ref syncStatus, step, carNumber);
                    if (infraredAlarm)
                    {
                        tracker.Reset();
                        isQuantityEditable = true;
                        logger.Trace(logPrefix + StringResources.Get(1031736812));
                    }
                    ProcessPermissionsAsync(channel, stepConditions[1], conditions);
                    EvaluateConditions(stepConditions[1], ref conditions);
                    // Weighing proceeds only when the substituted step-1 expression is true, none
                    // of ActiveCarSlot, ActiveChannel, ActiveSlot and ActiveRelay equals 2, and
                    // the last element of ContinuousValue1 is positive.
                    if (EvaluateBoolExpression(evaluatedConditions[1].ToLower().Replace(StringResources.Get(1031712587), string.Empty), string.Empty)
                        && ActiveCarSlot != 2 && ActiveChannel != 2 && ActiveSlot != 2 && ActiveRelay != 2
                        && weighParams.ContinuousValue1[weighParams.ContinuousValue1.Length - 1] > 0d)
                    {
                        logger.Trace(logPrefix + StringResources.Get(1031736765));
                        // A positive reading below moreThan means the platform is not fully
                        // loaded, and the call ends without sampling. A zero reading does not take
                        // this exit.
                        if (weight > 0f && weight < moreThan)
                        {
                            logger.Trace(logPrefix + StringResources.Get(1031736746));
                            return;
                        }
                        float actualWeight;
                        // ActualWeight is parsed through its string form; a failed parse adds a 0
                        // sample. The sample is added before the infrared return, so samples keep
                        // accumulating during an alarm.
                        float.TryParse(weighbridge.ActualWeight.ToString(), out actualWeight);
                        tracker.AddSample(actualWeight);
                        if (infraredAlarm)
                        {
                            return;
                        }
                        // Example with WeighDelaySeconds = 3: the first qualifying call stamps
                        // lastHeartbeat and starts holding, and calls within the next 3 s return
                        // early. Later calls fall through. isHoldingWeight is not cleared within
                        // this method.
                        if (sysOptions.IsWeighDelay && sysOptions.WeighDelaySeconds > 0)
                        {
                            if (!isHoldingWeight)
                            {
                                lastHeartbeat = DateTime.Now;
                                isHoldingWeight = true;
                                logger.Trace(string.Format(StringResources.Get(1031736723), sysOptions.WeighDelaySeconds));
                            }
                            if (lastHeartbeat.AddSeconds(sysOptions.WeighDelaySeconds) > DateTime.Now)
                            {
                                logger.Trace(string.Format(StringResources.Get(1031736444), DateTime.Now, lastHeartbeat, sysOptions.WeighDelaySeconds));
                                return;
                            }
                        }
                        statusText = MultiLanguage.Translate(StringResources.Get(1031681202), string.Empty);
                        weighbridge.InstrumentSignal[2] = statusText;

                        #region 轴数
                        // The axle count is taken only in weighing mode two, or for exits when
                        // standard-and-overload is on. It is the largest of the label's first
                        // digit, the right channel's chunk count (exit only), the left channel's
                        // count (entry, or when it is a ScaleProtocolParser), and the analyzers'
                        // LastAxleNum.
                        if (IsWeighingModeTwoSelected() || sysOptions.IsStandardAndOverload && activeBridge == 2)
                        {
                            if (contentPanel2.Controls.Find(StringResources.Get(1031792127), false).Length != 0)
                            {
                                Control axleLabel = contentPanel2.Controls.Find(StringResources.Get(1031792127), false)[0];
                                string axleText = GetControlProperty(axleLabel, StringResources.Get(1031705348));
                                int axleCount = 0;
                                if (!string.IsNullOrEmpty(axleText))
                                {
                                    // Only the first character is parsed. Example: label text
                                    // beginning with 3 gives 3; a two-digit count would be read as
                                    // its first digit, and a non-digit leaves 0.
                                    int.TryParse(axleText.Substring(0, 1), out axleCount);
                                }
                                if (RightAxleChannel.enabled && RightAxleChannel.targetState.ChunkCount > axleCount && activeBridge == 2)
                                {
                                    axleCount = BaseTypeExt.ToInt32(RightAxleChannel.targetState.ChunkCount, null, null);
                                }
                                ScaleProtocolParser protocolParser = LeftAxleChannel as ScaleProtocolParser;
                                if (LeftAxleChannel.enabled && LeftAxleChannel.targetState.ChunkCount > axleCount)
                                {
                                    if (activeBridge == 1 || protocolParser != null)
                                    {
                                        axleCount = BaseTypeExt.ToInt32(LeftAxleChannel.targetState.ChunkCount, null, null);
                                    }
                                }
                                int? lastAxleNum = axleAnalyzer1.LastAxleNum;
                                // axleAnalyzer2 is consulted only when axleAnalyzer1 has no
                                // LastAxleNum. The value it yields replaces the count only when it
                                // is larger.
                                if (!lastAxleNum.HasValue)
                                {
                                    lastAxleNum = axleAnalyzer2.LastAxleNum;
                                }
                                if (lastAxleNum.HasValue && lastAxleNum.Value > axleCount)
                                {
                                    axleCount = lastAxleNum.Value;
                                }
                                // Fewer than two axles ends the call. On a loaded platform a
                                // warning is shown and spoken at most every 5 s. On a light
                                // platform the cycle jumps straight to step 4.
                                if (axleCount < 2)
                                {
                                    if (weight >= moreThan)
                                    {
                                        if (lastAlarm.AddSeconds(5) < DateTime.Now)
                                        {
                                            lastAlarm = DateTime.Now;
                                            LogHelper.Trace(string.Format(StringResources.Get(1031736377), activeBridge));
                                            ShowMsg(StringResources.Get(1031736326));
                                            messageQueue.Enqueue(StringResources.Get(1031736555));
                                        }
                                    }
                                    else
                                    {
                                        step = 4;
                                        LogHelper.Trace(string.Format(StringResources.Get(1031736532), activeBridge));
                                    }
                                    return;
                                }
                                // Counts above six are capped. Example: 7 becomes 6 and the label
                                // reads 6 followed by the suffix.
                                if (axleCount > 6)
                                {
                                    axleCount = 6;
                                }
                                string axleDisplay = axleCount + StringResources.Get(1031793358);
                                string currentAxleText = GetControlProperty(axleLabel, StringResources.Get(1031705348));
                                // The label is written only for pound type 6, or in exit mode when
                                // the label is still empty, so an operator's entry is not
                                // overwritten in other modes.
                                if (IsPoundType6Selected() || plateRadio.Checked && string.IsNullOrEmpty(currentAxleText))
                                {
                                    if (axleLabel.InvokeRequired)
                                    {
                                        axleLabel.Invoke(new Action<string>(axleValue => axleLabel.Text = axleValue), new object[] { axleDisplay });
                                    }
                                    else
                                    {
                                        axleLabel.Text = axleDisplay;
                                    }
                                }
                            }
                        }
                        #endregion

                        if (contentPanel2.Controls.Find(StringResources.Get(1031736461), false).Length != 0 && IsWeighingModeTwoSelected())
                        {
                            Control plateColorLabel = contentPanel2.Controls.Find(StringResources.Get(1031736461), false)[0];
                            if (session != null && session.GetCarInfo() != null)
                            {
                                string plateColor = session.GetCarInfo().PlateColor;
                                if (plateColorLabel.InvokeRequired)
                                {
                                    plateColorLabel.Invoke(new Action<string>(colorValue => plateColorLabel.Text = colorValue), new object[] { plateColor });
                                }
                                else
                                {
                                    plateColorLabel.Text = plateColor;
                                }
                            }
                        }
                        if (cardRadio.Checked)
                        {
                            // Card mode needs at least StableMinTimes samples. Example:
                            // StableMinTimes 5 with 3 samples queues the unstable prompt (at most
                            // every 3 s) and returns, so a later call retries.
                            if (tracker.GetSampleCount() < sysOptions.StableMinTimes)
                            {
                                DateTime unstableNow = DateTime.Now;
                                if (unstableNow.AddSeconds(-3) > lastAlarmTime)
                                {
                                    messageQueue.Enqueue(FillTemplate(StringResources.Get(1031736189)));
                                    lastAlarmTime = unstableNow;
                                    LogHelper.Trace(StringResources.Get(1031736189));
                                }
                                return;
                            }
                            if (tracker.GetStableWeight() == 0f && !isQuantityEditable && tracker.GetStableCount() < sysOptions.StableMinTimes)
                            {
                                LogHelper.Trace(StringResources.Get(1031736172));
                                isQuantityEditable = true;
                            }
                            logger.Trace(StringResources.Get(1031736319) + tracker.GetAverageWeight()
                                + StringResources.Get(1031736280) + tracker.GetStableWeight()
                                + StringResources.Get(1031736261) + tracker.GetLatestWeight()
                                + StringResources.Get(1031736238) + tracker.GetPeakWeight()
                                + StringResources.Get(1031736211) + tracker.GetTotalCount()
                                + StringResources.Get(1031735930) + tracker.GetStableCount()
                                + StringResources.Get(1031735919) + tracker.GetSampleCount());
                            // The equipment-fault alarm fires when the latest reading is positive
                            // and has fallen more than 200 below the peak. Example: peak 30500 and
                            // latest 30200 differ by 300, so the alarm is uploaded.
                            if (sysOptions.IsEquipmentAbnormalAlarm && tracker.GetPeakWeight() > tracker.GetLatestWeight() && tracker.GetLatestWeight() > 0f && tracker.GetPeakWeight() - tracker.GetLatestWeight() > 200f)
                            {
                                downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, StringResources.Get(1031735902));
                            }
                            if (session.GetCarInfo() == null)
                            {
                                logger.Trace(StringResources.Get(1031735879));
                                return;
                            }
                            // MaxWeight only ever rises here; step 3 compares against it when
                            // resetting after the load drops.
                            if (session.GetCarInfo().MaxWeight < weight)
                            {
                                session.GetCarInfo().MaxWeight = weight;
                            }
                            logger.Trace(StringResources.Get(1031735818));
                            ExecuteSnapshotAsync(tracker, true);
                            // CarPlanWeighOnly stops after the snapshot unless isCalibrating, so
                            // the cycle stays in step 1.
                            if (sysOptions.CarPlanWeighOnly)
                            {
                                logger.Trace(StringResources.Get(1031736063));
                                if (!isCalibrating)
                                {
                                    return;
                                }
                            }
                            if (!isAutoConfirmPending)
                            {
                                // Auto-confirm needs the stable count strictly above the
                                // threshold. Example: a threshold of 5 needs 6 stable readings; at
                                // exactly 5 the comparison is only logged.
                                int stableCount = tracker.GetStableCount();
                                if (stableCount > tracker.GetStableThreshold())
                                {
                                    if (session.GetCarInfo() != null)
                                    {
                                        logger.Trace(StringResources.Get(1031736016) + stableCount + StringResources.Get(1031735993) + tracker.GetStableThreshold() + StringResources.Get(1031735986));
                                        isAutoConfirmPending = true;
                                    }
                                }
                                else
                                {
                                    logger.Trace(string.Format(StringResources.Get(1031735945), stableCount, tracker.GetStableThreshold()));
                                }
                            }
                            // With IsDownToSave, a reading falling below peak * ScaleRatio also
                            // arms auto-confirm, so a vehicle starting to leave is still saved.
                            if (sysOptions.IsDownToSave && weight < tracker.GetPeakWeight() * ScaleRatio && !isAutoConfirmPending)
                            {
                                isAutoConfirmPending = true;
                                logger.Trace(StringResources.Get(1031735628));
                            }
                        }
                        // With platform weighing on and a save weight above zero, this call and
                        // every later one in step 1 return here. The upload, payment download,
                        // print and image upload run at most every 5 s, timed by lastRequestTime.
                        if (sysOptions.IsPlatformWeighing && tracker.GetSaveWeight() > 0f)
                        {
                            DateTime platformNow = DateTime.Now;
                            if (platformNow.AddSeconds(-5) > lastRequestTime)
                            {
                                downloadData.CurrentWeighingThread(tracker.GetSaveWeight());
                                lastRequestTime = platformNow;
                                downloadData.WeightInfoThread();
                                PaymentPrintModel paymentPrint = downloadData.PaymentPrintDownLoad();
                                if (paymentPrint != null)
                                {
                                    PaymentReportPrinter.PrintPayment(paymentPrint);
                                    downloadData.PrintStatusUpload(paymentPrint.id, true);
                                    // Two file patterns are tried in turn in one directory. Only
                                    // the first match is uploaded, under a name made from the
                                    // current time, and only if the file still exists when
                                    // checked.
                                    string[] imageFiles = FileHelper.GetFiles(StringResources.Get(1031735565), StringResources.Get(1031735795), SearchOption.TopDirectoryOnly);
                                    if (imageFiles.Length < 1)
                                    {
                                        imageFiles = FileHelper.GetFiles(StringResources.Get(1031735565), StringResources.Get(1031735779), SearchOption.TopDirectoryOnly);
                                    }
                                    if (imageFiles.Length != 0)
                                    {
                                        string imageName = DateTime.Now.ToString(StringResources.Get(1031698004)) + StringResources.Get(1031735765);
                                        FileInfo imageFile = new FileInfo(imageFiles[0]);
                                        if (imageFile.Exists)
                                        {
                                            byte[] imageBytes = File.ReadAllBytes(imageFile.FullName);
                                            downloadData.WeightInfoImageUpload(imageBytes, paymentPrint.firstWeighingId, imageName);
                                        }
                                    }
                                }
                            }
                            return;
                        }
                        // The step advances only when auto-confirm is armed and ConfirmButton is
                        // enabled; otherwise the call keeps sampling on later calls.
                        if (isAutoConfirmPending && ConfirmButton.Enabled)
                        {
                            isQuantityEditable = false;
                            // In plate-after-stable card mode without car info, a number is filled
                            // in and a fresh snapshot is taken before moving to saving.
                            if (session.GetCarInfo() == null && cardRadio.Checked && sysOptions.GetCarNumAfterStable)
                            {
                                FillEmptyCarNumber(session);
                                ExecuteSnapshotAsync(tracker, true);
                            }
                            step = step + 1;
                            if (ActiveCarSlot == 2)
                            {
                                weighParams.Weighbridge_Clicked = 1;
                            }
                            if (ActiveChannel == 2)
                            {
                                weighParams.Weighbridge_Clicked = 2;
                            }
                            if (ActiveSlot == 2)
                            {
                                weighParams.Weighbridge_Clicked = 3;
                            }
                            if (ActiveRelay == 2)
                            {
                                weighParams.Weighbridge_Clicked = 4;
                            }
                        }
                        // waitCycles is zeroed on each call that reaches this point, so in
                        // practice the timeout counts only calls where the step-1 gate above was
                        // not met.
                        waitCycles = 0;
                    }
                    waitCycles = waitCycles + 1;
                    if (waitCycles > 180 && weight < lessThan)
                    {
                        ResetWeighingState(channel, session, ref inQueue, ref outQueue, ref frameStack, ref waitCycles, ref step, conditions);
                        return;
                    }
                    break;
                }
            case 2:
                {
                    logger.Trace(StringResources.Get(1031735730));
                    bool saved = false;
                    bool externalSaved;
                    // With IsSaveByExternalSignal in card mode, HandleExternalSave decides: true
                    // arms auto-confirm and takes a snapshot when its out value is false, and
                    // false disarms auto-confirm and ends the call, so the method waits for the
                    // signal.
                    if (cardRadio.Checked && sysOptions.IsSaveByExternalSignal)
                    {
                        if (HandleExternalSave(out externalSaved))
                        {
                            if (!externalSaved)
                            {
                                ExecuteSnapshotAsync(tracker, true);
                            }
                            isAutoConfirmPending = true;
                        }
                        else
                        {
                            isAutoConfirmPending = false;
                            return;
                        }
                    }
                    if (cardRadio.Checked && isAutoConfirmPending)
                    {
                        // MustSelectGoods applies only when the plate has no unfinished order.
                        // Until goods are chosen, the selector reopens and a throttled message is
                        // shown on each call, and the call returns before saving.
                        if (sysOptions.MustSelectGoods && !weight_informationBLL.Instance.ExistsIncompletedOrder(CarContextOne.GetCarInfo().CarNumber))
                        {
                            if (!goodsSelector.GoodsSelected)
                            {
                                if (lastAlarm.AddSeconds(5) < DateTime.Now)
                                {
                                    lastAlarm = DateTime.Now;
                                    ShowMsg(StringResources.Get(1031792653));
                                }
                                goodsSelector.BeginSelect();
                                ShowMessageThrottled(StringResources.Get(1031792653), 15, new string[] { StringResources.Get(1031792894) });
                                return;
                            }
                            OnControlMouseMove(StringResources.Get(1031674187), goodsSelector.SelectedGoods.GoodsName);
                        }
                        logger.Trace(StringResources.Get(1031735683));
                        // SaveStableDataType picks the saved weight: 2 the latest, 3 the average,
                        // anything else the stable weight. A result of 0 or less falls back to the
                        // peak. Example: stable 0 and peak 31240 saves 31240.
                        switch (sysOptions.SaveStableDataType)
                        {
                            case 2:
                                tracker.SetSaveWeight(tracker.GetLatestWeight());
                                break;
                            case 3:
                                tracker.SetSaveWeight(tracker.GetAverageWeight());
                                break;
                            default:
                                tracker.SetSaveWeight(tracker.GetStableWeight());
                                break;
                        }
                        if (tracker.GetSaveWeight() <= 0f)
                        {
                            tracker.SetSaveWeight(tracker.GetPeakWeight());
                        }
                        zoomFactor = 0f;
                        logger.Trace(StringResources.Get(1031735412) + tracker.GetAverageWeight()
                            + StringResources.Get(1031736280) + tracker.GetStableWeight()
                            + StringResources.Get(1031736261) + tracker.GetLatestWeight()
                            + StringResources.Get(1031736238) + tracker.GetPeakWeight()
                            + StringResources.Get(1031735369) + tracker.GetSaveWeight());
                        DateTime saveStart = DateTime.Now;
                        logger.Trace(StringResources.Get(1031735358) + saveStart.ToString(StringResources.Get(1031709531)));
                        // On failure the method returns with isAutoConfirmPending still true and
                        // step still 2, so the next call tries to save again.
                        saved = ExecuteWeighing(session.GetCarInfo(), tracker.GetSaveWeight());
                        if (!saved)
                        {
                            logger.Trace(StringResources.Get(1031733296));
                            return;
                        }
                        DateTime saveEnd = DateTime.Now;
                        TimeSpan saveElapsed = saveEnd - saveStart;
                        logger.Trace(StringResources.Get(1031735331) + saveEnd.ToString(StringResources.Get(1031709531)) + StringResources.Get(1031735316) + saveElapsed.TotalMilliseconds + StringResources.Get(1031735301));
                        // External-signal mode needs both save buttons. After the first button
                        // only, IsFirstWeight is cleared, the LED shows the interim text, and the
                        // call returns before the save flag is set.
                        if (cardRadio.Checked && sysOptions.IsSaveByExternalSignal)
                        {
                            if (weighParams.SaveFirstButtonSignal)
                            {
                                weighParams.IsFirstWeight = false;
                            }
                            if (!weighParams.SaveFirstButtonSignal || !weighParams.SaveSecondButtonSignal)
                            {
                                LedDisplay(session?.GetCarInfo()?.CarNumber, currentWeightOffset.ToString(), StringResources.Get(1031735536), StringResources.Get(1031735535));
                                LogHelper.Trace(StringResources.Get(1031735516));
                                return;
                            }
                            Weighing.Entity.CarInfo savedCar = session?.GetCarInfo();
                            LedDisplay(savedCar?.CarNumber, savedCar?.CurrentTareWeight.ToString(), savedCar?.CurrentGrossWeight.ToString(), StringResources.Get(1031787969));
                        }
                        // The save flag, its time and the saved plate set here are what the gate
                        // check and the short-time guard read at the top of later calls.
                        session.SetSaveStatus(true);
                        session.SetSaveStatusUpdateTime(DateTime.Now);
                        if (session.GetCarInfo() != null)
                        {
                            session.SetSavedCarNumber(session.GetCarInfo().CarNumber);
                        }
                    }
                    // These are cleared on every step-2 call, whether or not a save happened, so a
                    // stale confirm cannot carry into the next call.
                    isAutoConfirmPending = false;
                    weighParams.SaveFirstButtonSignal = false;
                    weighParams.SaveSecondButtonSignal = false;
                    syncStatus.SetIsReady(false);
                    ProcessPermissionsAsync(channel, stepConditions[2], conditions);
                    // saved is true only when this call saved, so the reset-after-save path never
                    // runs on a call that merely waits in step 2.
                    if (cardRadio.Checked && sysOptions.IsResetAfterSave && saved)
                    {
                        string savedCarNumber = GetCarNumber(session);
                        if (!string.IsNullOrEmpty(RecentPlates[3]))
                        {
                            messageQueue.Enqueue(FillChineseTemplate(savedCarNumber, RecentPlates[3]));
                        }
                        statusText = MultiLanguage.Translate(StringResources.Get(1031735469), string.Empty);
                        string leaveCondition = stepConditions[3];
                        // When the gate is not locked, two token groups are removed from the leave
                        // expression, one token from each group, chosen like the
                        // evaluatedConditions cleanup. The result is written back to
                        // stepConditions[3], so later calls see it too.
                        if (!GateLocked)
                        {
                            if (leaveCondition.IndexOf(StringResources.Get(1031737210)) > -1)
                            {
                                leaveCondition = leaveCondition.Replace(StringResources.Get(1031737210), string.Empty);
                            }
                            else if (leaveCondition.IndexOf(StringResources.Get(1031737185)) > -1)
                            {
                                leaveCondition = leaveCondition.Replace(StringResources.Get(1031737185), string.Empty);
                            }
                            else
                            {
                                leaveCondition = leaveCondition.Replace(StringResources.Get(1031737172), string.Empty);
                            }
                            if (leaveCondition.IndexOf(StringResources.Get(1031735451)) > -1)
                            {
                                leaveCondition = leaveCondition.Replace(StringResources.Get(1031735451), string.Empty);
                            }
                            else if (leaveCondition.IndexOf(StringResources.Get(1031735438)) > -1)
                            {
                                leaveCondition = leaveCondition.Replace(StringResources.Get(1031735438), string.Empty);
                            }
                            else
                            {
                                leaveCondition = leaveCondition.Replace(StringResources.Get(1031739253), string.Empty);
                            }
                            if (sysOptions.IsOverloadRecheckPrint)
                            {
                                OnPrintClick(null, null);
                            }
                            stepConditions[3] = leaveCondition;
                        }
                        // ResetAndCapture receives the cleaned leave expression, and the cycle
                        // moves to step 3 and returns without evaluating the step-2 expression.
                        ResetAndCapture(leaveCondition, channel, ref conditions, savedCarNumber);
                        step = step + 1;
                        return;
                    }
                    // Otherwise step 2 waits for its own substituted expression; its success path
                    // announces with the index-3 templates.
                    EvaluateConditions(stepConditions[2], ref conditions);
                    if (EvaluateBoolExpression(evaluatedConditions[2].ToLower().Replace(StringResources.Get(1031712587), string.Empty), string.Empty))
                    {
                        string finishedCarNumber = GetCarNumber(session);
                        if (!string.IsNullOrEmpty(RecentPlates[3]))
                        {
                            messageQueue.Enqueue(FillChineseTemplate(finishedCarNumber, RecentPlates[3]));
                        }
                        if (sysOptions.LEDSpeakEnable)
                        {
                            foreach (Device_LedEntity led in ledDevices)
                            {
                                byte[] speechBytes;
                                if (sysOptions.LEDSpeakModel == StringResources.Get(1031674971))
                                    speechBytes = Weighing.LedDll.GetvoiceStr_KD8000(FillTemplateValues(RecentCodes[3]), led.IsCustomized);
                                else
                                    speechBytes = Weighing.LedDll.GetvoiceStr(FillTemplateValues(RecentCodes[3]));
                                if (speechBytes != null)
                                    PendingPackets.Enqueue(speechBytes);
                            }
                        }
                        // The exit expression gets the same two-group token cleanup, stored back
                        // into stepConditions[3] before ResetAndCapture.
                        statusText = StringResources.Get(1031739238);
                        weighbridge.InstrumentSignal[2] = statusText;
                        string exitCondition = stepConditions[3];
                        if (!GateLocked)
                        {
                            if (exitCondition.IndexOf(StringResources.Get(1031737210)) > -1)
                            {
                                exitCondition = exitCondition.Replace(StringResources.Get(1031737210), string.Empty);
                            }
                            else if (exitCondition.IndexOf(StringResources.Get(1031737185)) > -1)
                            {
                                exitCondition = exitCondition.Replace(StringResources.Get(1031737185), string.Empty);
                            }
                            else
                            {
                                exitCondition = exitCondition.Replace(StringResources.Get(1031737172), string.Empty);
                            }
                            if (exitCondition.IndexOf(StringResources.Get(1031735451)) > -1)
                            {
                                exitCondition = exitCondition.Replace(StringResources.Get(1031735451), string.Empty);
                            }
                            else if (exitCondition.IndexOf(StringResources.Get(1031735438)) > -1)
                            {
                                exitCondition = exitCondition.Replace(StringResources.Get(1031735438), string.Empty);
                            }
                            else
                            {
                                exitCondition = exitCondition.Replace(StringResources.Get(1031739253), string.Empty);
                            }
                            stepConditions[3] = exitCondition;
                        }
                        ResetAndCapture(exitCondition, channel, ref conditions, finishedCarNumber);
                        waitCycles = 0;
                        step = step + 1;
                        logger.Trace(logPrefix + StringResources.Get(1031739221));
                        // The out text goes out only if the platform is already light on the call
                        // that finishes step 2.
                        if (FieldDefinitionCache.CheckStatus() && weight < lessThan)
                        {
                            SendTextAsync(string.Empty, StepEnum.Out);
                        }
                    }
                    waitCycles = waitCycles + 1;
                    if (waitCycles > 180 && weight < lessThan)
                    {
                        ResetWeighingState(channel, session, ref inQueue, ref outQueue, ref frameStack, ref waitCycles, ref step, conditions);
                        logger.Trace(logPrefix + StringResources.Get(1031739206));
                        return;
                    }
                    break;
                }
            case 3:
                {
                    logger.Trace(StringResources.Get(1031739171));
                    ProcessPermissionsAsync(channel, stepConditions[3], conditions);
                    // In reset-after-save mode with plate-after-stable, step 3 is passed through
                    // at once, with the tracker reset.
                    if (sysOptions.IsResetAfterSave && sysOptions.GetCarNumAfterStable)
                    {
                        step = step + 1;
                        tracker.Reset();
                        return;
                    }
                    if (sysOptions.IsReSetAfterDown)
                    {
                        // IsReSetAfterDown advances when the reading drops below the given
                        // percentage of the tracker peak or of the car's MaxWeight. Example:
                        // WeightAfterDownPercent 20 and MaxWeight 40000 advance below 8000.
                        if (weight < tracker.GetPeakWeight() * sysOptions.WeightAfterDownPercent / 100f
                            || session != null && session.GetCarInfo() != null && weight < session.GetCarInfo().MaxWeight * sysOptions.WeightAfterDownPercent / 100f)
                        {
                            step = step + 1;
                            logger.Trace(StringResources.Get(1031739376));
                            tracker.Reset();
                            return;
                        }
                    }
                    // The tracker is reset on every call that stays in step 3; MaxWeight on the
                    // car info is what keeps the earlier load for the comparison above.
                    tracker.Reset();
                    EvaluateConditions(stepConditions[3], ref conditions);
                    // Step 3 finishes when the platform is light or the substituted leave
                    // expression is true; ResetAndCapture then receives the step-4 expression, and
                    // the index-4 templates are announced.
                    if (weight < lessThan || EvaluateBoolExpression(evaluatedConditions[3].ToLower().Replace(StringResources.Get(1031712587), string.Empty), string.Empty))
                    {
                        statusText = MultiLanguage.Translate(StringResources.Get(1031739325), string.Empty);
                        weighbridge.InstrumentSignal[2] = statusText;
                        string finishCondition = stepConditions[4];
                        string leavingCarNumber = GetCarNumber(session);
                        ResetAndCapture(finishCondition, channel, ref conditions, leavingCarNumber);
                        if (!string.IsNullOrEmpty(RecentPlates[4]))
                        {
                            messageQueue.Enqueue(FillChineseTemplate(leavingCarNumber, RecentPlates[4]));
                        }
                        if (sysOptions.LEDSpeakEnable)
                        {
                            foreach (Device_LedEntity led in ledDevices)
                            {
                                byte[] speechBytes;
                                if (sysOptions.LEDSpeakModel == StringResources.Get(1031674971))
                                    speechBytes = Weighing.LedDll.GetvoiceStr_KD8000(FillTemplateValues(RecentCodes[4]), led.IsCustomized);
                                else
                                    speechBytes = Weighing.LedDll.GetvoiceStr(FillTemplateValues(RecentCodes[4]));
                                if (speechBytes != null)
                                    PendingPackets.Enqueue(speechBytes);
                            }
                        }
                        waitCycles = 0;
                        logger.Trace(logPrefix + StringResources.Get(1031739309));
                        step = step + 1;
                    }
                    waitCycles = waitCycles + 1;
                    if (waitCycles > 180 && weight < lessThan)
                    {
                        ResetWeighingState(channel, session, ref inQueue, ref outQueue, ref frameStack, ref waitCycles, ref step, conditions);
                        logger.Trace(logPrefix + StringResources.Get(1031739290));
                        return;
                    }
                    break;
                }
            case 4:
                {
                    logger.Trace(StringResources.Get(1031739003));
                    // LoadSettings pairs with StopCollecting in step 0.
                    WeighbridgeMonitor.Instance().LoadSettings();
                    ProcessPermissionsAsync(channel, stepConditions[4], conditions);
                    EvaluateConditions(stepConditions[4], ref conditions);
                    // This key is set after evaluatedConditions was built for this call, so its
                    // new value reaches the substituted step-4 expression only from the next call.
                    conditions[StringResources.Get(1031788917)] = true;
                    // A light platform, or a true step-4 expression, resets the cycle; the timeout
                    // below applies the same reset from the 181st call if neither happened.
                    if (weight < lessThan || EvaluateBoolExpression(evaluatedConditions[4].ToLower().Replace(StringResources.Get(1031712587), string.Empty), string.Empty))
                    {
                        ResetWeighingState(channel, session, ref inQueue, ref outQueue, ref frameStack, ref waitCycles, ref step, conditions);
                    }
                    waitCycles = waitCycles + 1;
                    if (waitCycles > 180 && weight < lessThan)
                    {
                        ResetWeighingState(channel, session, ref inQueue, ref outQueue, ref frameStack, ref waitCycles, ref step, conditions);
                        logger.Trace(logPrefix + StringResources.Get(1031738952));
                    }
                    // The idle status text and the reset message are written on every step-4 call,
                    // including the call that performs the reset.
                    statusText = MultiLanguage.Translate(StringResources.Get(1031733768), string.Empty);
                    weighbridge.InstrumentSignal[2] = statusText;
                    if (FieldDefinitionCache.CheckStatus())
                    {
                        logger.Trace(StringResources.Get(1031738933));
                        SendTextAsync(string.Empty, StepEnum.Reset);
                    }
                    break;
                }
        }

        #endregion
    }
}
