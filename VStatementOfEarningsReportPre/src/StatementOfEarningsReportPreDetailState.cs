/*
 * Holds the detail view for a statement-of-earnings pre-report definition. It copies the Bo's
 * fields into the frame and back, and prepares the frame's report filter panel from two dates and
 * the controller's company type. It turns print, mail and self-service requests into print
 * callbacks. SetPReportFilterListState must run before Initialize, which uses that state right
 * away. Print, SendEMails and SendToMaSelfService set two flags before calling base.Print.
 * GetPrintCallback then picks one of nine builders from those flags and the filter panel's active
 * tab.
 */
using System;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using PComponents;
using PersonnelGui;

using PersonnelGlobalWrapper;
using PersonnelWrapper;

using PersonnelStringLists;

using System.Collections.Generic;
using PReportsWrapper;

namespace VStatementOfEarningsReportPre
{
	/// <summary>
	/// Detail state that ties the frame, controller and list state together; the only shown source
	/// of its Bo is the data source's current selection.
	/// </summary>
	public class StatementOfEarningsReportPreDetailState : VDetailState<StatementOfEarningsReportPre, EmptyData>
	{
		/// <summary>
		/// Identifier returned by GetId.
		/// </summary>
		public static string STATE_ID = "StatementOfEarningsReportPreDetailState";

		public StatementOfEarningsReportPreController	mController;
		/// <summary>
		/// Valid and effective dates last applied to the filter panel; InitializePReportFilterPanel
		/// copies them from the frame's date fields.
		/// </summary>
		public readonly VDate mFilterEffectiveDate;
		public readonly VDate mFilterValidDate;
		private TVStatementOfEarningsReportPreDetailFrame mFrame;

		private int mListType;
		/// <summary>
		/// Messages addressed by index: 1 when the passwords differ, 2 when the date is missing, 3
		/// when no employee is chosen.
		/// </summary>
		private TTntStringList mStringList;
		/// <summary>
		/// This date and the three below are created empty in the constructor and disposed in
		/// Dispose.
		/// </summary>
		private readonly VDate mVDate;

		private bool mSortOfPersonnelNumber = true;
		private bool mSortOfName = false;

		private readonly VDate mForDate;
		private readonly VDate mEffectiveFrom;
		private readonly VDate mValidFrom;
		
		/// <summary>
		/// Filter list state injected from outside; Initialize dereferences it, so it must be set
		/// first.
		/// </summary>
		private PReportFilterListState mPReportFilterListState;

		/// <summary>
		/// Together with mSendToMaSelfService, this picks the callback family in GetPrintCallback;
		/// at most one of the two is set at a time.
		/// </summary>
		private bool mSendEMail = false;
		private bool mSendToMaSelfService = false;

		/// <summary>
		/// Receives a copy of mBo at the end of RetrieveData and is disposed in
		/// CleanupManagedObject.
		/// </summary>
		private StatementOfEarningsReportPre mShadowBo;
		private bool mTabChanged = false;

		/// <summary>
		/// Every date starts as an empty VDate, and the print helper registered here is the
		/// mPrintHelper used by Print, Archive and the callback builders.
		/// </summary>
		public StatementOfEarningsReportPreDetailState(TVStatementOfEarningsReportPreDetailFrame frame, StatementOfEarningsReportPreController controller, StatementOfEarningsReportPreListState listState)
			: base(controller, listState)
		{
			mFrame = frame;
			mController = controller;
			mFilterEffectiveDate = new VDate("");
			mFilterValidDate = new VDate("");
			mVDate = new VDate("");
			mForDate = new VDate("");
			mEffectiveFrom = new VDate("");
			mValidFrom = new VDate("");
			mShadowBo = new StatementOfEarningsReportPre();
			mStringList = new TTntStringList(new[] { "", "The password and its repetition differ.", "Please enter the date the payslips are for.", "Please choose at least one employee." });
			SetPrintHelper(new VPrintHelper(this, controller));
		}

