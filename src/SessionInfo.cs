/// <summary>
/// Holds two strings, an unsigned integer and a DateTime, each behind a Get/Set pair named
/// differently from its field: Label maps to strNetNo, Address to strNetPlanNo, Timeout to
/// iNetLimitWeight and Stamp to dNetPlanTime. The setters assign values without checks.
/// </summary>
public sealed class SessionInfo
{
    private string strNetNo;
    private string strNetPlanNo;
    private uint iNetLimitWeight;
    private System.DateTime dNetPlanTime;


    public SessionInfo()
    {
    }

    public string GetLabel()
    {
        return strNetNo;
    }

    public void SetLabel(string p)
    {
        this.strNetNo = p;
    }

    public string GetAddress()
    {
        return strNetPlanNo;
    }

    public void SetAddress(string p)
    {
        this.strNetPlanNo = p;
    }

    public uint GetTimeout()
    {
        return iNetLimitWeight;
    }

    public void SetTimeout(uint p)
    {
        this.iNetLimitWeight = p;
    }

    public System.DateTime GetStamp()
    {
        return dNetPlanTime;
    }

    public void SetStamp(System.DateTime p)
    {
        this.dNetPlanTime = p;
    }
}
