/*
 * Runs the data export end to end. It generates the export data, checks that it is ready and that
 * progress is stopped, and reads each generated table back a page at a time. It then makes sure
 * the cluster has a registration, reads that registration, sends an export, and checks both the
 * history entry and the one file NHIS lists for this instance's GUID. DataExportService and
 * RegistrationService are internal and are created by reflection for each use.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.DOMAIN.NHISService;
using HIFIS.ENUMS.CommonClasses;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J15: data export: generate, table views, validity, send to the NHIS stand-in, progress and history (DataExportService).</summary>
    public class J15_DataExportTests
    {
        /// <summary>A new service object for every call, as the host makes them (the class is internal: made the way WCF makes it).</summary>
        private static IDataExportService Service => (IDataExportService)Activator.CreateInstance(
            typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.DataExportService", true));

        private static IRegistrationService Registration => (IRegistrationService)Activator.CreateInstance(
            typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.RegistrationService", true));

        [Fact]
        public void GeneratedExportIsShownAndSentToNhis()
        {
            Authentication auth = TestSession.SignIn();
            // The new client gives the test a known row to find in the generated client and
            // indicator tables.
            int clientID = TestClients.Create(auth, "Jexport", "Fifteen");

            Service.GenerateExportData(auth);
            Assert.Equal(ExportDataStatus.Ready, Service.IsGeneratedDataValid(auth));
            Assert.Equal(ExportStatus.STOPPED, Service.GetExportProgress(auth).Status);
            // The history is read with a null authentication and must include a successful
            // snapshot made by Admin.
            Assert.Contains(Service.GetExportHistory(null), e => e.ExportType == DataExportTypes.CURRENT_SNAPSHOT && e.Success && e.User == "Admin");

            // the generated tables, de-identified: the client's hashed ID, birth date cut to the first of the month
            DataExportTableViewData clients = Service.GetClientsTableViewData(0, 1000, auth);
            // Assert.Single with a predicate requires exactly one exported row for this client.
            ClientExportTableData client = Assert.Single(clients.Clients, c => c.ID == clientID);
            Assert.Equal("Fifteen", client.LastName);
            Assert.Equal(1, client.DateOfBirth.Value.Day);
            Assert.Equal(128, client.UniqueIdentifier.Length);
            // Indicators point at clients by the hashed UniqueIdentifier rather than the numeric
            // client ID, so the match uses the hash.
            Assert.Contains(Service.GetIndicatorsTableViewData(0, 1000, auth).Indicators,
                i => i.ClientID == client.UniqueIdentifier && (int)i.Type == 2 && i.TypeID == 11);
            // The two numbers are the starting row and the page size, so each view returns only a
            // slice of its table.
            Assert.Contains(Service.GetOrganizationsTableViewData(0, 100, auth).Organizations, o => o.ID == auth.CurrentOrgID);
            Assert.NotNull(Service.GetAdmissionsTableViewData(0, 10, auth).Admissions);
            Assert.NotNull(Service.GetTurnawaysTableViewData(0, 10, auth).Turnaways);
            Assert.NotNull(Service.GetCustomIndicatorsTableViewData(auth).CustomIndicators);
            Assert.NotNull(Service.GetBedCountHistoryTableViewData(0, 10, auth).BedCountHistory);

            // a registered site sends a real export: NHIS keeps the file, the history keeps the attempt
            if (Registration.GetCurrentClusterRegistration(auth) == null)
                Registration.Insert(new RegistrationInfo { ServiceProviderName = "J15 Shelter Society", Status = RegistrationStatusTypes.Local_Registration }, auth);
            // Get is called only for its effect of reading the registration back before the send;
            // its return value is not used.
            Registration.Get(Registration.GetCurrentClusterRegistration(auth).ID, auth);
            Service.SendExport(null, auth);

            // Last picks the newest non-snapshot entry, which is the send just made.
            DataExportInfo sent = Service.GetExportHistory(null).Last(e => e.ExportType != DataExportTypes.CURRENT_SNAPSHOT);
            Assert.True(sent.Success, sent.Error);
            Assert.Equal(DataExportTypes.RealExport, sent.ExportType);
            Assert.NotNull(sent.ExportDateTimeEnd);
            Assert.True(sent.Size > 0);
            Guid guid = new ApplicationSettingsService().GetGUID();
            ExportFile file = Assert.Single(new NHISClient().GetExportFileList(guid.ToString()));
            Assert.StartsWith("H4Export_H4S", file.Filename);
            // The size NHIS keeps must equal the size the history recorded for the send.
            Assert.Equal(sent.Size, file.Size);
            Assert.Equal(ExportStatus.STOPPED, Service.GetExportProgress(auth).Status);
        }
    }
}
