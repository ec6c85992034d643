namespace Customize
{
    /// <summary>
    /// Reply that also carries a plate and card number back from the rule.
    /// </summary>
    public class CustomizePlateResponse : CustomizeResponse
    {
        public string CarPlate { get; set; }

        public string CardNumber { get; set; }
    }
}
