// Stand-in for Microsoft.Reporting.WinForms (ReportViewer): LocalReport, ReportDataSource and
// ReportParameter, as P_Report calls them. Keeps the data sources and the parameters (merged by name).
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// The library's LocalReport throws when a parameter is not declared in the report definition;
    /// this stub accepts and stores any name.
    /// </summary>
    public class LocalReport
    {
        internal readonly List<ReportParameter> parameters = new List<ReportParameter>();
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public string ReportEmbeddedResource { get; set; }
        public bool EnableExternalImages { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> list)
        {
            foreach (ReportParameter p in list)
            {
                int i = parameters.FindIndex(x => x.Name == p.Name);
                if (i < 0) parameters.Add(p); else parameters[i] = p;
            }
        }

        internal string GetValue(string name)
        {
            ReportParameter p = parameters.Find(x => x.Name == name);
            return p == null ? null : p.Value;
        }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; }
        public string Value { get; }
    }
}
