// Stand-in for NHIS.Models (the National Homelessness Information System's model library): its assembly version. DataExportService refuses to export unless the NHIS.Models assembly it runs with is version 4.58 (the real library is not served).
using System.Reflection;

[assembly: AssemblyVersion("4.58.0.0")]
[assembly: AssemblyFileVersion("4.58.0.0")]
