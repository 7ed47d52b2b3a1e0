/*
 * Saves a product or service from the item editor to the MySQL products table and writes the same
 * values into the item search grid. It also holds the form's shared state and handles
 * construction, load-time connection and window activation. SaveItemDetails and ReflectItemUpdate
 * both branch on the itemState field, so it must be Add or Edit before either runs. All database
 * work here goes through the one shared cmmMySql command, whose text, parameters and transaction
 * each method overwrites. FrmMain_Load connects, trying other addresses if the first fails, then
 * reads company and workstation settings, loads privileges and configuration, and opens the
 * default purchase screen.
 */
namespace Program
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using FastReport;
    using FastReport.Data;
    using FastReport.Export;
    using FastReport.Preview;
    using FastReport.Utils;
    using System.Drawing.Printing;
    using System.Linq;
    
    using MySql.Data;
    using MySql.Data.MySqlClient;
    using System.Net.Mail;
    using System.Text;

    public partial class FrmMain : Form
    {
        #region DATABASE
        
        /// <summary>
        /// Save item
        /// </summary>
        int SaveItemDetails()
        {
            // Returns the product's ID: on Add the newly allocated ID, on Edit the ID read from
            // the current search-grid row, and 0 if any step throws. The wait cursor set here is
            // reset in both the catch and the finally block.
            int newItemID = 0;
            // Stays null on Edit, so the commit and dispose further down are skipped for updates,
            // which run without a transaction.
            MySqlTransaction itemTrans = null;
            this.Cursor = Cursors.WaitCursor;

            try
            {
            // add new item
            if (itemState == ItemState.Add)
            {
                // The transaction is begun on the connection the shared command already uses and
                // is attached to the command, so the SELECT below and the final INSERT both run
                // inside it.
                itemTrans = this.cmmMySql.Connection.BeginTransaction();
                this.cmmMySql.Transaction = itemTrans;
                // Allocates the next ProductID for each company. If the company's highest ID is 41
                // the result is 42, and a company with no products gets 1 through IFNULL. FOR
                // UPDATE keeps the rows read locked until commit.
                this.cmmMySql.CommandText = "SELECT IFNULL(MAX(ProductID) + 1, 1) FROM products WHERE CompanyID = " + companyID + " FOR UPDATE";
                // Kept in the lastItemInsertID field as well as being returned.
                lastItemInsertID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                newItemID = lastItemInsertID;
                this.cmmMySql.CommandText = "INSERT INTO products SET ";
            }

            else if (itemState == ItemState.Edit)
            {
                // On Edit the ID comes from the ID cell of the grid's current row as displayed. A
                // current row must exist and the cell text must parse as an integer, or the catch
                // reports an update failure.
                newItemID = Convert.ToInt32(GrdItemSearch[cSearchItemID.Index, GrdItemSearch.CurrentRow.Index].EditedFormattedValue.ToString());
                this.cmmMySql.CommandText = "UPDATE products SET ";
            }

                // The SET list is shared by INSERT and UPDATE; only the leading verb and the
                // trailing WHERE differ.
                StringBuilder productFields = new StringBuilder();

                // ProductID is written in both modes; on Edit it is set to the value it already
                // has.
                productFields.AppendFormat("ProductID = '{0}', ", newItemID.ToString());
                productFields.Append("ProductCode = @ProductCode, ");
                productFields.Append("Description = @Description, ");
                productFields.Append("MaxDiscount = @MaxDiscount, ");
                productFields.Append("CostPrice = @CostPrice, ");
                productFields.Append("SellingPrice = @SellingPrice, ");
                productFields.Append("VatRate = @VatRate, ");
                productFields.Append("SellingPriceIncl = @SellingPriceIncl, ");
                productFields.Append("QtyAvailable = @QtyAvailable, ");
                // DateCreated takes the local clock at save time in both modes, in the text layout
                // MySQL accepts for DATETIME.
                productFields.AppendFormat("DateCreated = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // The product/service radio choice is stored as 1 or 0.
                productFields.AppendFormat(OptProduct.Checked ? "IsProduct = 1, " : "IsProduct = 0, ");
                productFields.AppendFormat("CompanyID = '{0}'", companyID);

                // Appends to the INSERT or UPDATE head set above. If itemState were neither, the
                // fields would be appended to whatever text the command last held.
                this.cmmMySql.CommandText += productFields.ToString();

                if (itemState == ItemState.Edit)
                {
                    // Filtering by CompanyID as well as ProductID limits the edit to this
                    // company's row, since product IDs are allocated separately for each company.
                    this.cmmMySql.CommandText += string.Format(" WHERE ProductID = {0} AND CompanyID = {1}", newItemID, companyID);
                }

                // Clears parameters left from earlier uses of the shared command before adding
                // this call's set.
                this.cmmMySql.Parameters.Clear();
                this.cmmMySql.Parameters.AddWithValue("@ProductCode", TxtItemCode.Text);
                this.cmmMySql.Parameters.AddWithValue("@Description", TxtDescription.Text);
                // Spaces are stripped from the amount fields because the constructor sets a space
                // as the number group separator, so formatted amounts can contain spaces. VatRate
                // and the text fields are passed as typed.
                this.cmmMySql.Parameters.AddWithValue("@MaxDiscount", TxtMaxDiscount.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@CostPrice", TxtCostPrice.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@SellingPrice", TxtSellingPrice.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@VatRate", TxtVAT.Text);
                this.cmmMySql.Parameters.AddWithValue("@SellingPriceIncl", TxtSellingIncl.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@QtyAvailable", TxtQty.Text.Replace(" ", ""));

                // When adding, ProductID is read first and inserted here as two separate
                // statements inside one transaction that holds the company's product rows locked.
                this.cmmMySql.ExecuteNonQuery();
                // Only the Add path has a transaction to commit; the lock taken by the SELECT is
                // held until this point.
                if (itemTrans != null) itemTrans.Commit();

                // Returning from inside try still runs the finally block below.
                return newItemID;
            }
            catch (Exception exp)
            {
                // The cursor is reset before the message is shown so the dialog does not appear
                // with a wait cursor.
                this.Cursor = Cursors.Default;
                string message = string.Empty;

                if (itemState == ItemState.Add)
                {
                    // The heading depends on both the mode and the product/service radio, giving
                    // four possible texts; the exception text goes into the sub-message.
                    message = OptProduct.Checked ? "Problem Adding new Product" : "Problem Adding new Service";
                }
                else
                {
                    message = OptProduct.Checked ? "Problem Updating Product" : "Problem Updating Service";
                }

                this.ShowMessage(message, "Error Message: " + exp.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
                return 0; // no insert id
            }
            finally 
            {
                // Runs on success and failure alike. Parameters are cleared, and the transaction
                // is disposed and detached from the shared command, so later commands on cmmMySql
                // do not run inside a finished transaction.
                this.cmmMySql.Parameters.Clear();
                if (itemTrans != null) itemTrans.Dispose();
                this.cmmMySql.Transaction = null;
                this.Cursor = Cursors.Default;
            }
        } 
        
        #endregion

        #region ADDMODPROCEDURES

        /// <summary>
        /// Writes the values just entered in the item editor into the item search grid so it
        /// matches the save without a new query. On Edit it overwrites the selected row; on Add it
        /// inserts a blank row at the top and fills it. itemID is stored as given in the ID column.
        /// </summary>
        void ReflectItemUpdate(string itemID)
        {
            // Stays 0 on Add, which is the index of the row inserted at the top.
            int newRow = 0;

            if (itemState == ItemState.Edit)
            {
                // Uses the first selected row, so on Edit at least one row must be selected or the
                // indexer throws.
                newRow = GrdItemSearch.SelectedRows[0].Index;
            }
            else if (itemState == ItemState.Add)
            {
                // Inserts one new row at index 0, pushing the existing rows down.
                GrdItemSearch.Rows.Insert(0, 1);
            }

            decimal retailUnitTax;
            retailUnitTax = 0;

            // Products are priced at cost and services at their selling price, as FillItemSearchGrid
            // does. Both texts are parsed with the invariant culture set in the constructor, so "."
            // is the decimal mark. Group spaces are removed first.
            decimal costIncl = Convert.ToDecimal(((OptProduct.Checked ? TxtCostPrice : TxtSellingPrice).Text.Replace(" ", "")));
            // This local vatRate hides the field. A VAT-registered company uses the rate typed in
            // TxtVAT; otherwise the form-wide field is used. E.g. registered with TxtVAT at 15
            // gives 15, while an unregistered company uses this.vatRate whatever TxtVAT holds.
            decimal vatRate = isVatRegistered ? Convert.ToDecimal(TxtVAT.Text) : this.vatRate;

            // Any other tax status, such as NoTax, leaves costIncl unchanged and the unit tax at
            // 0.
            if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
            {
                // For an inclusive supplier the price is raised by VAT, then the tax part is taken
                // back out. E.g. 100 at 15% gives 115, and the tax is 115 × 15/115 = 15.
                costIncl = costIncl * (1 + (vatRate / 100));
                retailUnitTax = costIncl * (vatRate / (vatRate + 100));
            }
            else if (selSupplierTaxStatus == TaxOnInvoice.Exclusive)
            {
                // For an exclusive supplier the tax is on the price rounded to 2 places. E.g.
                // 100.004 at 15% gives 100.00 × 0.15 = 15.
                retailUnitTax = Math.Round(costIncl, 2) * (vatRate / 100);
            }

            // Code, description and quantity are copied from the editor text boxes as typed, with
            // no formatting.
            GrdItemSearch[cSearchItemCode.Index, newRow].Value = TxtItemCode.Text;
            GrdItemSearch[cSearchDescription.Index, newRow].Value = TxtDescription.Text;
            GrdItemSearch[cSearchQtyAvailable.Index, newRow].Value = TxtQty.Text;
            // The unit price column shows costIncl, VAT-raised above for an inclusive supplier.
            GrdItemSearch[cSearchUnitPrice.Index, newRow].Value = FormatToDecimal(costIncl.ToString(), 2, false);
            // The unit tax is stored unrounded as decimal text, so it can carry many decimal
            // places.
            GrdItemSearch[cSearchUnitTax.Index, newRow].Value = retailUnitTax.ToString();
            // Records the rate actually used, which for a company that is not VAT registered is
            // the field value rather than the typed one.
            GrdItemSearch[cSearchTaxRate.Index, newRow].Value = vatRate.ToString();

            // Stored as "1" or "0" text, matching the IsProduct value that SaveItemDetails writes.
            if (OptProduct.Checked)
                GrdItemSearch[cSearchIsProduct.Index, newRow].Value = "1";
            else
                GrdItemSearch[cSearchIsProduct.Index, newRow].Value = "0";

            // The ID column is what SaveItemDetails reads back on a later Edit, so it must hold
            // the saved ProductID as text.
            GrdItemSearch[cSearchItemID.Index, newRow].Value = itemID;
            GrdItemSearch[cSearchMaxDiscount.Index, newRow].Value = TxtMaxDiscount.Text;
            GrdItemSearch[cSearchSellingPriceExcl.Index, newRow].Value = TxtSellingPrice.Text;
            GrdItemSearch[cSearchSellingPriceIncl.Index, newRow].Value = TxtSellingIncl.Text;
            // The flag columns are set to "0" in both modes, replacing whatever the row held
            // before.
            GrdItemSearch[cSearchIsNegativeItem.Index, newRow].Value = "0";
            GrdItemSearch[cSearchChangePrice.Index, newRow].Value = "0";
            GrdItemSearch[cSearchChangeDescription.Index, newRow].Value = "0";
            GrdItemSearch[cSearchAddToDescription.Index, newRow].Value = "0";

            // sidepanel
            GrdItemSearch[cSearchPicName.Index, newRow].Value = string.Empty;
            GrdItemSearch[cSearchNote.Index, newRow].Value = string.Empty;
            GrdItemSearch[cSearchItemDetails.Index, newRow].Value = string.Empty;

            // A carriage return in the description means multi-line text, so the row height is
            // recomputed to show every line; single-line rows keep their height.
            if (TxtDescription.Text.ToCharArray().Contains((Char)13))
                GrdItemSearch.AutoResizeRow(newRow);
        } 
        
        #endregion

        #region CONF

        // thermal printing
        DrawerType drawerType = DrawerType.None;
        /// <summary>
        /// Thermal printing settings, held as text and empty until set; drawerType above starts as
        /// None.
        /// </summary>
        private string confDrawerCode1 = string.Empty;
        private string confDrawerCode2 = string.Empty;
        private string confDrawerCode3 = string.Empty;
        private string confDrawerCode4 = string.Empty;
        private string confDrawerCode5 = string.Empty;
        private string confDrawerCode6 = string.Empty;
        private string confDrawerCode7 = string.Empty;
        private string confDrawerCode8 = string.Empty;
        private string confComPort = string.Empty;
        private string confDrawerSlipPrinter = string.Empty;
        /// <summary>
        /// Six label/value pairs, each value with a split-lines array. The arrays start empty
        /// rather than null, so they can be looped over before they are filled.
        /// </summary>
        private string confCustomLabel1 = string.Empty;
        private string confCustomLabel2 = string.Empty;
        private string confCustomLabel3 = string.Empty;
        private string confCustomLabel4 = string.Empty;
        private string confCustomLabel5 = string.Empty;
        private string confCustomLabel6 = string.Empty;
        private string confCustomValue1 = string.Empty;
        private string confCustomValue2 = string.Empty;
        private string confCustomValue3 = string.Empty;
        private string confCustomValue4 = string.Empty;
        private string confCustomValue5 = string.Empty;
        private string confCustomValue6 = string.Empty;
        private string[] confCustomValue1_lines = new string[] {};
        private string[] confCustomValue2_lines = new string[] {};
        private string[] confCustomValue3_lines = new string[] {};
        private string[] confCustomValue4_lines = new string[] {};
        private string[] confCustomValue5_lines = new string[] {};
        private string[] confCustomValue6_lines = new string[] {};
        // end

        // config purchases
        private string copies_CashPurchase = string.Empty;
        private string copies_CashPurchase_Return = string.Empty;
        private string copies_AccPurchase = string.Empty;
        private string copies_DebitNote = string.Empty;
        private string copies_Payment = string.Empty;
        private string copies_Journal = string.Empty;
        private string copies_PurchaseOrder = string.Empty;

        private string slipSize_CashPurchase = string.Empty;
        private string slipSize_CashPurchase_Return = string.Empty;
        private string slipSize_AccPurchase = string.Empty;
        private string slipSize_DebitNote = string.Empty;
        private string slipSize_Payment = string.Empty;
        private string slipSize_Journal = string.Empty;
        private string slipSize_PurchaseOrder = string.Empty;

        private string printTo_CashPurchase = string.Empty;
        private string printTo_CashPurchase_Return = string.Empty;
        private string printTo_AccPurchase = string.Empty;
        private string printTo_DebitNote = string.Empty;
        private string printTo_Payment = string.Empty;
        private string printTo_Journal = string.Empty;
        private string printTo_PurchaseOrder = string.Empty;
        private string confEmailAddress = string.Empty;
        private string confEmailUserName = string.Empty;
        private string confEmailPassword = string.Empty;
        private string confEmailSMTPAddress = string.Empty;
        private string confEmailSMTPPort = string.Empty;
        private string confPaymentMethods = string.Empty;
        // end config

        #endregion

        #region COMBOBOXMENU

        Timer TimerHandelScreenRotation = new Timer();
        /// <summary>
        /// A separate form and flow panel used as a drop-down menu, together with its item table
        /// and the control it serves. FrmMain_Activated hides this form whenever the main window is
        /// activated.
        /// </summary>
        Form frmDropDownMenu = new Form();
        FlowLayoutPanel flpDropDownMenu = new FlowLayoutPanel();
        DataTable dropDownItemData = new DataTable();
        Control callingControl = new Control();
        /// <summary>
        /// Scroll bar width plus a 5-pixel margin, read once when the form is built; e.g. a
        /// 17-pixel scroll bar gives 22.
        /// </summary>
        int vertScrollWidth = SystemInformation.VerticalScrollBarWidth + 5; 
        
        #endregion

        #region VARS

        // export trans
        private string exportTransType = string.Empty;
        private string exportTransNo = string.Empty;
        private int claims_itemID = 0;
        private string claims_itemCode = string.Empty;
        private string claims_description = string.Empty;
        private decimal claims_unitCost = 0;
        private decimal claims_totalCost = 0;
        private int claims_supplierID = 0;
        bool firstPageLoaded = false;

        #endregion

        #region MODVARS

        private string origTransDate = string.Empty;
        private int origSupplierID = 0;

        #endregion

        #region DBADDRESS

        private string tableName = string.Empty;
        private string transName = string.Empty;
        private string databaseName = string.Empty;
        private string serverName = string.Empty;
        private string portName = string.Empty;
        private string userName = string.Empty;
        private string passWord = string.Empty;
        private string currentUserName = string.Empty;
        /// <summary>
        /// Its Tick handler is attached in the constructor, and FrmMain_Load starts it with a
        /// 5-second interval only after a successful connection.
        /// </summary>
        private Timer tConnectionStatus = new Timer();
        /// <summary>
        /// Set only in FrmMain_Load, when one of the connection attempts returns 1.
        /// </summary>
        private bool isConnected = false; 
        private string serverIpFromConfig = string.Empty;
        
        #endregion

        #region MYSQL

        /// <summary>
        /// One connection and one command are shared by the database methods in the form, so only
        /// one statement is prepared at a time; the methods here reset CommandText and Parameters
        /// before each use.
        /// </summary>
        MySqlConnection mySqlConnection = new MySqlConnection();
        MySqlCommand cmmMySql = new MySqlCommand(); 
        
        #endregion

        #region COLUMNS

        // grid cols
        private string prevItemCode = string.Empty;
        private string prevDescription = string.Empty;
        private string prevQty = string.Empty;
        private string prevDiscount = string.Empty;
        private string prevUnitPrice = string.Empty;
        private string prevTotal = string.Empty;
        private string prevTaxRate = string.Empty;
        private string prevMargin = string.Empty;
        private string prevSellingPrice = string.Empty;
        private decimal selSupplierTotalOwing = 0;
        
        #endregion

        #region SUPPLIERVARS

        private string supplierName_Purchase = string.Empty;
        private string supplierNumber_Purchase = string.Empty;

        private int supplierID_Return = 0;
        private string supplierName_Return = string.Empty;
        private string supplierNumber_Return = string.Empty;
        private string supplierRelatedInvoiceNumber_Return = string.Empty; // from: journal

        private int supplierID_Payment = 0;
        private string supplierName_Payment = string.Empty;
        private string supplierNumber_Payment = string.Empty;

        private int supplierID_Journal = 0;
        private string supplierName_Journal = string.Empty;
        private string supplierNumber_Journal = string.Empty;
        string origSupplierNumber = string.Empty;

        #endregion

        #region STYLES

        // style
        private Color origAltColor = Color.FromArgb(0, 94, 94);
        private Color origColor = Color.FromArgb(0, 114, 114);
        
        #endregion

        #region VARS

        // fast reporting
        private bool isVatRegistered = false;
        private decimal vatRate = 0;
        /// <summary>
        /// Set by SaveItemDetails to the ProductID allocated on Add.
        /// </summary>
        private int lastItemInsertID = 0;
        string origItemCode = string.Empty;
        string origQty = string.Empty;
        string origDiscount = string.Empty;
        string origCostPrice = string.Empty;
        string origMup = string.Empty;
        string origSelling = string.Empty;
        string origSellingIncl = string.Empty;
        string origVatRate = string.Empty;
        Report report = new Report();

        //fast reporting currencyset

        NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
        String strFormat = String.Empty;

        #endregion

        #region CONFIG

        private string mainConfPath = string.Empty;
        private string pposInstallationPath = string.Empty;
        /// <summary>
        /// Read by the IsMultiUser query in FrmMain_Load, then overwritten from the workstation
        /// query if that finds a row. SaveItemDetails uses it both to write product rows and to
        /// filter them.
        /// </summary>
        private int companyID = 0;
        private string companyName = string.Empty;
        /// <summary>
        /// Either query in FrmMain_Load can set it true; combined with an empty user name it leads
        /// to the access-denied exit.
        /// </summary>
        private bool isMultiUser = false;

        // general purchases
        DefaultPurchaseType defaultPurchaseType = DefaultPurchaseType.CashPurchase;

        AfterAddingItemToGrid afterAddingItemToGrid = AfterAddingItemToGrid.NewLine;

        private bool AllowDiscount = false;
        private bool ShowDiscountOnDocuments = false;
        private bool AllowSalesDiscount = false;
        private bool ShowRetailPriceExcl = false;
        private bool UpdateSellingPricesAfterPurchase = false;
        private bool ProcessLinkedItems = false;
        private bool UseFirstAltCodeForPurchaseOrder = false;

        // security procedures
        private List<string> ListAfterTransDoCashPurchase = new List<string>(); // trigger sms/email for each row changed
        private List<string> ListAfterTransDoCashPurchaseReturn = new List<string>(); // trigger sms/email for each row changed
        private List<string> ListAfterTransDoCreditPurchase = new List<string>(); // trigger sms/email for each row changed
        private List<string> ListAfterTransDoDebitNote = new List<string>(); // trigger sms/email for each row changed
        private List<string> ListAfterTransDoCreditorPayment = new List<string>(); // trigger sms/email for each row changed
        private List<string> ListAfterTransDoCreditorJournal = new List<string>(); // trigger sms/email for each row changed
        private List<string> ListAfterTransDoPurchaseOrder = new List<string>(); // trigger sms/email for each row changed

        // linked item
        private int selBookmarkID = 0;
        DataTable linkedItems = new DataTable();

        #endregion

        #region DATAGRIDCHK

        /// <summary>
        /// State for the select-all check box placed in a grid header; HeaderCheckBox stays null
        /// until AddHeaderCheckBox runs in the constructor.
        /// </summary>
        int TotalCheckBoxes = 0;
        int TotalCheckedCheckBoxes = 0;
        CheckBox HeaderCheckBox = null;
        bool IsHeaderCheckBoxClicked = false; 

        #endregion

        #region PRIVILEGES

        /// <summary>
        /// All false until LoadUserPrivileges runs during load; FrmMain_Load reads
        /// doAccountPurchases, doPurchasesDiscount and showGpAndSalesColumn after that call.
        /// </summary>
        private bool isManager = false;
        private bool doPreviousTransactions = false;
        private bool doReprintLastTransactions = false;
        private bool manageSuppliers = false;
        private bool managePurchasesItems = false;
        private bool doPurchasesDiscount = false;
        private bool doCashPurchases = false;
        private bool doPurchasesReturns = false;
        private bool doAccountPurchases = false;
        private bool doDebitNotes = false;
        private bool doPurchasesPayments = false;
        private bool doPurchasesJournals = false;
        private bool doPurchaseOrders = false;
        private bool allowNegativeQtys = false;
        private bool editPurchases = false;
        private bool doClaims = false;
        private bool changeTaxRate = false;
        private bool changeCostPrice = false;
        private bool customReturnItems = false;
        private bool allow_Item_UserOverride = false;
        private bool changeDescription = false;
        private bool addToDescription = false;
        private bool showGpAndSalesColumn = false;
        private bool showEditButtonOnPreview = false; 
        
        #endregion

        #region NOTIFICATIONVARS

        Form FrmNotification = new Form();
        TableLayoutPanel tlpNotification = new TableLayoutPanel();
        Label lblNotificationMessage = new Label();
        Label lblNotificationSubMessage = new Label();

        #endregion
        
        #region NOTNOW

        // voiding
        int relatedNo = 0;
        int origPurchaseNo = 0;
        string origUnitPrice = string.Empty;
        string origReturnQty = string.Empty;
        /// <summary>
        /// Read by ReflectItemUpdate to choose how the unit tax is worked out; NoTax gives zero
        /// tax.
        /// </summary>
        TaxOnInvoice selSupplierTaxStatus = TaxOnInvoice.NoTax; 
        
        #endregion

        #region CUSTOMFIELDS

        private string custom1 = string.Empty;
        private string custom2 = string.Empty;
        private string custom3 = string.Empty;
        private string custom4 = string.Empty;
        private string custom5 = string.Empty;
        private string custom6 = string.Empty; 
        
        #endregion

        #region MSGBOXVARS
                
        Form frmMessage = new Form();
        TableLayoutPanel tlpMessage = new TableLayoutPanel();
        Label lblMessage = new Label();
        Label lblSubMessage = new Label();
        Button btnMessageOK = new Button();
        Button btnMessageCancel = new Button();
        Button btnMessageClose = new Button();
        /// <summary>
        /// Result of the last message shown; it starts as NA.
        /// </summary>
        MessageReturn msgReturn = MessageReturn.NA;
        
        #endregion

        #region EDITING
        
        /// <summary>
        /// Chooses INSERT or UPDATE in SaveItemDetails and a new or selected row in
        /// ReflectItemUpdate; it starts as Add.
        /// </summary>
        ItemState itemState = ItemState.Add;

        #endregion

        #region SEARCH
        
        FillSearchMode fillSearchMode = FillSearchMode.Normal; 
        
        #endregion

        #region SCHEME

        private Color schemeMouseOver = Color.FromArgb(97, 97, 97);
        private Color schemeMouseDown = Color.Gray;
        private Color schemeCheckedColor = Color.DimGray;
        private Color schemeButtonColor = Color.FromArgb(87, 87, 87); 
        
        #endregion

        #region SIDEPANEL

        private bool ShowSidePanelPicture = false;
        private bool ShowSidePanelNote = false;
        private bool ShowSidePanelItemDetails = false;
        private bool showSidePanelAltItems = false;

        // PICTURE
        Form frmPic = new Form();
        PictureBox pic = new PictureBox();

        // DB
        DataTable altItems = new DataTable();

        #endregion       
        
        #region MAIN
        
        /// <summary>
        /// Builds the designer controls first, because every later line uses them, then wires the
        /// helpers and events that depend on those controls.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            TlpNavBar.Visible = false;
            // The nav bar stays hidden and the welcome tab shows until load has connected and
            // picked a screen.
            TabControl.SelectedTab = TabPage_Welcome;

            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            // A space as group separator makes formatted amounts look like "1 234.50".
            // SaveItemDetails and ReflectItemUpdate strip those spaces before saving or parsing.
            nfi.NumberGroupSeparator = " ";

            // messages
            this.InitializeMessage();
            this.InitializePopUp();
            this.InitializeNotification();

            // linked items
            this.InitializeLinkedItemsTable();

            // alt items
            this.InitializeAltItemsTable();

            // side panel: item search
            this.InitializeSidePanelPicForm();

            // connection
            this.tConnectionStatus.Tick += new EventHandler(TConnectionStatus_Tick);

            // AddHeaderCheckBox must run before the two subscriptions below, since HeaderCheckBox
            // is null until then.
            this.AddHeaderCheckBox();
            HeaderCheckBox.KeyUp += new KeyEventHandler(HeaderCheckBox_KeyUp);
            HeaderCheckBox.MouseClick += new MouseEventHandler(HeaderCheckBox_MouseClick);

            TxtSupplierSearch.Delay = 50;
            TxtItemSearch.Delay = 50;
            TxtTransSearch.Delay = 50;

            // Assumes GrdTrans already has a row at index 0 here; with no rows this line would
            // throw.
            GrdTrans.Rows[0].Height = 30;

            // Right-aligns the headers of the quantity and money columns in each grid.
            cQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cDiscount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cUnitPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTotal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // item search col
            cSearchQtyAvailable.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cSearchUnitPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // trans search col
            cTransSearchDocNo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotExcl.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotIncl.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotDue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // trans return col
            cTransReturnQtySold.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransReturnQtyToReturn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransReturnUnitPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // A static system event, so the handler stays subscribed for the life of the process
            // and fires on changes such as resolution or rotation.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(DisplaySettingsChanged);

            // The rotation timer is only wired here, not started.
            TimerHandelScreenRotation.Tick += new EventHandler(TimerHandelScreenRotation_Tick);
        }       

        /// <summary>
        /// Filters one window message before normal handling. Message 0x112 whose wParam, with its
        /// low four bits cleared, equals 0xF120 returns without calling the base handler, so that
        /// system command has no effect; every other message reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x112:
                    // Masking with 0xFFF0 clears the low four bits, so e.g. 0xF122 compares as
                    // 0xF120.
                    Int32 wParam = m.WParam.ToInt32() & 0xFFF0;
                    if (wParam == 0xF120) return;
                    break;
            }
            base.WndProc(ref m);
        }
        #endregion
               
        #region EVENTS                  
       
        /// <summary>
        /// Runs once when the form first loads. It sizes the window, reads connection and session
        /// settings, connects, and then configures the form from the database. Without a connection
        /// none of that setup runs and only the failure message is shown.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            ReSizeControls();// app size
            OpenNavigatorConfFromXML(); // db find
            OpenSessionXML(); // logged in user
            // Lets pending paint messages run so the window is drawn before the connection
            // attempts block the UI thread.
            Application.DoEvents();

            // connect
            int result = 0;

            // attempt connection
            if (!IsServer() & serverName == "127.0.0.1")
            {
                // Taken when this machine is not the server but the settings point to loopback; it
                // connects to the configured address instead, with no further retry. The
                // non-short-circuit & means IsServer() is called even when serverName is something
                // else.
                result = ConnectToDB(serverIpFromConfig, portName, databaseName, userName, passWord);

                if (result == 1)// success
                {
                    isConnected = true;
                    // serverName is replaced only on success, so later messages and checks use the
                    // address that worked.
                    serverName = serverIpFromConfig;
                }
            }
            else
            {
                // Otherwise the configured server is tried first, and if that fails, this
                // machine's current IP.
                result = ConnectToDB(serverName, portName, databaseName, userName, passWord);

                if (result == 1)// success
                {
                    isConnected = true;
                }
                else
                {
                    // get ip
                    string currentIP = GetCurrentIP();

                    // attempt connection again with current ip
                    result = ConnectToDB(currentIP, portName, databaseName, userName, passWord);

                    if (result == 1)// success
                    {
                        isConnected = true;
                        serverName = currentIP;
                    }
                }
            }

            // Everything below runs only after a successful connection; otherwise result keeps the
            // last attempt's code for the failure branch.
            if (isConnected)
            {
                // Uses companyID as it stands before the workstation query. When no row matches,
                // ExecuteScalar gives null, which Convert.ToInt32 turns into 0, leaving
                // isMultiUser false.
                this.cmmMySql.CommandText = string.Format("SELECT IsMultiUser FROM companies WHERE `Status` = 'Active' AND ID = '{0}'", companyID);
                int isMulti = Convert.ToInt32(cmmMySql.ExecuteScalar());

                if (isMulti == 1)
                    isMultiUser = true;

                // Finds the company assigned to this workstation by computer name or IP. If a row
                // is found, only the first is read, and its values replace the multi-user flag,
                // company name, ID and colour scheme.
                this.cmmMySql.CommandText = string.Format("SELECT c.Name, c.ID, c.Scheme, c.IsMultiUser FROM companies c, workstation_state w WHERE c.ID = w.CompanyID AND (w.ComputerName = '{0}' OR w.ComputerIP = '{1}')", GetComputerName(), GetCurrentIP());
                this.drMySql = cmmMySql.ExecuteReader();

                if (this.drMySql.HasRows)
                {
                    this.drMySql.Read();
                    isMultiUser = Convert.ToBoolean(drMySql.GetInt16("IsMultiUser"));
                    companyName = drMySql.GetString("Name");
                    companyID = drMySql.GetInt16("ID");
                    LoadScheme(drMySql.GetString("Scheme"));
                }

                // The reader is closed before any other command runs, as MySQL allows only one
                // open reader per connection.
                this.drMySql.Close();
                GetCurrentLoggedInUser();
                this.Text = programName + "  -  " + companyName + "  -  " + currentUserName;
                // Privileges and configuration are loaded before the screen choice and column
                // checks below, which read their flags.
                LoadUserPrivileges();
                LoadDefaultConfig();

                tConnectionStatus.Interval = 5000; // period of db status check - 5 secs
                tConnectionStatus.Start();
                CreateTransMenu(true);

                // Cash purchase opens regardless of privileges. Account purchase opens only when
                // doAccountPurchases is granted; otherwise the main menu shows with its first
                // control selected, which assumes FlpMainMenu has at least one control.
                if (this.defaultPurchaseType == DefaultPurchaseType.CashPurchase)
                {
                    GotoCashPurchase();
                }
                else if (this.defaultPurchaseType == DefaultPurchaseType.AccPurchase && doAccountPurchases)
                {
                    GotoAccountPurchase();
                }
                else
                {
                    PrepareScreenLayout(ScreenLayout.MainMenu);
                    FlpMainMenu.Controls[0].Select();
                }

                // The discount column shows only when the user has the discount privilege and
                // configuration allows discounts.
                cDiscount.Visible = doPurchasesDiscount && AllowDiscount ? true : false;

                if (showGpAndSalesColumn)
                {
                    // The GP% and selling columns get a bold header tinted from schemeButtonColor
                    // through StyleColorPlusX. The selling header reads Excl. or Incl. according
                    // to ShowRetailPriceExcl.
                    cMargin.HeaderCell.Style.BackColor = StyleColorPlusX(50, schemeButtonColor);
                    cMargin.HeaderCell.Style.ForeColor = Color.Black;
                    cSellingPrice.HeaderCell.Style.BackColor = StyleColorPlusX(50, schemeButtonColor);
                    cSellingPrice.HeaderCell.Style.ForeColor = Color.Black;
                    cMargin.HeaderCell.Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                    cSellingPrice.HeaderCell.Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                    cMargin.Visible = true;
                    cSellingPrice.Visible = true;
                    cSellingPrice.HeaderText = ShowRetailPriceExcl ? "Selling Excl." : "Selling Incl.";
                    cMargin.HeaderText = "GP%";
                }

                // In multi-user mode, a session with no user name is told to start from the main
                // menu, and the program closes however the message is dismissed.
                if (isMultiUser && currentUserName.Length == 0)
                {
                    this.ShowMessage("Access denied", "Please open Sales through the Main PPOS menu", string.Empty, string.Empty, false, false, true, MessageColor.Blue);
                    Application.Exit();
                }
            }
            else // failure
            {
                string msg = string.Empty;

                // Maps ConnectToDB's return code to a hint. 0 and 1045 have their own texts, and
                // any other failing code gets the generic server text naming serverName.
                switch (result)
                {
                    case 0:
                        msg = "Connection was made, but with errors. \nCheck your username or password, then try again.";
                        break;
                    case 1045:
                        msg = "Cannot connect to the server. \nCheck the Database Name, IP/Host Name or Port Number in the advanced settings below, then try again.";
                        break;
                    default:
                        msg = "Cannot Connect to Server: " + serverName + "\nCheck if the server is running in the Server Console, then try again.";
                        break;
                }

                this.ShowMessage(string.Format("Connection failure. {0} will close now.", programName), "Error Message: " + msg, string.Empty, string.Empty, false, false, true, MessageColor.Red);
            }

            // Reached on both paths, resetting the wait cursor set at the start.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs whenever the main window is activated. It hides the drop-down menu form if it is
        /// still open, then returns focus to the main control of the current tab.
        /// </summary>
        private void FrmMain_Activated(object sender, EventArgs e)
        {
            if (frmDropDownMenu.Visible)
                frmDropDownMenu.Visible = false;

            if (TabControl.SelectedTab == TabPage_TransMain)
            {
                // On the transaction tab an empty invoice number takes focus first; once it is
                // filled, focus goes to the item grid.
                if (TxtTrans_InvoiceNo.Text.Length == 0)
                    TxtTrans_InvoiceNo.Focus();
                else
                    GrdTrans.Focus();
            }
            else if (TabControl.SelectedTab == TabPage_ItemSearch)
                GrdItemSearch.Focus();
            else if (TabControl.SelectedTab == TabPage_SupplierSearch)
                GrdSuppliers.Focus();
        }

        #endregion

    }
}
