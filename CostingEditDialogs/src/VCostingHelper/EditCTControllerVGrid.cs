/*
 * Supplies the controller grid with cost unit managers instead of the cost centre managers that
 * EditControllerVGrid loads; all grid editing, combo filtering and row handling come from that
 * base class. Because the base constructor calls the virtual Init, the override here is what fills
 * mControllerStringList for both constructors. Dispose releases these lists and then hands over to
 * the base, whose own release runs on the same fields.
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
    public class EditCTControllerVGrid : EditControllerVGrid
    {
        // ===================================================================
        // Constructor 
        // ===================================================================
        public EditCTControllerVGrid(VGrid grid, string oidcompany, TTntStringList list, bool isGroupManager)
            : base(grid, oidcompany, list, isGroupManager)
        {
        }

        public EditCTControllerVGrid()
            : base()
        {
            // Init has already run once through base(), since that call dispatches to the override
            // below; this second run creates fresh lists. If it throws, the partly built object is
            // disposed before the exception leaves the constructor.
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

        void ReleaseCostTypeResources()
        {
            if (this.mControllerStringList is IDisposable) ((IDisposable)this.mControllerStringList).Dispose();
            if (this.mShowList is IDisposable) ((IDisposable)this.mShowList).Dispose();
            NetHelpers.delVec<string>(ref this.Items);
        }

        public override void Init()
        {
            this.Items = new List<string>();
            this.mShowList = new TTntStringList();
            this.mControllerStringList = new TTntStringList();
            List<string> codcontrollers = null;
            try
            {
                // On a VException the error is shown and construction goes on with whatever
                // managers were added before it.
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
            if (A_0)
            {
                try
                {
                    this.ReleaseCostTypeResources();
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
