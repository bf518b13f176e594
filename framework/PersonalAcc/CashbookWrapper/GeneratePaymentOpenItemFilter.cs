/*
 * Decides whether a single open item belongs in a payment proposal. It also records which payment
 * the item should join: either an existing payment of a session or a new payment still to be made.
 * Criteria are set through setters that normalise their input: strings are trimmed, and a null
 * date, amount or string becomes the unset form. `Matches` then tests an item against every
 * criterion that is set and skips the unset ones. Each getter and setter copies the value it hands
 * over or takes in, so a filter never shares a date, amount or payment object with its caller.
 */
using System;
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// The search for open items to add to a proposal: the payment they join (or the new payment for another
	/// personal account), reference and sequence number (one value or a range), due date and amounts.
	/// </summary>
	public class GeneratePaymentOpenItemFilter : IDisposable
	{
		/// <summary>
		/// The oid of the payment the items join, kept as text, with an empty string for none; it
		/// pairs with the session oid below.
		/// </summary>
		private string mOidPayment = "";
		private string mOidGeneratePaymentSession = "";
		private NewPayment mNewPayment;
		/// <summary>
		/// Text criteria, held trimmed; an empty string means the criterion is unset and `Matches`
		/// ignores it.
		/// </summary>
		private string mReferenceNumber = "";
		private string mReferenceNumberFrom = "";
		private string mReferenceNumberTo = "";
		private string mSequenceNumber = "";
		private string mSequenceNumberFrom = "";
		private string mSequenceNumberTo = "";
		/// <summary>
		/// An empty date and a zero amount also mean unset, so a filter for an amount of exactly
		/// zero can't be expressed.
		/// </summary>
		private VDate mDueDate = new VDate("");
		private VFixed mOriginalAmount = new VFixed();
		private VFixed mOpenAmount = new VFixed();

		public GeneratePaymentOpenItemFilter()
		{
		}

		/// <summary>
		/// Copies the new payment, the date and both amounts into fresh objects, so later changes
		/// to either filter don't reach the other.
		/// </summary>
		public GeneratePaymentOpenItemFilter(GeneratePaymentOpenItemFilter other)
		{
			mOidPayment = other.mOidPayment;
			mOidGeneratePaymentSession = other.mOidGeneratePaymentSession;
			mNewPayment = other.mNewPayment == null ? null : new NewPayment(other.mNewPayment);
			mReferenceNumber = other.mReferenceNumber;
			mReferenceNumberFrom = other.mReferenceNumberFrom;
			mReferenceNumberTo = other.mReferenceNumberTo;
			mSequenceNumber = other.mSequenceNumber;
			mSequenceNumberFrom = other.mSequenceNumberFrom;
			mSequenceNumberTo = other.mSequenceNumberTo;
			mDueDate = new VDate(other.mDueDate);
			mOriginalAmount = new VFixed(other.mOriginalAmount);
			mOpenAmount = new VFixed(other.mOpenAmount);
		}

		public string GetOidPayment()
		{
			return mOidPayment;
		}

		public void SetOidPayment(string oid)
		{
			mOidPayment = oid ?? "";
		}

		/// <summary>The session of the payment (payment oids count per session).</summary>
		public ObjectID GetOidGeneratePaymentSession()
		{
			return new ObjectID(mOidGeneratePaymentSession);
		}

		public void SetOidGeneratePaymentSession(ObjectID oid)
		{
			mOidGeneratePaymentSession = (object)oid == null ? "" : oid.ToString();
		}

		public bool HasNewPayment()
		{
			return mNewPayment != null;
		}

		public NewPayment GetNewPayment()
		{
			// Always returns a copy, and a blank `NewPayment` when none is set; use
			// `HasNewPayment` to tell these apart, and `SetNewPayment` to store any change.
			return mNewPayment == null ? new NewPayment() : new NewPayment(mNewPayment);
		}

		public void SetNewPayment(NewPayment payment)
		{
			mNewPayment = payment == null ? null : new NewPayment(payment);
		}

		public VString GetReferenceNumber()
		{
			return new VString(mReferenceNumber);
		}

		public void SetReferenceNumber(VString value)
		{
			// Trimming makes " 4711 " and "4711" filter alike; null clears the criterion.
			mReferenceNumber = (object)value == null ? "" : value.ToString().Trim();
		}

		public VString GetReferenceNumberFrom()
		{
			return new VString(mReferenceNumberFrom);
		}

		public void SetReferenceNumberFrom(VString value)
		{
			mReferenceNumberFrom = (object)value == null ? "" : value.ToString().Trim();
		}

		public VString GetReferenceNumberTo()
		{
			return new VString(mReferenceNumberTo);
		}

		public void SetReferenceNumberTo(VString value)
		{
			mReferenceNumberTo = (object)value == null ? "" : value.ToString().Trim();
		}

		public VString GetSequenceNumber()
		{
			return new VString(mSequenceNumber);
		}

		public void SetSequenceNumber(VString value)
		{
			mSequenceNumber = (object)value == null ? "" : value.ToString().Trim();
		}

		public VString GetSequenceNumberFrom()
		{
			return new VString(mSequenceNumberFrom);
		}

		public void SetSequenceNumberFrom(VString value)
		{
			mSequenceNumberFrom = (object)value == null ? "" : value.ToString().Trim();
		}

		public VString GetSequenceNumberTo()
		{
			return new VString(mSequenceNumberTo);
		}

		public void SetSequenceNumberTo(VString value)
		{
			mSequenceNumberTo = (object)value == null ? "" : value.ToString().Trim();
		}

		public VDate GetDueDate()
		{
			return new VDate(mDueDate);
		}

		public void SetDueDate(VDate date)
		{
			// Null resets the date to the empty date, which turns the due-date test in `Matches`
			// off.
			mDueDate = new VDate(date ?? new VDate(""));
		}

		public VFixed GetOriginalAmount()
		{
			return new VFixed(mOriginalAmount);
		}

		public void SetOriginalAmount(VFixed amount)
		{
			mOriginalAmount = new VFixed(amount ?? new VFixed());
		}

		public VFixed GetOpenAmount()
		{
			return new VFixed(mOpenAmount);
		}

		public void SetOpenAmount(VFixed amount)
		{
			mOpenAmount = new VFixed(amount ?? new VFixed());
		}

		/// <summary>True when the open item meets the filter's reference, sequence number, due date and amounts.</summary>
		public bool Matches(GeneratePaymentOpenItem item)
		{
			// An exact reference is compared as plain string equality, so case and inner spaces
			// count.
			if (mReferenceNumber.Length != 0 && item.ReferenceNumber != mReferenceNumber)
				return false;
			// Range bounds are inclusive and compared ordinally, character by character rather
			// than by numeric value: with a range from "100" to "199", "1000" passes (at the third
			// character '0' < '9') and "2" fails.
			if (mReferenceNumberFrom.Length != 0 && string.CompareOrdinal(item.ReferenceNumber, mReferenceNumberFrom) < 0)
				return false;
			if (mReferenceNumberTo.Length != 0 && string.CompareOrdinal(item.ReferenceNumber, mReferenceNumberTo) > 0)
				return false;
			if (mSequenceNumber.Length != 0 && item.SequenceNumber != mSequenceNumber)
				return false;
			if (mSequenceNumberFrom.Length != 0 && string.CompareOrdinal(item.SequenceNumber, mSequenceNumberFrom) < 0)
				return false;
			if (mSequenceNumberTo.Length != 0 && string.CompareOrdinal(item.SequenceNumber, mSequenceNumberTo) > 0)
				return false;
			// Keeps only items due on or before the filter date; an item due one day later is
			// excluded.
			if (!mDueDate.IsEmpty() && item.DueDate > mDueDate.ToDateTime())
				return false;
			// Amounts must be equal as decimals, so 100 matches 100.00 but not 100.01.
			if (!mOriginalAmount.IsZero() && item.OriginalAmount != mOriginalAmount.ToDecimal())
				return false;
			if (!mOpenAmount.IsZero() && item.OpenAmount != mOpenAmount.ToDecimal())
				return false;
			return true;
		}

		public void Dispose()
		{
		}
	}
}
