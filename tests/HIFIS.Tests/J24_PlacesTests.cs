/*
 * Exercises the place service end to end through its interface, building a new service object by
 * reflection on every access. PlaceInRegion is the shared helper that the turnaway, admission and
 * reservation tests call for a referral target. It inserts a place, reads it back, sets one geo
 * region on its address, updates it and returns the new place ID. The single test inserts a place
 * with services, a contact person and an address, checks the read-back, then edits it and adds a
 * second place. It then checks the list, paged, search, type, referral and pin queries, deletes
 * the first place and confirms that it is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J24: places (PlaceService).</summary>
    public class J24_PlacesTests
    {
        /// <summary>The service as the host makes it for each call (the class is internal: the host finds it by name).</summary>
        private IPlaceService service =>
            (IPlaceService)Activator.CreateInstance(Type.GetType("HIFIS.DOMAIN.BusinessServices.PlaceService, HIFIS.DOMAIN", true), true);

        /// <summary>A new place whose address lies in the seeded geo region (regions are kept on update).</summary>
        internal static int PlaceInRegion(Authentication auth, string name, short geoRegionID)
        {
            // An instance is made only so this static helper can reach the instance-level service
            // property; each access still builds a new service.
            var places = new J24_PlacesTests();
            // The name is built into the address line and its lowercase search text, so "J42
            // Hostel" gives "1 J42 Hostel Road" and "1 j42 hostel road".
            int placeID = Convert.ToInt32(places.service.InsertPlace(new Place { Name = name, PlaceTypeID = 1, ActiveYN = "Y", ReferrerCategTypeID = 1, ReferableFromYN = "Y",
                ReferableToYN = "Y", Address = new Address { AddressLn1 = "1 " + name + " Road", CountryID = 1, MetaDataSearch = "1 " + name.ToLower() + " road" } }, auth).ObjectID);
            // The place is read back first so the update sends every stored field, with only the
            // region list changed.
            Place place = places.service.SelectPlace(placeID, auth);
            // This replaces any regions on the address with the single given one. Callers then
            // expect referrals to this place to report that region, 2 in the turnaway test and 3
            // in the admission test.
            place.Address.GeoRegionIDs = new List<short> { geoRegionID };
            // A failed update stops the calling test here, before its own assertions run.
            Assert.True(places.service.UpdatePlace(place, auth).Success);
            return placeID;
        }

        [Fact]
        public void PlaceWithAddressServicesAndContactsIsKept()
        {
            Authentication auth = TestSession.SignIn();
            // A person is inserted first so its ID can be given as the place's contact and
            // compared after the read-back.
            int pharmacistID = Convert.ToInt32(new PeopleService().InsertVitals(new PeopleVitals { FirstName = "Pat", LastName = "J24pharmacist",
                GenderTypeID = 1, ActiveYN = "Y", RolesID = new List<short> { 7 } }, auth).ObjectID);

            short health = 1;  // seeded referrer category: Health

            // ReferableFrom "Y" with ReferableTo "N" sets up the later checks: the place must
            // appear in the referral-from list but not in the referral-to list.
            WCFValidationResult inserted = service.InsertPlace(new Place { Name = "J24 Pharmacy", PlaceTypeID = 3, ActiveYN = "Y", ReferrerCategTypeID = health, ReferableFromYN = "Y",
                ReferableToYN = "N", Comments = "Open late", Services = new List<short> { 2, 5 }, ContactPersonIDs = new List<int> { pharmacistID },
                Address = new Address { AddressLn1 = "5 J24 Avenue", CountryID = 1, PostalCode = "K1N 5T5", MetaDataSearch = "5 j24 avenue" } }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            int placeID = Convert.ToInt32(inserted.ObjectID);

            Place place = service.SelectPlace(placeID, auth);
            Assert.Equal("J24 Pharmacy", place.Name);
            // Only the type ID was sent, so the name comes from the lookup: type 3 must read back
            // as "Pharmacy".
            Assert.Equal("Pharmacy", place.PlaceTypeName);
            Assert.Equal("5 J24 Avenue", place.Address.AddressLn1);
            // Services are sorted before comparing because their read order is not asserted.
            Assert.Equal(new short[] { 2, 5 }, place.Services.OrderBy(s => s));
            Assert.Equal(new[] { pharmacistID }, place.ContactPersonIDs);

            place.Name = "J24 Drugstore";
            // Narrowing the services from {2, 5} to {5} checks that an update removes a service
            // and does not only add.
            place.Services = new List<short> { 5 };
            place.Address.Unit = "B";
            // The search text changes together with the unit, so it still matches the address.
            place.Address.MetaDataSearch = "b 5 j24 avenue";
            Assert.True(service.UpdatePlace(place, auth).Success);
            place = service.SelectPlace(placeID, auth);
            Assert.Equal("J24 Drugstore", place.Name);
            Assert.Equal(new short[] { 5 }, place.Services);
            Assert.Equal("B", place.Address.Unit);

            // The second place is referable to but not from, and has type 1. The type-filtered
            // search below relies on that type.
            Assert.True(service.InsertPlace(new Place { Name = "J24 School", PlaceTypeID = 1, ActiveYN = "Y", ReferrerCategTypeID = health, ReferableFromYN = "N", ReferableToYN = "Y",
                Address = new Address { AddressLn1 = "9 J24 Avenue", CountryID = 1, MetaDataSearch = "9 j24 avenue" } }, auth).Success);
            // Keeping only the "J24" names leaves out other tests' places, and sorting makes the
            // comparison independent of list order.
            Assert.Equal(new[] { "J24 Drugstore", "J24 School" }, service.GetList(false, auth).Select(p => p.Name).Where(n => n.StartsWith("J24")).OrderBy(n => n));
            PagedList<Place> page = service.GetPagedList(new PlacesFilter { IsActive = true, PlaceTypes = 3 }, new Pagination { Page = 0, Take = 10 }, auth);
            // The unit comes before the street, joined by " - ": unit "B" with "5 J24 Avenue"
            // gives "B - 5 J24 Avenue".
            Assert.Contains(page.List, p => p.PlaceID == placeID && p.AddressString.StartsWith("B - 5 J24 Avenue"));
            Assert.Contains(service.GetPagedList(new PlacesFilter { AddressSearch = "j24 avenue" }, new Pagination { Page = 0, Take = 10 }, auth).List, p => p.PlaceID == placeID);
            // "j24 drug" matches only the renamed place, which shows that the search uses the
            // updated name.
            Assert.Equal(new[] { "J24 Drugstore" }, service.GetSearchList("j24 drug", 10, auth).SelectedPlaces.Select(p => p.PlaceName));
            // The extra "1" narrows "j24" to the school, the only place in this test inserted with
            // type 1.
            Assert.Equal(new[] { "J24 School" }, service.GetSearchList("j24", 10, auth, "1").SelectedPlaces.Select(p => p.PlaceName));
            Assert.Contains(service.GetListByPlaceType(auth, 3), i => Convert.ToInt32(i.Value) == placeID);
            Assert.Contains(3, service.GetUsedPlacesTypes(auth));
            // The label joins the referrer category name and the place name: category 1 reads as
            // "Health", giving "Health - J24 Drugstore".
            Assert.Contains(service.GetReferalFromList(new PlacesFilter(), auth), i => Convert.ToInt32(i.Value) == placeID && i.Label == "Health - J24 Drugstore");
            Assert.DoesNotContain(service.GetReferalToList(new PlacesFilter(), auth), i => Convert.ToInt32(i.Value) == placeID);
            Assert.Equal("5 J24 Avenue", service.GetPinInfo(placeID, auth).Address.AddressLn1);

            // After the delete the place must also be missing from GetList(true).
            Assert.True(service.DeletePlace(placeID, auth).Success);
            Assert.DoesNotContain(service.GetList(true, auth), p => p.PlaceID == placeID);
        }
    }
}
