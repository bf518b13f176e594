using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A combo box that can be filled from a string list (VItems) and remembers its previous selection
	/// (OldIndex); a required one shows RequiredColor while nothing is selected.
	/// </summary>
	public class TVComboBox : ComboBox
	{
		private TTntStringList mVItems;
		private bool mRequired;
		private Color mRequiredColor = RequiredField.DefaultColor;
		private int mLastIndex = -1;
		private bool mCommitted;

		public TVComboBox()
		{
		}

		/// <summary>The string list the items are taken from.</summary>
		public TTntStringList VItems
		{
			get { return mVItems; }
			set
			{
				mVItems = value;
				if (value != null)
				{
					int index = SelectedIndex;
					Items.Clear();
					Items.AddRange(value.Strings.ToArray());
					if (index < Items.Count)
						SelectedIndex = index;
				}
			}
		}

		/// <summary>The selected index (-1 for none).</summary>
		public int ItemIndex
		{
			get { return SelectedIndex; }
			set { SelectedIndex = value < Items.Count ? value : -1; }
		}

		/// <summary>The index selected before the current one.</summary>
		public int OldIndex { get; set; }

		public Color AdditionalColor { get; set; }

		/// <summary>Separates the columns of an item's text.</summary>
		public char Delimiter { get; set; }

		public int DropDownColumns { get; set; }

		public string LicenseCode { get; set; }

		public bool Required
		{
			get { return mRequired; }
			set { mRequired = value; ShowRequired(); }
		}

		public Color RequiredColor
		{
			get { return mRequiredColor; }
			set { mRequiredColor = value; ShowRequired(); }
		}

		/// <summary>The field of that number (1 = first) of an item's text split at the Delimiter ('|' when none); empty when missing.</summary>
		public string GetField(string text, int field)
		{
			string[] fields = (text ?? "").Split(Delimiter == '\0' ? '|' : Delimiter);
			return field >= 1 && field <= fields.Length ? fields[field - 1].Trim() : "";
		}

		/// <summary>Removes all items and the text.</summary>
		public void Clear()
		{
			Items.Clear();
			Text = "";
		}

		/// <summary>The locale changed: the items are taken again from VItems (the texts stay in one language).</summary>
		public void LocaleChanged()
		{
			if (mVItems != null)
				VItems = mVItems;
		}

		/// <summary>Takes the items again from VItems, keeping the selected place where it still exists.</summary>
		public void Reload()
		{
			int index = SelectedIndex;
			LocaleChanged();
			SelectedIndex = index < Items.Count ? index : -1;
		}

		/// <summary>True when the selection differs from the one before the last change.</summary>
		public bool IsChanged()
		{
			return OldIndex != SelectedIndex;
		}

		public bool IsRequiredMissing()
		{
			return mRequired && SelectedIndex < 0 && Text.Trim().Length == 0;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			OldIndex = mLastIndex;
			mLastIndex = SelectedIndex;
			ShowRequired();
			base.OnSelectedIndexChanged(e);
		}

		/// <summary>A choice made with a key raises SelectionChangeCommitted, as a choice with the mouse does (Mono raises it only for that).</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			CommitKeyChoice(delegate { base.OnKeyDown(e); });
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			CommitKeyChoice(delegate { base.OnKeyPress(e); });
		}

		private void CommitKeyChoice(Action key)
		{
			int index = SelectedIndex;
			mCommitted = false;
			key();
			if (SelectedIndex != index && !mCommitted)
				OnSelectionChangeCommitted(EventArgs.Empty);
		}

		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			mCommitted = true;
			base.OnSelectionChangeCommitted(e);
		}

		/// <summary>
		/// The list shows its items as high as Mono makes them for the font (its height and 2) at least: Mono
		/// draws an item's text only where a whole line fits, so a designer's smaller ItemHeight left the list blank.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			if (ItemHeight < Font.Height + 2)
				ItemHeight = Font.Height + 2;
			base.OnHandleCreated(e);
		}

		/// <summary>An owner-drawn combo draws its items (background, text, focus) before its DrawItem handlers run.</summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}

		private void ShowRequired()
		{
			BackColor = RequiredField.BackColorOf(mRequired && Enabled, SelectedIndex < 0 && Text.Length == 0, mRequiredColor, SystemColors.Window);
		}
	}
}
