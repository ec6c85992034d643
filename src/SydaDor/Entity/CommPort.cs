/*
 * Persists one configured port record per row of the CommPort table through FreeSql attributes.
 * Each record holds a device id, a port name, serial-line settings and further device-specific
 * values. Apart from the int key and the two booleans Enble and HexEnable, every property is a
 * string capped at 50 characters. Numeric settings such as baud rate, data bits or stop bits are
 * therefore stored as text, and whatever reads them has to parse them. The class defines no
 * methods of its own; it inherits from BaseEntity and adds only properties.
 */
using SydaDor.Common;

namespace SydaDor.Entity
{
    [FreeSql.DataAnnotations.Table(Name = "CommPort")]
    public class CommPort : BaseEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        [FreeSql.DataAnnotations.Column(IsIdentity = true, IsPrimary = true, CanUpdate = false)]
        public int ID { get; set; }
        /// <summary>
        /// DeviceID
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string DeviceID { get; set; }
        /// <summary>
        /// PortName
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string PortName { get; set; }
        /// <summary>
        /// Enble
        /// </summary>
        public bool Enble { get; set; }
        /// <summary>
        /// model
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string Model { get; set; }
        /// <summary>
        /// ComName
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string ComName { get; set; }
        /// <summary>
        /// ComBaudrate
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string ComBaudrate { get; set; }
        /// <summary>
        /// ComDatabits
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string ComDatabits { get; set; }
        /// <summary>
        /// ComParity
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string ComParity { get; set; }
        /// <summary>
        /// ComStopbits
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string ComStopbits { get; set; }
        /// <summary>
        /// frame
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string frame { get; set; }
        /// <summary>
        /// decimal
        /// </summary>
        [FreeSql.DataAnnotations.Column(Name = "decimal", StringLength = 50)]
        public string @decimal{ get; set; }
        /// <summary>
        /// start
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string start { get; set; }
        /// <summary>
        /// end
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string end { get; set; }
        /// <summary>
        /// dataorder
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string dataorder { get; set; }
        /// <summary>
        /// IOaddress1
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string IOaddress1 { get; set; }
        /// <summary>
        /// IOaddress2
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string IOaddress2 { get; set; }
        /// <summary>
        /// IOaddress3
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string IOaddress3 { get; set; }
        /// <summary>
        /// IOaddress4
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string IOaddress4 { get; set; }
        /// <summary>
        /// LeftStart
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string LeftStart { get; set; }
        /// <summary>
        /// LeftCount
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string LeftCount { get; set; }
        /// <summary>
        /// HexEnable
        /// </summary>
        public bool HexEnable { get; set; }
        /// <summary>
        /// InputEnble
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string InputEnble { get; set; }
        /// <summary>
        /// Morethan
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string Morethan { get; set; }
        /// <summary>
        /// Lessthan
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string Lessthan { get; set; }
        /// <summary>
        /// Wiring
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string Wiring { get; set; }
        /// <summary>
        /// CuttingSignal
        /// </summary>
        [FreeSql.DataAnnotations.Column(StringLength = 50)]
        public string CuttingSignal { get; set; }
    }
}
