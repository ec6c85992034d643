using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed partial class WeighingMainForm
{
    /// <summary>
    /// What MenuItemAttacher adds its item to: the root menu item and the form whose active
    /// menu strip gets the skin.
    /// </summary>
    private sealed class MenuHost
    {
        public ToolStripMenuItem menuRoot;

        public WeighingMainForm owner;
    }

    /// <summary>
    /// Applies the permissions of a weighing step to a channel (async void: the caller does not
    /// wait); its work is AsyncCoilWriter's.
    /// </summary>
    [AsyncStateMachine(typeof(AsyncCoilWriter))]
    private void ProcessPermissionsAsync(int channel, string key, Dictionary<string, bool> conditions)
    {
        AsyncCoilWriter stateMachine = default(AsyncCoilWriter);
        stateMachine.Builder = AsyncVoidMethodBuilder.Create();
        stateMachine.Owner = this;
        stateMachine.DeviceAddress = channel;
        stateMachine.Key = key;
        stateMachine.CompletedTags = conditions;
        stateMachine.State = -1;
        stateMachine.Builder.Start(ref stateMachine);
    }

    /// <summary>
    /// Hands a saved record's plate to the customizer's after-save processing (async void: the
    /// caller does not wait); its work is PostProcessState's.
    /// </summary>
    [AsyncStateMachine(typeof(PostProcessState))]
    private void PostProcessAsync(string plateNumber)
    {
        PostProcessState stateMachine = default(PostProcessState);
        stateMachine.Builder = AsyncVoidMethodBuilder.Create();
        stateMachine.Owner = this;
        stateMachine.PlateNumber = plateNumber;
        stateMachine.State = -1;
        stateMachine.Builder.Start(ref stateMachine);
    }

    /// <summary>
    /// Whether a plate read is taken: the customizer's after-new-plate processing decides (true when
    /// there is none); its work is AcceptPlateStateMachine's.
    /// </summary>
    [AsyncStateMachine(typeof(AcceptPlateStateMachine))]
    private System.Threading.Tasks.Task<bool> FindControlOnUi(string plateNumber)
    {
        AcceptPlateStateMachine stateMachine = default(AcceptPlateStateMachine);
        stateMachine.Builder = AsyncTaskMethodBuilder<bool>.Create();
        stateMachine.Owner = this;
        stateMachine.PlateNumber = plateNumber;
        stateMachine.State = -1;
        stateMachine.Builder.Start(ref stateMachine);
        return stateMachine.Builder.Task;
    }

    /// <summary>
    /// Whether the gate may open after a record is saved: the customizer decides (true when there
    /// is none or it fails); its work is OpenGateAfterSaveStateMachine's.
    /// </summary>
    [AsyncStateMachine(typeof(OpenGateAfterSaveStateMachine))]
    private System.Threading.Tasks.Task<bool> QueryShouldOpenGate(string serialNumber)
    {
        OpenGateAfterSaveStateMachine stateMachine = default(OpenGateAfterSaveStateMachine);
        stateMachine.Builder = AsyncTaskMethodBuilder<bool>.Create();
        stateMachine.Owner = this;
        stateMachine.PlateNumber = serialNumber;
        stateMachine.State = -1;
        stateMachine.Builder.Start(ref stateMachine);
        return stateMachine.Builder.Task;
    }

    private partial struct AsyncCoilWriter
    {
        // The body of ProcessPermissionsAsync's state machine is not in the sources, so MoveNext
        // only completes it.
        void IAsyncStateMachine.MoveNext()
        {
            State = -2;
            Builder.SetResult();
        }
    }

    // The text of a controller's alarm flags: a hidden string (it reads as empty).
    private static readonly string controllerAlarmText = StringResources.gwx(0);

    /// <summary>
    /// Sets the weighed plate on a session (as SetCarNumber does) and marks whether it is a new
    /// plate.
    /// </summary>
    private void SyncCarNumber(WeighingSession session, string carNumber, bool isNewPlate)
    {
        SetCarNumber(session, carNumber);
        session.CarInfo.IsNewPlate = isNewPlate;
    }

    /// <summary>
    /// Reports the alarm flags of a controller frame: any flag set raises a device alarm with the
    /// flags in hex, at most once every 3 minutes for the same flags (as filtered alarms are).
    /// </summary>
    private void ReportAlarmFlags(byte flags)
    {
        if (flags == 0)
        {
            return;
        }
        string message = controllerAlarmText + flags.ToString("X2");
        if (lastAlarmTimes.TryGetValue(message, out System.DateTime last) && last.AddMinutes(3) > System.DateTime.Now)
        {
            return;
        }
        RaiseAlarm(new Weighing.Entity.AlarmModel
        {
            ExceptionType = Weighing.Entity.ExceptionTypeEnum.现场设备故障,
            AlarmType = Weighing.AlarmTypeEnum.设备故障,
            Message = message
        });
    }

    /// <summary>
    /// The normal state is back (an alarm of type None): the alarm windows still open are closed.
    /// </summary>
    private void ResumeWaring()
    {
        foreach (YYAlert alert in System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<YYAlert>(Application.OpenForms)))
        {
            alert.Close();
        }
    }

    /// <summary>
    /// Shows a text on LED board id at a step: the text fills the plate column (car_number) of the
    /// one-row table that SendDeviceContent fills the step's areas from.
    /// </summary>
    private bool ModifyLedShow(string value, int id, Weighing.StepEnum step)
    {
        var table = new System.Data.DataTable();
        table.Columns.Add("car_number");
        table.Rows.Add(value);
        return SendDeviceContent(table, id, step);
    }
}
