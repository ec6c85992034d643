namespace SydaDor.Common
{
    /// <summary>
    /// 操作员插件 (AssemblyHelper.LoadAssembly also scans the DLLs whose name contains this name)
    /// </summary>
    public static class Operator
    {
    }
}
