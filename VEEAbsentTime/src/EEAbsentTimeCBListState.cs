/*
 * Backs a grid list of employee absence records. It fills a row's cells from the selected record's
 * root, history and employee data, writes edited cells back into the record, and decides which
 * cells can be edited and how each is formatted. The frame's filter fields become a one-entry
 * filter list that GetCallback passes, with a sort order and a hit limit, to the call that loads
 * the rows. Employee and absence-type lookups go through search forms on the controller, and
 * SetPreValues fills the current row from a prefill form or from the previous row. While the
 * fast-entry page is active, save, the date check and page changes are handed to that page's own
 * state.
 */
using System;
using PersonnelBosEEWrapper;
using PersonnelGui;
using VarCom10;
using BaseWrapper;
using PersonnelWrapper;
using System.Collections.Generic;
using System.Windows.Forms;
using PersonnelStringLists;
using System.Runtime.InteropServices;

namespace VEEAbsentTime
{
  public class EEAbsentTimeCBListState : VPWfCBListState<EEAbsentTime, EEAbsentTimeCallback, EmptyData>
  {

    /// <summary>
    /// Hides the base class's controller field with the concrete controller type, so calls here
    /// reach its absence-specific members. The constructor sets it to the same controller it passes
    /// to the base.
    /// </summary>
    internal new EEAbsentTimeController mController;
    /// <summary>
    /// The frame holding the grid, the filter fields, the actions and the fast-entry page.
    /// Initialize attaches its state to this object and InternalDispose detaches it again.
    /// </summary>
    TVEEAbsentTimeCBListFrame mFrame;

    DataSource<EEAbsentTime, EmptyData> mDataSource = null;

    TTntStringList mStringList = null;
    
    /// <summary>
    /// Supplies the combo box texts and maps between combo indexes and list-display enum values.
    /// The constructor adds its strings to the combo in list order, so GetIndex and GetEnum indexes
    /// match the combo's indexes.
    /// </summary>
    ListDisplayOfEmployeeEnumStringList mListDisplayStringListForFilter = null;

    /// <summary>
    /// Working root copy reused by FillData, RetrieveData and the employee lookup in
    /// GridDetailInvoked. It is owned by this state and disposed last in Dispose.
    /// </summary>
    readonly EEAbsentTimeRoot mRoot;
    /// <summary>
    /// Working history copy. FillData reads from it, and RetrieveData writes grid values into it
    /// before setting it back on the record.
    /// </summary>
    readonly EEAbsentTimeTP mHistory;

    String mOidPredecessor;
    String mOidAbsentTime;

    String mOidCostUnit;
    String mOidCostCenter;

    /// <summary>
    /// Employee data of the current row, taken from the root in FillData or from the employee
    /// search form in GridDetailInvoked. It supplies the name, entry, withdrawal and
    /// journalized-until cells.
    /// </summary>
    readonly EmployeeShort mEmployeeShort;

    String mOldAbsentTimeKeyForFilter;

    /// <summary>
    /// Joins the state to its frame and grid, fills the list-display filter and starts with the
    /// filter's reset values; the fast-entry page saves through the same controller.
    /// </summary>
    public EEAbsentTimeCBListState(TVEEAbsentTimeCBListFrame frame, EEAbsentTimeController controller)
      : base(frame.Grid, controller)
    {
      mFrame = frame;
      mController = controller;
      mRoot = new EEAbsentTimeRoot();
      mHistory = new EEAbsentTimeTP();
      mEmployeeShort = new EmployeeShort();
      mListDisplayStringListForFilter = new ListDisplayOfEmployeeEnumStringList();
      // The items must be in the combo before ClearFilterFields runs below, because that method
      // sets SelectedIndex, and an empty combo rejects any index of zero or more.
      mFrame.ListDisplayForFilterVComboBox.Items.AddRange(mListDisplayStringListForFilter.Strings.ToArray());
      // The fast-entry page's state gets this same controller, so both pages save through one
      // controller.
      mFrame.VEEAbsentTimeFastListFrame1.GetState().SetController(controller);
      // Any cell change on the fast-entry grid enables Save, even though this state's own grid is
      // not touched.
      mFrame.VEEAbsentTimeFastListFrame1.Grid.CellValueChanged += delegate { EnableSave(); };
      ClearFilterFields();
    }

    /// <summary>
    /// Looks up the employee of the typed personnel number (without asking unless mustShow).
    /// </summary>
    public void SearchEmployee(bool mustShow, string text, string name)
    {
      // The typed text and the current company's object id go to the search form. Callers then
      // read the outcome from the form's DialogResult and GetSelected, as GridDetailInvoked does;
      // the name argument is not passed on.
      mController.GetEmployeeSearchForm().FindForm(text, mController.GetCurrentCompany().ObjectID, mustShow);
    }

    /// <summary>
    /// Looks up the absence type of the typed key valid at the row's valid-from (without asking
    /// unless mustShow).
    /// </summary>
    public void SearchAbsentTime(bool mustShow, string text)
    {
      // The absence type is looked up for the date in column 4, the valid-from of the current row
      // mPos. GridDetailInvoked reads the result afterwards.
      mController.GetAbsentTimeSearchForm().FindForm(text, mGrid.GetCellValueAsVDate(4, mPos), mustShow);
    }

    /// <summary>
    /// Looks up the absence type of the filter's key; the chosen type's key goes into the filter.
    /// </summary>
    public void SearchAbsentTimeForFilter(bool mustShow)
    {
      // The filter has no row date, so an empty VDate is passed. The filter key is replaced only
      // when the dialog ends with OK and a type is actually selected.
      if (mController.GetAbsentTimeSearchForm().FindForm(mFrame.AbsentTimeVEditPanel.Text, new VDate(""), mustShow) == DialogResult.OK
        && mController.GetAbsentTimeSearchForm().GetSelected() != null)
      {
        mFrame.AbsentTimeVEditPanel.Text = mController.GetAbsentTimeSearchForm().GetSelected().GetRoot().GetAbsentTimeKey();
      }
    }

