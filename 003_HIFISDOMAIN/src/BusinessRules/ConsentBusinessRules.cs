/*
 * Implements consent rules for clients: listing, reading, inserting and updating consents,
 * checking for active Coordinated Access consent, removing an attached document and ending an
 * inherited consent. Every repository is built on the shared UnitOfWork, so changes staged by one
 * repository are saved by the next UnitOfWork.SaveChanges call. Insert blocks overlapping Personal
 * or Coordinated Access consents and copies family-head dates into Inherited consents. It also
 * shortens an overlapping Statement consent and creates Inherited consents for young members of
 * groups the client heads. Update spreads date changes to Inherited children that still match the
 * old expiry and caps later Coordinated Access consents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using ConsentType = HIFIS.ENUMS.CommonClasses.ConsentTypes;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class ConsentBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Consent repository used by every method; Update and EndInheritedConsent replace it with
        /// a fresh instance on the same UnitOfWork before staging their changes.
        /// </summary>
        private DataRepository<HIFIS_Consent> drConsents;
        private DataRepository<HIFIS_Consent_ServiceProviders> drConsentSP;

        public ConsentBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drConsents = new DataRepository<HIFIS_Consent>(UnitOfWork);
            drConsentSP = new DataRepository<HIFIS_Consent_ServiceProviders>(UnitOfWork);
        }

        /// <summary>
        /// Applies applyFilters to the client's consents and calls ToList before mapping, so ToWCF
        /// runs in memory on rows already loaded.
        /// </summary>
        public List<Consent> GetConsentList(int clientID, ConsentsFilter filters, Authentication authentication)
        {
            return applyFilters(drConsents.Get(c => c.ClientID == clientID), filters)
                    .ToList()
                    .Select(c => c.ToWCF(authentication))
                   .ToList();
        }

        /// <summary>
        /// Maps whatever GetByID returns for the ID straight to the contract.
        /// </summary>
        public Consent GetConsent(int consentID, Authentication authentication)
        {
            return drConsents.GetByID(consentID).ToWCF(authentication);
        }

        public WCFValidationResult Insert(Consent consent, Authentication authentication)
        {
            WCFValidationResult wcfValidationResult = new WCFValidationResult(false);
            DataRepository<HIFIS_Clients> drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
            // Loaded before the new consent is added, so the overlap checks and the Statement
            // lookup below see only consents that already existed.
            var existingConsents = drClients.GetByID(consent.ClientID).HIFIS_Consent.ToList();
            Helper.UpdateCulture(authentication);
            switch (consent.ConsentTypeID)
            {
                // Two date ranges overlap when each starts on or before the other ends, with a
                // missing expiry counted as DateTime.MaxValue. Example: an existing Personal
                // consent from Jan 1 to Mar 31 and a new open-ended one from Mar 1 give Mar 1 <=
                // Mar 31 and Jan 1 <= MaxValue, so a warning is raised.
                case (short)ConsentType.Personal:
                    if (existingConsents.Where(c => c.ConsentTypeID == (short)ConsentType.Personal
                        && consent.StartDate <= (c.ExpiryDate ?? DateTime.MaxValue) && c.StartDate <= (consent.ExpiryDate ?? DateTime.MaxValue)).Count() > 0)
                    {
                        wcfValidationResult.ValidationResultCode = ValidationResultCode.Warnings;
                        wcfValidationResult.ValidationMessages.Add(Labels.ConsentDuplicateMessage);
                    }
                    break;
                // Uses the same overlap test as the Personal case, applied to Coordinated Access
                // consents; other types skip the duplicate check.
                case (short)ConsentType.CoordinatedAccess:
                    if (existingConsents.Where(c => c.ConsentTypeID == (short)ConsentType.CoordinatedAccess
                         && consent.StartDate <= (c.ExpiryDate ?? DateTime.MaxValue) && c.StartDate <= (consent.ExpiryDate ?? DateTime.MaxValue)).Count() > 0)
                    {
                        wcfValidationResult.ValidationResultCode = ValidationResultCode.Warnings;
                        wcfValidationResult.ValidationMessages.Add(Labels.ConsentDuplicateMessage);
                    }
                    break;
                default:
                    break;
            }
            // A duplicate warning stops the insert entirely: nothing is validated or saved and the
            // warning result is returned.
            if (wcfValidationResult.ValidationResultCode != ValidationResultCode.Warnings)
            {
                if (DataObjectValidator.TryValidate(consent, ref wcfValidationResult))
                {
                    try
                    {
                        var ef = new HIFIS_Consent();
                        ef = ConsentsMapper.ToEF(ref ef, consent, authentication);
                        // Every type except Statement is stored as accepted, whatever the contract
                        // sent.
                        if (ef.ConsentTypeID != (int)ConsentType.Statement)
                        {
                            ef.AcceptYN = "Y";
                        }
                        // Dates and the parent link come from the family head's consent with the
                        // latest expiry, where a missing expiry sorts first as DateTime.MaxValue.
                        if (ef.ConsentTypeID == (int)ConsentType.Inherited)
                        {
                            DataRepository<HIFIS_Clients> drClient = new DataRepository<HIFIS_Clients>(UnitOfWork);
                            var group = drClient.GetByID(consent.FamilyHeadClientID)
                                .HIFIS_Consent.OrderByDescending(c => c.ExpiryDate ?? DateTime.MaxValue).FirstOrDefault();
                            //orderby expiry date descending since desktop app behavior is to trigger all individual consents
                            // along with families based on the family head's consent.
                            ef.StartDate = group.StartDate;
                            ef.ExpiryDate = group.ExpiryDate;
                            ef.ParentConsentID = group.ConsentID;
                        }
                        drConsents.Add(ef);
                        // Saved here so ef.ConsentID is assigned before it is returned and used as
                        // ParentConsentID for the inherited consents below.
                        UnitOfWork.SaveChanges();
                        wcfValidationResult.ObjectID = ef.ConsentID;
                        // A new non-Statement consent ends the first existing Statement consent
                        // whose dates overlap it.
                        if (consent.ConsentTypeID != (int)ConsentType.Statement)
                        {
                            var updateIndividualConsent = existingConsents.Where(c => c.ConsentTypeID == (short)ConsentType.Statement
                            && (consent.StartDate <= (c.ExpiryDate ?? DateTime.MaxValue) && c.StartDate <= (consent.ExpiryDate ?? DateTime.MaxValue))).FirstOrDefault();
                            if (updateIndividualConsent != null)
                            {
                                Consent individualConsent = updateIndividualConsent.ToWCF(authentication);
                                // The Statement expires at the later of the new start date and
                                // today. For example, a start date of tomorrow ends it tomorrow,
                                // and a start date last week ends it today.
                                individualConsent.ExpiryDate = consent.StartDate > DateTime.Today ? consent.StartDate : DateTime.Today;
                                individualConsent.PersonID = consent.PersonID;
                                // Goes through Update, so that method's validation and the
                                // spreading to inherited consents also apply to the Statement
                                // consent.
                                Update(individualConsent, authentication);
                                UnitOfWork.SaveChanges();
                            }
                        }
                        // Targets clients holding an Inherited consent whose parent consent
                        // belongs to this client. Each must still be in an open group of type 1
                        // headed by this client and be younger than the configured minimum age.
                        // Their IDs are collected once each, and each gets a new Inherited consent
                        // linked to the consent just saved.
                        if (ef.ConsentTypeID != (int)ConsentType.Inherited)
                        {
                            int minTriggerConsentAge = authentication.AppSettings.GetMinTriggerConsentAge();
                            var inheritingConsents =
                                drConsents.
                                Get(inheritingConsent => inheritingConsent.ConsentTypeID == (short)ConsentType.Inherited
                                 && inheritingConsent.HIFIS_Consent2 != null
                                 && inheritingConsent.HIFIS_Consent2.ClientID == ef.ClientID
                                 && inheritingConsent.HIFIS_Clients.HIFIS_People.HIFIS_People_Groups.Any(pgroup => pgroup.HIFIS_Groups.GroupTypeID == 1
                                  && pgroup.HIFIS_Groups.GroupHeadClientID == ef.ClientID && pgroup.DateEnd == null)
                                 && inheritingConsent.HIFIS_Clients.HIFIS_People.CurrentAge < minTriggerConsentAge)
                                .ToList().Select(c => c.ClientID).Distinct().ToList();
                            foreach (int client in inheritingConsents)
                            {
                                Consent inheritedConsent = new Consent()
                                {
                                    ClientID = client,
                                    AcceptYN = ef.ConsentTypeID != (int)ConsentType.Statement ? true : false,
                                    ConsentTypeID = (short)ConsentType.Inherited,
                                    CreatedBy = ef.CreatedBy,
                                    CreatedDate = DateTime.Now,
                                    StartDate = ef.StartDate,
                                    ExpiryDate = ef.ExpiryDate,
                                    LastUpdatedBy = ef.LastUpdatedBy,
                                    LastUpdatedDate = ef.LastUpdatedDate,
                                    ParentConsentID = ef.ConsentID,
                                    OrganizationID = authentication.CurrentOrgID,
                                };
                                var cc = new HIFIS_Consent();
                                cc = ConsentsMapper.ToEF(ref cc, inheritedConsent, authentication);
                                drConsents.Add(cc);
                            }
                            // A single save commits all the new inherited consents together.
                            UnitOfWork.SaveChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are turned into messages on the result rather than rethrown;
                        // changes saved before the failure stay saved.
                        Helper.FormatErrorMessageValidationResults(ref wcfValidationResult, ex);
                    }
                }
            }
            return wcfValidationResult;
        }

        public WCFValidationResult Update(Consent consent, Authentication authentication)
        {
            WCFValidationResult wcfValidationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(consent, ref wcfValidationResult))
            {
                var ef = drConsents.GetByID(consent.ConsentID);
                // The expiry is captured before mapping overwrites it, so inherited consents that
                // still carried the old expiry can be found afterwards.
                DateTime? previousExpiryDate = ef.ExpiryDate;
                ef = ConsentsMapper.ToEF(ref ef, consent, authentication);
                if (ef.ConsentTypeID != (int)ConsentType.Statement)
                {
                    ef.AcceptYN = "Y";
                }
                try
                {
                    // A different attachment is saved through a separate HIFISEntities context
                    // first, which gives it a DocumentID that is then copied onto the consent.
                    if (consent.Attachment != null && ef.DocumentID != consent.Attachment.DocumentID)
                    {
                        HIFISEntities context = new HIFISEntities();
                        context.HIFIS_Consent.Single(c => c.ConsentID == ef.ConsentID).HIFIS_Documents = null;
                        context.HIFIS_Documents.Add(ef.HIFIS_Documents);
                        context.SaveChanges();
                        ef.DocumentID = ef.HIFIS_Documents.DocumentID;
                    }
                    // Only the first service-provider row of the consent is staged for update.
                    drConsentSP.Update(ef.HIFIS_Consent_ServiceProviders.FirstOrDefault());
                    drConsents.Update(ef);
                    UnitOfWork.SaveChanges();
                    wcfValidationResult.ObjectID = ef.ConsentID;
                    // Coordinated Access consents of the client that expire after the updated
                    // Personal consent are cut back to its expiry, with a missing date counted as
                    // DateTime.MaxValue. Example: Personal ends June 30 and Coordinated Access is
                    // open-ended, so it becomes June 30; an open-ended Personal consent changes
                    // nothing, since no date exceeds MaxValue.
                    if (consent.ConsentTypeID == (int)ConsentType.Personal)
                    {
                        var coordinatedAccessConsents = drConsents.Get(c => c.ClientID == consent.ClientID
                            && c.ConsentTypeID == (short)ConsentType.CoordinatedAccess
                            && (c.ExpiryDate.HasValue ? c.ExpiryDate.Value : DateTime.MaxValue) > (consent.ExpiryDate.HasValue ? consent.ExpiryDate.Value : DateTime.MaxValue)).ToList();
                        if (coordinatedAccessConsents.Count > 0)
                        {
                            foreach (HIFIS_Consent coordinatedAccessConsent in coordinatedAccessConsents)
                            {
                                coordinatedAccessConsent.ExpiryDate = consent.ExpiryDate;
                                drConsents.Update(coordinatedAccessConsent);
                            }
                        }
                    }
                    // Children whose expiry differs from the old parent expiry are left alone, for
                    // example ones already ended by EndInheritedConsent. The matching children
                    // take the parent's new dates and audit fields.
                    var inheritedConsents = drConsents.Get(c => c.ParentConsentID == ef.ConsentID
                        && c.ConsentTypeID == (short)ConsentType.Inherited
                        && c.ExpiryDate == previousExpiryDate).ToList();
                    if (inheritedConsents.Count > 0)
                    {
                        drConsents = new DataRepository<HIFIS_Consent>(UnitOfWork);
                        foreach (HIFIS_Consent inheritedConsent in inheritedConsents)
                        {
                            inheritedConsent.StartDate = ef.StartDate;
                            inheritedConsent.ExpiryDate = ef.ExpiryDate;
                            inheritedConsent.LastUpdatedBy = ef.LastUpdatedBy;
                            inheritedConsent.LastUpdatedDate = ef.LastUpdatedDate;
                            drConsents.Update(inheritedConsent);
                        }
                    }
                    // Commits the Coordinated Access and inherited changes in one save, after the
                    // consent itself was saved above.
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref wcfValidationResult, ex);
                }
            }
            return wcfValidationResult;
        }

        /// <summary>
        /// Checks whether the client of a personal consent has an active Coordinated Access consent.
        /// </summary>
        /// <param name="consent">Consent contract with updated details</param>
        /// <param name="authentication"></param>
        /// <returns>true if an active Coordinated Access consent exists</returns>
        public bool CheckActiveCoordinatedAccessConsent(Consent consent, Authentication authentication)
        {
            bool result = false;
            // Non-Personal consents always yield false without querying.
            if (consent.ConsentTypeID == (int)ConsentType.Personal)
            {
                var activeCA_Consent = drConsents.Get(c => c.ClientID == consent.ClientID
                && c.ConsentTypeID == (int)ConsentType.CoordinatedAccess
                && (c.ExpiryDate == null || c.ExpiryDate >= DateTime.Now)).ToList();
                if (activeCA_Consent.Count > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        public WCFValidationResult RemoveConsentDocument(int consentID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                var ef = drConsents.GetByID(consentID);
                // A consent without a DocumentID gets a Warnings result with the record-not-found
                // label instead of an exception.
                if (ef.DocumentID != null)
                {
                    //  Remove references or associations to documents
                    var docID = ef.DocumentID.Value;
                    // Both the key and the navigation property are cleared before the document is
                    // removed, and one SaveChanges commits both.
                    ef.DocumentID = null;
                    ef.HIFIS_Documents = null;

                    //  Update the consent object
                    drConsents.Update(ef);
                    // Remove the actual document
                    var drDocuments = new DataRepository<HIFIS_Documents>(UnitOfWork);
                    drDocuments.Remove(docID);
                    UnitOfWork.SaveChanges();
                    result.ObjectID = ef.ConsentID;
                }
                else
                {
                    result.ValidationResultCode = ValidationResultCode.Warnings;
                    result.ValidationMessages.Add(Labels.msgRecordNotFound);
                }
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// End the inherited consent from the family head based on the param : groupID and clientID
        /// </summary>
        /// <param name="groupID">family head group id</param>
        /// <param name="clientID">Id of the group member belongs to family head group</param>
        /// <param name="authentication"></param>
        /// <param name="result">receives any error messages</param>
        public void EndInheritedConsent(int groupID, int clientID, Authentication authentication, ref WCFValidationResult result)
        {
            try
            {
                // The user vitals supply the ID recorded as LastUpdatedBy.
                UserProfile up = HIFISUserCache.GetUserVitals(authentication);
                // Matches the client's Inherited consent only when the client belongs to the given
                // group, the group is of type 1, and its head owns the parent consent. Only the
                // first match is ended.
                var inheritedConsent = drConsents.Get(
                consent => consent.ConsentTypeID == (short)ConsentType.Inherited
                                    && consent.ClientID == clientID
                                    && consent.HIFIS_Clients.HIFIS_People.HIFIS_People_Groups.Any(pgroup => pgroup.GroupID == groupID
                                     && pgroup.HIFIS_Groups.GroupTypeID == 1
                                      && pgroup.HIFIS_Groups.GroupHeadClientID == consent.HIFIS_Consent2.ClientID)).FirstOrDefault();
                // When nothing matches, no change is made and no message is added to result.
                if (inheritedConsent != null)
                {
                    // Ending means setting expiry to now, which makes the consent inactive from
                    // this moment.
                    inheritedConsent.ExpiryDate = DateTime.Now;
                    inheritedConsent.LastUpdatedDate = DateTime.Now;
                    inheritedConsent.LastUpdatedBy = up.UserID;
                    drConsents = new DataRepository<HIFIS_Consent>(UnitOfWork);
                    drConsents.Update(inheritedConsent);
                    UnitOfWork.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
        }

        #region Filter and Orderby

        /// <summary>
        /// Returns the query as passed in; the filter argument does not change it.
        /// </summary>
        private IQueryable<HIFIS_Consent> applyFilters(IQueryable<HIFIS_Consent> query, ConsentsFilter filters)
        {
            return query;
        }
        #endregion
    }
}
