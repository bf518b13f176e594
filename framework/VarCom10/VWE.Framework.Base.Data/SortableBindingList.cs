/*
 * A BindingList that sorts itself. ApplySortCore compares a property's values, rewrites the inner
 * list in order, records the property and direction and raises one Reset. A bound grid then
 * redraws everything. ApplySort looks the property up by name first, and RemoveSortCore only
 * clears the recorded sort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace VWE.Framework.Base.Data
{
	/// <summary>
	/// A binding list a DBGrid shows that sorts itself by a property when the user clicks a column header.
	/// </summary>
	public class SortableBindingList<T> : BindingList<T>, IDisposable
	{
		private bool mSorted;
		private ListSortDirection mSortDirection;
		private PropertyDescriptor mSortProperty;

		public SortableBindingList()
		{
		}

		/// <summary>
		/// Wraps a new List&lt;T&gt; copied from the argument. ApplySortCore needs Items to be a
		/// List&lt;T&gt;, and sorting leaves the caller's list alone.
		/// </summary>
		public SortableBindingList(IList<T> list) : base(new List<T>(list))
		{
		}

		protected override bool SupportsSortingCore
		{
			get { return true; }
		}

		protected override bool IsSortedCore
		{
			get { return mSorted; }
		}

		protected override ListSortDirection SortDirectionCore
		{
			get { return mSortDirection; }
		}

		protected override PropertyDescriptor SortPropertyCore
		{
			get { return mSortProperty; }
		}

		protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
		{
			List<T> items = Items as List<T>;
			// If the inner list is no List<T>, sorting silently does nothing.
			if (items == null)
				return;
			Comparison<T> compare = delegate(T a, T b)
			{
				object x = property.GetValue(a);
				object y = property.GetValue(b);
				int result;
				// Nulls come first when ascending and two nulls are equal. Non-IComparable values
				// compare by their ToString text in the current culture.
				if (x == null)
					result = y == null ? 0 : -1;
				else if (y == null)
					result = 1;
				else if (x is IComparable)
					result = ((IComparable)x).CompareTo(y);
				else
					result = string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
				// Descending just negates the ascending result.
				return direction == ListSortDirection.Ascending ? result : -result;
			};
			// OrderBy is stable, so equal values keep their order; ToList builds the sorted copy
			// before the Clear below empties the source.
			List<T> sorted = items.OrderBy(item => item, Comparer<T>.Create(compare)).ToList();
			// Editing Items directly raises no per-item events; the single Reset afterwards tells
			// bound controls.
			items.Clear();
			items.AddRange(sorted);
			mSortProperty = property;
			mSortDirection = direction;
			mSorted = true;
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>Sorts the list by the property of that name.</summary>
		public void ApplySort(string propertyName, ListSortDirection direction)
		{
			// The name match is case sensitive; an unknown name leaves the list as it is.
			PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(T)).Find(propertyName, false);
			if (property != null)
				ApplySortCore(property, direction);
		}

		protected override void RemoveSortCore()
		{
			// The current order stays; only IsSortedCore and SortPropertyCore are reset.
			mSorted = false;
			mSortProperty = null;
		}

		public void Dispose()
		{
		}
	}
}
