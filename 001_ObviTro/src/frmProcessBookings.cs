using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZalvoviaOIBusinessLogic.Classes;
using ZalvoviaOIBusinessLogic.Data_Layer;
using System.Threading;

namespace ObviTro
{
    /// <summary>
    /// Form which defines parameters used in processing the customer(s) and their reservations
    /// prior to auto allocation.
    /// </summary>
    public partial class frmProcessBookings : Form
    {
        #region Private Members

        // List for customers to auto allocate.
        private List<OICustomer> _custList = null;

        // Used to count the number of bookings processed.
        private int _bookingsProcessed = 0;

        // Used to indicate that the interface is busy during processing
        private bool _isBusy = false;

        // The error that stopped the last run, if any.
        private Exception _processError = null;

        #endregion

        #region Public Members

        /// <summary>
        /// Gets and sets the object representing the customer to auto allocate bookings for.
        /// </summary>
        public OICustomer Customer { get; set; }

        /// <summary>
        /// Gets and sets the starting date filter value.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets and sets the ending date filter value.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets a boolean value indicating whether processing was sucessfull.
        /// </summary>
        public bool Processed
        {
            // True once at least one booking has gone through the allocator in the last run.
            get { return _bookingsProcessed > 0; }
        }

        #endregion

        #region Constructors

        public frmProcessBookings()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        private void ResetForm()
        {
            // Reset Customer list
            _custList = null;

            // Reset Busy Flag
            _isBusy = false;

            // Reset Progress Information indicators.
            ResetProgressIndicators();

            // Reset Filter and button controls.
            ChangeControlStatus(true);
        }

        private void ResetProgressIndicators()
        {
            // Reset Customer and Booking Indicators.
            lblCustCode.Text = "Customer: None";
            prgCustomer.Value = 0;
            lblRes.Text = "Reservation: None";
            prgBooking.Value = 0;
        }

        private void ChangeControlStatus(bool enabled)
        {
            // Set the status of the filters.
            gbxDateFilter.Enabled = enabled;
            gbxCustFilter.Enabled = enabled;

            // Set the status of the buttons.
            btnSetupOrder.Enabled = enabled;
            btnProcess.Enabled = enabled;
            btnCancel.Enabled = enabled;
        }

        private void SetDateFilters()
        {
            // Transfer/Initialize the Date Boundary Values
            dtpFrom.Value = this.StartDate;
            dtpTo.Value = this.EndDate;

            // Set the minimum date for the end date element.
            dtpTo.MinDate = dtpFrom.Value;
        }

        private void SetCustFilter()
        {
            // Set the filter mode for the customers based on whether a customer has been selected.
            if (this.Customer != null)
                cboCustFilter.SelectedIndex = 1;
            else
                cboCustFilter.SelectedIndex = 0;
        }

        private void ShowHideCustFilters()
        {
            bool visible = (cboCustFilter.SelectedIndex == 1);

            lblCustFrom.Enabled = visible;
            txtCustFrom.Enabled = visible;

            // Leaving single-customer mode clears the code, so a stale code cannot be used later.
            if(!txtCustFrom.Enabled)
                txtCustFrom.Text = "";

            btnSelectCustFrom.Enabled = visible;
        }

        private void LoadCustomers()
        {
            CustomerDataProvider dataProvider = new CustomerDataProvider();

            switch (cboCustFilter.SelectedIndex)
            {
                case 0:
                    // All Customers
                    _custList = dataProvider.LoadAllCustomers();
                    break;
                case 1:
                    // Single Customer
                    string custCode = txtCustFrom.Text.Trim();
                    // Only a customer that was found is added, so ValidCustomers sees an empty list
                    // otherwise.
                    OICustomer cust = dataProvider.LoadCustomerByCode(custCode);

                    _custList = new List<OICustomer>();
                    if (cust != null)
                        _custList.Add(cust);

                    break;
            }
        }

