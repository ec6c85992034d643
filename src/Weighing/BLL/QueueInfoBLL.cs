/*
 * Looks up queue rows by car number or by plan ID, returning only rows with PoundType 1 and Status
 * 0.
 */
using System.Linq;

namespace Weighing.BLL
{
    public class QueueInfoBLL:DataDB<Entity.QueueInfoEntity>
    {
        public QueueInfoBLL() { }
        /// <summary>
        /// Each access calls Instance&lt;QueueInfoBLL&gt;.Create(), which is why the constructor is
        /// public.
        /// </summary>
        public static QueueInfoBLL Instance { get { return Instance<QueueInfoBLL>.Create(); } }

        /// <summary>
        /// 根据车牌号码获取一条计划信息
        /// </summary>
        public Entity.QueueInfoEntity GetQueueInfoByCarNumber(string carNumber)
        {
            Entity.QueueInfoEntity result = null;
            // A null, empty or whitespace car number returns null without querying.
            if (!string.IsNullOrWhiteSpace(carNumber))
            {
                // {1} interpolates the literal 1, so PoundType is fixed; the car number is bound
                // as parameter @0.
                string sql = $"select * from {TableName} where PoundType = {1} and Status = 0 and CarNumber = @0";
                result = db.FirstOrDefault<Entity.QueueInfoEntity>(sql, carNumber);
            }
            return result;
        }

        /// <summary>
        /// 根据计划ID获取一条计划信息
        /// </summary>
        public Entity.QueueInfoEntity GetQueueInfoByPlanID(string planID)
        {
            Entity.QueueInfoEntity result = null;
            // Same guard and filters as the car number lookup, matched on CarPlanId instead.
            if (!string.IsNullOrWhiteSpace(planID))
            {
                string sql = $"select * from {TableName} where PoundType = {1} and Status = 0 and CarPlanId = @0";
                result = db.FirstOrDefault<Entity.QueueInfoEntity>(sql, planID);
            }
            return result;
        }
    }
}
