/*
 * Manages a client's armed service periods and veteran fields through repositories that share the
 * unit of work passed in. Period writes map the contract onto an entity, replace its attribute
 * rows when updating, and commit with one SaveChanges. UpdateClient changes the client's veteran
 * state and records history by mapping the client to a contract before and after the change and
 * passing both to ClientVitalsBusinessRules.CheckClientChanges. The remaining getters read values
 * straight from the client row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;

namespace HIFIS.DOMAIN.BusinessRules { 
    class VeteransBusinessRules : HIFISServicesBusinessRules { 
        private DataRepository<HIFIS_ArmyServicePeriods> drArmyServicePeriods;
        private DataRepository<HIFIS_Clients> drClients;
        private DataRepository<HIFIS_ArmyServicePeriods_VeternsAttributeTypes> drArmyAttributes;
        protected DataRepository<HIFIS_ClientHistoryChanges> drClientHistory;


        internal VeteransBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork) {
            drArmyServicePeriods = new DataRepository<HIFIS_ArmyServicePeriods>(UnitOfWork);
            drClients = new DataRepository<HIFIS_Clients>(UnitOfWork); ;
            drArmyAttributes = new DataRepository<HIFIS_ArmyServicePeriods_VeternsAttributeTypes>(UnitOfWork); ;
            drClientHistory = new DataRepository<HIFIS_ClientHistoryChanges>(UnitOfWork);
        }

        /// <summary>
        /// Returns null, not an empty list, when the client's VeteranStateID is 2, so callers must
        /// check for null.
        /// </summary>
        internal List<ArmyServicePeriod> GetList(int clientID, Authentication authentication) {
            List<ArmyServicePeriod> data = null;
            if (drClients.GetByID(clientID).VeteranStateID != 2)
            {
                data = drArmyServicePeriods.Get(r => r.ClientID == clientID)
                    .ToList()
                    .Select(r => Mappers.VeteransMapper.ToWCF(r, authentication)).ToList();
            }
                
            return data;
        }

        internal ArmyServicePeriod Get(int armyServicePeriodID, Authentication authentication) {
            return Mappers.VeteransMapper.ToWCF(drArmyServicePeriods.GetByID(armyServicePeriodID), authentication);
        }

        /// <summary>
        /// An ArmyServicePeriodID of 0 inserts a new period; any other value loads that period,
        /// maps the contract onto it and replaces all of its attribute rows. Errors are caught into
        /// the result.
        /// </summary>
        internal WCFValidationResult InsertOrUpdate(ArmyServicePeriod wcf, Authentication authentication) {
            WCFValidationResult result = new WCFValidationResult(false);

            if (Classes.DataObjectValidator.TryValidate(wcf, ref result)) {
                HIFIS_ArmyServicePeriods data = new HIFIS_ArmyServicePeriods();

                try {
                    if (wcf.ArmyServicePeriodID == 0) {
                        data = Mappers.VeteransMapper.ToEF(wcf, authentication);
                        drArmyServicePeriods.Add(data);
                    }
                    else {
                        data = drArmyServicePeriods.GetByID(wcf.ArmyServicePeriodID);
                        data = Mappers.VeteransMapper.ToEF(data, wcf, authentication);
                        drArmyAttributes.RemoveAll(cr => cr.ArmyServicePeriodID == wcf.ArmyServicePeriodID).Add(data.HIFIS_ArmyServicePeriods_VeternsAttributeTypes);
                        drArmyServicePeriods.Update(data);
                    }
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex) {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// The period is loaded before the try, outside the error handling. The keys of its
        /// attribute rows are collected as objects and passed to RemoveAll, then the period is
        /// removed and both deletions are saved together.
        /// </summary>
        internal WCFValidationResult Remove (int armyServicePeriodID, Authentication authentication) {
            var armyServicePeriod = drArmyServicePeriods.GetByID(armyServicePeriodID);
            WCFValidationResult result = new WCFValidationResult(false);
            try {
                drArmyAttributes.RemoveAll(drArmyAttributes.Get(r => r.ArmyServicePeriodID == armyServicePeriodID).Select(n => n.ArmyServiceVeteranAttributesID).ToList().Cast<object>());
                drArmyServicePeriods.Remove(armyServicePeriod);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex) {
                Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        internal WCFValidationResult UpdateClient(int clientID, byte veteranStateID, Authentication authentication)
        {
            var data = drClients.GetByID((int)clientID);
            var originalClient = new WCFValidationResult(false);
            try {
                // The original snapshot must be taken before VeteranStateID is assigned; otherwise
                // both snapshots would match and no history rows would be written.
                var original = Mappers.ClientMapper.ToWCF(authentication, data);
                data.VeteranStateID = (short)veteranStateID;

                drClients.Update(data);

                var updated = Mappers.ClientMapper.ToWCF(authentication, data);

                var clientChangeBusRules = new ClientVitalsBusinessRules(UnitOfWork);

                // Each difference found between the two snapshots becomes one history row, saved
                // along with the client update.
                var clientHistoryEntries = new List<ClientHistoryChange>(clientChangeBusRules.CheckClientChanges(updated,original, authentication));

                foreach(var change in clientHistoryEntries)
                {
                    drClientHistory.Add(Mappers.ClientMapper.ToEF(change, authentication));
                }

                UnitOfWork.SaveChanges();
            }
            catch (Exception ex) {
                Classes.Helper.FormatErrorMessageValidationResults(ref originalClient, ex);
            }
            return originalClient;
        }

        /// <summary>
        /// VeteranStateID 1 returns 1; any other value, including null (read as 0), returns 3.
        /// </summary>
        internal Byte GetArmedForces(int clientID, Authentication authentication)
        {
            var veteranState = (byte)drClients.GetByID(clientID).VeteranStateID.GetValueOrDefault();
            if(veteranState == (byte)1)
            {
                veteranState = 1;
            }
            else
            {
                veteranState = 3;
            }
            return veteranState;
        }

        /// <summary>
        /// Returns the DocumentNo of the client's first identification with IdentificationTypeID 6,
        /// or null when there is none.
        /// </summary>
        internal string GetConflictID(int clientID, Authentication authentication)
        {
            var veteranState = drClients.GetByID(clientID).HIFIS_People.HIFIS_PeopleIdentification.Where(w => w.IdentificationTypeID == 6).FirstOrDefault();
            return veteranState == null ? null : veteranState.DocumentNo;
        }

        internal short? GetVeteranState(int clientID, Authentication authentication)
        {
            return drClients.GetByID(clientID).VeteranStateID;
        }
    }
}
