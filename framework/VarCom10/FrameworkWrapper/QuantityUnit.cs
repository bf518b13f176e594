using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// A unit of quantities (hours, pieces, kilometres, ...) of the master data (seed data).
	/// </summary>
	public class QuantityUnit : StoreRecord, IDisposable
	{
		private string mCode = "";
		private string mDescription = "";
		/// <summary>The number of decimals of quantities in this unit.</summary>
		private int mDecimalPlaces;

		public QuantityUnit()
		{
		}

		public QuantityUnit(QuantityUnit other)
		{
			if (other == null)
				return;
			mOid = other.mOid;
			mCode = other.mCode;
			mDescription = other.mDescription;
			mDecimalPlaces = other.mDecimalPlaces;
		}

		/// <summary>The unit of that oid, or null.</summary>
		public static QuantityUnit GetQuantityUnit(string oid)
		{
			return ObjectStore.Get<QuantityUnit>(oid);
		}

		/// <summary>All units, ordered by code.</summary>
		public static List<QuantityUnit> GetQuantityUnits()
		{
			return ObjectStore.GetAll<QuantityUnit>().OrderBy(u => u.mCode, StringComparer.Ordinal).ToList();
		}

		public string ObjectID
		{
			get { return mOid; }
		}

		public string Code
		{
			get { return mCode; }
		}

		public string Description
		{
			get { return mDescription; }
		}

		public int DecimalPlaces
		{
			get { return mDecimalPlaces; }
		}

		public void Dispose()
		{
		}
	}
}
