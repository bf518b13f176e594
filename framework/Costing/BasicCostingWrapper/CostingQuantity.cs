using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A costing measure (quantity) of a company as stored.
    /// </summary>
    public class CostingQuantity : StoreRecord, BWObjectStruct
    {
        private CostingQuantityShort mCostingQuantityShort = new CostingQuantityShort();

        static CostingQuantity()
        {
            VExceptionMgr.SetText("CostingQuantity", 10001, "A quantity needs a code.");
            VExceptionMgr.SetText("CostingQuantity", 10002, "A quantity needs a quantity unit.");
        }

        public CostingQuantity()
        {
        }

        /// <summary>A quantity known only by its short data (not completely loaded until <see cref="Reload"/>).</summary>
        public CostingQuantity(CostingQuantityShort quantityShort)
        {
            mOid = quantityShort.ObjectID;
            mCostingQuantityShort = new CostingQuantityShort(quantityShort);
            mIsCompletelyLoaded = false;
        }

        /// <summary>The company's quantities that pass the filter, by code.</summary>
        public static List<CostingQuantity> GetCostingQuantitiesWithFilter(CostingQuantityFilter filter)
        {
            List<CostingQuantity> result = ObjectStore.GetAll<CostingQuantity>(filter.Matches);
            result.Sort((a, b) => string.CompareOrdinal(a.mCostingQuantityShort.Code, b.mCostingQuantityShort.Code));
            return result;
        }

        public CostingQuantity(CostingQuantity other)
        {
            mOid = other.mOid;
            mCostingQuantityShort = new CostingQuantityShort(other.mCostingQuantityShort);
            mNotes = other.mNotes;
            mAnalysisCodes = new List<string>(other.mAnalysisCodes);
            mAnalysisCodePresets = new List<AnalysisCodePreset>(other.mAnalysisCodePresets);
            mDistributionKey = other.mDistributionKey == null ? null : new DistributionKey(other.mDistributionKey);
        }

        /// <summary>The measures of the company, by code.</summary>
        public static List<CostingQuantity> GetCostingQuantities(string oidCompany)
        {
            List<CostingQuantity> result = ObjectStore.GetAll<CostingQuantity>(q => q.mCostingQuantityShort.OidCompany == oidCompany);
            result.Sort((a, b) => string.CompareOrdinal(a.mCostingQuantityShort.Code, b.mCostingQuantityShort.Code));
            return result;
        }

        public string ObjectID { get { return mOid; } }
        /// <summary>The quantity's short data, which carries the quantity's oid.</summary>
        public CostingQuantityShort CostingQuantityShort { get { mCostingQuantityShort.SetQuantityOid(mOid); return mCostingQuantityShort; } }

        private string mNotes = "";
        private List<string> mAnalysisCodes = new List<string>();
        private List<AnalysisCodePreset> mAnalysisCodePresets = new List<AnalysisCodePreset>();
        /// <summary>The key of the year/area/plan variant being edited; stored as its own record on Commit.</summary>
        [System.NonSerialized]
        private DistributionKey mDistributionKey = new DistributionKey();

        public string Notes { get { return mNotes; } set { mNotes = value ?? ""; } }
        public List<string> AnalysisCodes { get { return mAnalysisCodes; } set { mAnalysisCodes = value; } }
        public List<AnalysisCodePreset> AnalysisCodePresets { get { return mAnalysisCodePresets; } set { mAnalysisCodePresets = value; } }
        public DistributionKey DistributionKey { get { return mDistributionKey; } set { mDistributionKey = value; } }
        /// <summary>A quantity is read whole from the store.</summary>
        public bool IsCompletelyLoaded { get { return mIsCompletelyLoaded; } }
        [System.NonSerialized]
        private bool mIsCompletelyLoaded = true;

        public bool IsNew()
        {
            return !IsStored();
        }

        /// <summary>Stores the quantity, then its current distribution key (when it has a costing year) under it.</summary>
        public void Commit()
        {
            if (mCostingQuantityShort.Code.Length == 0)
                VExceptionMgr.ThrowException("CostingQuantity", 10001);
            if (mCostingQuantityShort.OidQuantityUnit.Length == 0)
                VExceptionMgr.ThrowException("CostingQuantity", 10002);
            ObjectStore.Commit(this);
            if (mDistributionKey != null && mDistributionKey.OidCostingYear.Length != 0)
            {
                mDistributionKey.OidCostingQuantity = mOid;
                ObjectStore.Commit(mDistributionKey);
            }
        }

        /// <summary>Deletes the quantity with its distribution keys and their activity bookings.</summary>
        public void Delete()
        {
            List<DistributionKey> keys = ObjectStore.GetAll<DistributionKey>(k => k.OidCostingQuantity == mOid);
            foreach (DistributionKey key in keys)
                ObjectStore.Delete(Activity.GetActivitiesForDistributionKey(key.ObjectID).ToArray());
            ObjectStore.Delete(keys.ToArray());
            ObjectStore.Delete(this);
        }

        /// <summary>Reads the stored quantity again; the current key is kept if it is stored.</summary>
        public void Reload()
        {
            CostingQuantity stored = ObjectStore.Get<CostingQuantity>(mOid);
            if (stored == null)
                return;
            mCostingQuantityShort = stored.mCostingQuantityShort;
            mIsCompletelyLoaded = true;
            mNotes = stored.mNotes;
            mAnalysisCodes = stored.mAnalysisCodes;
            mAnalysisCodePresets = stored.mAnalysisCodePresets;
            if (mDistributionKey != null && mDistributionKey.IsStored())
                mDistributionKey = ObjectStore.Get<DistributionKey>(mDistributionKey.ObjectID) ?? mDistributionKey;
        }
    
        /// <summary>The costing year of that oid; a VException when there is none.</summary>
        private static CostingYear ReadYear(string oidCostingYear)
        {
            CostingYear year = ObjectStore.Get<CostingYear>(oidCostingYear ?? "");
            if (year == null)
                throw new VException("Costing", "Costing year " + oidCostingYear + " not found", 10010);
            return year;
        }

        /// <summary>The periods of the costing year, as the year's setup (else the company's) divides it.</summary>
        public static List<Period> GetPeriods(CostingYear year)
        {
            CostingSetup setup;
            try
            {
                setup = CostingSetup.GetCostingSetup(year.OidCompany, year.ObjectID);
            }
            catch (VException)
            {
                setup = CostingSetup.GetCostingSetup(year.OidCompany, "");
            }
            return Period.GetStandardPeriods(new VDate(year.StartDate), new VDate(year.EndDate), setup.PeriodDistributionType);
        }

        /// <summary>The index of the period that holds the day, -1 when none does.</summary>
        private static int PeriodIndex(List<Period> periods, System.DateTime date)
        {
            return periods.FindIndex(p => p.GetInterval().GetDateFrom().ToDateTime().Date <= date.Date && date.Date <= p.GetInterval().GetDateTo().ToDateTime().Date);
        }

        /// <summary>The activity bookings of any key of the quantity in the area (and plan variant) dated within the year.</summary>
        private static List<Activity> GetActivities(string oidQuantity, CostingYear year, CostingAreaTypeEnum area, string oidPlanVariant)
        {
            HashSet<string> keys = new HashSet<string>(ObjectStore.GetAll<DistributionKey>(k => k.OidCostingQuantity == oidQuantity).ConvertAll(k => k.ObjectID));
            return ObjectStore.GetAll<Activity>(a => keys.Contains(a.OidDistributionKey) && a.AreaType == area
                && (area != CostingAreaTypeEnum.Plan || a.OidPlanVariant == (oidPlanVariant ?? ""))
                && year.StartDate.Date <= a.TransactionDate.Date && a.TransactionDate.Date <= year.EndDate.Date);
        }

        /// <summary>Adds an activity's quantity to the period of its receiver (else sender) cost centre and of its cost unit.</summary>
        private static void Book(DistributionKey key, Activity activity, int period, int periods)
        {
            string oidCostCentre = activity.OidCostCentreTo.Length != 0 ? activity.OidCostCentreTo : activity.OidCostCentreFrom;
            if (oidCostCentre.Length != 0)
                key.GetCostCentreRow(oidCostCentre, periods).Quantities[period] += activity.Quantity;
            if (activity.OidCostUnit.Length != 0)
                key.GetCostUnitRow(activity.OidCostUnit, periods).Quantities[period] += activity.Quantity;
        }

        /// <summary>Whether the amount determination takes the cost (its cost centre, cost unit and cost type).</summary>
        private static bool IsInAmount(Amount amount, PrimaryCost cost)
        {
            if (cost.OidCostUnit.Length != 0 && !amount.HasDirectCosts)
                return false;
            CostCentreBase cc = ObjectStore.Get<CostCentreBase>(cost.OidCostCentre);
            CostUnit cu = ObjectStore.Get<CostUnit>(cost.OidCostUnit);
            CostTypeBase ct = ObjectStore.Get<CostTypeBase>(cost.OidCostType);
            bool ccOk = amount.AllCostCentres || amount.CostCentreBases.Exists(c => c.ObjectID == cost.OidCostCentre)
                || (amount.OidCostCentreGroup.Length != 0 && cc != null && cc.OidCostingGroups.Contains(amount.OidCostCentreGroup));
            bool cuOk = cost.OidCostUnit.Length == 0 || amount.AllCostUnits || amount.CostUnitShorts.Exists(c => c.ObjectID == cost.OidCostUnit)
                || (amount.OidCostUnitGroup.Length != 0 && cu != null && cu.OidCostingGroups.Contains(amount.OidCostUnitGroup));
            bool ctOk = amount.AllCostTypes || amount.CostTypeBases.Exists(c => c.ObjectID == cost.OidCostType)
                || (amount.OidCostTypeGroup.Length != 0 && ct != null && ct.OidCostingGroups.Contains(amount.OidCostTypeGroup));
            return ccOk && cuOk && ctOk;
        }

        /// <summary>
        /// Calculates the period values of the quantity's key for the year, area and plan variant: a cost-basis
        /// quantity from its activity bookings, an amount quantity from the postings its amount determination
        /// takes; the target sums become the new totals. Other kinds are entered by hand and stay as they are.
        /// </summary>
        public static void CalculateQuantities(CostingQuantity quantity, string oidCostingYear, CostingAreaTypeEnum area, string oidPlanVariant)
        {
            CostingQuantityTypeEnum type = quantity.mCostingQuantityShort.Type;
            if (type != CostingQuantityTypeEnum.COST_BASIS && type != CostingQuantityTypeEnum.cTAmount)
                return;
            if (quantity.IsNew())
                throw new VException("Costing", "The quantity " + quantity.mCostingQuantityShort.Code + " is not saved yet.", 10011);
            CostingYear year = ReadYear(oidCostingYear);
            List<Period> periods = GetPeriods(year);
            DistributionKey key = DistributionKey.GetOrCreate(quantity.mOid, year.ObjectID, area, oidPlanVariant);
            key.CostCentreDistributions = new List<CostCentreDistribution>();
            key.CostUnitDistributions = new List<CostUnitDistribution>();
            if (type == CostingQuantityTypeEnum.COST_BASIS)
            {
                foreach (Activity activity in GetActivities(quantity.mOid, year, area, oidPlanVariant))
                    Book(key, activity, PeriodIndex(periods, activity.TransactionDate), periods.Count);
            }
            else
            {
                foreach (PrimaryCost cost in PrimaryCost.GetPrimaryCosts(quantity.mCostingQuantityShort.OidCompany, year.StartDate, year.EndDate, area, oidPlanVariant))
                {
                    if (!IsInAmount(key.Amount, cost))
                        continue;
                    int period = PeriodIndex(periods, cost.Date);
                    if (cost.OidCostCentre.Length != 0)
                        key.GetCostCentreRow(cost.OidCostCentre, periods.Count).Quantities[period] += cost.AmountFix + cost.AmountVar;
                    if (cost.OidCostUnit.Length != 0)
                        key.GetCostUnitRow(cost.OidCostUnit, periods.Count).Quantities[period] += cost.AmountFix + cost.AmountVar;
                }
            }
            key.CostCentreQuantitySum = key.GetCostCentreTotal();
            key.CostUnitQuantitySum = key.GetCostUnitTotal();
            ObjectStore.Commit(key);
        }

        /// <summary>Calculates every quantity of the company for the year, area and plan variant.</summary>
        public static void CalculateAllQuantities(string oidCompany, string oidCostingYear, CostingAreaTypeEnum area, string oidPlanVariant)
        {
            foreach (CostingQuantity quantity in GetCostingQuantities(oidCompany))
                CalculateQuantities(quantity, oidCostingYear, area, oidPlanVariant);
        }

        /// <summary>
        /// Copies the quantity's key of a year, area and plan variant into the key of another (replacing its rows):
        /// each row keeps its period values as far as the target year has periods. Error 10008 when there is no
        /// key to copy.
        /// </summary>
        public static void CopyIntoNewYear(CostingQuantityShort quantityShort, string oidCompany, string oidYearFrom, string oidYearTo,
            CostingAreaTypeEnum areaFrom, CostingAreaTypeEnum areaTo, string oidPlanVariantFrom, string oidPlanVariantTo)
        {
            CostingQuantity quantity = ObjectStore.Get<CostingQuantity>(quantityShort.ObjectID);
            if (quantity == null || quantity.mCostingQuantityShort.OidCompany != oidCompany)
                throw new VException("Costing", "The quantity " + quantityShort.Code + " is not saved in this company.", 10011);
            DistributionKey source = DistributionKey.GetOrCreate(quantity.mOid, oidYearFrom, areaFrom, oidPlanVariantFrom);
            if (!source.IsStored())
                throw new VException("Costing", "The quantity " + quantityShort.Code + " has no distribution key to copy.", 10008);
            int periods = GetPeriods(ReadYear(oidYearTo)).Count;
            DistributionKey target = DistributionKey.GetOrCreate(quantity.mOid, oidYearTo, areaTo, oidPlanVariantTo);
            if (target.IsStored() && target.ObjectID == source.ObjectID)
                return;
            target.IsAverageValue = source.IsAverageValue;
            target.OidSeasonCurve = source.OidSeasonCurve;
            target.HasAmount = source.HasAmount;
            target.Amount = new Amount(source.Amount);
            target.CostCentreQuantitySum = source.CostCentreQuantitySum;
            target.CostUnitQuantitySum = source.CostUnitQuantitySum;
            target.CostCentreDistributions = source.CostCentreDistributions.ConvertAll(d => { CostCentreDistribution c = new CostCentreDistribution(d); c.Quantities = Fit(c.Quantities, periods); c.QuantitiesFix = Fit(c.QuantitiesFix, periods); c.QuantitiesVar = Fit(c.QuantitiesVar, periods); return c; });
            target.CostUnitDistributions = source.CostUnitDistributions.ConvertAll(d => { CostUnitDistribution c = new CostUnitDistribution(d); c.Quantities = Fit(c.Quantities, periods); c.QuantitiesFix = Fit(c.QuantitiesFix, periods); c.QuantitiesVar = Fit(c.QuantitiesVar, periods); return c; });
            ObjectStore.Commit(target);
        }

        /// <summary>The values cut or padded with 0 to that many periods.</summary>
        private static List<decimal> Fit(List<decimal> values, int periods)
        {
            List<decimal> result = new List<decimal>(values.GetRange(0, System.Math.Min(values.Count, periods)));
            while (result.Count < periods)
                result.Add(0);
            return result;
        }

        /// <summary>
        /// Corrects the sums of the quantity's key of the from-year (and of the to-year, when another) in the area
        /// for the periods from..to (oids "year/number"): the cancellation records (bookings with a negative
        /// quantity) in those periods are deleted first when asked, or only deleted; a cost-basis key then gets those
        /// periods again from its bookings, and every key its target sums from its rows.
        /// </summary>
        public static void CorrectSums(string oidQuantity, string oidCompany, string oidYearFrom, string oidYearTo, CostingAreaTypeEnum area,
            string oidPlanVariantFrom, string oidPlanVariantTo, string oidPeriodFrom, string oidPeriodTo, bool withCancellation, bool onlyCancellation)
        {
            CostingQuantity quantity = ObjectStore.Get<CostingQuantity>(oidQuantity);
            if (quantity == null || quantity.mCostingQuantityShort.OidCompany != oidCompany)
                throw new VException("Costing", "The quantity is not saved in this company.", 10011);
            int first = int.Parse(oidPeriodFrom.Substring(oidPeriodFrom.LastIndexOf('/') + 1)) - 1;
            int last = int.Parse(oidPeriodTo.Substring(oidPeriodTo.LastIndexOf('/') + 1)) - 1;
            CorrectKey(quantity, ReadYear(oidYearFrom), area, oidPlanVariantFrom, first, last, withCancellation, onlyCancellation);
            if (!string.IsNullOrEmpty(oidYearTo) && oidYearTo != oidYearFrom)
                CorrectKey(quantity, ReadYear(oidYearTo), area, oidPlanVariantTo, first, last, withCancellation, onlyCancellation);
        }

        private static void CorrectKey(CostingQuantity quantity, CostingYear year, CostingAreaTypeEnum area, string oidPlanVariant,
            int first, int last, bool withCancellation, bool onlyCancellation)
        {
            List<Period> periods = GetPeriods(year);
            DistributionKey key = DistributionKey.GetOrCreate(quantity.mOid, year.ObjectID, area, oidPlanVariant);
            if (!key.IsStored())
                throw new VException("Costing", "The quantity " + quantity.mCostingQuantityShort.Code + " has no distribution key to correct.", 10008);
            List<Activity> activities = GetActivities(quantity.mOid, year, area, oidPlanVariant).FindAll(a => PeriodIndex(periods, a.TransactionDate) >= first && PeriodIndex(periods, a.TransactionDate) <= last);
            if (withCancellation || onlyCancellation)
            {
                ObjectStore.Delete(activities.FindAll(a => a.Quantity < 0).ToArray());
                activities.RemoveAll(a => a.Quantity < 0);
            }
            if (onlyCancellation)
                return;
            if (quantity.mCostingQuantityShort.Type == CostingQuantityTypeEnum.COST_BASIS)
            {
                foreach (CostCentreDistribution d in key.CostCentreDistributions)
                    for (int i = first; i <= last && i < d.Quantities.Count; i++)
                        d.Quantities[i] = 0;
                foreach (CostUnitDistribution d in key.CostUnitDistributions)
                    for (int i = first; i <= last && i < d.Quantities.Count; i++)
                        d.Quantities[i] = 0;
                foreach (Activity activity in activities)
                    Book(key, activity, PeriodIndex(periods, activity.TransactionDate), periods.Count);
            }
            key.CostCentreQuantitySum = key.GetCostCentreTotal();
            key.CostUnitQuantitySum = key.GetCostUnitTotal();
            ObjectStore.Commit(key);
        }

        /// <summary>
        /// The multi-year analysis of the quantity: one row per cost centre (or cost unit) and area found in its keys
        /// of the years from..to, with one column per year holding the row's value (a plan's of the filter's
        /// variant, else of the year's standard variant).
        /// </summary>
        public static List<QuantityAnalysisRow> GetQuantityAnalysisRows(string oidQuantity, QuantityAnalysisRowFilter filter, bool isCostUnit)
        {
            CostingYear from = ReadYear(filter.OidCostingYearFrom);
            CostingYear to = ReadYear(filter.OidCostingYearTo);
            List<CostingYear> years = CostingYear.GetCostingYears(filter.OidCostingCompany).FindAll(y => y.StartDate >= from.StartDate && y.StartDate <= to.StartDate);
            List<CostingAreaTypeEnum> areas = new List<CostingAreaTypeEnum>();
            if (filter.CostingAreaType == CostingAreaTypeEnum.All || filter.CostingAreaType == CostingAreaTypeEnum.Actual)
                areas.Add(CostingAreaTypeEnum.Actual);
            if (filter.CostingAreaType == CostingAreaTypeEnum.All || filter.CostingAreaType == CostingAreaTypeEnum.Plan)
                areas.Add(CostingAreaTypeEnum.Plan);
            List<QuantityAnalysisRow> rows = new List<QuantityAnalysisRow>();
            Dictionary<string, QuantityAnalysisRow> byItem = new Dictionary<string, QuantityAnalysisRow>();
            for (int y = 0; y < years.Count; y++)
            {
                PlanVariant standard = PlanVariant.GetPlanVariants(filter.OidCostingCompany, years[y].ObjectID).Find(v => v.IsStandard);
                string variant = !string.IsNullOrEmpty(filter.OidPlanVariant) ? filter.OidPlanVariant : standard == null ? "" : standard.ObjectID;
                foreach (CostingAreaTypeEnum area in areas)
                {
                    DistributionKey key = DistributionKey.GetOrCreate(oidQuantity, years[y].ObjectID, area, variant);
                    List<KeyValuePair<string, decimal>> values = isCostUnit
                        ? key.CostUnitDistributions.ConvertAll(d => new KeyValuePair<string, decimal>(d.CUCode + " " + d.CUDescription.GetString(), key.GetRowValue(d.Quantities)))
                        : key.CostCentreDistributions.ConvertAll(d => new KeyValuePair<string, decimal>(d.CCCode + " " + d.CCDescription.GetString(), key.GetRowValue(d.Quantities)));
                    foreach (KeyValuePair<string, decimal> value in values)
                    {
                        QuantityAnalysisRow row;
                        if (!byItem.TryGetValue(area + "|" + value.Key, out row))
                        {
                            row = new QuantityAnalysisRow();
                            row.RowHeader = value.Key + (areas.Count > 1 ? " (" + area + ")" : "");
                            row.CostingAreaType = area;
                            for (int c = 0; c < years.Count; c++)
                            {
                                QuantityAnalysisColumn column = new QuantityAnalysisColumn();
                                column.ColumnHeader = years[c].Code;
                                column.OidCostingYear = years[c].ObjectID;
                                row.Columns.Add(column);
                            }
                            byItem[area + "|" + value.Key] = row;
                            rows.Add(row);
                        }
                        row.Columns[y].Quantity += value.Value;
                        row.Columns[y].OidPlanVariant = area == CostingAreaTypeEnum.Plan ? variant : "";
                    }
                }
            }
            return rows;
        }
    }
}
