/*
 * Maps the RechangeInfo table with ID as its key and with ExplicitColumns set. Each property is
 * bound to a same-named column through a Column attribute. Besides the customer number, name and
 * amount, the class carries seven free-text Memo columns. Create does nothing, and Modify copies a
 * key value into ID.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 充值信息
    /// </summary>
    [Table("RechangeInfo")]
    [PrimaryKey("ID")]
    [ExplicitColumns]
    public class RechangeInfoEntity : BaseEntity
    {
        /// <summary>
        /// This is the key column, and unlike FieldDefinitionClassEntity, no AutoIncrement=false is
        /// given for it here.
        /// </summary>
        private int _ID;
        private string _CustNumber;
        private string _CustName;
        /// <summary>
        /// Nullable, so a missing amount stays null and is distinct from an amount of 0.
        /// </summary>
        private decimal? _CurrentAmount;
        /// <summary>
        /// Memo1 to Memo7 are unconstrained strings, and nothing in this class gives any of them a
        /// fixed meaning.
        /// </summary>
        private string _Memo1;
        private string _Memo2;
        private string _Memo3;
        private string _Memo4;
        private string _Memo5;
        private string _Memo6;
        private string _Memo7;

        /// <summary>
        /// 流水号
        /// </summary>
        [Column("ID")]
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        /// <summary>
        /// 客户号码
        /// </summary>
        [Column("CustNumber")]
        public string CustNumber
        {
            set { _CustNumber = value; }
            get { return _CustNumber; }
        }
        /// <summary>
        /// 客户姓名
        /// </summary>
        [Column("CustName")]
        public string CustName
        {
            set { _CustName = value; }
            get { return _CustName; }
        }
        /// <summary>
        /// 充值金额
        /// </summary>
        [Column("CurrentAmount")]
        public decimal? CurrentAmount
        {
            set { _CurrentAmount = value; }
            get { return _CurrentAmount; }
        }
        /// <summary>
        /// 扩展字段1
        /// </summary>
        [Column("Memo1")]
        public string Memo1
        {
            set { _Memo1 = value; }
            get { return _Memo1; }
        }
        /// <summary>
        /// 扩展字段2
        /// </summary>
        [Column("Memo2")]
        public string Memo2
        {
            set { _Memo2 = value; }
            get { return _Memo2; }
        }
        /// <summary>
        /// 扩展字段3
        /// </summary>
        [Column("Memo3")]
        public string Memo3
        {
            set { _Memo3 = value; }
            get { return _Memo3; }
        }
        /// <summary>
        /// 扩展字段4
        /// </summary>
        [Column("Memo4")]
        public string Memo4
        {
            set { _Memo4 = value; }
            get { return _Memo4; }
        }
        /// <summary>
        /// 扩展字段5
        /// </summary>
        [Column("Memo5")]
        public string Memo5
        {
            set { _Memo5 = value; }
            get { return _Memo5; }
        }
        /// <summary>
        /// 扩展字段6
        /// </summary>
        [Column("Memo6")]
        public string Memo6
        {
            set { _Memo6 = value; }
            get { return _Memo6; }
        }

        /// <summary>
        /// 扩展字段7
        /// </summary>
        [Column("Memo7")]
        public string Memo7
        {
            set { _Memo7 = value; }
            get { return _Memo7; }
        }

        /// <summary>
        /// This override is empty, so creating a record sets no defaults and ID and the other
        /// fields keep their type defaults (0 and null).
        /// </summary>
        public override void Create()
        {
        }
        public override void Modify(object keyValue)
        {
            // The value is converted at run time through dynamic: a boxed int 12 sets ID to 12,
            // while a boxed long, a string such as "12", or null throws rather than converting.
            this.ID = (dynamic)keyValue;
        }

    }
}
