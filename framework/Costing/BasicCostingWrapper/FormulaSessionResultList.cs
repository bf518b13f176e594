/*
 * Stores what one formula of an executed session produced. Execute creates it through the internal
 * constructor with a step and an optional document number, commits it, and then adds its sum with
 * Add. GetFormulaSessionResultLists reads a session's results back from ObjectStore, ordered by
 * step.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The result of one formula of an executed session: the totals it moved and how many amounts (sums) it wrote.
    /// </summary>
    public class FormulaSessionResultList : StoreRecord
    {
        private string mOidFormulaSession = "";
        private string mOidFormulaList = "";
        private int mStep;
        private string mDocumentNumber = "";
        /// <summary>
        /// Stays at MinValue unless the record is created through the internal constructor, which
        /// sets today's date.
        /// </summary>
        private DateTime mDate = DateTime.MinValue;
        private decimal mTotal;
        private decimal mTotalFix;
        private decimal mTotalVar;
        private decimal mQuantity;
        private int mNumberOfSums;

        public FormulaSessionResultList()
        {
        }

        public FormulaSessionResultList(FormulaSessionResultList other)
        {
            mOid = other.mOid;
            mOidFormulaSession = other.mOidFormulaSession;
            mOidFormulaList = other.mOidFormulaList;
            mStep = other.mStep;
            mDocumentNumber = other.mDocumentNumber;
            mDate = other.mDate;
            mTotal = other.mTotal;
            mTotalFix = other.mTotalFix;
            mTotalVar = other.mTotalVar;
            mQuantity = other.mQuantity;
            mNumberOfSums = other.mNumberOfSums;
        }

        /// <summary>
        /// The totals start at zero and grow only through Add.
        /// </summary>
        internal FormulaSessionResultList(string oidSession, string oidFormulaList, int step, string documentNumber)
        {
            mOidFormulaSession = oidSession;
            mOidFormulaList = oidFormulaList;
            mStep = step;
            mDocumentNumber = documentNumber;
            mDate = DateTime.Today;
        }

        /// <summary>The results of the session, by step.</summary>
        public static FormulaSessionResultListCallback GetFormulaSessionResultLists(string oidSession)
        {
            List<FormulaSessionResultList> results = ObjectStore.GetAll<FormulaSessionResultList>(r => r.mOidFormulaSession == oidSession);
            // Steps are consecutive from 1, so this sort gives the order in which Execute ran the
            // formulas.
            results.Sort((a, b) => a.mStep - b.mStep);
            FormulaSessionResultListCallback callback = new FormulaSessionResultListCallback();
            callback.AddRange(results);
            callback.Finish();
            return callback;
        }

        /// <summary>
        /// Adds one sum's totals and counts it. Execute calls this once per formula, so
        /// NumberOfSums is then 1.
        /// </summary>
        internal void Add(FormulaSessionSum sum)
        {
            mTotal += sum.Sum;
            mTotalFix += sum.SumFix;
            mTotalVar += sum.SumVar;
            mNumberOfSums++;
        }

        public string ObjectID { get { return mOid; } }
        public string OidFormulaSession { get { return mOidFormulaSession; } }
        public string OidFormulaList { get { return mOidFormulaList; } }
        public int Step { get { return mStep; } }
        public string DocumentNumber { get { return mDocumentNumber; } }
        public DateTime Date { get { return mDate; } }
        public decimal Total { get { return mTotal; } }
        public decimal TotalFix { get { return mTotalFix; } }
        public decimal TotalVar { get { return mTotalVar; } }
        public decimal Quantity { get { return mQuantity; } }
        public int NumberOfSums { get { return mNumberOfSums; } }
    }
}
