/*
 * Checks AddressService end to end with an address in a new geo region. The region is added
 * through the lookup table service, and an address is inserted in it, read and updated. The
 * address is then found by a paged search next to an international address, and removed. The
 * service is built by reflection because its class cannot be named from here.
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
    /// <summary>J23: addresses and geo regions (AddressService).</summary>
    public class J23_AddressesTests
    {
        /// <summary>The service as the host makes it for each call (the class is internal: the host finds it by name).</summary>
        private IAddressService service =>
            (IAddressService)Activator.CreateInstance(Type.GetType("HIFIS.DOMAIN.BusinessServices.AddressService, HIFIS.DOMAIN", true), true);

        [Fact]
        public void AddressInGeoRegionIsKept()
        {
            Authentication auth = TestSession.SignIn();
            WCFValidationResult region = new GenericTableLookupService().InsertLookupTableValue(205,
                new GenericTableLookUp { NameE = "J23 North", NameF = "J23 Nord", Stratum = 1, ActiveYN = "Y" }, true, auth);
            Assert.True(region.Success, string.Join(" | ", region.ValidationMessages));
            // Assert.Single requires exactly one region with this label, and its Value is turned
            // into the short ID the address takes.
            short regionID = Convert.ToInt16(Assert.Single(service.GetGeoRegionList(auth), r => r.Label == "J23 North").Value);

            WCFValidationResult inserted = service.Insert(new Address { AddressLn1 = "77 J23 Street", Unit = "4", CountryID = 1, PostalCode = "K2P 1A1",
                MetaDataSearch = "77 j23 street", GeoRegionIDs = new List<short> { regionID } }, null, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            int addressID = Convert.ToInt32(inserted.ObjectID);

            Address address = service.Get(addressID, auth);
            Assert.Equal("77 J23 Street", address.AddressLn1);
            Assert.Equal("Canada", address.Country);
            Assert.Equal(new[] { regionID }, address.GeoRegionIDs);

            address.AddressLn2 = "Rear entrance";
            address.Unit = "5";
            Assert.True(service.Update(address, null, auth).Success);
            address = service.Get(addressID, auth);
            Assert.Equal("Rear entrance", address.AddressLn2);
            Assert.Equal("5", address.Unit);

            // An address outside CountryID 1 is given InternationalCityName, which the search
            // lists as City.
            Assert.True(service.Insert(new Address { AddressLn1 = "79 J23 Street", CountryID = 2, InternationalCityName = "Buffalo", MetaDataSearch = "79 j23 street" }, null, auth).Success);
            AddressesPagedList page = service.GetPagedList("J23 street", 0, 10, auth);
            // The search text matches both streets; order is not asserted, so the lines are
            // sorted.
            Assert.Equal(new[] { "77 J23 Street", "79 J23 Street" }, page.SelectedAddresses.Select(a => a.AddressLn1).OrderBy(a => a));
            Assert.Equal("Buffalo", page.SelectedAddresses.Single(a => a.AddressLn1 == "79 J23 Street").City);

            Assert.True(service.Remove(addressID, auth).Success);
            // After removal only the second address matches.
            Assert.Equal(new[] { "79 J23 Street" }, service.GetPagedList("J23 street", 0, 10, auth).SelectedAddresses.Select(a => a.AddressLn1));
        }
    }
}
