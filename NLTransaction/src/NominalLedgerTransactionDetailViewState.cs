/*
 * Shows one nominal ledger transaction read-only: its header fields in the frame and its entries
 * in a split grid. The constructor builds the state helper and the split sub-state and fills the
 * tax-type and currency combos. Initialize then prepares the grid, applies company settings, locks
 * the controls, takes the selected business object, builds its tax-code list and copies its data
 * into the frame. The fields mBo, mStateHelper, mSplitState and mTaxList are shared by these
 * steps, and mBo must be set before InitializeTax and FillData run. Dispose releases the objects
 * this state creates.
 */
using System.Collections.Generic;
using FrameworkWrapper;
using BaseWrapper;
using VarCom10;
using NomledgerWrapper;
using NomledgerComponents;
using Nomledger;
using NomledgerHelpers;
using NomledgerStringLists;
using FrameworkStringLists;

namespace NLTransaction
{
	public partial class NominalLedgerTransactionDetailViewState : VDetailState<NominalLedgerTransaction, SumTotals>
	{
		public static string STATE_ID = "NominalLedgerTransactionDetailViewState";

		private TVNominalLedgerTransactionDetailPanel mFrame;
		/// <summary>
		/// Holds blank, "Input" and "Output" at indices 0, 1 and 2; FillData and TranslationStarted
		/// select by these positions, so the order must stay fixed.
		/// </summary>
		private TTntStringList mTaxTypeStringList;

		private NominalLedgerSplitState mSplitState;
    
		/// <summary>
		/// Holds the company, date, financial year, base currency and jurisdiction that FillData
		/// and CheckCompany read.
		/// </summary>
		private VAccountingStateHelper mStateHelper;

		/// <summary>
		/// Stays null until InitializeTax builds it; it is disposed before each rebuild and in
		/// DisposeMemory.
		/// </summary>
		private NLTaxCodeWithAccountStringList mTaxList;
		private CurrencyStringList mCurrencyStringList;
		public NominalLedgerTransactionDetailViewState(TVNominalLedgerTransactionDetailPanel frame,VDocumentController controller,DataSource<NominalLedgerTransaction, SumTotals> data) : base(controller,data)
		{
			mFrame = frame;

			mTaxList = null;

			using (Guard g = new Guard(mDocumentController))
			{
				mStateHelper = new VAccountingStateHelper();
				// The split starts non-discountable, net and without tax; InitializeTax turns tax
				// on later if the transaction has tax codes.
				mSplitState = new NominalLedgerSplitState(mFrame.NominalAccountSplitPanel1,mDocumentController,mStateHelper,false);

				mSplitState.SetDiscountable(false);
				mSplitState.SetDefaultGross(false);
				mSplitState.SetWithTax(false);
				mSplitState.SetTransactionType(NominalLedgerSplitState.TransactionType.NL);

				mSplitState.PostDescriptionArea = PostDescriptionAreaEnum.Pd_No;
	    
				mTaxTypeStringList = new TTntStringList();
				mTaxTypeStringList.Add(" ");
				mTaxTypeStringList.Add("Input");
				mTaxTypeStringList.Add("Output");
				mFrame.TaxTypeComboBox.Items.AddRange(mTaxTypeStringList.Strings.ToArray());
				mFrame.TaxTypeComboBox.SelectedIndex = 0;
				// Registering the list lets the translator replace its strings; TranslationStarted
				// then copies them back into the combo.
				GetTranslator().Register(mTaxTypeStringList,"TaxTypeStringList");

				mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithoutTaxRegister(true);
				mCurrencyStringList = new CurrencyStringList();
				// Combo positions match mCurrencyStringList positions, which FillData relies on
				// when it selects with GetIndex.
				mFrame.CurrencyComboBox.Items.AddRange(mCurrencyStringList.Strings.ToArray());
			}
		}
    
		/// <summary>
		/// Detaches the frame from this state before disposing the owned objects; the null checks
		/// cover fields left unassigned if the constructor threw part-way.
		/// </summary>
		private void DisposeMemory()
		{
			mFrame.SetState(null);

			if (mTaxList != null)
				mTaxList.Dispose();
			if (mTaxTypeStringList != null)
				mTaxTypeStringList.Dispose();
			if (mSplitState != null)
				mSplitState.Dispose();
			if (mStateHelper != null)
				mStateHelper.Dispose();
			if (mCurrencyStringList != null)
				mCurrencyStringList.Dispose();
		}

		public override TVTranslator GetTranslator()
		{
			return mFrame.DetailTranslator;
		}

