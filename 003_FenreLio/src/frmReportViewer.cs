using System;
using System.Data;
using System.Windows.Forms;

using static FenreLio.Classes.Enums;
using FenreLio.Reports;

namespace FenreLio
{
    /// <summary>
    /// A form that displays a Crystal Report in a viewer.
    /// </summary>
    public partial class frmReportViewer : Form
    {
        #region Instance variables
        private DataSet _reportData;
        private ReportType _reportType;
        private int _validCount;
        private int _invalidCount;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Initializes  a new instance of the <see cref="frmReportViewer"/> class.
        /// </summary>
        public frmReportViewer()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Reads the report type, data and counts only once, when the form loads. Callers must set
        /// these properties before showing the form. A report type other than the two cases below
        /// leaves the viewer empty.
        /// </summary>
        private void frmReportViewer_Load(object sender, EventArgs e)
        {
            switch (_reportType)
            {
                // Pre-Export DO's report
                #region Case: ReportType.PreExportReport
                case ReportType.PreExportReport:
                    rptDebitOrders report = new rptDebitOrders();
                    // The tables in the data set must match the tables the report was designed
                    // against.
                    report.SetDataSource(_reportData);
                    crViewer1.ReportSource = report;    // Display the report

                    break;
                #endregion

                // Client DO's error report
                #region Case: ReportType.ErrorReport
                case ReportType.ErrorReport:
                    rptDataErrors errorReport = new rptDataErrors();
                    errorReport.SetDataSource(_reportData);
                    // The counts are passed as text. The parameter names InvalidDO and ValidDO
                    // must match those defined in the report.
                    errorReport.SetParameterValue("InvalidDO", this._invalidCount.ToString());
                    errorReport.SetParameterValue("ValidDO", this._validCount.ToString());
                    crViewer1.ReportSource = errorReport;    // Display the report

                    break;
                #endregion
            }
        }

        #region Properties

        /// <summary>
        /// Gets or sets the report data.
        /// </summary>
        /// <value>The report data.</value>
        public DataSet ReportData
        {
            get { return _reportData; }
            set { _reportData = value; }
        }

        /// <summary>
        /// Gets or sets the type of the report.
        /// </summary>
        /// <value>The type of the report.</value>
        public ReportType ReportType
        {
            get { return _reportType; }
            set { _reportType = value; }

        }

        /// <summary>
        /// Gets or sets the valid count.
        /// </summary>
        /// <value>The valid count.</value>
        public int ValidCount
        {
            get { return _validCount; }
            set { _validCount = value; }
        }

        /// <summary>
        /// Gets or sets the invalid count.
        /// </summary>
        /// <value>The invalid count.</value>
        public int InvalidCount
        {
            get { return _invalidCount; }
            set { _invalidCount = value; }
        }
        #endregion
    }
}
