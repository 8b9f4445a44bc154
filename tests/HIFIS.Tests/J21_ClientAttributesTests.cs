/*
 * Exercises the smaller client records in ClientService, with one fresh client per test. They
 * cover comments and replies, the attestation, appearance, distinguishing features, vehicles,
 * country of birth, emergency contacts with their comments, and addresses. Each test follows the
 * same round trip: add, read back through list and detail calls, edit, read again and remove. Some
 * assertions check what the service fills in or formats itself, such as the author, feature
 * descriptions and contact names. The tests share no data, only the signed-in session and the
 * NewClient helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J21: comments with replies, attestation, appearance, distinguishing features, vehicles, emergency contacts
    /// and their comments, country, addresses (ClientService).</summary>
    public class J21_ClientAttributesTests
    {
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private static ClientService Service => new ClientService();

        /// <summary>
        /// Inserts the J18 vitals and returns the insert's ObjectID as the client ID.
        /// </summary>
        private int NewClient(string firstName, string lastName)
        {
            return (int)Service.InsertVitals(J18_ClientVitalsTests.NewClient(firstName, lastName), auth).ObjectID;
        }

        /// <summary>
        /// A null parentID makes a top-level comment and a comment ID makes a reply; the body is
        /// the subject plus " body", so "First visit" gives "First visit body".
        /// </summary>
        private static Comment NewComment(int clientID, string subject, int? parentID = null)
        {
            return new Comment { ClientID = clientID, CommentTypeID = 1, Subject = subject, CommentBody = subject + " body",
                DateCreated = DateTime.Now, ParentCommentID = parentID, ShareYN = true, EditableYN = true };
        }

        [Fact]
        public void CommentsWithRepliesAndAttestation()
        {
            int clientID = NewClient("Cora", "Commenter");

            WCFValidationResult added = Service.AddComment(NewComment(clientID, "First visit"), auth);
            Assert.True(added.Success, string.Join("; ", added.ValidationMessages));
            int commentID = (int)added.ObjectID;
            Assert.True(Service.AddComment(NewComment(clientID, "Reply one", commentID), auth).Success);
            Assert.True(Service.AddComment(NewComment(clientID, "Reply two", commentID), auth).Success);

            Comment comment = Service.GetCommentWithReplies(commentID, auth);
            Assert.Equal("First visit body", comment.CommentBody);
            Assert.Equal(2, comment.ChildCommentsCount);
            Assert.Equal(new[] { "Reply one", "Reply two" }, comment.ChildComments.Select(c => c.Subject).ToArray());
            // The author name is filled in by the service, since NewComment sets none.
            Assert.Equal("HIFIS", comment.AuthorFName);
            Assert.Equal(2, Service.GetCommentReplies(commentID, auth).Count);
            // Replies stay under their parent: each of the client's comment lists holds one item,
            // the parent, with both replies attached.
            Assert.Equal(2, Service.GetClientVitalsCommentListWithReplies(clientID, auth).Single().ChildComments.Count);
            Assert.Equal(2, Service.GetClientVitalsCommentListMeta(clientID, auth).Single().ChildCommentsCount);

            comment.CommentBody = "First visit, edited";
            Assert.True(Service.UpdateComment(comment, auth).Success);
            Assert.Equal("First visit, edited", Service.GetComment(commentID, auth).CommentBody);
            Assert.True(Service.RemoveComment(commentID, auth).Success);
            // Removing the parent empties the list, so no reply shows up on its own.
            Assert.Empty(Service.GetClientVitalsCommentListWithReplies(clientID, auth));

            // InsertVitals confirmed the attestation at the current organization
            ClientAttestation attestation = Service.GetClientAttestation(clientID, auth);
            // The attestation is switched off by an update, then ConfirmClientAttestation sets it
            // again, and the read-only vitals report that as CurrentOrgConfirmedAttestation.
            Assert.True(attestation.IsActive);
            attestation.IsActive = false;
            Assert.True(Service.UpdateClientAttestation(attestation, auth).Success);
            Assert.False(Service.GetClientAttestation(clientID, auth).IsActive);
            Assert.True(Service.ConfirmClientAttestation(clientID, auth).Success);
            Assert.True(Service.GetReadOnlyVitals(clientID, auth).CurrentOrgConfirmedAttestation);
        }

        [Fact]
        public void AppearanceFeaturesVehiclesAndCountry()
        {
            int clientID = NewClient("Vera", "Vehicle");
            short featureType = 1;  // seeded: Tattoo

            Assert.True(Service.UpdateAppearance(new ClientAppearance { ClientID = clientID, ClientHeight = 170, ClientWeight = 65 }, auth).Success);
            // The expected value is cast to short? to match the type of ClientHeight.
            Assert.Equal((short?)170, Service.GetAppearance(clientID, auth).ClientHeight);

            WCFValidationResult feature = Service.AddDistinguishingFeature(new ClientDistinguishingFeature { ClientID = clientID, DistinguishingFeatureTypeID = featureType, Description = "Rose on left arm" }, auth);
            Assert.True(feature.Success, string.Join("; ", feature.ValidationMessages));
            ClientDistinguishingFeature saved = Service.GetListDistinguishingFeature(clientID, auth).Single();
            // The description read back is the name of the feature type, not the free text sent in
            // Description.
            Assert.Equal("Tattoo", saved.DistinguishingFeatureDescription);
            Assert.True(Service.RemoveDistinguishingFeature(saved.ClientDistinguishingFeatureID, auth).Success);
            Assert.Empty(Service.GetListDistinguishingFeature(clientID, auth));

            // The false flag goes with a client ID here; the last list call instead passes the
            // vehicle's person ID with true.
            WCFValidationResult car = Service.InsertVehicle(new Vehicle { ClientID = clientID, PersonID = 1, Make = "Honda", Model = "Civic", LicencePlate = "ABCD 123" }, false, auth);
            Assert.True(car.Success, string.Join("; ", car.ValidationMessages));
            Assert.True(Service.InsertVehicle(new Vehicle { ClientID = clientID, PersonID = 1, Make = "Ford", Model = "Ranger" }, false, auth).Success);
            VehiclesList cars = Service.GetListVehicle(clientID, false, auth);
            // List order is not asserted, so the makes are sorted before the compare.
            Assert.Equal(new[] { "Ford", "Honda" }, cars.Cars.Select(c => c.Make).OrderBy(m => m).ToArray());
            Vehicle honda = Service.GetVehicle(cars.Cars.Single(c => c.Make == "Honda").PeopleCarID, auth);
            // ClientID is set on the vehicle read back before it is saved again.
            honda.ClientID = clientID;
            honda.Colour = "Blue";
            Assert.True(Service.UpdateVehicle(honda, false, auth).Success);
            Assert.Equal("Blue", Service.GetVehicle(honda.PeopleCarID, auth).Colour);
            Assert.True(Service.RemoveVehicle(honda.PeopleCarID, auth).Success);
            Assert.Equal(new[] { "Ford" }, Service.GetListVehicle(honda.PersonID, true, auth).Cars.Select(c => c.Make).ToArray());

            WCFValidationResult country = Service.UpdateCountry(new ClientCountry { ClientID = clientID, CountryOfBirth = 1, ProvinceOfBirth = 9, CityFreeText = "Kingston" }, auth);
            Assert.True(country.Success, string.Join("; ", country.ValidationMessages));
            ClientCountry read = Service.GetCountry(clientID, auth);
            Assert.Equal((short?)1, read.CountryOfBirth);
            Assert.Equal("Kingston", read.CityFreeText);
            // A country alone, without province or city, is expected to fail.
            Assert.False(Service.UpdateCountry(new ClientCountry { ClientID = clientID, CountryOfBirth = 1 }, auth).Success);
        }

        [Fact]
        public void EmergencyContactsAndTheirComments()
        {
            int clientID = NewClient("Edna", "Emergent");
            int friendClient = NewClient("Frank", "Friendly");
            // Frank is a client too, and his person ID is what links him as a contact.
            int friendPerson = Service.GetVitals(friendClient, auth).PersonID;

            WCFValidationResult added = Service.InsertEmergencyContact(new ClientEmergencyContacts
            {
                ClientID = clientID, PersonID = friendPerson, ClientEmergencyRelationshipTypeID = 4, Comments = "Call after 6 pm"
            }, auth);
            Assert.True(added.Success, string.Join("; ", added.ValidationMessages));
            // A contact can also be a person not yet on record: NewPerson is sent with the
            // contact, and the list below shows that person by name.
            WCFValidationResult addedNew = Service.InsertEmergencyContact(new ClientEmergencyContacts
            {
                ClientID = clientID, ClientEmergencyRelationshipTypeID = 7,
                NewPerson = new PeopleVitals { FirstName = "Nora", LastName = "Newcontact", GenderTypeID = 2, DOB = new DateTime(1960, 2, 3) }
            }, auth);
            Assert.True(addedNew.Success, string.Join("; ", addedNew.ValidationMessages));

            ClientEmergencyContacts contacts = Service.GeListClientEmergencyContacts(clientID, auth);
            // Names come back as "Last, First" and are sorted, since the order is not asserted.
            Assert.Equal(new[] { "Friendly, Frank", "Newcontact, Nora" }, contacts.ClientContactList.Select(c => c.Name).OrderBy(n => n).ToArray());
            ClientContactList frank = contacts.ClientContactList.Single(c => c.PersonID == friendPerson);
            Assert.Equal(4, frank.PeopleEmergencyRelationshipTypeID);
            // The contact search for this client leaves out Frank, who is already one of its
            // contacts.
            Assert.DoesNotContain(Service.GetListEmergencyContacts("friendly", auth, clientID).ClientContactList, c => c.PersonID == friendPerson);

            // A contact is found by its ClientGroupID together with the person ID, and the same
            // pair removes it at the end.
            ClientContactList contact = Service.GetEmergencyContact(frank.ClientGroupID, friendPerson, auth);
            contact.PeopleEmergencyRelationshipTypeID = 2;
            Assert.True(Service.UpdateEmergencyContact(contact, auth).Success);

            ClientContactList withComments = Service.GetListEmergencyContactComments(clientID, friendPerson, auth).ClientContactList.Single();
            // The Comments text given at insert is listed along with comments added later.
            Assert.Contains("Call after 6 pm", withComments.Comments);
            Assert.True(Service.InsertEmergencyContactComment(withComments.ClientGroupID, "Moved to Toronto", auth).Success);
            Assert.Contains("Moved to Toronto", Service.GetListEmergencyContactComments(clientID, friendPerson, auth).ClientContactList.Single().Comments);
            // The relationship change made through UpdateEmergencyContact is still there after the
            // comment insert.
            Assert.Equal(2, Service.GeListClientEmergencyContacts(clientID, auth).ClientContactList.Single(c => c.PersonID == friendPerson).PeopleEmergencyRelationshipTypeID);

            Assert.True(Service.RemoveEmergencyContact(frank.ClientGroupID, friendPerson, auth).Success);
            Assert.Equal(new[] { "Newcontact, Nora" }, Service.GeListClientEmergencyContacts(clientID, auth).ClientContactList.Select(c => c.Name).ToArray());
        }

        [Fact]
        public void AddressesAreAddedListedEditedAndRemoved()
        {
            int clientID = NewClient("Adam", "Addressee");

            // With no ClientAddressID set, UpdateAddress adds a new address for the client and
            // returns its AddressID as ObjectID.
            WCFValidationResult added = Service.UpdateAddress(new ClientAddressDetailContract
            {
                ClientID = clientID,
                Address = new Address { CountryID = 1, AddressLn1 = "12 Elm Street", PostalCode = "K7L 1A1", MetaDataSearch = "12 Elm Street" },
                ClientAddress = new ClientAddressContract { DateStart = DateTime.Today.AddMonths(-2) }
            }, "client", auth);
            Assert.True(added.Success, string.Join("; ", added.ValidationMessages));
            int addressID = (int)added.ObjectID;

            ClientAddressReadContract listed = Service.GetListClientHouses(clientID, "client", auth).ClientAddresses.Single();
            Assert.Equal(addressID, listed.AddressID);
            // StartsWith is used because the listed Address is a formatted string that holds more
            // than the first line.
            Assert.StartsWith("12 Elm Street", listed.Address);
            Assert.Equal("12 Elm Street", Service.GetAddress(addressID, auth).AddressLn1);
            // The search matches the lower-case part "elm" of the street.
            Assert.Contains(Service.GetAddressList(new AddressSearchContract { AddressLn1 = "elm" }, clientID, "client", auth).ClientAddresses, a => a.AddressID == addressID);
            Assert.Equal(addressID, Service.GetAddressByID(addressID, clientID, "client", auth).Address.AddressID);

            ClientAddressDetailContract detail = Service.GetClientAddress(listed.ClientAddressID, clientID, auth);
            // The ClientAddressID is set on the detail before saving; the same AddressID then
            // reads back with the new street, so the address is edited in place.
            detail.ClientAddressID = listed.ClientAddressID;
            detail.Address.AddressLn1 = "14 Elm Street";
            Assert.True(Service.UpdateAddress(detail, "client", auth).Success);
            Assert.Equal("14 Elm Street", Service.GetAddress(addressID, auth).AddressLn1);

            Assert.True(Service.RemoveAddress(listed.ClientAddressID, clientID, auth).Success);
            // RemoveAddress takes the client-address link ID and the client ID.
            Assert.Empty(Service.GetListClientHouses(clientID, "client", auth).ClientAddresses);
        }
    }
}
