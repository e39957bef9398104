/*
 * Lets the user reorder the rent entry and the report groups that auto allocation follows. Load
 * fills the list box with KeyValuePair items from GetAllocationOrder. The up and down buttons move
 * the selected item by removing it and inserting it again. Save collects the keys in list order
 * and hands them to SaveAllocationOrder, which numbers them from 1. Nothing is written until Save
 * is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalvoviaOIBusinessLogic.Data_Layer;

namespace ObviTro
{
    /// <summary>
    /// Shows rent and the report groups in the order auto allocation follows, moves one up or down
    /// and saves the order.
    /// </summary>
    public partial class frmAllocationOrder : Form
    {
        #region Member Variables
        AllocationDataProvider _provider = new AllocationDataProvider();
        #endregion

        public frmAllocationOrder()
        {
            InitializeComponent();
        }

        #region Events
        private void frmAllocationOrder_Load(object sender, EventArgs e)
        {
            // The list box shows each pair's description rather than its report group ID.
            lstOrder.DisplayMember = "Value";
            foreach (KeyValuePair<int, string> group in _provider.GetAllocationOrder())
            {
                lstOrder.Items.Add(group);
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<int> order = new List<int>();
            // Every item is a KeyValuePair added in Load, so the cast in the foreach holds.
            foreach (KeyValuePair<int, string> group in lstOrder.Items)
            {
                order.Add(group.Key);
            }

            _provider.SaveAllocationOrder(order);
            MessageBox.Show("Allocation order saved.", "ObviTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Moves the selected entry one place up (-1) or down (1), if there is room.
        /// </summary>
        private void MoveSelected(int step)
        {
            int index = lstOrder.SelectedIndex;
            int newIndex = index + step;

            // With no selection the index is -1. Moving the first item up gives -1, and moving the
            // last item down gives Count, so in each case nothing moves.
            if (index < 0 || newIndex < 0 || newIndex >= lstOrder.Items.Count)
                return;

            object item = lstOrder.Items[index];
            lstOrder.Items.RemoveAt(index);
            lstOrder.Items.Insert(newIndex, item);
            // Reselecting the item lets repeated clicks keep moving the same entry.
            lstOrder.SelectedIndex = newIndex;
        }
        #endregion
    }
}
