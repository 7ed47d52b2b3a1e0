/*
 * Holds the instance state of the main form and the constructor that prepares it at startup. The
 * state covers folder paths, option dictionaries and lists, a shared MySQL connection and command,
 * timers, message and notification controls, backup and dump progress values, and colour scheme
 * values. Two dictionary initialisers build the schema data: one lists table names, each flagged
 * false, and the other maps a column name to a MySQL column definition with its type and default.
 * All field initialisers run before the constructor body, so every field holds its starting value
 * before InitializeComponent is called. The constructor shows the start-up tab, calls the message,
 * drop-down menu, notification and backup initialisers in that order, attaches timer and
 * display-change handlers, and fills the month-name lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Table;
using MySql.Data.MySqlClient;

namespace Navigator
{
    public partial class MainForm : Form
    {
        #region Variables

        /// <summary>
        /// Holds a scheme name as text, empty until assigned. It is a separate value from the enum
        /// field scheme and from the string lastLoadedScheme declared with the run-time style
        /// fields. Changing one of the three leaves the other two as they were, so code that
        /// compares scheme names has to read the one it means.
        /// </summary>
        private string currentScheme = string.Empty;
        /// <summary>
        /// Current logo name.
        /// </summary>
        private string logoName = string.Empty;
        /// <summary>
        /// Current style name.
        /// </summary>
        private string styleName = string.Empty;
        /// <summary>
        /// Gets document style files folder.
        /// </summary>
        private string stylesFolder = (AppDomain.CurrentDomain.BaseDirectory + "Resources\\DocStyles");
        /// <summary>
        /// Gets logos folder.
        /// </summary>
        private string logosFolder = (AppDomain.CurrentDomain.BaseDirectory + "Resources\\Logos\\");
        /// <summary>
        /// Holds fin years.
        /// </summary>
        private Dictionary<string, int> finYearStartMonth = new Dictionary<string, int>();
        /// <summary>
        /// Holds the current vat setting to used when switching years.
        /// </summary>
        private string prevVatNumber = string.Empty;
        /// <summary>
        /// Prevents the selected item event from firing.
        /// </summary>
        private bool preventItemCheckEvent = false;
        /// <summary>
        /// Holds selected programs when enabling programs.
        /// </summary>
        private StringBuilder selectedPrograms = new StringBuilder();
        /// <summary>
        /// Holds selected options for each program.
        /// </summary>
        private StringBuilder strFinalProgramOptions = new StringBuilder();
        /// <summary>
        /// Sets the program to use.
        /// </summary>
        private SelectedProgram selectedProgram = SelectedProgram.Other;
        /// <summary>
        /// Holds ppos options.
        /// </summary>
        private Dictionary<string, bool> dictPPOSOptions = new Dictionary<string, bool>();
        /// <summary>
        /// Holds sales options.
        /// </summary>
        private Dictionary<string, bool> dictSalesOptions = new Dictionary<string, bool>();
        /// <summary>
        /// Holds purchases options.
        /// </summary>
        private Dictionary<string, bool> dictPurchasesOptions = new Dictionary<string, bool>();
        /// <summary>
        /// Holds items options.
        /// </summary>
        private Dictionary<string, bool> dictItemsOptions = new Dictionary<string, bool>();
        /// <summary>
        /// Holds report options.
        /// </summary>
        private Dictionary<string, bool> dictReportsOptions = new Dictionary<string, bool>();


        /// <summary>
        /// This contains drop down menus that can be used as sub menus for main buttons.
        /// </summary>
        private Form FrmDropDownMenu = new Form();
        /// <summary>
        /// Holds the buttons.
        /// </summary>
        private FlowLayoutPanel FlpDropDownMenu = new FlowLayoutPanel();
        /// <summary>
        /// Table for drop-down menu rows, created with no columns and no rows. Code that reads it
        /// before anything is added finds an empty table, not null, so loops over its Rows simply
        /// do nothing.
        /// </summary>
        private DataTable MenuItemData = new DataTable();
        /// <summary>
        /// Starts as a fresh Control that no form holds, rather than null, so reading its
        /// properties before the first real assignment does not throw NullReferenceException. Any
        /// later assignment replaces this placeholder object instead of changing it.
        /// </summary>
        private System.Windows.Forms.Control CallingControl = new System.Windows.Forms.Control();
        /// <summary>
        /// System vertical scroll bar width in pixels plus a five-pixel margin, read once when the
        /// form object is built. For example, a 17-pixel scroll bar gives 22. A later change to the
        /// system metric is not picked up, because field initialisers run only once per instance.
        /// </summary>
        private int vertScrollWidth = SystemInformation.VerticalScrollBarWidth + 5;
        /// <summary>
        /// Maps integer keys to strings and is empty at construction. Dictionary.Add with a key
        /// already present throws ArgumentException, while assigning through the indexer replaces
        /// the stored text without error.
        /// </summary>
        private Dictionary<int, string> dicAfterTrans = new Dictionary<int, string>();
        /// <summary>
        /// Holds state for connections.
        /// </summary>
        private ConnectionState connState = ConnectionState.NA;

        /// <summary>
        /// Decimal starting at zero. The QtyDecimalValue entry in dicDefaultColumns shares this
        /// name but defines an unsigned int column with default 0, so a value read from that column
        /// converts into this decimal without loss.
        /// </summary>
        private decimal QtyDecimalValue = 0;
        /// <summary>
        /// Running decimal totals; together with totCost and GP below, they are all zero at
        /// construction. Being instance fields, they keep their last values between uses until
        /// something resets them.
        /// </summary>
        private decimal totExcl = 0;
        private decimal totCost = 0;
        /// <summary>
        /// Decimal like the two totals above. Decimal arithmetic has no infinity or NaN, so any
        /// division by zero involving these values throws DivideByZeroException instead of
        /// producing a special value.
        /// </summary>
        private decimal GP = 0;
        /// <summary>
        /// strPeriod, strPeriod2 and strPeriod3 are three independent strings, each empty until
        /// assigned. None starts null, so string methods can be called on them safely before the
        /// first assignment.
        /// </summary>
        private string strPeriod = string.Empty;
        private string strPeriod2 = string.Empty;
        private string strPeriod3 = string.Empty;

        /// <summary>
        /// Instance field named value. Inside a property setter of MainForm, the bare word value
        /// means the setter's argument, so this field can only be reached there as this.value.
        /// </summary>
        private decimal value = 0;


        #region Reports Variables
        /// <summary>
        /// Month text, empty until set. The constructor fills finYearStartMonth with invariant
        /// month names under the default case-sensitive comparer, so a month string looked up there
        /// must match one of those English names exactly, capital letter included.
        /// </summary>
        private string StartMonth = string.Empty;
        /// <summary>
        /// Local year as text, fixed when the form object is created, so a session that runs past
        /// the turn of a year keeps the earlier year. It is formatted before the constructor body
        /// switches the thread culture, but Int32.ToString without a format string writes plain
        /// digits in either culture.
        /// </summary>
        private string currYear = DateTime.Today.Year.ToString();

        /// <summary>
        /// Four name and value string pairs, param1 through param4. Each starts as an empty string,
        /// not null, so any slot can be read or compared before it is filled.
        /// </summary>
        private string param1Name = string.Empty;
        private string param1Val = string.Empty;
        private string param2Name = string.Empty;
        private string param2Val = string.Empty;
        private string param3Name = string.Empty;
        private string param3Val = string.Empty;
        private string param4Name = string.Empty;
        private string param4Val = string.Empty;
        #endregion

        #region Variables For Backup
        /// <summary>
        /// Backup and restore file and folder strings, all empty at construction. Each is a
        /// separate field, so setting dumpFile does not change backupPath or restoreFileName.
        /// </summary>
        private string lastBackupFolder = string.Empty;
        private string restoreFileName = string.Empty;
        private string dumpFile = string.Empty;
        private string backupPath = string.Empty;

        /// <summary>
        /// Progress values for a table-by-table walk. They hold the current table name, the row
        /// totals for the current table and for all tables, the current row position in each, and
        /// the table count and index. Fields without an access modifier in a class are private, the
        /// same as the marked ones around them.
        /// </summary>
        string _currentTableName = "";
        int _totalRowsInCurrentTable = 0;
        /// <summary>
        /// _totalRowsInAllTables is an int, so a grand total of rows across tables is limited to
        /// Int32.MaxValue in the default unchecked context.
        /// </summary>
        int _totalRowsInAllTables = 0;
        int _currentRowIndexInCurrentTable = 0;
        int _currentRowIndexInAllTable = 0;
        /// <summary>
        /// _totalTables and _currentTableIndex both start at zero. Integer division by _totalTables
        /// while it is still zero throws DivideByZeroException. For example, with index 2 of 4
        /// tables, 2 * 100 / 4 gives 50, but 2 / 4 * 100 gives 0 because int division truncates
        /// first.
        /// </summary>
        int _totalTables = 0;
        int _currentTableIndex = 0; 
        #endregion


        /// <summary>
        /// File counters starting at zero. Int division truncates: currFile 3 of fileCount 4 gives
        /// 3 / 4 = 0, while 3 * 100 / 4 = 75.
        /// </summary>
        int fileCount = 0;
        int currFile = 0;
        /// <summary>
        /// Source and destination paths for a copy, each empty until assigned.
        /// </summary>
        private string sourcePath = string.Empty;
        private string destinationPath = string.Empty;
        /// <summary>
        /// Error texts for backup, restore and file copy, each kept in its own string that starts
        /// empty. A message left in one after a run stays there until it is replaced or cleared.
        /// </summary>
        private string backupError = string.Empty;
        private string restoreError = string.Empty;
        private string fileCopyError = string.Empty;
        /// <summary>
        /// Backup interval kept as text, not as a TimeSpan. The AutoBackupInterval column in
        /// dicDefaultColumns is a varchar(45) with the default '5pm', so the value keeps that
        /// textual form.
        /// </summary>
        private string autoBackupInterval = string.Empty;
        /// <summary>
        /// Operation mode starts at OperationMode.NA until something assigns a mode.
        /// </summary>
        private OperationMode operationMode = OperationMode.NA;

        #region Variables For Database Work
        /// <summary>
        /// One MySQL connection shared by the form, created without a connection string.
        /// ConnectionString has to be set before Open is called on it.
        /// </summary>
        MySqlConnection cnnMySql = new MySqlConnection();
        /// <summary>
        /// Shared command created with no text and no connection. Connection and CommandText must
        /// both be assigned before it is executed. The command and the connection are both
        /// IDisposable, and they live as long as the form unless they are disposed explicitly.
        /// </summary>
        MySqlCommand cmmMySql = new MySqlCommand();
        /// <summary>
        /// Database name, empty until set, held apart from the server fields below.
        /// </summary>
        private string databaseName = string.Empty;

        /// <summary>
        /// Server, port, user and password are held as separate strings. The port is text, not a
        /// number, so it has to be parsed wherever a numeric port is needed. The password remains
        /// in memory as a plain string for as long as the form exists.
        /// </summary>
        private string serverName = string.Empty;
        private string portName = string.Empty;
        private string userName = string.Empty;
        private string passWord = string.Empty;
        #endregion

        #region Variables for Checking of Connectivity has to do with Wifi and Ethernet
        /// <summary>
        /// Windows Forms timer, so its Tick event runs on the UI thread and the handler can use
        /// controls without Invoke. The constructor attaches TimerConnectionStatus_Tick but does
        /// not start the timer, and the default Interval is 100 milliseconds.
        /// </summary>
        System.Windows.Forms.Timer tConnectionStatus = new System.Windows.Forms.Timer();
        /// <summary>
        /// Connection flag starting false, so the form starts out treating itself as not connected.
        /// </summary>
        bool isConnected = false;
        /// <summary>
        /// When importing databases we must suspend the connection monitoring
        /// by setting this variable to false.
        /// </summary>
        private bool suspendConnectionMonitor = false;
        #endregion

        /// <summary>
        /// The programs StartProgram started, which CloseOpenPrograms closes too: under Mono every
        /// program's process carries the runtime's name, not the program's.
        /// </summary>
        private List<System.Diagnostics.Process> startedPrograms = new List<System.Diagnostics.Process>();

        #region Variables for Messages
        /// <summary>
        /// Message dialog parts: a public Form, a layout panel, two labels and three buttons. All
        /// are created here so they exist before the constructor calls InitializeMessage.
        /// FrmMessage is public, unlike the controls inside it.
        /// </summary>
        public Form FrmMessage = new Form();
        private TableLayoutPanel TlpMessage = new TableLayoutPanel();
        private Label LblMessage = new Label();
        private Label LblSubMessage = new Label();
        private Button BtnMessageOK = new Button();
        private Button BtnMessageCancel = new Button();
        private Button BtnMessageClose = new Button();
        /// <summary>
        /// Stored result of the message dialog, NA at construction. It is one field shared by every
        /// display of the dialog, so it keeps the previous result unless it is reset before each
        /// display.
        /// </summary>
        MessageReturn msgReturn = MessageReturn.NA;
        #endregion

        #region Variables for Screen Rotation
        /// <summary>
        /// Screen rotation timer. The constructor attaches TimerHandelScreenRotation_Tick but
        /// leaves the timer stopped, so ticks begin only when it is enabled.
        /// </summary>
        System.Windows.Forms.Timer TimerHandelScreenRotation = new System.Windows.Forms.Timer();
        #endregion

        #region Variables for Dashboard
        /// <summary>
        /// Dashboard timer, wired to TimerDashBoard_Tick in the constructor and not started there.
        /// </summary>
        System.Windows.Forms.Timer TimerDashBoard = new System.Windows.Forms.Timer();
        #endregion

        #region Variables for configuration file
        /// <summary>
        /// Full path of Configuration.xml in the application base folder. The plain string
        /// concatenation relies on BaseDirectory ending with a path separator, as the logos and
        /// styles folder fields above do too.
        /// </summary>
        string mainConfigurationFile = AppDomain.CurrentDomain.BaseDirectory + @"Configuration.xml";
        /// <summary>
        /// Start-up state flags; both are false at construction.
        /// </summary>
        bool firstTimeUseSetup = false;
        bool changingCompany = false;

        /// <summary>
        /// Component container, null until assigned. Code that disposes it has to check for null
        /// first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// One FastReport Report object, created with the form and shared by every use of the field
        /// on this form.
        /// </summary>
        private Report report = new Report();

        #region Enumeration for database type
        /// <summary>
        /// Database type starts as DbType.Local until configuration assigns another value.
        /// </summary>
        private DbType databaseType = DbType.Local; 
        #endregion

        /// <summary>
        /// Multi-user flag, false at construction. This matches the IsMultiUser column default of
        /// tinyint 0 in dicDefaultColumns.
        /// </summary>
        private bool isMultiUser = false;

        /// <summary>
        /// Current company ID starts at 0, the same as the CompanyID column default, and the
        /// company name starts empty.
        /// </summary>
        private int currentCompanyID = 0;
        private string currentCompanyName = string.Empty;
        /// <summary>
        /// Server name and IP taken from configuration. They are kept apart from serverName in the
        /// database fields, so setting one pair leaves the other unchanged.
        /// </summary>
        private string serverNameFromConfig = string.Empty;
        private string serverIPFromConfig = string.Empty;
        private string serverPath = string.Empty;
        /// <summary>
        /// Portable flag, false at construction, matching the IsPortableDatabase column default of
        /// 0.
        /// </summary>
        private bool isPortable = false;
        #endregion

        #region After Adding Item to Grid Options for Sales
        #endregion
        /// <summary>
        /// After adding an item, the default is AfterAddingItemToGrid.NewLine. The
        /// AfterAddingItemToGridDo column stores text instead, with the default 'Goto a new line',
        /// so moving between the stored value and this field needs a mapping between the enum and
        /// its text.
        /// </summary>
        private AfterAddingItemToGrid afterAddingItemToGrid = AfterAddingItemToGrid.NewLine;

        /// <summary>
        /// Enum-to-text map, empty at construction. Indexing a missing key throws
        /// KeyNotFoundException, while TryGetValue returns false and leaves the out value as null.
        /// </summary>
        private Dictionary<AfterAddingItemToGrid, string> dictAfterAddingItemToGrid =
            new Dictionary<AfterAddingItemToGrid, string>();
        
        #region Variable used to populate sales options after transactions
        /// <summary>
        /// Stores Cash Sale options after transaction
        /// </summary>
        private List<string> ListAfterTransDoCashSale = new List<string>();
        /// <summary>
        /// Stores Cash Sale Return options after transaction
        /// </summary>
        private List<string> ListAfterTransDoCashSaleReturn = new List<string>();
        /// <summary>
        /// Stores Credit Sale options after transaction
        /// </summary>
        private List<string> ListAfterTransDoCreditSale = new List<string>();
        /// <summary>
        /// Stores Credit Note options after transaction
        /// </summary>
        private List<string> ListAfterTransDoCreditNote = new List<string>();
        /// <summary>
        /// Stores Debtor Payment options after transaction
        /// </summary>
        private List<string> ListAfterTransDoDebtorPayment = new List<string>();
        /// <summary>
        /// Stores Debtor Journal options after transaction
        /// </summary>
        private List<string> ListAfterTransDoDebtorJournal = new List<string>();
        /// <summary>
        /// Stores Sales Order options after transaction
        /// </summary>
        private List<string> ListAfterTransDoSalesOrder = new List<string>();
        /// <summary>
        /// Stores Internal Branch Transfer Invoice options after transaction
        /// </summary>
        private List<string> ListAfterTransDoIBT = new List<string>();
        /// <summary>
        /// Stores Internal Branch Transfer Invoice Return options after transaction
        /// </summary>
        private List<string> ListAfterTransDoIBTReturn = new List<string>();
        /// <summary>
        /// Stores Payout options after transaction
        /// </summary>
        private List<string> ListAfterTransDoPayout = new List<string>();
        /// <summary>
        /// Stores Quotation options after transaction
        /// </summary>
        private List<string> ListAfterTransDoQuotation = new List<string>();
        /// <summary>
        /// Stores Proforma invoice options after transaction
        /// </summary>
        private List<string> ListAfterTransDoProformaInvoice = new List<string>();

        #region Variable used to populate purchase options after transactions
        /// <summary>
        /// Stores Cash Purchase options after transaction
        /// </summary>
        private List<string> ListAfterTransDoCashPurchase = new List<string>();
        /// <summary>
        /// Stores Cash Purchase Return options after transaction
        /// </summary>
        private List<string> ListAfterTransDoCashPurchaseReturn = new List<string>();
        /// <summary>
        /// Stores Credit Purchase options after transaction
        /// </summary>
        private List<string> ListAfterTransDoCreditPurchase = new List<string>();
        /// <summary>
        /// Stores Debit Note options after transaction
        /// </summary>
        private List<string> ListAfterTransDoDebitNote = new List<string>();
        /// <summary>
        /// Stores Creditor Payment options after transaction
        /// </summary>
        private List<string> ListAfterTransDoCreditorPayment = new List<string>();
        /// <summary>
        /// Stores Creditor Journal options after transaction
        /// </summary>
        private List<string> ListAfterTransDoCreditorJournal = new List<string>();
        /// <summary>
        /// Stores Creditor Purchase Order options after transaction
        /// </summary>
        private List<string> ListAfterTransDoPurchaseOrder = new List<string>(); 
        #endregion

        #region Variables used for filling Required For options under custom fields
        /// <summary>
        /// Stores the required options for Custom 1
        /// </summary>
        private List<string> ListCustom1RequiredFor = new List<string>();
        /// <summary>
        /// Stores the required options for Custom 2
        /// </summary>
        private List<string> ListCustom2RequiredFor = new List<string>();
        /// <summary>
        /// Stores the required options for Custom 3
        /// </summary>
        private List<string> ListCustom3RequiredFor = new List<string>();
        /// <summary>
        /// Stores the required options for Custom 4
        /// </summary>
        private List<string> ListCustom4RequiredFor = new List<string>();
        /// <summary>
        /// Stores the required options for Custom 5
        /// </summary>
        private List<string> ListCustom5RequiredFor = new List<string>();
        /// <summary>
        /// Stores the required options for Custom 6
        /// </summary>
        private List<string> ListCustom6RequiredFor = new List<string>(); 
        #endregion
        #endregion

        #region Notification Form Variables
        /// <summary>
        /// Notification window parts: a form, its layout panel and two labels. They are created
        /// here so they exist before the constructor calls InitializeNotification.
        /// </summary>
        private Form FrmNotification = new Form();
        private TableLayoutPanel TlpNotification = new TableLayoutPanel();
        private Label LblNotificationMessage = new Label();
        private Label LblNotificationSubMessage = new Label();
        #endregion

        /// <summary>
        /// Feature flags that all start false, so any check made before they are assigned reads
        /// false for every one of them.
        /// </summary>
        private bool configureProgram = false;
        private bool useTools = false;
        private bool useDashboard = false;
        private bool doBackup = false;
        private bool doRestore = false;
        private bool manageConnections = false;
        private bool useConnections = false;
        /// <summary>
        /// Name of the logged-in user, empty until set, so an empty string is what a check finds
        /// before anyone has logged in.
        /// </summary>
        private string userLoggedIn = string.Empty;

        #region Variables to dump database for backup

        /// <summary>
        /// Scratch state for building a dump: name, query and column strings plus two
        /// StringBuilders. As instance fields they outlive a single dump, so text appended to
        /// newTable or sbFinal stays there until Clear is called.
        /// </summary>
        string strName = string.Empty;
        string sqlQuery = string.Empty;
        /// <summary>
        /// column and columnFirstPart are separate strings; assigning one does not trim or change
        /// the other.
        /// </summary>
        string column = string.Empty;
        string columnFirstPart = string.Empty;
        StringBuilder newTable = new StringBuilder();
        StringBuilder sbFinal = new StringBuilder(); 
        #endregion

        #region Variables to check if database Tables and Columns exists and add if non-exist
        /// <summary>
        /// Dictionary to store tables to check for existence and create if missing
        /// </summary>
        Dictionary<string, bool> dicTablesFound = new Dictionary<string, bool>()
            {
                {"alt_supplier_codes", false},
                {"bookmarks", false},
                {"bookmarks_items", false},
                {"cash_purchases", false},
                {"cash_purchases_items", false},
                {"cash_purchases_returns", false},
                {"cash_purchases_returns_items", false},
                {"cash_refunds", false},
                {"cash_refunds_items", false},
                {"cash_sales", false},
                {"cash_sales_items", false},
                {"claims", false},
                {"clients", false},
                {"clients_config", false},
                {"companies", false},
                {"convert_items", false},
                {"creditor_journals", false},
                {"credit_notes", false},
                {"credit_notes_items", false},
                {"credit_purchases", false},
                {"credit_purchases_items", false},
                {"credit_sales", false},
                {"credit_sales_items", false},
                {"debit_notes", false},
                {"debit_notes_items", false},
                {"debtor_journals", false},
                {"deposits", false},
                {"emails_sent_history", false},
                {"event_log", false},
                {"general_config", false},
                {"ibt", false},
                {"ibt_items", false},
                {"ibt_returns", false},
                {"ibt_returns_items", false},
                {"items_config", false},
                {"item_maintenance", false},
                {"label_generator_batch", false},
                {"license", false},
                {"linked_items", false},
                {"manufacture", false},
                {"manufacture_items", false},
                {"payments", false},
                {"payouts", false},
                {"products", false},
                {"proforma_invoices", false},
                {"proforma_invoices_items", false},
                {"purchases_config", false},
                {"purchase_orders", false},
                {"purchase_orders_items", false},
                {"quotations", false},
                {"quotations_items", false},
                {"receipts", false},
                {"recurring", false},
                {"recurring_items", false},
                {"sales_config", false},
                {"sales_orders", false},
                {"sales_orders_items", false},
                {"suppliers", false},
                {"users", false},
                {"workstation_config", false},
                {"workstation_state", false}
            };

        /// <summary>
        /// Dictionary to add columns in case they don't exist.
        /// </summary>
        Dictionary<string, string> dicDefaultColumns = new Dictionary<string, string>()
            {
                {"Address", "`Address` text NOT NULL default ''"},
                {"AddToCurrentDescription", "`AddToCurrentDescription` tinyint(3) unsigned NOT NULL default '0'"},
                {"AfterAddingItemToGridDo", "`AfterAddingItemToGridDo` varchar(45) NOT NULL default 'Goto a new line'"},
                {"AfterTransDo_AccInvoice", "`AfterTransDo_AccInvoice` text NOT NULL default ''"},
                {"AfterTransDo_CashInvoice", "`AfterTransDo_CashInvoice` text NOT NULL default ''"},
                {"AfterTransDo_CreditNote", "`AfterTransDo_CreditNote` text NOT NULL default ''"},
                {"AfterTransDo_IBT", "`AfterTransDo_IBT` text NOT NULL default ''"},
                {"AfterTransDo_IBTreturn", "`AfterTransDo_IBTreturn` text NOT NULL default ''"},
                {"AfterTransDo_Journal", "`AfterTransDo_Journal` text NOT NULL default ''"},
                {"AfterTransDo_Payout", "`AfterTransDo_Payout` text NOT NULL default ''"},
                {"AfterTransDo_ProformaInvoice", "`AfterTransDo_ProformaInvoice` text NOT NULL default ''"},
                {"AfterTransDo_Quotation", "`AfterTransDo_Quotation` text NOT NULL default ''"},
                {"AfterTransDo_Receipt", "`AfterTransDo_Receipt` text NOT NULL default ''"},
                {"AfterTransDo_Refund", "`AfterTransDo_Refund` text NOT NULL default ''"},
                {"AfterTransDo_SalesOrder", "`AfterTransDo_SalesOrder` text NOT NULL default ''"},
                {"AfterTransDo_CashPurchase", "`AfterTransDo_CashPurchase` text NOT NULL default ''"},
                {"AfterTransDo_CashPurchaseReturn", "`AfterTransDo_CashPurchaseReturn` text NOT NULL default ''"},
                {"AfterTransDo_AccPurchase", "`AfterTransDo_AccPurchase` text NOT NULL default ''"},
                {"AfterTransDo_DebitNote", "`AfterTransDo_DebitNote` text NOT NULL default ''"},
                {"AfterTransDo_Payment", "`AfterTransDo_Payment` text NOT NULL default ''"},
                {"AfterTransDo_CreditorJournal", "`AfterTransDo_CreditorJournal` text NOT NULL default ''"},
                {"AfterTransDo_PurchaseOrder", "`AfterTransDo_PurchaseOrder` text NOT NULL default ''"},
                {"AllowDiscount", "`AllowDiscount` tinyint(3) unsigned NOT NULL default '0'"},
                {"AltCode", "`AltCode` varchar(45) NOT NULL default ''"},
                {"AltNo", "`AltNo` varchar(45) NOT NULL default ''"},
                {"AltProductCode", "`AltProductCode` varchar(45) NOT NULL default ''"},
                {"Amount", "`Amount` decimal(14,2) NOT NULL default '0.00'"},
                {"AmountPaid", "`AmountPaid` decimal(14,2) NOT NULL default '0.00'"},
                {"Area", "`Area` varchar(45) NOT NULL default ''"},
                {"AreaDefaultName", "`AreaDefaultName` varchar(45) NOT NULL default 'Area'"},
                {"AutoBackup", "`AutoBackup` tinyint(3) unsigned NOT NULL default '0'"},
                {"AutoBackupInterval", "`AutoBackupInterval` varchar(45) NOT NULL default '5pm'"},
                {"BackupDestination", "`BackupDestination` varchar(245) NOT NULL default ''"},
                {"BankingDetails", "`BankingDetails` text NOT NULL default ''"},
                {"BillingAddress", "`BillingAddress` text NOT NULL default ''"},
                {"CaseQty", "`CaseQty` decimal(14,2) NOT NULL default '0.00'"},
                {"CashDrawerType", "`CashDrawerType` varchar(45) NOT NULL default 'None'"},
                {"CashDrawerComPort", "`CashDrawerComPort` int(10) unsigned NOT NULL default '1'"},
                {"CashDrawerKickerCode1", "`CashDrawerKickerCode1` int(10) unsigned NOT NULL default '27'"},
                {"CashDrawerKickerCode2", "`CashDrawerKickerCode2` int(10) unsigned NOT NULL default '112'"},
                {"CashDrawerKickerCode3", "`CashDrawerKickerCode3` int(10) unsigned NOT NULL default '0'"},
                {"CashDrawerKickerCode4", "`CashDrawerKickerCode4` int(10) unsigned NOT NULL default '100'"},
                {"CashDrawerKickerCode5", "`CashDrawerKickerCode5` int(10) unsigned NOT NULL default '100'"},
                {"CashDrawerKickerCode6", "`CashDrawerKickerCode6` int(10) unsigned NOT NULL default '0'"},
                {"CashDrawerKickerCode7", "`CashDrawerKickerCode7` int(10) unsigned NOT NULL default '0'"},
                {"CashDrawerKickerCode8", "`CashDrawerKickerCode8` int(10) unsigned NOT NULL default '0'"},
                {"CashDrawerSlipPrinter", "`CashDrawerSlipPrinter` varchar(45) NOT NULL default ''"},
                {"Category", "`Category` varchar(45) NOT NULL default ''"},
                {"CellNo", "`CellNo` varchar(45) NOT NULL default ''"},
                {"ChangeDescription", "`ChangeDescription` tinyint(3) unsigned NOT NULL default '0'"},
                {"ChangePrice", "`ChangePrice` tinyint(3) unsigned NOT NULL default '0'"},
                {"City", "`City` varchar(45) NOT NULL default ''"},
                {"CityDefaultName", "`CityDefaultName` varchar(45) NOT NULL default 'City'"},
                {"ClientID", "`ClientID` int(10) unsigned NOT NULL default '0'"},
                {"Client_SupplierID", "`Client_SupplierID` int(10) unsigned NOT NULL default '0'"},
                {"ClientName", "`ClientName` varchar(450) NOT NULL default ''"},
                {"Client_SupplierName", "`Client_SupplierName` varchar(450) NOT NULL default ''"},
                {"ClientNumber", "`ClientNumber` varchar(45) NOT NULL default ''"},
                {"Client_SupplierNumber", "`Client_SupplierNumber` varchar(45) NOT NULL default ''"},
                {"CompanyID", "`CompanyID` int(10) unsigned NOT NULL default '0'"},
                {"ComputerIP", "`ComputerIP` varchar(45) NOT NULL default ''"},
                {"ComputerName", "`ComputerName` varchar(45) NOT NULL default ''"},
                {"Copies_AccInvoice", "`Copies_AccInvoice` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_CashInvoice", "`Copies_CashInvoice` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_CreditNote", "`Copies_CreditNote` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_IBT", "`Copies_IBT` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_IBTreturn", "`Copies_IBTreturn` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_Journal", "`Copies_Journal` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_Payout", "`Copies_Payout` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_PickingSlip", "`Copies_PickingSlip` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_ProformaInvoice", "`Copies_ProformaInvoice` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_Quotation", "`Copies_Quotation` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_Receipt", "`Copies_Receipt` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_Refund", "`Copies_Refund` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_SalesOrder", "`Copies_SalesOrder` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_CashPurchase", "`Copies_CashPurchase` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_CashPurchaseReturn", "`Copies_CashPurchaseReturn` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_AccPurchase", "`Copies_AccPurchase` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_DebitNote", "`Copies_DebitNote` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_Payment", "`Copies_Payment` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_CreditorJournal", "`Copies_CreditorJournal` int(10) UNSIGNED NOT NULL default '1'"},
                {"Copies_PurchaseOrder", "`Copies_PurchaseOrder` int(10) UNSIGNED NOT NULL default '1'"},
                {"ContactNo", "`ContactNo` varchar(45) NOT NULL default ''"},
                {"ConvertItemID", "`ConvertItemID` int(10) unsigned NOT NULL default '0'"},
                {"CostPrice", "`CostPrice` decimal(14,4) NOT NULL default '0.0000'"},
                {"CreditLimit", "`CreditLimit` decimal(14,2) NOT NULL default '0.00'"},
                {"CreditNoteDate", "`CreditNoteDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"CurrentValue", "`CurrentValue` decimal(14,2) NOT NULL default '0.00'"},
                {"Custom1", "`Custom1` varchar(45) NOT NULL default ''"},
                {"Custom2", "`Custom2` varchar(45) NOT NULL default ''"},
                {"Custom3", "`Custom3` varchar(45) NOT NULL default ''"},
                {"Custom4", "`Custom4` varchar(45) NOT NULL default ''"},
                {"Custom5", "`Custom5` varchar(45) NOT NULL default ''"},
                {"Custom6", "`Custom6` varchar(45) NOT NULL default ''"},
                {"CustomLabel1", "`CustomLabel1` varchar(45) NOT NULL default ''"},
                {"CustomLabel2", "`CustomLabel2` varchar(45) NOT NULL default ''"},
                {"CustomLabel3", "`CustomLabel3` varchar(45) NOT NULL default ''"},
                {"CustomLabel4", "`CustomLabel4` varchar(45) NOT NULL default ''"},
                {"CustomLabel5", "`CustomLabel5` varchar(45) NOT NULL default ''"},
                {"CustomLabel6", "`CustomLabel6` varchar(45) NOT NULL default ''"},
                {"CustomValue1", "`CustomValue1` varchar(450) NOT NULL default ''"},
                {"CustomValue2", "`CustomValue2` varchar(450) NOT NULL default ''"},
                {"CustomValue3", "`CustomValue3` varchar(450) NOT NULL default ''"},
                {"CustomValue4", "`CustomValue4` varchar(450) NOT NULL default ''"},
                {"CustomValue5", "`CustomValue5` varchar(450) NOT NULL default ''"},
                {"CustomValue6", "`CustomValue6` varchar(450) NOT NULL default ''"},
                {"CustomRequired1", "`CustomRequired1` text NOT NULL default ''"},
                {"CustomRequired2", "`CustomRequired2` text NOT NULL default ''"},
                {"CustomRequired3", "`CustomRequired3` text NOT NULL default ''"},
                {"CustomRequired4", "`CustomRequired4` text NOT NULL default ''"},
                {"CustomRequired5", "`CustomRequired5` text NOT NULL default ''"},
                {"CustomRequired6", "`CustomRequired6` text NOT NULL default ''"},
                {"Date", "`Date` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"DateCreated", "`DateCreated` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"DefaultInvoiceType", "`DefaultInvoiceType` varchar(45) NOT NULL default 'Choose'"},
                {"DefaultItemType", "`DefaultItemType` varchar(45) NOT NULL default 'Choose'"},
                {"DefaultPurchaseType", "`DefaultPurchaseType` varchar(45) NOT NULL default 'Choose'"},
                {"DeliveryAddress", "`DeliveryAddress` text NOT NULL default ''"},
                {"DepositAmount", "`DepositAmount` decimal(14,2) NOT NULL default '0.00'"},
                {"DepositDate", "`DepositDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"Description", "`Description` varchar(450) NOT NULL default ''"},
                {"Discount", "`Discount` decimal(14,2) NOT NULL default '0.00'"},
                {"DoCompleteBackup", "`DoCompleteBackup` tinyint(3) unsigned NOT NULL default '1'"},
                {"DrawerType", "`DrawerType` varchar(45) NOT NULL default 'None'"},
                {"Drawer_Comport", "`Drawer_Comport` int(10) unsigned NOT NULL default '1'"},
                {"Drawer_Kickercode1", "`Drawer_Kickercode1` int(10) unsigned NOT NULL default '27'"},
                {"Drawer_Kickercode2", "`Drawer_Kickercode2` int(10) unsigned NOT NULL default '112'"},
                {"Drawer_Kickercode3", "`Drawer_Kickercode3` int(10) unsigned NOT NULL default '0'"},
                {"Drawer_Kickercode4", "`Drawer_Kickercode4` int(10) unsigned NOT NULL default '100'"},
                {"Drawer_Kickercode5", "`Drawer_Kickercode5` int(10) unsigned NOT NULL default '100'"},
                {"Drawer_Kickercode6", "`Drawer_Kickercode6` int(10) unsigned NOT NULL default '0'"},
                {"Drawer_Kickercode7", "`Drawer_Kickercode7` int(10) unsigned NOT NULL default '0'"},
                {"Drawer_Kickercode8", "`Drawer_Kickercode8` int(10) unsigned NOT NULL default '0'"},
                {"Drawer_Slipprinter", "`Drawer_Slipprinter` varchar(45) NOT NULL default ''"},
                {"Email", "`Email` varchar(245) NOT NULL default ''"},
                {"EmailAccount", "`EmailAccount` varchar(45) NOT NULL default ''"},
                {"EmailAddress", "`EmailAddress` varchar(245) NOT NULL default ''"},
                {"EmailUserName", "`EmailUserName` varchar(245) NOT NULL default ''"},
                {"EmailPassword", "`EmailPassword` varchar(45) NOT NULL default ''"},
                {"EmailSMTPAddress", "`EmailSMTPAddress` varchar(245) NOT NULL default ''"},
                {"EmailSMTPPort", "`EmailSMTPPort` varchar(45) NOT NULL default ''"},
                {"Event", "`Event` text NOT NULL default ''"},
                {"EventID", "`EventID` int(10) unsigned NOT NULL default '0'"},
                {"ExportQuoteToSalesOrderOnly", "`ExportQuoteToSalesOrderOnly` tinyint(3) unsigned NOT NULL default '0'"},
                {"ExportSalesOrderToInvoiceOnly", "`ExportSalesOrderToInvoiceOnly` tinyint(3) unsigned NOT NULL default '0'"},
                {"ExportTransNo", "`ExportTransNo` varchar(45) NOT NULL default ''"},
                {"ExportTransType", "`ExportTransType` varchar(45) NOT NULL default ''"},
                {"Failed", "`Failed` tinyint(3) unsigned NOT NULL default '0'"},
                {"FailedReason", "`FailedReason` text NOT NULL default ''"},
                {"FaxNo", "`FaxNo` varchar(45) NOT NULL default ''"},
                {"FinalizedDate", "`FinalizedDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"FinYearStartMonth", "`FinYearStartMonth` varchar(45) NOT NULL default ''"},
                {"HideFromPurchases", "`HideFromPurchases` tinyint(3) unsigned NOT NULL default '0'"},
                {"HideFromSales", "`HideFromSales` tinyint(3) unsigned NOT NULL default '0'"},
                {"ID", "`ID` int(10) unsigned NOT NULL auto_increment"},
                {"IDNo", "`IDNo` varchar(45) NOT NULL default ''"},
                {"Industry", "`Industry` varchar(45) NOT NULL default ''"},
                {"IndustryDefaultName", "`IndustryDefaultName` varchar(45) NOT NULL default 'Industry'"},
                {"InterestOver", "`InterestOver` varchar(45) NOT NULL default 'No Interest'"},
                {"InterestValue", "`InterestValue` decimal(14,2) NOT NULL default '0.00'"},
                {"InvoiceDate", "`InvoiceDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"InvoiceNo", "`InvoiceNo` varchar(45) NOT NULL default ''"},
                {"Invoice_RefNo", "`Invoice_RefNo` varchar(45) NOT NULL default '0'"},
                {"InvoiceSize", "`InvoiceSize` varchar(45) NOT NULL default ''"},
                {"InvoiceStylePath", "`InvoiceStylePath` varchar(245) NOT NULL default ''"},
                {"InvShowRetailPriceExcl", "`InvShowRetailPriceExcl` tinyint(3) unsigned NOT NULL default '0'"},
                {"InvSlipNote", "`InvSlipNote` text NOT NULL default ''"},
                {"IsFinalized", "`IsFinalized` tinyint(3) unsigned NOT NULL default '0'"},
                {"IsForAccount", "`IsForAccount` tinyint(3) unsigned NOT NULL default '0'"},
                {"IsForDeposit", "`IsForDeposit` tinyint(3) unsigned NOT NULL default '0'"},
                {"IsForDiscount", "`IsForDiscount` tinyint(3) unsigned NOT NULL default '0'"},
                {"IsMainAccount", "`IsMainAccount` tinyint(3) unsigned NOT NULL default '0'"},
                {"IsMultiUser", "`IsMultiUser` tinyint(3) unsigned NOT NULL default '0'"},
                {"IsNegativeItem", "`IsNegativeItem` tinyint(3) unsigned NOT NULL default '0'"},
                {"IsOnPromotion", "`IsOnPromotion` tinyint(3) unsigned NOT NULL default '0'"},
                {"IsPortableDatabase", "`IsPortableDatabase` tinyint(3) unsigned NOT NULL default '0'"},
                {"IsProduct", "`IsProduct` tinyint(3) unsigned NOT NULL default '0'"},
                {"IsRefunded", "`IsRefunded` tinyint(3) unsigned NOT NULL default '0'"},
                {"ItemCodeLength", "`ItemCodeLength` int(10) unsigned NOT NULL default '6'"},
                {"ItemMaintenanceReasons", "`ItemMaintenanceReasons` text NOT NULL default ''"},
                {"ItemWeightMeasuredIn", "`ItemWeightMeasuredIn` varchar(45) NOT NULL default 'kg'"},
                {"Key", "`Key` varchar(45) NOT NULL default ''"},
                {"LastAccountInvoiceDate", "`LastAccountInvoiceDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastAccountPurchaseDate", "`LastAccountPurchaseDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastAccountTransDate", "`LastAccountTransDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastCashInvoiceDate", "`LastCashInvoiceDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastCashPurchaseDate", "`LastCashPurchaseDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastCashPurchaseReturnDate", "`LastCashPurchaseReturnDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastCashRefundDate", "`LastCashRefundDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastCashTransDate", "`LastCashTransDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastCreditNoteDate", "`LastCreditNoteDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastDatePurchased", "`LastDatePurchased` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastDateSold", "`LastDateSold` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastDebitNoteDate", "`LastDebitNoteDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastJournalDate", "`LastJournalDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastManufactureDate", "`LastManufactureDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastPaymentDate", "`LastPaymentDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastReceiptDate", "`LastReceiptDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastManufactureQty", "`LastManufactureQty` decimal(14,2) NOT NULL default '0.00'"},
                {"LastTransDate", "`LastTransDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"LastUserName", "`LastUserName` varchar(45) NOT NULL default ''"},
                {"LinkedItemID", "`LinkedItemID` int(10) unsigned NOT NULL default '0'"},
                {"LinkedItemsOptions", "`LinkedItemsOptions` varchar(45) NOT NULL default 'Hide linked items'"},
                {"LinkedItemQty", "`LinkedItemQty` decimal(14,2) NOT NULL default '0.00'"},
                {"Location", "`Location` varchar(45) NOT NULL default ''"},
                {"LogoPath", "`LogoPath` varchar(245) NOT NULL default ''"},
                {"MainClientID", "`MainClientID` int(10) unsigned NOT NULL default '0'"},
                {"MainClient_SupplierID", "`MainClient_SupplierID` int(10) unsigned NOT NULL default '0'"},
                {"MainItemID", "`MainItemID` int(10) unsigned NOT NULL default '0'"},
                {"MainSupplierID", "`MainSupplierID` int(10) unsigned NOT NULL default '0'"},
                {"ManufactureItemID", "`ManufactureItemID` int(10) unsigned NOT NULL default '0'"},
                {"ManufactureQty", "`ManufactureQty` decimal(14,2) NOT NULL default '0.00'"},
                {"MaxDiscount", "`MaxDiscount` decimal(14,2) NOT NULL default '0.00'"},
                {"MaxQty", "`MaxQty` decimal(14,2) NOT NULL default '0.00'"},
                {"MinGP", "`MinGP` decimal(14,2) NOT NULL default '0.00'"},
                {"MinQty", "`MinQty` decimal(14,2) NOT NULL default '0.00'"},
                {"Name", "`Name` varchar(45) NOT NULL default ''"},
                {"NickName", "`NickName` varchar(45) NOT NULL default ''"},
                {"Note", "`Note` text NOT NULL default ''"},
                {"OrderBy", "`OrderBy` varchar(45) NOT NULL default ''"},
                {"OrigUnitPrice", "`OrigUnitPrice` decimal(14,4) NOT NULL default '0.0000'"},
                {"Password", "`Password` varchar(45) NOT NULL default ''"},
                {"PayOutReasons", "`PayOutReasons` text NOT NULL default ''"},
                {"PaymentMethod", "`PaymentMethod` varchar(45) NOT NULL default ''"},
                {"PaymentMethods", "`PaymentMethods` text NOT NULL default ''"},
                {"PictureName", "`PictureName` varchar(145) NOT NULL default ''"},
                {"PreviousValue", "`PreviousValue` decimal(14,2) NOT NULL default '0.00'"},
                {"PriceEmbeddedPrefix", "`PriceEmbeddedPrefix` varchar(45) NOT NULL default ''"},
                {"PriceOverrideExcl1", "`PriceOverrideExcl1` decimal(14,4) NOT NULL default '0.0000'"},
                {"PriceOverrideExcl2", "`PriceOverrideExcl2` decimal(14,4) NOT NULL default '0.0000'"},
                {"PriceOverrideExcl3", "`PriceOverrideExcl3` decimal(14,4) NOT NULL default '0.0000'"},
                {"PriceOverridePassword", "`PriceOverridePassword` varchar(45) NOT NULL default ''"},
                {"PriceOverrideRule", "`PriceOverrideRule` varchar(45) NOT NULL default ''"},
                {"PriceOverrideValue", "`PriceOverrideValue` decimal(14,2) NOT NULL default '0.00'"},
                {"PrintCustom1", "`PrintCustom1` varchar(45) NOT NULL default ''"},
                {"PrintCustom2", "`PrintCustom2` varchar(45) NOT NULL default ''"},
                {"PrintCustom3", "`PrintCustom3` varchar(45) NOT NULL default ''"},
                {"PrintSellingPrice", "`PrintSellingPrice` varchar(45) NOT NULL default ''"},
                {"PrintTo", "`PrintTo` varchar(145) NOT NULL default ''"},
                {"PrintTo_AccInvoice", "`PrintTo_AccInvoice` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_CashInvoice", "`PrintTo_CashInvoice` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_CreditNote", "`PrintTo_CreditNote` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_IBT", "`PrintTo_IBT` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_IBTreturn", "`PrintTo_IBTreturn` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_Journal", "`PrintTo_Journal` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_Payout", "`PrintTo_Payout` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_PickingSlip", "`PrintTo_PickingSlip` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_ProformaInvoice", "`PrintTo_ProformaInvoice` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_Quotation", "`PrintTo_Quotation` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_Receipt", "`PrintTo_Receipt` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_Refund", "`PrintTo_Refund` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_SalesOrder", "`PrintTo_SalesOrder` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_CashPurchase", "`PrintTo_CashPurchase` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_CashPurchaseReturn", "`PrintTo_CashPurchaseReturn` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_AccPurchase", "`PrintTo_AccPurchase` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_DebitNote", "`PrintTo_DebitNote` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_Payment", "`PrintTo_Payment` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_CreditorJournal", "`PrintTo_CreditorJournal` varchar(245) NOT NULL default 'Use default printer'"},
                {"PrintTo_PurchaseOrder", "`PrintTo_PurchaseOrder` varchar(245) NOT NULL default 'Use default printer'"},
                {"ProductCode", "`ProductCode` varchar(45) NOT NULL default ''"},
                {"ProductID", "`ProductID` int(10) unsigned NOT NULL default '0'"},
                {"ProformaDefaultName", "`ProformaDefaultName` varchar(45) NOT NULL default 'Proforma Invoice'"},
                {"ProgramsToUse", "`ProgramsToUse` text NOT NULL default ''"},
                {"PromotionFromDate", "`PromotionFromDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"PromotionPriceIncl", "`PromotionPriceIncl` decimal(14,4) NOT NULL default '0.0000'"},
                {"PromotionToDate", "`PromotionToDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"ProcessLinkedItems", "`ProcessLinkedItems` tinyint(3) unsigned NOT NULL default '0'"},
                {"PurchasesID", "`PurchasesID` int(10) unsigned NOT NULL default '0'"},
                {"Qty", "`Qty` decimal(14,2) NOT NULL default '0.00'"},
                {"QtyAvailable", "`QtyAvailable` decimal(14,2) NOT NULL default '0.00'"},
                {"QtyBackup", "`QtyBackup` decimal(14,2) NOT NULL default '0.00'"},
                {"QtyCounted", "`QtyCounted` decimal(14,2) NOT NULL default '0.00'"},
                {"QtyDecimalValue", "`QtyDecimalValue` int(10) unsigned NOT NULL default '0'"},
                {"QtyFound", "`QtyFound` decimal(14,2) NOT NULL default '0.00'"},
                {"QtyPurchased", "`QtyPurchased` decimal(14,2) NOT NULL default '0.00'"},
                {"QtySold", "`QtySold` decimal(14,2) NOT NULL default '0.00'"},
                {"QtyToConvert", "`QtyToConvert` decimal(14,2) NOT NULL default '0.00'"},
                {"QtyToLink", "`QtyToLink` decimal(14,2) NOT NULL default '0.00'"},
                {"QuotationDefaultName", "`QuotationDefaultName` varchar(45) NOT NULL default 'Quotation'"},
                {"QuotationSlipNote", "`QuotationSlipNote` text NOT NULL default ''"},
                {"Reason", "`Reason` varchar(450) NOT NULL default ''"},
                {"Recipient", "`Recipient` varchar(145) NOT NULL default ''"},
                {"RegNo", "`RegNo` varchar(45) NOT NULL default ''"},
                {"RefNo", "`RefNo` varchar(45) NOT NULL default ''"},
                {"RefundDate", "`RefundDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"RelatedID", "`RelatedID` int(10) unsigned NOT NULL default '0'"},
                {"RelatedInvoiceNumber", "`RelatedInvoiceNumber` varchar(45) NOT NULL default ''"},
                {"RelatedNo", "`RelatedNo` varchar(45) NOT NULL default ''"},
                {"RelatedTransID", "`RelatedTransID` int(10) unsigned NOT NULL default '0'"},
                {"RelCashPurchaseReturnIDs", "`RelCashPurchaseReturnIDs` varchar(450) NOT NULL default ''"},
                {"RelCashPurchaseReturnQtys", "`RelCashPurchaseReturnQtys` decimal(14,2) NOT NULL default '0.00'"},
                {"RelCashRefundIDs", "`RelCashRefundIDs` varchar(450) NOT NULL default ''"},
                {"RelCashRefundQtys", "`RelCashRefundQtys` decimal(14,2) NOT NULL default '0.00'"},
                {"RelCreditNoteIDs", "`RelCreditNoteIDs` varchar(450) NOT NULL default ''"},
                {"RelCreditNoteQtys", "`RelCreditNoteQtys` decimal(14,2) NOT NULL default '0.00'"},
                {"RelCrNoteIDs", "`RelCrNoteIDs` varchar(45) NOT NULL default ''"},
                {"RelDebitNoteIDs", "`RelDebitNoteIDs` varchar(450) NOT NULL default ''"},
                {"RelDebitNoteQtys", "`RelDebitNoteQtys` decimal(14,2) NOT NULL default '0.00'"},
                {"RelDtNoteIDs", "`RelDtNoteIDs` varchar(45) NOT NULL default ''"},
                {"RelIBTreturnIDs", "`RelIBTreturnIDs` varchar(45) NOT NULL default ''"},
                {"RelIBTreturnQtys", "`RelIBTreturnQtys` decimal(14,2) NOT NULL default '0.00'"},
                {"RelPaymentIDs", "`RelPaymentIDs` varchar(45) NOT NULL default ''"},
                {"RelRcptID", "`RelRcptID` int(10) unsigned NOT NULL default '0'"},
                {"RelReceiptIDs", "`RelReceiptIDs` varchar(45) NOT NULL default ''"},
                {"RelReturnIDs", "`RelReturnIDs` varchar(45) NOT NULL default ''"},
                {"RetailPrice", "`RetailPrice` decimal(14,2) NOT NULL default '0.00'"},
                {"ReturnDate", "`ReturnDate` datetime NOT NULL default '2000-01-01 01:00:00'"},
                {"Rounding", "`Rounding` decimal(14,2) NOT NULL default '0.00'"},
                {"RoundToValue", "`RoundToValue` int(10) unsigned NOT NULL default '0'"},
                {"SalesID", "`SalesID` int(10) unsigned NOT NULL default '0'"},
                {"SalesRep", "`SalesRep` varchar(45) NOT NULL default ''"},
                {"SalesRep_User", "`SalesRep_User` varchar(45) NOT NULL default ''"},
                {"SellingOverQtyOption", "`SellingOverQtyOption` varchar(45) NOT NULL default 'warn'"},
                {"SellingPrice", "`SellingPrice` decimal(14,4) NOT NULL default '0.0000'"},
                {"SellingPriceIncl", "`SellingPriceIncl` decimal(14,2) NOT NULL default '0.00'"},
                {"SellingUnderCostOption", "`SellingUnderCostOption` varchar(45) NOT NULL default 'warn'"},
                {"Scheme", "`Scheme` varchar(45) NOT NULL default ''"},
                {"ShowAmountDueOnInvoices", "`ShowAmountDueOnInvoices` tinyint(3) unsigned NOT NULL default '1'"},
                {"ShowDiscountOnDocument", "`ShowDiscountOnDocument` tinyint(3) unsigned NOT NULL default '0'"},
                {"ShowMarginColumnInSalesScreen", "`ShowMarginColumnInSalesScreen` tinyint(3) unsigned NOT NULL default '0'"},
                {"ShowRetailPrice", "`ShowRetailPrice` varchar(45) NOT NULL default ''"},
                {"ShowSidePanelAltItems", "`ShowSidePanelAltItems` tinyint(3) unsigned NOT NULL default '0'"},
                {"ShowSidePanelItemDetails", "`ShowSidePanelItemDetails` tinyint(3) unsigned NOT NULL default '0'"},
                {"ShowSidePanelNote", "`ShowSidePanelNote` tinyint(3) unsigned NOT NULL default '0'"},
                {"ShowSidePanelPicture", "`ShowSidePanelPicture` tinyint(3) unsigned NOT NULL default '0'"},
                {"ShowTransDetailsFirstOnOK", "`ShowTransDetailsFirstOnOK` tinyint(3) unsigned NOT NULL default '0'"},
                {"SlipNote", "`SlipNote` text NOT NULL default ''"},
                {"SlipSize_AccInvoice", "`SlipSize_AccInvoice` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_CashInvoice", "`SlipSize_CashInvoice` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_CreditNote", "`SlipSize_CreditNote` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_IBT", "`SlipSize_IBT` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_IBTreturn", "`SlipSize_IBTreturn` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_Journal", "`SlipSize_Journal` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_Payout", "`SlipSize_Payout` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_PickingSlip", "`SlipSize_PickingSlip` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_ProformaInvoice", "`SlipSize_ProformaInvoice` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_Quotation", "`SlipSize_Quotation` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_Receipt", "`SlipSize_Receipt` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_Refund", "`SlipSize_Refund` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_SalesOrder", "`SlipSize_SalesOrder` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_CashPurchase", "`SlipSize_CashPurchase` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_CashPurchaseReturn", "`SlipSize_CashPurchaseReturn` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_AccPurchase", "`SlipSize_AccPurchase` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_DebitNote", "`SlipSize_DebitNote` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_Payment", "`SlipSize_Payment` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_CreditorJournal", "`SlipSize_CreditorJournal` varchar(45) NOT NULL default 'A4'"},
                {"SlipSize_PurchaseOrder", "`SlipSize_PurchaseOrder` varchar(45) NOT NULL default 'A4'"},
                {"StatementNote", "`StatementNote` text NOT NULL default ''"},
                {"Status", "`Status` varchar(45) NOT NULL default 'Active'"},
                {"StockTakeMethod", "`StockTakeMethod` varchar(45) NOT NULL default 'WallToWall'"},
                {"StockTake_ShowQtyAvailable", "`StockTake_ShowQtyAvailable` tinyint(3) unsigned NOT NULL default '0'"},
                {"StockTake_LoadRecords", "`StockTake_LoadRecords` tinyint(3) unsigned NOT NULL default '0'"},
                {"StockTake_LoadRecords_OrderBy", "`StockTake_LoadRecords_OrderBy` varchar(45) NOT NULL default 'Description'"},
                {"StockTake_LoadRecords_ShowZeroQty", "`StockTake_LoadRecords_ShowZeroQty` tinyint(3) unsigned NOT NULL default '0'"},
                {"StockTake_AfterSavingSheet", "`StockTake_AfterSavingSheet` varchar(45) NOT NULL default 'Do nothing'"},
                {"StockTake_AfterSavingSheet_PrintTo", "`StockTake_AfterSavingSheet_PrintTo` varchar(245) NOT NULL default 'Use default printer'"},
                {"StockTake_VarianceOrderBy", "`StockTake_VarianceOrderBy` varchar(45) NOT NULL default 'Order variances by Description'"},
                {"StockTake_VarianceShow", "`StockTake_VarianceShow` varchar(45) NOT NULL default 'Show variances only'"},
                {"SubCategory", "`SubCategory` varchar(45) NOT NULL default ''"},
                {"SubDescription", "`SubDescription` varchar(450) NOT NULL default ''"},
                {"SubLocation", "`SubLocation` varchar(45) NOT NULL default ''"},
                {"SupplierID", "`SupplierID` int(10) unsigned NOT NULL default '0'"},
                {"SupplierName", "`SupplierName` varchar(450) NOT NULL default ''"},
                {"SupplierNumber", "`SupplierNumber` varchar(45) NOT NULL default ''"},
                {"TaxOnInvoice", "`TaxOnInvoice` varchar(45) NOT NULL default 'Exclusive'"},
                {"TotalCost", "`TotalCost` decimal(14,4) NOT NULL default '0.0000'"},
                {"TotalCrNotesIncl", "`TotalCrNotesIncl` decimal(14,2) NOT NULL default '0.00'"},
                {"TotalDtNotesIncl", "`TotalDtNotesIncl` decimal(14,2) NOT NULL default '0.00'"},
                {"TotalDue", "`TotalDue` decimal(14,2) NOT NULL default '0.00'"},
                {"TotalExcl", "`TotalExcl` decimal(14,4) NOT NULL default '0.0000'"},
                {"TotalIncl", "`TotalIncl` decimal(14,2) NOT NULL default '0.00'"},
                {"TotalPaid", "`TotalPaid` decimal(14,2) NOT NULL default '0.00'"},
                {"TotalReturnsIncl", "`TotalReturnsIncl` decimal(14,2) NOT NULL default '0.00'"},
                {"TotalSellingExcl", "`TotalSellingExcl` decimal(14,4) NOT NULL default '0.0000'"},
                {"TotalSellingIncl", "`TotalSellingIncl` decimal(14,2) NOT NULL default '0.00'"},
                {"TotalTax", "`TotalTax` decimal(14,4) NOT NULL default '0.0000'"},
                {"TotalVAT", "`TotalVAT` decimal(14,4) NOT NULL default '0.0000'"},
                {"TransGroup", "`TransGroup` int(10) unsigned NOT NULL default '0'"},
                {"TransID", "`TransID` int(10) unsigned NOT NULL default '0'"},
                {"TransNumbersPaid", "`TransNumbersPaid` varchar(150) NOT NULL default ''"},
                {"TransType", "`TransType` varchar(45) NOT NULL default ''"},
                {"UpdateSellingPricesAfterPurchase", "`UpdateSellingPricesAfterPurchase` tinyint(3) unsigned NOT NULL default '0'"},
                {"UnitOfMeasure", "`UnitOfMeasure` varchar(45) NOT NULL default ''"},
                {"UseFirstAltCodeForPurchaseOrder", "`UseFirstAltCodeForPurchaseOrder` tinyint(3) unsigned NOT NULL default '0'"},
                {"User", "`User` varchar(45) NOT NULL default ''"},
                {"UserID", "`UserID` int(10) unsigned NOT NULL default '0'"},
                {"UserName", "`UserName` varchar(45) NOT NULL default ''"},
                {"UserRights", "`UserRights` text NOT NULL default ''"},
                {"UseThisLabel", "`UseThisLabel` varchar(45) NOT NULL default ''"},
                {"VATamount", "`VATamount` decimal(14,2) NOT NULL default '0.00'"},
                {"VATno", "`VATno` varchar(45) NOT NULL default ''"},
                {"VATrate", "`VATrate` varchar(5) NOT NULL default ''"},
                {"VatRate", "`VatRate` decimal(14,2) NOT NULL default '0.00'"},
                {"Weight", "`Weight` decimal(14,2) NOT NULL default '0.00'"},
                {"WorkWithUOM", "`WorkWithUOM` tinyint(3) unsigned NOT NULL default '0'"},
                {"WorkWithItemSubDescription", "`WorkWithItemSubDescription` tinyint(3) unsigned NOT NULL default '0'"},
                {"WorkWithGpPerItem", "`WorkWithGpPerItem` tinyint(3) unsigned NOT NULL default '0'"}
            };

        #endregion

        #region Variables for changing styles at run time.
        /// <summary>
        /// Scheme starts at Scheme.Default, and the colour fields below start with their
        /// default-scheme values.
        /// </summary>
        private Scheme scheme = Scheme.Default;
        /// <summary>
        /// Each FromArgb call here has equal red, green and blue values and full opacity, so every
        /// colour is a grey, and a higher value is lighter. The back colour is 75, the button
        /// colour 87 and the mouse-over colour 97, so hovering lightens a button. The named Gray
        /// and DimGray colours are used for the pressed and checked states.
        /// </summary>
        private Color schemeBackColor = Color.FromArgb(75, 75, 75);
        private Color schemeMouseOver = Color.FromArgb(97, 97, 97);
        private Color schemeMouseDown = Color.Gray;
        private Color schemeCheckedColor = Color.DimGray;
        private Color schemeButtonColor = Color.FromArgb(87, 87, 87);
        /// <summary>
        /// Name of the last loaded scheme, empty until a scheme is recorded, so an empty value
        /// matches no scheme name.
        /// </summary>
        private string lastLoadedScheme = string.Empty; 
        #endregion

        #endregion
        /// <summary>
        /// Builds the form in a fixed order. It creates the designer controls, calls InitEnums,
        /// maximises the window and sets the start-up texts. It then switches the thread to the
        /// invariant culture, shows the start-up tab, runs the four initialisers, attaches event
        /// handlers and fills finYearStartMonth. The field initialisers above have already run by
        /// the time the body starts.
        /// </summary>
        public MainForm()
        {
            // Runs first because the lines after it set properties on lblStartUp, tabMain and the
            // numbered labels.
            InitializeComponent();
            // InitEnums is called right after the controls and before any other setup in this
            // constructor.
            InitEnums();
            this.WindowState = FormWindowState.Maximized;

            // Start-up and welcome texts are assigned in code. label30 receives the value of
            // appName, which is read at this point in construction.
            lblStartUp.Text = "Loading PPOS";
            label17.Text = "Let's configure PPOS by clicking on the Next button...";
            label14.Text = "Welcome to PPOS";
            label23.Text = "Preparing PPOS";
            label30.Text = appName;

            // Switches the UI thread to the invariant culture. From here on, number and date
            // parsing and formatting on this thread use '.' as the decimal separator and English
            // month and day names, whatever the regional settings. For example,
            // decimal.Parse("1.5") gives 1.5 even where the local separator is a comma. Field
            // initialisers ran before this line under the machine's culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            // Selects the start-up tab, then DoEvents handles queued window messages so the tab
            // can paint before the setup below runs. DoEvents can also dispatch other queued input
            // at this point, so event handlers may run before the initialisers finish.
            tabMain.SelectedTab = pStartUp;
            System.Windows.Forms.Application.DoEvents();

            // The four Initialize calls run only after every field above exists. The message
            // controls are set up first, then the drop-down menu, the notification and the backup
            // parts.
            InitializeMessage();
            InitializeDropDownMenu();
            InitializeNotification();
            InitializeBackup();

            // Each handler is attached exactly once here, and attaching the same handler again
            // would make it run twice per event. None of these lines starts a timer.
            tConnectionStatus.Tick += new EventHandler(TimerConnectionStatus_Tick);
            TimerDashBoard.Tick += new EventHandler(TimerDashBoard_Tick);
            // DisplaySettingsChanged is a static event raised when display settings, such as
            // resolution, change. The subscription keeps a reference to this form until the
            // handler is removed.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(DisplaySettingsChanged);
            // Handler for screen change
            TimerHandelScreenRotation.Tick += new EventHandler(TimerHandelScreenRotation_Tick);
            // Maps twelve month names to 1 through 12. Because the thread culture was set to
            // invariant above, CurrentCulture returns the invariant culture here, so the keys are
            // English: i = 1 adds "January" -> 1 and i = 12 adds "December" -> 12. Add throws on a
            // duplicate key, but each form builds a new dictionary and the twelve names differ.
            for (int i = 1; i <= 12; i++)
            {
                finYearStartMonth.Add(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i), i);
            }
        }
    }
}
