/*
 * Saves the edits to an existing purchase transaction inside one MySQL transaction. For credit and
 * cash purchases it first undoes the stock movements of the item rows stored before the edit. It
 * then rewrites the header, item rows, stock, payments and supplier balance from the form's grids
 * and labels. Reads (old items, linked items, next payment id) run at once on the shared command
 * and reader fields. Every write is instead collected as SQL text and sent as one multi-statement
 * batch just before commit. The remaining handlers filter, format and reset the journal amount
 * input and offer the apply-to ageing choices.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class FrmMain
    {
        #region - Edit Transaction -

        /// <summary>
        /// Returns "|" followed by selTransID on success, or the bare error message on failure, so
        /// a caller can tell the two apart by the leading pipe. Item rows live in tableName +
        /// "_items". selTransTotIncl is the stored incl total from before the edit and is used only
        /// to move the supplier's TotalDue for credit purchases; with the default of 0 the whole
        /// new total is added.
        /// </summary>
        private string UpdateTrans(string tableName, decimal selTransTotIncl = 0)
        {
            this.Cursor = Cursors.WaitCursor;

            // Collects every write statement in the order it will run; nothing in it reaches the
            // database until the single ExecuteNonQuery near the end.
            StringBuilder stbUpdateQry = new StringBuilder();
            // Holds the SET list of the header UPDATE; each piece ends with ", " except the final
            // TotalIncl, so any field added must keep that pattern.
            StringBuilder stbInfo = new StringBuilder();
            // Linked-item history inserts for one main product, flushed into stbUpdateQry and
            // cleared after each product.
            StringBuilder stbItem = new StringBuilder();
            // New item-row inserts, appended to the batch only after the whole grid has been
            // walked.
            StringBuilder stbItemsNew = new StringBuilder();
            StringBuilder stbPayment = new StringBuilder();

            // All reads below and the final batch run under this transaction, so a failure
            // anywhere can be rolled back as a whole.
            MySqlTransaction updateTrans = mySqlConnection.BeginTransaction();

            // The command is shared by every query in this method, so each reader must be closed
            // before the command is reused.
            cmmMySql.Connection = mySqlConnection;
            cmmMySql.Transaction = updateTrans;

            try
            {
                int nxtTransID;

                // Only credit and cash purchases moved stock when they were saved, so only they
                // get the reversal of old items; purchase orders skip it.
                if (transType == TransType.CreditPurchase || transType == TransType.CashPurchase)
                {
                    // The old rows are copied out first because the linked-item lookups below need
                    // the same connection, and MySQL allows only one open reader per connection.
                    DataTable dtbItems = new DataTable();
                    dtbItems.Columns.Add("ProductID", typeof(string));
                    dtbItems.Columns.Add("Qty", typeof(string));

                    cmmMySql.CommandText = string.Format("SELECT ProductID, Qty " +
                        " FROM {0}_items WHERE CompanyID = {1} AND RelatedID = {2}",
                        tableName, companyID, selTransID);
                    // Reads the items as stored before this edit, since the DELETE that removes
                    // them is only queued in the batch.
                    drMySql = cmmMySql.ExecuteReader();
                    if (drMySql.HasRows)
                        while (drMySql.Read()) dtbItems.Rows.Add(drMySql.GetString("ProductID"), drMySql.GetString("Qty"));
                    drMySql.Close();

                    foreach (DataRow drw in dtbItems.Rows)
                    {
                        // Takes back the quantity the original purchase added to stock; rows with
                        // IsProduct other than 1 are left untouched by this statement.
                        stbUpdateQry.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE IsProduct = 1 AND ProductID = {1} AND CompanyID = {2};",
                                    (string)drw["Qty"], (string)drw["ProductID"], companyID);

                        //Check for linked items...
                        if (ProcessLinkedItems == true)
                        {
                            // Finds the products linked to this old item together with how many of
                            // each one unit of the main item carries.
                            cmmMySql.CommandText = string.Format(
                                "SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, " +
                                    "p.SellingPriceIncl, p.IsProduct, l.QtyToLink " +
                                    "FROM products p, linked_items l " +
                                    "WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1}", companyID, (string)drw["ProductID"]);

                            drMySql = cmmMySql.ExecuteReader();
                            bool hasLinkedItems = false;
                            if (drMySql.HasRows)
                            {
                                hasLinkedItems = true;
                                // Each linked quantity is scaled by the old row's quantity, e.g.
                                // QtyToLink 2 on an item bought 3 times gives 6.
                                decimal qtyFor = Convert.ToDecimal((string)drw["Qty"]);
                                while (drMySql.Read())
                                {
                                    Console.WriteLine("EditTransaction - EditLinkedItemsToDataTable: " + drMySql.GetString("ProductCode"));

                                    // DataRowCollection.Add fills columns by position, so this
                                    // value order must match the column order of linkedItems as
                                    // read back by name below.
                                    linkedItems.Rows.Add(drMySql.GetString("ProductID"), drMySql.GetDecimal("QtyToLink") * qtyFor,
                                        drMySql.GetString("ProductCode"), drMySql.GetString("Description"), drMySql.GetString("CostPrice"),
                                        drMySql.GetString("SellingPrice"), drMySql.GetString("SellingPriceIncl"), drMySql.GetDecimal("QtyAvailable"),
                                        drMySql.GetString("IsProduct"));
                                }
                            }
                            drMySql.Close();

                            if (hasLinkedItems)
                            {
                                foreach (DataRow lnkdDrw in linkedItems.Rows)
                                {
                                    Console.WriteLine("EditTransaction - EditItemToLinkedHistory_StringBuilder: " + (string)lnkdDrw["ProductCode"]);

                                    // Removes the linked stock that the original purchase added.
                                    stbUpdateQry.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE CompanyID = {1} AND ProductID = {2};\r\n",
                                        (decimal)lnkdDrw["QtyToLink"], companyID, (string)lnkdDrw["LinkedItemID"]);

                                    // Records the reversal in item_maintenance with negated
                                    // prices; QtyAvailable is the value read before any batch
                                    // statement runs, e.g. 10 available with 6 linked gives
                                    // QtyFound 4.
                                    stbItem.Append("INSERT INTO item_maintenance SET ");
                                    stbItem.AppendFormat("ProductID = '{0}', ", (string)lnkdDrw["LinkedItemID"]);
                                    stbItem.AppendFormat("ProductCode = '{0}', ", EscapeSql((string)lnkdDrw["ProductCode"]));
                                    stbItem.AppendFormat("Description = '{0}', ", EscapeSql((string)lnkdDrw["Description"]));
                                    stbItem.AppendFormat("CostPrice = -{0}, ", (string)lnkdDrw["CostPrice"]);
                                    stbItem.AppendFormat("SellingPrice = -{0}, ", (string)lnkdDrw["SellingPrice"]);
                                    stbItem.AppendFormat("SellingPriceIncl = -{0}, ", (string)lnkdDrw["SellingPriceIncl"]);
                                    stbItem.AppendFormat("QtyAvailable = {0}, ", (decimal)lnkdDrw["QtyAvailable"]);
                                    stbItem.AppendFormat("QtyFound = {0}, ", (decimal)lnkdDrw["QtyAvailable"] - (decimal)lnkdDrw["QtyToLink"]);
                                    stbItem.AppendFormat("IsProduct = {0}, ", (string)lnkdDrw["IsProduct"]);
                                    stbItem.AppendFormat("CompanyID = '{0}', ", companyID);
                                    stbItem.AppendFormat("Reason = 'Linked Item - {0} Edit Reversal', ", tableName);
                                    stbItem.AppendFormat("Note = '{0}', ", selTransID.ToString());
                                    stbItem.AppendFormat("`Date` = '{0}', ", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    stbItem.AppendFormat("`User` = '{0}';\r\n", isMultiUser ? currentUserName : string.Empty);
                                }
                                // Flushing and clearing per main item keeps one product's linked
                                // rows from being written again for the next product.
                                stbUpdateQry.Append(stbItem.ToString());
                                stbItem.Clear();
                                linkedItems.Clear();
                            }
                        }
                    }

                    // Cash payments of this purchase are dropped here and written again from
                    // GrdPayments later in the same batch.
                    if (transType == TransType.CashPurchase)
                    {
                        stbUpdateQry.AppendFormat("DELETE FROM payments WHERE IsForAccount = 0 AND PurchasesID = {0} AND CompanyID = {1};", selTransID, companyID);
                    }
                }

                // Builds the SET list shared by all transaction types; the type-specific fields
                // follow.
                stbInfo.AppendFormat("CompanyID = '{0}', ", companyID);
                stbInfo.AppendFormat("ComputerName = '{0}', ", GetComputerName());
                stbInfo.AppendFormat("User = '{0}', ", isMultiUser ? currentUserName : string.Empty);
                stbInfo.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
                stbInfo.AppendFormat("SupplierName = '{0}', ", EscapeSql(supplierName_Purchase));
                stbInfo.AppendFormat("SupplierNumber = '{0}', ", EscapeSql(supplierNumber_Purchase));

                // A typed custom value wins over the button caption, with CR, LF and CRLF removed
                // so it stays on one line; if both are empty the column is left out and keeps its
                // stored value.
                if (txtCustom1.Text.Length > 0) stbInfo.AppendFormat("Custom1 = '{0}', ", EscapeSql(System.Text.RegularExpressions.Regex.Replace(txtCustom1.Text, @"\r\n?|\n", ""))); else if (btnCustom1.Text.Length > 0) stbInfo.AppendFormat("Custom1 = '{0}', ", EscapeSql(btnCustom1.Text));
                if (txtCustom2.Text.Length > 0) stbInfo.AppendFormat("Custom2 = '{0}', ", EscapeSql(System.Text.RegularExpressions.Regex.Replace(txtCustom2.Text, @"\r\n?|\n", ""))); else if (btnCustom2.Text.Length > 0) stbInfo.AppendFormat("Custom2 = '{0}', ", EscapeSql(btnCustom2.Text));
                if (txtCustom3.Text.Length > 0) stbInfo.AppendFormat("Custom3 = '{0}', ", EscapeSql(System.Text.RegularExpressions.Regex.Replace(txtCustom3.Text, @"\r\n?|\n", ""))); else if (btnCustom3.Text.Length > 0) stbInfo.AppendFormat("Custom3 = '{0}', ", EscapeSql(btnCustom3.Text));
                if (txtCustom4.Text.Length > 0) stbInfo.AppendFormat("Custom4 = '{0}', ", EscapeSql(System.Text.RegularExpressions.Regex.Replace(txtCustom4.Text, @"\r\n?|\n", ""))); else if (btnCustom4.Text.Length > 0) stbInfo.AppendFormat("Custom4 = '{0}', ", EscapeSql(btnCustom4.Text));
                if (txtCustom5.Text.Length > 0) stbInfo.AppendFormat("Custom5 = '{0}', ", EscapeSql(System.Text.RegularExpressions.Regex.Replace(txtCustom5.Text, @"\r\n?|\n", ""))); else if (btnCustom5.Text.Length > 0) stbInfo.AppendFormat("Custom5 = '{0}', ", EscapeSql(btnCustom5.Text));
                if (txtCustom6.Text.Length > 0) stbInfo.AppendFormat("Custom6 = '{0}', ", EscapeSql(System.Text.RegularExpressions.Regex.Replace(txtCustom6.Text, @"\r\n?|\n", ""))); else if (btnCustom6.Text.Length > 0) stbInfo.AppendFormat("Custom6 = '{0}', ", EscapeSql(btnCustom6.Text));

                // Purchase orders store the invoice box as RefNo plus a delivery address, while
                // cash and credit purchases store it as InvoiceNo with an invoice date.
                if (transType == TransType.PurchaseOrder)
                {
                    stbInfo.AppendFormat("RefNo = '{0}', ", EscapeSql(TxtTrans_InvoiceNo.Text));
                    stbInfo.AppendFormat("DeliveryAddress = '{0}', ", EscapeSql(txtDeliveryAddress.Text));
                }
                else if (transType == TransType.CashPurchase)
                {
                    stbInfo.AppendFormat("InvoiceNo = '{0}', ", EscapeSql(TxtTrans_InvoiceNo.Text));
                    stbInfo.AppendFormat("InvoiceDate = '{0}', ", DtpTrans_InvoiceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    // For a cash purchase the amount paid is taken to be the full grand total
                    // shown on the form.
                    stbInfo.AppendFormat("TotalPaid = '{0}', ", LblTrans_Total.Text.Replace(" ", ""));
                }
                else if (transType == TransType.CreditPurchase)
                {
                    stbInfo.AppendFormat("InvoiceNo = '{0}', ", EscapeSql(TxtTrans_InvoiceNo.Text));
                    stbInfo.AppendFormat("InvoiceDate = '{0}', ", DtpTrans_InvoiceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The statement note is stored with a fixed "GRV - " prefix in front of the
                    // typed text.
                    stbInfo.AppendFormat("StatementNote = 'GRV - {0}', ", EscapeSql(txtFlyOutStatementNote.Text));
                }

                // Totals come from the display labels with spaces stripped before being quoted
                // into the SQL.
                stbInfo.AppendFormat("TotalExcl = '{0}', ", LblTrans_SubTotal.Text.Replace(" ", ""));
                stbInfo.AppendFormat("TotalVAT = '{0}', ", LblTrans_TotalVat.Text.Replace(" ", ""));
                stbInfo.AppendFormat("TotalIncl = '{0}'", LblTrans_Total.Text.Replace(" ", ""));

                // The header row is matched on both TransID and CompanyID.
                stbUpdateQry.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};",
                    tableName, stbInfo.ToString(), selTransID, companyID);

                // Every stored item row is removed and the grid's rows are inserted afresh, so the
                // grid becomes the complete item list of the transaction.
                stbUpdateQry.AppendFormat("DELETE FROM {0}_items WHERE RelatedID = '{1}' AND CompanyID = {2};",
                    tableName, selTransID, companyID);

                // Item rows are written only when the grid holds more than one row.
                if (GrdTrans.RowCount > 1)
                {
                    // Scratch values reused for each grid row; itemDetails stays empty unless
                    // selling prices are to be updated.
                    string qty = string.Empty;
                    decimal unitPrice = 0;
                    decimal unitTax = 0;
                    decimal taxRate = 0;
                    string itemDetails = string.Empty;
                    string sellInfoDetails = string.Empty;
                    string taxRates = string.Empty;

                    foreach (DataGridViewRow drw in GrdTrans.Rows)
                    {
                        // A row with an item code is a product line; a row with no code, no
                        // IsProduct value and a description is a text line; any other row is
                        // skipped.
                        if (GrdTrans[cItemCode.Index, drw.Index].EditedFormattedValue.ToString().Length > 0)
                        {
                            stbItemsNew.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", tableName, selTransID);
                            stbItemsNew.AppendFormat("CompanyID = '{0}', ", companyID);
                            stbItemsNew.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
                            stbItemsNew.AppendFormat("ProductID = '{0}', ", EscapeSql(GrdTrans[cItemID.Index, drw.Index].EditedFormattedValue.ToString()));
                            stbItemsNew.AppendFormat("User = '{0}', ", isMultiUser ? currentUserName : string.Empty);
                            // Product lines keep the transaction's original date rather than the
                            // time of the edit.
                            stbItemsNew.AppendFormat("Date = '{0}', ", origTransDate);
                            stbItemsNew.AppendFormat("IsProduct = '{0}', ", EscapeSql(GrdTrans[cIsProduct.Index, drw.Index].EditedFormattedValue.ToString()));
                            stbItemsNew.AppendFormat("ProductCode = '{0}', ", EscapeSql(GrdTrans[cItemCode.Index, drw.Index].EditedFormattedValue.ToString()));
                            stbItemsNew.AppendFormat("Description = '{0}', ", EscapeSql(GrdTrans[cDescription.Index, drw.Index].EditedFormattedValue.ToString()));
                            // Convert.ToDecimal throws on a cell that is not a number, which sends
                            // the whole edit to the rollback path.
                            stbItemsNew.AppendFormat("Qty = {0}, ", Convert.ToDecimal(GrdTrans[cQty.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            stbItemsNew.AppendFormat("QtyAvailable = {0}, ", Convert.ToDecimal(GrdTrans[cQtyAvailable.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            stbItemsNew.AppendFormat("OrigUnitPrice = {0}, ", Convert.ToDecimal(GrdTrans[cOrigUnitPrice.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", "")));

                            // Discount is written only when the cell has text; otherwise the
                            // column gets its table default.
                            if (GrdTrans[cDiscount.Index, drw.Index].EditedFormattedValue.ToString().Length > 0)
                                stbItemsNew.AppendFormat("Discount = {0}, ", Convert.ToDecimal(GrdTrans[cDiscount.Index, drw.Index].EditedFormattedValue.ToString()));

                            // QtyPurchased is chosen by table name rather than by transType.
                            if (tableName == "purchase_orders")
                            {
                                stbItemsNew.AppendFormat("QtyPurchased = {0}, ", Convert.ToDecimal(GrdTrans[cQtyPurchased.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            }

                            // Inclusive suppliers enter totals with tax, so excl is total minus
                            // tax (115 and 15 give 100 and 115); otherwise the grid total is excl
                            // and incl adds the tax (100 and 15 give 100 and 115).
                            if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                            {
                                stbItemsNew.AppendFormat("TotalExcl = {0}, ",
                                    (Convert.ToDecimal(GrdTrans[cTotal.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", "")) -
                                    Convert.ToDecimal(GrdTrans[cTotTax.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());

                                stbItemsNew.AppendFormat("TotalIncl = {0}, ",
                                    GrdTrans[cTotal.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                            }
                            else
                            {
                                stbItemsNew.AppendFormat("TotalExcl = {0}, ",
                                    (Convert.ToDecimal(GrdTrans[cTotal.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());

                                stbItemsNew.AppendFormat("TotalIncl = {0}, ",
                                    (Convert.ToDecimal(GrdTrans[cTotal.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", "")) +
                                    Convert.ToDecimal(GrdTrans[cTotTax.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
                            }

                            // TotalVAT closes the INSERT statement, so it must stay the last
                            // field.
                            stbItemsNew.AppendFormat("TotalVAT = {0};\r\n",
                                Convert.ToDecimal(GrdTrans[cTotTax.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", "")));

                            // Only credit and cash purchases put stock back in and reprice it.
                            if (transType == TransType.CreditPurchase || transType == TransType.CashPurchase)
                            {
                                // Matches IsProduct against "1" ignoring case; other values skip
                                // the stock and cost update.
                                if (string.Compare(GrdTrans[cIsProduct.Index, drw.Index].EditedFormattedValue.ToString(), "1", true) == 0)
                                {
                                    qty = Convert.ToDecimal(GrdTrans[cQty.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", "")).ToString();
                                    unitPrice = Convert.ToDecimal(GrdTrans[cUnitPrice.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                                    unitTax = Convert.ToDecimal(GrdTrans[cUnitTax.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                                    taxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", ""));

                                    // Stock cost is kept exclusive of tax, so a VAT-registered
                                    // buyer on an inclusive invoice subtracts the unit tax, e.g.
                                    // 115 less 15 gives 100.
                                    if (isVatRegistered & selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                                        unitPrice = unitPrice - unitTax;

                                    // A zero unit price falls back to the original unit price so
                                    // the average cost is not pulled towards zero.
                                    if (unitPrice == 0)
                                    {
                                        // Tax is taken out of an inclusive price as price × rate /
                                        // (100 + rate), e.g. 115 at 15% gives 115 - 15 = 100.
                                        decimal orgPriceForCostBack = Convert.ToDecimal(GrdTrans[cOrigUnitPrice.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                                        if (isVatRegistered & selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                                            unitPrice = orgPriceForCostBack - (orgPriceForCostBack * (taxRate / (100 + taxRate)));
                                        else
                                            unitPrice = orgPriceForCostBack;
                                    }

                                    if (UpdateSellingPricesAfterPurchase)
                                    {
                                        // Keeps the product's markup ratio and applies it to the
                                        // new average cost: cost 20 and price 30 give markup 0.5,
                                        // and a new average of 22 gives 33. A zero cost leaves the
                                        // price as it is.
                                        sellInfoDetails = string.Format("IF(CostPrice = 0, SellingPrice, (1 + (SellingPrice - CostPrice) / CostPrice) * " +
                                            "IF(QtyAvailable > 0, ((QtyAvailable * CostPrice) + ({0} * {1})) / (QtyAvailable + {0}), {1}))",
                                            qty, unitPrice);

                                        // SellingPriceIncl is computed from the SellingPrice just
                                        // assigned before it, e.g. 33 at 15% gives 37.95.
                                        if (taxRate > 0)
                                            taxRates = string.Format("SellingPrice * (1 + ({0}/100))", taxRate);
                                        else
                                            taxRates = "SellingPrice";

                                        // The trailing comma joins this text onto the CostPrice
                                        // assignment in the statement below.
                                        itemDetails = string.Format("SellingPrice = {0}, SellingPriceIncl = {1},", sellInfoDetails, taxRates);
                                    }

                                    // MySQL applies single-table SET assignments left to right, so
                                    // the price fields see the old cost and QtyAvailable is raised
                                    // last. QtyAvailable already reflects the reversal queued
                                    // earlier in the batch. Example: 10 units at 20 plus 5 at 26
                                    // gives cost (200 + 130) / 15 = 22.
                                    stbUpdateQry.AppendFormat("UPDATE products SET {4} " +
                                        "CostPrice = IF(QtyAvailable > 0, ((QtyAvailable * CostPrice) + ({0} * {1})) / (QtyAvailable + {0}), {1}), " +
                                        "QtyAvailable = QtyAvailable + {0} WHERE ProductID = '{2}' AND CompanyID = {3};",
                                        qty, unitPrice, EscapeSql(GrdTrans[cItemID.Index, drw.Index].EditedFormattedValue.ToString()), companyID, itemDetails);
                                }

                                //Check for linked items...
                                if (ProcessLinkedItems == true)
                                {
                                    // Runs for every coded row of a credit or cash purchase,
                                    // whether or not IsProduct is "1".
                                    cmmMySql.CommandText = string.Format(
                                        "SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, " +
                                            "p.SellingPriceIncl, p.IsProduct, l.QtyToLink " +
                                            "FROM products p, linked_items l " +
                                            "WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = '{1}'",
                                        companyID, EscapeSql(GrdTrans[cItemID.Index, drw.Index].EditedFormattedValue.ToString()));

                                    drMySql = cmmMySql.ExecuteReader();
                                    bool hasLinkedItems = false;
                                    if (drMySql.HasRows)
                                    {
                                        hasLinkedItems = true;
                                        while (drMySql.Read())
                                        {
                                            Console.WriteLine("EditTransaction - EditLinkedItemsToDataTable: " + drMySql.GetString("ProductCode"));

                                            // Linked quantity is QtyToLink times the quantity now
                                            // in the grid.
                                            linkedItems.Rows.Add(drMySql.GetString("ProductID"),
                                                drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(GrdTrans[cQty.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", "")),
                                                drMySql.GetString("ProductCode"), drMySql.GetString("Description"), drMySql.GetString("CostPrice"),
                                                drMySql.GetString("SellingPrice"), drMySql.GetString("SellingPriceIncl"), drMySql.GetDecimal("QtyAvailable"),
                                                drMySql.GetString("IsProduct"));
                                        }
                                    }
                                    drMySql.Close();

                                    if (hasLinkedItems)
                                    {
                                        foreach (DataRow lnkdDrw in linkedItems.Rows)
                                        {
                                            Console.WriteLine("EditTransaction - EditItemToLinkedHistory_StringBuilder: " + (string)lnkdDrw["ProductCode"]);

                                            // Adds the linked stock for the edited row, mirroring
                                            // the reversal done for the old rows.
                                            stbUpdateQry.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE CompanyID = {1} AND ProductID = {2};\r\n",
                                                (decimal)lnkdDrw["QtyToLink"], companyID, (string)lnkdDrw["LinkedItemID"]);

                                            stbItem.Append("INSERT INTO item_maintenance SET ");
                                            stbItem.AppendFormat("ProductID = '{0}', ", (string)lnkdDrw["LinkedItemID"]);
                                            stbItem.AppendFormat("ProductCode = '{0}', ", EscapeSql((string)lnkdDrw["ProductCode"]));
                                            stbItem.AppendFormat("Description = '{0}', ", EscapeSql((string)lnkdDrw["Description"]));
                                            // Prices are written positive here, unlike the negated
                                            // values of the reversal history.
                                            stbItem.AppendFormat("CostPrice = {0}, ", (string)lnkdDrw["CostPrice"]);
                                            stbItem.AppendFormat("SellingPrice = {0}, ", (string)lnkdDrw["SellingPrice"]);
                                            stbItem.AppendFormat("SellingPriceIncl = {0}, ", (string)lnkdDrw["SellingPriceIncl"]);
                                            stbItem.AppendFormat("QtyAvailable = {0}, ", (decimal)lnkdDrw["QtyAvailable"]);
                                            // QtyFound is the stock read before the batch plus the
                                            // linked quantity, e.g. 4 available and 6 linked gives
                                            // 10.
                                            stbItem.AppendFormat("QtyFound = {0}, ", (decimal)lnkdDrw["QtyAvailable"] + (decimal)lnkdDrw["QtyToLink"]);
                                            stbItem.AppendFormat("IsProduct = {0}, ", (string)lnkdDrw["IsProduct"]);
                                            stbItem.AppendFormat("CompanyID = '{0}', ", companyID);
                                            stbItem.AppendFormat("Reason = 'Linked Item - {0}', ", tableName);
                                            stbItem.AppendFormat("Note = '{0}', ", selTransID.ToString());
                                            stbItem.AppendFormat("`Date` = '{0}', ", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                            stbItem.AppendFormat("`User` = '{0}';\r\n", isMultiUser ? currentUserName : string.Empty);
                                        }
                                        // Flushed per main item and cleared so the next item
                                        // starts with an empty linkedItems table.
                                        stbUpdateQry.Append(stbItem.ToString());
                                        stbItem.Clear();
                                        linkedItems.Clear();
                                    }
                                }

                            }
                        }
                        else if (string.IsNullOrEmpty(GrdTrans[cIsProduct.Index, drw.Index].EditedFormattedValue.ToString()) &
                                GrdTrans[cDescription.Index, drw.Index].EditedFormattedValue.ToString().Length > 0)
                        {
                            // Text lines carry only a description and use the current time as
                            // their date.
                            stbItemsNew.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", tableName, selTransID);
                            stbItemsNew.AppendFormat("CompanyID = '{0}', ", companyID);
                            stbItemsNew.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
                            stbItemsNew.AppendFormat("Date = '{0}', ", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            if (transType == TransType.PurchaseOrder)
                            {
                                stbItemsNew.Append("QtyPurchased = -1, "); //This is no product, just text comment
                            }
                            stbItemsNew.AppendFormat("Description = '{0}';\r\n", EscapeSql(GrdTrans[cDescription.Index, drw.Index].EditedFormattedValue.ToString()));
                        }
                    }
                    // The batch therefore runs in this order: reversal, header update, item
                    // delete, new stock and linked updates, item inserts, then payments and
                    // supplier balances.
                    stbUpdateQry.Append(stbItemsNew.ToString());
                }

                // Each payment id is MAX(TransID) + 1 over this company's non-account payments, or
                // 1 when there are none.
                nxtTransID = 0;
                foreach (DataGridViewRow drw in GrdPayments.Rows)
                {
                    // FOR UPDATE locks the rows read until the transaction commits or rolls back.
                    cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM payments WHERE (IsForAccount = 0) AND CompanyID = " + companyID + " FOR UPDATE";
                    nxtTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                    // Cleared per row so a row with no positive amount appends nothing.
                    stbPayment.Clear();
                    // Only rows with a positive amount are saved.
                    if (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, drw.Index].EditedFormattedValue.ToString().Replace(" ", "")) > 0)
                    {
                        stbPayment.AppendFormat("INSERT INTO payments SET CompanyID = '{0}', ", companyID);
                        stbPayment.AppendFormat("PurchasesID = '{0}', ", selTransID.ToString());
                        stbPayment.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
                        stbPayment.AppendFormat("TransID = '{0}', ", nxtTransID);
                        stbPayment.AppendFormat("Date = '{0}', ", origTransDate);
                        stbPayment.AppendFormat("SupplierName = '{0}', ", EscapeSql(supplierName_Purchase));
                        stbPayment.AppendFormat("SupplierNumber = '{0}', ", EscapeSql(supplierNumber_Purchase));

                        // When the difference label starts with '-', it is added to the first
                        // payment only, e.g. 120 paid with a difference of -20 stores 100. Amounts
                        // are stored negated.
                        if (drw.Index == 0 & lblTotDifference.Text[0] == '-')
                        {
                            stbPayment.AppendFormat("AmountPaid = -{0}, ",
                                (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, drw.Index].Value.ToString().Replace(" ", "")) +
                                Convert.ToDecimal(lblTotDifference.Text.Replace(" ", ""))).ToString());
                        }
                        else
                            stbPayment.AppendFormat("AmountPaid = -{0}, ", Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, drw.Index].Value.ToString().Replace(" ", "")));

                        stbPayment.AppendFormat("PaymentMethod = '{0}', ", EscapeSql(GrdPayments[cPaymentsPaymentMethod.Index, drw.Index].Value.ToString()));
                        stbPayment.AppendFormat("`User` = '{0}';\r\n", isMultiUser ? currentUserName : string.Empty);
                    }
                    stbUpdateQry.Append(stbPayment.ToString());
                }

                // When the supplier changed, the old total moves from the old supplier to the new
                // one before the difference is applied. Example: 100 moved from A to B, then a new
                // total of 130 adds 30, so B gains 130 in all.
                if (transType == TransType.CreditPurchase)
                {
                    //Check if supplier has been changed...
                    if (origSupplierID != supplierID_Purchase)
                    {
                        stbUpdateQry.AppendFormat("UPDATE suppliers SET TotalDue = TotalDue - {0} WHERE SupplierID = {1} AND CompanyID = {2};", selTransTotIncl, origSupplierID, companyID);
                        stbUpdateQry.AppendFormat("UPDATE suppliers SET TotalDue = TotalDue + {0} WHERE SupplierID = {1} AND CompanyID = {2};", selTransTotIncl, supplierID_Purchase, companyID);
                    }

                    // Difference between the new grand total and the total before the edit, e.g.
                    // 130 - 100 = 30.
                    decimal TotDueDiff = Convert.ToDecimal(this.LblTrans_Total.Text.Replace(" ", "")) - selTransTotIncl;
                    stbUpdateQry.AppendFormat("UPDATE suppliers SET TotalDue = TotalDue + {0} WHERE SupplierID = {1} AND CompanyID = {2};", TotDueDiff, supplierID_Purchase, companyID);
                }

                // All queued statements run as one command; if any of them fails an exception is
                // raised and nothing is committed.
                cmmMySql.CommandText = stbUpdateQry.ToString();
                cmmMySql.ExecuteNonQuery();
                updateTrans.Commit();

                this.Cursor = Cursors.Default;

                // The leading pipe marks success for the caller.
                return "|" + selTransID;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;

                // A reader left open by a failed read would block every later command on this
                // connection.
                if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
                updateTrans.Rollback();

                // The error text is written to SlipNote with quotes turned into backticks so it
                // cannot end the SQL string early.
                try
                {
                    //Add error msg to slipnote from edited transaction
                    cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}",
                        tableName, e.Message.Replace("'", "`"), selTransID, companyID);
                    cmmMySql.ExecuteNonQuery();

                    // Failure is returned as the plain message, without the success pipe.
                    return e.Message;
                }
                catch (MySqlException sqlEx)
                {
                    // If writing the note fails with a MySqlException, that exception's message is
                    // written instead; a second failure, or any other exception type, leaves the
                    // method.
                    cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}",
                        tableName, sqlEx.Message.Replace("'", "`"), selTransID, companyID);
                    cmmMySql.ExecuteNonQuery();

                    return sqlEx.Message;
                }
            }
        }

        #endregion

        #region - KeyPress -

        /// <summary>
        /// Allows digits, control keys such as backspace, at most one '.' and at most one '-'; a
        /// minus may be typed at any caret position as long as none is present yet.
        /// </summary>
        private void TxtJournal_Amount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // Marking the key handled drops it, so a second decimal point is ignored.
                if (TxtJournal_Amount.Text.Contains('.')) e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (TxtJournal_Amount.Text.Contains('-')) e.Handled = true; else e.Handled = false;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                // Any other printable character is rejected.
                e.Handled = true;
            }
        }

        #endregion

        #region - Leave -

        /// <summary>
        /// Runs only when the box has text, so an empty amount leaves both fields unchanged.
        /// </summary>
        private void TxtJournal_Amount_Leave(object sender, EventArgs e)
        {
            if (TxtJournal_Amount.Text.Length > 0)
            {
                // Reformats the amount to two decimals, then adds it to the current total due,
                // e.g. 500.00 and -150 give 350.00.
                TxtJournal_Amount.Text = FormatToDecimal(TxtJournal_Amount.Text, 2, true);
                LblJournal_TotDueAfter.Text = FormatToDecimal((Convert.ToDecimal(LblJournal_CurrentTotDue.Text.Replace(" ", "")) + Convert.ToDecimal(TxtJournal_Amount.Text.Replace(" ", ""))).ToString(), 2, false);
            }
        }

        #endregion

        #region - Other -

        /// <summary>
        /// Fills the drop-down with the five ageing choices and shows it over the button at the
        /// button's width.
        /// </summary>
        private void BtnJournal_ApplyTo_Click(object sender, EventArgs e)
        {
            AddDropDownButton("Current", string.Empty, BtnJournal_ApplyTo.Width, false, true);
            AddDropDownButton("30 Days", string.Empty, BtnJournal_ApplyTo.Width, false, true);
            AddDropDownButton("60 Days", string.Empty, BtnJournal_ApplyTo.Width, false, true);
            AddDropDownButton("90 Days", string.Empty, BtnJournal_ApplyTo.Width, false, true);
            AddDropDownButton("120+ Days", string.Empty, BtnJournal_ApplyTo.Width, false, true);
            ShowDropDownMenu(BtnJournal_ApplyTo, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Resets the journal inputs; "Current" matches the first choice offered by the apply-to
        /// drop-down.
        /// </summary>
        private void ClearJournalDetials()
        {
            TxtJournal_Amount.Text = string.Empty;
            TxtJournal_StatementNote.Text = string.Empty;
            LblJournal_CurrentTotDue.Text = "0.00";
            LblJournal_TotDueAfter.Text = "0.00";
            BtnJournal_ApplyTo.Text = "Current";
        }

        #endregion
    }
}
