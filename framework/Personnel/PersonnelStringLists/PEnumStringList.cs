using System;
using BaseWrapper;
using VarCom10;

namespace PersonnelStringLists
{
	/// <summary>
	/// The display texts of an enumeration, in the order of its members; a list built with an empty entry
	/// starts with a blank text that stands for "no restriction" and maps to no member.
	/// </summary>
	public abstract class PEnumStringList<TEnum> : TTntStringList where TEnum : struct
	{
		protected PEnumStringList(bool withEmptyEntry, params string[] texts)
		{
			if (withEmptyEntry)
				Add("");
			Array values = Enum.GetValues(typeof(TEnum));
			for (int i = 0; i < values.Length; i++)
				AddObject(texts[i], values.GetValue(i));
		}

		/// <summary>The member shown at that index; the empty entry or an index outside the list is refused.</summary>
		public TEnum GetEnum(int index)
		{
			if (index < 0 || index >= Count || Objects[index] == null)
				throw new VException("PersonnelStringLists", "No entry selected.", 0);
			return (TEnum)Objects[index];
		}

		/// <summary>The member shown with that text.</summary>
		public TEnum GetEnum(string text)
		{
			return GetEnum(IndexOf(text));
		}

		public int GetIndex(TEnum value)
		{
			return Objects.IndexOf(value);
		}

		public string GetString(TEnum value)
		{
			int index = GetIndex(value);
			return index < 0 ? "" : Strings[index];
		}
	}
}
