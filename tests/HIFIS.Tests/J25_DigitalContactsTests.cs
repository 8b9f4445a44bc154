/*
 * Checks that a client's phone and email contacts survive a full round trip through the service.
 * The test signs in, creates a client and looks up that client's person ID. It then inserts a
 * phone with an extension and an email against the person, reads both back through the
 * client-keyed list, deletes the phone and reads what is left through the person-keyed list.
 * Inserts are keyed by PersonID while the first list is keyed by ClientID, so the test shows that
 * both lookups reach the same rows.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J25: digital contacts (DigitalContactsService).</summary>
    public class J25_DigitalContactsTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private DigitalContactsService service => new DigitalContactsService();

        [Fact]
        public void ClientPhoneAndEmailAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "DigitalContacts");
            // Contacts belong to the person rather than the client, so the person ID is fetched
            // from the client's vitals before any insert.
            int personID = new ClientService().GetVitals(clientID, auth).PersonID;

            WCFValidationResult phone = service.InsertDigitalContact(new DigitalContact { PersonID = personID, DigitalContactTypeID = 5,
                DigitalContactValue = "613-555-0142", DigitalContactExt = 12 }, auth);
            Assert.True(phone.Success, string.Join(" | ", phone.ValidationMessages));
            Assert.True(service.InsertDigitalContact(new DigitalContact { PersonID = personID, DigitalContactTypeID = 9,
                DigitalContactValue = "client@example.org" }, auth).Success);

            // Sorting by type ID fixes the order: type 5 sorts before 9, so index 0 is the phone,
            // and the asserts below depend on that.
            var contacts = service.GetClientDigitalContactsList(clientID, auth).OrderBy(c => c.DigitalContactTypeID).ToList();
            Assert.Equal(new[] { "Mobile Phone", "Personal Email" }, contacts.Select(c => c.DigitalContactTypeName));
            Assert.Equal(new[] { "613-555-0142", "client@example.org" }, contacts.Select(c => c.DigitalContactValue));
            Assert.Equal(12, contacts[0].DigitalContactExt);
            // The insert's ObjectID is converted to int and must equal the listed ID, which ties
            // the insert to the row read back.
            Assert.Equal(Convert.ToInt32(phone.ObjectID), contacts[0].DigitalContactID);

            Assert.True(service.DeleteDigitalContact(contacts[0].DigitalContactID, auth).Success);
            // After the delete, the person-keyed list must hold only the email, so the delete
            // removed just the one row.
            Assert.Equal(new[] { "client@example.org" }, service.GetPeopleDigitalContactsList(personID, auth).Select(c => c.DigitalContactValue));
        }
    }
}
