/*
 * Declares a camera type that adds nothing to its DahuaCamera base.
 */
namespace ALVIMEX.Devices
{
    public class DahuaSnapCamera:DahuaCamera
    {
        public DahuaSnapCamera() 
        { }

    }
}
