using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    /// <summary>
    /// Same columns as PresetInfoEntity, stored in their own table.
    /// </summary>
    [Table(Name = "PresetInfo10")]
    public class PresetInfo10Entity : PresetInfoEntity
    {
        public PresetInfo10Entity() : base()
        {
        }

        /// <summary>
        /// The card's number, as issuing and settling match it (Field1: SettlementRecord finds the
        /// live row by it, and the weighing record's card_id holds it); not a column.
        /// </summary>
        [Column(IsIgnore = true)]
        public string card_num
        {
            get => Field1;
            set => Field1 = value;
        }

        /// <summary>
        /// The business number the card was issued for (Field13, the key a returned card's row is
        /// replaced by), as order_info.business_no is asked for it; not a column.
        /// </summary>
        [Column(IsIgnore = true)]
        public string card_id
        {
            get => Field13;
            set => Field13 = value;
        }
    }
}
