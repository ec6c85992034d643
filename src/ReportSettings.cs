/*
 * Holds report text fields and a logo flag as plain properties, with no validation, defaults or
 * logic. Unset strings stay null and ShowLogo2 starts as false.
 */
using System.Windows.Forms;

public sealed class ReportSettings
{
    /// <summary>
    /// Each backing field is read and written only through its matching property below.
    /// </summary>
    private string title;
    private string subtitle;
    private string footer;
    private string header;
    private string operatorName;
    private string product;
    private string vehicle;
    private string customer;
    private string remark;
    private string location;
    private string unit;
    /// <summary>
    /// Stays false until it is set through ShowLogo2.
    /// </summary>
    private bool showLogo;

    /// <summary>
    /// Leaves every field at its type default.
    /// </summary>
    public ReportSettings()
    {
    }

    public string Title2
    {
        get { return title; }
        set { title = value; }
    }

    public string Subtitle2
    {
        get { return subtitle; }
        set { subtitle = value; }
    }

    public string Footer2
    {
        get { return footer; }
        set { footer = value; }
    }

    public string Header2
    {
        get { return header; }
        set { header = value; }
    }

    public string Operator2
    {
        get { return operatorName; }
        set { operatorName = value; }
    }

    public string Product2
    {
        get { return product; }
        set { product = value; }
    }

    public string Vehicle2
    {
        get { return vehicle; }
        set { vehicle = value; }
    }

    public string Customer2
    {
        get { return customer; }
        set { customer = value; }
    }

    public string Remark2
    {
        get { return remark; }
        set { remark = value; }
    }

    public string Location2
    {
        get { return location; }
        set { location = value; }
    }

    public string Unit2
    {
        get { return unit; }
        set { unit = value; }
    }

    public bool ShowLogo2
    {
        get { return showLogo; }
        set { showLogo = value; }
    }
}
