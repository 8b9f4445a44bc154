/*
 * Reads and maintains client service data. GetClientServicesList turns a client's service rows of
 * chosen types into Services contracts, each tagged with the ID of the type-specific record behind
 * it. GetUsedServiceTypes lists which service types a client has any service under. MergeClusters
 * moves people, organizations, houses and places from one cluster to another in one SQL batch and
 * can delete the emptied cluster, and RebuildIndex rebuilds the full-text catalog. The read
 * methods go through the shared repositories and unit of work, while the merge opens its own
 * HIFISEntities context.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using SqlParameter = Npgsql.NpgsqlParameter;
using System.Linq;
using Support_Services = HIFIS.ENUMS.CommonClasses.ServiceTypes;
namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class SupportBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Returns client services list by client ID and service type IDs.
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <param name="serviceTypeIDs">Service Type ID List</param>
        /// <param name="authentication">Authentication</param>
        internal List<HIFIS.CONTRACTS.WCFContracts.DataContracts.Services> GetClientServicesList(int clientID, List<short> serviceTypeIDs, Authentication authentication)
        {
            // Keeps only rows for this client whose service type is in serviceTypeIDs; an empty
            // serviceTypeIDs list matches no rows and so gives an empty result.
            List<HIFIS_Client_Services> hIFIS_Client_Services =
               drClientServices.Get(null)
                .Where(c => c.ClientID == clientID)
                .Where(c => serviceTypeIDs.Any(t => t == c.HIFIS_Services.ServiceTypeID)).ToList();
            var sList = new List<HIFIS.CONTRACTS.WCFContracts.DataContracts.Services>();
            foreach (var item in hIFIS_Client_Services)
            {
                // The casts on DateStart and OrganizationID need both to be set on the service; a
                // null value makes the cast throw.
                var s = new HIFIS.CONTRACTS.WCFContracts.DataContracts.Services()
                {
                    ServiceID = item.ServiceID,
                    ServiceTypeID = (short)item.HIFIS_Services.ServiceTypeID,
                    DateStart = (DateTime)item.HIFIS_Services.DateStart,
                    DateEnd = item.HIFIS_Services.DateEnd,
                    OrganizationName = BaseTableMapper.OrgName(item.HIFIS_Services.HIFIS_Organizations, authentication),
                    OrganizationID = (int)item.HIFIS_Services.OrganizationID
                };

                // ServiceRecordID comes from the first linked row of the collection that matches
                // the service type, so a service with several linked rows reports only one of
                // them.
                switch (item.HIFIS_Services.ServiceTypeID)
                {
                    case ((int)Support_Services.ServiceLogCaseManagement):
                        s.ServiceRecordID = (long)item.HIFIS_Services.HIFIS_Cases.FirstOrDefault().CaseID;
                        break;
                    // Contact attempts, delete logs and any type not listed here leave
                    // ServiceRecordID at its default value.
                    case ((int)Support_Services.ServiceLogContactAttempt):
                        break;
                    case ((int)Support_Services.ServiceLogGoodsServices):
                        s.ServiceRecordID = (long)item.HIFIS_Services.HIFIS_GoodsActivities.FirstOrDefault().GoodsActivitiesID;
                        break;
                    case ((int)Support_Services.ServiceLogGroupActivity):
                        s.ServiceRecordID = (long)item.HIFIS_Services.HIFIS_GroupActivities.FirstOrDefault().GroupActivityID;
                        break;
                    // Adoption and co-op housing both keep their record in house placements, so
                    // they share one branch.
                    case ((int)Support_Services.ServiceLogHousingAdoption):
                    case ((int)Support_Services.ServiceLogHousingCoOp):
                        s.ServiceRecordID = (long)item.HIFIS_Services.HIFIS_HousePlacements.FirstOrDefault().HousePlacementID;
                        break;
                    case ((int)Support_Services.ServiceLogHousingSubsidy):
                        s.ServiceRecordID = (long)item.HIFIS_Services.HIFIS_HousingSubsidy.FirstOrDefault().ClientHouseID;
                        break;
                    case ((int)Support_Services.ServiceLogLodgingBooking):
                        s.ServiceRecordID = item.HIFIS_Services.HIFIS_Reservations.FirstOrDefault().ReservationID;
                        break;
                    // SPDAT and VAT assessments also carry the intake's IntakeType in
                    // SecondaryRecordID.
                    case ((int)Support_Services.ServiceLogSPDATAssessment):
                        s.ServiceRecordID = item.HIFIS_Services.HIFIS_SPDAT_Intake.FirstOrDefault().IntakeID;
                        s.SecondaryRecordID = (long)item.HIFIS_Services.HIFIS_SPDAT_Intake.FirstOrDefault().IntakeType;
                        break;
                    case ((int)Support_Services.ServiceLogStays):
                        s.ServiceRecordID = item.HIFIS_Services.HIFIS_Stays.FirstOrDefault().StayID;
                        break;
                    case ((int)Support_Services.ServiceLogStorage):
                        s.ServiceRecordID = (long)item.HIFIS_Services.HIFIS_StoredItems.FirstOrDefault().StoredItemID;
                        break;
                    case ((int)Support_Services.ServiceLogTurnAway):
                        s.ServiceRecordID = item.HIFIS_Services.HIFIS_Turnaways.FirstOrDefault().TurnawayID;
                        break;
                    case ((int)Support_Services.ServiceLogVATAssessment):
                        s.ServiceRecordID = item.HIFIS_Services.HIFIS_VAT_Intake.FirstOrDefault().IntakeID;
                        s.SecondaryRecordID = (long)item.HIFIS_Services.HIFIS_VAT_Intake.FirstOrDefault().IntakeType;
                        break;
                    case ((int)Support_Services.ServiceLogDiversion):

                        s.ServiceRecordID = (long)item.HIFIS_Services.HIFIS_Diversions.FirstOrDefault().DiversionID;
                        break;
                    case ((int)Support_Services.DeleteServiceLog):
                        break;
                }
                sList.Add(s);
            }
            return sList;
        }

        /// <summary>
        /// Retrieve list of used service types per client ID
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <param name="authentication">Authentication</param>
        internal List<int> GetUsedServiceTypes(int clientID, Authentication authentication)
        {
            // Groups the client's services by ServiceTypeID and takes the type ID from the first
            // service of each group, giving one entry per distinct type. For example, services of
            // types 3, 3 and 7 give 3 and 7, in the order the grouping returns them. A client with
            // no services gives an empty list.
            var services = new DataRepository<HIFIS_Services>(UnitOfWork)
                .Get()
                .Where(c => c.HIFIS_Client_Services.Any(cs => cs.ClientID == clientID))
                .GroupBy(s => s.ServiceTypeID).Select(s => new { id = s.FirstOrDefault().HIFIS_ServiceTypes.ID })
                .ToList();
            // Copies the anonymous results into plain ints.
            var list = new List<int>();
            foreach (var service in services)
            {
                list.Add((int)service.id);
            }

            return list;
        }

        /// <summary>
        /// Merge option for cluster
        /// </summary>
        /// <param name="FromClusterID">From which Cluster ID</param>
        /// <param name="ToClusterID">To which Cluster ID</param>
        /// <param name="MaintainClusterYN">Keep the source cluster; when false the source cluster is deleted after the merge</param>
        /// <param name="authentication">Authentication</param>
        internal WCFValidationResult MergeClusters(int FromClusterID, int ToClusterID, bool MaintainClusterYN, Authentication authentication)
        {
            // Returned as is when the merge runs without error; an exception is recorded into it
            // by the catch handler.
            var wcfValidationResult = new WCFValidationResult(false);
            try
            {
                // Validation
                bool FromClusterIDExist = drCluster.Get(f => f.ClusterID == FromClusterID).Any();
                // The merge runs only when both clusters exist, the caller's current cluster is
                // not the source and the caller's userID is 1. The batch repoints rows in four
                // tables. Its DELETE then compares MaintainClusterYN.ToString() with 'False',
                // ignoring case. Passing false sends "False", which matches, so the source cluster
                // is deleted; true sends "True" and the cluster is kept.
                bool TooClusterIDExist = drCluster.Get(f => f.ClusterID == ToClusterID).Any();

                // Check if the Cluster ID exist and current cluster does not match from cluster ID
                if (FromClusterIDExist && TooClusterIDExist && authentication.CurrentClusterID != FromClusterID && authentication.userID == 1)
                {
                    // SQL command update to change current cluster ID
                    string command = " Update HIFIS_People set ClusterID = @ToClusterID WHERE ClusterID = @FromClusterID;\r\n" +
                                                    "Update HIFIS_Organizations set ClusterID = @ToClusterID WHERE ClusterID = @FromClusterID;\r\n" +
                                                    "Update HIFIS_Houses set ClusterID = @ToClusterID WHERE ClusterID = @FromClusterID;\r\n" +
                                                    "Update HIFIS_Places set ClusterID = @ToClusterID WHERE ClusterID = @FromClusterID;\r\n" +
                                                    "DELETE FROM HIFIS_Cluster WHERE ClusterID = @FromClusterID AND UPPER('False') = UPPER(@MaintainClusterYN)";

                    // Execute command in database
                    var result = new HIFISEntities().Database.ExecuteSqlCommand(command,
                        new SqlParameter("@FromClusterID", FromClusterID),
                        new SqlParameter("@ToClusterID", ToClusterID),
                        new SqlParameter("@MaintainClusterYN", MaintainClusterYN.ToString()));
                }
                else
                {
                    // When any condition fails, nothing is changed and a new result built with
                    // true is returned in place of the shared one.
                    return new WCFValidationResult(true);
                }
            }
            catch (Exception ex)
            {
                // Errors from the existence checks or the SQL batch are folded into the result and
                // are not rethrown.
                Helper.FormatErrorMessageValidationResults(ref wcfValidationResult, ex);
            }

            return wcfValidationResult;
        }
        /// <summary>
        /// Rebuilds the clients full text index.
        /// </summary>
        /// <param name="authentication">The authentication.</param>
        /// <returns>WCFValidationResult.</returns>
        public WCFValidationResult RebuildIndex(Authentication authentication)
        {
            var returnValue = new WCFValidationResult(false);
            // Full-text catalog rebuild statement, run directly against the database.
            var command = "ALTER FULLTEXT CATALOG [FTCatalog] REBUILD";
            // EnsureTransaction makes the command run inside a transaction, starting one if none
            // is active, and the value ExecuteSqlCommand returns is stored in Result.
            returnValue.Result = 
            UnitOfWork.GetDataContext().Database.ExecuteSqlCommand(System.Data.Entity.TransactionalBehavior.EnsureTransaction, command);
            return returnValue;
        }
    }
}
