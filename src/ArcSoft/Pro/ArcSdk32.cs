namespace ArcSoft.Pro
{
    /// <summary>
    /// The ArcSoft face engine (libarcsoft_face_engine.dll) for 32-bit processes. The DLL's name and signatures are the
    /// same for both bitnesses, so this class takes the declarations of ArcSdk64.
    /// </summary>
    public class ArcSdk32 : ArcSdk64
    {
    }
}
