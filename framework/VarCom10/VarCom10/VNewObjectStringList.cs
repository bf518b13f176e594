using System;

namespace VarCom10
{
	/// <summary>
	/// A string list whose entries each stand for an object (a currency, a country, ...): the combo box shows the
	/// texts, and a selected index maps back to its object. Objects are matched by their oid.
	/// </summary>
	public class VNewObjectStringList<T> : TTntStringList where T : class
	{
		private readonly Func<T, string> mOidOf;

		/// <param name="oidOf">Gives the oid an object is matched by.</param>
		public VNewObjectStringList(Func<T, string> oidOf)
		{
			mOidOf = oidOf;
		}

		/// <summary>Adds an entry (a null object stands for "none").</summary>
		public int AddItem(string text, T item)
		{
			return AddObject(text, item);
		}

		/// <summary>The object at the index, or null (an index out of range is set to -1).</summary>
		public T GetObject(ref int index)
		{
			if (index < 0 || index >= Count)
			{
				index = -1;
				return null;
			}
			return Objects[index] as T;
		}

		/// <summary>The index of the object's entry (matched by oid), or -1; a null object finds the "none" entry.</summary>
		public int GetIndex(T item)
		{
			return GetIndexByOid(item == null ? null : mOidOf(item));
		}

		/// <summary>The index of the entry of that oid, or -1; a null or empty oid finds the "none" entry.</summary>
		public int GetIndexByOid(string oid)
		{
			for (int i = 0; i < Count; i++)
			{
				T item = Objects[i] as T;
				if (string.IsNullOrEmpty(oid) ? item == null : item != null && mOidOf(item) == oid)
					return i;
			}
			return -1;
		}

		/// <summary>The object of that oid in the list, or null.</summary>
		public T GetObjectByOid(string oid)
		{
			int index = GetIndexByOid(oid);
			return GetObject(ref index);
		}
	}
}
