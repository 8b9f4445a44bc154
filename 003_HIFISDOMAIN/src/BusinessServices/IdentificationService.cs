/*
 * Serves the identification contract by creating business-rule objects on the shared UnitOfWork
 * and wrapping most calls in try/catch blocks that hand any exception to ErrorCollector with the
 * caller's Authentication. After a caught exception each method returns the value it started with:
 * null for Download, an empty IdentificationList for GetList, a new Identification for Get, or a
 * WCFValidationResult built with false for writes. UpdateList and Update run DataObjectValidator
 * first and reach the rules only when it succeeds. Insert is the one method that uses the field
 * set in the constructor and does no catching.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.DOMAIN.Classes;
using System;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    // <summary>
    // Represents Identification service
    // </summary>
    public class IdentificationService : BaseService, IIdentificationService
    {
        /// <summary>
        /// Set in the constructor but used only by Insert; the other methods build their own local
        /// rules objects.
        /// </summary>
        IdentificationBusinessRules br;

        public IdentificationService()
        {
            br = new HIFIS.DOMAIN.BusinessRules.IdentificationBusinessRules(UnitOfWork);
        }

        public IdentificationAttachment Download(int ID, Authentication authentication)
        {
            IdentificationAttachment _result = null;
            // Attachment download goes through the documents rules rather than the identification
            // rules; this local br hides the field of the same name.
            DocumentsBusinessRules br = new DocumentsBusinessRules(UnitOfWork);
            try
            {
                _result = br.DownloadClientIdentificationAttachment(ID, authentication);
            }
            catch (Exception ex)
            {
                ErrorCollector(ex, authentication);
            }
            return _result;
        }

        public IdentificationList GetList(int clientID, Authentication authentication)
        {
            IdentificationList _result = new IdentificationList();
            IdentificationBusinessRules br = new IdentificationBusinessRules(UnitOfWork);
            try
            {
                _result = br.GetList(clientID, authentication);
            }
            catch (Exception ex)
            {
                ErrorCollector(ex, authentication);
            }
            return _result;
        }

        public WCFValidationResult UpdateList(IdentificationList wcf, Authentication authentication)
        {
            WCFValidationResult _wcfValidationResult = new WCFValidationResult(false);
            // TryValidate can replace _wcfValidationResult through ref; if it returns false, that
            // result is returned and the rules are never called.
            if (DataObjectValidator.TryValidate(wcf, ref _wcfValidationResult))
            {
                IdentificationBusinessRules br = new IdentificationBusinessRules(UnitOfWork);
                try
                {
                    _wcfValidationResult = br.UpdateList(wcf, authentication);
                }
                catch (Exception ex)
                {
                    ErrorCollector(ex, authentication);
                }
            }
            return _wcfValidationResult;
        }

        public Identification Get(int documentID, Authentication authentication)
        {
            int _id = documentID;
            Identification _risk = new Identification();
            // A documentID of 0 skips the lookup and returns a blank Identification; for example,
            // Get(0, auth) yields new Identification() without calling the rules.
            if (documentID != 0)
            {
                IdentificationBusinessRules br = new IdentificationBusinessRules(UnitOfWork);
                try
                {
                    _risk = br.Get(_id, authentication);
                }
                catch (Exception ex)
                {
                    ErrorCollector(ex, authentication);
                }
            }

            return _risk;
        }
        public WCFValidationResult Update(Identification wcf, Authentication authentication)
        {
            WCFValidationResult _wcfValidationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref _wcfValidationResult))
            {
                IdentificationBusinessRules br = new IdentificationBusinessRules(UnitOfWork);
                try
                {
                    // Update calls InsertOrUpdate, so the rules decide whether the record is new;
                    // Insert below reaches the same rule.
                    _wcfValidationResult = br.InsertOrUpdate(wcf, authentication);
                }
                catch (Exception ex)
                {
                    ErrorCollector(ex, authentication);
                }
            }
            return _wcfValidationResult;
        }

        public WCFValidationResult Remove(int documentID, Authentication authentication)
        {
            int _id = documentID;
            WCFValidationResult _wcfValidationResult = new WCFValidationResult(false);
            IdentificationBusinessRules br = new IdentificationBusinessRules(UnitOfWork);
            try
            {
                _wcfValidationResult = br.Remove(_id, authentication);
            }
            catch (Exception ex)
            {
                ErrorCollector(ex, authentication);
            }
            return _wcfValidationResult;
        }

        public WCFValidationResult RemoveAttachment(int clientDocumentAttachmentID, Authentication authentication)
        {
            WCFValidationResult _result = new WCFValidationResult(false);
            IdentificationBusinessRules br = new IdentificationBusinessRules(UnitOfWork);
            try
            {
                _result = br.RemoveAttachment(clientDocumentAttachmentID, authentication);
            }
            catch (Exception ex)
            {
                ErrorCollector(ex, authentication);
            }
            return _result;
        }

        public WCFValidationResult Insert(Identification identification, Authentication authentication)
        {
                // With no validation step and no try/catch, any exception from InsertOrUpdate
                // reaches the caller instead of going to ErrorCollector.
                return br.InsertOrUpdate(identification, authentication);
        }
    }
}
