/*
 * Holds the business rules for user messages and mailing lists, working through four repositories
 * that share one unit of work. Read methods resolve the caller's user ID from the authentication
 * cache, query entities and map them to contract types. Write methods validate the contract
 * object, map it to an entity, stage the change through a repository and commit with
 * UnitOfWork.SaveChanges. Exceptions from the commit are folded into the returned
 * WCFValidationResult. Each message row has one HIFIS_User_Messages row per recipient, which holds
 * that recipient's read and deleted times. The message row's own DateTimeDeleted marks deletion by
 * the sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// MessageBusinessRules contains the business rules related to user messages
    /// </summary>
    internal class MessageBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Messages as authored; DateTimeDeleted here is the sender's deletion mark, checked only
        /// by the outgoing list.
        /// </summary>
        private DATA.Repositories.DataRepository<HIFIS_Messages> drMessages;
        /// <summary>
        /// One row per recipient of a message, carrying that recipient's DateTimeRead and
        /// DateTimeDeleted.
        /// </summary>
        private DATA.Repositories.DataRepository<HIFIS_User_Messages> drRecipients;
        private DATA.Repositories.DataRepository<HIFIS_MailingList> drMailingLists;
        private DATA.Repositories.DataRepository<HIFIS_MailingList_Users> drMailingListUsers;

        //Constructor
        internal MessageBusinessRules(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
            // Every repository is built on the same unit of work, so a single SaveChanges commits
            // whatever was staged through any of them, as UpdateMailingList and DeleteMailingList
            // rely on.
            drMessages = new DATA.Repositories.DataRepository<HIFIS_Messages>(unitOfWork);
            drRecipients = new DATA.Repositories.DataRepository<HIFIS_User_Messages>(unitOfWork);
            drMailingLists = new DATA.Repositories.DataRepository<HIFIS_MailingList>(unitOfWork);
            drMailingListUsers = new DATA.Repositories.DataRepository<HIFIS_MailingList_Users>(this.UnitOfWork);
        }


        public int CheckNewMessage(Authentication authentication)
        {
            // The user comes from the cached vitals for the authentication, not from a parameter,
            // so a caller can only count their own messages.
            int userId = HIFISUserCache.GetUserVitals(authentication).UserID;
            // A message counts as new while the caller's recipient row has no read time and no
            // deleted time, so SetAsRead and RemoveFromIncoming both lower this count.
            var user = drRecipients.Get(um => um.UserID == userId && um.DateTimeRead == null && um.DateTimeDeleted == null).ToList();
            return user.Count();
            
        }

        /// <summary>
        /// Gets all the messages addressed to the given user that have not been deleted
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal List<Message> GetListIncoming(Authentication authentication, String sortBy, bool ascending, double oldestMessageDate)
        {
            // Turns the age limit in days into a cutoff. 0 means no limit (DateTime.MinValue); 30
            // means now minus 30 days; fractions work too, so 1.5 goes back 36 hours.
            var oldestMessagesToDisplay = oldestMessageDate == 0.0
                ? DateTime.MinValue
                : DateTime.Now.Subtract(TimeSpan.FromDays(oldestMessageDate));
            int userId = HIFISUserCache.GetUserVitals(authentication).UserID;
            // A message is listed only if the caller has a recipient row not deleted by them, and
            // DeliverOn is already past, which hides scheduled messages until their time. The
            // cutoff is truncated with .Date, so the whole oldest day is kept: 30 days back from
            // 14:00 starts at midnight of that day.
            var q = drMessages.Get(hm => hm.HIFIS_User_Messages.Any(um => um.UserID == userId && um.DateTimeDeleted == null)
            && hm.DeliverOn <= DateTime.Now && hm.DeliverOn >=oldestMessagesToDisplay.Date);
            // Only the needed columns and navigation properties are projected, and ToList runs the
            // query. The second Select then runs in memory, where the FirstOrDefault lookups and
            // the LanguagePicker call are ordinary method calls.
            var returnQuery = q.Select(m => new
            {
                m.MessageID,
                m.DateTimeSent,
                m.DeliverOn,
                m.MessageSubject,
                m.MessagePriorityTypeID,
                m.DateTimeDeleted,
                m.HIFIS_UserProfiles,
                m.HIFIS_User_Messages,
                m.HIFIS_MessagePriorityTypes,
                m.UserID,
            }).ToList().Select(mm => new Message
            {
                MessageID = mm.MessageID,
                DateTimeSent = mm.DateTimeSent,
                DeliverOn = mm.DeliverOn,
                DateTimeRead =  
                mm.HIFIS_User_Messages.FirstOrDefault(u=>u.UserID == userId) !=null ? mm.HIFIS_User_Messages.FirstOrDefault(u => u.UserID == userId).DateTimeRead:null,
                MessageSubject = mm.MessageSubject,
                MessagePriorityTypeID = mm.MessagePriorityTypeID,
                DateTimeDeleted = mm.DateTimeDeleted,
                Sender = new UserProfile
                {
                    UserID = mm.UserID,
                    PersonID = mm.HIFIS_UserProfiles.PersonID.Value,
                    UserFirstName = mm.HIFIS_UserProfiles.UserFirstName,
                        UserLastName = mm.HIFIS_UserProfiles.UserLastName
                },
                MessagePriorityName = BaseTableMapper.LanguagePicker(mm.HIFIS_MessagePriorityTypes.NameE,
                mm.HIFIS_MessagePriorityTypes.NameF, authentication),
            }).OrderByDescending(m => m.DeliverOn).ToList();
            // Rows are always ordered newest DeliverOn first, after mapping.
            return returnQuery;
        }

        /// <summary>
        /// Gets all the messages the given user has sent
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal List<Message> GetListOutgoing(Authentication authentication, String sortBy, bool ascending, double oldestMessageDate)
        {
            var oldestMessagesToDisplay = oldestMessageDate == 0.0
                ? DateTime.MinValue
                : DateTime.Now.Subtract(TimeSpan.FromDays(oldestMessageDate));
            int userId = HIFISUserCache.GetUserVitals(authentication).UserID;
            // Unlike the incoming list, there is no DeliverOn <= now test, so the sender also sees
            // messages scheduled for later. Messages the sender removed through RemoveFromOutgoing
            // are excluded by the DateTimeDeleted check.
            var q = drMessages.Get(hm => hm.UserID == userId && hm.DateTimeDeleted == null
            && hm.DeliverOn >= oldestMessagesToDisplay.Date);
            // The query runs with ToList and is then mapped in memory, as in GetListIncoming.
            // Recipients is also built here from every recipient row. DateTimeRead looks up the
            // sender's own recipient row, so it stays null unless the sender is also a recipient.
            var returnQuery = q.Select(m => new
            {
                m.MessageID,
                m.DateTimeSent,
                m.DeliverOn,
                m.MessageSubject,
                m.MessagePriorityTypeID,
                m.DateTimeDeleted,
                m.HIFIS_UserProfiles,
                m.HIFIS_User_Messages,
                m.HIFIS_MessagePriorityTypes,
                m.UserID,
            }).ToList().Select(mm => new Message
            {
                MessageID = mm.MessageID,
                DateTimeSent = mm.DateTimeSent,
                DeliverOn = mm.DeliverOn,
                DateTimeRead =
                mm.HIFIS_User_Messages.FirstOrDefault(u => u.UserID == userId) !=null ? mm.HIFIS_User_Messages.FirstOrDefault(u => u.UserID == userId).DateTimeRead : null,
                MessageSubject = mm.MessageSubject,
                MessagePriorityTypeID = mm.MessagePriorityTypeID,
                DateTimeDeleted = mm.DateTimeDeleted,
                Sender = new UserProfile
                {
                    UserID = mm.UserID,
                    PersonID = mm.HIFIS_UserProfiles.PersonID.Value,
                    UserFirstName = mm.HIFIS_UserProfiles.UserFirstName,
                        UserLastName = mm.HIFIS_UserProfiles.UserLastName,
                },
                Recipients = mm.HIFIS_User_Messages.Select(recipient => new UserProfile
                {
                    UserID = recipient.UserID,
                    PersonID = recipient.HIFIS_UserProfiles.PersonID.Value,
                    UserFirstName = recipient.HIFIS_UserProfiles.UserFirstName,
                    UserLastName = recipient.HIFIS_UserProfiles.UserLastName,
                }).ToList(),
                MessagePriorityName = BaseTableMapper.LanguagePicker(mm.HIFIS_MessagePriorityTypes.NameE,
                mm.HIFIS_MessagePriorityTypes.NameF, authentication),
            }).OrderByDescending(m => m.DeliverOn).ToList();
            // Ordered newest DeliverOn first, like the incoming list.
            return returnQuery;
        }

        /// <summary>
        /// Gets a message by its ID
        /// </summary>
        /// <param name="MessageID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal Message SelectMessage(int MessageID, Authentication authentication)
        {
            DATA.EntityDataModel.HIFIS_Messages ef = drMessages.GetByID(MessageID);
            // An unknown ID gives null rather than an exception.
            if (ef == null) return null;
            return MessageMapper.ToWCF(ef, authentication);
        }

        /// <summary>
        /// Inserts a new message
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult InsertMessage(Message wcf, Authentication authentication)
        {
            // TryValidate fills validationResult through ref; the entity is mapped and saved only
            // when it returns true.
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                DATA.EntityDataModel.HIFIS_Messages ef = MessageMapper.ToEF(wcf, authentication);
                try
                {
                    drMessages.Add(ef);
                    // ObjectID is read after SaveChanges because the database-generated MessageID
                    // is set on the entity only by the save.
                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = ef.MessageID;

                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        /// <summary>
        /// Updates a message
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult UpdateMessage(Message wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                // ToEF builds a new entity from the contract object rather than loading the stored
                // row, so the update writes the values the client sent. No ObjectID is set on
                // success.
                DATA.EntityDataModel.HIFIS_Messages ef = MessageMapper.ToEF(wcf, authentication);
                try
                {
                    drMessages.Update(ef);
                    UnitOfWork.SaveChanges();

                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        /// <summary>
        /// Deletes the message of the given id from the entity model
        /// </summary>
        /// <param name="MessageID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult RemoveMessage(int MessageID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            // This is a hard delete of the message row, with no validation and no check that the
            // caller is the sender. The per-user Remove methods below only set timestamps.
            DATA.EntityDataModel.HIFIS_Messages ef = drMessages.GetByID(MessageID);
            try
            {
                drMessages.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        /// <summary>
        /// Post-deletes the message from the incoming list; that is, sets it as deleted for the given user
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult RemoveFromIncoming(int messageID, Authentication authentication)
        {
            int userID = HIFISUserCache.GetUserVitals(authentication).UserID;
            WCFValidationResult validationResult = new WCFValidationResult(false);
            // Single throws if the caller has no recipient row for the message, or more than one.
            // This lookup runs before the try, so such an exception reaches the caller instead of
            // the validation result.
            HIFIS_User_Messages ef = drRecipients.Get(m => m.MessageID == messageID && m.UserID == userID).Single();
            // Marks only the caller's recipient row. The message and other recipients' rows are
            // untouched, and GetListIncoming and CheckNewMessage stop counting it for this user.
            ef.DateTimeDeleted = DateTime.Now;
            try
            {
                drRecipients.Update(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        /// <summary>
        /// Post-deletes the message from the outgoing list; that is, sets it as deleted for the sender
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult RemoveFromOutgoing(int messageID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            int userID = HIFISUserCache.GetUserVitals(authentication).UserID;
            // The UserID condition means only the sender's own message matches. First throws
            // before the try when none does.
            DATA.EntityDataModel.HIFIS_Messages ef = drMessages.Get(m => m.MessageID == messageID && m.UserID == userID).First();
            // Setting the message's DateTimeDeleted hides it from GetListOutgoing. GetListIncoming
            // does not test this column, so recipients still see the message.
            ef.DateTimeDeleted = DateTime.Now;
            try
            {
                drMessages.Update(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        /// <summary>
        /// Sends a message from one sender to the receivers listed
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult SendMessage(Message wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                // Same as InsertMessage except for the next two lines.
                DATA.EntityDataModel.HIFIS_Messages ef = MessageMapper.ToEF(wcf, authentication);
                // The sent time and the sender are overwritten on the server from the clock and
                // the authenticated user, so client-supplied values for them are ignored.
                ef.DateTimeSent = DateTime.Now;
                ef.UserID = HIFISUserCache.GetUserVitals(authentication).UserID;
                try
                {
                    drMessages.Add(ef);
                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = ef.MessageID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        /// <summary>
        /// Sends a message from the system user to the receivers listed
        /// </summary>
        /// <param name="wcf"></param>
        /// <returns></returns>
        internal WCFValidationResult AutoExportSendMessage(Message wcf)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                // Uses AutoExportToEF, which takes no authentication. The sender is therefore not
                // read from the user cache but set to the fixed ID 1 below.
                DATA.EntityDataModel.HIFIS_Messages ef = MessageMapper.AutoExportToEF(wcf);
                ef.DateTimeSent = DateTime.Now;
                ef.UserID = 1;
                try
                {
                    drMessages.Add(ef);
                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = ef.MessageID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        /// <summary>
        /// Sets the given message as having been read by the user
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult SetAsRead(int messageID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            int userID = HIFISUserCache.GetUserVitals(authentication).UserID;
            // First throws, outside the try, if the caller is not a recipient of the message.
            DATA.EntityDataModel.HIFIS_User_Messages um = drRecipients.Get(m => m.MessageID == messageID && m.UserID == userID).First();
            // Each call overwrites DateTimeRead with the current time, so marking a message read
            // again moves its read time forward.
            um.DateTimeRead = DateTime.Now;
            try
            {
                drRecipients.Update(um);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        /// <summary>
        /// Gets all mailing lists made by the given user
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal List<MailingList> GetMailingListsByUser(int userID, Authentication authentication)
        {
            //the drMailingLists.Get() returns an IQueryable - so trying to execute .ToList() inside the select statement fails
            List<MailingList> list = drMailingLists.Get(mList => mList.UserID == userID).ToList().Select(mList => MailingListMapper.ToWCF(mList, authentication)).ToList();
            return list;
        }

        /// <summary>
        /// Gets a mailing list by its ID
        /// </summary>
        /// <param name="mailListID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal MailingList GetMailingListById(int mailListID, Authentication authentication)
        {
            HIFIS_MailingList ef = drMailingLists.GetByID(mailListID);
            if (ef == null) return null;
            return MailingListMapper.ToWCF(ef, authentication);
        }

        /// <summary>
        /// Inserts a new mailing list
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult InsertMailingList(MailingList wcf, Authentication authentication)//saves the changes too
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                HIFIS_MailingList ef = MailingListMapper.ToEF(wcf, authentication);

                try
                {
                    // Members are added to the new list's navigation collection, so one Add and
                    // one SaveChanges insert the list and all member rows together. If Members is
                    // null, the foreach throws inside the try and the error goes into the
                    // validation result.
                    foreach (UserProfile member in wcf.Members)
                    {
                        ef.HIFIS_MailingList_Users.Add(MailingListMapper.ToEF(member, authentication));
                    }
                    drMailingLists.Add(ef);
                    UnitOfWork.SaveChanges();
                    // MailListID is generated by the save, so it is read only after SaveChanges.
                    validationResult.ObjectID = ef.MailListID;
                    
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }

            }
            return validationResult;
        }

        /// <summary>
        /// Updates a mailing list and replaces its members
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult UpdateMailingList(MailingList wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                try
                {

                    // Membership is replaced rather than merged: every existing member row for the
                    // list is staged for removal, then each member sent is staged for adding.
                    // Nothing is written until the single SaveChanges, so both the removals and
                    // the additions are committed by the same call.
                    drMailingListUsers.RemoveAll(mList => mList.MailListID == wcf.MailListID);
                    foreach (UserProfile member in wcf.Members)
                    {
                        // This ToEF overload takes the list ID explicitly because the list already
                        // exists, unlike in InsertMailingList, where members hang off the new
                        // entity.
                        drMailingListUsers.Add(MailingListMapper.ToEF(member, wcf.MailListID, authentication));
                    }
                    HIFIS_MailingList ef = MailingListMapper.ToEF(wcf, authentication);
                    drMailingLists.Update(ef);
                    UnitOfWork.SaveChanges();
                    UnitOfWork.Dispose();
                    // ObjectID echoes the ID sent by the client, since an update creates no new
                    // key.
                    validationResult.ObjectID = wcf.MailListID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }

            }
            return validationResult;
        }

        /// <summary>
        /// Deletes a mailing list by the given ID
        /// </summary>
        /// <param name="mailListID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult DeleteMailingList(int mailListID, Authentication authentication)
        {
            // The lookup is outside the try. Both staged removals below are committed by the one
            // SaveChanges.
            HIFIS_MailingList ef = drMailingLists.GetByID(mailListID);
            WCFValidationResult validationResult = new WCFValidationResult(false);
            try
            {
                // Member rows that point at this list are removed along with the list itself, so
                // no membership rows are left referring to a deleted list.
                drMailingListUsers.RemoveAll(mList => mList.MailListID == mailListID);
                drMailingLists.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        
    }

}
