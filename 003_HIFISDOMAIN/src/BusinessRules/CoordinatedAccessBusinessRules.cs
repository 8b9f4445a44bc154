/*
 * Serves the coordinated access list of clients. GetList limits a view's rows to the caller's
 * current cluster, counts them, narrows and sorts them in applyVWFilters, counts again, then takes
 * one page and passes it to CoordinatedAccessMapper. ClientCoordinatedAccess instead runs a stored
 * procedure for one client and returns its first row. Both entry points first set the shared data
 * context's command timeout from GetCommandTimeout, which reads an app setting in minutes and
 * converts it to seconds. Queries stay deferred IQueryable expressions until counted or
 * materialized, so filters and sorting are composed into the SQL sent to the database.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System.Configuration;
using System.Data;
using SqlParameter = Npgsql.NpgsqlParameter;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Business rules for the coordinated access view, built on the unit of work passed to the base
    /// class.
    /// </summary>
    internal class CoordinatedAccessBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Repository over the vw_CoordinatedAccess view; it shares the constructor's unit of work,
        /// so its queries run on the same data context whose timeout the methods set.
        /// </summary>
        private DataRepository<vw_CoordinatedAccess> drCoordinatedAccess;

        internal CoordinatedAccessBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            this.drCoordinatedAccess = new DataRepository<vw_CoordinatedAccess>(UnitOfWork);
        }

        /// <summary>
        /// Returns one page of rows with two totals. FullCount is every row in the caller's cluster
        /// before any filter, and FilteredCount is what remains after applyVWFilters; both are
        /// taken before paging.
        /// </summary>
        internal PagedList<CoordinatedAccess> GetList(CoordinateAccessFilter filter, Pagination pagenation, Authentication authenticationToken)
        {
            // Because this is set on the shared context, the timeout also applies to later
            // commands run through the same context.
            this.UnitOfWork.GetDataContext().Database.CommandTimeout = this.GetCommandTimeout();

            PagedList<CoordinatedAccess> al = new PagedList<CoordinatedAccess>();

            // The cluster restriction comes first, so neither count nor any page can include rows
            // from another cluster. Nothing runs against the database until LongCount.
            var caItems = this.drCoordinatedAccess.Get().Where(ca => ca.ClusterID == authenticationToken.CurrentClusterID);
            al.FullCount = caItems.LongCount();

            var query = this.applyVWFilters(caItems, filter, authenticationToken);

            al.FilteredCount = query.LongCount();
            // Page is passed to Skip unchanged, so it counts rows to skip rather than pages. For
            // example, Page 40 with Take 20 returns rows 41 to 60 of the sorted result.
            query = query.Skip(pagenation.Page).Take(pagenation.Take);

            // The mapper receives the list already holding both counts, along with the paged
            // query, and its return value replaces al.
            al = CoordinatedAccessMapper.ToWCF(query, al, authenticationToken);

            return al;
        }

        /// <summary>
        /// Runs sp_ClientCoordinatedAccess for a single client and maps the result columns by name
        /// onto CoordinatedAccess. FirstOrDefault returns null when the procedure yields no row and
        /// discards any rows after the first.
        /// </summary>
        internal CoordinatedAccess ClientCoordinatedAccess(int clientId, Authentication authenticationToken)
        {
            this.UnitOfWork.GetDataContext().Database.CommandTimeout = this.GetCommandTimeout();

            // Passing the ID as a typed Int32 parameter keeps its value out of the SQL text.
            SqlParameter clientIdParam = new SqlParameter()
            {
                ParameterName = "@ClientId",
                DbType = DbType.Int32,
                Direction = ParameterDirection.Input,
                Value = clientId
            };
            CoordinatedAccess result = this.UnitOfWork.GetDataContext().Database.SqlQuery<CoordinatedAccess>("EXEC [dbo].[sp_ClientCoordinatedAccess] @ClientId", clientIdParam).FirstOrDefault();
            return result;

        }


        /// <summary>
        /// Every criterion below is combined with AND, except the age bands, which are ORed with
        /// each other. A false flag or an empty ID list leaves the query unchanged. The sort is
        /// applied last, and an OrderColumn matching none of the listed names leaves the query
        /// unordered.
        /// </summary>
        private IQueryable<vw_CoordinatedAccess> applyVWFilters(IQueryable<vw_CoordinatedAccess> query, CoordinateAccessFilter filter, Authentication authenticationToken)
        {
            // Keeps rows whose GeoRegionTypeID is in the list. An empty or null list means no
            // region restriction rather than no rows.
            if (!filter.GeoRegionTypeIDs.IsEmptyOrNull())
            {
                query = query.Where(c =>
                    filter.GeoRegionTypeIDs.Any(g =>
                        g == c.GeoRegionTypeID
                    )
                );
            }

            if (!filter.GenderTypeIDs.IsEmptyOrNull())
            {
                query = query.Where(c =>
                    filter.GenderTypeIDs.Any(g =>
                        g == c.GenderTypeID
                    )
                );
            }

            // Each flag adds its own Where. Setting both Immigrant and Refugee therefore requires
            // two different CitizenshipTypeID values at once and returns no rows.
            query = filter.IndigenousIdentity ? query.Where(ca => ca.AboriginalIndicatorID == 2 || ca.AboriginalIndicatorID == 3 || ca.AboriginalIndicatorID == 4 || ca.AboriginalIndicatorID == 5) : query;
            query = filter.VeternStatus ? query.Where(ca => ca.VeteranStateID == 1 || ca.VeteranStateID == 4 || ca.VeteranStateID == 5 || ca.VeteranStateID == 6) : query;
            query = filter.Immigrant ? query.Where(ca => ca.CitizenshipTypeID == 3) : query;
            query = filter.Refugee ? query.Where(ca => ca.CitizenshipTypeID == 4) : query;
            query = filter.RefugeeClaimant ? query.Where(ca => ca.CitizenshipTypeID == 5) : query;
            // Only the bands that are set take part. For example, AgeUnder16 with Age65AndPlus
            // keeps ages under 16 or 65 and over, so a client aged 30 is dropped. Lower bounds are
            // inclusive: 16 falls in 16To24 and 25 in 25To49.
            query = (filter.AgeUnder16 || filter.Age16To24 || filter.Age25To49 || filter.Age50To64 || filter.Age65AndPlus) ? 
                query.Where(ca => 
                    (filter.AgeUnder16 ? ca.CurrentAge < 16 : false) ||
                    (filter.Age16To24 ? ca.CurrentAge >= 16 && ca.CurrentAge < 25 : false) ||
                    (filter.Age25To49 ? ca.CurrentAge >= 25 && ca.CurrentAge < 50 : false) ||
                    (filter.Age50To64 ? ca.CurrentAge >= 50 && ca.CurrentAge < 65 : false) ||
                    (filter.Age65AndPlus ? ca.CurrentAge >= 65 : false)
                )
            : query;

            // The comparison is inclusive, so an episode on day 30 is kept and day 31 is dropped.
            query = filter.EpisodeWithIn30Days ? query.Where(ca => ca.CurrentEpisodeDays <= 30) : query;
            query = filter.NewClientWithIn30Days ? query.Where(ca => ca.NewClientYN == "Y") : query;
            query = filter.FirstEpisode ? query.Where(ca => ca.FirstEpisodeYN == "Y") : query;
            // ChronicHomelessness wins when both flags are set, giving only Y rows. With neither
            // flag set, Y and N rows are both kept.
            if (filter.ChronicHomelessness)
            {
                query = query.Where(ca => ca.ChronicallyHomelessYN == "Y");
            } else if (filter.NotChronicHomelessness)
            {
                query = query.Where(ca => ca.ChronicallyHomelessYN == "N");
            }
            query = filter.FamilyHead ? query.Where(ca => ca.HouseholdTypeID == 1 || ca.HouseholdTypeID == 4) : query;
            query = filter.ClientReturnedFromHousing ? query.Where(ca => ca.PreviousPlacementYN == "Y") : query;
            query = filter.ClientReturnedToActive ? query.Where(ca => ca.RecentlyActiveYN == "Y") : query;

            // Empty, null or ClientID all sort by ClientID. OrderDescending is compared with true,
            // so only an explicit true reverses this or any other sort.
            if (filter.OrderColumn == "" || filter.OrderColumn == null || filter.OrderColumn == "ClientID")
            {
                query = filter.OrderDescending == true
                ? query.OrderByDescending(o => o.ClientID)
                : query.OrderBy(o => o.ClientID);
            }
            else if (filter.OrderColumn == "FullName")
            {
                // Ties on LastName are broken by FirstName in the same direction.
                query = filter.OrderDescending == true
                ? query.OrderByDescending(o => o.LastName).ThenByDescending(o => o.FirstName)
                : query.OrderBy(o => o.LastName).ThenBy(o => o.FirstName);
            }
            else if (filter.OrderColumn == "CurrentAge")
            {
                query = filter.OrderDescending == true
                ? query.OrderByDescending(o => o.CurrentAge)
                : query.OrderBy(o => o.CurrentAge);
            }
            else if (filter.OrderColumn == "GenderTypeID")
            {
                // Only the exact culture string en-CA sorts by the E name column; any other
                // culture, null included, sorts by the F column. The same rule holds for the
                // housing, interaction module and household sorts below.
                if (authenticationToken.CurrentCulture == "en-CA")
                {
                    query = filter.OrderDescending == true
                        ? query.OrderByDescending(o => o.GenderNameE)
                        : query.OrderBy(o => o.GenderNameE);
                }
                else
                {
                    query = filter.OrderDescending == true
                        ? query.OrderByDescending(o => o.GenderNameF)
                        : query.OrderBy(o => o.GenderNameF);
                }
            }
            else if (filter.OrderColumn == "DaysSinceLastActivity")
            {
                query = filter.OrderDescending == true
                ? query.OrderByDescending(o => o.SinceLastActivityDays)
                : query.OrderBy(o => o.SinceLastActivityDays);
            }
            else if (filter.OrderColumn == "HousingType")
            {
                if (authenticationToken.CurrentCulture == "en-CA")
                {
                    query = filter.OrderDescending == true
                        ? query.OrderByDescending(o => o.HousingTypeNameE)
                        : query.OrderBy(o => o.HousingTypeNameE);
                } else {
                    query = filter.OrderDescending == true
                        ? query.OrderByDescending(o => o.HousingTypeNameF)
                        : query.OrderBy(o => o.HousingTypeNameF);
                }
            }
            else if (filter.OrderColumn == "RecentInteractionModule")
            {
                if (authenticationToken.CurrentCulture == "en-CA")
                {
                    query = filter.OrderDescending == true
                        ? query.OrderByDescending(o => o.RecentInteractionModuleNameE)
                        : query.OrderBy(o => o.RecentInteractionModuleNameE);
                } else {
                    query = filter.OrderDescending == true
                        ? query.OrderByDescending(o => o.RecentInteractionModuleNameF)
                        : query.OrderBy(o => o.RecentInteractionModuleNameF);
                }
            }
            else if (filter.OrderColumn == "RecentInteractionDate")
            {
                query = filter.OrderDescending == true
                ? query.OrderByDescending(o => o.RecentInteractionDateTime)
                : query.OrderBy(o => o.RecentInteractionDateTime);
            }
            else if (filter.OrderColumn == "CurrentEpisodeDays")
            {
                query = filter.OrderDescending == true
                ? query.OrderByDescending(o => o.CurrentEpisodeDays)
                : query.OrderBy(o => o.CurrentEpisodeDays);
            }
            else if (filter.OrderColumn == "LifetimeHomelessDays")
            {
                query = filter.OrderDescending == true
                ? query.OrderByDescending(o => o.LifetimeHomelessDays)
                : query.OrderBy(o => o.LifetimeHomelessDays);
            }
            else if (filter.OrderColumn == "HouseholdType")
            {
                if (authenticationToken.CurrentCulture == "en-CA")
                {
                    query = filter.OrderDescending == true
                        ? query.OrderByDescending(o => o.HouseholdNameE)
                        : query.OrderBy(o => o.HouseholdNameE);
                } else {
                    query = filter.OrderDescending == true
                        ? query.OrderByDescending(o => o.HouseholdNameF)
                        : query.OrderBy(o => o.HouseholdNameF);
                }
            }
            else if (filter.OrderColumn == "AcuityTriageScore")
            {
                query = filter.OrderDescending == true
                ? query.OrderByDescending(o => o.AcuityTriageScore)
                : query.OrderBy(o => o.AcuityTriageScore);
            }
            else if (filter.OrderColumn == "AcuityFullAssessmentScore")
            {
                query = filter.OrderDescending == true
                ? query.OrderByDescending(o => o.AcuityFullAssessmentScore)
                : query.OrderBy(o => o.AcuityFullAssessmentScore);
            }

            return query;
        }

        /// <summary>
        /// Reads ExportCommandTimeout as whole minutes and falls back to 30 when the setting is
        /// missing or not an integer. Out-of-range values are clamped to 5 through 90 with a log
        /// line, and the result is returned in seconds: 45 gives 2700, a missing value gives 1800,
        /// and 120 is logged and becomes 5400.
        /// </summary>
        private int GetCommandTimeout()
        {
            var commandTimeout = ConfigurationManager.AppSettings["ExportCommandTimeout"];
            var success = int.TryParse(commandTimeout, out var result);
            if (!success)
                result = 30;
            if (result < 5)
            {
                result = 5;
                WCFLog("Command Timeout Appsetting too low.");
            }
            if (result > 90)
            {
                result = 90;
                WCFLog("Command Timeout Appsetting too high.");
            }
            // Converting after clamping keeps the returned value between 300 and 5400 seconds.
            var seconds = result * 60;
            return seconds;
        }
    }

}