		public override void FillData()
		{
			using (Guard g = new Guard(mDocumentController))
			{
				try
				{
					using (NominalTransactionBase nominalTransactionBase = new NominalTransactionBase(mBo.GetNominalTransactionBase()))
					{			
						mFrame.VTransactionDateFinancialYearPanel1.SetDate(nominalTransactionBase.GetTransactionDate());
						mFrame.VTransactionDateFinancialYearPanel1.SetFinancialYear(nominalTransactionBase.GetFinancialYear());

						// The helper gets the same date and year as the panel, so its later
						// lookups use the transaction's period.
						mStateHelper.SetDate(nominalTransactionBase.GetTransactionDate());
						mStateHelper.SetFinancialYear(nominalTransactionBase.GetFinancialYear());

						mFrame.DocumentDateField.SetDate(new VDate(nominalTransactionBase.GetDocumentDate()));
						mFrame.TaxPointDateField.SetDate(new VDate(nominalTransactionBase.GetTaxDate()));

						mFrame.ReferenceEdit.Text = nominalTransactionBase.GetReferenceNumber().ToString();
						mFrame.SequenceNumberEdit.Text = nominalTransactionBase.GetSequenceNumber().ToString();
						mFrame.NoteMemo.Text = nominalTransactionBase.GetNote().ToString();
						mFrame.VTransactionSumPanel1.SetJournalNumber(nominalTransactionBase.GetJournalNumber().ToString());

						List<NominalLedgerEntry> nominalLedgerEntries = mBo.GetTaxEntries();

						// With no tax entries the type is blank (0); otherwise input tax gives 1
						// and anything else gives 2. For example, two tax entries with IsInputTax
						// false select "Output".
						if (nominalLedgerEntries != null && nominalLedgerEntries.Count > 0)
						{
							if (nominalTransactionBase.IsInputTax())
								mFrame.TaxTypeComboBox.SelectedIndex = 1;
							else
								mFrame.TaxTypeComboBox.SelectedIndex = 2;
						}
						else
						{
							mFrame.TaxTypeComboBox.SelectedIndex = 0;
						}

						mFrame.VTaxRegisterAndDocumentTypePanel1.SetOidTaxRegister(nominalTransactionBase.GetOidTaxRegister());

						// A foreign rate supplies the currency and its conversion rate; otherwise
						// the base currency is shown with rate 1. If GetIndex throws
						// InternalException the selection is cleared to -1, but the rate is still
						// set.
						if (nominalTransactionBase.HasForeignCurrencyRate())
						{
							try
							{
								mFrame.CurrencyComboBox.SelectedIndex = mCurrencyStringList.GetIndex(nominalTransactionBase.GetForeignCurrencyRate().GetCurrency());								
							}
							catch (InternalException)
							{
								mFrame.CurrencyComboBox.SelectedIndex = -1;
							}
							mFrame.RateEdit.SetFixed(new VFixed(nominalTransactionBase.GetForeignCurrencyRate().GetConversionRate().GetRate()));
						}
						else
						{
							try
							{
								mFrame.CurrencyComboBox.SelectedIndex = mCurrencyStringList.GetIndex(mStateHelper.GetBaseCurrency());
							}
							catch (InternalException)
							{
								mFrame.CurrencyComboBox.SelectedIndex = -1;
							}
							mFrame.RateEdit.SetFixed(new VFixed(1));
						}

						if (nominalTransactionBase.HasDocumentType())
						{
							mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentType(nominalTransactionBase.GetDocumentType());
						}
						else
						{
							// A new, empty DocumentType is passed so the panel does not keep a
							// value from earlier.
							using (DocumentType documentType = new DocumentType())
							{
								mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentType(documentType);
							}
						}

						// The reference is shown only when the jurisdiction uses it and the
						// business object has one; otherwise the field is cleared.
						if (mStateHelper.GetJurisdiction().UsesPuraIva && mBo.HasPuraIvaTo())
						{
							using (PuraIvaTo puravaTo = new PuraIvaTo(mBo.GetPuraIvaTo()))
							{
								mFrame.PuraIvaEditPanel.Text = puravaTo.GetReferenceNumber().ToString();
							}
						}
						else
						{
							mFrame.PuraIvaEditPanel.Text = "";
						}

						// The split state gets the same date, year and currency as the header,
						// chosen the same way as above.
						mSplitState.SetTransactionDate(nominalTransactionBase.GetTransactionDate());
						mSplitState.SetFinancialYear(nominalTransactionBase.GetFinancialYear());		
						if (nominalTransactionBase.HasForeignCurrencyRate())
						{
							mSplitState.SetCurrency(nominalTransactionBase.GetForeignCurrencyRate().GetCurrency());		
						}
						else
						{
							mSplitState.SetCurrency(mStateHelper.GetBaseCurrency());		
						}
						mSplitState.SetEntries(mBo.GetEntries());	
						mSplitState.SetTaxEntries(nominalLedgerEntries);	
					}
				}
				catch (VException e)
				{
					// The error is shown instead of thrown, so Initialize goes on to UpdateSums
					// after a failed fill.
					mDocumentController.UpdateActions();
					mDocumentController.ShowException(e);
				}
			}
		}
		/// <summary>
		/// The view is read-only, so nothing is copied back from the frame.
		/// </summary>
		public override void RetrieveData()
		{
			return;
		}
		/// <summary>
		/// DisableView runs before mBo is read, so the controls are locked even if a later step
		/// throws. In the catch it runs again and the error is shown. InitializeTax returns early
		/// when mBo is null; FillData has no such check.
		/// </summary>
		public override void Initialize()
		{
			VException exception = null;
			try
			{
				InitializeFrame();
				CheckCompany();
				DisableView();
				mBo = mDataSource.GetSelected();
				mDocumentController.SetBoInterface(mBo);
				InitializeTax();
				FillData();
				UpdateSums();
			}
			catch (VException e)
			{
				exception = e;
				DisableView();
				mDocumentController.ShowException(exception);
			}
		}
		public override string GetId()
		{
			return NominalLedgerTransactionDetailViewState.STATE_ID;
		}
		/// <summary>
		/// The split state is notified before the base, and its headers are processed with false;
		/// EndLocaleUpdate does the reverse, processing with true first.
		/// </summary>
		public override void StartLocaleUpdate()
		{
			mSplitState.StartLocaleUpdate();

			base.StartLocaleUpdate();

			mSplitState.ProcessGridHeader(false);
		}
		public override void EndLocaleUpdate()
		{
			mSplitState.ProcessGridHeader(true);

			mSplitState.EndLocaleUpdate();
			mFrame.VTransactionSumPanel1.LocaleChanged();
			base.EndLocaleUpdate();
		}
		/// <summary>
		/// The company cannot be changed here, and no new record can be created.
		/// </summary>
		public override bool IsCompanySelectable()
		{
			return false;
		}
		public override bool CanCompanySelectionChange(int index)
		{
			return false;
		}
		public override bool IsCreateable()
		{
			return false;
		}
		public override void UpdateActions()
		{
			mSplitState.UpdateActions();
		}
		/// <summary>
		/// Turns off every input, hides the direct-allocation controls and makes the split grid
		/// non-editable.
		/// </summary>
		public override void DisableView()
		{
			mFrame.PresetComboBox.Enabled = false;
			mFrame.VTransactionDateFinancialYearPanel1.Enabled = false;
			mFrame.DocumentDateField.Enabled = false;
			mFrame.TaxPointDateField.Enabled = false;

			mFrame.SequenceNumberEdit.Enabled = false;

			mFrame.NoteMemo.Enabled = false;
			mFrame.ReferenceEdit.Enabled = false;
			mFrame.TaxTypeComboBox.Enabled = false;
			mFrame.VTaxRegisterAndDocumentTypePanel1.Enabled = false;
			mFrame.PuraIvaEditPanel.Enabled = false;
			mFrame.DirectAllocationLabel.Visible = false;
			mFrame.DirectAllocationCheckBox.Visible = false;

			mFrame.RateEdit.Enabled = false;
			mFrame.CurrencyComboBox.Enabled = false;

			mFrame.OrderNumberEdit.Enabled = false;

			mFrame.VTransactionSumPanel1.Enabled = false;

			mSplitState.SetIsEditable(false);
		}
		/// <summary>
		/// The business object is reloaded before the split state.
		/// </summary>
		public override void ReloadImpl()
		{
			mBo.Reload();
			mSplitState.Reload();
		}
		/// <summary>
		/// Both panels reload before the base reload. A VAccountingStateHelperException is caught
		/// and ignored, so the current display stays as it is.
		/// </summary>
		public override void Reload()
		{
			try
			{
				mFrame.VTransactionDateFinancialYearPanel1.Reload();
				mFrame.VTaxRegisterAndDocumentTypePanel1.Reload();
				base.Reload();
			}
			catch (VAccountingStateHelperException)
			{

			}
		}
		public override bool IsReloadable()
		{
			return true;
		}
		/// <summary>
		/// Saves the selected index, rebuilds the items from the translated list and restores the
		/// index. This works because the list keeps its three entries in a fixed order.
		/// </summary>
		public override void TranslationStarted()
		{
			int index = mFrame.TaxTypeComboBox.SelectedIndex;
			mFrame.TaxTypeComboBox.Items.Clear();

			mFrame.TaxTypeComboBox.Items.AddRange(mTaxTypeStringList.Strings.ToArray());
			mFrame.TaxTypeComboBox.SelectedIndex = index;
		}

