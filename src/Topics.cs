/// <summary>
/// MQTT topic types of the recognition requests (MqttDeviceEntity.TopicType). Their texts are
/// hidden strings.
/// </summary>
public static class Topics
{
    /// <summary>Plate-number recognition request.</summary>
    public static readonly string CarNumberReq = Weighing.Comm.Extensions.JoinStr();

    /// <summary>Vehicle-category recognition.</summary>
    public static readonly string CarCategory = Weighing.Comm.Extensions.JoinStr();
}
