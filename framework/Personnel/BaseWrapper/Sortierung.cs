using System;
using System.Collections.Generic;

namespace BaseWrapper
{
	/// <summary>
	/// The sort order a query hands its result in: its keys in order of precedence. With no keys the
	/// query keeps its own default order.
	/// </summary>
	public class Sortierung : IDisposable
	{
		private List<SortierungElement> mSortierungElements = new List<SortierungElement>();

		public Sortierung()
		{
		}

		public Sortierung(Sortierung other)
		{
			SetSortierungElements(other == null ? null : other.mSortierungElements);
		}

		/// <summary>Takes a copy of the keys; null means no keys.</summary>
		public void SetSortierungElements(List<SortierungElement> elements)
		{
			mSortierungElements = elements == null ? new List<SortierungElement>() : new List<SortierungElement>(elements);
		}

		public List<SortierungElement> GetSortierungElements()
		{
			return new List<SortierungElement>(mSortierungElements);
		}

		/// <summary>
		/// Sorts the items by the keys, reading each key's value through valueOf(item, attribute);
		/// items equal in every key keep the order they came in.
		/// </summary>
		public List<T> Apply<T>(List<T> items, Func<T, string, IComparable> valueOf)
		{
			var indexed = new List<KeyValuePair<int, T>>();
			for (int i = 0; i < items.Count; i++)
				indexed.Add(new KeyValuePair<int, T>(i, items[i]));
			indexed.Sort((a, b) =>
			{
				foreach (SortierungElement e in mSortierungElements)
				{
					IComparable x = valueOf(a.Value, e.GetAttribute());
					IComparable y = valueOf(b.Value, e.GetAttribute());
					int c = x == null ? (y == null ? 0 : -1) : x.CompareTo(y);
					if (c != 0)
						return e.IsDescending() ? -c : c;
				}
				return a.Key.CompareTo(b.Key);
			});
			return indexed.ConvertAll(p => p.Value);
		}

		public void Dispose()
		{
		}
	}
}
