namespace Weighing
{
    /// <summary>
    /// car_plan.status values, as the plan SQL in car_planBLL writes them ('ready', 'used', ...).
    /// </summary>
    public static class PlanStatus
    {
        public const string ready = "ready";
        public const string audit = "audit";
        public const string modified = "modified";
        public const string used = "used";
        public const string close = "close";
    }
}
