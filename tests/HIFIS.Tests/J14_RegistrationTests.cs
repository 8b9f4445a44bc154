using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.ENUMS.CommonClasses;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J14: registration of this instance and its sites with NHIS (RegistrationService, through the NHIS stand-in).</summary>
    public class J14_RegistrationTests
    {
        /// <summary>A new service object for every call, as the host makes them (the class is internal: made the way WCF makes it).</summary>
        private static IRegistrationService Service => (IRegistrationService)Activator.CreateInstance(
            typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.RegistrationService", true));

        [Fact]
        public void RegistrationIsSentToNhisAndReadBack()
        {
            Authentication auth = TestSession.SignIn();
            // Other tests may already have registered this cluster, so a registration is inserted
            // only when none is current.
            RegistrationInfo current = Service.GetCurrentClusterRegistration(auth);
            int id;
            if (current == null)
            {
                WCFValidationResult inserted = Service.Insert(new RegistrationInfo { ServiceProviderName = "J14 Shelter Society", Status = RegistrationStatusTypes.Local_Registration }, auth);
                Assert.True(inserted.ObjectID is int, string.Join(" | ", inserted.ValidationMessages));
                id = (int)inserted.ObjectID;
                // The new registration becomes the one for the signed-in user's current cluster.
                Assert.Equal(id, Service.GetCurrentClusterRegistration(auth).ID);
            }
            else
                id = current.ID;

            // NHIS knows the registration: reading it takes NHIS's status (awaiting its approval) and the site ID NHIS gave.
            RegistrationInfo read = Service.Get(id, auth);
            // Reading a registration syncs it with NHIS: the status is replaced by NHIS's and
            // LastSynchedDate is set.
            Assert.Equal(RegistrationStatusTypes.Pending_Registration_Approval, read.Status);
            Assert.NotNull(read.LastSynchedDate);
            Assert.Contains(auth.CurrentClusterID, read.ClusterIDs);
            Assert.Contains(Service.GetList(auth), r => r.ID == id);
            Assert.Contains(Service.GetClusterList(id, auth), c => c.Value.Equals(auth.CurrentClusterID));
            using (var context = new HIFIS.DATA.EntityDataModel.HIFISEntities())
                Assert.StartsWith("H4S", context.HIFIS_Settings.Single(s => s.SettingKey == "DatabaseSiteID_Key").SettingValue);

            // the instance that registered is NHIS's approved instance of a registration awaiting approval
            Assert.True(Service.AuthorizeInstance(null));
            Assert.True(Service.SetInstanceAsProd(auth));
            Assert.Equal("60.1", Service.GetDBVersion(null));
            Assert.True(Service.ValidateHIFISVersion(null));
            Assert.NotEmpty(Service.PrepareHandShakeWithNHIS(id, "Register", auth));

            // joining a site ID NHIS does not know is refused with NHIS's message
            WCFValidationResult join = Service.JoinRegistration(new JoinRegistration { RegID = id, SiteID = "NOSUCHSITE", InstanceType = "Test" }, auth);
            // An unknown site gives a failed result, not an exception.
            Assert.False(join.Success);
        }
    }
}
