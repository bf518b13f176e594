/*
 * Releases the state in two ways. On the dispose path, DisposeMembers runs first and the base is
 * still disposed with true even if a member throws. On the finalizer path, only the base is
 * disposed with false.
 */
namespace VPayment {
	using global::System.Diagnostics;
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;

	using global::CashbookWrapper;
	using global::VCashbookStringLists;
	using global::VPersonalAccount;
	using VarCom10;
	using BaseWrapper;

	public partial class PaymentSessionBankAccountListState : global::VPersonalAccComponents.VListStateInDetailState<PaymentSessionBankAccount, GeneratePaymentSession, TVPaymentSessionBankAccountListFrame> {
		protected override void Dispose(
global::System.Boolean disposing) {
			if(disposing) {
				try {
					this.DisposeMembers(); // dtor body
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
	}
}
