/*
 * Binds one Activity quantity booking to the fields of a detail frame and back. Initialize clears
 * the frame, takes the selected Activity from the data source, builds the plan-variant list for
 * the company's costing year, and then either sets defaults for a new booking or copies the
 * booking into the frame through FillData. RetrieveData validates the frame and writes it back
 * into the Activity, throwing VException with texts from mStrings on the first failed check. The
 * Select methods open lookup dialogs and keep the chosen cost centres and cost unit in fields,
 * which RetrieveData turns into object IDs. Dispose detaches the state from the frame and releases
 * the held lists and objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using FrameworkWrapper;
using BasicCostingWrapper;
using CostingStringLists;

namespace VCostingQuantity
{
	/// <summary>
	/// Detail state for editing a quantity activity.
	/// </summary>
	public class CostingQuantityActivityDetailState : VarCom10.VNewDetailState<BasicCostingWrapper.Activity, VarCom10.EmptyData>
	{
        /// <summary>
        /// GetId returns this value. It is a public static field that is not readonly, so it can be
        /// reassigned from outside the class.
        /// </summary>
        public static string STATE_ID = "CostingQuantityActivityDetailState";

        // Fields
		private TVCostingQuantityActivityDetailFrame mFrame;
        /// <summary>
        /// Supplies the current company for every lookup and dialog, and shows exceptions from
        /// FillPlanTypes.
        /// </summary>
        private CostingQuantityController mController;
        /// <summary>
        /// Created once in the constructor and reused by every SelectCostUnitFrom call.
        /// </summary>
        private CostingEditDialogs.TVTinyCUForm mCUDialog;
        /// <summary>
        /// Shared by SelectCostCentreFrom and SelectCostCentreTo, so its default parameters and
        /// selection belong to whichever of the two calls it last.
        /// </summary>
        private CostingEditDialogs.TVTinyCCForm mCCDialog;
        /// <summary>
        /// The combo items are copied from this list's Strings, so a combo index maps directly to a
        /// list index. GetIndex and GetEnum translate between that index and CostingAreaTypeEnum.
        /// </summary>
        private CostingStringLists.AreaTypeStringList mAreaTypes;
        /// <summary>
        /// Null until FillPlanTypes builds it. FillData indexes into it, so FillPlanTypes must run
        /// first, as Initialize does.
        /// </summary>
        private CostingStringLists.PlanVariantStringList mPlanVariants;
        /// <summary>
        /// Resolved sender cost centre, set by FillData or by the lookup dialog. RetrieveData reads
        /// its ObjectID whenever the panel text is non-empty.
        /// </summary>
        private BasicCostingWrapper.CostCentreBase mCostCentreFrom;
        /// <summary>
        /// Resolved receiver cost centre, set by FillData or SelectCostCentreTo. RetrieveData also
        /// compares it with the sender centre.
        /// </summary>
        private BasicCostingWrapper.CostCentreBase mCostCentreTo;
        /// <summary>
        /// Resolved cost unit, set by FillData or SelectCostUnitFrom.
        /// </summary>
        private BasicCostingWrapper.CostUnitShort mCostUnit;
        private CostingStringLists.ActCostingTypeEnumStringListSmall mActCosting;
        /// <summary>
        /// Message texts are read by index, and the index order comes from InitStrings.
        /// </summary>
        private VarCom10.TTntStringList mStrings;

        // Constructors
		public CostingQuantityActivityDetailState(TVCostingQuantityActivityDetailFrame frame, CostingQuantityController controller, VarCom10.DataSource<BasicCostingWrapper.Activity, VarCom10.EmptyData> __unnamed002): base((VarCom10.VDocumentController) controller, __unnamed002)
		{
			mFrame = frame;
            mController = controller;
			mAreaTypes = null;
            mPlanVariants = null;
            mCostCentreFrom = null;
            mCostCentreTo = null;
            mCostUnit = null;
            mActCosting = null;
			// Becomes true only after every setup step succeeds. Otherwise the finally block
			// disposes the base and the exception still propagates to the caller.
			bool num = false;
			try
			{
                mStrings = new VarCom10.TTntStringList();
                InitStrings();
				mActCosting = new CostingStringLists.ActCostingTypeEnumStringListSmall();
                GetTranslator().Register((VarCom10.VStringList) mActCosting, "ActCostingTypeEnumStringListSmall");
				mAreaTypes = new CostingStringLists.AreaTypeStringList();
                mFrame.CostingAreaVComboBox.Items.Clear();
                // Fills the combo from the list's strings in list order, which keeps combo indices
                // aligned with mAreaTypes.GetEnum and GetIndex.
                mFrame.CostingAreaVComboBox.Items.AddRange((mAreaTypes as VarCom10.TTntStringList).Strings.ToArray());
				mFrame.CostingAreaVComboBox.SelectedIndex = 0;
                GetTranslator().Register((VarCom10.VStringList) mAreaTypes, "AreaTypesStringListActivity");
                base.IsWritingTranslation();
				mCUDialog = new CostingEditDialogs.TVTinyCUForm();
                mCCDialog = new CostingEditDialogs.TVTinyCCForm();
                // Rebuilds the area combo from the now-registered list while keeping index 0
                // selected.
                TranslationStarted();
                num = true;
			}
			finally
			{
				if (!num)
				{
					base.Dispose(true);
				}
			}
			return;
		}

        /// <summary>
        /// The constructor registers its string lists with this translator, so they are tied to the
        /// frame's translator and not to the state.
        /// </summary>
        public override VarCom10.TVTranslator GetTranslator()
		{
			return this.mFrame.DetailTranslator;
		}

        /// <summary>
        /// Copies mBo into the frame controls. While copying it holds a Guard over
        /// mDocumentController. Cost centre, cost unit and plan variant OIDs are looked up as
        /// wrapper objects. An empty OID leaves the field null and the panel text untouched, which
        /// is still empty from InitFields when called through Initialize.
        /// </summary>
        public override void FillData()
		{
			string str;
			string _str;
			VarCom10.Guard guard = null;
			str = null;
			_str = null;
            decimal menge;
            decimal alternetCostRate;
            DateTime date;
            DateTime documentDate;
            bool isQuantityValuation;
            BasicCostingWrapper.PlanVariant planVariant = null;

            VarCom10.Guard guard1 = new VarCom10.Guard(mDocumentController);
			// On success the finally block skips the dispose and the line after the try disposes
			// the guard. On failure the finally block disposes it and the exception propagates.
			// Either way the guard is disposed once.
			bool flag = false;
			try
			{
				guard = guard1;
                menge = mBo.Quantity;
                mFrame.Menge_VNumberField.SetDecimal(menge);

                alternetCostRate = mBo.AlternateCostRate;
                mFrame.AlternateCostRateNumberField.SetDecimal(alternetCostRate);

                mFrame.CostRateNumberField.SetInt(mBo.CostRateNumber);

                date = mBo.TransactionDate;
                mFrame.Date_VDateField.SetDate(date);
                documentDate = mBo.DocumentDate;
                mFrame.DocumentDateField.SetDate(documentDate);
                isQuantityValuation = mBo.IsForValuation;
                mFrame.QuantityValuationVCheckBox.Checked = isQuantityValuation;
                str = null;
                // Cleared before the lookup so that an object left from an earlier booking is not
                // kept when this booking has no sender OID.
                mCostCentreFrom = null;
                str = mBo.OidCostCentreFrom;
                if (!String.IsNullOrEmpty(str))
                {
                    mCostCentreFrom = new BasicCostingWrapper.CostCentreBase(BasicCostingWrapper.CostCentreBase.GetCostCentreBase(str));
                }
                mCostCentreTo = null;
                str = mBo.OidCostCentreTo;
                if (!String.IsNullOrEmpty(str))
                {
                    mCostCentreTo = new BasicCostingWrapper.CostCentreBase(BasicCostingWrapper.CostCentreBase.GetCostCentreBase(str));
                }
                mCostUnit = null;
                str = mBo.OidCostUnit;
                if (!String.IsNullOrEmpty(str))
                {
                    mCostUnit = new BasicCostingWrapper.CostUnitShort(BasicCostingWrapper.CostUnitShort.GetCostUnitShort(str));
                }
                if (mCostCentreFrom != null)
                {
                    mFrame.CCFromVEditPanel.Text = mCostCentreFrom.Code;
                }
                if (mCostCentreTo != null)
                {
                    mFrame.CCToVEditPanel.Text = mCostCentreTo.Code;
                }
                if (mCostUnit != null)
                {
                    mFrame.CostUnitVEditPanel.Text = mCostUnit.Code;
                }
                mFrame.ReferenceNumberVEdit.Text = mBo.ReferenceNumber;
                mFrame.DescriptionVEdit.Text = mBo.Description;
                mFrame.InternalOrderVEdit.Text = mBo.InternalOrder;
                mFrame.OrderNoVEdit.Text = mBo.OrderNumber;
                mFrame.SequenceNoVEdit.Text = mBo.SequenceNumber;
                mFrame.CustomerEditPanel.Text = mBo.Debitor;
                mFrame.ArticleEdit.Text = mBo.Article;
                mFrame.ResourceEdit.Text = mBo.Resource;
                mFrame.WorkstepEdit.Text = mBo.WorkStep;
                // Maps the stored area type back to its combo position through the same list that
                // filled the combo.
                mFrame.CostingAreaVComboBox.SelectedIndex = mAreaTypes.GetIndex(mBo.AreaType);
                _str = mBo.OidPlanVariant;
                // Only a stored plan variant changes the selection. Otherwise the combo stays at
                // index 0 as set by FillPlanTypes.
                if (!String.IsNullOrEmpty(_str))
                {
                    planVariant = new BasicCostingWrapper.PlanVariant(BasicCostingWrapper.PlanVariant.GetPlanVariant(_str));
                    mFrame.PlanVariantVComboBox.SelectedIndex = mPlanVariants.GetIndex(planVariant);
                }
                mFrame.AnalysisFilterPanel1.SetAnalysisCodesStringList(mBo.AnalysisCodes);
                mFrame.EvaluatedVCheckBox.Checked = mBo.IsEvaluated;

                // An evaluated booking locks the quantity valuation checkbox, and an unevaluated
                // one unlocks it.
                if (!mFrame.EvaluatedVCheckBox.Checked)
                {
                    mFrame.QuantityValuationVCheckBox.Enabled = true;
                }
                else
                {
                    mFrame.QuantityValuationVCheckBox.Enabled = false;
                }
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					((System.IDisposable) guard).Dispose();
				}
			}
			((System.IDisposable) guard).Dispose();
			return;
		}

        /// <summary>
        /// Does nothing unless the state is marked changed. Checks run in order and the first
        /// failure throws. Fields assigned before that point, such as Quantity, have already been
        /// written into mBo when a later check fails.
        /// </summary>
        public override void RetrieveData()
		{
            BasicCostingWrapper.PlanVariant planVariant = null;
            if (!this.mChanged)
                return;
            decimal number2 = this.mFrame.Menge_VNumberField.GetDecimal();
            // A quantity of exactly zero is rejected with message 0, and any non-zero value,
            // including a negative one, passes.
            if (number2 == 0M)
            {
                //Menge is required
                throw new BaseWrapper.VException("VCostingQuantity::CostingQuantityActivityDetailState::RetrieveData", mStrings.Strings[0], 0xe0);
            }
            decimal num2 = this.mFrame.Menge_VNumberField.GetDecimal();
            this.mBo.Quantity = num2;
            // Required is set for new bookings in Initialize, so existing bookings may keep an
            // empty reference number.
            if (this.mFrame.ReferenceNumberVEdit.Required && string.IsNullOrEmpty(this.mFrame.ReferenceNumberVEdit.Text))
            {
                //Reference Number / Sequence Number are required
                throw new BaseWrapper.VException("VCostingQuantity::CostingQuantityActivityDetailState::RetrieveData", mStrings.Strings[1], 230);
            }
            this.mBo.ReferenceNumber = this.mFrame.ReferenceNumberVEdit.Text;
            if (this.mFrame.SequenceNoVEdit.Required && string.IsNullOrEmpty(this.mFrame.SequenceNoVEdit.Text))
            {
                //Reference Number / Sequence Number are required
                throw new BaseWrapper.VException("VCostingQuantity::CostingQuantityActivityDetailState::RetrieveData", mStrings.Strings[1], 236);
            }
            this.mBo.SequenceNumber = this.mFrame.SequenceNoVEdit.Text;
            this.mBo.IsForValuation = this.mFrame.QuantityValuationVCheckBox.Checked;
            // The Required flag is checked against the resolved object and the text: text typed
            // but never confirmed through the lookup leaves the object null and fails here, and
            // so does an empty panel.
            if (this.mFrame.CCFromVEditPanel.Required && (mCostCentreFrom == null || string.IsNullOrEmpty(this.mFrame.CCFromVEditPanel.Text)))
            {
                //throw exception depending on fields content
                throw new BaseWrapper.VException("VCostingQuantity::CostingQuantityActivityDetailState::RetrieveData", QuantityValuationExceptionMessage(), 0xf2);
            }
            // Empty text clears the OID. Non-empty text takes the ObjectID of the object resolved
            // by FillData or the lookup dialog.
            if (string.IsNullOrEmpty(this.mFrame.CCFromVEditPanel.Text))
            {
                this.mBo.OidCostCentreFrom = "";
            }
            else
            {
                this.mBo.OidCostCentreFrom = this.mCostCentreFrom.ObjectID;
            }

            // Unlike the sender check, this one looks only at whether the resolved object is null.
            if (this.mFrame.CCToVEditPanel.Required && mCostCentreTo == null)
            {
                //throw exception depending on fields content
                throw new BaseWrapper.VException("VCostingQuantity::CostingQuantityActivityDetailState::RetrieveData", QuantityValuationExceptionMessage(), 0xfc);
            }
            if (string.IsNullOrEmpty(this.mFrame.CCToVEditPanel.Text))
            {
                this.mBo.OidCostCentreTo = "";
            }
            else
            {
                // Compares with mBo.OidCostCentreFrom, which was written just above. The sender
                // must therefore be stored before this comparison, and an empty sender ("") never
                // matches.
                if (this.mFrame.CCToVEditPanel.Required && (this.mBo.OidCostCentreFrom == this.mCostCentreTo.ObjectID))
                {
                    //Receiver Cost Centre is same as Sender Cost Centre
                    throw new BaseWrapper.VException("VCostingQuantity::CostingQuantityActivityDetailState::RetrieveData", mStrings.Strings[7], 0x103);
                }
                this.mBo.OidCostCentreTo = this.mCostCentreTo.ObjectID;
            }

            if (this.mFrame.CostUnitVEditPanel.Required && mCostUnit == null)
            {
                //throw exception depending on fields content
                throw new BaseWrapper.VException("VCostingQuantity::CostingQuantityActivityDetailState::RetrieveData", QuantityValuationExceptionMessage(), 0x109);
            }
            if (string.IsNullOrEmpty(this.mFrame.CostUnitVEditPanel.Text))
            {
                this.mBo.OidCostUnit = "";
            }
            else
            {
                this.mBo.OidCostUnit = this.mCostUnit.ObjectID;
            }
            // Every save that passes the mChanged gate marks the booking as manually edited.
            this.mBo.IsManuallyEdited = true;
            decimal number = this.mFrame.AlternateCostRateNumberField.GetDecimal();
            this.mBo.AlternateCostRate = number;
            this.mBo.CostRateNumber = this.mFrame.CostRateNumberField.GetInt();
            // Both dates are taken from the date fields directly, so an empty date field is not
            // caught here (it gives DateTime.MinValue).
            this.mBo.TransactionDate = this.mFrame.Date_VDateField.GetVDate().ToDateTime();
            this.mBo.DocumentDate = this.mFrame.DocumentDateField.GetVDate().ToDateTime();
            this.mBo.Description = this.mFrame.DescriptionVEdit.Text;
            this.mBo.InternalOrder = this.mFrame.InternalOrderVEdit.Text;
            this.mBo.OrderNumber = this.mFrame.OrderNoVEdit.Text;
            this.mBo.Debitor = this.mFrame.CustomerEditPanel.Text;
            this.mBo.Article = this.mFrame.ArticleEdit.Text;
            this.mBo.Resource = this.mFrame.ResourceEdit.Text;
            this.mBo.WorkStep = this.mFrame.WorkstepEdit.Text;
            // Reads the area type through the same index mapping that filled the combo.
            CostingAreaTypeEnum enum2 = this.mAreaTypes.GetEnum(this.mFrame.CostingAreaVComboBox.SelectedIndex);
            this.mBo.AreaType = enum2;
            // The combo is visible only when AreaComboBoxChange found the Plan area type, so a
            // plan variant is stored only for plan bookings and cleared otherwise.
            if (this.mFrame.PlanVariantVComboBox.Visible)
            {
                int index = this.mFrame.PlanVariantVComboBox.SelectedIndex;
                // GetObject takes the index by reference, so a local copy of SelectedIndex is
                // passed.
                planVariant = this.mPlanVariants.GetObject(ref index);
                this.mBo.OidPlanVariant = planVariant.ObjectID;
            }
            else
            {
                this.mBo.OidPlanVariant = "";
            }
            // Stores a new list, so later edits in the filter panel do not reach the booking
            // through a shared reference.
            this.mBo.AnalysisCodes = new List<string>(this.mFrame.AnalysisFilterPanel1.GetAnalysisCodesStringList());
            this.mBo.IsEvaluated = mFrame.EvaluatedVCheckBox.Checked;
        }
        /// <summary>
        /// Order matters here. InitFields clears the controls and resets the changed flag. mBo must
        /// be fetched before FillPlanTypes, which reads its TransactionDate. FillPlanTypes must run
        /// before FillData, which indexes mPlanVariants.
        /// </summary>
        public override void Initialize()
        {
            //fill state fields
            InitFields();
            //get the BO
            this.mBo = this.mDataSource.GetSelected();
            //pass BO to viewController
            this.mDocumentController.SetBoInterface(this.mBo);

            // Limits the analysis codes offered to the current company and the ACTIVITY category.
            mFrame.AnalysisFilterPanel1.SetCompanyShort(mController.GetCurrentCompany());
            mFrame.AnalysisFilterPanel1.SetAnalysisCodeCategory(AnalysisCodeCategoryEnum.ACTIVITY);

			this.FillPlanTypes();

            // A new booking makes the reference and sequence numbers required, which RetrieveData
            // enforces. It stamps both dates with the current time and takes the ActCostingType at
            // index 1 of the small enum list.
            if (this.mBo.IsNew())
            {
                mFrame.ReferenceNumberVEdit.Required = true;
                mFrame.SequenceNoVEdit.Required = true;
                this.mFrame.Date_VDateField.SetDate(new BaseWrapper.VDate());
                this.mFrame.DocumentDateField.SetDate(new BaseWrapper.VDate());
                BasicCostingWrapper.ActCostingTypeEnum @enum = this.mActCosting.GetEnum(1);
                this.mBo.TransactionDate = DateTime.Now;
                this.mBo.DocumentDate = DateTime.Now;
                this.mBo.ImportApplication = "";
                this.mBo.IsEvaluated = false;
                this.mBo.ActCostingType = @enum;
            }
            else
            {
                this.FillData();
            }
            // Only a new booking may have its transaction date edited.
            this.mFrame.Date_VDateField.ReadOnly = !this.mBo.IsNew();
            // The required cost centre and cost unit marks follow the booking just shown.
            this.mFrame.SetRequiredQuantityValuation();
            // Runs after the area combo holds its final value, so plan-variant visibility matches
            // the loaded area type.
            this.AreaComboBoxChange();
            // Refreshes the document actions for the loaded or new booking.
            this.mDocumentController.UpdateActions();
        }

        /// <summary>
        /// Empties the text and number controls, selects the first area, and clears the changed
        /// flag so the state starts unmodified.
        /// </summary>
        public void InitFields()
        {
            this.mFrame.Date_VDateField.Text = "";
            mFrame.DocumentDateField.Text = "";
            this.mFrame.Menge_VNumberField.Text = "";
            this.mFrame.ReferenceNumberVEdit.Text = "";
            this.mFrame.SequenceNoVEdit.Text = "";
            this.mFrame.DescriptionVEdit.Text = "";
            this.mFrame.CCFromVEditPanel.Text = "";
            this.mFrame.CCToVEditPanel.Text = "";
            this.mFrame.CostUnitVEditPanel.Text = "";
            this.mFrame.QuantityValuationVCheckBox.Checked = false;
            this.mFrame.InternalOrderVEdit.Text = "";
            this.mFrame.OrderNoVEdit.Text = "";
            this.mFrame.ArticleEdit.Text = "";
            this.mFrame.ResourceEdit.Text = "";
            this.mFrame.WorkstepEdit.Text = "";
            this.mFrame.CostingAreaVComboBox.SelectedIndex = 0;
            this.mFrame.CustomerEditPanel.Text = "";
            this.mFrame.AlternateCostRateNumberField.Text = "";
            this.mFrame.CostRateNumberField.Text = "";
            this.SetChanged(false);
        }

        public override string GetId()
        {
            return STATE_ID;
        }

        /// <summary>
        /// The outer test skips the dialog when the panel was edited down to empty text. For
        /// example, if the user deletes the code, nothing opens and mCostUnit is kept, but
        /// RetrieveData then stores an empty OID because the text is empty. Otherwise the dialog
        /// opens when forced or when the text was edited.
        /// </summary>
        public void SelectCostUnitFrom(bool showForced)
        {
            System.Windows.Forms.DialogResult result;

            BaseWrapper.VException e = null;
            if (!String.IsNullOrEmpty(this.mFrame.CostUnitVEditPanel.Text) || !this.mFrame.CostUnitVEditPanel.IsChanged())
            {
                if ((showForced || (this.mFrame.CostUnitVEditPanel.IsChanged())))
                {
                    // Pre-fills the dialog with the typed text and limits it to the current
                    // company.
                    this.mCUDialog.DefaultParameter(this.mFrame.CostUnitVEditPanel.Text, this.mController.GetCurrentCompany().ObjectID);
                    // Preset to Cancel so that a VException from the dialog, handled by
                    // LoadExceptionHandler, is treated as no selection.
                    result = DialogResult.Cancel;
                    try
                    {
                        result = this.mCUDialog.ShowForm(showForced);
                    }
                    catch (BaseWrapper.VException exception)
                    {
                        e = exception;
                        this.LoadExceptionHandler(e);
                    }
                    if (result == DialogResult.OK)
                    {
                        // On OK the selection is wrapped in a new CostUnitShort that replaces
                        // mCostUnit, and its code is written into the panel.
                        this.EnableSave();
                        this.mCostUnit = new BasicCostingWrapper.CostUnitShort(this.mCUDialog.GetSelectedCU());
                        this.EnableSave();
                        this.mFrame.CostUnitVEditPanel.Text = this.mCostUnit.Code;
                    }
                }
            }
            return;

        }

        /// <summary>
        /// Uses the same gate as SelectCostUnitFrom, with the shared cost-centre dialog. Document
        /// actions are refreshed after the dialog whatever its result.
        /// </summary>
        public void SelectCostCentreTo(bool showForced)
		{
			System.Windows.Forms.DialogResult result;
			
			BaseWrapper.VException e = null;
			if (!String.IsNullOrEmpty(this.mFrame.CCToVEditPanel.Text) || !this.mFrame.CCToVEditPanel.IsChanged())
			{
				if ((showForced || (this.mFrame.CCToVEditPanel.IsChanged())))
				{
                    this.mCCDialog.DefaultParameter(this.mFrame.CCToVEditPanel.Text, this.mController.GetCurrentCompany().ObjectID);
					result = DialogResult.Cancel;
					try
					{
                        result = this.mCCDialog.ShowForm(showForced);
					}
					catch (BaseWrapper.VException exception)
					{
						e = exception;
						this.LoadExceptionHandler(e);
					}

					if (result == DialogResult.OK)
					{

                        this.EnableSave();
                        // The selection replaces mCostCentreTo, which RetrieveData later checks
                        // against the sender centre.
                        this.mCostCentreTo = new BasicCostingWrapper.CostCentreBase(this.mCCDialog.GetSelectedCC());
                        if (mCostCentreTo != null)
                        {
                            this.mFrame.CCToVEditPanel.Text = this.mCostCentreTo.Code;
                            this.EnableSave();
                        }
					}
					this.mDocumentController.UpdateActions();
				}
			}
			return;

		}

        /// <summary>
        /// Uses the same gate and dialog as SelectCostCentreTo but fills the sender side. Document
        /// actions are refreshed after every dialog.
        /// </summary>
        public void SelectCostCentreFrom(bool showForced)
        {
            System.Windows.Forms.DialogResult result;
            BaseWrapper.VException e = null;
            if (!String.IsNullOrEmpty(this.mFrame.CCFromVEditPanel.Text) || !this.mFrame.CCFromVEditPanel.IsChanged())
            {
                if ((showForced || (this.mFrame.CCFromVEditPanel.IsChanged())))
                {
                    this.mCCDialog.DefaultParameter(this.mFrame.CCFromVEditPanel.Text, this.mController.GetCurrentCompany().ObjectID);
                    result = DialogResult.Cancel;
                    try
                    {
                        result = this.mCCDialog.ShowForm(showForced);
                    }
                    catch (BaseWrapper.VException exception)
                    {
                        e = exception;
                        this.LoadExceptionHandler(e);
                    }
                    if (result == DialogResult.OK)
                    {
                        this.EnableSave();
                        this.mCostCentreFrom = new BasicCostingWrapper.CostCentreBase(this.mCCDialog.GetSelectedCC());
                        this.mFrame.CCFromVEditPanel.Text = this.mCostCentreFrom.Code;
                    }
                    this.mDocumentController.UpdateActions();
                }
            }
            return;

        }

        /// <summary>
        /// Finds the costing year that contains mBo.TransactionDate for the current company and
        /// rebuilds the plan-variant list and combo for it. If the year lookup throws, the
        /// exception is shown and the method returns, leaving mPlanVariants and the combo as they
        /// were, which may still be null.
        /// </summary>
        public void FillPlanTypes()
        {
            BasicCostingWrapper.CostingYear year = null;
            BaseWrapper.VException e = null;
            year = null;
            try
            {
                DateTime transactionDate = this.mBo.TransactionDate;
                year = new BasicCostingWrapper.CostingYear(BasicCostingWrapper.CostingYear.GetCostingYearForDate(this.mController.GetCurrentCompany().ObjectID, transactionDate));
            }
            catch (BaseWrapper.VException exception)
            {
                e = exception;
                this.mController.ShowException(e);
                return;
            }
            // The previous list is disposed before being replaced.
            if (this.mPlanVariants != null)
            {
                System.IDisposable disposable = this.mPlanVariants;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            this.mPlanVariants = new CostingStringLists.PlanVariantStringList(this.mController.GetCurrentCompany(), year);
            this.mFrame.PlanVariantVComboBox.Items.Clear();
            this.mFrame.PlanVariantVComboBox.Items.AddRange((mPlanVariants as VarCom10.TTntStringList).Strings.ToArray());
            // Selects the first variant. In Windows Forms this requires the list to hold at least
            // one entry, because setting index 0 on an empty ComboBox throws
            // ArgumentOutOfRangeException.
            this.mFrame.PlanVariantVComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the plan-variant combo and its label only for the Plan area type. RetrieveData
        /// uses this visibility to decide whether to store a plan variant.
        /// </summary>
        public void AreaComboBoxChange()
        {
            this.mFrame.PlanVariantVComboBox.Visible = mAreaTypes.GetEnum(this.mFrame.CostingAreaVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan;
            this.mFrame.PlanVariantVLabel.Visible = this.mFrame.PlanVariantVComboBox.Visible;
        }

        /// <summary>
        /// The switch flag forces the dialog open. Without it, the dialog opens only when the panel
        /// was edited, holds text, and the state is marked changed. Only the chosen customer's code
        /// goes into the panel, and RetrieveData copies that text into Debitor.
        /// </summary>
        public void SelectCustomer(bool @switch)
        {
            BasicCostingWrapper.KoreCustomerFilter f = null;
            CostingDialogs.TVSelectCustomerForm selectCustomerForm = null;
            f = null;
            BasicCostingWrapper.KoreCustomerShort customer = null;
            if (!this.mFrame.CustomerEditPanel.IsChanged() && !@switch)
            {
            }
            else
            {
                if (!@switch && string.IsNullOrEmpty(this.mFrame.CustomerEditPanel.Text))
                {
                    return;
                }
                if (!@switch && !this.mChanged)
                {
                    return;
                }
                selectCustomerForm = new CostingDialogs.TVSelectCustomerForm();
                DialogResult result = DialogResult.Cancel;
                f = new BasicCostingWrapper.KoreCustomerFilter();
                f.OidFirma = this.mController.GetCurrentCompany().ObjectID;
                // An empty FromCode places no lower bound on the codes listed.
                f.FromCode = "";
                try
                {
                    // Exceptions from the dialog are swallowed and result stays Cancel, so the
                    // panel keeps its text.
                    result = selectCustomerForm.ShowForm(f, this.mController.GetCurrentCompany(), @switch, null);
                }
                catch (BaseWrapper.VException)
                {
                }
                if (result == DialogResult.OK)
                {
                    customer = null;
                    customer = selectCustomerForm.GetSelectedCustomer();
                    this.mFrame.CustomerEditPanel.Text = customer.Code;
                    this.EnableSave();
                }
                // The form is created on every call and disposed here after the result is read.
                System.IDisposable disposable = selectCustomerForm;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Re-fills the area combo from mAreaTypes, whose strings the translator may have changed,
        /// and restores the selected index so the chosen area type survives a language change.
        /// </summary>
        public override void TranslationStarted()
        {
            int index = this.mFrame.CostingAreaVComboBox.SelectedIndex;
            this.mFrame.CostingAreaVComboBox.Items.Clear();
            this.mFrame.CostingAreaVComboBox.Items.AddRange((mAreaTypes as VarCom10.TTntStringList).Strings.ToArray());
            this.mFrame.CostingAreaVComboBox.SelectedIndex = index;
        }
        /// <summary>
        /// The order of these messages fixes their indices. Index 0 is quantity, 1 is reference or
        /// sequence, 2 to 6 are chosen by QuantityValuationExceptionMessage, and 7 is used when the
        /// sender and receiver are the same.
        /// </summary>
        private void InitStrings()
        {
            mStrings.Add("Quantity is required.");
            mStrings.Add("Reference Number or Sequence Number is required.");
            mStrings.Add("Two out of Sender Cost Centre, Receiver Cost Centre and Cost Unit are required.");
            mStrings.Add("Sender Cost Centre or Receiver Cost Centre is required.");
            mStrings.Add("Sender Cost Centre or Cost Unit is required.");
            mStrings.Add("Receiver Cost Centre or Cost Unit is required.");
            mStrings.Add("One out of Sender Cost Centre, Receiver Cost Centre and Cost Unit is required.");
            mStrings.Add("Receiver Cost Centre is same as Sender Cost Centre.");
        }

        /// <summary>
        /// When valuation is checked, a field counts as missing only if it is required and its text
        /// is empty. The method picks the all-three message first and then the pairs in the order
        /// sender+receiver, sender+unit, receiver+unit. For example, sender and unit missing with
        /// receiver filled gives index 4. A single missing field, or a required panel with text but
        /// no resolved object, matches no case and returns "Unknown exception.". When valuation is
        /// unchecked, it always returns index 6.
        /// </summary>
        private string QuantityValuationExceptionMessage()
        {
            string message = null;
            message = "Unknown exception.";
            if (this.mFrame.QuantityValuationVCheckBox.Checked)
            {
                //two of three fields required
                bool costCentreFromNull = this.mFrame.CCFromVEditPanel.Required && String.IsNullOrEmpty(this.mFrame.CCFromVEditPanel.Text);
                bool costCentreToNull = this.mFrame.CCToVEditPanel.Required && String.IsNullOrEmpty(this.mFrame.CCToVEditPanel.Text);
                bool costUnitNull = this.mFrame.CostUnitVEditPanel.Required && String.IsNullOrEmpty(this.mFrame.CostUnitVEditPanel.Text);
                if (costCentreFromNull && costCentreToNull && costUnitNull)
                {
                    message = mStrings.Strings[2];
                }
                else if (costCentreFromNull && costCentreToNull)
                {
                    message = mStrings.Strings[3];
                }
                else if (costCentreFromNull && costUnitNull)
                {
                    message = mStrings.Strings[4];
                }
                else if (costCentreToNull && costUnitNull)
                {
                    message = mStrings.Strings[5];
                }
            }
            else
            {
                message = mStrings.Strings[6];
            }
            return message;
        }

        // Methods
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing, the base class is disposed in a finally block, so it runs even if
            // releasing the members throws.
            if (disposing)
            {
                try
                {
                    this.DisposeMembers();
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

            return;
        }
        /// <summary>
        /// Detaches this state from the frame before releasing the action-costing list, the message
        /// strings and the resolved cost centre and cost unit objects.
        /// </summary>
        private void DisposeMembers()
        {
            this.mFrame.SetState(null);

            this.IsWritingTranslation();

            if (this.mActCosting != null)
            {
                System.IDisposable actCostingDispose = this.mActCosting;
                if (actCostingDispose != null)
                {
                    actCostingDispose.Dispose();
                }
            }

            if (this.mStrings != null)
            {
                System.IDisposable stringDispose = this.mStrings;
                if (stringDispose != null)
                {
                    stringDispose.Dispose();
                }
            }

            if (this.mCostCentreFrom != null)
            {
                System.IDisposable costCentreDispose = this.mCostCentreFrom;
                if (costCentreDispose != null)
                {
                    costCentreDispose.Dispose();
                }
            }

            if (this.mCostCentreTo != null)
            {
                System.IDisposable costCentreDispose = this.mCostCentreTo;
                if (costCentreDispose != null)
                {
                    costCentreDispose.Dispose();
                }
            }

            if (this.mCostUnit != null)
            {
                System.IDisposable costUnitDispose = this.mCostUnit;
                if (costUnitDispose != null)
                {
                    costUnitDispose.Dispose();
                }
            }
        }
    }
 }
