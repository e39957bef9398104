/*
 * Row object for the booking tree, covering rent and additional-cost parents and their allocation
 * children. Amounts are kept as text, and Outstanding parses them back to give what is still
 * unallocated: a Total of 500.00 with 320.00 allocated leaves 180.00. Children report 0 and an
 * empty display text.
 */
using System;
using Aga.Controls.Tree;

namespace ObviTro.Classes
{
    public enum ResNodeType { RentParent, AddCostParent, AllocationChild };

    public class ReservationNode : Node
    {
        public string Code { set; get; }

        public string Description { set; get; }

        public string Total { set; get; }

        public string TotalAllocated { set; get; }

        public ResNodeType Type { set; get; }

        public int AddCostId { set; get; }

        public decimal Outstanding
        {
            get
            {
                decimal output = 0M;
                if (!(Type == ResNodeType.AllocationChild))
                {
                    // Convert.ToDecimal uses the current culture and throws FormatException on a
                    // blank string, so a parent needs both texts set.
                    output = Convert.ToDecimal(this.Total) - Convert.ToDecimal(this.TotalAllocated);
                }
                
                return output;
            }
        }

        public string OutstandingDisplay
        {
            get
            {
                if (!(Type == ResNodeType.AllocationChild))
                {
                    return Outstanding.ToString("0.00");
                }
                
                return "";
            }
        }
    }
}
