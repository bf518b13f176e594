/*
 * A modal dialog for choosing a source and a target costing area, a source and a target costing
 * year and, for each side, a plan variant. The constructor builds the two area lists and fills the
 * area boxes. SetCompany must run next: it loads the company's years, presets both year boxes and
 * runs the change handlers. The year handlers rebuild each side's plan variant list for the chosen
 * year, and the area handlers show a side's plan variant box only when that side's area is Plan.
 * The caller reads the choices back through the Get methods, which map combo indices back through
 * the same lists, and Dispose releases every list the form still holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
 
using ForwardSoftware.Windows.Forms;
 
using CostingStringLists;
using BasicCostingWrapper;
using BaseWrapper;

namespace VCostingQuantity
{
	public class TSelectAreaAndYearFromToDialog : TVForm
	{
		public VarCom10.TVPanel Panel1;
		public VarCom10.TVLabel VLabel1;
		public VarCom10.TVLabel VLabel2;
		public VarCom10.TVLabel VLabel3;
		public VarCom10.TVLabel vonVLabel;
		public VarCom10.TVLabel nachVLabel;
		public VarCom10.TVLabel PlanVariantVLabelQ;
		public VarCom10.TVComboBox VComboBoxAreas;
		public VarCom10.TVComboBox VComboBoxYearFrom;
		public VarCom10.TVComboBox VComboBoxYearTo;
		public VarCom10.TVComboBox AreaToVComboBox;
		public VarCom10.TVComboBox PlanVariantsToVComboBox;
		public VarCom10.TVComboBox PlanVariantsFromVComboBox;
		public VarCom10.TVPanel Panel2;
		public System.Windows.Forms.Button CancelButtonQ;
		public System.Windows.Forms.Button OkButton;
		public VarCom10.TVTranslator ButtonTranslator;
		public VarCom10.TVTranslator VTranslator1;
		private SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Each area box has its own list, so an index read from a box is mapped through the list
		/// that filled it.
		/// </summary>
		private  AreaTypeStringList mAreas = null;
		private  AreaTypeStringList mAreasTo =null;
		/// <summary>
		/// These stay null until a year handler first runs. Each handler replaces the list whenever
		/// its year changes.
		/// </summary>
		private  PlanVariantStringList mPlanVariantsFrom = null;
		private  PlanVariantStringList mPlanVariantsTo = null;
		/// <summary>
		/// Both year boxes share this one list. It is null until SetCompany runs, so the year
		/// getters need SetCompany first.
		/// </summary>
		private  CostingYearStringList mYears = null;
		/// <summary>
		/// Read by the year handlers when they build plan variant lists, so they must not run
		/// before SetCompany assigns it.
		/// </summary>
		private  CompanyShort mCompany;


		/// <summary>
		/// Erforderlich für die Designerunterstützung
		/// </summary>
		public TSelectAreaAndYearFromToDialog()
		{
			mAreas = null;
			mAreasTo = null;
			mPlanVariantsFrom = null;
			mPlanVariantsTo = null;
			mYears = null;
			// ok stays false only if something below throws; the finally block then disposes the
			// partly built form.
			bool ok = false;
			try
			{
				//Z.B. DesignMode nicht, wenn von IDE geöffnet ist.
				//Aber im Designer nach dem ersten Save.
				InitializeComponent();

				// In the designer the method returns before the lists are created, so mAreas and
				// mAreasTo stay null there.
				if (DesignMode) 			{ ok = true; return; } 	//Bei Formular im Windows Editor  im VStudio
				if (NetHelpers.Designing()) { ok = true; return; }  //Nicht im Designer

				mAreas = new AreaTypeStringList();
				mAreasTo = new AreaTypeStringList();

				VTranslator1.Register(mAreas, "AreasFrom");
				VTranslator1.Register(mAreasTo, "AreasTo");

				// This needs mAreas and mAreasTo to exist, so it must run after they are created.
				FillComboBoxes();
				ok = true;
			}
			finally
			{
				if (!ok) base.Dispose(true);
			}
		}


		/// <summary>
		/// Everything that depends on the company is set up here, so the dialog needs this call
		/// before it is shown.
		/// </summary>
		public void SetCompany(CompanyShort A_0)
		{
			// This resets both area boxes to their first entry before the year and visibility
			// handlers run below.
			FillComboBoxes();
			
			// mCompany must be set before the year handlers run, because they build the plan
			// variant lists for this company.
			mCompany = A_0;

			mYears = new CostingYearStringList(A_0);

            // The selection below does not depend on this value; the years are chosen by their
            // position in mYears.
            var currentYear = new CostingYear(CostingYear.GetCurrentCostingYear(A_0.ObjectID));

            // Both boxes are bound to the same list object, so index N means the same year in
            // either box.
            VComboBoxYearFrom.VItems = mYears;
            VComboBoxYearFrom.SelectedIndex = mYears.Count > 0 ? 0 : -1;
            VComboBoxYearTo.VItems = mYears;
            VComboBoxYearTo.SelectedIndex = mYears.Count > 0 ? 0 : -1;
            
            // With at least two years, "from" gets the second-to-last year and "to" gets the last.
            // With 5 years, that is indices 3 and 4. With one year, both stay at index 0.
            var indexCurrentYear = mYears.Count - 1;

			//Beim ersten Aufruf sind die Comboboxen nicht vorbelegt!
			if (indexCurrentYear >= 1)
			{
				VComboBoxYearFrom.SelectedIndex = indexCurrentYear - 1;
				VComboBoxYearTo.SelectedIndex = indexCurrentYear;
			}
			else if (mYears.Count == 0)
			{
				// With no years there is nothing to return, so OK cannot be pressed.
				OkButton.Enabled = false;
			}

			//PlanVariantsFrom/To ComboBoxes are only visible if fromAreaIndex/toAreaIndex are 1 (PlanVariant)
			if (mYears.Count > 0)
			{
				// The handlers are called directly so that the plan variant lists match the preset
				// years even if the user never touches the year boxes.
				VComboBoxYearFromChange(this, new EventArgs());
				VComboBoxYearToChange(this, new EventArgs());
			}
			// These run even when there are no years, so the plan variant boxes' visibility always
			// matches the preset areas.
			AreaToVComboBoxChange(this, new EventArgs());
			VComboBoxAreasChange(this, new EventArgs());
		}


		public CostingAreaTypeEnum GetSelectedAreaFrom()
		{
			// This works because FillComboBoxes adds the list's strings in list order, so a box
			// index equals a list position.
			return mAreas.GetEnum(VComboBoxAreas.SelectedIndex);
		}
		public CostingAreaTypeEnum GetSelectedAreaTo()
		{
			return mAreasTo.GetEnum(AreaToVComboBox.SelectedIndex);
		}
		public void FillComboBoxes()
		{
			// Translation runs before the items are added. FillComboBoxes needs mAreas and
			// mAreasTo, so it cannot run in the designer, where they stay null.
			GuiHelper.TranslateComponent(this);

			VComboBoxAreas.Items.Clear();
			VComboBoxAreas.Items.AddRange(mAreas.Strings.ToArray());
			VComboBoxAreas.SelectedIndex = 0;

			AreaToVComboBox.Items.Clear();
			AreaToVComboBox.Items.AddRange(mAreasTo.Strings.ToArray());
			AreaToVComboBox.SelectedIndex = 0;
		}


		public string GetOidSelectedYearFrom()
		{
			string rr;
			int index = VComboBoxYearFrom.SelectedIndex;
            // The combo index is passed by reference, as GetObject requires, and the returned year
            // supplies the ID.
            var year = mYears.GetObject(ref index);
            rr = year.ObjectID;
			return rr;
		}


		public string GetOidSelectedYearTo()
		{
			string rr;
			int index = VComboBoxYearTo.SelectedIndex;
            var year = mYears.GetObject(ref index);
			rr = year.ObjectID;
			return rr;
		}


		/// <summary>
		/// This does not check whether the box is visible, so it returns the to-year's variant ID
		/// even when the target area is not Plan.
		/// </summary>
		public string GetOidSelectedPlanVariantTo()
		{
			string rr;

			// No plan variant is selected, so an empty string is returned instead of an ID.
			if (PlanVariantsToVComboBox.SelectedIndex == -1)
			{
				rr = "";
			}
			else
			{
				int index = PlanVariantsToVComboBox.SelectedIndex;
                var pv = mPlanVariantsTo.GetObject(ref index);
				rr = pv.ObjectID;
			}

			return rr;
		}
		/// <summary>
		/// mPlanVariantsFrom is rebuilt by VComboBoxYearFromChange, so the ID always belongs to the
		/// currently chosen from-year.
		/// </summary>
		public string GetOidSelectedPlanVariantFrom()
		{
			string rr;

			// No plan variant is selected, so an empty string is returned instead of an ID.
			if (PlanVariantsFromVComboBox.SelectedIndex == -1)
			{
				rr = "";
			}
			else
			{
				int index = PlanVariantsFromVComboBox.SelectedIndex;
				var pv = mPlanVariantsFrom.GetObject(ref index);
				rr = pv.ObjectID;
			}

			return rr;
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block runs base.Dispose even if disposing one of the lists throws.
				// Each field is set to null so a second call skips it.
				try
				{
					if (components != null) 
					{
						components.Dispose();
					}
					if ((mYears != null)) { mYears.Dispose(); mYears = null; }
					if ((mAreas != null)) { mAreas.Dispose(); mAreas = null; }
					if ((mAreasTo != null)) { mAreasTo.Dispose(); mAreasTo = null; }
					if ((mPlanVariantsFrom != null)) { mPlanVariantsFrom.Dispose(); mPlanVariantsFrom = null; }
					if ((mPlanVariantsTo != null)) { mPlanVariantsTo.Dispose(); mPlanVariantsTo = null; }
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

		#region Vom Windows Form Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSelectAreaAndYearFromToDialog));
			Panel1 = new VarCom10.TVPanel();
			VLabel1 = new VarCom10.TVLabel();
			VLabel2 = new VarCom10.TVLabel();
			VLabel3 = new VarCom10.TVLabel();
			vonVLabel = new VarCom10.TVLabel();
			nachVLabel = new VarCom10.TVLabel();
			PlanVariantVLabelQ = new VarCom10.TVLabel();
			VComboBoxAreas = new VarCom10.TVComboBox();
			VComboBoxYearFrom = new VarCom10.TVComboBox();
			VComboBoxYearTo = new VarCom10.TVComboBox();
			AreaToVComboBox = new VarCom10.TVComboBox();
			PlanVariantsToVComboBox = new VarCom10.TVComboBox();
			PlanVariantsFromVComboBox = new VarCom10.TVComboBox();
			Panel2 = new VarCom10.TVPanel();
			ButtonTranslator = new VarCom10.TVTranslator();
			CancelButtonQ = new System.Windows.Forms.Button();
			OkButton = new System.Windows.Forms.Button();
			VTranslator1 = new VarCom10.TVTranslator();
			sharedImageList11 = new VarCom10.SharedImageList1(components);
			BaseImageListSmall = sharedImageList11.NewImageList(components, sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			Panel1.SuspendLayout();
			Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(ButtonTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(VTranslator1)).BeginInit();
			SuspendLayout();
			// 
			// Panel1
			// 
			Panel1.Controls.Add(VLabel1);
			Panel1.Controls.Add(VLabel2);
			Panel1.Controls.Add(VLabel3);
			Panel1.Controls.Add(vonVLabel);
			Panel1.Controls.Add(nachVLabel);
			Panel1.Controls.Add(PlanVariantVLabelQ);
			Panel1.Controls.Add(VComboBoxAreas);
			Panel1.Controls.Add(VComboBoxYearFrom);
			Panel1.Controls.Add(VComboBoxYearTo);
			Panel1.Controls.Add(AreaToVComboBox);
			Panel1.Controls.Add(PlanVariantsToVComboBox);
			Panel1.Controls.Add(PlanVariantsFromVComboBox);
			Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			Panel1.Location = new System.Drawing.Point(0, 0);
			Panel1.Name = "Panel1";
			Panel1.ShouldTranslate = true;
			Panel1.Size = new System.Drawing.Size(500, 179);
			Panel1.TabIndex = 0;
			Panel1.Text = null;
			// 
			// VLabel1
			// 
			VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel1.AutoTruncate = true;
			VLabel1.CheckBox = null;
			VLabel1.FocusControl = null;
			VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			VLabel1.Location = new System.Drawing.Point(8, 16);
			VLabel1.Margin = new System.Windows.Forms.Padding(0);
			VLabel1.Name = "VLabel1";
			VLabel1.Size = new System.Drawing.Size(350, 13);
			VLabel1.TabIndex = 1;
			VLabel1.Text = "Wählen Sie den Kostenbereich, sowie Quell- und Zielgeschäftsjahr aus.";
			VLabel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// VLabel2
			// 
			VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel2.AutoTruncate = true;
			VLabel2.CheckBox = null;
			VLabel2.FocusControl = null;
			VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			VLabel2.Location = new System.Drawing.Point(93, 68);
			VLabel2.Margin = new System.Windows.Forms.Padding(0);
			VLabel2.Name = "VLabel2";
			VLabel2.Size = new System.Drawing.Size(78, 13);
			VLabel2.TabIndex = 2;
			VLabel2.Text = "Kostenbereich";
			VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel3
			// 
			VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel3.AutoTruncate = true;
			VLabel3.CheckBox = null;
			VLabel3.FocusControl = null;
			VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			VLabel3.Location = new System.Drawing.Point(94, 99);
			VLabel3.Margin = new System.Windows.Forms.Padding(0);
			VLabel3.Name = "VLabel3";
			VLabel3.Size = new System.Drawing.Size(77, 13);
			VLabel3.TabIndex = 3;
			VLabel3.Text = "Geschäftsjahr";
			VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// vonVLabel
			// 
			vonVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			vonVLabel.AutoTruncate = true;
			vonVLabel.CheckBox = null;
			vonVLabel.FocusControl = null;
			vonVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			vonVLabel.Location = new System.Drawing.Point(293, 44);
			vonVLabel.Margin = new System.Windows.Forms.Padding(0);
			vonVLabel.Name = "vonVLabel";
			vonVLabel.Size = new System.Drawing.Size(32, 13);
			vonVLabel.TabIndex = 4;
			vonVLabel.Text = "Von:";
			vonVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nachVLabel
			// 
			nachVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			nachVLabel.AutoTruncate = true;
			nachVLabel.CheckBox = null;
			nachVLabel.FocusControl = null;
			nachVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			nachVLabel.Location = new System.Drawing.Point(443, 46);
			nachVLabel.Margin = new System.Windows.Forms.Padding(0);
			nachVLabel.Name = "nachVLabel";
			nachVLabel.Size = new System.Drawing.Size(38, 13);
			nachVLabel.TabIndex = 5;
			nachVLabel.Text = "Nach:";
			nachVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PlanVariantVLabelQ
			// 
			PlanVariantVLabelQ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			PlanVariantVLabelQ.AutoTruncate = true;
			PlanVariantVLabelQ.CheckBox = null;
			PlanVariantVLabelQ.FocusControl = null;
			PlanVariantVLabelQ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			PlanVariantVLabelQ.Location = new System.Drawing.Point(104, 127);
			PlanVariantVLabelQ.Margin = new System.Windows.Forms.Padding(0);
			PlanVariantVLabelQ.Name = "PlanVariantVLabelQ";
			PlanVariantVLabelQ.Size = new System.Drawing.Size(67, 13);
			PlanVariantVLabelQ.TabIndex = 6;
			PlanVariantVLabelQ.Text = "Plan Variant";
			PlanVariantVLabelQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VComboBoxAreas
			// 
			VComboBoxAreas.AdditionalColor = System.Drawing.SystemColors.Info;
			VComboBoxAreas.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			VComboBoxAreas.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			VComboBoxAreas.Delimiter = '|';
			VComboBoxAreas.DropDownColumns = 1;
			VComboBoxAreas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			VComboBoxAreas.ItemHeight = 13;
			VComboBoxAreas.ItemIndex = -1;
			VComboBoxAreas.LicenseCode = null;
			VComboBoxAreas.Location = new System.Drawing.Point(176, 64);
			VComboBoxAreas.Name = "VComboBoxAreas";
			VComboBoxAreas.Required = false;
			VComboBoxAreas.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			VComboBoxAreas.Size = new System.Drawing.Size(145, 21);
			VComboBoxAreas.TabIndex = 0;
			VComboBoxAreas.VItems = null;
			VComboBoxAreas.SelectionChangeCommitted += VComboBoxAreasChange;
			// 
			// VComboBoxYearFrom
			// 
			VComboBoxYearFrom.AdditionalColor = System.Drawing.SystemColors.Info;
			VComboBoxYearFrom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			VComboBoxYearFrom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			VComboBoxYearFrom.Delimiter = '|';
			VComboBoxYearFrom.DropDownColumns = 1;
			VComboBoxYearFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			VComboBoxYearFrom.ItemHeight = 13;
			VComboBoxYearFrom.ItemIndex = -1;
			VComboBoxYearFrom.LicenseCode = null;
			VComboBoxYearFrom.Location = new System.Drawing.Point(176, 96);
			VComboBoxYearFrom.Name = "VComboBoxYearFrom";
			VComboBoxYearFrom.Required = false;
			VComboBoxYearFrom.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			VComboBoxYearFrom.Size = new System.Drawing.Size(145, 21);
			VComboBoxYearFrom.TabIndex = 1;
			VComboBoxYearFrom.VItems = null;
			VComboBoxYearFrom.SelectionChangeCommitted += VComboBoxYearFromChange;
			// 
			// VComboBoxYearTo
			// 
			VComboBoxYearTo.AdditionalColor = System.Drawing.SystemColors.Info;
			VComboBoxYearTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			VComboBoxYearTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			VComboBoxYearTo.Delimiter = '|';
			VComboBoxYearTo.DropDownColumns = 1;
			VComboBoxYearTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			VComboBoxYearTo.ItemHeight = 13;
			VComboBoxYearTo.ItemIndex = -1;
			VComboBoxYearTo.LicenseCode = null;
			VComboBoxYearTo.Location = new System.Drawing.Point(330, 96);
			VComboBoxYearTo.Name = "VComboBoxYearTo";
			VComboBoxYearTo.Required = false;
			VComboBoxYearTo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			VComboBoxYearTo.Size = new System.Drawing.Size(145, 21);
			VComboBoxYearTo.TabIndex = 2;
			VComboBoxYearTo.VItems = null;
			VComboBoxYearTo.SelectionChangeCommitted += VComboBoxYearToChange;
			// 
			// AreaToVComboBox
			// 
			AreaToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			AreaToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			AreaToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			AreaToVComboBox.Delimiter = '|';
			AreaToVComboBox.DropDownColumns = 1;
			AreaToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			AreaToVComboBox.ItemHeight = 13;
			AreaToVComboBox.ItemIndex = -1;
			AreaToVComboBox.LicenseCode = null;
			AreaToVComboBox.Location = new System.Drawing.Point(330, 64);
			AreaToVComboBox.Name = "AreaToVComboBox";
			AreaToVComboBox.Required = false;
			AreaToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			AreaToVComboBox.Size = new System.Drawing.Size(145, 21);
			AreaToVComboBox.TabIndex = 3;
			AreaToVComboBox.VItems = null;
			AreaToVComboBox.SelectionChangeCommitted += AreaToVComboBoxChange;
			// 
			// PlanVariantsToVComboBox
			// 
			PlanVariantsToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			PlanVariantsToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			PlanVariantsToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			PlanVariantsToVComboBox.Delimiter = '|';
			PlanVariantsToVComboBox.DropDownColumns = 1;
			PlanVariantsToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			PlanVariantsToVComboBox.ItemHeight = 13;
			PlanVariantsToVComboBox.ItemIndex = -1;
			PlanVariantsToVComboBox.LicenseCode = null;
			PlanVariantsToVComboBox.Location = new System.Drawing.Point(330, 124);
			PlanVariantsToVComboBox.Name = "PlanVariantsToVComboBox";
			PlanVariantsToVComboBox.Required = false;
			PlanVariantsToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			PlanVariantsToVComboBox.Size = new System.Drawing.Size(145, 21);
			PlanVariantsToVComboBox.TabIndex = 4;
			PlanVariantsToVComboBox.VItems = null;
			// 
			// PlanVariantsFromVComboBox
			// 
			PlanVariantsFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			PlanVariantsFromVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			PlanVariantsFromVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			PlanVariantsFromVComboBox.Delimiter = '|';
			PlanVariantsFromVComboBox.DropDownColumns = 1;
			PlanVariantsFromVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			PlanVariantsFromVComboBox.ItemHeight = 13;
			PlanVariantsFromVComboBox.ItemIndex = -1;
			PlanVariantsFromVComboBox.LicenseCode = null;
			PlanVariantsFromVComboBox.Location = new System.Drawing.Point(176, 124);
			PlanVariantsFromVComboBox.Name = "PlanVariantsFromVComboBox";
			PlanVariantsFromVComboBox.Required = false;
			PlanVariantsFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			PlanVariantsFromVComboBox.Size = new System.Drawing.Size(145, 21);
			PlanVariantsFromVComboBox.TabIndex = 5;
			PlanVariantsFromVComboBox.VItems = null;
			// 
			// Panel2
			// 
			Panel2.Controls.Add(ButtonTranslator);
			Panel2.Controls.Add(CancelButtonQ);
			Panel2.Controls.Add(OkButton);
			Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			Panel2.Location = new System.Drawing.Point(0, 179);
			Panel2.Name = "Panel2";
			Panel2.ShouldTranslate = true;
			Panel2.Size = new System.Drawing.Size(500, 41);
			Panel2.TabIndex = 1;
			Panel2.Text = null;
			// 
			// ButtonTranslator
			// 
			ButtonTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonTranslator.BackgroundImage")));
			ButtonTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			ButtonTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ButtonTranslator.DifferentParent = "button";
			ButtonTranslator.Location = new System.Drawing.Point(3, 0);
			ButtonTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			ButtonTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			ButtonTranslator.Module = "base";
			ButtonTranslator.Name = "ButtonTranslator";
			ButtonTranslator.ParentControl = this;
			ButtonTranslator.Size = new System.Drawing.Size(26, 26);
			ButtonTranslator.TabIndex = 2;
            // 
            // CancelButtonQ
            // 
            CancelButtonQ.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CancelButtonQ.Location = new System.Drawing.Point(338, 10);
            CancelButtonQ.Name = "CancelButtonQ";
            CancelButtonQ.Size = new System.Drawing.Size(75, 25);
            CancelButtonQ.TabIndex = 1;
            CancelButtonQ.Text = "Cancel";
            // 
            // OkButton
            // 
            OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            OkButton.Location = new System.Drawing.Point(253, 10);
            OkButton.Name = "OkButton";
            OkButton.Size = new System.Drawing.Size(75, 25);
            OkButton.TabIndex = 0;
            OkButton.Text = "OK";
            // 
            // VTranslator1
            // 
            VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			VTranslator1.DifferentParent = null;
			VTranslator1.Location = new System.Drawing.Point(96, 168);
			VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			VTranslator1.Module = "OkCancelDialog";
			VTranslator1.Name = "VTranslator1";
			VTranslator1.ParentControl = this;
			VTranslator1.Size = new System.Drawing.Size(26, 26);
			VTranslator1.TabIndex = 3;
			// 
			// TSelectAreaAndYearFromToDialog
			// 
			AcceptButton = OkButton;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			ClientSize = new System.Drawing.Size(500, 220);
			Controls.Add(Panel1);
			Controls.Add(Panel2);
			Controls.Add(VTranslator1);
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ForeColor = System.Drawing.SystemColors.ControlText;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			ID = "SelectAreaAndYearFromToDialog";
			Location = new System.Drawing.Point(381, 182);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "TSelectAreaAndYearFromToDialog";
			ShowInTaskbar = false;
			Text = "Kostenbereich und Geschäftsjahre wählen";
			Load += TSelectAreaAndYearFromToDialog_Load;
			Panel1.ResumeLayout(false);
			Panel1.PerformLayout();
			Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(ButtonTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(VTranslator1)).EndInit();
			ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Hiding the box does not clear its selection, which GetOidSelectedPlanVariantTo still
		/// reads.
		/// </summary>
		private void AreaToVComboBoxChange(object Sender, EventArgs e)
		{
			//PlanVariantsToVComboBox is only visible if toAreaIndex is 1 (PlanVariant)
			PlanVariantsToVComboBox.Visible = (mAreasTo.GetEnum(AreaToVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan);
		}

		/// <summary>
		/// This runs both on user selection and from SetCompany, and it builds the list from
		/// mCompany and the year at the current index.
		/// </summary>
		private void VComboBoxYearToChange(object Sender, EventArgs e)
		{

			if (mPlanVariantsTo != null)
			{
				// The previous list is released before a new one is built for the newly chosen
				// year.
				mPlanVariantsTo.Dispose();
			}
            int index = VComboBoxYearTo.SelectedIndex;
            // For example, choosing the third year (index 2) loads that year's plan variants for
            // mCompany.
            mPlanVariantsTo = new PlanVariantStringList(mCompany, mYears.GetObject(ref index));
            PlanVariantsToVComboBox.Items.Clear();
            PlanVariantsToVComboBox.Items.AddRange(mPlanVariantsTo.Strings.ToArray());
            // Index 0 assumes the new list has at least one entry.
            PlanVariantsToVComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// This mirrors VComboBoxYearToChange for the source side and rebuilds mPlanVariantsFrom
		/// from the selected from-year.
		/// </summary>
		private void VComboBoxYearFromChange(object Sender, EventArgs e)
		{
			if (mPlanVariantsFrom != null)
			{
				mPlanVariantsFrom.Dispose();
			}
            int index = VComboBoxYearFrom.SelectedIndex;
            mPlanVariantsFrom = new PlanVariantStringList(mCompany, mYears.GetObject(ref index));
            PlanVariantsFromVComboBox.Items.Clear();
            PlanVariantsFromVComboBox.Items.AddRange(mPlanVariantsFrom.Strings.ToArray());
            // Index 0 assumes the new list has at least one entry.
            PlanVariantsFromVComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Like AreaToVComboBoxChange, this only toggles visibility and leaves the plan variant
		/// list and its selection as they are.
		/// </summary>
		private void VComboBoxAreasChange(object Sender, EventArgs e)
		{
			//PlanVariantsFromVComboBox is only visible if fromAreaIndex is 1 (PlanVariant)
			PlanVariantsFromVComboBox.Visible = (mAreas.GetEnum(VComboBoxAreas.SelectedIndex) == CostingAreaTypeEnum.Plan);
		}

		private void TSelectAreaAndYearFromToDialog_Load(object sender, EventArgs e)
		{
			// The dialog takes its icon from the first open form, so at least one form must
			// already be open when it loads.
			Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
		}
	}
}
