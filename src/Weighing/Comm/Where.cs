using System.Collections.Generic;

namespace Weighing.Comm
{
    /// <summary>
    /// One query condition of DBService.SearchSql: Logic joins it to the conditions before it,
    /// Field Operator Value is the test, and Rules holds nested conditions (grouped in brackets).
    /// </summary>
    public class Where
    {
        public LogicEnum Logic { get; set; }

        public string Field { get; set; }

        public OperatorEnum Operator { get; set; }

        public object Value { get; set; }

        public List<Where> Rules { get; set; }
    }
}
