/*
 * Reads and writes a client's country fields. The get path loads a client and maps it into a new
 * ClientCountry contract. The update path validates the contract and maps it onto the stored
 * client entity. It then updates the entity through the inherited client repository and saves the
 * unit of work.
 */
using HIFIS.ENUMS.CommonClasses;
using System;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using WCF = HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.BusinessRules
{
    class ClientCountryBusinessRules : ClientBusinessRules
    {
        public ClientCountryBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork) { }

        internal ClientCountry Get(int pClientID, Authentication authentication)
        {
            HIFIS_Clients client = GetClient(pClientID);
            ClientCountry wcfClient = ClientMapper.ToWCF(client, new WCF.ClientCountry());
            return wcfClient;

        }

        internal WCFValidationResult Update(WCF.ClientCountry pWCF, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // Nothing is loaded or saved unless validation passes; if it fails, the validation
            // details are returned in result.
            if (DataObjectValidator.TryValidate(pWCF, ref result))
            {
                try
                {
                    // Loads the current entity first, so ClientMapper.ToEF applies the contract's
                    // values onto the stored record.
                    HIFIS_Clients efClient = ClientMapper.ToEF(GetClient(pWCF.ClientID), pWCF, authentication);
                    drClients.Update(efClient);
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = ValidationResultCode.Successful;
                    result.ObjectID = efClient.ClientID;
                }
                catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ex)
                {
                    // A conflicting edit saved by someone else is reported through result instead
                    // of being thrown; any other failure is formatted into result below.
                    Classes.Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
                }
                catch (Exception ex)
                {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

    }
}
