using System.Collections.Generic;
using System.Linq;

namespace ZalvoviaOIBusinessLogic.Classes
{
    /// <summary>
    /// An additional charge on a booking, with the allocations that pay it.
    /// </summary>
    public class AdditionalCost
    {
        public AdditionalCost()
        {
            AddCostAllocations = new List<Allocation>();
        }

        #region Properties
        public int ID { get; set; }

        public string RateCode { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The charge including tax.
        /// </summary>
        public decimal InclAmount { get; set; }

        public int ReportGroup { get; set; }

        public List<Allocation> AddCostAllocations { get; set; }

        public decimal TotalAllocated
        {
            get { return AddCostAllocations.Sum(c => c.AllocatedAmount); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds the allocation unless the charge already holds it.
        /// </summary>
        public void AddAllocation(Allocation allocation)
        {
            if (!AddCostAllocations.Contains(allocation))
            {
                AddCostAllocations.Add(allocation);
            }
        }

        /// <summary>
        /// Removes and returns the allocation made from the receipt; null when there is none.
        /// </summary>
        public Allocation DeleteAllocation(int transactionID)
        {
            Allocation allocation = AddCostAllocations.Find(c => c.TransactionID == transactionID);
            AddCostAllocations.Remove(allocation);
            return allocation;
        }
        #endregion
    }
}
