/*
 * Saves the purchase currently on screen, and drives the checkbox selection and type menu on the
 * transaction search grid. AddTransaction builds one multi-statement SQL batch in several builders
 * and runs it in a single database transaction. The batch creates the header row, updates the
 * supplier, adds the line rows, product cost and stock changes, linked-item stock with history
 * rows, and, for cash purchases, a payment row. The search-grid handlers share a checked-row
 * counter and an IsHeaderCheckBoxClicked flag. The flag stops per-row counting while the header
 * checkbox sets every row at once, and every change ends by recalculating the selected total due.
 */
using System;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Globalization;

namespace Program
{
    public partial class frmMain : Form
    {
        private static string EscapeSqlText(string value)
        {
            // A null value becomes an empty string, so the quoted SQL literal it is placed in is
            // still well formed.
            return value == null ? string.Empty : MySqlHelper.EscapeString(value);
        }

        private static string SqlDecimal(string value)
        {
            // Strips spaces used as thousand separators, parses with the current culture, then
            // writes with the invariant culture, so "1 234,50" under a comma culture becomes
            // "1234.50" for SQL. Input that does not parse throws and sends AddTransaction to its
            // catch block.
            return Convert.ToDecimal(value.Replace(" ", "")).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns "|" followed by the new TransID on success, and the bare exception message on
        /// failure, so a caller can tell the two apart by the leading pipe. Only the cash, acc and
        /// po types map to a table name.
        /// </summary>
        public string AddTransaction(transType TransType)
        {
            this.Cursor = Cursors.WaitCursor;
            string mainTableName = string.Empty;

            if (TransType == transType.cash)
                mainTableName = "cash_purchases";
            else if (TransType == transType.acc)
                mainTableName = "credit_purchases";
            else if (TransType == transType.po)
                mainTableName = "purchase_orders";

            StringBuilder sbSQL = new StringBuilder();
            StringBuilder sbSubSQL = new StringBuilder();
            StringBuilder sbPaymentSQL = new StringBuilder();
            StringBuilder sbDetSQL = new StringBuilder();
            StringBuilder sbHistSQL = new StringBuilder();

            // The next TransID is the company's highest TransID plus one, or 1 when the company
            // has no rows yet. It is read before the transaction begins.
            cmmMySql.CommandText = String.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM {0} WHERE CompanyID = {1}", mainTableName, companyID);
            Int32 iTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            // The header row is inserted first with only its keys. Every other header field is
            // filled by a later UPDATE in the same batch.
            sbSQL.AppendFormat("INSERT INTO {0} SET CompanyID = {1}, TransID = {2};\r\n", mainTableName, companyID, iTransID);

            // Every statement below goes into one batch executed at the end, so a commit or
            // rollback covers the whole purchase.
            MySqlTransaction transAction = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = transAction;

            try
            {
                // The supplier is touched only when one is selected and the purchase is cash or
                // account. Purchase orders never change supplier dates or the amount due.
                if (supplierID_Purchase > 0)
                {
                    if ((TransType == transType.acc) || (TransType == transType.cash))
                    {
                        string supplierDates = string.Empty;
                        string totalDueUpdate = string.Empty;
                        string dateColumn = string.Empty;
                        if (TransType == transType.cash)
                        {
                            dateColumn = "LastCashPurchaseDate";
                        }
                        else if (TransType == transType.acc)
                        {
                            dateColumn = "LastAccountPurchaseDate";
                            // Only account purchases increase the supplier's TotalDue, by the
                            // on-screen total with its spaces removed.
                            totalDueUpdate = string.Format(", TotalDue = TotalDue + {0}", lblTotal.Text.Replace(" ", ""));
                        }
                        supplierDates = string.Format("{0} = NOW(), LastTransDate = NOW()", dateColumn);

                        sbSQL.AppendFormat("UPDATE suppliers SET {0}{1} WHERE SupplierID = {2} AND CompanyID = {3};", supplierDates, totalDueUpdate, supplierID_Purchase, companyID);
                    }
                }

                // Purchase Header
                sbSubSQL.AppendFormat("CompanyID = '{0}', ", companyID);
                // The header Date is the local clock time of this computer, not the database
                // server time used for the supplier dates above.
                sbSubSQL.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sbSubSQL.AppendFormat("ComputerName = '{0}', ", EscapeSqlText(computerName));
                sbSubSQL.AppendFormat("`User` = '{0}', ", EscapeSqlText(isMultiUser ? this.currentUserName : string.Empty));
                sbSubSQL.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
                sbSubSQL.AppendFormat("SupplierName = '{0}', ", EscapeSqlText(supplierName_Purchase));
                sbSubSQL.AppendFormat("SlipNote = '{0}', ", EscapeSqlText(lblTransSlipNote.Text));

                // For each custom field, typed text wins and has its line breaks removed.
                // Otherwise the button caption is used. When both are empty the column is not set
                // at all.
                if (Rightflyout.txtCustom1.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom1 = '{0}', ", EscapeSqlText(Regex.Replace(Rightflyout.txtCustom1.Text, @"\r\n?|\n", "")));
                else if (Rightflyout.btnCustom1.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom1 = '{0}', ", EscapeSqlText(Rightflyout.btnCustom1.Text));

                if (Rightflyout.txtCustom2.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom2 = '{0}', ", EscapeSqlText(Regex.Replace(Rightflyout.txtCustom2.Text, @"\r\n?|\n", "")));
                else if (Rightflyout.btnCustom2.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom2 = '{0}', ", EscapeSqlText(Rightflyout.btnCustom2.Text));

                if (Rightflyout.txtCustom3.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom3 = '{0}', ", EscapeSqlText(Regex.Replace(Rightflyout.txtCustom3.Text, @"\r\n?|\n", "")));
                else if (Rightflyout.btnCustom3.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom3 = '{0}', ", EscapeSqlText(Rightflyout.btnCustom3.Text));

                if (Rightflyout.txtCustom4.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom4 = '{0}', ", EscapeSqlText(Regex.Replace(Rightflyout.txtCustom4.Text, @"\r\n?|\n", "")));
                else if (Rightflyout.btnCustom4.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom4 = '{0}', ", EscapeSqlText(Rightflyout.btnCustom4.Text));

                if (Rightflyout.txtCustom5.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom5 = '{0}', ", EscapeSqlText(Regex.Replace(Rightflyout.txtCustom5.Text, @"\r\n?|\n", "")));
                else if (Rightflyout.btnCustom5.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom5 = '{0}', ", EscapeSqlText(Rightflyout.btnCustom5.Text));

                if (Rightflyout.txtCustom6.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom6 = '{0}', ", EscapeSqlText(Regex.Replace(Rightflyout.txtCustom6.Text, @"\r\n?|\n", "")));
                else if (Rightflyout.btnCustom6.Text.Length > 0)
                    sbSubSQL.AppendFormat("Custom6 = '{0}', ", EscapeSqlText(Rightflyout.btnCustom6.Text));

                // Cash and account purchases store the entered number as InvoiceNo, with an
                // InvoiceDate. Purchase orders store the same text box as RefNo and have no
                // invoice date.
                if ((TransType == transType.acc) || (TransType == transType.cash))
                {
                    sbSubSQL.AppendFormat("InvoiceNo = '{0}', ", EscapeSqlText(txtInvoiceNo.Text));
                    sbSubSQL.AppendFormat("InvoiceDate = '{0}', ", dtpInvoiceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else if (TransType == transType.po)
                {
                    sbSubSQL.AppendFormat("RefNo = '{0}', ", EscapeSqlText(txtInvoiceNo.Text));
                }
                if (TransType == transType.cash)
                    sbSubSQL.AppendFormat("TotalPaid = '{0}', ", lblTotal.Text.Replace(" ", ""));

                if (TransType == transType.acc)
                    sbSubSQL.AppendFormat("StatementNote = 'GRV - {0}', ", EscapeSqlText(Rightflyout.txtFlyOutStatementNote.Text));

                sbSubSQL.AppendFormat("TotalExcl = '{0}', ", lblSubTotal.Text.Replace(" ", ""));
                sbSubSQL.AppendFormat("TotalVAT = '{0}', ", lblTotVat.Text.Replace(" ", ""));
                // TotalIncl is the only header assignment with no trailing comma, so it must
                // remain last in the SET list.
                sbSubSQL.AppendFormat("TotalIncl = '{0}'", lblTotal.Text.Replace(" ", ""));

                sbSQL.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};", mainTableName, sbSubSQL.ToString(), iTransID, companyID);

                // Purchase Details
                foreach (DataGridViewRow row in grdTrans.Rows)
                {
                    // Rows with an item code are saved as product lines. Rows with no code, an
                    // empty IsProduct cell and a description are saved as text-only lines. Any
                    // other row, such as a blank new row, is skipped.
                    if (grdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // Only products
                        sbDetSQL.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", mainTableName, iTransID.ToString());
                        sbDetSQL.AppendFormat("CompanyID = '{0}', ", companyID);

                        sbDetSQL.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
                        sbDetSQL.AppendFormat("ProductID = '{0}', ", EscapeSqlText(grdTrans[cItemID.Index, row.Index].EditedFormattedValue.ToString()));
                        sbDetSQL.AppendFormat("`User` = '{0}', ", EscapeSqlText(isMultiUser ? this.currentUserName : string.Empty));
                        sbDetSQL.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        if ((TransType == transType.acc) || (TransType == transType.cash))
                            sbDetSQL.AppendFormat("InvoiceDate = '{0}', ", dtpInvoiceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));

                        // Numeric cells go through SqlDecimal and are written unquoted, so a
                        // non-numeric cell throws and rolls back the whole purchase.
                        sbDetSQL.AppendFormat("IsProduct = {0}, ", SqlDecimal(grdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString()));
                        sbDetSQL.AppendFormat("ProductCode = '{0}', ", EscapeSqlText(grdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString()));
                        sbDetSQL.AppendFormat("Description = '{0}', ", EscapeSqlText(grdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString()));
                        sbDetSQL.AppendFormat("Qty = {0}, ", SqlDecimal(grdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString()));
                        sbDetSQL.AppendFormat("QtyAvailable = {0}, ", SqlDecimal(grdTrans[cQtyAvailable.Index, row.Index].EditedFormattedValue.ToString()));
                        sbDetSQL.AppendFormat("OrigUnitPrice = {0}, ", SqlDecimal(grdTrans[cOrigUnitPrice.Index, row.Index].EditedFormattedValue.ToString()));

                        // The grid Total is tax-inclusive when the supplier invoices inclusive of
                        // tax, so the exclusive amount is derived from it. For example, Total 115
                        // and tax 15 give TotalExcl 100 and TotalIncl 115.
                        if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                        {
                            sbDetSQL.AppendFormat("TotalExcl = {0}, ", Convert.ToDecimal(grdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) - Convert.ToDecimal(grdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            sbDetSQL.AppendFormat("TotalIncl = {0}, ", SqlDecimal(grdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString()));
                        }
                        else
                        {
                            // Here the grid Total is tax-exclusive, so TotalIncl adds the tax. For
                            // example, Total 100 and tax 15 give TotalIncl 115.
                            sbDetSQL.AppendFormat("TotalExcl = {0}, ", Convert.ToDecimal(grdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            sbDetSQL.AppendFormat("TotalIncl = {0}, ", Convert.ToDecimal(grdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) + Convert.ToDecimal(grdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        }

                        // Discount is set only when the cell has text, so an empty cell leaves the
                        // column at its table default.
                        if (grdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                            sbDetSQL.AppendFormat("Discount = {0}, ", SqlDecimal(grdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString()));

                        sbDetSQL.AppendFormat("TotalVAT = {0};", SqlDecimal(grdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString()));

                        // Recalculate costprice and update qtyavailable
                        if ((TransType == transType.acc) || (TransType == transType.cash))
                        {
                            // Cost and stock are updated only for cash and account purchases on
                            // rows whose IsProduct cell reads "1" (case-insensitive). Purchase
                            // orders do not change stock.
                            if (String.Compare(grdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString(), "1", true) == 0)
                            {
                                string strQty = SqlDecimal(grdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString());
                                decimal decUnitPrice = Convert.ToDecimal(grdTrans[cUnitPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                                decimal decUnitTax = Convert.ToDecimal(grdTrans[cUnitTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));

                                // Update Costprice in products
                                if (this.Rightflyout.isVatRegistered & (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive))
                                {
                                    // Vat Exclusive cost
                                    decUnitPrice -= decUnitTax;
                                }

                                // A zero unit price means the line was entered by hand. In that
                                // case the cost comes from the original unit price. When inclusive
                                // VAT applies, the tax is taken out of that price: a price of 115
                                // at a rate of 15 gives 115 - 115 * 15 / 115 = 100.
                                if (decUnitPrice == 0)
                                {
                                    // It is a manual line entry
                                    decimal value = Convert.ToDecimal(grdTrans[cOrigUnitPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                                    decimal percentage = Convert.ToDecimal(grdTrans[cTaxRate.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                                    if (this.Rightflyout.isVatRegistered & (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive))
                                        decUnitPrice = value - (value * (percentage / (100 + percentage)));
                                    else
                                        decUnitPrice = value;
                                }

                                // CostPrice becomes a weighted average of the stock on hand and
                                // this purchase. With 10 on hand at 5 and 4 bought at 8, it
                                // becomes (50 + 32) / 14 = 5.857. When QtyAvailable is zero or
                                // less, the new price replaces it. QtyAvailable is then raised by
                                // the purchased quantity.
                                sbDetSQL.AppendFormat("UPDATE products SET CostPrice = IF(QtyAvailable > 0, ((QtyAvailable * CostPrice) + ({0} * {1})) / (QtyAvailable + {0}), {1}), QtyAvailable = QtyAvailable + {0} WHERE ProductID = '{2}' AND CompanyID = {3};", strQty, decUnitPrice, EscapeSqlText(grdTrans[cItemID.Index, row.Index].EditedFormattedValue.ToString()), companyID);
                            }

                            // Update Linked items qtyavailable
                            cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = '{1}'", companyID, EscapeSqlText(grdTrans[cItemID.Index, row.Index].EditedFormattedValue.ToString()));
                            // This reader runs inside the open transaction and must be closed
                            // before the next command on the same connection. That is why it is
                            // closed right after the loop.
                            drMySql = cmmMySql.ExecuteReader();
                            bool hasLinks = false;
                            if (drMySql.HasRows)
                            {
                                hasLinks = true;
                                while (drMySql.Read())
                                {
                                    // The stock added to each linked item is its QtyToLink times
                                    // the line quantity: a link of 2 on a line of 3 adds 6.
                                    linkedItems.Rows.Add(drMySql.GetString("ProductID"),
                                                        drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(grdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString()),
                                                        drMySql.GetString("ProductCode"),
                                                        drMySql.GetString("Description"),
                                                        drMySql.GetString("CostPrice"),
                                                        drMySql.GetString("SellingPrice"),
                                                        drMySql.GetString("SellingPriceIncl"),
                                                        drMySql.GetDecimal("QtyAvailable"),
                                                        drMySql.GetString("IsProduct"));
                                }
                            }
                            // The reader must also be closed before the linked rows are turned
                            // into statements, because linkedItems was filled while reading.
                            drMySql.Close();

                            if (hasLinks)
                            {
                                // Each linked item gets a stock increase and an item_maintenance
                                // row. Both go straight into the main batch, ahead of the line
                                // inserts that are appended after the loop.
                                foreach (DataRow dcRow in linkedItems.Rows)
                                {
                                    // Product Quantity
                                    sbSQL.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE CompanyID = {1} AND ProductID = '{2}';\r\n", (decimal)dcRow["QtyToLink"], companyID, EscapeSqlText((string)dcRow["LinkedItemID"]));

                                    // Maintenance History
                                    sbHistSQL.Append("INSERT INTO item_maintenance SET ");
                                    sbHistSQL.AppendFormat("ProductID = '{0}', ", EscapeSqlText((string)dcRow["LinkedItemID"]));
                                    sbHistSQL.AppendFormat("ProductCode = '{0}', ", EscapeSqlText((string)dcRow["ProductCode"]));
                                    sbHistSQL.AppendFormat("Description = '{0}', ", EscapeSqlText((string)dcRow["Description"]));
                                    sbHistSQL.AppendFormat("CostPrice = {0}, ", (string)dcRow["CostPrice"]);
                                    sbHistSQL.AppendFormat("SellingPrice = {0}, ", (string)dcRow["SellingPrice"]);
                                    sbHistSQL.AppendFormat("SellingPriceIncl = {0}, ", (string)dcRow["SellingPriceIncl"]);
                                    sbHistSQL.AppendFormat("QtyAvailable = {0}, ", (decimal)dcRow["QtyAvailable"]);
                                    // QtyFound records the quantity on hand after the increase.
                                    // For example, 10 available plus 6 linked gives 16.
                                    sbHistSQL.AppendFormat("QtyFound = {0}, ", (decimal)dcRow["QtyAvailable"] + (decimal)dcRow["QtyToLink"]);
                                    sbHistSQL.AppendFormat("IsProduct = {0}, ", (string)dcRow["IsProduct"]);
                                    sbHistSQL.AppendFormat("CompanyID = '{0}', ", companyID);
                                    sbHistSQL.Append("Reason = 'Linked Item - Cash Purchase', ");
                                    sbHistSQL.AppendFormat("Note = '{0}', ", iTransID.ToString());
                                    sbHistSQL.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    sbHistSQL.AppendFormat("`User` = '{0}';", EscapeSqlText(isMultiUser ? currentUserName : string.Empty));
                                }
                                // The history rows are appended once per purchase line, then both
                                // buffers are emptied. This keeps the next line from adding the
                                // same linked items again.
                                sbSQL.Append(sbHistSQL.ToString());
                                sbHistSQL.Clear();
                                linkedItems.Clear();
                            }
                        }
                    }
                    else if (string.IsNullOrEmpty(grdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString()) & (grdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0))
                    {
                        // Only description
                        sbDetSQL.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", mainTableName, iTransID.ToString());
                        sbDetSQL.AppendFormat("CompanyID = '{0}', ", companyID);
                        sbDetSQL.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
                        sbDetSQL.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        sbDetSQL.AppendFormat("Description = '{0}';\r\n", EscapeSqlText(grdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString()));
                    }
                }
                // The line inserts and product cost updates run after the header and linked-item
                // statements in the batch.
                sbSQL.Append(sbDetSQL.ToString());

                if (TransType == transType.cash)
                {
                    #region Payment to payments
                    int intTransID = 0;
                    // Cash payments have their own per-company TransID sequence, counted only
                    // among rows with IsForAccount = 0.
                    cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM payments WHERE IsForAccount = 0 AND CompanyID = " + companyID;
                    intTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                    sbPaymentSQL.AppendFormat("INSERT INTO payments SET CompanyID = '{0}', ", companyID);
                    sbPaymentSQL.AppendFormat("PurchasesID = '{0}', ", iTransID.ToString());
                    sbPaymentSQL.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
                    sbPaymentSQL.AppendFormat("TransID = '{0}', ", intTransID);
                    sbPaymentSQL.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sbPaymentSQL.AppendFormat("SupplierName = '{0}', ", EscapeSqlText(supplierName_Purchase));
                    // The payment is stored as a negative of the on-screen total. For example, "1
                    // 150.00" becomes -1150.00.
                    sbPaymentSQL.AppendFormat("AmountPaid = -{0}, ", lblTotal.Text.Replace(" ", ""));
                    sbPaymentSQL.AppendFormat("PaymentMethod = '{0}', ", EscapeSqlText(Rightflyout.btnPaymentMethod.Text));
                    sbPaymentSQL.AppendFormat("`User` = '{0}', ", EscapeSqlText(isMultiUser ? currentUserName : string.Empty));
                    sbPaymentSQL.Append("IsForAccount = 0;");

                    sbSQL.Append(sbPaymentSQL.ToString());
                    #endregion
                }

                cmmMySql.CommandText = sbSQL.ToString();
                // All collected statements run as one multi-statement command, so the first
                // failing statement throws and nothing is committed.
                cmmMySql.ExecuteNonQuery();
                transAction.Commit();

                // The last-transaction fields change only after a successful commit, so a failed
                // save leaves the previous values in place.
                LastTransID = iTransID;
                lastTransSupplierID = supplierID_Purchase;
                LastTransType = TransType;

                return "|" + iTransID.ToString();
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;    
                // The reader is closed before rolling back, because an open reader on the
                // connection blocks further commands.
                drMySql.Close();
                transAction.Rollback();

                try
                {
                    // After the rollback, the error text is written into SlipNote of the header
                    // row with this TransID. Single quotes become backticks, so the message cannot
                    // end the SQL literal.
                    cmmMySql.CommandText = string.Format("UPDATE {3} SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", exc.Message.Replace("'", "`"), iTransID, companyID, mainTableName);
                    cmmMySql.ExecuteNonQuery();

                    return exc.Message;
                }
                catch (MySqlException myExc)
                {
                    cmmMySql.CommandText = string.Format("UPDATE {3} SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", myExc.Message.Replace("'", "`"), iTransID, companyID, mainTableName);
                    // A failure while recording the error is swallowed here, so the caller still
                    // receives the database error message.
                    try { cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }

                    return myExc.Message;
                }
            }
            finally
            {
                // Runs on success and failure alike. It restores the cursor and empties the
                // builders and linkedItems, so nothing carries into the next save.
                this.Cursor = Cursors.Default;

                sbHistSQL.Clear();
                sbSubSQL.Clear();
                sbPaymentSQL.Clear();
                sbDetSQL.Clear();
                linkedItems.Clear();
                sbSQL.Clear();
            }
        }

        //Method to add CheckBox in the Column Header of the DataGridView
        private void AddHeaderCheckBox()
        {
            // The header checkbox is created hidden and parented to the grid, so it moves with the
            // grid. It is positioned on each header repaint by ResetHeaderCheckBoxLocation.
            HeaderCheckBox = new CheckBox();
            HeaderCheckBox.Visible = false;

            //Assigning the Size
            HeaderCheckBox.Size = new System.Drawing.Size(15, 15);

            //Adding the CheckBox Control to the DataGridView Header
            grdTransSearch.Controls.Add(HeaderCheckBox);
        }

        //Method to Set Checkbox Location in Header Cell
        private void ResetHeaderCheckBoxLocation(int ColumnIndex, int RowIndex)
        {
            //Get the column header cell bounds
            Rectangle rect = grdTransSearch.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            // The checkbox is centred in the header cell with a one-pixel nudge. For a cell at X
            // 100 and width 40 with a 15-pixel box, X is 100 + (40 - 15) / 2 + 1 = 113, using
            // integer division.
            Point p = new Point();

            //Now set checkbox at the center of the header cell
            p.X = (rect.Location.X) + (((rect.Width) - (HeaderCheckBox.Width)) / 2) + 1;
            p.Y = (rect.Location.Y) + (((rect.Height) - (HeaderCheckBox.Height)) / 2) + 1;

            //Assigning Location to the CheckBox
            HeaderCheckBox.Location = p;
        }

        private void HeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            // A mouse click and the Space key both lead to the same handler, so keyboard and mouse
            // toggling behave alike.
            HeaderCheckBoxClick((CheckBox)sender);
        }

        //Event to capture key strokes in header check box to provide smooth UI experience
        private void HeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            //Check to see that the Space key is Pressed
            if (e.KeyCode == Keys.Space)
                HeaderCheckBoxClick((CheckBox)sender);
        }

        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            // The flag stops grdTransSearch_CellValueChanged from counting each row while every
            // row is set here. The counter is set directly afterwards instead.
            IsHeaderCheckBoxClicked = true;

            foreach (DataGridViewRow Row in grdTransSearch.Rows)
                ((DataGridViewCheckBoxCell)Row.Cells[this.cTransSearchCheck.Index]).Value = HCheckBox.Checked;
            grdTransSearch.RefreshEdit();
            // Checking the header marks every row, so the counter jumps to TotalCheckBoxes.
            // Unchecking resets it to zero.
            TotalCheckedCheckBoxes = HCheckBox.Checked ? TotalCheckBoxes : 0;

            IsHeaderCheckBoxClicked = false;

            CalcTotSelected();
        }

        /// <summary>
        /// Tracks how many rows are checked, one click at a time, without rescanning the grid. The
        /// header is checked only when the count reaches TotalCheckBoxes.
        /// </summary>
        private void RowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
        {
            if (RCheckBox != null)
            {
                //Modifiy Counter;            
                if (RCheckBox.Value.ToString() == "1" && TotalCheckedCheckBoxes < TotalCheckBoxes)
                    TotalCheckedCheckBoxes++;
                else if (TotalCheckedCheckBoxes > 0)
                    TotalCheckedCheckBoxes--;

                //Change state of the header CheckBox.
                if (TotalCheckedCheckBoxes < TotalCheckBoxes)
                    HeaderCheckBox.Checked = false;
                else if (TotalCheckedCheckBoxes == TotalCheckBoxes)
                    HeaderCheckBox.Checked = true;

                CalcTotSelected();
            }
        }

        private void grdTransSearch_Enter(object sender, EventArgs e)
        {
            // While the grid has focus, selected rows use an orange highlight.
            // grdTransSearch_Leave restores the colour scheme's back colour.
            grdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdTransSearch.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void grdTransSearch_Leave(object sender, EventArgs e)
        {
            grdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = this.schemeBackColor;
            grdTransSearch.RowsDefaultCellStyle.SelectionBackColor = this.schemeBackColor;
        }

        private void grdTransSearch_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cTransSearchCheck.Index)
            {
                // Changes made by the header checkbox are ignored here, because
                // HeaderCheckBoxClick sets the counter itself. Header-row events, where RowIndex
                // is below zero, are skipped too.
                if (!IsHeaderCheckBoxClicked)
                    if (e.RowIndex >= 0)
                        RowCheckBoxClick((DataGridViewCheckBoxCell)grdTransSearch[e.ColumnIndex, e.RowIndex]);
            }
        }

        private void grdTransSearch_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox edit is committed at once, so CellValueChanged fires on the click itself
            // rather than only when the cell loses focus.
            if (grdTransSearch.CurrentCell is DataGridViewCheckBoxCell)
                grdTransSearch.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void grdTransSearch_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Painting the header cell of the check column (row -1) re-centres the checkbox. This
            // keeps it in place after resizing or scrolling.
            if ((e.RowIndex == -1) && (e.ColumnIndex == this.cTransSearchCheck.Index))
            {
                ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
            }
        }

        private void CalcTotSelected()
        {
            decimal totalSelected = new decimal(0.00);

            foreach (DataGridViewRow row in grdTransSearch.Rows)
            {
                // Only rows whose check cell currently reads true add their total due. The
                // displayed text has its spaces removed before it is parsed as a decimal.
                if ((bool)grdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                {
                    totalSelected += Convert.ToDecimal(grdTransSearch[cTransSearchTotDue.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                }
            }

            // The sum is shown with two decimals. When no rows are checked, the total is zero.
            lblTransSearchTotDue.Text = FormatToDecimal(totalSelected.ToString(), 2, false);
        }

        private void btnTransSearchSelection_Click(object sender, EventArgs e)
        {
            // The menu opens only while the button shows an image. Cash Purchase is always listed,
            // and every other entry appears only when its feature flag is set.
            if (btnTransSearchSelection.Image != null)
            {
                AddPopupButton("  Cash Purchase  ", "prev_cash_purchases", btnTransSearchSelection.Width, true, true);
                if (doPurchasesReturns) AddPopupButton("  Cash Returns  ", "prev_cash_returns", btnTransSearchSelection.Width, true, true);
                if (doAccountPurchases) AddPopupButton("  Account Purchases  ", "prev_acc_purchases", btnTransSearchSelection.Width, true, true);
                if (doDebitNotes) AddPopupButton("  Debit Notes  ", "prev_debit_notes", btnTransSearchSelection.Width, true, true);
                if (doPurchasesJournals) AddPopupButton("  Journals  ", "prev_journals", btnTransSearchSelection.Width, true, true);
                if (doPurchasesPayments) AddPopupButton("  Payments  ", "prev_payments", btnTransSearchSelection.Width, true, true);
                if (doPurchaseOrders) AddPopupButton("  Purchase Orders  ", "prev_purchase_orders", btnTransSearchSelection.Width, true, true);

                ShowPopup(btnTransSearchSelection, menuLocation.BellowCaller, colorScheme.MainForm, menuOffset.Left, menuWidth.CallerWidth);
            }
        }

        /// <summary>
        /// Each Prev_ method runs the same three steps in the same order: set up the search screen,
        /// empty the grid, then rebuild the results from the text search.
        /// </summary>
        public void Prev_CashPurchases()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_CashPurchaseReturns()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        public void Prev_AccPurchases()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_DebitNotes()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_Payments()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_Journals()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        private void Prev_PurchaseOrders()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }
    }
}
