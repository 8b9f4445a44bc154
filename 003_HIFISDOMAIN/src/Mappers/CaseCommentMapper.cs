/*
 * Converts case and session comments between the service contracts and the entity model. Inserts
 * build a new parent HIFIS_Comments row and attach a new case or session link row through the
 * comment's collection, not by comment ID. Updates change only subject and body on the existing
 * comment reached through the link row, and leave client, case and session IDs untouched. Reads
 * flatten a link row and its parent comment into one contract. BaseTableMapper fills shared base
 * fields on each entity it is given.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    internal class CaseCommentMapper
    {
        #region EF to WCF mappers
        public static HIFIS_Comments InsertCaseCommentToEF(CaseComment wcf, Authentication authentication)
        {
            var ef = new HIFIS_Comments();

            // Case comments get type 5 and session comments get 6 in InsertSessionCommentToEF.
            // Both kinds share the same comment table.
            ef.CommentTypeID = 5; // Case Comment
            ef.Subject = wcf.Subject;
            ef.CommentBody = wcf.CommentBody;
            ef.ClientID = wcf.ClientID;
            ef.DateCreated = wcf.DateCreated;

            // Base fields are applied separately to the comment and to the link row, so each
            // entity gets them from the same wcf.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            HIFIS_Case_Comments caseComments =
                new HIFIS_Case_Comments();

            caseComments.CaseID = wcf.CaseID;
            BaseTableMapper.ToEF(caseComments, wcf, authentication);
            // The link row's comment ID is never set here. It is tied to the new comment only
            // through this collection.
            ef.HIFIS_Case_Comments.Add(caseComments);

            return ef;

        }

        /// <summary>
        /// ef must come with its HIFIS_Comments loaded, because subject and body are written
        /// through that navigation.
        /// </summary>
        public static HIFIS_Case_Comments UpdateCaseCommentToEF(CaseComment wcf, HIFIS_Case_Comments ef, Authentication authentication)
        {
            // Can't update clientID or case ID
            ef.HIFIS_Comments.Subject = wcf.Subject;
            ef.HIFIS_Comments.CommentBody = wcf.CommentBody;

            BaseTableMapper.ToEF(ef, wcf, authentication); // update case comment hifis modification detail
            BaseTableMapper.ToEF(ef.HIFIS_Comments, wcf, authentication); // update comment hifis modification detail

            return ef;

        }

        public static CaseComment ToWCF(HIFIS_Case_Comments ef, Authentication authentication)
        {
            var wcf = new CaseComment
            {
                CaseCommentID = ef.CaseCommentID,
                CommentID = ef.HIFIS_Comments.CommentsID,
                CaseID = ef.CaseID,
                ClientID = ef.HIFIS_Comments.ClientID,
                CommentBody = ef.HIFIS_Comments.CommentBody,
                CommentTypeID = ef.HIFIS_Comments.CommentTypeID,
                Subject = ef.HIFIS_Comments.Subject,
                UserName = BaseTableMapper.GetUpdatingUserFullName(ef.HIFIS_Comments.LastUpdatedBy),
                DateCreated = ef.HIFIS_Comments.DateCreated
            };
            // The base fields are read from the link row ef, not from its parent comment.
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// UserName is filled by GetUpdatingUserName here, while the case version uses
        /// GetUpdatingUserFullName.
        /// </summary>
        public static SessionComment ToWCF(HIFIS_SessionComments ef, Authentication authentication)
        {
            var wcf = new SessionComment
            {
                ClientID = ef.HIFIS_Comments.ClientID,
                CommentBody = ef.HIFIS_Comments.CommentBody,
                CommentID = ef.CommentsID,
                CommentTypeID = ef.HIFIS_Comments.CommentTypeID,
                SessionCommentID = ef.SessionCommentID,
                SessionID = ef.SessionID,
                Subject = ef.HIFIS_Comments.Subject,
                UserName = BaseTableMapper.GetUpdatingUserName(ef.HIFIS_Comments.LastUpdatedBy),
                DateCreated = ef.HIFIS_Comments.DateCreated
            };
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        public static HIFIS_SessionComments UpdateSessionCommentToEF(SessionComment wcf, HIFIS_SessionComments ef, Authentication authentication)
        {
            // Can't update clientID or session ID
            ef.HIFIS_Comments.Subject = wcf.Subject;
            ef.HIFIS_Comments.CommentBody = wcf.CommentBody;
            // LastUpdatedBy and the base fields are set only on the session link row. The parent
            // comment gets no BaseTableMapper pass, unlike in UpdateCaseCommentToEF.
            ef.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;          

            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;

        }

        public static HIFIS_Comments InsertSessionCommentToEF(SessionComment wcf, Authentication authentication)
        {
            var ef = new HIFIS_Comments();

            // Type 6 marks session comments, alongside type 5 for case comments.
            ef.CommentTypeID = 6; // Session Comment
            ef.Subject = wcf.Subject;
            ef.CommentBody = wcf.CommentBody;
            ef.ClientID = wcf.ClientID;
            ef.DateCreated = wcf.DateCreated;


            HIFIS_SessionComments sessionComments = 
                new HIFIS_SessionComments();
              
            sessionComments.SessionID = wcf.SessionID;
            BaseTableMapper.ToEF(sessionComments, wcf, authentication);

            ef.HIFIS_SessionComments.Add(sessionComments);

            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;

        }

        #endregion
    }
}
