/*
 * Plain data holder pairing a car number string with a station identifier string, with no behavior
 * of its own.
 */
namespace Weighing.Entity;

public class ModifyCarNumberModel
{
    public string carNumber { get; set; }
    public string staionId { get; set; }
}
