using System.Collections.ObjectModel;
using Burkovsky.Controls;

namespace VarCom10
{
	/// <summary>
	/// The actions of an action list; an action added here learns its list.
	/// </summary>
	public class TTntActionCollection : Collection<TTntAction>
	{
		private readonly ActionListProvider mOwner;

		public TTntActionCollection(ActionListProvider owner)
		{
			mOwner = owner;
		}

		public void AddRange(TTntAction[] actions)
		{
			foreach (TTntAction action in actions)
				Add(action);
		}

		protected override void InsertItem(int index, TTntAction item)
		{
			if (item != null)
				item.ActionList = mOwner;
			base.InsertItem(index, item);
		}
	}
}
