/*
 * Describes one meter configuration row for table MeterList, keyed by Model with AutoIncrement set
 * to false. It also holds serial port, protocol, parsing and unit settings, all as plain
 * properties with no behaviour.
 */
namespace Weighing.Entity
{
    [Weighing.Comm.Table("MeterList")]
    [Weighing.Comm.PrimaryKey("Model", AutoIncrement = false)]
    public class MeterListEntity:BaseEntity
    {
        /// <summary>
        /// Id is a property here, but the primary key attribute names Model, not Id.
        /// </summary>
        public int Id { get; set; }
        public string Model { get; set; }
        public string frame { get; set; }
        [Weighing.Comm.Column("decimal")]
        public string @decimal { get; set; }
        /// <summary>
        /// Most settings, numeric-looking ones such as start, end and LeftCount included, are
        /// strings and are not parsed here; only HexEnable is typed as bool.
        /// </summary>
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
        /// <summary>
        /// 仪表单位
        /// </summary>
        public string InstrumentUnit { get; set; }
        /// <summary>
        /// 磅重单位
        /// </summary>
        public string PoundsUnit { get; set; }
    }
}
