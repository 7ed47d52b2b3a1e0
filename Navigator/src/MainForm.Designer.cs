namespace Navigator {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Drawing.Printing;

    partial class MainForm {

		private void InitializeComponentPart9() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.btnConfSize_CashPurchase.Size = new System.Drawing.Size(151, 45);
			this.btnConfSize_CashPurchase.TabIndex = 2;
			this.btnConfSize_CashPurchase.Text = "A4";
			this.btnConfSize_CashPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfSize_CashPurchase.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfSize_CashPurchase.UseVisualStyleBackColor = false;
			this.btnConfSize_CashPurchase.Click += new System.EventHandler(this.BtnSlipSize_Click);
			// 
			// txtConfCopies_CashPurchase
			// 
			this.txtConfCopies_CashPurchase.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtConfCopies_CashPurchase.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCopies_CashPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCopies_CashPurchase.Location = new System.Drawing.Point(160, 66);
			this.txtConfCopies_CashPurchase.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.txtConfCopies_CashPurchase.Name = "txtConfCopies_CashPurchase";
			this.txtConfCopies_CashPurchase.Size = new System.Drawing.Size(45, 27);
			this.txtConfCopies_CashPurchase.TabIndex = 0;
			this.txtConfCopies_CashPurchase.Text = "1";
			this.txtConfCopies_CashPurchase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtConfCopies_CashPurchase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
			this.txtConfCopies_CashPurchase.Leave += new System.EventHandler(this.TxtCopies_Leave);
			// 
			// label82
			// 
			this.label82.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label82.AutoSize = true;
			this.label82.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label82.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label82.Location = new System.Drawing.Point(3, 70);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(102, 20);
			this.label82.TabIndex = 1;
			this.label82.Text = conf_PurchaseTypeCash;
			// 
			// label83
			// 
			this.label83.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label83.AutoSize = true;
			this.label83.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label83.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label83.Location = new System.Drawing.Point(3, 121);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(52, 20);
			this.label83.TabIndex = 2;
			this.label83.Text = "Return";
			// 
			// txtConfCopies_CashPurchaseReturn
			// 
			this.txtConfCopies_CashPurchaseReturn.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtConfCopies_CashPurchaseReturn.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCopies_CashPurchaseReturn.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCopies_CashPurchaseReturn.Location = new System.Drawing.Point(160, 117);
			this.txtConfCopies_CashPurchaseReturn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.txtConfCopies_CashPurchaseReturn.Name = "txtConfCopies_CashPurchaseReturn";
			this.txtConfCopies_CashPurchaseReturn.Size = new System.Drawing.Size(45, 27);
			this.txtConfCopies_CashPurchaseReturn.TabIndex = 5;
			this.txtConfCopies_CashPurchaseReturn.Text = "1";
			this.txtConfCopies_CashPurchaseReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtConfCopies_CashPurchaseReturn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
			this.txtConfCopies_CashPurchaseReturn.Leave += new System.EventHandler(this.TxtCopies_Leave);
			// 
			// label85
			// 
			this.label85.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.label85.AutoSize = true;
			this.label85.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label85.ForeColor = System.Drawing.Color.Silver;
			this.label85.Location = new System.Drawing.Point(580, 35);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(151, 20);
			this.label85.TabIndex = 51;
			this.label85.Text = "Document Size";
			// 
			// label86
			// 
			this.label86.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.label86.AutoSize = true;
			this.label86.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label86.ForeColor = System.Drawing.Color.Silver;
			this.label86.Location = new System.Drawing.Point(223, 35);
			this.label86.Name = "label86";
			this.label86.Size = new System.Drawing.Size(351, 20);
			this.label86.TabIndex = 50;
			this.label86.Text = "Print to";
			// 
			// label87
			// 
			this.label87.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.label87.AutoSize = true;
			this.label87.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label87.ForeColor = System.Drawing.Color.Silver;
			this.label87.Location = new System.Drawing.Point(160, 35);
			this.label87.Name = "label87";
			this.label87.Size = new System.Drawing.Size(57, 20);
			this.label87.TabIndex = 49;
			this.label87.Text = "Copies";
			// 
			// label88
			// 
			this.label88.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.label88.AutoSize = true;
			this.label88.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label88.ForeColor = System.Drawing.Color.Silver;
			this.label88.Location = new System.Drawing.Point(737, 35);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(154, 20);
			this.label88.TabIndex = 59;
			this.label88.Text = "After transaction";
			// 
			// btnConfPrintTo_CashPurchase
			// 
			this.btnConfPrintTo_CashPurchase.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfPrintTo_CashPurchase.AutoSize = true;
			this.btnConfPrintTo_CashPurchase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfPrintTo_CashPurchase.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfPrintTo_CashPurchase.FlatAppearance.BorderSize = 2;
			this.btnConfPrintTo_CashPurchase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_CashPurchase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_CashPurchase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfPrintTo_CashPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfPrintTo_CashPurchase.ForeColor = System.Drawing.Color.White;
			this.btnConfPrintTo_CashPurchase.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_CashPurchase.Image")));
			this.btnConfPrintTo_CashPurchase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfPrintTo_CashPurchase.Location = new System.Drawing.Point(223, 58);
			this.btnConfPrintTo_CashPurchase.Name = "btnConfPrintTo_CashPurchase";
			this.btnConfPrintTo_CashPurchase.Size = new System.Drawing.Size(351, 45);
			this.btnConfPrintTo_CashPurchase.TabIndex = 1;
			this.btnConfPrintTo_CashPurchase.Text = "Use Default Printer";
			this.btnConfPrintTo_CashPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfPrintTo_CashPurchase.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfPrintTo_CashPurchase.UseVisualStyleBackColor = false;
			this.btnConfPrintTo_CashPurchase.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
			// 
			// btnConfPrintTo_CashPurchaseReturn
			// 
			this.btnConfPrintTo_CashPurchaseReturn.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfPrintTo_CashPurchaseReturn.AutoSize = true;
			this.btnConfPrintTo_CashPurchaseReturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfPrintTo_CashPurchaseReturn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfPrintTo_CashPurchaseReturn.FlatAppearance.BorderSize = 2;
			this.btnConfPrintTo_CashPurchaseReturn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_CashPurchaseReturn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_CashPurchaseReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfPrintTo_CashPurchaseReturn.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfPrintTo_CashPurchaseReturn.ForeColor = System.Drawing.Color.White;
			this.btnConfPrintTo_CashPurchaseReturn.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_CashPurchaseReturn.Image")));
			this.btnConfPrintTo_CashPurchaseReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfPrintTo_CashPurchaseReturn.Location = new System.Drawing.Point(223, 109);
			this.btnConfPrintTo_CashPurchaseReturn.Name = "btnConfPrintTo_CashPurchaseReturn";
			this.btnConfPrintTo_CashPurchaseReturn.Size = new System.Drawing.Size(351, 45);
			this.btnConfPrintTo_CashPurchaseReturn.TabIndex = 6;
			this.btnConfPrintTo_CashPurchaseReturn.Text = "Use Default Printer";
			this.btnConfPrintTo_CashPurchaseReturn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfPrintTo_CashPurchaseReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfPrintTo_CashPurchaseReturn.UseVisualStyleBackColor = false;
			this.btnConfPrintTo_CashPurchaseReturn.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
			// 
			// txtConfCopies_AccPurchase
			// 
			this.txtConfCopies_AccPurchase.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtConfCopies_AccPurchase.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCopies_AccPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCopies_AccPurchase.Location = new System.Drawing.Point(160, 168);
			this.txtConfCopies_AccPurchase.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.txtConfCopies_AccPurchase.Name = "txtConfCopies_AccPurchase";
			this.txtConfCopies_AccPurchase.Size = new System.Drawing.Size(45, 27);
			this.txtConfCopies_AccPurchase.TabIndex = 15;
			this.txtConfCopies_AccPurchase.Text = "1";
			this.txtConfCopies_AccPurchase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtConfCopies_AccPurchase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
			this.txtConfCopies_AccPurchase.Leave += new System.EventHandler(this.TxtCopies_Leave);
			// 
			// label90
			// 
			this.label90.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label90.AutoSize = true;
			this.label90.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label90.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label90.Location = new System.Drawing.Point(3, 172);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(98, 20);
			this.label90.TabIndex = 76;
			this.label90.Text = "Acc. Purchase";
			// 
			// label91
			// 
			this.label91.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label91.AutoSize = true;
			this.label91.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label91.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label91.Location = new System.Drawing.Point(3, 223);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(87, 20);
			this.label91.TabIndex = 78;
			this.label91.Text = "Debit Note ";
			// 
			// txtConfCopies_DebitNote
			// 
			this.txtConfCopies_DebitNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtConfCopies_DebitNote.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCopies_DebitNote.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCopies_DebitNote.Location = new System.Drawing.Point(160, 219);
			this.txtConfCopies_DebitNote.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.txtConfCopies_DebitNote.Name = "txtConfCopies_DebitNote";
			this.txtConfCopies_DebitNote.Size = new System.Drawing.Size(45, 27);
			this.txtConfCopies_DebitNote.TabIndex = 20;
			this.txtConfCopies_DebitNote.Text = "1";
			this.txtConfCopies_DebitNote.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtConfCopies_DebitNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
			this.txtConfCopies_DebitNote.Leave += new System.EventHandler(this.TxtCopies_Leave);
			// 
			// btnConfPrintTo_AccPurchase
			// 
			this.btnConfPrintTo_AccPurchase.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfPrintTo_AccPurchase.AutoSize = true;
			this.btnConfPrintTo_AccPurchase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfPrintTo_AccPurchase.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfPrintTo_AccPurchase.FlatAppearance.BorderSize = 2;
			this.btnConfPrintTo_AccPurchase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_AccPurchase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_AccPurchase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfPrintTo_AccPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfPrintTo_AccPurchase.ForeColor = System.Drawing.Color.White;
			this.btnConfPrintTo_AccPurchase.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_AccPurchase.Image")));
			this.btnConfPrintTo_AccPurchase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfPrintTo_AccPurchase.Location = new System.Drawing.Point(223, 160);
			this.btnConfPrintTo_AccPurchase.Name = "btnConfPrintTo_AccPurchase";
			this.btnConfPrintTo_AccPurchase.Size = new System.Drawing.Size(351, 45);
			this.btnConfPrintTo_AccPurchase.TabIndex = 16;
			this.btnConfPrintTo_AccPurchase.Text = "Use Default Printer";
			this.btnConfPrintTo_AccPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfPrintTo_AccPurchase.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfPrintTo_AccPurchase.UseVisualStyleBackColor = false;
			this.btnConfPrintTo_AccPurchase.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
			// 
			// txtConfCopies_Payment
			// 
			this.txtConfCopies_Payment.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtConfCopies_Payment.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCopies_Payment.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCopies_Payment.Location = new System.Drawing.Point(160, 270);
			this.txtConfCopies_Payment.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.txtConfCopies_Payment.Name = "txtConfCopies_Payment";
			this.txtConfCopies_Payment.Size = new System.Drawing.Size(45, 27);
			this.txtConfCopies_Payment.TabIndex = 25;
			this.txtConfCopies_Payment.Text = "1";
			this.txtConfCopies_Payment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtConfCopies_Payment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
			this.txtConfCopies_Payment.Leave += new System.EventHandler(this.TxtCopies_Leave);
			// 
			// btnConfSize_DebitNote
			// 
			this.btnConfSize_DebitNote.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfSize_DebitNote.AutoSize = true;
			this.btnConfSize_DebitNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfSize_DebitNote.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfSize_DebitNote.FlatAppearance.BorderSize = 2;
			this.btnConfSize_DebitNote.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_DebitNote.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_DebitNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfSize_DebitNote.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfSize_DebitNote.ForeColor = System.Drawing.Color.White;
			this.btnConfSize_DebitNote.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_DebitNote.Image")));
			this.btnConfSize_DebitNote.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfSize_DebitNote.Location = new System.Drawing.Point(580, 211);
			this.btnConfSize_DebitNote.Name = "btnConfSize_DebitNote";
			this.btnConfSize_DebitNote.Size = new System.Drawing.Size(151, 45);
			this.btnConfSize_DebitNote.TabIndex = 22;
			this.btnConfSize_DebitNote.Text = "A4";
			this.btnConfSize_DebitNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfSize_DebitNote.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfSize_DebitNote.UseVisualStyleBackColor = false;
			this.btnConfSize_DebitNote.Click += new System.EventHandler(this.BtnSlipSize_Click);
			// 
			// btnConfSize_Payment
			// 
			this.btnConfSize_Payment.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfSize_Payment.AutoSize = true;
			this.btnConfSize_Payment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfSize_Payment.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfSize_Payment.FlatAppearance.BorderSize = 2;
			this.btnConfSize_Payment.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_Payment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_Payment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfSize_Payment.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfSize_Payment.ForeColor = System.Drawing.Color.White;
			this.btnConfSize_Payment.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_Payment.Image")));
			this.btnConfSize_Payment.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfSize_Payment.Location = new System.Drawing.Point(580, 262);
			this.btnConfSize_Payment.Name = "btnConfSize_Payment";
			this.btnConfSize_Payment.Size = new System.Drawing.Size(151, 45);
			this.btnConfSize_Payment.TabIndex = 27;
			this.btnConfSize_Payment.Text = "A4";
			this.btnConfSize_Payment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfSize_Payment.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfSize_Payment.UseVisualStyleBackColor = false;
			this.btnConfSize_Payment.Click += new System.EventHandler(this.BtnSlipSize_Click);
			// 
			// label92
			// 
			this.label92.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label92.AutoSize = true;
			this.label92.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label92.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label92.Location = new System.Drawing.Point(3, 274);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(65, 20);
			this.label92.TabIndex = 77;
			this.label92.Text = "Payment";
			// 
			// btnConfPrintTo_CreditorJournal
			// 
			this.btnConfPrintTo_CreditorJournal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfPrintTo_CreditorJournal.AutoSize = true;
			this.btnConfPrintTo_CreditorJournal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfPrintTo_CreditorJournal.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfPrintTo_CreditorJournal.FlatAppearance.BorderSize = 2;
			this.btnConfPrintTo_CreditorJournal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_CreditorJournal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_CreditorJournal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfPrintTo_CreditorJournal.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfPrintTo_CreditorJournal.ForeColor = System.Drawing.Color.White;
			this.btnConfPrintTo_CreditorJournal.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_CreditorJournal.Image")));
			this.btnConfPrintTo_CreditorJournal.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfPrintTo_CreditorJournal.Location = new System.Drawing.Point(223, 313);
			this.btnConfPrintTo_CreditorJournal.Name = "btnConfPrintTo_CreditorJournal";
			this.btnConfPrintTo_CreditorJournal.Size = new System.Drawing.Size(351, 45);
			this.btnConfPrintTo_CreditorJournal.TabIndex = 31;
			this.btnConfPrintTo_CreditorJournal.Text = "Use Default Printer";
			this.btnConfPrintTo_CreditorJournal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfPrintTo_CreditorJournal.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfPrintTo_CreditorJournal.UseVisualStyleBackColor = false;
			this.btnConfPrintTo_CreditorJournal.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
			// 
			// btnConfPrintTo_Payment
			// 
			this.btnConfPrintTo_Payment.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfPrintTo_Payment.AutoSize = true;
			this.btnConfPrintTo_Payment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfPrintTo_Payment.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfPrintTo_Payment.FlatAppearance.BorderSize = 2;
			this.btnConfPrintTo_Payment.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_Payment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_Payment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfPrintTo_Payment.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfPrintTo_Payment.ForeColor = System.Drawing.Color.White;
			this.btnConfPrintTo_Payment.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_Payment.Image")));
			this.btnConfPrintTo_Payment.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfPrintTo_Payment.Location = new System.Drawing.Point(223, 262);
			this.btnConfPrintTo_Payment.Name = "btnConfPrintTo_Payment";
			this.btnConfPrintTo_Payment.Size = new System.Drawing.Size(351, 45);
			this.btnConfPrintTo_Payment.TabIndex = 26;
			this.btnConfPrintTo_Payment.Text = "Use Default Printer";
			this.btnConfPrintTo_Payment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfPrintTo_Payment.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfPrintTo_Payment.UseVisualStyleBackColor = false;
			this.btnConfPrintTo_Payment.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
			// 
			// btnConfPrintTo_DebitNote
			// 
			this.btnConfPrintTo_DebitNote.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfPrintTo_DebitNote.AutoSize = true;
			this.btnConfPrintTo_DebitNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfPrintTo_DebitNote.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfPrintTo_DebitNote.FlatAppearance.BorderSize = 2;
			this.btnConfPrintTo_DebitNote.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_DebitNote.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_DebitNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfPrintTo_DebitNote.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfPrintTo_DebitNote.ForeColor = System.Drawing.Color.White;
			this.btnConfPrintTo_DebitNote.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_DebitNote.Image")));
			this.btnConfPrintTo_DebitNote.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfPrintTo_DebitNote.Location = new System.Drawing.Point(223, 211);
			this.btnConfPrintTo_DebitNote.Name = "btnConfPrintTo_DebitNote";
			this.btnConfPrintTo_DebitNote.Size = new System.Drawing.Size(351, 45);
			this.btnConfPrintTo_DebitNote.TabIndex = 21;
			this.btnConfPrintTo_DebitNote.Text = "Use Default Printer";
			this.btnConfPrintTo_DebitNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfPrintTo_DebitNote.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfPrintTo_DebitNote.UseVisualStyleBackColor = false;
			this.btnConfPrintTo_DebitNote.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
			// 
			// btnConfSize_AccPurchase
			// 
			this.btnConfSize_AccPurchase.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfSize_AccPurchase.AutoSize = true;
			this.btnConfSize_AccPurchase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfSize_AccPurchase.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfSize_AccPurchase.FlatAppearance.BorderSize = 2;
			this.btnConfSize_AccPurchase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_AccPurchase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_AccPurchase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfSize_AccPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfSize_AccPurchase.ForeColor = System.Drawing.Color.White;
			this.btnConfSize_AccPurchase.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_AccPurchase.Image")));
			this.btnConfSize_AccPurchase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfSize_AccPurchase.Location = new System.Drawing.Point(580, 160);
			this.btnConfSize_AccPurchase.Name = "btnConfSize_AccPurchase";
			this.btnConfSize_AccPurchase.Size = new System.Drawing.Size(151, 45);
			this.btnConfSize_AccPurchase.TabIndex = 17;
			this.btnConfSize_AccPurchase.Text = "A4";
			this.btnConfSize_AccPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfSize_AccPurchase.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfSize_AccPurchase.UseVisualStyleBackColor = false;
			this.btnConfSize_AccPurchase.Click += new System.EventHandler(this.BtnSlipSize_Click);
			// 
			// btnConfSize_CreditorJournal
			// 
			this.btnConfSize_CreditorJournal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfSize_CreditorJournal.AutoSize = true;
			this.btnConfSize_CreditorJournal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfSize_CreditorJournal.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfSize_CreditorJournal.FlatAppearance.BorderSize = 2;
			this.btnConfSize_CreditorJournal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_CreditorJournal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_CreditorJournal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfSize_CreditorJournal.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfSize_CreditorJournal.ForeColor = System.Drawing.Color.White;
			this.btnConfSize_CreditorJournal.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_CreditorJournal.Image")));
			this.btnConfSize_CreditorJournal.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfSize_CreditorJournal.Location = new System.Drawing.Point(580, 313);
			this.btnConfSize_CreditorJournal.Name = "btnConfSize_CreditorJournal";
			this.btnConfSize_CreditorJournal.Size = new System.Drawing.Size(151, 45);
			this.btnConfSize_CreditorJournal.TabIndex = 32;
			this.btnConfSize_CreditorJournal.Text = "A4";
			this.btnConfSize_CreditorJournal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfSize_CreditorJournal.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfSize_CreditorJournal.UseVisualStyleBackColor = false;
			this.btnConfSize_CreditorJournal.Click += new System.EventHandler(this.BtnSlipSize_Click);
			// 
			// label93
			// 
			this.label93.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label93.AutoSize = true;
			this.label93.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label93.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label93.Location = new System.Drawing.Point(3, 325);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(56, 20);
			this.label93.TabIndex = 82;
			this.label93.Text = "Journal";
			// 
			// txtConfCopies_CreditorJournal
			// 
			this.txtConfCopies_CreditorJournal.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtConfCopies_CreditorJournal.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCopies_CreditorJournal.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCopies_CreditorJournal.Location = new System.Drawing.Point(160, 321);
			this.txtConfCopies_CreditorJournal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.txtConfCopies_CreditorJournal.Name = "txtConfCopies_CreditorJournal";
			this.txtConfCopies_CreditorJournal.Size = new System.Drawing.Size(45, 27);
			this.txtConfCopies_CreditorJournal.TabIndex = 30;
			this.txtConfCopies_CreditorJournal.Text = "1";
			this.txtConfCopies_CreditorJournal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtConfCopies_CreditorJournal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
			this.txtConfCopies_CreditorJournal.Leave += new System.EventHandler(this.TxtCopies_Leave);
			// 
			// btnConfAfterTransDo_Payment
			// 
			this.btnConfAfterTransDo_Payment.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfAfterTransDo_Payment.AutoSize = true;
			this.btnConfAfterTransDo_Payment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfAfterTransDo_Payment.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfAfterTransDo_Payment.FlatAppearance.BorderSize = 2;
			this.btnConfAfterTransDo_Payment.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_Payment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_Payment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfAfterTransDo_Payment.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfAfterTransDo_Payment.ForeColor = System.Drawing.Color.White;
			this.btnConfAfterTransDo_Payment.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_Payment.Image")));
			this.btnConfAfterTransDo_Payment.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfAfterTransDo_Payment.Location = new System.Drawing.Point(737, 262);
			this.btnConfAfterTransDo_Payment.Name = "btnConfAfterTransDo_Payment";
			this.btnConfAfterTransDo_Payment.Size = new System.Drawing.Size(154, 45);
			this.btnConfAfterTransDo_Payment.TabIndex = 28;
			this.btnConfAfterTransDo_Payment.Tag = "creditor_payment";
			this.btnConfAfterTransDo_Payment.Text = "Click for options";
			this.btnConfAfterTransDo_Payment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfAfterTransDo_Payment.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfAfterTransDo_Payment.UseVisualStyleBackColor = false;
			this.btnConfAfterTransDo_Payment.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
			// 
			// btnConfAfterTransDo_DebitNote
			// 
			this.btnConfAfterTransDo_DebitNote.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfAfterTransDo_DebitNote.AutoSize = true;
			this.btnConfAfterTransDo_DebitNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfAfterTransDo_DebitNote.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfAfterTransDo_DebitNote.FlatAppearance.BorderSize = 2;
			this.btnConfAfterTransDo_DebitNote.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_DebitNote.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_DebitNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfAfterTransDo_DebitNote.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfAfterTransDo_DebitNote.ForeColor = System.Drawing.Color.White;
			this.btnConfAfterTransDo_DebitNote.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_DebitNote.Image")));
			this.btnConfAfterTransDo_DebitNote.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfAfterTransDo_DebitNote.Location = new System.Drawing.Point(737, 211);
			this.btnConfAfterTransDo_DebitNote.Name = "btnConfAfterTransDo_DebitNote";
			this.btnConfAfterTransDo_DebitNote.Size = new System.Drawing.Size(154, 45);
			this.btnConfAfterTransDo_DebitNote.TabIndex = 23;
			this.btnConfAfterTransDo_DebitNote.Tag = "debit_note";
			this.btnConfAfterTransDo_DebitNote.Text = "Click for options";
			this.btnConfAfterTransDo_DebitNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfAfterTransDo_DebitNote.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfAfterTransDo_DebitNote.UseVisualStyleBackColor = false;
			this.btnConfAfterTransDo_DebitNote.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
			// 
			// btnConfAfterTransDo_CreditorJournal
			// 
			this.btnConfAfterTransDo_CreditorJournal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfAfterTransDo_CreditorJournal.AutoSize = true;
			this.btnConfAfterTransDo_CreditorJournal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfAfterTransDo_CreditorJournal.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfAfterTransDo_CreditorJournal.FlatAppearance.BorderSize = 2;
			this.btnConfAfterTransDo_CreditorJournal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_CreditorJournal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_CreditorJournal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfAfterTransDo_CreditorJournal.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfAfterTransDo_CreditorJournal.ForeColor = System.Drawing.Color.White;
			this.btnConfAfterTransDo_CreditorJournal.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_CreditorJournal.Image")));
			this.btnConfAfterTransDo_CreditorJournal.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfAfterTransDo_CreditorJournal.Location = new System.Drawing.Point(737, 313);
			this.btnConfAfterTransDo_CreditorJournal.Name = "btnConfAfterTransDo_CreditorJournal";
			this.btnConfAfterTransDo_CreditorJournal.Size = new System.Drawing.Size(154, 45);
			this.btnConfAfterTransDo_CreditorJournal.TabIndex = 33;
			this.btnConfAfterTransDo_CreditorJournal.Tag = "creditor_journal";
			this.btnConfAfterTransDo_CreditorJournal.Text = "Click for options";
			this.btnConfAfterTransDo_CreditorJournal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfAfterTransDo_CreditorJournal.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfAfterTransDo_CreditorJournal.UseVisualStyleBackColor = false;
			this.btnConfAfterTransDo_CreditorJournal.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
			// 
			// btnConfAfterTransDo_AccPurchase
			// 
			this.btnConfAfterTransDo_AccPurchase.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfAfterTransDo_AccPurchase.AutoSize = true;
			this.btnConfAfterTransDo_AccPurchase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfAfterTransDo_AccPurchase.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfAfterTransDo_AccPurchase.FlatAppearance.BorderSize = 2;
			this.btnConfAfterTransDo_AccPurchase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_AccPurchase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_AccPurchase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfAfterTransDo_AccPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfAfterTransDo_AccPurchase.ForeColor = System.Drawing.Color.White;
			this.btnConfAfterTransDo_AccPurchase.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_AccPurchase.Image")));
			this.btnConfAfterTransDo_AccPurchase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfAfterTransDo_AccPurchase.Location = new System.Drawing.Point(737, 160);
			this.btnConfAfterTransDo_AccPurchase.Name = "btnConfAfterTransDo_AccPurchase";
			this.btnConfAfterTransDo_AccPurchase.Size = new System.Drawing.Size(154, 45);
			this.btnConfAfterTransDo_AccPurchase.TabIndex = 18;
			this.btnConfAfterTransDo_AccPurchase.Tag = "credit_purchase";
			this.btnConfAfterTransDo_AccPurchase.Text = "Click for options";
			this.btnConfAfterTransDo_AccPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfAfterTransDo_AccPurchase.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfAfterTransDo_AccPurchase.UseVisualStyleBackColor = false;
			this.btnConfAfterTransDo_AccPurchase.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
			// 
			// label94
			// 
			this.label94.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label94.AutoSize = true;
			this.label94.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label94.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label94.Location = new System.Drawing.Point(3, 396);
			this.label94.Name = "label94";
			this.label94.Size = new System.Drawing.Size(109, 20);
			this.label94.TabIndex = 99;
			this.label94.Text = "Purchase Order";
			// 
			// txtConfCopies_PurchaseOrder
			// 
			this.txtConfCopies_PurchaseOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtConfCopies_PurchaseOrder.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCopies_PurchaseOrder.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCopies_PurchaseOrder.Location = new System.Drawing.Point(160, 392);
			this.txtConfCopies_PurchaseOrder.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.txtConfCopies_PurchaseOrder.Name = "txtConfCopies_PurchaseOrder";
			this.txtConfCopies_PurchaseOrder.Size = new System.Drawing.Size(45, 27);
			this.txtConfCopies_PurchaseOrder.TabIndex = 35;
			this.txtConfCopies_PurchaseOrder.Text = "1";
			this.txtConfCopies_PurchaseOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtConfCopies_PurchaseOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCopies_KeyPress);
			this.txtConfCopies_PurchaseOrder.Leave += new System.EventHandler(this.TxtCopies_Leave);
			// 
			// btnConfPrintTo_PurchaseOrder
			// 
			this.btnConfPrintTo_PurchaseOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfPrintTo_PurchaseOrder.AutoSize = true;
			this.btnConfPrintTo_PurchaseOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfPrintTo_PurchaseOrder.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfPrintTo_PurchaseOrder.FlatAppearance.BorderSize = 2;
			this.btnConfPrintTo_PurchaseOrder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_PurchaseOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfPrintTo_PurchaseOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfPrintTo_PurchaseOrder.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfPrintTo_PurchaseOrder.ForeColor = System.Drawing.Color.White;
			this.btnConfPrintTo_PurchaseOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPrintTo_PurchaseOrder.Image")));
			this.btnConfPrintTo_PurchaseOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfPrintTo_PurchaseOrder.Location = new System.Drawing.Point(223, 384);
			this.btnConfPrintTo_PurchaseOrder.Name = "btnConfPrintTo_PurchaseOrder";
			this.btnConfPrintTo_PurchaseOrder.Size = new System.Drawing.Size(351, 45);
			this.btnConfPrintTo_PurchaseOrder.TabIndex = 36;
			this.btnConfPrintTo_PurchaseOrder.Text = "Use Default Printer";
			this.btnConfPrintTo_PurchaseOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfPrintTo_PurchaseOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfPrintTo_PurchaseOrder.UseVisualStyleBackColor = false;
			this.btnConfPrintTo_PurchaseOrder.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
			// 
			// btnConfSize_PurchaseOrder
			// 
			this.btnConfSize_PurchaseOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfSize_PurchaseOrder.AutoSize = true;
			this.btnConfSize_PurchaseOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfSize_PurchaseOrder.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfSize_PurchaseOrder.FlatAppearance.BorderSize = 2;
			this.btnConfSize_PurchaseOrder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_PurchaseOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_PurchaseOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfSize_PurchaseOrder.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfSize_PurchaseOrder.ForeColor = System.Drawing.Color.White;
			this.btnConfSize_PurchaseOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_PurchaseOrder.Image")));
			this.btnConfSize_PurchaseOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfSize_PurchaseOrder.Location = new System.Drawing.Point(580, 384);
			this.btnConfSize_PurchaseOrder.Name = "btnConfSize_PurchaseOrder";
			this.btnConfSize_PurchaseOrder.Size = new System.Drawing.Size(151, 45);
			this.btnConfSize_PurchaseOrder.TabIndex = 37;
			this.btnConfSize_PurchaseOrder.Text = "A4";
			this.btnConfSize_PurchaseOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfSize_PurchaseOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfSize_PurchaseOrder.UseVisualStyleBackColor = false;
			this.btnConfSize_PurchaseOrder.Click += new System.EventHandler(this.BtnSlipSize_Click);
			// 
			// btnConfAfterTransDo_PurchaseOrder
			// 
			this.btnConfAfterTransDo_PurchaseOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnConfAfterTransDo_PurchaseOrder.AutoSize = true;
			this.btnConfAfterTransDo_PurchaseOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfAfterTransDo_PurchaseOrder.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfAfterTransDo_PurchaseOrder.FlatAppearance.BorderSize = 2;
			this.btnConfAfterTransDo_PurchaseOrder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_PurchaseOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_PurchaseOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfAfterTransDo_PurchaseOrder.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfAfterTransDo_PurchaseOrder.ForeColor = System.Drawing.Color.White;
			this.btnConfAfterTransDo_PurchaseOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_PurchaseOrder.Image")));
			this.btnConfAfterTransDo_PurchaseOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfAfterTransDo_PurchaseOrder.Location = new System.Drawing.Point(737, 384);
			this.btnConfAfterTransDo_PurchaseOrder.Name = "btnConfAfterTransDo_PurchaseOrder";
			this.btnConfAfterTransDo_PurchaseOrder.Size = new System.Drawing.Size(154, 45);
			this.btnConfAfterTransDo_PurchaseOrder.TabIndex = 38;
			this.btnConfAfterTransDo_PurchaseOrder.Tag = "purchase_order";
			this.btnConfAfterTransDo_PurchaseOrder.Text = "Click for options";
			this.btnConfAfterTransDo_PurchaseOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfAfterTransDo_PurchaseOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfAfterTransDo_PurchaseOrder.UseVisualStyleBackColor = false;
			this.btnConfAfterTransDo_PurchaseOrder.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel8.AutoSize = true;
			this.tableLayoutPanel8.ColumnCount = 2;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel8.Controls.Add(this.label35, 0, 2);
			this.tableLayoutPanel8.Controls.Add(this.label45, 0, 2);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomLabel6_Purchases, 0, 8);
			this.tableLayoutPanel8.Controls.Add(this.label60, 0, 0);
			this.tableLayoutPanel8.Controls.Add(this.label76, 0, 1);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomLabel1_Purchases, 0, 3);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomLabel2_Purchases, 0, 4);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomLabel3_Purchases, 0, 5);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomLabel4_Purchases, 0, 6);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomLabel5_Purchases, 0, 7);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomValue4_Purchases, 0, 6);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomValue1_Purchases, 1, 3);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomValue2_Purchases, 1, 4);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomValue3_Purchases, 1, 5);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomValue5_Purchases, 1, 7);
			this.tableLayoutPanel8.Controls.Add(this.txtConfCustomValue6_Purchases, 1, 8);
			this.tableLayoutPanel8.Location = new System.Drawing.Point(53, 708);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 9;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel8.Size = new System.Drawing.Size(894, 786);
			this.tableLayoutPanel8.TabIndex = 64;
			// 
			// label35
			// 
			this.label35.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label35.ForeColor = System.Drawing.Color.Gainsboro;
			this.label35.Location = new System.Drawing.Point(3, 120);
			this.label35.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(49, 20);
			this.label35.TabIndex = 84;
			this.label35.Text = _Name;
			// 
			// label45
			// 
			this.label45.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label45.AutoSize = true;
			this.label45.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label45.ForeColor = System.Drawing.Color.Gainsboro;
			this.label45.Location = new System.Drawing.Point(209, 120);
			this.label45.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(98, 20);
			this.label45.TabIndex = 83;
			this.label45.Text = "Default Value";
			// 
			// txtConfCustomLabel6_Purchases
			// 
			this.txtConfCustomLabel6_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomLabel6_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomLabel6_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomLabel6_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomLabel6_Purchases.Location = new System.Drawing.Point(3, 683);
			this.txtConfCustomLabel6_Purchases.Name = "txtConfCustomLabel6_Purchases";
			this.txtConfCustomLabel6_Purchases.Size = new System.Drawing.Size(200, 27);
			this.txtConfCustomLabel6_Purchases.TabIndex = 77;
			// 
			// label60
			// 
			this.label60.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label60.AutoSize = true;
			this.tableLayoutPanel8.SetColumnSpan(this.label60, 2);
			this.label60.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label60.Location = new System.Drawing.Point(3, 0);
			this.label60.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(201, 30);
			this.label60.TabIndex = 76;
			this.label60.Text = "Custom field names";
			// 
			// label76
			// 
			this.label76.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.label76.AutoSize = true;
			this.tableLayoutPanel8.SetColumnSpan(this.label76, 2);
			this.label76.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label76.ForeColor = System.Drawing.Color.Silver;
			this.label76.Location = new System.Drawing.Point(3, 35);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(888, 75);
			this.label76.TabIndex = 43;
			this.label76.Text = resources.GetString("label76.Text");
			// 
			// txtConfCustomLabel1_Purchases
			// 
			this.txtConfCustomLabel1_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomLabel1_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomLabel1_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomLabel1_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomLabel1_Purchases.Location = new System.Drawing.Point(3, 153);
			this.txtConfCustomLabel1_Purchases.Name = "txtConfCustomLabel1_Purchases";
			this.txtConfCustomLabel1_Purchases.Size = new System.Drawing.Size(200, 27);
			this.txtConfCustomLabel1_Purchases.TabIndex = 3;
			// 
			// txtConfCustomLabel2_Purchases
			// 
			this.txtConfCustomLabel2_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomLabel2_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomLabel2_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomLabel2_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomLabel2_Purchases.Location = new System.Drawing.Point(3, 259);
			this.txtConfCustomLabel2_Purchases.Name = "txtConfCustomLabel2_Purchases";
			this.txtConfCustomLabel2_Purchases.Size = new System.Drawing.Size(200, 27);
			this.txtConfCustomLabel2_Purchases.TabIndex = 4;
			// 
			// txtConfCustomLabel3_Purchases
			// 
			this.txtConfCustomLabel3_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomLabel3_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomLabel3_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomLabel3_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomLabel3_Purchases.Location = new System.Drawing.Point(3, 365);
			this.txtConfCustomLabel3_Purchases.Name = "txtConfCustomLabel3_Purchases";
			this.txtConfCustomLabel3_Purchases.Size = new System.Drawing.Size(200, 27);
			this.txtConfCustomLabel3_Purchases.TabIndex = 5;
			// 
			// txtConfCustomLabel4_Purchases
			// 
			this.txtConfCustomLabel4_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomLabel4_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomLabel4_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomLabel4_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomLabel4_Purchases.Location = new System.Drawing.Point(3, 471);
			this.txtConfCustomLabel4_Purchases.Name = "txtConfCustomLabel4_Purchases";
			this.txtConfCustomLabel4_Purchases.Size = new System.Drawing.Size(200, 27);
			this.txtConfCustomLabel4_Purchases.TabIndex = 6;
			// 
			// txtConfCustomLabel5_Purchases
			// 
			this.txtConfCustomLabel5_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomLabel5_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomLabel5_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomLabel5_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomLabel5_Purchases.Location = new System.Drawing.Point(3, 577);
			this.txtConfCustomLabel5_Purchases.Name = "txtConfCustomLabel5_Purchases";
			this.txtConfCustomLabel5_Purchases.Size = new System.Drawing.Size(200, 27);
			this.txtConfCustomLabel5_Purchases.TabIndex = 7;
			// 
			// txtConfCustomValue4_Purchases
			// 
			this.txtConfCustomValue4_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomValue4_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomValue4_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomValue4_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomValue4_Purchases.Location = new System.Drawing.Point(209, 471);
			this.txtConfCustomValue4_Purchases.Multiline = true;
			this.txtConfCustomValue4_Purchases.Name = "txtConfCustomValue4_Purchases";
			this.txtConfCustomValue4_Purchases.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtConfCustomValue4_Purchases.Size = new System.Drawing.Size(300, 100);
			this.txtConfCustomValue4_Purchases.TabIndex = 8;
			// 
			// txtConfCustomValue1_Purchases
			// 
			this.txtConfCustomValue1_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomValue1_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomValue1_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomValue1_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomValue1_Purchases.Location = new System.Drawing.Point(209, 153);
			this.txtConfCustomValue1_Purchases.Multiline = true;
			this.txtConfCustomValue1_Purchases.Name = "txtConfCustomValue1_Purchases";
			this.txtConfCustomValue1_Purchases.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtConfCustomValue1_Purchases.Size = new System.Drawing.Size(300, 100);
			this.txtConfCustomValue1_Purchases.TabIndex = 80;
			// 
			// txtConfCustomValue2_Purchases
			// 
			this.txtConfCustomValue2_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomValue2_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomValue2_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomValue2_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomValue2_Purchases.Location = new System.Drawing.Point(209, 259);
			this.txtConfCustomValue2_Purchases.Multiline = true;
			this.txtConfCustomValue2_Purchases.Name = "txtConfCustomValue2_Purchases";
			this.txtConfCustomValue2_Purchases.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtConfCustomValue2_Purchases.Size = new System.Drawing.Size(300, 100);
			this.txtConfCustomValue2_Purchases.TabIndex = 81;
			// 
			// txtConfCustomValue3_Purchases
			// 
			this.txtConfCustomValue3_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomValue3_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomValue3_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomValue3_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomValue3_Purchases.Location = new System.Drawing.Point(209, 365);
			this.txtConfCustomValue3_Purchases.Multiline = true;
			this.txtConfCustomValue3_Purchases.Name = "txtConfCustomValue3_Purchases";
			this.txtConfCustomValue3_Purchases.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtConfCustomValue3_Purchases.Size = new System.Drawing.Size(300, 100);
			this.txtConfCustomValue3_Purchases.TabIndex = 79;
			// 
			// txtConfCustomValue5_Purchases
			// 
			this.txtConfCustomValue5_Purchases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtConfCustomValue5_Purchases.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomValue5_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomValue5_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomValue5_Purchases.Location = new System.Drawing.Point(209, 577);
			this.txtConfCustomValue5_Purchases.Multiline = true;
		}
    }
}
