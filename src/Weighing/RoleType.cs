namespace Weighing
{
    /// <summary>
    /// 角色类型
    /// </summary>
    public enum RoleType
    {
        /// <summary>
        /// Only two roles; WeighingRole is 0 and so is the default of an unset RoleType.
        /// </summary>
        WeighingRole,
        ManageRole,
    }
}
