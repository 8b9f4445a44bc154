/*
 * Checks a client's housing history in ClientService from insert to delete, and how it moves the
 * client's housing status and chronicity flag. One client gets a long past unsheltered stay and a
 * current apartment. The test then rejects an overlapping stay and edits the apartment so it ends.
 * It then compares the status set by different recompute calls. The History helper gives each stay
 * the same rent, phone and postal code, so only type, dates and street differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J20: client housing history: insert, edit, delete, active and historical housing, chronicity (ClientService).</summary>
    public class J20_HousingHistoryTests
    {
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private static ClientService Service => new ClientService();

        /// <summary>
        /// A null DateEnd makes an open stay with no end; the empty GeoRegionIDs list gives the
        /// address no regions.
        /// </summary>
        private static ClientHousingHistory History(int clientID, short houseTypeID, DateTime start, DateTime? end, string street)
        {
            return new ClientHousingHistory
            {
                ClientID = clientID, DateStart = start, DateEnd = end, LastRent = 650m, Telephone1 = "613-555-0101",
                HouseDetails = new HousingUnit
                {
                    HousingTypeID = houseTypeID, IsActive = true,
                    Address = new Address { CountryID = 1, AddressLn1 = street, PostalCode = "K1A 0B1", GeoRegionIDs = new List<short>() }
                }
            };
        }

        [Fact]
        public void HousingHistoryIsInsertedListedEditedAndDeleted()
        {
            int clientID = (int)Service.InsertVitals(J18_ClientVitalsTests.NewClient("Hugo", "Housman"), auth).ObjectID;
            short street = 1, apartment = 5;  // seeded house types of the Reaching Home continuum: Unsheltered (homeless), Apartment (housed)

            WCFValidationResult past = Service.InsertHousingHistory(History(clientID, street, DateTime.Today.AddDays(-400), DateTime.Today.AddDays(-30), "Under the bridge"), auth);
            Assert.True(past.Success, string.Join("; ", past.ValidationMessages));
            WCFValidationResult current = Service.InsertHousingHistory(History(clientID, apartment, DateTime.Today.AddDays(-20), null, "2 New Street"), auth);
            Assert.True(current.Success, string.Join("; ", current.ValidationMessages));
            // The ObjectID of InsertHousingHistory is the client ID, not the ID of the new stay;
            // stay IDs are read from GetClientHousingHistory instead.
            Assert.Equal(clientID, current.ObjectID);

            List<ClientHousingHistory> histories = Service.GetClientHousingHistory(clientID, auth);
            // The older stay is expected first.
            Assert.Equal(new[] { "Under the bridge", "2 New Street" }, histories.Select(h => h.HouseDetails.Address.AddressLn1).ToArray());
            ClientHousingHistory detail = Service.GetClientHousingDetail(histories[1].ClientHouseID, auth);
            Assert.Equal(650m, detail.LastRent);
            Assert.Equal(apartment, detail.HouseDetails.HousingTypeID);
            // CheckHousingValidity returns the stay with no end date, here the apartment.
            Assert.Equal(histories[1].ClientHouseID, Service.CheckHousingValidity(clientID, auth).ClientHouseID);
            // housed now, after 335 homeless days in the past year
            ClientVitals vitals = Service.GetVitals(clientID, auth);
            // The unsheltered stay ran from day -400 to day -30 and the past year starts at day
            // -365, so the overlap is 365 - 30 = 335 days.
            Assert.Equal(1, vitals.ClientHousingStatusTypeID);
            Assert.True(vitals.IsChronicallyHomelessYN);

            WCFValidationResult overlap = Service.InsertHousingHistory(History(clientID, apartment, DateTime.Today.AddDays(-50), DateTime.Today.AddDays(-25), "3 Overlap Lane"), auth);
            Assert.False(overlap.Success);
            // Days -50 to -25 fall inside the unsheltered stay (-400 to -30) but end before the
            // apartment begins at -20, so the insert fails and Result carries the unsheltered stay
            // it clashes with.
            Assert.Equal(histories[0].ClientHouseID, ((ClientHousingHistory)overlap.Result).ClientHouseID);

            detail.LastRent = 700m;
            // Ending the apartment yesterday leaves no open stay, which is why
            // CheckHousingValidity returns null after the edit.
            detail.DateEnd = DateTime.Today.AddDays(-1);
            detail.HouseDetails.Address.AddressLn1 = "2 New Street, Unit B";
            detail.HouseDetails.Address.GeoRegionIDs = new List<short>();
            WCFValidationResult edited = Service.EditClientHousingHistory(detail, auth);
            Assert.True(edited.Success, string.Join("; ", edited.ValidationMessages));
            ClientHousingHistory reread = Service.GetClientHousingDetail(detail.ClientHouseID, auth);
            Assert.Equal(700m, reread.LastRent);
            Assert.Equal(DateTime.Today.AddDays(-1), reread.DateEnd);
            Assert.Equal("2 New Street, Unit B", reread.HouseDetails.Address.AddressLn1);
            Assert.Null(Service.CheckHousingValidity(clientID, auth));

            PagedList<ClientHousingHistoryAndStays> page = Service.GetPagedList(new ClientHousingHistoryFilter { ClientID = clientID, OrderColumn = "DateStart", OrderDescending = false },
                new Pagination { Page = 0, Take = 10 }, auth);
            // Both stays, filtered by client and sorted by start date, fit on the first page of
            // ten.
            Assert.Equal(2, page.FilteredCount);
            Assert.Contains(page.List, h => h.Address.Contains("Unit B"));

            // no current housing: housed from the latest ended one (the edit recomputed it so), unknown from the active housing only
            Assert.Equal(1, Service.GetVitals(clientID, auth).ClientHousingStatusTypeID);
            Service.UpdateClientHousingActive(clientID, auth);
            // UpdateClientHousingActive and UpdateClientHousingHistorical each rewrite the status,
            // so the last one called decides what GetVitals shows.
            Assert.Equal(4, Service.GetVitals(clientID, auth).ClientHousingStatusTypeID);
            Service.UpdateClientHousingHistorical(clientID, auth);
            Assert.Equal(1, Service.GetVitals(clientID, auth).ClientHousingStatusTypeID);

            WCFValidationResult deleted = Service.DeleteClientHousing(histories[0].ClientHouseID, auth);
            Assert.True(deleted.Success, string.Join("; ", deleted.ValidationMessages));
            Assert.Equal(new[] { detail.ClientHouseID }, Service.GetClientHousingHistory(clientID, auth).Select(h => h.ClientHouseID).ToArray());
            Service.UpdateClientChronicityStatus(auth, clientID);
            // With the unsheltered stay deleted, no homeless days remain, so the recomputed flag
            // is false; this call takes auth before the client ID.
            Assert.False(Service.GetVitals(clientID, auth).IsChronicallyHomelessYN);
        }
    }
}
