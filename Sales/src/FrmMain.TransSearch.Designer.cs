namespace Program
{
	public partial class FrmMain : System.Windows.Forms.Form
	{
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponentPart3()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
			// 
			// cSearchDescription
			// 
			dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.cSearchDescription.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle24;
			this.cSearchDescription.FillWeight = 1000F;
			this.cSearchDescription.HeaderText = "Description";
			this.cSearchDescription.Name = "cSearchDescription";
			this.cSearchDescription.ReadOnly = true;
			// 
			// cSearchSubDescription
			// 
			this.cSearchSubDescription.HeaderText = "SubDescription";
			this.cSearchSubDescription.Name = "cSearchSubDescription";
			this.cSearchSubDescription.ReadOnly = true;
			this.cSearchSubDescription.Visible = false;
			// 
			// cSearchQtyAvailable
			// 
			this.cSearchQtyAvailable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cSearchQtyAvailable.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle25;
			this.cSearchQtyAvailable.FillWeight = 200F;
			this.cSearchQtyAvailable.HeaderText = "Qty";
			this.cSearchQtyAvailable.Name = "cSearchQtyAvailable";
			this.cSearchQtyAvailable.ReadOnly = true;
			// 
			// cSearchOrderNo
			// 
			this.cSearchOrderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cSearchOrderNo.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle26;
			this.cSearchOrderNo.FillWeight = 400F;
			this.cSearchOrderNo.HeaderText = "Order #";
			this.cSearchOrderNo.Name = "cSearchOrderNo";
			this.cSearchOrderNo.ReadOnly = true;
			this.cSearchOrderNo.Visible = false;
			// 
			// cSearchItemID
			// 
			this.cSearchItemID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cSearchItemID.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle27;
			this.cSearchItemID.HeaderText = "ID";
			this.cSearchItemID.Name = "cSearchItemID";
			this.cSearchItemID.ReadOnly = true;
			this.cSearchItemID.Visible = false;
			// 
			// cSearchSellingPrice
			// 
			this.cSearchSellingPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle28.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.cSearchSellingPrice.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle28;
			this.cSearchSellingPrice.FillWeight = 400F;
			this.cSearchSellingPrice.HeaderText = "Selling Price";
			this.cSearchSellingPrice.Name = "cSearchSellingPrice";
			this.cSearchSellingPrice.ReadOnly = true;
			// 
			// cSearchSellingPriceIncl
			// 
			this.cSearchSellingPriceIncl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle29.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.cSearchSellingPriceIncl.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle29;
			this.cSearchSellingPriceIncl.FillWeight = 400F;
			this.cSearchSellingPriceIncl.HeaderText = "Selling Price";
			this.cSearchSellingPriceIncl.Name = "cSearchSellingPriceIncl";
			this.cSearchSellingPriceIncl.ReadOnly = true;
			// 
			// cSearchCostPrice
			// 
			this.cSearchCostPrice.HeaderText = "Cost Price";
			this.cSearchCostPrice.Name = "cSearchCostPrice";
			this.cSearchCostPrice.ReadOnly = true;
			this.cSearchCostPrice.Visible = false;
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
			// cSearchMaxDiscount
			// 
			this.cSearchMaxDiscount.HeaderText = "Max Discount";
			this.cSearchMaxDiscount.Name = "cSearchMaxDiscount";
			this.cSearchMaxDiscount.ReadOnly = true;
			this.cSearchMaxDiscount.Visible = false;
			// 
			// cSearchIsNegativeItem
			// 
			this.cSearchIsNegativeItem.HeaderText = "IsNegativeItem";
			this.cSearchIsNegativeItem.Name = "cSearchIsNegativeItem";
			this.cSearchIsNegativeItem.ReadOnly = true;
			this.cSearchIsNegativeItem.Visible = false;
			// 
			// cSearchIsOnPromotion
			// 
			this.cSearchIsOnPromotion.HeaderText = "IsOnPromotion";
			this.cSearchIsOnPromotion.Name = "cSearchIsOnPromotion";
			this.cSearchIsOnPromotion.ReadOnly = true;
			this.cSearchIsOnPromotion.Visible = false;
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
			this.cSearchChangePrice.HeaderText = "ChangePrice";
			this.cSearchChangePrice.Name = "cSearchChangePrice";
			this.cSearchChangePrice.ReadOnly = true;
			this.cSearchChangePrice.Visible = false;
			// 
			// cSearchChangeDescription
			// 
			this.cSearchChangeDescription.HeaderText = "ChangeDescription";
			this.cSearchChangeDescription.Name = "cSearchChangeDescription";
			this.cSearchChangeDescription.ReadOnly = true;
			this.cSearchChangeDescription.Visible = false;
			// 
			// cSearchAddToDescription
			// 
			this.cSearchAddToDescription.HeaderText = "Add To Description";
			this.cSearchAddToDescription.Name = "cSearchAddToDescription";
			this.cSearchAddToDescription.ReadOnly = true;
			this.cSearchAddToDescription.Visible = false;
			// 
			// cSearchWeight
			// 
			this.cSearchWeight.HeaderText = "Weight";
			this.cSearchWeight.Name = "cSearchWeight";
			this.cSearchWeight.ReadOnly = true;
			this.cSearchWeight.Visible = false;
			// 
			// cSearchUOM
			// 
			this.cSearchUOM.HeaderText = "UOM";
			this.cSearchUOM.Name = "cSearchUOM";
			this.cSearchUOM.ReadOnly = true;
			this.cSearchUOM.Visible = false;
			// 
			// cSearchMinGP
			// 
			this.cSearchMinGP.HeaderText = "MinGP";
			this.cSearchMinGP.Name = "cSearchMinGP";
			this.cSearchMinGP.ReadOnly = true;
			this.cSearchMinGP.Visible = false;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.label3.ForeColor = System.Drawing.Color.Gainsboro;
			this.label3.Location = new System.Drawing.Point(650, 20);
			this.label3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 30);
			this.label3.TabIndex = 39;
			this.label3.Text = "Search";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TxtItemSearch
			// 
			this.TxtItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TxtItemSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TxtItemSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.TxtItemSearch.Location = new System.Drawing.Point(731, 23);
			this.TxtItemSearch.Name = "TxtItemSearch";
			this.TxtItemSearch.Size = new System.Drawing.Size(229, 27);
			this.TxtItemSearch.TabIndex = 0;
			this.TxtItemSearch.TextChanged += new System.EventHandler(this.TxtItemSearch_TextChanged);
			this.TxtItemSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtItemSearch_KeyDown);
			// 
			// TabPage_TransSearch
			// 
			this.TabPage_TransSearch.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))));
			this.TabPage_TransSearch.Controls.Add(this.tlpTransSearch);
			this.TabPage_TransSearch.Location = new System.Drawing.Point(4, 5);
			this.TabPage_TransSearch.Name = "TabPage_TransSearch";
			this.TabPage_TransSearch.Size = new System.Drawing.Size(1010, 599);
			this.TabPage_TransSearch.TabIndex = 9;
			this.TabPage_TransSearch.Text = "tabPage1";
			// 
			// tlpTransSearch
			// 
			this.tlpTransSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																						| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpTransSearch.ColumnCount = 5;
			this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
			this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.tlpTransSearch.Controls.Add(this.BtnTransSearchSelection, 1, 2);
			this.tlpTransSearch.Controls.Add(this.lblTransSearchTotDue, 3, 2);
			this.tlpTransSearch.Controls.Add(this.lblTransactionsFor, 1, 1);
			this.tlpTransSearch.Controls.Add(this.GrdTransSearch, 1, 3);
			this.tlpTransSearch.Controls.Add(this.TxtTransSearch, 2, 2);
			this.tlpTransSearch.Location = new System.Drawing.Point(0, 0);
			this.tlpTransSearch.Name = "tlpTransSearch";
			this.tlpTransSearch.RowCount = 5;
			this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpTransSearch.Size = new System.Drawing.Size(1026, 576);
			this.tlpTransSearch.TabIndex = 1;
			// 
			// BtnTransSearchSelection
			// 
			this.BtnTransSearchSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnTransSearchSelection.AutoSize = true;
			this.BtnTransSearchSelection.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.BtnTransSearchSelection.FlatAppearance.BorderSize = 2;
			this.BtnTransSearchSelection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(70)))), ((System.Int32)(((System.Byte)(70)))), ((System.Int32)(((System.Byte)(70))))
																										);
			this.BtnTransSearchSelection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(70)))), ((System.Int32)(((System.Byte)(70)))), ((System.Int32)(((System.Byte)(70))))
																										);
			this.BtnTransSearchSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnTransSearchSelection.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.BtnTransSearchSelection.ForeColor = System.Drawing.Color.White;
			this.BtnTransSearchSelection.Image = ((System.Drawing.Image)(Sales.Properties.Resources.Down));
			this.BtnTransSearchSelection.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtnTransSearchSelection.Location = new System.Drawing.Point(50, 53);
			this.BtnTransSearchSelection.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			this.BtnTransSearchSelection.Name = "BtnTransSearchSelection";
			this.BtnTransSearchSelection.Size = new System.Drawing.Size(285, 45);
			this.BtnTransSearchSelection.TabIndex = 0;
			this.BtnTransSearchSelection.Text = "Cash Invoices    ";
			this.BtnTransSearchSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtnTransSearchSelection.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.BtnTransSearchSelection.UseVisualStyleBackColor = true;
			this.BtnTransSearchSelection.Click += new System.EventHandler(this.BtnTransSearchSelection_Click);
			// 
			// lblTransSearchTotDue
			// 
			this.lblTransSearchTotDue.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.lblTransSearchTotDue.AutoSize = true;
			this.lblTransSearchTotDue.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.lblTransSearchTotDue.ForeColor = System.Drawing.Color.White;
			this.lblTransSearchTotDue.Location = new System.Drawing.Point(920, 64);
			this.lblTransSearchTotDue.Name = "lblTransSearchTotDue";
			this.lblTransSearchTotDue.Size = new System.Drawing.Size(54, 30);
			this.lblTransSearchTotDue.TabIndex = 38;
			this.lblTransSearchTotDue.Text = "0.00";
			this.lblTransSearchTotDue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTransactionsFor
			// 
			this.lblTransactionsFor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTransactionsFor.AutoSize = true;
			this.tlpTransSearch.SetColumnSpan(this.lblTransactionsFor, 3);
			this.lblTransactionsFor.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.lblTransactionsFor.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblTransactionsFor.Location = new System.Drawing.Point(50, 20);
			this.lblTransactionsFor.Name = "lblTransactionsFor";
			this.lblTransactionsFor.Size = new System.Drawing.Size(924, 30);
			this.lblTransactionsFor.TabIndex = 41;
			this.lblTransactionsFor.Text = "Transaction for: ";
			this.lblTransactionsFor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTransactionsFor.Visible = false;
			// 
			// GrdTransSearch
			// 
			this.GrdTransSearch.AllowUserToAddRows = false;
			this.GrdTransSearch.AllowUserToDeleteRows = false;
			dataGridViewCellStyle30.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GrdTransSearch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle30;
			this.GrdTransSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																					| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.GrdTransSearch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.GrdTransSearch.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;   // its columns fill the width; under Mono a horizontal bar shown with the vertical one repaints without end
			this.GrdTransSearch.BackgroundColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75))))
			);
			this.GrdTransSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.GrdTransSearch.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.GrdTransSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle31.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87))))
			);
			dataGridViewCellStyle31.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle31.ForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(135)))), ((System.Int32)(((System.Byte)(65))))
			);
			dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.GrdTransSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle31;
			this.GrdTransSearch.ColumnHeadersHeight = 40;
			this.GrdTransSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																  this.cTransSearchDate, this.cTransSearchDocNo, this.cTransSearchTransType, this.cTransSearchClientNumber, 
																  this.cTransSearchClientName, this.cTransSearchTotExcl, this.cTransSearchTotIncl, 
																  this.cTransSearchTotDue, this.cTransSearchCheck, this.cTransSearchSalesRep, 
																  this.cTransSearchCustom1, this.cTransSearchCustom2, this.cTransSearchCustom3, 
																  this.cTransSearchCustom4, this.cTransSearchCustom5, this.cTransSearchCustom6, 
																  this.cTransSearchClientID, this.cTransSearchCompanyID});
			this.tlpTransSearch.SetColumnSpan(this.GrdTransSearch, 3);
			this.GrdTransSearch.EnableHeadersVisualStyles = false;
			this.GrdTransSearch.GridColor = System.Drawing.Color.Gray;
			this.GrdTransSearch.Location = new System.Drawing.Point(50, 111);
			this.GrdTransSearch.MultiSelect = false;
			this.GrdTransSearch.Name = "GrdTransSearch";
			this.GrdTransSearch.RowHeadersVisible = false;
			dataGridViewCellStyle32.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GrdTransSearch.RowsDefaultCellStyle = dataGridViewCellStyle32;
			this.GrdTransSearch.RowTemplate.Height = 30;
			this.GrdTransSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.GrdTransSearch.ShowEditingIcon = false;
			this.GrdTransSearch.Size = new System.Drawing.Size(924, 442);
			this.GrdTransSearch.StandardTab = true;
			this.GrdTransSearch.TabIndex = 3;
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
			dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchDate.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle33;
			this.cTransSearchDate.FillWeight = 700F;
			this.cTransSearchDate.HeaderText = "Date";
			this.cTransSearchDate.Name = "cTransSearchDate";
			// 
			// cTransSearchDocNo
			// 
			this.cTransSearchDocNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle34.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.cTransSearchDocNo.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle34;
			this.cTransSearchDocNo.FillWeight = 300F;
			this.cTransSearchDocNo.HeaderText = "Doc. #";
			this.cTransSearchDocNo.Name = "cTransSearchDocNo";
			// 
			// cTransSearchTransType
			// 
			this.cTransSearchTransType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchTransType.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle35;
			this.cTransSearchTransType.FillWeight = 300F;
			this.cTransSearchTransType.HeaderText = "Type";
			this.cTransSearchTransType.Name = "cTransSearchTransType";
			this.cTransSearchTransType.Visible = false;
			// 
			// cTransSearchClientNumber
			// 
			this.cTransSearchClientNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchClientNumber.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle36;
			this.cTransSearchClientNumber.FillWeight = 300F;
			this.cTransSearchClientNumber.HeaderText = "Client #";
			this.cTransSearchClientNumber.Name = "cTransSearchClientNumber";
			// 
			// cTransSearchClientName
			// 
			this.cTransSearchClientName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchClientName.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle37;
			this.cTransSearchClientName.FillWeight = 1000F;
			this.cTransSearchClientName.HeaderText = "Client Name";
			this.cTransSearchClientName.Name = "cTransSearchClientName";
			// 
			// cTransSearchTotExcl
			// 
			this.cTransSearchTotExcl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cTransSearchTotExcl.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle38;
			this.cTransSearchTotExcl.FillWeight = 500F;
			this.cTransSearchTotExcl.HeaderText = "Total Excl";
			this.cTransSearchTotExcl.Name = "cTransSearchTotExcl";
			// 
			// cTransSearchTotIncl
			// 
			this.cTransSearchTotIncl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cTransSearchTotIncl.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle39;
			this.cTransSearchTotIncl.FillWeight = 500F;
			this.cTransSearchTotIncl.HeaderText = "Total Incl";
			this.cTransSearchTotIncl.Name = "cTransSearchTotIncl";
			// 
			// cTransSearchTotDue
			// 
			this.cTransSearchTotDue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cTransSearchTotDue.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle40;
			this.cTransSearchTotDue.FillWeight = 500F;
			this.cTransSearchTotDue.HeaderText = "Total Due";
			this.cTransSearchTotDue.Name = "cTransSearchTotDue";
			this.cTransSearchTotDue.Visible = false;
			// 
			// cTransSearchCheck
			// 
			this.cTransSearchCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.cTransSearchCheck.FalseValue = "0";
			this.cTransSearchCheck.FillWeight = 400F;
			this.cTransSearchCheck.HeaderText = "";
			this.cTransSearchCheck.Name = "cTransSearchCheck";
			this.cTransSearchCheck.TrueValue = "1";
			this.cTransSearchCheck.Visible = false;
			// 
			// cTransSearchSalesRep
			// 
			this.cTransSearchSalesRep.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchSalesRep.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle41;
			this.cTransSearchSalesRep.FillWeight = 600F;
			this.cTransSearchSalesRep.HeaderText = "Sales Rep";
			this.cTransSearchSalesRep.Name = "cTransSearchSalesRep";
			// 
			// cTransSearchCustom1
			// 
			this.cTransSearchCustom1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchCustom1.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle42;
			this.cTransSearchCustom1.FillWeight = 600F;
			this.cTransSearchCustom1.HeaderText = "Other1";
			this.cTransSearchCustom1.Name = "cTransSearchCustom1";
			// 
			// cTransSearchCustom2
			// 
			this.cTransSearchCustom2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchCustom2.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle43;
			this.cTransSearchCustom2.FillWeight = 600F;
			this.cTransSearchCustom2.HeaderText = "Other2";
			this.cTransSearchCustom2.Name = "cTransSearchCustom2";
			// 
			// cTransSearchCustom3
			// 
			this.cTransSearchCustom3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchCustom3.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle44;
			this.cTransSearchCustom3.FillWeight = 600F;
			this.cTransSearchCustom3.HeaderText = "Other3";
			this.cTransSearchCustom3.Name = "cTransSearchCustom3";
			// 
			// cTransSearchCustom4
			// 
			this.cTransSearchCustom4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchCustom4.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle45;
			this.cTransSearchCustom4.FillWeight = 600F;
			this.cTransSearchCustom4.HeaderText = "Other4";
			this.cTransSearchCustom4.Name = "cTransSearchCustom4";
			// 
			// cTransSearchCustom5
			// 
			this.cTransSearchCustom5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchCustom5.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle46;
			this.cTransSearchCustom5.FillWeight = 600F;
			this.cTransSearchCustom5.HeaderText = "Other5";
			this.cTransSearchCustom5.Name = "cTransSearchCustom5";
			// 
			// cTransSearchCustom6
			// 
			this.cTransSearchCustom6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransSearchCustom6.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle47;
			this.cTransSearchCustom6.FillWeight = 600F;
			this.cTransSearchCustom6.HeaderText = "Other6";
			this.cTransSearchCustom6.Name = "cTransSearchCustom6";
			// 
			// cTransSearchClientID
			// 
			dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cTransSearchClientID.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle48;
			this.cTransSearchClientID.HeaderText = "Client Id";
			this.cTransSearchClientID.Name = "cTransSearchClientID";
			this.cTransSearchClientID.Visible = false;
			// 
			// cTransSearchCompanyID
			// 
			dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cTransSearchCompanyID.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle49;
			this.cTransSearchCompanyID.HeaderText = "Company ID";
			this.cTransSearchCompanyID.Name = "cTransSearchCompanyID";
			this.cTransSearchCompanyID.Visible = false;
			// 
			// TxtTransSearch
			// 
			this.TxtTransSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.TxtTransSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TxtTransSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.TxtTransSearch.Location = new System.Drawing.Point(341, 65);
			this.TxtTransSearch.Name = "TxtTransSearch";
			this.TxtTransSearch.Size = new System.Drawing.Size(250, 27);
			this.TxtTransSearch.TabIndex = 42;
			this.TxtTransSearch.TextChanged += new System.EventHandler(this.TxtTransSearch_TextChanged);
			this.TxtTransSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtTransSearch_KeyDown);
			// 
			// TabPage_TransReturn
			// 
			this.TabPage_TransReturn.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))));
			this.TabPage_TransReturn.Controls.Add(this.tlpTransRefundItemSelect);
			this.TabPage_TransReturn.Location = new System.Drawing.Point(4, 5);
			this.TabPage_TransReturn.Name = "TabPage_TransReturn";
			this.TabPage_TransReturn.Size = new System.Drawing.Size(1010, 599);
			this.TabPage_TransReturn.TabIndex = 10;
			this.TabPage_TransReturn.Text = "TransRefundItemSelect";
			// 
			// tlpTransRefundItemSelect
			// 
			this.tlpTransRefundItemSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																										| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpTransRefundItemSelect.ColumnCount = 3;
			this.tlpTransRefundItemSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.tlpTransRefundItemSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
			this.tlpTransRefundItemSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.tlpTransRefundItemSelect.Controls.Add(this.grdTransReturn, 1, 1);
			this.tlpTransRefundItemSelect.Controls.Add(this.tlpTransReturnDetails, 1, 0);
			this.tlpTransRefundItemSelect.Location = new System.Drawing.Point(0, 0);
			this.tlpTransRefundItemSelect.Name = "tlpTransRefundItemSelect";
			this.tlpTransRefundItemSelect.RowCount = 3;
			this.tlpTransRefundItemSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpTransRefundItemSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpTransRefundItemSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tlpTransRefundItemSelect.Size = new System.Drawing.Size(1024, 596);
			this.tlpTransRefundItemSelect.TabIndex = 0;
			// 
			// grdTransReturn
			// 
			this.grdTransReturn.AllowUserToAddRows = false;
			this.grdTransReturn.AllowUserToDeleteRows = false;
			dataGridViewCellStyle50.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grdTransReturn.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle50;
			this.grdTransReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																					| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grdTransReturn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grdTransReturn.BackgroundColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75))))
			);
			this.grdTransReturn.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grdTransReturn.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.grdTransReturn.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle51.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87)))), ((System.Int32)(((System.Byte)(87))))
			);
			dataGridViewCellStyle51.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle51.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle51.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(135)))), ((System.Int32)(((System.Byte)(65))))
			);
			dataGridViewCellStyle51.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle51.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdTransReturn.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle51;
			this.grdTransReturn.ColumnHeadersHeight = 40;
			this.grdTransReturn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																 this.cTransReturnProductCode, this.cTransReturnDescription, this.cTransReturnQtySold, 
																 this.cTransReturnQtyToReturn, this.cTransReturnUnitPrice, this.cTransReturnTotal, 
																 this.cTransReturnProductID, this.cTransReturnCostPrice, this.cTransReturnQtyAvailable, 
																 this.cTransReturnTotalTax, this.cTransReturnUnitTax, this.cTransReturnIsProduct, 
																 this.cTransReturnTaxRate, this.cTransReturnReason, this.cTransReturnIsOnPromotion});
			this.grdTransReturn.EnableHeadersVisualStyles = false;
			this.grdTransReturn.GridColor = System.Drawing.Color.Gray;
			this.grdTransReturn.Location = new System.Drawing.Point(54, 205);
			this.grdTransReturn.MultiSelect = false;
			this.grdTransReturn.Name = "grdTransReturn";
			this.grdTransReturn.RowHeadersVisible = false;
			dataGridViewCellStyle52.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grdTransReturn.RowsDefaultCellStyle = dataGridViewCellStyle52;
			this.grdTransReturn.RowTemplate.Height = 30;
			this.grdTransReturn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grdTransReturn.ShowEditingIcon = false;
			this.grdTransReturn.Size = new System.Drawing.Size(915, 351);
			this.grdTransReturn.StandardTab = true;
			this.grdTransReturn.TabIndex = 8;
			this.grdTransReturn.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdTransReturn_CellBeginEdit);
			this.grdTransReturn.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTransReturn_CellEndEdit);
			this.grdTransReturn.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTransReturn_CellValueChanged);
			this.grdTransReturn.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdTransReturn_EditingControlShowing);
			this.grdTransReturn.Enter += new System.EventHandler(this.GrdTransReturn_Enter);
			this.grdTransReturn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GrdTransReturn_KeyPress);
			this.grdTransReturn.Leave += new System.EventHandler(this.GrdTransReturn_Leave);
			// 
			// cTransReturnProductCode
			// 
			this.cTransReturnProductCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cTransReturnProductCode.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle53;
			this.cTransReturnProductCode.FillWeight = 400F;
			this.cTransReturnProductCode.HeaderText = "Product Code";
			this.cTransReturnProductCode.Name = "cTransReturnProductCode";
			this.cTransReturnProductCode.ReadOnly = true;
			// 
			// cTransReturnDescription
			// 
			this.cTransReturnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle54.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.cTransReturnDescription.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle54;
			this.cTransReturnDescription.FillWeight = 800F;
			this.cTransReturnDescription.HeaderText = "Description";
			this.cTransReturnDescription.Name = "cTransReturnDescription";
			// 
			// cTransReturnQtySold
			// 
			this.cTransReturnQtySold.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cTransReturnQtySold.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle55;
			this.cTransReturnQtySold.FillWeight = 200F;
			this.cTransReturnQtySold.HeaderText = "Qty Sold";
			this.cTransReturnQtySold.Name = "cTransReturnQtySold";
			this.cTransReturnQtySold.ReadOnly = true;
			// 
			// cTransReturnQtyToReturn
			// 
			dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle56.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle56.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(64)))), ((System.Int32)(((System.Byte)(64)))), ((System.Int32)(((System.Byte)(64))))
			);
			dataGridViewCellStyle56.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle56.SelectionForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(64)))), ((System.Int32)(((System.Byte)(64)))), ((System.Int32)(((System.Byte)(64))))
			);
			this.cTransReturnQtyToReturn.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle56;
			this.cTransReturnQtyToReturn.FillWeight = 300F;
			this.cTransReturnQtyToReturn.HeaderText = "Qty to Return";
			this.cTransReturnQtyToReturn.Name = "cTransReturnQtyToReturn";
			// 
			// cTransReturnUnitPrice
			// 
			this.cTransReturnUnitPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cTransReturnUnitPrice.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle57;
			this.cTransReturnUnitPrice.FillWeight = 300F;
			this.cTransReturnUnitPrice.HeaderText = "Unit Price";
			this.cTransReturnUnitPrice.Name = "cTransReturnUnitPrice";
			this.cTransReturnUnitPrice.Visible = false;
			// 
			// cTransReturnTotal
			// 
			this.cTransReturnTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cTransReturnTotal.DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)dataGridViewCellStyle58;
			this.cTransReturnTotal.FillWeight = 300F;
			this.cTransReturnTotal.HeaderText = "Total";
			this.cTransReturnTotal.Name = "cTransReturnTotal";
			this.cTransReturnTotal.Visible = false;
			// 
			// cTransReturnProductID
			// 
			this.cTransReturnProductID.HeaderText = "ProductID";
			this.cTransReturnProductID.Name = "cTransReturnProductID";
			this.cTransReturnProductID.Visible = false;
			// 
			// cTransReturnCostPrice
			// 
			this.cTransReturnCostPrice.HeaderText = "Cost Price";
			this.cTransReturnCostPrice.Name = "cTransReturnCostPrice";
			this.cTransReturnCostPrice.Visible = false;
			// 
			// cTransReturnQtyAvailable
			// 
			this.cTransReturnQtyAvailable.HeaderText = "Qty Available";
			this.cTransReturnQtyAvailable.Name = "cTransReturnQtyAvailable";
			this.cTransReturnQtyAvailable.Visible = false;
			// 
			// cTransReturnTotalTax
			// 
			this.cTransReturnTotalTax.HeaderText = "Tax";
			this.cTransReturnTotalTax.Name = "cTransReturnTotalTax";
			this.cTransReturnTotalTax.Visible = false;
			// 
			// cTransReturnUnitTax
			// 
			this.cTransReturnUnitTax.HeaderText = "UnitTax";
			this.cTransReturnUnitTax.Name = "cTransReturnUnitTax";
			this.cTransReturnUnitTax.Visible = false;
			// 
			// cTransReturnIsProduct
			// 
			this.cTransReturnIsProduct.HeaderText = "IsProduct";
			this.cTransReturnIsProduct.Name = "cTransReturnIsProduct";
			this.cTransReturnIsProduct.Visible = false;
			// 
			// cTransReturnTaxRate
			// 
			this.cTransReturnTaxRate.HeaderText = "TaxRate";
			this.cTransReturnTaxRate.Name = "cTransReturnTaxRate";
			this.cTransReturnTaxRate.Visible = false;
			// 
			// cTransReturnReason
			// 
			this.cTransReturnReason.FillWeight = 700F;
			this.cTransReturnReason.HeaderText = "Reason for Return";
			this.cTransReturnReason.Name = "cTransReturnReason";
			// 
			// cTransReturnIsOnPromotion
			// 
			this.cTransReturnIsOnPromotion.HeaderText = "IsOnPromotion";
			this.cTransReturnIsOnPromotion.Name = "cTransReturnIsOnPromotion";
			this.cTransReturnIsOnPromotion.Visible = false;
			// 
			// tlpTransReturnDetails
			// 
			this.tlpTransReturnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																							| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpTransReturnDetails.ColumnCount = 5;
			this.tlpTransReturnDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpTransReturnDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpTransReturnDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpTransReturnDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpTransReturnDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpTransReturnDetails.Controls.Add(this.label17, 3, 2);
			this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnTotalIncl, 4, 3);
			this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnTotQty, 4, 2);
			this.tlpTransReturnDetails.Controls.Add(this.label19, 3, 3);
			this.tlpTransReturnDetails.Controls.Add(this.txtStatementNote, 2, 2);
			this.tlpTransReturnDetails.Controls.Add(this.btnReturnMethod, 2, 3);
			this.tlpTransReturnDetails.Controls.Add(this.lblStatementNote, 1, 2);
			this.tlpTransReturnDetails.Controls.Add(this.lblReturnMethod, 1, 3);
			this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnClientName, 0, 0);
			this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnSummary, 1, 1);
			this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnTotalExcl, 0, 1);
			this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnTotVat, 0, 2);
			this.tlpTransReturnDetails.Location = new System.Drawing.Point(54, 3);
			this.tlpTransReturnDetails.Name = "tlpTransReturnDetails";
			this.tlpTransReturnDetails.RowCount = 5;
			this.tlpTransReturnDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpTransReturnDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpTransReturnDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpTransReturnDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpTransReturnDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tlpTransReturnDetails.Size = new System.Drawing.Size(915, 196);
			this.tlpTransReturnDetails.TabIndex = 36;
			// 
			// label17
			// 
			this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																			| System.Windows.Forms.AnchorStyles.Left)));
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label17.ForeColor = System.Drawing.Color.Gainsboro;
			this.label17.Location = new System.Drawing.Point(770, 98);
			this.label17.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(69, 30);
			this.label17.TabIndex = 36;
			this.label17.Text = "Total Qty";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTransReturnTotalIncl
			// 
			this.lblTransReturnTotalIncl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																							| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTransReturnTotalIncl.AutoSize = true;
			this.lblTransReturnTotalIncl.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.lblTransReturnTotalIncl.ForeColor = System.Drawing.Color.White;
			this.lblTransReturnTotalIncl.Location = new System.Drawing.Point(858, 131);
			this.lblTransReturnTotalIncl.Margin = new System.Windows.Forms.Padding(3);
			this.lblTransReturnTotalIncl.Name = "lblTransReturnTotalIncl";
			this.lblTransReturnTotalIncl.Size = new System.Drawing.Size(54, 45);
			this.lblTransReturnTotalIncl.TabIndex = 37;
			this.lblTransReturnTotalIncl.Text = "0.00";
			this.lblTransReturnTotalIncl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTransReturnTotQty
			// 
			this.lblTransReturnTotQty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblTransReturnTotQty.AutoSize = true;
			this.lblTransReturnTotQty.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.lblTransReturnTotQty.ForeColor = System.Drawing.Color.White;
			this.lblTransReturnTotQty.Location = new System.Drawing.Point(895, 98);
			this.lblTransReturnTotQty.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblTransReturnTotQty.Name = "lblTransReturnTotQty";
			this.lblTransReturnTotQty.Size = new System.Drawing.Size(17, 30);
			this.lblTransReturnTotQty.TabIndex = 39;
			this.lblTransReturnTotQty.Text = "0";
			this.lblTransReturnTotQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																			| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.label19.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label19.Location = new System.Drawing.Point(770, 131);
			this.label19.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(82, 48);
			this.label19.TabIndex = 38;
			this.label19.Text = "Total Value";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtStatementNote
			// 
			this.txtStatementNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.txtStatementNote.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtStatementNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtStatementNote.Location = new System.Drawing.Point(143, 98);
			this.txtStatementNote.Name = "txtStatementNote";
			this.txtStatementNote.Size = new System.Drawing.Size(350, 27);
			this.txtStatementNote.TabIndex = 49;
			// 
			// btnReturnMethod
			// 
			this.btnReturnMethod.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75))))
																				);
			this.btnReturnMethod.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnReturnMethod.FlatAppearance.BorderSize = 2;
			this.btnReturnMethod.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(130)))), ((System.Int32)(((System.Byte)(135))))
																			);
			this.btnReturnMethod.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(130)))), ((System.Int32)(((System.Byte)(135))))
																			);
			this.btnReturnMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnReturnMethod.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnReturnMethod.ForeColor = System.Drawing.Color.White;
			this.btnReturnMethod.Image = ((System.Drawing.Image)(Sales.Properties.Resources.Down));
			this.btnReturnMethod.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnReturnMethod.Location = new System.Drawing.Point(143, 131);
			this.btnReturnMethod.Name = "btnReturnMethod";
			this.btnReturnMethod.Size = new System.Drawing.Size(234, 45);
			this.btnReturnMethod.TabIndex = 51;
			this.btnReturnMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnReturnMethod.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnReturnMethod.UseVisualStyleBackColor = false;
			this.btnReturnMethod.Visible = false;
			this.btnReturnMethod.Click += new System.EventHandler(this.BtnReturnMethod_Click);
			// 
			// lblStatementNote
			// 
			this.lblStatementNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																					| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatementNote.AutoSize = true;
			this.lblStatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.lblStatementNote.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblStatementNote.Location = new System.Drawing.Point(23, 95);
			this.lblStatementNote.Name = "lblStatementNote";
			this.lblStatementNote.Size = new System.Drawing.Size(114, 33);
			this.lblStatementNote.TabIndex = 50;
			this.lblStatementNote.Text = "Statement Note";
			this.lblStatementNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblReturnMethod
			// 
			this.lblReturnMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																					| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblReturnMethod.AutoSize = true;
			this.lblReturnMethod.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.lblReturnMethod.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblReturnMethod.Location = new System.Drawing.Point(23, 128);
			this.lblReturnMethod.Name = "lblReturnMethod";
			this.lblReturnMethod.Size = new System.Drawing.Size(114, 51);
			this.lblReturnMethod.TabIndex = 52;
			this.lblReturnMethod.Text = "Return Method";
			this.lblReturnMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblReturnMethod.Visible = false;
			// 
			// lblTransReturnClientName
			// 
			this.lblTransReturnClientName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																							| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTransReturnClientName.AutoSize = true;
			this.tlpTransReturnDetails.SetColumnSpan(this.lblTransReturnClientName, 4);
			this.lblTransReturnClientName.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
			this.lblTransReturnClientName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTransReturnClientName.Location = new System.Drawing.Point(3, 25);
			this.lblTransReturnClientName.Margin = new System.Windows.Forms.Padding(3, 25, 3, 10);
			this.lblTransReturnClientName.Name = "lblTransReturnClientName";
			this.lblTransReturnClientName.Size = new System.Drawing.Size(849, 30);
			this.lblTransReturnClientName.TabIndex = 46;
			this.lblTransReturnClientName.Text = "Summary...";
			this.lblTransReturnClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTransReturnSummary
			// 
			this.lblTransReturnSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																						| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTransReturnSummary.AutoSize = true;
			this.tlpTransReturnDetails.SetColumnSpan(this.lblTransReturnSummary, 4);
			this.lblTransReturnSummary.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.lblTransReturnSummary.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblTransReturnSummary.Location = new System.Drawing.Point(23, 65);
			this.lblTransReturnSummary.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
			this.lblTransReturnSummary.Name = "lblTransReturnSummary";
			this.lblTransReturnSummary.Size = new System.Drawing.Size(889, 20);
			this.lblTransReturnSummary.TabIndex = 44;
			this.lblTransReturnSummary.Text = "Summary...";
			this.lblTransReturnSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTransReturnTotalExcl
			// 
			this.lblTransReturnTotalExcl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																							| System.Windows.Forms.AnchorStyles.Right)));
			this.lblTransReturnTotalExcl.AutoSize = true;
			this.lblTransReturnTotalExcl.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.lblTransReturnTotalExcl.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblTransReturnTotalExcl.Location = new System.Drawing.Point(3, 68);
			this.lblTransReturnTotalExcl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblTransReturnTotalExcl.Name = "lblTransReturnTotalExcl";
			this.lblTransReturnTotalExcl.Size = new System.Drawing.Size(14, 27);
			this.lblTransReturnTotalExcl.TabIndex = 41;
			this.lblTransReturnTotalExcl.Text = "0";
			this.lblTransReturnTotalExcl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTransReturnTotalExcl.Visible = false;
			// 
			// lblTransReturnTotVat
			// 
			this.lblTransReturnTotVat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblTransReturnTotVat.AutoSize = true;
			this.lblTransReturnTotVat.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.lblTransReturnTotVat.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblTransReturnTotVat.Location = new System.Drawing.Point(3, 98);
			this.lblTransReturnTotVat.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblTransReturnTotVat.Name = "lblTransReturnTotVat";
			this.lblTransReturnTotVat.Size = new System.Drawing.Size(14, 30);
			this.lblTransReturnTotVat.TabIndex = 40;
			this.lblTransReturnTotVat.Text = "0";
			this.lblTransReturnTotVat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTransReturnTotVat.Visible = false;
			// 
			// TabPage_TransPayout
			// 
			this.TabPage_TransPayout.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))));
			this.TabPage_TransPayout.Controls.Add(this.tlpFlyOutPayOut);
			this.TabPage_TransPayout.Location = new System.Drawing.Point(4, 5);
			this.TabPage_TransPayout.Name = "TabPage_TransPayout";
			this.TabPage_TransPayout.Size = new System.Drawing.Size(1010, 599);
			this.TabPage_TransPayout.TabIndex = 11;
			this.TabPage_TransPayout.Text = "Payouts";
			// 
			// tlpFlyOutPayOut
			// 
			this.tlpFlyOutPayOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																							| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpFlyOutPayOut.AutoSize = true;
			this.tlpFlyOutPayOut.ColumnCount = 4;
			this.tlpFlyOutPayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpFlyOutPayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpFlyOutPayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpFlyOutPayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpFlyOutPayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpFlyOutPayOut.Controls.Add(this.label7, 1, 1);
			this.tlpFlyOutPayOut.Controls.Add(this.label8, 1, 3);
			this.tlpFlyOutPayOut.Controls.Add(this.txtPayOutAmount, 2, 1);
			this.tlpFlyOutPayOut.Controls.Add(this.btnPayOutPaymentMethod, 2, 3);
			this.tlpFlyOutPayOut.Controls.Add(this.btnPayOutReason, 2, 4);
			this.tlpFlyOutPayOut.Controls.Add(this.txtPayOutRelNo, 2, 5);
			this.tlpFlyOutPayOut.Controls.Add(this.label5, 1, 4);
			this.tlpFlyOutPayOut.Controls.Add(this.label9, 1, 5);
			this.tlpFlyOutPayOut.Controls.Add(this.label4, 1, 2);
			this.tlpFlyOutPayOut.Controls.Add(this.txtVatAmount, 2, 2);
			this.tlpFlyOutPayOut.Location = new System.Drawing.Point(0, 0);
			this.tlpFlyOutPayOut.Name = "tlpFlyOutPayOut";
			this.tlpFlyOutPayOut.RowCount = 7;
			this.tlpFlyOutPayOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpFlyOutPayOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpFlyOutPayOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tlpFlyOutPayOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpFlyOutPayOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpFlyOutPayOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpFlyOutPayOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpFlyOutPayOut.Size = new System.Drawing.Size(1009, 491);
			this.tlpFlyOutPayOut.TabIndex = 1;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																			| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label7.ForeColor = System.Drawing.Color.Gainsboro;
			this.label7.Location = new System.Drawing.Point(208, 53);
			this.label7.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(121, 29);
			this.label7.TabIndex = 12;
			this.label7.Text = "Amount Incl.";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																			| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.label8.ForeColor = System.Drawing.Color.Gainsboro;
			this.label8.Location = new System.Drawing.Point(208, 128);
			this.label8.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(121, 45);
			this.label8.TabIndex = 13;
			this.label8.Text = "Payment Method";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPayOutAmount
			// 
			this.txtPayOutAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.txtPayOutAmount.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPayOutAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPayOutAmount.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.txtPayOutAmount.Location = new System.Drawing.Point(352, 53);
			this.txtPayOutAmount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.txtPayOutAmount.MaxLength = 19;
			this.txtPayOutAmount.Name = "txtPayOutAmount";
			this.txtPayOutAmount.Size = new System.Drawing.Size(153, 27);
			this.txtPayOutAmount.TabIndex = 0;
			this.txtPayOutAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPayOutAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPayOutAmount_KeyPress);
			this.txtPayOutAmount.Leave += new System.EventHandler(this.TxtPayOutAmount_Leave);
			// 
			// btnPayOutPaymentMethod
			// 
			this.btnPayOutPaymentMethod.AutoSize = true;
			this.btnPayOutPaymentMethod.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75)))), ((System.Int32)(((System.Byte)(75))))
																					);
			this.tlpFlyOutPayOut.SetColumnSpan(this.btnPayOutPaymentMethod, 2);
		}
	}
}
