namespace VarCom10
{
	/// <summary>
	/// A translator starts translating its module's texts.
	/// </summary>
	public delegate void StartTranslateEventHandler(object sender, string Module);
}
