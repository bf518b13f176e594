using System;
using System.IO;
using System.Windows.Forms;
using BaseWrapper;
using VarCom10;
using Xunit;

namespace Tests.Framework
{
	/// <summary>
	/// The main window's shared actions: found by name as the views' Load handlers do, enabled as the active view's
	/// controller says, and run on the active view's controller only.
	/// </summary>
	public class MainWindowTests : IClassFixture<TestHost>
	{
		/// <summary>A controller that can save while it has unsaved changes and counts its saves.</summary>
		public class ProbeController : VDocumentController
		{
			public bool mChanged;
			public int mSaves;

			public ProbeController(TVDocument document)
				: base(document)
			{
			}

			public override bool IsSaveable()
			{
				return mChanged;
			}

			public override void Save()
			{
				mSaves++;
				mChanged = false;
			}
		}

		/// <summary>A state whose report lists the rows it was given.</summary>
		public class ProbeState : VState
		{
			public ProbeState(VDocumentController controller)
				: base(controller)
			{
				SetPrintHelper(new VPrintHelper(this, controller));
			}

			public override VPrintCallback GetPrintCallback()
			{
				var callback = new VPrintCallback("Probe list", GetPrintHelper().GetReportExportFormat());
				callback.AddRow("DE01", 12.5m);
				callback.AddRow("GB01", -3m);
				return callback;
			}
		}

		/// <summary>A view as the parts write them: its UpdateVActions enables the shared actions from its controller.</summary>
		public class ProbeView : TVDocument
		{
			public ProbeController mController;

			public override void Initialize()
			{
				mController = new ProbeController(this);
				mController.SetState(new ProbeState(mController));
			}

			public override VDocumentController GetDocumentController()
			{
				return mController;
			}

			public override void UpdateVActions()
			{
				SetSave(mController != null && mController.IsSaveable());
				SetPrint(mController != null && mController.IsPrintable());
			}
		}

		private readonly TestHost mHost;

		public MainWindowTests(TestHost host)
		{
			mHost = host;
		}

		[Fact]
		public void SaveRunsOnTheActiveViewAndFollowsItsController()
		{
			Assert.Same(mHost.GetMainForm(), Application.OpenForms[0]);
			Burkovsky.Controls.TTntAction save = NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction");
			Assert.False(save.Enabled);

			ProbeView first = mHost.OpenView<ProbeView>();
			first.mController.mChanged = true;
			ProbeView second = mHost.OpenView<ProbeView>();
			Assert.Same(second, mHost.GetMainForm().ActiveMdiChild);
			Assert.False(save.Enabled);
			Assert.False(mHost.RunAction("SaveAction"));

			first.Activate();
			TestHost.Pump();
			Assert.True(save.Enabled);
			Assert.True(mHost.RunAction("SaveAction"));
			Assert.Equal(1, first.mController.mSaves);
			Assert.Equal(0, second.mController.mSaves);
			Assert.False(save.Enabled);
		}

		[Fact]
		public void PrintWritesTheActiveViewsReportAsText()
		{
			mHost.OpenView<ProbeView>();
			Assert.True(mHost.RunAction("PrintAction"));

			string[] reports = Directory.GetFiles(Path.Combine(mHost.GetDataFolder(), "reports"), "Probe_list-*.txt");
			Assert.Single(reports);
			Assert.Equal(new[] { "Probe list (PDF)", "DE01\t12.5", "GB01\t-3" }, File.ReadAllLines(reports[0]));
		}
	}
}
