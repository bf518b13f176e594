using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A variable of a formula: a cost type (the period's primary costs of the sending cost centre/unit in it, times
    /// the factor) or a constant (the factor itself, counted as fixed).
    /// </summary>
    public class FormulaVariable : StoreRecord
    {
        private string mCode = "";
        private string mDescription = "";
        private VariableTypeEnum mType = VariableTypeEnum.CostType;
        private string mOidCostType = "";
        private decimal mFactor = 1m;

        public string Code { get { return mCode; } }
        public string Description { get { return mDescription; } }
        public VariableTypeEnum Type { get { return mType; } }
        public string OidCostType { get { return mOidCostType; } }
        public decimal Factor { get { return mFactor; } }
    }
}
