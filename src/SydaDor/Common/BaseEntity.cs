/*
 * Base entity whose virtual Create and Modify(keyValue) hooks do nothing until a subclass
 * overrides them.
 */
namespace SydaDor.Common
{
    /// <summary>
    /// BaseEntity
    /// </summary>
    public class BaseEntity
    {
        #region 构造函数
        /// <summary>
        /// BaseEntity
        /// </summary>
        public BaseEntity()
        {
        }
        #endregion

        #region 方法
        public virtual void Create()
        {
        }

        public virtual void Modify(object keyValue)
        {
        }
        #endregion
    }
}
