using System;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using PersonalAccWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// A company bank account a payment session pays from (or collects to): the account, the currency it pays in,
	/// how it pays (mode of payment) and the maximum total of one run's payments through it.
	/// </summary>
	public class PaymentSessionBankAccount : StoreRecord, IDisposable
	{
		private string mOidBankAccount = "";
		private string mOidCurrency = "";
		private PaymentTypeEnum mModeOfPayment = PaymentTypeEnum.TOA_Payment;
		private VFixed mMaxTotalOfPayments;

		public PaymentSessionBankAccount()
		{
		}

		public PaymentSessionBankAccount(PaymentSessionBankAccount other)
		{
			mOid = other.mOid;
			mOidBankAccount = other.mOidBankAccount;
			mOidCurrency = other.mOidCurrency;
			mModeOfPayment = other.mModeOfPayment;
			mMaxTotalOfPayments = other.mMaxTotalOfPayments == null ? null : new VFixed(other.mMaxTotalOfPayments);
		}

		public BankAccountShort GetBankAccount()
		{
			return BankAccountShort.GetBankAccountShort(mOidBankAccount) ?? new BankAccountShort();
		}

		public void SetBankAccount(BankAccountShort account)
		{
			mOidBankAccount = account == null ? "" : account.ObjectID;
			if (account != null && account.HasCurrency)
				mOidCurrency = account.OidCurrency;
			mMaxTotalOfPayments = account == null || account.MaxTotalOfPayments == 0m ? null : new VFixed(account.MaxTotalOfPayments);
		}

		public string GetOidBankAccount()
		{
			return mOidBankAccount;
		}

		public bool HasCurrency()
		{
			return mOidCurrency.Length != 0;
		}

		public VCurrency GetCurrency()
		{
			return VCurrency.GetCurrency(mOidCurrency) ?? new VCurrency();
		}

		public PaymentTypeEnum GetModeOfPayment()
		{
			return mModeOfPayment;
		}

		public void SetModeOfPayment(PaymentTypeEnum mode)
		{
			mModeOfPayment = mode;
		}

		public bool HasMaxTotalOfPayments()
		{
			return mMaxTotalOfPayments != null;
		}

		public VFixed GetMaxTotalOfPayments()
		{
			return mMaxTotalOfPayments == null ? new VFixed() : new VFixed(mMaxTotalOfPayments);
		}

		public void SetMaxTotalOfPayments(VFixed total)
		{
			mMaxTotalOfPayments = total == null ? null : new VFixed(total);
		}

		public VFixed GetCurrentBankBalance()
		{
			return new VFixed(GetBankAccount().Balance);
		}

		/// <summary>True when another open run that is not posted yet pays from the account.</summary>
		public bool HasNonPostedPaymentRun()
		{
			return GetNonPostedPaymentRun().ToDecimal() != 0;
		}

		/// <summary>The total of the payments from the account in the runs that are free for payment but not posted.</summary>
		public VFixed GetNonPostedPaymentRun()
		{
			decimal total = ObjectStore.GetAll<GeneratePaymentSession>(s => s.HasFreeForPayment() && s.GetFreeForPayment().GetOK() && !(s.HasPaymentsPosted() && s.GetPaymentsPosted().GetOK()))
				.SelectMany(s => s.Payments).Where(p => p.OidBankAccount == mOidBankAccount && !p.IsPosted && !p.Stop).Sum(p => p.Amount);
			return new VFixed(total);
		}

		public void Dispose()
		{
		}
	}
}
