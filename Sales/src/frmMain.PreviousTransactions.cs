/*
 * Fills the search grid grdTransSearch with past documents for the current transaction type,
 * either from a free-text search or as a price history for one item. PrepareSearchScreen sets
 * which columns show and what their headers say. BuildTransSearchQueryFromTextSearch or
 * ShowItemHistory then builds a MySQL query, and LoadPreviousTransactions runs it and appends one
 * grid row per record. All of them branch on the shared CurrTransType and CurrTransState, so these
 * must be set before the screen is prepared or rows are loaded, and the columns shown by
 * PrepareSearchScreen must match the cells LoadPreviousTransactions fills. Queries share cmmMySql
 * and drMySql, and loading only appends, so callers clear the grid first and several queries can
 * stack their rows into one list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Drawing.Drawing2D;


namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Shows the sales and quote history of the item on the current or previous invoice line:
        /// it switches the screen to the search layout in item-history mode and loads up to 200
        /// past lines for that product.
        /// </summary>
        private void ShowItemHistory()
        {
            // The item row is the current row if its item code cell has text. If that cell is
            // empty, the row above is used when it has an item code: for example, the blank row at
            // index 5 below items at 0 to 4 picks row 4. If neither row has a code, selRow stays
            // -1 and the message below is shown.
            int selRow = -1;
            if (grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index].EditedFormattedValue.ToString().Length > 0)
                selRow = grdTrans.CurrentRow.Index; else
                if (grdTrans.CurrentRow.Index > 0)
                    if (grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index - 1].EditedFormattedValue.ToString().Length > 0)
                        selRow = grdTrans.CurrentRow.Index - 1;
            if (selRow >= 0)
            {
                // The type in use is kept in PrevTransType before CurrTransType is switched to
                // item_history further down.
                PrevTransType = CurrTransType;
                CurrScreenLayout = screenLayout.TransSearch;
                btnTransSearchSelection.Image = null;
                // The selection button is turned into a plain left-aligned caption naming the
                // item, with no image and no border.
                btnTransSearchSelection.Text = "Item history for " + grdTrans[cDescription.Index, selRow].EditedFormattedValue.ToString();
                btnTransSearchSelection.TextAlign = ContentAlignment.MiddleLeft;
                btnTransSearchSelection.FlatAppearance.BorderSize = 0;

                // SetButtonBarState runs while CurrTransType still holds the previous type; the
                // switch to item_history happens only after it.
                SetButtonBarState();

                // The filter value comes from the product ID column of the chosen row, not from
                // the item code column tested above.
                string itemCode = grdTrans[cProductID.Index, selRow].EditedFormattedValue.ToString();

                CurrTransType = transType.item_history;
                // PrepareSearchScreen branches on CurrTransType, so it must follow the assignment
                // above to get the item-history layout: search box hidden and Custom1 relabelled
                // as the transaction type.
                PrepareSearchScreen();

                grdTransSearch.Rows.Clear();
                string strClient = string.Empty;
                // A client filter is added only when an invoice client is set (clientID_Invoice >
                // 0). Otherwise {4} is empty and every client's lines for the item are included.
                if (clientID_Invoice > 0) strClient = string.Format("AND ClientID = {0}", clientID_Invoice);
                // A MySQL temporary table exists only on this connection, and dropping it first
                // gives each call an empty table. Each INSERT copies at most the 100 newest lines
                // for the product from one of cash sales, account sales, quotations and
                // pro-formas, labelled with its type. Unit prices are line totals over Qty, so 3
                // units with TotalSellingIncl 150.00 give UnitIncl 50.00. The UPDATE fills
                // ClientName from clients. The final SELECT, the only statement returning rows,
                // keeps the newest 200 of up to 400 and adds CompanyID, which
                // LoadPreviousTransactions reads.
                string strQuery = string.Format(@"DROP TEMPORARY TABLE IF EXISTS item_history; 
                            CREATE TEMPORARY TABLE item_history (
                            Date datetime NOT NULL default '2000-01-01 01:00',
                            UnitExcl DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                            UnitIncl DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                            TransID INT(10) UNSIGNED NOT NULL DEFAULT 0,
                            TransType VARCHAR(150) NOT NULL,
                            ClientID INT(10) UNSIGNED NOT NULL DEFAULT 0,
                            ClientName VARCHAR(150) NOT NULL,
                            SalesRep VARCHAR(45) NOT NULL);
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, TransID, TransType, ClientID, SalesRep) 
                            SELECT `Date`, TotalSellingExcl/Qty AS UnitExcl, TotalSellingIncl/Qty AS UnitIncl, RelatedID, 'Cash Invoice' AS TransType, ClientID, SalesRep 
                            FROM cash_sales_items WHERE CompanyID = {0} AND ProductID = '{1}' {4} ORDER BY `Date` DESC LIMIT 100; 
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, TransID, TransType, ClientID, SalesRep) 
                            SELECT `Date`, TotalSellingExcl/Qty AS UnitExcl, TotalSellingIncl/Qty AS UnitIncl, RelatedID, 'Account Invoice' AS TransType, ClientID, SalesRep 
                            FROM credit_sales_items WHERE CompanyID = {0} AND ProductID = '{1}' {4} ORDER BY `Date` DESC LIMIT 100;
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, TransID, TransType, ClientID, SalesRep) 
                            SELECT `Date`, TotalSellingExcl/Qty AS UnitExcl, TotalSellingIncl/Qty AS UnitIncl, RelatedID, '{2}' AS TransType, ClientID, SalesRep 
                            FROM quotations_items WHERE CompanyID = {0} AND ProductID = '{1}' {4} ORDER BY `Date` DESC LIMIT 100;
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, TransID, TransType, ClientID, SalesRep) 
                            SELECT `Date`, TotalSellingExcl/Qty AS UnitExcl, TotalSellingIncl/Qty AS UnitIncl, RelatedID, '{3}' AS TransType, ClientID, SalesRep 
                            FROM proforma_invoices_items WHERE CompanyID = {0} AND ProductID = '{1}' {4} ORDER BY `Date` DESC LIMIT 100;
                            UPDATE item_history h, clients c SET h.ClientName = c.Name WHERE c.CompanyID = {0} AND h.ClientID = c.ClientID; 
                            SELECT *, {0} AS CompanyID FROM item_history ORDER BY `Date` DESC LIMIT 200;",
                            companyID, MySqlHelper.EscapeString(itemCode), MySqlHelper.EscapeString(QuotationDefaultName), MySqlHelper.EscapeString(ProformaDefaultName), strClient);
                // The grid was cleared above, so only this item's lines are listed.
                LoadPreviousTransactions(strQuery);

            }
            else
            {
                // Reached when neither the current row nor the one above it holds an item code.
                ShowMessage("No item selected", "Please select an item in the grid, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
        }

        /// <summary>
        /// Sets the read-only state, visibility and header text of the search grid's columns for
        /// the current CurrTransType and CurrTransState. Headers that some types change are reset
        /// here, so nothing carries over from the type shown before.
        /// </summary>
        public void PrepareSearchScreen()
        {
            // Every column starts read-only. Only the selection column of a receipt being added is
            // made editable again.
            foreach (DataGridViewColumn col in grdTransSearch.Columns)
            {
                grdTransSearch.Columns[col.Index].ReadOnly = true;
            }
            if (CurrTransType == transType.rcpt & CurrTransState == transState.add)
                grdTransSearch.Columns[cTransSearchCheck.Index].ReadOnly = false;

            // By default only one total column shows: excl. when confShowExcl is set, incl.
            // otherwise. The check box, total-due column and both total labels start hidden, and
            // the branches below turn on what a type needs.
            cTransSearchTotExcl.Visible = confShowExcl;
            cTransSearchTotIncl.Visible = !confShowExcl;
            cTransSearchCheck.Visible = false;
            cTransSearchTotDue.Visible = false;
            lblTransSearchTotDue.Visible = false;
            lblTransSearchTotSelected.Visible = false;

            txtTransSearch.Visible = true;
            cTransSearchDocNo.Visible = true;

            // These document types carry the Custom1 to Custom6 fields. Each custom column is
            // shown only when its configured label is not empty, and then takes that label as its
            // header.
            if (CurrTransType == transType.cash_inv | CurrTransType == transType.acc_inv | 
                CurrTransType == transType.qtn | CurrTransType == transType.prof |     
                CurrTransType == transType.ibt | CurrTransType == transType.bookmark)
            {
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
            }
            else
            {
                // All other types hide the custom columns; item history turns Custom1 back on
                // further down to hold the transaction type.
                cTransSearchCustom1.Visible = false;
                cTransSearchCustom2.Visible = false;
                cTransSearchCustom3.Visible = false;
                cTransSearchCustom4.Visible = false;
                cTransSearchCustom5.Visible = false;
                cTransSearchCustom6.Visible = false;
            }

            // Reset on every call because the payout and journal branches below overwrite this
            // header.
            cTransSearchClientName.HeaderText = "Client Name";
            if (CurrTransType == transType.cash_inv | CurrTransType == transType.qtn | CurrTransType == transType.prof |
                CurrTransType == transType.refund | CurrTransType == transType.cn | CurrTransType == transType.bookmark)
            {
                cTransSearchTotExcl.HeaderText = "Total Excl.";
                cTransSearchTotIncl.HeaderText = "Total Incl.";

                cTransSearchTotExcl.Visible = confShowExcl;
                cTransSearchTotIncl.Visible = !confShowExcl;

                // Bookmarks mix document types, so the document number is hidden and the total-due
                // column is reused for each row's type, which LoadPreviousTransactions writes into
                // it.
                if (CurrTransType == transType.bookmark)
                {
                    cTransSearchDocNo.Visible = false;

                    cTransSearchTotDue.HeaderText = "Transaction Type";
                    cTransSearchTotDue.Visible = true;
                }
            }
            else if (CurrTransType == transType.payout)
            {
                // Both total headers are set because only one of them is visible, chosen by
                // confShowExcl. The client name column holds the pay-out reason.
                cTransSearchTotIncl.HeaderText = "Amount Paid";
                cTransSearchTotExcl.HeaderText = "Amount Paid";
                cTransSearchClientName.HeaderText = "Reason for Pay-out";
            }
            else if (CurrTransType == transType.rcpt)
            {
                // Receipts show a single amount column: the amount paid when browsing receipts, or
                // what is still owed on each open document while a receipt is being added.
                if (CurrTransState == transState.search)
                {
                    cTransSearchTotIncl.Visible = false;
                    cTransSearchTotExcl.Visible = false;
                    cTransSearchTotDue.HeaderText = "Amount Paid";
                    cTransSearchTotDue.Visible = true;
                }
                else if (CurrTransState == transState.add)
                {
                    cTransSearchTotIncl.Visible = false;
                    cTransSearchTotExcl.Visible = false;
                    cTransSearchTotDue.HeaderText = "Total Due";
                    cTransSearchTotDue.Visible = true;
                }
            }
            else if (CurrTransType == transType.jnl)
            {
                // Journals show their amount in the total-due column and their reason in the
                // client name column.
                cTransSearchTotIncl.Visible = false;
                cTransSearchTotExcl.Visible = false;
                cTransSearchTotDue.HeaderText = "Amount";
                cTransSearchTotDue.Visible = true;
                cTransSearchClientName.HeaderText = "Reason for Journal";
            }
            else if (CurrTransType == transType.item_history)
            {
                // Item history is not searched by text, so the search box is hidden. Custom1,
                // hidden by the else branch above, is relabelled and shown for each line's type.
                txtTransSearch.Visible = false;
                cTransSearchCustom1.HeaderText = "Transaction Type";
                cTransSearchCustom1.Visible = true;
            }
            else if (CurrTransType == transType.ibt | CurrTransType == transType.ibt_return)
            {
                // Transfers and their returns show cost in the total-due column instead of selling
                // totals.
                cTransSearchTotIncl.Visible = false;
                cTransSearchTotExcl.Visible = false;
                cTransSearchTotDue.HeaderText = "Total Cost";
                cTransSearchTotDue.Visible = true;
            }
        }

        
        /// <summary>
        /// Re-queries on every text change, but only while the search tab is selected, so changing
        /// the text elsewhere does not reload the grid.
        /// </summary>
        private void txtTransSearch_TextChanged(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pTransSearch)
            {
                BuildTransSearchQueryFromTextSearch();
            }
        }

        private void txtTransSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Return re-runs the search without the tab check that the TextChanged handler
            // applies.
            if (e.KeyCode == Keys.Return)
            {
                BuildTransSearchQueryFromTextSearch();
            }
        }

        /// <summary>
        /// Picks the header table for the current type and builds a query from txtTransSearch. An
        /// empty box lists the newest 200 documents; otherwise several columns are matched with
        /// LIKE. The grid is then reloaded. Item history has no table here and no branch below, so
        /// nothing is queried for it.
        /// </summary>
        private void BuildTransSearchQueryFromTextSearch()
        {
            string strQuery = string.Empty; string tableName = string.Empty;

            if (CurrTransType == transType.cash_inv) tableName = "cash_sales";
            else if (CurrTransType == transType.refund)
            {
                // A refund being added searches the cash sales it will reverse; while browsing, it
                // searches the refunds themselves.
                if (CurrTransState == transState.add) tableName = "cash_sales";
                else if (CurrTransState == transState.search) tableName = "cash_refunds";
            }
            else if (CurrTransType == transType.payout) tableName = "payouts";
            else if (CurrTransType == transType.acc_inv) tableName = "credit_sales";
            else if (CurrTransType == transType.cn)
            {
                // Credit notes follow the same rule: credit_sales while adding, credit_notes while
                // searching.
                if (CurrTransState == transState.add) tableName = "credit_sales";
                else if (CurrTransState == transState.search) tableName = "credit_notes";
            }
            else if (CurrTransType == transType.jnl) tableName = "debtor_journals";
            else if (CurrTransType == transType.rcpt) tableName = "receipts";
            else if (CurrTransType == transType.qtn) tableName = "quotations";
            else if (CurrTransType == transType.prof) tableName = "proforma_invoices";
            else if (CurrTransType == transType.ibt) tableName = "ibt";
            else if (CurrTransType == transType.ibt_return) tableName = "ibt_returns";
            else if (CurrTransType == transType.bookmark) tableName = "bookmarks";

            // These types also search their custom fields. When text matches no header, the search
            // falls back to their item lines.
            if (CurrTransType == transType.cash_inv | CurrTransType == transType.acc_inv |
                CurrTransType == transType.qtn | CurrTransType == transType.prof | CurrTransType == transType.ibt)
            {
                // The search text is passed through MySqlHelper.EscapeString before it is placed
                // inside the quoted LIKE patterns.
                if (txtTransSearch.Text.Length == 0)
                    strQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200", tableName, companyID);
                else
                    strQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR ClientName LIKE '%{2}%' OR Custom1 LIKE '%{2}%' OR Custom2 LIKE '%{2}%' OR Custom3 LIKE '%{2}%' OR Custom4 LIKE '%{2}%' OR Custom5 LIKE '%{2}%' OR Custom6 LIKE '%{2}%' OR SalesRep LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", tableName, companyID, MySqlHelper.EscapeString(txtTransSearch.Text));

                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(strQuery);
                // The fallback runs only for non-empty text that found nothing, since an empty
                // search already lists the newest documents.
                if (txtTransSearch.Text.Length > 0 & grdTransSearch.Rows.Count == 0)
                {
                    SearchByProductCode(tableName);
                }
            }
            else if (CurrTransType == transType.bookmark)
            {
                // For bookmarks, an empty search lists only rows with TransGroup = 0. The text
                // search uses the bookmark column names Client_SupplierName and SalesRep_User.
                if (txtTransSearch.Text.Length == 0)
                    strQuery = string.Format("SELECT * FROM {0} WHERE TransGroup = 0 AND CompanyID = {1} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200", tableName, companyID);
                else
                    strQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR Client_SupplierName LIKE '%{2}%' OR Custom1 LIKE '%{2}%' OR Custom2 LIKE '%{2}%' OR Custom3 LIKE '%{2}%' OR Custom4 LIKE '%{2}%' OR Custom5 LIKE '%{2}%' OR Custom6 LIKE '%{2}%' OR SalesRep_User LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", tableName, companyID, MySqlHelper.EscapeString(txtTransSearch.Text));
                
                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(strQuery);
                if (txtTransSearch.Text.Length > 0 & grdTransSearch.Rows.Count == 0)
                {
                    SearchByProductCode(tableName);
                }
            }
            else if (CurrTransType == transType.refund | CurrTransType == transType.cn | CurrTransType == transType.ibt_return)
            {
                // Refunds, credit notes and transfer returns list without the TransID >= 0
                // condition the other types use.
                if (txtTransSearch.Text.Length == 0)
                    strQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} ORDER BY `Date` DESC LIMIT 200", tableName, companyID);
                else
                    strQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR ClientName LIKE '%{2}%' OR SalesRep LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", tableName, companyID, MySqlHelper.EscapeString(txtTransSearch.Text));

                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(strQuery);

                
                // Same fallback as SearchByProductCode, written out here for refunds, credit notes
                // and transfer returns.
                if (txtTransSearch.Text.Length > 0 & grdTransSearch.Rows.Count == 0)
                {
                    //  Last ditch search by item code or description.
                    List<int> relList = new List<int>();
                    // Reads the RelatedID of each matching line, newest first, from the header
                    // table's name plus _items, for example credit_notes_items.
                    cmmMySql.CommandText = string.Format(@"SELECT RelatedID FROM {0}_items i WHERE CompanyID = {1} AND (Description LIKE '%{2}%' OR ProductCode LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", tableName, companyID, MySqlHelper.EscapeString(txtTransSearch.Text));
                    drMySql = cmmMySql.ExecuteReader();
                    if (drMySql.HasRows)
                    {
                        while (drMySql.Read())
                        {
                            relList.Add(drMySql.GetInt32(0));
                        }
                    }
                    // The reader must be closed before the next query, because drMySql and
                    // cmmMySql are shared and LoadPreviousTransactions opens a new reader on the
                    // same command.
                    drMySql.Close();

                    if (relList.Count > 0)
                    {
                        // One query per header ID, each appending its row, so the grid follows the
                        // order of the item matches.
                        grdTransSearch.Rows.Clear();
                        foreach (int i in relList)
                        {
                            strQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID = {2} ORDER BY `Date` DESC", tableName, companyID, i);
                            LoadPreviousTransactions(strQuery);
                        }
                    }
                }
            }
            else if (CurrTransType == transType.payout)
            {
                // Pay-outs are matched on reason, payment method and related number instead of
                // client fields.
                if (txtTransSearch.Text.Length == 0)
                    strQuery = string.Format("SELECT * FROM payouts WHERE CompanyID = {0} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200", companyID);
                else
                    strQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR Reason LIKE '%{2}%' OR PaymentMethod LIKE '%{2}%' OR RelatedNo LIKE '%{2}%' OR SalesRep LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", tableName, companyID, MySqlHelper.EscapeString(txtTransSearch.Text));

                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(strQuery);
            }
            else if (CurrTransType == transType.rcpt)
            {
                if (CurrTransState == transState.search)
                {
                    // Only receipts with IsForAccount = 1 are listed.
                    if (txtTransSearch.Text.Length == 0)
                        strQuery = string.Format("SELECT * FROM receipts WHERE IsForAccount = 1 AND CompanyID = {0} ORDER BY `Date` DESC LIMIT 200", companyID);
                    else
                        strQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND IsForAccount = 1 AND (TransID LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR ClientName LIKE '%{2}%' OR PaymentMethod LIKE '%{2}%' OR AmountPaid LIKE '%{2}%' OR SalesRep LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", tableName, companyID, MySqlHelper.EscapeString(txtTransSearch.Text));

                    grdTransSearch.Rows.Clear();
                    LoadPreviousTransactions(strQuery);
                }
                else if (CurrTransState == transState.add)
                {
                    // Lists documents a new receipt can pay, tagged INV or JNL: account invoices
                    // where TotalIncl minus TotalPaid and TotalCrNotesIncl is not zero, and debtor
                    // journals where Amount minus TotalPaid is not zero. An invoice of 1000.00
                    // with 400.00 paid and a 100.00 credit note shows TotalDue 500.00; with 900.00
                    // paid it is left out. Journals get blank custom columns so both SELECTs
                    // return the same columns for the UNION. The list is oldest first, and an
                    // empty box gives '%%', which matches any non-null value.
                    strQuery = string.Format(@"(SELECT `Date`, TransID, ClientName, TotalExcl, TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID, (TotalIncl - TotalPaid - TotalCrNotesIncl) AS TotalDue, 'INV' AS TransType FROM credit_sales WHERE CompanyID = {0} AND (TotalIncl - (TotalPaid + TotalCrNotesIncl) <> 0) AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR ClientName LIKE '%{1}%' OR Custom1 LIKE '%{1}%' OR Custom2 LIKE '%{1}%' OR Custom3 LIKE '%{1}%' OR Custom4 LIKE '%{1}%' OR Custom5 LIKE '%{1}%' OR Custom6 LIKE '%{1}%' OR SalesRep LIKE '%{1}%')) UNION (SELECT `Date`, TransID, ClientName, Amount AS TotalExcl, Amount AS TotalIncl, SalesRep, '' AS Custom1, '' AS Custom2, '' AS Custom3, '' AS Custom4, '' AS Custom5, '' AS Custom6, ClientID, CompanyID, (Amount - TotalPaid) AS TotalDue, 'JNL' AS TransType FROM debtor_journals WHERE CompanyID = {0} AND (Amount - TotalPaid <> 0) AND (TransID LIKE '%{1}%' OR `Date` LIKE '%{1}%' OR ClientName LIKE '%{1}%' OR SalesRep LIKE '%{1}%')) ORDER BY `Date` ASC LIMIT 200", companyID, MySqlHelper.EscapeString(txtTransSearch.Text));

                    grdTransSearch.Rows.Clear();
                    LoadPreviousTransactions(strQuery);
                }
            }
            else if (CurrTransType == transType.jnl)
            {
                // Journals are matched on reason and amount as well as the usual fields.
                if (txtTransSearch.Text.Length == 0)
                    strQuery = string.Format("SELECT * FROM debtor_journals WHERE CompanyID = {0} ORDER BY `Date` DESC LIMIT 200", companyID);
                else
                    strQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (TransID LIKE '%{2}%' OR `Date` LIKE '%{2}%' OR ClientName LIKE '%{2}%' OR Reason LIKE '%{2}%' OR Amount LIKE '%{2}%' OR SalesRep LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", tableName, companyID, MySqlHelper.EscapeString(txtTransSearch.Text));

                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(strQuery);
            }
        }

        /// <summary>
        /// Finds documents through their item lines. It collects the RelatedID of each line in the
        /// tableName plus _items table whose description or product code contains the search text,
        /// then loads each of those documents from tableName into the grid.
        /// </summary>
        private void SearchByProductCode(string tableName)
        {
            List<int> relList = new List<int>();
            cmmMySql.CommandText = string.Format(@"SELECT RelatedID FROM {0}_items i WHERE CompanyID = {1} AND (Description LIKE '%{2}%' OR ProductCode LIKE '%{2}%') ORDER BY `Date` DESC LIMIT 200", tableName, companyID, MySqlHelper.EscapeString(txtTransSearch.Text));
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    relList.Add(drMySql.GetInt32(0));
                }
            }
            // The reader is closed before loading, since the loop below opens a new reader on the
            // shared command.
            drMySql.Close();

            if (relList.Count > 0)
            {
                // The grid is cleared only when there is something to show. With no match, it
                // stays as the empty result of the first search.
                grdTransSearch.Rows.Clear();
                string strQuery;
                foreach (int i in relList)
                {
                    strQuery = string.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND TransID = {2} ORDER BY `Date` DESC", tableName, companyID, i);
                    LoadPreviousTransactions(strQuery);
                }
            }
        }

        /// <summary>
        /// Runs query on the shared command and appends a row to grdTransSearch for each record,
        /// reading columns by name according to CurrTransType and CurrTransState. The query must
        /// return the columns the current branch reads; for item history these are UnitExcl,
        /// UnitIncl, TransType and CompanyID. Rows are only appended, so callers clear the grid
        /// when they want a fresh list.
        /// </summary>
        public void LoadPreviousTransactions(string query)
        {
            this.Cursor = Cursors.WaitCursor;
            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();
            // Layout is suspended while rows are added and resumed once the reader is closed.
            grdTransSearch.SuspendLayout();

            if (drMySql.HasRows)
            {
                int curRow = 0;
                while (drMySql.Read())
                {
                    grdTransSearch.Rows.Add();
                    // The new row is the last one, because rows left from an earlier call on the
                    // same grid are kept.
                    curRow = grdTransSearch.Rows.Count - 1;
                    // Dates are shown as text in year-month-day order with 24-hour hours and
                    // minutes.
                    grdTransSearch[cTransSearchDate.Index, curRow].Value = drMySql.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm");
                    grdTransSearch[cTransSearchDocNo.Index, curRow].Value = drMySql.GetString("TransID");
                    // Bookmark rows put their document type into the total-due column that
                    // PrepareSearchScreen relabelled, and take the sales rep from SalesRep_User.
                    if (CurrTransType == transType.bookmark)
                    {
                        grdTransSearch[cTransSearchTotDue.Index, curRow].Value = drMySql.GetString("TransType");
                        grdTransSearch[cTransSearchSalesRep.Index, curRow].Value = drMySql.GetString("SalesRep_User");
                    }
                    else
                    {
                        grdTransSearch[cTransSearchSalesRep.Index, curRow].Value = drMySql.GetString("SalesRep");
                    }
                    grdTransSearch[cTransSearchCompanyID.Index, curRow].Value = drMySql.GetString("CompanyID");

                    // The header check box is hidden for every record and shown again only for
                    // rows of a receipt being added. With no records it is left as it was.
                    HeaderCheckBox.Visible = false;

                    if (CurrTransType == transType.cash_inv | CurrTransType == transType.acc_inv |
                        CurrTransType == transType.qtn | CurrTransType == transType.prof | CurrTransType == transType.bookmark)
                    {
                        if (CurrTransType == transType.bookmark)
                        {
                            grdTransSearch[cTransSearchClientID.Index, curRow].Value = drMySql.GetString("Client_SupplierID");
                            grdTransSearch[cTransSearchClientName.Index, curRow].Value = drMySql.GetString("Client_SupplierName");

                            // This depends on the type just written to the total-due cell:
                            // bookmarked transfers carry TotalCost, which fills both total columns
                            // in place of TotalExcl and TotalIncl.
                            if (grdTransSearch[cTransSearchTotDue.Index, curRow].EditedFormattedValue.ToString() == "IBT")
                            {
                                // Amounts get two decimals and spaces between digit groups, so
                                // 1234567.5 shows as 1 234 567.50.
                                grdTransSearch[cTransSearchTotExcl.Index, curRow].Value = drMySql.GetDecimal("TotalCost").ToString("# ### ###.00");
                                grdTransSearch[cTransSearchTotIncl.Index, curRow].Value = drMySql.GetDecimal("TotalCost").ToString("# ### ###.00");
                            }
                            else
                            {
                                grdTransSearch[cTransSearchTotExcl.Index, curRow].Value = drMySql.GetDecimal("TotalExcl").ToString("# ### ###.00");
                                grdTransSearch[cTransSearchTotIncl.Index, curRow].Value = drMySql.GetDecimal("TotalIncl").ToString("# ### ###.00");
                            }
                        }
                        else
                        {
                            grdTransSearch[cTransSearchClientID.Index, curRow].Value = drMySql.GetString("ClientID");
                            grdTransSearch[cTransSearchClientName.Index, curRow].Value = drMySql.GetString("ClientName");
                            grdTransSearch[cTransSearchTotExcl.Index, curRow].Value = drMySql.GetDecimal("TotalExcl").ToString("# ### ###.00");
                            grdTransSearch[cTransSearchTotIncl.Index, curRow].Value = drMySql.GetDecimal("TotalIncl").ToString("# ### ###.00");
                        }
                        grdTransSearch[cTransSearchCustom1.Index, curRow].Value = drMySql.GetString("Custom1");
                        grdTransSearch[cTransSearchCustom2.Index, curRow].Value = drMySql.GetString("Custom2");
                        grdTransSearch[cTransSearchCustom3.Index, curRow].Value = drMySql.GetString("Custom3");
                        grdTransSearch[cTransSearchCustom4.Index, curRow].Value = drMySql.GetString("Custom4");
                        grdTransSearch[cTransSearchCustom5.Index, curRow].Value = drMySql.GetString("Custom5");
                        grdTransSearch[cTransSearchCustom6.Index, curRow].Value = drMySql.GetString("Custom6");
                    }
                    else if (CurrTransType == transType.refund | CurrTransType == transType.cn)
                    {
                        grdTransSearch[cTransSearchClientID.Index, curRow].Value = drMySql.GetString("ClientID");
                        grdTransSearch[cTransSearchClientName.Index, curRow].Value = drMySql.GetString("ClientName");
                        grdTransSearch[cTransSearchTotExcl.Index, curRow].Value = drMySql.GetDecimal("TotalExcl").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchTotIncl.Index, curRow].Value = drMySql.GetDecimal("TotalIncl").ToString("# ### ###.00");
                    }
                    else if (CurrTransType == transType.payout)
                    {
                        // Pay-outs have no client, so the client ID cell is set to 0 and
                        // AmountPaid fills both total columns.
                        grdTransSearch[cTransSearchClientID.Index, curRow].Value = "0";
                        grdTransSearch[cTransSearchClientName.Index, curRow].Value = drMySql.GetString("Reason");
                        grdTransSearch[cTransSearchTotIncl.Index, curRow].Value = drMySql.GetDecimal("AmountPaid").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchTotExcl.Index, curRow].Value = drMySql.GetDecimal("AmountPaid").ToString("# ### ###.00");
                    }
                    else if (CurrTransType == transType.rcpt)
                    {
                        if (CurrTransState == transState.search)
                        {
                            grdTransSearch[cTransSearchClientID.Index, curRow].Value = drMySql.GetString("ClientID");
                            grdTransSearch[cTransSearchClientName.Index, curRow].Value = drMySql.GetString("ClientName");
                            grdTransSearch[cTransSearchTotDue.Index, curRow].Value = drMySql.GetDecimal("AmountPaid").ToString("# ### ###.00");
                        }
                        else if (CurrTransState == transState.add)
                        {
                            // Rows for a new receipt take the amount still owed and the INV or JNL
                            // tag from the union query, and the header check box is shown for
                            // selecting them.
                            HeaderCheckBox.Visible = true;
                            grdTransSearch[cTransSearchClientID.Index, curRow].Value = drMySql.GetString("ClientID");
                            grdTransSearch[cTransSearchClientName.Index, curRow].Value = drMySql.GetString("ClientName");
                            grdTransSearch[cTransSearchTotDue.Index, curRow].Value = drMySql.GetDecimal("TotalDue").ToString("# ### ###.00");
                            grdTransSearch[cTransSearchTransType.Index, curRow].Value = drMySql.GetString("TransType");
                        }
                    }
                    else if (CurrTransType == transType.jnl)
                    {
                        grdTransSearch[cTransSearchClientID.Index, curRow].Value = drMySql.GetString("ClientID");
                        grdTransSearch[cTransSearchClientName.Index, curRow].Value = drMySql.GetString("Reason");
                        grdTransSearch[cTransSearchTotDue.Index, curRow].Value = drMySql.GetDecimal("Amount").ToString("# ### ###.00");
                    }
                    else if (CurrTransType == transType.item_history)
                    {
                        // Item history puts unit prices in the total columns and the line's
                        // document type in Custom1, which PrepareSearchScreen labelled as the
                        // transaction type.
                        grdTransSearch[cTransSearchClientID.Index, curRow].Value = drMySql.GetString("ClientID");
                        grdTransSearch[cTransSearchClientName.Index, curRow].Value = drMySql.GetString("ClientName");
                        grdTransSearch[cTransSearchTotExcl.Index, curRow].Value = drMySql.GetDecimal("UnitExcl").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchTotIncl.Index, curRow].Value = drMySql.GetDecimal("UnitIncl").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchCustom1.Index, curRow].Value = drMySql.GetString("TransType");
                    }
                    else if (CurrTransType == transType.ibt | CurrTransType == transType.ibt_return)
                    {
                        // Transfers show TotalCost in the total-due column, matching the Total
                        // Cost header.
                        grdTransSearch[cTransSearchClientID.Index, curRow].Value = drMySql.GetString("ClientID");
                        grdTransSearch[cTransSearchClientName.Index, curRow].Value = drMySql.GetString("ClientName");
                        grdTransSearch[cTransSearchTotDue.Index, curRow].Value = drMySql.GetDecimal("TotalCost").ToString("# ### ###.00");
                    }
                }
            }
            // Resets the check box counters: every row now in the grid counts, including rows from
            // earlier calls that appended to it, and none is counted as checked.
            drMySql.Close();
            TotalCheckBoxes = grdTransSearch.RowCount;
            TotalCheckedCheckBoxes = 0;
            
            grdTransSearch.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A click shows the options for the chosen document only while browsing in search state,
        /// hiding Rightflyout first if it is open.
        /// </summary>
        private void grdTransSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (CurrTransState == transState.search)
            {
                if (Rightflyout.Visible) Rightflyout.Hide();
                ShowTransOptions();
            }
        }

        private void grdTransSearch_DoubleClick(object sender, EventArgs e)
        {
            // In import state, a double-click acts as a press of the Next button.
            if (CurrTransState == transState.import) btnNext.PerformClick();
        }


        
    }
}
