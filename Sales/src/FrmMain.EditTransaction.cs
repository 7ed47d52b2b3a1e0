/*
 * Reopens a saved sales transaction for editing by loading its header and item lines from MySQL
 * back into the transaction screen. EditTransaction chooses the table for the current transType,
 * sets transState to Edit, clears the screen with VoidCommonTransaction, then calls LoadSelTrans
 * for the row whose TransID is selTransID. LoadSelTrans runs three queries in turn: the header
 * row, the item rows from the matching "_items" table, and then one product lookup per item line.
 * All three use the shared cmmMySql command and drMySql reader, so each reader is closed before
 * the next query runs. A failed load comes back as a message string; EditTransaction then returns
 * the screen to Search state, and on success it lays out the common transaction screen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FastReport;
using System.Drawing.Drawing2D;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Text;
using System.Drawing.Imaging;

namespace Program
{
    public partial class FrmMain : Form
    {
        #region EditInvoice
        /// <summary>
        /// Each branch sets transState to Edit before calling LoadSelTrans, because LoadSelTrans
        /// checks for Add state on sales orders. If transType matches none of the branches,
        /// loadError stays empty and the common layout is still prepared.
        /// </summary>
        private void EditTransaction()
        {
            string loadError = string.Empty;
            LblTotalOwing.Visible = false;

            // The sold and back-order columns are hidden for every type, and only the sales order
            // branch shows them again.
            cQtySold.Visible = false;
            cQtyBO.Visible = false;

            if (transType == TransType.Quotation)
            {
                transState = TransState.Edit;
                VoidCommonTransaction();
                loadError = LoadSelTrans("quotations", string.Empty);
            }
            else if (transType == TransType.ProformaInvoice)
            {
                transState = TransState.Edit;
                VoidCommonTransaction();
                loadError = LoadSelTrans("proforma_invoices", string.Empty);
            }
            else if (transType == TransType.CashInvoice)
            {
                transState = TransState.Edit;
                VoidCommonTransaction();
                loadError = LoadSelTrans("cash_sales", string.Empty);
            }
            else if (transType == TransType.CreditInvoice)
            {
                // The total owing is shown by PrepareScreenLayout below, after loading, since it
                // needs the client ID that LoadSelTrans sets.
                transState = TransState.Edit;
                VoidCommonTransaction();
                loadError = LoadSelTrans("credit_sales", string.Empty);
            }
            else if (transType == TransType.IBT)
            {
                transState = TransState.Edit;
                VoidCommonTransaction();
                loadError = LoadSelTrans("ibt", string.Empty);
            }

            else if (transType == TransType.SalesOrder)
            {
                // Because the state is Edit, LoadSelTrans loads every sales order item, not only
                // those still outstanding, and fills the QtySold and QtyBO columns.
                transState = TransState.Edit;
                VoidCommonTransaction();

                cQtySold.Visible = true;
                cQtyBO.Visible = true;
                loadError = LoadSelTrans("sales_orders", string.Empty);
            }
            // A transaction that failed to load is not opened for editing: the options stay up
            // and the state goes back to Search, as when an edit is left.
            if (loadError.Length > 0)
            {
                transState = TransState.Search;
                // The connection status timer is paused while the failure message is shown and
                // started again afterwards.
                tConnectionStatus.Stop();
                ShowMessage("Loading of transaction failed.", loadError, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
                return;
            }
            PrepareScreenLayout(ScreenLayout.TransCommon);
        }

        /// <summary>
        /// Reads the header from tableName and the items from tableName + "_items", linked by
        /// RelatedID = selTransID, into the screen fields and GrdTrans. relNo is written into the
        /// cRelNo column of every non-IBT item row. Returns an empty string on success or the
        /// exception message on failure, so callers must check its length.
        /// </summary>
        private string LoadSelTrans(string tableName, string relNo)
        {
            try
            {
                // Only the first row returned is read, filtered on both selTransID and the current
                // companyID.
                cmmMySql.CommandText = string.Format("SELECT * FROM {0} WHERE TransID = {1} AND CompanyID = {2}", tableName, selTransID, this.companyID);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    
                    // The stored date is kept as text in origTransDate with seconds, and the
                    // picker is set from that same text.
                    this.origTransDate = drMySql.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss");
                    dtpTransDate.Value = Convert.ToDateTime(this.origTransDate);
                    
                    // Because the query filtered on CompanyID, this reassigns the value the query
                    // already used.
                    this.companyID = drMySql.GetInt32("CompanyID");
                    // Client columns differ by table. Bookmarks and recurring entries use the
                    // Client_Supplier columns. Credit sales, IBTs, proforma invoices and
                    // quotations add a MainClientID. All other tables supply only ClientID, number
                    // and name.
                    if (string.Compare(tableName, "bookmarks", true) == 0 || string.Compare(tableName, "recurring", true) == 0)
                    {
                        this.clientID_Invoice = drMySql.GetInt32("Client_SupplierID");
                        // Only bookmarks keep the main client; a recurring entry has no such column.
                        if (string.Compare(tableName, "bookmarks", true) == 0) this.mainClientID_Invoice = drMySql.GetInt32("MainClient_SupplierID");
                        this.clientNumber_Invoice = drMySql.GetString("Client_SupplierNumber");
                        this.clientName_Invoice = drMySql.GetString("Client_SupplierName");
                    }
                    else if (string.Compare(tableName, "credit_sales", true) == 0 || string.Compare(tableName, "ibt", true) == 0 || string.Compare(tableName, "proforma_invoices", true) == 0 || string.Compare(tableName, "quotations", true) == 0)
                    {
                        this.mainClientID_Invoice = drMySql.GetInt32("MainClientID");
                        this.clientID_Invoice = drMySql.GetInt32("ClientID");                        
                        this.clientNumber_Invoice = drMySql.GetString("ClientNumber");
                        this.clientName_Invoice = drMySql.GetString("ClientName");
                        // origMainClientID is set only for these four tables and keeps any earlier
                        // value otherwise.
                        this.origMainClientID = mainClientID_Invoice;
                    }
                    else
                    {
                        this.clientID_Invoice = drMySql.GetInt32("ClientID");
                        this.clientNumber_Invoice = drMySql.GetString("ClientNumber");
                        this.clientName_Invoice = drMySql.GetString("ClientName");
                    }
                    
                    // Keeps the loaded client ID and number as originals, next to the invoice
                    // fields that the user can change.
                    this.origClientID = this.clientID_Invoice;
                    this.origClientNumber = this.clientNumber_Invoice;

                    //Set button text depending on clientName
                    if (this.clientName_Invoice.Length == 0)
                        BtnTrans_ClientSearch.Text = btnTrans_ClientSearch_Label;
                    else
                        BtnTrans_ClientSearch.Text = this.clientName_Invoice;

                    // The slip note and the six custom values come straight from the header row. A
                    // custom value goes to its button when its configured lines array has more
                    // than one entry, and to its text box otherwise.
                    txtTransSlipNote.Text = drMySql.GetString("SlipNote");
                    
                    //Custom Values
                    
                    if (confCustomValue1_lines.Length > 1)
                        btnCustom1.Text = drMySql.GetString("Custom1");
                    else
                        txtCustom1.Text = drMySql.GetString("Custom1");
                    
                    if (confCustomValue2_lines.Length > 1)
                        btnCustom2.Text = drMySql.GetString("Custom2");
                    else
                        txtCustom2.Text = drMySql.GetString("Custom2");
                    
                    if (confCustomValue3_lines.Length > 1)
                        btnCustom3.Text = drMySql.GetString("Custom3");
                    else
                        txtCustom3.Text = drMySql.GetString("Custom3");
                    
                    if (confCustomValue4_lines.Length > 1)
                        btnCustom4.Text = drMySql.GetString("Custom4");
                    else
                        txtCustom4.Text = drMySql.GetString("Custom4");
                    
                    if (confCustomValue5_lines.Length > 1)
                        btnCustom5.Text = drMySql.GetString("Custom5");
                    else
                        txtCustom5.Text = drMySql.GetString("Custom5");
                    
                    if (confCustomValue6_lines.Length > 1)
                        btnCustom6.Text = drMySql.GetString("Custom6");
                    else
                        txtCustom6.Text = drMySql.GetString("Custom6");


                    // For an IBT, both the subtotal and the total show TotalCost. The other types
                    // get their totals from CalcTotalDue after the items are loaded.
                    if (this.transType == TransType.IBT) 
                    {
                        LblTrans_SubTotal.Text = FormatToDecimal(drMySql.GetString("TotalCost"), 2, false);
                        LblTrans_Total.Text = FormatToDecimal(drMySql.GetString("TotalCost"), 2, false);
                    }
                    txtDeliveryAddress.Text = drMySql.GetString("DeliveryAddress");
                }
                // If no header row was found, the screen fields keep their earlier values and
                // loading still goes on to the items.
                drMySql.Close();
                // Recurring rows have no main client column, so the main client is looked up from
                // the client ID once the header reader is closed.
                if (string.Compare(tableName, "recurring", true) == 0) this.mainClientID_Invoice = GetMainClientID(this.clientID_Invoice);

                // A sales order opened in Add state loads only lines with quantity still
                // outstanding, that is where Qty - QtySold > 0.
                if(tableName == "sales_orders" & transState == TransState.Add)
                {
                    cmmMySql.CommandText = string.Format("SELECT * FROM {0}_items WHERE Qty - QtySold > 0 AND RelatedID = {1} AND CompanyID = {2}", tableName, selTransID, this.companyID);
                }
                else
                {
                    cmmMySql.CommandText = string.Format("SELECT * FROM {0}_items WHERE RelatedID = {1} AND CompanyID = {2}", tableName, selTransID, this.companyID);
                }

                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    // After Clear, the grid can still hold a trailing row, and Index starts at
                    // that row's position. Each Insert at Count - 1 puts the new row just before
                    // the trailing row, so Index always points at the inserted row. For example,
                    // with Count 1, Index 0 gets a row at 0 and Count becomes 2; next time Index 1
                    // is used.
                    GrdTrans.Rows.Clear();
                    int Index = GrdTrans.Rows.Count - 1;
                    // These values are declared outside the loop and not reset for each row. A row
                    // whose quantity is zero therefore keeps the unit values worked out for the
                    // row before it.
                    decimal unitPrice = new decimal();
                    decimal unitPriceEXCL = new decimal();
                    decimal unitVAT = new decimal();
                    decimal qty = new decimal();
                    decimal costPrice = new decimal();

                    while (drMySql.Read())
                    {
                        GrdTrans.Rows.Insert(GrdTrans.Rows.Count - 1);
                        // Rows with a product code get full pricing. A row without a code, with
                        // IsProduct 0 and a description, becomes a text-only line. Any other row
                        // is left blank.
                        if (drMySql.GetString("ProductCode").Length > 0)
                        {
                            GrdTrans[cItemCode.Index, Index].Value = drMySql.GetString("ProductCode");
                            GrdTrans[cDescription.Index, Index].Value = drMySql.GetString("Description");
                            GrdTrans[cSubDescription.Index, Index].Value = drMySql.GetString("SubDescription");
                            qty = drMySql.GetDecimal("Qty");
                            if (tableName == "sales_orders")
                            {
                                if (transState == TransState.Add)
                                {
                                    // Add state shows only the outstanding quantity, for example
                                    // Qty 10 and QtySold 4 give 6.
                                    qty = drMySql.GetDecimal("Qty") - drMySql.GetDecimal("QtySold");
                                }
                                else
                                {
                                    GrdTrans[cQtySold.Index, Index].Value = this.FormatQty(drMySql.GetDecimal("QtySold"));
                                    GrdTrans[cQtyBO.Index, Index].Value = this.FormatQty(drMySql.GetDecimal("Qty") - drMySql.GetDecimal("QtySold"));
                                }
                            }
                            GrdTrans[cQty.Index, Index].Value = this.FormatQty(qty);
                            // Cost per unit uses the stored Qty, not the adjusted qty, for example
                            // TotalCost 50 / Qty 10 = 5. This value is replaced later by the
                            // product's current cost.
                            if (qty != 0)
                                costPrice = drMySql.GetDecimal("TotalCost") / drMySql.GetDecimal("Qty");

                            GrdTrans[cCostPrice.Index, Index].Value = costPrice;
                            if (this.transType == TransType.IBT)
                            {
                                if (qty != 0) //Will throw an error
                                {
                                    // An IBT line is priced at cost with no tax, so the unit price
                                    // and the excl price are both TotalCost / Qty.
                                    unitPrice = drMySql.GetDecimal("TotalCost") / drMySql.GetDecimal("Qty");
                                    unitPriceEXCL = unitPrice;
                                }

                                GrdTrans[cTotTax.Index, Index].Value = "0.00";
                                GrdTrans[cUnitTax.Index, Index].Value = "0.00";
                                GrdTrans[cTotal.Index, Index].Value = FormatToDecimal(drMySql.GetString("TotalCost"), 2, false);
                            }
                            else
                            {
                                if (confShowExcl)
                                {
                                    if (qty != 0) //Will throw an error
                                    {
                                        // When totals are shown excluding VAT, the unit price is
                                        // already the excl price.
                                        unitPrice = drMySql.GetDecimal("TotalSellingExcl") / drMySql.GetDecimal("Qty");
                                        unitPriceEXCL = unitPrice;
                                    }
                                    // In Add state the line total is recalculated for the
                                    // outstanding quantity, for example 12.50 × 6 = 75.00.
                                    // Otherwise the stored total is shown.
                                    if (tableName == "sales_orders" & transState == TransState.Add)
                                    {
                                        GrdTrans[cTotal.Index, Index].Value = FormatToDecimal((unitPrice * qty).ToString(), 2, false);
                                    }
                                    else
                                    {
                                        GrdTrans[cTotal.Index, Index].Value = FormatToDecimal(drMySql.GetString("TotalSellingExcl"), 2, false);
                                    }
                                }
                                else
                                {
                                    if (qty != 0) //Will throw an error
                                    {
                                        // When totals include VAT, the excl unit price is worked
                                        // out separately so the gross profit uses an excl figure.
                                        unitPrice = drMySql.GetDecimal("TotalSellingIncl") / drMySql.GetDecimal("Qty");
                                        unitPriceEXCL = drMySql.GetDecimal("TotalSellingExcl") / drMySql.GetDecimal("Qty");
                                    }
                                    if (tableName == "sales_orders" & transState == TransState.Add)
                                    {
                                        GrdTrans[cTotal.Index, Index].Value = FormatToDecimal((unitPrice * qty).ToString(), 2, false);
                                    }
                                    else
                                    {
                                        GrdTrans[cTotal.Index, Index].Value = FormatToDecimal(drMySql.GetString("TotalSellingIncl"), 2, false);
                                    }
                                }
                                // Unit VAT is TotalVAT / Qty, for example 15 / 10 = 1.5. In Add
                                // state with 6 outstanding, the total tax becomes 9.00.
                                if (qty != 0) //Will throw an error
                                    unitVAT = drMySql.GetDecimal("TotalVAT") / drMySql.GetDecimal("Qty");
                                if (tableName == "sales_orders" & transState == TransState.Add)
                                {
                                    GrdTrans[cTotTax.Index, Index].Value = FormatToDecimal((unitVAT * qty).ToString(), 2, false);
                                }
                                else
                                {
                                    GrdTrans[cTotTax.Index, Index].Value = drMySql.GetString("TotalVAT");
                                }
                                GrdTrans[cUnitTax.Index, Index].Value = unitVAT.ToString();
                                GrdTrans[cOrigUnitPrice.Index, Index].Value = drMySql.GetString("OrigUnitPrice");
                                GrdTrans[cDiscount.Index, Index].Value = drMySql.GetString("Discount");
                                GrdTrans[cRelNo.Index, Index].Value = relNo;
                                GrdTrans[cIsOnPromotion.Index, Index].Value = drMySql.GetString("IsOnPromotion");
                            }

                            GrdTrans[cUnitPrice.Index, Index].Value = FormatToDecimal(unitPrice.ToString(), 2, false);
                            GrdTrans[cProductID.Index, Index].Value = drMySql.GetString("ProductID");
                            GrdTrans[cIsProduct.Index, Index].Value = drMySql.GetString("IsProduct");
                            GrdTrans[cWeight.Index, Index].Value = drMySql.GetString("Weight");
                            GrdTrans[cUOM.Index, Index].Value = drMySql.GetString("UnitOfMeasure");

                            // The gross profit is set to 0.00 when the excl price is zero, without
                            // calling CalcGrossProfitPercentage. At this point costPrice is still
                            // the figure from the stored line.
                            if (unitPriceEXCL != 0)
                            {
                                GrdTrans[cGP.Index, Index].Value = FormatToDecimal(CalcGrossProfitPercentage(costPrice, unitPriceEXCL).ToString(), 2, false);
                            }
                            else
                            {
                                GrdTrans[cGP.Index, Index].Value = "0.00";
                            }
                        }
                        else if (drMySql.GetInt32("IsProduct") == 0 & drMySql.GetString("Description").Length > 0)
                        {
                            GrdTrans[cDescription.Index, Index].Value = drMySql.GetString("Description");
                        }
                        // A description containing a carriage return gets its row height fitted to
                        // the text.
                        if (GrdTrans[cDescription.Index, Index].EditedFormattedValue.ToString().Contains('\r'))
                            GrdTrans.AutoResizeRow(Index);
                        Index += 1;
                    }
                }
                drMySql.Close();

                //Fetch additional columns through for loop
                foreach (DataGridViewRow dataGridRow in GrdTrans.Rows)
                {
                    // This second pass runs only after the item reader is closed. It makes one
                    // products query per line that has an item code, with ProductID passed as a
                    // parameter that is cleared afterwards.
                    if (GrdTrans[cItemCode.Index, dataGridRow.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        cmmMySql.Parameters.Clear();
                        cmmMySql.Parameters.AddWithValue("@ProductID", GrdTrans[cProductID.Index, dataGridRow.Index].Value);
                        cmmMySql.CommandText = string.Format("SELECT CostPrice, QtyAvailable, VatRate, MaxDiscount, PictureName, Note, MinGP FROM products WHERE ProductID = @ProductID  AND CompanyID = {0}", this.companyID);
                        drMySql = cmmMySql.ExecuteReader();
                        if (drMySql.HasRows)
                        {
                            drMySql.Read();
                            GrdTrans[cTaxRate.Index, dataGridRow.Index].Value = drMySql.GetString("VatRate");
                            // The line's cost price becomes the product's current cost, but the
                            // gross profit set during the first pass is not recalculated here.
                            GrdTrans[cCostPrice.Index, dataGridRow.Index].Value = drMySql.GetString("CostPrice");
                            if (string.Compare(GrdTrans[cIsProduct.Index, dataGridRow.Index].EditedFormattedValue.ToString(), "1") == 0)
                            {
                                GrdTrans[cItemDetails.Index, dataGridRow.Index].Value = string.Format("Qty Available: {0}", FormatQty(drMySql.GetDecimal("QtyAvailable")));
                                // For stock items, the available column adds the line's own
                                // quantity to the stock on hand, for example 8 available plus 3 on
                                // the line gives 11. The grid's formatted quantity has its spaces
                                // removed before it is converted.
                                GrdTrans[cQtyAvailable.Index, dataGridRow.Index].Value = (drMySql.GetDecimal("QtyAvailable") + Convert.ToDecimal(GrdTrans[cQty.Index, dataGridRow.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString();
                            }
                            else
                            {
                                GrdTrans[cQtyAvailable.Index, dataGridRow.Index].Value = "0";
                            }
                            GrdTrans[cMaxDiscount.Index, dataGridRow.Index].Value = drMySql.GetString("MaxDiscount");
                            GrdTrans[cMinGP.Index, dataGridRow.Index].Value = drMySql.GetString("MinGP");
                            GrdTrans[cPicName.Index, dataGridRow.Index].Value = drMySql.GetString("PictureName");
                            GrdTrans[cNote.Index, dataGridRow.Index].Value = drMySql.GetString("Note");
                        }
                        drMySql.Close();
                        cmmMySql.Parameters.Clear();
                    }
                }

                // The credit limit is fetched only for IBTs and credit invoices. CalcTotalDue is
                // skipped for IBTs because their totals were already set from TotalCost.
                if (this.transType == TransType.IBT || this.transType == TransType.CreditInvoice)
                {
                    this.selClientCreditLimit = GetClientCreditLimit(this.clientID_Invoice);
                }
                if (this.transType != TransType.IBT)
                    CalcTotalDue();

                // Leaves the cursor in the item code cell of the last grid row.
                GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.Rows.Count - 1];
                return string.Empty;
            }
            catch (Exception loadException)
            {
                // Errors are returned as a message and not thrown, and an empty string means
                // success.
                return loadException.Message;
            }
        }

        #endregion
    }
}
