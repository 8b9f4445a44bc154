using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class CaseManagementBusinessRules
    {
        internal List<CaseComment> GetListCaseComment(int caseID, Authentication authentication)
        {
            return null;
        }
        /// <summary>
        /// get a case comment from unitofwork db
        /// </summary>
        /// <param name="caseCommentID">caseCommentID to be gotten</param>
        /// <param name="authentication"></param>
        /// <returns>CaseComment</returns>
        internal CaseComment GetCaseComment(int caseCommentID, Authentication authentication)
        {
            //local reference for datarepository
            var caseRepo = new DataRepository<HIFIS_Case_Comments>(this.UnitOfWork);

            //get case by id
            HIFIS_Case_Comments caseComment = caseRepo.GetByID(caseCommentID);

            //convert to wcf and return
            return CaseCommentMapper.ToWCF(caseComment, authentication);
        }
        /// <summary>
        /// insert a case comment into the unitofwork db
        /// </summary>
        /// <param name="comment"></param>
        /// <param name="authentication"></param>
        /// <returns>validation result code</returns>
        internal WCFValidationResult InsertCaseComment(CaseComment comment, Authentication authentication)
        {
            // Built with false. If validation fails, this object is returned with whatever
            // TryValidate wrote into it.
            WCFValidationResult validationResult = new WCFValidationResult(false);

            //local reference for datarepository
            var caseRepo = new DataRepository<HIFIS_Cases>(this.UnitOfWork);
            var commentRepo = new DataRepository<HIFIS_Comments>(this.UnitOfWork);

            // TryValidate takes the result by ref, so its messages end up in the object returned
            // to the caller. When it fails, nothing is loaded or saved.
            if (DataObjectValidator.TryValidate(comment, ref validationResult))
            {
                try
                {
                    // The case row is loaded so its LastUpdatedBy records who added the comment.
                    // Adding a comment also touches its case.
                    HIFIS_Cases ef = caseRepo.GetByID(comment.CaseID);
                    ef.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;

                    // The comment entity has no key until SaveChanges runs, which is why
                    // CommentsID is read only after the save below.
                    HIFIS_Comments hifCommentEF = CaseCommentMapper.InsertCaseCommentToEF(comment, authentication);

                    //commit the case state to the db
                    caseRepo.Update(ef);

                    //commit the comment to the db
                    commentRepo.Add(hifCommentEF);

                    //get the client id's and update states
                    List<int> clientIDs = ef.HIFIS_Services.HIFIS_Client_Services.Select(c => c.ClientID).ToList();

                    // This one call commits both the case update and the new comment. An exception
                    // here skips the client state update and the ObjectID assignment.
                    this.UnitOfWork.SaveChanges();

                    //update the state of the client(s) dependant fromthe new service state
                    Helper.UpdateClientState(clientIDs, this.UnitOfWork);

                    //write the comment id to the validation result
                    validationResult.ObjectID = hifCommentEF.CommentsID;
                }
                catch (Exception ex)
                {
                    // A failure in loading, mapping or saving becomes messages on the result
                    // rather than an exception for the caller.
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        /// <summary>
        /// update a case comment into the unitofwork db
        /// </summary>
        /// <param name="comment"></param>
        /// <param name="authentication"></param>
        /// <returns>validation result code</returns>
        internal WCFValidationResult UpdateCaseComment(CaseComment comment, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);

            //local reference for datarepository
            var commentRepo = new DataRepository<HIFIS_Comments>(this.UnitOfWork);
            var caseCommentRepo = new DataRepository<HIFIS_Case_Comments>(this.UnitOfWork);

            if (DataObjectValidator.TryValidate(comment, ref validationResult))
            {
                try
                {
                    //get the comment found in the db based on id
                    HIFIS_Comments ef = commentRepo.GetByID(comment.CommentID);
                    // The case-comment link row is found through the comment id. If several links
                    // exist, only the first is updated.
                    HIFIS_Case_Comments caseEF = caseCommentRepo.Get(c => c.CommentsID == ef.CommentsID).FirstOrDefault();

                    //set new values, wcf contains authentication data so no need to provide separately
                    ef.CommentBody = comment.CommentBody;
                    ef.Subject = comment.Subject;
                    // The audit fields from the same contract and authentication go onto both the
                    // comment row and its case link row.
                    BaseTableMapper.ToEF(ef, comment, authentication);

                    BaseTableMapper.ToEF(caseEF, comment, authentication);

                    //update the db for case comment
                    commentRepo.Update(ef);
                    caseCommentRepo.Update(caseEF);

                    //commit the changes all together
                    this.UnitOfWork.SaveChanges();
                    // The result carries the comment's id, not the id of the case-comment link.
                    validationResult.ObjectID = ef.CommentsID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        /// <summary>
        /// remove a case comment from the unitofwork db
        /// </summary>
        /// <param name="commentID">Comment to be removed</param>
        /// <param name="authentication"></param>
        /// <returns>validation result code</returns>
        internal WCFValidationResult RemoveCaseComment(int commentID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);

            //local reference for datarepository
            var commentRepo = new DataRepository<HIFIS_Comments>(this.UnitOfWork);

            //get case by id
            HIFIS_Comments ef = commentRepo.GetByID(commentID);

            // An unknown id does not lead to a save. The result comes back as it was constructed.
            if (ef != null)
            {
                try
                {
                    //remove comment and commit the changes
                    commentRepo.Remove(ef);
                    this.UnitOfWork.SaveChanges();

                    // NoError is set only after SaveChanges has returned without throwing.
                    validationResult.ValidationResultCode = ValidationResultCode.NoError;
                    validationResult.ObjectID = commentID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
    }
}
