/*
 * Saves a supplier return, either a cash purchase return or a debit note, and manages the return
 * grid that feeds it. DoReturnTransaction first commits an empty numbered row, then builds one
 * multi-statement batch from the grid and the total labels and runs it in a second transaction.
 * FindReturnItem looks a typed code up by product code, then by alternative supplier code, then by
 * a LIKE search that opens the item search screen; AddItemFromItemRefundSearch copies rows picked
 * there into the grid. All of these share cmmMySql, drMySql, linkedItems and grdTransReturn, so
 * AddItemFoundToReturnGrid runs whatever CommandText its caller set last, and each reader must be
 * closed before the next command runs on the connection.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    /// <summary>
    /// Class containing the FrmMain form.
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Do a refund transaction.
        /// </summary>
        /// <param name="transType">The transaction type.</param>
        private string DoReturnTransaction(TransType transType)
        {
            // The wait cursor is reset both on success and in the finally block, so it never stays
            // on after an error.
            Cursor = Cursors.WaitCursor;

            // Only CashReturn and DebitNote pick a table. The name is also the prefix of the item
            // table, which is this name plus '_items'.
            string strTableName = string.Empty;
            if (transType == TransType.CashReturn) strTableName = "cash_purchases_returns";
            else if (transType == TransType.DebitNote) strTableName = "debit_notes";

            // Collects the whole batch in run order: supplier and purchase updates, the header
            // UPDATE, per-row stock and purchase-line updates, linked item rows, then the item
            // INSERTs and, for cash returns, the payment INSERT.
            StringBuilder stbQuery = new StringBuilder();
            // Holds only the cash payment INSERT, which is appended last.
            StringBuilder stbMainTransFields = new StringBuilder();
            // Holds the SET list of the header UPDATE, despite the name.
            StringBuilder stbMainTransItemFields = new StringBuilder();
            // Holds the item INSERT statements, one per saved grid row. They are appended after
            // all per-row updates.
            StringBuilder stbMainTransPayFields = new StringBuilder();
            // Holds the item_maintenance INSERTs for one grid row's linked items; it is emptied
            // after each row.
            StringBuilder stbLinkedItems = new StringBuilder();

            // This first transaction covers only the numbering and the empty row.
            MySqlTransaction mTrans = mySqlConnection.BeginTransaction();
            cmmMySql.Connection = mySqlConnection;
            cmmMySql.Transaction = mTrans;
            // Stays 0 if numbering fails, so the error note in the catch then targets TransID 0.
            int maxTransID = 0;
            try
            {
                // Numbering is per company and taken inside the transaction with a locking read,
                // so a concurrent save waits until this one's empty row is committed. IFNULL makes the
                // first return of a company get 1 when it has no rows yet.
                cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM {0} WHERE CompanyID = {1} FOR UPDATE", strTableName, companyID);
                // IFNULL returns the next number, e.g. a highest TransID of 41 gives 42, and no
                // rows gives 1.
                maxTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                // An empty row with this TransID is committed before the batch, as the journal's is, so
                // a rollback of the batch leaves it for the error note. The UPDATE built below fills it in.
                cmmMySql.CommandText = string.Format("INSERT INTO {0} SET CompanyID = {1}, TransID = {2};", strTableName, companyID, maxTransID); //insert new, empty record to get transID
                cmmMySql.ExecuteNonQuery();
                mTrans.Commit();
                // A second transaction wraps the batch. The command is pointed at it because the
                // committed transaction cannot be used again.
                mTrans = mySqlConnection.BeginTransaction();
                cmmMySql.Transaction = mTrans;

                if (transType == TransType.CashReturn)
                {
                    // A cash return only stamps the supplier's dates; the money is recorded by the
                    // payment row added at the end.
                    stbQuery.AppendFormat("UPDATE suppliers SET LastCashPurchaseReturnDate = NOW(), LastTransDate = NOW() WHERE SupplierID = {0} AND CompanyID = {1};", supplierID_Return, companyID);
                }
                else if (transType == TransType.DebitNote)
                {
                    // A debit note lowers the supplier's balance by the return total including
                    // tax, e.g. TotalDue 500 and a total of 120 leave 380.
                    stbQuery.AppendFormat("UPDATE suppliers SET TotalDue = TotalDue - {0}, LastDebitNoteDate = NOW(), LastTransDate = NOW() WHERE SupplierID = {1} AND CompanyID = {2};", ToSqlDecimal(lblTransReturnTotalIncl.Text), supplierID_Return, companyID);

                    // Appends the new number and a space to the credit purchase's list, so two
                    // notes 7 and 9 read '7 9 '. relatedNo is the TransID of the credit purchase
                    // being returned against.
                    stbQuery.AppendFormat("UPDATE credit_purchases SET RelDtNoteIDs = CONCAT(RelDtNoteIDs, '{0} '), TotalDtNotesIncl = TotalDtNotesIncl + {1} WHERE TransID = {2} AND CompanyID = {3};",
                                          maxTransID, ToSqlDecimal(lblTransReturnTotalIncl.Text), relatedNo, companyID);
                }

                // Each field ends in ', ' except TotalIncl, the last one, so the optional
                // statement note is added with a leading comma.
                stbMainTransItemFields.AppendFormat("CompanyID = '{0}', ", companyID);
                // Uses the local clock in MySQL DATETIME format. Each item and payment statement
                // calls DateTime.Now again, so their times can differ slightly from the header's.
                stbMainTransItemFields.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                stbMainTransItemFields.AppendFormat("ComputerName = '{0}', ", GetComputerName());
                // User is stored as an empty string when the program is not in multi-user mode.
                stbMainTransItemFields.AppendFormat("`User` = '{0}', ", isMultiUser ? currentUserName : string.Empty);
                stbMainTransItemFields.AppendFormat("SupplierID = '{0}', ", supplierID_Return);
                stbMainTransItemFields.AppendFormat("SupplierName = '{0}', ", EscapeSql(supplierName_Return));
                stbMainTransItemFields.AppendFormat("SupplierNumber = '{0}', ", EscapeSql(supplierNumber_Return));

                stbMainTransItemFields.AppendFormat("Custom1 = '{0}', ", EscapeSql(custom1));
                stbMainTransItemFields.AppendFormat("Custom2 = '{0}', ", EscapeSql(custom2));
                stbMainTransItemFields.AppendFormat("Custom3 = '{0}', ", EscapeSql(custom3));
                stbMainTransItemFields.AppendFormat("Custom4 = '{0}', ", EscapeSql(custom4));
                stbMainTransItemFields.AppendFormat("Custom5 = '{0}', ", EscapeSql(custom5));
                stbMainTransItemFields.AppendFormat("Custom6 = '{0}', ", EscapeSql(custom6));

                // relatedNo is the purchase returned against; it also selects the purchase lines
                // marked further down.
                stbMainTransItemFields.AppendFormat("RelatedTransID = '{0}', ", relatedNo);
                stbMainTransItemFields.AppendFormat("RelatedInvoiceNumber = '{0}', ", EscapeSql(supplierRelatedInvoiceNumber_Return));

                // The three totals come from the form's labels, so they must have been calculated
                // before this method is called.
                stbMainTransItemFields.AppendFormat("TotalExcl = '{0}', ", ToSqlDecimal(lblTransReturnTotalExcl.Text));
                stbMainTransItemFields.AppendFormat("TotalVAT = '{0}', ", ToSqlDecimal(lblTransReturnTotVat.Text));
                stbMainTransItemFields.AppendFormat("TotalIncl = '{0}'", ToSqlDecimal(lblTransReturnTotalIncl.Text));
                // Debit notes get the statement note prefixed with 'DN - '; cash returns get none.
                if (transType == TransType.DebitNote) stbMainTransItemFields.AppendFormat(", StatementNote = 'DN - {0}'", EscapeSql(txtStatementNote.Text));
                // Fills the empty row committed above, matched by its TransID and company.
                stbQuery.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};", strTableName, stbMainTransItemFields.ToString(), maxTransID, companyID);

                //add transaction items
                foreach (DataGridViewRow row in grdTransReturn.Rows)
                {
                    // Rows with no item code are skipped, which also skips the grid's new row.
                    if (grdTransReturn[cTransReturnItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // Rows with a zero quantity are skipped. Spaces are stripped because
                        // displayed numbers may contain them, and negative quantities still pass.
                        if (Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                        {
                            // Each saved item points back to the return header through RelatedID.
                            stbMainTransPayFields.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", strTableName, maxTransID.ToString());
                            stbMainTransPayFields.AppendFormat("CompanyID = '{0}', ", companyID);
                            stbMainTransPayFields.AppendFormat("SupplierID = '{0}', ", supplierID_Return);
                            stbMainTransPayFields.AppendFormat("ProductID = '{0}', ", grdTransReturn[cTransReturnItemID.Index, row.Index].Value.ToString());
                            stbMainTransPayFields.AppendFormat("`User` = '{0}', ", isMultiUser ? currentUserName : string.Empty);
                            stbMainTransPayFields.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                            // IsProduct is written unquoted, exactly as the grid's text holds it.
                            stbMainTransPayFields.AppendFormat("IsProduct = {0}, ", grdTransReturn[cTransReturnIsProduct.Index, row.Index].Value.ToString());
                            stbMainTransPayFields.AppendFormat("ProductCode = '{0}', ", EscapeSql(grdTransReturn[cTransReturnItemCode.Index, row.Index].Value.ToString()));
                            stbMainTransPayFields.AppendFormat("Description = '{0}', ", EscapeSql(grdTransReturn[cTransReturnDescription.Index, row.Index].Value.ToString()));
                            stbMainTransPayFields.AppendFormat("Qty = {0}, ", ToSqlDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString()));
                            // Records the stock figure shown in the grid at save time, before this
                            // batch reduces it.
                            stbMainTransPayFields.AppendFormat("QtyAvailable = {0}, ", ToSqlDecimal(grdTransReturn[cTransReturnQtyAvailable.Index, row.Index].EditedFormattedValue.ToString()));

                            // With tax-inclusive suppliers the grid total includes tax, so
                            // TotalExcl is total minus tax, e.g. 115 and 15 give 100. Otherwise
                            // the total is exclusive and TotalIncl is total plus tax, e.g. 100 and
                            // 15 give 115.
                            if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                            {
                                // This difference is formatted with decimal.ToString directly,
                                // matching what ToSqlDecimal produces.
                                stbMainTransPayFields.AppendFormat("TotalExcl = {0}, ", (Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString().Replace(" ", "")) -
                                                                                          Convert.ToDecimal(grdTransReturn[cTransReturnTotalTax.Index, row.Index].Value.ToString().Replace(" ", ""))).ToString());
                                stbMainTransPayFields.AppendFormat("TotalIncl = {0}, ", ToSqlDecimal(grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString()));
                            }
                            else
                            {
                                stbMainTransPayFields.AppendFormat("TotalExcl = {0}, ", ToSqlDecimal(grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString()));
                                stbMainTransPayFields.AppendFormat("TotalIncl = {0}, ", (Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString().Replace(" ", "")) +
                                                                                          Convert.ToDecimal(grdTransReturn[cTransReturnTotalTax.Index, row.Index].Value.ToString().Replace(" ", ""))).ToString());
                            }

                            stbMainTransPayFields.AppendFormat("TotalVAT = {0}, ", ToSqlDecimal(grdTransReturn[cTransReturnTotalTax.Index, row.Index].Value.ToString()));
                            // Reason is the last field, so the statement is closed here with ';'.
                            stbMainTransPayFields.AppendFormat("Reason = '{0}';\r\n ", EscapeSql(grdTransReturn[cTransReturnReason.Index, row.Index].EditedFormattedValue.ToString()));

                            //reduce parent quantity
                            if (grdTransReturn[cTransReturnIsProduct.Index, row.Index].Value.ToString() == "1")
                            {
                                // Stock falls by the returned quantity, e.g. 10 available and 3
                                // returned leave 7.
                                stbQuery.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE ProductID = {1} AND CompanyID = {2};",
                                                      ToSqlDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString()),
                                                      grdTransReturn[cTransReturnItemID.Index, row.Index].Value.ToString(), companyID);
                            }

                            //update purchases with return no
                            if (transType == TransType.CashReturn)
                            {
                                // Marks the original cash purchase line with the return number and
                                // adds the returned quantity to its running total. The line is
                                // matched by company, purchase (relatedNo) and product.
                                stbQuery.AppendFormat("UPDATE cash_purchases_items SET RelCashPurchaseReturnIDs = CONCAT(RelCashPurchaseReturnIDs, '{0} '), RelCashPurchaseReturnQtys = RelCashPurchaseReturnQtys + {1} " +
                                                      "WHERE CompanyID = {2} AND RelatedID = {3} AND ProductID = {4};",
                                                      maxTransID, ToSqlDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString()), companyID, relatedNo, grdTransReturn[cTransReturnItemID.Index, row.Index].Value.ToString());
                            }
                            else if (transType == TransType.DebitNote)
                            {
                                // Same marking for a credit purchase line, for debit notes.
                                stbQuery.AppendFormat("UPDATE credit_purchases_items SET RelDebitNoteIDs = CONCAT(RelDebitNoteIDs, '{0} '), RelDebitNoteQtys = RelDebitNoteQtys + {1} " +
                                                      "WHERE CompanyID = {2} AND RelatedID = {3} AND ProductID = {4};",
                                                      maxTransID, ToSqlDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString()), companyID, relatedNo, grdTransReturn[cTransReturnItemID.Index, row.Index].Value.ToString());
                            }

                            //search linked items, only where the options process them, as a purchase does
                            if (ProcessLinkedItems)
                            {
                            // Finds the items linked to the returned product through
                            // linked_items.MainItemID, joined to their product rows by
                            // LinkedItemID. Both tables are filtered by company.
                            cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink " +
                                                                 "FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1} AND Status = 'Active'",
                                                                 companyID, grdTransReturn[cTransReturnItemID.Index, row.Index].EditedFormattedValue.ToString());

                            // The reader runs inside the open transaction and must be closed
                            // before the batch or any other command runs.
                            drMySql = cmmMySql.ExecuteReader();
                            bool itemFound = false;
                            if (drMySql.HasRows == true)
                            {
                                itemFound = true;
                                // Linked rows are added to the shared linkedItems table; the
                                // returned product's ID is not stored in it.
                                while (drMySql.Read())
                                {
                                    // The quantity to take is the link quantity per unit times the
                                    // returned quantity, e.g. 2 per unit and 3 returned give 6.
                                    linkedItems.Rows.Add(
                                            drMySql.GetString("ProductID"),
                                            drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].EditedFormattedValue.ToString()),    //recalc qty to link
                                            drMySql.GetString("ProductCode"),
                                            drMySql.GetString("Description"),
                                            drMySql.GetString("CostPrice"),
                                            drMySql.GetString("SellingPrice"),
                                            drMySql.GetString("SellingPriceIncl"),
                                            drMySql.GetDecimal("QtyAvailable"),
                                            drMySql.GetString("IsProduct"));
                                }
                            }
                            // Closed before the later ExecuteScalar and the batch, which cannot
                            // run while a reader is open on the connection.
                            drMySql.Close();
                            // With no linked rows, nothing is appended and the shared table is
                            // left as it is.
                            if (itemFound)
                            {
                                //process linked items
                                foreach (DataRow dr in linkedItems.Rows)
                                {
                                    //update linked qty
                                    stbQuery.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE CompanyID = {1} AND ProductID = {2};",
                                                          (decimal)dr["QtyToLink"], companyID, (string)dr["LinkedItemID"]);

                                    //add item lines
                                    stbLinkedItems.Append("INSERT INTO item_maintenance SET ");
                                    // Each linked item gets an item_maintenance record, and its
                                    // stock is lowered by the recalculated quantity in the
                                    // statement just above.
                                    stbLinkedItems.AppendFormat("ProductID = '{0}', ", (string)dr["LinkedItemID"]);
                                    stbLinkedItems.AppendFormat("ProductCode = '{0}', ", EscapeSql((string)dr["ProductCode"]));
                                    stbLinkedItems.AppendFormat("Description = '{0}', ", EscapeSql((string)dr["Description"]));
                                    // The three prices are stored negated.
                                    stbLinkedItems.AppendFormat("CostPrice = -{0}, ", (string)dr["CostPrice"]);
                                    stbLinkedItems.AppendFormat("SellingPrice = -{0}, ", (string)dr["SellingPrice"]);
                                    stbLinkedItems.AppendFormat("SellingPriceIncl = -{0}, ", (string)dr["SellingPriceIncl"]);
                                    // QtyAvailable is the stock read before the batch runs, and
                                    // QtyFound is that minus the linked quantity, e.g. 20 and 6
                                    // give 14.
                                    stbLinkedItems.AppendFormat("QtyAvailable = {0}, ", (decimal)dr["QtyAvailable"]);
                                    stbLinkedItems.AppendFormat("QtyFound = {0}, ", (decimal)dr["QtyAvailable"] - (decimal)dr["QtyToLink"]);
                                    stbLinkedItems.AppendFormat("IsProduct = {0}, ", (string)dr["IsProduct"]);
                                    stbLinkedItems.AppendFormat("CompanyID = '{0}', ", companyID);

                                    // The Reason text is chosen by transaction type.
                                    if (transType == TransType.CashReturn)
                                        stbLinkedItems.Append("Reason = 'Linked Item - Cash Purchase Return', ");
                                    else if (transType == TransType.DebitNote)
                                        stbLinkedItems.Append("Reason = 'Linked Item - Cash Purchase Return', ");

                                    // Note holds the return's TransID, tying this record to the
                                    // return.
                                    stbLinkedItems.AppendFormat("Note = '{0}', ", maxTransID.ToString());
                                    stbLinkedItems.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    stbLinkedItems.AppendFormat("`User` = '{0}';", isMultiUser ? currentUserName : string.Empty);
                                }
                                //add items to general query here
                                stbQuery.Append(stbLinkedItems.ToString());
                                // Both are emptied per grid row, so the next row's linked items
                                // are not written again.
                                stbLinkedItems.Clear();
                                linkedItems.Clear();
                            }
                            }
                        }
                    }
                }
                // Item INSERTs go after all per-row updates and before the payment.
                stbQuery.Append(stbMainTransPayFields.ToString());

                if (transType == TransType.CashReturn)
                {
                    // Payment numbers are per company and counted only over payments with
                    // IsForAccount = 0, the same flag the row below gets. The locking read runs
                    // inside the batch transaction.
                    cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM payments WHERE IsForAccount = 0 AND CompanyID = " + companyID + " FOR UPDATE";
                    // The next payment number follows the same rule as the return number, e.g. a
                    // highest of 99 gives 100.
                    int maxPaymentTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                    stbMainTransFields.AppendFormat("INSERT INTO payments SET CompanyID = '{0}', ", companyID);
                    // origPurchaseNo links the payment to the purchase, while relatedNo is used
                    // for the item lines.
                    stbMainTransFields.AppendFormat("PurchasesID = '{0}', ", origPurchaseNo);
                    stbMainTransFields.AppendFormat("TransID = '{0}', ", maxPaymentTransID);
                    stbMainTransFields.AppendFormat("SupplierID = '{0}', ", supplierID_Return);
                    stbMainTransFields.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    stbMainTransFields.AppendFormat("SupplierName = '{0}', ", EscapeSql(supplierName_Return));
                    // The amount is the return's total including tax, with spaces stripped and
                    // written as a plain decimal.
                    stbMainTransFields.AppendFormat("AmountPaid = {0}, ", Convert.ToDecimal(lblTransReturnTotalIncl.Text.Replace(" ", "")).ToString().Replace(" ", ""));
                    stbMainTransFields.Append("PaymentMethod = 'Cash', ");
                    stbMainTransFields.AppendFormat("`User` = '{0}', ", isMultiUser ? currentUserName : string.Empty);

                    // IsForAccount = 0 keeps this payment inside the numbering range read above.
                    stbMainTransFields.Append("IsForAccount = 0;\r\n");

                    stbQuery.Append(stbMainTransFields.ToString());
                }

                // The whole batch runs as one multi-statement command. Any failing statement
                // throws, and the rollback in the catch undoes what ran.
                cmmMySql.CommandText = stbQuery.ToString();
                cmmMySql.ExecuteNonQuery();

                mTrans.Commit();
                Cursor = Cursors.Default;
                // A leading '|' marks success and carries the new number; any other return value
                // is an error message.
                return "|" + maxTransID.ToString();
            }
            catch (Exception ex)
            {
                // An open reader is closed first, since the connection cannot run the rollback or
                // the error UPDATE while one is open.
                if (drMySql.IsClosed == false) drMySql.Close();
                // Only the batch is undone; the empty numbered row was committed earlier and
                // stays.
                mTrans.Rollback();
                try
                {
                    // The error message is stored on the empty row, with apostrophes turned into
                    // backticks so the quoted literal stays intact.
                    cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}", strTableName, ex.Message.Replace("'", "`"), maxTransID, companyID);
                    cmmMySql.ExecuteNonQuery();
                    return ex.Message;
                }
                catch (MySqlException exm)
                {
                    // If writing the note fails, one more attempt stores that second message; its
                    // own failure is swallowed and the message returned.
                    cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}", strTableName, exm.Message.Replace("'", "`"), maxTransID, companyID);
                    try { cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }
                    return exm.Message;
                }
            }
            finally
            {
                // Runs on every path, so the shared linkedItems table and all builders start empty
                // next time.
                Cursor = Cursors.Default;
                stbMainTransItemFields.Clear();
                stbMainTransPayFields.Clear();
                stbLinkedItems.Clear();
                stbMainTransFields.Clear();
                linkedItems.Clear();
                stbQuery.Clear();
            }
        }

        /// <summary>
        /// Escapes a text value for use inside a quoted SQL literal.
        /// </summary>
        /// <param name="value">The text value.</param>
        private static string EscapeSql(string value)
        {
            // Null becomes an empty string; any other text is escaped for use inside a quoted
            // MySQL literal.
            return value == null ? string.Empty : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Converts a displayed number to its decimal text for use in SQL.
        /// </summary>
        /// <param name="value">The displayed number.</param>
        private static string ToSqlDecimal(string value)
        {
            // Strips spaces, then parses and formats with the current culture, e.g. "1 234.50"
            // becomes "1234.50" under a culture using '.' as decimal separator.
            return Convert.ToDecimal(value.Replace(" ", "")).ToString();
        }

        /// <summary>
        /// Finds an item to return.
        /// </summary>
        /// <param name="itemCode">
        /// The code of the item.
        /// </param>
        private void FindReturnItem(string itemCode)
        {
            // itemFound decides whether the next lookup runs, and isMultiSearch keeps the last
            // fallback from running after a search screen is opened.
            bool itemFound = false;
            bool isMultiSearch = false;

            // Yields PromotionPriceIncl when the current time falls inside the promotion window,
            // compared to the minute, and 0 otherwise.
            string strPromoColumn = "If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format" +
                                                   "(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";

            // First lookup is an exact product code among active products not hidden from sales.
            // AddItemFoundToReturnGrid executes this command text.
            cmmMySql.CommandText = string.Format("SELECT *, {2} FROM products WHERE HideFromSales = 0 AND CompanyID = {0} AND ProductCode = '{1}' AND `Status` = '{3}'",
                                                 companyID, EscapeSql(itemCode), strPromoColumn, Status.Active);
            itemFound = AddItemFoundToReturnGrid(itemCode);

            //if not found search by Alt code
            if (itemFound == false)
            {
                // A missing alt code row makes ExecuteScalar return null, which Convert.ToInt32
                // turns into 0. IFNULL covers a row whose MainItemID is NULL.
                cmmMySql.CommandText = string.Format("SELECT IFNULL(MainItemID, 0) FROM alt_supplier_codes WHERE CompanyID = {0} AND AltCode = '{1}'", companyID, EscapeSql(itemCode));
                int mainItemID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                if (mainItemID > 0)
                {
                    // itemFound is set from the alt code match alone, so any alt code match skips
                    // the LIKE search below.
                    itemFound = true;
                    cmmMySql.CommandText = string.Format("SELECT *, {2} FROM products WHERE HideFromSales = 0 AND CompanyID = {0} AND ProductID = '{1}' AND `Status` = '{3}'",
                                                         companyID, mainItemID, strPromoColumn, Status.Active);
                    AddItemFoundToReturnGrid(itemCode);
                }
            }

            //find by search
            if (itemFound == false)
            {
                // Searches code, description and note for the text anywhere, ordered by
                // description and capped at 500 rows.
                string strSearchQuery = string.Format("SELECT *, {2} FROM products WHERE HideFromSales = 0 AND CompanyID = {0} AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%' OR Note LIKE '%{1}%') AND `Status` = '{3}' ORDER BY Description LIMIT 500", companyID, EscapeSql(itemCode), strPromoColumn, Status.Active);
                fillSearchMode = FillSearchMode.Normal;
                FillItemSearchGrid(strSearchQuery);
                // With at least one match, the user picks from the search grid, where several rows
                // may be selected.
                if (GrdItemSearch.Rows.Count > 0)
                {
                    TxtItemSearch.Text = itemCode;

                    //first remove the current selected item
                    RemoveSelectedGridRefundItem();

                    //now set the current cell back to the left one, since the cursor moved to the right after taking out the current product
                    if (grdTransReturn.Rows.Count == 1) grdTransReturn.CurrentCell = grdTransReturn[cTransReturnItemCode.Index, grdTransReturn.CurrentRow.Index];
                    else grdTransReturn.CurrentCell = grdTransReturn[cTransReturnItemCode.Index, grdTransReturn.RowCount - 1];

                    // Keeps the no-match block below from running as well.
                    isMultiSearch = true;
                    GrdItemSearch.MultiSelect = true;
                    // Remembers the current transaction type before the screen switches to item
                    // search.
                    previousTransType = transType;
                    PrepareScreenLayout(ScreenLayout.ItemSearch);
                    GrdItemSearch.Focus();
                    if (GrdItemSearch.RowCount > 0) GrdItemSearch.CurrentCell = GrdItemSearch[0, 0];
                }
            }
            // When nothing matched, the search screen still opens with the typed code, the row is
            // removed and the cursor goes to the new row.
            if (!itemFound && !isMultiSearch)
            {
                previousTransType = transType;
                PrepareScreenLayout(ScreenLayout.ItemSearch);
                TxtItemSearch.Text = itemCode;
                GrdItemSearch.Focus();

                RemoveSelectedGridRefundItem();
                grdTransReturn.CurrentCell = grdTransReturn[cItemCode.Index, grdTransReturn.NewRowIndex];
            }
        }

        /// <summary>
        /// Adds an item found by code to the return grid.
        /// </summary>
        /// <param name="itemCode">
        /// The item code.
        /// </param>
        private bool AddItemFoundToReturnGrid(string itemCode)
        {
            // Runs whatever cmmMySql.CommandText the caller set and uses only the first returned
            // row.
            bool itemFound = false;
            int rowPos = 0;
            drMySql = cmmMySql.ExecuteReader();
            try
            {
            if (drMySql.HasRows == true)
            {
                itemFound = true;
                drMySql.Read();

                decimal decUnitPrice = 0, decUnitTax = 0;

                //calculate unit price and tax
                if (drMySql.GetInt32("IsProduct") == 1) decUnitPrice = drMySql.GetDecimal("CostPrice");
                else decUnitPrice = drMySql.GetDecimal("SellingPrice");

                // VatRate is a percentage, e.g. 15 for 15%.
                decimal decTaxRate = drMySql.GetDecimal("VatRate");

                //recalculate if tax is inclusive for the supplier
                if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                {
                    // For tax-inclusive suppliers the price is grossed up and the tax taken back
                    // out, e.g. 100 at 15 gives 115, and 115 × 15 / 115 gives 15.
                    decUnitPrice = decUnitPrice * (1 + (decTaxRate / 100));
                    decUnitTax = decUnitPrice * (decTaxRate / (decTaxRate + 100));
                }
                else if (selSupplierTaxStatus == TaxOnInvoice.Exclusive)
                {
                    //recalc tax
                    decUnitTax = Math.Round(decUnitPrice, 2) * (decTaxRate / 100);
                }

                // The found item is written into the row holding the current cell, with a quantity
                // of one, so the total equals the unit price.
                rowPos = grdTransReturn.CurrentCell.RowIndex;
                grdTransReturn[cTransReturnItemCode.Index, rowPos].Value = drMySql.GetString("ProductCode");
                grdTransReturn[cTransReturnDescription.Index, rowPos].Value = drMySql.GetString("Description");
                grdTransReturn[cTransReturnQtyToReturn.Index, rowPos].Value = "1";
                grdTransReturn[cTransReturnUnitPrice.Index, rowPos].Value = FormatToDecimal(decUnitPrice.ToString(), 2, false);
                grdTransReturn[cTransReturnTotal.Index, rowPos].Value = FormatToDecimal(decUnitPrice.ToString(), 2, false);
                grdTransReturn[cTransReturnTaxRate.Index, rowPos].Value = decTaxRate.ToString();
                grdTransReturn[cTransReturnTotalTax.Index, rowPos].Value = decUnitTax.ToString();
                grdTransReturn[cTransReturnUnitTax.Index, rowPos].Value = decUnitTax.ToString();
                grdTransReturn[cTransReturnItemID.Index, rowPos].Value = drMySql.GetString("ProductID");
                grdTransReturn[cTransReturnQtyAvailable.Index, rowPos].Value = drMySql.GetString("QtyAvailable");
                grdTransReturn[cTransReturnIsProduct.Index, rowPos].Value = drMySql.GetString("IsProduct");

                // Closed before the keystroke and the recalculations so later commands can use the
                // connection.
                drMySql.Close();
                // SendKeys queues the keystroke; it is handled once the form processes its
                // messages, after this method returns.
                SendKeys.Send("{UP}");
                SetCurrentCellAfterReturnItemInsert(rowPos);
                if (grdTransReturn[cDescription.Index, rowPos].EditedFormattedValue.ToString().Contains("\r")) grdTransReturn.AutoResizeRow(rowPos);
                CalcNewRowReturnTotal(rowPos);
                CalcTotalReturnDue();
            }
            }
            finally
            {
            drMySql.Close();
            }
            // True only when the command returned a row.
            return itemFound;
        }

        /// <summary>
        /// Add item found from item search.
        /// </summary>
        private int AddItemFromItemRefundSearch()
        {
            // Selected search rows are copied into new rows inserted at the current row. The first
            // inserted row's index is returned.
            int rowPos = grdTransReturn.CurrentRow.Index;
            int currRowIndex = rowPos;

            // Inserts as many empty rows as there are selected search rows, pushing the current
            // row down.
            grdTransReturn.Rows.Insert(rowPos, GrdItemSearch.SelectedRows.Count);
            // Walks SelectedRows from last to first while filling successive grid rows.
            for (int i = GrdItemSearch.SelectedRows.Count - 1; i >= 0; i--)
            {
                grdTransReturn[cTransReturnItemCode.Index, rowPos].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchItemCode"].Value.ToString();
                grdTransReturn[cTransReturnDescription.Index, rowPos].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchDescription"].Value.ToString();
                if (fillSearchMode == FillSearchMode.Normal)
                {
                    string strNegativeItem = GrdItemSearch.SelectedRows[i].Cells["cSearchIsNegativeItem"].Value.ToString();
                    // In normal search mode, items flagged as negative start at -1 and all others
                    // at 1.
                    if (strNegativeItem == "1") grdTransReturn[cTransReturnQtyToReturn.Index, rowPos].Value = "-1";
                    else grdTransReturn[cTransReturnQtyToReturn.Index, rowPos].Value = "1";
                }
                else
                {
                    // In the other search mode, the quantity taken is the whole available
                    // quantity. The return grid has no column for the order number.
                    grdTransReturn[cTransReturnQtyToReturn.Index, rowPos].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchQtyAvailable"].Value.ToString();
                }

                // Tax, price and rate come from the search grid's cells with spaces stripped
                // before parsing.
                decimal decTax = Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchUnitTax"].Value.ToString().Replace(" ", ""));
                decimal decCPrice = Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchUnitPrice"].Value.ToString().Replace(" ", ""));
                decimal decTaxRate = Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchTaxRate"].Value.ToString().Replace(" ", ""));

                grdTransReturn[cTransReturnUnitPrice.Index, rowPos].Value = FormatToDecimal(decCPrice.ToString(), 2, false);
                // Total starts as the unit price before CalcNewRowReturnTotal runs for the row.
                grdTransReturn[cTransReturnTotal.Index, rowPos].Value = FormatToDecimal(decCPrice.ToString(), 2, false);
                grdTransReturn[cTransReturnTaxRate.Index, rowPos].Value = decTaxRate.ToString();
                grdTransReturn[cTransReturnTotalTax.Index, rowPos].Value = decTax.ToString();
                grdTransReturn[cTransReturnUnitTax.Index, rowPos].Value = decTax.ToString();
                grdTransReturn[cTransReturnItemID.Index, rowPos].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchItemID"].Value.ToString();
                grdTransReturn[cTransReturnQtyAvailable.Index, rowPos].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchQtyAvailable"].Value.ToString();
                grdTransReturn[cTransReturnIsProduct.Index, rowPos].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchIsProduct"].Value.ToString();

                if (grdTransReturn[cTransReturnDescription.Index, rowPos].EditedFormattedValue.ToString().Contains("\r")) grdTransReturn.AutoResizeRow(rowPos);
                CalcNewRowReturnTotal(rowPos);
                CalcTotalReturnDue();

                rowPos++;
            }
            // This is the row where the insert began, not the last row filled.
            return currRowIndex;
        }

        /// <summary>
        /// Removes the selected return grid item.
        /// </summary>
        private void RemoveSelectedGridRefundItem()
        {
            // Nothing is removed when only the new row exists.
            if (grdTransReturn.Rows.Count > 1)
            {
                // The grid's new row cannot be removed, so when it is current, the row just above
                // it is removed instead.
                if (grdTransReturn.CurrentRow.Index == grdTransReturn.NewRowIndex) grdTransReturn.Rows.RemoveAt(grdTransReturn.CurrentRow.Index - 1);
                else grdTransReturn.Rows.Remove(grdTransReturn.CurrentRow);

                CalcTotalReturnDue();
                // The cursor goes back to the item code column, on the new row when no other row
                // is left.
                if (grdTransReturn.RowCount > 1) grdTransReturn.CurrentCell = grdTransReturn[cTransReturnItemCode.Index, grdTransReturn.CurrentRow.Index];
                else grdTransReturn.CurrentCell = grdTransReturn[cTransReturnItemCode.Index, grdTransReturn.NewRowIndex];
            }
        }

        /// <summary>
        /// Method to use to set the current cell after searching and inserting a new item.
        /// </summary>
        /// <param name="Index">
        /// The index.
        /// </param>
        private void SetCurrentCellAfterReturnItemInsert(int Index)
        {
            // afterAddingItemToGrid decides where the cursor lands: NewLine sends Home then Page
            // Down keystrokes, while the other two move straight to that row's quantity or price
            // cell. Any other value leaves the cell unchanged.
            if (afterAddingItemToGrid == AfterAddingItemToGrid.NewLine)
            {
                SendKeys.Send("{HOME}");
                SendKeys.Send("{PGDN}");
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.QtyColumn)
            {
                grdTransReturn.CurrentCell = grdTransReturn[cTransReturnQtyToReturn.Index, Index];
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.PriceColumn)
            {
                grdTransReturn.CurrentCell = grdTransReturn[cTransReturnUnitPrice.Index, Index];
            }
        }
    }
}
