/*
 * Fills the transaction search grid for the document type and mode currently selected on the main
 * form. BuildTransSearchQueryFromTextSearch binds the search text as parameters on the shared
 * command, picks a table from transType and transState, and builds one SQL query.
 * LoadPreviousTransactions then runs that query and appends a grid row for each record. When a
 * text search finds no headers for some document types, the code searches the matching line-item
 * table and loads each related header one by one, either through SearchByProductCode or an inline
 * copy of it. All three methods share cmmMySql, its parameters and drMySql, so each reader is
 * closed before the next query opens one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Takes the text in TxtTransSearch and the current transType and transState, runs the
        /// matching search, and leaves the results in GrdTransSearch. An empty box lists the latest
        /// 200 records (oldest first in some Add modes); non-empty text is matched as a substring
        /// across several columns. Combinations with no branch below leave the grid untouched.
        /// </summary>
        private void BuildTransSearchQueryFromTextSearch()
        {
            string query = string.Empty;
            string tableName = string.Empty;

            // cmmMySql is shared, so parameters from an earlier command are removed first; this
            // leaves only these two values bound for every query built below.
            cmmMySql.Parameters.Clear();
            // @search wraps the text in % for substring matching: typing 123 gives %123%, which
            // matches TransID 41234 and any date or name containing 123. @searchExact is the raw
            // text, used only for the exact product-code match in SearchByProductCode.
            cmmMySql.Parameters.AddWithValue("@search", "%" + TxtTransSearch.Text + "%");
            cmmMySql.Parameters.AddWithValue("@searchExact", TxtTransSearch.Text);

            // In Add state, refunds, credit notes and IBT returns search the source table
            // (cash_sales, credit_sales, ibt); in Search state they search their own saved table.
            // A type or state not listed here leaves tableName empty.
            if (transType == TransType.CashInvoice) tableName = "cash_sales";
            else if (transType == TransType.CashRefund)
            {
                if (transState == TransState.Add) tableName = "cash_sales";
                else if (transState == TransState.Search) tableName = "cash_refunds";
            }
            else if (transType == TransType.Payout) tableName = "payouts";
            else if (transType == TransType.CreditInvoice) tableName = "credit_sales";
            else if (transType == TransType.CreditNote)
            {
                if (transState == TransState.Add) tableName = "credit_sales";
                else if (transState == TransState.Search) tableName = "credit_notes";
            }
            else if (transType == TransType.Journal) tableName = "debtor_journals";
            else if (transType == TransType.ReceiptAccount) tableName = "receipts";
            else if (transType == TransType.Quotation) tableName = "quotations";
            else if (transType == TransType.ProformaInvoice) tableName = "proforma_invoices";
            else if (transType == TransType.IBT) tableName = "ibt";
            else if (transType == TransType.IbtReturn)
            {
                if (transState == TransState.Add) tableName = "ibt";
                else if (transState == TransState.Search) tableName = "ibt_returns";
            }
            else if (transType == TransType.Bookmark) tableName = "bookmarks";
            else if (transType == TransType.SalesOrder) tableName = "sales_orders";
            else if (transType == TransType.Deposit || transType == TransType.DepositRefund) tableName = "deposits";
            else if (transType == TransType.Recurring) tableName = "recurring";

            // The single | on bools evaluates every comparison but gives the same result as ||.
            // These types share the ClientNumber, ClientName, Custom1-6 and SalesRep columns, so
            // one query shape serves all of them. An empty box skips the LIKE filter and keeps
            // only rows with TransID >= 0.
            if (transType == TransType.CashInvoice | transType == TransType.CreditInvoice | transType == TransType.Quotation |
                transType == TransType.ProformaInvoice | transType == TransType.IBT | transType == TransType.SalesOrder)
            {
                if (TxtTransSearch.Text.Length == 0)
                    query =
                        $"SELECT * FROM {tableName} WHERE CompanyID = {companyID} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200";
                else
                    query =
                        $"SELECT * FROM {tableName} WHERE CompanyID = {companyID} AND (TransID LIKE @search OR `Date` LIKE @search OR ClientNumber LIKE @search OR ClientName LIKE @search OR Custom1 LIKE @search OR Custom2 LIKE @search OR Custom3 LIKE @search OR Custom4 LIKE @search OR Custom5 LIKE @search OR Custom6 LIKE @search OR SalesRep LIKE @search) ORDER BY `Date` DESC LIMIT 200";
                // LoadPreviousTransactions only appends rows, so the grid must be cleared before
                // each new search.
                GrdTransSearch.Rows.Clear();
                LoadPreviousTransactions(query);
                // Fallback: a non-empty search that matched no header column is tried against the
                // line items. Typing a product code that appears only on the lines still finds the
                // invoices that contain it.
                if (TxtTransSearch.Text.Length > 0 & GrdTransSearch.Rows.Count == 0)
                {
                    SearchByProductCode(tableName);
                }
            }
            else if (transType == TransType.Bookmark | transType == TransType.Recurring)
            {
                // Bookmark and recurring tables name their columns Client_SupplierNumber,
                // Client_SupplierName and SalesRep_User. Only the empty-box query adds TransGroup
                // = 0; the text query has no TransGroup condition.
                if (TxtTransSearch.Text.Length == 0)
                    query =
                        $"SELECT * FROM {tableName} WHERE TransGroup = 0 AND CompanyID = {companyID} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200";
                else
                    query =
                        $"SELECT * FROM {tableName} WHERE CompanyID = {companyID} AND (TransID LIKE @search OR `Date` LIKE @search OR Client_SupplierNumber LIKE @search OR Client_SupplierName LIKE @search OR Custom1 LIKE @search OR Custom2 LIKE @search OR Custom3 LIKE @search OR Custom4 LIKE @search OR Custom5 LIKE @search OR Custom6 LIKE @search OR SalesRep_User LIKE @search) ORDER BY `Date` DESC LIMIT 200";

                GrdTransSearch.Rows.Clear();
                LoadPreviousTransactions(query);
                if (TxtTransSearch.Text.Length > 0 & GrdTransSearch.Rows.Count == 0)
                {
                    SearchByProductCode(tableName);
                }
                // For recurring transactions, Edit and Remove appear only while the grid holds
                // rows, so they are hidden after a search that returns nothing.
                if (transType == TransType.Recurring)
                {
                    if (GrdTransSearch.RowCount > 0)
                    {
                        BtnNavBar_Edit.Visible = true;
                        BtnNavBar_Remove.Visible = true;
                    }
                    else
                    {
                        BtnNavBar_Edit.Visible = false;
                        BtnNavBar_Remove.Visible = false;
                    }
                }
            }
            else if (transType == TransType.CashRefund | transType == TransType.CreditNote | transType == TransType.IbtReturn)
            {
                // Refund-type searches have no TransID >= 0 condition and match fewer columns,
                // with no Custom fields.
                if (TxtTransSearch.Text.Length == 0)
                    query =
                        $"SELECT * FROM {tableName} WHERE CompanyID = {companyID} ORDER BY `Date` DESC LIMIT 200";
                else
                    query =
                        $"SELECT * FROM {tableName} WHERE CompanyID = {companyID} AND (TransID LIKE @search OR `Date` LIKE @search OR ClientNumber LIKE @search OR ClientName LIKE @search OR SalesRep LIKE @search) ORDER BY `Date` DESC LIMIT 200";

                GrdTransSearch.Rows.Clear();
                LoadPreviousTransactions(query);
                // This inline fallback does what SearchByProductCode does, but it matches
                // ProductCode by substring (@search) rather than exactly. The items table is named
                // tableName plus _items, so credit_notes gives credit_notes_items.
                if (TxtTransSearch.Text.Length > 0 & GrdTransSearch.Rows.Count == 0)
                {
                    var relID = new System.Collections.Generic.List<int>();
                    cmmMySql.CommandText =
                        $"SELECT RelatedID FROM {tableName}_items i WHERE CompanyID = {companyID} AND (Description LIKE @search OR ProductCode LIKE @search) ORDER BY `Date` DESC LIMIT 200";
                    // The reader is closed before LoadPreviousTransactions runs. MySql.Data allows
                    // only one open reader per connection, so the next ExecuteReader on the shared
                    // command would fail otherwise.
                    drMySql = cmmMySql.ExecuteReader();
                    if (drMySql.HasRows)
                    {
                        while (drMySql.Read())
                        {
                            relID.Add(drMySql.GetInt32(0));
                        }
                    }
                    drMySql.Close();
                    // relID is not de-duplicated, so a transaction with two matching lines is
                    // loaded once per line and shows twice. Headers are added in the order of the
                    // item query, newest line first.
                    if (relID.Count > 0)
                    {
                        GrdTransSearch.Rows.Clear();
                        foreach (var iD in relID)
                        {
                            query =
                                $"SELECT * FROM {tableName} WHERE CompanyID = {companyID} AND TransID = {iD} ORDER BY `Date` DESC";
                            LoadPreviousTransactions(query);
                        }
                    }
                }
            }
            else if (transType == TransType.Payout)
            {
                // Payouts have no client columns; the text search covers Reason, PaymentMethod and
                // RelatedNo instead, and there is no line-item fallback.
                if (TxtTransSearch.Text.Length == 0)
                    query =
                        $"SELECT * FROM payouts WHERE CompanyID = {companyID} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200";
                else
                    query =
                        $"SELECT * FROM {tableName} WHERE CompanyID = {companyID} AND (TransID LIKE @search OR `Date` LIKE @search OR Reason LIKE @search OR PaymentMethod LIKE @search OR RelatedNo LIKE @search OR SalesRep LIKE @search) ORDER BY `Date` DESC LIMIT 200";

                GrdTransSearch.Rows.Clear();
                LoadPreviousTransactions(query);
            }
            else if (transType == TransType.ReceiptAccount)
            {
                // Searching receipts lists only those with IsForAccount = 1. AmountPaid is matched
                // by LIKE against its text form, so typing 150 finds 150.00 and 1500.00.
                if (transState == TransState.Search)
                {
                    if (TxtTransSearch.Text.Length == 0)
                        query = $"SELECT * FROM receipts WHERE IsForAccount = 1 AND CompanyID = {companyID} ORDER BY `Date` DESC LIMIT 200";
                    else
                        query =
                        $"SELECT * FROM {tableName} WHERE CompanyID = {companyID} AND IsForAccount = 1 AND (TransID LIKE @search OR `Date` LIKE @search OR ClientNumber LIKE @search OR ClientName LIKE @search OR PaymentMethod LIKE @search OR AmountPaid LIKE @search OR SalesRep LIKE @search) ORDER BY `Date` DESC LIMIT 200";

                    GrdTransSearch.Rows.Clear();
                    LoadPreviousTransactions(query);
                }
                else if (transState == TransState.Add)
                {
                    // Lists every open item for allocation: invoices, credit notes, IBTs, IBT
                    // returns and journals with a non-zero outstanding balance. Credit notes and
                    // IBT returns are negated so they reduce the amount due. For example, an
                    // unpaid credit note of 150.00 shows as -150.00. Columns are aliased to the
                    // same names and order so the UNION lines up and the row loader can read them
                    // by name. Sorting oldest first puts the earliest debts at the top. A credit
                    // note is an item of its own, which a receipt adds to the invoices' TotalPaid,
                    // so an invoice is open while TotalIncl - TotalPaid is not zero, as on the
                    // client's list (BuildSearchReceiptsQuery).
                    query =
                        $"(SELECT `Date`, TransID, ClientNumber, ClientName, TotalExcl, TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID, (TotalIncl - TotalPaid) AS TotalDue, 'INV' AS TransType, '' AS RelatedTransID FROM credit_sales WHERE CompanyID = {companyID} AND (TotalIncl - TotalPaid <> 0) AND (TransID LIKE @search OR `Date` LIKE @search OR ClientNumber LIKE @search OR ClientName LIKE @search OR Custom1 LIKE @search OR Custom2 LIKE @search OR Custom3 LIKE @search OR Custom4 LIKE @search OR Custom5 LIKE @search OR Custom6 LIKE @search OR SalesRep LIKE @search)) UNION (SELECT `Date`, TransID, ClientNumber, ClientName, TotalExcl, TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID, (TotalIncl - TotalPaid) * -1 AS TotalDue, 'CN' AS TransType, RelatedTransID FROM credit_notes WHERE CompanyID = {companyID} AND (TotalIncl - TotalPaid <> 0) AND (TransID LIKE @search OR `Date` LIKE @search OR ClientNumber LIKE @search OR ClientName LIKE @search OR Custom1 LIKE @search OR Custom2 LIKE @search OR Custom3 LIKE @search OR Custom4 LIKE @search OR Custom5 LIKE @search OR Custom6 LIKE @search OR SalesRep LIKE @search)) UNION (SELECT `Date`, TransID, ClientNumber, ClientName, TotalCost AS TotalExcl, TotalCost AS TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID, (TotalCost - TotalPaid) AS TotalDue, 'IBT' AS TransType, '' AS RelatedTransID FROM ibt WHERE CompanyID = {companyID} AND (TotalCost - TotalPaid <> 0) AND (TransID LIKE @search OR `Date` LIKE @search OR ClientNumber LIKE @search OR ClientName LIKE @search OR Custom1 LIKE @search OR Custom2 LIKE @search OR Custom3 LIKE @search OR Custom4 LIKE @search OR Custom5 LIKE @search OR Custom6 LIKE @search OR SalesRep LIKE @search)) UNION (SELECT `Date`, TransID, ClientNumber, ClientName, TotalCost AS TotalExcl, TotalCost AS TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID, (TotalCost - TotalPaid) * -1 AS TotalDue, 'IBTR' AS TransType, RelatedTransID FROM ibt_returns WHERE CompanyID = {companyID} AND (TotalCost - TotalPaid <> 0) AND (TransID LIKE @search OR `Date` LIKE @search OR ClientNumber LIKE @search OR ClientName LIKE @search OR Custom1 LIKE @search OR Custom2 LIKE @search OR Custom3 LIKE @search OR Custom4 LIKE @search OR Custom5 LIKE @search OR Custom6 LIKE @search OR SalesRep LIKE @search)) UNION (SELECT `Date`, TransID, ClientNumber, ClientName, Amount AS TotalExcl, Amount AS TotalIncl, SalesRep, '' AS Custom1, '' AS Custom2, '' AS Custom3, '' AS Custom4, '' AS Custom5, '' AS Custom6, ClientID, CompanyID, (Amount - TotalPaid) AS TotalDue, 'JNL' AS TransType, '' AS RelatedTransID FROM debtor_journals WHERE CompanyID = {companyID} AND (Amount - TotalPaid <> 0) AND (TransID LIKE @search OR `Date` LIKE @search OR ClientNumber LIKE @search OR ClientName LIKE @search OR SalesRep LIKE @search)) ORDER BY `Date` ASC LIMIT 200";
                    // This query uses @search even when the box is empty. The bound value is then
                    // %%, which matches any non-NULL value, so every open item with a non-NULL
                    // searched column is listed.
                    GrdTransSearch.Rows.Clear();
                    LoadPreviousTransactions(query);
                }
            }
            else if (transType == TransType.Journal)
            {
                // Journals can also be found by Reason and by the text of Amount.
                if (TxtTransSearch.Text.Length == 0)
                    query = $"SELECT * FROM debtor_journals WHERE CompanyID = {companyID} ORDER BY `Date` DESC LIMIT 200";
                else
                    query =
                        $"SELECT * FROM {tableName} WHERE CompanyID = {companyID} AND (TransID LIKE @search OR `Date` LIKE @search OR ClientNumber LIKE @search OR ClientName LIKE @search OR Reason LIKE @search OR Amount LIKE @search OR SalesRep LIKE @search) ORDER BY `Date` DESC LIMIT 200";
                GrdTransSearch.Rows.Clear();
                LoadPreviousTransactions(query);
            }
            else if (transType == TransType.Deposit || transType == TransType.DepositRefund)
            {
                // The aliases turn DepositDate into Date and RelRcptID into TransID, so
                // LoadPreviousTransactions can read the common columns by the names it expects.
                string extraSelect = "DepositDate AS `Date`, ClientNumber, Name, RelRcptID AS TransID, SalesRep, DepositAmount, companyID, ClientID";
                string isRefunded = "0";
                // In Search state, Deposit lists unrefunded deposits and DepositRefund lists
                // refunded ones.
                if (transType == TransType.DepositRefund) isRefunded = "1";
                if (transState == TransState.Search)
                {
                    if (TxtTransSearch.Text.Length == 0)
                        query =
                            $"SELECT {extraSelect} FROM deposits WHERE CompanyID = {companyID} AND IsRefunded = {isRefunded} ORDER BY DepositDate DESC LIMIT 200";
                    else
                        query =
                            $"SELECT {extraSelect} FROM deposits WHERE CompanyID = {companyID} AND IsRefunded = {isRefunded} AND (RelRcptID LIKE @search OR DepositDate LIKE @search OR ClientNumber LIKE @search OR Name LIKE @search OR IDNo LIKE @search OR DepositAmount LIKE @search OR SalesRep LIKE @search) ORDER BY DepositDate DESC LIMIT 200";

                    GrdTransSearch.Rows.Clear();
                    LoadPreviousTransactions(query);
                }
                // This is a separate if rather than an else-if; the two states are exclusive, so
                // at most one block runs. In Add state both deposit types list only unrefunded
                // deposits, oldest first, whatever isRefunded holds.
                if (transState == TransState.Add)
                {
                    if (TxtTransSearch.Text.Length == 0)
                        query =
                            $"SELECT {extraSelect} FROM deposits WHERE IsRefunded = 0 AND CompanyID = {companyID} ORDER BY DepositDate ASC LIMIT 200";
                    else
                        query =
                            $"SELECT {extraSelect} FROM deposits WHERE IsRefunded = 0 AND CompanyID = {companyID} AND (RelRcptID LIKE @search OR DepositDate LIKE @search OR ClientNumber LIKE @search OR Name LIKE @search OR IDNo LIKE @search OR DepositAmount LIKE @search OR SalesRep LIKE @search) ORDER BY DepositDate ASC LIMIT 200";

                    GrdTransSearch.Rows.Clear();
                    LoadPreviousTransactions(query);
                }
            }

            // Clearing again stops the next user of cmmMySql from inheriting @search and
            // @searchExact.
            cmmMySql.Parameters.Clear();
        }

        private void SearchByProductCode(string tableName)
        {
            var relID = new System.Collections.Generic.List<int>();
            // A line matches on a substring of its Description or on the exact ProductCode. For
            // example, ABC matches product code ABC but not ABC1, while a description containing
            // abc also matches.
            cmmMySql.CommandText =
                $"SELECT RelatedID FROM {tableName}_items i WHERE CompanyID = {companyID} AND (Description LIKE @search OR ProductCode = @searchExact) ORDER BY `Date` DESC LIMIT 200";
            // Every RelatedID is read and the reader closed before any header query runs, because
            // the shared command cannot open a second reader while one is still open.
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    relID.Add(drMySql.GetInt32(0));
                }
            }
            drMySql.Close();
            // When no line matches, the grid is left as the caller left it. A transaction with
            // several matching lines is loaded once per line, because relID keeps duplicates.
            if (relID.Count > 0)
            {
                GrdTransSearch.Rows.Clear();
                foreach (var iD in relID)
                {
                    string query =
                        $"SELECT * FROM {tableName} WHERE CompanyID = {companyID} AND TransID = {iD} ORDER BY `Date` DESC";
                    LoadPreviousTransactions(query);
                }
            }
        }

        /// <summary>
        /// Runs query on the shared command and appends one grid row per record; it never clears
        /// the grid, so repeated calls build up rows. Columns are read by name, so every query
        /// passed in must return the names used for the current transType. Per-type branches choose
        /// which cells are filled; a type with no branch gets only the date, document number, sales
        /// rep and company cells.
        /// </summary>
        private void LoadPreviousTransactions(string query)
        {
            Cursor = Cursors.WaitCursor;
            // The header checkbox is hidden at the start of each load. Only recurring rows and
            // receipt-allocation rows show it again, so an empty result leaves it hidden.
            HeaderCheckBox.Visible = false;
            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();
            // Layout is suspended so the grid does not re-lay itself out for every added row; it
            // is resumed after the reader closes.
            GrdTransSearch.SuspendLayout();
            if (drMySql.HasRows)
            {
                int rowIndex = 0;
                while (drMySql.Read())
                {
                    GrdTransSearch.Rows.Add();
                    // The row just added is the last one, so its index is Count - 1.
                    rowIndex = GrdTransSearch.Rows.Count - 1;

                    // Dates are shown to the minute in year-month-day order with a 24-hour clock.
                    GrdTransSearch[cTransSearchDate.Index, rowIndex].Value = drMySql.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm");
                    GrdTransSearch[cTransSearchDocNo.Index, rowIndex].Value = drMySql.GetString("TransID");
                    // Bookmark and recurring rows put their stored TransType text into the TotDue
                    // column. The IBT check further down reads it back from there.
                    if (transType == TransType.Bookmark || transType == TransType.Recurring)
                    {
                        if (transType == TransType.Recurring)
                        {
                            HeaderCheckBox.Visible = true;
                            // For recurring transactions the header checkbox is shown and
                            // unchecked, so a new result set starts with nothing selected.
                            HeaderCheckBox.Checked = false;
                        }
                        GrdTransSearch[cTransSearchTotDue.Index, rowIndex].Value = drMySql.GetString("TransType");
                        GrdTransSearch[cTransSearchSalesRep.Index, rowIndex].Value = drMySql.GetString("SalesRep_User");
                    }
                    else
                    {
                        GrdTransSearch[cTransSearchSalesRep.Index, rowIndex].Value = drMySql.GetString("SalesRep");
                    }
                    GrdTransSearch[cTransSearchCompanyID.Index, rowIndex].Value = drMySql.GetString("CompanyID");

                    if (transType == TransType.CashInvoice | transType == TransType.CreditInvoice | transType == TransType.Quotation |
                        transType == TransType.ProformaInvoice | transType == TransType.Bookmark | transType == TransType.SalesOrder |
                        transType == TransType.Recurring)
                    {
                        if (transType == TransType.Bookmark || transType == TransType.Recurring)
                        {
                            GrdTransSearch[cTransSearchClientID.Index, rowIndex].Value = drMySql.GetString("Client_SupplierID");
                            GrdTransSearch[cTransSearchClientNumber.Index, rowIndex].Value = drMySql.GetString("Client_SupplierNumber");
                            GrdTransSearch[cTransSearchClientName.Index, rowIndex].Value = drMySql.GetString("Client_SupplierName");
                            // The type text written into TotDue above decides the totals.
                            // Bookmarked or recurring IBTs store only TotalCost, so that one value
                            // fills both the exclusive and inclusive columns.
                            if (GrdTransSearch[cTransSearchTotDue.Index, rowIndex].EditedFormattedValue.ToString() == "IBT")
                            {
                                // The custom format groups digits with spaces and keeps two
                                // decimals, so 1234567.5 becomes 1 234 567.50.
                                GrdTransSearch[cTransSearchTotExcl.Index, rowIndex].Value = drMySql.GetDecimal("TotalCost").ToString("# ### ###.00");
                                GrdTransSearch[cTransSearchTotIncl.Index, rowIndex].Value = drMySql.GetDecimal("TotalCost").ToString("# ### ###.00");
                            }
                            else
                            {
                                GrdTransSearch[cTransSearchTotExcl.Index, rowIndex].Value = drMySql.GetDecimal("TotalExcl").ToString("# ### ###.00");
                                GrdTransSearch[cTransSearchTotIncl.Index, rowIndex].Value = drMySql.GetDecimal("TotalIncl").ToString("# ### ###.00");
                            }
                        }
                        else
                        {
                            // Ordinary invoice-type tables use plain Client columns and separate
                            // exclusive and inclusive totals.
                            GrdTransSearch[cTransSearchClientID.Index, rowIndex].Value = drMySql.GetString("ClientID");
                            GrdTransSearch[cTransSearchClientNumber.Index, rowIndex].Value = drMySql.GetString("ClientNumber");
                            GrdTransSearch[cTransSearchClientName.Index, rowIndex].Value = drMySql.GetString("ClientName");
                            GrdTransSearch[cTransSearchTotExcl.Index, rowIndex].Value = drMySql.GetDecimal("TotalExcl").ToString("# ### ###.00");
                            GrdTransSearch[cTransSearchTotIncl.Index, rowIndex].Value = drMySql.GetDecimal("TotalIncl").ToString("# ### ###.00");
                        }
                        // All types in this branch fill Custom1-6, so bookmark and recurring
                        // tables must have these columns too.
                        GrdTransSearch[cTransSearchCustom1.Index, rowIndex].Value = drMySql.GetString("Custom1");
                        GrdTransSearch[cTransSearchCustom2.Index, rowIndex].Value = drMySql.GetString("Custom2");
                        GrdTransSearch[cTransSearchCustom3.Index, rowIndex].Value = drMySql.GetString("Custom3");
                        GrdTransSearch[cTransSearchCustom4.Index, rowIndex].Value = drMySql.GetString("Custom4");
                        GrdTransSearch[cTransSearchCustom5.Index, rowIndex].Value = drMySql.GetString("Custom5");
                        GrdTransSearch[cTransSearchCustom6.Index, rowIndex].Value = drMySql.GetString("Custom6");
                    }
                    else if (transType == TransType.CashRefund || transType == TransType.CreditNote)
                    {
                        GrdTransSearch[cTransSearchClientID.Index, rowIndex].Value = drMySql.GetString("ClientID");
                        GrdTransSearch[cTransSearchClientNumber.Index, rowIndex].Value = drMySql.GetString("ClientNumber");
                        GrdTransSearch[cTransSearchClientName.Index, rowIndex].Value = drMySql.GetString("ClientName");
                        GrdTransSearch[cTransSearchTotExcl.Index, rowIndex].Value = drMySql.GetDecimal("TotalExcl").ToString("# ### ###.00");
                        GrdTransSearch[cTransSearchTotIncl.Index, rowIndex].Value = drMySql.GetDecimal("TotalIncl").ToString("# ### ###.00");
                    }
                    else if (transType == TransType.Payout)
                    {
                        // A payout has no client, so ClientID is fixed at 0 and the Reason takes
                        // the client-name column. AmountPaid fills both total columns.
                        GrdTransSearch[cTransSearchClientID.Index, rowIndex].Value = "0";
                        GrdTransSearch[cTransSearchClientName.Index, rowIndex].Value = drMySql.GetString("Reason");
                        GrdTransSearch[cTransSearchTotIncl.Index, rowIndex].Value = drMySql.GetDecimal("AmountPaid").ToString("# ### ###.00");
                        GrdTransSearch[cTransSearchTotExcl.Index, rowIndex].Value = drMySql.GetDecimal("AmountPaid").ToString("# ### ###.00");
                    }
                    else if (transType == TransType.ReceiptAccount)
                    {
                        // A saved receipt shows what was paid in the TotDue column.
                        if (transState == TransState.Search)
                        {
                            GrdTransSearch[cTransSearchClientID.Index, rowIndex].Value = drMySql.GetString("ClientID");
                            GrdTransSearch[cTransSearchClientNumber.Index, rowIndex].Value = drMySql.GetString("ClientNumber");
                            GrdTransSearch[cTransSearchClientName.Index, rowIndex].Value = drMySql.GetString("ClientName");
                            GrdTransSearch[cTransSearchTotDue.Index, rowIndex].Value = drMySql.GetDecimal("AmountPaid").ToString("# ### ###.00");
                        }
                        else if (transState == TransState.Add)
                        {
                            // The checkbox lets the user pick items to allocate. TotDue is signed,
                            // so credit notes and IBT returns show negative. TransType holds the
                            // union's code (INV, CN, IBT, IBTR or JNL), and RelatedTransID is
                            // placed in the Custom1 column.
                            HeaderCheckBox.Visible = true;
                            GrdTransSearch[cTransSearchClientID.Index, rowIndex].Value = drMySql.GetString("ClientID");
                            GrdTransSearch[cTransSearchClientNumber.Index, rowIndex].Value = drMySql.GetString("ClientNumber");
                            GrdTransSearch[cTransSearchClientName.Index, rowIndex].Value = drMySql.GetString("ClientName");
                            GrdTransSearch[cTransSearchTotDue.Index, rowIndex].Value = drMySql.GetDecimal("TotalDue").ToString("# ### ###.00");
                            GrdTransSearch[cTransSearchTransType.Index, rowIndex].Value = drMySql.GetString("TransType");
                            GrdTransSearch[cTransSearchCustom1.Index, rowIndex].Value = drMySql.GetString("RelatedTransID");

                        }
                    }
                    else if (transType == TransType.Deposit || transType == TransType.DepositRefund)
                    {
                        // Deposit queries alias the client name as Name and the amount as
                        // DepositAmount; the amount goes in TotDue.
                        GrdTransSearch[cTransSearchClientID.Index, rowIndex].Value = drMySql.GetString("ClientID");
                        GrdTransSearch[cTransSearchClientNumber.Index, rowIndex].Value = drMySql.GetString("ClientNumber");
                        GrdTransSearch[cTransSearchClientName.Index, rowIndex].Value = drMySql.GetString("Name");
                        GrdTransSearch[cTransSearchTotDue.Index, rowIndex].Value = drMySql.GetDecimal("DepositAmount").ToString("# ### ###.00");
                    }
                    else if (transType == TransType.Journal)
                    {
                        // A journal's Reason goes in the Custom1 column and its Amount in TotDue.
                        GrdTransSearch[cTransSearchClientID.Index, rowIndex].Value = drMySql.GetString("ClientID");
                        GrdTransSearch[cTransSearchClientNumber.Index, rowIndex].Value = drMySql.GetString("ClientNumber");
                        GrdTransSearch[cTransSearchClientName.Index, rowIndex].Value = drMySql.GetString("ClientName");
                        GrdTransSearch[cTransSearchCustom1.Index, rowIndex].Value = drMySql.GetString("Reason");
                        GrdTransSearch[cTransSearchTotDue.Index, rowIndex].Value = drMySql.GetDecimal("Amount").ToString("# ### ###.00");
                    }
                    else if (transType == TransType.ItemHistory)
                    {
                        // Item-history rows show unit prices rather than totals, and the quantity,
                        // formatted by FormatQty, goes in the Custom1 column.
                        GrdTransSearch[cTransSearchClientID.Index, rowIndex].Value = drMySql.GetString("ClientID");
                        GrdTransSearch[cTransSearchClientNumber.Index, rowIndex].Value = drMySql.GetString("ClientNumber");
                        GrdTransSearch[cTransSearchClientName.Index, rowIndex].Value = drMySql.GetString("ClientName");
                        GrdTransSearch[cTransSearchTotExcl.Index, rowIndex].Value = drMySql.GetDecimal("UnitExcl").ToString("# ### ###.00");
                        GrdTransSearch[cTransSearchTotIncl.Index, rowIndex].Value = drMySql.GetDecimal("UnitIncl").ToString("# ### ###.00");
                        GrdTransSearch[cTransSearchTransType.Index, rowIndex].Value = drMySql.GetString("TransType");
                        GrdTransSearch[cTransSearchCustom1.Index, rowIndex].Value = FormatQty(drMySql.GetDecimal("Qty"));
                    }
                    else if (transType == TransType.IBT || transType == TransType.IbtReturn)
                    {
                        // IBT rows show TotalCost in TotDue. In Add state an IBT return reads the
                        // ibt table, which has the same column names.
                        GrdTransSearch[cTransSearchClientID.Index, rowIndex].Value = drMySql.GetString("ClientID");
                        GrdTransSearch[cTransSearchClientNumber.Index, rowIndex].Value = drMySql.GetString("ClientNumber");
                        GrdTransSearch[cTransSearchClientName.Index, rowIndex].Value = drMySql.GetString("ClientName");
                        GrdTransSearch[cTransSearchTotDue.Index, rowIndex].Value = drMySql.GetDecimal("TotalCost").ToString("# ### ###.00");
                    }
                }
            }
            // The reader is closed here, before any other query can use the shared command.
            drMySql.Close();
            // The checkbox counters are reset after each load. When several loads follow one
            // another, as in the item fallback, the last call sets TotalCheckBoxes to the full row
            // count and leaves the checked count at zero.
            TotalCheckBoxes = GrdTransSearch.RowCount;
            TotalCheckedCheckBoxes = 0;
            GrdTransSearch.ResumeLayout();
            Cursor = Cursors.Default;
        }
    }
}
