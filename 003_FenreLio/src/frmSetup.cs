using System;
using System.Windows.Forms;
using FenreLio.Classes;

namespace FenreLio
{
    public partial class frmSetup : Form
    {
        /// <summary>
        /// Global variables
        /// </summary>
        #region Global Variables
        SagePaySettings _settings;
        #endregion
              
        /// <summary>
        /// Initializes form and calls basic funcs on load.
        /// </summary>
        #region Constructor
        public frmSetup()
        {
            InitializeComponent();

            // The combo boxes are filled before LoadSettings runs, because setting SelectedIndex
            // on an empty list would throw.
            PopulateInstructions();
            PopulateDateFwdOptions();
            LoadSettings();
        }
        #endregion
        
        /// <summary>
        /// Eventhandlers.
        /// </summary>
        #region Event Handlers
        /// <summary>
        /// Event handler for the Checked change of chkShowPass.
        /// Changes the visibility of our password values.
        /// </summary>
        private void chkShowPass_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowPass.Checked)
            {
                // A PasswordChar of '\0' shows the text in plain characters; both the password and
                // the PIN are toggled together.
                txtPassword.PasswordChar = '\0';
                txtPin.PasswordChar = '\0';
            }
            else
            {
                txtPassword.PasswordChar = '*';
                txtPin.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Event handler for Btn Cancel Click.
        /// Closes the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Event handler for Btn Accept Click.
        /// Saves settings and closes for.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            string strErrorMsg = "";

            // Only the first empty field is reported, and input made only of spaces counts as
            // empty because it is trimmed first.
            if (txtUsername.Text.Trim() == "")
            {
                strErrorMsg = "Please enter a valid Username.";
            }
            else if (txtPassword.Text.Trim() == "")
            {
                strErrorMsg = "Please enter a valid Password.";
            }
            else if (txtPin.Text.Trim() == "")
            {
                strErrorMsg = "Please enter a valid Sage Pay PIN.";
            }

            if (strErrorMsg.Length > 0)
            {
                MessageBox.Show(strErrorMsg, "FenreLio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Settings are saved only when all three login fields are filled; otherwise the
                // form stays open.
                SaveSettings();
                MessageBox.Show("Sage Pay Settings saved successfully.", "FenreLio", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// Private subs and funcs.
        /// </summary>
        #region Private Subs & Funcs
        /// <summary>
        /// Populates the instructions combo box.
        /// </summary>
        private void PopulateInstructions()
        {
            // The items are added in the same order as the ExportInstruction enum values 0 to 6,
            // because SaveSettings stores the selected index as that enum.
            cboInstruction.Items.Clear();

            cboInstruction.Items.Add("Validate File");
            cboInstruction.Items.Add("Update Debit Master File");
            cboInstruction.Items.Add("Two Day Debit Batch Run");
            cboInstruction.Items.Add("Same Day Debit Batch Run");
            cboInstruction.Items.Add("NAEDO Batch Run");
            cboInstruction.Items.Add("Update Beneficiaries");
            cboInstruction.Items.Add("Payment Batch Upload");
        }

        /// <summary>
        /// Populates the date forward combo box.
        /// </summary>
        private void PopulateDateFwdOptions()
        {
            // Index 0 maps to ExportAutoForward.DoNotUseAF and index 1 to UseAF, so these two
            // items must keep this order.
            cboDateFwd.Items.Clear();

            cboDateFwd.Items.Add("Do not use Date Forward");
            cboDateFwd.Items.Add("Use Auto Forward");
        }

        /// <summary>
        /// Loads our application settings.
        /// </summary>
        private void LoadSettings()
        {
            _settings = new SagePaySettings();
            _settings.LoadSettings();

            txtUsername.Text = _settings.Username;
            txtPassword.Text = _settings.Password;
            txtPin.Text = _settings.Pin;

            // The combo box index is cast straight from the enum, so the order of the items added
            // in PopulateInstructions must match ExportInstruction exactly.
            cboInstruction.SelectedIndex = (int)_settings.Instruction;
            cboDateFwd.SelectedIndex = (int)_settings.AutoForwardOption;
            chkJumpErrors.Checked = _settings.JumpErrors;
        }

        /// <summary>
        /// Saves our settings.
        /// </summary>
        private void SaveSettings()
        {
            _settings.Username = txtUsername.Text.Trim();
            _settings.Password = txtPassword.Text.Trim();
            _settings.Pin = txtPin.Text.Trim();
            // With a DropDownList style the selection cannot be free text, so the index is always
            // a valid enum value once LoadSettings has set it.
            _settings.Instruction = (Enums.ExportInstruction)cboInstruction.SelectedIndex;
            _settings.AutoForwardOption = (Enums.ExportAutoForward)cboDateFwd.SelectedIndex;
            _settings.JumpErrors = chkJumpErrors.Checked;

            _settings.SaveSettings();
        }
        #endregion
    }
}
