using System;
using System.Windows.Forms;
using FenreLio.Classes;

namespace FenreLio
{
    /// <summary>
    /// Edits the customer export settings: which fields fill the account reference, the account
    /// name, the amount and the three extra fields of each debit order line.
    /// </summary>
    public partial class frmCustSettings : Form
    {
        #region Global Variables
        ClientSettings _settings = new ClientSettings();
        #endregion

        #region Constructor
        public frmCustSettings()
        {
            InitializeComponent();

            // The combo box indexes are the stored option values (see DebitOrder).
            _settings.LoadClientSettings();
            cboAccOption.SelectedIndex = _settings.AccOption;
            cboDescOption.SelectedIndex = _settings.DescOption;
            cboAmtOption.SelectedIndex = _settings.AmtOption;
            cboExtra1.SelectedIndex = _settings.ExtraOption1;
            cboExtra2.SelectedIndex = _settings.ExtraOption2;
            cboExtra3.SelectedIndex = _settings.ExtraOption3;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Saves the settings and closes the form.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            _settings.AccOption = cboAccOption.SelectedIndex;
            _settings.DescOption = cboDescOption.SelectedIndex;
            _settings.AmtOption = cboAmtOption.SelectedIndex;
            _settings.ExtraOption1 = cboExtra1.SelectedIndex;
            _settings.ExtraOption2 = cboExtra2.SelectedIndex;
            _settings.ExtraOption3 = cboExtra3.SelectedIndex;
            _settings.SaveClientSettings();

            MessageBox.Show("Customer Settings saved successfully.", "FenreLio", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        /// <summary>
        /// Closes the form without saving.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
