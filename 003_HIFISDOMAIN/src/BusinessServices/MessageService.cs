/*
 * Exposes user messaging for the IMessageService contract: checking for new messages, incoming and
 * outgoing lists, single messages, sending, read marks, removal from either box, and mailing
 * lists. Each method passes its arguments straight to a MessageBusinessRules object and returns
 * its result, so sorting, date cut-offs, validation and access checks live in the rules layer. A
 * new rules object is built from the inherited UnitOfWork each time the property is read.
 */
using HIFIS.CONTRACTS.WCFContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class MessageService : BaseService, IMessageService
    {
        private MessageBusinessRules messageBusinessRules
        {
            get
            {
                return new MessageBusinessRules(UnitOfWork);
            }
        }
        public int CheckNewMessage(Authentication authentication)
        {
            return messageBusinessRules.CheckNewMessage(authentication);
        }

        /// <summary>
        /// sortBy, ascending and oldestMessageDate pass through untouched; the date arrives as a
        /// double, so its unit and starting point are whatever the rules layer expects.
        /// </summary>
        public List<Message> GetListIncoming(Authentication authentication, string sortBy, bool ascending, double oldestMessageDate)
        {
            return messageBusinessRules.GetListIncoming(authentication, sortBy, ascending, oldestMessageDate);
        }

        /// <summary>
        /// Mirrors GetListIncoming, forwarding the same four arguments to GetListOutgoing.
        /// </summary>
        public List<Message> GetListOutgoing(Authentication authentication, string sortBy, bool ascending, double oldestMessageDate)
        {
            return messageBusinessRules.GetListOutgoing(authentication, sortBy, ascending, oldestMessageDate);
        }

        public Message SelectMessage(int MessageID, Authentication authentication)
        {
            return messageBusinessRules.SelectMessage(MessageID, authentication);
        }

        public WCFValidationResult InsertMessage(Message message, Authentication authentication)
        {
            return messageBusinessRules.InsertMessage(message, authentication);
        }

        public WCFValidationResult UpdateMessage(Message message, Authentication authentication)
        {
            return messageBusinessRules.UpdateMessage(message, authentication);
        }

        /// <summary>
        /// DeleteMessage maps to RemoveMessage, a separate rules call from the per-box
        /// RemoveFromIncoming and RemoveFromOutgoing below.
        /// </summary>
        public WCFValidationResult DeleteMessage(int MessageID, Authentication authentication)
        {
            return messageBusinessRules.RemoveMessage(MessageID, authentication);
        }
        public WCFValidationResult RemoveFromIncoming(int messageID, Authentication authentication)
        {
            return messageBusinessRules.RemoveFromIncoming(messageID, authentication);
        }
        public WCFValidationResult RemoveFromOutgoing(int messageID, Authentication authentication)
        {
            return messageBusinessRules.RemoveFromOutgoing(messageID, authentication);
        }
        /// <summary>
        /// SendMessage is a separate rules call from InsertMessage, and this class does not
        /// sequence them, so any save-before-send order is left to callers or the rules layer.
        /// </summary>
        public WCFValidationResult SendMessage(Message message, Authentication authentication)
        {
            return messageBusinessRules.SendMessage(message, authentication);
        }
        public WCFValidationResult SetAsRead(int messageID, Authentication authentication)
        {
            return messageBusinessRules.SetAsRead(messageID, authentication);
        }

        /// <summary>
        /// The mailing-list methods use named arguments, so each value still reaches the rules
        /// layer's userID, mailListID or wcf parameter even if those parameters change position.
        /// </summary>
        public List<MailingList> GetMailingListsByUser(int userID, Authentication authentication)
        {
            return messageBusinessRules.GetMailingListsByUser(userID: userID, authentication: authentication);
        }

        public MailingList GetMailingListById(int mailListID, Authentication authentication)
        {
            return messageBusinessRules.GetMailingListById(mailListID: mailListID, authentication: authentication);
        }

        public WCFValidationResult InsertMailingList(MailingList mailingList, Authentication authentication)
        {
            return messageBusinessRules.InsertMailingList(wcf: mailingList, authentication: authentication);
        }

        public WCFValidationResult UpdateMailingList(MailingList mailingList, Authentication authentication)
        {
            return messageBusinessRules.UpdateMailingList(wcf: mailingList, authentication: authentication);
        }

        public WCFValidationResult DeleteMailingList(int mailListID, Authentication authentication)
        {
            return messageBusinessRules.DeleteMailingList(mailListID: mailListID, authentication: authentication);
        }
    }
}
