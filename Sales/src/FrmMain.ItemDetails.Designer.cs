using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MySqlDataAdapter = MySql.Data.MySqlClient.MySqlDataAdapter;
using FastReport;
using FastReport.Data;
using FastReport.Design;
using FastReport.Preview;
using System.IO.Compression;
using System.Data.Odbc;
using System.Data.OleDb;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Images and tooltips load by key from FrmMain's resources, so renaming a control means
        /// renaming its resource key.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.BtnClientArea.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.BtnClientArea.FlatAppearance.BorderSize = 2;
            this.BtnClientArea.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.BtnClientArea.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.BtnClientArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClientArea.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnClientArea.ForeColor = System.Drawing.Color.White;
            this.BtnClientArea.Image = ((System.Drawing.Image)(resources.GetObject("BtnClientArea.Image")));
            this.BtnClientArea.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnClientArea.Location = new System.Drawing.Point(198, 319);
            this.BtnClientArea.Name = "BtnClientArea";
            this.BtnClientArea.Size = new System.Drawing.Size(260, 45);
            this.BtnClientArea.TabIndex = 6;
            this.BtnClientArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnClientArea.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnClientArea.UseVisualStyleBackColor = false;
            this.BtnClientArea.Click += new System.EventHandler(this.BtnClientArea_Click);
            // 
            // TxtClientNote
            // 
            this.TxtClientNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtClientNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtClientNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtClientNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtClientNote.Location = new System.Drawing.Point(198, 129);
            this.TxtClientNote.Multiline = true;
            this.TxtClientNote.Name = "TxtClientNote";
            this.TxtClientNote.Size = new System.Drawing.Size(380, 100);
            this.TxtClientNote.TabIndex = 3;
            // 
            // lblClientCreditLimit
            // 
            this.lblClientCreditLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblClientCreditLimit.AutoSize = true;
            this.lblClientCreditLimit.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblClientCreditLimit.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblClientCreditLimit.Location = new System.Drawing.Point(3, 472);
            this.lblClientCreditLimit.Margin = new System.Windows.Forms.Padding(3);
            this.lblClientCreditLimit.Name = "lblClientCreditLimit";
            this.lblClientCreditLimit.Size = new System.Drawing.Size(86, 27);
            this.lblClientCreditLimit.TabIndex = 59;
            this.lblClientCreditLimit.Text = "Credit Limit";
            this.lblClientCreditLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolTip.SetToolTip(this.lblClientCreditLimit, "The City or Town where the client stays in.");
            // 
            // lblClientPriceOverride
            // 
            this.lblClientPriceOverride.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblClientPriceOverride.AutoSize = true;
            this.lblClientPriceOverride.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblClientPriceOverride.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblClientPriceOverride.Location = new System.Drawing.Point(3, 235);
            this.lblClientPriceOverride.Margin = new System.Windows.Forms.Padding(3);
            this.lblClientPriceOverride.Name = "lblClientPriceOverride";
            this.lblClientPriceOverride.Size = new System.Drawing.Size(148, 45);
            this.lblClientPriceOverride.TabIndex = 29;
            this.lblClientPriceOverride.Text = "Price override option";
            this.lblClientPriceOverride.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolTip.SetToolTip(this.lblClientPriceOverride, "Specify if the client\'s prices should be the normal\r\nselling prices. Or should the" +
        " be charged at a better\r\nrate than the normal selling price.");
            // 
            // TxtCreditLimit
            // 
            this.TxtCreditLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtCreditLimit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtCreditLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtCreditLimit.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtCreditLimit.Location = new System.Drawing.Point(198, 472);
            this.TxtCreditLimit.Name = "TxtCreditLimit";
            this.TxtCreditLimit.Size = new System.Drawing.Size(150, 27);
            this.TxtCreditLimit.TabIndex = 9;
            this.TxtCreditLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtCreditLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCreditLimit_KeyPress);
            this.TxtCreditLimit.Leave += new System.EventHandler(this.TxtCreditLimit_Leave);
            // 
            // BtnPriceOverrideRule
            // 
            this.BtnPriceOverrideRule.AutoSize = true;
            this.BtnPriceOverrideRule.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.BtnPriceOverrideRule.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.BtnPriceOverrideRule.FlatAppearance.BorderSize = 2;
            this.BtnPriceOverrideRule.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.BtnPriceOverrideRule.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.BtnPriceOverrideRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnPriceOverrideRule.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnPriceOverrideRule.ForeColor = System.Drawing.Color.White;
            this.BtnPriceOverrideRule.Image = ((System.Drawing.Image)(resources.GetObject("BtnPriceOverrideRule.Image")));
            this.BtnPriceOverrideRule.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPriceOverrideRule.Location = new System.Drawing.Point(198, 235);
            this.BtnPriceOverrideRule.Name = "BtnPriceOverrideRule";
            this.BtnPriceOverrideRule.Size = new System.Drawing.Size(260, 45);
            this.BtnPriceOverrideRule.TabIndex = 4;
            this.BtnPriceOverrideRule.Text = PriceOverrideDefault;
            this.BtnPriceOverrideRule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPriceOverrideRule.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnPriceOverrideRule.UseVisualStyleBackColor = false;
            this.BtnPriceOverrideRule.TextChanged += new System.EventHandler(this.BtnPriceOverrideRule_TextChanged);
            this.BtnPriceOverrideRule.Click += new System.EventHandler(this.BtnPriceOverrideRule_Click);
            // 
            // LblClientArea
            // 
            this.LblClientArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblClientArea.AutoSize = true;
            this.LblClientArea.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblClientArea.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblClientArea.Location = new System.Drawing.Point(3, 319);
            this.LblClientArea.Margin = new System.Windows.Forms.Padding(3);
            this.LblClientArea.Name = "LblClientArea";
            this.LblClientArea.Size = new System.Drawing.Size(40, 45);
            this.LblClientArea.TabIndex = 53;
            this.LblClientArea.Text = "Area";
            this.LblClientArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolTip.SetToolTip(this.LblClientArea, "The Area can indicate the State or Province where the \r\nclient is located.");
            // 
            // lblOverrideValue
            // 
            this.lblOverrideValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOverrideValue.AutoSize = true;
            this.lblOverrideValue.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblOverrideValue.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblOverrideValue.Location = new System.Drawing.Point(3, 286);
            this.lblOverrideValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblOverrideValue.Name = "lblOverrideValue";
            this.lblOverrideValue.Size = new System.Drawing.Size(105, 27);
            this.lblOverrideValue.TabIndex = 30;
            this.lblOverrideValue.Text = "Override value";
            this.lblOverrideValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolTip.SetToolTip(this.lblOverrideValue, resources.GetString("lblOverrideValue.ToolTip"));
            this.lblOverrideValue.Visible = false;
            // 
            // TxtPriceOverrideValue
            // 
            this.TxtPriceOverrideValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtPriceOverrideValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtPriceOverrideValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtPriceOverrideValue.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtPriceOverrideValue.Location = new System.Drawing.Point(198, 286);
            this.TxtPriceOverrideValue.Name = "TxtPriceOverrideValue";
            this.TxtPriceOverrideValue.Size = new System.Drawing.Size(150, 27);
            this.TxtPriceOverrideValue.TabIndex = 5;
            this.TxtPriceOverrideValue.Text = "0.00";
            this.TxtPriceOverrideValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtPriceOverrideValue.Visible = false;
            this.TxtPriceOverrideValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPriceOverrideValue_KeyPress);
            this.TxtPriceOverrideValue.Leave += new System.EventHandler(this.TxtPriceOverrideValue_Leave);
            // 
            // TlpClientType
            // 
            this.TlpClientType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TlpClientType.ColumnCount = 2;
            this.TlpClientDetails.SetColumnSpan(this.TlpClientType, 2);
            this.TlpClientType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpClientType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpClientType.Controls.Add(this.OptWalkIn, 1, 0);
            this.TlpClientType.Controls.Add(this.OptRegular, 0, 0);
            this.TlpClientType.Location = new System.Drawing.Point(281, 8);
            this.TlpClientType.Name = "TlpClientType";
            this.TlpClientType.RowCount = 1;
            this.TlpClientType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpClientType.Size = new System.Drawing.Size(442, 57);
            this.TlpClientType.TabIndex = 61;
            // 
            // OptWalkIn
            // 
            this.OptWalkIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.OptWalkIn.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptWalkIn.BackColor = System.Drawing.Color.FromArgb(10, 75, 91);
            this.OptWalkIn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.OptWalkIn.FlatAppearance.BorderSize = 2;
            this.OptWalkIn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.OptWalkIn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.OptWalkIn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 160, 144);
            this.OptWalkIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OptWalkIn.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.OptWalkIn.ForeColor = System.Drawing.Color.White;
            this.OptWalkIn.Location = new System.Drawing.Point(226, 6);
            this.OptWalkIn.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.OptWalkIn.Name = "OptWalkIn";
            this.OptWalkIn.Size = new System.Drawing.Size(213, 45);
            this.OptWalkIn.TabIndex = 1;
            this.OptWalkIn.TabStop = true;
            this.OptWalkIn.Text = "Walk-in";
            this.OptWalkIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OptWalkIn.UseVisualStyleBackColor = false;
            this.OptWalkIn.Click += new System.EventHandler(this.OptWalkIn_Click);
            // 
            // OptRegular
            // 
            this.OptRegular.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.OptRegular.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptRegular.BackColor = System.Drawing.Color.FromArgb(10, 75, 91);
            this.OptRegular.Checked = true;
            this.OptRegular.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.OptRegular.FlatAppearance.BorderSize = 2;
            this.OptRegular.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.OptRegular.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.OptRegular.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 160, 144);
            this.OptRegular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OptRegular.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.OptRegular.ForeColor = System.Drawing.Color.White;
            this.OptRegular.Location = new System.Drawing.Point(3, 6);
            this.OptRegular.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.OptRegular.Name = "OptRegular";
            this.OptRegular.Size = new System.Drawing.Size(213, 45);
            this.OptRegular.TabIndex = 0;
            this.OptRegular.TabStop = true;
            this.OptRegular.Text = "Regular";
            this.OptRegular.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OptRegular.UseVisualStyleBackColor = false;
            this.OptRegular.Click += new System.EventHandler(this.OptRegular_Click);
            // 
            // TabPage_ItemDetails
            // 
            this.TabPage_ItemDetails.BackColor = Color.FromArgb(75, 75, 75);
            this.TabPage_ItemDetails.Controls.Add(this.TlpItemDetails);
            this.TabPage_ItemDetails.Location = new System.Drawing.Point(4, 5);
            this.TabPage_ItemDetails.Name = "TabPage_ItemDetails";
            this.TabPage_ItemDetails.Size = new System.Drawing.Size(1010, 599);
            this.TabPage_ItemDetails.TabIndex = 17;
            this.TabPage_ItemDetails.Text = "ItemDetails";
            // 
            // TlpItemDetails
            // 
            this.TlpItemDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TlpItemDetails.AutoScroll = true;
            this.TlpItemDetails.ColumnCount = 6;
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.64789F));
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.35211F));
            this.TlpItemDetails.Controls.Add(this.LblProductCode, 1, 2);
            this.TlpItemDetails.Controls.Add(this.LblSellingPrice, 1, 9);
            this.TlpItemDetails.Controls.Add(this.LblSellingIncl, 1, 11);
            this.TlpItemDetails.Controls.Add(this.TxtItemCode, 2, 2);
            this.TlpItemDetails.Controls.Add(this.TxtSellingPrice, 2, 9);
            this.TlpItemDetails.Controls.Add(this.TxtSellingIncl, 2, 11);
            this.TlpItemDetails.Controls.Add(this.LblItemExist, 2, 3);
            this.TlpItemDetails.Controls.Add(this.TxtCostPrice, 2, 6);
            this.TlpItemDetails.Controls.Add(this.LblCostPrice, 1, 6);
            this.TlpItemDetails.Controls.Add(this.TlpItemType, 1, 1);
            this.TlpItemDetails.Controls.Add(this.TxtMup, 2, 7);
            this.TlpItemDetails.Controls.Add(this.TxtMaxDiscount, 2, 8);
            this.TlpItemDetails.Controls.Add(this.LblMup, 1, 7);
            this.TlpItemDetails.Controls.Add(this.LblMaxDiscount, 1, 8);
            this.TlpItemDetails.Controls.Add(this.LblMupPerc, 3, 7);
            this.TlpItemDetails.Controls.Add(this.LblMaxDiscountPerc, 3, 8);
            this.TlpItemDetails.Controls.Add(this.TxtVAT, 2, 10);
            this.TlpItemDetails.Controls.Add(this.LblVATperc, 3, 10);
            this.TlpItemDetails.Controls.Add(this.LblTaxRate, 1, 10);
            this.TlpItemDetails.Controls.Add(this.label28, 1, 4);
            this.TlpItemDetails.Controls.Add(this.TxtDescription, 2, 4);
            this.TlpItemDetails.Controls.Add(this.LblQty, 1, 5);
            this.TlpItemDetails.Controls.Add(this.TxtQty, 2, 5);
            this.TlpItemDetails.Location = new System.Drawing.Point(4, 4);
            this.TlpItemDetails.Name = "TlpItemDetails";
            this.TlpItemDetails.RowCount = 14;
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpItemDetails.Size = new System.Drawing.Size(1004, 580);
            this.TlpItemDetails.TabIndex = 2;
            // 
            // LblProductCode
            // 
            this.LblProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblProductCode.AutoSize = true;
            this.LblProductCode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblProductCode.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblProductCode.Location = new System.Drawing.Point(279, 86);
            this.LblProductCode.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblProductCode.Name = "LblProductCode";
            this.LblProductCode.Size = new System.Drawing.Size(78, 20);
            this.LblProductCode.TabIndex = 11;
            this.LblProductCode.Text = "Item Code";
            this.LblProductCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblSellingPrice
            // 
            this.LblSellingPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblSellingPrice.AutoSize = true;
            this.LblSellingPrice.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.LblSellingPrice.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblSellingPrice.Location = new System.Drawing.Point(279, 351);
            this.LblSellingPrice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblSellingPrice.Name = "LblSellingPrice";
            this.LblSellingPrice.Size = new System.Drawing.Size(95, 25);
            this.LblSellingPrice.TabIndex = 30;
            this.LblSellingPrice.Text = "Selling Price";
            this.LblSellingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblSellingIncl
            // 
            this.LblSellingIncl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblSellingIncl.AutoSize = true;
            this.LblSellingIncl.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.LblSellingIncl.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblSellingIncl.Location = new System.Drawing.Point(279, 423);
            this.LblSellingIncl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblSellingIncl.Name = "LblSellingIncl";
            this.LblSellingIncl.Size = new System.Drawing.Size(95, 25);
            this.LblSellingIncl.TabIndex = 32;
            this.LblSellingIncl.Text = "Selling Price";
            this.LblSellingIncl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtItemCode
            // 
            this.TxtItemCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtItemCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtItemCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TlpItemDetails.SetColumnSpan(this.TxtItemCode, 2);
            this.TxtItemCode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtItemCode.Location = new System.Drawing.Point(395, 86);
            this.TxtItemCode.MaxLength = 19;
            this.TxtItemCode.Name = "TxtItemCode";
            this.TxtItemCode.Size = new System.Drawing.Size(210, 27);
            this.TxtItemCode.TabIndex = 0;
            this.TxtItemCode.Leave += new System.EventHandler(this.TxtItemCode_Leave);
            // 
            // TxtSellingPrice
            // 
            this.TxtSellingPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSellingPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtSellingPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtSellingPrice.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.TxtSellingPrice.Location = new System.Drawing.Point(395, 351);
            this.TxtSellingPrice.Name = "TxtSellingPrice";
            this.TxtSellingPrice.Size = new System.Drawing.Size(160, 32);
            this.TxtSellingPrice.TabIndex = 7;
            this.TxtSellingPrice.Text = "0.00";
            this.TxtSellingPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtSellingPrice.Enter += new System.EventHandler(this.TxtSellingPrice_Enter);
            this.TxtSellingPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSellingPrice_KeyPress);
            this.TxtSellingPrice.Leave += new System.EventHandler(this.TxtSellingPrice_Leave);
            // 
            // TxtSellingIncl
            // 
            this.TxtSellingIncl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSellingIncl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtSellingIncl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtSellingIncl.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.TxtSellingIncl.Location = new System.Drawing.Point(395, 423);
            this.TxtSellingIncl.Name = "TxtSellingIncl";
            this.TxtSellingIncl.Size = new System.Drawing.Size(160, 32);
            this.TxtSellingIncl.TabIndex = 10;
            this.TxtSellingIncl.Text = "0.00";
            this.TxtSellingIncl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtSellingIncl.Enter += new System.EventHandler(this.TxtSellingIncl_Enter);
            this.TxtSellingIncl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSellingIncl_KeyPress);
            this.TxtSellingIncl.Leave += new System.EventHandler(this.TxtSellingIncl_Leave);
            // 
            // LblItemExist
            // 
            this.LblItemExist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblItemExist.AutoSize = true;
            this.TlpItemDetails.SetColumnSpan(this.LblItemExist, 4);
            this.LblItemExist.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.LblItemExist.ForeColor = System.Drawing.Color.FromArgb(235, 205, 6);
            this.LblItemExist.Location = new System.Drawing.Point(395, 119);
            this.LblItemExist.Margin = new System.Windows.Forms.Padding(3);
            this.LblItemExist.Name = "LblItemExist";
            this.LblItemExist.Size = new System.Drawing.Size(323, 21);
            this.LblItemExist.TabIndex = 41;
            this.LblItemExist.Text = "The code already exist. Provide a unique code";
            this.LblItemExist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblItemExist.Visible = false;
            // 
            // TxtCostPrice
            // 
            this.TxtCostPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtCostPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtCostPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtCostPrice.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtCostPrice.Location = new System.Drawing.Point(395, 252);
            this.TxtCostPrice.Name = "TxtCostPrice";
            this.TxtCostPrice.Size = new System.Drawing.Size(160, 27);
            this.TxtCostPrice.TabIndex = 4;
            this.TxtCostPrice.Text = "0.00";
            this.TxtCostPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtCostPrice.Enter += new System.EventHandler(this.TxtCostPrice_Enter);
            this.TxtCostPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCostPrice_KeyPress);
            this.TxtCostPrice.Leave += new System.EventHandler(this.TxtCostPrice_Leave);
            // 
            // LblCostPrice
            // 
            this.LblCostPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblCostPrice.AutoSize = true;
            this.LblCostPrice.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblCostPrice.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblCostPrice.Location = new System.Drawing.Point(279, 252);
            this.LblCostPrice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblCostPrice.Name = "LblCostPrice";
            this.LblCostPrice.Size = new System.Drawing.Size(74, 20);
            this.LblCostPrice.TabIndex = 28;
            this.LblCostPrice.Text = "Cost Price";
            this.LblCostPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TlpItemType
            // 
            this.TlpItemType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TlpItemType.ColumnCount = 2;
            this.TlpItemDetails.SetColumnSpan(this.TlpItemType, 4);
            this.TlpItemType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpItemType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpItemType.Controls.Add(this.OptProduct, 0, 0);
            this.TlpItemType.Controls.Add(this.OptService, 1, 0);
            this.TlpItemType.Location = new System.Drawing.Point(279, 13);
            this.TlpItemType.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.TlpItemType.Name = "TlpItemType";
            this.TlpItemType.RowCount = 1;
            this.TlpItemType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpItemType.Size = new System.Drawing.Size(441, 60);
            this.TlpItemType.TabIndex = 46;
            // 
            // OptProduct
            // 
            this.OptProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.OptProduct.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptProduct.BackColor = System.Drawing.Color.FromArgb(10, 75, 91);
            this.OptProduct.Checked = true;
            this.OptProduct.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.OptProduct.FlatAppearance.BorderSize = 2;
            this.OptProduct.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.OptProduct.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.OptProduct.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 160, 144);
            this.OptProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OptProduct.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.OptProduct.ForeColor = System.Drawing.Color.White;
            this.OptProduct.Location = new System.Drawing.Point(3, 7);
            this.OptProduct.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.OptProduct.Name = "OptProduct";
            this.OptProduct.Size = new System.Drawing.Size(212, 45);
            this.OptProduct.TabIndex = 0;
            this.OptProduct.TabStop = true;
            this.OptProduct.Text = " Product ";
            this.OptProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OptProduct.UseVisualStyleBackColor = false;
            this.OptProduct.CheckedChanged += new System.EventHandler(this.OptProduct_CheckedChanged);
            // 
            // OptService
            // 
            this.OptService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.OptService.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptService.BackColor = System.Drawing.Color.FromArgb(10, 75, 91);
            this.OptService.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.OptService.FlatAppearance.BorderSize = 2;
            this.OptService.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.OptService.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.OptService.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 160, 144);
            this.OptService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OptService.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.OptService.ForeColor = System.Drawing.Color.White;
            this.OptService.Location = new System.Drawing.Point(225, 7);
            this.OptService.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.OptService.Name = "OptService";
            this.OptService.Size = new System.Drawing.Size(213, 45);
            this.OptService.TabIndex = 1;
            this.OptService.Text = "  Service  ";
            this.OptService.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OptService.UseVisualStyleBackColor = false;
            // 
            // TxtMup
            // 
            this.TxtMup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtMup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtMup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtMup.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtMup.Location = new System.Drawing.Point(395, 285);
            this.TxtMup.Name = "TxtMup";
            this.TxtMup.Size = new System.Drawing.Size(160, 27);
            this.TxtMup.TabIndex = 5;
            this.TxtMup.Text = "0.00";
            this.TxtMup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtMup.Enter += new System.EventHandler(this.TxtMup_Enter);
            this.TxtMup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMup_KeyPress);
            this.TxtMup.Leave += new System.EventHandler(this.TxtMup_Leave);
            // 
            // TxtMaxDiscount
            // 
            this.TxtMaxDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtMaxDiscount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtMaxDiscount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtMaxDiscount.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtMaxDiscount.Location = new System.Drawing.Point(395, 318);
            this.TxtMaxDiscount.Name = "TxtMaxDiscount";
            this.TxtMaxDiscount.Size = new System.Drawing.Size(160, 27);
            this.TxtMaxDiscount.TabIndex = 6;
            this.TxtMaxDiscount.Text = "0.00";
            this.TxtMaxDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtMaxDiscount.Enter += new System.EventHandler(this.TxtMaxDiscount_Enter);
            this.TxtMaxDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMaxDiscount_KeyPress);
            this.TxtMaxDiscount.Leave += new System.EventHandler(this.TxtMaxDiscount_Leave);
            // 
            // LblMup
            // 
            this.LblMup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblMup.AutoSize = true;
            this.LblMup.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblMup.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblMup.Location = new System.Drawing.Point(279, 285);
            this.LblMup.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblMup.Name = "LblMup";
            this.LblMup.Size = new System.Drawing.Size(65, 20);
            this.LblMup.TabIndex = 29;
            this.LblMup.Text = "Mark Up";
            this.LblMup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblMaxDiscount
            // 
            this.LblMaxDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblMaxDiscount.AutoSize = true;
            this.LblMaxDiscount.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblMaxDiscount.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblMaxDiscount.Location = new System.Drawing.Point(279, 318);
            this.LblMaxDiscount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblMaxDiscount.Name = "LblMaxDiscount";
            this.LblMaxDiscount.Size = new System.Drawing.Size(110, 20);
            this.LblMaxDiscount.TabIndex = 42;
            this.LblMaxDiscount.Text = "Max. Discount  ";
            this.LblMaxDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblMupPerc
            // 
            this.LblMupPerc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblMupPerc.AutoSize = true;
            this.LblMupPerc.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblMupPerc.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblMupPerc.Location = new System.Drawing.Point(561, 285);
            this.LblMupPerc.Margin = new System.Windows.Forms.Padding(3);
            this.LblMupPerc.Name = "LblMupPerc";
            this.LblMupPerc.Size = new System.Drawing.Size(21, 27);
            this.LblMupPerc.TabIndex = 35;
            this.LblMupPerc.Text = "%";
            this.LblMupPerc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblMaxDiscountPerc
            // 
            this.LblMaxDiscountPerc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblMaxDiscountPerc.AutoSize = true;
            this.LblMaxDiscountPerc.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblMaxDiscountPerc.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblMaxDiscountPerc.Location = new System.Drawing.Point(561, 318);
            this.LblMaxDiscountPerc.Margin = new System.Windows.Forms.Padding(3);
            this.LblMaxDiscountPerc.Name = "LblMaxDiscountPerc";
            this.LblMaxDiscountPerc.Size = new System.Drawing.Size(21, 27);
            this.LblMaxDiscountPerc.TabIndex = 44;
            this.LblMaxDiscountPerc.Text = "%";
            this.LblMaxDiscountPerc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtVAT
            // 
            this.TxtVAT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtVAT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtVAT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtVAT.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtVAT.Location = new System.Drawing.Point(395, 389);
            this.TxtVAT.Name = "TxtVAT";
            this.TxtVAT.Size = new System.Drawing.Size(160, 27);
            this.TxtVAT.TabIndex = 9;
            this.TxtVAT.Text = "0";
            this.TxtVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtVAT.Enter += new System.EventHandler(this.TxtVAT_Enter);
            this.TxtVAT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtVAT_KeyPress);
            this.TxtVAT.Leave += new System.EventHandler(this.TxtVAT_Leave);
            // 
            // LblVATperc
            // 
            this.LblVATperc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblVATperc.AutoSize = true;
            this.TlpItemDetails.SetColumnSpan(this.LblVATperc, 2);
            this.LblVATperc.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblVATperc.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblVATperc.Location = new System.Drawing.Point(561, 389);
            this.LblVATperc.Margin = new System.Windows.Forms.Padding(3);
            this.LblVATperc.Name = "LblVATperc";
            this.LblVATperc.Size = new System.Drawing.Size(90, 28);
            this.LblVATperc.TabIndex = 37;
            this.LblVATperc.Text = "% VAT / GST";
            this.LblVATperc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblTaxRate
            // 
            this.LblTaxRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblTaxRate.AutoSize = true;
            this.LblTaxRate.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.LblTaxRate.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblTaxRate.Location = new System.Drawing.Point(279, 389);
            this.LblTaxRate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblTaxRate.Name = "LblTaxRate";
            this.LblTaxRate.Size = new System.Drawing.Size(66, 21);
            this.LblTaxRate.TabIndex = 47;
            this.LblTaxRate.Text = "Tax Rate";
            this.LblTaxRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label28.ForeColor = System.Drawing.Color.Gainsboro;
            this.label28.Location = new System.Drawing.Point(279, 146);
            this.label28.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(85, 53);
            this.label28.TabIndex = 23;
            this.label28.Text = "Description";
            // 
            // TxtDescription
            // 
            this.TxtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TlpItemDetails.SetColumnSpan(this.TxtDescription, 3);
            this.TxtDescription.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtDescription.Location = new System.Drawing.Point(395, 146);
            this.TxtDescription.Multiline = true;
            this.TxtDescription.Name = "TxtDescription";
            this.TxtDescription.Size = new System.Drawing.Size(325, 60);
            this.TxtDescription.TabIndex = 2;
            // 
            // LblQty
            // 
            this.LblQty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblQty.AutoSize = true;
            this.LblQty.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblQty.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblQty.Location = new System.Drawing.Point(279, 212);
            this.LblQty.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblQty.Name = "LblQty";
            this.LblQty.Size = new System.Drawing.Size(110, 27);
            this.LblQty.TabIndex = 39;
            this.LblQty.Text = "Qty Available";
            this.LblQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtQty
            // 
            this.TxtQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtQty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtQty.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtQty.Location = new System.Drawing.Point(395, 212);
            this.TxtQty.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.TxtQty.Name = "TxtQty";
            this.TxtQty.Size = new System.Drawing.Size(160, 27);
            this.TxtQty.TabIndex = 3;
            this.TxtQty.Text = "0";
            this.TxtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtQty.Enter += new System.EventHandler(this.TxtQty_Enter);
            this.TxtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtQty_KeyPress);
            this.TxtQty.Leave += new System.EventHandler(this.TxtQty_Leave);
            // 
            // TabPage_TransDetails
            // 
            this.TabPage_TransDetails.BackColor = Color.FromArgb(75, 75, 75);
            this.TabPage_TransDetails.Controls.Add(this.tlpFlyOutTransDetails);
            this.TabPage_TransDetails.Location = new System.Drawing.Point(4, 5);
            this.TabPage_TransDetails.Name = "TabPage_TransDetails";
            this.TabPage_TransDetails.Size = new System.Drawing.Size(1010, 599);
            this.TabPage_TransDetails.TabIndex = 18;
            this.TabPage_TransDetails.Text = "TransDetails";
            // 
            // tlpFlyOutTransDetails
            // 
            this.tlpFlyOutTransDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpFlyOutTransDetails.AutoScroll = true;
            this.tlpFlyOutTransDetails.ColumnCount = 4;
            this.tlpFlyOutTransDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFlyOutTransDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutTransDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutTransDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFlyOutTransDetails.Controls.Add(this.txtTransSlipNote, 2, 16);
            this.tlpFlyOutTransDetails.Controls.Add(this.label41, 0, 0);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom1, 1, 1);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom2, 1, 3);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom3, 1, 5);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom4, 1, 7);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom5, 1, 9);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom6, 1, 11);
            this.tlpFlyOutTransDetails.Controls.Add(this.txtCustom1, 2, 1);
            this.tlpFlyOutTransDetails.Controls.Add(this.txtCustom2, 2, 3);
            this.tlpFlyOutTransDetails.Controls.Add(this.txtCustom3, 2, 5);
            this.tlpFlyOutTransDetails.Controls.Add(this.txtCustom4, 2, 7);
            this.tlpFlyOutTransDetails.Controls.Add(this.txtCustom5, 2, 9);
            this.tlpFlyOutTransDetails.Controls.Add(this.txtCustom6, 2, 11);
            this.tlpFlyOutTransDetails.Controls.Add(this.txtFlyOutStatementNote, 2, 14);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblFlyOutStatementNote, 1, 14);
            this.tlpFlyOutTransDetails.Controls.Add(this.btnCustom1, 2, 2);
            this.tlpFlyOutTransDetails.Controls.Add(this.btnCustom2, 2, 4);
            this.tlpFlyOutTransDetails.Controls.Add(this.btnCustom3, 2, 6);
            this.tlpFlyOutTransDetails.Controls.Add(this.btnCustom4, 2, 8);
            this.tlpFlyOutTransDetails.Controls.Add(this.btnCustom5, 2, 10);
            this.tlpFlyOutTransDetails.Controls.Add(this.btnCustom6, 2, 12);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom1_, 1, 2);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom2_, 1, 4);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom3_, 1, 6);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom4_, 1, 8);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom5_, 1, 10);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblCustom6_, 1, 12);
            this.tlpFlyOutTransDetails.Controls.Add(this.dtpTransDate, 2, 15);
            this.tlpFlyOutTransDetails.Controls.Add(this.lblTransDate, 1, 15);
            this.tlpFlyOutTransDetails.Controls.Add(this.label43, 1, 16);
            this.tlpFlyOutTransDetails.Controls.Add(this.label42, 1, 13);
            this.tlpFlyOutTransDetails.Controls.Add(this.txtDeliveryAddress, 2, 13);
            this.tlpFlyOutTransDetails.Location = new System.Drawing.Point(4, 3);
            this.tlpFlyOutTransDetails.Name = "tlpFlyOutTransDetails";
            this.tlpFlyOutTransDetails.RowCount = 18;
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFlyOutTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFlyOutTransDetails.Size = new System.Drawing.Size(993, 550);
            this.tlpFlyOutTransDetails.TabIndex = 4;
            // 
            // txtTransSlipNote
            // 
            this.txtTransSlipNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransSlipNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTransSlipNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransSlipNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtTransSlipNote.ForeColor = System.Drawing.Color.Black;
            this.txtTransSlipNote.Location = new System.Drawing.Point(395, 705);
            this.txtTransSlipNote.Multiline = true;
            this.txtTransSlipNote.Name = "txtTransSlipNote";
            this.txtTransSlipNote.Size = new System.Drawing.Size(322, 79);
            this.txtTransSlipNote.TabIndex = 15;
            // 
            // label41
            // 
            this.label41.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(3, 3);
            this.label41.Margin = new System.Windows.Forms.Padding(3);
            this.label41.Name = "label41";
            this.label41.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label41.Size = new System.Drawing.Size(67, 14);
            this.label41.TabIndex = 46;
            this.label41.Text = "Delivery \r\nAddress:";
            // 
            // lblCustom1
            // 
            this.lblCustom1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCustom1.AutoSize = true;
            this.lblCustom1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblCustom1.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCustom1.Location = new System.Drawing.Point(275, 23);
            this.lblCustom1.Margin = new System.Windows.Forms.Padding(3);
            this.lblCustom1.Name = "lblCustom1";
            this.lblCustom1.Size = new System.Drawing.Size(71, 27);
            this.lblCustom1.TabIndex = 49;
            this.lblCustom1.Text = "Custom 1";
            this.lblCustom1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustom1.Visible = false;
            // 
            // lblCustom2
            // 
            this.lblCustom2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCustom2.AutoSize = true;
            this.lblCustom2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblCustom2.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCustom2.Location = new System.Drawing.Point(275, 107);
            this.lblCustom2.Margin = new System.Windows.Forms.Padding(3);
            this.lblCustom2.Name = "lblCustom2";
            this.lblCustom2.Size = new System.Drawing.Size(71, 27);
            this.lblCustom2.TabIndex = 50;
            this.lblCustom2.Text = "Custom 2";
            this.lblCustom2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustom2.Visible = false;
            // 
            // lblCustom3
            // 
            this.lblCustom3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCustom3.AutoSize = true;
            this.lblCustom3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblCustom3.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCustom3.Location = new System.Drawing.Point(275, 191);
            this.lblCustom3.Margin = new System.Windows.Forms.Padding(3);
            this.lblCustom3.Name = "lblCustom3";
            this.lblCustom3.Size = new System.Drawing.Size(71, 27);
            this.lblCustom3.TabIndex = 51;
            this.lblCustom3.Text = "Custom 3";
            this.lblCustom3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustom3.Visible = false;
            // 
            // lblCustom4
            // 
            this.lblCustom4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCustom4.AutoSize = true;
            this.lblCustom4.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblCustom4.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCustom4.Location = new System.Drawing.Point(275, 275);
            this.lblCustom4.Margin = new System.Windows.Forms.Padding(3);
            this.lblCustom4.Name = "lblCustom4";
            this.lblCustom4.Size = new System.Drawing.Size(71, 27);
            this.lblCustom4.TabIndex = 52;
            this.lblCustom4.Text = "Custom 4";
            this.lblCustom4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustom4.Visible = false;
            // 
            // lblCustom5
            // 
            this.lblCustom5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCustom5.AutoSize = true;
            this.lblCustom5.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblCustom5.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCustom5.Location = new System.Drawing.Point(275, 359);
            this.lblCustom5.Margin = new System.Windows.Forms.Padding(3);
            this.lblCustom5.Name = "lblCustom5";
            this.lblCustom5.Size = new System.Drawing.Size(71, 27);
            this.lblCustom5.TabIndex = 53;
            this.lblCustom5.Text = "Custom 5";
            this.lblCustom5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustom5.Visible = false;
            // 
            // lblCustom6
            // 
            this.lblCustom6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCustom6.AutoSize = true;
            this.lblCustom6.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblCustom6.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCustom6.Location = new System.Drawing.Point(275, 443);
            this.lblCustom6.Margin = new System.Windows.Forms.Padding(3);
            this.lblCustom6.Name = "lblCustom6";
            this.lblCustom6.Size = new System.Drawing.Size(71, 27);
            this.lblCustom6.TabIndex = 54;
            this.lblCustom6.Text = "Custom 6";
            this.lblCustom6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustom6.Visible = false;
            // 
            // txtCustom1
            // 
            this.txtCustom1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCustom1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCustom1.Location = new System.Drawing.Point(395, 23);
            this.txtCustom1.Name = "txtCustom1";
            this.txtCustom1.Size = new System.Drawing.Size(232, 27);
            this.txtCustom1.TabIndex = 0;
            this.txtCustom1.Visible = false;
            // 
            // txtCustom2
            // 
            this.txtCustom2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCustom2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCustom2.Location = new System.Drawing.Point(395, 107);
            this.txtCustom2.Name = "txtCustom2";
            this.txtCustom2.Size = new System.Drawing.Size(232, 27);
            this.txtCustom2.TabIndex = 2;
            this.txtCustom2.Visible = false;
            // 
            // txtCustom3
            // 
            this.txtCustom3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCustom3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCustom3.Location = new System.Drawing.Point(395, 191);
            this.txtCustom3.Name = "txtCustom3";
            this.txtCustom3.Size = new System.Drawing.Size(232, 27);
            this.txtCustom3.TabIndex = 4;
            this.txtCustom3.Visible = false;
            // 
            // txtCustom4
            // 
            this.txtCustom4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCustom4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCustom4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom4.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCustom4.Location = new System.Drawing.Point(395, 275);
            this.txtCustom4.Name = "txtCustom4";
            this.txtCustom4.Size = new System.Drawing.Size(232, 27);
            this.txtCustom4.TabIndex = 6;
            this.txtCustom4.Visible = false;
            // 
            // txtCustom5
            // 
            this.txtCustom5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCustom5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCustom5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom5.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCustom5.Location = new System.Drawing.Point(395, 359);
            this.txtCustom5.Name = "txtCustom5";
            this.txtCustom5.Size = new System.Drawing.Size(232, 27);
            this.txtCustom5.TabIndex = 8;
            this.txtCustom5.Visible = false;
            // 
            // txtCustom6
            // 
            this.txtCustom6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCustom6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCustom6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom6.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCustom6.Location = new System.Drawing.Point(395, 443);
            this.txtCustom6.Name = "txtCustom6";
            this.txtCustom6.Size = new System.Drawing.Size(232, 27);
            this.txtCustom6.TabIndex = 10;
            this.txtCustom6.Visible = false;
            // 
            // txtFlyOutStatementNote
            // 
            this.txtFlyOutStatementNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFlyOutStatementNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFlyOutStatementNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFlyOutStatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtFlyOutStatementNote.Location = new System.Drawing.Point(395, 625);
            this.txtFlyOutStatementNote.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.txtFlyOutStatementNote.Name = "txtFlyOutStatementNote";
            this.txtFlyOutStatementNote.Size = new System.Drawing.Size(302, 27);
            this.txtFlyOutStatementNote.TabIndex = 13;
            // 
            // lblFlyOutStatementNote
            // 
            this.lblFlyOutStatementNote.AutoSize = true;
            this.lblFlyOutStatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblFlyOutStatementNote.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblFlyOutStatementNote.Location = new System.Drawing.Point(275, 625);
            this.lblFlyOutStatementNote.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlyOutStatementNote.Name = "lblFlyOutStatementNote";
            this.lblFlyOutStatementNote.Size = new System.Drawing.Size(114, 20);
            this.lblFlyOutStatementNote.TabIndex = 62;
            this.lblFlyOutStatementNote.Text = "Statement Note";
            this.lblFlyOutStatementNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCustom1
            // 
            this.btnCustom1.AutoSize = true;
            this.btnCustom1.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.btnCustom1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCustom1.FlatAppearance.BorderSize = 2;
            this.btnCustom1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnCustom1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnCustom1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustom1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnCustom1.ForeColor = System.Drawing.Color.White;
            this.btnCustom1.Image = ((System.Drawing.Image)(resources.GetObject("btnCustom1.Image")));
            this.btnCustom1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCustom1.Location = new System.Drawing.Point(395, 56);
            this.btnCustom1.Name = "btnCustom1";
            this.btnCustom1.Size = new System.Drawing.Size(261, 45);
            this.btnCustom1.TabIndex = 1;
        }
    }
}
