/*
 * Runs the transaction search tab of the main form: a grid of earlier transactions, a text filter,
 * and a selection button whose drop-down menu picks what is listed. Most paths call
 * PrepareSearchScreen first, which sets which grid columns show and what their headers say from
 * the shared transType and transState fields, and then call BuildTransSearchQueryFromTextSearch to
 * fill the grid. ShowItemHistory instead switches those fields to item history and builds a MySQL
 * batch that gathers the selected product's recent lines into a temporary table, then hands it to
 * LoadPreviousTransactions. CalcTotSelected adds up the Total Due of the checked rows and shows
 * the sum in a label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using FastReport;
using FastReport.Preview;

namespace Program
{
    public partial class FrmMain : Form
    {

        #region GrdTransSearch Event Handlers

        private void GrdTransSearch_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The following if to check if the current cell is a chekcbox, and to commit otherwise it
            // will not work properly (no change trigger happening since checkbox will not end up being
            // committed on mouse selection: (As it had happen on WinForms with the combobox)
            if (this.GrdTransSearch.CurrentCell is DataGridViewCheckBoxCell)
                this.GrdTransSearch.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void CalcTotSelected()
        {
            // Starts at zero, so with no rows checked the label shows a formatted zero.
            decimal TotDue = 0;
            // The recurring list holds each entry's document type in the Total Due column: nothing to total.
            if (transType == TransType.Recurring) return;

            // For each row, check if checkbox is true
            foreach (DataGridViewRow row in GrdTransSearch.Rows)
            {
                // EditedFormattedValue includes a tick that has not been committed yet, so the row
                // counts as checked as soon as the box is clicked.
                if ((bool)GrdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue == true)
                {
                    // Spaces are removed before parsing, so a displayed "1 250.50" becomes
                    // "1250.50" and adds 1250.50. Parsing uses Convert.ToDecimal, which follows
                    // the current culture's number format.
                    TotDue += Convert.ToDecimal(GrdTransSearch[cTransSearchTotDue.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                }
            }
            // Formats the sum to two decimal places before it goes into the label.
            lblTransSearchTotDue.Text = FormatToDecimal(TotDue.ToString(), 2, false);
        }

        #endregion

        #region BtnTransSearchSelection Event Handlers

        /// <summary>
        /// Fills a drop-down menu under the button with choices that depend on the current mode,
        /// then shows it. Each AddDropDownButton call passes a display text, a key and the button
        /// width.
        /// </summary>
        private void BtnTransSearchSelection_Click(object sender, EventArgs e)
        {
            // While a receipt on account is being added, the menu offers ageing filters in place
            // of document types: all, current, 30, 60, 90 and 120+ days.
            if (transType == TransType.ReceiptAccount && transState == TransState.Add)
            {
                AddDropDownButton("  Show All  ", "rcpt_all", this.BtnTransSearchSelection.Width, true, true);
                AddDropDownButton("  Show Current only  ", "rcpt_current", this.BtnTransSearchSelection.Width, true, true);
                AddDropDownButton("  Show 30 Days only  ", "rcpt_30", this.BtnTransSearchSelection.Width, true, true);
                AddDropDownButton("  Show 60 Days only  ", "rcpt_60", this.BtnTransSearchSelection.Width, true, true);
                AddDropDownButton("  Show 90 Days only  ", "rcpt_90", this.BtnTransSearchSelection.Width, true, true);
                AddDropDownButton("  Show 120+ Days only  ", "rcpt_120", this.BtnTransSearchSelection.Width, true, true);
                // Shows the menu below the button, aligned to its left edge, at the button's
                // width.
                ShowDropDown(this.BtnTransSearchSelection, MenuLocation.BellowCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            }
            else
            {
                // The button image works as a mode flag. ShowItemHistory sets it to null, so after
                // an item history the next click offers the invoice and client search menu, not
                // the list of document types.
                if (this.BtnTransSearchSelection.Image == null)
                {
                    // Menu Options for Client Search Box
                    AddDropDownButton("  Search previous Invoices  ", "search_prev_invoices", this.BtnTransSearchSelection.Width, true, true);
                    // Both menus use the same drop-down calls and differ only in the entries
                    // added.
                    AddDropDownButton("  Search for a Client  ", "search_clients", this.BtnTransSearchSelection.Width, true, true);
                    ShowDropDown(this.BtnTransSearchSelection, MenuLocation.BellowCaller, MenuOffset.Left, MenuWidth.CallerWidth);
                }
                else if (this.BtnTransSearchSelection.Image != null)
                {
                    // Menu Options for Transaction Search Box
                    if (defaultInvoiceType == DefaultInvoiceType.CashInvoice && doCashSales)
                    {
                        // The branch condition has already required doCashSales, so cash invoices
                        // always come first in this order. Each later entry appears only if its
                        // feature flag is set.
                        if (doCashSales)
                            AddDropDownButton("  Cash Invoices  ", "prev_cash_invoices", this.BtnTransSearchSelection.Width, true, true);
                        if (doSalesRefunds)
                            AddDropDownButton("  Cash Refunds  ", "prev_cash_refunds", this.BtnTransSearchSelection.Width, true, true);
                        if (doAccountInvoices)
                            AddDropDownButton("  Account Invoices  ", "prev_acc_invoices", this.BtnTransSearchSelection.Width, true, true);
                        if (doCreditNotes)
                            AddDropDownButton("  Credit Notes  ", "prev_credit_notes", this.BtnTransSearchSelection.Width, true, true);
                    }
                    else if (defaultInvoiceType == DefaultInvoiceType.AccInvoice && doAccountInvoices)
                    {
                        // With an account invoice default, account documents are listed before
                        // cash documents.
                        if (doAccountInvoices)
                            AddDropDownButton("  Account Invoices  ", "prev_acc_invoices", this.BtnTransSearchSelection.Width, true, true);
                        // Credit notes sit next to account invoices in both orders.
                        if (doCreditNotes)
                            AddDropDownButton("  Credit Notes  ", "prev_credit_notes", this.BtnTransSearchSelection.Width, true, true);
                        if (doCashSales)
                            AddDropDownButton("  Cash Invoices  ", "prev_cash_invoices", this.BtnTransSearchSelection.Width, true, true);
                        if (doSalesRefunds)
                            AddDropDownButton("  Cash Refunds  ", "prev_cash_refunds", this.BtnTransSearchSelection.Width, true, true);
                    }
                    else if (defaultInvoiceType == DefaultInvoiceType.Choose)
                    {
                        // Choose uses the cash-first order without needing any flag on the branch.
                        // If the default is CashInvoice or AccInvoice but its own flag is off,
                        // none of the three branches runs and the menu holds only the entries
                        // below.
                        if (doCashSales)
                            AddDropDownButton("  Cash Invoices  ", "prev_cash_invoices", this.BtnTransSearchSelection.Width, true, true);
                        if (doSalesRefunds)
                            AddDropDownButton("  Cash Refunds  ", "prev_cash_refunds", this.BtnTransSearchSelection.Width, true, true);
                        if (doAccountInvoices)
                            AddDropDownButton("  Account Invoices  ", "prev_acc_invoices", this.BtnTransSearchSelection.Width, true, true);
                        if (doCreditNotes)
                            AddDropDownButton("  Credit Notes  ", "prev_credit_notes", this.BtnTransSearchSelection.Width, true, true);
                    }

                    // These are in all screen options
                    if (doJournals)
                        AddDropDownButton("  Journals  ", "prev_journals", BtnTransSearchSelection.Width, true, true);
                    // These entries are added after the invoice group, whatever the default type,
                    // each only when its flag is set.
                    if (doReceipts)
                        AddDropDownButton("  Receipts  ", "prev_receipts", BtnTransSearchSelection.Width, true, true);
                    // The quotation entry uses the configured name plus "s", for example a name
                    // "Quote" becomes "Quotes".
                    if (doQuotations)
                        AddDropDownButton("  " + quotationDefaultName + "s  ", "prev_quotations", this.BtnTransSearchSelection.Width, true, true);
                    if (doProformaInvoices)
                        AddDropDownButton("  " + proformaDefaultName + "s  ", "prev_proforma_invoices", this.BtnTransSearchSelection.Width, true, true);
                    // Inter-branch transfer entries and their returns are controlled by separate
                    // flags.
                    if (doIBT)
                        AddDropDownButton("  IBT's  ", "prev_ibt", this.BtnTransSearchSelection.Width, true, true);
                    if (doIBTReturns)
                        AddDropDownButton("  IBT Return  ", "prev_ibt_returns", this.BtnTransSearchSelection.Width, true, true);
                    if (doSalesOrders)
                        AddDropDownButton("  Sales Orders  ", "prev_sales_orders", this.BtnTransSearchSelection.Width, true, true);
                    if (doPayouts)
                        AddDropDownButton("  Payouts  ", "prev_payouts", BtnTransSearchSelection.Width, true, true);
                    if (doDeposits)
                        AddDropDownButton("  Deposits  ", "prev_deposits", BtnTransSearchSelection.Width, true, true);
                    if (doDepositRefunds)
                        AddDropDownButton("  Deposit Refunds  ", "prev_deposit_refunds", BtnTransSearchSelection.Width, true, true);

                    // Shows the document-type menu built above, placed the same way as the other
                    // two menus.
                    ShowDropDown(this.BtnTransSearchSelection, MenuLocation.BellowCaller, MenuOffset.Left, MenuWidth.CallerWidth);
                }
            }
        }

        #endregion
        
        #region TxtTransSearch Event Handlers

        /// <summary>
        /// Rebuilds the search on every keystroke, but only while the search tab is showing. Text
        /// changed from code while another tab is active does not start a query.
        /// </summary>
        private void TxtTransSearch_TextChanged(object sender, EventArgs e)
        {
            // Compares against the tab page object, so renaming the tab does not change this
            // check.
            if (TabControl.SelectedTab == TabPage_TransSearch)
            {
                BuildTransSearchQueryFromTextSearch();
            }
        }

        /// <summary>
        /// Return runs the search again without the tab check, so a rebuild can be forced even when
        /// the text has not changed.
        /// </summary>
        private void TxtTransSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys are handled by TextChanged.
            if (e.KeyCode == Keys.Return)
            {
                // Calls the same builder as TextChanged.
                BuildTransSearchQueryFromTextSearch();
            }
        }
        #endregion

        #region GrdTransSearch Event Handlers

        /// <summary>
        /// Uses an orange selection colour while the grid has focus, for both normal and
        /// alternating rows.
        /// </summary>
        private void GrdTransSearch_Enter(object sender, EventArgs e)
        {
            // Both styles must be set. Setting only one would leave every other selected row in
            // the old colour.
            GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            // The colour is fixed here, not taken from the colour scheme.
            GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        /// <summary>
        /// Restores the scheme colour when focus leaves, so the selected row looks the same as the
        /// background.
        /// </summary>
        private void GrdTransSearch_Leave(object sender, EventArgs e)
        {
            // schemeBackColor is the form's current scheme colour, set outside these handlers.
            GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        /// <summary>
        /// A click opens the row options only when browsing in Search state. In Add, Import and
        /// ItemHistory states a click does nothing here.
        /// </summary>
        private void GrdTransSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Checks the state, not the transaction type.
            if (transState == TransState.Search)
            {
                // Called on any cell click, header row included, since the row index is not
                // checked.
                ShowTransOptions();
            }
        }

        /// <summary>
        /// In Import state a double-click acts as pressing the Next button, so the chosen row moves
        /// the import on.
        /// </summary>
        private void GrdTransSearch_DoubleClick(object sender, EventArgs e)
        {
            // PerformClick runs the button's Click handlers, which only happens if the button is
            // enabled.
            if (transState == TransState.Import)
                BtnNavBar_Next.PerformClick();
        }
        
        #endregion

        #region PreviousSearch Methods

        /// <summary>
        /// This method and every Prev_ method below have the same body. None of them names a
        /// transaction type, so whatever changes the listing must already be in the form's state
        /// before they run. The order matters: PrepareSearchScreen sets up the columns, then the
        /// old rows are cleared, then the query is built.
        /// </summary>
        private void Prev_CashInvoices()
        {
            // Columns and headers are set before any rows are added.
            PrepareSearchScreen();
            // Clears rows left from the earlier listing so they are not mixed with the new
            // results.
            GrdTransSearch.Rows.Clear();
            // Builds the query using the current text filter.
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_CashRefunds()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_Payouts()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_AccInvoices()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_CreditNotes()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_Journals()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_Receipts()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_Quotations()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_IBTs()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_IBT_Returns()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_ProformaInvoices()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_SalesOrders()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_Deposits()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        /// <summary>
        /// Same body as Prev_CashInvoices.
        /// </summary>
        private void Prev_Deposit_Refunds()
        {
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        #endregion


        /// <summary>
        /// Lists the recent sales, quotation, pro forma and IBT lines for the product on the
        /// current invoice grid row. If a client is set on the invoice, the list is limited to that
        /// client.
        /// </summary>
        private void ShowItemHistory()
        {
            // Get TransType and TransState
            previousTransType = transType;
            // The type and state are switched before the row is checked. If no item is found they
            // stay ItemHistory while the message shows.
            previousTransState = transState;
            // PrepareSearchScreen reads transType, so it must already be ItemHistory for the Qty
            // and transaction-type columns to show.
            transType = TransType.ItemHistory;
            transState = TransState.ItemHistory;

            // If the selected row is blank, use the row above it...
            int RowID = -1;
            // Example: if the current row is 5 and its item code is blank but row 4 has a code,
            // RowID becomes 4. If row 0 is current and blank, RowID stays -1.
            if (GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index].EditedFormattedValue.ToString().Length > 0)
                RowID = GrdTrans.CurrentRow.Index;
            else if (GrdTrans.CurrentRow.Index > 0) {
                // Only one row up is checked. Two blank rows in a row give -1.
                if (GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index - 1].EditedFormattedValue.ToString().Length > 0)
                    RowID = GrdTrans.CurrentRow.Index - 1;
            }

            // A negative RowID goes to the message in the else branch.
            if (RowID >= 0)
            {
                // clientName_Invoice must be non-null here, since its Length is read directly.
                if (clientName_Invoice.Length > 0)
                {
                    // The label names the invoice's client because the client filter below limits
                    // the rows to that client.
                    lblTransactionsFor.Text = "Transactions for: " + clientName_Invoice;
                    lblTransactionsFor.Visible = true;
                }
                else
                {
                    // With no client name, the label is hidden instead of showing an empty name.
                    lblTransactionsFor.Visible = false;
                }

                // Clear the button image and show the item description
                BtnTransSearchSelection.Image = null;
                // Removing the image above also changes how the next click on this button builds
                // its menu.
                BtnTransSearchSelection.Text = "Item history for " + GrdTrans[cDescription.Index, RowID].EditedFormattedValue.ToString();
                // Left-aligned text because the button now works as a heading.
                BtnTransSearchSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // No border, so the button looks like a plain title.
                BtnTransSearchSelection.FlatAppearance.BorderSize = 0;

                // Prepare Transaction Search Layout
                PrepareScreenLayout(ScreenLayout.TransSearch);

                // Build Transaction Search Screen
                string ProductID = GrdTrans[cProductID.Index, RowID].EditedFormattedValue.ToString();
                // Resets the grid columns for the ItemHistory type set above.
                PrepareSearchScreen();
                // Clears old results before the history loads.
                GrdTransSearch.Rows.Clear();
                // Lets the form repaint the new layout and the empty grid before the query runs.
                Application.DoEvents();

                // Empty by default, so with no client every client's lines are included.
                string andClientFilter = String.Empty;
                // Example: clientID_Invoice 42 gives "AND ClientID = 42", which is placed into
                // every INSERT's WHERE clause through {4}. Zero or less adds no filter.
                if (clientID_Invoice > 0) andClientFilter = String.Format("AND ClientID = {0}", clientID_Invoice);

                // The product ID and both names are placed inside quoted SQL literals, so they are
                // escaped first.
                string safeProductID = MySqlHelper.EscapeString(ProductID);
                // ?? String.Empty turns a null name into an empty string before escaping.
                string safeQuotationName = MySqlHelper.EscapeString(quotationDefaultName ?? String.Empty);
                string safeProformaName = MySqlHelper.EscapeString(proformaDefaultName ?? String.Empty);

                // Each of the five source tables gives at most its newest 100 rows, so up to 500
                // rows go into the temporary table. The final SELECT keeps the newest 200. Unit
                // prices are line totals divided by Qty, and IBT lines use TotalCost for both the
                // excl and incl price. Client number and name are filled in afterwards by joining
                // clients on ClientID within the company. The rows of the first two tables are
                // labelled with fixed text, and the quotation and pro forma rows with the
                // configured names.
                string query = String.Format(@"DROP TEMPORARY TABLE IF EXISTS item_history; 
                            CREATE TEMPORARY TABLE item_history (
                            Date datetime NOT NULL default '2000-01-01 01:00',
                            UnitExcl DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                            UnitIncl DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                            Qty DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                            TransID INT(10) UNSIGNED NOT NULL DEFAULT 0,
                            TransType VARCHAR(150) NOT NULL,
                            ClientID INT(10) UNSIGNED NOT NULL DEFAULT 0,
                            ClientNumber VARCHAR(45) NOT NULL,
                            ClientName VARCHAR(150) NOT NULL,
                            SalesRep VARCHAR(45) NOT NULL);
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, Qty, TransID, TransType, ClientID, SalesRep) 
                            SELECT `Date`, TotalSellingExcl/Qty AS UnitExcl, TotalSellingIncl/Qty AS UnitIncl, Qty, RelatedID, 'Cash Invoice' AS TransType, ClientID, SalesRep 
                            FROM cash_sales_items WHERE CompanyID = {0} AND ProductID = '{1}' {4} ORDER BY `Date` DESC LIMIT 100; 
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, Qty, TransID, TransType, ClientID, SalesRep) 
                            SELECT `Date`, TotalSellingExcl/Qty AS UnitExcl, TotalSellingIncl/Qty AS UnitIncl, Qty, RelatedID, 'Account Invoice' AS TransType, ClientID, SalesRep 
                            FROM credit_sales_items WHERE CompanyID = {0} AND ProductID = '{1}' {4} ORDER BY `Date` DESC LIMIT 100;
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, Qty, TransID, TransType, ClientID, SalesRep) 
                            SELECT `Date`, TotalSellingExcl/Qty AS UnitExcl, TotalSellingIncl/Qty AS UnitIncl, Qty, RelatedID, '{2}' AS TransType, ClientID, SalesRep 
                            FROM quotations_items WHERE CompanyID = {0} AND ProductID = '{1}' {4} ORDER BY `Date` DESC LIMIT 100;
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, Qty, TransID, TransType, ClientID, SalesRep) 
                            SELECT `Date`, TotalSellingExcl/Qty AS UnitExcl, TotalSellingIncl/Qty AS UnitIncl, Qty, RelatedID, '{3}' AS TransType, ClientID, SalesRep 
                            FROM proforma_invoices_items WHERE CompanyID = {0} AND ProductID = '{1}' {4} ORDER BY `Date` DESC LIMIT 100;
                            INSERT INTO item_history (Date, UnitExcl, UnitIncl, Qty, TransID, TransType, ClientID, SalesRep) 
                            SELECT `Date`, TotalCost/Qty AS UnitExcl, TotalCost/Qty AS UnitIncl, Qty, RelatedID, 'IBT' AS TransType, ClientID, SalesRep 
                            FROM ibt_items WHERE CompanyID = {0} AND ProductID = '{1}' {4} ORDER BY `Date` DESC LIMIT 100;
                            UPDATE item_history h, clients c SET h.ClientNumber = c.ClientNumber, h.ClientName = c.Name WHERE c.CompanyID = {0} AND h.ClientID = c.ClientID; 
                            SELECT *, {0} AS CompanyID FROM item_history ORDER BY `Date` DESC LIMIT 200;", companyID, safeProductID, safeQuotationName, safeProformaName, andClientFilter);

                // LoadPreviousTransactions runs the whole batch and fills the grid from its final
                // SELECT.
                LoadPreviousTransactions(query);
            }
            else
            {
                // The connection-status timer is stopped while the message is open and started
                // again once it closes.
                tConnectionStatus.Stop();
                // Tells the user to select an item when neither the current row nor the row above
                // has an item code.
                ShowMessage("No item selected", "Please select an item in the grid, then try again.", "&OK", String.Empty, true, false, false, MessageColor.Blue);
                // Restarted after the message closes.
                tConnectionStatus.Start();
            }
        }

        /// <summary>
        /// Resets the search grid to a default layout and then changes it for the current transType
        /// and transState. Callers must set those fields first.
        /// </summary>
        private void PrepareSearchScreen()
        {
            // Enable / Disable Main Grid Columns
            foreach (DataGridViewColumn column in GrdTransSearch.Columns)
            {
                // Every column starts read-only. Only receipt-on-account Add later makes the check
                // column editable again.
                GrdTransSearch.Columns[column.Index].ReadOnly = true;
            }
            // Default the hiding and showing of the grid structure
            cTransSearchTotExcl.Visible = confShowExcl;
            // Exactly one of the two total columns shows, chosen by confShowExcl.
            cTransSearchTotIncl.Visible = !confShowExcl;
            // The checkbox and Total Due are hidden by default and shown only by the branches that
            // need them.
            cTransSearchCheck.Visible = false;
            cTransSearchTotDue.Visible = false;
            // The selected-total label is hidden here; no branch below shows it again.
            lblTransSearchTotDue.Visible = false;
            // The text box is hidden only for item history.
            TxtTransSearch.Visible = true;
            // The document number shows by default and is hidden only for bookmarks and recurring
            // entries.
            cTransSearchDocNo.Visible = true;
            // Set here so no column shown by the previous layout stays visible.
            cTransSearchTransType.Visible = false;
            cTransSearchCustom1.Visible = false;
            cTransSearchCustom2.Visible = false;
            cTransSearchCustom3.Visible = false;
            cTransSearchCustom4.Visible = false;
            cTransSearchCustom5.Visible = false;
            // All six custom columns start hidden. A custom column becomes visible below only when
            // its configured label is non-empty.
            cTransSearchCustom6.Visible = false;

            // Build Custom List Headers
            if (transType == TransType.CashInvoice || transType == TransType.CreditInvoice || transType == TransType.Quotation || transType == TransType.ProformaInvoice || transType == TransType.IBT || transType == TransType.Bookmark || transType == TransType.SalesOrder || transType == TransType.Recurring)
            {
                // An empty label keeps that custom column hidden.
                if (confCustomLabel1.Length > 0)
                {
                    // The configured label becomes the header text.
                    cTransSearchCustom1.HeaderText = confCustomLabel1;
                    cTransSearchCustom1.Visible = true;
                }
                // Same rule for label 2.
                if (confCustomLabel2.Length > 0)
                {
                    cTransSearchCustom2.HeaderText = confCustomLabel2;
                    cTransSearchCustom2.Visible = true;
                }
                // Same rule for label 3.
                if (confCustomLabel3.Length > 0)
                {
                    cTransSearchCustom3.HeaderText = confCustomLabel3;
                    cTransSearchCustom3.Visible = true;
                }
                // Same rule for label 4.
                if (confCustomLabel4.Length > 0)
                {
                    cTransSearchCustom4.HeaderText = confCustomLabel4;
                    cTransSearchCustom4.Visible = true;
                }
                // Same rule for label 5.
                if (confCustomLabel5.Length > 0)
                {
                    cTransSearchCustom5.HeaderText = confCustomLabel5;
                    cTransSearchCustom5.Visible = true;
                }
                // Same rule for label 6.
                if (confCustomLabel6.Length > 0)
                {
                    cTransSearchCustom6.HeaderText = confCustomLabel6;
                    cTransSearchCustom6.Visible = true;
                }
            }

            // Build Standard List Headers
            cTransSearchClientName.HeaderText = "Client Name";
            // Set for every type, before the branches below, which may rename or hide it.
            cTransSearchClientName.Visible = true;

            // For these document types the total columns keep their default visibility and only
            // get standard headers.
            if (transType == TransType.CashInvoice || transType == TransType.Quotation || transType == TransType.ProformaInvoice || transType == TransType.CashRefund || transType == TransType.CreditNote || transType == TransType.Bookmark || transType == TransType.SalesOrder || transType == TransType.Recurring)
            {
                // Both headers are set because confShowExcl decides which column is visible.
                cTransSearchTotExcl.HeaderText = "Total Excl.";
                cTransSearchTotIncl.HeaderText = "Total Incl.";
                cTransSearchTotExcl.Visible = confShowExcl;
                cTransSearchTotIncl.Visible = !confShowExcl;
                // Bookmarks and recurring entries reuse the Total Due column to show the
                // transaction type, which is why CalcTotSelected does not total the recurring
                // list.
                if (transType == TransType.Bookmark || transType == TransType.Recurring)
                {
                    // Document number is hidden for these types.
                    cTransSearchDocNo.Visible = false;
                    cTransSearchTotDue.HeaderText = "Transaction Type";
                    cTransSearchTotDue.Visible = true;
                }

            }
            else if (transType == TransType.Payout)
            {
                // Both total headers say the same thing, so the header reads correctly whichever
                // column confShowExcl shows.
                cTransSearchTotIncl.HeaderText = "Amount Paid";
                cTransSearchTotExcl.HeaderText = "Amount Paid";
                // For payouts the client-name column holds the payout reason.
                cTransSearchClientName.HeaderText = "Reason for Pay-out";
            }
            else if (transType == TransType.ReceiptAccount)
            {
                // A receipt shows only the amount paid when browsing.
                if (transState == TransState.Search)
                {
                    // Both totals are hidden so that only Total Due shows the amount.
                    cTransSearchTotIncl.Visible = false;
                    cTransSearchTotExcl.Visible = false;
                    cTransSearchTotDue.HeaderText = "Amount Paid";
                    cTransSearchTotDue.Visible = true;
                }
                else if (transState == TransState.Add)
                {
                    cTransSearchClientName.Visible = false;
                    cTransSearchTransType.HeaderText = "Trans Type";
                    cTransSearchTransType.Visible = true;
                    cTransSearchTotIncl.Visible = false;
                    cTransSearchTotExcl.Visible = false;
                    cTransSearchTotDue.HeaderText = "Total Due";
                    cTransSearchTotDue.Visible = true;
                    cTransSearchCustom1.HeaderText = "Related #";
                    cTransSearchCustom1.Visible = true;
                    // This is the only place a column is made editable again after the read-only
                    // loop.
                    GrdTransSearch.Columns[cTransSearchCheck.Index].ReadOnly = false;
                }
            }
            else if (transType == TransType.Deposit || transType == TransType.DepositRefund)
            {
                // Deposits and their refunds show a single amount column.
                cTransSearchTotIncl.Visible = false;
                cTransSearchTotExcl.Visible = false;
                cTransSearchTotDue.HeaderText = "Amount Paid";
                cTransSearchTotDue.Visible = true;
            }
            else if (transType == TransType.Journal)
            {
                // Journals show one amount, with Custom1 used for the reason.
                cTransSearchTotIncl.Visible = false;
                cTransSearchTotExcl.Visible = false;
                cTransSearchTotDue.HeaderText = "Amount";
                cTransSearchTotDue.Visible = true;
                cTransSearchCustom1.HeaderText = "Reason for Journal";
                cTransSearchCustom1.Visible = true;
            }
            else if (transType == TransType.ItemHistory)
            {
                // The history is not filtered by text, so the search box is hidden.
                TxtTransSearch.Visible = false;
                cTransSearchTransType.HeaderText = "Transaction Type";
                cTransSearchTransType.Visible = true;
                // Custom1 shows the quantity, even if a custom label was configured.
                cTransSearchCustom1.HeaderText = "Qty";
                cTransSearchCustom1.Visible = true;
            }
            else if (transType == TransType.IBT || transType == TransType.IbtReturn)
            {
                // IBT and IBT returns show total cost in the Total Due column.
                cTransSearchTotIncl.Visible = false;
                cTransSearchTotExcl.Visible = false;
                cTransSearchTotDue.HeaderText = "Total Cost";
                // IBT also matched the custom-label rule above, so its custom columns may show as
                // well.
                cTransSearchTotDue.Visible = true;
            }
        }
    }
}
