// Stand-in for the PagedList package, which the NuGet registry here does not serve:
// only the members that DemoApplication calls, paging an in-memory sequence for real.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PagedList
{
    public interface IPagedList<out T> : IEnumerable<T>
    {
        int PageNumber { get; }
        int PageSize { get; }
        int TotalItemCount { get; }
        int PageCount { get; }
    }

    public class PagedList<T> : IPagedList<T>
    {
        private readonly List<T> _items;

        /// <summary>Page numbers start at 1; a page past the last one is empty.</summary>
        public PagedList(IEnumerable<T> superset, int pageNumber, int pageSize)
        {
            var all = superset.ToList();
            PageNumber = pageNumber;
            PageSize = pageSize;
            TotalItemCount = all.Count;
            PageCount = (TotalItemCount + pageSize - 1) / pageSize;
            _items = all.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList();
        }

        public int PageNumber { get; private set; }
        public int PageSize { get; private set; }
        public int TotalItemCount { get; private set; }
        public int PageCount { get; private set; }

        public IEnumerator<T> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public static class PagedListExtensions
    {
        public static IPagedList<T> ToPagedList<T>(this IEnumerable<T> superset, int pageNumber, int pageSize)
        {
            return new PagedList<T>(superset, pageNumber, pageSize);
        }
    }
}
