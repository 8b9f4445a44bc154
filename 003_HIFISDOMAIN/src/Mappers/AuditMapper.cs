using WCFContracts = HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Mapper for Audit
    /// </summary>
    public static class AuditMapper
    {
        /// <summary>
        /// Maps an Audit EF Object to an Audit WCF Object
        /// </summary>
        /// <param name="ef">Audit EF Object</param>
        /// <param name="authentication"></param>
        /// <returns>Audit WCF Object</returns>
        public static WCFContracts.Audit ToWCF(this DATA.EntityDataModel.HIFIS_AuditLog ef, WCFContracts.Authentication authentication)
        {
            // Requires HIFIS_UserProfiles and HIFIS_AuditMessages to be loaded. Names are
            // formatted "Last, First".
            WCFContracts.Audit wcf = new WCFContracts.Audit();
            wcf.AuditLogID = ef.AuditLogID;
            wcf.UserID = ef.UserID;
            wcf.UserName = ef.HIFIS_UserProfiles.UserLastName + ", " + ef.HIFIS_UserProfiles.UserFirstName;
            wcf.ClientID = ef.ClientID;
            // ClientName is null when no client row exists. When one exists, its person row must
            // be loaded.
            wcf.ClientName = ef.HIFIS_Clients == null ? null : ef.HIFIS_Clients.HIFIS_People.LastName + ", " + ef.HIFIS_Clients.HIFIS_People.FirstName;
            wcf.OrgID = ef.OrgID;
            wcf.OrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);
            wcf.PersonID = ef.PersonID;
            wcf.PersonName = ef.HIFIS_People == null ? null : ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName;
            wcf.IPAddress = ef.IPAddress;
            wcf.URL = ef.URL;
            wcf.Controller = ef.Controller;
            wcf.Action = ef.Action;
            wcf.AuditMessageID = ef.AuditMessageID;
            // Only the exact culture "en-CA" gets the English message. Every other culture,
            // including other English ones, gets the French text.
            if (HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
            {
                wcf.Message = ef.HIFIS_AuditMessages.MessageE;
            }
            else
            {
                wcf.Message = ef.HIFIS_AuditMessages.MessageF;
            }
            wcf.ModuleTypeID = ef.ModuleType;
            wcf.Timestamp = ef.Timestamp;
            // Accepts "Y" or "y" as success. Null or anything else is false.
            wcf.SuccessYN = ef.SuccessYN != null && (ef.SuccessYN == "Y" || ef.SuccessYN == "y");
            return wcf;
        }

        /// <summary>
        /// Maps an Audit WCF Object to an Audit EF Object
        /// Note: The Message property of the Audit WCF will not be mapped to Audit EF as it is not stored in the DB
        /// </summary>
        /// <param name="wcf">Audit WCF Object</param>
        /// <returns>Audit EF Object</returns>
        public static DATA.EntityDataModel.HIFIS_AuditLog ToEF(this WCFContracts.Audit wcf)
        {
            // AuditLogID is not set, so a new row is produced every time.
            DATA.EntityDataModel.HIFIS_AuditLog ef = new DATA.EntityDataModel.HIFIS_AuditLog();
            ef.UserID = wcf.UserID;
            ef.ClientID = wcf.ClientID;
            ef.OrgID = wcf.OrgID;
            ef.PersonID = wcf.PersonID;
            ef.IPAddress = wcf.IPAddress;
            ef.URL = wcf.URL;
            ef.Controller = wcf.Controller;
            ef.Action = wcf.Action;
            ef.AuditMessageID = wcf.AuditMessageID;
            ef.ModuleType = wcf.ModuleTypeID;
            ef.Timestamp = wcf.Timestamp;
            // Anything other than true is stored as "N".
            ef.SuccessYN = wcf.SuccessYN == true ? "Y" : "N";
            // SearchValue is written to the entity only. ToWCF does not read it back.
            ef.SearchValue = wcf.SearchValue;
            return ef;
        }
    }
}
