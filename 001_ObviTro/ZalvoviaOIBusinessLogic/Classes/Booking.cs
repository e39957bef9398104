using System;
using System.Collections.Generic;
using System.Linq;
using ZalvoviaOIBusinessLogic.Data_Layer;

namespace ZalvoviaOIBusinessLogic.Classes
{
    /// <summary>
    /// The Status stored on a booking.
    /// </summary>
    public enum BookingStatus
    {
        Reserved = 0,
        Invoiced = 1,
        PartiallyPaid = 2,
        FullyPaid = 3,
        SupplierPaid = 4
    }

    /// <summary>
    /// A booking (reservation) with its rent, additional costs, receipts and allocations. The
    /// charges, receipts and allocations are filled by the Load methods.
    /// </summary>
    public class Booking : ICloneable
    {
        public Booking()
        {
            AddCosts = new List<AdditionalCost>();
            Receipts = new List<ReceiptTransaction>();
            RentAllocations = new List<Allocation>();
        }

        #region Properties
        public int BookingNumber { get; set; }

        public string ItemCode { get; set; }

        public string InvoiceNum { get; set; }

        public BookingStatus Status { get; set; }

        public string ClientCode { get; set; }

        public string ClientDescription { get; set; }

        public DateTime ArrivalDate { get; set; }

        public DateTime DepartureDate { get; set; }

        /// <summary>
        /// The item price of the booking.
        /// </summary>
        public decimal RentAmount { get; set; }

        public List<AdditionalCost> AddCosts { get; set; }

        public List<ReceiptTransaction> Receipts { get; set; }

        public List<Allocation> RentAllocations { get; set; }

        public decimal TotalAllocatedRent
        {
            get { return RentAllocations.Sum(c => c.AllocatedAmount); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// A shallow copy: LoadBookingInfo gives it lists of its own, leaving this booking as it is.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Loads the additional costs, receipts and allocations from the database.
        /// </summary>
        public void LoadBookingInfo()
        {
            LoadAddCosts();
            LoadReceipts();
            LoadAllocations();
        }

        public void LoadAddCosts()
        {
            AddCosts = new BookingDataProvider().GetAddCosts(BookingNumber);
        }

        public void LoadReceipts()
        {
            Receipts = new BookingDataProvider().GetReceipts(BookingNumber);
        }

        /// <summary>
        /// Loads the saved allocations into the rent or additional cost they pay and into the
        /// receipt they come from, the same instance in both. Load the costs and receipts first.
        /// </summary>
        public void LoadAllocations()
        {
            RentAllocations = new List<Allocation>();
            AddCosts.ForEach(c => c.AddCostAllocations = new List<Allocation>());
            Receipts.ForEach(c => c.RecAllocations = new List<Allocation>());

            foreach (Allocation allocation in new AllocationDataProvider().GetAllocations(BookingNumber))
            {
                if (allocation.Type == AllocationType.RentReceipt)
                {
                    AddAllocation(allocation);
                }
                else
                {
                    AdditionalCost addCost = AddCosts.Find(c => c.ID == allocation.AddCostId);
                    if (addCost != null)
                    {
                        addCost.AddAllocation(allocation);
                    }
                }

                ReceiptTransaction receipt = Receipts.Find(c => c.TransactionID == allocation.TransactionID);
                if (receipt != null)
                {
                    receipt.AddAllocation(allocation);
                }
            }
        }

        /// <summary>
        /// Adds a rent allocation unless the booking already holds it.
        /// </summary>
        public void AddAllocation(Allocation allocation)
        {
            if (!RentAllocations.Contains(allocation))
            {
                RentAllocations.Add(allocation);
            }
        }

        /// <summary>
        /// Removes and returns the rent allocation made from the receipt with this document number;
        /// null when there is none.
        /// </summary>
        public Allocation DeleteAllocation(string documentNumber)
        {
            ReceiptTransaction receipt = Receipts.Find(c => c.DocumentNumber == documentNumber);
            Allocation allocation = null;
            if (receipt != null)
            {
                allocation = RentAllocations.Find(c => c.TransactionID == receipt.TransactionID);
                RentAllocations.Remove(allocation);
            }
            return allocation;
        }

        public string GetStatusDesc()
        {
            switch (Status)
            {
                case BookingStatus.Invoiced:
                    return "Invoiced";
                case BookingStatus.PartiallyPaid:
                    return "Partially Paid";
                case BookingStatus.FullyPaid:
                    return "Paid";
                case BookingStatus.SupplierPaid:
                    return "Supplier Paid";
                default:
                    return "Reserved";
            }
        }

        /// <summary>
        /// Four short lines: frmMain's details label shows no more.
        /// </summary>
        public string GetDetailedDescription()
        {
            return "Booking: " + BookingNumber + " (" + GetStatusDesc() + ")" + Environment.NewLine +
                "Item: " + ItemCode + ", Invoice: " + InvoiceNum + Environment.NewLine +
                ArrivalDate.ToString("yyyy-MM-dd") + " to " + DepartureDate.ToString("yyyy-MM-dd") + Environment.NewLine +
                "Rent: " + RentAmount.ToString("0.00");
        }
        #endregion
    }
}
