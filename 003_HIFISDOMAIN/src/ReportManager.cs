/*
 * Opens a Crystal Reports file and points every data source connection of the report and its
 * subreports at the server and database in the "ReportCon" connection string. It uses the OLE DB
 * provider named by the "SQLClient" app setting, then fills in the report's parameter values.
 * BuildReport calls LoadReport, which loads the file, rejects reports holding saved data and
 * rewires the connections before any parameter is set. Progress goes to ReportMessages and to a
 * daily log file, and an empty ReportErrors is what allows parameters to be filled. Dispose closes
 * the loaded document, while ChangeConnectionInfo and ReplaceCatalogueInCommand relocate tables
 * and rewrite command SQL through the report's client document instead.
 */
using System;
using System.Data.OleDb;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Configuration;
using CrystalDecisions.ReportAppServer.ClientDoc;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;
using CrystalDecisions.ReportAppServer.DataDefModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Linq;

namespace HIFIS.DOMAIN
{
    /// <summary>
    /// Owns the loaded ReportDocument; call Dispose to close it once the report is no longer
    /// needed.
    /// </summary>
    public class ReportManager : IDisposable
    {
        // Crystal report object that represents the report document
        public ReportDocument Report { get; private set; }
        // Crystal report object that represents the report's client document
        public ISCDReportClientDocument ISCDReport { get; private set; }
        // A list of errors that may have occured while trying to load and/or build a report
        public List<String> ReportErrors { get; set; }
        // a list for adding other information about the ReportManager
        public List<String> ReportMessages { get; set; }

        /// <summary>
        /// Both lists start empty, so the loading and building steps can add to them without null
        /// checks.
        /// </summary>
        public ReportManager()
        {
            this.ReportErrors = new List<string>();
            this.ReportMessages = new List<string>();
        }

        /// <summary>
        /// Cleans up the reports we spawned on the server
        /// </summary>
        public void Dispose()
        {
            // Report stays null until LoadReport runs, so disposing a manager that never loaded a
            // report does nothing.
            if (Report != null)
            {
                Report.Close();
                Report.Dispose();
            }
        }

