/// <summary>
/// Names of the main window's menu buttons and items (WeighingMainForm gives them as Control.Name
/// and switches on them in OnMenuButtonClick); each name is its own value.
/// </summary>
public static class MainFormButtonName
{
    public const string TextDataCenter = "TextDataCenter";
    public const string TextPoundWindow = "TextPoundWindow";
    public const string TextQueryStatistics = "TextQueryStatistics";
    public const string TextSystemConfiguration = "TextSystemConfiguration";
    public const string TextVehicleInfoManage = "TextVehicleInfoManage";
    public const string TextSettlementList = "TextSettlementList";
    public const string TextNetworkingSettings = "TextNetworkingSettings";
    public const string TextDataUpload = "TextDataUpload";
    public const string TextUserPrivileges = "TextUserPrivileges";
    public const string TextUserRole = "TextUserRole";
    public const string TextGoodsManagement = "TextGoodsManagement";
    public const string TextRunLog = "TextRunLog";
    public const string TextPresetInformation = "TextPresetInformation";
    public const string TextRestart = "TextRestart";
    public const string charging_configuration = "charging_configuration";
    public const string Ztkd = "Ztkd";
    public const string TextSystemMaintenance = "TextSystemMaintenance";
    public const string TextFunctionOperation = "TextFunctionOperation";
    public const string TextLogin = "TextLogin";
    public const string TextChangePassWord = "TextChangePassWord";
    public const string TextReload = "TextReload";
    public const string Language = "Language";
    public const string CurrentUseLanguageName = "CurrentUseLanguageName";
    public const string TextWeightHeader = "TextWeightHeader";
    public const string TextControlModule = "TextControlModule";
    public const string TextAxleOption = "TextAxleOption";
    public const string TextNetworkCardReader1 = "TextNetworkCardReader1";
    public const string TextCameraOption = "TextCameraOption";
    public const string TextIdentifyTheCamera = "TextIdentifyTheCamera";
    public const string TextSnapCamera = "TextSnapCamera";
    public const string Scanner = "Scanner";
    public const string AI_Axle = "AI_Axle";
    public const string AI_Axle_Limit = "AI_Axle_Limit";
    public const string TextLedAndVoice = "TextLedAndVoice";
    public const string TextLEDScreen = "TextLEDScreen";
    public const string TextSpeakSetting1 = "TextSpeakSetting1";
    public const string TextSpeakSetting2 = "TextSpeakSetting2";
    public const string TextMeterList = "TextMeterList";
    public const string TextSystemCard = "TextSystemCard";
    public const string TextFaceRecognition = "TextFaceRecognition";
    public const string TextIsPLC = "TextIsPLC";
    public const string TextIsCobranet = "TextIsCobranet";
    public const string TextIsSocketConfig = "TextIsSocketConfig";
    public const string TextIsVICConfig = "TextIsVICConfig";
    public const string OrderManagement = "OrderManagement";
    public const string TextDeleteOrder = "TextDeleteOrder";
    public const string TextModifyOrder = "TextModifyOrder";
    public const string TextInvalidateOrder = "TextInvalidateOrder";
    public const string BookingManagement = "BookingManagement";
    public const string TextPreorderList = "TextPreorderList";
    public const string TextAppointmentScheduling = "TextAppointmentScheduling";
    public const string TextHistoryAppointment = "TextHistoryAppointment";
    public const string TextWeigth1 = "TextWeigth1";
    public const string TextHistoryData = "TextHistoryData";
    public const string TextOperationRecord = "TextOperationRecord";
    public const string TextHelp = "TextHelp";
    public const string TextKnowAbout = "TextKnowAbout";
    public const string TextPrecautions = "TextPrecautions";
}
