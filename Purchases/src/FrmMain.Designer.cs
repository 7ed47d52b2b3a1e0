using System;
using System.Drawing;
using System.Windows.Forms;

namespace Program
{
    public partial class FrmMain
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TlpNavBar = new System.Windows.Forms.TableLayoutPanel();
            this.BtnNavBar_Tools = new System.Windows.Forms.Button();
            this.BtnNavBar_Next = new System.Windows.Forms.Button();
            this.LblDividerRight = new System.Windows.Forms.Label();
            this.LblDividerLeft = new System.Windows.Forms.Label();
            this.BtnNavBar_Previous = new System.Windows.Forms.Button();
            this.BtnNavBar_Edit = new System.Windows.Forms.Button();
            this.BtnNavBar_Remove = new System.Windows.Forms.Button();
            this.BtnNavBar_Add = new System.Windows.Forms.Button();
            this.BtnNavBar_Minimize = new System.Windows.Forms.Button();
            this.LblNavBar_Title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.TabPage_Welcome = new System.Windows.Forms.TabPage();
            this.tlpWelcome = new System.Windows.Forms.TableLayoutPanel();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.lblWelcomeMsg = new System.Windows.Forms.Label();
            this.TabPage_TransMain = new System.Windows.Forms.TabPage();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.tlpSidePanel = new System.Windows.Forms.TableLayoutPanel();
            this.picItem = new System.Windows.Forms.PictureBox();
            this.lblAltItemsLabel = new System.Windows.Forms.Label();
            this.grdAltItems = new System.Windows.Forms.DataGridView();
            this.cSidePanelItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSidePanelQtyAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblItemDetailsLabel = new System.Windows.Forms.Label();
            this.lblNoteLabel = new System.Windows.Forms.Label();
            this.lblItemDetails = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.BtnTrans_SupplierSearch = new System.Windows.Forms.Button();
            this.GrdTrans = new System.Windows.Forms.DataGridView();
            this.cItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cQtyPurchased = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cQtyBO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMargin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSellingPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cQtyAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIsProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMaxDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOrigUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cItemDetails = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRelNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cChangePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cChangeDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAddToDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblTotal_Label = new System.Windows.Forms.Label();
            this.LblTrans_Total = new System.Windows.Forms.Label();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.lblTotalOwing = new System.Windows.Forms.Label();
            this.BtnTrans_Details = new System.Windows.Forms.Button();
            this.BtnTrans_ItemAdd = new System.Windows.Forms.Button();
            this.TxtTrans_InvoiceNo = new System.Windows.Forms.TextBox();
            this.BtnTrans_ItemSearch = new System.Windows.Forms.Button();
            this.Btn_SupplierAdd = new System.Windows.Forms.Button();
            this.DtpTrans_InvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.lblInvoiceDate = new System.Windows.Forms.Label();
            this.LblTrans_SubTotal = new System.Windows.Forms.Label();
            this.LblSubTotal_Label = new System.Windows.Forms.Label();
            this.LblTrans_TotalVat = new System.Windows.Forms.Label();
            this.LblTotVAT_Label = new System.Windows.Forms.Label();
            this.TabPage_SupplierSearch = new System.Windows.Forms.TabPage();
            this.TlpSupplierSearch = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtSupplierSearch = new MyControls.DelayTextBox();
            this.GrdSuppliers = new System.Windows.Forms.DataGridView();
            this.cSupplierNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierBillingInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierContactNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierTaxOnInvoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierTotalDue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierDeliveryAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptSupplierSearch_SuppliersOwing = new System.Windows.Forms.RadioButton();
            this.OptSupplierSearch_AllSuppliers = new System.Windows.Forms.RadioButton();
            this.TabPage_SupplierDetails = new System.Windows.Forms.TabPage();
            this.TlpSupplierDetails = new System.Windows.Forms.TableLayoutPanel();
            this.TxtSupplierAddress = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.TxtSupplierEmail = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.TxtSupplierContactNo = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OptTaxExclusive = new System.Windows.Forms.RadioButton();
            this.OptTaxInclusive = new System.Windows.Forms.RadioButton();
            this.OptNoTax = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtSupplierNote = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.TxtSupplierName = new System.Windows.Forms.TextBox();
            this.LblSupplierExist = new System.Windows.Forms.Label();
            this.TxtSupplierNumber = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TabPage_ItemSearch = new System.Windows.Forms.TabPage();
            this.tlpItemSearch = new System.Windows.Forms.TableLayoutPanel();
            this.GrdItemSearch = new System.Windows.Forms.DataGridView();
            this.cSearchItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchQtyAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchUnitTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchIsProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchMaxDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchIsNegativeItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchPicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchItemDetails = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchChangePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchChangeDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchAddToDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchSellingPriceExcl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSearchSellingPriceIncl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtItemSearch = new MyControls.DelayTextBox();
            this.TabPage_ItemDetails = new System.Windows.Forms.TabPage();
            this.TlpItemDetails = new System.Windows.Forms.TableLayoutPanel();
            this.LblItemCode = new System.Windows.Forms.Label();
            this.LblSellingPrice = new System.Windows.Forms.Label();
            this.LblSellingIncl = new System.Windows.Forms.Label();
            this.TxtItemCode = new System.Windows.Forms.TextBox();
            this.TxtSellingPrice = new System.Windows.Forms.TextBox();
            this.TxtSellingIncl = new System.Windows.Forms.TextBox();
            this.LblItemExist = new System.Windows.Forms.Label();
            this.TxtCostPrice = new System.Windows.Forms.TextBox();
            this.LblCostPrice = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.OptProduct = new System.Windows.Forms.RadioButton();
            this.OptService = new System.Windows.Forms.RadioButton();
            this.LblMaxDiscountPerc = new System.Windows.Forms.Label();
            this.LblMupPerc = new System.Windows.Forms.Label();
            this.TxtMaxDiscount = new System.Windows.Forms.TextBox();
            this.TxtMup = new System.Windows.Forms.TextBox();
            this.LblMup = new System.Windows.Forms.Label();
            this.LblMaxDiscount = new System.Windows.Forms.Label();
            this.TxtVAT = new System.Windows.Forms.TextBox();
            this.LblVATperc = new System.Windows.Forms.Label();
            this.LblTaxRate = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtDescription = new System.Windows.Forms.TextBox();
            this.TxtQty = new System.Windows.Forms.TextBox();
            this.LblQty = new System.Windows.Forms.Label();
            this.TabPage_TransSearch = new System.Windows.Forms.TabPage();
            this.tlpTransSearch = new System.Windows.Forms.TableLayoutPanel();
            this.BtnTransSearchSelection = new System.Windows.Forms.Button();
            this.TxtTransSearch = new MyControls.DelayTextBox();
            this.LblTransSearchTotDue = new System.Windows.Forms.Label();
            this.LblTransactionsFor = new System.Windows.Forms.Label();
            this.GrdTransSearch = new System.Windows.Forms.DataGridView();
            this.cTransSearchDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchDocNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchTransType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchSupplierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchTotExcl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchTotIncl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchTotDue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cTransSearchUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchCustom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchCustom2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchCustom3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchCustom4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchCustom5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchCustom6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchSupplierID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchCompanyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchInvoiceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabPage_TransReturn = new System.Windows.Forms.TabPage();
            this.tlpTransRefundItemSelect = new System.Windows.Forms.TableLayoutPanel();
            this.grdTransReturn = new System.Windows.Forms.DataGridView();
            this.cTransReturnItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnQtySold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnQtyToReturn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnQtyAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnTotalTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnUnitTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnIsProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransReturnReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpTransReturnDetails = new System.Windows.Forms.TableLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.lblTransReturnTotalIncl = new System.Windows.Forms.Label();
            this.lblTransReturnTotQty = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblTransReturnSummary = new System.Windows.Forms.Label();
            this.txtStatementNote = new System.Windows.Forms.TextBox();
            this.lblStatementNote = new System.Windows.Forms.Label();
            this.lblTransReturnTotalExcl = new System.Windows.Forms.Label();
            this.lblTransReturnTotVat = new System.Windows.Forms.Label();
            this.lblTransReturnSupplierName = new System.Windows.Forms.Label();
            this.TabPage_MainMenu = new System.Windows.Forms.TabPage();
            this.tlpTransChoose = new System.Windows.Forms.TableLayoutPanel();
            this.FlpMainMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.TabPage_Claims = new System.Windows.Forms.TabPage();
            this.tlpDeposits = new System.Windows.Forms.TableLayoutPanel();
            this.BtnClaim_ChooseSupplier = new System.Windows.Forms.Button();
            this.BtnClaim_ChooseItem = new System.Windows.Forms.Button();
            this.lblClaim_SupplierName = new System.Windows.Forms.Label();
            this.lblClaim_ItemDetails = new System.Windows.Forms.Label();
            this.TxtClaim_Qty = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtClaim_RefNo = new System.Windows.Forms.TextBox();
            this.BtnClaim_Status = new System.Windows.Forms.Button();
            this.lblClaim_RefNo = new System.Windows.Forms.Label();
            this.lblClaim_Status = new System.Windows.Forms.Label();
            this.TxtClaim_Note = new System.Windows.Forms.TextBox();
            this.TabPage_Description = new System.Windows.Forms.TabPage();
            this.TabPage_EmailTo = new System.Windows.Forms.TabPage();
            this.tlpEmailOptions = new System.Windows.Forms.TableLayoutPanel();
            this.txtFlyOutEmailSubject = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFlyOutEmailMessage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEmailTo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFlyOutEmailCC = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.LblTransEmailToTitle = new System.Windows.Forms.Label();
            this.TabPage_TransExport = new System.Windows.Forms.TabPage();
            this.tlpExportTo = new System.Windows.Forms.TableLayoutPanel();
            this.BtnExport_CashPurchase = new System.Windows.Forms.Button();
            this.BtnExport_AccPurchase = new System.Windows.Forms.Button();
            this.BtnExport_PurchaseOrder = new System.Windows.Forms.Button();
            this.LblExportToTitle = new System.Windows.Forms.Label();
            this.TabPage_TransJournal = new System.Windows.Forms.TabPage();
            this.tlpFlyOutJournal = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.LblJournal_CurrentTotDue = new System.Windows.Forms.Label();
            this.LblJournal_TotDueAfter = new System.Windows.Forms.Label();
            this.TxtJournal_Amount = new System.Windows.Forms.TextBox();
            this.TxtJournal_StatementNote = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.TxtJournal_Reason = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.BtnJournal_ApplyTo = new System.Windows.Forms.Button();
            this.LblJournalTitle = new System.Windows.Forms.Label();
            this.TabPage_PrinterOverride = new System.Windows.Forms.TabPage();
            this.tlpFlyOutPrinterOverride = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.BtnPrinterOverride_Printer = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.BtnPrinterOverride_Size = new System.Windows.Forms.Button();
            this.BtnPrinterOverride_Reset = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.TabPage_SelectedTransOptions = new System.Windows.Forms.TabPage();
            this.TlpSelectedTransOptions = new System.Windows.Forms.TableLayoutPanel();
            this.BtnTransPrint = new System.Windows.Forms.Button();
            this.BtnTransPreview = new System.Windows.Forms.Button();
            this.BtnTransEmail = new System.Windows.Forms.Button();
            this.BtnTransSaveToPDF = new System.Windows.Forms.Button();
            this.lblDivPrintOptions = new System.Windows.Forms.Label();
            this.BtnTransEdit = new System.Windows.Forms.Button();
            this.BtnTransDelete = new System.Windows.Forms.Button();
            this.BtnTransExport = new System.Windows.Forms.Button();
            this.BtnTransOverridePrinter = new System.Windows.Forms.Button();
            this.LblSelectedTransOptionsTitle = new System.Windows.Forms.Label();
            this.TabPage_TransConfirm = new System.Windows.Forms.TabPage();
            this.tlpTransConfirm = new System.Windows.Forms.TableLayoutPanel();
            this.LblTransConfirm_Total = new System.Windows.Forms.Label();
            this.LblTransConfirm_Title = new System.Windows.Forms.Label();
            this.TabPage_Discount = new System.Windows.Forms.TabPage();
            this.tlpDiscount = new System.Windows.Forms.TableLayoutPanel();
            this.label77 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.TabPage_AddPayment = new System.Windows.Forms.TabPage();
            this.tlpAddPayment = new System.Windows.Forms.TableLayoutPanel();
            this.txtPaymentStatementNote = new System.Windows.Forms.TextBox();
            this.lblPaymentStatementNote = new System.Windows.Forms.Label();
            this.GrdPayments = new System.Windows.Forms.DataGridView();
            this.cPaymentsDatePaid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPaymentsPaymentMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPaymentsAmountPaid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSplitTotPaid_Label = new System.Windows.Forms.Label();
            this.lblTotDifference = new System.Windows.Forms.Label();
            this.lblTotalDue_Label = new System.Windows.Forms.Label();
            this.BtnTotDue = new System.Windows.Forms.Button();
            this.LblPaymentHeading = new System.Windows.Forms.Label();
            this.TabPage_TransDetails = new System.Windows.Forms.TabPage();
            this.TlpTransDetails = new System.Windows.Forms.TableLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.lblCustom1 = new System.Windows.Forms.Label();
            this.lblCustom2 = new System.Windows.Forms.Label();
            this.lblCustom3 = new System.Windows.Forms.Label();
            this.lblCustom4 = new System.Windows.Forms.Label();
            this.lblCustom5 = new System.Windows.Forms.Label();
            this.lblCustom6 = new System.Windows.Forms.Label();
            this.txtCustom1 = new System.Windows.Forms.TextBox();
            this.txtCustom2 = new System.Windows.Forms.TextBox();
            this.txtCustom3 = new System.Windows.Forms.TextBox();
            this.txtCustom4 = new System.Windows.Forms.TextBox();
            this.txtCustom5 = new System.Windows.Forms.TextBox();
            this.txtCustom6 = new System.Windows.Forms.TextBox();
            this.txtFlyOutStatementNote = new System.Windows.Forms.TextBox();
            this.lblFlyOutStatementNote = new System.Windows.Forms.Label();
            this.btnCustom1 = new System.Windows.Forms.Button();
            this.btnCustom2 = new System.Windows.Forms.Button();
            this.btnCustom3 = new System.Windows.Forms.Button();
            this.btnCustom4 = new System.Windows.Forms.Button();
            this.btnCustom5 = new System.Windows.Forms.Button();
            this.btnCustom6 = new System.Windows.Forms.Button();
            this.lblCustom1_ = new System.Windows.Forms.Label();
            this.lblCustom2_ = new System.Windows.Forms.Label();
            this.lblCustom3_ = new System.Windows.Forms.Label();
            this.lblCustom4_ = new System.Windows.Forms.Label();
            this.lblCustom5_ = new System.Windows.Forms.Label();
            this.lblCustom6_ = new System.Windows.Forms.Label();
            this.txtInvoiceSlipNote = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.lblDeliveryAddress = new System.Windows.Forms.Label();
            this.txtDeliveryAddress = new System.Windows.Forms.TextBox();
            this.TabPage_AltCodes = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.GrdAltSupplierCodes = new System.Windows.Forms.DataGridView();
            this.cAltSupplierCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TlpNavBar.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.TabPage_Welcome.SuspendLayout();
            this.tlpWelcome.SuspendLayout();
            this.TabPage_TransMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.tlpSidePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAltItems)).BeginInit();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTrans)).BeginInit();
            this.TabPage_SupplierSearch.SuspendLayout();
            this.TlpSupplierSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdSuppliers)).BeginInit();
            this.TabPage_SupplierDetails.SuspendLayout();
            this.TlpSupplierDetails.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.TabPage_ItemSearch.SuspendLayout();
            this.tlpItemSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdItemSearch)).BeginInit();
            this.TabPage_ItemDetails.SuspendLayout();
            this.TlpItemDetails.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.TabPage_TransSearch.SuspendLayout();
            this.tlpTransSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTransSearch)).BeginInit();
            this.TabPage_TransReturn.SuspendLayout();
            this.tlpTransRefundItemSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTransReturn)).BeginInit();
            this.tlpTransReturnDetails.SuspendLayout();
            this.TabPage_MainMenu.SuspendLayout();
            this.tlpTransChoose.SuspendLayout();
            this.TabPage_Claims.SuspendLayout();
            this.tlpDeposits.SuspendLayout();
            this.TabPage_EmailTo.SuspendLayout();
            this.tlpEmailOptions.SuspendLayout();
            this.TabPage_TransExport.SuspendLayout();
            this.tlpExportTo.SuspendLayout();
            this.TabPage_TransJournal.SuspendLayout();
            this.tlpFlyOutJournal.SuspendLayout();
            this.TabPage_PrinterOverride.SuspendLayout();
            this.tlpFlyOutPrinterOverride.SuspendLayout();
            this.TabPage_SelectedTransOptions.SuspendLayout();
            this.TlpSelectedTransOptions.SuspendLayout();
            this.TabPage_TransConfirm.SuspendLayout();
            this.tlpTransConfirm.SuspendLayout();
            this.TabPage_Discount.SuspendLayout();
            this.tlpDiscount.SuspendLayout();
            this.TabPage_AddPayment.SuspendLayout();
            this.tlpAddPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdPayments)).BeginInit();
            this.TabPage_TransDetails.SuspendLayout();
            this.TlpTransDetails.SuspendLayout();
            this.TabPage_AltCodes.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdAltSupplierCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // TlpNavBar
            // 
            this.TlpNavBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TlpNavBar.ColumnCount = 12;
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Tools, 8, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Next, 10, 0);
            this.TlpNavBar.Controls.Add(this.LblDividerRight, 9, 0);
            this.TlpNavBar.Controls.Add(this.LblDividerLeft, 7, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Previous, 2, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Edit, 4, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Remove, 5, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Add, 6, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Minimize, 1, 0);
            this.TlpNavBar.Controls.Add(this.LblNavBar_Title, 3, 0);
            this.TlpNavBar.Location = new System.Drawing.Point(-1, -1);
            this.TlpNavBar.Name = "TlpNavBar";
            this.TlpNavBar.RowCount = 1;
            this.TlpNavBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpNavBar.Size = new System.Drawing.Size(1020, 100);
            this.TlpNavBar.TabIndex = 0;
            // 
            // BtnNavBar_Tools
            // 
            this.BtnNavBar_Tools.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Tools.AutoSize = true;
            this.BtnNavBar_Tools.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Tools.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Tools.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Tools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Tools.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Tools.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Tools.Image = global::Purchases.Properties.Resources.Down;
            this.BtnNavBar_Tools.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnNavBar_Tools.Location = new System.Drawing.Point(787, 26);
            this.BtnNavBar_Tools.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.BtnNavBar_Tools.Name = "BtnNavBar_Tools";
            this.BtnNavBar_Tools.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.BtnNavBar_Tools.Size = new System.Drawing.Size(84, 48);
            this.BtnNavBar_Tools.TabIndex = 6;
            this.BtnNavBar_Tools.Text = "Tools";
            this.BtnNavBar_Tools.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnNavBar_Tools.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnNavBar_Tools.Click += new System.EventHandler(this.BtnTools_Click);
            // 
            // BtnNavBar_Next
            // 
            this.BtnNavBar_Next.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Next.AutoSize = true;
            this.BtnNavBar_Next.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Next.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Next.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Next.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Next.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Next.Image = global::Purchases.Properties.Resources.OK;
            this.BtnNavBar_Next.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Next.Location = new System.Drawing.Point(883, 7);
            this.BtnNavBar_Next.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.BtnNavBar_Next.Name = "BtnNavBar_Next";
            this.BtnNavBar_Next.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Next.TabIndex = 7;
            this.BtnNavBar_Next.Text = "OK";
            this.BtnNavBar_Next.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip.SetToolTip(this.BtnNavBar_Next, " F9 ");
            this.BtnNavBar_Next.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // LblDividerRight
            // 
            this.LblDividerRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LblDividerRight.BackColor = System.Drawing.Color.FromArgb(255, 119, 40);
            this.LblDividerRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblDividerRight.Location = new System.Drawing.Point(876, 7);
            this.LblDividerRight.Margin = new System.Windows.Forms.Padding(0);
            this.LblDividerRight.Name = "LblDividerRight";
            this.LblDividerRight.Size = new System.Drawing.Size(2, 85);
            this.LblDividerRight.TabIndex = 2;
            this.LblDividerRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblDividerLeft
            // 
            this.LblDividerLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LblDividerLeft.BackColor = System.Drawing.Color.FromArgb(255, 119, 40);
            this.LblDividerLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblDividerLeft.Location = new System.Drawing.Point(780, 7);
            this.LblDividerLeft.Margin = new System.Windows.Forms.Padding(0);
            this.LblDividerLeft.Name = "LblDividerLeft";
            this.LblDividerLeft.Size = new System.Drawing.Size(2, 85);
            this.LblDividerLeft.TabIndex = 1;
            this.LblDividerLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BtnNavBar_Previous
            // 
            this.BtnNavBar_Previous.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Previous.AutoSize = true;
            this.BtnNavBar_Previous.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnNavBar_Previous.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Previous.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Previous.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Previous.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Previous.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Previous.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Previous.Image = global::Purchases.Properties.Resources.Close;
            this.BtnNavBar_Previous.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Previous.Location = new System.Drawing.Point(107, 7);
            this.BtnNavBar_Previous.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.BtnNavBar_Previous.Name = "BtnNavBar_Previous";
            this.BtnNavBar_Previous.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Previous.TabIndex = 1;
            this.BtnNavBar_Previous.Text = "Close";
            this.BtnNavBar_Previous.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip.SetToolTip(this.BtnNavBar_Previous, " Esc ");
            this.BtnNavBar_Previous.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // BtnNavBar_Edit
            // 
            this.BtnNavBar_Edit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Edit.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Edit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Edit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Edit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Edit.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Edit.Image = global::Purchases.Properties.Resources.Edit;
            this.BtnNavBar_Edit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Edit.Location = new System.Drawing.Point(593, 7);
            this.BtnNavBar_Edit.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.BtnNavBar_Edit.Name = "BtnNavBar_Edit";
            this.BtnNavBar_Edit.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Edit.TabIndex = 3;
            this.BtnNavBar_Edit.Text = "Edit";
            this.BtnNavBar_Edit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnNavBar_Edit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnNavBar_Remove
            // 
            this.BtnNavBar_Remove.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Remove.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Remove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Remove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Remove.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Remove.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Remove.Image = global::Purchases.Properties.Resources.Delete;
            this.BtnNavBar_Remove.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Remove.Location = new System.Drawing.Point(657, 7);
            this.BtnNavBar_Remove.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.BtnNavBar_Remove.Name = "BtnNavBar_Remove";
            this.BtnNavBar_Remove.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Remove.TabIndex = 4;
            this.BtnNavBar_Remove.Text = "Del";
            this.BtnNavBar_Remove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnNavBar_Remove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // BtnNavBar_Add
            // 
            this.BtnNavBar_Add.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Add.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Add.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Add.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Add.Image = global::Purchases.Properties.Resources.Add;
            this.BtnNavBar_Add.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Add.Location = new System.Drawing.Point(721, 7);
            this.BtnNavBar_Add.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.BtnNavBar_Add.Name = "BtnNavBar_Add";
            this.BtnNavBar_Add.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Add.TabIndex = 5;
            this.BtnNavBar_Add.Text = "Add";
            this.BtnNavBar_Add.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnNavBar_Add.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnNavBar_Minimize
            // 
            this.BtnNavBar_Minimize.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Minimize.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Minimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Minimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Minimize.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Minimize.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Minimize.Image = global::Purchases.Properties.Resources.Minimize;
            this.BtnNavBar_Minimize.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Minimize.Location = new System.Drawing.Point(43, 7);
            this.BtnNavBar_Minimize.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.BtnNavBar_Minimize.Name = "BtnNavBar_Minimize";
            this.BtnNavBar_Minimize.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Minimize.TabIndex = 0;
            this.BtnNavBar_Minimize.Text = "Min";
            this.BtnNavBar_Minimize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnNavBar_Minimize.Click += new System.EventHandler(this.BtnMinimize_Click);
            // 
            // LblNavBar_Title
            // 
            this.LblNavBar_Title.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblNavBar_Title.AutoEllipsis = true;
            this.LblNavBar_Title.AutoSize = true;
            this.LblNavBar_Title.Font = new System.Drawing.Font("Segoe UI Light", 42F);
            this.LblNavBar_Title.ForeColor = System.Drawing.Color.FromArgb(255, 119, 40);
            this.LblNavBar_Title.Location = new System.Drawing.Point(174, 10);
            this.LblNavBar_Title.Margin = new System.Windows.Forms.Padding(10);
            this.LblNavBar_Title.Name = "LblNavBar_Title";
            this.LblNavBar_Title.Size = new System.Drawing.Size(404, 80);
            this.LblNavBar_Title.TabIndex = 8;
            this.LblNavBar_Title.Text = programName;
            this.LblNavBar_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Location = new System.Drawing.Point(0, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1024, 8);
            this.label1.TabIndex = 0;
            // 
            // TabControl
            // 
            this.TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl.Controls.Add(this.TabPage_Welcome);
            this.TabControl.Controls.Add(this.TabPage_TransMain);
            this.TabControl.Controls.Add(this.TabPage_SupplierSearch);
            this.TabControl.Controls.Add(this.TabPage_SupplierDetails);
            this.TabControl.Controls.Add(this.TabPage_ItemSearch);
            this.TabControl.Controls.Add(this.TabPage_ItemDetails);
            this.TabControl.Controls.Add(this.TabPage_TransSearch);
            this.TabControl.Controls.Add(this.TabPage_TransReturn);
            this.TabControl.Controls.Add(this.TabPage_MainMenu);
            this.TabControl.Controls.Add(this.TabPage_Claims);
            this.TabControl.Controls.Add(this.TabPage_Description);
            this.TabControl.Controls.Add(this.TabPage_EmailTo);
            this.TabControl.Controls.Add(this.TabPage_TransExport);
            this.TabControl.Controls.Add(this.TabPage_TransJournal);
            this.TabControl.Controls.Add(this.TabPage_PrinterOverride);
            this.TabControl.Controls.Add(this.TabPage_SelectedTransOptions);
            this.TabControl.Controls.Add(this.TabPage_TransConfirm);
            this.TabControl.Controls.Add(this.TabPage_Discount);
            this.TabControl.Controls.Add(this.TabPage_AddPayment);
            this.TabControl.Controls.Add(this.TabPage_TransDetails);
            this.TabControl.Controls.Add(this.TabPage_AltCodes);
            this.TabControl.ItemSize = new System.Drawing.Size(1, 1);
            this.TabControl.Location = new System.Drawing.Point(-5, 100);
            this.TabControl.Margin = new System.Windows.Forms.Padding(0);
            this.TabControl.Name = "TabControl";
            this.TabControl.Padding = new System.Drawing.Point(0, 0);
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(1030, 632);
            this.TabControl.TabIndex = 1;
            this.TabControl.TabStop = false;
            // 
            // TabPage_Welcome
            // 
            this.TabPage_Welcome.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.TabPage_Welcome.Controls.Add(this.tlpWelcome);
            this.TabPage_Welcome.Location = new System.Drawing.Point(4, 5);
            this.TabPage_Welcome.Name = "TabPage_Welcome";
            this.TabPage_Welcome.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_Welcome.TabIndex = 2;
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
            this.tlpWelcome.RowCount = 5;
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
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
            this.lblWelcome.ForeColor = System.Drawing.Color.FromArgb(255, 119, 40);
            this.lblWelcome.Location = new System.Drawing.Point(10, 149);
            this.lblWelcome.Margin = new System.Windows.Forms.Padding(10);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(1004, 74);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "Welcome to Purchases";
            this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWelcomeMsg
            // 
            this.lblWelcomeMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWelcomeMsg.AutoSize = true;
            this.lblWelcomeMsg.Font = new System.Drawing.Font("Segoe UI Light", 24F);
            this.lblWelcomeMsg.ForeColor = System.Drawing.Color.White;
            this.lblWelcomeMsg.Location = new System.Drawing.Point(10, 243);
            this.lblWelcomeMsg.Margin = new System.Windows.Forms.Padding(10);
            this.lblWelcomeMsg.Name = "lblWelcomeMsg";
            this.lblWelcomeMsg.Size = new System.Drawing.Size(1004, 45);
            this.lblWelcomeMsg.TabIndex = 1;
            this.lblWelcomeMsg.Text = "Busy loading, please wait...";
            this.lblWelcomeMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TabPage_TransMain
            // 
            this.TabPage_TransMain.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.TabPage_TransMain.Controls.Add(this.splitMain);
            this.TabPage_TransMain.Location = new System.Drawing.Point(4, 5);
            this.TabPage_TransMain.Name = "TabPage_TransMain";
            this.TabPage_TransMain.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage_TransMain.Size = new System.Drawing.Size(1022, 623);
            this.TabPage_TransMain.TabIndex = 0;
            // 
            // splitMain
            // 
            this.splitMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.tlpSidePanel);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.tlpMain);
            this.splitMain.Size = new System.Drawing.Size(1020, 617);
            this.splitMain.SplitterDistance = 209;
            this.splitMain.SplitterWidth = 30;
            this.splitMain.TabIndex = 1;
            // 
            // tlpSidePanel
            // 
            this.tlpSidePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSidePanel.AutoScroll = true;
            this.tlpSidePanel.ColumnCount = 3;
            this.tlpSidePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSidePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSidePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSidePanel.Controls.Add(this.picItem, 1, 1);
            this.tlpSidePanel.Controls.Add(this.lblAltItemsLabel, 1, 6);
            this.tlpSidePanel.Controls.Add(this.grdAltItems, 1, 7);
            this.tlpSidePanel.Controls.Add(this.lblItemDetailsLabel, 1, 2);
            this.tlpSidePanel.Controls.Add(this.lblNoteLabel, 1, 4);
            this.tlpSidePanel.Controls.Add(this.lblItemDetails, 1, 3);
            this.tlpSidePanel.Controls.Add(this.lblNote, 1, 5);
            this.tlpSidePanel.Location = new System.Drawing.Point(0, 11);
            this.tlpSidePanel.Name = "tlpSidePanel";
            this.tlpSidePanel.RowCount = 9;
            this.tlpSidePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSidePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSidePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSidePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSidePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSidePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSidePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSidePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSidePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSidePanel.Size = new System.Drawing.Size(206, 606);
            this.tlpSidePanel.TabIndex = 1;
            // 
            // picItem
            // 
            this.picItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picItem.ErrorImage = global::Purchases.Properties.Resources.Items_Default_Image;
            this.picItem.Image = global::Purchases.Properties.Resources.Items_Default_Image;
            this.picItem.Location = new System.Drawing.Point(23, 23);
            this.picItem.Name = "picItem";
            this.picItem.Size = new System.Drawing.Size(160, 148);
            this.picItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picItem.TabIndex = 0;
            this.picItem.TabStop = false;
            this.picItem.Visible = false;
            this.picItem.MouseEnter += new System.EventHandler(this.PicItem_MouseEnter);
            this.picItem.MouseLeave += new System.EventHandler(this.PicItem_MouseLeave);
            // 
            // lblAltItemsLabel
            // 
            this.lblAltItemsLabel.AutoSize = true;
            this.lblAltItemsLabel.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblAltItemsLabel.ForeColor = System.Drawing.Color.FromArgb(255, 119, 40);
            this.lblAltItemsLabel.Location = new System.Drawing.Point(23, 293);
            this.lblAltItemsLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblAltItemsLabel.Name = "lblAltItemsLabel";
            this.lblAltItemsLabel.Size = new System.Drawing.Size(119, 60);
            this.lblAltItemsLabel.TabIndex = 32;
            this.lblAltItemsLabel.Text = "Alternative Items";
            this.lblAltItemsLabel.Visible = false;
            // 
            // grdAltItems
            // 
            this.grdAltItems.AllowUserToAddRows = false;
            this.grdAltItems.AllowUserToDeleteRows = false;
            DataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.grdAltItems.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle4;
            this.grdAltItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAltItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdAltItems.BackgroundColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.grdAltItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdAltItems.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdAltItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            DataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdAltItems.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            this.grdAltItems.ColumnHeadersHeight = 40;
            this.grdAltItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSidePanelItemCode,
            this.cSidePanelQtyAvailable});
            this.grdAltItems.EnableHeadersVisualStyles = false;
            this.grdAltItems.GridColor = System.Drawing.Color.Gray;
            this.grdAltItems.Location = new System.Drawing.Point(23, 356);
            this.grdAltItems.MultiSelect = false;
            this.grdAltItems.Name = "grdAltItems";
            this.grdAltItems.ReadOnly = true;
            this.grdAltItems.RowHeadersVisible = false;
            DataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.grdAltItems.RowsDefaultCellStyle = DataGridViewCellStyle2;
            this.grdAltItems.RowTemplate.Height = 30;
            this.grdAltItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdAltItems.ShowEditingIcon = false;
            this.grdAltItems.Size = new System.Drawing.Size(160, 267);
            this.grdAltItems.StandardTab = true;
            this.grdAltItems.TabIndex = 33;
            this.grdAltItems.Visible = false;
            // 
            // cSidePanelItemCode
            // 
            this.cSidePanelItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cSidePanelItemCode.DefaultCellStyle = DataGridViewCellStyle3;
            this.cSidePanelItemCode.FillWeight = 400F;
            this.cSidePanelItemCode.HeaderText = "Item Code";
            this.cSidePanelItemCode.Name = "cSidePanelItemCode";
            this.cSidePanelItemCode.ReadOnly = true;
            // 
            // cSidePanelQtyAvailable
            // 
            this.cSidePanelQtyAvailable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cSidePanelQtyAvailable.FillWeight = 150F;
            this.cSidePanelQtyAvailable.HeaderText = "Qty Available";
            this.cSidePanelQtyAvailable.Name = "cSidePanelQtyAvailable";
            this.cSidePanelQtyAvailable.ReadOnly = true;
            // 
            // lblItemDetailsLabel
            // 
            this.lblItemDetailsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemDetailsLabel.AutoSize = true;
            this.lblItemDetailsLabel.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblItemDetailsLabel.ForeColor = System.Drawing.Color.FromArgb(255, 119, 40);
            this.lblItemDetailsLabel.Location = new System.Drawing.Point(23, 179);
            this.lblItemDetailsLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblItemDetailsLabel.Name = "lblItemDetailsLabel";
            this.lblItemDetailsLabel.Size = new System.Drawing.Size(160, 30);
            this.lblItemDetailsLabel.TabIndex = 31;
            this.lblItemDetailsLabel.Text = "Item Details";
            this.lblItemDetailsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemDetailsLabel.Visible = false;
            // 
            // lblNoteLabel
            // 
            this.lblNoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoteLabel.AutoSize = true;
            this.lblNoteLabel.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblNoteLabel.ForeColor = System.Drawing.Color.FromArgb(255, 119, 40);
            this.lblNoteLabel.Location = new System.Drawing.Point(23, 236);
            this.lblNoteLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblNoteLabel.Name = "lblNoteLabel";
            this.lblNoteLabel.Size = new System.Drawing.Size(160, 30);
            this.lblNoteLabel.TabIndex = 30;
            this.lblNoteLabel.Text = "Note";
            this.lblNoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNoteLabel.Visible = false;
            // 
            // lblItemDetails
            // 
            this.lblItemDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemDetails.AutoSize = true;
            this.lblItemDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItemDetails.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblItemDetails.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblItemDetails.Location = new System.Drawing.Point(23, 209);
            this.lblItemDetails.Name = "lblItemDetails";
            this.lblItemDetails.Size = new System.Drawing.Size(160, 22);
            this.lblItemDetails.TabIndex = 2;
            this.lblItemDetails.Visible = false;
            // 
            // lblNote
            // 
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNote.AutoSize = true;
            this.lblNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblNote.ForeColor = System.Drawing.Color.WhiteSmoke;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
    }
}
