using System.Data;

namespace FenreLio.Reports
{
    /// <summary>
    /// The data set the reports are designed against: MainData for the pre-export report and
    /// ErrorData for the error report.
    /// </summary>
    public class dsReportData : DataSet
    {
        public dsReportData()
        {
            DataSetName = "dsReportData";

            DataTable mainData = Tables.Add("MainData");
            foreach (string column in new[] { "Id", "AccRef", "ItemCode", "InvoiceNum", "DOActionDay", "Valid" })
            {
                mainData.Columns.Add(column);
            }
            mainData.Columns.Add("Amount", typeof(decimal)).SetOrdinal(3);

            DataTable errorData = Tables.Add("ErrorData");
            foreach (string column in new[] { "Id", "AccRef", "ClientDescription", "Errors" })
            {
                errorData.Columns.Add(column);
            }
            errorData.Columns.Add("Amount", typeof(decimal)).SetOrdinal(3);
        }
    }
}
