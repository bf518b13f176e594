using System;

namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// Asks for the name a DBGrid keeps its settings (column widths, hidden columns) under.
	/// </summary>
	public class DBGridSaveSettingsEventArgs : EventArgs
	{
		public string SettingID { get; set; }
	}
}
