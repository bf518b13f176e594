using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// An analysis code preset a quantity hands to accounting, and whether it is active.
    /// </summary>
    public class AnalysisCodePreset : StoreRecord
    {
        private string mPreset = "";
        private bool mIsActivated;

        public string Preset { get { return mPreset; } set { mPreset = value ?? ""; } }
        public bool IsActivated { get { return mIsActivated; } set { mIsActivated = value; } }
    }
}