    /// <summary>
    /// The current values (complete: every version) of the selected absence.
    /// </summary>
    protected override List<EEAbsentTime> GetHistoryData(EEAbsentTime selected, bool complete)
    {
      // complete picks between every stored version of the record's object id and only its active
      // effective versions.
      String lOid = selected.GetRoot().GetObjectID();
      return complete ? EEAbsentTime.GetAllEEAbsentTimesHistory(lOid) : EEAbsentTime.GetActiveEffectiveEEAbsentTimesHistory(lOid);
    }

    protected override void Dispose(bool disposing)
    {
      // The nested try/finally blocks make each later disposal run even if an earlier one throws.
      // The order is InternalDispose, then the base, then the employee, the history and the root.
      if (disposing)
      {
        try
        {
          this.InternalDispose();
        }
        finally
        {
          try
          {
            base.Dispose(disposing);
          }
          finally
          {
            try
            {
              mEmployeeShort.Dispose();
            }
            finally
            {
              try
              {
                mHistory.Dispose();
              }
              finally
              {
                mRoot.Dispose();
              }
            }
          }
        }
      }
      else
      {
        // When not disposing, only the base is called and the owned wrapper objects are left
        // untouched.
        base.Dispose(disposing);
      }
    }

    protected override System.Collections.Generic.List<EEAbsentTime> GetEmployeeCopyData(String oidReferenceEmployee, DateTime day)
    {
     // Rows to copy from a reference employee as of the given day, used when the controller is in
     // employee-copy mode.
     return EEAbsentTime.GetAbsentTimesForEmployeeCopy(oidReferenceEmployee, day);
    }

    /// <summary>
    /// Intern Dispose
    /// </summary>
    private void InternalDispose()
    {
      // Frame and grid are detached from this state first, so they no longer call back into it
      // while the string lists are being disposed.
      mFrame.SetState(null);
        this.mGrid.SetState(null);

      // The cast test means the list is disposed only if its type implements IDisposable; a null
      // field fails the test as well.
      if (this.mStringList as IDisposable != null)
      {
        ((IDisposable)this.mStringList).Dispose();
      }

      if (this.mListDisplayStringListForFilter as IDisposable != null)
      {
        ((IDisposable)this.mListDisplayStringListForFilter).Dispose();
      }

    }


    public override void Initialize()
    {
      // Frame and grid are attached before base.Initialize, so any grid callbacks made during the
      // base initialization already reach this state.
      mFrame.SetState(this);
        this.mGrid.SetState(this);
      base.Initialize();
    }
    public override void FillData()
    {
      VDate lVDate = null;
      EEAbsentTime lAbsentTime = null;
      PersonnelWrapper.AbsentTime lHistory = null;
      Guard guard = null;

      // Without a valid selected row nothing is filled and no guard is created.
      if (!this.IsValid())
      {
        return;
      }
      // The guard is created before any cell is written and is disposed in finally, even when a
      // lookup below throws.
      guard = new Guard(mDocumentController);
      try
      {
          lAbsentTime = this.GetSelected();

          mRoot.Assign(lAbsentTime.GetRoot());
          // In employee-copy mode the employee is replaced by the workflow employment's employee.
          // The root is then written back into the record, so the record itself carries the new
          // employee.
          if (mController.IsEmployeeCopy)
          {
              mRoot.SetEmployeeShort(mController.WfEmployment.GetRoot());
              lAbsentTime.SetRoot(mRoot);
          }
          mEmployeeShort.Assign(mRoot.GetEmployeeShort());
          mHistory.Assign(lAbsentTime.GetHistory());
         

          // Columns 0 and 1 are written only for a personnel number above 0. Column 1 is built as
          // "surname, first name", so surname X and first name Y give "X, Y".
          if (mEmployeeShort.GetPersonnelNumber() > 0)
        {
          this.mGrid.SetCellValue(0, mPos, mEmployeeShort.GetPersonnelNumber());
          this.mGrid.SetCellValue(1, mPos, mEmployeeShort.GetSurname() + ", " + mEmployeeShort.GetFirstname());
        }
        this.mGrid.SetCellValue(2, mPos, lAbsentTime.GetEffectiveFrom());
        // The effective-until date comes back through a ref parameter into lVDate, which starts as
        // null.
        lAbsentTime.GetEffectiveUntil(ref lVDate);
        this.mGrid.SetCellValue(3, mPos, lVDate);
        this.mGrid.SetCellValue(4, mPos, lAbsentTime.GetInternalValidFrom());
        this.mGrid.SetCellValue(5, mPos, lAbsentTime.GetValidUntil());
        // Column 24 holds the absence type's object id. RetrieveData reads it back into the root
        // and the controller.
        this.mGrid.SetCellValue(24, this.mPos, mRoot.GetOidAbsentTime());
        // The type is loaded only when an id is present. It is loaded for the record's
        // effective-from and valid-from, and it supplies the key, the Deuv key, the short
        // description and the half-leave-allowed flag.
        if (mRoot.GetOidAbsentTime().Length > 0)
        {
          try
          {
            lHistory = new PersonnelWrapper.AbsentTime(PersonnelWrapper.AbsentTime.GetFullObjectFromObjectId(mRoot.GetOidAbsentTime(), lAbsentTime.GetEffectiveFrom(), lAbsentTime.GetValidFrom()));
            using (lHistory)
            {
              this.mGrid.SetCellValue(6, mPos, lHistory.GetRoot().GetAbsentTimeKey());
              this.mGrid.SetCellValue(7, mPos, lHistory.GetRoot().GetDeuvAbsentTimeKey());
              this.mGrid.SetCellValue(8, mPos, lHistory.GetHistory().GetShortDescrition());
              this.mGrid.SetCellValue(22, mPos, lHistory.GetHistory().GetHalfLeaveDayAllowed());
              if (lAbsentTime.IsNew())
              {
                this.mGrid.SetCellValue(9, mPos, lHistory.GetHistory().GetPrintOnStatementOfEarnings());
              }
            }
          }
          catch (VException)
          {
            // If loading the type throws a VException, column 6 shows an error text in place of
            // the key, and columns 7, 8 and 22 are not written.
            this.mGrid.SetCellValue(6, mPos, "Fehler: FZ aus Steuertab. nicht gültig");
          }
        }
        else
        {
          // Without a type id the key cell is emptied.
          this.mGrid.SetCellValue(6, mPos, "");
        }
        //sets the other fields
        this.mGrid.SetCellValue(9, mPos, mHistory.GetPrintOnStatementOfEarnings());
        this.mGrid.SetCellValue(10, mPos, mHistory.GetComparisonNet());
        this.mGrid.SetCellValue(11, mPos, mHistory.GetStickPay());
        this.mGrid.SetCellValue(12, mPos, mHistory.GetHalfLeaveDay());
        this.mGrid.SetCellValue(16, mPos, mHistory.GetDueDate());
        this.mGrid.SetCellValue(13, mPos, mHistory.GetNumberOfHours());
        this.mGrid.SetCellValue(14, mPos, mHistory.GetNumberOfWorkingHours());
        // Columns 17 and 18 are two flags that the controller derives from the stored type of
        // birth. RetrieveData turns them back into one value through GetTypeOfBirth, together with
        // the key.
        this.mGrid.SetCellValue(17, mPos, mController.SetEarly(mHistory.GetTypeOfBirth()));
        this.mGrid.SetCellValue(18, mPos, mController.SetMulti(mHistory.GetTypeOfBirth()));
        this.mGrid.SetCellValue(19, mPos, mEmployeeShort.GetDateOfEntry());
        this.mGrid.SetCellValue(21, mPos, mEmployeeShort.GetJournalizedUntil());
        this.mGrid.SetCellValue(20, mPos, mEmployeeShort.GetDateOfWithDrawal());
        this.mGrid.SetCellValue(23, this.mPos, mRoot.GetIsDeleted());
        this.mGrid.SetCellValue(15, this.mPos, mHistory.GetAdditionalInfo());
       
        // The grid takes focus only while this state is the current one.
        if (this.IsCurrentState())
        {
          this.mGrid.Focus();
        }
      }
      finally
      {
        guard.Dispose();
      }
    }

