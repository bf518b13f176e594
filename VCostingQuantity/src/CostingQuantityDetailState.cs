/*
 * Backs the detail page for editing a costing quantity, moving values between the frame's controls
 * and a shadow business object. The constructor fills the frame's combo boxes from string lists,
 * registers the texts with the frame's translator, creates the shadow object and registers itself
 * with the controller. RetrieveData runs only when the state is marked changed; it copies every
 * control value into mShadowBo and hands that object to the data source. SetCostingYear reloads
 * the costing years and plan variants for the current company, and TranslationStarted refills
 * translated combo boxes while keeping their selections. RemoveAssociations detaches the frame and
 * releases the owned objects through DisposeObject.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using CostingEditDialogs;
using CostingStringLists;
using ForwardSoftware.Windows.Forms;
using FrameworkWrapper;
using FrameworkStringLists;


using VarCom10;
using IGF.Framework.Classes;

namespace VCostingQuantity
{
	public partial class CostingQuantityDetailState : VNewDetailState<BasicCostingWrapper.CostingQuantity,EmptyData>
	{
		/// <summary>
		/// Period lists for the distribution grids; RemoveAssociations disposes each one that is
		/// not null.
		/// </summary>
		public List<Period> mPeriods;
		public List<Period> mPeriodsFix;
		public List<Period> mPeriodsVar;
		public List<Period> mCUPeriods;
		public List<Period> mCUPeriodsFix;
		public List<Period> mCUPeriodsVar;
		private int mStartCCPeriods;
		public string mOidCU;
		public string mOidCC;
		public DateTime mDateFrom;
		public DateTime mDateTo;
		public bool mSetDefault;
		/// <summary>
		/// The cost centre, cost unit and cost type groups. RetrieveData writes their ObjectIDs
		/// into the amount part of the distribution key, or an empty string when a group is null.
		/// </summary>
		private BasicCostingWrapper.CostingGroup mCostCentreGroup;
		private BasicCostingWrapper.CostingGroup mCostUnitGroup;
		private BasicCostingWrapper.CostingGroup mCostTypeGroup;
		/// <summary>
		/// Taken from the company's costing setup flag IsNewDialog in the constructor; it stays
		/// false when there is no current company or loading the setup fails.
		/// </summary>
		private bool mOptimize;
		private GridLoaderExtension mGridLoader;

		private TVTinyCUForm mCUDialog;
		private TVTinyCCForm mCCDialog;
		private QuantityUnitStringList mBaseQuantityUnits;
		private int mDecimalPlaces;
		private TVCostingQuantityDetailFrame mFrame;
		private CostingQuantityListState mParent;
		private CostingQuantityController mController;
		private CostingQuantityTypeNotEmptyEnumStringList mTypesNotEmpty;
		private CostingYearStringList mCostingYears;
		private AreaTypeStringList mAreaTypes;
		/// <summary>
		/// Distributors keyed and sorted by string. The BPD combo box lists them in this order
		/// after a leading blank entry, so combo index n maps to Values[n - 1].
		/// </summary>
		private SortedList<string, BudgetPeriodsDistributor> mBudgetPeriodsDistributors;
		private TTntStringList mColHeaderStringList;
		private TSelectCCHierarchyForm mSelectCTDlg;
		private DistributionKey mOriginalValues;

		/// <summary>
		/// Edited copy of the business object: created empty in the constructor, filled from the
		/// controls by RetrieveData and then passed to the data source as the selected object.
		/// </summary>
		internal BasicCostingWrapper.CostingQuantity mShadowBo;

		private DataTable mTableCU;
		private DataTable mTableCUFix;
		private DataTable mTableCUVar;

		private List<string> ColumnNamesCU;
		private List<string> ColumnNamesCUFix;
		private List<string> ColumnNamesCUVar;

		private TTntStringList mMessageText;
		private TTntStringList mFrameText;
		private TTntStringList mAverageCBItems;
		private VStateHelper mStateHelper;
		
		private List<CostCentreDistribution> mCurrentCCDistris;
		private List<CostUnitDistribution> mCurrentCUDistris;

		private List<CostCentreBase> mAmountCostCentreBases;
		private List<CostTypeBase> mAmountCostTypeBases;
		private List<CostUnitShort> mAmountCostUnitShorts;
		private PlanVariantStringList mPlanVariants;
		/// <summary>
		/// Starts as true and is cleared by NextState when navigation goes to the protocol state.
		/// </summary>
		private bool mCanInitialize;
		private CostingSetup mCostingSetup;

		List<TTntStringList> mAnalysisCodes;
		List<TTntStringList> mAnalysisCodesForAccounting;

		List<AnalysisCodeTable> mAnalysisCodeTables;
		List<AnalysisCodeTable> mAnalysisCodesForAccountingTables;

		private bool mSelectFirstTabSheet;

		List<FrameworkWrapper.CodeCategoryRelation> mAnalysisCodesForAccountingRelations;
		
		bool mShouldSaveAnalysisCodePresetChange;
		
		/// <summary>
		/// Wires the state to its frame, controller and parent list state, and prepares every combo
		/// box and text list the page uses before any data is shown.
		/// </summary>
		public CostingQuantityDetailState( TVCostingQuantityDetailFrame frame, CostingQuantityController controller,
			CostingQuantityListState parent, DataSource<BasicCostingWrapper.CostingQuantity,EmptyData> dataSource)
			:base(controller,dataSource)
		{
			// Period lists, groups and cached lists start as null; each is built later when
			// needed.
			mPeriods = null;
			mPeriodsFix = null;
			mPeriodsVar = null;
			mCUPeriods = null;
			mCUPeriodsFix = null;
			mCUPeriodsVar = null;

			mCostCentreGroup = null;
			mCostUnitGroup = null;
			mCostTypeGroup = null;

			mFrame = frame;
			mParent = parent;
			mController = controller;

			mCostingYears = null;
			mColHeaderStringList = null;
			mSelectCTDlg = null;
			mOriginalValues = null;
			mShadowBo = null;
			mCurrentCCDistris = null;
			mCurrentCUDistris = null;
			mAmountCostCentreBases = null;
			mAmountCostTypeBases = null;
			mAmountCostUnitShorts = null;
			mPlanVariants = null;
			mCanInitialize = true;
			mCostingSetup = null;
			mAnalysisCodes = null;
			mAnalysisCodesForAccounting = null;
			mAnalysisCodeTables = null;
			mAnalysisCodesForAccountingTables = null;
			mAnalysisCodesForAccountingRelations = null;


			VException result = null;
			
			// If any step fails, the base is disposed and the exception rethrown, so a half-built
			// state is never returned.
			try
			{
				mSelectCTDlg = new TSelectCCHierarchyForm();
				mController.HasDeleted = false;

				mTypesNotEmpty = new CostingQuantityTypeNotEmptyEnumStringList();
				mFrame.TypeComboBox.Items.Clear();
				mFrame.TypeComboBox.Items.AddRange(mTypesNotEmpty.Strings.ToArray());
				// The first quantity type is preselected so the type box never starts out empty.
				mFrame.TypeComboBox.SelectedIndex = 0;
				

				mBaseQuantityUnits = new QuantityUnitStringList(true);
				mFrame.QUComboBox.VItems = mBaseQuantityUnits;

				mAreaTypes = new AreaTypeStringList();
				mFrame.AreaTypeComboBox.Items.Clear();
				mFrame.AreaTypeComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
				mFrame.AreaTypeComboBox.SelectedIndex = 0;

				mStateHelper = new VStateHelper();

				mBudgetPeriodsDistributors = new SortedList<string,BudgetPeriodsDistributor>();
				mFrame.BPDComboBox.Clear();
				// Index 0 is a blank entry meaning "no distributor"; RetrieveData depends on this
				// offset.
				mFrame.BPDComboBox.Items.Add(" ");
				foreach (KeyValuePair<string, BasicCostingWrapper.BudgetPeriodsDistributor> bp in mBudgetPeriodsDistributors)
				{
					mFrame.BPDComboBox.Items.Add(bp.Value.Code);
				}

				mAverageCBItems = new TTntStringList();
				mAverageCBItems.Add("Period Average");
				mAverageCBItems.Add("Year Total");
				// Registering a list lets the translator replace its English entries with
				// translated ones; the list order is the index order that the combo boxes use.
				GetTranslator().Register(mAverageCBItems, "AverageCBStringList");

				mColHeaderStringList = new TTntStringList();
				mColHeaderStringList.Add("Costcentre");
				mColHeaderStringList.Add("Average value");
				mColHeaderStringList.Add("Sum");
				mColHeaderStringList.Add("Bezugsgrösse");
				mColHeaderStringList.Add("Costunit");
				GetTranslator().Register(mColHeaderStringList,"CostingQuantityColHeaderStringList");

				mFrameText = new TTntStringList();
				mFrameText.Add("Total");
				mFrameText.Add("Remaining");
				mFrameText.Add("The quantity item must be stored before you edit this property. Do you want to continue?");
				GetTranslator().Register(mFrameText, "CostingQuantity_Other_Textelements");

				mMessageText = new TTntStringList();
				mMessageText.Add("Not all data in Grid Cost Unit will load !!!");
				mMessageText.Add("Not all data in Grid Cost Centres will load !!!");
				mMessageText.Add(" Loading ... ");
				mMessageText.Add(" Delete Group Items ?");
				mMessageText.Add(" Delete Grids for CUnits CCentres and CTypes ?");
				mMessageText.Add(" Delete Grid for CTypes ?");
				mMessageText.Add(" Delete Grid for CCentres ?");
				mMessageText.Add(" Delete Grid for CUnits ?");
				mMessageText.Add(" Delete Group for CTypes ?");
				mMessageText.Add(" Delete Group for CCentres ?");
				mMessageText.Add(" Delete Group for CUnits ?");
				mMessageText.Add(" Actual calculated Datas ?");
				// Entries are kept exactly as given, including the German notice, because the
				// translator looks them up under the registered list name.
				mMessageText.Add(" Hinweis: Es wurden Einträge gelöscht ! Daten werden daher vor dem erneuten Hinzufügen gespeichert !");
				GetTranslator().Register(mMessageText, "messagestringlist");

				GetTranslator().Register(mTypesNotEmpty, "typesnotemptystringlist");
				GetTranslator().Register(mAreaTypes, "areatypesstringlist");

				mFrame.PageControl1.ActivePage = mFrame.DetailsTabSheet;
				mFrame.AverageComboBox.Items.Clear();
				mFrame.AverageComboBox.Items.AddRange(mAverageCBItems.Strings.ToArray());
				mShadowBo = new CostingQuantity();
				mDecimalPlaces = 0;
				// The controller gets a reference to this state before the rest of the frame setup
				// is done.
				mController.SetDetailState(this);

				mFrame.CUDistributionGrid.AllowUserToOrderColumns = true;
				mFrame.DistributionGrid.AllowUserToOrderColumns = true;

				mSelectFirstTabSheet = true;

				// With no current company, the setup is not read and mOptimize keeps its default
				// false.
				CompanyShort currentCompany = mDocumentController.GetCurrentCompany();

				if (currentCompany != null)
				{
                    try
					{
						// A VException here is traced, passed to the general handler and turns the
						// optimized mode off, but it does not abort construction.
						CostingSetup costingSetup = new CostingSetup(CostingSetup.GetCostingSetup(currentCompany.ObjectID, ""));
						mOptimize = costingSetup.IsNewDialog ;
                    }
					catch(VException oe)
					{
						result = oe;
						IGFTrace.Instance.TraceError("Error: " + result.ToString());
						GeneralExceptionHandler(result);
						mOptimize = false;
					}
				}
				
				mGridLoader = new GridLoaderExtension(null);

				// The three group edit fields are read-only, so groups can only be changed through
				// dialogs and not by typing.
				mFrame.CTGroupVEditPanel.EditControl.ReadOnly = true;
				mFrame.CCGroupVEditPanel.EditControl.ReadOnly = true;
				mFrame.CUGroupVEditPanel.EditControl.ReadOnly = true;

				mCUDialog = new TVTinyCUForm();
				mCCDialog = new TVTinyCCForm();

                // Fills the average, type and area type boxes once through the same path used on a
                // language change, keeping the selections made above.
                TranslationStarted();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		// RemoveAssociations ----------------------------------------------------------

		private void RemoveAssociations()
		{
			// The frame is detached from this state first, so it no longer calls back into a state
			// whose objects are being released.
			mFrame.SetState(null);

			DisposeObject(mTypesNotEmpty);
			DisposeObject(mAverageCBItems);
			DisposeObject(mBaseQuantityUnits);
			DisposeObject(mAreaTypes);
			DisposeObject(mColHeaderStringList);
			DisposeObject(mFrameText);
			DisposeObject(mSelectCTDlg);
			DisposeObject(mOriginalValues);
			DisposeObject(mMessageText);
			DisposeObject(mGridLoader);

			if (mPeriods != null)
				DisposeObject(mPeriods);
			if (mPeriodsFix != null)
				DisposeObject(mPeriodsFix);
			if (mPeriodsVar != null)
				DisposeObject(mPeriodsVar);
			if (mCUPeriods != null)
				DisposeObject(mCUPeriods);
			if (mCUPeriodsFix != null)
				DisposeObject(mCUPeriodsFix);
			if (mCUPeriodsVar != null)
				DisposeObject(mCUPeriodsVar);
			// Cached base lists are released through delVec, which takes each field by reference.
			VarCom10.NetHelpers.delVec(ref mAmountCostCentreBases);
			VarCom10.NetHelpers.delVec(ref mAmountCostTypeBases);
			VarCom10.NetHelpers.delVec(ref mAmountCostUnitShorts);

			DisposeObject(mShadowBo);
			if (mCostingSetup != null)
				DisposeObject(mCostingSetup);

			DisposeObject(mPlanVariants);

			// Analysis code lists are cleared through DeleteCodes before the relation list is
			// released.
			DeleteCodes();

			VarCom10.NetHelpers.delVec<FrameworkWrapper.CodeCategoryRelation>(ref mAnalysisCodesForAccountingRelations);

			DisposeObject(mStateHelper);
		}

		// DisposeObject ---------------------------------------------------------------

		private static void DisposeObject(object item)
		{
			// Anything that does not implement IDisposable, including null, is skipped without
			// error.
			IDisposable disposable = item as IDisposable;
			if (disposable != null)
				disposable.Dispose();
		}

		// GetTranslator ---------------------------------------------------------------

		public override TVTranslator GetTranslator()
		{
			return mFrame.DetailTranslator;
		}

		// AfterSaveImpl ---------------------------------------------------------------

		public void AfterSaveImpl()
		{
			// After a save made on the TabSheetErmittlung page with the cost type sub-page open,
			// the VCheckBoxAlleKOA box is forced on; it is left alone if it is already checked.
			if (mFrame.PageControl1.ActivePage == mFrame.TabSheetErmittlung && mFrame.PageControl3.ActivePage == mFrame.TabSheetCT)
			{
				if (!mFrame.VCheckBoxAlleKOA.Checked)
				{
					mFrame.VCheckBoxAlleKOA.Checked = true;
				}
			}
		}

		#region Start ( Show Saved Datas )

		/*############################ ********** Start *********** ########################*/

		// RetrieveData ----------------------------------------------------------------

		public override void RetrieveData()
		{
			string oidCompany;
			int i;
			AnalysisCodePreset preset;

			oidCompany = null;
			
			string tempOID = null;
			LocalizedString s = null;
			tempOID = null;
			preset = null;

			// With no pending change, the method returns at once: the shadow object keeps its
			// earlier values and the data source is not updated.
			if (!mChanged)
				return;

			oidCompany = mDocumentController.GetCurrentCompany().ObjectID;
			mShadowBo.CostingQuantityShort.OidCompany = oidCompany;
			mShadowBo.CostingQuantityShort.Code = mFrame.CodeEdit.Text;
			
			// The description text is wrapped in a LocalizedString, and a new LocalizedString
			// built from it is stored.
			s = new LocalizedString();
			s.SetString(mFrame.DescriptionEdit.Text);
			mShadowBo.CostingQuantityShort.Description =  new LocalizedString(s);
			
			mShadowBo.Notes = mFrame.NotesMemo.Text;
			mShadowBo.CostingQuantityShort.IsFormulaResult = mFrame.FormulaResultVCheckBox.Checked;
			mShadowBo.CostingQuantityShort.Type = mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex);

			// Index 0 of the quantity unit box counts as "no unit", as in QUChange, and is stored
			// as an empty oid.
			if (mFrame.QUComboBox.SelectedIndex > 0)
			{
				int i1 = mFrame.QUComboBox.SelectedIndex;
				mShadowBo.CostingQuantityShort.OidQuantityUnit = mBaseQuantityUnits.GetObject(ref i1).ObjectID;
			}
			else
			{
				mShadowBo.CostingQuantityShort.OidQuantityUnit = "";
			}
			
			mShadowBo.CostingQuantityShort.ValidFrom = this.mFrame.FromDateField.GetDate();
			mShadowBo.CostingQuantityShort.ValidTo = this.mFrame.ToDateField.GetDate();

			tempOID = "";
			// Index 0 is the blank entry added in the constructor, so only a real entry is looked
			// up by its place in the distributor list.
			if (mFrame.BPDComboBox.SelectedIndex > 0)
			{
				tempOID = mBudgetPeriodsDistributors.Values[mFrame.BPDComboBox.SelectedIndex - 1].ObjectID;
			}

			// The area type selected by index is read once and reused for the plan variant check
			// below.
			CostingAreaTypeEnum selAreaType = mAreaTypes.GetEnum(mFrame.AreaTypeComboBox.SelectedIndex);
			mShadowBo.DistributionKey.AreaType = selAreaType;

			// A plan variant only applies to the plan area type and only when one is selected
			// (index above -1); otherwise the oid is cleared to an empty string.
			if(selAreaType == CostingAreaTypeEnum.Plan && mFrame.VComboBoxPlanVariantsDK.SelectedIndex > -1)
			{
				int i2 = mFrame.VComboBoxPlanVariantsDK.SelectedIndex;
				mShadowBo.DistributionKey.OidPlanVariant = mPlanVariants.GetObject(ref i2).ObjectID;
			}
			else
			{
				mShadowBo.DistributionKey.OidPlanVariant = "";
			}

			// The season curve oid is the distributor oid chosen above, or an empty string when
			// the blank entry or nothing is selected.
			mShadowBo.DistributionKey.OidSeasonCurve = tempOID;
			// Index 0 is "Period Average" and sets the average flag; "Year Total" (index 1) or no
			// selection (-1) clears it.
			if(mFrame.AverageComboBox.SelectedIndex == 0)
			{
				mShadowBo.DistributionKey.IsAverageValue = true;
			}
			else
			{
				mShadowBo.DistributionKey.IsAverageValue = false;
			}
			
			mShadowBo.DistributionKey.CostCentreQuantitySum = mFrame.DistributeValueNumberField.GetDecimal();
			mShadowBo.DistributionKey.CostUnitQuantitySum = mFrame.CUDistributeValueNumberField.GetDecimal();

			// A key with no costing year oid yet is treated as new and is built through
			// MakeNewDistributionKey before the amount settings are written.
			if(string.IsNullOrEmpty(mShadowBo.DistributionKey.OidCostingYear))
			{
				MakeNewDistributionKey();
			}

			// Only the amount type writes the "all" flags, the direct-cost flag and the group
			// oids; for other types these amount values are not written here.
			if(mShadowBo.CostingQuantityShort.Type == CostingQuantityTypeEnum.cTAmount)
			{
				mShadowBo.DistributionKey.HasAmount = true;
				mShadowBo.DistributionKey.Amount.AllCostCentres = mFrame.VCheckBoxAlleKST.Checked;
				mShadowBo.DistributionKey.Amount.AllCostUnits = mFrame.VCheckBoxAlleKTR.Checked;
				mShadowBo.DistributionKey.Amount.AllCostTypes = mFrame.VCheckBoxAlleKOA.Checked;
				mShadowBo.DistributionKey.Amount.HasDirectCosts = mFrame.VCheckBoxMitEK.Checked;

				tempOID = null;
				if(mCostTypeGroup!= null)
				{
					tempOID = mCostTypeGroup.ObjectID;
				}
				else
				{
					tempOID = "";
				}

				mShadowBo.DistributionKey.Amount.OidCostTypeGroup = tempOID;
				
				if(mCostCentreGroup!= null)
				{
					tempOID = mCostCentreGroup.ObjectID;
				}
				else
				{
					tempOID = "";
				}

				mShadowBo.DistributionKey.Amount.OidCostCentreGroup = tempOID;

				if(mCostUnitGroup!= null)
				{
					tempOID = mCostUnitGroup.ObjectID;
				}
				else
				{
					tempOID = "";
				}

				mShadowBo.DistributionKey.Amount.OidCostUnitGroup = tempOID;
			}

			mShadowBo.CostingQuantityShort.IsCarryOver = mFrame.VCheckBoxCarryOver.Checked;

			mShadowBo.CostingQuantityShort.IsMultipleAllocCT = mFrame.IsMultipleAllocCTVCheckBox.Checked;

			// The "quantity in cost type row" flag is kept only for the cTQuantityInCT type; for
			// every other type it is stored as false, even if the hidden check box is still
			// ticked.
			if (mFrame.TypeComboBox.SelectedIndex == mTypesNotEmpty.GetIndex(CostingQuantityTypeEnum.cTQuantityInCT))
				mShadowBo.CostingQuantityShort.IsQuantityInCTRow = mFrame.IsQuantityInCTRowVCheckBox.Checked;
			else
				mShadowBo.CostingQuantityShort.IsQuantityInCTRow = false;

			// The analysis codes are copied into a new list, so the shadow object does not share
			// the panel's list.
			mShadowBo.AnalysisCodes = new List<string>(mFrame.AnalysisFilterPanel1.GetAnalysisCodesStringList());

			#region Flush Analysis Codes For Accounting
			// Any open in-place editor is closed first, so a cell still being edited is committed
			// before its value is read.
			mFrame.AnalysisCodesForAccountingGrid.HideInplaceEdit();
			mFrame.AnalysisCodesForAccountingGrid.EditorMode = false;
			mShadowBo.AnalysisCodePresets = new List<AnalysisCodePreset>();
			// One preset per row, in grid row order: column 1 holds the preset text and column 2
			// the activation flag. For example, three tables give three presets read from rows 0
			// to 2.
			for (i = 0; i < mAnalysisCodesForAccountingTables.Count; i++)
			{
				preset = new AnalysisCodePreset();
				preset.Preset = mFrame.AnalysisCodesForAccountingGrid.GetCellValueAsString(1, i);
				preset.IsActivated = mFrame.AnalysisCodesForAccountingGrid.GetCellValueAsBool(2, i);
				mShadowBo.AnalysisCodePresets.Add(preset);
			}
            
			#endregion

			// The filled shadow object becomes the data source's selected object; nothing is saved
			// at this point.
			mDataSource.SetSelectedBo(mShadowBo);
		}

		// GetId -----------------------------------------------------------------------

		public override string GetId() 
		{
		  return STATE_ID;
		}

		// GetCurrentBo ----------------------------------------------------------------

		public CostingQuantity GetCurrentBo()
		{
			// The object held by the base state, as opposed to the edited shadow copy returned by
			// GetShadowBo.
			return mBo;
		}

		// GetShadowBo -----------------------------------------------------------------

		public CostingQuantity GetShadowBo()
		{
			return mShadowBo;
		}

		#endregion

		#region Translation

		// TranslationStarted ----------------------------------------------------------

		public override void TranslationStarted()
		{
			// save, CB could be cleared in translation
			int index = mFrame.AverageComboBox.SelectedIndex;
			// The items are rebuilt from the registered string lists, so after a language change
			// the box shows translated text at the same positions.
			mFrame.AverageComboBox.Items.Clear();
			mFrame.AverageComboBox.Items.AddRange(mAverageCBItems.Strings.ToArray());
			mFrame.AverageComboBox.SelectedIndex = index;

			// save, CB could be cleared in translation
			index = mFrame.TypeComboBox.SelectedIndex;
			mFrame.TypeComboBox.Items.Clear();
			mFrame.TypeComboBox.Items.AddRange(mTypesNotEmpty.Strings.ToArray());
			mFrame.TypeComboBox.SelectedIndex = index;

			// The area type box follows the same pattern: keep the index, refill and restore it.
			index = mFrame.AreaTypeComboBox.SelectedIndex;
			mFrame.AreaTypeComboBox.Items.Clear();
			mFrame.AreaTypeComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
			mFrame.AreaTypeComboBox.SelectedIndex = index;
		}

        #endregion

		#region Navigation

		// NextState -------------------------------------------------------------------

		public override void NextState(int nstate)
		{
			// Entering the protocol state blocks later initialization; for every target, edit mode
			// is switched off before the base state moves on.
			if (nstate == StateNavigation.PROTOCOL_STATE)
				mCanInitialize = false;

			mController.IsEdit = false;
			base.NextState(nstate);
		}

		#endregion

		#region Setters

		// Setter ----------------------------------------------------------------------

		public void SetCostingYear()
		{
			VException result = null;

			// In drill-down mode the costing years and plan variants are left untouched.
			if (!mController.IsDrillDown)
			{
				bool set = false;
				try
				{
					// The year list is rebuilt only when CheckCompany accepts the current company;
					// set records this so the plan variant selection can be reset below.
					if (mStateHelper.CheckCompany(mDocumentController.GetCurrentCompany()))
					{
						mStateHelper.SetCompanyShort(mDocumentController.GetCurrentCompany());
						mCostingYears = new CostingYearStringList(mDocumentController.GetCurrentCompany(), false);
						set = true;
					}
				}
				catch (VException ie)
				{
					result = ie;
					IGFTrace.Instance.TraceError("Error: " + result.ToString());
				}


				// The old selection is kept across the refill, and a missing selection (-1)
				// becomes the first year (0).
				int currentIndex = mFrame.CostingYearComboBox.SelectedIndex;
				if (currentIndex < 0)
					currentIndex = 0;

				mFrame.CostingYearComboBox.Items.Clear();
				mFrame.CostingYearComboBox.Items.AddRange(mCostingYears.Strings.ToArray());
				mFrame.CostingYearComboBox.SelectedIndex = currentIndex;

				// Only on the controller's first pass does the selection jump to the costing year
				// that contains the current date; the flag is cleared first, so this happens only
				// once.
				if (mController.FirstTime)
				{
					mController.FirstTime = false;

					try
					{
						CostingYear costingYearIncludingCurrentDate = CostingYear.GetCurrentCostingYear(mController.GetCurrentCompany().ObjectID);
						mFrame.CostingYearComboBox.SelectedIndex = mCostingYears.GetIndex(costingYearIncludingCurrentDate);
					}
					catch (VException ie)
					{
						result = ie;
						IGFTrace.Instance.TraceError("Error: " + result.ToString());
						GeneralExceptionHandler(result);
					}
				}

				// The plan variants are those of the selected costing year.
				int yearIndex = mFrame.CostingYearComboBox.SelectedIndex;
				// If no year object is found at the selected index, an empty CostingYear is used,
				// so the plan variant list can still be built.
				BasicCostingWrapper.CostingYear cYear = mCostingYears.GetObject(ref yearIndex) ?? new BasicCostingWrapper.CostingYear();
				mPlanVariants = new PlanVariantStringList(mController.GetCurrentCompany(), cYear);
				mFrame.VComboBoxPlanVariantsDK.VItems = mPlanVariants;
				// The first plan variant is selected when the list has entries and either the
				// years were reloaded or no variant is selected. For example, with set false and
				// variant 2 selected, variant 2 stays selected.
				if (mPlanVariants.Count > 0)
					if (set || (mFrame.VComboBoxPlanVariantsDK.SelectedIndex == -1))
						mFrame.VComboBoxPlanVariantsDK.SelectedIndex = 0;
			}
		}

		#endregion

		#region Grid Events

		// DataChange ------------------------------------------------------------------

		public void DataChange()
		{
			// Any grid data change only marks the state as savable.
			EnableSave();
		}

		// QUChange --------------------------------------------------------------------

		public void QUChange()
		{
			// For index 0 (no unit) or -1, the decimal places field is cleared and mDecimalPlaces
			// keeps its old value. Otherwise the unit's decimal places are shown and read back
			// from the field, so mDecimalPlaces matches what the field holds.
			int index = mFrame.QUComboBox.SelectedIndex;
			if (index <= 0)
			{
				mFrame.DecPlacesNumberField.Text = "";
			}
			else
			{
				mFrame.DecPlacesNumberField.SetInt(mBaseQuantityUnits.GetObject(ref index).DecimalPlaces);
				mDecimalPlaces = mFrame.DecPlacesNumberField.GetInt();
			}
		}

		#endregion

    }
}
