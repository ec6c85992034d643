/// <summary>
/// Advance moves to the next value, CurrentValue reads it, and Release ends use of the source.
/// </summary>
internal interface IStateSource
{
    bool Advance();
    object CurrentValue();
    void Release();
}
