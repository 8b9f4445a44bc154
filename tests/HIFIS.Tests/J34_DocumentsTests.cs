/*
 * Uploads two documents for a new client through DocumentsService. It then checks the stored
 * metadata, the downloaded bytes, three list queries, an update and a removal. The Upload helper
 * gives each Document type 4 and a File whose Size is the UTF-8 byte count of its text.
 */
using System;
using System.Linq;
using System.Text;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J34: documents, upload and download (DocumentsService).</summary>
    public class J34_DocumentsTests
    {
        // A new service object for every call, as the host makes them.
        private DocumentsService service => new DocumentsService();

        [Fact]
        public void DocumentsAreUploadedListedAndDownloaded()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Documents");

            WCFValidationResult letter = service.Insert(Upload(clientID, "Letter", "letter.txt", "Dear HIFIS", null), auth);
            WCFValidationResult lease = service.Insert(Upload(clientID, "Lease", "lease.pdf", "%PDF lease", 77), auth);
            Assert.True(letter.Success && letter.ObjectID != null, string.Join(" | ", letter.ValidationMessages));
            Assert.True(lease.Success && lease.ObjectID != null, string.Join(" | ", lease.ValidationMessages));
            int letterID = Convert.ToInt32(letter.ObjectID);

            Document read = service.Get(letterID, auth);
            // The stored Name is the given name plus the extension of the file name, so "Letter"
            // with "letter.txt" reads back as "Letter.txt".
            Assert.Equal("Letter.txt", read.Name);
            Assert.Equal("text/plain", read.DocumentContent.MimeType);
            // "Dear HIFIS" is 10 ASCII characters, which is 10 UTF-8 bytes, the Size the helper
            // sent.
            Assert.Equal(10, read.DocumentContent.Size);
            File file = service.Download(letterID, auth);
            Assert.Equal("Dear HIFIS", Encoding.UTF8.GetString(file.ByteArray));

            Assert.Equal(new[] { "Lease.pdf", "Letter.txt" }, service.GetList(clientID, auth).Select(d => d.Name).OrderBy(n => n));
            // Type 4 with the client ID matches both uploads. Adding reference ID 77 narrows the
            // result to the lease, because the letter was inserted with a null reference.
            Assert.Equal(2, service.GetListOfDocumentsForTypeAndID(4, clientID, auth).Count);
            Assert.Equal(new[] { "Lease.pdf" }, service.GetListOfDocumentsForTypeIDAndReferenceID(4, clientID, 77, auth).Select(d => d.Name));

            read.Description = "Letter from the landlord";
            read.ConfidentialYN = true;
            Assert.True(service.Update(read, auth).Success);
            read = service.Get(letterID, auth);
            Assert.Equal("Letter from the landlord", read.Description);
            Assert.True(read.ConfidentialYN);

            Assert.True(service.Remove(letterID, auth).Success);
            // With the letter removed, the client's list holds only the lease.
            Assert.Equal(new[] { "Lease.pdf" }, service.GetList(clientID, auth).Select(d => d.Name));
        }

        /// <summary>
        /// The helper sets MimeType to "application/pdf" only when the file name ends in ".pdf",
        /// and to "text/plain" otherwise. A null referenceID leaves the document without a
        /// reference.
        /// </summary>
        private static Document Upload(int clientID, string name, string fileName, string content, int? referenceID)
        {
            byte[] body = Encoding.UTF8.GetBytes(content);
            return new Document
            {
                ClientID = clientID, IsClient = true, DocumentTypeID = 4, Name = name, Description = name, ReferneceID = referenceID,
                DocumentContent = new File { Name = fileName, MimeType = fileName.EndsWith(".pdf") ? "application/pdf" : "text/plain", Size = body.Length, ByteArray = body }
            };
        }
    }
}
