namespace Program
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblNote.Location = new System.Drawing.Point(23, 266);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(160, 22);
			this.lblNote.TabIndex = 3;
			this.lblNote.Visible = false;
			//
			// tlpMain
			//
			this.tlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpMain.AutoScroll = true;
			this.tlpMain.AutoSize = false;
			this.tlpMain.ColumnCount = 9;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.526453F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.50994F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.37956F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49743F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.95797F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.0389F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.06585F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49743F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.526453F));
			this.tlpMain.Controls.Add(this.BtnTrans_SupplierSearch, 1, 0);
			this.tlpMain.Controls.Add(this.GrdTrans, 1, 3);
			this.tlpMain.Controls.Add(this.LblTotal_Label, 3, 5);
			this.tlpMain.Controls.Add(this.LblTrans_Total, 5, 5);
			this.tlpMain.Controls.Add(this.lblInvoiceNo, 1, 2);
			this.tlpMain.Controls.Add(this.lblTotalOwing, 1, 1);
			this.tlpMain.Controls.Add(this.BtnTrans_Details, 1, 4);
			this.tlpMain.Controls.Add(this.BtnTrans_ItemAdd, 7, 0);
			this.tlpMain.Controls.Add(this.TxtTrans_InvoiceNo, 2, 2);
			this.tlpMain.Controls.Add(this.BtnTrans_ItemSearch, 5, 0);
			this.tlpMain.Controls.Add(this.Btn_SupplierAdd, 4, 0);
			this.tlpMain.Controls.Add(this.DtpTrans_InvoiceDate, 6, 2);
			this.tlpMain.Controls.Add(this.lblInvoiceDate, 4, 2);
			this.tlpMain.Controls.Add(this.LblTrans_SubTotal, 7, 4);
			this.tlpMain.Controls.Add(this.LblSubTotal_Label, 6, 4);
			this.tlpMain.Controls.Add(this.LblTrans_TotalVat, 5, 4);
			this.tlpMain.Controls.Add(this.LblTotVAT_Label, 4, 4);
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 6;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.Size = new System.Drawing.Size(778, 580);
			this.tlpMain.TabIndex = 0;
			//
			// BtnTrans_SupplierSearch
			//
			this.BtnTrans_SupplierSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnTrans_SupplierSearch.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))));
			this.tlpMain.SetColumnSpan(this.BtnTrans_SupplierSearch, 3);
			this.BtnTrans_SupplierSearch.FlatAppearance.BorderSize = 0;
			this.BtnTrans_SupplierSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
			this.BtnTrans_SupplierSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
			this.BtnTrans_SupplierSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnTrans_SupplierSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.BtnTrans_SupplierSearch.ForeColor = System.Drawing.Color.White;
			this.BtnTrans_SupplierSearch.Image = global::Purchases.Properties.Resources.Client_Search;
			this.BtnTrans_SupplierSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtnTrans_SupplierSearch.Location = new System.Drawing.Point(30, 3);
			this.BtnTrans_SupplierSearch.Name = "BtnTrans_SupplierSearch";
			this.BtnTrans_SupplierSearch.Size = new System.Drawing.Size(330, 48);
			this.BtnTrans_SupplierSearch.TabIndex = 3;
			this.BtnTrans_SupplierSearch.Text = btnSupplierSearch_Label;
			this.BtnTrans_SupplierSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ToolTip.SetToolTip(this.BtnTrans_SupplierSearch, "Search for a supplier");
			this.BtnTrans_SupplierSearch.UseVisualStyleBackColor = false;
			this.BtnTrans_SupplierSearch.Click += new System.EventHandler(this.BtnSupplierSearch_Click);
			//
			// GrdTrans
			//
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.GrdTrans.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.GrdTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GrdTrans.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.GrdTrans.BackgroundColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))));
			this.GrdTrans.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.GrdTrans.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.GrdTrans.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(135)))), ((System.Int32)(((System.Byte)(65)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.GrdTrans.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.GrdTrans.ColumnHeadersHeight = 40;
			this.GrdTrans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.GrdTrans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cItemCode,
            this.cDescription,
            this.cQty,
            this.cQtyPurchased,
            this.cQtyBO,
            this.cDiscount,
            this.cTaxRate,
            this.cUnitPrice,
            this.cTotal,
            this.cMargin,
            this.cSellingPrice,
            this.cItemID,
            this.cQtyAvailable,
            this.cTotTax,
            this.cUnitTax,
            this.cIsProduct,
            this.cMaxDiscount,
            this.cOrigUnitPrice,
            this.cNote,
            this.cPicName,
            this.cItemDetails,
            this.cRelNo,
            this.cChangePrice,
            this.cChangeDescription,
            this.cAddToDescription});
			this.tlpMain.SetColumnSpan(this.GrdTrans, 7);
			this.GrdTrans.EnableHeadersVisualStyles = false;
			this.GrdTrans.GridColor = System.Drawing.Color.Gray;
			this.GrdTrans.Location = new System.Drawing.Point(30, 122);
			this.GrdTrans.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
			this.GrdTrans.MultiSelect = false;
			this.GrdTrans.Name = "GrdTrans";
			this.GrdTrans.RowHeadersVisible = false;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.GrdTrans.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.GrdTrans.RowTemplate.Height = 30;
			this.GrdTrans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.GrdTrans.ShowEditingIcon = false;
			this.GrdTrans.Size = new System.Drawing.Size(714, 338);
			this.GrdTrans.StandardTab = true;
			this.GrdTrans.TabIndex = 2;
			this.GrdTrans.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdTrans_CellBeginEdit);
			this.GrdTrans.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTrans_CellEndEdit);
			this.GrdTrans.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTrans_CellValueChanged);
			this.GrdTrans.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdTrans_EditingControlShowing);
			this.GrdTrans.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTrans_RowEnter);
			this.GrdTrans.Click += new System.EventHandler(this.GrdTrans_Click);
			this.GrdTrans.Enter += new System.EventHandler(this.GrdTrans_Enter);
			this.GrdTrans.Leave += new System.EventHandler(this.GrdTrans_Leave);
			//
			// cItemCode
			//
			this.cItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cItemCode.DefaultCellStyle = dataGridViewCellStyle4;
			this.cItemCode.FillWeight = 400F;
			this.cItemCode.HeaderText = "Item Code";
			this.cItemCode.Name = "cItemCode";
			//
			// cDescription
			//
			this.cDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.cDescription.DefaultCellStyle = dataGridViewCellStyle5;
			this.cDescription.FillWeight = 800F;
			this.cDescription.HeaderText = "Description";
			this.cDescription.Name = "cDescription";
			//
			// cQty
			//
			this.cQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cQty.DefaultCellStyle = dataGridViewCellStyle6;
			this.cQty.FillWeight = 200F;
			this.cQty.HeaderText = "Qty";
			this.cQty.Name = "cQty";
			//
			// cQtyPurchased
			//
			this.cQtyPurchased.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.cQtyPurchased.FillWeight = 200F;
			this.cQtyPurchased.HeaderText = "Qty Purchased";
			this.cQtyPurchased.Name = "cQtyPurchased";
			this.cQtyPurchased.ReadOnly = true;
			this.cQtyPurchased.Visible = false;
			//
			// cQtyBO
			//
			this.cQtyBO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.cQtyBO.FillWeight = 200F;
			this.cQtyBO.HeaderText = "Qty on BO";
			this.cQtyBO.Name = "cQtyBO";
			this.cQtyBO.ReadOnly = true;
			this.cQtyBO.Visible = false;
			//
			// cDiscount
			//
			this.cDiscount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cDiscount.DefaultCellStyle = dataGridViewCellStyle7;
			this.cDiscount.FillWeight = 200F;
			this.cDiscount.HeaderText = "Discount %";
			this.cDiscount.Name = "cDiscount";
			this.cDiscount.Visible = false;
			//
			// cTaxRate
			//
			this.cTaxRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cTaxRate.DefaultCellStyle = dataGridViewCellStyle8;
			this.cTaxRate.FillWeight = 200F;
			this.cTaxRate.HeaderText = "TaxRate";
			this.cTaxRate.Name = "cTaxRate";
			this.cTaxRate.Visible = false;
			//
			// cUnitPrice
			//
			this.cUnitPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cUnitPrice.DefaultCellStyle = dataGridViewCellStyle9;
			this.cUnitPrice.FillWeight = 300F;
			this.cUnitPrice.HeaderText = "Unit Price";
			this.cUnitPrice.Name = "cUnitPrice";
			//
			// cTotal
			//
			this.cTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cTotal.DefaultCellStyle = dataGridViewCellStyle10;
			this.cTotal.FillWeight = 300F;
			this.cTotal.HeaderText = "Total";
			this.cTotal.Name = "cTotal";
			//
			// cMargin
			//
			this.cMargin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cMargin.DefaultCellStyle = dataGridViewCellStyle11;
			this.cMargin.FillWeight = 200F;
			this.cMargin.HeaderText = "Sales Margin";
			this.cMargin.Name = "cMargin";
			this.cMargin.Visible = false;
			//
			// cSellingPrice
			//
			this.cSellingPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cSellingPrice.DefaultCellStyle = dataGridViewCellStyle12;
			this.cSellingPrice.FillWeight = 300F;
			this.cSellingPrice.HeaderText = "Selling Excl.";
			this.cSellingPrice.Name = "cSellingPrice";
			this.cSellingPrice.Visible = false;
			//
			// cItemID
			//
			this.cItemID.HeaderText = "ItemID";
			this.cItemID.Name = "cItemID";
			this.cItemID.Visible = false;
			//
			// cQtyAvailable
			//
			this.cQtyAvailable.HeaderText = "Qty Available";
			this.cQtyAvailable.Name = "cQtyAvailable";
			this.cQtyAvailable.Visible = false;
			//
			// cTotTax
			//
			this.cTotTax.HeaderText = "Tax";
			this.cTotTax.Name = "cTotTax";
			this.cTotTax.Visible = false;
			//
			// cUnitTax
			//
			this.cUnitTax.HeaderText = "UnitTax";
			this.cUnitTax.Name = "cUnitTax";
			this.cUnitTax.Visible = false;
			//
			// cIsProduct
			//
			this.cIsProduct.HeaderText = "IsProduct";
			this.cIsProduct.Name = "cIsProduct";
			this.cIsProduct.Visible = false;
			//
			// cMaxDiscount
			//
			this.cMaxDiscount.HeaderText = "MaxDiscount";
			this.cMaxDiscount.Name = "cMaxDiscount";
			this.cMaxDiscount.Visible = false;
			//
			// cOrigUnitPrice
			//
			this.cOrigUnitPrice.HeaderText = "OrigUnitPrice";
			this.cOrigUnitPrice.Name = "cOrigUnitPrice";
			this.cOrigUnitPrice.Visible = false;
			//
			// cNote
			//
			this.cNote.HeaderText = "Note";
			this.cNote.Name = "cNote";
			this.cNote.Visible = false;
			//
			// cPicName
			//
			this.cPicName.HeaderText = "PicName";
			this.cPicName.Name = "cPicName";
			this.cPicName.Visible = false;
			//
			// cItemDetails
			//
			this.cItemDetails.HeaderText = "Item Details";
			this.cItemDetails.Name = "cItemDetails";
			this.cItemDetails.Visible = false;
			//
			// cRelNo
			//
			this.cRelNo.HeaderText = "Related #";
			this.cRelNo.Name = "cRelNo";
			this.cRelNo.Visible = false;
			//
			// cChangePrice
			//
			this.cChangePrice.HeaderText = "ChangePrice";
			this.cChangePrice.Name = "cChangePrice";
			this.cChangePrice.Visible = false;
			//
			// cChangeDescription
			//
			this.cChangeDescription.HeaderText = "ChangeDescription";
			this.cChangeDescription.Name = "cChangeDescription";
			this.cChangeDescription.Visible = false;
			//
			// cAddToDescription
			//
			this.cAddToDescription.HeaderText = "Add To Description";
			this.cAddToDescription.Name = "cAddToDescription";
			this.cAddToDescription.Visible = false;
			//
			// LblTotal_Label
			//
			this.LblTotal_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LblTotal_Label.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.LblTotal_Label, 2);
			this.LblTotal_Label.Font = new System.Drawing.Font("Segoe UI Semilight", 28F);
			this.LblTotal_Label.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.LblTotal_Label.Location = new System.Drawing.Point(269, 501);
			this.LblTotal_Label.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.LblTotal_Label.Name = "LblTotal_Label";
			this.LblTotal_Label.Size = new System.Drawing.Size(184, 79);
			this.LblTotal_Label.TabIndex = 11;
			this.LblTotal_Label.Text = "Total";
			this.LblTotal_Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// LblTrans_Total
			//
			this.LblTrans_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LblTrans_Total.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.LblTrans_Total, 3);
			this.LblTrans_Total.Font = new System.Drawing.Font("Segoe UI Semilight", 32F);
			this.LblTrans_Total.ForeColor = System.Drawing.Color.White;
			this.LblTrans_Total.Location = new System.Drawing.Point(459, 501);
			this.LblTrans_Total.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.LblTrans_Total.Name = "LblTrans_Total";
			this.LblTrans_Total.Size = new System.Drawing.Size(285, 79);
			this.LblTrans_Total.TabIndex = 14;
			this.LblTrans_Total.Text = "0.00";
			this.LblTrans_Total.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// lblInvoiceNo
			//
			this.lblInvoiceNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInvoiceNo.AutoSize = true;
			this.lblInvoiceNo.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.lblInvoiceNo.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblInvoiceNo.Location = new System.Drawing.Point(30, 86);
			this.lblInvoiceNo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblInvoiceNo.Name = "lblInvoiceNo";
			this.lblInvoiceNo.Size = new System.Drawing.Size(153, 20);
			this.lblInvoiceNo.TabIndex = 29;
			this.lblInvoiceNo.Text = "Invoice No";
			this.lblInvoiceNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblTotalOwing
			//
			this.lblTotalOwing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotalOwing.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.lblTotalOwing, 2);
			this.lblTotalOwing.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.lblTotalOwing.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblTotalOwing.Location = new System.Drawing.Point(30, 57);
			this.lblTotalOwing.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblTotalOwing.Name = "lblTotalOwing";
			this.lblTotalOwing.Size = new System.Drawing.Size(233, 20);
			this.lblTotalOwing.TabIndex = 33;
			this.lblTotalOwing.Text = " Total Owing";
			this.lblTotalOwing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTotalOwing.Visible = false;
			//
			// BtnTrans_Details
			//
			this.BtnTrans_Details.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnTrans_Details.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))));
			this.tlpMain.SetColumnSpan(this.BtnTrans_Details, 2);
			this.BtnTrans_Details.FlatAppearance.BorderSize = 0;
			this.BtnTrans_Details.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
			this.BtnTrans_Details.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
			this.BtnTrans_Details.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnTrans_Details.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.BtnTrans_Details.ForeColor = System.Drawing.Color.White;
			this.BtnTrans_Details.Image = global::Purchases.Properties.Resources.Edit;
			this.BtnTrans_Details.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtnTrans_Details.Location = new System.Drawing.Point(30, 473);
			this.BtnTrans_Details.Name = "BtnTrans_Details";
			this.tlpMain.SetRowSpan(this.BtnTrans_Details, 2);
			this.BtnTrans_Details.Size = new System.Drawing.Size(233, 104);
			this.BtnTrans_Details.TabIndex = 8;
			this.BtnTrans_Details.Text = "Details";
			this.BtnTrans_Details.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtnTrans_Details.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.ToolTip.SetToolTip(this.BtnTrans_Details, "Add or Edit details for this transaction");
			this.BtnTrans_Details.UseVisualStyleBackColor = false;
			this.BtnTrans_Details.Click += new System.EventHandler(this.BtnTransDetails_Click);
			//
			// BtnTrans_ItemAdd
			//
			this.BtnTrans_ItemAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnTrans_ItemAdd.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))));
			this.BtnTrans_ItemAdd.FlatAppearance.BorderSize = 0;
			this.BtnTrans_ItemAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
			this.BtnTrans_ItemAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
			this.BtnTrans_ItemAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnTrans_ItemAdd.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.BtnTrans_ItemAdd.ForeColor = System.Drawing.Color.White;
			this.BtnTrans_ItemAdd.Image = global::Purchases.Properties.Resources.Items_add;
			this.BtnTrans_ItemAdd.Location = new System.Drawing.Point(650, 3);
			this.BtnTrans_ItemAdd.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.BtnTrans_ItemAdd.Name = "BtnTrans_ItemAdd";
			this.BtnTrans_ItemAdd.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.BtnTrans_ItemAdd.Size = new System.Drawing.Size(94, 48);
			this.BtnTrans_ItemAdd.TabIndex = 6;
			this.BtnTrans_ItemAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ToolTip.SetToolTip(this.BtnTrans_ItemAdd, "Create a new item");
			this.BtnTrans_ItemAdd.UseVisualStyleBackColor = false;
			this.BtnTrans_ItemAdd.Click += new System.EventHandler(this.BtnAddItem_Click);
			//
			// TxtTrans_InvoiceNo
			//
			this.TxtTrans_InvoiceNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpMain.SetColumnSpan(this.TxtTrans_InvoiceNo, 2);
			this.TxtTrans_InvoiceNo.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.TxtTrans_InvoiceNo.Location = new System.Drawing.Point(189, 80);
			this.TxtTrans_InvoiceNo.Name = "TxtTrans_InvoiceNo";
			this.TxtTrans_InvoiceNo.Size = new System.Drawing.Size(171, 29);
			this.TxtTrans_InvoiceNo.TabIndex = 34;
			this.TxtTrans_InvoiceNo.Leave += new System.EventHandler(this.TxtInvoiceNo_Leave);
			//
			// BtnTrans_ItemSearch
			//
			this.BtnTrans_ItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnTrans_ItemSearch.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))));
			this.tlpMain.SetColumnSpan(this.BtnTrans_ItemSearch, 2);
			this.BtnTrans_ItemSearch.FlatAppearance.BorderSize = 0;
			this.BtnTrans_ItemSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
			this.BtnTrans_ItemSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
			this.BtnTrans_ItemSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnTrans_ItemSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.BtnTrans_ItemSearch.ForeColor = System.Drawing.Color.White;
			this.BtnTrans_ItemSearch.Image = global::Purchases.Properties.Resources.Items_Search;
			this.BtnTrans_ItemSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtnTrans_ItemSearch.Location = new System.Drawing.Point(486, 3);
			this.BtnTrans_ItemSearch.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
			this.BtnTrans_ItemSearch.Name = "BtnTrans_ItemSearch";
			this.BtnTrans_ItemSearch.Size = new System.Drawing.Size(161, 48);
			this.BtnTrans_ItemSearch.TabIndex = 5;
			this.BtnTrans_ItemSearch.Text = "Items";
			this.BtnTrans_ItemSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtnTrans_ItemSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.ToolTip.SetToolTip(this.BtnTrans_ItemSearch, "Search for an item");
			this.BtnTrans_ItemSearch.UseVisualStyleBackColor = false;
			this.BtnTrans_ItemSearch.Click += new System.EventHandler(this.BtnItemSearch_Click);
			//
			// Btn_SupplierAdd
			//
			this.Btn_SupplierAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Btn_SupplierAdd.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))));
			this.Btn_SupplierAdd.FlatAppearance.BorderSize = 0;
			this.Btn_SupplierAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
			this.Btn_SupplierAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
			this.Btn_SupplierAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_SupplierAdd.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.Btn_SupplierAdd.ForeColor = System.Drawing.Color.White;
			this.Btn_SupplierAdd.Image = global::Purchases.Properties.Resources.Client_Add;
			this.Btn_SupplierAdd.Location = new System.Drawing.Point(363, 3);
			this.Btn_SupplierAdd.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.Btn_SupplierAdd.Name = "Btn_SupplierAdd";
			this.Btn_SupplierAdd.Size = new System.Drawing.Size(90, 48);
			this.Btn_SupplierAdd.TabIndex = 4;
			this.Btn_SupplierAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ToolTip.SetToolTip(this.Btn_SupplierAdd, "Create a new supplier");
			this.Btn_SupplierAdd.UseVisualStyleBackColor = false;
			this.Btn_SupplierAdd.Click += new System.EventHandler(this.BtnAddSupplier_Click);
			//
			// DtpTrans_InvoiceDate
			//
			this.DtpTrans_InvoiceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.DtpTrans_InvoiceDate.CalendarFont = new System.Drawing.Font("Segoe UI", 12F);
			this.tlpMain.SetColumnSpan(this.DtpTrans_InvoiceDate, 2);
			this.DtpTrans_InvoiceDate.CustomFormat = "dd MMMM yyy";
			this.DtpTrans_InvoiceDate.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.DtpTrans_InvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.DtpTrans_InvoiceDate.Location = new System.Drawing.Point(544, 81);
			this.DtpTrans_InvoiceDate.MinDate = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
			this.DtpTrans_InvoiceDate.Name = "DtpTrans_InvoiceDate";
			this.DtpTrans_InvoiceDate.Size = new System.Drawing.Size(200, 27);
			this.DtpTrans_InvoiceDate.TabIndex = 1;
			//
			// lblInvoiceDate
			//
			this.lblInvoiceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInvoiceDate.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.lblInvoiceDate, 2);
			this.lblInvoiceDate.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.lblInvoiceDate.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblInvoiceDate.Location = new System.Drawing.Point(366, 86);
			this.lblInvoiceDate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblInvoiceDate.Name = "lblInvoiceDate";
			this.lblInvoiceDate.Size = new System.Drawing.Size(172, 20);
			this.lblInvoiceDate.TabIndex = 31;
			this.lblInvoiceDate.Text = "Invoice Date";
			this.lblInvoiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// LblTrans_SubTotal
			//
			this.LblTrans_SubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LblTrans_SubTotal.AutoSize = true;
			this.LblTrans_SubTotal.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.LblTrans_SubTotal.ForeColor = System.Drawing.Color.White;
			this.LblTrans_SubTotal.Location = new System.Drawing.Point(653, 473);
			this.LblTrans_SubTotal.Margin = new System.Windows.Forms.Padding(3);
			this.LblTrans_SubTotal.Name = "LblTrans_SubTotal";
			this.LblTrans_SubTotal.Size = new System.Drawing.Size(91, 20);
			this.LblTrans_SubTotal.TabIndex = 12;
			this.LblTrans_SubTotal.Text = "0.00";
			this.LblTrans_SubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// LblSubTotal_Label
			//
			this.LblSubTotal_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LblSubTotal_Label.AutoSize = true;
			this.LblSubTotal_Label.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.LblSubTotal_Label.ForeColor = System.Drawing.Color.Gainsboro;
			this.LblSubTotal_Label.Location = new System.Drawing.Point(544, 473);
			this.LblSubTotal_Label.Margin = new System.Windows.Forms.Padding(3);
			this.LblSubTotal_Label.Name = "LblSubTotal_Label";
			this.LblSubTotal_Label.Size = new System.Drawing.Size(103, 20);
			this.LblSubTotal_Label.TabIndex = 9;
			this.LblSubTotal_Label.Text = "Sub Total";
			this.LblSubTotal_Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// LblTrans_TotalVat
			//
			this.LblTrans_TotalVat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LblTrans_TotalVat.AutoSize = true;
			this.LblTrans_TotalVat.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.LblTrans_TotalVat.ForeColor = System.Drawing.Color.White;
			this.LblTrans_TotalVat.Location = new System.Drawing.Point(459, 473);
			this.LblTrans_TotalVat.Margin = new System.Windows.Forms.Padding(3);
			this.LblTrans_TotalVat.Name = "LblTrans_TotalVat";
			this.LblTrans_TotalVat.Size = new System.Drawing.Size(79, 20);
			this.LblTrans_TotalVat.TabIndex = 13;
			this.LblTrans_TotalVat.Text = "0.00";
			this.LblTrans_TotalVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// LblTotVAT_Label
			//
			this.LblTotVAT_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LblTotVAT_Label.AutoSize = true;
			this.LblTotVAT_Label.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.LblTotVAT_Label.ForeColor = System.Drawing.Color.Gainsboro;
			this.LblTotVAT_Label.Location = new System.Drawing.Point(366, 473);
			this.LblTotVAT_Label.Margin = new System.Windows.Forms.Padding(3);
			this.LblTotVAT_Label.Name = "LblTotVAT_Label";
			this.LblTotVAT_Label.Size = new System.Drawing.Size(87, 20);
			this.LblTotVAT_Label.TabIndex = 10;
			this.LblTotVAT_Label.Text = "VAT / GST";
			this.LblTotVAT_Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// TabPage_SupplierSearch
			//
			this.TabPage_SupplierSearch.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))));
			this.TabPage_SupplierSearch.Controls.Add(this.TlpSupplierSearch);
			this.TabPage_SupplierSearch.Location = new System.Drawing.Point(4, 5);
			this.TabPage_SupplierSearch.Name = "TabPage_SupplierSearch";
			this.TabPage_SupplierSearch.Size = new System.Drawing.Size(1022, 623);
			this.TabPage_SupplierSearch.TabIndex = 5;
			//
			// TlpSupplierSearch
			//
			this.TlpSupplierSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TlpSupplierSearch.AutoSize = true;
			this.TlpSupplierSearch.ColumnCount = 6;
			this.TlpSupplierSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.TlpSupplierSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TlpSupplierSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TlpSupplierSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TlpSupplierSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.TlpSupplierSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.TlpSupplierSearch.Controls.Add(this.label13, 3, 1);
			this.TlpSupplierSearch.Controls.Add(this.TxtSupplierSearch, 4, 1);
			this.TlpSupplierSearch.Controls.Add(this.GrdSuppliers, 1, 3);
			this.TlpSupplierSearch.Controls.Add(this.OptSupplierSearch_SuppliersOwing, 1, 1);
			this.TlpSupplierSearch.Controls.Add(this.OptSupplierSearch_AllSuppliers, 2, 1);
			this.TlpSupplierSearch.Location = new System.Drawing.Point(0, 0);
			this.TlpSupplierSearch.Name = "TlpSupplierSearch";
			this.TlpSupplierSearch.RowCount = 5;
			this.TlpSupplierSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.TlpSupplierSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.TlpSupplierSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TlpSupplierSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.TlpSupplierSearch.Size = new System.Drawing.Size(1024, 576);
			this.TlpSupplierSearch.TabIndex = 0;
			//
			// label13
			//
			this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label13.ForeColor = System.Drawing.Color.Gainsboro;
			this.label13.Location = new System.Drawing.Point(612, 20);
			this.label13.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(75, 30);
			this.label13.TabIndex = 37;
			this.label13.Text = "Search";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// TxtSupplierSearch
			//
			this.TxtSupplierSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TxtSupplierSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TxtSupplierSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.TxtSupplierSearch.Location = new System.Drawing.Point(693, 23);
			this.TxtSupplierSearch.Name = "TxtSupplierSearch";
			this.TxtSupplierSearch.Size = new System.Drawing.Size(290, 27);
			this.TxtSupplierSearch.TabIndex = 0;
			this.TxtSupplierSearch.TextChanged += new System.EventHandler(this.TxtSupplierSearch_TextChanged);
			this.TxtSupplierSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSupplierSearch_KeyDown);
			//
			// GrdSuppliers
			//
			this.GrdSuppliers.AllowUserToAddRows = false;
			this.GrdSuppliers.AllowUserToDeleteRows = false;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GrdSuppliers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
			this.GrdSuppliers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GrdSuppliers.BackgroundColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))));
			this.GrdSuppliers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.GrdSuppliers.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.GrdSuppliers.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))));
			dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle14.ForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(135)))), ((System.Int32)(((System.Byte)(65)))));
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.GrdSuppliers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
			this.GrdSuppliers.ColumnHeadersHeight = 40;
			this.GrdSuppliers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSupplierNumber,
            this.cSupplierName,
            this.cSupplierBillingInfo,
            this.cSupplierEmail,
            this.cSupplierID,
            this.cSupplierContactNo,
            this.cSupplierTaxOnInvoice,
            this.cSupplierNote,
            this.cSupplierTotalDue,
            this.cSupplierDeliveryAddress});
			this.TlpSupplierSearch.SetColumnSpan(this.GrdSuppliers, 4);
			this.GrdSuppliers.EnableHeadersVisualStyles = false;
			this.GrdSuppliers.GridColor = System.Drawing.Color.Gray;
			this.GrdSuppliers.Location = new System.Drawing.Point(40, 76);
			this.GrdSuppliers.MultiSelect = false;
			this.GrdSuppliers.Name = "GrdSuppliers";
			this.GrdSuppliers.ReadOnly = true;
			this.GrdSuppliers.RowHeadersVisible = false;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GrdSuppliers.RowsDefaultCellStyle = dataGridViewCellStyle15;
			this.GrdSuppliers.RowTemplate.Height = 30;
			this.GrdSuppliers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.GrdSuppliers.ShowEditingIcon = false;
			this.GrdSuppliers.Size = new System.Drawing.Size(943, 457);
			this.GrdSuppliers.StandardTab = true;
			this.GrdSuppliers.TabIndex = 1;
			this.GrdSuppliers.Enter += new System.EventHandler(this.GrdSuppliers_Enter);
			this.GrdSuppliers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdSuppliers_KeyDown);
			this.GrdSuppliers.Leave += new System.EventHandler(this.GrdSuppliers_Leave);
			this.GrdSuppliers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GrdSuppliers_MouseDoubleClick);
			//
			// cSupplierNumber
			//
			this.cSupplierNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cSupplierNumber.DefaultCellStyle = dataGridViewCellStyle16;
			this.cSupplierNumber.FillWeight = 300F;
			this.cSupplierNumber.HeaderText = "Supplier #";
			this.cSupplierNumber.Name = "cSupplierNumber";
			this.cSupplierNumber.ReadOnly = true;
			//
			// cSupplierName
			//
			this.cSupplierName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cSupplierName.DefaultCellStyle = dataGridViewCellStyle17;
			this.cSupplierName.FillWeight = 600F;
			this.cSupplierName.HeaderText = "Name";
			this.cSupplierName.Name = "cSupplierName";
			this.cSupplierName.ReadOnly = true;
			//
			// cSupplierBillingInfo
			//
			this.cSupplierBillingInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cSupplierBillingInfo.DefaultCellStyle = dataGridViewCellStyle18;
			this.cSupplierBillingInfo.FillWeight = 600F;
			this.cSupplierBillingInfo.HeaderText = "Billing Info";
			this.cSupplierBillingInfo.Name = "cSupplierBillingInfo";
			this.cSupplierBillingInfo.ReadOnly = true;
			//
			// cSupplierEmail
			//
			this.cSupplierEmail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cSupplierEmail.DefaultCellStyle = dataGridViewCellStyle19;
			this.cSupplierEmail.FillWeight = 700F;
			this.cSupplierEmail.HeaderText = "Email Address";
			this.cSupplierEmail.Name = "cSupplierEmail";
			this.cSupplierEmail.ReadOnly = true;
			//
			// cSupplierID
			//
			this.cSupplierID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cSupplierID.DefaultCellStyle = dataGridViewCellStyle20;
			this.cSupplierID.FillWeight = 300F;
			this.cSupplierID.HeaderText = "ID";
			this.cSupplierID.Name = "cSupplierID";
			this.cSupplierID.ReadOnly = true;
			this.cSupplierID.Visible = false;
			//
			// cSupplierContactNo
			//
			this.cSupplierContactNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cSupplierContactNo.DefaultCellStyle = dataGridViewCellStyle21;
			this.cSupplierContactNo.FillWeight = 300F;
			this.cSupplierContactNo.HeaderText = "Conact No";
			this.cSupplierContactNo.Name = "cSupplierContactNo";
			this.cSupplierContactNo.ReadOnly = true;
			//
			// cSupplierTaxOnInvoice
			//
			this.cSupplierTaxOnInvoice.HeaderText = "TaxOnInvoice";
			this.cSupplierTaxOnInvoice.Name = "cSupplierTaxOnInvoice";
			this.cSupplierTaxOnInvoice.ReadOnly = true;
			this.cSupplierTaxOnInvoice.Visible = false;
			//
			// cSupplierNote
			//
			this.cSupplierNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cSupplierNote.DefaultCellStyle = dataGridViewCellStyle22;
			this.cSupplierNote.FillWeight = 600F;
			this.cSupplierNote.HeaderText = "Note";
			this.cSupplierNote.Name = "cSupplierNote";
			this.cSupplierNote.ReadOnly = true;
			//
			// cSupplierTotalDue
			//
			this.cSupplierTotalDue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cSupplierTotalDue.DefaultCellStyle = dataGridViewCellStyle23;
			this.cSupplierTotalDue.FillWeight = 300F;
			this.cSupplierTotalDue.HeaderText = "Total Due";
			this.cSupplierTotalDue.Name = "cSupplierTotalDue";
			this.cSupplierTotalDue.ReadOnly = true;
			//
			// cSupplierDeliveryAddress
			//
			this.cSupplierDeliveryAddress.HeaderText = "DeliveryAddress";
			this.cSupplierDeliveryAddress.Name = "cSupplierDeliveryAddress";
			this.cSupplierDeliveryAddress.ReadOnly = true;
			this.cSupplierDeliveryAddress.Visible = false;
			//
			// OptSupplierSearch_SuppliersOwing
			//
			this.OptSupplierSearch_SuppliersOwing.AutoSize = true;
			this.OptSupplierSearch_SuppliersOwing.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.OptSupplierSearch_SuppliersOwing.ForeColor = System.Drawing.Color.Gainsboro;
			this.OptSupplierSearch_SuppliersOwing.Location = new System.Drawing.Point(40, 23);
			this.OptSupplierSearch_SuppliersOwing.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.OptSupplierSearch_SuppliersOwing.Name = "OptSupplierSearch_SuppliersOwing";
			this.OptSupplierSearch_SuppliersOwing.Size = new System.Drawing.Size(135, 24);
			this.OptSupplierSearch_SuppliersOwing.TabIndex = 40;
			this.OptSupplierSearch_SuppliersOwing.Text = "Suppliers Owing";
			this.OptSupplierSearch_SuppliersOwing.UseVisualStyleBackColor = true;
			this.OptSupplierSearch_SuppliersOwing.Click += new System.EventHandler(this.OptSupplierSearch_SuppliersOwing_Click);
			//
			// OptSupplierSearch_AllSuppliers
			//
			this.OptSupplierSearch_AllSuppliers.AutoSize = true;
			this.OptSupplierSearch_AllSuppliers.Checked = true;
			this.OptSupplierSearch_AllSuppliers.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.OptSupplierSearch_AllSuppliers.ForeColor = System.Drawing.Color.Gainsboro;
			this.OptSupplierSearch_AllSuppliers.Location = new System.Drawing.Point(200, 23);
			this.OptSupplierSearch_AllSuppliers.Margin = new System.Windows.Forms.Padding(15, 3, 10, 3);
			this.OptSupplierSearch_AllSuppliers.Name = "OptSupplierSearch_AllSuppliers";
			this.OptSupplierSearch_AllSuppliers.Size = new System.Drawing.Size(110, 24);
			this.OptSupplierSearch_AllSuppliers.TabIndex = 41;
			this.OptSupplierSearch_AllSuppliers.TabStop = true;
			this.OptSupplierSearch_AllSuppliers.Text = "All Suppliers";
			this.OptSupplierSearch_AllSuppliers.UseVisualStyleBackColor = true;
			this.OptSupplierSearch_AllSuppliers.Click += new System.EventHandler(this.OptSupplierSearch_AllSuppliers_Click);
			//
			// TabPage_SupplierDetails
			//
			this.TabPage_SupplierDetails.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))));
			this.TabPage_SupplierDetails.Controls.Add(this.TlpSupplierDetails);
			this.TabPage_SupplierDetails.Location = new System.Drawing.Point(4, 5);
			this.TabPage_SupplierDetails.Name = "TabPage_SupplierDetails";
			this.TabPage_SupplierDetails.Size = new System.Drawing.Size(1022, 623);
			this.TabPage_SupplierDetails.TabIndex = 13;
			this.TabPage_SupplierDetails.Text = "Supplier Details";
			//
			// TlpSupplierDetails
			//
			this.TlpSupplierDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TlpSupplierDetails.AutoScroll = true;
			this.TlpSupplierDetails.ColumnCount = 4;
			this.TlpSupplierDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TlpSupplierDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TlpSupplierDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TlpSupplierDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TlpSupplierDetails.Controls.Add(this.TxtSupplierAddress, 2, 3);
			this.TlpSupplierDetails.Controls.Add(this.label24, 1, 3);
			this.TlpSupplierDetails.Controls.Add(this.TxtSupplierEmail, 2, 5);
			this.TlpSupplierDetails.Controls.Add(this.label25, 1, 5);
			this.TlpSupplierDetails.Controls.Add(this.label26, 1, 6);
			this.TlpSupplierDetails.Controls.Add(this.TxtSupplierContactNo, 2, 6);
			this.TlpSupplierDetails.Controls.Add(this.groupBox1, 2, 8);
			this.TlpSupplierDetails.Controls.Add(this.label11, 1, 8);
			this.TlpSupplierDetails.Controls.Add(this.TxtSupplierNote, 2, 7);
			this.TlpSupplierDetails.Controls.Add(this.label31, 1, 7);
			this.TlpSupplierDetails.Controls.Add(this.TxtSupplierName, 2, 2);
			this.TlpSupplierDetails.Controls.Add(this.LblSupplierExist, 2, 1);
			this.TlpSupplierDetails.Controls.Add(this.TxtSupplierNumber, 2, 0);
			this.TlpSupplierDetails.Controls.Add(this.label30, 1, 0);
			this.TlpSupplierDetails.Controls.Add(this.label2, 1, 2);
			this.TlpSupplierDetails.Location = new System.Drawing.Point(4, 3);
			this.TlpSupplierDetails.Name = "TlpSupplierDetails";
			this.TlpSupplierDetails.RowCount = 10;
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TlpSupplierDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.TlpSupplierDetails.Size = new System.Drawing.Size(1015, 571);
			this.TlpSupplierDetails.TabIndex = 4;
			//
			// TxtSupplierAddress
			//
			this.TxtSupplierAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.TxtSupplierAddress.BackColor = System.Drawing.Color.WhiteSmoke;
			this.TxtSupplierAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TxtSupplierAddress.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.TxtSupplierAddress.Location = new System.Drawing.Point(337, 96);
			this.TxtSupplierAddress.Multiline = true;
			this.TxtSupplierAddress.Name = "TxtSupplierAddress";
			this.TlpSupplierDetails.SetRowSpan(this.TxtSupplierAddress, 2);
			this.TxtSupplierAddress.Size = new System.Drawing.Size(300, 90);
			this.TxtSupplierAddress.TabIndex = 2;
			//
			// label24
			//
			this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label24.ForeColor = System.Drawing.Color.Gainsboro;
			this.label24.Location = new System.Drawing.Point(168, 96);
			this.label24.Margin = new System.Windows.Forms.Padding(3);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(163, 20);
			this.label24.TabIndex = 25;
			this.label24.Text = "Physical/Postal Address";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// TxtSupplierEmail
			//
			this.TxtSupplierEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.TxtSupplierEmail.BackColor = System.Drawing.Color.WhiteSmoke;
			this.TxtSupplierEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TxtSupplierEmail.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.TxtSupplierEmail.Location = new System.Drawing.Point(337, 192);
			this.TxtSupplierEmail.Name = "TxtSupplierEmail";
			this.TxtSupplierEmail.Size = new System.Drawing.Size(380, 27);
			this.TxtSupplierEmail.TabIndex = 3;
			//
			// label25
			//
			this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label25.ForeColor = System.Drawing.Color.Gainsboro;
			this.label25.Location = new System.Drawing.Point(168, 192);
			this.label25.Margin = new System.Windows.Forms.Padding(3);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(52, 27);
			this.label25.TabIndex = 26;
			this.label25.Text = "E-mail";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label26
			//
			this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label26.ForeColor = System.Drawing.Color.Gainsboro;
			this.label26.Location = new System.Drawing.Point(168, 225);
			this.label26.Margin = new System.Windows.Forms.Padding(3);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(84, 27);
			this.label26.TabIndex = 27;
			this.label26.Text = "Contact No";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// TxtSupplierContactNo
			//
			this.TxtSupplierContactNo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.TxtSupplierContactNo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.TxtSupplierContactNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TxtSupplierContactNo.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.TxtSupplierContactNo.Location = new System.Drawing.Point(337, 225);
			this.TxtSupplierContactNo.Name = "TxtSupplierContactNo";
			this.TxtSupplierContactNo.Size = new System.Drawing.Size(300, 27);
			this.TxtSupplierContactNo.TabIndex = 4;
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.OptTaxExclusive);
			this.groupBox1.Controls.Add(this.OptTaxInclusive);
			this.groupBox1.Controls.Add(this.OptNoTax);
			this.groupBox1.Location = new System.Drawing.Point(337, 364);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(380, 218);
			this.groupBox1.TabIndex = 29;
			this.groupBox1.TabStop = false;
			//
			// OptTaxExclusive
			//
			this.OptTaxExclusive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
			this.OptTaxExclusive.Appearance = System.Windows.Forms.Appearance.Button;
			this.OptTaxExclusive.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(91)))));
			this.OptTaxExclusive.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.OptTaxExclusive.FlatAppearance.BorderSize = 2;
			this.OptTaxExclusive.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(135)))), ((System.Int32)(((System.Byte)(65)))));
			this.OptTaxExclusive.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(135)))), ((System.Int32)(((System.Byte)(65)))));
			this.OptTaxExclusive.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(160)))), ((System.Int32)(((System.Byte)(144)))));
			this.OptTaxExclusive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OptTaxExclusive.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.OptTaxExclusive.ForeColor = System.Drawing.Color.White;
			this.OptTaxExclusive.Location = new System.Drawing.Point(24, 88);
			this.OptTaxExclusive.Name = "OptTaxExclusive";
			this.OptTaxExclusive.Size = new System.Drawing.Size(328, 45);
			this.OptTaxExclusive.TabIndex = 1;
			this.OptTaxExclusive.Text = "Excluded in Unit Price";
			this.OptTaxExclusive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.OptTaxExclusive.UseVisualStyleBackColor = false;
			//
			// OptTaxInclusive
			//
			this.OptTaxInclusive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
			this.OptTaxInclusive.Appearance = System.Windows.Forms.Appearance.Button;
			this.OptTaxInclusive.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(91)))));
			this.OptTaxInclusive.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.OptTaxInclusive.FlatAppearance.BorderSize = 2;
			this.OptTaxInclusive.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(135)))), ((System.Int32)(((System.Byte)(65)))));
			this.OptTaxInclusive.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(135)))), ((System.Int32)(((System.Byte)(65)))));
			this.OptTaxInclusive.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(160)))), ((System.Int32)(((System.Byte)(144)))));
			this.OptTaxInclusive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OptTaxInclusive.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.OptTaxInclusive.ForeColor = System.Drawing.Color.White;
			this.OptTaxInclusive.Location = new System.Drawing.Point(24, 154);
			this.OptTaxInclusive.Name = "OptTaxInclusive";
			this.OptTaxInclusive.Size = new System.Drawing.Size(328, 45);
			this.OptTaxInclusive.TabIndex = 2;
			this.OptTaxInclusive.Text = "Included in Unit Price";
			this.OptTaxInclusive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.OptTaxInclusive.UseVisualStyleBackColor = false;
			//
			// OptNoTax
			//
			this.OptNoTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
			this.OptNoTax.Appearance = System.Windows.Forms.Appearance.Button;
			this.OptNoTax.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(91)))));
			this.OptNoTax.Checked = true;
			this.OptNoTax.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.OptNoTax.FlatAppearance.BorderSize = 2;
			this.OptNoTax.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(135)))), ((System.Int32)(((System.Byte)(65)))));
			this.OptNoTax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(135)))), ((System.Int32)(((System.Byte)(65)))));
			this.OptNoTax.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(160)))), ((System.Int32)(((System.Byte)(144)))));
			this.OptNoTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OptNoTax.Font = new System.Drawing.Font("Segoe UI", 11F);
		}
	}
}