		private void InitializeFrame()
		{
			mSplitState.InitializeFrame();
			mSplitState.ProcessGridHeader(true);
		}

		/// <summary>
		/// Only when mStateHelper.CheckCompany returns true for the current company: mBo is
		/// cleared, the company and a new VDate are set on the helper, and finance setup is loaded.
		/// The old tax list is also discarded, and the controls are adapted to the jurisdiction.
		/// </summary>
		private void CheckCompany()
		{
			if (mStateHelper.CheckCompany(mDocumentController.GetCurrentCompany()))
			{
				mBo = null;
				mStateHelper.SetCompanyShort(mDocumentController.GetCurrentCompany());

				using (VDate date = new VDate())
				{
					mStateHelper.SetDate(date);
				}

				mStateHelper.GetFinanceSetup();
				mFrame.VTransactionDateFinancialYearPanel1.SetCompanyShort(mStateHelper.GetCompanyShort());

				mSplitState.CompanySelectionChanged(0);

				if (mTaxList != null)
					mTaxList.Dispose();

				mTaxList = null;

				AdjustGui(mStateHelper.GetJurisdiction());

				mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentCategory(DocumentCategoryEnum.DC_UNDEFINED);
				mFrame.VTaxRegisterAndDocumentTypePanel1.SetCompanyShort(mStateHelper.GetCompanyShort());	
			}
		}

