/*
 * Runs the stock-take screen of the main form. A button's Tag picks an action, which either
 * switches the screen layout and button bar or runs a database or report step at once. Counting
 * happens in the grdStockTake grid. It is filled from products matching the chosen method value or
 * from rows picked in the product search grid, and key and edit handlers keep the counted quantity
 * numeric. The database steps form a cycle on the products table: QtyCounted is cleared,
 * QtyAvailable is backed up into QtyBackup, counted quantities are transferred into QtyAvailable
 * with an item_maintenance audit row per changed product, and the backup can be restored. All
 * queries share the form's cmmMySql command and drMySql reader, so each reader must be closed
 * before the next command runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using MyControls;
using MySql.Data.MySqlClient;

namespace Program
{
	public partial class frmMain : Form
	{
        private void BtnStockTake_Click(object sender, EventArgs e)
        {
            // The action comes from the clicked button's Tag, so every button wired here needs a
            // Tag. Matching is case-insensitive through ToLower, so "Take_Stock" and "take_stock"
            // pick the same case, and a Tag not listed falls through with no effect.
            String StockTakeAction = ((Button)sender).Tag.ToString();

            switch (StockTakeAction.ToLower())
            {
                // Switches to the entry layout with the value box focused, so the user can type
                // the method value and press Return, which TxtStockTakeMethodValue_KeyDown turns
                // into a Next click.
                case "take_stock":
                    lblStockTakeMethod.Text = stockTake_GroupName;
                    UpdateStockTakeLocationLabel();
                    CurrScreenLayout = ScreenLayout.StockTake_Location;
                    SetButtonBarState();
                    txtStockTakeMethodValue.Focus();
                    break;
                case "print_labels": PrintLocationLabels(); break;
                case "print_summary": PrintLocationSummary(stockTake_GroupName); break;
                case "print_sheets": PrintStockTakeSheets(); break;
                // Adjustments start from an empty grid; rows then come from the product search
                // through AddItemFromItemSearch or from item codes typed into the grid.
                case "adjust_qty":
                    CurrScreenLayout = ScreenLayout.StockTake_Adjustments;
                    SetButtonBarState();
                    grdStockTake.Rows.Clear();
                    grdStockTake.Focus();
                    break;
                // An empty location makes PreviewVarianceReport skip its Selection parameter,
                // leaving the template's own value in place.
                case "variance_report": PreviewVarianceReport(string.Empty); break;
                case "clear_qty": StockTake_ClearQty(); break;
                case "backup_qty": StockTake_BackupQty(); break;
                // Wall-to-wall transfers at once for the whole company. Other methods first switch
                // to the transfer layout with a cleared value box, so a method value can be
                // entered before the transfer runs.
                case "transfer_qty":
                    if (stockTakeMethod == StockTakeMethod.WallToWall) TransferCountedQty(true);
                    else
                    {
                        CurrScreenLayout = ScreenLayout.StockTake_Transfer;
                        SetButtonBarState();
                        txtStockTakeMethodValue.Text = string.Empty;
                        txtStockTakeMethodValue.Focus();
                    }
                    break;
                // Restore splits the same way as transfer: wall-to-wall runs immediately, other
                // methods wait for a method value in the restore layout.
                case "restore_qty":
                    if (stockTakeMethod == StockTakeMethod.WallToWall) RestoreCountedQty(true);
                    else
                    {
                        CurrScreenLayout = ScreenLayout.StockTake_Restore;
                        SetButtonBarState();
                        txtStockTakeMethodValue.Text = string.Empty;
                        txtStockTakeMethodValue.Focus();
                    }
                    break;
            }
        }

        private void PrintLocationLabels()
        {
            try
            {
                FastReport.Report report = new FastReport.Report();
                // The MySQL connection type is registered before Load so the template's connection
                // object can be created when the file is read.
                FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
                // The template path is fixed relative to the installation path; a missing or
                // unreadable file throws here and is reported by the catch below instead of
                // leaving the handler.
                report.Load(pposInstallationPath + "\\Programs\\Labels\\A4_4X11_Labels_Locations.frx");
                // The template's first connection is overwritten with the form's server settings,
                // so the template must declare at least one connection or the index throws.
                report.Dictionary.Connections[0].ConnectionString = String.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);

                FastReport.EnvironmentSettings settings = new FastReport.EnvironmentSettings();
                settings.ReportSettings.ShowProgress = true;
                report.SetParameterValue("CompanyID", companyID);

                report.Show();
            }
            catch (Exception ex)
            {
                ShowMessage("Problem opening labels", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
        }

        /// <summary>
        /// Unlike PrintLocationLabels, nothing here catches exceptions, so a load or connection
        /// error propagates to BtnStockTake_Click.
        /// </summary>
        private void PrintLocationSummary(string location)
        {
            FastReport.Report report = new FastReport.Report();
            FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
            report.Load(pposInstallationPath + "\\Programs\\Reports\\StockTake_LocationSummary.frx");
            report.Dictionary.Connections[0].ConnectionString = String.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);

            FastReport.EnvironmentSettings settings = new FastReport.EnvironmentSettings();
            FastReport.Data.TableDataSource srcProducts = report.GetDataSource("products") as FastReport.Data.TableDataSource;
            // The "@Selection" token in the products data source's SQL is replaced as plain text
            // with the location, which the button handler passes as stockTake_GroupName; the same
            // text becomes the report header.
            srcProducts.SelectCommand = srcProducts.SelectCommand.Replace("@Selection", String.Format("{0}", location));
            report.SetParameterValue("Header", String.Format("{0}", location));
            settings.ReportSettings.ShowProgress = true;
            report.SetParameterValue("CompanyID", companyID);

            report.Show();
        }

        private void PrintStockTakeSheets()
        {
            FastReport.Report report = new FastReport.Report();
            FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
            report.Load(pposInstallationPath + "\\Reports\\Items\\Stock_Take_List.frx");
            report.Dictionary.Connections[0].ConnectionString = String.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);

            FastReport.EnvironmentSettings settings = new FastReport.EnvironmentSettings();
            settings.ReportSettings.ShowProgress = true;
            report.SetParameterValue("CompanyID", companyID);

            report.Show();
        }

        /// <summary>
        /// Builds a variance report for the column named by location and the value in
        /// txtStockTakeMethodValue, then prints straight to the chosen printer when PrintOnly is
        /// true, or previews otherwise.
        /// </summary>
        private void PrintVarianceReport(string location, bool PrintOnly)
        {
            FastReport.Report report = new FastReport.Report();
            FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
            report.Load(pposInstallationPath + "\\Programs\\Reports\\StockTake_Variance_NoForm.frx");
            report.Dictionary.Connections[0].ConnectionString = String.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);

            FastReport.EnvironmentSettings settings = new FastReport.EnvironmentSettings();
            settings.ReportSettings.ShowProgress = true;
            report.SetParameterValue("CompanyID", companyID);
            // Header reads as column and value, e.g. location "Category" with the box holding
            // Tools gives "Category = Tools".
            report.SetParameterValue("Header", String.Format("{0} = {1}", location, txtStockTakeMethodValue.Text));

            FastReport.Data.TableDataSource srcProducts = report.GetDataSource("products") as FastReport.Data.TableDataSource;

            String StockTakeVarianceFilter = string.Empty;
            // The filter starts with AND so it follows the column condition inside the replaced
            // @Selection text. Example: Category, Tools and VariancesOnly give "Category = 'Tools'
            // AND QtyCounted - QtyAvailable <> 0 ". Any other setting also lists matching items
            // with no variance.
            if (varianceShow == StockTake_VarianceShow.VariancesOnly) StockTakeVarianceFilter = "AND QtyCounted - QtyAvailable <> 0 ";

            srcProducts.SelectCommand = srcProducts.SelectCommand.Replace("@Selection", String.Format("{0} = '{1}' {2}", location, MySqlHelper.EscapeString(txtStockTakeMethodValue.Text), StockTakeVarianceFilter));

            // Ordering defaults to Description; only the ItemCode setting switches the substituted
            // @OrderBy token to ProductCode.
            String OrderBy = "Description";
            if (varianceOrderBy == StockTake_VarianceOrderBy.ItemCode) OrderBy = "ProductCode";

            srcProducts.SelectCommand = srcProducts.SelectCommand.Replace("@OrderBy", OrderBy);

            // With ShowDialog false, Print sends straight to the printer returned by
            // SetPrinterToUse without a print dialog.
            report.PrintSettings.Printer = SetPrinterToUse(stockTake_PrintTo);
            report.PrintSettings.ShowDialog = false;

            if (PrintOnly) report.Print();
            else report.Show();
        }

        /// <summary>
        /// Uses a different template from PrintVarianceReport and passes selection and ordering as
        /// report parameters instead of editing the SQL text; it always previews.
        /// </summary>
        private void PreviewVarianceReport(string location)
        {
            FastReport.Report report = new FastReport.Report();
            FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
            report.Load(pposInstallationPath + "\\Programs\\Reports\\StockTake_Variance.frx");
            report.Dictionary.Connections[0].ConnectionString = String.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);

            FastReport.EnvironmentSettings settings = new FastReport.EnvironmentSettings();
            settings.ReportSettings.ShowProgress = true;
            // The Selection value is quoted and escaped, e.g. "Location = 'Shelf A' ", and is set
            // only when a column name is given.
            if (location.Length > 0) report.SetParameterValue("Selection", String.Format("{0} = '{1}' ", location, MySqlHelper.EscapeString(txtStockTakeMethodValue.Text)));

            report.SetParameterValue("CompanyID", companyID);
            report.SetParameterValue("OrderBy", "Description");
            report.PrintSettings.Printer = SetPrinterToUse(stockTake_PrintTo);
            report.PrintSettings.ShowDialog = false;

            report.Show();
        }

        /// <summary>
        /// Returns printTo unchanged unless it equals useDefaultPrinterString ignoring case, e.g.
        /// "DEFAULT" matching "Default", in which case it returns the name of the installed printer
        /// flagged as default.
        /// </summary>
        private String SetPrinterToUse(string printTo)
        {
            String printerToUse = String.Empty;
            String defaultPrinter = String.Empty;
            System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();

            // Each installed printer name is assigned to the PrintDocument's settings to test
            // IsDefaultPrinter. The loop does not stop early, and if no printer reports as default
            // the result is an empty string.
            for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
                String printer = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];
                printDocument.PrinterSettings.PrinterName = printer;
                if (printDocument.PrinterSettings.IsDefaultPrinter) defaultPrinter = printDocument.PrinterSettings.PrinterName;
            }

            if (String.Compare(printTo, useDefaultPrinterString, true) == 0) printerToUse = defaultPrinter;
            else printerToUse = printTo;

            return (printerToUse);
        }

        /// <summary>
        /// Asks for confirmation, and on Proceed resets QtyCounted to zero for every product of the
        /// company, regardless of the chosen method value; Cancel leaves the data untouched.
        /// </summary>
        private void StockTake_ClearQty()
        {
            String Notification = "This will clear all the previous stock-take counted qty";

            if (ShowMessage("Clear previous stock-take counted qty", Notification, "Proceed", "Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
            {
                Cursor = Cursors.WaitCursor;
                cmmMySql.CommandText = String.Format("UPDATE products SET QtyCounted = 0 WHERE CompanyID = {0}", companyID);
                cmmMySql.ExecuteNonQuery();
                Cursor = Cursors.Default;
                ShowNotification("The counted qty was cleared.", String.Empty, NotificationColor.Green);
            }
        }

        /// <summary>
        /// Copies QtyAvailable into QtyBackup for every company product without asking.
        /// RestoreCountedQty copies QtyBackup back, so this must run before a transfer for a
        /// restore to return the earlier quantities; running it after a transfer overwrites the
        /// backup with the transferred values.
        /// </summary>
        private void StockTake_BackupQty()
        {
            Cursor = Cursors.WaitCursor;
            cmmMySql.CommandText = String.Format("UPDATE products SET QtyBackup = QtyAvailable WHERE CompanyID = {0}", companyID);
            cmmMySql.ExecuteNonQuery();
            Cursor = Cursors.Default;
            ShowNotification("Backup completed.", String.Empty, NotificationColor.Green);
        }

        /// <summary>
        /// Asks for confirmation, then writes the audit rows and only afterwards overwrites
        /// QtyAvailable with QtyCounted, limited to the method value unless IsWallToWall is true.
        /// </summary>
        private void TransferCountedQty(bool IsWallToWall)
        {
            String Notification = "All of your current stock qty will be changed to the counted qty";
            // For a partial transfer the message names the method and value, e.g. "Only your
            // current stock qty with a Location of Shelf A will be changed to the counted qty".
            if (IsWallToWall == false) Notification = String.Format("Only your current stock qty with a {0} of {1} will be changed to the counted qty", lblStockTakeMethod.Text, txtStockTakeMethodValue.Text);

            if (ShowMessage("Transfer counted qty", Notification, "&Proceed", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    String Filter = String.Empty;

                    // The filter is built only for a partial transfer with a typed value. An empty
                    // value, or a method matching none of the branches, leaves Filter empty, so
                    // both statements below then cover every product of the company.
                    if (IsWallToWall == false & txtStockTakeMethodValue.Text.Length > 0)
                    {
                        // The value is escaped and quoted. Each filter starts with " AND" so it
                        // can be appended to the WHERE clause of both the audit insert and the
                        // update, keeping the two to the same product set.
                        String MethodValue = MySqlHelper.EscapeString(txtStockTakeMethodValue.Text);
                        if (stockTakeMethod == StockTakeMethod.Location) Filter = String.Format(" AND Location = '{0}'", MethodValue);
                        else if (stockTakeMethod == StockTakeMethod.SubLocation) Filter = String.Format(" AND SubLocation = '{0}'", MethodValue);
                        else if (stockTakeMethod == StockTakeMethod.Category) Filter = String.Format(" AND Category = '{0}'", MethodValue);
                        else if (stockTakeMethod == StockTakeMethod.SubCategory) Filter = String.Format(" AND SubCategory = '{0}'", MethodValue);
                    }

                    // Each product whose quantity the transfer below changes gets one
                    // item_maintenance row with its old and its counted quantity, written before
                    // QtyAvailable is overwritten.
                    cmmMySql.CommandText = "SELECT ProductID, ProductCode, Description, IF(QtyCounted > QtyAvailable, CostPrice, CostPrice * -1), SellingPrice, SellingPriceIncl, QtyAvailable, QtyCounted, ";

                    StringBuilder sbSetString = new StringBuilder();
                    // @Reason, @Date and @User are selected as constants, so every audit row
                    // written by one transfer carries the same reason, timestamp and user.
                    sbSetString.Append("IsProduct, CompanyID, @Reason, @Date, @User, Location, SubLocation, Category, SubCategory ");
                    sbSetString.AppendFormat("FROM products WHERE CompanyID = @CompanyID{0} AND QtyAvailable <> QtyCounted", Filter);

                    // The INSERT ... SELECT is assembled by putting the partial select held in
                    // CommandText in front of the FROM and WHERE text. Columns pair by position,
                    // so QtyCounted lands in QtyFound. CostPrice is signed by direction: cost 10
                    // with available 5 and counted 3 records -10.
                    cmmMySql.CommandText = String.Format("INSERT INTO item_maintenance (ProductID, ProductCode, Description, CostPrice, SellingPrice, SellingPriceIncl, QtyAvailable, QtyFound, " +
                        "IsProduct, CompanyID, Reason, `Date`, `User`, Location, SubLocation, Category, SubCategory) {0}{1}", cmmMySql.CommandText, sbSetString.ToString());
                    // Parameters are cleared first so leftovers on the shared cmmMySql cannot
                    // collide. The finally block clears them again, so later string-built commands
                    // run without parameters even when the insert throws.
                    cmmMySql.Parameters.Clear();
                    try
                    {
                        cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                        cmmMySql.Parameters.AddWithValue("@Reason", "Stock Take");
                        // The date is sent as a local-time string in yyyy-MM-dd HH:mm:ss form.
                        cmmMySql.Parameters.AddWithValue("@Date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // A user name is recorded only in multi-user mode; otherwise, or when
                        // currentUserName is null, the column gets an empty string.
                        cmmMySql.Parameters.AddWithValue("@User", isMultiUser ? currentUserName ?? String.Empty : String.Empty);
                        cmmMySql.ExecuteNonQuery();
                    }
                    finally
                    {
                        cmmMySql.Parameters.Clear();
                    }

                    // The update runs after the insert so the insert still reads the old
                    // QtyAvailable. In the reverse order the insert's QtyAvailable <> QtyCounted
                    // condition would match nothing and no audit rows would be written.
                    cmmMySql.CommandText = String.Format("UPDATE products SET QtyAvailable = QtyCounted WHERE CompanyID = {0}{1}", companyID, Filter);
                    Int32 RowsAffected = cmmMySql.ExecuteNonQuery();

                    Cursor = Cursors.Default;
                    lstStockTake_ProcessedItems.Visible = true;
                    // Newest entries go to the top of the processed list; the entry uses the value
                    // box text, which may be empty for a wall-to-wall transfer.
                    lstStockTake_ProcessedItems.Items.Insert(0, String.Format("{0}... - Transfered", txtStockTakeMethodValue.Text));
                    ShowNotification(String.Format("{0} items tranfered", RowsAffected), String.Empty, NotificationColor.Green);
                }
                catch (Exception ex)
                {
                    // A failure in either statement ends here; the cursor is reset before the
                    // error is shown.
                    Cursor = Cursors.Default;
                    ShowMessage("Transfer failed", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
        }

        /// <summary>
        /// Uses the same filter rules as TransferCountedQty but copies QtyBackup back into
        /// QtyAvailable and writes no item_maintenance rows. What it restores depends on the last
        /// StockTake_BackupQty run.
        /// </summary>
        private void RestoreCountedQty(bool IsWallToWall)
        {
            String Notification = "All of your current stock qty will be restored prior to the last transfer";
            if (IsWallToWall == false) Notification = String.Format("Only your current stock qty with a {0} of {1} will be restored prior to the last transfer", lblStockTakeMethod.Text, txtStockTakeMethodValue.Text);

            if (ShowMessage("Restore counted qty", Notification, "&Proceed", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    String Filter = String.Empty;

                    if (IsWallToWall == false & txtStockTakeMethodValue.Text.Length > 0)
                    {
                        String MethodValue = MySqlHelper.EscapeString(txtStockTakeMethodValue.Text);
                        if (stockTakeMethod == StockTakeMethod.Location) Filter = String.Format(" AND Location = '{0}'", MethodValue);
                        else if (stockTakeMethod == StockTakeMethod.SubLocation) Filter = String.Format(" AND SubLocation = '{0}'", MethodValue);
                        else if (stockTakeMethod == StockTakeMethod.Category) Filter = String.Format(" AND Category = '{0}'", MethodValue);
                        else if (stockTakeMethod == StockTakeMethod.SubCategory) Filter = String.Format(" AND SubCategory = '{0}'", MethodValue);
                    }

                    // There is no condition on differing quantities, so every product inside the
                    // filter is set and counted in RowsAffected.
                    cmmMySql.CommandText = String.Format("UPDATE products SET QtyAvailable = QtyBackup WHERE CompanyID = {0}{1}", companyID, Filter);
                    Int32 RowsAffected = cmmMySql.ExecuteNonQuery();

                    Cursor = Cursors.Default;
                    ShowNotification(String.Format("{0} items restored", RowsAffected), String.Empty, NotificationColor.Green);
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    ShowMessage("Restore failed", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
        }

        private void SearchForItems()
        {
            Cursor = Cursors.WaitCursor;

            // -- Fill itemSearchGrid
            Int32 MaxItemID = 0;
            cmmMySql.CommandText = String.Format("SELECT IFNULL(MAX(ProductID), 0) FROM products WHERE CompanyID = {0} AND IsProduct = 1", companyID);
            MaxItemID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            PrevTransType = CurrTransType;
            CurrScreenLayout = ScreenLayout.StockTake_ProductSearch;
            SetButtonBarState();
            // DoEvents lets the layout switch paint before the grid fill query runs.
            Application.DoEvents();

            // With text already in the box the grid is not refilled here. Selecting the text lets
            // the next keystroke replace it, which triggers TxtItemSearch_TextChanged.
            if (txtItemSearch.Text.Length == 0)
            {
                FillProductSearchGrid(String.Format("SELECT ProductCode, Description, QtyAvailable, ProductID FROM products WHERE CompanyID = {0} AND IsProduct = 1 AND `Status` = 'Active' ORDER BY Description LIMIT 1000", companyID));

                // Whether the grid's vertical scrollbar is visible, meaning more rows than fit,
                // decides focus: the search box to narrow the list, or the first cell of the grid.
                // If the grid holds no VScrollBar child, neither branch runs.
                foreach (VScrollBar ctrl in grdProductSearch.Controls.OfType<VScrollBar>())
                {
                    if (ctrl.Visible)
                    {
                        txtItemSearch.Text = string.Empty;
                        txtItemSearch.Focus();
                    }
                    else
                    {
                        // The RowCount check keeps an empty result from indexing cell [0, 0].
                        if (grdProductSearch.RowCount != 0) grdProductSearch.CurrentCell = grdProductSearch[0, 0];
                        grdProductSearch.Focus();
                    }
                }
            }
            else
            {
                txtItemSearch.SelectAll();
                txtItemSearch.Focus();
            }

            Cursor = Cursors.Default;
        }

        private void TxtItemSearch_TextChanged(object sender, EventArgs e)
        {
            // Refills only while the item search tab is showing, so text changes made elsewhere do
            // not query. Typing "bolt" lists up to 500 active products whose code or description
            // contains "bolt".
            if (tabMain.SelectedTab == pItemSearch)
            {
                FillProductSearchGrid(String.Format("SELECT ProductCode, Description, QtyAvailable, ProductID FROM products WHERE CompanyID = {0} AND IsProduct = 1 AND `Status` = 'Active' AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%') ORDER BY Description LIMIT 500", companyID, MySqlHelper.EscapeString(txtItemSearch.Text)));
            }
        }

        private void TxtItemSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Return picks the match through Next only when exactly one row remains.
            if (grdProductSearch.RowCount == 1 && e.KeyCode == Keys.Return)
            {
                btnNext.PerformClick();
            }
        }

        /// <summary>
        /// Double-click clicks whichever of Next or Edit is visible, so the same grid serves both
        /// the picking and the editing layouts.
        /// </summary>
        private void GrdProductSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (btnNext.Visible) btnNext.PerformClick();
            else if (btnEdit.Visible) btnEdit.PerformClick();
        }

        private void GrdProductSearch_SelectionChanged(object sender, EventArgs e)
        {
            // Edit and Remove stay enabled only while a row is selected.
            if (grdProductSearch.SelectedRows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnRemove.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
            }
        }

        private void GrdProductSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Return on a selected row makes the same Next-or-Edit choice as a double-click.
            if (grdProductSearch.SelectedRows.Count > 0 & e.KeyCode == Keys.Return)
            {
                if (btnNext.Visible)
                {
                    e.Handled = true; // Stops audible/beep warning when Return is pressed
                    btnNext.PerformClick();
                }
                else if (btnEdit.Visible)
                {
                    e.Handled = true; // Stops audible/beep warning when Return is pressed
                    btnEdit.PerformClick();
                }
            }
        }

        /// <summary>
        /// Copies the selected search row into the stock-take grid with a counted qty of "0",
        /// appends description-only rows for the product's linked items, and returns the index of
        /// the row written.
        /// </summary>
        private Int32 AddItemFromItemSearch()
        {
            Int32 RowIndex = 0;

            // On the last row a row is inserted in front of it and filled. Example: three rows
            // with the current one at index 2 gives an insert at 2, and RowIndex is 2. On any
            // other row the current row is overwritten.
            if (grdStockTake.CurrentRow.Index == grdStockTake.Rows.Count - 1) // We are on the last row
            {
                RowIndex = grdStockTake.Rows.Count - 1;
                grdStockTake.Rows.Insert(grdStockTake.Rows.Count - 1);
            }
            else RowIndex = grdStockTake.CurrentRow.Index;

            grdStockTake[cStockTake_ItemCode.Index, RowIndex].Value = grdProductSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString();
            grdStockTake[cStockTake_Description.Index, RowIndex].Value = grdProductSearch.SelectedRows[0].Cells["cSearchDescription"].Value.ToString();
            grdStockTake[cStockTake_QtyAvailable.Index, RowIndex].Value = grdProductSearch.SelectedRows[0].Cells["cSearchQtyAvailable"].Value.ToString();
            grdStockTake[cStockTake_QtyCounted.Index, RowIndex].Value = "0";
            grdStockTake[cStockTake_ItemID.Index, RowIndex].Value = grdProductSearch.SelectedRows[0].Cells["cSearchItemID"].Value.ToString();

            // Only linked_items rows with LinkedItemID 0 for this product are read; each yields
            // one extra row holding just its description.
            cmmMySql.CommandText = String.Format("SELECT Description FROM linked_items WHERE LinkedItemID = 0 AND CompanyID = {0} AND MainItemID = {1}", companyID, grdProductSearch.SelectedRows[0].Cells["cSearchItemID"].Value.ToString());
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                // NewRowIndex tracks the index each added row receives, advancing by one per
                // linked item.
                Int32 NewRowIndex = grdStockTake.Rows.Count - 1;

                while (drMySql.Read())
                {
                    grdStockTake.Rows.Add();
                    grdStockTake[cStockTake_Description.Index, NewRowIndex].Value = drMySql.GetString("Description");
                    NewRowIndex++;
                }
            }
            // The shared reader is closed before returning, as the next command on cmmMySql cannot
            // run while it is open.
            drMySql.Close();

            return RowIndex;
        }

        /// <summary>
        /// Clears and refills the search grid. The query must return ProductCode, Description,
        /// QtyAvailable and ProductID by those names, as the reader reads them by name.
        /// </summary>
        private void FillProductSearchGrid(String query)
        {
            grdProductSearch.Rows.Clear();

            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();

            Int32 RowIndex = 0;

            if (drMySql.HasRows)
            {
                // Layout is suspended while rows are added and resumed only when rows were read.
                grdProductSearch.SuspendLayout();

                while (drMySql.Read())
                {
                    grdProductSearch.Rows.Add();
                    RowIndex = grdProductSearch.Rows.Count - 1;
                    grdProductSearch[cSearchItemCode.Index, RowIndex].Value = drMySql.GetString("ProductCode");
                    grdProductSearch[cSearchDescription.Index, RowIndex].Value = drMySql.GetString("Description");
                    grdProductSearch[cSearchQtyAvailable.Index, RowIndex].Value = FormatQty(drMySql.GetDecimal("QtyAvailable"));
                    grdProductSearch[cSearchItemID.Index, RowIndex].Value = drMySql.GetString("ProductID");

                    // A description containing a carriage return spans several lines, so only that
                    // row is resized to fit it.
                    if (grdProductSearch[cSearchDescription.Index, RowIndex].EditedFormattedValue.ToString().Contains('\r')) grdProductSearch.AutoResizeRow(RowIndex);
                }

                grdProductSearch.ResumeLayout();
            }
            drMySql.Close();
        }

        /// <summary>
        /// Return in the method value box acts as the Next button.
        /// </summary>
        private void TxtStockTakeMethodValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnNext.PerformClick();
            }
        }

        /// <summary>
        /// Loads the active products matching the method value into grdStockTake and returns true
        /// when at least one matched.
        /// </summary>
        private Boolean LoadItemsFromSelLocation()
        {
            Cursor = Cursors.WaitCursor;
            Boolean ItemsLoaded = false;
            String Location = string.Empty;

            // The method is mapped to a column: WallToWall and Location both filter on Location.
            if (stockTakeMethod == StockTakeMethod.WallToWall | stockTakeMethod == StockTakeMethod.Location) Location = "Location";
            else if (stockTakeMethod == StockTakeMethod.SubLocation) Location = "SubLocation";
            else if (stockTakeMethod == StockTakeMethod.Category) Location = "Category";
            else if (stockTakeMethod == StockTakeMethod.SubCategory) Location = "SubCategory";

            String OrderBy = "Description";
            if (LoadRecordsOrderBy == StockTake_LoadRecordsOrderBy.ItemCode) OrderBy = "ProductCode";

            String StockTakeQtyFilter = string.Empty;
            // Example: SubCategory, value Screws, zero-qty items hidden and code order give "...
            // AND SubCategory = 'Screws' AND `Status` = 'Active' AND QtyAvailable <> 0 ORDER BY
            // ProductCode".
            if (stockTake_ShowZeroQtyItems == false) StockTakeQtyFilter = "AND QtyAvailable <> 0";

            // The grid is cleared first, so loaded items replace earlier ones, and the grid stays
            // empty when nothing matches.
            grdStockTake.Rows.Clear();
            cmmMySql.CommandText = String.Format("SELECT ProductCode, Description, ProductID, QtyAvailable FROM products WHERE CompanyID = {0} AND {1} = '{2}' AND `Status` = 'Active' {3} ORDER BY {4}", companyID, Location, MySqlHelper.EscapeString(txtStockTakeMethodValue.Text), StockTakeQtyFilter, OrderBy);
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows)
            {
                ItemsLoaded = true;
                grdStockTake.SuspendLayout();
                // Each insert at Count - 1 puts the new row at RowIndex, and RowIndex then
                // advances with the last row.
                Int32 RowIndex = grdStockTake.Rows.Count - 1;
                while (drMySql.Read())
                {
                    grdStockTake.Rows.Insert(grdStockTake.Rows.Count - 1);
                    grdStockTake[cStockTake_ItemCode.Index, RowIndex].Value = drMySql.GetString("ProductCode");
                    grdStockTake[cStockTake_Description.Index, RowIndex].Value = drMySql.GetString("Description");
                    grdStockTake[cStockTake_QtyCounted.Index, RowIndex].Value = "0";
                    grdStockTake[cStockTake_ItemID.Index, RowIndex].Value = drMySql.GetString("ProductID");
                    grdStockTake[cStockTake_QtyAvailable.Index, RowIndex].Value = FormatQty(drMySql.GetDecimal("QtyAvailable"));
                    if (grdStockTake[cStockTake_Description.Index, RowIndex].EditedFormattedValue.ToString().Contains('\r')) grdStockTake.AutoResizeRow(RowIndex);
                    RowIndex++;
                }
                grdStockTake.ResumeLayout();
            }
            drMySql.Close();

            Cursor = Cursors.Default;
            return ItemsLoaded;
        }

        /// <summary>
        /// Remembers the item code or qty before editing so CellEndEdit can restore it.
        /// </summary>
        private void GrdStockTake_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == cStockTake_ItemCode.Index)
            {
                prevItemCode = grdStockTake[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            }
            else if (e.ColumnIndex == cStockTake_QtyCounted.Index)
            {
                // Counted qty cannot be edited on a row that has no item code yet.
                if (grdStockTake[cStockTake_ItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0) prevQty = grdStockTake[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                else e.Cancel = true; // Cancel editing if the item code is empty
            }
        }

        private void GrdStockTake_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cStockTake_QtyCounted.Index)
            {
                // An empty entry, or one made only of "-" or ".", is not a number, so the edit is
                // cancelled and prevQty from CellBeginEdit is put back.
                if (grdStockTake[cStockTake_QtyCounted.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 | grdStockTake[cStockTake_QtyCounted.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" | grdStockTake[cStockTake_QtyCounted.Index, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    grdStockTake.CancelEdit();
                    grdStockTake[e.ColumnIndex, e.RowIndex].Value = prevQty;
                }
            }
        }

        private void GrdStockTake_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The check only reacts to edits made by the user. Values written by code while no
            // cell is being edited do not start a lookup.
            // The typed text is read before EndEdit commits it (see GrdLinkedItems_CellValueChanged).
            if (e.ColumnIndex == cStockTake_ItemCode.Index & e.RowIndex >= 0 & grdStockTake.IsCurrentCellInEditMode & !isEndingGridEdit)
            {
                string typedCode = grdStockTake[cStockTake_ItemCode.Index, e.RowIndex].EditedFormattedValue.ToString();
                // EndEdit commits the value and raises CellValueChanged again; the flag makes that
                // nested call skip, so the lookup runs once per edit.
                isEndingGridEdit = true;
                grdStockTake.EndEdit();
                grdStockTake.CurrentCell = grdStockTake[cStockTake_ItemCode.Index, e.RowIndex];
                isEndingGridEdit = false;
                // The lookup runs on the edited row once Mono has finished with the key: the
                // product search leaves the cursor on the new-row placeholder, which Mono's
                // EndEdit would otherwise still turn into a blank row.
                BeginInvoke(new Action(() => { grdStockTake.CurrentCell = grdStockTake[cStockTake_ItemCode.Index, e.RowIndex]; FindItem(typedCode); }));
            }
        }

        private void GrdStockTake_Click(object sender, EventArgs e)
        {
            grdStockTake.Focus(); // Yes-yes... even though this makes no sense to me, the alternate back or low-transparency color don't show without
        }

        private void GrdStockTake_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // KeyPress from the cell's editing control goes to GrdStockTake_KeyPress, which
            // filters only while the current cell is in the counted qty column.
            e.Control.KeyPress += new KeyPressEventHandler(GrdStockTake_KeyPress);
        }

        private void GrdStockTake_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control keys such as Backspace, one "." and one "-" get through, e.g.
            // typing "1.2." drops the second dot.
            if (grdStockTake.CurrentCell.ColumnIndex == cStockTake_QtyCounted.Index)
            {
                if (e.KeyChar == '.')
                {
                    if (grdStockTake.CurrentCell.EditedFormattedValue.ToString().Contains(".")) e.Handled = true;
                }
                else if (e.KeyChar == '-')
                {
                    if (grdStockTake.CurrentCell.ColumnIndex == cStockTake_QtyCounted.Index)
                    {
                        if (grdStockTake.CurrentCell.EditedFormattedValue.ToString().Contains("-"))
                        {
                            e.Handled = true; // Allow only 1 negative (-) character
                        }
                    }
                    else e.Handled = true; // Allow only 1 negative (-) character
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void GrdStockTake_Enter(object sender, EventArgs e)
        {
            // While the grid has focus its selected rows use an orange highlight;
            // GrdStockTake_Leave puts back schemeBackColor.
            grdStockTake.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdStockTake.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void GrdStockTake_Leave(object sender, EventArgs e)
        {
            grdStockTake.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdStockTake.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }
    }
}
