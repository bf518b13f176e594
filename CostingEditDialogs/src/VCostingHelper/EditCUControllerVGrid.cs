/*
 * Provides the cost unit manager version of the controller grid. Init overrides the base one and
 * fills mControllerStringList from CostingReportPreset.GetAllCostUnitManagers for the stored
 * company and group-manager flag. Adding, deleting, combo filtering and redrawing are inherited
 * from EditControllerVGrid, and the full constructor gets this Init through the base constructor's
 * virtual call.
 */
using System;
using System.Collections.Generic;
using VarCom10;
using BasicCostingWrapper;
using BaseWrapper;
using System.Windows.Forms;
using VCostingHelper;

namespace VCostingHelper
{
    public class EditCUControllerVGrid : EditControllerVGrid
    {
        // ===================================================================
        // Constructor 
        // ===================================================================
        public EditCUControllerVGrid(VGrid grid, string oidcompany, TTntStringList list, bool isGroupManager)
            :base(grid,  oidcompany, list, isGroupManager)
        {
        }

        public EditCUControllerVGrid()
            : base()
        {
            // base() has already run this Init through the virtual call, so the lists are built a
            // second time here; a failure disposes the object before the exception leaves the
            // constructor.
            bool inited = false;
            try
            {
                this.Init();

                inited = true;
            }
            finally
            {
                if (!inited)
                    base.Dispose(true);
            }
        }

        void ReleaseCostUnitResources()
        {
            if (this.mControllerStringList is IDisposable) ((IDisposable)this.mControllerStringList).Dispose();
            if (this.mShowList is IDisposable) ((IDisposable)this.mShowList).Dispose();
            NetHelpers.delVec<string>(ref this.Items);
        }

        public override void Init()
        {
            // Items, mShowList and mControllerStringList are replaced each time Init runs, before
            // the managers are loaded.
            this.Items = new List<string>();
            this.mShowList = new TTntStringList();
            this.mControllerStringList = new TTntStringList();
            List<string> codcontrollers = null;
            try
            {
                codcontrollers = CostingReportPreset.GetAllCostUnitManagers(this.mOidCompany, this.mIsGroupManager);
                for (int i = 0; i < codcontrollers.Count; i++)
                {
                    mControllerStringList.Add(Convert.ToString(codcontrollers[i]));
                }
                NetHelpers.delVec<string>(ref codcontrollers);
            }
            catch (VException e)
            {
                TVMessageForm.ShowException(e);
            }
        }

        // ===================================================================
        // Destructor 
        // ===================================================================
        override protected void Dispose(bool A_0)
        {
            // These lists are released first, then EditControllerVGrid.Dispose(true) runs its own
            // release on the same fields before the grid extension is disposed.
            if (A_0)
            {
                try
                {
                    this.ReleaseCostUnitResources();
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
