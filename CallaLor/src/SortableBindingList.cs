using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CallaLor
{
    /// <summary>
    /// A BindingList that sorts its items by a property, so that a click on a grid column header
    /// orders the rows by that column. The items themselves are reordered, so index i of the list
    /// stays row i of the grid.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> sorted = direction == ListSortDirection.Ascending
                ? Items.OrderBy(item => prop.GetValue(item)).ToList()
                : Items.OrderByDescending(item => prop.GetValue(item)).ToList();

            Items.Clear();
            foreach (T item in sorted)
            {
                Items.Add(item);
            }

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
