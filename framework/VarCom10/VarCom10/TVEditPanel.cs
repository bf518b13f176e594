using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A text field with a button beside it (a lookup): the button raises OnButtonClick, a change of the text
	/// OnEditChange, leaving the panel OnPanelExit.
	/// </summary>
	public class TVEditPanel : UserControl
	{
		private readonly TVEdit mEdit;
		private readonly Button mButton;
		private bool mChanged;
		private bool mSetting;

		public event ButtonClickEventHandler OnButtonClick;
		public event PanelExitEventHandler OnPanelExit;
		public event ChangeEventHandler OnEditChange;

		public TVEditPanel()
		{
			mButton = new Button();
			mButton.Dock = DockStyle.Right;
			mButton.Width = 22;
			mButton.Text = "...";
			mButton.TabStop = false;
			mButton.Click += delegate { if (OnButtonClick != null) OnButtonClick(this); };
			mEdit = new TVEdit();
			mEdit.Dock = DockStyle.Fill;
			mEdit.TextChanged += delegate(object sender, EventArgs e)
			{
				if (!mSetting)
					mChanged = true;
				OnTextChanged(e);
				if (OnEditChange != null)
					OnEditChange(this);
			};
			Controls.Add(mEdit);
			Controls.Add(mButton);
			Height = mEdit.Height;
		}

		/// <summary>The text of the field; setting it from code leaves the changed flag as the user's change left it.</summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return mEdit.Text; }
			set
			{
				mSetting = true;
				try
				{
					mEdit.Text = value ?? "";
				}
				finally
				{
					mSetting = false;
				}
			}
		}

		public TVEdit GetEdit()
		{
			return mEdit;
		}

		/// <summary>The text field of the panel.</summary>
		public TVEdit EditControl
		{
			get { return mEdit; }
		}

		/// <summary>The button's image.</summary>
		public Image Bitmap
		{
			get { return mButton.Image; }
			set
			{
				mButton.Image = value;
				mButton.Text = value == null ? "..." : "";
			}
		}

		public int MaxLength
		{
			get { return mEdit.MaxLength; }
			set { mEdit.MaxLength = value; }
		}

		public bool ReadOnly
		{
			get { return mEdit.ReadOnly; }
			set { mEdit.ReadOnly = value; }
		}

		public bool Required
		{
			get { return mEdit.Required; }
			set { mEdit.Required = value; }
		}

		public Color RequiredColor
		{
			get { return mEdit.RequiredColor; }
			set { mEdit.RequiredColor = value; }
		}

		public bool IsRequiredMissing()
		{
			return mEdit.IsRequiredMissing();
		}

		/// <summary>True when the user changed the text since it was last set.</summary>
		public bool IsChanged()
		{
			return mChanged;
		}

		public void SetChanged(bool changed)
		{
			mChanged = changed;
		}

		/// <summary>Runs the button as if clicked.</summary>
		public void PerformButtonClick()
		{
			if (OnButtonClick != null)
				OnButtonClick(this);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			mButton.Enabled = Enabled;
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (OnPanelExit != null)
				OnPanelExit(this);
		}
	}
}