    public override void RetrieveData()
    {
      EEAbsentTime lAbsentTime=null;

      // The grid leaves edit mode before any cells are read.
      this.mGrid.HideInplaceEdit();
      this.mGrid.EditorMode = false;

      // Nothing is written back unless a valid row is selected and something has changed.
      if ((IsValid() == false) || (mChanged == false))
      {
        return;
      }

      lAbsentTime = GetSelected();
      mController.SetmVDate(new VDate(mGrid.GetCellValueAsVDate(4, this.mPos)));

      lAbsentTime.SetValidFrom(mGrid.GetCellValueAsVDate(4, this.mPos));
      lAbsentTime.SetValidUntil(mGrid.GetCellValueAsVDate(5, this.mPos));

      // For a new record mRoot is not reloaded from the record. This keeps an employee that
      // GridDetailInvoked stored in mRoot.
      if (IsNew() == false)
      {
        mRoot.Assign(lAbsentTime.GetRoot());
      }
      mHistory.Assign(lAbsentTime.GetHistory());
      mHistory.SetComparisonNet(mGrid.GetCellValueAsFixed(10, mPos));
      mHistory.SetStickPay(mGrid.GetCellValueAsFixed(11, mPos));
      mHistory.SetHalfLeaveDay(mGrid.GetCellValueAsBool(12, mPos));

      //set DueDate
      if (mGrid.GetCellValueAsString(6, this.mPos) == "M" || mController.IsDueDateAbsentTime(mGrid.GetCellValueAsString(6, this.mPos)))
      {
        mHistory.SetDueDate(mGrid.GetCellValueAsVDate(16, this.mPos));
      }
      else
      {
        mGrid.SetCellValue(16, mPos, "");
        mHistory.SetDueDate(mGrid.GetCellValueAsVDate(16, this.mPos));
      }

      mHistory.SetNumberOfHours(mGrid.GetCellValueAsFixed(13, mPos));
      mHistory.SetNumberOfWorkingHours(mGrid.GetCellValueAsFixed(14, mPos));
      // The type of birth is rebuilt from the key in column 6 plus the two flags in columns 17 and
      // 18.
      mHistory.SetTypeOfBirth(mController.GetTypeOfBirth(mGrid.GetCellValueAsString(6, mPos), mGrid.GetCellValueAsBool(17, mPos), mGrid.GetCellValueAsBool(18, mPos)));
      mHistory.SetPrintOnStatementOfEarnings(mGrid.GetCellValueAsBool(9, mPos));
      mRoot.SetOidAbsentTime(this.mGrid.GetCellValueAsString(24, mPos));


      // When column 15 is selected, the text is taken from the open editor, because the typed
      // value may not have reached the cell yet. With no editor open, the additional info keeps
      // the record's value.
      if (this.mGrid.GetSelectedColumnIndex() == 15)
      {
        if (this.mGrid.EditingControl != null)
        {
          mHistory.SetAdditionalInfo(this.mGrid.EditingControl.Text);
        }
      }
      else
      {
        mHistory.SetAdditionalInfo(this.mGrid.GetCellValueAsString(15, mPos));
      }

      // The root and history are set back on the record. The controller then gets the object id
      // that SetmPos later uses to find this row again, the valid-until, the type id and the
      // personnel number.
      lAbsentTime.SetRoot(mRoot);
      lAbsentTime.SetHistory(mHistory);
      mController.SetOid(lAbsentTime.GetRoot().GetObjectID());
      mController.SetUntilVDate(new VDate(mGrid.GetCellValueAsVDate(5, this.mPos)));
      
      mController.SetOidAbsentTime(this.mGrid.GetCellValueAsString(24, mPos));
      mController.SetPersonnelnumber(lAbsentTime.GetRoot().GetEmployeeShort().GetPersonnelNumber());
    }

