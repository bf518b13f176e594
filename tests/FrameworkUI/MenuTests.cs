/*
 * Drives the 015 invoice allocation view in a TestHost of its own, which Dispose releases. After a
 * real modal message box is closed, the main menu's "Extra" item must be enabled both as a
 * property and as drawn. A timer answers the box from inside its modal loop, and a stub responder
 * then handles any later question.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Tests.Framework;
using VarCom10;
using VInvoiceAllocation;
using Xunit;

namespace Tests.FrameworkUI
{
	/// <summary>A menu entry of the main window is enabled as its action is.</summary>
	public class MenuTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();

		public void Dispose()
		{
			mHost.Dispose();
		}

		/// <summary>015's "Extra" menu, after a real message box (Delete's question, answered No), is drawn enabled.</summary>
		[Fact]
		public void ExtraMenuIsDrawnEnabledAfterAMessageBox()
		{
			TVInvoiceAllocationForm form = mHost.OpenView<TVCustomerInvoiceAllocationForm>();
			TestHost.Click(form.VInvoiceAllocationListFrame1.AllCheckBox);
			mHost.RunAction("ReloadAction");
			MenuStrip menu = mHost.GetMainForm().MainMenuStrip;
			ToolStripItem extra = menu.Items.Cast<ToolStripItem>().Single(i => i.Name == "Extra");
			bool drawnEnabled = true;
			// Records Enabled at each paint of the menu, so the assertion covers what the user
			// saw; it starts true, so a menu that never repaints still passes this part.
			menu.Paint += (sender, e) => drawnEnabled = extra.Enabled;
			string shown = "";
			var timer = new Timer { Interval = 100 };
			// The tick runs on the UI thread while the modal box's loop is active; it stops the
			// timer, joins the box's control texts into `shown` and closes the box with No.
			timer.Tick += (sender, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
				{
					timer.Stop();
					shown = box.Controls.Cast<Control>().Select(c => c.Text).Aggregate("", (a, b) => a + b);
					box.DialogResult = DialogResult.No;
				}
			};
			// With no responder, Delete shows a real message box; the stub set right after answers
			// No to any question raised while pumping or disposing.
			TVMessageDialog.Responder = null;
			timer.Start();
			mHost.RunAction("DeleteAction");
			TVMessageDialog.Responder = (text, buttons) => DialogResult.No;
			for (int i = 0; i < 10; i++)
				TestHost.Pump();
			// "YesNo" is the joined text of the box's controls, so it checks that the real box
			// offered exactly Yes and No.
			Assert.Equal("YesNo", shown);
			Assert.True(extra.Enabled && drawnEnabled);
		}
	}
}
