/*
 * Converts client comments between the entity-model row and the WCF Comment contract, turning the
 * stored Y/N flag strings into booleans and back. Shared base-table fields are copied through
 * BaseTableMapper after the comment-specific fields are set.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers.Clients
{
    public static class ClientCommentMapper
    {
        /// <summary>
        /// Flags read as true only for "Y" or "y"; "N", null or any other stored value gives false.
        /// </summary>
        public static Comment ToWCF(HIFIS_Comments ef, Authentication authentication)
        {
            var ret = new Comment
            {
                CommentID = ef.CommentsID,
                ClientID = ef.ClientID,
                CommentBody = ef.CommentBody,
                CommentTypeID = ef.CommentTypeID,
                Subject = ef.Subject,
                EditableYN = (ef.EditableYN == "Y" || ef.EditableYN == "y"),
                ShareYN = (ef.ShareYN == "Y" || ef.ShareYN == "y"),
                DateCreated = ef.DateCreated,
                ParentCommentID = ef.ParentCommentsID,
                OrganizationID = ef.OrgID
            };

            // The organization name is looked up only when the comment has an organization;
            // otherwise OrganizationName keeps its default. The name is resolved by
            // BaseTableMapper with the caller's authentication.
            if (ef.OrgID != null)
                ret.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);

            BaseTableMapper.ToWCF(ret, ef);
            return ret;
        }

        /// <summary>
        /// Maps the same fields as ToWCF except that CommentBody and OrganizationID are left at
        /// their defaults, though the organization name is still filled in.
        /// </summary>
        public static Comment ToWCFMeta(HIFIS_Comments ef, Authentication authentication)
        {
            var ret = new Comment
            {
                CommentID = ef.CommentsID,
                ClientID = ef.ClientID,
                CommentTypeID = ef.CommentTypeID,
                Subject = ef.Subject,
                EditableYN = (ef.EditableYN == "Y" || ef.EditableYN == "y"),
                ShareYN = (ef.ShareYN == "Y" || ef.ShareYN == "y"),
                DateCreated = ef.DateCreated,
                ParentCommentID = ef.ParentCommentsID,
            };

            if (ef.OrgID != null)
                ret.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);

            BaseTableMapper.ToWCF(ret, ef);
            return ret;
        }

        /// <summary>
        /// Flags are written back as upper-case "Y" or "N" only. CommentID is not set here, unlike
        /// the other fields copied from the contract.
        /// </summary>
        public static HIFIS_Comments ToEF(Comment comment, Authentication authentication)
        {
            var ret = new HIFIS_Comments
            {
                ClientID = comment.ClientID,
                CommentTypeID = comment.CommentTypeID,
                Subject = comment.Subject,
                CommentBody = comment.CommentBody,
                DateCreated = comment.DateCreated,
                ParentCommentsID = comment.ParentCommentID,
                OrgID = comment.OrganizationID,
                ShareYN = comment.ShareYN ? "Y" : "N",
                EditableYN = comment.EditableYN ? "Y" : "N",
            };

            BaseTableMapper.ToEF(ret, comment, authentication);

            return ret;
        }

    }
}
