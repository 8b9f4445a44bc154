/*
 * Stores threaded comments for each view URL. A comment whose ParentCommentID is null starts a
 * thread, and other comments answer it. Reads map each row through the recursive ToWCF, which
 * attaches the parent and all nested responses ordered by time, so each comment in a thread costs
 * its own query. Whether to insert or update depends on CommentID. Removal deletes a comment's
 * whole subtree and then saves once.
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
    internal class DevCommentBusinessRules : BaseBusinessRules
    {
        DataRepository<HIFIS_DevComments> drComments;

        public DevCommentBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drComments = new DataRepository<HIFIS_DevComments>(UnitOfWork);
        }

        // the comments of a view that answer no other comment, each with its responses
        public List<DevComment> GetCommentsForView(string viewURL, Authentication authentication)
        {
            var efComments = drComments.Get(c => c.ViewURL == viewURL && c.ParentCommentID == null).OrderBy(c => c.DateTime).ToList();

            return efComments.Select(c => ToWCF(c, authentication)).ToList();
        }

        public List<DevComment> GetCommentsForUser(int userID, Authentication authentication)
        {
            // Unlike the view list, this includes the user's responses as well as the comments
            // that start threads, and each comes with its parent and responses.
            var efComments = drComments.Get(c => c.UserID == userID).OrderBy(c => c.DateTime).ToList();

            return efComments.Select(c => ToWCF(c, authentication)).ToList();
        }

        public DevComment Get(int commentID, Authentication authentication)
        {
            return ToWCF(drComments.GetByID(commentID), authentication);
        }

        public WCFValidationResult InsertOrUpdate(DevComment comment, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(comment, ref result))
            {
                var CommentEF = DevCommentMapper.ToEF(comment, authentication);
                try
                {
                    // A CommentID of 0 marks a new comment to add. Any other value updates the
                    // existing row.
                    if (CommentEF.CommentID == 0)
                    {
                        drComments.Add(CommentEF);
                    }
                    else
                    {
                        drComments.Update(CommentEF);
                    }
                    UnitOfWork.SaveChanges();
                    // ObjectID is read after the save, so a new comment reports its stored id.
                    result.ObjectID = CommentEF.CommentID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }

            return result;
        }

        // removes the comment with its responses
        public WCFValidationResult Remove(int commentID, Authentication authentication)
        {
            var efComment = drComments.GetByID(commentID);

            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                RemoveWithResponses(efComment);
                UnitOfWork.SaveChanges();
                result.ObjectID = efComment.CommentID;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }

        private void RemoveWithResponses(HIFIS_DevComments efComment)
        {
            // Removal is depth-first: responses of responses go before their parent, and nothing
            // is saved until Remove calls SaveChanges.
            drComments.Get(c => c.ParentCommentID == efComment.CommentID).ToList().ForEach(RemoveWithResponses);
            drComments.Remove(efComment);
        }

        // the comment with its parent and its responses (each with its own responses)
        private DevComment ToWCF(HIFIS_DevComments efComment, Authentication authentication)
        {
            DevComment comment = DevCommentMapper.ToWCF(efComment, authentication);
            // The parent is mapped with the plain mapper, without its own parent or responses, so
            // the recursion only goes down the thread.
            comment.Parent = efComment.ParentCommentID == null ? null : DevCommentMapper.ToWCF(drComments.GetByID(efComment.ParentCommentID), authentication);
            comment.Responses = drComments.Get(c => c.ParentCommentID == efComment.CommentID).OrderBy(c => c.DateTime).ToList().Select(c => ToWCF(c, authentication)).ToList();
            return comment;
        }
    }
}
