/*
 * Exercises the case management service end to end in one ordered test. A case is inserted for a
 * fresh client and read back through single, list, past-target, count and paged queries, then its
 * target date is moved forward. Sessions, session comments, session appointments, case comments
 * and a case document are each inserted, read, updated and removed on that case, so later steps
 * rely on IDs captured earlier (caseID, sessionIDs). Every call goes through a new service
 * instance made by reflection and carries the same Authentication. Ok turns a failed
 * WCFValidationResult into an assertion failure that shows its validation messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J52: case management: cases, sessions, comments, documents, appointments (CaseManagementService).</summary>
    public class J52_CaseManagementTests
    {
        /// <summary>A new service object for every call, as the host makes them (the class is internal: made the way WCF makes it).</summary>
        private static ICaseManagementService Service => (ICaseManagementService)Activator.CreateInstance(
            typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.CaseManagementService", true));
        /// <summary>
        /// xUnit makes a new instance of the test class for each test, so each test signs in once
        /// here and reuses this Authentication for every call.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();
        private const int AdminPersonID = 2;

        /// <summary>
        /// Joining the validation messages with "; " puts every reason for a failed call into the
        /// assertion message.
        /// </summary>
        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void CaseWithSessionsCommentsDocumentsAndAppointmentsIsKept()
        {
            short goal = 1;  // seeded desired outcome
            int clientID = TestClients.Create(auth, "Cora", "J52Cases");

            WCFValidationResult inserted = Service.InsertCase(new Case
            {
                OrganizationID = 1, DateStart = DateTime.Today.AddDays(-3), PrimaryClientID = clientID, CaseStateTypeID = 1,
                DesiredOutcomeTypeID = goal, CaseWorkerID = AdminPersonID, TargetDate = DateTime.Today.AddDays(-1)
            }, auth);
            Ok(inserted);
            // This is an unboxing cast, so ObjectID must hold a boxed int carrying the new case's
            // ID.
            int caseID = (int)inserted.ObjectID;

            Case read = Service.GetCase(caseID, auth);
            Assert.Equal(clientID, read.PrimaryClientID);
            Assert.Equal("Find Housing", read.DesiredOutcomeTypeName);
            Assert.Equal("Administrator", read.CaseWorkerLastName);
            // Each query is filtered by the new client's ID so only this test's case matches,
            // which lets Single() assert that exactly one is returned.
            Assert.Equal(caseID, Service.GetCases(auth, new CaseFilter { ClientID = clientID }).Single().CaseID);
            Assert.Equal(caseID, Service.GetCasesPastTargetDate(auth, new CaseFilter { ClientID = clientID }).Single().CaseID);
            Assert.Equal(1, Service.GetPastTargetDateCount(auth, new CaseFilter { ClientID = clientID }));
            PagedList<Case> page = Service.GetPagedList(auth, new CaseFilter { ClientID = clientID, OrderColumn = "DateStart", OrderDescending = true }, new Pagination { Page = 0, Take = 10 });
            Assert.Equal(caseID, page.List.Single().CaseID);
            Assert.Equal(caseID, Service.GetPagedList(auth, new CaseFilter { ClientID = clientID }, new Pagination { Page = 0, Take = 10 }).List.Single().CaseID);

            read.TargetDate = DateTime.Today.AddDays(30);
            Ok(Service.UpdateCase(read, auth));
            Assert.Equal(DateTime.Today.AddDays(30), Service.GetCase(caseID, auth).TargetDate);
            Assert.Equal(0, Service.GetPastTargetDateCount(auth, new CaseFilter { ClientID = clientID }));

            // Sessions
            var sessionIDs = new List<int>();
            // Two sessions of 30 and 45 minutes give the totals checked below.
            foreach (int minutes in new[] { 30, 45 })
            {
                WCFValidationResult session = Service.InsertSession(new CaseSession
                {
                    CaseID = caseID, OrganizationID = 1, SessionActivityID = 1, CaseWorkerID = AdminPersonID,
                    SessionDate = DateTime.Today.AddDays(-1), ClientPresent = "Y", FamilyPresent = "N", SessionMinutes = minutes,
                    Description = "met " + minutes
                }, auth);
                Ok(session);
                sessionIDs.Add((int)session.ObjectID);
            }
            // The minutes are sorted before comparing because the list's order is not part of what
            // is checked.
            Assert.Equal(new[] { 30, 45 }, Service.GetListSession(caseID, auth).Select(s => s.SessionMinutes.Value).OrderBy(m => m));
            CaseSession first = Service.GetSession(sessionIDs[0], auth);
            Assert.Equal("General", first.SessionActivityName);
            first.SessionMinutes = 60;
            Ok(Service.UpdateSession(first, auth));
            Assert.Equal(105, Service.GetCase(caseID, auth).TotalExpendedTime);
            // Both sessions are dated yesterday, inside the seven days before today, so both are
            // counted.
            Assert.Equal(2, Service.GetListSessionWithinSevenDays(clientID, DateTime.Today, auth).Count);
            // Removing the second session must leave only the first in the case's list.
            Ok(Service.RemoveSession(sessionIDs[1], auth));
            Assert.Equal(new[] { sessionIDs[0] }, Service.GetListSession(caseID, auth).Select(s => s.SessionID));

            // Session comments
            WCFValidationResult sessionComment = Service.InsertSessionComment(new SessionComment
            {
                SessionID = sessionIDs[0], ClientID = clientID, Subject = "Visit", CommentBody = "Went well", DateCreated = DateTime.Now
            }, auth);
            Ok(sessionComment);
            SessionComment sc = Service.GetListSessionComment(sessionIDs[0], auth).Single();
            Assert.Equal("Went well", sc.CommentBody);
            Assert.Equal("Visit", Service.GetSessionComment(sc.SessionCommentID, auth).Subject);
            sc.CommentBody = "Went very well";
            Ok(Service.UpdateSessionComment(sc, auth));
            Assert.Equal("Went very well", Service.GetSessionComment(sc.SessionCommentID, auth).CommentBody);
            // The comment is read by SessionCommentID but removed by its CommentID; the two IDs
            // are separate.
            Ok(Service.RemoveSessionComment(sc.CommentID, auth));
            Assert.Empty(Service.GetListSessionComment(sessionIDs[0], auth));

            // Session appointments
            WCFValidationResult appointment = Service.InsertSessionAppointment(new SessionAppointment
            {
                SessionID = sessionIDs[0], CaseID = caseID,
                Appointment = new Appointment { AppointmentTypeID = 2, ClientID = clientID, StartDateTime = DateTime.Today.AddDays(2), Description = "Landlord", OrganizationID = 1 }
            }, auth);
            Ok(appointment);
            SessionAppointment sa = Service.GetListSessionAppointment(sessionIDs[0], auth).Single();
            Assert.Equal("Landlord", sa.Appointment.Description);
            sa.Appointment.Description = "Landlord visit";
            Ok(Service.UpdateSessionAppointment(sa, auth));
            Assert.Equal("Landlord visit", Service.GetSessionAppointment(sa.SessionAppointmentID, auth).Appointment.Description);
            // A session that still has an appointment cannot be removed, so the result must carry
            // "msgSessionAppointmentExists"; the appointment is removed next by its AppointmentID.
            Assert.Contains("msgSessionAppointmentExists", Service.RemoveSession(sessionIDs[0], auth).ValidationMessages);
            Ok(Service.RemoveSessionAppointment(sa.Appointment.AppointmentID, auth));
            Assert.Empty(Service.GetListSessionAppointment(sessionIDs[0], auth));

            // Case comments
            WCFValidationResult caseComment = Service.InsertCaseComment(new CaseComment
            {
                CaseID = caseID, ClientID = clientID, Subject = "Plan", CommentBody = "Apply for housing", DateCreated = DateTime.Now
            }, auth);
            Ok(caseComment);
            // The case comment is found through GetCase's CaseComments list, which must hold
            // exactly one entry.
            CaseComment cc = Service.GetCase(caseID, auth).CaseComments.Single();
            Assert.Equal("Apply for housing", Service.GetCaseComment(cc.CaseCommentID, auth).CommentBody);
            cc.Subject = "Housing plan";
            Ok(Service.UpdateCaseComment(cc, auth));
            Assert.Equal("Housing plan", Service.GetCaseComment(cc.CaseCommentID, auth).Subject);

            // Case documents
            byte[] body = Encoding.UTF8.GetBytes("lease");
            // The File's Size is the byte length of the UTF-8 body.
            Ok(Service.InsertCaseDocument(new CaseDocuments
            {
                CaseID = caseID,
                Documents = new List<Document> { new Document { ClientID = clientID, IsClient = true, DocumentTypeID = 4, Name = "Lease", Description = "Lease",
                    DocumentContent = new File { Name = "lease.txt", MimeType = "text/plain", Size = body.Length, ByteArray = body } } }
            }, auth));
            DocumentsDisplay doc = Service.GetCase(caseID, auth).CaseDocumentsDisplay.Single();
            // The expected display name is "Lease.txt", which matches neither the document's Name
            // "Lease" nor the file name "lease.txt".
            Assert.Equal("Lease.txt", doc.Name);
            Ok(Service.RemoveCaseDocument(doc.DocumentID, auth));
            Assert.Empty(Service.GetCase(caseID, auth).CaseDocumentsDisplay);

            // The case comment is removed by its CommentID, after the document, and the case must
            // then show no comments.
            Ok(Service.RemoveCaseComment(cc.CommentID, auth));
            Assert.Empty(Service.GetCase(caseID, auth).CaseComments);
        }
    }
}
