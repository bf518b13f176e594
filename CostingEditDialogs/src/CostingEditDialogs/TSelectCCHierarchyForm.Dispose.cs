/*
 * Releases the dialog's resources. With disposing true, DisposeMembers frees the designer
 * container and then, outside design time, the group lists, the shown and selected lists, the
 * entry map, the opened-group list, the fallback filter, and the text and type string lists;
 * base.Dispose(true) follows in a finally. With disposing false only the base class is disposed.
 * The mAlreadyUsed lists and mCostingHierarchies are not released here.
 */
using System;
using VarCom10;

namespace CostingEditDialogs
{
    public partial class TSelectCCHierarchyForm : VarCom10.TVForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The finally makes base.Dispose(true) run even when releasing a member
                    // throws; that exception still reaches the caller.
                    DisposeMembers();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        private void DisposeMembers()
        {
            if (components != null)
                components.Dispose();

            // At design time the constructor returns before these members are created, so the same
            // two checks skip their release.
            if (!DesignMode)
                if (!VarCom10.NetHelpers.Designing())
                {
                    NetHelpers.delVec<BasicCostingWrapper.HierarchyGroup>(ref mHierarchyGroups);

                    NetHelpers.delVec<BasicCostingWrapper.TinyCostCentre>(ref mShownCostCentreBases);
                    NetHelpers.delVec<BasicCostingWrapper.CostTypeBase>(ref mShownCostTypeBases);
                    NetHelpers.delVec<BasicCostingWrapper.TinyCostUnit>(ref mShownCostUnits);

                    if (mOpenGroups != null)
                    {
                        mOpenGroups.Clear();
                        if (mOpenGroups is IDisposable)
                            ((IDisposable)mOpenGroups).Dispose();
                    }
                    if (mEntries != null)
                    {
                        mEntries.Clear();
                        if (mEntries is IDisposable)
                            ((IDisposable)mEntries).Dispose();
                    }
                    if (mDummyCostTypeBaseFilter is IDisposable)
                        ((IDisposable)mDummyCostTypeBaseFilter).Dispose();
                    if (mTexts is IDisposable)
                        ((IDisposable)mTexts).Dispose();
                    if (mCCBTypeStringList != null)
                        mCCBTypeStringList.Dispose();
                    if (mCTBTypeStringList != null)
                        mCTBTypeStringList.Dispose();
                    if (mKtrTypeStringList != null)
                        mKtrTypeStringList.Dispose();

                    NetHelpers.delVec<BasicCostingWrapper.TinyCostCentre>(ref mSelectedCostCentreBases);
                    NetHelpers.delVec<BasicCostingWrapper.CostTypeBase>(ref mSelectedCostTypeBases);
                    NetHelpers.delVec<BasicCostingWrapper.TinyCostUnit>(ref mSelectedCostUnits);
                    NetHelpers.delVec<BasicCostingWrapper.CostingGroup>(ref mSelectedCostCentreGroups);
                    NetHelpers.delVec<BasicCostingWrapper.CostingGroup>(ref mSelectedCostUnitGroups);
                    NetHelpers.delVec<BasicCostingWrapper.CostingGroup>(ref mSelectedCostTypeGroups);

                }
        }
    }
}
