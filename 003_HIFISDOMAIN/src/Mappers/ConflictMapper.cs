/*
 * Converts conflict records between the entity model and the service contract, in both directions.
 * ToWCF builds a full contract object, including referral place IDs and names and the most common
 * geo region among the referral addresses. ToWCF_Mini fills a smaller set of fields. ToEF rebuilds
 * an entity and its join rows from the contract's ID lists. Each method finishes by passing both
 * objects to BaseTableMapper for the shared fields.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class ConflictMapper
    {
        /// <summary>
        /// Expects the first person's navigation entity to hold exactly one client row, because
        /// Single throws when there are none or several.
        /// </summary>
        public static Conflict ToWCF(this HIFIS_Conflicts ef, Authentication authentication)
        {

            var wcf = new Conflict();

            wcf.ConflictID = ef.ConflictID;
            wcf.OrgID = ef.OrgID;
            // The organization name is looked up with the caller's authentication only when an org
            // ID is set; otherwise it keeps its default.
            if (ef.OrgID.HasValue)
            {
                wcf.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);
            }
            wcf.FirstPersonID = ef.FirstPersonID;
            wcf.FirstClientID = ef.HIFIS_People.HIFIS_Clients.Single().ClientID;
            // Names are formatted as "Last, First", so LastName "Lee" and FirstName "Sam" give
            // "Lee, Sam".
            wcf.FirstPersonName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName;
            // Any value other than "Y" or "y", including null or "N", yields false.
            wcf.FirstIsVictimYN = ef.FirstIsVictim == "Y" || ef.FirstIsVictim == "y"; // defensive as this may not be checked with a constraint depending on flow
            // The second person's ID comes from the loaded navigation entity rather than from a
            // foreign key column, unlike FirstPersonID.
            wcf.SecondPersonID = ef.HIFIS_People1.PersonID;
            wcf.SecondPersonName = ef.HIFIS_People1.LastName + ", " + ef.HIFIS_People1.FirstName;
            wcf.SecondIsVictimYN = ef.SecondIsVictim == "Y" || ef.SecondIsVictim == "y"; // defensive as this may not be checked with a constraint depending on flow
            wcf.DateStart = ef.DateStart;
            wcf.DateEnd = ef.DateEnd;
            wcf.IntensityTypeID = ef.IntensityTypeID;
            wcf.ProbabilityTypeID = ef.ProbabilityTypeID;
            wcf.RelationshipTypeID = ef.RelationshipTypeID;
            wcf.Comments = ef.Comments;
            // A null collection maps to a null list rather than an empty one, while an empty
            // collection gives an empty list.
            wcf.ConflictTypeIDs = ef.HIFIS_Conflicts_ConflictTypes == null ? null : ef.HIFIS_Conflicts_ConflictTypes.Select(ct => ct.ConflictTypeID).ToList();
            wcf.LocationTypeIDs = ef.HIFIS_Conflicts_LocationTypes == null ? null : ef.HIFIS_Conflicts_LocationTypes.Select(ct => ct.LocationTypeID).ToList();
            wcf.ReferredByIDs = ef.HIFIS_Conflicts_RefferedBy == null ? null : ef.HIFIS_Conflicts_RefferedBy.Select(rb => rb.PlaceID).ToList();
            wcf.ReferredToIDs = ef.HIFIS_Conflicts_RefferedTo == null ? null : ef.HIFIS_Conflicts_RefferedTo.Select(rb => rb.PlaceID).ToList();
            // Names are read from the same collection in the same order as the IDs, so index i of
            // ReferredByNames matches index i of ReferredByIDs.
            wcf.ReferredByNames = ef.HIFIS_Conflicts_RefferedBy == null ? null : ef.HIFIS_Conflicts_RefferedBy.Select(rb => rb.HIFIS_Places.Name).ToList();
            wcf.ReferredToNames = ef.HIFIS_Conflicts_RefferedTo == null ? null : ef.HIFIS_Conflicts_RefferedTo.Select(rb => rb.HIFIS_Places.Name).ToList();
            if (ef.HIFIS_Conflicts_RefferedTo != null)
            {
                // Only counts referral places whose address has at least one geo region link.
                var geoTo = ef.HIFIS_Conflicts_RefferedTo.Where(rb => rb.HIFIS_Places.HIFIS_Addresses != null && rb.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count > 0);
                var toGroup = geoTo.SelectMany(rb => rb.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion).GroupBy(g => g.GeoRegionID);
                // Picks the region ID that appears most often across those addresses, so links to
                // regions 3, 3 and 7 give 3. OrderByDescending is stable, so on a tie the group
                // seen first in source order wins.
                wcf.ToReferrerGeoID = toGroup.Count() <= 0 ? (short?)null : toGroup.OrderByDescending(ge => ge.Count()).First().Key; // get first (hierarchy level is irrelevant)
            }
            if (ef.HIFIS_Conflicts_RefferedBy != null)
            {
                // Runs the same vote over the referred-by places and writes the result to
                // FromReferrerGeoID.
                var geoBy = ef.HIFIS_Conflicts_RefferedBy.Where(rb => rb.HIFIS_Places.HIFIS_Addresses != null && rb.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count > 0);
                var byGroup = geoBy.SelectMany(rb => rb.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion).GroupBy(g => g.GeoRegionID);
                wcf.FromReferrerGeoID = byGroup.Count() <= 0 ? (short?)null : byGroup.OrderByDescending(ge => ge.Count()).First().Key; // get first (hierarchy level is irrelevant)
            }
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Uses the same first-person and victim-flag rules as ToWCF. It leaves probability,
        /// relationship, comments, referral lists and both geo IDs at their defaults.
        /// </summary>
        public static Conflict ToWCF_Mini(this HIFIS_Conflicts ef, Authentication authentication)
        {

            var wcf = new Conflict();

            wcf.ConflictID = ef.ConflictID;
            wcf.OrgID = ef.OrgID;
            if (ef.OrgID.HasValue)
            {
                wcf.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);
            }
            wcf.FirstPersonID = ef.FirstPersonID;
            wcf.FirstClientID = ef.HIFIS_People.HIFIS_Clients.Single().ClientID;
            wcf.FirstPersonName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName;
            wcf.FirstIsVictimYN = ef.FirstIsVictim == "Y" || ef.FirstIsVictim == "y"; // defensive as this may not be checked with a constraint depending on flow
            wcf.SecondPersonID = ef.HIFIS_People1.PersonID;
            wcf.SecondPersonName = ef.HIFIS_People1.LastName + ", " + ef.HIFIS_People1.FirstName;
            wcf.SecondIsVictimYN = ef.SecondIsVictim == "Y" || ef.SecondIsVictim == "y"; // defensive as this may not be checked with a constraint depending on flow
            wcf.DateStart = ef.DateStart;
            wcf.DateEnd = ef.DateEnd;
            wcf.IntensityTypeID = ef.IntensityTypeID;
            wcf.ConflictTypeIDs = ef.HIFIS_Conflicts_ConflictTypes == null ? null : ef.HIFIS_Conflicts_ConflictTypes.Select(ct => ct.ConflictTypeID).ToList();
            wcf.LocationTypeIDs = ef.HIFIS_Conflicts_LocationTypes == null ? null : ef.HIFIS_Conflicts_LocationTypes.Select(ct => ct.LocationTypeID).ToList();

            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Sets only foreign key IDs, not the person or organization navigation entities.
        /// </summary>
        public static HIFIS_Conflicts ToEF(this Conflict wcf, Authentication authentication)
        {
            var ef = new HIFIS_Conflicts();

            ef.ConflictID = wcf.ConflictID;
            ef.OrgID = wcf.OrgID;
            ef.FirstPersonID = wcf.FirstPersonID;
            // Flags are always written as uppercase "Y" or "N", which ToWCF reads back.
            ef.FirstIsVictim = wcf.FirstIsVictimYN ? "Y" : "N";
            ef.SecondPersonID = wcf.SecondPersonID;
            ef.SecondIsVictim = wcf.SecondIsVictimYN ? "Y" : "N";
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;
            ef.IntensityTypeID = wcf.IntensityTypeID;
            ef.ProbabilityTypeID = wcf.ProbabilityTypeID;
            ef.RelationshipTypeID = wcf.RelationshipTypeID;
            ef.Comments = wcf.Comments;
            // Each join row is stamped with the contract's ConflictID. A null ID list leaves the
            // collection null, and a repeated ID produces a repeated join row.
            ef.HIFIS_Conflicts_ConflictTypes = wcf.ConflictTypeIDs == null ? null : wcf.ConflictTypeIDs
                .Select(ct => new HIFIS_Conflicts_ConflictTypes { ConflictTypeID = ct, ConflictID = wcf.ConflictID }).ToList();
            ef.HIFIS_Conflicts_LocationTypes = wcf.LocationTypeIDs == null ? null : wcf.LocationTypeIDs
                .Select(lt => new HIFIS_Conflicts_LocationTypes { LocationTypeID = lt, ConflictID = wcf.ConflictID }).ToList();
            ef.HIFIS_Conflicts_RefferedBy = wcf.ReferredByIDs == null ? null : wcf.ReferredByIDs
                .Select(rb => new HIFIS_Conflicts_RefferedBy { PlaceID = rb, ConflictID = wcf.ConflictID }).ToList();
            ef.HIFIS_Conflicts_RefferedTo = wcf.ReferredToIDs == null ? null : wcf.ReferredToIDs
                .Select(rt => new HIFIS_Conflicts_RefferedTo { PlaceID = rt, ConflictID = wcf.ConflictID }).ToList();

            // This is the only place the authentication argument is used.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
