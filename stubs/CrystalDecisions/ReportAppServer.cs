// Stand-in for CrystalDecisions.ReportAppServer (ClientDoc, Controllers, ReportDefModel, DataDefModel of the SAP Crystal Reports runtime): the report client document behind ReportDocument.ReportClientDocument, whose parameter definitions, subreports and database tables HIFIS.DOMAIN's ReportManager and ReportsBusinessRules read (the real runtime is not served).
// A stand-in report has no subreports and no database tables; its parameter definitions are the parameters given to the ReportDocument.
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    public interface ISCDReportClientDocument
    {
        ISCRDataDefinition DataDefinition { get; }

        ISCRSubreportController SubreportController { get; }

        DatabaseController DatabaseController { get; }
    }

    internal class ReportClientDocument : ISCDReportClientDocument, ISCRReportDocument
    {
        internal ReportClientDocument(ReportDocument report)
        {
            DataDefinition = new ReportDataDefinition(report.ParameterFields);
            SubreportController = new SubreportController();
            DatabaseController = new DatabaseController();
        }

        public ISCRDataDefinition DataDefinition { get; }

        public ISCRSubreportController SubreportController { get; }

        public DatabaseController DatabaseController { get; }
    }
}

namespace CrystalDecisions.ReportAppServer.Controllers
{
    public interface ISCRSubreportController
    {
        List<string> GetSubreportNames();

        ISCRSubreportClientDocument GetSubreport(string name);
    }

    public interface ISCRSubreportClientDocument
    {
        ISCRReportDocument Document { get; }

        DatabaseController DatabaseController { get; }
    }

    internal class SubreportController : ISCRSubreportController
    {
        /// <summary>
        /// Always an empty list here, where the runtime lists the names of the report's subreports.
        /// </summary>
        public List<string> GetSubreportNames() => new List<string>();

        /// <summary>
        /// Throws for every name here, where the runtime returns the named subreport's client
        /// document.
        /// </summary>
        public ISCRSubreportClientDocument GetSubreport(string name) =>
            throw new CrystalReportsException("The report has no subreport named " + name + ".");
    }

    public class DatabaseController
    {
        internal DatabaseController()
        {
            Database = new Database();
        }

        public Database Database { get; }

        /// <summary>
        /// Only copies the new table's name, alias, qualified name and connection info onto
        /// curTable, where the runtime points the report's table at the new location.
        /// </summary>
        public void SetTableLocation(Table curTable, Table newTable)
        {
            curTable.Name = newTable.Name;
            curTable.Alias = newTable.Alias;
            curTable.QualifiedName = newTable.QualifiedName;
            curTable.ConnectionInfo = newTable.ConnectionInfo;
        }

        public void SetSQLCommandTable(ConnectionInfo connectionInfo, string tableName, string commandText)
        {
            foreach (CommandTable table in Database.Tables.Items.OfType<CommandTable>().Where(t => t.Name == tableName))
            {
                table.ConnectionInfo = connectionInfo;
                table.CommandText = commandText;
            }
        }
    }
}

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
    public interface ISCRReportDocument
    {
        ISCRDataDefinition DataDefinition { get; }
    }
}

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    public interface ISCRDataDefinition
    {
        IEnumerable<ISCRParameterField> ParameterFields { get; }
    }

    public interface ISCRParameterField
    {
        string Name { get; }

        string Description { get; }

        string Type { get; }

        bool AllowMultiValue { get; }
    }

    internal class ReportDataDefinition : ISCRDataDefinition
    {
        private readonly CrystalDecisions.Shared.ParameterFields fields;

        internal ReportDataDefinition(CrystalDecisions.Shared.ParameterFields fields)
        {
            this.fields = fields;
        }

        public IEnumerable<ISCRParameterField> ParameterFields => fields.Cast<ISCRParameterField>().ToList();
    }

    public class Database
    {
        internal Database()
        {
            Tables = new Tables();
        }

        public Tables Tables { get; }
    }

    public class Tables
    {
        internal readonly List<Table> Items = new List<Table>();

        public int Count => Items.Count;

        public Table this[int index] => Items[index];
    }

    public class Table
    {
        public string Name { get; set; }

        public string Alias { get; set; }

        public string QualifiedName { get; set; }

        public ConnectionInfo ConnectionInfo { get; set; }
    }

    public class TableClass : Table
    {
    }

    public class CommandTable : Table
    {
        public string CommandText { get; set; }
    }

    public class ConnectionInfo
    {
        public PropertyBag Attributes { get; set; }

        public CrConnectionInfoKindEnum Kind { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }

    public class ConnectionInfoClass : ConnectionInfo
    {
    }

    public enum CrConnectionInfoKindEnum
    {
        crConnectionInfoKindCRDB
    }

    public class PropertyBag
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void Add(string name, object val) => values[name] = val;
    }

    public class PropertyBagClass : PropertyBag
    {
    }
}
