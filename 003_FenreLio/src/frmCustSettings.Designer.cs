namespace FenreLio
{
    partial class frmCustSettings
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
            this.lblAccOption = new System.Windows.Forms.Label();
            this.cboAccOption = new System.Windows.Forms.ComboBox();
            this.lblDescOption = new System.Windows.Forms.Label();
            this.cboDescOption = new System.Windows.Forms.ComboBox();
            this.lblAmtOption = new System.Windows.Forms.Label();
            this.cboAmtOption = new System.Windows.Forms.ComboBox();
            this.lblExtra1 = new System.Windows.Forms.Label();
            this.cboExtra1 = new System.Windows.Forms.ComboBox();
            this.lblExtra2 = new System.Windows.Forms.Label();
            this.cboExtra2 = new System.Windows.Forms.ComboBox();
            this.lblExtra3 = new System.Windows.Forms.Label();
            this.cboExtra3 = new System.Windows.Forms.ComboBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAccOption
            // 
            this.lblAccOption.AutoSize = true;
            this.lblAccOption.Location = new System.Drawing.Point(12, 18);
            this.lblAccOption.Name = "lblAccOption";
            this.lblAccOption.TabIndex = 0;
            this.lblAccOption.Text = "Account Reference:";
            // 
            // cboAccOption
            // 
            this.cboAccOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccOption.Items.AddRange(new object[] {
            "Client Code",
            "Booking Number"});
            this.cboAccOption.Location = new System.Drawing.Point(120, 15);
            this.cboAccOption.Name = "cboAccOption";
            this.cboAccOption.Size = new System.Drawing.Size(150, 21);
            this.cboAccOption.TabIndex = 1;
            // 
            // lblDescOption
            // 
            this.lblDescOption.AutoSize = true;
            this.lblDescOption.Location = new System.Drawing.Point(12, 45);
            this.lblDescOption.Name = "lblDescOption";
            this.lblDescOption.TabIndex = 2;
            this.lblDescOption.Text = "Account Name:";
            // 
            // cboDescOption
            // 
            this.cboDescOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDescOption.Items.AddRange(new object[] {
            "Client Description",
            "Item Description"});
            this.cboDescOption.Location = new System.Drawing.Point(120, 42);
            this.cboDescOption.Name = "cboDescOption";
            this.cboDescOption.Size = new System.Drawing.Size(150, 21);
            this.cboDescOption.TabIndex = 3;
            // 
            // lblAmtOption
            // 
            this.lblAmtOption.AutoSize = true;
            this.lblAmtOption.Location = new System.Drawing.Point(12, 72);
            this.lblAmtOption.Name = "lblAmtOption";
            this.lblAmtOption.TabIndex = 4;
            this.lblAmtOption.Text = "Amount:";
            // 
            // cboAmtOption
            // 
            this.cboAmtOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAmtOption.Items.AddRange(new object[] {
            "Invoice Total",
            "Rent Only",
            "Set Amount"});
            this.cboAmtOption.Location = new System.Drawing.Point(120, 69);
            this.cboAmtOption.Name = "cboAmtOption";
            this.cboAmtOption.Size = new System.Drawing.Size(150, 21);
            this.cboAmtOption.TabIndex = 5;
            // 
            // lblExtra1
            // 
            this.lblExtra1.AutoSize = true;
            this.lblExtra1.Location = new System.Drawing.Point(12, 99);
            this.lblExtra1.Name = "lblExtra1";
            this.lblExtra1.TabIndex = 6;
            this.lblExtra1.Text = "Extra Field 1:";
            // 
            // cboExtra1
            // 
            this.cboExtra1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExtra1.Items.AddRange(new object[] {
            "Booking Number",
            "Invoice Number",
            "Item Code",
            "Item Description"});
            this.cboExtra1.Location = new System.Drawing.Point(120, 96);
            this.cboExtra1.Name = "cboExtra1";
            this.cboExtra1.Size = new System.Drawing.Size(150, 21);
            this.cboExtra1.TabIndex = 7;
            // 
            // lblExtra2
            // 
            this.lblExtra2.AutoSize = true;
            this.lblExtra2.Location = new System.Drawing.Point(12, 126);
            this.lblExtra2.Name = "lblExtra2";
            this.lblExtra2.TabIndex = 8;
            this.lblExtra2.Text = "Extra Field 2:";
            // 
            // cboExtra2
            // 
            this.cboExtra2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExtra2.Items.AddRange(new object[] {
            "Booking Number",
            "Invoice Number",
            "Item Code",
            "Item Description"});
            this.cboExtra2.Location = new System.Drawing.Point(120, 123);
            this.cboExtra2.Name = "cboExtra2";
            this.cboExtra2.Size = new System.Drawing.Size(150, 21);
            this.cboExtra2.TabIndex = 9;
            // 
            // lblExtra3
            // 
            this.lblExtra3.AutoSize = true;
            this.lblExtra3.Location = new System.Drawing.Point(12, 153);
            this.lblExtra3.Name = "lblExtra3";
            this.lblExtra3.TabIndex = 10;
            this.lblExtra3.Text = "Extra Field 3:";
            // 
            // cboExtra3
            // 
            this.cboExtra3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExtra3.Items.AddRange(new object[] {
            "Booking Number",
            "Invoice Number",
            "Item Code",
            "Item Description"});
            this.cboExtra3.Location = new System.Drawing.Point(120, 150);
            this.cboExtra3.Name = "cboExtra3";
            this.cboExtra3.Size = new System.Drawing.Size(150, 21);
            this.cboExtra3.TabIndex = 11;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(114, 185);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 32);
            this.btnAccept.TabIndex = 12;
            this.btnAccept.Text = "Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmCustSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 230);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.cboAccOption);
            this.Controls.Add(this.lblAccOption);
            this.Controls.Add(this.cboDescOption);
            this.Controls.Add(this.lblDescOption);
            this.Controls.Add(this.cboAmtOption);
            this.Controls.Add(this.lblAmtOption);
            this.Controls.Add(this.cboExtra1);
            this.Controls.Add(this.lblExtra1);
            this.Controls.Add(this.cboExtra2);
            this.Controls.Add(this.lblExtra2);
            this.Controls.Add(this.cboExtra3);
            this.Controls.Add(this.lblExtra3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAccOption;
        private System.Windows.Forms.ComboBox cboAccOption;
        private System.Windows.Forms.Label lblDescOption;
        private System.Windows.Forms.ComboBox cboDescOption;
        private System.Windows.Forms.Label lblAmtOption;
        private System.Windows.Forms.ComboBox cboAmtOption;
        private System.Windows.Forms.Label lblExtra1;
        private System.Windows.Forms.ComboBox cboExtra1;
        private System.Windows.Forms.Label lblExtra2;
        private System.Windows.Forms.ComboBox cboExtra2;
        private System.Windows.Forms.Label lblExtra3;
        private System.Windows.Forms.ComboBox cboExtra3;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
    }
}
