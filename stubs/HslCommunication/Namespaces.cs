// Stands in for HslCommunication (not served by any registry): the namespaces that files import
// without using anything in them. Each needs one type to exist; these are real HSL type names,
// left empty because no caller uses them.
namespace HslCommunication.BasicFramework
{
    public static class SoftBasic
    {
    }
}

namespace HslCommunication.LogNet
{
    public interface ILogNet
    {
    }
}

namespace HslCommunication.Core
{
    public interface IByteTransform
    {
    }
}

namespace HslCommunication.ModBus
{
    public static class ModbusInfo
    {
    }
}

namespace HslCommunication.Profinet.Delta
{
    public enum DeltaSeries
    {
        Dvp,
        AS
    }
}
