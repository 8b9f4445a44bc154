/*
 * Fills a set of export tables through a stored procedure and reads them back as model objects for
 * display and paging. A single-row EXPORT_ExportProgress table is written, read and cleared with
 * raw SQL. A manual generation inserts that row before running and deletes it afterwards, and an
 * automatic run skips it. A failed manual run is logged and saved to export history.
 * IsGeneratedDataValid compares the latest current-snapshot history entry with the most recent
 * quarter end to classify the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using NHIS.Models;
using NHIS.Models.Export;
using BedCountHistory = NHIS.Models.Export.BedCountHistory;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class DataExportBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Adds up the row counts of six export tables and returns true when any of them holds a
        /// row; bed count history is not among the six.
        /// </summary>
        internal Boolean CheckDataInExportTables()
        {
            int totalExportDataExisting = 0;
            totalExportDataExisting += drExportOrganizations.Get().Count();
            totalExportDataExisting += drExportClients.Get().Count();
            totalExportDataExisting += drExportStays.Get().Count();
            totalExportDataExisting += drExportTurnaways.Get().Count();
            totalExportDataExisting += drExportIndicators.Get().Count();
            totalExportDataExisting += drExportCustomLookups.Get().Count();
            if (totalExportDataExisting == 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// For a manual run, the progress row must be inserted first. If that insert throws, the
        /// method returns without generating anything or writing history.
        /// </summary>
        internal void GenerateExportData(bool isAutoExport, Authentication authentication)
        {
            DateTime start_time = DateTime.Now;
            // Set only after this call's own insert succeeds, so the finally block never deletes a
            // progress row this call did not create.
            bool flagInserted = false;
            try
            {
                if (!isAutoExport)
                {
                    if (!InsertExportinProgress(ExportStatus.COMMANDSTART))
                    {
                        return;
                    }
                    flagInserted = true;
                }
                int? userId = authentication?.userID;
                // The timeout from GetCommandTimeout is applied to the shared context before the
                // procedure is called, so the generation call runs under it.
                UnitOfWork.GetDataContext().Database.CommandTimeout = GetCommandTimeout();
                UnitOfWork.GetDataContext().sp_GenerateExportData(userId);
            }
            catch (Exception e)
            {
                // Automatic runs pass the error to the caller. Manual runs log it and record a
                // failed CURRENT_SNAPSHOT history entry instead.
                if (isAutoExport)
                    throw e;
                else
                {
                    WCFLog(e.ToString());
                    DataExportInfo DF = new DataExportInfo();
                    DF.UserId = authentication?.userID;
                    // Comes from whether authentication is null, not from isAutoExport, so a
                    // manual call made without authentication is recorded as an auto export.
                    DF.AutoExport = (authentication == null) ? true : false;
                    DF.ExportType = DataExportTypes.CURRENT_SNAPSHOT;
                    DF.ExportDateTimeStart = start_time;
                    DF.ExportDateTimeEnd = DateTime.Now;
                    DF.Success = false;
                    DF.Error = e.ToString().Trim();
                    // Read before the finally block deletes the progress row, so it holds the
                    // status reached at failure, or STOPPED if no row exists.
                    DF.LastExportProgress = GetExportProgress().Status;
                    InsertExportHistory(DF, authentication);
                }
            }
            finally
            {
                if (!isAutoExport && flagInserted)
                {
                    DeleteExportInProgress();
                }
            }
        }
        /// <summary>
        /// The list is materialised before mapping, so DataExportMapper.ToWCF runs in memory rather
        /// than inside the database query. Entries come oldest first.
        /// </summary>
        internal List<DataExportInfo> GetExportHistory()
        {
            List<DataExportInfo> info = drDataExports
                                            .Get()
                                            .OrderBy(item => item.ExportDateTimeStart)
                                            .ToList()
                                            .Select((ef) => DataExportMapper.ToWCF(ef))
                                            .ToList();

            return info;
        }

        internal void InsertExportHistory(DataExportInfo exportInfo, Authentication authentication)
        {
            var DB_exportInfo = DataExportMapper.ToEF(exportInfo,authentication);
            try
            {
                // SaveChanges runs right after Add, so the entry is stored at once. Any failure
                // propagates to the caller.
                drDataExports.Add(DB_exportInfo);
                UnitOfWork.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The checks run in order: empty tables, no current-snapshot history, last run failed,
        /// data older than the latest quarter end, otherwise READY.
        /// </summary>
        internal ExportDataStatus IsGeneratedDataValid()
        {
            List<DataExportInfo> exportHistory = GetExportHistory().Where((ex) => ex.ExportType == DataExportTypes.CURRENT_SNAPSHOT).ToList();
            //1. Check if export tables are empty.
            if (!drExportClients.Get().Any()
                && !drExportOrganizations.Get().Any()
                && !drExportStays.Get().Any()
                && !drExportTurnaways.Get().Any()
                && !drExportIndicators.Get().Any()
                && !drExportCustomLookups.Get().Any()
                )
            {
                // Returns DATAEXISTS when all six export tables are empty.
                return ExportDataStatus.DATAEXISTS;
            }
            //2. Check if export data has ever run successfully.
            if (!exportHistory.Any())
            {
                // DATAEXISTS is also returned when the tables hold rows but no current-snapshot
                // export was ever recorded.
                return ExportDataStatus.DATAEXISTS;
            }
            else
            {
                DataExportInfo latestExport = exportHistory.OrderByDescending((ex) => ex.ExportDateTimeStart).FirstOrDefault();
                //3. Check if the latest export run was not successful.
                if (!latestExport.Success)
                {
                    return ExportDataStatus.FAILED;
                }
                else
                {
                    //4. Check if generated data is outdated.
                    List<DateTime> just_dates = new List<DateTime>
                    {
                        new DateTime(DateTime.Now.Year, 3, 31),
                        new DateTime(DateTime.Now.Year,6,30),
                        new DateTime(DateTime.Now.Year,9,30),
                        new DateTime(DateTime.Now.Year - 1,12,31)
                    };

                    // Finds the latest quarter end, at midnight, that is earlier than now. On 15
                    // Aug 2024 the candidates before now are 31 Mar 2024, 30 Jun 2024 and 31 Dec
                    // 2023, so 30 Jun 2024 is chosen. Before 31 Mar the previous year's 31 Dec is
                    // used.
                    DateTime latest_quarter = just_dates.Where((date) => date < DateTime.Now).OrderByDescending((x) => x).FirstOrDefault();

                    // With 30 Jun 2024 as the quarter end, an export started on or before 30 Jun
                    // 00:00 is OLD, and one started on 1 Jul is READY.
                    if (latestExport.ExportDateTimeStart <= latest_quarter)
                        return ExportDataStatus.OLD;

                    return ExportDataStatus.READY;
                }
            }
        }
        /// <summary>
        /// The projection runs as part of the database query. A null BedType becomes UNSPECIFIED
        /// and any other value is cast to the enum.
        /// </summary>
        internal List<Organization> GetOrganizations(IQueryable<EXPORT_Organizations> query)
        {
            List<Organization> org_list = query.Select(org => new Organization
            {
                ID = org.ID,
                Name = org.Name,
                BedType = org.BedType == null ? BedType.UNSPECIFIED : (BedType)org.BedType,  
                ProviderType = org.ProviderType,
                ServiceOfferedType = org.ServiceOfferedType,
                CityName = org.CityName,
                RegularBedCount = org.RegularBedCount,
                OverflowBedCount = org.OverflowBedCount
            }).ToList();
            return org_list;
        }
        /// <summary>
        /// Paging applies only when both skip and take are given, ordered by ID. Otherwise every
        /// row is returned in no set order.
        /// </summary>
        internal List<CustomIndicators> GetCustomIndicators(int? skip=null, int? take=null)
        {
            var query = drExportCustomLookups.Get();
            if(skip!=null && take != null)
            {
                //Do a pagination sort.
                query= query.OrderBy((x)=>x.ID).Skip(skip.Value).Take(take.Value);
            }
            List<CustomIndicators> estimate_list = query.Select((clu)=> new CustomIndicators
            {
                Type = (IndicatorType)clu.Type,
                TypeID = clu.TypeID,
                RollupTypeID = clu.RollupTypeID, 
                NameEnglish = clu.NameEnglish,
                NameFrench = clu.NameFrench
                
            }).ToList();
            return estimate_list;
        }
        /// <summary>
        /// The provider name comes from the related organization row. Paging follows the same rule
        /// as GetCustomIndicators.
        /// </summary>
        internal List<BedCountHistory> GetBedCountHistory(int? skip = null, int? take = null)
        {
            IQueryable<EXPORT_BedCountHistory> query = drExportBedCountHistory.Get();
            if (skip != null && take != null)
            {
                //Do a pagination sort.
                query = query.OrderBy(b => b.ID).Skip(skip.Value).Take(take.Value);
            }
            List<BedCountHistory> history_list = query.Select(b => new BedCountHistory
            {
                ServiceProviderID = b.OrganizationID,
                ServiceProviderName = b.EXPORT_Organizations.Name,
                BedCount = b.BedCount,
                Overflow = (bool)b.Overflow,
                DateTimeModified = b.ModifiedDateTime,
                Active = b.ActiveYN
            }).ToList();
            return history_list;
        }
        /// <summary>
        /// Only the first progress row is read. With no row the status is STOPPED, which the
        /// failure branch of GenerateExportData relies on.
        /// </summary>
        internal DataExportProgress GetExportProgress()
        {
            DataExportProgress DEP = new DataExportProgress();
            DEP.Status = ExportStatus.STOPPED;
            EXPORT_ExportProgress progress = drExportProgress.Get().FirstOrDefault();

            if (progress != null)
                DEP.Status = (ExportStatus)progress.ProgressStatus;
            return DEP;
        }
        internal bool InsertExportinProgress(ExportStatus initialStatus)
        {
            try
            {
                // The row holds the constant 1 and the status as an integer. Any exception makes
                // this return false, which stops a manual generation.
                UnitOfWork.GetDataContext().Database.ExecuteSqlCommand(System.Data.Entity.TransactionalBehavior.EnsureTransaction, String.Format("INSERT INTO EXPORT_ExportProgress VALUES(1, {0})", (int)initialStatus));
            }
            catch
            {
                return false;
            }
            return true;
        }
        internal bool UpdateExportInProgressStatus(ExportStatus status)
        {
            try
            {
                // Updates the status on every row of the table. A failure is logged and returns
                // false instead of throwing.
                UnitOfWork.GetDataContext().Database.ExecuteSqlCommand(System.Data.Entity.TransactionalBehavior.EnsureTransaction, String.Format("Update EXPORT_ExportProgress SET ProgressStatus = {0}", (int)status));
            }
            catch (Exception e)
            {
                WCFLog(e.ToString());
                return false;
            }
            return true;
        }
        internal void DeleteExportInProgress()
        {
            try
            {
                // Deletes all progress rows, then checks that the table is empty. Both a delete
                // error and rows left behind are only logged, so callers never see a failure.
                UnitOfWork.GetDataContext().Database.ExecuteSqlCommand(System.Data.Entity.TransactionalBehavior.EnsureTransaction, "DELETE FROM EXPORT_ExportProgress");
                if (drExportProgress.Get().Any())
                    throw new Exception("Critical Error: Failed to delete ExportProgress flag!");
            }
            catch (Exception e)
            {
                WCFLog(e.ToString());
            }
        }
        /// <summary>
        /// Count is the total row count before paging. The page itself is ordered by ID and
        /// projected through GetOrganizations.
        /// </summary>
        internal DataExportTableViewData GetOrganizationsTableViewData(int skip, int take)
        {
            var dataExport = new DataExportTableViewData();
            var dataExportQuery = drExportOrganizations.Get();
            dataExport.Count = dataExportQuery.Count();
            dataExport.Organizations = GetOrganizations(dataExportQuery.OrderBy(x=>x.ID).Skip(skip).Take(take));
            return dataExport;
        }
    }
}
