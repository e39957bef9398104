using System;
using System.Collections.Generic;
using ZalvoviaOIBusinessLogic.Data_Layer;

namespace ZalvoviaOIBusinessLogic.Classes
{
    /// <summary>
    /// Allocates what the receipts of a booking still have available to what is still outstanding,
    /// in the allocation order kept in the database.
    /// </summary>
    public class AutoAllocator
    {
        #region Public Methods
        /// <summary>
        /// Takes each receipt in turn (only the one with this transaction ID unless it is 0) and
        /// fills the rent and the additional costs of each report group in the allocation order,
        /// never beyond what the receipt has or the charge still owes; then saves the booking's
        /// allocations. The booking's costs, receipts and allocations must be loaded.
        /// </summary>
        public void AutoAllocateBooking(Booking booking, int transactionID)
        {
            AllocationDataProvider provider = new AllocationDataProvider();
            List<KeyValuePair<int, string>> order = provider.GetAllocationOrder();

            foreach (ReceiptTransaction receipt in booking.Receipts)
            {
                if (transactionID != 0 && receipt.TransactionID != transactionID)
                {
                    continue;
                }

                for (int i = 0; i < order.Count; i++)
                {
                    if (order[i].Key == AllocationDataProvider.RentGroupId)
                    {
                        Allocate(booking, receipt, null, i + 1, 1);
                    }
                    else
                    {
                        List<AdditionalCost> groupCosts = booking.AddCosts.FindAll(c => c.ReportGroup == order[i].Key);
                        for (int j = 0; j < groupCosts.Count; j++)
                        {
                            Allocate(booking, receipt, groupCosts[j], i + 1, j + 1);
                        }
                    }
                }
            }

            provider.SaveRentAllocations(booking.BookingNumber, booking.RentAllocations);
            foreach (AdditionalCost addCost in booking.AddCosts)
            {
                provider.SaveAddCostAllocations(addCost.ID, addCost.AddCostAllocations);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Allocates the smaller of the receipt's available amount and the charge's outstanding
        /// amount (rent when addCost is null), topping up the receipt's existing allocation to that
        /// charge if there is one.
        /// </summary>
        private void Allocate(Booking booking, ReceiptTransaction receipt, AdditionalCost addCost, int autoOrder, int sameGroupOrder)
        {
            decimal outstanding = (addCost == null) ? booking.RentAmount - booking.TotalAllocatedRent : addCost.InclAmount - addCost.TotalAllocated;
            decimal amount = Math.Min(receipt.TotalAvailable, outstanding);
            if (amount <= 0)
            {
                return;
            }

            List<Allocation> allocations = (addCost == null) ? booking.RentAllocations : addCost.AddCostAllocations;
            Allocation allocation = allocations.Find(c => c.TransactionID == receipt.TransactionID);
            if (allocation == null)
            {
                allocation = new Allocation
                {
                    ID = -1,
                    BookingNumber = booking.BookingNumber,
                    TransactionID = receipt.TransactionID,
                    Type = (addCost == null) ? AllocationType.RentReceipt : AllocationType.AddCostReceipt,
                    AddCostId = (addCost == null) ? -1 : addCost.ID,
                    AddCostCode = (addCost == null) ? "" : addCost.RateCode,
                    ReportGroupId = (addCost == null) ? AllocationDataProvider.RentGroupId : addCost.ReportGroup
                };
                allocations.Add(allocation);
                receipt.AddAllocation(allocation);
            }

            allocation.AllocatedAmount += amount;
            allocation.AllocationDate = DateTime.Now;
            allocation.AutoAllocation = true;
            allocation.AutoOrder = autoOrder;
            allocation.SameGroupOrder = sameGroupOrder;
        }
        #endregion
    }
}
