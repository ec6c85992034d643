using Weighing;

/// <summary>
/// Plate result of an ICE camera, handed to the UI thread (WeighingMainForm.CameraStatus, set to
/// RecordPlate).
/// </summary>
public delegate void PlateRecordCallback(string ip, string plateNumber, string plateColor, uint vehicleColor, uint alarmType, short vehicleType, uint vehicleDirection, uint serialNumber, int channel, string logName, ICE_RECT_S plateRect);
