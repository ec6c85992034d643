/*
 * Holds one material line as plain properties with no table attributes. Its names match the item
 * columns of DeliveryEntity plus licensePlate, so values can be copied between the two by name.
 */
namespace Customize.alnefen
{
    public class DemandOrder
    {
        public string materialCode { get; set; }

        public string materialName { get; set; }

        public string specification { get; set; }

        public string model { get; set; }

        public string mainUnit { get; set; }

        public decimal orderQuantity { get; set; }

        public string materialSort { get; set; }

        public string auxiliaryUnit { get; set; }

        public string batchNumber { get; set; }

        public decimal ordersTotalNumber { get; set; }

        /// <summary>
        /// Typed object here, whereas the matching entity column is a string, so copying it across
        /// needs a conversion.
        /// </summary>
        public object serialNumberSubtable { get; set; }

        public string weight { get; set; }

        public string licensePlate { get; set; }

        public string auxiliaryUnitQuantity { get; set; }
    }
}
