using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using Enterprise;
using VarCom10;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Framework
{
	/// <summary>
	/// Starts the program for a test class as the start does: a fresh data folder (ENTERPRISE_DATA), a fresh
	/// store read from it, and the main window (Application.OpenForms[0]). Use it as IClassFixture&lt;TestHost&gt;.
	/// </summary>
	public class TestHost : IDisposable
	{
		private readonly string mDataFolder;
		private readonly TMainForm mMainForm;
		private readonly List<string> mMessages = new List<string>();
		private DialogResult mAnswer = DialogResult.Yes;
		private bool mInABox;

		/// <summary>A real message box came while a mouse button was down: the button was let go on the box.</summary>
		private static bool sBoxTookRelease;

		public TestHost()
		{
			mDataFolder = Path.Combine(Path.GetTempPath(), "enterprise-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(mDataFolder);
			Environment.SetEnvironmentVariable(ObjectStore.DataFolderVariable, mDataFolder);
			ObjectStore.Reset();
			TVMessageDialog.Responder = Respond;
			mAnswer = DialogResult.No;
			CloseOpenForms();
			mAnswer = DialogResult.Yes;
			mMainForm = new TMainForm();
			mMainForm.WindowState = FormWindowState.Normal;
			mMainForm.Show();
			Pump();
		}

		public string GetDataFolder()
		{
			return mDataFolder;
		}

		public TMainForm GetMainForm()
		{
			return mMainForm;
		}

		/// <summary>
		/// Opens the view of that form class from the main window, as its menu does (or, with a parameter
		/// "OID=..;COMPANY=..", as another view's TVObjectDetails does), and answers it.
		/// </summary>
		public T OpenView<T>(string parameter = "") where T : TVDocument
		{
			var view = (T)ViewCatalog.OpenView(typeof(T), parameter);
			Pump();
			return view;
		}

		/// <summary>Runs the shared action of the main window (e.g. "SaveAction") as its tool button does.</summary>
		public bool RunAction(string id)
		{
			bool ran = mMainForm.GetSharedAction(id).DoExecute();
			Pump();
			return ran;
		}

		/// <summary>The texts of the message boxes shown so far (answered in place of the user).</summary>
		public List<string> GetMessages()
		{
			return mMessages;
		}

		/// <summary>The answer to the next questions (Yes/No/Cancel); a message with only OK gets OK.</summary>
		public void SetAnswer(DialogResult answer)
		{
			mAnswer = answer;
		}

		/// <summary>The next message with only OK shows in a real message box, which takes the focus, and OK is clicked there.</summary>
		public void ShowNextMessageInABox()
		{
			mInABox = true;
		}

		private DialogResult Respond(string text, MessageBoxButtons buttons)
		{
			mMessages.Add(text);
			if (mInABox && buttons == MessageBoxButtons.OK)
			{
				mInABox = false;
				sBoxTookRelease = true;
				WhenShown<Form>(box => box.Controls.OfType<Button>().Single().PerformClick(), f => f.GetType().Name == "MessageBoxForm");
				MessageBox.Show(Application.OpenForms[0], text);
			}
			return buttons == MessageBoxButtons.OK ? DialogResult.OK : mAnswer;
		}

		/// <summary>Lets the window system deliver the pending messages (activation, Load, painting).</summary>
		public static void Pump()
		{
			for (int i = 0; i < 5; i++)
				Application.DoEvents();
		}

		/// <summary>
		/// Edits a grid cell as the user does: clicks it (a check box cell toggles); with a text, opens the cell's
		/// editor with F2 where the click didn't, types the text and leaves with Enter. Fails where the grid
		/// doesn't offer the cell.
		/// </summary>
		public static void EditCell(VGrid grid, int col, int row, string text = null)
		{
			Assert.True(grid.CanEditCell(col, row), "the grid doesn't offer the cell");
			EditCell((DataGridView)grid, col, row, text);
		}

		/// <summary>Edits a cell of a plain grid (one without a state to ask) as the user does, as above.</summary>
		public static void EditCell(DataGridView grid, int col, int row, string text = null)
		{
			ClickCell(grid, col, row);
			if (text == null)
				return;
			if (!grid.IsCurrentCellInEditMode)
				Send(grid, 0x100, (IntPtr)Keys.F2, IntPtr.Zero);
			Assert.True(grid.IsCurrentCellInEditMode, "the cell takes no input");
			grid.EditingControl.Text = text;
			Send(grid, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
			if (grid.IsCurrentCellInEditMode)
				grid.EndEdit();
			Pump();
		}

		/// <summary>Scrolls to a grid cell and clicks it with the mouse (column -1: the row's header), twice for a double-click.</summary>
		public static void ClickCell(DataGridView grid, int col, int row, bool doubleClick = false)
		{
			Assert.True(grid.Visible && grid.Enabled && (col < 0 ? grid.RowHeadersVisible : grid.Columns[col].Visible), "the grid doesn't show the cell");
			grid.Focus();
			grid.FirstDisplayedScrollingRowIndex = row;
			if (col >= 0 && !grid.Columns[col].Frozen)
				grid.FirstDisplayedScrollingColumnIndex = col;
			Pump();
			System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(col, row, false);
			IntPtr point = (IntPtr)(((cell.Top + cell.Height / 2) << 16) | (cell.Left + cell.Width / 2));
			Send(grid, 0x201, (IntPtr)1, point);
			Send(grid, 0x202, IntPtr.Zero, point);
			if (doubleClick)
			{
				Send(grid, 0x203, (IntPtr)1, point);
				Send(grid, 0x202, IntPtr.Zero, point);
			}
			Pump();
		}

		/// <summary>
		/// Clicks a control with the mouse (a check box toggles), failing where the user can't reach it. A control that
		/// holds the mouse gets the click, as the window system does, and a button let go on a message box that the
		/// click brought isn't seen by the control.
		/// </summary>
		public static void Click(Control control)
		{
			Assert.True(control.Visible && control.Enabled, "the control can't be clicked");
			Control target = Application.OpenForms.Cast<Control>().Select(HoldingTheMouse).FirstOrDefault(c => c != null) ?? control;
			System.Drawing.Point at = target.PointToClient(control.PointToScreen(new System.Drawing.Point(control.Height / 2, control.Height / 2)));
			IntPtr point = (IntPtr)((at.Y << 16) | (at.X & 0xFFFF));
			sBoxTookRelease = false;
			Send(target, 0x200, IntPtr.Zero, point);
			Send(target, 0x201, (IntPtr)1, point);
			if (!sBoxTookRelease)
				Send(target, 0x202, IntPtr.Zero, point);
			Pump();
		}

		private static Control HoldingTheMouse(Control control)
		{
			return control.Capture ? control : control.Controls.Cast<Control>().Select(HoldingTheMouse).FirstOrDefault(c => c != null);
		}

		/// <summary>Clicks the header of a tab page with the mouse.</summary>
		public static void ClickTab(TabControl tabs, TabPage page)
		{
			System.Drawing.Rectangle tab = tabs.GetTabRect(tabs.TabPages.IndexOf(page));
			IntPtr point = (IntPtr)(((tab.Top + tab.Height / 2) << 16) | (tab.Left + tab.Width / 2));
			Send(tabs, 0x201, (IntPtr)1, point);
			Send(tabs, 0x202, IntPtr.Zero, point);
			Pump();
		}

		/// <summary>Types a text into a field key by key as the user does, each key pressed and let go (the field may refuse a key).</summary>
		public static void TypeText(Control field, string text)
		{
			Assert.True(field.Visible && field.Enabled, "the field can't be typed into");
			field.Focus();
			field.Text = "";
			foreach (char c in text)
			{
				Keys key = c < 0x80 && char.IsLetterOrDigit(c) || c == ' ' ? (Keys)char.ToUpperInvariant(c) : Keys.None;
				Send(field, 0x100, (IntPtr)key, IntPtr.Zero);
				Send(field, 0x102, (IntPtr)c, IntPtr.Zero);
				Send(field, 0x101, (IntPtr)key, IntPtr.Zero);
			}
			Pump();
		}

		/// <summary>Activates the main window as a window manager does when a message box closes (WM_ACTIVATE).</summary>
		public void ActivateMainWindow()
		{
			Send(mMainForm, 0x0006, (IntPtr)1, IntPtr.Zero);
			Pump();
		}

		/// <summary>Presses a key on the control that has the focus, as the user does.</summary>
		public static void PressKey(Control control, Keys key)
		{
			Assert.True(control.Focused, "the control doesn't have the focus");
			Send(control, 0x100, (IntPtr)key, IntPtr.Zero);
			Pump();
		}

		/// <summary>Delivers a window message (mouse, key) to a control as the window system does.</summary>
		private static void Send(Control control, int msg, IntPtr wParam, IntPtr lParam)
		{
			Message message = Message.Create(control.Handle, msg, wParam, lParam);
			if (msg == 0x100 && control.PreProcessMessage(ref message))
				return;
			typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(control, new object[] { message });
		}

		/// <summary>Answers the next modal form of that type once it shows.</summary>
		public static void WhenShown<TForm>(Action<TForm> answer, string name = null) where TForm : Form
		{
			WhenShown(answer, f => name == null || f.Name == name);
		}

		/// <summary>Answers the next modal form of that type that the match takes once it shows.</summary>
		private static void WhenShown<TForm>(Action<TForm> answer, Func<TForm, bool> match) where TForm : Form
		{
			var timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible && match(f));
				if (form == null)
					return;
				timer.Stop();
				answer(form);
			};
			timer.Start();
		}

		/// <summary>Closes every form still open (views first, then the other windows), unsaved changes dropped.</summary>
		private static void CloseOpenForms()
		{
			var forms = new List<Form>();
			foreach (Form form in Application.OpenForms)
				forms.Add(form);
			forms.Sort((a, b) => (b.MdiParent != null).CompareTo(a.MdiParent != null));
			foreach (Form form in forms)
			{
				if (!form.IsDisposed)
				{
					form.Close();
					form.Dispose();
				}
			}
			Pump();
		}

		public void Dispose()
		{
			mAnswer = DialogResult.No;
			CloseOpenForms();
			TVMessageDialog.Responder = null;
			ObjectStore.Reset();
			try { Directory.Delete(mDataFolder, true); }
			catch (IOException) { }
		}
	}
}
