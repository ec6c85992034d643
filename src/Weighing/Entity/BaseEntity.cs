namespace Weighing.Entity
{
    /// <summary>
    /// 实体类基类
    /// </summary>
    public class BaseEntity
    {
        /// <summary>
        /// 创建
        /// </summary>
        public virtual void Create()
        {

        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="keyValue">主键值</param>
        public virtual void Modify(object keyValue)
        {

        }
    }
}
