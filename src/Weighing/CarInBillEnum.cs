namespace Weighing
{
    /// <summary>
    /// When a field formula applies (FieldDefinitionEntity.FormulaLimit holds the member name):
    /// only when the vehicle is invoiced, or only on the weighing ticket.
    /// </summary>
    public enum CarInBillEnum
    {
        仅开票,
        仅磅单
    }
}
