/*
 * The frame shows a payment list grid and a context menu, and hands every event to a
 * GeneratePaymentPaymentListState given through SetState. Until a state is set, each handler does
 * nothing, except the settings handler, which always supplies its grid ID. The grid runs in
 * virtual mode, so cell values, formatting, validation, editability and checkbox clicks all come
 * from the state. Menu actions map onto state calls. The plain stop items pass true and the BA
 * items pass false to the same state methods.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using VarCom10;
using VWE.Framework.Base.Controls;

namespace VPayment
{
	/// <summary>
	/// Description of TGeneratePaymentPaymentListFrame.
	/// </summary>
	public partial class TVGeneratePaymentPaymentListFrame : ImageListUserControl
	{
    #region Fields, events and properties
    #endregion
    
    #region Creation and Destruction

    public TVGeneratePaymentPaymentListFrame()
    {
      // lOK becomes true only after InitializeComponent returns, so the finally block can tell
      // success from an exception.
      bool lOK = false;
      try
      {
        InitializeComponent();
        lOK = true;
      }
      finally 
      {
        // If InitializeComponent throws, the partly built control is disposed before the exception
        // propagates, so its components do not leak.
        if (!lOK) 
          base.Dispose(true);
      }
    }
    
    /// <summary>
    /// Nothing checks the argument. Passing null turns every state-backed handler into a no-op
    /// again.
    /// </summary>
    public void SetState(GeneratePaymentPaymentListState state)
    {
      mState = state;
    }

    #endregion

    #region Other methods

    private void SetStopToErrorsActionExecute(object Sender, EventArgs e)
    {
      if (mState != null)
        mState.SetStopToErrors();
    }

    private void SetReverseStopToAllActionExecute(object Sender, EventArgs e)
    {
      if (mState != null)
        mState.SetReverseStopToAll(true);
    }

    private void SetNoStopToAllActionExecute(object Sender, EventArgs e)
    {
      // The first argument is the stop value to set. The second is true here and false in the
      // matching BA handler.
      if (mState != null)
        mState.SetStopToAll(false, true);
    }

    private void SetStopToAllActionExecute(object Sender, EventArgs e)
    {
      if (mState != null)
        mState.SetStopToAll(true, true);
    }

    private void SetReverseStopToAllBAActionExecute(object Sender, EventArgs e)
    {
      if (mState != null)
        mState.SetReverseStopToAll(false);
    }

    private void SetNoStopToAllBAActionExecute(object Sender, EventArgs e)
    {
      if (mState != null)
        mState.SetStopToAll(false, false);
    }

    private void SetStopToAllBAActionExecute(object Sender, EventArgs e)
    {
      if (mState != null)
        mState.SetStopToAll(true, false);
    }

    private void AddPersonalAcountActionExecute(object Sender, EventArgs e)
    {
      if (mState != null)
        mState.AddPersonalAcountActionExecute();
    }

    private void AddOpenItemsActionExecute(object Sender, EventArgs e)
    {
      if (mState != null)
        mState.AddOpenItems();
    }

    private void DetailActionExecute(object Sender, EventArgs e)
    {
    }

    private void DeleteActionExecute(object Sender, EventArgs e)
    {
      // Delete and Create go through the state's controller, not the state itself.
      if (mState != null)
        mState.GetController().Delete();
    }

    private void NewActionExecute(object Sender, EventArgs e)
    {
      if (mState != null)
        mState.GetController().Create();
    }

    private void Grid_CellIsEditable(object sender, DataGridViewCellCancelEventArgs e)
    {
      if (mState != null)
        mState.Grid_CellIsEditable(sender, e);
    }

    private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      if (mState != null)
        mState.Grid_CellValidating(sender, e);
    }

    private void Grid_CellValidated(object sender, DataGridViewCellEventArgs e)
    {
      if (mState != null)
        mState.Grid_CellValidated(sender, e);
    }

    /// <summary>
    /// Because the grid has VirtualMode on, it stores no cell values, so every displayed cell is
    /// filled by this call. Without a state, cells stay empty.
    /// </summary>
    private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
    {
      if (mState != null)
        mState.Grid_CellValueNeeded(sender, e);
    }

    private void Grid_CellCheckboxClick(object sender, CellCheckboxClickEventArgs e)
    {
      if (mState != null)
        mState.Grid_CellCheckboxClick(sender, e);
    }

    private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (mState != null)
        mState.Grid_CellFormatting(sender, e);
    }

    private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      if (mState != null)
        mState.Grid_CellValueChanged(sender, e);
    }

    private void Grid_CellDetails(object sender, CellDetailsEventArgs e)
    {
      if (mState != null)
        mState.Grid_CellDetails(sender, e);
    }

    private void Grid_NeedSettingsInfo(object sender, DBGridSaveSettingsEventArgs e)
    {
      // The settings ID is set without a state, so the grid always reports the same fixed key.
      e.SettingID = "GeneratePaymentPaymentGrid";
    }

    private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (mState != null)
        mState.SortGrid(e);
    }

    private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      if (mState != null)
        mState.Grid_EditingControlShowing(sender, e);
    }

    #endregion
  }
}
