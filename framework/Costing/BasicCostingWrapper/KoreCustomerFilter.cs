namespace BasicCostingWrapper
{
    /// <summary>
    /// The search of customers: the company and the start of the code ("" = all).
    /// </summary>
    public class KoreCustomerFilter
    {
        public string OidFirma = "";
        public string FromCode = "";
    }
}
