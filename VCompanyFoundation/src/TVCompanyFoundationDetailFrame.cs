/*
 * Builds the company detail page in code and routes user input to a CompanyFoundationDetailState.
 * Almost every field's change event goes to Change, which only enables Save. A few fields also run
 * state logic: leaving Valid From, choosing a federal state, a financial accounting program or a
 * company to copy from. Search panels call the state with true on a button click and with false
 * when the panel is left, and the latter only while the state is valid. Every handler checks
 * mState first, so events raised before SetState do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PComponents;
using VarCom10;

namespace VCompanyFoundation
{
	/// <summary>
	/// The detail page of the company foundation view: the company's payroll master data on three tabs, the
	/// contacts, the attributive companies and the notes; every edit enables Save of its state.
	/// </summary>
	public class TVCompanyFoundationDetailFrame : TVDetailFrame
	{
		public TVComboBox AlternativeCurrencyVComboBox;
		public TVEdit BranchVEdit;
		public TVDateField CalculationStartVDateField;
		public TVEdit CommunityCodeVEdit;
		public TVEdit CompanyKeyOfPreSystemVEdit;
		public TVComboBox CompanyVComboBox;
		public TVLabel CompanyVLabel;
		public TVCheckBox CostCenterSupplyCheckBox;
		public TVCheckBox CostTypeBaseSupplyVCheckBox;
		public TVCheckBox CostUnitSupplyCheckBox;
		public TVComboBox CostingProgramVComboBox;
		public TVComboBox CurrencyVComboBox;
		public TVNumberField DayVNumberField;
		public TVEdit DescriptionVEdit;
		public TVComboBox DifferentCompanyNumberCostingVComboBox;
		public TVComboBox DifferentCompanyNumberFinancialAccountingVComboBox;
		public TVEditPanel EMailVEditPanel;
		public TVDateField ERAComparisonMonthVDateField;
		public TVDateField ERAImplementationVDateField;
		public TVEditPanel ERAModelVEditPanel;
		public TVComboBox EconomicSectorVComboBox;
		public TVEdit FaxVEdit;
		public TVComboBox FederalStateVComboBox;
		public TVComboBox FinancialAccountingProgramVComboBox;
		public TVNumberField HolidayDemandVNumberField;
		public TVEditPanel HomepageURLVEditPanel;
		public TVDateField InsolventlyFromVDateField;
		public TVDateField InsolventlyUntilVDateField;
		public TVCheckBox IsMultipleVCheckBox;
		public TVCheckBox IsSuperordinatedForConsolidationVCheckBox;
		public TVEdit KeyVEdit;
		public TVComboBox LegalFormVComboBox;
		public TVEdit LocationVEdit;
		public TVMemo LongDescriptionVMemo;
		public TVNumberField MonthVNumberField;
		public TVNumberField MonthsOfCalculationLabelVNumberField;
		public TVEdit OtherDescriptionVEdit;
		public TVEdit OtherPigeonHoleVEdit;
		public TVEdit OtherPostalCodeOfPigeonHoleVEdit;
		public TVEditPanel OtherStateSearchVEditPanel;
		public TVEdit PCompanyKeyVEditField;
		public TVNumberField Payment1VNumberField;
		public TVNumberField Payment2VNumberField;
		public TVNumberField Payment3VNumberField;
		public TVNumberField Payment4VNumberField;
		public TVEdit PhoneVEdit;
		public TVEdit PigeonHoleVEdit;
		public TVEdit PostalCodeOfPigeonHoleVEdit;
		public TVComboBox RegionForCalendarVComboBox;
		public TVComboBox RegionForChurchTaxVComboBox;
		public TVEdit SeparatorVEdit;
		public TVEdit ShortDescriptionVEdit;
		public TVComboBox SpecificVComboBox;
		public TVEditPanel StateSearchVEditPanel;
		public TVComboBox StatusByInsolvencyVComboBox;
		public TVEditPanel SuperordinatedCompanyForConsolidationSearchVEditPanel;
		public TVEdit SupplyPathFinacialAccountingVEdit;
		public TVComboBox TypeOfBusinessVComboBox;
		public TVComboBox TypeOfEmployerVComboBox;
		public TVDateField ValidFromVDateField;
		public TVNumberField WeekVNumberField;
		public TVEditPanel WorkingTimeVEditPanel;
		public PictureBox LogoImage;
		public ToolTip toolTip1;
		public TPAddressPanel PAddressPanel1;
		public TPAddressPanel OtherPAddressPanel;
		public TPNotePanel PNotePanel1;
		public TVCompanyFoundationContactListFrame VCompanyFoundationContactListFrame1;
		public TVCompanyFoundationAttributiveCompanyListFrame VCompanyFoundationAttributiveCompanyListFrame1;
		public TVTranslator VTranslator1;
		public TVPageControl PageControl1;
		private CompanyFoundationDetailState mState;

		public TVCompanyFoundationDetailFrame()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Until this is called, mState is null and every edit, search and selection on the page is
		/// ignored.
		/// </summary>
		public void SetState(CompanyFoundationDetailState state)
		{
			mState = state;
		}

		/// <summary>Shows the logo; its file name is kept as the image's tool tip.</summary>
		public void SetLogo(Image logo, string filename)
		{
			LogoImage.Image = logo;
			// A null file name leaves an empty tool tip.
			toolTip1.SetToolTip(LogoImage, filename ?? "");
		}

		/// <summary>
		/// Shared by the text, selection and checked events of nearly all fields and both address
		/// panels. It does no validation and only enables Save.
		/// </summary>
		private void Change(object sender, EventArgs e)
		{
			if (mState != null)
				mState.EnableSave();
		}

		private void ValidFromLeave(object sender, EventArgs e)
		{
			// Runs on leaving the field, not on each keystroke. The calculation start is set
			// before the federal state list is refilled.
			if (mState != null && mState.IsValid())
			{
				mState.SetCalculationStartVDateField();
				mState.FillFederalStateVComboBox();
			}
		}

		private void FederalStateChanged(object sender, EventArgs e)
		{
			// IsInUpdate skips selection changes made while the controller is updating, and an
			// index of -1 (no selection) is ignored. Change was subscribed to this combo box
			// first, so it runs before this handler.
			if (mState != null && mState.IsValid() && !mState.GetController().IsInUpdate() && FederalStateVComboBox.SelectedIndex >= 0)
				mState.SetRegionVComboBoxItems(FederalStateVComboBox.SelectedIndex);
		}

		private void FinancialAccountingProgramChanged(object sender, EventArgs e)
		{
			if (mState != null && mState.IsValid() && !mState.GetController().IsInUpdate())
			{
				// The state first reacts to the new program and then recomputes which fields are
				// required.
				mState.FinancialAccountingProgramVComboBoxChanged();
				mState.SetRequiredFields();
			}
		}

		private void CompanyChanged(object sender, EventArgs e)
		{
			// This combo box is wired only here and not to Change, so choosing a company does not
			// enable Save by itself.
			if (mState != null && mState.IsValid() && !mState.GetController().IsInUpdate() && CompanyVComboBox.SelectedIndex >= 0)
				mState.SetCompany(CompanyVComboBox.SelectedIndex);
		}

		/// <summary>
		/// The label sits 3 pixels lower than the field and is 170 wide, and the field starts 175
		/// to its right. For example, x 388 and y 8 put the label at (388, 11) and the field at
		/// (563, 8). A memo is forced to height 21; other fields keep their own height.
		/// </summary>
		private static void AddField(Control parent, string label, Control field, int x, int y, int width)
		{
			parent.Controls.Add(new TVLabel { Text = label, Location = new Point(x, y + 3), Size = new Size(170, 17) });
			field.Location = new Point(x + 175, y);
			field.Size = new Size(width, field is TVMemo ? 21 : field.Height);
			parent.Controls.Add(field);
		}

		/// <summary>
		/// The two different-company-number combo boxes keep an editable style, so they listen to
		/// both TextChanged and SelectedIndexChanged. The company row is placed by hand at y 400,
		/// just below the last AddField row (372 + 26). The address panels and the logo go further
		/// down, so page0 scrolls. The contacts, attributive companies and notes tabs are appended
		/// after the three field pages.
		/// </summary>
		private void InitializeComponent()
		{
			AlternativeCurrencyVComboBox = new TVComboBox();
			AlternativeCurrencyVComboBox.Name = "AlternativeCurrencyVComboBox";
			AlternativeCurrencyVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			AlternativeCurrencyVComboBox.SelectedIndexChanged += Change;
			BranchVEdit = new TVEdit();
			BranchVEdit.Name = "BranchVEdit";
			BranchVEdit.TextChanged += Change;
			CalculationStartVDateField = new TVDateField();
			CalculationStartVDateField.Name = "CalculationStartVDateField";
			CalculationStartVDateField.TextChanged += Change;
			CommunityCodeVEdit = new TVEdit();
			CommunityCodeVEdit.Name = "CommunityCodeVEdit";
			CommunityCodeVEdit.TextChanged += Change;
			CompanyKeyOfPreSystemVEdit = new TVEdit();
			CompanyKeyOfPreSystemVEdit.Name = "CompanyKeyOfPreSystemVEdit";
			CompanyKeyOfPreSystemVEdit.TextChanged += Change;
			CostCenterSupplyCheckBox = new TVCheckBox();
			CostCenterSupplyCheckBox.Name = "CostCenterSupplyCheckBox";
			CostCenterSupplyCheckBox.CheckedChanged += Change;
			CostTypeBaseSupplyVCheckBox = new TVCheckBox();
			CostTypeBaseSupplyVCheckBox.Name = "CostTypeBaseSupplyVCheckBox";
			CostTypeBaseSupplyVCheckBox.CheckedChanged += Change;
			CostUnitSupplyCheckBox = new TVCheckBox();
			CostUnitSupplyCheckBox.Name = "CostUnitSupplyCheckBox";
			CostUnitSupplyCheckBox.CheckedChanged += Change;
			CostingProgramVComboBox = new TVComboBox();
			CostingProgramVComboBox.Name = "CostingProgramVComboBox";
			CostingProgramVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			CostingProgramVComboBox.SelectedIndexChanged += Change;
			CurrencyVComboBox = new TVComboBox();
			CurrencyVComboBox.Name = "CurrencyVComboBox";
			CurrencyVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			CurrencyVComboBox.SelectedIndexChanged += Change;
			DayVNumberField = new TVNumberField();
			DayVNumberField.Name = "DayVNumberField";
			DayVNumberField.TextChanged += Change;
			DescriptionVEdit = new TVEdit();
			DescriptionVEdit.Name = "DescriptionVEdit";
			DescriptionVEdit.TextChanged += Change;
			DifferentCompanyNumberCostingVComboBox = new TVComboBox();
			DifferentCompanyNumberCostingVComboBox.Name = "DifferentCompanyNumberCostingVComboBox";
			DifferentCompanyNumberCostingVComboBox.TextChanged += Change;
			DifferentCompanyNumberCostingVComboBox.SelectedIndexChanged += Change;
			DifferentCompanyNumberFinancialAccountingVComboBox = new TVComboBox();
			DifferentCompanyNumberFinancialAccountingVComboBox.Name = "DifferentCompanyNumberFinancialAccountingVComboBox";
			DifferentCompanyNumberFinancialAccountingVComboBox.TextChanged += Change;
			DifferentCompanyNumberFinancialAccountingVComboBox.SelectedIndexChanged += Change;
			EMailVEditPanel = new TVEditPanel();
			EMailVEditPanel.Name = "EMailVEditPanel";
			EMailVEditPanel.TextChanged += Change;
			ERAComparisonMonthVDateField = new TVDateField();
			ERAComparisonMonthVDateField.Name = "ERAComparisonMonthVDateField";
			ERAComparisonMonthVDateField.TextChanged += Change;
			ERAImplementationVDateField = new TVDateField();
			ERAImplementationVDateField.Name = "ERAImplementationVDateField";
			ERAImplementationVDateField.TextChanged += Change;
			ERAModelVEditPanel = new TVEditPanel();
			ERAModelVEditPanel.Name = "ERAModelVEditPanel";
			ERAModelVEditPanel.TextChanged += Change;
			EconomicSectorVComboBox = new TVComboBox();
			EconomicSectorVComboBox.Name = "EconomicSectorVComboBox";
			EconomicSectorVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			EconomicSectorVComboBox.SelectedIndexChanged += Change;
			FaxVEdit = new TVEdit();
			FaxVEdit.Name = "FaxVEdit";
			FaxVEdit.TextChanged += Change;
			FederalStateVComboBox = new TVComboBox();
			FederalStateVComboBox.Name = "FederalStateVComboBox";
			FederalStateVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			FederalStateVComboBox.SelectedIndexChanged += Change;
			FinancialAccountingProgramVComboBox = new TVComboBox();
			FinancialAccountingProgramVComboBox.Name = "FinancialAccountingProgramVComboBox";
			FinancialAccountingProgramVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			FinancialAccountingProgramVComboBox.SelectedIndexChanged += Change;
			HolidayDemandVNumberField = new TVNumberField();
			HolidayDemandVNumberField.Name = "HolidayDemandVNumberField";
			HolidayDemandVNumberField.TextChanged += Change;
			HomepageURLVEditPanel = new TVEditPanel();
			HomepageURLVEditPanel.Name = "HomepageURLVEditPanel";
			HomepageURLVEditPanel.TextChanged += Change;
			InsolventlyFromVDateField = new TVDateField();
			InsolventlyFromVDateField.Name = "InsolventlyFromVDateField";
			InsolventlyFromVDateField.TextChanged += Change;
			InsolventlyUntilVDateField = new TVDateField();
			InsolventlyUntilVDateField.Name = "InsolventlyUntilVDateField";
			InsolventlyUntilVDateField.TextChanged += Change;
			IsMultipleVCheckBox = new TVCheckBox();
			IsMultipleVCheckBox.Name = "IsMultipleVCheckBox";
			IsMultipleVCheckBox.CheckedChanged += Change;
			IsSuperordinatedForConsolidationVCheckBox = new TVCheckBox();
			IsSuperordinatedForConsolidationVCheckBox.Name = "IsSuperordinatedForConsolidationVCheckBox";
			IsSuperordinatedForConsolidationVCheckBox.CheckedChanged += Change;
			KeyVEdit = new TVEdit();
			KeyVEdit.Name = "KeyVEdit";
			KeyVEdit.TextChanged += Change;
			LegalFormVComboBox = new TVComboBox();
			LegalFormVComboBox.Name = "LegalFormVComboBox";
			LegalFormVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			LegalFormVComboBox.SelectedIndexChanged += Change;
			LocationVEdit = new TVEdit();
			LocationVEdit.Name = "LocationVEdit";
			LocationVEdit.TextChanged += Change;
			LongDescriptionVMemo = new TVMemo();
			LongDescriptionVMemo.Name = "LongDescriptionVMemo";
			LongDescriptionVMemo.TextChanged += Change;
			MonthVNumberField = new TVNumberField();
			MonthVNumberField.Name = "MonthVNumberField";
			MonthVNumberField.TextChanged += Change;
			MonthsOfCalculationLabelVNumberField = new TVNumberField();
			MonthsOfCalculationLabelVNumberField.Name = "MonthsOfCalculationLabelVNumberField";
			MonthsOfCalculationLabelVNumberField.TextChanged += Change;
			OtherDescriptionVEdit = new TVEdit();
			OtherDescriptionVEdit.Name = "OtherDescriptionVEdit";
			OtherDescriptionVEdit.TextChanged += Change;
			OtherPigeonHoleVEdit = new TVEdit();
			OtherPigeonHoleVEdit.Name = "OtherPigeonHoleVEdit";
			OtherPigeonHoleVEdit.TextChanged += Change;
			OtherPostalCodeOfPigeonHoleVEdit = new TVEdit();
			OtherPostalCodeOfPigeonHoleVEdit.Name = "OtherPostalCodeOfPigeonHoleVEdit";
			OtherPostalCodeOfPigeonHoleVEdit.TextChanged += Change;
			OtherStateSearchVEditPanel = new TVEditPanel();
			OtherStateSearchVEditPanel.Name = "OtherStateSearchVEditPanel";
			OtherStateSearchVEditPanel.TextChanged += Change;
			PCompanyKeyVEditField = new TVEdit();
			PCompanyKeyVEditField.Name = "PCompanyKeyVEditField";
			PCompanyKeyVEditField.TextChanged += Change;
			Payment1VNumberField = new TVNumberField();
			Payment1VNumberField.Name = "Payment1VNumberField";
			Payment1VNumberField.TextChanged += Change;
			Payment2VNumberField = new TVNumberField();
			Payment2VNumberField.Name = "Payment2VNumberField";
			Payment2VNumberField.TextChanged += Change;
			Payment3VNumberField = new TVNumberField();
			Payment3VNumberField.Name = "Payment3VNumberField";
			Payment3VNumberField.TextChanged += Change;
			Payment4VNumberField = new TVNumberField();
			Payment4VNumberField.Name = "Payment4VNumberField";
			Payment4VNumberField.TextChanged += Change;
			PhoneVEdit = new TVEdit();
			PhoneVEdit.Name = "PhoneVEdit";
			PhoneVEdit.TextChanged += Change;
			PigeonHoleVEdit = new TVEdit();
			PigeonHoleVEdit.Name = "PigeonHoleVEdit";
			PigeonHoleVEdit.TextChanged += Change;
			PostalCodeOfPigeonHoleVEdit = new TVEdit();
			PostalCodeOfPigeonHoleVEdit.Name = "PostalCodeOfPigeonHoleVEdit";
			PostalCodeOfPigeonHoleVEdit.TextChanged += Change;
			RegionForCalendarVComboBox = new TVComboBox();
			RegionForCalendarVComboBox.Name = "RegionForCalendarVComboBox";
			RegionForCalendarVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			RegionForCalendarVComboBox.SelectedIndexChanged += Change;
			RegionForChurchTaxVComboBox = new TVComboBox();
			RegionForChurchTaxVComboBox.Name = "RegionForChurchTaxVComboBox";
			RegionForChurchTaxVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			RegionForChurchTaxVComboBox.SelectedIndexChanged += Change;
			SeparatorVEdit = new TVEdit();
			SeparatorVEdit.Name = "SeparatorVEdit";
			SeparatorVEdit.TextChanged += Change;
			ShortDescriptionVEdit = new TVEdit();
			ShortDescriptionVEdit.Name = "ShortDescriptionVEdit";
			ShortDescriptionVEdit.TextChanged += Change;
			SpecificVComboBox = new TVComboBox();
			SpecificVComboBox.Name = "SpecificVComboBox";
			SpecificVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			SpecificVComboBox.SelectedIndexChanged += Change;
			StateSearchVEditPanel = new TVEditPanel();
			StateSearchVEditPanel.Name = "StateSearchVEditPanel";
			StateSearchVEditPanel.TextChanged += Change;
			StatusByInsolvencyVComboBox = new TVComboBox();
			StatusByInsolvencyVComboBox.Name = "StatusByInsolvencyVComboBox";
			StatusByInsolvencyVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			StatusByInsolvencyVComboBox.SelectedIndexChanged += Change;
			SuperordinatedCompanyForConsolidationSearchVEditPanel = new TVEditPanel();
			SuperordinatedCompanyForConsolidationSearchVEditPanel.Name = "SuperordinatedCompanyForConsolidationSearchVEditPanel";
			SuperordinatedCompanyForConsolidationSearchVEditPanel.TextChanged += Change;
			SupplyPathFinacialAccountingVEdit = new TVEdit();
			SupplyPathFinacialAccountingVEdit.Name = "SupplyPathFinacialAccountingVEdit";
			SupplyPathFinacialAccountingVEdit.TextChanged += Change;
			TypeOfBusinessVComboBox = new TVComboBox();
			TypeOfBusinessVComboBox.Name = "TypeOfBusinessVComboBox";
			TypeOfBusinessVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			TypeOfBusinessVComboBox.SelectedIndexChanged += Change;
			TypeOfEmployerVComboBox = new TVComboBox();
			TypeOfEmployerVComboBox.Name = "TypeOfEmployerVComboBox";
			TypeOfEmployerVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			TypeOfEmployerVComboBox.SelectedIndexChanged += Change;
			ValidFromVDateField = new TVDateField();
			ValidFromVDateField.Name = "ValidFromVDateField";
			ValidFromVDateField.TextChanged += Change;
			WeekVNumberField = new TVNumberField();
			WeekVNumberField.Name = "WeekVNumberField";
			WeekVNumberField.TextChanged += Change;
			WorkingTimeVEditPanel = new TVEditPanel();
			WorkingTimeVEditPanel.Name = "WorkingTimeVEditPanel";
			WorkingTimeVEditPanel.TextChanged += Change;
			LogoImage = new PictureBox();
			toolTip1 = new ToolTip();
			PAddressPanel1 = new TPAddressPanel();
			OtherPAddressPanel = new TPAddressPanel();
			PNotePanel1 = new TPNotePanel();
			VCompanyFoundationContactListFrame1 = new TVCompanyFoundationContactListFrame();
			VCompanyFoundationAttributiveCompanyListFrame1 = new TVCompanyFoundationAttributiveCompanyListFrame();
			VTranslator1 = new TVTranslator();
			CompanyVLabel = new TVLabel();
			CompanyVComboBox = new TVComboBox();
			PageControl1 = new TVPageControl();
			SuspendLayout();
			CompanyVComboBox.Name = "CompanyVComboBox";
			CompanyVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			CompanyVComboBox.SelectedIndexChanged += CompanyChanged;
			CompanyVLabel.Text = "Übernehmen von Firma";
			ValidFromVDateField.Leave += ValidFromLeave;
			FederalStateVComboBox.SelectedIndexChanged += FederalStateChanged;
			FinancialAccountingProgramVComboBox.SelectedIndexChanged += FinancialAccountingProgramChanged;
			WorkingTimeVEditPanel.OnButtonClick += s => { if (mState != null) mState.SearchWorkingTime(true, "", WorkingTimeVEditPanel.Text); };
			WorkingTimeVEditPanel.OnPanelExit += s => { if (mState != null && mState.IsValid()) mState.SearchWorkingTime(false, "", WorkingTimeVEditPanel.Text); };
			ERAModelVEditPanel.OnButtonClick += s => { if (mState != null) mState.SearchERAModel(true, "", ERAModelVEditPanel.Text); };
			ERAModelVEditPanel.OnPanelExit += s => { if (mState != null && mState.IsValid()) mState.SearchERAModel(false, "", ERAModelVEditPanel.Text); };
			EMailVEditPanel.OnButtonClick += s => { if (mState != null) mState.DisplayEmailInBrowser(EMailVEditPanel.Text); };
			StateSearchVEditPanel.OnButtonClick += s => { if (mState != null) mState.SearchState(true, false); };
			StateSearchVEditPanel.OnPanelExit += s => { if (mState != null && mState.IsValid()) mState.SearchState(false, false); };
			OtherStateSearchVEditPanel.OnButtonClick += s => { if (mState != null) mState.SearchState(true, true); };
			OtherStateSearchVEditPanel.OnPanelExit += s => { if (mState != null && mState.IsValid()) mState.SearchState(false, true); };
			SuperordinatedCompanyForConsolidationSearchVEditPanel.OnButtonClick += s => { if (mState != null) mState.SearchSuperordinatedCompany(true); };
			SuperordinatedCompanyForConsolidationSearchVEditPanel.OnPanelExit += s => { if (mState != null && mState.IsValid()) mState.SearchSuperordinatedCompany(false); };
			// the company's key and description are shown, not entered here
			KeyVEdit.ReadOnly = true;
			DescriptionVEdit.ReadOnly = true;
			// a stored company has a federal state (the state reports one missing as missing read rights)
			FederalStateVComboBox.Required = true;
			PAddressPanel1.Changed += Change;
			OtherPAddressPanel.Changed += Change;
			LogoImage.SizeMode = PictureBoxSizeMode.Zoom;
			LogoImage.BorderStyle = BorderStyle.FixedSingle;
			PageControl1.Dock = DockStyle.Fill;
			VTranslator1.ParentControl = this;
			VTranslator1.Module = "PYCompanyFoundation";
			TabPage page0 = new TabPage("Allgemein");
			PageControl1.TabPages.Add(page0);
			AddField(page0, "Branch", BranchVEdit, 8, 8, 200);
			AddField(page0, "Community Code", CommunityCodeVEdit, 388, 8, 200);
			AddField(page0, "Company Key Of Pre System", CompanyKeyOfPreSystemVEdit, 8, 34, 200);
			AddField(page0, "Description", DescriptionVEdit, 8, 60, 200);
			AddField(page0, "EMail", EMailVEditPanel, 388, 60, 200);
			AddField(page0, "Economic Sector", EconomicSectorVComboBox, 8, 86, 200);
			AddField(page0, "Fax", FaxVEdit, 388, 86, 200);
			AddField(page0, "Federal State", FederalStateVComboBox, 8, 112, 200);
			AddField(page0, "Homepage URL", HomepageURLVEditPanel, 388, 112, 200);
			AddField(page0, "Is Multiple", IsMultipleVCheckBox, 8, 138, 20);
			AddField(page0, "Is Superordinated For Consolidation", IsSuperordinatedForConsolidationVCheckBox, 388, 138, 20);
			AddField(page0, "Key", KeyVEdit, 8, 164, 200);
			AddField(page0, "Location", LocationVEdit, 388, 164, 200);
			AddField(page0, "Long Description", LongDescriptionVMemo, 8, 190, 200);
			AddField(page0, "Other Description", OtherDescriptionVEdit, 388, 190, 200);
			AddField(page0, "Other Pigeon Hole", OtherPigeonHoleVEdit, 8, 216, 200);
			AddField(page0, "Other Postal Code Of Pigeon Hole", OtherPostalCodeOfPigeonHoleVEdit, 388, 216, 200);
			AddField(page0, "Other State", OtherStateSearchVEditPanel, 8, 242, 200);
			AddField(page0, "PCompany Key", PCompanyKeyVEditField, 388, 242, 200);
			AddField(page0, "Phone", PhoneVEdit, 8, 268, 200);
			AddField(page0, "Pigeon Hole", PigeonHoleVEdit, 388, 268, 200);
			AddField(page0, "Postal Code Of Pigeon Hole", PostalCodeOfPigeonHoleVEdit, 8, 294, 200);
			AddField(page0, "Region For Calendar", RegionForCalendarVComboBox, 388, 294, 200);
			AddField(page0, "Region For Church Tax", RegionForChurchTaxVComboBox, 8, 320, 200);
			AddField(page0, "Short Description", ShortDescriptionVEdit, 388, 320, 200);
			AddField(page0, "State", StateSearchVEditPanel, 8, 346, 200);
			AddField(page0, "Superordinated Company For Consolidation", SuperordinatedCompanyForConsolidationSearchVEditPanel, 388, 346, 200);
			AddField(page0, "Valid From", ValidFromVDateField, 8, 372, 200);
			TabPage page1 = new TabPage("Abrechnung");
			PageControl1.TabPages.Add(page1);
			AddField(page1, "Alternative Currency", AlternativeCurrencyVComboBox, 8, 8, 200);
			AddField(page1, "Calculation Start", CalculationStartVDateField, 388, 8, 200);
			AddField(page1, "Cost Center Supply", CostCenterSupplyCheckBox, 8, 34, 20);
			AddField(page1, "Cost Type Base Supply", CostTypeBaseSupplyVCheckBox, 388, 34, 20);
			AddField(page1, "Cost Unit Supply", CostUnitSupplyCheckBox, 8, 60, 20);
			AddField(page1, "Costing Program", CostingProgramVComboBox, 388, 60, 200);
			AddField(page1, "Currency", CurrencyVComboBox, 8, 86, 200);
			AddField(page1, "Day", DayVNumberField, 388, 86, 200);
			AddField(page1, "Different Company Number Costing", DifferentCompanyNumberCostingVComboBox, 8, 112, 200);
			AddField(page1, "Different Company Number Financial Accounting", DifferentCompanyNumberFinancialAccountingVComboBox, 388, 112, 200);
			AddField(page1, "Financial Accounting Program", FinancialAccountingProgramVComboBox, 8, 138, 200);
			AddField(page1, "Holiday Demand", HolidayDemandVNumberField, 388, 138, 200);
			AddField(page1, "Legal Form", LegalFormVComboBox, 8, 164, 200);
			AddField(page1, "Month", MonthVNumberField, 388, 164, 200);
			AddField(page1, "Months Of Calculation Label", MonthsOfCalculationLabelVNumberField, 8, 190, 200);
			AddField(page1, "Separator", SeparatorVEdit, 388, 190, 200);
			AddField(page1, "Specific", SpecificVComboBox, 8, 216, 200);
			AddField(page1, "Supply Path Finacial Accounting", SupplyPathFinacialAccountingVEdit, 388, 216, 200);
			AddField(page1, "Type Of Business", TypeOfBusinessVComboBox, 8, 242, 200);
			AddField(page1, "Type Of Employer", TypeOfEmployerVComboBox, 388, 242, 200);
			AddField(page1, "Week", WeekVNumberField, 8, 268, 200);
			AddField(page1, "Working Time", WorkingTimeVEditPanel, 388, 268, 200);
			TabPage page2 = new TabPage("ERA / Insolvenz");
			PageControl1.TabPages.Add(page2);
			AddField(page2, "ERAComparison Month", ERAComparisonMonthVDateField, 8, 8, 200);
			AddField(page2, "ERAImplementation", ERAImplementationVDateField, 388, 8, 200);
			AddField(page2, "ERAModel", ERAModelVEditPanel, 8, 34, 200);
			AddField(page2, "Insolvently From", InsolventlyFromVDateField, 388, 34, 200);
			AddField(page2, "Insolvently Until", InsolventlyUntilVDateField, 8, 60, 200);
			AddField(page2, "Payment1", Payment1VNumberField, 388, 60, 200);
			AddField(page2, "Payment2", Payment2VNumberField, 8, 86, 200);
			AddField(page2, "Payment3", Payment3VNumberField, 388, 86, 200);
			AddField(page2, "Payment4", Payment4VNumberField, 8, 112, 200);
			AddField(page2, "Status By Insolvency", StatusByInsolvencyVComboBox, 388, 112, 200);
			CompanyVLabel.Location = new Point(8, 403);
			CompanyVLabel.Size = new Size(170, 17);
			CompanyVComboBox.Location = new Point(183, 400);
			CompanyVComboBox.Size = new Size(200, 21);
			page0.Controls.AddRange(new Control[] { CompanyVLabel, CompanyVComboBox });
			AddField(page0, "Anschrift", PAddressPanel1, 8, 430, 200);
			AddField(page0, "Andere Anschrift", OtherPAddressPanel, 388, 430, 200);
			AddField(page0, "Logo", LogoImage, 8, 490, 120);
			page0.AutoScroll = true;
			TabPage contacts = new TabPage("Ansprechpartner");
			VCompanyFoundationContactListFrame1.Dock = DockStyle.Fill;
			contacts.Controls.Add(VCompanyFoundationContactListFrame1);
			TabPage attributives = new TabPage("Zugeordnete Firmen");
			VCompanyFoundationAttributiveCompanyListFrame1.Dock = DockStyle.Fill;
			attributives.Controls.Add(VCompanyFoundationAttributiveCompanyListFrame1);
			TabPage notes = new TabPage("Notizen");
			PNotePanel1.Dock = DockStyle.Fill;
			notes.Controls.Add(PNotePanel1);
			PageControl1.TabPages.AddRange(new[] { contacts, attributives, notes });
			Controls.Add(PageControl1);
			Controls.Add(VTranslator1);
			Name = "TVCompanyFoundationDetailFrame";
			Size = new Size(800, 480);
			ResumeLayout(false);
		}
	}
}
