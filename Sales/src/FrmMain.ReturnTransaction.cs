/*
 * Saves a cash refund, credit note or IBT return from the return grid to MySQL, and supplies the
 * modal coloured message box used by the main form. DoReturnTransaction first reserves the next
 * number with a locking read and commits an empty header row. It then gathers client, stock,
 * linked-item, original-sale, line, header, invoice and receipt statements into one batch string
 * and runs it in a second transaction. On failure it rolls back and writes the error into the
 * reserved row. InitializeMessage must run before ShowMessage, which shows FrmMessage modally and
 * reads back the msgReturn field that the button and key handlers set.
 */
using FastReport;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Program
{
    public partial class FrmMain : Form
    {
        #region Methods

        //----------Transactions----------

        private string DoReturnTransaction(TransType transType)
        {
            // The wait cursor is restored in the finally block, whether the save succeeds or
            // fails.
            Cursor = Cursors.WaitCursor;

            // Each return type has its own header table, and its lines go into the matching
            // "_items" table, for example "credit_notes_items". Any other TransType leaves the
            // name empty.
            string tblName = string.Empty;

            if (transType == TransType.CashRefund)
                tblName = "cash_refunds";
            else if (transType == TransType.CreditNote)
                tblName = "credit_notes";
            else if (transType == TransType.IbtReturn)
                tblName = "ibt_returns";

            // sb collects the whole batch, which runs as one command. The other builders each
            // gather one kind of statement and are appended to sb at fixed points, so the
            // statement order is: client, stock and sale-line links, item inserts, header,
            // invoice, receipt.
            StringBuilder sb = new StringBuilder();
            // Holds only the comma-separated SET list for the header row, which is wrapped in an
            // UPDATE near the end.
            StringBuilder sbTransaction = new StringBuilder();
            // Gathers one INSERT per returned line. These are appended to sb only after the loop,
            // behind every stock and link update.
            StringBuilder sbItems = new StringBuilder();
            // Used only for cash refunds.
            StringBuilder sbReceipts = new StringBuilder();
            // Filled for one grid row at a time and flushed into sb right after that row's linked
            // stock updates.
            StringBuilder sbItemMaintenance = new StringBuilder();

            // The number is read with a locking read in the transaction that inserts it, so two
            // workstations cannot take one number: a concurrent save waits until this one's empty
            // row is committed.
            MySqlTransaction transaction = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            // Binds the command to this transaction so the locking read and the insert below both
            // belong to it.
            cmmMySql.Transaction = transaction;

            // IFNULL gives 1 when the company has no rows in this table yet. Otherwise the number
            // is the highest plus one, for example 41 becomes 42.
            cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM {0} WHERE CompanyID = {1} FOR UPDATE", tblName, companyID);

            int transID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            try
            {
                // The empty row is committed before the batch, so a rollback of the batch leaves it
                // for the error note. The UPDATE built below fills it in.
                cmmMySql.CommandText = string.Format("INSERT INTO {0} SET CompanyID = {1}, TransID = {2};", tblName, companyID, transID);
                cmmMySql.ExecuteNonQuery();
                transaction.Commit();
                // The first transaction is finished, so the batch needs a new one and the command
                // must be pointed at it.
                transaction = cnnMySql.BeginTransaction();
                cmmMySql.Transaction = transaction;

                //---------UPDATE Client---------
                if (transType == TransType.CashRefund)
                {
                    // A cash refund only stamps the client's dates. The account balance is not
                    // touched.
                    sb.AppendFormat(
                        "UPDATE clients SET LastCashTransDate = NOW(), LastCashRefundDate = NOW() " +
                        "WHERE ClientID = {0} AND CompanyID = {1};",
                        clientID_Return, companyID);
                }
                else if (transType == TransType.CreditNote || transType == TransType.IbtReturn)
                {
                    // Account returns reduce the balance by the inclusive total, for example
                    // TotalDue 500.00 minus 115.00 leaves 385.00. Spaces are removed from the
                    // label so a grouped value such as "1 150.00" parses.
                    sb.AppendFormat(
                        "UPDATE clients SET TotalDue = TotalDue - {0}, LastAccountTransDate = NOW(), LastCreditNoteDate = NOW() " +
                        "WHERE ClientID = {1} AND CompanyID = {2};",
                        Convert.ToDecimal(lblTransReturnTotalIncl.Text.Replace(" ", "")), clientID_Return, companyID);
                }

                // currentLine is the cost of one returned line. totalCost sums these lines for the
                // header of cash refunds and credit notes.
                decimal currentLine = 0;
                decimal totalCost = 0;

                foreach (DataGridViewRow row in grdTransReturn.Rows)
                {
                    // Rows without a product code, such as a blank new row, are skipped. Rows
                    // whose return quantity is zero are skipped as well.
                    if (grdTransReturn[cTransReturnProductCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        if (Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                        {
                            // RelatedID ties the line to the header row through the reserved
                            // transID.
                            sbItems.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", tblName, transID.ToString());
                            sbItems.AppendFormat("CompanyID = '{0}', ", companyID);
                            sbItems.AppendFormat("ClientID = '{0}', ", clientID_Return);
                            sbItems.AppendFormat("ProductID = '{0}', ", grdTransReturn[cTransReturnProductID.Index, row.Index].Value.ToString());
                            sbItems.AppendFormat("SalesRep = '{0}', ", MySqlHelper.EscapeString(origUser));
                            sbItems.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            sbItems.AppendFormat("IsProduct = {0}, ", grdTransReturn[cTransReturnIsProduct.Index, row.Index].Value.ToString());
                            sbItems.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString(grdTransReturn[cTransReturnProductCode.Index, row.Index].Value.ToString()));
                            sbItems.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString(grdTransReturn[cTransReturnDescription.Index, row.Index].Value.ToString()));
                            sbItems.AppendFormat("Qty = {0}, ", Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString().Replace(" ", "")));
                            sbItems.AppendFormat("QtyAvailable = {0}, ", Convert.ToDecimal(grdTransReturn[cTransReturnQtyAvailable.Index, row.Index].Value.ToString().Replace(" ", "")));

                            // The cost of a line is cost price times returned quantity, for
                            // example 12.50 × 4 = 50.00, which is also added to totalCost.
                            currentLine = Convert.ToDecimal(grdTransReturn[cTransReturnCostPrice.Index, row.Index].Value.ToString().Replace(" ", "")) *
                                Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString().Replace(" ", ""));

                            totalCost += currentLine;

                            sbItems.AppendFormat("TotalCost = {0}, ", currentLine);

                            // IBT return lines store no selling totals, VAT or promotion flag.
                            if (transType == TransType.CashRefund || transType == TransType.CreditNote)
                            {
                                // confShowExcl says which figure the Total column holds, and the
                                // other is derived from the tax. With Total 100 and tax 15: when
                                // excl is shown, Excl is 100 and Incl is 115. Otherwise Total is
                                // 115 and Excl becomes 115 − 15 = 100.
                                if (confShowExcl)
                                {
                                    sbItems.AppendFormat("TotalSellingExcl = {0}, ", Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString().Replace(" ", "")));
                                    sbItems.AppendFormat("TotalSellingIncl = {0}, ",
                                        (Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString().Replace(" ", "")) +
                                        Convert.ToDecimal(grdTransReturn[cTransReturnTotalTax.Index, row.Index].Value.ToString().Replace(" ", ""))).ToString());
                                }
                                else
                                {
                                    sbItems.AppendFormat("TotalSellingExcl = {0}, ",
                                        (Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString().Replace(" ", "")) -
                                        Convert.ToDecimal(grdTransReturn[cTransReturnTotalTax.Index, row.Index].Value.ToString().Replace(" ", ""))).ToString());
                                    sbItems.AppendFormat("TotalSellingIncl = {0}, ", Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString().Replace(" ", "")));
                                }

                                sbItems.AppendFormat("TotalVAT = {0}, ", Convert.ToDecimal(grdTransReturn[cTransReturnTotalTax.Index, row.Index].Value.ToString().Replace(" ", "")));
                                sbItems.AppendFormat("IsOnPromotion = {0}, ", grdTransReturn[cTransReturnIsOnPromotion.Index, row.Index].Value.ToString());
                            }

                            // Reason closes each INSERT with ";\r\n", so it must remain the last
                            // field added for a line.
                            sbItems.AppendFormat("Reason = '{0}';\r\n ", MySqlHelper.EscapeString(grdTransReturn[cTransReturnReason.Index, row.Index].EditedFormattedValue.ToString()));

                            // Only rows flagged IsProduct "1" go back into stock.
                            if (grdTransReturn[cTransReturnIsProduct.Index, row.Index].Value.ToString() == "1")
                            {
                                sb.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE ProductID = {1} AND CompanyID = {2};",
                                    Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString().Replace(" ", "")),
                                    grdTransReturn[cTransReturnProductID.Index, row.Index].Value.ToString(),
                                    companyID);
                            }

                            // Appends this return's number plus a space to the original sale
                            // line's ID list and adds the returned quantity. The line is matched
                            // on relatedNo and ProductID, so an ID list "12 " becomes "12 42 ".
                            if (transType == TransType.CashRefund)
                            {
                                sb.AppendFormat("UPDATE cash_sales_items SET RelCashRefundIDs = CONCAT(RelCashRefundIDs, '{0} '), RelCashRefundQtys = RelCashRefundQtys + {1} WHERE CompanyID = {2} AND RelatedID = {3} AND ProductID = {4};",
                                    transID,
                                    Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString().Replace(" ", "")),
                                    companyID,
                                    relatedNo,
                                    grdTransReturn[cTransReturnProductID.Index, row.Index].Value.ToString());
                            }
                            else if (transType == TransType.CreditNote)
                            {
                                sb.AppendFormat("UPDATE credit_sales_items SET RelCreditNoteIDs = CONCAT(RelCreditNoteIDs, '{0} '), RelCreditNoteQtys = RelCreditNoteQtys + {1} WHERE CompanyID = {2} AND RelatedID = {3} AND ProductID = {4};",
                                    transID,
                                    Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString().Replace(" ", "")),
                                    companyID,
                                    relatedNo,
                                    grdTransReturn[cTransReturnProductID.Index, row.Index].Value.ToString());
                            }
                            else if (transType == TransType.IbtReturn)
                            {
                                sb.AppendFormat("UPDATE ibt_items SET RelIBTreturnIDs = CONCAT(RelIBTreturnIDs, '{0} '), RelIBTreturnQtys = RelIBTreturnQtys + {1} WHERE CompanyID = {2} AND RelatedID = {3} AND ProductID = {4};",
                                    transID,
                                    Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString().Replace(" ", "")),
                                    companyID,
                                    relatedNo,
                                    grdTransReturn[cTransReturnProductID.Index, row.Index].Value.ToString());
                            }

                            //---------Linked Items---------
                            if (linkedItemsOptions == LinkedItemsOptions.Hide)
                            {
                                // When linked items are hidden, the active products linked to this
                                // main item are restocked as well. This query runs at once inside
                                // the open transaction rather than as part of the batch.
                                cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, " +
                                    "p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink " +
                                    "FROM products p, linked_items l " +
                                    "WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) " +
                                    "AND l.MainItemID = {1} AND Status = 'Active'", companyID, grdTransReturn[cTransReturnProductID.Index, row.Index].EditedFormattedValue.ToString());

                                drMySql = cmmMySql.ExecuteReader();

                                bool foundRows = false;

                                if (drMySql.HasRows)
                                {
                                    foundRows = true;

                                    while (drMySql.Read())
                                    {
                                        // Values are added to linkedItems by position, so their
                                        // order must match its columns, which are read back below
                                        // by names such as "LinkedItemID" and "QtyToLink". The
                                        // restock quantity is QtyToLink × returned quantity, for
                                        // example 2 × 3 = 6.
                                        linkedItems.Rows.Add(new object[]
                                    {
                                        drMySql.GetString("ProductID"),
                                        drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")),
                                        drMySql.GetString("ProductCode"),
                                        drMySql.GetString("Description"),
                                        drMySql.GetString("CostPrice"),
                                        drMySql.GetString("SellingPrice"),
                                        drMySql.GetString("SellingPriceIncl"),
                                        drMySql.GetDecimal("QtyAvailable"),
                                        drMySql.GetString("IsProduct"),

                                    });
                                    }
                                }

                                // The reader is closed before cmmMySql runs any further command on
                                // the same connection.
                                drMySql.Close();

                                if (foundRows)
                                {
                                    foreach (DataRow linkedRow in linkedItems.Rows)
                                    {
                                        // Restocks the linked product by the scaled quantity
                                        // stored in QtyToLink.
                                        sb.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE CompanyID = {1} AND ProductID = {2};",
                                            (decimal)linkedRow["QtyToLink"], companyID, (string)linkedRow["LinkedItemID"]);

                                        sbItemMaintenance.Append("INSERT INTO item_maintenance SET ");
                                        sbItemMaintenance.AppendFormat("ProductID = '{0}', ", (string)linkedRow["LinkedItemID"]);
                                        sbItemMaintenance.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString((string)linkedRow["ProductCode"]));
                                        sbItemMaintenance.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString((string)linkedRow["Description"]));
                                        sbItemMaintenance.AppendFormat("CostPrice = {0}, ", (string)linkedRow["CostPrice"]);
                                        sbItemMaintenance.AppendFormat("SellingPrice = {0}, ", (string)linkedRow["SellingPrice"]);
                                        sbItemMaintenance.AppendFormat("SellingPriceIncl = {0}, ", (string)linkedRow["SellingPriceIncl"]);
                                        sbItemMaintenance.AppendFormat("QtyAvailable = {0}, ", (decimal)linkedRow["QtyAvailable"]);
                                        // QtyFound is the stock read before this batch plus the
                                        // restocked amount, for example 10 + 6 = 16. QtyAvailable
                                        // logs the stock as it was before the change.
                                        sbItemMaintenance.AppendFormat("QtyFound = {0}, ", ((decimal)linkedRow["QtyAvailable"] + (decimal)linkedRow["QtyToLink"]));
                                        sbItemMaintenance.AppendFormat("IsProduct = {0}, ", (string)linkedRow["IsProduct"]);
                                        sbItemMaintenance.AppendFormat("CompanyID = '{0}', ", companyID);

                                        // The Reason text names the kind of return that moved the
                                        // linked item.
                                        if (transType == TransType.CashRefund)
                                            sbItemMaintenance.Append("Reason = 'Linked Item - Cash Refund', ");
                                        else if (transType == TransType.CreditNote)
                                            sbItemMaintenance.Append("Reason = 'Linked Item - Credit Note', ");
                                        else if (transType == TransType.IbtReturn)
                                            sbItemMaintenance.Append("Reason = 'Linked Item - IBT Return', ");

                                        // Note stores the return's number, so the log entry can be
                                        // traced back to it.
                                        sbItemMaintenance.AppendFormat("Note = '{0}', ", transID.ToString());
                                        sbItemMaintenance.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        // The user is left empty when the program is not running
                                        // in multi-user mode.
                                        sbItemMaintenance.AppendFormat("`User` = '{0}';", MySqlHelper.EscapeString(isMultiUser ? currentUserName : string.Empty));
                                    }

                                    // Clearing the builder and linkedItems here means the next
                                    // grid row starts with none of this row's linked items.
                                    sb.Append(sbItemMaintenance.ToString());
                                    sbItemMaintenance.Clear();
                                    linkedItems.Clear();
                                }
                            }
                        }
                    }
                }

                // The line INSERTs enter the batch only here, after every stock and link update
                // from the loop.
                sb.Append(sbItems.ToString());

                // Every field ends with ", " except the last one added below (TotalIncl, or
                // StatementNote for IBT), because the list goes straight into SET. Any new field
                // must keep that pattern.
                sbTransaction.AppendFormat("CompanyID = '{0}', ", companyID);
                sbTransaction.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sbTransaction.AppendFormat("ComputerName = '{0}', ", MySqlHelper.EscapeString(GetComputerName()));
                sbTransaction.AppendFormat("SalesRep = '{0}', ", MySqlHelper.EscapeString(origUser));

                // Cash refund headers carry no MainClientID.
                if (transType == TransType.CreditNote || transType == TransType.IbtReturn)
                    sbTransaction.AppendFormat("MainClientID = '{0}', ", mainClientID_Return);

                sbTransaction.AppendFormat("ClientID = '{0}', ", clientID_Return);
                sbTransaction.AppendFormat("ClientNumber = '{0}', ", MySqlHelper.EscapeString(clientNumber_Return));
                sbTransaction.AppendFormat("ClientName = '{0}', ", MySqlHelper.EscapeString(clientName_Return));
                sbTransaction.AppendFormat("Custom1 = '{0}', ", MySqlHelper.EscapeString(custom1));
                sbTransaction.AppendFormat("Custom2 = '{0}', ", MySqlHelper.EscapeString(custom2));
                sbTransaction.AppendFormat("Custom3 = '{0}', ", MySqlHelper.EscapeString(custom3));
                sbTransaction.AppendFormat("Custom4 = '{0}', ", MySqlHelper.EscapeString(custom4));
                sbTransaction.AppendFormat("Custom5 = '{0}', ", MySqlHelper.EscapeString(custom5));
                sbTransaction.AppendFormat("Custom6 = '{0}', ", MySqlHelper.EscapeString(custom6));
                sbTransaction.AppendFormat("RelatedTransID = '{0}', ", relatedNo);

                if (transType == TransType.CashRefund)
                {
                    // Rounding is the inclusive total minus (excl + VAT), all read from the
                    // labels. For example, 115.00 − (99.98 + 15.00) = 0.02.
                    sbTransaction.AppendFormat("Rounding = '{0}', ",
                        (Convert.ToDecimal(lblTransReturnTotalIncl.Text.Replace(" ", "")) -
                        (Convert.ToDecimal(lblTransReturnTotalExcl.Text.Replace(" ", "")) +
                        Convert.ToDecimal(lblTransReturnTotVat.Text.Replace(" ", "")))));
                }

                if (transType == TransType.CashRefund || transType == TransType.CreditNote)
                {
                    // Uses the cost summed from the returned lines.
                    sbTransaction.AppendFormat("TotalCost = '{0}', ", totalCost.ToString().Replace(" ", ""));
                    sbTransaction.AppendFormat("TotalExcl = '{0}', ", Convert.ToDecimal(lblTransReturnTotalExcl.Text.Replace(" ", "")));
                    sbTransaction.AppendFormat("TotalVAT = '{0}', ", Convert.ToDecimal(lblTransReturnTotVat.Text.Replace(" ", "")));
                    sbTransaction.AppendFormat("TotalIncl = '{0}'", Convert.ToDecimal(lblTransReturnTotalIncl.Text.Replace(" ", "")));

                    // This field starts with its own comma because TotalIncl has no trailing one.
                    if (transType == TransType.CreditNote)
                        sbTransaction.AppendFormat(", StatementNote = 'CN - {0}'", MySqlHelper.EscapeString(txtStatementNote.Text));
                }
                else if (transType == TransType.IbtReturn)
                {
                    // The IBT header's TotalCost takes the inclusive total label, not the summed
                    // line cost.
                    sbTransaction.AppendFormat("TotalCost = '{0}', ", Convert.ToDecimal(lblTransReturnTotalIncl.Text.Replace(" ", "")));
                    sbTransaction.AppendFormat("StatementNote = 'IBT Return - {0}'", MySqlHelper.EscapeString(txtStatementNote.Text));
                }

                // Fills in the empty row committed earlier, matched by the reserved transID and
                // company.
                sb.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};",
                    tblName, sbTransaction.ToString(), transID, companyID);

                //----------INVOICES----------

                if (transType == TransType.CreditNote)
                {
                    // Links the credit note to the original credit sale by appending its number
                    // and adding its inclusive total. For example, TotalCrNotesIncl 200.00 plus
                    // 115.00 becomes 315.00.
                    sb.AppendFormat("UPDATE credit_sales SET RelCrNoteIDs = CONCAT(RelCrNoteIDs, '{0} '), TotalCrNotesIncl = TotalCrNotesIncl + {1} WHERE TransID = {2} AND CompanyID = {3};",
                        transID, Convert.ToDecimal(lblTransReturnTotalIncl.Text.Replace(" ", "")), relatedNo, companyID);
                }
                else if (transType == TransType.IbtReturn)
                {
                    // Does the same for the original IBT: appends the return number and adds the
                    // inclusive total to TotalReturnsIncl.
                    sb.AppendFormat("UPDATE ibt SET RelReturnIDs = CONCAT(RelReturnIDs, '{0} '), TotalReturnsIncl = TotalReturnsIncl + {1} WHERE TransID = {2} AND CompanyID = {3};",
                        transID, Convert.ToDecimal(lblTransReturnTotalIncl.Text.Replace(" ", "")), relatedNo, companyID);
                }

                //----------RECEIPTS----------

                if (transType == TransType.CashRefund)
                {
                    // The next receipt number counts only receipts with IsForAccount = 0. For
                    // example, a highest number of 310 gives 311, and 1 is used when there are
                    // none.
                    cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM receipts WHERE IsForAccount = 0 AND CompanyID = " + companyID;

                    int receiptTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                    sbReceipts.AppendFormat("INSERT INTO receipts SET CompanyID = '{0}', ", companyID);
                    // SalesID is filled with origInvoiceNo, while the refund itself is referenced
                    // only through the client and amount.
                    sbReceipts.AppendFormat("SalesID = '{0}', ", origInvoiceNo);
                    sbReceipts.AppendFormat("TransID = '{0}', ", receiptTransID);
                    sbReceipts.AppendFormat("ClientID = '{0}', ", clientID_Return);
                    sbReceipts.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sbReceipts.AppendFormat("ClientNumber = '{0}', ", MySqlHelper.EscapeString(clientNumber_Return));
                    sbReceipts.AppendFormat("ClientName = '{0}', ", MySqlHelper.EscapeString(clientName_Return));
                    // The refund is recorded as a negative payment, so 115.00 is saved as -115.00.
                    sbReceipts.AppendFormat("AmountPaid = {0}, ", (Convert.ToDecimal(lblTransReturnTotalIncl.Text.Replace(" ", "")) * -1).ToString().Replace(" ", ""));
                    // The payment method is taken from the caption of the return-method button.
                    sbReceipts.AppendFormat("PaymentMethod = '{0}', ", MySqlHelper.EscapeString(btnReturnMethod.Text));
                    sbReceipts.AppendFormat("SalesRep = '{0}';\r\n", MySqlHelper.EscapeString(isMultiUser ? currentUserName : string.Empty));

                    sb.Append(sbReceipts.ToString());
                }

                // Writes the full batch to console output.
                Console.WriteLine(sb.ToString());

                // All statements run as one multi-statement command. If any of them fails, the
                // exception goes to the catch, whose rollback undoes everything this transaction
                // did.
                cmmMySql.CommandText = sb.ToString();
                cmmMySql.ExecuteNonQuery();

                transaction.Commit();

                // On success the result is "|" followed by the number, for example "|42". On
                // failure the method returns the error message text instead.
                return "|" + transID.ToString();
            }
            catch (Exception ex)
            {
                // The reader may still be open if the failure happened while linked items were
                // being read. It has to be closed before more commands can run.
                if (!drMySql.IsClosed)
                    drMySql.Close();

                // Undoes the batch. The empty header row committed earlier stays in place.
                transaction.Rollback();

                try
                {
                    // Stores the error in the reserved row's SlipNote. Apostrophes are changed to
                    // backticks so the message fits inside the quoted literal.
                    cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}",
                        tblName, ex.Message.Replace("'", "`"), transID, companyID);

                    cmmMySql.ExecuteNonQuery();
                    // The caller receives the original exception's message, not a number.
                    return ex.Message;
                }
                catch (MySqlException mex)
                {
                    // If writing the note fails with a MySqlException, the write is tried once
                    // more with that error's text. A second failure is ignored and the database
                    // message is returned. Other exception types raised here are not caught.
                    cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}",
                        tblName, mex.Message.Replace("'", "`"), transID, companyID);

                    try
                    {
                        cmmMySql.ExecuteNonQuery();
                    }
                    catch (MySqlException)
                    {
                    }
                    return mex.Message;
                }
            }
            finally
            {
                // Runs after the return value has been chosen, on both success and failure.
                Cursor = Cursors.Default;

                //---------Containers---------
                sbTransaction.Clear();
                // linkedItems is shared form state, so it is cleared together with the builders
                // and the next call starts empty.
                sbReceipts.Clear();
                sbItems.Clear();
                sbItemMaintenance.Clear();
                linkedItems.Clear();
                sb.Clear();
            }
        }

        #endregion

        #region Messages

        /// <summary>
        /// Builds FrmMessage as a borderless 260-pixel form holding TlpMessage. Each call adds one
        /// more KeyDown and Click handler, so it must run once, before ShowMessage.
        /// </summary>
        private void InitializeMessage()
        {
            FrmMessage.ShowInTaskbar = false;
            FrmMessage.FormBorderStyle = FormBorderStyle.None;
            FrmMessage.BackColor = Color.Green;
            FrmMessage.Height = 260;
            FrmMessage.Controls.Add(TlpMessage);
            FrmMessage.StartPosition = FormStartPosition.Manual;
            // KeyPreview lets the form's KeyDown see Escape whichever button has focus.
            FrmMessage.KeyPreview = true;
            FrmMessage.KeyDown += new KeyEventHandler(FrmMessage_KeyDown);

            //TableLayoutPanel
            TlpMessage.Dock = DockStyle.Fill;
            TlpMessage.AutoSize = true;
            TlpMessage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Column 0 and column 7 are margins, column 1 holds the labels, columns 2, 4 and 6
            // size to the buttons, and columns 3 and 5 are 5-pixel gaps. The 50:150:50 percentages
            // split the leftover width 20%, 60%, 20%.
            TlpMessage.ColumnCount = 8;
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 150F));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TlpMessage.Controls.Add(LblMessage, 1, 1);
            TlpMessage.Controls.Add(LblSubMessage, 1, 2);
            TlpMessage.Controls.Add(BtnMessageOK, 2, 3);
            TlpMessage.Controls.Add(BtnMessageCancel, 4, 3);
            TlpMessage.Controls.Add(BtnMessageClose, 6, 3);
            TlpMessage.Name = "tlpMessage";
            // Rows 0 and 4 are 40-pixel bands, rows 1 and 2 share the remaining height for the two
            // labels, and row 3 sizes to the buttons.
            TlpMessage.RowCount = 5;
            TlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            TlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TlpMessage.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            TlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));

            //LblMessage
            LblMessage.Anchor = AnchorStyles.Left;
            LblMessage.AutoSize = true;
            // Spanning columns 1 and 2 lets long text run over the OK button's column.
            TlpMessage.SetColumnSpan(LblMessage, 2);
            LblMessage.Font = new Font("Segoe UI", 20F);
            LblMessage.ForeColor = Color.WhiteSmoke;
            LblMessage.Location = new Point(123, 71);
            LblMessage.Size = new Size(139, 37);
            LblMessage.Text = string.Empty;

            //LblSubMessage
            LblSubMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            LblSubMessage.AutoSize = true;
            TlpMessage.SetColumnSpan(LblSubMessage, 2);
            LblSubMessage.Font = new Font("Segoe UI", 11F);
            LblSubMessage.ForeColor = Color.WhiteSmoke;
            LblSubMessage.Location = new Point(123, 71);
            LblSubMessage.Size = new Size(139, 37);
            LblSubMessage.Text = string.Empty;
            // The 25-pixel left margin indents the sub-message under the main message.
            LblSubMessage.Margin = new Padding(25, 0, 0, 0);

            //BtnMessageOK
            BtnMessageOK.Anchor = AnchorStyles.None;
            BtnMessageOK.AutoSize = true;
            BtnMessageOK.FlatStyle = FlatStyle.Flat;
            BtnMessageOK.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            BtnMessageOK.FlatAppearance.BorderColor = Color.WhiteSmoke;
            BtnMessageOK.FlatAppearance.BorderSize = 2;
            // The "&" sets Alt+O as the shortcut, because UseMnemonic is on.
            BtnMessageOK.Text = "&OK";
            BtnMessageOK.Font = new Font("Segoe UI", 11F);
            BtnMessageOK.TextAlign = ContentAlignment.MiddleCenter;
            BtnMessageOK.ForeColor = Color.White;
            BtnMessageOK.BackColor = Color.Gray;
            BtnMessageOK.Width = 120;
            BtnMessageOK.Height = 45;
            // The default tab order is OK, Cancel, Close. ShowMessage moves the first visible
            // button to index 0.
            BtnMessageOK.TabIndex = 0;
            BtnMessageOK.UseMnemonic = true;
            BtnMessageOK.Click += new EventHandler(BtnMessageOK_Click);

            //BtnMessageCancel
            BtnMessageCancel.Anchor = AnchorStyles.None;
            BtnMessageCancel.AutoSize = true;
            BtnMessageCancel.FlatStyle = FlatStyle.Flat;
            BtnMessageCancel.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            BtnMessageCancel.FlatAppearance.BorderColor = Color.WhiteSmoke;
            BtnMessageCancel.FlatAppearance.BorderSize = 2;
            BtnMessageCancel.Text = "&Cancel";
            BtnMessageCancel.Font = new Font("Segoe UI", 11F);
            BtnMessageCancel.TextAlign = ContentAlignment.MiddleCenter;
            BtnMessageCancel.ForeColor = Color.White;
            BtnMessageCancel.BackColor = Color.Gray;
            BtnMessageCancel.Width = 120;
            BtnMessageCancel.Height = 45;
            BtnMessageCancel.TabIndex = 1;
            BtnMessageCancel.UseMnemonic = true;
            BtnMessageCancel.Click += new EventHandler(BtnMessageCancel_Click);

            //BtnMessageClose
            BtnMessageClose.Anchor = AnchorStyles.None;
            BtnMessageClose.AutoSize = true;
            BtnMessageClose.FlatStyle = FlatStyle.Flat;
            BtnMessageClose.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            BtnMessageClose.FlatAppearance.BorderColor = Color.WhiteSmoke;
            BtnMessageClose.FlatAppearance.BorderSize = 2;
            BtnMessageClose.Text = "&Close";
            BtnMessageClose.Font = new Font("Segoe UI", 11F);
            BtnMessageClose.TextAlign = ContentAlignment.MiddleCenter;
            BtnMessageClose.ForeColor = Color.White;
            BtnMessageClose.BackColor = Color.Gray;
            BtnMessageClose.Width = 120;
            BtnMessageClose.Height = 45;
            BtnMessageClose.TabIndex = 2;
            BtnMessageClose.UseMnemonic = true;
            BtnMessageClose.Click += new EventHandler(BtnMessageClose_Click);
        }

        //okButtonText         - the text that will be displayed in the OK Button
        //cancelButtonText     - the text that will be displayed in the Cancel Button
        //okButtonVisible      - if the OK button will be visible
        //cancelButtonVisible  - if the cancel button will be visible
        //closeButtonVissible  - if the close button will be visible
        private MessageReturn ShowMessage(string message, string subMessage,
            string okButtonText, string cancelButtonText,
            bool okButtonVisible, bool cancelButtonVisible, bool closeButtonVissible,
            MessageColor msgColor)
        {
            // Any MessageColor other than Green, Blue or Red keeps the previous background.
            if (msgColor == MessageColor.Green)
                FrmMessage.BackColor = Color.FromArgb(0, 127, 36);
            else if (msgColor == MessageColor.Blue)
                FrmMessage.BackColor = Color.FromArgb(14, 93, 178);
            else if (msgColor == MessageColor.Red)
                FrmMessage.BackColor = Color.FromArgb(229, 0, 0);

            LblMessage.Text = message;
            LblSubMessage.Text = subMessage;

            BtnMessageOK.Text = okButtonText;
            BtnMessageOK.Visible = okButtonVisible;

            BtnMessageCancel.Text = cancelButtonText;
            BtnMessageCancel.Visible = cancelButtonVisible;
            // The Close button keeps the fixed "&Close" text; only its visibility changes.
            BtnMessageClose.Visible = closeButtonVissible;

            // The box spans the main form's width and left edge. Top is half the main form's
            // height minus half the box's, so 800 and 260 give 400 − 130 = 270.
            FrmMessage.Width = Width;
            FrmMessage.Left = Left;
            FrmMessage.Top = Height / 2 - FrmMessage.Height / 2;

            // The first visible button, checked in the order OK, Cancel, Close, gets TabIndex 0
            // and so takes the initial focus.
            if (okButtonVisible)
                BtnMessageOK.TabIndex = 0;
            else if (cancelButtonVisible)
                BtnMessageCancel.TabIndex = 0;
            else if (closeButtonVissible)
                BtnMessageClose.TabIndex = 0;

            // ShowDialog blocks until a handler hides the form, because hiding a modal form ends
            // ShowDialog.
            FrmMessage.ShowDialog(this);

            // Returns focus to the main form after the dialog closes.
            Focus();

            // msgReturn is set by the handler that closed the box, and any value other than OK or
            // Cancel maps to NA. The Close button exits the application instead of returning here.
            if (msgReturn == MessageReturn.OK)
                return MessageReturn.OK;
            else if (msgReturn == MessageReturn.Cancel)
                return MessageReturn.Cancel;
            else
                return MessageReturn.NA;
        }

        /// <summary>
        /// Escape acts as the Close button when that button is visible, which exits the
        /// application. Otherwise it ends the dialog with NA. Other keys are ignored.
        /// </summary>
        void FrmMessage_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            if (keyCode == Keys.Escape)
            {
                if (BtnMessageClose.Visible)
                {
                    BtnMessageClose.PerformClick();
                }
                else
                {
                    msgReturn = MessageReturn.NA;
                    FrmMessage.DialogResult = DialogResult.Cancel;
                    FrmMessage.Hide();
                }
            }
        }

        void BtnMessageOK_Click(object sender, EventArgs e)
        {
            // msgReturn is set before hiding, so ShowMessage can read it once ShowDialog returns.
            msgReturn = MessageReturn.OK;
            FrmMessage.DialogResult = DialogResult.OK;
            FrmMessage.Hide();
        }

        void BtnMessageCancel_Click(object sender, EventArgs e)
        {
            // The Cancel choice follows the same pattern: msgReturn is set first, then the form is
            // hidden.
            msgReturn = MessageReturn.Cancel;
            FrmMessage.DialogResult = DialogResult.Cancel;
            FrmMessage.Hide();
        }

        void BtnMessageClose_Click(object sender, EventArgs e)
        {
            // Ends the whole program: the message form and the drop-down menu form are closed
            // first, then Application.Exit runs.
            FrmMessage.Close();
            frmDropDownMenu.Close();
            Application.Exit();
        }

        #endregion
    }
}
