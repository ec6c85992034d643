namespace Weighing
{
    /// <summary>
    /// The CVR-100 ID-card reader SDK (termb.dll) for 32-bit processes. The DLL's name and signatures are the
    /// same for both bitnesses, so this class takes the declarations of CVR64v2.
    /// </summary>
    public class CVR32v2 : CVR64v2
    {
    }
}
