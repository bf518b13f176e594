using System;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using PersonalAccWrapper.personalacc;
using VarCom10;

namespace VInvoiceAllocation
{
	/// <summary>
	/// The open-item page's start and filling: the item the parent selects with its account, dates, term,
	/// amounts, dunning, status, payment and bank, addresses, cost unit and its allocations.
	/// </summary>
	public partial class OpenItemDetailState
	{
		public override void Initialize()
		{
			mFrame.SetState(this);
			CheckCompany();
			InitializeOnce();
			base.Initialize();
			if (mBo != null)
			{
				mOpenItemAllocationListState.Initialize();
				mOpenItemAllocationListState.Load();
			}
		}

		public override void FillData()
		{
			if (mBo == null)
				return;
			using (new Guard(mDocumentController))
			{
				PersonalAccount account = GetSelectedData();
				mFrame.PersonalAccountHeaderPanel1.SetPersonalAccount(account == null ? null : account.GetPersonalAccountShort());
				mFrame.ReferenceEdit.Text = (string)mBo.GetReferenceNumber();
				mFrame.SequenceNumberEdit.Text = (string)mBo.GetSequenceNumber();
				mFrame.ProcessIdEdit.Text = (string)mBo.GetProcessId();
				mFrame.OpenItemDetailNoteMemo.Text = (string)mBo.GetNote();
				mFrame.TransactionTypeComboBox.SelectedIndex = mOpenItemTypeStringList.GetIndex(mBo.GetOpenItemType());
				mFrame.DocumentDateDateField.SetDate(mBo.GetDocumentDate());
				mFrame.ValueDateDateField.SetDate(mBo.GetValueDate());
				mFrame.DueDateDateField.SetDate(mBo.GetDueDate());
				mFrame.TaxDateVDateField.SetDate(mBo.GetTaxDate());
				mFrame.VTransactionDateFinancialYearPanel1.SetCompanyShort(mCompanyShort);
				mFrame.VTransactionDateFinancialYearPanel1.SetDate(mBo.GetTransactionDate());
				mFrame.VTransactionDateFinancialYearPanel1.SetFinancialYear(mBo.GetFinancialYear());
				mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(GetBaseCurrency());
				mFrame.VForeignAmountRateBaseAmountPanel1.SetEnteredCurrency(mBo.GetCurrency());
				mFrame.VForeignAmountRateBaseAmountPanel1.SetConversionRate(mBo.GetConversionRate());
				mFrame.VForeignAmountRateBaseAmountPanel1.SetAmount(mBo.GetForeignOriginalAmount());
				mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseAmount(mBo.GetBaseOriginalAmount());
				mFrame.TermsOfPaymentField.SetTermOfPayment(mBo.GetTermOfPayment());
				mFrame.DunningStatusVComboBox.SelectedIndex = mDunningStatusStringList.GetIndex(mBo.GetDunningStatus());
				mFrame.LastDunningDateVDateField.SetDate(mBo.GetLastDunningDate());
				FillCurrentStatus(mBo);
				bool customer = account != null && account.IsCustomer();
				// Only the item's own side is shown: the other side's block is stored nowhere for it.
				mFrame.ReceivableSpecificPanel.Visible = customer;
				mFrame.PayableSpecificPanel.Visible = !customer;
				if (customer)
				{
					mFrame.TypeOfPaymentComboBox.SelectedIndex = Math.Max(0, mPACustomerPaymentTypeStringList.GetIndex(mBo.GetPaymentType()));
					mFrame.WithholdDirectDebitToDateDateField.SetDate(mBo.GetWithholdToDate());
					mFrame.DetailForDirectDebitEdit.Text = (string)mBo.GetDetails();
				}
				else
				{
					mFrame.TypeOfPayment1ComboBox.SelectedIndex = Math.Max(0, mPASupplierPaymentTypeStringList.GetIndex(mBo.GetPaymentType()));
					mFrame.ForcedCheckBox.Checked = mBo.GetSupplierSpecificData().ForcedPayment;
					mFrame.WithholdPaymentDateField.SetDate(mBo.GetWithholdToDate());
					mFrame.DetailsForPaymentEdit.Text = (string)mBo.GetDetails();
				}
				mFrame.WithholdReminderToDateDateField.SetDate(mBo.HasCustomerSpecificData() ? mBo.GetCustomerSpecificData().WithholdReminderToDate : DateTime.MinValue);
				if (mBo.HasOneOffAddress())
					mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(mBo.GetOneOffAddress());
				else if (account != null)
					mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(account.GetPersonalAccountAddress());
				DeliveryAddress delivery = mBo.GetDeliveryAddress();
				mFrame.DeliveryAddressPanel.SetPostalAddress(delivery.PostalAddress);
				mFrame.DeliveryEcTaxNumberEdit.Text = delivery.DeliveryEcTaxNumber;
				mFrame.AnalysisFilterPanel1.SetAnalysisCodesStringList(mBo.GetAnalysisCodes());
				FillBankData(mBo.GetBankAccount());
				mCostunit = string.IsNullOrEmpty(mBo.GetCostUnitOid()) ? null : BasicCostingWrapper.CostUnitShort.GetCostUnitShort(mBo.GetCostUnitOid());
				FillCostunit();
			}
		}

		/// <summary>The customer's data: reminders are withheld until the date entered, direct debit withheld up to the date entered, the details for direct debit.</summary>
		private void RetrieveCustomerSpecificData()
		{
			CustomerSpecificData data = mBo.HasCustomerSpecificData() ? mBo.GetCustomerSpecificData() : new CustomerSpecificData();
			data.WithholdReminderToDate = mFrame.WithholdReminderToDateDateField.GetDate();
			mBo.SetCustomerSpecificData(data);
			mBo.SetWithholdToDate(mFrame.WithholdDirectDebitToDateDateField.GetVDate());
			mBo.SetDetails(new VString(mFrame.DetailForDirectDebitEdit.Text));
		}

		/// <summary>The supplier's data: the forced-payment mark, payment withheld up to the date entered, the details for payment.</summary>
		private void RetrieveSupplierSpecificData()
		{
			SupplierSpecificData data = mBo.GetSupplierSpecificData();
			data.ForcedPayment = mFrame.ForcedCheckBox.Checked;
			mBo.SetSupplierSpecificData(data);
			mBo.SetWithholdToDate(mFrame.WithholdPaymentDateField.GetVDate());
			mBo.SetDetails(new VString(mFrame.DetailsForPaymentEdit.Text));
			mBo.SetCustomerSpecificData(null);
		}

		/// <summary>The archived voucher of the item (the document archive is licensed as ARFA02).</summary>
		public void CallArchive(bool native)
		{
			if (!LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02"))
				TVMessageDialog.MessageDlg("The document archive is not licensed.", MessageBoxIcon.Information, MessageBoxButtons.OK);
		}

		/// <summary>A changed term gives a new due date and discount display.</summary>
		public void TermsOfPaymentFieldChange()
		{
			if (mDocumentController.IsInUpdate())
				return;
			CalculateAndSetDueDate();
			CheckTermOfPayment();
			EnableSave();
		}

		/// <summary>The tax split grid: amounts as money, the rest as text.</summary>
		public void GuideTaxSplitGridGetFormat(int col, int row, ref VFormatType format, ref int decimalPlaces)
		{
			format = col >= 1 ? VFormatType.MONEY : VFormatType.STRING;
			decimalPlaces = 2;
		}
	}
}
