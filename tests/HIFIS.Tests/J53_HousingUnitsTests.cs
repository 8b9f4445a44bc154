/*
 * Covers housing units and the records attached to them. The first test adds a house type to
 * lookup table 11, a landlord person and two units, then checks reads, rent filters, paging,
 * landlord counts, photos, maintenance, subsidies on a client's housing and deleting a unit. The
 * second test checks that a client's house in the placement inventory, which has no status, and a
 * unit with no address both still appear in lists. HouseType, NewUnit and Program are internal
 * static so the placement and retention tests reuse them for their own setup. Every call uses a
 * new HousingUnitService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J53: housing units, photos, landlords, subsidies, maintenance (HousingUnitService).</summary>
    public class J53_HousingUnitsTests
    {
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static HousingUnitService Service => new HousingUnitService();
        /// <summary>
        /// One sign-in per test, because xUnit makes a new instance of the class for each test.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// A failed result fails the assertion, and all of its validation messages are shown.
        /// </summary>
        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        /// <summary>A house type clients can be placed in, added to the lookup tables (table 11) by the administrator, for organization 1.</summary>
        internal static short HouseType(Authentication auth, string name)
        {
            // The value is inserted, then the whole table is read back to find its ID, because
            // only the insert's success is checked.
            var lookups = new GenericTableLookupService();
            Ok(lookups.InsertLookupTableValue(11, new GenericTableLookUp { NameE = name, NameF = name, placeableYN = "Y" }, true, auth));
            // Single() needs the English name to match exactly one value, so each caller passes
            // its own name.
            return lookups.GetLookupTable(11, true, auth).Lookups.Single(l => l.NameE == name).ID;
        }

        /// <summary>
        /// Every unit has two bedrooms and occupancy status 1, is active and is in the placement
        /// inventory. landlordID may be null, as the placement tests pass. The street is used as
        /// both the first address line and MetaDataSearch.
        /// </summary>
        internal static HousingUnit NewUnit(short houseType, short status, int? landlordID, string street, decimal rent) => new HousingUnit
        {
            OrgID = 1, HousingTypeID = houseType, NoOfBedrooms = 2, Rent = rent, IsInPlacementInventory = true, IsActive = true,
            LandlordPersonID = landlordID, Landlord = null, OccupancyStatus = 1, // an existing landlord: no new person to add
            CurrentStatus = new HousingUnitStatus { HousingStatusTypeID = status, StatusDate = DateTime.Today },
            Address = new Address { AddressLn1 = street, CountryID = 1, PostalCode = "K1A 0B1", MetaDataSearch = street }
        };

        [Fact]
        public void UnitsPhotosLandlordsMaintenanceAndSubsidiesAreKept()
        {
            short apartment = HouseType(auth, "J53 Apartment");
            short ready = 2, repaired = 3, plumbing = 1;  // seeded: Ready, Under Repair, Plumbing

            // This person becomes the landlord of both units; the ID is read with Convert.ToInt32
            // rather than an unboxing cast.
            WCFValidationResult person = new PeopleService().InsertVitals(new PeopleVitals { FirstName = "Lana", LastName = "Hartwell", GenderTypeID = 2,
                ActiveYN = "Y", RolesID = new List<short> { 3 }, MetaDataSearch = "Lana Hartwell" }, auth);
            Ok(person);
            int landlordID = Convert.ToInt32(person.ObjectID);

            // Units: Canadian addresses are geocoded; the geolocation site can't be reached, so they are kept without coordinates.
            WCFValidationResult first = Service.Insert(NewUnit(apartment, ready, landlordID, "1 J53 Street", 900m), auth);
            Ok(first);
            int houseID = (int)first.ObjectID;
            // A second unit for the same landlord at 1200 gives the filters below two units to
            // tell apart.
            Ok(Service.Insert(NewUnit(apartment, ready, landlordID, "2 J53 Street", 1200m), auth));

            HousingUnit unit = Service.Get(houseID, auth);
            Assert.Equal("1 J53 Street", unit.Address.AddressLn1);
            // A null Latitude shows the unit was kept without coordinates.
            Assert.Null(unit.Address.Latitude);
            Assert.Equal("Ready", unit.CurrentStatus.HousingStatusName);
            Assert.Equal("Hartwell", unit.Landlord.LastName);
            var filter = new HousingUnitFilter { LandlordID = landlordID };
            // Filtering by landlord must return both units; rents are sorted so the check does not
            // depend on list order.
            Assert.Equal(new[] { 900m, 1200m }, Service.GetList(auth, filter).Select(u => u.Rent.Value).OrderBy(r => r));
            // With MaxRent 1000, only the 900 unit passes, so just houseID is returned.
            Assert.Equal(new[] { houseID }, Service.GetList(auth, new HousingUnitFilter { LandlordID = landlordID, MaxRent = 1000m }).Select(u => u.HouseID));
            PagedList<HousingUnit> page = Service.GetPagedList(auth, filter, new Pagination { Page = 0, Take = 10 });
            Assert.Equal(2, page.FilteredCount);
            // The new house type is now in use by units, so it must appear among the used types.
            Assert.Contains(apartment, Service.GetUsedHousingTypes(auth));
            Assert.Equal(900m, Service.GetPinInfo(houseID, auth).Rent);

            unit.Rent = 950m;
            unit.CurrentStatus = new HousingUnitStatus { HousingStatusTypeID = repaired, StatusDate = DateTime.Today.AddDays(1) };
            Ok(Service.Update(unit, auth));
            unit = Service.Get(houseID, auth);
            Assert.Equal(950m, unit.Rent);
            Assert.Equal("Under Repair", unit.CurrentStatus.HousingStatusName);

            // Landlords
            Landlord landlord = Service.GetLandlord(landlordID, auth);
            // Both units name this landlord, so the count is 2.
            Assert.Equal(2, landlord.HousingUnitCount);
            Assert.Contains(Service.GetLandlordsList(auth), l => l.PersonID == landlordID);
            // No filter and a page of 100: the landlord must be within that first page.
            Assert.Contains(Service.GetLandlordPagedList(auth, null, new Pagination { Page = 0, Take = 100 }).List, l => l.PersonID == landlordID);

            // Photos
            Ok(Service.InsertPhoto(new HousingPhoto { HouseID = houseID, PhotoDate = DateTime.Today, FileName = "front.png", MimeType = "image/png",
                PhotoImage = new byte[] { 1, 2, 3 }, Comments = "Front" }, auth));
            // The photo's ID is a long, and it is found through the unit's Photos list because the
            // insert result is not kept.
            long photoID = Service.Get(houseID, auth).Photos.Single().HousePhotoID;
            // The stored bytes must come back unchanged.
            Assert.Equal(new byte[] { 1, 2, 3 }, Service.GetPhoto(photoID, auth).PhotoImage);
            Ok(Service.RemovePhoto(photoID, auth));
            Assert.Empty(Service.Get(houseID, auth).Photos);

            // Maintenance
            WCFValidationResult work = Service.InsertMaintenance(new HousingMaintenance { HouseID = houseID, MaintenanceTypeID = plumbing,
                Description = "Leaking tap", ScheduledStartDate = DateTime.Today, ScheduledCost = 150m, PersonID = landlordID }, auth);
            Ok(work);
            int maintenanceID = (int)work.ObjectID;
            HousingMaintenance maintenance = Service.GetMaintenance(maintenanceID, auth);
            Assert.Equal("Plumbing", maintenance.MaintenanceType);
            // The contractor is the landlord person, and the name is formatted as "last, first".
            Assert.Equal("Hartwell, Lana", maintenance.ContractorName);
            Assert.Contains(Service.GetMaintenanceList(auth, null), u => u.HouseID == houseID);
            maintenance.CompletedYN = true;
            maintenance.ActualCost = 175m;
            Ok(Service.UpdateMaintenance(maintenance, auth));
            Assert.Equal(175m, Service.GetMaintenance(maintenanceID, auth).ActualCost);
            Assert.DoesNotContain(Service.GetMaintenanceList(auth, null), u => u.HouseID == houseID);
            Ok(Service.RemoveMaintenance(maintenanceID, auth));
            Assert.Empty(Service.Get(houseID, auth).MaintenanceWorks);

            // Subsidies, on a client's housing
            int clientID = TestClients.Create(auth, "Sam", "J53Subsidy");
            // Adding housing history with new house details creates the client's house row, which
            // the subsidy is attached to.
            Ok(new ClientService().InsertHousingHistory(new ClientHousingHistory { ClientID = clientID, DateStart = DateTime.Today.AddMonths(-1),
                HouseDetails = new HousingUnit { HousingTypeID = apartment, LandlordPersonID = landlordID, Address = new Address { AddressLn1 = "3 J53 Street", CountryID = 1 } } }, auth));
            // The client house ID is read straight from the entity model; Single() assumes the new
            // client has exactly one house.
            int clientHouseID = new HIFISEntities().HIFIS_Clients_Houses.Single(h => h.ClientID == clientID).ClientHouseID;
            // The subsidy's ProgramID is the ID of the program's attachment to organization 1, as
            // Program returns it.
            int program = Program(auth, "J53 Rent Supplement");

            WCFValidationResult subsidy = Service.InsertSubsidy(new HousingSubsidy { ClientID = clientID, ClientHouseID = clientHouseID, ServiceProviderID = 1,
                ProgramID = program, Amount = 250m, DateStart = DateTime.Today, ReasonForServiceTypeID = 0 }, auth);
            Ok(subsidy);
            int subsidyID = (int)subsidy.ObjectID;
            HousingSubsidy read = Service.GetSubsidy(subsidyID, auth);
            Assert.Equal(250m, read.Amount);
            Assert.Equal(clientID, read.ClientID);
            Assert.Equal("J53 Rent Supplement", read.ProgramName);
            // Each subsidy carries a ServiceID, and looking that ID up must lead back to the same
            // subsidy.
            Assert.Equal(subsidyID, Service.GetSubsidyByServiceID(read.ServiceID.Value, auth).HousingSubsidyID);
            read.Amount = 300m;
            Ok(Service.UpdateSubsidy(read, auth));
            // The update must replace the amount, leaving a single subsidy of 300 on the client's
            // house.
            Assert.Equal(new[] { 300m }, Service.GetSubsidiesList(clientHouseID, auth).Select(s => s.Amount));
            Ok(Service.RemoveSubsidy(subsidyID, auth));
            Assert.Empty(Service.GetSubsidiesList(clientHouseID, auth));

            // Removing a unit nobody lived in deletes it
            Ok(Service.Remove(houseID, auth));
            // Only the 1200 unit is left under this landlord after the 900 unit is removed.
            Assert.Equal(new[] { 1200m }, Service.GetList(auth, filter).Select(u => u.Rent.Value));
        }

        /// <summary>A client's house put in the placement inventory has no status, and a unit may be entered without an address: both are listed.</summary>
        [Fact]
        public void UnitsWithoutStatusOrAddressAreListed()
        {
            short house = HouseType(auth, "J53 House");
            int clientID = TestClients.Create(auth, "Hal", "J53Housed");
            // This house is put in the placement inventory with no CurrentStatus, unlike units
            // built by NewUnit.
            Ok(new ClientService().InsertHousingHistory(new ClientHousingHistory { ClientID = clientID, DateStart = DateTime.Today.AddMonths(-1),
                HouseDetails = new HousingUnit { HousingTypeID = house, IsInPlacementInventory = true, Address = new Address { AddressLn1 = "4 J53 Street", CountryID = 1 } } }, auth));
            // The street is null, and the whole address is then cleared, so the unit is kept with
            // no address at all.
            HousingUnit noAddress = NewUnit(house, 2, null, null, 700m);
            noAddress.Address = null;
            Ok(Service.Insert(noAddress, auth));

            var filter = new HousingUnitFilter { HouseTypes = new List<short> { house } };
            // The unit with no address is listed with an empty AddressLn1; sorting puts "" before
            // "4 J53 Street".
            Assert.Equal(new[] { "", "4 J53 Street" }, Service.GetList(auth, filter).Select(u => u.Address.AddressLn1).OrderBy(a => a));
            // Paging must return the same two units.
            Assert.Equal(2, Service.GetPagedList(auth, filter, new Pagination { Page = 0, Take = 10 }).List.Count);
        }

        /// <summary>A program given to organization 1 through ProgramService: the ID of its attachment to the organization.</summary>
        internal static int Program(Authentication auth, string name)
        {
            // The program is owned by organization 1 and started a year ago, so it is active
            // today.
            var programs = new ProgramService();
            WCFValidationResult program = programs.Insert(new Program { ProgramTypeID = 1, Name = name, DateStart = DateTime.Today.AddYears(-1), IsActive = true, OwnerOrgID = 1 }, auth);
            Ok(program);
            // Attaching the program to organization 1 creates the record whose ID is returned, not
            // the program's own ID.
            WCFValidationResult attached = programs.InsertServiceProviderProgram(new List<ProgramServiceProvider> { new ProgramServiceProvider {
                ProgramID = (int)program.ObjectID, OrganizationID = 1, DateStart = DateTime.Today.AddYears(-1) } }, auth);
            Ok(attached);
            return (int)attached.ObjectID;
        }
    }
}
