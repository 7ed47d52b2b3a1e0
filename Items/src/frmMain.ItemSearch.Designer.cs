namespace Program
{
    public partial class frmMain
	{
	
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.pWelcome = new System.Windows.Forms.TabPage();
			this.tlpWelcome = new System.Windows.Forms.TableLayoutPanel();
			this.lblWelcome = new System.Windows.Forms.Label();
			this.lblWelcomeMsg = new System.Windows.Forms.Label();
			this.pMain = new System.Windows.Forms.TabPage();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.split1 = new System.Windows.Forms.SplitContainer();
			this.tlpItemSearch = new System.Windows.Forms.TableLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.grdItemSearch = new System.Windows.Forms.DataGridView();
			this.cItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cItemDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cItemQtyAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cItemSellingPriceExcl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cItemSellingPriceIncl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblItemsFound = new System.Windows.Forms.Label();
			this.txtItemsSearch = new MyControls.DelayTextBox();
			this.btnItemSearch = new System.Windows.Forms.Button();
			this.tabItemDetails = new System.Windows.Forms.TabControl();
			this.pItemRequired = new System.Windows.Forms.TabPage();
			this.tlpItemRequired = new System.Windows.Forms.TableLayoutPanel();
			this.lblProductCode = new System.Windows.Forms.Label();
			this.lblSellingPrice = new System.Windows.Forms.Label();
			this.lblSellingIncl = new System.Windows.Forms.Label();
			this.txtItemCode = new System.Windows.Forms.TextBox();
			this.txtSellingPrice = new System.Windows.Forms.TextBox();
			this.txtSellingIncl = new System.Windows.Forms.TextBox();
			this.txtCostPrice = new System.Windows.Forms.TextBox();
			this.lblCostPrice = new System.Windows.Forms.Label();
			this.lblItemExist = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.optProduct = new System.Windows.Forms.RadioButton();
			this.optService = new System.Windows.Forms.RadioButton();
			this.txtMup = new System.Windows.Forms.TextBox();
			this.txtMaxDiscount = new System.Windows.Forms.TextBox();
			this.lblMup = new System.Windows.Forms.Label();
			this.lblMaxDiscount = new System.Windows.Forms.Label();
			this.lblGP = new System.Windows.Forms.Label();
			this.lblGP_AfterDiscount = new System.Windows.Forms.Label();
			this.lblMaxDiscount2 = new System.Windows.Forms.Label();
			this.lblMupPerc = new System.Windows.Forms.Label();
			this.lblTaxRate = new System.Windows.Forms.Label();
			this.txtVAT = new System.Windows.Forms.TextBox();
			this.lblVATperc = new System.Windows.Forms.Label();
			this.LblSubDescription = new System.Windows.Forms.Label();
			this.txtQty = new System.Windows.Forms.TextBox();
			this.lblQty = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtSubDescription = new System.Windows.Forms.TextBox();
			this.label37 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.LblSubDescriptionNote = new System.Windows.Forms.Label();
			this.pItemDetails = new System.Windows.Forms.TabPage();
			this.tlpItemDetails = new System.Windows.Forms.TableLayoutPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.txtMinQty = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtMaxQty = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtCaseQty = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.chkHideFromPurchases = new System.Windows.Forms.CheckBox();
			this.chkHideFromSales = new System.Windows.Forms.CheckBox();
			this.chkNegativeItem = new System.Windows.Forms.CheckBox();
			this.btnMainSupplier = new System.Windows.Forms.Button();
			this.lblWeight = new System.Windows.Forms.Label();
			this.txtWeight = new System.Windows.Forms.TextBox();
			this.BtnUOM = new System.Windows.Forms.Button();
			this.LblUOM = new System.Windows.Forms.Label();
			this.LblMinGP = new System.Windows.Forms.Label();
			this.TxtMinGP = new System.Windows.Forms.TextBox();
			this.pLinkedItems = new System.Windows.Forms.TabPage();
			this.tlpLinkedItems = new System.Windows.Forms.TableLayoutPanel();
			this.grdLinkedItems = new System.Windows.Forms.DataGridView();
			this.cLink_ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cLink_ItemDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cLink_ItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cLink_QtyToLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cLink_CostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label14 = new System.Windows.Forms.Label();
			this.pAltItems = new System.Windows.Forms.TabPage();
			this.tlpAltItems = new System.Windows.Forms.TableLayoutPanel();
			this.grdAltSupplierCodes = new System.Windows.Forms.DataGridView();
			this.cAltSupplierCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cAltSupplier_OrigItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label10 = new System.Windows.Forms.Label();
			this.pPromotions = new System.Windows.Forms.TabPage();
			this.tlpPromotions = new System.Windows.Forms.TableLayoutPanel();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.lblPromotionPrice = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.dtpPromFromDate = new System.Windows.Forms.DateTimePicker();
			this.dtpPromToDate = new System.Windows.Forms.DateTimePicker();
			this.lblPromCostPrice = new System.Windows.Forms.Label();
			this.txtPromPriceIncl = new System.Windows.Forms.TextBox();
			this.lblPromGP = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.chkFreezePromotionDates = new System.Windows.Forms.CheckBox();
			this.pMaintenance = new System.Windows.Forms.TabPage();
			this.tlpMaintenance = new System.Windows.Forms.TableLayoutPanel();
			this.txtMaintenanceNote = new System.Windows.Forms.TextBox();
			this.lvMaintenanceItemsProcessed = new System.Windows.Forms.ListView();
			this.cMaintCode = new System.Windows.Forms.ColumnHeader();
			this.cMaintReason = new System.Windows.Forms.ColumnHeader();
			this.cMaintQty = new System.Windows.Forms.ColumnHeader();
			this.txtMaintenanceQtyFound = new System.Windows.Forms.TextBox();
			this.btnMaintenanceReason = new System.Windows.Forms.Button();
			this.lblMaintenance_SelItem = new System.Windows.Forms.Label();
			this.lblMaintQtyAvailable = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblItemsProcessed = new System.Windows.Forms.Label();
			this.pBulkChanges = new System.Windows.Forms.TabPage();
			this.tlpBulkChanges = new System.Windows.Forms.TableLayoutPanel();
			this.btnBulkChange = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.lblBulkWhere = new System.Windows.Forms.Label();
			this.lblBulkEquals = new System.Windows.Forms.Label();
			this.btnBulkWhere = new System.Windows.Forms.Button();
			this.btnBulkEquals = new System.Windows.Forms.Button();
			this.lblBulkTo = new System.Windows.Forms.Label();
			this.txtBulkTo = new System.Windows.Forms.TextBox();
			this.optBulkSelItems = new System.Windows.Forms.RadioButton();
			this.optBulkAllItems = new System.Windows.Forms.RadioButton();
			this.lblBulkNote = new System.Windows.Forms.Label();
			this.lblBulkMainSupplierTo = new System.Windows.Forms.Label();
			this.btnBulkMainSupplier = new System.Windows.Forms.Button();
			this.pLabels = new System.Windows.Forms.TabPage();
			this.tlpLabels = new System.Windows.Forms.TableLayoutPanel();
			this.label11 = new System.Windows.Forms.Label();
			this.txtSkipLabels = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.btnAddOne = new System.Windows.Forms.Button();
			this.btnAddAll = new System.Windows.Forms.Button();
			this.btnRemoveOne = new System.Windows.Forms.Button();
			this.btnRemoveAll = new System.Windows.Forms.Button();
			this.grdLabels = new System.Windows.Forms.DataGridView();
			this.cLabelsItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cLabelsDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cLabelsQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cLabelsUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cLabelsItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnLabelTemplate = new System.Windows.Forms.Button();
			this.label27 = new System.Windows.Forms.Label();
			this.pPicture = new System.Windows.Forms.TabPage();
			this.tlpPicture = new System.Windows.Forms.TableLayoutPanel();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.picItem = new System.Windows.Forms.PictureBox();
			this.btnPicAssign = new System.Windows.Forms.Button();
			this.btnPicClear = new System.Windows.Forms.Button();
			this.pStatistics = new System.Windows.Forms.TabPage();
			this.pItemQtyConverter = new System.Windows.Forms.TabPage();
			this.tlpItemQtyConverter = new System.Windows.Forms.TableLayoutPanel();
			this.grdQtyConverter = new System.Windows.Forms.DataGridView();
			this.cConvertItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cConvertDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cConvertItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cConvertQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cConvertCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cConvertSellingPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cConvertSellingPriceIncl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblConvertQtyTo = new System.Windows.Forms.Label();
			this.lblConvertHeader2 = new System.Windows.Forms.Label();
			this.lblConvertHeader1 = new System.Windows.Forms.Label();
			this.lblConvertDescription1 = new System.Windows.Forms.Label();
			this.txtQtyToConvert = new MyControls.DelayTextBox();
			this.pCategories = new System.Windows.Forms.TabPage();
			this.tlpCategories = new System.Windows.Forms.TableLayoutPanel();
			this.btnCategory1 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.btnCategory2 = new System.Windows.Forms.Button();
			this.label29 = new System.Windows.Forms.Label();
			this.btnLocation = new System.Windows.Forms.Button();
			this.label30 = new System.Windows.Forms.Label();
			this.btnSubLocation = new System.Windows.Forms.Button();
			this.pUserOverride = new System.Windows.Forms.TabPage();
			this.tlpUserOverride = new System.Windows.Forms.TableLayoutPanel();
			this.label33 = new System.Windows.Forms.Label();
			this.optDescription_Change = new System.Windows.Forms.RadioButton();
			this.optDescription_AddTo = new System.Windows.Forms.RadioButton();
			this.chkPrice_Change = new System.Windows.Forms.CheckBox();
			this.optDescription_NoChange = new System.Windows.Forms.RadioButton();
			this.label32 = new System.Windows.Forms.Label();
			this.pConfManufacturing = new System.Windows.Forms.TabPage();
			this.tlpManufacturing = new System.Windows.Forms.TableLayoutPanel();
			this.grdManufactureItem = new System.Windows.Forms.DataGridView();
			this.cManufactureItem_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cManufactureItem_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cManufactureItem_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cManufactureItem_Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cManufactureItem_CostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cManufactureItem_SellingPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cManufactureItem_SellingPriceIncl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblConvertDescription2 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lblManufactureEstimatedCost = new System.Windows.Forms.Label();
			this.pPriceOverrides = new System.Windows.Forms.TabPage();
			this.TlpPriceOverrides = new System.Windows.Forms.TableLayoutPanel();
			this.label17 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.TxtPriceExcl1 = new System.Windows.Forms.TextBox();
			this.TxtPriceExcl2 = new System.Windows.Forms.TextBox();
			this.TxtPriceExcl3 = new System.Windows.Forms.TextBox();
			this.TxtPriceIncl1 = new System.Windows.Forms.TextBox();
			this.TxtPriceIncl2 = new System.Windows.Forms.TextBox();
			this.TxtPriceIncl3 = new System.Windows.Forms.TextBox();
			this.TxtMup1 = new System.Windows.Forms.TextBox();
			this.TxtMup2 = new System.Windows.Forms.TextBox();
			this.TxtMup3 = new System.Windows.Forms.TextBox();
			this.TxtGp1 = new System.Windows.Forms.TextBox();
			this.TxtGp2 = new System.Windows.Forms.TextBox();
			this.TxtGp3 = new System.Windows.Forms.TextBox();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.LblPriceOverride_CurrentCost = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.btnTabOptions = new System.Windows.Forms.Button();
			this.pTransChoose = new System.Windows.Forms.TabPage();
			this.tlpTransChoose = new System.Windows.Forms.TableLayoutPanel();
			this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
			this.pStockTake = new System.Windows.Forms.TabPage();
			this.tlpStockTake = new System.Windows.Forms.TableLayoutPanel();
			this.grdStockTake = new System.Windows.Forms.DataGridView();
			this.cStockTake_ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cStockTake_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cStockTake_QtyCounted = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cStockTake_ItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cStockTake_QtyAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pItemSearch = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.grdProductSearch = new System.Windows.Forms.DataGridView();
			this.cSearchItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cSearchDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cSearchQtyAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cSearchItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label28 = new System.Windows.Forms.Label();
			this.txtItemSearch = new MyControls.DelayTextBox();
			this.pLocation = new System.Windows.Forms.TabPage();
			this.flpStockTake_Location = new System.Windows.Forms.TableLayoutPanel();
			this.txtStockTakeMethodValue = new System.Windows.Forms.TextBox();
			this.lblStockTake_Location = new System.Windows.Forms.Label();
			this.lblStockTakeMethod = new System.Windows.Forms.Label();
			this.lstStockTake_ProcessedItems = new System.Windows.Forms.ListBox();
			this.pStockTakeMenu = new System.Windows.Forms.TabPage();
			this.tlpStockTakeMenu = new System.Windows.Forms.TableLayoutPanel();
			this.flpStockTakeMenu = new System.Windows.Forms.FlowLayoutPanel();
			this.pManufactureItems = new System.Windows.Forms.TabPage();
			this.tlpManufactureItems = new System.Windows.Forms.TableLayoutPanel();
			this.grdBOM = new System.Windows.Forms.DataGridView();
			this.cBOM_MainItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cBOM_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cBOM_LastDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cBOM_LastQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label31 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.txtManufactureQty = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tlpMenu = new System.Windows.Forms.TableLayoutPanel();
			this.btnTools = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.lblDivider2 = new System.Windows.Forms.Label();
			this.lblDivider1 = new System.Windows.Forms.Label();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnMinimize = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.RadioButton();
			this.btnRemove = new System.Windows.Forms.RadioButton();
			this.btnAdd = new System.Windows.Forms.RadioButton();
			this.lblMenuTitle = new System.Windows.Forms.Label();
			this.ButtonToolTips = new System.Windows.Forms.ToolTip(this.components);
			this.LblPriceOverride_CurrentExcl = new System.Windows.Forms.Label();
			this.LblPriceOverride_CurrentIncl = new System.Windows.Forms.Label();
			this.LblPriceOverride_CurrentMup = new System.Windows.Forms.Label();
			this.LblPriceOverride_CurrentGp = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.tabMain.SuspendLayout();
			this.pWelcome.SuspendLayout();
			this.tlpWelcome.SuspendLayout();
			this.pMain.SuspendLayout();
			this.tlpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.split1)).BeginInit();
			this.split1.Panel1.SuspendLayout();
			this.split1.Panel2.SuspendLayout();
			this.split1.SuspendLayout();
			this.tlpItemSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdItemSearch)).BeginInit();
			this.tabItemDetails.SuspendLayout();
			this.pItemRequired.SuspendLayout();
			this.tlpItemRequired.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.pItemDetails.SuspendLayout();
			this.tlpItemDetails.SuspendLayout();
			this.pLinkedItems.SuspendLayout();
			this.tlpLinkedItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdLinkedItems)).BeginInit();
			this.pAltItems.SuspendLayout();
			this.tlpAltItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdAltSupplierCodes)).BeginInit();
			this.pPromotions.SuspendLayout();
			this.tlpPromotions.SuspendLayout();
			this.pMaintenance.SuspendLayout();
			this.tlpMaintenance.SuspendLayout();
			this.pBulkChanges.SuspendLayout();
			this.tlpBulkChanges.SuspendLayout();
			this.pLabels.SuspendLayout();
			this.tlpLabels.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdLabels)).BeginInit();
			this.pPicture.SuspendLayout();
			this.tlpPicture.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picItem)).BeginInit();
			this.pItemQtyConverter.SuspendLayout();
			this.tlpItemQtyConverter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdQtyConverter)).BeginInit();
			this.pCategories.SuspendLayout();
			this.tlpCategories.SuspendLayout();
			this.pUserOverride.SuspendLayout();
			this.tlpUserOverride.SuspendLayout();
			this.pConfManufacturing.SuspendLayout();
			this.tlpManufacturing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdManufactureItem)).BeginInit();
			this.pPriceOverrides.SuspendLayout();
			this.TlpPriceOverrides.SuspendLayout();
			this.pTransChoose.SuspendLayout();
			this.tlpTransChoose.SuspendLayout();
			this.pStockTake.SuspendLayout();
			this.tlpStockTake.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdStockTake)).BeginInit();
			this.pItemSearch.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdProductSearch)).BeginInit();
			this.pLocation.SuspendLayout();
			this.flpStockTake_Location.SuspendLayout();
			this.pStockTakeMenu.SuspendLayout();
			this.tlpStockTakeMenu.SuspendLayout();
			this.pManufactureItems.SuspendLayout();
			this.tlpManufactureItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdBOM)).BeginInit();
			this.tlpMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabMain
			// 
			this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabMain.Controls.Add(this.pWelcome);
			this.tabMain.Controls.Add(this.pMain);
			this.tabMain.Controls.Add(this.pTransChoose);
			this.tabMain.Controls.Add(this.pStockTake);
			this.tabMain.Controls.Add(this.pItemSearch);
			this.tabMain.Controls.Add(this.pLocation);
			this.tabMain.Controls.Add(this.pStockTakeMenu);
			this.tabMain.Controls.Add(this.pManufactureItems);
			this.tabMain.ItemSize = new System.Drawing.Size(1, 1);
			this.tabMain.Location = new System.Drawing.Point(-5, 100);
			this.tabMain.Margin = new System.Windows.Forms.Padding(0);
			this.tabMain.Name = "tabMain";
			this.tabMain.Padding = new System.Drawing.Point(0, 0);
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(1030, 632);
			this.tabMain.TabIndex = 1;
			this.tabMain.TabStop = false;
			// 
			// pWelcome
			// 
			this.pWelcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.pWelcome.Controls.Add(this.tlpWelcome);
			this.pWelcome.Location = new System.Drawing.Point(4, 5);
			this.pWelcome.Name = "pWelcome";
			this.pWelcome.Size = new System.Drawing.Size(1022, 623);
			this.pWelcome.TabIndex = 2;
			// 
			// tlpWelcome
			// 
			this.tlpWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpWelcome.ColumnCount = 1;
			this.tlpWelcome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpWelcome.Controls.Add(this.lblWelcome, 0, 1);
			this.tlpWelcome.Controls.Add(this.lblWelcomeMsg, 0, 2);
			this.tlpWelcome.Location = new System.Drawing.Point(0, 0);
			this.tlpWelcome.Name = "tlpWelcome";
			this.tlpWelcome.RowCount = 4;
			this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
			this.tlpWelcome.Size = new System.Drawing.Size(1024, 576);
			this.tlpWelcome.TabIndex = 0;
			// 
			// lblWelcome
			// 
			this.lblWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblWelcome.AutoSize = true;
			this.lblWelcome.Font = new System.Drawing.Font("Segoe UI Light", 42F);
			this.lblWelcome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.lblWelcome.Location = new System.Drawing.Point(10, 151);
			this.lblWelcome.Margin = new System.Windows.Forms.Padding(10);
			this.lblWelcome.Name = "lblWelcome";
			this.lblWelcome.Size = new System.Drawing.Size(1004, 74);
			this.lblWelcome.TabIndex = 0;
			this.lblWelcome.Text = "Welcome to Items";
			this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblWelcomeMsg
			// 
			this.lblWelcomeMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblWelcomeMsg.AutoSize = true;
			this.lblWelcomeMsg.Font = new System.Drawing.Font("Segoe UI Light", 20F);
			this.lblWelcomeMsg.ForeColor = System.Drawing.Color.White;
			this.lblWelcomeMsg.Location = new System.Drawing.Point(10, 245);
			this.lblWelcomeMsg.Margin = new System.Windows.Forms.Padding(10);
			this.lblWelcomeMsg.Name = "lblWelcomeMsg";
			this.lblWelcomeMsg.Size = new System.Drawing.Size(1004, 37);
			this.lblWelcomeMsg.TabIndex = 1;
			this.lblWelcomeMsg.Text = "Busy loading, please wait...";
			this.lblWelcomeMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pMain
			// 
			this.pMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.pMain.Controls.Add(this.tlpMain);
			this.pMain.Location = new System.Drawing.Point(4, 5);
			this.pMain.Name = "pMain";
			this.pMain.Padding = new System.Windows.Forms.Padding(3);
			this.pMain.Size = new System.Drawing.Size(1022, 623);
			this.pMain.TabIndex = 0;
			// 
			// tlpMain
			// 
			this.tlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpMain.ColumnCount = 1;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Controls.Add(this.split1, 0, 1);
			this.tlpMain.Location = new System.Drawing.Point(24, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 2;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Size = new System.Drawing.Size(995, 576);
			this.tlpMain.TabIndex = 0;
			// 
			// split1
			// 
			this.split1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.split1.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.split1.Location = new System.Drawing.Point(3, 8);
			this.split1.Name = "split1";
			// 
			// split1.Panel1
			// 
			this.split1.Panel1.Controls.Add(this.tlpItemSearch);
			// 
			// split1.Panel2
			// 
			this.split1.Panel2.Controls.Add(this.tabItemDetails);
			this.split1.Panel2.Controls.Add(this.btnTabOptions);
			this.split1.Size = new System.Drawing.Size(989, 565);
			this.split1.SplitterDistance = 346;
			this.split1.SplitterWidth = 25;
			this.split1.TabIndex = 0;
			this.split1.TabStop = false;
			// 
			// tlpItemSearch
			// 
			this.tlpItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpItemSearch.ColumnCount = 2;
			this.tlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
			this.tlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlpItemSearch.Controls.Add(this.label4, 0, 0);
			this.tlpItemSearch.Controls.Add(this.grdItemSearch, 0, 2);
			this.tlpItemSearch.Controls.Add(this.lblItemsFound, 0, 3);
			this.tlpItemSearch.Controls.Add(this.txtItemsSearch, 1, 1);
			this.tlpItemSearch.Controls.Add(this.btnItemSearch, 0, 1);
			this.tlpItemSearch.Location = new System.Drawing.Point(0, 0);
			this.tlpItemSearch.Name = "tlpItemSearch";
			this.tlpItemSearch.RowCount = 4;
			this.tlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpItemSearch.Size = new System.Drawing.Size(346, 565);
			this.tlpItemSearch.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Font = new System.Drawing.Font("Segoe UI Semilight", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(220, 33);
			this.label4.TabIndex = 41;
			this.label4.Text = "Search";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grdItemSearch
			// 
			this.grdItemSearch.AllowUserToAddRows = false;
			this.grdItemSearch.AllowUserToDeleteRows = false;
			this.grdItemSearch.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdItemSearch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.grdItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grdItemSearch.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.grdItemSearch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grdItemSearch.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.grdItemSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdItemSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.grdItemSearch.ColumnHeadersHeight = 52;
            this.grdItemSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdItemSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cItemID,
            this.cItemCode,
            this.cItemDescription,
            this.cItemQtyAvailable,
            this.cItemSellingPriceExcl,
            this.cItemSellingPriceIncl});
			this.tlpItemSearch.SetColumnSpan(this.grdItemSearch, 2);
			this.grdItemSearch.EnableHeadersVisualStyles = false;
			this.grdItemSearch.GridColor = System.Drawing.Color.Gray;
			this.grdItemSearch.Location = new System.Drawing.Point(3, 87);
			this.grdItemSearch.MultiSelect = false;
			this.grdItemSearch.Name = "grdItemSearch";
			this.grdItemSearch.ReadOnly = true;
			this.grdItemSearch.RowHeadersVisible = false;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdItemSearch.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.grdItemSearch.RowTemplate.Height = 30;
			this.grdItemSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdItemSearch.ShowEditingIcon = false;
			this.grdItemSearch.Size = new System.Drawing.Size(340, 454);
			this.grdItemSearch.StandardTab = true;
            this.grdItemSearch.TabIndex = 2;
            this.grdItemSearch.SelectionChanged += new System.EventHandler(this.GrdItemSearch_SelectionChanged);
			this.grdItemSearch.Enter += new System.EventHandler(this.GrdItemSearch_Enter);
			// 
			// cItemID
			// 
			this.cItemID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.cItemID.DefaultCellStyle = dataGridViewCellStyle4;
			this.cItemID.FillWeight = 300F;
			this.cItemID.HeaderText = "ID";
			this.cItemID.Name = "cItemID";
			this.cItemID.ReadOnly = true;
			this.cItemID.Visible = false;
			// 
			// cItemCode
			// 
			this.cItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.cItemCode.DefaultCellStyle = dataGridViewCellStyle5;
			this.cItemCode.FillWeight = 300F;
			this.cItemCode.HeaderText = "Item Code";
			this.cItemCode.Name = "cItemCode";
			this.cItemCode.ReadOnly = true;
			// 
			// cItemDescription
			// 
			this.cItemDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.cItemDescription.DefaultCellStyle = dataGridViewCellStyle6;
			this.cItemDescription.FillWeight = 600F;
			this.cItemDescription.HeaderText = "Description";
			this.cItemDescription.Name = "cItemDescription";
			this.cItemDescription.ReadOnly = true;
			// 
			// cItemQtyAvailable
			// 
			this.cItemQtyAvailable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.cItemQtyAvailable.HeaderText = "Qty";
			this.cItemQtyAvailable.Name = "cItemQtyAvailable";
			this.cItemQtyAvailable.ReadOnly = true;
			// 
			// cItemSellingPriceExcl
			// 
			this.cItemSellingPriceExcl.HeaderText = "Selling Excl";
			this.cItemSellingPriceExcl.Name = "cItemSellingPriceExcl";
			this.cItemSellingPriceExcl.ReadOnly = true;
			this.cItemSellingPriceExcl.Visible = false;
			// 
			// cItemSellingPriceIncl
			// 
			this.cItemSellingPriceIncl.HeaderText = "Selling Incl";
			this.cItemSellingPriceIncl.Name = "cItemSellingPriceIncl";
			this.cItemSellingPriceIncl.ReadOnly = true;
			this.cItemSellingPriceIncl.Visible = false;
			// 
			// lblItemsFound
			// 
			this.lblItemsFound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.lblItemsFound.AutoSize = true;
			this.tlpItemSearch.SetColumnSpan(this.lblItemsFound, 2);
			this.lblItemsFound.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.lblItemsFound.ForeColor = System.Drawing.Color.White;
			this.lblItemsFound.Location = new System.Drawing.Point(3, 547);
			this.lblItemsFound.Margin = new System.Windows.Forms.Padding(3);
			this.lblItemsFound.Name = "lblItemsFound";
			this.lblItemsFound.Size = new System.Drawing.Size(116, 15);
			this.lblItemsFound.TabIndex = 39;
			this.lblItemsFound.Text = "busy loading items...";
			this.lblItemsFound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtItemsSearch
			// 
			this.txtItemsSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtItemsSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtItemsSearch.Location = new System.Drawing.Point(233, 45);
			this.txtItemsSearch.MinimumSize = new System.Drawing.Size(330, 30);
			this.txtItemsSearch.Name = "txtItemsSearch";
			this.txtItemsSearch.Size = new System.Drawing.Size(330, 30);
			this.txtItemsSearch.TabIndex = 40;
            this.txtItemsSearch.TextChanged += new System.EventHandler(this.TxtItemsSearch_TextChanged);
			this.txtItemsSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtItemsSearch_KeyDown);
			// 
			// btnItemSearch
			// 
			this.btnItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnItemSearch.AutoSize = true;
			this.btnItemSearch.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnItemSearch.FlatAppearance.BorderSize = 2;
			this.btnItemSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
			this.btnItemSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
			this.btnItemSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnItemSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
			this.btnItemSearch.ForeColor = System.Drawing.Color.White;
			this.btnItemSearch.Image = Items.Properties.Resources.Down;
			this.btnItemSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnItemSearch.Location = new System.Drawing.Point(3, 36);
			this.btnItemSearch.Name = "btnItemSearch";
			this.btnItemSearch.Size = new System.Drawing.Size(224, 45);
			this.btnItemSearch.TabIndex = 0;
			this.btnItemSearch.Text = "Everything containing";
			this.btnItemSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnItemSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnItemSearch.UseVisualStyleBackColor = true;
            this.btnItemSearch.Click += new System.EventHandler(this.BtnItemSearch_Click);
            // 
            // tabItemDetails
            // 
            this.tabItemDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabItemDetails.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabItemDetails.Controls.Add(this.pItemRequired);
            this.tabItemDetails.Controls.Add(this.pItemDetails);
            this.tabItemDetails.Controls.Add(this.pLinkedItems);
            this.tabItemDetails.Controls.Add(this.pAltItems);
            this.tabItemDetails.Controls.Add(this.pPromotions);
            this.tabItemDetails.Controls.Add(this.pMaintenance);
            this.tabItemDetails.Controls.Add(this.pBulkChanges);
            this.tabItemDetails.Controls.Add(this.pLabels);
            this.tabItemDetails.Controls.Add(this.pPicture);
            this.tabItemDetails.Controls.Add(this.pStatistics);
            this.tabItemDetails.Controls.Add(this.pItemQtyConverter);
            this.tabItemDetails.Controls.Add(this.pCategories);
            this.tabItemDetails.Controls.Add(this.pUserOverride);
            this.tabItemDetails.Controls.Add(this.pConfManufacturing);
            this.tabItemDetails.Controls.Add(this.pPriceOverrides);
            this.tabItemDetails.ItemSize = new System.Drawing.Size(1, 1);
            this.tabItemDetails.Location = new System.Drawing.Point(4, 54);
            this.tabItemDetails.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tabItemDetails.Name = "tabItemDetails";
            this.tabItemDetails.Padding = new System.Drawing.Point(0, 0);
            this.tabItemDetails.SelectedIndex = 0;
            this.tabItemDetails.Size = new System.Drawing.Size(611, 508);
            this.tabItemDetails.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabItemDetails.TabIndex = 0;
            this.tabItemDetails.TabStop = false;
            // 
            // pItemRequired
            // 
            this.pItemRequired.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pItemRequired.Controls.Add(this.tlpItemRequired);
            this.pItemRequired.Location = new System.Drawing.Point(4, 5);
            this.pItemRequired.Name = "pItemRequired";
            this.pItemRequired.Size = new System.Drawing.Size(585, 499);
            this.pItemRequired.TabIndex = 0;
            // 
            // tlpItemRequired
            // 
            this.tlpItemRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemRequired.AutoScroll = true;
            this.tlpItemRequired.ColumnCount = 6;
            this.tlpItemRequired.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpItemRequired.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpItemRequired.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpItemRequired.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpItemRequired.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpItemRequired.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpItemRequired.Controls.Add(this.lblProductCode, 1, 2);
            this.tlpItemRequired.Controls.Add(this.lblSellingPrice, 1, 10);
            this.tlpItemRequired.Controls.Add(this.lblSellingIncl, 1, 12);
            this.tlpItemRequired.Controls.Add(this.txtItemCode, 2, 2);
            this.tlpItemRequired.Controls.Add(this.txtSellingPrice, 2, 10);
            this.tlpItemRequired.Controls.Add(this.txtSellingIncl, 2, 12);
            this.tlpItemRequired.Controls.Add(this.txtCostPrice, 2, 7);
            this.tlpItemRequired.Controls.Add(this.lblCostPrice, 1, 7);
            this.tlpItemRequired.Controls.Add(this.lblItemExist, 2, 3);
            this.tlpItemRequired.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.tlpItemRequired.Controls.Add(this.txtMup, 2, 8);
            this.tlpItemRequired.Controls.Add(this.txtMaxDiscount, 2, 9);
            this.tlpItemRequired.Controls.Add(this.lblMup, 1, 8);
            this.tlpItemRequired.Controls.Add(this.lblMaxDiscount, 1, 9);
            this.tlpItemRequired.Controls.Add(this.lblGP, 4, 8);
            this.tlpItemRequired.Controls.Add(this.lblGP_AfterDiscount, 4, 9);
            this.tlpItemRequired.Controls.Add(this.lblMaxDiscount2, 3, 9);
            this.tlpItemRequired.Controls.Add(this.lblMupPerc, 3, 8);
            this.tlpItemRequired.Controls.Add(this.lblTaxRate, 1, 11);
            this.tlpItemRequired.Controls.Add(this.txtVAT, 2, 11);
            this.tlpItemRequired.Controls.Add(this.lblVATperc, 3, 11);
            this.tlpItemRequired.Controls.Add(this.LblSubDescription, 1, 5);
            this.tlpItemRequired.Controls.Add(this.txtQty, 2, 6);
            this.tlpItemRequired.Controls.Add(this.lblQty, 1, 6);
            this.tlpItemRequired.Controls.Add(this.txtDescription, 2, 4);
            this.tlpItemRequired.Controls.Add(this.txtSubDescription, 2, 5);
            this.tlpItemRequired.Controls.Add(this.label37, 1, 4);
            this.tlpItemRequired.Controls.Add(this.label38, 5, 4);
            this.tlpItemRequired.Controls.Add(this.LblSubDescriptionNote, 5, 5);
            this.tlpItemRequired.Location = new System.Drawing.Point(0, 0);
            this.tlpItemRequired.Name = "tlpItemRequired";
            this.tlpItemRequired.RowCount = 14;
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemRequired.Size = new System.Drawing.Size(583, 496);
            this.tlpItemRequired.TabIndex = 2;
            // 
            // lblProductCode
            // 
            this.lblProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProductCode.AutoSize = true;
            this.lblProductCode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblProductCode.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblProductCode.Location = new System.Drawing.Point(27, 83);
            this.lblProductCode.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Size = new System.Drawing.Size(114, 33);
            this.lblProductCode.TabIndex = 11;
            this.lblProductCode.Text = "Item Code";
            this.lblProductCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSellingPrice
            // 
            this.lblSellingPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSellingPrice.AutoSize = true;
            this.lblSellingPrice.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblSellingPrice.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblSellingPrice.Location = new System.Drawing.Point(27, 420);
            this.lblSellingPrice.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblSellingPrice.Name = "lblSellingPrice";
            this.lblSellingPrice.Size = new System.Drawing.Size(114, 38);
            this.lblSellingPrice.TabIndex = 30;
            this.lblSellingPrice.Text = "Selling Price";
            this.lblSellingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSellingIncl
            // 
            this.lblSellingIncl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSellingIncl.AutoSize = true;
            this.lblSellingIncl.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblSellingIncl.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblSellingIncl.Location = new System.Drawing.Point(27, 491);
            this.lblSellingIncl.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblSellingIncl.Name = "lblSellingIncl";
            this.lblSellingIncl.Size = new System.Drawing.Size(114, 38);
            this.lblSellingIncl.TabIndex = 32;
            this.lblSellingIncl.Text = "Selling Price";
            this.lblSellingIncl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtItemCode
            // 
            this.txtItemCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItemCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtItemCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpItemRequired.SetColumnSpan(this.txtItemCode, 2);
            this.txtItemCode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtItemCode.Location = new System.Drawing.Point(154, 86);
            this.txtItemCode.MaxLength = 19;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(226, 27);
            this.txtItemCode.TabIndex = 0;
            this.txtItemCode.Leave += new System.EventHandler(this.TxtProductCode_Leave);
            // 
            // txtSellingPrice
            // 
            this.txtSellingPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSellingPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSellingPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSellingPrice.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.txtSellingPrice.Location = new System.Drawing.Point(154, 423);
            this.txtSellingPrice.Name = "txtSellingPrice";
            this.txtSellingPrice.Size = new System.Drawing.Size(160, 32);
            this.txtSellingPrice.TabIndex = 7;
            this.txtSellingPrice.Text = "0.00";
            this.txtSellingPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSellingPrice.Enter += new System.EventHandler(this.TxtSellingPrice_Enter);
            this.txtSellingPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSellingPrice_KeyPress);
            this.txtSellingPrice.Leave += new System.EventHandler(this.TxtSellingPrice_Leave);
            // 
            // txtSellingIncl
            // 
            this.txtSellingIncl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSellingIncl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSellingIncl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSellingIncl.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.txtSellingIncl.Location = new System.Drawing.Point(154, 494);
            this.txtSellingIncl.Name = "txtSellingIncl";
            this.txtSellingIncl.Size = new System.Drawing.Size(160, 32);
            this.txtSellingIncl.TabIndex = 9;
            this.txtSellingIncl.Text = "0.00";
            this.txtSellingIncl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSellingIncl.Enter += new System.EventHandler(this.TxtSellingIncl_Enter);
            this.txtSellingIncl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSellingIncl_KeyPress);
            this.txtSellingIncl.Leave += new System.EventHandler(this.TxtSellingIncl_Leave);
            // 
            // txtCostPrice
            // 
            this.txtCostPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCostPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCostPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCostPrice.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCostPrice.Location = new System.Drawing.Point(154, 324);
            this.txtCostPrice.Name = "txtCostPrice";
            this.txtCostPrice.Size = new System.Drawing.Size(160, 27);
            this.txtCostPrice.TabIndex = 4;
            this.txtCostPrice.Text = "0.00";
            this.txtCostPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCostPrice.Enter += new System.EventHandler(this.TxtCostPrice_Enter);
            this.txtCostPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCostPrice_KeyPress);
            this.txtCostPrice.Leave += new System.EventHandler(this.TxtCostPrice_Leave);
            // 
            // lblCostPrice
            // 
            this.lblCostPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCostPrice.AutoSize = true;
            this.lblCostPrice.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblCostPrice.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCostPrice.Location = new System.Drawing.Point(27, 321);
            this.lblCostPrice.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblCostPrice.Name = "lblCostPrice";
            this.lblCostPrice.Size = new System.Drawing.Size(114, 33);
            this.lblCostPrice.TabIndex = 28;
            this.lblCostPrice.Text = "Cost Price";
            this.lblCostPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemExist
            // 
            this.lblItemExist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblItemExist.AutoSize = true;
            this.tlpItemRequired.SetColumnSpan(this.lblItemExist, 4);
            this.lblItemExist.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblItemExist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(205)))), ((int)(((byte)(6)))));
            this.lblItemExist.Location = new System.Drawing.Point(154, 119);
            this.lblItemExist.Margin = new System.Windows.Forms.Padding(3);
            this.lblItemExist.Name = "lblItemExist";
            this.lblItemExist.Size = new System.Drawing.Size(323, 21);
            this.lblItemExist.TabIndex = 41;
            this.lblItemExist.Text = "The code already exist. Provide a unique code";
            this.lblItemExist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemExist.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tlpItemRequired.SetColumnSpan(this.tableLayoutPanel1, 4);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.optProduct, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.optService, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(30, 13);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(442, 60);
            this.tableLayoutPanel1.TabIndex = 45;
            // 
            // optProduct
            // 
            this.optProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.optProduct.Appearance = System.Windows.Forms.Appearance.Button;
            this.optProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(75)))), ((int)(((byte)(91)))));
            this.optProduct.Checked = true;
            this.optProduct.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.optProduct.FlatAppearance.BorderSize = 2;
            this.optProduct.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.optProduct.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.optProduct.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(144)))));
            this.optProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.optProduct.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.optProduct.ForeColor = System.Drawing.Color.White;
            this.optProduct.Location = new System.Drawing.Point(3, 7);
            this.optProduct.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.optProduct.Name = "optProduct";
            this.optProduct.Size = new System.Drawing.Size(213, 45);
            this.optProduct.TabIndex = 0;
            this.optProduct.TabStop = true;
            this.optProduct.Text = " Product ";
            this.optProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optProduct.UseVisualStyleBackColor = false;
            this.optProduct.CheckedChanged += new System.EventHandler(this.OptProduct_CheckedChanged);
            // 
            // optService
            // 
            this.optService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.optService.Appearance = System.Windows.Forms.Appearance.Button;
            this.optService.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(75)))), ((int)(((byte)(91)))));
            this.optService.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.optService.FlatAppearance.BorderSize = 2;
            this.optService.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.optService.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.optService.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(144)))));
            this.optService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.optService.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.optService.ForeColor = System.Drawing.Color.White;
            this.optService.Location = new System.Drawing.Point(226, 7);
            this.optService.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.optService.Name = "optService";
            this.optService.Size = new System.Drawing.Size(213, 45);
            this.optService.TabIndex = 1;
            this.optService.Text = "  Service  ";
            this.optService.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optService.UseVisualStyleBackColor = false;
            // 
            // txtMup
            // 
            this.txtMup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMup.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtMup.Location = new System.Drawing.Point(154, 357);
            this.txtMup.Name = "txtMup";
            this.txtMup.Size = new System.Drawing.Size(160, 27);
            this.txtMup.TabIndex = 5;
            this.txtMup.Text = "0.00";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
