/*
 * Builds, or tops up, the allocation record that links a receipt, shown as a source tree node, to
 * a rent or additional-cost target, shown as a destination tree node. The constructor reads each
 * node's model object from its Tag and finds the receipt transaction in the booking by document
 * number. PrepareAllocation is the single entry point: it looks for an allocation of that receipt
 * already held on the target, then changes that allocation through UpdateExisting or builds a new
 * one through GenerateNew. Both paths take CustomAmount when it is nonzero, or else the receipt's
 * whole available balance, capped by the target's outstanding amount.
 */
using System;

namespace ObviTro.Classes
{
    public class AllocationHelper
    {
        /// <summary>
        /// Booking whose receipts, rent allocations and additional costs every method searches.
        /// </summary>
        private ZalvoviaOIBusinessLogic.Classes.Booking _booking;
        private Aga.Controls.Tree.TreeNodeAdv _sourceNode;
        private Aga.Controls.Tree.TreeNodeAdv _destNode;
        /// <summary>
        /// Target row: its Type picks rent or additional-cost handling, and its Outstanding caps
        /// the amount.
        /// </summary>
        private ReservationNode _resNode;
        /// <summary>
        /// Source row; only its DocumentNum is read, to find _receipt.
        /// </summary>
        private ReceiptNode _recNode;
        /// <summary>
        /// Receipt transaction matching the source row's document number, or null when the booking
        /// has none; FindExisting gives null without it.
        /// </summary>
        private ZalvoviaOIBusinessLogic.Classes.ReceiptTransaction _receipt;

        /// <summary>
        /// The casts need sourceNode.Tag to hold a ReceiptNode and destNode.Tag to hold a
        /// ReservationNode; any other object there makes the cast throw InvalidCastException.
        /// </summary>
        public AllocationHelper(Aga.Controls.Tree.TreeNodeAdv sourceNode, Aga.Controls.Tree.TreeNodeAdv destNode, ZalvoviaOIBusinessLogic.Classes.Booking booking)
        {
            _booking = booking;
            _sourceNode = sourceNode;
            _recNode = (ReceiptNode)_sourceNode.Tag;
            _destNode = destNode;
            _resNode = (ReservationNode)_destNode.Tag;
            // List.Find gives the first receipt whose document number equals the row's, or null
            // when none does.
            _receipt = _booking.Receipts.Find(c => c.DocumentNumber == _recNode.DocumentNum);
        }

        /// <summary>
        /// Matches on transaction ID, in the booking's rent allocations for a rent target or in the
        /// allocations of the cost whose ID equals the target's AddCostId. Any other target type,
        /// or no receipt, leaves null, so PrepareAllocation creates a new allocation.
        /// </summary>
        private ZalvoviaOIBusinessLogic.Classes.Allocation FindExisting()
        {
            ZalvoviaOIBusinessLogic.Classes.Allocation allocation = null;
            if (_receipt != null)
            {
                switch (_resNode.Type)
                {
                    case ResNodeType.RentParent:
                        allocation = _booking.RentAllocations.Find(c => c.TransactionID == _receipt.TransactionID);
                        break;
                    case ResNodeType.AddCostParent:
                        var addCost = _booking.AddCosts.Find(c => c.ID == _resNode.AddCostId);
                        allocation = addCost.AddCostAllocations.Find(c => c.TransactionID == _receipt.TransactionID);
                        break;
                }
            }
            return allocation;
        }