		/// <summary>
		/// Disposes the string list only if it implements IDisposable, then the shadow Bo, then
		/// detaches this state from the frame, undoing Initialize's SetState(this).
		/// </summary>
		private void CleanupManagedObject()
		{
		    var disposable = this.mStringList as IDisposable;
            disposable?.Dispose();
		    var o = mShadowBo;
		    if (o != null)
		        o.Dispose();
		    mFrame.SetState(null);
		}

		/// <summary>
		/// The nested try/finally blocks make base.Dispose and the date disposals run even if
		/// cleanup throws; the dates are released after the base object.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					CleanupManagedObject();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						mValidFrom.Dispose();
						mEffectiveFrom.Dispose();
						mForDate.Dispose();
						mVDate.Dispose();
						mFilterValidDate.Dispose();
						mFilterEffectiveDate.Dispose();
					}
				}
			}
			else
			{
				// On the finalizer path only the base is told, and no managed members are touched.
				base.Dispose(false);
			}
		}

		/// <summary>
		/// <i>Hook Method.</i> This method is invoked in the method <tt>initialize()</tt>, and can be
		/// overridden to initialize the view contained by this state. The method is
		/// executed before the method <tt>fillData()</tt>. During the execution of the
		/// initialize method, the view's data should be initialized to the default state
		/// (exception: combo boxes), i.e. they should <b>not</b> be filled with Bo data nor filled
		/// with data gathered from the database.
		/// </summary>
		public override void Initialize() 
		{
			// The frame is bound to this state before any data is loaded, so frame callbacks can
			// reach it.
			mFrame.SetState(this);

			// The Bo being edited is whatever the data source currently has selected.
			mBo = mDataSource.GetSelected();
			mPReportFilterListState.Initialize();
			mDocumentController.SetBoInterface(mBo);
			FillData();

			// Filling both date fields means the InitializePReportFilterPanel call below gets past
			// its early return for two empty fields.
			mFrame.ForValidDateVDateField.SetDate(new VDate().GetFirstDayOfMonth());
			mFrame.ForEffectiveDateVDateField.SetDate(new VDate().GetFirstDayOfMonth());

			// Starts on the first filter tab, so by default GetPrintCallback uses the first-filter
			// builders and CallArchive makes a single "^" call.
			mFrame.PReportFilterPanel1.PageControl1.ActivePageIndex = 0;
			
			InitializePReportFilterPanel();
			mController.UpdateActions();
		}

		/// <summary>
		/// <i>Hook Method.</i> This method is invoked in the method <tt>fillData()</tt>, and must be overridden
		/// to insert Bo data into the view's gui components. 
		/// </summary>
		public override void FillData()
		{
			using (Guard guard = new Guard(mController)) 
			{
				// A new Bo shows only the current user ID; an existing one shows "user / date"
				// from its last change.
				if(mBo.IsNew())
				{
					mFrame.PageControl1.ActivePageIndex = 0;
					mFrame.CreatedByVEdit.Text = Priravio.Instance().GetUserID().ToString();
				}
				else
				{
					mFrame.CreatedByVEdit.Text = mBo.GetLastChangedUserID() + " / " + DateHelper.GetViewDate(mBo.GetLastChangedDate());
				}

				mFrame.ReportNameVEdit.Text						= mBo.GetReportName();

				mFrame.CorrectionRetiredEEVCheckBox.Checked		= mBo.GetCorrectionRetired();
				mFrame.DiffNullPrintVCheckBox.Checked			= mBo.GetDiffNullPrint();
				mFrame.NetpayNullPrintVCheckBox.Checked			= mBo.GetNetpayNullPrint();
				mFrame.OnlyNetpayChangedPrintVCheckBox.Checked	= mBo.GetOnlyNetpayChanged();
				mFrame.DifferentEmailAddressVEdit.Text			= mBo.GetDifferentEmail();

				mFrame.Message1VEdit.Text						= mBo.GetMessageText1();
				mFrame.Message2VEdit.Text						= mBo.GetMessageText2();
				mFrame.Message3VEdit.Text						= mBo.GetMessageText3();

				mFrame.NoteVMemo.Text							= mBo.GetNote();
			}
		}

		/// <summary>
		/// <i>Hook Method.</i> This method is invoked when the method <tt>retrieveData()</tt> is
		/// executed, and can be overridden to retrieve data from the view's gui components and
		/// insert it into the Bo.
		/// </summary>
		public override void RetrieveData()
		{
			// Nothing is written back unless the view reports a change, so in that case the shadow
			// Bo is not refreshed either.
			if(mChanged == false)
			{
				return;
			}

			mBo.SetReportName(mFrame.ReportNameVEdit.Text);
			mBo.SetCorrectionRetired(mFrame.CorrectionRetiredEEVCheckBox.Checked);
			mBo.SetDiffNullPrint(mFrame.DiffNullPrintVCheckBox.Checked);
			mBo.SetNetpayNullPrint(mFrame.NetpayNullPrintVCheckBox.Checked);
			mBo.SetOnlyNetpayChanged(mFrame.OnlyNetpayChangedPrintVCheckBox.Checked);
			mBo.SetDifferentEmail(mFrame.DifferentEmailAddressVEdit.Text);

			mBo.SetMessageText1(mFrame.Message1VEdit.Text);
			mBo.SetMessageText2(mFrame.Message2VEdit.Text);
			mBo.SetMessageText3(mFrame.Message3VEdit.Text);

			mBo.SetNote(mFrame.NoteVMemo.Text);

			// With company type below 1 the current company's ObjectID is stored; otherwise the
			// controller's selected company OID is used, falling back to the current company when
			// that string is null or empty.
			if (mController.GetCompanyType() < 1)
			{
				mBo.SetOidPCompany(this.mController.GetCurrentCompany().ObjectID);
			}
			else
			{
				string text = mController.GetOidPCompany();

				if (string.IsNullOrEmpty(text))
				{
					mBo.SetOidPCompany(this.mController.GetCurrentCompany().ObjectID);
				}
				else
				{
					mBo.SetOidPCompany(text);
				}
			}
            // The shadow Bo takes a copy only after every field above has been written.
            mShadowBo.Assign(mBo);
		}

		/// <returns>
		/// Returns an identifier for this state.
		/// </returns>
		public override string GetId()
		{
			return STATE_ID;
		}

		public void SetListType(int listType)
		{
			mListType = listType;
		}

		/// <returns>
		/// Returns the translator for this state.
		/// </returns>
		public override TVTranslator GetTranslator()
		{
			return mFrame.VTranslator1;
		}

		public override void Reload()
		{
			InitializePReportFilterPanel();
			mFrame.PReportFilterPanel1.Reload();
		}

		/// <summary>
		/// Reload is offered only on the print tab, when the panel allows it, and with company type
		/// below 1.
		/// </summary>
		public override bool IsReloadable()
		{
			return mFrame.PageControl1.ActivePage == mFrame.ReportPrintTabSheet 
				&& mFrame.PReportFilterPanel1.IsReloadable()
				&& mController.GetCompanyType() < 1;
		}

		public override VPrintCallback GetPrintCallback()
		{
			// Checked before any branch, so every print, mail or self-service callback needs
			// matching password fields; two empty fields count as matching.
			if (mFrame.PasswordVEdit.Text != mFrame.Password1VEdit.Text)
			{
				mFrame.PasswordVEdit.Focus();
				throw new VException("Priravio", mStringList.Strings  [1], 0);
			}

			// Mail takes precedence over self-service, and plain printing is the fallback; within
			// each branch the active filter tab picks the builder, and null is returned when no
			// known tab is active.
			if (mSendEMail)
			{
				if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet1)
				{
					return MailFirstFilter();
				}
				else if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet2)
				{
					return MailSecondFilter();
				}
				else if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet3)
				{
					return MailThirdFilter();
				}
			}
			else if (mSendToMaSelfService)
			{
				if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet1)
				{
					return WinFirstFilter();
				}
				else if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet2)
				{
					return WinSecondFilter();
				}
				else if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet3)
				{
					return WinThirdFilter();
				}
			}
			else
			{
				if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet1)
				{
					return PrintFirstFilter();
				}
				else if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet2)
				{
					return PrintSecondFilter();
				}
				else if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet3)
				{
					return PrintThirdFilter();
				}
			}

			return null;
		}

		/// <summary>
		/// Printing needs the print tab, no running print that can be stopped, and a printable
		/// filter panel.
		/// </summary>
		public override bool IsPrintable()
		{
			if (mFrame.PageControl1.ActivePage != mFrame.ReportPrintTabSheet)
			{
				return false;
			}

			if (IsPrintStopActionEnabled())
			{
				return false;
			}

			return mFrame.PReportFilterPanel1.IsPrintable();
		}

		public override void Print()
		{
			// Clearing both flags steers GetPrintCallback to the Print builders, and PDF is forced
			// as the export format.
			mSendEMail = false;
			mSendToMaSelfService = false;

			if(mPrintHelper != null)
			{
				mPrintHelper.ChangeReportExportFormat(ReportExportFormatEnum.PDF);
			}

			base.Print();
			mController.UpdateActions();
		}
		
		/// <summary>
		/// Resets both flags like Print, but hands the work to the print helper's Archive instead
		/// of base.Print.
		/// </summary>
		public void Archive()
		{
			mSendEMail = false;
			mSendToMaSelfService = false;

			if(mPrintHelper != null)
			{
				mPrintHelper.Archive();
			}
			mController.UpdateActions();
		}

		/// <summary>
		/// After a company change the panel is set up again and its selected Bos are cleared.
		/// </summary>
		public override void CompanySelectionChanged(int index)
		{
			InitializePReportFilterPanel();

			mFrame.PReportFilterPanel1.ClearBos();
		}

		public override void UpdateActions()
		{
			mFrame.PReportFilterPanel1.GetState().UpdateActions();
		}

		public void SetPReportFilterListState(PReportFilterListState state)
		{
			mPReportFilterListState = state;
		}

		public void GetNoDateMessage()
		{
			TVMessageDialog.ShowMessage(mStringList.Strings[2]);
		}

		/// <summary>
		/// Returns early when both date fields are blank, leaving the filter dates unchanged. If
		/// only one is filled, it is copied into the other; for example, a valid date with a blank
		/// effective date gives both fields the valid date.
		/// </summary>
		public void InitializePReportFilterPanel()
		{
			if (mFrame.ForValidDateVDateField.Text.Trim().Length == 0 &&
				mFrame.ForEffectiveDateVDateField.Text.Trim().Length == 0)
			{
				return;
			}
			else if (mFrame.ForEffectiveDateVDateField.Text.Trim().Length == 0 &&
					mFrame.ForValidDateVDateField.Text.Trim().Length > 0)
			{
				mFrame.ForEffectiveDateVDateField.SetDate(mFrame.ForValidDateVDateField.GetDate());
			} 
			else if (mFrame.ForValidDateVDateField.Text.Trim().Length == 0 &&
					mFrame.ForEffectiveDateVDateField.Text.Trim().Length > 0)
			{
				mFrame.ForValidDateVDateField.SetDate(mFrame.ForEffectiveDateVDateField.GetDate());
			}

			mFilterValidDate.op_Assign(mFrame.ForValidDateVDateField.GetVDate());
			mFilterEffectiveDate.op_Assign(mFrame.ForEffectiveDateVDateField.GetVDate());

			// Company type below 1 enables the filter tabs and initializes with the dates alone.
			// Type 1 disables the tabs, clears the combos, returns to the first tab and passes the
			// controller's company OID. Other types disable the tabs and either clear the combos
			// when that OID is empty or initialize with it.
			if (mController.GetCompanyType() < 1)
			{
				mFrame.PReportFilterPanel1.PageControl1.Enabled = true;
				// Fresh VDate copies of the field values are passed to the panel.
				mFrame.PReportFilterPanel1.InitializePReportFilterPanel(new VDate(mFrame.ForValidDateVDateField.GetVDate()), new VDate(mFrame.ForEffectiveDateVDateField.GetVDate()));
			}
			else
			{
				mFrame.PReportFilterPanel1.PageControl1.Enabled = false;

				if (mController.GetCompanyType() == 1)
				{
					mFrame.PReportFilterPanel1.ClearComboBoxes();
					mFrame.PReportFilterPanel1.PageControl1.ActivePageIndex = 0;

					mFrame.PReportFilterPanel1.InitializePReportFilterPanel(new VDate(mFrame.ForValidDateVDateField.GetVDate()), new VDate(mFrame.ForEffectiveDateVDateField.GetVDate()), mController.GetOidPCompany());
				}
				else
				{
					string text = mController.GetOidPCompany();

					if (string.IsNullOrEmpty(text))
					{
						mFrame.PReportFilterPanel1.ClearComboBoxes();
					}
					else
					{
						mFrame.PReportFilterPanel1.InitializePReportFilterPanel(new VDate(mFrame.ForValidDateVDateField.GetVDate()), new VDate(mFrame.ForEffectiveDateVDateField.GetVDate()), text);
					}
				}
			}
			
		}

		/// <summary>
		/// Archives with report kind "SOEPR", using year and view date from the valid date field,
		/// or from a default VDate when it is blank. The first tab makes one call with personnel
		/// number "^", the second makes one call per selected employee, and the third makes none.
		/// </summary>
		public void CallArchive()
		{
			string reportKind = null;
			string companyCode = null;
			string year = null;
			string viewDate = null;
			string personnelNumber = null;
            List<ReportSecondFilter> list = null;

			try
			{
				reportKind = "SOEPR";
				companyCode = null;
				companyCode = mController.GetCompanyCode();
				year = null;
				viewDate = null;
				if (mFrame.ForValidDateVDateField.Text.Length == 0)
				{
					using (VDate vDate = new VDate())
					{
						year = vDate.GetYear().ToString();						
					}
					using (VDate vDate1 = new VDate())
					{
						viewDate = PHelper.GetViewDateD(vDate1);
					}
				}
				else
				{
					year = mFrame.ForValidDateVDateField.GetVDate().GetYear().ToString();
					viewDate = PHelper.GetViewDateD(mFrame.ForValidDateVDateField.GetVDate());
				}

				personnelNumber = "^";
				if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet1)
				{
					Jump.ArchivePayroll(reportKind, companyCode, year, viewDate, personnelNumber);
				}

				if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet2)
				{
					list = mFrame.PReportFilterPanel1.GetSecondFilter();

					for (int i = 0; i < list.Count; i++)
					{
						personnelNumber = list[i].GetPersonnelnumber().ToString();

					    Jump.ArchivePayroll(reportKind, companyCode, year, viewDate, personnelNumber);
					}

                    // Releases the list taken from the panel after the loop.
                    NetHelpers.delVec(ref list);
                }
			}
			catch (VException vExc)
			{
				// Only VException is caught and shown; other exceptions reach the caller.
				mDocumentController.ShowException(vExc);
			}
		}

		/// <summary>
		/// Archiving is disabled only on the third filter tab, which CallArchive does not handle.
		/// </summary>
		public bool IsArchiveEnabled()
		{
			if (mFrame.PReportFilterPanel1.PageControl1.ActivePage == mFrame.PReportFilterPanel1.TabSheet3)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Unlike Print, this does not call UpdateActions afterwards.
		/// </summary>
		public void SendEMails()
		{
			mSendEMail = true;
			mSendToMaSelfService = false;
			if(mPrintHelper != null)
			{
				mPrintHelper.ChangeReportExportFormat(ReportExportFormatEnum.PDF);
			}
			base.Print();
		}

		/// <summary>
		/// Selects the self-service builders; like SendEMails, it forces PDF and skips
		/// UpdateActions.
		/// </summary>
		public void SendToMaSelfService()
		{
			mSendEMail = false;
			mSendToMaSelfService = true;
			if(mPrintHelper != null)
			{
				mPrintHelper.ChangeReportExportFormat(ReportExportFormatEnum.PDF);
			}
			base.Print();
		}

		public void ClearBos()
		{
			mFrame.PReportFilterPanel1.ClearBos();
		}

		/// <param name="tabChangedNewValue">New value of the property TabChanged.</param>
		public void SetTabChanged(bool tabChangedNewValue)
		{
			this.mTabChanged = tabChangedNewValue;
		}

		/// <summary>
		/// Returns the tabChanged property value.
		/// </summary>
		public bool IsTabChanged()
		{
			return this.mTabChanged;
		}
		
		/// <summary>
		/// The first filter comes back through the ref argument and is disposed by the using block
		/// once the callback is built; a VException is shown and turns into a null callback.
		/// </summary>
		private VPrintCallback PrintFirstFilter()
		{
			try
			{
				ReportFirstFilter firstFilter = null;
				mFrame.PReportFilterPanel1.GetFirstFilter(ref firstFilter);

				using(firstFilter)
				{
					return StatementOfEarnings.PrintPreStatementOfEarningsFirst(firstFilter, mFrame.PReportSortPanel1.GetSelectedSorts(), mFrame.ForEffectiveDateVDateField.GetVDate(), mFrame.ForValidDateVDateField.GetVDate(), mBo.GetObjectID(), mFrame.PasswordVEdit.Text, mPrintHelper.GetReportExportFormat());
				}
			}
			catch (VException vExc)
			{
				mDocumentController.ShowException(vExc);
				return null;
			}
		}


		/// <summary>
		/// The empty-selection check sits outside the try, so its exception (message 3) reaches
		/// GetPrintCallback's caller instead of being shown here; GetSecondFilter is called again
		/// to build the callback.
		/// </summary>
		private VPrintCallback PrintSecondFilter()
		{
			if (mFrame.PReportFilterPanel1.GetSecondFilter().Count == 0)
			{
				throw new VException("Priravio", mStringList.Strings[3], 0);
			}

			try
			{
				return StatementOfEarnings.PrintPreStatementOfEarningsSecond(mFrame.PReportFilterPanel1.GetSecondFilter(), mFrame.PReportSortPanel1.GetSelectedSorts(), mFrame.ForEffectiveDateVDateField.GetVDate(), mFrame.ForValidDateVDateField.GetVDate(), mBo.GetObjectID(), mFrame.PasswordVEdit.Text, mPrintHelper.GetReportExportFormat());
			}
			catch (VException vExc)
			{
				mDocumentController.ShowException(vExc);
				return null;
			}
		}

		/// <summary>
		/// Same shape as PrintFirstFilter, but it uses the third filter.
		/// </summary>
		private VPrintCallback PrintThirdFilter()
		{
			try
			{
				ReportThirdFilter thirdFilter = null;
				mFrame.PReportFilterPanel1.GetThirdFilter(ref thirdFilter);
				
				using(thirdFilter)
				{	
					return StatementOfEarnings.PrintPreStatementOfEarningsThird(thirdFilter, mFrame.PReportSortPanel1.GetSelectedSorts(), mFrame.ForEffectiveDateVDateField.GetVDate(), mFrame.ForValidDateVDateField.GetVDate(), mBo.GetObjectID(), mFrame.PasswordVEdit.Text, mPrintHelper.GetReportExportFormat());
				}
			}
			catch (VException vExc)
			{
				mDocumentController.ShowException(vExc);
				return null;
			}
		}

		/// <summary>
		/// Mail counterpart of PrintFirstFilter, with the same arguments.
		/// </summary>
		private VPrintCallback MailFirstFilter()
		{
			try
			{
				ReportFirstFilter firstFilter = null;
				mFrame.PReportFilterPanel1.GetFirstFilter(ref firstFilter);

				using(firstFilter)
				{
					return StatementOfEarnings.MailPreStatementOfEarningsFirst(firstFilter, mFrame.PReportSortPanel1.GetSelectedSorts(), mFrame.ForEffectiveDateVDateField.GetVDate(), mFrame.ForValidDateVDateField.GetVDate(), mBo.GetObjectID(), mFrame.PasswordVEdit.Text, mPrintHelper.GetReportExportFormat());
				}
			}
			catch (VException vExc)
			{
				mDocumentController.ShowException(vExc);
				return null;
			}
		}


		/// <summary>
		/// Same empty-selection rule as PrintSecondFilter before building the mail callback.
		/// </summary>
		private VPrintCallback MailSecondFilter()
		{
			if (mFrame.PReportFilterPanel1.GetSecondFilter().Count == 0)
			{
				throw new VException("Priravio", mStringList.Strings[3], 0);
			}

			try
			{
				return StatementOfEarnings.MailPreStatementOfEarningsSecond(mFrame.PReportFilterPanel1.GetSecondFilter(), mFrame.PReportSortPanel1.GetSelectedSorts(), mFrame.ForEffectiveDateVDateField.GetVDate(), mFrame.ForValidDateVDateField.GetVDate(), mBo.GetObjectID(), mFrame.PasswordVEdit.Text, mPrintHelper.GetReportExportFormat());
			}
			catch (VException vExc)
			{
				mDocumentController.ShowException(vExc);
				return null;
			}
		}

		/// <summary>
		/// Mail counterpart of PrintThirdFilter.
		/// </summary>
		private VPrintCallback MailThirdFilter()
		{
			try
			{
				ReportThirdFilter thirdFilter = null;
				mFrame.PReportFilterPanel1.GetThirdFilter(ref thirdFilter);
				
				using(thirdFilter)
				{	
					return StatementOfEarnings.MailPreStatementOfEarningsThird(thirdFilter, mFrame.PReportSortPanel1.GetSelectedSorts(), mFrame.ForEffectiveDateVDateField.GetVDate(), mFrame.ForValidDateVDateField.GetVDate(), mBo.GetObjectID(), mFrame.PasswordVEdit.Text, mPrintHelper.GetReportExportFormat());
				}
			}
			catch (VException vExc)
			{
				mDocumentController.ShowException(vExc);
				return null;
			}
		}

		/// <summary>
		/// Self-service counterpart of PrintFirstFilter, chosen when mSendToMaSelfService is set.
		/// </summary>
		private VPrintCallback WinFirstFilter()
		{
			try
			{
				ReportFirstFilter firstFilter = null;
				mFrame.PReportFilterPanel1.GetFirstFilter(ref firstFilter);

				using(firstFilter)
				{
					return StatementOfEarnings.WinPreStatementOfEarningsFirst(firstFilter, mFrame.PReportSortPanel1.GetSelectedSorts(), mFrame.ForEffectiveDateVDateField.GetVDate(), mFrame.ForValidDateVDateField.GetVDate(), mBo.GetObjectID(), mFrame.PasswordVEdit.Text, mPrintHelper.GetReportExportFormat());
				}
			}
			catch (VException vExc)
			{
				mDocumentController.ShowException(vExc);
				return null;
			}
		}


		/// <summary>
		/// Same empty-selection rule as PrintSecondFilter before building the self-service
		/// callback.
		/// </summary>
		private VPrintCallback WinSecondFilter()
		{
			if (mFrame.PReportFilterPanel1.GetSecondFilter().Count == 0)
			{
				throw new VException("Priravio", mStringList.Strings[3], 0);
			}

			try
			{
				return StatementOfEarnings.WinPreStatementOfEarningsSecond(mFrame.PReportFilterPanel1.GetSecondFilter(), mFrame.PReportSortPanel1.GetSelectedSorts(), mFrame.ForEffectiveDateVDateField.GetVDate(), mFrame.ForValidDateVDateField.GetVDate(), mBo.GetObjectID(), mFrame.PasswordVEdit.Text, mPrintHelper.GetReportExportFormat());
			}
			catch (VException vExc)
			{
				mDocumentController.ShowException(vExc);
				return null;
			}
		}

		/// <summary>
		/// Self-service counterpart of PrintThirdFilter.
		/// </summary>
		private VPrintCallback WinThirdFilter()
		{
			try
			{
				ReportThirdFilter thirdFilter = null;
				mFrame.PReportFilterPanel1.GetThirdFilter(ref thirdFilter);
				
				using(thirdFilter)
				{	
					return StatementOfEarnings.WinPreStatementOfEarningsThird(thirdFilter, mFrame.PReportSortPanel1.GetSelectedSorts(), mFrame.ForEffectiveDateVDateField.GetVDate(), mFrame.ForValidDateVDateField.GetVDate(), mBo.GetObjectID(), mFrame.PasswordVEdit.Text, mPrintHelper.GetReportExportFormat());
				}
			}
			catch (VException vExc)
			{
				mDocumentController.ShowException(vExc);
				return null;
			}
		}
	}
}
