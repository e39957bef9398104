using System;
using System.Runtime.Serialization;

namespace ZalvoviaOIBusinessLogic.Classes
{
    /// <summary>
    /// What an allocation pays: the booking's rent or one of its additional costs.
    /// </summary>
    public enum AllocationType
    {
        RentReceipt = 0,
        AddCostReceipt = 1
    }

    /// <summary>
    /// An amount of one receipt allocated to the rent or to an additional cost of a booking. ID -1
    /// marks one not yet saved; AutoOrder and SameGroupOrder are -1 for manual allocations.
    /// </summary>
    [DataContract]
    public class Allocation
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int BookingNumber { get; set; }

        [DataMember]
        public int TransactionID { get; set; }

        [DataMember]
        public AllocationType Type { get; set; }

        [DataMember]
        public int AddCostId { get; set; }

        [DataMember]
        public string AddCostCode { get; set; }

        [DataMember]
        public int ReportGroupId { get; set; }

        [DataMember]
        public decimal AllocatedAmount { get; set; }

        [DataMember]
        public DateTime AllocationDate { get; set; }

        [DataMember]
        public bool AutoAllocation { get; set; }

        /// <summary>
        /// Position of the rent or report group in the allocation order.
        /// </summary>
        [DataMember]
        public int AutoOrder { get; set; }

        /// <summary>
        /// Position of the additional cost among those of the same report group.
        /// </summary>
        [DataMember]
        public int SameGroupOrder { get; set; }
    }
}
