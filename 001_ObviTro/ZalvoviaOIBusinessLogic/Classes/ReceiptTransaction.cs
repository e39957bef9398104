using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ZalvoviaOIBusinessLogic.Classes
{
    /// <summary>
    /// A receipt paid against a booking, with the allocations made from it (the same instances the
    /// booking and its additional costs hold).
    /// </summary>
    [DataContract]
    public class ReceiptTransaction
    {
        public ReceiptTransaction()
        {
            RecAllocations = new List<Allocation>();
        }

        #region Properties
        [DataMember]
        public int TransactionID { get; set; }

        [DataMember]
        public string DocumentNumber { get; set; }

        [DataMember]
        public DateTime TransactionDate { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public decimal ReceiptTotal { get; set; }

        [DataMember]
        public List<Allocation> RecAllocations { get; set; }

        /// <summary>
        /// The total less what its allocations hold.
        /// </summary>
        public decimal TotalAvailable
        {
            get { return ReceiptTotal - RecAllocations.Sum(c => c.AllocatedAmount); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds the allocation unless the receipt already holds it (a top-up changes it in place).
        /// </summary>
        public void AddAllocation(Allocation allocation)
        {
            if (!RecAllocations.Contains(allocation))
            {
                RecAllocations.Add(allocation);
            }
        }

        public void DeleteAllocation(Allocation allocation)
        {
            RecAllocations.Remove(allocation);
        }

        /// <summary>
        /// Four short lines (frmMain's details label shows no more), the description last.
        /// </summary>
        public string GetDetailedDescription()
        {
            return "Receipt: " + DocumentNumber + ", " + TransactionDate.ToString("yyyy-MM-dd") + Environment.NewLine +
                "Total: " + ReceiptTotal.ToString("0.00") + Environment.NewLine +
                "Available: " + TotalAvailable.ToString("0.00") + Environment.NewLine +
                Description;
        }
        #endregion
    }
}
