using System;
using System.Runtime.InteropServices;
using System.Data.SqlClient;

using VInvoiceAllocation;
using Nomledger;
using VarCom10;
using FrameworkStringLists;

namespace VInvoiceAllocation
{
	/// <summary>
	/// Summary description for InvoiceAllocationController.
	/// </summary>
	public class InvoiceAllocationController : TransactionBaseController
	{
		private TVInvoiceAllocationForm mForm;
		
		public InvoiceAllocationController(TVInvoiceAllocationForm document) : 
				base(document)
		{
			mForm = document;

			bool bInitCompleteSuccessFlag = false;
			
			try
			{
				String stringListKey;
				
				// create the string lists needed by our datatables
				
				stringListKey = "LanguageStringList";
				// The key is passed by ref, so it is reassigned before each call rather than
				// reused.
				AddStringList(ref stringListKey, new LanguageStringList());
				
				stringListKey = "CurrencyStringList";
				AddStringList(ref stringListKey, new CurrencyStringList());

				bInitCompleteSuccessFlag = true;
			}
			finally
			{
				// If either string list fails to register, the exception still propagates, but the
				// controller is disposed first so a half-built instance is not left holding
				// resources.
				if (bInitCompleteSuccessFlag == false)
				{
					Dispose(true);
				}
			}
		}

        /// <summary>
        /// U1 marshals the result as a one-byte bool for native callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
		public override bool IsCompanySelectionEnabled() 
		{
			// Company selection is always enabled on this screen.
			bool returnValue = true;
			
			return returnValue;
		}
		
		// Method Summary		: Set the form type to DownPaymentRequest Allocation. 
		// Method Type			: Public 
		// Result				: void 
		// Param1				: Boolean (True is DownPaymentRequestAllocation flag.) 
		public void SetDownPaymentRequestAllocationForm(
		    [MarshalAs(UnmanagedType.U1)] bool isDownPaymentRequestAllocationForm)
		{
		    mForm.SetDownPaymentRequestAllocationForm(isDownPaymentRequestAllocationForm);
		}
	}
}
