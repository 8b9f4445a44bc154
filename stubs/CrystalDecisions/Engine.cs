// Stand-in for CrystalDecisions.CrystalReports.Engine (SAP Crystal Reports runtime): the ReportDocument that HIFIS.DOMAIN's ReportManager and ReportsBusinessRules load, fill with parameters and connection details, and export (the real runtime is not served).
// It does not read or run the .rpt file: Load remembers the file, SetParameterValue/ParameterFields keep the values given, and
// ExportToStream(ExportFormatType.CrystalReport), the only export the code asks for, renders a one-page PDF (a real .rpt document can't be produced)
// listing the report's name, its comments and every parameter name and value.
using System;
using System.Collections;
using System.IO;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private string fileName;

        public ReportDocument()
        {
            ParameterFields = new ParameterFields();
            DataDefinition = new DataDefinition(ParameterFields);
            DataSourceConnections = new DataSourceConnections();
            Subreports = new Subreports();
            SummaryInfo = new SummaryInfo();
        }

        /// <summary>The report's file name, once loaded.</summary>
        public string Name => fileName == null ? null : Path.GetFileName(fileName);

        public bool HasSavedData => false;

        public ParameterFields ParameterFields { get; }

        public DataDefinition DataDefinition { get; }

        public DataSourceConnections DataSourceConnections { get; }

        public Subreports Subreports { get; }

        public SummaryInfo SummaryInfo { get; }

        public ISCDReportClientDocument ReportClientDocument { get; private set; }

        public void Load(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                throw new CrystalReportsException("Load report failed: the report file was not found: " + filename);
            fileName = filename;
            DataSourceConnections.Clear();
            // a report has the connection it was designed against; ReportManager reads its OLE DB provider
            DataSourceConnections.Add(new DataSourceConnection("SQLNCLI10"));
            ReportClientDocument = new ReportClientDocument(this);
        }

        public void SetParameterValue(string name, object val)
        {
            ParameterValues values = ParameterFields[name].CurrentValues;
            values.Clear();
            if (val is IEnumerable list && !(val is string))
            {
                foreach (object item in list)
                    values.AddValue(item);
            }
            else
            {
                values.AddValue(val);
            }
        }

        public void VerifyDatabase()
        {
            CheckLoaded();
        }

        public void Refresh()
        {
            CheckLoaded();
        }

        public Stream ExportToStream(ExportFormatType formatType)
        {
            CheckLoaded();
            var lines = new System.Collections.Generic.List<string>();
            lines.Add("Report: " + Name);
            if (!string.IsNullOrEmpty(SummaryInfo.ReportComments))
                lines.Add("Comments: " + SummaryInfo.ReportComments);
            lines.Add("Parameters:");
            if (ParameterFields.Count == 0)
                lines.Add("  (none)");
            foreach (ParameterField field in ParameterFields)
            {
                var values = new System.Collections.Generic.List<string>();
                foreach (ParameterDiscreteValue value in field.CurrentValues)
                    values.Add(Convert.ToString(value.Value, System.Globalization.CultureInfo.InvariantCulture));
                lines.Add("  " + field.Name + " = " + string.Join(", ", values));
            }
            return new MemoryStream(PdfText.Render("HIFIS report (Crystal Reports stand-in)", lines));
        }

        public void Close()
        {
            fileName = null;
            ReportClientDocument = null;
        }

        public void Dispose()
        {
            Close();
        }

        private void CheckLoaded()
        {
            if (fileName == null)
                throw new CrystalReportsException("The report has not been loaded.");
        }
    }

    public class DataDefinition
    {
        internal DataDefinition(ParameterFields parameterFields)
        {
            ParameterFields = parameterFields;
        }

        public ParameterFields ParameterFields { get; }
    }

    public class SummaryInfo
    {
        public string ReportComments { get; set; }
    }

    /// <summary>The report's subreports (a stand-in report has none).</summary>
    public class Subreports
    {
        private readonly System.Collections.Generic.List<ReportDocument> items = new System.Collections.Generic.List<ReportDocument>();

        public int Count => items.Count;

        public ReportDocument this[int index] => items[index];
    }

    public class CrystalReportsException : Exception
    {
        public CrystalReportsException(string message) : base(message)
        {
        }
    }
}
