using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Burkovsky.Controls;

namespace VarCom10
{
	/// <summary>
	/// Small helpers the views share: finding the main window's actions, list clean-up and design-time checks.
	/// </summary>
	public static class NetHelpers
	{
		/// <summary>
		/// The action with the given ID (or field name) held by any TTntActionList of the form (its fields and its
		/// controls), or null.
		/// </summary>
		public static TTntAction FindActionByName(Control form, string name)
		{
			if (form == null || string.IsNullOrEmpty(name))
				return null;
			foreach (ActionListProvider list in GetActionLists(form))
			{
				TTntAction action = list.FindAction(name);
				if (action != null)
					return action;
			}
			FieldInfo field = form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (field != null && typeof(TTntAction).IsAssignableFrom(field.FieldType))
				return (TTntAction)field.GetValue(form);
			return null;
		}

		/// <summary>The action lists of a form: those in its fields, then those among its controls.</summary>
		public static List<ActionListProvider> GetActionLists(Control form)
		{
			List<ActionListProvider> lists = new List<ActionListProvider>();
			for (Type type = form.GetType(); type != null && type != typeof(Control); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (typeof(ActionListProvider).IsAssignableFrom(field.FieldType))
					{
						ActionListProvider list = field.GetValue(form) as ActionListProvider;
						if (list != null && !lists.Contains(list))
							lists.Add(list);
					}
				}
			}
			CollectLists(form, lists);
			return lists;
		}

		private static void CollectLists(Control parent, List<ActionListProvider> lists)
		{
			foreach (Control control in parent.Controls)
			{
				ActionListProvider list = control as ActionListProvider;
				if (list != null && !lists.Contains(list))
					lists.Add(list);
				if (control.Controls.Count > 0 && !(control is Form))
					CollectLists(control, lists);
			}
		}

		/// <summary>True when a tool strip item is bound to an action of some list of its form.</summary>
		public static bool HasAction(ToolStripItem item)
		{
			if (item == null || item.Owner == null)
				return false;
			Form form = item.Owner.FindForm();
			if (form == null)
				return false;
			foreach (ActionListProvider list in GetActionLists(form))
			{
				if (list.GetAction(item) != null)
					return true;
			}
			return false;
		}

		/// <summary>True while running inside a designer rather than the program.</summary>
		public static bool Designing()
		{
			return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
		}

		/// <summary>The innermost focused control within a user control, or null.</summary>
		public static Control GetFocusedControlUC(ContainerControl control)
		{
			Control focused = control;
			ContainerControl container = control;
			while (container != null && container.ActiveControl != null)
			{
				focused = container.ActiveControl;
				container = focused as ContainerControl;
			}
			return focused == control ? null : focused;
		}

		/// <summary>Disposes the disposable items of a list and drops the list.</summary>
		public static void delVec<T>(ref List<T> list)
		{
			if (list != null)
			{
				foreach (T item in list)
				{
					IDisposable disposable = item as IDisposable;
					if (disposable != null)
						disposable.Dispose();
				}
				list.Clear();
			}
			list = null;
		}

		/// <summary>Swaps two items of a list (used to move an item up or down).</summary>
		public static void SwapList<T>(ref List<T> list, int first, int second)
		{
			if (list == null || first < 0 || second < 0 || first >= list.Count || second >= list.Count)
				return;
			T item = list[first];
			list[first] = list[second];
			list[second] = item;
		}
	}
}
