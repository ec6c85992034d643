/// <summary>
/// The net ports of the WeighingMainForm version's devices, by the id InitAndRun takes: the two
/// infrared axle counters (the ids AINetAxle tells apart as EquipmentEnum.AINetAxle1 and 2) and
/// the platform IO module.
/// </summary>
public enum PortName
{
    红外轮轴1 = Weighing.EquipmentEnum.AINetAxle1,
    红外轮轴2 = Weighing.EquipmentEnum.AINetAxle2,
    平台IO
}
