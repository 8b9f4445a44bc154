/*
 * One test walks a client record through the client service. It inserts two clients sharing a last
 * name and reads one back. It checks the barcode document made for the file number, then searches
 * by name, by file number and in pages. It updates the client and checks the read-only vitals and
 * history, then removes the client. NewClient builds vitals for any name and is internal static so
 * other tests can use it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;
using ZXing;

namespace HIFIS.Tests
{
    /// <summary>J18: client vitals: insert, search, paged list, update, read-only vitals, histories, remove (ClientService).</summary>
    public class J18_ClientVitalsTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private static ClientService Service => new ClientService();
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// MetaDataSearch joins the names and file number with spaces: NewClient("zelda",
        /// "Quennell", "J18-0001") gives "zelda Quennell J18-0001"; a null file number leaves a
        /// trailing space.
        /// </summary>
        internal static ClientVitals NewClient(string firstName, string lastName, string fileNumber = null)
        {
            return new ClientVitals
            {
                FirstName = firstName, LastName = lastName, GenderTypeID = 2, ClientStateTypeID = 1, DOB = new DateTime(1980, 5, 17),
                CitizenshipTypeID = 1, AboriginalIndicatorID = 2, VeteranStateID = 4, IsStealthYN = "N", DisabilityYN = "N",
                MedicAlertYN = "N", InfoVerifiedYN = "N", ClientHousingStatusTypeID = 4, FileNumber = fileNumber,
                MetaDataSearch = firstName + " " + lastName + " " + fileNumber,
                ClientRacialIdentitiesTypeID = new List<short> { 11 }
            };
        }

        [Fact]
        public void ClientIsInsertedFoundUpdatedAndRemoved()
        {
            // The first name goes in as "zelda" and is read back as "Zelda", so insert capitalizes
            // it.
            WCFValidationResult inserted = Service.InsertVitals(NewClient("zelda", "Quennell", "J18-0001"), auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            int clientID = (int)inserted.ObjectID;
            // The second client's result is not checked; it only gives the searches two matches.
            Service.InsertVitals(NewClient("Zachary", "Quennell", "J18-0002"), auth);

            ClientVitals vitals = Service.GetVitals(clientID, auth);
            Assert.Equal("Zelda", vitals.FirstName);
            Assert.Equal("Quennell", vitals.LastName);
            Assert.Equal("J18-0001", vitals.FileNumber);

            // the file number's barcode document is a Code 128 that reads back as the file number
            var documents = new DocumentsService();
            // Exactly one document of type 13 belongs to the new client: the barcode image.
            int barcodeID = documents.GetListOfDocumentsForTypeAndID(13, clientID, auth).Single().DocumentID;
            using (var barcode = new Bitmap(new MemoryStream(documents.Download(barcodeID, auth).ByteArray)))
                Assert.Equal("J18-0001", new BarcodeReader().Decode(barcode).Text);

            // The lowercase "quennell" finds both clients, so the name search ignores case.
            Assert.Equal(2, Service.GetList("quennell", auth).Count);
            Assert.Equal(clientID, Service.GetList("J18-0001", auth).Single().ClientID);

            // Page 0 holds one row sorted by last name, then first name, descending; both last
            // names match, so "Zelda" sorts before "Zachary" and the row is the first client,
            // while the total still counts 2.
            ClientPagedList page = Service.GetClientSearchResults("All Quennell", 0, 1, "LastName, FirstName", "DESC", auth);
            Assert.Equal(2, page.TotalRowsFound);
            Assert.Equal(clientID, page.SelectedClients.Single().ClientID);
            ClientPagedList byFile = Service.GetClientSearchResults("All J18-0002", 0, 10, null, null, auth);
            Assert.Equal("J18-0002", byFile.SelectedClients.Single().FileNumber);

            // the seeded walk-in client 1 has no date of birth and no racial identity
            ClientListItem walkIn = Service.GetClientSearchResults("All Walk-In", 0, 10, null, null, auth).SelectedClients.Single(c => c.ClientID == 1);
            // The walk-in client has no date of birth, so no approximate age can be computed.
            Assert.Null(walkIn.AproximativeAge);
            Assert.False(Service.CheckRacialIdentityStatus(1, auth));

            Assert.Equal(clientID, Service.GetROVFromFileNumber("J18-0001", auth).ClientID);

            vitals.LastName = "Quennell-Smith";
            vitals.ClientStateTypeID = 3;
            WCFValidationResult updated = Service.UpdateVitals(vitals, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));

            ClientReadOnlyVitals rov = Service.GetReadOnlyVitals(clientID, auth);
            Assert.Equal("Quennell-Smith", rov.LastName);
            Assert.Equal(3, rov.ClientStateTypeID);
            // Two IDs, the new client and walk-in client 1, give two read-only vitals.
            Assert.Equal(2, Service.GetListReadOnlyVitals(new List<int> { clientID, 1 }, auth).Count);

            List<ClientHistoryChange> history = Service.GetClientVitalsHistoryList(clientID, auth);
            // History rows of field type 1 hold the new last name and rows of type 2 the first
            // name.
            Assert.Contains(history, h => h.FieldTypeID == 1 && h.Value == "Quennell-Smith");
            Assert.Contains(history, h => h.FieldTypeID == 2 && h.Value == "Zelda");
            List<ClientHistoryChange> states = Service.GetClientStateHistoryList(clientID, auth);
            // The state history holds the inserted state 1 and the updated state 3, sorted because
            // their order is not fixed.
            Assert.Equal(new[] { "1", "3" }, states.Select(s => s.Value).OrderBy(v => v).ToArray());

            WCFValidationResult removed = Service.RemoveVitals(clientID, auth);
            Assert.True(removed.Success, string.Join("; ", removed.ValidationMessages));
            // After removal, the lookup by file number returns null.
            Assert.Null(Service.GetROVFromFileNumber("J18-0001", auth));
        }
    }
}
