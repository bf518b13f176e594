namespace BasicCostingWrapper
{
    /// <summary>
    /// The marks of a cost centre: a completely fixed one takes every cost it receives as fixed costs.
    /// </summary>
    public class CostCentreIdentifier
    {
        private bool mIsCompletelyFix;

        public CostCentreIdentifier(bool isCompletelyFix)
        {
            mIsCompletelyFix = isCompletelyFix;
        }

        public bool IsCompletelyFix { get { return mIsCompletelyFix; } }
    }
}
