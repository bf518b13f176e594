using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// One row of the allocation list: an allocation with its status, unauthorised deduction and interest.
	/// </summary>
	public class InvoiceAllocationShort : IDisposable
	{
		internal InvoiceAllocationRecord mRecord;

		public InvoiceAllocationShort()
		{
			mRecord = new InvoiceAllocationRecord();
		}

		public InvoiceAllocationShort(InvoiceAllocationShort other)
		{
			mRecord = other == null ? new InvoiceAllocationRecord() : other.mRecord;
		}

		internal InvoiceAllocationShort(InvoiceAllocationRecord record)
		{
			mRecord = record;
		}

		/// <summary>The allocations of a company in a date range (either end may be empty), of one account or of
		/// one side (customers, suppliers or both for NEW), by status; down-payment-request allocations only in
		/// that mode; finished ones only with all.</summary>
		public static InvoiceAllocationShortCallback GetInvoiceAllocations(CompanyShort company, VDate from, VDate until, string oidPersonalAccount,
			PersonalAccountTypeEnum type, OpenItemAllocationStatusEnum status, bool downPaymentRequest, bool all)
		{
			string oidCompany = company == null ? "" : company.ObjectID;
			List<InvoiceAllocationShort> rows = new List<InvoiceAllocationShort>();
			foreach (InvoiceAllocationRecord record in ObjectStore.GetAll<InvoiceAllocationRecord>(r => r.mOidCompany == oidCompany))
			{
				InvoiceAllocationShort row = new InvoiceAllocationShort(record);
				if (!string.IsNullOrEmpty(oidPersonalAccount) && record.mOidPersonalAccount != oidPersonalAccount)
					continue;
				PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(record.mOidPersonalAccount);
				if (account == null)
					continue;
				if ((type == PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_CUSTOMER && !account.IsCustomer())
					|| (type == PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_SUPPLIER && account.IsCustomer()))
					continue;
				if (from != null && !from.IsEmpty() && record.mAllocationDate.CompareTo(from) < 0)
					continue;
				if (until != null && !until.IsEmpty() && record.mAllocationDate.CompareTo(until) > 0)
					continue;
				if (record.mDownPaymentRequest != downPaymentRequest)
					continue;
				if (status != OpenItemAllocationStatusEnum.ALL && row.GetStatus() != status)
					continue;
				if (!all && !record.mUnfinished && status == OpenItemAllocationStatusEnum.ALL)
					continue;
				rows.Add(row);
			}
			rows.Sort((a, b) => a.mRecord.mAllocationDate.CompareTo(b.mRecord.mAllocationDate));
			return new InvoiceAllocationShortCallback(rows);
		}

		/// <summary>The allocations whose payment/receipt comes from a cash transaction or business invoice/voucher.</summary>
		public static List<InvoiceAllocationShort> GetAllocationsForCashTransaction(ObjectID oidCashTransaction)
		{
			string oid = oidCashTransaction == null ? "" : oidCashTransaction.ToString();
			return ObjectStore.GetAll<InvoiceAllocationRecord>(r => oid.Length != 0 && r.mOidCashTransaction == oid).ConvertAll(r => new InvoiceAllocationShort(r));
		}

		public OpenItemAllocationStatusEnum GetStatus()
		{
			return mRecord.mUnfinished ? OpenItemAllocationStatusEnum.UNFINISHED : OpenItemAllocationStatusEnum.FINISHED;
		}

		public bool IsUnfinished()
		{
			return mRecord.mUnfinished;
		}

		public bool HasUnauthorisedForeignDeduction()
		{
			return mRecord.mUnauthorisedForeignDeduction != 0m;
		}

		public VFixed GetUnauthorisedForeignDeduction()
		{
			return new VFixed(mRecord.mUnauthorisedForeignDeduction);
		}

		public bool HasForeignInterest()
		{
			return mRecord.mForeignInterest != 0m;
		}

		public VFixed GetForeignInterest()
		{
			return new VFixed(mRecord.mForeignInterest);
		}

		public void Dispose()
		{
		}
	}
}
