using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A table of currency conversion rates that a finance setup (and the asset accounting setup) converts with.
	/// </summary>
	public class ConversionTable : StoreRecord, IDisposable
	{
		private string mCode = "";
		private string mDescription = "";

		public ConversionTable()
		{
		}

		public ConversionTable(ConversionTable other)
		{
			mOid = other.GetStoreOid();
			mCode = other.mCode;
			mDescription = other.mDescription;
		}

		/// <summary>The stored table of that oid, or null.</summary>
		public static ConversionTable GetConversionTable(ObjectID oid)
		{
			return oid == null || oid.IsEmpty() ? null : ObjectStore.Get<ConversionTable>(oid.ToString());
		}

		/// <summary>All conversion tables, by code.</summary>
		public static List<ConversionTable> GetConversionTables()
		{
			return ObjectStore.GetAll<ConversionTable>().OrderBy(t => t.mCode, StringComparer.Ordinal).ToList();
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(GetStoreOid());
		}

		public string Code
		{
			get { return mCode; }
		}

		public string Description
		{
			get { return mDescription; }
		}

		/// <summary>True for the same stored table.</summary>
		public bool IsEqual(ConversionTable other)
		{
			return other != null && other.GetStoreOid() == GetStoreOid();
		}

		public void Dispose()
		{
		}
	}
}
