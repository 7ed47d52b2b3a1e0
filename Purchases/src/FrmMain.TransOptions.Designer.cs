using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Net.Mail;
using System.ComponentModel;
using MySql.Data.MySqlClient;
using FastReport;
using FastReport.Data;
using FastReport.Export.Pdf;
using Libs;
using Purchases.Properties;

namespace Program
{
    public partial class FrmMain : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Sets up the export, journal, printer-override, selected-transaction, confirm and
        /// discount tab pages. All these controls must already exist before this runs, because it
        /// only sets their properties and places them in layout cells. Cells are given as (column,
        /// row). Row 0 and the last row of each panel are fixed-height spacers, so content starts
        /// at row 1. The resource manager loads the apply-to and export button images and the
        /// printer-override note text by key, so those keys must stay in FrmMain's resources.
        /// </summary>
        private void InitializeComponentPart5()
        {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
        //
        //tlpExportTo
        //

        //Purchaes cash
        this.tlpExportTo.Controls.Add(this.BtnExport_CashPurchase, 1, 3);
        // Purchase on account
        this.tlpExportTo.Controls.Add(this.BtnExport_AccPurchase, 1, 4);
        // Purchase Order
        this.tlpExportTo.Controls.Add(this.BtnExport_PurchaseOrder, 1, 5);


        this.tlpExportTo.Controls.Add(this.LblExportToTitle, 0, 1);
        this.tlpExportTo.Location = new System.Drawing.Point(4, 3);
        this.tlpExportTo.Name = "tlpExportTo";
        this.tlpExportTo.RowCount = 7;
        this.tlpExportTo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpExportTo.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpExportTo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpExportTo.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpExportTo.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpExportTo.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpExportTo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpExportTo.Size = new System.Drawing.Size(1016, 617);
        this.tlpExportTo.TabIndex = 3;
        // 
        // BtnExport_CashPurchase
        //
        this.BtnExport_CashPurchase.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnExport_CashPurchase.AutoSize = true;
        this.BtnExport_CashPurchase.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnExport_CashPurchase.DialogResult = DialogResult.Cancel;
        this.BtnExport_CashPurchase.FlatAppearance.BorderSize = 0;
        this.BtnExport_CashPurchase.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnExport_CashPurchase.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnExport_CashPurchase.FlatStyle = FlatStyle.Flat;
        this.BtnExport_CashPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnExport_CashPurchase.ForeColor = Color.White;
        this.BtnExport_CashPurchase.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnExport_CashPurchase.Location = new System.Drawing.Point(358, 70);
        this.BtnExport_CashPurchase.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnExport_CashPurchase.Name = "BtnExport_CashPurchase";
        this.BtnExport_CashPurchase.Padding = new System.Windows.Forms.Padding(3);
        this.BtnExport_CashPurchase.Size = new System.Drawing.Size(300, 45);
        this.BtnExport_CashPurchase.TabIndex = 5;
        this.BtnExport_CashPurchase.Text = "Cash Purchase";
        this.BtnExport_CashPurchase.UseVisualStyleBackColor = false;
        this.BtnExport_CashPurchase.Click += new System.EventHandler(this.BtnExport_CashPurchase_Click);
        // 
        // BtnExport_AccPurchase
        // 
        this.BtnExport_AccPurchase.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnExport_AccPurchase.AutoSize = true;
        this.BtnExport_AccPurchase.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnExport_AccPurchase.DialogResult = DialogResult.Cancel;
        this.BtnExport_AccPurchase.FlatAppearance.BorderSize = 0;
        this.BtnExport_AccPurchase.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnExport_AccPurchase.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnExport_AccPurchase.FlatStyle = FlatStyle.Flat;
        this.BtnExport_AccPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnExport_AccPurchase.ForeColor = Color.White;
        this.BtnExport_AccPurchase.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnExport_AccPurchase.Location = new System.Drawing.Point(358, 125);
        this.BtnExport_AccPurchase.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnExport_AccPurchase.Name = "BtnExport_AccPurchase";
        this.BtnExport_AccPurchase.Padding = new System.Windows.Forms.Padding(3);
        this.BtnExport_AccPurchase.Size = new System.Drawing.Size(300, 45);
        this.BtnExport_AccPurchase.TabIndex = 6;
        this.BtnExport_AccPurchase.Text = "Account Purchase";
        this.BtnExport_AccPurchase.UseVisualStyleBackColor = false;
        this.BtnExport_AccPurchase.Click += new System.EventHandler(this.BtnExport_AccPurchase_Click);
        //
        // BtnExport_PurchaseOrder
        // 
        this.BtnExport_PurchaseOrder.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnExport_PurchaseOrder.AutoSize = true;
        this.BtnExport_PurchaseOrder.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnExport_PurchaseOrder.DialogResult = DialogResult.Cancel;
        this.BtnExport_PurchaseOrder.FlatAppearance.BorderSize = 0;
        this.BtnExport_PurchaseOrder.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnExport_PurchaseOrder.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnExport_PurchaseOrder.FlatStyle = FlatStyle.Flat;
        this.BtnExport_PurchaseOrder.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnExport_PurchaseOrder.ForeColor = Color.White;
        this.BtnExport_PurchaseOrder.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnExport_PurchaseOrder.Location = new System.Drawing.Point(358, 180);
        this.BtnExport_PurchaseOrder.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnExport_PurchaseOrder.Name = "BtnExport_PurchaseOrder";
        this.BtnExport_PurchaseOrder.Padding = new System.Windows.Forms.Padding(3);
        this.BtnExport_PurchaseOrder.Size = new System.Drawing.Size(300, 45);
        this.BtnExport_PurchaseOrder.TabIndex = 7;
        this.BtnExport_PurchaseOrder.Text = "Purchase Order";
        this.BtnExport_PurchaseOrder.UseVisualStyleBackColor = false;
        this.BtnExport_PurchaseOrder.Click += new System.EventHandler(this.BtnExport_PurchaseOrder_Click);
        //
        // LblExportToTitle
        // 
        this.LblExportToTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.LblExportToTitle.AutoSize = true;
        this.tlpExportTo.SetColumnSpan(this.LblExportToTitle, 3);
        this.LblExportToTitle.Font = new System.Drawing.Font("Segoe UI", 14F);
        this.LblExportToTitle.ForeColor = System.Drawing.Color.Gainsboro;
        this.LblExportToTitle.Location = new System.Drawing.Point(429, 20);
        this.LblExportToTitle.Name = "LblExportToTitle";
        this.LblExportToTitle.Size = new System.Drawing.Size(158, 25);
        this.LblExportToTitle.TabIndex = 20;
        this.LblExportToTitle.Text = "Transaction Info...";
        this.LblExportToTitle.TextAlign = ContentAlignment.MiddleCenter;
        // 
        //TAB: TabPage_TransJournal
        // 
        this.TabPage_TransJournal.BackColor = Color.FromArgb(75, 75, 75);
        this.TabPage_TransJournal.Controls.Add(this.tlpFlyOutJournal);
        this.TabPage_TransJournal.Location = new System.Drawing.Point(4, 5);
        this.TabPage_TransJournal.Name = "TabPage_TransJournal";
        this.TabPage_TransJournal.Size = new System.Drawing.Size(1022, 623);
        this.TabPage_TransJournal.TabIndex = 18;
        this.TabPage_TransJournal.Text = "Journal";
        // 
        //tlpFlyOutJournal
        // 
        this.tlpFlyOutJournal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.tlpFlyOutJournal.ColumnCount = 5;
        this.tlpFlyOutJournal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpFlyOutJournal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpFlyOutJournal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpFlyOutJournal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpFlyOutJournal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpFlyOutJournal.Controls.Add(this.label21, 1, 2);
        this.tlpFlyOutJournal.Controls.Add(this.label22, 1, 3);
        this.tlpFlyOutJournal.Controls.Add(this.label27, 1, 4);
        this.tlpFlyOutJournal.Controls.Add(this.LblJournal_CurrentTotDue, 3, 6);
        this.tlpFlyOutJournal.Controls.Add(this.LblJournal_TotDueAfter, 3, 7);
        this.tlpFlyOutJournal.Controls.Add(this.TxtJournal_Amount, 2, 2);
        this.tlpFlyOutJournal.Controls.Add(this.TxtJournal_StatementNote, 2, 4);
        this.tlpFlyOutJournal.Controls.Add(this.label28, 2, 6);
        this.tlpFlyOutJournal.Controls.Add(this.label29, 2, 7);
        this.tlpFlyOutJournal.Controls.Add(this.TxtJournal_Reason, 2, 3);
        this.tlpFlyOutJournal.Controls.Add(this.label10, 1, 5);
        this.tlpFlyOutJournal.Controls.Add(this.BtnJournal_ApplyTo, 2, 5);
        this.tlpFlyOutJournal.Controls.Add(this.LblJournalTitle, 1, 1);
        this.tlpFlyOutJournal.Location = new System.Drawing.Point(4, 4);
        this.tlpFlyOutJournal.Name = "tlpFlyOutJournal";
        this.tlpFlyOutJournal.RowCount = 9;
        this.tlpFlyOutJournal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpFlyOutJournal.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutJournal.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutJournal.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutJournal.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutJournal.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutJournal.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutJournal.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutJournal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.tlpFlyOutJournal.Size = new System.Drawing.Size(1016, 604);
        this.tlpFlyOutJournal.TabIndex = 4;
        // 
        // label21
        // 
        this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label21.AutoSize = true;
        this.label21.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.label21.ForeColor = System.Drawing.Color.Gainsboro;
        this.label21.Location = new System.Drawing.Point(311, 61);
        this.label21.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(114, 27);
        this.label21.TabIndex = 1;
        this.label21.Text = "Amount";
        this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label22
        // 
        this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label22.AutoSize = true;
        this.label22.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.label22.ForeColor = System.Drawing.Color.Gainsboro;
        this.label22.Location = new System.Drawing.Point(311, 96);
        this.label22.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(114, 27);
        this.label22.TabIndex = 2;
        this.label22.Text = "Reason";
        this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label27
        // 
        this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label27.AutoSize = true;
        this.label27.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.label27.ForeColor = System.Drawing.Color.Gainsboro;
        this.label27.Location = new System.Drawing.Point(311, 131);
        this.label27.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
        this.label27.Name = "label27";
        this.label27.Size = new System.Drawing.Size(114, 27);
        this.label27.TabIndex = 36;
        this.label27.Text = "Statement Note";
        this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // LblJournal_CurrentTotDue
        // 
        this.LblJournal_CurrentTotDue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.LblJournal_CurrentTotDue.AutoSize = true;
        this.LblJournal_CurrentTotDue.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.LblJournal_CurrentTotDue.ForeColor = System.Drawing.Color.White;
        this.LblJournal_CurrentTotDue.Location = new System.Drawing.Point(572, 233);
        this.LblJournal_CurrentTotDue.Margin = new System.Windows.Forms.Padding(3);
        this.LblJournal_CurrentTotDue.Name = "LblJournal_CurrentTotDue";
        this.LblJournal_CurrentTotDue.Size = new System.Drawing.Size(132, 20);
        this.LblJournal_CurrentTotDue.TabIndex = 40;
        this.LblJournal_CurrentTotDue.Text = "0.00";
        this.LblJournal_CurrentTotDue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // LblJournal_TotDueAfter
        // 
        this.LblJournal_TotDueAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.LblJournal_TotDueAfter.AutoSize = true;
        this.LblJournal_TotDueAfter.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.LblJournal_TotDueAfter.ForeColor = System.Drawing.Color.White;
        this.LblJournal_TotDueAfter.Location = new System.Drawing.Point(572, 259);
        this.LblJournal_TotDueAfter.Margin = new System.Windows.Forms.Padding(3);
        this.LblJournal_TotDueAfter.Name = "LblJournal_TotDueAfter";
        this.LblJournal_TotDueAfter.Size = new System.Drawing.Size(132, 20);
        this.LblJournal_TotDueAfter.TabIndex = 41;
        this.LblJournal_TotDueAfter.Text = "0.00";
        this.LblJournal_TotDueAfter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // TxtJournal_Amount
        // 
        this.TxtJournal_Amount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)));
        this.TxtJournal_Amount.BackColor = Color.WhiteSmoke;
        this.TxtJournal_Amount.BorderStyle = BorderStyle.FixedSingle;
        this.tlpFlyOutJournal.SetColumnSpan(this.TxtJournal_Amount, 2);
        this.TxtJournal_Amount.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.TxtJournal_Amount.Location = new System.Drawing.Point(431, 61);
        this.TxtJournal_Amount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
        this.TxtJournal_Amount.Name = "TxtJournal_Amount";
        this.TxtJournal_Amount.Size = new System.Drawing.Size(196, 27);
        this.TxtJournal_Amount.TabIndex = 0;
        this.TxtJournal_Amount.TextAlign = HorizontalAlignment.Right;
        this.TxtJournal_Amount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtJournal_Amount_KeyPress);
        this.TxtJournal_Amount.Leave += new System.EventHandler(this.TxtJournal_Amount_Leave);
        // 
        // TxtJournal_StatementNote
        // 
        this.TxtJournal_StatementNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.TxtJournal_StatementNote.BackColor = Color.WhiteSmoke;
        this.TxtJournal_StatementNote.BorderStyle = BorderStyle.FixedSingle;
        this.tlpFlyOutJournal.SetColumnSpan(this.TxtJournal_StatementNote, 2);
        this.TxtJournal_StatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.TxtJournal_StatementNote.Location = new System.Drawing.Point(431, 131);
        this.TxtJournal_StatementNote.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
        this.TxtJournal_StatementNote.Name = "TxtJournal_StatementNote";
        this.TxtJournal_StatementNote.Size = new System.Drawing.Size(273, 27);
        this.TxtJournal_StatementNote.TabIndex = 2;
        // 
        // label28
        // 
        this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label28.AutoSize = true;
        this.label28.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.label28.ForeColor = System.Drawing.Color.Gainsboro;
        this.label28.Location = new System.Drawing.Point(431, 233);
        this.label28.Margin = new System.Windows.Forms.Padding(3);
        this.label28.Name = "label28";
        this.label28.Size = new System.Drawing.Size(135, 20);
        this.label28.TabIndex = 38;
        this.label28.Text = "Current Total Due";
        this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label29
        // 
        this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label29.AutoSize = true;
        this.label29.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.label29.ForeColor = System.Drawing.Color.Gainsboro;
        this.label29.Location = new System.Drawing.Point(431, 259);
        this.label29.Margin = new System.Windows.Forms.Padding(3);
        this.label29.Name = "label29";
        this.label29.Size = new System.Drawing.Size(135, 20);
        this.label29.TabIndex = 39;
        this.label29.Text = "Total Due after JNL";
        this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // TxtJournal_Reason
        // 
        this.TxtJournal_Reason.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.TxtJournal_Reason.BackColor = Color.WhiteSmoke;
        this.TxtJournal_Reason.BorderStyle = BorderStyle.FixedSingle;
        this.tlpFlyOutJournal.SetColumnSpan(this.TxtJournal_Reason, 2);
        this.TxtJournal_Reason.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.TxtJournal_Reason.Location = new System.Drawing.Point(431, 96);
        this.TxtJournal_Reason.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
        this.TxtJournal_Reason.Name = "TxtJournal_Reason";
        this.TxtJournal_Reason.Size = new System.Drawing.Size(273, 27);
        this.TxtJournal_Reason.TabIndex = 1;
        // 
        // label10
        // 
        this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label10.AutoSize = true;
        this.label10.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.label10.ForeColor = System.Drawing.Color.Gainsboro;
        this.label10.Location = new System.Drawing.Point(311, 171);
        this.label10.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(114, 44);
        this.label10.TabIndex = 43;
        this.label10.Text = "Apply to";
        this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // BtnJournal_ApplyTo
        // 
        this.BtnJournal_ApplyTo.AutoSize = true;
        this.BtnJournal_ApplyTo.BackColor = Color.FromArgb(1, 65, 81);
        this.tlpFlyOutJournal.SetColumnSpan(this.BtnJournal_ApplyTo, 2);
        this.BtnJournal_ApplyTo.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.BtnJournal_ApplyTo.FlatAppearance.BorderSize = 2;
        this.BtnJournal_ApplyTo.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnJournal_ApplyTo.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnJournal_ApplyTo.FlatStyle = FlatStyle.Flat;
        this.BtnJournal_ApplyTo.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnJournal_ApplyTo.ForeColor = Color.White;
        this.BtnJournal_ApplyTo.Image = ((System.Drawing.Image)(resources.GetObject("BtnJournal_ApplyTo.Image")));
        this.BtnJournal_ApplyTo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.BtnJournal_ApplyTo.Location = new System.Drawing.Point(431, 171);
        this.BtnJournal_ApplyTo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
        this.BtnJournal_ApplyTo.Name = "BtnJournal_ApplyTo";
        this.BtnJournal_ApplyTo.Size = new System.Drawing.Size(212, 44);
        this.BtnJournal_ApplyTo.TabIndex = 44;
        this.BtnJournal_ApplyTo.Text = "Current";
        this.BtnJournal_ApplyTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.BtnJournal_ApplyTo.TextImageRelation = TextImageRelation.TextBeforeImage;
        this.BtnJournal_ApplyTo.UseVisualStyleBackColor = false;
        this.BtnJournal_ApplyTo.Click += new System.EventHandler(this.BtnJournal_ApplyTo_Click);
        // 
        // LblJournalTitle
        // 
        this.LblJournalTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.LblJournalTitle.AutoSize = true;
        this.tlpFlyOutJournal.SetColumnSpan(this.LblJournalTitle, 4);
        this.LblJournalTitle.Font = new System.Drawing.Font("Segoe UI", 14F);
        this.LblJournalTitle.ForeColor = System.Drawing.Color.Gainsboro;
        this.LblJournalTitle.Location = new System.Drawing.Point(311, 23);
        this.LblJournalTitle.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
        this.LblJournalTitle.Name = "LblJournalTitle";
        this.LblJournalTitle.Size = new System.Drawing.Size(702, 25);
        this.LblJournalTitle.TabIndex = 45;
        this.LblJournalTitle.Text = "Journal Title";
        this.LblJournalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        //TAB: TabPage_PrinterOverride
        // 
        this.TabPage_PrinterOverride.BackColor = Color.FromArgb(75, 75, 75);
        this.TabPage_PrinterOverride.Controls.Add(this.tlpFlyOutPrinterOverride);
        this.TabPage_PrinterOverride.Location = new System.Drawing.Point(4, 5);
        this.TabPage_PrinterOverride.Name = "TabPage_PrinterOverride";
        this.TabPage_PrinterOverride.Size = new System.Drawing.Size(1022, 623);
        this.TabPage_PrinterOverride.TabIndex = 19;
        this.TabPage_PrinterOverride.Text = "Printer Override";
        // 
        // tlpFlyOutPrinterOverride
        // 
        this.tlpFlyOutPrinterOverride.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.tlpFlyOutPrinterOverride.AutoSize = true;
        this.tlpFlyOutPrinterOverride.ColumnCount = 4;
        this.tlpFlyOutPrinterOverride.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpFlyOutPrinterOverride.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpFlyOutPrinterOverride.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpFlyOutPrinterOverride.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpFlyOutPrinterOverride.Controls.Add(this.label15, 1, 1);
        this.tlpFlyOutPrinterOverride.Controls.Add(this.label18, 1, 2);
        this.tlpFlyOutPrinterOverride.Controls.Add(this.BtnPrinterOverride_Printer, 2, 1);
        this.tlpFlyOutPrinterOverride.Controls.Add(this.label14, 0, 4);
        this.tlpFlyOutPrinterOverride.Controls.Add(this.BtnPrinterOverride_Size, 2, 2);
        this.tlpFlyOutPrinterOverride.Controls.Add(this.BtnPrinterOverride_Reset, 2, 3);
        this.tlpFlyOutPrinterOverride.Controls.Add(this.label9, 2, 4);
        this.tlpFlyOutPrinterOverride.Location = new System.Drawing.Point(4, 3);
        this.tlpFlyOutPrinterOverride.Name = "tlpFlyOutPrinterOverride";
        this.tlpFlyOutPrinterOverride.RowCount = 6;
        this.tlpFlyOutPrinterOverride.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        this.tlpFlyOutPrinterOverride.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutPrinterOverride.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutPrinterOverride.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutPrinterOverride.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpFlyOutPrinterOverride.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpFlyOutPrinterOverride.Size = new System.Drawing.Size(1015, 605);
        this.tlpFlyOutPrinterOverride.TabIndex = 2;
        // 
        // label15
        // 
        this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)));
        this.label15.AutoSize = true;
        this.label15.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.label15.ForeColor = System.Drawing.Color.Gainsboro;
        this.label15.Location = new System.Drawing.Point(161, 43);
        this.label15.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(59, 45);
        this.label15.TabIndex = 13;
        this.label15.Text = "Print To";
        this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label18
        // 
        this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)));
        this.label18.AutoSize = true;
        this.label18.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.label18.ForeColor = System.Drawing.Color.Gainsboro;
        this.label18.Location = new System.Drawing.Point(161, 94);
        this.label18.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(72, 45);
        this.label18.TabIndex = 15;
        this.label18.Text = "Page Size";
        this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // BtnPrinterOverride_Printer
        // 
        this.BtnPrinterOverride_Printer.AutoSize = true;
        this.BtnPrinterOverride_Printer.BackColor = Color.FromArgb(1, 65, 81);
        this.BtnPrinterOverride_Printer.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.BtnPrinterOverride_Printer.FlatAppearance.BorderSize = 2;
        this.BtnPrinterOverride_Printer.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnPrinterOverride_Printer.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnPrinterOverride_Printer.FlatStyle = FlatStyle.Flat;
        this.BtnPrinterOverride_Printer.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnPrinterOverride_Printer.ForeColor = Color.White;
        this.BtnPrinterOverride_Printer.Image = global::Purchases.Properties.Resources.Down;
        this.BtnPrinterOverride_Printer.ImageAlign = ContentAlignment.MiddleRight;
        this.BtnPrinterOverride_Printer.Location = new System.Drawing.Point(246, 43);
        this.BtnPrinterOverride_Printer.Name = "BtnPrinterOverride_Printer";
        this.BtnPrinterOverride_Printer.Size = new System.Drawing.Size(280, 45);
        this.BtnPrinterOverride_Printer.TabIndex = 0;
        this.BtnPrinterOverride_Printer.TextAlign = ContentAlignment.MiddleLeft;
        this.BtnPrinterOverride_Printer.TextImageRelation = TextImageRelation.TextBeforeImage;
        this.BtnPrinterOverride_Printer.UseVisualStyleBackColor = false;
        this.BtnPrinterOverride_Printer.Click += new System.EventHandler(this.BtnPrinterOverride_Printer_Click);
        // 
        // label14
        // 
        this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label14.AutoSize = true;
        this.label14.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label14.ForeColor = System.Drawing.Color.Silver;
        this.label14.Location = new System.Drawing.Point(3, 210);
        this.label14.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(152, 90);
        this.label14.TabIndex = 47;
        // 
        // BtnPrinterOverride_Size
        // 
        this.BtnPrinterOverride_Size.AutoSize = true;
        this.BtnPrinterOverride_Size.BackColor = Color.FromArgb(1, 65, 81);
        this.BtnPrinterOverride_Size.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.BtnPrinterOverride_Size.FlatAppearance.BorderSize = 2;
        this.BtnPrinterOverride_Size.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnPrinterOverride_Size.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnPrinterOverride_Size.FlatStyle = FlatStyle.Flat;
        this.BtnPrinterOverride_Size.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnPrinterOverride_Size.ForeColor = Color.White;
        this.BtnPrinterOverride_Size.Image = global::Purchases.Properties.Resources.Down;
        this.BtnPrinterOverride_Size.ImageAlign = ContentAlignment.MiddleRight;
        this.BtnPrinterOverride_Size.Location = new System.Drawing.Point(246, 94);
        this.BtnPrinterOverride_Size.Name = "BtnPrinterOverride_Size";
        this.BtnPrinterOverride_Size.Size = new System.Drawing.Size(140, 45);
        this.BtnPrinterOverride_Size.TabIndex = 1;
        this.BtnPrinterOverride_Size.TextAlign = ContentAlignment.MiddleLeft;
        this.BtnPrinterOverride_Size.TextImageRelation = TextImageRelation.TextBeforeImage;
        this.BtnPrinterOverride_Size.UseVisualStyleBackColor = false;
        this.BtnPrinterOverride_Size.Click += new System.EventHandler(this.BtnPrinterOverride_Size_Click);
        // 
        // BtnPrinterOverride_Reset
        // 
        this.BtnPrinterOverride_Reset.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnPrinterOverride_Reset.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.BtnPrinterOverride_Reset.FlatAppearance.BorderSize = 0;
        this.BtnPrinterOverride_Reset.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
        this.BtnPrinterOverride_Reset.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
        this.BtnPrinterOverride_Reset.FlatStyle = FlatStyle.Flat;
        this.BtnPrinterOverride_Reset.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnPrinterOverride_Reset.ForeColor = Color.White;
        this.BtnPrinterOverride_Reset.Location = new System.Drawing.Point(246, 152);
        this.BtnPrinterOverride_Reset.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
        this.BtnPrinterOverride_Reset.Name = "BtnPrinterOverride_Reset";
        this.BtnPrinterOverride_Reset.Size = new System.Drawing.Size(140, 45);
        this.BtnPrinterOverride_Reset.TabIndex = 48;
        this.BtnPrinterOverride_Reset.Text = "Reset";
        this.BtnPrinterOverride_Reset.UseVisualStyleBackColor = false;
        this.BtnPrinterOverride_Reset.Click += new System.EventHandler(this.BtnPrinterOverride_Reset_Click);
        // 
        // label9
        // 
        this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label9.AutoSize = true;
        this.label9.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label9.ForeColor = System.Drawing.Color.Silver;
        this.label9.Location = new System.Drawing.Point(246, 210);
        this.label9.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(607, 90);
        this.label9.TabIndex = 49;
        this.label9.Text = resources.GetString("label9.Text");
        //
        //TAB: TabPage_SelectedTransOptions
        // 
        this.TabPage_SelectedTransOptions.BackColor = Color.FromArgb(75, 75, 75);
        this.TabPage_SelectedTransOptions.Controls.Add(this.TlpSelectedTransOptions);
        this.TabPage_SelectedTransOptions.Location = new System.Drawing.Point(4, 5);
        this.TabPage_SelectedTransOptions.Name = "TabPage_SelectedTransOptions";
        this.TabPage_SelectedTransOptions.Size = new System.Drawing.Size(1022, 623);
        this.TabPage_SelectedTransOptions.TabIndex = 20;
        this.TabPage_SelectedTransOptions.Text = "Selected Trans Options";
        // 
        // TlpSelectedTransOptions
        // 
        this.TlpSelectedTransOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.TlpSelectedTransOptions.AutoScroll = true;
        this.TlpSelectedTransOptions.ColumnCount = 3;
        this.TlpSelectedTransOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.TlpSelectedTransOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.TlpSelectedTransOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.TlpSelectedTransOptions.Controls.Add(this.BtnTransPrint, 1, 2);
        this.TlpSelectedTransOptions.Controls.Add(this.BtnTransPreview, 1, 3);
        this.TlpSelectedTransOptions.Controls.Add(this.BtnTransEmail, 1, 4);
        this.TlpSelectedTransOptions.Controls.Add(this.BtnTransSaveToPDF, 1, 5);
        this.TlpSelectedTransOptions.Controls.Add(this.lblDivPrintOptions, 1, 6);
        this.TlpSelectedTransOptions.Controls.Add(this.BtnTransEdit, 1, 7);
        this.TlpSelectedTransOptions.Controls.Add(this.BtnTransDelete, 1, 8);
        this.TlpSelectedTransOptions.Controls.Add(this.BtnTransExport, 1, 9);
        this.TlpSelectedTransOptions.Controls.Add(this.BtnTransOverridePrinter, 1, 10);
        this.TlpSelectedTransOptions.Controls.Add(this.LblSelectedTransOptionsTitle, 1, 1);
        this.TlpSelectedTransOptions.Location = new System.Drawing.Point(3, 4);
        this.TlpSelectedTransOptions.Name = "TlpSelectedTransOptions";
        this.TlpSelectedTransOptions.RowCount = 12;
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TlpSelectedTransOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.TlpSelectedTransOptions.Size = new System.Drawing.Size(1017, 619);
        this.TlpSelectedTransOptions.TabIndex = 1;
        // 
        // BtnTransPrint
        // 
        this.BtnTransPrint.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnTransPrint.AutoSize = true;
        this.BtnTransPrint.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnTransPrint.DialogResult = DialogResult.Cancel;
        this.BtnTransPrint.FlatAppearance.BorderSize = 0;
        this.BtnTransPrint.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransPrint.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransPrint.FlatStyle = FlatStyle.Flat;
        this.BtnTransPrint.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnTransPrint.ForeColor = Color.White;
        this.BtnTransPrint.Image = global::Purchases.Properties.Resources.Print;
        this.BtnTransPrint.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnTransPrint.Location = new System.Drawing.Point(358, 70);
        this.BtnTransPrint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnTransPrint.Name = "BtnTransPrint";
        this.BtnTransPrint.Padding = new System.Windows.Forms.Padding(3);
        this.BtnTransPrint.Size = new System.Drawing.Size(300, 47);
        this.BtnTransPrint.TabIndex = 5;
        this.BtnTransPrint.Text = "Print";
        this.BtnTransPrint.UseVisualStyleBackColor = false;
        this.BtnTransPrint.Click += new System.EventHandler(this.BtnTransPrint_Click);
        // 
        // BtnTransPreview
        // 
        this.BtnTransPreview.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnTransPreview.AutoSize = true;
        this.BtnTransPreview.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnTransPreview.DialogResult = DialogResult.Cancel;
        this.BtnTransPreview.FlatAppearance.BorderSize = 0;
        this.BtnTransPreview.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransPreview.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransPreview.FlatStyle = FlatStyle.Flat;
        this.BtnTransPreview.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnTransPreview.ForeColor = Color.White;
        this.BtnTransPreview.Image = global::Purchases.Properties.Resources.Preview;
        this.BtnTransPreview.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnTransPreview.Location = new System.Drawing.Point(358, 127);
        this.BtnTransPreview.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnTransPreview.Name = "BtnTransPreview";
        this.BtnTransPreview.Padding = new System.Windows.Forms.Padding(3);
        this.BtnTransPreview.Size = new System.Drawing.Size(300, 47);
        this.BtnTransPreview.TabIndex = 6;
        this.BtnTransPreview.Text = "Preview";
        this.BtnTransPreview.UseVisualStyleBackColor = false;
        this.BtnTransPreview.Click += new System.EventHandler(this.BtnTransPreview_Click);
        // 
        // BtnTransEmail
        // 
        this.BtnTransEmail.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnTransEmail.AutoSize = true;
        this.BtnTransEmail.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnTransEmail.DialogResult = DialogResult.Cancel;
        this.BtnTransEmail.FlatAppearance.BorderSize = 0;
        this.BtnTransEmail.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransEmail.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransEmail.FlatStyle = FlatStyle.Flat;
        this.BtnTransEmail.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnTransEmail.ForeColor = Color.White;
        this.BtnTransEmail.Image = global::Purchases.Properties.Resources.Email;
        this.BtnTransEmail.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnTransEmail.Location = new System.Drawing.Point(358, 184);
        this.BtnTransEmail.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnTransEmail.Name = "BtnTransEmail";
        this.BtnTransEmail.Padding = new System.Windows.Forms.Padding(3);
        this.BtnTransEmail.Size = new System.Drawing.Size(300, 47);
        this.BtnTransEmail.TabIndex = 7;
        this.BtnTransEmail.Text = "E-mail";
        this.BtnTransEmail.UseVisualStyleBackColor = false;
        this.BtnTransEmail.Click += new System.EventHandler(this.BtnTransEmail_Click);
        // 
        // BtnTransSaveToPDF
        // 
        this.BtnTransSaveToPDF.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnTransSaveToPDF.AutoSize = true;
        this.BtnTransSaveToPDF.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnTransSaveToPDF.DialogResult = DialogResult.Cancel;
        this.BtnTransSaveToPDF.FlatAppearance.BorderSize = 0;
        this.BtnTransSaveToPDF.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransSaveToPDF.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransSaveToPDF.FlatStyle = FlatStyle.Flat;
        this.BtnTransSaveToPDF.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnTransSaveToPDF.ForeColor = Color.White;
        this.BtnTransSaveToPDF.Image = global::Purchases.Properties.Resources.PDF;
        this.BtnTransSaveToPDF.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnTransSaveToPDF.Location = new System.Drawing.Point(358, 241);
        this.BtnTransSaveToPDF.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnTransSaveToPDF.Name = "BtnTransSaveToPDF";
        this.BtnTransSaveToPDF.Padding = new System.Windows.Forms.Padding(3);
        this.BtnTransSaveToPDF.Size = new System.Drawing.Size(300, 47);
        this.BtnTransSaveToPDF.TabIndex = 8;
        this.BtnTransSaveToPDF.Text = "Save to PDF";
        this.BtnTransSaveToPDF.UseVisualStyleBackColor = false;
        this.BtnTransSaveToPDF.Click += new System.EventHandler(this.BtnTransSaveToPDF_Click);
        // 
        // lblDivPrintOptions
        // 
        this.lblDivPrintOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.lblDivPrintOptions.BackColor = Color.FromArgb(235, 135, 65);
        this.lblDivPrintOptions.Location = new System.Drawing.Point(358, 303);
        this.lblDivPrintOptions.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
        this.lblDivPrintOptions.Name = "lblDivPrintOptions";
        this.lblDivPrintOptions.Size = new System.Drawing.Size(300, 2);
        this.lblDivPrintOptions.TabIndex = 15;
        // 
        // BtnTransEdit
        // 
        this.BtnTransEdit.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnTransEdit.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnTransEdit.DialogResult = DialogResult.Cancel;
        this.BtnTransEdit.FlatAppearance.BorderSize = 0;
        this.BtnTransEdit.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransEdit.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransEdit.FlatStyle = FlatStyle.Flat;
        this.BtnTransEdit.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnTransEdit.ForeColor = Color.White;
        this.BtnTransEdit.Image = global::Purchases.Properties.Resources.Edit;
        this.BtnTransEdit.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnTransEdit.Location = new System.Drawing.Point(358, 320);
        this.BtnTransEdit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnTransEdit.Name = "BtnTransEdit";
        this.BtnTransEdit.Padding = new System.Windows.Forms.Padding(3);
        this.BtnTransEdit.Size = new System.Drawing.Size(300, 45);
        this.BtnTransEdit.TabIndex = 16;
        this.BtnTransEdit.Text = "Edit";
        this.BtnTransEdit.UseVisualStyleBackColor = false;
        this.BtnTransEdit.Click += new System.EventHandler(this.BtnTransEdit_Click);
        // 
        // BtnTransDelete
        // 
        this.BtnTransDelete.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnTransDelete.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnTransDelete.DialogResult = DialogResult.Cancel;
        this.BtnTransDelete.FlatAppearance.BorderSize = 0;
        this.BtnTransDelete.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransDelete.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransDelete.FlatStyle = FlatStyle.Flat;
        this.BtnTransDelete.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnTransDelete.ForeColor = Color.White;
        this.BtnTransDelete.Image = global::Purchases.Properties.Resources.Delete;
        this.BtnTransDelete.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnTransDelete.Location = new System.Drawing.Point(358, 375);
        this.BtnTransDelete.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnTransDelete.Name = "BtnTransDelete";
        this.BtnTransDelete.Padding = new System.Windows.Forms.Padding(3);
        this.BtnTransDelete.Size = new System.Drawing.Size(300, 45);
        this.BtnTransDelete.TabIndex = 17;
        this.BtnTransDelete.Text = "Delete";
        this.BtnTransDelete.UseVisualStyleBackColor = false;
        this.BtnTransDelete.Click += new System.EventHandler(this.BtnTransDelete_Click);
        // 
        // BtnTransExport
        // 
        this.BtnTransExport.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnTransExport.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnTransExport.DialogResult = DialogResult.Cancel;
        this.BtnTransExport.FlatAppearance.BorderSize = 0;
        this.BtnTransExport.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransExport.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransExport.FlatStyle = FlatStyle.Flat;
        this.BtnTransExport.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnTransExport.ForeColor = Color.White;
        this.BtnTransExport.Image = ((System.Drawing.Image)(resources.GetObject("BtnTransExport.Image")));
        this.BtnTransExport.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnTransExport.Location = new System.Drawing.Point(358, 430);
        this.BtnTransExport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnTransExport.Name = "BtnTransExport";
        this.BtnTransExport.Padding = new System.Windows.Forms.Padding(3);
        this.BtnTransExport.Size = new System.Drawing.Size(300, 45);
        this.BtnTransExport.TabIndex = 18;
        this.BtnTransExport.Text = "Export To";
        this.BtnTransExport.UseVisualStyleBackColor = false;
        this.BtnTransExport.Click += new System.EventHandler(this.BtnTransExport_Click);
        // 
        // BtnTransOverridePrinter
        // 
        this.BtnTransOverridePrinter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
                            | System.Windows.Forms.AnchorStyles.Left)));
        this.BtnTransOverridePrinter.BackColor = Color.FromArgb(10, 75, 91);
        this.BtnTransOverridePrinter.DialogResult = DialogResult.Cancel;
        this.BtnTransOverridePrinter.FlatAppearance.BorderSize = 0;
        this.BtnTransOverridePrinter.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransOverridePrinter.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
        this.BtnTransOverridePrinter.FlatStyle = FlatStyle.Flat;
        this.BtnTransOverridePrinter.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.BtnTransOverridePrinter.ForeColor = Color.White;
        this.BtnTransOverridePrinter.Image = global::Purchases.Properties.Resources.Printer_override;
        this.BtnTransOverridePrinter.ImageAlign = ContentAlignment.MiddleLeft;
        this.BtnTransOverridePrinter.Location = new System.Drawing.Point(358, 485);
        this.BtnTransOverridePrinter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.BtnTransOverridePrinter.Name = "BtnTransOverridePrinter";
        this.BtnTransOverridePrinter.Padding = new System.Windows.Forms.Padding(13, 3, 3, 3);
        this.BtnTransOverridePrinter.Size = new System.Drawing.Size(300, 45);
        this.BtnTransOverridePrinter.TabIndex = 19;
        this.BtnTransOverridePrinter.Text = "Override printer";
        this.BtnTransOverridePrinter.UseVisualStyleBackColor = false;
        this.BtnTransOverridePrinter.Click += new System.EventHandler(this.BtnTransOverridePrinter_Click);
        // 
        // LblSelectedTransOptionsTitle
        // 
        this.LblSelectedTransOptionsTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.LblSelectedTransOptionsTitle.AutoSize = true;
        this.LblSelectedTransOptionsTitle.Font = new System.Drawing.Font("Segoe UI", 14F);
        this.LblSelectedTransOptionsTitle.ForeColor = Color.Gainsboro;
        this.LblSelectedTransOptionsTitle.Location = new System.Drawing.Point(448, 20);
        this.LblSelectedTransOptionsTitle.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
        this.LblSelectedTransOptionsTitle.Name = "LblSelectedTransOptionsTitle";
        this.LblSelectedTransOptionsTitle.Size = new System.Drawing.Size(119, 25);
        this.LblSelectedTransOptionsTitle.TabIndex = 20;
        this.LblSelectedTransOptionsTitle.Text = "Options for...";
        this.LblSelectedTransOptionsTitle.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // TabPage_TransConfirm
        // 
        this.TabPage_TransConfirm.BackColor = Color.FromArgb(75, 75, 75);
        this.TabPage_TransConfirm.Controls.Add(this.tlpTransConfirm);
        this.TabPage_TransConfirm.Location = new System.Drawing.Point(4, 5);
        this.TabPage_TransConfirm.Name = "TabPage_TransConfirm";
        this.TabPage_TransConfirm.Size = new System.Drawing.Size(1022, 623);
        this.TabPage_TransConfirm.TabIndex = 21;
        this.TabPage_TransConfirm.Text = "Trans Confirm";
        // 
        // tlpTransConfirm
        // 
        this.tlpTransConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.tlpTransConfirm.AutoScroll = true;
        this.tlpTransConfirm.ColumnCount = 3;
        this.tlpTransConfirm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpTransConfirm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpTransConfirm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpTransConfirm.Controls.Add(this.LblTransConfirm_Total, 1, 2);
        this.tlpTransConfirm.Controls.Add(this.LblTransConfirm_Title, 1, 1);
        this.tlpTransConfirm.Location = new System.Drawing.Point(4, 4);
        this.tlpTransConfirm.Name = "tlpTransConfirm";
        this.tlpTransConfirm.RowCount = 4;
        this.tlpTransConfirm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpTransConfirm.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpTransConfirm.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpTransConfirm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpTransConfirm.Size = new System.Drawing.Size(1015, 604);
        this.tlpTransConfirm.TabIndex = 3;
        // 
        // LblTransConfirm_Total
        // 
        this.LblTransConfirm_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.LblTransConfirm_Total.AutoSize = true;
        this.LblTransConfirm_Total.Font = new System.Drawing.Font("Segoe UI Semilight", 20F);
        this.LblTransConfirm_Total.ForeColor = Color.White;
        this.LblTransConfirm_Total.Location = new System.Drawing.Point(23, 49);
        this.LblTransConfirm_Total.Margin = new System.Windows.Forms.Padding(3);
        this.LblTransConfirm_Total.Name = "LblTransConfirm_Total";
        this.LblTransConfirm_Total.Size = new System.Drawing.Size(969, 37);
        this.LblTransConfirm_Total.TabIndex = 42;
        this.LblTransConfirm_Total.Text = "Amount due";
        this.LblTransConfirm_Total.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // LblTransConfirm_Title
        // 
        this.LblTransConfirm_Title.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.LblTransConfirm_Title.AutoSize = true;
        this.LblTransConfirm_Title.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LblTransConfirm_Title.ForeColor = Color.White;
        this.LblTransConfirm_Title.Location = new System.Drawing.Point(23, 23);
        this.LblTransConfirm_Title.Margin = new System.Windows.Forms.Padding(3);
        this.LblTransConfirm_Title.Name = "LblTransConfirm_Title";
        this.LblTransConfirm_Title.Size = new System.Drawing.Size(969, 20);
        this.LblTransConfirm_Title.TabIndex = 44;
        this.LblTransConfirm_Title.Text = "Confirm Transaction";
        this.LblTransConfirm_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // TabPage_Discount
        // 
        this.TabPage_Discount.BackColor = Color.FromArgb(75, 75, 75);
        this.TabPage_Discount.Controls.Add(this.tlpDiscount);
        this.TabPage_Discount.Location = new System.Drawing.Point(4, 5);
        this.TabPage_Discount.Name = "TabPage_Discount";
        this.TabPage_Discount.Size = new System.Drawing.Size(1022, 623);
        this.TabPage_Discount.TabIndex = 22;
        this.TabPage_Discount.Text = "Discount";
        // 
        // tlpDiscount
        // 
        this.tlpDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.tlpDiscount.ColumnCount = 4;
        this.tlpDiscount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpDiscount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpDiscount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpDiscount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpDiscount.Controls.Add(this.label77, 1, 1);
        this.tlpDiscount.Controls.Add(this.txtDiscount, 2, 1);
        this.tlpDiscount.Controls.Add(this.label78, 1, 3);
        this.tlpDiscount.Controls.Add(this.label79, 1, 4);
        this.tlpDiscount.Controls.Add(this.label80, 3, 1);
        this.tlpDiscount.Location = new System.Drawing.Point(4, 4);
        this.tlpDiscount.Name = "tlpDiscount";
        this.tlpDiscount.RowCount = 6;
        this.tlpDiscount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tlpDiscount.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpDiscount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.tlpDiscount.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpDiscount.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpDiscount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.tlpDiscount.Size = new System.Drawing.Size(1015, 604);
        this.tlpDiscount.TabIndex = 5;
        // 
        // label77
        // 
        this.label77.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label77.AutoSize = true;
        this.label77.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.label77.ForeColor = Color.Gainsboro;
        this.label77.Location = new System.Drawing.Point(438, 28);
        this.label77.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
        this.label77.Name = "label77";
        this.label77.Size = new System.Drawing.Size(67, 29);
        this.label77.TabIndex = 1;
        this.label77.Text = "Discount";
        this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtDiscount
        // 
        this.txtDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)));
        this.txtDiscount.BackColor = Color.WhiteSmoke;
        this.txtDiscount.BorderStyle = BorderStyle.FixedSingle;
        this.txtDiscount.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.txtDiscount.Location = new System.Drawing.Point(518, 28);
        this.txtDiscount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
        this.txtDiscount.Name = "txtDiscount";
        this.txtDiscount.Size = new System.Drawing.Size(59, 27);
        this.txtDiscount.TabIndex = 0;
        this.txtDiscount.TextAlign = HorizontalAlignment.Right;
        // 
        // label78
        // 
        this.label78.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label78.AutoSize = true;
        this.label78.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label78.ForeColor = Color.Gainsboro;
        this.label78.Location = new System.Drawing.Point(438, 84);
        this.label78.Margin = new System.Windows.Forms.Padding(3);
        this.label78.Name = "label78";
        this.label78.Size = new System.Drawing.Size(74, 15);
        this.label78.TabIndex = 38;
        this.label78.Text = "Note:";
        this.label78.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label79
        // 
        this.label79.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
        this.label79.AutoSize = true;
        this.tlpDiscount.SetColumnSpan(this.label79, 3);
        this.label79.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label79.ForeColor = Color.Gainsboro;
        this.label79.Location = new System.Drawing.Point(438, 105);
        this.label79.Margin = new System.Windows.Forms.Padding(3);
        this.label79.Name = "label79";
        this.label79.Size = new System.Drawing.Size(574, 75);
        this.label79.TabIndex = 39;
        }

        #endregion

        private System.Windows.Forms.TabPage TabPage_TransJournal;
        private System.Windows.Forms.TableLayoutPanel tlpFlyOutJournal;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label LblJournal_CurrentTotDue;
        private System.Windows.Forms.Label LblJournal_TotDueAfter;
        /// <summary>
        /// Amount is the first field to get focus (tab index 0), and its KeyPress and Leave
        /// handlers are wired in this setup.
        /// </summary>
        private System.Windows.Forms.TextBox TxtJournal_Amount;
        private System.Windows.Forms.TextBox TxtJournal_StatementNote;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox TxtJournal_Reason;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button BtnJournal_ApplyTo;
        private System.Windows.Forms.Label LblJournalTitle;
        private System.Windows.Forms.TabPage TabPage_TransConfirm;
        private System.Windows.Forms.TabPage TabPage_Discount;
        private System.Windows.Forms.TableLayoutPanel tlpDiscount;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TableLayoutPanel tlpTransConfirm;
        private System.Windows.Forms.Label LblTransConfirm_Title;
        private System.Windows.Forms.Label LblTransConfirm_Total;
        /// <summary>
        /// Export buttons sit in column 1, rows 3 to 5, under a title that spans three columns.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpExportTo;
        private System.Windows.Forms.Button BtnExport_CashPurchase;
        private System.Windows.Forms.Button BtnExport_AccPurchase;
        private System.Windows.Forms.Label LblExportToTitle;
        private System.Windows.Forms.TabPage TabPage_PrinterOverride;
        private System.Windows.Forms.TableLayoutPanel tlpFlyOutPrinterOverride;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button BtnPrinterOverride_Printer;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button BtnPrinterOverride_Size;
        private System.Windows.Forms.Button BtnPrinterOverride_Reset;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage TabPage_SelectedTransOptions;
        private System.Windows.Forms.TableLayoutPanel TlpSelectedTransOptions;
        private System.Windows.Forms.Button BtnTransPrint;
        private System.Windows.Forms.Button BtnTransPreview;
        private System.Windows.Forms.Button BtnTransEmail;
        private System.Windows.Forms.Button BtnTransSaveToPDF;
        private System.Windows.Forms.Label lblDivPrintOptions;
        private System.Windows.Forms.Button BtnTransEdit;
        private System.Windows.Forms.Button BtnTransDelete;
        private System.Windows.Forms.Button BtnTransExport;
        private System.Windows.Forms.Button BtnTransOverridePrinter;
        private System.Windows.Forms.Label LblSelectedTransOptionsTitle;
        private System.Windows.Forms.Button BtnExport_PurchaseOrder;
    }
}