    /// <summary>
    /// Override the method for making the celleditable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool GridIsCellEditable(System.Int32 column, System.Int32 row)
    {
      // Rows outside the data are never editable.
      if (((this.IsValid(row)) == (false)))
      {
        return (false);
      }

      // Rows of deleted records are read-only.
      if (GetPos(row).GetRoot().GetIsDeleted())
      {
        return false;
      }

      // In employee-copy mode only the current row can be edited.
      if (mController.IsEmployeeCopy && (row != this.mPos))
      {
        return false;
      }

      // The listed columns can be edited only on the current row, and only for a new record or in
      // employee-copy mode. Even then only columns 4 and 6 are editable, plus column 0 unless the
      // controller is in from-entry mode. For example, column 0 on a new current row in from-entry
      // mode returns false.
      switch (column)
      {
          case 4:
          case 0:
          case 6:
          case 1:
          case 7:
          case 8:
          case 19:
          case 21:
          case 22:
          case 23:
          case 20:
          case 24:
            if (row == this.mPos)
            {
              if ((GetPos(row).IsNew()) || mController.IsEmployeeCopy)
              {
                if ((column == 0) && mController.IsFromEntry)
                {
                  return false;

                }
                else if ((column == 24) || (column == 7) || (column == 8) || (column == 1) || (column == 22) || (column == 19) || (column == 20) || (column == 21) || (column == 23))
                {
                  return false;
                }
                else
                {
                  return true;
                }
              }
              else
              {
                return false;
              }
            }
            else
            {
              return false;
            }
          default:
            {
              // Outside that group, columns 2 and 3 (effective from and until) are read-only, and
              // every other column is editable on any valid, non-deleted row.
              if ((column == 2) || (column == 3))
              {
                return false;
              }
              else
              {
                return true;
              }
            }
      }
    }

    /// <summary>
    /// Clears the dependent cells when the absent time key or the personnel number is emptied.
    /// </summary>
    public override void GridEditorExit(int col, int row, ref string value, ref bool valid)
    {
      // Emptying the key clears the type id, the Deuv key, the description and the
      // half-leave-allowed flag, so no values from the old type stay in the row. value and valid
      // are left as they are.
      if (col == 6)
      {
        if (string.IsNullOrEmpty(value))
        {
            this.mGrid.SetCellValue(24, row, "");
            this.mGrid.SetCellValue(7, row, "");
            this.mGrid.SetCellValue(8, row, "");
            this.mGrid.SetCellValue(22, row, false);
        }
      }

      // Emptying the personnel number clears only the name cell; columns 19 to 21 keep their
      // dates.
      if (col == 0)
      {
        if (string.IsNullOrEmpty(value))
        {
          this.mGrid.SetCellValue(1, row, "");
        }
      }
    }
    public override void CompanySelectionChanged(Int32 index)
    {
      // The base runs first. After it the rows are dropped, the filter is reset, and the extended
      // filter panel gets the new company's id.
      base.CompanySelectionChanged(index);
      this.ClearBos();
      ClearFilterFields();
      this.mFrame.TPEmployeeExtendedFilterPanel1.SetCompany(this.mController.GetCurrentCompany().ObjectID);
    }
    #region Filter
    public override TVTranslator GetTranslator()
    {
      return this.mFrame.VTranslator1;
    }

    /// <summary>
    /// Always returns a list with exactly one entry, built from the frame fields as they stand when
    /// it is called.
    /// </summary>
    public List<EEAbsentTimeFilter> GetFilter()
    {
      EEAbsentTimeFilter lFilterEntry = null;
      List<EEAbsentTimeFilter> lFilter = null;

      lFilter = new List<EEAbsentTimeFilter>();

      lFilterEntry = new EEAbsentTimeFilter();
      lFilterEntry.SetFromDate(this.mFrame.FromVDateField.GetVDate());
      lFilterEntry.SetUntilDate(this.mFrame.UntilVDateField.GetVDate());
      lFilterEntry.SetAfterJournalized(mFrame.AfterJournalizedVCheckBox.Checked);
      lFilterEntry.SetAbsentTimeKey(mFrame.AbsentTimeVEditPanel.Text);

      lFilterEntry.SetOidPCompany(this.mController.GetCurrentCompany().ObjectID);
      lFilterEntry.SetFixedDateOfWithDrawal(this.mFrame.FixedDateOfWithDrawalVDateField.GetVDate());

      // The personnel-number filter is set only when the field has text; otherwise it is cleared,
      // so no number limits the result.
      if(this.mFrame.PersNumberVNumberField.Text.Length > 0)
        lFilterEntry.SetPnr(this.mFrame.PersNumberVNumberField.GetInt());
      else
        lFilterEntry.ClearPnr();

      lFilterEntry.SetSurname(this.mFrame.SurnameVEdit.Text);
      lFilterEntry.SetWithDeleted(this.mFrame.WithDeletedVCheckBox.Checked);

      lFilterEntry.SetExtendedFilter(this.mFrame.TPEmployeeExtendedFilterPanel1.GetFilter());

      // With a personnel number entered, the combo is switched to OVR, and that value goes into
      // the filter; the user sees the switch too. Without one, the user's combo choice is used.
      if (mFrame.PersNumberVNumberField.Text.Length > 0)
      {
        this.mFrame.ListDisplayForFilterVComboBox.SelectedIndex = mListDisplayStringListForFilter.GetIndex(ListDisplayOfEmployeeEnum.OVR);
        lFilterEntry.SetListDisplayOfEmployeeEnum(this.mListDisplayStringListForFilter.GetEnum(this.mFrame.ListDisplayForFilterVComboBox.SelectedIndex));
      }
      else
      {
        lFilterEntry.SetListDisplayOfEmployeeEnum(this.mListDisplayStringListForFilter.GetEnum(this.mFrame.ListDisplayForFilterVComboBox.SelectedIndex));
      }
      lFilter.Add(lFilterEntry);
      return lFilter;
    }
    #endregion


