using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Weighing
{
    /// <summary>
    /// A BindingList that a DataGridView can sort by clicking a column header.
    /// </summary>
    public class BindingCollection<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        public BindingCollection(IEnumerable<T> source) : base(source.ToList())
        {
        }

        protected override bool SupportsSortingCore => true;

        protected override bool IsSortedCore => isSorted;

        protected override PropertyDescriptor SortPropertyCore => sortProperty;

        protected override ListSortDirection SortDirectionCore => sortDirection;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = (List<T>)Items;
            var sorted = direction == ListSortDirection.Ascending
                ? items.OrderBy(x => prop.GetValue(x)).ToList()
                : items.OrderByDescending(x => prop.GetValue(x)).ToList();
            items.Clear();
            items.AddRange(sorted);
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
        }
    }
}
