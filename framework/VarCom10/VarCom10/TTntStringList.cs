using System;
using System.Collections.Generic;

namespace VarCom10
{
	/// <summary>
	/// A list of texts (and optional objects beside them) that a translator may translate; views fill combo
	/// boxes from Strings and map a selected index back through the same order.
	/// </summary>
	public class TTntStringList : IDisposable
	{
		private List<string> mStrings = new List<string>();
		private List<object> mObjects = new List<object>();

		public TTntStringList()
		{
		}

		public TTntStringList(IEnumerable<string> strings)
		{
			foreach (string text in strings)
				Add(text);
		}

		/// <summary>The texts, in order.</summary>
		public List<string> Strings
		{
			get { return mStrings; }
			set
			{
				mStrings = value ?? new List<string>();
				while (mObjects.Count < mStrings.Count)
					mObjects.Add(null);
			}
		}

		/// <summary>The objects beside the texts (null where none was added).</summary>
		public List<object> Objects
		{
			get { return mObjects; }
		}

		public int Count
		{
			get { return mStrings.Count; }
		}

		public string this[int index]
		{
			get { return mStrings[index]; }
			set { mStrings[index] = value; }
		}

		public int Add(string text)
		{
			return AddObject(text, null);
		}

		public int AddObject(string text, object item)
		{
			mStrings.Add(text);
			mObjects.Add(item);
			return mStrings.Count - 1;
		}

		public void Insert(int index, string text)
		{
			mStrings.Insert(index, text);
			mObjects.Insert(index, null);
		}

		public int IndexOf(string text)
		{
			return mStrings.IndexOf(text);
		}

		public void Clear()
		{
			mStrings.Clear();
			mObjects.Clear();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
