/*
 * Declares a WCF contract for DevComment records: list reads keyed by a view URL string or by a
 * user ID, a select by comment ID, and insert, update and delete operations that each return a
 * WCFValidationResult.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IDevCommentService
    {
        [OperationContract]
        List<DevComment> GetCommentsForView(string ViewURL, Authentication authentication);


        [OperationContract]
        List<DevComment> GetCommentsForUser(int UserID, Authentication authentication);


        [OperationContract]
        DevComment SelectComment(int CommentID, Authentication authentication);


        [OperationContract]
        WCFValidationResult InsertComment(DevComment comment, Authentication authentication);


        [OperationContract]
        WCFValidationResult UpdateComment(DevComment comment, Authentication authentication);


        [OperationContract]
        WCFValidationResult DeleteComment(int CommentID, Authentication authentication);
    }
}
