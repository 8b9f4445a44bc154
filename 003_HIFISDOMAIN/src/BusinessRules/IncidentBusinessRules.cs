/*
 * Handles incident business logic on top of one shared unit of work. It reads incidents and maps
 * them to contract objects, lists them with optional filters, saves a new or edited incident
 * together with its child rows, and deletes an incident along with its children. Every write
 * method only queues changes through the repositories and then commits them with one SaveChanges
 * call at the end. Exceptions thrown during a write are caught and added to the returned
 * validation result instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using Microsoft.SqlServer.Server;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.Classes;
using System.Data;
using System.Transactions;

namespace HIFIS.DOMAIN.BusinessRules
{
    class IncidentBusinessRules : BaseBusinessRules
    {

        /// <summary>
        /// These are the repositories for the incident table and its child tables. The clients
        /// repository is only read, in applyFilters, to turn a client ID filter into a person ID.
        /// </summary>
        private DataRepository<HIFIS_Incidents> drIncidents;
        private DataRepository<HIFIS_Incident_PeopleInvolved> drPeopleInvolved;
        private DataRepository<HIFIS_Incident_PeopleWitnesses> drPeopleWitness;
        private DataRepository<HIFIS_Incidents_Documents> drIncidentDocuments;
        private DataRepository<HIFIS_Clients> drClients;
        public IncidentBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drIncidents = new DataRepository<HIFIS_Incidents>(unitOfWork);
            drPeopleInvolved = new DataRepository<HIFIS_Incident_PeopleInvolved>(this.UnitOfWork);
            drPeopleWitness = new DataRepository<HIFIS_Incident_PeopleWitnesses>(this.UnitOfWork);
            drIncidentDocuments = new DataRepository<HIFIS_Incidents_Documents>(this.UnitOfWork);
            drClients = new DataRepository<HIFIS_Clients>(unitOfWork);
        }

        internal Incident Get(int incidentID, Authentication authentication)
        {
            return drIncidents.GetByID(incidentID).ToWCF(authentication);
        }

        internal List<Incident> GetList(
            Authentication authentication,
            IncidentFilter filters,
            bool OrgFilter = false
        )
        {
            // With OrgFilter set, incidents are first limited to the caller's current
            // organization, and the optional filters are then applied on top of that.
            if (OrgFilter)
            {
                // The first ToList runs the query, so the mapping to the mini contract happens in
                // memory on the returned rows rather than inside the query.
                return applyFilters(drIncidents
                    .Get()
                    .Where(i => i.OrganizationID == authentication.CurrentOrgID), filters)
                    .ToList()
                    .Select(ef => ef.ToWCF_Mini(authentication))
                    .ToList();
            }

            return applyFilters(drIncidents.Get(), filters)
                .ToList()
                .Select(ef => ef.ToWCF_Mini(authentication))
                .ToList();
        }

        // Create or Update incident
        public WCFValidationResult InsertOrUpdate(Incident incident, Authentication authentication)
        {
            WCFValidationResult validationResults = new WCFValidationResult(false);

            // If validation fails, nothing is written and the result filled by the validator is
            // returned as it is.
            if (DataObjectValidator.TryValidate(incident, ref validationResults))
            {
                HIFIS_Incidents incidentEF = incident.ToEF(authentication);

                try
                {
                    // An IncidentID of 0 marks a new incident, which is queued with whatever child
                    // collections the mapper attached to it.
                    if (incidentEF.IncidentID == 0)
                    {
                        drIncidents.Add(incidentEF);
                    }
                    else
                    {
                        // For an existing incident, the emergency-type, witness and
                        // involved-person rows are replaced as whole sets: all stored rows for
                        // this ID are removed and the incoming ones are added again. For example,
                        // if witnesses A and B are stored and the edit sends only B, both are
                        // removed and B is re-added.
                        var drIncidents_EmergencyTypes = new DataRepository<HIFIS_Incidents_EmergencyTypes>(UnitOfWork);
                        drIncidents_EmergencyTypes.RemoveAll(pw => pw.IncidentID == incidentEF.IncidentID);
                        if (incidentEF.HIFIS_Incidents_EmergencyTypes != null)
                        {
                            foreach (var type in incidentEF.HIFIS_Incidents_EmergencyTypes)
                                drIncidents_EmergencyTypes.Add(type);
                        }
                        drPeopleWitness.RemoveAll(pw => pw.IncidentID == incidentEF.IncidentID);
                        if (incidentEF.HIFIS_Incident_PeopleWitnesses != null)
                        {
                            foreach (var pW in incidentEF.HIFIS_Incident_PeopleWitnesses)
                            {
                                // Each incoming witness row is stamped with the parent's ID before
                                // it is added. The same is done for involved people but not for
                                // emergency types.
                                pW.IncidentID = incidentEF.IncidentID;
                                drPeopleWitness.Add(pW);
                            }
                        }

                        drPeopleInvolved.RemoveAll(pw => pw.IncidentID == incidentEF.IncidentID);
                        if (incidentEF.HIFIS_Incident_PeopleInvolved != null)
                        {
                            foreach (var pI in incidentEF.HIFIS_Incident_PeopleInvolved)
                            {
                                pI.IncidentID = incidentEF.IncidentID;
                                drPeopleInvolved.Add(pI);
                            }
                        }

                        // Documents are only added here, never removed first, so rows already
                        // stored stay in place and the incoming ones are added on top.
                        if (incidentEF.HIFIS_Incidents_Documents != null)
                        {
                            foreach (var document in incidentEF.HIFIS_Incidents_Documents)
                            {
                                drIncidentDocuments.Add(document);
                            }
                        }

                        drIncidents.Update(incidentEF);
                    }

                    // All queued removals, additions and the update are committed together in this
                    // one call. If it throws, the catch below records the error in the result.
                    UnitOfWork.SaveChanges();
                }
                catch(Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResults, e);
                }
            }

            return validationResults;
        }

        public WCFValidationResult Remove(int incidentID, Authentication authentication)
        {
            // The child collections used below are read from the loaded incident's navigation
            // properties.
            HIFIS_Incidents incidentEF = drIncidents.GetByID(incidentID);
            WCFValidationResult validationResults = new WCFValidationResult(false);
            var drIncidents_EmergencyTypes = new DataRepository<HIFIS_Incidents_EmergencyTypes>(UnitOfWork);
            try
            {
                // Each child set is removed by its own primary keys before the incident itself is
                // removed. The Count checks skip the call when a set is empty.
                if (incidentEF.HIFIS_Incident_PeopleWitnesses.Count > 0)
                    drPeopleWitness.RemoveAll(incidentEF.HIFIS_Incident_PeopleWitnesses.Select(pw => (object) pw.PeopleWitnessID).ToList());

                if (incidentEF.HIFIS_Incident_PeopleInvolved.Count > 0)
                    drPeopleInvolved.RemoveAll(incidentEF.HIFIS_Incident_PeopleInvolved.Select(pw => (object)pw.PeopleInvolvedID).ToList());

                if (incidentEF.HIFIS_Incidents_EmergencyTypes.Count > 0)
                    drIncidents_EmergencyTypes.RemoveAll(incidentEF.HIFIS_Incidents_EmergencyTypes.Select(pw => (object)pw.Incidents_EmergencyTypeID).ToList());
                if (incidentEF.HIFIS_Incidents_Documents.Count > 0)
                    drIncidentDocuments.RemoveAll(incidentEF.HIFIS_Incidents_Documents.Select(pw => (object)pw.IncidentDocumentID).ToList());

                drIncidents.Remove(incidentEF);

                // The child deletions and the incident deletion are committed in a single save.
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResults, e);
            }
            
            return validationResults;
        }

        private IQueryable<HIFIS_Incidents> applyFilters(IQueryable<HIFIS_Incidents> query, IncidentFilter filters)
        {
            // A null filter leaves the query unchanged. Otherwise each filter that is set adds
            // another Where, so all set filters must match together.
            if (filters == null) return query;
            // Client ID filters are first resolved to the client's person. An unknown client ID
            // adds no condition, so that filter is silently ignored.
            if(filters.ClientIDInvolvedOrWitness.HasValue)
            {
                var person = drClients.GetByID(filters.ClientIDInvolvedOrWitness.Value);
                if (person != null)
                    query = query.Where(i => i.HIFIS_Incident_PeopleInvolved.Any(ip => ip.PersonID == person.PersonID) ||
                        i.HIFIS_Incident_PeopleWitnesses.Any(ip => ip.PersonID == person.PersonID));
            }
            if(filters.ClientIDInvolvedOnly.HasValue)
            {
                var person = drClients.GetByID(filters.ClientIDInvolvedOnly.Value);
                if (person != null)
                    query = query.Where(i => i.HIFIS_Incident_PeopleInvolved.Any(ip => ip.PersonID == person.PersonID));
            }
            if(filters.ClientIDWitnessOnly.HasValue)
            {
                var person = drClients.GetByID(filters.ClientIDWitnessOnly.Value);
                if (person != null)
                    query = query.Where(i => i.HIFIS_Incident_PeopleWitnesses.Any(ip => ip.PersonID == person.PersonID));
            }
            // Person ID filters match the people-involved and witness rows directly, without
            // looking up a client.
            if (filters.PersonIDInvolvedOrWitness.HasValue)
            {
                query = query.Where(i => i.HIFIS_Incident_PeopleInvolved.Any(ip => ip.PersonID == filters.PersonIDInvolvedOrWitness) ||
                        i.HIFIS_Incident_PeopleWitnesses.Any(ip => ip.PersonID == filters.PersonIDInvolvedOrWitness));
            }
            if (filters.PersonIDInvolvedOnly.HasValue)
            {
                query = query.Where(i => i.HIFIS_Incident_PeopleInvolved.Any(ip => ip.PersonID == filters.PersonIDInvolvedOnly));
            }
            if (filters.PersonIDWitnessOnly.HasValue)
            {
                query = query.Where(i => i.HIFIS_Incident_PeopleWitnesses.Any(ip => ip.PersonID == filters.PersonIDWitnessOnly));
            }
            if (filters.OrganizationID.HasValue)
            {
                // Keeps incidents whose organization has PrivacyYN set to "N", plus those of the
                // given organization whatever its privacy flag.
                query = query.Where(i => i.HIFIS_Organizations.PrivacyYN == "N" || i.OrganizationID == filters.OrganizationID);
            }
            if(filters.DaysPast != null)
            {
                // A DaysPast of 0 removes any date limit. Any other value spans from now minus
                // that many days up to 23:59:59 today. For example, with DaysPast 7 at 14:00, the
                // range starts at 14:00 seven days ago, so earlier incidents that day are
                // excluded.
                DateTime oldestDate = (filters.DaysPast == 0) ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays(filters.DaysPast.Value));
                DateTime newestDate = (filters.DaysPast == 0) ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59); // End of current day
                query = query.Where(d => d.IncidentDateAndTime <= newestDate && d.IncidentDateAndTime >= oldestDate);
            }

            return query;
        }

    }
}
