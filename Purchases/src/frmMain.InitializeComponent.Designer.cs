namespace Program
{
    partial class frmMain
    {
        public MySql.Data.MySqlClient.MySqlDataReader drMySql;
        public Program.frmFlyOut Rightflyout;
    
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.btnSupplierSearch = new System.Windows.Forms.Button();
            this.grdTrans = new System.Windows.Forms.DataGridView();
            this.lblTransSlipNote = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.pMain = new System.Windows.Forms.TabPage();
            this.pSupplierSearch = new System.Windows.Forms.TabPage();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTotVat = new System.Windows.Forms.Label();
            this.grdSuppliers = new System.Windows.Forms.DataGridView();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.cSupplierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierBillingInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierContactNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierTaxOnInvoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMenuTitle = new System.Windows.Forms.Label();
            this.txtSupplierSearch = new MyControls.DelayTextBox();
            this.cItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cQtyAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIsProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMaxDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOrigUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotalOwing = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrans)).BeginInit();
            this.tabMain.SuspendLayout();
            this.pMain.SuspendLayout();
            this.pSupplierSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSuppliers)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblSubTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSubTotal.Font = new System.Drawing.Font("Courier New", 78F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                        | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotal.Location = new System.Drawing.Point(764, 801);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(342, 30);
            this.lblSubTotal.TabIndex = 107;
            this.lblSubTotal.Text = "0.00";
            this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSupplierSearch
            // 
            this.btnSupplierSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSupplierSearch.FlatAppearance.BorderSize = 0;
            this.btnSupplierSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSupplierSearch.Font = new System.Drawing.Font("Tahoma", 25.8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSupplierSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSupplierSearch.Location = new System.Drawing.Point(0, 30);
            this.btnSupplierSearch.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnSupplierSearch.Name = "btnSupplierSearch";
            this.btnSupplierSearch.Size = new System.Drawing.Size(278, 49);
            this.btnSupplierSearch.TabIndex = 103;
            this.btnSupplierSearch.Text = "Supplier name";
            this.btnSupplierSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSupplierSearch.UseVisualStyleBackColor = false;
            // 
            // grdTrans
            // 
            this.grdTrans.AllowUserToAddRows = false;
            this.grdTrans.AllowUserToDeleteRows = false;
            this.grdTrans.AllowUserToOrderColumns = true;
            this.grdTrans.AllowUserToResizeRows = false;
            this.grdTrans.BackgroundColor = System.Drawing.Color.White;
            this.grdTrans.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdTrans.CausesValidation = false;
            this.grdTrans.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTrans.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdTrans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cItemCode,
            this.cDiscount,
            this.cDescription,
            this.cQty,
            this.cUnitPrice,
            this.cTotal,
            this.cItemID,
            this.cQtyAvailable,
            this.cTotTax,
            this.cUnitTax,
            this.cIsProduct,
            this.cTaxRate,
            this.cMaxDiscount,
            this.cOrigUnitPrice});
            this.grdTrans.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdTrans.Location = new System.Drawing.Point(3, 152);
            this.grdTrans.MultiSelect = false;
            this.grdTrans.Name = "grdTrans";
            this.grdTrans.RowHeadersVisible = false;
            this.grdTrans.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdTrans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdTrans.Size = new System.Drawing.Size(1125, 557);
            this.grdTrans.TabIndex = 100;
            this.grdTrans.TabStop = false;
            // 
            // lblTransSlipNote
            // 
            this.lblTransSlipNote.BackColor = System.Drawing.Color.Transparent;
            this.lblTransSlipNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTransSlipNote.Font = new System.Drawing.Font("Courier New", 78F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                        | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransSlipNote.Location = new System.Drawing.Point(3, 788);
            this.lblTransSlipNote.Name = "lblTransSlipNote";
            this.lblTransSlipNote.Size = new System.Drawing.Size(481, 102);
            this.lblTransSlipNote.TabIndex = 106;
            this.lblTransSlipNote.Text = "lblSlipNote";
            this.lblTransSlipNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.pMain);
            this.tabMain.Controls.Add(this.pSupplierSearch);
            this.tabMain.ItemSize = new System.Drawing.Size(0, 1);
            this.tabMain.Location = new System.Drawing.Point(-2, -12);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1154, 967);
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMain.TabIndex = 108;
            // 
            // pMain
            // 
            this.pMain.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pMain.Controls.Add(this.lblTransSlipNote);
            this.pMain.Controls.Add(this.lblSubTotal);
            this.pMain.Controls.Add(this.lblTotalOwing);
            this.pMain.Controls.Add(this.lblTotal);
            this.pMain.Controls.Add(this.btnSupplierSearch);
            this.pMain.Controls.Add(this.grdTrans);
            this.pMain.Controls.Add(this.lblTotVat);
            this.pMain.Location = new System.Drawing.Point(4, 5);
            this.pMain.Margin = new System.Windows.Forms.Padding(6);
            this.pMain.Name = "pMain";
            this.pMain.Padding = new System.Windows.Forms.Padding(6);
            this.pMain.Size = new System.Drawing.Size(1146, 958);
            this.pMain.TabIndex = 0;
            this.pMain.Text = "pMain";
            this.pMain.UseVisualStyleBackColor = true;
            // 
            // pSupplierSearch
            // 
            this.pSupplierSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pSupplierSearch.Controls.Add(this.lblMenuTitle);
            this.pSupplierSearch.Controls.Add(this.btnRemove);
            this.pSupplierSearch.Controls.Add(this.btnEdit);
            this.pSupplierSearch.Controls.Add(this.txtInvoiceNo);
            this.pSupplierSearch.Controls.Add(this.btnNext);
            this.pSupplierSearch.Controls.Add(this.grdSuppliers);
            this.pSupplierSearch.Controls.Add(this.txtSupplierSearch);
            this.pSupplierSearch.Location = new System.Drawing.Point(4, 5);
            this.pSupplierSearch.Margin = new System.Windows.Forms.Padding(6);
            this.pSupplierSearch.Name = "pSupplierSearch";
            this.pSupplierSearch.Padding = new System.Windows.Forms.Padding(6);
            this.pSupplierSearch.Size = new System.Drawing.Size(1146, 958);
            this.pSupplierSearch.TabIndex = 2;
            this.pSupplierSearch.Text = "pSupplierSearch";
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTotal.Font = new System.Drawing.Font("Courier New", 109F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                        | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(497, 845);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(606, 60);
            this.lblTotal.TabIndex = 107;
            this.lblTotal.Text = "0.00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotVat
            // 
            this.lblTotVat.BackColor = System.Drawing.Color.Transparent;
            this.lblTotVat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTotVat.Font = new System.Drawing.Font("Courier New", 62F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                        | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotVat.Location = new System.Drawing.Point(758, 815);
            this.lblTotVat.Name = "lblTotVat";
            this.lblTotVat.Size = new System.Drawing.Size(348, 30);
            this.lblTotVat.TabIndex = 108;
            this.lblTotVat.Text = "0.00";
            this.lblTotVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grdSuppliers
            // 
            this.grdSuppliers.AllowUserToAddRows = false;
            this.grdSuppliers.AllowUserToDeleteRows = false;
            this.grdSuppliers.AllowUserToResizeColumns = false;
            this.grdSuppliers.AllowUserToResizeRows = false;
            this.grdSuppliers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.grdSuppliers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdSuppliers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSupplierName,
            this.cSupplierBillingInfo,
            this.cSupplierEmail,
            this.cSupplierID,
            this.cSupplierContactNo,
            this.cSupplierTaxOnInvoice,
            this.cSupplierNote});
            this.grdSuppliers.Location = new System.Drawing.Point(9, 120);
            this.grdSuppliers.MultiSelect = false;
            this.grdSuppliers.Name = "grdSuppliers";
            this.grdSuppliers.ReadOnly = true;
            this.grdSuppliers.RowHeadersVisible = false;
            this.grdSuppliers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSuppliers.Size = new System.Drawing.Size(1100, 712);
            this.grdSuppliers.TabIndex = 105;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 27.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(705, 840);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(404, 71);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Use Supplier";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Tahoma", 27.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Location = new System.Drawing.Point(289, 840);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(404, 71);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "Edit Supplier";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Visible = false;
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Tahoma", 27.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(695, 840);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(437, 71);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove Supplier";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Visible = false;
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.txtInvoiceNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvoiceNo.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceNo.ForeColor = System.Drawing.Color.White;
            this.txtInvoiceNo.Location = new System.Drawing.Point(729, 45);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(404, 48);
            this.txtInvoiceNo.TabIndex = 3;
            // 
            // cSupplierName
            // 
            this.cSupplierName.HeaderText = "Supplier Name";
            this.cSupplierName.Name = "cSupplierName";
            this.cSupplierName.ReadOnly = true;
            // 
            // cSupplierBillingInfo
            // 
            this.cSupplierBillingInfo.HeaderText = "Billing Information";
            this.cSupplierBillingInfo.Name = "cSupplierBillingInfo";
            this.cSupplierBillingInfo.ReadOnly = true;
            // 
            // cSupplierEmail
            // 
            this.cSupplierEmail.HeaderText = "Supplier Email";
            this.cSupplierEmail.Name = "cSupplierEmail";
            this.cSupplierEmail.ReadOnly = true;
            // 
            // cSupplierID
            // 
            this.cSupplierID.HeaderText = "SupplierID";
            this.cSupplierID.Name = "cSupplierID";
            this.cSupplierID.ReadOnly = true;
            this.cSupplierID.Visible = false;
            // 
            // cSupplierContactNo
            // 
            this.cSupplierContactNo.HeaderText = "ContactNo";
            this.cSupplierContactNo.Name = "cSupplierContactNo";
            this.cSupplierContactNo.ReadOnly = true;
            this.cSupplierContactNo.Visible = false;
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
            this.cSupplierNote.HeaderText = "Note";
            this.cSupplierNote.Name = "cSupplierNote";
            this.cSupplierNote.ReadOnly = true;
            this.cSupplierNote.Visible = false;
            // 
            // lblMenuTitle
            // 
            this.lblMenuTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblMenuTitle.Font = new System.Drawing.Font("Times New Roman", 35.9999962F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuTitle.Location = new System.Drawing.Point(5, 3);
            this.lblMenuTitle.Name = "lblMenuTitle";
            this.lblMenuTitle.Size = new System.Drawing.Size(590, 47);
            this.lblMenuTitle.TabIndex = 106;
            this.lblMenuTitle.Text = "lblMenuTitle";
            this.lblMenuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSupplierSearch
            // 
            this.txtSupplierSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.txtSupplierSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSupplierSearch.DelayTime = 1000;
            this.txtSupplierSearch.DelayType = MyControls.DelayTextBox.DELAYTYPE.Both;
            this.txtSupplierSearch.ExPromptForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.txtSupplierSearch.ExPromptText = "Search for suppliers...";
            this.txtSupplierSearch.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSupplierSearch.ForeColor = System.Drawing.Color.White;
            this.txtSupplierSearch.Location = new System.Drawing.Point(10, 45);
            this.txtSupplierSearch.Name = "txtSupplierSearch";
            this.txtSupplierSearch.NormalTextColor = System.Drawing.Color.Black;
            this.txtSupplierSearch.PromptForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.txtSupplierSearch.PromptText = "Search for suppliers...";
            this.txtSupplierSearch.Size = new System.Drawing.Size(404, 48);
            this.txtSupplierSearch.TabIndex = 1;
            this.txtSupplierSearch.TextChanged += new System.EventHandler(this.txtSupplierSearch_TextChanged);
            this.txtSupplierSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSupplierSearch_KeyDown);
            // 
            // cItemCode
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cItemCode.DefaultCellStyle = dataGridViewCellStyle3;
            this.cItemCode.HeaderText = "Barcode";
            this.cItemCode.Name = "cItemCode";
            this.cItemCode.ReadOnly = true;
            this.cItemCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cItemCode.ToolTipText = "Barcode";
            this.cItemCode.Width = 148;
            // 
            // cDiscount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cDiscount.DefaultCellStyle = dataGridViewCellStyle4;
            this.cDiscount.HeaderText = "Disc. %";
            this.cDiscount.Name = "cDiscount";
            this.cDiscount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cDiscount.ToolTipText = "Discount Percentage For Line. Share/Product";
            this.cDiscount.Width = 80;
            // 
            // cDescription
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cDescription.DefaultCellStyle = dataGridViewCellStyle5;
            this.cDescription.HeaderText = "Description";
            this.cDescription.Name = "cDescription";
            this.cDescription.ReadOnly = true;
            this.cDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cDescription.ToolTipText = "Description";
            this.cDescription.Width = 350;
            // 
            // cQty
            // 
            this.cQty.HeaderText = "Qty";
            this.cQty.Name = "cQty";
            this.cQty.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cQty.ToolTipText = "Qty";
            this.cQty.Width = 60;
            // 
            // cUnitPrice
            // 
            this.cUnitPrice.HeaderText = "Price";
            this.cUnitPrice.Name = "cUnitPrice";
            this.cUnitPrice.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cUnitPrice.ToolTipText = "Price Excl./Incl.";
            this.cUnitPrice.Width = 90;
            // 
            // cTotal
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 23.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTotal.HeaderText = "Total";
            this.cTotal.Name = "cTotal";
            this.cTotal.ReadOnly = true;
            this.cTotal.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cTotal.ToolTipText = "Total Excl./Incl.";
            this.cTotal.Width = 110;
            // 
            // cItemID
            // 
            this.cItemID.HeaderText = "Item ID";
            this.cItemID.Name = "cItemID";
            this.cItemID.ReadOnly = true;
            this.cItemID.Visible = false;
            // 
            // cQtyAvailable
            // 
            this.cQtyAvailable.HeaderText = "Qty Available";
            this.cQtyAvailable.Name = "cQtyAvailable";
            this.cQtyAvailable.ReadOnly = true;
            this.cQtyAvailable.Visible = false;
            // 
            // cTotTax
            // 
            this.cTotTax.HeaderText = "Total Tax";
            this.cTotTax.Name = "cTotTax";
            this.cTotTax.ReadOnly = true;
            this.cTotTax.ToolTipText = "Total Tax";
            this.cTotTax.Width = 70;
            // 
            // cUnitTax
            // 
            this.cUnitTax.HeaderText = "Unit Tax";
            this.cUnitTax.Name = "cUnitTax";
            this.cUnitTax.ReadOnly = true;
            this.cUnitTax.ToolTipText = "Unit Tax";
            this.cUnitTax.Width = 70;
            // 
            // cIsProduct
            // 
            this.cIsProduct.HeaderText = "IsProduct";
            this.cIsProduct.Name = "cIsProduct";
            this.cIsProduct.ReadOnly = true;
            this.cIsProduct.Visible = false;
            // 
            // cTaxRate
            // 
            this.cTaxRate.HeaderText = "TaxRate";
            this.cTaxRate.Name = "cTaxRate";
            this.cTaxRate.ReadOnly = true;
            this.cTaxRate.Visible = false;
            // 
            // cMaxDiscount
            // 
            this.cMaxDiscount.HeaderText = "MaxDiscount";
            this.cMaxDiscount.Name = "cMaxDiscount";
            this.cMaxDiscount.ReadOnly = true;
            this.cMaxDiscount.Visible = false;
            // 
            // cOrigUnitPrice
            // 
            this.cOrigUnitPrice.HeaderText = "cOrigUnitPrice";
            this.cOrigUnitPrice.Name = "cOrigUnitPrice";
            this.cOrigUnitPrice.ReadOnly = true;
            this.cOrigUnitPrice.Visible = false;
            // 
            // lblTotalOwing
            // 
            this.lblTotalOwing.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalOwing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTotalOwing.Font = new System.Drawing.Font("Courier New", 78F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                        | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalOwing.Location = new System.Drawing.Point(0, 0);
            this.lblTotalOwing.Name = "lblTotalOwing";
            this.lblTotalOwing.Size = new System.Drawing.Size(1140, 32);
            this.lblTotalOwing.TabIndex = 109;
            this.lblTotalOwing.Text = "Total owing: 0.00";
            this.lblTotalOwing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CancelButton = this.btnSupplierSearch;
            this.ClientSize = new System.Drawing.Size(1147, 908);
            this.Controls.Add(this.tabMain);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.grdTrans)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.pMain.ResumeLayout(false);
            this.pSupplierSearch.ResumeLayout(false);
            this.pSupplierSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSuppliers)).EndInit();
            this.ResumeLayout(false);

        }

      


       
        #endregion
        private System.Windows.Forms.Label lblSubTotal;
        public System.Windows.Forms.Button btnSupplierSearch;
        public System.Windows.Forms.DataGridView grdTrans;
        public System.Windows.Forms.Label lblTransSlipNote;
        public System.Windows.Forms.TabControl tabMain;
        public System.Windows.Forms.TabPage pMain;
        public System.Windows.Forms.TabPage pSupplierSearch;
        public System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblTotVat;
        public System.Windows.Forms.DataGridView grdSuppliers;
        public System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.Button btnEdit;
        public System.Windows.Forms.Button btnRemove;
        public System.Windows.Forms.TextBox txtInvoiceNo;
        public System.Windows.Forms.DataGridViewTextBoxColumn cSupplierName;
        public System.Windows.Forms.DataGridViewTextBoxColumn cSupplierBillingInfo;
        public System.Windows.Forms.DataGridViewTextBoxColumn cSupplierEmail;
        public System.Windows.Forms.DataGridViewTextBoxColumn cSupplierID;
        public System.Windows.Forms.DataGridViewTextBoxColumn cSupplierContactNo;
        public System.Windows.Forms.DataGridViewTextBoxColumn cSupplierTaxOnInvoice;
        public System.Windows.Forms.DataGridViewTextBoxColumn cSupplierNote;
        public System.Windows.Forms.Label lblMenuTitle;
        public MyControls.DelayTextBox txtSupplierSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn cItemCode;
        public System.Windows.Forms.DataGridViewTextBoxColumn cDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQty;
        public System.Windows.Forms.DataGridViewTextBoxColumn cUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQtyAvailable;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotTax;
        public System.Windows.Forms.DataGridViewTextBoxColumn cUnitTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIsProduct;
        public System.Windows.Forms.DataGridViewTextBoxColumn cTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMaxDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOrigUnitPrice;
        public System.Windows.Forms.Label lblTotalOwing;
    }
}
