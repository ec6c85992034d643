/// <summary>
/// The route of a vehicle that a queue message names (its PlatformType holds the number): entering
/// the plant, leaving it, turning round, or weighing.
/// </summary>
public enum MsMqRouteEnum
{
    进厂,
    出厂,
    调头,
    过磅
}
