/*
 * Maps one row of the FunctionButton table: a named button with an icon, an App value that
 * defaults to Button, and update fields, keyed by a string Id.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 功能按钮实体类
    /// </summary>
    [TableAttribute("FunctionButton")]
    [PrimaryKey("Id", AutoIncrement = false)]
    [ExplicitColumns]
    public class FunctionButtonEntity : BaseEntity
    {
        #region Attributes
        [ColumnAttribute("Id")]
        public string Id { get; set; }
        [ColumnAttribute("App")]
        public string App { get; set; } = "Button";
        [ColumnAttribute("ButtonName")]
        public string ButtonName { get; set; }
        [ColumnAttribute("Icon")]
        public string Icon { get; set; }
        [ColumnAttribute("Updator")]
        public string Updator { get; set; }
        [ColumnAttribute("UpdateTime")]
        public DateTime? UpdateTime { get; set; }
        #endregion

        #region Extend
        public override void Create()
        {
            // Create fills Id with a new GUID string, because the key is declared without
            // auto-increment.
            this.Id = Guid.NewGuid().ToString();
        }
        public override void Modify(dynamic keyValue)
        {
            // Modify replaces Id with keyValue, which must hold a string at runtime; an int throws
            // RuntimeBinderException.
            this.Id = keyValue;
        }
        #endregion
    }
}
