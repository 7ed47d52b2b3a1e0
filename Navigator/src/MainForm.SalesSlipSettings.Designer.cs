using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FastReport;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Drawing.Text;

namespace Navigator
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Rows share click handlers; each after-transaction button's Tag names its document type.
    /// </summary>
    private void InitializeComponentPart6()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

      this.btnConfSize_Payout.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfSize_Payout.FlatAppearance.BorderSize = 2;
      this.btnConfSize_Payout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_Payout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_Payout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfSize_Payout.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfSize_Payout.ForeColor = System.Drawing.Color.White;
      this.btnConfSize_Payout.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_Payout.Image")));
      this.btnConfSize_Payout.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfSize_Payout.Location = new System.Drawing.Point(580, 155);
      this.btnConfSize_Payout.Name = "btnConfSize_Payout";
      this.btnConfSize_Payout.Size = new System.Drawing.Size(151, 45);
      this.btnConfSize_Payout.TabIndex = 12;
      this.btnConfSize_Payout.Text = "A4";
      this.btnConfSize_Payout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfSize_Payout.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfSize_Payout.UseVisualStyleBackColor = false;
      this.btnConfSize_Payout.Click += new System.EventHandler(this.BtnSlipSize_Click);
      // 
      // btnConfSize_Refund
      // 
      this.btnConfSize_Refund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfSize_Refund.AutoSize = true;
      this.btnConfSize_Refund.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfSize_Refund.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfSize_Refund.FlatAppearance.BorderSize = 2;
      this.btnConfSize_Refund.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_Refund.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_Refund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfSize_Refund.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfSize_Refund.ForeColor = System.Drawing.Color.White;
      this.btnConfSize_Refund.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_Refund.Image")));
      this.btnConfSize_Refund.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfSize_Refund.Location = new System.Drawing.Point(580, 104);
      this.btnConfSize_Refund.Name = "btnConfSize_Refund";
      this.btnConfSize_Refund.Size = new System.Drawing.Size(151, 45);
      this.btnConfSize_Refund.TabIndex = 7;
      this.btnConfSize_Refund.Text = "A4";
      this.btnConfSize_Refund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfSize_Refund.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfSize_Refund.UseVisualStyleBackColor = false;
      this.btnConfSize_Refund.Click += new System.EventHandler(this.BtnSlipSize_Click);
      // 
      // btnConfSize_CashInvoice
      // 
      this.btnConfSize_CashInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfSize_CashInvoice.AutoSize = true;
      this.btnConfSize_CashInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfSize_CashInvoice.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfSize_CashInvoice.FlatAppearance.BorderSize = 2;
      this.btnConfSize_CashInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_CashInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_CashInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfSize_CashInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfSize_CashInvoice.ForeColor = System.Drawing.Color.White;
      this.btnConfSize_CashInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_CashInvoice.Image")));
      this.btnConfSize_CashInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfSize_CashInvoice.Location = new System.Drawing.Point(580, 53);
      this.btnConfSize_CashInvoice.Name = "btnConfSize_CashInvoice";
      this.btnConfSize_CashInvoice.Size = new System.Drawing.Size(151, 45);
      this.btnConfSize_CashInvoice.TabIndex = 2;
      this.btnConfSize_CashInvoice.Text = "A4";
      this.btnConfSize_CashInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfSize_CashInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfSize_CashInvoice.UseVisualStyleBackColor = false;
      this.btnConfSize_CashInvoice.Click += new System.EventHandler(this.BtnSlipSize_Click);
      // 
      // txtConfCopies_CashInvoice
      // 
      this.txtConfCopies_CashInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.txtConfCopies_CashInvoice.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtConfCopies_CashInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.txtConfCopies_CashInvoice.Location = new System.Drawing.Point(160, 61);
      this.txtConfCopies_CashInvoice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
      this.txtConfCopies_CashInvoice.Name = "txtConfCopies_CashInvoice";
      this.txtConfCopies_CashInvoice.Size = new System.Drawing.Size(45, 27);
      this.txtConfCopies_CashInvoice.TabIndex = 0;
      this.txtConfCopies_CashInvoice.Text = "1";
      this.txtConfCopies_CashInvoice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtConfCopies_CashInvoice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
      this.txtConfCopies_CashInvoice.Leave += new System.EventHandler(this.TxtCopies_Leave);
      // 
      // label42
      // 
      this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label42.AutoSize = true;
      this.label42.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label42.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label42.Location = new System.Drawing.Point(3, 65);
      this.label42.Name = "label42";
      this.label42.Size = new System.Drawing.Size(91, 20);
      this.label42.TabIndex = 1;
      this.label42.Text = "Cash Invoice";
      // 
      // label44
      // 
      this.label44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label44.AutoSize = true;
      this.label44.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label44.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label44.Location = new System.Drawing.Point(3, 116);
      this.label44.Name = "label44";
      this.label44.Size = new System.Drawing.Size(56, 20);
      this.label44.TabIndex = 2;
      this.label44.Text = "Refund";
      // 
      // label57
      // 
      this.label57.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label57.AutoSize = true;
      this.label57.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label57.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label57.Location = new System.Drawing.Point(3, 167);
      this.label57.Name = "label57";
      this.label57.Size = new System.Drawing.Size(53, 20);
      this.label57.TabIndex = 3;
      this.label57.Text = "Payout";
      // 
      // txtConfCopies_Refund
      // 
      this.txtConfCopies_Refund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.txtConfCopies_Refund.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtConfCopies_Refund.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.txtConfCopies_Refund.Location = new System.Drawing.Point(160, 112);
      this.txtConfCopies_Refund.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
      this.txtConfCopies_Refund.Name = "txtConfCopies_Refund";
      this.txtConfCopies_Refund.Size = new System.Drawing.Size(45, 27);
      this.txtConfCopies_Refund.TabIndex = 5;
      this.txtConfCopies_Refund.Text = "1";
      this.txtConfCopies_Refund.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtConfCopies_Refund.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
      this.txtConfCopies_Refund.Leave += new System.EventHandler(this.TxtCopies_Leave);
      // 
      // txtConfCopies_Payout
      // 
      this.txtConfCopies_Payout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.txtConfCopies_Payout.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtConfCopies_Payout.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.txtConfCopies_Payout.Location = new System.Drawing.Point(160, 163);
      this.txtConfCopies_Payout.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
      this.txtConfCopies_Payout.Name = "txtConfCopies_Payout";
      this.txtConfCopies_Payout.Size = new System.Drawing.Size(45, 27);
      this.txtConfCopies_Payout.TabIndex = 10;
      this.txtConfCopies_Payout.Text = "1";
      this.txtConfCopies_Payout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtConfCopies_Payout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
      this.txtConfCopies_Payout.Leave += new System.EventHandler(this.TxtCopies_Leave);
      // 
      // label58
      // 
      this.label58.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label58.AutoSize = true;
      this.label58.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.label58.ForeColor = System.Drawing.Color.Silver;
      this.label58.Location = new System.Drawing.Point(580, 35);
      this.label58.Name = "label58";
      this.label58.Size = new System.Drawing.Size(151, 15);
      this.label58.TabIndex = 51;
      this.label58.Text = "Document Size";
      // 
      // label66
      // 
      this.label66.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label66.AutoSize = true;
      this.label66.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.label66.ForeColor = System.Drawing.Color.Silver;
      this.label66.Location = new System.Drawing.Point(223, 35);
      this.label66.Name = "label66";
      this.label66.Size = new System.Drawing.Size(351, 15);
      this.label66.TabIndex = 50;
      this.label66.Text = "Print to";
      // 
      // btnConfPrintTo_CashInvoice
      // 
      this.btnConfPrintTo_CashInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfPrintTo_CashInvoice.AutoSize = true;
      this.btnConfPrintTo_CashInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfPrintTo_CashInvoice.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfPrintTo_CashInvoice.FlatAppearance.BorderSize = 2;
      this.btnConfPrintTo_CashInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_CashInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_CashInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfPrintTo_CashInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfPrintTo_CashInvoice.ForeColor = System.Drawing.Color.White;
      this.btnConfPrintTo_CashInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_CashInvoice.Image")));
      this.btnConfPrintTo_CashInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfPrintTo_CashInvoice.Location = new System.Drawing.Point(223, 53);
      this.btnConfPrintTo_CashInvoice.Name = "btnConfPrintTo_CashInvoice";
      this.btnConfPrintTo_CashInvoice.Size = new System.Drawing.Size(351, 45);
      this.btnConfPrintTo_CashInvoice.TabIndex = 1;
      this.btnConfPrintTo_CashInvoice.Text = "Use Default Printer";
      this.btnConfPrintTo_CashInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfPrintTo_CashInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfPrintTo_CashInvoice.UseVisualStyleBackColor = false;
      this.btnConfPrintTo_CashInvoice.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
      // 
      // btnConfPrintTo_Refund
      // 
      this.btnConfPrintTo_Refund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfPrintTo_Refund.AutoSize = true;
      this.btnConfPrintTo_Refund.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfPrintTo_Refund.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfPrintTo_Refund.FlatAppearance.BorderSize = 2;
      this.btnConfPrintTo_Refund.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_Refund.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_Refund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfPrintTo_Refund.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfPrintTo_Refund.ForeColor = System.Drawing.Color.White;
      this.btnConfPrintTo_Refund.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_Refund.Image")));
      this.btnConfPrintTo_Refund.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfPrintTo_Refund.Location = new System.Drawing.Point(223, 104);
      this.btnConfPrintTo_Refund.Name = "btnConfPrintTo_Refund";
      this.btnConfPrintTo_Refund.Size = new System.Drawing.Size(351, 45);
      this.btnConfPrintTo_Refund.TabIndex = 6;
      this.btnConfPrintTo_Refund.Text = "Use Default Printer";
      this.btnConfPrintTo_Refund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfPrintTo_Refund.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfPrintTo_Refund.UseVisualStyleBackColor = false;
      this.btnConfPrintTo_Refund.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
      // 
      // btnConfPrintTo_Payout
      // 
      this.btnConfPrintTo_Payout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfPrintTo_Payout.AutoSize = true;
      this.btnConfPrintTo_Payout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfPrintTo_Payout.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfPrintTo_Payout.FlatAppearance.BorderSize = 2;
      this.btnConfPrintTo_Payout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_Payout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_Payout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfPrintTo_Payout.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfPrintTo_Payout.ForeColor = System.Drawing.Color.White;
      this.btnConfPrintTo_Payout.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_Payout.Image")));
      this.btnConfPrintTo_Payout.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfPrintTo_Payout.Location = new System.Drawing.Point(223, 155);
      this.btnConfPrintTo_Payout.Name = "btnConfPrintTo_Payout";
      this.btnConfPrintTo_Payout.Size = new System.Drawing.Size(351, 45);
      this.btnConfPrintTo_Payout.TabIndex = 11;
      this.btnConfPrintTo_Payout.Text = "Use Default Printer";
      this.btnConfPrintTo_Payout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfPrintTo_Payout.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfPrintTo_Payout.UseVisualStyleBackColor = false;
      this.btnConfPrintTo_Payout.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
      // 
      // txtConfCopies_AccInvoice
      // 
      this.txtConfCopies_AccInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.txtConfCopies_AccInvoice.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtConfCopies_AccInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.txtConfCopies_AccInvoice.Location = new System.Drawing.Point(160, 214);
      this.txtConfCopies_AccInvoice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
      this.txtConfCopies_AccInvoice.Name = "txtConfCopies_AccInvoice";
      this.txtConfCopies_AccInvoice.Size = new System.Drawing.Size(45, 27);
      this.txtConfCopies_AccInvoice.TabIndex = 15;
      this.txtConfCopies_AccInvoice.Text = "1";
      this.txtConfCopies_AccInvoice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtConfCopies_AccInvoice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
      this.txtConfCopies_AccInvoice.Leave += new System.EventHandler(this.TxtCopies_Leave);
      // 
      // label71
      // 
      this.label71.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label71.AutoSize = true;
      this.label71.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label71.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label71.Location = new System.Drawing.Point(3, 218);
      this.label71.Name = "label71";
      this.label71.Size = new System.Drawing.Size(89, 20);
      this.label71.TabIndex = 76;
      this.label71.Text = "Account Inv.";
      // 
      // label72
      // 
      this.label72.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label72.AutoSize = true;
      this.label72.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label72.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label72.Location = new System.Drawing.Point(3, 269);
      this.label72.Name = "label72";
      this.label72.Size = new System.Drawing.Size(90, 20);
      this.label72.TabIndex = 78;
      this.label72.Text = "Credit Note ";
      // 
      // txtConfCopies_CreditNote
      // 
      this.txtConfCopies_CreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.txtConfCopies_CreditNote.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtConfCopies_CreditNote.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.txtConfCopies_CreditNote.Location = new System.Drawing.Point(160, 265);
      this.txtConfCopies_CreditNote.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
      this.txtConfCopies_CreditNote.Name = "txtConfCopies_CreditNote";
      this.txtConfCopies_CreditNote.Size = new System.Drawing.Size(45, 27);
      this.txtConfCopies_CreditNote.TabIndex = 20;
      this.txtConfCopies_CreditNote.Text = "1";
      this.txtConfCopies_CreditNote.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtConfCopies_CreditNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
      this.txtConfCopies_CreditNote.Leave += new System.EventHandler(this.TxtCopies_Leave);
      // 
      // btnConfPrintTo_AccInvoice
      // 
      this.btnConfPrintTo_AccInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfPrintTo_AccInvoice.AutoSize = true;
      this.btnConfPrintTo_AccInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfPrintTo_AccInvoice.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfPrintTo_AccInvoice.FlatAppearance.BorderSize = 2;
      this.btnConfPrintTo_AccInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_AccInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_AccInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfPrintTo_AccInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfPrintTo_AccInvoice.ForeColor = System.Drawing.Color.White;
      this.btnConfPrintTo_AccInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_AccInvoice.Image")));
      this.btnConfPrintTo_AccInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfPrintTo_AccInvoice.Location = new System.Drawing.Point(223, 206);
      this.btnConfPrintTo_AccInvoice.Name = "btnConfPrintTo_AccInvoice";
      this.btnConfPrintTo_AccInvoice.Size = new System.Drawing.Size(351, 45);
      this.btnConfPrintTo_AccInvoice.TabIndex = 16;
      this.btnConfPrintTo_AccInvoice.Text = "Use Default Printer";
      this.btnConfPrintTo_AccInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfPrintTo_AccInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfPrintTo_AccInvoice.UseVisualStyleBackColor = false;
      this.btnConfPrintTo_AccInvoice.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
      // 
      // txtConfCopies_Receipt
      // 
      this.txtConfCopies_Receipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.txtConfCopies_Receipt.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtConfCopies_Receipt.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.txtConfCopies_Receipt.Location = new System.Drawing.Point(160, 316);
      this.txtConfCopies_Receipt.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
      this.txtConfCopies_Receipt.Name = "txtConfCopies_Receipt";
      this.txtConfCopies_Receipt.Size = new System.Drawing.Size(45, 27);
      this.txtConfCopies_Receipt.TabIndex = 25;
      this.txtConfCopies_Receipt.Text = "1";
      this.txtConfCopies_Receipt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtConfCopies_Receipt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
      this.txtConfCopies_Receipt.Leave += new System.EventHandler(this.TxtCopies_Leave);
      // 
      // btnConfSize_CreditNote
      // 
      this.btnConfSize_CreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfSize_CreditNote.AutoSize = true;
      this.btnConfSize_CreditNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfSize_CreditNote.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfSize_CreditNote.FlatAppearance.BorderSize = 2;
      this.btnConfSize_CreditNote.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_CreditNote.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_CreditNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfSize_CreditNote.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfSize_CreditNote.ForeColor = System.Drawing.Color.White;
      this.btnConfSize_CreditNote.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_CreditNote.Image")));
      this.btnConfSize_CreditNote.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfSize_CreditNote.Location = new System.Drawing.Point(580, 257);
      this.btnConfSize_CreditNote.Name = "btnConfSize_CreditNote";
      this.btnConfSize_CreditNote.Size = new System.Drawing.Size(151, 45);
      this.btnConfSize_CreditNote.TabIndex = 22;
      this.btnConfSize_CreditNote.Text = "A4";
      this.btnConfSize_CreditNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfSize_CreditNote.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfSize_CreditNote.UseVisualStyleBackColor = false;
      this.btnConfSize_CreditNote.Click += new System.EventHandler(this.BtnSlipSize_Click);
      // 
      // btnConfSize_Receipt
      // 
      this.btnConfSize_Receipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfSize_Receipt.AutoSize = true;
      this.btnConfSize_Receipt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfSize_Receipt.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfSize_Receipt.FlatAppearance.BorderSize = 2;
      this.btnConfSize_Receipt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_Receipt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_Receipt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfSize_Receipt.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfSize_Receipt.ForeColor = System.Drawing.Color.White;
      this.btnConfSize_Receipt.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_Receipt.Image")));
      this.btnConfSize_Receipt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfSize_Receipt.Location = new System.Drawing.Point(580, 308);
      this.btnConfSize_Receipt.Name = "btnConfSize_Receipt";
      this.btnConfSize_Receipt.Size = new System.Drawing.Size(151, 45);
      this.btnConfSize_Receipt.TabIndex = 27;
      this.btnConfSize_Receipt.Text = "A4";
      this.btnConfSize_Receipt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfSize_Receipt.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfSize_Receipt.UseVisualStyleBackColor = false;
      this.btnConfSize_Receipt.Click += new System.EventHandler(this.BtnSlipSize_Click);
      // 
      // label73
      // 
      this.label73.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label73.AutoSize = true;
      this.label73.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label73.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label73.Location = new System.Drawing.Point(3, 320);
      this.label73.Name = "label73";
      this.label73.Size = new System.Drawing.Size(125, 20);
      this.label73.TabIndex = 77;
      this.label73.Text = "Receipt / Deposit";
      // 
      // btnConfPrintTo_Receipt
      // 
      this.btnConfPrintTo_Receipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfPrintTo_Receipt.AutoSize = true;
      this.btnConfPrintTo_Receipt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfPrintTo_Receipt.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfPrintTo_Receipt.FlatAppearance.BorderSize = 2;
      this.btnConfPrintTo_Receipt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_Receipt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_Receipt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfPrintTo_Receipt.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfPrintTo_Receipt.ForeColor = System.Drawing.Color.White;
      this.btnConfPrintTo_Receipt.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_Receipt.Image")));
      this.btnConfPrintTo_Receipt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfPrintTo_Receipt.Location = new System.Drawing.Point(223, 308);
      this.btnConfPrintTo_Receipt.Name = "btnConfPrintTo_Receipt";
      this.btnConfPrintTo_Receipt.Size = new System.Drawing.Size(351, 45);
      this.btnConfPrintTo_Receipt.TabIndex = 26;
      this.btnConfPrintTo_Receipt.Text = "Use Default Printer";
      this.btnConfPrintTo_Receipt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfPrintTo_Receipt.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfPrintTo_Receipt.UseVisualStyleBackColor = false;
      this.btnConfPrintTo_Receipt.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
      // 
      // btnConfPrintTo_CreditNote
      // 
      this.btnConfPrintTo_CreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfPrintTo_CreditNote.AutoSize = true;
      this.btnConfPrintTo_CreditNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfPrintTo_CreditNote.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfPrintTo_CreditNote.FlatAppearance.BorderSize = 2;
      this.btnConfPrintTo_CreditNote.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_CreditNote.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_CreditNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfPrintTo_CreditNote.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfPrintTo_CreditNote.ForeColor = System.Drawing.Color.White;
      this.btnConfPrintTo_CreditNote.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_CreditNote.Image")));
      this.btnConfPrintTo_CreditNote.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfPrintTo_CreditNote.Location = new System.Drawing.Point(223, 257);
      this.btnConfPrintTo_CreditNote.Name = "btnConfPrintTo_CreditNote";
      this.btnConfPrintTo_CreditNote.Size = new System.Drawing.Size(351, 45);
      this.btnConfPrintTo_CreditNote.TabIndex = 21;
      this.btnConfPrintTo_CreditNote.Text = "Use Default Printer";
      this.btnConfPrintTo_CreditNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfPrintTo_CreditNote.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfPrintTo_CreditNote.UseVisualStyleBackColor = false;
      this.btnConfPrintTo_CreditNote.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
      // 
      // btnConfSize_AccInvoice
      // 
      this.btnConfSize_AccInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfSize_AccInvoice.AutoSize = true;
      this.btnConfSize_AccInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfSize_AccInvoice.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfSize_AccInvoice.FlatAppearance.BorderSize = 2;
      this.btnConfSize_AccInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_AccInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_AccInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfSize_AccInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfSize_AccInvoice.ForeColor = System.Drawing.Color.White;
      this.btnConfSize_AccInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_AccInvoice.Image")));
      this.btnConfSize_AccInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfSize_AccInvoice.Location = new System.Drawing.Point(580, 206);
      this.btnConfSize_AccInvoice.Name = "btnConfSize_AccInvoice";
      this.btnConfSize_AccInvoice.Size = new System.Drawing.Size(151, 45);
      this.btnConfSize_AccInvoice.TabIndex = 17;
      this.btnConfSize_AccInvoice.Text = "A4";
      this.btnConfSize_AccInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfSize_AccInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfSize_AccInvoice.UseVisualStyleBackColor = false;
      this.btnConfSize_AccInvoice.Click += new System.EventHandler(this.BtnSlipSize_Click);
      // 
      // label74
      // 
      this.label74.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label74.AutoSize = true;
      this.label74.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label74.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label74.Location = new System.Drawing.Point(3, 371);
      this.label74.Name = "label74";
      this.label74.Size = new System.Drawing.Size(56, 20);
      this.label74.TabIndex = 82;
      this.label74.Text = "Journal";
      // 
      // btnConfAfterTransDo_Receipt
      // 
      this.btnConfAfterTransDo_Receipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfAfterTransDo_Receipt.AutoSize = true;
      this.btnConfAfterTransDo_Receipt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfAfterTransDo_Receipt.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfAfterTransDo_Receipt.FlatAppearance.BorderSize = 2;
      this.btnConfAfterTransDo_Receipt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_Receipt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_Receipt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfAfterTransDo_Receipt.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfAfterTransDo_Receipt.ForeColor = System.Drawing.Color.White;
      this.btnConfAfterTransDo_Receipt.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_Receipt.Image")));
      this.btnConfAfterTransDo_Receipt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfAfterTransDo_Receipt.Location = new System.Drawing.Point(737, 308);
      this.btnConfAfterTransDo_Receipt.Name = "btnConfAfterTransDo_Receipt";
      this.btnConfAfterTransDo_Receipt.Size = new System.Drawing.Size(154, 45);
      this.btnConfAfterTransDo_Receipt.TabIndex = 28;
      this.btnConfAfterTransDo_Receipt.Tag = "debtor_payment";
      this.btnConfAfterTransDo_Receipt.Text = "Click for options";
      this.btnConfAfterTransDo_Receipt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfAfterTransDo_Receipt.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfAfterTransDo_Receipt.UseVisualStyleBackColor = false;
      this.btnConfAfterTransDo_Receipt.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
      // 
      // btnConfAfterTransDo_CreditNote
      // 
      this.btnConfAfterTransDo_CreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfAfterTransDo_CreditNote.AutoSize = true;
      this.btnConfAfterTransDo_CreditNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfAfterTransDo_CreditNote.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfAfterTransDo_CreditNote.FlatAppearance.BorderSize = 2;
      this.btnConfAfterTransDo_CreditNote.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_CreditNote.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_CreditNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfAfterTransDo_CreditNote.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfAfterTransDo_CreditNote.ForeColor = System.Drawing.Color.White;
      this.btnConfAfterTransDo_CreditNote.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_CreditNote.Image")));
      this.btnConfAfterTransDo_CreditNote.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfAfterTransDo_CreditNote.Location = new System.Drawing.Point(737, 257);
      this.btnConfAfterTransDo_CreditNote.Name = "btnConfAfterTransDo_CreditNote";
      this.btnConfAfterTransDo_CreditNote.Size = new System.Drawing.Size(154, 45);
      this.btnConfAfterTransDo_CreditNote.TabIndex = 23;
      this.btnConfAfterTransDo_CreditNote.Tag = "credit_note";
      this.btnConfAfterTransDo_CreditNote.Text = "Click for options";
      this.btnConfAfterTransDo_CreditNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfAfterTransDo_CreditNote.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfAfterTransDo_CreditNote.UseVisualStyleBackColor = false;
      this.btnConfAfterTransDo_CreditNote.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
      // 
      // btnConfAfterTransDo_AccInvoice
      // 
      this.btnConfAfterTransDo_AccInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfAfterTransDo_AccInvoice.AutoSize = true;
      this.btnConfAfterTransDo_AccInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfAfterTransDo_AccInvoice.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfAfterTransDo_AccInvoice.FlatAppearance.BorderSize = 2;
      this.btnConfAfterTransDo_AccInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_AccInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_AccInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfAfterTransDo_AccInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfAfterTransDo_AccInvoice.ForeColor = System.Drawing.Color.White;
      this.btnConfAfterTransDo_AccInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_AccInvoice.Image")));
      this.btnConfAfterTransDo_AccInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfAfterTransDo_AccInvoice.Location = new System.Drawing.Point(737, 206);
      this.btnConfAfterTransDo_AccInvoice.Name = "btnConfAfterTransDo_AccInvoice";
      this.btnConfAfterTransDo_AccInvoice.Size = new System.Drawing.Size(154, 45);
      this.btnConfAfterTransDo_AccInvoice.TabIndex = 18;
      this.btnConfAfterTransDo_AccInvoice.Tag = "credit_sale";
      this.btnConfAfterTransDo_AccInvoice.Text = "Click for options";
      this.btnConfAfterTransDo_AccInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfAfterTransDo_AccInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfAfterTransDo_AccInvoice.UseVisualStyleBackColor = false;
      this.btnConfAfterTransDo_AccInvoice.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
      // 
      // label75
      // 
      this.label75.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label75.AutoSize = true;
      this.label75.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label75.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label75.Location = new System.Drawing.Point(3, 443);
      this.label75.Name = "label75";
      this.label75.Size = new System.Drawing.Size(76, 20);
      this.label75.TabIndex = 99;
      this.label75.Text = "Quotation";
      // 
      // txtConfCopies_Quotation
      // 
      this.txtConfCopies_Quotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.txtConfCopies_Quotation.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtConfCopies_Quotation.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.txtConfCopies_Quotation.Location = new System.Drawing.Point(160, 439);
      this.txtConfCopies_Quotation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
      this.txtConfCopies_Quotation.Name = "txtConfCopies_Quotation";
      this.txtConfCopies_Quotation.Size = new System.Drawing.Size(45, 27);
      this.txtConfCopies_Quotation.TabIndex = 35;
      this.txtConfCopies_Quotation.Text = "1";
      this.txtConfCopies_Quotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtConfCopies_Quotation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
      this.txtConfCopies_Quotation.Leave += new System.EventHandler(this.TxtCopies_Leave);
      // 
      // btnConfPrintTo_Quotation
      // 
      this.btnConfPrintTo_Quotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfPrintTo_Quotation.AutoSize = true;
      this.btnConfPrintTo_Quotation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfPrintTo_Quotation.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfPrintTo_Quotation.FlatAppearance.BorderSize = 2;
      this.btnConfPrintTo_Quotation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_Quotation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_Quotation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfPrintTo_Quotation.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfPrintTo_Quotation.ForeColor = System.Drawing.Color.White;
      this.btnConfPrintTo_Quotation.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_Quotation.Image")));
      this.btnConfPrintTo_Quotation.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfPrintTo_Quotation.Location = new System.Drawing.Point(223, 431);
      this.btnConfPrintTo_Quotation.Name = "btnConfPrintTo_Quotation";
      this.btnConfPrintTo_Quotation.Size = new System.Drawing.Size(351, 45);
      this.btnConfPrintTo_Quotation.TabIndex = 36;
      this.btnConfPrintTo_Quotation.Text = "Use Default Printer";
      this.btnConfPrintTo_Quotation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfPrintTo_Quotation.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfPrintTo_Quotation.UseVisualStyleBackColor = false;
      this.btnConfPrintTo_Quotation.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
      // 
      // btnConfSize_Quotation
      // 
      this.btnConfSize_Quotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfSize_Quotation.AutoSize = true;
      this.btnConfSize_Quotation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfSize_Quotation.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfSize_Quotation.FlatAppearance.BorderSize = 2;
      this.btnConfSize_Quotation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_Quotation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_Quotation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfSize_Quotation.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfSize_Quotation.ForeColor = System.Drawing.Color.White;
      this.btnConfSize_Quotation.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_Quotation.Image")));
      this.btnConfSize_Quotation.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfSize_Quotation.Location = new System.Drawing.Point(580, 431);
      this.btnConfSize_Quotation.Name = "btnConfSize_Quotation";
      this.btnConfSize_Quotation.Size = new System.Drawing.Size(151, 45);
      this.btnConfSize_Quotation.TabIndex = 37;
      this.btnConfSize_Quotation.Text = "A4";
      this.btnConfSize_Quotation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfSize_Quotation.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfSize_Quotation.UseVisualStyleBackColor = false;
      this.btnConfSize_Quotation.Click += new System.EventHandler(this.BtnSlipSize_Click);
      // 
      // btnConfAfterTransDo_Quotation
      // 
      this.btnConfAfterTransDo_Quotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfAfterTransDo_Quotation.AutoSize = true;
      this.btnConfAfterTransDo_Quotation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfAfterTransDo_Quotation.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfAfterTransDo_Quotation.FlatAppearance.BorderSize = 2;
      this.btnConfAfterTransDo_Quotation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_Quotation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_Quotation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfAfterTransDo_Quotation.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfAfterTransDo_Quotation.ForeColor = System.Drawing.Color.White;
      this.btnConfAfterTransDo_Quotation.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_Quotation.Image")));
      this.btnConfAfterTransDo_Quotation.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfAfterTransDo_Quotation.Location = new System.Drawing.Point(737, 431);
      this.btnConfAfterTransDo_Quotation.Name = "btnConfAfterTransDo_Quotation";
      this.btnConfAfterTransDo_Quotation.Size = new System.Drawing.Size(154, 45);
      this.btnConfAfterTransDo_Quotation.TabIndex = 38;
      this.btnConfAfterTransDo_Quotation.Tag = "quotation";
      this.btnConfAfterTransDo_Quotation.Text = "Click for options";
      this.btnConfAfterTransDo_Quotation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfAfterTransDo_Quotation.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfAfterTransDo_Quotation.UseVisualStyleBackColor = false;
      this.btnConfAfterTransDo_Quotation.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
      // 
      // label114
      // 
      this.label114.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label114.AutoSize = true;
      this.label114.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label114.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label114.Location = new System.Drawing.Point(3, 494);
      this.label114.Name = "label114";
      this.label114.Size = new System.Drawing.Size(97, 20);
      this.label114.TabIndex = 100;
      this.label114.Text = "Proforma Inv.";
      // 
      // txtConfCopies_ProformaInvoice
      // 
      this.txtConfCopies_ProformaInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.txtConfCopies_ProformaInvoice.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtConfCopies_ProformaInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.txtConfCopies_ProformaInvoice.Location = new System.Drawing.Point(160, 490);
      this.txtConfCopies_ProformaInvoice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
      this.txtConfCopies_ProformaInvoice.Name = "txtConfCopies_ProformaInvoice";
      this.txtConfCopies_ProformaInvoice.Size = new System.Drawing.Size(45, 27);
      this.txtConfCopies_ProformaInvoice.TabIndex = 101;
      this.txtConfCopies_ProformaInvoice.Text = "1";
      this.txtConfCopies_ProformaInvoice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtConfCopies_ProformaInvoice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
      this.txtConfCopies_ProformaInvoice.Leave += new System.EventHandler(this.TxtCopies_Leave);
      // 
      // btnConfPrintTo_ProformaInvoice
      // 
      this.btnConfPrintTo_ProformaInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfPrintTo_ProformaInvoice.AutoSize = true;
      this.btnConfPrintTo_ProformaInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfPrintTo_ProformaInvoice.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfPrintTo_ProformaInvoice.FlatAppearance.BorderSize = 2;
      this.btnConfPrintTo_ProformaInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_ProformaInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_ProformaInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfPrintTo_ProformaInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfPrintTo_ProformaInvoice.ForeColor = System.Drawing.Color.White;
      this.btnConfPrintTo_ProformaInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_ProformaInvoice.Image")));
      this.btnConfPrintTo_ProformaInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfPrintTo_ProformaInvoice.Location = new System.Drawing.Point(223, 482);
      this.btnConfPrintTo_ProformaInvoice.Name = "btnConfPrintTo_ProformaInvoice";
      this.btnConfPrintTo_ProformaInvoice.Size = new System.Drawing.Size(351, 45);
      this.btnConfPrintTo_ProformaInvoice.TabIndex = 102;
      this.btnConfPrintTo_ProformaInvoice.Text = "Use Default Printer";
      this.btnConfPrintTo_ProformaInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfPrintTo_ProformaInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfPrintTo_ProformaInvoice.UseVisualStyleBackColor = false;
      this.btnConfPrintTo_ProformaInvoice.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
      // 
      // btnConfSize_ProformaInvoice
      // 
      this.btnConfSize_ProformaInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfSize_ProformaInvoice.AutoSize = true;
      this.btnConfSize_ProformaInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfSize_ProformaInvoice.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfSize_ProformaInvoice.FlatAppearance.BorderSize = 2;
      this.btnConfSize_ProformaInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_ProformaInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_ProformaInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfSize_ProformaInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfSize_ProformaInvoice.ForeColor = System.Drawing.Color.White;
      this.btnConfSize_ProformaInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_ProformaInvoice.Image")));
      this.btnConfSize_ProformaInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfSize_ProformaInvoice.Location = new System.Drawing.Point(580, 482);
      this.btnConfSize_ProformaInvoice.Name = "btnConfSize_ProformaInvoice";
      this.btnConfSize_ProformaInvoice.Size = new System.Drawing.Size(151, 45);
      this.btnConfSize_ProformaInvoice.TabIndex = 103;
      this.btnConfSize_ProformaInvoice.Text = "A4";
      this.btnConfSize_ProformaInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfSize_ProformaInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfSize_ProformaInvoice.UseVisualStyleBackColor = false;
      this.btnConfSize_ProformaInvoice.Click += new System.EventHandler(this.BtnSlipSize_Click);
      // 
      // btnConfAfterTransDo_ProformaInvoice
      // 
      this.btnConfAfterTransDo_ProformaInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfAfterTransDo_ProformaInvoice.AutoSize = true;
      this.btnConfAfterTransDo_ProformaInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfAfterTransDo_ProformaInvoice.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfAfterTransDo_ProformaInvoice.FlatAppearance.BorderSize = 2;
      this.btnConfAfterTransDo_ProformaInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_ProformaInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_ProformaInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfAfterTransDo_ProformaInvoice.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfAfterTransDo_ProformaInvoice.ForeColor = System.Drawing.Color.White;
      this.btnConfAfterTransDo_ProformaInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_ProformaInvoice.Image")));
      this.btnConfAfterTransDo_ProformaInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfAfterTransDo_ProformaInvoice.Location = new System.Drawing.Point(737, 482);
      this.btnConfAfterTransDo_ProformaInvoice.Name = "btnConfAfterTransDo_ProformaInvoice";
      this.btnConfAfterTransDo_ProformaInvoice.Size = new System.Drawing.Size(154, 45);
      this.btnConfAfterTransDo_ProformaInvoice.TabIndex = 104;
      this.btnConfAfterTransDo_ProformaInvoice.Tag = "proforma_invoice";
      this.btnConfAfterTransDo_ProformaInvoice.Text = "Click for options";
      this.btnConfAfterTransDo_ProformaInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfAfterTransDo_ProformaInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfAfterTransDo_ProformaInvoice.UseVisualStyleBackColor = false;
      this.btnConfAfterTransDo_ProformaInvoice.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
      // 
      // btnConfAfterTransDo_IBT
      // 
      this.btnConfAfterTransDo_IBT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfAfterTransDo_IBT.AutoSize = true;
      this.btnConfAfterTransDo_IBT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfAfterTransDo_IBT.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfAfterTransDo_IBT.FlatAppearance.BorderSize = 2;
      this.btnConfAfterTransDo_IBT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_IBT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfAfterTransDo_IBT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfAfterTransDo_IBT.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfAfterTransDo_IBT.ForeColor = System.Drawing.Color.White;
      this.btnConfAfterTransDo_IBT.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_IBT.Image")));
      this.btnConfAfterTransDo_IBT.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfAfterTransDo_IBT.Location = new System.Drawing.Point(737, 533);
      this.btnConfAfterTransDo_IBT.Name = "btnConfAfterTransDo_IBT";
      this.btnConfAfterTransDo_IBT.Size = new System.Drawing.Size(154, 45);
      this.btnConfAfterTransDo_IBT.TabIndex = 107;
      this.btnConfAfterTransDo_IBT.Tag = "ibt";
      this.btnConfAfterTransDo_IBT.Text = "Click for options";
      this.btnConfAfterTransDo_IBT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfAfterTransDo_IBT.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfAfterTransDo_IBT.UseVisualStyleBackColor = false;
      this.btnConfAfterTransDo_IBT.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
      // 
      // btnConfSize_IBT
      // 
      this.btnConfSize_IBT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfSize_IBT.AutoSize = true;
      this.btnConfSize_IBT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfSize_IBT.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfSize_IBT.FlatAppearance.BorderSize = 2;
      this.btnConfSize_IBT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_IBT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfSize_IBT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfSize_IBT.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfSize_IBT.ForeColor = System.Drawing.Color.White;
      this.btnConfSize_IBT.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_IBT.Image")));
      this.btnConfSize_IBT.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfSize_IBT.Location = new System.Drawing.Point(580, 533);
      this.btnConfSize_IBT.Name = "btnConfSize_IBT";
      this.btnConfSize_IBT.Size = new System.Drawing.Size(151, 45);
      this.btnConfSize_IBT.TabIndex = 108;
      this.btnConfSize_IBT.Text = "A4";
      this.btnConfSize_IBT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfSize_IBT.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfSize_IBT.UseVisualStyleBackColor = false;
      this.btnConfSize_IBT.Click += new System.EventHandler(this.BtnSlipSize_Click);
      // 
      // btnConfPrintTo_IBT
      // 
      this.btnConfPrintTo_IBT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfPrintTo_IBT.AutoSize = true;
      this.btnConfPrintTo_IBT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfPrintTo_IBT.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfPrintTo_IBT.FlatAppearance.BorderSize = 2;
      this.btnConfPrintTo_IBT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_IBT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_IBT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfPrintTo_IBT.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnConfPrintTo_IBT.ForeColor = System.Drawing.Color.White;
      this.btnConfPrintTo_IBT.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_IBT.Image")));
      this.btnConfPrintTo_IBT.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnConfPrintTo_IBT.Location = new System.Drawing.Point(223, 533);
      this.btnConfPrintTo_IBT.Name = "btnConfPrintTo_IBT";
      this.btnConfPrintTo_IBT.Size = new System.Drawing.Size(351, 45);
      this.btnConfPrintTo_IBT.TabIndex = 109;
      this.btnConfPrintTo_IBT.Text = "Use Default Printer";
      this.btnConfPrintTo_IBT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnConfPrintTo_IBT.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btnConfPrintTo_IBT.UseVisualStyleBackColor = false;
      this.btnConfPrintTo_IBT.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
      // 
      // txtConfCopies_IBT
      // 
      this.txtConfCopies_IBT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.txtConfCopies_IBT.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtConfCopies_IBT.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.txtConfCopies_IBT.Location = new System.Drawing.Point(160, 541);
      this.txtConfCopies_IBT.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
      this.txtConfCopies_IBT.Name = "txtConfCopies_IBT";
      this.txtConfCopies_IBT.Size = new System.Drawing.Size(45, 27);
      this.txtConfCopies_IBT.TabIndex = 110;
      this.txtConfCopies_IBT.Text = "1";
      this.txtConfCopies_IBT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtConfCopies_IBT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
      this.txtConfCopies_IBT.Leave += new System.EventHandler(this.TxtCopies_Leave);
      // 
      // label120
      // 
      this.label120.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label120.AutoSize = true;
      this.label120.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label120.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label120.Location = new System.Drawing.Point(3, 545);
      this.label120.Name = "label120";
      this.label120.Size = new System.Drawing.Size(29, 20);
      this.label120.TabIndex = 111;
      this.label120.Text = "IBT";
      // 
      // label121
      // 
      this.label121.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.label121.AutoSize = true;
      this.label121.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.label121.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label121.Location = new System.Drawing.Point(3, 596);
      this.label121.Name = "label121";
      this.label121.Size = new System.Drawing.Size(76, 20);
      this.label121.TabIndex = 112;
      this.label121.Text = "IBT Return";
      // 
      // txtConfCopies_IBTreturn
      // 
      this.txtConfCopies_IBTreturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
      this.txtConfCopies_IBTreturn.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtConfCopies_IBTreturn.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.txtConfCopies_IBTreturn.Location = new System.Drawing.Point(160, 592);
      this.txtConfCopies_IBTreturn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
      this.txtConfCopies_IBTreturn.Name = "txtConfCopies_IBTreturn";
      this.txtConfCopies_IBTreturn.Size = new System.Drawing.Size(45, 27);
      this.txtConfCopies_IBTreturn.TabIndex = 113;
      this.txtConfCopies_IBTreturn.Text = "1";
      this.txtConfCopies_IBTreturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtConfCopies_IBTreturn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
      this.txtConfCopies_IBTreturn.Leave += new System.EventHandler(this.TxtCopies_Leave);
      // 
      // btnConfPrintTo_IBTreturn
      // 
      this.btnConfPrintTo_IBTreturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConfPrintTo_IBTreturn.AutoSize = true;
      this.btnConfPrintTo_IBTreturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
      this.btnConfPrintTo_IBTreturn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnConfPrintTo_IBTreturn.FlatAppearance.BorderSize = 2;
      this.btnConfPrintTo_IBTreturn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_IBTreturn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
      this.btnConfPrintTo_IBTreturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnConfPrintTo_IBTreturn.Font = new System.Drawing.Font("Segoe UI", 11F);
    }
  }
}
