/*
 * Shows a company list: a grid with fourteen columns, a filter tab with text edits and two combo
 * boxes, and a popup menu whose items are bound through the action list to handlers. Those
 * handlers pass the Delete, NextPage and Create requests to the state's controller, and the
 * history and effective-list requests to the state itself. The caller must supply that state
 * through SetState; until then, every handler does nothing. Disposal releases the component
 * container first and then the base control.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PComponents;
using VarCom10;
namespace VCompanyFoundation
{
	public partial class TVCompanyFoundationListFrame : VarCom10.ImageListUserControl
	{

		#region Form Designer generated code
		public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.VStateGrid Grid;
		public VarCom10.TVPageControl PageControl1;
		public System.Windows.Forms.TabPage TabSheet1;
		public VarCom10.TVLabel PCompanyKeyVLabel;
		public VarCom10.TVLabel VLabel2;
		public VarCom10.TVLabel LongDescriptionVLabel;
		public VarCom10.TVLabel PostalCodeVLabel;
		public VarCom10.TVLabel CityVLabel;
		public VarCom10.TVLabel LocationVLabel;
		public VarCom10.TVLabel TradeVLabel;
		public VarCom10.TVEdit ShortDescriptionVEdit;
		public VarCom10.TVEdit LongDescriptionVEdit;
		public VarCom10.TVEdit TradeVEdit;
		public VarCom10.TVEdit PostalCodeVEdit;
		public VarCom10.TVEdit CityVEdit;
		public VarCom10.TVEdit LocationVEdit;
		public VarCom10.TVEdit PCompanyKeyVEdit;
		public Burkovsky.Controls.TTntAction HistoryAction;
		public Burkovsky.Controls.TTntAction EffectiveAction;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
        public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem AktuellwirksameWerte1;
		public System.Windows.Forms.ToolStripMenuItem KompletteHistorie1;
		public System.Windows.Forms.ToolStripMenuItem New1;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
		public System.Windows.Forms.ToolStripMenuItem Delete1;
		public VarCom10.TTntActionList ActionList1;
		
		public VarCom10.TVTranslator VTranslator1;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private VarCom10.SharedImageList1 sharedImageList11;
		public VarCom10.TVComboBox IsSuperiorVComboBox;
		public VarCom10.TVComboBox IsMultipleVComboBox;
		private VarCom10.VDataGridEditColumn Grid_column_0;
		private VarCom10.VDataGridEditColumn Grid_column_1;
		private VarCom10.VDataGridEditColumn Grid_column_2;
		private VarCom10.VDataGridEditColumn Grid_column_3;
		private VarCom10.VDataGridEditColumn Grid_column_4;
		private VarCom10.VDataGridEditColumn Grid_column_5;
		private VarCom10.VDataGridEditColumn Grid_column_6;
		private VarCom10.VDataGridEditColumn Grid_column_7;
		private VarCom10.VDataGridEditColumn Grid_column_8;
		private VarCom10.VDataGridEditColumn Grid_column_9;
		private VarCom10.VDataGridEditColumn Grid_column_10;
		private VarCom10.VDataGridEditColumn Grid_column_11;
		private VarCom10.VDataGridEditColumn Grid_column_12;
		private VarCom10.VDataGridEditColumn Grid_column_13;
		public VarCom10.TVLabel CompanyFilterLabel;
		
		/// <summary>
		/// Owns the context menu, the shared image list, the small image list and the action list,
		/// because each was created with this container, so disposing it disposes all of them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public PComponents.TPTopPanel PTopPanel1;
		#endregion

		/// <summary>
		/// Stays null until SetState is called. Each action handler checks it first, so menu clicks
		/// before that point are silently ignored.
		/// </summary>
		protected CompanyFoundationListState mState;
		
		#region constructor
		
		
		/// <summary>
		/// If InitializeComponent throws, the finally block disposes the base control so partly
		/// created children are released, and the exception still propagates to the caller.
		/// </summary>
		public TVCompanyFoundationListFrame()
		{
			var tmp_initialized = false;
			try
			{
				InitializeComponent();
				tmp_initialized = true;
			}
			finally
			{
				if (!tmp_initialized)
					base.Dispose(true);
			}
		}

		#endregion
		
		/// <summary>
		/// SetState is the main State-Setting routine. The Dialog itself does not
		/// know about State-switching, the outside world passes a complete
		/// state with all elements pre-initialized: EXTERNAL OBJECTS
		/// </summary>
		public void SetState(CompanyFoundationListState state)
		{
// Replaces any earlier state without disposing it; passing null puts the frame back into its inert
// state.
mState = state;
		}
		/// <summary>
		/// Here we check if we are in a working state.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasState()
		{
			// True after SetState received a non-null state, which is the same condition the
			// action handlers test.
			return (mState != null);
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				var disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			};
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// On explicit disposal, the components container goes first; base disposal sits in the
			// finally block so it still runs if that throws. The finalizer path touches only the
			// base.
			if (disposing)
			{
				try
				{
					DisposeComponents();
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
	}
}
