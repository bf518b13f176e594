using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A term of payment: the days until an item is due, and a settlement discount granted when it is paid
	/// within the discount days.
	/// </summary>
	public class TermOfPayment : StoreRecord, IDisposable
	{
		private string mOidCompany = "";
		private string mCode = "";
		private string mDescription = "";
		private int mDays;
		private int mDiscountDays;
		private decimal mDiscountPercent;
		private PaymentTypeEnum mPaymentType = PaymentTypeEnum.PaymentTypeUNDEF;

		public TermOfPayment()
		{
		}

		public TermOfPayment(TermOfPayment other)
		{
			RecordCopy.CopyFields(other, this);
		}

		/// <summary>The stored term of that oid, or null.</summary>
		public static TermOfPayment GetTermOfPayment(string oid)
		{
			return string.IsNullOrEmpty(oid) ? null : ObjectStore.Get<TermOfPayment>(oid);
		}

		/// <summary>The terms of a company by code.</summary>
		public static List<TermOfPayment> GetTermsOfPayment(ObjectID oidCompany)
		{
			string company = oidCompany == null ? "" : oidCompany.ToString();
			List<TermOfPayment> terms = ObjectStore.GetAll<TermOfPayment>(t => t.mOidCompany == company);
			terms.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
			return terms;
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOid);
		}

		public VString GetCode()
		{
			return new VString(mCode);
		}

		public VString GetDescription()
		{
			return new VString(mDescription);
		}

		/// <summary>Days from the value date until due.</summary>
		public int GetDays()
		{
			return mDays;
		}

		/// <summary>Days from the value date in which the discount is granted.</summary>
		public int GetDiscountDays()
		{
			return mDiscountDays;
		}

		public PaymentTypeEnum GetPaymentType()
		{
			return mPaymentType;
		}

		/// <summary>The discount percent granted when an item dated valueDate is paid on paymentDate (0 once
		/// the discount days are over).</summary>
		public VFixed GetPercentDiscount(VDate valueDate, VDate paymentDate)
		{
			if (valueDate == null || valueDate.IsEmpty() || paymentDate == null || paymentDate.IsEmpty())
				return new VFixed(mDiscountPercent);
			return new VFixed(paymentDate.ToDateTime() <= valueDate.ToDateTime().AddDays(mDiscountDays) ? mDiscountPercent : 0m);
		}

		public void Dispose()
		{
		}
	}
}
