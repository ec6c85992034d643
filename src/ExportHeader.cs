/*
 * Plain holder of export metadata: three version strings, a station name, an export time and a
 * description. Every property starts null except Description, which the constructor takes from its
 * argument.
 */
using System.Windows.Forms;

public sealed class ExportHeader
{
    public ExportHeader(string descrip)
    {
        Description = descrip;
    }
    /// <summary>
    /// No property validates its input; any string, including null or empty, is accepted.
    /// </summary>
    public string AppVer
    {
        get;
        set;
    } = null;
    public string DogVer
    {
        get;
        set;
    } = null;
    public string ConfigVer
    {
        get;
        set;
    } = null;
    /// <summary>
    /// 导出的衡站名字
    /// </summary>
    public string StationName
    {
        get;
        set;
    } = null;

    /// <summary>
    /// 导出配置的时间
    /// </summary>
    public string ExportTime
    {
        get;
        set;
    } = null;

    /// <summary>
    /// 对这个配置文件的描述
    /// </summary>
    public string Description
    {
        get;
        set;
    } = null;
}
