/*
 * Maps a FreeSql table row with a database-generated integer key and twenty-five string columns,
 * Field1 through Field25, that carry no names, lengths or constraints of their own.
 */
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    public class PresetInfoEntity : BaseEntity
    {
        /// <summary>
        /// IsIdentity means the database generates ID on insert, so callers should leave it unset
        /// for new rows; IsPrimary makes it the key for updates and lookups.
        /// </summary>
        [Column(IsIdentity = true, IsPrimary = true)]
        public int ID { get; set; }
        /// <summary>
        /// Field1 to Field25 have no Column attribute, so each one maps with FreeSql's default
        /// string column settings.
        /// </summary>
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public string Field13 { get; set; }
        public string Field14 { get; set; }
        public string Field15 { get; set; }
        public string Field16 { get; set; }
        public string Field17 { get; set; }
        public string Field18 { get; set; }
        public string Field19 { get; set; }
        public string Field20 { get; set; }
        public string Field21 { get; set; }
        public string Field22 { get; set; }
        public string Field23 { get; set; }
        public string Field24 { get; set; }
        public string Field25 { get; set; }
    }
}
