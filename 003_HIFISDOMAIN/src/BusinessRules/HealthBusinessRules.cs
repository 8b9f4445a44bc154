using System.Collections.Generic;
using System.Linq;
using System.Web;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using WCF = HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Inherits from ClientBusinessRules to reuse GetClient for the dropdown.
    /// </summary>
    class HealthBusinessRules : ClientBusinessRules
    {
        protected DataRepository<HIFIS_HealthIssues> drHealthIssues;


        public HealthBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drHealthIssues = new DataRepository<HIFIS_HealthIssues>(UnitOfWork);
        }

        /// <summary>
        /// Method to Select a List of Health Records for the selected client id
        /// </summary>
        /// <param name="clientID"> User Selected Client ID for Health List </param>
        /// <returns> List of Health </returns>
        internal List<HealthIssue> GetListHealth(int clientID, Authentication authentication)
        {
 
                // Visibility rule: a record is shown when it has no owner org, belongs to the
                // current org, or has ShareYN "Y" or null. AsEnumerable ends the database query,
                // so the mapper runs in memory.
                var listHealth = drHealthIssues.Get(hi => hi.ClientID == clientID)
                                                .Where(hi => hi.OwnerOrgID == null || hi.OwnerOrgID == authentication.CurrentOrgID || hi.ShareYN.Equals("Y") || hi.ShareYN == null)
                                                .AsEnumerable()
                                                .Select(hi => HealthMapper.ToWCF(hi, authentication)).ToList();
                return listHealth;
         
        }


        /// <summary>
        /// Method to Select a List of Health Records for the selected client id to be shown in Drop Down List
        /// </summary> 
        /// <param name="clientID"> User Selected Client ID for Health List </param>
        /// <returns> List of Health for Drop Dow </returns>
        internal List<ListItem> GetListDropdownHealth(int clientID,Authentication authentication)
        {
            // This applies the same visibility rule as GetListHealth, but over the client's loaded
            // collection in memory.
            var newDropdownHealth = GetClient(clientID).HIFIS_HealthIssues.Where(s => s.OwnerOrgID == null || s.OwnerOrgID == authentication.CurrentOrgID || s.ShareYN == null || s.ShareYN == "Y").Select(s => new ListItem
            {
                Value = s.HealthIssueID,
                Label = BaseTableMapper.LanguagePicker(s.HIFIS_HealthIssueTypes.NameE, s.HIFIS_HealthIssueTypes.NameF,authentication)
            }).ToList();

            return newDropdownHealth;
        }

        /// <summary>
        /// Method to Get ONE Record of Health by its ID
        /// </summary>
        /// <param name="healthIssueID"> User Selected Health ID </param>
        /// <returns> Health Record </returns>
        internal HealthIssue GetHealth(int healthIssueID, Authentication authentication)
        {
            var health = drHealthIssues.GetByID(healthIssueID);
            // An unknown ID yields an empty HealthIssue rather than null.
            var wcfHealth = (health != null) ? HealthMapper.ToWCF(health, authentication) : new HealthIssue();

            return wcfHealth;

        }

        /// <summary>
        /// Method to Update ONE Health  Record
        /// </summary>
        /// <param name="wcf"> WCF record to be Updated </param>
        /// <returns> Validation Result </returns>
        internal WCFValidationResult UpdateHealth(HealthIssue wcf, Authentication authentication)
        {
            var vr = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref vr))
            {
                try
                {
                    // A fresh entity filled only from the contract is passed to Update, so every
                    // mapped column overwrites the stored row.
                    var ef = new HIFIS_HealthIssues();

                    ef = HealthMapper.ToEF(ef, wcf, authentication);

                    // Ownership moves to the current org when the record has no owner and is not
                    // shared, or whenever it is not editable. Example: OwnerOrgID null, ShareYN
                    // false, EditableYN true gives the current org. OwnerOrgID 5, EditableYN false
                    // also gives the current org.
                    if (!(ef.OwnerOrgID.HasValue || wcf.ShareYN) || !wcf.EditableYN)
                        ef.OwnerOrgID = authentication.CurrentOrgID;

                    drHealthIssues.Update(ef);
                    UnitOfWork.SaveChanges();
                    // ObjectID carries the ClientID, not the HealthIssueID.
                    vr.ObjectID = ef.ClientID;
                }
                catch (DbUpdateConcurrencyException ex)
                {
                    //client was modified after it was fetched for editing but before the update occurred-resolve the conflict
                    Classes.Helper.FormatConcurrencyConflictValidationResults(ref vr, ex);
                }
                
            }
            
            return vr;
            
        }


        /// <summary>
        /// Method to Insert ONE Health  Record
        /// </summary>
        /// <param name="wcf"> WCF record to be Insert </param>
        /// <returns> Validation Result </returns>
        internal WCFValidationResult InsertHealth(HealthIssue wcf, Authentication authentication)
        {
            var vr = new WCFValidationResult(false);

            // Insert does not go through DataObjectValidator. The mapped entity is saved as the
            // mapper returns it.
            try
            {
                var ef = new HIFIS_HealthIssues();

                ef = HealthMapper.ToEF(ef, wcf, authentication);

                // Inserted records always belong to the caller's current org, whatever the
                // contract carried.
                ef.OwnerOrgID = authentication.CurrentOrgID;

                drHealthIssues.Add(ef);
                UnitOfWork.SaveChanges();
                vr.ObjectID = ef.ClientID;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                //client was modified after it was fetched for editing but before the update occurred-resolve the conflict
                Classes.Helper.FormatConcurrencyConflictValidationResults(ref vr, ex);
            }

            return vr;
        }

        /// <summary>
        /// Method to Delete ONE Health  Record
        /// </summary>
        /// <param name="healthID"> Health ID to be deleted </param>
        /// <returns> Validation Result </returns>
        internal WCFValidationResult DeleteHealth(int healthID, Authentication authentication)
        {
            var ef = drHealthIssues.GetByID(healthID);
            // The result is returned as constructed when the delete succeeds. Only a concurrency
            // conflict changes it.
            var vr = new WCFValidationResult(false);
            
            try
            {
                drHealthIssues.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (DbUpdateConcurrencyException ex)
            {
                //client was modified after it was fetched for editing but before the update occurred-resolve the conflict
                Classes.Helper.FormatConcurrencyConflictValidationResults(ref vr, ex);
            }
            return vr;

        }

    }
}
