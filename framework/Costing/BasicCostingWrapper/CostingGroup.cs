using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A group (folder) of a costing hierarchy: below the hierarchy's root (empty parent) or below another group.
    /// Items are placed in a group through their OidCostingGroups.
    /// </summary>
    public class CostingGroup : StoreRecord, BWObjectStruct, System.IDisposable
    {
        private string mOidHierarchy = "";
        private string mOidParentGroup = "";
        private string mCode = "";
        private string mDescription = "";
        private string mNote = "";
        private int mPosition;
        private HierarchyTypeEnum mType = HierarchyTypeEnum.NotDefined;
        private string mEMailManager = "";

        public CostingGroup()
        {
        }

        public CostingGroup(CostingGroup other)
        {
            mOid = other.mOid;
            mOidHierarchy = other.mOidHierarchy;
            mOidParentGroup = other.mOidParentGroup;
            mCode = other.mCode;
            mDescription = other.mDescription;
            mNote = other.mNote;
            mPosition = other.mPosition;
            mType = other.mType;
            mEMailManager = other.mEMailManager;
        }

        public static CostingGroup GetCostingGroup(string oid)
        {
            CostingGroup group = ObjectStore.Get<CostingGroup>(oid);
            if (group == null)
                throw new VException("Costing group " + oid + " not found");
            return group;
        }

        /// <summary>The groups directly below that parent ("" = the root) of the hierarchy, by position and code.</summary>
        public static List<CostingGroup> GetChildGroups(string oidParent, string oidHierarchy)
        {
            string parent = oidParent ?? "";
            List<CostingGroup> result = ObjectStore.GetAll<CostingGroup>(g => g.mOidHierarchy == oidHierarchy && g.mOidParentGroup == parent);
            result.Sort((a, b) => a.mPosition != b.mPosition ? a.mPosition.CompareTo(b.mPosition) : string.CompareOrdinal(a.mCode, b.mCode));
            return result;
        }

        public bool IsNew()
        {
            return !IsStored();
        }

        public bool IsEqual(CostingGroup other)
        {
            return other != null && other.mOid == mOid && other.mCode == mCode && other.mOidHierarchy == mOidHierarchy
                && other.mOidParentGroup == mOidParentGroup && other.mDescription == mDescription;
        }

        public string ObjectID { get { return mOid; } }
        public string OidHierarchy { get { return mOidHierarchy; } set { mOidHierarchy = value; } }
        public string OidParentGroup { get { return mOidParentGroup; } }
        public string Code { get { return mCode; } set { mCode = value; } }
        public LocalizedString Description { get { return CostingText.ToLocalized(mDescription); } set { mDescription = value.GetString(); } }
        public string Note { get { return mNote; } set { mNote = value; } }
        public int Position { get { return mPosition; } set { mPosition = value; } }
        public HierarchyTypeEnum Type { get { return mType; } set { mType = value; } }
        public string EMailManager { get { return mEMailManager; } set { mEMailManager = value; } }

        /// <summary>The level below the root: 0 for a top group, 1 for its sub groups and so on.</summary>
        public int Depth
        {
            get
            {
                int depth = 0;
                for (CostingGroup g = this; g.mOidParentGroup.Length != 0; depth++)
                {
                    g = ObjectStore.Get<CostingGroup>(g.mOidParentGroup);
                    if (g == null)
                        break;
                }
                return depth;
            }
        }

        /// <summary>A plain record holds nothing to release; the views dispose what they are done with.</summary>
        public void Dispose()
        {
        }
    }
}
