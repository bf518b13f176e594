using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// One row of a hierarchy tree: a group or an item below a parent group, with its depth and open state and,
    /// when read for a budget, the budget amount of its subtree.
    /// </summary>
    public class HierarchyEntry
    {
        private HierarchyGroup mHierarchyGroup;
        private HierarchyItem mHierarchyItem;
        private int mDepth;
        private bool mIsClosed = true;
        private string mHead = "";
        private string mNote = "";
        private decimal mAmount;
        private bool mIsRowExistsByZeroTotal;

        private HierarchyEntry(HierarchyGroup group, HierarchyItem item, int depth)
        {
            mHierarchyGroup = group;
            mHierarchyItem = item;
            mDepth = depth;
        }

        public HierarchyEntry(HierarchyEntry other)
        {
            mHierarchyGroup = other.mHierarchyGroup;
            mHierarchyItem = other.mHierarchyItem;
            mDepth = other.mDepth;
            mIsClosed = other.mIsClosed;
            mHead = other.mHead;
            mNote = other.mNote;
            mAmount = other.mAmount;
            mIsRowExistsByZeroTotal = other.mIsRowExistsByZeroTotal;
        }

        /// <summary>
        /// The direct children of a parent group ("" = the hierarchy's root): first its sub groups, then the
        /// items placed in it (cost centres, cost types or cost units, as the hierarchy's kind says), by code.
        /// </summary>
        public static List<HierarchyEntry> GetHierarchyEntriesForParent(string oidParent, string oidHierarchy)
        {
            var result = new List<HierarchyEntry>();
            string parent = oidParent ?? "";
            int depth = 0;
            if (parent.Length != 0)
                depth = CostingGroup.GetCostingGroup(parent).Depth + 1;
            foreach (CostingGroup group in CostingGroup.GetChildGroups(parent, oidHierarchy))
                result.Add(new HierarchyEntry(new HierarchyGroup(group), null, depth));
            if (parent.Length == 0)
                return result;

            var items = new List<HierarchyItem>();
            HierarchyTypeEnum type = CostingHierarchy.GetCostingHierarchy(oidHierarchy).Type;
            if (type == HierarchyTypeEnum.CostCentre)
                foreach (CostCentreBase cc in ObjectStore.GetAll<CostCentreBase>(c => c.OidCostingGroups.Contains(parent)))
                    items.Add(new HierarchyItem(cc));
            else if (type == HierarchyTypeEnum.CostUnit)
                foreach (CostUnit cu in ObjectStore.GetAll<CostUnit>(c => c.OidCostingGroups.Contains(parent)))
                    items.Add(new HierarchyItem(cu));
            else if (type == HierarchyTypeEnum.CostType)
                foreach (CostTypeBase ct in ObjectStore.GetAll<CostTypeBase>(c => c.OidCostingGroups.Contains(parent)))
                    items.Add(new HierarchyItem(ct));
            items.Sort((a, b) => string.CompareOrdinal(a.Code, b.Code));
            foreach (HierarchyItem item in items)
                result.Add(new HierarchyEntry(null, item, depth));
            return result;
        }

        /// <summary>
        /// The children of a parent as above, each with the total of the budget's rows in its subtree. Rows are
        /// matched by the hierarchy's kind; in a cost-type hierarchy only the rows of cost centres count when
        /// isOneIsCostCentre is set, else only those of cost units. A group shows its head (manager) and note,
        /// an item the note of its first row.
        /// </summary>
        public static List<HierarchyEntry> GetBudgetHierarchyEntriesForParent(string oidParent, string oidHierarchy, string oidBudget, bool isOneIsCostCentre)
        {
            HierarchyTypeEnum type = CostingHierarchy.GetCostingHierarchy(oidHierarchy).Type;
            List<BudgetRow> rows = BudgetRow.GetBudgetRows(oidBudget);
            if (type == HierarchyTypeEnum.CostType)
                rows.RemoveAll(r => isOneIsCostCentre ? string.IsNullOrEmpty(r.OidCostCentre) : string.IsNullOrEmpty(r.OidCostUnit));
            List<HierarchyEntry> entries = GetHierarchyEntriesForParent(oidParent, oidHierarchy);
            foreach (HierarchyEntry entry in entries)
            {
                int count = 0;
                entry.mAmount = entry.SumRows(rows, type, oidHierarchy, ref count);
                entry.mIsRowExistsByZeroTotal = count > 0 && entry.mAmount == 0;
                if (entry.IsGroup)
                {
                    entry.mHead = entry.mHierarchyGroup.CostingGroupObject.EMailManager;
                    entry.mNote = entry.mHierarchyGroup.CostingGroupObject.Note;
                }
                else
                {
                    BudgetRow first = rows.Find(r => r.GetOidItem(type) == entry.mHierarchyItem.ObjectID);
                    entry.mNote = first == null ? "" : first.Note;
                }
            }
            return entries;
        }

        private decimal SumRows(List<BudgetRow> rows, HierarchyTypeEnum type, string oidHierarchy, ref int count)
        {
            decimal sum = 0;
            if (!IsGroup)
            {
                foreach (BudgetRow row in rows)
                    if (row.GetOidItem(type) == mHierarchyItem.ObjectID)
                    {
                        sum += row.Amount;
                        count++;
                    }
                return sum;
            }
            foreach (HierarchyEntry child in GetHierarchyEntriesForParent(mHierarchyGroup.ObjectID, oidHierarchy))
                sum += child.SumRows(rows, type, oidHierarchy, ref count);
            return sum;
        }

        public bool IsNew()
        {
            return IsGroup ? mHierarchyGroup.IsNew() : string.IsNullOrEmpty(mHierarchyItem.ObjectID);
        }

        public int GetDepth()
        {
            return mDepth;
        }

        public bool IsGroup { get { return mHierarchyGroup != null; } }
        public bool IsClosed { get { return mIsClosed; } set { mIsClosed = value; } }
        public HierarchyGroup HierarchyGroup { get { return mHierarchyGroup; } }
        public HierarchyItem HierarchyItem { get { return mHierarchyItem; } }
        public string Code { get { return IsGroup ? mHierarchyGroup.Code : mHierarchyItem.Code; } }
        public string Description { get { return IsGroup ? mHierarchyGroup.Description.GetString() : mHierarchyItem.Description; } }
        public string Head { get { return mHead; } }
        public string Note { get { return mNote; } }
        public decimal Amount { get { return mAmount; } }
        public bool IsRowExistsByZeroTotal { get { return mIsRowExistsByZeroTotal; } }
    }
}
