/*
 * Maps the MeterList table as a set of string settings for one meter. These include port number
 * and parameters, protocol, frame, start and end positions, sign settings, output format and
 * units, plus a hex flag.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "MeterList")]
    public class MeterList : BaseEntity
    {
        public MeterList()
        {
        }

        /// <summary>
        /// Values that look numeric, such as start, end, LeftCount and SignLength, are stored as
        /// strings, so any code using them must parse them.
        /// </summary>
        public string Model { get; set; }
        public string frame { get; set; }
        [Column(Name="decimal")]
        public string @decimal { get; set; }
        public string start { get; set; }
        public string end { get; set; }
        public string dataorder { get; set; }
        public string LeftStart { get; set; }
        public string LeftCount { get; set; }
        public bool HexEnable { get; set; }
        public string SerialNumber { get; set; }
        public string Protocol { get; set; }
        public string Name1 { get; set; }
        public string ComNo { get; set; }
        public string ComParam { get; set; }
        public string HomePosition { get; set; }
        public string SignStart { get; set; }
        public string SignLength { get; set; }
        public string MinusSigns { get; set; }
        public string OutputFormat { get; set; }
        public string AccessMode { get; set; }
        public string InstrumentUnit { get; set; }
        public string PoundsUnit { get; set; }
    }
}
