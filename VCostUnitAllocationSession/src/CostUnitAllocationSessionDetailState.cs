/*
 * Drives the detail page of one cost unit allocation session: it creates the sum and entry list
 * states on the frame's sub-frames, fills the year, period, area type, plan variant and allocation
 * list combo boxes, copies the business object into the controls in FillData and back in
 * RetrieveData. Initialize sets up the lists and the selected object, reads years and then calls
 * FillData, which relies on the years list that ReadYears builds. Changing the year reloads
 * periods and plan variants, and changing the period adjusts the to-period and the document date.
 * Save, repeat and close all go through Save, which may print through a callback and execute the
 * allocation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VCostingHelper;
using BaseWrapper;
using VarCom10;
using FrameworkWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using System.Reflection;
using FrameworkStringLists;
using System.Drawing.Printing;
using System.Drawing;

namespace VCostUnitAllocationSession
{
	public class CostUnitAllocationSessionDetailState : VNewDetailState<CostUnitAllocationSession,EmptyData>
	{
		public static string STATE_ID = "CostUnitAllocationSessionDetailState";
		/// <summary>
		/// Holds three prompt texts whose positions matter: index 0 is used by RepeatActionState, 1
		/// by CloseActionState and 2 by ReadPeriods when no standard plan variant is found.
		/// </summary>
		TTntStringList mMsg;
		CostUnitAllocationSessionListState mParent;
		CostUnitAllocationStateStringList mStateStringList;
		TVCostUnitAllocationSessionDetailFrame mFrame;
		CostUnitAllocationSessionController mController;
		CostingYearStringList mCostingYears;
		PeriodDistributionShortStringList mPeriodDistributions;
		PeriodStringList mPeriods;
		AreaTypeStringList mAreaTypes;
		CostUnitAllocationSessionSumListState mSumState;
		CostUnitAllocationSessionEntryListState mEntryState;
		PlanVariantStringList mPlanVariants;
		/// <summary>
		/// Picks the callback that GetPrintCallback returns: 0 for create, 1 for execute, 2 for
		/// delete; the code here only ever sets it to 0.
		/// </summary>
		int mNoCallbackRunning = 0;
		

		public CostUnitAllocationSessionDetailState(TVCostUnitAllocationSessionDetailFrame frame, CostUnitAllocationSessionController controller, DataSource<CostUnitAllocationSession,EmptyData> source, CostUnitAllocationSessionListState Parent)
			: base(controller,source)
		{
			mMsg = null;
			mParent = Parent;
			mFrame = frame;
			mController = controller;
			mCostingYears = null;
			mPeriods = null;
			mAreaTypes = null;
			mSumState = null;
			mPlanVariants = null;

			try
			{
				mSumState=new CostUnitAllocationSessionSumListState(mFrame.VCostUnitAllocationSessionSumListFrame1, mController);
				// The entry state is built with the sum state, so the sum state has to exist
				// first.
				mEntryState= new CostUnitAllocationSessionEntryListState(mFrame.VCostUnitAllocationSessionEntryListFrame1, mController, mSumState);

				this.mFrame.VCostUnitAllocationSessionSumListFrame1.SetState(mSumState);
				this.mFrame.VCostUnitAllocationSessionEntryListFrame1.SetState(mEntryState);
				mAreaTypes = new AreaTypeStringList(false);
				GetTranslator().Register(mAreaTypes, "areatypesstringlist");

				mFrame.PageControl1.ActivePage = mFrame.DetailTabSheet;
				mStateStringList = new CostUnitAllocationStateStringList();
				GetTranslator().Register(mStateStringList, "cuastatestringlist");
				mMsg=new TTntStringList();
				// The order of these Add calls fixes the indices used with mMsg.Strings elsewhere.
				mMsg.Add("Post again ?");//        Msg[0]
				mMsg.Add("Close session ?");//     Msg[1]
				mMsg.Add("StdPlanVariant coud not load ! Do you have define PlanVariants and do you have permission to get them.");
				GetTranslator().Register(mMsg, "cuastatemessagestringlist");

				mNoCallbackRunning = 0;

				SetPrintHelper(new VPrintHelper(this, mDocumentController));
			}
			catch
			{
				// If any step fails, the base part is disposed before the exception goes on, so a
				// half-built state is not left holding resources.
				base.Dispose(true);
				throw;
			}
		}

        /// <summary>
        /// With A_0 true, the owned objects are released first and the base is disposed even if
        /// that release throws; with false, only the base is disposed.
        /// </summary>
        protected override void Dispose(bool A_0)
        {
            if (A_0)
            {
                try
                {
                    __Dispose();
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

		private void __Dispose()
		{
			// Detaches the states from the frames before disposing them, so the frames no longer
			// point at disposed objects.
			mFrame.VCostUnitAllocationSessionSumListFrame1.SetState(null);
			mFrame.VCostUnitAllocationSessionEntryListFrame1.SetState(null);
			mFrame.SetState(null);
			if (mCostingYears != null)
				mCostingYears.Dispose();
			if (mPeriods != null)
				mPeriods.Dispose();
			if (mSumState != null)
				mSumState.Dispose();
			if (mEntryState != null)
				mEntryState.Dispose();
			IDisposable disposableMsg = mMsg as IDisposable;
			if (disposableMsg != null)
				disposableMsg.Dispose();
			if (mAreaTypes != null)
				mAreaTypes.Dispose();
			if (mStateStringList != null)
				mStateStringList.Dispose();
		}

		public override TVTranslator GetTranslator()
		{
			return mFrame.DetailTranslator;
		}

		public override void TranslationStarted()
		{
			// Rebuilds the area list from the translated strings, drops the entry at index 2 as
			// Initialize does, and restores the old index; for example, a selection of 1 stays 1,
			// and -1 stays unselected.
			int Index=mFrame.AreasVComboBox.SelectedIndex;
			mFrame.AreasVComboBox.Items.Clear();
			mFrame.AreasVComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
			mFrame.AreasVComboBox.Items.RemoveAt(2);

			mFrame.AreasVComboBox.SelectedIndex = Index;
		}

		public override void FillData()
		{
			FilterButtonGreen();

			using (Guard guard = new Guard(mDocumentController))
			{
				CostUnitAllocationSessionData data=mBo.CostUnitAllocationSessionDataObject;
				mFrame.CodeVEdit.Text = data.Code;
				if (mBo.IsNew())
				{
					// When nothing is selected, 0 is set first; the next line then replaces it
					// with the index of the company's current costing year.
					if (mFrame.YearsVComboBox.SelectedIndex == -1)
						mFrame.YearsVComboBox.SelectedIndex = 0;
					CostingYear year = new CostingYear(CostingYear.GetCurrentCostingYear(mController.GetCurrentCompany().ObjectID));
					mFrame.YearsVComboBox.SelectedIndex = mCostingYears.GetIndex(year);					
				}
				else
				{
					DateTime cFrom = data.PeriodFrom;
					// A saved session selects the costing year that contains its PeriodFrom date.
					CostingYear year = new CostingYear(CostingYear.GetCostingYearForDate(mController.GetCurrentCompany().ObjectID, cFrom));
					mFrame.YearsVComboBox.SelectedIndex = mCostingYears.GetIndex(year);					
				}
				// ReadPeriods rebuilds both period lists for the selected year and selects index 0
				// in each. The search below can then replace the from-period.
				ReadPeriods();

				if (mPeriods.Count> 0)
				{
					// Looks for the first period whose interval contains the transaction date.
					// With periods Jan, Feb and Mar and a date in mid-Feb, i = 1 is selected,
					// PeriodChanged runs and the loop stops. If no period matches, the selection
					// of 0 stays.
					int i = 0;
					bool found = (i != mPeriods.Count);
					using (VDate t = new VDate(data.TransactionDate))
					{
						while (found)
						{
							if ((mPeriods.GetObject(ref i).GetInterval().GetDateFrom() <= t)
									&& (mPeriods.GetObject(ref i).GetInterval().GetDateTo() >= t))
							{
								mFrame.PeriodFromVComboBox.SelectedIndex = i;
								found = false;
								PeriodChanged();
							}
							++i;
							found = ((found) && (i != mPeriods.Count));
						}
					}
				}

				//AreaType
				mFrame.AreasVComboBox.SelectedIndex = mAreaTypes.GetIndex(data.CostingAreaType);
				// Enables the plan variant box only for the Plan area type. The box itself is
				// filled in ReadPeriods.
				AreaTypeChanged();
				if ((data.CostingAreaType == CostingAreaTypeEnum.Plan)
						&& (mPlanVariants != null))
				{
					String OidPlanVariant = data.OidPlanVariant;
					// An empty id keeps the standard plan variant that ReadPeriods selected.
					if (OidPlanVariant != "")
					{
						PlanVariant pV = new PlanVariant(PlanVariant.GetPlanVariant(OidPlanVariant));
						mFrame.VComboBoxPlanVariant.SelectedIndex = mPlanVariants.GetIndex(pV);
					}
				}

				if (!mBo.IsNew())
				{
					DateTime date=data.TransactionDate;
					mFrame.BelegVDateField.SetDate(date);
				}
				else
				{
					PeriodChanged();
				}
				// search again for fitting entry in Combobox Umlageliste
				String sLedgerType = data.ListCode;

				// Compares the field GetField returns at position 1 of each "Code|Description"
				// item with ListCode; if nothing matches, the selection stays as it was.
				for (int i = 0; i < mFrame.ComboBoxUmlageliste.Items.Count; ++i)
	      {
					String sActLedgerType = mFrame.ComboBoxUmlageliste.GetField(mFrame.ComboBoxUmlageliste.Items[i].ToString(), 1);
					if (sActLedgerType == sLedgerType)
					{
						mFrame.ComboBoxUmlageliste.SelectedIndex = i;
						break;
					}
				}

				mFrame.ReferenceNoVEdit.Text = data.ReferenceNumber;
				mFrame.DescriptionVEdit.Text = data.Description;
				mFrame.NotesVMemo.Text = data.Note;

				UpdateActions();
			}

		}

		public override void RetrieveData()
		{
			// Runs only when the controls have changed; it then fills a copy of the current data
			// object and assigns it back as a whole.
			if (!mChanged)
				return;

			CostUnitAllocationSessionData data = null;
			Interval PeriodInterval = null;

			try
			{
				data = new CostUnitAllocationSessionData(mBo.CostUnitAllocationSessionDataObject);
				data.Code = mFrame.CodeVEdit.Text;
				data.CostingAreaType = mAreaTypes.GetEnum(mFrame.AreasVComboBox.SelectedIndex);
				// The plan variant id is cleared unless the area type is Plan and a plan variant
				// list exists.
				data.OidPlanVariant = "";
				if (mAreaTypes.GetEnum(mFrame.AreasVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan
						&& mPlanVariants != null)
				{
					int index = mFrame.VComboBoxPlanVariant.SelectedIndex;
					data.OidPlanVariant = mPlanVariants.GetObject(ref index).ObjectID;
				}

			// PeriodFrom comes from the start of the from-period. PeriodInterval is then
			// overwritten with the to-period, so PeriodTo is that period's end. For example, from
			// Feb to Apr gives the start of Feb through the end of Apr.
			GetPeriodInterval(ref PeriodInterval, false);
			DateTime dt = PeriodInterval.GetDateFrom().ToDateTime();
			data.PeriodFrom = dt;
			Interval PeriodInterval2 = null;
			GetPeriodInterval(ref PeriodInterval2, true);
			try
			{
				PeriodInterval.Assign(PeriodInterval2);
			}
			finally
			{
				// The temporary to-interval is disposed here; PeriodInterval is disposed in the
				// outer finally.
				PeriodInterval2.Dispose();
			}
			data.PeriodTo = PeriodInterval.GetDateTo().ToDateTime();
			int yearind = mFrame.YearsVComboBox.SelectedIndex;
			CostingYear year = mCostingYears.GetObject(ref yearind);
			// The period type comes from the costing setup of the selected year.
			CostingSetup Setup=CostingSetup.GetCostingSetup(mController.GetCurrentCompany().ObjectID, year.ObjectID);
			data.PeriodType=Setup.PeriodDistributionType;
			data.TransactionDate = mFrame.BelegVDateField.GetDate();
			data.ReferenceNumber = mFrame.ReferenceNoVEdit.Text;
			data.Description = mFrame.DescriptionVEdit.Text;
			data.Note = mFrame.NotesVMemo.Text;
			data.OidCompany = mController.GetCurrentCompany().ObjectID;
			int yearIdx = mFrame.YearsVComboBox.SelectedIndex;
			data.OidCostingYear = mCostingYears.GetObject(ref yearIdx).ObjectID;
			//Umlageliste:
			int selectedIdx=mFrame.ComboBoxUmlageliste.SelectedIndex;
			string code = "";
			// With no list selected, ListCode is stored as an empty string.
			if (selectedIdx > -1)
			{
				String SelectedListCode = mFrame.ComboBoxUmlageliste.Items[selectedIdx].ToString();
				code = mFrame.ComboBoxUmlageliste.GetField(SelectedListCode, 1);
			}
			data.ListCode = code;

			// Creator and creation date are set only for new sessions.
			if (mBo.IsNew())
			{
				mBo.Creator = Priravio.Instance().GetUserID().ToString();
				DateTime createDate = DateTime.Now;
				mBo.CreationDate = createDate;
			}

			data.IsWithBooking = mFrame.isWithBookingVCheckBox.Checked;
			mBo.CostUnitAllocationSessionDataObject = data;

				}
				finally
				{
					if (PeriodInterval!=null) PeriodInterval.Dispose();
				}
		}

		public override void Initialize()
		{
			// Steps are ordered: the allocation lists and area types are loaded first, then the
			// session is taken from the data source and registered, years are read, and only then
			// FillData runs, since it needs mCostingYears.
			mSumState.GetGrid().Empty();
			mFrame.ToCUEditPanel.Company = mController.GetCurrentCompany();
			mFrame.ToCCEditPanel.Company = mController.GetCurrentCompany();
			mFrame.FromCUEditPanel.Company = mController.GetCurrentCompany();
			mFrame.FromCCEditPanel.Company = mController.GetCurrentCompany();
			mFrame.AreasVComboBox.Items.Clear();
			mFrame.AreasVComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
			// Removes the third area type entry, as TranslationStarted does, so both fills give
			// the same items.
			mFrame.AreasVComboBox.Items.RemoveAt(2);
			mFrame.AreasVComboBox.SelectedIndex= 0;
			AreaTypeChanged();

			List<CostUnitAllocationList> CUAllocationLists = CostUnitAllocationList.GetCUAllocationLists(mController.GetCurrentCompany().ObjectID);
			mFrame.ComboBoxUmlageliste.Clear();
			for (int i = 0; i < CUAllocationLists.Count; ++i)
						mFrame.ComboBoxUmlageliste.Items.Add(CUAllocationLists[i].Code+"|"+CUAllocationLists[i].Description);
			// The list is released once its entries have been copied into the combo box as
			// "Code|Description" strings.
			NetHelpers.delVec<CostUnitAllocationList>(ref CUAllocationLists);

			mBo = mDataSource.GetSelected();
			mDocumentController.SetBoInterface(mBo);
			ReadYears();
			// Only new sessions can edit the list, year, from-period, area and booking option; the
			// booking box is always unchecked here.
			if (mBo.IsNew())
		        	EnableControls(true);
			else
				EnableControls(false);
			FillData();
			mFrame.FilterPageControl.Visible = true;
			mDocumentController.UpdateActions();
			mFrame.PageControl1.ActivePage = mFrame.DetailTabSheet;
			// A remote-control request is passed once from the parent to the controller, and the
			// page opens on the cost centre sums tab.
			if (mParent.mIsRemoteControl)
			{
				mParent.mIsRemoteControl = false;
				mController.mIsRemoteControl = true;
				mFrame.PageControl1.ActivePage = mFrame.CostCentreSumsTabSheet;
			}
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		public void YearChanged()
		{
			ReadPeriods();
			PeriodChanged();
		}

		public void PeriodChanged()
		{
			// Keeps the to-period at or after the from-period. When the to-box is disabled it
			// mirrors the from-period. For example, from 3 and to 1 becomes to 3. The document
			// date is set to the end of the from-period.
			int index = mFrame.PeriodFromVComboBox.SelectedIndex;
			if ((!mFrame.ComboBoxToPeriod.Enabled)
				|| (mFrame.ComboBoxToPeriod.SelectedIndex < mFrame.PeriodFromVComboBox.SelectedIndex))
				mFrame.ComboBoxToPeriod.SelectedIndex = mFrame.PeriodFromVComboBox.SelectedIndex;
			mFrame.BelegVDateField.SetDate(mPeriods.GetObject(ref index).GetInterval().GetDateTo());
			EnableSave();
			mDocumentController.UpdateActions();
		}

		public bool IsExecutable()
		{
			// Execution is allowed only for a saved session that is not yet allocated.
			bool handled=(mBo != null && !mBo.IsNew())? true: false;
			if (handled)
				handled = (handled && (!mBo.Allocated));
			return handled;
		}

		public override void UpdateActions()
		{
			mFrame.ExecuteCostUnitAllocation.Enabled = IsExecutable();
			// The entries tab is enabled only once the sum state returns a sum.
			mFrame.EntryTabSheet.Enabled = GetSum() != null;
		}

		public void ExecuteCostUnitAllocationSession()
		{
			using (VWaitCursor Wait = new VWaitCursor())
			{
				// New sessions are skipped; VException failures are shown instead of thrown.
				if (!mBo.IsNew())
				{
					try
					{
						mBo.Execute();
						mDocumentController.UpdateActions();
					}
					catch (VException E)
					{
						mDocumentController.ShowException(E);
					}
				}
			}
		}

		public CostUnitAllocationSession GetCASession()
		{
			return mBo;
		}

		public CostUnitAllocationSum GetSum()
		{
			CostUnitAllocationSum sum=null;
			if (mSumState != null)
				sum=mSumState.GetSum();
			return sum;
		}

		/// <summary>
		/// Returning to the detail tab empties the sum grid and marks the filter as not applied.
		/// Opening the entries tab reloads the entries.
		/// </summary>
		public void PageControlChanging()
		{
			if (mFrame.PageControl1.ActivePage == mFrame.DetailTabSheet)
				FilterButtonGreen();
			if (mFrame.PageControl1.ActivePage == mFrame.EntryTabSheet)
			{
				if (mEntryState != null)
				{
					mEntryState.SetLoaded(false);
					mEntryState.Initialize();
				}
			}
		}
		public void UpdateEntries()
		{
			PageControlChanging();
		}

		public void AreaTypeChanged()
		{
			mFrame.VComboBoxPlanVariant.Enabled = mAreaTypes.GetEnum(mFrame.AreasVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan;
		}

		public void RepeatActionState()
		{
			// After confirmation, a saved session is deleted, cleared, reset to Open and
			// unallocated, given back its data, saved as new and executed again.
			if (TVMessageDialog.MessageDlg(mMsg.Strings[0], MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) == DialogResult.No)
				return;
			CostUnitAllocationSession bo;
			if (!mBo.IsNew())
			{
				VException E = null;
				CostUnitAllocationSessionData data;
				bool saveSave = IsAskSave();
				bool saveDelete = IsAskDelete();
				// Prompts are turned off so Delete and Save run without asking. The old settings
				// are restored after a VException has been shown.
				this.SetAskDelete(false);
				this.SetAskSave(false);
				try
				{
					bo = mBo;
					data = bo.CostUnitAllocationSessionDataObject;
					bo.Delete();
					bo.ClearBo();
					bo.Allocated=false;
					bo.State=CostUnitAllocationStateEnum.Open;
					bo.CostUnitAllocationSessionDataObject = data;
					bo.CreateCallback = false;
					SetChanged(true);
					Save();
					bo.Execute();
					FillData();
				}
				catch (VException e)
				{
					E = e;
					mDocumentController.ShowException(E);
				}
				this.SetAskDelete(saveDelete);
				this.SetAskSave(saveSave);
			}
			mDocumentController.UpdateActions();
		}

		public bool IsRepeatable()
		{
			// Repeating and closing are both allowed only for a valid session in the Committed
			// state.
			return IsValid() && mBo.State == CostUnitAllocationStateEnum.Committed;
		}

		public bool IsCloseable()
		{
			return IsValid() && mBo.State == CostUnitAllocationStateEnum.Committed;
		}

		public override void Save()
		{
			// isNew is read before base.Save, because saving a new session makes it no longer new.
			// CreateCallback is cleared first, so the check after saving only sees it if it was
			// set during the save. In that case the print helper prints with callback 0.
			bool isNew = mBo.IsNew();
			this.mBo.CreateCallback = false;
			base.Save();
			if (this.mBo.CreateCallback && isNew)
			{
				this.mBo.CreateCallback = false;
				mNoCallbackRunning = 0;
				GetPrintHelper().Print();
			}
			// With booking checked, a new session is executed right after its first save.
			if ( mFrame.isWithBookingVCheckBox.Checked && isNew) 
			{
				 mBo.Execute();
				 UpdateActions();
			}
		}

		public void CloseActionState()
		{
			if (TVMessageDialog.MessageDlg(mMsg.Strings[1], MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) == DialogResult.No)
				return;
			// Closing sets the state and forces a save. After that, IsSaveable returns false for
			// this session.
			mBo.State = CostUnitAllocationStateEnum.Closed;
			mBo.CreateCallback = false;
			SetChanged(true);
			Save();
		}

		public override bool IsSaveable()
		{
			// Closed sessions cannot be saved even if the controls changed.
			return this.mChanged && mBo.State != CostUnitAllocationStateEnum.Closed;
		}

		public override VPrintCallback GetPrintCallback()
		{
			VPrintCallback cb=null;
			// Any value other than 0, 1 or 2 returns a null callback.
			switch (mNoCallbackRunning)
			{
				case 0:
					cb = CostUnitAllocationSession.GetCreateCostUnitAllocationSessionViaCallback(mBo);
					break;
				case 1:
					cb = CostUnitAllocationSession.ExecuteCostUnitAllocationViaCallback(mBo);
					break;
				case 2:
					cb = CostUnitAllocationSession.DeleteCostUnitAllocationViaCallback(mBo);
					break;
			}
			return cb;
		}

		public void FilterClick()
		{
			// Copies the cost centre and cost unit ranges to the controller, reloads the sums, and
			// resets the green marker that FilterButtonGreen set.
			mController.FromCC = mFrame.FromCCEditPanel.Text;
			mController.FromCU = mFrame.FromCUEditPanel.Text;
			mController.ToCC = mFrame.ToCCEditPanel.Text;
			mController.ToCU = mFrame.ToCUEditPanel.Text;
			mSumState.SetLoaded(false);
			mSumState.Initialize();

			mFrame.FilterButton.BackColor = SystemColors.Control;
		}

		public void FilterButtonGreen()
		{
			mSumState.GetGrid().Empty();
			mFrame.FilterButton.BackColor = Color.LightGreen;
		}

		void ReadYears()
		{
			// Without a current company, the old years list and combo items stay.
			if (mDocumentController.GetCurrentCompany() == null)
				return;
			if (mCostingYears != null)
				mCostingYears.Dispose();
			mCostingYears = new CostingYearStringList(mDocumentController.GetCurrentCompany(), false);
			mFrame.YearsVComboBox.Items.Clear();
			mFrame.YearsVComboBox.Items.AddRange(mCostingYears.Strings.ToArray());
		}

		void ReadPeriods()
		{
			// Both period boxes are cleared first; with no year selected they stay empty and the
			// plan variants are not rebuilt.
			mFrame.PeriodFromVComboBox.Clear();
			mFrame.ComboBoxToPeriod.Clear();

			if (mFrame.YearsVComboBox.SelectedIndex < 0)
				return;
			int index=mFrame.YearsVComboBox.SelectedIndex;
			CostingYear year=mCostingYears.GetObject(ref index);
			CostingSetup setup=new CostingSetup(CostingSetup.GetCostingSetup(mController.GetCurrentCompany().ObjectID, year.ObjectID));
			mPlanVariants = new PlanVariantStringList(mController.GetCurrentCompany(), year);
			mFrame.VComboBoxPlanVariant.VItems = mPlanVariants;
			if (mPlanVariants != null && mPlanVariants.Count > 0)
			{
				// Selects the company's standard plan variant, or shows message 2 if it has no
				// code.
				PlanVariant planVariant = VCostingHelper.CostingHelper.GetStdPlanVariant(mController.GetCurrentCompany().ObjectID);
				if (!string.IsNullOrEmpty(planVariant.Code))
					mFrame.VComboBoxPlanVariant.SelectedIndex = mPlanVariants.GetIndex(planVariant);
				else
					TVMessageDialog.MessageDlg(mMsg.Strings[2], MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
				IDisposable disposablePlanVariant = planVariant as IDisposable;
				if (disposablePlanVariant != null)
					disposablePlanVariant.Dispose();
			}

			if (mPeriods != null)
				mPeriods.Dispose();
			mPeriods = new PeriodStringList(mController.GetCurrentCompany().ObjectID, year, false);
			mFrame.PeriodFromVComboBox.Items.Clear();
			mFrame.PeriodFromVComboBox.Items.AddRange(mPeriods.Strings.ToArray());
			mFrame.ComboBoxToPeriod.Items.Clear();
			mFrame.ComboBoxToPeriod.Items.AddRange(mPeriods.Strings.ToArray());
			if (mPeriods.Count > 0)
			{
				mFrame.PeriodFromVComboBox.SelectedIndex = 0;
				mFrame.ComboBoxToPeriod.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Returns a new Interval copied from the selected from- or to-period, and the caller has
		/// to dispose it.
		/// </summary>
		void GetPeriodInterval(ref Interval Result,  bool To)
		{
			using (Interval interval=new Interval())
			{
				if (To == false)		// from
				{
					int fromIndex = mFrame.PeriodFromVComboBox.SelectedIndex;
					interval.Assign(mPeriods.GetObject(ref fromIndex).GetInterval());
				}
				else if (To)
				{
					int toIndex = mFrame.ComboBoxToPeriod.SelectedIndex;
					interval.Assign(mPeriods.GetObject(ref toIndex).GetInterval());
				}
				Result = new Interval(interval);
			}
		}

		void EnableControls(bool enabled)
		{
			mFrame.ComboBoxUmlageliste.Enabled = enabled;
			mFrame.YearsVComboBox.Enabled = enabled;
			mFrame.PeriodFromVComboBox.Enabled = enabled;
			mFrame.AreasVComboBox.Enabled = enabled;
			// The booking option is always unchecked, even when the controls are enabled for a new
			// session.
			mFrame.isWithBookingVCheckBox.Checked = false;
			mFrame.isWithBookingVCheckBox.Enabled = enabled;
		}
	}
}
