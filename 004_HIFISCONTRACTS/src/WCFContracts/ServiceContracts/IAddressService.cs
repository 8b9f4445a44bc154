/*
 * Declares WCF operations to search addresses a page at a time, fetch, add, change and remove one
 * address, and list geographic regions. Every call passes an Authentication.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Web;
using System.ServiceModel.Web;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IAddressService
    {
        /// <summary>
        /// Paging is set by a start row, pBeginRowIndex, and a row cap, pMaximumRows, rather than
        /// by a page number.
        /// </summary>
        [OperationContract]
        AddressesPagedList GetPagedList(
            string pSearchString,
            int pBeginRowIndex,
            int pMaximumRows,
            Authentication authentication);


        [OperationContract]
        Address Get(
            int addressID,
            Authentication authentication);

        /// <summary>
        /// Insert and Update both take a Bing Maps key, which the caller passes on every call.
        /// </summary>
        [OperationContract]
        WCFValidationResult Insert(
            Address addresse,
            string BingMapKey,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(
            Address address,
            string BingMapKey,
            Authentication authentication);
            
        [OperationContract]
        WCFValidationResult Remove(
            int addressID,
            Authentication authentication);

        [OperationContract]
        List<ListItem> GetGeoRegionList(
            Authentication authentication);

    }
}
