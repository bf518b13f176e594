using System.Runtime.InteropServices;
using NomledgerWrapper;
using AssetAccountingWrapper;

namespace VAssetaccountingSetup {
    public partial class VAssetaccountingStateHelper {
        #region Methods for working with Nominal Ledger

        /// <summary>
        /// Searches an account of the kind whichAccounts names (balance sheet, profit and loss or every one);
        /// asset accounting only knows normal accounts, so accountType selects nothing further.
        /// </summary>
        public NomledgerWrapper.NominalLedgerItemShort SearchAccount(VNomledgerDialogs.TVSelectAccountForm  selectAccountForm, [MarshalAs(UnmanagedType.U1)] bool mustShow, ref bool hasAccount, NomledgerWrapper.NominalLedgerItemShort account, NomledgerWrapper.AccountTypeEnum accountType, VarCom10.TVEditPanel codeEdit, VarCom10.TVEdit nameEdit, AssetAccountingWrapper.ShowAccountTypeEnum whichAccounts, System.Collections.Generic.List <NomledgerWrapper.NominalLedgerItemShort > ignore)
        {
            AssetEnum assetType = AssetEnum.ALL;
            if (whichAccounts == ShowAccountTypeEnum.BALANCE_SHEET)
                assetType = AssetEnum.BALANCE_SHEET;
            else if (whichAccounts == ShowAccountTypeEnum.PROFIT_AND_LOSS)
                assetType = AssetEnum.PROFIT_AND_LOSS;
            return this.SearchAccount(selectAccountForm, mustShow, ref hasAccount, account, assetType, codeEdit, nameEdit, ignore);
        }
        #endregion Methods for working with Nominal Ledger
    }
}
