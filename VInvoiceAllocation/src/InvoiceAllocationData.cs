/*
 * Holds the state shared by the invoice allocation pages for one personal account: the allocation
 * being built, its open items, the transaction type, date and financial year, and the account's
 * codes and flags. Four objects are created in the constructor and owned here, and Dispose
 * releases them. The other members are public fields that the pages set and read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PersonalAccWrapper;
using NomledgerWrapper;
using BaseWrapper;
using FrameworkWrapper;
// *CODEGEN_PARAMS*
namespace VInvoiceAllocation{

// *UOW START*
public  class  InvoiceAllocationData:IDisposable  {
	/// <summary>The columns of the allocation list (TVInvoiceAllocationListFrame's grid, in its order).</summary>
	public const int ColAccountCode = 0;
	public const int ColAccountName = 1;
	public const int ColControlAccountCode = 2;
	public const int ColControlAccountName = 3;
	public const int ColAllocationDate = 4;
	public const int ColType = 5;
	public const int ColOriginalAmount = 6;
	public const int ColResidue = 7;
	public const int ColCurrency = 8;
	public const int ColNote = 9;
	public const int ColUnauthorisedDeduction = 10;
	public const int ColInterest = 11;
	public const int ColStatus = 12;
	public const int ColIsFinished = 13;

	/// <summary>Empty data: the allocation is filled by Assign, the date and year by the detail page.</summary>
	public InvoiceAllocationData(){
		mInvoiceAllocation = new InvoiceAllocation();
		mTransactionDate = new VDate();
		mFinancialYear = new FinancialYear();
		mBankStatementProposalAllocation = new InvoiceAllocation();
	}
	public string mOidPersonalAccountEntry;
	public readonly InvoiceAllocation mInvoiceAllocation;
	public Balance mBalance;
	public VCurrency mBaseCurrency;

	public Boolean mRateChangeable = false;
	public Boolean mTypeUnkown = false;
	public Boolean mResetable = false;
	public int mOriginalSize=0;
	public InvoiceAllocationOpenItem mCurrentOpenItem=null;
	public List<InvoiceAllocationOpenItem> mAllocatedOpenItems = new List<InvoiceAllocationOpenItem>();
	/// <summary>
	/// When mTypeUnkown is false, AdjustmentsListState.IsRateChangeAble reads the first item of
	/// this list, so the list must not be empty then.
	/// </summary>
	public List<InvoiceAllocationOpenItem> mPROpenItems = new List<InvoiceAllocationOpenItem>();
	public TransactionTypeEnum mTransactionType = TransactionTypeEnum.INVOICE;
	public readonly VDate mTransactionDate;
	public readonly FinancialYear mFinancialYear;
	public List<PaymentProposal> mPaymentProposals = null;
	/// <summary>
	/// Readonly fixes only the reference, so this allocation and the other owned objects are filled
	/// in place rather than replaced.
	/// </summary>
	public readonly InvoiceAllocation mBankStatementProposalAllocation=null;
	public Boolean mBankStatementProposalAllocationWasSet=false;

	public string oidPersonalAccountAssociation;
	public string mOidPersonalAccount;
	public Boolean mIsCustomer;
	public VString mPersonalAccountCode;
	public VString mPersonalAccountShortAddress;
	public string mOidPersonalAccountControlAccount;
	public VString mPersonalAccountControlAccountCode;
	public VString mPersonalAccountControlAccountShortName;
	public bool mIsNegotiatedExchangeRate;
	public PaymentTypeEnum mPersonalAccountPaymentType;
	public void ClearWindowComponents(){
	}
	protected  virtual   void  Dispose(bool disposing)  {
		if(disposing){
			try{ClearWindowComponents();}finally{
				// The nested try/finally blocks release the owned objects in reverse order of
				// creation, and each one is still disposed if an earlier Dispose throws. Fields
				// not created here, such as mBalance and mBaseCurrency, are not disposed.
				try{mBankStatementProposalAllocation.Dispose();}
				finally{
					try{mFinancialYear.Dispose();}
					finally{
						try{mTransactionDate.Dispose();}
						finally{mInvoiceAllocation.Dispose();}
					}
				}
			}
		}
	}
  	public void Dispose(){
		Dispose(true);
		// Dispose(false) releases nothing; only this public call disposes the owned objects.
		GC.SuppressFinalize(this);
	}
} // end of InvoiceAllocationData
// *UOW END*

} // end of namespace VInvoiceAllocation