        /// <summary>
        /// Builds an unsaved allocation, ID -1, stamped with the current time, marked manual, with
        /// -1 in both order fields.
        /// </summary>
        private ZalvoviaOIBusinessLogic.Classes.Allocation GenerateNew()
        {
            decimal allocatedAmount = 0M;

            ZalvoviaOIBusinessLogic.Classes.Allocation allocation = new ZalvoviaOIBusinessLogic.Classes.Allocation
            {
                ID = -1,
                BookingNumber = _booking.BookingNumber,
                AllocationDate = DateTime.Now,
                AutoAllocation = false,
                AutoOrder = -1,
                SameGroupOrder = -1
            };

            // With no matching receipt, TransactionID is left unset.
            if (_receipt != null)
            {
                allocation.TransactionID = _receipt.TransactionID;
            }

            // Rent targets get an empty cost code and -1 for cost ID and report group. Cost
            // targets take the row's Code and, when the cost is found by ID, its ID and report
            // group; otherwise those two stay unset.
            switch (_resNode.Type)
            {
                case ResNodeType.RentParent:
                    allocation.Type = ZalvoviaOIBusinessLogic.Classes.AllocationType.RentReceipt;
                    allocation.AddCostCode = "";
                    allocation.AddCostId = -1;
                    allocation.ReportGroupId = -1;
                    break;
                case ResNodeType.AddCostParent:
                    allocation.Type = ZalvoviaOIBusinessLogic.Classes.AllocationType.AddCostReceipt;
                    allocation.AddCostCode = _resNode.Code;
                    if (_booking.AddCosts != null)
                    {
                        var additionalCost = _booking.AddCosts.Find(c => c.ID == _resNode.AddCostId);
                        if (additionalCost != null)
                        {
                            allocation.AddCostId = additionalCost.ID;
                            allocation.ReportGroupId = additionalCost.ReportGroup;
                        }
                    }                    
                    break;
            }

            // A CustomAmount of 0 means the receipt's whole available balance; any other value,
            // negative ones included, is taken as given.
            if (CustomAmount == 0 && _receipt != null)
            {
                allocatedAmount = _receipt.TotalAvailable;
            }                
            else
            {
                allocatedAmount = CustomAmount;
            }

            // For 120.00 requested, 80.00 outstanding and 100.00 available, the amount drops to
            // 80.00.
            if (allocatedAmount > _resNode.Outstanding || allocatedAmount > _receipt.TotalAvailable)
            {
                allocatedAmount = Math.Min(_resNode.Outstanding, _receipt.TotalAvailable);
            }

            // Math.Round on a decimal rounds midpoints to even by default, so 10.125 becomes
            // 10.12.
            allocation.AllocatedAmount = Math.Round(allocatedAmount, 2);

            return allocation;
        }

        /// <summary>
        /// Refreshes an allocation found by FindExisting: resets the date and the manual and order
        /// fields as GenerateNew does, and re-reads the report group.
        /// </summary>
        private void UpdateExisting(ZalvoviaOIBusinessLogic.Classes.Allocation allocation)
        {
            // Starts from 0: the cap below applies to the added part, since the receipt's available
            // amount and the target's outstanding amount already leave out what is allocated.
            decimal allocatedAmount = 0M;
            allocation.AllocationDate = DateTime.Now;
            allocation.AutoAllocation = false;
            allocation.AutoOrder = -1;
            allocation.SameGroupOrder = -1;

            // Any type other than RentReceipt is handled as an additional cost. Its report group
            // is re-read from the booking's cost with the same AddCostId, and the old group stays
            // when no cost matches.
            if (allocation.Type == ZalvoviaOIBusinessLogic.Classes.AllocationType.RentReceipt)
            {
                allocation.ReportGroupId = -1;
            }
            else
            {
                var additionalCost = _booking.AddCosts.Find(c => c.ID == allocation.AddCostId);
                if (additionalCost != null)
                {
                    allocation.ReportGroupId = additionalCost.ReportGroup;
                }
                    
            }

            // Same choice as in GenerateNew: 0 takes the receipt's whole available balance.
            if (CustomAmount == 0 && _receipt != null)
            {
                allocatedAmount += _receipt.TotalAvailable;
            }                
            else
            {
                allocatedAmount += CustomAmount;
            }

            // Caps the added amount to the smaller of the open receipt balance and the
            // outstanding on the target.
            if (allocatedAmount > _receipt.TotalAvailable || allocatedAmount > _resNode.Outstanding)
            {
                allocatedAmount = Math.Min(_resNode.Outstanding, _receipt.TotalAvailable);
            }
            // Adds the capped part; with 50.00 existing and 30.00 extra, the allocation holds 80.00.
            allocation.AllocatedAmount += Math.Round(allocatedAmount, 2);
        }

        /// <summary>
        /// Set CustomAmount before calling, since both paths read it. A found allocation is the
        /// same object the booking's list holds, so it is changed in place.
        /// </summary>
        public ZalvoviaOIBusinessLogic.Classes.Allocation PrepareAllocation()
        {
            ZalvoviaOIBusinessLogic.Classes.Allocation allocation = FindExisting();
            if (allocation == null)
            {
                allocation = GenerateNew();
            }
            else
            {
                UpdateExisting(allocation);
            }
            return allocation;
        }

        /// <summary>
        /// Amount to allocate; the default 0 means the receipt's full available balance.
        /// </summary>
        public decimal CustomAmount { set; get; }
    }
}
