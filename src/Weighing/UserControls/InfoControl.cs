/*
 * Edits the entries of one dictionary type on a touch screen. The entries appear as clickable rows
 * in layoutPanel, and the working text sits in txtItemContent, which is filled from the on-screen
 * keyboard or from a row click. Setting DictType loads the rows. Clicking a row stores its text in
 * itemValue, which modify and delete then use to find the row and the database id kept in its Tag.
 * Insert, modify and delete write to Sys_Dict and update the row list to match, while confirm only
 * raises ConfirmClick for the host.
 */
using FreeSql.Internal.Model;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Weighing.UserControls
{
    public partial class InfoControl : UserControl
    {
        public InfoControl()
        {
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// Used only for Insert; all other reads and writes go through Sys_DictBLL.Instance.
        /// </summary>
        Sys_DictBLL bll = new Sys_DictBLL();

        /// <summary>
        /// Text of the selected row, empty when none is selected; rows are matched by this text,
        /// not by id.
        /// </summary>
        private string itemValue = string.Empty;
        private string _dictType;

        public event ClickHandle ConfirmClick;

        private void InitControl()
        {         
            keyboard.FontClick += Keyboard_FontClick;
        }

        /// <summary>
        /// Each true adds one more KeyPress subscription and each false removes one, so repeated
        /// true values stack the filter.
        /// </summary>
        public bool IsNumber
        {
            set
            {
                if(value)
                {
                    txtItemContent.KeyPress += Number_KeyPress;
                }
                else
                {
                    txtItemContent.KeyPress -= Number_KeyPress;
                }
            }
        }

        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is rejected first, and only character codes 47 through 58 or backspace (8)
            // reach the text box.
            e.Handled = true;

            if ((e.KeyChar >= 47 && e.KeyChar <= 58) || (e.KeyChar == (char)8))
            {
                e.Handled = false;
            }
        }

        public string ItemTitle
        {
            set
            {
                this.lblItemTitle.Text = value;
            }
        }

        public string ItemContent
        {
            get
            {
                return this.txtItemContent.Text.Trim();
            }
            set
            {
                this.txtItemContent.Text = value;
            }
        }

        public string DictType
        {
            set
            {
                _dictType = value;
                // LoadItem appends rows without clearing layoutPanel, so setting DictType again
                // adds rows after any existing ones.
                LoadItem();
            }
        }

        public void LoadItem()
        {            
            if(_dictType != null)
            {
                // Only rows with F_DeleteMark 0 are shown; a null type loads nothing.
                var datas = Sys_DictBLL.Instance.Select.Where(x => x.F_Type == _dictType && x.F_DeleteMark == 0).ToList();

                if(datas?.Count > 0)
                {
                    foreach(var item in datas)
                    {
                        ItemControl temp = new ItemControl();
                        temp.Parent = this.layoutPanel;
                        temp.ItemValue = item.F_Name;
                        temp.ItemClick += View_ItemClick;
                        // The id is kept in Tag so modify and delete can address the record, even
                        // though selection is by text.
                        temp.Tag = item.F_Id;
                        this.layoutPanel.Controls.Add(temp);
                    }
                }
            }
        }

        private void Keyboard_FontClick(object sender, EventArgs e)
        {
            CommonHelper.InsertBlock(this.txtItemContent, sender, false);
        }

        private void View_ItemClick(object sender, EventArgs e)
        {
            // ItemControl passes its inner Label as sender, so this cast holds for rows built
            // here.
            Label lbl = (Label)sender;
            itemValue = lbl.Text;

            foreach (var item in this.layoutPanel.Controls)
            {
                if (item is ItemControl)
                {
                    ItemControl temp = item as ItemControl;

                    // Every row whose text equals the clicked text is highlighted, so rows sharing
                    // a name light up together.
                    if (temp.ItemValue == itemValue)
                    {
                        temp.BackColor = ColorTranslator.FromHtml("#007CEE");
                    }
                    else
                    {
                        temp.BackColor = Color.Transparent;
                    }
                }
            }

            this.txtItemContent.Text = itemValue;
        }

        private void picInsert_Click(object sender, EventArgs e)
        {
            string newValue = this.txtItemContent.Text.Trim();

            if (newValue.Length == 0)
            {
                return;
            }

            Sys_Dict dict = new Sys_Dict();
            dict.F_Type = _dictType;
            dict.F_Name = newValue;
            bll.Insert(dict);
            // The row is added only when F_Id is non-blank after Insert; an empty trimmed text
            // returns before any write.
            string id = dict.F_Id;

            if(!string.IsNullOrWhiteSpace(id))
            {
                ItemControl temp = new ItemControl();
                temp.Tag = id;
                temp.Parent = this.layoutPanel;
                temp.ItemValue = newValue;
                temp.ItemClick += View_ItemClick;
                this.layoutPanel.Controls.Add(temp);
            }            
        }

        private void picModify_Click(object sender, EventArgs e)
        {
            string newValue = this.txtItemContent.Text.Trim();

            foreach (var item in this.layoutPanel.Controls)
            {
                if (item is ItemControl)
                {
                    ItemControl temp = item as ItemControl;

                    // Each row whose text matches itemValue is updated by its Tag id; the label
                    // and itemValue change only when at least one row is affected.
                    if (temp.ItemValue == itemValue)
                    {
                        Sys_Dict dict = new Sys_Dict();
                        dict.F_Type = _dictType;
                        dict.F_Name = newValue;

                        if (Sys_DictBLL.Instance.Update.Set(x => x.F_Type == dict.F_Type).Set(x => x.F_Name == dict.F_Name).Where(x => x.F_Id == temp.Tag.ToString()).ExecuteAffrows() > 0)
                        {
                            temp.ItemValue = newValue;
                            itemValue = newValue;
                        }
                    }
                }
            }
        }

        private void picDelete_Click(object sender, EventArgs e)
        {
            if(itemValue.Length == 0)
            {
                MessageBox.Show("请选择值");
                return;
            }

            if(MessageBox.Show("确认要删除吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (var item in this.layoutPanel.Controls)
                {
                    if (item is ItemControl)
                    {
                        ItemControl temp = item as ItemControl;

                        if (temp.ItemValue == itemValue)
                        {
                            // The row leaves the panel before the delete runs, whatever row count
                            // the delete returns; clearing itemValue afterwards stops later
                            // same-text rows from matching.
                            layoutPanel.Controls.Remove(temp);
                            this.txtItemContent.Text = string.Empty;

                            Sys_DictBLL.Instance.Delete.Where(x => x.F_Id == temp.Tag.ToString()).ExecuteAffrows();
                            itemValue = string.Empty;
                        }
                    }
                }
            }
        }

        private void picConfirm_Click(object sender, EventArgs e)
        {
            if (ConfirmClick != null)
            {
                // Passes the picture box as sender; with no subscriber, a message box is shown
                // instead.
                ConfirmClick(sender, new EventArgs());
            }
            else
            {
                MessageBox.Show("未赋值");
            }
        }

        private void picClear_Click(object sender, EventArgs e)
        {
            // Clears only the text box; itemValue and the row highlight are left unchanged.
            this.txtItemContent.Text = string.Empty;
        }
    }
}
