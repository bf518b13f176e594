/*
 * Drives the detail view of one cost allocation session. It copies the session's data into the
 * frame's controls and writes it back, keeps the year, period and plan-variant combo boxes in
 * step, and owns two child states for the cost-centre sums and the entry list. Initialize selects
 * the business object, fills the year list and calls FillData, which picks a year and then calls
 * ReadPeriods so the period list exists before a period is matched against the transaction date.
 * RetrieveData writes the controls back only after a change, and Save then executes a session that
 * was new if the booking box is checked. Selected indices of the year, period and plan-variant
 * combo boxes are used as positions into mCostingYears, mPeriods and mPlanVariants, so each list
 * and its combo items must be filled in the same order.
 */
using BasicCostingWrapper;
using CostingStringLists;
using FrameworkStringLists;
using FrameworkWrapper;
using System;
using BaseWrapper;
using VarCom10;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace VCostingAllocationSession
{
	public class CostingAllocationSessionDetailState : VNewDetailState<CostAllocationSession, EmptyData>
	{
		/// <summary>
		/// Returned by GetId to identify this state.
		/// </summary>
		public static string STATE_ID = "CostingAllocationSessionDetailState";

		/// <summary>
		/// Holds the two iteration-limit messages: index 0 for the upper bound and index 1 for the
		/// lower bound, as read by IterationNumberFieldCheck.
		/// </summary>
		private TTntStringList mTexts;

		private TVCostingAllocationSessionDetailFrame mFrame;

		private CostingAllocationSessionController mController;

		/// <summary>
		/// Rebuilt by ReadYears on every Initialize, in the same order as the items of
		/// YearsVComboBox.
		/// </summary>
		private CostingYearStringList mCostingYears;

		private PeriodDistributionShortStringList mPeriodDistributions;

		/// <summary>
		/// Rebuilt by ReadPeriods whenever the year changes; PeriodChanged, CheckBelegDatum and
		/// GetPeriodInterval index it with the period combo's selection.
		/// </summary>
		private PeriodStringList mPeriods;

		private AreaTypeStringList mAreaTypes;

		public CostingAllocationSessionCCSumListState mCCSumState;

		public CostingAllocationSessionEntryListState mEntryState;

		/// <summary>
		/// Stays null until ReadPeriods runs for a selected year; FillData and RetrieveData skip
		/// plan-variant handling while it is null.
		/// </summary>
		private PlanVariantStringList mPlanVariants;

		public CostingAllocationSessionDetailState(TVCostingAllocationSessionDetailFrame frame,
			CostingAllocationSessionController controller, DataSource<CostAllocationSession, EmptyData> source)
			: base(controller, source)
		{
			mFrame = frame;
			mController = controller;
			mCostingYears = null;
			mPeriods = null;
			mAreaTypes = null;
			mCCSumState = null;
			mPlanVariants = null;

			// If creating a child state or list throws, the base class is disposed before the
			// exception is rethrown, because the caller never receives the half-built object and
			// so cannot dispose it.
			try
			{
				mCCSumState = new CostingAllocationSessionCCSumListState(mFrame.VCostingAllocationSessionCCSumListFrame1, mController);
				mEntryState = new CostingAllocationSessionEntryListState(mFrame.VCostingAllocationSessionEntryListFrame1, mController);

				// bind the states to the frames to enable translation
				mFrame.VCostingAllocationSessionCCSumListFrame1.SetState(mCCSumState);
				mFrame.VCostingAllocationSessionEntryListFrame1.SetState(mEntryState);

				// load string lists special
				mAreaTypes = new CostingStringLists.AreaTypeStringList(false);
				// Registered so the area names can be translated; TranslationStarted rebuilds the
				// area combo from these strings.
				GetTranslator().Register(mAreaTypes, "areatypesstringlist");

				// set default tab
				mFrame.PageControl1.ActivePage = mFrame.DetailTabSheet;

				// create error message texts
				mTexts = new TTntStringList();
				mTexts.Add("Die Iterationsgrenze muss kleiner oder gleich '9.99999999' sein.");
				mTexts.Add("Die Iterationsgrenze muss größer oder gleich '0.0001' sein.");
				// Both messages are registered under one key so they can be translated. Their
				// order must stay fixed because IterationNumberFieldCheck reads them by index.
				GetTranslator().Register(mTexts, "CostingAllocationSessionDetailStateTexts");

			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Frames are detached from the states before the states are disposed. Each empty using
			// block only disposes its field, and a using on a null reference does nothing, so
			// fields that were never created cause no error.
			if (disposing)
				try
				{
					mFrame.VCostingAllocationSessionCCSumListFrame1.SetState(null);
					mFrame.VCostingAllocationSessionEntryListFrame1.SetState(null);

					mFrame.SetState(null);
					using (IDisposable tempDisposable3 = mCostingYears)
					{
					}
					using (IDisposable tempDisposable4 = mPeriods)
					{
					}
					using (IDisposable tempDisposable5 = mAreaTypes)
					{ }
					using (IDisposable tempDisposable6 = mCCSumState)
					{ }
					using (IDisposable tempDisposable7 = mEntryState)
					{ }

					// The as-cast gives null when TTntStringList is not IDisposable, and in that
					// case nothing is disposed.
					using (IDisposable tempDisposable2 = mTexts as IDisposable)
					{ }
				}
				finally
				{
					base.Dispose(disposing);
				}
			else
				base.Dispose(disposing);
		}

		public override TVTranslator GetTranslator()
		{
			// The translator belongs to the frame, which is why the constructor assigns mFrame
			// before its Register calls.
			return mFrame.DetailTranslator;
		}

		public override void FillData()
		{
			CostAllocationSessionData data = null;
			// All control updates run inside the Guard scope on mDocumentController, which is
			// disposed even if a step throws.
			using (Guard guard = new Guard(mDocumentController))
			{
				// Empties the entry grid and turns the filter button green, so entries from an
				// earlier session are not shown until the filter is applied again.
				FilterButtonGreen();

				data = mBo.CostAllocationSessionData;

				mFrame.CodeVEdit.Text = data.Code;

				bool isNew = mBo.IsNew();
				// Gives the year combo a selection before the code below replaces it with the
				// session's year.
				if (mFrame.YearsVComboBox.SelectedIndex == -1)
					mFrame.YearsVComboBox.SelectedIndex = 0;
				// These fields can be edited only while the session is new; a stored session shows
				// them read-only.
				mFrame.YearsVComboBox.Enabled = isNew;
				mFrame.PeriodVComboBox.Enabled = isNew;
				mFrame.AreasVComboBox.Enabled = isNew;
				mFrame.DescriptionVEdit.Enabled = isNew;
				mFrame.IterationVNumberField.Enabled = isNew;
				mFrame.ReferenceNoVEdit.Enabled = isNew;
				mFrame.BelegVDateField.Enabled = isNew;

				CostingYear selectedYear;
				if (isNew)
				{
					string oidCompany = mController.GetCurrentCompany().ObjectID;
					// A new session defaults to the company's current costing year. A stored one
					// uses the year that contains its PeriodFrom.
					selectedYear = new CostingYear(CostingYear.GetCurrentCostingYear(oidCompany));
					mFrame.YearsVComboBox.SelectedIndex = mCostingYears.GetIndex(selectedYear);
					// ein paar Werte vorbelegen für eine neue Kostenrechnung
					mBo.State = CostUnitAllocationStateEnum.InPreparation;

				}
				else
				{
					selectedYear = new CostingYear(CostingYear.GetCostingYearForDate(mController.GetCurrentCompany().ObjectID, data.PeriodFrom));
					mFrame.YearsVComboBox.SelectedIndex = mCostingYears.GetIndex(selectedYear);
				}
				// ReadPeriods relies on the year selected just above. It also resets the period
				// and plan-variant combos to index 0 when their lists are not empty.
				ReadPeriods();
				// select the period for this cost allocation session
				if (mPeriods.Count > 0)
				{
					// Linear search: the first period whose from-date is at or before the
					// transaction date and whose to-date is at or after it is selected. For
					// example, if the date falls in the second period, the match occurs at i = 1.
					// If nothing matches, the loop stops after the last period and the selection
					// stays at 0 from ReadPeriods.
					int i = 0;
					bool notFound = true;
					using (VDate transactionDate = new VDate(data.TransactionDate))
					{
						while (notFound)
						{
							if (mPeriods.GetObject(ref i).GetInterval().GetDateFrom().op_LessThanOrEqual(transactionDate) && mPeriods.GetObject(ref i).GetInterval().GetDateTo().op_GreaterThanOrEqual(transactionDate))
							{
								mFrame.PeriodVComboBox.SelectedIndex = i;
								notFound = false;
							}
							i++;
							if (notFound && i != mPeriods.Count)
								continue;
							break;
						}
					}
				}
				mFrame.AreasVComboBox.SelectedIndex = mAreaTypes.GetIndex(data.CostingAreaType);
				decimal iterationBorder = data.IterationBorder;
				mFrame.IterationVNumberField.SetDecimal(iterationBorder);
				// reset auf Periodenenddatum, abhängig davon ob action was getan hat
				if (!mBo.IsNew())
				{
					// A stored session shows its saved transaction date. A new one gets the
					// selected period's end date through PeriodChanged.
					DateTime DTReSetDate = data.TransactionDate;
					mFrame.BelegVDateField.SetDate(DTReSetDate);
				}
				else
					PeriodChanged();

				mFrame.ReferenceNoVEdit.Text = data.ReferenceNumber;
				// The entry list frame mirrors the same transaction date and reference number.
				DateTime DT = data.TransactionDate;
				mFrame.VCostingAllocationSessionEntryListFrame1.BelegdatumEdit.SetDate(DT);
				mFrame.VCostingAllocationSessionEntryListFrame1.BelegnummerEdit.Text = mFrame.ReferenceNoVEdit.Text;
				mFrame.DescriptionVEdit.Text = data.Description;
				mFrame.NotesVMemo.Text = data.Note;
				// For a new session the booking box starts unchecked and can be edited; otherwise
				// it shows the stored flag and is locked.
				mFrame.isWithBookingVCheckBox.Checked = this.IsNew() ? false : mBo.IsWithBooking;
				mFrame.isWithBookingVCheckBox.Enabled = this.IsNew();

				// The plan variant is restored only for the Plan area, with a variant list present
				// and a non-empty oid; otherwise the combo keeps index 0 from ReadPeriods.
				if (data.CostingAreaType == CostingAreaTypeEnum.Plan && mPlanVariants != null)
				{
					string oidPlanVariant = data.OidPlanVariant;
					if (!string.IsNullOrEmpty(oidPlanVariant))
					{
						var planVariant = new PlanVariant(PlanVariant.GetPlanVariant(oidPlanVariant));
						mFrame.VComboBoxPlanVariant.SelectedIndex = mPlanVariants.GetIndex(planVariant);
					}
				}
			}
		}

		public override void RetrieveData()
		{
			// Nothing is written back unless a control reported a change.
			if (!mChanged)
				return;
			mBo.CostAllocationSessionData.Code = mFrame.CodeVEdit.Text;
			mBo.CostAllocationSessionData.CostingAreaType = mAreaTypes.GetEnum(mFrame.AreasVComboBox.Text);
			// Cleared first and set again only for the Plan area, so switching away from Plan
			// drops an earlier variant.
			mBo.CostAllocationSessionData.OidPlanVariant = "";
			if (mAreaTypes.GetEnum(mFrame.AreasVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan && mPlanVariants != null)
			{
				int planVariantId = mFrame.VComboBoxPlanVariant.SelectedIndex;
				mBo.CostAllocationSessionData.OidPlanVariant = mPlanVariants.GetObject(ref  planVariantId).ObjectID;
			}

			decimal iterationNumber = mFrame.IterationVNumberField.GetDecimal();
			mBo.CostAllocationSessionData.IterationBorder = iterationNumber;
			// The period bounds come from the selected period's interval, and PeriodType comes
			// from the costing setup of the selected year.
			FrameworkWrapper.Interval periodInterval = GetPeriodInterval();
			DateTime dt = periodInterval.GetDateFrom().ToDateTime();
			mBo.CostAllocationSessionData.PeriodFrom = dt;
			dt = periodInterval.GetDateTo().ToDateTime();
			mBo.CostAllocationSessionData.PeriodTo = dt;
			int selYear = mFrame.YearsVComboBox.SelectedIndex;
			CostingYear year = mCostingYears.GetObject(ref  selYear);
			CostingSetup costingSetup = CostingSetup.GetCostingSetup(mController.GetCurrentCompany().ObjectID, year.ObjectID);
			mBo.CostAllocationSessionData.PeriodType = costingSetup.PeriodDistributionType;
			mBo.CostAllocationSessionData.TransactionDate = mFrame.BelegVDateField.GetDate();
			mBo.CostAllocationSessionData.ReferenceNumber = mFrame.ReferenceNoVEdit.Text;
			mBo.CostAllocationSessionData.Description = mFrame.DescriptionVEdit.Text;
			mBo.CostAllocationSessionData.Note = mFrame.NotesVMemo.Text;
			mBo.CostAllocationSessionData.OidCompany = mController.GetCurrentCompany().ObjectID;
			int index = mFrame.YearsVComboBox.SelectedIndex;
			mBo.CostAllocationSessionData.OidCostingYear = mCostingYears.GetObject(ref  index).ObjectID;
			// Creator and creation date are set only when the run is created.
			if (IsNew())
			{
				mBo.Creator = Priravio.Instance().GetUserID().op_Implicit();
				DateTime DT = DateTime.Now;
				mBo.CreationDate = DT;
			}

			mBo.IsWithBooking = mFrame.isWithBookingVCheckBox.Checked;

			// A new session starts with zero totals, in preparation and not allocated.
			if (IsNew())
			{
				int num = 0;
				mBo.TotalCosts = num;
				decimal num2 = num;
				mBo.TotalCostsFix = num2;
				decimal num3 = num;
				mBo.TotalCostsVar = num3;

				mBo.State = CostUnitAllocationStateEnum.InPreparation;
				mBo.IsAllocated = false;
			}
		}

		public override void Initialize()
		{
			// The entry grid is emptied before the selected session replaces mBo.
			mEntryState.GetGrid().Empty();
			mBo = mDataSource.GetSelected();
			mDocumentController.SetBoInterface(mBo);
			mFrame.FromCCEditPanel.Company = mController.GetCurrentCompany();
			mFrame.FromCC2EditPanel.Company = mController.GetCurrentCompany();
			mFrame.ToCCEditPanel.Company = mController.GetCurrentCompany();
			mFrame.ToCC2EditPanel.Company = mController.GetCurrentCompany();

			// Must run before FillData, which indexes mCostingYears with the year combo's
			// selection.
			ReadYears();

			FillData();

			// reload cc sums!
			mCCSumState.SetLoaded(false);
			// Marking the sums as not loaded makes Initialize reload them for the newly selected
			// session.
			mCCSumState.Initialize();

			mDocumentController.UpdateActions();

			// show the detail tab
			mFrame.PageControl1.ActivePage = mFrame.DetailTabSheet;

			if (this.mBo.IsNew())
				mFrame.CodeVEdit.Focus();

			// Under remote control the cost-centre sums tab replaces the detail tab chosen above.
			if (mController.mIsRemoteControl)
				mFrame.PageControl1.ActivePage = mFrame.CostCentreSumsTabSheet;

		}

		/// <summary>
		/// Saves the selected index, rebuilds the items from the freshly translated area strings,
		/// removes the third entry and restores the index.
		/// </summary>
		public override void TranslationStarted()
		{
			// Get the selected Index
			int index = mFrame.AreasVComboBox.SelectedIndex;
			mFrame.AreasVComboBox.Items.Clear();
			mFrame.AreasVComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
			// delete "Direktbuchung" as an valid allocating area
			mFrame.AreasVComboBox.Items.RemoveAt(2);

			// set the the selected Index to the saved Index
			mFrame.AreasVComboBox.SelectedIndex = index;
		}

		public override string GetId()
		{
			return STATE_ID;
		}


		/// <summary>
		/// Reloads the periods for the new year, then sets the transaction date to the end of the
		/// first period.
		/// </summary>
		public void YearChanged()
		{
			ReadPeriods();
			PeriodChanged();
		}
		/// <summary>
		/// Sets the transaction date to the end date of the selected period, then enables saving
		/// and refreshes the actions.
		/// </summary>
		public void PeriodChanged()
		{
			int i = mFrame.PeriodVComboBox.SelectedIndex;
			mFrame.BelegVDateField.SetDate(mPeriods.GetObject(ref i).GetInterval().GetDateTo());
			EnableSave();
			mDocumentController.UpdateActions();
		}

		/// <summary>
		/// True only for a valid, saved session that has not been allocated yet.
		/// </summary>
		public bool IsExecutable()
		{
			return IsValid() && mBo != null && !mBo.IsNew() && mBo.IsAllocated==false;
		}


		/// <summary>
		/// The plan-variant combo is shown only when a year is selected and the selected area is
		/// Plan.
		/// </summary>
		public override void UpdateActions()
		{
			if (mFrame.YearsVComboBox.SelectedIndex < 0)
				mFrame.VComboBoxPlanVariant.Visible = false;
			else
			{
				mFrame.VComboBoxPlanVariant.Visible = (mAreaTypes.GetEnum(mFrame.AreasVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan);
				mFrame.PlanLabel.Visible = mFrame.VComboBoxPlanVariant.Visible;
			}
		}

		/// <summary>
		/// A new session returns without executing. A VException is shown to the user rather than
		/// passed to the caller, and the wait cursor covers the whole call.
		/// </summary>
		public void ExecuteCostAllocationSession()
		{
			using (VWaitCursor wait = new VWaitCursor())
			{
				if (mBo.IsNew()) return;

				try
				{
					mBo.Execute();
					mController.UpdateActions();
				}
				catch (VException e)
				{
					mDocumentController.ShowException(e);
				}
			}
		}
		public CostAllocationSession GetCASession()
		{
			return mBo;
		}

		public CostAllocationCostCentreSum GetCCSum()
		{
			if (mCCSumState != null)
			{
				return mCCSumState.GetCCSum();
			}
			return null;
		}
		public void PageControlChanging()
		{
			FilterButtonGreen();
		}
		public void UpdateEntries()
		{
			PageControlChanging();
		}

		/// <summary>
		/// Returns true only when a period is selected and the date field lies within that period's
		/// interval. A VException from reading the date counts as out of range.
		/// </summary>
		public bool CheckBelegDatum()
		{
			bool isInRange = false;

			FrameworkWrapper.Interval interval = null;
			int index = mFrame.PeriodVComboBox.SelectedIndex;
			// With no period selected the date counts as out of range.
			if (index < 0)
				return isInRange;

			interval = mPeriods.GetObject(ref  index).GetInterval();
			VDate belegDatum = null;
			try
			{
				belegDatum = mFrame.BelegVDateField.GetVDate();
				isInRange = interval.IsInInterval(belegDatum);
			}
			catch (VException)
			{
				isInRange = false;
			}
			return isInRange;
		}

		/// <summary>
		/// Rejects the input when the transaction date lies outside the selected period.
		/// </summary>
		public override void CheckValues()
		{
			if (!CheckBelegDatum())
				ThrowBelegDatumException();
		}
		public override void Save()
		{
			// Captured before base.Save, because after saving the session is no longer new. Only a
			// session saved for the first time with the booking box checked is executed.
			bool hasToExecute = this.IsNew();
			base.Save();
			if (mFrame.isWithBookingVCheckBox.Checked && hasToExecute)
			{
				mBo.Execute();
				this.UpdateActions();
			}
		}

		public void ThrowBelegDatumException()
		{
			VExceptionMgr.ThrowException("CostingAllocationSession", 10001);
		}

		public void AreaChanged()
		{
			mFrame.VComboBoxPlanVariant.Enabled = (mAreaTypes.GetEnum(mFrame.AreasVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan);
		}

		/// <summary>
		/// An empty field and zero are both accepted. Any other value is clamped to the range
		/// 0.0001 to 9.99999999 after a message: for example, 12 shows message 0 and becomes
		/// 9.99999999, and 0.00005 shows message 1 and becomes 0.0001.
		/// </summary>
		public void IterationNumberFieldCheck()
		{
			if (string.IsNullOrEmpty(mFrame.IterationVNumberField.Text))
				return;
			decimal iterationBorderValue = mFrame.IterationVNumberField.GetDecimal();

			if (new decimal(0) == iterationBorderValue)
				return;

			decimal lowerLimit = new decimal(0.0001);
			decimal upperLimit = new decimal(9.99999999);
			if (iterationBorderValue > upperLimit)
			{
				TVMessageDialog.MessageDlg(mTexts.Strings[0], MessageBoxIcon.Question, MessageBoxButtons.OK, 0);
				mFrame.IterationVNumberField.SetDecimal(upperLimit);
			}
			else if (iterationBorderValue < lowerLimit)
			{
				TVMessageDialog.MessageDlg(mTexts.Strings[1], MessageBoxIcon.Question, MessageBoxButtons.OK, 0);
				mFrame.IterationVNumberField.SetDecimal(lowerLimit);
			}
		}

		/// <summary>
		/// Stores the four cost-centre range texts on the controller, forces the entry list to
		/// reload with them, and sets the button back to its normal colour to show the filter is
		/// applied.
		/// </summary>
		public void FilterButtonClick(object sender, EventArgs e)
		{
			mController.FromCC = mFrame.FromCCEditPanel.Text;
			mController.FromCC2 = mFrame.FromCC2EditPanel.Text;
			mController.ToCC = mFrame.ToCCEditPanel.Text;
			mController.ToCC2 = mFrame.ToCC2EditPanel.Text;
			mEntryState.SetLoaded(false);
			mEntryState.Initialize();
			mFrame.FilterButton.BackColor = SystemColors.Control;
		}

		public void FilterButtonGreen()
		{
			mEntryState.GetGrid().Empty();
			mFrame.FilterButton.BackColor = Color.LightGreen;

		}
		/// <summary>
		/// With no current company, the previous list and combo items are kept. Otherwise the old
		/// list is disposed before it is replaced.
		/// </summary>
		private void ReadYears()
		{
			if (mDocumentController.GetCurrentCompany() == null)
				return;
			if (mCostingYears != null)
			{
				using (IDisposable tempDisposable = mCostingYears)
				{
				}
			}
			mCostingYears = new CostingYearStringList(mDocumentController.GetCurrentCompany(), false);
			mFrame.YearsVComboBox.Items.Clear();
			mFrame.YearsVComboBox.Items.AddRange(mCostingYears.Strings.ToArray());

		}

		/// <summary>
		/// Clears the period combo first. With no year selected it returns and leaves mPeriods and
		/// mPlanVariants as they were.
		/// </summary>
		private void ReadPeriods()
		{
			CostingYear costingYear = null;
			CostingSetup costingSetup = null;
			mFrame.PeriodVComboBox.Clear();
			if (mFrame.YearsVComboBox.SelectedIndex < 0)
				return;
			int i = mFrame.YearsVComboBox.SelectedIndex;
			costingYear = mCostingYears.GetObject(ref  i);
			costingSetup = CostingSetup.GetCostingSetup(mController.GetCurrentCompany().ObjectID, costingYear.ObjectID);
			// set up selectable plan variants
			mPlanVariants = new PlanVariantStringList(mController.GetCurrentCompany(), costingYear);
			mFrame.VComboBoxPlanVariant.VItems = mPlanVariants;
			if (mPlanVariants != null && mPlanVariants.Count > 0)
			{
				mFrame.VComboBoxPlanVariant.SelectedIndex = 0;
			}

			// set up costing periods
			mPeriods = new PeriodStringList(mController.GetCurrentCompany().ObjectID, costingYear, false);

			mFrame.PeriodVComboBox.Items.Clear();
			mFrame.PeriodVComboBox.Items.AddRange(mPeriods.Strings.ToArray());
			if (mPeriods.Count > 0)
			{
				mFrame.PeriodVComboBox.SelectedIndex = 0;
			}
		}


		/// <summary>
		/// Expects a selected period; RetrieveData uses this interval for PeriodFrom and PeriodTo.
		/// </summary>
		private FrameworkWrapper.Interval GetPeriodInterval()
		{
			int index = mFrame.PeriodVComboBox.SelectedIndex;
			return mPeriods.GetObject(ref  index).GetInterval();
		}
	}
}
