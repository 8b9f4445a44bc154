/*
 * Handles address data over a unit of work: fetching one address by ID, inserting and updating
 * from a contract object, removing by ID, listing active geographic regions and running a paged
 * search. The insert and update paths validate the incoming object first, map it to the entity,
 * stage changes in the repositories and commit with one UnitOfWork.SaveChanges call. Exceptions
 * raised while staging or saving are written into the returned validation result instead of being
 * thrown to the caller.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using HIFIS.ENUMS;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class AddressBusinessRules : BaseBusinessRules
    {
        private DataRepository<HIFIS_Addresses> drAddresses;
        private DataRepository<HIFIS_AddressMappingInfo> drAddressesMapping;
        private DataRepository<HIFIS_GeoRegionTypes> drGeoRegionTypes;



        /// <summary>
        /// All three repositories are built on the same unit of work, so one SaveChanges call
        /// commits whatever was staged through any of them.
        /// </summary>
        internal AddressBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drAddresses = new DataRepository<HIFIS_Addresses>(unitOfWork);
            drAddressesMapping = new DataRepository<HIFIS_AddressMappingInfo>(unitOfWork);
            drGeoRegionTypes = new DataRepository<HIFIS_GeoRegionTypes>(unitOfWork);
        }

        internal Address SelectAddress(int addressID, Authentication authentication)
        {
            var query = drAddresses.GetByID(addressID);
            return query.ToWCF(authentication);
        }

        internal WCFValidationResult InsertAddress(Address wcf, string BingMapKey, Authentication authentication)
        {
            string fullAddress = (wcf.AddressLn1 == null ? null : wcf.AddressLn1 + " ");
            fullAddress += (wcf.AddressLn2 == null ? null : wcf.AddressLn2 + " ");
            fullAddress += (wcf.CountryID == 1 ? (wcf.City == null ? null : wcf.City + " ") : (wcf.InternationalCityName == null ? null : wcf.InternationalCityName + " "));
            fullAddress += (wcf.CountryID == 1 ? (wcf.Province == null ? null : wcf.Province + " ") : (wcf.InternationalProvinceName == null ? null : wcf.InternationalProvinceName + " "));
            fullAddress += (wcf.Country == null ? null : wcf.Country + " ");
            fullAddress += (wcf.CountryID == 1 ? (wcf.PostalCode == null ? null : wcf.PostalCode + " ") : (wcf.InternationalPostalCode == null ? null : wcf.InternationalPostalCode + " "));

            WCFValidationResult result = new WCFValidationResult(false);
            // Nothing is mapped or saved unless validation passes; otherwise the result filled in
            // by the validator is returned as is.
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_Addresses ef = wcf.ToEF(authentication);
                try
                {
                    drAddresses.Add(ef);
                    UnitOfWork.SaveChanges();
                    // ObjectID is read only after the save, so it reflects the stored row.
                    result.ObjectID = ef.AddressID;
                }
                catch (Exception ex)
                {
                    // Failures from the add or the save are reported through the result and not
                    // rethrown.
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        internal WCFValidationResult UpdateAddress(Address wcf, string BingMapKey, Authentication authentication)
        {
            string fullAddress = (wcf.AddressLn1 == null ? null : wcf.AddressLn1 + " ");
            fullAddress += (wcf.AddressLn2 == null ? null : wcf.AddressLn2 + " ");
            fullAddress += (wcf.CountryID == 1 ? (wcf.City == null ? null : wcf.City + " ") : (wcf.InternationalCityName == null ? null : wcf.InternationalCityName + " "));
            fullAddress += (wcf.CountryID == 1 ? (wcf.Province == null ? null : wcf.Province + " ") : (wcf.InternationalProvinceName == null ? null : wcf.InternationalProvinceName + " "));
            fullAddress += (wcf.Country == null ? null : wcf.Country + " ");
            fullAddress += (wcf.CountryID == 1 ? (wcf.PostalCode == null ? null : wcf.PostalCode + " ") : (wcf.InternationalPostalCode == null ? null : wcf.InternationalPostalCode + " "));

            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_Addresses ef = wcf.ToEF(authentication);
                wcf.ToEF(ref ef, authentication);
                try
                {
                    // Any mapping info attached to the entity is added as its own row before the
                    // address update, and both are committed by the same SaveChanges.
                    if (ef.HIFIS_AddressMappingInfo != null)
                    {
                        drAddressesMapping.Add(ef.HIFIS_AddressMappingInfo);
                    }
                    drAddresses.Update(ef);
                    UnitOfWork.SaveChanges();
                }               
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        public List<ListItem> GetGeoRegionList(Authentication authentication)
        {           
            // Only regions with ActiveYN equal to "Y" are fetched; ToList runs the query before
            // the sort, so ordering by NameE happens in memory.
            var list = drGeoRegionTypes.Get(f => f.ActiveYN.Equals("Y"), null, null).ToList().OrderBy(f => f.NameE);
            List<ListItem> result = new List<ListItem>();
            result.AddRange(list.Select(ef => ef.ToWCF(authentication)));
            return result;
        }
        /// <summary>
        /// Deletes by ID and commits at once; any exception from the removal or the save is
        /// reported through the result.
        /// </summary>
        internal WCFValidationResult RemoveAddress(int addressID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            HIFIS_Addresses ef = drAddresses.GetByID(addressID);
            try
            {
                drAddresses.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        internal AddressesPagedList GetPList(Authentication authentication, string pSearchString = "", int pMaximumRows = 0, int pBeginRowIndex = 0)
        {
            AddressesPagedList result = new AddressesPagedList();
            List<Address> addressList = new List<Address>();
            // A null search becomes empty and the term is lower-cased to match the lower-cased
            // columns, so an empty term matches every row with a non-null Building or AddressLn1.
            pSearchString = pSearchString != null ? pSearchString.ToString().ToLower() : "";
            var query = drAddresses.Get(f =>  (f.Building != null && f.Building.ToLower().Contains(pSearchString)) || (f.AddressLn1 != null && f.AddressLn1.ToLower().Contains(pSearchString)), null, null);

            List<HIFIS_Addresses> selectedAddresses = new List<HIFIS_Addresses>();
            // Rows sharing AddressLn1 and CityID collapse to the first of each group, then are
            // ordered by AddressID and paged, with pBeginRowIndex used as a page number: 2 with 10
            // rows per page skips 20 and takes 10, and the default pMaximumRows of 0 takes no
            // rows.
            selectedAddresses = query.GroupBy(a => new Address { AddressLn1 = a.AddressLn1, CityID = a.CityID }, (k, n) => n.FirstOrDefault())
                .Select(a => a).OrderBy(a => a.AddressID).Skip(pBeginRowIndex * pMaximumRows).Take(pMaximumRows).ToList();


            // Each entity on the page is converted to its contract form only after the page has
            // been loaded.
            foreach (var f in selectedAddresses)
            {
                var wcfs = f.ToWCF(authentication);
                addressList.Add(wcfs);
            }
            result.SelectedAddresses = addressList;
            return result;
        }
    }
}
