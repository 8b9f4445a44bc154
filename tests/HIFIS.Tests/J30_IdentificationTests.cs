/*
 * Checks identification records with file attachments, and checks client photos. The first test
 * inserts a passport with one attached scan and downloads it back byte for byte. It then updates
 * the document number, and removes the attachment before removing the record. The second test
 * builds two JPEGs in memory with the Jpeg helper and stores both as photos through the documents
 * service. It checks that the later photo becomes the default and is stored smaller, and that both
 * photos are filed under a single identification of type 18.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;
using File = HIFIS.CONTRACTS.WCFContracts.DataContracts.File;

namespace HIFIS.Tests
{
    /// <summary>J30: identification with attachments (IdentificationService) and client photos (DocumentsService).</summary>
    public class J30_IdentificationTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private IdentificationService service => new IdentificationService();

        [Fact]
        public void IdentificationWithAttachmentIsKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Identification");
            int personID = new ClientService().GetVitals(clientID, auth).PersonID;
            // The download further down must return exactly these bytes.
            byte[] scan = { 37, 80, 68, 70, 45, 49, 46, 52 };

            WCFValidationResult inserted = service.Insert(new Identification { PersonID = personID, IdentificationTypeID = 4, DocumentNo = "P-1234",
                ExpiryDate = new DateTime(2030, 1, 31), Description = "Passport", Attachments = new List<Document> { new Document { DocumentTypeID = 1,
                    Name = "passport.pdf", DocumentContent = new File { Name = "passport.pdf", MimeType = "application/pdf", ByteArray = scan } } } }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));

            Identification passport = Assert.Single(service.GetList(clientID, auth).Identifications);
            Assert.Equal("P-1234", passport.DocumentNo);
            IdentificationAttachmentDisplay attachment = Assert.Single(passport.AttachmentsDisplay);
            Assert.Equal("passport.pdf", attachment.Name);
            // The download is by the attachment's own ID, and its body must equal the uploaded
            // bytes.
            Assert.Equal(scan, service.Download(attachment.PeopleDocAttachmentID, auth).Body);

            passport = service.Get(passport.PeopleIdentificationID, auth);
            passport.DocumentNo = "P-5678";
            Assert.True(service.Update(passport, auth).Success);
            passport = service.Get(passport.PeopleIdentificationID, auth);
            Assert.Equal("P-5678", passport.DocumentNo);
            // The record was updated from the object Get returned, and its one attachment is still
            // there after the reload.
            Assert.Single(passport.AttachmentsDisplay);

            // The attachment is removed on its own first; the record is left with none and is
            // removed afterwards.
            Assert.True(service.RemoveAttachment(attachment.PeopleDocAttachmentID, auth).Success);
            Assert.Empty(service.Get(passport.PeopleIdentificationID, auth).AttachmentsDisplay);
            Assert.True(service.Remove(passport.PeopleIdentificationID, auth).Success);
            Assert.Empty(service.GetList(clientID, auth).Identifications);
        }

        [Fact]
        public void LaterClientPhotosAreMadeSmall()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Photo");
            var documents = new DocumentsService();
            byte[] first = Jpeg(300, 200), second = Jpeg(900, 600);
            int personID = new ClientService().GetVitals(clientID, auth).PersonID;
            // Before any photo is stored, the person's default photo is null.
            Assert.Null(new DocumentsService().GetDefaultPhotoOfPeople(personID, auth));  // no photo yet

            // InsertIdentification takes the photo by ClientID, and the first photo is read back
            // with its bytes unchanged.
            WCFValidationResult photo = documents.InsertIdentification(new IdentificationAttachment { ClientID = clientID, Name = "first.jpg", MIMEType = "image/jpeg", Body = first }, auth);
            Assert.True(photo.Success, string.Join(" | ", photo.ValidationMessages));
            Assert.Equal(first, new DocumentsService().GetDefaultPhotoOfClient(clientID, auth).Body);

            Assert.True(new DocumentsService().InsertIdentification(new IdentificationAttachment { ClientID = clientID, Name = "second.jpg", MIMEType = "image/jpeg", Body = second }, auth).Success);
            // After the second insert, the default photo is the newer one.
            IdentificationAttachment current = new DocumentsService().GetDefaultPhotoOfClient(clientID, auth);
            Assert.Equal("second.jpg", current.Name);
            // The 900 by 600 image comes back as 384 by 256, keeping its 3:2 shape, while the 300
            // by 200 first photo was returned unchanged.
            using (var image = Image.FromStream(new MemoryStream(current.Body)))
                Assert.Equal(new Size(384, 256), image.Size);
            // The person-keyed lookup returns the same bytes as the client-keyed one, so both lead
            // to the same default photo.
            Assert.Equal(current.Body, new DocumentsService().GetDefaultPhotoOfPeople(personID, auth).Body);
            Identification photos = Assert.Single(service.GetList(clientID, auth).Identifications);
            // Both photos sit under one identification record of type 18.
            Assert.Equal(18, photos.IdentificationTypeID);
            // Ordered by attachment ID, the first photo now has DefaultYN N and the second has Y,
            // so only the newer photo is the default.
            Assert.Equal(new[] { "N", "Y" }, photos.AttachmentsDisplay.OrderBy(a => a.PeopleDocAttachmentID).Select(a => a.DefaultYN));
        }

        /// <summary>
        /// Fills a bitmap of the given size with one colour and returns it encoded as JPEG bytes,
        /// giving the photo test valid images of known dimensions.
        /// </summary>
        private static byte[] Jpeg(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                // The Graphics object is disposed before Save, so the drawing is completed on the
                // bitmap first.
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.SteelBlue);
                bitmap.Save(stream, ImageFormat.Jpeg);
                // ToArray copies the whole stream no matter where the position was left after
                // Save.
                return stream.ToArray();
            }
        }
    }
}
