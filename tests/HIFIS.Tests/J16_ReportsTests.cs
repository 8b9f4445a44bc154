/*
 * Covers the report service in two tests. A user report is uploaded, read back several ways, has
 * its parameters fetched and is built, then is updated, marked favourite and removed. A library
 * report is installed by GUID from the reports folder under STANDINS_DATA and is upgraded when a
 * newer file for the same database version appears. Library file names carry the report name, the
 * database version and the report version. HifisReportService is internal and is created by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;
using File = HIFIS.CONTRACTS.WCFContracts.DataContracts.File;

namespace HIFIS.Tests
{
    /// <summary>J16: reports: upload, list, read, download, parameters, build through the Crystal Reports stand-in, favourites, update, removal (HifisReportService).</summary>
    public class J16_ReportsTests
    {
        /// <summary>A new service object for every call, as the host makes them (the class is internal: made the way WCF makes it).</summary>
        private static IHifisReportService Service => (IHifisReportService)Activator.CreateInstance(
            typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.HifisReportService", true));

        /// <summary>
        /// Fails with every validation message joined, so a failing step shows why.
        /// </summary>
        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void UploadedReportIsListedBuiltAndRemoved()
        {
            Authentication auth = TestSession.SignIn();
            int[] categories = { 1, 2, 3 };  // seeded report categories: Stays, Clients, Services
            byte[] body = Encoding.ASCII.GetBytes("J16 report body");
            WCFValidationResult uploaded = Service.Upload(new Report
            {
                Name = "J16 Stays", Type = 'U', Description = "Stays by month", OrganizationID = auth.CurrentOrgID,
                File = new File { Name = "J16 Stays.rpt", MimeType = "application/octet-stream", ByteArray = body },
                ReportCategories = new List<int> { categories[0] }, ServiceProviders = new List<int> { auth.CurrentOrgID }
            }, auth);
            Ok(uploaded);
            // The new report's ID comes back in ObjectID as an int.
            int id = (int)uploaded.ObjectID;

            Report listed = Assert.Single(Service.ReportLists(auth).CustomReportList, r => r.ID == id);
            // The listed name is the uploaded file's name, "J16 Stays.rpt", not the report's Name
            // "J16 Stays".
            Assert.Equal("J16 Stays.rpt", listed.Name);
            Report read = Service.Get(id, auth);
            Assert.Equal("Stays by month", read.Description);
            Assert.Equal(new[] { auth.CurrentOrgID }, read.ServiceProviders);
            Assert.Equal(new[] { categories[0] }, read.ReportCategories);
            // Download must return exactly the uploaded bytes.
            Assert.Equal(body, Service.Download(id, auth).ByteArray);

            // parameters and build go through the report engine (the Crystal Reports stand-in renders a PDF of them)
            WCFValidationResult parameters = Service.GetParameters(id, auth);
            Ok(parameters);
            // Result must hold a Parameters object, which is filled in and passed back to Build.
            Parameters model = Assert.IsType<Parameters>(parameters.Result);
            Assert.Equal("J16 Stays.rpt", model.ReportName);
            // Parameter values go as strings, so the year is "2024".
            model.ReportParameters = new[] { new Parameter { Name = "Year", ParameterData = new ParameterData { Data = "2024" } } };
            WCFValidationResult built = Service.Build(model, auth);
            Ok(built);
            string pdf = Encoding.ASCII.GetString(Assert.IsType<Report>(built.Result).Document);
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("Year = 2024", pdf);

            read.Description = "Stays by week";
            // Replaces the single category with the other two; the check below sorts them because
            // their order is not fixed.
            read.ReportCategories = new List<int> { categories[1], categories[2] };
            Ok(Service.Update(read, auth));
            read = Service.Get(id, auth);
            Assert.Equal("Stays by week", read.Description);
            Assert.Equal(new[] { categories[1], categories[2] }, read.ReportCategories.OrderBy(c => c));
            Ok(Service.UpdateFavorite(id, true, auth));
            Assert.NotNull(Service.GetReportsList(auth));

            Ok(Service.Remove(id, auth));
            Assert.DoesNotContain(Service.ReportLists(auth).CustomReportList, r => r.ID == id);
        }

        [Fact]
        public void LibraryReportIsInstalledAndUpdated()
        {
            Authentication auth = TestSession.SignIn();
            // Path.Combine throws on null, so the STANDINS_DATA environment variable must be set.
            string library = Path.Combine(Environment.GetEnvironmentVariable("STANDINS_DATA"), "reports");
            System.IO.File.WriteAllText(Path.Combine(library, "J16 Bed Nights 60.1.rpt"), "J16 bed nights, version 1");
            // The file "J16 Bed Nights 60.1.rpt" is listed under the name without its version
            // part, as one group holding one report.
            Guid guid = Assert.Single(Service.GetReportsList(auth), r => r.Name == "J16 Bed Nights").Reports.Single().GUID;

            WCFValidationResult inserted = Service.InsertFromResources(guid, auth);
            Ok(inserted);
            // Unlike Upload, the installed report's ID comes back in Result, not ObjectID.
            int id = (int)inserted.Result;
            Assert.Equal("J16 bed nights, version 1", Encoding.ASCII.GetString(Service.Download(id, auth).ByteArray));
            // The ".1" of the file name becomes version number 1.
            Assert.Equal(1, Service.Get(id, auth).VersionNumber);

            // a newer version in the library replaces it; the installed one is archived. One for a newer database (61) is left alone
            System.IO.File.WriteAllText(Path.Combine(library, "J16 Bed Nights 60.2.rpt"), "J16 bed nights, version 2");
            System.IO.File.WriteAllText(Path.Combine(library, "J16 Bed Nights 61.1.rpt"), "J16 bed nights, for database 61");
            // The offered update is 60.2, not 61.1: only a file for the same database version 60
            // is offered.
            Report offered = Assert.Single(Service.ReportLists(auth).HIFISReportList, r => r.ID == id).NextUpdReport;
            Assert.Equal((60, 2), (offered.DBVersion, offered.VersionNumber));
            Ok(Service.UpdateFromResources(id, auth));
            ReportCollection lists = Service.ReportLists(auth);
            // The report is found by GUID because the update gets a new ID; the old ID now appears
            // in the archived list.
            Report updated = Assert.Single(lists.HIFISReportList, r => r.GUID == guid);
            Assert.Equal(2, updated.VersionNumber);
            Assert.Equal("J16 bed nights, version 2", Encoding.ASCII.GetString(Service.Download(updated.ID, auth).ByteArray));
            Assert.Contains(lists.HIFISReportArchivedList, r => r.ID == id);
        }
    }
}
