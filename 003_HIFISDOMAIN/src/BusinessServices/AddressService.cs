/*
 * Exposes address operations for the service contract by handing each call to AddressBusinessRules
 * bound to the inherited UnitOfWork. Get, Insert, Update, Remove and GetGeoRegionList pass their
 * arguments straight through and let any exception reach the caller. GetPagedList is the one
 * method that catches failures and sends them to ErrorCollector. No state is kept between calls,
 * and the map key string is forwarded untouched to the rules on insert and update.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.ENUMS;
using HIFIS.VERSION;
using System;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    internal class AddressService : BaseService, IAddressService
    {
        /// <summary>
        /// Builds a new rules object on every access, so each call works against the UnitOfWork the
        /// base holds at that moment and no rules state carries over between calls.
        /// </summary>
        AddressBusinessRules addressBusinessRules
        {
            get { return new AddressBusinessRules(this.UnitOfWork); }
        }


        public Address Get(int addressID, Authentication authentication)
        {
            return addressBusinessRules.SelectAddress(addressID, authentication);
        }

        public WCFValidationResult Insert(Address address, string BingMapKey, Authentication authentication)
        {
            return addressBusinessRules.InsertAddress(address, BingMapKey, authentication);
        }

        public WCFValidationResult Update(Address address, string BingMapKey, Authentication authentication)
        {
            return addressBusinessRules.UpdateAddress(address, BingMapKey, authentication);
        }

        public WCFValidationResult Remove(int addressID, Authentication authentication)
        {
            return addressBusinessRules.RemoveAddress(addressID, authentication);
        }

        public List<ListItem> GetGeoRegionList(Authentication authentication)
        {
            return addressBusinessRules.GetGeoRegionList(authentication);
        }

        public AddressesPagedList GetPagedList(string pSearchString, int pBeginRowIndex, int pMaximumRows, Authentication authentication)
        {
            AddressesPagedList addrList = new AddressesPagedList();
            AddressBusinessRules br = new AddressBusinessRules(UnitOfWork);
            try
            {
                // GetPList takes the page size before the start index, the reverse of this
                // method's parameter order; swapping them here would shift or resize the returned
                // page.
                addrList = br.GetPList(authentication, pSearchString, pMaximumRows, pBeginRowIndex);
            }
            catch (Exception e)
            {
                // If ErrorCollector returns, the empty list built at the start is what the caller
                // receives, so a failed query comes back as a page with no rows instead of an
                // exception.
                ErrorCollector(e, authentication);
            }
            return addrList;
        }
    }
}
