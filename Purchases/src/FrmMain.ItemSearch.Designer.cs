namespace Program
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        private void InitializeComponentPart3()
        {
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
            this.OptNoTax.ForeColor = System.Drawing.Color.White;
            this.OptNoTax.Location = new System.Drawing.Point(24, 22);
            this.OptNoTax.Name = "OptNoTax";
            this.OptNoTax.Size = new System.Drawing.Size(328, 45);
            this.OptNoTax.TabIndex = 0;
            this.OptNoTax.TabStop = true;
            this.OptNoTax.Text = "No Tax shown";
            this.OptNoTax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OptNoTax.UseVisualStyleBackColor = false;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label11.ForeColor = System.Drawing.Color.Gainsboro;
            this.label11.Location = new System.Drawing.Point(168, 364);
            this.label11.Margin = new System.Windows.Forms.Padding(3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(87, 225);
            this.label11.TabIndex = 30;
            this.label11.Text = "Tax on Supplier Invoice";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtSupplierNote
            // 
            this.TxtSupplierNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtSupplierNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtSupplierNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtSupplierNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtSupplierNote.Location = new System.Drawing.Point(337, 258);
            this.TxtSupplierNote.Multiline = true;
            this.TxtSupplierNote.Name = "TxtSupplierNote";
            this.TxtSupplierNote.Size = new System.Drawing.Size(380, 100);
            this.TxtSupplierNote.TabIndex = 5;
            // 
            // label31
            // 
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label31.ForeColor = System.Drawing.Color.Gainsboro;
            this.label31.Location = new System.Drawing.Point(168, 258);
            this.label31.Margin = new System.Windows.Forms.Padding(3);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(42, 100);
            this.label31.TabIndex = 52;
            this.label31.Text = "Note";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtSupplierName
            // 
            this.TxtSupplierName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSupplierName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtSupplierName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtSupplierName.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtSupplierName.Location = new System.Drawing.Point(337, 63);
            this.TxtSupplierName.Name = "TxtSupplierName";
            this.TxtSupplierName.Size = new System.Drawing.Size(510, 27);
            this.TxtSupplierName.TabIndex = 1;
            this.TxtSupplierName.Leave += new System.EventHandler(this.TxtSupplierName_Leave);
            // 
            // LblSupplierExist
            // 
            this.LblSupplierExist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblSupplierExist.AutoSize = true;
            this.LblSupplierExist.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.LblSupplierExist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(205)))), ((int)(((byte)(6)))));
            this.LblSupplierExist.Location = new System.Drawing.Point(337, 36);
            this.LblSupplierExist.Margin = new System.Windows.Forms.Padding(3);
            this.LblSupplierExist.Name = "LblSupplierExist";
            this.LblSupplierExist.Size = new System.Drawing.Size(428, 21);
            this.LblSupplierExist.TabIndex = 65;
            this.LblSupplierExist.Text = "The supplier already exist. Provide a unique supplier number";
            this.LblSupplierExist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblSupplierExist.Visible = false;
            // 
            // TxtSupplierNumber
            // 
            this.TxtSupplierNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtSupplierNumber.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtSupplierNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtSupplierNumber.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtSupplierNumber.Location = new System.Drawing.Point(337, 3);
            this.TxtSupplierNumber.Name = "TxtSupplierNumber";
            this.TxtSupplierNumber.Size = new System.Drawing.Size(200, 27);
            this.TxtSupplierNumber.TabIndex = 0;
            this.TxtSupplierNumber.Leave += new System.EventHandler(this.TxtSupplierNumber_Leave);
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label30.ForeColor = System.Drawing.Color.Gainsboro;
            this.label30.Location = new System.Drawing.Point(168, 3);
            this.label30.Margin = new System.Windows.Forms.Padding(3);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(122, 27);
            this.label30.TabIndex = 67;
            this.label30.Text = "Supplier Number";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label2.ForeColor = System.Drawing.Color.Gainsboro;
            this.label2.Location = new System.Drawing.Point(168, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 33);
            this.label2.TabIndex = 22;
            this.label2.Text = "Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_ItemSearch
            // 
            this.TabPage_ItemSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.TabPage_ItemSearch.Controls.Add(this.tlpItemSearch);
            this.TabPage_ItemSearch.Location = new System.Drawing.Point(4, 5);
            this.TabPage_ItemSearch.Name = "TabPage_ItemSearch";
            this.TabPage_ItemSearch.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_ItemSearch.TabIndex = 8;
            // 
            // tlpItemSearch
            // 
            this.tlpItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemSearch.ColumnCount = 5;
            this.tlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.tlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlpItemSearch.Controls.Add(this.GrdItemSearch, 1, 3);
            this.tlpItemSearch.Controls.Add(this.label12, 2, 1);
            this.tlpItemSearch.Controls.Add(this.TxtItemSearch, 3, 1);
            this.tlpItemSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpItemSearch.Name = "tlpItemSearch";
            this.tlpItemSearch.RowCount = 5;
            this.tlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemSearch.Size = new System.Drawing.Size(1024, 576);
            this.tlpItemSearch.TabIndex = 0;
            // 
            // GrdItemSearch
            // 
            this.GrdItemSearch.AllowUserToAddRows = false;
            this.GrdItemSearch.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrdItemSearch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.GrdItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdItemSearch.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.GrdItemSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GrdItemSearch.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.GrdItemSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdItemSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.GrdItemSearch.ColumnHeadersHeight = 40;
            this.GrdItemSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSearchItemCode,
            this.cSearchDescription,
            this.cSearchQtyAvailable,
            this.cSearchOrderNo,
            this.cSearchUnitPrice,
            this.cSearchUnitTax,
            this.cSearchTaxRate,
            this.cSearchIsProduct,
            this.cSearchItemID,
            this.cSearchMaxDiscount,
            this.cSearchIsNegativeItem,
            this.cSearchPicName,
            this.cSearchNote,
            this.cSearchItemDetails,
            this.cSearchChangePrice,
            this.cSearchChangeDescription,
            this.cSearchAddToDescription,
            this.cSearchSellingPriceExcl,
            this.cSearchSellingPriceIncl});
            this.tlpItemSearch.SetColumnSpan(this.GrdItemSearch, 3);
            this.GrdItemSearch.EnableHeadersVisualStyles = false;
            this.GrdItemSearch.GridColor = System.Drawing.Color.Gray;
            this.GrdItemSearch.Location = new System.Drawing.Point(61, 76);
            this.GrdItemSearch.Name = "GrdItemSearch";
            this.GrdItemSearch.ReadOnly = true;
            this.GrdItemSearch.RowHeadersVisible = false;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrdItemSearch.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.GrdItemSearch.RowTemplate.Height = 30;
            this.GrdItemSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GrdItemSearch.ShowEditingIcon = false;
            this.GrdItemSearch.Size = new System.Drawing.Size(899, 477);
            this.GrdItemSearch.StandardTab = true;
            this.GrdItemSearch.TabIndex = 33;
            this.GrdItemSearch.Enter += new System.EventHandler(this.GrdItemSearch_Enter);
            this.GrdItemSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdItemSearch_KeyDown);
            this.GrdItemSearch.Leave += new System.EventHandler(this.GrdItemSearch_Leave);
            this.GrdItemSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GrdItemSearch_MouseDoubleClick);
            // 
            // cSearchItemCode
            // 
            this.cSearchItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cSearchItemCode.DefaultCellStyle = dataGridViewCellStyle10;
            this.cSearchItemCode.FillWeight = 500F;
            this.cSearchItemCode.HeaderText = "Item Code";
            this.cSearchItemCode.Name = "cSearchItemCode";
            this.cSearchItemCode.ReadOnly = true;
            // 
            // cSearchDescription
            // 
            this.cSearchDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cSearchDescription.DefaultCellStyle = dataGridViewCellStyle11;
            this.cSearchDescription.FillWeight = 1000F;
            this.cSearchDescription.HeaderText = "Description";
            this.cSearchDescription.Name = "cSearchDescription";
            this.cSearchDescription.ReadOnly = true;
            // 
            // cSearchQtyAvailable
            // 
            this.cSearchQtyAvailable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cSearchQtyAvailable.DefaultCellStyle = dataGridViewCellStyle12;
            this.cSearchQtyAvailable.FillWeight = 200F;
            this.cSearchQtyAvailable.HeaderText = "Qty";
            this.cSearchQtyAvailable.Name = "cSearchQtyAvailable";
            this.cSearchQtyAvailable.ReadOnly = true;
            // 
            // cSearchOrderNo
            // 
            this.cSearchOrderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cSearchOrderNo.FillWeight = 400F;
            this.cSearchOrderNo.HeaderText = "Order #";
            this.cSearchOrderNo.Name = "cSearchOrderNo";
            this.cSearchOrderNo.ReadOnly = true;
            this.cSearchOrderNo.Visible = false;
            // 
            // cSearchUnitPrice
            // 
            this.cSearchUnitPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.cSearchUnitPrice.DefaultCellStyle = dataGridViewCellStyle13;
            this.cSearchUnitPrice.FillWeight = 400F;
            this.cSearchUnitPrice.HeaderText = "Unit Price";
            this.cSearchUnitPrice.Name = "cSearchUnitPrice";
            this.cSearchUnitPrice.ReadOnly = true;
            // 
            // cSearchUnitTax
            // 
            this.cSearchUnitTax.HeaderText = "Unit Tax";
            this.cSearchUnitTax.Name = "cSearchUnitTax";
            this.cSearchUnitTax.ReadOnly = true;
            this.cSearchUnitTax.Visible = false;
            // 
            // cSearchTaxRate
            // 
            this.cSearchTaxRate.HeaderText = "Tax Rate";
            this.cSearchTaxRate.Name = "cSearchTaxRate";
            this.cSearchTaxRate.ReadOnly = true;
            this.cSearchTaxRate.Visible = false;
            // 
            // cSearchIsProduct
            // 
            this.cSearchIsProduct.HeaderText = "IsProduct";
            this.cSearchIsProduct.Name = "cSearchIsProduct";
            this.cSearchIsProduct.ReadOnly = true;
            this.cSearchIsProduct.Visible = false;
            // 
            // cSearchItemID
            // 
            this.cSearchItemID.HeaderText = "Item ID";
            this.cSearchItemID.Name = "cSearchItemID";
            this.cSearchItemID.ReadOnly = true;
            this.cSearchItemID.Visible = false;
            // 
            // cSearchMaxDiscount
            // 
            this.cSearchMaxDiscount.HeaderText = "MaxDiscount";
            this.cSearchMaxDiscount.Name = "cSearchMaxDiscount";
            this.cSearchMaxDiscount.ReadOnly = true;
            this.cSearchMaxDiscount.Visible = false;
            // 
            // cSearchIsNegativeItem
            // 
            this.cSearchIsNegativeItem.HeaderText = "isNegativeItem";
            this.cSearchIsNegativeItem.Name = "cSearchIsNegativeItem";
            this.cSearchIsNegativeItem.ReadOnly = true;
            this.cSearchIsNegativeItem.Visible = false;
            // 
            // cSearchPicName
            // 
            this.cSearchPicName.HeaderText = "PicName";
            this.cSearchPicName.Name = "cSearchPicName";
            this.cSearchPicName.ReadOnly = true;
            this.cSearchPicName.Visible = false;
            // 
            // cSearchNote
            // 
            this.cSearchNote.HeaderText = "Note";
            this.cSearchNote.Name = "cSearchNote";
            this.cSearchNote.ReadOnly = true;
            this.cSearchNote.Visible = false;
            // 
            // cSearchItemDetails
            // 
            this.cSearchItemDetails.HeaderText = "ItemDetails";
            this.cSearchItemDetails.Name = "cSearchItemDetails";
            this.cSearchItemDetails.ReadOnly = true;
            this.cSearchItemDetails.Visible = false;
            // 
            // cSearchChangePrice
            // 
            this.cSearchChangePrice.HeaderText = "Change Price";
            this.cSearchChangePrice.Name = "cSearchChangePrice";
            this.cSearchChangePrice.ReadOnly = true;
            this.cSearchChangePrice.Visible = false;
            // 
            // cSearchChangeDescription
            // 
            this.cSearchChangeDescription.HeaderText = "Change Description";
            this.cSearchChangeDescription.Name = "cSearchChangeDescription";
            this.cSearchChangeDescription.ReadOnly = true;
            this.cSearchChangeDescription.Visible = false;
            // 
            // cSearchAddToDescription
            // 
            this.cSearchAddToDescription.HeaderText = "Add to Description";
            this.cSearchAddToDescription.Name = "cSearchAddToDescription";
            this.cSearchAddToDescription.ReadOnly = true;
            this.cSearchAddToDescription.Visible = false;
            // 
            // cSearchSellingPriceExcl
            // 
            this.cSearchSellingPriceExcl.HeaderText = "SellingExcl";
            this.cSearchSellingPriceExcl.Name = "cSearchSellingPriceExcl";
            this.cSearchSellingPriceExcl.ReadOnly = true;
            this.cSearchSellingPriceExcl.Visible = false;
            // 
            // cSearchSellingPriceIncl
            // 
            this.cSearchSellingPriceIncl.HeaderText = "Selling Price Incl";
            this.cSearchSellingPriceIncl.Name = "cSearchSellingPriceIncl";
            this.cSearchSellingPriceIncl.ReadOnly = true;
            this.cSearchSellingPriceIncl.Visible = false;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label12.ForeColor = System.Drawing.Color.Gainsboro;
            this.label12.Location = new System.Drawing.Point(650, 20);
            this.label12.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 30);
            this.label12.TabIndex = 34;
            this.label12.Text = "Search";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtItemSearch
            // 
            this.TxtItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtItemSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtItemSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtItemSearch.Location = new System.Drawing.Point(731, 23);
            this.TxtItemSearch.Name = "TxtItemSearch";
            this.TxtItemSearch.Size = new System.Drawing.Size(229, 27);
            this.TxtItemSearch.TabIndex = 35;
            this.TxtItemSearch.TextChanged += new System.EventHandler(this.TxtItemSearch_TextChanged);
            this.TxtItemSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtItemSearch_KeyDown);
            // 
            // TabPage_ItemDetails
            // 
            this.TabPage_ItemDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.TabPage_ItemDetails.Controls.Add(this.TlpItemDetails);
            this.TabPage_ItemDetails.Location = new System.Drawing.Point(4, 5);
            this.TabPage_ItemDetails.Name = "TabPage_ItemDetails";
            this.TabPage_ItemDetails.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_ItemDetails.TabIndex = 14;
            this.TabPage_ItemDetails.Text = "Item Details";
            // 
            // TlpItemDetails
            // 
            this.TlpItemDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TlpItemDetails.AutoScroll = true;
            this.TlpItemDetails.ColumnCount = 6;
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpItemDetails.Controls.Add(this.LblItemCode, 1, 2);
            this.TlpItemDetails.Controls.Add(this.LblSellingPrice, 1, 9);
            this.TlpItemDetails.Controls.Add(this.LblSellingIncl, 1, 11);
            this.TlpItemDetails.Controls.Add(this.TxtItemCode, 2, 2);
            this.TlpItemDetails.Controls.Add(this.TxtSellingPrice, 2, 9);
            this.TlpItemDetails.Controls.Add(this.TxtSellingIncl, 2, 11);
            this.TlpItemDetails.Controls.Add(this.LblItemExist, 2, 3);
            this.TlpItemDetails.Controls.Add(this.TxtCostPrice, 2, 6);
            this.TlpItemDetails.Controls.Add(this.LblCostPrice, 1, 6);
            this.TlpItemDetails.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.TlpItemDetails.Controls.Add(this.LblMaxDiscountPerc, 3, 8);
            this.TlpItemDetails.Controls.Add(this.LblMupPerc, 3, 7);
            this.TlpItemDetails.Controls.Add(this.TxtMaxDiscount, 2, 8);
            this.TlpItemDetails.Controls.Add(this.TxtMup, 2, 7);
            this.TlpItemDetails.Controls.Add(this.LblMup, 1, 7);
            this.TlpItemDetails.Controls.Add(this.LblMaxDiscount, 1, 8);
            this.TlpItemDetails.Controls.Add(this.TxtVAT, 2, 10);
            this.TlpItemDetails.Controls.Add(this.LblVATperc, 3, 10);
            this.TlpItemDetails.Controls.Add(this.LblTaxRate, 1, 10);
            this.TlpItemDetails.Controls.Add(this.label8, 1, 4);
            this.TlpItemDetails.Controls.Add(this.TxtDescription, 2, 4);
            this.TlpItemDetails.Controls.Add(this.TxtQty, 2, 5);
            this.TlpItemDetails.Controls.Add(this.LblQty, 1, 5);
            this.TlpItemDetails.Location = new System.Drawing.Point(4, 3);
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
            this.TlpItemDetails.Size = new System.Drawing.Size(1015, 617);
            this.TlpItemDetails.TabIndex = 2;
            // 
            // LblItemCode
            // 
            this.LblItemCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblItemCode.AutoSize = true;
            this.LblItemCode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblItemCode.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblItemCode.Location = new System.Drawing.Point(287, 86);
            this.LblItemCode.Margin = new System.Windows.Forms.Padding(3);
            this.LblItemCode.Name = "LblItemCode";
            this.LblItemCode.Size = new System.Drawing.Size(78, 27);
            this.LblItemCode.TabIndex = 11;
            this.LblItemCode.Text = "Item Code";
            this.LblItemCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblSellingPrice
            // 
            this.LblSellingPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblSellingPrice.AutoSize = true;
            this.LblSellingPrice.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.LblSellingPrice.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblSellingPrice.Location = new System.Drawing.Point(287, 351);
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
            this.LblSellingIncl.Location = new System.Drawing.Point(287, 423);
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
            this.LblItemExist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(205)))), ((int)(((byte)(6)))));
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
            this.LblCostPrice.Location = new System.Drawing.Point(287, 252);
            this.LblCostPrice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblCostPrice.Name = "LblCostPrice";
            this.LblCostPrice.Size = new System.Drawing.Size(74, 20);
            this.LblCostPrice.TabIndex = 28;
            this.LblCostPrice.Text = "Cost Price";
            this.LblCostPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.TlpItemDetails.SetColumnSpan(this.tableLayoutPanel1, 4);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.OptProduct, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.OptService, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(287, 13);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 60);
            this.tableLayoutPanel1.TabIndex = 47;
            // 
            // OptProduct
            // 
            this.OptProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.OptProduct.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(75)))), ((int)(((byte)(91)))));
            this.OptProduct.Checked = true;
            this.OptProduct.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.OptProduct.FlatAppearance.BorderSize = 2;
            this.OptProduct.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.OptProduct.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.OptProduct.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(144)))));
            this.OptProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OptProduct.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.OptProduct.ForeColor = System.Drawing.Color.White;
            this.OptProduct.Location = new System.Drawing.Point(3, 9);
            this.OptProduct.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.OptProduct.Name = "OptProduct";
            this.OptProduct.Size = new System.Drawing.Size(212, 41);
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
            this.OptService.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(75)))), ((int)(((byte)(91)))));
            this.OptService.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.OptService.FlatAppearance.BorderSize = 2;
            this.OptService.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.OptService.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.OptService.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(144)))));
            this.OptService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OptService.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.OptService.ForeColor = System.Drawing.Color.White;
            this.OptService.Location = new System.Drawing.Point(225, 7);
            this.OptService.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.OptService.Name = "OptService";
            this.OptService.Size = new System.Drawing.Size(212, 45);
            this.OptService.TabIndex = 1;
            this.OptService.Text = "  Service  ";
            this.OptService.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OptService.UseVisualStyleBackColor = false;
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
            this.LblMaxDiscountPerc.TabIndex = 45;
            this.LblMaxDiscountPerc.Text = "%";
            this.LblMaxDiscountPerc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // LblMup
            // 
            this.LblMup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblMup.AutoSize = true;
            this.LblMup.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblMup.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblMup.Location = new System.Drawing.Point(287, 285);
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
            this.LblMaxDiscount.Location = new System.Drawing.Point(287, 318);
            this.LblMaxDiscount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblMaxDiscount.Name = "LblMaxDiscount";
            this.LblMaxDiscount.Size = new System.Drawing.Size(102, 20);
            this.LblMaxDiscount.TabIndex = 43;
            this.LblMaxDiscount.Text = "Max. Discount";
            this.LblMaxDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.LblTaxRate.Location = new System.Drawing.Point(287, 389);
            this.LblTaxRate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblTaxRate.Name = "LblTaxRate";
            this.LblTaxRate.Size = new System.Drawing.Size(66, 21);
            this.LblTaxRate.TabIndex = 48;
            this.LblTaxRate.Text = "Tax Rate";
            this.LblTaxRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label8.ForeColor = System.Drawing.Color.Gainsboro;
            this.label8.Location = new System.Drawing.Point(287, 153);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 53);
            this.label8.TabIndex = 23;
            this.label8.Text = "Description";
            // 
            // TxtDescription
            // 
            this.TxtDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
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
            // LblQty
            // 
            this.LblQty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblQty.AutoSize = true;
            this.LblQty.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblQty.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblQty.Location = new System.Drawing.Point(287, 212);
            this.LblQty.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblQty.Name = "LblQty";
            this.LblQty.Size = new System.Drawing.Size(102, 27);
            this.LblQty.TabIndex = 39;
            this.LblQty.Text = "Qty Available";
            this.LblQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_TransSearch
            // 
            this.TabPage_TransSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.TabPage_TransSearch.Controls.Add(this.tlpTransSearch);
            this.TabPage_TransSearch.Location = new System.Drawing.Point(4, 5);
            this.TabPage_TransSearch.Name = "TabPage_TransSearch";
            this.TabPage_TransSearch.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_TransSearch.TabIndex = 9;
            this.TabPage_TransSearch.Text = "tabPage1";
            // 
            // tlpTransSearch
            // 
            this.tlpTransSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTransSearch.ColumnCount = 5;
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransSearch.Controls.Add(this.BtnTransSearchSelection, 1, 2);
            this.tlpTransSearch.Controls.Add(this.TxtTransSearch, 2, 2);
            this.tlpTransSearch.Controls.Add(this.LblTransSearchTotDue, 3, 2);
            this.tlpTransSearch.Controls.Add(this.LblTransactionsFor, 1, 1);
            this.tlpTransSearch.Controls.Add(this.GrdTransSearch, 1, 3);
            this.tlpTransSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpTransSearch.Name = "tlpTransSearch";
            this.tlpTransSearch.RowCount = 5;
            this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransSearch.Size = new System.Drawing.Size(1024, 576);
            this.tlpTransSearch.TabIndex = 1;
            // 
            // BtnTransSearchSelection
            // 
            this.BtnTransSearchSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnTransSearchSelection.AutoSize = true;
            this.BtnTransSearchSelection.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.BtnTransSearchSelection.FlatAppearance.BorderSize = 2;
            this.BtnTransSearchSelection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.BtnTransSearchSelection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.BtnTransSearchSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTransSearchSelection.Font = new System.Drawing.Font("Segoe UI Light", 16F);
            this.BtnTransSearchSelection.ForeColor = System.Drawing.Color.White;
            this.BtnTransSearchSelection.Image = global::Purchases.Properties.Resources.Down;
            this.BtnTransSearchSelection.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnTransSearchSelection.Location = new System.Drawing.Point(51, 53);
            this.BtnTransSearchSelection.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.BtnTransSearchSelection.Name = "BtnTransSearchSelection";
            this.BtnTransSearchSelection.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.BtnTransSearchSelection.Size = new System.Drawing.Size(285, 45);
            this.BtnTransSearchSelection.TabIndex = 35;
            this.BtnTransSearchSelection.Text = "Cash Purchases";
            this.BtnTransSearchSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTransSearchSelection.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnTransSearchSelection.UseVisualStyleBackColor = true;
            this.BtnTransSearchSelection.Click += new System.EventHandler(this.BtnTransSearchSelection_Click);
            // 
            // TxtTransSearch
            // 
            this.TxtTransSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtTransSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtTransSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtTransSearch.Location = new System.Drawing.Point(342, 65);
            this.TxtTransSearch.Name = "TxtTransSearch";
            this.TxtTransSearch.Size = new System.Drawing.Size(245, 27);
            this.TxtTransSearch.TabIndex = 41;
            this.TxtTransSearch.TextChanged += new System.EventHandler(this.TxtTransSearch_TextChanged);
            this.TxtTransSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtTransSearch_KeyDown);
            // 
            // LblTransSearchTotDue
            // 
            this.LblTransSearchTotDue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblTransSearchTotDue.AutoSize = true;
            this.LblTransSearchTotDue.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.LblTransSearchTotDue.ForeColor = System.Drawing.Color.White;
            this.LblTransSearchTotDue.Location = new System.Drawing.Point(918, 62);
            this.LblTransSearchTotDue.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.LblTransSearchTotDue.Name = "LblTransSearchTotDue";
            this.LblTransSearchTotDue.Size = new System.Drawing.Size(54, 30);
            this.LblTransSearchTotDue.TabIndex = 38;
            this.LblTransSearchTotDue.Text = "0.00";
            this.LblTransSearchTotDue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblTransactionsFor
            // 
            this.LblTransactionsFor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTransactionsFor.AutoSize = true;
            this.tlpTransSearch.SetColumnSpan(this.LblTransactionsFor, 3);
            this.LblTransactionsFor.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.LblTransactionsFor.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblTransactionsFor.Location = new System.Drawing.Point(51, 20);
            this.LblTransactionsFor.Name = "LblTransactionsFor";
            this.LblTransactionsFor.Size = new System.Drawing.Size(921, 30);
            this.LblTransactionsFor.TabIndex = 42;
            this.LblTransactionsFor.Text = "Transaction for: ";
            this.LblTransactionsFor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblTransactionsFor.Visible = false;
            // 
            // GrdTransSearch
            // 
            this.GrdTransSearch.AllowUserToAddRows = false;
            this.GrdTransSearch.AllowUserToDeleteRows = false;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrdTransSearch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle14;
            this.GrdTransSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdTransSearch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.GrdTransSearch.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.GrdTransSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GrdTransSearch.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.GrdTransSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdTransSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.GrdTransSearch.ColumnHeadersHeight = 40;
            this.GrdTransSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTransSearchDate,
            this.cTransSearchDocNo,
            this.cTransSearchTransType,
            this.cTransSearchSupplierName,
            this.cTransSearchTotExcl,
            this.cTransSearchTotIncl,
            this.cTransSearchTotDue,
            this.cTransSearchCheck,
            this.cTransSearchUser,
            this.cTransSearchCustom1,
            this.cTransSearchCustom2,
            this.cTransSearchCustom3,
            this.cTransSearchCustom4,
            this.cTransSearchCustom5,
            this.cTransSearchCustom6,
            this.cTransSearchSupplierID,
            this.cTransSearchCompanyID,
            this.cTransSearchInvoiceNo});
            this.tlpTransSearch.SetColumnSpan(this.GrdTransSearch, 3);
            this.GrdTransSearch.EnableHeadersVisualStyles = false;
            this.GrdTransSearch.GridColor = System.Drawing.Color.Gray;
            this.GrdTransSearch.Location = new System.Drawing.Point(51, 111);
            this.GrdTransSearch.MultiSelect = false;
            this.GrdTransSearch.Name = "GrdTransSearch";
            this.GrdTransSearch.RowHeadersVisible = false;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrdTransSearch.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.GrdTransSearch.RowTemplate.Height = 30;
            this.GrdTransSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GrdTransSearch.ShowEditingIcon = false;
            this.GrdTransSearch.Size = new System.Drawing.Size(921, 442);
            this.GrdTransSearch.StandardTab = true;
            this.GrdTransSearch.TabIndex = 33;
            this.GrdTransSearch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTransSearch_CellClick);
            this.GrdTransSearch.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.GrdTransSearch_CellPainting);
            this.GrdTransSearch.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTransSearch_CellValueChanged);
            this.GrdTransSearch.CurrentCellDirtyStateChanged += new System.EventHandler(this.GrdTransSearch_CurrentCellDirtyStateChanged);
            this.GrdTransSearch.DoubleClick += new System.EventHandler(this.GrdTransSearch_DoubleClick);
            this.GrdTransSearch.Enter += new System.EventHandler(this.GrdTransSearch_Enter);
            this.GrdTransSearch.Leave += new System.EventHandler(this.GrdTransSearch_Leave);
            // 
            // cTransSearchDate
            // 
            this.cTransSearchDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchDate.DefaultCellStyle = dataGridViewCellStyle17;
            this.cTransSearchDate.FillWeight = 500F;
            this.cTransSearchDate.HeaderText = "Date";
            this.cTransSearchDate.Name = "cTransSearchDate";
            this.cTransSearchDate.ReadOnly = true;
            // 
            // cTransSearchDocNo
            // 
            this.cTransSearchDocNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle18.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cTransSearchDocNo.DefaultCellStyle = dataGridViewCellStyle18;
            this.cTransSearchDocNo.FillWeight = 500F;
            this.cTransSearchDocNo.HeaderText = "Doc. #";
            this.cTransSearchDocNo.Name = "cTransSearchDocNo";
        }
    }
}
