using System.Windows.Forms;
using System.Drawing;
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using MySql.Data.MySqlClient;
using FastReport;
using System.Collections.Generic;

namespace Program {
    public partial class frmMain : Form {
        /// <summary>
        /// Controls must already be constructed; this only sets their layout and handlers.
        /// </summary>
        private void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            tlpPromotions.SetColumnSpan(dtpPromFromDate, 2);
            dtpPromFromDate.CustomFormat = "d MMMM yyy     HH:mm";
            dtpPromFromDate.Format = DateTimePickerFormat.Custom;
            dtpPromFromDate.Location = new System.Drawing.Point(143, 63);
            dtpPromFromDate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            dtpPromFromDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            dtpPromFromDate.Name = "dtpPromFromDate";
            dtpPromFromDate.Size = new System.Drawing.Size(309, 27);
            dtpPromFromDate.TabIndex = 14;

            dtpPromToDate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            tlpPromotions.SetColumnSpan(dtpPromToDate, 2);
            dtpPromToDate.CustomFormat = "d MMMM yyy     HH:mm";
            dtpPromToDate.Format = DateTimePickerFormat.Custom;
            dtpPromToDate.Location = new System.Drawing.Point(143, 98);
            dtpPromToDate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            dtpPromToDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            dtpPromToDate.Name = "dtpPromToDate";
            dtpPromToDate.Size = new System.Drawing.Size(309, 27);
            dtpPromToDate.TabIndex = 15;

