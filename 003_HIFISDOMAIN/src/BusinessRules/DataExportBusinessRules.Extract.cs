/*
 * Builds a complete data export in memory. It projects the export clients, with their stays,
 * turnaways and indicators, into export models, then adds organizations, custom indicators and bed
 * count history. It then calls HashClients, marks the anonymous client, truncates dates of birth
 * and fills in record counts. Progress is reported through UpdateExportInProgressStatus between
 * stages, so the status sequence follows the order of the extraction steps.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Data.Entity;
using System.Security.Cryptography;
using NHIS.Models.Export;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class DataExportBusinessRules : BaseBusinessRules
    {
        internal NHIS.Models.Export.DataExport GetDataExport()
        {
            LogMethodSource = "GetDataExport";
            NHIS.Models.Export.DataExport dataExport = new NHIS.Models.Export.DataExport();

            // The unit of work's context is cast to DbContext to reach Database.CommandTimeout,
            // which is raised before any query in this method runs, including the large client
            // projection below.
            var context = ((DbContext)UnitOfWork.GetDataContext());
            context.Database.CommandTimeout = GetCommandTimeout();

            UpdateExportInProgressStatus(ExportStatus.ExtractingData);
            // The nested Select calls over the EXPORT_ navigation collections are part of one LINQ
            // projection, and the query runs when the outer ToList is called. All clients and
            // their child rows are then held in memory at once. Nullable ObservedAboriginal and
            // ObservedDisability on turnaways become false when null, and the indicator Type is
            // cast straight to the export IndicatorType enum.
            dataExport.Clients = drExportClients.Get(null, null, null)
                .AsNoTracking() //explicit AsNoTracking is apparently useful when dealing with a large amount of data
                .Select(client => new NHIS.Models.Export.Client()
                {
                    ID = client.ID,
                    LastName = client.LastName,
                    FirstName = client.FirstName,
                    FamilyHeadID = client.FamilyHeadID,
                    Gender = client.Gender,
                    DateOfBirth = client.DateOfBirth,
                    AboriginalIndicator = client.AboriginalIndicator,
                    CitizenshipStatus = client.CitizenshipStatus,
                    VeteranIndicator = client.VeteranIndicator,
                    CountryOfBirth = client.CountryOfBirth,
                    FamilyRoleType = client.FamilyRoleType,
                    Admissions = client.EXPORT_Stays
                                    .Select(adm => new NHIS.Models.Export.Admission()
                                    {
                                        OrganizationID = adm.OrganizationID,
                                        StartDate = adm.StartDate,
                                        EndDate = adm.EndDate,
                                        ReasonForService = adm.ReasonForService,
                                        ReasonForDischarge = adm.ReasonForDischarge,
                                        FamilyHeadClientID = adm.FamilyHeadClientID,
                                        FamilyRoleID = adm.FamilyRoleID,
                                        AboriginalIndicator = adm.HistoricalAboriginalIndicator,
                                        CitizenshipStatus = adm.HistoricalCitizenshipStatus
                                    })
                                    .ToList(),
                    Turnaways = client.EXPORT_Turnaways
                                    .Select(ta => new NHIS.Models.Export.Turnaway()
                                    {
                                        OrganizationID = ta.OrganizationID,
                                        Date = ta.Date,
                                        ReasonForTurnaway = ta.ReasonForTurnaway,
                                        AgeCategory = ta.AgeCategory,
                                        Gender = ta.Gender,
                                        ObservedAboriginal = ta.ObservedAboriginal ?? false,
                                        ObservedDisability = ta.ObservedDisability ?? false
                                    })
                                    .ToList(),
                    Indicators = client.EXPORT_Indicators
                                    .Select(ind => new NHIS.Models.Export.Indicator()
                                    {
                                        Type = (NHIS.Models.Export.IndicatorType)ind.Type,
                                        TypeID = ind.TypeID,
                                        StartDate = ind.StartDate,
                                        EndDate = ind.EndDate
                                    })
                                    .ToList()
                })
                .ToList();
            UpdateExportInProgressStatus(ExportStatus.ExtractedData);

            // Organizations are passed through GetOrganizations before being stored, rather than
            // copied field by field here.
            dataExport.Organizations = GetOrganizations(drExportOrganizations.Get());
            UpdateExportInProgressStatus(ExportStatus.OrganizationExtracted);
            dataExport.CustomIndicators = GetCustomIndicators();
            // This status is set after custom indicators are fetched and names the bed count step
            // that follows, unlike the other updates, which report a finished stage.
            UpdateExportInProgressStatus(ExportStatus.RetrievingBedCount);
            dataExport.BedCountHistorys = GetBedCountHistory();
            UpdateExportInProgressStatus(ExportStatus.BedCountHistoryRetrieved);


            // Hashing runs only after every client, organization, indicator and bed count list has
            // been loaded, and before the ID and date adjustments in the loop below.
            dataExport.HashClients();
            UpdateExportInProgressStatus(ExportStatus.HashedData);

            //Once client data is hashed, the client with ID 1 is flagged as anonymous
            foreach (NHIS.Models.Export.Client client in dataExport.Clients)
            {
                // The ID is still compared with 1 after hashing, so the anonymous flag depends on
                // what HashClients leaves in ID.
                if (client.ID == 1)
                    client.Anonymous = true;
                if (client.DateOfBirth != null)
                {
                    // Keeps the year and month and sets the day to 1, dropping any time of day.
                    // For example, 1985-07-23 becomes 1985-07-01. Null dates are left null.
                    client.DateOfBirth = new DateTime(((DateTime)client.DateOfBirth).Year, ((DateTime)client.DateOfBirth).Month, 1); //NAIS-1088
                }
            }

            // Each count comes from a separate Get() call on its repository, not from the lists
            // loaded above. ClientCount uses Get() without the three null arguments used for the
            // client query.
            dataExport.OrganizationCount = drExportOrganizations.Get().Count();
            dataExport.ClientCount = drExportClients.Get().Count();
            dataExport.StayCount = drExportStays.Get().Count();
            dataExport.TurnawayCount = drExportTurnaways.Get().Count();
            dataExport.IndicatorCount = drExportIndicators.Get().Count();
            dataExport.CustomLookupCount = drExportCustomLookups.Get().Count();
            dataExport.BedCountHistoryCount = drExportBedCountHistory.Get().Count();

            // The last status set before returning is HashedData; the loop and counts above report
            // no status of their own.
            return dataExport;
        }
    }
}
