using System;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

/// <summary>
/// The car plan editor that CarPlanQueryForm opens: the fields of one car plan (car_plan, through
/// car_planBLL as the query form reads it) in a property grid, saved with the save button. Plan id
/// 0 is a new plan.
/// </summary>
public sealed class CarPlanEditForm : Form
{
    private readonly PropertyGrid planGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
    private car_planEntity plan = new car_planEntity();
    private int planId;

    public CarPlanEditForm()
    {
        Size = new System.Drawing.Size(480, 560);
        var saveButton = new Button { Text = MultiLanguage.Translate("保存", string.Empty), Dock = DockStyle.Bottom };
        saveButton.Click += SaveButton_Click;
        Controls.Add(planGrid);
        Controls.Add(saveButton);
        SkinManager.ApplySkin(this, true, Array.Empty<Control>());
    }

    /// <summary>Loads the plan to edit; 0 starts a new one.</summary>
    public void SetPlanId(int id)
    {
        planId = id;
        plan = id == 0 ? new car_planEntity() : car_planBLL.Instance.GetModel(id.ToString()) ?? new car_planEntity();
        planGrid.SelectedObject = plan;
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        car_planBLL.Instance.Save(plan, planId == 0 ? null : planId.ToString());
        DialogResult = DialogResult.OK;
        Close();
    }
}
