using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Reflection.Emit;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data;
using System.Text;
using AForge.Video.DirectShow;
using ZXing;
using System.Runtime.InteropServices;
using FastReport;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// add invoice
        /// </summary>
        /// <param name="TransType"></param>
        /// <returns></returns>
        public string AddTransaction(transType TransType)
        {
            //disable this form and show the cursor
            this.Cursor = Cursors.WaitCursor;
            string sTableName = string.Empty;
            // Only these five types are handled; for any other type the table name stays empty.
            // Item lines go to the matching "<table>_items" table.
            if (TransType == transType.cash_inv) { sTableName = "cash_sales"; }
            else if (TransType == transType.acc_inv) { sTableName = "credit_sales"; }
            else if (TransType == transType.qtn) { sTableName = "quotations"; }
            else if (TransType == transType.prof) { sTableName = "proforma_invoices"; }
            else if (TransType == transType.ibt) { sTableName = "ibt"; }

            StringBuilder MySqlQuery = new StringBuilder();
            StringBuilder MySqlFields = new StringBuilder();
            StringBuilder MySqlItems = new StringBuilder();
            StringBuilder MySqlPayments = new StringBuilder();
            StringBuilder sbItemMaintenance = new StringBuilder();

            //get transaction id
            cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM {0} WHERE CompanyID = {1}", sTableName, companyID);
            // The next number is per company and is read before the transaction starts, e.g. a
            // highest TransID of 41 gives 42; an empty table gives 1 through IFNULL.
            int transactionID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            //build transaction for threaded query
            MySqlQuery.AppendFormat("INSERT INTO {0} SET CompanyID = {1}, TransID = {2};",
                sTableName, companyID, transactionID);


            //start transaction
            MySqlTransaction trans = cnnMySql.BeginTransaction();
            // The command is attached to the transaction so that the lookups inside the loop and
            // the final batch all run under it.
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = trans;
            try
            {
                //update client's last invoice date
                if (clientID_Invoice > 0)
                {
                    // Quotations and pro-forma invoices never touch the client record. Cash sales
                    // only update the dates.
                    if (TransType == transType.acc_inv || TransType == transType.cash_inv || TransType == transType.ibt)
                    {
                        string MySqlClientUpdates = string.Empty;
                        string MySqlClientDebt = string.Empty;
                        string transdatefield = string.Empty;
                        string invoicedatefield = string.Empty;

                        if (TransType == transType.cash_inv)
                        {
                            transdatefield = "LastCashTransDate";
                            invoicedatefield = "LastCashInvoiceDate";
                        }
                        else if (TransType == transType.acc_inv || TransType == transType.ibt)
                        {
                            transdatefield = "LastAccountTransDate";
                            invoicedatefield = "LastAccountInvoiceDate";
                            // Account invoices and IBTs add the total to the client's debt; spaces
                            // are stripped, so "1 250.00" becomes 1250.00.
                            MySqlClientDebt = string.Format(", TotalDue = TotalDue + {0}", lblTotal.Text.Replace(" ", ""));
                        }

                        //set clients field
                        MySqlClientUpdates = string.Format("{0} = NOW(), {1} = NOW()", transdatefield, invoicedatefield);

                        //record
                        MySqlQuery.AppendFormat("UPDATE clients SET {0}{1} WHERE ClientID = {2} AND CompanyID = {3};",
                            MySqlClientUpdates, MySqlClientDebt, clientID_Invoice, companyID);
                    }
                }

                //set query
                MySqlFields.AppendFormat("CompanyID = '{0}', ", companyID);
                // The format matches a MySQL DATETIME literal.
                MySqlFields.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                MySqlFields.AppendFormat("ComputerName = '{0}', ", MySqlHelper.EscapeString(computerName));
                // SalesRep is only filled in multi-user mode; otherwise an empty string is stored.
                MySqlFields.AppendFormat("SalesRep = '{0}', ", MySqlHelper.EscapeString(isMultiUser ? currentUserName : string.Empty));
                MySqlFields.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                MySqlFields.AppendFormat("ClientName = '{0}', ", MySqlHelper.EscapeString(clientName_Invoice));
                MySqlFields.AppendFormat("SlipNote = '{0}', ", MySqlHelper.EscapeString(lblTransSlipNote.Text));
                MySqlFields.AppendFormat("Custom1 = '{0}', ", MySqlHelper.EscapeString(Rightflyout.txtCustom1.Text));
                MySqlFields.AppendFormat("Custom2 = '{0}', ", MySqlHelper.EscapeString(Rightflyout.txtCustom2.Text));
                MySqlFields.AppendFormat("Custom3 = '{0}', ", MySqlHelper.EscapeString(Rightflyout.txtCustom3.Text));
                MySqlFields.AppendFormat("Custom4 = '{0}', ", MySqlHelper.EscapeString(Rightflyout.txtCustom4.Text));
                MySqlFields.AppendFormat("Custom5 = '{0}', ", MySqlHelper.EscapeString(Rightflyout.txtCustom5.Text));
                MySqlFields.AppendFormat("Custom6 = '{0}', ", MySqlHelper.EscapeString(Rightflyout.txtCustom6.Text));

                //stock IBT
                if (CurrTransType == transType.ibt)
                {                    
                    //append
                    MySqlFields.AppendFormat("TotalCost = '{0}', ", lblTotal.Text.Replace(" ", ""));
                }
                else
                {
                    MySqlFields.AppendFormat("TotalExcl = '{0}', ", lblSubTotal.Text.Replace(" ", ""));
                    MySqlFields.AppendFormat("TotalVAT = '{0}', ", lblTotVat.Text.Replace(" ", ""));
                    MySqlFields.AppendFormat("TotalIncl = '{0}', ", lblTotal.Text.Replace(" ", ""));
                }

                // Only invoices carry a paid amount, taken from the split-payment total.
                if (TransType == transType.acc_inv || TransType == transType.cash_inv) { MySqlFields.AppendFormat("TotalPaid = '{0}', ", Rightflyout.lblSplitTotPaid.Text.Replace(" ", "")); }
                if (TransType == transType.acc_inv) { MySqlFields.AppendFormat("StatementNote = 'INV - {0}', ", MySqlHelper.EscapeString(Rightflyout.txtFlyOutStatementNote.Text)); }
                // This is the only field without a trailing comma, so it must stay last in the SET
                // list.
                MySqlFields.AppendFormat("DeliveryAddress = '{0}'", MySqlHelper.EscapeString(Rightflyout.txtDeliveryAddress.Text));

                //record
                MySqlQuery.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};",
                    sTableName, MySqlFields.ToString(), transactionID, companyID);

                //get items
                foreach (DataGridViewRow itemRow in grdTrans.Rows)
                {
                    if (grdTrans[cItemCode.Index, itemRow.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        MySqlItems.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", sTableName, transactionID.ToString());
                        MySqlItems.AppendFormat("CompanyID = '{0}', ", companyID);
                        MySqlItems.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                        MySqlItems.AppendFormat("ProductID = '{0}', ", MySqlHelper.EscapeString(grdTrans[cProductID.Index, itemRow.Index].EditedFormattedValue.ToString()));
                        MySqlItems.AppendFormat("SalesRep = '{0}', ", MySqlHelper.EscapeString(isMultiUser ? currentUserName : string.Empty));
                        MySqlItems.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        MySqlItems.AppendFormat("IsProduct = {0}, ", SqlFlag(grdTrans[cIsProduct.Index, itemRow.Index].EditedFormattedValue.ToString()));
                        MySqlItems.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString(grdTrans[cItemCode.Index, itemRow.Index].EditedFormattedValue.ToString()));
                        MySqlItems.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString(grdTrans[cDescription.Index, itemRow.Index].EditedFormattedValue.ToString()));
                        MySqlItems.AppendFormat("Qty = {0}, ", SqlNumber(grdTrans[cQty.Index, itemRow.Index].EditedFormattedValue.ToString()));
                        MySqlItems.AppendFormat("QtyAvailable = {0}, ", SqlNumber(grdTrans[cQtyAvailable.Index, itemRow.Index].EditedFormattedValue.ToString()));
                        //stock IBT
                        if (TransType == transType.ibt)
                        {
                            // For IBT the item INSERT ends here with its semicolon; any new IBT
                            // field has to go before this line. TotalCost = cost × qty, e.g. 12.50
                            // × 4 = 50.00.
                            MySqlItems.AppendFormat("TotalCost = {0};", (Convert.ToDecimal(grdTrans[cCostPrice.Index, itemRow.Index].EditedFormattedValue.ToString().Replace(" ", "")) * Convert.ToDecimal(grdTrans[cQty.Index, itemRow.Index].EditedFormattedValue.ToString())));
                        }
                        else
                        {
                            // Discount is only written when the column has a value; otherwise the
                            // column default applies.
                            if (grdTrans[cDiscount.Index, itemRow.Index].EditedFormattedValue.ToString().Length > 0) { MySqlItems.AppendFormat("Discount = {0}, ", SqlNumber(grdTrans[cDiscount.Index, itemRow.Index].EditedFormattedValue.ToString())); }
                            MySqlItems.AppendFormat("TotalCost = {0}, ", (Convert.ToDecimal(grdTrans[cCostPrice.Index, itemRow.Index].EditedFormattedValue.ToString().Replace(" ", "")) * Convert.ToDecimal(grdTrans[cQty.Index, itemRow.Index].EditedFormattedValue.ToString())));
                            MySqlItems.AppendFormat("OrigUnitPrice = {0}, ", SqlNumber(grdTrans[cOrigUnitPrice.Index, itemRow.Index].EditedFormattedValue.ToString().Replace(" ", "")));

                            // With confShowExcl set, the grid Total column holds the excl amount,
                            // so incl = total + tax. Otherwise Total is incl and excl = total −
                            // tax, e.g. 115 − 15 = 100.
                            if (confShowExcl)
                            {
                                MySqlItems.AppendFormat("TotalSellingExcl = {0}, ", SqlNumber(grdTrans[cTotal.Index, itemRow.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                                MySqlItems.AppendFormat("TotalSellingIncl = {0}, ", Convert.ToDecimal(grdTrans[cTotal.Index, itemRow.Index].EditedFormattedValue.ToString().Replace(" ", "")) + Convert.ToDecimal(grdTrans[cTotTax.Index, itemRow.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            }
                            else
                            {
                                MySqlItems.AppendFormat("TotalSellingExcl = {0}, ", Convert.ToDecimal(grdTrans[cTotal.Index, itemRow.Index].EditedFormattedValue.ToString().Replace(" ", "")) - Convert.ToDecimal(grdTrans[cTotTax.Index, itemRow.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                                MySqlItems.AppendFormat("TotalSellingIncl = {0}, ", SqlNumber(grdTrans[cTotal.Index, itemRow.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            }

                            MySqlItems.AppendFormat("IsOnPromotion = {0}, ", SqlFlag(grdTrans[cIsOnPromotion.Index, itemRow.Index].EditedFormattedValue.ToString()));
                            // This field closes the non-IBT item INSERT, so it must stay last.
                            MySqlItems.AppendFormat("TotalVAT = {0};", SqlNumber(grdTrans[cTotTax.Index, itemRow.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        }
                        //only products
                        if (TransType == transType.acc_inv || TransType == transType.cash_inv || TransType == transType.ibt)
                        {
                            //if product 
                            if (string.Compare(grdTrans[cIsProduct.Index, itemRow.Index].EditedFormattedValue.ToString(), "1", true) == 0)
                            { MySqlItems.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE ProductID = {1} AND CompanyID = {2};", Convert.ToDecimal(grdTrans[cQty.Index, itemRow.Index].EditedFormattedValue.ToString()), SqlNumber(grdTrans[cProductID.Index, itemRow.Index].EditedFormattedValue.ToString()), companyID); }

                            //check for linked items
                            cmmMySql.CommandText =
                                String.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1}", companyID, SqlNumber(grdTrans[cProductID.Index, itemRow.Index].EditedFormattedValue.ToString()));
                            // Only one reader can be open on a connection, so it must be closed
                            // before the command is reused for anything else.
                            drMySql = cmmMySql.ExecuteReader();

                            bool hasLinkedItems = false;

                            if (drMySql.HasRows)
                            {
                                hasLinkedItems = true;
                                while (drMySql.Read())
                                {
                                    //process items
                                    //order, productid, add qty, base qty, productcode, description, sellingprice
                                    linkedItems.Rows.Add(
                                        drMySql.GetString("ProductID"),
                                        drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(grdTrans[cQty.Index, itemRow.Index].EditedFormattedValue.ToString()),
                                        drMySql.GetString("ProductCode"),
                                        drMySql.GetString("Description"),
                                        drMySql.GetString("CostPrice"),
                                        drMySql.GetString("SellingPrice"),
                                        drMySql.GetString("SellingPriceIncl"),
                                        drMySql.GetDecimal("QtyAvailable"),
                                        drMySql.GetString("IsProduct"));
                                }
                            }
                            drMySql.Close();

                            //reduce stocks
                            if (hasLinkedItems)
                            {
                                foreach (DataRow row in linkedItems.Rows)
                                {
                                    // linkedItems is cleared after each grid row, so every row
                                    // only deducts its own bundle contents.
                                    MySqlQuery.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE CompanyID = {1} AND ProductID = {2};\r\n", (decimal) row["QtyToLink"], companyID, (string) row["LinkedItemID"]);

                                    sbItemMaintenance.Append("INSERT INTO item_maintenance SET ");
                                    sbItemMaintenance.AppendFormat("ProductID = '{0}', ", (string) row["LinkedItemID"]);
                                    sbItemMaintenance.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString((string) row["ProductCode"]));
                                    sbItemMaintenance.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString((string) row["Description"]));
                                    // Prices are stored negated to show the outgoing movement.
                                    sbItemMaintenance.AppendFormat("CostPrice = -{0}, ", (string) row["CostPrice"]);
                                    sbItemMaintenance.AppendFormat("SellingPrice = -{0}, ", (string) row["SellingPrice"]);
                                    sbItemMaintenance.AppendFormat("SellingPriceIncl = -{0}, ", (string) row["SellingPriceIncl"]);
                                    sbItemMaintenance.AppendFormat("QtyAvailable = {0}, ", (decimal) row["QtyAvailable"]);
                                    // QtyFound is the stock left after the deduction, e.g. 10
                                    // available − 6 linked = 4.
                                    sbItemMaintenance.AppendFormat("QtyFound = {0}, ", ((decimal) row["QtyAvailable"] - (decimal) row["QtyToLink"]));
                                    sbItemMaintenance.AppendFormat("IsProduct = {0}, ", (string) row["IsProduct"]);
                                    sbItemMaintenance.AppendFormat("CompanyID = '{0}', ", companyID);
                                    // The underscores become spaces, so "cash_sales" is logged as
                                    // "Linked Item - cash sales".
                                    sbItemMaintenance.AppendFormat("Reason = 'Linked Item - {0}', ", sTableName.Replace("_", " "));
                                    // Note holds the transaction number so the movement can be
                                    // traced back to its sale.
                                    sbItemMaintenance.AppendFormat("Note = '{0}', ", transactionID.ToString());
                                    sbItemMaintenance.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    sbItemMaintenance.AppendFormat("`User` = '{0}';", MySqlHelper.EscapeString(isMultiUser ? currentUserName : string.Empty));
                                }
                                MySqlQuery.Append(sbItemMaintenance.ToString());

                                sbItemMaintenance.Clear();
                                linkedItems.Clear();
                            }
                        }
                    }
                    //check items without name and where qty available column does not have value
                    else if (String.IsNullOrEmpty(grdTrans[cIsProduct.Index, itemRow.Index].EditedFormattedValue.ToString()) & grdTrans[cDescription.Index, itemRow.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        MySqlItems.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", sTableName, transactionID.ToString());
                        MySqlItems.AppendFormat("CompanyID = '{0}', ", companyID);
                        MySqlItems.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                        MySqlItems.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        MySqlItems.AppendFormat("Description = '{0}';", MySqlHelper.EscapeString(grdTrans[cDescription.Index, itemRow.Index].EditedFormattedValue.ToString()));
                    }
                }

                MySqlQuery.Append(MySqlItems.ToString());

                //get payments
                if (TransType == transType.cash_inv)
                {
                    int TransID = 0;
                    foreach (DataGridViewRow PayRow in Rightflyout.grdPayments.Rows)
                    {
                        //get transaction id
                        cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM receipts WHERE CompanyID = " + companyID;
                        TransID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                        // The builder is emptied for each payment row, so a row without a paid
                        // date appends nothing.
                        MySqlPayments.Clear();



                        //record
                        if (Rightflyout.grdPayments[Rightflyout.cPaymentsDatePaid.Index, PayRow.Index].EditedFormattedValue.ToString().Length > 0)
                        {
                            MySqlPayments.AppendFormat("INSERT INTO receipts SET CompanyID = '{0}', ", companyID);
                            MySqlPayments.AppendFormat("SalesID = '{0}', ", transactionID.ToString());
                            MySqlPayments.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                            MySqlPayments.AppendFormat("TransID = '{0}', ", TransID);
                            MySqlPayments.AppendFormat("Date = '{0}', ", MySqlHelper.EscapeString(Rightflyout.grdPayments[Rightflyout.cPaymentsDatePaid.Index, PayRow.Index].Value.ToString()));
                            MySqlPayments.AppendFormat("ClientName = '{0}', ", MySqlHelper.EscapeString(clientName_Invoice));
                            MySqlPayments.AppendFormat("AmountPaid = {0}, ", SqlNumber(Rightflyout.grdPayments[Rightflyout.cPaymentsAmountPaid.Index, PayRow.Index].Value.ToString().Replace(" ", "")));
                            MySqlPayments.AppendFormat("PaymentMethod = '{0}', ", MySqlHelper.EscapeString(Rightflyout.grdPayments[Rightflyout.cPaymentsPaymentMethod.Index, PayRow.Index].Value.ToString()));
                            MySqlPayments.AppendFormat("SalesRep = '{0}', ", MySqlHelper.EscapeString(isMultiUser ? currentUserName : string.Empty));
                            // Receipts from cash sales are flagged as not for an account.
                            MySqlPayments.Append("IsForAccount = 0;");
                        }
                        MySqlQuery.Append(MySqlPayments.ToString());
                    }
                }

                //run
                cmmMySql.CommandText = MySqlQuery.ToString();
                // Every statement built above runs here as one multi-statement command inside the
                // transaction; the commit only happens if the whole batch succeeds.
                cmmMySql.ExecuteNonQuery();

                trans.Commit();

                //set vars for doProcess
                LastTransID = transactionID;
                lastTransClientID = clientID_Invoice;
                LastTransType = TransType;

                //set return value
                return "|" + transactionID.ToString();
            }
            catch (Exception e)
            {
                // A failure while reading linked items can leave the reader open, and it has to be
                // closed before the rollback can use the connection.
                if (drMySql != null && !drMySql.IsClosed) { drMySql.Close(); }

                trans.Rollback();

                //insert error back in record
                try
                {
                    // Apostrophes become backticks so the message can sit inside the single-quoted
                    // literal.
                    cmmMySql.CommandText = string.Format("UPDATE {3} SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", e.Message.Replace("'", "`"), transactionID, companyID, sTableName);
                    cmmMySql.ExecuteNonQuery();

                    return e.Message;
                }
                catch (MySqlException err)
                {
                    cmmMySql.CommandText = string.Format("UPDATE {3} SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", err.Message.Replace("'", "`"), transactionID, companyID, sTableName);
                    cmmMySql.ExecuteNonQuery();

                    return err.Message;
                }
            }
            finally
            {
                // This runs on both paths. linkedItems is a form field, so it is emptied here and
                // the next call starts without stale rows.
                this.Cursor = Cursors.Default;
                MySqlFields.Clear();
                MySqlPayments.Clear();
                MySqlItems.Clear();
                sbItemMaintenance.Clear();
                linkedItems.Clear();
                MySqlQuery.Clear();
            }
        }

        private static string SqlNumber(string value)
        {
            // The text is parsed and re-rendered with the current culture. Empty or non-numeric
            // text throws FormatException, which AddTransaction's catch turns into a rollback.
            return Convert.ToDecimal(value).ToString();
        }

        private static string SqlFlag(string value)
        {
            bool flag;
            // Checkbox cells give "True"/"False", which map to 1/0; anything else must be numeric
            // and goes through SqlNumber.
            if (bool.TryParse(value, out flag)) { return flag ? "1" : "0"; }
            return SqlNumber(value);
        }

        #region grdTransSearch checkbox
        private void AddHeaderCheckBox()
        {
            // The box is a child of the grid, so its location is in grid coordinates. It stays
            // hidden until shown elsewhere.
            HeaderCheckBox = new CheckBox();
            HeaderCheckBox.Visible = false;
            HeaderCheckBox.Size = new Size(15, 15);
            grdTransSearch.Controls.Add(HeaderCheckBox);
        }

        private void ResetHeaderCheckBoxLocation(int ColumnIndex, int RowIndex)
        {
            Rectangle oRectangle = grdTransSearch.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            Point oPoint = new Point();
            // This centres the box in the header cell, e.g. a cell width of 50 and a box width of
            // 15 give an offset of (50 − 15) / 2 + 1 = 18.
            oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderCheckBox.Width) / 2 + 1;
            oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderCheckBox.Height) / 2 + 1;
            HeaderCheckBox.Location = oPoint;
        }
        private void HeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            HeaderCheckBoxClick((CheckBox)sender);
        }
        private void HeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                HeaderCheckBoxClick((CheckBox)sender);
        }
        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            // The flag stops CellValueChanged from counting each row while the header sets all of
            // them; the count is set once afterwards.
            IsHeaderCheckBoxClicked = true;
            foreach (DataGridViewRow Row in grdTransSearch.Rows)
                ((DataGridViewCheckBoxCell)Row.Cells[cTransSearchCheck.Index]).Value = HCheckBox.Checked;

            // This refreshes the edit, so a cell that is being edited shows the new value.
            grdTransSearch.RefreshEdit();
            TotalCheckedCheckBoxes = HCheckBox.Checked ? TotalCheckBoxes : 0;
            IsHeaderCheckBoxClicked = false;
            CalcTotSelected();
        }
        private void RowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
        {
            if (RCheckBox != null)
            {
                // The counter is kept within 0..TotalCheckBoxes.
                if (RCheckBox.Value.ToString() == "1" && TotalCheckedCheckBoxes < TotalCheckBoxes)
                    TotalCheckedCheckBoxes++;
                else if (TotalCheckedCheckBoxes > 0)
                    TotalCheckedCheckBoxes--;

                // The header is only ticked when every row is ticked.
                if (TotalCheckedCheckBoxes < TotalCheckBoxes)
                    HeaderCheckBox.Checked = false;
                else if (TotalCheckedCheckBoxes == TotalCheckBoxes)
                    HeaderCheckBox.Checked = true;

                CalcTotSelected();
            }
        }

        private void grdTransSearch_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex −1 is the header row. Repositioning on every header paint keeps the box
            // over the column after a resize or scroll.
            if (e.RowIndex == -1 && e.ColumnIndex == cTransSearchCheck.Index)
                ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
        }

        private void grdTransSearch_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cTransSearchCheck.Index)
            {
                if (!IsHeaderCheckBoxClicked)
                    if (e.RowIndex >= 0) RowCheckBoxClick((DataGridViewCheckBoxCell)grdTransSearch[e.ColumnIndex, e.RowIndex]);
            }
        }

        /// <summary>
        /// Committing at once makes CellValueChanged fire on the click itself rather than when the
        /// cell loses focus.
        /// </summary>
        private void grdTransSearch_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (grdTransSearch.CurrentCell is DataGridViewCheckBoxCell)
                grdTransSearch.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void CalcTotSelected()
        {
            decimal TotSelected = 0;

            foreach (DataGridViewRow row in grdTransSearch.Rows)
            {
                // EditedFormattedValue includes ticks that are not yet committed.
                if ((bool)grdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                {
                    TotSelected += Convert.ToDecimal(grdTransSearch[cTransSearchTotDue.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                }
            }

            // The total is shown with two decimals.
            lblTransSearchTotDue.Text = FormatToDecimal(TotSelected.ToString(), 2, false);
        }

        private void btnTransSearchSelection_Click(object sender, EventArgs e)
        {
            // The popup is only built while the button shows an image.
            if (btnTransSearchSelection.Image != null)
            {
                AddPopupButton("  Cash Invoices  ", "prev_cash_invoices", btnTransSearchSelection.Width, true, true);

                if (doSalesRefunds) { AddPopupButton("  Cash Refunds  ", "prev_cash_refunds", btnTransSearchSelection.Width, true, true); }
                if (doPayouts) { AddPopupButton("  Payouts  ", "prev_payouts", btnTransSearchSelection.Width, true, true); }
                if (doAccountInvoices) { AddPopupButton("  Account Invoices  ", "prev_acc_invoices", btnTransSearchSelection.Width, true, true); }
                if (doCreditNotes) { AddPopupButton("  Credit Notes  ", "prev_credit_notes", btnTransSearchSelection.Width, true, true); }
                if (doJournals) { AddPopupButton("  Journals  ", "prev_journals", btnTransSearchSelection.Width, true, true); }
                if (doReceipts) { AddPopupButton("  Receipts  ", "prev_receipts", btnTransSearchSelection.Width, true, true); }
                // The plural comes from the configured quotation name.
                if (doQuotations) { AddPopupButton(string.Format("  {0}s  ", QuotationDefaultName), "prev_quotations", btnTransSearchSelection.Width, true, true); }
                if (doProformaInvoices) { AddPopupButton(string.Format("  {0}s  ", ProformaDefaultName), "prev_proforma_invoices", btnTransSearchSelection.Width, true, true); }
                // IBT options are only offered in the retail version.
                if (isRetailVersion)
                {
                    if (doIBT) { AddPopupButton("  IBT's  ", "prev_ibt", btnTransSearchSelection.Width, true, true); }
                    if (doIBTReturns) { AddPopupButton("  IBT Return  ", "prev_ibt_returns", btnTransSearchSelection.Width, true, true); }
                }

                ShowPopup(btnTransSearchSelection, menuLocation.BellowCaller, colorScheme.MainForm, menuOffset.Left, menuWidth.CallerWidth);
            }
        }
        #endregion

        #region search_transactions
        //cash invoices
        public void prev_CashInvoices()
        {
            // All search entry points take these same steps; the grid is emptied before the text
            // search refills it.
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //cash refunds
        private void prev_CashRefunds()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }
        //payouts
        private void prev_Payouts()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //account invoices
        public void prev_AccInvoices()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //credit notes
        private void prev_CreditNotes()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //journals
        private void prev_Journals()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //receipts
        private void prev_Receipts()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //quotations
        private void prev_Quotations()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //ibts
        private void prev_IBTs()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }
        //ibt returns
        private void prev_IBT_Returns()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //proforma_invoices
        private void prev_ProformaInvoices()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        #endregion

    }
}
