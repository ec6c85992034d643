/*
 * Holds one row of the preset table: an integer key that the PrimaryKey attribute marks as
 * auto-increment, a show/hide flag, thirty interchangeable string slots Field1 to Field30, and a
 * few named string columns. Unlike the sibling entities it has no [ExplicitColumns] and no
 * [Column] attributes, so properties are matched to columns by their own names. PresetType is
 * flagged [NotMap] and is kept out of that matching. No Create or Modify override is declared
 * here, so whatever BaseEntity does for keys applies unchanged.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 预设目的地实体（数据库 PresetInfo 表）
    /// </summary>
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfoEntity:BaseEntity
    {
        /// <summary>
        /// Stays 0 on a new object, because nothing in this class assigns it; it gets its value
        /// only when a row is read or the insert returns the generated key.
        /// </summary>
        private int iD;
        /// <summary>
        /// Each of the thirty slots backs exactly one FieldN property with the same number. The
        /// class gives the slots no fixed meaning, so adding a slot means adding both the field and
        /// its property.
        /// </summary>
        private string field1;
        private string field2;
        private string field3;
        private string field4;
        private string field5;
        private string field6;
        private string field7;
        private string field8;
        private string field9;
        private string field10;
        private string field11;
        private string field12;
        private string field13;
        private string field14;
        private string field15;
        private string field16;
        private string field17;
        private string field18;
        private string field19;
        private string field20;
        private string field21;
        private string field22;
        private string field23;
        private string field24;
        private string field25;
        private string field26;
        private string field27;
        private string field28;
        private string field29;
        private string field30;
        /// <summary>
        /// A new object starts with false, which differs from the column default of 1 noted on
        /// IsShow. An entity built in code and inserted with this column included is therefore
        /// hidden unless IsShow is set to true first.
        /// </summary>
        private bool isShow;
        /// <summary>
        /// Nothing is initialised here, so every string slot, PresetName, PresetCode, IsUse and
        /// Code start as null, and ID and PresetType start as 0.
        /// </summary>
        public PresetInfoEntity()
        {
        }

        //int;自增
        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        //bit;默认:((1));null;显示标志（0隐藏 1显示）
        public bool IsShow
        {
            // Returns the stored flag with no mapping step, so a database 0 reads as false
            // (hidden) and 1 reads as true (shown).
            get { return isShow; }
            set { isShow = value; }
        }

        //varchar(50);null;
        public string Field1
        {
            // Plain pass-through. Neither the getter nor the setter trims text or checks it
            // against the varchar(50) limit, so the database is the only place where overlong text
            // is stopped.
            get { return field1; }
            set { field1 = value; }
        }

        //varchar(50);null;
        public string Field2
        {
            get { return field2; }
            set { field2 = value; }
        }

        //varchar(50);null;
        public string Field3
        {
            get { return field3; }
            set { field3 = value; }
        }

        //varchar(50);null;
        public string Field4
        {
            get { return field4; }
            set { field4 = value; }
        }

        //varchar(50);null;
        public string Field5
        {
            get { return field5; }
            set { field5 = value; }
        }

        //varchar(50);null;
        public string Field6
        {
            get { return field6; }
            set { field6 = value; }
        }

        //varchar(50);null;
        public string Field7
        {
            get { return field7; }
            set { field7 = value; }
        }

        //varchar(50);null;
        public string Field8
        {
            get { return field8; }
            set { field8 = value; }
        }

        //varchar(50);null;
        public string Field9
        {
            get { return field9; }
            set { field9 = value; }
        }

        //varchar(50);null;
        public string Field10
        {
            get { return field10; }
            set { field10 = value; }
        }

        //varchar(50);null;
        public string Field11
        {
            get { return field11; }
            set { field11 = value; }
        }

        //varchar(50);null;
        public string Field12
        {
            get { return field12; }
            set { field12 = value; }
        }

        //varchar(50);null;
        public string Field13
        {
            get { return field13; }
            set { field13 = value; }
        }

        //varchar(50);null;
        public string Field14
        {
            get { return field14; }
            set { field14 = value; }
        }

        //varchar(50);null;
        public string Field15
        {
            get { return field15; }
            set { field15 = value; }
        }

        //varchar(50);null;
        public string Field16
        {
            get { return field16; }
            set { field16 = value; }
        }

        //varchar(50);null;
        public string Field17
        {
            get { return field17; }
            set { field17 = value; }
        }

        //varchar(50);null;
        public string Field18
        {
            get { return field18; }
            set { field18 = value; }
        }

        //varchar(50);null;
        public string Field19
        {
            get { return field19; }
            set { field19 = value; }
        }

        //varchar(50);null;
        public string Field20
        {
            get { return field20; }
            set { field20 = value; }
        }

        //varchar(50);null;
        public string Field21
        {
            get { return field21; }
            set { field21 = value; }
        }

        //varchar(50);null;
        public string Field22
        {
            get { return field22; }
            set { field22 = value; }
        }

        //varchar(50);null;
        public string Field23
        {
            get { return field23; }
            set { field23 = value; }
        }

        //varchar(50);null;
        public string Field24
        {
            get { return field24; }
            set { field24 = value; }
        }

        //varchar(50);null;
        public string Field25
        {
            get { return field25; }
            set { field25 = value; }
        }

        //varchar(50);null;
        public string Field26
        {
            get { return field26; }
            set { field26 = value; }
        }

        //varchar(50);null;
        public string Field27
        {
            get { return field27; }
            set { field27 = value; }
        }

        //varchar(50);null;
        public string Field28
        {
            get { return field28; }
            set { field28 = value; }
        }

        //varchar(50);null;
        public string Field29
        {
            get { return field29; }
            set { field29 = value; }
        }

        //varchar(50);null;
        public string Field30
        {
            // Last of the backed slots; the named columns that follow are auto-properties with no
            // explicit fields.
            get { return field30; }
            set { field30 = value; }
        }

        //varchar(50);null; name of the preset (the PresetInfo table of other versions)
        public string PresetName { get; set; }

        //varchar(50);null; code of the preset's group (the PresetInfo table of other versions)
        public string PresetCode { get; set; }

        //varchar(50);null; in use ("1") or not (the PresetInfo table of other versions)
        public string IsUse { get; set; }

        /// <summary>
        /// The preset table the row belongs to (a PresetType value); not a column of the table.
        /// </summary>
        [NotMap]
        public int PresetType { get; set; }

        /// <summary>
        /// The preset's code (garbeto's WeltaRen matches a material's code against variety).
        /// </summary>
        //varchar(50);null;
        public string Code { get; set; }
    }
}
