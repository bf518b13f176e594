using System;
using System.Collections.Generic;
using System.Linq;

namespace BaseWrapper
{
	/// <summary>
	/// A language of the master data (seed data), by its ISO code.
	/// </summary>
	public class Language : StoreRecord, IDisposable
	{
		private string mCode = "";
		private string mName = "";

		public Language()
		{
		}

		public Language(Language other)
		{
			if (other == null)
				return;
			mOid = other.mOid;
			mCode = other.mCode;
			mName = other.mName;
		}

		/// <summary>All languages, ordered by code.</summary>
		public static List<Language> GetLanguages()
		{
			return ObjectStore.GetAll<Language>().OrderBy(l => l.mCode, StringComparer.Ordinal).ToList();
		}

		public string ObjectID
		{
			get { return mOid; }
		}

		public string Code
		{
			get { return mCode; }
		}

		public string Name
		{
			get { return mName; }
		}

		public bool IsEqual(Language other)
		{
			return other != null && other.mOid == mOid;
		}

		public void Dispose()
		{
		}
	}
}
