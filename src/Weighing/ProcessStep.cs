namespace Weighing
{
    /// <summary>
    /// Step of the weighing process of one weighbridge, in the order the process runs: callers
    /// compare steps with &lt; and &gt; and cast them to int (Start is 0).
    /// </summary>
    public enum ProcessStep
    {
        Start,
        EnterWhCarNo,
        EnterWeighing,
        AfterOnWeight,
        InProcess,
        TwiceWeighing,
        BottomWeighing
    }
}
