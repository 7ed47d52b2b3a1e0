/*
 * Drives the transaction search tab of the purchases form. A drop-down on the selection button
 * picks what to list. PrepareSearchScreen reshapes the shared GrdTransSearch columns for the
 * current transType and transState. BuildTransSearchQueryFromTextSearch turns that pair, plus the
 * search box text, into a MySQL query that it hands to LoadPreviousTransactions. When a text
 * search finds no header rows, the matching item-line table is searched and each related
 * transaction is loaded by its ID. ShowItemHistory takes a separate path: it switches transType to
 * ItemHistory and merges the latest cash and account purchase lines of one product through a
 * temporary table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MyControls;

namespace Program
{
    public partial class FrmMain : Form
    {
        #region Transaction Search methods

        /// <summary>
        /// The menu entries depend on the current mode, and each entry pairs a caption with a key
        /// string. While a payment is being added, the menu offers the day-range filters named in
        /// the captions instead of search targets.
        /// </summary>
        private void BtnTransSearchSelection_Click(object sender, EventArgs e)
        {
            if (transType == TransType.Payment & transState == TransState.Add)
            {
                // Display the payments search options
                AddDropDownButton("  Show All  ", "pmnt_all", BtnTransSearchSelection.Width, true, true);
                AddDropDownButton("  Show Current only  ", "pmnt_current", BtnTransSearchSelection.Width, true, true);
                AddDropDownButton("  Show 30 Days only  ", "pmnt_30", BtnTransSearchSelection.Width, true, true);
                AddDropDownButton("  Show 60 Days only  ", "pmnt_60", BtnTransSearchSelection.Width, true, true);
                AddDropDownButton("  Show 90 Days only  ", "pmnt_90", BtnTransSearchSelection.Width, true, true);
                AddDropDownButton("  Show 120+ Days only  ", "pmnt_120", BtnTransSearchSelection.Width, true, true);
                ShowDropDownMenu(BtnTransSearchSelection, MenuLocation.BellowCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            }
            else
            {
                // The button's Image acts as the mode switch. ShowItemHistory clears it, so after
                // an item history the menu offers the two search entries, while with an image set
                // it lists transaction types.
                if (BtnTransSearchSelection.Image == null)
                {
                    // Display the search options
                    AddDropDownButton("  Search previous Purchases  ", "search_prev_purchases", BtnTransSearchSelection.Width, true, true);
                    AddDropDownButton("  Search for a Supplier  ", "search_suppliers", BtnTransSearchSelection.Width, true, true);
                    ShowDropDownMenu(BtnTransSearchSelection, MenuLocation.BellowCaller, MenuOffset.Left, MenuWidth.CallerWidth);
                }
                else if (BtnTransSearchSelection.Image != null)
                {
                    // Display the previous transaction options
                    AddDropDownButton("  Cash Purchase  ", "prev_cash_purchases", BtnTransSearchSelection.Width, true, true);
                    // Each optional type is listed only when its do flag is on, so Cash Purchase
                    // is the one entry that always appears.
                    if (doPurchasesReturns) AddDropDownButton("  Cash Returns  ", "prev_cash_returns", BtnTransSearchSelection.Width, true, true);
                    if (doAccountPurchases) AddDropDownButton("  Account Purchases  ", "prev_acc_purchases", BtnTransSearchSelection.Width, true, true);
                    if (doDebitNotes) AddDropDownButton("  Debit Notes  ", "prev_debit_notes", BtnTransSearchSelection.Width, true, true);
                    if (doPurchasesJournals) AddDropDownButton("  Journals  ", "prev_journals", BtnTransSearchSelection.Width, true, true);
                    if (doPurchasesPayments) AddDropDownButton("  Payments  ", "prev_payments", BtnTransSearchSelection.Width, true, true);
                    if (doPurchaseOrders) AddDropDownButton("  Purchase Orders  ", "prev_purchase_orders", BtnTransSearchSelection.Width, true, true);
                    ShowDropDownMenu(BtnTransSearchSelection, MenuLocation.BellowCaller, MenuOffset.Left, MenuWidth.CallerWidth);
                }
            }
        }

        private void TxtTransSearch_TextChanged(object sender, EventArgs e)
        {
            // Text changes fire only while the search tab is selected, so typing in the box while
            // another tab is visible never starts a query; nor does clearing the box that the
            // payment's list of transactions due hides.
            if (TabControl.SelectedTab == TabPage_TransSearch & TxtTransSearch.Visible)
            {
                // Begin the transaction search
                BuildTransSearchQueryFromTextSearch();
            }
        }

        /// <summary>
        /// Pressing Return runs the search again without changing the text, which TextChanged alone
        /// would not do.
        /// </summary>
        private void TxtTransSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Begin the transaction search
                BuildTransSearchQueryFromTextSearch();
            }
        }

        /// <summary>
        /// While the grid has focus, selected rows are drawn in orange.
        /// </summary>
        private void GrdTransSearch_Enter(object sender, EventArgs e)
        {
            this.GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            this.GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        /// <summary>
        /// When focus leaves, the selection colour goes back to schemeBackColor, so the orange
        /// highlight only shows on the focused grid.
        /// </summary>
        private void GrdTransSearch_Leave(object sender, EventArgs e)
        {
            this.GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            this.GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        private void GrdTransSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click opens the options for the clicked transaction only while browsing in Search
            // state.
            if (transState == TransState.Search)
            {
                ShowTransOptions();
            }
        }

        private void GrdTransSearch_DoubleClick(object sender, EventArgs e)
        {
            // In Import state a double click acts as pressing the Next button.
            if (transState == TransState.Import) BtnNavBar_Next.PerformClick();
        }

        /// <summary>
        /// Each Prev_ method runs the same three steps. The table that gets listed comes from
        /// transType, so the caller must set transType to the wanted type first; neither this
        /// method nor the builder changes it.
        /// </summary>
        private void Prev_CashPurchases()
        {
            // Prepare the search screen
            PrepareSearchScreen();

            // Clear the grid
            GrdTransSearch.Rows.Clear();

            // Load previous transactions
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_CashPurchaseReturns()
        {
            // Prepare the search screen
            PrepareSearchScreen();

            // Clear the grid
            GrdTransSearch.Rows.Clear();

            // Load previous transactions
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_AccPurchases()
        {
            // Prepare the search screen
            PrepareSearchScreen();

            // Clear the grid
            GrdTransSearch.Rows.Clear();

            // Load previous transactions
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_DebitNotes()
        {
            // Prepare the search screen
            PrepareSearchScreen();

            // Clear the grid
            GrdTransSearch.Rows.Clear();

            // Load previous transactions
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_Payments()
        {
            // Prepare the search screen
            PrepareSearchScreen();

            // Clear the grid
            GrdTransSearch.Rows.Clear();

            // Load previous transactions
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_Journals()
        {
            // Prepare the search screen
            PrepareSearchScreen();

            // Clear the grid
            GrdTransSearch.Rows.Clear();

            // Load previous transactions
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_PurchaseOrders()
        {
            // Prepare the search screen
            PrepareSearchScreen();

            // Clear the grid
            GrdTransSearch.Rows.Clear();

            // Load previous transactions
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Lists up to 200 recent purchase lines for the item on the current GrdTrans row. The
        /// lines come from both cash and account purchase items and are limited to the selected
        /// supplier when one is set.
        /// </summary>
        private void ShowItemHistory()
        {
            // If the current row's item code cell has text, that row is used; otherwise the row
            // above is tried, which covers the cursor sitting on an empty row below the last item.
            // Example: current row 4 is empty and row 3 has a code, so rowID is 3. If the current
            // row is 0 and empty, rowID stays -1 and the message below is shown.
            int rowID = -1;
            if (GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index].EditedFormattedValue.ToString().Length > 0) rowID = GrdTrans.CurrentRow.Index;
            else if (GrdTrans.CurrentRow.Index > 0)
            {
                if (GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index - 1].EditedFormattedValue.ToString().Length > 0) rowID = (GrdTrans.CurrentRow.Index - 1);
            }

            // The mode in use is saved in previousTransType before transType is overwritten with
            // ItemHistory further down.
            if (rowID >= 0)
            {
                // Set the previous transaction type
                previousTransType = transType;

                // The label shows the supplier only when supplierName_Purchase is set. The
                // SupplierID setter keeps that name in step with supplierID_Purchase, which also
                // limits the query below.
                if (supplierName_Purchase.Length > 0)
                {
                    LblTransactionsFor.Text = "Transactions for: " + supplierName_Purchase;
                    LblTransactionsFor.Visible = true;
                }
                else
                {
                    LblTransactionsFor.Visible = false;
                }
                // Clearing the Image switches the selection button's menu to the search entries.
                // The button's text then serves as a borderless title.
                BtnTransSearchSelection.Image = null;
                // The title uses the description cell of the chosen row, which may be the row
                // above the current one.
                BtnTransSearchSelection.Text = "Item history for " + GrdTrans[cDescription.Index, rowID].EditedFormattedValue.ToString();
                BtnTransSearchSelection.TextAlign = ContentAlignment.MiddleLeft;
                BtnTransSearchSelection.FlatAppearance.BorderSize = 0;
                // transType still holds the previous mode at this point. PrepareSearchScreen runs
                // only after transType is set to ItemHistory, which hides the search box and shows
                // the Transaction Type and Qty columns.
                PrepareScreenLayout(ScreenLayout.TransSearch);

                // Get the item ID of the current item
                string ID = MySqlHelper.EscapeString(GrdTrans[cItemID.Index, rowID].EditedFormattedValue.ToString());

                // Set the search type
                transType = TransType.ItemHistory;

                // Prepare the search screen
                PrepareSearchScreen();

                // Clear the grid
                GrdTransSearch.Rows.Clear();
                // Lets the form repaint the emptied grid before the query blocks the UI thread.
                Application.DoEvents();

                // Format query
                string strSupplierID = string.Empty;
                // A supplier ID of zero or less means no supplier is selected, and both INSERTs
                // then cover every supplier. For example, ID 12 adds AND SupplierID = 12 to each
                // of them.
                if (supplierID_Purchase > 0) strSupplierID = string.Format("AND SupplierID = {0}", supplierID_Purchase);
                // The temporary table is dropped first so the statement can run again on the same
                // connection, since a MySQL temporary table lives until the session ends. Each
                // INSERT keeps the 100 newest lines of its own table, so the final SELECT of 200
                // returns all of them in date order. Unit prices are derived per line: TotalExcl
                // 50.00 over Qty 4 gives UnitExcl 12.50. Supplier names are filled in afterwards
                // by matching suppliers of the same company.
                string strQuery = string.Format(@"DROP TEMPORARY TABLE IF EXISTS item_history; 
                            CREATE TEMPORARY TABLE item_history (
                            Date datetime NOT NULL default '2000-01-01 01:00',
                            UnitExcl DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                            UnitIncl DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                            Qty DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                            TransID INT(10) UNSIGNED NOT NULL DEFAULT 0,
                            TransType VARCHAR(150) NOT NULL,
                            SupplierID INT(10) UNSIGNED NOT NULL DEFAULT 0,
                            SupplierName VARCHAR(150) NOT NULL,
                            User VARCHAR(45) NOT NULL);
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, Qty, TransID, TransType, SupplierID, User) 
                            SELECT `Date`, TotalExcl/Qty AS UnitExcl, TotalIncl/Qty AS UnitIncl, Qty, RelatedID, 'Cash Purchase' AS TransType, SupplierID, User 
                            FROM cash_purchases_items WHERE CompanyID = {0} AND ProductID = '{1}' {2} ORDER BY `Date` DESC LIMIT 100; 
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, Qty, TransID, TransType, SupplierID, User) 
                            SELECT `Date`, TotalExcl/Qty AS UnitExcl, TotalIncl/Qty AS UnitIncl, Qty, RelatedID, 'Account Purchase' AS TransType, SupplierID, User 
                            FROM credit_purchases_items WHERE CompanyID = {0} AND ProductID = '{1}' {2} ORDER BY `Date` DESC LIMIT 100;
                            UPDATE item_history h, suppliers s SET h.SupplierName = s.Name WHERE s.CompanyID = {0} AND h.SupplierID = s.SupplierID; 
                            SELECT *, {0} AS CompanyID FROM item_history ORDER BY `Date` DESC LIMIT 200;",
                            companyID, ID, strSupplierID);

                // Load previous transactions for this item
                LoadPreviousTransactions(strQuery);
            }
            else
            {
                // The connection-status timer is paused while the message is displayed and started
                // again once ShowMessage returns.
                tConnectionStatus.Stop();
                ShowMessage("No item selected", "Please select an item in the grid, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                tConnectionStatus.Start();
            }
        }

        /// <summary>
        /// Resets GrdTransSearch to the column set of the current transType and transState. Call it
        /// only after transType is set, because every choice below reads it.
        /// </summary>
        private void PrepareSearchScreen()
        {
            // Every column starts read-only, so a layout left by an earlier mode cannot leave
            // cells editable.
            foreach (DataGridViewColumn col in GrdTransSearch.Columns)
            {
                // Make all columns uneditable by default
                GrdTransSearch.Columns[col.Index].ReadOnly = true;
            }

            // Except if payment, then add
            if (transType == TransType.Payment & transState == TransState.Add) GrdTransSearch.Columns[cTransSearchCheck.Index].ReadOnly = false;

            // Cleanup
            cTransSearchCheck.Visible = false;
            // These are the defaults for every mode: the check and due columns are hidden, and the
            // search box and document number are shown. The branches below turn on what their mode
            // needs.
            cTransSearchTotDue.Visible = false;
            LblTransSearchTotDue.Visible = false;
            TxtTransSearch.Visible = true;
            cTransSearchDocNo.Visible = true;
            cTransSearchTransType.Visible = false;

            // Custom column headers come from the confCustomLabel settings, and an empty label
            // hides its column. For example, with only confCustomLabel1 set, Custom1 shows and
            // Custom2 to Custom6 stay hidden.
            if (transType == TransType.CashPurchase | transType == TransType.CreditPurchase | transType == TransType.PurchaseOrder | transType == TransType.Bookmark)
            {
                // Purchases and a purchase order

                // Set the column headings based on the config
                if (confCustomLabel1.Length > 0)
                {
                    cTransSearchCustom1.HeaderText = confCustomLabel1;
                    cTransSearchCustom1.Visible = true;
                }
                else cTransSearchCustom1.Visible = false;

                if (confCustomLabel2.Length > 0)
                {
                    cTransSearchCustom2.HeaderText = confCustomLabel2;
                    cTransSearchCustom2.Visible = true;
                }
                else cTransSearchCustom2.Visible = false;
                if (confCustomLabel3.Length > 0)
                {
                    cTransSearchCustom3.HeaderText = confCustomLabel3;
                    cTransSearchCustom3.Visible = true;
                }
                else cTransSearchCustom3.Visible = false;
                if (confCustomLabel4.Length > 0)
                {
                    cTransSearchCustom4.HeaderText = confCustomLabel4;
                    cTransSearchCustom4.Visible = true;
                }
                else cTransSearchCustom4.Visible = false;
                if (confCustomLabel5.Length > 0)
                {
                    cTransSearchCustom5.HeaderText = confCustomLabel5;
                    cTransSearchCustom5.Visible = true;
                }
                else cTransSearchCustom5.Visible = false;
                if (confCustomLabel6.Length > 0)
                {
                    cTransSearchCustom6.HeaderText = confCustomLabel6;
                    cTransSearchCustom6.Visible = true;
                }
                else cTransSearchCustom6.Visible = false;

                // Purchase orders have no invoice number column.
                // BuildTransSearchQueryFromTextSearch likewise leaves InvoiceNo out of the
                // purchase order search.
                if (transType == TransType.PurchaseOrder)
                {
                    cTransSearchInvoiceNo.Visible = false;
                }
                else
                {
                    // Cash purchase, credit purchase or bookmark
                    cTransSearchInvoiceNo.Visible = true;
                }
            }
            else
            {
                // Cleanup
                cTransSearchCustom1.Visible = false;
                // Every other mode starts with all custom columns and the invoice number hidden.
                // Later branches reuse Custom1 to Custom3 for their own headings.
                cTransSearchCustom2.Visible = false;
                cTransSearchCustom3.Visible = false;
                cTransSearchCustom4.Visible = false;
                cTransSearchCustom5.Visible = false;
                cTransSearchCustom6.Visible = false;
                cTransSearchInvoiceNo.Visible = false;
            }

            // Reset headers
            cTransSearchSupplierName.HeaderText = "Supplier";

            // Add totals if we are searching previous transactions
            if (transType == TransType.CashPurchase | transType == TransType.CreditPurchase | transType == TransType.PurchaseOrder | transType == TransType.CashReturn | transType == TransType.DebitNote | transType == TransType.Bookmark)
            {
                cTransSearchTotExcl.HeaderText = "Total Excl.";
                cTransSearchTotIncl.HeaderText = "Total Incl.";
                cTransSearchTotExcl.Visible = true;
                cTransSearchTotIncl.Visible = true;

                // Returns and debit notes show the invoice number column, which is headed "Related
                // #" only in Search state.
                if (transType == TransType.CashReturn | transType == TransType.DebitNote)
                {
                    // Add invoice number and make sure the layout changes, we don't need Custom1 as in
                    // the cash purchases
                    cTransSearchInvoiceNo.Visible = true;
                    if (transState == TransState.Search)
                    {
                        cTransSearchInvoiceNo.HeaderText = "Related #";
                    }
                }
                else if (transType == TransType.Bookmark)
                {
                    // Hide masked doc number
                    cTransSearchDocNo.Visible = false;
                    // Bookmarks reuse the amount-due column for their transaction type and hide
                    // the document number.
                    cTransSearchTotDue.HeaderText = "Transaction Type";
                    cTransSearchTotDue.Visible = true;
                }
            }
            else if (transType == TransType.Payment)
            {
                // Prepare search for payments
                if (transState == TransState.Search)
                {
                    // Only edit is included in this screen and we need to show the total paid amount
                    cTransSearchTotIncl.Visible = false;
                    cTransSearchTotExcl.Visible = false;
                    cTransSearchTotDue.HeaderText = "Amount Paid";
                    cTransSearchTotDue.Visible = true;
                }
                else if (transState == TransState.Add)
                {
                    // While a payment is being added, the check column picks the rows to pay and
                    // the due label restarts at 0.00. Emptying the search box raises TextChanged,
                    // which runs a search if the search tab is already selected.
                    cTransSearchTransType.HeaderText = "Trans Type";
                    cTransSearchTransType.Visible = true;
                    cTransSearchTotDue.Visible = true;
                    cTransSearchCheck.Visible = true;
                    LblTransSearchTotDue.Visible = true;
                    LblTransSearchTotDue.Text = "0.00";
                    TxtTransSearch.Text = string.Empty;

                    // Don't include last two columns
                    cTransSearchTotIncl.Visible = false;
                    cTransSearchTotExcl.Visible = false;
                    // Show invoice no. as reference
                    cTransSearchInvoiceNo.Visible = true;
                }
            }
            else if (transType == TransType.Journal)
            {
                // Key in a journal
                cTransSearchTotIncl.Visible = false;
                cTransSearchTotExcl.Visible = false;
                // Journals reuse Custom1 for the reason and show the due column.
                cTransSearchTotDue.Visible = true;
                cTransSearchCustom1.Visible = true;
                cTransSearchCustom1.HeaderText = "Reason for Journal";
            }
            else if (transType == TransType.ItemHistory)
            {
                // Show the item history columns
                TxtTransSearch.Visible = false;
                // Hiding the search box above also stops TxtTransSearch_TextChanged from
                // searching, so the item history stays on screen. Custom1 carries the quantity.
                cTransSearchTransType.HeaderText = "Transaction Type";
                cTransSearchTransType.Visible = true;
                cTransSearchCustom1.HeaderText = "Qty";
                cTransSearchCustom1.Visible = true;
            }
            else if (transType == TransType.Claims)
            {
                // Show the claims columns
                cTransSearchTotIncl.Visible = false;
                // Claims use Custom1 to Custom3 for product code, description and note, matching
                // the columns the claims query selects.
                cTransSearchTotDue.Visible = false;
                cTransSearchCustom1.HeaderText = "Item Code";
                cTransSearchCustom1.Visible = true;
                cTransSearchCustom2.HeaderText = "Description";
                cTransSearchCustom2.Visible = true;
                cTransSearchCustom3.HeaderText = "Note";
                cTransSearchCustom3.Visible = true;
            }
        }

        /// <summary>
        /// Picks the source table from transType and transState, builds a query from the search box
        /// text, clears the grid and hands the query to LoadPreviousTransactions. An empty box
        /// lists the 200 newest rows for the company. Otherwise each listed column is matched with
        /// LIKE '%text%', so typing 1042 also matches TransID 11042. Modes with no branch here,
        /// such as ItemHistory, run no query.
        /// </summary>
        private void BuildTransSearchQueryFromTextSearch()
        {
            string tableName = string.Empty;
            string strSQLQuery = string.Empty;
            // Escaping keeps a quote typed in the box from ending the SQL string literal.
            string searchText = MySqlHelper.EscapeString(TxtTransSearch.Text);

            // Determine the source table
            if (transType == TransType.CashPurchase)
            {
                tableName = "cash_purchases";
            }
            else if (transType == TransType.CashReturn)
            {
                // Adding a return or debit note searches the purchases it is raised against, while
                // browsing searches the returns or debit notes themselves. Any other state leaves
                // tableName empty.
                if (transState == TransState.Add)
                {
                    tableName = "cash_purchases";
                }
                else if (transState == TransState.Search)
                {
                    tableName = "cash_purchases_returns";
                }
            }
            else if (transType == TransType.CreditPurchase)
            {
                tableName = "credit_purchases";
            }
            else if (transType == TransType.DebitNote)
            {
                if (transState == TransState.Add)
                {
                    tableName = "credit_purchases";
                }
                else if (transState == TransState.Search)
                {
                    tableName = "debit_notes";
                }
            }
            else if (transType == TransType.Payment)
            {
                tableName = "payments";
            }
            else if (transType == TransType.Journal)
            {
                tableName = "creditor_journals";
            }
            else if (transType == TransType.PurchaseOrder)
            {
                tableName = "purchase_orders";
            }
            else if (transType == TransType.Bookmark)
            {
                tableName = "bookmarks";
            }
            else if (transType == TransType.Claims)
            {
                tableName = "claims";
            }

            // Build a SQL query
            if (transType == TransType.CashPurchase | transType == TransType.CreditPurchase | transType == TransType.PurchaseOrder)
            {
                // Purchase orders list only Active rows, both with and without search text.
                if (TxtTransSearch.Text.Length == 0)
                {
                    // Load all previous transactions
                    if (transType == TransType.PurchaseOrder)
                        strSQLQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID >= 0 AND Status = 'Active' ORDER BY `Date` DESC LIMIT 200", tableName, companyID);
                    else
                        strSQLQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200", tableName, companyID);
                }
                else
                {
                    string strSearchQuery = string.Empty;
                    string strStatusQuery = string.Empty;
                    // Cash and account purchases are also matched on InvoiceNo, while purchase
                    // orders are not. The two fragments fill {3} inside the OR group and {4} after
                    // it, so the status filter applies to every match.
                    if (!(transType == TransType.PurchaseOrder))
                        strSearchQuery = string.Format("OR InvoiceNo LIKE '%{0}%'", searchText);
                    else
                        strStatusQuery = "AND Status = 'Active'";

                    strSQLQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR Custom1 LIKE '%{2}%' OR Custom2 LIKE '%{2}%' OR Custom3 LIKE '%{2}%' OR Custom4 LIKE '%{2}%' OR Custom5 LIKE '%{2}%' OR Custom6 LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR SupplierName LIKE '%{2}%' OR `User` LIKE '%{2}%' {3}) {4} ORDER BY `Date` DESC LIMIT 200",
                            tableName, companyID, searchText, strSearchQuery, strStatusQuery);
                }

                // Clear the grid
                GrdTransSearch.Rows.Clear();

                // Load previous transactions
                LoadPreviousTransactions(strSQLQuery);

                // Get transactions for a related item
                if (TxtTransSearch.Text.Length > 0 & GrdTransSearch.Rows.Count == 0)
                {
                    // When the text matched no header row, the item lines are tried next; for
                    // example, a product code typed for cash purchases is looked up in
                    // cash_purchases_items.
                    SearchByProductCode(tableName);
                }
            }
            else if (transType == TransType.Bookmark)
            {
                // Only the empty-box listing is limited to TransGroup = 1. Bookmarks are matched
                // on Client_SupplierName and SalesRep_User in place of SupplierName and User.
                if (TxtTransSearch.Text.Length == 0)
                    strSQLQuery = string.Format("SELECT * FROM {0} WHERE TransGroup = 1 AND CompanyID = {1} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200", tableName, companyID);
                else
                    strSQLQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR Client_SupplierName LIKE '%{2}%' OR Custom1 LIKE '%{2}%' OR Custom2 LIKE '%{2}%' OR Custom3 LIKE '%{2}%' OR Custom4 LIKE '%{2}%' OR Custom5 LIKE '%{2}%' OR Custom6 LIKE '%{2}%' OR SalesRep_User LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200",
                            tableName, companyID, searchText);

                // Clear the grid
                GrdTransSearch.Rows.Clear();

                // Load previous transactions
                LoadPreviousTransactions(strSQLQuery);
                // The item fallback for bookmarks reads bookmarks_items.
                if (TxtTransSearch.Text.Length > 0 & GrdTransSearch.Rows.Count == 0)
                {
                    SearchByProductCode(tableName);
                }
            }
            else if (transType == TransType.CashReturn | transType == TransType.DebitNote)
            {
                // Returns and debit notes are matched on InvoiceNo but not on the custom columns.
                if (TxtTransSearch.Text.Length == 0)
                    strSQLQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200", tableName, companyID);
                else
                    strSQLQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%'  OR InvoiceNo LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR SupplierName LIKE '%{2}%' OR `User` LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200",
                            tableName, companyID, searchText);

                // Clear the grid
                GrdTransSearch.Rows.Clear();

                // Load previous transactions
                LoadPreviousTransactions(strSQLQuery);

                // Get transactions for a related item
                if (TxtTransSearch.Text.Length > 0 & GrdTransSearch.Rows.Count == 0)
                {
                    // This is the same item fallback as SearchByProductCode, written inline. In
                    // Add state tableName is cash_purchases or credit_purchases, so their item
                    // tables are searched.
                    cmmMySql.CommandText = string.Format("SELECT RelatedID FROM {0}_items i WHERE CompanyID = {1} AND (Description LIKE '%{2}%' OR ProductCode LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200",
                        tableName, companyID, searchText);
                    drMySql = cmmMySql.ExecuteReader();
                    List<int> relatedIDs = new List<int>();
                    if (drMySql.HasRows)
                    {
                        while (drMySql.Read())
                        {
                            relatedIDs.Add(drMySql.GetInt32(0));
                        }
                    }
                    // The shared reader is closed before any further query is run through
                    // LoadPreviousTransactions.
                    drMySql.Close();

                    if (relatedIDs.Count > 0)
                    {
                        // The grid is cleared only when IDs were found, and only once before the
                        // per-ID loads.
                        GrdTransSearch.Rows.Clear();
                        foreach (int ID in relatedIDs)
                        {
                            // Each related ID is loaded with its own query.
                            strSQLQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID = {2} ORDER BY `Date` DESC", tableName, companyID, ID);
                            LoadPreviousTransactions(strSQLQuery);
                        }
                    }
                }
            }
            else if (transType == TransType.Payment)
            {
                // Search state lists account payments (IsForAccount = 1). Add state ignores
                // whether the box is empty, since LIKE '%%' matches any non-null value. It unions
                // open invoices, debit notes and journals whose balance is not zero, oldest first.
                // Debit notes are negated so they offset invoices: TotalIncl 115.00 with TotalPaid
                // 15.00 gives TotalDue -100.00. The INV, DN and JNL tags fill the Trans Type
                // column shown in that state.
                if (transState == TransState.Search)
                {
                    if (TxtTransSearch.Text.Length == 0)
                        strSQLQuery = string.Format("SELECT * FROM payments WHERE IsForAccount = 1 AND CompanyID = {0} ORDER BY `Date` DESC LIMIT 200", companyID);
                    else
                        strSQLQuery = string.Format("SELECT * FROM payments WHERE CompanyID = {0} AND IsForAccount = 1 AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR SupplierName LIKE '%{1}%' OR PaymentMethod LIKE '%{1}%' OR AmountPaid LIKE '%{1}%' OR `User` LIKE '%{1}%') ORDER BY `Date` DESC LIMIT 200",
                            companyID, searchText);

                    // Clear the grid
                    GrdTransSearch.Rows.Clear();

                    // Load previous transactions
                    LoadPreviousTransactions(strSQLQuery);
                }
                else if (transState == TransState.Add)
                {
                    // Outstanding invoices, debit notes and journals
                    strSQLQuery = string.Format(
                        "(SELECT `Date`, TransID, SupplierName, TotalExcl, TotalIncl, `User`, SupplierID, CompanyID, (TotalIncl - TotalPaid) AS TotalDue, 'INV' AS TransType FROM credit_purchases WHERE CompanyID = {0} AND (TotalIncl - TotalPaid <> 0) AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR SupplierName LIKE '%{1}%' OR `User` LIKE '%{1}%')) UNION " +
                        "(SELECT `Date`, TransID, SupplierName, TotalExcl * -1, TotalIncl * -1, `User`, SupplierID, CompanyID, (TotalIncl - TotalPaid) * -1 AS TotalDue, 'DN' AS TransType FROM debit_notes WHERE CompanyID = {0} AND (TotalIncl - TotalPaid) <> 0 AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR SupplierName LIKE '%{1}%' OR `User` LIKE '%{1}%')) UNION " +
                        "(SELECT `Date`, TransID, SupplierName, Amount AS TotalExcl, Amount AS TotalIncl, `User`, SupplierID, CompanyID, (Amount - TotalPaid) AS TotalDue, 'JNL' AS TransType FROM creditor_journals WHERE CompanyID = {0} AND (Amount - TotalPaid <> 0) AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR SupplierName LIKE '%{1}%' OR `User` LIKE '%{1}%')) ORDER BY `Date` ASC LIMIT 200",
                            companyID, searchText);

                    // Clear the grid
                    GrdTransSearch.Rows.Clear();

                    // Load previous transactions
                    LoadPreviousTransactions(strSQLQuery);
                }
            }
            else if (transType == TransType.Journal)
            {
                // Journals are also matched on Reason and Amount.
                if (TxtTransSearch.Text.Length == 0)
                    strSQLQuery = string.Format("SELECT * FROM creditor_journals WHERE CompanyID = {0} ORDER BY `Date` DESC LIMIT 200", companyID);
                else
                    strSQLQuery = string.Format("SELECT * FROM creditor_journals WHERE CompanyID = {0} AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR SupplierName LIKE '%{1}%' OR Reason LIKE '%{1}%' OR Amount LIKE '%{1}%' OR `User` LIKE '%{1}%') ORDER BY `Date` DESC LIMIT 200",
                            companyID, searchText);

                // Clear the grid
                GrdTransSearch.Rows.Clear();

                // Load previous transactions
                LoadPreviousTransactions(strSQLQuery);
            }
            else if (transType == TransType.Claims)
            {
                // Claims list only unfinalized rows, oldest first, with the columns named
                // explicitly. SalesRep is aliased to `User`, the name the other tables use.
                if (TxtTransSearch.Text.Length == 0)
                {
                    strSQLQuery = string.Format(@"SELECT `Date`, Name, TransID, SalesRep as `User`, TotalCost, companyID, SupplierID, ProductCode, Description, Note FROM claims 
                        WHERE IsFinalized = 0 AND CompanyID = {0} ORDER BY `Date` ASC LIMIT 200", companyID);
                }
                else
                {
                    strSQLQuery = string.Format(@"SELECT `Date`, Name, TransID, SalesRep as `User`, TotalCost, companyID, SupplierID, ProductCode, Description, Note FROM claims 
                        WHERE IsFinalized = 0 AND CompanyID = {0} AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR Name LIKE '%{1}%' OR Note LIKE '%{1}%' OR RelatedNo LIKE '%{1}%' OR SalesRep LIKE '%{1}%' OR ProductCode LIKE '%{1}%') ORDER BY `Date` ASC LIMIT 200",
                        companyID, searchText);
                }

                // Clear the grid
                GrdTransSearch.Rows.Clear();

                // Load previous transactions
                LoadPreviousTransactions(strSQLQuery);
            }
        }

        /// <summary>
        /// Fallback for a text search that found no transaction headers. It finds up to 200 item
        /// lines in {tableName}_items whose description or product code contains the text, then
        /// loads each parent transaction by its TransID. An ID appears once per matching line, so a
        /// transaction with two matching lines is loaded twice. If no line matches, the grid is
        /// left as it was.
        /// </summary>
        private void SearchByProductCode(string tableName)
        {
            List<int> relatedIDs = new List<int>();
            string searchText = MySqlHelper.EscapeString(TxtTransSearch.Text);
            cmmMySql.CommandText = string.Format("SELECT RelatedID FROM {0}_items i WHERE CompanyID = {1} AND (Description LIKE '%{2}%' OR ProductCode LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200",
                tableName, companyID, searchText);
            // drMySql is a form-wide reader, and it is closed before LoadPreviousTransactions
            // issues further queries.
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    relatedIDs.Add(drMySql.GetInt32(0));
                }
            }
            drMySql.Close();

            if (relatedIDs.Count > 0)
            {
                GrdTransSearch.Rows.Clear();
                foreach (int ID in relatedIDs)
                {
                    string strSQLQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID = {2} ORDER BY `Date` DESC", tableName, companyID, ID);
                    LoadPreviousTransactions(strSQLQuery);
                }
            }
        }
        #endregion
    }
}
