using System.Data;
using System.Linq;
using System.Windows.Forms;

using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public partial class FieldSettingsForm : Form
{
    public FieldSettingsForm()
    {
        //
        // The InitializeComponent() call is required for Windows Forms designer support.
        //
        InitializeComponent();
        SkinManager.ApplySkin(this, true);
        btnOK.Text = MultiLanguage.Translate("确定", string.Empty);
        btnCancel.Text = MultiLanguage.Translate("取消", string.Empty);

        DataGridViewExt.ShowRowNumberInHeader(dgView);
        FormExt.EscapeToQuit(this);
    }

    /// <summary>
    /// Fills one grid row per displayed field, then preselects its totalling option from the stored
    /// SumOptions index.
    /// </summary>
    void DataGridViewFormLoad(object sender, System.EventArgs e)
    {
        dgView.Rows.Clear();
        string[] fieldsNames
            = ShowFieldsViewBLL.Instance.GetShowFieldList()
                .Select(static x => x.FieldsName).ToArray();

        // Rows are added before reading row 0, so the combo column's item list is taken from an
        // existing cell.
        _ = dgView.Rows.Add(fieldsNames.Length);

        DataGridViewComboBoxCell cbo
            = dgView.Rows[0].Cells[@"SumCof"] as DataGridViewComboBoxCell;

        System.Collections.Generic.List<string> sumOptions
            = new System.Collections.Generic.List<string>();

        if (cbo != null || cbo.Items.Count > 0)
        {
            sumOptions = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<string>(cbo.Items));
        }


        if (fieldsNames != null && fieldsNames.Length > 0)
        {
            string[] fieldNotes
                = fieldsNames.Select(static x
                    => ShowFieldsViewBLL.Instance.ConvertFieldName(x))
                        .ToArray();
            for (int i = 0; i < fieldsNames.Length; i++)
            {
                _ = dgView.Rows[i].Cells["FieldName"].Value = fieldsNames[i];
                _ = dgView.Rows[i].Cells["FeildNote"].Value = fieldNotes[i];


                // The stored index is used only when the field has an entry and the index is below
                // the number of combo items.
                if (ShowFieldsViewBLL.Instance.SumOptions.Keys.Contains(fieldsNames[i])
                    && ShowFieldsViewBLL.Instance.SumOptions[fieldsNames[i]] < sumOptions.Count
                        && ShowFieldsViewBLL.Instance.SumOptions[fieldsNames[i]]
                            >= -1)
                {
                    _ = dgView.Rows[i].Cells["SumCof"].Value
                        = sumOptions[ShowFieldsViewBLL.Instance.SumOptions[fieldsNames[i]]];
                }
            }
        }
    }
    void BtnCancelClick(object sender, System.EventArgs e)
    {
        Close();
    }

    void BtnOKClick(object sender, System.EventArgs e)
    {
        SaveOption();
        Close();
    }

    /// <summary>
    /// Stores the chosen options as "FieldName:index" pairs joined by ";", for example
    /// "NetWeight:2;Tare:1".
    /// </summary>
    void SaveOption()
    {

        if (dgView.Rows.Count < 1)
        {
            return;
        }

        DataGridViewComboBoxCell cbo
            = dgView.Rows[0].Cells["SumCof"] as DataGridViewComboBoxCell;


        if (cbo == null || cbo.Items.Count < 1)
        {
            return;
        }
        System.Collections.Generic.List<string> sumOptions
            = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<string>(cbo.Items));
        System.Collections.Generic.List<string> assembler
            = new System.Collections.Generic.List<string>();

        for (int i = 0; i < dgView.Rows.Count; i++)
        {
            cbo = dgView.Rows[i].Cells["SumCof"] as DataGridViewComboBoxCell;

            int index = sumOptions.IndexOf(cbo.FormattedValue.ToString());
            // Index 0 is the blank first item, so fields with no totalling choice are left out of
            // the saved string.
            if (index > 0)
            { /*从1开始*/
                System.Collections.Generic.List<string> ss0 = assembler;
                ss0.Add(string.Format(@"{0}:{1}",
                    dgView.Rows[i].Cells["FieldName"].FormattedValue, index));
            }
        }


        OptionsHelper.Options.GridSumOption = string.Join(@";", assembler);
        OptionsHelper.Options.SaveOption(o => o.GridSumOption);
    }
}
