using CrystalDecisions.CrystalReports.Engine;

namespace FenreLio.Reports
{
    /// <summary>
    /// Error report: the invalid debit orders and why (table ErrorData), with the parameters
    /// InvalidDO and ValidDO.
    /// </summary>
    public class rptDataErrors : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptDataErrors.rpt"; }
        }
    }
}
