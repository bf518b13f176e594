using System;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// The options of a company's payment runs of one kind (and payment country): the refusal-reason texts printed
	/// on line 1 and lines 2-n of a payment and on the remittance advice, or the open items' own texts.
	/// </summary>
	public class PaymentOptions : StoreRecord, IDisposable
	{
		private string mOidCompany = "";
		private PaymentBaseFromTypeEnum mGeneratePaymentFormType;
		private PaymentCountryEnum mPaymentCountry;
		private bool mAsPerOpenItem;
		private string mOidLine1;
		private string mOidLine2n;
		private string mOidNoteOnRemittanceAdvice;

		public PaymentOptions()
		{
		}

		/// <summary>The stored options of the company's runs of that kind and country, or null.</summary>
		public static PaymentOptions GetPaymentOptions(CompanyShort company, PaymentBaseFromTypeEnum formType, PaymentCountryEnum country)
		{
			string oidCompany = company == null ? "" : company.ObjectID;
			return ObjectStore.GetAll<PaymentOptions>(o => o.mOidCompany == oidCompany && o.mGeneratePaymentFormType == formType && o.mPaymentCountry == country).Find(o => true);
		}

		/// <summary>Stores the options under the company.</summary>
		public void Commit(CompanyShort company)
		{
			if (company != null)
				mOidCompany = company.ObjectID;
			ObjectStore.Commit(this);
		}

		public void SetGeneratePaymentFormType(PaymentBaseFromTypeEnum formType)
		{
			mGeneratePaymentFormType = formType;
		}

		public void SetPaymentCountry(PaymentCountryEnum country)
		{
			mPaymentCountry = country;
		}

		public bool GetAsPerOpenItem()
		{
			return mAsPerOpenItem;
		}

		public void SetAsPerOpenItem(bool asPerOpenItem)
		{
			mAsPerOpenItem = asPerOpenItem;
		}

		public bool HasLine1()
		{
			return !string.IsNullOrEmpty(mOidLine1);
		}

		public RefusalReason GetLine1()
		{
			return RefusalReason.GetRefusalReason(mOidLine1) ?? new RefusalReason();
		}

		public void SetLine1(RefusalReason reason)
		{
			mOidLine1 = reason == null ? null : reason.ObjectID;
		}

		public void ClearLine1()
		{
			mOidLine1 = null;
		}

		public bool HasLine2n()
		{
			return !string.IsNullOrEmpty(mOidLine2n);
		}

		public RefusalReason GetLine2n()
		{
			return RefusalReason.GetRefusalReason(mOidLine2n) ?? new RefusalReason();
		}

		public void SetLine2n(RefusalReason reason)
		{
			mOidLine2n = reason == null ? null : reason.ObjectID;
		}

		public void ClearLine2n()
		{
			mOidLine2n = null;
		}

		public bool HasNoteOnRemittanceAdvice()
		{
			return !string.IsNullOrEmpty(mOidNoteOnRemittanceAdvice);
		}

		public RefusalReason GetNoteOnRemittanceAdvice()
		{
			return RefusalReason.GetRefusalReason(mOidNoteOnRemittanceAdvice) ?? new RefusalReason();
		}

		public void SetNoteOnRemittanceAdvice(RefusalReason reason)
		{
			mOidNoteOnRemittanceAdvice = reason == null ? null : reason.ObjectID;
		}

		public void ClearNoteOnRemittanceAdvice()
		{
			mOidNoteOnRemittanceAdvice = null;
		}

		public void Dispose()
		{
		}
	}
}
