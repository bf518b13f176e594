namespace VPayment
{
    /// <summary>
    /// The columns of the session bank-account grid (TVPaymentSessionBankAccountListFrame), in the order its
    /// designer adds them.
    /// </summary>
    public enum GenericSessionColumnEnum
    {
        BAN,
        DESCRIPTION,
        COUNTRY,
        SORT_CODE,
        ACCOUNTNUMBER,
        CURRENCY1,
        BALANCE,
        BANKBALANCE,
        MAXIMUM_TOTAL,
        TYPE,
        CURRENCY,
        BIC,
        IBAN,
        GENERATE_SEPA,
        SEPA
    }
}
