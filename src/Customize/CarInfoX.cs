/*
 * Carries a vehicle's plate, card ID and current weight as settable properties.
 */
namespace Customize
{
    public class CarInfoX
    {
        public string Plate { get; set; }

        public string CardId { get; set; }

        public decimal CurrentWeight { get; set; }

    }
}
