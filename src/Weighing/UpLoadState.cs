namespace Weighing
{
    /// <summary>
    /// The isUp state of a weighing record on the overload platform (UpLoadIxreriaData): waiting
    /// to be sent, and sent.
    /// </summary>
    public enum UpLoadState
    {
        Investigate,
        Finish
    }
}
