using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PersonnelBosEEWrapper;
using PersonnelGui;
using PersonnelStringLists;
using VarCom10;
using Common = PersonnelGui;

using BaseWrapper;

using PForms;

using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using PersonnelWrapper;
namespace VEEDisability
{
    /// <summary>
    /// Stellt die Zustaende der Maske GUIDisability dar. <br/>
    /// Die Klasse speichert nach jedem Benutzerschritt, mittels der Methode "RetrieveData" den Bearbeitungsstand.
    /// Zudem wird die Maske mittels der Methode "FillData" gefuellt.
    /// Sofern noch nicht geschehen, wird das Laden der ausgewaehlten Datenobjekte aktiviert.
    /// Zudem erfuellt die Klasse den Kontrakt für das Exportieren.
    /// </summary>
    public class EEDisabilityListState : VPListState<EEDisability>
    {
        /// <summary>
        /// referenziertes Dokumentcontroller
        /// </summary>
        internal EEDisabilityController mController;

        private TVEEDisabilityListFrame mFrame;
        /// <summary>
        /// die anzuzeigende Datenliste.
        /// </summary>
        private DataSource<EEDisability, EmptyData> mDataSource;
        /// <summary>
        /// Verwendete Stringlist
        /// </summary>
        private TTntStringList mStringList;
        /// <summary>
        /// Aktuelles Datum.
        /// </summary>
        private readonly VDate mVDate;
        /// <summary>
        /// Aktuelle Wurzel - Instanz.
        /// </summary>
        private DisabilityRoot mRoot;
        /// <summary>
        /// Aktuelle Stand - Instanz.
        /// </summary>
        private DisabilityTP mHistory;
        /// <summary>
        /// oid des Vorgängers. 
        /// </summary>
        private string mOidPredecessor;
        /// <summary>
        /// oid der ausgewaehlten Absenzart mit der die zu betrachtenden oder bearbeitenden Absenzen verknuepft sind. 
        /// </summary>
        private string mOidAbsentTime;
        /// <summary>
        /// Zuletzt ausgewaehlter Kostentraeger (oid).
        /// </summary>
        private string mOidCostUnit;
        /// <summary>
        /// Zuletzt ausgewaehlte Kostenstelle.
        /// </summary>
        private string mOidCostCenter;
        /// <summary>
        /// Variable fuer die Liste der selektierten Datensaetze.
        /// </summary>
        private List<EEDisability> mEEDisabilitys;
        /// <summary>
        /// true: Satz soll angelegt werden.
        /// </summary>
        private bool mCreate;

        /// <summary>
        /// StringList für die Office-Enumeration beim Filter
        /// </summary>
        private OfficeEnumStringList mOfficeStringListForFilter;

        /// <summary>
        /// StringList für die PersonGroupDisabilityEnumStringList beim Filter
        /// </summary>
        private PersonGroupDisabilityEnumStringList mPersonGroupStringListForFilter;


        /// <summary>
        /// Konstruktor: the history and effective lists get the standard list as the source of the selected
        /// record whose history they show.
        /// </summary>
        public EEDisabilityListState(TVEEDisabilityListFrame frame,
                                     EEDisabilityController controller,
                                     DataSource<EEDisability, EmptyData> dataSource)
            : base(controller)
        {
            mController = controller;
            mFrame = frame;
            mGrid = frame.Grid;
            mDataSource = dataSource;
            mVDate = new VDate();
            mOfficeStringListForFilter = new OfficeEnumStringList(true);
            mPersonGroupStringListForFilter = new PersonGroupDisabilityEnumStringList(true);
        }

        private void ReleaseMembers()
        {
            this.mFrame.SetState(null);
            this.mGrid.SetState(null);
            this.mStringList?.Dispose();
            NetHelpers.delVec<EEDisability>(ref this.mEEDisabilitys);
            this.mOfficeStringListForFilter?.Dispose();
            this.mPersonGroupStringListForFilter?.Dispose();
        }


        

        /// <summary>
        /// initialisiert die EEDisabilityListState.
        /// </summary>

        public override void Initialize()
        {
            mFrame.SetState(this);
            mGrid.SetState(this);
            base.Initialize();
        }

