using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkStringLists;
using FrameworkWrapper;
using NomledgerHelpers;
using NomledgerWrapper;
using PersonalAccWrapper;
using VarCom10;
using VPersonalAccountDialogs;
using VPersonalAccStringLists;

namespace VInvoiceAllocation
{
	/// <summary>
	/// The remainder editor's construction and start, the account search, the VAT percent of the chosen tax
	/// code, the chosen country and payment type, and the sequence number field.
	/// </summary>
	public partial class RemainderOpenItemDetailState
	{
		public RemainderOpenItemDetailState(TVRemainderOpenItemDetailPanel frame, VDocumentController controller, DataSource<InvoiceAllocationOpenItem, InvoiceAllocationData> dataSource, RemainderOpenItemDetailParentInterface parent)
			: base(controller, dataSource)
		{
			mFrame = frame;
			mParent = parent;
			mIsInvoiceReceivable = new OptBool();
			mStateHelper = new VAccountingStateHelper();
			mPACustomerPaymentTypeStringList = new PACustomerPaymentTypeStringList();
			mPACustomerPaymentTypeAnticipatedStringList = new PACustomerPaymentTypeAnticipatedStringList();
			mPASupplierPaymentTypeStringList = new PASupplierPaymentTypeStringList();
			mPATypeStringList = new PATypeStringList();
			mLanguageStringList = new LanguageStringList();
			mCountryShortStringList = new CountryShortStringList();
			mOneOffMap = new SortedList<string, InvoiceAllocationOpenItem>();
			mFrame.LanguageComboBox.VItems = mLanguageStringList;
			mFrame.CountryComboBox.VItems = mCountryShortStringList;
			mFrame.TypeOfPayment1ComboBox.Items.AddRange(mPASupplierPaymentTypeStringList.Strings.ToArray());
			mFrame.TypeOfPayment1ComboBox.SelectedIndex = 0;
			InitializeFrame();
			SetInvoiceReceivable(true);
		}

		/// <summary>Shows the remainder row the open-item list selects.</summary>
		public override void Initialize()
		{
			InitializeFrame();
			CheckCompany();
			InitializeOnce();
			mPreviousState = GetState(StateNavigation.PREVIOUS_STATE);
			base.Initialize();
			mInitialized = true;
		}

		/// <summary>Looks up the account typed in the account field (the search dialog when not unique or mustShow).</summary>
		private void SearchPersonalAccount(bool mustShow)
		{
			using (PersonalAccountFilter filter = new PersonalAccountFilter())
			{
				filter.SetCode(new VString(mFrame.PersonalAccountEditPanel.Text));
				filter.SetCompany(mStateHelper.GetCompanyShort());
				bool customer = mBo != null ? mBo.IsCustomer() : mDataSource.GetSelectedData().mIsCustomer;
				filter.SetPersonalAccountType(customer ? PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_CUSTOMER : PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_SUPPLIER);
				if (GetPersonalAccountShortSelectionDialog().ShowForm(filter, true, mustShow) == DialogResult.OK && GetPersonalAccountShortSelectionDialog().GetSelectedAccount() != null)
				{
					SetPersonalAccountShort(GetPersonalAccountShortSelectionDialog().GetSelectedAccount(), false);
					EnableSave();
				}
				else
				{
					mFrame.PersonalAccountEditPanel.Text = mPersonalAccountShort == null ? "" : mPersonalAccountShort.GetCode().ToString();
				}
			}
		}

		/// <summary>Shows the rate of the chosen tax code (empty without one).</summary>
		private void UpdateVatPercent()
		{
			int index = mFrame.TaxCodeComboBox.SelectedIndex;
			TaxCode taxCode = null;
			if (mTaxCodeStringList != null && index >= 0 && index < mTaxCodeStringList.Count)
				mTaxCodeStringList.GetTaxCode(ref taxCode, index);
			mFrame.VatPercentPanel.Caption = taxCode == null || taxCode.GetObjectID().IsEmpty() ? "" : taxCode.GetRate().ToDecimal().ToString("0.00", CultureInfo.CurrentCulture) + " %";
		}

		/// <summary>The country chosen for the bank (null: none).</summary>
		private CountryShort GetCountryShort()
		{
			int index = mFrame.CountryComboBox.SelectedIndex;
			return index < 0 ? null : mCountryShortStringList.GetObject(ref index);
		}

		/// <summary>A typed sequence number is kept as the entry's number.</summary>
		public void SequenceNumberEditExit()
		{
			int number;
			if (int.TryParse(mFrame.SequenceNumberEdit.Text.Trim(), out number))
				mLocalSequenceNumber = number;
			if (!mDocumentController.IsInUpdate())
				EnableSave();
		}

		/// <summary>Selects the payment type in the combo box of the account's side; with updateView the bank
		/// fields follow it.</summary>
		private void SetPaymentType(PaymentTypeEnum paymentType, bool updateView)
		{
			if (IsInvoiceReceivable())
			{
				int index = mUsesDirectdebitAnticipated ? mPACustomerPaymentTypeAnticipatedStringList.GetIndex(paymentType) : mPACustomerPaymentTypeStringList.GetIndex(paymentType);
				mFrame.TypeOfPaymentComboBox.SelectedIndex = Math.Max(0, index);
			}
			else
			{
				mFrame.TypeOfPayment1ComboBox.SelectedIndex = Math.Max(0, mPASupplierPaymentTypeStringList.GetIndex(paymentType));
			}
			if (updateView)
				UpdatePaymentType();
		}
	}
}
