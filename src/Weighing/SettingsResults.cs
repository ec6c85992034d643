/*
 * Declares an empty class used as the results type of SettingsPayload.
 */
namespace Weighing
{
    public class SettingsResults
    {
    }
}
