namespace VarCom10
{
	/// <summary>
	/// The editor a grid cell opens with.
	/// </summary>
	public enum TEditorType
	{
		NormalEditor,
		ReadOnly,
		ListEditor,
		ComboBoxEditor
	}
}