		/// <summary>
		/// Shows or hides the tax register, tax point date and Pura Iva controls from the
		/// jurisdiction's flags; the order-number panel depends on licence info.
		/// </summary>
		private void AdjustGui(Jurisdiction j)
		{
			mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithoutTaxRegister(!j.UsesTaxRegister);

			mFrame.TaxPointDateField.Visible = j.UsesTaxDate;
			mFrame.TaxPointLabel.Visible = j.UsesTaxDate;
	    
			mFrame.PuraIvaLabel.Visible = j.UsesPuraIva;
			mFrame.PuraIvaEditPanel.Visible = j.UsesPuraIva;

			mFrame.OrderNumberPanel.Visible = LicenseAndISWInfo.GetLicenseAndISWInfo().IsDorleBex();
		}
		/// <summary>
		/// Builds one TaxCodeWithAccount per distinct tax code among the tax entries, and entries
		/// without a code are skipped. An entry is skipped if any later entry has an equal code, so
		/// the last occurrence wins and supplies the account. Example: X/acct1, Y/acct2, X/acct3
		/// gives Y/acct2 then X/acct3.
		/// </summary>
		private void InitializeTax()
		{
			if (mBo == null)
				return;

			if (mTaxList != null)
				mTaxList.Dispose();

			mTaxList = null;

			using(NominalTransactionBase nominalTransactionBase = new NominalTransactionBase(mBo.GetNominalTransactionBase()))
			{
				List<TaxCodeWithAccount> ve = new List<TaxCodeWithAccount>();

				List<NominalLedgerEntry> entries = mBo.GetTaxEntries();

				for (int i = 0; i < entries.Count; ++i)
				{
					NominalLedgerEntry entry = entries[i];

					if (entry.HasTaxCode())
					{
						bool flag = false;

						using(TaxCode tc = new TaxCode(entry.GetTaxCode()))
						{
							for (int j = i + 1; j < entries.Count; ++j)
							{
								NominalLedgerEntry ed = entries[j];

								if ((ed.HasTaxCode() && tc.IsEqual(ed.GetTaxCode())))
								{
									flag = true;
									break;
								}
							}

							if (flag)
								continue;

							using(TaxCode t = new TaxCode(entry.GetTaxCode()))
							{
								TaxCodeWithAccount taxCodeWithAccount = new TaxCodeWithAccount(t,entry.GetAccount());
								ve.Add(taxCodeWithAccount);
							}
						}
					}
				}

				// The list is built even when empty, but it reaches the split state, and tax is
				// enabled, only when at least one code was found.
				mTaxList = new NLTaxCodeWithAccountStringList(nominalTransactionBase.IsInputTax(),ve);

				if (ve.Count > 0)
				{
					mSplitState.SetValidTaxCodeWithAccountStringList(mTaxList);
					mSplitState.SetWithTax(true);
				}
				else
				{
					mSplitState.SetWithTax(false);
				}
			}
		}
		/// <summary>
		/// Owned objects are released only when disposing; base.Dispose(true) sits in finally so it
		/// runs even if DisposeMemory throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeMemory();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}


	}
}
