using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Burkovsky.Controls;

namespace VarCom10
{
	/// <summary>
	/// Holds a form's actions and binds them to the components that run them. It sits on the form as a small
	/// invisible control (the designer places it), so it can be found among the form's controls.
	/// </summary>
	public class TTntActionList : UserControl, ISupportInitialize
	{
		private readonly TTntActionCollection mActions;
		private readonly Dictionary<Component, TTntAction> mBindings = new Dictionary<Component, TTntAction>();

		public TTntActionList()
		{
			mActions = new TTntActionCollection(this);
			Visible = false;
		}

		public TTntActionList(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>The actions of the list.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TTntActionCollection Actions
		{
			get { return mActions; }
		}

		/// <summary>The images the actions' ImageIndex refers to.</summary>
		public ImageList ActionImages { get; set; }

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
			if (action == null)
				return;
			mBindings[component] = action;
			Hook(component, action);
			action.AddClient(component);
		}

		/// <summary>The action a component is bound to, or null.</summary>
		public TTntAction GetAction(Component component)
		{
			TTntAction action;
			mBindings.TryGetValue(component, out action);
			return action;
		}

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
				}
				mBindings.Clear();
			}
			base.Dispose(disposing);
		}
	}
}
