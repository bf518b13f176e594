using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using Tests.Framework;
using VarCom10;
using VNominalTransactionPreset;
using Xunit;

namespace Tests.FrameworkUI
{
	/// <summary>
	/// The state rules of the document framework (unsaved changes asked before a state or item is left,
	/// an unsaved new object dropped), run through the posting-preset view (002) from the main window.
	/// </summary>
	public class StateNavigationTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVNominalTransactionPresetForm mForm;
		private readonly List<string> mQuestions = new List<string>();
		private DialogResult mAnswer = DialogResult.Cancel;

		public StateNavigationTests()
		{
			TVMessageDialog.Responder = (text, buttons) => { mQuestions.Add(text); return mAnswer; };
			mForm = mHost.OpenView<TVNominalTransactionPresetForm>();
			mForm.FirmaComboBox.SelectedIndex = mForm.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == "GB01");
			TestHost.Pump();
		}

		public void Dispose()
		{
			TVMessageDialog.Responder = (text, buttons) => DialogResult.No;
			mHost.Dispose();
			TVMessageDialog.Responder = null;
		}

		private VState Current()
		{
			return mForm.GetDocumentController().GetCurrentState();
		}

		private static string StoredDescription(string code)
		{
			return ObjectStore.GetAll<TransactionPreset>(p => (string)p.GetCode() == code).Select(p => (string)p.GetDescription()).Single();
		}

		[Fact]
		public void LeavingChangedDetailAsksToSave()
		{
			mForm.GetDocumentController().FirstItem();
			mHost.RunAction("DetailAction");
			VState detail = Current();
			string first = mForm.VNominalTransactionPresetDetailFrame1.CodeEdit.Text;
			string stored = StoredDescription(first);
			mForm.VNominalTransactionPresetDetailFrame1.DescriptionEdit.Text = "Changed once";
			Assert.True(mForm.GetDocumentController().IsSaveable());

			mAnswer = DialogResult.Cancel;
			mHost.RunAction("BackAction");
			Assert.Same(detail, Current());
			Assert.Equal(TVMessageDialog.SaveChangesText, mQuestions.Last());

			mAnswer = DialogResult.No;
			mHost.RunAction("BackAction");
			Assert.NotSame(detail, Current());
			Assert.Equal(stored, StoredDescription(first));

			mHost.RunAction("DetailAction");
			mForm.VNominalTransactionPresetDetailFrame1.DescriptionEdit.Text = "Changed twice";
			mAnswer = DialogResult.Yes;
			mHost.RunAction("NextAction");
			Assert.Equal("Changed twice", StoredDescription(first));
			Assert.NotEqual(first, mForm.VNominalTransactionPresetDetailFrame1.CodeEdit.Text);
			Assert.False(mForm.GetDocumentController().IsSaveable());
		}

		/// <summary>
		/// Closing the view from a child page (the protocol, entered from the changed detail without a question)
		/// asks about the detail's change: Cancel stays on the page; Yes checks the detail as shown, so its empty
		/// required code is refused and the view stays open. Back on the detail the change is still there, with
		/// Save enabled; once the code is filled, Yes saves and closes.
		/// </summary>
		[Fact]
		public void ClosingFromAChildPageAsksAboutTheParentsChange()
		{
			mForm.GetDocumentController().FirstItem();
			mHost.RunAction("DetailAction");
			string first = mForm.VNominalTransactionPresetDetailFrame1.CodeEdit.Text;
			TestHost.TypeText(mForm.VNominalTransactionPresetDetailFrame1.DescriptionEdit, "Changed before the protocol");
			TestHost.TypeText(mForm.VNominalTransactionPresetDetailFrame1.CodeEdit, "");
			mForm.WindowState = FormWindowState.Maximized;
			TestHost.Pump();
			Assert.True(mForm.ProtokollButton.Visible && mForm.ProtokollButton.Enabled);
			mForm.ProtokollButton.PerformClick();
			TestHost.Pump();
			VState protocol = Current();
			Assert.Empty(mQuestions);

			mAnswer = DialogResult.Cancel;
			mForm.Close();
			TestHost.Pump();
			Assert.False(mForm.IsDisposed);
			Assert.Same(protocol, Current());
			Assert.Equal(TVMessageDialog.SaveChangesText, mQuestions.Single());

			mAnswer = DialogResult.Yes;
			mForm.Close();
			TestHost.Pump();
			Assert.False(mForm.IsDisposed);
			Assert.Same(protocol, Current());
			Assert.Equal(VDetailState<TransactionPreset, EmptyData>.RequiredFieldText, mQuestions.Last());

			mHost.RunAction("BackAction");
			Assert.Equal("Changed before the protocol", mForm.VNominalTransactionPresetDetailFrame1.DescriptionEdit.Text);
			Assert.True(mForm.GetDocumentController().IsSaveable());
			Assert.Equal(3, mQuestions.Count);
			TestHost.TypeText(mForm.VNominalTransactionPresetDetailFrame1.CodeEdit, first);
			mForm.ProtokollButton.PerformClick();
			TestHost.Pump();
			mForm.Close();
			TestHost.Pump();
			Assert.True(mForm.IsDisposed);
			Assert.Equal("Changed before the protocol", StoredDescription(first));
		}

		[Fact]
		public void UnsavedNewObjectIsDroppedWhenNotSaved()
		{
			int stored = ObjectStore.GetAll<TransactionPreset>().Count;
			VState list = Current();
			int listed = mForm.VNominalTransactionPresetListFrame1.Grid.GetRowCount();
			mHost.RunAction("NewAction");
			Assert.NotSame(list, Current());
			Assert.Equal(listed + 1, mForm.VNominalTransactionPresetListFrame1.Grid.GetRowCount());

			mAnswer = DialogResult.No;
			mHost.RunAction("BackAction");
			Assert.Same(list, Current());
			Assert.Equal(listed, mForm.VNominalTransactionPresetListFrame1.Grid.GetRowCount());
			Assert.Equal(stored, ObjectStore.GetAll<TransactionPreset>().Count);
		}
	}
}
