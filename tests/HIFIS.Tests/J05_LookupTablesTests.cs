/*
 * Exercises the lookup-table service end to end against the seeded data: it lists the tables, adds
 * two values to table 205, then renames, reorders, appends and unsubscribes values, and reads the
 * table back after each step. Each call goes through a fresh service object, so state carries over
 * only through the stored rows and the ids held in local variables. The steps rely on their order:
 * the reorder needs both inserted values, and the "goes last" check follows the sequence set just
 * before it.
 */
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J5: lookup tables (GenericTableLookupService): the tables, adding, renaming, reordering and subscribing values.</summary>
    public class J05_LookupTablesTests
    {
        /// <summary>
        /// The ID that the test expects to be listed under the key name "Geo Region Types" and
        /// backed by HIFIS_GeoRegionTypes.
        /// </summary>
        private const int GeoRegionTypes = 205;
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static GenericTableLookupService service => new GenericTableLookupService();

        [Fact]
        public void ValuesAreAddedRenamedReorderedAndSubscribed()
        {
            Authentication auth = TestSession.SignIn();

            List<LookupTable> tables = service.GetLookupTablesList(auth);
            // Both inserts pass true, and the asserts below expect the values to come back
            // subscribed and owned by org 1. The validation messages are joined into the failure
            // text, so a rejected insert shows why.
            WCFValidationResult north = service.InsertLookupTableValue(GeoRegionTypes, new GenericTableLookUp { NameE = "J5 North", NameF = "J5 Nord" }, true, auth);
            WCFValidationResult south = service.InsertLookupTableValue(GeoRegionTypes, new GenericTableLookUp { NameE = "J5 South", NameF = "J5 Sud" }, true, auth);
            // Read with true, which by the contrast with false further down returns only
            // subscribed values.
            LookupTable table = service.GetLookupTable(GeoRegionTypes, true, auth);

            Assert.Contains(tables, t => t.LookupTablesID == GeoRegionTypes && t.KeyNameE == "Geo Region Types");
            Assert.True(north.Success, string.Join("; ", north.ValidationMessages));
            Assert.True(south.Success, string.Join("; ", south.ValidationMessages));
            // Single fails if the table holds more than one value with this name, so each run
            // needs its own copy of the data.
            GenericTableLookUp n = table.Lookups.Single(l => l.NameE == "J5 North");
            GenericTableLookUp s = table.Lookups.Single(l => l.NameE == "J5 South");
            Assert.Equal("HIFIS_GeoRegionTypes", table.TableName);
            Assert.True(n.IsSubscribed && s.IsSubscribed);
            Assert.Equal(1, n.OwnerOrgID);

            // rename
            n.NameE = "J5 Far North";
            Assert.True(service.UpdateLookupTableValue(GeoRegionTypes, n, auth).Success);
            Assert.Equal("J5 Far North", service.GetLookupValue(GeoRegionTypes, n.ID, auth).NameE);

            // reorder: the list comes in the new order
            table = service.GetLookupTable(GeoRegionTypes, true, auth);
            // Takes every value except South in its current order, then puts South first. For
            // example [North, South, X] becomes [South, North, X], and the loop gives them
            // sequences 1, 2 and 3.
            List<GenericTableLookUp> order = table.Lookups.Where(l => l.ID != s.ID).ToList();
            order.Insert(0, table.Lookups.Single(l => l.ID == s.ID));
            for (short i = 0; i < order.Count; i++)
                order[i].Sequence = (short)(i + 1);
            table.Lookups = order;
            Assert.True(service.UpdateLookupTableOrder(table, auth).Success);
            // The subscribed list now starts with South, which shows that it comes back in
            // Sequence order.
            Assert.Equal(s.ID, service.GetLookupTable(GeoRegionTypes, true, auth).Lookups.First().ID);

            // once ordered, a new subscribed value goes last
            service.InsertLookupTableValue(GeoRegionTypes, new GenericTableLookUp { NameE = "J5 West", NameF = "J5 Ouest" }, true, auth);
            Assert.Equal("J5 West", service.GetLookupTable(GeoRegionTypes, true, auth).Lookups.Last().NameE);

            // unsubscribe: gone from the subscribed values, still in the table
            Assert.True(service.SubscribeToLookup(GeoRegionTypes, n.ID, false, auth).Success);
            Assert.DoesNotContain(service.GetLookupTable(GeoRegionTypes, true, auth).Lookups, l => l.ID == n.ID);
            // With false the table also returns unsubscribed values, and North is there with
            // IsSubscribed false.
            Assert.Contains(service.GetLookupTable(GeoRegionTypes, false, auth).Lookups, l => l.ID == n.ID && !l.IsSubscribed);
            Assert.DoesNotContain(1, service.GetLookupValueSubscribedOrgs(GeoRegionTypes, n.ID, auth));
            // Reads the same table by its table name. South is still subscribed by org 1, so the
            // unsubscribe affected only North.
            Assert.Contains(service.GetLookupTableValues("HIFIS_GeoRegionTypes", false, auth), l => l.ID == s.ID && l.SubscribedOrgs.Any(o => o.OrgID == 1));
        }
    }
}
