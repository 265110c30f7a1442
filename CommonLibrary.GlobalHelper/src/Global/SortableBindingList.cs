using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CommonLibrary.GlobalHelper.Global
{
    /// <summary>
    /// A binding list that a grid can sort by a column header. Sorting reorders the wrapped list
    /// itself, so a grid row index stays the index of the same item in that list.
    /// </summary>
    /// <typeparam name="T">Item type</typeparam>
    public class SortableBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// Whether the list is sorted
        /// </summary>
        private bool isSorted;

        /// <summary>
        /// Property the list is sorted by
        /// </summary>
        private PropertyDescriptor sortProperty;

        /// <summary>
        /// Direction of the sort
        /// </summary>
        private ListSortDirection sortDirection;

        /// <summary>
        /// Initializes a new instance of the <see cref="SortableBindingList{T}"/> class over a new
        /// empty list.
        /// </summary>
        public SortableBindingList()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SortableBindingList{T}"/> class that wraps
        /// the given list.
        /// </summary>
        /// <param name="list">The list to wrap and sort</param>
        public SortableBindingList(List<T> list) : base(list)
        {
        }

        /// <inheritdoc/>
        protected override bool SupportsSortingCore => true;

        /// <inheritdoc/>
        protected override bool IsSortedCore => this.isSorted;

        /// <inheritdoc/>
        protected override PropertyDescriptor SortPropertyCore => this.sortProperty;

        /// <inheritdoc/>
        protected override ListSortDirection SortDirectionCore => this.sortDirection;

        /// <summary>
        /// Sorts the wrapped list in place by the property's values (stable; null first; values
        /// that are not IComparable by their text).
        /// </summary>
        /// <param name="prop">Property to sort by</param>
        /// <param name="direction">Sort direction</param>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var comparer = Comparer<object>.Create((x, y) =>
                x == null ? (y == null ? 0 : -1) : y == null ? 1 :
                x is System.IComparable c && x.GetType() == y.GetType() ? c.CompareTo(y) : string.CompareOrdinal(x.ToString(), y.ToString()));
            var sorted = direction == ListSortDirection.Ascending
                ? this.Items.OrderBy(item => prop.GetValue(item), comparer).ToList()
                : this.Items.OrderByDescending(item => prop.GetValue(item), comparer).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                this.Items[i] = sorted[i];
            }

            this.sortProperty = prop;
            this.sortDirection = direction;
            this.isSorted = true;
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <inheritdoc/>
        protected override void RemoveSortCore()
        {
            this.isSorted = false;
            this.sortProperty = null;
        }
    }
}
