/*
 * Reads and writes program records through repositories that share one unit of work, and maps
 * entity rows to service contract objects and back. The listing methods build deferred queries and
 * narrow them by organization and by an active date window. They order the results by name and map
 * each row. The general listing also attaches, for the caller's organization, a map of default
 * flags keyed by service type. Insert and Update validate the incoming program first, then add or
 * change rows and commit through the unit of work, returning errors and the new key in a
 * validation result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;

using HIFIS.CONTRACTS.WCFContracts.DataContracts;

using HIFIS.DATA.Repositories;
using HIFIS.DATA.Interfaces;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.EntityDataModel;

using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class ProgramBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Repository over service-provider program rows, used only by the client program list; it
        /// is built on the shared unit of work so its queries run in the same context as the other
        /// repositories here.
        /// </summary>
        private DataRepository<HIFIS_Services_SP_Programs> drServiceSPPrograms;

        public ProgramBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drServiceSPPrograms = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
        }
        /// <summary>
        /// applyFilters narrows the full query by the given filters; ToList runs it before mapping,
        /// so each row is mapped in memory with the caller's authentication.
        /// </summary>
        public List<Program> GetClientProgramsList(ProgramFilter filters, Authentication authentication)
        {
            return (from ef in applyFilters(drServiceSPPrograms.Get(), filters).ToList()
                    select ProgramMapper.ToWCF(ef, authentication)).ToList();
        }

        /// <summary>
        /// Builds a repository per call on the shared unit of work, loads the program by key and
        /// maps it to the contract shape.
        /// </summary>
        internal Program GetProgram(int programID, Authentication authentication)
        {
            IRepository<HIFIS_Programs> drPrograms = new DataRepository<HIFIS_Programs>(UnitOfWork);
            return ProgramMapper.ToWCF_Program(drPrograms.GetByID(programID), authentication);
        }

        internal List<Program> GetPrograms(int organizationID, Authentication authentication, bool isFilteredByOrganization, bool isFilteredByActive)
        {
            // The four queries stay deferred; providers, defaults and service types are filtered
            // again per program in the loop below, and each Where/FirstOrDefault there is its own
            // query.
            var programsRes = new DataRepository<HIFIS_Programs>(UnitOfWork).Get();
            var providersRes = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork).Get();
            var serviceDefaultsRes = new DataRepository<HIFIS_ProgramSP_Services_Defaults>(UnitOfWork).Get();
            var serviceTypesRes = new DataRepository<HIFIS_Programs_ServiceTypes>(UnitOfWork).Get();

            if (isFilteredByOrganization) programsRes = programsRes.Where(p => p.HIFIS_Program_ServiceProviders.Any(m => m.OrganizationID == organizationID));
            // Active means the start date is today or earlier, the end date is absent or today or
            // later, and the flag is "Y". Example: a program started yesterday with no end date
            // and flag "Y" passes; one that ended yesterday is dropped.
            if (isFilteredByActive) programsRes = programsRes.Where(ef => ef.ProgramDateStart <= DateTime.Today && (ef.ProgramDateEnd == null || ef.ProgramDateEnd >= DateTime.Today) && ef.ActiveYN == "Y");
            if (!isFilteredByActive & isFilteredByOrganization) programsRes = programsRes.Where(p => p.HIFIS_Program_ServiceProviders.Any(m => m.OrganizationID == organizationID));

            // Ordering is done in the query; AsEnumerable switches to in-memory evaluation so the
            // mapper runs per row.
            var programs = (from ef in programsRes.OrderBy(p => p.Name).AsEnumerable()
                            select ProgramMapper.ToWCF_Program(ef, authentication)).ToList();

            Dictionary<int, string> values;
            List<HIFIS_Programs_ServiceTypes> programServices;
            HIFIS_ProgramSP_Services_Defaults programServiceEF;
            foreach (var p in programs)
            {
                // Only programs that this organization serves as a provider get a service value
                // map; other programs keep what the mapper produced.
                if (p.ServiceProviders.Where(x => x.OrganizationID == organizationID).FirstOrDefault() != null)
                {
                    values = new Dictionary<int, string>();
                    // The link row for this organization and program; its key selects the matching
                    // default rows below.
                    var provider = providersRes.Where(x => x.OrganizationID == organizationID && x.ProgramID == p.ProgramID).FirstOrDefault();
                    programServices = serviceTypesRes.Where(x => x.ProgramID == p.ProgramID).ToList();

                    foreach (var s in programServices)
                    {
                        // The default row must match both the provider link and the program
                        // service. Service types without a default row are left out of the map, so
                        // the map holds service type ID to stored Y/N flag. Dictionary.Add throws
                        // if one service type ID occurs twice for the program.
                        programServiceEF = serviceDefaultsRes.Where(x => x.HIFIS_ProgramServiceProviderID == provider.HIFIS_ProgramServiceProviderID && x.ProgramServiceID == s.ProgramServiceID).FirstOrDefault();
                        if (programServiceEF != null)
                            values.Add(s.ServiceTypeID, programServiceEF.DefaultYN);
                    }
                    // Stores the map on the same mapped provider entry for this organization that
                    // passed the check above.
                    p.ServiceProviders.Where(x => x.OrganizationID == organizationID).FirstOrDefault().ProgramServiceValues = values;
                }
            }
            return programs;
        }

        /// <summary>
        /// Applies the same organization and active filters as GetPrograms but attaches no default
        /// value map.
        /// </summary>
        internal List<Program> GetReportPrograms(int organizationID, Authentication authentication, bool isFilteredByOrganization, bool isFilteredByActive)
        {
            var programsRes = new DataRepository<HIFIS_Programs>(UnitOfWork).Get();
            if (isFilteredByOrganization) programsRes = programsRes.Where(p => p.HIFIS_Program_ServiceProviders.Any(m => m.OrganizationID == organizationID));
            if (isFilteredByActive) programsRes = programsRes.Where(ef => ef.ProgramDateStart <= DateTime.Today && (ef.ProgramDateEnd == null || ef.ProgramDateEnd >= DateTime.Today) && ef.ActiveYN == "Y");
            var programs = (from ef in programsRes.OrderBy(p => p.Name).AsEnumerable()
                            select ProgramMapper.ToWCF_Program(ef, authentication)).ToList();
            return programs;
        }

        /// <summary>
        /// If validation fails, the result is returned without touching the database. The program
        /// row and one service-type row per selected ID are added, and then a single SaveChanges
        /// commits them together.
        /// </summary>
        internal WCFValidationResult Insert(Program program, Authentication authentication)
        {
            IRepository<HIFIS_Programs> drPrograms = new DataRepository<HIFIS_Programs>(UnitOfWork);
            IRepository<HIFIS_Programs_ServiceTypes> drServiceType = new DataRepository<HIFIS_Programs_ServiceTypes>(UnitOfWork);
            var validationResults = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(program, ref validationResults))
            {
                try
                {
                    var programEntity = ProgramMapper.ToEF_Program(new HIFIS_Programs(), program, authentication);
                    drPrograms.Add(programEntity);
                    foreach (var serviceID in program.ServiceTypeIDs)
                        drServiceType.Add(ProgramMapper.ToEF_ServiceTypes(new HIFIS_Programs_ServiceTypes(), program, serviceID, authentication));
                    UnitOfWork.SaveChanges();
                    // The key is read after saving because the database assigns it during
                    // SaveChanges.
                    validationResults.ObjectID = programEntity.ProgramID;
                }
                catch (Exception ex)
                {
                    // The exception is turned into messages on the result rather than rethrown, so
                    // callers must inspect the result.
                    Helper.FormatErrorMessageValidationResults(ref validationResults, ex);
                }
            }
            return validationResults;
        }

        /// <summary>
        /// Brings the program's service-type rows in line with the submitted IDs. Unselected rows
        /// are removed along with their default rows, and newly selected ones are added and saved.
        /// Default rows are then created for each added service type on every provider link.
        /// </summary>
        internal WCFValidationResult Update(Program program, Authentication authentication)
        {
            IRepository<HIFIS_Programs> drPrograms = new DataRepository<HIFIS_Programs>(UnitOfWork);
            IRepository<HIFIS_Programs_ServiceTypes> drServiceType = new DataRepository<HIFIS_Programs_ServiceTypes>(UnitOfWork);
            IRepository<HIFIS_ProgramSP_Services_Defaults> drServiceDefaults = new DataRepository<HIFIS_ProgramSP_Services_Defaults>(UnitOfWork);
            IRepository<HIFIS_Programs_ServiceTypes> drServiceTypeOriginal = new DataRepository<HIFIS_Programs_ServiceTypes>(UnitOfWork);

            var validationResults = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(program, ref validationResults))
            {
                try
                {
                    var programEntity = ProgramMapper.ToEF_Program(drPrograms.GetByID(program.ProgramID), program, authentication);
                    drPrograms.Update(ProgramMapper.ToEF_Program(drPrograms.GetByID(program.ProgramID), program, authentication));
                    // ftypes is enumerated while stypes is modified, so removing entries from
                    // stypes inside the loop leaves the enumeration undisturbed.
                    var ftypes = drServiceType.Get(s => s.ProgramID == programEntity.ProgramID).ToList();
                    var stypes = drServiceType.Get(s => s.ProgramID == programEntity.ProgramID).ToList();

                    foreach (var serviceTypeEntity in ftypes)
                    {
                        // Example: stored types {1,2} and submitted {2,3}; the row for type 1 and
                        // its defaults are removed, and stypes becomes {2}.
                        if (!program.ServiceTypeIDs.Contains(serviceTypeEntity.ServiceTypeID))
                        {
                            drServiceType.Remove(serviceTypeEntity);
                            stypes.Remove(serviceTypeEntity);

                            var defaults = drServiceDefaults.Get(x => x.ProgramServiceID == serviceTypeEntity.ProgramServiceID).ToList();
                            drServiceDefaults.RemoveAll(x => x.ProgramServiceID == serviceTypeEntity.ProgramServiceID);
                        }
                    }

                    // temp keeps the type IDs that survived removal. It is used both to skip
                    // adding types that already exist and later to tell which saved rows are new.
                    List<short> temp = new List<short>();
                    foreach (var item in stypes)
                    {
                        temp.Add(item.ServiceTypeID);
                    }
                    stypes.Clear();
                    foreach (var serviceID in program.ServiceTypeIDs)
                    {
                        if (!temp.Contains(serviceID))
                        {
                            drServiceType.Add(ProgramMapper.ToEF_ServiceTypes(new HIFIS_Programs_ServiceTypes(), program, serviceID, authentication));

                            stypes.Add(ProgramMapper.ToEF_ServiceTypes(new HIFIS_Programs_ServiceTypes(), program, serviceID, authentication));
                        }
                    }
                    // The first save writes the removals and additions, so the new rows receive
                    // the ProgramServiceID keys that the default rows need.
                    UnitOfWork.SaveChanges();

                    // Re-reads the program's types after saving. Those not in temp are the new
                    // ones (type 3 in the example), and their ProgramServiceIDs are collected.
                    var newtypes = drServiceTypeOriginal.Get(x => x.ProgramID == program.ProgramID).ToList();
                    List<int> ids = new List<int>();
                    foreach (var item in newtypes)
                    {
                        if (!temp.Contains(item.ServiceTypeID))
                            ids.Add(item.ProgramServiceID);
                    }


                    // Creates one default row per provider link per new program service; two
                    // providers and one new type give two rows.
                    foreach (var provider in programEntity.HIFIS_Program_ServiceProviders)
                    {
                        foreach (var id in ids)
                        {
                            var p = ProgramMapper.ToWCF_SPProgram(provider, authentication);
                            drServiceDefaults.Add(ProgramMapper.ToEF_ProgramSP_Services_Defaults(new HIFIS_ProgramSP_Services_Defaults(), p, id, authentication));
                        }
                    }
                    // The second save commits the default rows created for the newly added service
                    // types.
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResults, ex);
                }
            }
            return validationResults;
        }

        /// <summary>
        /// Maps the provider link, then rebuilds its service type list and value map from its own
        /// default rows, starting both collections empty so a link with no defaults returns empty
        /// ones.
        /// </summary>
        internal ProgramServiceProvider GetServiceProvidersAttchmentInfo(int programServiceProviderID, Authentication authentication)
        {
            IRepository<HIFIS_Program_ServiceProviders> drProvidersRes = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);
            IRepository<HIFIS_ProgramSP_Services_Defaults> drDefaultsRes = new DataRepository<HIFIS_ProgramSP_Services_Defaults>(UnitOfWork);
            IRepository<HIFIS_Programs_ServiceTypes> drServiceTypesRes = new DataRepository<HIFIS_Programs_ServiceTypes>(UnitOfWork);

            var provider = ProgramServiceProviderMapper.ToWCF(drProvidersRes.GetByID(programServiceProviderID), authentication);
            provider.ProgramServiceTypes = new List<int>();
            provider.ProgramServiceValues = new Dictionary<int, string>();

            var providerDefaults = drDefaultsRes.Get(x => x.HIFIS_ProgramServiceProviderID == programServiceProviderID).ToList();
            foreach (var defaults in providerDefaults)
            {
                // Each default row points at one program service. That row's service type ID
                // becomes both a list entry and a map key, with the default row's Y/N flag as the
                // value.
                var temp = drServiceTypesRes.Get(y => y.ProgramServiceID == defaults.ProgramServiceID).FirstOrDefault();
                provider.ProgramServiceTypes.Add(temp.ServiceTypeID);
                provider.ProgramServiceValues.Add(temp.ServiceTypeID, defaults.DefaultYN);
            }
            return provider;
        }

    }
}
