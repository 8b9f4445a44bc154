/*
 * Converts a developer comment between the entity row and the WCF contract. ToWCF copies the
 * fields and adds the commenter's first and last name from the related user profile. ToEF copies
 * the same fields back without the names.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    public static class DevCommentMapper
    {
        /// <summary>
        /// Reads ef.HIFIS_UserProfiles, so a null profile makes the name lines throw
        /// NullReferenceException.
        /// </summary>
        public static DevComment ToWCF(HIFIS_DevComments ef, Authentication authentication)
        {
            return new DevComment()
            {
                CommentID = ef.CommentID,
                ParentCommentID = ef.ParentCommentID,
                UserID = ef.UserID,
                DateTime = ef.DateTime,
                ViewURL = ef.ViewURL,
                Comment = ef.Comment,
                Lastname = ef.HIFIS_UserProfiles.UserLastName,
                Firstname = ef.HIFIS_UserProfiles.UserFirstName
            };
        }

        /// <summary>
        /// The names are not copied; the user profile holds them, not the comment row.
        /// </summary>
        public static HIFIS_DevComments ToEF(DevComment wcf, Authentication authentication)
        {
            return new HIFIS_DevComments()
            {
                CommentID = wcf.CommentID,
                ParentCommentID = wcf.ParentCommentID,
                UserID = wcf.UserID,
                DateTime = wcf.DateTime,
                ViewURL = wcf.ViewURL,
                Comment = wcf.Comment
            };
        }
    }
}
