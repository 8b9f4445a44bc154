/*
 * Builds the paged table view data for exported turnaway records, and a total count for exported
 * indicator records. The turnaway method counts every row, pages the rows by ID and copies each
 * one into a table row. It looks up the organization name from the organization table and derives
 * ClientID from the linked client's name and date of birth. The indicator method sets the count
 * from all indicator rows and projects each row with its client's name fields.
 */
using System;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA;
using HIFIS.DATA.Repositories;
using NHIS.Models.Export;
using HIFIS.VERSION;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class DataExportBusinessRules : BaseBusinessRules
    {
        internal DataExportTableViewData GetTurnawaysTableViewData(int skip, int take)
        {
            DataExportTableViewData turnawayViewModel = new DataExportTableViewData();
            // The count is taken over every turnaway before paging, so it is the pager's total
            // rather than the size of this page.
            var DBTurnaways = drExportTurnaways.Get();
            turnawayViewModel.Count = DBTurnaways.Count();
            var orgTable = drExportOrganizations.Get();
            // Ordering by ID gives skip and take a stable sequence; for example, skip 20 and take
            // 10 return the 21st to 30th rows by ID.
            var clientsubset = DBTurnaways
                .OrderBy(x => x.ID)
                .Skip(skip)
                .Take(take);

            // Name and date of birth travel beside each row so that ClientID can be computed after
            // ToList, in memory; null observed flags become false.
            var workingList = clientsubset.Select(ta => new {
                LastName = ta.EXPORT_Clients.LastName,
                FirstName = ta.EXPORT_Clients.FirstName,
                DOB = ta.EXPORT_Clients.DateOfBirth,
                deTurnaway = new TurnawayExportTableData()
                {
                    OrganizationID = ta.OrganizationID,
                    Date = ta.Date,
                    ReasonForTurnaway = ta.ReasonForTurnaway,
                    AgeCategory = ta.AgeCategory,
                    Gender = ta.Gender,
                    ObservedAboriginal = ta.ObservedAboriginal ?? false,
                    ObservedDisability = ta.ObservedDisability ?? false,
                    OrganizationName = orgTable.Where(c => c.ID == ta.OrganizationID)
                        .Select(c => c.Name).FirstOrDefault(),
                    isAnon = ta.EXPORT_Clients.ID == 1
                }
            }).ToList();

            foreach (var item in workingList)
            {
                // Rows whose client has no date of birth keep ClientID unset.
                if(item.DOB != null )
                {
                    item.deTurnaway.ClientID = EncryptClientID(item.LastName, item.FirstName, StringifyDOB(item.DOB.Value));
                }
                turnawayViewModel.Turnaways.Add(item.deTurnaway);
            }
            return turnawayViewModel;
        }

        internal DataExportTableViewData GetIndicatorsTableViewDataNew(int skip, int take)
        {
            DataExportTableViewData indicatorsViewModel = new DataExportTableViewData();
            var DBIndicators = drExportIndicators.Get();
            // This count covers all indicator rows, regardless of skip and take.
            indicatorsViewModel.Count = DBIndicators.Count();

            var workingList = DBIndicators.Select(ind => new {
                LastName = ind.EXPORT_Clients.LastName,
                FirstName = ind.EXPORT_Clients.FirstName,
                DOB = ind.EXPORT_Clients.DateOfBirth,
                Indicators = new IndicatorExportTableData()
                {
                    Type = (IndicatorType)ind.Type,
                    TypeID = ind.TypeID,
                    StartDate = ind.StartDate,
                    EndDate = ind.EndDate
                }
            }).ToList();

            return indicatorsViewModel;
        }
    }
}
