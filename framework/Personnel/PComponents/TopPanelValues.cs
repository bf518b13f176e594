namespace PComponents
{
	/// <summary>The layouts of the payroll views' top panel.</summary>
	public enum TopPanelValues
	{
		tpDefault
	}
}
