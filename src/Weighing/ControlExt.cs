/*
 * Extension methods for WinForms controls that capture screenshots, walk control and menu trees,
 * and read or write common properties from any thread. Most property helpers check InvokeRequired
 * and, when called off the UI thread, marshal a small delegate through Invoke or BeginInvoke;
 * otherwise they touch the control directly. Several also skip the work when no window handle
 * exists yet, because marshalling needs one. The DataGridView helpers attach static handlers (row
 * numbering, wheel and scrollbar navigation) that keep no per-grid state and read everything from
 * the sender. Errors are mostly caught and logged through LogHelper rather than thrown to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// 窗体控件扩展
    /// </summary>
    public static class ControlExt
    {
        /// <summary>
        /// 截图
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="overlayText">图片上要叠加的文字</param>
        /// <returns></returns>
        public static Image Snap(this Control ctl, string overlayText = null, PointF? point = null)
        {
            // Renders the control into a new bitmap, optionally draws yellow overlay text on it,
            // and logs the time taken by each step. Returns null when ctl is null or when
            // rendering throws; the caller owns the returned image and must dispose it, as
            // SaveSnap does.
            DateTime dt = DateTime.Now;

            Image img = null;
            if (ctl != null)
            {
                try
                {
                    dt = DateTime.Now;

                    // The bitmap is sized to the control's full Width and Height, while
                    // DrawToBitmap is given ClientRectangle as the target area.
                    Bitmap bmp = new Bitmap(ctl.Width, ctl.Height);
                    ctl.DrawToBitmap(bmp, ctl.ClientRectangle);

                    var ts = (DateTime.Now - dt).TotalMilliseconds;
                    dt = System.DateTime.Now;
                    LogHelper.DebugLog(string.Format("--- Snap, DrawToBitmap, take: {0} ms", ts));

                    // img is assigned only after rendering succeeds, so a failure in DrawToBitmap
                    // leaves the result null, while a failure while drawing the overlay still
                    // returns the image without text.
                    img = bmp;
                    if (!string.IsNullOrEmpty(overlayText))
                    {
                        // With no point given, the text starts at the top-left corner (0, 0).
                        if (point == null)
                        {
                            point = new PointF { X = 0, Y = 0 };
                        }

                        Font drawFont = new Font(new FontFamily("宋体"), 10);
                        using (var g = Graphics.FromImage(img))
                        {
                            g.DrawString(overlayText, drawFont, Brushes.Yellow, point.Value);
                        }

                        ts = (DateTime.Now - dt).TotalMilliseconds;
                        dt = System.DateTime.Now;
                        LogHelper.DebugLog(string.Format("--- Snap, DrawString, take: {0} ms", ts));
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown, so callers only see a null or partly
                    // drawn image.
                    LogHelper.Trace("--- Snap, Error: " + ex.Message);
                }
            }

            return img;
        }


        /// <summary>
        /// 截图并保存
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="fileName">文件名</param>
        /// <param name="overlayText">图片上要叠加的文字</param>
        /// <returns></returns>
        public static bool SaveSnap(this Control ctl, string fileName, string overlayText = null, Point? point = null)
        {
            // Returns true only when the JPEG file was written; a null control, a failed snapshot
            // or a failing Save all give false.
            bool ret = false;

            // Snap accepts a null control and returns null, so calling it before the null check is
            // harmless; the Point argument converts implicitly to PointF.
            var img = ctl.Snap(overlayText, point);
            if (ctl != null && img != null)
            {
                try
                {
                    var dt = DateTime.Now;
                    // Saved as JPEG whatever extension fileName has.
                    img.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    ret = true;

                    var ts = (DateTime.Now - dt).TotalMilliseconds;
                    dt = System.DateTime.Now;
                    LogHelper.DebugLog(string.Format("--- Snap, Save intto jpg, take: {0} ms", ts));
                }
                catch (Exception ex)
                {
                    LogHelper.Trace("--- Snap, Error: " + ex.Message);
                }
            }

            // The snapshot is disposed on every path, including after a failed Save, because this
            // method created it and nobody else holds it.
            img?.Dispose();
            return ret;
        }

        #region 

        /// <summary>
        /// 获取指定类型的控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="c"></param>
        /// <param name="subCtlName"></param>
        /// <returns></returns>
        public static T FindControl<T>(this Control c, string subCtlName) where T : Control
        {
            // Searches all descendants (not the control itself) in depth-first order and returns
            // the first one that is of type T and whose Name matches exactly with an ordinal,
            // case-sensitive comparison; null when none matches.
            return c.SubControls().FirstOrDefault(x => x is T && x.Name.Equals(subCtlName)) as T;
        }

        /// <summary>
        /// 获取所有子控件
        /// </summary>
        /// <param name="c"></param>
        /// <param name="selfIncluded"></param>
        /// <returns></returns>
        public static List<Control> SubControls(this Control c, bool selfIncluded = false)
        {
            // selfIncluded only affects the top control; every descendant is always listed.
            return _SubControls(c, selfIncluded);
        }

        /// <summary>
        /// 获取所有子控件
        /// </summary>
        /// <param name="c"></param>
        /// <param name="selfIncluded"></param>
        /// <returns></returns>
        private static List<Control> _SubControls(Control c, bool selfIncluded)
        {
            // Builds a depth-first, parent-before-children list. A child that has its own children
            // is added by the recursive call with selfIncluded true, and a leaf is added directly,
            // so each control appears once. Example: a form holding Panel1 (with Button1) and
            // Label1 gives Panel1, Button1, Label1.
            List<Control> list = new List<Control>();
            if (c != null)
            {
                if (selfIncluded)
                {
                    list.Add(c);
                }

                // c.Controls yields objects, hence the "as Control" casts; the recursion goes as
                // deep as the nesting of containers.
                foreach (var subCtl in c.Controls)
                {
                    if ((subCtl as Control).Controls.Count > 0)
                    {
                        list.AddRange(_SubControls(subCtl as Control, true));
                    }
                    else
                    {
                        list.Add(subCtl as Control);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 线程安全调用PerformClick方法
        /// </summary>
        /// <param name="btn"></param>
        public static void DoPerformClick(this Button btn)
        {
            if (btn != null)
            {
                // Invoke is synchronous, so the click handlers have finished when this method
                // returns, whichever thread called it.
                Action action = new Action(delegate { btn.PerformClick(); });
                if (btn.InvokeRequired)
                {
                    btn.Invoke(action);
                }
                else
                {
                    action();
                }
            }
        }

        
        /// <summary>
        /// 显示文本框的提示信息
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="tp"></param>
        public static void ShowTips(this Control ctl, ToolTip tp)
        {
            if (ctl != null && tp != null)
            {
                // Uses the text already registered for this control on the given ToolTip; nothing
                // is shown when no text is registered.
                var tipText = tp.GetToolTip(ctl);
                if (!string.IsNullOrEmpty(tipText))
                {
                    tp.Show(tipText, ctl);
                }
            }
        }

        /// <summary>
        /// 显示文本框的提示信息
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="tipText"></param>
        public static void ShowTips(this Control ctl, string tipText)
        {
            if (ctl != null && !string.IsNullOrEmpty(tipText))
            {
                // A new ToolTip instance is created on every call.
                ToolTip tp = new ToolTip();
                tp.Show(tipText, ctl);
            }
        }

        #endregion

        #region 文本框

        /// <summary>
        /// 文本框中插入文字
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="text"></param>
        public static void InsertText(this TextBoxBase tb, string text)
        {
            try
            {
                if (tb != null && text != null)
                {
                    // Replaces the current selection with text and places the caret right after
                    // the inserted text. Example: Text "abcdef", SelectionStart 2, SelectionLength
                    // 2 gives "ab" + "ef" = "abef", inserting "XY" at 2 gives "abXYef", and the
                    // caret moves to 4.
                    int currentIndex = tb.SelectionStart;
                    int currentLength = tb.SelectionLength;
                    string currentText = tb.Text;
                    // Removing the selection first makes this behave like typing over selected
                    // text; with SelectionLength 0 nothing is removed.
                    currentText = currentText.Substring(0, currentIndex) + currentText.Substring(currentIndex + currentLength);

                    tb.Text = currentText.Insert(currentIndex, text);
                    // Assigning Text resets the caret, so it is set again after the assignment.
                    tb.SelectionStart = currentIndex + text.Length;
                    tb.SelectionLength = 0;
                }
            }
            catch(Exception ex)
            {
                // Any exception (for example from an out-of-range Substring) is written to the
                // console and the text box is left as it was before the assignment.
                Console.WriteLine(ex.Message ?? string.Empty);
            }
        }

        /// <summary>
        /// 文本框中插入文字并换行
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="index">插入位置</param>
        /// <param name="text"></param>
        public static void InsertLine(this TextBoxBase tb, string text, int index = 0)
        {
            if (tb != null && text != null)
            {
                // A negative index is clamped to 0, which inserts at the top.
                if (index < 0) { index = 0; }
                Action<TextBoxBase, string, int> action = (t, se, idx) =>
                {
                    // count is the zero-based number of the last line, so index may be at most one
                    // past the last existing line; larger values do nothing. Example: "a\r\nb" has
                    // count 1, so index 0, 1 are accepted and 2 is not.
                    var count = t.GetLineFromCharIndex(t.Text.Length);
                    if (index <= count)
                    {
                        var strLines = t.Lines.ToList();

                        var lineIndex = t.GetFirstCharIndexFromLine(idx);
                        // The caret is moved to the end of the target line, or to that line's
                        // start when idx is past the last line; the Text assignment below replaces
                        // the content afterwards.
                        t.Select(lineIndex + (idx < strLines.Count ? strLines[idx].Length : 0), 0);

                        if (index == 0)
                        {
                            // Only a line inserted at the very top gets a leading space.
                            se = " " + se;
                        }
                        // The new line is inserted before the existing line at idx, pushing it
                        // down. Example: lines ["a", "b"], index 1, text "x" gives ["a", "x",
                        // "b"].
                        strLines.Insert(idx, se);
                        // Lines are rejoined with CRLF, so the whole text is rewritten, not just
                        // the inserted line.
                        t.Text = string.Join("\r\n", strLines);
                    }
                };

                // Off the UI thread the insert is marshalled synchronously, and it is silently
                // skipped when the text box has no handle yet.
                if (tb.InvokeRequired)
                {
                    if (tb.IsHandleCreated)
                    {
                        tb.Invoke(action, tb, text, index);
                    }
                }
                else
                {
                    action(tb, text, index);
                }
            }
        }
        #endregion

        #region ComboBox

        /// <summary>
        /// 移除项
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cmb"></param>
        /// <param name="func"></param>
        public static void RemoveItem<T>(this ComboBox cmb, Func<T, bool> func)
        {
            // Items that are not of type T are never passed to func and always stay in the list.
            var items = (cmb == null) ? null : cmb.Items;
            if (items?.Count > 0)
            {
                // Walking from the last index down means RemoveAt only shifts items already
                // visited, so no item is skipped. Example: items [A, B, C] where A and B match: i
                // = 2 keeps C, i = 1 removes B, i = 0 removes A.
                for (int i = cmb.Items.Count - 1; i > -1; i--)
                {
                    var item = items[i];
                    if (item is T)
                    {
                        T tmpSeat = (T)item;
                        if (func(tmpSeat)) { cmb.Items.RemoveAt(i); }
                    }
                }
            }
        }
        #endregion

        #region CheckBox

        public static bool IsChecked(this CheckBox chk)
        {
            bool ret = false;
            if (chk != null)
            {
                // Invoke returns the delegate result boxed as object, which ToBoolean turns back
                // into a bool; a null control reports false.
                if (chk.InvokeRequired)
                {
                    Func<CheckBox, bool> func = (chkBox) => { return chkBox.Checked; };
                    ret = chk.Invoke(func, chk).ToBoolean();
                }
                else
                {
                    ret = chk.Checked;
                }
            }

            return ret;
        }
        #endregion

        #region 扩展控件的常用用法

        #region  基本属性(SetText、SetBackColor、SetForeColor、SetEnabled等)

        /// <summary>
        /// 获取文本
        /// </summary>
        /// <param name="ctl"></param>
        public static string GetText(this Control ctl)
        {
            string ret = null;
            if (ctl != null)
            {
                Func<Control, string> func = (c) =>
                {
                    return c.Text;
                };
                if (ctl.InvokeRequired)
                {
                    // Invoke returns object; the null-conditional ToString keeps a null result as
                    // null instead of throwing.
                    ret = ctl.Invoke(func, ctl)?.ToString();
                }
                else
                {
                    ret = func(ctl);
                }
            }

            return ret;
        }

        /// <summary>
        /// 设置文本
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="text"></param>
        public static void SetText(this Control ctl, object text)
        {
            if (ctl != null)
            {
                // text is converted with ToString inside the delegate, so a null text throws
                // NullReferenceException on the thread that runs it.
                Action<Control, object> action = (c, t) => { c.Text = text.ToString(); };
                if (ctl.InvokeRequired)
                {
                    if (ctl != null)
                    {
                        ctl.Invoke(action, ctl, text);
                    }
                }
                else
                {
                    action(ctl, text);
                }
            }
        }

        /// <summary>
        /// 控件是否可用
        /// </summary>
        /// <param name="ctl"></param>
        public static bool IsEnabled(this Control ctl)
        {
            bool ret = false;
            if (ctl != null)
            {
                // Off the UI thread, a control without a handle reports false because Invoke
                // cannot be used.
                if (ctl.InvokeRequired)
                {
                    if (ctl.IsHandleCreated)
                    {
                        Func<Control, bool> func = (c) => { return c.Enabled; };
                        ret = Convert.ToBoolean(ctl.Invoke(func, ctl));
                    }
                }
                else
                {
                    ret = ctl.Enabled;
                }
            }

            return ret;
        }

        /// <summary>
        /// 设置背景颜色
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="color"></param>
        public static void SetBackColor(this Control ctl, Color color)
        {
            if (ctl != null)
            {
                Action<Control, Color> func = (c, col) => { c.BackColor = color; };
                // The handle is checked first: without a handle the color is set directly on the
                // calling thread instead of being marshalled.
                if (ctl.IsHandleCreated && ctl.InvokeRequired)
                {
                    if (ctl != null)
                    {
                        ctl.Invoke(func, ctl, color);
                    }
                }
                else
                {
                    ctl.BackColor = color;
                }
            }
        }

        /// <summary>
        /// 设置前景颜色
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="color"></param>
        public static void SetForeColor(this Control ctl, Color color)
        {
            if (ctl != null)
            {
                // Same pattern as SetBackColor: marshal only when a handle exists and another
                // thread owns it.
                if (ctl.IsHandleCreated && ctl.InvokeRequired)
                {
                    Action<Control, Color> action = (ctlTmp, cl) => { ctlTmp.ForeColor = color; };
                    if (ctl != null)
                    {
                        ctl.Invoke(action, ctl, color);
                    }
                }
                else
                {
                    ctl.ForeColor = color;
                }
            }
        }

        /// <summary>
        /// 设置是否有效
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="enable"></param>
        public static void SetEnabled(this Control ctl, bool enable)
        {
            if (ctl != null)
            {
                // Same pattern as SetBackColor, applied to Enabled.
                if (ctl.IsHandleCreated && ctl.InvokeRequired)
                {
                    Action<Control, bool> action = (ctlTmp, isEnable) => { ctlTmp.Enabled = enable; };
                    if (ctl != null)
                    {
                        ctl.Invoke(action, ctl, enable);
                    }
                }
                else
                {
                    ctl.Enabled = enable;
                }
            }
        }



        /// <summary>
        /// 获取控件句柄
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        public static IntPtr GetHandle(this Control ctl)
        {
            IntPtr ret = IntPtr.Zero;
            if (ctl != null)
            {
                // Off the UI thread, a control without a handle returns IntPtr.Zero rather than
                // forcing one to be created on the wrong thread.
                if (ctl.InvokeRequired)
                {
                    if (ctl.IsHandleCreated)
                    {
                        Func<Control, IntPtr> func = (c) => { return c.Handle; };
                        ret = (IntPtr)ctl.Invoke(func, ctl);
                    }
                }
                else
                {
                    // On the UI thread, reading Handle creates the window handle if it does not
                    // exist yet.
                    ret = ctl.Handle;
                }
            }

            return ret;
        }

        /// <summary>
        /// 异步设置文本
        /// </summary>
        public static void BeginSetText(this Control ctl, string text)
        {
            if (ctl != null)
            {
                // BeginInvoke queues the update and returns at once, so the new text is not yet
                // visible when this method returns; calls from one thread are applied in the order
                // they were queued.
                if (ctl.InvokeRequired)
                {
                    if (ctl.IsHandleCreated)
                    {
                        Action<Control, string> action = (ctlTmp, val) => { ctlTmp.Text = val; };
                        if (ctl != null)
                        {
                            ctl.BeginInvoke(action, ctl, text);
                        }
                    }
                }
                else
                {
                    ctl.Text = text;
                }
            }
        }

        /// <summary>
        /// 设置控件Name(该属性必须同步调用，涉及其他线程访问);
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="name"></param>
        public static void SetName(this Control ctl, string name)
        {
            if (ctl != null)
            {
                if (ctl.InvokeRequired)
                {
                    // Name is set through a blocking Invoke so that code reading Name right after
                    // this call (such as FindControl) sees the new value; without a handle the
                    // call is skipped.
                    if (ctl.IsHandleCreated)
                    {
                        Action<Control, string> action = (ctlTmp, val) => { ctlTmp.Name = val; };
                        ctl.Invoke(action, ctl, name);
                    }
                }
                else
                {
                    ctl.Name = name;
                }
            }
        }
        #endregion

        #region ComboBox

        /// <summary>
        /// 指定ComboBox项目为当前选择的项目
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="index"></param>
        public static void SetCurrentItem(this ComboBox cmb, int index)
        {
            if (cmb != null)
            {
                var cnt = cmb.Items.Count;
                // Accepts -1, which clears the selection, up to Items.Count - 1; anything else is
                // ignored. Example: with 3 items, index 3 or -2 leaves the selection unchanged.
                if (index < cnt && index >= -1)
                {
                    cmb.SelectedIndex = index;
                }
            }
        }


        /// <summary>
        /// 指定ComboBox项目为当前选择的项目
        /// </summary>
        /// <typeparam name="TItem"></typeparam>
        /// <param name="cmb"></param>
        /// <param name="predicate"></param>
        public static void SetCurrentItem<TItem>(this ComboBox cmb, Predicate<TItem> predicate)
        {
            try
            {
                // Cast throws when any item is not a TItem, and FindIndex returns -1 when nothing
                // matches, which clears the selection; all exceptions, including a null cmb, are
                // swallowed.
                var lt = cmb.Items.Cast<TItem>().ToList();
                int idx = lt.FindIndex(predicate);
                cmb.SelectedIndex = idx;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置ComboBox项目数据源
        /// </summary>
        /// <typeparam name="Tkey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="cmb"></param>
        /// <param name="list"></param>
        /// <param name="keyAsValueMember">是否使用Key作为Value Member</param>
        public static void SetDataSource<Tkey, TValue>(this ListControl cmb, IEnumerable<KeyValuePair<Tkey, TValue>> list, bool keyAsValueMember)
        {
            if (cmb != null)
            {
                // Unbinding first lets DisplayMember and ValueMember be changed without being
                // checked against the previous data source, and leaves the control unbound when
                // list is null.
                cmb.DataSource = null;

                if (list != null)
                {
                    // KeyValuePair exposes Key and Value properties; with keyAsValueMember true
                    // the user sees Value and SelectedValue returns Key, otherwise the two are
                    // swapped.
                    if (keyAsValueMember)
                    {
                        cmb.DisplayMember = "Value";
                        cmb.ValueMember = "Key";
                    }
                    else
                    {
                        cmb.DisplayMember = "Key";
                        cmb.ValueMember = "Value";
                    }

                    try
                    {
                        // The member names are set before binding so they apply to the new list;
                        // ToList takes a snapshot, so later changes to the source enumerable are
                        // not reflected.
                        cmb.DataSource = list.ToList();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 设置DropDownList数据源
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="items"></param>
        public static void SetDropDownList(this ComboBox cmb, IEnumerable<string> items, bool isDropDownList)
        {
            if (cmb != null)
            {
                // The fill logic is shared through FillComboBox so the same code runs directly or
                // through Invoke; Invoke is synchronous, so the items are in place when this
                // returns.
                Action<ComboBox, IEnumerable<string>, bool> action = FillComboBox;

                try
                {
                    if (cmb.InvokeRequired)
                    {
                        cmb.Invoke(action, cmb, items, isDropDownList);
                    }
                    else
                    {
                        action(cmb, items, isDropDownList);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the fill, including ones raised inside the marshalled call,
                    // are logged with the control's name and not rethrown.
                    LogHelper.Error("设置ComboBox数据源错误，Name: " + cmb?.Name + "，Message: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// 填充ComboBox项目
        /// </summary>
        internal static void FillComboBox(ComboBox cmbTmp, IEnumerable<string> itemList, bool isDropDownList)
        {
            // Existing items are always cleared first, so a null or empty list leaves the combo
            // box empty.
            cmbTmp.Items.Clear();
            // The style is only ever switched to DropDownList here; passing false does not restore
            // an editable style.
            if (isDropDownList)
            {
                cmbTmp.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            // itemList is enumerated twice (Count and ToArray), so a lazily built sequence runs
            // twice.
            if (itemList != null && itemList.Count() > 0)
            {
                cmbTmp.Items.AddRange(itemList.ToArray());
            }
        }

        /// <summary>
        /// 显示下拉列表
        /// </summary>
        /// <param name="cmb"></param>
        public static void ShowDropDownList(this ComboBox cmb)
        {
            if (cmb != null)
            {
                // Setting DroppedDown to true opens the list as if the user clicked the arrow; it
                // is marshalled synchronously when called off the UI thread.
                Action<ComboBox> action = (c) =>
                {
                    c.DroppedDown = true;
                };
                if (cmb != null)
                {
                    if (cmb.InvokeRequired)
                    {
                        cmb.Invoke(action, cmb);
                    }
                    else
                    {
                        action(cmb);
                    }
                }
            }
        }
        #endregion

        #region RadioButton
        /// <summary>
        /// 选项是否选中
        /// </summary>
        /// <param name="rdo"></param>
        /// <returns></returns>
        public static bool IsChecked(this RadioButton rdo)
        {
            bool ret = false;
            if (rdo != null)
            {
                if (rdo.InvokeRequired)
                {
                    Func<RadioButton, bool> func = (rdoBtn) => { return rdoBtn.Checked; };
                    // Same marshalling as the CheckBox overload: the boxed result of Invoke is
                    // converted back to bool, and a null button reports false.
                    ret = rdo.Invoke(func, rdo).ToBoolean();

                }
                else
                {
                    ret = rdo.Checked;
                }
            }

            return ret;
        }

        /// <summary>
        /// 设置选项是否选中
        /// </summary>
        /// <param name="rdo"></param>
        /// <param name="isChecked"></param>
        public static void SetChecked(this RadioButton rdo, bool isChecked)
        {
            if (rdo != null)
            {
                if (rdo.InvokeRequired)
                {
                    // Off the UI thread the change is skipped when no handle exists; on the UI
                    // thread it is applied directly.
                    if (rdo.IsHandleCreated)
                    {
                        Action<RadioButton, bool> action = (rdoBtn, check) => { rdoBtn.Checked = check; };
                        rdo.Invoke(action, rdo, isChecked);
                    }
                }
                else
                {
                    rdo.Checked = isChecked;
                }
            }
        }

        #endregion

        #region DataGridView

        /// <summary>
        /// 在表头显示序号
        /// </summary>
        /// <param name="dgv"></param>
        public static void ShowRowNumberInHeader(this DataGridView dgv)
        {
            if (dgv != null)
            {
                // Row headers must be visible and auto-sized so the numbers written by
                // NumberRowHeader are shown in full.
                dgv.RowHeadersVisible = true;
                dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
                // Removing the handler before adding it keeps it attached only once, however often
                // this method is called on the same grid.
                dgv.RowStateChanged -= NumberRowHeader;
                dgv.RowStateChanged += NumberRowHeader;
            }
        }

        /// <summary>
        /// 设置手动滚动模式，默认选择行模式、支持滚轮、支持滚动条，滚动条滚动时选中行也动态滚动
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetManualScrollMode(this DataGridView dgv)
        {
            if (dgv != null)
            {
                // Both scrollbars are forced on, and full-row selection makes the current row the
                // visible highlight that the wheel and scroll handlers move.
                dgv.ScrollBars = ScrollBars.Both;
              
                //默认选中行模式
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                //滚轮事件
                dgv.MouseWheel -= HandleRowWheelScroll;
                // Each handler is removed before being added so repeated calls do not attach
                // duplicates.
                dgv.MouseWheel += HandleRowWheelScroll;

                //滚动条滚动事件
                dgv.Scroll -= SyncCurrentCellOnScroll;
                dgv.Scroll += SyncCurrentCellOnScroll;
            }
        }

        /// <summary>
        /// DataGridView绑定数据源
        /// </summary>
        /// <param name="dgv">控件</param>
        /// <param name="data">数据源</param>
        public static void SetDataSource(this DataGridView dgv, object data)
        {
            if (dgv != null)
            {
                try
                {
                    // Resetting DataSource to null first forces a fresh bind, even when data is
                    // the same object already bound; Invoke makes it synchronous from other
                    // threads.
                    Action<DataGridView, object> action = (d, m) =>
                    {
                        //绑定数据
                        dgv.DataSource = null;
                        dgv.DataSource = data;
                    };

                    if (dgv.InvokeRequired)
                    {
                        dgv.Invoke(action, dgv, data);
                    }
                    else
                    {
                        action(dgv, data);
                    }
                }
                catch (Exception ex)
                {
                    // Binding errors (including those from column generation or cell formatting
                    // during the bind) are logged and swallowed.
                    LogHelper.Error(ex.Message);
                }
            }
        }

        #region 事件处理器

        /// <summary>
        /// 设置单元格绑定序号
        /// </summary>
        internal static void NumberRowHeader(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Called on each row state change; the header shows the one-based position, so row
            // index 0 displays "1". Numbers are rewritten only when a row's state changes.
            e.Row.HeaderCell.Value = (e.Row.Index + 1).ToString();
        }

        /// <summary>
        /// 滚动条滚动时，选中行会跟着滚动
        /// </summary>
        internal static void SyncCurrentCellOnScroll(object sender, ScrollEventArgs e)
        {
            /*
             * 方式2：DataGridView初始设置为整行选中模式，当滚动条滚动的时候，选中的行动态变化；
             */
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Only vertical scrolling moves the current row; horizontal scrolling is ignored.
                var dgv = sender as DataGridView;
                // Nothing is moved when no row is current.
                if (dgv.CurrentRow == null)
                {
                    return;
                }
                int curIdx = dgv.CurrentRow.Index;       //当前选中行的序号
                int idxFirst = dgv.FirstDisplayedScrollingRowIndex;     //显示区域中第一行的索引
                int idxLast = dgv.FirstDisplayedScrollingRowIndex + dgv.DisplayedRowCount(false) - 1; //显示区域中最后一行的索引

                // A current row strictly inside the visible range is left alone; a row on the
                // first or last visible line, or outside the view, is moved.
                if (!(curIdx > idxFirst && curIdx < idxLast))
                {
                    // The current row is moved to the last visible row when NewValue is below
                    // OldValue, otherwise to the first. Example: rows 10 to 14 visible, current
                    // row 14, NewValue greater than OldValue gives row 10.
                    curIdx = (e.NewValue < e.OldValue) ? idxLast : idxFirst;

                    // The cell used is in the first displayed column so setting CurrentCell does
                    // not scroll the grid sideways.
                    dgv.CurrentCell = dgv.Rows[curIdx].Cells[dgv.FirstDisplayedScrollingColumnIndex];
                }
            }

        }

        /// <summary>
        /// 处理滚轮
        /// </summary>
        internal static void HandleRowWheelScroll(object sender, MouseEventArgs e)
        {
            var dgv = sender as DataGridView;
            // Nothing to move on an empty grid or without a current cell.
            if (dgv == null || dgv.Rows.Count < 1 || dgv.CurrentCell == null)
            {
                return;
            }

            // CurrentCell can be null, for example when no cell is selected.
            int rowIdx = dgv.CurrentCell.RowIndex;

            // A positive Delta means the wheel turned away from the user (up).
            bool isUp = (e.Delta > 0);
            // When the current cell is on screen, the wheel moves it one row, clamped to the first
            // and last row. Example: current row 0 with wheel up stays 0.
            if (dgv.CurrentCell.Displayed)
            {
                if (isUp)
                {
                    rowIdx--;
                    if (rowIdx < 0) { rowIdx = 0; }
                }
                else
                {
                    rowIdx++;
                    if (rowIdx > dgv.Rows.Count - 1) { rowIdx = dgv.Rows.Count - 1; }
                }
            }
            else
            {
                // When the current cell is off screen, it jumps to the first visible row on wheel
                // up or the last visible row on wheel down, bringing the selection back into view.
                if (isUp)
                {
                    rowIdx = dgv.FirstDisplayedScrollingRowIndex;
                }
                else
                {
                    rowIdx = dgv.FirstDisplayedScrollingRowIndex + dgv.DisplayedRowCount(false) - 1;  //显示区域中最后一行的索引
                }
            }

            // Setting CurrentCell selects the row and scrolls it into view; the first displayed
            // column keeps the horizontal position unchanged.
            dgv.CurrentCell = dgv.Rows[rowIdx].Cells[dgv.FirstDisplayedScrollingColumnIndex];
            // The wheel event is marked handled, so the grid does not also scroll by its own
            // amount, except when the new row is the last row, where the default scrolling is
            // allowed to run.
            if (rowIdx < dgv.Rows.Count - 1)
            {
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }

        internal static void SyncCheckBoxColumnToSelection(object sender, EventArgs e)
        {
            var dgv = sender as DataGridView; if (dgv == null) { return; }
            // Works on the first checkbox column that is not bound to a data property; without one
            // the method returns.
            int idxCol = FindCheckBoxColumnIndex(dgv); if (idxCol < 0) { return; }

            // Indexes of the rows selected now; each row's checkbox is set to 1 if its row is
            // selected and 0 otherwise. Example: rows 0 and 2 of 4 selected gives 1, 0, 1, 0.
            int[] idxCheckeds = dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToArray();
            var col = dgv.Columns[idxCol];
            if (col is DataGridViewCheckBoxColumn)
            {
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    r.Cells[idxCol].Value = idxCheckeds.Contains(r.Index) ? 1 : 0;
                }
            }
        }

        internal static int FindCheckBoxColumnIndex(DataGridView dgv)
        {
            int ret = -1;
            // -1 means no matching column, also for a null grid or one with no columns.
            if (dgv == null || dgv.Columns.Count < 1)
            {
                return ret;
            }

            foreach (var col in dgv.Columns)
            {
                // A checkbox column with a blank DataPropertyName is treated as an unbound
                // selection column; the first one in column-collection order wins.
                if (col is DataGridViewCheckBoxColumn
                 && string.IsNullOrWhiteSpace((col as DataGridViewCheckBoxColumn).DataPropertyName))
                {
                    ret = (col as DataGridViewCheckBoxColumn).Index;
                    break;
                }
            }

            return ret;
        }

        #endregion

        #endregion

        #region 菜单

        /// <summary>
        /// 获取子菜单项
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        public static List<ToolStripDropDownItem> SubMenuItems(this ToolStrip ts)
        {
            List<ToolStripDropDownItem> lstSubItems = new List<ToolStripDropDownItem>();
            if (ts != null && ts.Items.Count > 0)
            {
                // Only top-level items that can hold drop-downs are walked; buttons, separators
                // and other plain items at the top level are left out.
                var parents = ts.Items.Cast<ToolStripItem>().Where(t => t as ToolStripDropDownItem != null).ToArray();
                foreach (ToolStripDropDownItem parent in parents)
                {
                    // Each top-level drop-down item is listed before its descendants, so the
                    // result is a depth-first, parent-first list of every menu item that can hold
                    // drop-downs.
                    lstSubItems.AddRange(_SubMenuItems(parent, true));
                }
            }

            return lstSubItems;
        }

        /// <summary>
        /// 获取子菜单项
        /// </summary>
        /// <param name="tdd"></param>
        /// <param name="selfIncluded"></param>
        /// <returns></returns>
        private static List<ToolStripDropDownItem> _SubMenuItems(ToolStripDropDownItem tdd, bool selfIncluded)
        {
            List<ToolStripDropDownItem> lstSubItems = new List<ToolStripDropDownItem>();

            // tdd is added even when it is null and selfIncluded is true; the null check below
            // only guards the walk into children.
            if (selfIncluded)
            {
                lstSubItems.Add(tdd);
            }

            if (tdd != null && tdd.HasDropDownItems)
            {
                ToolStripItemCollection subItems = tdd.DropDownItems;
                // OfType keeps only items that can hold drop-downs, so separators and other plain
                // items are skipped while nested menus are walked as deep as they go.
                foreach (ToolStripDropDownItem subItem in subItems.OfType<ToolStripDropDownItem>())
                {
                    lstSubItems.AddRange(_SubMenuItems(subItem, true));
                }
            }

            return lstSubItems;
        }
        #endregion

        #endregion

    }
}
