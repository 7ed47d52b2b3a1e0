/*
 * Runs the search tab of the purchases screen: for the current transaction type and state it picks
 * a source table, builds a SQL query, fills the search grid and opens an options fly-out for a
 * clicked row. ShowItemHistory and the text-search handlers only build query strings;
 * LoadPreviousTransactions runs each one on the shared cmmMySql command and drMySql reader and
 * maps columns into grid cells by CurrTransType and CurrTransState. PrepareSearchScreen has to run
 * after those two values are set and before rows load, because it sets which columns are visible
 * and editable. When a text search finds no header rows, the item-line tables are searched by
 * description or product code, and each matching transaction is then loaded by ID, appending to
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Item History

        /// <summary>
        /// Opens a price history for one item of the transaction being edited. It uses the current
        /// grid row, or the row above when the current row has no item code (for example when the
        /// cursor sits on a blank row just below the last item). It then switches the layout to the
        /// search screen and loads the most recent purchase lines for that item.
        /// </summary>
        private void ShowItemHistory()
        {
            // Stays -1 when no usable row is found: the current row is empty and is either row 0
            // or has an empty row above it. That case leads to the message in the else branch.
            Int32 selIndex = -1;

            // EditedFormattedValue is read so that a code still being typed into the cell counts
            // as present, not only committed values.
            if (grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index].EditedFormattedValue.ToString().Length > 0)
                selIndex = grdTrans.CurrentRow.Index;
            else if (grdTrans.CurrentRow.Index > 0)
            {
                // Only reached when the current index is above 0, so this lookup of the row above
                // never asks for row -1.
                if (grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index - 1].EditedFormattedValue.ToString().Length > 0)
                    selIndex = grdTrans.CurrentRow.Index - 1;
            }

            if (selIndex >= 0)
            {
                // The type in force before the switch is saved here. This must happen before
                // CurrTransType is overwritten further down, or the earlier type is lost.
                PrevTransType = CurrTransType;
                CurrScreenLayout = screenLayout.TransSearch;
                btnTransSearchSelection.Image = null;
                // The selection button is turned into a plain caption that names the item by its
                // description, with no image and no border.
                btnTransSearchSelection.Text = "Item history for " + grdTrans[cDescription.Index, selIndex].EditedFormattedValue.ToString();
                btnTransSearchSelection.TextAlign = ContentAlignment.MiddleLeft;
                btnTransSearchSelection.FlatAppearance.BorderSize = 0;
                // Called after CurrScreenLayout is set to TransSearch, so the button bar reflects
                // the search layout.
                SetButtonBarState();
                // The item ID is escaped because it is placed inside quotes in the SQL text below.
                String selItemID = MySqlHelper.EscapeString(grdTrans[cItemID.Index, selIndex].EditedFormattedValue.ToString());
                // item_history has to be set before PrepareSearchScreen, which hides the search
                // box and relabels Custom1 for this type only.
                CurrTransType = transType.item_history;
                PrepareSearchScreen();
                // LoadPreviousTransactions only appends rows, so the old results are cleared
                // first.
                grdTransSearch.Rows.Clear();
                String sqlRestrictBySupplier = String.Empty;
                // A supplier ID of zero or less leaves the filter empty, so every supplier is
                // included. Example: with supplierID_Purchase 12 the text "AND SupplierID = 12"
                // goes into slot {2} of each of the three INSERT statements.
                if (supplierID_Purchase > 0)
                    sqlRestrictBySupplier = String.Format("AND SupplierID = {0}", supplierID_Purchase);

                // The temporary table is dropped and recreated so each call starts empty; MySQL
                // temporary tables belong to the connection. Each of the three item tables adds at
                // most 100 newest lines, so up to 300 rows, and the final SELECT returns the 200
                // newest. Unit prices are line totals divided by Qty. The UPDATE joins suppliers
                // to fill SupplierName, and CompanyID is added as a literal column because the
                // loader reads it. Only the final SELECT returns a result set, so that is what the
                // reader sees.
                String itemHistoryQuery = String.Format(@"DROP TEMPORARY TABLE IF EXISTS item_history; 
                            CREATE TEMPORARY TABLE item_history (
                            Date datetime NOT NULL default '2000-01-01 01:00',
                            UnitExcl DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                            UnitIncl DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                            TransID INT(10) UNSIGNED NOT NULL DEFAULT 0,
                            TransType VARCHAR(150) NOT NULL,
                            SupplierID INT(10) UNSIGNED NOT NULL DEFAULT 0,
                            SupplierName VARCHAR(150) NOT NULL,
                            User VARCHAR(45) NOT NULL);
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, TransID, TransType, SupplierID, User) 
                            SELECT `Date`, TotalExcl/Qty AS UnitExcl, TotalIncl/Qty AS UnitIncl, RelatedID, 'Cash Purchase' AS TransType, SupplierID, User 
                            FROM cash_purchases_items WHERE CompanyID = {0} AND ProductID = '{1}' {2} ORDER BY `Date` DESC LIMIT 100; 
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, TransID, TransType, SupplierID, User) 
                            SELECT `Date`, TotalExcl/Qty AS UnitExcl, TotalIncl/Qty AS UnitIncl, RelatedID, 'Account Purchase' AS TransType, SupplierID, User 
                            FROM credit_purchases_items WHERE CompanyID = {0} AND ProductID = '{1}' {2} ORDER BY `Date` DESC LIMIT 100;
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, TransID, TransType, SupplierID, User) 
                            SELECT `Date`, TotalExcl/Qty AS UnitExcl, TotalIncl/Qty AS UnitIncl, RelatedID, 'Purchase Order' AS TransType, SupplierID, User 
                            FROM purchase_orders_items WHERE CompanyID = {0} AND ProductID = '{1}' {2} ORDER BY `Date` DESC LIMIT 100;                            
                            UPDATE item_history h, suppliers s SET h.SupplierName = s.Name WHERE s.CompanyID = {0} AND h.SupplierID = s.SupplierID; 
                            SELECT *, {0} AS CompanyID FROM item_history ORDER BY `Date` DESC LIMIT 200;", companyID, selItemID, sqlRestrictBySupplier);
                // For item_history the loader reads UnitExcl, UnitIncl and TransType from this
                // result and shows the unit prices in the total columns.
                LoadPreviousTransactions(itemHistoryQuery);
            }
            else
            {
                // Shown when neither the current row nor the row above it has an item code.
                ShowMessage("No item selected",
                    "Please select an item in the grid, then try again.",
                    "&OK", String.Empty, true, false, false, MessageColor.Blue);
            }
        }

        #endregion

        #region "Record Payment" related subs

        /// <summary>
        /// Sets which search-grid columns are visible, editable and how they are headed for the
        /// current type and state. It does not touch the rows. Every call starts from a reset
        /// state, so its result depends only on CurrTransType, CurrTransState and the custom
        /// labels.
        /// </summary>
        public void PrepareSearchScreen()
        {
            //set all the columns to read-only first, and then disable them as needed below
            foreach (DataGridViewColumn dgvc in grdTransSearch.Columns)
            {
                // Every column is locked first. Only the next check unlocks one column, so the
                // grid is editable only while recording a new payment.
                grdTransSearch.Columns[dgvc.Index].ReadOnly = true;
            }

            // The check column is the only editable column, and only when a payment is being
            // added. There the user ticks the invoices the payment covers.
            if (CurrTransType == transType.pmnt & CurrTransState == transState.add)
                grdTransSearch.Columns[cTransSearchCheck.Index].ReadOnly = false;


            //solves problem if payment is canceled from /add/ clause
            //The TransState is then set to /search/ again, and in search mode
            //we do not need the check column or the footnotes
            //by setting Visible to false here and not displaying it in /set/
            //we solve the problem of those controls being displayed at startup
            cTransSearchCheck.Visible = false;
            // These are hidden on every call, so only the payment-add branch below shows them
            // again.
            cTransSearchTotDue.Visible = false;
            lblTransSearchTotDue.Visible = false;
            lblTransSearchTotSelected.Visible = false;

            // Visible by default; the item_history branch at the end hides it again.
            txtTransSearch.Visible = true;

            //Show these on all search screens
            cTransSearchDocNo.Visible = true;

            //Setup the columns to display to user
            if (CurrTransType == transType.cash | CurrTransType == transType.acc | CurrTransType == transType.po | CurrTransType == transType.bookmark)
            {
                // Each custom column is shown only when its configured label is non-empty, and the
                // label becomes its header. Example: if confCustomLabel3 is empty, Custom3 stays
                // hidden for cash, account, order and bookmark searches.
                if (confCustomLabel1.Length > 0)
                {
                    cTransSearchCustom1.HeaderText = confCustomLabel1;
                    cTransSearchCustom1.Visible = true;
                }
                else
                    cTransSearchCustom1.Visible = false;

                if (confCustomLabel2.Length > 0)
                {
                    cTransSearchCustom2.HeaderText = confCustomLabel2;
                    cTransSearchCustom2.Visible = true;
                }
                else
                    cTransSearchCustom2.Visible = false;

                if (confCustomLabel3.Length > 0)
                {
                    cTransSearchCustom3.HeaderText = confCustomLabel3;
                    cTransSearchCustom3.Visible = true;
                }
                else
                    cTransSearchCustom3.Visible = false;

                if (confCustomLabel4.Length > 0)
                {
                    cTransSearchCustom4.HeaderText = confCustomLabel4;
                    cTransSearchCustom4.Visible = true;
                }
                else
                    cTransSearchCustom4.Visible = false;

                if (confCustomLabel5.Length > 0)
                {
                    cTransSearchCustom5.HeaderText = confCustomLabel5;
                    cTransSearchCustom5.Visible = true;
                }
                else
                    cTransSearchCustom5.Visible = false;

                if (confCustomLabel6.Length > 0)
                {
                    cTransSearchCustom6.HeaderText = confCustomLabel6;
                    cTransSearchCustom6.Visible = true;
                }
                else
                    cTransSearchCustom6.Visible = false;

                // The invoice column is shown for all four types here, but for purchase orders the
                // loader leaves it blank.
                cTransSearchInvoiceNo.Visible = true;
            }
            else
            {
                // Other types hide all custom columns and the invoice column. The jnl and
                // item_history branches below then show Custom1 again with their own header.
                cTransSearchCustom1.Visible = false;
                cTransSearchCustom2.Visible = false;
                cTransSearchCustom3.Visible = false;
                cTransSearchCustom4.Visible = false;
                cTransSearchCustom5.Visible = false;
                cTransSearchCustom6.Visible = false;
                cTransSearchInvoiceNo.Visible = false;
            }

            // Reset on every call, so the supplier header is the same for every type.
            cTransSearchSupplierName.HeaderText = "Supplier";

            if (CurrTransType == transType.cash | CurrTransType == transType.acc | CurrTransType == transType.po | CurrTransType == transType.cash_return | CurrTransType == transType.dn | CurrTransType == transType.bookmark)
            {
                cTransSearchTotExcl.HeaderText = "Total Excl.";
                cTransSearchTotIncl.HeaderText = "Total Incl.";
                cTransSearchTotExcl.Visible = true;
                cTransSearchTotIncl.Visible = true;

                // For returns and debit notes in search state, the invoice column is reused for
                // the related transaction number. In add state it stays hidden from the else
                // branch above.
                if (CurrTransType == transType.cash_return | CurrTransType == transType.dn)
                {
                    if (CurrTransState == transState.search)
                    {
                        cTransSearchInvoiceNo.HeaderText = "Related #";
                        cTransSearchInvoiceNo.Visible = true;
                    }
                }
                else if (CurrTransType == transType.bookmark)
                {
                    // Bookmarks hide the document number and reuse the total-due column to show
                    // each bookmark's transaction type as text.
                    cTransSearchDocNo.Visible = false;
                    cTransSearchTotDue.HeaderText = "Transaction Type";
                    cTransSearchTotDue.Visible = true;
                }
            }
            else if (CurrTransType == transType.pmnt)
            {
                // When listing existing payments, the amount paid replaces both totals and is
                // shown in the total-due column.
                if (CurrTransState == transState.search)
                {
                    cTransSearchTotIncl.Visible = false;
                    cTransSearchTotExcl.Visible = false;
                    cTransSearchTotDue.HeaderText = "Amount Paid";
                    cTransSearchTotDue.Visible = true;
                }
                else if (CurrTransState == transState.add)
                {
                    // Adding a payment shows the tick column and the running total labels.
                    // Clearing the search text raises TextChanged if it held text, which reruns
                    // the search while the search tab is selected.
                    cTransSearchTotDue.Visible = true;
                    cTransSearchCheck.Visible = true;
                    lblTransSearchTotDue.Visible = true;
                    lblTransSearchTotDue.Text = "0.00";
                    lblTransSearchTotSelected.Visible = true;
                    txtTransSearch.Text = string.Empty;
                    cTransSearchTotIncl.Visible = false;
                    cTransSearchTotExcl.Visible = false;
                }
            }
            else if (CurrTransType == transType.jnl)
            {
                // Journals show their amount in the total-due column and their reason in Custom1,
                // which the loader fills from the Reason field.
                cTransSearchTotIncl.Visible = false;
                cTransSearchTotExcl.Visible = false;
                cTransSearchTotDue.Visible = true;

                cTransSearchCustom1.Visible = true;
                cTransSearchCustom1.HeaderText= "Reason for Journal";
            }
            else if (CurrTransType == transType.item_history)
            {
                //show only item history
                txtTransSearch.Visible = false;
                // Custom1 carries each history line's source label, which the query sets to Cash
                // Purchase, Account Purchase or Purchase Order.
                cTransSearchCustom1.HeaderText = "Transaction Type";
                cTransSearchCustom1.Visible = true;
      
            }
        }

        /// <summary>
        /// Searches again on every change of text, but only while the search tab is selected, so
        /// setting the text while another tab is showing runs no query.
        /// </summary>
        private void txtTransSearch_TextChanged(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pTransSearch)
            {
                BuildTransSearchQueryFromTextSearch();
            }
        }

        /// <summary>
        /// Enter reruns the search even when the text has not changed, for example after data
        /// changed elsewhere.
        /// </summary>
        private void txtTransSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BuildTransSearchQueryFromTextSearch();
            }
        }


        /// <summary>
        /// Builds and runs the search for the typed text according to CurrTransType and
        /// CurrTransState. Returns and debit notes in add state search the original purchase
        /// tables, so a source transaction can be picked; in search state they search their own
        /// tables. Types not listed here, such as item_history, leave searchTable empty and match
        /// none of the branches below, so nothing is loaded.
        /// </summary>
        private void BuildTransSearchQueryFromTextSearch()
        {
            String searchTable = String.Empty;
            String tableQuery = String.Empty;
            // Escaped because the text is placed inside quoted LIKE patterns in every query below.
            String searchText = MySqlHelper.EscapeString(txtTransSearch.Text);

            if (CurrTransType == transType.cash)
                searchTable = "cash_purchases";
            else if (CurrTransType == transType.cash_return)
            {
                if (CurrTransState == transState.add)
                    searchTable = "cash_purchases";
                else if (CurrTransState == transState.search)
                    searchTable = "cash_purchases_returns";
            }
            else if (CurrTransType == transType.acc)
                searchTable = "credit_purchases";
            else if (CurrTransType == transType.dn)
            {
                if (CurrTransState == transState.add)
                    searchTable = "credit_purchases";
                else if (CurrTransState == transState.search)
                    searchTable = "debit_notes";
            }
            else if (CurrTransType == transType.pmnt)
                searchTable = "payments";
            else if (CurrTransType == transType.jnl)
                searchTable = "creditor_journals";
            else if (CurrTransType == transType.po)
                searchTable = "purchase_orders";
            else if (CurrTransType == transType.bookmark)
                searchTable = "bookmarks";

            // With an empty box, the 200 newest headers with TransID >= 0 are listed. Otherwise
            // the text is matched as a substring against several columns at once.
            if (CurrTransType == transType.cash | CurrTransType == transType.acc | CurrTransType == transType.po)
            {
                if (txtTransSearch.Text.Length == 0)
                    tableQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200", searchTable, companyID);
                else
                {
                    //Cannot find by invoice number in the case of a purchase order
                    String includeInvoiceNo = String.Empty;
                    // Purchase orders are never matched on invoice number, since that column is
                    // left unused for them.
                    if (CurrTransType != transType.po)
                        includeInvoiceNo = String.Format("OR InvoiceNo LIKE '%{0}%'", searchText);

                    // Example: typing ABC lists a header whose TransID, any custom field, date
                    // text, supplier name or user contains ABC, newest first, at most 200 rows.
                    tableQuery = String.Format(@"SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR Custom1 LIKE '%{2}%' OR Custom2 LIKE '%{2}%' OR Custom3 LIKE '%{2}%' OR Custom4 LIKE '%{2}%' OR Custom5 LIKE '%{2}%' OR Custom6 LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR SupplierName LIKE '%{2}%' OR `User` LIKE '%{2}%' {3}) ORDER BY `Date` DESC LIMIT 200",
                        searchTable, companyID, searchText, includeInvoiceNo);
                }

                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(tableQuery);

                // The line-item search runs only when text was typed and the header search found
                // nothing. This keeps a search by product code or description as a fallback.
                if (txtTransSearch.Text.Length > 0 & grdTransSearch.Rows.Count == 0)
                {
                    SearchByProductCode(searchTable);
                }
            }
            else if (CurrTransType == transType.bookmark)
            {
                // The empty-box listing keeps only TransGroup = 1 bookmarks, while a typed search
                // does not apply that filter. Bookmark columns use the Client_SupplierName and
                // SalesRep_User names.
                if (txtTransSearch.Text.Length == 0)
                    tableQuery = String.Format("SELECT * FROM {0} WHERE TransGroup = 1 AND CompanyID = {1} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200", searchTable, companyID);
                else
                    tableQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR Client_SupplierName LIKE '%{2}%' OR Custom1 LIKE '%{2}%' OR Custom2 LIKE '%{2}%' OR Custom3 LIKE '%{2}%' OR Custom4 LIKE '%{2}%' OR Custom5 LIKE '%{2}%' OR Custom6 LIKE '%{2}%' OR SalesRep_User LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200",
                    searchTable, companyID, searchText);

                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(tableQuery);

                if (txtTransSearch.Text.Length > 0 & grdTransSearch.Rows.Count == 0)
                {
                    // For bookmarks this reads matching lines from bookmarks_items.
                    SearchByProductCode(searchTable);
                }
            }
            else if (CurrTransType == transType.cash_return | CurrTransType == transType.dn)
            {
                // Returns and debit notes search fewer columns, since their headers have no custom
                // fields or invoice number.
                if (txtTransSearch.Text.Length == 0)
                    tableQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200", searchTable, companyID);
                else
                    tableQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR SupplierName LIKE '%{2}%' OR `User` LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", searchTable, companyID, searchText);

                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(tableQuery);

                if (txtTransSearch.Text.Length > 0 & grdTransSearch.Rows.Count == 0)
                {
                    // Same line-item fallback as SearchByProductCode, written inline. Its table is
                    // {searchTable}_items, for example debit_notes_items in search state or
                    // credit_purchases_items in add state.
                    cmmMySql.CommandText = String.Format("SELECT RelatedID FROM {0}_items i WHERE CompanyID = {1} AND (Description LIKE '%{2}%' OR ProductCode LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", searchTable, companyID, searchText);
                    // The IDs are collected into a list and the reader is closed before any header
                    // is loaded, because the loop reuses the same command and reader fields.
                    drMySql = cmmMySql.ExecuteReader();
                    List<Int32> cash_return_IDs = new List<Int32>();
                    if (drMySql.HasRows)
                    {
                        while (drMySql.Read())
                        {
                            cash_return_IDs.Add(drMySql.GetInt32(0));
                        }
                    }
                    drMySql.Close();

                    // The grid is cleared only when some line matched, so an empty fallback leaves
                    // the empty header result as it was.
                    if (cash_return_IDs.Count > 0)
                    {
                        grdTransSearch.Rows.Clear();
                        foreach (int return_TransID in cash_return_IDs)
                        {
                            tableQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID = {2} ORDER BY `Date` DESC", searchTable, companyID, return_TransID);
                            // Each ID is loaded by its own query, and rows append in the order of
                            // the line matches. An ID listed more than once, for example for two
                            // matching lines of one transaction, is loaded once per listing.
                            LoadPreviousTransactions(tableQuery);
                        }
                    }
                }
            }
            else if (CurrTransType == transType.pmnt)
            {
                // Search state lists recorded account payments (IsForAccount = 1). Add state lists
                // the open documents a new payment can be applied to.
                if (CurrTransState == transState.search)
                {
                    if (txtTransSearch.Text.Length == 0)
                        tableQuery = String.Format("SELECT * FROM payments WHERE IsForAccount = 1 AND CompanyID = {0} ORDER BY `Date` DESC LIMIT 200", companyID);
                    else
                        tableQuery = String.Format("SELECT * FROM payments WHERE CompanyID = {0} AND IsForAccount = 1 AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR SupplierName LIKE '%{1}%' OR PaymentMethod LIKE '%{1}%' OR AmountPaid LIKE '%{1}%' OR `User` LIKE '%{1}%') ORDER BY `Date` DESC LIMIT 200", companyID, searchText);

                    grdTransSearch.Rows.Clear();
                    LoadPreviousTransactions(tableQuery);
                } else if (CurrTransState == transState.add)
                {
                    //CurrTransState == transState.add; aka Find all Unpaid Invoices to apply payment       
                    tableQuery = String.Format("(SELECT `Date`, TransID, SupplierName, TotalExcl, TotalIncl, `User`, SupplierID, CompanyID, (TotalIncl - TotalPaid - TotalDtNotesIncl) AS TotalDue, 'INV' AS TransType FROM credit_purchases WHERE CompanyID = {0} AND (TotalIncl - (TotalPaid + TotalDtNotesIncl) <> 0) AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR SupplierName LIKE '%{1}%' OR `User` LIKE '%{1}%')) UNION (SELECT `Date`, TransID, SupplierName, Amount AS TotalExcl, Amount AS TotalIncl, `User`, SupplierID, CompanyID, (Amount - TotalPaid) AS TotalDue, 'JNL' AS TransType FROM creditor_journals WHERE CompanyID = {0} AND (Amount - TotalPaid <> 0) AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR SupplierName LIKE '%{1}%' OR `User` LIKE '%{1}%')) ORDER BY `Date` ASC LIMIT 200", companyID, searchText);

                    // The query above unions account invoices and creditor journals that still
                    // have a balance, tagged INV or JNL, oldest first. Example: invoice incl.
                    // 1000, paid 600, debit notes 100 gives TotalDue 300 and is listed; a fully
                    // settled one gives 0 and is left out. An empty search text makes each LIKE
                    // '%%', so every open document matches.
                    grdTransSearch.Rows.Clear();
                    LoadPreviousTransactions(tableQuery);
                }
            }
            else if (CurrTransType == transType.jnl)
            {
                // Journals are not filtered on TransID here, and the typed text is also matched
                // against Reason and Amount.
                if (txtTransSearch.Text.Length == 0)
                    tableQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} ORDER BY `Date` DESC LIMIT 200", searchTable, companyID);
                else
                    tableQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR SupplierName LIKE '%{2}%' OR Reason LIKE '%{2}%' OR Amount LIKE '%{2}%' OR `User` LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", searchTable, companyID, searchText);

                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(tableQuery);
            }

        }

        /// <summary>
        /// Finds transactions by line content in two steps: collect the RelatedID of every line in
        /// {tableName}_items whose description or product code contains the search text, then load
        /// each header with that TransID. The grid is cleared only when at least one line matched.
        /// </summary>
        private void SearchByProductCode(String tableName)
        {
            List<Int32> searchTransIDList = new List<Int32>();
            // Reads and escapes the search box itself instead of taking the text from the caller.
            cmmMySql.CommandText = String.Format("SELECT RelatedID FROM {0}_items i WHERE CompanyID = {1} AND (Description LIKE '%{2}%' OR ProductCode LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", tableName, companyID, MySqlHelper.EscapeString(txtTransSearch.Text));
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    searchTransIDList.Add(drMySql.GetInt32(0));
                }
            }
            // Closed before the loop, which reuses cmmMySql and drMySql through
            // LoadPreviousTransactions.
            drMySql.Close();

            if (searchTransIDList.Count > 0)
            {
                grdTransSearch.Rows.Clear();
                String tableQuery;
                foreach (int searchTransID in searchTransIDList)
                {
                    // Needs no LIMIT, since it selects a single TransID.
                    tableQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID = {2} ORDER BY `Date` DESC", tableName, companyID, searchTransID);
                    LoadPreviousTransactions(tableQuery);
                }
            }

        }


        /// <summary>
        /// Runs the given query and appends one grid row per result row; it never clears the grid,
        /// so callers clear it first. The columns are read by name, so the query must supply every
        /// name the current type and state read below. For example cash, acc and po need
        /// SupplierID, SupplierName, TotalExcl, TotalIncl and Custom1 to Custom6, and cash and acc
        /// also need InvoiceNo. Any reader left open on drMySql must be closed before this is
        /// called.
        /// </summary>
        public void LoadPreviousTransactions(String query)
        {
            Cursor = Cursors.WaitCursor;
            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();
            // Layout is held while rows are added and resumed at the end, so the grid does not
            // relayout for every row.
            grdTransSearch.SuspendLayout();
            if (drMySql.HasRows)
            {
                Int32 thisRow = 0;

                while (drMySql.Read())
                {
                    //Display the search results
                    grdTransSearch.Rows.Add();
                    // Rows.Add appends at the end, so the last index is the row just added.
                    thisRow = grdTransSearch.Rows.Count - 1;
                    // Dates are shown to the minute, without seconds.
                    grdTransSearch[cTransSearchDate.Index, thisRow].Value = drMySql.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm");
                    grdTransSearch[cTransSearchDocNo.Index, thisRow].Value = drMySql.GetString("TransID");
                    
                    if (CurrTransType == transType.bookmark)
                    {
                        grdTransSearch[cTransSearchTotDue.Index, thisRow].Value = drMySql.GetString("TransType");
                        grdTransSearch[cTransSearchUser.Index, thisRow].Value = drMySql.GetString("SalesRep_User");
                    }
                    else
                    {
                        grdTransSearch[cTransSearchUser.Index, thisRow].Value = drMySql.GetString("User");
                    }

                    grdTransSearch[cTransSearchCompanyID.Index, thisRow].Value = drMySql.GetString("CompanyID");
                    // Hidden for every row and shown again only in the payment-add branch, so the
                    // header tick box appears only when there are open documents to tick.
                    HeaderCheckBox.Visible = false;

                    if (CurrTransType == transType.cash | CurrTransType == transType.acc | CurrTransType == transType.po | CurrTransType == transType.bookmark)
                    {
                        //cash, acc, po, 
                        if (CurrTransType == transType.bookmark)
                        {
                            grdTransSearch[cTransSearchInvoiceNo.Index, thisRow].Value = drMySql.GetString("Invoice_RefNo");
                            grdTransSearch[cTransSearchSupplierID.Index, thisRow].Value = drMySql.GetString("Client_SupplierID");
                            grdTransSearch[cTransSearchSupplierName.Index, thisRow].Value = drMySql.GetString("Client_SupplierName");
                        }
                        else
                        {
                            grdTransSearch[cTransSearchSupplierID.Index, thisRow].Value = drMySql.GetString("SupplierID");
                            grdTransSearch[cTransSearchSupplierName.Index, thisRow].Value = drMySql.GetString("SupplierName");
                            if (CurrTransType != transType.po)
                                grdTransSearch[cTransSearchInvoiceNo.Index, thisRow].Value = drMySql.GetString("InvoiceNo");
                        }

                        // The custom format keeps its spaces as literal text. For 1234.5 it gives
                        // " 1 234.50": the spaces are written even where no digit fills a #, so
                        // smaller values carry leading spaces.
                        grdTransSearch[cTransSearchTotExcl.Index, thisRow].Value = drMySql.GetDecimal("TotalExcl").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchTotIncl.Index, thisRow].Value = drMySql.GetDecimal("TotalIncl").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchCustom1.Index, thisRow].Value = drMySql.GetString("Custom1");
                        grdTransSearch[cTransSearchCustom2.Index, thisRow].Value = drMySql.GetString("Custom2");
                        grdTransSearch[cTransSearchCustom3.Index, thisRow].Value = drMySql.GetString("Custom3");
                        grdTransSearch[cTransSearchCustom4.Index, thisRow].Value = drMySql.GetString("Custom4");
                        grdTransSearch[cTransSearchCustom5.Index, thisRow].Value = drMySql.GetString("Custom5");
                        grdTransSearch[cTransSearchCustom6.Index, thisRow].Value = drMySql.GetString("Custom6");
                    }
                    else if (CurrTransType == transType.cash_return | CurrTransType == transType.dn)
                    {
                        grdTransSearch[cTransSearchSupplierID.Index, thisRow].Value = drMySql.GetString("SupplierID");
                        grdTransSearch[cTransSearchSupplierName.Index, thisRow].Value = drMySql.GetString("SupplierName");
                        grdTransSearch[cTransSearchTotExcl.Index, thisRow].Value = drMySql.GetDecimal("TotalExcl").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchTotIncl.Index, thisRow].Value = drMySql.GetDecimal("TotalIncl").ToString("# ### ###.00");
                        //currtranstype is still cash_return. We need to tell user of cash_return and
                        //all related fields
                        if (CurrTransState == transState.search)
                            grdTransSearch[cTransSearchInvoiceNo.Index, thisRow].Value = drMySql.GetString("RelatedTransID");
                        else if (CurrTransState == transState.add)
                            grdTransSearch[cTransSearchInvoiceNo.Index, thisRow].Value = drMySql.GetString("InvoiceNo");
                    }
                    else if (CurrTransType == transType.pmnt)
                    {
                        //CurrTransType = pmnt       
                        if (CurrTransState == transState.search)
                        {
                            grdTransSearch[cTransSearchSupplierID.Index, thisRow].Value = drMySql.GetString("SupplierID");
                            grdTransSearch[cTransSearchSupplierName.Index, thisRow].Value = drMySql.GetString("SupplierName");
                            grdTransSearch[cTransSearchTotDue.Index, thisRow].Value = drMySql.GetDecimal("AmountPaid").ToString("# ### ###.00");
                        }
                        else if (CurrTransState == transState.add)
                        {
                            grdTransSearch[cTransSearchSupplierID.Index, thisRow].Value = drMySql.GetString("SupplierID");
                            grdTransSearch[cTransSearchSupplierName.Index, thisRow].Value = drMySql.GetString("SupplierName");
                            // Shown only when the unpaid-document query returned at least one row.
                            HeaderCheckBox.Visible = true;
                            // TotalDue is the balance computed in the union query, not a stored
                            // column.
                            grdTransSearch[cTransSearchTotDue.Index, thisRow].Value = drMySql.GetDecimal("TotalDue").ToString("# ### ###.00");
                            grdTransSearch[cTransSearchTransType.Index, thisRow].Value = drMySql.GetString("TransType");
                        }
                    }
                    else if (CurrTransType == transType.jnl)
                    {
                        //CurrTransType = jnl       
                        grdTransSearch[cTransSearchSupplierID.Index, thisRow].Value = drMySql.GetString("SupplierID");
                        // Journals put their single amount in the total-due column, which
                        // PrepareSearchScreen shows for this type.
                        grdTransSearch[cTransSearchTotDue.Index, thisRow].Value = drMySql.GetDecimal("Amount").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchSupplierName.Index, thisRow].Value = drMySql.GetString("SupplierName");
                        grdTransSearch[cTransSearchCustom1.Index, thisRow].Value = drMySql.GetString("Reason");
                    }
                    else if (CurrTransType == transType.item_history)
                    {
                        //CurrTransType = item_history       
                        grdTransSearch[cTransSearchSupplierID.Index, thisRow].Value = drMySql.GetString("SupplierID");
                        grdTransSearch[cTransSearchSupplierName.Index, thisRow].Value = drMySql.GetString("SupplierName");
                        // Item history reuses the total columns for the per-unit prices worked out
                        // in the temporary table.
                        grdTransSearch[cTransSearchTotExcl.Index, thisRow].Value = drMySql.GetDecimal("UnitExcl").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchTotIncl.Index, thisRow].Value = drMySql.GetDecimal("UnitIncl").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchCustom1.Index, thisRow].Value = drMySql.GetString("TransType");
                    }
                }
            }

            drMySql.Close();
            // Runs after every load. When a search loads several IDs one by one, the last call
            // leaves the full row count, and the checked count is reset to zero.
            TotalCheckBoxes = grdTransSearch.RowCount;
            TotalCheckedCheckBoxes = 0;
            grdTransSearch.ResumeLayout();
            Cursor = Cursors.Default;
        }

        #endregion

        #region Grid operations

        /// <summary>
        /// A click in search state opens the options fly-out for the clicked row, first hiding one
        /// that is already open so it is shown fresh.
        /// </summary>
        private void grdTransSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (CurrTransState == transState.search)
            {
                if (Rightflyout.Visible) Rightflyout.Hide();
                ShowTransOptions();
            }
        }

        /// <summary>
        /// In import state a double-click acts as pressing Next.
        /// </summary>
        private void grdTransSearch_DoubleClick(object sender, EventArgs e)
        {
            if (CurrTransState == transState.import)
                btnNext.PerformClick();
        }

        /// <summary>
        /// Fills the right fly-out with the current row's transaction and supplier IDs and shows
        /// only the options the type allows. All optional buttons are hidden first, so types not
        /// handled below, such as returns or journals, show none of them. The grid holds text, so
        /// the IDs are parsed from the cell strings.
        /// </summary>
        private void ShowTransOptions()
        {
            if (grdTransSearch.SelectedRows.Count > 0)
            {
                Rightflyout.selTransID = Convert.ToInt32(grdTransSearch[cTransSearchDocNo.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString());
                Rightflyout.selTransSupplierID = Convert.ToInt32(grdTransSearch[cTransSearchSupplierID.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString());
                Rightflyout.btnExport.Visible = false;
                Rightflyout.lblDivPrintOptions.Visible = false;
                Rightflyout.btnEditTrans.Visible = false;
                Rightflyout.btnDelete.Visible = false;

                // Purchase orders always get export, edit, print options and delete.
                if (CurrTransType == transType.po)
                {
                    Rightflyout.btnExport.Visible = true;
                    Rightflyout.btnEditTrans.Visible = true;
                    Rightflyout.lblDivPrintOptions.Visible = true;
                    Rightflyout.btnDelete.Visible = true;
                }
                else if (CurrTransType == transType.acc | CurrTransType == transType.cash)
                {
                    Rightflyout.lblDivPrintOptions.Visible = true;
                    Rightflyout.btnExport.Visible = true;

                    // Editing of cash and account purchases also needs the editPurchases flag, and
                    // then passes the checks below.
                    if (editPurchases)
                    {
                        Rightflyout.btnEditTrans.Visible = true;

                        //case 1: edit is only allowed on PAYABLES, balance 0
                        if (CurrTransType == transType.acc)
                        {
                            // Edit stays only while nothing has been paid or debited against the
                            // invoice. Example: paid 0 and debit notes 0 give 0, so edit stays;
                            // paid 50 hides it. A NULL in either column makes the sum NULL, which
                            // IFNULL turns into 0. A missing row makes ExecuteScalar return null,
                            // which Convert.ToDecimal reads as 0.
                            cmmMySql.CommandText = String.Format("SELECT IFNULL(TotalPaid + TotalDtNotesIncl, 0) FROM credit_purchases WHERE TransID = {0} AND CompanyID = {1}", Rightflyout.selTransID, companyID);
                            Decimal balance = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                            if (balance != 0)
                                Rightflyout.btnEditTrans.Visible = false;
                        }
                        //case 2: No quantities may have been returned
                        else if (CurrTransType == transType.cash)
                        {
                            // Edit is hidden when any quantity on any line of the cash purchase
                            // has been returned. The sum over all its lines must be zero.
                            cmmMySql.CommandText = String.Format("SELECT IFNULL(SUM(RelCashPurchaseReturnQtys), 0) FROM cash_purchases_items WHERE RelatedID = {0} AND CompanyID = {1}", Rightflyout.selTransID, companyID);
                            decimal RelCashPurchaseReturnQtys = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                            if (RelCashPurchaseReturnQtys != 0)
                                Rightflyout.btnEditTrans.Visible = false;
                        }
                    }
                }                

                // The fly-out takes the form's top and is sized 3 units shorter than the form.
                Rightflyout.Top = Top;
                Rightflyout.Left = Width + Rightflyout.Width;
                Rightflyout.Height = Height - 3;
                Rightflyout.btnClose.Visible = false;
                Rightflyout.btnOK.Visible = false;
                // The reason and tab are set before Show, so the fly-out opens on the
                // print-options page.
                Rightflyout.flyOutReason = frmFlyOut.Caller.PrintOptions;
                Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutPrintOptions;
                Rightflyout.lblFlyOutHeading.Text = "Options";
                // Passing this makes the form the owner of the fly-out window.
                Rightflyout.Show(this);
            }
        }


        /// <summary>
        /// When focus leaves, the total-due text is reformatted to two decimals. Empty text is
        /// first set to 0 so the formatter always gets a value.
        /// </summary>
        private void txtTransSearchTotDue_Leave(object sender, EventArgs e)
        {
            if (lblTransSearchTotDue.Text.Length == 0) lblTransSearchTotDue.Text = "0";
            lblTransSearchTotDue.Text = FormatToDecimal(lblTransSearchTotDue.Text, 2, false);
        }

        #endregion

    }
}
