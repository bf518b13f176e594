/*
 * Shows formula sessions in a read-only grid and filters them by costing years and periods, area
 * type, plan variant, formula variant, session code and allocation state. It also drives the
 * delete, book, rebook, close and template actions on the selected rows. LoadYears,
 * FillPlanVariants, FillFromPeriodsComboBox and FillToPeriodsComboBox fill the filter combos.
 * GetFilter maps each combo's SelectedIndex back through the same string list, so a list and its
 * combo must be filled together. Row actions walk the grid and set the inherited mPos to each
 * row's data index before calling GetSelected. Under remote control, RemoteFilter sets the filter
 * from controller values, and Finished picks the row whose code matches and moves on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VarCom10;
using BasicCostingWrapper;
using BaseWrapper;
using VCostingHelper;
using MACache;
using CostingDialogs;
using CostingStringLists;

namespace VFormulaSession {
	public partial class SessionListState : NewCallbackListState<FormulaSession, FormulaSessionCallback, EmptyData>
	{
		public static string STATE_ID = "SessionListState";
		private TVSessionListFrame mFrame;

		private SessionController mController;
		private TVSelectFormulaForm mSelectFormula;

		// Cache
		private readonly KoreCache mCache;

		// combos

		private CostingYearStringList mFromYears;
		private CostingYearStringList mToYears;
		private CostingYearPeriodStringList mFromPeriodStringListData;
		private CostingYearPeriodStringList mToPeriodStringListData;
		/// <summary>
		/// The from/to period lists are rebuilt on each refill. GetFilter indexes them with the
		/// period combos' SelectedIndex, so their order must match the combo items.
		/// </summary>
		private CostingYearPeriodStringList mFromPeriodStringList;
		private CostingYearPeriodStringList mToPeriodStringList;
		/// <summary>
		/// GetEnum maps an AreasComboBox index to a CostingAreaTypeEnum. TranslationStarted and
		/// GetFilter rely on this list having the same order as the combo.
		/// </summary>
		private AreaTypeStringList mAreaTypes;
		private PlanVariantStringList mPlanVariants;
		private CostUnitAllocationStateStringList mStateStringList;
		private FormulaList mFormulaList;
		
		/// <summary>
		/// When set, Initialize skips grid setup and data filling and only refreshes the actions.
		/// </summary>
		private bool mNoRights = false;

		/// <summary>
		/// Dialog texts are picked by index: 5 confirms delete, 4 confirms rebook, 2 confirms
		/// close, 3 is the close progress text and 7 is shown when no row is chosen for a template.
		/// </summary>
		public TTntStringList mMessage;

		/// <summary>
		/// Detaches the frame from this state first, then disposes each owned list and form. The
		/// IDisposable cast skips any object that does not implement it or is null. It is called
		/// only from Dispose(true).
		/// </summary>
		private void ReleaseResources()
		{
			mFrame.SetState(null);

			(mMessage as IDisposable)?.Dispose();
			(mSelectFormula as IDisposable)?.Dispose();
			(mFormulaList as IDisposable)?.Dispose();
			(mFromYears as IDisposable)?.Dispose();
			(mToYears as IDisposable)?.Dispose();
			(mFromPeriodStringList as IDisposable)?.Dispose();
			(mToPeriodStringList as IDisposable)?.Dispose();
			(mFromPeriodStringListData as IDisposable)?.Dispose();
			(mToPeriodStringListData as IDisposable)?.Dispose();
			(mAreaTypes as IDisposable)?.Dispose();
			(mPlanVariants as IDisposable)?.Dispose();
			(mStateStringList as IDisposable)?.Dispose();

			base.IsWritingTranslation();
		}

		public override TVTranslator GetTranslator()
		{
			return mFrame.ListTranslator;
		}

		/// <summary>
		/// Data is filled only when mBos has items. The business-object interface is then set to an
		/// EmptyBoInterface (with mPos -1 for no selection) or to the current selection.
		/// UpdateActions runs last so the buttons reflect that interface.
		/// </summary>
		public override void Initialize()
		{
			if (mNoRights)
			{
				mDocumentController.UpdateActions();
				return;
			}

            mGrid.SetState(this);

            if (mBos != null && mBos.Count > 0)
			{
				FillData();
			}

			if (!IsValid())
			{
			    mPos = -1;
                mDocumentController.SetBoInterface(new EmptyBoInterface());

            }
            else
			{
				mDocumentController.SetBoInterface(GetSelected());
			}

		    mDocumentController.UpdateActions();
		}

		public override void RetrieveData()
		{
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		public override void UpdateActions()
		{
			// With no valid selection every action except New is off; New still follows
			// IsCreateable.
			if (!IsValid())
			{
				mFrame.BookActionF.Enabled = false;
                mFrame.ReBookActionF.Enabled = false;
                mFrame.CloseActionF.Enabled = false;
				mFrame.NewAction.Enabled = IsCreateable();
				mFrame.DeleteAction.Enabled = false;
                mFrame.DetailAction.Enabled = false;
			}
			else
			{
                mFrame.BookActionF.Enabled = IsBookable();
                mFrame.ReBookActionF.Enabled = IsReBookable();
                mFrame.CloseActionF.Enabled = IsCloseable();
				mFrame.NewAction.Enabled = IsCreateable();
				mFrame.DeleteAction.Enabled = IsDeleteable();
                // Detail is enabled only when the next state may be entered.
                mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE);
			}
		}

		#region New command handling
		/// <summary>
		/// After the base class creates the new object, the document switches to the next (detail)
		/// state to edit it.
		/// </summary>
		public override void Create()
		{
			base.Create ();

			mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
		}
		#endregion

		/// <summary>
		/// If the controller deletes directly, the base delete does all the work. Otherwise the
		/// user confirms, and each selected session is deleted from the last to the first. The
		/// first VException is reported and the remaining deletes are skipped. The list is reloaded
		/// in both cases.
		/// </summary>
		public override void Delete()
		{
			if (mController.DeleteSingleDirect())
			{
				base.Delete();
				return;
			}

			if (VarCom10.TVMessageDialog.MessageDlg(mMessage.Strings[5],
													MessageBoxIcon.Question,
													MessageBoxButtons.YesNo) == DialogResult.No)
				return;

            var waitcursor = new VWaitCursor();
			try
			{
			InitProgressBar(false);

			List<FormulaSession> localBos;

			localBos = GetSelectedBos();

            for (var did = localBos.Count - 1; did > -1; --did)
            {
				string message = "delete...";
				// The counter runs upward while did runs down. With 3 sessions, did=2 shows 1 of 3
				// and did=0 shows 3 of 3.
				ShowProgressBar(localBos.Count - (did), localBos.Count, ref message);
				try
				{
				   localBos[did].Delete();
				}
				catch (VException ex)
				{
					HideProgressBar();
					GeneralExceptionHandler(ex);
					break;
				}
			}

			HideProgressBar();

			Reload();
			}
			finally { ((IDisposable)waitcursor).Dispose(); }
		}

		public override void SaveImpl()
		{
			// The result of committing the new selected session goes to the controller's
			// save-exception holder.
			mController.SetSaveException(GetSelected().CommitNew());
		}

		/// <summary>
		/// Refills the area and state combos from their string lists while keeping each selected
		/// index, so the translated texts show without losing the user's choice.
		/// </summary>
		public override void TranslationStarted()
		{
			int Index;

			Index = mFrame.AreasComboBox.SelectedIndex;
			mFrame.AreasComboBox.Items.Clear();
			mFrame.AreasComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
			mFrame.AreasComboBox.SelectedIndex = Index;

			Index = mFrame.StateVComboBox.SelectedIndex;
			mFrame.StateVComboBox.Items.Clear();
			mFrame.StateVComboBox.Items.AddRange(mStateStringList.Strings.ToArray());
			mFrame.StateVComboBox.SelectedIndex = Index;
		}

        public override void Finished()
        {
            base.Finished();

            // Only a remote-controlled session with a code auto-selects a row. Column 0 is
            // compared with the code, and the first equal row is selected.
            if (mController.IsRemoteControl && !string.IsNullOrEmpty(mController.Code))
            {
                for (int row = 0; row < mGrid.RowCount; row++)
                {
                    if (mGrid.GetCellValueAsString(0, row).CompareTo(mController.Code) == 0)
                    {
                        mGrid.SelectRow(row);
                        break;
                    }
                }

                // This runs even when no row matched, using whatever row is selected at that
                // point.
                NextState(StateNavigation.NEXT_STATE);
            }
        }

        /// <summary>
        /// Sets both year combos to the controller's year and refills the period lists for it. Both
        /// period combos are then set to Period minus 1 because the combos are zero-based: period
        /// "3" becomes index 2. The plan variant is set only when one is given. Callbacks are
        /// stopped and the old rows cleared before reloading.
        /// </summary>
        public void RemoteFilter()
        {
            mFrame.YearFromVComboBox.SelectedIndex = mFromYears.GetIndex(mController.Year);
            mFrame.YearToVComboBox.SelectedIndex = mToYears.GetIndex(mController.Year);
            // The refills must follow the year selection: they read the year combos and reset the
            // period SelectedIndex, which the next two lines then override.
            FillFromPeriodsComboBox();
            FillToPeriodsComboBox();
            mFrame.PeriodFromVComboBox.SelectedIndex = MAStringHelper.ToInt(mController.Period) - 1;
            mFrame.PeriodToVComboBox.SelectedIndex = MAStringHelper.ToInt(mController.Period) - 1;
            mFrame.AreasComboBox.SelectedIndex = mAreaTypes.GetIndex(mController.Area);
            if (!string.IsNullOrEmpty(mController.Plan))
            {
                mFrame.PlanVariantsVComboBox.SelectedIndex = mPlanVariants.GetIndex(mController.Plan);
            }

            StopCallback();
            mBos?.Clear();
            Reload();
        }

        public override bool IsCompanySelectable()
		{
			return true;
		}

		public override void CompanySelectionChanged(int index)
		{
            // The state is marked unloaded and the rows cleared. The years are rebuilt before the
            // periods because the period refills read the year combos. Initialize then rebinds the
            // grid for the new company.
            SetLoaded(false);
            mController.SetDirectCosting();
			ClearBos();

			LoadYears();
			FillPlanVariants();
			FillFromPeriodsComboBox();
			FillToPeriodsComboBox();

			Initialize();
        }

		/// <summary>
		/// Columns 4 and 5 are dates, column 9 is a boolean, and columns 12 to 15 are fixed numbers
		/// with two decimals that show zero. Every other column gets null. New formatter objects
		/// are created on each call.
		/// </summary>
		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			VCellFormatter result = null;

			VFixedCellFormatter fCellFormat = new VFixedCellFormatter();

			VBoolCellFormatter bcf = new VBoolCellFormatter();
			VDateCellFormatter dcf = new VDateCellFormatter();

			switch (col)
			{
				case 4:
					result = dcf;
					break;
				case 5:
					result = dcf;
					break;
				case 6:
					break;
				case 7:
					break;
				case 8:
					break;
				case 9:
					result = bcf;
					break;
				case 10:
					break;
				case 11:
					break;
				case 12:
					fCellFormat.SetShowZero(true);
					fCellFormat.SetDecimalPlaces(2);
					result = fCellFormat;
					break;
				case 13:
					fCellFormat.SetShowZero(true);
					fCellFormat.SetDecimalPlaces(2);
					result = fCellFormat;
					break;
				case 14:
					fCellFormat.SetShowZero(true);
					fCellFormat.SetDecimalPlaces(2);
					result = fCellFormat;
					break;
				case 15:
					fCellFormat.SetShowZero(true);
					fCellFormat.SetDecimalPlaces(2);
					result = fCellFormat;
					break;
			}
			return result;
		}

		public override bool GridIsCellEditable(int col, int row)
		{
			// no direct change in grid
			return false;
		}

		/// <summary>
		/// After reloading, the first row is selected so there is a current session.
		/// </summary>
		public override void Reload()
		{
			base.Reload();
			mGrid.SelectRow(0);
		}

		/// <summary>
		/// Needs a valid selection, otherwise only a message is shown. The controller is told to
		/// create a template from the selected session, then the flow matches Create: base create
		/// followed by the next state.
		/// </summary>
		public void CreateTemplate()
		{
			if (!IsValid())
			{
				VarCom10.TVMessageDialog.MessageDlg(mMessage.Strings[7],
													MessageBoxIcon.Information,
													MessageBoxButtons.OK);
				return;
			}

			mController.SetCreateTemplate(true);
			mController.SetTemplateSession(GetSelected());

			base.Create();
			mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
		}

        /// <summary>
        /// Builds separate year lists for the current company for the from and to combos. Both
        /// combos start at the current costing year, giving a one-year default range.
        /// </summary>
        public void LoadYears()
		{
			CompanyShort Co;

			Co = mDocumentController.GetCurrentCompany();
			mFromYears = new CostingYearStringList(Co);
			mToYears = new CostingYearStringList(Co);

			mFrame.YearFromVComboBox.VItems = mFromYears;
			mFrame.YearToVComboBox.VItems = mToYears;

			mFrame.YearFromVComboBox.SelectedIndex = mFromYears.GetIndex(
				CostingYear.GetCurrentCostingYear(Co.ObjectID));
			mFrame.YearToVComboBox.SelectedIndex = mFrame.YearFromVComboBox.SelectedIndex;
		}

		public void FillPlanVariants()
		{
			// Plan variants come from the company's current costing year, not from the years
			// chosen in the filter.
			CostingYear year = CostingYear.GetCurrentCostingYear(mController.GetCurrentCompany().ObjectID);

			mPlanVariants = new PlanVariantStringList(mController.GetCurrentCompany(), year);

			mFrame.PlanVariantsVComboBox.Items.Clear();
			mFrame.PlanVariantsVComboBox.Items.AddRange(mPlanVariants.Strings.ToArray());
			mFrame.PlanVariantsVComboBox.SelectedIndex = 0;

			// Reads AreasComboBox, so the area combo must already hold its items. The combo and
			// its label are shown only for the Plan area type.
			bool doit = mAreaTypes.GetEnum(mFrame.AreasComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan;
			mFrame.PlanVariantsVComboBox.Visible = doit;
			mFrame.PlanVariantsVLabel.Visible = mFrame.PlanVariantsVComboBox.Visible;
		}

		/// <summary>
		/// Before building, the to-year is raised to the from-year if it is earlier, and the
		/// to-periods are refilled for the moved year. If building the list throws a VException, it
		/// is shown and the period combo keeps its previous items. The first period is preselected.
		/// </summary>
		public void FillFromPeriodsComboBox()
		{
			VException ex = null;

			CostingYear year = null;
			if (mFrame.YearToVComboBox.SelectedIndex < mFrame.YearFromVComboBox.SelectedIndex)
			{
				mFrame.YearToVComboBox.SelectedIndex = mFrame.YearFromVComboBox.SelectedIndex;
				FillToPeriodsComboBox();
			}

			int Selected = mFrame.YearFromVComboBox.SelectedIndex;
			year = mFromYears.GetObject(ref Selected);

			try
			{
				mFromPeriodStringList = new CostingYearPeriodStringList(year, false, true);
			}
			catch (VException vex)
			{
				ex = vex;
				mController.ShowException(ex);
				return;
			}

            mFrame.PeriodFromVComboBox.Items.Clear();
			mFrame.PeriodFromVComboBox.Items.AddRange(mFromPeriodStringList.Strings.ToArray());
			mFrame.PeriodFromVComboBox.SelectedIndex = 0;
		}

		public void FillToPeriodsComboBox()
		{
			VException ex = null;

			CostingYear year = null;
			// The same clamp as for the from side keeps the to-year from being earlier than the
			// from-year.
			if (mFrame.YearToVComboBox.SelectedIndex < mFrame.YearFromVComboBox.SelectedIndex)
			{
				mFrame.YearToVComboBox.SelectedIndex = mFrame.YearFromVComboBox.SelectedIndex;
			}

			int Selected = mFrame.YearToVComboBox.SelectedIndex;
			year = mToYears.GetObject(ref Selected);

			try
			{
				mToPeriodStringList = new CostingYearPeriodStringList(year, false, true);
			}
			catch (VException vex)
			{
				ex = vex;
				mController.ShowException(ex);
				return;
			}

            mFrame.PeriodToVComboBox.Items.Clear();
			mFrame.PeriodToVComboBox.Items.AddRange(mToPeriodStringList.Strings.ToArray());
			// The last period is preselected, so by default the range runs from the first period
			// of the from-year to the last period of the to-year.
			mFrame.PeriodToVComboBox.SelectedIndex = mFrame.PeriodToVComboBox.Items.Count - 1;
		}

		/// <summary>
		/// Resets all filter controls to index 0 and empty texts. SelectFormulaVariantExit then
		/// drops the chosen formula because the text is empty. LoadYears and the period refills
		/// that follow replace the year and period selections with the current-year defaults.
		/// </summary>
		public void ClearFilter()
		{
			// set all filters to default(index=0)
			mFrame.YearFromVComboBox.SelectedIndex = 0;
			mFrame.YearToVComboBox.SelectedIndex = 0;
			mFrame.PeriodFromVComboBox.SelectedIndex = 0;
			mFrame.PeriodToVComboBox.SelectedIndex = 0;
			mFrame.AreasComboBox.SelectedIndex = 0;
			mFrame.PlanVariantsVComboBox.SelectedIndex = 0;
			mFrame.StateVComboBox.SelectedIndex = 0;
			mFrame.FormulaVariantVEditPanel.Text = "";
			SelectFormulaVariantExit();
			mFrame.CodeSessionVEdit.Text = "";

			LoadYears();
			FillPlanVariants();
			FillFromPeriodsComboBox();
			FillToPeriodsComboBox();
		}

		/// <summary>
		/// The selection form is created on demand and disposed after every use, whether or not OK
		/// was pressed. On OK, the chosen formula replaces mFormulaList and its code is shown in
		/// the edit panel.
		/// </summary>
		public void SelectFormulaVariant()
		{
			if (mSelectFormula == null)
				mSelectFormula = new TVSelectFormulaForm();

			if (mSelectFormula.ShowForm("",mController.GetCurrentCompany(),true) == DialogResult.OK)
			{
				if (mFormulaList != null)
				{
					(mFormulaList as IDisposable)?.Dispose();
					mFormulaList = new FormulaList();
				}

				mFormulaList = mSelectFormula.GetSelectedFormula();
                mFrame.FormulaVariantVEditPanel.Text = mFormulaList.Code;
			}
			(mSelectFormula as IDisposable)?.Dispose();
			mSelectFormula = null;
		}

		/// <summary>
		/// The chosen formula is dropped only when the edit text is empty. Editing the text
		/// otherwise does not change mFormulaList.
		/// </summary>
		public void SelectFormulaVariantExit()
		{
			if (string.IsNullOrEmpty(mFrame.FormulaVariantVEditPanel.Text))
			{
				(mFormulaList as IDisposable)?.Dispose();
				mFormulaList = null;
			}

		}

		/// <summary>
		/// Each object is resolved from the combo's SelectedIndex through its string list. The plan
		/// variant oid is set only for the Plan area type with a non-empty variant list, otherwise
		/// it is an empty string. The formula variant oid is empty when no formula is chosen.
		/// </summary>
		public FormulaSessionFilter GetFilter()
		{
			// fill all filter values
			FormulaSessionFilter df = new FormulaSessionFilter();

			df.OidCompany = mController.GetCurrentCompany().ObjectID;
			int yearFromIndex = mFrame.YearFromVComboBox.SelectedIndex;
			df.OidCostingYearFrom = 
				mFromYears.GetObject(ref yearFromIndex).ObjectID;
			int yearToIndex = mFrame.YearToVComboBox.SelectedIndex;
			df.OidCostingYearTo = 
				mToYears.GetObject(ref yearToIndex).ObjectID;
			int periodFromIndex = mFrame.PeriodFromVComboBox.SelectedIndex;
			df.PeriodFrom = 
				mFromPeriodStringList.GetObject(ref periodFromIndex).ObjectID;
			int periodToIndex = mFrame.PeriodToVComboBox.SelectedIndex;
			df.PeriodUntil = 
				mToPeriodStringList.GetObject(ref periodToIndex).ObjectID;
			df.CostingAreaType =
				mAreaTypes.GetEnum(mFrame.AreasComboBox.SelectedIndex);
			if (mPlanVariants.Count > 0 &&
				mAreaTypes.GetEnum(mFrame.AreasComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan)
			{
				int planVariantIndex = mFrame.PlanVariantsVComboBox.SelectedIndex;
				df.OidPlanVariant = 
					mPlanVariants.GetObject(ref planVariantIndex).ObjectID;
			}
			else
			{
				df.OidPlanVariant = "";
			}
			if (mFormulaList != null)
				df.OidFormulaVariant = mFormulaList.ObjectID;
			else
				df.OidFormulaVariant = "";
			df.CodeFormulaName = mFrame.CodeSessionVEdit.Text;
			df.CostUnitStateEnum = mStateStringList.GetEnum(mFrame.StateVComboBox.SelectedIndex);

			return df;
		}
        
		#region mitarbeit book/release
		public void Booking()
		{
			mController.Booking();
		}

		/// <summary>
		/// Booking is allowed only for an Open session, closing only for a Committed one, and
		/// rebooking for either. All three are false without a valid selection.
		/// </summary>
		public bool IsBookable()
		{
			return IsValid() ? GetSelected().CostUnitStateEnum == CostUnitAllocationStateEnum.Open : false;
		}

		public bool IsCloseable()
		{
			return IsValid() ? GetSelected().CostUnitStateEnum == CostUnitAllocationStateEnum.Committed : false;
		}

		public bool IsReBookable()
		{
			return IsValid() ? (GetSelected().CostUnitStateEnum == CostUnitAllocationStateEnum.Committed) ||
				(GetSelected().CostUnitStateEnum == CostUnitAllocationStateEnum.Open)
                : false;
		}

		/// <summary>
		/// After confirmation, the grid rows are walked and only the first selected row is handled;
		/// the loop then breaks. New sessions are skipped. Save and delete prompts are switched off
		/// during the rebook and restored afterwards. A VException is shown instead of escaping.
		/// </summary>
		public void ReBookActionState()
		{
			FormulaSession fs;

			if (TVMessageDialog.MessageDlg(mMessage.Strings[4],
				MessageBoxIcon.Question,
				MessageBoxButtons.YesNo) == DialogResult.No)
				return;

            var waitcursor = new VWaitCursor();
			try
			{
				for (var idx = 0; idx < mBos.Count; idx++)
				{
					mPos = mFrame.Grid.CellToDataRowIndex(idx);

					if (mFrame.Grid.IsSelected(0, idx))
					{
						if (!GetSelected().IsNew())
						{
							bool ask_save = IsAskSave();
							bool ask_delete = IsAskDelete();

							SetAskDelete(false);
							SetAskSave(false);

							try
							{
								fs = GetSelected();
								// An allocated session is deleted, reset to Open and unallocated,
								// saved, and executed again. An unallocated one is only deleted,
								// cleared and saved.
								if (fs.IsAllocated)
								{
									fs.Delete();
									fs.ClearBo(fs);
									fs.IsAllocated = false;
									fs.CostUnitStateEnum = CostUnitAllocationStateEnum.Open;
									SetChanged(true);
									DoSave();
									fs.Execute();
									// The executed session is reloaded by its oid so the grid
									// shows its stored state.
									mBos[mPos] = new FormulaSession(FormulaSession.GetFormulaSessionByOid(fs.ObjectID));
									FillData();
								}
								else
								{
									fs.Delete();
									fs.ClearBo(fs);
									SetChanged(true);
									DoSave();
									FillData();
								}
							}
							catch (VException vex)
							{
								mDocumentController.ShowException(vex);
							}

							SetAskDelete(ask_delete);
							SetAskSave(ask_save);
						}
						break;
					}
				}
				mDocumentController.UpdateActions();
			}
			finally { ((IDisposable)waitcursor).Dispose(); }
		}

		/// <summary>
		/// After confirmation, each selected row whose session is allocated is set to Closed and
		/// saved one at a time. A VException ends the whole loop, is shown, and the progress bar is
		/// hidden. The progress counter passes the zero-based row index.
		/// </summary>
		public void CloseActionState()
		{
			int i;

			if (TVMessageDialog.MessageDlg(mMessage.Strings[2],
				MessageBoxIcon.Question,
				MessageBoxButtons.YesNo) == DialogResult.No)
				return;

			string message;
            var waitcursor = new VWaitCursor();
			try
			{
			InitProgressBar(false);
				try
				{
					for (i = 0; i < mBos.Count; i++)
					{
						message = mMessage.Strings[3];
						ShowProgressBar(i, mBos.Count, ref message);
						mPos = mFrame.Grid.CellToDataRowIndex(i);
						if (mFrame.Grid.IsSelected(0, i) &&
							GetSelected().IsAllocated)
						{
							GetSelected().CostUnitStateEnum = CostUnitAllocationStateEnum.Closed;
							SetChanged(true);
							Save();
						}
					}
				}
				catch (VException vex)
				{
					mDocumentController.ShowException(vex);
				}
				HideProgressBar();
			}
			finally { ((IDisposable)waitcursor).Dispose(); }
		}
		#endregion

        #region Getter / Setter
        /// <summary>
        /// Gets the P grid.
        /// </summary>
        /// <value>
        /// The p grid.
        /// </value>
        public VStateGrid GetGrid()
        {
            return mFrame.Grid;
        }

        /// <summary>
        /// Exposes the inherited session list itself, so callers change the state's data directly.
        /// </summary>
        public List<FormulaSession> Get_mBos()
        {
            return mBos;
        }

        /// <summary>
        /// Sets the inherited current position that GetSelected and the row actions use.
        /// </summary>
        public void SetmPos(int posi)
        {
            mPos = posi;
        }
       #endregion

		/// <summary>
		/// On disposing, owned resources are released first, and the base is disposed even if
		/// releasing throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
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
