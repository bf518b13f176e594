/*
 * Links one formula to a session at a position. Execute runs formulas in ascending position order,
 * and CommitNew fills in the session oid after the first store. The setters turn null oids into
 * "".
 */
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// One formula of a session, at its position in the session's order.
    /// </summary>
    public class FormulaSessionResultOrder : StoreRecord
    {
        private string mOidFormulaSession = "";
        private int mPositionInOrderList;
        private string mOidFormulaList = "";

        public FormulaSessionResultOrder()
        {
        }

        public FormulaSessionResultOrder(FormulaSessionResultOrder other)
        {
            mOid = other.mOid;
            mOidFormulaSession = other.mOidFormulaSession;
            mPositionInOrderList = other.mPositionInOrderList;
            mOidFormulaList = other.mOidFormulaList;
        }

        public string OidFormulaSession { get { return mOidFormulaSession; } set { mOidFormulaSession = value ?? ""; } }
        public int PositionInOrderList { get { return mPositionInOrderList; } set { mPositionInOrderList = value; } }
        public string OidFormulaList { get { return mOidFormulaList; } set { mOidFormulaList = value ?? ""; } }
    }
}
