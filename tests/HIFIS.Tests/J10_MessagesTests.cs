/*
 * Tests the message service in three cases. The first sends a message, reads it, marks it read,
 * removes it from incoming and deletes it. The second inserts a draft with an explicit sender and
 * updates it. The third runs a mailing list from insert to delete. Every message and list goes to
 * the administrator profile (user 1, person 2), so each sent message shows in both the incoming
 * and outgoing lists of the signed-in user. NewMessage builds messages at priority 2, due one
 * minute in the past.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J10: messages between users and mailing lists (MessageService).</summary>
    public class J10_MessagesTests
    {
        // a new service object per call, as the host makes one per call
        private static MessageService service => new MessageService();
        private readonly Authentication auth = TestSession.SignIn();

        // the administrator (UserID 1) is PersonID 2
        private static UserProfile Admin => new UserProfile { UserID = 1, PersonID = 2 };

        /// <summary>
        /// Priority 2 is read back below as "Normal".
        /// </summary>
        private static Message NewMessage(string subject) => new Message { MessageSubject = subject, MessageBody = subject + " body",
            MessagePriorityTypeID = 2, DeliverOn = DateTime.Now.AddMinutes(-1), Recipients = new List<UserProfile> { Admin } };

        [Fact]
        public void SentMessageIsReceivedReadAndRemoved()
        {
            WCFValidationResult sent = service.SendMessage(NewMessage("J10 sent"), auth);
            // ObjectID holds a boxed long, so it must be unboxed as long before it is narrowed to
            // int. A direct (int) cast would throw InvalidCastException.
            Assert.True(sent.ObjectID is long, string.Join("; ", sent.ValidationMessages));
            int messageID = (int)(long)sent.ObjectID;
            service.SendMessage(NewMessage("J10 other"), auth);

            Message message = service.SelectMessage(messageID, auth);
            Assert.Equal("J10 sent body", message.MessageBody);
            Assert.Equal("Normal", message.MessagePriorityName);
            Assert.Equal(2, message.Recipients.Single().PersonID);
            // Keeps only the subjects with the J10 prefix and sorts them, so other messages in the
            // inbox do not matter.
            Assert.Equal(new[] { "J10 other", "J10 sent" }, service.GetListIncoming(auth, null, true, 0).Select(m => m.MessageSubject).Where(s => s.StartsWith("J10 ")).OrderBy(s => s).ToArray());
            Assert.Contains(service.GetListOutgoing(auth, null, true, 0), m => m.MessageID == messageID && m.Recipients.Count == 1);

            Assert.True(service.SetAsRead(messageID, auth).Success);
            // After SetAsRead, the incoming entry has a read time.
            Assert.NotNull(service.GetListIncoming(auth, null, true, 0).Single(m => m.MessageID == messageID).DateTimeRead);
            Assert.True(service.RemoveFromIncoming(messageID, auth).Success);
            Assert.DoesNotContain(service.GetListIncoming(auth, null, true, 0), m => m.MessageID == messageID);
            // RemoveFromIncoming only hides the message from incoming. DeleteMessage removes it,
            // after which SelectMessage returns null.
            Assert.True(service.DeleteMessage(messageID, auth).Success);
            Assert.Null(service.SelectMessage(messageID, auth));

            // a recipient without a person is left out
            Message partly = NewMessage("J10 partly");
            // Adds a recipient that has UserID 1 but no PersonID. The stored message keeps only
            // the person-2 recipient.
            partly.Recipients.Add(new UserProfile { UserID = 1 });
            WCFValidationResult sentPartly = service.SendMessage(partly, auth);
            Assert.True(sentPartly.ObjectID is long, string.Join("; ", sentPartly.ValidationMessages));
            Assert.Equal(2, service.SelectMessage((int)(long)sentPartly.ObjectID, auth).Recipients.Single().PersonID);
        }

        [Fact]
        public void InsertedMessageKeepsItsSenderAndIsUpdated()
        {
            Message draft = NewMessage("J10 draft");
            // The sender is set explicitly and read back as UserID 1.
            draft.Sender = Admin;
            WCFValidationResult inserted = service.InsertMessage(draft, auth);
            Assert.True(inserted.ObjectID is long, string.Join("; ", inserted.ValidationMessages));

            Message message = service.SelectMessage((int)(long)inserted.ObjectID, auth);
            Assert.Equal(1, message.Sender.UserID);
            message.MessageSubject = "J10 draft, changed";
            WCFValidationResult updated = service.UpdateMessage(message, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            Assert.Equal("J10 draft, changed", service.SelectMessage((int)message.MessageID, auth).MessageSubject);
            // The recipients survive an update that changes only the subject.
            Assert.Equal(2, service.SelectMessage((int)message.MessageID, auth).Recipients.Single().PersonID);
        }

        [Fact]
        public void MailingListIsInsertedListedUpdatedAndDeleted()
        {
            // Unlike messages, mailing-list ids come back as a boxed int.
            WCFValidationResult inserted = service.InsertMailingList(new MailingList { Owner = Admin, MailListName = "J10 list", IsActive = true, Members = new List<UserProfile> { Admin } }, auth);
            Assert.True(inserted.ObjectID is int, string.Join("; ", inserted.ValidationMessages));
            int listID = (int)inserted.ObjectID;
            // A second list without members, so the by-user listing has two entries.
            service.InsertMailingList(new MailingList { Owner = Admin, MailListName = "J10 other list", IsActive = true }, auth);

            MailingList list = service.GetMailingListById(listID, auth);
            Assert.Equal(2, list.Members.Single().PersonID);
            Assert.Equal(new[] { "J10 list", "J10 other list" }, service.GetMailingListsByUser(1, auth).Select(l => l.MailListName).Where(n => n.StartsWith("J10")).OrderBy(n => n).ToArray());

            list.MailListName = "J10 list, renamed";
            // Sending an empty member list clears the members on update.
            list.Members = new List<UserProfile>();
            Assert.True(service.UpdateMailingList(list, auth).Success);
            MailingList changed = service.GetMailingListById(listID, auth);
            Assert.Equal("J10 list, renamed", changed.MailListName);
            Assert.Empty(changed.Members);
            Assert.True(service.DeleteMailingList(listID, auth).Success);
            Assert.Null(service.GetMailingListById(listID, auth));
        }
    }
}
