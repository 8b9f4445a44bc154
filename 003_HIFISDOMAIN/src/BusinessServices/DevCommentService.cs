/*
 * Service-contract entry point for developer comments. Each call is forwarded to one
 * DevCommentBusinessRules built over this service's UnitOfWork. Comments are read by view URL, by
 * user or by ID, and are inserted, updated or removed through that same rules object.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class DevCommentService : BaseService, IDevCommentService
    {
        private DevCommentBusinessRules commentBR;

        public DevCommentService() : base()
        {
            commentBR = new DevCommentBusinessRules(this.UnitOfWork);
        }

        public List<DevComment> GetCommentsForView(string ViewURL, Authentication authentication)
        {
            return commentBR.GetCommentsForView(ViewURL, authentication);
        }

        public List<DevComment> GetCommentsForUser(int UserID, Authentication authentication)
        {
            return commentBR.GetCommentsForUser(UserID, authentication);
        }

        public DevComment SelectComment(int CommentID, Authentication authentication)
        {
            return commentBR.Get(CommentID, authentication);
        }

        /// <summary>
        /// Insert and Update both call InsertOrUpdate, so which one happens is decided by the rules
        /// from the comment, not by which method was called.
        /// </summary>
        public WCFValidationResult InsertComment(DevComment comment, Authentication authentication)
        {
            return commentBR.InsertOrUpdate(comment, authentication);
        }

        public WCFValidationResult UpdateComment(DevComment comment, Authentication authentication)
        {
            return commentBR.InsertOrUpdate(comment, authentication);
        }

        public WCFValidationResult DeleteComment(int CommentID, Authentication authentication)
        {
            return commentBR.Remove(CommentID, authentication);
        }
    }
}
