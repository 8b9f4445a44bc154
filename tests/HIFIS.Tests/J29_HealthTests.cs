/*
 * Checks health issues, medication and dispensing for a client. The first test inserts a health
 * issue, links a medication to it through the InsertMedication helper, updates both, and removes
 * the medication before the health issue. The second test shows that a dose is refused until the
 * client has a stay. The BookIn helper makes a room and bed in organization 1 and books the client
 * into it; after that a dose is accepted, while a repeat for the same recurrence is refused. The
 * test then checks the history, the on-shift list and the pill count. Both helpers create their
 * own place, person, room and bed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.ENUMS.Labels;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J29: health issues, medication, dispensing (HealthService).</summary>
    public class J29_HealthTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private HealthService service => new HealthService();

        [Fact]
        public void HealthIssuesAndMedicationAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Health");
            short diabetes = 1;  // seeded health issue

            WCFValidationResult issue = service.InsertHealth(new HealthIssue { ClientID = clientID, HealthIssueTypeID = diabetes, DateFrom = new DateTime(2020, 1, 1),
                Symptoms = "Thirst", DiagnosedYN = true, EditableYN = true, ShareYN = true }, auth);
            Assert.True(issue.Success, string.Join(" | ", issue.ValidationMessages));
            HealthIssue health = Assert.Single(service.GetListHealth(clientID, auth));
            Assert.Equal("Diabetes", health.HealthIssueTypeName);
            // The owner organization name comes back filled in even though the insert never
            // supplied it.
            Assert.Equal("HIFIS Service Provider", health.OwnerOrgName);
            Assert.True(health.DiagnosedYN);

            health = service.GetHealth(health.HealthIssueID, auth);
            health.Treatment = "Diet";
            Assert.True(service.UpdateHealth(health, auth).Success);
            Assert.Equal("Diet", service.GetHealth(health.HealthIssueID, auth).Treatment);
            // The client's health dropdown holds just the one issue, labelled with its type name.
            Assert.Equal("Diabetes", Assert.Single(service.GetListDropdownHealth(clientID, auth)).Label);

            int medicationID = InsertMedication(auth, clientID, health.HealthIssueID);
            Medication medication = Assert.Single(service.GetListMedication(clientID, auth));
            Assert.Equal("Metformin", medication.MedicationName);
            Assert.Equal("J29 Pharmacy", medication.PharmacyName);
            Assert.Equal("J29doctor, Drew", medication.PrescriberName);
            // PillCount is a nullable short, so the expected 30 is cast to short for Assert.Equal
            // to compare like types.
            Assert.Equal((short)30, medication.PillCount);
            // Recurrence is sorted before comparing, so the stored order of the two IDs does not
            // matter.
            Assert.Equal(new short[] { 3, 5 }, medication.Recurrence.OrderBy(r => r));
            // The medication reports the type of the health issue linked through the HealthIssueID
            // the helper passed.
            Assert.Equal(diabetes, medication.HealthIssueTypeID);

            medication = service.GetMedication(medicationID, auth);
            medication.Comments = "With food";
            medication.Recurrence = new List<short> { 3 };
            // PillCount is sent as null, yet the reload still shows 30, so a null count on update
            // leaves the stored count unchanged.
            medication.PillCount = null;
            WCFValidationResult updated = service.UpdateMedication(medication, auth);
            Assert.True(updated.Success, string.Join(" | ", updated.ValidationMessages));
            medication = service.GetMedication(medicationID, auth);
            Assert.Equal("With food", medication.Comments);
            // Recurrence is replaced, not merged: sending only 3 leaves only 3.
            Assert.Equal(new short[] { 3 }, medication.Recurrence);
            Assert.Equal((short)30, medication.PillCount);

            Assert.True(service.RemoveMedication(medicationID, auth).Success);
            Assert.Empty(service.GetListMedication(clientID, auth));
            Assert.True(service.DeleteHealth(health.HealthIssueID, auth).Success);
            Assert.Empty(service.GetListHealth(clientID, auth));
        }

        [Fact]
        public void MedicationIsDispensedOnlyDuringAStay()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Dispensing");
            // No health issue is passed, so this medication is created without one.
            int medicationID = InsertMedication(auth, clientID, null);
            var dose = new Dispensing { MedicationID = medicationID, DispensingDate = DateTime.Today, OnBehalfOfPersonID = 2, RecurrenceTypeID = 3,
                NumberOfPills = 2, DispensingTypeID = 9 };

            // Before any stay exists, the insert fails with exactly one message,
            // InvalidStayOrMedication.
            Assert.Equal(new[] { Labels.InvalidStayOrMedication }, service.InsertDispensing(dose, auth).ValidationMessages);

            // Booking the client in is what makes the same dose acceptable on the next call.
            BookIn(auth, clientID);
            WCFValidationResult dispensed = service.InsertDispensing(dose, auth);
            Assert.True(dispensed.Success, string.Join(" | ", dispensed.ValidationMessages));
            // Sending the identical dose again (same medication, date and recurrence) is refused
            // with AlreadyDispensed.
            Assert.Equal(new[] { Labels.AlreadyDispensed }, service.InsertDispensing(dose, auth).ValidationMessages);

            // The history holds the starting 30 from the medication insert and the dose recorded
            // as -2, so a dispense is stored as a negative pill count; sorting puts -2 first.
            Assert.Equal(new short?[] { -2, 30 }, service.GetMedicationDispensingHistory(medicationID, auth).Select(d => d.NumberOfPills).OrderBy(n => n));
            // Only entries of dispensing type 9 are picked from this history, and exactly one must
            // match.
            Dispensing history = Assert.Single(service.GetListDispensingHistory(1, 1, clientID, auth), d => d.DispensingTypeID == 9);
            Assert.Equal("Dispensed", history.DispensingTypeName);
            Assert.Equal("Administrator, HIFIS", history.OnBehalfOfPersonFullName);
            // The on-shift list for organization 1 holds the client in the bed BookIn made, whose
            // name is the prefix followed by index 1.
            MedicationDispensingClientInfo onShift = Assert.Single(service.GetListDispensingClient(1, auth, clientID));
            Assert.Equal("J29 Bed 1", onShift.BedName);
            // Recurrence 3 of the single medication must show as taken today with the 2 pills just
            // dispensed.
            MedicationRecurrence morning = Assert.Single(Assert.Single(onShift.MedicationList).Recurrences, r => r.Recurrance == 3);
            Assert.True(morning.WasTakenToday);
            Assert.Equal((short)2, morning.NumberOfPillsTakenToday);
            // the evening dose without a pill count
            Assert.True(service.InsertDispensing(new Dispensing { MedicationID = medicationID, DispensingDate = DateTime.Today, OnBehalfOfPersonID = 2,
                RecurrenceTypeID = 5, DispensingTypeID = 9 }, auth).Success);
            // The evening dose had no NumberOfPills, yet recurrence 5 still counts as taken today.
            onShift = Assert.Single(service.GetListDispensingClient(1, auth, clientID));
            Assert.True(Assert.Single(Assert.Single(onShift.MedicationList).Recurrences, r => r.Recurrance == 5).WasTakenToday);

            // The first dispense's ObjectID is its key; removing that dispense brings the count
            // back to 30, which reverses the -2.
            Assert.True(service.RemoveDispensing(Convert.ToInt32(dispensed.ObjectID), auth).Success);
            Assert.Equal((short)30, service.GetMedication(medicationID, auth).PillCount);
        }

        /// <summary>30 pills of Metformin, morning and evening, from a pharmacy (PlaceService) by a doctor (PeopleService).</summary>
        private int InsertMedication(Authentication auth, int clientID, int? healthIssueID)
        {
            // The place service is built by reflection, and the new pharmacy's ID is read from the
            // insert's ObjectID.
            var places = (IPlaceService)Activator.CreateInstance(Type.GetType("HIFIS.DOMAIN.BusinessServices.PlaceService, HIFIS.DOMAIN", true), true);
            int pharmacyID = Convert.ToInt32(places.InsertPlace(new Place { Name = "J29 Pharmacy", PlaceTypeID = 3, ActiveYN = "Y",
                Address = new Address { AddressLn1 = "3 J29 Street", CountryID = 2, MetaDataSearch = "3 j29 street" } }, auth).ObjectID);
            // The prescriber is a new person with role 6 in RolesID, and is expected to list as
            // last name, first name.
            int doctorID = Convert.ToInt32(new PeopleService().InsertVitals(new PeopleVitals { FirstName = "Drew", LastName = "J29doctor",
                GenderTypeID = 1, ActiveYN = "Y", RolesID = new List<short> { 6 } }, auth).ObjectID);

            // DateStart is ten days before today, so a dispense dated today falls after the start;
            // recurrences 3 and 5 are the two doses the dispensing test uses, and PillCount 30 is
            // the stock the -2 dose draws on.
            WCFValidationResult inserted = service.InsertMedication(new Medication { ClientID = clientID, MedicationName = "Metformin", PrescriberID = doctorID,
                PharmacyID = pharmacyID, DateStart = DateTime.Today.AddDays(-10), Dosage = 500, MaxNoOfPillsPerDay = 4, HealthIssueID = healthIssueID,
                Recurrence = new List<short> { 3, 5 }, PillCount = 30, OnBehalfOfPersonID = 2, EditableYN = true, ShareYN = true }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            // The new medication's ID comes back as ObjectID and is converted to int for the
            // callers.
            return Convert.ToInt32(inserted.ObjectID);
        }

        /// <summary>A room and bed of its own in organization 1 (OrganizationService), the client booked into it (AdmissionsService).</summary>
        private static void BookIn(Authentication auth, int clientID)
        {
            // AddRoom creates NumberOfRoomsToAdd rooms named from the prefix plus StartIndex,
            // which is why the room is then looked up as J29 Room 1.
            Assert.True(new OrganizationService().AddRoom(new RoomTombstone { ShelterID = 1, Name = "J29 Room ", ActiveYN = "Y", NumberOfRoomsToAdd = 1, StartIndex = 1 }, auth).Success);
            // Single requires exactly one room with this name in organization 1 and throws
            // otherwise.
            int roomID = new OrganizationService().GetRoomsForOrg(1, auth).Single(r => r.Name == "J29 Room 1").ID;
            Assert.True(new OrganizationService().AddBed(new BedTombstone { RoomID = roomID, Name = "J29 Bed ", BedTypeID = 1, BedStatusTypeID = 1,
                ActiveYN = "Y", OverflowYN = "N", MobileYN = "N", NumberOfBedsToAdd = 1, StartIndex = 1 }, auth).Success);
            // The room is new, so its bed list is expected to hold only the bed just added.
            int bedID = new OrganizationService().GetBedsList(roomID, 0, 10, auth).BedTombstones.Single().ID;

            // The stay starts two hours ago, so it is already under way when today's dose is
            // inserted; ClientFamilyIDs is given as an empty list.
            WCFValidationResult booked = new AdmissionsService().Insert(new List<Stay> { new Stay { PrimaryClientID = clientID, OrganizationID = 1,
                ServiceTypeID = 1, RoomID = roomID, BedID = bedID, DateStart = DateTime.Now.AddHours(-2), ClientFamilyIDs = new List<int>() } }, auth);
            Assert.True(booked.Success, string.Join(" | ", booked.ValidationMessages));
        }
    }
}
