/*
 * Tree model for the receipt view: one parent per booking receipt, with one child per allocation
 * made from that receipt. Parent rows show the receipt total and available balance to two decimals
 * and change image as the balance reaches zero or rises again. AddAllocation and DeleteAllocation
 * keep a parent's children in step with the booking after a change. Each identifies an
 * allocation's child by booking number for rent, or by additional-cost ID otherwise, and replaces
 * any child already there for the same target.
 */
using System;
using System.Windows.Forms;
using Aga.Controls.Tree;
using ZalvoviaOIBusinessLogic.Classes;

namespace ObviTro.Classes
{
    public class ReceiptModel : TreeModel
    {
        /// <summary>
        /// Parent images: index 2 marks a receipt with money still available, index 3 a fully used
        /// one.
        /// </summary>
        private ImageList _imgParentType;
        /// <summary>
        /// Child images: index 0 marks a manual allocation, index 1 an automatic one.
        /// </summary>
        private ImageList _imgChildType;

        public ReceiptModel(ImageList parentImages, ImageList childImages)
        {
            _imgParentType = parentImages;
            _imgChildType = childImages;
        }

        /// <summary>
        /// Tag holds the document number text, not the receipt object.
        /// </summary>
        private ReceiptNode CreateReceiptParent(ReceiptTransaction receipt)
        {
            var rn = new ReceiptNode
            {
                Image = _imgParentType.Images[2],
                Available = receipt.TotalAvailable.ToString("0.00"),
                DocumentNum = receipt.DocumentNumber,
                Total = receipt.ReceiptTotal.ToString("0.00"),
                Type = RecNodeType.ReceiptParent,
                Tag = receipt.DocumentNumber
            };
            return rn;
        }

        /// <summary>
        /// A rent allocation shows the booking number with AddCostId -1; any other type shows its
        /// cost code and cost ID. Available stays blank because only receipts have a balance.
        /// </summary>
        private ReceiptNode CreateChild(Allocation allocation)
        {
            var rc = new ReceiptNode();
            rc.Type = RecNodeType.AllocationChild;
            if (allocation.Type == AllocationType.RentReceipt)
            {
                rc.DocumentNum = allocation.BookingNumber.ToString();
                rc.AddCostId = -1;                
            }
            else
            {
                rc.DocumentNum = allocation.AddCostCode;
                rc.AddCostId = allocation.AddCostId;
            }
            rc.AutoAllocation = allocation.AutoAllocation;
            rc.AutoOrder = allocation.AutoOrder;
            rc.Total = allocation.AllocatedAmount.ToString("0.00");
            rc.Available = "";
            return rc;
        }

        /// <summary>
        /// The key is the child's DocumentNum parsed as an integer when its AddCostId is -1 (rent
        /// lookups), or its AddCostId (cost lookups). Looking up rent for booking 500 matches a
        /// child showing "500" with AddCostId -1. Convert.ToInt32 throws FormatException on
        /// non-numeric text.
        /// </summary>
        private ReceiptNode FindExistingChild(ReceiptNode parentNode, AllocationType allocType, int id)
        {
            ReceiptNode childNode = null;
            int childId;
            foreach (Node node in parentNode.Nodes)
            {
                childNode = (ReceiptNode)node;
                if (allocType == AllocationType.RentReceipt)
                {
                    if (childNode.AddCostId == -1)
                    {
                        childId = Convert.ToInt32(childNode.DocumentNum);
                    }
                    else
                    {
                        childId = -1;
                    }
                }
                else
                {
                    childId = childNode.AddCostId;
                }

                if (childId == id)
                {
                    break;
                }
                else
                {
                    // Reset on each miss, so a loop that finds nothing, or has no children, ends
                    // with null.
                    childNode = null;
                }
            }
            return childNode;
        }

        /// <summary>
        /// Scans the top-level rows for a receipt parent whose DocumentNum equals documentNum; a
        /// non-matching parent resets the result to null.
        /// </summary>
        public ReceiptNode FetchReceiptParent(string documentNum)
        {
            ReceiptNode parentNode = null;
            foreach (Node node in Nodes)
            {
                parentNode = (ReceiptNode)node;
                if (parentNode.Type == RecNodeType.ReceiptParent)
                {
                    if (parentNode.DocumentNum == documentNum)
                    {
                        break;
                    }
                    else
                    {
                        parentNode = null;
                    }
                }
            }
            return parentNode;
        }

        /// <summary>
        /// Adds one parent per receipt in list order, then its existing allocations; receipts with
        /// a null allocation list get no children.
        /// </summary>
        public void AddInitialReceiptNodes(Booking booking)
        {            
            ReceiptNode recNode = null;           
            foreach (var receipt in booking.Receipts)
            {
                recNode = CreateReceiptParent(receipt);

                this.Nodes.Add(recNode);

                if (receipt.RecAllocations != null)
                {
                    foreach (var allocation in receipt.RecAllocations)
                    {
                        AddAllocation(booking, recNode, allocation);
                    }
                }
            }
        }        

        /// <summary>
        /// The receipt is looked up again by the parent's DocumentNum, and its balance is read from
        /// the booking, so the booking must already include the change. The old child for the same
        /// target is removed and a new one is appended.
        /// </summary>
        public void AddAllocation(Booking booking, ReceiptNode recNode, Allocation allocation)
        {
            ReceiptNode rc = CreateChild(allocation);
            ReceiptTransaction receipt = booking.Receipts.Find(c => c.DocumentNumber == recNode.DocumentNum);

            // Key for FindExistingChild: booking number for rent, cost ID otherwise.
            int docNumber = 0;
            if (allocation.Type == AllocationType.RentReceipt)
            {
                docNumber = allocation.BookingNumber;
            }
            else
            {
                docNumber = allocation.AddCostId;
            }

            ReceiptNode childNode = FindExistingChild(recNode, allocation.Type, docNumber);

            if (childNode != null)
            {
                // Removing before adding moves an updated allocation to the end of the list.
                recNode.Nodes.Remove(childNode);
            }

            if (rc.AutoAllocation == false)
            {
                rc.Image = _imgChildType.Images[0];
            }
            else
            {
                rc.Image = _imgChildType.Images[1];
            }

            recNode.Nodes.Add(rc);

            // Only an exact zero switches the parent to the fully used image; only
            // DeleteAllocation switches it back.
            if (receipt.TotalAvailable == 0)
            {
                recNode.Image = _imgParentType.Images[3];
            }

            recNode.Available = receipt.TotalAvailable.ToString("0.00");            
        }

        /// <summary>
        /// Finds the child with the same key rule as AddAllocation and refreshes the available
        /// text. The parent goes back to the open-receipt image once any balance is available
        /// again.
        /// </summary>
        public void DeleteAllocation(ReceiptNode parent, Booking booking, Allocation deletedAllocation)
        {
            ReceiptTransaction receipt = booking.Receipts.Find(c => c.DocumentNumber == parent.DocumentNum);
            int docNumber = 0;
            if (deletedAllocation.Type == AllocationType.RentReceipt)
            {
                docNumber = deletedAllocation.BookingNumber;                                       
            }
            else
            {
                docNumber = deletedAllocation.AddCostId;
            }

            ReceiptNode childNode = FindExistingChild(parent, deletedAllocation.Type, docNumber);

            if (childNode != null)
            {
                parent.Nodes.Remove(childNode);
            }

            if (receipt.TotalAvailable > 0)
            {
                parent.Image = _imgParentType.Images[2];
            }

            parent.Available = receipt.TotalAvailable.ToString("0.00");            
        }        
    }
}
