/*
 * Record stored in table PresetInfo14 with an auto-increment ID. JYCarFileBLL uses Field1 for the
 * plate and Field2 for the vehicle id.
 */
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.zenvovel
{
    [Table("PresetInfo14")]
    [PrimaryKey(nameof(ID), AutoIncrement = true)]
    public class JYCarFileEntity : BaseEntity
    {
        public JYCarFileEntity()
        {
        }

        private int m_ID;
        /// <summary>自增ID</summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private string m_Field1;
        /// <summary>字段1</summary>
        public string Field1
        {
            get { return m_Field1; }
            set { m_Field1 = value; }
        }

        private string m_Field2;
        /// <summary>字段2</summary>
        public string Field2
        {
            get { return m_Field2; }
            set { m_Field2 = value; }
        }
    }
}
