internal interface IStateProvider
{
    IStateSource CreateState();
}
