/*
 * Grid state for a list of attributive companies, one row per entry: column 0 holds a site key,
 * and columns 1 to 6 show descriptive data for the site that key names. FillData copies the entry
 * at mPos into its grid row. RetrieveData goes the other way, turning the key in column 0 into an
 * object id on the selected entry, and GetmBos runs RetrieveData over every row before returning
 * the list. Only column 0 can be edited, and only after SetGridEditable turns editing on, which
 * also enables the New and Delete actions. Frame and grid are bound to this state in Initialize
 * and released again on dispose.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using PersonnelCompassignmentWrapper;
using VarCom10;
using AttributiveCompany = PersonnelCompassignmentWrapper.AttributiveCompany;

namespace VCompanyFoundation
{
	public partial class  CompanyFoundationAttributiveCompanyListState : VarCom10.VListState<PersonnelCompassignmentWrapper.AttributiveCompany, VarCom10.EmptyData> 
    {
    	 // Members
    	public static String STATE_ID = "CompanyFoundationAttributiveCompanyListState"; //$NON-NLS-1$

    	/// <summary>
    	/// Frame bound in Initialize; it supplies the translator and the New and Delete actions
    	/// toggled by SetGridEditable.
    	/// </summary>
    	private TVCompanyFoundationAttributiveCompanyListFrame mFrame; 
    	private AttributiveCompany mAttributiveCompany;
		private List<AttributiveCompany> mAttributiveCompanys;
		private DataSource<AttributiveCompany, EmptyData> mDataSource;
		/// <summary>
		/// Supplies UpdateActions and the company foundation search form used by GridDetailInvoked.
		/// </summary>
		private CompanyFoundationController mController;
		/// <summary>
		/// Read by GridIsCellEditable for column 0 and changed only through SetGridEditable; false
		/// until then, so the grid starts read-only.
		/// </summary>
		private Boolean mGridEditable = false;

		#region Functions

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		protected override void Dispose(bool disposing)
        {
			// The finally block makes sure base.Dispose still runs if releasing the frame and grid
			// throws.
			if (disposing) 
            {
            	try
                {
            		DisposeImpl();
            	}
                finally 
                {
                	base.Dispose(true);
            	}
             }
			else{
                base.Dispose(false);
            }
        }

		private void DisposeImpl()
		{
			// Clearing the state undoes the binding made in Initialize, so neither the frame nor
			// the grid keeps a reference to this disposed state.
			mFrame.SetState(null);
			mGrid.SetState(null);
		}

        public override void Initialize()
        {
            mFrame.SetState(this);
			mGrid.SetState(this);
            Load();
			mController.UpdateActions();
			// When IsValid reports no valid current row after loading, mPos is set to -1.
			if (!IsValid())
            {
				mPos = -1;
			}
		}

		public override void FillData()
		{
			Foundation foundationFromBO = null;
			CCompanyFoundation cCompanyFoundation = null;
			AttributiveCompany attributiveCompany = null;

			Guard guard = null;
			// Editor mode is switched off even when the method returns early because no row is
			// valid.
			mGrid.EditorMode = false;
			if (!IsValid())
			{
				return;
			}
			guard = new Guard(this.mDocumentController);
			try
			{
				attributiveCompany = GetSelected();
				// An entry with an empty object id has no site to look up, so its row cells are
				// left as they are.
				if (attributiveCompany.GetOidAttributiveCompany().Length <= 0)
				{
					return;
				}
				try
				{
					// The lookup uses VDate.MAXDATE for both date arguments; the nested finally
					// blocks dispose the foundation and then the wrapper, in reverse order of
					// creation.
					cCompanyFoundation = new CCompanyFoundation(CCompanyFoundation.GetObjectFromObjectId(attributiveCompany.GetOidAttributiveCompany(), VDate.MAXDATE, VDate.MAXDATE));
					try
					{
						foundationFromBO = new Foundation(cCompanyFoundation.GetCompanyFoundation().GetFoundation());
						try
						{
							// Column 0 receives the key that RetrieveData later reads back;
							// columns 1 to 6 receive short and long description, location, branch,
							// postal code and city.
							mGrid.SetCellValue(0, mPos, cCompanyFoundation.GetPCompanyRoot().GetPCompanyKey());
							mGrid.SetCellValue(1, mPos, foundationFromBO.GetShortDescription());
							mGrid.SetCellValue(2, mPos, foundationFromBO.GetLongDescription());
							mGrid.SetCellValue(3, mPos, foundationFromBO.GetLocation());
							mGrid.SetCellValue(4, mPos, foundationFromBO.GetBranch());
							mGrid.SetCellValue(5, mPos, foundationFromBO.GetCompanyPlantPostalAddress().GetPostalCode());
							mGrid.SetCellValue(6, mPos, foundationFromBO.GetCompanyPlantPostalAddress().GetCity());
						}
						finally
						{
							foundationFromBO.Dispose();
						}
					}
					finally
					{
						cCompanyFoundation.Dispose();
					}
				}
				catch (VException vException)
				{
					// A VException from the lookup is shown to the user rather than propagated,
					// and the guard is still disposed.
					this.mDocumentController.ShowException(vException);
				}
			}
			finally
			{
				guard.Dispose();
			}
		}

		public override void RetrieveData()
        {
            Guard guard = null;
            String companyFoundation = null;
			AttributiveCompany selected = null;
			
			mGrid.EditorMode = false;
				if(IsValid())
				{
					guard = new Guard(this.mDocumentController);
					try {
						selected = GetSelected();
						try {
								// The reverse of FillData: the key in column 0 is looked up at
								// MAXDATE and the root's object id is stored on the selected
								// entry; if the lookup throws a VException, it is shown and the
								// entry keeps its previous id.
								String cellValueAsString = mGrid.GetCellValueAsString(0, mPos);
								VDate date = VDate.MAXDATE; 
								companyFoundation = PersonnelCompassignmentWrapper.CCompanyFoundation.GetObjectByKey(cellValueAsString, date , date)
									.GetPCompanyRoot().GetObjectID();
								selected.SetOidAttributiveCompany(companyFoundation);
						}
						catch (VException exception) {
							this.mDocumentController.ShowException(exception);
						}
				     }
					finally {
						guard.Dispose();
					}
				}		
		}

		/// <summary>
		/// Returns Id of this State.
		/// </summary>
		/// <returns>String presentation of Id.</returns>
		public override String GetId()
        {
            return STATE_ID;
        }

		public override Boolean GridIsCellEditable(Int32 column, Int32 row)
		{
			Boolean editable;
			// Rows that IsValid rejects are never editable, whatever mGridEditable says.
			if (!IsValid(row))
			{
				editable = false;
			}
			else
			{
				// Only the key column accepts input, while the grid is editable; the other columns are derived from the chosen
				// site.
				editable = (column == 0 ? mGridEditable : false);
			}
			return editable;
		}

		public override VCellFormatter GridGetCellFormatter(Int32 col, Int32 row)
        {
            VCellFormatter formatter;
			VDetailCellFormatter detailFormatter = null;
			detailFormatter = new VDetailCellFormatter();
			// Only column 0 gets a detail formatter, which matches GridDetailInvoked acting only
			// on column 0.
			if (col != 0)
			{
				formatter = null;
			}
			else
			{
				formatter = detailFormatter;
			}
            return formatter;
        }

        public override void GridDetailInvoked(Int32 col, Int32 row, ref String s, Boolean mustShow)
        {
            Foundation foundationFromBO = null;
            CCompanyFoundation ccompanyFoundationFromBO = null;
            if (col == 0)
			{
                // The search form is opened with the current cell text; on OK the chosen key is
                // returned through the ref parameter s, and columns 1 to 6 of the given row, not
                // of mPos, are filled from the chosen site.
                SearchCompanyFoundation(mustShow, s);
                if (this.mController.GetCompanyFoundationSearchForm().DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                                    s = this.mController.GetCompanyFoundationSearchForm().GetSelected().GetPCompanyRoot().GetPCompanyKey();
                                    ccompanyFoundationFromBO = this.mController.GetCompanyFoundationSearchForm().GetSelected();
                                    using (Foundation foundation =
                                            new Foundation(
                                                    ccompanyFoundationFromBO.GetCompanyFoundation().GetFoundation())
                                    )
                                    {
                                        foundationFromBO = foundation;
                                        mGrid.SetCellValue(1, row, foundationFromBO.GetShortDescription());
                                        mGrid.SetCellValue(2, row, foundationFromBO.GetLongDescription());
                                        mGrid.SetCellValue(3, row, foundationFromBO.GetLocation());
                                        mGrid.SetCellValue(4, row, foundationFromBO.GetBranch());
                                        mGrid.SetCellValue(5, row,
                                                        foundationFromBO.GetCompanyPlantPostalAddress().GetPostalCode());
                                        mGrid.SetCellValue(6, row,
                                                        foundationFromBO.GetCompanyPlantPostalAddress().GetCity());
                                    }
                                }
                }
        }

		public override void GridEditorExit(Int32 col, Int32 row, ref String value, ref Boolean valid)
		{
			// Emptying the key in column 0 blanks columns 1 to 6, so no stale site data stays in
			// the row; in every case valid and value are left unchanged.
			if ((col != 0 ? false : value.Length == 0))
			{
				mGrid.SetCellValue(1, row, "");
				mGrid.SetCellValue(2, row, "");
				mGrid.SetCellValue(3, row, "");
				mGrid.SetCellValue(4, row, "");
				mGrid.SetCellValue(5, row, "");
				mGrid.SetCellValue(6, row, "");
			}
		}

        public override Boolean IsCompanySelectable()
        {
			return false;
        }

		public override Boolean IsCreateable()
		{
			return false;
		}

		public override TVTranslator GetTranslator()
		{
			return mFrame.VTranslator1;
		}

		/// <summary>
		/// Returns the stored list without syncing it from the grid; GetmBos is the variant that
		/// runs RetrieveData first.
		/// </summary>
		public override List<AttributiveCompany> GetBos()
		{
			return mAttributiveCompanys;
		}

		public virtual void SetBos(List<AttributiveCompany> bos)
		{
			mAttributiveCompanys = bos;
			return;
		}
		public override void EnableSave() 
		{
			// Acts only when the controller's current state is not yet saveable: it enables saving
			// on that state and on this one.
			if (! GetController().GetCurrentState().IsSaveable()) 
			{
				GetController().GetCurrentState().EnableSave();
                base.EnableSave();
			}
		}
		public List<AttributiveCompany> GetmBos()
		{
			// A selected new entry whose key cell is empty is removed from both the grid and mBos
			// before the sync, so it is not returned.
			if((IsValid()) && GetSelected().IsNew() && string.IsNullOrEmpty(mGrid.GetCellValueAsString(0, mPos)))
			{
				Guard guard = null;
				try
				{
					guard = new Guard(this.mDocumentController);
					mGrid.RemoveRowDelayed(mPos);
					mBos.RemoveAt(mPos);
				}
				finally
				{
					guard.Dispose();
				}
			}
			// RetrieveData works on mPos, so it is stepped over every row; afterwards mPos is set
			// back to the selected row.
			int selectedPos = mPos;
			// Example: with three rows and row 1 selected, RetrieveData runs for rows 0, 1 and 2,
			// and mPos is then restored to 1.
			mPos = 0;
			while (mPos < mBos.Count)
			{
				RetrieveData();
				mPos++;
			}
			mPos = selectedPos;
			return mBos;
		}

        public override Boolean GridSetSelected(Int32 pos)
        {
			// Any position is accepted and the call always returns true.
			mPos = pos;
			return true;
        }

        public override void Delete()
        {
            base.Delete();
			// After the base deletion, saving is enabled so that the removal can be stored.
			EnableSave();
        }

        public override void CheckAndSetState()
        {
        }

        public override Boolean FillAfterCreate()
        {
			return true;
        }

		/// <summary>
		/// Allows or disallows the grid editing mode.
		/// </summary>
		public void SetGridEditable(Boolean v)
		{
			mGridEditable = v;
			// The refresh lets the grid show the new editability from GridIsCellEditable.
			mGrid.Refresh();
			mFrame.DeleteAction.Enabled = mGridEditable;
			mFrame.NewAction.Enabled = mGridEditable;
		}

		#endregion Functions

	}
}
