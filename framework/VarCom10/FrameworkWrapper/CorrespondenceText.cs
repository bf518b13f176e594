/*
 * A record in the object store with a category, a code and a text. The static methods read through
 * ObjectStore, either one record by object id or every record of a category. The copy constructor
 * duplicates another instance field by field.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// A text of the company's correspondence (e.g. the text printed on a remittance advice), of a category.
	/// </summary>
	public class CorrespondenceText : StoreRecord, IDisposable
	{
		private CorrespondenceTextCategoryEnum mCategory;
		private string mCode = "";
		private string mText = "";

		public CorrespondenceText()
		{
		}

		public CorrespondenceText(CorrespondenceText other)
		{
			// Copies every non-public instance field that reflection finds on CorrespondenceText,
			// so a field added later is copied without touching this constructor; each value is
			// assigned as is, not cloned.
			foreach (System.Reflection.FieldInfo field in typeof(CorrespondenceText).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
		}

		public string ObjectID
		{
			get { return mOid; }
		}

		public static CorrespondenceText GetCorrespondenceText(string oid)
		{
			return ObjectStore.Get<CorrespondenceText>(oid);
		}

		public static List<CorrespondenceText> GetCorrespondenceTexts(CorrespondenceTextCategoryEnum category)
		{
			// Scans all stored records and keeps those whose category equals the one asked for; no
			// match gives an empty list.
			return ObjectStore.GetAll<CorrespondenceText>(t => t.mCategory == category);
		}

		public CorrespondenceTextCategoryEnum Category
		{
			get { return mCategory; }
			set { mCategory = value; }
		}

		public string Code
		{
			get { return mCode; }
			set { mCode = value; }
		}

		public string Text
		{
			get { return mText; }
			set { mText = value; }
		}

		public void Dispose()
		{
		}
	}
}
