/*
 * Tree model for the booking view: one rent parent for the booking and one parent per additional
 * cost, each with one child per receipt allocated to it. Parents show the full and allocated
 * amounts to two decimals, and their Outstanding is what AllocationHelper caps against.
 * AddAllocation and DeleteAllocation keep a parent in step after the booking changes, matching
 * children by receipt document number. They switch the parent's image as the allocated amount
 * reaches the full amount or falls below it.
 */
using System.Windows.Forms;
using Aga.Controls.Tree;
using ZalvoviaOIBusinessLogic.Classes;

namespace ObviTro.Classes
{
    public class ReservationModel : TreeModel
    {        
        /// <summary>
        /// Indexes 0 and 1 mark open rent and cost parents; 5 and 4 mark fully allocated ones.
        /// </summary>
        private ImageList _imgParentType;

        public ReservationModel(ImageList parentImages)
        {            
            _imgParentType = parentImages;
        }

        /// <summary>
        /// Code and Tag both hold the booking number as text; AddCostId -1 marks the rent row.
        /// </summary>
        private ReservationNode CreateRentParent(Booking booking)
        {
            var rn = new ReservationNode
            {                
                Image = _imgParentType.Images[0],
                Code = booking.BookingNumber.ToString(),
                Description = "Rent",
                Total = booking.RentAmount.ToString("0.00"),
                TotalAllocated = booking.TotalAllocatedRent.ToString("0.00"),
                Type = ResNodeType.RentParent,
                Tag = booking.BookingNumber.ToString(),
                AddCostId = -1
            };
            return rn;
        }

        /// <summary>
        /// AddCostId carries the cost ID later used to find the cost again in the booking.
        /// </summary>
        private ReservationNode CreateAddCostParent(AdditionalCost addCost)
        {
            var rn = new ReservationNode
            {
                Image = _imgParentType.Images[1],
                Code = addCost.RateCode,
                Description = addCost.Description,
                Total = addCost.InclAmount.ToString("0.00"),
                TotalAllocated = addCost.TotalAllocated.ToString("0.00"),
                Type = ResNodeType.AddCostParent,
                Tag = addCost.RateCode,
                AddCostId = addCost.ID
            };
            return rn;
        }

        /// <summary>
        /// Code is the document number of the receipt whose transaction ID matches, or "DELETED"
        /// when the booking has none; FindExistingChild and DeleteAllocation match on that Code.
        /// Total stays blank, and Outstanding skips parsing it for children.
        /// </summary>
        private ReservationNode CreateChild(Booking booking, Allocation allocation)
        {
            ReservationNode allocNode = null;
            ReceiptTransaction rec = null;

            allocNode = new ReservationNode
            {
                Description = "Allocation",                
                Total = "",
                TotalAllocated = allocation.AllocatedAmount.ToString("0.00"),
                Type = ResNodeType.AllocationChild,
            };

            rec = booking.Receipts.Find(c => c.TransactionID == allocation.TransactionID);
            if (rec != null)
            {
                allocNode.Code = rec.DocumentNumber;
            }
            else
            {
                allocNode.Code = "DELETED";
            }

            return allocNode;
        }

        /// <summary>
        /// Uses ordinal string equality and returns the first child whose Code matches, or null
        /// when none does.
        /// </summary>
        private ReservationNode FindExistingChild(ReservationNode parentNode, string documentNum)
        {
            ReservationNode childNode = null;            
            foreach (Node node in parentNode.Nodes)
            {
                childNode = (ReservationNode)node;
                if (childNode.Code == documentNum)
                {
                    break;
                }
                else
                {
                    childNode = null;
                }
            }
            return childNode;
        }

        /// <summary>
        /// Adds only the rent parent and its allocations; additional costs come from
        /// AddInitialACNodes.
        /// </summary>
        public void AddInitialRentNodes(Booking booking)
        {
            ReservationNode rentNode = null;

		    rentNode = CreateRentParent(booking);            

            this.Nodes.Add(rentNode);

            if (booking.RentAllocations != null)
            {
                foreach (var allocation in booking.RentAllocations)
                {
                    AddAllocation(booking, rentNode, allocation);
                }
            }
        }       

        /// <summary>
        /// Adds one parent per additional cost in list order, then its allocations; costs with a
        /// null allocation list get no children.
        /// </summary>
        public void AddInitialACNodes(Booking booking)
        {
            ReservationNode acNode = null;
              
            foreach (var addCost in booking.AddCosts)
            {
                acNode = CreateAddCostParent(addCost);

                this.Nodes.Add(acNode);

                if (addCost.AddCostAllocations != null)
                {
                    foreach (var allocation in addCost.AddCostAllocations)
                    {
                        AddAllocation(booking, acNode, allocation);
                    }
                }
            }            
        }

        /// <summary>
        /// Replaces the child for the same receipt with a new one at the end. The allocated total
        /// is copied from the booking, not summed from children, so the booking must already hold
        /// the change.
        /// </summary>
        public void AddAllocation(Booking booking, ReservationNode resNode, Allocation allocation)
        {
            ReservationNode allocNode = CreateChild(booking, allocation);
	        ReservationNode childNode = FindExistingChild(resNode, allocNode.Code);

            if (childNode != null)
            {
                resNode.Nodes.Remove(childNode);
            }

            resNode.Nodes.Add(allocNode);
            if (allocation.Type == AllocationType.RentReceipt)
            {
                resNode.TotalAllocated = booking.TotalAllocatedRent.ToString("0.00");                
                // Exact equality sets the fully allocated image; only DeleteAllocation restores
                // the open one.
                if (booking.TotalAllocatedRent == booking.RentAmount)
                {
                    resNode.Image = _imgParentType.Images[5];
                }
            }
            else
            {
                // The cost is found by the allocation's AddCostId, which has to name a cost in
                // this booking.
                var addCost = booking.AddCosts.Find(c => c.ID == allocation.AddCostId);
                resNode.TotalAllocated = addCost.TotalAllocated.ToString("0.00");

                if (addCost.TotalAllocated == addCost.InclAmount)
                {
                    resNode.Image = _imgParentType.Images[4];
                }
            }
        }

        /// <summary>
        /// Unlike AddAllocation, the child is found by the caller's childCode, and the branch
        /// follows the parent's Type. Rent allocated at 400.00 against 500.00 turns the parent back
        /// to image 0.
        /// </summary>
        public void DeleteAllocation(ReservationNode parent, Booking booking, Allocation allocation, string childCode)
        {
            ReservationNode childNode = FindExistingChild(parent, childCode);

            if (childNode != null)
            {
                parent.Nodes.Remove(childNode);
            }

            if (parent.Type == ResNodeType.RentParent)
            {
                parent.TotalAllocated = booking.TotalAllocatedRent.ToString("0.00");                
                if (booking.TotalAllocatedRent < booking.RentAmount)
                {
                    parent.Image = _imgParentType.Images[0];
                }
            }
            else
            {
                var addCost = booking.AddCosts.Find(c => c.ID == allocation.AddCostId);
                parent.TotalAllocated = addCost.TotalAllocated.ToString("0.00");                
                if (addCost.TotalAllocated < addCost.InclAmount)
                {
                    parent.Image = _imgParentType.Images[1];
                }
            }
        }
    }
}
