/*
 * Copies inter-branch transfer (IBT), IBT return and purchase-order records from a source MySQL
 * database into target tables tagged with companyID, and sets up the main form: configuration
 * lookup, database connection, company settings and keyboard and closing behaviour. Each import
 * method reads its source rows through cmmImport and the shared rdImport reader. It collects them
 * in the shared strImport buffer and runs them as one multi-row INSERT on cmmMySql. Because all
 * import methods share the buffer and reader, they must run one after another, never at the same
 * time. The two purchase-order update methods rewrite source document numbers and must both finish
 * before the purchase-order imports run. frmMain_Load reads the configuration file, connects,
 * loads company and user settings, then starts a five-second status timer.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Buffer that every import method clears and refills; it holds one INSERT statement under
        /// construction, so only one import can use it at a time.
        /// </summary>
        StringBuilder strImport = new StringBuilder();
        /// <summary>
        /// Source-side connection and command; the import SELECTs run on cmmImport, while the built
        /// INSERTs run on cmmMySql.
        /// </summary>
        MySqlConnection cnnImport = new MySqlConnection();
        MySqlCommand cmmImport = new MySqlCommand();

        /// <summary>
        /// Copies each transfer line joined to its header into ibt_items. Returns the INSERT's
        /// affected-row count, or 1 when there are no source rows or any step throws.
        /// </summary>
        int ImportIBTItemsBatch()
        {
            // The comma join keeps only items whose DocNo matches a header, taking the date,
            // debtor and sales rep from the header; IsProduct is the constant '1' for every row.
            cmmImport.CommandText = "SELECT c.`Date`, i.DocNo AS RelatedID, c.DebtorID, i.ProductID, '1' AS IsProduct, i.ProductCode, i.Description, i.Qty, i.TotalCost, c.SalesRep FROM ibt c, ibt_items i WHERE (c.DocNo = i.DocNo)";
            strImport.Clear();
            // The reader must be closed on every path before the connection can run another
            // command, which is why each branch below calls Close.
            rdImport = cmmImport.ExecuteReader();
            // With no rows the method returns 1 without building anything, because an INSERT with
            // an empty VALUES list would be invalid SQL.
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO ibt_items (`Date`, RelatedID, ClientID, ProductID, IsProduct, ");
                    strImport.Append("ProductCode, Description, Qty, TotalCost, CompanyID, SalesRep) VALUES ");
                    while (rdImport.Read())
                    {
                        // Dates are written as "yyyy-MM-dd HH:mm:ss"; the ':' in a custom format
                        // is the culture's time separator, which the invariant culture set in the
                        // constructor keeps as a colon.
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        // Each text value is escaped and wrapped in single quotes. Values must be
                        // appended in the same order as the column list above.
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("DebtorID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("IsProduct")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductCode")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Description")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Qty")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalCost")));
                        // companyID is an int, so it is inserted without escaping; it goes before
                        // SalesRep here to match this table's column order.
                        strImport.AppendFormat("'{0}', ", companyID);
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));
                    }
                    rdImport.Close();
                    // Every row tuple ends with "),", so the last character is a stray comma; for
                    // "VALUES ('a', ...'x'),('b', ...'y')," removing one character and adding ";"
                    // gives a valid statement.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    // A 600-second timeout gives a large single statement room to finish.
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex) { rdImport.Close(); ShowMessage(MessageLocations.Middle, "Import Error", "Error Message:" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red); return 1; }
            }
            // Reached only when the source query returned no rows.
            rdImport.Close();
            return 1;
        }

        /// <summary>
        /// Copies transfer headers into ibt, renaming DocNo to TransID and Prefix to ComputerName
        /// and using TransInfo2 as the client name; it returns the row count, or 1 when the source
        /// is empty or an error occurs.
        /// </summary>
        int ImportIBTBatch()
        {
            // TotExcl is stored as TotalCost, so only the exclusive total is copied.
            cmmImport.CommandText = "SELECT `Date`, SalesRep, DebtorID, TransInfo2 AS ClientName, SlipNote, TotExcl AS TotalCost, DocNo AS TransID, Prefix AS ComputerName FROM ibt";
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO ibt (`Date`, SalesRep, ClientID, ClientName, SlipNote, TotalCost, ");
                    strImport.Append("TransID, ComputerName, CompanyID) VALUES ");
                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("DebtorID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SlipNote")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalCost")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));
                        strImport.AppendFormat("'{0}'),", companyID);
                    }
                    rdImport.Close();
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex) { rdImport.Close(); ShowMessage(MessageLocations.Middle, "Import Error", "Error Message:" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red); return 1; }
            }
            rdImport.Close();
            return 1;
        }

        /// <summary>
        /// Copies transfer-return headers into ibt_returns; it follows the same read, build, trim
        /// and execute steps as the other batch imports.
        /// </summary>
        int ImportIBTReturnBatch()
        {
            // AccountNote goes into StatementNote and RelatedNo into RelatedTransID, which links
            // each return to its originating document.
            cmmImport.CommandText = "SELECT `Date`, SalesRep, DebtorID, TransInfo2 AS ClientName, AccountNote, TotExcl AS TotalCost, DocNo AS TransID, Prefix AS ComputerName, RelatedNo FROM ibt_return";
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    // Ten columns are listed, and each row below appends exactly ten values in
                    // this order, ending with CompanyID.
                    strImport.Append("INSERT INTO ibt_returns (`Date`, SalesRep, ClientID, ClientName, StatementNote, TotalCost, ");
                    strImport.Append("TransID, ComputerName, RelatedTransID, CompanyID) VALUES ");
                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("DebtorID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("AccountNote")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalCost")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedNo")));
                        strImport.AppendFormat("'{0}'),", companyID);
                    }
                    rdImport.Close();
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex) { rdImport.Close(); ShowMessage(MessageLocations.Middle, "Import Error", "Error Message:" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red); return 1; }
            }
            rdImport.Close();
            return 1;
        }

        /// <summary>
        /// Copies return lines joined to their return headers into ibt_returns_items, including the
        /// per-line Reason column.
        /// </summary>
        int ImportIBTReturnItemsBatch()
        {
            // Only items whose DocNo matches an ibt_return header are selected; header Date,
            // DebtorID and SalesRep are repeated on every line.
            cmmImport.CommandText = "SELECT c.`Date`, i.DocNo AS RelatedID, c.DebtorID, i.ProductID, i.Reason, '1' AS IsProduct, i.ProductCode, i.Description, i.Qty, i.TotalCost, c.SalesRep FROM ibt_return c, ibt_return_items i WHERE (c.DocNo = i.DocNo)";
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO ibt_returns_items (`Date`, RelatedID, ClientID, ProductID, Reason, IsProduct, ProductCode, ");
                    strImport.Append("Description, Qty, TotalCost, CompanyID, SalesRep) VALUES ");
                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("DebtorID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Reason")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("IsProduct")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductCode")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Description")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Qty")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalCost")));
                        // As in the IBT items import, CompanyID comes before SalesRep, matching
                        // the column list.
                        strImport.AppendFormat("'{0}', ", companyID);
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));
                    }
                    rdImport.Close();
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex) { rdImport.Close(); ShowMessage(MessageLocations.Middle, "Import Error", "Error Message:" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red); return 1; }
            }
            rdImport.Close();
            return 1;
        }
        
        /// <summary>
        /// Rewrites each purchase order's DocNo to its ID in the source table so that DocNo is the
        /// same as ID. Returns the affected-row count, and returns 1 both for zero rows and on
        /// error.
        /// </summary>
        int UpdatePurchaseOrdersSourceTables()
        {
            try
            {
                // Every purchase_order row is updated, since the statement has no WHERE clause.
                cmmImport.CommandText = "UPDATE purchase_order SET DocNo = ID";

                cmmImport.CommandTimeout = 600;
                int rowCount = cmmImport.ExecuteNonQuery();
                // Zero is turned into 1, so callers cannot tell "nothing changed" from "one row
                // changed" or from a failure.
                if (rowCount == 0) return 1;
                return rowCount;
            }
            catch (Exception ex) { ShowMessage(MessageLocations.Middle, "Problem preparing source tables - purchase orders", "Error Message:" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red); return 1; }
        }

        /// <summary>
        /// Points each purchase-order item at its header's ID. It must run while
        /// purchase_order.DocNo still holds the original numbers, that is before
        /// UpdatePurchaseOrdersSourceTables. Otherwise the join below finds no matching DocNo.
        /// </summary>
        int UpdatePurchaseOrdersItemsSourceTables()
        {
            try
            {
                // Items are matched on both DocNo and Prefix, so items from different prefixes
                // sharing a DocNo are assigned to their own header.
                cmmImport.CommandText = "UPDATE purchase_order c, purchase_order_items i SET i.DocNo = c.ID WHERE (i.DocNo = c.DocNo) AND (i.Prefix = c.Prefix)";

                cmmImport.CommandTimeout = 600;
                int rowCount = cmmImport.ExecuteNonQuery();
                if (rowCount == 0) return 1;
                return rowCount;
            }
            catch (Exception ex) { ShowMessage(MessageLocations.Middle, "Problem preparing source tables - purchase_order_items", "Error Message:" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red); return 1; }
        }
        
        /// <summary>
        /// Copies purchase-order lines joined to their headers into purchase_orders_items, working
        /// out line totals in the SELECT. After both update methods have run, the join uses header
        /// IDs on both sides.
        /// </summary>
        int ImportPurchaseOrdersItemsBatch()
        {
            // Totals are derived per line; for example, Qty 3, AvgCostExcl 10 and Tax 4.5 give
            // TotalExcl 30, TotalVAT 4.5 and TotalIncl 34.5.
            cmmImport.CommandText = "SELECT c.`Date`, i.DocNo AS RelatedID, c.SupplierID, i.ProductID, '1' AS IsProduct, i.ProductCode, i.Description, i.Qty, Qty * AvgCostExcl AS TotalExcl, Tax AS TotalVAT, ((Qty * AvgCostExcl) + Tax) AS TotalIncl, c.`User` FROM purchase_order c, purchase_order_items i WHERE (c.DocNo = i.DocNo)";
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO purchase_orders_items (`Date`, RelatedID, SupplierID, ProductID, IsProduct, ");
                    strImport.Append("ProductCode, Description, Qty, TotalExcl, TotalVAT, TotalIncl, ");
                    strImport.Append("CompanyID, `User`) VALUES ");
                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("IsProduct")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductCode")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Description")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Qty")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        strImport.AppendFormat("'{0}', ", companyID);
                        // `User` is the last column of the list, so this tuple closes with "),".
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("User")));
                    }
                    rdImport.Close();
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex) { rdImport.Close(); ShowMessage(MessageLocations.Middle, "Import Error - Cash Purchase Items", "Error Message:" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red); return 1; }
            }
            rdImport.Close();
            return 1;
        }

        /// <summary>
        /// Copies purchase-order headers into purchase_orders, mapping OrderNo to RefNo, TransInfo2
        /// to SupplierName, DocNo to TransID and Prefix to ComputerName.
        /// </summary>
        int ImportPurchaseOrdersBatch()
        {
            // TransID takes DocNo, which matches the header ID only after
            // UpdatePurchaseOrdersSourceTables has run.
            cmmImport.CommandText = "SELECT `Date`, `User`, SupplierID, TransInfo2 AS SupplierName, SlipNote, OrderNo AS RefNo, TotExcl AS TotalExcl, TotTax AS TotalVAT, TotIncl AS TotalIncl, DocNo AS TransID, Prefix AS ComputerName FROM purchase_order";
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO purchase_orders (`Date`, `User`, SupplierID, SupplierName, SlipNote, RefNo, ");
                    strImport.Append("TotalExcl, TotalVAT, TotalIncl, ");
                    strImport.Append("TransID, ComputerName, CompanyID) VALUES ");
                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("User")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SlipNote")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RefNo")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));
                        strImport.AppendFormat("'{0}'),", companyID);
                    }
                    rdImport.Close();
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex) { rdImport.Close(); ShowMessage(MessageLocations.Middle, "Import Error - Purchase Orders Batch", "Error Message:" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red); return 1; }
            }
            rdImport.Close();
            return 1;
        }

        /// <summary>
        /// Borderless popup form hosting flpMenu; frmMain_Activated hides it whenever the main form
        /// regains focus.
        /// </summary>
        public Form frmPopupMenu = new Form();

        FlowLayoutPanel flpMenu = new FlowLayoutPanel();

        /// <summary>
        /// Table for item data, and the control that opened the popup menu.
        /// </summary>
        DataTable itemData = new DataTable();
        public Control callingControl = new Control();

        //database/server variables
        bool connSuccess = false; string mainConfPath = string.Empty;
        /// <summary>
        /// Connection settings filled by OpenNavigatorConfFromXML. serverName may be replaced by
        /// the local IP when the fallback connection succeeds.
        /// </summary>
        public string databaseName = string.Empty, pposInstallationPath = string.Empty,
            serverName = string.Empty, portName = string.Empty, userName = string.Empty, password = string.Empty,
            currentUserName = string.Empty;

        /// <summary>
        /// Current application state; it starts as appState.NA.
        /// </summary>
        public appState currState = appState.NA;

        // company and selected settings
        public int companyID = 0; public string companyName = string.Empty;
        /// <summary>
        /// Decides whether GetCurrentLoggedInUser queries workstation_state. Set from the companies
        /// table at load.
        /// </summary>
        public bool isMultiUser = false;

        // component for the designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fires every 5000 ms once the load connects; its handler is attached in the constructor.
        /// </summary>
        System.Windows.Forms.Timer tConnectionStatus = new System.Windows.Forms.Timer();
        bool isConnected = false;

        /// <summary>
        /// Main connection and command, shared by the settings queries and by every import INSERT.
        /// </summary>
        public MySqlConnection cnnMySql = new MySqlConnection();
        public MySqlCommand cmmMySql = new MySqlCommand();

        /// <summary>
        /// Forms and controls for the modal message box built by InitializeMessage; frmMask is a
        /// mask form closed with it on exit.
        /// </summary>
        Form frmMask = new Form();
        Form FrmMessage = new Form();
        TableLayoutPanel tlpMessage = new TableLayoutPanel();
        Label lblMessage = new Label();
        Label lblSubMessage = new Label();
        Button btnMessageOK = new Button();
        Button btnMessageCancel = new Button();
        Button btnMessageClose = new Button();
        //main message boolean returns
        public MessageReturn msgReturn = MessageReturn.NA;

        /// <summary>
        /// Notification window controls, set up by InitializeNotification.
        /// </summary>
        Form FrmNotification = new Form();
        TableLayoutPanel tlpNotification = new TableLayoutPanel();
        Label lblNotificationMessage = new Label();
        Label lblNotificationSubMessage = new Label();

        // options color scheme variables
        Color schemeBackColor = Color.FromArgb(75, 75, 75);
        /// <summary>
        /// Colour scheme values; the SetScheme_* methods called from LoadScheme replace them.
        /// </summary>
        Color schemeMouseOver = Color.FromArgb(97, 97, 97);
        Color schemeMouseDown = Color.Gray;
        Color schemeCheckedColor = Color.DimGray;
        Color schemeButtonColor = Color.FromArgb(87, 87, 87);

        /// <summary>
        /// Builds the form: designer controls first, so the message, popup and notification setup
        /// can use them.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            // Invariant culture keeps number and date text culture-neutral, for example "1.5" and
            // "HH:mm:ss" with a colon, whatever the machine's regional settings.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            InitializeMessage();
            InitializePopUp();
            InitializeNotification();

            // The timer only ticks after frmMain_Load calls Start on a successful connection.
            tConnectionStatus.Tick += new EventHandler(tConnectionStatus_Tick);
            // The flyout is given this form as its owner.
            Rightflyout = new frmFlyOut(this);
            tabMain.SelectedTab = pWelcome;
        }

        /// <summary>
        /// Lists the files directly in searchFolder, without subfolders, and on a case-insensitive
        /// name match for configuration.xml records both its path and its folder.
        /// </summary>
        void FindFile(string searchFolder)
        {
            string[] confFiles = Directory.GetFiles(searchFolder);
            foreach (string currentFile in confFiles)
            {
                // If more than one name matches, the last one listed wins.
                if (Path.GetFileName(currentFile).ToLower() == "configuration.xml") { mainConfPath = currentFile; pposInstallationPath = Directory.GetParent(currentFile).ToString(); }
            }
        }

        #region Load Database Info From Xml

        /// <summary>
        /// Searches upward from the executable's folder for configuration.xml, then reads the
        /// connection settings, last company and colour scheme from it.
        /// </summary>
        void OpenNavigatorConfFromXML()
        {
            string searchFolder = System.AppDomain.CurrentDomain.BaseDirectory;
            string folderItem = searchFolder;
            int dirLoopCount = 0;
            // When BaseDirectory ends in a separator, the first GetParent only removes it, so the
            // executable's folder is searched first and each later pass climbs one level.
            do
            {
                dirLoopCount += 1;
                // At the drive root GetParent returns null, so the same root folder is searched
                // again on each pass until the 100-pass limit ends the loop.
                if (Directory.GetParent(folderItem) != null) { folderItem = Directory.GetParent(folderItem).ToString(); }
                FindFile(folderItem);
                if (dirLoopCount == 100) { break; }
            } while (mainConfPath.Length == 0);
            //get main configuration settings for mysql
            if (mainConfPath.Length > 0)
            {
                // Streaming reader that looks at each node in turn and picks out known element
                // names.
                XmlTextReader reader = new XmlTextReader(mainConfPath);
                // With a null resolver, external DTDs and entities are not fetched.
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    // The "ip" name is compared without regard to case and without the element
                    // check that the other names use.
                    if (String.Compare(reader.Name, "ip", true) == 0) serverName = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "user_name") userName = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "database_name") databaseName = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "port_name") portName = reader.ReadString();
                    // A non-empty password is passed through EncryptDecrypt.Decrypt before use; an
                    // empty one stays empty.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "password") { password = reader.ReadString(); if (password.Length > 0) password = EncryptDecrypt.Decrypt(password); }

                    // Convert.ToInt32 throws on non-numeric text, and nothing here catches it.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "lastCompanyID") companyID = Convert.ToInt32(reader.ReadString());
                    // The company name is appended to the window title each time this element is
                    // met.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "lastCompanyName") { companyName = reader.ReadString(); this.Text += "  -  " + companyName; lblCompanyName.Text = companyName; }
                    
                    // The scheme name is lowercased, and LoadScheme compares it without regard to
                    // case anyway.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "scheme")
                    { LoadScheme(reader.ReadString().ToLower()); }                }
                reader.Close();
            }
            else
            {
                // Without a configuration file the message is shown and the application is told to
                // exit.
                ShowMessage(
                    MessageLocations.Middle,
                    "Configuration file missing",
                    "Run the initial configuration of the main PPOS program first.",
                    string.Empty, string.Empty, false, false, true, MessageColor.Red);
                Application.Exit();
            }
        }

        /// <summary>
        /// Applies one of eight named colour schemes, ignoring case; an unknown name leaves the
        /// current colours unchanged.
        /// </summary>
        void LoadScheme(string scheme)
        {
            if (String.Compare(scheme, "default", true) == 0) SetScheme_Default(); else
                if (String.Compare(scheme, "blue", true) == 0) SetScheme_Blue(); else
                    if (String.Compare(scheme, "brown", true) == 0) SetScheme_Brown(); else
                        if (String.Compare(scheme, "green", true) == 0) SetScheme_Green(); else
                            if (String.Compare(scheme, "red", true) == 0) SetScheme_Red(); else
                                if (String.Compare(scheme, "pink", true) == 0) SetScheme_Pink(); else
                                    if (String.Compare(scheme, "bonsai", true) == 0) SetScheme_Bonsai(); else
                                        if (String.Compare(scheme, "black", true) == 0) SetScheme_Black();
        }

        

        #endregion

        /// <summary>
        /// In multi-user mode, sets currentUserName to the last user recorded for this workstation,
        /// matched by computer name or IP within the current company; otherwise it does nothing.
        /// </summary>
        void GetCurrentLoggedInUser()
        {
            if (isMultiUser)
            {
                // Needs companyID, which frmMain_Load sets before calling this.
                cmmMySql.CommandText = "SELECT LastUserName FROM workstation_state WHERE CompanyID = @companyID AND (ComputerName = @computerName OR ComputerIP = @computerIP)";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@companyID", companyID);
                cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());
                // Only the first matching row is read; with no match, currentUserName keeps its
                // earlier value.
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

        #region Load Database Info From Xml
        /// <summary>
        /// Load sequence: read the configuration, connect, then load company, user, privileges and
        /// settings, or show a connection error.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            OpenNavigatorConfFromXML();

            // Lets the wait cursor and the updated title paint before the blocking connection
            // attempt.
            Application.DoEvents();
            // ConnectToDB returns 1 for success; any other value is an error code used below.
            int errNo = ConnectToDB(
              serverName,
              portName,
              databaseName,
              userName,
              password);

            // if unsuccessfull using the ip in the xml, connect using the installation ip
            if (errNo == 1) { isConnected = true; }
            else
            {
                // Fallback attempt against this machine's own IP with the same port, database and
                // credentials.
                string ipAddress = GetCurrentIP();
                int errNo2 = ConnectToDB(
                ipAddress,
                portName,
                databaseName,
                userName,
                password);
                // On fallback success serverName is replaced, so later messages and connections
                // use the IP that worked.
                if (errNo2 == 1) { isConnected = true; serverName = ipAddress; }
            }
            
            // Company values read from the database replace the ones taken from the XML file.
            if (isConnected)
            {
                // load the company details and other settings
                cmmMySql.CommandText = "SELECT c.Name, c.ID, c.Scheme, c.IsMultiUser FROM companies c, workstation_state w WHERE c.ID = w.CompanyID AND (w.ComputerName = @computerName OR w.ComputerIP = @computerIP)";
                // The workstation is matched by computer name or by IP, and only the first
                // matching company row is used.
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    // IsMultiUser is read as a 16-bit integer; any non-zero value gives true.
                    isMultiUser = Convert.ToBoolean(drMySql.GetInt16("IsMultiUser"));
                    companyName = drMySql.GetString("Name");
                    // ID is read as Int16 and then widened into the int field.
                    companyID = drMySql.GetInt16("ID");
                    LoadScheme(drMySql.GetString("Scheme"));
                }
                drMySql.Close();
                cmmMySql.Parameters.Clear();
                // Must follow the company query, because it depends on the isMultiUser and
                // companyID values set there.
                GetCurrentLoggedInUser();
                LoadUserPrivileges();
                LoadDefaultConfig();
                LoadFromXML();

                
                isConnected = true;
                // Status checks start only after a successful connection, at 5-second intervals.
                tConnectionStatus.Interval = 5000;
                tConnectionStatus.Start();
                SetButtonBarState(btnBarStates.Main);
                tabMain.SelectedTab = pMain;
            }
            else
            {
                string errText = string.Empty;
                // The message is chosen from the first attempt's code; 0 and AccessDenied have
                // their own text, and every other code names the server.
                switch (errNo)
                {
                    case 0:
                        errText = "Connection was made, but with errors. \nCheck your username or password, then try again.";
                        break;
                    // The cast allows the MySQL error enum value to be used as a case label for
                    // the int code.
                    case (int)MySqlErrorCode.AccessDenied:
                        errText = "Cannot connect to the server. \nCheck the Database Name, IP/Host Name or Port Number in the advanced settings below, then try again.";
                        break;
                    default:
                        errText = "Cannot Connect to Server: " + serverName +
                        "\nCheck if the server is running in the Server Console, then try again.";
                        break;
                }
                ShowMessage(
                    MessageLocations.Middle,
                    "Connection failure. Import from PPOS2 will close now.",
                    "Error Message: " + errText,
                    string.Empty, string.Empty, false, false, true, MessageColor.Red);
            }

            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// When the main form is activated, the right flyout is hidden unless it was visible when a
        /// message was shown; that flag is cleared for the next activation. Any open popup menu is
        /// hidden too.
        /// </summary>
        void frmMain_Activated(object sender, EventArgs e)
        {
            if (Rightflyout.Visible & !Rightflyout.flyOutWasVisibleOnMessage)
            { Rightflyout.Hide(); }
            else Rightflyout.flyOutWasVisibleOnMessage = false;
            if (frmPopupMenu.Visible) frmPopupMenu.Visible = false;
        }

        /// <summary>
        /// Escape acts like the Previous button and F9 like the Next button.
        /// </summary>
        void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    btnPrev.PerformClick();
                    break;
                case Keys.F9:
                    btnNext.PerformClick();
                    break;
            }
        }

        void frmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            // Replaces typed characters: a comma (44) becomes a period (46), an apostrophe (39)
            // becomes a backtick (96), and a backslash (92) becomes a forward slash (47).
            if (key == (char)44)
            {
                // Handled stays false, so the replaced character is still passed on to the
                // control.
                e.KeyChar = (char)46;
                e.Handled = false;
            }
            else
                if (key == (char)39)
                {
                    e.KeyChar = (char)96;
                    e.Handled = false;
                }
                else
                    if (key == (char)92)
                    {
                        e.KeyChar = (char)47;
                        e.Handled = false;
                    }
        }

        /// <summary>
        /// A user close asks for confirmation and Cancel keeps the form open; any other close
        /// reason skips the prompt. In both closing cases the mask and message forms are closed.
        /// </summary>
        void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Blocks until the user picks Proceed or Cancel; only a Cancel result stops the
                // close.
                if (ShowMessage(
                    MessageLocations.Middle,
                    "Close Program",
                    "This will close Import from PPOS2.",
                    "&Proceed", "&Cancel", true, true, false,
                    MessageColor.Green) == MessageReturn.Cancel) e.Cancel = true;
                else { frmMask.Close(); FrmMessage.Close(); }
            }
            else { frmMask.Close(); FrmMessage.Close(); }
        }
        
        /// <summary>
        /// Standard dispose pattern: designer components are released only when disposing
        /// explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
