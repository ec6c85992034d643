/*
 * Maps the FieldDefinitionClass table with explicitly attributed columns. fid is the key and is
 * declared with AutoIncrement=false, so the caller supplies it. Create does nothing, and Modify
 * copies a given key value into fid.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 描述: 字段定义类别实体类
    /// 表名: FieldDefinitionClass
    /// 主键: fid
    /// </summary>
    [Table("FieldDefinitionClass")]
    [PrimaryKey("fid",AutoIncrement=false)]
    [ExplicitColumns]
    public class FieldDefinitionClassEntity : BaseEntity
    {
        private int _fid;
        [Column("fid")]
        public int fid
        {
            get { return _fid; }
            set { _fid = value; }
        }
        private string _Fclassname;
        [Column("Fclassname")]
        public string Fclassname
        {
            get { return _Fclassname; }
            set { _Fclassname = value; }
        }
        /// <summary>
        /// Nullable, so an absent order value stays null rather than becoming 0.
        /// </summary>
        private int? _forderid;
        [Column("forderid")]
        public int? forderid
        {
            get { return _forderid; }
            set { _forderid = value; }
        }
        private string _fname;
        [Column("fname")]
        public string fname
        {
            get { return _fname; }
            set { _fname = value; }
        }
        private string _fmemo;
        [Column("fmemo")]
        public string fmemo
        {
            get { return _fmemo; }
            set { _fmemo = value; }
        }



        public override void Create()
        {
        }
        public override void Modify(object keyValue)
        {
            // The dynamic cast converts at run time: a boxed int 5 sets fid to 5, while a boxed
            // long, a string or null throws instead of converting.
            this.fid = (dynamic)keyValue;
        }

    }
}
