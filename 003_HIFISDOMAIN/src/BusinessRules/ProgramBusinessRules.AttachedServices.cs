/*
 * Reads what is attached to a program: its service-provider links, the services delivered under
 * it, and the currently active provider programs that offer a given service type. Each method
 * builds its own DataRepository over the shared UnitOfWork. Each then narrows the rows by the
 * caller's cluster or organization and maps the entities into contract objects. The services query
 * is counted, filtered and paged in the database before a second pass fills in display names in
 * memory.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS;

#endregion

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class ProgramBusinessRules : BaseBusinessRules
    {
        internal List<ProgramServiceProvider> GetProgramsAttachedServiceProviders(int programID,
            Authentication authentication)
        {
            var repo = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);
            // Rows are kept when their organization is in the caller's current cluster; a userID
            // of 1 skips this cluster check.
            var entities = repo.Get(ef => ef.ProgramID == programID,null,"")
                .Where(p=>p.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID || authentication.userID == 1);
            // AsEnumerable makes the mapper run in memory on the fetched rows instead of inside
            // the query.
            return entities.AsEnumerable().Select(ef => ProgramMapper.ToWCF_SPProgram(ef, authentication)).ToList();
        }

        internal PagedList<MiniService> GetProgramsAttachedServices(MiniServiceFilter filter, Pagination pagination,
            Authentication authentication)
        {
            var repo = new DataRepository<HIFIS_Services>(UnitOfWork);
            // A service matches when any of its service-provider program links points at
            // filter.ProgramID, and its organization is in the current cluster.
            var entities = repo.Get(s => s.HIFIS_Services_SP_Programs.Any(sp => sp.HIFIS_Program_ServiceProviders.ProgramID == filter.ProgramID)).Where(s=>s.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID);

            // FullCount is taken before applyFilters, so it counts every cluster-scoped service on
            // the program; FilteredCount is taken after the filters.
            var returnObject = new PagedList<MiniService>
            {
                FullCount = entities.Count(),
                FilteredCount = 0,
                List = new List<MiniService>()
            };

            var filtered = this.applyFilters(entities, filter, authentication);

            returnObject.FilteredCount = filtered.Count();

            // Page is passed straight to Skip as a row count. The anonymous projection runs in SQL
            // and ToList materializes it. The second Select then runs in memory for the language
            // pick and the organization name, fetching each row's organization with its own
            // GetByID call. The primary client is the first client service flagged "Y", shown as
            // "Last, First", and is an empty string when there is none.
            returnObject.List = filtered.Skip(pagination.Page).Take(pagination.Take).Select(s => new
            {
                s.ServiceID, // 0
                s.HIFIS_ServiceTypes.NameE, // 1
                s.HIFIS_ServiceTypes.NameF, // 2
                s.DateStart, // 3
                s.DateEnd, // 4
                s.HIFIS_Organizations.OrganizationID, // 5
                PrimaryClient = s.HIFIS_Client_Services.Select(cs => new
                {
                    cs.ClientID,
                    cs.HIFIS_Clients.HIFIS_People.LastName,
                    cs.HIFIS_Clients.HIFIS_People.FirstName,
                    cs.PrimaryClientYN
                }).FirstOrDefault(c => c.PrimaryClientYN == "Y")
            }).ToList().Select(s => new MiniService
            {
                ServiceID = s.ServiceID,
                ServiceTypeName =
                    BaseTableMapper.LanguagePicker(s.NameE, s.NameF, authentication),
                DateStart = s.DateStart,
                DateEnd = s.DateEnd,
                PrimaryClientName =
                    (s.PrimaryClient != null
                        ? string.Join(", ", s.PrimaryClient.LastName, s.PrimaryClient.FirstName)
                        : ""),
                PrimaryClientID = s.PrimaryClient?.ClientID,
                ServiceProviderName =
                    BaseTableMapper.OrgName(new DataRepository<HIFIS_Organizations>(UnitOfWork).GetByID(s.OrganizationID), authentication)
            }).ToList();


            return returnObject;
        }

        internal List<ProgramServiceProvider> GetActiveServiceProviderProgramsByServiceType(
            Authentication authentication, short serviceType, int? OrgID, ProgramFilter filters = null)
        {
            var repo = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);
            // A null or zero OrgID falls back to the caller's current organization, so OrgID 7
            // filters on organization 7.
            var org = OrgID.GetValueOrDefault() == 0 ? authentication.CurrentOrgID : OrgID.Value;
            var returnprograms = new List<ProgramServiceProvider>();
            // TruncateTime compares dates only. A provider link is kept when its own start is on
            // or before today and its end is after today or null. Its program must also be active,
            // have started, and not have ended by today, and it must offer the requested service
            // type.
            var entities = repo.Get(null, null, "").Where(p => p.OrganizationID == org)
                .Where(p => p.HIFIS_Programs.ActiveYN == "Y")
                .Where(p => DbFunctions.TruncateTime(p.DateStart) <= DateTime.Today)
                .Where(p => DbFunctions.TruncateTime(p.DateEnd) > DateTime.Today || p.DateEnd == null)
                .Where(p => DbFunctions.TruncateTime(p.HIFIS_Programs.ProgramDateStart) <= DateTime.Today)
                .Where(p => p.HIFIS_Programs.ProgramDateEnd == null ||
                            DbFunctions.TruncateTime(p.HIFIS_Programs.ProgramDateEnd) > DateTime.Today)
                .Where(p => p.HIFIS_Programs.HIFIS_Programs_ServiceTypes.Any(s => s.ServiceTypeID == serviceType))
                .ToList();
            foreach (var entity in entities)
            {
                var temp = new ProgramServiceProvider();
                temp.DateEnd = entity.DateEnd;
                temp.DateStart = entity.DateStart;
                temp.OrganizationID = entity.OrganizationID;
                temp.ProgramID = entity.ProgramID;
                temp.OwnerOrgID = entity.HIFIS_Programs.OwnerOrgID;
                temp.ProgramServiceProviderID = entity.HIFIS_ProgramServiceProviderID;
                temp.ProgramName = entity.HIFIS_Programs.Name;
                
                // DefaultYN is set only when a default row exists for this service type; otherwise
                // it keeps the value ProgramServiceProvider starts with.
                if (entity.HIFIS_ProgramSP_Services_Defaults.Any(s => s.HIFIS_Programs_ServiceTypes.ServiceTypeID == serviceType)) temp.DefaultYN = entity.HIFIS_ProgramSP_Services_Defaults.Where(s => s.HIFIS_Programs_ServiceTypes.ServiceTypeID == serviceType).FirstOrDefault().DefaultYN == BaseTableMapper.YNBoolean(true);
                returnprograms.Add(temp);
            }
            return returnprograms;
        }
    }
}
