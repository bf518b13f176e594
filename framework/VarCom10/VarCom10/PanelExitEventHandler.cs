namespace VarCom10
{
	/// <summary>
	/// The focus left an edit panel.
	/// </summary>
	public delegate void PanelExitEventHandler(object Sender);
}
