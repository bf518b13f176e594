/*
 * Exercises ObjectStore through the shared TestHost fixture. A committed record with the
 * framework's value types must come back field for field after Reset. Each Get hands out a copy,
 * so changing one doesn't touch the store. Oids are looked up per class, and the company seed is
 * loaded once and is not loaded again after a delete. Setting.Save replaces a user's whole
 * category instead of adding to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Xunit;

namespace Tests.Framework
{
	/// <summary>
	/// The object store the business objects persist through: commit, fresh copies, restart, seeding.
	/// </summary>
	public class StoreTests : IClassFixture<TestHost>
	{
		/// <summary>A record with the framework's value types, as business objects keep them.</summary>
		public class Probe : StoreRecord
		{
			public VDate mDate = new VDate("");
			public VFixed mAmount = new VFixed();
			public VString mText = new VString();
			public OptBool mFlag = new OptBool();
			public List<string> mItems = new List<string>();
			public PostalAddress mAddress = new PostalAddress();
		}

		[Fact]
		public void CommittedRecordComesBackAfterRestartAndCopiesStayApart()
		{
			var probe = new Probe();
			// Every field gets a non-default value, so the checks after Reset can tell a stored
			// value from a freshly constructed one.
			probe.mDate = new VDate(new DateTime(2026, 2, 28));
			probe.mAmount = new VFixed(-1234.56m);
			probe.mText = new VString("Hafenstrasse");
			// op_Assign(false) leaves the flag set but false, which the check after Reset tells
			// apart from a flag that was never set.
			probe.mFlag.op_Assign(false);
			probe.mItems.Add("a");
			probe.mAddress.Town = "Bremen";
			ObjectStore.Commit(probe);
			Assert.True(probe.IsStored());

			Probe copy = ObjectStore.Get<Probe>(probe.GetStoreOid());
			copy.mAmount = new VFixed(1m);
			// A second Get still returns the committed amount, so the change made to the first
			// copy without a Commit stayed in that copy.
			Assert.Equal(-1234.56m, ObjectStore.Get<Probe>(probe.GetStoreOid()).mAmount.ToDecimal());

			// Reset stands in for a restart: everything read after it has to come back from what
			// Commit persisted.
			ObjectStore.Reset();
			Probe loaded = ObjectStore.Get<Probe>(probe.GetStoreOid());
			// This holds only if VDate(28, 1, 2026) names the same day as the DateTime built
			// above, so the month passed to this constructor counts from zero.
			Assert.True(loaded.mDate == new VDate(28, 1, 2026));
			Assert.Equal(-1234.56m, loaded.mAmount.ToDecimal());
			Assert.Equal("Hafenstrasse", loaded.mText.op_Implicit());
			Assert.True(loaded.mFlag.IsSet() && !(bool)loaded.mFlag);
			Assert.Equal(new[] { "a" }, loaded.mItems);
			Assert.Equal("Bremen", loaded.mAddress.Town);
		}

		[Fact]
		public void OidsAreKeptPerClass()
		{
			// The seed has a primary cost and a payroll company both under "PC-1".
			var company = ObjectStore.Get<PersonnelCompassignmentWrapper.PCompanyRoot>("PC-1");
			// The seeded company is committed first so that Delete acts on a stored record.
			ObjectStore.Commit(company);
			ObjectStore.Delete(company);
			// After the delete, only the company class finds nothing under "PC-1"; the primary
			// cost with the same oid must still load, so an oid is unique only within its class.
			Assert.Null(ObjectStore.Get<PersonnelCompassignmentWrapper.PCompanyRoot>("PC-1"));
			Assert.NotNull(ObjectStore.Get<BasicCostingWrapper.PrimaryCost>("PC-1"));
		}

		[Fact]
		public void EmptyStoreIsSeededOnceWithTheCompanies()
		{
			List<CompanyShort> companies = CompanyShort.GetCompanyShorts();
			// Seeded companies come back ordered by code, so index 0 is DE01, index 1 is DE02 and
			// index 3 is GB01.
			Assert.Equal(new[] { "DE01", "DE02", "ES01", "GB01", "PL01" }, companies.Select(c => c.Code));
			Assert.Equal(new[] { "DE02" }, CompanyShort.GetConsolidatedCompaniesOfCompany(companies[0].ObjectID).Select(c => c.Code));
			Assert.Equal("GBP", Company.GetCompany(companies[3].ObjectID).GetBaseCurrency().Code);

			// DE02 is deleted and the store restarted; it stays gone, which shows the seed runs
			// only on an empty store.
			ObjectStore.Delete(ObjectStore.Get<CompanyShort>(companies[1].ObjectID));
			ObjectStore.Reset();
			Assert.Equal(new[] { "DE01", "ES01", "GB01", "PL01" }, CompanyShort.GetCompanyShorts().Select(c => c.Code));
		}

		[Fact]
		public void SavingSettingsReplacesTheUsersCategory()
		{
			var first = new Setting();
			first.SetSection("Loop");
			first.SetIdent("Loop");
			first.SetValue("1");
			// The copy shares section "Loop" and value "1" but gets its own ident, so anna's first
			// save stores two settings.
			var second = new Setting(first);
			second.SetIdent("Other");
			Setting.Save(new List<Setting> { first, second }, "anna", "NL_TRANSACTION");
			Setting.Save(new List<Setting> { first }, "ben", "NL_TRANSACTION");
			first.SetValue("3");
			// The last save for anna holds only `first`, now with value "3". Afterwards anna must
			// have exactly that one setting, while ben's setting in the same category is
			// untouched.
			Setting.Save(new List<Setting> { first }, "anna", "NL_TRANSACTION");

			ObjectStore.Reset();
			Assert.Equal(new[] { "3" }, Setting.GetSettings("anna", "NL_TRANSACTION").Select(s => s.GetValue()));
			Assert.Equal(new[] { "1" }, Setting.GetSettings("ben", "NL_TRANSACTION").Select(s => s.GetValue()));
		}
	}
}
