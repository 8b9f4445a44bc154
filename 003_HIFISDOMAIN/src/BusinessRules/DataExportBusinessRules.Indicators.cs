/*
 * Builds one page of exported indicators for a table view. Count holds the total number of
 * indicator rows, and the page comes from skip and take after ordering by ID, so pages do not
 * overlap. Each row is loaded with its client's name and birth date, then mapped to
 * IndicatorExportTableData.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using NHIS.Models.Export;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class DataExportBusinessRules : BaseBusinessRules
    {
        internal DataExportTableViewData GetIndicatorsTableViewData(int skip, int take)
        {
            DataExportTableViewData indicatorsViewModel = new DataExportTableViewData();
            var DBIndicators = drExportIndicators.Get();
            indicatorsViewModel.Count = DBIndicators.Count();

            var indicatorsSubset = DBIndicators
                .OrderBy(x => x.ID)
                .Skip(skip)
                .Take(take);

            // Only the fields needed are selected, and ToList runs the query before the client ID
            // is derived in memory.
            var workingList = indicatorsSubset.Select(ind => new {
                LastName = ind.EXPORT_Clients.LastName,
                FirstName = ind.EXPORT_Clients.FirstName,
                DOB = ind.EXPORT_Clients.DateOfBirth,
                Type = ind.Type,
                TypeID = ind.TypeID,
                StartDate = ind.StartDate,
                EndDate = ind.EndDate
            }).ToList();

            foreach (var item in workingList)
            {
                var deIndicator = new IndicatorExportTableData()
                {
                    Type = (IndicatorType)item.Type,
                    TypeID = item.TypeID,
                    StartDate = item.StartDate,
                    EndDate = item.EndDate
                };
                // ClientID is built by EncryptClientID from last name, first name and the
                // stringified birth date. It stays unset when the birth date is null.
                if (item.DOB != null)
                {
                    deIndicator.ClientID = EncryptClientID(item.LastName, item.FirstName, StringifyDOB(item.DOB.Value));
                }
                indicatorsViewModel.Indicators.Add(deIndicator);
            }
            return indicatorsViewModel;
        }
    }
}
