/*
 * Collects the SelectedValue of every checked item of a CheckedListBox in item order, returning an
 * empty array for a null or empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// checkedListbox的扩展方法
    /// </summary>
    public static class ListBoxExt
    {
        /// <summary>
        /// 获取checkedlistbox中选中的ValueMember
        /// </summary>
        /// <param name="chklb"></param>
        /// <returns></returns>
        public static object[] GetCheckedValues(this CheckedListBox chklb)
        {
            var lst = new List<object>();

            if (chklb != null && chklb.Items.Count > 0)
            {
                for (int i = 0; i < chklb.Items.Count; i++)
                {
                    if (chklb.GetItemChecked(i))
                    {
                        // Selecting each checked item is how its SelectedValue is read, so the
                        // selection moves and ends on the last checked item.
                        chklb.SelectedIndex = i;
                        lst.Add(chklb.SelectedValue);
                    }
                }
            }
            return lst.ToArray();
        }
    }
}
