/*
 * Lets a user pick a customer, load that customer's bookings for a date range, open one booking,
 * and move receipt money onto its line items by dragging receipts from the receipt tree onto the
 * reservation tree, then save the result. Loading fills _custBookings, and FilterBookingList and
 * SortBookingList turn it into list rows. Opening a row clones the booking into _currentBooking
 * and snapshots its receipts into _originalReceipts. Each drop or delete updates both
 * _currentBooking and the two tree models (_resModel, _recModel), then CheckSaveRequired compares
 * the live receipts with the snapshot to enable Save. Saving, auto allocation and advanced auto
 * allocation all finish by calling RenderReservation, which reloads the booking and takes a fresh
 * snapshot.
 */
using Aga.Controls.Tree;
using ZalvoviaOIBusinessLogic.Classes;
using ZalvoviaOIBusinessLogic.Data_Layer;
using ObviTro.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace ObviTro
{
    public partial class frmMain : Form
    {
        #region Member Variables
        /// <summary>
        /// Customer returned by frmCustomers; while null, Load Reservations stays disabled.
        /// ResetForm does not clear it.
        /// </summary>
        OICustomer _cust;
        /// <summary>
        /// Bookings returned by the provider for the current customer and date range;
        /// FetchReservation finds the opened booking here by number.
        /// </summary>
        List<Booking> _custBookings;
        /// <summary>
        /// Object returned by Clone of the chosen list entry, with LoadBookingInfo run on it; every
        /// add, delete, auto allocation and save goes through this object.
        /// </summary>
        Booking _currentBooking;
        /// <summary>
        /// Serialized copy of the opened booking's receipts, taken right after loading;
        /// CheckAllocationsForChanges uses it as the baseline.
        /// </summary>
        List<ReceiptTransaction> _originalReceipts;
        public ReservationModel _resModel;
        ReceiptModel _recModel;
        /// <summary>
        /// True while ResetForm sets the combo indexes, so the SelectedIndexChanged handlers skip a
        /// redisplay during the reset.
        /// </summary>
        bool _isLoading;
        /// <summary>
        /// Set when a drag starts (tvwRecAllocations_ItemDrag) and read at the drop to decide
        /// whether to ask for an amount.
        /// </summary>
        bool _useCustomAmt;
        /// <summary>
        /// Flipped by F7 in ProcessCmdKey; while true, every drag asks for a custom amount whether
        /// or not Shift is held.
        /// </summary>
        bool _useCustomAmtForced;
        #endregion

        #region Instance Methods
        public frmMain()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Subs
        /// <summary>
        /// Drops any opened booking and the loaded booking list, and gives both trees new empty
        /// models. The selected customer and the date range are left as they are.
        /// </summary>
        private void ResetForm()
        {
            _custBookings = null;
            _currentBooking = null;
            _originalReceipts = null;

            btnAutoAllocate.Enabled = false;

            lvwReservations.Items.Clear();

            // Replacing the model objects discards every node of the previous booking; both models
            // draw their parent icons from imgParentType.
            _resModel = new ReservationModel(imgParentType);
            tvwResAllocations.Model = _resModel;

            _recModel = new ReceiptModel(imgParentType, imgReceiptChild);
            tvwRecAllocations.Model = _recModel;

            // Setting SelectedIndex raises SelectedIndexChanged, which would call
            // DisplayBookingList, so the guard must be raised before these assignments and lowered
            // after them.
            _isLoading = true;
            // Index 1 is the "Booking" sort order; the next line selects index 0, "All", on the
            // status filter.
            cboSortOrder.SelectedIndex = 1;
            cboStatusFilter.SelectedIndex = 0;
            // The change-status panel stays hidden until RenderReservation shows it for an opened
            // booking.
            pnlSaveRequired.Visible = false;
                       
            ResetBookingDetail();
            ResetReceiptDetail();
           
            _isLoading = false;
        }
        private void ResetBookingDetail()
        {
            picResStatus.Image = imgResStatus.Images[0];
            lblResDetails.Text = "No Reservation Selected.";
        }
        private void ResetReceiptDetail()
        {
            picReceipt.Image = imgReceipts.Images[0];
            lblRecDetails.Text = "No Receipt Selected.";
        }
        /// <summary>
        /// Sets the range to the current calendar month: From is day 1, and To is one month later
        /// minus one day. For a day in a 30-day month this gives day 1 to day 30.
        /// </summary>
        private void ResetDateRange()
        {
            DateTime now = DateTime.Now;
            dtpFrom.Value = new DateTime(now.Year, now.Month, 1);
            dtpTo.Value = dtpFrom.Value.AddMonths(1).AddDays(-1);
            // Keeps the To picker from going before From; dtpFrom_ValueChanged keeps this in step
            // whenever From changes later.
            dtpTo.MinDate = dtpFrom.Value;
        }
        /// <summary>
        /// Splits the reservation tree's columns by percentage of the splitter distance, and only
        /// when the form is at least the size given by the designer's MinimumSize.
        /// </summary>
        private void AdjustReservationTreeView()
        {

            if (this.Width >= 1035 && this.Height >= 606)
            {
                int splitterLocation = spltRentAllocations.SplitterDistance;

                // Integer arithmetic truncates the percentage. With SplitterDistance 445,
                // 445*28/100 gives 124, not 124.6.
                tvwResAllocations.Columns[0].Width = (splitterLocation * 28) / 100;
                tvwResAllocations.Columns[1].Width = (splitterLocation * 20) / 100;
                tvwResAllocations.Columns[2].Width = (splitterLocation * 17) / 100;
                // Columns 3 and 4 copy column 2, so the three amount columns are equal: 28 + 20 +
                // 3 × 17 = 99 percent of the splitter distance.
                tvwResAllocations.Columns[3].Width = tvwResAllocations.Columns[2].Width;
                tvwResAllocations.Columns[4].Width = tvwResAllocations.Columns[3].Width;

            }

        }
        private void AdjustReceiptsTreeView()
        {
            if (this.Width >= 1035 && this.Height >= 606)
            {
                // The receipt tree is sized from its own width, not from the splitter: 48 + 26 +
                // 26 = 100 percent. At width 299 the columns come to 143, 77 and 77.
                int receiptTreeWidth = this.tvwRecAllocations.Width;

                tvwRecAllocations.Columns[0].Width = (receiptTreeWidth * 48) / 100;
                tvwRecAllocations.Columns[1].Width = (receiptTreeWidth * 26) / 100;
                tvwRecAllocations.Columns[2].Width = tvwRecAllocations.Columns[1].Width;

            }
        }
        /// <summary>
        /// Shows the F7 state: toggle image 1 with black text when forced, image 0 with gray text
        /// otherwise.
        /// </summary>
        private void SetCustomAmtToggleStatus()
        {
            if (_useCustomAmtForced)
            {
                imgCustomAmtToggle.Image = imgToggles.Images[1];
                lblCustomAmtToggle.Text = "Force Custom Amount Toggle: On (F7)";
                lblCustomAmtToggle.ForeColor = Color.Black;
            }
            else
            {
                imgCustomAmtToggle.Image = imgToggles.Images[0];
                lblCustomAmtToggle.Text = "Force Custom Amount Toggle: Off (F7)";
                lblCustomAmtToggle.ForeColor = Color.DarkGray;
            }
        }
        #endregion

        #region Reservations View/Filter Operations
        /// <summary>
        /// A picker's Value can carry a time of day; rebuilding each DateTime from year, month and
        /// day gives midnight, so the provider receives whole-day bounds.
        /// </summary>
        private void LoadBookingList()
        {
            BookingDataProvider provider = new BookingDataProvider();
            DateTime fromDate = new DateTime(dtpFrom.Value.Year, dtpFrom.Value.Month, dtpFrom.Value.Day);
            DateTime toDate = new DateTime(dtpTo.Value.Year, dtpTo.Value.Month, dtpTo.Value.Day);

            provider.StartDate = fromDate;
            provider.EndDate = toDate;
            // Needs _cust to be set; btnLoadRes_Click checks that before calling this method.
            _custBookings = provider.GetAllBookingsForCustomer(_cust.Code, true);
            
        }
        /// <summary>
        /// Rebuilds the rows from the full loaded list on every call, so a filter or sort change
        /// re-reads _custBookings rather than the rows on screen. When no bookings are loaded it
        /// does nothing.
        /// </summary>
        private void DisplayBookingList()
        {
            if (_custBookings != null && _custBookings.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;

                lvwReservations.Items.Clear();

                ListViewItem item = null;
                List<Booking> filteredBookings = FilterBookingList();
                // Passed by ref because each sort creates a new list, and the local reference must
                // be replaced with it.
                SortBookingList(ref filteredBookings);

                foreach (Booking book in filteredBookings)
                {
                     item = new ListViewItem();
                     // The first column holds the booking number as text; the double-click and
                     // Enter handlers parse it back to find the booking.
                     item.Text = book.BookingNumber.ToString();
                     item.SubItems.Add(book.InvoiceNum);
                     item.SubItems.Add(book.GetStatusDesc());

                     lvwReservations.Items.Add(item);
                }

                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Case numbers follow the order of the cboStatusFilter items. Index 0 ("All") returns the
        /// loaded list object itself; any other index returns a new list holding only bookings with
        /// the matching status.
        /// </summary>
        private List<Booking>FilterBookingList()
        {
            List<Booking> filteredBookings = _custBookings;
            BookingStatus filterStatus = (BookingStatus)(-1);

            if (cboStatusFilter.SelectedIndex > 0)
            {
                switch (cboStatusFilter.SelectedIndex)
                {
                    case 1: // Invoiced

                        filterStatus = BookingStatus.Invoiced;
                        break;

                    case 2: // Partially Paid

                        filterStatus = BookingStatus.PartiallyPaid;
                        break;

                    case 3: // Paid

                        filterStatus = BookingStatus.FullyPaid;
                        break;

                    case 4: //Supplier Paid

                        filterStatus = BookingStatus.SupplierPaid;
                        break;
                }
                filteredBookings = filteredBookings.Where(c => c.Status == filterStatus).ToList();
            }

            return filteredBookings;
        }
        /// <summary>
        /// Case numbers follow the order of the cboSortOrder items. OrderBy is a stable sort, so
        /// bookings with equal keys keep their order from the filtered list.
        /// </summary>
        private void SortBookingList(ref List<Booking> bookings)
        {
            if (bookings.Count > 0)
            {
                switch (cboSortOrder.SelectedIndex)
                {
                    case 0: //Status

                        bookings = bookings.OrderBy(c => c.Status).ToList();
                        break;

                    case 1: //Booking

                        bookings = bookings.OrderBy(c => c.BookingNumber).ToList();
                        break;

                    case 2: //Invoice

                        bookings = bookings.OrderBy(c => c.InvoiceNum).ToList();
                        break;

                    case 3: //Item Code

                        bookings = bookings.OrderBy(c => c.ItemCode).ToList();
                        break;

                }
            }
        }
        /// <summary>
        /// Shades the even-indexed rows (0, 2, 4, …) light gray to give alternating row colors.
        /// </summary>
        private void ColorBookingList()
        {
            for (int i = 0; i <= lvwReservations.Items.Count - 1; i++)
            {
                if (i % 2 == 0)
                {
                    lvwReservations.Items[i].BackColor = Color.FromArgb(243, 243, 243);
                }
            }
        }

        #endregion

        #region Reservation Details Operations
        private void DisplayBookingDetail()
        {
            // Only the four statuses below change the picture. Any other status keeps image 0,
            // which RenderReservation sets through ResetBookingDetail before this runs.
            switch (_currentBooking.Status)
            {
                case BookingStatus.Invoiced:

                    picResStatus.Image = imgResStatus.Images[2];
                    break;

                case BookingStatus.PartiallyPaid:

                    picResStatus.Image = imgResStatus.Images[3];
                    break;

                case BookingStatus.FullyPaid:

                    picResStatus.Image = imgResStatus.Images[4];
                    break;

                case BookingStatus.SupplierPaid:

                    picResStatus.Image = imgResStatus.Images[5];
                    break;
                
            }

            lblResDetails.Text = _currentBooking.GetDetailedDescription();
        }
        #endregion

        #region Reservation View Operations
        /// <summary>
        /// Reloads one booking from the loaded list and rebuilds both trees, then shows "no
        /// changes" for it. Save, auto allocation and advanced auto allocation call this to replace
        /// edited state with a fresh load and a fresh snapshot.
        /// </summary>
        private void RenderReservation(int bookingNum)
        {
            this.Cursor = Cursors.WaitCursor;

            ResetBookingDetail();
            ResetReceiptDetail();
            FetchReservation(bookingNum);

            if (_currentBooking != null)
            {
                RenderResView();
                RenderRecView();
            }

            btnSave.Enabled = false;
            // The panel is shown here, and DisplayChangeStatus(false) below also leaves Save
            // disabled.
            pnlSaveRequired.Visible = true;
            DisplayChangeStatus(false);

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// A booking number of zero or less leaves _currentBooking untouched.
        /// </summary>
        private void FetchReservation(int bookingNum)
        {
            if (bookingNum > 0)
            {
                Booking bk = _custBookings.Find(c => c.BookingNumber == bookingNum);
                _currentBooking = (Booking)bk.Clone();
                // Loading runs on the clone, and the snapshot is taken after it, so the baseline
                // holds the receipts just loaded.
                _currentBooking.LoadBookingInfo();
                _originalReceipts = DeepCloneOriginalReceipts();
            }
        }
        /// <summary>
        /// Clears and refills the reservation model: rent nodes always, additional-cost nodes only
        /// when the booking has an AddCosts list. Reassigning the model between BeginUpdate and
        /// EndUpdate makes the tree redraw from it.
        /// </summary>
        private void RenderResView()
        {
            _resModel.Nodes.Clear();

            _resModel.AddInitialRentNodes(_currentBooking);

            if (_currentBooking.AddCosts != null)
            {
                _resModel.AddInitialACNodes(_currentBooking);
            }

            tvwResAllocations.BeginUpdate();
            tvwResAllocations.Model = _resModel;
            tvwResAllocations.EndUpdate();

            DisplayBookingDetail();
            // Auto Allocate is enabled only when some receipt still has an available amount (see
            // AllowAutoAllocate).
            btnAutoAllocate.Enabled = AllowAutoAllocate();

        }
        /// <summary>
        /// AllocationHelper builds the Allocation from the dragged receipt node and the target
        /// line-item node. A customAmount of 0 means no custom amount was entered. Rent allocations
        /// are stored on the booking; any other type goes to the additional cost whose ID matches
        /// allocation.AddCostId. The node is added under the target, and the allocation is returned
        /// so the caller can record it on the receipt side.
        /// </summary>
        private Allocation AddResViewAllocation(TreeNodeAdv sourceNode, TreeNodeAdv destNode, decimal customAmount = 0)
        {
            
            AllocationHelper typeHelper = new AllocationHelper(sourceNode, destNode, _currentBooking)
            {
                CustomAmount = customAmount
            };
            Allocation allocation = typeHelper.PrepareAllocation();
            ReservationNode bookingParent = (ReservationNode)destNode.Tag;

            if (allocation.Type == AllocationType.RentReceipt)
            {
                _currentBooking.AddAllocation(allocation);
            }
            else
            {
                if (_currentBooking.AddCosts != null)
                {
                    AdditionalCost addCost = _currentBooking.AddCosts.Find(c => c.ID == allocation.AddCostId);
                    addCost.AddAllocation(allocation);
                }
            }

            _resModel.AddAllocation(_currentBooking, bookingParent, allocation);
            destNode.Expand();
            
            return allocation;
        }
        /// <summary>
        /// A child's Code holds the receipt's document number. Rent allocations are removed from
        /// the booking by that code. Cost allocations first look up the receipt by document number
        /// to get its TransactionID, then remove the allocation from the additional cost that
        /// parent.AddCostId names.
        /// </summary>
        private Allocation DeleteResViewAllocation(ReservationNode parent, ReservationNode child)
        {
            Allocation allocation = null;

            if (parent.Type == ResNodeType.RentParent)
            {
                allocation = _currentBooking.DeleteAllocation(child.Code);
            }
            else
            {
                ReceiptTransaction rec = _currentBooking.Receipts.Find(c => c.DocumentNumber == child.Code);
                AdditionalCost ac = _currentBooking.AddCosts.Find(c => c.ID == parent.AddCostId);
                allocation = ac.DeleteAllocation(rec.TransactionID);

            }

            _resModel.DeleteAllocation( parent, _currentBooking, allocation, child.Code);

            return allocation;

        }

        #endregion

        #region Receipt View Operations
        /// <summary>
        /// Records the allocation on the receipt with the matching TransactionID and adds a child
        /// node under the dragged receipt. If no receipt matches, nothing is recorded, but the node
        /// is still expanded.
        /// </summary>
        private void AddRecViewAllocation(TreeNodeAdv sourceNode, Allocation allocation)
        {
            ReceiptTransaction receipt = _currentBooking.Receipts.Find(c => c.TransactionID == allocation.TransactionID);
            ReceiptNode rn = (ReceiptNode)sourceNode.Tag;
            
            if (receipt != null)
            {
                receipt.AddAllocation(allocation);
                _recModel.AddAllocation(_currentBooking, rn, allocation);
            }

            sourceNode.Expand();
        }
        /// <summary>
        /// The receipt is matched by the deleted allocation's TransactionID; if none matches, the
        /// receipt tree is left unchanged.
        /// </summary>
        private void DeleteRecViewAllocation(ReceiptNode parent, Allocation deletedAllocation)
        {
            ReceiptTransaction receipt = _currentBooking.Receipts.Find(c => c.TransactionID == deletedAllocation.TransactionID);

            if (receipt != null)
            {
                receipt.DeleteAllocation(deletedAllocation);
                _recModel.DeleteAllocation( parent, _currentBooking, deletedAllocation );
            }
            
        }
        /// <summary>
        /// Refills the receipt model from the opened booking's receipts and redraws the tree by
        /// reassigning the model between BeginUpdate and EndUpdate.
        /// </summary>
        private void RenderRecView()
        {
            _recModel.Nodes.Clear();

            _recModel.AddInitialReceiptNodes(_currentBooking);

            tvwRecAllocations.BeginUpdate();
            tvwRecAllocations.Model = _recModel;
            tvwRecAllocations.EndUpdate();

        }
        /// <summary>
        /// When no receipt has the given document number, the receipt panel keeps whatever it last
        /// showed.
        /// </summary>
        private void DisplayRecDetails(string docNum)
        {
            ReceiptTransaction readyReceipt = _currentBooking.Receipts.Find(c => c.DocumentNumber == docNum);

            if (readyReceipt != null)
            {
                picReceipt.Image = imgReceipts.Images[1];
                lblRecDetails.Text = readyReceipt.GetDetailedDescription();
            }
        }

        #endregion

        #region Allocation Operations
        /// <summary>
        /// Delete on an allocation child removes that one allocation. Delete on a line item removes
        /// all of its allocations. Either path asks for confirmation first.
        /// </summary>
        private void ProcessResDeleteEvent()
        {
            bool noMessageNeeded = false;

            if (tvwResAllocations.SelectedNode != null)
            {

                TreeNodeAdv nodeSelected = tvwResAllocations.SelectedNode;
                ReservationNode item = (ReservationNode)nodeSelected.Tag;

                if (item.Type == ResNodeType.AllocationChild)
                {
                    DialogResult result = MessageBox.Show("Are you sure you wish to delete this allocation?", "ObviTro", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                    if (result == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Parent of the selected child node in the model, which is the line item
                        // that owns the allocation.
                        ReservationNode bookingLineItem = (ReservationNode)item.Parent;
                        DeleteSingleAllocation(bookingLineItem, item);

                        noMessageNeeded = true;
                    }

                }
                else
                {
                    // The loop works on a copy of the child list, so the deletions below cannot
                    // change the collection being looped over.
                    List<Node> allocations = item.Nodes.ToList();

                    if (allocations.Count > 0)
                    {
                        DialogResult result = MessageBox.Show("Are you sure you wish to delete all allocations for this line item?", "ObviTro", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                        if (result == DialogResult.Yes)
                        {
                            this.Cursor = Cursors.WaitCursor;

                            foreach (Node ac in allocations)
                            {
                                DeleteSingleAllocation(item, (ReservationNode)ac);
                            }

                            noMessageNeeded = true;

                        }
                    }

                }

                // Only a confirmed deletion resets the receipt panel, recomputes the change status
                // and clears both selections; answering No leaves everything as it was.
                if (noMessageNeeded)
                {
                    ResetReceiptDetail();
                    CheckSaveRequired();
                    tvwRecAllocations.SelectedNode = null;
                    tvwResAllocations.SelectedNode = null;
                }

                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The reservation side is removed first because it returns the Allocation object that the
        /// receipt side needs. The receipt parent is found by the child's code, which is the
        /// receipt document number.
        /// </summary>
        private void DeleteSingleAllocation(ReservationNode parent, ReservationNode child)
        {
            Allocation deleted = DeleteResViewAllocation(parent, child);
            ReceiptNode rn = _recModel.FetchReceiptParent(child.Code);
            DeleteRecViewAllocation(rn, deleted);
        }
        /// <summary>
        /// Shows details for the selected receipt; tvwRecAllocations_SelectionChanged allows only
        /// receipt parents to stay selected.
        /// </summary>
        private void ProcessRecEnterEvent()
        {
            if (tvwRecAllocations.ItemCount > 0)
            {
                if (tvwRecAllocations.SelectedNode != null)
                {
                    TreeNodeAdv nodeSelected = tvwRecAllocations.SelectedNode;
                    ReceiptNode item = (ReceiptNode)nodeSelected.Tag;
                    DisplayRecDetails(item.DocumentNum);
                }
                else
                {
                    ResetReceiptDetail();
                }
            }
        }
        /// <summary>
        /// Opens the amount dialog, capped at the receipt's Available value (for example, "150.00"
        /// caps it at 150). It returns the entered amount on OK and -1 on any other result; the
        /// drop handler treats -1 as "cancel the drop".
        /// </summary>
        private decimal GetCustomAmount(TreeNodeAdv sourceNode)
        {
            ReceiptNode sourceParent = (ReceiptNode)sourceNode.Tag;
            frmCustomAmount frmCustomAmount = new frmCustomAmount();

            decimal customAmount = 0;
            frmCustomAmount.MaximumAmount = Convert.ToDecimal(sourceParent.Available);
            
            frmCustomAmount.ShowDialog();

            if (frmCustomAmount.DialogResult == DialogResult.OK)
            {
                customAmount = frmCustomAmount.Amount;
            }
            else
            {
                customAmount = -1;
            }
            frmCustomAmount.Dispose();

            return customAmount;

        }
        #endregion

        #region Allocation Save Operations
        /// <summary>
        /// Round-trips the receipt list through DataContractSerializer to get separate objects, so
        /// later edits to _currentBooking.Receipts leave the baseline unchanged. The fifth
        /// argument, preserveObjectReferences true, keeps shared references and cycles intact in
        /// the copy.
        /// </summary>
        private List<ReceiptTransaction> DeepCloneOriginalReceipts()
        {
            System.IO.MemoryStream stream = new MemoryStream();
            DataContractSerializer serializer = new DataContractSerializer(typeof(List<ReceiptTransaction>), null, int.MaxValue, false, true, null);
            serializer.WriteObject(stream, _currentBooking.Receipts);
            stream.Position = 0;
            return (List<ReceiptTransaction>)serializer.ReadObject(stream);
        }
        private void CheckSaveRequired()
        {
            bool saveRequired = CheckAllocationsForChanges();
            DisplayChangeStatus(saveRequired);
            // Recomputed after each edit because deletions can make a receipt's money available
            // again.
            btnAutoAllocate.Enabled = AllowAutoAllocate();
        }
        /// <summary>
        /// For each snapshot receipt, finds the live receipt with the same TransactionID. A changed
        /// allocation count counts as a change. With equal counts, every snapshot allocation must
        /// still exist by ID with the same AllocationDate. For example, deleting one allocation and
        /// adding another keeps the count but fails the ID lookup. A break leaves only the inner
        /// loop, but once changed is true it stays true. Only receipts present in the snapshot are
        /// examined.
        /// </summary>
        private bool CheckAllocationsForChanges()
        {
            bool changed = false;
            ReceiptTransaction originalReceipt;
            Allocation originalAllocation;

            foreach (ReceiptTransaction cloneReceipt in _originalReceipts)
            {
                originalReceipt = _currentBooking.Receipts.Find(c => c.TransactionID == cloneReceipt.TransactionID);

                if (originalReceipt.RecAllocations.Count != cloneReceipt.RecAllocations.Count)
                {
                    changed = true;
                    break;
                }
                else
                {
                    foreach (Allocation cloneAlloc in cloneReceipt.RecAllocations)
                    {
                        originalAllocation = originalReceipt.RecAllocations.Find(c => c.ID == cloneAlloc.ID);

                        if (originalAllocation == null)
                        {
                            changed = true;
                            break;
                        }
                        else
                        {
                            if (originalAllocation.AllocationDate != cloneAlloc.AllocationDate)
                            {
                                changed = true;
                                break;
                            }
                        }

                    }

                }
                
            }
            return changed;
        }
        /// <summary>
        /// Drives the Save button as well as the label. btnAutoAllocate_Click reads btnSave.Enabled
        /// as its "unsaved changes" flag.
        /// </summary>
        private void DisplayChangeStatus(bool saveRequired)
        {
            if (saveRequired)
            {
                btnSave.Enabled = true;
                lblChangeStatus.Text = "Unsaved Changes Detected";
                lblChangeStatus.ForeColor = Color.Black;
                imgChangeStatus.Image = imgToggles.Images[3];
            }
            else
            {
                btnSave.Enabled = false;
                lblChangeStatus.Text = "No Data Changes Detected";
                lblChangeStatus.ForeColor = Color.DarkGray;
                imgChangeStatus.Image = imgToggles.Images[2];
            }
        }

        #endregion

        #region Auto Allocation
        /// <summary>
        /// True only when a booking is open and at least one of its receipts has TotalAvailable
        /// above zero.
        /// </summary>
        private bool AllowAutoAllocate()
        {
            bool result = false;

            if (_currentBooking != null)
            {
                if (_currentBooking.Receipts != null)
                {
                    if (_currentBooking.Receipts.Count > 0)
                    {
                        List<ReceiptTransaction> filteredReceipts = _currentBooking.Receipts.Where(c => c.TotalAvailable > 0).ToList();

                        if (filteredReceipts != null)
                        {
                            result = filteredReceipts.Count > 0;
                        }
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Changes _currentBooking directly; the click handler then calls RenderReservation, which
        /// reloads the booking and the trees.
        /// </summary>
        private void AutoAllocateCurrentBooking()
        {
            this.Cursor = Cursors.WaitCursor;

            AutoAllocator autoAllocator = new AutoAllocator();
            autoAllocator.AutoAllocateBooking(_currentBooking, 0);

            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Event Handlers
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Index 3 is nctrlDocAvailable and index 5 is nctrlOutstanding (their order in the
            // designer). The color rules therefore apply only to the Available and Outstanding
            // text of each row.
            Aga.Controls.Tree.NodeControls.BaseTextControl colorHelper1 = tvwRecAllocations.NodeControls[3] as Aga.Controls.Tree.NodeControls.BaseTextControl;
            colorHelper1.DrawText += new EventHandler<Aga.Controls.Tree.NodeControls.DrawEventArgs>(recAllocations_DrawText);

            Aga.Controls.Tree.NodeControls.BaseTextControl colorHelper2 = tvwResAllocations.NodeControls[5] as Aga.Controls.Tree.NodeControls.BaseTextControl;
            colorHelper2.DrawText += new EventHandler<Aga.Controls.Tree.NodeControls.DrawEventArgs>(resAllocations_DrawText);

            // ResetForm creates the tree models before anything renders, then the date range and
            // the status indicators are set.
            ResetForm();
            ResetDateRange();
            DisplayChangeStatus(false);
            SetCustomAmtToggleStatus();
        }
        /// <summary>
        /// F7 flips the forced custom-amount mode from anywhere on the form. The key is still
        /// passed to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) // F7 Force toggle
        {
            switch (keyData)
            {
                case Keys.F7:

                    _useCustomAmtForced = !_useCustomAmtForced;
                    SetCustomAmtToggleStatus();
                    
                    break;

            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void recAllocations_DrawText(object sender, Aga.Controls.Tree.NodeControls.DrawEventArgs e)
        {
            // Receipt parents: gray when nothing is available, otherwise black
            if (tvwRecAllocations.ItemCount > 0)
            {
                ReceiptNode receiptNode = (ReceiptNode)e.Node.Tag;
                decimal amount = 0;

                if (receiptNode.Type != RecNodeType.AllocationChild)
                {
                    // Available is held as text and parsed before comparing; allocation child rows
                    // keep their default color.
                    amount = TryParseHelper.TryParseFloat(receiptNode.Available);
                    
                    if (amount == 0)
                    {
                        e.TextColor = Color.Gray;
                    }
                    else
                    {
                        e.TextColor = Color.Black;
                    }
                }
            }
        }
        private void resAllocations_DrawText(object sender, Aga.Controls.Tree.NodeControls.DrawEventArgs e)
        {
            // Parent color: black while not fully allocated, gray once fully allocated.
            if (tvwResAllocations.ItemCount > 0)
            {
                decimal allocated = 0;
                decimal reservation = 0;

                ReservationNode reservationNode = (ReservationNode)e.Node.Tag;
                if (reservationNode.Type != ResNodeType.AllocationChild)
                {

                    allocated = TryParseHelper.TryParseFloat(reservationNode.TotalAllocated);
                    reservation = TryParseHelper.TryParseFloat(reservationNode.Total);
                    
                    // For example, a line with Total 200 and Allocated 150 draws black; at 200 of
                    // 200 it draws gray.
                    if (allocated != reservation)
                    {
                        e.TextColor = Color.Black;
                    }
                    else
                    {
                        e.TextColor = Color.Gray;
                    }
                }
            }
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            AdjustReservationTreeView();
            AdjustReceiptsTreeView();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        /// <summary>
        /// Whatever the dialog returns becomes the current customer. The form and the date range
        /// are then reset even if the same customer was picked again, so any loaded bookings are
        /// cleared.
        /// </summary>
        private void btnSelectCustomer_Click(object sender, EventArgs e)
        {
            frmCustomers frmCustomers = new frmCustomers();
            frmCustomers.ShowDialog();

            _cust = frmCustomers.SelectedCustomer;
            frmCustomers.Dispose();

            if (_cust != null)
            {
                lblCustCode.Text = _cust.Code;
                lblCustDesc.Text = _cust.Description;
                btnLoadRes.Enabled = true;
            }
            else
            {
                lblCustCode.Text = "None";
                lblCustDesc.Text = "No Customer Selected";
                btnLoadRes.Enabled = false;
            }
            ResetForm();
            ResetDateRange();

            frmCustomers = null;
        }
        private void btnLoadRes_Click(object sender, EventArgs e)
        {
            // Clearing first means an empty or failed search never leaves the previous customer's
            // bookings or trees on screen.
            ResetForm();
            if (_cust != null)
            {
                LoadBookingList();
                if (_custBookings.Count > 0)
                {
                    DisplayBookingList();
                    ColorBookingList();
                }
                else
                {
                    MessageBox.Show("No Reservations found for customer " + _cust.Code + ". Please select a larger date range or a different customer and try again. ", "ObviTro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        private void cboStatusFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                DisplayBookingList();
            }
        }
        private void cboSortOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                DisplayBookingList();
            }
        }
        /// <summary>
        /// Double-click and Enter (below) share one path: parse the booking number from the first
        /// column and open it.
        /// </summary>
        private void lvwReservations_DoubleClick(object sender, EventArgs e)
        {
            if (lvwReservations.Items.Count > 0)
            {
                if (lvwReservations.SelectedItems.Count == 1)
                {
                    int bkNum = TryParseHelper.TryParseInt(lvwReservations.SelectedItems[0].Text);
                    RenderReservation(bkNum);
                }
            }
        }
        private void lvwReservations_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (lvwReservations.Items.Count > 0)
                {
                    if (lvwReservations.SelectedItems.Count == 1)
                    {
                        int bkNum = TryParseHelper.TryParseInt(lvwReservations.SelectedItems[0].Text);
                        RenderReservation(bkNum);
                    }
                }
            }
        }
        private void tvwResAllocations_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:

                    ProcessResDeleteEvent();
                    break;
            }
        }
        private void tvwRecAllocations_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:

                    ProcessRecEnterEvent();
                    break;
            }
        }
        private void tvwResAllocations_Leave(object sender, EventArgs e)
        {
            tvwResAllocations.SelectedNode = null;
        }
        private void tvwRecAllocations_Leave(object sender, EventArgs e)
        {
            tvwRecAllocations.SelectedNode = null;
        }
        /// <summary>
        /// Only receipt parents may stay selected; selecting an allocation child clears the
        /// selection. This keeps the drag source and the Enter details tied to a receipt.
        /// </summary>
        private void tvwRecAllocations_SelectionChanged(object sender, EventArgs e)
        {
            TreeNodeAdv nodeSelected = tvwRecAllocations.SelectedNode;

            if (nodeSelected != null)
            {
                ReceiptNode item = (ReceiptNode)nodeSelected.Tag;

                if (item.Type != RecNodeType.ReceiptParent)
                {
                    tvwRecAllocations.SelectedNode = null;
                }
            }
        }
        /// <summary>
        /// Saves only when the receipt tree has rows. Rent allocations are written for the booking,
        /// then each additional cost's allocations under its own ID. RenderReservation then reloads
        /// the booking, so the new snapshot matches what was saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (tvwRecAllocations.ItemCount > 0)
            {
                DialogResult result = MessageBox.Show("Are you sure you wish to save the allocations for Booking " + _currentBooking.BookingNumber + "?", "ObviTro", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    AllocationDataProvider provider = new AllocationDataProvider();

                    provider.SaveRentAllocations(_currentBooking.BookingNumber, _currentBooking.RentAllocations);

                    if (_currentBooking.AddCosts != null)
                    {
                        foreach (AdditionalCost ac in _currentBooking.AddCosts)
                        {
                            provider.SaveAddCostAllocations(ac.ID, ac.AddCostAllocations);
                        }
                    }
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Allocation Changes saved successfully.", "ObviTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RenderReservation(_currentBooking.BookingNumber);
                }
            }
        }
        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            dtpTo.MinDate = dtpFrom.Value;
        }
        private void btnAutoAllocate_Click(object sender, EventArgs e)
        {
            // An enabled Save button means CheckAllocationsForChanges found differences from the
            // snapshot, and auto allocation is refused until they are saved or discarded by
            // reloading.
            if (btnSave.Enabled)
            {
                MessageBox.Show("Auto Allocation cannot continue while there are unsaved user changes. Either save the changes or undo them by reloading the reservation and try again.", "ObviTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DialogResult result = MessageBox.Show("Are you sure you wish to Auto Allocate the selected reservation?", "ObviTro", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    AutoAllocateCurrentBooking();
                    MessageBox.Show("Auto Allocation Completed Successfully.", "ObviTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RenderReservation(_currentBooking.BookingNumber);
                }
            }
        }
        /// <summary>
        /// Passes the customer and the current date range to the batch dialog. The open booking is
        /// reloaded only if the dialog reports that it processed something.
        /// </summary>
        private void btnAdvAutoAlloc_Click(object sender, EventArgs e)
        {
            frmProcessBookings frmProcessBookings = new frmProcessBookings();
            frmProcessBookings.Customer = _cust;
            frmProcessBookings.StartDate = dtpFrom.Value;
            frmProcessBookings.EndDate = dtpTo.Value;
            frmProcessBookings.ShowDialog();

            if (_currentBooking != null)
            {
                if (frmProcessBookings.Processed)
                {
                    RenderReservation(_currentBooking.BookingNumber);
                }
            }
            frmProcessBookings.Dispose();
        }
        #endregion

        /// <summary>
        /// Decides at drag start whether the drop will ask for an amount: always when F7 forcing is
        /// on, otherwise only while either Shift key is held. The key state is read through the WPF
        /// Keyboard class. Only a receipt row (not an allocation child) with Available above zero
        /// starts a drag.
        /// </summary>
        private void tvwRecAllocations_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNodeAdv[] dragNodes = (TreeNodeAdv[])e.Item;
            _useCustomAmt = false;

            if (dragNodes.Count() > 0)
            {
                TreeNodeAdv sourceNode = dragNodes[0];
                if (sourceNode != null)
                {
                    ReceiptNode parent = (ReceiptNode)sourceNode.Tag;

                    if (parent.Type != RecNodeType.AllocationChild)
                    {
                        if (Convert.ToDecimal(parent.Available) > 0)
                        {
                            if (!_useCustomAmtForced)
                            {
                                if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftShift) || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightShift))
                                {
                                    _useCustomAmt = true;
                                }
                                else
                                {
                                    _useCustomAmt = false;
                                }
                            }
                            else
                            {
                                _useCustomAmt = true;
                            }

                            // The drop handler reads the receipt tree's SelectedNode, not the drag
                            // payload, so the selection must still be on this receipt when the
                            // drop happens.
                            tvwRecAllocations.DoDragDropSelectedNodes(DragDropEffects.Move);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Allows a move only for a drop inside a line-item node whose Outstanding is above zero.
        /// Drops before or after a node are refused. With no node under the pointer the effect is
        /// left unchanged.
        /// </summary>
        private void tvwResAllocations_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNodeAdv[])))
            {
                if (tvwResAllocations.DropPosition.Position == NodePosition.Inside)
                {
                    TreeNodeAdv targetNode = tvwResAllocations.DropPosition.Node;

                    if (targetNode != null)
                    {
                        ReservationNode parent = (ReservationNode)targetNode.Tag;

                        if (parent.Outstanding > 0 && parent.Type != ResNodeType.AllocationChild)
                        {
                            e.Effect = DragDropEffects.Move;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }

                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
                

            }
        }
        private void tvwResAllocations_DragDrop(object sender, DragEventArgs e)
        {
            // Stays 0 unless a custom amount is asked for. Zero is passed on as "no custom
            // amount"; -1 from a cancelled dialog skips the allocation.
            decimal result = 0;
            if (e.Data.GetDataPresent(typeof(TreeNodeAdv[])))
            {
                this.Cursor = Cursors.WaitCursor;

                TreeNodeAdv targetNode = tvwResAllocations.DropPosition.Node;
                TreeNodeAdv receiptNode = tvwRecAllocations.SelectedNode;

                Allocation allocation = null;


                if (receiptNode != null && targetNode != null)
                {
                    if (_useCustomAmt)
                    {
                        result = GetCustomAmount(receiptNode);
                    }

                    if (result != -1)
                    {
                        // The reservation side runs first to create the Allocation, which is then
                        // recorded on the receipt. After that the receipt details are refreshed,
                        // the selection is cleared and the change status is recomputed.
                        allocation = AddResViewAllocation(receiptNode, targetNode, result);
                        AddRecViewAllocation(receiptNode, allocation);

                        ReceiptNode rNode = (ReceiptNode) receiptNode.Tag;
                        DisplayRecDetails(rNode.DocumentNum);

                        tvwRecAllocations.SelectedNode = null;

                        CheckSaveRequired();
                    }

                }

                this.Cursor = Cursors.Default;

            }

        }
    }
}
