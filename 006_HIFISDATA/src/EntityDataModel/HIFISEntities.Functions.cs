/*
 * Each public method calls one stored procedure through Execute, passing its arguments as numbered
 * placeholders in a fixed EXEC text. It returns the count the database reports as rows affected.
 * The methods are virtual, so a derived context can override them.
 */
using System;

namespace HIFIS.DATA.EntityDataModel
{
    /// <summary>
    /// The stored procedures of the database (006_HIFISDATA/sql), called as the model's function imports.
    /// </summary>
    public partial class HIFISEntities
    {
        public virtual int sp_CheckClientState(Nullable<int> clientID)
        {
            return Execute("EXEC [dbo].[sp_CheckClientState] {0}", clientID);
        }

        public virtual int sp_UpdateClientHousingStatus(Nullable<int> clientID, Nullable<bool> active)
        {
            return Execute("EXEC [dbo].[sp_UpdateClientHousingStatus] {0}, {1}", clientID, active);
        }

        public virtual int sp_UpdateClientChronicityStatus(Nullable<int> clientID, Nullable<bool> isDaily)
        {
            return Execute("EXEC [dbo].[sp_UpdateClientChronicityStatus] {0}, {1}", clientID, isDaily);
        }

        public virtual int sp_MergeClient(Nullable<int> fromClientID, Nullable<int> toClientID, Nullable<int> userID, string language)
        {
            return Execute("EXEC [dbo].[sp_MergeClient] {0}, {1}, {2}, {3}", fromClientID, toClientID, userID, language);
        }

        public virtual int sp_GenerateExportData(Nullable<int> userID)
        {
            return Execute("EXEC [dbo].[sp_GenerateExportData] {0}", userID);
        }

        public virtual int sp_FactoryResetHIFISTables()
        {
            return Execute("EXEC [dbo].[sp_FactoryResetHIFISTables]");
        }

        public virtual int sp_UpdateBedActiveStatus(Nullable<int> bedID, Nullable<DateTime> date)
        {
            return Execute("EXEC [dbo].[sp_UpdateBedActiveStatus] {0}, {1}", bedID, date);
        }

        public virtual int CopyLookupsForNewOrganizationID(Nullable<int> organizationID, Nullable<int> copyFromOrganizationID)
        {
            return Execute("EXEC [dbo].[CopyLookupsForNewOrganizationID] {0}, {1}", organizationID, copyFromOrganizationID);
        }

        /// <summary>
        /// ExecuteSqlCommand turns the {0}, {1} placeholders into command parameters in order, so
        /// each method's argument order must match the procedure's parameter order.
        /// </summary>
        private int Execute(string sql, params object[] parameters)
        {
            // Replaces null arguments with DBNull.Value, so an unset Nullable<int>, Nullable<bool>
            // or string reaches the procedure as SQL NULL. The array is the one built for this
            // call, so changing it in place touches no caller data.
            for (int i = 0; i < parameters.Length; i++)
                parameters[i] = parameters[i] ?? DBNull.Value;
            return Database.ExecuteSqlCommand(sql, parameters);
        }
    }
}
