namespace VarCom10
{
	/// <summary>
	/// A string list that fills a combo box (TVComboBox.VItems).
	/// </summary>
	public class VStringList : TTntStringList
	{
	}
}