        /// <summary>
        /// Liest den aktuellen Stand aus der DB und fuellt die GUI.
        /// </summary>
        public override void FillData()
        {
            // Instanzen zuruecksetzen.
            EEDisability vDisability = null;
            mGrid.EditorMode = false;

            // ungueltig?
            if (!this.IsValid())
            {
                return;
            }

            using (Guard guard = new Guard(mDocumentController))
            {
                vDisability = this.GetSelected();
                mRoot = new DisabilityRoot(vDisability.GetRoot());

                // Runs inside the Guard so the root, history and employee header are read as one
                // unit; the selected record must be non-null here, which IsValid above is relied
                // on to ensure.
                mFrame.PTopPanel1.SetEmployeeDetails(mRoot.GetEmployeeShort());


                mHistory = new DisabilityTP(vDisability.GetHistory());

                // gueltig_ab
                if (vDisability.IsNew())
                {
                    mGrid.SetCellValue(4, mPos, new VDate());
                    mGrid.SetCellValue(2, mPos, new VDate());
                }
                else
                {
                    mGrid.SetCellValue(4, mPos, vDisability.GetInternalValidFrom());
                    mGrid.SetCellValue(2, mPos, vDisability.GetEffectiveFrom());
                }


                mGrid.SetCellValue(5, mPos, vDisability.GetValidUntil());

                VDate vEffectiveUntil = null;
                vDisability.GetEffectiveUntil(ref vEffectiveUntil);
                mGrid.SetCellValue(3, mPos, vEffectiveUntil);

                // Personnel number and name are only shown for stored records; a new row leaves
                // columns 0 and 1 as they are.
                if (!vDisability.IsNew())
                {
                    mGrid.SetCellValue(0, mPos, mRoot.GetEmployeeShort().GetPersonnelNumber());
                    mGrid.SetCellValue(1, mPos, mRoot.GetEmployeeShort().GetSurname() + ", " + mRoot.GetEmployeeShort().GetFirstname());
                }
                mGrid.SetCellValue(7, mPos, mRoot.GetReferenceNoProof());

                mGrid.SetCellValue(6, mPos, mHistory.GetIdCardNumber());

                // Enum values are turned into display text through the controller's string lists;
                // RetrieveData maps the same text back with GetEnum, so both sides must use the
                // same lists.
                mGrid.SetCellValue(8, mPos, mController.GetPersonGroupDisabilityEnumStringList().GetString(mHistory.GetPersonGroupDisability()));

                mGrid.SetCellValue(9, mPos, mController.GetOfficeEnumStringList().GetString(mHistory.GetIssueOfficeOfProof()));

                mGrid.SetCellValue(10, mPos, mRoot.GetEmployeeShort().GetDateOfEntry());
                mGrid.SetCellValue(11, mPos, mRoot.GetEmployeeShort().GetDateOfWithDrawal());

            }
        } // FillData

        /// <summary>
        /// Schreibt den Stand auf den Datenbestand zurueck.
        /// </summary>
        public override void RetrieveData()
        {
            EEDisability vDisability = null;
            // The in-place editor is closed first so a pending cell edit reaches the grid before
            // the cells are read below.
            this.mGrid.HideInplaceEdit();
            this.mGrid.EditorMode = false; // im InPlaceEdit-Modus kommen sonst Fehler

            // Nothing is written back when no valid row is selected or nothing was changed.
            if (!this.IsValid() || !this.mChanged)
            {
                return;
            }


            vDisability = this.GetSelected();
            // The controller's date is taken from the valid-from cell before the history is
            // fetched, so the history object below matches the date the user entered.
            mController.SetmVDate(new VDate(mGrid.GetCellValueAsVDate(4, mPos)));
            vDisability.SetValidFrom(mGrid.GetCellValueAsVDate(4, mPos));
            // The history is read again after SetValidFrom, because the valid-from date can change
            // which history state applies; the root is read from the same row, not the row filled last.
            mHistory = new DisabilityTP(vDisability.GetHistory());
            mRoot = new DisabilityRoot(vDisability.GetRoot());

            mRoot.SetReferenceNoProof(mGrid.GetCellValueAsString(7, mPos));
            mHistory.SetIdCardNumber(mGrid.GetCellValueAsString(6, mPos));
            mHistory.SetPersonGroupDisability(mController.GetPersonGroupDisabilityEnumStringList().GetEnum(mGrid.GetCellValueAsString(8, mPos)));
            mHistory.SetIssueOfficeOfProof(mController.GetOfficeEnumStringList().GetEnum(mGrid.GetCellValueAsString(9, mPos)));

            // Root and history are written back into the record last, after all cell values were
            // copied into them.
            vDisability.SetRoot(mRoot);
            vDisability.SetHistory(mHistory);

            mController.SetOid(vDisability.GetObjectID());
        } // RetrieveData

