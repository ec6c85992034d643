/*
 * Maps one row of the CustGoodsInfo table, a customer-specific goods entry, onto this class. The
 * ExplicitColumns marker means only properties carrying a ColumnAttribute take part in the
 * mapping. Columns are the generic strings Field1 to Field14 plus ID, GoodsPriceNo and
 * SyncVersion, and only Field1 to Field6 are given meanings in their comments. Create does
 * nothing, while Modify copies the supplied key into ID.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 客户商品表
    /// </summary>
    [TableAttribute("CustGoodsInfo")]
    [PrimaryKey("ID")]
    [ExplicitColumns]
    public class CustGoodsInfoEntity : BaseEntity
    {
        #region 模型
        private int _id;
        private string _field1;
        private string _field2;
        private string _field3;
        private string _field4;
        private string _field5;
        private string _field6;
        private string _field7;
        private string _field8;
        private string _field9;
        private string _field10;
        private string _field11;
        private string _field12;
        private string _field13;
        private string _field14;
        private string _goodsPriceNo;
        private string _syncVersion;

        #endregion

        #region 构造函数
        public CustGoodsInfoEntity()
        {

        }
        #endregion

        #region 属性

        /// <summary>
        /// This is the key column. The PrimaryKey attribute here gives no AutoIncrement setting,
        /// unlike ControlProcessEntity, which sets it to false explicitly.
        /// </summary>
        [ColumnAttribute("ID")]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 客户编码
        /// </summary>
        [ColumnAttribute("Field1")]
        public string Field1
        {
            get { return _field1; }
            set { _field1 = value; }
        }

        /// <summary>
        ///客户名称
        /// </summary>
        [ColumnAttribute("Field2")]
        public string Field2
        {
            get { return _field2; }
            set { _field2 = value; }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        [ColumnAttribute("Field3")]
        public string Field3
        {
            get { return _field3; }
            set { _field3 = value; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        [ColumnAttribute("Field4")]
        public string Field4
        {
            get { return _field4; }
            set { _field4 = value; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        [ColumnAttribute("Field5")]
        public string Field5
        {
            // The price is held as a string. CustGoodsModel types the price as decimal, so moving
            // a row into that model requires parsing, and a blank or malformed value will not
            // convert.
            get { return _field5; }
            set { _field5 = value; }
        }

        /// <summary>
        ///生效日期
        /// </summary>
        [ColumnAttribute("Field6")]
        public string Field6
        {
            // The effective date is also a string, while CustGoodsModel.EffectTime is a DateTime.
            // It has to be parsed the same way, with the same failure on blank or malformed text.
            get { return _field6; }
            set { _field6 = value; }
        }

        /// <summary>
        /// Field7 to Field14 carry no documented meaning but are mapped columns all the same.
        /// Changing the text in their ColumnAttribute detaches the property from its table column.
        /// </summary>
        [ColumnAttribute("Field7")]
        public string Field7
        {
            get { return _field7; }
            set { _field7 = value; }
        }

        [ColumnAttribute("Field8")]
        public string Field8
        {
            get { return _field8; }
            set { _field8 = value; }
        }

        [ColumnAttribute("Field9")]
        public string Field9
        {
            get { return _field9; }
            set { _field9 = value; }
        }

        [ColumnAttribute("Field10")]
        public string Field10
        {
            get { return _field10; }
            set { _field10 = value; }
        }

        [ColumnAttribute("Field11")]
        public string Field11
        {
            get { return _field11; }
            set { _field11 = value; }
        }

        [ColumnAttribute("Field12")]
        public string Field12
        {
            get { return _field12; }
            set { _field12 = value; }
        }

        [ColumnAttribute("Field13")]
        public string Field13
        {
            get { return _field13; }
            set { _field13 = value; }
        }

        [ColumnAttribute("Field14")]
        public string Field14
        {
            get { return _field14; }
            set { _field14 = value; }
        }

        /// <summary>
        /// 价格单号
        /// </summary>
        [ColumnAttribute("GoodsPriceNo")]
        public string GoodsPriceNo
        {
            get { return _goodsPriceNo; }
            set { _goodsPriceNo = value; }
        }

        /// <summary>
        /// 客户商品版本
        /// </summary>
        [ColumnAttribute("SyncVersion")]
        public string SyncVersion
        {
            get { return _syncVersion; }
            set { _syncVersion = value; }
        }

        #endregion

        /// <summary>
        /// Sets nothing for a new row, so ID stays 0 and every string stays null until assigned.
        /// </summary>
        public override void Create()
        {

        }

        /// <summary>
        /// The dynamic key is converted to int at run time under the usual implicit-conversion
        /// rules. Modify(12) sets ID to 12, but a string such as "12" or a long has no implicit
        /// conversion to int and throws a RuntimeBinderException.
        /// </summary>
        public override void Modify(dynamic keyValue)
        {
            ID = keyValue;
        }

    }
}
