/*
 * Request body for retracting a pushed bill: UploadDelWeighBill sets the record id and ApiAppId,
 * then serializes it.
 */
namespace Customize.ElraBex
{
    public partial class ElraBex
    {
        public class DelWeighBill
        {
            private string _thirdWeighId;
            public string thirdWeighId { get => _thirdWeighId; set => _thirdWeighId = value; }
            private string _source;
            public string source { get => _source; set => _source = value; }
        }
    }
}
