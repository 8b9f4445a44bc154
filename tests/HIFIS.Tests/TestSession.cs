using System.Configuration;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.BusinessServices;

namespace HIFIS.Tests
{
    /// <summary>
    /// Signs the seeded administrator in (006_HIFISDATA/sql/zz_seed.sql) the way a caller does: AuthenticationService.ValidateUser,
    /// then the context that the web front end keeps beside the token (user, cluster, culture, ages and visibility of the
    /// current organization), which the rules read from the Authentication.
    /// </summary>
    public static class TestSession
    {
        /// <summary>
        /// Mono's settings provider reads applicationSettings from "&lt;entry assembly&gt;.config" only, and the xunit runner's test
        /// domain has no entry assembly: HIFIS.DOMAIN's Settings would keep their default bed-availability URL. They are given
        /// the URL of the tests' config (the stand-in), as the host's HIFIS.HOST.exe.config gives it to the host. The file is
        /// read as it is: once a membership service has run, ConfigurationManager goes through System.Web's configuration,
        /// which can't map this section on Mono.
        /// </summary>
        static TestSession()
        {
            // The mapped file is the AppDomain's own configuration file, which is the tests'
            // config.
            var file = new ExeConfigurationFileMap { ExeConfigFilename = System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var section = (ClientSettingsSection)ConfigurationManager.OpenMappedExeConfiguration(file, ConfigurationUserLevel.None)
                .GetSection("applicationSettings/HIFIS.DOMAIN.Properties.Settings");
            // The Settings object is reached by reflection through HIFIS.DOMAIN's assembly, found
            // by way of AdmissionsService.
            var settings = (ApplicationSettingsBase)typeof(AdmissionsService).Assembly.GetType("HIFIS.DOMAIN.Properties.Settings").GetProperty("Default").GetValue(null);
            foreach (SettingElement setting in section.Settings)
                settings[setting.Name] = setting.Value.ValueXml.InnerText;
        }

        public const string AdminUserName = "Admin";
        public const string AdminPassword = "Hifis4-Admin";

        public static Authentication SignIn()
        {
            return SignIn(AdminUserName, AdminPassword);
        }

        public static Authentication SignIn(string userName, string password)
        {
            // The database must exist and be seeded before the administrator can sign in.
            TestDatabase.EnsureCreated();
            Authentication auth = new AuthenticationService().ValidateUser(userName, password, null, null, null);
            // A refused sign-in gives no token; its error codes go into the exception.
            if (auth.AuthenticationToken == null)
                throw new System.InvalidOperationException("Sign-in refused: " + string.Join(", ", auth.ErrorCodes));

            // The profile lookup needs the signed-in auth, so it comes after ValidateUser.
            UserProfile user = new UsersService().GetByUserName(userName, auth);
            auth.userID = user.UserID;
            auth.CurrentCulture = user.CurrentCulture;
            using (var context = new HIFISEntities())
            {
                // The organization comes from CurrentOrgID, which ValidateUser sets.
                HIFIS_Organizations org = context.HIFIS_Organizations.Find(auth.CurrentOrgID);
                auth.CurrentClusterID = org.ClusterID;
                auth.ChildrenAge = org.ChildhoodAge;
                auth.YouthAge = org.YouthAge;
                auth.SeniorAge = org.SeniorAge;
                auth.FamilyHeadAge = org.FamilyHeadAgeMin;
                // Only "Y" grants visibility; any other value, null included, gives false.
                auth.SeeMales = org.CanSeeMaleYN == "Y";
                auth.SeeFemales = org.CanSeeFemaleYN == "Y";
                auth.SeeYouth = org.CanSeeYouthYN == "Y";
                auth.SeeChildren = org.CanSeeChildrenYN == "Y";
            }
            return auth;
        }
    }
}
