/// <summary>
/// Names of the field controls on the main window's weighing panel that WeighingMainForm finds by
/// name; each name is its own value, as MainFormButtonName's are.
/// </summary>
public static class MainFormFunctionPanelName
{
    public const string VehicleNumber = "VehicleNumber";
}
