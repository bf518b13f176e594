namespace VInvoiceAllocation
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using VarCom10;
    using VInvoiceAllocation;
    using BaseWrapper;
    using FrameworkWrapper;
    using NomledgerWrapper;
    using VPersonalAccComponents;
    using PersonalAccWrapper;
    using FrameworkStringLists;
    using VNomledgerDialogs;
    using VFrameworkComponents;
    using VPersonalAccStringLists;
    using System.Runtime.ExceptionServices;
    
    public partial class OpenItemDetailState
    {
        
        [HandleProcessCorruptedStateExceptionsAttribute()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if((disposing == true))
            {
                try
                {
                    DisposeMembers();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
        
        private void DisposeMembers()
        {
            #region GraphLinq Dispose Code
            mFrame.SetState(null);
            mOpenItemStatusChangeableTypeStringList?.Dispose();
            mOpenItemTypeStringList?.Dispose();
            mDiscountTypeStringList?.Dispose();
            mPACustomerPaymentTypeStringList?.Dispose();
            mPACustomerPaymentTypeAnticipatedStringList?.Dispose();
            mPASupplierPaymentTypeStringList?.Dispose();
            mDunningGradeStringList?.Dispose();
            mOpenItemStatusTypeStringList?.Dispose();
            ((object)mCompanyShort as IDisposable)?.Dispose();
            mCompanyHelper?.Dispose();
            mBankAddressStringList?.Dispose();
            ((object)mBaseCurrency as IDisposable)?.Dispose();
            mOpenItemAllocationListState?.Dispose();
            mDunningStatusStringList?.Dispose();
            ((object)mStringListRemainder as IDisposable)?.Dispose();
            mSelectAllocationDate?.Dispose();
            ((object)mStringList as IDisposable)?.Dispose();
            ((object)mCostunit as IDisposable)?.Dispose();
            mCUDialog?.Dispose();
            mOpenItemAllocationListState = null;
            #endregion
        }
        
        public static string STATE_ID = "OpenItemDetailState";
    }
}
