/*
 * Holds one page of query results together with the paging figures that describe it; it only
 * stores values, so TotalPages and the other figures are whatever the caller sets.
 */
using System.Collections.Generic;
namespace Weighing
{
    public class Page<T> where T : new()
    {
        private long _currentPage;
        private long _totalPages;
        private long _totalItems;
        private long _itemsPerPage;
        private List<T> _items;

        /// <summary>
        /// Untyped slot carried alongside the page; nothing in this class reads it.
        /// </summary>
        private object _context;
        public Page()
        {
        }
        public long CurrentPage { get => _currentPage; set => _currentPage = value; }
        public long TotalPages { get => _totalPages; set => _totalPages = value; }
        public long TotalItems { get => _totalItems; set => _totalItems = value; }
        public long ItemsPerPage { get => _itemsPerPage; set => _itemsPerPage = value; }
        public List<T> Items { get => _items; set => _items = value; }
        public object Context { get => _context; set => _context = value; }
    }
}
