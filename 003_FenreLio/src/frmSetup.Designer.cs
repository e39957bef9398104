namespace FenreLio
{
    partial class frmSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetup));
            this.gboxConnection = new System.Windows.Forms.GroupBox();
            this.chkShowPass = new System.Windows.Forms.CheckBox();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPin = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.gboxExport = new System.Windows.Forms.GroupBox();
            this.chkJumpErrors = new System.Windows.Forms.CheckBox();
            this.cboDateFwd = new System.Windows.Forms.ComboBox();
            this.lblAutoDateFwd = new System.Windows.Forms.Label();
            this.cboInstruction = new System.Windows.Forms.ComboBox();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.ttSetup = new System.Windows.Forms.ToolTip(this.components);
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gboxConnection.SuspendLayout();
            this.gboxExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxConnection
            // 
            this.gboxConnection.Controls.Add(this.chkShowPass);
            this.gboxConnection.Controls.Add(this.txtPin);
            this.gboxConnection.Controls.Add(this.txtPassword);
            this.gboxConnection.Controls.Add(this.txtUsername);
            this.gboxConnection.Controls.Add(this.lblPin);
            this.gboxConnection.Controls.Add(this.lblPassword);
            this.gboxConnection.Controls.Add(this.lblUsername);
            this.gboxConnection.Location = new System.Drawing.Point(13, 13);
            this.gboxConnection.Name = "gboxConnection";
            this.gboxConnection.Size = new System.Drawing.Size(212, 122);
            this.gboxConnection.TabIndex = 0;
            this.gboxConnection.TabStop = false;
            this.gboxConnection.Text = "Sage Pay Connection Settings";
            // 
            // chkShowPass
            // 
            this.chkShowPass.AutoSize = true;
            this.chkShowPass.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkShowPass.Location = new System.Drawing.Point(118, 98);
            this.chkShowPass.Name = "chkShowPass";
            this.chkShowPass.Size = new System.Drawing.Size(88, 17);
            this.chkShowPass.TabIndex = 6;
            this.chkShowPass.Text = "Show Values";
            this.chkShowPass.UseVisualStyleBackColor = true;
            this.chkShowPass.CheckedChanged += new System.EventHandler(this.chkShowPass_CheckedChanged);
            // 
            // txtPin
            // 
            this.txtPin.Location = new System.Drawing.Point(85, 72);
            this.txtPin.MaxLength = 6;
            this.txtPin.Name = "txtPin";
            this.txtPin.PasswordChar = '*';
            this.txtPin.Size = new System.Drawing.Size(121, 20);
            this.txtPin.TabIndex = 5;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(85, 46);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(121, 20);
            this.txtPassword.TabIndex = 4;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(85, 20);
            this.txtUsername.MaxLength = 50;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(121, 20);
            this.txtUsername.TabIndex = 3;
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.Location = new System.Drawing.Point(7, 75);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(25, 13);
            this.lblPin.TabIndex = 2;
            this.lblPin.Text = "Pin:";
            this.ttSetup.SetToolTip(this.lblPin, "Sage Pay Electronic Pin");
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(7, 49);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Password:";
            this.ttSetup.SetToolTip(this.lblPassword, "Sage Pay Password");
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(7, 23);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(58, 13);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Username:";
            this.ttSetup.SetToolTip(this.lblUsername, "Sage Pay Username");
            // 
            // gboxExport
            // 
            this.gboxExport.Controls.Add(this.chkJumpErrors);
            this.gboxExport.Controls.Add(this.cboDateFwd);
            this.gboxExport.Controls.Add(this.lblAutoDateFwd);
            this.gboxExport.Controls.Add(this.cboInstruction);
            this.gboxExport.Controls.Add(this.lblInstruction);
            this.gboxExport.Location = new System.Drawing.Point(13, 142);
            this.gboxExport.Name = "gboxExport";
            this.gboxExport.Size = new System.Drawing.Size(212, 135);
            this.gboxExport.TabIndex = 1;
            this.gboxExport.TabStop = false;
            this.gboxExport.Text = "Export File Settings";
            // 
            // chkJumpErrors
            // 
            this.chkJumpErrors.AutoSize = true;
            this.chkJumpErrors.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            this.chkJumpErrors.Location = new System.Drawing.Point(125, 108);
            this.chkJumpErrors.Name = "chkJumpErrors";
            this.chkJumpErrors.Size = new System.Drawing.Size(81, 17);
            this.chkJumpErrors.TabIndex = 4;
            this.chkJumpErrors.Text = "Jump Errors";
            this.chkJumpErrors.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ttSetup.SetToolTip(this.chkJumpErrors, "Skips over errors and processes all valid transactions");
            this.chkJumpErrors.UseVisualStyleBackColor = true;
            // 
            // cboDateFwd
            // 
            this.cboDateFwd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateFwd.FormattingEnabled = true;
            this.cboDateFwd.Location = new System.Drawing.Point(13, 81);
            this.cboDateFwd.Name = "cboDateFwd";
            this.cboDateFwd.Size = new System.Drawing.Size(193, 21);
            this.cboDateFwd.TabIndex = 3;
            // 
            // lblAutoDateFwd
            // 
            this.lblAutoDateFwd.AutoSize = true;
            this.lblAutoDateFwd.Location = new System.Drawing.Point(10, 65);
            this.lblAutoDateFwd.Name = "lblAutoDateFwd";
            this.lblAutoDateFwd.Size = new System.Drawing.Size(124, 13);
            this.lblAutoDateFwd.TabIndex = 2;
            this.lblAutoDateFwd.Text = "Automatic Date Forward:";
            this.ttSetup.SetToolTip(this.lblAutoDateFwd, "Automatically shift to the next available action date (if unavailable)");
            // 
            // cboInstruction
            // 
            this.cboInstruction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstruction.FormattingEnabled = true;
            this.cboInstruction.Location = new System.Drawing.Point(13, 36);
            this.cboInstruction.Name = "cboInstruction";
            this.cboInstruction.Size = new System.Drawing.Size(193, 21);
            this.cboInstruction.TabIndex = 1;
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(10, 20);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(92, 13);
            this.lblInstruction.TabIndex = 0;
            this.lblInstruction.Text = "Export Instruction:";
            this.ttSetup.SetToolTip(this.lblInstruction, "Instruction Performed by Export File");
            // 
            // ttSetup
            // 
            this.ttSetup.ToolTipTitle = "Setup Assistant";
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(69, 283);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 32);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(150, 283);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(237, 328);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.gboxExport);
            this.Controls.Add(this.gboxConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sage Pay Settings";
            this.gboxConnection.ResumeLayout(false);
            this.gboxConnection.PerformLayout();
            this.gboxExport.ResumeLayout(false);
            this.gboxExport.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gboxConnection;
        private System.Windows.Forms.CheckBox chkShowPass;
        private System.Windows.Forms.TextBox txtPin;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.GroupBox gboxExport;
        private System.Windows.Forms.ComboBox cboInstruction;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.ComboBox cboDateFwd;
        private System.Windows.Forms.Label lblAutoDateFwd;
        private System.Windows.Forms.ToolTip ttSetup;
        private System.Windows.Forms.CheckBox chkJumpErrors;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
    }
}
