using Weighing.BLL;
using Weighing.Entity;

/// <summary>
/// The car plan editor that CarPlanQueryForm opens: the fields of one car plan (car_plan, through
/// car_planBLL as the query form reads it) in a property grid, saved with the save button. Plan id
/// 0 is a new plan.
/// </summary>
public sealed class CarPlanEditForm : PropertyGridEditForm
{
    private car_planEntity plan = new car_planEntity();
    private int planId;

    public CarPlanEditForm()
    {
        Size = new System.Drawing.Size(480, 560);
    }

    /// <summary>Loads the plan to edit; 0 starts a new one.</summary>
    public void SetPlanId(int id)
    {
        planId = id;
        plan = id == 0 ? new car_planEntity() : car_planBLL.Instance.GetModel(id.ToString()) ?? new car_planEntity();
        RecordGrid.SelectedObject = plan;
    }

    protected override void SaveRecord()
    {
        car_planBLL.Instance.Save(plan, planId == 0 ? null : planId.ToString());
    }
}
