namespace Weighing.Entity
{
    /// <summary>
    /// One control's share of a split-goods row: Id is the row, Type says which part the control
    /// holds (goods name, spec, project code or weight); GoodsSplitForm groups these by Id back into
    /// GoodsModel lines.
    /// </summary>
    public class GroupModel
    {
        public string Id { get; set; }

        public string Type { get; set; }

        public string GoodsId { get; set; }

        public string GoodsName { get; set; }

        public string SpecName { get; set; }

        public string Wbs { get; set; }

        public double Weight { get; set; }
    }
}
