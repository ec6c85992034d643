/*
 * Maps the FunctionButton table: a button name keyed by a string Id, together with who last
 * updated it and when.
 */
using FreeSql.DataAnnotations;

namespace SydaDor.Entity
{
    [Table(Name = "FunctionButton")]
    public class FunctionButton
    {
        private string _Id;
        private string _ButtonName;
        private string _Updator;
        private System.DateTime _UpdateTime;

        /// <summary>
        /// Id is limited to 50 characters and is not an identity column, so the caller must assign
        /// it before insert.
        /// </summary>
        [Column(IsIdentity = false, IsPrimary = true, StringLength = 50)]
        public string Id { get => _Id; set => _Id = value; }
        public string ButtonName { get => _ButtonName; set => _ButtonName = value; }
        public string Updator { get => _Updator; set => _Updator = value; }
        public System.DateTime UpdateTime { get => _UpdateTime; set => _UpdateTime = value; }
    }
}