    /// <summary>
    /// Events on Grid
    /// </summary>
    public override void GridDetailInvoked(int col, int row, ref string s, [MarshalAs(UnmanagedType.U1)] bool mustShow)
    {
      PersonnelWrapper.AbsentTime lAbsentTimeHisto = null;
      // Column 0 runs the employee lookup. On OK, s becomes the personnel number that goes back
      // into the edited cell, and the name, entry, withdrawal and journalized-until cells are
      // filled.
      if (col == 0)
      {
        this.SearchEmployee(mustShow, s, String.Empty);
        if (mController.GetEmployeeSearchForm().DialogResult == System.Windows.Forms.DialogResult.OK)
        {
          mEmployeeShort.Assign(mController.GetEmployeeSearchForm().GetSelected().GetRoot());
          s = mEmployeeShort.GetPersonnelNumber().ToString();
          this.mGrid.SetCellValue(1, mPos, mEmployeeShort.GetSurname() + ", " + mEmployeeShort.GetFirstname());
          this.mGrid.SetCellValue(19, mPos, mEmployeeShort.GetDateOfEntry());
          this.mGrid.SetCellValue(20, mPos, mEmployeeShort.GetDateOfWithDrawal());
          this.mGrid.SetCellValue(21, mPos, mEmployeeShort.GetJournalizedUntil());
          
          // The employee gets the current company's id before it is stored in mRoot and in the
          // record.
          mEmployeeShort.SetOidPCompany(mController.GetCurrentCompany().ObjectID);
          mRoot.SetEmployeeShort(mEmployeeShort);

          // A copy of the row's root gets the employee and is set on the record, and Save is
          // enabled. The local copy is disposed when the block ends.
          var lRoot = new EEAbsentTimeRoot(GetPos(mPos).GetRoot());
          using (lRoot)
          {
              lRoot.SetEmployeeShort(mEmployeeShort);
              GetPos(mPos).SetRoot(lRoot);
              EnableSave();
          }
        }
        else
        {
          // If the lookup is cancelled, the edited cell is emptied.
          s = String.Empty;
        }

      }
      // Column 6 runs the absence-type lookup and loads the chosen type for the row's
      // effective-from and a until-date.
      if (col == 6)
      {
        SearchAbsentTime(mustShow, s);
        lAbsentTimeHisto = null;
        if (mController.GetAbsentTimeSearchForm().DialogResult == DialogResult.OK)
        {
          // The until-date is the valid-until in column 5 if filled. Otherwise it is VDate.MAXDATE
          // for a new record, and the record's own valid-until for an existing one.
          if (this.mGrid.GetCellValueAsString(5, row).Length > 0)
          {
            lAbsentTimeHisto = new PersonnelWrapper.AbsentTime(PersonnelWrapper.AbsentTime.GetFullObjectFromObjectId(mController.GetAbsentTimeSearchForm().GetSelected().GetRoot().GetObjectID(), GetPos(row).GetEffectiveFrom(), this.mGrid.GetCellValueAsVDate(5, row)));
          }
          else if (this.IsNew())
          {
            lAbsentTimeHisto = new PersonnelWrapper.AbsentTime(PersonnelWrapper.AbsentTime.GetFullObjectFromObjectId(mController.GetAbsentTimeSearchForm().GetSelected().GetRoot().GetObjectID(), GetPos(row).GetEffectiveFrom(), VDate.MAXDATE));
          }
          else
          {
            lAbsentTimeHisto = new PersonnelWrapper.AbsentTime(PersonnelWrapper.AbsentTime.GetFullObjectFromObjectId(mController.GetAbsentTimeSearchForm().GetSelected().GetRoot().GetObjectID(), GetPos(row).GetEffectiveFrom(), GetPos(row).GetValidUntil()));
          }

          // s becomes the type's key for the edited cell. The type's id, Deuv key, description,
          // half-leave-allowed flag and print flag fill the other cells; on cancel, s is emptied.
          s = lAbsentTimeHisto.GetRoot().GetAbsentTimeKey();
          this.mGrid.SetCellValue(24, row, lAbsentTimeHisto.GetRoot().GetObjectID());
          this.mGrid.SetCellValue(7, row, lAbsentTimeHisto.GetRoot().GetDeuvAbsentTimeKey());
          this.mGrid.SetCellValue(8, row, lAbsentTimeHisto.GetHistory().GetShortDescrition());

          this.mGrid.SetCellValue(22, row, lAbsentTimeHisto.GetHistory().GetHalfLeaveDayAllowed());
          this.mGrid.SetCellValue(9, row, lAbsentTimeHisto.GetHistory().GetPrintOnStatementOfEarnings());
          
        }
        else
        {
          s = "";
        }
      }
    }

    /// <summary>
    /// Get the Cell Fomatter by Column
    /// </summary>
    public override VCellFormatter GridGetCellFormatter(int col, int row)
    {
      // All formatters are created fresh on every call, and one is chosen by column. Only columns
      // 0, 4 and 6 require input. Dates in 2, 3, 5, 16 and 19 to 21 may stay empty, and columns 1,
      // 7, 8, 15 and 24 get null.
      VCellFormatter lFormatter = null;
      VDateCellFormatter lDateFormatter = null;
      VIntDetailCellFormatter lInt3DetailFormatter = null;
      VDetailCellFormatter lDetailFormatter = null;
      VFixedCellFormatter lFixedFormatter = null;
      VBoolCellFormatter lBoolFormatter = null;
      VIntCellFormatter lInt3Formatter = null;

      lDetailFormatter = new VDetailCellFormatter();
      lInt3DetailFormatter = new VIntDetailCellFormatter();
      lBoolFormatter = new VBoolCellFormatter();
      lDateFormatter = new VDateCellFormatter();
      lFixedFormatter = new VFixedCellFormatter();
      lInt3Formatter = new VIntCellFormatter();

      switch (col)
      {
        case 0:
          lInt3DetailFormatter.SetInputRequired(true);
          lFormatter = lInt3DetailFormatter;
          break;
        case 2:
        case 16:
        case 3:
        case 19:
        case 20:
        case 21:
        case 5:
          lDateFormatter.SetInputRequired(false);
          lFormatter = lDateFormatter;
          break;
        case 4:
          lDateFormatter.SetInputRequired(true);
          lFormatter = lDateFormatter;
          break;
        case 6:
          lDetailFormatter.SetInputRequired(true);
          lFormatter = lDetailFormatter;
          break;
        case 9:
        case 17:
        case 18:
        case 12:
        case 22:
        case 23:
          lFormatter = lBoolFormatter;
          break;
        case 10:
        case 11:
        case 13:
        case 14:
          // The amount columns 10, 11, 13 and 14 show two decimal places.
          lFixedFormatter.SetDecimalPlaces(2);
          lFormatter = lFixedFormatter;
          break;
        default:
          lFormatter = null;
          break;
      }
      return lFormatter;
    }



    /// <summary>
    /// Callback and grid methods
    /// </summary>

