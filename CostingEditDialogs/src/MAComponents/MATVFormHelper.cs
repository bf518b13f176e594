namespace MAComponents
{
    /// <summary>
    /// What the lookup forms share: the current user's dialog options.
    /// </summary>
    public class MATVFormHelper
    {
        private readonly MAUserSettings mUserSettings = new MAUserSettings();

        public MAUserSettings UserSettings
        {
            get { return mUserSettings; }
        }
    }
}
