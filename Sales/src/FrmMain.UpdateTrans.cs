/*
 * Saves an edited sales document to MySQL inside one transaction. For invoices and IBTs,
 * UpdateTrans first queues statements that put back the stock of the document's old lines and of
 * their linked items. It then queues the delete of the old item rows, and AppendTransItems queues
 * inserts for the grid's current lines plus the stock deductions for them. The header, cash
 * receipts and client balances are queued after that. Reads run at once through the shared
 * cmmMySql command and drMySql reader, while the save's writes collect in one StringBuilder and
 * run as a single batch before commit, so every read sees the data as it was before the edit. The
 * shared linkedItems table is filled for one product at a time and emptied after each use.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using System.Net.NetworkInformation;
using System.Net.Mail;

namespace Program
{
    public partial class FrmMain: Form
    {
        /// <summary>
        /// Makes text fit inside a single-quoted SQL literal. Null becomes an empty string rather
        /// than an exception, so grid and text box values can be passed straight in. Callers still
        /// write the surrounding quotes themselves.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? string.Empty : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Turns a cell's text into a number literal written with a dot, whatever the UI culture:
        /// "12.50" gives "12.50" and "1e3" gives "1000". Text that is not a number but parses as a
        /// bool maps to 1 or 0, so a checkbox cell reading "True" gives "1". Anything else,
        /// including "1,234" (NumberStyles.Float allows no group separators), throws
        /// FormatException and aborts the save. Callers strip spaces first, so "1 234" arrives as
        /// "1234".
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            bool flag;
            if (bool.TryParse(value, out flag))
                return flag ? "1" : "0";
            throw new FormatException("Invalid numeric value: " + value);
        }

        /// <summary>
        /// Rewrites document selTransID in tableName from the form's current state. It returns "|"
        /// plus the id on success, or the error message on failure, so callers tell the two apart
        /// by the leading bar. selTransTotIncl is the document's VAT-inclusive total before the
        /// edit. It only adjusts client balances for credit invoices and IBTs, and defaults to 0.
        /// </summary>
        private string UpdateTrans(string tableName, decimal selTransTotIncl = 0)
        {
            Cursor = Cursors.WaitCursor;

            StringBuilder sbMySql = new StringBuilder();
            StringBuilder sbReceiptsMySql = new StringBuilder();
            StringBuilder sbLinkedItems = new StringBuilder();
            StringBuilder sbHistory = new StringBuilder();
            // The transaction is attached to the shared command before any read, because the reads
            // below and the final batch all run through cmmMySql on this connection.
            MySqlTransaction trans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = trans;
            try
            {
                //-------------
                //Add To Stock
                //-------------
                decimal totProfit = 0;
                // Only these three types move stock in AppendTransItems, so only their old lines
                // are returned to stock before the new lines are deducted again.
                if (transType == TransType.CreditInvoice || transType == TransType.CashInvoice || transType == TransType.IBT)
                {
                    // Old lines are copied out first because the connection can hold only one open
                    // reader, and the linked-item query below needs the reader while these rows
                    // are walked.
                    DataTable extItems = new DataTable();
                    extItems.Columns.Add("ProductID", typeof(string));
                    extItems.Columns.Add("Qty", typeof(string));
                    cmmMySql.CommandText = string.Format("SELECT ProductID, Qty FROM {0}_items WHERE CompanyID = {1} AND RelatedID = {2}", tableName, companyID, selTransID);
                    drMySql = cmmMySql.ExecuteReader();
                    if (drMySql.HasRows)
                    {
                        while (drMySql.Read())
                        {
                            extItems.Rows.Add(new object[] { drMySql.GetString("ProductID"), drMySql.GetString("Qty") });
                        }
                    }
                    drMySql.Close();

                    foreach (DataRow row in extItems.Rows)
                    {
                        // Returns the old quantity to stock, and the IsProduct = 1 filter leaves
                        // non-stock lines alone. Only the statement text is built here; it runs
                        // with the rest of the batch at the end.
                        sbMySql.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE IsProduct = 1 AND ProductID = {1} AND CompanyID = {2};", (string)row["Qty"], (string)row["ProductID"], companyID);

                        // Linked items are reversed only under the Hide option, the same option
                        // under which AppendTransItems deducts them.
                        if (linkedItemsOptions == LinkedItemsOptions.Hide)
                        {
                            #region Add To Linked Items
                            cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1} AND Status = 'Active'", companyID, (string)row["ProductID"]);
                            drMySql = cmmMySql.ExecuteReader();
                            bool rowsRead = false;
                            if (drMySql.HasRows)
                            {
                                rowsRead = true;
                                while (drMySql.Read())
                                {
                                    Console.WriteLine("EditTransaction - EditLinkedItemsToDataTransTypele: " + drMySql.GetString("ProductCode"));
                                    // The linked quantity is scaled by the old line's quantity, so
                                    // QtyToLink 2 on a line of 3 stores 6. Values go in by
                                    // position, and the loop below reads them back by name
                                    // (LinkedItemID, QtyToLink and so on), so this order must
                                    // follow the linkedItems columns.
                                    linkedItems.Rows.Add(new object[] { drMySql.GetString("ProductID"), drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal((string)row["Qty"]), drMySql.GetString("ProductCode"), drMySql.GetString("Description"), drMySql.GetString("CostPrice"), drMySql.GetString("SellingPrice"), drMySql.GetString("SellingPriceIncl"), drMySql.GetDecimal("QtyAvailable"), drMySql.GetString("IsProduct") });
                                } 
                            }
                            drMySql.Close();

                            // A product with no active linked items adds nothing here.
                            if (rowsRead)
                            {
                                foreach (DataRow dr in linkedItems.Rows)
                                {
                                    Console.WriteLine("EditTransaction - EditItemToLinkedHistory_StringBuilder: " + (string)dr["ProductCode"]);
                                    sbMySql.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE CompanyID = {1} AND ProductID = {2};\r\n", (decimal)dr["QtyToLink"], companyID, (string)dr["LinkedItemID"]);

                                    sbHistory.Append("INSERT INTO item_maintenance SET ");
                                    sbHistory.AppendFormat("ProductID = '{0}', ", (string)dr["LinkedItemID"]);
                                    sbHistory.AppendFormat("ProductCode = '{0}', ", EscapeSqlText((string)dr["ProductCode"]));
                                    sbHistory.AppendFormat("Description = '{0}', ", EscapeSqlText((string)dr["Description"]));
                                    sbHistory.AppendFormat("CostPrice = {0}, ", (string)dr["CostPrice"]);
                                    sbHistory.AppendFormat("SellingPrice = {0}, ", (string)dr["SellingPrice"]);
                                    sbHistory.AppendFormat("SellingPriceIncl = {0}, ", (string)dr["SellingPriceIncl"]);
                                    sbHistory.AppendFormat("QtyAvailable = {0}, ", (decimal)dr["QtyAvailable"]);
                                    // QtyFound is the linked item's stock as read before the batch
                                    // runs, plus the quantity returned: 4 available and 6 returned
                                    // gives 10.
                                    sbHistory.AppendFormat("QtyFound = {0}, ", (decimal)dr["QtyAvailable"] + (decimal)dr["QtyToLink"]);
                                    sbHistory.AppendFormat("IsProduct = {0}, ", (string)dr["IsProduct"]);
                                    sbHistory.AppendFormat("CompanyID = '{0}', ", companyID);
                                    // The reason marks this as an edit reversal, and Note carries
                                    // the document id so the history line can be traced to it.
                                    sbHistory.AppendFormat("Reason = 'Linked Item - {0} Edit Reversal', ", tableName);
                                    sbHistory.AppendFormat("Note = '{0}', ", selTransID.ToString());
                                    sbHistory.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    sbHistory.AppendFormat("`User` = '{0}';\r\n", isMultiUser ? EscapeSqlText(currentUserName) : string.Empty);
                                }
                                // This product's history follows its stock updates. Both the
                                // builder and the shared linkedItems table are then emptied, so
                                // the next old line starts from nothing.
                                sbMySql.Append(sbHistory.ToString());
                                sbHistory.Clear();
                                linkedItems.Clear();
                            }

                            #endregion
                        }
                    }

                    if (transType == TransType.CashInvoice)
                    {
                        // A cash invoice's payment receipts are deleted here and written again
                        // from the payments grid further down. Account receipts (IsForAccount = 1)
                        // are kept.
                        sbMySql.AppendFormat("DELETE FROM receipts WHERE IsForAccount = 0 AND SalesID = {0} AND CompanyID = {1};", selTransID, companyID);
                    }
                }
                // Old item rows are removed for every document type. This DELETE must be queued
                // before AppendTransItems adds its inserts, or the batch would delete the new
                // lines too.
                sbMySql.AppendFormat("DELETE FROM {0}_items WHERE RelatedID = '{1}' AND CompanyID = {2};", tableName, selTransID, companyID);
                //-------------
                //Add Items
                //-------------
                if (GrdTrans.RowCount > 1)
                {
                    // Lines keep the document's original date, and QtySold is written only for
                    // sales orders. The returned sum of cost times quantity becomes TotalCost
                    // below. With fewer than two grid rows nothing is appended, and the document
                    // is left with no item rows after the DELETE above.
                    totProfit = AppendTransItems(sbMySql, transType, tableName, selTransID, origTransDate, tableName == "sales_orders");
                }

                // Builds the SET list for the header. Each part ends with a comma, and
                // DeliveryAddress, appended last without one, closes the list.
                sbReceiptsMySql.AppendFormat("CompanyID = '{0}', ", companyID);
                if (transType == TransType.Quotation)
                {
                    // Only a quotation's date is rewritten from the date picker; other types keep
                    // their stored date.
                    sbReceiptsMySql.AppendFormat("Date = '{0}', ", dtpTransDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                sbReceiptsMySql.AppendFormat("ComputerName = '{0}', ", GetComputerName());
                sbReceiptsMySql.AppendFormat("SalesRep = '{0}', ", isMultiUser ? EscapeSqlText(currentUserName) : string.Empty);
                // MainClientID is written for credit invoices, IBTs, pro forma invoices and
                // quotations, but not for cash invoices.
                if (transType == TransType.CreditInvoice || transType == TransType.IBT || transType == TransType.ProformaInvoice || transType == TransType.Quotation)
                    sbReceiptsMySql.AppendFormat("MainClientID = '{0}', ", mainClientID_Invoice);
                sbReceiptsMySql.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                sbReceiptsMySql.AppendFormat("ClientNumber = '{0}', ", EscapeSqlText(clientNumber_Invoice));
                sbReceiptsMySql.AppendFormat("ClientName = '{0}', ", EscapeSqlText(clientName_Invoice));
                sbReceiptsMySql.AppendFormat("SlipNote = '{0}', ", EscapeSqlText(txtTransSlipNote.Text));
                // For each custom field the text box wins, with line breaks removed so the value
                // stays on one line. Otherwise the button caption is used. When both are empty the
                // column is left out of the SET list and keeps its stored value.
                if (txtCustom1.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom1 = '{0}', ", EscapeSqlText(Regex.Replace(txtCustom1.Text, @"\r\n?|\n", "")));
                else if (btnCustom1.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom1 = '{0}', ", EscapeSqlText(btnCustom1.Text));
                if (txtCustom2.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom2 = '{0}', ", EscapeSqlText(Regex.Replace(txtCustom2.Text, @"\r\n?|\n", "")));
                else if(btnCustom2.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom2 = '{0}', ", EscapeSqlText(btnCustom2.Text));
                if (txtCustom3.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom3 = '{0}', ", EscapeSqlText(Regex.Replace(txtCustom3.Text, @"\r\n?|\n", "")));
                else if (btnCustom3.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom3 = '{0}', ", EscapeSqlText(btnCustom3.Text));
                if (txtCustom4.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom4 = '{0}', ", EscapeSqlText(Regex.Replace(txtCustom4.Text, @"\r\n?|\n", "")));
                else if (btnCustom4.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom4 = '{0}', ", EscapeSqlText(btnCustom4.Text));
                if (txtCustom5.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom5 = '{0}', ", EscapeSqlText(Regex.Replace(txtCustom5.Text, @"\r\n?|\n", "")));
                else if (btnCustom5.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom5 = '{0}', ", EscapeSqlText(btnCustom5.Text));
                if (txtCustom6.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom6 = '{0}', ", EscapeSqlText(Regex.Replace(txtCustom6.Text, @"\r\n?|\n", "")));
                else if (btnCustom6.Text.Length > 0)
                    sbReceiptsMySql.AppendFormat("Custom6 = '{0}', ", EscapeSqlText(btnCustom6.Text));
                // An IBT's TotalCost is the grand total label, and an invoice's is the cost sum
                // from AppendTransItems; other types leave the column unchanged. Spaces are
                // stripped from label text before it is stored.
                if (transType == TransType.IBT)
                    sbReceiptsMySql.AppendFormat("TotalCost = '{0}', ", LblTrans_Total.Text.Replace(" ", ""));
                else if (transType == TransType.CreditInvoice || transType == TransType.CashInvoice)
                    sbReceiptsMySql.AppendFormat("TotalCost = '{0}', ", totProfit.ToString().Replace(" ", ""));
                // IBTs store no exclusive, VAT or inclusive totals; every other type takes them
                // from the total labels.
                if (transType != TransType.IBT)
                {
                    sbReceiptsMySql.AppendFormat("TotalExcl = '{0}', ", LblTrans_SubTotal.Text.Replace(" ", ""));
                    sbReceiptsMySql.AppendFormat("TotalVAT = '{0}', ", LblTrans_TotalVat.Text.Replace(" ", ""));
                    sbReceiptsMySql.AppendFormat("TotalIncl = '{0}', ", LblTrans_Total.Text.Replace(" ", ""));
                }
                // Only cash invoices record a paid total.
                if (transType == TransType.CashInvoice)
                    sbReceiptsMySql.AppendFormat("TotalPaid = '{0}', ", CalcTotPaid().ToString().Replace(" ", ""));
                sbReceiptsMySql.AppendFormat("DeliveryAddress = '{0}'", EscapeSqlText(txtDeliveryAddress.Text));
                // The header update is queued after the line statements. The batch order is
                // therefore reversals, deletes, stock and history, new lines, then the header.
                sbMySql.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};", tableName, sbReceiptsMySql.ToString(), selTransID, companyID);
                //-------------
                //Add To Payments
                //-------------
                if (transType == TransType.CashInvoice)
                {
                    // Carries the next receipt number across payment rows.
                    int newReceiptID = 0;
                    foreach (DataGridViewRow row in GrdPayments.Rows)
                    {
                        // Only cash receipts (neither account nor deposit) share this numbering,
                        // and an empty set yields 1. This sale's old receipts, deleted above, are
                        // still counted because that DELETE has not run yet. With a highest number
                        // of 41 the query returns 42 for every row, and Math.Max with the
                        // increment below hands out 42, 43 and so on.
                        cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM receipts WHERE (IsForAccount = 0 AND IsForDeposit = 0) AND CompanyID = " + companyID;
                        // The inserts run at the end, so each payment written takes the next number.
                        newReceiptID = Math.Max(Convert.ToInt32(cmmMySql.ExecuteScalar()), newReceiptID);
                        sbReceiptsMySql.Clear();
                        // Rows with an amount of zero or less get no insert; because the builder
                        // was just cleared, an empty string is appended for them.
                        if (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) > 0)
                        {
                            sbReceiptsMySql.AppendFormat("INSERT INTO receipts SET CompanyID = '{0}', ", companyID);
                            sbReceiptsMySql.AppendFormat("SalesID = '{0}', ", selTransID.ToString());
                            sbReceiptsMySql.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                            sbReceiptsMySql.AppendFormat("TransID = '{0}', ", newReceiptID++);
                            // Receipts keep the document's original date, not the time of the
                            // edit.
                            sbReceiptsMySql.AppendFormat("Date = '{0}', ", origTransDate);
                            sbReceiptsMySql.AppendFormat("ClientNumber = '{0}', ", EscapeSqlText(clientNumber_Invoice));
                            sbReceiptsMySql.AppendFormat("ClientName = '{0}', ", EscapeSqlText(clientName_Invoice));
                            // When the difference label is negative, the first payment row is
                            // reduced by it: 500 paid with a difference of -20 records 480. Other
                            // rows store the amount as entered.
                            if (row.Index == 0 & lblTotDifference.Text[0] == '-')
                            {
                                sbReceiptsMySql.AppendFormat("AmountPaid = {0}, ", (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].Value.ToString().Replace(" ", "")) + Convert.ToDecimal(lblTotDifference.Text.Replace(" ", ""))).ToString());
                            }
                            else
                                sbReceiptsMySql.AppendFormat("AmountPaid = {0}, ", SqlNumber(GrdPayments[cPaymentsAmountPaid.Index, row.Index].Value.ToString().Replace(" ", "")));
                            sbReceiptsMySql.AppendFormat("PaymentMethod = '{0}', ", EscapeSqlText(GrdPayments[cPaymentsPaymentMethod.Index, row.Index].Value.ToString()));
                            sbReceiptsMySql.AppendFormat("SalesRep = '{0}';\r\n", isMultiUser ? EscapeSqlText(currentUserName) : string.Empty);
                        }
                        sbMySql.Append(sbReceiptsMySql.ToString());
                    } 
                }
                // Client balances move only for credit invoices and IBTs.
                if (transType == TransType.CreditInvoice || transType == TransType.IBT)
                {
                    // When the client was changed, the old total is first moved from the old
                    // client to the new one.
                    if (origClientID != clientID_Invoice)
                    {
                        sbMySql.AppendFormat("UPDATE clients SET TotalDue = TotalDue - {0} WHERE ClientID = {1} AND CompanyID = {2};", selTransTotIncl, origClientID, companyID);
                        sbMySql.AppendFormat("UPDATE clients SET TotalDue = TotalDue + {0} WHERE ClientID = {1} AND CompanyID = {2};", selTransTotIncl, clientID_Invoice, companyID);
                       
                    }
                    // The current client then gets the change in total. Example: old total 1000 on
                    // client A, new total 1200 on client B gives A -1000, B +1000 and B +200, so B
                    // carries 1200 and A nothing from this document. With the same client, only
                    // the +200 is applied.
                    decimal newTotal = Convert.ToDecimal(LblTrans_Total.Text.Replace(" ", "")) - selTransTotIncl;
                    sbMySql.AppendFormat("UPDATE clients SET TotalDue = TotalDue + {0} WHERE ClientID = {1} AND CompanyID = {2};", newTotal, clientID_Invoice, companyID);
                }
                // Every queued statement runs as one multi-statement command inside the
                // transaction. Any failure skips the commit and lands in the catch below.
                cmmMySql.CommandText = sbMySql.ToString();
                cmmMySql.ExecuteNonQuery();
                trans.Commit();

                Cursor = Cursors.Default;
                return "|" + selTransID;
            }
            catch (Exception Ex)
            {
                Cursor = Cursors.Default;
                // Rollback undoes the whole batch, so stock, items, header, receipts and balances
                // stay as they were before the edit.
                trans.Rollback();

                try
                {
                    // The error text is then written to the document's SlipNote, with apostrophes
                    // turned into backticks so it fits inside the quoted literal. This write comes
                    // after the rollback.
                    cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}", tableName, Ex.Message.Replace("'", "`"), selTransID, companyID);
                    cmmMySql.ExecuteNonQuery();
                    return Ex.Message;
                }
                catch (MySqlException Ext)
                {
                    // If that write throws a MySqlException, the statement is rebuilt from the new
                    // message and tried once more. Any further MySQL error is ignored, and the
                    // second message is returned.
                    cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}", tableName, Ext.Message.Replace("'", "`"), selTransID, companyID);
                    try
                    {
                        cmmMySql.ExecuteNonQuery();
                    }
                    catch (MySqlException)
                    {
                    }
                    return Ext.Message;
                }
                
            }
        }

        /// <summary>
        /// Returns the credit limit of an active client looked up by ID. Convert.ToDecimal turns
        /// the null that ExecuteScalar gives when no row matches into 0.
        /// </summary>
        private decimal GetClientCreditLimit(int clientID)
        {
            cmmMySql.CommandText = string.Format("SELECT CreditLimit FROM clients WHERE ID = {0} AND CompanyID = {1} AND `Status` = 'Active';", clientID, companyID);
            return Convert.ToDecimal(cmmMySql.ExecuteScalar());
        }
        
        //     +++++++ ++++    Minimize Form Button    +++ +++++++     //
        private void BtnMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Adds the grid's lines to the document transID of tableName (items, and for invoices and
        /// IBTs the stock of products and their linked items); returns their total cost. Saving a
        /// new document and saving an edited one both go through here.
        /// </summary>
        private decimal AppendTransItems(StringBuilder sbMySql, TransType transType, string tableName, int transID, string itemDate, bool keepQtySold)
        {
            StringBuilder sbItemsMySql = new StringBuilder();
            StringBuilder sbHistory = new StringBuilder();
            decimal totProfit = 0;
            foreach (DataGridViewRow row in GrdTrans.Rows)
            {
                // A row with an item code is a product or service line. Rows without one go to the
                // text-line branch below, and rows with neither a code nor a description are
                // skipped.
                if (GrdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    sbItemsMySql.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", tableName, transID);
                    sbItemsMySql.AppendFormat("CompanyID = '{0}', ", companyID);
                    sbItemsMySql.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                    // EditedFormattedValue is read rather than Value, so a cell still being edited
                    // is saved with what the user typed.
                    sbItemsMySql.AppendFormat("ProductID = '{0}', ", EscapeSqlText(GrdTrans[cProductID.Index, row.Index].EditedFormattedValue.ToString()));
                    sbItemsMySql.AppendFormat("SalesRep = '{0}', ", isMultiUser ? EscapeSqlText(currentUserName) : string.Empty);
                    sbItemsMySql.AppendFormat("Date = '{0}', ", itemDate);
                    sbItemsMySql.AppendFormat("IsProduct = {0}, ", SqlNumber(GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString()));
                    sbItemsMySql.AppendFormat("ProductCode = '{0}', ", EscapeSqlText(GrdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString()));
                    sbItemsMySql.AppendFormat("Description = '{0}', ", EscapeSqlText(GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString()));
                    sbItemsMySql.AppendFormat("SubDescription = '{0}', ", EscapeSqlText(GrdTrans[cSubDescription.Index, row.Index].EditedFormattedValue.ToString()));
                    // Numeric cells go through SqlNumber after their spaces are removed. A cell
                    // that is not a number throws FormatException out of this method, and no batch
                    // is run.
                    sbItemsMySql.AppendFormat("Qty = {0}, ", SqlNumber(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                    sbItemsMySql.AppendFormat("QtyAvailable = {0}, ", SqlNumber(GrdTrans[cQtyAvailable.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                    sbItemsMySql.AppendFormat("Weight = {0}, ", SqlNumber(GrdTrans[cWeight.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                    sbItemsMySql.AppendFormat("UnitOfMeasure = '{0}', ", EscapeSqlText(GrdTrans[cUOM.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                    // QtySold is written only when the caller asks for it; UpdateTrans asks only
                    // for sales_orders.
                    if (keepQtySold)
                    {
                        sbItemsMySql.AppendFormat("QtySold = {0}, ", SqlNumber(GrdTrans[cQtySold.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                    }
                    // The line's cost is cost price times quantity, so 12.50 × 4 gives 50.00. The
                    // running sum is what this method returns.
                    decimal totalCost = Convert.ToDecimal(GrdTrans[cCostPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) * Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                    totProfit += totalCost;
                    // IBT lines end the statement after TotalCost; other types go on with price,
                    // discount, totals and VAT.
                    if (transType == TransType.IBT)
                        sbItemsMySql.AppendFormat("TotalCost = {0};\r\n", totalCost.ToString());
                    else
                    {
                        sbItemsMySql.AppendFormat("TotalCost = {0}, ", totalCost.ToString());
                        sbItemsMySql.AppendFormat("OrigUnitPrice = {0}, ", SqlNumber(GrdTrans[cOrigUnitPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        // An empty discount cell leaves Discount out of the statement.
                        if (GrdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                            sbItemsMySql.AppendFormat("Discount = {0}, ", SqlNumber(GrdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString()));
                        // Under confShowExcl the line total cell holds the amount excluding VAT,
                        // otherwise including it, and the other figure is derived with the tax
                        // cell. Total 100 and tax 15 give Excl 100 and Incl 115 in the first case,
                        // and Excl 85 and Incl 100 in the second.
                        if (confShowExcl)
                        {
                            sbItemsMySql.AppendFormat("TotalSellingExcl = {0}, ", SqlNumber(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            sbItemsMySql.AppendFormat("TotalSellingIncl = {0}, ", (Convert.ToDecimal(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) + Convert.ToDecimal(GrdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
                        }
                        else
                        {
                            sbItemsMySql.AppendFormat("TotalSellingExcl = {0}, ", (Convert.ToDecimal(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) - Convert.ToDecimal(GrdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
                            sbItemsMySql.AppendFormat("TotalSellingIncl = {0}, ", SqlNumber(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        } 
                        sbItemsMySql.AppendFormat("IsOnPromotion = {0}, ", SqlNumber(GrdTrans[cIsOnPromotion.Index, row.Index].EditedFormattedValue.ToString()));
                        sbItemsMySql.AppendFormat("TotalVAT = {0};\r\n", SqlNumber(GrdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                    }

                    Console.WriteLine(sbItemsMySql.ToString());

                    #region New Stock to Linked Items
                    // Stock moves only for credit invoices, cash invoices and IBTs, the same types
                    // that UpdateTrans reverses.
                    if (transType == TransType.CreditInvoice | transType == TransType.CashInvoice | transType == TransType.IBT)
                    {
                        #region Main Item
                        // Only a line whose IsProduct cell reads "1" (in any case) reduces its
                        // product's stock.
                        if (string.Compare(GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString(), "1", true) == 0)
                        {
                            sbMySql.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE ProductID = {1} AND CompanyID = {2};", Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")), SqlNumber(GrdTrans[cProductID.Index, row.Index].EditedFormattedValue.ToString()), companyID);
                        }

                        #endregion

                        #region Linked Item(s)
                        if (linkedItemsOptions == LinkedItemsOptions.Hide)
                        {
                            // Same linked-item lookup as in UpdateTrans, keyed by this line's
                            // ProductID. The reader is closed before the connection is used again.
                            cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1} AND Status = 'Active'", companyID, SqlNumber(GrdTrans[cProductID.Index, row.Index].EditedFormattedValue.ToString()));
                            drMySql = cmmMySql.ExecuteReader();
                            bool hasRows2 = false;
                            if (drMySql.HasRows)
                            {
                                hasRows2 = true;
                                while (drMySql.Read())
                                {
                                    Console.WriteLine("EditTransaction - EditLinkedItemsToDataTransTypele: " + drMySql.GetString("ProductCode"));
                                    // The linked quantity is QtyToLink times the line quantity, so
                                    // 2 per unit on 3 sold removes 6.
                                    linkedItems.Rows.Add(new object[] { drMySql.GetString("ProductID"), drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")), drMySql.GetString("ProductCode"), drMySql.GetString("Description"), drMySql.GetString("CostPrice"), drMySql.GetString("SellingPrice"), drMySql.GetString("SellingPriceIncl"), drMySql.GetDecimal("QtyAvailable"), drMySql.GetString("IsProduct") });
                                }
                            }
                            drMySql.Close();

                            if (hasRows2 == true)
                            {
                                foreach (DataRow dr in linkedItems.Rows)
                                {
                                    Console.WriteLine("EditTransaction - EditItemToLinkedHistory_StringBuilder: " + (string)dr["ProductCode"]);
                                    sbMySql.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE CompanyID = {1} AND ProductID = {2};\r\n", (decimal)dr["QtyToLink"], companyID, (string)dr["LinkedItemID"]);

                                    sbHistory.Append("INSERT INTO item_maintenance SET ");
                                    sbHistory.AppendFormat("ProductID = '{0}', ", (string)dr["LinkedItemID"]);
                                    sbHistory.AppendFormat("ProductCode = '{0}', ", EscapeSqlText((string)dr["ProductCode"]));
                                    sbHistory.AppendFormat("Description = '{0}', ", EscapeSqlText((string)dr["Description"]));
                                    // Deductions are logged with negated prices. QtyFound is the
                                    // stock read before the batch less the linked quantity: 10
                                    // available minus 6 gives 4.
                                    sbHistory.AppendFormat("CostPrice = -{0}, ", (string)dr["CostPrice"]);
                                    sbHistory.AppendFormat("SellingPrice = -{0}, ", (string)dr["SellingPrice"]);
                                    sbHistory.AppendFormat("SellingPriceIncl = -{0}, ", (string)dr["SellingPriceIncl"]);
                                    sbHistory.AppendFormat("QtyAvailable = {0}, ", (decimal)dr["QtyAvailable"]);
                                    sbHistory.AppendFormat("QtyFound = {0}, ", (decimal)dr["QtyAvailable"] - (decimal)dr["QtyToLink"]);
                                    sbHistory.AppendFormat("IsProduct = {0}, ", (string)dr["IsProduct"]);
                                    sbHistory.AppendFormat("CompanyID = '{0}', ", companyID);
                                    sbHistory.AppendFormat("Reason = 'Linked Item - {0}', ", tableName);
                                    sbHistory.AppendFormat("Note = '{0}', ", transID.ToString());
                                    sbHistory.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    sbHistory.AppendFormat("`User` = '{0}';\r\n", isMultiUser ? EscapeSqlText(currentUserName) : string.Empty);
                                }
                                // Each line's history follows its stock updates, and linkedItems
                                // is emptied so the next line's lookup starts from an empty table.
                                // Both are only touched when linked rows were found.
                                sbMySql.Append(sbHistory.ToString());
                                sbHistory.Clear();
                                linkedItems.Clear();
                            }

                        }
                        #endregion
                    }
                    #endregion
                }
                else if (GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString() == string.Empty & GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    // A row with no item code or IsProduct value but with a description is a
                    // text-only line. It stores just the description, dated now rather than
                    // itemDate, and sales orders mark it with QtySold = -1.
                    sbItemsMySql.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", tableName, transID);
                    sbItemsMySql.AppendFormat("CompanyID = '{0}', ", companyID);
                    sbItemsMySql.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                    sbItemsMySql.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    if (transType == TransType.SalesOrder)
                    {
                        sbItemsMySql.Append("QtySold = -1, ");
                    }
                    sbItemsMySql.AppendFormat("Description = '{0}';\r\n", EscapeSqlText(GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString()));
                }
            }
            // Item inserts are appended only after the loop, so in the batch they follow every
            // stock and history statement for the lines.
            sbMySql.Append(sbItemsMySql.ToString());
            // The returned value is the cost total, which UpdateTrans stores as TotalCost for
            // invoices.
            return totProfit;
        }
    }

}
