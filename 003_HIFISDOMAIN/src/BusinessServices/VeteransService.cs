/*
 * Exposes a client's military service periods and veteran details as IVeteransService, forwarding
 * every call to VeteransBusinessRules. Each use of the VeteransBusinessRules property constructs a
 * new rules object from the current UnitOfWork, so no rules-object state is shared between calls.
 * Insert and Update both route to the same InsertOrUpdate method. The rules layer decides whether
 * a period is new or existing.
 */
using System;
using System.Collections.Generic;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class VeteransService : BaseService, IVeteransService
    {
        
        /// <summary>
        /// The property has the same name as its type, so member calls below such as
        /// VeteransBusinessRules.Get bind to this property and run against a fresh instance.
        /// </summary>
        private VeteransBusinessRules VeteransBusinessRules {
            get
            {
                return new VeteransBusinessRules(this.UnitOfWork);
            } 
        }

        public List<ArmyServicePeriod> GetList(int clientID, Authentication authentication)
        {
            return VeteransBusinessRules.GetList(clientID, authentication);
        }
        public ArmyServicePeriod Get(int armyServicePeriodID, Authentication authentication)
        {
            return VeteransBusinessRules.Get(armyServicePeriodID, authentication);
        }
        public WCFValidationResult Insert(ArmyServicePeriod wcf, Authentication authentication)
        {
            return VeteransBusinessRules.InsertOrUpdate(wcf, authentication);
        }
        /// <summary>
        /// Same call as Insert, so an update and an insert reach identical code here.
        /// </summary>
        public WCFValidationResult Update(ArmyServicePeriod wcf, Authentication authentication)
        {
           return VeteransBusinessRules.InsertOrUpdate(wcf, authentication);
        }
        public WCFValidationResult Remove(int armyServicePeriodID, Authentication authentication)
        {
            return VeteransBusinessRules.Remove(armyServicePeriodID,authentication);
        }
        public WCFValidationResult UpdateClient(int clientID, byte veteranStateID, Authentication authentication)
        {
            return VeteransBusinessRules.UpdateClient(clientID, veteranStateID, authentication);
        }
        public byte GetArmedForces(int clientID, Authentication authentication)
        {
            return VeteransBusinessRules.GetArmedForces(clientID, authentication);
        }
        public String GetConflictID(int clientID, Authentication authentication)
        {
            return VeteransBusinessRules.GetConflictID(clientID, authentication);
        }
        public short? GetVeteranState(int clientID, Authentication authentication)
        {
            return VeteransBusinessRules.GetVeteranState(clientID, authentication);
        }
    }
}
