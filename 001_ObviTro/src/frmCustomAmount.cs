/*
 * Asks for a positive amount and caps it at MaximumAmount. Load shows the maximum and pre-fills
 * the box with it, OK parses and clamps the entry, and Amount is read after the dialog returns OK.
 * MaximumAmount must be set before the form is shown, because Load reads it only once.
 */
using System;
using System.Windows.Forms;
using ObviTro.Classes;

namespace ObviTro
{
    /// <summary>
    /// Asks for the amount to allocate from a receipt. The amount is never above MaximumAmount.
    /// </summary>
    public partial class frmCustomAmount : Form
    {
        #region Member Variables
        decimal _maximumAmount;
        decimal _amount;
        #endregion

        public frmCustomAmount()
        {
            InitializeComponent();
        }

        #region Events
        private void frmCustomAmount_Load(object sender, EventArgs e)
        {
            lblMaximum.Text = "Maximum: " + _maximumAmount.ToString("N2");
            // Written without group separators, unlike the label, and selected so that typing
            // replaces it.
            txtAmount.Text = _maximumAmount.ToString("0.00");
            txtAmount.SelectAll();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal amount = TryParseHelper.TryParseFloat(txtAmount.Text);

            if (amount <= 0)
            {
                MessageBox.Show("Please enter an amount greater than 0.", "ObviTro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // An entry above the cap is cut down rather than refused, e.g. 150 against a maximum
            // of 120 gives 120.
            _amount = Math.Min(amount, _maximumAmount);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Properties
        public decimal MaximumAmount
        {
            get { return _maximumAmount; }
            set { _maximumAmount = value; }
        }

        /// <summary>
        /// Set only by OK; after Cancel it keeps its earlier value, which is 0 on a fresh form.
        /// </summary>
        public decimal Amount
        {
            get { return _amount; }
        }
        #endregion
    }
}
