/*
 * Checks that DummyService.getDummyCount equals the client row count read straight through
 * HIFISEntities after TestDatabase.EnsureCreated, and that at least one client exists.
 */
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J65: dummy count (DummyService): the number of clients in the database.</summary>
    public class J65_DummyCountTests
    {
        [Fact]
        public void CountsTheClients()
        {
            TestDatabase.EnsureCreated();
            long count = new DummyService().getDummyCount();

            using (var context = new HIFISEntities())
                Assert.Equal(context.HIFIS_Clients.Count(), count);
            Assert.True(count >= 1);
        }
    }
}
