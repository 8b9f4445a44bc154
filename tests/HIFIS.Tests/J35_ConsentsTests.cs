/*
 * Tests ConsentService for a new client whose PersonID comes from ClientService.GetVitals. It
 * inserts one consent with an attached PDF and one of type 4 without an attachment. It then checks
 * the read, the list and the coordinated-access check, updates the consent with a replacement
 * attachment, and removes only the consent's document. The attachment bytes are fetched back
 * through DocumentsService.Download using the consent's DocumentID, so both services work on the
 * same stored document.
 */
using System;
using System.Linq;
using System.Text;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J35: consents with attachments (ConsentService).</summary>
    public class J35_ConsentsTests
    {
        // A new service object for every call, as the host makes them.
        private ConsentService service => new ConsentService();

        [Fact]
        public void ConsentsAreKeptWithTheirAttachments()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Consent");
            int personID = new ClientService().GetVitals(clientID, auth).PersonID;

            WCFValidationResult personal = service.InsertConsent(new Consent { ClientID = clientID, PersonID = personID, ConsentTypeID = 1,
                AcceptYN = true, OrganizationID = 1, StartDate = DateTime.Today, ExpiryDate = DateTime.Today.AddYears(1), Comment = "Signed form",
                Attachment = Attachment(personID, "consent.pdf", "%PDF signed") }, auth);
            // This consent has no ExpiryDate and no Attachment, and it shares the client and
            // organization 1 with the first one.
            WCFValidationResult coordinated = service.InsertConsent(new Consent { ClientID = clientID, PersonID = personID, ConsentTypeID = 4,
                AcceptYN = true, OrganizationID = 1, StartDate = DateTime.Today, Comment = "Coordinated access" }, auth);
            Assert.True(personal.Success && personal.ObjectID != null, string.Join(" | ", personal.ValidationMessages));
            Assert.True(coordinated.Success && coordinated.ObjectID != null, string.Join(" | ", coordinated.ValidationMessages));
            int consentID = Convert.ToInt32(personal.ObjectID);

            Consent read = service.GetConsent(consentID, auth);
            Assert.Equal("Signed form", read.Comment);
            Assert.Equal(1, read.OrganizationID);
            Assert.True(read.AcceptYN);
            Assert.Equal("consent.pdf", read.AttachmentsDisplay.Name);
            // DocumentID.Value throws if the insert left no document linked, so this line also
            // checks that the attachment was stored.
            Assert.Equal("%PDF signed", Encoding.UTF8.GetString(new DocumentsService().Download(read.DocumentID.Value, auth).ByteArray));
            // A null second argument is expected to return both consents. The comments are sorted
            // because the list order is not part of what is checked.
            Assert.Equal(new[] { "Coordinated access", "Signed form" }, service.GetListConsent(clientID, null, auth).Select(c => c.Comment).OrderBy(c => c));
            Assert.True(service.CheckActiveCoordinatedAccessConsent(read, auth));

            read.Comment = "Signed again";
            // A new Attachment set before UpdateConsent replaces the linked document, so
            // AttachmentsDisplay then reports "consent-2.pdf".
            read.Attachment = Attachment(personID, "consent-2.pdf", "%PDF renewed");
            WCFValidationResult updated = service.UpdateConsent(read, auth);
            Assert.True(updated.Success, string.Join(" | ", updated.ValidationMessages));
            read = service.GetConsent(consentID, auth);
            Assert.Equal("Signed again", read.Comment);
            Assert.Equal("consent-2.pdf", read.AttachmentsDisplay.Name);

            // RemoveConsentDocument takes the consent ID and unlinks only the document. The
            // consent still reads back, with a null DocumentID and a null attachment name.
            Assert.True(service.RemoveConsentDocument(consentID, auth).Success);
            read = service.GetConsent(consentID, auth);
            Assert.Null(read.DocumentID);
            Assert.Null(read.AttachmentsDisplay.Name);
        }

        /// <summary>
        /// The helper builds document type 12 for the given PersonID, with Size equal to the UTF-8
        /// byte count of the text.
        /// </summary>
        private static Document Attachment(int personID, string name, string content)
        {
            byte[] body = Encoding.UTF8.GetBytes(content);
            return new Document { DocumentTypeID = 12, PersonID = personID, DateUploaded = DateTime.Now,
                DocumentContent = new File { Name = name, MimeType = "application/pdf", Size = body.Length, ByteArray = body } };
        }
    }
}
