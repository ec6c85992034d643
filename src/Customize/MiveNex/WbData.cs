/*
 * Wraps a single access code string with no other data or logic.
 */
namespace Customize.MiveNex
{
    public class WbData
    {
        private string _AccessCode;
        //准入编码
        public string AccessCode
        {
            get => _AccessCode;
            set => _AccessCode = value;
        }
    }
}
