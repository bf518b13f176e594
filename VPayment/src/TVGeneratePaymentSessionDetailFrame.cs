/*
 * Forwards user edits on a payment session detail frame to the frame's state object, mState, which
 * does the actual work. Every handler with a body, except the load handler, first checks that
 * mState is not null, so events raised while no state is attached do nothing. Most of them call
 * EnableSave before a specific state method. On load, the frame shows or hides the bank accounts
 * page depending on the payment base type. Dispose releases the frame's components before base
 * disposal.
 */
using System;
using System.Windows.Forms;
using BaseWrapper;
using ForwardSoftware.Windows.Forms;
using VarCom10;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.InteropServices;
namespace VPayment
{
	public partial class TVGeneratePaymentSessionDetailFrame : ImageListUserControl
	{
		private void RemoveAssociationActionExecute(Object Sender, EventArgs e)
		{
		}
		private void AddAssociationActionExecute(Object Sender, EventArgs e)
		{
		}
		/// <summary>
		/// Passes the clicked control on to the state and refreshes the view with EnableView(true)
		/// instead of calling EnableSave.
		/// </summary>
		private void WorkflowCheckBoxClick(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.WorkflowCheckBoxChange(Sender);
				mState.EnableView(true);
			}
		}
		private void PersonalAccountToVEditPanelPanelExit(Object Sender)
		{
		}
		private void PersonalAccountToVEditPanelButtonClick(Object Sender)
		{
		}
		private void PersonalAccountFromVEditPanelPanelExit(Object Sender)
		{
		}
		private void PersonalAccountFromVEditPanelButtonClick(Object Sender)
		{
		}
		private void NLAccountToVEditPanelPanelExit(Object Sender)
		{
		}
		private void NLAccountToVEditPanelButtonClick(Object Sender)
		{
		}
		private void NLAccountFromVEditPanelPanelExit(Object Sender)
		{
		}
		private void NLAccountFromVEditPanelButtonClick(Object Sender)
		{
		}
		private void AdvisorField1BoChange(Object sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.AdvisorField1BoChange();
			}
		}
		private void LetterCheckBoxClick(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.LetterCheckBoxClick();
			}
		}
		private void FaxCheckBoxClick(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.FaxCheckBoxClick();
			}
		}
		private void EmailCheckBoxClick(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.EmailCheckBoxClick();
			}
		}
		private void PrintAllCheckBoxClick(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.PrintAllCheckBoxClick();
			}
		}
		private void AssociationVCheckBoxClick(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.AssociationCheckBoxClick();
			}
		}
		private void VCheckBoxDownPaymentClick(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.DownPaymentCheckBoxClick();
			}
		}
		/// <summary>
		/// Leaving the options number field only reformats the amount edit's currency and does not
		/// enable saving.
		/// </summary>
		private void OptionsNumberFieldExit(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.UpdateCurrencyFormatOfAmountEdit();
			}
		}
		private void BaseDatePaymentDateFieldExit(object sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.BaseDatePaymentDateFieldChange();
			}
		}
		/// <summary>
		/// This overload matches the one-argument handler shape used by edit panels, and the
		/// overload below matches the standard EventArgs shape. Both only enable saving.
		/// </summary>
		private void Change(Object Sender)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		private void Change(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		private void TVGeneratePaymentSessionDetailFrame_Load(object sender, EventArgs e)
		{
			// Runs only at run time, not inside the designer, which is checked through both
			// DesignMode and NetHelpers.Designing.
			if (!(DesignMode) && !(NetHelpers.Designing()))
			{
				// Records the page control's starting state before the bank accounts page is shown
				// or hidden.
				PageControl1.InitializeOriginalState();
				if (mState.mController.GetPaymentBaseFromType().UsesBankAccounts())
				{
					PageControl1.ShowPage(BankAccounts);
				}
				else
				{
					PageControl1.HidePage(BankAccounts);
				}
			}
		}
		private void WithSubAccountsCheckBox_Click(object sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.UpdateAssociationWithSubAccountsView();
			}
		}
		private void SplitPaymentTypeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.SplitPaymentTypeComboBox_SelectionChangeCommitted();
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				// The try/finally makes base.Dispose(true) run even if DisposeComponents throws.
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path only the base class is disposed, and DisposeComponents is
				// not called.
				base.Dispose(false);
			}
		}
	}
}
