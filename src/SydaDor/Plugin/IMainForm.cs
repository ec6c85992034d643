/*
 * Contract for main windows that App.GetForm finds and casts to Form.
 */
namespace SydaDor.Plugin
{
    public interface IMainForm
    {
        void InitForm();

        string GetPluginName();
    }
}
