using FenreLio.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FenreLio
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
            ZalvoviaApp.FetchApplicationValues();
            // If the connection test fails, Close is called from inside the constructor, before
            // SetupForm runs.
            TestDBConnection();
            SetupForm();
        }

        private void mnuFClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lives only for one export and is replaced on each save; WriteExport* methods write
        /// through it, so it must be created before any of them run.
        /// </summary>
        FileWriter _exportFileWriter;
        /// <summary>
        /// Running sum of the amounts of valid orders written in this export. The footer reads it,
        /// and it is reset to zero after each export.
        /// </summary>
        decimal _batchTotal;
        /// <summary>
        /// Loaded by StartupExport and cleared at the end of each export, so every export reads the
        /// current settings again.
        /// </summary>
        SagePaySettings _spSettings;

        #region "Event Handlers"

        private void mnuSPaySettings_Click(object sender, EventArgs e)
        {
            frmSetup frmSetup = new frmSetup();
            frmSetup.ShowDialog();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            bool proceed = false;

            this.Cursor = Cursors.WaitCursor;

            //Startup, Validate, and Load settings
            if (!StartupExport())
            {
                this.Cursor = Cursors.Default;
                return;
            }

            // Builds an empty list when no rows match, and a message has already been shown in
            // that case.
            List<DebitOrder> debitOrders = GetDebitOrders();
            if (debitOrders.Count > 0)
            {
                GeneratePreExportReport(debitOrders);
                // proceed stays false when there are no debit orders, so no file is written for an
                // empty month or day.
                proceed = GenerateErrorReport(debitOrders);
            }

            if (proceed)
            {
                string fileName = txtBatchUID.Text.Trim() + ".txt";
                string saveLocation = GetSaveLocation(fileName);
                int exportCount = 0;

                // Empty when the save dialog is cancelled, and then nothing is written.
                if (saveLocation.Length > 0)
                {
                    _exportFileWriter = new FileWriter(System.IO.Path.GetDirectoryName(saveLocation), System.IO.Path.GetFileName(saveLocation));

                    //Create new text file
                    _exportFileWriter.CreateFile();

                    // Order matters: credentials line, then batch line, then one line per valid
                    // order, then the footer. The footer total depends on every data line having
                    // been written first.
                    WriteExportHeader();
                    WriteExportSubHeader();
                    foreach (DebitOrder debitOrder in debitOrders)
                    {
                        // Only valid orders are written, so only their amounts reach the batch
                        // total.
                        if (debitOrder.Valid)
                        {
                            WriteExportDataLine(debitOrder);
                            exportCount++;
                        }
                    }
                    WriteExportFooter();
                    _exportFileWriter.CloseFile();

                    MessageBox.Show("Export Successful", "FenreLio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // A fresh identifier is set after a successful save so the next batch does not
                    // reuse this one.
                    txtBatchUID.Text = GetUniqueBatchID();
                }
            }

            //Only reset vars relevant to this export before the next export, since settings and client info might not change
            tsProgress.Value = 0;
            // Reset here so the next export starts with a zero total and reloads settings.
            _batchTotal = 0;
            _spSettings = null;
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region "Form Functions"

        /// <summary>
        /// Validates fields and loads all settings required for the export
        /// </summary>
        /// <returns></returns>
        private bool StartupExport()
        {
            bool proceed = true;

            // Whitespace-only counts as empty, matching the Trim used for the file name and the
            // batch line.
            if (txtBatchUID.Text.Trim() == "")
            {
                MessageBox.Show("Please enter a unique batch identifier or generate one before proceeding with the export.", "FenreLio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                proceed = false;
            }

            if (proceed)
            {
                //Load Sage Pay settings for this dataset
                _spSettings = new SagePaySettings();
                _spSettings.LoadSettings();

                if (!_spSettings.ValidateSettings())
                {
                    MessageBox.Show("Your Sage Pay Settings are invalid. Please enter a valid username, password and pin for this dataset under Setup -> Sage Pay Settings before proceeding with the export.", "FenreLio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Cleared so a failed validation leaves no partly valid settings behind.
                    _spSettings = null;
                    proceed = false;
                }
            }

            return proceed;
        }

        /// <summary>
        /// Adds quotes around the value and a comma at the end for use in the CSV data
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string Format(string value)
        {
            value = SurroundQuotes(value);
            value = value + ",";

            return value;
        }

        /// <summary>
        /// Loads all reservation debit orders into DebitOrder objects and updates the progress bar
        /// </summary>
        /// <returns></returns>
        private List<DebitOrder> GetDebitOrders()
        {
            DateTime actionDay = dtpActionDay.Value;
            List<DebitOrder> debitOrders = new List<DebitOrder>();
            ClientSettings clientSettings = new ClientSettings();

            int exportMonth = dtpExportMonth.Value.Month;
            int exportYear = dtpExportMonth.Value.Year;

            //Load Client settings for this dataset
            clientSettings.LoadClientSettings();

            //Fetch data and put it into a datatable for export or reporting
            DataProvider provider = new DataProvider();
            DataTable zalvoviaData = provider.GetMainData(exportMonth, exportYear);

            DataView zalvoviaView = new DataView(zalvoviaData);
            if (chkExportDay.Checked)
            {
                // DataView filter expression on the DebitOrderActionDay column, using the
                // whole-number value of the day spinner.
                zalvoviaView.RowFilter = "DebitOrderActionDay = " + updExportDay.Value.ToString();
            }

            //Populate DebitOrder objects
            if (zalvoviaView.Count == 0)
            {
                MessageBox.Show("No Invoiced Reservations found for the selected parameters. ", "FenreLio", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //set the progress bar to max between the header and footer
                tsProgress.Maximum = zalvoviaData.Rows.Count + 3;
                tsProgress.Minimum = 0;
                tsProgress.Value = 0;

                DebitOrder debitOrder;
                foreach (DataRowView row in zalvoviaView)
                {
                    debitOrder = new DebitOrder(row, clientSettings);
                    debitOrders.Add(debitOrder);

                    //update the status indicator
                    tsProgress.Value += 1;
                }
            }

            return debitOrders;
        }

        /// <summary>
        /// Prompts the user for a location to save the generated file
        /// </summary>
        /// <returns></returns>
        private string GetSaveLocation(string fileName)
        {
            // The save path chooses the directory and file name separately, so the user may rename
            // the file away from the batch identifier.
            SaveFileDialog sd = new SaveFileDialog();
            string finalPath = "";
            DialogResult result;

            //Use text files
            sd.Filter = ".txt |*.txt";
            sd.FilterIndex = 1;

            //FileName for CSV file should be the batch ID
            sd.FileName = fileName;

            sd.Title = "Sage Pay Export Location";

            result = sd.ShowDialog();

            //Store results
            if (result == DialogResult.OK)
            {
                finalPath = sd.FileName;
            }

            return finalPath;
        }

        /// <summary>
        /// Produces the Unique Identifier based on the current date/time
        /// </summary>
        /// <returns></returns>
        private string GetUniqueBatchID()
        {
            // Parts are the two-digit year, then month, day, hour, minute and second, two digits
            // each, from one clock reading. For example, 2031-04-09 8:05:07 gives
            // "Batch_310409080507".
            DateTime now = DateTime.Now;
            string uid = "Batch_" + now.Year.ToString().Substring(2);
            uid += now.Month.ToString("00");
            uid += now.Day.ToString("00") + now.Hour.ToString("00");
            uid += now.Minute.ToString("00") + now.Second.ToString("00");

            return uid;
        }

        /// <summary>
        /// Setup the initial form values
        /// </summary>
        private void SetupForm()
        {
            //Set the day to today
            this.dtpActionDay.Value = DateTime.Now;
            this.dtpExportMonth.Value = DateTime.Now;
            this.updExportDay.Value = DateTime.Now.Day;
        }

        /// <summary>
        /// Adds quotes round a field
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string SurroundQuotes(string value)
        {
            value = "\"" + value + "\"";

            return value;
        }

        /// <summary>
        /// Tests the connection the Zalvovia database
        /// </summary>
        private void TestDBConnection()
        {
            DatabaseContext databaseContext = new DatabaseContext();

            if (!databaseContext.TestConnection())
            {
                MessageBox.Show("Error connecting to database: " + databaseContext.LastError + ". Please select a valid database from your Zalvovia application and try again.", "FenreLio", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Closing here happens while the form is still being constructed.
                this.Close();
            }
        }

        #endregion

        #region "Report Generation"

        /// <summary>
        /// Generates a report detailing what is about to be exported as a debit order
        /// </summary>
        /// <param name="debitOrders"></param>
        private void GeneratePreExportReport(List<DebitOrder> debitOrders)
        {
            if (chkGenReport.Checked)
            {
                //Create datasource and tables
                Reports.dsReportData reportData = new Reports.dsReportData();
                DataTable table = reportData.Tables["MainData"];
                DataRow row;

                //Populate dataset with data
                foreach (DebitOrder debitOrder in debitOrders)
                {
                    row = table.NewRow();
                    row["Id"] = debitOrder.Booking.Number.ToString();
                    row["AccRef"] = debitOrder.AccRef;
                    row["ItemCode"] = debitOrder.Booking.ItemCode;
                    row["Amount"] = debitOrder.Amount;
                    row["InvoiceNum"] = debitOrder.Booking.InvoiceNum;
                    row["DOActionDay"] = debitOrder.CustBank.ActionDay.ToString();
                    if (debitOrder.Valid)
                    {
                        row["Valid"] = "Yes";
                    }
                    else
                    {
                        row["Valid"] = "No";
                    }

                    table.Rows.Add(row);
                }

                frmReportViewer frmReportViewer = new frmReportViewer();
                frmReportViewer.ReportData = reportData;
                frmReportViewer.ReportType = Enums.ReportType.PreExportReport;
                frmReportViewer.ShowDialog();
                frmReportViewer = null;
            }
        }

        /// <summary>
        /// Generates a report detailing what records are invalid and why based on their validation issues
        /// </summary>
        /// <param name="debitOrders"></param>
        private bool GenerateErrorReport(List<DebitOrder> debitOrders)
        {
            bool proceed = true;

            // Counts are taken before any filtering, so the dialog and the report both see the
            // full split.
            int invalidDOs = debitOrders.FindAll(x => x.Valid == false).Count;
            int validDOs = debitOrders.Count - invalidDOs;

            if (invalidDOs > 0)
            {
                DialogResult userResult;

                if (this.chkGenReport.Checked)
                {
                    //Create datasource and tables
                    Reports.dsReportData reportData = new Reports.dsReportData();
                    DataTable errorTable = reportData.Tables["ErrorData"];

                    //Use only error debit orders
                    debitOrders = debitOrders.Where(x => x.Valid == false).ToList();

                    //Populate report data
                    DataRow errorRow;
                    foreach (DebitOrder invalidOrder in debitOrders)
                    {
                        errorRow = errorTable.NewRow();
                        errorRow = invalidOrder.PopulateErrorRow(errorRow);
                        errorTable.Rows.Add(errorRow);
                    }

                    //Show Error Report
                    frmReportViewer frmReportViewer = new frmReportViewer();
                    frmReportViewer.ReportData = reportData;
                    frmReportViewer.ReportType = Enums.ReportType.ErrorReport;
                    frmReportViewer.ValidCount = validDOs;
                    frmReportViewer.InvalidCount = invalidDOs;
                    frmReportViewer.ShowDialog();
                    frmReportViewer = null;
                }

                // With no valid orders the OK-only box can never return Yes, so proceed always
                // becomes false.
                if (validDOs > 0)
                {
                    //Request if valid Debit Orders should proceed
                    userResult = MessageBox.Show(invalidDOs.ToString() + " Invalid Debit Orders found. Would you like to export " + validDOs.ToString() + " valid debit orders?", "FenreLio", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
                else
                {
                    //inform user there are no valid debit orders
                    userResult = MessageBox.Show("No valid debit orders to export.", "FenreLio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Anything other than Yes, including closing the box, cancels the export.
                if (userResult != DialogResult.Yes)
                {
                    proceed = false;
                }
            }

            return proceed;
        }
        #endregion

        #region "File Printing"
        /// <summary>
        /// Writes the export header row and account row
        /// </summary>
        private void WriteExportHeader()
        {
            string output;

            //start writing
            output = Format(_spSettings.Username);
            output += Format(_spSettings.Password);
            output += Format(_spSettings.Pin);
            output += Format(_spSettings.InstructionToString());
            output += Format(((int)_spSettings.AutoForwardOption).ToString());
            // JumpErrors is written as 0 or 1. It is the last field, so it gets quotes but no
            // trailing comma.
            output += SurroundQuotes(Convert.ToInt16(_spSettings.JumpErrors).ToString());

            _exportFileWriter.WriteLine(output);

            //Update progress
            tsProgress.Value += 1;
        }

        /// <summary>
        /// Writes the export sub header
        /// </summary>
        private void WriteExportSubHeader()
        {
            string output;
            string batchUID = txtBatchUID.Text.Trim();
            // The invariant culture keeps "/" as the separator on every machine.
            string actionDay = dtpActionDay.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

            // The second field is last, so it gets quotes but no trailing comma.
            output = Format(batchUID) + SurroundQuotes(actionDay);

            _exportFileWriter.WriteLine(output);

            //Update progress
            tsProgress.Value += 1;
        }

        /// <summary>
        /// Generates the output data for the debit order and adds the amount to the batch total
        /// </summary>
        /// <param name="debitOrder"></param>
        private void WriteExportDataLine(DebitOrder debitOrder)
        {
            string output = debitOrder.GenerateLine();
            _exportFileWriter.WriteLine(output);

            //Update the running total
            _batchTotal += debitOrder.Amount;
        }

        /// <summary>
        /// Writes the export footer
        /// </summary>
        private void WriteExportFooter()
        {
            string output;

            //Batch Total value needs to be a full whole number with no decimals
            output = Format(@"##END##");
            // The total is sent in hundredths with no decimal point. For example, 1234.56 becomes
            // 123456. The "0" format rounds any remaining fraction, so 10.005 becomes 1001 (the
            // midpoint rounds away from zero).
            output += SurroundQuotes((_batchTotal * 100).ToString("0"));

            _exportFileWriter.WriteLine(output);

            //Update progress
            tsProgress.Value += 1;
        }
        #endregion

        private void btnGenID_Click(object sender, EventArgs e)
        {
            this.txtBatchUID.Text = GetUniqueBatchID();
        }

        private void chkExportDay_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkExportDay.Checked)
            {
                this.updExportDay.Enabled = true;
            }
            else
            {
                this.updExportDay.Enabled = false;
            }
        }

        private void mnuSCust_Click(object sender, EventArgs e)
        {
            frmCustSettings frmCustSettings = new frmCustSettings();
            frmCustSettings.ShowDialog();
        }
    }
}
