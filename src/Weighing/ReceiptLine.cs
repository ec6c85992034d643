/*
 * Plain holder of a string title, a visibility flag, a format string and three float measures,
 * each exposed through a Get/Set pair that reads or writes one private field with no checks.
 */
namespace Weighing
{
    public sealed class ReceiptLine
    {
        /// <summary>
        /// The field names differ from the accessors that use them: _kauId backs Title,
        /// _isMixSalesman Visible, _salesmanID Format, _inTare Width, _outTare Height and
        /// _offsetTare Spacing.
        /// </summary>
        private string _kauId;
        private bool _isMixSalesman;
        private string _salesmanID;
        private float _inTare;
        private float _outTare;
        private float _offsetTare;

        public ReceiptLine() { }

        public string GetTitle()
        {
            return _kauId;
        }
        public void SetTitle(string value)
        {
            _kauId = value;
        }

        public bool GetVisible()
        {
            return _isMixSalesman;
        }
        public void SetVisible(bool value)
        {
            _isMixSalesman = value;
        }

        public string GetFormat()
        {
            return _salesmanID;
        }
        public void SetFormat(string value)
        {
            _salesmanID = value;
        }

        public float GetWidth()
        {
            return _inTare;
        }
        public void SetWidth(float value)
        {
            _inTare = value;
        }

        public float GetHeight()
        {
            return _outTare;
        }
        public void SetHeight(float value)
        {
            _outTare = value;
        }

        public float GetSpacing()
        {
            return _offsetTare;
        }
        public void SetSpacing(float value)
        {
            _offsetTare = value;
        }
    }
}
