/*
 * Uses the case state types table to take one lookup through LookupsService by table name. The
 * lookup is inserted, found in the list, read back, renamed, then deleted. The test expects the
 * delete to leave the row inactive and still readable rather than gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J66: generic lookups by table name: list, select, insert, update, deactivate (LookupsService).</summary>
    public class J66_LookupsTests
    {
        // a new service object per call, as the host makes one per call
        private static LookupsService service => new LookupsService();
        private readonly Authentication auth = TestSession.SignIn();

        [Fact]
        public void LookupIsInsertedListedUpdatedAndDeactivated()
        {
            const string subset = "HIFIS_CaseStateTypes";
            List<Lookup> seeded = service.GetList(subset, auth);
            // The seeded row 1 is expected to be "Open", active, with sequence 1.
            Assert.Contains(seeded, l => l.LookupID == 1 && l.English == "Open" && l.Active && l.Sequence == 1);

            WCFValidationResult inserted = service.InsertLookup(new Lookup { Subset = subset, English = "J66 Paused", French = "J66 En pause", Stratum = 1, Active = true }, auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            Lookup created = service.GetList(subset, auth).Single(l => l.English == "J66 Paused");
            Assert.Equal("J66 En pause", created.French);
            // No Sequence is given on insert, yet the new entry is expected to get one above 3.
            Assert.True(created.Sequence > 3);
            Assert.Equal(created.LookupID, service.SelectLookup(created.LookupID, subset, auth).LookupID);

            created.English = "J66 On hold";
            WCFValidationResult updated = service.UpdateLookup(created, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            Assert.Equal("J66 On hold", service.SelectLookup(created.LookupID, subset, auth).English);

            Assert.True(service.DeleteLookup(created.LookupID, subset, auth).Success);
            // After DeleteLookup, SelectLookup still returns the row, with Active false.
            Assert.False(service.SelectLookup(created.LookupID, subset, auth).Active);
        }
    }
}
