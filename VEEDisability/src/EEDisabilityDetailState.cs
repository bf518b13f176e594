/*
 * Drives the detail form for an employee's disability record, moving data between the frame's
 * controls and the record's root and history parts. The constructor fills the three combo boxes
 * from the controller's enum string lists and registers the form's own strings with the frame's
 * translator. FillData must run before RetrieveData, because it builds mRoot and mHistory, which
 * RetrieveData later writes the controls back into. The employee can come from the entry workflow,
 * from the stored record or from SearchEmployee, and each of these sets mEmployeeShort before
 * FillEmployee reads it. Initialize binds the shared frame to this state, and ReleaseMembers
 * unbinds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FrameworkStringLists;
using FrameworkWrapper;
using PComponents;
using PersonnelBosEEWrapper;
using PersonnelGlobalWrapper;
using PersonnelGui;
using PersonnelStringLists;
using PersonnelWrapper;

namespace VEEDisability
{
    ///<summary>
    /// Detail Maske der EEDisability Anwendung
    ///</summary>
    ///<para> Dies ist ein generiertes Dokument für das Projekt: PersonnelEE</para>
    ///<para> Erstellungszeit: 14.01.2013 11:27:45</para>
    public class EEDisabilityDetailState : VPWfDetailState<EEDisability, VarCom10.EmptyData>
    {
        protected EEDisabilityController mController;
        private TVEEDisabilityDetailFrame mFrame;
        private CurrencyStringList mCurrencyStringList;
        private StateType mListType;
        private DisabilityRoot mRoot;
        /// <summary>
        /// History part of the record: rebuilt by FillData and EmployeeCopyAssignments, replaced by
        /// FillEmployeeValues for a new record, and written back by RetrieveData.
        /// </summary>
        private DisabilityTP mHistory;
        private VarCom10.TTntStringList mStringList;
        /// <summary>
        /// Copy of mBo taken at the end of each RetrieveData; when mBo.Exc is set, RetrieveData
        /// first restores mBo from it.
        /// </summary>
        private EEDisability mShadowBo;
        /// <summary>
        /// Employee the record belongs to; FillEmployee reads it, so one of FillData, ClearEmployee
        /// or SearchEmployee must set it first.
        /// </summary>
        private EmployeeShort mEmployeeShort;

        ///<summary>
        /// Ausstiegspunkt für den Action Provider.
        ///</summary>
        public static string STATE_ID = "EEDisabilityDetailState";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public EEDisabilityDetailState(TVEEDisabilityDetailFrame frame,
                                       EEDisabilityController controller,
                                       VarCom10.DataSource<EEDisability, VarCom10.EmptyData> dataSource)
            : base(controller, dataSource)
        {
            mController = controller;
            mFrame = frame;

            // If filling the combos or building the string list throws, base.Dispose(true)
            // releases what the base constructor set up before the exception is rethrown;
            // ReleaseMembers is not run, since the frame is not yet bound.
            try
            {

                mFrame.PersonGroupDisabilityVComboBox.Items.Clear();
                mFrame.PersonGroupDisabilityVComboBox.Items.AddRange(mController.GetPersonGroupDisabilityEnumStringList().Strings.ToArray());

                mFrame.IssueOfficeOfProofVComboBox.Items.Clear();
                mFrame.IssueOfficeOfProofVComboBox.Items.AddRange(mController.GetOfficeEnumStringList().Strings.ToArray());
                
                mFrame.WorkingTimeVComboBox.Items.Clear();
                mFrame.WorkingTimeVComboBox.Items.AddRange(mController.GetWorkingTimeEnumStringList().Strings.ToArray());
                // The order of these entries matters: FillEmployee reads index 4, the fifth entry,
                // as the journalized-until label.
                mStringList = new VarCom10.TTntStringList();
                mStringList.Add("");
                mStringList.Add("Pers.-Nr.");
                mStringList.Add("Fehlermeldung für Pflichteingabe!");
                mStringList.Add("gültig ab");
                mStringList.Add("            Journalisiert bis: ");
                // Registered with the frame's translator (see GetTranslator), so the strings go
                // through the same translator as the frame's controls.
                GetTranslator().Register(mStringList,"EEDisabilityStrings");
                mShadowBo = new EEDisability();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Ties the shared detail frame to this state whenever it becomes current.
        /// </summary>
        public override void Initialize()
        {
            mFrame.SetState(this);
            base.Initialize();
        }

        /// <summary>
        /// liefert den Uebersetzer des Frames.
        /// </summary>
        public override VarCom10.TVTranslator GetTranslator()
        {
            return mFrame.VTranslator1;
        }

        /// <summary>
        /// Wraps mBo's current history anew, so later RetrieveData writes into that history and not
        /// into an older wrapper.
        /// </summary>
        protected override void EmployeeCopyAssignments()
        {
            mHistory = new DisabilityTP(mBo.GetHistory());
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On explicit disposal the members are released first; the finally makes the base
            // disposal run even if that release throws.
            if (disposing)
            {
                try
                {
                    ReleaseMembers();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        /// <summary>
        /// The string list and the shadow record are disposed only if they implement IDisposable;
        /// then the frame is unbound, undoing Initialize's SetState.
        /// </summary>
        private void ReleaseMembers()
        {
            IDisposable disposable = mStringList as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            IDisposable shadowBo = mShadowBo as IDisposable;
            if (shadowBo != null)
                shadowBo.Dispose();
            mFrame.SetState(null);
        }

        /// <summary>
        /// Füllt die Maske mit den Werten
        /// </summary>
        public override void FillData()
        {
            // The guard is held for the whole fill and disposed in the finally below, even when a
            // getter throws.
            VarCom10.Guard guard = new VarCom10.Guard(mController);
            try
            {
                mRoot = new DisabilityRoot(mBo.GetRoot());
                mHistory = new DisabilityTP(mBo.GetHistory());
                // Three cases: a new record from the entry workflow takes its employee and
                // valid-from from the workflow and is editable; any other new record starts with a
                // cleared employee and locked fields until SearchEmployee finds one; a stored
                // record shows its own data and keeps its reference number locked.
                if (mBo.IsNew())
                {
                    if (mController.IsFromEntry)
                    {
                        FillEmployeeValues();
                        mFrame.ValidFromVDateField.SetDate(mController.WfEmployment.GetValidFrom());
                        FieldsEnabled(true);
                    }
                    else
                    {
                        ClearEmployee();
                        FieldsEnabled(false);
                    }
                    // New records default to this person group, so SetRequredFields at the end
                    // leaves the six proof fields optional.
                    mFrame.PersonGroupDisabilityVComboBox.SelectedIndex = mController.GetPersonGroupDisabilityEnumStringList()
                        .GetIndex(PersonGroupDisabilityEnum.Wof_oslash_r_muss_ma_logisch_schwere_Behinderung_nicht_als_Schwerbehinderung);

                    mFrame.WorkingPlaceCollectiveVCheckBox.Checked = true;
                    mFrame.WorkingPlaceOfApprenticeVCheckBox.Checked = false;
                    mFrame.WorkingPlaceOfParagraph73VCheckBox.Checked = false;
                }

                else
                {
                    mFrame.ValidFromVDateField.SetDate(mBo.GetInternalValidFrom());
                    // Must be set before FillEmployeeValues, which reads mEmployeeShort through
                    // FillEmployee.
                    mEmployeeShort = new EmployeeShort(mRoot.GetEmployeeShort());
                    FillEmployeeValues();
                    mFrame.ReferenceNoProofVEdit.Enabled = false;

                    mFrame.PersonGroupDisabilityVComboBox.SelectedIndex = mController.GetPersonGroupDisabilityEnumStringList()
                        .GetIndex(mHistory.GetPersonGroupDisability());

                    mFrame.WorkingPlaceCollectiveVCheckBox.Checked = mHistory.GetWorkingPlaceCollective();
                    mFrame.WorkingPlaceOfApprenticeVCheckBox.Checked = mHistory.GetWorkingPlaceOfApprentice();
                    mFrame.WorkingPlaceOfParagraph73VCheckBox.Checked = mHistory.GetWorkingPlaceOfParagraph73();
                    
                }

                // Shared by all cases: for a new record these show whatever the new root and
                // history hold.
                mFrame.ReferenceNoProofVEdit.Text = mRoot.GetReferenceNoProof();
                mFrame.LevelOfDisabilityVEdit.Text = mHistory.GetLevelOfDisability();

                mFrame.IssueOfficeOfProofVComboBox.SelectedIndex = mController.GetOfficeEnumStringList()
                    .GetIndex(mHistory.GetIssueOfficeOfProof());

                mFrame.DomicileOfficeVEdit.Text = mHistory.GetDomicileOffice();
                mFrame.IdCardNumberVEdit.Text = mHistory.GetIdCardNumber();
                mFrame.ProofValidFromVDateField.SetDate(mHistory.GetProofValidFrom());
                mFrame.ProofValidUntilVDateField.SetDate(mHistory.GetProofValidUntil());
                mFrame.DiccontinuationHeSVDateField.SetDate(mHistory.GetDiccontinuationHeS());
                mFrame.StartOfEducationVDateField.SetDate(mHistory.GetStartOfEducation());
                mFrame.EndOfEducationVDateField.SetDate(mHistory.GetEndOfEducation());
                // Runs after the person group combo is set, because the required flags depend on
                // its selection.
                SetRequredFields();
            }
            finally
            {guard.Dispose();}
        }

        /// <summary>
        /// Shows the employee's master data taken from a second record. For a new record it is
        /// built from the employee's object ID at VDate.MAXDATE, and mHistory is replaced with its
        /// history, so the record starts from that data. For a stored record it is built from mBo.
        /// </summary>
        public void FillEmployeeValues()
        {
            FillEmployee();
            var wfBo = new EEDisability();
            if (IsNew())
            {
                try
                {
                    wfBo = new EEDisability(EEDisability.GetStructBeforeCreate(mEmployeeShort.GetObjectID(), BaseWrapper.VDate.MAXDATE));
                    mHistory = new DisabilityTP(wfBo.GetHistory());
                }
                catch (BaseWrapper.VException exception)
                {
                    // On a VException the editable fields are locked and the exception is passed
                    // on; the fields below are then filled from the empty record created above.
                    FieldsEnabled(false);
                    CreateExceptionHandler(exception);
                }
            }
            else
                wfBo = new EEDisability(mBo);

            mFrame.StdCompanyNumberVEdit.Text = wfBo.GetHistory().GetStdCompanyNumber();
            mFrame.SexVEdit.Text = mController.GetSexStringList().GetString(wfBo.GetHistory().GetSex());
            mFrame.DateOfBirthVDateField.SetDate(wfBo.GetHistory().GetDateOfBirth());
            mFrame.DomicileVEdit.Text = wfBo.GetHistory().GetDomicile();
            mFrame.WorkingTimeVComboBox.SelectedIndex = mController.GetWorkingTimeEnumStringList()
                        .GetIndex(wfBo.GetHistory().GetWorkingTime());
            mFrame.NoticeOfAdmissionVEdit.Text = wfBo.GetHistory().GetNoticeOfAdmission();
            mFrame.DateOfEntryVDateField.SetDate(wfBo.GetHistory().GetDateOfEntry());
            mFrame.DateOfWithDrawelVDateField.SetDate(wfBo.GetHistory().GetDateOfWithDrawal());
            mFrame.OccupationKeyVEdit.Text = wfBo.GetHistory().GetOccupationKey();
            mFrame.OccupationDesignationVEdit.Text = wfBo.GetHistory().GetOccupationDesignation();
            return;
        }

        /// <summary>
        /// Shows the record's employee in the key fields (on a new record started from the entry workflow the
        /// workflow's employee), with the day the employee's payroll is journalized until.
        /// </summary>
        public void FillEmployee()
        {
            // Only a new record started from the entry workflow takes the workflow's employee; in
            // every other case mEmployeeShort must already be set.
            if (mController.IsFromEntry && mBo.IsNew())
                mEmployeeShort = new EmployeeShort(mController.WfEmployment.GetRoot());
            mFrame.KeyVEditPanel.Text = mEmployeeShort.IsStored() ? mEmployeeShort.GetPersonnelNumber().ToString() : "";
            // For a stored employee this gives "Surname, Firstname" followed by the translated
            // journalized-until label and its date; otherwise both fields are cleared.
            mFrame.DescriptionVEdit.Text = mEmployeeShort.IsStored() ? mEmployeeShort.GetSurname() + ", " + mEmployeeShort.GetFirstname()
                + mStringList[4] + mEmployeeShort.GetJournalizedUntil().ToString() : "";
        }

        /// <summary>
        /// Looks the employee up: by the personnel number typed in the key field, else (or when asked for) in
        /// the employee search form of the current company. The employee found is shown with the master data a
        /// new record starts from.
        /// </summary>
        public void SearchEmployee(bool mustShow)
        {
            string oidPCompany = mController.GetCurrentCompany().ObjectID;
            EmployeeShort found = null;
            int pnr;
            // With mustShow false, a key such as " 1234 " is trimmed and parsed to 1234 and looked
            // up among the current company's employees. Text that does not parse, or a number with
            // no match, falls through to the search form, which is opened with the key text.
            if (!mustShow && int.TryParse(mFrame.KeyVEditPanel.Text.Trim(), out pnr))
                found = EmployeeShort.GetEmployeeShorts(oidPCompany).Find(e => e.GetPersonnelNumber() == pnr);
            if (found == null && mController.GetEmployeeSearchForm().ShowForm(mFrame.KeyVEditPanel.Text, oidPCompany) == DialogResult.OK
                && mController.GetEmployeeSearchForm().GetSelected() != null)
                found = mController.GetEmployeeSearchForm().GetSelected().GetRoot();
            // A cancelled form, or one with nothing selected, leaves the state unchanged.
            if (found == null)
                return;
            mEmployeeShort = new EmployeeShort(found);
            // Enables the fields before filling, so that a VException in FillEmployeeValues can
            // lock them again.
            FieldsEnabled(true);
            FillEmployeeValues();
            EnableSave();
        }

        public override void RetrieveData()
        {
            // The valid-from is taken even when nothing else changed; the remaining fields are
            // copied only after an edit.
            mBo.SetValidFrom(mFrame.ValidFromVDateField.GetVDate());
            if (!mChanged)
                return;

            // After an exception on the record, mBo is reset to the last retrieved state before
            // the form's values are written again.
            if (mBo.Exc)
                mBo.Assign(mShadowBo);

            mController.SetmVDate(new BaseWrapper.VDate(mBo.GetValidFrom()));
            mRoot.SetEmployeeShort(mEmployeeShort);
            mRoot.SetReferenceNoProof(mFrame.ReferenceNoProofVEdit.Text);
            mHistory.SetLevelOfDisability(mFrame.LevelOfDisabilityVEdit.Text);

            // GetEnum maps a combo index back to its enum value, the inverse of the GetIndex calls
            // in FillData and FillEmployeeValues.
            mHistory.SetWorkingTime(mController.GetWorkingTimeEnumStringList().GetEnum(mFrame.WorkingTimeVComboBox.SelectedIndex));
            mHistory.SetPersonGroupDisability(mController.GetPersonGroupDisabilityEnumStringList().GetEnum(mFrame.PersonGroupDisabilityVComboBox.SelectedIndex));
            mHistory.SetNoticeOfAdmission(mFrame.NoticeOfAdmissionVEdit.Text);


            mHistory.SetIssueOfficeOfProof(mController.GetOfficeEnumStringList().GetEnum(mFrame.IssueOfficeOfProofVComboBox.SelectedIndex));
            mHistory.SetDomicileOffice(mFrame.DomicileOfficeVEdit.Text);
            mHistory.SetIdCardNumber(mFrame.IdCardNumberVEdit.Text);
            mHistory.SetProofValidFrom(mFrame.ProofValidFromVDateField.GetVDate());
            mHistory.SetProofValidUntil(mFrame.ProofValidUntilVDateField.GetVDate());
            mHistory.SetDiccontinuationHeS(mFrame.DiccontinuationHeSVDateField.GetVDate());
            mHistory.SetStartOfEducation(mFrame.StartOfEducationVDateField.GetVDate());
            mHistory.SetEndOfEducation(mFrame.EndOfEducationVDateField.GetVDate());
            mHistory.SetWorkingPlaceCollective(mFrame.WorkingPlaceCollectiveVCheckBox.Checked);
            mHistory.SetWorkingPlaceOfApprentice(mFrame.WorkingPlaceOfApprenticeVCheckBox.Checked);
            mHistory.SetWorkingPlaceOfParagraph73(mFrame.WorkingPlaceOfParagraph73VCheckBox.Checked);
            // Root and history are stored back into mBo only after all fields are set; the
            // controller then receives the record's valid-from and object ID.
            mBo.SetRoot(mRoot);
            mBo.SetHistory(mHistory);

            mController.SetmVDate(new BaseWrapper.VDate(mBo.GetValidFrom()));
            mController.SetOid(mBo.GetObjectID());
            // Snapshot for the restore step above.
            mShadowBo.Assign(mBo);
        }

        public override String GetId()
        {
            return STATE_ID;
        }

        /// <summary>
        /// Toggles only the fields the user edits; the key and the employee master data fields are
        /// left as they are.
        /// </summary>
        public void FieldsEnabled(bool enabled)
        {
            mFrame.LevelOfDisabilityVEdit.Enabled = enabled;
            mFrame.ReferenceNoProofVEdit.Enabled = enabled;
            mFrame.PersonGroupDisabilityVComboBox.Enabled = enabled;
            mFrame.IssueOfficeOfProofVComboBox.Enabled = enabled;
            mFrame.DomicileOfficeVEdit.Enabled = enabled;
            mFrame.ProofValidFromVDateField.Enabled = enabled;
            mFrame.ProofValidUntilVDateField.Enabled = enabled;
            mFrame.DiccontinuationHeSVDateField.Enabled = enabled;
            mFrame.StartOfEducationVDateField.Enabled = enabled;
            mFrame.EndOfEducationVDateField.Enabled = enabled;
            mFrame.WorkingTimeVComboBox.Enabled = enabled;
            mFrame.IdCardNumberVEdit.Enabled = enabled;
            mFrame.ValidFromVDateField.Enabled = enabled;
            mFrame.WorkingPlaceCollectiveVCheckBox.Enabled = enabled;
            mFrame.WorkingPlaceOfApprenticeVCheckBox.Enabled = enabled;
            mFrame.WorkingPlaceOfParagraph73VCheckBox.Enabled = enabled;
            mFrame.NoticeOfAdmissionVEdit.Enabled = enabled;
        }

       public void SetListType(StateType listType)
       { 
           mListType = listType;
       }

       public void ClearEmployee()
       {
           // Replaces the employee with an empty one and blanks every employee-derived field; the
           // working time combo returns to its first entry.
           mEmployeeShort = new EmployeeShort();
           mFrame.KeyVEditPanel.Text = "";
           mFrame.DescriptionVEdit.Text = "";
           mFrame.ValidFromVDateField.SetDate(new BaseWrapper.VDate());
           mFrame.StdCompanyNumberVEdit.Text = "";
           mFrame.SexVEdit.Text = "";
           mFrame.DateOfBirthVDateField.Text = "";
           mFrame.DomicileVEdit.Text = "";
           mFrame.OccupationKeyVEdit.Text = "";
           mFrame.OccupationDesignationVEdit.Text = "";
           mFrame.WorkingTimeVComboBox.SelectedIndex = 0;
           mFrame.DateOfEntryVDateField.Text = "";
           mFrame.DateOfWithDrawelVDateField.Text = "";
       }

        public override void CheckValues()
        {
            // Applies only to stored records whose entered valid-from is later than the stored
            // internal valid-from; an equal or earlier date passes without a prompt.
            if (!mBo.IsNew() && (mFrame.ValidFromVDateField.GetVDate().op_GreaterThan(mBo.GetInternalValidFrom())))
            {
                DialogResult result = VarCom10.TVMessageDialog.MessageDlg("Keine Zeitraumteilung in dieser Funktion möglich. Entscheidend sind Gültigkeitsbeginn und -ende des Nachweises. Zur Korrektur von Fehleingaben kann diese Warnung mit 'OK' bestätigt werden.",
                                                   MessageBoxIcon.Question, MessageBoxButtons.OKCancel, 0);

                // Cancel aborts the save by throwing InternalException, while OK lets the entered
                // date through.
                if (result == DialogResult.Cancel)
                    throw new BaseWrapper.InternalException();
            }
        }

        /// <summary>
        /// For the default person group the six proof and education fields are optional; for any
        /// other group all six are required. The level of disability and the other fields keep
        /// their flags.
        /// </summary>
        public void SetRequredFields()
       {
           if (mController.GetPersonGroupDisabilityEnumStringList().GetEnum(mFrame.PersonGroupDisabilityVComboBox.SelectedIndex) ==
               PersonGroupDisabilityEnum.Wof_oslash_r_muss_ma_logisch_schwere_Behinderung_nicht_als_Schwerbehinderung)
           {
               mFrame.DomicileOfficeVEdit.Required = false;
               mFrame.IdCardNumberVEdit.Required = false;
               mFrame.ProofValidFromVDateField.Required = false;
               mFrame.ProofValidUntilVDateField.Required = false;
               mFrame.StartOfEducationVDateField.Required = false;
               mFrame.EndOfEducationVDateField.Required = false;
           }
           else
           {
               mFrame.DomicileOfficeVEdit.Required = true;
               mFrame.IdCardNumberVEdit.Required = true;
               mFrame.ProofValidFromVDateField.Required = true;
               mFrame.ProofValidUntilVDateField.Required = true;
               mFrame.StartOfEducationVDateField.Required = true;
               mFrame.EndOfEducationVDateField.Required = true;
           }
       }
    }
}
