/*
 * Orders FileInfo objects for non-generic sorts that take an IComparer, by name, by extension or
 * by creation time. The sort key and direction are fixed at construction. The integer value of the
 * order option multiplies each comparison result, so that value decides the direction. A cast
 * failure or an option not handled here yields 0, which treats the two items as equal.
 */
namespace Weighing
{
    using System;
    using System.Collections;
    using System.IO;

    public class SortFile : IComparer
    {
        private SortOption sortOption;
        private OrderOption orderOption;

        public SortFile(SortOption so)
        {
            this.sortOption = so;
            // Without an explicit direction, UP is used.
            this.orderOption = OrderOption.UP;
        }

        public SortFile(SortOption so, OrderOption oo)
        {
            this.sortOption = so;
            this.orderOption = oo;
        }

        /// <summary>
        /// Casting throws for any argument that is not a FileInfo, and the empty catch turns that
        /// into 0. Name and extension comparisons ignore case.
        /// </summary>
        int IComparer.Compare(object b, object c)
        {
            try
            {
                FileInfo info = (FileInfo) b;
                FileInfo info2 = (FileInfo) c;
                switch (this.sortOption)
                {
                    case SortOption.FileName:
                        return (((int) this.orderOption) * string.Compare(info.Name, info2.Name, true));

                    case SortOption.Extension:
                        return (((int) this.orderOption) * string.Compare(System.IO.Path.GetExtension(info.Name), System.IO.Path.GetExtension(info2.Name), true));

                    case SortOption.CreationTime:
                        return (((int) this.orderOption) * DateTime.Compare(info.CreationTime, info2.CreationTime));
                }
            }
            catch
            {
            }
            return 0;
        }
    }
}
