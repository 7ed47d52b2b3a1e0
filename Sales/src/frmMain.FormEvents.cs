/*
 * Main sales form: its constructor builds the helper popups, grids and timers, and its Load
 * handler finds configuration.xml by walking up from the executable's folder, reads the connection
 * settings and colour scheme from it, then opens the MySQL connection. On a good connection, Load
 * looks up this workstation's company, user, privileges and defaults, starts a 5-second
 * connection-status timer and opens the default transaction screen. Otherwise it shows an error
 * chosen by the connection's return code. The other handlers route shortcut keys to navigation
 * methods, rewrite certain typed characters, stop the window from being moved, refit the flyout
 * after display changes, and close the helper forms on exit. Most state is held in form fields
 * that these handlers and the other partial files of frmMain read and write.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Net.Mail;
using System.Net.Sockets;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using SDB = SharedDB;
using SF = SharedFuncs;
using SD = SharedData;
using System.Xml;

using MySql.Data.MySqlClient;

using FastReport;
using FastReport.Data;
using FastReport.Barcode;
using FastReport.Utils;
using System.Xml.Serialization;
using Microsoft.Win32;
using AForge.Video;
using AForge.Video.DirectShow;

namespace Program
{
    public partial class frmMain : Form
    {
        #region "Globals"
        public Form frmPopupMenu = new Form();
        FlowLayoutPanel flpMenu = new FlowLayoutPanel();
        DataTable itemData = new DataTable();
        public Control callingControl = new Control();
        /// <summary>
        /// Gutter width used for layout: the system vertical scroll bar width plus 5 pixels, read
        /// once when the form is constructed.
        /// </summary>
        int vertScrollWidth = SystemInformation.VerticalScrollBarWidth + 5;
        public bool firstPageLoaded = false;
        /// <summary>
        /// Which screen is showing; Load sets TransChoose when the default invoice type is Choose,
        /// and NA is the value before anything has loaded.
        /// </summary>
        public enum screenLayout { TransChoose, Transact, Navigator, NA}
        public screenLayout CurrScreenLayout = screenLayout.NA;
        public string databaseName = string.Empty;
        public string serverName = string.Empty;
        public string portName = string.Empty;
        public string userName = string.Empty;
        public string password = string.Empty;
        public string currentUserName = string.Empty;

        /// <summary>
        /// Fires every 5000 ms, but only once Load has connected and started it; its Tick handler
        /// is tConnectionStatus_Tick, attached in the constructor.
        /// </summary>
        System.Windows.Forms.Timer tConnectionStatus = new System.Windows.Forms.Timer();
        bool isConnected = false;

        /// <summary>
        /// One shared connection and one reused command object; callers clear the command's
        /// Parameters before adding their own, as Load does before and after its company query.
        /// </summary>
        public MySqlConnection cnnMySql = new MySqlConnection();
        public MySqlCommand cmmMySql = new MySqlCommand();

        string prevItemCode = string.Empty;
        string prevDescription = string.Empty;
        string prevQty = string.Empty;
        string prevDiscount = string.Empty;
        string prevUnitPrice = string.Empty;
        string prevTotal = string.Empty;

        public enum ClientStates { Supplier, Client, NA }
        public ClientStates clientState = ClientStates.NA;
        string origText = string.Empty;

        public decimal selClientCreditLimit = 0.0m;
        public decimal selClientTotalOwing = 0.0m;

        /// <summary>
        /// Fixed when the form is constructed: true only if Purchases.exe sits in the same folder
        /// as this executable.
        /// </summary>
        public bool isRetailVersion = File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Purchases.exe");

        /// <summary>
        /// One-shot delay timer for display changes: displaySettingsChanged starts it and its Tick
        /// stops it before doing any work.
        /// </summary>
        System.Windows.Forms.Timer tHandelScreenRotation = new System.Windows.Forms.Timer();

        /// <summary>
        /// The explicit numbers give each type a fixed integer value; choose (0) marks the
        /// pick-a-transaction screen and NA (-1) means no transaction has been chosen yet.
        /// </summary>
        public enum transType
        {
            CashInvoice = 1,
            Refund = 2,
            Payout = 3,
            AccInvoice = 4,
            CreditNote = 5,
            Receipt = 6,
            Journal = 7,
            Quotation = 8,
            ProformaInvoice = 9,
            IBT = 10,
            IBTreturn = 11,
            choose = 0, NA = -1
        } 

        public transType CurrTransType = transType.NA;
        public transType PrevTransType = transType.NA;
        public enum transState { NO_OP = 0, ADD = 1, READ = 2, DELETE = 3 , NA = 4 }
        public transState CurrTransState = transState.NA;
        public int relatedNo = 0;

        /// <summary>
        /// Stays empty until FindFile finds configuration.xml, and the upward search loop in
        /// OpenNavigatorConfFromXML runs while it is still empty.
        /// </summary>
        string mainConfPath = string.Empty;
        /// <summary>
        /// Set by FindFile to the folder that holds the configuration file that was found.
        /// </summary>
        public string pposInstallationPath = string.Empty;
        public int companyID = 0;
        public string companyName = string.Empty;
        public bool isMultiUser = false;

        string computerName = System.Environment.MachineName;

        public int LastTransID = 0;
        public transType LastTransType = transType.NA;
        public int lastTransClientID = 0;

        int TotalCheckBoxes = 0;
        int TotalCheckedCheckBoxes = 0;
        /// <summary>
        /// Stays null until the constructor calls AddHeaderCheckBox, so its KeyUp and MouseClick
        /// handlers can only be attached after that call.
        /// </summary>
        CheckBox HeaderCheckBox = null;
        bool IsHeaderCheckBoxClicked = false;
        #endregion

        //Config
        private enum ucOptions { allow, prevent, warn }
        private ucOptions UnderCostOptions = ucOptions.warn;
        private enum oqOptions { allow, prevent, warn }
        private oqOptions OverQtyOptions = oqOptions.warn;
        public enum DefaultInvoiceType { CashInvoice = 0, AccInvoice = 3, Choose = 2 } //Default for the page that will load after successfully connecting.
        public DefaultInvoiceType defaultInvType = DefaultInvoiceType.CashInvoice;
        public AfterAddingItemToGrid afterAddingItemToGrid = AfterAddingItemToGrid.NewLine;
        public bool confShowExcl = false;
        public string confSlipNote = string.Empty;
        public string confQuotationSlipNote = string.Empty;
        public string priceOverridePassword = string.Empty;
        public string priceEmbeddedPrefix = string.Empty;
        public string confPaymentMethods = string.Empty;
        string confCustomLabel1 = string.Empty;
        string confCustomLabel2 = string.Empty;
        string confCustomLabel3 = string.Empty;
        string confCustomLabel4 = string.Empty;
        string confCustomLabel5 = string.Empty;
        string confCustomLabel6 = string.Empty;
        string confPayOutReasons = string.Empty;

        public string confEmailAddress = string.Empty;
        public string confEmailUserName = string.Empty;
        public string confEmailPassword = string.Empty;
        public string confEmailSMTPAddress = string.Empty;
        public string confEmailSMTPPort = string.Empty;

        //# Copies
        public string Copies_CashInvoice = string.Empty; public string Copies_Refund = string.Empty;
        public string Copies_Payout = string.Empty; public string Copies_AccInvoice = string.Empty;
        public string Copies_CreditNote = string.Empty; public string Copies_Receipt = string.Empty;
        public string Copies_Journal = string.Empty; public string Copies_Quotation = string.Empty;
        public string Copies_ProformaInvoice = string.Empty; public string Copies_IBT = string.Empty;
        public string Copies_IBTreturn = string.Empty;

        //Size
        public string SlipSize_CashInvoice = string.Empty; public string SlipSize_Refund = string.Empty;
        public string SlipSize_Payout = string.Empty; public string SlipSize_AccInvoice = string.Empty;
        public string SlipSize_CreditNote = string.Empty; public string SlipSize_Receipt = string.Empty;
        public string SlipSize_Journal = string.Empty; public string SlipSize_Quotation = string.Empty;
        public string SlipSize_ProformaInvoice = string.Empty; public string SlipSize_IBT = string.Empty;
        public string SlipSize_IBTreturn = string.Empty;

        //PrintTo
        public string PrintTo_CashInvoice = string.Empty; public string PrintTo_Refund = string.Empty;
        public string PrintTo_Payout = string.Empty; public string PrintTo_AccInvoice = string.Empty;
        public string PrintTo_CreditNote = string.Empty; public string PrintTo_Receipt = string.Empty;
        public string PrintTo_Journal = string.Empty; public string PrintTo_Quotation = string.Empty;
        public string PrintTo_ProformaInvoice = string.Empty; public string PrintTo_IBT = string.Empty;
        public string PrintTo_IBTreturn = string.Empty;

        //AfterTransDo1
        public enum afterTransDo { PAPER, EMAIL, NO_OP , NA }
        public afterTransDo AfterTransDo1_CashInvoice = afterTransDo.NA; public afterTransDo AfterTransDo1_Refund = afterTransDo.NA;
        public afterTransDo AfterTransDo1_Payout = afterTransDo.NA; public afterTransDo AfterTransDo1_AccInvoice = afterTransDo.NA;
        public afterTransDo AfterTransDo1_CreditNote = afterTransDo.NA; public afterTransDo AfterTransDo1_Receipt = afterTransDo.NA;
        public afterTransDo AfterTransDo1_Journal = afterTransDo.NA; public afterTransDo AfterTransDo1_Quotation = afterTransDo.NA;
        public afterTransDo AfterTransDo1_ProformaInvoice = afterTransDo.NA; public afterTransDo AfterTransDo1_IBT = afterTransDo.NA;
        public afterTransDo AfterTransDo1_IBTreturn = afterTransDo.NA;

        //AfterTransDo2
        public afterTransDo AfterTransDo2_CashInvoice = afterTransDo.NA; public afterTransDo AfterTransDo2_Refund = afterTransDo.NA;
        public afterTransDo AfterTransDo2_Payout = afterTransDo.NA; public afterTransDo AfterTransDo2_AccInvoice = afterTransDo.NA;
        public afterTransDo AfterTransDo2_CreditNote = afterTransDo.NA; public afterTransDo AfterTransDo2_Receipt = afterTransDo.NA;
        public afterTransDo AfterTransDo2_Journal = afterTransDo.NA; public afterTransDo AfterTransDo2_Quotation = afterTransDo.NA;
        public afterTransDo AfterTransDo2_ProformaInvoice = afterTransDo.NA; public afterTransDo AfterTransDo2_IBT = afterTransDo.NA;
        public afterTransDo AfterTransDo2_IBTreturn = afterTransDo.NA;

        //Drawer
        public enum confDrawer_Type { Serial, SlipPrinter, None }
        public confDrawer_Type ConfDrawer_Type = confDrawer_Type.None;
        public string ConfDrawerCode1 = string.Empty; public string ConfDrawerCode2 = string.Empty;
        public string ConfDrawerCode3 = string.Empty; public string ConfDrawerCode4 = string.Empty;
        public string ConfDrawerCode5 = string.Empty; public string ConfDrawerCode6 = string.Empty;
        public string ConfDrawerCode7 = string.Empty; public string ConfDrawerCode8 = string.Empty;
        public string ConfComPort = string.Empty;
        public string ConfDrawerSlipPrinter = string.Empty;

        public int QtyDecimalValue = 0;

        public int RoundToValue = 0;

        public string QuotationDefaultName = string.Empty;
        public string ProformaDefaultName = string.Empty;

        //Discounts
        public bool AllowDiscount = false;
        public bool ShowDiscountOnDocuments = false;

        //SidePanel
        bool ShowSidePanelPicture = false;
        bool ShowSidePanelNote = false;
        bool ShowSidePanelItemDetails = false;
        bool showSidePanelAltItems = false;

        //Override
        public enum overrideRules { normal, marginOnSellingPrice, marginOnCost }
        public overrideRules OverrideRule = overrideRules.normal;
        public decimal OverrideValue = 0;

        //Client Selection:
        public int clientID_Invoice = 0;
        public string clientName_Invoice = string.Empty;

        public int clientID_Credit = 0;
        public string clientName_Credit = string.Empty;

        public int clientID_Receipt = 0;
        public string clientName_Receipt = string.Empty;

        public int clientID_Journal = 0;
        public string clientName_Journal = string.Empty;

        //Linked Items table
        DataTable linkedItems = new DataTable();

        #region "Privileges"
        /// <summary>
        /// Privilege flags all start false. In this file doReprintLastTransaction gates the F4
        /// reprint, and doSalesDiscount together with AllowDiscount decides whether the discount
        /// column is shown.
        /// </summary>
        bool doSalesRefunds = false;
        bool doAccountInvoices = false;
        bool doCreditNotes = false;
        bool doPayouts = false;
        bool doReceipts = false;
        bool doJournals = false;
        bool doQuotations = false;
        bool doProformaInvoices = false;
        bool changeSellingPrice = false;
        bool allowNegativeQtys = false;
        bool manageClients = false;
        bool manageItems = false;
        bool changeDescription = false;
        bool doPreviousTransactions = false;
        bool doReprintLastTransaction = false;
        bool doSalesDiscount = false;
        bool editInvoices = false;
        bool doIBT = false;
        bool doIBTReturns = false;
        #endregion

        //Custom Notification
        public Form FrmNotification = new Form();
        TableLayoutPanel tlpNotification = new TableLayoutPanel();
        Label lblNotificationMessage = new Label();
        Label lblNotificationSubMessage = new Label();

        //Edit invoice
        int origInvoiceNo = 0;
        string origUnitPrice = string.Empty;

        //Message
        public Form frmMask = new Form();
        public Form FrmMessage = new Form();
        TableLayoutPanel tlpMessage = new TableLayoutPanel();
        Label lblMessage = new Label();
        Label lblSubMessage = new Label();
        Button btnMessageOK = new Button();
        Button btnMessageCancel = new Button();
        Button btnMessageClose = new Button();
        /// <summary>
        /// ShowMessage returns one of these values; FormClosing lets the form close only when it
        /// gets OK.
        /// </summary>
        public enum MessageReturn { OK, CANCEL, NA }
        public MessageReturn msgReturn = MessageReturn.NA;

        //ItemState
        public enum itemState { READ = 0, CASH = 1, REFUND = 2, ACC = 3, CREDIT = 4, QUOTATION = 5, PROFORMA = 6, NA = 7 }
        public itemState ItemState = itemState.NA;

        //Colour Scheme
        Color schemeBackColor = Color.FromArgb(75, 75, 75);
        Color schemeMouseOver = Color.FromArgb(97, 97, 97);
        Color schemeMouseDown = Color.Gray;
        Color schemeCheckedColor = Color.DimGray;
        Color schemeButtonColor = Color.FromArgb(87, 87, 87);

        /// <summary>
        /// Builds the helper forms and tables, wires the timer and display-change handlers, and
        /// fixes grid header alignment; the Welcome tab is shown until Load picks a screen.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            tlpMenu.Visible = false;

            tabMain.SelectedTab = pWelcome;

            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture; //To ensure the correct decimal formatting.

            InitializeMessage();
            // The popup, notification, linked/alt item tables and picture form are created here,
            // before Load runs, so later handlers and FormClosing can use them.
            InitializePopUp();
            InitializeNotification();
            InitializeLinkedItemsTable();
            InitializeAltItemsTable();
            InitializeSidePanelPicForm();

            // Only wires the handler; the timer is started in Load after a good connection.
            tConnectionStatus.Tick += new EventHandler(tConnectionStatus_Tick);

            // The flyout receives this form as its owner; Activated, SizeChanged, the rotation
            // tick and FormClosing all use it, so it must exist before any of them can fire.
            Rightflyout = new frmFlyOut(this);

            // Must come before the next two lines, because HeaderCheckBox is null until this call
            // creates it.
            AddHeaderCheckBox();

            HeaderCheckBox.KeyUp += new KeyEventHandler(HeaderCheckBox_KeyUp);
            HeaderCheckBox.MouseClick += new MouseEventHandler(HeaderCheckBox_MouseClick);

            txtClientSearch.Delay =50;
            txtItemSearch.Delay = 50;
            txtTransSearch.Delay = 50;

            //Fix the header height issue
            grdTrans.Rows[0].Height = 30;

            //Fix column headerText alignment
            cQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Right-aligns the headers of the numeric columns so they line up with their
            // right-aligned values.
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

            //To handle Screen rotation
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingsChanged);
            // DisplaySettingsChanged is static on SystemEvents; the work is deferred to
            // tHandelScreenRotation so the flyout and labels are resized once the new display size
            // is in effect.
            tHandelScreenRotation.Tick += new EventHandler(tHandelScreenRotation_Tick);
        }

        /// <summary>
        /// Blocks moving the window: a system Move command is swallowed, and every other message
        /// goes to the base procedure.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // The low four bits of the WParam can carry extra flags, so they are masked
                    // off first; for example, a caption drag that arrives as 0xF012 becomes 0xF010
                    // and is blocked.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    // Returning without calling base.WndProc drops the message, so the window
                    // never starts the move.
                    if (command == SC_MOVE) return;
                    break;
            }
            // Messages that are not blocked, including every other system command, must reach the
            // default handling or the form stops working normally.
            base.WndProc(ref m);
        }

        #region "General"
        /// <summary>
        /// Startup sequence: the config file must be read first, because it fills serverName,
        /// portName, databaseName, userName and password, which ConnectToDB then uses.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            AdjustHeaderLabelSize(); //Initial adjustment when form loads.

            // If no configuration file is found, this shows an error and calls Application.Exit.
            OpenNavigatorConfFromXML();

            // Lets pending window messages run, such as painting the wait cursor and resized
            // labels, before the blocking connection attempt.
            Application.DoEvents();

            int errorCode = ConnectToDB(serverName, portName, databaseName, userName, password);

            // A return code of 1 is the only success path; any other code leads to the error
            // message in the else branch.
            if (errorCode == 1)
            {
                // Finds this workstation's company by matching either its machine name or its IP
                // address in workstation_state, joined to companies on the company ID.
                cmmMySql.CommandText = @"SELECT c.Name, c.ID, c.Scheme, c.IsMultiUser FROM companies c, workstation_state w WHERE c.ID = w.CompanyID AND (w.ComputerName = @computerName OR w.ComputerIP = @computerIP)";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());
                drMySql = cmmMySql.ExecuteReader();
                // With no matching row, companyID, companyName and the scheme keep the values read
                // from configuration.xml; with several rows, only the first is read.
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    // IsMultiUser is read as a 16-bit integer, and any nonzero value becomes true.
                    isMultiUser = Convert.ToBoolean(drMySql.GetInt16("IsMultiUser"));
                    companyName = drMySql.GetString("Name");
                    companyID = drMySql.GetInt16("ID");

                    // The scheme stored for the company is applied after the one from the XML
                    // file, so the database value replaces it.
                    LoadScheme(drMySql.GetString("Scheme"));
                }
                // The reader must be closed before the shared command or connection runs another
                // query, such as the user and privilege lookups that follow.
                drMySql.Close();
                cmmMySql.Parameters.Clear();

                // Title, privileges and defaults are loaded in this order; the branch below reads
                // defaultInvType, so LoadDefaultConfig must run before it.
                GetCurrentLoggedInUser();

                //Set companyName and current user in title bar.
                this.Text = "Sales" + "  -  " + companyName + "  -  "+currentUserName;

                //Load user privileges
                LoadUserPrivileges();

                //Load default configuration for program.
                LoadDefaultConfig();

                // Connection monitoring starts only after a good connection, checking every 5000
                // ms.
                isConnected = true;
                tConnectionStatus.Interval = 5000;
                tConnectionStatus.Start();

                // Builds the transaction menu before a screen is opened.
                CreateTransMenu(true);

                // Cash and account defaults open their screen straight away; the Choose default
                // (or any other value) shows the transaction picker with the button bar set for
                // it.
                if ( (defaultInvType == DefaultInvoiceType.CashInvoice) || (defaultInvType == DefaultInvoiceType.AccInvoice))
                {
                    if (defaultInvType == DefaultInvoiceType.CashInvoice)
                        GotoCashInvoice();
                    else if (defaultInvType == DefaultInvoiceType.AccInvoice)
                        GotoAccountInvoice();
                }
                else
                {
                    CurrTransType = transType.choose;
                    CurrScreenLayout = screenLayout.TransChoose;
                    SetButtonBarState();
                }

                // The discount column is visible only when the user holds the discount privilege
                // and discounts are allowed in the configuration.
                cDiscount.Visible = doSalesDiscount & AllowDiscount;
            }
            else
            {
                string message = string.Empty;
                // Code 0 gets the username/password text, 1045 gets the database, host or port
                // text, and any other failure code gets the server-not-running text.
                switch (errorCode)
                { 
                    case 0:                        
                        message = "Connection was made, but with errors. \n"
                            + "Check your username or password, then try again.";
                        break;
                    case 1045:
                        message = "Cannot connect to the server. \n"
                            + "Check the Database Name, IP/Host Name or Port Number in the advanced settings below, then try again.";
                        break;
                    default:
                        message = "Cannot Connect to Server: " + serverName + "\n"
                            + "Check if the server is running in the Server Console, then try again.";
                        break;

                }
                // The title says the program will close and only the close button is shown.
                ShowMessage(string.Format("Connection failure. {0} will close now.",programName),"Error Message: " + message,string.Empty,string.Empty ,false,false,true , MessageColor.Red);                
            }
            
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Whenever the form regains focus, this releases the flyout's barcode scanner if its tab
        /// is open, hides the flyout when it is flagged to hide, hides the popup menu, then focuses
        /// the grid that belongs to the current tab.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            // The scanner is released only when its tab is the flyout's selected tab.
            if (Rightflyout.tabFlyOut.SelectedTab == Rightflyout.pFlyOutBarcodeScanner) Rightflyout.ReleaseBarcodeScanner();

            if (Rightflyout.Visible & Rightflyout.hideFlyout)
            {                
                Rightflyout.HideFlyout();
            }

            if (frmPopupMenu.Visible) frmPopupMenu.Visible = false; //Hide the frmPopupMenu is visible.

            // Tabs other than main, item search and client search leave focus where it was.
            if (tabMain.SelectedTab == pMain)
            {
                grdTrans.Focus();
            }
            else if (tabMain.SelectedTab == pItemSearch)
                grdItemSearch.Focus();
            else if (tabMain.SelectedTab == pClientSearch)
                grdClients.Focus();
        }

        /// <summary>
        /// Shortcut dispatcher. Because == binds tighter than &amp;, each test reads as modifier
        /// flags AND a key comparison. Plain keys come first: Escape and F9 click the previous/next
        /// buttons, F4 reprints, F5 voids and F12 opens the drawer.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
          
            //Edit invoice keys
            if (e.KeyCode == Keys.Escape) 
            {
                btnPrev.PerformClick();
            }
            else if (e.KeyCode == Keys.F4)
            {
                // Without the reprint privilege, F4 does nothing.
                if (doReprintLastTransaction) ReprintLastTrans();
            }
            else if (e.KeyCode == Keys.F5)
            {
                GotoVoidTrans();
            }
            else if (e.KeyCode == Keys.F9)
            {
                btnNext.PerformClick();
            }
            else if (e.KeyCode == Keys.F12)
            {
                OpenCashDrawer();
            }
            else if (e.Control & e.KeyCode == Keys.A)
            {
                // Inside a TextBox, Ctrl+A and Ctrl+C are left to the text box so select-all and
                // copy still work; elsewhere they open account and cash invoices.
                if (((Form)sender).ActiveControl is System.Windows.Forms.TextBox)
                    e.Handled = false;
                else
                {
                    e.Handled = true;
                    GotoAccountInvoice();
                }
            }
            else if (e.Control & e.Shift & e.KeyCode == Keys.B)
            {
                // Ctrl+Shift+B must be tested before plain Ctrl+B, because the Ctrl+B test ignores
                // Shift and would otherwise catch both.
                e.Handled = true;
                LoadBookmarks();
            }
            else if (e.Control & e.KeyCode == Keys.B)
            {
                e.Handled = true;
                HandleBookmarkOKButton();
            }
            else if (e.Control & e.KeyCode == Keys.C)
            {
                if (((Form)sender).ActiveControl is System.Windows.Forms.TextBox)
                    e.Handled = false;
                else
                {
                    e.Handled = true;
                    GotoCashInvoice();
                }
            }
            else if (e.Control & e.KeyCode == Keys.D)
            {
                e.Handled = true;
                Rightflyout.ShowDiscountScreen();
            }
            else if (e.Control & e.KeyCode == Keys.F)
            {
                e.Handled = true;
                GotoProforma();
            }
            else if (e.Control & e.KeyCode == Keys.I)
            {
                e.Handled = true;
                GotoItems();
            }
            else if (e.Control & e.KeyCode == Keys.L)
            {
                e.Handled = true;
                GotoClients();
            }
            else if (e.Control & e.KeyCode == Keys.N)
            {
                e.Handled = true;
                GotoCreditNote();
            }
            else if (e.Control & e.KeyCode == Keys.O)
            {
                e.Handled = true;
                GotoPayout();
            }
            else if (e.Control & e.KeyCode == Keys.P)
            {
                e.Handled = true;
                GotoReceipt();
            }
            else if (e.Control & e.KeyCode == Keys.Q)
            {
                e.Handled = true;
                GotoQuotation();
            }
            else if (e.Control & e.KeyCode == Keys.R)
            {
                e.Handled = true;
                GotoRefund();
            }
            else if (e.Control & e.KeyCode == Keys.T)
            {
                e.Handled = true;
                // Opens previous transactions, then puts the cursor in the search box so the user
                // can type at once.
                PrevTrans();
                txtTransSearch.Focus();
            }
            else if (e.Control & e.KeyCode == Keys.U)
            {
                e.Handled = true;
                GotoJournal();
            }
        }

        /// <summary>
        /// Rewrites certain characters as they are typed anywhere on the form.
        /// </summary>
        private void frmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Replace comma with full stop and apostrophe with backtick.
            switch(e.KeyChar)
            { 
                case ',':
                    e.KeyChar = '.';
                    // The comma becomes a full stop to match the invariant culture set in the
                    // constructor, so "12,50" is entered as 12.50; the apostrophe becomes a
                    // backtick, so single quotes never reach typed text.
                    e.Handled = false;
                    break;
                case '\'':
                    e.KeyChar = '`';
                    e.Handled = false;
                    break;
            }
        }

        /// <summary>
        /// Confirms a user-initiated close and, when the close goes ahead, releases the flyout's
        /// camera references and closes the helper forms.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimized form is maximized first, so the confirmation prompt shows over a visible
            // window.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Maximized;
            }

            // Only a close started by the user asks for confirmation; any other close reason, such
            // as the Application.Exit call in the configuration loader, cleans up without a
            // prompt.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (ShowMessage("Close Program", string.Format("This will close {0}.",programName), "&Yes", "&No", true, true, false, MessageColor.Green) == MessageReturn.OK)
                {
                    // The flyout's video source and reader references are set to null before the
                    // helper forms are closed.
                    Rightflyout.videoSource = null;
                    Rightflyout.reader = null;

                    // Each helper form is closed only if it is not already disposed.
                    if (!frmMask.IsDisposed) frmMask.Close();
                    if (!FrmMessage.IsDisposed) FrmMessage.Close();
                    if (!frmPopupMenu.IsDisposed) frmPopupMenu.Close();
                    if (!frmPic.IsDisposed) frmPic.Close();
                }
                else
                {
                    // Setting Cancel keeps the form open when the user does not confirm.
                    e.Cancel = true;
                }
            }
            else
            {
                // Same cleanup as the confirmed path, for closes not started by the user.
                Rightflyout.videoSource = null;
                Rightflyout.reader = null;

                if (!frmMask.IsDisposed) frmMask.Close();
                if (!FrmMessage.IsDisposed) FrmMessage.Close();
                if (!frmPopupMenu.IsDisposed) frmPopupMenu.Close();
                if (!frmPic.IsDisposed) frmPic.Close();
            }

        }

        private void displaySettingsChanged(object sender, EventArgs e)
        {
            // Only starts the 200 ms delay timer; the resize work happens in its Tick handler.
            tHandelScreenRotation.Interval = 200;
            tHandelScreenRotation.Start();            
        }

        void tHandelScreenRotation_Tick(object sender, EventArgs e)
        {            
            // Stopping the timer first means each start runs the adjustment once rather than every
            // 200 ms.
            tHandelScreenRotation.Stop();

            //Adjust the flyout:
            if (Rightflyout.Visible)
            {
                // Keeps the flyout flush with the right edge of the resized form and fits its
                // height to the form.
                Rightflyout.Left = this.Width - Rightflyout.Width;
                Rightflyout.Height = this.Height - 7;
            }

            //Adjust the header labels:
            AdjustHeaderLabelSize();
        }

        /// <summary>
        /// Fits the flyout's height to the form, but only when the flyout exists and is visible.
        /// </summary>
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            if (Rightflyout != null && Rightflyout.Visible)
            {
                //Adjust the flyout:
                Rightflyout.Height = this.Height - 7;
            }
        }
        #endregion

        #region "Configuration"
        /// <summary>
        /// Checks only the files directly in searchFolder, not its subfolders, for a name matching
        /// configuration.xml without regard to case.
        /// </summary>
        private void FindFile(string searchFolder)
        {
            string[] files = Directory.GetFiles(searchFolder);

            foreach (string file in files)
            {
                // If more than one entry matches, the last one listed sets both paths.
                if (string.Compare(Path.GetFileName(file), "configuration.xml", true) == 0)
                {
                    mainConfPath = file;
                    pposInstallationPath = System.IO.Directory.GetParent(file).ToString();
                }
            }
        }

        /// <summary>
        /// Climbs up the folders from the executable's folder until configuration.xml is found,
        /// then reads the connection settings, last company and scheme from its elements.
        /// </summary>
        private void OpenNavigatorConfFromXML()
        {
            // BaseDirectory ends with a separator, so the first GetParent returns the base folder
            // itself; for example, "C:\App\Sales\" is searched as C:\App\Sales, then C:\App, then
            // C:\.
            string startPath = AppDomain.CurrentDomain.BaseDirectory;
            string searchFolder = startPath;
           
            // Counts passes so the search stops after 100 tries even if no file is found.
            int searchPass = 0;
            do
            {
                searchPass++;

                // At a drive root GetParent returns null, so searchFolder stays at the root and
                // later passes search the root again until pass 100.
                if (Directory.GetParent(searchFolder) != null)//Increase the search area.
                    searchFolder = Directory.GetParent(searchFolder).ToString();//Increase the search area.

                FindFile(searchFolder);

                if (searchPass == 100)
                {
                    //Trying to increase the search area 100 times (levels up
                    //in the folder structure), this is too deep.
                    break; //Exit do..while loop.
                }
            }
            while (mainConfPath.Length == 0);

            // An empty path after the loop means no file was found in any searched folder.
            if (mainConfPath.Length > 0)
            {
                using (XmlTextReader reader = new XmlTextReader(mainConfPath))
                {
                    // With no resolver, the reader does not fetch external resources that the file
                    // refers to.
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Element names match case-insensitively and values are read as text;
                            // lastCompanyID is parsed with Convert.ToInt32, which throws if its
                            // text is empty or not a number.
                            if (string.Compare(reader.Name, "ip", true) == 0) serverName = reader.ReadString();
                            else if (string.Compare(reader.Name, "user_name", true) == 0) userName = reader.ReadString();
                            else if (string.Compare(reader.Name, "database_name", true) == 0) databaseName = reader.ReadString();
                            else if (string.Compare(reader.Name, "port_name", true) == 0) portName = reader.ReadString();
                            else if (string.Compare(reader.Name, "password", true) == 0) password = reader.ReadString();
                            else if (string.Compare(reader.Name, "lastCompanyID", true) == 0) companyID = Convert.ToInt32(reader.ReadString()); 
                            else if (string.Compare(reader.Name, "lastCompanyName", true) == 0) companyName = reader.ReadString();
                            else if (string.Compare(reader.Name, "scheme", true) == 0)
                            {
                                // The scheme is applied as soon as its element is read; Load may
                                // replace it with the company's scheme from the database.
                                string scheme = reader.ReadString();
                                LoadScheme(scheme);
                            }
                        }
                    }
                    reader.Close();
                }
            }
            else
            {
                // Shows the error, then Application.Exit asks the application to close, which
                // reaches FormClosing with a close reason other than UserClosing.
                ShowMessage("Configuration file missing", "Run the initial configuration of the main PPOS program first.", string.Empty, string.Empty, false, false, true, MessageColor.Red);
                Application.Exit();
            }
        }

        /// <summary>
        /// Chooses a colour scheme by name, ignoring case; a name that matches none of the listed
        /// schemes leaves the current colours unchanged.
        /// </summary>
        private void LoadScheme(string scheme)
        {
            if (string.Compare(scheme, "default", true) == 0) SetScheme_Default();
            else if (string.Compare(scheme, "blue", true) == 0) SetScheme_Blue();
            else if (string.Compare(scheme, "brown", true) == 0) SetScheme_Brown();
            else if (string.Compare(scheme, "green", true) == 0) SetScheme_Green();
            else if (string.Compare(scheme, "red", true) == 0) SetScheme_Red();
            else if (string.Compare(scheme, "pink", true) == 0) SetScheme_Pink();
            else if (string.Compare(scheme, "bonsai", true) == 0) SetScheme_Bonsai();
            else if (string.Compare(scheme, "black", true) == 0) SetScheme_Black();
        }
        #endregion
    }
}
