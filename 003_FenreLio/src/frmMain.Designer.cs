using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenreLio
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuSFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSPaySettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCust = new System.Windows.Forms.ToolStripMenuItem();
            this.pboxSPLogo = new System.Windows.Forms.PictureBox();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdExport = new System.Windows.Forms.Button();
            this.lblUniqueID = new System.Windows.Forms.Label();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.lblDOActionDay = new System.Windows.Forms.Label();
            this.lblDataMonth = new System.Windows.Forms.Label();
            this.chkExportDay = new System.Windows.Forms.CheckBox();
            this.chkGenReport = new System.Windows.Forms.CheckBox();
            this.txtBatchUID = new System.Windows.Forms.TextBox();
            this.btnGenID = new System.Windows.Forms.Button();
            this.gbxBatchDetails = new System.Windows.Forms.GroupBox();
            this.gbxActionDay = new System.Windows.Forms.GroupBox();
            this.dtpActionDay = new System.Windows.Forms.DateTimePicker();
            this.lblNote = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.gbxNovDataSettings = new System.Windows.Forms.GroupBox();
            this.dtpExportMonth = new System.Windows.Forms.DateTimePicker();
            this.updExportDay = new System.Windows.Forms.NumericUpDown();
            this.ssFooter = new System.Windows.Forms.StatusStrip();
            this.lblProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.mnuMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxSPLogo)).BeginInit();
            this.gbxBatchDetails.SuspendLayout();
            this.gbxActionDay.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.gbxNovDataSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updExportDay)).BeginInit();
            this.ssFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSFile,
            this.mnuSSetup});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(284, 24);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mnuSFile
            // 
            this.mnuSFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFClose});
            this.mnuSFile.Name = "mnuSFile";
            this.mnuSFile.Size = new System.Drawing.Size(37, 20);
            this.mnuSFile.Text = "&File";
            // 
            // mnuFClose
            // 
            this.mnuFClose.Name = "mnuFClose";
            this.mnuFClose.Size = new System.Drawing.Size(103, 22);
            this.mnuFClose.Text = "&Close";
            this.mnuFClose.Click += new System.EventHandler(this.mnuFClose_Click);
            // 
            // mnuSSetup
            // 
            this.mnuSSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSPaySettings,
            this.mnuSCust});
            this.mnuSSetup.Name = "mnuSSetup";
            this.mnuSSetup.Size = new System.Drawing.Size(49, 20);
            this.mnuSSetup.Text = "&Setup";
            // 
            // mnuSPaySettings
            // 
            this.mnuSPaySettings.Name = "mnuSPaySettings";
            this.mnuSPaySettings.Size = new System.Drawing.Size(171, 22);
            this.mnuSPaySettings.Text = "Sage &Pay Settings";
            this.mnuSPaySettings.Click += new System.EventHandler(this.mnuSPaySettings_Click);
            // 
            // mnuSCust
            // 
            this.mnuSCust.Name = "mnuSCust";
            this.mnuSCust.Size = new System.Drawing.Size(171, 22);
            this.mnuSCust.Text = "Customer Settings";
            this.mnuSCust.Click += new System.EventHandler(this.mnuSCust_Click);
            // 
            // pboxSPLogo
            // 
            this.pboxSPLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxSPLogo.Image = global::FenreLio.Properties.Resources.PaymentsBy;
            this.pboxSPLogo.Location = new System.Drawing.Point(2, 3);
            this.pboxSPLogo.Name = "pboxSPLogo";
            this.pboxSPLogo.Size = new System.Drawing.Size(102, 58);
            this.pboxSPLogo.TabIndex = 1;
            this.pboxSPLogo.TabStop = false;
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(183, 67);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(69, 31);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.Location = new System.Drawing.Point(108, 67);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(71, 31);
            this.cmdExport.TabIndex = 3;
            this.cmdExport.Text = "Export";
            this.cmdExport.UseVisualStyleBackColor = true;
            this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
            // 
            // lblUniqueID
            // 
            this.lblUniqueID.AutoSize = true;
            this.lblUniqueID.Location = new System.Drawing.Point(6, 25);
            this.lblUniqueID.Name = "lblUniqueID";
            this.lblUniqueID.Size = new System.Drawing.Size(118, 13);
            this.lblUniqueID.TabIndex = 4;
            this.lblUniqueID.Text = "Unique Batch Identifier:";
            this.ttMain.SetToolTip(this.lblUniqueID, "Unique Identifier for this batch of debit orders");
            // 
            // lblDOActionDay
            // 
            this.lblDOActionDay.AutoSize = true;
            this.lblDOActionDay.Location = new System.Drawing.Point(6, 25);
            this.lblDOActionDay.Name = "lblDOActionDay";
            this.lblDOActionDay.Size = new System.Drawing.Size(123, 13);
            this.lblDOActionDay.TabIndex = 5;
            this.lblDOActionDay.Text = "Debit Order Action Date:";
            this.ttMain.SetToolTip(this.lblDOActionDay, "The date on which this batch should run");
            // 
            // lblDataMonth
            // 
            this.lblDataMonth.AutoSize = true;
            this.lblDataMonth.Location = new System.Drawing.Point(6, 25);
            this.lblDataMonth.Name = "lblDataMonth";
            this.lblDataMonth.Size = new System.Drawing.Size(89, 13);
            this.lblDataMonth.TabIndex = 0;
            this.lblDataMonth.Text = "Month To Export:";
            this.ttMain.SetToolTip(this.lblDataMonth, "Which month\'s reservations to export as debit orders");
            // 
            // chkExportDay
            // 
            this.chkExportDay.AutoSize = true;
            this.chkExportDay.Location = new System.Drawing.Point(9, 51);
            this.chkExportDay.Name = "chkExportDay";
            this.chkExportDay.Size = new System.Drawing.Size(170, 17);
            this.chkExportDay.TabIndex = 2;
            this.chkExportDay.Text = "Only Specific Debit Order Day:";
            this.ttMain.SetToolTip(this.chkExportDay, "Limits the export to only debit orders set for this day of the month");
            this.chkExportDay.UseVisualStyleBackColor = true;
            this.chkExportDay.CheckedChanged += new System.EventHandler(this.chkExportDay_CheckedChanged);
            // 
            // chkGenReport
            // 
            this.chkGenReport.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkGenReport.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.chkGenReport.Checked = true;
            this.chkGenReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGenReport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkGenReport.Location = new System.Drawing.Point(1, 67);
            this.chkGenReport.Name = "chkGenReport";
            this.chkGenReport.Size = new System.Drawing.Size(104, 31);
            this.chkGenReport.TabIndex = 10;
            this.chkGenReport.Text = "Display Reports";
            this.chkGenReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ttMain.SetToolTip(this.chkGenReport, "Displays a report detailing what will be exported before the export executes");
            this.chkGenReport.UseVisualStyleBackColor = false;
            // 
            // txtBatchUID
            // 
            this.txtBatchUID.Location = new System.Drawing.Point(136, 22);
            this.txtBatchUID.MaxLength = 50;
            this.txtBatchUID.Name = "txtBatchUID";
            this.txtBatchUID.Size = new System.Drawing.Size(113, 20);
            this.txtBatchUID.TabIndex = 5;
            // 
            // btnGenID
            // 
            this.btnGenID.Location = new System.Drawing.Point(9, 48);
            this.btnGenID.Name = "btnGenID";
            this.btnGenID.Size = new System.Drawing.Size(240, 25);
            this.btnGenID.TabIndex = 6;
            this.btnGenID.Text = "Generate Identifier";
            this.btnGenID.UseVisualStyleBackColor = true;
            this.btnGenID.Click += new System.EventHandler(this.btnGenID_Click);
            // 
            // gbxBatchDetails
            // 
            this.gbxBatchDetails.Controls.Add(this.lblUniqueID);
            this.gbxBatchDetails.Controls.Add(this.btnGenID);
            this.gbxBatchDetails.Controls.Add(this.txtBatchUID);
            this.gbxBatchDetails.Location = new System.Drawing.Point(17, 31);
            this.gbxBatchDetails.Name = "gbxBatchDetails";
            this.gbxBatchDetails.Size = new System.Drawing.Size(255, 81);
            this.gbxBatchDetails.TabIndex = 7;
            this.gbxBatchDetails.TabStop = false;
            this.gbxBatchDetails.Text = "Debit Order Batch Settings";
            // 
            // gbxActionDay
            // 
            this.gbxActionDay.Controls.Add(this.dtpActionDay);
            this.gbxActionDay.Controls.Add(this.lblDOActionDay);
            this.gbxActionDay.Location = new System.Drawing.Point(17, 118);
            this.gbxActionDay.Name = "gbxActionDay";
            this.gbxActionDay.Size = new System.Drawing.Size(253, 54);
            this.gbxActionDay.TabIndex = 8;
            this.gbxActionDay.TabStop = false;
            this.gbxActionDay.Text = "Action Day Settings";
            // 
            // dtpActionDay
            // 
            this.dtpActionDay.CustomFormat = "yyyy/MM/dd";
            this.dtpActionDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpActionDay.Location = new System.Drawing.Point(135, 22);
            this.dtpActionDay.Name = "dtpActionDay";
            this.dtpActionDay.Size = new System.Drawing.Size(112, 20);
            this.dtpActionDay.TabIndex = 6;
            // 
            // lblNote
            // 
            this.lblNote.BackColor = System.Drawing.SystemColors.Info;
            this.lblNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNote.Location = new System.Drawing.Point(107, 3);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(146, 58);
            this.lblNote.TabIndex = 9;
            this.lblNote.Text = "Note: The Action Date might change if both the selected date is unavailable and A" +
    "uto-Forward is Enabled.";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.chkGenReport);
            this.pnlFooter.Controls.Add(this.pboxSPLogo);
            this.pnlFooter.Controls.Add(this.lblNote);
            this.pnlFooter.Controls.Add(this.cmdExport);
            this.pnlFooter.Controls.Add(this.cmdClose);
            this.pnlFooter.Location = new System.Drawing.Point(17, 259);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(255, 101);
            this.pnlFooter.TabIndex = 11;
            // 
            // gbxNovDataSettings
            // 
            this.gbxNovDataSettings.Controls.Add(this.dtpExportMonth);
            this.gbxNovDataSettings.Controls.Add(this.updExportDay);
            this.gbxNovDataSettings.Controls.Add(this.chkExportDay);
            this.gbxNovDataSettings.Controls.Add(this.lblDataMonth);
            this.gbxNovDataSettings.Location = new System.Drawing.Point(17, 178);
            this.gbxNovDataSettings.Name = "gbxNovDataSettings";
            this.gbxNovDataSettings.Size = new System.Drawing.Size(253, 75);
            this.gbxNovDataSettings.TabIndex = 12;
            this.gbxNovDataSettings.TabStop = false;
            this.gbxNovDataSettings.Text = "Zalvovia Settings";
            // 
            // dtpExportMonth
            // 
            this.dtpExportMonth.CustomFormat = "MMMM yyyy";
            this.dtpExportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExportMonth.Location = new System.Drawing.Point(101, 22);
            this.dtpExportMonth.Name = "dtpExportMonth";
            this.dtpExportMonth.ShowUpDown = true;
            this.dtpExportMonth.Size = new System.Drawing.Size(146, 20);
            this.dtpExportMonth.TabIndex = 7;
            // 
            // updExportDay
            // 
            this.updExportDay.Enabled = false;
            this.updExportDay.Location = new System.Drawing.Point(185, 48);
            this.updExportDay.Name = "updExportDay";
            this.updExportDay.Size = new System.Drawing.Size(62, 20);
            this.updExportDay.TabIndex = 6;
            this.updExportDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ssFooter
            // 
            this.ssFooter.AllowMerge = false;
            this.ssFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ssFooter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblProgress,
            this.tsProgress});
            this.ssFooter.Location = new System.Drawing.Point(0, 363);
            this.ssFooter.Name = "ssFooter";
            this.ssFooter.Size = new System.Drawing.Size(284, 22);
            this.ssFooter.SizingGrip = false;
            this.ssFooter.TabIndex = 13;
            // 
            // lblProgress
            // 
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(167, 17);
            this.lblProgress.Spring = true;
            this.lblProgress.Text = "Export Progress:";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tsProgress
            // 
            this.tsProgress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsProgress.Name = "tsProgress";
            this.tsProgress.Size = new System.Drawing.Size(100, 16);
            this.tsProgress.Step = 1;
            this.tsProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 385);
            this.Controls.Add(this.ssFooter);
            this.Controls.Add(this.gbxNovDataSettings);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.gbxActionDay);
            this.Controls.Add(this.gbxBatchDetails);
            this.Controls.Add(this.mnuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FenreLio Export";
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxSPLogo)).EndInit();
            this.gbxBatchDetails.ResumeLayout(false);
            this.gbxBatchDetails.PerformLayout();
            this.gbxActionDay.ResumeLayout(false);
            this.gbxActionDay.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.gbxNovDataSettings.ResumeLayout(false);
            this.gbxNovDataSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updExportDay)).EndInit();
            this.ssFooter.ResumeLayout(false);
            this.ssFooter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuSFile;
        private ToolStripMenuItem mnuFClose;
        private ToolStripMenuItem mnuSSetup;
        private ToolStripMenuItem mnuSPaySettings;
        private PictureBox pboxSPLogo;
        private Button cmdClose;
        private Button cmdExport;
        private Label lblUniqueID;
        private ToolTip ttMain;
        private TextBox txtBatchUID;
        private Button btnGenID;
        private GroupBox gbxBatchDetails;
        private GroupBox gbxActionDay;
        private DateTimePicker dtpActionDay;
        private Label lblDOActionDay;
        private Label lblNote;
        private Panel pnlFooter;
        private GroupBox gbxNovDataSettings;
        private CheckBox chkExportDay;
        private Label lblDataMonth;
        private NumericUpDown updExportDay;
        private DateTimePicker dtpExportMonth;
        private ToolStripMenuItem mnuSCust;
        private CheckBox chkGenReport;
        private StatusStrip ssFooter;
        private ToolStripProgressBar tsProgress;
        private ToolStripStatusLabel lblProgress;
    }
}
