using System;
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Extension methods that convert chores between the entity model and the WCF contract.
    /// </summary>
    public static class ChoresMapper
    {
        /// <summary>
        /// Map the internal entity framework model to the outside WCF model
        /// </summary>
        /// <param name="ef">The EF model</param>
        /// <param name="authentication">The authenticated user's credentials</param>
        /// <returns></returns>
        public static Chore ToWCF(this HIFIS_Chores ef, Authentication authentication)
        {
            var wcf = new Chore();
            wcf.ChoreID = ef.ChoreID;
            wcf.ChoreTypeID = ef.ChoreTypeID;
            wcf.ClientID = ef.ClientID;
            wcf.DateEnd = ef.DateEnd;
            wcf.DateStart = ef.DateStart;
            wcf.Description = ef.Description;
            wcf.MinutesToDate = ef.MinutesToDate;
            // ef.HIFIS_Stays must be loaded and non-null. The organization is read from the stay's
            // service, so HIFIS_Services must be loaded as well.
            wcf.Stay = StaysMapper.ToWCF(ef.HIFIS_Stays, authentication);
            wcf.OrganizationID = ef.HIFIS_Stays.HIFIS_Services.OrganizationID;
            
            // Runs after the chore fields are copied.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Convert the WCF object to an entity framework object
        /// </summary>
        /// <param name="wcf">The WCF object</param>
        /// <param name="authentication">The authenticated user's credentials</param>
        /// <returns></returns>
        public static HIFIS_Chores ToEF(this Chore wcf, Authentication authentication)
        {
            var ef = new HIFIS_Chores();
            ef.ChoreID = wcf.ChoreID;
            ef.ChoreTypeID = wcf.ChoreTypeID;
            ef.ClientID = wcf.ClientID;
            ef.DateEnd = wcf.DateEnd;
            ef.DateStart = wcf.DateStart;
            ef.Description = wcf.Description;
            ef.MinutesToDate = wcf.MinutesToDate;
            // wcf.Stay must not be null. Only the stay key goes back to the entity; the rest of
            // the stay is not mapped.
            ef.StayID = wcf.Stay.StayID;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
