/*
 * Declares the WCF contract for a client's Indian status record and the lookups used for its
 * dropdowns: get, insert, update and remove the record, set a client's aboriginal indicator, and
 * fetch status types, band types and home reserve types. Band and reserve lookups are filtered by
 * province ID.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IIndianStatusService
    {

        [OperationContract]
        IndianStatus Get(int clientID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Insert(IndianStatus wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(IndianStatus wcf, Authentication authentication);

        /// <summary>
        /// Remove takes the whole IndianStatus object rather than an ID, unlike the other remove
        /// operations in these contracts.
        /// </summary>
        [OperationContract]
        WCFValidationResult Remove(IndianStatus wcf, Authentication authentication);

        /// <summary>
        /// UpdateClient takes the indicator as a short keyed by clientID rather than as an
        /// IndianStatus object.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdateClient(int clientID, short aboriginalIndicatorID, Authentication authentication);

        // ListItem is used for dropdowns
        [OperationContract]
        List<ListItem> GetListDropdownAboriginalStatusTypes(Authentication authentication);

        // Band Names/dropdown
        [OperationContract]
        List<BandType> GetBandTypes(int ProvinceID, Authentication authentication);

        // Home Reserve Type dropdown
        [OperationContract]
        List<HomeReserveType> GetHomeReserveTypes(int ProvinceID, Authentication authentication);

        /// <summary>
        /// The result is a nullable short, so callers must handle null as well as a value.
        /// </summary>
        [OperationContract]
        short? GetIndianStatusState(int clientID, Authentication authentication);
    }
}
