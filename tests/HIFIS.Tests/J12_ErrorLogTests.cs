/*
 * Tests the error logging service against the test database and the service folder. One test logs
 * an error and reads the stored row back by the ID the result carries. Another writes two files
 * into the "log" folder under the application base directory and checks the listing and the
 * contents the service returns. The last runs the service check with no sign-in and expects no
 * validation messages.
 */
using System;
using System.IO;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J12: error log (ErrorLoggingService): errors into HIFIS_Errors, the log files of the service folder, the service check.</summary>
    public class J12_ErrorLogTests
    {
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static ErrorLoggingService service => new ErrorLoggingService();

        [Fact]
        public void LoggedErrorIsKept()
        {
            TestDatabase.EnsureCreated();
            // The date has whole seconds, so a date column that keeps less than milliseconds still
            // stores it unchanged and the equality check below holds.
            var date = new DateTime(2024, 5, 6, 7, 8, 9);

            WCFValidationResult result = service.LogError(new ErrorContract { DateCreated = date, Message = "J12 something broke" });

            Assert.True(result.Success);
            using (var context = new HIFISEntities())
            {
                // Convert.ToInt64 accepts whatever numeric type ObjectID boxes, so the lookup can
                // compare it with ErrorID as a long.
                long id = Convert.ToInt64(result.ObjectID);
                HIFIS_Errors row = context.HIFIS_Errors.Single(e => e.ErrorID == id);
                Assert.Equal("J12 something broke", row.ErrorMessage);
                Assert.Equal(date, row.DateIssued);
            }
        }

        [Fact]
        public void LogFilesAreListedAndRead()
        {
            Authentication auth = TestSession.SignIn();
            string logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            Directory.CreateDirectory(logDir);
            // The text uses "\n" rather than Environment.NewLine, so the file's size is the same
            // on every platform.
            System.IO.File.WriteAllText(Path.Combine(logDir, "j12-a.log"), "first line\nsecond line\n");
            System.IO.File.WriteAllText(Path.Combine(logDir, "j12-b.log"), "other");

            var logs = service.GetLogs(auth);
            ErrorLog log = service.GetLog("j12-a.log", auth);

            // WriteAllText writes UTF-8 without a byte order mark, so this ASCII text takes one
            // byte per character: "first line" (10) + "\n" (1) + "second line" (11) + "\n" (1) =
            // 23.
            Assert.Contains(logs, l => l.FileName == "j12-a.log" && l.FileSize == 23);
            Assert.Contains(logs, l => l.FileName == "j12-b.log");
            Assert.Equal("first line\nsecond line\n", log.Contents);
        }

        [Fact]
        public void ServiceCheckReachesTheDatabase()
        {
            // The check is called with a null authentication, so it must run without a signed-in
            // session.
            WCFValidationResult result = service.ServiceCheck(null);

            Assert.Empty(result.ValidationMessages);
        }
    }
}
