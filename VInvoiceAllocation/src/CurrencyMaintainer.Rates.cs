using System;
using BaseWrapper;
using FrameworkWrapper;
using VarCom10;

namespace VInvoiceAllocation {
    public partial class CurrencyMaintainer {
        /// <summary>
        /// Keeps the rate of a currency for the allocation; unless silent, every listener hears of the
        /// change (so each row in that currency takes the rate).
        /// </summary>
        public void SetCurrencyRate(VString currencyCode, ConversionRate rate, bool silent) {
            string code = currencyCode.op_Implicit();
            mCurrencyRateMap[code] = new ConversionRate(rate);
            if (silent) {
                return;
            }
            foreach (DataChangedListenerInterface<VString> listener in mDataChangedListener.ToArray()) {
                listener.DataChanged(new VString(code));
            }
        }
    }
}
