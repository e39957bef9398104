namespace ObviTro
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.spltForm = new System.Windows.Forms.SplitContainer();
            this.spltMain = new System.Windows.Forms.SplitContainer();
            this.lblCustDesc = new System.Windows.Forms.Label();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.btnSelectCustomer = new System.Windows.Forms.Button();
            this.splitBody = new System.Windows.Forms.SplitContainer();
            this.spltReservations = new System.Windows.Forms.SplitContainer();
            this.gbxFilterSort = new System.Windows.Forms.GroupBox();
            this.cboSortOrder = new System.Windows.Forms.ComboBox();
            this.lblSortOrder = new System.Windows.Forms.Label();
            this.cboStatusFilter = new System.Windows.Forms.ComboBox();
            this.lblStatusFilter = new System.Windows.Forms.Label();
            this.btnLoadRes = new System.Windows.Forms.Button();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lvwReservations = new System.Windows.Forms.ListView();
            this.Booking = new System.Windows.Forms.ColumnHeader();
            this.InvNum = new System.Windows.Forms.ColumnHeader();
            this.Status = new System.Windows.Forms.ColumnHeader();
            this.spltDetails = new System.Windows.Forms.SplitContainer();
            this.spltDetailsHeader = new System.Windows.Forms.SplitContainer();
            this.pnlSaveRequired = new System.Windows.Forms.Panel();
            this.lblChangeStatus = new System.Windows.Forms.Label();
            this.imgChangeStatus = new System.Windows.Forms.PictureBox();
            this.lblResDetails = new System.Windows.Forms.Label();
            this.picResStatus = new System.Windows.Forms.PictureBox();
            this.lblRecDetails = new System.Windows.Forms.Label();
            this.picReceipt = new System.Windows.Forms.PictureBox();
            this.tabOperations = new System.Windows.Forms.TabControl();
            this.tbpRentAllocations = new System.Windows.Forms.TabPage();
            this.spltRentAllocations = new System.Windows.Forms.SplitContainer();
            this.tvwResAllocations = new Aga.Controls.Tree.TreeViewAdv();
            this.colCode = new Aga.Controls.Tree.TreeColumn();
            this.colDescription = new Aga.Controls.Tree.TreeColumn();
            this.colItemTotal = new Aga.Controls.Tree.TreeColumn();
            this.colItemAllocated = new Aga.Controls.Tree.TreeColumn();
            this.colOutstanding = new Aga.Controls.Tree.TreeColumn();
            this.nctrlIcon = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nctrlCode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nctrlDesc = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nctrlTotal = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nctrlAllocated = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nctrlOutstanding = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.tvwRecAllocations = new Aga.Controls.Tree.TreeViewAdv();
            this.colDocNum = new Aga.Controls.Tree.TreeColumn();
            this.colDocTotal = new Aga.Controls.Tree.TreeColumn();
            this.colDocAvailable = new Aga.Controls.Tree.TreeColumn();
            this.nctrlDocIcon = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nctrlDocNum = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nctrlDocTotal = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nctrlDocAvailable = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.btnAutoAllocate = new System.Windows.Forms.Button();
            this.btnAdvAutoAlloc = new System.Windows.Forms.Button();
            this.pnlToggleStatus = new System.Windows.Forms.Panel();
            this.lblCustomAmtToggle = new System.Windows.Forms.Label();
            this.imgCustomAmtToggle = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.colId = new Aga.Controls.Tree.TreeColumn();
            this.colDesc = new Aga.Controls.Tree.TreeColumn();
            this.colTotal = new Aga.Controls.Tree.TreeColumn();
            this.colAllocated = new Aga.Controls.Tree.TreeColumn();
            this.imgReceipts = new System.Windows.Forms.ImageList(this.components);
            this.imgResStatus = new System.Windows.Forms.ImageList(this.components);
            this.imgParentType = new System.Windows.Forms.ImageList(this.components);
            this.imgToggles = new System.Windows.Forms.ImageList(this.components);
            this.imgReceiptChild = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.spltForm)).BeginInit();
            this.spltForm.Panel1.SuspendLayout();
            this.spltForm.Panel2.SuspendLayout();
            this.spltForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltMain)).BeginInit();
            this.spltMain.Panel1.SuspendLayout();
            this.spltMain.Panel2.SuspendLayout();
            this.spltMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitBody)).BeginInit();
            this.splitBody.Panel1.SuspendLayout();
            this.splitBody.Panel2.SuspendLayout();
            this.splitBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltReservations)).BeginInit();
            this.spltReservations.Panel1.SuspendLayout();
            this.spltReservations.Panel2.SuspendLayout();
            this.spltReservations.SuspendLayout();
            this.gbxFilterSort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltDetails)).BeginInit();
            this.spltDetails.Panel1.SuspendLayout();
            this.spltDetails.Panel2.SuspendLayout();
            this.spltDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltDetailsHeader)).BeginInit();
            this.spltDetailsHeader.Panel1.SuspendLayout();
            this.spltDetailsHeader.Panel2.SuspendLayout();
            this.spltDetailsHeader.SuspendLayout();
            this.pnlSaveRequired.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgChangeStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReceipt)).BeginInit();
            this.tabOperations.SuspendLayout();
            this.tbpRentAllocations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltRentAllocations)).BeginInit();
            this.spltRentAllocations.Panel1.SuspendLayout();
            this.spltRentAllocations.Panel2.SuspendLayout();
            this.spltRentAllocations.SuspendLayout();
            this.pnlToggleStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCustomAmtToggle)).BeginInit();
            this.SuspendLayout();
            // 
            // spltForm
            // 
            this.spltForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltForm.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spltForm.IsSplitterFixed = true;
            this.spltForm.Location = new System.Drawing.Point(0, 0);
            this.spltForm.Name = "spltForm";
            this.spltForm.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltForm.Panel1
            // 
            this.spltForm.Panel1.Controls.Add(this.spltMain);
            // 
            // spltForm.Panel2
            // 
            this.spltForm.Panel2.Controls.Add(this.btnAutoAllocate);
            this.spltForm.Panel2.Controls.Add(this.btnAdvAutoAlloc);
            this.spltForm.Panel2.Controls.Add(this.pnlToggleStatus);
            this.spltForm.Panel2.Controls.Add(this.btnSave);
            this.spltForm.Panel2.Controls.Add(this.btnExit);
            this.spltForm.Size = new System.Drawing.Size(1019, 567);
            this.spltForm.SplitterDistance = 528;
            this.spltForm.TabIndex = 0;
            // 
            // spltMain
            // 
            this.spltMain.BackColor = System.Drawing.Color.White;
            this.spltMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spltMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spltMain.IsSplitterFixed = true;
            this.spltMain.Location = new System.Drawing.Point(0, 0);
            this.spltMain.Name = "spltMain";
            this.spltMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltMain.Panel1
            // 
            this.spltMain.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.spltMain.Panel1.Controls.Add(this.lblCustDesc);
            this.spltMain.Panel1.Controls.Add(this.lblCustCode);
            this.spltMain.Panel1.Controls.Add(this.btnSelectCustomer);
            this.spltMain.Panel1MinSize = 10;
            // 
            // spltMain.Panel2
            // 
            this.spltMain.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.spltMain.Panel2.Controls.Add(this.splitBody);
            this.spltMain.Size = new System.Drawing.Size(1019, 528);
            this.spltMain.SplitterDistance = 74;
            this.spltMain.TabIndex = 1;
            // 
            // lblCustDesc
            // 
            this.lblCustDesc.AutoSize = true;
            this.lblCustDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustDesc.ForeColor = System.Drawing.Color.DimGray;
            this.lblCustDesc.Location = new System.Drawing.Point(73, 25);
            this.lblCustDesc.Name = "lblCustDesc";
            this.lblCustDesc.Size = new System.Drawing.Size(130, 15);
            this.lblCustDesc.TabIndex = 2;
            this.lblCustDesc.Text = "No Customer Selected";
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustCode.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblCustCode.Location = new System.Drawing.Point(73, 7);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(44, 18);
            this.lblCustCode.TabIndex = 1;
            this.lblCustCode.Text = "None";
            // 
            // btnSelectCustomer
            // 
            this.btnSelectCustomer.BackColor = System.Drawing.Color.White;
            this.btnSelectCustomer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectCustomer.BackgroundImage")));
            this.btnSelectCustomer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectCustomer.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnSelectCustomer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnSelectCustomer.Location = new System.Drawing.Point(3, 3);
            this.btnSelectCustomer.Name = "btnSelectCustomer";
            this.btnSelectCustomer.Size = new System.Drawing.Size(64, 64);
            this.btnSelectCustomer.TabIndex = 0;
            this.btnSelectCustomer.UseVisualStyleBackColor = false;
            this.btnSelectCustomer.Click += new System.EventHandler(this.btnSelectCustomer_Click);
            // 
            // splitBody
            // 
            this.splitBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitBody.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitBody.IsSplitterFixed = true;
            this.splitBody.Location = new System.Drawing.Point(0, 0);
            this.splitBody.Name = "splitBody";
            // 
            // splitBody.Panel1
            // 
            this.splitBody.Panel1.Controls.Add(this.spltReservations);
            // 
            // splitBody.Panel2
            // 
            this.splitBody.Panel2.Controls.Add(this.spltDetails);
            this.splitBody.Size = new System.Drawing.Size(1015, 446);
            this.splitBody.SplitterDistance = 240;
            this.splitBody.SplitterWidth = 3;
            this.splitBody.TabIndex = 1;
            // 
            // spltReservations
            // 
            this.spltReservations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltReservations.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spltReservations.IsSplitterFixed = true;
            this.spltReservations.Location = new System.Drawing.Point(0, 0);
            this.spltReservations.Name = "spltReservations";
            this.spltReservations.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltReservations.Panel1
            // 
            this.spltReservations.Panel1.Controls.Add(this.gbxFilterSort);
            this.spltReservations.Panel1.Controls.Add(this.btnLoadRes);
            this.spltReservations.Panel1.Controls.Add(this.dtpTo);
            this.spltReservations.Panel1.Controls.Add(this.lblDateTo);
            this.spltReservations.Panel1.Controls.Add(this.dtpFrom);
            this.spltReservations.Panel1.Controls.Add(this.lblDateFrom);
            // 
            // spltReservations.Panel2
            // 
            this.spltReservations.Panel2.Controls.Add(this.lvwReservations);
            this.spltReservations.Size = new System.Drawing.Size(238, 444);
            this.spltReservations.SplitterDistance = 166;
            this.spltReservations.TabIndex = 0;
            // 
            // gbxFilterSort
            // 
            this.gbxFilterSort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxFilterSort.Controls.Add(this.cboSortOrder);
            this.gbxFilterSort.Controls.Add(this.lblSortOrder);
            this.gbxFilterSort.Controls.Add(this.cboStatusFilter);
            this.gbxFilterSort.Controls.Add(this.lblStatusFilter);
            this.gbxFilterSort.Location = new System.Drawing.Point(6, 86);
            this.gbxFilterSort.Name = "gbxFilterSort";
            this.gbxFilterSort.Size = new System.Drawing.Size(227, 67);
            this.gbxFilterSort.TabIndex = 5;
            this.gbxFilterSort.TabStop = false;
            // 
            // cboSortOrder
            // 
            this.cboSortOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSortOrder.FormattingEnabled = true;
            this.cboSortOrder.Items.AddRange(new object[] {
            "Status",
            "Booking",
            "Invoice",
            "ItemCode"});
            this.cboSortOrder.Location = new System.Drawing.Point(77, 36);
            this.cboSortOrder.Name = "cboSortOrder";
            this.cboSortOrder.Size = new System.Drawing.Size(144, 21);
            this.cboSortOrder.TabIndex = 3;
            this.cboSortOrder.SelectedIndexChanged += new System.EventHandler(this.cboSortOrder_SelectedIndexChanged);
            // 
            // lblSortOrder
            // 
            this.lblSortOrder.AutoSize = true;
            this.lblSortOrder.Location = new System.Drawing.Point(6, 39);
            this.lblSortOrder.Name = "lblSortOrder";
            this.lblSortOrder.Size = new System.Drawing.Size(58, 13);
            this.lblSortOrder.TabIndex = 2;
            this.lblSortOrder.Text = "Sort Order:";
            // 
            // cboStatusFilter
            // 
            this.cboStatusFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboStatusFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatusFilter.FormattingEnabled = true;
            this.cboStatusFilter.Items.AddRange(new object[] {
            "All",
            "Invoiced",
            "Partially Paid",
            "Paid",
            "Supplier Paid"});
            this.cboStatusFilter.Location = new System.Drawing.Point(77, 13);
            this.cboStatusFilter.Name = "cboStatusFilter";
            this.cboStatusFilter.Size = new System.Drawing.Size(144, 21);
            this.cboStatusFilter.TabIndex = 1;
            this.cboStatusFilter.SelectedIndexChanged += new System.EventHandler(this.cboStatusFilter_SelectedIndexChanged);
            // 
            // lblStatusFilter
            // 
            this.lblStatusFilter.AutoSize = true;
            this.lblStatusFilter.Location = new System.Drawing.Point(6, 16);
            this.lblStatusFilter.Name = "lblStatusFilter";
            this.lblStatusFilter.Size = new System.Drawing.Size(65, 13);
            this.lblStatusFilter.TabIndex = 0;
            this.lblStatusFilter.Text = "Status Filter:";
            // 
            // btnLoadRes
            // 
            this.btnLoadRes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadRes.Enabled = false;
            this.btnLoadRes.Location = new System.Drawing.Point(6, 57);
            this.btnLoadRes.Name = "btnLoadRes";
            this.btnLoadRes.Size = new System.Drawing.Size(227, 23);
            this.btnLoadRes.TabIndex = 4;
            this.btnLoadRes.Text = "Load Reservations";
            this.btnLoadRes.UseVisualStyleBackColor = true;
            this.btnLoadRes.Click += new System.EventHandler(this.btnLoadRes_Click);
            // 
            // dtpTo
            // 
            this.dtpTo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTo.Location = new System.Drawing.Point(83, 31);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(150, 20);
            this.dtpTo.TabIndex = 3;
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(3, 37);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(49, 13);
            this.lblDateTo.TabIndex = 2;
            this.lblDateTo.Text = "Date To:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpFrom.Location = new System.Drawing.Point(83, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(150, 20);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(3, 11);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(59, 13);
            this.lblDateFrom.TabIndex = 0;
            this.lblDateFrom.Text = "Date From:";
            // 
            // lvwReservations
            // 
            this.lvwReservations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Booking,
            this.InvNum,
            this.Status});
            this.lvwReservations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwReservations.FullRowSelect = true;
            this.lvwReservations.GridLines = true;
            this.lvwReservations.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwReservations.HideSelection = false;
            this.lvwReservations.Location = new System.Drawing.Point(0, 0);
            this.lvwReservations.MultiSelect = false;
            this.lvwReservations.Name = "lvwReservations";
            this.lvwReservations.Size = new System.Drawing.Size(238, 274);
            this.lvwReservations.TabIndex = 0;
            this.lvwReservations.UseCompatibleStateImageBehavior = false;
            this.lvwReservations.View = System.Windows.Forms.View.Details;
            this.lvwReservations.DoubleClick += new System.EventHandler(this.lvwReservations_DoubleClick);
            this.lvwReservations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwReservations_KeyDown);
            // 
            // Booking
            // 
            this.Booking.Text = "Booking";
            this.Booking.Width = 70;
            // 
            // InvNum
            // 
            this.InvNum.Text = "Invoice";
            this.InvNum.Width = 70;
            // 
            // Status
            // 
            this.Status.Text = "Status";
            this.Status.Width = 93;
            // 
            // spltDetails
            // 
            this.spltDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spltDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spltDetails.IsSplitterFixed = true;
            this.spltDetails.Location = new System.Drawing.Point(0, 0);
            this.spltDetails.Name = "spltDetails";
            this.spltDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltDetails.Panel1
            // 
            this.spltDetails.Panel1.Controls.Add(this.spltDetailsHeader);
            // 
            // spltDetails.Panel2
            // 
            this.spltDetails.Panel2.Controls.Add(this.tabOperations);
            this.spltDetails.Size = new System.Drawing.Size(770, 444);
            this.spltDetails.SplitterDistance = 85;
            this.spltDetails.TabIndex = 2;
            // 
            // spltDetailsHeader
            // 
            this.spltDetailsHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spltDetailsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltDetailsHeader.IsSplitterFixed = true;
            this.spltDetailsHeader.Location = new System.Drawing.Point(0, 0);
            this.spltDetailsHeader.Name = "spltDetailsHeader";
            // 
            // spltDetailsHeader.Panel1
            // 
            this.spltDetailsHeader.Panel1.Controls.Add(this.pnlSaveRequired);
            this.spltDetailsHeader.Panel1.Controls.Add(this.lblResDetails);
            this.spltDetailsHeader.Panel1.Controls.Add(this.picResStatus);
            // 
            // spltDetailsHeader.Panel2
            // 
            this.spltDetailsHeader.Panel2.Controls.Add(this.lblRecDetails);
            this.spltDetailsHeader.Panel2.Controls.Add(this.picReceipt);
            this.spltDetailsHeader.Size = new System.Drawing.Size(770, 85);
            this.spltDetailsHeader.SplitterDistance = 453;
            this.spltDetailsHeader.TabIndex = 0;
            // 
            // pnlSaveRequired
            // 
            this.pnlSaveRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSaveRequired.Controls.Add(this.lblChangeStatus);
            this.pnlSaveRequired.Controls.Add(this.imgChangeStatus);
            this.pnlSaveRequired.Location = new System.Drawing.Point(277, 3);
            this.pnlSaveRequired.Name = "pnlSaveRequired";
            this.pnlSaveRequired.Size = new System.Drawing.Size(169, 26);
            this.pnlSaveRequired.TabIndex = 2;
            this.pnlSaveRequired.Visible = false;
            // 
            // lblChangeStatus
            // 
            this.lblChangeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChangeStatus.Location = new System.Drawing.Point(22, 7);
            this.lblChangeStatus.Name = "lblChangeStatus";
            this.lblChangeStatus.Size = new System.Drawing.Size(142, 13);
            this.lblChangeStatus.TabIndex = 12;
            this.lblChangeStatus.Text = "Unsaved Changes Detected";
            // 
            // imgChangeStatus
            // 
            this.imgChangeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgChangeStatus.Location = new System.Drawing.Point(3, 6);
            this.imgChangeStatus.Name = "imgChangeStatus";
            this.imgChangeStatus.Size = new System.Drawing.Size(16, 16);
            this.imgChangeStatus.TabIndex = 11;
            this.imgChangeStatus.TabStop = false;
            // 
            // lblResDetails
            // 
            this.lblResDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(142)))), ((int)(((byte)(142)))));
            this.lblResDetails.Location = new System.Drawing.Point(78, 9);
            this.lblResDetails.Name = "lblResDetails";
            this.lblResDetails.Size = new System.Drawing.Size(184, 69);
            this.lblResDetails.TabIndex = 1;
            this.lblResDetails.Text = "No Reservation Selected";
            // 
            // picResStatus
            // 
            this.picResStatus.Location = new System.Drawing.Point(8, 9);
            this.picResStatus.Name = "picResStatus";
            this.picResStatus.Size = new System.Drawing.Size(64, 64);
            this.picResStatus.TabIndex = 0;
            this.picResStatus.TabStop = false;
            // 
            // lblRecDetails
            // 
            this.lblRecDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(142)))), ((int)(((byte)(142)))));
            this.lblRecDetails.Location = new System.Drawing.Point(78, 9);
            this.lblRecDetails.Name = "lblRecDetails";
            this.lblRecDetails.Size = new System.Drawing.Size(184, 69);
            this.lblRecDetails.TabIndex = 2;
            this.lblRecDetails.Text = "No Receipt Selected";
            // 
            // picReceipt
            // 
            this.picReceipt.BackColor = System.Drawing.Color.Transparent;
            this.picReceipt.Location = new System.Drawing.Point(8, 9);
            this.picReceipt.Name = "picReceipt";
            this.picReceipt.Size = new System.Drawing.Size(64, 64);
            this.picReceipt.TabIndex = 1;
            this.picReceipt.TabStop = false;
            // 
            // tabOperations
            // 
            this.tabOperations.Controls.Add(this.tbpRentAllocations);
            this.tabOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOperations.Location = new System.Drawing.Point(0, 0);
            this.tabOperations.Name = "tabOperations";
            this.tabOperations.SelectedIndex = 0;
            this.tabOperations.Size = new System.Drawing.Size(766, 351);
            this.tabOperations.TabIndex = 1;
            // 
            // tbpRentAllocations
            // 
            this.tbpRentAllocations.Controls.Add(this.spltRentAllocations);
            this.tbpRentAllocations.Location = new System.Drawing.Point(4, 22);
            this.tbpRentAllocations.Name = "tbpRentAllocations";
            this.tbpRentAllocations.Padding = new System.Windows.Forms.Padding(3);
            this.tbpRentAllocations.Size = new System.Drawing.Size(758, 325);
            this.tbpRentAllocations.TabIndex = 0;
            this.tbpRentAllocations.Text = "Reservation Allocations";
            this.tbpRentAllocations.UseVisualStyleBackColor = true;
            // 
            // spltRentAllocations
            // 
            this.spltRentAllocations.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spltRentAllocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltRentAllocations.IsSplitterFixed = true;
            this.spltRentAllocations.Location = new System.Drawing.Point(3, 3);
            this.spltRentAllocations.Name = "spltRentAllocations";
            // 
            // spltRentAllocations.Panel1
            // 
            this.spltRentAllocations.Panel1.Controls.Add(this.tvwResAllocations);
            // 
            // spltRentAllocations.Panel2
            // 
            this.spltRentAllocations.Panel2.Controls.Add(this.tvwRecAllocations);
            this.spltRentAllocations.Size = new System.Drawing.Size(752, 319);
            this.spltRentAllocations.SplitterDistance = 445;
            this.spltRentAllocations.TabIndex = 0;
            // 
            // tvwResAllocations
            // 
            this.tvwResAllocations.AllowDrop = true;
            this.tvwResAllocations.BackColor = System.Drawing.SystemColors.Window;
            this.tvwResAllocations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwResAllocations.Columns.Add(this.colCode);
            this.tvwResAllocations.Columns.Add(this.colDescription);
            this.tvwResAllocations.Columns.Add(this.colItemTotal);
            this.tvwResAllocations.Columns.Add(this.colItemAllocated);
            this.tvwResAllocations.Columns.Add(this.colOutstanding);
            this.tvwResAllocations.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tvwResAllocations.DefaultToolTipProvider = null;
            this.tvwResAllocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwResAllocations.DragDropMarkColor = System.Drawing.Color.White;
            this.tvwResAllocations.FullRowSelect = true;
            this.tvwResAllocations.GridLineStyle = ((Aga.Controls.Tree.GridLineStyle)((Aga.Controls.Tree.GridLineStyle.Horizontal | Aga.Controls.Tree.GridLineStyle.Vertical)));
            this.tvwResAllocations.HideSelection = true;
            this.tvwResAllocations.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvwResAllocations.Location = new System.Drawing.Point(0, 0);
            this.tvwResAllocations.Model = null;
            this.tvwResAllocations.Name = "tvwResAllocations";
            this.tvwResAllocations.NodeControls.Add(this.nctrlIcon);
            this.tvwResAllocations.NodeControls.Add(this.nctrlCode);
            this.tvwResAllocations.NodeControls.Add(this.nctrlDesc);
            this.tvwResAllocations.NodeControls.Add(this.nctrlTotal);
            this.tvwResAllocations.NodeControls.Add(this.nctrlAllocated);
            this.tvwResAllocations.NodeControls.Add(this.nctrlOutstanding);
            this.tvwResAllocations.RowHeight = 32;
            this.tvwResAllocations.SelectedNode = null;
            this.tvwResAllocations.Size = new System.Drawing.Size(441, 315);
            this.tvwResAllocations.TabIndex = 0;
            this.tvwResAllocations.Text = "treeViewAdv1";
            this.tvwResAllocations.UseColumns = true;
            this.tvwResAllocations.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvwResAllocations_DragDrop);
            this.tvwResAllocations.DragOver += new System.Windows.Forms.DragEventHandler(this.tvwResAllocations_DragOver);
            this.tvwResAllocations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvwResAllocations_KeyDown);
            this.tvwResAllocations.Leave += new System.EventHandler(this.tvwResAllocations_Leave);
            // 
            // colCode
            // 
            this.colCode.Header = "Reservation Item";
            this.colCode.MinColumnWidth = 125;
            this.colCode.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colCode.TooltipText = null;
            this.colCode.Width = 125;
            // 
            // colDescription
            // 
            this.colDescription.Header = "Description";
            this.colDescription.MinColumnWidth = 90;
            this.colDescription.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colDescription.TooltipText = null;
            this.colDescription.Width = 90;
            // 
            // colItemTotal
            // 
            this.colItemTotal.Header = "Total";
            this.colItemTotal.MinColumnWidth = 75;
            this.colItemTotal.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colItemTotal.TooltipText = null;
            this.colItemTotal.Width = 75;
            // 
            // colItemAllocated
            // 
            this.colItemAllocated.Header = "Allocated";
            this.colItemAllocated.MinColumnWidth = 75;
            this.colItemAllocated.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colItemAllocated.TooltipText = null;
            this.colItemAllocated.Width = 75;
            // 
            // colOutstanding
            // 
            this.colOutstanding.Header = "Outstanding";
            this.colOutstanding.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colOutstanding.TooltipText = null;
            this.colOutstanding.Width = 75;
            // 
            // nctrlIcon
            // 
            this.nctrlIcon.DataPropertyName = "Image";
            this.nctrlIcon.LeftMargin = 3;
            this.nctrlIcon.ParentColumn = this.colCode;
            this.nctrlIcon.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nctrlCode
            // 
            this.nctrlCode.DataPropertyName = "Code";
            this.nctrlCode.IncrementalSearchEnabled = true;
            this.nctrlCode.LeftMargin = 3;
            this.nctrlCode.ParentColumn = this.colCode;
            // 
            // nctrlDesc
            // 
            this.nctrlDesc.DataPropertyName = "Description";
            this.nctrlDesc.IncrementalSearchEnabled = true;
            this.nctrlDesc.LeftMargin = 3;
            this.nctrlDesc.ParentColumn = this.colDescription;
            // 
            // nctrlTotal
            // 
            this.nctrlTotal.DataPropertyName = "Total";
            this.nctrlTotal.IncrementalSearchEnabled = true;
            this.nctrlTotal.LeftMargin = 3;
            this.nctrlTotal.ParentColumn = this.colItemTotal;
            // 
            // nctrlAllocated
            // 
            this.nctrlAllocated.DataPropertyName = "TotalAllocated";
            this.nctrlAllocated.IncrementalSearchEnabled = true;
            this.nctrlAllocated.LeftMargin = 3;
            this.nctrlAllocated.ParentColumn = this.colItemAllocated;
            // 
            // nctrlOutstanding
            // 
            this.nctrlOutstanding.DataPropertyName = "OutstandingDisplay";
            this.nctrlOutstanding.IncrementalSearchEnabled = true;
            this.nctrlOutstanding.LeftMargin = 3;
            this.nctrlOutstanding.ParentColumn = this.colOutstanding;
            // 
            // tvwRecAllocations
            // 
            this.tvwRecAllocations.BackColor = System.Drawing.SystemColors.Window;
            this.tvwRecAllocations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwRecAllocations.Columns.Add(this.colDocNum);
            this.tvwRecAllocations.Columns.Add(this.colDocTotal);
            this.tvwRecAllocations.Columns.Add(this.colDocAvailable);
            this.tvwRecAllocations.DefaultToolTipProvider = null;
            this.tvwRecAllocations.DisplayDraggingNodes = true;
            this.tvwRecAllocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwRecAllocations.DragDropMarkColor = System.Drawing.Color.White;
            this.tvwRecAllocations.FullRowSelect = true;
            this.tvwRecAllocations.GridLineStyle = ((Aga.Controls.Tree.GridLineStyle)((Aga.Controls.Tree.GridLineStyle.Horizontal | Aga.Controls.Tree.GridLineStyle.Vertical)));
            this.tvwRecAllocations.HideSelection = true;
            this.tvwRecAllocations.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvwRecAllocations.Location = new System.Drawing.Point(0, 0);
            this.tvwRecAllocations.Model = null;
            this.tvwRecAllocations.Name = "tvwRecAllocations";
            this.tvwRecAllocations.NodeControls.Add(this.nctrlDocIcon);
            this.tvwRecAllocations.NodeControls.Add(this.nctrlDocNum);
            this.tvwRecAllocations.NodeControls.Add(this.nctrlDocTotal);
            this.tvwRecAllocations.NodeControls.Add(this.nctrlDocAvailable);
            this.tvwRecAllocations.RowHeight = 32;
            this.tvwRecAllocations.SelectedNode = null;
            this.tvwRecAllocations.Size = new System.Drawing.Size(299, 315);
            this.tvwRecAllocations.TabIndex = 0;
            this.tvwRecAllocations.Text = "treeViewAdv1";
            this.tvwRecAllocations.UseColumns = true;
            this.tvwRecAllocations.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvwRecAllocations_ItemDrag);
            this.tvwRecAllocations.SelectionChanged += new System.EventHandler(this.tvwRecAllocations_SelectionChanged);
            this.tvwRecAllocations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvwRecAllocations_KeyDown);
            this.tvwRecAllocations.Leave += new System.EventHandler(this.tvwRecAllocations_Leave);
            // 
            // colDocNum
            // 
            this.colDocNum.Header = "Document Number";
            this.colDocNum.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colDocNum.TooltipText = null;
            this.colDocNum.Width = 142;
            // 
            // colDocTotal
            // 
            this.colDocTotal.Header = "Total";
            this.colDocTotal.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colDocTotal.TooltipText = null;
            this.colDocTotal.Width = 78;
            // 
            // colDocAvailable
            // 
            this.colDocAvailable.Header = "Available";
            this.colDocAvailable.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colDocAvailable.TooltipText = null;
            this.colDocAvailable.Width = 78;
            // 
            // nctrlDocIcon
            // 
            this.nctrlDocIcon.DataPropertyName = "Image";
            this.nctrlDocIcon.LeftMargin = 1;
            this.nctrlDocIcon.ParentColumn = this.colDocNum;
            this.nctrlDocIcon.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nctrlDocNum
            // 
            this.nctrlDocNum.DataPropertyName = "DocumentNum";
            this.nctrlDocNum.IncrementalSearchEnabled = true;
            this.nctrlDocNum.LeftMargin = 6;
            this.nctrlDocNum.ParentColumn = this.colDocNum;
            // 
            // nctrlDocTotal
            // 
            this.nctrlDocTotal.DataPropertyName = "Total";
            this.nctrlDocTotal.IncrementalSearchEnabled = true;
            this.nctrlDocTotal.LeftMargin = 3;
            this.nctrlDocTotal.ParentColumn = this.colDocTotal;
            // 
            // nctrlDocAvailable
            // 
            this.nctrlDocAvailable.DataPropertyName = "Available";
            this.nctrlDocAvailable.IncrementalSearchEnabled = true;
            this.nctrlDocAvailable.LeftMargin = 3;
            this.nctrlDocAvailable.ParentColumn = this.colDocAvailable;
            // 
            // btnAutoAllocate
            // 
            this.btnAutoAllocate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoAllocate.Enabled = false;
            this.btnAutoAllocate.Location = new System.Drawing.Point(747, 0);
            this.btnAutoAllocate.Name = "btnAutoAllocate";
            this.btnAutoAllocate.Size = new System.Drawing.Size(85, 28);
            this.btnAutoAllocate.TabIndex = 8;
            this.btnAutoAllocate.Text = "Auto Allocate";
            this.btnAutoAllocate.UseVisualStyleBackColor = true;
            this.btnAutoAllocate.Click += new System.EventHandler(this.btnAutoAllocate_Click);
            // 
            // btnAdvAutoAlloc
            // 
            this.btnAdvAutoAlloc.Location = new System.Drawing.Point(3, 0);
            this.btnAdvAutoAlloc.Name = "btnAdvAutoAlloc";
            this.btnAdvAutoAlloc.Size = new System.Drawing.Size(238, 28);
            this.btnAdvAutoAlloc.TabIndex = 6;
            this.btnAdvAutoAlloc.Text = "Advanced Auto Allocation";
            this.btnAdvAutoAlloc.UseVisualStyleBackColor = true;
            this.btnAdvAutoAlloc.Click += new System.EventHandler(this.btnAdvAutoAlloc_Click);
            // 
            // pnlToggleStatus
            // 
            this.pnlToggleStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlToggleStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlToggleStatus.Controls.Add(this.lblCustomAmtToggle);
            this.pnlToggleStatus.Controls.Add(this.imgCustomAmtToggle);
            this.pnlToggleStatus.Location = new System.Drawing.Point(246, 0);
            this.pnlToggleStatus.Name = "pnlToggleStatus";
            this.pnlToggleStatus.Size = new System.Drawing.Size(495, 27);
            this.pnlToggleStatus.TabIndex = 4;
            // 
            // lblCustomAmtToggle
            // 
            this.lblCustomAmtToggle.AutoSize = true;
            this.lblCustomAmtToggle.Location = new System.Drawing.Point(24, 6);
            this.lblCustomAmtToggle.Name = "lblCustomAmtToggle";
            this.lblCustomAmtToggle.Size = new System.Drawing.Size(188, 13);
            this.lblCustomAmtToggle.TabIndex = 1;
            this.lblCustomAmtToggle.Text = "Force Custom Amount Toggle: Off (F7)";
            // 
            // imgCustomAmtToggle
            // 
            this.imgCustomAmtToggle.Location = new System.Drawing.Point(4, 4);
            this.imgCustomAmtToggle.Name = "imgCustomAmtToggle";
            this.imgCustomAmtToggle.Size = new System.Drawing.Size(16, 16);
            this.imgCustomAmtToggle.TabIndex = 0;
            this.imgCustomAmtToggle.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(838, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 28);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save Changes";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(929, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 28);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // colId
            // 
            this.colId.Header = "ID";
            this.colId.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colId.TooltipText = null;
            // 
            // colDesc
            // 
            this.colDesc.Header = "Description";
            this.colDesc.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colDesc.TooltipText = null;
            // 
            // colTotal
            // 
            this.colTotal.Header = "Total";
            this.colTotal.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colTotal.TooltipText = null;
            // 
            // colAllocated
            // 
            this.colAllocated.Header = "Allocated";
            this.colAllocated.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colAllocated.TooltipText = null;
            // 
            // imgReceipts
            // 
            this.imgReceipts.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgReceipts.ImageStream")));
            this.imgReceipts.TransparentColor = System.Drawing.Color.Transparent;
            this.imgReceipts.Images.SetKeyName(0, "NoReceipt.png");
            this.imgReceipts.Images.SetKeyName(1, "Receipt.png");
            // 
            // imgResStatus
            // 
            this.imgResStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgResStatus.ImageStream")));
            this.imgResStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imgResStatus.Images.SetKeyName(0, "None.png");
            this.imgResStatus.Images.SetKeyName(1, "Res.png");
            this.imgResStatus.Images.SetKeyName(2, "Invoice.png");
            this.imgResStatus.Images.SetKeyName(3, "Partial.png");
            this.imgResStatus.Images.SetKeyName(4, "Paid.png");
            this.imgResStatus.Images.SetKeyName(5, "SupplierPaid.png");
            // 
            // imgParentType
            // 
            this.imgParentType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgParentType.ImageStream")));
            this.imgParentType.TransparentColor = System.Drawing.Color.Transparent;
            this.imgParentType.Images.SetKeyName(0, "Rent.png");
            this.imgParentType.Images.SetKeyName(1, "Cost.png");
            this.imgParentType.Images.SetKeyName(2, "ReceiptItemSmall.png");
            this.imgParentType.Images.SetKeyName(3, "ReceiptItemEmptySmall.png");
            this.imgParentType.Images.SetKeyName(4, "CostComplete.png");
            this.imgParentType.Images.SetKeyName(5, "RentComplete.png");
            // 
            // imgToggles
            // 
            this.imgToggles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToggles.ImageStream")));
            this.imgToggles.TransparentColor = System.Drawing.Color.Transparent;
            this.imgToggles.Images.SetKeyName(0, "ToggleOff.png");
            this.imgToggles.Images.SetKeyName(1, "ToggleOn.png");
            this.imgToggles.Images.SetKeyName(2, "Saved.png");
            this.imgToggles.Images.SetKeyName(3, "Unsaved.png");
            // 
            // imgReceiptChild
            // 
            this.imgReceiptChild.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgReceiptChild.ImageStream")));
            this.imgReceiptChild.TransparentColor = System.Drawing.Color.Transparent;
            this.imgReceiptChild.Images.SetKeyName(0, "UserAllocation.png");
            this.imgReceiptChild.Images.SetKeyName(1, "autoAllocation.png");
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1019, 567);
            this.Controls.Add(this.spltForm);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1035, 606);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObviTro Allocation";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.spltForm.Panel1.ResumeLayout(false);
            this.spltForm.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltForm)).EndInit();
            this.spltForm.ResumeLayout(false);
            this.spltMain.Panel1.ResumeLayout(false);
            this.spltMain.Panel1.PerformLayout();
            this.spltMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltMain)).EndInit();
            this.spltMain.ResumeLayout(false);
            this.splitBody.Panel1.ResumeLayout(false);
            this.splitBody.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitBody)).EndInit();
            this.splitBody.ResumeLayout(false);
            this.spltReservations.Panel1.ResumeLayout(false);
            this.spltReservations.Panel1.PerformLayout();
            this.spltReservations.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltReservations)).EndInit();
            this.spltReservations.ResumeLayout(false);
            this.gbxFilterSort.ResumeLayout(false);
            this.gbxFilterSort.PerformLayout();
            this.spltDetails.Panel1.ResumeLayout(false);
            this.spltDetails.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltDetails)).EndInit();
            this.spltDetails.ResumeLayout(false);
            this.spltDetailsHeader.Panel1.ResumeLayout(false);
            this.spltDetailsHeader.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltDetailsHeader)).EndInit();
            this.spltDetailsHeader.ResumeLayout(false);
            this.pnlSaveRequired.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgChangeStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReceipt)).EndInit();
            this.tabOperations.ResumeLayout(false);
            this.tbpRentAllocations.ResumeLayout(false);
            this.spltRentAllocations.Panel1.ResumeLayout(false);
            this.spltRentAllocations.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltRentAllocations)).EndInit();
            this.spltRentAllocations.ResumeLayout(false);
            this.pnlToggleStatus.ResumeLayout(false);
            this.pnlToggleStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCustomAmtToggle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer spltForm;
        private System.Windows.Forms.SplitContainer spltMain;
        private System.Windows.Forms.Label lblCustDesc;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Button btnSelectCustomer;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.SplitContainer splitBody;
        private System.Windows.Forms.SplitContainer spltReservations;
        private System.Windows.Forms.ListView lvwReservations;
        private System.Windows.Forms.ColumnHeader Booking;
        private System.Windows.Forms.ColumnHeader InvNum;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Button btnLoadRes;
        private System.Windows.Forms.ColumnHeader Status;
        private System.Windows.Forms.GroupBox gbxFilterSort;
        private System.Windows.Forms.ComboBox cboStatusFilter;
        private System.Windows.Forms.Label lblStatusFilter;
        private System.Windows.Forms.TabControl tabOperations;
        private System.Windows.Forms.TabPage tbpRentAllocations;
        private System.Windows.Forms.ComboBox cboSortOrder;
        private System.Windows.Forms.Label lblSortOrder;
        private System.Windows.Forms.SplitContainer spltRentAllocations;
        private System.Windows.Forms.ImageList imgReceipts;
        private Aga.Controls.Tree.TreeColumn colId;
        private Aga.Controls.Tree.TreeColumn colDesc;
        private Aga.Controls.Tree.TreeColumn colTotal;
        private Aga.Controls.Tree.TreeColumn colAllocated;
        private System.Windows.Forms.SplitContainer spltDetails;
        private System.Windows.Forms.SplitContainer spltDetailsHeader;
        private System.Windows.Forms.PictureBox picResStatus;
        private System.Windows.Forms.ImageList imgResStatus;
        private System.Windows.Forms.Label lblResDetails;
        private System.Windows.Forms.Label lblRecDetails;
        private System.Windows.Forms.PictureBox picReceipt;
        private System.Windows.Forms.Button btnSave;
        private Aga.Controls.Tree.TreeViewAdv tvwRecAllocations;
        private Aga.Controls.Tree.TreeViewAdv tvwResAllocations;
        private Aga.Controls.Tree.TreeColumn colCode;
        private Aga.Controls.Tree.TreeColumn colDescription;
        private Aga.Controls.Tree.TreeColumn colItemTotal;
        private Aga.Controls.Tree.TreeColumn colItemAllocated;
        private System.Windows.Forms.ImageList imgParentType;
        private Aga.Controls.Tree.NodeControls.NodeIcon nctrlIcon;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nctrlCode;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nctrlDesc;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nctrlTotal;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nctrlAllocated;
        private Aga.Controls.Tree.TreeColumn colDocNum;
        private Aga.Controls.Tree.TreeColumn colDocTotal;
        private Aga.Controls.Tree.TreeColumn colDocAvailable;
        private Aga.Controls.Tree.NodeControls.NodeIcon nctrlDocIcon;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nctrlDocTotal;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nctrlDocAvailable;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nctrlDocNum;
        private Aga.Controls.Tree.TreeColumn colOutstanding;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nctrlOutstanding;
        private System.Windows.Forms.Panel pnlToggleStatus;
        private System.Windows.Forms.Label lblCustomAmtToggle;
        private System.Windows.Forms.PictureBox imgCustomAmtToggle;
        private System.Windows.Forms.ImageList imgToggles;
        private System.Windows.Forms.Panel pnlSaveRequired;
        private System.Windows.Forms.Label lblChangeStatus;
        private System.Windows.Forms.PictureBox imgChangeStatus;
        private System.Windows.Forms.Button btnAdvAutoAlloc;
        private System.Windows.Forms.Button btnAutoAllocate;
        private System.Windows.Forms.ImageList imgReceiptChild;
    }
}
