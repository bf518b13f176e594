/*
 * Shows one employee's disability record in a user control with no logic of its own: a top panel
 * for the employee number and valid-from date, and two tabs below it. The first tab holds employee
 * data the user cannot edit, plus editable proof, education, working-time and admission fields.
 * The second tab holds three workplace check boxes. Every user event is passed to the
 * EEDisabilityDetailState given to SetState. Field edits enable save, a changed key or date loads
 * employee data, and a committed person group also recomputes the required fields. The state must
 * be set after construction, because each handler does nothing while it is null.
 */
namespace VEEDisability
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using Burkovsky.Controls;
    using VarCom10;

    /// <summary>
    /// 
    /// User control converted from a Delphi frame. It shows the disability
    /// data of an employee.
    /// 
    /// </summary>
    public class TVEEDisabilityDetailFrame : ImageListUserControl
    {
        //// VTranslator1.ParentControl: Erzwungene auf "this"

        //// VTranslator1.Module: Erzwungene auf "PYEEDisability"

        public TVPanel TopVPanel;
        /// <summary>
        /// The fields are public, so code outside the frame can fill and read the controls directly
        /// rather than through properties.
        /// </summary>
        public TVLabel KeyVLabel;
        public TVLabel ValidFromVLabel;
        public TVEditPanel KeyVEditPanel;
        public TVEdit DescriptionVEdit;
        public TVDateField ValidFromVDateField;
        public TVPageControl VPageControl1;
        public TabPage TabSheet1;
        public TVPanel VPanel1;
        public TVLabel StdCompanyNumberVLabel;
        public TVLabel SexVLabel;
        public TVLabel DateOfBirthVLabel;
        public TVLabel DomicileVLabel;
        public TVLabel VLabel5;
        public TVLabel WorkingTimeVLabel;
        public TVLabel DateOfEntryVLabel;
        public TVLabel DateOfWithDrawelVLabel;
        public TVLabel PersonGroupDisabilityVLabel;
        public TVLabel IssueOfficeOfProofVLabel;
        public TVLabel DomicileOfficeVLabel;
        public TVLabel ReferenceNoProofVLabel;
        public TVLabel ProofValidFromVLabel;
        public TVLabel ProofValidUntilVLabel;
        /// <summary>
        /// InitializeComponent creates this label and its date field hidden, and nothing in this
        /// class makes them visible.
        /// </summary>
        public TVLabel DiccontinuationHeSVLabel;
        public TVLabel StartOfEducationVLabel;
        public TVLabel EndOfEducationVLabel;
        public TVLabel NoticeOfAdmissionVLabel;
        public TVLabel IdCardNumberVLabel;
        public TVLabel LevelOfDisabilityVLabel;
        /// <summary>
        /// InitializeComponent disables this edit and the other employee fields down to
        /// DateOfWithDrawelVDateField and attaches no Change handler to them. The user cannot edit
        /// them, so they never enable save.
        /// </summary>
        public TVEdit StdCompanyNumberVEdit;
        public TVEdit SexVEdit;
        public TVDateField DateOfBirthVDateField;
        public TVEdit DomicileVEdit;
        public TVEdit OccupationKeyVEdit;
        public TVDateField DateOfEntryVDateField;
        public TVDateField DateOfWithDrawelVDateField;
        public TVComboBox PersonGroupDisabilityVComboBox;
        public TVComboBox IssueOfficeOfProofVComboBox;
        public TVEdit DomicileOfficeVEdit;
        public TVEdit ReferenceNoProofVEdit;
        public TVDateField ProofValidFromVDateField;
        public TVDateField ProofValidUntilVDateField;
        public TVDateField DiccontinuationHeSVDateField;
        public TVDateField StartOfEducationVDateField;
        public TVDateField EndOfEducationVDateField;
        public TVEdit OccupationDesignationVEdit;
        public TVComboBox WorkingTimeVComboBox;
        public TVEdit NoticeOfAdmissionVEdit;
        public TVEdit IdCardNumberVEdit;
        public TVEdit LevelOfDisabilityVEdit;
        public TabPage TabSheet2;
        public TVLabel WorkingPlaceCollectiveVLabel;
        public TVLabel WorkingPlaceOfApprenticeVLabel;
        public TVLabel WorkingPlaceOfParagraph73VLabel;
        public TVCheckBox WorkingPlaceCollectiveVCheckBox;
        public TVCheckBox WorkingPlaceOfApprenticeVCheckBox;
        public TVCheckBox WorkingPlaceOfParagraph73VCheckBox;
        public TVTranslator VTranslator1;
        /// <summary>
        /// ActionList1 and PopupMenu1 are built with the components container as owner, so
        /// DisposeComponents releases them together.
        /// </summary>
        public TTntActionList ActionList1;
        public TTntAction NewAction;
        public TTntAction DeleteAction;
        public ContextMenuStrip PopupMenu1;
        public ToolStripMenuItem New1;
        public ToolStripMenuItem Delete1;

        /// <summary>
        /// 
        /// Main state for EEDisabilityDetailState
        /// 
        /// </summary>
        protected EEDisabilityDetailState mState;

        /// <summary>
        /// Set by the first statement of InitializeComponent and handed to ActionList1 and
        /// PopupMenu1. Disposing it releases both.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 
        /// Creates the frame and its controls. If building the controls fails,
        /// the frame is disposed again.
        /// 
        /// </summary>
        public TVEEDisabilityDetailFrame()
        {
            // Stays false if InitializeComponent throws, so the finally block can tell a failed
            // build from a good one.
            bool initialized = false;
            try
            {
                // If this throws part way, the controls already created may not yet be in
                // Controls, so only what base.Dispose reaches is released.
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    // Disposes the controls created before the failure. The exception still
                    // propagates, so the caller never gets a half-built frame.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 
        /// Releases the components of the frame and then the frame itself.
        /// 
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the managed components. On the finalizer path they
            // may already be collected and must not be touched.
            if (disposing) 
            {
                try
                {
                    // Runs inside try so that base.Dispose(true) still runs if releasing the
                    // components throws.
                    this.DisposeComponents();
                }
                finally
                {
                    // Re-throw the exception (if any), make the top-level call to base
                    base.Dispose(true);
                }
            }
            else 
            {
                // Finalizer path: only the base class cleans up its own unmanaged state.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// 
        /// Sets the current state for EEDisabilityDetailState. 
        /// 
        /// </summary>
        /// <param name="state"> is EEDisabilityDetailState</param>
        public void SetState(EEDisabilityDetailState state)
        {
            // Every handler below checks mState for null. Until a state is set, edits, employee
            // lookups and group changes are ignored without error, and save is never enabled.
            this.mState = state;
        }

        /// <summary>
        /// Called only from Dispose(true). The failed-construction path calls base.Dispose directly
        /// and skips this method.
        /// </summary>
        private void DisposeComponents()
        {
            // The check covers a frame whose InitializeComponent never got as far as creating the
            // container.
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Creates every control first, then suspends layout and begins init on the translator and
        /// action list, so property sets do not relayout or initialise one at a time. It then
        /// configures, nests and hooks events, and resumes in reverse. Adding VPageControl1 before
        /// TopVPanel makes the top panel dock first: of the 590 px frame height it takes 65, and
        /// the Fill page control gets the remaining 525, which matches its Size. Labels are
        /// right-aligned to end at x 249, just left of the editors at x 250; for example KeyVLabel
        /// at 195 with width 54.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TVEEDisabilityDetailFrame));
            this.TopVPanel = new TVPanel();
            this.KeyVLabel = new TVLabel();
            this.ValidFromVLabel = new TVLabel();
            this.KeyVEditPanel = new TVEditPanel();
            this.DescriptionVEdit = new TVEdit();
            this.ValidFromVDateField = new TVDateField();
            this.VPageControl1 = new TVPageControl();
            this.TabSheet1 = new TabPage();
            this.VPanel1 = new TVPanel();
            this.StdCompanyNumberVLabel = new TVLabel();
            this.SexVLabel = new TVLabel();
            this.DateOfBirthVLabel = new TVLabel();
            this.DomicileVLabel = new TVLabel();
            this.VLabel5 = new TVLabel();
            this.WorkingTimeVLabel = new TVLabel();
            this.DateOfEntryVLabel = new TVLabel();
            this.PersonGroupDisabilityVLabel = new TVLabel();
            this.DateOfWithDrawelVLabel = new TVLabel();
            this.IssueOfficeOfProofVLabel = new TVLabel();
            this.DomicileOfficeVLabel = new TVLabel();
            this.ReferenceNoProofVLabel = new TVLabel();
            this.ProofValidFromVLabel = new TVLabel();
            this.ProofValidUntilVLabel = new TVLabel();
            this.DiccontinuationHeSVLabel = new TVLabel();
            this.StartOfEducationVLabel = new TVLabel();
            this.EndOfEducationVLabel = new TVLabel();
            this.IdCardNumberVLabel = new TVLabel();
            this.LevelOfDisabilityVLabel = new TVLabel();
            this.StdCompanyNumberVEdit = new TVEdit();
            this.SexVEdit = new TVEdit();
            this.NoticeOfAdmissionVLabel = new TVLabel();
            this.DateOfBirthVDateField = new TVDateField();
            this.DomicileVEdit = new TVEdit();
            this.OccupationKeyVEdit = new TVEdit();
            this.DateOfEntryVDateField = new TVDateField();
            this.DateOfWithDrawelVDateField = new TVDateField();
            this.PersonGroupDisabilityVComboBox = new TVComboBox();
            this.IssueOfficeOfProofVComboBox = new TVComboBox();
            this.DomicileOfficeVEdit = new TVEdit();
            this.ReferenceNoProofVEdit = new TVEdit();
            this.ProofValidFromVDateField = new TVDateField();
            this.ProofValidUntilVDateField = new TVDateField();
            this.DiccontinuationHeSVDateField = new TVDateField();
            this.StartOfEducationVDateField = new TVDateField();
            this.EndOfEducationVDateField = new TVDateField();
            this.OccupationDesignationVEdit = new TVEdit();
            this.WorkingTimeVComboBox = new TVComboBox();
            this.NoticeOfAdmissionVEdit = new TVEdit();
            this.IdCardNumberVEdit = new TVEdit();
            this.LevelOfDisabilityVEdit = new TVEdit();
            this.TabSheet2 = new TabPage();
            this.WorkingPlaceCollectiveVLabel = new TVLabel();
            this.WorkingPlaceOfApprenticeVLabel = new TVLabel();
            this.WorkingPlaceOfParagraph73VLabel = new TVLabel();
            this.WorkingPlaceCollectiveVCheckBox = new TVCheckBox();
            this.WorkingPlaceOfApprenticeVCheckBox = new TVCheckBox();
            this.WorkingPlaceOfParagraph73VCheckBox = new TVCheckBox();
            this.VTranslator1 = new TVTranslator();
            this.ActionList1 = new TTntActionList(this.components);
            this.DeleteAction = new TTntAction();
            this.NewAction = new TTntAction();
            this.New1 = new ToolStripMenuItem();
            this.Delete1 = new ToolStripMenuItem();
            this.PopupMenu1 = new ContextMenuStrip(this.components);
            this.TopVPanel.SuspendLayout();
            this.VPageControl1.SuspendLayout();
            this.TabSheet1.SuspendLayout();
            this.VPanel1.SuspendLayout();
            this.TabSheet2.SuspendLayout();
            ((ISupportInitialize)this.VTranslator1).BeginInit();
            ((ISupportInitialize)this.ActionList1).BeginInit();
            this.PopupMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopVPanel
            // 
            this.ActionList1.SetAction(this.TopVPanel, null);
            this.TopVPanel.Controls.Add(this.KeyVLabel);
            this.TopVPanel.Controls.Add(this.ValidFromVLabel);
            this.TopVPanel.Controls.Add(this.KeyVEditPanel);
            this.TopVPanel.Controls.Add(this.DescriptionVEdit);
            this.TopVPanel.Controls.Add(this.ValidFromVDateField);
            this.TopVPanel.Dock = DockStyle.Top;
            this.TopVPanel.Location = new Point(0, 0);
            this.TopVPanel.Name = "TopVPanel";
            this.TopVPanel.ShouldTranslate = true;
            this.TopVPanel.Size = new Size(833, 65);
            this.TopVPanel.TabIndex = 0;
            this.TopVPanel.Text = null;
            this.TopVPanel.Leave += new System.EventHandler(this.TopVPanelExit);
            // 
            // KeyVLabel
            // 
            this.KeyVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.KeyVLabel.AutoTruncate = false;
            this.KeyVLabel.CheckBox = null;
            this.KeyVLabel.FocusControl = null;
            this.KeyVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.KeyVLabel.Location = new Point(195, 14);
            this.KeyVLabel.Margin = new Padding(0);
            this.KeyVLabel.Name = "KeyVLabel";
            this.KeyVLabel.Size = new Size(54, 13);
            this.KeyVLabel.TabIndex = 1;
            this.KeyVLabel.Text = "Pers.-Nr.";
            this.KeyVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ValidFromVLabel
            // 
            this.ValidFromVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ValidFromVLabel.AutoTruncate = false;
            this.ValidFromVLabel.CheckBox = null;
            this.ValidFromVLabel.FocusControl = null;
            this.ValidFromVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ValidFromVLabel.Location = new Point(198, 38);
            this.ValidFromVLabel.Margin = new Padding(0);
            this.ValidFromVLabel.Name = "ValidFromVLabel";
            this.ValidFromVLabel.Size = new Size(51, 13);
            this.ValidFromVLabel.TabIndex = 2;
            this.ValidFromVLabel.Text = "gültig ab";
            this.ValidFromVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // KeyVEditPanel
            // 
            this.KeyVEditPanel.Bitmap = null;
            this.KeyVEditPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.KeyVEditPanel.Location = new Point(250, 10);
            this.KeyVEditPanel.MaxLength = 32767;
            this.KeyVEditPanel.Name = "KeyVEditPanel";
            this.KeyVEditPanel.Required = true;
            this.KeyVEditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.KeyVEditPanel.Size = new Size(85, 21);
            this.KeyVEditPanel.TabIndex = 0;
            this.KeyVEditPanel.OnPanelExit += new PanelExitEventHandler(this.KeyVEditPanelPanelExit);
            this.KeyVEditPanel.OnButtonClick += new ButtonClickEventHandler(this.KeyVEditPanelButtonClick);
            // 
            // DescriptionVEdit
            // 
            this.DescriptionVEdit.Enabled = false;
            this.DescriptionVEdit.Location = new Point(338, 10);
            this.DescriptionVEdit.Name = "DescriptionVEdit";
            this.DescriptionVEdit.Required = false;
            this.DescriptionVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.DescriptionVEdit.Size = new Size(350, 21);
            this.DescriptionVEdit.TabIndex = 1;
            // 
            // ValidFromVDateField
            // 
            this.ValidFromVDateField.Location = new Point(250, 34);
            this.ValidFromVDateField.Name = "ValidFromVDateField";
            this.ValidFromVDateField.Required = true;
            this.ValidFromVDateField.RequiredColor = SystemColors.ActiveCaption;
            this.ValidFromVDateField.Size = new Size(65, 21);
            this.ValidFromVDateField.TabIndex = 2;
            this.ValidFromVDateField.TextChanged += new System.EventHandler(this.Change);
            // 
            // VPageControl1
            // 
            this.VPageControl1.ActivePage = this.TabSheet1;
            this.VPageControl1.ActivePageIndex = 0;
            this.VPageControl1.Controls.Add(this.TabSheet1);
            this.VPageControl1.Controls.Add(this.TabSheet2);
            this.VPageControl1.Dock = DockStyle.Fill;
            this.VPageControl1.Location = new Point(0, 65);
            this.VPageControl1.Multiline = true;
            this.VPageControl1.Name = "VPageControl1";
            this.VPageControl1.SelectedIndex = 0;
            this.VPageControl1.Size = new Size(833, 525);
            this.VPageControl1.TabIndex = 1;
            // 
            // TabSheet1
            // 
            this.ActionList1.SetAction(this.TabSheet1, null);
            this.TabSheet1.Controls.Add(this.VPanel1);
            this.TabSheet1.Location = new Point(4, 22);
            this.TabSheet1.Name = "TabSheet1";
            this.TabSheet1.Size = new Size(825, 499);
            this.TabSheet1.TabIndex = 0;
            this.TabSheet1.Text = "Schwerbehinderung";
            // 
            // VPanel1
            // 
            this.ActionList1.SetAction(this.VPanel1, null);
            this.VPanel1.Controls.Add(this.StdCompanyNumberVLabel);
            this.VPanel1.Controls.Add(this.SexVLabel);
            this.VPanel1.Controls.Add(this.DateOfBirthVLabel);
            this.VPanel1.Controls.Add(this.DomicileVLabel);
            this.VPanel1.Controls.Add(this.VLabel5);
            this.VPanel1.Controls.Add(this.WorkingTimeVLabel);
            this.VPanel1.Controls.Add(this.DateOfEntryVLabel);
            this.VPanel1.Controls.Add(this.PersonGroupDisabilityVLabel);
            this.VPanel1.Controls.Add(this.DateOfWithDrawelVLabel);
            this.VPanel1.Controls.Add(this.IssueOfficeOfProofVLabel);
            this.VPanel1.Controls.Add(this.DomicileOfficeVLabel);
            this.VPanel1.Controls.Add(this.ReferenceNoProofVLabel);
            this.VPanel1.Controls.Add(this.ProofValidFromVLabel);
            this.VPanel1.Controls.Add(this.ProofValidUntilVLabel);
            this.VPanel1.Controls.Add(this.DiccontinuationHeSVLabel);
            this.VPanel1.Controls.Add(this.StartOfEducationVLabel);
            this.VPanel1.Controls.Add(this.EndOfEducationVLabel);
            this.VPanel1.Controls.Add(this.IdCardNumberVLabel);
            this.VPanel1.Controls.Add(this.LevelOfDisabilityVLabel);
            this.VPanel1.Controls.Add(this.StdCompanyNumberVEdit);
            this.VPanel1.Controls.Add(this.SexVEdit);
            this.VPanel1.Controls.Add(this.NoticeOfAdmissionVLabel);
            this.VPanel1.Controls.Add(this.DateOfBirthVDateField);
            this.VPanel1.Controls.Add(this.DomicileVEdit);
            this.VPanel1.Controls.Add(this.OccupationKeyVEdit);
            this.VPanel1.Controls.Add(this.DateOfEntryVDateField);
            this.VPanel1.Controls.Add(this.DateOfWithDrawelVDateField);
            this.VPanel1.Controls.Add(this.PersonGroupDisabilityVComboBox);
            this.VPanel1.Controls.Add(this.IssueOfficeOfProofVComboBox);
            this.VPanel1.Controls.Add(this.DomicileOfficeVEdit);
            this.VPanel1.Controls.Add(this.ReferenceNoProofVEdit);
            this.VPanel1.Controls.Add(this.ProofValidFromVDateField);
            this.VPanel1.Controls.Add(this.ProofValidUntilVDateField);
            this.VPanel1.Controls.Add(this.DiccontinuationHeSVDateField);
            this.VPanel1.Controls.Add(this.StartOfEducationVDateField);
            this.VPanel1.Controls.Add(this.EndOfEducationVDateField);
            this.VPanel1.Controls.Add(this.OccupationDesignationVEdit);
            this.VPanel1.Controls.Add(this.WorkingTimeVComboBox);
            this.VPanel1.Controls.Add(this.NoticeOfAdmissionVEdit);
            this.VPanel1.Controls.Add(this.IdCardNumberVEdit);
            this.VPanel1.Controls.Add(this.LevelOfDisabilityVEdit);
            this.VPanel1.Dock = DockStyle.Fill;
            this.VPanel1.Location = new Point(0, 0);
            this.VPanel1.Name = "VPanel1";
            this.VPanel1.ShouldTranslate = true;
            this.VPanel1.Size = new Size(825, 499);
            this.VPanel1.TabIndex = 0;
            this.VPanel1.Text = null;
            // 
            // StdCompanyNumberVLabel
            // 
            this.StdCompanyNumberVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.StdCompanyNumberVLabel.AutoTruncate = false;
            this.StdCompanyNumberVLabel.CheckBox = null;
            this.StdCompanyNumberVLabel.FocusControl = null;
            this.StdCompanyNumberVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.StdCompanyNumberVLabel.Location = new Point(181, 14);
            this.StdCompanyNumberVLabel.Margin = new Padding(0);
            this.StdCompanyNumberVLabel.Name = "StdCompanyNumberVLabel";
            this.StdCompanyNumberVLabel.Size = new Size(68, 13);
            this.StdCompanyNumberVLabel.TabIndex = 1;
            this.StdCompanyNumberVLabel.Text = "Betriebs-Nr.";
            this.StdCompanyNumberVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // SexVLabel
            // 
            this.SexVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.SexVLabel.AutoTruncate = false;
            this.SexVLabel.CheckBox = null;
            this.SexVLabel.FocusControl = null;
            this.SexVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.SexVLabel.Location = new Point(187, 37);
            this.SexVLabel.Margin = new Padding(0);
            this.SexVLabel.Name = "SexVLabel";
            this.SexVLabel.Size = new Size(62, 13);
            this.SexVLabel.TabIndex = 2;
            this.SexVLabel.Text = "Geschlecht";
            this.SexVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DateOfBirthVLabel
            // 
            this.DateOfBirthVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DateOfBirthVLabel.AutoTruncate = false;
            this.DateOfBirthVLabel.CheckBox = null;
            this.DateOfBirthVLabel.FocusControl = null;
            this.DateOfBirthVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DateOfBirthVLabel.Location = new Point(171, 60);
            this.DateOfBirthVLabel.Margin = new Padding(0);
            this.DateOfBirthVLabel.Name = "DateOfBirthVLabel";
            this.DateOfBirthVLabel.Size = new Size(78, 13);
            this.DateOfBirthVLabel.TabIndex = 3;
            this.DateOfBirthVLabel.Text = "Geburtsdatum";
            this.DateOfBirthVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DomicileVLabel
            // 
            this.DomicileVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DomicileVLabel.AutoTruncate = false;
            this.DomicileVLabel.CheckBox = null;
            this.DomicileVLabel.FocusControl = null;
            this.DomicileVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DomicileVLabel.Location = new Point(197, 83);
            this.DomicileVLabel.Margin = new Padding(0);
            this.DomicileVLabel.Name = "DomicileVLabel";
            this.DomicileVLabel.Size = new Size(52, 13);
            this.DomicileVLabel.TabIndex = 4;
            this.DomicileVLabel.Text = "Wohnort";
            this.DomicileVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel5
            // 
            this.VLabel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel5.AutoTruncate = false;
            this.VLabel5.CheckBox = null;
            this.VLabel5.FocusControl = null;
            this.VLabel5.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VLabel5.Location = new Point(198, 106);
            this.VLabel5.Margin = new Padding(0);
            this.VLabel5.Name = "VLabel5";
            this.VLabel5.Size = new Size(51, 13);
            this.VLabel5.TabIndex = 5;
            this.VLabel5.Text = "Tätigkeit";
            this.VLabel5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // WorkingTimeVLabel
            // 
            this.WorkingTimeVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.WorkingTimeVLabel.AutoTruncate = false;
            this.WorkingTimeVLabel.CheckBox = null;
            this.WorkingTimeVLabel.FocusControl = null;
            this.WorkingTimeVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.WorkingTimeVLabel.Location = new Point(188, 138);
            this.WorkingTimeVLabel.Margin = new Padding(0);
            this.WorkingTimeVLabel.Name = "WorkingTimeVLabel";
            this.WorkingTimeVLabel.Size = new Size(61, 13);
            this.WorkingTimeVLabel.TabIndex = 6;
            this.WorkingTimeVLabel.Text = "Arbeitszeit";
            this.WorkingTimeVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DateOfEntryVLabel
            // 
            this.DateOfEntryVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DateOfEntryVLabel.AutoTruncate = false;
            this.DateOfEntryVLabel.CheckBox = null;
            this.DateOfEntryVLabel.FocusControl = null;
            this.DateOfEntryVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DateOfEntryVLabel.Location = new Point(138, 193);
            this.DateOfEntryVLabel.Margin = new Padding(0);
            this.DateOfEntryVLabel.Name = "DateOfEntryVLabel";
            this.DateOfEntryVLabel.Size = new Size(111, 13);
            this.DateOfEntryVLabel.TabIndex = 7;
            this.DateOfEntryVLabel.Text = "Eintritt in den Betrieb";
            this.DateOfEntryVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PersonGroupDisabilityVLabel
            // 
            this.PersonGroupDisabilityVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PersonGroupDisabilityVLabel.AutoTruncate = false;
            this.PersonGroupDisabilityVLabel.CheckBox = null;
            this.PersonGroupDisabilityVLabel.FocusControl = null;
            this.PersonGroupDisabilityVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.PersonGroupDisabilityVLabel.Location = new Point(78, 216);
            this.PersonGroupDisabilityVLabel.Margin = new Padding(0);
            this.PersonGroupDisabilityVLabel.Name = "PersonGroupDisabilityVLabel";
            this.PersonGroupDisabilityVLabel.Size = new Size(171, 13);
            this.PersonGroupDisabilityVLabel.TabIndex = 9;
            this.PersonGroupDisabilityVLabel.Text = "Personengruppe der Behinderung";
            this.PersonGroupDisabilityVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DateOfWithDrawelVLabel
            // 
            this.DateOfWithDrawelVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DateOfWithDrawelVLabel.AutoTruncate = false;
            this.DateOfWithDrawelVLabel.CheckBox = null;
            this.DateOfWithDrawelVLabel.FocusControl = null;
            this.DateOfWithDrawelVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DateOfWithDrawelVLabel.Location = new Point(407, 193);
            this.DateOfWithDrawelVLabel.Margin = new Padding(0);
            this.DateOfWithDrawelVLabel.Name = "DateOfWithDrawelVLabel";
            this.DateOfWithDrawelVLabel.Size = new Size(126, 13);
            this.DateOfWithDrawelVLabel.TabIndex = 8;
            this.DateOfWithDrawelVLabel.Text = "Austritt aus dem Betrieb";
            this.DateOfWithDrawelVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // IssueOfficeOfProofVLabel
            // 
            this.IssueOfficeOfProofVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.IssueOfficeOfProofVLabel.AutoTruncate = false;
            this.IssueOfficeOfProofVLabel.CheckBox = null;
            this.IssueOfficeOfProofVLabel.FocusControl = null;
            this.IssueOfficeOfProofVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.IssueOfficeOfProofVLabel.Location = new Point(41, 262);
            this.IssueOfficeOfProofVLabel.Margin = new Padding(0);
            this.IssueOfficeOfProofVLabel.Name = "IssueOfficeOfProofVLabel";
            this.IssueOfficeOfProofVLabel.Size = new Size(208, 13);
            this.IssueOfficeOfProofVLabel.TabIndex = 10;
            this.IssueOfficeOfProofVLabel.Text = "Ausstellende Dienststelle des Nachweises";
            this.IssueOfficeOfProofVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DomicileOfficeVLabel
            // 
            this.DomicileOfficeVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DomicileOfficeVLabel.AutoTruncate = false;
            this.DomicileOfficeVLabel.CheckBox = null;
            this.DomicileOfficeVLabel.FocusControl = null;
            this.DomicileOfficeVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DomicileOfficeVLabel.Location = new Point(146, 284);
            this.DomicileOfficeVLabel.Margin = new Padding(0);
            this.DomicileOfficeVLabel.Name = "DomicileOfficeVLabel";
            this.DomicileOfficeVLabel.Size = new Size(103, 13);
            this.DomicileOfficeVLabel.TabIndex = 11;
            this.DomicileOfficeVLabel.Text = "Ort der Dienststelle";
            this.DomicileOfficeVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ReferenceNoProofVLabel
            // 
            this.ReferenceNoProofVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ReferenceNoProofVLabel.AutoTruncate = false;
            this.ReferenceNoProofVLabel.CheckBox = null;
            this.ReferenceNoProofVLabel.FocusControl = null;
            this.ReferenceNoProofVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ReferenceNoProofVLabel.Location = new Point(76, 339);
            this.ReferenceNoProofVLabel.Margin = new Padding(0);
            this.ReferenceNoProofVLabel.Name = "ReferenceNoProofVLabel";
            this.ReferenceNoProofVLabel.Size = new Size(173, 13);
            this.ReferenceNoProofVLabel.TabIndex = 12;
            this.ReferenceNoProofVLabel.Text = "Geschäftszeichen des Nachweises";
            this.ReferenceNoProofVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ProofValidFromVLabel
            // 
            this.ProofValidFromVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ProofValidFromVLabel.AutoTruncate = false;
            this.ProofValidFromVLabel.CheckBox = null;
            this.ProofValidFromVLabel.FocusControl = null;
            this.ProofValidFromVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ProofValidFromVLabel.Location = new Point(79, 362);
            this.ProofValidFromVLabel.Margin = new Padding(0);
            this.ProofValidFromVLabel.Name = "ProofValidFromVLabel";
            this.ProofValidFromVLabel.Size = new Size(170, 13);
            this.ProofValidFromVLabel.TabIndex = 13;
            this.ProofValidFromVLabel.Text = "Gültigkeitsbeginn des Nachweises";
            this.ProofValidFromVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ProofValidUntilVLabel
            // 
            this.ProofValidUntilVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ProofValidUntilVLabel.AutoTruncate = false;
            this.ProofValidUntilVLabel.CheckBox = null;
            this.ProofValidUntilVLabel.FocusControl = null;
            this.ProofValidUntilVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ProofValidUntilVLabel.Location = new Point(371, 362);
            this.ProofValidUntilVLabel.Margin = new Padding(0);
            this.ProofValidUntilVLabel.Name = "ProofValidUntilVLabel";
            this.ProofValidUntilVLabel.Size = new Size(162, 13);
            this.ProofValidUntilVLabel.TabIndex = 14;
            this.ProofValidUntilVLabel.Text = "Gültigkeitsende des Nachweises";
            this.ProofValidUntilVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DiccontinuationHeSVLabel
            // 
            this.DiccontinuationHeSVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DiccontinuationHeSVLabel.AutoTruncate = false;
            this.DiccontinuationHeSVLabel.CheckBox = null;
            this.DiccontinuationHeSVLabel.FocusControl = null;
            this.DiccontinuationHeSVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DiccontinuationHeSVLabel.Location = new Point(93, 408);
            this.DiccontinuationHeSVLabel.Margin = new Padding(0);
            this.DiccontinuationHeSVLabel.Name = "DiccontinuationHeSVLabel";
            this.DiccontinuationHeSVLabel.Size = new Size(156, 13);
            this.DiccontinuationHeSVLabel.TabIndex = 15;
            this.DiccontinuationHeSVLabel.Text = "Wegfall der SB/GL-Eigenschaft";
            this.DiccontinuationHeSVLabel.TextAlign = ContentAlignment.MiddleRight;
            this.DiccontinuationHeSVLabel.Visible = false;
            // 
            // StartOfEducationVLabel
            // 
            this.StartOfEducationVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.StartOfEducationVLabel.AutoTruncate = false;
            this.StartOfEducationVLabel.CheckBox = null;
            this.StartOfEducationVLabel.FocusControl = null;
            this.StartOfEducationVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.StartOfEducationVLabel.Location = new Point(150, 385);
            this.StartOfEducationVLabel.Margin = new Padding(0);
            this.StartOfEducationVLabel.Name = "StartOfEducationVLabel";
            this.StartOfEducationVLabel.Size = new Size(99, 13);
            this.StartOfEducationVLabel.TabIndex = 16;
            this.StartOfEducationVLabel.Text = "Ausbildungsbeginn";
            this.StartOfEducationVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // EndOfEducationVLabel
            // 
            this.EndOfEducationVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.EndOfEducationVLabel.AutoTruncate = false;
            this.EndOfEducationVLabel.CheckBox = null;
            this.EndOfEducationVLabel.FocusControl = null;
            this.EndOfEducationVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.EndOfEducationVLabel.Location = new Point(442, 385);
            this.EndOfEducationVLabel.Margin = new Padding(0);
            this.EndOfEducationVLabel.Name = "EndOfEducationVLabel";
            this.EndOfEducationVLabel.Size = new Size(91, 13);
            this.EndOfEducationVLabel.TabIndex = 17;
            this.EndOfEducationVLabel.Text = "Ausbildungsende";
            this.EndOfEducationVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // IdCardNumberVLabel
            // 
            this.IdCardNumberVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.IdCardNumberVLabel.AutoTruncate = false;
            this.IdCardNumberVLabel.CheckBox = null;
            this.IdCardNumberVLabel.FocusControl = null;
            this.IdCardNumberVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.IdCardNumberVLabel.Location = new Point(165, 316);
            this.IdCardNumberVLabel.Margin = new Padding(0);
            this.IdCardNumberVLabel.Name = "IdCardNumberVLabel";
            this.IdCardNumberVLabel.Size = new Size(84, 13);
            this.IdCardNumberVLabel.TabIndex = 19;
            this.IdCardNumberVLabel.Text = "SB-Ausweis-Nr.";
            this.IdCardNumberVLabel.TextAlign = ContentAlignment.TopLeft;
            // 
            // LevelOfDisabilityVLabel
            // 
            this.LevelOfDisabilityVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.LevelOfDisabilityVLabel.AutoTruncate = false;
            this.LevelOfDisabilityVLabel.CheckBox = null;
            this.LevelOfDisabilityVLabel.FocusControl = null;
            this.LevelOfDisabilityVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LevelOfDisabilityVLabel.Location = new Point(134, 239);
            this.LevelOfDisabilityVLabel.Margin = new Padding(0);
            this.LevelOfDisabilityVLabel.Name = "LevelOfDisabilityVLabel";
            this.LevelOfDisabilityVLabel.Size = new Size(115, 13);
            this.LevelOfDisabilityVLabel.TabIndex = 20;
            this.LevelOfDisabilityVLabel.Text = "Grad der Behinderung";
            this.LevelOfDisabilityVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // StdCompanyNumberVEdit
            // 
            this.StdCompanyNumberVEdit.Enabled = false;
            this.StdCompanyNumberVEdit.Location = new Point(250, 10);
            this.StdCompanyNumberVEdit.Name = "StdCompanyNumberVEdit";
            this.StdCompanyNumberVEdit.Required = true;
            this.StdCompanyNumberVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.StdCompanyNumberVEdit.Size = new Size(121, 21);
            this.StdCompanyNumberVEdit.TabIndex = 0;
            // 
            // SexVEdit
            // 
            this.SexVEdit.Enabled = false;
            this.SexVEdit.Location = new Point(250, 33);
            this.SexVEdit.Name = "SexVEdit";
            this.SexVEdit.Required = true;
            this.SexVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.SexVEdit.Size = new Size(65, 21);
            this.SexVEdit.TabIndex = 1;
            // 
            // NoticeOfAdmissionVLabel
            // 
            this.NoticeOfAdmissionVLabel.AutoSize = false;
            this.NoticeOfAdmissionVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.NoticeOfAdmissionVLabel.AutoTruncate = false;
            this.NoticeOfAdmissionVLabel.CheckBox = null;
            this.NoticeOfAdmissionVLabel.FocusControl = null;
            this.NoticeOfAdmissionVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NoticeOfAdmissionVLabel.Location = new Point(13, 154);
            this.NoticeOfAdmissionVLabel.Margin = new Padding(0);
            this.NoticeOfAdmissionVLabel.Name = "NoticeOfAdmissionVLabel";
            this.NoticeOfAdmissionVLabel.Size = new Size(236, 26);
            this.NoticeOfAdmissionVLabel.TabIndex = 18;
            this.NoticeOfAdmissionVLabel.Text = "Geschäftszeichen des Zulassungsbescheides der Agentur für Arbeit";
            this.NoticeOfAdmissionVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DateOfBirthVDateField
            // 
            this.DateOfBirthVDateField.Enabled = false;
            this.DateOfBirthVDateField.Location = new Point(250, 56);
            this.DateOfBirthVDateField.Name = "DateOfBirthVDateField";
            this.DateOfBirthVDateField.ReadOnly = true;
            this.DateOfBirthVDateField.Required = true;
            this.DateOfBirthVDateField.RequiredColor = SystemColors.ActiveCaption;
            this.DateOfBirthVDateField.Size = new Size(65, 21);
            this.DateOfBirthVDateField.TabIndex = 2;
            // 
            // DomicileVEdit
            // 
            this.DomicileVEdit.Enabled = false;
            this.DomicileVEdit.Location = new Point(250, 79);
            this.DomicileVEdit.Name = "DomicileVEdit";
            this.DomicileVEdit.Required = true;
            this.DomicileVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.DomicileVEdit.Size = new Size(350, 21);
            this.DomicileVEdit.TabIndex = 3;
            // 
            // OccupationKeyVEdit
            // 
            this.OccupationKeyVEdit.Enabled = false;
            this.OccupationKeyVEdit.Location = new Point(250, 102);
            this.OccupationKeyVEdit.Name = "OccupationKeyVEdit";
            this.OccupationKeyVEdit.Required = true;
            this.OccupationKeyVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.OccupationKeyVEdit.Size = new Size(65, 21);
            this.OccupationKeyVEdit.TabIndex = 4;
            // 
            // DateOfEntryVDateField
            // 
            this.DateOfEntryVDateField.Enabled = false;
            this.DateOfEntryVDateField.Location = new Point(250, 189);
            this.DateOfEntryVDateField.Name = "DateOfEntryVDateField";
            this.DateOfEntryVDateField.ReadOnly = true;
            this.DateOfEntryVDateField.Required = true;
            this.DateOfEntryVDateField.RequiredColor = SystemColors.ActiveCaption;
            this.DateOfEntryVDateField.Size = new Size(65, 21);
            this.DateOfEntryVDateField.TabIndex = 8;
            // 
            // DateOfWithDrawelVDateField
            // 
            this.DateOfWithDrawelVDateField.Enabled = false;
            this.DateOfWithDrawelVDateField.Location = new Point(534, 189);
            this.DateOfWithDrawelVDateField.Name = "DateOfWithDrawelVDateField";
            this.DateOfWithDrawelVDateField.ReadOnly = true;
            this.DateOfWithDrawelVDateField.Required = true;
            this.DateOfWithDrawelVDateField.RequiredColor = SystemColors.ActiveCaption;
            this.DateOfWithDrawelVDateField.Size = new Size(65, 21);
            this.DateOfWithDrawelVDateField.TabIndex = 9;
            // 
            // PersonGroupDisabilityVComboBox
            // 
            this.PersonGroupDisabilityVComboBox.AdditionalColor = SystemColors.Info;
            this.PersonGroupDisabilityVComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.PersonGroupDisabilityVComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.PersonGroupDisabilityVComboBox.Delimiter = '|';
            this.PersonGroupDisabilityVComboBox.DropDownColumns = 1;
            this.PersonGroupDisabilityVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PersonGroupDisabilityVComboBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.PersonGroupDisabilityVComboBox.ForeColor = SystemColors.ControlText;
            this.PersonGroupDisabilityVComboBox.ItemHeight = 13;
            this.PersonGroupDisabilityVComboBox.ItemIndex = -1;
            this.PersonGroupDisabilityVComboBox.LicenseCode = null;
            this.PersonGroupDisabilityVComboBox.Location = new Point(250, 212);
            this.PersonGroupDisabilityVComboBox.Name = "PersonGroupDisabilityVComboBox";
            this.PersonGroupDisabilityVComboBox.Required = true;
            this.PersonGroupDisabilityVComboBox.RequiredColor = SystemColors.ActiveCaption;
            this.PersonGroupDisabilityVComboBox.Size = new Size(350, 21);
            this.PersonGroupDisabilityVComboBox.TabIndex = 10;
            this.PersonGroupDisabilityVComboBox.VItems = null;
            this.PersonGroupDisabilityVComboBox.SelectionChangeCommitted += new System.EventHandler(this.PersonGroupDisabilityVComboBox_SelectionChangeCommitted);
            // 
            // IssueOfficeOfProofVComboBox
            // 
            this.IssueOfficeOfProofVComboBox.AdditionalColor = SystemColors.Info;
            this.IssueOfficeOfProofVComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.IssueOfficeOfProofVComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.IssueOfficeOfProofVComboBox.Delimiter = '|';
            this.IssueOfficeOfProofVComboBox.DropDownColumns = 1;
            this.IssueOfficeOfProofVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.IssueOfficeOfProofVComboBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.IssueOfficeOfProofVComboBox.ForeColor = SystemColors.ControlText;
            this.IssueOfficeOfProofVComboBox.ItemHeight = 13;
            this.IssueOfficeOfProofVComboBox.ItemIndex = -1;
            this.IssueOfficeOfProofVComboBox.LicenseCode = null;
            this.IssueOfficeOfProofVComboBox.Location = new Point(250, 258);
            this.IssueOfficeOfProofVComboBox.Name = "IssueOfficeOfProofVComboBox";
            this.IssueOfficeOfProofVComboBox.Required = true;
            this.IssueOfficeOfProofVComboBox.RequiredColor = SystemColors.ActiveCaption;
            this.IssueOfficeOfProofVComboBox.Size = new Size(350, 21);
            this.IssueOfficeOfProofVComboBox.TabIndex = 12;
            this.IssueOfficeOfProofVComboBox.VItems = null;
            this.IssueOfficeOfProofVComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
            // 
            // DomicileOfficeVEdit
            // 
            this.DomicileOfficeVEdit.Location = new Point(250, 281);
            this.DomicileOfficeVEdit.Name = "DomicileOfficeVEdit";
            this.DomicileOfficeVEdit.Required = false;
            this.DomicileOfficeVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.DomicileOfficeVEdit.Size = new Size(350, 21);
            this.DomicileOfficeVEdit.TabIndex = 13;
            this.DomicileOfficeVEdit.TextChanged += new System.EventHandler(this.Change);
            // 
            // ReferenceNoProofVEdit
            // 
            this.ReferenceNoProofVEdit.Location = new Point(250, 335);
            this.ReferenceNoProofVEdit.Name = "ReferenceNoProofVEdit";
            this.ReferenceNoProofVEdit.Required = false;
            this.ReferenceNoProofVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.ReferenceNoProofVEdit.Size = new Size(350, 21);
            this.ReferenceNoProofVEdit.TabIndex = 15;
            this.ReferenceNoProofVEdit.TextChanged += new System.EventHandler(this.Change);
            // 
            // ProofValidFromVDateField
            // 
            this.ProofValidFromVDateField.Location = new Point(250, 358);
            this.ProofValidFromVDateField.Name = "ProofValidFromVDateField";
            this.ProofValidFromVDateField.Required = false;
            this.ProofValidFromVDateField.RequiredColor = SystemColors.ActiveCaption;
            this.ProofValidFromVDateField.Size = new Size(65, 21);
            this.ProofValidFromVDateField.TabIndex = 16;
            this.ProofValidFromVDateField.TextChanged += new System.EventHandler(this.Change);
            // 
            // ProofValidUntilVDateField
            // 
            this.ProofValidUntilVDateField.Location = new Point(534, 358);
            this.ProofValidUntilVDateField.Name = "ProofValidUntilVDateField";
            this.ProofValidUntilVDateField.Required = false;
            this.ProofValidUntilVDateField.RequiredColor = SystemColors.ActiveCaption;
            this.ProofValidUntilVDateField.Size = new Size(65, 21);
            this.ProofValidUntilVDateField.TabIndex = 17;
            this.ProofValidUntilVDateField.TextChanged += new System.EventHandler(this.Change);
            // 
            // DiccontinuationHeSVDateField
            // 
            this.DiccontinuationHeSVDateField.Location = new Point(250, 404);
            this.DiccontinuationHeSVDateField.Name = "DiccontinuationHeSVDateField";
            this.DiccontinuationHeSVDateField.Required = false;
            this.DiccontinuationHeSVDateField.RequiredColor = SystemColors.ActiveCaption;
            this.DiccontinuationHeSVDateField.Size = new Size(65, 21);
            this.DiccontinuationHeSVDateField.TabIndex = 20;
            this.DiccontinuationHeSVDateField.Visible = false;
            this.DiccontinuationHeSVDateField.TextChanged += new System.EventHandler(this.Change);
            // 
            // StartOfEducationVDateField
            // 
            this.StartOfEducationVDateField.Location = new Point(250, 381);
            this.StartOfEducationVDateField.Name = "StartOfEducationVDateField";
            this.StartOfEducationVDateField.Required = false;
            this.StartOfEducationVDateField.RequiredColor = SystemColors.ActiveCaption;
            this.StartOfEducationVDateField.Size = new Size(65, 21);
            this.StartOfEducationVDateField.TabIndex = 18;
            this.StartOfEducationVDateField.TextChanged += new System.EventHandler(this.Change);
            // 
            // EndOfEducationVDateField
            // 
            this.EndOfEducationVDateField.Location = new Point(534, 381);
            this.EndOfEducationVDateField.Name = "EndOfEducationVDateField";
            this.EndOfEducationVDateField.Required = false;
            this.EndOfEducationVDateField.RequiredColor = SystemColors.ActiveCaption;
            this.EndOfEducationVDateField.Size = new Size(65, 21);
            this.EndOfEducationVDateField.TabIndex = 19;
            this.EndOfEducationVDateField.TextChanged += new System.EventHandler(this.Change);
            // 
            // OccupationDesignationVEdit
            // 
            this.OccupationDesignationVEdit.Enabled = false;
            this.OccupationDesignationVEdit.Location = new Point(318, 102);
            this.OccupationDesignationVEdit.Name = "OccupationDesignationVEdit";
            this.OccupationDesignationVEdit.Required = true;
            this.OccupationDesignationVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.OccupationDesignationVEdit.Size = new Size(282, 21);
            this.OccupationDesignationVEdit.TabIndex = 5;
            // 
            // WorkingTimeVComboBox
            // 
            this.WorkingTimeVComboBox.AdditionalColor = SystemColors.Info;
            this.WorkingTimeVComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.WorkingTimeVComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.WorkingTimeVComboBox.Delimiter = '|';
            this.WorkingTimeVComboBox.DropDownColumns = 1;
            this.WorkingTimeVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.WorkingTimeVComboBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.WorkingTimeVComboBox.ForeColor = SystemColors.ControlText;
            this.WorkingTimeVComboBox.ItemHeight = 13;
            this.WorkingTimeVComboBox.ItemIndex = -1;
            this.WorkingTimeVComboBox.LicenseCode = null;
            this.WorkingTimeVComboBox.Location = new Point(250, 134);
            this.WorkingTimeVComboBox.Name = "WorkingTimeVComboBox";
            this.WorkingTimeVComboBox.Required = true;
            this.WorkingTimeVComboBox.RequiredColor = SystemColors.ActiveCaption;
            this.WorkingTimeVComboBox.Size = new Size(351, 21);
            this.WorkingTimeVComboBox.TabIndex = 6;
            this.WorkingTimeVComboBox.VItems = null;
            this.WorkingTimeVComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
            // 
            // NoticeOfAdmissionVEdit
            // 
            this.NoticeOfAdmissionVEdit.Location = new Point(250, 157);
            this.NoticeOfAdmissionVEdit.Name = "NoticeOfAdmissionVEdit";
            this.NoticeOfAdmissionVEdit.Required = false;
            this.NoticeOfAdmissionVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.NoticeOfAdmissionVEdit.Size = new Size(351, 21);
            this.NoticeOfAdmissionVEdit.TabIndex = 7;
            this.NoticeOfAdmissionVEdit.TextChanged += new System.EventHandler(this.Change);
            // 
            // IdCardNumberVEdit
            // 
            this.IdCardNumberVEdit.Location = new Point(250, 312);
            this.IdCardNumberVEdit.Name = "IdCardNumberVEdit";
            this.IdCardNumberVEdit.Required = false;
            this.IdCardNumberVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.IdCardNumberVEdit.Size = new Size(350, 21);
            this.IdCardNumberVEdit.TabIndex = 14;
            this.IdCardNumberVEdit.TextChanged += new System.EventHandler(this.Change);
            // 
            // LevelOfDisabilityVEdit
            // 
            this.LevelOfDisabilityVEdit.Location = new Point(250, 235);
            this.LevelOfDisabilityVEdit.Name = "LevelOfDisabilityVEdit";
            this.LevelOfDisabilityVEdit.Required = false;
            this.LevelOfDisabilityVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.LevelOfDisabilityVEdit.Size = new Size(350, 21);
            this.LevelOfDisabilityVEdit.TabIndex = 11;
            this.LevelOfDisabilityVEdit.TextChanged += new System.EventHandler(this.Change);
            // 
            // TabSheet2
            // 
            this.ActionList1.SetAction(this.TabSheet2, null);
            this.TabSheet2.Controls.Add(this.WorkingPlaceCollectiveVLabel);
            this.TabSheet2.Controls.Add(this.WorkingPlaceOfApprenticeVLabel);
            this.TabSheet2.Controls.Add(this.WorkingPlaceOfParagraph73VLabel);
            this.TabSheet2.Controls.Add(this.WorkingPlaceCollectiveVCheckBox);
            this.TabSheet2.Controls.Add(this.WorkingPlaceOfApprenticeVCheckBox);
            this.TabSheet2.Controls.Add(this.WorkingPlaceOfParagraph73VCheckBox);
            this.TabSheet2.ImageIndex = 1;
            this.TabSheet2.Location = new Point(4, 22);
            this.TabSheet2.Name = "TabSheet2";
            this.TabSheet2.Size = new Size(825, 499);
            this.TabSheet2.TabIndex = 1;
            this.TabSheet2.Text = "Arbeitsplätze ";
            // 
            // WorkingPlaceCollectiveVLabel
            // 
            this.WorkingPlaceCollectiveVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.WorkingPlaceCollectiveVLabel.AutoTruncate = false;
            this.WorkingPlaceCollectiveVLabel.CheckBox = null;
            this.WorkingPlaceCollectiveVLabel.FocusControl = null;
            this.WorkingPlaceCollectiveVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.WorkingPlaceCollectiveVLabel.Location = new Point(73, 12);
            this.WorkingPlaceCollectiveVLabel.Margin = new Padding(0);
            this.WorkingPlaceCollectiveVLabel.Name = "WorkingPlaceCollectiveVLabel";
            this.WorkingPlaceCollectiveVLabel.Size = new Size(174, 13);
            this.WorkingPlaceCollectiveVLabel.TabIndex = 0;
            this.WorkingPlaceCollectiveVLabel.Text = "Arbeitsplätze insgesamt (Spalte 1)";
            this.WorkingPlaceCollectiveVLabel.TextAlign = ContentAlignment.TopLeft;
            // 
            // WorkingPlaceOfApprenticeVLabel
            // 
            this.WorkingPlaceOfApprenticeVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.WorkingPlaceOfApprenticeVLabel.AutoTruncate = false;
            this.WorkingPlaceOfApprenticeVLabel.CheckBox = null;
            this.WorkingPlaceOfApprenticeVLabel.FocusControl = null;
            this.WorkingPlaceOfApprenticeVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.WorkingPlaceOfApprenticeVLabel.Location = new Point(56, 37);
            this.WorkingPlaceOfApprenticeVLabel.Margin = new Padding(0);
            this.WorkingPlaceOfApprenticeVLabel.Name = "WorkingPlaceOfApprenticeVLabel";
            this.WorkingPlaceOfApprenticeVLabel.Size = new Size(191, 13);
            this.WorkingPlaceOfApprenticeVLabel.TabIndex = 1;
            this.WorkingPlaceOfApprenticeVLabel.Text = "Stellen von Auszubildenden (Spalte 2)";
            this.WorkingPlaceOfApprenticeVLabel.TextAlign = ContentAlignment.TopLeft;
            // 
            // WorkingPlaceOfParagraph73VLabel
            // 
            this.WorkingPlaceOfParagraph73VLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.WorkingPlaceOfParagraph73VLabel.AutoTruncate = false;
            this.WorkingPlaceOfParagraph73VLabel.CheckBox = null;
            this.WorkingPlaceOfParagraph73VLabel.FocusControl = null;
            this.WorkingPlaceOfParagraph73VLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.WorkingPlaceOfParagraph73VLabel.Location = new Point(27, 60);
            this.WorkingPlaceOfParagraph73VLabel.Margin = new Padding(0);
            this.WorkingPlaceOfParagraph73VLabel.Name = "WorkingPlaceOfParagraph73VLabel";
            this.WorkingPlaceOfParagraph73VLabel.Size = new Size(220, 13);
            this.WorkingPlaceOfParagraph73VLabel.TabIndex = 2;
            this.WorkingPlaceOfParagraph73VLabel.Text = "Stellen n. § 73 Abs. 2 u. 3 SGB IX (Spalte 3)";
            this.WorkingPlaceOfParagraph73VLabel.TextAlign = ContentAlignment.TopLeft;
            // 
            // WorkingPlaceCollectiveVCheckBox
            // 
            this.ActionList1.SetAction(this.WorkingPlaceCollectiveVCheckBox, null);
            this.WorkingPlaceCollectiveVCheckBox.Location = new Point(248, 12);
            this.WorkingPlaceCollectiveVCheckBox.Name = "WorkingPlaceCollectiveVCheckBox";
            this.WorkingPlaceCollectiveVCheckBox.Size = new Size(17, 17);
            this.WorkingPlaceCollectiveVCheckBox.TabIndex = 0;
            this.WorkingPlaceCollectiveVCheckBox.VLabel = this.WorkingPlaceCollectiveVLabel;
            this.WorkingPlaceCollectiveVCheckBox.Click += new System.EventHandler(this.Change);
            // 
            // WorkingPlaceOfApprenticeVCheckBox
            // 
            this.ActionList1.SetAction(this.WorkingPlaceOfApprenticeVCheckBox, null);
            this.WorkingPlaceOfApprenticeVCheckBox.Location = new Point(248, 35);
            this.WorkingPlaceOfApprenticeVCheckBox.Name = "WorkingPlaceOfApprenticeVCheckBox";
            this.WorkingPlaceOfApprenticeVCheckBox.Size = new Size(17, 17);
            this.WorkingPlaceOfApprenticeVCheckBox.TabIndex = 1;
            this.WorkingPlaceOfApprenticeVCheckBox.VLabel = this.WorkingPlaceOfApprenticeVLabel;
            this.WorkingPlaceOfApprenticeVCheckBox.Click += new System.EventHandler(this.Change);
            // 
            // WorkingPlaceOfParagraph73VCheckBox
            // 
            this.ActionList1.SetAction(this.WorkingPlaceOfParagraph73VCheckBox, null);
            this.WorkingPlaceOfParagraph73VCheckBox.Location = new Point(248, 58);
            this.WorkingPlaceOfParagraph73VCheckBox.Name = "WorkingPlaceOfParagraph73VCheckBox";
            this.WorkingPlaceOfParagraph73VCheckBox.Size = new Size(17, 17);
            this.WorkingPlaceOfParagraph73VCheckBox.TabIndex = 2;
            this.WorkingPlaceOfParagraph73VCheckBox.VLabel = this.WorkingPlaceOfParagraph73VLabel;
            this.WorkingPlaceOfParagraph73VCheckBox.Click += new System.EventHandler(this.Change);
            // 
            // VTranslator1
            // 
            this.VTranslator1.BackgroundImage = (Image)resources.GetObject("VTranslator1.BackgroundImage");
            this.VTranslator1.BackgroundImageLayout = ImageLayout.Center;
            this.VTranslator1.BorderStyle = BorderStyle.FixedSingle;
            this.VTranslator1.DifferentParent = null;
            this.VTranslator1.Location = new Point(74, 18);
            this.VTranslator1.MaximumSize = new Size(26, 26);
            this.VTranslator1.MinimumSize = new Size(26, 26);
            this.VTranslator1.Module = "PYEEDisability";
            this.VTranslator1.Name = "VTranslator1";
            this.VTranslator1.ParentControl = this;
            this.VTranslator1.Size = new Size(26, 26);
            this.VTranslator1.TabIndex = 2;
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = (Image)resources.GetObject("ActionList1.BackgroundImage");
            this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
            this.ActionList1.Location = new Point(600, 9);
            this.ActionList1.MaximumSize = new Size(26, 26);
            this.ActionList1.MinimumSize = new Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;
            // 
            // DeleteAction
            // 
            this.DeleteAction.Category = "";
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.ShortcutKeys = Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            // 
            // NewAction
            // 
            this.NewAction.Category = "";
            this.NewAction.Checked = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.ShortcutKeys = Keys.None;
            this.NewAction.Text = "New";
            this.NewAction.ToolTipText = "";
            // 
            // New1
            // 
            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.ImageTransparentColor = Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new Size(116, 22);
            this.New1.Text = "New";
            // 
            // Delete1
            // 
            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.ImageTransparentColor = Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new Size(116, 22);
            this.Delete1.Text = "Delete";
            // 
            // PopupMenu1
            // 
            this.PopupMenu1.Items.AddRange(new ToolStripItem[] { this.New1, this.Delete1 });
            this.PopupMenu1.Name = "PopupMenu1";
            this.PopupMenu1.Size = new Size(117, 48);
            // 
            // TVEEDisabilityDetailFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.VPageControl1);
            this.Controls.Add(this.TopVPanel);
            this.Controls.Add(this.VTranslator1);
            this.Controls.Add(this.ActionList1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "TVEEDisabilityDetailFrame";
            this.Size = new Size(833, 590);
            this.TopVPanel.ResumeLayout(false);
            this.TopVPanel.PerformLayout();
            this.VPageControl1.ResumeLayout(false);
            this.TabSheet1.ResumeLayout(false);
            this.VPanel1.ResumeLayout(false);
            this.VPanel1.PerformLayout();
            this.TabSheet2.ResumeLayout(false);
            this.TabSheet2.PerformLayout();
            ((ISupportInitialize)this.VTranslator1).EndInit();
            ((ISupportInitialize)this.ActionList1).EndInit();
            this.PopupMenu1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 
        /// If the user changes one of the fields, then it activates the save
        /// button. 
        /// 
        /// </summary>
        /// <param name="Sender"> is variable Object</param>
        /// <param name="e"> is variable System.EventArgs</param>
        private void Change(object Sender, System.EventArgs e)
        {
            // This is shared by the text, selection and click events of every editable field. It
            // may fire while values are being filled in, before a state is attached.
            if (this.mState != null)
            {
                // No comparison with the loaded value is made, so typing and deleting a character
                // still counts as a change.
                this.mState.EnableSave();
            }
        }

        /// <summary>
        /// 
        /// If the user changes the employee number, then it will try to fetch
        /// this employee. 
        /// 
        /// </summary>
        /// <param name="Sender"> is variable Object</param>
        private void KeyVEditPanelPanelExit(object Sender)
        {
            // Lookup runs only when the key text actually changed. Tabbing through the key field
            // without editing it does not reload the employee and discard the entered data.
            if (this.mState != null && this.KeyVEditPanel.IsChanged())
            {
                // false means a direct lookup of the typed number. The button handler passes true
                // for an interactive search instead.
                this.mState.SearchEmployee(false);
            }
        }

        /// <summary>
        /// 
        ///  If the user clicks in the employee number button, then it will
        /// search for an employee. 
        /// 
        /// </summary>
        /// <param name="Sender"> is variable Object</param>
        private void KeyVEditPanelButtonClick(object Sender)
        {
            // Unlike the exit handler, IsChanged is not checked here.
            if (this.mState != null)
            {
                // This runs on every button click, whether or not the key changed, because the
                // user explicitly asked for a search.
                this.mState.SearchEmployee(true);
            }
        }

        /// <summary>
        /// 
        /// If the valid from date changes, then it will fill in the employee. 
        /// 
        /// </summary>
        /// <param name="Sender"> is variable Object</param>
        /// <param name="e"> is variable System.EventArgs</param>
        private void TopVPanelExit(object Sender, System.EventArgs e)
        {
            // This is tied to Leave of the whole top panel, not to the date field itself. Employee
            // data is refilled once, when focus moves out of the key and date area with a changed
            // date.
            if (this.mState != null && this.ValidFromVDateField.IsChanged())
            {
                // Only the date's change flag is tested. A changed key alone is handled by
                // KeyVEditPanelPanelExit, not here.
                this.mState.FillEmployee();
            }
        }

        /// <summary>
        /// 
        /// If the kind of disability changes, then it activates the save button
        /// and updates which fields are required. 
        /// 
        /// </summary>
        /// <param name="sender"> is variable Object</param>
        /// <param name="e"> is variable System.EventArgs</param>
        private void PersonGroupDisabilityVComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The combo box's DropDownList style limits the choice to listed groups, so every
            // commit here is a valid group change.
            if (this.mState != null)
            {
                // This handler replaces Change for this combo box, so it must enable save itself
                // as well as update the required fields.
                this.mState.EnableSave();
                // Must run after every committed group change, because the set of required fields
                // depends on the selected person group.
                this.mState.SetRequredFields();
            }
        }
    }
}
