/*
 * Saves a new sales document (cash or credit invoice, quotation, proforma invoice, IBT or sales
 * order) for the current company from the form's fields and grids. It takes the next TransID for
 * the document's table, then collects every statement in one SQL batch: an INSERT of a bare row, a
 * client update for invoices and IBTs, the item lines from AppendTransItems, an UPDATE that fills
 * the header, and receipts for a cash invoice's payments. The batch runs in one call inside a
 * database transaction and is committed; on success the result is "|" followed by the new TransID,
 * on failure it is rolled back and the error's message is returned. Values added through
 * AddCommandParam sit on cmmMySql until the batch runs, and the finally block clears them with the
 * builders and linkedItems.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class FrmMain
    {
        /// <summary>
        /// add invoice
        /// </summary>
        /// <param name="transType"></param>
        /// <returns></returns>
        private string AddTransaction(TransType transType)
        {
            //disable this form and show the cursor
            this.Cursor = Cursors.WaitCursor;
            string sTableName = string.Empty;
            // Only these six types are handled; for any other type the table name stays empty.
            // Item lines go to the matching "<table>_items" table.
            if (transType == TransType.CashInvoice) { sTableName = "cash_sales"; }
            else if (transType == TransType.CreditInvoice) { sTableName = "credit_sales"; }
            else if (transType == TransType.Quotation) { sTableName = "quotations"; }
            else if (transType == TransType.ProformaInvoice) { sTableName = "proforma_invoices"; }
            else if (transType == TransType.IBT) { sTableName = "ibt"; }
            else if (transType == TransType.SalesOrder) { sTableName = "sales_orders"; }

            // MySqlQuery collects the whole batch that runs at the end, MySqlFields holds the SET
            // list of the header UPDATE, and MySqlPayments holds one receipt INSERT at a time.
            StringBuilder MySqlQuery = new StringBuilder();
            StringBuilder MySqlFields = new StringBuilder();
            StringBuilder MySqlPayments = new StringBuilder();

            //get transaction id
            cmmMySql.Parameters.Clear();
            // IFNULL turns the NULL that MAX gives for a company with no rows into 1; with a
            // highest TransID of 41 the new document gets 42. This query runs before the
            // transaction begins.
            cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM {0} WHERE CompanyID = {1}", sTableName, companyID);
            int transactionID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            //build transaction for threaded query
            MySqlQuery.AppendFormat("INSERT INTO {0} SET CompanyID = {1}, TransID = {2};",
                sTableName, companyID, transactionID);


            //start transaction
            MySqlTransaction trans = cnnMySql.BeginTransaction();
            // From here on the receipt number queries and the final batch run on this connection
            // inside the transaction.
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = trans;
            try
            {
                //update client's last invoice date
                if (clientID_Invoice > 0)
                {
                    // Only invoices and IBTs change the client record, and only when an invoice
                    // client (ID above zero) is set.
                    if (transType == TransType.CreditInvoice || transType == TransType.CashInvoice || transType == TransType.IBT)
                    {
                        string MySqlClientUpdates = string.Empty;
                        string MySqlClientDebt = string.Empty;
                        string transdatefield = string.Empty;
                        string invoicedatefield = string.Empty;

                        if (transType == TransType.CashInvoice)
                        {
                            transdatefield = "LastCashTransDate";
                            invoicedatefield = "LastCashInvoiceDate";
                        }
                        else if (transType == TransType.CreditInvoice || transType == TransType.IBT)
                        {
                            transdatefield = "LastAccountTransDate";
                            invoicedatefield = "LastAccountInvoiceDate";
                            // Credit invoices and IBTs add the total to the client's TotalDue;
                            // cash invoices leave the debt alone. Spaces are stripped from the
                            // label so "1 250.00" goes in as 1250.00.
                            MySqlClientDebt = string.Format(", TotalDue = TotalDue + {0}", LblTrans_Total.Text.Replace(" ", ""));
                        }

                        //set clients field
                        MySqlClientUpdates = string.Format("{0} = NOW(), {1} = NOW()", transdatefield, invoicedatefield);

                        //record
                        MySqlQuery.AppendFormat("UPDATE clients SET {0}{1} WHERE ClientID = {2} AND CompanyID = {3};",
                            MySqlClientUpdates, MySqlClientDebt, clientID_Invoice, companyID);
                    }
                }

                //get items (the grid's lines, as an edited document saves them)
                decimal totProfit = AppendTransItems(MySqlQuery, transType, sTableName, transactionID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), false);

                //set query
                MySqlFields.AppendFormat("CompanyID = '{0}', ", companyID);
                MySqlFields.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                MySqlFields.AppendFormat("ComputerName = '{0}', ", MySqlHelper.EscapeString(GetComputerName()));
                // The sales rep is the current user only for multi-user companies; otherwise it is
                // written empty.
                MySqlFields.AppendFormat("SalesRep = '{0}', ", MySqlHelper.EscapeString(isMultiUser ? currentUserName : string.Empty));
                // MainClientID is written for these four types only, so cash invoices and sales
                // orders keep the column's stored default.
                if (transType == TransType.CreditInvoice || transType == TransType.IBT || transType == TransType.ProformaInvoice || transType == TransType.Quotation)
                    MySqlFields.AppendFormat("MainClientID = {0}, ", AddCommandParam("@MainClientID", mainClientID_Invoice));
                MySqlFields.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                // The @ClientNumber parameter added here is reused by every receipt INSERT below,
                // which names it without adding it again.
                MySqlFields.AppendFormat("ClientNumber = {0}, ", AddCommandParam("@ClientNumber", clientNumber_Invoice));
                MySqlFields.AppendFormat("ClientName = '{0}', ", MySqlHelper.EscapeString(clientName_Invoice));
                MySqlFields.AppendFormat("SlipNote = '{0}', ", MySqlHelper.EscapeString(txtTransSlipNote.Text));
                // Each custom field takes its text box, or the button's caption when the box is
                // empty.
                MySqlFields.AppendFormat("Custom1 = '{0}', ", MySqlHelper.EscapeString(txtCustom1.Text.Length > 0 ? txtCustom1.Text : btnCustom1.Text));
                MySqlFields.AppendFormat("Custom2 = '{0}', ", MySqlHelper.EscapeString(txtCustom2.Text.Length > 0 ? txtCustom2.Text : btnCustom2.Text));
                MySqlFields.AppendFormat("Custom3 = '{0}', ", MySqlHelper.EscapeString(txtCustom3.Text.Length > 0 ? txtCustom3.Text : btnCustom3.Text));
                MySqlFields.AppendFormat("Custom4 = '{0}', ", MySqlHelper.EscapeString(txtCustom4.Text.Length > 0 ? txtCustom4.Text : btnCustom4.Text));
                MySqlFields.AppendFormat("Custom5 = '{0}', ", MySqlHelper.EscapeString(txtCustom5.Text.Length > 0 ? txtCustom5.Text : btnCustom5.Text));
                MySqlFields.AppendFormat("Custom6 = '{0}', ", MySqlHelper.EscapeString(txtCustom6.Text.Length > 0 ? txtCustom6.Text : btnCustom6.Text));

                //stock IBT
                if (transType == TransType.IBT)
                {                    
                    //append
                    MySqlFields.AppendFormat("TotalCost = '{0}', ", LblTrans_Total.Text.Replace(" ", ""));
                }
                else
                {
                    // Invoices keep the cost of their lines too.
                    if (transType == TransType.CreditInvoice || transType == TransType.CashInvoice)
                        MySqlFields.AppendFormat("TotalCost = {0}, ", AddCommandParam("@TotalCost", totProfit));
                    // The totals come from the labels' text, with spaces removed, as quoted
                    // strings.
                    MySqlFields.AppendFormat("TotalExcl = '{0}', ", LblTrans_SubTotal.Text.Replace(" ", ""));
                    MySqlFields.AppendFormat("TotalVAT = '{0}', ", LblTrans_TotalVat.Text.Replace(" ", ""));
                    MySqlFields.AppendFormat("TotalIncl = '{0}', ", LblTrans_Total.Text.Replace(" ", ""));
                }

                // Only invoices carry a paid amount, the total of the payments.
                if (transType == TransType.CreditInvoice || transType == TransType.CashInvoice) { MySqlFields.AppendFormat("TotalPaid = '{0}', ", CalcTotPaid().ToString()); }
                // The statement note of a credit invoice is prefixed with "INV - ".
                if (transType == TransType.CreditInvoice) { MySqlFields.AppendFormat("StatementNote = 'INV - {0}', ", MySqlHelper.EscapeString(txtFlyOutStatementNote.Text)); }
                // A document converted from another (ExportTrans) keeps where it came from.
                if (exportTransNo.Length > 0 && transType != TransType.IBT)
                    MySqlFields.AppendFormat("ExportTransType = {0}, ExportTransNo = {1}, ", AddCommandParam("@ExportTransType", exportTransType), AddCommandParam("@ExportTransNo", exportTransNo));
                // This field ends the SET list, which is why it alone has no trailing comma after
                // it.
                MySqlFields.AppendFormat("DeliveryAddress = '{0}'", MySqlHelper.EscapeString(txtDeliveryAddress.Text));

                //record
                MySqlQuery.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};",
                    sTableName, MySqlFields.ToString(), transactionID, companyID);

                //get payments
                if (transType == TransType.CashInvoice)
                {
                    // Holds the receipt number to use next; it carries over between rows, so rows
                    // in one save don't repeat a number.
                    int TransID = 0;
                    foreach (DataGridViewRow PayRow in GrdPayments.Rows)
                    {
                        //get transaction id
                        cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM receipts WHERE CompanyID = " + companyID;
                        // The inserts run at the end, so each payment written takes the next number.
                        TransID = Math.Max(Convert.ToInt32(cmmMySql.ExecuteScalar()), TransID);

                        // The builder is emptied for each payment row, so a row without a paid
                        // date, or (one per payment method) without an amount, appends nothing.
                        MySqlPayments.Clear();
                        // With a sale of 95.00, 100.00 paid in the first row and a difference
                        // label of "-5.00", the first receipt records 100 + (-5) = 95.
                        decimal amountPaid = Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, PayRow.Index].Value.ToString().Replace(" ", ""));
                        // The change comes off the first payment, so the receipts add up to the sale.
                        if (PayRow.Index == 0 & lblTotDifference.Text[0] == '-')
                            amountPaid += Convert.ToDecimal(lblTotDifference.Text.Replace(" ", ""));

                        //record
                        if (GrdPayments[cPaymentsDatePaid.Index, PayRow.Index].EditedFormattedValue.ToString().Length > 0 && amountPaid > 0)
                        {
                            // Each receipt points back to the new document through SalesID.
                            MySqlPayments.AppendFormat("INSERT INTO receipts SET CompanyID = '{0}', ", companyID);
                            MySqlPayments.AppendFormat("SalesID = '{0}', ", transactionID.ToString());
                            MySqlPayments.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                            // The post-increment keeps numbers apart: if the query gives 8, this
                            // row takes 8 and TransID becomes 9; the next query still gives 8
                            // because nothing has been inserted yet, and Math.Max picks 9.
                            MySqlPayments.AppendFormat("TransID = '{0}', ", TransID++);
                            MySqlPayments.AppendFormat("Date = '{0}', ", MySqlHelper.EscapeString(GrdPayments[cPaymentsDatePaid.Index, PayRow.Index].Value.ToString()));
                            MySqlPayments.Append("ClientNumber = @ClientNumber, ");
                            MySqlPayments.AppendFormat("ClientName = '{0}', ", MySqlHelper.EscapeString(clientName_Invoice));
                            // The row index makes each amount parameter's name unique, e.g.
                            // @AmountPaid0 and @AmountPaid1.
                            MySqlPayments.AppendFormat("AmountPaid = {0}, ", AddCommandParam("@AmountPaid" + PayRow.Index, amountPaid));
                            MySqlPayments.AppendFormat("PaymentMethod = '{0}', ", MySqlHelper.EscapeString(GrdPayments[cPaymentsPaymentMethod.Index, PayRow.Index].Value.ToString()));
                            MySqlPayments.AppendFormat("SalesRep = '{0}', ", MySqlHelper.EscapeString(isMultiUser ? currentUserName : string.Empty));
                            MySqlPayments.Append("IsForAccount = 0;");
                        }
                        // A skipped row appends an empty string, because the builder was cleared
                        // at the top of the loop.
                        MySqlQuery.Append(MySqlPayments.ToString());
                    }
                }

                //run
                cmmMySql.CommandText = MySqlQuery.ToString();
                // One call runs every statement of the batch, using all parameters registered on
                // cmmMySql.
                cmmMySql.ExecuteNonQuery();

                // Commit is reached only if the whole batch succeeded; any exception before it
                // goes to the catch block.
                trans.Commit();

                //set return value
                return "|" + transactionID.ToString();
            }
            catch (Exception e)
            {
                // An open data reader on this connection would stop any further command on it, so
                // it is closed first.
                if (drMySql != null && !drMySql.IsClosed) { drMySql.Close(); }

                // The rollback undoes the client update, item lines, header and receipts together.
                trans.Rollback();

                //insert error back in record
                try
                {
                    // Apostrophes in the message become backticks so the text fits inside the
                    // quoted SQL literal.
                    cmmMySql.CommandText = string.Format("UPDATE {3} SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", e.Message.Replace("'", "`"), transactionID, companyID, sTableName);
                    cmmMySql.ExecuteNonQuery();

                    return e.Message;
                }
                catch (MySqlException err)
                {
                    // If writing the note fails with a MySqlException, the note is retried with
                    // that error's text. A failure of the retry is ignored, and the second error's
                    // message is returned instead of the first. An exception of any other type
                    // raised here is not caught.
                    cmmMySql.CommandText = string.Format("UPDATE {3} SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", err.Message.Replace("'", "`"), transactionID, companyID, sTableName);
                    try
                    {
                        cmmMySql.ExecuteNonQuery();
                    }
                    catch (MySqlException)
                    {
                    }

                    return err.Message;
                }
            }
            finally
            {
                // This runs after either return, so the cursor is reset and the shared builders,
                // linkedItems and command parameters are emptied before the next save.
                this.Cursor = Cursors.Default;
                MySqlFields.Clear();
                MySqlPayments.Clear();
                linkedItems.Clear();
                cmmMySql.Parameters.Clear();
                MySqlQuery.Clear();
            }
        }
    }
}
