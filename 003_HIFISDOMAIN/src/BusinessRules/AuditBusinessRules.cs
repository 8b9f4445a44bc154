/*
 * Reads and writes audit log entries through one repository on the unit of work. GetList narrows
 * the full log with optional filters before loading it and mapping each row, while Insert
 * validates the whole batch, stages every entry and saves once, turning any exception into the
 * returned result.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class AuditBusinessRules : BaseBusinessRules
    {
        private DataRepository<HIFIS_AuditLog> drAudit;

        public AuditBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork) {
            drAudit = new DataRepository<HIFIS_AuditLog>(UnitOfWork);
        }
      
        public List<Audit> GetList(AuditFilter filters, Authentication authentication)
        {            
            // The filters are applied to the query before ToList, so they run as part of the data
            // query and only the mapping happens in memory.
            return applyFilters(drAudit.Get(null, null, null),filters).ToList().Select(c => c.ToWCF(authentication)).ToList();
        }

        public WCFValidationResult Insert(List<Audit> audits)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // The batch is validated as a whole; if validation fails, no entry is added.
            if (DataObjectValidator.TryValidate(audits, ref result))
            {
                try
                {
                    foreach (Audit audit in audits)
                    {
                        HIFIS_AuditLog ef = audit.ToEF();
                        drAudit.Add(ef);
                    }
                    // One save after all entries are staged, so a failure is reported once for the
                    // whole batch.
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }

            }
            return result;

        }



        private IQueryable<HIFIS_AuditLog> applyFilters(IQueryable<HIFIS_AuditLog> query, AuditFilter filters)
        {

            // A null filter object returns the unfiltered log.
            if (filters == null)
                return query;
            else
            {
                if (filters.OrganizationID.HasValue)
                {
                    // When an organization is given, an entry is kept if its organization is not
                    // private (PrivacyYN "N") or is that same organization; a private
                    // organization's entries show only when its own ID is passed.
                    query = query.Where(c => c.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Organizations.OrganizationID == filters.OrganizationID);             
                }

                return query;
            }
        }
    }
}
