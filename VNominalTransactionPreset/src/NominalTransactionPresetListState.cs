/*
 * Shows a company's nominal transaction presets as a read-only grid list and keeps the frame's
 * New, Delete and Detail actions in step with it. Initialize loads the presets through GetBos on
 * the first call and otherwise refills the selected row through FillData. It then hands the
 * selected preset, or an empty interface when nothing is valid, to the document controller. A
 * failure during setup sets mPreconditionsFailed, which blocks creation. Changing the company
 * clears the loaded list and runs Initialize again.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkStringLists;
using NomledgerStringLists;
using NomledgerWrapper;
using VarCom10;

namespace VNominalTransactionPreset
{
public  class NominalTransactionPresetListState : VListState<TransactionPreset, EmptyData>
{
    public static string STATE_ID = "NominalTransactionPresetListState";
    private TVNominalTransactionPresetListFrame mFrame;
    private NominalTransactionPresetController mController;
    private FrameworkStringLists.ProjectCodeStringList mProjectCodeStrings;
    private int mOldProjectCodeStringsIndex;
    private NomledgerStringLists.TransactionPresetTypeStringList mTransactionPresetTypeStringList;

    public NominalTransactionPresetListState(TVNominalTransactionPresetListFrame frame, NominalTransactionPresetController controller)
        : base(frame.Grid, controller)
    {
        this.mFrame = frame;
        this.mController = controller;
        this.mTransactionPresetTypeStringList = new NomledgerStringLists.TransactionPresetTypeStringList();
        // Preset type values are shown through this list, registered under the "transactiontype"
        // key with the frame's translator.
        this.GetTranslator().Register(this.mTransactionPresetTypeStringList, "transactiontype");
    }

    private void DisposeStringLists()
    {
        // Either list may be null, so each is checked before it is disposed.
        IDisposable projectCodeStrings = this.mProjectCodeStrings;
        if (projectCodeStrings != null) {
            projectCodeStrings.Dispose();
        }
        IDisposable presetTypeStrings = this.mTransactionPresetTypeStringList;
        if (presetTypeStrings != null) {
            presetTypeStrings.Dispose();
        } 
    }

    public override TVTranslator GetTranslator()
    {
        return this.mFrame.Translator;
    }

    public override void Initialize()
    {
        VException ex = null;
        try {
            // The result is not kept; a VException thrown here or while loading is caught below
            // and marks the preconditions as failed.
            FinanceSetupShort.GetFinanceSetupShort(this.mDocumentController.GetCurrentCompany());
            this.mPreconditionsFailed = false;
            // With no presets loaded yet the whole list is loaded; otherwise only the selected row
            // is refreshed.
            if (this.mBos == null) {
                this.Load();
            } else {
                this.FillData();
            }
            if (!this.IsValid()) {
                // A position of -1 means no row is selected, so the controller gets an empty
                // interface rather than a stale preset.
                this.mPos = -1;
                EmptyBoInterface temp_var = new EmptyBoInterface();
                this.mDocumentController.SetBoInterface(temp_var);
            } else {
                this.mDocumentController.SetBoInterface(this.GetSelected());
            }
        } catch (VException exception) {
            ex = exception;
            this.mPreconditionsFailed = true;
            this.mDocumentController.ShowException(ex);
        }
        // Runs on both success and failure, so the actions reflect the mPreconditionsFailed value
        // just set.
        this.mDocumentController.UpdateActions();
    }

    public override void FillData()
    {
        TransactionPreset nominalTransactionPreset = null;
        if (this.IsValid())
        {
            using (Guard guard = new Guard(this.mDocumentController))
            {
                nominalTransactionPreset = this.GetSelected();
                // Only the row at mPos is written: type text in column 0, code in 1, description
                // in 2 and the changeable flag in 3.
                this.mGrid.SetCellValue(0, this.mPos, this.mTransactionPresetTypeStringList.GetString(nominalTransactionPreset.GetTransactionPresetType()));
                this.mGrid.SetCellValue(1, this.mPos, (string) nominalTransactionPreset.GetCode());
                this.mGrid.SetCellValue(2, this.mPos, (string) nominalTransactionPreset.GetDescription());
                this.mGrid.SetCellValue(3, this.mPos, nominalTransactionPreset.IsChangeable());
            }
        }
    }

    public override void RetrieveData()
    {
    }

    public override string GetId()
    {
        return STATE_ID;
    }

    public override List<TransactionPreset> GetBos()
    {
        using (TransactionPresetFilter nominalTransactionPresetFilter = new TransactionPresetFilter())
        {
            // With no current company, null is returned in place of a list; the filter is disposed
            // once the query returns.
            if (this.mDocumentController.GetCurrentCompany() != null) {
                nominalTransactionPresetFilter.SetCompanyShort(this.mDocumentController.GetCurrentCompany());
                return TransactionPreset.GetTransactionPresets(nominalTransactionPresetFilter);
            } else {
                return null;
            }
        }
    }

    public override void UpdateActions()
    {
        this.mFrame.NewAction.Enabled = this.mDocumentController.IsCreateable();
        this.mFrame.DeleteAction.Enabled = this.mDocumentController.IsDeleteable();
        this.mFrame.DetailAction.Enabled = this.mDocumentController.IsStateEnabled(StateNavigation.NEXT_STATE);
    }

    public override bool IsCompanySelectable()
    {
        return true;
    }

    public override void CompanySelectionChanged(int index)
    {
        // An index of -1 is ignored. Otherwise the loaded presets are cleared so that Initialize
        // reloads them for the new company.
        if (index != -1)
        {
            this.ClearBos();
            this.Initialize();
        }
    }

    public override bool IsCreateable()
    {
        return !this.mPreconditionsFailed;
    }

    public override void Create()
    {
        base.Create();
        // After the base creation, moves to the detail state only if this list is still the
        // current state.
        if (this.IsCurrentState())
        {
            this.mDocumentController.SetState(this.GetState(StateNavigation.NEXT_STATE));
        }
    }

    public override void SaveImpl()
    {
        TransactionPreset nominalTransactionPreset = null;
        nominalTransactionPreset = this.GetSelected();
        // A new preset is committed against the current company; an existing one is committed on
        // its own.
        if (nominalTransactionPreset.IsNew())
        {
            nominalTransactionPreset.Commit(this.mDocumentController.GetCurrentCompany());
        } else {
            nominalTransactionPreset.Commit();
        }
    }

    public override bool GridIsCellEditable(int col, int row)
    {
        return false;
    }

    public override VCellFormatter GridGetCellFormatter(int col, int row)
    {
        VCellFormatter temp_var = null;
        VBoolCellFormatter boolCellFormatter = null;
        boolCellFormatter = new VBoolCellFormatter();
        // Only column 3, the changeable flag, gets the bool formatter; other columns return null.
        if (col == 3)
        {
            temp_var = boolCellFormatter;
        } else {
            temp_var = null;
        }
        return temp_var;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The finally block makes sure base disposal still runs if disposing the string lists
            // throws.
            try {
                this.DisposeStringLists();
            } finally {
                base.Dispose(true);
            }
        } else {
            base.Dispose(false);
        }
    }
}
}
