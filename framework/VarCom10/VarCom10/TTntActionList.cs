using System.ComponentModel;
using Burkovsky.Controls;

namespace VarCom10
{
	/// <summary>
	/// Holds a form's actions and binds them to the components that run them. It sits on the form as a small
	/// invisible control (the designer places it), so it can be found among the form's controls.
	/// </summary>
	public class TTntActionList : ActionListProvider
	{
		public TTntActionList()
		{
			Visible = false;
		}

		public TTntActionList(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}
	}
}
