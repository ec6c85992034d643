namespace Weighing
{
    /// <summary>
    /// Marks a class whose [Option] properties OptionsHelper loads from and saves to the
    /// SystemSettings table (SysOptions, SyraLixBase, CustomizerBase).
    /// </summary>
    public interface IOptions
    {
    }
}
