namespace Program {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public partial class FrmMain : System.Windows.Forms.Form {
        
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && (components != null)) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }
        
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponentPart4() {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.cTransSearchDocNo.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchTransType.DefaultCellStyle = dataGridViewCellStyle1;
            this.cTransSearchTransType.HeaderText = "Type";
            this.cTransSearchTransType.Name = "cTransSearchTransType";
            this.cTransSearchTransType.Visible = false;
            this.cTransSearchTransType.Width = 57;
            this.cTransSearchSupplierName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchSupplierName.DefaultCellStyle = dataGridViewCellStyle2;
            this.cTransSearchSupplierName.FillWeight = 1000F;
            this.cTransSearchSupplierName.HeaderText = "Supplier";
            this.cTransSearchSupplierName.Name = "cTransSearchSupplierName";
            this.cTransSearchSupplierName.ReadOnly = true;
            this.cTransSearchTotExcl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cTransSearchTotExcl.DefaultCellStyle = dataGridViewCellStyle3;
            this.cTransSearchTotExcl.FillWeight = 500F;
            this.cTransSearchTotExcl.HeaderText = "Total Excl";
            this.cTransSearchTotExcl.Name = "cTransSearchTotExcl";
            this.cTransSearchTotExcl.ReadOnly = true;
            this.cTransSearchTotIncl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cTransSearchTotIncl.DefaultCellStyle = dataGridViewCellStyle4;
            this.cTransSearchTotIncl.FillWeight = 500F;
            this.cTransSearchTotIncl.HeaderText = "Total Incl";
            this.cTransSearchTotIncl.Name = "cTransSearchTotIncl";
            this.cTransSearchTotIncl.ReadOnly = true;
            this.cTransSearchTotDue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cTransSearchTotDue.DefaultCellStyle = dataGridViewCellStyle5;
            this.cTransSearchTotDue.FillWeight = 500F;
            this.cTransSearchTotDue.HeaderText = "Total Due";
            this.cTransSearchTotDue.Name = "cTransSearchTotDue";
            this.cTransSearchTotDue.ReadOnly = true;
            this.cTransSearchTotDue.Visible = false;
            this.cTransSearchCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cTransSearchCheck.FalseValue = "0";
            this.cTransSearchCheck.FillWeight = 400F;
            this.cTransSearchCheck.HeaderText = "";
            this.cTransSearchCheck.Name = "cTransSearchCheck";
            this.cTransSearchCheck.TrueValue = "1";
            this.cTransSearchCheck.Visible = false;
            this.cTransSearchUser.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchUser.DefaultCellStyle = dataGridViewCellStyle6;
            this.cTransSearchUser.FillWeight = 600F;
            this.cTransSearchUser.HeaderText = "User";
            this.cTransSearchUser.Name = "cTransSearchUser";
            this.cTransSearchUser.ReadOnly = true;
            this.cTransSearchCustom1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchCustom1.DefaultCellStyle = dataGridViewCellStyle7;
            this.cTransSearchCustom1.FillWeight = 600F;
            this.cTransSearchCustom1.HeaderText = "Other1";
            this.cTransSearchCustom1.Name = "cTransSearchCustom1";
            this.cTransSearchCustom1.ReadOnly = true;
            this.cTransSearchCustom2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchCustom2.DefaultCellStyle = dataGridViewCellStyle8;
            this.cTransSearchCustom2.FillWeight = 600F;
            this.cTransSearchCustom2.HeaderText = "Other2";
            this.cTransSearchCustom2.Name = "cTransSearchCustom2";
            this.cTransSearchCustom2.ReadOnly = true;
            this.cTransSearchCustom3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchCustom3.DefaultCellStyle = dataGridViewCellStyle9;
            this.cTransSearchCustom3.FillWeight = 600F;
            this.cTransSearchCustom3.HeaderText = "Other3";
            this.cTransSearchCustom3.Name = "cTransSearchCustom3";
            this.cTransSearchCustom3.ReadOnly = true;
            this.cTransSearchCustom4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchCustom4.DefaultCellStyle = dataGridViewCellStyle10;
            this.cTransSearchCustom4.FillWeight = 600F;
            this.cTransSearchCustom4.HeaderText = "Other4";
            this.cTransSearchCustom4.Name = "cTransSearchCustom4";
            this.cTransSearchCustom4.ReadOnly = true;
            this.cTransSearchCustom5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchCustom5.DefaultCellStyle = dataGridViewCellStyle11;
            this.cTransSearchCustom5.FillWeight = 600F;
            this.cTransSearchCustom5.HeaderText = "Other5";
            this.cTransSearchCustom5.Name = "cTransSearchCustom5";
            this.cTransSearchCustom5.ReadOnly = true;
            this.cTransSearchCustom6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchCustom6.DefaultCellStyle = dataGridViewCellStyle12;
            this.cTransSearchCustom6.FillWeight = 600F;
            this.cTransSearchCustom6.HeaderText = "Other6";
            this.cTransSearchCustom6.Name = "cTransSearchCustom6";
            this.cTransSearchCustom6.ReadOnly = true;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cTransSearchSupplierID.DefaultCellStyle = dataGridViewCellStyle13;
            this.cTransSearchSupplierID.HeaderText = "Supplier Id";
            this.cTransSearchSupplierID.Name = "cTransSearchSupplierID";
            this.cTransSearchSupplierID.ReadOnly = true;
            this.cTransSearchSupplierID.Visible = false;
            this.cTransSearchSupplierID.Width = 81;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cTransSearchCompanyID.DefaultCellStyle = dataGridViewCellStyle14;
            this.cTransSearchCompanyID.HeaderText = "Company ID";
            this.cTransSearchCompanyID.Name = "cTransSearchCompanyID";
            this.cTransSearchCompanyID.ReadOnly = true;
            this.cTransSearchCompanyID.Visible = false;
            this.cTransSearchCompanyID.Width = 90;
            this.cTransSearchInvoiceNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchInvoiceNo.DefaultCellStyle = dataGridViewCellStyle15;
            this.cTransSearchInvoiceNo.FillWeight = 600F;
            this.cTransSearchInvoiceNo.HeaderText = "Invoice #";
            this.cTransSearchInvoiceNo.Name = "cTransSearchInvoiceNo";
            // 
            // TabPage_TransReturn
            // 
            this.TabPage_TransReturn.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.TabPage_TransReturn.Controls.Add(this.tlpTransRefundItemSelect);
            this.TabPage_TransReturn.Location = new System.Drawing.Point(4, 5);
            this.TabPage_TransReturn.Name = "TabPage_TransReturn";
            this.TabPage_TransReturn.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_TransReturn.TabIndex = 10;
            this.TabPage_TransReturn.Text = "TransRefundItemSelect";
            // 
            // tlpTransRefundItemSelect
            // 
            this.tlpTransRefundItemSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTransRefundItemSelect.ColumnCount = 3;
            this.tlpTransRefundItemSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpTransRefundItemSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tlpTransRefundItemSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpTransRefundItemSelect.Controls.Add(this.grdTransReturn, 1, 1);
            this.tlpTransRefundItemSelect.Controls.Add(this.tlpTransReturnDetails, 1, 0);
            this.tlpTransRefundItemSelect.Location = new System.Drawing.Point(0, 0);
            this.tlpTransRefundItemSelect.Name = "tlpTransRefundItemSelect";
            this.tlpTransRefundItemSelect.RowCount = 2;
            this.tlpTransRefundItemSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpTransRefundItemSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpTransRefundItemSelect.Size = new System.Drawing.Size(1024, 576);
            this.tlpTransRefundItemSelect.TabIndex = 0;
            // 
            // grdTransReturn
            // 
            this.grdTransReturn.AllowUserToAddRows = false;
            this.grdTransReturn.AllowUserToDeleteRows = false;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdTransReturn.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
            this.grdTransReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTransReturn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdTransReturn.BackgroundColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.grdTransReturn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdTransReturn.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdTransReturn.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTransReturn.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.grdTransReturn.ColumnHeadersHeight = 40;
            this.grdTransReturn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.cTransReturnItemCode,
                        this.cTransReturnDescription,
                        this.cTransReturnQtySold,
                        this.cTransReturnQtyToReturn,
                        this.cTransReturnUnitPrice,
                        this.cTransReturnTotal,
                        this.cTransReturnItemID,
                        this.cTransReturnCostPrice,
                        this.cTransReturnQtyAvailable,
                        this.cTransReturnTotalTax,
                        this.cTransReturnUnitTax,
                        this.cTransReturnIsProduct,
                        this.cTransReturnTaxRate,
                        this.cTransReturnReason});
            this.grdTransReturn.EnableHeadersVisualStyles = false;
            this.grdTransReturn.GridColor = System.Drawing.Color.Gray;
            this.grdTransReturn.Location = new System.Drawing.Point(54, 175);
            this.grdTransReturn.MultiSelect = false;
            this.grdTransReturn.Name = "grdTransReturn";
            this.grdTransReturn.RowHeadersVisible = false;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdTransReturn.RowsDefaultCellStyle = dataGridViewCellStyle18;
            this.grdTransReturn.RowTemplate.Height = 30;
            this.grdTransReturn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdTransReturn.ShowEditingIcon = false;
            this.grdTransReturn.Size = new System.Drawing.Size(915, 398);
            this.grdTransReturn.StandardTab = true;
            this.grdTransReturn.TabIndex = 8;
            this.grdTransReturn.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdTransReturn_CellBeginEdit);
            this.grdTransReturn.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTransReturn_CellEndEdit);
            this.grdTransReturn.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTransReturn_CellValueChanged);
            this.grdTransReturn.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdTransReturn_EditingControlShowing);
            this.grdTransReturn.Enter += new System.EventHandler(this.GrdTransReturn_Enter);
            this.grdTransReturn.Leave += new System.EventHandler(this.GrdTransReturn_Leave);
            // 
            // cTransReturnItemCode
            // 
            this.cTransReturnItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cTransReturnItemCode.DefaultCellStyle = dataGridViewCellStyle19;
            this.cTransReturnItemCode.FillWeight = 400F;
            this.cTransReturnItemCode.HeaderText = "Product Code";
            this.cTransReturnItemCode.Name = "cTransReturnItemCode";
            this.cTransReturnItemCode.ReadOnly = true;
            // 
            // cTransReturnDescription
            // 
            this.cTransReturnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cTransReturnDescription.DefaultCellStyle = dataGridViewCellStyle20;
            this.cTransReturnDescription.FillWeight = 800F;
            this.cTransReturnDescription.HeaderText = "Description";
            this.cTransReturnDescription.Name = "cTransReturnDescription";
            this.cTransReturnDescription.ReadOnly = true;
            // 
            // cTransReturnQtySold
            // 
            this.cTransReturnQtySold.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTransReturnQtySold.DefaultCellStyle = dataGridViewCellStyle21;
            this.cTransReturnQtySold.FillWeight = 200F;
            this.cTransReturnQtySold.HeaderText = "Qty Sold";
            this.cTransReturnQtySold.Name = "cTransReturnQtySold";
            this.cTransReturnQtySold.ReadOnly = true;
            // 
            // cTransReturnQtyToReturn
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cTransReturnQtyToReturn.DefaultCellStyle = dataGridViewCellStyle22;
            this.cTransReturnQtyToReturn.FillWeight = 300F;
            this.cTransReturnQtyToReturn.HeaderText = "Qty to Return";
            this.cTransReturnQtyToReturn.Name = "cTransReturnQtyToReturn";
            // 
            // cTransReturnUnitPrice
            // 
            this.cTransReturnUnitPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTransReturnUnitPrice.DefaultCellStyle = dataGridViewCellStyle23;
            this.cTransReturnUnitPrice.FillWeight = 300F;
            this.cTransReturnUnitPrice.HeaderText = "Unit Price";
            this.cTransReturnUnitPrice.Name = "cTransReturnUnitPrice";
            // 
            // cTransReturnTotal
            // 
            this.cTransReturnTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTransReturnTotal.DefaultCellStyle = dataGridViewCellStyle24;
            this.cTransReturnTotal.FillWeight = 300F;
            this.cTransReturnTotal.HeaderText = "Total";
            this.cTransReturnTotal.Name = "cTransReturnTotal";
            this.cTransReturnTotal.Visible = false;
            // 
            // cTransReturnItemID
            // 
            this.cTransReturnItemID.HeaderText = "ProductID";
            this.cTransReturnItemID.Name = "cTransReturnItemID";
            this.cTransReturnItemID.Visible = false;
            // 
            // cTransReturnCostPrice
            // 
            this.cTransReturnCostPrice.HeaderText = "Cost Price";
            this.cTransReturnCostPrice.Name = "cTransReturnCostPrice";
            this.cTransReturnCostPrice.Visible = false;
            // 
            // cTransReturnQtyAvailable
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTransReturnQtyAvailable.DefaultCellStyle = dataGridViewCellStyle25;
            this.cTransReturnQtyAvailable.HeaderText = "Qty Available";
            this.cTransReturnQtyAvailable.Name = "cTransReturnQtyAvailable";
            this.cTransReturnQtyAvailable.Visible = false;
            // 
            // cTransReturnTotalTax
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTransReturnTotalTax.DefaultCellStyle = dataGridViewCellStyle26;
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
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTransReturnTaxRate.DefaultCellStyle = dataGridViewCellStyle27;
            this.cTransReturnTaxRate.HeaderText = "TaxRate";
            this.cTransReturnTaxRate.Name = "cTransReturnTaxRate";
            this.cTransReturnTaxRate.Visible = false;
            // 
            // cTransReturnReason
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cTransReturnReason.DefaultCellStyle = dataGridViewCellStyle28;
            this.cTransReturnReason.FillWeight = 700F;
            this.cTransReturnReason.HeaderText = "Reason for Return";
            this.cTransReturnReason.Name = "cTransReturnReason";
            // 
            // tlpTransReturnDetails
            // 
            this.tlpTransReturnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTransReturnDetails.ColumnCount = 5;
            this.tlpTransReturnDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransReturnDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpTransReturnDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransReturnDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpTransReturnDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpTransReturnDetails.Controls.Add(this.label17, 3, 2);
            this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnTotalIncl, 4, 3);
            this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnTotQty, 4, 2);
            this.tlpTransReturnDetails.Controls.Add(this.label19, 3, 3);
            this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnSummary, 1, 1);
            this.tlpTransReturnDetails.Controls.Add(this.txtStatementNote, 2, 3);
            this.tlpTransReturnDetails.Controls.Add(this.lblStatementNote, 1, 3);
            this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnTotalExcl, 0, 2);
            this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnTotVat, 0, 3);
            this.tlpTransReturnDetails.Controls.Add(this.lblTransReturnSupplierName, 0, 0);
            this.tlpTransReturnDetails.Location = new System.Drawing.Point(54, 3);
            this.tlpTransReturnDetails.Name = "tlpTransReturnDetails";
            this.tlpTransReturnDetails.RowCount = 5;
            this.tlpTransReturnDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTransReturnDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTransReturnDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTransReturnDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTransReturnDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransReturnDetails.Size = new System.Drawing.Size(915, 166);
            this.tlpTransReturnDetails.TabIndex = 36;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label17.ForeColor = System.Drawing.Color.Gainsboro;
            this.label17.Location = new System.Drawing.Point(770, 93);
            this.label17.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 20);
            this.label17.TabIndex = 36;
            this.label17.Text = "Total Qty";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTransReturnTotalIncl
            // 
            this.lblTransReturnTotalIncl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransReturnTotalIncl.AutoSize = true;
            this.lblTransReturnTotalIncl.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblTransReturnTotalIncl.ForeColor = System.Drawing.Color.White;
            this.lblTransReturnTotalIncl.Location = new System.Drawing.Point(858, 116);
            this.lblTransReturnTotalIncl.Margin = new System.Windows.Forms.Padding(3);
            this.lblTransReturnTotalIncl.Name = "lblTransReturnTotalIncl";
            this.lblTransReturnTotalIncl.Size = new System.Drawing.Size(54, 30);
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
            this.lblTransReturnTotQty.Location = new System.Drawing.Point(895, 93);
            this.lblTransReturnTotQty.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblTransReturnTotQty.Name = "lblTransReturnTotQty";
            this.lblTransReturnTotQty.Size = new System.Drawing.Size(17, 20);
            this.lblTransReturnTotQty.TabIndex = 39;
            this.lblTransReturnTotQty.Text = "0";
            this.lblTransReturnTotQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.label19.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label19.Location = new System.Drawing.Point(770, 116);
            this.label19.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(82, 33);
            this.label19.TabIndex = 38;
            this.label19.Text = "Total Value";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTransReturnSummary
            // 
            this.lblTransReturnSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransReturnSummary.AutoSize = true;
            this.tlpTransReturnDetails.SetColumnSpan(this.lblTransReturnSummary, 4);
            this.lblTransReturnSummary.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblTransReturnSummary.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblTransReturnSummary.Location = new System.Drawing.Point(23, 70);
            this.lblTransReturnSummary.Name = "lblTransReturnSummary";
            this.lblTransReturnSummary.Size = new System.Drawing.Size(889, 20);
            this.lblTransReturnSummary.TabIndex = 44;
            this.lblTransReturnSummary.Text = "Summary...";
            this.lblTransReturnSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStatementNote
            // 
            this.txtStatementNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtStatementNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStatementNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtStatementNote.Location = new System.Drawing.Point(143, 117);
            this.txtStatementNote.Name = "txtStatementNote";
            this.txtStatementNote.Size = new System.Drawing.Size(391, 27);
            this.txtStatementNote.TabIndex = 49;
            // 
            // lblStatementNote
            // 
            this.lblStatementNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatementNote.AutoSize = true;
            this.lblStatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblStatementNote.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblStatementNote.Location = new System.Drawing.Point(23, 113);
            this.lblStatementNote.Name = "lblStatementNote";
            this.lblStatementNote.Size = new System.Drawing.Size(114, 36);
            this.lblStatementNote.TabIndex = 50;
            this.lblStatementNote.Text = "Statement Note";
            this.lblStatementNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTransReturnTotalExcl
            // 
            this.lblTransReturnTotalExcl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransReturnTotalExcl.AutoSize = true;
            this.lblTransReturnTotalExcl.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblTransReturnTotalExcl.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblTransReturnTotalExcl.Location = new System.Drawing.Point(3, 93);
            this.lblTransReturnTotalExcl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblTransReturnTotalExcl.Name = "lblTransReturnTotalExcl";
            this.lblTransReturnTotalExcl.Size = new System.Drawing.Size(14, 20);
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
            this.lblTransReturnTotVat.Location = new System.Drawing.Point(3, 116);
            this.lblTransReturnTotVat.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblTransReturnTotVat.Name = "lblTransReturnTotVat";
            this.lblTransReturnTotVat.Size = new System.Drawing.Size(14, 33);
            this.lblTransReturnTotVat.TabIndex = 40;
            this.lblTransReturnTotVat.Text = "0";
            this.lblTransReturnTotVat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTransReturnTotVat.Visible = false;
            // 
            // lblTransReturnSupplierName
            // 
            this.lblTransReturnSupplierName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransReturnSupplierName.AutoSize = true;
            this.tlpTransReturnDetails.SetColumnSpan(this.lblTransReturnSupplierName, 4);
            this.lblTransReturnSupplierName.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblTransReturnSupplierName.ForeColor = System.Drawing.Color.White;
            this.lblTransReturnSupplierName.Location = new System.Drawing.Point(3, 25);
            this.lblTransReturnSupplierName.Margin = new System.Windows.Forms.Padding(3, 25, 3, 15);
            this.lblTransReturnSupplierName.Name = "lblTransReturnSupplierName";
            this.lblTransReturnSupplierName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTransReturnSupplierName.Size = new System.Drawing.Size(849, 30);
            this.lblTransReturnSupplierName.TabIndex = 46;
            this.lblTransReturnSupplierName.Text = "Summary...";
            this.lblTransReturnSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_MainMenu
            // 
            this.TabPage_MainMenu.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.TabPage_MainMenu.Controls.Add(this.tlpTransChoose);
            this.TabPage_MainMenu.Location = new System.Drawing.Point(4, 5);
            this.TabPage_MainMenu.Name = "TabPage_MainMenu";
            this.TabPage_MainMenu.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_MainMenu.TabIndex = 11;
            this.TabPage_MainMenu.Text = "tabPage1";
            // 
            // tlpTransChoose
            // 
            this.tlpTransChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTransChoose.BackColor = System.Drawing.Color.Transparent;
            this.tlpTransChoose.ColumnCount = 3;
            this.tlpTransChoose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransChoose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransChoose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransChoose.Controls.Add(this.FlpMainMenu, 1, 0);
            this.tlpTransChoose.Location = new System.Drawing.Point(0, -7);
            this.tlpTransChoose.Name = "tlpTransChoose";
            this.tlpTransChoose.RowCount = 1;
            this.tlpTransChoose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransChoose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 622F));
            this.tlpTransChoose.Size = new System.Drawing.Size(1008, 622);
            this.tlpTransChoose.TabIndex = 3;
            // 
            // FlpMainMenu
            // 
            this.FlpMainMenu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.FlpMainMenu.AutoSize = true;
            this.FlpMainMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FlpMainMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FlpMainMenu.Location = new System.Drawing.Point(504, 3);
            this.FlpMainMenu.Name = "FlpMainMenu";
            this.FlpMainMenu.Size = new System.Drawing.Size(0, 0);
            this.FlpMainMenu.TabIndex = 0;
            // 
            // TabPage_Claims
            // 
            this.TabPage_Claims.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.TabPage_Claims.Controls.Add(this.tlpDeposits);
            this.TabPage_Claims.Location = new System.Drawing.Point(4, 5);
            this.TabPage_Claims.Name = "TabPage_Claims";
            this.TabPage_Claims.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_Claims.TabIndex = 12;
            this.TabPage_Claims.Text = "Claims";
            // 
            // tlpDeposits
            // 
            this.tlpDeposits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeposits.AutoSize = true;
            this.tlpDeposits.ColumnCount = 4;
            this.tlpDeposits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDeposits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpDeposits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpDeposits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDeposits.Controls.Add(this.BtnClaim_ChooseSupplier, 1, 0);
            this.tlpDeposits.Controls.Add(this.BtnClaim_ChooseItem, 1, 1);
            this.tlpDeposits.Controls.Add(this.lblClaim_SupplierName, 2, 0);
            this.tlpDeposits.Controls.Add(this.lblClaim_ItemDetails, 2, 1);
            this.tlpDeposits.Controls.Add(this.TxtClaim_Qty, 2, 2);
            this.tlpDeposits.Controls.Add(this.label16, 1, 2);
            this.tlpDeposits.Controls.Add(this.label3, 1, 5);
            this.tlpDeposits.Controls.Add(this.TxtClaim_RefNo, 2, 4);
            this.tlpDeposits.Controls.Add(this.BtnClaim_Status, 2, 3);
            this.tlpDeposits.Controls.Add(this.lblClaim_RefNo, 1, 4);
            this.tlpDeposits.Controls.Add(this.lblClaim_Status, 1, 3);
            this.tlpDeposits.Controls.Add(this.TxtClaim_Note, 2, 5);
            this.tlpDeposits.Location = new System.Drawing.Point(0, 0);
            this.tlpDeposits.Name = "tlpDeposits";
            this.tlpDeposits.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.tlpDeposits.RowCount = 7;
            this.tlpDeposits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposits.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDeposits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeposits.Size = new System.Drawing.Size(1009, 516);
            this.tlpDeposits.TabIndex = 3;
            // 
            // BtnClaim_ChooseSupplier
            // 
            this.BtnClaim_ChooseSupplier.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.BtnClaim_ChooseSupplier.FlatAppearance.BorderSize = 0;
            this.BtnClaim_ChooseSupplier.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnClaim_ChooseSupplier.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnClaim_ChooseSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClaim_ChooseSupplier.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnClaim_ChooseSupplier.ForeColor = System.Drawing.Color.White;
            this.BtnClaim_ChooseSupplier.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnClaim_ChooseSupplier.Location = new System.Drawing.Point(177, 30);
            this.BtnClaim_ChooseSupplier.Margin = new System.Windows.Forms.Padding(3, 15, 3, 5);
            this.BtnClaim_ChooseSupplier.Name = "BtnClaim_ChooseSupplier";
            this.BtnClaim_ChooseSupplier.Size = new System.Drawing.Size(200, 45);
            this.BtnClaim_ChooseSupplier.TabIndex = 0;
            this.BtnClaim_ChooseSupplier.Text = "Send to";
            this.BtnClaim_ChooseSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnClaim_ChooseSupplier.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnClaim_ChooseSupplier.UseVisualStyleBackColor = false;
            this.BtnClaim_ChooseSupplier.Click += new System.EventHandler(this.BtnClaim_ChooseSupplier_Click);
            // 
            // BtnClaim_ChooseItem
            // 
            this.BtnClaim_ChooseItem.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.BtnClaim_ChooseItem.FlatAppearance.BorderSize = 0;
            this.BtnClaim_ChooseItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnClaim_ChooseItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnClaim_ChooseItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClaim_ChooseItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnClaim_ChooseItem.ForeColor = System.Drawing.Color.White;
            this.BtnClaim_ChooseItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnClaim_ChooseItem.Location = new System.Drawing.Point(177, 95);
            this.BtnClaim_ChooseItem.Margin = new System.Windows.Forms.Padding(3, 15, 3, 5);
            this.BtnClaim_ChooseItem.Name = "BtnClaim_ChooseItem";
            this.BtnClaim_ChooseItem.Size = new System.Drawing.Size(200, 45);
            this.BtnClaim_ChooseItem.TabIndex = 1;
            this.BtnClaim_ChooseItem.Text = "Item to claim";
            this.BtnClaim_ChooseItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnClaim_ChooseItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnClaim_ChooseItem.UseVisualStyleBackColor = false;
            this.BtnClaim_ChooseItem.Click += new System.EventHandler(this.BtnClaim_ChooseItem_Click);
            // 
            // lblClaim_SupplierName
            // 
            this.lblClaim_SupplierName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClaim_SupplierName.AutoSize = true;
            this.lblClaim_SupplierName.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblClaim_SupplierName.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblClaim_SupplierName.Location = new System.Drawing.Point(383, 18);
            this.lblClaim_SupplierName.Margin = new System.Windows.Forms.Padding(3);
            this.lblClaim_SupplierName.Name = "lblClaim_SupplierName";
            this.lblClaim_SupplierName.Size = new System.Drawing.Size(448, 59);
            this.lblClaim_SupplierName.TabIndex = 16;
            this.lblClaim_SupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClaim_ItemDetails
            // 
            this.lblClaim_ItemDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClaim_ItemDetails.AutoSize = true;
            this.lblClaim_ItemDetails.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblClaim_ItemDetails.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblClaim_ItemDetails.Location = new System.Drawing.Point(383, 83);
            this.lblClaim_ItemDetails.Margin = new System.Windows.Forms.Padding(3);
            this.lblClaim_ItemDetails.Name = "lblClaim_ItemDetails";
            this.lblClaim_ItemDetails.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblClaim_ItemDetails.Size = new System.Drawing.Size(448, 59);
            this.lblClaim_ItemDetails.TabIndex = 18;
            this.lblClaim_ItemDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtClaim_Qty
            // 
            this.TxtClaim_Qty.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtClaim_Qty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtClaim_Qty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtClaim_Qty.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtClaim_Qty.Location = new System.Drawing.Point(383, 148);
            this.TxtClaim_Qty.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.TxtClaim_Qty.MaxLength = 19;
            this.TxtClaim_Qty.Name = "TxtClaim_Qty";
            this.TxtClaim_Qty.Size = new System.Drawing.Size(153, 27);
            this.TxtClaim_Qty.TabIndex = 2;
            this.TxtClaim_Qty.Text = "1";
            this.TxtClaim_Qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtClaim_Qty.Enter += new System.EventHandler(this.TxtClaim_Qty_Enter);
            this.TxtClaim_Qty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtClaim_Qty_KeyPress);
            this.TxtClaim_Qty.Leave += new System.EventHandler(this.TxtClaim_Qty_Leave);
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label16.ForeColor = System.Drawing.Color.Gainsboro;
            this.label16.Location = new System.Drawing.Point(177, 148);
            this.label16.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(183, 29);
            this.label16.TabIndex = 19;
            this.label16.Text = "Qty to claim";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label3.ForeColor = System.Drawing.Color.Gainsboro;
            this.label3.Location = new System.Drawing.Point(177, 267);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label3.Size = new System.Drawing.Size(183, 30);
            this.label3.TabIndex = 14;
            this.label3.Text = "Note";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtClaim_RefNo
            // 
            this.TxtClaim_RefNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtClaim_RefNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtClaim_RefNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtClaim_RefNo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtClaim_RefNo.Location = new System.Drawing.Point(383, 234);
            this.TxtClaim_RefNo.MaxLength = 19;
            this.TxtClaim_RefNo.Name = "TxtClaim_RefNo";
            this.TxtClaim_RefNo.Size = new System.Drawing.Size(300, 27);
            this.TxtClaim_RefNo.TabIndex = 4;
            // 
            // BtnClaim_Status
            // 
            this.BtnClaim_Status.AutoSize = true;
            this.BtnClaim_Status.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.BtnClaim_Status.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.BtnClaim_Status.FlatAppearance.BorderSize = 2;
            this.BtnClaim_Status.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.BtnClaim_Status.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.BtnClaim_Status.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClaim_Status.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnClaim_Status.ForeColor = System.Drawing.Color.White;
            this.BtnClaim_Status.Image = ((System.Drawing.Image)(resources.GetObject("BtnClaim_Status.Image")));
            this.BtnClaim_Status.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnClaim_Status.Location = new System.Drawing.Point(383, 183);
            this.BtnClaim_Status.Name = "BtnClaim_Status";
            this.BtnClaim_Status.Size = new System.Drawing.Size(300, 45);
            this.BtnClaim_Status.TabIndex = 3;
            this.BtnClaim_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnClaim_Status.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnClaim_Status.UseVisualStyleBackColor = false;
            this.BtnClaim_Status.Click += new System.EventHandler(this.BtnClaim_Status_Click);
            // 
            // lblClaim_RefNo
            // 
            this.lblClaim_RefNo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClaim_RefNo.AutoSize = true;
            this.lblClaim_RefNo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblClaim_RefNo.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblClaim_RefNo.Location = new System.Drawing.Point(177, 234);
            this.lblClaim_RefNo.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.lblClaim_RefNo.Name = "lblClaim_RefNo";
            this.lblClaim_RefNo.Size = new System.Drawing.Size(183, 27);
            this.lblClaim_RefNo.TabIndex = 20;
            this.lblClaim_RefNo.Text = "Ref. #";
            this.lblClaim_RefNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClaim_Status
            // 
            this.lblClaim_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClaim_Status.AutoSize = true;
            this.lblClaim_Status.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblClaim_Status.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblClaim_Status.Location = new System.Drawing.Point(177, 183);
            this.lblClaim_Status.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.lblClaim_Status.Name = "lblClaim_Status";
            this.lblClaim_Status.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblClaim_Status.Size = new System.Drawing.Size(183, 30);
            this.lblClaim_Status.TabIndex = 13;
            this.lblClaim_Status.Text = "Status";
            this.lblClaim_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtClaim_Note
            // 
            this.TxtClaim_Note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtClaim_Note.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtClaim_Note.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtClaim_Note.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtClaim_Note.Location = new System.Drawing.Point(383, 267);
            this.TxtClaim_Note.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.TxtClaim_Note.Multiline = true;
            this.TxtClaim_Note.Name = "TxtClaim_Note";
            this.TxtClaim_Note.Size = new System.Drawing.Size(448, 183);
            this.TxtClaim_Note.TabIndex = 5;
            // 
            // TabPage_Description
            // 
            this.TabPage_Description.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.TabPage_Description.Location = new System.Drawing.Point(4, 5);
            this.TabPage_Description.Name = "TabPage_Description";
            this.TabPage_Description.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_Description.TabIndex = 15;
            this.TabPage_Description.Text = "Description";
            // 
            // TabPage_EmailTo
            // 
            this.TabPage_EmailTo.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.TabPage_EmailTo.Controls.Add(this.tlpEmailOptions);
            this.TabPage_EmailTo.Location = new System.Drawing.Point(4, 5);
            this.TabPage_EmailTo.Name = "TabPage_EmailTo";
            this.TabPage_EmailTo.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_EmailTo.TabIndex = 16;
            this.TabPage_EmailTo.Text = "Email To";
            // 
            // tlpEmailOptions
            // 
            this.tlpEmailOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEmailOptions.AutoScroll = true;
            this.tlpEmailOptions.ColumnCount = 4;
            this.tlpEmailOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEmailOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpEmailOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpEmailOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEmailOptions.Controls.Add(this.txtFlyOutEmailSubject, 2, 5);
            this.tlpEmailOptions.Controls.Add(this.label4, 1, 5);
            this.tlpEmailOptions.Controls.Add(this.txtFlyOutEmailMessage, 2, 6);
            this.tlpEmailOptions.Controls.Add(this.label5, 1, 6);
            this.tlpEmailOptions.Controls.Add(this.txtEmailTo, 2, 3);
            this.tlpEmailOptions.Controls.Add(this.label6, 1, 3);
            this.tlpEmailOptions.Controls.Add(this.txtFlyOutEmailCC, 2, 4);
            this.tlpEmailOptions.Controls.Add(this.label7, 1, 4);
            this.tlpEmailOptions.Controls.Add(this.LblTransEmailToTitle, 0, 1);
            this.tlpEmailOptions.Location = new System.Drawing.Point(4, 0);
            this.tlpEmailOptions.Name = "tlpEmailOptions";
            this.tlpEmailOptions.RowCount = 8;
            this.tlpEmailOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpEmailOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEmailOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpEmailOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEmailOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEmailOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEmailOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEmailOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpEmailOptions.Size = new System.Drawing.Size(1015, 620);
            this.tlpEmailOptions.TabIndex = 4;
            // 
            // txtFlyOutEmailSubject
            // 
            this.txtFlyOutEmailSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlyOutEmailSubject.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFlyOutEmailSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFlyOutEmailSubject.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.txtFlyOutEmailSubject.Location = new System.Drawing.Point(344, 134);
            this.txtFlyOutEmailSubject.Multiline = true;
            this.txtFlyOutEmailSubject.Name = "txtFlyOutEmailSubject";
            this.txtFlyOutEmailSubject.Size = new System.Drawing.Size(400, 80);
            this.txtFlyOutEmailSubject.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label4.ForeColor = System.Drawing.Color.Gainsboro;
            this.label4.Location = new System.Drawing.Point(271, 134);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 20);
            this.label4.TabIndex = 25;
            this.label4.Text = "Subject";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFlyOutEmailMessage
            // 
            this.txtFlyOutEmailMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlyOutEmailMessage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFlyOutEmailMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFlyOutEmailMessage.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtFlyOutEmailMessage.Location = new System.Drawing.Point(344, 220);
            this.txtFlyOutEmailMessage.Multiline = true;
            this.txtFlyOutEmailMessage.Name = "txtFlyOutEmailMessage";
            this.txtFlyOutEmailMessage.Size = new System.Drawing.Size(400, 183);
            this.txtFlyOutEmailMessage.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label5.ForeColor = System.Drawing.Color.Gainsboro;
            this.label5.Location = new System.Drawing.Point(271, 220);
            this.label5.Margin = new System.Windows.Forms.Padding(3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 20);
            this.label5.TabIndex = 26;
            this.label5.Text = "Message";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmailTo
            // 
            this.txtEmailTo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmailTo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmailTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailTo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtEmailTo.Location = new System.Drawing.Point(344, 68);
            this.txtEmailTo.Name = "txtEmailTo";
            this.txtEmailTo.Size = new System.Drawing.Size(400, 27);
            this.txtEmailTo.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label6.ForeColor = System.Drawing.Color.Gainsboro;
            this.label6.Location = new System.Drawing.Point(271, 68);
            this.label6.Margin = new System.Windows.Forms.Padding(3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 27);
            this.label6.TabIndex = 22;
            this.label6.Text = "To";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFlyOutEmailCC
            // 
            this.txtFlyOutEmailCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlyOutEmailCC.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFlyOutEmailCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFlyOutEmailCC.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtFlyOutEmailCC.Location = new System.Drawing.Point(344, 101);
            this.txtFlyOutEmailCC.Name = "txtFlyOutEmailCC";
            this.txtFlyOutEmailCC.Size = new System.Drawing.Size(400, 27);
            this.txtFlyOutEmailCC.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label7.ForeColor = System.Drawing.Color.Gainsboro;
            this.label7.Location = new System.Drawing.Point(271, 101);
            this.label7.Margin = new System.Windows.Forms.Padding(3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 27);
            this.label7.TabIndex = 27;
            this.label7.Text = "CC";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblTransEmailToTitle
            // 
            this.LblTransEmailToTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTransEmailToTitle.AutoSize = true;
            this.tlpEmailOptions.SetColumnSpan(this.LblTransEmailToTitle, 4);
            this.LblTransEmailToTitle.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.LblTransEmailToTitle.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblTransEmailToTitle.Location = new System.Drawing.Point(3, 20);
            this.LblTransEmailToTitle.Name = "LblTransEmailToTitle";
            this.LblTransEmailToTitle.Size = new System.Drawing.Size(1009, 25);
            this.LblTransEmailToTitle.TabIndex = 29;
            this.LblTransEmailToTitle.Text = "Transaction Info...";
            this.LblTransEmailToTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TabPage_TransExport
            // 
            this.TabPage_TransExport.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.TabPage_TransExport.Controls.Add(this.tlpExportTo);
            this.TabPage_TransExport.Location = new System.Drawing.Point(4, 5);
            this.TabPage_TransExport.Name = "TabPage_TransExport";
            this.TabPage_TransExport.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_TransExport.TabIndex = 17;
            this.TabPage_TransExport.Text = "Export";
            // 
            // tlpExportTo
            // 
            this.tlpExportTo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpExportTo.ColumnCount = 3;
            this.tlpExportTo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpExportTo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpExportTo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        }
    }
}
