using System;
using System.Collections.Generic;

namespace VarCom10
{
	/// <summary>
	/// A string list of the values of an enum: each text stands for one value, in the order added.
	/// </summary>
	public class VEnumStringList<T> : VStringList where T : struct
	{
		private readonly List<T> mValues = new List<T>();

		/// <summary>Adds a value with its text.</summary>
		public int Add(string text, T value)
		{
			mValues.Add(value);
			return AddObject(text, value);
		}

		/// <summary>The text of a value ("" when it is not in the list).</summary>
		public string GetString(T value)
		{
			int index = GetIndex(value);
			return index < 0 ? "" : Strings[index];
		}

		/// <summary>The place of a value in the list, -1 when it is not there.</summary>
		public int GetIndex(T value)
		{
			return mValues.IndexOf(value);
		}

		/// <summary>The value at a place of the list.</summary>
		/// <summary>True when the list holds that value.</summary>
		public bool Contains(T value)
		{
			return mValues.Contains(value);
		}

		public T GetEnum(int index)
		{
			if (index < 0 || index >= mValues.Count)
				throw new ArgumentOutOfRangeException("index");
			return mValues[index];
		}

		/// <summary>The value a text stands for.</summary>
		public T GetEnum(string text)
		{
			return GetEnum(IndexOf(text));
		}
	}
}