    public override EEAbsentTimeCallback GetCallback()
    {
      Sortierung lSortierung = null;
      int lMaxHits;
      try
      {
        // The hit limit comes from the system options; a VException while reading it falls back to
        // the fixed limit below.
        lMaxHits = SystemOptions.GetSystemOptions().GetMaxHitsForCallback();
      }
      catch (VException)
      {
        lMaxHits = 1000; // Default
      }

      // Column 23, the deleted flag, is hidden while the after-journalized box is checked and
      // shown otherwise.
      if (mFrame.AfterJournalizedVCheckBox.Checked)
      {
        mGrid.HideColumn(23);
      }
      else
      {
        mGrid.UnHideColumn(23);
      }

      // The sort order arrives through a ref parameter and is disposed once the load call returns.
      // The filter is rebuilt from the frame fields at that moment.
      EEAbsentTimeController.GetSortierung(ref lSortierung);
      using (lSortierung)
      {
          return PersonnelBosEEWrapper.EEAbsentTime.GetActiveEEAbsentTimeCB(this.GetFilter(), lSortierung, lMaxHits);
        
      }

    }
    #region Gui Methods
    public override void SetGridFormat()

    {
      // With no valid row, focus goes to the personnel-number filter unless the workflow has
      // ended. With a valid row, the row is filled.
      if (this.IsValid() == false)
      {
        if (!mController.IsWorkflowEnd)
        {
          this.mFrame.ActiveControl = this.mFrame.PersNumberVNumberField;
        }
        return;
      }
      this.FillData();
    }

    public override void SetmPos()
    {
      // mPos becomes the row whose object id equals the id RetrieveData handed to the controller.
      // With no match mPos is unchanged, and with several matches the last one wins.
      for (Int32 index = 0; index < mBos.Count; index++)
      {
        if (this.mBos[index].GetRoot().GetObjectID() == mController.GetOid())
        {
          this.mPos = index;
        }
      }
    }
    #endregion
    public override void UpdateActions()
    {
      // History and effective actions follow the controller. Detail needs a valid row, and delete
      // and new follow the base checks.
      mFrame.HistoryAction.Enabled = mController.IsHEEnabled();
      mFrame.EffectiveAction.Enabled = mController.IsHEEnabled();
      mFrame.DetailAction.Enabled = this.IsValid();
      mFrame.DeleteAction.Enabled = this.IsDeleteable();
      mFrame.NewAction.Enabled = this.IsCreateable();

    }
    public void GetPreValueForm()
    {
      // Shows the prefill form; SetPreValues then reads its choices.
      mController.ShowPreValuesForm();
    }

