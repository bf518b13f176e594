using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// A date field (dd.MM.yyyy; ddMMyyyy digits are taken too); a required one shows RequiredColor while
	/// empty. IsChanged tells whether the user changed it since it was last set. It refuses to be left with text
	/// that is no date (see OnValidating).
	/// </summary>
	public class TVDateField : TextBox
	{
		private bool mRequired;
		private Color mRequiredColor = RequiredField.DefaultColor;
		private bool mChanged;
		private bool mSetting;
		private string mSetText = "";
		private bool mRefused;

		/// <summary>
		/// Mono's ContainerControl, when a field refuses the focus to a control of another container, keeps the
		/// refusing field as that container's active control, which the container doesn't hold: the focus coming to it
		/// later fails ("Cannot activate invisible or disabled control"). After a refusal it is cleared (KeepFocus).
		/// </summary>
		private static readonly FieldInfo ActiveControlField = typeof(ContainerControl).GetField("active_control", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>The message shown when the field is left with text that is no date ({0}: the text).</summary>
		public const string NoDateText = "\"{0}\" is no date. Please enter a date as dd.mm.yyyy.";

		/// <summary>The message shown when a field that must keep its date is left emptied.</summary>
		public const string EmptyDateText = "Please enter a date.";

		/// <summary>
		/// While set, a field that refuses to be left says nothing: the main window sets it where Mono validates the
		/// views' fields though the user doesn't leave one: while it is activated the way it doesn't handle itself
		/// (Form.WmActivate), and in its close once each view has been asked (Form.WmClose).
		/// </summary>
		public static bool RefuseQuietly;

		public TVDateField()
		{
			VEmptyDateAllowed = true;
		}

		/// <summary>
		/// Whether the user may empty the field. Where it is false, a date the field was given (SetDate) may not be
		/// emptied; a field given none (a new record) may still be passed by empty.
		/// </summary>
		public bool VEmptyDateAllowed { get; set; }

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

		/// <summary>The date shown (empty VDate when the field is empty or, while the user is in it, holds no date).</summary>
		public VDate GetVDate()
		{
			return VGrid.ValueToVDate(Text);
		}

		/// <summary>The date shown as a DateTime (DateTime.MinValue when empty).</summary>
		public DateTime GetDate()
		{
			return GetVDate().ToDateTime();
		}

		public void SetDate(VDate date)
		{
			SetText(date == null || date.IsEmpty() ? "" : date.ToDateTime().ToString(VGrid.DateFormat));
		}

		public void SetDate(DateTime date)
		{
			SetText(date == DateTime.MinValue ? "" : date.ToString(VGrid.DateFormat));
		}

		/// <summary>The date as text (yyyy-MM-dd), empty when none is entered.</summary>
		public string GetDateString()
		{
			VDate date = GetVDate();
			return date.IsEmpty() ? "" : date.ToIdl();
		}

		public bool IsChanged()
		{
			return mChanged;
		}

		public void SetChanged(bool changed)
		{
			mChanged = changed;
		}

		public bool IsRequiredMissing()
		{
			return mRequired && !ReadOnly && GetVDate().IsEmpty();
		}

		private void SetText(string text)
		{
			mSetting = true;
			try
			{
				Text = text;
				mChanged = false;
				mSetText = text;
			}
			finally
			{
				mSetting = false;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!mSetting)
				mChanged = true;
			ShowRequired();
			base.OnTextChanged(e);
		}

		/// <summary>
		/// Why the field may not be left: its text is no date, or it was emptied of the date it was given where
		/// VEmptyDateAllowed is false; null when it may be left (a read-only or disabled one always may).
		/// </summary>
		private string GetRefusal()
		{
			string text = Text.Trim();
			if (ReadOnly || !Enabled || (text.Length == 0 && (VEmptyDateAllowed || mSetText.Length == 0)))
				return null;
			if (text.Length == 0)
				return EmptyDateText;
			return GetVDate().IsEmpty() ? string.Format(NoDateText, text) : null;
		}

		/// <summary>
		/// Where the field refuses to be left, shows again what it was last given (SetDate), dropping what the user
		/// typed; answers whether it did.
		/// </summary>
		public bool DropRefusedText()
		{
			if (GetRefusal() == null)
				return false;
			SetText(mSetText);
			return true;
		}

		/// <summary>
		/// On entering, the buttons that cancel the dialog (the form's Cancel button and any button whose DialogResult
		/// is Cancel), with the panels that hold them apart from this field, are made to cause no validation, so they
		/// still leave a dialog while the field refuses to be left.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			Form form = FindForm();
			if (form != null)
				ExemptCancelButtons(form, form);
			base.OnEnter(e);
		}

		private void ExemptCancelButtons(Form form, Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				IButtonControl button = control as IButtonControl;
				if (button != null && (button == form.CancelButton || button.DialogResult == DialogResult.Cancel))
				{
					for (Control holder = control; holder != form && !holder.Contains(this); holder = holder.Parent)
						holder.CausesValidation = false;
				}
				ExemptCancelButtons(form, control);
			}
		}

		/// <summary>
		/// On leaving, a typed date is shown in the date format. A field that refuses to be left (OnValidating)
		/// raises no Leave, so no handler acts on its text.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			if (GetRefusal() != null)
				return;
			VDate date = GetVDate();
			if (!date.IsEmpty())
			{
				string text = date.ToDateTime().ToString(VGrid.DateFormat);
				if (text != Text)
				{
					bool changed = mChanged;
					SetText(text);
					mChanged = changed;
				}
			}
			base.OnLeave(e);
		}

		/// <summary>
		/// Left with text that is no date, or emptied where VEmptyDateAllowed is false, the field says so (unless
		/// RefuseQuietly) and the user stays in it to mend it. Mono validates twice for one click into a text box or Tab
		/// into a panel (the focus, then the selection): the second time the field refuses without saying so again.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			string refusal = GetRefusal();
			if (refusal != null)
			{
				if (!mRefused)
				{
					mRefused = true;
					if (!RefuseQuietly)
						TVMessageDialog.MessageDlg(refusal, MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
					BeginInvoke((MethodInvoker)KeepFocus);
				}
				e.Cancel = true;
			}
			base.OnValidating(e);
		}

		/// <summary>
		/// After a refusal, when the focus change has ended, the field is selected again (the message box took the focus),
		/// or, where the user went to another view, once its view is shown again: the refusing field is where the user
		/// is, so a click elsewhere in its view is refused too. No container keeps it as its active control without
		/// holding it, so the mended field is left as any other.
		/// </summary>
		private void KeepFocus()
		{
			mRefused = false;
			Form form = FindForm();
			if (IsDisposed || form == null || ActiveControlField == null)
				return;
			if (form.MdiParent == null || form.MdiParent.ActiveMdiChild == form)
				Select();
			else
				form.Activated += SelectWhenShown;
			ClearForeignActiveControls(form);
		}

		private void SelectWhenShown(object sender, EventArgs e)
		{
			((Form)sender).Activated -= SelectWhenShown;
			if (!IsDisposed && GetRefusal() != null)
				BeginInvoke((MethodInvoker)KeepFocus);
		}

		private static void ClearForeignActiveControls(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				ContainerControl container = control as ContainerControl;
				if (container != null && container.ActiveControl != null && !container.Contains(container.ActiveControl))
					ActiveControlField.SetValue(container, null);
				ClearForeignActiveControls(control);
			}
		}

		private void ShowRequired()
		{
			BackColor = RequiredField.BackColorOf(mRequired && Enabled && !ReadOnly, Text.Length == 0, mRequiredColor, SystemColors.Window);
		}
	}
}
