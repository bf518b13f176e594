/*
 * Drives the detail page of a company-foundation record. Initialize copies the selected record's
 * nested parts (root, company foundation, foundation, two plant postal addresses with their postal
 * addresses, communication) into entry objects owned by this state, fills the combo boxes and
 * hands contacts, attributive companies and notes to three child list states, which must have been
 * set through their setters beforehand. FillData shows the entry objects on the frame, and
 * RetrieveData writes the edited controls back into them and reassembles mBo, but only when the
 * page changed. The search methods resolve typed text through lookup forms and remember the last
 * accepted text per field, so an unchanged field is not looked up again. FillData's lookups use
 * the record's effective and valid dates, while the searches and RetrieveData's list lookups use
 * the date in the valid-from field.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using VarCom10;
using BaseWrapper;
using FrameworkWrapper;

namespace VCompanyFoundation
{
	/// <summary>
	/// mBo, mChanged, mDataSource and mDocumentController used below are not declared here and come
	/// from the base VDetailState.
	/// </summary>
	public class CompanyFoundationDetailState : VarCom10.VDetailState<PersonnelCompassignmentWrapper.CCompanyFoundation, VarCom10.EmptyData>
	{
		/// <summary>
		/// Returned by GetId as the identifier of this state.
		/// </summary>
		public static string STATE_ID = "CompanyFoundationDetailState";
		 #region TVCode
        /// <summary>
        /// Description last shown in the ERA-model panel; SearchERAModel compares the panel text
        /// with it to skip a lookup when the user left the field unchanged.
        /// </summary>
        internal string mERAModelVEditPanelText;

        //
        // UI (view)
        //
        TVCompanyFoundationDetailFrame mFrame;
        /// <summary>
        /// Supplies the string lists, search forms and warnings used throughout; also the object
        /// the Guard blocks are built on.
        /// </summary>
        CompanyFoundationController mController;
        /// <summary>
        /// Set through SetListType; Initialize makes the fields editable only when it equals
        /// STD_STATE.
        /// </summary>
        PersonnelGui.StateType mListType;
		//
		// Other objects
		//
		PersonnelStringLists.PersonnelCompanyStringList mCompanyStringList;

		//
		// associated Entry Objects
		//
		readonly PersonnelCompassignmentWrapper.PCompanyRoot mPCompanyRoot;
		/// <summary>
		/// Entry objects are created once in the constructor and refilled by Assign in Initialize;
		/// RetrieveData writes the controls into them and hands them back to mBo, and Dispose
		/// releases them.
		/// </summary>
		readonly PersonnelCompassignmentWrapper.CompanyFoundation mCompanyFoundation;
		readonly PersonnelCompassignmentWrapper.Foundation mFoundation;
		readonly PersonnelCompassignmentWrapper.CompanyPlantPostalAddress mCompanyPlantPostalAddress;
		readonly PersonnelWrapper.PostalAddress mPostalAddress;
		/// <summary>
		/// The second address pair comes from the foundation's GetOtherPostalAddress and feeds the
		/// Other* controls of the frame.
		/// </summary>
		readonly PersonnelCompassignmentWrapper.CompanyPlantPostalAddress mOtherCompanyPlantPostalAddress;
		readonly PersonnelWrapper.PostalAddress mOtherPostalAddress;
		readonly PersonnelCompassignmentWrapper.CompanyPlantCommunication mCompanyPlantCommunication;
		PersonnelCompassignmentWrapper.CompanyContact mContact;
		System.Collections.Generic.List<PersonnelCompassignmentWrapper.CompanyContact> mContacts;

		PersonnelWrapper.Note mNote;
		System.Collections.Generic.List<PersonnelWrapper.Note> mNotes;

		PersonnelCompassignmentWrapper.AttributiveCompany mAttributiveCompany;
		System.Collections.Generic.List<PersonnelCompassignmentWrapper.AttributiveCompany> mAttributiveCompanys;
	    /// <summary>
	    /// Last accepted texts of the state, other-state and working-time panels; the search
	    /// methods compare the panel with these to detect edits and restore them after a cancelled
	    /// search.
	    /// </summary>
	    string mStateSearchVEditPanelText;
		string mOtherStateSearchVEditPanelText;
	    string mWorkingTimeVEditPanelText;
	    /// <summary>
	    /// Object ID of the superordinated company; FillData loads it from the root,
	    /// SearchSuperordinatedCompany replaces or clears it, and RetrieveData writes it back only
	    /// while the panel shows text.
	    /// </summary>
	    string mOidSuperordinatedCompanyForConsolidation;
	    string mSuperordinatedCompanyForConsolidationSearchVEditPanelText;
		/// <summary>
		/// The three child list states are injected through their setters and must be present
		/// before Initialize, which hands them records and initializes them.
		/// </summary>
		PComponents.NoteListState mNoteListState;
		CompanyFoundationContactListState mCompanyFoundationContactListState;
		CompanyFoundationAttributiveCompanyListState mCompanyFoundationAttributiveCompanyListState;
		/// <summary>
		/// Created in the constructor and released in Dispose together with mCompanyStringList.
		/// </summary>
		CompanyCodeStringList mCompanyCodeStringList;
        #endregion

		/// <summary>
		/// Builds every entry object empty; the back link from the frame to this state is made in
		/// Initialize, not here.
		/// </summary>
		public CompanyFoundationDetailState(TVCompanyFoundationDetailFrame frame, CompanyFoundationController controller, VarCom10.DataSource<PersonnelCompassignmentWrapper.CCompanyFoundation, VarCom10.EmptyData> dataSource)
			: base(controller, dataSource)
		{
			mFrame = frame;
			mController = controller;
			// Because these fields are readonly, the same instances live for the whole state and
			// Initialize refills them with Assign instead of replacing them.
			mPCompanyRoot = new PersonnelCompassignmentWrapper.PCompanyRoot();
			mCompanyFoundation = new PersonnelCompassignmentWrapper.CompanyFoundation();
			mFoundation = new PersonnelCompassignmentWrapper.Foundation();
			mCompanyPlantPostalAddress = new PersonnelCompassignmentWrapper.CompanyPlantPostalAddress();
			mPostalAddress = new PersonnelWrapper.PostalAddress();
			mOtherCompanyPlantPostalAddress = new PersonnelCompassignmentWrapper.CompanyPlantPostalAddress();
			mOtherPostalAddress = new PersonnelWrapper.PostalAddress();
			mCompanyPlantCommunication = new PersonnelCompassignmentWrapper.CompanyPlantCommunication();
			mCompanyStringList = new PersonnelStringLists.PersonnelCompanyStringList();
			mCompanyCodeStringList = new CompanyCodeStringList();
		}

		/// <summary>
		/// Copies the selected record into the entry objects and hands its contacts, attributive companies and
		/// notes to their lists before the page is filled; only the standard list's detail can be edited.
		/// </summary>
		public override void Initialize()
		{
			// Links the frame to this state before anything is filled; Dispose undoes it with
			// SetState(null).
			mFrame.SetState(this);
			// Without a data source or a selection the entry objects keep their contents and only
			// base.Initialize and the enable step run.
			PersonnelCompassignmentWrapper.CCompanyFoundation l_Bo = mDataSource != null ? mDataSource.GetSelected() : null;
			if (l_Bo != null)
			{
				// The Guard is built on the controller and disposed at the end of the block even
				// when a step throws.
				using (new VarCom10.Guard(mController))
				{
					mPCompanyRoot.Assign(l_Bo.GetPCompanyRoot());
					mCompanyFoundation.Assign(l_Bo.GetCompanyFoundation());
					// Each Assign reads from the object filled just before it, e.g. mFoundation is
					// taken from mCompanyFoundation rather than from l_Bo, so these lines must
					// keep their order.
					mFoundation.Assign(mCompanyFoundation.GetFoundation());
					mCompanyPlantPostalAddress.Assign(mFoundation.GetCompanyPlantPostalAddress());
					mPostalAddress.Assign(mCompanyPlantPostalAddress.GetPostalAddress());
					mOtherCompanyPlantPostalAddress.Assign(mFoundation.GetOtherPostalAddress());
					mOtherPostalAddress.Assign(mOtherCompanyPlantPostalAddress.GetPostalAddress());
					mCompanyPlantCommunication.Assign(mFoundation.GetCompanyPlantCommunication());
					// The controller's date follows the record's valid-from day; RetrieveData sets
					// it again after an edit.
					mController.SetmVDate(new VDate(l_Bo.GetValidFrom()));
					// Runs after mFoundation is assigned, because the region lists are built from
					// mFoundation's federal-state OID.
					FillComboItems(l_Bo);
					// ConvertAll gives each list state a new list in which every contact or
					// attributive company is wrapped in a newly constructed object built from the
					// record's item.
					mCompanyFoundationContactListState.SetBos(l_Bo.GetContacts().ConvertAll(c => new PersonnelCompassignmentWrapper.CompanyContact(c)));
					mCompanyFoundationAttributiveCompanyListState.SetBos(l_Bo.GetAttributiveCompanys().ConvertAll(a => new PersonnelCompassignmentWrapper.AttributiveCompany(a)));
					// Notes are handed over as GetNotes returns them, without wrapping.
					mNoteListState.SetBos(l_Bo.GetNotes());
					// The list states are initialized only after all three have received their
					// records.
					mCompanyFoundationContactListState.Initialize();
					mCompanyFoundationAttributiveCompanyListState.Initialize();
					mNoteListState.Initialize();
				}
			}
			// Runs whether or not a record was selected.
			base.Initialize();
			// Any list type other than STD_STATE leaves the page read-only, including the three
			// grids.
			FieldsEnabled(mListType == PersonnelGui.StateType.STD_STATE);
		}

		/// <summary>The lists of the combo boxes; federal states and regions as valid on the record's day.</summary>
		private void FillComboItems(PersonnelCompassignmentWrapper.CCompanyFoundation bo)
		{
			// The record-independent lists are added only on the first call, using an empty
			// specific combo as the sign that nothing has been loaded yet; later calls reuse those
			// items.
			if (mFrame.SpecificVComboBox.Items.Count == 0)
			{
				mFrame.SpecificVComboBox.Items.AddRange(mController.GetSpecificEnumStringList().Strings.ToArray());
				// The currency list is fetched with false for the main currency and with true for
				// the alternative one; RetrieveData and FillData use the same flag for each combo
				// so the positions match.
				mFrame.CurrencyVComboBox.Items.AddRange(mController.GetCurrencyStringList(false).Strings.ToArray());
				mFrame.AlternativeCurrencyVComboBox.Items.AddRange(mController.GetCurrencyStringList(true).Strings.ToArray());
				mFrame.FinancialAccountingProgramVComboBox.Items.AddRange(mController.GetFinancialAccountingProgramEnumStringList().Strings.ToArray());
				mFrame.CostingProgramVComboBox.Items.AddRange(mController.GetCostingProgramEnumStringList().Strings.ToArray());
				mFrame.EconomicSectorVComboBox.Items.AddRange(mController.GetEconomicSectorStringList().Strings.ToArray());
				mFrame.TypeOfEmployerVComboBox.Items.AddRange(mController.GetTypeOfEmployerEnumStringList().Strings.ToArray());
				mFrame.LegalFormVComboBox.Items.AddRange(mController.GetLegalFormEnumStringList().Strings.ToArray());
				mFrame.StatusByInsolvencyVComboBox.Items.AddRange(mController.GetStatusByInsolvencyEnumStringList().Strings.ToArray());
				mFrame.TypeOfBusinessVComboBox.Items.AddRange(mController.GetTypeOfBusinessEnumStringList().Strings.ToArray());
				// The company list is offered only for new records; SetCompany reads from the same
				// list by index.
				mFrame.CompanyVComboBox.Items.AddRange(mCompanyStringList.Strings.ToArray());
			}
			// Federal states and regions depend on the record's effective-from and valid-from
			// days, so they are cleared and rebuilt on every call.
			mFrame.FederalStateVComboBox.Items.Clear();
			mFrame.FederalStateVComboBox.Items.AddRange(mController.GetFederalStateStringList(new VDate(bo.GetEffectiveFrom()), new VDate(bo.GetValidFrom())).Strings.ToArray());
			mFrame.RegionForCalendarVComboBox.Items.Clear();
			mFrame.RegionForChurchTaxVComboBox.Items.Clear();
			// Regions need a federal state; with an empty federal-state OID both region combos
			// stay empty. Both combos receive the same array.
			if (mFoundation.GetOidFederalState().Length > 0)
			{
				string[] l_Regions = mController.GetRegionStringList(true, mFoundation.GetOidFederalState(), new VDate(bo.GetEffectiveFrom()), new VDate(bo.GetValidFrom())).Strings.ToArray();
				mFrame.RegionForCalendarVComboBox.Items.AddRange(l_Regions);
				mFrame.RegionForChurchTaxVComboBox.Items.AddRange(l_Regions);
			}
		}

		public override TVTranslator GetTranslator()
		{
			return mFrame.VTranslator1;
		}

		/// <summary>
		/// Each disposal sits in its own finally block, so a throw from one Dispose never stops the
		/// remaining ones. The string lists and the frame link are released first, then the base
		/// state, then the entry objects in reverse order of declaration, ending with
		/// mPCompanyRoot. When disposing is false, only the base runs and no managed member is touched.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (mCompanyStringList != null)
					{
					 	mCompanyStringList.Dispose();
					}

					if (mCompanyCodeStringList != null)
					{
						mCompanyCodeStringList.Dispose();
					}	
					// Breaks the link made by Initialize before the base state and entry objects
					// are released.
					mFrame.SetState(null);
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							mCompanyPlantCommunication.Dispose();
						}
						finally
						{
							try
							{
								mOtherPostalAddress.Dispose();
							}
							finally
							{
								try
								{
									mOtherCompanyPlantPostalAddress.Dispose();
								}
								finally
								{
									try
									{
										mPostalAddress.Dispose();
									}
									finally
									{
										try
										{
											mCompanyPlantPostalAddress.Dispose();
										}
										finally
										{
											try
											{
												mFoundation.Dispose();
											}
											finally
											{
												try
												{
													mCompanyFoundation.Dispose();
												}
												finally
												{
													try
													{
														mPCompanyRoot.Dispose();
													}
													finally
													{
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
#region VLitt_CodeGenerator_Start

		public override void FillData()
		{
			// The Guard is held for the whole fill and disposed even when the final permission
			// check throws.
			using (VarCom10.Guard lGuard = new VarCom10.Guard(mController))
			{
                // The root key and long description are also written to PCompanyKeyVEditField and
                // LongDescriptionVMemo further down.
                mFrame.KeyVEdit.Text = mPCompanyRoot.GetPCompanyKey();
				mFrame.DescriptionVEdit.Text = mFoundation.GetLongDescription();

 				if (mBo.IsNew())
				{
					// A new record's valid-from and calculation start default to VDate(1, 0,
					// year), where year is read from a default-constructed VDate that the using
					// releases right after.
					using (VDate l_0 = new VDate()) mFrame.ValidFromVDateField.SetDate(new VDate(1, 0, l_0.GetYear()));
					using (VDate l_1 = new VDate()) mFrame.CalculationStartVDateField.SetDate(new VDate(1, 0, l_1.GetYear()));					
					
					// Only new records show the company combo; index 0 is preselected, which
					// SetCompany treats as no company.
					mFrame.CompanyVComboBox.Visible = true;
					mFrame.CompanyVLabel.Visible = true;
					mFrame.CompanyVComboBox.SelectedIndex = 0;
				}
				else
				{
					// Existing records hide the company choice and show their stored valid-from
					// and calculation-start days.
					mFrame.CompanyVComboBox.Visible = false;
					mFrame.CompanyVLabel.Visible = false;
					mFrame.ValidFromVDateField.SetDate(mBo.GetInternalValidFrom());
					mFrame.CalculationStartVDateField.SetDate(mCompanyFoundation.GetCalculationStart());
				}

				if (mBo.IsNew())
				{
					// The key can be typed only for a new record; SetCompany locks it again when a
					// company is chosen.
					mFrame.PCompanyKeyVEditField.Enabled = true;
				}
				else
				{
					mFrame.PCompanyKeyVEditField.Enabled = false;
				}

				mFrame.CompanyKeyOfPreSystemVEdit.Text = mCompanyFoundation.GetCompanyKeyOfPreSystem();
                // GetIndex maps the stored enum to its position in the same list that filled the
                // combo; RetrieveData maps back with GetEnum on the selected index.
                mFrame.SpecificVComboBox.SelectedIndex = mController.GetSpecificEnumStringList().GetIndex(mCompanyFoundation.GetSpecific());
				mFrame.MonthsOfCalculationLabelVNumberField.SetInt(mCompanyFoundation.GetMonthsOfCalculation());

                // An empty currency OID shows item 0; RetrieveData stores any selected index of
                // the main currency list, including 0.
                if (mFoundation.GetOidCurrency().Length > 0)
                {
                    mFrame.CurrencyVComboBox.SelectedIndex = mController.GetCurrencyStringList(false).GetIndex(VCurrency.GetCurrency(mFoundation.GetOidCurrency()));
                }
                else
                {
                    mFrame.CurrencyVComboBox.SelectedIndex = 0;
                }

                // RetrieveData reads index 0 of the alternative currency combo back as an empty
                // OID, so an empty OID survives a round trip through the page.
                if (mCompanyFoundation.GetOidAlternativeCurrency().Length > 0)
                {
                    mFrame.AlternativeCurrencyVComboBox.SelectedIndex = mController.GetCurrencyStringList(true).GetIndex(VCurrency.GetCurrency(mCompanyFoundation.GetOidAlternativeCurrency()));
                }
                else
                {
                    mFrame.AlternativeCurrencyVComboBox.SelectedIndex = 0;
                }

				mFrame.FinancialAccountingProgramVComboBox.SelectedIndex = mController.GetFinancialAccountingProgramEnumStringList().GetIndex(mCompanyFoundation.GetFinancialAccountingProgram());
				mFrame.SupplyPathFinacialAccountingVEdit.Text = mCompanyFoundation.GetSupplyPathFinancialAccountingFiles();
				// These two combos are read and written as free text, not as list positions.
				mFrame.DifferentCompanyNumberFinancialAccountingVComboBox.Text = mCompanyFoundation.GetDifferentCompanyNumberFinancialAccounting();
				mFrame.CostCenterSupplyCheckBox.Checked = mCompanyFoundation.GetCostCenterSupply();
				mFrame.CostUnitSupplyCheckBox.Checked = mCompanyFoundation.GetCostUnitSupply();
				mFrame.CostingProgramVComboBox.SelectedIndex = mController.GetCostingProgramEnumStringList().GetIndex(mCompanyFoundation.GetCostingProgram());
				mFrame.DifferentCompanyNumberCostingVComboBox.Text = mCompanyFoundation.GetDifferentCompanyNumberCosting();
				mFrame.PCompanyKeyVEditField.Text = mPCompanyRoot.GetPCompanyKey();
				mFrame.LongDescriptionVMemo.Text = mFoundation.GetLongDescription();
				mFrame.ShortDescriptionVEdit.Text = mFoundation.GetShortDescription();
				mFrame.LocationVEdit.Text = mFoundation.GetLocation();
				
				// The state's name is looked up by OID on the record's dates; a VException is
				// shown to the user and leaves the panel text as it was.
				if (mFoundation.GetOidState().Length > 0)
				{
					try
					{
						mFrame.StateSearchVEditPanel.Text = PersonnelGlobalWrapper.State.GetObjectFromObjectId(mFoundation.GetOidState(),mBo.GetEffectiveFrom(),mBo.GetValidFrom()).GetHistory().GetLongDescription();
					}
					catch (BaseWrapper.VException l_Ex)
					{
						mDocumentController.ShowException(l_Ex);
					}
				}
				else
				{
					mFrame.StateSearchVEditPanel.Text = "";
				}
				
				// Remembering the shown text makes SearchState treat the field as unchanged until
				// the user edits it.
				mStateSearchVEditPanelText = mFrame.StateSearchVEditPanel.Text;

				if (mFoundation.GetOidOtherState().Length > 0)
				{
					try
					{
						mFrame.OtherStateSearchVEditPanel.Text = PersonnelGlobalWrapper.State.GetObjectFromObjectId(mFoundation.GetOidOtherState(),mBo.GetEffectiveFrom(),mBo.GetValidFrom()).GetHistory().GetLongDescription();
					}
					catch (BaseWrapper.VException l_Ex)
					{
						mDocumentController.ShowException(l_Ex);
					}
				}
				else
				{
					mFrame.OtherStateSearchVEditPanel.Text = "";
				}
				
				mOtherStateSearchVEditPanelText = mFrame.OtherStateSearchVEditPanel.Text;
				
				mFrame.BranchVEdit.Text = mFoundation.GetBranch();
				// The stored sector value is used directly as the item position; RetrieveData
				// derives it with IndexOf on the combo text, so the stored number is a position in
				// the sector list.
				mFrame.EconomicSectorVComboBox.SelectedIndex = mFoundation.GetEconomicSector();


				// The federal-state list is built on the same effective-from and valid-from days
				// as in FillComboItems, so the index found matches the combo's items; a missing
				// OID gives -1, which RetrieveData stores as an empty OID.
				if (mFoundation.GetOidFederalState().Length > 0)
				{
					try
					{
						// The wrapper built around the looked-up federal state is released after
						// its index has been found.
						using (PersonnelGlobalWrapper.FederalState l_FederalState = new PersonnelGlobalWrapper.FederalState(PersonnelGlobalWrapper.FederalState.GetObjectFromObjectId(mFoundation.GetOidFederalState(),mBo.GetEffectiveFrom(),mBo.GetValidFrom())))
						{
							mFrame.FederalStateVComboBox.SelectedIndex = mController.GetFederalStateStringList(new VDate(mBo.GetEffectiveFrom()), new VDate(mBo.GetValidFrom())).GetIndexOf(l_FederalState);
						}
					}
					catch (BaseWrapper.VException l_Ex)
					{
						mDocumentController.ShowException(l_Ex);
					}
				}
				else
				{
					mFrame.FederalStateVComboBox.SelectedIndex = -1;
				}

				// Region selections are resolved only when a federal state exists, because the
				// region list is built per federal state; a missing region OID selects item 0,
				// which RetrieveData reads back as no region.
				if (mFoundation.GetOidFederalState().Length > 0)
				{
					if (mFoundation.GetOidRegionForCalendar().Length > 0)
					{
						try
						{
							mFrame.RegionForCalendarVComboBox.SelectedIndex = mController.GetRegionStringList(true,mFoundation.GetOidFederalState(),new VDate(mBo.GetEffectiveFrom()), new VDate(mBo.GetValidFrom())).GetIndexOf(PersonnelGlobalWrapper.Region.GetObjectFromObjectId(mFoundation.GetOidRegionForCalendar(),mBo.GetEffectiveFrom(),mBo.GetValidFrom()));
						}
						catch (BaseWrapper.VException l_Ex)
						{
							mDocumentController.ShowException(l_Ex);
						}
					}
					else
					{
						mFrame.RegionForCalendarVComboBox.SelectedIndex = 0;
					}

					if (mFoundation.GetOidRegionForChurchTax().Length > 0)
					{
						try
						{
							mFrame.RegionForChurchTaxVComboBox.SelectedIndex = mController.GetRegionStringList(true,mFoundation.GetOidFederalState(),new VDate(mBo.GetEffectiveFrom()), new VDate(mBo.GetValidFrom())).GetIndexOf(PersonnelGlobalWrapper.Region.GetObjectFromObjectId(mFoundation.GetOidRegionForChurchTax(),mBo.GetEffectiveFrom(),mBo.GetValidFrom()));
						}
						catch (BaseWrapper.VException l_Ex)
						{
							mDocumentController.ShowException(l_Ex);
						}
					}
					else
					{
						mFrame.RegionForChurchTaxVComboBox.SelectedIndex = 0;
					}
				}
				else
				{
					// Without a federal state the region combos are refilled from the first
					// federal state valid on the valid-from field's day, with no item selected.
					SetRegionVComboBoxItems(0);
				}
				
				// The working time supplies both the panel text and the daily, weekly and monthly
				// hour fields; without one the text is empty and all three fields are 0.
				if (mFoundation.GetOidWorkingTime().Length > 0)
				{
					try
					{
						using (PersonnelWrapper.WorkingTime l_WorkingTime = new PersonnelWrapper.WorkingTime(PersonnelWrapper.WorkingTime.GetObjectFromObjectId(mFoundation.GetOidWorkingTime(),mBo.GetEffectiveFrom(),mBo.GetValidFrom())))
						{
							mFrame.WorkingTimeVEditPanel.Text = l_WorkingTime.GetHistory().GetLongDescription();
							mFrame.DayVNumberField.SetFixed(l_WorkingTime.GetHistory().GetDailyTargetHours());
							mFrame.WeekVNumberField.SetFixed(l_WorkingTime.GetHistory().GetWeeklyWorkingTime());
							mFrame.MonthVNumberField.SetFixed(l_WorkingTime.GetHistory().GetMonthlyTargetHours());
						}
					}
					catch (BaseWrapper.VException l_Ex)
					{
						mDocumentController.ShowException(l_Ex);
					}

				}
				else
				{
					mFrame.WorkingTimeVEditPanel.Text ="";
					mFrame.DayVNumberField.SetFixed(new VFixed(0));
					mFrame.WeekVNumberField.SetFixed(new VFixed(0));
					mFrame.MonthVNumberField.SetFixed(new VFixed(0));
				}

				mFrame.HolidayDemandVNumberField.SetFixed(mFoundation.GetHolidayDemand());		 
				mFrame.TypeOfEmployerVComboBox.SelectedIndex = mController.GetTypeOfEmployerEnumStringList().GetIndex(mFoundation.GetTypeOfEmployer());
				mFrame.LegalFormVComboBox.SelectedIndex = mController.GetLegalFormEnumStringList().GetIndex(mFoundation.GetLegalForm());
				// The address panels display the entry objects filled in Initialize; RetrieveData
				// reads new addresses back from them.
				mFrame.PAddressPanel1.SetPostalAddress(mPostalAddress);
				mFrame.PigeonHoleVEdit.Text = mCompanyPlantPostalAddress.GetPigeonHole();
				mFrame.PostalCodeOfPigeonHoleVEdit.Text = mCompanyPlantPostalAddress.GetPostalCodeOfPigeonHole();
				
				// The logo is read from mBo's company foundation; ConvertOctetSeq turns the stored
				// bytes into the form SetLogo takes together with the stored file name.
				mFrame.SetLogo(PictureHelper.ConvertOctetSeq(mBo.GetCompanyFoundation().GetLogo()),mBo.GetCompanyFoundation().GetLogoFilename().ToString());
				
				mFrame.CostTypeBaseSupplyVCheckBox.Checked = mCompanyFoundation.GetCostTypeBaseSupply();
				mFrame.SeparatorVEdit.Text = mCompanyFoundation.GetSeparator();
				mFrame.PhoneVEdit.Text = mCompanyPlantCommunication.GetPhone();
				mFrame.FaxVEdit.Text = mCompanyPlantCommunication.GetFax();
				mFrame.EMailVEditPanel.Text = mCompanyPlantCommunication.GetEMail();
				mFrame.HomepageURLVEditPanel.Text = mCompanyPlantCommunication.GetHomepageURL();

				if (mFoundation.GetOidERAModel().Length > 0)
				{
					try
					{
						using (PersonnelWrapper.ERAModel l_ERAModel = new PersonnelWrapper.ERAModel(PersonnelWrapper.ERAModel.GetObjectFromObjectId(mFoundation.GetOidERAModel(),mBo.GetEffectiveFrom(),mBo.GetValidFrom())))
						{
							// Panel and remembered text receive the same description, so
							// SearchERAModel sees no change until the user types.
							mFrame.ERAModelVEditPanel.Text = l_ERAModel.GetHistory().GetLongDescription();
							#region VLitt_Manual_mERAModelVEditPanelText
							// $$rnfg$$ VLitt_Manual_mERAModelVEditPanelText 37.21
							mERAModelVEditPanelText = l_ERAModel.GetHistory().GetLongDescription();
							// $$rnfg$$
							#endregion VLitt_Manual_mERAModelVEditPanelText
						}
					}
					catch (BaseWrapper.VException l_Ex)
					{
						mDocumentController.ShowException(l_Ex);
					}
				}
				else
				{
					mFrame.ERAModelVEditPanel.Text = "";

					#region VLitt_Manual_ERAModelVEditPanelText
					// $$rnfg$$ VLitt_Manual_ERAModelVEditPanelText 37.21
					mERAModelVEditPanelText = "";
					// $$rnfg$$
					#endregion VLitt_Manual_ERAModelVEditPanelText
				}
				
				mFrame.ERAComparisonMonthVDateField.SetDate(mFoundation.GetEraComparisonMonth());
				mFrame.ERAImplementationVDateField.SetDate(mFoundation.GetEraImplementation());
				mFrame.Payment1VNumberField.SetFixed(mFoundation.GetPayment1());
				mFrame.Payment2VNumberField.SetFixed(mFoundation.GetPayment2());
				mFrame.Payment3VNumberField.SetFixed(mFoundation.GetPayment3());
				mFrame.Payment4VNumberField.SetFixed(mFoundation.GetPayment4());
				mFrame.StatusByInsolvencyVComboBox.SelectedIndex = mController.GetStatusByInsolvencyEnumStringList().GetIndex(mFoundation.GetStatusByInsolvency());
				mFrame.InsolventlyFromVDateField.SetDate(mFoundation.GetInsolventlyFrom());
				mFrame.InsolventlyUntilVDateField.SetDate(mFoundation.GetInsolventlyUntil());
				mFrame.TypeOfBusinessVComboBox.SelectedIndex = mController.GetTypeOfBusinessEnumStringList().GetIndex(mFoundation.GetTypeOfBusiness());
				mFrame.OtherDescriptionVEdit.Text = mFoundation.GetOtherDescription();
				mFrame.OtherPAddressPanel.SetPostalAddress(mOtherPostalAddress);
				mFrame.OtherPigeonHoleVEdit.Text = mOtherCompanyPlantPostalAddress.GetPigeonHole();
				mFrame.OtherPostalCodeOfPigeonHoleVEdit.Text = mOtherCompanyPlantPostalAddress.GetPostalCodeOfPigeonHole();
				mFrame.IsMultipleVCheckBox.Checked = mPCompanyRoot.GetIsMultiple();
				mFrame.IsSuperordinatedForConsolidationVCheckBox.Checked = mPCompanyRoot.GetIsSuperordinatedForConsolidation();
				// The OID is kept apart from the panel because the panel shows only the company's
				// long description.
				mOidSuperordinatedCompanyForConsolidation = mPCompanyRoot.GetOidSuperordinatedCompanyForConsolidation();

				if (mPCompanyRoot.GetOidSuperordinatedCompanyForConsolidation().Length > 0)
				{
					try
					{
						// The description is taken from the superordinated record's foundation,
						// looked up on this record's dates.
						mFrame.SuperordinatedCompanyForConsolidationSearchVEditPanel.Text = PersonnelCompassignmentWrapper.CCompanyFoundation.GetObjectFromObjectId(mPCompanyRoot.GetOidSuperordinatedCompanyForConsolidation(),mBo.GetEffectiveFrom(),mBo.GetValidFrom()).GetCompanyFoundation().GetFoundation().GetLongDescription();
					}
					catch (BaseWrapper.VException l_Ex)
					{
						mDocumentController.ShowException(l_Ex);
					}
				}
				else
				{
					mFrame.SuperordinatedCompanyForConsolidationSearchVEditPanel.Text = "";
				}
				// Remembered so SearchSuperordinatedCompany can tell an edited panel from the
				// loaded one.
				mSuperordinatedCompanyForConsolidationSearchVEditPanelText = mFrame.SuperordinatedCompanyForConsolidationSearchVEditPanel.Text;

				mFrame.CommunityCodeVEdit.Text = mFoundation.GetCommunityCode();

				// Must follow the financial-accounting combo's selection, which decides whether
				// the supply path is required.
				SetRequiredFields();

				// For an existing record an empty federal-state text is taken as a sign that the
				// federal-state lists could not be read; the thrown message asks the user to check
				// the read permissions for federal states and their regions.
				if (!mBo.IsNew() && mFrame.FederalStateVComboBox.Text.Length == 0)
				{
				 throw new VException("Priravio","Bitte prüfen Sie, ob Sie die Zugriffsberechtigungen PY5008 (Lesen Bundesländer) und PY5026 (Lesen Bundesländer Regionen) besitzen)", 0);
				}
				
			}
		}
 
		public override void RetrieveData()
		{
			// An unchanged page leaves mBo and the entry objects as they are.
			if (!mChanged)
			{
				return;
			}

            mPCompanyRoot.SetPCompanyKey(mFrame.PCompanyKeyVEditField.Text);
			// The valid-from day is written straight into mBo, not into an entry object.
			mBo.SetValidFrom(mFrame.ValidFromVDateField.GetVDate());
			mCompanyFoundation.SetCompanyKeyOfPreSystem(mFrame.CompanyKeyOfPreSystemVEdit.Text);
            mCompanyFoundation.SetSpecific(mController.GetSpecificEnumStringList().GetEnum(mFrame.SpecificVComboBox.SelectedIndex));
			mFoundation.SetShortDescription(mFrame.ShortDescriptionVEdit.Text);
			mFoundation.SetLongDescription(mFrame.LongDescriptionVMemo.Text);
			mFoundation.SetLocation(mFrame.LocationVEdit.Text);

			// Only clearing is handled here; a non-empty state panel keeps the OID that
			// SearchState or Initialize set.
			if (mFrame.StateSearchVEditPanel.Text.Length == 0)
			{
				mFoundation.SetOidState("");
			}
			
			if (mFrame.OtherStateSearchVEditPanel.Text.Length == 0)
			{
				mFoundation.SetOidOtherState("");
			}

			mFoundation.SetBranch(mFrame.BranchVEdit.Text);
			// The sector is stored as the position of the combo text in the sector list, the same
			// number FillData uses as SelectedIndex.
			mFoundation.SetEconomicSector(mController.GetEconomicSectorStringList().IndexOf(mFrame.EconomicSectorVComboBox.Text));

			// Unlike FillData, the list here is built with the valid-from field's day for both
			// dates; GetFederalState fills the wrapper for the selected position, which the using
			// releases after its object ID is read.
			if (mFrame.FederalStateVComboBox.SelectedIndex >= 0)
			{
				PersonnelGlobalWrapper.FederalState l_FederalState = default(PersonnelGlobalWrapper.FederalState);
				mController.GetFederalStateStringList(new VDate(mFrame.ValidFromVDateField.GetVDate()), new VDate(mFrame.ValidFromVDateField.GetVDate())).GetFederalState(ref l_FederalState,mFrame.FederalStateVComboBox.SelectedIndex);
				using (l_FederalState) mFoundation.SetOidFederalState(l_FederalState.GetObjectID());
			}
			else
			{
				mFoundation.SetOidFederalState("");
			}

			// Only indices above 0 name a region, so item 0 and no selection both clear it; the
			// lookup uses the federal-state OID set just above, so this must follow that step.
			if (mFrame.RegionForCalendarVComboBox.SelectedIndex > 0)
			{
				PersonnelGlobalWrapper.Region l_Region = default(PersonnelGlobalWrapper.Region);
				mController.GetRegionStringList(true,mFoundation.GetOidFederalState(),new VDate(mFrame.ValidFromVDateField.GetVDate()), new VDate(mFrame.ValidFromVDateField.GetVDate())).GetRegion(ref l_Region,mFrame.RegionForCalendarVComboBox.ItemIndex);
				using (l_Region) mFoundation.SetOidRegionForCalendar(l_Region.GetObjectid());
			}
			else
			{
				mFoundation.SetOidRegionForCalendar("");
			}

			
			if (mFrame.RegionForChurchTaxVComboBox.SelectedIndex > 0)
			{
				PersonnelGlobalWrapper.Region l_Region = default(PersonnelGlobalWrapper.Region);
				mController.GetRegionStringList(true,mFoundation.GetOidFederalState(),new VDate(mFrame.ValidFromVDateField.GetVDate()), new VDate(mFrame.ValidFromVDateField.GetVDate())).GetRegion(ref l_Region,mFrame.RegionForChurchTaxVComboBox.ItemIndex);
				using (l_Region) mFoundation.SetOidRegionForChurchTax(l_Region.GetObjectid());
			}
			else
			{
				mFoundation.SetOidRegionForChurchTax("");
			}

			// A working time is set only through SearchWorkingTime; an emptied panel clears it
			// here.
			if (mFrame.WorkingTimeVEditPanel.Text.Length == 0)
			{
				mFoundation.SetOidWorkingTime("");
			}

			mFoundation.SetHolidayDemand(mFrame.HolidayDemandVNumberField.GetFixed());

			// With no selection the previous currency OID is kept; GetObject takes the index by
			// reference.
			if (mFrame.CurrencyVComboBox.SelectedIndex >= 0)
			{
			    int l_selected = mFrame.CurrencyVComboBox.SelectedIndex;
				mFoundation.SetOidCurrency(mController.GetCurrencyStringList(false).GetObject(ref l_selected).ObjectID);
			}
			
			mFoundation.SetTypeOfEmployer(mController.GetTypeOfEmployerEnumStringList().GetEnum(mFrame.TypeOfEmployerVComboBox.SelectedIndex));
			mFoundation.SetLegalForm(mController.GetLegalFormEnumStringList().GetEnum(mFrame.LegalFormVComboBox.SelectedIndex));
			mCompanyFoundation.SetCalculationStart(mFrame.CalculationStartVDateField.GetVDate());

			mCompanyFoundation.SetMonthsOfCalculation(mFrame.MonthsOfCalculationLabelVNumberField.GetInt());

			// Index 0 and no selection both store an empty alternative-currency OID, matching
			// FillData, which shows item 0 for an empty OID.
			if (mFrame.AlternativeCurrencyVComboBox.SelectedIndex > 0)
			{
                int l_selected = mFrame.AlternativeCurrencyVComboBox.SelectedIndex;
                mCompanyFoundation.SetOidAlternativeCurrency(mController.GetCurrencyStringList(true).GetObject(ref l_selected).ObjectID);
			}
			else
			{
				mCompanyFoundation.SetOidAlternativeCurrency("");
			}

			mCompanyFoundation.SetFinancialAccountingProgram(mController.GetFinancialAccountingProgramEnumStringList().GetEnum(mFrame.FinancialAccountingProgramVComboBox.SelectedIndex));
			mCompanyFoundation.SetSupplyPathFinancialAccountingFiles(mFrame.SupplyPathFinacialAccountingVEdit.Text);
			mCompanyFoundation.SetDifferentCompanyNumberFinancialAccounting(mFrame.DifferentCompanyNumberFinancialAccountingVComboBox.Text);
			mCompanyFoundation.SetCostCenterSupply(mFrame.CostCenterSupplyCheckBox.Checked);
			mCompanyFoundation.SetCostUnitSupply(mFrame.CostUnitSupplyCheckBox.Checked);
			mCompanyFoundation.SetCostingProgram(mController.GetCostingProgramEnumStringList().GetEnum(mFrame.CostingProgramVComboBox.SelectedIndex));
			mCompanyFoundation.SetDifferentCompanyNumberCosting(mFrame.DifferentCompanyNumberCostingVComboBox.Text);
			// The panel hands out a PostalAddress through the ref parameter, which the using
			// releases right after it is passed to the entry object.
			PersonnelWrapper.PostalAddress l_Postaladdress = null;
			mFrame.PAddressPanel1.GetPostalAddress(ref l_Postaladdress);
			using (l_Postaladdress) mCompanyPlantPostalAddress.SetPostalAddress(l_Postaladdress);
			mCompanyPlantPostalAddress.SetPigeonHole(mFrame.PigeonHoleVEdit.Text);
			mCompanyPlantPostalAddress.SetPostalCodeOfPigeonHole(mFrame.PostalCodeOfPigeonHoleVEdit.Text);

            // The shown logo image is written into a memory stream that becomes the stored logo;
            // the file name is read from the tooltip on the logo image.
            MemoryStream l_picture = new MemoryStream();
			
			PictureHelper.ConvertPicture(mFrame.LogoImage.Image,l_picture);

            mCompanyFoundation.SetLogo(l_picture);

			using (VString l_Filename = new VString(mFrame.toolTip1.GetToolTip(mFrame.LogoImage)))
				mCompanyFoundation.SetLogoFilename(l_Filename);
			
			mCompanyFoundation.SetCostTypeBaseSupply(mFrame.CostTypeBaseSupplyVCheckBox.Checked);
			mCompanyFoundation.SetSeparator(mFrame.SeparatorVEdit.Text);
            
			mCompanyPlantCommunication.SetPhone(mFrame.PhoneVEdit.Text);
			mCompanyPlantCommunication.SetFax(mFrame.FaxVEdit.Text);
			mCompanyPlantCommunication.SetEMail(mFrame.EMailVEditPanel.Text);
			mCompanyPlantCommunication.SetHomepageURL(mFrame.HomepageURLVEditPanel.Text);

			// As with the state panels, an emptied ERA-model panel clears the OID and a filled one
			// keeps the OID chosen by SearchERAModel.
			if (mFrame.ERAModelVEditPanel.Text.Length == 0)
			{
				mFoundation.SetOidERAModel("");
			}
			
			mFoundation.SetEraComparisonMonth(mFrame.ERAComparisonMonthVDateField.GetVDate());
			mFoundation.SetEraImplementation(mFrame.ERAImplementationVDateField.GetVDate());
			mFoundation.SetPayment1(mFrame.Payment1VNumberField.GetFixed());
			mFoundation.SetPayment2(mFrame.Payment2VNumberField.GetFixed());
			mFoundation.SetPayment3(mFrame.Payment3VNumberField.GetFixed());
			mFoundation.SetPayment4(mFrame.Payment4VNumberField.GetFixed());
			mFoundation.SetStatusByInsolvency(mController.GetStatusByInsolvencyEnumStringList().GetEnum(mFrame.StatusByInsolvencyVComboBox.SelectedIndex));
			mFoundation.SetInsolventlyFrom(mFrame.InsolventlyFromVDateField.GetVDate());
			mFoundation.SetInsolventlyUntil(mFrame.InsolventlyUntilVDateField.GetVDate());
			mFoundation.SetTypeOfBusiness(mController.GetTypeOfBusinessEnumStringList().GetEnum(mFrame.TypeOfBusinessVComboBox.SelectedIndex));
			mFoundation.SetOtherDescription(mFrame.OtherDescriptionVEdit.Text);
			PersonnelWrapper.PostalAddress l_PostaladdressOther = null;
			mFrame.OtherPAddressPanel.GetPostalAddress(ref l_PostaladdressOther);
			using (PersonnelWrapper.PostalAddress l_PostaladdressOther2 = l_PostaladdressOther) mOtherCompanyPlantPostalAddress.SetPostalAddress(l_PostaladdressOther2);
			mOtherCompanyPlantPostalAddress.SetPigeonHole(mFrame.OtherPigeonHoleVEdit.Text);
			mOtherCompanyPlantPostalAddress.SetPostalCodeOfPigeonHole(mFrame.OtherPostalCodeOfPigeonHoleVEdit.Text);
			mPCompanyRoot.SetIsMultiple(mFrame.IsMultipleVCheckBox.Checked);
			mPCompanyRoot.SetIsSuperordinatedForConsolidation(mFrame.IsSuperordinatedForConsolidationVCheckBox.Checked);

			// An empty panel stores an empty OID; otherwise the OID loaded by FillData or chosen
			// by SearchSuperordinatedCompany is written back.
			if (mFrame.SuperordinatedCompanyForConsolidationSearchVEditPanel.Text.Length == 0)
			{
				mPCompanyRoot.SetOidSuperordinatedCompanyForConsolidation("");
			}

			if (mFrame.SuperordinatedCompanyForConsolidationSearchVEditPanel.Text.Length > 0)
			{
				mPCompanyRoot.SetOidSuperordinatedCompanyForConsolidation(mOidSuperordinatedCompanyForConsolidation);
			}
			else
			{
				mPCompanyRoot.SetOidSuperordinatedCompanyForConsolidation("");
			}

			// Parts are set into their parents from the inside out (communication and addresses
			// into the foundation, the foundation into the company foundation, then everything
			// into mBo), so each parent receives a filled part.
			mFoundation.SetCompanyPlantCommunication(mCompanyPlantCommunication);
			mFoundation.SetCompanyPlantPostalAddress(mCompanyPlantPostalAddress);
			mFoundation.SetOtherPostalAddress(mOtherCompanyPlantPostalAddress);
			mFoundation.SetCommunityCode(mFrame.CommunityCodeVEdit.Text);

			mCompanyFoundation.SetFoundation(mFoundation);
			// Contacts, attributive companies and notes are taken from the child list states,
			// which hold the user's grid edits.
			mBo.SetAttributiveCompanys(mCompanyFoundationAttributiveCompanyListState.GetmBos());
			mBo.SetContacts(mCompanyFoundationContactListState.GetmBos());
			mBo.SetNotes(mNoteListState.GetmBos());
			mBo.SetPCompanyRoot(mPCompanyRoot);
			mBo.SetCompanyFoundation(mCompanyFoundation);
			// Keeps the controller's date in step with the new valid-from day, as Initialize does
			// on load.
			mController.SetmVDate(new VDate(mBo.GetValidFrom()));
		}

		/// <summary>After a save the page (and the list's row) show the stored record, read again (its root is stored now).</summary>
		protected override void AfterSave()
		{
			// Re-reading the selection refills the entry objects and lists from the stored record
			// before the base step runs.
			Initialize();
			base.AfterSave();
		}

		public override string GetId()
		{
			return STATE_ID;
		}
#endregion VLitt_CodeGenerator_Start

		/// <summary>
		/// Stores the list type; Initialize lets the fields be edited only for the standard list.
		/// </summary>
		public void SetListType(PersonnelGui.StateType listType)
		{
			mListType = listType;
		}

		#region VLitt_Manual_SearchWorkingTime
		// $$rnfg$$ VLitt_Manual_SearchWorkingTime 37.21
		public void SearchWorkingTime(bool mustShow, string key, string longDescription)
		{
			// Returns without a lookup when the panel still shows the last accepted text and no
			// dialog is forced; e.g. an unchanged text with mustShow false does nothing.
			if (mWorkingTimeVEditPanelText == mFrame.WorkingTimeVEditPanel.Text && !mustShow) 
			{
				return;

			}
					
			// The search is dated by the valid-from field for both dates and receives the caller's
			// key and long description.
			mController.GetWorkingTimeSearchForm().ShowWorkingTimes(mustShow, key, longDescription, 0, new VDate(mFrame.ValidFromVDateField.GetVDate()), new VDate(mFrame.ValidFromVDateField.GetVDate()));

			// An accepted choice updates the panel, the remembered text, the working-time OID and
			// the three hour fields together.
			if (mController.GetWorkingTimeSearchForm().DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				mFrame.WorkingTimeVEditPanel.Text = mController.GetWorkingTimeSearchForm().GetSelected().GetHistory().GetLongDescription();

				mWorkingTimeVEditPanelText =  mFrame.WorkingTimeVEditPanel.Text;

				mFoundation.SetOidWorkingTime(mController.GetWorkingTimeSearchForm().GetSelected().GetObjectID());
				mFrame.DayVNumberField.SetFixed(mController.GetWorkingTimeSearchForm().GetSelected().GetHistory().GetDailyTargetHours());
				mFrame.WeekVNumberField.SetFixed(mController.GetWorkingTimeSearchForm().GetSelected().GetHistory().GetWeeklyWorkingTime());
				mFrame.MonthVNumberField.SetFixed(mController.GetWorkingTimeSearchForm().GetSelected().GetHistory().GetMonthlyTargetHours());
			}
			else
			{
				// Otherwise the panel reverts to the description of the working time stored in
				// mBo's foundation; when none is stored the typed text stays and RetrieveData
				// clears the OID only if the panel is empty.
				if (mBo.GetCompanyFoundation().GetFoundation().GetOidWorkingTime().Length > 0)
				{
					try
					{
						using (PersonnelWrapper.WorkingTime l_WorkingTime = new PersonnelWrapper.WorkingTime(PersonnelWrapper.WorkingTime.GetObjectFromObjectId(mBo.GetCompanyFoundation().GetFoundation().GetOidWorkingTime(),mBo.GetEffectiveFrom(),mBo.GetValidFrom())))
						{
							mFrame.WorkingTimeVEditPanel.Text = l_WorkingTime.GetHistory().GetLongDescription();
						}
					}
					catch (BaseWrapper.VException l_Ex)
					{
						mDocumentController.ShowException(l_Ex);
					}
				}
			}
		}
		// $$rnfg$$
		#endregion VLitt_Manual_SearchWorkingTime

		/// <summary>
		/// Looks the state up (other: the other state) as the working-time lookup does: the typed text resolved
		/// against the states valid on the valid-from day, else (or when asked for) the search. A cancelled search
		/// shows the state held again; an emptied field clears it.
		/// </summary>
		public void SearchState(bool mustShow, bool other)
		{
			// The other flag picks the panel, remembered text and OID of either the state or the
			// other state; everything below works on these.
			TVEditPanel l_Panel = other ? mFrame.OtherStateSearchVEditPanel : mFrame.StateSearchVEditPanel;
			string l_Text = other ? mOtherStateSearchVEditPanelText : mStateSearchVEditPanelText;
			// No lookup when the panel shows the remembered text, unless mustShow forces the
			// dialog.
			if (l_Text == l_Panel.Text && !mustShow)
				return;
			// Starting from the held OID means a cancelled search with text still in the panel
			// keeps the current state.
			string l_Oid = other ? mFoundation.GetOidOtherState() : mFoundation.GetOidState();
			PForms.TVStateSearchForm l_Form = mController.GetStateSearchForm();
			// The typed text is passed as the description with an empty key, dated by the
			// valid-from field.
			l_Form.ShowStates(mustShow, "", l_Panel.Text, new VDate(mFrame.ValidFromVDateField.GetVDate()), new VDate(mFrame.ValidFromVDateField.GetVDate()));
			// Outcomes: OK takes the chosen state's description and ID; cancel with text restores
			// the remembered text, e.g. panel "ab" and remembered "Bayern" shows "Bayern" again
			// with the OID unchanged; cancel with a blank panel clears the OID.
			if (l_Form.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				l_Panel.Text = l_Form.GetSelected().GetHistory().GetLongDescription();
				l_Oid = l_Form.GetSelected().GetObjectID();
			}
			else if (l_Panel.Text.Trim().Length > 0)
				l_Panel.Text = l_Text;
			else
				l_Oid = "";
			// The OID and the text now shown are written back for the selected side only.
			if (other)
			{
				mFoundation.SetOidOtherState(l_Oid);
				mOtherStateSearchVEditPanelText = l_Panel.Text;
			}
			else
			{
				mFoundation.SetOidState(l_Oid);
				mStateSearchVEditPanelText = l_Panel.Text;
			}
		}

		/// <summary>
		/// Looks the superordinated company up as the working-time lookup does: the typed key or name resolved
		/// against the companies, else (or when asked for) the company search. A cancelled search shows the company
		/// held again; an emptied field clears it.
		/// </summary>
		public void SearchSuperordinatedCompany(bool mustShow)
		{
			// Follows the same pattern as SearchState, but with no date passed to the company
			// search.
			TVEditPanel l_Panel = mFrame.SuperordinatedCompanyForConsolidationSearchVEditPanel;
			if (mSuperordinatedCompanyForConsolidationSearchVEditPanelText == l_Panel.Text && !mustShow)
				return;
			PForms.TVCompanyFoundationSearchForm l_Form = mController.GetCompanyFoundationSearchForm();
			l_Form.ShowCompanyFoundations(mustShow, "", l_Panel.Text);
			if (l_Form.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				l_Panel.Text = l_Form.GetSelected().GetCompanyFoundation().GetFoundation().GetLongDescription();
				// The OID stored is the selected record's root object ID, while the panel shows
				// its foundation's long description.
				mOidSuperordinatedCompanyForConsolidation = l_Form.GetSelected().GetPCompanyRoot().GetObjectID();
			}
			else if (l_Panel.Text.Trim().Length > 0)
				l_Panel.Text = mSuperordinatedCompanyForConsolidationSearchVEditPanelText;
			else
				mOidSuperordinatedCompanyForConsolidation = "";
			// Remembers whatever the panel shows after the three outcomes, so the next call sees
			// no change.
			mSuperordinatedCompanyForConsolidationSearchVEditPanelText = l_Panel.Text;
		}

		#region VLitt_Manual_SetCalculationStartVDateField
		// $$rnfg$$ VLitt_Manual_SetCalculationStartVDateField 37.21

		public void SetCalculationStartVDateField()

		{
			 // Only a new record lets the calculation start follow the valid-from field; existing
			 // records keep their stored day.
			 if (mBo.IsNew())
			 {
			 	mFrame.CalculationStartVDateField.SetDate(mFrame.ValidFromVDateField.GetVDate());
			 }
		}
		// $$rnfg$$
		#endregion VLitt_Manual_SetCalculationStartVDateField

		#region VLitt_Manual_SetRegionVComboBoxItems
		// $$rnfg$$ VLitt_Manual_SetRegionVComboBoxItems 37.21

		public void SetRegionVComboBoxItems(int index)
		{
			// index is a position in the federal-state list valid on the valid-from field's day;
			// the region list is built for the federal state found there.
			PersonnelStringLists.RegionStringList l_RegionStringList = null;
			PersonnelStringLists.FederalStateStringList l_FederalStateStringList = null;
			mFrame.RegionForCalendarVComboBox.Items.Clear();
			l_RegionStringList = null;
			l_FederalStateStringList = null;
			
			try
			{
				PersonnelGlobalWrapper.FederalState l_FederalState = default(PersonnelGlobalWrapper.FederalState);
				l_FederalStateStringList = mController.GetFederalStateStringList(new VDate(mFrame.ValidFromVDateField.GetVDate()), new VDate(mFrame.ValidFromVDateField.GetVDate()));
				// An empty federal-state list leaves l_RegionStringList null, so both region
				// combos end up empty.
				if (l_FederalStateStringList.Count > 0)
				{
					l_FederalStateStringList.GetFederalState(ref l_FederalState,index);

					// The federal-state wrapper is released after its object ID has been used for
					// the region lookup.
					using (l_FederalState) l_RegionStringList = mController.GetRegionStringList(true,l_FederalState.GetObjectID(),new VDate(mFrame.ValidFromVDateField.GetVDate()), new VDate(mFrame.ValidFromVDateField.GetVDate()));
				}
			}
			catch (BaseWrapper.VException l_Ex)
			{
				// A lookup failure is shown to the user and the combos are left empty.
				mDocumentController.ShowException(l_Ex);
			}

			if (l_RegionStringList != null && l_RegionStringList.Count > 0)
			{
				mFrame.RegionForCalendarVComboBox.Items.AddRange(l_RegionStringList.Strings.ToArray());
			}

			// The church-tax combo receives the calendar combo's items one by one, so both region
			// lists hold the same items after this call; neither gets a selection.
			mFrame.RegionForChurchTaxVComboBox.Items.Clear();
			
			foreach(object l_Item in mFrame.RegionForCalendarVComboBox.Items)
			{
				 mFrame.RegionForChurchTaxVComboBox.Items.Add(l_Item);
			}
		}
		// $$rnfg$$
		#endregion VLitt_Manual_SetRegionVComboBoxItems

		#region VLitt_Manual_FillFederalStateVComboBox
		// $$rnfg$$ VLitt_Manual_FillFederalStateVComboBox 37.21

		public void FillFederalStateVComboBox()
		{
			PersonnelStringLists.FederalStateStringList l_FederalStateStringList = null;

			// Does nothing while the valid-from field still equals mBo's stored valid-from day,
			// leaving the current items and selection untouched.
			if (mBo.GetValidFrom().op_Equality(mFrame.ValidFromVDateField.GetVDate()))
			{
				return;
			}

			mFrame.FederalStateVComboBox.Items.Clear();
			l_FederalStateStringList = null;

			try
			{
				// The list is rebuilt for the new valid-from day; a VException is shown and leaves
				// the combo empty.
				l_FederalStateStringList = mController.GetFederalStateStringList(new VDate(mFrame.ValidFromVDateField.GetVDate()), new VDate(mFrame.ValidFromVDateField.GetVDate()));
			}
			catch (BaseWrapper.VException l_Ex)
			{
				mDocumentController.ShowException(l_Ex);
			}

			if (l_FederalStateStringList != null && l_FederalStateStringList.Count > 0)
			{
				mFrame.FederalStateVComboBox.Items.AddRange(l_FederalStateStringList.Strings.ToArray());
			}

			// Clearing the text removes any federal-state selection, so the user must pick one
			// valid on the new day; the region combos are not touched here.
			mFrame.FederalStateVComboBox.Text = "";
		}
		// $$rnfg$$
		#endregion VLitt_Manual_FillFederalStateVComboBox

		#region VLitt_Manual_DisplayEmailInBrowser
		// $$rnfg$$ VLitt_Manual_DisplayEmailInBrowser 37.21
		public void DisplayEmailInBrowser(string mailto)
		{
			TVMailer l_mail = null;

			l_mail = new TVMailer();
			// The mailer is addressed with the given mail address before its dialog opens.
			l_mail.ToAddress = mailto;
		        
			try 
			{
		            // Connects and sends only when the mail dialog returns true.
		            if (l_mail.MailDialog())
		            {
		                l_mail.Connect();
					l_mail.SendMail();
		            }
			} 
				catch (Exception) 
			{
			}

			// Runs after the try, so the mailer is released whether sending succeeded, was skipped
			// or threw.
			l_mail.Dispose();
		}
		// $$rnfg$$
		#endregion VLitt_Manual_DisplayEmailInBrowser

		#region VLitt_Manual_Set_n_States
		// $$rnfg$$ VLitt_Manual_Set_n_States 37.21

		public void SetNoteListState(PComponents.NoteListState v)
		{
			// These setters inject the child list states; they must run before Initialize, which
			// hands them records.
			mNoteListState = v;
		}

		public void SetCompanyFoundationContactListState(CompanyFoundationContactListState v)
		{
			mCompanyFoundationContactListState = v;
		}

		public void SetCompanyFoundationAttributiveCompanyListState(CompanyFoundationAttributiveCompanyListState v)
		{
			mCompanyFoundationAttributiveCompanyListState = v;
		}

		// $$rnfg$$
		#endregion VLitt_Manual_Set_n_States

		#region VLitt_Manual_CheckValues
		// $$rnfg$$ VLitt_Manual_CheckValues 37.21
		public override void CheckValues()
		{
			// Only existing records ask the controller for a warning about the valid-from field's
			// day; new records skip it.
			if (!mBo.IsNew())
			{
				mController.GetVTWarning(mFrame.ValidFromVDateField.GetVDate());
			}	
		}
		// $$rnfg$$
		#endregion VLitt_Manual_CheckValues

	
        #region VLitt_Manual_SearchERAModel
        // $$rnfg$$ VLitt_Manual_SearchERAModel 37.21

        public void SearchERAModel(bool mustShow, string key, string longdescription)
        {
            // Same change check as SearchWorkingTime, against the remembered ERA-model text.
            if (mERAModelVEditPanelText == mFrame.ERAModelVEditPanel.Text && !mustShow)
            {
                return;
            }

            // The search is dated by the valid-from field for both dates and receives the caller's
            // key and long description.
            mController.GetERAModelSearchForm().ShowERAModels(mustShow, key, longdescription, new VDate(mFrame.ValidFromVDateField.GetVDate()), new VDate(mFrame.ValidFromVDateField.GetVDate()));

            // An accepted choice updates the panel, the remembered text and the ERA-model OID
            // together.
            if (mController.GetERAModelSearchForm().DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                mFrame.ERAModelVEditPanel.Text = mController.GetERAModelSearchForm().GetSelected().GetHistory().GetLongDescription();
                mERAModelVEditPanelText = mFrame.ERAModelVEditPanel.Text;

                mFoundation.SetOidERAModel(mController.GetERAModelSearchForm().GetSelected().GetObjectID());

            }
            else
            {
                // Otherwise panel and remembered text revert to the ERA model stored in mBo's
                // foundation, or both are cleared when none is stored; the OID itself is cleared
                // later by RetrieveData when the panel is empty.
                if (mBo.GetCompanyFoundation().GetFoundation().GetOidERAModel().Length > 0)
                {
                    try
                    {
                        using (PersonnelWrapper.ERAModel l_ERAModel2 = new PersonnelWrapper.ERAModel(PersonnelWrapper.ERAModel.GetObjectFromObjectId(mBo.GetCompanyFoundation().GetFoundation().GetOidERAModel(), mBo.GetEffectiveFrom(), mBo.GetValidFrom())))
                        {
                            mFrame.ERAModelVEditPanel.Text = l_ERAModel2.GetHistory().GetLongDescription();
                            mERAModelVEditPanelText = mFrame.ERAModelVEditPanel.Text;
                        }
                    }
                    catch (BaseWrapper.VException l_Ex)
                    {
                        mDocumentController.ShowException(l_Ex); 
                    }

                }
                else
                {
                    mFrame.ERAModelVEditPanel.Text = "";

                    mERAModelVEditPanelText = "";
                }
            }
        }
        // $$rnfg$$
        #endregion VLitt_Manual_SearchERAModel

        public void FinancialAccountingProgramVComboBoxChanged()
		{
			// For an existing record, any program other than item 0 shows a message asking the
			// user to revise accounts and account assignments.
			if (mFrame.FinancialAccountingProgramVComboBox.SelectedIndex > 0 && !mBo.IsNew())
         	{
				 TVMessageDialog.ShowMessage("Bei Wechsel der eingesetzten FiBu bitte Konten/Kontierungen überarbeiten.");
         	}	
		}
		
		/// <summary>
		/// Takes a position in the company combo; only new records react, existing ones ignore the
		/// call.
		/// </summary>
		internal void SetCompany(int index)
		{
			BaseWrapper.Company company = null;
			
			if (mBo.IsNew())
			{
				company = null;

                // Item 0 means no company: the key is emptied and made editable and the root's
                // company OID is cleared.
                if (index == 0)
				{
					mFrame.PCompanyKeyVEditField.Text = "";
					mFrame.PCompanyKeyVEditField.Enabled = true;
					mPCompanyRoot.SetOidCompany("");
				}
				else
				{

					// The company at that position fills the key (then locked), descriptions,
					// logo, address, location and communication fields; the other fields keep what
					// the user entered, and the root receives the company's object ID.
					company = new BaseWrapper.Company(mCompanyStringList.GetObject(ref index));
					mFrame.PCompanyKeyVEditField.Text = company.Code;
					mFrame.PCompanyKeyVEditField.Enabled = false;
					mFrame.ShortDescriptionVEdit.Text = company.ShortName;
					mFrame.LongDescriptionVMemo.Text = company.PostalAddress.Name;
					mFrame.SetLogo(PictureHelper.ConvertOctetSeq(company.Logo),company.LogoFilename);
	
					// The temporary address carries only street, postal code and town; it is
					// released once the panel has received it.
					using (PersonnelWrapper.PostalAddress l_CompanyPostalAddress = new PersonnelWrapper.PostalAddress())
					{
						l_CompanyPostalAddress.SetStreet(company.PostalAddress.Street);
						l_CompanyPostalAddress.SetPostalCode(company.PostalAddress.PostalCode);
						l_CompanyPostalAddress.SetCity(company.PostalAddress.Town);
						mFrame.PAddressPanel1.SetPostalAddress(l_CompanyPostalAddress);
	
						mFrame.LocationVEdit.Text = company.PostalAddress.Town;
						mFrame.PhoneVEdit.Text = company.ElectronicAddress.PhoneNumber;
						mFrame.FaxVEdit.Text = company.ElectronicAddress.Fax;
						mFrame.EMailVEditPanel.Text = company.ElectronicAddress.Email;
						mFrame.HomepageURLVEditPanel.Text = company.ElectronicAddress.Homepage;          
	
						mPCompanyRoot.SetOidCompany(company.ObjectID);
					}					
				}
			}
		}
		
		internal void SetRequiredFields()
		{
			// The supply path becomes required only for the financial-accounting program tested
			// here and optional for every other selection; FillData calls this after setting the
			// combo.
			if (mController.GetFinancialAccountingProgramEnumStringList().GetEnum(mFrame.FinancialAccountingProgramVComboBox.SelectedIndex) == PersonnelCompassignmentWrapper.FinancialAccountingProgramEnum.BeneoDATEV)
			{
				mFrame.SupplyPathFinacialAccountingVEdit.Required = true;	
			}
			else
			{
				mFrame.SupplyPathFinacialAccountingVEdit.Required = false;	
			}
		}
		
		/// <summary>
		/// A_0 is applied to every control named here and to the editability of the three grids;
		/// controls not named, such as the key field, the currency combo, the ERA-model panel and
		/// the company combo, keep the state that FillData or the frame gave them.
		/// </summary>
		private void FieldsEnabled(bool A_0)
		{
			mFrame.CompanyKeyOfPreSystemVEdit.Enabled = A_0;
			mFrame.SpecificVComboBox.Enabled = A_0;
			mFrame.PAddressPanel1.Enabled = A_0;
			mFrame.PostalCodeOfPigeonHoleVEdit.Enabled = A_0;
			mFrame.PigeonHoleVEdit.Enabled = A_0;
			mFrame.WorkingTimeVEditPanel.Enabled = A_0;
			mFrame.HolidayDemandVNumberField.Enabled = A_0;
			mFrame.CalculationStartVDateField.Enabled = A_0;
			mFrame.LongDescriptionVMemo.Enabled = A_0;
			mFrame.ShortDescriptionVEdit.Enabled = A_0;
			mFrame.LocationVEdit.Enabled = A_0;
			mFrame.StateSearchVEditPanel.Enabled = A_0;
			mFrame.OtherStateSearchVEditPanel.Enabled = A_0;
			mFrame.BranchVEdit.Enabled = A_0;
			mFrame.EconomicSectorVComboBox.Enabled = A_0;
			mFrame.TypeOfEmployerVComboBox.Enabled = A_0;
			mFrame.LegalFormVComboBox.Enabled = A_0;
			mFrame.SupplyPathFinacialAccountingVEdit.Enabled = A_0;
			mFrame.DifferentCompanyNumberFinancialAccountingVComboBox.Enabled = A_0;
			mFrame.DifferentCompanyNumberCostingVComboBox.Enabled = A_0;
			mFrame.PhoneVEdit.Enabled = A_0;
			mFrame.FaxVEdit.Enabled = A_0;
			mFrame.EMailVEditPanel.Enabled = A_0;
			mFrame.HomepageURLVEditPanel.Enabled = A_0;
			mFrame.AlternativeCurrencyVComboBox.Enabled = A_0;
			mFrame.FederalStateVComboBox.Enabled = A_0;
			mFrame.RegionForCalendarVComboBox.Enabled = A_0;
			mFrame.RegionForChurchTaxVComboBox.Enabled = A_0;
			mFrame.CostCenterSupplyCheckBox.Enabled = A_0;
			mFrame.CostUnitSupplyCheckBox.Enabled = A_0;
			mFrame.MonthsOfCalculationLabelVNumberField.Enabled = A_0;
			mFrame.FinancialAccountingProgramVComboBox.Enabled = A_0;
			mFrame.CostingProgramVComboBox.Enabled = A_0;
			mFrame.ValidFromVDateField.Enabled = A_0;
			mFrame.VCompanyFoundationAttributiveCompanyListFrame1.SetGridEditable(A_0);
			mFrame.VCompanyFoundationContactListFrame1.SetGridEditable(A_0);
			mFrame.PNotePanel1.SetGridEditable(A_0);
			mFrame.SeparatorVEdit.Enabled = A_0;
			mFrame.CostTypeBaseSupplyVCheckBox.Enabled = A_0;
			mFrame.ERAComparisonMonthVDateField.Enabled = A_0;
			mFrame.ERAImplementationVDateField.Enabled = A_0;
			mFrame.Payment1VNumberField.Enabled = A_0;
			mFrame.Payment2VNumberField.Enabled = A_0;
			mFrame.Payment3VNumberField.Enabled = A_0;
			mFrame.Payment4VNumberField.Enabled = A_0;
			mFrame.TypeOfBusinessVComboBox.Enabled = A_0;
			mFrame.OtherDescriptionVEdit.Enabled = A_0;
			mFrame.OtherPAddressPanel.Enabled = A_0;
			mFrame.OtherPigeonHoleVEdit.Enabled = A_0;
			mFrame.OtherPostalCodeOfPigeonHoleVEdit.Enabled = A_0;
			mFrame.IsMultipleVCheckBox.Enabled = A_0;
			mFrame.IsSuperordinatedForConsolidationVCheckBox.Enabled = A_0;
			mFrame.SuperordinatedCompanyForConsolidationSearchVEditPanel.Enabled = A_0;
			mFrame.CommunityCodeVEdit.Enabled = A_0;
			mFrame.StatusByInsolvencyVComboBox.Enabled = A_0;
			mFrame.InsolventlyFromVDateField.Enabled = A_0;
			mFrame.InsolventlyUntilVDateField.Enabled = A_0;
		}
	}
}
