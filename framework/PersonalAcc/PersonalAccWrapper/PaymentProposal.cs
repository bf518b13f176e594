/*
 * Holds one payment or collection proposed for a payment/receipt open item as a stored record, and
 * reads such proposals back from ObjectStore by the open item they point to. The getters wrap the
 * private fields in new VString, VDate and VFixed values. The foreign currency and the association
 * are kept only as oid strings and are looked up again on every call. Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A payment or collection that a payment run proposed for a payment/receipt open item.
	/// </summary>
	public class PaymentProposal : StoreRecord, IDisposable
	{
		private string mOidPaymentReceiptOpenItem = "";
		private string mSessionName = "";
		private VDate mPaymentDate = new VDate();
		private string mOidForeignCurrency = "";
		private decimal mForeignAmount;
		/// <summary>
		/// Starts at 1 so that a proposal whose rate is never set has a rate of 1 rather than 0.
		/// </summary>
		private decimal mRate = 1m;
		private decimal mBaseAmount;
		private PaymentTypeEnum mPaymentType = PaymentTypeEnum.PaymentTypeUNDEF;
		private bool mWithSubAccounts;
		private string mOidAssociation = "";
		private string mNote = "";

		public PaymentProposal()
		{
		}

		public PaymentProposal(PaymentProposal other)
		{
			RecordCopy.CopyFields(other, this);
		}

		/// <summary>The proposals made for a payment/receipt open item (by the entry or by the open item).</summary>
		public static List<PaymentProposal> GetPaymentProposals(string oidPersonalAccountEntry, string oidPaymentReceiptOpenItem)
		{
			// Null arguments become empty strings so the comparisons in the filter below are
			// always defined.
			string entry = oidPersonalAccountEntry ?? "";
			string openItem = oidPaymentReceiptOpenItem ?? "";
			// Proposals with an empty open-item oid are dropped first, so an empty or null
			// argument never matches them; for example, entry "E1" with a null open item returns
			// only proposals whose open item is "E1".
			return ObjectStore.GetAll<PaymentProposal>(p => p.mOidPaymentReceiptOpenItem.Length != 0
				&& (p.mOidPaymentReceiptOpenItem == entry || p.mOidPaymentReceiptOpenItem == openItem));
		}

		public VString GetSessionName() { return new VString(mSessionName); }
		public VDate GetPaymentDate() { return new VDate(mPaymentDate); }
		/// <summary>
		/// Falls back to a new VCurrency when the oid resolves to no currency, so callers never get
		/// null here.
		/// </summary>
		public VCurrency GetForeignCurrency() { return VCurrency.GetCurrency(mOidForeignCurrency) ?? new VCurrency(); }
		public VFixed GetForeignAmount() { return new VFixed(mForeignAmount); }
		public VFixed GetConversionRate() { return new VFixed(mRate); }
		public VFixed GetBaseAmount() { return new VFixed(mBaseAmount); }
		public PaymentTypeEnum GetPaymentType() { return mPaymentType; }
		public bool IsWithSubAccounts() { return mWithSubAccounts; }
		/// <summary>
		/// False when mOidAssociation is empty or names no stored association; the lookup runs
		/// again on every call.
		/// </summary>
		public bool HasPersonalAccountAssociation() { return PersonalAccountAssociationShort.GetAssociation(mOidAssociation) != null; }
		public PersonalAccountAssociationShort GetPersonalAccountAssociation() { return PersonalAccountAssociationShort.GetAssociation(mOidAssociation); }
		public VString GetNote() { return new VString(mNote); }

		public void Dispose()
		{
		}
	}
}
