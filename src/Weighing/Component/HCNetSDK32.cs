namespace Weighing.Component
{
    /// <summary>
    /// The Hikvision network SDK (HCNetSDK.dll) for 32-bit processes. The DLL's name and signatures are the
    /// same for both bitnesses, so this class takes the declarations of HCNetSDK64.
    /// </summary>
    public class HCNetSDK32 : HCNetSDK64
    {
    }
}
