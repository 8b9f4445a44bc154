/*
 * Tests AppointmentService with two appointments three and four days ahead; only the first has an
 * end time and comments. The first is read, updated through Update and UpdateDate, read again to
 * check both changes, and removed.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J41: appointments (AppointmentService).</summary>
    public class J41_AppointmentsTests
    {
        // A new service object for every call, as the host makes them.
        private AppointmentService service => new AppointmentService();

        [Fact]
        public void AppointmentsAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Appointment");
            // The start is 10:00 three days from today, so the stored times can be compared
            // exactly.
            DateTime start = DateTime.Today.AddDays(3).AddHours(10);

            WCFValidationResult doctor = service.Insert(new Appointment { ClientID = clientID, AppointmentTypeID = 4, OrganizationID = 1,
                StartDateTime = start, EndDateTime = start.AddHours(1), Description = "Doctor", Comments = "Bring health card" }, auth);
            // This appointment has no EndDateTime; the insert is still expected to succeed.
            WCFValidationResult worker = service.Insert(new Appointment { ClientID = clientID, AppointmentTypeID = 2, OrganizationID = 1,
                StartDateTime = start.AddDays(1), Description = "Case worker" }, auth);
            Assert.True(doctor.Success && doctor.ObjectID != null, string.Join(" | ", doctor.ValidationMessages));
            Assert.True(worker.Success && worker.ObjectID != null, string.Join(" | ", worker.ValidationMessages));
            int appointmentID = Convert.ToInt32(doctor.ObjectID);

            Assert.Equal(new[] { "Case worker", "Doctor" }, service.GetList(clientID, auth).Select(a => a.Description).OrderBy(d => d));
            Appointment read = service.Get(appointmentID, auth);
            Assert.Equal("Bring health card", read.Comments);
            Assert.Equal(start, read.StartDateTime);
            Assert.NotEmpty(read.OrganizationName);

            read.FollowedThroughYN = true;
            read.Comments = "Seen";
            Assert.True(service.Update(read, auth).Success);
            // UpdateDate takes only the ID and the two times, with no Authentication. It moves the
            // 10:00 to 11:00 slot to 12:00 to 13:00.
            Assert.True(service.UpdateDate(appointmentID, start.AddHours(2), start.AddHours(3)).Success);
            read = service.Get(appointmentID, auth);
            Assert.True(read.FollowedThroughYN);
            Assert.Equal("Seen", read.Comments);
            Assert.Equal(start.AddHours(2), read.StartDateTime);
            Assert.Equal(start.AddHours(3), read.EndDateTime);

            Assert.True(service.Remove(appointmentID, auth).Success);
            // After the removal, only the case worker appointment is listed.
            Assert.Equal(new[] { "Case worker" }, service.GetList(clientID, auth).Select(a => a.Description));
        }
    }
}
