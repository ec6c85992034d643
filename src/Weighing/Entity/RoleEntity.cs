using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 角色表
    /// </summary>
    [TableAttribute("Role")]
    [PrimaryKeyAttribute("Id", AutoIncrement = false)]
    [ExplicitColumns]
    public class RoleEntity:BaseEntity
    {
        #region 实体成员
        /// <summary>
        /// Id
        /// </summary>
        [ColumnAttribute("Id")]
        public string Id { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        [ColumnAttribute("RoleName")]
        public string RoleName { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        [ColumnAttribute("Updator")]
        public string Updator { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [ColumnAttribute("UpdateTime")]
        public DateTime? UpdateTime { get; set; }
        #endregion
        /// <summary>
        /// 创建者
        /// </summary>
        public override void Create()
        {
            // Each new role gets a fresh GUID string as its key, because the primary key is
            // declared with AutoIncrement false, so the database will not assign one.
            this.Id = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// 修改者
        /// </summary>
        /// <param name="keyValue"></param>
        public override void Modify(object keyValue)
        {
            // The key arrives untyped and goes through a dynamic conversion to string, so a key
            // that is not a string throws at run time.
            Id = (dynamic)keyValue;
        }
    }
}
