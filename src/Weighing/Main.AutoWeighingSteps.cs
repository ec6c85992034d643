/*
 * Runs the automatic weighing sequence of one weighbridge as a five-step state machine driven by
 * repeated calls to ProcessControl. Each bridge's plate queue, axle stack, step, call counter and
 * condition flags are passed in by reference. Step conditions and commands are strings of flag
 * names such as "(GoUp)&&(GateOpen_2)". ProcessExpression and StepStatusSplice build them from the
 * ControlProcess table through the shared Process field, and on each call every flag name is
 * replaced by True or False and evaluated by LogicalExpression. IO_Execution turns command tokens
 * into barrier and light outputs, UpOrDown derives the GoUp and GoDown flags from weight readings,
 * and Execution_Reset runs the next step's commands and clears the flags at each step change.
 * Reset returns the bridge to idle after the last step or after a step times out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using IOmodule;
using MainFrame;
using Microsoft.JScript;
using NLog;
namespace Weighing
{
    public partial class Main : Form
    {
        /// <summary>
        /// Step is -1 while idle and 0 to 4 while running, and ProcessTimes counts calls spent in
        /// the current step. In one call a start can move Step from -1 to 0 and the case 0 branch
        /// then runs at once, while an axle error in step 1 jumps straight to step 3.
        /// </summary>
        public void ProcessControl(int IOaddress, ref int ProcessTimes, ref Queue<string[]> car_number, ref Stack<List<byte[]>> AxleStack, ref int Step, ref Dictionary<string, bool> ProcessStatus, string WeighbridgeName, string StartCondition1, string StartCondition2, ref string[] StepStatus, ref string[] StepStatusLogic, ref string Message, string RecognitionCameraIP1, string RecognitionCameraIP2)
        {
            Logger trace = LogManager.GetLogger("Trace_Nlog");
            // A plate is only tied to a recognition camera while idle. plateEntry[1] holds the IP of the
            // camera that read the plate at the head of the queue, which decides which entry flag
            // becomes true.
            if (car_number.Count > 0 && Step == -1)
            {
                // Peek leaves the entry queued; in this code only Reset dequeues plates. Entry [0]
                // is the plate text used for the form field and the recording name, and [2] the
                // vehicle type.
                string[] plateEntry = car_number.Peek();

                if (plateEntry[1] == RecognitionCameraIP1)
                {
                    ProcessStatus["car_numberRecognition1"] = true;
                }
                else if (plateEntry[1] == RecognitionCameraIP2)
                {
                    ProcessStatus["car_numberRecognition2"] = true;
                }
            }
            // GoUp and GoDown are refreshed before the start expressions are substituted, so a
            // start condition naming them sees this call's weight trend. Only StartCondition1 is
            // scanned for the tokens, so StartCondition2 sees those flags as last set.
            UpOrDown(StartCondition1, ref ProcessStatus);

            // Flag names are replaced textually: with GoUp true and car_numberRecognition1 false,
            // "(GoUp)&&(car_numberRecognition1)" becomes "(True)&&(False)", which is lowered and
            // stripped of spaces before evaluation. Replace matches substrings in dictionary
            // order, so the result relies on no key name appearing inside another.
            string startExpression1 = StartCondition1;
            string startExpression2 = StartCondition2;
            for (int i = 0; i < ProcessStatus.Count; i++)
            {
                if (ProcessStatus != null)
                {
                    startExpression1 = startExpression1.Replace(ProcessStatus.ToList()[i].Key, ProcessStatus.ToList()[i].Value.ToString());
                    startExpression2 = startExpression2.Replace(ProcessStatus.ToList()[i].Key, ProcessStatus.ToList()[i].Value.ToString());
                }
            }
            // Both start checks require Step == -1, so once entrance A starts and sets Step to 0,
            // entrance B cannot also start in the same call even if its expression is true.
            if (Step == -1 && LogicalExpression(startExpression1.ToLower().Replace(" ", "")))
            {
                //开始该称台的称重流程
                StepStatus = new string[] { "", "", "", "", "" };
                // Loads the conditions of process "1" and adds any missing column names to
                // ProcessStatus as false. If the query fails or finds no row, StepStatus stays
                // five empty strings while Step still becomes 0.
                ProcessExpression("1", ref ProcessStatus, ref StepStatus);
                Step = 0;
                Message = "触发中";
                if (car_number.Count > 0)
                {
                    // The spoken prompt uses the queued plate entry when one is waiting and the
                    // plain template otherwise.
                    SpeakQueue.Enqueue(SpeakStrConversion(car_number.Peek(), SpeakStr[0]));
                }
                else
                {
                    SpeakQueue.Enqueue(SpeakStrConversion(SpeakStr[0]));
                }
                trace.Trace(WeighbridgeName + "  出入口A启动称重流程");
            }
            if (Step == -1 && LogicalExpression(startExpression2.ToLower().Replace(" ", "")))
            {
                //开始该称台的称重流程
                StepStatus = new string[] { "", "", "", "", "" };
                // Entrance B loads process "2" and, unlike A, queues no spoken prompt.
                ProcessExpression("2", ref ProcessStatus, ref StepStatus);
                Step = 0;
                Message = "触发中";
                trace.Trace(WeighbridgeName + "  出入口B启动称重流程");
            }
            //替换状态语句，生成判断步骤完成逻辑
            StepStatusLogic[0] = StepStatus[0];
            StepStatusLogic[1] = StepStatus[1];
            StepStatusLogic[2] = StepStatus[2];
            StepStatusLogic[3] = StepStatus[3];
            if (!GateOpen)//不开闸时进场完毕判断条件不需要闸杆关闭
            {
                // Only the exact text "(GateOpen_2)&&" is removed, as in
                // "(GoDown)&&(GateOpen_2)&&(X)", which becomes "(GoDown)&&(X)".
                StepStatusLogic[3] = StepStatusLogic[3].Replace("(GateOpen_2)&&", "");
            }
            StepStatusLogic[4] = StepStatus[4];
            // The logic strings are substituted here, before the switch. Flags that IO_Execution
            // and UpOrDown set inside a case therefore reach that step's completion test only on
            // the next call.
            for (int i = 0; i < ProcessStatus.Count; i++)
            {
                if (ProcessStatus != null)
                {
                    StepStatusLogic[0] = StepStatusLogic[0].Replace(ProcessStatus.ToList()[i].Key, ProcessStatus.ToList()[i].Value.ToString());
                    StepStatusLogic[1] = StepStatusLogic[1].Replace(ProcessStatus.ToList()[i].Key, ProcessStatus.ToList()[i].Value.ToString());
                    StepStatusLogic[2] = StepStatusLogic[2].Replace(ProcessStatus.ToList()[i].Key, ProcessStatus.ToList()[i].Value.ToString());
                    StepStatusLogic[3] = StepStatusLogic[3].Replace(ProcessStatus.ToList()[i].Key, ProcessStatus.ToList()[i].Value.ToString());
                    StepStatusLogic[4] = StepStatusLogic[4].Replace(ProcessStatus.ToList()[i].Key, ProcessStatus.ToList()[i].Value.ToString());
                }
            }
            //字典逻辑处理
            switch (Step)
            {
                // Step 0 (entry) repeats the StepStatus[0] commands on each call until its
                // condition holds. It then runs the StepStatus[1] commands through
                // Execution_Reset, which also clears every flag for the new step.
                case 0:
                    IO_Execution(IOaddress, StepStatus[0], ref ProcessStatus);
                    UpOrDown(StepStatus[0], ref ProcessStatus);
                    if (LogicalExpression(StepStatusLogic[0].ToLower().Replace(" ", "")))
                    {
                        Message = "进场中";
                        Step++;
                        string Status = StepStatus[1];
                        Execution_Reset(Status, IOaddress, ref ProcessStatus, car_number.Count > 0 ? car_number.Peek()[0] : "");
                        // ProcessTimes is zeroed here and then incremented below, so the next step
                        // starts counting from 1.
                        ProcessTimes = 0;
                        if (car_number.Count > 0)
                        {
                            SpeakQueue.Enqueue(SpeakStrConversion(car_number.Peek(), SpeakStr[1]));
                        }
                        else
                        {
                            SpeakQueue.Enqueue(SpeakStrConversion(SpeakStr[1]));
                        }
                        trace.Trace(WeighbridgeName + "  车辆进场");
                    }
                    ProcessTimes++;
                    // After 30 * 6 = 180 calls without the condition holding, the step times out;
                    // the time this takes depends on how often ProcessControl is called.
                    if (ProcessTimes > 30 * 6)
                    {
                        // A timeout calls the same Reset as normal completion, so the timed-out
                        // vehicle's queued plate and axle data are trimmed as well.
                        Reset(IOaddress, ref car_number, ref AxleStack, ref ProcessTimes, ref Step, ref ProcessStatus);
                        trace.Trace(WeighbridgeName + "  车辆进场步骤超时复位");
                    }
                    break;
                case 1:
                    IO_Execution(IOaddress, StepStatus[1], ref ProcessStatus);
                    UpOrDown(StepStatus[1], ref ProcessStatus);
                    // Weighing starts only with a plate queued, the StepStatus[1] condition true,
                    // none of Step1 to Step4 equal to 2, and a last ContinuousValue1 reading above
                    // 0.
                    if (car_number.Count > 0 && LogicalExpression(StepStatusLogic[1].ToLower().Replace(" ", "")) && Step1 != 2 && Step2 != 2 && Step3 != 2 && Step4 != 2 && ContinuousValue1[ContinuousValue1.Length - 1] > 0)
                    {
                        //过磅：关闸、采集数据、播放
                        trace.Trace(WeighbridgeName + "  过磅");
                        string[] plateEntry = car_number.Peek();
                        string Status = StepStatus[2];
                        // Form fields are found by name in Pnl_FieldBox and written through Invoke
                        // when InvokeRequired reports another thread; a field that is not found is
                        // skipped.
                        if (Pnl_FieldBox.Controls.Find("Cmb_car_number", false).Length > 0)
                        {
                            Control control = Pnl_FieldBox.Controls.Find("Cmb_car_number", false)[0];
                            if (control.InvokeRequired)
                            {
                                Action<string> action = new Action<string>((x) => { control.Text = x; });
                                control.Invoke(action, plateEntry[0]);
                            }
                            else
                                control.Text = plateEntry[0];
                        }
                        if (Rdo_OverloadRecheck.Checked)
                        {
                            if (Pnl_FieldBox.Controls.Find("Cmb_memo2", false).Length > 0)
                            {
                                Control control = Pnl_FieldBox.Controls.Find("Cmb_memo2", false)[0];
                                string MemoText = "";
                                if (AxleStack.Count < 1 || AxleStack.Peek().Count < 2)//两轴永远被识别为一节车厢，所以电子围栏失败
                                {
                                    SpeakQueue.Enqueue("轮轴识别错误，请重进");
                                    // On an axle error the step jumps straight to 3 (exit) with
                                    // GateOpen cleared. Execution_Reset then runs the exit
                                    // commands with the "(GateOpen_2)&&" group removed, and on
                                    // later calls step 3's completion test also drops that group.
                                    Step = 3;
                                    GateOpen = false;
                                    Status = StepStatus[3];
                                    if (!GateOpen)//不开闸时轮轴识别错误关闭抬杆机
                                    {
                                        Status = Status.Replace("(GateOpen_2)&&", "");
                                    }
                                    Execution_Reset(Status, IOaddress, ref ProcessStatus, car_number.Peek()[0]);
                                    trace.Trace("轮轴识别错误");
                                    Logger Error_Nlog = LogManager.GetLogger("Error_Nlog");
                                    Error_Nlog.Error("轮轴识别错误");
                                    // This break leaves the switch, so neither the rest of the
                                    // weighing branch nor the ProcessTimes count below runs in
                                    // this call.
                                    break;
                                }
                                else
                                {
                                    // The memo shows the number of entries in the top axle list; a
                                    // list of 3 entries gives "3轴".
                                    MemoText = AxleStack.Peek().Count.ToString() + "轴";
                                }
                                if (control.InvokeRequired)
                                {
                                    Action<string> action = new Action<string>((x) => { control.Text = x; });
                                    control.Invoke(action, MemoText);
                                }
                                else
                                    control.Text = MemoText;
                            }
                        }
                        if (Rdo_OverloadRecheck.Checked)
                        {
                            if (Pnl_FieldBox.Controls.Find("Cmb_memo1", false).Length > 0)
                            {
                                Control control = Pnl_FieldBox.Controls.Find("Cmb_memo1", false)[0];
                                // plateEntry[2] is the vehicle type from recognition.
                                string MemoText = plateEntry[2];//识别内容为车辆类型(客车、货车)
                                if (control.InvokeRequired)
                                {
                                    Action<string> action = new Action<string>((x) => { control.Text = x; });
                                    control.Invoke(action, MemoText);
                                }
                                else
                                    control.Text = MemoText;
                            }
                        }
                        Message = "称重中";
                        ProcessTimes = 0;
                        // Step becomes 2 (weighing) before Weighbridge_Clicked is chosen.
                        Step++;
                        // Weighbridge_Clicked takes the number of whichever of Step1 to Step4 now
                        // equals 2, with a later match overriding an earlier one, and stays
                        // unchanged if none does. It must be set before Execution_Reset below,
                        // whose capture-camera query filters on Binding = Weighbridge_Clicked.
                        if (Step1 == 2)
                        {
                            Weighbridge_Clicked = 1;
                        }
                        if (Step2 == 2)
                        {
                            Weighbridge_Clicked = 2;
                        }
                        if (Step3 == 2)
                        {
                            Weighbridge_Clicked = 3;
                        }
                        if (Step4 == 2)
                        {
                            Weighbridge_Clicked = 4;
                        }
                        Execution_Reset(Status, IOaddress, ref ProcessStatus, car_number.Peek()[0]);
                        // In auto mode Wighing takes the weight at once, and the record is saved
                        // with the queued plate entry only if Btn_Save is enabled afterwards.
                        if (Rdo_AutoWighing.Checked)
                        {
                            Wighing();
                            if (Btn_Save.Enabled)
                            {
                                DataSave(plateEntry);
                            }
                        }


                    }
                    ProcessTimes++;
                    if (ProcessTimes > 30 * 6)
                    {
                        Reset(IOaddress, ref car_number, ref AxleStack, ref ProcessTimes, ref Step, ref ProcessStatus);
                    }
                    break;
                // Step 2 (weighing) ends when the StepStatus[2] condition holds. The announcement
                // here uses SpeakStr[3], and SpeakStr[2] is not used by this method.
                case 2:
                    IO_Execution(IOaddress, StepStatus[2], ref ProcessStatus);
                    UpOrDown(StepStatus[2], ref ProcessStatus);
                    if (LogicalExpression(StepStatusLogic[2].ToLower().Replace(" ", "")))
                    {
                        if (car_number.Count > 0)
                        {
                            SpeakQueue.Enqueue(SpeakStrConversion(car_number.Peek(), SpeakStr[3]));
                        }
                        else
                        {
                            SpeakQueue.Enqueue(SpeakStrConversion(SpeakStr[3]));
                        }
                        Message = "出场中";
                        string Status = StepStatus[3];
                        if (!GateOpen)//不开闸出场情况下判断闸杆关闭的条件去掉
                        {
                            Status = Status.Replace("(GateOpen_2)&&", "");
                        }
                        else
                        {
                            // When GateOpen is true, the exit command keeps its GateOpen_2 group
                            // and ExitGate1 is raised as well.
                            ExitGate1 = true;
                        }
                        Execution_Reset(Status, IOaddress, ref ProcessStatus, car_number.Count > 0 ? car_number.Peek()[0] : "");
                        ProcessTimes = 0;
                        Step++;
                        trace.Trace(WeighbridgeName + "  车辆出场");
                    }
                    ProcessTimes++;
                    if (ProcessTimes > 30 * 6)
                    {
                        Reset(IOaddress, ref car_number, ref AxleStack, ref ProcessTimes, ref Step, ref ProcessStatus);
                        trace.Trace(WeighbridgeName + "  称重步骤超时复位");
                    }
                    break;
                // Step 3 (exit) waits for the StepStatus[3] condition, which loses its
                // "(GateOpen_2)&&" group when GateOpen is false. It then runs the StepStatus[4]
                // commands and moves to step 4.
                case 3:
                    IO_Execution(IOaddress, StepStatus[3], ref ProcessStatus);
                    UpOrDown(StepStatus[3], ref ProcessStatus);
                    if (LogicalExpression(StepStatusLogic[3].ToLower().Replace(" ", "")))
                    {
                        Message = "复位中";
                        string Status = StepStatus[4];
                        Execution_Reset(Status, IOaddress, ref ProcessStatus, car_number.Count > 0 ? car_number.Peek()[0] : "");
                        ProcessTimes = 0;
                        Step++;
                        if (car_number.Count > 0)
                        {
                            SpeakQueue.Enqueue(SpeakStrConversion(car_number.Peek(), SpeakStr[4]));
                        }
                        else
                        {
                            SpeakQueue.Enqueue(SpeakStrConversion(SpeakStr[4]));
                        }
                        trace.Trace(WeighbridgeName + "  复位");
                    }
                    ProcessTimes++;
                    if (ProcessTimes > 30 * 6)
                    {
                        Reset(IOaddress, ref car_number, ref AxleStack, ref ProcessTimes, ref Step, ref ProcessStatus);
                        trace.Trace(WeighbridgeName + "  车辆出场步骤超时复位");
                    }
                    break;
                case 4:
                    IO_Execution(IOaddress, StepStatus[4], ref ProcessStatus);
                    UpOrDown(StepStatus[4], ref ProcessStatus);
                    // Reset is forced true on every call in step 4. Because the logic string was
                    // substituted before the switch, a step-5 condition naming Reset can become
                    // true only from the next call on.
                    ProcessStatus["Reset"] = true;
                    if (LogicalExpression(StepStatusLogic[4].ToLower().Replace(" ", "")))
                    {
                        // Reset sets Step to -1 and zeroes ProcessTimes; the increment below then
                        // leaves ProcessTimes at 1, and a later start does not zero it.
                        Reset(IOaddress, ref car_number, ref AxleStack, ref ProcessTimes, ref Step, ref ProcessStatus);
                    }
                    ProcessTimes++;
                    if (ProcessTimes > 30 * 6)
                    {
                        Reset(IOaddress, ref car_number, ref AxleStack, ref ProcessTimes, ref Step, ref ProcessStatus);
                        trace.Trace(WeighbridgeName + "  复位步骤超时复位");
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns one bridge to idle. It trims the plate queue and axle stack, sets Step to -1,
        /// queues an output reset and clears every flag. If the queue is one of car_number1 to
        /// car_number4, it also sets the matching message to "待机" and clears that bridge's
        /// stable-weight list.
        /// </summary>
        public void Reset(int address, ref Queue<string[]> car_number, ref Stack<List<byte[]>> AxleStack, ref int ProcessTimes, ref int step, ref Dictionary<string, bool> ProcessStatus)
        {
            if (car_number.Count > 0)//出队最后一个车牌号
            {
                car_number.Dequeue();
                // After the head plate is dropped, older entries are discarded until one remains.
                // A queue of 4 loses the head and then 2 more, keeping only the most recently
                // queued plate.
                while (car_number.Count > 1)
                {
                    car_number.Dequeue();
                }
            }
            if (AxleStack.Count > 0)//出队最后一个车轮锁
            {
                // Pops the top axle list, then keeps at most one of the rest, the one on top. With
                // 4 lists, one is popped and only the top of the remaining 3 survives; the
                // temporary stack just holds it while AxleStack is cleared.
                AxleStack.Pop();
                if (AxleStack.Count > 1)
                {
                    Stack<List<byte[]>> stack = new Stack<List<byte[]>>();
                    stack.Push(AxleStack.Pop());
                    AxleStack.Clear();
                    AxleStack.Push(stack.Pop());
                }
            }
            step = -1;
            ProcessTimes = 0;
            // The multiple-coil write clears 8 coils from 1281, covering 1281 to 1288 and so every
            // coil IO_Execution drives (1281 to 1285 and 1287). It is queued on IOcmd, not sent
            // here.
            IOmodule.IOmodule IO_Module = new IOmodule.IOmodule();
            //电子相关的输出重置
            IOcmd.Enqueue(IO_Module.WriteMultipleCoils(address, 1281, 8, 0, "ModbusRTU"));//红绿灯回关 重置IO抬起
            //伪有源条件设置为false
            List<string> Process = new List<string>(ProcessStatus.Keys);
            // Looping over a copied key list lets values be assigned without enumerating the
            // dictionary being changed.
            foreach (string status in Process)
            {
                ProcessStatus[status] = false;
            }
            // Queue<T> does not override Equals, so this reference check identifies which bridge's
            // queue was passed in.
            if (car_number.Equals(car_number1))
            {
                Message1 = "待机";
                StableValue1.Clear();
            }
            if (car_number.Equals(car_number2))
            {
                Message2 = "待机";
                StableValue2.Clear();
            }
            if (car_number.Equals(car_number3))
            {
                Message3 = "待机";
                StableValue3.Clear();
            }
            if (car_number.Equals(car_number4))
            {
                Message4 = "待机";
                StableValue4.Clear();
            }
        }

        /// <summary>
        /// 最终步骤提前执行(最终步骤标识、IO执行和字典归零)
        /// </summary>
        /// <param name="StepStatus">该步骤命令，一般有起杆、摄像机抓拍、收费站提示</param>
        /// <param name="address">IO卡地址</param>
        /// <param name="ProcessStatus">字典</param>
        /// <param name="carnumber">车牌号</param>
        public void Execution_Reset(string StepStatus, int address, ref Dictionary<string, bool> ProcessStatus, string carnumber)
        {
            // The next step's commands run first, and the flags are cleared afterwards. Any flag
            // IO_Execution just set, such as a barrier flag after a successful camera call, is
            // therefore false again, and the new step starts with every condition unmet.
            IO_Execution(address, StepStatus, ref ProcessStatus);
            List<string> Process = new List<string>(ProcessStatus.Keys);
            foreach (string status in Process)
            {
                ProcessStatus[status] = false;//伪有源条件设置为false
            }
            // The camera filter reads Weighbridge_Clicked at call time, so the caller must set it
            // first.
            DataRow[] datas = CaptureCamera.Select("PortName like 'Capture%' AND Binding='" + Weighbridge_Clicked + "' AND Enble='True' AND IsRecord='True'");
            // IndexOf > 0 ignores a token at position 0. Commands built by StepStatusSplice begin
            // with "(", so their tokens sit at index 1 or later.
            if (StepStatus.IndexOf("StartRecord") > 0)
            {
                // The recording file is named from the plate text: plate "ABC123" gives
                // "ABC123.mp4".
                Record(datas, ref m_CaptureID, carnumber + ".mp4", ref m_lRealHandle, ref m_bRecord);
                ProcessStatus["StartRecord"] = true;//伪有源条件设置为true
            }
            if (StepStatus.IndexOf("StopRecord") > 0)
            {
                // With no matching camera the method returns before the StopRecord flag is set.
                if (datas.Length < 1)
                {
                    return;
                }

                for (int i = 0; i < datas.Length; i++)
                {
                    // Port names carry a 1-based camera number: "Capture3" gives index 2 in
                    // m_StopRecord. A remainder that is not an integer makes ToInt32 throw.
                    int captureIndex = System.Convert.ToInt32(datas[i]["PortName"].ToString().Replace("Capture", "")) - 1;
                    m_StopRecord[captureIndex] = true;
                }
                ProcessStatus["StopRecord"] = true;//伪有源条件设置为true
            }
        }

        /// <summary>
        /// 判断重量变化趋势，填写上行和下行状态，触发对应条件
        /// </summary>
        public void UpOrDown(string StepStatus, ref Dictionary<string, bool> ProcessStatus)
        {
            // GoUp is recomputed only when the command contains the token; otherwise the flag
            // keeps its last value.
            if (StepStatus.IndexOf("GoUp") > -1)
            {
                // bol[0] is DataAnalysisResults1 equal to 6, bol[1] the first instrument signal
                // above Morethan1, and bol[2] bit 0 of PLC_M. All three come from the first
                // bridge's fields, whichever ProcessStatus is passed.
                bool[] bol = new bool[3];
                if (DataAnalysisResults1 == 6)
                {
                    bol[0] = true;
                }
                else
                {
                    bol[0] = false;
                }
                if (System.Convert.ToDouble(Weighbridge1.InstrumentSignal[0]) > Morethan1)
                {
                    bol[1] = true;
                }
                else
                {
                    bol[1] = false;
                }
                if ((PLC_M & 1) > 0)
                {
                    bol[2] = true;
                }
                else
                {
                    bol[2] = false;
                }

                // Digits in GoUpcondition stand for the inputs: "1||(2&&3)" with bol =
                // {true,false,true} becomes "True||(False&&True)" and is then lowered. Replacing
                // "1" first is harmless because "True" and "False" hold no digits.
                string GoUpcondition1 = GoUpcondition.Replace("1", bol[0].ToString());
                GoUpcondition1 = GoUpcondition1.Replace("2", bol[1].ToString());
                GoUpcondition1 = GoUpcondition1.Replace("3", bol[2].ToString()).ToLower();
                if (LogicalExpression(GoUpcondition1))
                {
                    ProcessStatus["GoUp"] = true;
                }
                else
                {
                    ProcessStatus["GoUp"] = false;
                }
            }
            if (StepStatus.IndexOf("GoDown") > -1)
            {
                // bol[0] is DataAnalysisResults1 equal to 5, bol[1] the signal below Lessthan1,
                // and bol[3] bit 1 of PLC_M.
                bool[] bol = new bool[4];
                if (DataAnalysisResults1 == 5)
                {
                    bol[0] = true;
                }
                else
                {
                    bol[0] = false;
                }
                if (System.Convert.ToDouble(Weighbridge1.InstrumentSignal[0]) < Lessthan1)
                {
                    bol[1] = true;
                }
                else
                {
                    bol[1] = false;
                }
                // This tests whether the weight has fallen below three quarters of the highest
                // stable reading. With a maximum of 20000 the threshold is 15000, so a latest
                // reading of 14000 sets bol[2]. An empty StableValue1 leaves it false and avoids
                // calling Max on no elements.
                if (StableValue1.Count > 0 && ContinuousValue1[ContinuousValue1.Length - 1] < StableValue1.Max() * 3 / 4)
                {
                    bol[2] = true;
                }
                else
                {
                    bol[2] = false;
                }
                if ((PLC_M & 2) > 0)
                {
                    bol[3] = true;
                }
                else
                {
                    bol[3] = false;
                }

                // Same digit substitution as for GoUp, with four inputs numbered 1 to 4.
                string GoDowncondition1 = GoDowncondition.Replace("1", bol[0].ToString());
                GoDowncondition1 = GoDowncondition1.Replace("2", bol[1].ToString());
                GoDowncondition1 = GoDowncondition1.Replace("3", bol[2].ToString());
                GoDowncondition1 = GoDowncondition1.Replace("4", bol[3].ToString()).ToLower();
                if (LogicalExpression(GoDowncondition1))
                {
                    ProcessStatus["GoDown"] = true;
                }
                else
                {
                    ProcessStatus["GoDown"] = false;
                }
            }
        }

        /// <summary>
        /// Turns command tokens into outputs according to IOModel. Model 0 queues Modbus RTU coil
        /// writes on IOcmd, model 1 drives the camera SDK alarm outputs through a pair of handles,
        /// and model 2 only sets ExitGate1 for barrier tokens. A token acts only while its own flag
        /// is false.
        /// </summary>
        public void IO_Execution(int address, string StepStatus, ref Dictionary<string, bool> ProcessStatus)
        {
            IntPtr Uid = IntPtr.Zero;
            IntPtr Uid1 = IntPtr.Zero;
            // In model 1 the bridge is found by reference equality of ProcessStatus with
            // ProcessStatus1 to 4. Bridge n uses pUid[2n-2] for barrier 1 and pUid[2n-1] for
            // barrier 2, so bridge 3 uses pUid[4] and pUid[5]. An unmatched dictionary leaves both
            // handles zero, and no SDK call is made.
            if (IOModel == 1)
            {
                if (ProcessStatus.Equals(ProcessStatus1))
                {
                    Uid = pUid[0];
                    Uid1 = pUid[1];
                }

                if (ProcessStatus.Equals(ProcessStatus2))
                {
                    Uid = pUid[2];
                    Uid1 = pUid[3];
                }

                if (ProcessStatus.Equals(ProcessStatus3))
                {
                    Uid = pUid[4];
                    Uid1 = pUid[5];
                }

                if (ProcessStatus.Equals(ProcessStatus4))
                {
                    Uid = pUid[6];
                    Uid1 = pUid[7];
                }
            }
            // Each token's flag is read through the dictionary indexer, so the key must exist
            // whenever the token appears; ProcessExpression adds every column name as a key.
            IOmodule.IOmodule IO_Module = new IOmodule.IOmodule();
            //起杆
            if (StepStatus.IndexOf("GateOpen_1") > -1 && ProcessStatus["GateOpen_1"] == false)
            {
                switch (IOModel)
                {
                    case 0:
                        // Model 0 sends a pulse on coil 1281, on (0xFF00) then off. The flag is
                        // not set in this model, so the pulse is queued again on every call whose
                        // command holds the token.
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1281, 0xFF00, "ModbusRTU"));
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1281, 0x0000, "ModbusRTU"));
                        break;
                    case 1:
                        // Per the branch labels, alarm output 0 raises and 1 lowers the barrier.
                        // Only a return value of 1 sets the flag, so a failed call is repeated on
                        // the next call.
                        if (Uid != IntPtr.Zero && ipcsdk.ICE_IPCSDK_ControlAlarmOut(Uid, 0) == 1)
                        {
                            ProcessStatus["GateOpen_1"] = true;
                        }
                        break;
                    case 2:
                        ExitGate1 = true;
                        break;
                }
            }
            //落杆
            if (StepStatus.IndexOf("GateClose_1") > -1 && ProcessStatus["GateClose_1"] == false)
            {
                switch (IOModel)
                {
                    case 0:
                        // Barrier 1 lowers on coil 1282, and barrier 2 raises on 1283 and lowers
                        // on 1284, each with the same on/off pulse.
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1282, 0xFF00, "ModbusRTU"));
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1282, 0x0000, "ModbusRTU"));
                        break;
                    case 1:
                        if (Uid != IntPtr.Zero && ipcsdk.ICE_IPCSDK_ControlAlarmOut(Uid, 1) == 1)
                        {
                            ProcessStatus["GateClose_1"] = true;
                        }
                        break;
                    case 2:
                        ExitGate1 = true;
                        break;
                }
            }
            //起杆
            if (StepStatus.IndexOf("GateOpen_2") > -1 && ProcessStatus["GateOpen_2"] == false)
            {
                switch (IOModel)
                {
                    case 0:
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1283, 0xFF00, "ModbusRTU"));
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1283, 0x0000, "ModbusRTU"));
                        break;
                    case 1:
                        // Barrier 2 uses the second handle, Uid1.
                        if (Uid1 != IntPtr.Zero && ipcsdk.ICE_IPCSDK_ControlAlarmOut(Uid1, 0) == 1)
                        {
                            ProcessStatus["GateOpen_2"] = true;
                        }
                        break;
                    case 2:
                        ExitGate1 = true;
                        break;
                }
            }
            //落杆
            if (StepStatus.IndexOf("GateClose_2") > -1 && ProcessStatus["GateClose_2"] == false)
            {
                switch (IOModel)
                {
                    case 0:
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1284, 0xFF00, "ModbusRTU"));
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1284, 0x0000, "ModbusRTU"));
                        break;
                    case 1:
                        if (Uid1 != IntPtr.Zero && ipcsdk.ICE_IPCSDK_ControlAlarmOut(Uid1, 1) == 1)
                        {
                            ProcessStatus["GateClose_2"] = true;
                        }
                        break;
                    case 2:
                        ExitGate1 = true;
                        break;
                }
            }
            //绿灯
            if (StepStatus.IndexOf("TrafficLightOpen_1") > -1 && ProcessStatus["TrafficLightOpen_1"] == false)
            {
                switch (IOModel)
                {
                    case 0:
                        // Light 1 uses coil 1285 and light 2 coil 1287, held on or off rather than
                        // pulsed; model 1 has no light output.
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1285, 0xFF00, "ModbusRTU"));
                        break;
                    case 1:
                        break;
                }
            }
            //绿灯
            if (StepStatus.IndexOf("TrafficLightClose_1") > -1 && ProcessStatus["TrafficLightClose_1"] == false)
            {
                switch (IOModel)
                {
                    case 0:
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1285, 0x0000, "ModbusRTU"));
                        break;
                    case 1:
                        break;
                }
            }
            //绿灯
            if (StepStatus.IndexOf("TrafficLightOpen_2") > -1 && ProcessStatus["TrafficLightOpen_2"] == false)
            {
                switch (IOModel)
                {
                    case 0:
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1287, 0xFF00, "ModbusRTU"));
                        break;
                    case 1:
                        break;
                }
            }
            //绿灯
            if (StepStatus.IndexOf("TrafficLightClose_2") > -1 && ProcessStatus["TrafficLightClose_2"] == false)
            {
                switch (IOModel)
                {
                    case 0:
                        IOcmd.Enqueue(IO_Module.WriteCoil(address, 1287, 0x0000, "ModbusRTU"));
                        break;
                    case 1:
                        break;
                }
            }
        }

        /// <summary>
        /// 从数据库“ControlProcess”表读流程控制条件数据，生成对应的字典和枚举字符串
        /// </summary>
        /// <param name="ProcessName">执行流程的名称</param>
        /// <param name="ProcessStatus">配置好的字典</param>
        /// <param name="StepStatus">每一个不同流程步骤触发的Status  </param>
        public void ProcessExpression(string ProcessName, ref Dictionary<string, bool> ProcessStatus, ref string[] StepStatus)
        {
            // The process name is joined into the SQL text, and the first matching row supplies
            // every cell read below.
            string processQuery = "SELECT * FROM ControlProcess where ProcessName='" + ProcessName + "'";
            DataSet sdata = DatabaseCmd(processQuery, DatabasePath, false);
            // DatabaseCmd signals failure through an "Error" table, whose first row's three cells
            // are joined into the log message; StepStatus is then left as it was.
            if (sdata.Tables.Contains("Error"))
            { Logger Error_Nlog = LogManager.GetLogger("Error_Nlog"); Error_Nlog.Error(sdata.Tables["Error"].Rows[0][0].ToString() + sdata.Tables["Error"].Rows[0][1].ToString() + sdata.Tables["Error"].Rows[0][2].ToString()); return; }
            if (sdata.Tables["data"].Rows.Count < 1)
            {
                Logger Error_Nlog = LogManager.GetLogger("Error_Nlog");
                Error_Nlog.Error("未查询到相关数据|" + processQuery);
                return;
            };
            // The table is kept in the Process field because StepStatusSplice reads it, so Process
            // must be set before any splice call.
            Process = sdata.Tables["data"];
            for (int i = 0; i < Process.Columns.Count; i++)
            {
                // Every column name becomes a flag key, added as false only when absent, so
                // existing values survive.
                if (!ProcessStatus.ContainsKey(Process.Columns[i].ColumnName))
                {
                    ProcessStatus.Add(Process.Columns[i].ColumnName, false);
                }
                // A cell assigns its column to a condition group per step as "n_g": "1_2,4_1" puts
                // the column in group 2 of step 1 and group 1 of step 4. Only the first "n_" per
                // step is read, the code is taken as exactly three characters, and a cell ending
                // in "n_" makes Substring throw.
                int start = Process.Rows[0][i].ToString().IndexOf("1_");
                if (start > -1)//步骤一判断条件启用
                {
                    string ConditionNumber = Process.Rows[0][i].ToString().Substring(start, 3);
                    // The splice runs once for each column holding a code; later calls for the
                    // same code add nothing because the group is already present.
                    StepStatus[0] = StepStatusSplice(ConditionNumber, ref StepStatus[0]);
                }
                start = Process.Rows[0][i].ToString().IndexOf("2_");
                if (start > -1)//步骤二判断条件启用
                {
                    string ConditionNumber = Process.Rows[0][i].ToString().Substring(start, 3);
                    StepStatus[1] = StepStatusSplice(ConditionNumber, ref StepStatus[1]);
                }
                start = Process.Rows[0][i].ToString().IndexOf("3_");
                if (start > -1)//步骤三判断条件启用
                {
                    string ConditionNumber = Process.Rows[0][i].ToString().Substring(start, 3);
                    StepStatus[2] = StepStatusSplice(ConditionNumber, ref StepStatus[2]);
                }
                start = Process.Rows[0][i].ToString().IndexOf("4_");
                if (start > -1)//步骤四判断条件启用
                {
                    string ConditionNumber = Process.Rows[0][i].ToString().Substring(start, 3);
                    StepStatus[3] = StepStatusSplice(ConditionNumber, ref StepStatus[3]);
                }
                start = Process.Rows[0][i].ToString().IndexOf("5_");
                if (start > -1)//步骤五判断条件启用
                {
                    string ConditionNumber = Process.Rows[0][i].ToString().Substring(start, 3);
                    StepStatus[4] = StepStatusSplice(ConditionNumber, ref StepStatus[4]);
                }
            }
        }
        /// <summary>
        /// 由判定条件配置的轮询编号，取该编号对应的变量名称，拼接成判断逻辑
        /// </summary>
        /// <param name="conditionCode">轮询编号</param>
        public string StepStatusSplice(string conditionCode, ref string StepStatus)
        {

            // Collects every column whose cell contains conditionCode and appends them as one OR
            // group, joined to earlier groups by "&&". With GoUp and car_numberRecognition1 both
            // coded "1_1", an empty StepStatus becomes "(GoUp || car_numberRecognition1)", and a
            // code "1_2" on GateOpen_1 then adds "&&(GateOpen_1)".
            List<string> columnNames = new List<string>();//拼接
            for (int i = 0; i < Process.Columns.Count; i++)
            {
                if (Process.Rows[0][i].ToString().IndexOf(conditionCode) > -1)
                {
                    // The scan stops at the first matching column already named in StepStatus,
                    // keeping any columns gathered before it. Since a group takes all its matches
                    // at once, a repeated code finds its first column present and adds nothing.
                    // The test is a substring match on the name.
                    if (StepStatus.IndexOf(Process.Columns[i].ColumnName) > -1)
                    {
                        break;//相同判定条件无需拼接；
                    }
                    columnNames.Add(Process.Columns[i].ColumnName);//成功获取该文本框的变量名
                }
            }
            if (columnNames.Count > 0)
            {
                // An empty StepStatus starts its first group without "&&"; ProcessControl strips
                // the spaces around "||" before evaluation.
                if (StepStatus == "")
                {
                    StepStatus = "(";
                }
                else { StepStatus = StepStatus + "&&("; }
                for (int i = 0; i < columnNames.Count; i++)
                {
                    if (i == 0)
                    {
                        StepStatus = StepStatus + columnNames[i];
                    }
                    else
                    {
                        StepStatus = StepStatus + " || " + columnNames[i];
                    }
                }
                StepStatus = StepStatus + ")";
            }
            // The result is both written through the ref parameter and returned, and callers
            // assign the return to the same element.
            return StepStatus;
        }
    }
}
