/*
 * Checks a client's Indian status, which has two parts: the status value kept on the client, and a
 * separate record holding the treaty number, band and reserve. The test first checks the band and
 * reserve lookups for province 9 and sets the status. It then inserts, updates and removes the
 * record, reading it back with Get by client ID after each step.
 */
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J31: Indian status (IndianStatusService).</summary>
    public class J31_IndianStatusTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private IndianStatusService service => new IndianStatusService();

        [Fact]
        public void ClientIndianStatusWithBandAndReserveIsKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "IndianStatus");
            short band = 1, reserve = 1, status = 3;  // seeded: an Ontario band and reserve, First Nations (on reserve)
            // Band lookups are filtered by province: this band is listed for 9, while the one
            // checked two lines down is not.
            Assert.Contains(service.GetBandTypes(9, auth), b => b.BandTypeID == band && b.BandTypeName == "Six Nations of the Grand River");
            Assert.Contains(service.GetHomeReserveTypes(9, auth), r => r.HomeReserveTypeID == reserve && r.HomeReserveName == "Six Nations Reserve No. 40");
            Assert.DoesNotContain(service.GetBandTypes(9, auth), b => b.BandTypeName == "Peguis First Nation");
            Assert.Contains(service.GetListDropdownAboriginalStatusTypes(auth), i => (short)i.Value == status);

            // UpdateClient sets only the status; Get still returns an object, with IndianStatusID
            // 0, because no record exists yet.
            Assert.True(service.UpdateClient(clientID, status, auth).Success);
            Assert.Equal(status, service.GetIndianStatusState(clientID, auth));
            Assert.Equal(0, service.Get(clientID, auth).IndianStatusID);

            WCFValidationResult inserted = service.Insert(new IndianStatus { ClientID = clientID, TreatyNumber = "T-7", ProvinceID = 9, BandNameType = band, HomeReserveType = reserve }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            IndianStatus indianStatus = service.Get(clientID, auth);
            Assert.Equal("T-7", indianStatus.TreatyNumber);
            Assert.Equal(band, indianStatus.BandNameType);

            indianStatus.TreatyNumber = "T-9";
            // Setting HomeReserveType to 0 reads back as null, so sending 0 clears the reserve.
            indianStatus.HomeReserveType = 0;
            Assert.True(service.Update(indianStatus, auth).Success);
            indianStatus = service.Get(clientID, auth);
            Assert.Equal("T-9", indianStatus.TreatyNumber);
            Assert.Null(indianStatus.HomeReserveType);

            // Remove takes the whole object rather than an ID, and afterwards Get again returns
            // IndianStatusID 0.
            Assert.True(service.Remove(indianStatus, auth).Success);
            Assert.Equal(0, service.Get(clientID, auth).IndianStatusID);
        }
    }
}
