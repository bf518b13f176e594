using System.Collections.Generic;

namespace VarCom10
{
	/// <summary>
	/// A result set of items of type T (see VCallback).
	/// </summary>
	public abstract class VCallback<T> : VCallback
	{
		protected VCallback()
		{
		}

		public void Add(T item)
		{
			AddItem(item);
		}

		public void AddRange(IEnumerable<T> items)
		{
			foreach (T item in items)
				AddItem(item);
		}

		/// <summary>Takes the first waiting item.</summary>
		public new T PopFront()
		{
			return (T)base.PopFront();
		}
	}
}
