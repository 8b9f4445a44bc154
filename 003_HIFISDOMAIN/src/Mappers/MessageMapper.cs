/*
 * Converts messages and their per-recipient rows between the entity model (HIFIS_Messages,
 * HIFIS_User_Messages) and the service contracts (Message, MessageBasicDetails, UserProfile), in
 * both directions. The message-level methods hand each recipient to the
 * UserProfile/HIFIS_User_Messages overloads, so a message's recipient list and its recipient rows
 * are built by the same pair of methods. Reading a message looks up the current user through
 * HIFISUserCache to fill that user's read time, and BaseTableMapper.LanguagePicker chooses the
 * English or French priority name. Writing resolves each recipient's PersonID to a user id through
 * a new DataRepository per recipient. The auto-export variants take no Authentication and stamp
 * the audit fields with user 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using System.Linq.Expressions;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using System.Diagnostics.Contracts;
using HIFIS.ENUMS;
using System.Data.Entity;

namespace HIFIS.DOMAIN.Mappers
{
    public static class MessageMapper
    {
        /// <summary>
        /// Builds a list-row summary from one per-user message row. SenderName comes from the user
        /// profile linked to that row, as last name, comma, first name, so "Smith" and "Ann" give
        /// "Smith, Ann".
        /// </summary>
        public static MessageBasicDetails ToWCFBasic(HIFIS_User_Messages ef, Authentication authentication)
        {
            var wcf = new MessageBasicDetails();
            wcf.MessageID = ef.MessageID;
            wcf.SenderName = ef.HIFIS_UserProfiles.UserLastName + ", " + ef.HIFIS_UserProfiles.UserFirstName;
            wcf.MessageSubject = ef.HIFIS_Messages.MessageSubject;
            wcf.MessagePriorityTypeID = ef.HIFIS_Messages.MessagePriorityTypeID;
            wcf.MessagePriorityName = BaseTableMapper.LanguagePicker(ef.HIFIS_Messages.HIFIS_MessagePriorityTypes.NameE, ef.HIFIS_Messages.HIFIS_MessagePriorityTypes.NameF, authentication);
            wcf.DateTimeSent = ef.HIFIS_Messages.DateTimeSent;
            return wcf;
        }
        /// <summary>
        /// Header-only variant of ToWCF. It uses the same sender, recipient and read-status logic,
        /// but leaves MessageBody and ClientRegarding unset and does not call
        /// BaseTableMapper.ToWCF.
        /// </summary>
        public static Message ToWCFMeta(HIFIS_Messages ef, Authentication authentication)
        {
            string priorityName = BaseTableMapper.LanguagePicker(ef.HIFIS_MessagePriorityTypes.NameE, ef.HIFIS_MessagePriorityTypes.NameF, authentication);
            int currentUserID = HIFISUserCache.GetUserVitals(authentication).UserID;
            // Finds the current user's own recipient row, so DateTimeRead shows when this user
            // read the message. If the user is not a recipient, FirstOrDefault gives null and the
            // ?. leaves DateTimeRead null.
            HIFIS_User_Messages currentUserMessageStatus = ef.HIFIS_User_Messages.FirstOrDefault(m => m.UserID == currentUserID);
            // PersonID.Value throws InvalidOperationException when the sender's profile has no
            // PersonID.
            var wcf = new Message()
            {
                MessageID = ef.MessageID,
                DateTimeSent = ef.DateTimeSent,
                DateTimeRead = currentUserMessageStatus?.DateTimeRead,
                DateTimeDeleted = ef.DateTimeDeleted,
                DeliverOn = ef.DeliverOn,
                MessageSubject = ef.MessageSubject,
                MessagePriorityTypeID = ef.MessagePriorityTypeID,
                MessagePriorityName = priorityName,
                Sender = new UserProfile()
                {
                    UserID = ef.UserID,
                    PersonID = ef.HIFIS_UserProfiles.PersonID.Value,
                    UserFirstName = ef.HIFIS_UserProfiles.UserFirstName,
                    UserLastName = ef.HIFIS_UserProfiles.UserLastName
                },
                Recipients = new List<UserProfile>()
            };
            // Every recipient row, including the current user's, becomes a UserProfile through
            // ToWCF(HIFIS_User_Messages, ...).
            foreach(HIFIS_User_Messages dbUser in ef.HIFIS_User_Messages)
            {
                wcf.Recipients.Add(ToWCF(dbUser, authentication));
            }
            return wcf;

        }
        /// <summary>
        /// Full read mapping: the body, the recipients, the current user's read time and the client
        /// the message is about.
        /// </summary>
        public static Message ToWCF(HIFIS_Messages ef, Authentication authentication)
        {
            string priorityName = BaseTableMapper.LanguagePicker(ef.HIFIS_MessagePriorityTypes.NameE, ef.HIFIS_MessagePriorityTypes.NameF, authentication);
            int currentUserID = HIFISUserCache.GetUserVitals(authentication).UserID;
            HIFIS_User_Messages currentUserMessageStatus = ef.HIFIS_User_Messages.FirstOrDefault(m => m.UserID == currentUserID);
            var wcf = new Message() {
                MessageID = ef.MessageID,
                DateTimeSent = ef.DateTimeSent,
                DateTimeRead = currentUserMessageStatus?.DateTimeRead,
                DateTimeDeleted = ef.DateTimeDeleted,
                DeliverOn = ef.DeliverOn,
                MessageSubject = ef.MessageSubject,
                MessageBody = ef.MessageBody, 
                MessagePriorityTypeID = ef.MessagePriorityTypeID,
                MessagePriorityName = priorityName,
                Sender = new UserProfile()
                {
                    UserID = ef.UserID,
                    PersonID = ef.HIFIS_UserProfiles.PersonID.Value,
                    UserFirstName = ef.HIFIS_UserProfiles.UserFirstName,
                    UserLastName = ef.HIFIS_UserProfiles.UserLastName
                },
                Recipients = new List<UserProfile>()
            };
            foreach(HIFIS_User_Messages dbUser in ef.HIFIS_User_Messages)
            {
                wcf.Recipients.Add(ToWCF(dbUser, authentication));
            }
            // ClientRegarding is set only when the message refers to a person; otherwise it stays
            // at its default.
            if(ef.PersonID != null)
            {
                wcf.ClientRegarding = new PeopleVitals()
                {
                    PersonID = ef.PersonID.Value,
                    FirstName = ef.HIFIS_People.FirstName,
                    LastName = ef.HIFIS_People.LastName
                };
            }
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Builds a new entity from the contract. A missing Sender gives UserID 0, and a missing
        /// ClientRegarding gives a null PersonID.
        /// </summary>
        public static HIFIS_Messages ToEF(Message wcf, Authentication authentication)
        {
            var ef = new HIFIS_Messages()
            {
                MessageID = wcf.MessageID,
                UserID = wcf.Sender?.UserID ?? 0,
                PersonID = wcf.ClientRegarding?.PersonID,
                DateTimeSent = wcf.DateTimeSent,
                DeliverOn = wcf.DeliverOn,
                MessageSubject = wcf.MessageSubject,
                MessageBody = wcf.MessageBody,
                MessagePriorityTypeID = wcf.MessagePriorityTypeID,
                HIFIS_User_Messages = new List<HIFIS_User_Messages>()
            };
            // Reassigns the caller's Recipients to a deduplicated list, so the Message passed in
            // is changed as a side effect. Duplicates are judged by UserProfile's own equality.
            wcf.Recipients = wcf.Recipients.Distinct().ToList();
            // Each recipient becomes a per-user row via ToEF(UserProfile, ...). Recipients without
            // a PersonID come back null and are dropped, so three recipients with one lacking a
            // PersonID give two rows.
            wcf.Recipients.Select(r => ToEF(r, authentication)).Where(um => um != null).ToList().ForEach(um => ef.HIFIS_User_Messages.Add(um));
            // Stamps every recipient row with the MessageID copied from the contract. ToList makes
            // a list first so ForEach can run over it.
            ef.HIFIS_User_Messages.ToList().ForEach(um => um.MessageID = ef.MessageID);
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Export variant of ToEF that needs no Authentication. It copies no sender UserID, and
        /// recipients go through the AutoExportToEF(UserProfile) overload.
        /// </summary>
        public static HIFIS_Messages AutoExportToEF(Message wcf)
        {
            var ef = new HIFIS_Messages()
            {
                MessageID = wcf.MessageID,
                PersonID = wcf.ClientRegarding?.PersonID,
                DateTimeSent = wcf.DateTimeSent,
                DeliverOn = wcf.DeliverOn,
                MessageSubject = wcf.MessageSubject,
                MessageBody = wcf.MessageBody,
                MessagePriorityTypeID = wcf.MessagePriorityTypeID,
                HIFIS_User_Messages = new List<HIFIS_User_Messages>()
            };
            wcf.Recipients = wcf.Recipients.Distinct().ToList();
            wcf.Recipients.Select(r => AutoExportToEF(r)).Where(um => um != null).ToList().ForEach(um => ef.HIFIS_User_Messages.Add(um));
            // For auto-export to work, need to hardcode the current user (1) as the creator and updater before inserting
            ef.CreatedBy = 1;
            // DateTime.Now is read separately for the created and updated stamps, so the two
            // values can differ slightly.
            ef.CreatedDate = DateTime.Now;
            ef.LastUpdatedBy = 1;
            ef.LastUpdatedDate = DateTime.Now;
            return ef;
        }

        public static HIFIS_User_Messages AutoExportToEF(UserProfile wcf)
        {
            if(wcf.PersonID == null)
            {
                return null; // don't add if we don't have a user.  
            }
            // UserID comes from the first profile whose PersonID matches. If none matches,
            // FirstOrDefault returns null and reading UserID throws NullReferenceException.
            var userRepo = new DataRepository<HIFIS_UserProfiles>(new UnitOfWork());
            var ef = new HIFIS_User_Messages()
            {
                UserID = userRepo.Get(m => m.PersonID == wcf.PersonID.Value).FirstOrDefault().UserID,
                NotifiedYN = BaseTableMapper.YNBoolean(false)
            };
            // For auto-export to work, need to hardcode the current user (1) as the creator and updater before inserting
            ef.CreatedBy = 1;
            ef.CreatedDate = DateTime.Now;
            ef.LastUpdatedBy = 1;
            ef.LastUpdatedDate = DateTime.Now;
            return ef;
        }

        /// <summary>
        /// Turns one recipient row into a UserProfile built from its linked profile. PersonID.Value
        /// throws if that profile has no PersonID.
        /// </summary>
        public static UserProfile ToWCF(HIFIS_User_Messages ef, Authentication authentication)
        {
            var wcf = new UserProfile()
            {
                UserID = ef.UserID,
                PersonID = ef.HIFIS_UserProfiles.PersonID.Value,
                UserFirstName = ef.HIFIS_UserProfiles.UserFirstName,
                UserLastName = ef.HIFIS_UserProfiles.UserLastName
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Authenticated counterpart of AutoExportToEF(UserProfile). It does the same
        /// PersonID-to-UserID lookup and starts NotifiedYN from false, but ends with
        /// BaseTableMapper.ToEF using the caller's authentication instead of hardcoding user 1.
        /// </summary>
        public static HIFIS_User_Messages ToEF(UserProfile wcf, Authentication authentication)
        {
            if (wcf.PersonID == null)
            {
                return null; // don't add if we don't have a user.  
            }
            // A new repository and unit of work are created for every recipient mapped, so a
            // message with many recipients runs one lookup per recipient.
            var userRepo = new DataRepository<HIFIS_UserProfiles>(new UnitOfWork());
            var ef = new HIFIS_User_Messages()
            {
                UserID = userRepo.Get(m => m.PersonID == wcf.PersonID.Value).FirstOrDefault().UserID,
                NotifiedYN = BaseTableMapper.YNBoolean(false)
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
