/*
 * Adds and removes documents attached to a case through the shared unit of work. Insert validates
 * the contract, queues one case-document link per document, each with its mapped document, then
 * saves once. Remove finds a document, drops its first case link and the document itself, then
 * saves. Exceptions are routed into the returned result.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class CaseManagementBusinessRules
    {

        internal WCFValidationResult InsertCaseDocument(CaseDocuments wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var caseDocRepo = new DataRepository<HIFIS_Case_Documents>(this.UnitOfWork);

            // When validation fails, nothing is queued or saved.
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                foreach (var doc in wcf.Documents)
                {
                    // Each link carries a freshly mapped document, so two documents add two links
                    // and two documents.
                    var caseDoc = new HIFIS_Case_Documents
                    {
                        CaseID = wcf.CaseID,
                        HIFIS_Documents = DocumentsMapper.ToEF(doc, authentication)
                    };
                    caseDocRepo.Add(caseDoc);
                }
                try
                {
                    this.UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }

            return validationResult;

        }

        internal WCFValidationResult RemoveCaseDocument(int caseDocumentID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var documentRepo = new DataRepository<HIFIS_Documents>(this.UnitOfWork);
            var caseDocRepo = new DataRepository<HIFIS_Case_Documents>(this.UnitOfWork);
            try
            {
                // The id is looked up among documents, not links. A missing document throws inside
                // the try and is reported through the helper.
                var doc = documentRepo.GetByID(caseDocumentID);
                var caseDoc = doc.HIFIS_Case_Documents.FirstOrDefault();
                caseDocRepo.Remove(caseDoc);
                documentRepo.Remove(doc);

                this.UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }
    }
}
