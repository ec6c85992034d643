// Stand-in for SqlSugar (SqlSugar.Extensions): the namespace that 015's GateLogBLL imports; no member of it is called.
namespace SqlSugar.Extensions
{
    public static class UtilConvert
    {
    }
}
