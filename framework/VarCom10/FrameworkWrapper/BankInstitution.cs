/*
 * Holds a stored bank-directory record: code, name, bank code number, BIC, country oid and town.
 * The values are exposed both by properties and by Get methods, and GetBankInstitutions reads the
 * matching records from ObjectStore and sorts them.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// A bank (credit institution) of the bank directory: its code, name, bank code number (sort code), BIC and country.
	/// </summary>
	public class BankInstitution : StoreRecord, IDisposable
	{
		private string mCode = "";
		private string mName = "";
		private string mBankCodeNumber = "";
		private string mBic = "";
		private string mOidCountry = "";
		private string mTown = "";

		public BankInstitution()
		{
		}

		public BankInstitution(BankInstitution other)
		{
			// Copies only the fields that typeof(BankInstitution) returns, which are its own
			// fields and any non-private inherited instance fields; private fields of base classes
			// are left unset.
			foreach (System.Reflection.FieldInfo field in typeof(BankInstitution).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
		}

		public string ObjectID
		{
			get { return mOid; }
		}

		/// <summary>The banks of the directory that meet the filter, by bank code number.</summary>
		public static List<BankInstitution> GetBankInstitutions(BankInstitutionFilter filter)
		{
			// A null filter returns every bank in the store.
			List<BankInstitution> banks = ObjectStore.GetAll<BankInstitution>(b => filter == null || filter.Matches(b));
			// An ordinal sort that compares character by character, so "100" comes before "20".
			// List.Sort is not stable, so banks with equal numbers may come out in any order.
			banks.Sort((a, b) => string.CompareOrdinal(a.mBankCodeNumber, b.mBankCodeNumber));
			return banks;
		}

		/// <summary>
		/// Returns the same value as the Code property.
		/// </summary>
		public string GetCode()
		{
			return mCode;
		}

		public string GetBankCodeNumber()
		{
			return mBankCodeNumber;
		}

		public string GetBic()
		{
			return mBic;
		}

		public string Code
		{
			get { return mCode; }
			set { mCode = value; }
		}

		public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		public string BankCodeNumber
		{
			get { return mBankCodeNumber; }
			set { mBankCodeNumber = value; }
		}

		public string Bic
		{
			get { return mBic; }
			set { mBic = value; }
		}

		public string OidCountry
		{
			get { return mOidCountry; }
			set { mOidCountry = value; }
		}

		public string Town
		{
			get { return mTown; }
			set { mTown = value; }
		}

		public void Dispose()
		{
		}
	}
}
