/*
 * Declares the WCF contract for user messaging: a new-message check, incoming and outgoing lists,
 * single fetch, insert, update, delete, removal from one box, sending, marking as read, and
 * mailing-list management. Authentication is the first argument in CheckNewMessage and the two
 * list operations and the last argument in all the others.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// All calls need authentication
    /// </summary>
    [ServiceContract]
    public interface IMessageService
    {
        [OperationContract]
        int CheckNewMessage(Authentication authentication);

        /// <summary>
        /// The incoming and outgoing lists share the same sort and oldestMessageDate parameters,
        /// where sortBy is a free string and the date is a double, so both must match the format
        /// the service implementation expects.
        /// </summary>
        [OperationContract]
        List<Message> GetListIncoming(Authentication authentication, string sortBy, bool ascending, double oldestMessageDate);

        [OperationContract]
        List<Message> GetListOutgoing(Authentication authentication, string sortBy, bool ascending, double oldestMessageDate);

        [OperationContract]
        Message SelectMessage(int MessageID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertMessage(Message message, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateMessage(Message message, Authentication authentication);

        /// <summary>
        /// DeleteMessage, RemoveFromIncoming and RemoveFromOutgoing are three separate operations
        /// that take the same message ID.
        /// </summary>
        [OperationContract]
        WCFValidationResult DeleteMessage(int messageID, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveFromIncoming(int messageID, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveFromOutgoing(int messageID, Authentication authentication);

        #region Outbox
        
        /// <summary>
        /// SendMessage is a separate operation from InsertMessage, although both take a Message.
        /// </summary>
        [OperationContract]
        WCFValidationResult SendMessage(Message wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult SetAsRead(int messageID, Authentication authentication);

        /// <summary>
        /// Mailing lists are fetched by a userID that is passed explicitly alongside the
        /// Authentication.
        /// </summary>
        [OperationContract]
        List<MailingList> GetMailingListsByUser(int userID, Authentication authentication);

        [OperationContract]
        MailingList GetMailingListById(int mailListID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertMailingList(MailingList list, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateMailingList(MailingList list, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteMailingList(int mailListID, Authentication authentication);

        #endregion

    }
}
