/*
 * Serves client education levels by forwarding each call to an EducationBusinessRules object built
 * from UnitOfWork. Reads return a single record, a per-client list or school ListItems, exactly as
 * the rules produce them. Insert and Update both call InsertOrUpdateEducationLevel, so the rules
 * choose between adding a record and changing one.
 */
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// implementation of service contract assumes that requesting method used a WCF contract
    /// which had a functioning WCF Service endpoint.
    /// </summary>
    public class EducationService : BaseService, IEducationService
    {
        /// <summary>
        /// Creates a new rules instance on every access, so each call below works with its own
        /// object.
        /// </summary>
        private EducationBusinessRules EducationBusinessRules
        {
            get
            {
                return new EducationBusinessRules(this.UnitOfWork);
            }
        }

        public ClientEducationLevel Get(int educationLevelID, Authentication authentication)
        {
            return EducationBusinessRules.Get(educationLevelID, authentication);
        }

        public List<ClientEducationLevel> GetList(int clientID, Authentication authentication)
        {
            return EducationBusinessRules.GetList(clientID, authentication);
        }

        /// <summary>
        /// Has the same target as Update, and the service does not tell the rules which operation
        /// the caller asked for.
        /// </summary>
        public WCFValidationResult Insert(ClientEducationLevel wcf, Authentication authentication)
        {
            return EducationBusinessRules.InsertOrUpdateEducationLevel(wcf, authentication);
        }

        public WCFValidationResult Update(ClientEducationLevel wcf, Authentication authentication)
        {
            return EducationBusinessRules.InsertOrUpdateEducationLevel(wcf, authentication);
        }

        public WCFValidationResult Remove(int educationLevelID, Authentication authentication)
        {
            return EducationBusinessRules.Remove(educationLevelID, authentication);
        }

        public List<ListItem> GetListDropdownSchool(Authentication authentication)
        {
            return EducationBusinessRules.GetListDropdownSchool(authentication);
        }
    }
}
