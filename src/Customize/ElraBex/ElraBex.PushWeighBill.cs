/*
 * Request body for pushing one weighing record: UploadPushWeighBill copies a
 * weight_informationEntity into it and serializes it once with images as the POST data. It then
 * clears weighImgs and serializes it again for the log.
 */
using System.Collections.Generic;

namespace Customize.ElraBex
{
    public partial class ElraBex
    {
        public class PushWeighBill
        {
            /// <summary>
            /// Set from the record's serial_number, the same key ReUpload and DelWeightData use to
            /// look records up.
            /// </summary>
            private string _weighCode;
            public string weighCode
            {
                get => _weighCode;
                set => _weighCode = value;
            }
            private string _plateNumber;
            public string plateNumber
            {
                get => _plateNumber;
                set => _plateNumber = value;
            }
            private string _forwardingUnit;
            public string forwardingUnit
            {
                get => _forwardingUnit;
                set => _forwardingUnit = value;
            }
            private string _consigneeUnit;
            public string consigneeUnit
            {
                get => _consigneeUnit;
                set => _consigneeUnit = value;
            }
            /// <summary>
            /// Filled from the record's memo1 field.
            /// </summary>
            private string _construction;
            public string construction
            {
                get => _construction;
                set => _construction = value;
            }
            private string _materialName;
            public string materialName
            {
                get => _materialName;
                set => _materialName = value;
            }
            private string _materialSpec;
            public string materialSpec
            {
                get => _materialSpec;
                set => _materialSpec = value;
            }
            private double? _grossWeight;
            public double? grossWeight
            {
                get => _grossWeight;
                set => _grossWeight = value;
            }
            private double? _tareWeight;
            public double? tareWeight
            {
                get => _tareWeight;
                set => _tareWeight = value;
            }
            private double? _netWeight;
            public double? netWeight
            {
                get => _netWeight;
                set => _netWeight = value;
            }
            private string _weightUnit;
            public string weightUnit
            {
                get => _weightUnit;
                set => _weightUnit = value;
            }
            /// <summary>
            /// Milliseconds between gross_weight_time and the 1970-01-01 reference built in
            /// UploadPushWeighBill.
            /// </summary>
            private long? _grossTimeL;
            public long? grossTimeL
            {
                get => _grossTimeL;
                set => _grossTimeL = value;
            }
            /// <summary>
            /// Same millisecond scheme as grossTimeL, but set to 0 rather than null when the record
            /// has no tare_weight_time.
            /// </summary>
            private long? _tareTimeL;
            public long? tareTimeL
            {
                get => _tareTimeL;
                set => _tareTimeL = value;
            }
            private string _lpId;
            public string lpId
            {
                get => _lpId;
                set => _lpId = value;
            }
            private string _weighStationCode;
            public string weighStationCode
            {
                get => _weighStationCode;
                set => _weighStationCode = value;
            }
            /// <summary>
            /// Record id; DelWeighBill sends the same id to retract the bill pushed with it.
            /// </summary>
            private string _thirdWeighId;
            public string thirdWeighId
            {
                get => _thirdWeighId;
                set => _thirdWeighId = value;
            }
            /// <summary>
            /// UploadPushWeighBill sets this to the configured ApiAppId, as UploadDelWeighBill does
            /// in its request.
            /// </summary>
            private string _source;
            public string source
            {
                get => _source;
                set => _source = value;
            }
            private string _remark;
            public string remark
            {
                get => _remark;
                set => _remark = value;
            }
            /// <summary>
            /// Built by UploadWeightData, one entry per stored picture; it is set to null after the
            /// request body is serialized, so the logged copy has no image data.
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
