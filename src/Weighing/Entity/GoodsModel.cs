namespace Weighing.Entity
{
    /// <summary>
    /// 合单/拆单中的一行货品
    /// </summary>
    public class GoodsModel
    {
        public string sn { get; set; }

        public string name { get; set; }

        public string spec { get; set; }

        public string cardId { get; set; }

        public string netWeight { get; set; }

        public string memo19 { get; set; }

        public string GoodsId { get; set; }

        public string GoodsName { get; set; }

        public string SpecName { get; set; }

        public string Wbs { get; set; }

        public string WbsId { get; set; }

        public double Weight { get; set; }
    }
}
