using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VarCom10;

namespace Burkovsky.Controls
{
	/// <summary>
	/// Binds components (tool strip items, controls) to actions: a click on a bound component runs its action,
	/// and the action's state (enabled, visible, checked, text) is shown on it.
	/// </summary>
	public class ActionListProvider : UserControl, ISupportInitialize
	{
		private readonly Dictionary<Component, TTntAction> mBindings = new Dictionary<Component, TTntAction>();
		private readonly TTntActionCollection mActions;

		public ActionListProvider()
		{
			mActions = new TTntActionCollection(this);
		}

		/// <summary>The actions of the list.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TTntActionCollection Actions
		{
			get { return mActions; }
		}

		/// <summary>The images the actions' ImageIndex refers to.</summary>
		public ImageList ActionImages { get; set; }

		/// <summary>The action with the given ID (or component name), or null.</summary>
		public TTntAction FindAction(string name)
		{
			foreach (TTntAction action in mActions)
			{
				if (action.ID == name || (action.Site != null && action.Site.Name == name))
					return action;
			}
			return null;
		}

		/// <summary>
		/// Binds a component (tool strip item or control) to an action: a click on it runs the action, and the
		/// action's state is shown on it. A null action unbinds the component.
		/// </summary>
		public void SetAction(Component component, TTntAction action)
		{
			if (component == null)
				return;
			TTntAction old;
			if (mBindings.TryGetValue(component, out old))
			{
				Unhook(component, old);
				old.RemoveClient(component);
				mBindings.Remove(component);
			}
			component.Disposed -= ComponentDisposed;
			if (action == null)
				return;
			mBindings[component] = action;
			Hook(component, action);
			action.AddClient(component);
			component.Disposed += ComponentDisposed;
		}

		/// <summary>A bound component (e.g. a closed view's tool button) is gone: its binding goes too.</summary>
		private void ComponentDisposed(object sender, System.EventArgs e)
		{
			SetAction((Component)sender, null);
		}

		/// <summary>The action a component is bound to, or null.</summary>
		public TTntAction GetAction(Component component)
		{
			TTntAction action;
			mBindings.TryGetValue(component, out action);
			return action;
		}

		private static void Hook(Component component, TTntAction action)
		{
			ToolStripSplitButton split = component as ToolStripSplitButton;
			if (split != null)
			{
				split.ButtonClick += action.ClientClicked;
				return;
			}
			ToolStripItem item = component as ToolStripItem;
			if (item != null)
			{
				item.Click += action.ClientClicked;
				return;
			}
			Control control = component as Control;
			if (control != null)
				control.Click += action.ClientClicked;
		}

		private static void Unhook(Component component, TTntAction action)
		{
			ToolStripSplitButton split = component as ToolStripSplitButton;
			if (split != null)
			{
				split.ButtonClick -= action.ClientClicked;
				return;
			}
			ToolStripItem item = component as ToolStripItem;
			if (item != null)
			{
				item.Click -= action.ClientClicked;
				return;
			}
			Control control = component as Control;
			if (control != null)
				control.Click -= action.ClientClicked;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (KeyValuePair<Component, TTntAction> binding in mBindings)
				{
					Unhook(binding.Key, binding.Value);
					binding.Value.RemoveClient(binding.Key);
					binding.Key.Disposed -= ComponentDisposed;
				}
				mBindings.Clear();
			}
			base.Dispose(disposing);
		}
	}
}
