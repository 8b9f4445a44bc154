using System.Linq;
using WCFContracts = HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Mapper for Coordinated Access
    /// </summary>
    class CoordinatedAccessMapper
    {
        /// <summary>
        /// Maps an IQueryable of Coordinated Access EF Objects to a Paged List of Coordinated Access WCF Objects
        /// </summary>
        /// <param name="ef">IQueryable of Coordinated Access EF Objects</param>
        /// <param name="wcf">Paged List of Coordinated Access WCF Objects</param>
        /// <param name="authentication"></param> 
        /// <returns>Paged List of Coordinated Access WCF Objects</returns>
        public static WCFContracts.PagedList<WCFContracts.CoordinatedAccess> ToWCF(IQueryable<DATA.EntityDataModel.vw_CoordinatedAccess> ef, WCFContracts.PagedList<WCFContracts.CoordinatedAccess> wcf, WCFContracts.Authentication authentication)
        {
            // AsEnumerable runs the query here and does the projection in memory, so the culture
            // check is never sent to the database. Only an exact "en-CA" picks the English
            // household name; any other culture, including null, gets the French one. Only List is
            // replaced, and the other paged-list members keep whatever the caller set.
            wcf.List = ef.AsEnumerable().Select(ca => new WCFContracts.CoordinatedAccess {
                ClientID = ca.ClientID,
                FirstName = ca.FirstName,
                LastName = ca.LastName,
                CurrentAge = ca.CurrentAge,
                GenderTypeID = ca.GenderTypeID,
                SinceLastActivityDays = ca.SinceLastActivityDays,
                HouseholdTypeID = (int)ca.HouseholdTypeID,
                HouseholdName = authentication.CurrentCulture == "en-CA" ? ca.HouseholdNameE : ca.HouseholdNameF,
                HousingTypeID = (short?)ca.HousingTypeID,
                StayOrganizationName = ca.StayOrganizationName,
                StayOrganizationID = ca.StayOrganizationID,
                RecentInteractionModuleTypeID = ca.RecentInteractionModuleTypeID,
                RecentInteractionDateTime = ca.RecentInteractionDateTime,
                CurrentEpisodeDays = ca.CurrentEpisodeDays,
                LifetimeHomelessDays = ca.LifetimeHomelessDays,
                AcuityTriageScore = ca.AcuityTriageScore,
                AcuityFullAssessmentScore = ca.AcuityFullAssessmentScore
            }).ToList();
            // The same paged-list instance that was passed in is returned.
            return wcf;
        }
    }
}