        private bool ValidCustomers()
        {
            // Initialize with no error
            bool valid = true;
            string error = "";

            // Check to see if the customer count is 0
            if( _custList.Count == 0 )
            {
                switch(cboCustFilter.SelectedIndex)
                {
                    case 0:
                        error = "No customers found.";
                        break;
                    case 1:
                        error = "The customer '" + txtCustFrom.Text + "' could not be found.";
                        break;
                }

                // Show the error message and update valid.
                MessageBox.Show("Auto Allocation Processing cannot continue: " + error, "ObviTro",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                valid = false;
            }

            return valid;
        }

        private void ProcessAllocations()
        {
            // Reset progress indicator information
            _isBusy = true;
            ResetProgressIndicators();

            // Perform the allocation work in a Background Thread
            bgwAllocator.RunWorkerAsync();

            // Wait for the BackGroundWorker Thread to complete
            while (_isBusy)
                Application.DoEvents();

            // Pause before displaying the complete message.
            Thread.Sleep(500);

            // Present a completed message
            if (_processError != null)
            {
                MessageBox.Show("Auto Allocation Processing failed: " + _processError.Message, "ObviTro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (_bookingsProcessed > 0)
            {
                MessageBox.Show("Auto Allocation Process Completed Successfully.", "ObviTro",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("No reservations were found for the selected date range. Select a larger date range and try again.", "ObviTro",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Reset Form
            ResetForm();
        }

        private BookingDataProvider SetupBookingProvider()
        {
            // Initialize the filter boundaries.
            DateTime filterFrom = new DateTime(dtpFrom.Value.Year, dtpFrom.Value.Month, dtpFrom.Value.Day);
            DateTime filterTo = new DateTime(dtpTo.Value.Year, dtpTo.Value.Month, dtpTo.Value.Day);

            // Create the data provider object to fetch the bookings.
            BookingDataProvider dataProvider = new BookingDataProvider();

            // Set start/end dates
            dataProvider.StartDate = filterFrom;
            dataProvider.EndDate = filterTo;

            // Return booking provider object.
            return dataProvider;
        }

        private void UpdateCustProgressInfo(AutoAllocateProcessInfo procInfo)
        {
            decimal procFactor;

            // Set the procfactor
            procFactor = 0;

            // Default status message
            string custStatus = "None";

            // Step size and NewValues
            Int32 oldValue = 0;
            Int32 newValue = 0;

            if (procInfo.CustCount != 0)
            {
                custStatus = procInfo.CustCode;
                // CustIndex and CustCount are decimal, so the division keeps its fraction; with
                // integer types 1 / 4 would give 0 and the bar would stay empty until the end.
                // Example: 1 of 4 customers gives 0.25 * 100 = 25.
                procFactor = (procInfo.CustIndex / procInfo.CustCount) * 100;
            }

            lblCustCode.Text = "Customer: " + custStatus;
            newValue = Convert.ToInt32(Math.Round(procFactor, 0));
            oldValue = newValue - prgCustomer.Value;
            prgCustomer.Value = (newValue);

            // Bug Bypass:  Stupid Windows Progress Bar when updating causes behind steps which
            // need two pushes before movement. 
            // This workaround fixes the problem
            if (oldValue > 2 && newValue != 0)
            {
                prgCustomer.Value--;
                prgCustomer.Value = newValue;
            }
        }

        private void UpdateBookingProgressInfo(AutoAllocateProcessInfo procInfo)
        {
            decimal procFactor;

            // Set the procfactor
            procFactor = 0;

            // Default status message
            string bookingStatus = "None";

            // Step size and NewValues
            Int32 oldValue = 0;
            Int32 newValue = 0;

            if (procInfo.BookingCount != 0)
            {
                // BookingIndex and BookingCount are decimal, so 3 of 8 bookings gives 0.375 * 100
                // = 37.5, and Math.Round then shows 38 on the bar.
                procFactor = (procInfo.BookingIndex / procInfo.BookingCount) * 100;
                bookingStatus = procInfo.BookingNumber.ToString();
            }

            lblRes.Text = "Reservation: " + bookingStatus;
            newValue = Convert.ToInt32(Math.Round(procFactor, 0));
            oldValue = newValue - prgBooking.Value;
            prgBooking.Value = (newValue);

            // Bug Bypass:  Stupid Windows Progress Bar when updating causes behind steps which
            // need two pushes before movement. 
            if (oldValue > 2 && newValue != 0)
            {
                prgBooking.Value--;
                prgBooking.Value = newValue;
            }
        }

        #endregion

        #region Event Handlers

        private void frmProcessBookings_Load(object sender, EventArgs e)
        {
            // Set data/cust props based incoming.
            SetDateFilters();
            SetCustFilter();

            // Fills in the code only for a customer passed in by the caller, who then sees
            // single-customer mode already selected.
            if (Customer != null && cboCustFilter.SelectedIndex == 1)
                txtCustFrom.Text = Customer.Code;
        }

        private void btnSetupOrder_Click(object sender, EventArgs e)
        {
            frmAllocationOrder frm = new frmAllocationOrder();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cboCustFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowHideCustFilters();
        }

        private void btnSelectCustFrom_Click(object sender, EventArgs e)
        {
            frmCustomers frm = new frmCustomers();
            frm.ShowDialog();

            OICustomer selCust = frm.SelectedCustomer;
            frm.Dispose();

            if( selCust != null )
                txtCustFrom.Text = selCust.Code;

            // Set focus to control to spawn validate event
            lblCustFrom.Select();
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            // Ensure that a valid customer code has been entered.
            if (cboCustFilter.SelectedIndex == 1 && txtCustFrom.Text == "")
            {
                MessageBox.Show("No customer code specified. " +
                    "Please select a customer and try again.", "ObviTro",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                ChangeControlStatus(false);
                prgCustomer.Select();

                // Load the customers to process allocations for.
                LoadCustomers();

                // If we have valid customers to process allocations for, then carry on.
                if (ValidCustomers())
                {
                    // Reset Bookings Processed Indicator
                    _bookingsProcessed = 0;
                    ProcessAllocations();
                }
                else
                    ChangeControlStatus(true);
            }
        }

        // BackGroundWorker Event.
        private void bgwAllocator_DoWork(object sender, DoWorkEventArgs e)
        {
            // Setup Booking Provider
            BookingDataProvider dataProvider = SetupBookingProvider();

            // Declare Generic bookings list and AutoProcessInfo Class.
            List<Booking> bookings = null;
            AutoAllocateProcessInfo allocProcInfo = null;

            // Create Allocation and AutoAllocator Objects.
            AllocationDataProvider allocDataProvider = new AllocationDataProvider();
            AutoAllocator autoAllocator = new AutoAllocator();

            int custBookingIndex = 0;
            int custIndex = 0;

            // Iterate through the customers loading allocations for their bookings.
            foreach (OICustomer cust in _custList)
            {
                // Get the bookings; don't include the package components in the list of bookings returned
                bookings = dataProvider.GetAllBookingsForCustomer(cust.Code, true);

                custBookingIndex = 0;

                // Update Progress Indicator
                allocProcInfo = new AutoAllocateProcessInfo();
                allocProcInfo.CustCode = cust.Code;
                allocProcInfo.CustCount = this._custList.Count;

                // A customer with a null or empty list skips the inner loop. The customer still
                // counts toward custIndex, so the customer bar always reaches 100%.
                if (bookings != null)
                {
                    if (bookings.Count > 0)
                    {
                        allocProcInfo.BookingCount = bookings.Count;
                        // This is set before the bookings are processed, so while a customer's
                        // bookings run, the customer bar shows the customers already finished.
                        allocProcInfo.CustIndex = custIndex;

                        // Processing Bookings.
                        foreach (Booking booking in bookings)
                        {
                            // Load the additional costs tied to the booking.
                            booking.LoadAddCosts();

                            // Load the receipts tied to the booking.
                            booking.LoadReceipts();

                            // Clear existing allocations if specified to do so.
                            if (chkClearAlloc.Checked == true)
                                allocDataProvider.DeleteAllAllocations(booking);

                            // Load Allocations
                            booking.LoadAllocations();

                            // Apply Allocations to the key, remaining booking items.
                            autoAllocator.AutoAllocateBooking(booking, 0);

                            // Update Bookings Processed Counter
                            _bookingsProcessed++;

                            // Update Reporting Index
                            custBookingIndex++;

                            // Set the progress indicator information
                            allocProcInfo.BookingNumber = booking.BookingNumber;
                            allocProcInfo.BookingIndex = custBookingIndex;

                            // Update progress indicators 
                            bgwAllocator.ReportProgress(0, allocProcInfo.Copy());
                        }
                    }
                }

                // Increment Customer Index
                custIndex++;

                // Set the Index Value
                allocProcInfo.CustIndex = custIndex;

                // Update CustInfo only once bookings have been processed.
                bgwAllocator.ReportProgress(0, allocProcInfo.Copy());
            }
        }

        // BackGroundWorker Event.
        private void bgwAllocator_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            AutoAllocateProcessInfo procInfo = (AutoAllocateProcessInfo)e.UserState;
            UpdateCustProgressInfo(procInfo);
            UpdateBookingProgressInfo(procInfo);
        }

        // BackGroundWorker Event.
        private void bgwAllocator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Keep the error, if any, then reset Busy flag.
            _processError = e.Error;
            _isBusy = false;
        }

        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            // Update Minimum Date Option
            dtpTo.MinDate = dtpFrom.Value;
        }

        #endregion
    }

    /// <summary>
    /// Progress snapshot passed from the worker to the UI through ReportProgress. The index and
    /// count fields are decimal so that percentage division keeps its fraction.
    /// </summary>
    public class AutoAllocateProcessInfo
    {
        public string CustCode { get; set; }
        public decimal CustIndex { get; set; }
        public decimal CustCount { get; set; }
        public int BookingNumber { get; set; }
        public decimal BookingIndex { get; set; }
        public decimal BookingCount { get; set; }

        /// <summary>
        /// A snapshot for ReportProgress: the UI reads it later, while the worker goes on changing
        /// the original.
        /// </summary>
        public AutoAllocateProcessInfo Copy()
        {
            return (AutoAllocateProcessInfo)MemberwiseClone();
        }
    }
}
