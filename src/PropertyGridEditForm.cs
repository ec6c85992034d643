using System;
using System.Windows.Forms;
using Weighing;

/// <summary>
/// The plain record editor of the WeighingMainForm version's small edit windows (CarPlanEditForm,
/// OrderCarDetailForm2): the record's fields in a property grid and a save button that saves it
/// and closes with OK.
/// </summary>
public abstract class PropertyGridEditForm : Form
{
    protected readonly PropertyGrid RecordGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };

    protected PropertyGridEditForm()
    {
        var saveButton = new Button { Text = MultiLanguage.Translate("保存", string.Empty), Dock = DockStyle.Bottom };
        saveButton.Click += SaveButton_Click;
        Controls.Add(RecordGrid);
        Controls.Add(saveButton);
        SkinManager.ApplySkin(this, true, Array.Empty<Control>());
    }

    /// <summary>Saves the record shown in the grid.</summary>
    protected abstract void SaveRecord();

    private void SaveButton_Click(object sender, EventArgs e)
    {
        SaveRecord();
        DialogResult = DialogResult.OK;
        Close();
    }
}
