/*
 * Image payload that pairs thirdWeighId and source, the same keys PushWeighBill and DelWeighBill
 * carry, with a list of WeighImg entries.
 */
using System.Collections.Generic;

namespace Customize.ElraBex
{
    public partial class ElraBex
    {
        public class PushWeighImg
        {
            private string _thirdWeighId;
            public string thirdWeighId
            {
                get => _thirdWeighId;
                set => _thirdWeighId = value;
            }
            private string _source;
            public string source
            {
                get => _source;
                set => _source = value;
            }
            /// <summary>
            /// Each entry holds an imageType code and an image string.
            /// </summary>
            private List<WeighImg> _weighImgs;
            public List<WeighImg> weighImgs
            {
                get => _weighImgs;
                set => _weighImgs = value;
            }
        }
    }
}
