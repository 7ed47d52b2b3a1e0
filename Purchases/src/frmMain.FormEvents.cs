/*
 * Holds the main purchases window's state and handles its form-level events: startup, keyboard
 * shortcuts, focus, closing, and layout changes after display changes. The constructor builds the
 * helper forms, the flyout and the grid header check box, and wires timers and system events.
 * frmMain_Load finds configuration.xml by walking up the parent folders and reads the connection
 * settings from it. It then connects to MySQL, retrying with the machine's current IP. Next it
 * loads the company, user, privileges and config, and opens the default transaction screen. Each
 * query here reuses the shared cmmMySql command and drMySql reader, so parameters are cleared and
 * the reader closed before the next query runs.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Program;
using MyControls;
using FastReport;
using AForge.Video;
using AForge.Video.DirectShow;
using MySql.Data.MySqlClient;
using Microsoft.Win32;

namespace Program
{
    public partial class frmMain : Form
    {
        // popup menu
        public Form frmPopupMenu =                      new Form();
        private FlowLayoutPanel flpMenu =               new FlowLayoutPanel();
        private DataTable itemData =                    new DataTable();
        public Control callingControl =                 new Control();
        private int controlCount =                      0;
        /// <summary>
        /// Width reserved for a vertical scroll bar: the system scroll bar width plus a 5 pixel
        /// margin, read once when the form is created.
        /// </summary>
        private int vertScrollWidth =                   SystemInformation.VerticalScrollBarWidth + 5;

        // MAIN
        public screenLayout CurrScreenLayout =          screenLayout.NA;
        /// <summary>
        /// These connection settings start empty and are filled from configuration.xml by
        /// OpenNavigatorConfFromXML. frmMain_Load may replace serverName with the machine's current
        /// IP when the first connection attempt fails.
        /// </summary>
        public string databaseName =                    string.Empty;
        public string serverName =                      string.Empty;
        public string portName =                        string.Empty;
        public string userName =                        string.Empty;
        public string password =                        string.Empty;
        public string currentUserName =                 string.Empty;
        /// <summary>
        /// Its tick handler is wired in the constructor. It is started with a 5000 ms interval only
        /// when frmMain_Load has connected; on a failed connection it never starts.
        /// </summary>
        private Timer tConnectionStatus =               new Timer();
        private bool isConnected =                      false;
        public MySqlConnection cnnMySql =               new MySqlConnection();
        /// <summary>
        /// The same command object serves every query in this file. Callers clear Parameters before
        /// binding new ones and again after closing the reader, so values from one query are not
        /// carried into the next.
        /// </summary>
        public MySqlCommand cmmMySql =                  new MySqlCommand();

        // transactions
        private string prevItemCode =                   string.Empty;
        private string prevDescription =                string.Empty;
        private string prevQty =                        string.Empty;
        private string prevDiscount =                   string.Empty;
        private string prevUnitPrice =                  string.Empty;
        private string prevTotal =                      string.Empty;

        // supplier         
        public SupplierStates supplierState =           SupplierStates.NA;
        private string origText =                       string.Empty;
        public Decimal selSupplierTotalOwing =          new Decimal(0.00);

        // | PROCESS SCREEN ROTATION |//////////
        private Timer tHandelScreenRotation =           new Timer();

        // | CURRENT TRANSACTION SETTINGS |//////////
        public transType CurrTransType =                transType.NA;
        public transType PrevTransType =                transType.NA;
        public transState CurrTransState =              transState.NA;
        public int relatedNo =                          0;

        // MISC
        private string mainConfPath =                   string.Empty;
        public string pposInstallationPath =            string.Empty;
        /// <summary>
        /// First set from lastCompanyID in configuration.xml, then replaced by the companies row
        /// matched to this workstation in frmMain_Load when one is found.
        /// </summary>
        public int companyID =                          0;
        public string companyName =                     string.Empty;
        public Boolean isMultiUser =                    false;
        private string computerName =                   Environment.MachineName;

        // | LAST TRANSACTION SETTINGS |///////////
        public int LastTransID =                        0;
        public transType LastTransType =                transType.cash;
        public int lastTransSupplierID  =               0;

        #region DATAGRIDVIEW HEADER CHECKBOX

        // check-box column
        private int TotalCheckBoxes =                   0;
        private int TotalCheckedCheckBoxes =            0;
        private CheckBox HeaderCheckBox =               null;
        private bool IsHeaderCheckBoxClicked =          false;

        #endregion

        // | REPORT |//////////
        private ReportType reportType =                 ReportType.NA;
        private Report report =                         new Report();

        #region CONF SETTINGS

        private System.ComponentModel.IContainer        components = null;
        private DefaultPurchaseType defaultPurchaseType = DefaultPurchaseType.CashPurchase;
        private AfterAddingItemToGrid afterAddingItemToGrid = AfterAddingItemToGrid.NewLine;
        private string confSlipNote =                   string.Empty;
        private string confPaymentMethods =             string.Empty;
        private string confCustomLabel1 =               string.Empty;
        private string confCustomLabel2 =               string.Empty;
        private string confCustomLabel3 =               string.Empty;
        private string confCustomLabel4 =               string.Empty;
        private string confCustomLabel5 =               string.Empty;
        private string confCustomLabel6 =               string.Empty;
        private string confCustomValue1 =               string.Empty;
        private string confCustomValue2 =               string.Empty;
        private string confCustomValue3 =               string.Empty;
        private string confCustomValue4 =               string.Empty;
        private string confCustomValue5 =               string.Empty;
        private string confCustomValue6 =               string.Empty;
        public string confEmailAddress =                string.Empty;
        public string confEmailUserName =               string.Empty;
        public string confEmailPassword =               string.Empty;
        public string confEmailSMTPAddress =            string.Empty;
        public string confEmailSMTPPort =               string.Empty;

        #region COPIES CONF SETTINGS

        public string Copies_CashPurchase =             string.Empty;
        public string Copies_CashPurchase_Return =      string.Empty;
        public string Copies_AccPurchase =              string.Empty;
        public string Copies_DebitNote =                string.Empty;
        public string Copies_Payment =                  string.Empty;
        public string Copies_Journal =                  string.Empty;
        public string Copies_PurchaseOrder =            string.Empty;

        #endregion
        #region SLIP SIZE CONF SETTINGS

        public string SlipSize_CashPurchase =           string.Empty;
        public string SlipSize_CashPurchase_Return =    string.Empty;
        public string SlipSize_AccPurchase =            string.Empty;
        public string SlipSize_DebitNote =              string.Empty;
        public string SlipSize_Payment =                string.Empty;
        public string SlipSize_Journal =                string.Empty;
        public string SlipSize_PurchaseOrder =          string.Empty;

        #endregion
        #region PRINTER CONF SETTINGS

        public string PrintTo_CashPurchase =            string.Empty;
        public string PrintTo_CashPurchase_Return =     string.Empty;
        public string PrintTo_AccPurchase =             string.Empty;
        public string PrintTo_DebitNote =               string.Empty;
        public string PrintTo_Payment =                 string.Empty;
        public string PrintTo_Journal =                 string.Empty;
        public string PrintTo_PurchaseOrder =           string.Empty;

        #endregion
        #region AFTER TRANSACTION DO CONF SETTINGS

        public afterTransDo AfterTransDo1_CashPurchase = afterTransDo.NA;
        public afterTransDo AfterTransDo1_CashPurchase_Return = afterTransDo.NA;
        public afterTransDo AfterTransDo1_AccPurchase = afterTransDo.NA;
        public afterTransDo AfterTransDo1_DebitNote = afterTransDo.NA;
        public afterTransDo AfterTransDo1_Payment = afterTransDo.NA;
        public afterTransDo AfterTransDo1_Journal = afterTransDo.NA;
        public afterTransDo AfterTransDo1_PurchaseOrder = afterTransDo.NA;

        public afterTransDo AfterTransDo2_CashPurchase = afterTransDo.NA;
        public afterTransDo AfterTransDo2_CashPurchase_Return = afterTransDo.NA;
        public afterTransDo AfterTransDo2_AccPurchase = afterTransDo.NA;
        public afterTransDo AfterTransDo2_DebitNote = afterTransDo.NA;
        public afterTransDo AfterTransDo2_Payment = afterTransDo.NA;
        public afterTransDo AfterTransDo2_Journal = afterTransDo.NA;
        public afterTransDo AfterTransDo2_PurchaseOrder = afterTransDo.NA;

        #endregion
        #region CASH DRAWER CONF SETTINGS

        public drawerType CashDrawerType =              drawerType.None;
        public string ConfDrawerCode1 =                 string.Empty;
        public string ConfDrawerCode2 =                 string.Empty;
        public string ConfDrawerCode3 =                 string.Empty;
        public string ConfDrawerCode4 =                 string.Empty;
        public string ConfDrawerCode5 =                 string.Empty;
        public string ConfDrawerCode6 =                 string.Empty;
        public string ConfDrawerCode7 =                 string.Empty;
        public string ConfDrawerCode8 =                 string.Empty;
        public string ConfComPort =                     string.Empty;
        public string ConfDrawerSlipPrinter =           string.Empty;

        #endregion

        public int QtyDecimalValue =                    0;
        /// <summary>
        /// frmMain_Load combines this with the doPurchasesDiscount privilege: the discount column
        /// is shown only when both are true.
        /// </summary>
        public bool AllowDiscount =                     false;
        public bool ShowDiscountOnDocuments =           false;
        public bool AllowSalesDiscount =                false;

        #endregion

        #region TRANSACTION RETURN VALUES

        // purchase        
        public int supplierID_Purchase =                0;
        public string supplierName_Purchase =           string.Empty;
        // debit
        public int supplierID_Debit =                   0;
        public string supplierName_Debit =              string.Empty;
        // payment      
        public int supplierID_Payment =                 0;
        public string supplierName_Payment =            string.Empty;
        // journal      
        public int supplierID_Journal =                 0;
        public string supplierName_Journal =            string.Empty;

        #endregion

        DataTable linkedItems =                         new DataTable();

        // | USER PRIVILEGES |//////////
        private Boolean doPreviousTransactions =        false,
                doReprintLastTransactions =             false,
                manageSuppliers =                       false,
                managePurchasesItems =                  false,
                doPurchasesDiscount =                   false,
                doPurchasesReturns =                    false,
                doAccountPurchases =                    false,
                doDebitNotes =                          false,
                doPurchasesPayments =                   false,
                doPurchasesJournals =                   false,
                doPurchaseOrders =                      false,
                allowNegativeQtys =                     false,
                editPurchases =                         false,
                changeDescription =                     false;

        #region NOTIFICATION SETTINGS

        public Form FrmNotification =                   new Form();
        private TableLayoutPanel tlpNotification =      new TableLayoutPanel();
        private Label lblNotificationMessage =          new Label();
        private Label lblNotificationSubMessage =       new Label();

        #endregion

        private int origPurchaseNo =                    0;
        private string origUnitPrice =                  string.Empty;

        private frmFlyOut.TaxOnInvoice selSupplierTaxStatus = frmFlyOut.TaxOnInvoice.NoTax;

        private string custom1 =                        string.Empty;
        private string custom2 =                        string.Empty;
        private string custom3 =                        string.Empty;
        private string custom4 =                        string.Empty;
        private string custom5 =                        string.Empty;
        private string custom6 =                        string.Empty;

        #region MESSAGE SETTINGS

        private Form frmMask =                          new Form();
        private Form FrmMessage =                       new Form();
        private TableLayoutPanel tlpMessage =           new TableLayoutPanel();
        private Label lblMessage =                      new Label();
        private Label lblSubMessage =                   new Label();
        private Button btnMessageOK =                   new Button();
        private Button btnMessageCancel =               new Button();
        private Button btnMessageClose =                new Button();
        public MessageReturn msgReturn =                MessageReturn.NA;

        #endregion

        #region item state settings

        public ItemState itemState =                    ItemState.NA;
        private Color schemeBackColor =                 Color.FromArgb(75, 75, 75);
        private Color schemeMouseOver =                 Color.FromArgb(97, 97, 97);
        private Color schemeMouseDown =                 Color.Gray;
        private Color schemeCheckedColor =              Color.DimGray;
        private Color schemeButtonColor =               Color.FromArgb(87, 87, 87);

        #endregion

        #region CLASSES

        /// <summary>
        /// Builds the window in a fixed order: designer controls first, then the helper forms and
        /// tables, then the flyout and header check box. Later steps use objects created by earlier
        /// ones, such as the HeaderCheckBox events, the header alignment and the row height. It
        /// also switches the thread culture, which changes how culture-sensitive number parsing
        /// behaves on this thread from here on.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            // The menu panel stays hidden and the welcome tab stays shown until frmMain_Load has
            // connected and opened a transaction screen.
            tlpMenu.Visible = false;
            tabMain.SelectedTab = pWelcome;
            // With the invariant culture, Convert.ToDecimal in frmMain_KeyDown reads "1250.50" as
            // 1250.5 whatever the machine's regional settings; a culture that uses a comma for
            // decimals would read it differently.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            InitializeMessage();
            InitializePopUp();
            InitializeNotification();
            InitializeLinkedItemsTable();

            tConnectionStatus.Tick += tConnectionStatus_Tick;
            // Rightflyout is assigned only here, after InitializeComponent, which is why
            // frmMain_SizeChanged checks it for null.
            Rightflyout = new Program.frmFlyOut(this);

            // add checkbox to header
            AddHeaderCheckBox();
            // HeaderCheckBox starts as null, so these subscriptions depend on AddHeaderCheckBox
            // having created it just before.
            HeaderCheckBox.KeyUp += new KeyEventHandler(HeaderCheckBox_KeyUp);
            HeaderCheckBox.MouseClick += new MouseEventHandler(HeaderCheckBox_MouseClick);

            // change type-ahead delays
            txtSupplierSearch.Delay = 50;
            txtItemSearch.Delay = 50;
            txtTransSearch.Delay = 50;

            // row height fixes
            grdTrans.Rows[0].Height = 30;

            // header alignment seems to be off for numeric columns - apply alignment manually:
            cQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cDiscount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cUnitPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTotal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cSearchQtyAvailable.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cSearchUnitPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchDocNo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotExcl.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotIncl.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotDue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransReturnQtySold.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransReturnQtyToReturn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransReturnUnitPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // subscribe to screen rotation event
            SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingsChanged);
            // The display event only starts tHandelScreenRotation; the layout work itself runs in
            // that timer's tick 200 ms later.
            tHandelScreenRotation.Tick += new EventHandler(tHandelScreenRotation_Tick);
        }

        #endregion

        /// <summary>
        /// disables resize on form maximize
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The mask 0xFFF0 clears the low four bits of WParam before the comparison, so any
            // command whose remaining bits equal 0xF030 is treated as maximize.
            int SC_MAXIMIZE = 0xF030;

            if (m.Msg == 0x112)
            {
                int wParam = (m.WParam.ToInt32() & 0xFFF0);
                // Returning without calling base.WndProc drops the message, so the maximize
                // request is never processed. Every other message, including other system
                // commands, reaches base.WndProc unchanged.
                if (wParam == SC_MAXIMIZE)
                    return;  // IGNORE WHEN THE USER TRIES TO MAXIMIZE
            }
            base.WndProc(ref m);
        }

        #region PROCEDURES

		/// <summary>
		/// Runs the startup steps in order: read the configuration, connect, then load the company,
		/// user, privileges and config before any transaction screen opens. Each step depends on
		/// values set by the one before it. companyID and isMultiUser feed GetCurrentLoggedInUser,
		/// and the privileges and config decide whether the discount column is visible.
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			AdjustHeaderLabelSize();
			OpenNavigatorConfFromXML();
			// Application.DoEvents lets pending paint and input messages run before the connection
			// attempt blocks the UI thread.
			Application.DoEvents();

			// ConnectToDB counts as successful only when it returns 1. On any other result, a
			// second attempt uses GetCurrentIP() as the host with the same port, database and
			// credentials. If that attempt succeeds, serverName is overwritten with that IP for
			// the rest of the session.
			int result = ConnectToDB(serverName, portName, databaseName, userName, password);
			if (result == 1) {
				isConnected = true;
			}
			else {
				string currentIP = GetCurrentIP();
				int localResult = ConnectToDB(currentIP, portName, databaseName, userName, password);
				if (localResult == 1) {
				    isConnected = true;
				    serverName = currentIP;
				}
			}

			if (isConnected) {
				// Finds the company assigned to this workstation by joining companies to
				// workstation_state on either the computer name or the current IP. Only the first
				// returned row is read. If no row matches, companyName, companyID and the colour
				// scheme keep the values taken from configuration.xml.
				cmmMySql.CommandText = @"
                        SELECT c.Name, c.ID, c.Scheme, c.IsMultiUser
                        FROM companies c, workstation_state w
                        WHERE c.ID = w.CompanyID
    					AND (w.ComputerName = @computerName OR w.ComputerIP = @computerIP)";
				cmmMySql.Parameters.Clear();
				cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
				cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());
				drMySql = cmmMySql.ExecuteReader();

				if (drMySql.HasRows) {
					drMySql.Read();
	                // IsMultiUser is read as a 16-bit integer and converted, so 0 gives false and
	                // any other value gives true.
	                isMultiUser = Convert.ToBoolean(drMySql.GetInt16("IsMultiUser"));
                    companyName = drMySql.GetString("Name");
					companyID = drMySql.GetInt16("ID");
					// This runs after the scheme from configuration.xml was applied, so the
					// company's stored scheme wins when a row is found.
					LoadScheme(drMySql.GetString("Scheme"));
				}

				// The reader is closed before GetCurrentLoggedInUser reuses cmmMySql, because a
				// MySQL connection allows only one open data reader at a time.
				drMySql.Close();
				cmmMySql.Parameters.Clear();
                GetCurrentLoggedInUser();
                // Replaces any title built while reading configuration.xml. In single-user mode
                // currentUserName is still empty, so the title ends in "  -  ".
                Text = "Purchases  -  " + companyName + "  -  " + currentUserName;

				// Privileges and config are loaded before the discount column check below, which
				// reads doPurchasesDiscount and AllowDiscount.
				LoadUserPrivileges();
	            LoadDefaultConfig();

				isConnected = true;
				tConnectionStatus.Interval = 5000;
				tConnectionStatus.Start();

				CreateTransMenu();

				// A cash or account purchase default opens that screen directly. Any other default
				// leaves the user on the transaction chooser, with CurrTransType set to choose and
				// the button bar refreshed for that layout.
				if (defaultPurchaseType == DefaultPurchaseType.CashPurchase ||
					defaultPurchaseType == DefaultPurchaseType.AccPurchase) {
					if (defaultPurchaseType == DefaultPurchaseType.CashPurchase)
						GotoCashPurchase();
					else if (defaultPurchaseType == DefaultPurchaseType.AccPurchase)
						GotoAccountPurchase();
				}
				else {
					CurrTransType = transType.choose;
					CurrScreenLayout = screenLayout.TransChoose;
					SetButtonBarState();
				}

	            // For example, with the discount privilege granted but AllowDiscount false in the
	            // config, the column stays hidden; both must be true to show it.
	            cDiscount.Visible = (doPurchasesDiscount && AllowDiscount);
			}
			else {
				// On failure, none of the company, user or privilege loading runs. The switch on
				// iCode picks the detail text: 0 and 1045 each have their own message, and every
				// other value reports serverName. A failed retry does not overwrite serverName, so
				// this is still the host read from configuration.xml.
				string strError = string.Empty;

				switch (iCode) {
					case 0:
						strError = "Connection was made, but with errors. \nCheck your username or password, then try again.";
						break;
					case 1045:
						strError = "Cannot connect to the server. \nCheck the Database Name, IP/Host Name or Port Number in the advanced settings below, then try again.";
						break;
					default:
						strError = "Cannot Connect to Server: " + serverName + "\nCheck if the server is running in the Server Console, then try again.";
						break;
				}
				ShowMessage(string.Format("Connection failure. {0} will close now.", programName), "Error Message: " + strError, string.Empty, string.Empty, false, false, true, MessageColor.Red);
			}

			// The wait cursor set at the start is restored on both the connected and the failed
			// path.
			Cursor = Cursors.Default;
		}

        /// <summary>
        /// Runs each time the window becomes active. It releases the flyout's barcode scanner when
        /// that tab is showing and hides the flyout only when its hideFlyout flag is set. It also
        /// closes the popup menu, then gives focus to the control that fits the selected tab.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            // release the barcode scanner if its tab is selected
            if (Rightflyout.tabFlyOut.SelectedTab == Rightflyout.pFlyOutBarcodeScanner)
                Rightflyout.ReleaseBarcodeScanner();

            if (Rightflyout.Visible && Rightflyout.hideFlyout)
            {
                Rightflyout.HideFlyout();
            }

            if (frmPopupMenu.Visible)
                frmPopupMenu.Visible = false;
            
            // if we are on the welcome tab - no action required
            // if we are on the default tab and transaction window is empty - set focus on invoice no. box
            // if we are on default tab and transaction window is not empty - set focus on item grid
            // if we are on the item search tab - set focus on search grid
            // if we are on supplier search tab - set focus on search grid

            if (tabMain.SelectedTab == pMain)
            {
                if (txtInvoiceNo.Text.Length == 0)
                    txtInvoiceNo.Focus();
                else
                    grdTrans.Focus();
            }
            else if (tabMain.SelectedTab == pItemSearch)
                grdItemSearch.Focus();
            else if (tabMain.SelectedTab == pSupplierSearch)
                grdSuppliers.Focus();
        }

        /// <summary>
        /// Works in two passes. The switch handles single keys according to the selected tab, the
        /// focused control and the grid's edit state. The if-chain after it then matches Ctrl
        /// shortcuts on their own, and Ctrl+letter shortcuts are matched only in that second pass.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape inside a cell being edited only cancels that edit; anywhere else it
                    // acts as the Previous button.
                    if (grdTrans.Focused && grdTrans.CurrentCell.IsInEditMode)
                        grdTrans.CancelEdit();
                    else
                        btnPrev.PerformClick();
                    break;

                case Keys.Return:
                    if (tabMain.SelectedTab == pMain)
                    {
                        // Enter is swallowed on the invoice number box. In the item grid, Enter
                        // acts as Next only on the item-code column with no cell in edit mode, so
                        // Enter pressed while typing a code is left to the grid.
                        if (txtInvoiceNo.Focused)
                        {
                            e.Handled = true;
                        }
                        else if (grdTrans.Focused && !grdTrans.CurrentCell.IsInEditMode && grdTrans.CurrentCell.ColumnIndex == cItemCode.Index)
                        {
                            btnNext.PerformClick();
                        }
                    }
                    else if (tabMain.SelectedTab == pTransSearch && grdTransSearch.Focused)
                    {
                        // In search state, Enter opens the options for the selected transaction.
                        // In add state it does something only for payments, where it toggles the
                        // current row's check box.
                        if (CurrTransState == transState.search)
                        {
                            e.Handled = true;
                            ShowTransOptions();
                        }
                        else if (CurrTransState == transState.add)
                        {
                            if (CurrTransType == transType.pmnt)
                            {
                                // EditedFormattedValue is read instead of Value so that a pending,
                                // uncommitted change to the check box counts. The opposite state
                                // is written back, then RowCheckBoxClick receives the same cell.
                                if (Convert.ToBoolean(grdTransSearch[cTransSearchCheck.Index, grdTransSearch.CurrentRow.Index].EditedFormattedValue))
                                    grdTransSearch[cTransSearchCheck.Index, grdTransSearch.CurrentRow.Index].Value = false;
                                else
                                    grdTransSearch[cTransSearchCheck.Index, grdTransSearch.CurrentRow.Index].Value = true;

                                RowCheckBoxClick((DataGridViewCheckBoxCell)grdTransSearch[cTransSearchCheck.Index, grdTransSearch.CurrentRow.Index]);
                            }
                        }
                    }
                    break;

                case Keys.Add:

                    if (tabMain.SelectedTab == pMain)
                    {
                        if (grdTrans.ContainsFocus && grdTrans.CurrentCell.ColumnIndex == cItemCode.Index)
                        {
                            if (!grdTrans.IsCurrentCellInEditMode)
                            {
                                e.Handled = true;
                                // Spaces are removed before parsing. For example, "1 250.00"
                                // becomes "1250.00" and parses to 1250.00, which is nonzero, so
                                // the quantity change goes ahead. A zero total leaves plus and
                                // minus with no effect.
                                if (Convert.ToDecimal(lblTotal.Text.Replace(" ", "")) != 0)
                                {
                                    ChangeItemQty(true);
                                }
                            }
                        }                            
                    }

                    break;
                
                // The numeric-keypad minus and the main-keyboard minus behave the same; Add covers
                // only the keypad plus.
                case Keys.Subtract:
                case Keys.OemMinus:

                    
                    if (tabMain.SelectedTab == pMain)
                    {

                        if (grdTrans.ContainsFocus && grdTrans.CurrentCell.ColumnIndex == cItemCode.Index)
                        {
                            if (!grdTrans.IsCurrentCellInEditMode)
                            {
                                e.Handled = true;
                                if (Convert.ToDecimal(lblTotal.Text.Replace(" ", "")) != 0)
                                {
                                    ChangeItemQty(false);
                                }
                            }
                        }                            
                    }

                    break;

                case Keys.F1:
                    break;

                case Keys.F2:
                    // Without the changeDescription privilege, F2 is marked handled so it goes no
                    // further.
                    if (!changeDescription) e.Handled = true;
                    break;

                case Keys.F3:
                    ShowReport(ReportType.ItemSummary);
                    break;

                case Keys.F4:
                    // F4 does nothing for users without the reprint privilege.
                    if (doReprintLastTransactions)
                       ReprintLastTrans();
                    break;

                case Keys.F5:
                    GotoVoidTrans();
                    break;

                case Keys.F6:
                    ShowItemHistory();
                    break;

                case Keys.F7:
                    break;

                case Keys.F8:
                    break;

                case Keys.F9:
                    btnNext.PerformClick();
                    break;

                case Keys.Insert:
                    // For example, with the current cell in row 3, a blank row is inserted at
                    // index 3 and the old row moves to 4. RowIndex - 1 then selects the new row 3
                    // in the same column.
                    grdTrans.Rows.Insert(grdTrans.CurrentRow.Index);
                    grdTrans.CurrentCell = grdTrans[grdTrans.CurrentCell.ColumnIndex, grdTrans.CurrentCell.RowIndex - 1];
                    break;

                case Keys.Delete:
                    // Delete removes the selected line only when the grid itself has focus and no
                    // cell is being edited, so Delete inside a cell editor still deletes
                    // characters.
                    if (grdTrans.Focused && !grdTrans.CurrentCell.IsInEditMode)
                        RemoveSelectedGridItem();
                    break;

                default:
                    break;
            }

            // Ctrl+A and Ctrl+C are left alone in text boxes, so select-all and copy still work
            // there; elsewhere they open account and cash purchase. The non-short-circuit & gives
            // the same result as && in these conditions.
            if (e.Control & e.KeyCode == Keys.A)
            {
                if (ActiveControl is TextBox)
                    e.Handled = false;
                else
                {
                    e.Handled = true;
                    GotoAccountPurchase();
                }
            }            
            else if (e.Control & e.Shift & e.KeyCode == Keys.B)
            {
                // Ctrl+Shift+B is tested before Ctrl+B because the Ctrl+B condition is also true
                // while Shift is held and would otherwise catch both.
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
                if (ActiveControl is TextBox)
                    e.Handled = false;
                else
                {
                    e.Handled = true;
                    GotoCashPurchase();
                }
            }
            else if (e.Control & e.KeyCode == Keys.I)
            {
                e.Handled = true;
                GotoItems();
            }
            else if (e.Control & e.KeyCode == Keys.N)
            {
                e.Handled = true;
                GotoDebitNote();
            }
            else if (e.Control & e.KeyCode == Keys.O)
            {
                e.Handled = true;
                GotoPurchaseOrder();
            }
            else if (e.Control & e.KeyCode == Keys.P)
            {
                e.Handled = true;
                GotoPayment();
            }
            else if (e.Control & e.KeyCode == Keys.R)
            {
                e.Handled = true;
                GotoCashPurchaseReturn();
            }
            else if (e.Control & e.KeyCode == Keys.S)
            {
                e.Handled = true;
                GotoSuppliers();
            }
            else if (e.Control & e.KeyCode == Keys.T)
            {
                // Ctrl+T opens the previous-transactions view, then puts the cursor in its search
                // box.
                e.Handled = true;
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
        /// Rewrites three characters typed at form level: a comma becomes a decimal point, matching
        /// the invariant culture set in the constructor, an apostrophe becomes a backtick, and a
        /// backslash becomes a forward slash. Handled stays false, so the replaced character is
        /// passed on.
        /// </summary>
        private void frmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ',':
                    e.KeyChar = '.';
                    e.Handled = false;
                    break;
                case '\'':
                    e.KeyChar = '`';
                    e.Handled = false;
                    break;
                case '\\':
                    e.KeyChar = '/';
                    e.Handled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Asks for confirmation only when the user starts the close. Other close reasons, such as
        /// a Windows shutdown or Application.Exit, run the same cleanup without asking.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // due to screen locking if app is not put back into maximised windows state
            // app gets disabled (does not install system messages) until mouse clicks
            // enable app again

            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            // warn user that app close will cause all screens to close, and look for confirm click
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only MessageReturn.OK lets the close go ahead; any other answer cancels it and
                // leaves everything open.
                if (ShowMessage("Close Program", string.Format("This will close {0}.", programName), "&Yes", "&No", true, true, false, MessageColor.Green)
                    == MessageReturn.OK)
                {
                    // The flyout's video source and reader references are cleared, and the helper
                    // forms are closed. Each IsDisposed check skips a form that has already been
                    // disposed.
                    Rightflyout.videoSource = null;
                    Rightflyout.reader = null;
                    if (!frmMask.IsDisposed)
                        frmMask.Close();
                    if (!FrmMessage.IsDisposed)
                        FrmMessage.Close();
                    if (!frmPopupMenu.IsDisposed)
                        frmPopupMenu.Close();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else // messy exit
            {
                Rightflyout.videoSource = null;
                Rightflyout.reader = null;
                if (!frmMask.IsDisposed)
                    frmMask.Close();
                if (!FrmMessage.IsDisposed)
                    FrmMessage.Close();
                if (!frmPopupMenu.IsDisposed)
                    frmPopupMenu.Close();
            }
        }

        void displaySettingsChanged(object sender, EventArgs e)
        {
            tHandelScreenRotation.Interval = 200;
            tHandelScreenRotation.Start();
        }

        private void tHandelScreenRotation_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first makes each start produce exactly one tick. For example, at
            // a form width of 800 the title font becomes 16 pt, and at 1280 it becomes 42 pt.
            tHandelScreenRotation.Stop();

            // adjust flyout position and height
            if (Rightflyout.Visible)
            {
                Rightflyout.Left = this.Width - Rightflyout.Width;
                // The flyout stays against the right edge and runs 7 pixels shorter than the form.
                Rightflyout.Height = this.Height - 7;
            }

            // adjust header size
            if (this.Width < 1024)
                lblMenuTitle.Font = new Font("Segoe UI Light", 16);
            else
                lblMenuTitle.Font = new Font("Segoe UI Light", 42);
        }

        /// <summary>
        /// Runs on every resize and can run before the constructor assigns Rightflyout, hence the
        /// null check. Only the height is adjusted here; the left position is corrected in
        /// tHandelScreenRotation_Tick.
        /// </summary>
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            // adjust flyout position and height
            if (Rightflyout != null)
            {
                if (Rightflyout.Visible)
                {
                    Rightflyout.Height = this.Height - 7;
                }
            }
        }
        #region LOAD | TRANSACTION CONFIGURATION

        /// <summary>
        /// Looks only at files directly inside searchFolder, not subfolders, for configuration.xml,
        /// compared case-insensitively. On a match it records the file path and its folder. If
        /// nothing matches, both fields keep their earlier values, and the caller's loop uses that
        /// to keep going.
        /// </summary>
        private void FindFile(string searchFolder)
        {
            string[] files = Directory.GetFiles(searchFolder);

            // for each file go through the #foreach statement
            foreach (string file in files)
            {
                // if file of the same path exist then do the following
                if (string.Compare(Path.GetFileName(file), "configuration.xml", true) == 0)
                {
                    mainConfPath = file;
                    pposInstallationPath = Directory.GetParent(file).ToString();
                }
            }
        }

        /// <summary>
        /// Walks up from the application's base directory, moving to the parent before each search,
        /// until configuration.xml is found or 100 passes have run. At a drive root GetParent
        /// returns null, so the same folder is searched again on each remaining pass. If the file
        /// is found, known elements fill the connection and company fields; otherwise an error is
        /// shown and the application is asked to exit.
        /// </summary>
        private void OpenNavigatorConfFromXML()
        {
            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            string pathString = basePath;
            int attempts = 0;
            do
            {
                attempts++;
                if (Directory.GetParent(pathString) != null)
                    pathString = Directory.GetParent(pathString).ToString();

                FindFile(pathString);

                if (attempts == 100) // keep searching for 100 directories
                {
                    break;
                }
            } while (mainConfPath.Length == 0);

            if (mainConfPath.Length > 0)
            {
                using (XmlTextReader xReader = new XmlTextReader(mainConfPath))
                {
                    // With XmlResolver set to null, the reader does not fetch external resources
                    // such as DTDs that the file references.
                    xReader.XmlResolver = null;
                    while (xReader.Read())
                    {
                        // Element names are matched case-insensitively, and each value is the
                        // element's text from ReadString. Unknown elements are ignored, and an
                        // element that appears more than once keeps its last value. lastCompanyID
                        // must be numeric, because Convert.ToInt32 throws on other text.
                        if (xReader.NodeType == XmlNodeType.Element)
                        {
                            if (string.Compare(xReader.Name, "ip", true) == 0)
                                serverName = xReader.ReadString();
                            else if (string.Compare(xReader.Name, "user_name", true) == 0)
                                userName = xReader.ReadString();
                            else if (string.Compare(xReader.Name, "database_name", true) == 0)
                                databaseName = xReader.ReadString();
                            else if (string.Compare(xReader.Name, "port_name", true) == 0)
                                portName = xReader.ReadString();
                            else if (string.Compare(xReader.Name, "password", true) == 0)
                                password = xReader.ReadString();
                            else if (string.Compare(xReader.Name, "lastCompanyID", true) == 0)
                                companyID = Convert.ToInt32(xReader.ReadString());
                            else if (string.Compare(xReader.Name, "lastCompanyName", true) == 0)
                            {
                                // The company name is appended to the current title here;
                                // frmMain_Load replaces the whole title once connected.
                                companyName = xReader.ReadString();
                                Text = Text + "  -  " + companyName;
                            }
                            else if (string.Compare(xReader.Name, "scheme", true) == 0)
                            {
                                // The scheme is applied now, so the window has colours even if the
                                // connection fails. The company's database scheme may replace it
                                // later in frmMain_Load.
                                var strScheme = xReader.ReadString();
                                LoadScheme(strScheme);
                            }
                        }
                    }

                    xReader.Close();
                }
            }
            else // xml not found
            {
                ShowMessage("Configuration file missing", "Run the initial configuration of the main PPOS program first.", string.Empty, string.Empty, false, false, true, MessageColor.Red);
                Application.Exit();
            }
        }

        private void LoadScheme(string scheme)
        {
            // Matches the name case-insensitively against eight schemes. Any other value,
            // including empty or null, leaves the current colours unchanged.
            if (string.Compare(scheme, "default", true) == 0)
                SetScheme_Default();
            else if (string.Compare(scheme, "blue", true) == 0)
                SetScheme_Blue();
            else if (string.Compare(scheme, "brown", true) == 0)
                SetScheme_Brown();
            else if (string.Compare(scheme, "green", true) == 0)
                SetScheme_Green();
            else if (string.Compare(scheme, "red", true) == 0)
                SetScheme_Red();
            else if (string.Compare(scheme, "pink", true) == 0)
                SetScheme_Pink();
            else if (string.Compare(scheme, "bonsai", true) == 0)
                SetScheme_Bonsai();
            else if (string.Compare(scheme, "black", true) == 0)
                SetScheme_Black();
        }

		/// <summary>
		/// Queries workstation_state for the last user name only in multi-user mode; in single-user
		/// mode currentUserName keeps its value, which is empty at start. It needs companyID and
		/// isMultiUser from the company query in frmMain_Load, so it must run after that query. If
		/// no row matches, the name is left unchanged.
		/// </summary>
		private void GetCurrentLoggedInUser()
		{
            if (isMultiUser)
            {
                cmmMySql.CommandText = @"
                        SELECT LastUserName
                        FROM workstation_state
						WHERE CompanyID = @companyID
                        AND (ComputerName = @computerName OR ComputerIP = @computerIP)";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@companyID", companyID);
                cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());
                // As with the company query, the first matching row decides, and the reader is
                // closed before cmmMySql is used again.
                drMySql = cmmMySql.ExecuteReader();

                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    currentUserName = drMySql.GetString("LastUserName");
                }

                drMySql.Close();
                cmmMySql.Parameters.Clear();
            }
		}

		#endregion

        #endregion
    }

}
