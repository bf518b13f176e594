/*
 * Presents a cost centre, cost unit or cost type as one hierarchy leaf with a common ObjectID,
 * Code and Description. Each constructor sets mType and fills exactly one of the three short
 * forms, leaving the other two null. Every accessor branches on mType and uses the cost-type form
 * as its fallback branch. The typed properties at the end return null for any item of a different
 * kind.
 */
namespace BasicCostingWrapper
{
    /// <summary>
    /// A cost centre, cost type or cost unit as a leaf of a hierarchy; its ObjectID is the oid of that item.
    /// </summary>
    public class HierarchyItem
    {
        /// <summary>
        /// Decides which one of the three fields below is non-null.
        /// </summary>
        private HierarchyTypeEnum mType;
        private TinyCostCentre mTinyCostCentre;
        private TinyCostUnit mTinyCostUnit;
        private CostTypeBaseShort mCostTypeBaseShort;

        public HierarchyItem(CostCentreBase costCentre)
        {
            mType = HierarchyTypeEnum.CostCentre;
            mTinyCostCentre = new TinyCostCentre(costCentre);
        }

        public HierarchyItem(CostUnit costUnit)
        {
            mType = HierarchyTypeEnum.CostUnit;
            mTinyCostUnit = new TinyCostUnit(costUnit);
        }

        public HierarchyItem(CostTypeBase costType)
        {
            mType = HierarchyTypeEnum.CostType;
            mCostTypeBaseShort = new CostTypeBaseShort(costType);
        }

        public string ObjectID
        {
            get
            {
                if (mType == HierarchyTypeEnum.CostCentre)
                    return mTinyCostCentre.OidCostCentre;
                if (mType == HierarchyTypeEnum.CostUnit)
                    return mTinyCostUnit.OidCostUnit;
                // Every type other than cost centre and cost unit ends up here.
                return mCostTypeBaseShort.ObjectID;
            }
        }

        public string Code
        {
            get
            {
                if (mType == HierarchyTypeEnum.CostCentre)
                    return mTinyCostCentre.Code;
                if (mType == HierarchyTypeEnum.CostUnit)
                    return mTinyCostUnit.Code;
                // For cost types, the catalogue code serves as the code.
                return mCostTypeBaseShort.CatCode;
            }
        }

        public string Description
        {
            get
            {
                if (mType == HierarchyTypeEnum.CostCentre)
                    return mTinyCostCentre.Description;
                if (mType == HierarchyTypeEnum.CostUnit)
                    return mTinyCostUnit.Description;
                // The cost type's description is localized, and GetString turns it into plain
                // text.
                return mCostTypeBaseShort.Description.GetString();
            }
        }

        public HierarchyTypeEnum Type { get { return mType; } }
        /// <summary>
        /// Each of these three is null unless Type matches its kind.
        /// </summary>
        public TinyCostCentre TinyCostCentre { get { return mTinyCostCentre; } }
        public TinyCostUnit TinyCostUnit { get { return mTinyCostUnit; } }
        public CostTypeBaseShort CostTypeBaseShort { get { return mCostTypeBaseShort; } }
    }
}
