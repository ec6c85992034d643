/*
 * Maps one row that links a role to a button, identified by a string key. It also keeps who last
 * changed the link and when. Create gives a new link a GUID key because the database does not
 * generate one, and Modify restores an existing key before an update. Only the [Column]-tagged
 * properties are mapped.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 角色按钮关联表
    /// </summary>
    [TableAttribute("RoleButton")]
    [PrimaryKey("Id", AutoIncrement = false)]
    [ExplicitColumns]
    public class RoleButtonEntity : BaseEntity
    {
        private string id;
        private string roleId;
        private string buttonId;
        private string updator;
        /// <summary>
        /// Nullable, so a link that has never been edited can leave it null.
        /// </summary>
        private DateTime? updateTime;
        public RoleButtonEntity()
        {
        }

        [Column("Id")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        [Column("RoleId")]
        public string RoleId
        {
            get { return roleId; }
            set { roleId = value; }
        }

        [Column("ButtonId")]
        public string ButtonId
        {
            get { return buttonId; }
            set { buttonId = value; }
        }

        /// <summary>
        /// 修改人
        /// </summary>
        [Column("Updator")]
        public string Updator
        {
            get { return updator; }
            set { updator = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        [Column("UpdateTime")]
        public DateTime? UpdateTime
        {
            get { return updateTime; }
            set { updateTime = value; }
        }

        public override void Create()
        {
            // A new GUID per call, so creating the same role/button pair twice yields two rows
            // with different keys; nothing here prevents duplicate pairs.
            Id = Guid.NewGuid().ToString();
        }

        public override void Modify(dynamic keyValue)
        {
            // keyValue must be a string at run time; a dynamic int fails when it is assigned.
            Id = keyValue;
        }
    }
}
