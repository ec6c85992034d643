/*
 * Maps rows of table PresetInfo14 to objects with an auto-incremented ID and two plain string
 * columns, each stored without checks.
 */
using Weighing;
using Weighing.Comm;
using Weighing.Entity;
using Customize.zenvovel;

namespace Customize.VelleLia
{
    [Table("PresetInfo14")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class JYCarFileEntity : BaseEntity
    {
        private int _ID;

        private string _Field1;

        private string _Field2;

        public JYCarFileEntity()
        {
        }

        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        public string Field1
        {
            get
            {
                return this._Field1;
            }
            set
            {
                this._Field1 = value;
            }
        }

        public string Field2
        {
            get
            {
                return this._Field2;
            }
            set
            {
                this._Field2 = value;
            }
        }
    }
}
