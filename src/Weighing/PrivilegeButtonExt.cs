/*
 * Checks whether a PrivilegeButton grants access to the property picked by a lambda such as k =>
 * k.SomeButton. The method reads that property by reflection and converts its value to a bool.
 * When access is denied it can show a timed message box naming the property. The result is false
 * unless a readable property returns true.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace Weighing
{
    public static class PrivilegeButtonExt
    {
        /// <summary>
        /// 检查有无访问权限
        /// </summary>
        /// <param name="privileges">权限对象</param>
        /// <param name="exp">表达式: 属性名 => 属性名</param>
        /// <param name="showDialog">如无权限时,显示提示信息的对话框</param>
        /// <returns>true = 有权限 ,false = 无权限</returns>
        public static bool CheckPrivilege(this PrivilegeButton privileges, Expression<Func<PrivilegeButton, object>> exp, bool showDialog = true)
        {
            bool result = false;

            // An empty name makes the method return false without showing any dialog.
            string propertyName = exp.GetMemberName();  //获取按钮名称
            
            if (privileges != null)
            {
                if (!string.IsNullOrWhiteSpace(propertyName))
                {
                    // Only public properties of PrivilegeButton are found; an unknown name leaves
                    // the result false and shows nothing.
                    PropertyInfo property = typeof(PrivilegeButton).GetProperty(propertyName);
                    if (property != null)
                    {
                        result = property.GetValue(privileges).ToBoolean();
                        if (!result)
                        {
                            //没有访问权限
                            if (showDialog)
                            {
                                //使用带超时关闭的MessageBox
                                MultiLanguage ml = MultiLanguage.Instance;
                                // Both the fixed text and the property name go through
                                // MultiLanguage, so the message follows the current language.
                                TimeoutMessageBox.Show(ml.Trans("没有", "Don't have") + "【" + ml.Trans(propertyName) + "】" + ml.Trans("访问权限,请联系管理员处理", "privileges,please contact administrator."));
                            }
                        }
                    }
                }
            }
            else
            {
                // A null privilege object always shows this fixed untranslated text, whatever
                // showDialog is.
                TimeoutMessageBox.Show("没有访问权限,请联系管理员处理");
            }

            return result;
        }
    }
}
