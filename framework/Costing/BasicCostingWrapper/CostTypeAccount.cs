namespace BasicCostingWrapper
{
    /// <summary>
    /// The ledger account a cost type is kept on, as far as costing shows it (its code).
    /// </summary>
    public class CostTypeAccount
    {
        private string mCode;

        public CostTypeAccount(string code)
        {
            mCode = code ?? "";
        }

        public string Code { get { return mCode; } }
    }
}
