using HIFIS.DATA.EntityDataModel;
using HIFIS.HOST;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HIFIS.Tests
{
    /// <summary>
    /// The test database, made anew once per run the way the host makes it.
    /// </summary>
    public static class TestDatabase
    {
        private static readonly object Gate = new object();
        private static bool _created;

        public static void EnsureCreated()
        {
            // The lock keeps the database from being made twice if two callers arrive at once.
            lock (Gate)
            {
                if (_created)
                    return;
                using (var context = new HIFISEntities())
                {
                    // The previous run's database is dropped so every run starts from the seed.
                    if (context.Database.Exists())
                        context.Database.Delete();
                }
                HostDatabase.CreateIfMissing();
                // The flag is set only after creation succeeds, so a failed attempt is retried on
                // the next call.
                _created = true;
            }
        }
    }
}
