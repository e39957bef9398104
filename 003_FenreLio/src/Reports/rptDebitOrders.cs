using CrystalDecisions.CrystalReports.Engine;

namespace FenreLio.Reports
{
    /// <summary>
    /// Pre-export report: the debit orders about to be exported (table MainData).
    /// </summary>
    public class rptDebitOrders : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptDebitOrders.rpt"; }
        }
    }
}
