/*
 * Builds one page of client rows for a data export table, plus a total row count. The page query
 * orders clients by ID and joins each one to its family head's name and birth date and to a
 * country name. After the query runs, each client with a birth date gets an identifier from
 * EncryptClientID, and its birth date is then cut to the first of the month.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using NHIS.Models.Export;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class DataExportBusinessRules : BaseBusinessRules
    {

        internal DataExportTableViewData GetClientsTableViewData(int skip, int take)
        {
            DataExportTableViewData result = new DataExportTableViewData();

            var exportClientsQuery = drExportClients.Get();
            // The count covers every row, including ID 1, which the page query below leaves out.
            result.Count = exportClientsQuery.Count();

            var countryTable = drCountryTypes.Get();

            // Ordering by ID keeps the Skip/Take pages stable: skip 20, take 10 returns the 21st
            // to 30th remaining rows.
            var query = exportClientsQuery
                .Where(x => x.ID != 1)
                .OrderBy(x => x.ID)
                .Skip(skip)
                .Take(take)
                .Select(client => new
                {
                    FamHeadInfo = exportClientsQuery
                        .Where(c => c.ID == client.FamilyHeadID)
                        .Select(c => new
                        {
                            FirstName = c.FirstName,
                            LastName = c.LastName,
                            DateOfBirth = c.DateOfBirth
                        }).FirstOrDefault(),
                    deClient = new ClientExportTableData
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
                        CountryOfBirthName = countryTable.Where(c => ((int?)(int)c.LegacyID) == client.CountryOfBirth).Select(c => c.NameE).FirstOrDefault(),
                    }
                }).ToList();

            // The projected rows are already in memory here, so the identifier and date changes
            // run on the client objects, not in the query.
            foreach (var entry in query)
            {
                var clientExportData = entry.deClient;
                
                if (clientExportData.DateOfBirth.HasValue)
                {
                    // The identifier must be built before the next line, because it uses the full
                    // birth date.
                    clientExportData.UniqueIdentifier = EncryptClientID(clientExportData.LastName, clientExportData.FirstName, StringifyDOB(clientExportData.DateOfBirth.Value));
                    // For example, 1985-07-23 becomes 1985-07-01.
                    clientExportData.DateOfBirth = new DateTime(clientExportData.DateOfBirth.Value.Year, clientExportData.DateOfBirth.Value.Month, 1);
                }
                // The family head's birth date comes from the query and is not truncated, so both
                // identifiers use full dates.
                if (entry.FamHeadInfo != null && entry.FamHeadInfo.DateOfBirth.HasValue)
                    clientExportData.FamilyHeadUniqueIdentifier = EncryptClientID(entry.FamHeadInfo.LastName, entry.FamHeadInfo.FirstName, StringifyDOB(entry.FamHeadInfo.DateOfBirth.Value));

                result.Clients.Add(clientExportData);
            }

            return result;
        }
    }
}
