/*
 * Tests IncidentService with two new clients whose PersonIDs, from ClientService.GetVitals, fill
 * the involved and witness lists. The first incident carries an emergency service type, a witness
 * and a JPEG attachment. The second has only the involved person. The filters take client IDs
 * while the incidents hold person IDs, so the list checks expect the service to match one to the
 * other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J37: incidents (IncidentService).</summary>
    public class J37_IncidentsTests
    {
        // A new service object for every call, as the host makes them.
        private IncidentService service => new IncidentService();

        [Fact]
        public void IncidentsAreKeptWithPeopleAndAttachments()
        {
            Authentication auth = TestSession.SignIn();
            int involvedClient = TestClients.Create(auth, "Involved");
            int witnessClient = TestClients.Create(auth, "Witness");
            int involved = new ClientService().GetVitals(involvedClient, auth).PersonID;
            int witness = new ClientService().GetVitals(witnessClient, auth).PersonID;
            byte[] body = Encoding.UTF8.GetBytes("photo");

            WCFValidationResult inserted = service.Insert(new Incident { IncidentTypeID = 1, OrganizationID = 1,
                IncidentDateAndTime = DateTime.Now.AddHours(-1), ChargesLaidYN = false, EmergencyServiceType = new List<short> { 1 },
                PeopleInvolved = new List<PeopleInvolved> { new PeopleInvolved { PeopleID = involved } },
                PeopleWitness = new List<PeopleWitness> { new PeopleWitness { PeopleID = witness } },
                Comment = "Fight in the lobby", Location = "Lobby",
                Attachments = new List<Document> { new Document { DocumentTypeID = 3, Name = "lobby.jpg",
                    DocumentContent = new File { Name = "lobby.jpg", MimeType = "image/jpeg", Size = body.Length, ByteArray = body } } } }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            Assert.True(service.Insert(new Incident { IncidentTypeID = 1, OrganizationID = 1, IncidentDateAndTime = DateTime.Now.AddDays(-2),
                PeopleInvolved = new List<PeopleInvolved> { new PeopleInvolved { PeopleID = involved } }, Location = "Kitchen" }, auth).Success);

            // Filtering on the involved client finds both incidents. Filtering on the witness
            // client as a witness finds only the lobby incident. The witness client is involved in
            // neither.
            Assert.Equal(new[] { "Kitchen", "Lobby" }, service.GetList(auth, new IncidentFilter { ClientIDInvolvedOnly = involvedClient }).Select(i => i.Location).OrderBy(l => l));
            Incident listed = Assert.Single(service.GetList(auth, new IncidentFilter { ClientIDWitnessOnly = witnessClient }));
            Assert.Empty(service.GetList(auth, new IncidentFilter { ClientIDInvolvedOnly = witnessClient }));
            Incident read = service.Get(listed.IncidentID, auth);
            Assert.Equal("Fight in the lobby", read.Comment);
            // The read resolves each PeopleID to a last name. These are the last names passed to
            // TestClients.Create.
            Assert.Equal("Involved", Assert.Single(read.PeopleInvolved).PeopleInvolvedLastName);
            Assert.Equal("Witness", Assert.Single(read.PeopleWitness).PeopleWitnessLastName);
            Assert.Equal(new short[] { 1 }, read.EmergencyServiceType);
            Assert.Equal("lobby.jpg", Assert.Single(read.AttachmentsDisplay).Name);

            read.Comment = "Fight in the lobby, police called";
            read.ChargesLaidYN = true;
            // An empty witness list on update removes the stored witness. PeopleInvolved, sent
            // back unchanged, keeps its one entry.
            read.PeopleWitness = new List<PeopleWitness>();
            WCFValidationResult updated = service.Update(read, auth);
            Assert.True(updated.Success, string.Join(" | ", updated.ValidationMessages));
            read = service.Get(listed.IncidentID, auth);
            Assert.Equal("Fight in the lobby, police called", read.Comment);
            Assert.True(read.ChargesLaidYN);
            Assert.Empty(read.PeopleWitness);
            Assert.Single(read.PeopleInvolved);

            Assert.True(service.Remove(read.IncidentID, auth).Success);
            // With the lobby incident removed, only the kitchen incident remains for the involved
            // client.
            Assert.Equal(new[] { "Kitchen" }, service.GetList(auth, new IncidentFilter { ClientIDInvolvedOnly = involvedClient }).Select(i => i.Location));
        }
    }
}
