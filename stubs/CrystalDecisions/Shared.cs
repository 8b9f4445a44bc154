// Stand-in for CrystalDecisions.Shared (SAP Crystal Reports runtime): the export format, parameter and data-source connection types that HIFIS.DOMAIN's ReportManager and ReportsBusinessRules use with ReportDocument (the real runtime is not served).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        /// <summary>
        /// The runtime enum has many formats, PortableDocFormat among them; here CrystalReport is
        /// the only one.
        /// </summary>
        CrystalReport
    }

    /// <summary>The report's parameters; asking for a name the report does not have yet adds it.</summary>
    public class ParameterFields : Collection<ParameterField>
    {
        public ParameterField this[string fieldName]
        {
            get
            {
                ParameterField field = this.FirstOrDefault(f => string.Equals(f.Name, fieldName, System.StringComparison.OrdinalIgnoreCase));
                if (field == null)
                {
                    field = new ParameterField(fieldName);
                    Add(field);
                }
                return field;
            }
        }
    }

    public class ParameterField : ReportAppServer.DataDefModel.ISCRParameterField
    {
        internal ParameterField(string name)
        {
            Name = name;
            ReportName = "";
            CurrentValues = new ParameterValues();
            DefaultValues = new ParameterValues();
        }

        public string Name { get; }

        /// <summary>The subreport the parameter belongs to; empty for the main report.</summary>
        public string ReportName { get; }

        public ParameterValues CurrentValues { get; }

        public ParameterValues DefaultValues { get; }

        /// <summary>
        /// In the runtime these three come from the report's parameter definitions; here
        /// Description just repeats Name.
        /// </summary>
        string ReportAppServer.DataDefModel.ISCRParameterField.Description => Name;

        /// <summary>
        /// Here this is the .NET type name of the first current value, such as Int32, or String
        /// when no value is set or the first value is null.
        /// </summary>
        string ReportAppServer.DataDefModel.ISCRParameterField.Type =>
            CurrentValues.Count > 0 && CurrentValues[0].Value != null ? CurrentValues[0].Value.GetType().Name : "String";

        /// <summary>
        /// True only with more than one current value, so a multi-value parameter that was given
        /// one value reports false.
        /// </summary>
        bool ReportAppServer.DataDefModel.ISCRParameterField.AllowMultiValue => CurrentValues.Count > 1;
    }

    public class ParameterValues : Collection<ParameterDiscreteValue>
    {
        public void AddValue(object value)
        {
            Add(new ParameterDiscreteValue { Value = value });
        }
    }

    public class ParameterDiscreteValue
    {
        public object Value { get; set; }

        public string Description { get; set; }
    }

    /// <summary>A data-source connection of a report.</summary>
    public interface IConnectionInfo
    {
        NameValuePairs2 LogonProperties { get; }

        bool IntegratedSecurity { get; set; }

        void SetLogonProperties(NameValuePairs2 logonProperties);

        void SetConnection(string server, string database, bool useIntegratedSecurity);

        void SetConnection(string server, string database, string user, string password);
    }

    public class DataSourceConnections
    {
        private readonly List<IConnectionInfo> items = new List<IConnectionInfo>();

        public int Count => items.Count;

        public IConnectionInfo this[int index] => items[index];

        internal void Add(IConnectionInfo connection) => items.Add(connection);

        internal void Clear() => items.Clear();
    }

    internal class DataSourceConnection : IConnectionInfo
    {
        internal DataSourceConnection(string provider)
        {
            LogonProperties = new NameValuePairs2();
            LogonProperties.Set("Provider", provider);
        }

        public NameValuePairs2 LogonProperties { get; private set; }

        public bool IntegratedSecurity { get; set; }

        public void SetLogonProperties(NameValuePairs2 logonProperties) => LogonProperties = logonProperties;

        // the stand-in does not connect to a database: only the kind of logon is kept
        public void SetConnection(string server, string database, bool useIntegratedSecurity) => IntegratedSecurity = useIntegratedSecurity;

        public void SetConnection(string server, string database, string user, string password) => IntegratedSecurity = false;
    }

    public class NameValuePairs2
    {
        private readonly List<NameValuePair2> items = new List<NameValuePair2>();

        public NameValuePair2 LookupNameValuePair(string name) =>
            items.FirstOrDefault(p => string.Equals(p.Name, name, System.StringComparison.OrdinalIgnoreCase));

        public void Set(string name, object val)
        {
            NameValuePair2 pair = LookupNameValuePair(name);
            if (pair == null)
                items.Add(new NameValuePair2 { Name = name, Value = val });
            else
                pair.Value = val;
        }
    }

    public class NameValuePair2
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
