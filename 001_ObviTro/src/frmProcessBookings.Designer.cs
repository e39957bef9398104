namespace ObviTro
{
    partial class frmProcessBookings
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProcessBookings));
            this.spltMain = new System.Windows.Forms.SplitContainer();
            this.spltProcess = new System.Windows.Forms.SplitContainer();
            this.spltFilters = new System.Windows.Forms.SplitContainer();
            this.gbxDateFilter = new System.Windows.Forms.GroupBox();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.gbxCustFilter = new System.Windows.Forms.GroupBox();
            this.btnSelectCustFrom = new System.Windows.Forms.Button();
            this.txtCustFrom = new System.Windows.Forms.TextBox();
            this.lblCustFrom = new System.Windows.Forms.Label();
            this.cboCustFilter = new System.Windows.Forms.ComboBox();
            this.lblCustMode = new System.Windows.Forms.Label();
            this.prgBooking = new System.Windows.Forms.ProgressBar();
            this.lblRes = new System.Windows.Forms.Label();
            this.prgCustomer = new System.Windows.Forms.ProgressBar();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.chkClearAlloc = new System.Windows.Forms.CheckBox();
            this.btnSetupOrder = new System.Windows.Forms.Button();
            this.btnProcess = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.bgwAllocator = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.spltMain)).BeginInit();
            this.spltMain.Panel1.SuspendLayout();
            this.spltMain.Panel2.SuspendLayout();
            this.spltMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltProcess)).BeginInit();
            this.spltProcess.Panel1.SuspendLayout();
            this.spltProcess.Panel2.SuspendLayout();
            this.spltProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltFilters)).BeginInit();
            this.spltFilters.Panel1.SuspendLayout();
            this.spltFilters.Panel2.SuspendLayout();
            this.spltFilters.SuspendLayout();
            this.gbxDateFilter.SuspendLayout();
            this.gbxCustFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // spltMain
            // 
            this.spltMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spltMain.IsSplitterFixed = true;
            this.spltMain.Location = new System.Drawing.Point(0, 0);
            this.spltMain.Name = "spltMain";
            this.spltMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltMain.Panel1
            // 
            this.spltMain.Panel1.Controls.Add(this.spltProcess);
            // 
            // spltMain.Panel2
            // 
            this.spltMain.Panel2.Controls.Add(this.chkClearAlloc);
            this.spltMain.Panel2.Controls.Add(this.btnSetupOrder);
            this.spltMain.Panel2.Controls.Add(this.btnProcess);
            this.spltMain.Panel2.Controls.Add(this.btnCancel);
            this.spltMain.Size = new System.Drawing.Size(467, 251);
            this.spltMain.SplitterDistance = 216;
            this.spltMain.TabIndex = 1;
            // 
            // spltProcess
            // 
            this.spltProcess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spltProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltProcess.IsSplitterFixed = true;
            this.spltProcess.Location = new System.Drawing.Point(0, 0);
            this.spltProcess.Name = "spltProcess";
            this.spltProcess.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltProcess.Panel1
            // 
            this.spltProcess.Panel1.Controls.Add(this.spltFilters);
            // 
            // spltProcess.Panel2
            // 
            this.spltProcess.Panel2.Controls.Add(this.prgBooking);
            this.spltProcess.Panel2.Controls.Add(this.lblRes);
            this.spltProcess.Panel2.Controls.Add(this.prgCustomer);
            this.spltProcess.Panel2.Controls.Add(this.lblCustCode);
            this.spltProcess.Size = new System.Drawing.Size(467, 216);
            this.spltProcess.SplitterDistance = 102;
            this.spltProcess.TabIndex = 0;
            // 
            // spltFilters
            // 
            this.spltFilters.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spltFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltFilters.IsSplitterFixed = true;
            this.spltFilters.Location = new System.Drawing.Point(0, 0);
            this.spltFilters.Name = "spltFilters";
            // 
            // spltFilters.Panel1
            // 
            this.spltFilters.Panel1.Controls.Add(this.gbxDateFilter);
            // 
            // spltFilters.Panel2
            // 
            this.spltFilters.Panel2.Controls.Add(this.gbxCustFilter);
            this.spltFilters.Size = new System.Drawing.Size(467, 102);
            this.spltFilters.SplitterDistance = 229;
            this.spltFilters.TabIndex = 0;
            // 
            // gbxDateFilter
            // 
            this.gbxDateFilter.Controls.Add(this.dtpTo);
            this.gbxDateFilter.Controls.Add(this.lblDateTo);
            this.gbxDateFilter.Controls.Add(this.dtpFrom);
            this.gbxDateFilter.Controls.Add(this.lblDateFrom);
            this.gbxDateFilter.Location = new System.Drawing.Point(7, 10);
            this.gbxDateFilter.Name = "gbxDateFilter";
            this.gbxDateFilter.Size = new System.Drawing.Size(207, 83);
            this.gbxDateFilter.TabIndex = 5;
            this.gbxDateFilter.TabStop = false;
            this.gbxDateFilter.Text = "Date Filter";
            // 
            // dtpTo
            // 
            this.dtpTo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTo.Location = new System.Drawing.Point(43, 45);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(156, 20);
            this.dtpTo.TabIndex = 8;
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(6, 48);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(23, 13);
            this.lblDateTo.TabIndex = 7;
            this.lblDateTo.Text = "To:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpFrom.Location = new System.Drawing.Point(43, 19);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(156, 20);
            this.dtpFrom.TabIndex = 6;
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(6, 22);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(33, 13);
            this.lblDateFrom.TabIndex = 5;
            this.lblDateFrom.Text = "From:";
            // 
            // gbxCustFilter
            // 
            this.gbxCustFilter.Controls.Add(this.btnSelectCustFrom);
            this.gbxCustFilter.Controls.Add(this.txtCustFrom);
            this.gbxCustFilter.Controls.Add(this.lblCustFrom);
            this.gbxCustFilter.Controls.Add(this.cboCustFilter);
            this.gbxCustFilter.Controls.Add(this.lblCustMode);
            this.gbxCustFilter.Location = new System.Drawing.Point(3, 10);
            this.gbxCustFilter.Name = "gbxCustFilter";
            this.gbxCustFilter.Size = new System.Drawing.Size(220, 83);
            this.gbxCustFilter.TabIndex = 0;
            this.gbxCustFilter.TabStop = false;
            this.gbxCustFilter.Text = "Customer Filter";
            // 
            // btnSelectCustFrom
            // 
            this.btnSelectCustFrom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectCustFrom.BackgroundImage")));
            this.btnSelectCustFrom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSelectCustFrom.FlatAppearance.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.btnSelectCustFrom.FlatAppearance.BorderSize = 0;
            this.btnSelectCustFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectCustFrom.Location = new System.Drawing.Point(186, 46);
            this.btnSelectCustFrom.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectCustFrom.Name = "btnSelectCustFrom";
            this.btnSelectCustFrom.Size = new System.Drawing.Size(18, 18);
            this.btnSelectCustFrom.TabIndex = 11;
            this.btnSelectCustFrom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSelectCustFrom.UseVisualStyleBackColor = true;
            this.btnSelectCustFrom.Click += new System.EventHandler(this.btnSelectCustFrom_Click);
            // 
            // txtCustFrom
            // 
            this.txtCustFrom.Location = new System.Drawing.Point(74, 45);
            this.txtCustFrom.Name = "txtCustFrom";
            this.txtCustFrom.ReadOnly = true;
            this.txtCustFrom.Size = new System.Drawing.Size(131, 20);
            this.txtCustFrom.TabIndex = 10;
            // 
            // lblCustFrom
            // 
            this.lblCustFrom.AutoSize = true;
            this.lblCustFrom.Location = new System.Drawing.Point(6, 48);
            this.lblCustFrom.Name = "lblCustFrom";
            this.lblCustFrom.Size = new System.Drawing.Size(54, 13);
            this.lblCustFrom.TabIndex = 9;
            this.lblCustFrom.Text = "Customer:";
            // 
            // cboCustFilter
            // 
            this.cboCustFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustFilter.FormattingEnabled = true;
            this.cboCustFilter.Items.AddRange(new object[] {
            "None (All Customers)",
            "Single Customer"});
            this.cboCustFilter.Location = new System.Drawing.Point(74, 18);
            this.cboCustFilter.Name = "cboCustFilter";
            this.cboCustFilter.Size = new System.Drawing.Size(131, 21);
            this.cboCustFilter.TabIndex = 7;
            this.cboCustFilter.SelectedIndexChanged += new System.EventHandler(this.cboCustFilter_SelectedIndexChanged);
            // 
            // lblCustMode
            // 
            this.lblCustMode.AutoSize = true;
            this.lblCustMode.Location = new System.Drawing.Point(6, 22);
            this.lblCustMode.Name = "lblCustMode";
            this.lblCustMode.Size = new System.Drawing.Size(62, 13);
            this.lblCustMode.TabIndex = 6;
            this.lblCustMode.Text = "Filter Mode:";
            // 
            // prgBooking
            // 
            this.prgBooking.Location = new System.Drawing.Point(7, 67);
            this.prgBooking.Name = "prgBooking";
            this.prgBooking.Size = new System.Drawing.Size(449, 23);
            this.prgBooking.TabIndex = 3;
            // 
            // lblRes
            // 
            this.lblRes.AutoSize = true;
            this.lblRes.Location = new System.Drawing.Point(4, 51);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(96, 13);
            this.lblRes.TabIndex = 2;
            this.lblRes.Text = "Reservation: None";
            // 
            // prgCustomer
            // 
            this.prgCustomer.Location = new System.Drawing.Point(7, 25);
            this.prgCustomer.Name = "prgCustomer";
            this.prgCustomer.Size = new System.Drawing.Size(449, 23);
            this.prgCustomer.Step = 1;
            this.prgCustomer.TabIndex = 1;
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Location = new System.Drawing.Point(4, 9);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(83, 13);
            this.lblCustCode.TabIndex = 0;
            this.lblCustCode.Text = "Customer: None";
            // 
            // chkClearAlloc
            // 
            this.chkClearAlloc.AutoSize = true;
            this.chkClearAlloc.Location = new System.Drawing.Point(149, 7);
            this.chkClearAlloc.Name = "chkClearAlloc";
            this.chkClearAlloc.Size = new System.Drawing.Size(143, 17);
            this.chkClearAlloc.TabIndex = 5;
            this.chkClearAlloc.Text = "Clear Existing Allocations";
            this.chkClearAlloc.UseVisualStyleBackColor = true;
            // 
            // btnSetupOrder
            // 
            this.btnSetupOrder.Location = new System.Drawing.Point(9, 0);
            this.btnSetupOrder.Name = "btnSetupOrder";
            this.btnSetupOrder.Size = new System.Drawing.Size(130, 28);
            this.btnSetupOrder.TabIndex = 4;
            this.btnSetupOrder.Text = "Setup Allocation Order";
            this.btnSetupOrder.UseVisualStyleBackColor = true;
            this.btnSetupOrder.Click += new System.EventHandler(this.btnSetupOrder_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new System.Drawing.Point(298, 0);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(79, 28);
            this.btnProcess.TabIndex = 3;
            this.btnProcess.Text = "Auto Allocate";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(383, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // bgwAllocator
            // 
            this.bgwAllocator.WorkerReportsProgress = true;
            this.bgwAllocator.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAllocator_DoWork);
            this.bgwAllocator.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwAllocator_ProgressChanged);
            this.bgwAllocator.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwAllocator_RunWorkerCompleted);
            // 
            // frmProcessBookings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 251);
            this.Controls.Add(this.spltMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProcessBookings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Reservation Processing";
            this.Load += new System.EventHandler(this.frmProcessBookings_Load);
            this.spltMain.Panel1.ResumeLayout(false);
            this.spltMain.Panel2.ResumeLayout(false);
            this.spltMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltMain)).EndInit();
            this.spltMain.ResumeLayout(false);
            this.spltProcess.Panel1.ResumeLayout(false);
            this.spltProcess.Panel2.ResumeLayout(false);
            this.spltProcess.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltProcess)).EndInit();
            this.spltProcess.ResumeLayout(false);
            this.spltFilters.Panel1.ResumeLayout(false);
            this.spltFilters.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltFilters)).EndInit();
            this.spltFilters.ResumeLayout(false);
            this.gbxDateFilter.ResumeLayout(false);
            this.gbxDateFilter.PerformLayout();
            this.gbxCustFilter.ResumeLayout(false);
            this.gbxCustFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer spltMain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.Button btnSetupOrder;
        private System.Windows.Forms.SplitContainer spltProcess;
        private System.Windows.Forms.ProgressBar prgBooking;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.ProgressBar prgCustomer;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.SplitContainer spltFilters;
        private System.Windows.Forms.GroupBox gbxDateFilter;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.GroupBox gbxCustFilter;
        private System.Windows.Forms.ComboBox cboCustFilter;
        private System.Windows.Forms.Label lblCustMode;
        private System.ComponentModel.BackgroundWorker bgwAllocator;
        private System.Windows.Forms.Button btnSelectCustFrom;
        private System.Windows.Forms.TextBox txtCustFrom;
        private System.Windows.Forms.Label lblCustFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.CheckBox chkClearAlloc;
    }
}
