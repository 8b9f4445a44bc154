using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Data.Entity;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Case Management Business Rules. Should be a light method calling various domain classes
    /// The code should be minimal here. Follow the single responsibility principle.
    /// This class should contain public methods and all class level properties.
    /// If this class requires more that 5-10 lines in a method extract the code for reuse and place into a Domain class
    /// There is no need to commit here. Let the unitofwork class take care of this.
    /// 
    /// Also the http contexts, realtime currentuserid should go here. 
    /// 
    /// Try to think about what use cases you will have and encapsulate them in this class.
    /// 
    /// Use HIFISEntities.SaveChanges() or the DBRepository.Update, Add and Remove method to commit your changes back to the database after
    /// you figure out what changes need to be applied to specific tables.
    /// </summary>
    internal partial class CaseManagementBusinessRules : ServiceBusinessRules
    {
        #region Constructors

        /// <summary>
        /// All repositories below are built on this shared unit of work, so their reads and staged
        /// changes go through one context.
        /// </summary>
        public CaseManagementBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }
        #endregion

        //uses mapper to convert EF object to WCF object and returns the WCF case
        internal Case GetCase(int caseID, Authentication authentication)
        {
            var caseRepo = new DataRepository<HIFIS_Cases>(this.UnitOfWork);

            // The mapper receives whatever GetByID returns for this ID.
            Case caseDetails = CaseManagementMapper.ToWCF_CaseDetails(caseRepo.GetByID(caseID), authentication);

            return caseDetails;
        }

        //Get all cases that match a Filter, queries HIFIS_Cases and applys the filters
        internal List<Case> GetCases(Authentication authentication, CaseFilter filters, bool OrgFilter = false)
        {
            var repo = new DataRepository<HIFIS_Cases>(this.UnitOfWork);
            // ToList runs the filtered, ordered query first, so ToWCF_CaseMini runs in memory;
            // LINQ to Entities cannot translate a C# mapping method. When OrgFilter is set, only
            // services of the caller's current organization are kept before the shared filters
            // apply.
            if(OrgFilter)
                return applyFilters(repo.Get().Where(p => p.HIFIS_Services.OrganizationID == authentication.CurrentOrgID), filters).OrderByDescending(c => c.DateCaseOpened).ToList().Select(ef => ef.ToWCF_CaseMini(authentication)).ToList();

            else
                return applyFilters(repo.Get(), filters).OrderByDescending(c => c.DateCaseOpened).ToList().Select(ef => ef.ToWCF_CaseMini(authentication)).ToList();
        }

        //get paged list of cases based off vw_ClientCases and filters for a Case
        internal PagedList<Case> GetPagedList(Authentication authentication, CaseFilter filter, Pagination pagination)
        {
            var repo = new DataRepository<vw_ClientCases>(this.UnitOfWork);

            //Get IQueryable of cases
            int? clientID = filter.ClientID;
            // A set filter.OrganizationID only switches scope; the caller's CurrentOrgID is
            // compared, not the filter's value. ClientID is copied to a local so the query keeps
            // that value after the property is cleared below.
            IQueryable<vw_ClientCases> query = filter.OrganizationID != null ? repo.Get(c => c.OrganizationID == authentication.CurrentOrgID) : repo.Get(c => c.PrimaryClientID == clientID);

            //Apply filters and get paged list
            PagedList<Case> pagedList = new PagedList<Case>
            {
                FullCount = query.Count(),
                FilteredCount = 0,
                List = new List<Case>()
            };

            // FullCount above counts the scoped rows before any filter; FilteredCount below counts
            // them after.
            query = applyVWFilters(query, filter, authentication.CurrentOrgID);

            // The caller's filter object comes back with both IDs cleared. The queries already
            // built do not read these two properties, so the counts and page are unaffected.
            filter.OrganizationID = null;
            filter.ClientID = null;

            pagedList.FilteredCount = query.Count();

            // Skip takes a row offset, not a page number: Page = 20 and Take = 10 return rows 21
            // to 30. The projection runs in SQL, so only the listed view columns are fetched.
            pagedList.List = query
                    .Skip(pagination.Page)
                    .Take(pagination.Take)
                    .Select(c => new Case()
                    {
                        OrganizationName = c.OrganizationName,
                        OrganizationID = c.OrganizationID,
                        DateStart = c.DateStart,
                        DateEnd = c.DateEnd,
                        PrimaryClientID = c.PrimaryClientID,
                        Clients = new List<ClientReadOnlyVitals>() {
                            new ClientReadOnlyVitals{
                                // Clients holds only the primary client, built from the name
                                // columns of the same view row.
                                ClientID = c.PrimaryClientID,
                                FirstName = c.FirstName,
                                LastName = c.LastName,
                                MiddleName = c.MiddleName
                            }
                        },
                        CaseID = c.CaseID,
                        CaseStateTypeID = c.CaseStateTypeID,
                        CaseWorkerFirstName = c.CaseWorkerFirstName,
                        CaseWorkerLastName = c.CaseWorkerLastName,
                        DesiredOutcomeTypeID = c.DesiredOutcomeTypeID,
                        TargetDate = c.TargetDate
                    }).ToList();

            return pagedList;
        }

        //get all cases past their target date
        internal List<Case> GetCasesPastTargetDate(Authentication authentication, CaseFilter filters, bool OrgFilter = false)
        {
            var repo = new DataRepository<HIFIS_Cases>(this.UnitOfWork);
            // No case state test and no ordering here, unlike GetPastTargetDateCount, so this list
            // can hold more cases than that count.
            if (OrgFilter)
                return applyFilters(repo.Get(c => c.HIFIS_Services.OrganizationID == authentication.CurrentOrgID)
                    .Where(c => c.DesiredOutcomeTargetDate.HasValue && c.DesiredOutcomeTargetDate.Value <= DateTime.Now)
                    .AsQueryable(), filters).ToList().Select(ef => ef.ToWCF_CaseMini(authentication)).ToList();

            else
                return applyFilters(repo.Get(c => c.DesiredOutcomeTargetDate.HasValue && c.DesiredOutcomeTargetDate.Value <= DateTime.Now), filters)
                        .ToList().Select(ef => ef.ToWCF_CaseMini(authentication)).ToList();
        }

        //get a count of all cases past their targete date
        internal int GetPastTargetDateCount(Authentication authentication, CaseFilter filter)
        {
            var repo = new DataRepository<vw_ClientCases>(this.UnitOfWork);

            //Get IQueryable of cases
            IQueryable<vw_ClientCases> query = filter.OrganizationID != null ? repo.Get(c => c.OrganizationID == authentication.CurrentOrgID) : repo.Get(c => c.PrimaryClientID == filter.ClientID);

            // Rows with a null TargetDate never match, because a null comparison is false in SQL.
            return query.Where(c => c.CaseStateTypeID == 1).Where(c => c.TargetDate <= DateTime.Now).Count();
        }

        //insert a case
        internal WCFValidationResult Insert(Case contract, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var pvBR = new PeopleVitalsBusinessRules(UnitOfWork);

            //uses various DataRepositories to add Case and its associated tables
            var caseRepo = new DataRepository<HIFIS_Cases>(this.UnitOfWork);
            var cfRepo = new DataRepository<HIFIS_Cases_ClientFactors>(this.UnitOfWork);

            //use the DataAnnotations validator to check the validation of the contract
            //if the contract has invalidation errors, the method will not add the case
            if (DataObjectValidator.TryValidate(contract, ref validationResult))
            {
                // Passing a third argument selects the other Insert overload; a two-argument call
                // would recurse into this method.
                try
                {
                    //________________SERVICE________________
                    Insert(contract, authentication, null);
                    //________________Case________________
                    var newCase = CaseManagementMapper.ToEF_Case(new HIFIS_Cases(), contract, authentication);
                    caseRepo.Add(newCase);

                    // Runs before the single SaveChanges below, so anything it stages on the
                    // shared unit of work is saved with the case.
                    pvBR.CheckRoleExists(contract.CaseWorkerID, 16);

                    //________________ClientFactors________________
                    foreach (var factor in contract.ClientFactors)
                        cfRepo.Add(CaseManagementMapper.ToEF_ClientFactor(new HIFIS_Cases_ClientFactors(), contract, factor, authentication));

                    // Duplicates are not removed: if the primary client is also in
                    // ClientFamilyIDs, it is passed twice.
                    var clientIDs = new List<int> { contract.PrimaryClientID };
                    if (!Helper.IsEmptyOrNull(contract.ClientFamilyIDs)) clientIDs.AddRange(contract.ClientFamilyIDs);

                    // Saved before UpdateClientState so the new case is in the database when
                    // client states are updated. CaseID is read only after this save.
                    UnitOfWork.SaveChanges();

                    // If this throws, the case is already saved but ObjectID stays unset.
                    Helper.UpdateClientState(clientIDs, UnitOfWork);

                    validationResult.ObjectID = newCase.CaseID;
                }
                catch (Exception e)
                {
                    // Every exception becomes the returned result instead of propagating,
                    // including a null ClientFactors list hitting the loop above.
                    Helper.FormatErrorMessageValidationResults(ref validationResult, e);
                }
            }
            return validationResult;
        }

        //update the case
        internal WCFValidationResult Update(Case contract, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var caseRepo = new DataRepository<HIFIS_Cases>(this.UnitOfWork);
            var cfRepo = new DataRepository<HIFIS_Cases_ClientFactors>(this.UnitOfWork);

            if (DataObjectValidator.TryValidate(contract, ref validationResult))
            {
                // base.Update is required; a plain Update call with these arguments would recurse
                // into this method.
                try
                {
                    //________________SERVICE________________
                    base.Update(contract, authentication);
                    //________________Case________________
                    var caseEF = caseRepo.GetByID(contract.CaseID);

                    caseEF = CaseManagementMapper.ToEF_Case(caseEF, contract, authentication);
                    //________________ClientFactors________________
                    cfRepo.RemoveAll(ccf => ccf.CaseID == contract.CaseID);
                    // Client factors are replaced wholesale; the removals and the re-adds are
                    // committed by the same SaveChanges below.
                    foreach (var id in contract.ClientFactors)
                        cfRepo.Add(CaseManagementMapper.ToEF_ClientFactor(new HIFIS_Cases_ClientFactors(), contract, id, authentication));

                    //Save the changes
                    caseRepo.Update(caseEF);
                    UnitOfWork.SaveChanges();

                    validationResult.ObjectID = caseEF.CaseID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, e);
                }
            }
            return validationResult;
        }

        /*a safe mechanism to remove the references from the tables.
             */
        internal WCFValidationResult DeleteCaseService(int serviceID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            try
            {
                // A separate context, not the shared unit of work, so these deletes are committed
                // only by dd.SaveChanges and the context is disposed afterwards.
                using (HIFISEntities dd = new HIFISEntities())
                {
                    // An unknown serviceID, or a service with no case, gives null here and a
                    // NullReferenceException next, which ends up in the result below.
                    HIFIS_Services selectedservice = dd.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);

                    //By getting caseID just once we completely avoid the many-to-many issue of sessions
                    //But this causes sessions to show up under the reports even though they are not.
                    int caseID = selectedservice.HIFIS_Cases.FirstOrDefault().CaseID;

                    // Each RemoveRange runs its query against the database at once, and nothing is
                    // saved until the end, so every query still sees rows staged for removal by
                    // earlier lines.
                    dd.HIFIS_Comments.RemoveRange(dd.HIFIS_Comments.Where(c => c.HIFIS_SessionComments.Any(s => s.HIFIS_Sessions.CaseID == caseID)));
                    dd.HIFIS_SessionComments.RemoveRange(dd.HIFIS_SessionComments.Where(s => s.HIFIS_Sessions.CaseID == caseID));
                    dd.HIFIS_Session_Appointments.RemoveRange(dd.HIFIS_Session_Appointments.Where(s => s.HIFIS_Sessions.CaseID == caseID));
                    dd.HIFIS_Sessions.RemoveRange(dd.HIFIS_Sessions.Where(s => s.CaseID == caseID));

                    dd.HIFIS_Documents.RemoveRange(dd.HIFIS_Documents.Where(d => d.HIFIS_Case_Documents.Any(c => c.CaseID == caseID)));
                    dd.HIFIS_Case_Documents.RemoveRange(dd.HIFIS_Case_Documents.Where(c => c.CaseID == caseID));

                    dd.HIFIS_Cases_ClientFactors.RemoveRange(dd.HIFIS_Cases_ClientFactors.Where(c => c.CaseID == caseID));

                    dd.HIFIS_Comments.RemoveRange(dd.HIFIS_Comments.Where(c => c.HIFIS_Case_Comments.Any(cc => cc.CaseID == caseID)));
                    dd.HIFIS_Case_Comments.RemoveRange(dd.HIFIS_Case_Comments.Where(cc => cc.CaseID == caseID));

                    dd.HIFIS_Cases.Remove(dd.HIFIS_Cases.Where(c => c.CaseID == caseID).FirstOrDefault());
                    dd.HIFIS_Client_Services.RemoveRange(dd.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                    dd.HIFIS_Services_SP_Programs.RemoveRange(dd.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
                    dd.HIFIS_Services.Remove(selectedservice);
                    // A single SaveChanges commits all the deletes in one transaction; if it
                    // fails, nothing is deleted.
                    dd.SaveChanges();

                    validationResult.ObjectID = serviceID;
                    // This is the only place that sets NoError; the error path leaves whatever the
                    // helper writes.
                    validationResult.ValidationResultCode = ValidationResultCode.NoError;
                }
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, e);
            }

            return validationResult;
        }


        #region Private Functions
        /// <summary>
        /// Loops through any of the given filters and applies those to the Iquerable.
        /// Deals with checking if the top level filter variabls are null or empty
        /// 
        /// Always filters on ServiceType, only cases are to be shown
        /// </summary>
        private IQueryable<HIFIS_Cases> applyFilters(IQueryable<HIFIS_Cases> query, CaseFilter filters)
        {
            // Applied before the null check, so this service type restriction holds even without
            // filters.
            query = query.Where(s => s.HIFIS_Services.ServiceTypeID == 38);

            // With a ClientID, a case matches through the first client service of its service
            // flagged PrimaryClientYN = "Y".
            if (filters == null) return query;

            //______________Check if Privacy is on and only return cases from that org
            if (filters.ClientID != null) query = query.Where(c => c.HIFIS_Services.HIFIS_Client_Services.Where(cs => cs.PrimaryClientYN == "Y").FirstOrDefault().ClientID == filters.ClientID);

            // Cases from organizations with PrivacyYN = "N" always pass. A FilterByStatusTypeID
            // other than 1 or 2 adds no condition.
            if (filters.OrganizationID != null) query = query.Where(c => c.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Services.HIFIS_Organizations.OrganizationID == filters.OrganizationID);

            //______________Check for Closed and Open cases filter
            if (filters.FilterByStatusTypeID.HasValue)
            {
                //_______Open
                if (filters.FilterByStatusTypeID.Value == 1) query = query.Where(c => c.HIFIS_CaseStateTypes.RollUpID == 1 || c.CaseStateTypeID == 1);

                //_______Closed
                if (filters.FilterByStatusTypeID.Value == 2) query = query.Where(c => c.HIFIS_CaseStateTypes.RollUpID == 3 || c.CaseStateTypeID == 3 || c.HIFIS_CaseStateTypes.RollUpID == 2 || c.CaseStateTypeID == 2);
            }
            //_______________Check Session Date filter
            if (filters.DaysPast != null)
            {
                // DaysPast = 0 means no date bound (MinValue to MaxValue). DaysPast = 7 at 10:30
                // on day 15 keeps cases opened from 10:30 on day 8 to 23:59:59 on day 15. A
                // negative value puts the lower bound after today, so nothing matches.
                DateTime oldestDate = filters.DaysPast != 0 ? DateTime.Now.Subtract(TimeSpan.FromDays(filters.DaysPast.Value)) : DateTime.MinValue;
                DateTime newestDate = filters.DaysPast == 0 ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59);
                query = query.Where(d => d.DateCaseOpened <= newestDate && d.DateCaseOpened >= oldestDate);
            }
            return query;
        }

        /// <summary>
        /// private function taking in a view and filtering to provide paged list
        /// </summary>
        private IQueryable<vw_ClientCases> applyVWFilters(IQueryable<vw_ClientCases> query, CaseFilter filters, int currentOrgID){

            // Ordering below is added only when filters is given. When ClientID is set, rows from
            // other organizations stay only if their PrivacyYN is "N".
            if (filters == null) return query;
            //check if filtered by org
            if (filters.ClientID != null) query = query.Where(c => c.PrivacyYN == "N" || c.OrganizationID == currentOrgID);

            

            //filter by desired outcome types
            if (!Helper.IsEmptyOrNull(filters.DesiredOutcomeTypeIDs))
            {
                // These lambdas capture the filters object, so its values are read when
                // GetPagedList runs the query. None of them read the two IDs cleared there.
                query = query.Where(c => filters.DesiredOutcomeTypeIDs.Any(g => g == c.DesiredOutcomeTypeID));
            }

            //filter by statee
            if (!Helper.IsEmptyOrNull(filters.StatusTypeIDs))
            {
                query = query.Where(c => filters.StatusTypeIDs.Any(st => st == c.CaseStateTypeID));
            }

            //filter by start AND end date
            if (filters.FromDate != null && filters.ToDate != null)
            {
                // Keeps a case when either date is on or after FromDate and either date is on or
                // before ToDate. With FromDate on day 1 and ToDate on day 10, a case from day 0 to
                // day 20 matches.
                query = query.Where(c => (c.DateStart >= filters.FromDate.Value || c.DateEnd >= filters.FromDate.Value) && (c.DateStart <= filters.ToDate.Value || c.DateEnd <= filters.ToDate.Value));
            }
            //filter by start OR end
            else if(filters.FromDate != null)
            {
                query = query.Where(c => c.DateStart >= filters.FromDate.Value || c.DateEnd >= filters.FromDate.Value);
            }
            else if (filters.ToDate != null)
            {
                query = query.Where(c => c.DateStart <= filters.ToDate.Value || c.DateEnd <= filters.ToDate.Value);
            }


            //filter by past target date
            if (filters.PastTargetDate)
            {
                // Strictly before now, while GetPastTargetDateCount uses on-or-before.
                query = query.Where(c => c.TargetDate < DateTime.Now && c.CaseStateTypeID == 1);
            }
            //filter by upcoming target date (within 14 days)
            if (filters.UpcomingTargetDate)
            {
                // Both ends are inclusive: from now up to exactly 14 days ahead, for state 1 only.
                DateTime upcomingDate = DateTime.Now.AddDays(14);
                query = query.Where(c => c.TargetDate >= DateTime.Now && c.TargetDate <= upcomingDate && c.CaseStateTypeID == 1);
            }

            //apply the order by dynamically
            if (!Helper.IsEmptyOrNull(filters.OrderColumn))
            {
                // A null OrderDescending sorts ascending.
                if (filters.OrderDescending.HasValue && filters.OrderDescending.Value)
                {
                    query = Helper.OrderByDescending(query, filters.OrderColumn);
                }
                else
                {
                    query = Helper.OrderBy(query, filters.OrderColumn);
                }
            }
            else
            {
                // The default order makes Skip in GetPagedList valid, since Entity Framework
                // rejects Skip on an unordered query, and keeps pages stable.
                query = query.OrderBy(c => c.CaseID);
            }

            return query;
        }

        #endregion
    }

}
