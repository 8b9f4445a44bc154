/*
 * Converts stored-item records between the entity model and the service contract. ToWCF reads the
 * stored item, its parent service and that service's linked client. The out-parameter ToEF builds
 * a new storage service holding one stored item and one primary client link. The other ToEF copies
 * contract fields onto an existing stored item and its parent service. BaseTableMapper fills the
 * shared base columns on each entity after its own fields are set.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class StorageMapper
    {
        public static StorageItem ToWCF(HIFIS_StoredItems ef, Authentication authentication)
        {
            StorageItem wcf = new StorageItem();
            wcf.StoredItemID = ef.StoredItemID;
            wcf.ServiceID = ef.ServiceID;
            wcf.ItemDescription = ef.ItemDescription;
            wcf.Comments = ef.Comments;
            wcf.ItemLocation = ef.ItemLocation;
            wcf.DateStart = ef.DateStart;
            wcf.DateEnd = ef.DateEnd;
            wcf.OrganizationID = ef.HIFIS_Services.OrganizationID;
            wcf.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations, authentication);
            // First throws InvalidOperationException when no client-service row carries this
            // ServiceID; the client found here supplies the ID that the next two lines filter on,
            // so this line must run before them.
            wcf.ClientID = ef.HIFIS_Services.HIFIS_Client_Services.Where(cs => cs.ServiceID == ef.ServiceID).First().ClientID;
            // Searches the same service's client links by the ClientID just set, so it lands on a
            // row for the client picked above.
            wcf.ClientFirstName = ef.HIFIS_Services.HIFIS_Client_Services.Where(cs => cs.ClientID == wcf.ClientID).FirstOrDefault().HIFIS_Clients.HIFIS_People.FirstName;
            wcf.ClientLastName = ef.HIFIS_Services.HIFIS_Client_Services.Where(cs => cs.ClientID == wcf.ClientID).FirstOrDefault().HIFIS_Clients.HIFIS_People.LastName;
            wcf.StorageOutcomeTypeID = ef.StorageOutcomeTypeID;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
        public static void ToEF(out HIFIS_Services entity, StorageItem contract, int clientID, Authentication authentication)
        {
            entity = new HIFIS_Services();
            entity.OrganizationID = contract.OrganizationID;
            // The service type is fixed to Storage rather than taken from the contract.
            entity.ServiceTypeID = (short)HIFIS.ENUMS.CommonClasses.ServiceTypes.Storage;
            entity.DateStart = contract.DateStart;
            entity.DateEnd = contract.DateEnd;
            HIFIS_StoredItems hifis_stored = new HIFIS_StoredItems();
            hifis_stored.ItemDescription = contract.ItemDescription;
            hifis_stored.Comments = contract.Comments;
            hifis_stored.ItemLocation = contract.ItemLocation;
            hifis_stored.DateStart = contract.DateStart;
            hifis_stored.DateEnd = contract.DateEnd;
            hifis_stored.StorageOutcomeTypeID = contract.StorageOutcomeTypeID;
            entity.HIFIS_StoredItems.Add(hifis_stored);
            HIFIS_Client_Services client_service = new HIFIS_Client_Services();
            client_service.ClientID = clientID;
            // The one client link is marked as the primary client with "Y".
            client_service.PrimaryClientYN = "Y";
            entity.HIFIS_Client_Services.Add(client_service);
            // Base columns go onto both the new service and its stored item, each in its own call.
            BaseTableMapper.ToEF(entity, contract, authentication);
            BaseTableMapper.ToEF(hifis_stored, contract, authentication);
        }
        public static HIFIS_StoredItems ToEF(HIFIS_StoredItems ef, StorageItem wcf, Authentication authentication)
        {
            ef.ItemDescription = wcf.ItemDescription;
            ef.Comments = wcf.Comments;
            ef.ItemLocation = wcf.ItemLocation;
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;
            ef.StorageOutcomeTypeID = wcf.StorageOutcomeTypeID;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            // Dereferences ef.HIFIS_Services, so the stored item must already have its parent
            // service loaded; the contract's dates and organization are copied onto that service
            // too.
            ef.HIFIS_Services.ServiceID = wcf.ServiceID;
            ef.HIFIS_Services.DateStart = wcf.DateStart;
            ef.HIFIS_Services.DateEnd = wcf.DateEnd;
            ef.HIFIS_Services.ServiceTypeID = (short)HIFIS.ENUMS.CommonClasses.ServiceTypes.Storage;
            ef.HIFIS_Services.OrganizationID = wcf.OrganizationID;
            BaseTableMapper.ToEF(ef.HIFIS_Services, wcf, authentication);
            return ef;
        }
    }
}
