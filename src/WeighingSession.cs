using System;
using System.Collections.Generic;
using Weighing;
using Weighing.Entity;

/// <summary>
/// One lane's vehicle in the WeighingMainForm version (CarContextOne..Four): the car read at the
/// lane by plate or card, the plates read before the scale settled, the gate controller, and
/// whether, when and for which plate its weighing was saved. Written from its callers, which
/// reach the same fields under several accessor names (GetCarInfo/GetData/GetMene/Getcarid
/// for the current car, SaveStatus/GetIsSaved and SaveStatusUpdateTime/GetSavedTime for the
/// saved status and time).
/// </summary>
public sealed class WeighingSession
{
    /// <summary>The car now on the lane (null when none).</summary>
    public CarInfo carInfo;

    /// <summary>The weighing of this car that waits to be saved (null when none is pending).</summary>
    public CarInfo InputWeightServer;

    public List<string> CarNoList = new List<string>();

    /// <summary>True while a car is detected on the lane.</summary>
    public bool IsActive;

    /// <summary>Plates read by the lane camera before the weight was taken.</summary>
    public List<CarInfo> PreweightedCarList = new List<CarInfo>();

    public List<CarInfo> RecognitionResultList;

    private CarInfo carInfoOut;
    private readonly OpenGateInfo gateController = new OpenGateInfo();
    private bool isSaved;
    private DateTime savedTime;
    private string savedCarNumber;
    private string weightId;
    private string serialNumber;

    public CarInfo CarInfo
    {
        get { return carInfo; }
        set { carInfo = value; }
    }

    public CarInfo GetCarInfo() { return carInfo; }
    public void SetCarInfo(CarInfo value) { carInfo = value; }
    public CarInfo GetData() { return carInfo; }
    public void SetData(CarInfo value) { carInfo = value; }
    public CarInfo GetCurrentCarInfo() { return carInfo; }
    public CarInfo GetMene() { return carInfo; }
    public CarInfo Getcarid() { return carInfo; }
    public void ApplyCarInfo(CarInfo value) { carInfo = value; }

    /// <summary>The car read at the exit side of the lane.</summary>
    public CarInfo GetCarInfoOut() { return carInfoOut; }

    public List<CarInfo> GetPreweightedCarList() { return PreweightedCarList; }

    public CarInfo GetInputWeightServer() { return InputWeightServer; }
    public void SetInputWeightServer(CarInfo value) { InputWeightServer = value; }

    /// <summary>Opens and closes the lane gates from weight and signals (OpenGateInfo).</summary>
    public OpenGateInfo GetGateController() { return gateController; }
    public OpenGateInfo GetTruckMqttExecutor() { return gateController; }

    public bool SaveStatus() { return isSaved; }
    public bool GetIsSaved() { return isSaved; }
    public void SetSaveStatus(bool value) { isSaved = value; }

    public DateTime SaveStatusUpdateTime() { return savedTime; }
    public DateTime GetSavedTime() { return savedTime; }
    public void SetSaveStatusUpdateTime(DateTime value) { savedTime = value; }

    public string GetSavedCarNumber() { return savedCarNumber; }
    public void SetSavedCarNumber(string value) { savedCarNumber = value; }

    public string Getweightid() { return weightId; }
    public string GetSerialNumber() { return serialNumber; }

    /// <summary>The plate of the current car; null when there is none.</summary>
    public string GetPlateNumber() { return carInfo?.CarNumber; }

    /// <summary>The highest weight read for the current car; 0 when there is none.</summary>
    public float GetMaxOverWeight() { return carInfo?.MaxWeight ?? 0f; }

    /// <summary>The lowest weight recorded for the current car (nothing records it yet, so 0).</summary>
    public float GetMinOverWeight() { return minOverWeight; }

    private float minOverWeight;
}
