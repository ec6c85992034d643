using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using ALVIMEX;
using ALVIMEX.Devices;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Weighing.Entity.Models;

/// <summary>
/// WeighingMainForm as the main window that the customizations, PaymentProcess and GoodsSelectBLL
/// talk to (IMain). Each member goes to the form's own member of that meaning; the rest are
/// written from the form's fields: the four bridges (weighbridgeOne to Four, the one picked in
/// weighParams.Weighbridge_Clicked), their sessions (CarContextOne to Four), the field boxes of
/// contentPanel2 (named by field name) and the save button (ConfirmButton, enabled while a
/// weighing waits to be saved).
/// </summary>
public sealed partial class WeighingMainForm : IMain
{
    private ProcessStep currentStep = ProcessStep.Start;

    public bool Itrafficlightopen1 { get; set; }

    public LedShowColorType ILedShowColorType { get; set; }

    public bool OnceSaveClickChance { get; set; }

    public bool IsSkipBrasaLorBigScaleSavingCheck { get; set; }

    public bool CheckCarInfo1_IsAlaremArea { get; set; }

    public int SaveClickCounter { get; set; }

    public bool IsGateOpenDelay { get; set; }

    public DeviceDeltaPlcIn PlcSignalIn { get; set; }

    public DeviceDeltaPlcOut PlcSignalOut { get; set; }

    public JobModel Job { get; set; }

    /// <summary>The devices of the ALVIMEX device list; this window drives its devices itself, so there are none.</summary>
    public IEnumerable<IDevice> DeviceList { get; } = new List<IDevice>();

    public ProcessStep Step => currentStep;

    /// <summary>The weight of the picked bridge.</summary>
    public double BridgeWeight => GetCurrentWeight();

    /// <summary>The weight unit of the picked bridge.</summary>
    public string BridgeUnit
    {
        get
        {
            switch (weighParams.Weighbridge_Clicked)
            {
                case 2: return weighParams.WeightUnit2;
                case 3: return weighParams.WeightUnit3;
                case 4: return weighParams.WeightUnit4;
                default: return weighParams.WeightUnit1;
            }
        }
    }

    /// <summary>Automatic weighing is the auto mode radio.</summary>
    public bool IsAutoWeighing
    {
        get => autoRadio.Checked;
        set => SetControlProperty(autoRadio, "rdo", value.ToString());
    }

    private Weighbridge.Weighbridge BridgeAt(int index)
    {
        switch (index)
        {
            case 1: return weighbridgeTwo;
            case 2: return weighbridgeThree;
            case 3: return weighbridgeFour;
            default: return weighbridgeOne;
        }
    }

    private WeighingSession SessionAt(int index)
    {
        switch (index)
        {
            case 1: return CarContextTwo;
            case 2: return CarContextThree;
            case 3: return CarContextFour;
            default: return CarContextOne;
        }
    }

    /// <summary>The session of the bridge picked in the window (Weighbridge_Clicked counts from 1).</summary>
    private WeighingSession CurrentSession => SessionAt(weighParams.Weighbridge_Clicked - 1);

    /// <summary>Clears the weighing fields, as after a save.</summary>
    public void Reset()
    {
        ClearAutoClearCombos();
        currentStep = ProcessStep.Start;
    }

    /// <summary>Takes the pictures of the record with the suffix as number, as a save does.</summary>
    public void SnapByUsbCamera(string suffix)
    {
        SaveScreenshot(suffix, true, 0);
    }

    public void LedDisplayLines(IEnumerable<string> lines, LEDColor color)
    {
        LedDisplay(lines);
    }

    public void LedDisplayLines2(IEnumerable<string> lines, LEDColor color, LedShowColorType ledShowColorType)
    {
        LedDisplay(lines);
    }

    /// <summary>Opens the gate on the side the vehicle comes from (A the first, B the second).</summary>
    public void ControlProcessGate(ProcessStep step, CommingDirection dir)
    {
        currentStep = step;
        OpenGate(dir == CommingDirection.A, dir == CommingDirection.B);
    }

    public ProcessStep GetCurrentStep(int bridgeId)
    {
        return currentStep;
    }

    public void SetCurrentCarNumber(string carNumber)
    {
        SetCarNumber(CurrentSession, carNumber);
    }

    /// <summary>The weight of bridge index while it reads stable; null when it does not.</summary>
    public float? GetStableWeight(int index)
    {
        bool stable = index == 1 ? weighParams.StableSignal2 : index == 2 ? weighParams.StableSignal3 : index == 3 ? weighParams.StableSignal4 : weighParams.StableSignal1;
        return stable ? GetCurrentWeight(index) : null;
    }

    /// <summary>The reading of bridge index; null when there is no bridge or it does not read a number.</summary>
    public float? GetCurrentWeight(int index)
    {
        Weighbridge.Weighbridge bridge = BridgeAt(index);
        if (bridge == null || !float.TryParse(bridge.InstrumentSignal[0], out float weight))
        {
            return null;
        }
        return weight;
    }

    public IDevice GetDevice(string deviceId)
    {
        return DeviceList.FirstOrDefault(d => d.DeviceID == deviceId);
    }

    public void RefreshFieldBox()
    {
        BuildFieldControls();
    }