    public void SetPreValues()
    {
      VDate lValidFrom = null, lMonthValidFrom = null, lPreValidUntil = null, lPreValidFrom = null;
      EmployeeShort lEmployeeShort = null;
      VFixed lTransferNumberOfHours = null, lTransferNumberOfWorkingHours = null;
      VDate lSvValidFrom = null, lSvValidUntil = null;
      EEAbsentTimeRoot lRoot = null;
      EEAbsentTime lAbsentTime;
      Boolean lHasPredecessor;
      Boolean lUseJournalizedUntil;
      Boolean lUseEndOfMonth;
      EEAbsentTimeTP lHistory = null;
      lAbsentTime = GetSelected();
      // The method works on copies of the root and history, sets them on the selected record at
      // the end, and disposes the copies afterwards.
      lRoot = new EEAbsentTimeRoot(lAbsentTime.GetRoot());
      using (lRoot)
      {
        lHistory = new EEAbsentTimeTP(lAbsentTime.GetHistory());
        using (lHistory)
        {
          // lHasPredecessor is true when a previous row exists (mPos > 0). Only then can a value be
          // copied from row mPos - 1. On the first row the defaults from the prefill form are
          // always used.
          lHasPredecessor = this.mPos > 0;

          // In from-entry mode the employee and both validity dates are skipped. Only the type,
          // hours, working hours and half day are prefilled.
          if (mController.IsFromEntry == false)
          {
            // With a previous row and the transfer option on, the personnel number, the name and
            // the employee come from row mPos - 1. Otherwise they come from the form.
            if (lHasPredecessor && mController.GetPreValuesForm().TransferPnr())
            {
              this.mGrid.SetCellValue(0, this.mPos, this.mGrid.GetCellValueAsInt(0, this.mPos - 1));
              this.mGrid.SetCellValue(1, this.mPos, this.mGrid.GetCellValueAsString(1, this.mPos - 1));
              lRoot.SetEmployeeShort(GetPos(mPos - 1).GetRoot().GetEmployeeShort());
            }
            else
            {
              this.mGrid.SetCellValue(0, this.mPos, mController.GetPreValuesForm().GetPnr());
              this.mGrid.SetCellValue(1, this.mPos, mController.GetPreValuesForm().GetName());
              this.mController.GetPreValuesForm().GetEmployeeShort(ref lEmployeeShort);
              using (lEmployeeShort)
              {
                lRoot.SetEmployeeShort(lEmployeeShort);
              }
            }

            // The valid-from is taken from the previous row, or from the form. If the form's
            // valid-from is empty and the employee has a journalized-until date, the day after it
            // is used instead; journalized until the last day of a month gives the first of the
            // next month.
            if (lHasPredecessor && mController.GetPreValuesForm().TransferValidFrom())
            {
              this.mGrid.SetCellValue(4, this.mPos, this.mGrid.GetCellValueAsVDate(4, this.mPos - 1));
            }
            else
            {
              this.mController.GetPreValuesForm().GetValidFrom(ref lSvValidFrom);
              using (lSvValidFrom)
              {
                lUseJournalizedUntil = lSvValidFrom.IsEmpty() && (!lRoot.GetEmployeeShort().GetJournalizedUntil().IsEmpty());
              }

              if (lUseJournalizedUntil)
              {
                this.mGrid.SetCellValue(4, this.mPos, (lRoot.GetEmployeeShort().GetJournalizedUntil().AddDay(1)));
              }
              else
              {
                this.mController.GetPreValuesForm().GetValidFrom(ref lPreValidFrom);
                this.mGrid.SetCellValue(4, this.mPos, lPreValidFrom);
              }
            }
            // The record gets the cell's valid-from as both its internal and its normal
            // valid-from.
            lAbsentTime.SetInternalValidFrom(this.mGrid.GetCellValueAsVDate(4, this.mPos));
            lAbsentTime.SetValidFrom(this.mGrid.GetCellValueAsVDate(4, this.mPos));

            // The valid-until is taken from the previous row or from the form's valid-until if
            // that is filled. If both form dates are empty, the form's empty valid-until is used.
            // If only the form's valid-from is filled, the last day of that date's month is used,
            // so a mid-month valid-from gives that month's end.
            if (lHasPredecessor && mController.GetPreValuesForm().TransferValidUntil())
            {
              this.mGrid.SetCellValue(5, this.mPos, this.mGrid.GetCellValueAsVDate(5, this.mPos - 1));
            }
            else
            {
              this.mController.GetPreValuesForm().GetValidUntil(ref lSvValidUntil);
              using (lSvValidUntil)
              {
                if (lSvValidUntil.IsEmpty() == false)
                {
                  lUseEndOfMonth = false;
                }
                else
                {
                  this.mController.GetPreValuesForm().GetValidFrom(ref lValidFrom);
                  using (lValidFrom)
                  {
                    lUseEndOfMonth = lValidFrom.IsEmpty() == false;
                  }
                }
              }

              if (lUseEndOfMonth)
              {
                this.mController.GetPreValuesForm().GetValidFrom(ref lMonthValidFrom);
                using (lMonthValidFrom)
                {
                  this.mGrid.SetCellValue(5, this.mPos, lMonthValidFrom.GetLastDayOfMonth());
                }
              }
              else
              {
                this.mController.GetPreValuesForm().GetValidUntil(ref lPreValidUntil);
                this.mGrid.SetCellValue(5, this.mPos, lPreValidUntil);
              }
            }
            lAbsentTime.SetValidUntil(this.mGrid.GetCellValueAsVDate(5, this.mPos));
          }

          // The absence type comes either from the previous row's cells and record, or from the
          // form. In both cases the id cell, the key cell and the root's type id are set together.
          if (lHasPredecessor && mController.GetPreValuesForm().TransferAbsentTime())
          {
            this.mGrid.SetCellValue(24, this.mPos, this.mGrid.GetCellValueAsString(24, this.mPos - 1));
            this.mGrid.SetCellValue(6, this.mPos, this.mGrid.GetCellValueAsString(6, this.mPos - 1));
            lRoot.SetOidAbsentTime(GetPos(mPos - 1).GetRoot().GetOidAbsentTime());
          }
          else
          {
            this.mGrid.SetCellValue(24, this.mPos, mController.GetPreValuesForm().GetAbsentTime());
            this.mGrid.SetCellValue(6, this.mPos, mController.GetPreValuesForm().GetAbsentTimeKey());
            lRoot.SetOidAbsentTime(mController.GetPreValuesForm().GetOidAbsentTime());
          }

          if (lHasPredecessor && mController.GetPreValuesForm().TransferNumberOfHours())
          {
            this.mGrid.SetCellValue(13, this.mPos, this.mGrid.GetCellValueAsFixed(13, this.mPos - 1));
          }
          else
          {
            this.mController.GetPreValuesForm().GetNumberOfHours(ref lTransferNumberOfHours);
            this.mGrid.SetCellValue(13, this.mPos, lTransferNumberOfHours);
          }
          // Each value is read back from its cell after the choice, so the history holds exactly
          // what the grid shows.
          lHistory.SetNumberOfHours(this.mGrid.GetCellValueAsFixed(13, this.mPos));

          if (lHasPredecessor && mController.GetPreValuesForm().TransferNumberOfHoursWorking())
          {
            this.mGrid.SetCellValue(14, this.mPos, this.mGrid.GetCellValueAsFixed(14, this.mPos - 1));
          }
          else
          {
            this.mController.GetPreValuesForm().GetNumberOfHoursWorking(ref lTransferNumberOfWorkingHours);
            this.mGrid.SetCellValue(14, this.mPos, lTransferNumberOfWorkingHours);
          }
          lHistory.SetNumberOfWorkingHours(this.mGrid.GetCellValueAsFixed(14, this.mPos));

          if (lHasPredecessor && mController.GetPreValuesForm().TransferHalfLeaveDay())
          {
            this.mGrid.SetCellValue(12, this.mPos, this.mGrid.GetCellValueAsBool(12, this.mPos - 1));
          }
          else
          {
            this.mGrid.SetCellValue(12, this.mPos, mController.GetPreValuesForm().GetHalfLeaveDay());
          }
          lHistory.SetHalfLeaveDay(this.mGrid.GetCellValueAsBool(12, this.mPos));

          lAbsentTime.SetRoot(lRoot);
          lAbsentTime.SetHistory(lHistory);
          // In from-entry mode the changed flag is not set. When the form reports prefill values,
          // the row is marked changed. Otherwise the row is marked changed only when a transfer
          // option is checked and a previous row exists.
          if (mController.IsFromEntry)
          {
            return;
          }
          else if (mController.GetPreValuesForm().PreValues())
          {
            this.SetChanged(true);
            return;
          }
          else if (mController.GetPreValuesForm().TransferChecked() == false)
          {
            return;
          }
          else if (this.mPos <= 0)
          {
            return;
          }
          this.SetChanged(true);
        }
      }
    }

    /// <summary>
    /// Check, if Detail is possible
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsDetailPossible()
    {
      // Detail is possible only with a valid selection that is not a new record, and only outside
      // from-entry mode.
      return !(!this.IsValid() || this.GetSelected().IsNew() || mController.IsFromEntry);
    }

    /// <summary>
    /// Create a BO from WF
    /// </summary>
    public override void CreateFromWorkflow()
    {
      // The row list is created on demand before the new record is appended.
      if (mBos == null)
      {
        mBos = new List<EEAbsentTime>();
      }
      var lAbsentTime = new EEAbsentTime();
      EEAbsentTimeRoot lRoot = null;
      lRoot = new EEAbsentTimeRoot(lAbsentTime.GetRoot());
      using (lRoot)
      {
        // The new record takes its employee and its internal valid-from from the workflow
        // employment. After FillAndSelect, the valid-from cell of the selected row gets the
        // cursor.
        lRoot.SetEmployeeShort(this.mController.WfEmployment.GetRoot());
        lAbsentTime.SetRoot(lRoot);
        lAbsentTime.SetInternalValidFrom(this.mController.WfEmployment.GetValidFrom());
        base.mBos.Add(lAbsentTime);
        FillAndSelect();
        this.mGrid.SelectCellAt(4, this.mPos);
      }
    }

