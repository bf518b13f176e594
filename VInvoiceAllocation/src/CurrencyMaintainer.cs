/*
 * Stores one conversion rate per currency, keyed by the code's string form, and keeps a list of
 * data-changed listeners. GetRate copies a stored rate into an object the caller supplies, and
 * Dispose follows the standard dispose pattern.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BaseWrapper;
using FrameworkWrapper;
using VarCom10;

namespace VInvoiceAllocation {
    public partial class CurrencyMaintainer : IDisposable {
        private readonly SortedList<string, ConversionRate> mCurrencyRateMap = new SortedList<string, ConversionRate>();
        private readonly List<DataChangedListenerInterface<VString>> mDataChangedListener = new List<DataChangedListenerInterface<VString>>();

        private void DoDispose() {
        }

        public void SetCurrencyRate(VString currencyCode, ConversionRate rate) {
            SetCurrencyRate(currencyCode, rate, false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetRate(VString currencyCode, ConversionRate @out) {
            var flag = false;
            // If the code is absent, this returns false and leaves @out unchanged.
            if (mCurrencyRateMap.Count > 0 && mCurrencyRateMap.ContainsKey(currencyCode.op_Implicit())) {
                var num = mCurrencyRateMap.IndexOfKey(currencyCode.op_Implicit());
                // Copies the rate and its inverse flag, so the caller's object never shares state
                // with the stored entry.
                @out.SetRate(mCurrencyRateMap.Values[num].GetRate());
                @out.SetIsInverseRate(mCurrencyRateMap.Values[num].IsInverseRate());
                flag = true;
            } else {
                flag = false;
            }
            return flag;
        }

        public void Clear() {
            mCurrencyRateMap.Clear();
        }

        public void AddDataChangedListener(DataChangedListenerInterface<VString> listener) {
            // Duplicates are allowed, so one listener added twice must be removed twice.
            mDataChangedListener.Add(listener);
        }

        public void RemoveDataChangedListener(DataChangedListenerInterface<VString> listener) {
            var num = 0;
            // The comparison is by reference, since interfaces cannot overload operators. Only the
            // first match is removed, and an absent listener does nothing.
            while (num < mDataChangedListener.Count && mDataChangedListener[num] != listener) {
                num++;
            }
            if (num < mDataChangedListener.Count) {
                mDataChangedListener.RemoveAt(num);
            }
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                DoDispose();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
