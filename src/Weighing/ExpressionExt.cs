/*
 * Pulls a name out of a lambda such as x => x.Age, where a member access gives "Age". A conversion
 * wrapper, as in x => (object)x.Age with Age a value type, is unwrapped first. x => x gives the
 * parameter's type name, and any other body, or a logged exception, gives an empty string.
 */
using System;
using System.Linq.Expressions;

namespace Weighing
{
    public static class ExpressionExt
    {
        /// <summary>
        /// 获取 c=>x.c 字段名称
        /// </summary>
        public static string GetMemberName(this LambdaExpression exp)
        {
            string name = string.Empty;
            try
            {
                if (exp.Body is UnaryExpression)
                {
                    // If the converted operand is not a member access, the result is null rather
                    // than empty.
                    name = (((exp.Body as UnaryExpression)?.Operand) as MemberExpression)?.Member.Name;
                }
                else if (exp.Body is MemberExpression)
                {
                    name = (exp.Body as MemberExpression).Member.Name;
                }
                else if (exp.Body is ParameterExpression)
                {
                    name = (exp.Body as ParameterExpression).Type.Name;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return name;
        }
    }
}
