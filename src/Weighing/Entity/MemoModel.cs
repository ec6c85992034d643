/*
 * Entity derived from BaseEntity with forty free-text string slots, memo1 through memo40. The
 * first thirty each carry a Column attribute naming the matching column, and the last ten carry
 * none. Every slot is a plain auto-property that starts as null and is never validated or
 * converted. The class has no array or indexer over the slots, so code reaches each one by its own
 * property name.
 */
using System;
namespace Weighing.Entity
{
    public class MemoModel:BaseEntity
    {
        /// <summary>
        /// Each Column argument repeats its property name exactly. Renaming a property therefore
        /// leaves its column name unchanged, while editing the attribute string changes the column
        /// without touching callers.
        /// </summary>
        [Weighing.Comm.Column("memo1")]
        public String memo1 { get; set; }

        [Weighing.Comm.Column("memo2")]
        public String memo2 { get; set; }
         [Weighing.Comm.Column("memo3")]
        public String memo3 { get; set; }

        [Weighing.Comm.Column("memo4")]
        public String memo4 { get; set; }

        [Weighing.Comm.Column("memo5")]
        public String memo5 { get; set; }

        [Weighing.Comm.Column("memo6")]
        public String memo6 { get; set; }

        [Weighing.Comm.Column("memo7")]
        public String memo7 { get; set; }

        [Weighing.Comm.Column("memo8")]
        public String memo8 { get; set; }

        [Weighing.Comm.Column("memo9")]
        public String memo9 { get; set; }

        [Weighing.Comm.Column("memo10")]
        public String memo10 { get; set; }

        [Weighing.Comm.Column("memo11")]
        public String memo11 { get; set; }

        [Weighing.Comm.Column("memo12")]
        public String memo12 { get; set; }

        [Weighing.Comm.Column("memo13")]
        public String memo13 { get; set; }

        [Weighing.Comm.Column("memo14")]
        public String memo14 { get; set; }

        [Weighing.Comm.Column("memo15")]
        public String memo15 { get; set; }

        [Weighing.Comm.Column("memo16")]
        public String memo16 { get; set; }

        [Weighing.Comm.Column("memo17")]
        public String memo17 { get; set; }

        [Weighing.Comm.Column("memo18")]
        public String memo18 { get; set; }

        [Weighing.Comm.Column("memo19")]
        public String memo19 { get; set; }

        [Weighing.Comm.Column("memo20")]
        public String memo20 { get; set; }

        [Weighing.Comm.Column("memo21")]
        public String memo21 { get; set; }

        [Weighing.Comm.Column("memo22")]
        public String memo22 { get; set; }

        [Weighing.Comm.Column("memo23")]
        public String memo23 { get; set; }

        [Weighing.Comm.Column("memo24")]
        public String memo24 { get; set; }

        [Weighing.Comm.Column("memo25")]
        public String memo25 { get; set; }

        [Weighing.Comm.Column("memo26")]
        public String memo26 { get; set; }

        [Weighing.Comm.Column("memo27")]
        public String memo27 { get; set; }

        [Weighing.Comm.Column("memo28")]
        public String memo28 { get; set; }

        [Weighing.Comm.Column("memo29")]
        public String memo29 { get; set; }

        [Weighing.Comm.Column("memo30")]
        public String memo30 { get; set; }
        /// <summary>
        /// From here to memo40 the properties have no Column attribute, unlike memo1 to memo30, so
        /// nothing in this class gives them a column name.
        /// </summary>
        public String memo31 {get;set;}
        public String memo32 {get;set;}
        public String memo33 {get;set;}
        public String memo34 {get;set;}
        public String memo35 {get;set;}
        public String memo36 {get;set;}
        public String memo37 {get;set;}
        public String memo38 {get;set;}
        public String memo39 {get;set;}
        /// <summary>
        /// memo40 is the last slot. A further one means a new property written by hand, plus a
        /// Column attribute if it should match memo1 to memo30.
        /// </summary>
        public String memo40 {get;set;}
    }
}
