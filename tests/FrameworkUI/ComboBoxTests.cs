using System;
using System.Drawing;
using System.Linq;
using Tests.Framework;
using VarCom10;
using VInvoiceAllocation;
using Xunit;

namespace Tests.FrameworkUI
{
	/// <summary>Every drop-down shows its item texts.</summary>
	public class ComboBoxTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();

		public void Dispose()
		{
			mHost.Dispose();
		}

		/// <summary>015's Status list (the designer's items 13 high) dropped down: its rows below the first show text on the screen.</summary>
		[Fact]
		public void DroppedDownListShowsItsItems()
		{
			TVInvoiceAllocationForm form = mHost.OpenView<TVCustomerInvoiceAllocationForm>();
			TVComboBox combo = form.VInvoiceAllocationListFrame1.StatusComboBox;
			combo.DroppedDown = true;
			for (int i = 0; i < 5; i++)
				TestHost.Pump();
			Rectangle rows = combo.RectangleToScreen(new Rectangle(2, combo.Height + combo.ItemHeight + 2, combo.Width - 4, combo.ItemHeight * (combo.Items.Count - 1) - 3));
			using (var bitmap = new Bitmap(rows.Width, rows.Height))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
					graphics.CopyFromScreen(rows.Location, Point.Empty, rows.Size);
				combo.DroppedDown = false;
				Assert.Contains(Enumerable.Range(0, rows.Width * rows.Height), i => bitmap.GetPixel(i % rows.Width, i / rows.Width).GetBrightness() < 0.4f);
			}
		}
	}
}
