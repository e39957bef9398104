/*
 * Fills a single-select list with every customer from CustomerDataProvider when the form loads,
 * keeping each customer object in its item's Tag. That Tag is read back when Select is clicked or
 * a row is double-clicked. The caller checks the dialog result or SelectedCustomer after the form
 * closes.
 */
using System;
using System.Windows.Forms;
using ZalvoviaOIBusinessLogic.Classes;
using ZalvoviaOIBusinessLogic.Data_Layer;

namespace ObviTro
{
    /// <summary>
    /// Lists the customers and returns the one picked. SelectedCustomer stays null when the form is
    /// cancelled.
    /// </summary>
    public partial class frmCustomers : Form
    {
        #region Member Variables
        OICustomer _selectedCustomer;
        #endregion

        public frmCustomers()
        {
            InitializeComponent();
        }

        #region Events
        private void frmCustomers_Load(object sender, EventArgs e)
        {
            CustomerDataProvider provider = new CustomerDataProvider();

            foreach (OICustomer customer in provider.LoadAllCustomers())
            {
                ListViewItem item = new ListViewItem(customer.Code);
                item.SubItems.Add(customer.Description);
                // The Tag carries the object itself, so picking a row needs no lookup by code.
                item.Tag = customer;
                lvwCustomers.Items.Add(item);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Pressing Enter also reaches here, since btnSelect is the AcceptButton, and there may
            // be nothing selected.
            if (lvwCustomers.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select a customer.", "ObviTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // MultiSelect is off, so index 0 is the only selected item.
            _selectedCustomer = (OICustomer)lvwCustomers.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _selectedCustomer = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Properties
        public OICustomer SelectedCustomer
        {
            get { return _selectedCustomer; }
        }
        #endregion
    }
}
