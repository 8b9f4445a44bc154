using HIFIS.DATA.EntityDataModel;

namespace HIFIS.Tests
{
    /// <summary>Lookup rows that no enum names (so the seed has none) and no service of the tested jobs creates: added as the database holds them.</summary>
    public static class TestLookups
    {
        public static T Add<T>(T row) where T : class
        {
            TestDatabase.EnsureCreated();
            using (var context = new HIFISEntities())
            {
                context.Set<T>().Add(row);
                context.SaveChanges();
            }
            return row;
        }
    }
}