        public override bool GridIsCellEditable(int column, int row)
        {
            if (!this.IsValid(row))
            {
                return false;
            }

            // Outside UPDATE mode no cell is editable. In UPDATE mode only columns 4, 6, 8 and 9
            // (valid-from, ID card number, person group, issuing office) can be edited; the names,
            // effective dates, valid-until, proof reference, entry and withdrawal columns are
            // display-only.
            if (this.mListType == StateType.UPDATE)
            {
                switch (column)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 5:
                    case 7:
                    case 10:
                    case 11:
                        return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }


        /**
        * gibt zurueck, ob die Firma per UI ausgewaehlt werden kann. Dies ist nur im Modus UPDATE der Fall.
        */
        public override bool IsCompanySelectable()
        {
            if (!(this.mListType == StateType.UPDATE))
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /**
         * liefert den Uebersetzer des Frames.
         */
        public override TVTranslator GetTranslator()
        {
            return this.mFrame.VTranslator1;
        }



        /**
         * Ein neuer EEDisability-Satz wird angelegt.
         */

        public override void Create()
        {
            // base.Create may need a list to add the new record to, so an empty one is made when
            // nothing has been loaded yet.
            if (this.mBos == null)
            {
                this.mBos = new List<EEDisability>();
            }
            base.Create();

            //  neuen Datensatz anzeigen
            //
            this.FillData();
            this.mGrid.SelectRow(this.mPos);
        }


        /**
         * legt den Satz an und wechselt ggf. in den Folgezustand.
         */

        public override void DoCreate()
        {
            BaseWrapper.VException e = null;

            base.DoCreate();

            try
            {
                // The state only moves on if it is still the active state after base.DoCreate. If
                // moving on throws, the new record is removed and the error is reported.
                if (this.IsCurrentState())
                {
                    this.mDocumentController.SetState(this.GetState(StateNavigation.NEXT_STATE));
                }
            }
            catch (BaseWrapper.VException ex)
            {
                e = ex;
                this.Delete();
                this.CreateExceptionHandler(e);
            }
        }

        /**
         * aktuellen Datensatz entfernen
         * Daten neu laden
         */

        public override void Delete()
        {
            base.Delete();

            // The list is reloaded only when a selection list exists.
            if (this.mEEDisabilitys != null)
            {
                Load();
            }
        }


        /// <summary>
        /// Stellt die eingegebenen Selectierungen zusammen.
        /// </summary>
        /// <returns>Die Liste der selektierten Filterdaten</returns>

        public List<EEDisabilityFilter> GetFilter()
        {
            EEDisabilityFilter vfilter;
            List<EEDisabilityFilter> vresult = null;
            vfilter = null;

            vresult = new List<EEDisabilityFilter>();


            // Filter erzeugen
            vfilter = new EEDisabilityFilter();

            vfilter.SetOidPCompany(
                this.mController.GetCurrentCompany().ObjectID);

            // The personnel number goes into the filter only when something was typed, so an empty
            // field means no filter on it.
            if (mFrame.PersNumberVNumberField.Text.Length > 0)
            {
                vfilter.SetPnr(mFrame.PersNumberVNumberField.GetInt());
            }
            vfilter.SetSurname(mFrame.SurnameVEdit.Text);
            vfilter.SetFixedDateOfWithDrawal(mFrame.FixedDateOfWithDrawalVDateField.GetVDate());
            vfilter.SetReferenceNoProof(mFrame.ReferenceNoProofVEdit.Text);
            vfilter.SetIdCardNumber(mFrame.IdCardNumberVEdit.Text);
            try
            {
                // Index 0 of each combo box means no restriction, because TranslationStarted puts
                // the first string-list entry at index 0. Any other index maps straight to the
                // enum with the same position.
                if (mFrame.PersonGroupDisabilityVComboBox.SelectedIndex != 0)
                {
                    vfilter.SetPersonGroupDisability(this.mPersonGroupStringListForFilter.GetEnum(this.mFrame.PersonGroupDisabilityVComboBox.SelectedIndex));
                }
                if (mFrame.IssueOfficeOfProofVComboBox.SelectedIndex != 0)
                {
                    vfilter.SetIssueOfficeOfProof(this.mOfficeStringListForFilter.GetEnum(this.mFrame.IssueOfficeOfProofVComboBox.SelectedIndex));
                }
            }
            catch (BaseWrapper.VException)
            {
            }

            vresult.Add(vfilter);
            return vresult;
        } // GetFilter

        public override VCellFormatter GridGetCellFormatter (int col, int row)
        {
            VDateCellFormatter vDate = new VDateCellFormatter();
            VIntCellFormatter vInt = new VIntCellFormatter();
            // Column 0 (personnel number) is formatted as an integer and columns 2-5, 10 and 11 as
            // dates. All other columns get null, which means the default formatting.
            switch (col)
            {
                case 0:
                    return vInt;
                case 1:
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                case 10:
                case 11:
                    return vDate;
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
            }
            return null;
        }
        /**
         * reagiert auf die Auswahl einer anderen Firma.
         */
        public override void CompanySelectionChanged(int index)
        {
            base.CompanySelectionChanged(index);
            // Rows loaded for the old company no longer match the new one, so they are cleared and
            // the actions are updated to match.
            this.ClearBos();
            this.UpdateActions();
        } // CompanySelectionChanged




        /**
        * gibt die aktuell gültigen Sätze passend zur Selektion zurück.
        */
        public override void GetActiveBos()
        {
            BaseWrapper.Sortierung s = default(BaseWrapper.Sortierung);
            // Filter erzeugen
            List<EEDisabilityFilter> vfilter = GetFilter();



            EEDisabilityController.GetSortierung(ref s);


            // The sort object is disposed even when the query throws. The filter list is only
            // released after a successful query.
            try
            {
                this.mBos = EEDisability.GetActiveEEDisabilitys(vfilter, s);
            }
            finally
            {
                s.Dispose();
            }

            NetHelpers.delVec<EEDisabilityFilter>(ref vfilter);
        } // GetActiveBos


        /**
         * holt die Historie des aktuellen Datensatzes.
         */

        public override void GetHistoryBos()
        {
            this.mBos = EEDisability.GetActiveEffectiveEEDisabilitysHistory(this.mDataSource.GetSelected().GetObjectID());
        }

        public override void GetALLEffectiveBos()
        {
            this.mBos = EEDisability.GetAllEEDisabilitysHistory(this.mDataSource.GetSelected().GetObjectID());
        }

        public override void GetEffectiveBos(VDate destinationTimePoint)
        {
            try
            {
                // The query uses the chosen date, which is also shown in the top panel. The parameter
                // is disposed afterwards in every case, so callers must not use it again.
                this.mBos = EEDisability.GetEffectiveEEDisabilitysHistory(this.mDataSource.GetSelected().GetObjectID(), destinationTimePoint);
                this.mFrame.PTopPanel1.SetVDate(destinationTimePoint);
            }
            finally
            {
                // destinationTimePoint is always disposed here, even when the query throws.
                if (((object)(destinationTimePoint)) != null) { destinationTimePoint.Dispose(); }
            }
        }



        public override void UpdateActions()
        {
            this.mFrame.HistoryAction.Enabled = this.mController.IsHEEnabled();
            this.mFrame.EffectiveAction.Enabled = this.mController.IsHEEnabled();
            this.mFrame.DetailAction.Enabled = this.IsValid();
            this.mFrame.DeleteAction.Enabled = this.IsDeleteable();
            this.mFrame.NewAction.Enabled = this.IsCreateable();
        }

        /**
         * keine zusaetzlichen Pruefungen.
         */

        public override void CheckValues()
        {
        } // CheckValues


        /**
         * Löscht die Such - Felder
         */
        public void ClearFilterFields()
        {
            mFrame.PersNumberVNumberField.Text = "";
            mFrame.SurnameVEdit.Text = "";
            mFrame.FixedDateOfWithDrawalVDateField.Text = "";

            mFrame.IdCardNumberVEdit.Text = "";
            mFrame.ReferenceNoProofVEdit.Text = "";
            // Index 0 is the blank entry, which GetFilter treats as no restriction.
            mFrame.PersonGroupDisabilityVComboBox.SelectedIndex = 0;
            mFrame.IssueOfficeOfProofVComboBox.SelectedIndex = 0;

        } // ClearFilterFields

        public override void TranslationStarted()
        {
            // The combo boxes are filled again from the string lists whenever the translation
            // changes, then reset to index 0 (no restriction), so the text shown always matches
            // the current language.
            this.mFrame.IssueOfficeOfProofVComboBox.Items.Clear();
            this.mFrame.IssueOfficeOfProofVComboBox.Items.AddRange(this.mOfficeStringListForFilter.Strings.ToArray());
            this.mFrame.IssueOfficeOfProofVComboBox.SelectedIndex = 0;
            this.mFrame.PersonGroupDisabilityVComboBox.Items.Clear();
            this.mFrame.PersonGroupDisabilityVComboBox.Items.AddRange(this.mPersonGroupStringListForFilter.Strings.ToArray());
            this.mFrame.PersonGroupDisabilityVComboBox.SelectedIndex = 0;
        } // TranslationStarted

        /// <summary>
        /// Malt die Markierung für einen besonderen Austritt.
        /// </summary>
        /// <param name="e">Auslösendes Ereignis</param>
        public void GridDrawCell(DataGridViewCellPaintingEventArgs e) 
        {
            int vDataRow;
            int vDataColumn = mGrid.CellToDataColumnIndex(e.ColumnIndex);
            vDataRow = mGrid.CellToDataRowIndex(e.RowIndex);
            // The withdrawal mark is drawn only in column 0, and only for a valid data row while
            // records are loaded.
            if (vDataColumn == 0 && mGrid.IsRowIndexValid(vDataRow) && this.mBos!=null && this.mBos.Count>0)
            {
                PHelper.MarkWithDrawalEE(e, new EmployeeShort(this.GetPos(vDataRow).GetRoot().GetEmployeeShort()), this.mGrid);
            }
        } // GridDrawCell

        internal void SetFromEntry()
        {
            // vorige Maske schließen.

            if (mController.Workflow.PreviousController != null)
            {
                // Closes the previous screen in the workflow before this screen takes over.
                mController.Workflow.PreviousController.GetVDocument().Close();
            }


            // Wenn Zeitrauminformation vorhanden.
            if (mController.Workflow.IsEmployeeCopy)
            {
                // einlesen.
                try
                {
                    // When an employee is copied, the copy's records are read for the period that
                    // starts at the employment's valid-from date. That date goes through its IDL
                    // text into a DateTime.
                    DateTime timePeriod = DateTime.Parse(mController.WfEmployment.GetValidFrom().ToIdl());
                    mBos = EEDisability.GetDisabilitysForEmployeeCopy(mController.Workflow.OidReferenceEmployee, timePeriod );

                    FillAndSelect(); // Daten neu laden und Position auf den ersten Eintrag setzen.
                    // The position is set to the first record before moving on to the next
                    // workflow state.
                    mPos = 0;
                    base.NextState(StateNavigation.NEXT_STATE); // Workflow beachten.
                }
                catch (BaseWrapper.VException)
                {
                    // If taking over the records fails, the user starts with a new empty record
                    // instead.
                    Create();
                }
            }
            else // Zeitrauminformation nicht vorhanden, eingeben.
            {
                Create();
            }

        } // setFromEntry

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed members are only released on an explicit Dispose. The nested finally blocks
            // make sure base.Dispose and the release of mVDate run even if an earlier step throws.
            if (disposing)
            {
                try
                {
                    this.ReleaseMembers();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        this.mVDate.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        } // Dispose
    } // class EEDisabilityListState
} // namespace
