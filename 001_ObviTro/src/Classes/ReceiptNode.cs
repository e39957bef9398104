/*
 * Row object for the receipt tree, used both for receipt parents and for allocation children, with
 * Type telling them apart. The three allocation-only values are stored on set for either type but
 * read back only for children. A parent always reports AddCostId -1, AutoAllocation false and
 * AutoOrder -1, whatever was set. Total and Available hold text already formatted by the model.
 */
using System.Windows.Forms;
using Aga.Controls.Tree;
using ZalvoviaOIBusinessLogic.Classes;

namespace ObviTro.Classes
{
    public enum RecNodeType { ReceiptParent, AllocationChild };

    public class ReceiptNode : Node
    {
        private int _addCostId;
        private bool _autoAllocation;
        private int _autoOrder;

        public string DocumentNum { set; get; }
        
        public string Total { set; get; }

        public string Available { set; get; }

        public RecNodeType Type { set; get; }

        /// <summary>
        /// ReceiptModel.FindExistingChild relies on this value to tell rent children, stored as -1,
        /// from cost children.
        /// </summary>
        public int AddCostId 
        {
            set 
            {
                _addCostId = value;
            }
            get
            {
                if (Type == RecNodeType.AllocationChild)
                {
                    return _addCostId;
                }
                return -1;
            }
        }       

        public bool AutoAllocation
        {
            set
            {
                _autoAllocation = value;
            }
            get
            {
                if (Type == RecNodeType.AllocationChild)
                {
                    return _autoAllocation;
                }
                return false;
            }
        }

        public int AutoOrder
        {
            set
            {
                _autoOrder = value;
            }
            get
            {
                if (Type == RecNodeType.AllocationChild)
                {
                    return _autoOrder;
                }
                return -1;
            }
        }
    }
}
