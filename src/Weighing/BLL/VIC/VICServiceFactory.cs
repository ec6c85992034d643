/*
 * Maps a configured service name to the shared instance for that device type.
 */
namespace Weighing.BLL.VIC
{
    public class VICServiceFactory
    {
        public VICServiceFactory()
        {
        }

        public static AbstractVICService Create(string name)
        {
            return name switch
            {
                "IMIBESVICService" => IMIBESVICService.Instance,//异磁感线圈
                "VICService" => VICService.Instance,
                _ => VICService.Instance,
            };
        }
    }
}
