/*
 * Weight units, kg as 0 and ton as 1; each Description gives the short symbol, t for ton.
 */
using System.ComponentModel;

namespace Weighing
{
    public enum UnitEnum
    {
        [Description("kg")]
        kg,
        [Description("t")]
        ton
    }
}