            //
            // lblPromCostPrice
            //
            this.lblPromCostPrice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblPromCostPrice.AutoSize = true;
            this.lblPromCostPrice.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblPromCostPrice.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblPromCostPrice.Location = new System.Drawing.Point(143, 227);
            this.lblPromCostPrice.Margin = new System.Windows.Forms.Padding(3);
            this.lblPromCostPrice.Name = "lblPromCostPrice";
            this.lblPromCostPrice.Size = new System.Drawing.Size(199, 20);
            this.lblPromCostPrice.TabIndex = 20;
            this.lblPromCostPrice.Text = "0.00";
            this.lblPromCostPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtPromPriceIncl
            //
            this.txtPromPriceIncl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtPromPriceIncl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPromPriceIncl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPromPriceIncl.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtPromPriceIncl.Location = new System.Drawing.Point(143, 255);
            this.txtPromPriceIncl.Margin = new System.Windows.Forms.Padding(3, 5, 6, 5);
            this.txtPromPriceIncl.Name = "txtPromPriceIncl";
            this.txtPromPriceIncl.Size = new System.Drawing.Size(196, 27);
            this.txtPromPriceIncl.TabIndex = 19;
            this.txtPromPriceIncl.Text = "0.00";
            this.txtPromPriceIncl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPromPriceIncl.TextChanged += new System.EventHandler(this.TxtPromPriceIncl_TextChanged);
            this.txtPromPriceIncl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPromPriceIncl_KeyPress);
            this.txtPromPriceIncl.Leave += new System.EventHandler(this.TxtPromPriceIncl_Leave);
            //
            // lblPromGP
            //
            this.lblPromGP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblPromGP.AutoSize = true;
            this.lblPromGP.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblPromGP.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblPromGP.Location = new System.Drawing.Point(143, 290);
            this.lblPromGP.Margin = new System.Windows.Forms.Padding(3);
            this.lblPromGP.Name = "lblPromGP";
            this.lblPromGP.Size = new System.Drawing.Size(199, 20);
            this.lblPromGP.TabIndex = 21;
            this.lblPromGP.Text = "0.00";
            this.lblPromGP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label23
            //
            this.label23.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label23.AutoSize = true;
            tlpPromotions.SetColumnSpan(label23, 2);
            this.label23.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label23.ForeColor = System.Drawing.Color.Gainsboro;
            this.label23.Location = new System.Drawing.Point(143, 133);
            this.label23.Margin = new System.Windows.Forms.Padding(3);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(423, 15);
            this.label23.TabIndex = 22;
            this.label23.Text = "Note: The time section is a 24 hour format.";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label25
            //
            this.label25.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label25.ForeColor = System.Drawing.Color.Gainsboro;
            this.label25.Location = new System.Drawing.Point(348, 290);
            this.label25.Margin = new System.Windows.Forms.Padding(3);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(218, 20);
            this.label25.TabIndex = 23;
            this.label25.Text = "%";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // chkFreezePromotionDates
            //
            this.chkFreezePromotionDates.Anchor = AnchorStyles.Left;
            this.chkFreezePromotionDates.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkFreezePromotionDates.BackColor = System.Drawing.Color.FromArgb(10, 75, 91);
            tlpPromotions.SetColumnSpan(this.chkFreezePromotionDates, 2);
            this.chkFreezePromotionDates.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.chkFreezePromotionDates.FlatAppearance.BorderSize = 2;
            this.chkFreezePromotionDates.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.chkFreezePromotionDates.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.chkFreezePromotionDates.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 160, 144);
            this.chkFreezePromotionDates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkFreezePromotionDates.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkFreezePromotionDates.ForeColor = System.Drawing.Color.White;
            this.chkFreezePromotionDates.Location = new System.Drawing.Point(143, 154);
            this.chkFreezePromotionDates.Margin = new System.Windows.Forms.Padding(3, 3, 3, 25);
            this.chkFreezePromotionDates.Name = "chkFreezePromotionDates";
            this.chkFreezePromotionDates.Size = new System.Drawing.Size(260, 45);
            this.chkFreezePromotionDates.TabIndex = 24;
            this.chkFreezePromotionDates.Text = "Freeze promotion dates";
            this.chkFreezePromotionDates.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkFreezePromotionDates.UseVisualStyleBackColor = false;
            //
            // pMaintenance
            //
            this.pMaintenance.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.pMaintenance.Controls.Add(this.tlpMaintenance);
            this.pMaintenance.Location = new System.Drawing.Point(4, 5);
            this.pMaintenance.Name = "pMaintenance";
            this.pMaintenance.Size = new System.Drawing.Size(585, 499);
            this.pMaintenance.TabIndex = 5;
            //
            // tlpMaintenance
            //
            this.tlpMaintenance.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpMaintenance.ColumnCount = 4;
            this.tlpMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpMaintenance.Controls.Add(this.txtMaintenanceNote, 2, 5);
            this.tlpMaintenance.Controls.Add(this.lvMaintenanceItemsProcessed, 2, 6);
            this.tlpMaintenance.Controls.Add(this.txtMaintenanceQtyFound, 2, 3);
            this.tlpMaintenance.Controls.Add(this.btnMaintenanceReason, 2, 4);
            this.tlpMaintenance.Controls.Add(this.lblMaintenance_SelItem, 2, 1);
            this.tlpMaintenance.Controls.Add(this.lblMaintQtyAvailable, 2, 2);
            this.tlpMaintenance.Controls.Add(this.label21, 1, 2);
            this.tlpMaintenance.Controls.Add(this.label2, 1, 3);
            this.tlpMaintenance.Controls.Add(this.label12, 1, 4);
            this.tlpMaintenance.Controls.Add(this.label3, 1, 5);
            this.tlpMaintenance.Controls.Add(this.lblItemsProcessed, 1, 6);
            this.tlpMaintenance.Location = new System.Drawing.Point(0, 0);
            this.tlpMaintenance.Name = "tlpMaintenance";
            this.tlpMaintenance.RowCount = 8;
            this.tlpMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpMaintenance.Size = new System.Drawing.Size(582, 496);
            this.tlpMaintenance.TabIndex = 1;
            //
            // txtMaintenanceNote
            //
            this.txtMaintenanceNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtMaintenanceNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMaintenanceNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaintenanceNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtMaintenanceNote.HideSelection = false;
            this.txtMaintenanceNote.Location = new System.Drawing.Point(134, 198);
            this.txtMaintenanceNote.Multiline = true;
            this.txtMaintenanceNote.Name = "txtMaintenanceNote";
            this.txtMaintenanceNote.Size = new System.Drawing.Size(276, 80);
            this.txtMaintenanceNote.TabIndex = 2;
            //
            // lvMaintenanceItemsProcessed
            //
            this.lvMaintenanceItemsProcessed.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvMaintenanceItemsProcessed.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.lvMaintenanceItemsProcessed.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cMaintCode,
            this.cMaintReason,
            this.cMaintQty});
            this.lvMaintenanceItemsProcessed.ForeColor = System.Drawing.Color.White;
            this.lvMaintenanceItemsProcessed.FullRowSelect = true;
            this.lvMaintenanceItemsProcessed.Location = new System.Drawing.Point(134, 284);
            this.lvMaintenanceItemsProcessed.MultiSelect = false;
            this.lvMaintenanceItemsProcessed.Name = "lvMaintenanceItemsProcessed";
            this.lvMaintenanceItemsProcessed.Size = new System.Drawing.Size(409, 195);
            this.lvMaintenanceItemsProcessed.TabIndex = 3;
            this.lvMaintenanceItemsProcessed.UseCompatibleStateImageBehavior = false;
            this.lvMaintenanceItemsProcessed.View = System.Windows.Forms.View.Details;
            this.lvMaintenanceItemsProcessed.Visible = false;
            //
            // cMaintCode
            //
            this.cMaintCode.Text = "Code";
            this.cMaintCode.Width = 116;
            //
            // cMaintReason
            //
            this.cMaintReason.Text = "Reason";
            this.cMaintReason.Width = 158;
            //
            // cMaintQty
            //
            this.cMaintQty.Text = "Qty Found";
            this.cMaintQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cMaintQty.Width = 110;
            //
            // txtMaintenanceQtyFound
            //
            this.txtMaintenanceQtyFound.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtMaintenanceQtyFound.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMaintenanceQtyFound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaintenanceQtyFound.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtMaintenanceQtyFound.HideSelection = false;
            this.txtMaintenanceQtyFound.Location = new System.Drawing.Point(134, 114);
            this.txtMaintenanceQtyFound.Name = "txtMaintenanceQtyFound";
            this.txtMaintenanceQtyFound.Size = new System.Drawing.Size(137, 27);
            this.txtMaintenanceQtyFound.TabIndex = 0;
            this.txtMaintenanceQtyFound.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMaintenanceQtyFound_KeyPress);
            this.txtMaintenanceQtyFound.Leave += new System.EventHandler(this.TxtMaintenanceQtyFound_Leave);
            //
            // btnMaintenanceReason
            //
            this.btnMaintenanceReason.AutoSize = true;
            this.btnMaintenanceReason.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.btnMaintenanceReason.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnMaintenanceReason.FlatAppearance.BorderSize = 2;
            this.btnMaintenanceReason.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnMaintenanceReason.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnMaintenanceReason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaintenanceReason.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnMaintenanceReason.ForeColor = System.Drawing.Color.White;
            this.btnMaintenanceReason.Image = global::Items.Properties.Resources.Down;
            this.btnMaintenanceReason.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMaintenanceReason.Location = new System.Drawing.Point(134, 147);
            this.btnMaintenanceReason.Name = "btnMaintenanceReason";
            this.btnMaintenanceReason.Size = new System.Drawing.Size(276, 45);
            this.btnMaintenanceReason.TabIndex = 1;
            this.btnMaintenanceReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMaintenanceReason.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMaintenanceReason.UseVisualStyleBackColor = false;
            this.btnMaintenanceReason.Click += new System.EventHandler(this.BtnMaintenanceReason_Click);
            //
            // lblMaintenance_SelItem
            //
            this.lblMaintenance_SelItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMaintenance_SelItem.AutoSize = true;
            this.lblMaintenance_SelItem.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblMaintenance_SelItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblMaintenance_SelItem.Location = new System.Drawing.Point(134, 43);
            this.lblMaintenance_SelItem.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.lblMaintenance_SelItem.Name = "lblMaintenance_SelItem";
            this.lblMaintenance_SelItem.Size = new System.Drawing.Size(409, 30);
            this.lblMaintenance_SelItem.TabIndex = 39;
            this.lblMaintenance_SelItem.Text = "Select an Item...";
            this.lblMaintenance_SelItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblMaintQtyAvailable
            //
            this.lblMaintQtyAvailable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMaintQtyAvailable.AutoSize = true;
            this.lblMaintQtyAvailable.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblMaintQtyAvailable.ForeColor = System.Drawing.Color.White;
            this.lblMaintQtyAvailable.Location = new System.Drawing.Point(134, 86);
            this.lblMaintQtyAvailable.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.lblMaintQtyAvailable.Name = "lblMaintQtyAvailable";
            this.lblMaintQtyAvailable.Size = new System.Drawing.Size(409, 20);
            this.lblMaintQtyAvailable.TabIndex = 38;
            this.lblMaintQtyAvailable.Text = "Current Qty:";
            this.lblMaintQtyAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label21.ForeColor = System.Drawing.Color.Gainsboro;
            this.label21.Location = new System.Drawing.Point(12, 86);
            this.label21.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(84, 20);
            this.label21.TabIndex = 40;
            this.label21.Text = "Current Qty";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label2.ForeColor = System.Drawing.Color.Gainsboro;
            this.label2.Location = new System.Drawing.Point(12, 114);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 20);
            this.label2.TabIndex = 31;
            this.label2.Text = "Qty Found";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label12.ForeColor = System.Drawing.Color.Gainsboro;
            this.label12.Location = new System.Drawing.Point(12, 147);
            this.label12.Margin = new System.Windows.Forms.Padding(3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 20);
            this.label12.TabIndex = 30;
            this.label12.Text = "Reason";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label3.ForeColor = System.Drawing.Color.Gainsboro;
            this.label3.Location = new System.Drawing.Point(12, 198);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 20);
            this.label3.TabIndex = 32;
            this.label3.Text = "Note";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblItemsProcessed
            //
            this.lblItemsProcessed.AutoSize = true;
            this.lblItemsProcessed.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblItemsProcessed.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblItemsProcessed.Location = new System.Drawing.Point(12, 284);
            this.lblItemsProcessed.Margin = new System.Windows.Forms.Padding(3);
            this.lblItemsProcessed.Name = "lblItemsProcessed";
            this.lblItemsProcessed.Size = new System.Drawing.Size(116, 20);
            this.lblItemsProcessed.TabIndex = 33;
            this.lblItemsProcessed.Text = "Items processed";
            this.lblItemsProcessed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemsProcessed.Visible = false;
            //
            // pBulkChanges
            //
            this.pBulkChanges.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.pBulkChanges.Controls.Add(this.tlpBulkChanges);
            this.pBulkChanges.Location = new System.Drawing.Point(4, 5);
            this.pBulkChanges.Name = "pBulkChanges";
            this.pBulkChanges.Size = new System.Drawing.Size(585, 499);
            this.pBulkChanges.TabIndex = 6;
            //
            // tlpBulkChanges
            //
            this.tlpBulkChanges.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpBulkChanges.AutoScroll = true;
            this.tlpBulkChanges.ColumnCount = 4;
            this.tlpBulkChanges.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpBulkChanges.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpBulkChanges.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBulkChanges.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpBulkChanges.Controls.Add(this.btnBulkChange, 2, 2);
            this.tlpBulkChanges.Controls.Add(this.label18, 1, 2);
            this.tlpBulkChanges.Controls.Add(this.lblBulkWhere, 1, 5);
            this.tlpBulkChanges.Controls.Add(this.lblBulkEquals, 1, 6);
            this.tlpBulkChanges.Controls.Add(this.btnBulkWhere, 2, 5);
            this.tlpBulkChanges.Controls.Add(this.btnBulkEquals, 2, 6);
            this.tlpBulkChanges.Controls.Add(this.lblBulkTo, 1, 3);
            this.tlpBulkChanges.Controls.Add(this.txtBulkTo, 2, 3);
            this.tlpBulkChanges.Controls.Add(this.optBulkSelItems, 1, 1);
            this.tlpBulkChanges.Controls.Add(this.optBulkAllItems, 2, 1);
            this.tlpBulkChanges.Controls.Add(this.lblBulkNote, 1, 7);
            this.tlpBulkChanges.Controls.Add(this.lblBulkMainSupplierTo, 1, 4);
            this.tlpBulkChanges.Controls.Add(this.btnBulkMainSupplier, 2, 4);
            this.tlpBulkChanges.Location = new System.Drawing.Point(0, 0);
            this.tlpBulkChanges.Name = "tlpBulkChanges";
            this.tlpBulkChanges.RowCount = 8;
            this.tlpBulkChanges.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBulkChanges.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBulkChanges.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBulkChanges.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBulkChanges.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpBulkChanges.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBulkChanges.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBulkChanges.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tlpBulkChanges.Size = new System.Drawing.Size(582, 482);
            this.tlpBulkChanges.TabIndex = 1;
            //
            // btnBulkChange
            //
            this.btnBulkChange.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnBulkChange.AutoSize = true;
            this.btnBulkChange.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.btnBulkChange.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnBulkChange.FlatAppearance.BorderSize = 2;
            this.btnBulkChange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnBulkChange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnBulkChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBulkChange.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnBulkChange.ForeColor = System.Drawing.Color.White;
            this.btnBulkChange.Image = ((System.Drawing.Image)(resources.GetObject("btnBulkChange.Image")));
            this.btnBulkChange.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBulkChange.Location = new System.Drawing.Point(235, 111);
            this.btnBulkChange.Name = "btnBulkChange";
            this.btnBulkChange.Size = new System.Drawing.Size(285, 45);
            this.btnBulkChange.TabIndex = 36;
            this.btnBulkChange.Text = "None";
            this.btnBulkChange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBulkChange.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBulkChange.UseVisualStyleBackColor = false;
            this.btnBulkChange.TextChanged += new System.EventHandler(this.BtnBulkChange_TextChanged);
            this.btnBulkChange.Click += new System.EventHandler(this.BtnBulkChange_Click);
            //
            // label18
            //
            this.label18.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label18.ForeColor = System.Drawing.Color.Gainsboro;
            this.label18.Location = new System.Drawing.Point(32, 111);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(192, 45);
            this.label18.TabIndex = 37;
            this.label18.Text = "Change";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ButtonToolTips.SetToolTip(this.label18, "Choose what to change.");
            //
            // lblBulkWhere
            //
            this.lblBulkWhere.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblBulkWhere.AutoSize = true;
            this.lblBulkWhere.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblBulkWhere.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblBulkWhere.Location = new System.Drawing.Point(32, 245);
            this.lblBulkWhere.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.lblBulkWhere.Name = "lblBulkWhere";
            this.lblBulkWhere.Size = new System.Drawing.Size(192, 45);
            this.lblBulkWhere.TabIndex = 39;
            this.lblBulkWhere.Text = "Where";
            this.lblBulkWhere.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ButtonToolTips.SetToolTip(this.lblBulkWhere, "Update only a specified group of items");
            this.lblBulkWhere.Visible = false;
            //
            // lblBulkEquals
            //
            this.lblBulkEquals.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblBulkEquals.AutoSize = true;
            this.lblBulkEquals.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblBulkEquals.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblBulkEquals.Location = new System.Drawing.Point(32, 296);
            this.lblBulkEquals.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.lblBulkEquals.Name = "lblBulkEquals";
            this.lblBulkEquals.Size = new System.Drawing.Size(192, 45);
            this.lblBulkEquals.TabIndex = 40;
            this.lblBulkEquals.Text = "=";
            this.lblBulkEquals.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ButtonToolTips.SetToolTip(this.lblBulkEquals, "Specify the group to update");
            this.lblBulkEquals.Visible = false;
            //
            // btnBulkWhere
            //
            this.btnBulkWhere.AutoSize = true;
            this.btnBulkWhere.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            tlpBulkChanges.SetColumnSpan(this.btnBulkWhere, 2);
            this.btnBulkWhere.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnBulkWhere.FlatAppearance.BorderSize = 2;
            this.btnBulkWhere.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnBulkWhere.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnBulkWhere.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBulkWhere.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnBulkWhere.ForeColor = System.Drawing.Color.White;
            this.btnBulkWhere.Image = ((System.Drawing.Image)(resources.GetObject("btnBulkWhere.Image")));
            this.btnBulkWhere.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBulkWhere.Location = new System.Drawing.Point(235, 245);
            this.btnBulkWhere.Name = "btnBulkWhere";
            this.btnBulkWhere.Size = new System.Drawing.Size(290, 45);
            this.btnBulkWhere.TabIndex = 41;
            this.btnBulkWhere.Text = "None";
            this.btnBulkWhere.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBulkWhere.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBulkWhere.UseVisualStyleBackColor = false;
            this.btnBulkWhere.Visible = false;
            this.btnBulkWhere.TextChanged += new System.EventHandler(this.BtnBulkWhere_TextChanged);
            this.btnBulkWhere.Click += new System.EventHandler(this.BtnBulkWhere_Click);
            //
            // btnBulkEquals
            //
            this.btnBulkEquals.AutoSize = true;
            this.btnBulkEquals.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            tlpBulkChanges.SetColumnSpan(this.btnBulkEquals, 2);
            this.btnBulkEquals.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnBulkEquals.FlatAppearance.BorderSize = 2;
            this.btnBulkEquals.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnBulkEquals.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnBulkEquals.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBulkEquals.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnBulkEquals.ForeColor = System.Drawing.Color.White;
            this.btnBulkEquals.Image = ((System.Drawing.Image)(resources.GetObject("btnBulkEquals.Image")));
            this.btnBulkEquals.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBulkEquals.Location = new System.Drawing.Point(235, 296);
            this.btnBulkEquals.Name = "btnBulkEquals";
            this.btnBulkEquals.Size = new System.Drawing.Size(290, 45);
            this.btnBulkEquals.TabIndex = 42;
            this.btnBulkEquals.Text = "None";
            this.btnBulkEquals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBulkEquals.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBulkEquals.UseVisualStyleBackColor = false;
            this.btnBulkEquals.Visible = false;
            this.btnBulkEquals.Click += new System.EventHandler(this.BtnBulkEquals_Click);
            //
            // lblBulkTo
            //
            this.lblBulkTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblBulkTo.AutoSize = true;
            this.lblBulkTo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblBulkTo.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblBulkTo.Location = new System.Drawing.Point(32, 162);
            this.lblBulkTo.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.lblBulkTo.Name = "lblBulkTo";
            this.lblBulkTo.Size = new System.Drawing.Size(192, 27);
            this.lblBulkTo.TabIndex = 38;
            this.lblBulkTo.Text = "To";
            this.lblBulkTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ButtonToolTips.SetToolTip(this.lblBulkTo, "Provide the new value");
            this.lblBulkTo.Visible = false;
            //
            // txtBulkTo
            //
            this.txtBulkTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtBulkTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBulkTo.Location = new System.Drawing.Point(235, 162);
            this.txtBulkTo.Name = "txtBulkTo";
            this.txtBulkTo.Size = new System.Drawing.Size(239, 27);
            this.txtBulkTo.TabIndex = 43;
            this.txtBulkTo.Visible = false;
            this.txtBulkTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtBulkTo_KeyPress);
            //
            // optBulkSelItems
            //
            this.optBulkSelItems.Anchor = AnchorStyles.Right;
            this.optBulkSelItems.Appearance = System.Windows.Forms.Appearance.Button;
            this.optBulkSelItems.BackColor = System.Drawing.Color.FromArgb(10, 75, 91);
            this.optBulkSelItems.Checked = true;
            this.optBulkSelItems.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.optBulkSelItems.FlatAppearance.BorderSize = 2;
            this.optBulkSelItems.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.optBulkSelItems.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.optBulkSelItems.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 160, 144);
            this.optBulkSelItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.optBulkSelItems.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.optBulkSelItems.ForeColor = System.Drawing.Color.White;
            this.optBulkSelItems.Location = new System.Drawing.Point(64, 48);
            this.optBulkSelItems.Margin = new System.Windows.Forms.Padding(3, 3, 5, 15);
            this.optBulkSelItems.Name = "optBulkSelItems";
            this.optBulkSelItems.Size = new System.Drawing.Size(163, 45);
            this.optBulkSelItems.TabIndex = 2;
            this.optBulkSelItems.TabStop = true;
            this.optBulkSelItems.Text = "Selected Items";
            this.optBulkSelItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optBulkSelItems.UseVisualStyleBackColor = false;
            this.optBulkSelItems.Click += new System.EventHandler(this.OptBulkSelItems_Click);
            //
            // optBulkAllItems
            //
            this.optBulkAllItems.Anchor = AnchorStyles.Left;
            this.optBulkAllItems.Appearance = System.Windows.Forms.Appearance.Button;
            this.optBulkAllItems.BackColor = System.Drawing.Color.FromArgb(10, 75, 91);
            this.optBulkAllItems.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.optBulkAllItems.FlatAppearance.BorderSize = 2;
            this.optBulkAllItems.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.optBulkAllItems.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.optBulkAllItems.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 160, 144);
            this.optBulkAllItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.optBulkAllItems.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.optBulkAllItems.ForeColor = System.Drawing.Color.White;
            this.optBulkAllItems.Location = new System.Drawing.Point(237, 48);
            this.optBulkAllItems.Margin = new System.Windows.Forms.Padding(5, 3, 3, 15);
            this.optBulkAllItems.Name = "optBulkAllItems";
            this.optBulkAllItems.Size = new System.Drawing.Size(163, 45);
            this.optBulkAllItems.TabIndex = 1;
            this.optBulkAllItems.Text = "All Items";
            this.optBulkAllItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optBulkAllItems.UseVisualStyleBackColor = false;
            this.optBulkAllItems.Click += new System.EventHandler(this.OptBulkAllItems_Click);
            //
            // lblBulkNote
            //
            this.lblBulkNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblBulkNote.AutoSize = true;
            tlpBulkChanges.SetColumnSpan(this.lblBulkNote, 2);
            this.lblBulkNote.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblBulkNote.ForeColor = System.Drawing.Color.Silver;
            this.lblBulkNote.Location = new System.Drawing.Point(32, 354);
            this.lblBulkNote.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lblBulkNote.Name = "lblBulkNote";
            this.lblBulkNote.Size = new System.Drawing.Size(488, 128);
            this.lblBulkNote.TabIndex = 47;
            this.lblBulkNote.Text = "Note.";
            this.lblBulkNote.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblBulkNote.Visible = false;
            //
            // lblBulkMainSupplierTo
            //
            this.lblBulkMainSupplierTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblBulkMainSupplierTo.AutoSize = true;
            this.lblBulkMainSupplierTo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblBulkMainSupplierTo.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblBulkMainSupplierTo.Location = new System.Drawing.Point(32, 195);
            this.lblBulkMainSupplierTo.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.lblBulkMainSupplierTo.Name = "lblBulkMainSupplierTo";
            this.lblBulkMainSupplierTo.Size = new System.Drawing.Size(192, 44);
            this.lblBulkMainSupplierTo.TabIndex = 48;
            this.lblBulkMainSupplierTo.Text = "To";
            this.lblBulkMainSupplierTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ButtonToolTips.SetToolTip(this.lblBulkMainSupplierTo, "Provide the new value");
            this.lblBulkMainSupplierTo.Visible = false;
            //
            // btnBulkMainSupplier
            //
            this.btnBulkMainSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnBulkMainSupplier.AutoSize = true;
            this.btnBulkMainSupplier.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.btnBulkMainSupplier.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnBulkMainSupplier.FlatAppearance.BorderSize = 2;
            this.btnBulkMainSupplier.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnBulkMainSupplier.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnBulkMainSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBulkMainSupplier.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnBulkMainSupplier.ForeColor = System.Drawing.Color.White;
            this.btnBulkMainSupplier.Image = ((System.Drawing.Image)(resources.GetObject("btnBulkMainSupplier.Image")));
            this.btnBulkMainSupplier.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBulkMainSupplier.Location = new System.Drawing.Point(235, 195);
            this.btnBulkMainSupplier.Name = "btnBulkMainSupplier";
            this.btnBulkMainSupplier.Size = new System.Drawing.Size(285, 44);
            this.btnBulkMainSupplier.TabIndex = 49;
            this.btnBulkMainSupplier.Text = "None";
            this.btnBulkMainSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBulkMainSupplier.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBulkMainSupplier.UseVisualStyleBackColor = false;
            this.btnBulkMainSupplier.Visible = false;
            this.btnBulkMainSupplier.Click += new System.EventHandler(this.BtnBulkMainSupplier_Click);
            //
            // pLabels
            //
            this.pLabels.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.pLabels.Controls.Add(this.tlpLabels);
            this.pLabels.Location = new System.Drawing.Point(4, 5);
            this.pLabels.Name = "pLabels";
            this.pLabels.Size = new System.Drawing.Size(585, 499);
            this.pLabels.TabIndex = 7;
            //
            // tlpLabels
            //
            this.tlpLabels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpLabels.AutoScroll = true;
            this.tlpLabels.ColumnCount = 6;
            this.tlpLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpLabels.Controls.Add(this.label11, 2, 1);
            this.tlpLabels.Controls.Add(this.txtSkipLabels, 3, 1);
            this.tlpLabels.Controls.Add(this.label13, 4, 1);
            this.tlpLabels.Controls.Add(this.btnAddOne, 1, 3);
            this.tlpLabels.Controls.Add(this.btnAddAll, 1, 4);
            this.tlpLabels.Controls.Add(this.btnRemoveOne, 1, 5);
            this.tlpLabels.Controls.Add(this.btnRemoveAll, 1, 6);
            this.tlpLabels.Controls.Add(this.grdLabels, 2, 3);
            this.tlpLabels.Controls.Add(this.btnLabelTemplate, 3, 2);
            this.tlpLabels.Controls.Add(this.label27, 2, 2);
            this.tlpLabels.Location = new System.Drawing.Point(0, 0);
            this.tlpLabels.Name = "tlpLabels";
            this.tlpLabels.RowCount = 8;
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLabels.Size = new System.Drawing.Size(582, 496);
            this.tlpLabels.TabIndex = 2;
            //
            // label11
            //
            this.label11.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label11.ForeColor = System.Drawing.Color.Gainsboro;
            this.label11.Location = new System.Drawing.Point(80, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 20);
            this.label11.TabIndex = 7;
            this.label11.Text = "Skip labels";
            //
            // txtSkipLabels
            //
            this.txtSkipLabels.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtSkipLabels.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSkipLabels.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtSkipLabels.Location = new System.Drawing.Point(166, 25);
            this.txtSkipLabels.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.txtSkipLabels.Name = "txtSkipLabels";
            this.txtSkipLabels.Size = new System.Drawing.Size(93, 27);
            this.txtSkipLabels.TabIndex = 8;
            this.txtSkipLabels.Text = "0";
            this.txtSkipLabels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSkipLabels.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSkipLabels_KeyPress);
            //
            // label13
            //
            this.label13.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label13.ForeColor = System.Drawing.Color.Silver;
            this.label13.Location = new System.Drawing.Point(265, 20);
            this.label13.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(304, 30);
            this.label13.TabIndex = 47;
            this.label13.Text = "If you want to print from the 6th label, then set this value to 5.";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnAddOne
            //
            this.btnAddOne.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnAddOne.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.btnAddOne.FlatAppearance.BorderSize = 0;
            this.btnAddOne.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnAddOne.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnAddOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddOne.Font = new System.Drawing.Font("Segoe UI", 22F);
            this.btnAddOne.ForeColor = System.Drawing.Color.White;
            this.btnAddOne.Location = new System.Drawing.Point(10, 114);
            this.btnAddOne.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnAddOne.Name = "btnAddOne";
            this.btnAddOne.Size = new System.Drawing.Size(64, 85);
            this.btnAddOne.TabIndex = 51;
            this.btnAddOne.Text = ">";
            ButtonToolTips.SetToolTip(this.btnAddOne, "Add selected item");
            this.btnAddOne.UseVisualStyleBackColor = false;
            this.btnAddOne.Click += new System.EventHandler(this.BtnAddOne_Click);
            //
            // btnAddAll
            //
            this.btnAddAll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnAddAll.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.btnAddAll.FlatAppearance.BorderSize = 0;
            this.btnAddAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnAddAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnAddAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddAll.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.btnAddAll.ForeColor = System.Drawing.Color.White;
            this.btnAddAll.Location = new System.Drawing.Point(10, 205);
            this.btnAddAll.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(64, 85);
            this.btnAddAll.TabIndex = 52;
            this.btnAddAll.Text = ">>";
            ButtonToolTips.SetToolTip(this.btnAddAll, "Add all items");
            this.btnAddAll.UseVisualStyleBackColor = false;
            this.btnAddAll.Click += new System.EventHandler(this.BtnAddAll_Click);
            //
            // btnRemoveOne
            //
            this.btnRemoveOne.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnRemoveOne.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.btnRemoveOne.FlatAppearance.BorderSize = 0;
            this.btnRemoveOne.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnRemoveOne.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnRemoveOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveOne.Font = new System.Drawing.Font("Segoe UI", 22F);
            this.btnRemoveOne.ForeColor = System.Drawing.Color.White;
            this.btnRemoveOne.Location = new System.Drawing.Point(10, 296);
            this.btnRemoveOne.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnRemoveOne.Name = "btnRemoveOne";
            this.btnRemoveOne.Size = new System.Drawing.Size(64, 85);
            this.btnRemoveOne.TabIndex = 53;
            this.btnRemoveOne.Text = "<";
            ButtonToolTips.SetToolTip(this.btnRemoveOne, "Remove selected item");
            this.btnRemoveOne.UseVisualStyleBackColor = false;
            this.btnRemoveOne.Click += new System.EventHandler(this.BtnRemoveOne_Click);
            //
            // btnRemoveAll
            //
            this.btnRemoveAll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnRemoveAll.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.btnRemoveAll.FlatAppearance.BorderSize = 0;
            this.btnRemoveAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnRemoveAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnRemoveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveAll.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.btnRemoveAll.ForeColor = System.Drawing.Color.White;
            this.btnRemoveAll.Location = new System.Drawing.Point(10, 387);
            this.btnRemoveAll.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(64, 85);
            this.btnRemoveAll.TabIndex = 54;
            this.btnRemoveAll.Text = "<<";
            ButtonToolTips.SetToolTip(this.btnRemoveAll, "Remove all items");
            this.btnRemoveAll.UseVisualStyleBackColor = false;
            this.btnRemoveAll.Click += new System.EventHandler(this.BtnRemoveAll_Click);
            //
            // grdLabels
            //
            this.grdLabels.AllowUserToAddRows = false;
            this.grdLabels.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.grdLabels.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdLabels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdLabels.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdLabels.BackgroundColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.grdLabels.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdLabels.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdLabels.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdLabels.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdLabels.ColumnHeadersHeight = 52;
            this.grdLabels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdLabels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cLabelsItemCode,
            this.cLabelsDescription,
            this.cLabelsQty,
            this.cLabelsUnitPrice,
            this.cLabelsItemID});
            tlpLabels.SetColumnSpan(this.grdLabels, 3);
            this.grdLabels.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.grdLabels.EnableHeadersVisualStyles = false;
            this.grdLabels.GridColor = System.Drawing.Color.Gray;
            this.grdLabels.Location = new System.Drawing.Point(80, 114);
            this.grdLabels.MultiSelect = false;
            this.grdLabels.Name = "grdLabels";
            this.grdLabels.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.grdLabels.RowsDefaultCellStyle = dataGridViewCellStyle3;
            tlpLabels.SetRowSpan(this.grdLabels, 4);
            this.grdLabels.RowTemplate.Height = 30;
            this.grdLabels.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdLabels.ShowEditingIcon = false;
            this.grdLabels.Size = new System.Drawing.Size(489, 358);
            this.grdLabels.StandardTab = true;
            this.grdLabels.TabIndex = 6;
            this.grdLabels.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdLabels_EditingControlShowing);
            this.grdLabels.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GrdLabels_KeyPress);
            //
            // cLabelsItemCode
            //
            this.cLabelsItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cLabelsItemCode.DefaultCellStyle = dataGridViewCellStyle4;
            this.cLabelsItemCode.FillWeight = 400F;
            this.cLabelsItemCode.HeaderText = "Item Code";
            this.cLabelsItemCode.Name = "cLabelsItemCode";
            this.cLabelsItemCode.ReadOnly = true;
            //
            // cLabelsDescription
            //
            this.cLabelsDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cLabelsDescription.DefaultCellStyle = dataGridViewCellStyle5;
            this.cLabelsDescription.FillWeight = 800F;
            this.cLabelsDescription.HeaderText = "Description";
            this.cLabelsDescription.Name = "cLabelsDescription";
            //
            // cLabelsQty
            //
            this.cLabelsQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cLabelsQty.DefaultCellStyle = dataGridViewCellStyle6;
            this.cLabelsQty.FillWeight = 300F;
            this.cLabelsQty.HeaderText = "Label qty";
            this.cLabelsQty.Name = "cLabelsQty";
            //
            // cLabelsUnitPrice
            //
            this.cLabelsUnitPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cLabelsUnitPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.cLabelsUnitPrice.FillWeight = 300F;
            this.cLabelsUnitPrice.HeaderText = "Price";
            this.cLabelsUnitPrice.Name = "cLabelsUnitPrice";
            this.cLabelsUnitPrice.Visible = false;
            //
            // cLabelsItemID
            //
            this.cLabelsItemID.HeaderText = "ProductID";
            this.cLabelsItemID.Name = "cLabelsItemID";
            this.cLabelsItemID.Visible = false;
            //
            // btnLabelTemplate
            //
            this.btnLabelTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnLabelTemplate.AutoSize = true;
            this.btnLabelTemplate.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            tlpLabels.SetColumnSpan(this.btnLabelTemplate, 2);
            this.btnLabelTemplate.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnLabelTemplate.FlatAppearance.BorderSize = 2;
            this.btnLabelTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnLabelTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnLabelTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLabelTemplate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnLabelTemplate.ForeColor = System.Drawing.Color.White;
            this.btnLabelTemplate.Image = global::Items.Properties.Resources.Down;
            this.btnLabelTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLabelTemplate.Location = new System.Drawing.Point(166, 63);
            this.btnLabelTemplate.Name = "btnLabelTemplate";
            this.btnLabelTemplate.Size = new System.Drawing.Size(403, 45);
            this.btnLabelTemplate.TabIndex = 55;
            this.btnLabelTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLabelTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnLabelTemplate.UseVisualStyleBackColor = false;
            this.btnLabelTemplate.Click += new System.EventHandler(this.BtnLabelTemplate_Click);
            //
            // label27
            //
            this.label27.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label27.ForeColor = System.Drawing.Color.Gainsboro;
            this.label27.Location = new System.Drawing.Point(80, 75);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 20);
            this.label27.TabIndex = 56;
            this.label27.Text = "Template";
            //
            // pPicture
            //
            this.pPicture.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.pPicture.Controls.Add(this.tlpPicture);
            this.pPicture.Location = new System.Drawing.Point(4, 5);
            this.pPicture.Name = "pPicture";
            this.pPicture.Size = new System.Drawing.Size(585, 499);
            this.pPicture.TabIndex = 8;
            //
            // tlpPicture
            //
            this.tlpPicture.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpPicture.AutoScroll = true;
            this.tlpPicture.ColumnCount = 6;
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.tlpPicture.Controls.Add(this.txtNote, 1, 2);
            this.tlpPicture.Controls.Add(this.label26, 1, 1);
            this.tlpPicture.Controls.Add(this.picItem, 3, 2);
            this.tlpPicture.Controls.Add(this.btnPicAssign, 3, 3);
            this.tlpPicture.Controls.Add(this.btnPicClear, 4, 3);
            this.tlpPicture.Location = new System.Drawing.Point(0, 0);
            this.tlpPicture.Name = "tlpPicture";
            this.tlpPicture.RowCount = 5;
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPicture.Size = new System.Drawing.Size(582, 499);
            this.tlpPicture.TabIndex = 0;
            //
            // txtNote
            //
            this.txtNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNote.Location = new System.Drawing.Point(3, 49);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            tlpPicture.SetRowSpan(this.txtNote, 2);
            this.txtNote.Size = new System.Drawing.Size(246, 417);
            this.txtNote.TabIndex = 0;
            //
            // label26
            //
            this.label26.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        }
    }
}
