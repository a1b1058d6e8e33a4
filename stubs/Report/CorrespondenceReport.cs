// Stand-in for the suite's Report module: the definition of a correspondence report
// (table CORE_REPORT.CORRREPORT): its type, output type and XSLT file.
using System;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core
{
    /// <summary>A correspondence report's definition, loaded by ReportId.</summary>
    public interface ICorrespondenceReport : IComponent
    {
        int ReportId { get; set; }
        bool IsCorrespondenceReportLoaded { get; }
        Report.CorrespondenceReportType ReportType { get; }
        string ReportOutputType { get; }
        string KeywordReportXSLTFile { get; }
    }
}

namespace Welririx.Core.Report
{
    /// <summary>KEYWORD reports are XSLT over the correspondence XML; the others are rendered by their servers.</summary>
    public enum CorrespondenceReportType
    {
        KEYWORD,
        CrystalReport,
        SSRS
    }

    [Serializable]
    public class CorrespondenceReport : StubComponent<CorrespondenceReport.ReportData>, ICorrespondenceReport
    {
        private static readonly SchemaTable m_oTable = StubSchema.Table("Core_Report", "CORRREPORT", "Core.Report", "CorrespondenceReport", "CORRREPORTKEY",
            "NAME:V", "REPORTTYPE:V", "OUTPUTTYPE:V", "XSLTFILE:V");

        public CorrespondenceReport() : base(m_oTable) { }

        public int ReportId { get { return Key; } set { Key = value; } }

        public bool IsCorrespondenceReportLoaded { get { return IsLoaded; } }

        public CorrespondenceReportType ReportType
        {
            get { return (CorrespondenceReportType)Enum.Parse(typeof(CorrespondenceReportType), LoadedData.REPORTTYPE, true); }
        }

        /// <summary>The output's type: a mime type or a name that EMail.GetMimeType knows.</summary>
        public string ReportOutputType { get { return LoadedData.OUTPUTTYPE; } }

        public string KeywordReportXSLTFile { get { return LoadedData.XSLTFILE; } }

        [Serializable]
        public class ReportData : StubData<ReportData>
        {
            public int CORRREPORTKEY;
            public string NAME = "";
            public string REPORTTYPE = "KEYWORD";
            public string OUTPUTTYPE = "";
            public string XSLTFILE = "";
        }
    }
}
