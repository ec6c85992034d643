public sealed class StateWrapper
{
    public Library State;

    public StateWrapper(Library state)
    {
        State = state;
    }
}
