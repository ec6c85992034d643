/*
 * Contract for service plugins created by App.GetService and ServiceHelper.Create.
 */
namespace SydaDor.Plugin
{
    public interface IService
    {
        void Start();

        void Stop();

        string GetServiceName();

        void OpenForm();
    }
}
