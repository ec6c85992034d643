using System;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 装车计划：计划使用后的后续处理（后台线程调用）
    /// </summary>
    public partial class car_planBLL
    {
        /// <summary>
        /// 计划下发回调。平台回调在 DownloadData.CarPlanCallback，这里只记下已保存的计划号。
        /// </summary>
        private void CarPlanCallback(string planId)
        {
            LogHelper.Trace("计划下发已保存，计划号:" + planId);
        }

        /// <summary>
        /// 计划状态更新后，写回该计划的已使用次数
        /// </summary>
        private void ThreadConfig(car_planEntity plan, int useNum)
        {
            updatePlan(plan.id, useNum);
        }

        /// <summary>
        /// 一车一计划：把该计划置为已使用
        /// </summary>
        private void SetCarPlanIsUsed(string planId)
        {
            try
            {
                db.Execute("UPDATE car_plan SET status=@0, is_used=1 WHERE id=@1", PlanStatus.used, planId);
            }
            catch (Exception ex)
            {
                LogHelper.Error("计划置为已使用异常", ex);
            }
        }

        /// <summary>
        /// 写回计划的已使用次数 usedNumber
        /// </summary>
        private void updatePlan(string planId, int useNum)
        {
            try
            {
                db.Execute("UPDATE car_plan SET usedNumber=@0 WHERE id=@1", useNum, planId);
            }
            catch (Exception ex)
            {
                LogHelper.Error("更新计划已使用次数异常", ex);
            }
        }
    }
}