        /// <summary>
        /// Replaces Report with a fresh document on every call. The steps run in a fixed order:
        /// load the file, capture its client document, refuse a report with saved data before its
        /// connections are touched, then rewrite the connections. Any failure propagates to the
        /// caller.
        /// </summary>
        public void LoadReport(string tempFilePath, Boolean verifyDBonLoadReport)
        {
            try
            {
                Report = new ReportDocument();
                ReportMessages.Add("I am not an error, I'm just here to let you know that HIFIS successfully created a Crytal Reports Document object from the assembly CrystalDecisions.CrystalReports.Engine.dll, v13.0.3500.0.");
                Report.Load(tempFilePath);
                // This is the same client document that ChangeConnectionInfo reaches through
                // Report.ReportClientDocument.
                ISCDReport = Report.ReportClientDocument;
                ReportMessages.Add("I am not an error, but I wanted you to know that we just finished loading the report into the Document object!");
                if (Report.HasSavedData)
                {
                    throw new CrystalReportsException("The selected report contains saved information and cannot be used in HIFIS. Crystal Reports used in HIFIS cannot contain saved data. [THIS ERROR REQUIRES TRANSLATION]");
                }
                // verifyDBonLoadReport is passed straight through; when false, connections are
                // rewritten but Crystal Reports is not asked to verify the database.
                UpdateDataSourceConnections(verifyDBonLoadReport);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Loads the report found at the specified path into the Reporting environment
        /// </summary>
        public void BuildReport(Parameters model, string tempFilePath)
        {
            // A missing model or report name only records an error. LoadReport still runs, and the
            // non-empty ReportErrors then skips parameter filling, so a null model is never
            // dereferenced below.
            if (model == null || model.ReportName == null)
            {
                ReportErrors.Add("Could not load report due to missing data.");
            }

            // Passes false, so the report's database is not verified during a build.
            LoadReport(tempFilePath, false);
            // ReportErrors is never cleared here, so an error recorded earlier on the same manager
            // also blocks parameter setting.
            if (ReportErrors.Count() == 0)
            {
                // Only an exact List<object> is fed value by value; any other type, including a
                // List<string>, goes through SetParameterValue as one object.
                if (model.ReportParameters != null)
                {
                    //Set the values of the report parameters to their passed values
                    foreach (Parameter parameter in model.ReportParameters)
                    {
                        //If passed data is a list, we must pass the values one at a time
                        if (parameter.ParameterData.Data.GetType() == typeof(System.Collections.Generic.List<Object>))
                        {
                            // Existing current values are cleared first so the parameter ends up
                            // holding exactly the list's items; a list of 3 and 7 leaves the
                            // values 3 and 7.
                            Report.ParameterFields[parameter.Name].CurrentValues.Clear();
                            foreach (var value in ((System.Collections.IEnumerable)parameter.ParameterData.Data))
                                Report.ParameterFields[parameter.Name].CurrentValues.AddValue(value);
                        }
                        else
                        {
                            // Parameter names must match the report's parameter fields, because
                            // both the indexer above and SetParameterValue look them up by name.
                            Report.SetParameterValue(parameter.Name, parameter.ParameterData.Data);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes each message to debug output and appends it, prefixed by the short time, to a
        /// per-day file named by the yyyyMMdd pattern inside a log folder under the application's
        /// base directory.
        /// </summary>
        protected void Log(string logMessage)
        {
            System.Diagnostics.Debug.WriteLine("Report Manager: " + AppDomain.CurrentDomain.BaseDirectory + ", " + logMessage);
            string st = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            // The folder is created on first use; if creation throws, the message reaches only the
            // debug output.
            bool exists = System.IO.Directory.Exists(st);
            if (!exists)
            {
                try
                {
                    Directory.CreateDirectory(st);
                }
                catch (Exception e)
                {
                    //skip writing to the log file when the folder cannot be created
                    System.Diagnostics.Debug.WriteLine("Report Manager: log folder could not be created, " + e.Message);
                    return;
                }
            }
            string fileName = Path.Combine(st, DateTime.Now.ToString("yyyyMMdd") + ".txt");
            // AppendText creates the day's file when it is missing, and the using block closes it
            // after the single line, so every call reopens the file.
            using (StreamWriter sw = System.IO.File.AppendText(fileName))
            {
                sw.WriteLine(DateTime.Now.ToShortTimeString() + " ReportManager: " + logMessage);
            }
        }
        /// <summary>
        /// Updates the database connection information of the report and its subreports using the connection string in "ReportCon"
        /// and the OLE DB provider set in <add key="SQLClient" value="..." /> at <appSettings> (SQLNCLI10 by default).
        /// The provider must be installed on this server.
        /// 
        /// When verifyDB is set, the report's database is verified afterwards.
        /// </summary>
        private void UpdateDataSourceConnections(bool verifyDB)
        {
            // Requires Report to be loaded already. Subreport and main-report connections all
            // receive the same provider, server, database and credentials.
            Log("Updating database connection information for report: " + Report.Name);
            // Stays false unless the enumerator lists the configured driver or cannot enumerate at
            // all; it decides between rewiring and throwing.
            bool OLEDB_DRIVER_FOUND = false;
            //default option
            string preferredClientDriver = "SQLNCLI10";
            //read user preference from web.config if it exists
            if (System.Configuration.ConfigurationManager.AppSettings["SQLClient"] != null)
            {
                Log("SQL Client configured in web.config: SQLClient=" + System.Configuration.ConfigurationManager.AppSettings["SQLClient"]);
                // The setting is upper-cased to match the upper-cased SOURCES_NAME values below,
                // so sqlncli11 in the config becomes SQLNCLI11 and matches a listed SQLNCLI11.
                preferredClientDriver = System.Configuration.ConfigurationManager.AppSettings["SQLClient"].ToUpper();
            }
            try
            {
                // Indexing DataSourceConnections[0] needs the report to have at least one
                // connection; without one the lookup throws inside the try and reaches the outer
                // catch. The value is only logged.
                string currentProvider = Report.DataSourceConnections[0].LogonProperties.LookupNameValuePair("Provider").Value.ToString();
                Log("Current Provider=" + currentProvider);
                //populate sources available on this server and then match up with what is configured
                OleDbEnumerator ae = new OleDbEnumerator();
                System.Data.DataTable dt;
                // GetElements lists the OLE DB providers installed on this machine, one row each.
                try { dt = ae.GetElements(); }
                catch (NotImplementedException) { dt = new System.Data.DataTable(); OLEDB_DRIVER_FOUND = true; } // no OLE DB to list (Mono): take the configured driver
                // Only the SOURCES_NAME cell of each row is compared; any matching row sets the
                // flag, and later rows never clear it.
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    foreach (System.Data.DataColumn col in dt.Columns)
                    {
                        if (col.ColumnName == "SOURCES_NAME")
                        {
                            if (row[col].ToString().ToUpper() == preferredClientDriver)
                            {
                                OLEDB_DRIVER_FOUND = true;
                            }
                        }
                    }
                }
                if (OLEDB_DRIVER_FOUND)
                {
                    Log("The specified database driver was found on this server, proceeding to reconfigure the report's connection information...");
                    // Splits ReportCon into DataSource, InitialCatalog, IntegratedSecurity, UserID
                    // and Password, so that entry must exist in configuration. For Data
                    // Source=srv;Initial Catalog=HIFIS;Integrated Security=True, each connection
                    // becomes server srv, database HIFIS with Windows authentication.
                    SqlConnectionStringBuilder ConnBuilder = new SqlConnectionStringBuilder();
                    ConnBuilder.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ReportCon"].ConnectionString;
                    Log("ConnBuilder.ConnectionString= Connection string updated to the ReportCon connection string found in the Domain Web.config.");
                    Log(string.Format("Report.Subreports.Count={0}", Report.Subreports.Count));
                    // Subreport connections are rewired before the main report's. Each gets the
                    // provider through its logon properties first, then server, database and
                    // credentials through SetConnection.
                    for (int i = 0; i < Report.Subreports.Count; i++)
                    {
                        Log(string.Format("Report.Subreports[{0}].Name={1}", i, Report.Subreports[i].Name));
                        for (int reportConNum = 0; reportConNum < Report.Subreports[i].DataSourceConnections.Count; reportConNum++)
                        {
                            Log(string.Format("Report.Subreports[{0}].DataSourceConnections.Count={1}", i, Report.Subreports[i].DataSourceConnections.Count));
                            NameValuePairs2 connProps = Report.Subreports[i].DataSourceConnections[reportConNum].LogonProperties;
                            // The logon properties are read, changed and handed back through
                            // SetLogonProperties so the new provider applies to this connection.
                            connProps.Set("Provider", preferredClientDriver);
                            Report.Subreports[i].DataSourceConnections[reportConNum].SetLogonProperties(connProps);
                            // With integrated security no user name or password is passed;
                            // otherwise UserID and Password from ReportCon are used.
                            if (ConnBuilder.IntegratedSecurity == true)
                            {
                                Report.Subreports[i].DataSourceConnections[reportConNum].SetConnection(ConnBuilder.DataSource, ConnBuilder.InitialCatalog, true);
                            }
                            else
                            {
                                Report.Subreports[i].DataSourceConnections[reportConNum].SetConnection(ConnBuilder.DataSource, ConnBuilder.InitialCatalog, ConnBuilder.UserID, ConnBuilder.Password);
                            }
                        }
                    }
                    Log(string.Format("Report.DataSourceConnections.Count={0}", Report.DataSourceConnections.Count));
                    // Main-report connections also get their IntegratedSecurity flag set
                    // explicitly to match ReportCon before SetConnection.
                    for(int i=0;i<Report.DataSourceConnections.Count;i++)
                    {
                        NameValuePairs2 connProps = this.Report.DataSourceConnections[i].LogonProperties;
                        connProps.Set("Provider", preferredClientDriver);
                        Report.DataSourceConnections[i].SetLogonProperties(connProps);

                        var connection_manager = this.Report.DataSourceConnections;
                        CrystalDecisions.Shared.IConnectionInfo connection = connection_manager[i];
                        Log(string.Format("ConnBuilder.IntegratedSecurity={0}", ConnBuilder.IntegratedSecurity));
                        if (ConnBuilder.IntegratedSecurity == true)
                        {
                            connection.IntegratedSecurity = true;
                            connection.SetConnection(ConnBuilder.DataSource, ConnBuilder.InitialCatalog, true);
                        }
                        else
                        {
                            connection.IntegratedSecurity = false;
                            connection.SetConnection(ConnBuilder.DataSource, ConnBuilder.InitialCatalog, ConnBuilder.UserID, ConnBuilder.Password);
                        }
                    }
                    try
                    {
                        // Verification runs only when requested, and BuildReport always passes
                        // false.
                        if (verifyDB)
                        {
                            Log("Report.VerifyDatabase...start");
                            this.Report.VerifyDatabase();
                            Log("Report.VerifyDatabase...end");
                        }
                        else
                        {
                            Log("Report.VerifyDatabase...was skipped this time");
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("Error calling Rd.VerifyDatabase(): " + ex.Message);
                        Log("Error calling Rd.VerifyDatabase(): " + ex.Message);
                        // After logging, the exception goes to the outer catch, which logs the
                        // report name and message again before passing it on to the caller.
                        throw;
                    }
                }
                else
                {
                    // Reached when the configured driver is not listed. The exception passes
                    // through the outer catch, is logged with the report name and reaches the
                    // caller of LoadReport.
                    string errMessage = "HIFIS requires the SQL Native Client OLE DB driver version 10.0 or better in order to run a Crystal Report. Either version 10.0 was not found or this application has been configured to run with another version that was not found.";
                    Log(errMessage);
                    throw new Exception(errMessage);
                }
            }
            catch (Exception ex)
            {
                Log("An error occurred while updating the connection information for the spcified report(" + Report.Name + ").");
                Log("Error: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Rewires the report through the Report Application Server client document instead of
        /// DataSourceConnections. It builds one OLE DB (ADO) connection description from ReportCon
        /// and the configured provider and relocates every table of the report and its subreports
        /// to it. It then rewrites command SQL to name the ReportCon database, verifies and
        /// refreshes the report. A NotImplementedException from GetElements is not caught here.
        /// </summary>
        private void ChangeConnectionInfo()
        {
            Boolean  OLEDB_DRIVER_FOUND = false;
            //default setting
            string preferredClientDriver = "SQLNCLI10";
            //read user preference from web.config if it exists
            if (System.Configuration.ConfigurationManager.AppSettings["SQLClient"] != null)
            {
                preferredClientDriver= System.Configuration.ConfigurationManager.AppSettings["SQLClient"].ToUpper();
            }
            try
            {
                string currentProvider= Report.DataSourceConnections[0].LogonProperties.LookupNameValuePair("Provider").Value.ToString();
                //populate sources available on this server and then match up with what is configured
                OleDbEnumerator ae = new OleDbEnumerator();
                System.Data.DataTable dt = ae.GetElements();
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    foreach (System.Data.DataColumn col in dt.Columns)
                    {
                        if (col.ColumnName=="SOURCES_NAME")
                        {
                            if (row[col].ToString().ToUpper()== preferredClientDriver)
                            {
                                OLEDB_DRIVER_FOUND = true;
                            }
                        }
                    }
                }
                
                //this section replaces the report server database with the database on the real server instead of using the pre-compiled report
                if(OLEDB_DRIVER_FOUND)
                {
                    SqlConnectionStringBuilder ConnBuilder = new SqlConnectionStringBuilder();
                    ConnBuilder.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ReportCon"].ConnectionString.ToString();
                    // One Table object is reused for every relocation; its name, alias and, for
                    // non-command tables, qualified name are overwritten before each
                    // SetTableLocation.
                    Table myTable = new TableClass();
                    PropertyBag CRtag = new PropertyBagClass();
                    // tag holds the OLE DB logon properties and is nested as QE_LogonProperties
                    // inside CRtag, which holds the Crystal database attributes; both carry
                    // ReportCon's server and database.
                    PropertyBag tag = new PropertyBagClass();
                    tag.Add("Application Intent", "READONLY");
                    tag.Add("Auto Translate", "-1");
                    tag.Add("Connect Timeout", "15");
                    tag.Add("Data Source", ConnBuilder.DataSource);
                    tag.Add("DataTypeCompatibility", "0");
                    tag.Add("General Timeout", "0");
                    tag.Add("Initial Catalog", ConnBuilder.InitialCatalog);
                    tag.Add("Integrated Security", ConnBuilder.IntegratedSecurity);
                    tag.Add("Locale Identifier", "1033");
                    tag.Add("MARS Connection", "0");
                    tag.Add("OLE DB Services", "-5");
                    tag.Add("Provider", preferredClientDriver);
                    tag.Add("Tag with column collation when possible", "0");
                    tag.Add("Trust Server Certificate", "0");
                    tag.Add("Use DSN Default Properties", "False");
                    tag.Add("Use Encryption for Data", "0");
                    CRtag.Add("Database DLL", "crdb_ado.dll");
                    CRtag.Add("QE_DatabaseName", ConnBuilder.InitialCatalog);
                    CRtag.Add("QE_DatabaseType", "OLE DB (ADO)");
                    CRtag.Add("QE_LogonProperties", tag);
                    CRtag.Add("QE_ServerDescription", ConnBuilder.DataSource);
                    CRtag.Add("QE_SQLDB", "True");
                    CRtag.Add("SSO Enabled", "False");
                    ConnectionInfo myconnectioninfo = new ConnectionInfoClass();
                    myconnectioninfo.Attributes = CRtag;
                    myconnectioninfo.Kind = CrConnectionInfoKindEnum.crConnectionInfoKindCRDB;
                    // User name and password are copied from ReportCon regardless of its
                    // integrated security setting.
                    myconnectioninfo.UserName = ConnBuilder.UserID;
                    myconnectioninfo.Password = ConnBuilder.Password;
                    myTable.ConnectionInfo = myconnectioninfo;              
                    Tables myTables;
                    ReportDocument Rd = this.Report;
                    myTables = Rd.ReportClientDocument.DatabaseController.Database.Tables;
                    //for non-command objects
                    for (int table = 0; table < myTables.Count; table++)
                    {
                        // Tables whose names start with COMMAND, in any case, are SQL command
                        // objects. Only the others get a qualified name of the form
                        // catalog.dbo.table, e.g. HIFIS.dbo.Client for a table Client when
                        // ReportCon names HIFIS.
                        if (!myTables[table].Name.ToUpper().StartsWith("COMMAND"))
                        {
                            myTable.QualifiedName = ConnBuilder.InitialCatalog + ".dbo." + myTables[table].Name;
                        }
                        myTable.Name = myTables[table].Name;
                        myTable.Alias = myTables[table].Alias;
                        Rd.ReportClientDocument.DatabaseController.SetTableLocation(myTables[table], myTable);
                    }
                    //handle commands
                    myTables = Rd.ReportClientDocument.DatabaseController.Database.Tables;
                    // The collection is read again after relocation. Each command table's SQL has
                    // its database name replaced by ReportCon's before it is set back as a command
                    // table on the same connection info.
                    for (int table = 0; table < myTables.Count; table++)
                    {
                        if (myTables[table].Name.ToUpper().StartsWith("COMMAND"))
                        {
                            CommandTable cmdTbl = (CommandTable)myTables[table];
                            string cmdTblName = cmdTbl.Name;
                            string sqlEditited = ReplaceCatalogueInCommand(cmdTbl.CommandText, ConnBuilder.InitialCatalog);
                            Rd.ReportClientDocument.DatabaseController.SetSQLCommandTable(myconnectioninfo, cmdTblName, sqlEditited);
                        }
                    }
                    //handle subreport commands
                    foreach (string subreportName in Rd.ReportClientDocument.SubreportController.GetSubreportNames()){
                        // Each subreport is fetched by name from the subreport controller, and its
                        // tables are relocated the same way as the main report's.
                        myTables = Rd.ReportClientDocument.SubreportController.GetSubreport(subreportName).DatabaseController.Database.Tables;                        
                        for (int table = 0; table < myTables.Count; table++)
                        {
                            if (!myTables[table].Name.ToUpper().StartsWith("COMMAND"))
                            {
                                myTable.QualifiedName = ConnBuilder.InitialCatalog + ".dbo." + myTables[table].Name;
                            }
                            myTable.Name = myTables[table].Name;
                            myTable.Alias = myTables[table].Alias;
                            Rd.ReportClientDocument.SubreportController.GetSubreport(subreportName).DatabaseController.SetTableLocation(myTables[table], myTable);
                        }
                    }
                    try
                    {
                        // Verification always runs here. A failure is written to debug output and
                        // rethrown, so Refresh runs only after a successful verification.
                        Report.VerifyDatabase();
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("Error calling Rd.VerifyDatabase(): " + ex.Message);
                        throw ex;
                    }                    
                    //refresh the report after the connection changes
                    Report.Refresh();
                }
                else
                {
                    string errMessage = "HIFIS requires the SQL Native Client OLE DB driver version 10.0 or better in order to run a Crystal Report. Either version 10.0 was not found or this application has been configured to run with another version that was not found.";
                    throw new Exception(errMessage);
                }
            }
            catch (Exception ex)
            {
                throw ex;         
            }            
        }

        /// <summary>
        /// Rewrites the database part of three-part names in command SQL to DBName. Each pattern is
        /// tested and replaced against the original commandText, not the running result, so when
        /// several match only the last matching pattern's replacement is returned. With no match
        /// the text comes back unchanged.
        /// </summary>
        private string ReplaceCatalogueInCommand(string commandText, string DBName) 
        {
            string finalText = commandText;
            string[] petterns = new string[4];
            string[] matches = new string[4];
            //Sybase flavour SQL - e.g. \"sql_OneWorld700\".\"dbo\".\"F00002\" 
            petterns[0] = "(\\\\\\\"\\w*\\\\\\\"\\.\\\\\\\"dbo\\\\\\\"\\.)";
            matches[0] = "\\\"" + DBName + "\\\".\\\"dbo\\\".";
            //Oracle flavour SQL - e.g. "sql_OneWorld700"."dbo"."F00002"
            petterns[1] = "(\\\"\\w*\\\"\\.\\\"dbo\\\"\\.)";
            matches[1] = " \"" + DBName + "\".\"dbo\".";
            //Microsoft flavour SQL - e.g. [sql_OneWorld700].[dbo].[F00002]
            petterns[2] = "(\\[\\w*\\]\\.\\[dbo\\]\\.)";
            // Replacements from index 1 on start with a space, so FROM [old].[dbo].[T] becomes
            // FROM  [HIFIS].[dbo].[T], with two spaces, when DBName is HIFIS.
            matches[2] = " [" + DBName + "].[dbo].";
            //Standard flavour SQL - sql_OneWorld700.dbo.F00002
            petterns[3] = "(\\w*\\.dbo\\.)";
            // \w* may match zero characters, so a bare .dbo. also matches here and gets DBName
            // inserted before it.
            matches[3] = " " + DBName + ".dbo.";

            // Patterns run in index order with the standard flavour last. In text containing both
            // [a].[dbo]. and b.dbo., the returned text has b.dbo. rewritten while [a].[dbo]. is
            // left as it was.
            for (int i = 0; i < 4; i++)
            {
                if (Regex.Match(commandText, petterns[i], RegexOptions.IgnoreCase).Success) finalText = Regex.Replace(commandText, petterns[i], matches[i]);
            }
            return finalText;
        }
    }
}
