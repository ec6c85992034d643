namespace Customize.VelbeTra
{
    /// <summary>
    /// Extension fields of an appointment record from the security centre: field002 names the
    /// supplier or customer; hwmcjbh and ghgsmcjbh carry "name-code" pairs of the goods and of
    /// the supplying company.
    /// </summary>
    public class ExtensionModel
    {
        public string field002 { get; set; }

        public string hwmcjbh { get; set; }

        public string ghgsmcjbh { get; set; }
    }
}
