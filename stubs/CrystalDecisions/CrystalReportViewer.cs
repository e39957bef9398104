// Stand-in for the Crystal Reports viewer (CrystalDecisions.Windows.Forms): it plainly shows the
// report's name and parameter values above a grid of the report's data rows.
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None,
        GroupTree,
        ParameterPanel
    }

    /// <summary>
    /// Shows a <see cref="ReportClass"/>. The other viewer options are kept but change nothing.
    /// </summary>
    public class CrystalReportViewer : UserControl
    {
        private Label _lblReport = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
        private DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false
        };
        private object _reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(_grid);
            Controls.Add(_lblReport);
        }

        public int ActiveViewIndex { get; set; }
        public bool EnableDrillDown { get; set; }
        public bool EnableRefresh { get; set; }
        public bool EnableToolTips { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowTextSearchButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }

        /// <summary>
        /// Gets or sets the report shown: its name, its parameters and the first table of its
        /// data that has rows.
        /// </summary>
        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                ReportClass report = (ReportClass)value;
                _lblReport.Text = report.ResourceName + string.Concat(report.ParameterValues.Select(p => "    " + p.Key + ": " + p.Value));
                _grid.DataSource = report.DataSource.Tables.Cast<DataTable>().FirstOrDefault(t => t.Rows.Count > 0);
                _grid.DefaultCellStyle.Format = "0.00";
                _grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
        }
    }
}
