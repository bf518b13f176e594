using System;
using System.Collections.Generic;

namespace BaseWrapper
{
	/// <summary>
	/// One per-user setting (section, ident, value) of a category, kept in the object store.
	/// </summary>
	public class Setting : StoreRecord, IDisposable
	{
		private string mUserID = "";
		private string mCategory = "";
		private string mSection = "";
		private string mIdent = "";
		private string mValue = "";

		public Setting()
		{
		}

		public Setting(Setting other)
		{
			mSection = other.mSection;
			mIdent = other.mIdent;
			mValue = other.mValue;
		}

		/// <summary>The settings the user keeps in the category, in the order they were saved.</summary>
		public static List<Setting> GetSettings(string userID, string category)
		{
			return ObjectStore.GetAll<Setting>(s => s.mUserID == userID && s.mCategory == category);
		}

		/// <summary>Replaces the user's settings of the category by the given ones.</summary>
		public static void Save(List<Setting> settings, string userID, string category)
		{
			ObjectStore.Delete(GetSettings(userID, category).ToArray());
			var records = new List<StoreRecord>();
			foreach (Setting setting in settings)
			{
				var copy = new Setting(setting);
				copy.mUserID = userID;
				copy.mCategory = category;
				records.Add(copy);
			}
			ObjectStore.Commit(records.ToArray());
		}

		public string GetSection()
		{
			return mSection;
		}

		public void SetSection(string section)
		{
			mSection = section ?? "";
		}

		public string GetIdent()
		{
			return mIdent;
		}

		public void SetIdent(string ident)
		{
			mIdent = ident ?? "";
		}

		public string GetValue()
		{
			return mValue;
		}

		public void SetValue(string value)
		{
			mValue = value ?? "";
		}

		public void Dispose()
		{
		}
	}
}
