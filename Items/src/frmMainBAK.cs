/*
 * This partial form loads per-company settings from MySQL and uses them to show, hide and relabel
 * controls. It keeps the database connection alive with a timer that either probes or reconnects.
 * It formats numbers for display, runs item searches that build one SQL text per search type and
 * fill grdItemSearch, and handles the label generator's add and remove buttons. Every query shares
 * cnnMySql, cmmMySql and drMySql, so each reader is closed before the command runs again.
 * LoadDefaultConfig needs cmmMySql already bound to an open connection, and it sets strFormat,
 * which FormatQty reads.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;
using System.Data;

using MySql.Data.MySqlClient;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Preview;
using System.IO;


namespace Program
{
    public partial class frmMain : Form
    {
        /*************************************************************************************************************************        
         * 
         *                                                  Configure Start-Up Screen
         *
         *  This code sets the startup screen to the correct state, and initializes the needful variables
         * 
         *************************************************************************************************************************/
        #region StartUp



        // DECLARE CONFIG VALUES ----------------------------------------------------------------------------------------

        private void LoadDefaultConfig()
        {
            // Reads the item settings for the current company. Only the first row is used. If
            // there is no row, every field set in the block below keeps the value it already had.
            cmmMySql.CommandText = string.Format("SELECT * FROM items_config WHERE CompanyID = {0}", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                // The column reads below assume the columns exist. GetInt16 and GetString are
                // looked up by column name on this single row.
                drMySql.Read();
                
                // Enum.TryParse ignores case here. On unknown text it sets the out field to the
                // enum's default (zero) value, so a bad stored value resets the setting rather
                // than leaving the previous one.
                Enum.TryParse<DefaultItemType>(drMySql.GetString("DefaultItemType"), true, out defaultItemType);
                Enum.TryParse<StockTakeMethod>(drMySql.GetString("StockTakeMethod"), true, out stockTakeMethod);

                // WallToWall and Location share the group name "Location". A method matching none
                // of these branches leaves stockTake_GroupName as it was.
                if (stockTakeMethod == StockTakeMethod.WallToWall | stockTakeMethod == StockTakeMethod.Location)
                    stockTake_GroupName = "Location";
                else if (stockTakeMethod == StockTakeMethod.SubLocation)
                    stockTake_GroupName = "SubLocation";
                else if (stockTakeMethod == StockTakeMethod.Category)
                    stockTake_GroupName = "Category";
                else if (stockTakeMethod == StockTakeMethod.SubCategory)
                    stockTake_GroupName = "SubCategory";
                // The quantity-available columns are only ever made visible here. A stored value
                // other than 1 does not hide them, so they keep whatever visibility the designer
                // gave them.
                if (drMySql.GetInt16("StockTake_ShowQtyAvailable") == 1)
                {
                    cStockTake_QtyAvailable.Visible = true;
                    cSearchQtyAvailable.Visible = true;
                }          

                // These two flags are only switched on, never off. A 0 in the table leaves the
                // current value of each field.
                if (drMySql.GetInt16("StockTake_LoadRecords") == 1)
                    StockTake_LoadRecords = true;
                if (drMySql.GetInt16("StockTake_LoadRecords_ShowZeroQty") == 1)
                    stockTake_ShowZeroQtyItems = true;


                // Matching is case-insensitive against the exact phrase. For example "Item Code"
                // maps to ItemCode, while text matching neither phrase leaves LoadRecordsOrderBy
                // unchanged.
                if (string.Compare(drMySql.GetString("StockTake_LoadRecords_OrderBy"), "item code", true) == 0)
                    LoadRecordsOrderBy = StockTake_LoadRecordsOrderBy.ItemCode;
                else if (string.Compare(drMySql.GetString("StockTake_LoadRecords_OrderBy"), "description", true) == 0)
                    LoadRecordsOrderBy = StockTake_LoadRecordsOrderBy.Description;

                // Three stored phrases map to the after-saving action. Any other text keeps the
                // previous afterSavingSheet value.
                if (string.Compare(drMySql.GetString("StockTake_AfterSavingSheet"), "do nothing", true) == 0)
                    afterSavingSheet = StockTake_AfterSavingSheet.DoNothing;
                else if (string.Compare(drMySql.GetString("StockTake_AfterSavingSheet"), "view variance report", true) == 0)
                    afterSavingSheet = StockTake_AfterSavingSheet.ViewVariance;
                else if (string.Compare(drMySql.GetString("StockTake_AfterSavingSheet"), "print variance report", true) == 0)
                    afterSavingSheet = StockTake_AfterSavingSheet.PrintVariance;
                
                
                // The printer name is kept as stored, with no check that such a printer is
                // installed.
                stockTake_PrintTo = drMySql.GetString("StockTake_AfterSavingSheet_PrintTo");

                // The variance settings are stored as the full sentences shown to the user, so the
                // comparison needs the whole sentence. A case difference is tolerated.
                if (string.Compare(drMySql.GetString("StockTake_VarianceOrderBy"), "Order variances by Description", true) == 0)
                    varianceOrderBy = StockTake_VarianceOrderBy.Description;
                else if (string.Compare(drMySql.GetString("StockTake_VarianceOrderBy"), "Order variances by Item Code", true) == 0)
                    varianceOrderBy = StockTake_VarianceOrderBy.ItemCode;

                if (string.Compare(drMySql.GetString("StockTake_VarianceShow"), "Show only variances", true) == 0)
                    varianceShow = StockTake_VarianceShow.VariancesOnly;
                else if (string.Compare(drMySql.GetString("StockTake_VarianceShow"), "Show all items", true) == 0)
                    varianceShow = StockTake_VarianceShow.AllItems;

                // The split uses each character of Environment.NewLine as a separator and drops
                // empty entries. With "\r\n" as the newline, "Damaged\r\nExpired" gives two
                // reasons and no empty item between the two characters.
                MaintenanceReasons = drMySql.GetString("ItemMaintenanceReasons").Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // The stored unit is placed in the label, so a value of "kg" shows as "Weight
                // (kg)".
                lblWeight.Text = "Weight (" + drMySql.GetString("ItemWeightMeasuredIn") + ")";            

                confUOM = drMySql.GetString("UnitOfMeasure");
                // The switches for units of measure, sub-descriptions and GP per item are stored
                // as text. Only the exact string "1" turns each one on, and any other value hides
                // its controls.
                useUOM = drMySql.GetString("WorkWithUOM") == "1" ? true : false;
                LblUOM.Visible = useUOM;
                BtnUOM.Visible = useUOM;

                // This flag is local. It only drives the visibility of the three sub-description
                // controls and is not kept for later code.
                bool useSubDescription = drMySql.GetString("WorkWithItemSubDescription") == "1" ? true : false;
                txtSubDescription.Visible = useSubDescription;
                LblSubDescription.Visible = useSubDescription;
                LblSubDescriptionNote.Visible = useSubDescription;

                bool useGPperItem = drMySql.GetString("WorkWithGpPerItem") == "1" ? true : false;
                LblMinGP.Visible = useGPperItem;
                TxtMinGP.Visible = useGPperItem;

                // The printer and label template names are kept for later printing. The label name
                // is also shown as the button text so the current template is visible.
                useThisPrinter = drMySql.GetString("PrintTo");

                useThisLabel = drMySql.GetString("UseThisLabel");
                btnLabelTemplate.Text = useThisLabel;                

                showRetailPrice = drMySql.GetString("ShowRetailPrice");
                
                confCustom1 = drMySql.GetString("Custom1");
                confCustom2 = drMySql.GetString("Custom2");
                confCustom3 = drMySql.GetString("Custom3");
            }
            // The reader has to be closed before cmmMySql runs another reader on the same
            // connection.
            drMySql.Close();

            /* Load default general settings */
            cmmMySql.CommandText = string.Format("SELECT * FROM general_config WHERE CompanyID = {0}", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                // The number of quantity decimals becomes a run of '#' signs. QtyDecimalValue 3
                // gives "###", which FormatQty uses as optional decimal places, and a value of 0
                // gives an empty string.
                strFormat = new String('#', drMySql.GetInt32("QtyDecimalValue"));
            }
            drMySql.Close();

            /* Load sales configuration */
            cmmMySql.CommandText = string.Format("SELECT * FROM sales_config WHERE CompanyID = {0}", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                // A missing sales_config row leaves RoundToValue, confShowExcl and the discount
                // controls unchanged.
                RoundToValue = drMySql.GetInt32("RoundToValue");
                // confShowExcl is only set to true here. It is read further down when the
                // promotion price label is chosen, so this query has to run before that label
                // code.
                if (drMySql.GetInt16("InvShowRetailPriceExcl") == 1)
                    confShowExcl = true;

                // When discounts are not allowed, the maximum-discount and GP-after-discount
                // controls are hidden. When they are allowed, nothing here changes their
                // visibility.
                if (drMySql.GetInt16("AllowDiscount") == 0)
                {
                    lblMaxDiscount.Visible = false;
                    txtMaxDiscount.Visible = false;
                    lblMaxDiscount2.Visible = false;
                    lblGP_AfterDiscount.Visible = false;
                    lblMaxDiscount2.Visible = false;
                }
            }
            drMySql.Close();

            // The company row decides VAT handling. This query uses ID, not CompanyID, as the key.
            cmmMySql.CommandText = "SELECT VatNo, InvoiceSize, VATrate FROM companies WHERE ID = " + companyID;
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                // A non-empty VAT number counts as VAT registered, and only then is the rate read.
                // If no company row is found, isVatRegistered keeps its earlier value.
                if (drMySql.GetString("VatNo").Length > 0)
                {
                    isVatRegistered = true;
                    vatRate = drMySql.GetDecimal("VATrate");
                }
                else
                    isVatRegistered = false;
            }
            drMySql.Close();

            // When VAT registered, the selling labels show Excl and Incl, and the promotion label
            // follows confShowExcl. When not registered, the promotion label drops the suffix, and
            // the selling-price label text is not changed here.
            if (isVatRegistered == true)
            {
                lblSellingPrice.Text = "Selling Excl.";
                lblSellingIncl.Text = "Selling Incl.";
                if (confShowExcl == true)
                    lblPromotionPrice.Text = "Promotion Price Excl";
                else
                    lblPromotionPrice.Text = "Promotion Price Incl";
                    
            }
            else
                lblPromotionPrice.Text = "Promotion Price";

            // The VAT rate and inclusive-price controls are shown only for a VAT-registered
            // company.
            lblTaxRate.Visible = isVatRegistered;
            txtVAT.Visible = isVatRegistered;
            lblVATperc.Visible = isVatRegistered;

            lblSellingIncl.Visible = isVatRegistered;
            txtSellingIncl.Visible = isVatRegistered;

        }
        #endregion

        /*************************************************************************************************************************
         * 
         *                                          Connecting To DB (Security)
         *
         *************************************************************************************************************************/
        #region Connecting To DB (Security)

        private string GetCurrentIP()
        {
            // Resolves this machine's host name and returns the text of the first IPv4 address
            // found. It returns null when the host has only non-IPv4 addresses, and an empty
            // string after showing the error when resolution throws.
            try
            {
                IPHostEntry host;
                string localIp = null;
                host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress ip in host.AddressList)
                {
                    // InterNetwork is the IPv4 family, so IPv6 addresses are skipped.
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        localIp = ip.ToString();
                        break;
                    }
                }
                return localIp;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the machine name. On any exception it shows the message and returns an empty
        /// string, so callers get a string in both cases.
        /// </summary>
        private string GetComputerName()
        {
            try
            {
                return Environment.MachineName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return string.Empty;
            }
        }
       

        /// <summary>
        /// Opens cnnMySql with the given details and binds cmmMySql to it. It returns 1 on success,
        /// or the MySqlException error number on a MySQL failure. Exceptions of other types are not
        /// caught here.
        /// </summary>
        private int ConnectToDB(string server, string port, string database, string username, string password)
        {
            string connectionString;
            connectionString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}", server, port, database, username, password);

            try
            {
                // An open connection is closed first, so the new connection string takes effect
                // when the connection reopens.
                if (cnnMySql.State == ConnectionState.Open)
                    cnnMySql.Close();
                cnnMySql.ConnectionString = connectionString;
                cnnMySql.Open();

                // Binding the shared command here is what lets every later query run on this
                // connection.
                cmmMySql.Connection = cnnMySql;
                return 1;
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                return ex.Number;
            }
        }

        /// <summary>
        /// Runs on each timer tick. While connected, a cheap scalar query acts as a liveness probe:
        /// its result is ignored, and only a thrown exception matters. While disconnected, the
        /// connection is rebuilt from the stored server fields and the lost-connection message is
        /// dismissed.
        /// </summary>
        private void TConnectionStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                if (isConnected == true)
                {
                    // Any failure of this probe falls to the catch block, which marks the
                    // connection as lost so the next tick tries to reconnect.
                    cmmMySql.CommandText = "SELECT MIN(ID) FROM `users` WHERE ID >= 0";
                    string result = Convert.ToString(cmmMySql.ExecuteScalar());
                }
                else
                {
                    // Uses the same connection string layout as ConnectToDB, built from the fields
                    // saved at login.
                    string connectionString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}", serverName, portName, databaseName, userName, passWord);

                    if (cnnMySql.State == ConnectionState.Open)
                        cnnMySql.Close();
                    cnnMySql.ConnectionString = connectionString;
                    cnnMySql.Open();

                    cmmMySql.Connection = cnnMySql;
                    isConnected = true;
                    // Once reconnected, the warning form is given a Cancel result and hidden.
                    FrmMessage.DialogResult = DialogResult.Cancel;
                    FrmMessage.Hide();
                }
            }
            catch (Exception)
            {
                isConnected = false;

                // The warning is shown once, not on every failing tick, and not while the window
                // is minimised. It is shown after this tick returns: Mono raises no further tick
                // while this one runs, and those ticks reconnect.
                if (FrmMessage.Visible == false && WindowState != FormWindowState.Minimized)
                {
                    BeginInvoke(new Action(() => ShowMessage("Connection with database is lost!", "Please check if the server is off, or if a network cable was unplugged.\nThis message will go away as soon as a connection is established, or click Close to quit PPOS", string.Empty, string.Empty, false, false, true, MessageColor.Red)));
                }
                
            }
        }
        #endregion

        /*************************************************************************************************************************  
        * 
        *                                                  Helper Library
        * 
        *  This code details methods used throughout the POS which generate or convert data into a viewable format
        * 
        *************************************************************************************************************************/
        #region Helper Library

        private void LoadAvailablePrinters(ComboBox cboToFill)
        {
            // Store the status value of the caller before looping
            string origCboStatus = cboToFill.Text;

            // Add list of printers to POS printer combo box
            cboToFill.Items.Clear();
            // The default-printer entry always comes first, so index 0 of the list never names an
            // installed printer.
            cboToFill.Items.Add("Use default printer");
            string printerName;
            // Installed printers follow in the order PrinterSettings.InstalledPrinters reports
            // them.
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                printerName = PrinterSettings.InstalledPrinters[i];
                cboToFill.Items.Add(printerName);
            }

            // Reset the original value of the printer combo box
            cboToFill.Text = origCboStatus;
        }

        /// <summary>
        /// Turns text into a number string with the given decimal places and space-separated
        /// thousands. For example "1234.5" with 2 decimals gives "1 234.50". Spaces are removed
        /// before parsing, so already formatted text can be formatted again.
        /// </summary>
        private string FormatToDecimal(string input, int Decimals, bool trimSpaces)
        {
            #region Input Validation
            // input must not be null, since Length is read outside the try. Empty text returns
            // "0.00" whatever Decimals is.
            if (input.Length > 0)
            {
                try
                {
                    // Convert.ToDecimal parses with the current culture, so the decimal separator
                    // expected in the input depends on the machine's regional settings.
                    decimal result = Convert.ToDecimal(input.Replace(" ", ""));
                    // Decimals becomes a run of zeros: 3 gives "000", which forces exactly three
                    // decimal places.
                    string formatString = "".PadRight(Decimals, '0');
                    // The spaces in the pattern are literal characters, so a small value can come
                    // back with leading spaces. trimSpaces removes them for display.
                    if (trimSpaces)
                        return result.ToString("# ### ##0." + formatString).Trim();
                    else
                        return result.ToString("# ### ##0." + formatString);
                }
                catch
                {
                    // Text that cannot be parsed becomes zero with the requested decimals. With
                    // Decimals 3 that is "0.000", using the culture's separator.
                    if (trimSpaces)
                        return string.Format("{0:F" + Decimals + "}", 0).Trim();
                    else
                        return string.Format("{0:F" + Decimals + "}", 0);
                }
            }
            else
            {
                return "0.00";
            }
            #endregion
        }

        /// <summary>
        /// Formats a quantity with group separators and up to strFormat's length of optional
        /// decimals, using the separators in nfi. With strFormat "##", 1234.5 shows as 1,234.5 (in
        /// nfi's symbols) and 3.00 shows as 3.
        /// </summary>
        private string FormatQty(decimal input)
        {
            #region Input Validation
            try
            {
                return string.Format(nfi, "{0:#,0." + strFormat + "}", input);
            }
            catch
            {
                // This fallback formats zero without nfi, so it shows "0".
                return string.Format("{0:0." + strFormat + "}", 0);
            }
            #endregion
        }

        #endregion       

        /*************************************************************************************************************************        
         * 
         *                                                  Screen - Items
         *
         *  This code handled all requests originating from the Items screen
         * 
         *************************************************************************************************************************/
        #region Items Screen

        #region Search Bar Events

        private void BtnItemSearch_Click(object sender, EventArgs e)
        {
            // Each entry's second argument is the key for that search choice. Keys such as
            // "itemcode_equals" and "main_supplier" match the SearchType values that
            // LoadSearchedItems tests.
            AddDropDownButton("Everything containing", "everything", 0, true, true);
            AddDropDownButton("Category =", "category", 0, true, true);
            AddDropDownButton("Description starts with", "description_start", 0, true, true);
            AddDropDownButton("Item Code =", "itemcode_equals", 0, true, true);
            AddDropDownButton("Item Code start with", "itemcode_start", 0, true, true);
            AddDropDownButton("Location =", "location", 0, true, true);
            AddDropDownButton("Main Supplier containing", "main_supplier", 0, true, true);
            AddDropDownButton("Negative qty", "negativeqty", 0, true, true);
            AddDropDownButton("Selling price Under cost", "undercost", 0, true, true);
            AddDropDownButton("Services only", "services_only", 0, true, true);
            AddDropDownButton("Sub Category =", "subcategory", 0, true, true);
            AddDropDownButton("Sub Location =", "sublocation", 0, true, true);
            AddDropDownButton("Purchase Invoice # =", "invoice_number", 0, true, true);
            AddDropDownButton("Alternative Code contains", "altcode_contains", 0, true, true);
            // The menu opens below the search button with the button's width.
            ShowDropDown(btnItemSearch, MenuLocation.BellowCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Edit and Remove are shown only while the screen is in the ItemDetails state and a row is
        /// selected. The rest of the handler loads the selected item's details.
        /// </summary>
        private void GrdItemSearch_SelectionChanged(object sender, EventArgs e)
        {
            if (grdItemSearch.SelectedRows.Count > 0)
            {
                if (CurrTransType == AppState.ItemDetails)
                {
                    btnEdit.Visible = true;
                    btnRemove.Visible = true;
                }

                // While the bulk changes tab is open, moving the selection does not reload item
                // details.
                if (tabItemDetails.SelectedTab != pBulkChanges)
                {
                    // A row with an empty ID cell is skipped, so int.Parse only sees a non-empty
                    // ID.
                    if (grdItemSearch[cItemID.Index, grdItemSearch.SelectedRows[0].Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        Console.WriteLine("GrdItemsSearch_RowEnter");
                        int itemID = int.Parse(grdItemSearch[cItemID.Index, grdItemSearch.SelectedRows[0].Index].EditedFormattedValue.ToString());

                        if (grdItemSearch.SelectedRows.Count > 0)
                            selIndex = grdItemSearch.SelectedRows[0].Index;
                        LoadSelectedItemDetails(itemID);
                    }
                }
            }
            else
            {
                if (CurrTransType == AppState.ItemDetails)
                {
                    btnEdit.Visible = false;
                    btnRemove.Visible = false;
                }
            }
        }

        private void GrdItemSearch_Enter(object sender, EventArgs e)
        {
            // Both the default and the alternating row styles are set, because the alternating
            // style overrides the default one on every other row.
            grdItemSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdItemSearch.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void TxtItemsSearch_TextChanged(object sender, EventArgs e)
        {
            // Searches only while the main tab is showing. Text equal to origItemText, the text of
            // the last search, does not trigger another query.
            if (tabMain.SelectedTab == pMain)
            {
                if (txtItemsSearch.Text != origItemText)
                {
                    LoadSearchedItems();
                }
            }
        }

        private void TxtItemsSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Return forces a search even when the text has not changed since the last one.
            if (e.KeyCode == Keys.Return)
            {
                LoadSearchedItems();
            }
        }

        /// <summary>
        /// Builds the SQL for the current searchType from the search box text and loads the results
        /// into the grid. It then shows the result count and loads the first item's details, or
        /// clears the details when nothing is found.
        /// </summary>
        private void LoadSearchedItems()
        {
            string searchQuery = string.Empty;
            int countFound;
            // EscapeString escapes quotes and other special characters so the text can sit inside
            // the quoted SQL literals below.
            string searchText = MySqlHelper.EscapeString(txtItemsSearch.Text);

            if (searchType == SearchType.all)
            {
                // The broad search matches the text anywhere in the code, description,
                // sub-description or note of active items. LIMIT 1000 is the cap that
                // ReflectItemsFound reports against.
                searchQuery = string.Format(@"SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl 
                                        FROM products WHERE CompanyID = {0} AND 
                                        (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%' OR SubDescription LIKE '%{1}%' 
                                        OR Note LIKE '%{1}%') 
                                        AND `Status` = 'Active' 
                                        ORDER BY Description LIMIT 1000", companyID, searchText);
            }
            else if (searchType == SearchType.itemcode_equals)
            {
                // Exact code match. The LIMIT and ordering are kept so every branch returns the
                // same columns in the same order.
                searchQuery = string.Format(@"SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl 
                                        FROM products WHERE CompanyID = {0} AND (ProductCode = '{1}') AND `Status` = 'Active' 
                                        ORDER BY Description LIMIT 1000", companyID, searchText);

            }
            else if (searchType == SearchType.itemcode_start)
            {
                searchQuery = string.Format(@"SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl 
                                        FROM products WHERE CompanyID = {0} AND (ProductCode LIKE '{1}%') AND `Status` = 'Active' 
                                        ORDER BY Description LIMIT 1000", companyID, searchText);
            }
            else if (searchType == SearchType.category)
            {
                searchQuery = string.Format(@"SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl 
                                        FROM products WHERE CompanyID = {0} AND (Category = '{1}') AND `Status` = 'Active' 
                                        ORDER BY Description LIMIT 1000", companyID, searchText);
            }
            else if (searchType == SearchType.subcategory)
            {
                searchQuery = string.Format(@"SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl 
                                        FROM products WHERE CompanyID = {0} AND (SubCategory = '{1}') AND `Status` = 'Active' 
                                        ORDER BY Description LIMIT 1000", companyID, searchText);
            }
            else if (searchType == SearchType.location)
            {
                searchQuery = string.Format(@"SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl 
                                        FROM products WHERE CompanyID = {0} AND (Location = '{1}') AND `Status` = 'Active' 
                                        ORDER BY Description LIMIT 1000", companyID, searchText);
            }
            else if (searchType == SearchType.sublocation)
            {
                searchQuery = string.Format(@"SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl 
                                        FROM products WHERE CompanyID = {0} AND (SubLocation = '{1}') AND `Status` = 'Active' 
                                        ORDER BY Description LIMIT 1000", companyID, searchText);
            }
            else if (searchType == SearchType.description_start)
            {
                searchQuery = string.Format(@"SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl 
                                        FROM products WHERE CompanyID = {0} AND (Description LIKE '{1}%') AND `Status` = 'Active' 
                                        ORDER BY Description LIMIT 1000", companyID, searchText);
            }
            else if (searchType == SearchType.invoice_number)
            {
                // Several statements run in one command. A temporary table gathers the product IDs
                // and quantities from both cash and credit purchases carrying this invoice number.
                // Dropping it first lets the same connection repeat the search.
                searchQuery = string.Format(@"DROP TEMPORARY TABLE IF EXISTS items_purchased; 
                        CREATE TEMPORARY TABLE items_purchased (
                        ProductID INT(10) UNSIGNED NOT NULL DEFAULT 0,
                        Qty DECIMAL(10,2) NOT NULL DEFAULT '0.00');
                        INSERT INTO items_purchased (ProductID, Qty) 
                        SELECT i.ProductID, i.Qty FROM cash_purchases_items i, cash_purchases p WHERE p.CompanyID = {0} AND i.CompanyID = {0} AND i.RelatedID = p.TransID AND p.InvoiceNo = '{1}';
                        INSERT INTO items_purchased (ProductID, Qty) 
                        SELECT i.ProductID, i.Qty FROM credit_purchases_items i, credit_purchases p WHERE p.CompanyID = {0} AND i.CompanyID = {0} AND i.RelatedID = p.TransID AND p.InvoiceNo = '{1}';
                        SELECT '' AS ProductCode, '' AS Description, ProductID, Qty AS QtyAvailable, 0 AS SellingPrice, 0 AS SellingPriceIncl FROM items_purchased;"
                    , companyID, searchText);
            }
            else if (searchType == SearchType.main_supplier)
            {
                List<int> idList = new List<int>();

                StringBuilder sbql = new StringBuilder();
                // The supplier search is also built as one multi-statement command, around a
                // temporary table of matching products.
                sbql.Append(@"DROP TEMPORARY TABLE IF EXISTS main_suppliers; 
                        CREATE TEMPORARY TABLE main_suppliers (
                        ProductCode VARCHAR(45) NOT NULL DEFAULT '',
                        Description VARCHAR(45) NOT NULL DEFAULT '',
                        SellingPrice DECIMAL(10,2) NOT NULL DEFAULT '0.00',
                        SellingPriceIncl DECIMAL(10,2) NOT NULL DEFAULT '0.00',
                        ProductID INT(10) UNSIGNED NOT NULL DEFAULT 0,
                        QtyAvailable DECIMAL(10,2) NOT NULL DEFAULT '0.00');");

                // With text entered, suppliers whose active name contains it are looked up first,
                // up to 1000. Empty text instead lists products whose MainSupplierID is blank.
                if (txtItemsSearch.Text.Length > 0)
                {
                    cmmMySql.CommandText = string.Format(@"SELECT SupplierID FROM suppliers 
                                                            WHERE CompanyID = {0} AND Name LIKE '%{1}%' AND Status = 'Active' 
                                                            LIMIT 1000", companyID, searchText);
                    drMySql = cmmMySql.ExecuteReader();

                    if (drMySql.HasRows)
                    {
                        while (drMySql.Read())
                        {
                            // Supplier IDs are read as 16-bit values.
                            idList.Add(drMySql.GetInt16(0));
                        }
                    }
                    // The reader is closed before the IDs are used, because the supplier rows are
                    // read from the same shared command.
                    drMySql.Close();

                    foreach (int thisId in idList)
                    {
                        // One INSERT ... SELECT per supplier ID. These inserts carry no LIMIT, so
                        // the total row count can go past 1000.
                        sbql.AppendFormat(@"INSERT INTO main_suppliers(ProductCode, Description, SellingPrice, SellingPriceIncl, ProductID, QtyAvailable)
                                                SELECT ProductCode, Description, SellingPrice, SellingPriceIncl, ProductID, QtyAvailable 
                                                FROM products WHERE CompanyID = {0} AND `Status` = 'Active' AND MainSupplierID = '{1}';"
                                                , companyID, thisId);
                    }
                }
                else
                {
                    sbql.AppendFormat(@"INSERT INTO main_suppliers(ProductCode, Description, SellingPrice, SellingPriceIncl, ProductID, QtyAvailable)
                                            SELECT ProductCode, Description, SellingPrice, SellingPriceIncl, ProductID, QtyAvailable 
                                            FROM products WHERE CompanyID = {0} AND `Status` = 'Active' AND MainSupplierID = '' LIMIT 1000;", companyID);
                }
                // Prices come back as 0 in this search's final select, even though the temporary
                // table holds them.
                sbql.Append("SELECT ProductCode, Description, ProductID, QtyAvailable, 0 AS SellingPrice, 0 AS SellingPriceIncl FROM main_suppliers ORDER BY Description;");
                searchQuery = sbql.ToString();
            }
            else if (searchType == SearchType.altcode_contains)
            {
                // Joins alternative supplier codes to their main item. An item with several
                // matching alternative codes appears once per match.
                searchQuery = string.Format(@"SELECT p.ProductCode, p.Description, p.ProductID, p.QtyAvailable, p.SellingPrice, p.SellingPriceIncl 
                                        FROM products p, alt_supplier_codes a WHERE p.CompanyID = {0} AND a.CompanyID = {0} AND a.AltCode LIKE '%{1}%' AND p.`Status` = 'Active' 
                                        AND a.MainItemID = p.ProductID ORDER BY p.Description LIMIT 1000", companyID, searchText);
            }

            // A searchType with no branch above leaves searchQuery empty, and LoadItems then lists
            // all active items.
            countFound = LoadItems(searchQuery);
            
            ReflectItemsFound(countFound);
            

            // The first grid row's item is loaded automatically, so the details panel always
            // matches the top result.
            if (countFound > 0)
            {
                int itemId = int.Parse(grdItemSearch[cItemID.Index, 0].EditedFormattedValue.ToString());
                LoadSelectedItemDetails(itemId);
            }
            else
            {
                ClearItemDetails();
            }

            // Remembering the text that was searched is what stops TxtItemsSearch_TextChanged from
            // running the same search again.
            origItemText = txtItemsSearch.Text;
        }

        private void ReflectItemsFound(int qtyFound)
        {
            // With the 1000-row limit, a count of 999 shows "Items found: 999", while a count of
            // 1000 shows the "More than 1000" text.
            if (qtyFound < 1000)
                lblItemsFound.Text = string.Format("Items found: {0}", qtyFound);
            else
                lblItemsFound.Text = "More than 1000 items found";
        }

        /// <summary>
        /// Clears the grid, runs the query (or a default list of active items when it is empty) and
        /// adds one row per record. It returns the number of rows added.
        /// </summary>
        private int LoadItems(string query)
        {
            int rowCounter = 0;
            grdItemSearch.Rows.Clear();

            if (query.Length == 0)
                cmmMySql.CommandText = string.Format("SELECT ProductID, ProductCode, Description, QtyAvailable, SellingPrice, SellingPriceIncl FROM products WHERE CompanyID = {0} AND `Status` = 'Active' ORDER BY Description LIMIT 1000", companyID);
            else
                cmmMySql.CommandText = query;

            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                // Layout is suspended while rows are added one by one and resumed after the loop.
                grdItemSearch.SuspendLayout();
                while (drMySql.Read())
                {
                    rowCounter++;
                    grdItemSearch.Rows.Add();
                    

                    grdItemSearch[cItemID.Index, grdItemSearch.RowCount - 1].Value = drMySql.GetString("ProductID");
                    grdItemSearch[cItemCode.Index, grdItemSearch.RowCount - 1].Value = drMySql.GetString("ProductCode");
                    grdItemSearch[cItemDescription.Index, grdItemSearch.RowCount - 1].Value = drMySql.GetString("Description");
                    // The quantity goes through FormatQty, so it follows the configured decimals.
                    // Prices are shown as the text the reader returns.
                    grdItemSearch[cItemQtyAvailable.Index, grdItemSearch.RowCount - 1].Value = FormatQty(drMySql.GetDecimal("QtyAvailable"));
                    grdItemSearch[cItemSellingPriceExcl.Index, grdItemSearch.RowCount - 1].Value = drMySql.GetString("SellingPrice");
                    grdItemSearch[cItemSellingPriceIncl.Index, grdItemSearch.RowCount - 1].Value = drMySql.GetString("SellingPriceIncl");

                    // A description containing a carriage return spans several lines, so only
                    // those rows are resized to fit. rowCounter - 1 is the row just added, because
                    // the grid was cleared first.
                    if (grdItemSearch[cItemDescription.Index, rowCounter - 1].EditedFormattedValue.ToString().Contains("\r"))
                        grdItemSearch.AutoResizeRow(rowCounter - 1);
                }
                grdItemSearch.ResumeLayout();
            }
            drMySql.Close();

            // Invoice searches return blank codes and descriptions. This second pass looks each
            // row's product up to fill them in.
            if (searchType == SearchType.invoice_number)
            {
                foreach (DataGridViewRow thisRow in grdItemSearch.Rows)
                {
                    cmmMySql.CommandText = string.Format("SELECT ProductID, ProductCode, Description, SellingPrice, SellingPriceIncl FROM products WHERE CompanyID = {0} AND ProductID = {1} AND `Status` = 'Active'", companyID, grdItemSearch[cItemID.Index, thisRow.Index].EditedFormattedValue.ToString());
                    drMySql = cmmMySql.ExecuteReader();
                    // A product that is no longer active is not found, so its row keeps the blank
                    // text and zero prices.
                    if (drMySql.HasRows)
                    {
                        drMySql.Read();

                        grdItemSearch[cItemID.Index, thisRow.Index].Value = drMySql.GetString("ProductID");
                        grdItemSearch[cItemCode.Index, thisRow.Index].Value = drMySql.GetString("ProductCode");
                        grdItemSearch[cItemDescription.Index, thisRow.Index].Value = drMySql.GetString("Description");
                        // The quantity column is not overwritten, so for invoice searches it keeps
                        // the purchased quantity, not the stock level.
                        grdItemSearch[cItemSellingPriceExcl.Index, thisRow.Index].Value = drMySql.GetString("SellingPrice");
                        grdItemSearch[cItemSellingPriceIncl.Index, thisRow.Index].Value = drMySql.GetString("SellingPriceIncl");
                    }
                    drMySql.Close();
                }
                
            }
            return rowCounter;
        }
        

        #endregion

        #region Labels Screen

        private void GotoLabelGeneratorScreen()
        {
            // The layout is set before SetButtonBarState runs, because the button bar is set for
            // the current layout.
            CurrScreenLayout = ScreenLayout.Label_Generator;
            SetButtonBarState();
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace through, so the skip count is typed
        /// as a whole number.
        /// </summary>
        private void TxtSkipLabels_KeyPress(object sender, KeyPressEventArgs e)
        {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
        }

        private void BtnLabelTemplate_Click(object sender, EventArgs e)
        {
            // Label templates are the files in the Programs\Labels folder under the installation
            // path. Each file name without its extension becomes a menu entry, whatever the file
            // type.
            string dllPath = pposInstallationPath + @"\Programs\Labels";
            if (Directory.Exists(dllPath))
            {
                string[] filePaths = Directory.GetFiles(dllPath);

                foreach (string frFilePath in filePaths)
                {
                    // The entries get an empty key, so the chosen template is identified by its
                    // displayed name.
                    AddDropDownButton(Path.GetFileNameWithoutExtension(frFilePath), string.Empty, 0, false, true);
                }

                // The menu opens over the button with the button's width.
                ShowDropDown(btnLabelTemplate, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            }
            else
                ShowMessage("Cannot find the Labels folder", "The labels folder should be located in the Programs folder.\nIt might have been removed.", "&OK", string.Empty, true, false, false, MessageColor.Red);
        }

        private void BtnAddOne_Click(object sender, EventArgs e)
        {
            // Only the first selected row is added.
            if (grdItemSearch.SelectedRows.Count > 0)
            {
                AddProductFromItemSearch(grdItemSearch.SelectedRows[0].Index);
            }

        }

        private void BtnAddAll_Click(object sender, EventArgs e)
        {
            // Every search result is added, in grid order, through the same method as the single
            // add.
            foreach (DataGridViewRow thisRow in grdItemSearch.Rows)
            {
                AddProductFromItemSearch(thisRow.Index);
            }
        }

        private void BtnRemoveOne_Click(object sender, EventArgs e)
        {
            RemoveSelectedLabelItem();
        }

        private void BtnRemoveAll_Click(object sender, EventArgs e)
        {
            // Removes every label row at once, with no confirmation.
            grdLabels.Rows.Clear();
        }

        private void GrdLabels_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid hands each cell edit to a separate editing control, so its key presses are
            // routed to GrdLabels_KeyPress to filter input.
            e.Control.KeyPress += new KeyPressEventHandler(GrdLabels_KeyPress);
        }

        private void GrdLabels_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the quantity column is filtered, and there only digits and control keys get
            // through. Other columns accept any key.
            if (grdLabels.CurrentCell.ColumnIndex == cLabelsQty.Index) //Desired Column
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        #endregion

        #endregion

    }
}
