/*
 * Extension helpers for WinForms list controls: selecting a ComboBox item by predicate, binding
 * key/value pairs as a data source with a chosen display and value member, and replacing or
 * dropping down a ComboBox's items. The binding helpers do nothing when the control or the source
 * is null. They bind a List copy, so later changes to the source are not shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    public static class ComboBoxExt
    {
        /// <summary>
        /// 根据条件设置combox的当前项
        /// </summary>
        public static void SetCurrentItem<TItem>(this ComboBox cmb, Predicate<TItem> predicate)
        {
            // If any item is not a TItem the cast throws and the catch leaves the selection
            // unchanged; when no item matches, FindIndex gives -1, which clears the selection.
            try
            {
                int index = cmb.Items.Cast<TItem>()
                    .ToList()
                    .FindIndex(predicate);
                cmb.SelectedIndex = index;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将集合类作为combox的项目源
        /// </summary>
        /// <param name="keyAsValueMember">是否使用Key作为值（而非显示文本）</param>
        public static void SetDataSouce<Tkey, TValue>(this ListControl cmb, IEnumerable<KeyValuePair<Tkey, TValue>> list, bool keyAsValueMember = false)
        {
            if (cmb != null)
            {
                if (list != null)
                {
                    // Clearing DataSource first detaches the old list before the member names
                    // change, and the new list is bound only after both are set.
                    cmb.DataSource = null;

                    // true shows Key and uses Value as the selected value; the default false does
                    // the reverse.
                    if (keyAsValueMember)
                    {
                        cmb.DisplayMember = "Key";
                        cmb.ValueMember = "Value";
                    }
                    else
                    {
                        cmb.DisplayMember = "Value";
                        cmb.ValueMember = "Key";
                    }
                    cmb.DataSource = list.ToList();
                       
                }
            }
        }

        /// <summary>
        /// Same binding for a dictionary, but the default here is true, so a plain call shows the
        /// keys. A binding exception is written to the console and leaves the control with no data
        /// source.
        /// </summary>
        public static void SetDataSouce<Tkey, TValue>(this ListControl cmb, Dictionary<Tkey, TValue> dic, bool keyAsVlueMember = true)
        {
            if (cmb != null)
            {
                if (dic != null)
                {
                    cmb.DataSource = null;
                    List<KeyValuePair<Tkey, TValue>> list = dic.ToList<KeyValuePair<Tkey, TValue>>();
                    if (keyAsVlueMember)
                    {
                        cmb.DisplayMember = "Key";
                        cmb.ValueMember = "Value";
                    }
                    else
                    {
                        cmb.DisplayMember = "Value";
                        cmb.ValueMember = "Key";
                    }
                    try
                    {
                        cmb.DataSource = list;
                    }
                    catch(Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                    
                }
            }
        }

        public static void SetList(this ComboBox cmb,string[] list)
        {
            if (cmb == null) return;
            // Off the UI thread the change is marshalled with Invoke, which blocks until it is
            // done; a null list just empties the box.
            if (cmb.InvokeRequired)
            {
                cmb.Invoke(new Action(() => {
                    cmb.Items.Clear();
                    if (list != null)
                        cmb.Items.AddRange(list);
                }));
                return;
            }
            cmb.Items.Clear();
            if (list != null)
                cmb.Items.AddRange(list);
        }

        public static void ShowList(this ComboBox cmb)
        {
            if (cmb != null)
            {
                // Invoke is used even on the UI thread, so the control's handle must already
                // exist.
                cmb.Invoke(new Action(() => { cmb.DroppedDown = true; }));
            }
        }
    }
}
