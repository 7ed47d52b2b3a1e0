/*
 * Holds the main sales form's configuration, session and screen state as fields, and sets the form
 * up when it is built and loaded. The constructor builds the helper forms and tables, fixes number
 * formatting and wires timers and grid events. The Load handler reads the config and session
 * files, then connects to MySQL, falling back to other host addresses if needed. Once connected it
 * reads the company and workstation rows and loads the user and default settings. It starts a
 * five-second connection check and opens the default invoice screen or the main menu. Activation
 * hides the drop-down menu and puts focus back on the grid of the visible tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data;
using System.Net.Sockets;
using System.Net.Mail;
using System.Threading;
using System.Security.Cryptography;
using System.Data.Common;
using System.Globalization;
using Microsoft.Win32;
using FastReport;
using FastReport.Engine;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Starts as None, so nothing that depends on the drawer type applies until configuration
        /// assigns a value.
        /// </summary>
        DrawerType drawerType = DrawerType.None;

        /// <summary>
        /// Eight drawer code strings, plus the COM port and slip printer names that sit next to
        /// them; all start empty.
        /// </summary>
        string confDrawerCode1 = string.Empty;
        string confDrawerCode2 = string.Empty;
        string confDrawerCode3 = string.Empty;
        string confDrawerCode4 = string.Empty;
        string confDrawerCode5 = string.Empty;
        string confDrawerCode6 = string.Empty;
        string confDrawerCode7 = string.Empty;
        string confDrawerCode8 = string.Empty;
        string confComPort = string.Empty;
        string confDrawerSlipPrinter = string.Empty;

        /// <summary>
        /// Six custom field labels, each paired by number with a confCustomValue string, a line
        /// array and a ListCustomNRequiredFor list below.
        /// </summary>
        string confCustomLabel1 = string.Empty;
        string confCustomLabel2 = string.Empty;
        string confCustomLabel3 = string.Empty;
        string confCustomLabel4 = string.Empty;
        string confCustomLabel5 = string.Empty;
        string confCustomLabel6 = string.Empty;

        string confCustomValue1 = string.Empty;
        string confCustomValue2 = string.Empty;
        string confCustomValue3 = string.Empty;
        string confCustomValue4 = string.Empty;
        string confCustomValue5 = string.Empty;
        string confCustomValue6 = string.Empty;

        /// <summary>
        /// These start as empty arrays, not null, so Length checks and loops over them work before
        /// any configuration has filled them.
        /// </summary>
        string[] confCustomValue1_lines = {};
        string[] confCustomValue2_lines = {};
        string[] confCustomValue3_lines = {};
        string[] confCustomValue4_lines = {};
        string[] confCustomValue5_lines = {};
        string[] confCustomValue6_lines = {};

        /// <summary>
        /// The copies_, slipSize_ and printTo_ groups each hold one string per document kind,
        /// thirteen kinds in all, running from CashInvoice to PickingSlip in the same order.
        /// </summary>
        string copies_CashInvoice = string.Empty;
        string copies_Refund = string.Empty;
        string copies_Payout = string.Empty;
        string copies_AccInvoice = string.Empty;
        string copies_CreditNote = string.Empty;
        string copies_Receipt = string.Empty;
        string copies_Journal = string.Empty;
        string copies_Quotation = string.Empty;
        string copies_ProformaInvoice = string.Empty;
        string copies_IBT = string.Empty;
        string copies_IBTreturn = string.Empty;
        string copies_SalesOrder = string.Empty;
        string copies_PickingSlip = string.Empty;

        string slipSize_CashInvoice = string.Empty;
        string slipSize_Refund = string.Empty;
        string slipSize_Payout = string.Empty;
        string slipSize_AccInvoice = string.Empty;
        string slipSize_CreditNote = string.Empty;
        string slipSize_Receipt = string.Empty;
        string slipSize_Journal = string.Empty;
        string slipSize_Quotation = string.Empty;
        string slipSize_ProformaInvoice = string.Empty;
        string slipSize_IBT = string.Empty;
        string slipSize_IBTreturn = string.Empty;
        string slipSize_SalesOrder = string.Empty;
        string slipSize_PickingSlip = string.Empty;

        string printTo_CashInvoice = string.Empty;
        string printTo_Refund = string.Empty;
        string printTo_Payout = string.Empty;
        string printTo_AccInvoice = string.Empty;
        string printTo_CreditNote = string.Empty;
        string printTo_Receipt = string.Empty;
        string printTo_Journal = string.Empty;
        string printTo_Quotation = string.Empty;
        string printTo_ProformaInvoice = string.Empty;
        string printTo_IBT = string.Empty;
        string printTo_IBTreturn = string.Empty;
        string printTo_SalesOrder = string.Empty;
        string printTo_PickingSlip = string.Empty;

        /// <summary>
        /// SMTP settings are kept as strings, the port included, so any numeric use has to parse
        /// confEmailSMTPPort first.
        /// </summary>
        string confEmailAddress = string.Empty;
        string confEmailUserName = string.Empty;
        string confEmailPassword = string.Empty;
        string confEmailSMTPAddress = string.Empty;
        string confEmailSMTPPort = string.Empty;

        string confPaymentMethods = string.Empty;
        string confPayOutReasons = string.Empty;

        /// <summary>
        /// serverName, portName, databaseName, userName and passWord start empty and are passed to
        /// ConnectToDB in FrmMain_Load. serverName may be replaced there by the address that
        /// actually connected.
        /// </summary>
        private string tableName = string.Empty;
        private string transName = string.Empty;
        private string databaseName = string.Empty;
        private string serverName = string.Empty;
        private string portName = string.Empty;
        private string userName = string.Empty;
        private string passWord = string.Empty;
        private string currentUserName = string.Empty;
        /// <summary>
        /// Set to true in FrmMain_Load only when ConnectToDB returns 1; every other return code
        /// leaves it false.
        /// </summary>
        bool isConnected = false;
        string serverIPFromConfig = string.Empty;
        /// <summary>
        /// One connection and one shared command object; each query in this file swaps CommandText
        /// on the same command.
        /// </summary>
        MySqlConnection cnnMySql = new MySqlConnection();
        MySqlCommand cmmMySql = new MySqlCommand();
        /// <summary>
        /// InvariantCulture's NumberFormat is read-only, so it is cloned to get a writable copy.
        /// The constructor then sets a space as the group separator: with "N2", 1234567.5 formats
        /// as "1 234 567.50".
        /// </summary>
        NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
        string strFormat = string.Empty;
        string exportTransType = string.Empty;
        string exportTransNo = string.Empty;
        bool isRecurringTrans = false;
        int origRecurringTransID = 0;
        string transTypeRecurring = string.Empty;
        int currentTransID = 0;
        string currentRecipient = string.Empty;
        string origDiscount = string.Empty;
        bool firstPageLoaded = false;

        System.Windows.Forms.Timer TimerHandelScreenRotation = new System.Windows.Forms.Timer();
        Form frmDropDownMenu = new Form();
        FlowLayoutPanel flpDropDownMenu = new FlowLayoutPanel();
        DataTable dropDownItemData = new DataTable();
        Control callingControl = new Control();
        /// <summary>
        /// The system scroll bar width plus five pixels; if the system reports 17, this is 22.
        /// </summary>
        int vertScrollWidth = SystemInformation.VerticalScrollBarWidth + 5;

        PasswordOverrideReason passwordOverrideReason = PasswordOverrideReason.NA;

        bool isPasswordCorrect = false;
        string priceOverridePassword = string.Empty;

        string prevItemCode = string.Empty;
        string prevDescription = string.Empty;
        string prevQty = string.Empty;
        string prevDiscount = string.Empty;
        string prevUnitPrice = string.Empty;
        string prevTotal = string.Empty;
        string prevGP = string.Empty;

        string prevSearchText = string.Empty;

        decimal selClientCreditLimit = 0;
        decimal selClientTotalOwing = 0;

        /// <summary>
        /// Each transaction kind keeps its own client ID, main client ID, number and name. The
        /// deposit set has no main client ID.
        /// </summary>
        int clientID_Invoice = 0;
        int mainClientID_Invoice = 0;
        string clientNumber_Invoice = string.Empty;
        string clientName_Invoice = string.Empty;

        int clientID_Return = 0;
        int mainClientID_Return = 0;
        string clientNumber_Return = string.Empty;
        string clientName_Return = string.Empty;

        int clientID_Receipt = 0;
        int mainClientID_Receipt = 0;
        string clientNumber_Receipt = string.Empty;
        string clientName_Receipt = string.Empty;

        int clientID_Journal = 0;
        int mainClientID_Journal = 0;
        string clientNumber_Journal = string.Empty;
        string clientName_Journal = string.Empty;

        int clientID_Deposit = 0;
        string clientNumber_Deposit = string.Empty;
        string clientName_Deposit = string.Empty;

        string origClientNumber = string.Empty;

        bool isVatRegistered = false;
        decimal vatRate = 0;
        int lastProductInsertID = 0;
        string origItemCode = string.Empty;
        string origQty = string.Empty;
        string origMaxDiscount = string.Empty;
        string origCostPrice = string.Empty;
        string origMup = string.Empty;
        string origSelling = string.Empty;
        string origSellingIncl = string.Empty;
        string origVatRate = string.Empty;

        string mainConfPath = string.Empty;
        string pposInstallationPath = string.Empty;
        /// <summary>
        /// Ticks every 5000 ms once FrmMain_Load has connected; TimerConnectionStatus_Tick is
        /// hooked to it in the constructor.
        /// </summary>
        System.Windows.Forms.Timer tConnectionStatus = new System.Windows.Forms.Timer();
        /// <summary>
        /// The first query in FrmMain_Load uses whatever value this holds at that point. The
        /// workstation query can then overwrite it with the company row's ID.
        /// </summary>
        int companyID = 0;
        string companyName = string.Empty;
        bool isMultiUser = false;
        int roundToValue = 0;
        UnderCostOptions underCostOptions = UnderCostOptions.Ignore;
        OverQuantityOptions overQtyOptions = OverQuantityOptions.Ignore;

        DefaultInvoiceType defaultInvoiceType = DefaultInvoiceType.Choose;
        AfterAddingItemToGrid afterAddingItemToGrid = AfterAddingItemToGrid.QtyColumn;
        bool confShowExcl = false;
        string invoiceSlipNote = string.Empty;
        string quotationSlipNote = string.Empty;

        string priceEmbeddedPrefix = string.Empty;
        int itemCodeLength = 0;
        string quotationDefaultName = string.Empty;
        string proformaDefaultName = string.Empty;
        
        bool allowDiscount = false;
        bool showDiscountOnDocuments = false;
        LinkedItemsOptions linkedItemsOptions = LinkedItemsOptions.Hide;
        bool ShowTransDetailsFirstOnOK = false;
        bool WorkWithUOM = false;
        bool ExportQuoteToSalesOrderOnly = false;
        bool ExportSalesOrderToInvoiceOnly = false;
        bool workWithMinGP = false;

        /// <summary>
        /// Each list belongs to one transaction kind; they start empty and are new instances, so
        /// Add and Contains calls work without null checks.
        /// </summary>
        List<string> ListAfterTransDoCashSale = new List<string>();
        List<string> ListAfterTransDoCashSaleReturn = new List<string>();
        List<string> ListAfterTransDoCreditSale = new List<string>();
        List<string> ListAfterTransDoCreditNote = new List<string>();
        List<string> ListAfterTransDoDebtorPayment = new List<string>();
        List<string> ListAfterTransDoDebtorJournal = new List<string>();
        List<string> ListAfterTransDoSalesOrder = new List<string>();
        List<string> ListAfterTransDoIBT = new List<string>();
        List<string> ListAfterTransDoIBTReturn = new List<string>();
        List<string> ListAfterTransDoPayout = new List<string>();
        List<string> ListAfterTransDoQuotation = new List<string>();
        List<string> ListAfterTransDoProformaInvoice = new List<string>();

        List<string> ListCustom1RequiredFor = new List<string>();
        List<string> ListCustom2RequiredFor = new List<string>();
        List<string> ListCustom3RequiredFor = new List<string>();
        List<string> ListCustom4RequiredFor = new List<string>();
        List<string> ListCustom5RequiredFor = new List<string>();
        List<string> ListCustom6RequiredFor = new List<string>();

        OverrideRules overrideRule = OverrideRules.NormalPrice;
        decimal overrideValue = 0;
        int selBookmarkID = 0;
        DataTable linkedItems = new DataTable();

        /// <summary>
        /// HeaderCheckBox stays null until AddHeaderCheckBox runs in the constructor, so nothing
        /// may use it before that call.
        /// </summary>
        int TotalCheckBoxes = 0;
        int TotalCheckedCheckBoxes = 0;
        CheckBox HeaderCheckBox = null;
        bool IsHeaderCheckBoxClicked = false;

        bool isManager = false;

        /// <summary>
        /// Every privilege flag starts false. FrmMain_Load calls LoadUserPrivileges before it reads
        /// doCashSales, doAccountInvoices and doSalesDiscount to pick the start screen and the
        /// discount column.
        /// </summary>
        bool doCashSales = false;
        bool doSalesRefunds = false;
        bool doAccountInvoices = false;
        bool doCreditNotes = false;
        bool doPayouts = false;
        bool doReceipts = false;
        bool doJournals = false;
        bool doQuotations = false;
        bool doProformaInvoices = false;
        bool doIBT = false;
        bool doIBTReturns = false;
        bool doSalesOrders = false;
        bool doDeposits = false;
        bool doDepositRefunds = false;
        bool doRecurring = false;
        bool doGridItemRemoval = false;
        bool allowNegativeQtys = false;
        bool manageClients = false;
        bool manageItems = false;
        bool doPreviousTransactions = false;
        bool doReprintLastTransaction = false;
        bool doSalesDiscount = false;
        bool editInvoices = false;
        bool changeTaxRate = false;
        bool changeCostPrice = false;
        bool customReturnItems = false;
        bool allow_Item_UserOverride = false;
        bool allowGpOverride = false;
        bool changeSellingPrice = false;
        bool changeDescription = false;
        bool addToDescription = false;
        bool addRegularClient = false;
        bool addWalkInClient = false;
        bool showEditButtonOnPreview = false;

        Form FrmNotification = new Form();
        TableLayoutPanel TlpNotification = new TableLayoutPanel();
        Label LblNotificationMessage = new Label();
        Label LblNotificationSubMessage = new Label();

        int relatedNo = 0;
        int origInvoiceNo = 0;
        string origUnitPrice = string.Empty;
        string origReturnQty = string.Empty;
        string custom1 = string.Empty;
        string custom2 = string.Empty;
        string custom3 = string.Empty;
        string custom4 = string.Empty;
        string custom5 = string.Empty;
        string custom6 = string.Empty;
        string origUser = string.Empty;

        Form FrmMessage = new Form();
        TableLayoutPanel TlpMessage = new TableLayoutPanel();
        Label LblMessage = new Label();
        Label LblSubMessage = new Label();
        Button BtnMessageOK = new Button();
        Button BtnMessageCancel = new Button();
        Button BtnMessageClose = new Button();
        MessageReturn msgReturn = MessageReturn.NA;

        string origTransDate = string.Empty;
        int origClientID = 0;
        int origMainClientID = 0;
        string userLoggedIn = string.Empty;

        ItemState itemState = ItemState.Add;
        FillSearchMode fillSearchMode = FillSearchMode.Normal;

        Report report = new FastReport.Report();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These are the starting scheme colors; FrmMain_Load passes the company's Scheme column to
        /// LoadScheme when a workstation row is found.
        /// </summary>
        Color schemeBackColor = Color.FromArgb(75, 75, 75);
        Color schemeMouseOver = Color.FromArgb(97, 97, 97);
        Color schemeMouseDown = Color.Gray;
        Color schemeCheckedColor = Color.DimGray;
        Color schemeButtonColor = Color.FromArgb(87, 87, 87);

        bool ShowSidePanelPicture = false;
        bool ShowSidePanelNote = false;
        bool ShowSidePanelItemDetails = false;
        bool showSidePanelAltItems = false;
        Form FrmItemPicture = new Form();
        PictureBox ItemPic = new PictureBox();
        DataTable AltItems = new DataTable();

        /// <summary>
        /// Builds the designer controls first, since everything below touches them. It then starts
        /// the form on the welcome tab with the navigation bar hidden, creates the message,
        /// drop-down, notification, linked-item, alternative-item and picture helpers, and wires
        /// the timers and events.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            TlpNavBar.Visible = false;
            TabControl.SelectedTab = TabPage_Welcome;

            // Using the invariant culture on the UI thread means default parsing and formatting
            // use '.' as the decimal point whatever the machine's regional settings are.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            nfi.NumberGroupSeparator = " ";

            string err = string.Empty;
            InitializeMessage();
            InitializeDropDownMenu();
            InitializeNotification();
            InitializeLinkedItemsTable();
            InitializeAltItemsTable();
            InitializeSidePanelPicForm();

            // Only the handler is attached here; the timer does not start until a connection
            // succeeds in FrmMain_Load.
            tConnectionStatus.Tick += TimerConnectionStatus_Tick;

            // Add the header check box
            AddHeaderCheckBox();
            // These subscriptions must follow AddHeaderCheckBox, because HeaderCheckBox is null
            // before it runs.
            HeaderCheckBox.KeyUp += new KeyEventHandler(HeaderCheckBox_KeyUp);
            HeaderCheckBox.MouseClick += new MouseEventHandler(HeaderCheckBox_MouseClick);

            this.txtClientSearch.Delay = 50;
            this.TxtItemSearch.Delay = 50;
            this.TxtTransSearch.Delay = 50;

            // Needs GrdTrans to already hold at least one row after InitializeComponent, or
            // indexing Rows[0] throws.
            GrdTrans.Rows[0].Height = 30;
            cQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cGP.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cQtySold.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cQtyBO.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cDiscount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cUnitPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTotal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cSearchQtyAvailable.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cSearchSellingPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cSearchSellingPriceIncl.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchDocNo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotExcl.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotIncl.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotDue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            cTransReturnQtySold.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransReturnQtyToReturn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransReturnUnitPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // SystemEvents.DisplaySettingsChanged is a static event, so this subscription ties the
            // form to it for as long as it stays attached.
            SystemEvents.DisplaySettingsChanged += new EventHandler(DisplaySettingsChanged);
            TimerHandelScreenRotation.Tick += TimerHandelScreenRotation_Tick;
        }

        #region Operation on Form Activated/Loaded
        /// <summary>
        /// The order matters. Layout comes first, then the navigator config and the session file,
        /// then the connection, because ConnectToDB reads the server, port, database and login
        /// fields at that point. The wait cursor is set back to the default at the end on both the
        /// connected and the failed path.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // resize and set layout positions for controls on mainform
            ReSizeControls();

            // LOAD ALL CONFIGURATIONS FROM NAVIGATOR CONFIG FILE
            OpenNavigatorConfFromXML();

            // LOAD LAST SAVED SESSION (USER SESSION AT COMPANY)
            OpenSessionXML();

            // DO REFRESH APPLICATION
            Application.DoEvents();

            // CONNECT TO SERVER
            int returnError = 0;
            // With &, IsServer() is called even when serverName is not 127.0.0.1. When this
            // machine is not the server and the host is the loopback address, serverIPFromConfig
            // is tried instead, with no further fallback.
            if (!IsServer() & serverName == "127.0.0.1")
            {
                returnError = ConnectToDB(serverIPFromConfig, portName, databaseName, userName, passWord);
                if (returnError == 1)
                {
                    isConnected = true;

                    // Set the new value of the servername for future use.
                    serverName = serverIPFromConfig;
                }
            }
            else
            {
                // Otherwise the stored serverName is tried first; on failure the machine's current
                // IP is tried, and serverName is replaced only if that second attempt returns 1.
                returnError = ConnectToDB(serverName, portName, databaseName, userName, passWord);
                if (returnError == 1)
                {
                    isConnected = true;
                }
                else
                {
                    string currentIP = GetCurrentIP();

                    returnError = ConnectToDB(currentIP, portName, databaseName, userName, passWord);
                    if (returnError == 1)
                    {
                        isConnected = true;

                        // Set the new value of the servername for future use.
                        serverName = currentIP;
                    }
                }
            }

            // Everything from here on assumes cnnMySql is open and tied to cmmMySql, which a
            // return value of 1 from ConnectToDB is taken to mean.
            if (isConnected)
            {
                // If no active company matches, ExecuteScalar returns null, and
                // Convert.ToBoolean(null) gives false, so isMultiUser becomes false rather than
                // throwing.
                cmmMySql.CommandText = @"SELECT IsMultiUser FROM companies WHERE `Status` = 'Active' AND ID = '" + companyID + "'";
                isMultiUser = Convert.ToBoolean(cmmMySql.ExecuteScalar());

                // WE MUST CHECK IF THE MAIN FORM IS LAUNCHED THROUGH THE MAIN MENU
                cmmMySql.CommandText = @"SELECT c.Name, c.ID, c.Scheme, c.IsMultiUser
                                   FROM companies c, workstation_state w
                                   WHERE c.ID = w.CompanyID
                                   AND (w.ComputerName = @ComputerName OR w.ComputerIP = @ComputerIP)";
                // Clearing before adding avoids duplicate parameter names from any earlier query
                // on the shared command. The clear after the reader closes keeps these two from
                // carrying over to the next CommandText.
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@ComputerIP", GetCurrentIP());

                // Only the first row is read. When the computer name or IP matches several
                // workstation rows, whichever the server returns first wins.
                drMySql = cmmMySql.ExecuteReader();

                if (drMySql.HasRows)
                {
                    drMySql.Read();

                    // When a workstation row exists, its values replace the isMultiUser and
                    // companyID set just above, so the workstation's company takes precedence.
                    isMultiUser = Convert.ToBoolean(drMySql.GetInt16("IsMultiUser"));
                    companyName = drMySql.GetString("Name");
                    companyID = drMySql.GetInt16("ID");

                    LoadScheme(drMySql.GetString("Scheme"));
                }
                // The reader has to be closed before the shared command runs anything else, since
                // a MySQL connection allows only one open reader at a time.
                drMySql.Close();
                cmmMySql.Parameters.Clear();

                GetCurrentLoggedInUser();

                // The window caption is built from the program name, the company name and the
                // current user. Any of the last two may be empty if no matching row was found.
                this.Text = programName + "  -  " + companyName + "  -  " + currentUserName;

                LoadUserPrivileges();
                LoadDefaultConfig();

                // Start Timer Tick to periodically check the connection.
                tConnectionStatus.Interval = 5000;
                // The five-second check starts only after privileges and defaults are loaded, so
                // its ticks run against a fully set up form.
                tConnectionStatus.Start();
                CreateTransMenu(true);
                Console.WriteLine(defaultInvoiceType);
                // A default screen opens only when the user also has the matching privilege. For
                // example, a CashInvoice default with doCashSales false falls through to the main
                // menu.
                if (defaultInvoiceType == DefaultInvoiceType.CashInvoice && doCashSales)
                {
                    GotoCashInvoice();
                }
                else if (defaultInvoiceType == DefaultInvoiceType.AccInvoice && doAccountInvoices)
                {
                    GotoAccountInvoice();
                }
                else
                {
                    PrepareScreenLayout(ScreenLayout.MainMenu);
                    // Selecting the first main menu control assumes FlpMainMenu holds at least one
                    // control after CreateTransMenu(true).
                    FlpMainMenu.Controls[0].Select();
                }
                // The discount column shows only when the user may give sales discounts and the
                // configuration allows discounts.
                cDiscount.Visible = doSalesDiscount && allowDiscount;

                // In multi-user mode an empty user name means no workstation login was found. The
                // user is told to start it from the main menu, and the program closes however the
                // message is dismissed.
                if(isMultiUser && currentUserName.Length == 0)
                {
                    ShowMessage("Access denied", "Please open " + programName + " through the Main QUALALIA menu", string.Empty, string.Empty, false, false, true, MessageColor.Blue);
                    Application.Exit();
                }
            }
            else
            {
                // Display the error message depending on user's choice of connection.
                string strMessage = string.Empty;
                // A return code of 0 gets the login message, 1045 gets the settings message, and
                // any other code gets the message naming serverName.
                switch (returnError)
                {
                    case 0: strMessage = "Connection was made, but with errors. \nCheck your username or password, then try again."; break;
                    case 1045: strMessage = "Cannot connect to the server. \nCheck the Database Name, IP/Host Name or Port Number in the advanced settings below, then try again."; break;
                    default: strMessage = "Cannot Connect to Server: " + serverName + "\nCheck if the server is running in the Server Console, then try again."; break;
                }
                // The connection timer is stopped while the message is shown and started again
                // once ShowMessage returns.
                tConnectionStatus.Stop();
                ShowMessage("Connection failure. " + programName + " will close now.", "Error Message: " + strMessage, string.Empty, string.Empty, false, false, true, MessageColor.Red);
                tConnectionStatus.Start();
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs whenever the form becomes active again. It hides the drop-down menu form if it is
        /// still showing and gives keyboard focus to the grid of the current tab.
        /// </summary>
        private void FrmMain_Activated(object sender, EventArgs e)
        {
            if (frmDropDownMenu.Visible == true) { frmDropDownMenu.Visible = false; }

            // Only the transaction, item search and client search tabs get a focus change; on any
            // other tab focus is left where it is.
            if (TabControl.SelectedTab == TabPage_TransMain)
                GrdTrans.Focus();
            else if (TabControl.SelectedTab == TabPage_ItemSearch)
                GrdItemSearch.Focus();
            else if (TabControl.SelectedTab == TabPage_ClientSearch)
                grdClients.Focus();
        }
        #endregion
    }
}
