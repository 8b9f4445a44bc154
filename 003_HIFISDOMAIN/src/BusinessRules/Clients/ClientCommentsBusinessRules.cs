/*
 * Stores client comments as HIFIS_Comments rows with CommentTypeID 1, linked into reply trees
 * through ParentCommentsID. Every method builds a DataRepository over the unit of work passed to
 * the constructor, then queries or changes rows; the write methods commit with SaveChanges and
 * report through a WCFValidationResult whose ObjectID is set on success. The read methods map rows
 * to Comment contracts with ClientCommentMapper, then add reply counts and author names taken from
 * the user profile in LastUpdatedBy. GetCommentWithReplies and
 * GetClientVitalsCommentListWithReplies call GetComment and GetCommentReplies to attach one level
 * of replies.
 */
using AutoMapper;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Interfaces;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.Mappers.Clients;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules.Clients
{
    class ClientCommentsBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// The same instance also goes to the base constructor; methods here use either this field
        /// or the inherited UnitOfWork property.
        /// </summary>
        private UnitOfWork unitOfWork;

        public ClientCommentsBusinessRules(UnitOfWork unitOfWork):
            base(unitOfWork)
        {
            this.unitOfWork = unitOfWork;
        }

        internal WCFValidationResult AddComment(Comment comment, Authentication authentication)
        {
            WCFValidationResult valResults = new WCFValidationResult(false);
            try
            {
                HIFIS_Comments ef = new HIFIS_Comments();
                // The mapper builds the entity from the contract and the current user, replacing
                // the empty instance made above.
                ef = ClientCommentMapper.ToEF(comment, authentication);

                IRepository<HIFIS_Comments> _repository = new DataRepository<HIFIS_Comments>(this.UnitOfWork);
                _repository.Add(ef);
                this.UnitOfWork.SaveChanges();

                // Read after SaveChanges, so ObjectID carries the key the entity holds once it is
                // saved.
                valResults.ObjectID = ef.CommentsID;
            }
            catch (Exception e)
            {
                // Exceptions are not rethrown; they are written into the result returned to the
                // caller.
                Helper.FormatErrorMessageValidationResults(ref valResults, e);
            }
            return valResults;
        }

        internal WCFValidationResult RemoveComment(int commentID, Authentication authentication)
        {
            WCFValidationResult valResults = new WCFValidationResult(false);
            IRepository<HIFIS_Comments> _repository = new DataRepository<HIFIS_Comments>(unitOfWork);
            try
            {
                // Starts from the comment itself, and only if it is type 1; with no match the list
                // stays empty and nothing is removed, yet ObjectID is still set.
                List<HIFIS_Comments> commentsList = _repository.Get()
                    .Where(c => c.CommentsID == commentID && c.CommentTypeID == 1)
                    .ToList();

                // Count is read on every pass, so rows appended in the loop are visited too,
                // giving a breadth-first walk of all type 1 descendants. Example: comment 5 with
                // replies 9 and 7 (9 newer), and 12 replying to 9, gives [5, 9, 7, 12].
                for (int i = 0; i < commentsList.Count; i++)
                {
                    int parentID = commentsList[i].CommentsID;
                    commentsList.AddRange(_repository.Get()
                        .Where(c => c.ParentCommentsID == parentID && c.CommentTypeID == 1)
                        .OrderByDescending(c => c.CreatedDate).ToList());
                }
                // Reversing puts replies before their parents, e.g. [12, 7, 9, 5], so no row is
                // removed while its children remain in the list.
                commentsList.Reverse();

                foreach (HIFIS_Comments comment in commentsList)
                {
                    _repository.Remove(comment);
                }
                // One SaveChanges commits every removal together.
                this.UnitOfWork.SaveChanges();

                valResults.ObjectID = commentID;
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref valResults, e);
            }
            return valResults;
        }

        internal Comment GetComment(int commentID, Authentication authentication)
        {
            IRepository<HIFIS_Comments> _repository = new DataRepository<HIFIS_Comments>(this.unitOfWork);
            IRepository<HIFIS_UserProfiles> _userProfileRepo = new DataRepository<HIFIS_UserProfiles>(unitOfWork);

            HIFIS_Comments ef = _repository.GetByID(commentID);
            Comment cm = ClientCommentMapper.ToWCF(ef, authentication);

            HIFIS_UserProfiles userProfile = _userProfileRepo.GetByID(ef.LastUpdatedBy);

            // Counts direct replies of any comment type, since there is no CommentTypeID filter
            // here.
            cm.ChildCommentsCount = _repository
                .Get()
                .Where(c => c.ParentCommentsID == cm.CommentID)
                .Count();

            // The author is the user who last updated the comment, not necessarily its creator.
            cm.AuthorFName = userProfile.UserFirstName;
            cm.AuthorLName = userProfile.UserLastName;

            return cm;
        }

        internal WCFValidationResult UpdateComment(Comment comment, Authentication authentication)
        {
            IRepository<HIFIS_Comments> _repository = new DataRepository<HIFIS_Comments>(this.unitOfWork);
            WCFValidationResult valResults = new WCFValidationResult(false);

            // When validation fails, nothing is loaded or saved; TryValidate fills valResults
            // instead.
            if (DataObjectValidator.TryValidate(comment, ref valResults))
            {
                try
                {
                    // Only the body, subject, flags and possibly OrgID are copied; all other
                    // stored fields keep their values.
                    HIFIS_Comments ef = _repository.GetByID(comment.CommentID);

                    ef.CommentBody = comment.CommentBody;
                    ef.Subject = comment.Subject;
                    // The flags are stored as the strings "Y" and "N".
                    ef.ShareYN = ( comment.ShareYN ? "Y" : "N" );
                    ef.EditableYN = ( comment.EditableYN ? "Y" : "N" );

                    // With no OrganizationID the user's current org is stored; when one is given,
                    // the stored OrgID is left as it was and not replaced by it.
                    if (!comment.OrganizationID.HasValue)
                    {
                        ef.OrgID = authentication.CurrentOrgID;
                    }

                    _repository.Update(ef);
                    this.UnitOfWork.SaveChanges();

                    valResults.ObjectID = ef.CommentsID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref valResults, e);
                }
            }
            return valResults;
        }

        internal Comment GetCommentWithReplies(int commentID, Authentication authentication)
        {
            Comment comment = this.GetComment(commentID, authentication);

            // GetCommentReplies fills only counts on each reply, not its ChildComments, so a
            // single level of nesting is returned.
            comment.ChildComments = this.GetCommentReplies(comment.CommentID, authentication);

            return comment;
        }

        internal List<Comment> GetClientVitalsCommentListWithReplies(int clientID, Authentication authentication)
        {
            IRepository<HIFIS_Comments> _repository = new DataRepository<HIFIS_Comments>(this.unitOfWork);

            // Top-level type 1 comments for the client, newest first, without the organization and
            // sharing filter used by GetClientVitalsCommentListMeta.
            List<HIFIS_Comments> eComments = _repository.Get()
                .Where(c => c.ClientID == clientID && c.ParentCommentsID == null && c.CommentTypeID == 1)
                .OrderByDescending(c => c.CreatedDate).ToList();

            List<Comment> cComments = new List<Comment>();

            foreach( HIFIS_Comments ef in eComments )
            {
                Comment cm = ClientCommentMapper.ToWCF(ef, authentication);
                // Author names are not set on these top-level comments, only on their replies.
                cm.ChildComments = GetCommentReplies(cm.CommentID, authentication);

                cComments.Add(cm);
            }

            return cComments;
        }

        internal List<Comment> GetClientVitalsCommentListMeta(int clientID, Authentication authentication)
        {
            IRepository<HIFIS_Comments> _repository = new DataRepository<HIFIS_Comments>(this.unitOfWork);
            IRepository<HIFIS_UserProfiles> _userProfileRepo = new DataRepository<HIFIS_UserProfiles>(unitOfWork);

            // A comment is visible when it belongs to the current org, has no org, is shared with
            // "Y", or has no share flag.
            List<HIFIS_Comments> eComments = _repository.Get()
                .Where(c => c.ClientID == clientID && c.CommentTypeID == 1 && c.ParentCommentsID == null && (c.OrgID == authentication.CurrentOrgID || c.OrgID == null || c.ShareYN.Equals("Y") || c.ShareYN == null) )
                .OrderByDescending(c => c.CreatedDate).ToList();

            List<Comment> cComments = new List<Comment>();

            foreach (HIFIS_Comments ef in eComments)
            {
                Comment cm = ClientCommentMapper.ToWCFMeta(ef, authentication);
                cm.ChildCommentsCount = _repository
                    .Get()
                    .Where(c => c.ParentCommentsID == cm.CommentID)
                    .Count();

                // One profile lookup runs per comment, as does the reply count query above.
                HIFIS_UserProfiles userProfile = _userProfileRepo.GetByID(ef.LastUpdatedBy);

                cm.AuthorFName = userProfile.UserFirstName;
                cm.AuthorLName = userProfile.UserLastName;

                cComments.Add(cm);
            }

            return cComments;
        }

        internal List<Comment> GetCommentReplies(int commentID, Authentication authentication)
        {
            IRepository<HIFIS_Comments> _repository = new DataRepository<HIFIS_Comments>(this.unitOfWork);
            IRepository<HIFIS_UserProfiles> _userProfileRepo = new DataRepository<HIFIS_UserProfiles>(unitOfWork);

            // Replies are ordered oldest first, unlike the top-level lists, which are newest
            // first.
            List<HIFIS_Comments> eComments = _repository.Get().Where(c => c.ParentCommentsID == commentID && c.CommentTypeID == 1).OrderBy( c => c.CreatedDate).ToList();
            List<Comment> cComments = new List<Comment>();

            foreach (HIFIS_Comments ef in eComments)
            {
                Comment cm = ClientCommentMapper.ToWCF(ef, authentication);

                HIFIS_UserProfiles userProfile = _userProfileRepo.GetByID(ef.LastUpdatedBy);

                cm.ChildCommentsCount = _repository
                    .Get()
                    .Where(c => c.ParentCommentsID == cm.CommentID)
                    .Count();

                cm.AuthorFName = userProfile.UserFirstName;
                cm.AuthorLName = userProfile.UserLastName;

                cComments.Add(cm);
            }

            return cComments;
        }
    }
}
