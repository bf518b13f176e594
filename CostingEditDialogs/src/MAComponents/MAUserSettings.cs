using System;
using System.Collections.Generic;
using BaseWrapper;

namespace MAComponents
{
    /// <summary>
    /// The dialog options of the current user under one key (e.g. "SelectCostCentreBase"): values by section
    /// and name, loaded and saved as the user's settings of that key.
    /// </summary>
    public class MAUserSettings
    {
        private List<Setting> mSettings = new List<Setting>();

        /// <summary>Reads the user's settings of the key; nothing saved yet gives no settings.</summary>
        public void LoadSettings(string key)
        {
            mSettings = Setting.GetSettings(Priravio.Instance().GetUserID(), key);
        }

        /// <summary>The value of the setting as a flag; false when it is not set.</summary>
        public bool GetSettingForUserAsBool(string section, string name)
        {
            Setting setting = mSettings.Find(s => s.GetSection() == section && s.GetIdent() == name);
            return setting != null && setting.GetValue() == bool.TrueString;
        }

        public void AddSetting(string section, string name, bool value)
        {
            mSettings.RemoveAll(s => s.GetSection() == section && s.GetIdent() == name);
            Setting setting = new Setting();
            setting.SetSection(section);
            setting.SetIdent(name);
            setting.SetValue(value ? bool.TrueString : bool.FalseString);
            mSettings.Add(setting);
        }

        public void ClearSettings()
        {
            mSettings.Clear();
        }

        /// <summary>Replaces the user's settings of the key by the ones held here.</summary>
        public void SaveSettings(string key)
        {
            Setting.Save(mSettings, Priravio.Instance().GetUserID(), key);
        }
    }
}
