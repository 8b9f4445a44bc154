/*
 * Builds one page of de-identified admission rows for an export table view. Stays are counted in
 * full, ordered by ID and paged with skip and take. Each stay is projected with the client's name
 * and birth date, the family head's name and birth date, and the organization name looked up from
 * the organization and client sets. A second pass turns those identifying fields into encrypted
 * IDs for the client and family head, and only the de-identified rows are added to the result.
 */
using AutoMapper;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.Repositories;
using NHIS.Models.Export;
using System;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class DataExportBusinessRules : HIFIS.DOMAIN.BusinessRules.BaseBusinessRules
    {
        internal DataExportTableViewData GetAdmissionsTableViewData(int skip, int take)
        {
            var data = new DataExportTableViewData();
            // Count stays
            var stays = drExportStays.Get();
            // Count is the total of all stays, not of the page: with 250 stays and take 50, Count
            // is still 250.
            data.Count = stays.Count();

            var orgs = drExportOrganizations.Get();
            var clients = drExportClients.Get();

            // Ordering by ID before Skip and Take keeps pages consistent: skip 100, take 50
            // returns the 101st to 150th stays by ID.
            var pagedResult = stays.OrderBy(x => x.ID).Skip(skip).Take(take);

            var admList = pagedResult.Select(adm => new {
                LastName = adm.EXPORT_Clients.LastName,
                FirstName = adm.EXPORT_Clients.FirstName,
                DOB = adm.EXPORT_Clients.DateOfBirth,
                FamHeadInfo = clients.Where(c => c.ID == adm.FamilyHeadClientID).Select(c => new { c.FirstName, c.LastName, c.DateOfBirth }).FirstOrDefault(),

                deAdmission = new AdmissionExportTableData // deAdmission for deidentified admission
                {
                    OrganizationID = adm.OrganizationID,
                    StartDate = adm.StartDate,
                    EndDate = adm.EndDate,
                    ReasonForService = adm.ReasonForService,
                    ReasonForDischarge = adm.ReasonForDischarge,
                    FamilyHeadClientID = adm.FamilyHeadClientID,
                    FamilyRoleID = adm.FamilyRoleID,
                    AboriginalIndicator = adm.HistoricalAboriginalIndicator,
                    CitizenshipStatus = adm.HistoricalCitizenshipStatus,
                    OrganizationName = orgs.Where(org => org.ID == adm.OrganizationID).Select(c => (c.Name)).FirstOrDefault()
                }
            }).ToList();

            foreach (var admission in admList)
            {
                // Without a birth date the ClientID stays unset, because the encrypted ID is built
                // from last name, first name and the stringified date.
                if (admission.DOB.HasValue)
                    admission.deAdmission.ClientID = EncryptClientID(admission.LastName, admission.FirstName, StringifyDOB((DateTime)admission.DOB));
                // FamHeadInfo is null when no client matches FamilyHeadClientID. In that case, or
                // when the head has no birth date, FamilyHeadUniqueIdentifier is left unset.
                if (admission.FamHeadInfo != null && admission.FamHeadInfo.DateOfBirth.HasValue)
                    admission.deAdmission.FamilyHeadUniqueIdentifier = EncryptClientID(admission.FamHeadInfo.LastName, admission.FamHeadInfo.FirstName, StringifyDOB((DateTime)admission.FamHeadInfo.DateOfBirth));

                data.Admissions.Add(admission.deAdmission);
            }

            return data;
        }
    }
}
