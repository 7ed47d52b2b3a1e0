using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Navigator
{
	#region Code voor "MainForm"
    public partial class MainForm : Form
    {
		/// <summary>
		/// Buttons sharing one Click handler carry distinct Tags, such as custom1 to custom3.
		/// </summary>
		private void InitializeComponentPart8()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.txtConfCustomValue4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomValue4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomValue4.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomValue4.Location = new System.Drawing.Point(209, 471);
			this.txtConfCustomValue4.Multiline = true;
			this.txtConfCustomValue4.Name = "txtConfCustomValue4";
			this.txtConfCustomValue4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtConfCustomValue4.Size = new System.Drawing.Size(300, 100);
			this.txtConfCustomValue4.TabIndex = 8;
			// 
			// txtConfCustomLabel4
			// 
			this.txtConfCustomLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.txtConfCustomLabel4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConfCustomLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfCustomLabel4.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtConfCustomLabel4.Location = new System.Drawing.Point(3, 471);
			this.txtConfCustomLabel4.Name = "txtConfCustomLabel4";
			this.txtConfCustomLabel4.Size = new System.Drawing.Size(200, 27);
			this.txtConfCustomLabel4.TabIndex = 6;
			// 
			// BtnCustom1Required
			// 
			this.BtnCustom1Required.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.BtnCustom1Required.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.BtnCustom1Required.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.BtnCustom1Required.FlatAppearance.BorderSize = 2;
			this.BtnCustom1Required.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.BtnCustom1Required.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.BtnCustom1Required.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnCustom1Required.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.BtnCustom1Required.ForeColor = System.Drawing.Color.White;
			this.BtnCustom1Required.Image = ((System.Drawing.Image)(resources.GetObject("BtnCustom1Required.Image")));
			this.BtnCustom1Required.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtnCustom1Required.Location = new System.Drawing.Point(515, 180);
			this.BtnCustom1Required.Name = "BtnCustom1Required";
			this.BtnCustom1Required.Size = new System.Drawing.Size(285, 45);
			this.BtnCustom1Required.TabIndex = 126;
			this.BtnCustom1Required.Tag = "custom1";
			this.BtnCustom1Required.Text = "Click for options";
			this.BtnCustom1Required.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtnCustom1Required.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.BtnCustom1Required.UseVisualStyleBackColor = false;
			this.BtnCustom1Required.Click += new System.EventHandler(this.BtnCustomRequired_Click);
			// 
			// BtnCustom2Required
			// 
			this.BtnCustom2Required.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.BtnCustom2Required.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.BtnCustom2Required.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.BtnCustom2Required.FlatAppearance.BorderSize = 2;
			this.BtnCustom2Required.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.BtnCustom2Required.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.BtnCustom2Required.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnCustom2Required.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.BtnCustom2Required.ForeColor = System.Drawing.Color.White;
			this.BtnCustom2Required.Image = ((System.Drawing.Image)(resources.GetObject("BtnCustom2Required.Image")));
			this.BtnCustom2Required.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtnCustom2Required.Location = new System.Drawing.Point(515, 286);
			this.BtnCustom2Required.Name = "BtnCustom2Required";
			this.BtnCustom2Required.Size = new System.Drawing.Size(285, 45);
			this.BtnCustom2Required.TabIndex = 127;
			this.BtnCustom2Required.Tag = "custom2";
			this.BtnCustom2Required.Text = "Click for options";
			this.BtnCustom2Required.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtnCustom2Required.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.BtnCustom2Required.UseVisualStyleBackColor = false;
			this.BtnCustom2Required.Click += new System.EventHandler(this.BtnCustomRequired_Click);
			// 
			// BtnCustom3Required
			// 
			this.BtnCustom3Required.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.BtnCustom3Required.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.BtnCustom3Required.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.BtnCustom3Required.FlatAppearance.BorderSize = 2;
			this.BtnCustom3Required.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.BtnCustom3Required.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.BtnCustom3Required.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnCustom3Required.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.BtnCustom3Required.ForeColor = System.Drawing.Color.White;
			this.BtnCustom3Required.Image = ((System.Drawing.Image)(resources.GetObject("BtnCustom3Required.Image")));
			this.BtnCustom3Required.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtnCustom3Required.Location = new System.Drawing.Point(515, 392);
			this.BtnCustom3Required.Name = "BtnCustom3Required";
			this.BtnCustom3Required.Size = new System.Drawing.Size(285, 45);
			this.BtnCustom3Required.TabIndex = 128;
			this.BtnCustom3Required.Tag = "custom3";
			this.BtnCustom3Required.Text = "Click for options";
			this.BtnCustom3Required.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtnCustom3Required.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.BtnCustom3Required.UseVisualStyleBackColor = false;
			this.BtnCustom3Required.Click += new System.EventHandler(this.BtnCustomRequired_Click);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.label32, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.label49, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.txtQuotationDefaultName, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.txtProformaDefaultName, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.label51, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.label53, 0, 3);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(53, 3593);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 4;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(894, 119);
			this.tableLayoutPanel3.TabIndex = 60;
			// 
			// label32
			// 
			this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label32.AutoSize = true;
			this.tableLayoutPanel3.SetColumnSpan(this.label32, 2);
			this.label32.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label32.ForeColor = System.Drawing.Color.Silver;
			this.label32.Location = new System.Drawing.Point(3, 35);
			this.label32.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(888, 15);
			this.label32.TabIndex = 76;
			this.label32.Text = "For example: If you prefer the word Estimate instead of Quotation.";
			// 
			// label49
			// 
			this.label49.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label49.AutoSize = true;
			this.tableLayoutPanel3.SetColumnSpan(this.label49, 2);
			this.label49.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label49.Location = new System.Drawing.Point(3, 0);
			this.label49.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(245, 30);
			this.label49.TabIndex = 80;
			this.label49.Text = "Override module Names";
			// 
			// txtQuotationDefaultName
			// 
			this.txtQuotationDefaultName.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtQuotationDefaultName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtQuotationDefaultName.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtQuotationDefaultName.ForeColor = System.Drawing.Color.Black;
			this.txtQuotationDefaultName.Location = new System.Drawing.Point(144, 56);
			this.txtQuotationDefaultName.Name = "txtQuotationDefaultName";
			this.txtQuotationDefaultName.Size = new System.Drawing.Size(244, 27);
			this.txtQuotationDefaultName.TabIndex = 79;
			this.txtQuotationDefaultName.Text = "Quotation";
			// 
			// txtProformaDefaultName
			// 
			this.txtProformaDefaultName.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtProformaDefaultName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProformaDefaultName.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtProformaDefaultName.ForeColor = System.Drawing.Color.Black;
			this.txtProformaDefaultName.Location = new System.Drawing.Point(144, 89);
			this.txtProformaDefaultName.Name = "txtProformaDefaultName";
			this.txtProformaDefaultName.Size = new System.Drawing.Size(244, 27);
			this.txtProformaDefaultName.TabIndex = 81;
			this.txtProformaDefaultName.Text = @customRequiredForProformaInvoice;
			// 
			// label51
			// 
			this.label51.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label51.AutoSize = true;
			this.label51.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label51.ForeColor = System.Drawing.Color.Gainsboro;
			this.label51.Location = new System.Drawing.Point(3, 59);
			this.label51.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(82, 20);
			this.label51.TabIndex = 82;
			this.label51.Text = "Quotations";
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label53.ForeColor = System.Drawing.Color.Gainsboro;
			this.label53.Location = new System.Drawing.Point(3, 86);
			this.label53.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(128, 20);
			this.label53.TabIndex = 83;
			this.label53.Text = "Proforma Invoices";
			// 
			// label156
			// 
			this.label156.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label156.AutoSize = true;
			this.label156.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label156.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label156.Location = new System.Drawing.Point(53, 4636);
			this.label156.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label156.Name = "label156";
			this.label156.Size = new System.Drawing.Size(210, 30);
			this.label156.TabIndex = 123;
			this.label156.Text = "Sales Screen Options";
			// 
			// ChkShowTransactionDetailsFirstOnOK
			// 
			this.ChkShowTransactionDetailsFirstOnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ChkShowTransactionDetailsFirstOnOK.Appearance = System.Windows.Forms.Appearance.Button;
			this.ChkShowTransactionDetailsFirstOnOK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.ChkShowTransactionDetailsFirstOnOK.FlatAppearance.BorderSize = 2;
			this.ChkShowTransactionDetailsFirstOnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ChkShowTransactionDetailsFirstOnOK.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.ChkShowTransactionDetailsFirstOnOK.ForeColor = System.Drawing.Color.White;
			this.ChkShowTransactionDetailsFirstOnOK.Location = new System.Drawing.Point(53, 4737);
			this.ChkShowTransactionDetailsFirstOnOK.Name = "ChkShowTransactionDetailsFirstOnOK";
			this.ChkShowTransactionDetailsFirstOnOK.Size = new System.Drawing.Size(285, 45);
			this.ChkShowTransactionDetailsFirstOnOK.TabIndex = 124;
			this.ChkShowTransactionDetailsFirstOnOK.Text = "Show Details screen first on OK";
			this.ChkShowTransactionDetailsFirstOnOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ChkShowTransactionDetailsFirstOnOK.UseVisualStyleBackColor = true;
			// 
			// label163
			// 
			this.label163.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label163.AutoSize = true;
			this.label163.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label163.ForeColor = System.Drawing.Color.Silver;
			this.label163.Location = new System.Drawing.Point(53, 4671);
			this.label163.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.label163.Name = "label163";
			this.label163.Size = new System.Drawing.Size(894, 60);
			this.label163.TabIndex = 125;
			this.label163.Text = resources.GetString("label163.Text");
			// 
			// label168
			// 
			this.label168.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label168.AutoSize = true;
			this.label168.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label168.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label168.Location = new System.Drawing.Point(53, 4805);
			this.label168.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label168.Name = "label168";
			this.label168.Size = new System.Drawing.Size(157, 30);
			this.label168.TabIndex = 129;
			this.label168.Text = "Export Options";
			// 
			// label167
			// 
			this.label167.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label167.AutoSize = true;
			this.label167.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label167.ForeColor = System.Drawing.Color.Silver;
			this.label167.Location = new System.Drawing.Point(53, 4840);
			this.label167.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.label167.Name = "label167";
			this.label167.Size = new System.Drawing.Size(894, 15);
			this.label167.TabIndex = 128;
			this.label167.Text = "Check this option if you want to limit how transactions can be exported to.";
			// 
			// ChkExportQuoteToSalesOrderOnly
			// 
			this.ChkExportQuoteToSalesOrderOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ChkExportQuoteToSalesOrderOnly.Appearance = System.Windows.Forms.Appearance.Button;
			this.ChkExportQuoteToSalesOrderOnly.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.ChkExportQuoteToSalesOrderOnly.FlatAppearance.BorderSize = 2;
			this.ChkExportQuoteToSalesOrderOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ChkExportQuoteToSalesOrderOnly.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.ChkExportQuoteToSalesOrderOnly.ForeColor = System.Drawing.Color.White;
			this.ChkExportQuoteToSalesOrderOnly.Location = new System.Drawing.Point(53, 4861);
			this.ChkExportQuoteToSalesOrderOnly.Name = "ChkExportQuoteToSalesOrderOnly";
			this.ChkExportQuoteToSalesOrderOnly.Size = new System.Drawing.Size(411, 45);
			this.ChkExportQuoteToSalesOrderOnly.TabIndex = 127;
			this.ChkExportQuoteToSalesOrderOnly.Text = "Export Quote to Sales Order or Proforma Only";
			this.ChkExportQuoteToSalesOrderOnly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ChkExportQuoteToSalesOrderOnly.UseVisualStyleBackColor = true;
			// 
			// ChkExportSalesOrderToInvoiceOnly
			// 
			this.ChkExportSalesOrderToInvoiceOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ChkExportSalesOrderToInvoiceOnly.Appearance = System.Windows.Forms.Appearance.Button;
			this.ChkExportSalesOrderToInvoiceOnly.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.ChkExportSalesOrderToInvoiceOnly.FlatAppearance.BorderSize = 2;
			this.ChkExportSalesOrderToInvoiceOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ChkExportSalesOrderToInvoiceOnly.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.ChkExportSalesOrderToInvoiceOnly.ForeColor = System.Drawing.Color.White;
			this.ChkExportSalesOrderToInvoiceOnly.Location = new System.Drawing.Point(53, 4912);
			this.ChkExportSalesOrderToInvoiceOnly.Name = "ChkExportSalesOrderToInvoiceOnly";
			this.ChkExportSalesOrderToInvoiceOnly.Size = new System.Drawing.Size(411, 45);
			this.ChkExportSalesOrderToInvoiceOnly.TabIndex = 126;
			this.ChkExportSalesOrderToInvoiceOnly.Text = "Export Sales Order to Invoice Only";
			this.ChkExportSalesOrderToInvoiceOnly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ChkExportSalesOrderToInvoiceOnly.UseVisualStyleBackColor = true;
			// 
			// pConfPurchasesOptions
			// 
			this.pConfPurchasesOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.pConfPurchasesOptions.Controls.Add(this.tlpConfPurchasesOptions);
			this.pConfPurchasesOptions.Location = new System.Drawing.Point(4, 5);
			this.pConfPurchasesOptions.Name = "pConfPurchasesOptions";
			this.pConfPurchasesOptions.Size = new System.Drawing.Size(1028, 613);
			this.pConfPurchasesOptions.TabIndex = 26;
			this.pConfPurchasesOptions.Text = "ConfPurchasesOptions";
			// 
			// tlpConfPurchasesOptions
			// 
			this.tlpConfPurchasesOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpConfPurchasesOptions.AutoScroll = true;
			this.tlpConfPurchasesOptions.ColumnCount = 3;
			this.tlpConfPurchasesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.tlpConfPurchasesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
			this.tlpConfPurchasesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.tlpConfPurchasesOptions.Controls.Add(this.chkUseFirstAltCode, 1, 27);
			this.tlpConfPurchasesOptions.Controls.Add(this.chkProcessLinkedItems, 1, 25);
			this.tlpConfPurchasesOptions.Controls.Add(this.label147, 1, 24);
			this.tlpConfPurchasesOptions.Controls.Add(this.chkShowPurchasesSidePanelAltItems, 1, 19);
			this.tlpConfPurchasesOptions.Controls.Add(this.label146, 1, 22);
			this.tlpConfPurchasesOptions.Controls.Add(this.chkUpdateSellingPriceAfterPurchase, 1, 23);
			this.tlpConfPurchasesOptions.Controls.Add(this.chkShowPurchasesSidePanelItemDetails, 1, 18);
			this.tlpConfPurchasesOptions.Controls.Add(this.chkShowPurchasesSidePanelNote, 1, 17);
			this.tlpConfPurchasesOptions.Controls.Add(this.chkShowDiscountOnPurchaseDocument, 1, 12);
			this.tlpConfPurchasesOptions.Controls.Add(this.label142, 1, 21);
			this.tlpConfPurchasesOptions.Controls.Add(this.chkShowPurchasesSidePanelPicture, 1, 16);
			this.tlpConfPurchasesOptions.Controls.Add(this.btnConfAfterAddingNewItemToGridDo_Purchases, 1, 4);
			this.tlpConfPurchasesOptions.Controls.Add(this.chkAllowPurchaseDiscount, 1, 11);
			this.tlpConfPurchasesOptions.Controls.Add(this.label79, 1, 3);
			this.tlpConfPurchasesOptions.Controls.Add(this.label99, 1, 15);
			this.tlpConfPurchasesOptions.Controls.Add(this.label97, 1, 14);
			this.tlpConfPurchasesOptions.Controls.Add(this.label122, 1, 10);
			this.tlpConfPurchasesOptions.Controls.Add(this.btnConfPurchase_DefaultTrans, 1, 1);
			this.tlpConfPurchasesOptions.Controls.Add(this.label65, 1, 0);
			this.tlpConfPurchasesOptions.Controls.Add(this.tlpSlipSettingsPurchases, 1, 6);
			this.tlpConfPurchasesOptions.Controls.Add(this.tableLayoutPanel8, 1, 8);
			this.tlpConfPurchasesOptions.Controls.Add(this.label102, 1, 26);
			this.tlpConfPurchasesOptions.Location = new System.Drawing.Point(7, 0);
			this.tlpConfPurchasesOptions.Name = "tlpConfPurchasesOptions";
			this.tlpConfPurchasesOptions.RowCount = 29;
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 84F));
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
			this.tlpConfPurchasesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tlpConfPurchasesOptions.Size = new System.Drawing.Size(1000, 550);
			this.tlpConfPurchasesOptions.TabIndex = 46;
			// 
			// chkUseFirstAltCode
			// 
			this.chkUseFirstAltCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkUseFirstAltCode.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkUseFirstAltCode.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.chkUseFirstAltCode.FlatAppearance.BorderSize = 2;
			this.chkUseFirstAltCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkUseFirstAltCode.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.chkUseFirstAltCode.ForeColor = System.Drawing.Color.White;
			this.chkUseFirstAltCode.Location = new System.Drawing.Point(53, 2364);
			this.chkUseFirstAltCode.Name = "chkUseFirstAltCode";
			this.chkUseFirstAltCode.Size = new System.Drawing.Size(285, 45);
			this.chkUseFirstAltCode.TabIndex = 124;
			this.chkUseFirstAltCode.Text = "Use Alternative Codes";
			this.chkUseFirstAltCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkUseFirstAltCode.UseVisualStyleBackColor = true;
			// 
			// chkProcessLinkedItems
			// 
			this.chkProcessLinkedItems.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkProcessLinkedItems.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkProcessLinkedItems.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.chkProcessLinkedItems.FlatAppearance.BorderSize = 2;
			this.chkProcessLinkedItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProcessLinkedItems.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.chkProcessLinkedItems.ForeColor = System.Drawing.Color.White;
			this.chkProcessLinkedItems.Location = new System.Drawing.Point(53, 2226);
			this.chkProcessLinkedItems.Name = "chkProcessLinkedItems";
			this.chkProcessLinkedItems.Size = new System.Drawing.Size(285, 45);
			this.chkProcessLinkedItems.TabIndex = 120;
			this.chkProcessLinkedItems.Text = "Process Linked Items";
			this.chkProcessLinkedItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkProcessLinkedItems.UseVisualStyleBackColor = true;
			// 
			// label147
			// 
			this.label147.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label147.AutoSize = true;
			this.label147.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label147.ForeColor = System.Drawing.Color.Silver;
			this.label147.Location = new System.Drawing.Point(53, 2160);
			this.label147.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.label147.Name = "label147";
			this.label147.Size = new System.Drawing.Size(894, 60);
			this.label147.TabIndex = 122;
			this.label147.Text = resources.GetString("label147.Text");
			// 
			// chkShowPurchasesSidePanelAltItems
			// 
			this.chkShowPurchasesSidePanelAltItems.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShowPurchasesSidePanelAltItems.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.chkShowPurchasesSidePanelAltItems.FlatAppearance.BorderSize = 2;
			this.chkShowPurchasesSidePanelAltItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkShowPurchasesSidePanelAltItems.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.chkShowPurchasesSidePanelAltItems.ForeColor = System.Drawing.Color.White;
			this.chkShowPurchasesSidePanelAltItems.Location = new System.Drawing.Point(53, 1953);
			this.chkShowPurchasesSidePanelAltItems.Name = "chkShowPurchasesSidePanelAltItems";
			this.chkShowPurchasesSidePanelAltItems.Size = new System.Drawing.Size(285, 45);
			this.chkShowPurchasesSidePanelAltItems.TabIndex = 122;
			this.chkShowPurchasesSidePanelAltItems.Text = "Show Alternative Items";
			this.chkShowPurchasesSidePanelAltItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkShowPurchasesSidePanelAltItems.UseVisualStyleBackColor = true;
			// 
			// label146
			// 
			this.label146.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label146.AutoSize = true;
			this.label146.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label146.ForeColor = System.Drawing.Color.Silver;
			this.label146.Location = new System.Drawing.Point(53, 2061);
			this.label146.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.label146.Name = "label146";
			this.label146.Size = new System.Drawing.Size(894, 30);
			this.label146.TabIndex = 121;
			this.label146.Text = "Check this option to update your selling prices after each purchase."+Environment.NewLine+"Unche"+
    "ck it to manually update your selling prices after each purchase.";
			// 
			// chkUpdateSellingPriceAfterPurchase
			// 
			this.chkUpdateSellingPriceAfterPurchase.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkUpdateSellingPriceAfterPurchase.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkUpdateSellingPriceAfterPurchase.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.chkUpdateSellingPriceAfterPurchase.FlatAppearance.BorderSize = 2;
			this.chkUpdateSellingPriceAfterPurchase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkUpdateSellingPriceAfterPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.chkUpdateSellingPriceAfterPurchase.ForeColor = System.Drawing.Color.White;
			this.chkUpdateSellingPriceAfterPurchase.Location = new System.Drawing.Point(53, 2097);
			this.chkUpdateSellingPriceAfterPurchase.Name = "chkUpdateSellingPriceAfterPurchase";
			this.chkUpdateSellingPriceAfterPurchase.Size = new System.Drawing.Size(285, 45);
			this.chkUpdateSellingPriceAfterPurchase.TabIndex = 119;
			this.chkUpdateSellingPriceAfterPurchase.Text = "Update Selling price after purchase";
			this.chkUpdateSellingPriceAfterPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkUpdateSellingPriceAfterPurchase.UseVisualStyleBackColor = true;
			// 
			// chkShowPurchasesSidePanelItemDetails
			// 
			this.chkShowPurchasesSidePanelItemDetails.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkShowPurchasesSidePanelItemDetails.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShowPurchasesSidePanelItemDetails.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.chkShowPurchasesSidePanelItemDetails.FlatAppearance.BorderSize = 2;
			this.chkShowPurchasesSidePanelItemDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkShowPurchasesSidePanelItemDetails.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.chkShowPurchasesSidePanelItemDetails.ForeColor = System.Drawing.Color.White;
			this.chkShowPurchasesSidePanelItemDetails.Location = new System.Drawing.Point(53, 1902);
			this.chkShowPurchasesSidePanelItemDetails.Name = "chkShowPurchasesSidePanelItemDetails";
			this.chkShowPurchasesSidePanelItemDetails.Size = new System.Drawing.Size(285, 45);
			this.chkShowPurchasesSidePanelItemDetails.TabIndex = 121;
			this.chkShowPurchasesSidePanelItemDetails.Text = "Show item\'s Details";
			this.chkShowPurchasesSidePanelItemDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkShowPurchasesSidePanelItemDetails.UseVisualStyleBackColor = true;
			// 
			// chkShowPurchasesSidePanelNote
			// 
			this.chkShowPurchasesSidePanelNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkShowPurchasesSidePanelNote.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShowPurchasesSidePanelNote.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.chkShowPurchasesSidePanelNote.FlatAppearance.BorderSize = 2;
			this.chkShowPurchasesSidePanelNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkShowPurchasesSidePanelNote.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.chkShowPurchasesSidePanelNote.ForeColor = System.Drawing.Color.White;
			this.chkShowPurchasesSidePanelNote.Location = new System.Drawing.Point(53, 1851);
			this.chkShowPurchasesSidePanelNote.Name = "chkShowPurchasesSidePanelNote";
			this.chkShowPurchasesSidePanelNote.Size = new System.Drawing.Size(285, 45);
			this.chkShowPurchasesSidePanelNote.TabIndex = 120;
			this.chkShowPurchasesSidePanelNote.Text = "Show item\'s Note";
			this.chkShowPurchasesSidePanelNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkShowPurchasesSidePanelNote.UseVisualStyleBackColor = true;
			// 
			// chkShowDiscountOnPurchaseDocument
			// 
			this.chkShowDiscountOnPurchaseDocument.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkShowDiscountOnPurchaseDocument.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShowDiscountOnPurchaseDocument.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.chkShowDiscountOnPurchaseDocument.FlatAppearance.BorderSize = 2;
			this.chkShowDiscountOnPurchaseDocument.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkShowDiscountOnPurchaseDocument.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.chkShowDiscountOnPurchaseDocument.ForeColor = System.Drawing.Color.White;
			this.chkShowDiscountOnPurchaseDocument.Location = new System.Drawing.Point(53, 1611);
			this.chkShowDiscountOnPurchaseDocument.Name = "chkShowDiscountOnPurchaseDocument";
			this.chkShowDiscountOnPurchaseDocument.Size = new System.Drawing.Size(285, 45);
			this.chkShowDiscountOnPurchaseDocument.TabIndex = 120;
			this.chkShowDiscountOnPurchaseDocument.Text = "Show discount on documents";
			this.chkShowDiscountOnPurchaseDocument.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkShowDiscountOnPurchaseDocument.UseVisualStyleBackColor = true;
			this.chkShowDiscountOnPurchaseDocument.Visible = false;
			// 
			// label142
			// 
			this.label142.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label142.AutoSize = true;
			this.label142.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label142.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label142.Location = new System.Drawing.Point(53, 2026);
			this.label142.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label142.Name = "label142";
			this.label142.Size = new System.Drawing.Size(145, 30);
			this.label142.TabIndex = 75;
			this.label142.Text = "Other options";
			// 
			// chkShowPurchasesSidePanelPicture
			// 
			this.chkShowPurchasesSidePanelPicture.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkShowPurchasesSidePanelPicture.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkShowPurchasesSidePanelPicture.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.chkShowPurchasesSidePanelPicture.FlatAppearance.BorderSize = 2;
			this.chkShowPurchasesSidePanelPicture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkShowPurchasesSidePanelPicture.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.chkShowPurchasesSidePanelPicture.ForeColor = System.Drawing.Color.White;
			this.chkShowPurchasesSidePanelPicture.Location = new System.Drawing.Point(53, 1800);
			this.chkShowPurchasesSidePanelPicture.Name = "chkShowPurchasesSidePanelPicture";
			this.chkShowPurchasesSidePanelPicture.Size = new System.Drawing.Size(285, 45);
			this.chkShowPurchasesSidePanelPicture.TabIndex = 119;
			this.chkShowPurchasesSidePanelPicture.Text = "Show item\'s Picture";
			this.chkShowPurchasesSidePanelPicture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkShowPurchasesSidePanelPicture.UseVisualStyleBackColor = true;
			// 
			// btnConfAfterAddingNewItemToGridDo_Purchases
			// 
			this.btnConfAfterAddingNewItemToGridDo_Purchases.AutoSize = true;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfAfterAddingNewItemToGridDo_Purchases.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.FlatAppearance.BorderSize = 2;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfAfterAddingNewItemToGridDo_Purchases.ForeColor = System.Drawing.Color.White;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterAddingNewItemToGridDo_Purchases.Image")));
			this.btnConfAfterAddingNewItemToGridDo_Purchases.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.Location = new System.Drawing.Point(53, 149);
			this.btnConfAfterAddingNewItemToGridDo_Purchases.Name = "btnConfAfterAddingNewItemToGridDo_Purchases";
			this.btnConfAfterAddingNewItemToGridDo_Purchases.Size = new System.Drawing.Size(285, 45);
			this.btnConfAfterAddingNewItemToGridDo_Purchases.TabIndex = 0;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.Text = @afterAddingItemToGrid_NewLine;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.UseVisualStyleBackColor = false;
			this.btnConfAfterAddingNewItemToGridDo_Purchases.Click += new System.EventHandler(this.BtnConfAfterAddingNewItemToGridDo_Purchases_Click);
			// 
			// chkAllowPurchaseDiscount
			// 
			this.chkAllowPurchaseDiscount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkAllowPurchaseDiscount.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkAllowPurchaseDiscount.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.chkAllowPurchaseDiscount.FlatAppearance.BorderSize = 2;
			this.chkAllowPurchaseDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAllowPurchaseDiscount.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.chkAllowPurchaseDiscount.ForeColor = System.Drawing.Color.White;
			this.chkAllowPurchaseDiscount.Location = new System.Drawing.Point(53, 1560);
			this.chkAllowPurchaseDiscount.Name = "chkAllowPurchaseDiscount";
			this.chkAllowPurchaseDiscount.Size = new System.Drawing.Size(285, 45);
			this.chkAllowPurchaseDiscount.TabIndex = 119;
			this.chkAllowPurchaseDiscount.Text = "Allow discount";
			this.chkAllowPurchaseDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkAllowPurchaseDiscount.UseVisualStyleBackColor = true;
			this.chkAllowPurchaseDiscount.Click += new System.EventHandler(this.ChkAllowPurchaseDiscount_Click);
			// 
			// label79
			// 
			this.label79.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label79.AutoSize = true;
			this.label79.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label79.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label79.Location = new System.Drawing.Point(53, 111);
			this.label79.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(894, 30);
			this.label79.TabIndex = 45;
			this.label79.Text = "After adding an item to the purchase grid";
			// 
			// label99
			// 
			this.label99.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label99.AutoSize = true;
			this.label99.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label99.ForeColor = System.Drawing.Color.Silver;
			this.label99.Location = new System.Drawing.Point(53, 1719);
			this.label99.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size(894, 75);
			this.label99.TabIndex = 76;
			this.label99.Text = resources.GetString("label99.Text");
			// 
			// label97
			// 
			this.label97.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label97.AutoSize = true;
			this.label97.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label97.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label97.Location = new System.Drawing.Point(53, 1684);
			this.label97.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label97.Name = "label97";
			this.label97.Size = new System.Drawing.Size(191, 30);
			this.label97.TabIndex = 75;
			this.label97.Text = "Side Panel Options";
			// 
			// label122
			// 
			this.label122.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label122.AutoSize = true;
			this.label122.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label122.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label122.Location = new System.Drawing.Point(53, 1522);
			this.label122.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label122.Name = "label122";
			this.label122.Size = new System.Drawing.Size(174, 30);
			this.label122.TabIndex = 75;
			this.label122.Text = "Discount options";
			// 
			// btnConfPurchase_DefaultTrans
			// 
			this.btnConfPurchase_DefaultTrans.AutoSize = true;
			this.btnConfPurchase_DefaultTrans.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfPurchase_DefaultTrans.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfPurchase_DefaultTrans.FlatAppearance.BorderSize = 2;
			this.btnConfPurchase_DefaultTrans.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfPurchase_DefaultTrans.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfPurchase_DefaultTrans.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfPurchase_DefaultTrans.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfPurchase_DefaultTrans.ForeColor = System.Drawing.Color.White;
			this.btnConfPurchase_DefaultTrans.Image = ((System.Drawing.Image)(resources.GetObject("btnConfPurchase_DefaultTrans.Image")));
			this.btnConfPurchase_DefaultTrans.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfPurchase_DefaultTrans.Location = new System.Drawing.Point(53, 38);
			this.btnConfPurchase_DefaultTrans.Name = "btnConfPurchase_DefaultTrans";
			this.btnConfPurchase_DefaultTrans.Size = new System.Drawing.Size(285, 45);
			this.btnConfPurchase_DefaultTrans.TabIndex = 53;
			this.btnConfPurchase_DefaultTrans.Text = @conf_TypeChoose;
			this.btnConfPurchase_DefaultTrans.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfPurchase_DefaultTrans.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfPurchase_DefaultTrans.UseVisualStyleBackColor = false;
			this.btnConfPurchase_DefaultTrans.Click += new System.EventHandler(this.BtnConfPurchase_DefaultTrans_Click);
			// 
			// label65
			// 
			this.label65.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label65.AutoSize = true;
			this.label65.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label65.Location = new System.Drawing.Point(53, 0);
			this.label65.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(894, 30);
			this.label65.TabIndex = 51;
			this.label65.Text = "Default Screen";
			// 
			// tlpSlipSettingsPurchases
			// 
			this.tlpSlipSettingsPurchases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpSlipSettingsPurchases.AutoSize = true;
			this.tlpSlipSettingsPurchases.ColumnCount = 5;
			this.tlpSlipSettingsPurchases.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.64706F));
			this.tlpSlipSettingsPurchases.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.058824F));
			this.tlpSlipSettingsPurchases.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tlpSlipSettingsPurchases.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.64706F));
			this.tlpSlipSettingsPurchases.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.64706F));
			this.tlpSlipSettingsPurchases.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpSlipSettingsPurchases.Controls.Add(this.label81, 0, 0);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfAfterTransDo_CashPurchaseReturn, 4, 3);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfAfterTransDo_CashPurchase, 4, 2);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfSize_CashPurchaseReturn, 3, 3);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfSize_CashPurchase, 3, 2);
			this.tlpSlipSettingsPurchases.Controls.Add(this.txtConfCopies_CashPurchase, 1, 2);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label82, 0, 2);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label83, 0, 3);
			this.tlpSlipSettingsPurchases.Controls.Add(this.txtConfCopies_CashPurchaseReturn, 1, 3);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label85, 3, 1);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label86, 2, 1);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label87, 1, 1);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label88, 4, 1);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfPrintTo_CashPurchase, 2, 2);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfPrintTo_CashPurchaseReturn, 2, 3);
			this.tlpSlipSettingsPurchases.Controls.Add(this.txtConfCopies_AccPurchase, 1, 4);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label90, 0, 4);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label91, 0, 5);
			this.tlpSlipSettingsPurchases.Controls.Add(this.txtConfCopies_DebitNote, 1, 5);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfPrintTo_AccPurchase, 2, 4);
			this.tlpSlipSettingsPurchases.Controls.Add(this.txtConfCopies_Payment, 1, 6);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfSize_DebitNote, 3, 5);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfSize_Payment, 3, 6);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label92, 0, 6);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfPrintTo_CreditorJournal, 2, 7);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfPrintTo_Payment, 2, 6);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfPrintTo_DebitNote, 2, 5);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfSize_AccPurchase, 3, 4);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfSize_CreditorJournal, 3, 7);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label93, 0, 7);
			this.tlpSlipSettingsPurchases.Controls.Add(this.txtConfCopies_CreditorJournal, 1, 7);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfAfterTransDo_Payment, 4, 6);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfAfterTransDo_DebitNote, 4, 5);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfAfterTransDo_CreditorJournal, 4, 7);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfAfterTransDo_AccPurchase, 4, 4);
			this.tlpSlipSettingsPurchases.Controls.Add(this.label94, 0, 9);
			this.tlpSlipSettingsPurchases.Controls.Add(this.txtConfCopies_PurchaseOrder, 1, 9);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfPrintTo_PurchaseOrder, 2, 9);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfSize_PurchaseOrder, 3, 9);
			this.tlpSlipSettingsPurchases.Controls.Add(this.btnConfAfterTransDo_PurchaseOrder, 4, 9);
			this.tlpSlipSettingsPurchases.Location = new System.Drawing.Point(53, 225);
			this.tlpSlipSettingsPurchases.Name = "tlpSlipSettingsPurchases";
			this.tlpSlipSettingsPurchases.RowCount = 11;
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSlipSettingsPurchases.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpSlipSettingsPurchases.Size = new System.Drawing.Size(894, 452);
			this.tlpSlipSettingsPurchases.TabIndex = 54;
			// 
			// label81
			// 
			this.label81.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label81.AutoSize = true;
			this.tlpSlipSettingsPurchases.SetColumnSpan(this.label81, 3);
			this.label81.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label81.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label81.Location = new System.Drawing.Point(3, 0);
			this.label81.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(300, 30);
			this.label81.TabIndex = 73;
			this.label81.Text = "Transaction document options";
			// 
			// btnConfAfterTransDo_CashPurchaseReturn
			// 
			this.btnConfAfterTransDo_CashPurchaseReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnConfAfterTransDo_CashPurchaseReturn.AutoSize = true;
			this.btnConfAfterTransDo_CashPurchaseReturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfAfterTransDo_CashPurchaseReturn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfAfterTransDo_CashPurchaseReturn.FlatAppearance.BorderSize = 2;
			this.btnConfAfterTransDo_CashPurchaseReturn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_CashPurchaseReturn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_CashPurchaseReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfAfterTransDo_CashPurchaseReturn.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfAfterTransDo_CashPurchaseReturn.ForeColor = System.Drawing.Color.White;
			this.btnConfAfterTransDo_CashPurchaseReturn.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_CashPurchaseReturn.Image")));
			this.btnConfAfterTransDo_CashPurchaseReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfAfterTransDo_CashPurchaseReturn.Location = new System.Drawing.Point(737, 109);
			this.btnConfAfterTransDo_CashPurchaseReturn.Name = "btnConfAfterTransDo_CashPurchaseReturn";
			this.btnConfAfterTransDo_CashPurchaseReturn.Size = new System.Drawing.Size(154, 45);
			this.btnConfAfterTransDo_CashPurchaseReturn.TabIndex = 8;
			this.btnConfAfterTransDo_CashPurchaseReturn.Tag = "cash_purchase_return";
			this.btnConfAfterTransDo_CashPurchaseReturn.Text = "Click for options";
			this.btnConfAfterTransDo_CashPurchaseReturn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfAfterTransDo_CashPurchaseReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfAfterTransDo_CashPurchaseReturn.UseVisualStyleBackColor = false;
			this.btnConfAfterTransDo_CashPurchaseReturn.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
			// 
			// btnConfAfterTransDo_CashPurchase
			// 
			this.btnConfAfterTransDo_CashPurchase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnConfAfterTransDo_CashPurchase.AutoSize = true;
			this.btnConfAfterTransDo_CashPurchase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfAfterTransDo_CashPurchase.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfAfterTransDo_CashPurchase.FlatAppearance.BorderSize = 2;
			this.btnConfAfterTransDo_CashPurchase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_CashPurchase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfAfterTransDo_CashPurchase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfAfterTransDo_CashPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfAfterTransDo_CashPurchase.ForeColor = System.Drawing.Color.White;
			this.btnConfAfterTransDo_CashPurchase.Image = ((System.Drawing.Image)(resources.GetObject("btnConfAfterTransDo_CashPurchase.Image")));
			this.btnConfAfterTransDo_CashPurchase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfAfterTransDo_CashPurchase.Location = new System.Drawing.Point(737, 58);
			this.btnConfAfterTransDo_CashPurchase.Name = "btnConfAfterTransDo_CashPurchase";
			this.btnConfAfterTransDo_CashPurchase.Size = new System.Drawing.Size(154, 45);
			this.btnConfAfterTransDo_CashPurchase.TabIndex = 3;
			this.btnConfAfterTransDo_CashPurchase.Tag = "cash_purchase";
			this.btnConfAfterTransDo_CashPurchase.Text = "Click for options";
			this.btnConfAfterTransDo_CashPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfAfterTransDo_CashPurchase.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfAfterTransDo_CashPurchase.UseVisualStyleBackColor = false;
			this.btnConfAfterTransDo_CashPurchase.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
			// 
			// btnConfSize_CashPurchaseReturn
			// 
			this.btnConfSize_CashPurchaseReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnConfSize_CashPurchaseReturn.AutoSize = true;
			this.btnConfSize_CashPurchaseReturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfSize_CashPurchaseReturn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfSize_CashPurchaseReturn.FlatAppearance.BorderSize = 2;
			this.btnConfSize_CashPurchaseReturn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_CashPurchaseReturn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_CashPurchaseReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfSize_CashPurchaseReturn.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfSize_CashPurchaseReturn.ForeColor = System.Drawing.Color.White;
			this.btnConfSize_CashPurchaseReturn.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_CashPurchaseReturn.Image")));
			this.btnConfSize_CashPurchaseReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfSize_CashPurchaseReturn.Location = new System.Drawing.Point(580, 109);
			this.btnConfSize_CashPurchaseReturn.Name = "btnConfSize_CashPurchaseReturn";
			this.btnConfSize_CashPurchaseReturn.Size = new System.Drawing.Size(151, 45);
			this.btnConfSize_CashPurchaseReturn.TabIndex = 7;
			this.btnConfSize_CashPurchaseReturn.Text = "A4";
			this.btnConfSize_CashPurchaseReturn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConfSize_CashPurchaseReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConfSize_CashPurchaseReturn.UseVisualStyleBackColor = false;
			this.btnConfSize_CashPurchaseReturn.Click += new System.EventHandler(this.BtnSlipSize_Click);
			// 
			// btnConfSize_CashPurchase
			// 
			this.btnConfSize_CashPurchase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnConfSize_CashPurchase.AutoSize = true;
			this.btnConfSize_CashPurchase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.btnConfSize_CashPurchase.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnConfSize_CashPurchase.FlatAppearance.BorderSize = 2;
			this.btnConfSize_CashPurchase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_CashPurchase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfSize_CashPurchase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfSize_CashPurchase.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnConfSize_CashPurchase.ForeColor = System.Drawing.Color.White;
			this.btnConfSize_CashPurchase.Image = ((System.Drawing.Image)(resources.GetObject("btnConfSize_CashPurchase.Image")));
			this.btnConfSize_CashPurchase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConfSize_CashPurchase.Location = new System.Drawing.Point(580, 58);
			this.btnConfSize_CashPurchase.Name = "btnConfSize_CashPurchase";
		}

		#endregion
	}
}
