using System;
using System.Configuration;
using System.IO;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using Npgsql;

namespace HIFIS.HOST
{
    /// <summary>
    /// Creates the HIFIS database when it is missing: the tables from the entity model, then the SQL files
    /// of 006_HIFISDATA/sql (copied beside the program) in the order of their names: the tables outside the
    /// model, views, procedures and the rows the program needs before first use.
    /// </summary>
    public static class HostDatabase
    {
        public static bool CreateIfMissing()
        {
            using (var context = new HIFISEntities())
            {
                if (context.Database.Exists())
                    return false;
                context.Database.Create();
            }

            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql");
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["HIFISEntities"].ConnectionString))
            {
                connection.Open();
                foreach (string file in Directory.GetFiles(folder, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
                {
                    using (var command = new NpgsqlCommand(File.ReadAllText(file), connection))
                        command.ExecuteNonQuery();
                }
            }
            return true;
        }
    }
}
