/*
 * Gives a TableLayoutPanel one Percent column style of 100 for each column, so all columns share
 * the width equally. Row styles are not touched, and a null panel is ignored.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    public static class TableLayoutPanelExt
    {
        /// <summary>
        /// 设置为相等的列
        /// </summary>
        public static void SetEquivalentColumn(this TableLayoutPanel tpl)
        {
            if (tpl != null)
            {
                tpl.ColumnStyles.Clear();
                for (int i = 0; i < tpl.ColumnCount; i++)
                {
                    if (tpl.ColumnStyles.Count <= i)
                    {
                        tpl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                    }
                }
            }
        }
    }
}
