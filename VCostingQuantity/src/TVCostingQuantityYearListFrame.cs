/*
 * Gives the costing-quantity year list screen its layout and passes each user event on to a state
 * object. The state object is supplied through SetState. Every handler checks for it first and
 * does nothing while it is null, so events that fire before SetState are dropped. The New, Delete
 * and Detail actions go to the state's controller. Grid formatting, grid double-clicks and cost
 * area changes go to the state itself.
 */
#region

using System;
using System.Windows.Forms;
using VCostingHelper;
using VWE.Framework.Base.Controls;
using VarCom10;

#endregion

#pragma warning disable 1591

namespace VCostingQuantity
{
    public partial class TVCostingQuantityYearListFrame : VarCom10.ImageListUserControl
    {
        #region Data declarations

        /// <summary>
        /// Null until SetState is called, and every event handler below tests it before use.
        /// </summary>
        protected CostingQuantityYearListState mState = null;

        #endregion

        #region Constructors and Destructors

        public TVCostingQuantityYearListFrame()
        {
            // Stays false if InitializeComponent throws, so the finally block disposes the partly
            // built frame while the exception still propagates.
            bool InitializingComponent = false;
            try
            {
                this.InitializeComponent();
                InitializingComponent = true;
            }
            finally
            {
                if (!InitializingComponent)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Can be called again to replace the state, and later events then go to the new one.
        /// </summary>
        public void SetState(CostingQuantityYearListState state)
        {
            mState = state;
        }

        #endregion

        #region Windows control actions

        private void DetailActionExecute(System.Object Sender, System.EventArgs e)
        {
            if (this.mState != null)
                this.mState.GetController().NextPage();
        }

        private void DeleteActionExecute(System.Object Sender, System.EventArgs e)
        {
            if (this.mState != null)
                this.mState.GetController().Delete();
        }

        private void NewActionExecute(System.Object Sender, System.EventArgs e)
        {
            if (this.mState != null)
                this.mState.GetController().Create();
        }

        #endregion

        #region Grid 

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (mState != null)
                mState.Grid_CellFormatting(sender, e);
        }

        private void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (mState != null)
                mState.Grid_MouseDoubleClick(sender, e);
        }

        #endregion

        private void CostAreaVComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mState != null)
                mState.SetStdPlanVariant();
        }

        /// <summary>
        /// Passes true for the cost centre grid and false for the cost unit grid, so the state can
        /// tell the two grids apart.
        /// </summary>
        private void GridCC_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.mState != null)
                mState.DblClick(true, e);
        }

        private void GridCU_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.mState != null)
                mState.DblClick(false, e);
        }



        /// <summary>
        /// Shares the same call as SelectedIndexChanged, so a user's pick can run SetStdPlanVariant
        /// twice.
        /// </summary>
        private void CostAreaVComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (mState != null)
                mState.SetStdPlanVariant();
        }

    }
}