    public void GridDrawCell(System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
    {
      int lColumnIndex;
      int lRowIndex;
      // Grid cell indexes are turned into data indexes before they are checked.
      lColumnIndex = this.mGrid.CellToDataColumnIndex(e.ColumnIndex);
      lRowIndex = this.mGrid.CellToDataRowIndex(e.RowIndex);
      // Only column 0 of a valid row is passed to PHelper.MarkWithDrawalEE, together with a copy
      // of that row's employee, and only while rows are loaded.
      if (lColumnIndex == 0)
      {
        if (this.mGrid.IsRowIndexValid(lRowIndex))
        {
          if (this.mBos != null && this.mBos.Count > 0)
          {
            PHelper.MarkWithDrawalEE(e, new EmployeeShort(GetPos(lRowIndex).GetRoot().GetEmployeeShort()), this.mGrid);
          }
        }
      }
    }

    /// <summary>
    ///  PageControl1 changing ==> must save
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool PageControl1Changing()
    {
      BaseWrapper.VException ex = null;

      #region check, whether Full or Fast
      // With nothing changed the page may change. On the fast-entry page the fast state's rows are
      // dropped first.
      if (!IsChanged())
      {
        if (IsFastSave())
        {
          //erase the mOld data from the state
          mFrame.VEEAbsentTimeFastListFrame1.GetState().ClearBos();
        }
        return true;
      }
      #endregion

      // An invalid date being typed blocks the page change.
      if (DateHasError())
      {
        return false;
      }

      try
      {
        // If ShouldSave agrees, the controller saves. Otherwise the changes are dropped: the fast
        // page clears its rows and the changed flag, and the full page resets the selected record
        // and refills its row.
        if (ShouldSave())
        {
          mController.Save();
        }
        else
        {
          if (IsFastSave())
          {
            //erase the mOld data from the state
            mFrame.VEEAbsentTimeFastListFrame1.GetState().ClearBos();
            //erase the changes from the state
            SetChanged(false);
          }
          else
          {
            GetSelected().ResetBo();
            this.FillData();
          }
        }
      }
      catch (InternalException)
      {
        return false;
      }
      catch (VException exc)
      {
        ex = exc;
        this.GeneralExceptionHandler(ex);
        return false;
      }
      // The page may change only if no changes remain after saving.
      return !mChanged;
    }

    /// <summary>
    /// Check if fast
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsFastSave()
    {
      // The fast-entry page counts as active when the page control shows its tab sheet.
      return mFrame.VPageControl1.ActivePage == mFrame.FastEntryTabSheet;
    }

    /// <summary>
    /// Save saves the lines of the fast-entry page while it is shown.
    /// </summary>
    public override void DoSave()
    {
      if (IsFastSave())
        FastSave();
      else
        base.DoSave();
    }

    /// <summary>
    /// Do the fast save
    /// </summary>
    public void FastSave()
    {
      mFrame.VEEAbsentTimeFastListFrame1.GetState().FastSave();
      // This state's changed flag follows the fast state's, so lines still unsaved there keep this
      // state changed.
      this.SetChanged(mFrame.VEEAbsentTimeFastListFrame1.GetState().IsChanged());
    }
    /// <summary>
    /// Date check
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool DateHasError()
    {
      BaseWrapper.VException ex;

      if (IsFastSave() == false)
      {
        // On the full page, only a valid-from or valid-until being typed in column 4 or 5 is
        // checked. Guessing the date from the editor text throws a VException when the text is not
        // a usable date; the exception is shown, and the method reports an error.
        int lSelected = this.mGrid.GetSelectedColumnIndex();
        if ((lSelected == 4) || (lSelected == 5))
        {

          // only check the current edited grid ValidFrom and ValidUntil
          try
          {
            //entering a value opens an inplaceeditor, so need to get the value from the editor, not from the grid :
            if (this.mGrid.EditingControl != null)
            {
              DateHelper._GuessDate(this.mGrid.EditingControl.Text);
            }
          }
          catch (VException exc)
          {
            ex = exc;
            mDocumentController.ShowException(ex);
            return true;
          }

        }
      }
      else
      {
        // On the fast-entry page the check is handed to that page's state.
        return mFrame.VEEAbsentTimeFastListFrame1.GetState().DateHasError();
      }
      return false;
    }

    /// <summary>
    /// Shows more filter options
    /// </summary>
    public void ManageMoreFilterView()
    {
      // Checking the box makes the page control taller. Unchecking it clears the extended filter
      // fields, so their values no longer go into the filter that GetFilter builds.
      if (this.mFrame.MoreFilterVCheckBox.Checked)
      {
        this.mFrame.PageControl1.Height = 273;
      }
      else
      {
        this.mFrame.TPEmployeeExtendedFilterPanel1.ClearFilterFields();
        this.mFrame.PageControl1.Height = 147;
      }
    }

    /// <summary>
    /// Clears filter fields
    /// </summary>
    public void ClearFilterFields()
    {
      // Resets the filter: text and date fields are emptied, with-deleted is turned off,
      // after-journalized is turned on, the list display is set to ACT, and the extended panel is
      // cleared. The constructor and a company change both call this.
      this.mFrame.PersNumberVNumberField.Text = "";
      this.mFrame.SurnameVEdit.Text = "";
      this.mFrame.FixedDateOfWithDrawalVDateField.Text = "";
      mFrame.AbsentTimeVEditPanel.Text = "";
      this.mFrame.FromVDateField.Text = "";
      this.mFrame.UntilVDateField.Text = "";
      this.mFrame.WithDeletedVCheckBox.Checked = false;
      mFrame.AfterJournalizedVCheckBox.Checked = true;
      this.mFrame.ListDisplayForFilterVComboBox.SelectedIndex = mListDisplayStringListForFilter.GetIndex(ListDisplayOfEmployeeEnum.ACT);

      this.mFrame.TPEmployeeExtendedFilterPanel1.ClearFilterFields();
    }
  }
}
