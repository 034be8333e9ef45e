// Part of the UltraGrid stand-in (see UltraGrid.cs), written from this project's calls only: the list
// the stand-in's DataGridView is bound to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The rows of a DataView in an order of their own, as the grid shows them: set when bound and by a
    /// sort, kept while rows are edited (a sorted DataView would move an edited row at once). Rows the
    /// view gains come last; edits, additions and deletions are passed on.
    /// </summary>
    internal class GridRows : IBindingList, ITypedList
    {
        private readonly DataView view;
        private List<DataRowView> rows;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        public event ListChangedEventHandler ListChanged;

        internal GridRows(DataView view)
        {
            this.view = view;
            rows = view.Cast<DataRowView>().ToList();
            view.ListChanged += View_ListChanged;
        }

        internal void Detach() { view.ListChanged -= View_ListChanged; }

        private int IndexOf(DataRow row) { return rows.FindIndex(r => r.Row == row); }

        private void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            int index = -1;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < view.Count)
                index = IndexOf(view[e.NewIndex].Row);
            else if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex >= 0 && e.NewIndex < view.Count && IndexOf(view[e.NewIndex].Row) < 0)
            {
                rows.Add(view[e.NewIndex]);
                index = rows.Count - 1;
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                HashSet<DataRow> present = new HashSet<DataRow>(view.Cast<DataRowView>().Select(r => r.Row));
                index = rows.FindIndex(r => !present.Contains(r.Row));
                if (index >= 0)
                    rows.RemoveAt(index);
            }
            if (index >= 0)
            {
                OnListChanged(new ListChangedEventArgs(e.ListChangedType, index));
                return;
            }
            // Anything else: the rows still there keep their order, the view's new ones follow.
            Dictionary<DataRow, DataRowView> current = view.Cast<DataRowView>().ToDictionary(r => r.Row);
            List<DataRowView> next = new List<DataRowView>();
            foreach (DataRowView row in rows)
                if (current.ContainsKey(row.Row))
                {
                    next.Add(current[row.Row]);
                    current.Remove(row.Row);
                }
            next.AddRange(view.Cast<DataRowView>().Where(r => current.ContainsKey(r.Row)));
            rows = next;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private void OnListChanged(ListChangedEventArgs e)
        {
            if (ListChanged != null)
                ListChanged(this, e);
        }

        /// <summary>Orders the rows once by the property (empty values first); a later edit moves none.</summary>
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            sortProperty = property;
            sortDirection = direction;
            IComparer<object> comparer = Comparer<object>.Create(Compare);
            rows = direction == ListSortDirection.Ascending
                ? rows.OrderBy(r => property.GetValue(r), comparer).ToList()
                : rows.OrderByDescending(r => property.GetValue(r), comparer).ToList();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private static int Compare(object a, object b)
        {
            bool aEmpty = a == null || a == DBNull.Value, bEmpty = b == null || b == DBNull.Value;
            if (aEmpty || bEmpty)
                return aEmpty == bEmpty ? 0 : aEmpty ? -1 : 1;
            return Comparer.Default.Compare(a, b);
        }

        public void RemoveSort() { sortProperty = null; }
        public bool IsSorted { get { return sortProperty != null; } }
        public PropertyDescriptor SortProperty { get { return sortProperty; } }
        public ListSortDirection SortDirection { get { return sortDirection; } }
        public bool SupportsSorting { get { return true; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return false; } }
        public bool AllowNew { get { return false; } }
        public bool AllowEdit { get { return true; } }
        public bool AllowRemove { get { return view.AllowDelete; } }
        public object AddNew() { throw new NotSupportedException(); }
        // No searching (SupportsSearching is false), so there is nothing to index.
        public void AddIndex(PropertyDescriptor property) { }
        public void RemoveIndex(PropertyDescriptor property) { }
        public int Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) { return ((ITypedList)view).GetItemProperties(listAccessors); }
        public string GetListName(PropertyDescriptor[] listAccessors) { return ((ITypedList)view).GetListName(listAccessors); }

        public object this[int index] { get { return rows[index]; } set { throw new NotSupportedException(); } }
        public int Count { get { return rows.Count; } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
        public int Add(object value) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }
        public bool Contains(object value) { return rows.Contains(value as DataRowView); }
        public int IndexOf(object value) { return rows.IndexOf(value as DataRowView); }
        public void Insert(int index, object value) { throw new NotSupportedException(); }
        public void Remove(object value) { RemoveAt(IndexOf(value)); }
        /// <summary>Deletes the row from the data; the view's ItemDeleted then takes it out here.</summary>
        public void RemoveAt(int index) { rows[index].Delete(); }
        public void CopyTo(Array array, int index) { ((ICollection)rows).CopyTo(array, index); }
        public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
    }
}
