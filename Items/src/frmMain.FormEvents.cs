/*
 * Runs the main form's startup, bulk price and field updates, and keyboard and window handling for
 * an item maintenance screen backed by MySQL. At load it walks up parent folders to find
 * configuration.xml, reads connection and company settings from it, lets Session.xml in the same
 * folder override them, then connects and loads company, user, privileges and defaults before
 * choosing the first screen. OpenNavigatorConfFromXML must run before OpenSessionXML, because the
 * session file's folder comes from pposInstallationPath, which FindFile sets. Every query shares
 * the single cmmMySql command and its connection, so each use replaces CommandText and, where
 * parameters are needed, clears them first.
 */
#pragma warning disable CS0168
#pragma warning disable CS0219
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Text;
using System.Reflection;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Xml;

using MySql.Data.MySqlClient;
using MyControls;
using FastReport;
using FastReport.MySQL;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Logic
        /// <summary>
        /// Returns an empty string on success, or the exception message if building or running the
        /// SQL throws. The SET clause comes from the caption of btnBulkChange and the optional
        /// filter from btnBulkWhere. All statements for one run go into a single command text and
        /// are executed in one call.
        /// </summary>
        private string DoBulkChanges() {
            this.Cursor = Cursors.WaitCursor;
            string err = String.Empty;
            string setFormat = String.Empty;
            string extSetFormat = String.Empty;
            string whereFormat;
            // cmmMySql is shared by the whole form, so parameters left over from earlier queries
            // are removed before this run adds its own.
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@bulkTo", txtBulkTo.Text);
            // @bulkEquals holds the value the optional Category, Sub Category, Location or Sub
            // Location filter must match.
            cmmMySql.Parameters.AddWithValue("@bulkEquals", btnBulkEquals.Text);
            //determin the change type
            if (btnBulkChange.Text == "Qty Available") {
                setFormat = "QtyAvailable = @bulkTo";
            }
            else if (btnBulkChange.Text == "Max. Discount") {
                setFormat = "MaxDiscount = @bulkTo";
            }
            else if (btnBulkChange.Text == "Mark Up%") {
                // MySQL evaluates single-table UPDATE assignments from left to right, so
                // SellingPriceIncl is built from the new SellingPrice. For example, cost 100 at a
                // mark-up of 25 gives 125, and a VatRate of 15 then gives 143.75 incl.
                setFormat = "SellingPrice = CostPrice * (1 + (@bulkTo/100)), SellingPriceIncl = SellingPrice * (1 + (VatRate/100))";
            }
            else if (btnBulkChange.Text == "GP%") {
                // Gross profit is taken on the selling price, so cost 100 at a GP of 20% gives 100
                // / 0.8 = 125, not 120. A GP of 100 or more gives no price, so both prices stay as
                // they are. The incl price again follows the new SellingPrice because of the
                // assignment order.
                setFormat = "SellingPrice = IF(@bulkTo < 100, CostPrice / (1 - (@bulkTo/100)), SellingPrice), SellingPriceIncl = IF(@bulkTo < 100, SellingPrice * (1 + (VatRate/100)), SellingPriceIncl)";
            }
            else if (btnBulkChange.Text == "Tax Rate (Update Selling Price Excl)" | btnBulkChange.Text == "Tax Rate (Update Selling Price Incl)") {
                // Both tax-rate choices only store the new rate here. The price that must follow
                // the new rate is recalculated by a second statement that is appended after this
                // one.
                setFormat = "VatRate = @bulkTo";
            }
            else if (btnBulkChange.Text == "Category") {
                setFormat = "Category = @bulkTo";
            }
            else if (btnBulkChange.Text == "Sub Category") {
                setFormat = "SubCategory = @bulkTo";
            }
            else if (btnBulkChange.Text == "Location") {
                setFormat = "Location = @bulkTo";
            }
            else if (btnBulkChange.Text == "Sub Location") {
                setFormat = "SubLocation = @bulkTo";
            }
            else if (btnBulkChange.Text == "Main Supplier") {
                // A caption of "none", in any letter case, clears the supplier link by writing 0
                // and needs no lookup.
                if (String.Compare(btnBulkMainSupplier.Text, "none", true) == 0)
                    setFormat = "MainSupplierID = 0";
                else {
                    cmmMySql.Parameters.AddWithValue("@supplierName", btnBulkMainSupplier.Text);
                    // This lookup reuses the shared command and overwrites its CommandText. The
                    // UPDATE text built later replaces it before execution.
                    cmmMySql.CommandText = string.Format("SELECT SupplierID FROM suppliers WHERE CompanyID = {0} AND Name = @supplierName", companyID);
                    // The supplier ID is quoted straight into the SET clause. If no supplier has
                    // that name, ExecuteScalar returns null and Convert.ToString turns it into an
                    // empty string.
                    setFormat = "MainSupplierID = '" + Convert.ToString(cmmMySql.ExecuteScalar()) + "'";
                }
            }
            else if (btnBulkChange.Text == "Change Selling Price by X %") {
                // Increase form: 10 on a price of 200 gives 200 * 1.1 = 220. Both the excl and the
                // incl price are scaled by the same factor.
                string incrementStr = String.Format("{0} = {0} * (1 + ({2}/100)), {1} = {1} * (1 + ({2}/100))", "SellingPrice", "SellingPriceIncl", "@bulkTo");
                // The first character is always dropped, so @bulkToAbs only makes sense when the
                // text starts with '-'. For "-10" it becomes "10".
                cmmMySql.Parameters.AddWithValue("@bulkToAbs", txtBulkTo.Text.Remove(0,1));
                string reductStr = String.Format("{0} = {0} - ({0} * ({2}/100)), {1} = {1} - ({1} * ({2}/100))", "SellingPrice", "SellingPriceIncl", "@bulkToAbs");
                // Reduction form: "-10" on 200 gives 200 - (200 * 10 / 100) = 180. The choice
                // depends only on whether the first character is '-'.
                if (txtBulkTo.Text[0] == '-') setFormat = reductStr; else setFormat = incrementStr;
            }
            else if (btnBulkChange.Text == "Min. GP%") {
                setFormat = "MinGP = @bulkTo";
            }
            //determen the where illement
            whereFormat = String.Empty;
            // "None" adds no filter. Any caption other than the four listed below also leaves
            // whereFormat empty, so no extra condition is added.
            if (btnBulkWhere.Text != "None") {
                if (btnBulkWhere.Text == "Category")
                    whereFormat = "Category = @bulkEquals";
                else if (btnBulkWhere.Text == "Sub Category")
                    whereFormat = "SubCategory = @bulkEquals";
                else if (btnBulkWhere.Text == "Location")
                    whereFormat = "Location = @bulkEquals";
                else if (btnBulkWhere.Text == "Sub Location")
                    whereFormat = "SubLocation = @bulkEquals";
            }
            //run mysql query
            try {
                // Collects one or more semicolon-separated statements so they all run through a
                // single ExecuteNonQuery.
                StringBuilder strBuilder = new StringBuilder();
                // Applies the change to every active product of the current company, narrowed only
                // by the optional filter.
                if (optBulkAllItems.Checked) {
                    if (whereFormat.Length > 0)
                        strBuilder.AppendFormat("UPDATE products SET {0} WHERE CompanyID = {1} AND `Status` = 'Active' AND {2};", setFormat, companyID, whereFormat);
                    else
                        strBuilder.AppendFormat("UPDATE products SET {0} WHERE CompanyID = {1} AND `Status` = 'Active';", setFormat, companyID);
                    // The follow-up statement runs after the VatRate update in the same batch, so
                    // its VatRate <> 0 test sees the new rate. Excl example: incl 115 at a new
                    // rate of 15 gives 115 / 1.15 = 100. Incl example: excl 100 at 15 gives 115. A
                    // new rate of 0 matches no rows, so neither price changes.
                    if (btnBulkChange.Text == "Tax Rate (Update Selling Price Excl)")
                        strBuilder.AppendFormat("UPDATE products SET SellingPrice = SellingPriceIncl / ( 1 + (@bulkTo/100)) WHERE VatRate <> 0 AND CompanyID = {0} AND `Status` = 'Active'{1};", companyID, whereFormat.Length > 0 ? " AND " + whereFormat : String.Empty);
                    else if (btnBulkChange.Text == "Tax Rate (Update Selling Price Incl)")
                        strBuilder.AppendFormat("UPDATE products SET SellingPriceIncl = SellingPrice * ( 1 + (@bulkTo/100)) WHERE VatRate <> 0 AND CompanyID = {0} AND `Status` = 'Active'{1};", companyID, whereFormat.Length > 0 ? " AND " + whereFormat : String.Empty);
                    cmmMySql.CommandText = strBuilder.ToString();
                    cmmMySql.ExecuteNonQuery();
                    // Only the quantity change is reflected on screen here. Every row currently in
                    // the search grid shows the new value.
                    if (btnBulkChange.Text == "Qty Available") {
                        // Spaces are removed first because quantities are shown with a space as
                        // the group separator, for example "1 250" becomes 1250. The thread
                        // culture is invariant, so '.' is the decimal point.
                        decimal newQty = Convert.ToDecimal(txtBulkTo.Text.Replace(" ", ""));
                        foreach (DataGridViewRow grdRow in grdItemSearch.Rows) {
                            grdItemSearch[cItemQtyAvailable.Index, grdRow.Index].Value = FormatQty(newQty);
                        }
                    }
                } else if (optBulkSelItems.Checked) {
                    // Only the rows selected in the search grid are changed. Each row gets its own
                    // UPDATE, all sharing one command.
                    string itemCode = String.Empty;
                    for (int i = 0; i <= grdItemSearch.SelectedRows.Count - 1; i++) {
                        // EditedFormattedValue is used, so a product ID cell that is still being
                        // edited contributes its current text.
                        itemCode = grdItemSearch[cItemID.Index, grdItemSearch.SelectedRows[i].Index].EditedFormattedValue.ToString();
                        // The parameter name carries the loop index (@itemCode0, @itemCode1, and
                        // so on), so every statement in the batch can refer to its own item in the
                        // one command.
                        cmmMySql.Parameters.AddWithValue("@itemCode" + i, itemCode);
                        decimal fmtNum;
                        fmtNum = 0;
                        if (whereFormat.Length > 0)
                            strBuilder.AppendFormat("UPDATE products SET {0} WHERE CompanyID = {1} AND `Status` = 'Active' AND ProductID = @itemCode{2} AND {3};", setFormat, companyID, i, whereFormat);
                        else
                            strBuilder.AppendFormat("UPDATE products SET {0} WHERE CompanyID = {1} AND `Status` = 'Active' AND ProductID = @itemCode{2};", setFormat, companyID, i);
                        if (btnBulkChange.Text == "Tax Rate (Update Selling Price Excl)") {
                            // In this branch the new rate is written into the SQL as a formatted
                            // decimal instead of using @bulkTo. With the invariant culture set in
                            // the constructor, it prints with '.' as the decimal point.
                            fmtNum = Convert.ToDecimal(txtBulkTo.Text.Replace(" ", ""));
                            strBuilder.AppendFormat("UPDATE products SET SellingPrice = SellingPriceIncl / ( 1 + ({0}/100)) WHERE VatRate <> 0 AND CompanyID = {1} AND ProductID = @itemCode{2} AND `Status` = 'Active'{3};", fmtNum, companyID, i, whereFormat.Length > 0 ? " AND " + whereFormat : String.Empty);
                        }
                        else if (btnBulkChange.Text == "Tax Rate (Update Selling Price Incl)") {
                            fmtNum = Convert.ToDecimal(txtBulkTo.Text.Replace(" ", ""));
                            strBuilder.AppendFormat("UPDATE products SET SellingPriceIncl = SellingPrice * ( 1 + ({0}/100)) WHERE VatRate <> 0 AND CompanyID = {1} AND ProductID = @itemCode{2} AND `Status` = 'Active'{3};", fmtNum, companyID, i, whereFormat.Length > 0 ? " AND " + whereFormat : String.Empty);
                        }
                        else if (btnBulkChange.Text == "Qty Available") {
                            fmtNum = Convert.ToDecimal(txtBulkTo.Text.Replace(" ", ""));
                            // The grid cell is updated inside the loop, before the batch below is
                            // executed.
                            grdItemSearch[cItemQtyAvailable.Index, grdItemSearch.SelectedRows[i].Index].Value = FormatQty(fmtNum);
                        }
                    }
                    // All per-item statements built in the loop run together here.
                    cmmMySql.CommandText = strBuilder.ToString();
                    cmmMySql.ExecuteNonQuery();
                }
                this.Cursor = Cursors.Default;
                return err;
            }
            catch (Exception ex) {
                // The cursor is restored on the error path too, so the form does not stay in the
                // wait cursor after a failed update.
                this.Cursor = Cursors.Default;
                err = ex.Message;
                return err;
            }
        }
        /// <summary>
        /// The drop-down menu is a separate borderless-style form holding a flow panel of choices.
        /// Its rows come from dropDownItemData, and callingControl is the control that opened it.
        /// </summary>
        private Form frmDropDownMenu = new Form();
        private FlowLayoutPanel flpDropDownMenu = new FlowLayoutPanel();
        private DataTable dropDownItemData = new DataTable();
        private Control callingControl = new Control();
        /// <summary>
        /// Width of a vertical scroll bar plus a 5-pixel margin, read once from the system metrics.
        /// </summary>
        private int vertScrollWidth = SystemInformation.VerticalScrollBarWidth + 5;
        private string origManufactureQty = string.Empty;
        private string prevManufactureItemCode = string.Empty;
        private string prevManufactureQty = string.Empty;
        private DataTable linkedItems = new DataTable();
        private bool changeQtyAvailable = false;
        private bool useTools = true;
        private bool changeTaxRate = false;
        private bool changeCostPrice = false;
        private bool allowStockTake = false;
        private bool allowStockTake_DoPreparation = false;
        private bool allowStockTake_DoDuringStockTake = false;
        private bool allowStockTake_DoFinalizing = false;
        private bool allowBulkChanges = false;
        private bool allowQtyMaintenance = false;
        private bool allowQtyConverter = false;
        private bool allowManufacturing = false;
        private bool allowLabelGenerator = false;
        private bool canAddItems = false;
        private bool canEditItems = false;
        private bool canRemoveItems = false;
        private bool showEditButtonOnPreview = false;
        private string prevQtyCounted = string.Empty;
        private bool firstPageLoaded = false;
        private bool firstTimeLoaded = false;
        private System.Windows.Forms.Timer tHandelScreenRotation = new System.Windows.Forms.Timer();
        private string mainConfPath = string.Empty;
        private string pposInstallationPath = string.Empty;
        /// <summary>
        /// The current and previous screen states, used for navigation with the Prev and Next
        /// buttons.
        /// </summary>
        private AppState CurrTransType = AppState.NA;
        private AppState PrevTransType = AppState.NA;
        private int companyID = 0;
        private string companyName = string.Empty;
        private bool isMultiUser = false;
        /// <summary>
        /// The invariant number format is read-only, so a clone is taken. This lets the constructor
        /// set a space as the group separator without touching the shared invariant culture.
        /// </summary>
        private NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
        private string strFormat = string.Empty;
        private System.ComponentModel.IContainer components = null;
        private ScreenLayout CurrScreenLayout = ScreenLayout.NA;
        private bool isVatRegistered = false;
        private bool confShowExcl = false;
        /// <summary>
        /// RoundToValue, useThisPrinter and the other conf and stock-take fields default here. They
        /// are expected to be replaced when the saved configuration loads.
        /// </summary>
        private int RoundToValue = 0;
        private string useThisPrinter = string.Empty;
        private string useThisLabel = string.Empty;
        private string showRetailPrice = string.Empty;
        private string confCustom1 = string.Empty, confCustom2 = string.Empty, confCustom3 = string.Empty;
        private DefaultItemType defaultItemType = DefaultItemType.Choose;
        private StockTakeMethod stockTakeMethod = StockTakeMethod.WallToWall;
        private StockTake_AfterSavingSheet afterSavingSheet = StockTake_AfterSavingSheet.DoNothing;
        private string stockTake_PrintTo = string.Empty;
        private bool StockTake_LoadRecords = false;
        private StockTake_VarianceOrderBy varianceOrderBy = StockTake_VarianceOrderBy.Description;
        private StockTake_VarianceShow varianceShow = StockTake_VarianceShow.VariancesOnly;
        private string stockTake_GroupName = string.Empty;
        private bool stockTake_ShowZeroQtyItems = false;
        private StockTake_LoadRecordsOrderBy LoadRecordsOrderBy = StockTake_LoadRecordsOrderBy.Description;
        #endregion
        #region MySQL
        private string databaseName = string.Empty;
        private string serverName = string.Empty;
        private string portName = string.Empty;
        private string userName = string.Empty;
        private string passWord = string.Empty;
        private string currentUserName = string.Empty;
        private System.Windows.Forms.Timer tConnectionStatus = new System.Windows.Forms.Timer();
        private bool isConnected = false;
        private string serverIPFromConfig = string.Empty;
        /// <summary>
        /// One connection and one command serve every query in the form. A data reader opened on
        /// this connection must be closed before the command can run anything else, which is why
        /// each reader below is closed right after use.
        /// </summary>
        private MySqlConnection cnnMySql = new MySqlConnection();
        private MySqlCommand cmmMySql = new MySqlCommand();
        #endregion
        private SearchType searchType = SearchType.all;
        private string origItemText = string.Empty;
        private int selIndex = -1;
        private string prevItemCode = string.Empty;
        private string prevQty = string.Empty;
        private string prevDescription = string.Empty;
        private Report report = new Report();
        /// <summary>
        /// A reusable modal message box built in code. msgReturn holds which button closed it and
        /// is what ShowMessage returns.
        /// </summary>
        private Form FrmMessage = new Form();
        private TableLayoutPanel tlpMessage = new TableLayoutPanel();
        private Label lblMessage = new Label();
        private Label lblSubMessage = new Label();
        private Button btnMessageOK = new Button();
        private Button btnMessageCancel = new Button();
        private Button btnMessageClose = new Button();
        private MessageReturn msgReturn = MessageReturn.NA;
        /// <summary>
        /// A separate non-modal notification window with its own message and sub-message labels.
        /// </summary>
        private Form FrmNotification = new Form();
        private TableLayoutPanel tlpNotification = new TableLayoutPanel();
        private Label lblNotificationMessage = new Label();
        private Label lblNotificationSubMessage = new Label();
        private string origQtyToConvert = string.Empty;
        private string prevAltCode = string.Empty;
        private string origMinQty = string.Empty;
        private string origMaxQty = string.Empty;
        private string origCaseQty = string.Empty;
        private string origWeight = string.Empty;
        private string origMinGp = string.Empty;
        private string confUOM = string.Empty;
        private bool useUOM = false;
        private decimal vatRate = 0;
        private string origItemCode = string.Empty;
        private string origQty = string.Empty;
        private string origMaxDiscount = string.Empty;
        private string origCostPrice = string.Empty;
        private string origMup = string.Empty;
        private string origSelling = string.Empty;
        private string origSellingIncl = string.Empty;
        private string origVatRate = string.Empty;
        /// <summary>
        /// Default dark colour scheme. The SetScheme_* methods chosen by LoadScheme replace these
        /// values.
        /// </summary>
        private Color schemeBackColor = Color.FromArgb(75, 75, 75);
        private Color schemeMouseOver = Color.FromArgb(97, 97, 97);
        private Color schemeMouseDown = Color.Gray;
        private Color schemeCheckedColor = Color.DimGray;
        private Color schemeButtonColor = Color.FromArgb(87, 87, 87);
        #region Items
        public frmMain()
        {
            // The designer controls must exist before anything below touches tlpMenu, the grids or
            // the columns.
            InitializeComponent();

            tlpMenu.Visible = false;
            tabMain.SelectedTab = pWelcome;
            // An invariant thread culture makes Convert.ToDecimal and number formatting use '.'
            // for decimals on every machine. This is also why the ',' key is turned into '.' in
            // FrmMain_KeyPress.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            nfi.NumberGroupSeparator = " ";

            InitializeMessage();
            InitializeDropDownMenu();
            InitializeNotification();
            InitializeLinkedItemsTable();
            // The status timer is only wired here. It is started in FrmMain_Load, after a
            // successful connection.
            tConnectionStatus.Tick += TConnectionStatus_Tick;

            txtItemsSearch.Delay = 50;

            grdStockTake.Rows[0].Height = 30;
            split1.SplitterWidth = 25;

            // Display changes, such as screen rotation, are not handled at once. They start a
            // short timer so the header font is adjusted from the timer tick.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += DisplaySettingsChanged;
            tHandelScreenRotation.Tick += THandelScreenRotation_Tick;

            // Quantity column headers are right-aligned to match their numeric cell values.
            cConvertQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cLabelsQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cLink_QtyToLink.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            cStockTake_QtyCounted.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// Scans only the files directly in searchFolder, not its subfolders, and compares names
        /// case-insensitively. On a match it records both the file path and its folder, which later
        /// locates Session.xml.
        /// </summary>
        private void FindFile(string searchFolder)
        {
            string[] subFolderListArray = Directory.GetFiles(searchFolder);
            foreach (string fileAddress in subFolderListArray)
            {
                if (Path.GetFileName(fileAddress).ToLower() == "configuration.xml")
                {
                    mainConfPath = fileAddress;
                    pposInstallationPath = Directory.GetParent(fileAddress).ToString();
                }
            }
        }
        /// <summary>
        /// Reads the main configuration into the connection and company fields, loading its colour
        /// scheme as it goes.
        /// </summary>
        private void OpenNavigatorConfFromXML()
        {
            string startingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string currentSearchFolder = startingDirectory;
            int numFoldersToSearch = 0;
            // Each pass moves one folder up and then searches it. The loop ends once the file is
            // found, or after 100 passes. At a drive root, GetParent returns null, so the folder
            // stops changing and the root is searched again until the pass limit is reached.
            do
            {
                numFoldersToSearch = numFoldersToSearch + 1;
                if (Directory.GetParent(currentSearchFolder) != null) currentSearchFolder = Directory.GetParent(currentSearchFolder).ToString();

                FindFile(currentSearchFolder);
                if (numFoldersToSearch == 100)
                {
                    break;
                }
            } while (mainConfPath.Length == 0);
            if (mainConfPath.Length > 0)
            {
                XmlTextReader xtrXmlDoc = new XmlTextReader(mainConfPath);
                // With no resolver, the reader does not fetch external DTDs or entities that the
                // file might reference.
                xtrXmlDoc.XmlResolver = null;
                while (xtrXmlDoc.Read())
                {
                    if (xtrXmlDoc.NodeType == XmlNodeType.Element)
                    {
                        // Elements are matched case-insensitively. ReadString returns the
                        // element's text content, and the last occurrence of a tag wins.
                        if (String.Compare(xtrXmlDoc.Name, "ip", true) == 0) serverName = xtrXmlDoc.ReadString();
                        else if (String.Compare(xtrXmlDoc.Name, "user_name", true) == 0) userName = xtrXmlDoc.ReadString();
                        else if (String.Compare(xtrXmlDoc.Name, "database_name", true) == 0) databaseName = xtrXmlDoc.ReadString();
                        else if (String.Compare(xtrXmlDoc.Name, "port_name", true) == 0) portName = xtrXmlDoc.ReadString();
                        else if (String.Compare(xtrXmlDoc.Name, "password", true) == 0)
                        {
                            passWord = xtrXmlDoc.ReadString();
                            // Only a non-empty stored password is passed to the decryption, so an
                            // empty value stays empty.
                            if (passWord.Length > 0) passWord = EncryptDecrypt.Decrypt(passWord);
                        }
                        else if (String.Compare(xtrXmlDoc.Name, "ip_address", true) == 0) serverIPFromConfig = xtrXmlDoc.ReadString();
                        else if (String.Compare(xtrXmlDoc.Name, "lastCompanyID", true) == 0) companyID = Convert.ToInt32(xtrXmlDoc.ReadString());
                        else if (String.Compare(xtrXmlDoc.Name, "lastCompanyName", true) == 0) companyName = xtrXmlDoc.ReadString();
                        else if (String.Compare(xtrXmlDoc.Name, "scheme", true) == 0)
                        {
                            LoadScheme(xtrXmlDoc.ReadString());
                        }
                    }
                }
                xtrXmlDoc.Close();
            }
            else
            {
                // Without the file there are no connection settings, so the program is told to
                // exit after the message.
                ShowMessage("Configuration file missing", "Run the initial configuration of the main PPOS program first.", string.Empty, string.Empty, false, false, true, MessageColor.Red);
                Application.Exit();
            }
        }
        /// <summary>
        /// Overrides the values read from configuration.xml with those in Session.xml, if that file
        /// exists in the installation folder. Any error is shown as a message and the earlier
        /// values are kept.
        /// </summary>
        private void OpenSessionXML()
        {
            try {
                string xmlDoc = pposInstallationPath + "\\Session.xml";
                if (File.Exists(xmlDoc)) {
                    using (XmlTextReader xtrXmlDoc = new XmlTextReader(xmlDoc)) {
                        xtrXmlDoc.XmlResolver = null;
                        while (xtrXmlDoc.Read()) {
                            if (xtrXmlDoc.NodeType == XmlNodeType.Element) {
                                if (String.Compare(xtrXmlDoc.Name, "ip", true) == 0) {
                                    serverName = xtrXmlDoc.ReadString();
                                    // The session address also replaces serverIPFromConfig, so the
                                    // localhost fallback in FrmMain_Load uses the session address.
                                    serverIPFromConfig = serverName;
                                }
                                else if (String.Compare(xtrXmlDoc.Name, "user_name", true) == 0)
                                    userName = xtrXmlDoc.ReadString();
                                else if (String.Compare(xtrXmlDoc.Name, "password", true) == 0) {
                                    passWord = xtrXmlDoc.ReadString();
                                    if (passWord.Length > 0) passWord = EncryptDecrypt.Decrypt(passWord);
                                }
                                else if (String.Compare(xtrXmlDoc.Name, "database_name", true) == 0)
                                    databaseName = xtrXmlDoc.ReadString();
                                else if (String.Compare(xtrXmlDoc.Name, "port_name", true) == 0)
                                    portName = xtrXmlDoc.ReadString();
                                else if (String.Compare(xtrXmlDoc.Name, "company_number", true) == 0)
                                    companyID = Convert.ToInt32(xtrXmlDoc.ReadString());
                                else if (String.Compare(xtrXmlDoc.Name, "company_name", true) == 0)
                                    companyName = xtrXmlDoc.ReadString();
                                else if (String.Compare(xtrXmlDoc.Name, "company_scheme", true) == 0)
                                    LoadScheme(xtrXmlDoc.ReadString());
                            }
                        }
                        xtrXmlDoc.Close();
                    }
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowMessage("Problem opening session file", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }
        /// <summary>
        /// Matches the scheme name case-insensitively. An unknown or empty name leaves the current
        /// colours unchanged.
        /// </summary>
        private void LoadScheme(string scheme)
        {
            if (String.Compare(scheme, "default", true) == 0) SetScheme_Default();
            else if (String.Compare(scheme, "blue", true) == 0) SetScheme_Blue();
            else if (String.Compare(scheme, "brown", true) == 0) SetScheme_Brown();
            else if (String.Compare(scheme, "green", true) == 0) SetScheme_Green();
            else if (String.Compare(scheme, "red", true) == 0) SetScheme_Red();
            else if (String.Compare(scheme, "pink", true) == 0) SetScheme_Pink();
            else if (String.Compare(scheme, "bonsai", true) == 0) SetScheme_Bonsai();
            else if (String.Compare(scheme, "black", true) == 0) SetScheme_Black();
        }
        /// <summary>
        /// Only multi-user companies have a logged-in user. The name is read from this
        /// workstation's row, matched by computer name or IP within the current company.
        /// </summary>
        private void GetCurrentLoggedInUser()
        {
            if (isMultiUser) {
                // companyID must already hold the final company, which FrmMain_Load sets before
                // calling this method.
                cmmMySql.CommandText = string.Format("SELECT LastUserName FROM workstation_state WHERE CompanyID = {0} AND (ComputerName = '{1}' OR ComputerIP = '{2}')", companyID, GetComputerName(), GetCurrentIP());
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    currentUserName = drMySql.GetString("LastUserName");
                }
                drMySql.Close();
            }
        }
        #endregion
        #region Form Events
        /// <summary>
        /// Swallows the maximize system command from the title bar or system menu. Every other
        /// message, including other system commands, goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            if (msg != 0x0112/*WM_SYSCOMMAND*/) { }
            else {
                // The low four bits of a WM_SYSCOMMAND wParam are used internally by Windows, so
                // they are masked off before comparing.
                int sysCommand = m.WParam.ToInt32() & 0xFFF0;
                if (sysCommand == 0xF030/*SC_MAXIMIZE*/) return;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Startup order matters. The settings files are read first, then the connection is made,
        /// then company and user data is loaded, and only then are the privileges, configuration
        /// and first screen set up.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AdjustHeaderLabelSize();

            OpenNavigatorConfFromXML();
            OpenSessionXML();

            // Lets the wait cursor and the resized header paint before the blocking connection
            // attempts.
            Application.DoEvents();
            int connectResult = 0;
            // Here the settings point to this machine, but this process is not recognised as the
            // one that runs the server, so the address from the configuration files is tried
            // instead. There is no further retry on this path.
            if (!IsServer() & serverName == "127.0.0.1") {
                //if server is set to localhost, and workstation is not running the server, try find the ipaddress
                connectResult = ConnectToDB(serverIPFromConfig, portName, databaseName, userName, passWord);
                if (connectResult == 1) {
                    isConnected = true;
                    serverName = serverIPFromConfig;
                }
            }
            else {
                //get server connection from config
                connectResult = ConnectToDB(serverName, portName, databaseName, userName, passWord);
                // A result of 1 means connected. Any other value is kept in connectResult and used
                // to choose the failure text below.
                if (connectResult == 1) {
                    isConnected = true;
                }
                else {
                    //server might have changes ips, get it now and retry connection
                    string currIP = GetCurrentIP();
                    connectResult = ConnectToDB(currIP, portName, databaseName, userName, passWord);
                    if (connectResult == 1) {
                        isConnected = true;
                        serverName = currIP;
                    }
                }
            }
            if (isConnected) {
                cmmMySql.CommandText = String.Format("SELECT IsMultiUser FROM companies WHERE `Status` = 'Active' AND ID = '{0}'", companyID);
                // The company's multi-user flag is read first. It is overwritten below if a
                // workstation row links this computer to a company.
                int isMultiUserInt = Convert.ToInt32(cmmMySql.ExecuteScalar());
                if (isMultiUserInt == 1) isMultiUser = true;

                // The workstation row, matched by computer name or IP, can switch the company ID,
                // name and scheme to the company last used on this machine.
                cmmMySql.CommandText = string.Format("SELECT c.Name, c.ID, c.Scheme, c.IsMultiUser FROM companies c, workstation_state w WHERE c.ID = w.CompanyID AND (w.ComputerName = '{0}' OR w.ComputerIP = '{1}')", GetComputerName(), GetCurrentIP());
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows) {
                    drMySql.Read();
                    isMultiUser = Convert.ToBoolean(drMySql.GetInt16("IsMultiUser"));
                    companyName = drMySql.GetString("Name");
                    companyID = drMySql.GetInt16("ID");
                    LoadScheme(drMySql.GetString("Scheme"));
                }
                drMySql.Close();
                // Called after companyID is final, because the user lookup filters on it.
                GetCurrentLoggedInUser();
                this.Text = programName + "  -  " + companyName + "  -  " + currentUserName;

                LoadUserPrivileges();
                LoadDefaultConfig();

                // After the first run, the connection status is checked every 5 seconds.
                tConnectionStatus.Interval = 5000;
                tConnectionStatus.Start();

                CreateTransMenu(true);
                // The start screen follows the loaded default item type. Any other value shows the
                // choose screen.
                if (defaultItemType == DefaultItemType.ItemDetails) {
                    GotoItemDetails();
                } else if (defaultItemType == DefaultItemType.StockTake) {
                    GotoStockTaking();
                } else {
                    CurrTransType = AppState.choose;
                    CurrScreenLayout = ScreenLayout.TransChoose;
                    SetButtonBarState();
                }
                // The message is shown, and the program closes however it is dismissed.
                if (isMultiUser & currentUserName.Length == 0) {
                    ShowMessage("Access denied", "Please open Sales through the Main PPOS menu", string.Empty, string.Empty, false, false, true, MessageColor.Blue);
                    Application.Exit();
                }
            }
            else {
                string msg = string.Empty;
                // Maps the connection result code to the text shown. Every code other than 0 and
                // 1045 gets the generic server message.
                switch (connectResult) {
                    case 0: msg = "Connection was made, but with errors. \nCheck your username or password, then try again."; break;
                    case 1045: msg = "Cannot connect to the server. \nCheck the Database Name, IP/Host Name or Port Number in the advanced settings below, then try again."; break;
                    default: msg = "Cannot Connect to Server: " + serverName + "\nCheck if the server is running in the Server Console, then try again."; break;
                }
                ShowMessage(string.Format("Connection failure. {0} will close now.", programName), "Error Message: " + msg, string.Empty, string.Empty, false, false, true, MessageColor.Red);
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Hides the floating drop-down menu whenever the main form regains focus, so it does not
        /// stay open behind or beside the form.
        /// </summary>
        private void FrmMain_Activated(object sender, EventArgs e)
        {
            if (frmDropDownMenu.Visible)
                frmDropDownMenu.Visible = false;
        }
        /// <summary>
        /// Form-level shortcuts. For keys pressed inside child controls to reach this handler,
        /// KeyPreview must be set on the form. Each grid action applies to the grid that currently
        /// has focus.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode) {
                case Keys.F3:
                    ShowReport(ReportType.ItemSummary);
                    break;
                case Keys.Insert:
                    if (grdLinkedItems.Focused) {
                        if (!grdLinkedItems.CurrentCell.IsInEditMode) {
                            // Inserting at the current index pushes the current row down by one.
                            // For example, with the cursor on row 3, the old row moves to 4, and
                            // RowIndex - 1 puts the cursor on the new blank row 3.
                            grdLinkedItems.Rows.Insert(grdLinkedItems.CurrentRow.Index);
                            grdLinkedItems.CurrentCell = grdLinkedItems[grdLinkedItems.CurrentCell.ColumnIndex, grdLinkedItems.CurrentCell.RowIndex - 1];
                        }
                    }
                    else if (grdAltSupplierCodes.Focused) {
                        if (!grdAltSupplierCodes.CurrentCell.IsInEditMode) {
                            grdAltSupplierCodes.Rows.Insert(grdAltSupplierCodes.CurrentRow.Index);
                            grdAltSupplierCodes.CurrentCell = grdAltSupplierCodes[grdAltSupplierCodes.CurrentCell.ColumnIndex, grdAltSupplierCodes.CurrentCell.RowIndex - 1];
                        }
                    }
                    break;
                case Keys.Delete:
                    if (grdLinkedItems.Focused)
                    {
                        // Deletions are skipped while a cell is being edited, so the Delete key
                        // still removes text inside the cell.
                        if (!grdLinkedItems.CurrentCell.IsInEditMode) RemoveSelectedLinkedItem();
                    }
                    else if (grdLabels.Focused)
                    {
                        if (grdLabels.CurrentCell != null) {
                            if (!grdLabels.CurrentCell.IsInEditMode) RemoveSelectedLabelItem();
                        }
                    }
                    else if (grdAltSupplierCodes.Focused)
                    {
                        if (!grdAltSupplierCodes.CurrentCell.IsInEditMode) RemoveSelectedAltSupplierCode();
                    }
                    else if (grdStockTake.Focused)
                    {
                        if (!grdStockTake.CurrentCell.IsInEditMode) RemoveSelectedGridItem();
                    }
                    else if (grdQtyConverter.Focused)
                    {
                        if (!grdQtyConverter.CurrentCell.IsInEditMode) RemoveSelectedConvertItem();
                    }
                    else if (grdManufactureItem.Focused)
                    {
                        if (!grdManufactureItem.CurrentCell.IsInEditMode) {
                            RemoveSelectedManufactureItem();
                            // Removing a component changes the estimated cost, so the total is
                            // recalculated and shown with 2 decimals.
                            lblManufactureEstimatedCost.Text = FormatToDecimal(CalcTotEstimatedCost().ToString(), 2, false);
                        }
                    }
                    break;
                case Keys.Escape:
                    // Escape and F9 act exactly like clicking the Prev and Next buttons.
                    btnPrev.PerformClick();
                    break;
                case Keys.F9:
                    btnNext.PerformClick();
                    break;
            }
        }
        /// <summary>
        /// Rewrites characters as they are typed anywhere in the form. ',' becomes the invariant
        /// decimal point '.', and the apostrophe and backslash, which end or escape MySQL string
        /// literals, become '`' and '/'.
        /// </summary>
        private void FrmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            char kChar = e.KeyChar;
            if (kChar == ',') {
                e.KeyChar = '.';
                e.Handled = false;
            }
            else if (kChar == '\'') {
                e.KeyChar = '`';
                e.Handled = false;
            }
            else if (kChar == '\\') {
                e.KeyChar = '/';
                e.Handled = false;
            }
        }
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimized window is maximized first. Setting WindowState directly does not go
            // through WM_SYSCOMMAND, so the maximize block in WndProc does not stop it.
            if (this.WindowState == FormWindowState.Minimized) {
                this.WindowState = FormWindowState.Maximized;
            }
            // Only a close started by the user asks for confirmation. Any other close reason, such
            // as Application.Exit, closes the helper forms without asking.
            if (e.CloseReason == CloseReason.UserClosing) {
                if (ShowMessage("Close Program", "This will close " + programName + ".", "&Yes", "&No", true, true, false, MessageColor.Green) == MessageReturn.OK) {
                    if (!FrmMessage.IsDisposed) FrmMessage.Close();
                    if (!frmDropDownMenu.IsDisposed) frmDropDownMenu.Close();
                }
                else {
                    // Any answer other than OK keeps the program open.
                    e.Cancel = true;
                }
            }
            else {
                if (!FrmMessage.IsDisposed) FrmMessage.Close();
                if (!frmDropDownMenu.IsDisposed) frmDropDownMenu.Close();
            }
        }
        #endregion
        #region Other Events
        /// <summary>
        /// Defers the header resize by 200 ms and runs it from the timer on the form's message
        /// loop, instead of inside the display change event.
        /// </summary>
        private void DisplaySettingsChanged(object sender, EventArgs e)
        {
            tHandelScreenRotation.Interval = 200;
            tHandelScreenRotation.Start();
        }
        private void THandelScreenRotation_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each display change adjusts the header only once.
            tHandelScreenRotation.Stop();
            AdjustHeaderLabelSize();
        }
        #endregion
        #region Control Setup
        /// <summary>
        /// Picks the header font from the form width. For example, a width of 800 gives 16 pt, and
        /// 1024 or more gives 42 pt.
        /// </summary>
        private void AdjustHeaderLabelSize()
        {
            if (this.Width < 1024) lblMenuTitle.Font = new Font("Segoe UI Light", 16f);
            else lblMenuTitle.Font = new Font("Segoe UI Light", 42f);
        }
        /// <summary>
        /// Returns true only when the command line, with quotes removed, has the same length as the
        /// decoded path of the running assembly. That holds when the program is started with no
        /// arguments, because only the lengths are compared, not the text.
        /// </summary>
        private bool IsServer()
        {
            string CommandLine = Environment.CommandLine.Replace("\"", "").Trim();
            // CodeBase is a file URI, so its path uses '/' and escaped characters. Both are turned
            // back into a Windows path before comparing.
            string currentPath = new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath.Replace("/", "\\");
            // Every escape in the path, such as %20 for a space, is decoded back.
            string URIfullpath = Uri.UnescapeDataString(currentPath).Trim();
            if (CommandLine.Length == URIfullpath.Length) return true;
            else return false;
        }
        /// <summary>
        /// Limits typing in a price box to digits, control keys such as Backspace, and at most one
        /// '.'. A minus sign is rejected. Text that is pasted in does not pass through KeyPress, so
        /// it is not filtered here.
        /// </summary>
        private void PriceOverride_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') {
                // A second '.' is blocked only if the box's current text already contains one. The
                // sender must be a TextBox or the cast throws.
                if (((TextBox)sender).Text.Contains('.')) e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
                e.Handled = true;
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Follows the designer pattern: the components container is disposed only when disposing
        /// is true, then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
