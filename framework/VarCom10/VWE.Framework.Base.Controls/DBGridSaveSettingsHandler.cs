/*
 * Handlers receive DBGridSaveSettingsEventArgs and pass a name back by setting its SettingID.
 */
namespace VWE.Framework.Base.Controls
{
	public delegate void DBGridSaveSettingsHandler(object sender, DBGridSaveSettingsEventArgs e);
}