    /// <summary>Reloads the record list from its first page, as a pound type change does.</summary>
    public void RefreshGridData()
    {
        LoadMainGridAsync("1");
    }

    public void SetProcessStatus(string name, bool value)
    {
        StatusFlags[name] = value;
    }

    public void PerformPlateRecognize(string plate, int bridgeIndex, CommingDirection direction)
    {
        SetCarNumber(SessionAt(bridgeIndex), plate);
    }

    public void CorrectPlate(string newPlate)
    {
        SetCarNumber(CurrentSession, newPlate);
    }

    private static string FieldNameOf<T>(Expression<Func<weight_informationEntity, T>> exp)
    {
        return ((MemberExpression)exp.Body).Member.Name;
    }

    public bool FieldExists(string fieldName)
    {
        return contentPanel2.Controls.Find(fieldName, false).Length > 0;
    }

    public bool FieldExists<T>(Expression<Func<weight_informationEntity, T>> exp)
    {
        return FieldExists(FieldNameOf(exp));
    }

    public bool SetFieldText(string fieldName, object value)
    {
        Control[] found = contentPanel2.Controls.Find(fieldName, false);
        if (found.Length == 0)
        {
            return false;
        }
        SetControlProperty(found[0], "Text", value?.ToString() ?? string.Empty);
        return true;
    }

    public bool SetFieldText<T>(Expression<Func<weight_informationEntity, T>> exp, T value)
    {
        return SetFieldText(FieldNameOf(exp), value);
    }

    public void SetFieldText(IEnumerable<KeyValuePair<string, object>> dic, bool skipIfEqual = true)
    {
        foreach (KeyValuePair<string, object> pair in dic)
        {
            if (skipIfEqual && GetFieldText(pair.Key) == (pair.Value?.ToString() ?? string.Empty))
            {
                continue;
            }
            SetFieldText(pair.Key, pair.Value);
        }
    }

    public string GetFieldText<T>(Expression<Func<weight_informationEntity, T>> exp)
    {
        return GetFieldText(FieldNameOf(exp));
    }

    public ComboBox GetFieldControl(string fieldName)
    {
        return contentPanel2.Controls.Find(fieldName, false).FirstOrDefault() as ComboBox;
    }

    public ComboBox GetFieldControl<T>(Expression<Func<weight_informationEntity, T>> exp)
    {
        return GetFieldControl(FieldNameOf(exp));
    }

    /// <summary>
    /// Runs one weighing: a read of the picked bridge (ReadWeight). It does not go ahead while a
    /// payment is in progress, as ReadWeight refuses then.
    /// </summary>
    public bool Wighing()
    {
        if (paymentProcess.PaymentStatus == PaymentStatusEnum.Paying)
        {
            return false;
        }
        ReadWeight(CurrentSession, true);
        return true;
    }

    public void ManualSaving()
    {
        Invoke(new Action(ConfirmButton.PerformClick));
    }

    /// <summary>
    /// Starts reading cards: the ID-card reader's port (CardPort) for an ID card, else the IC-card
    /// reader's (CardReaderPort), as ConfigureAndOpenPort pairs the ports with their devices.
    /// </summary>
    public void TriggerIdCardReading(bool isIdCard)
    {
        ConfigureAndOpenPort(isIdCard ? CardPort : CardReaderPort);
    }

    /// <summary>Ends the weighing of the vehicle: the fields are cleared.</summary>
    public void Finish()
    {
        Reset();
    }

    /// <summary>Ends the weighing flow: the fields are cleared and the record list reloaded.</summary>
    public void FinishProcedure()
    {
        Reset();
        RefreshGridData();
    }

    /// <summary>Picks the mode radio of the pound type (the reverse of GetPoundType).</summary>
    public void SetPoundType(PoundTypes pt)
    {
        RadioButton radio = pt == PoundTypes.Type2 ? modeTwoRadio : pt == PoundTypes.Type3 ? modeThreeRadio : pt == PoundTypes.Type4 ? defaultModeRadio : firstModeRadio;
        SetControlProperty(radio, "rdo", bool.TrueString);
    }

    /// <summary>Opens the preset (customer and goods) information window.</summary>
    public void ShowPresetTable(string tableName)
    {
        FormHelper.ActivateOrCreateForm<CustGoodsInfoForm>(false);
    }

    bool IMain.LedDisplay(string text1, string text2, string text3, string text4, int delay)
    {
        return LedDisplay(text1, text2, text3, text4);
    }

    void IMain.LedDisplay(IEnumerable<string> list, int delay)
    {
        LedDisplay(list);
    }

    public void ShowLedBroadCast(string msg)
    {
        LedDisplay(msg);
    }

    public void ShowMediaPlayMessage(string msg)
    {
        Speak(msg);
    }

    /// <summary>
    /// Shows the weighing records (显示过秤信息): the record list window, titled with the condition
    /// the caller describes; the list's own filters narrow it.
    /// </summary>
    public void ShowWeighList(string title, string where)
    {
        var recordList = new WeighingRecordForm2 { Text = title };
        recordList.Show(this);
    }

    /// <summary>Opens the options of the drop-down fields: the preset values window, as ShowPresetTable does.</summary>
    public void ShowFieldOptionSetting(string table)
    {
        ShowPresetTable(table);
    }
}
