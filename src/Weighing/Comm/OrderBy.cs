/*
 * Holds a sort request, a field name and an OrderEnum direction, with no checks on either value.
 */
namespace Weighing.Comm
{
    public class OrderBy
    {
        private string _Field;

        public string Field
        {
            get { return _Field; }
            set { _Field = value; }
        }

        private OrderEnum _Sort;

        public OrderEnum Sort
        {
            get { return _Sort; }
            set { _Sort = value; }
        }
    }
}
