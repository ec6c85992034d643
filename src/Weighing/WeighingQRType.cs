namespace Weighing
{
    /// <summary>Kind of vehicle QR code (WeighingQRCode.code_type).</summary>
    public enum WeighingQRType
    {
        TransportVehicle,
        送料车辆,
    }
}
