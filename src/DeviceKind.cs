/// <summary>
/// Which tab pages DeviceSettingsForm shows. CommPort, Net, Automation, Camera and Recycle keep
/// only their own pages; All and the other kinds (the station and card-reader menus) keep every
/// page.
/// </summary>
public enum DeviceKind
{
    All,
    CommPort,
    Net,
    Automation,
    Camera,
    Recycle,
    CardReader,
    PrintStationType,
    StationType,
    StationType1,
    StationType2
}
