using System;

namespace VAssetaccountingSetup
{
    /// <summary>
    /// Which offset account grid a popup menu belongs to.
    /// </summary>
    public enum ACCOUNT_TYPE
    {
        enAcquisitionAccount,
        enDisposalAccount
    }
}
