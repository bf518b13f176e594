using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using BaseWrapper;

namespace VFrameworkComponents
{
	/// <summary>
	/// One line of the change protocol: which record (class and oid) was created, changed or deleted, by
	/// whom, when, and for a change which fields went from which value to which. The object store writes
	/// one on every commit that alters a record and on every delete.
	/// </summary>
	public class ProtocolEntry : StoreRecord
	{
		private string mObjectClass = "";
		private string mOidObject = "";
		private ProtocolActionEnum mAction;
		private string mUser = "";
		private DateTime mTime;
		private string mChanges = "";

		/// <summary>
		/// The entry for a record stored as <paramref name="after"/> over <paramref name="before"/> (null
		/// before: created; null after: deleted); null when nothing changed or the record is itself an entry.
		/// </summary>
		internal static ProtocolEntry Create(StoreRecord record, XElement before, XElement after)
		{
			if (record is ProtocolEntry || (before == null && after == null))
				return null;
			ProtocolEntry entry = new ProtocolEntry();
			entry.mObjectClass = record.GetType().Name;
			entry.mOidObject = record.GetStoreOid();
			entry.mAction = before == null ? ProtocolActionEnum.Pa_Created : after == null ? ProtocolActionEnum.Pa_Deleted : ProtocolActionEnum.Pa_Changed;
			entry.mUser = Priravio.Instance().GetUserID();
			entry.mTime = DateTime.Now;
			if (entry.mAction == ProtocolActionEnum.Pa_Changed)
				entry.mChanges = string.Join("; ", Changes(before, after));
			return entry.mAction == ProtocolActionEnum.Pa_Changed && entry.mChanges.Length == 0 ? null : entry;
		}

		private static IEnumerable<string> Changes(XElement before, XElement after)
		{
			foreach (string name in before.Attributes().Concat(after.Attributes()).Select(a => a.Name.LocalName).Distinct())
			{
				string oldValue = (string)before.Attribute(name) ?? "";
				string newValue = (string)after.Attribute(name) ?? "";
				if (Canon(oldValue) != Canon(newValue))
					yield return FieldName(name) + ": '" + oldValue + "' -> '" + newValue + "'";
			}
			foreach (string name in before.Elements().Concat(after.Elements()).Select(e => e.Name.LocalName).Distinct())
			{
				if (Canon(before.Element(name)) != Canon(after.Element(name)))
					yield return FieldName(name) + " changed";
			}
		}

		/// <summary>A value as compared: seed files write "true" and "60" where the store writes "True" and "60.00".</summary>
		private static string Canon(string value)
		{
			decimal number;
			if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
				return number.ToString("0.#############################", CultureInfo.InvariantCulture);
			return value == "True" || value == "False" ? value.ToLowerInvariant() : value;
		}

		/// <summary>An element as compared: its name, its non-empty attributes by name, then its children.</summary>
		private static string Canon(XElement e)
		{
			if (e == null)
				return "";
			return e.Name.LocalName + "(" + string.Join(",", e.Attributes().Where(a => a.Value.Length > 0).OrderBy(a => a.Name.LocalName, StringComparer.Ordinal)
				.Select(a => a.Name.LocalName + "=" + Canon(a.Value))) + ")[" + string.Join(",", e.Elements().Select(Canon)) + "]" + (e.HasElements ? "" : e.Value);
		}

		private static string FieldName(string name)
		{
			return name.Length > 1 && name[0] == 'm' && char.IsUpper(name[1]) ? name.Substring(1) : name;
		}

		/// <summary>The protocol of one record (of every record of the class for an empty oid), oldest first.</summary>
		public static List<ProtocolEntry> GetProtocolEntries(string objectClass, string oidObject)
		{
			return ObjectStore.GetAll<ProtocolEntry>(p => p.mObjectClass == objectClass && (string.IsNullOrEmpty(oidObject) || p.mOidObject == oidObject))
				.OrderBy(p => p.mTime).ToList();
		}

		public string GetObjectClass()
		{
			return mObjectClass;
		}

		public string GetOidObject()
		{
			return mOidObject;
		}

		public ProtocolActionEnum GetAction()
		{
			return mAction;
		}

		public string GetUser()
		{
			return mUser;
		}

		public DateTime GetTime()
		{
			return mTime;
		}

		public string GetChanges()
		{
			return mChanges;
		}
	}
}
