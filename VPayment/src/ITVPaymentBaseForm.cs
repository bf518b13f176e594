/*
 * Declares a contract through which a form reports its integer payment-base type.
 */
namespace VPayment
{
    public interface ITVPaymentBaseForm
    {
        /// <summary>
        /// TVReverseFactoringForm implements this by returning the constant 6.
        /// </summary>
        int GetPaymentBaseFromType();
    }
}
