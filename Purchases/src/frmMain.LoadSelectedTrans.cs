/*
 * Loads a saved purchase transaction, chosen by its TransID in Rightflyout, into the main form.
 * The header row fills the supplier, invoice, custom and total fields, and the supplier's
 * TaxOnInvoice setting then picks inclusive or exclusive prices and grid headers. Item lines are
 * read next and added to grdTrans, and a last pass over the grid adds stock on hand and VAT rate
 * from products for each coded row. All four queries share cmmMySql and drMySql, so each reader is
 * closed before the next query runs. The order matters because the item prices depend on the tax
 * status set by the supplier query.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;

using ZXing.Common;
using ZXing.QrCode;

using MySql;
using MySql.Data;
using MySql.Data.MySqlClient;

using FastReport;
using FastReport.Data;
using FastReport.Utils;
using FastReport.Export;
using FastReport.Export.Pdf;

using BrisaRexClasses;
using DateTimePickerMonth;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// tableName names the header table, and tableName plus "_items" names its line table. The
        /// method returns String.Empty on success or the exception message on failure, so callers
        /// test for an empty result.
        /// </summary>
        public string LoadSelTrans(string tableName)
        {
            try
            {
                // tableName goes into the FROM clause as given. The row is matched on both the
                // selected TransID and the current companyID.
                cmmMySql.CommandText = String.Format("SELECT * " +
                                                        "FROM {0} " +
                                                        "WHERE TransID = {1} AND CompanyID = {2}",
                                                        tableName,
                                                        Rightflyout.selTransID,
                                                        companyID);

                drMySql = cmmMySql.ExecuteReader();

                // When no header row matches, the header fields stay as they were, and
                // supplierID_Purchase keeps its earlier value for the supplier query below.
                if (drMySql.HasRows)
                {
                    drMySql.Read();

                    // The row was matched on CompanyID = companyID, so this writes back the same
                    // value.
                    companyID = drMySql.GetInt32("CompanyID");

                    // The comparison ignores case. Bookmark rows store the supplier in
                    // Client_Supplier columns and the reference in Invoice_RefNo, while the other
                    // tables use SupplierID and SupplierName.
                    if (string.Compare(tableName, "bookmarks", true) == 0)
                    {
                        supplierID_Purchase = drMySql.GetInt32("Client_SupplierID");
                        supplierName_Purchase = drMySql.GetString("Client_SupplierName");
                        txtInvoiceNo.Text = drMySql.GetString("Invoice_RefNo");
                    }
                    else
                    {
                        supplierID_Purchase = drMySql.GetInt32("SupplierID");
                        supplierName_Purchase = drMySql.GetString("SupplierName");
                    }
                    btnSupplierSearch.Text = supplierName_Purchase;
                    lblTransSlipNote.Text = drMySql.GetString("SlipNote");

                    // Only purchase_orders carry RefNo and DeliveryAddress, and only credit and
                    // cash purchases carry InvoiceNo and InvoiceDate. Any other table leaves these
                    // controls unchanged.
                    if (string.Compare("purchase_orders", tableName, true) == 0)
                    {
                        txtInvoiceNo.Text = drMySql.GetString("RefNo");
                        Rightflyout.txtDeliveryAddress.Text = drMySql.GetString("DeliveryAddress");
                    }
                    else if (string.Compare("credit_purchases", tableName, true) == 0 || string.Compare("cash_purchases", tableName, true) == 0) 
                    {
                        txtInvoiceNo.Text = drMySql.GetString("InvoiceNo");
                        dtpInvoiceDate.Text = drMySql.GetString("InvoiceDate");
                    }

                    // When a custom value's configuration has more than one line, the stored value
                    // is shown as the button's text. Otherwise it goes into the matching text box.
                    if (confCustomValue1_lines.Length > 1) Rightflyout.btnCustom1.Text = drMySql.GetString("Custom1"); else Rightflyout.txtCustom1.Text = drMySql.GetString("Custom1");
                    if (confCustomValue2_lines.Length > 1) Rightflyout.btnCustom2.Text = drMySql.GetString("Custom2"); else Rightflyout.txtCustom2.Text = drMySql.GetString("Custom2");
                    if (confCustomValue3_lines.Length > 1) Rightflyout.btnCustom3.Text = drMySql.GetString("Custom3"); else Rightflyout.txtCustom3.Text = drMySql.GetString("Custom3");
                    if (confCustomValue4_lines.Length > 1) Rightflyout.btnCustom4.Text = drMySql.GetString("Custom4"); else Rightflyout.txtCustom4.Text = drMySql.GetString("Custom4");
                    if (confCustomValue5_lines.Length > 1) Rightflyout.btnCustom5.Text = drMySql.GetString("Custom5"); else Rightflyout.txtCustom5.Text = drMySql.GetString("Custom5");
                    if (confCustomValue6_lines.Length > 1) Rightflyout.btnCustom6.Text = drMySql.GetString("Custom6"); else Rightflyout.txtCustom6.Text = drMySql.GetString("Custom6");

                    // All three totals are shown with 2 decimals.
                    lblSubTotal.Text = FormatToDecimal(drMySql.GetString("TotalExcl"), 2, false);
                    lblTotVat.Text = FormatToDecimal(drMySql.GetString("TotalVAT"), 2, false);
                    lblTotal.Text = FormatToDecimal(drMySql.GetString("TotalIncl"), 2, false);
                }

                drMySql.Close();

                // This runs even if no header row was found, and then it uses the supplier ID left
                // from before.
                cmmMySql.CommandText = String.Format("SELECT TaxOnInvoice FROM suppliers WHERE CompanyID = {0} AND SupplierID = {1}",
                                        this.companyID,
                                        supplierID_Purchase);

                drMySql = cmmMySql.ExecuteReader();

                if (drMySql.HasRows)
                {
                    drMySql.Read();

                    // A value other than inclusive or exclusive sets NoTax but leaves the column
                    // headers as they were. With no supplier row, selSupplierTaxStatus keeps its
                    // earlier value.
                    if (string.Compare(drMySql.GetString("TaxOnInvoice"), "inclusive", true) == 0)
                    {
                        selSupplierTaxStatus = frmFlyOut.TaxOnInvoice.Inclusive;
                        cUnitPrice.HeaderText = "Price Incl.";
                        cTotal.HeaderText = "Total Incl.";
                    }
                    else if (string.Compare(drMySql.GetString("TaxOnInvoice"), "exclusive", true) == 0)
                    {
                        selSupplierTaxStatus = frmFlyOut.TaxOnInvoice.Exclusive;
                        cUnitPrice.HeaderText = "Price Excl.";
                        cTotal.HeaderText = "Total Excl.";
                    }
                    else
                        selSupplierTaxStatus = frmFlyOut.TaxOnInvoice.NoTax;
                }

                drMySql.Close();

                // Lines are linked to the header through RelatedID.
                cmmMySql.CommandText = String.Format("SELECT * " +
                                            "FROM {0}_items " +
                                            "WHERE RelatedID = {1} AND CompanyID = {2}",
                                            tableName,
                                            Rightflyout.selTransID,
                                            companyID);

                drMySql = cmmMySql.ExecuteReader();

                if (drMySql.HasRows)
                {
                    // Each insert goes just before the last grid row, so the new row takes index
                    // rowIndex. For example, a grid holding only its last row starts at 0, fills
                    // row 0, and the last row moves to 1.
                    int rowIndex = grdTrans.Rows.Count - 1;

                    decimal UnitExcl = new decimal(0.0);
                    decimal UnitTax = new decimal(0.0);
                    
                    while (drMySql.Read())
                    {
                        grdTrans.Rows.Insert(grdTrans.Rows.Count - 1);

                        // Lines with a product code fill every column. Lines without a code but
                        // with IsProduct 0 and a description become text-only rows, and any other
                        // line leaves its inserted row empty.
                        if (drMySql.GetString("ProductCode").Length > 0)
                        {
                            grdTrans[cItemCode.Index, rowIndex].Value = drMySql.GetString("ProductCode");
                            grdTrans[cDescription.Index, rowIndex].Value = drMySql.GetString("Description");
                            grdTrans[cQty.Index, rowIndex].Value = FormatQty(drMySql.GetString("Qty"));

                            if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                            {
                                // A line with Qty of zero gets a unit price of zero.
                                UnitExcl = drMySql.GetDecimal("Qty") == 0 ? 0 : (drMySql.GetDecimal("TotalIncl") / drMySql.GetDecimal("Qty"));
                                // The unit price is TotalIncl divided by Qty, so TotalIncl 115
                                // with Qty 2 gives 57.50.
                                grdTrans[cUnitPrice.Index, rowIndex].Value = FormatToDecimal(UnitExcl.ToString(), 2, false);
                                grdTrans[cTotal.Index, rowIndex].Value = FormatToDecimal(drMySql.GetString("TotalIncl"), 2, false);
                            }
                            else if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Exclusive || selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.NoTax)
                            {
                                // NoTax suppliers are priced like exclusive ones, from TotalExcl.
                                // For example, TotalExcl 100 with Qty 4 gives 25.00.
                                UnitExcl = drMySql.GetDecimal("Qty") == 0 ? 0 : (drMySql.GetDecimal("TotalExcl") / drMySql.GetDecimal("Qty"));
                                grdTrans[cUnitPrice.Index, rowIndex].Value = FormatToDecimal(UnitExcl.ToString(), 2, false);
                                grdTrans[cTotal.Index, rowIndex].Value = FormatToDecimal(drMySql.GetString("TotalExcl"), 2, false);
                            }

                            // The unit tax is TotalVAT over Qty, so 15 over 2 gives 7.5. It is
                            // stored without formatting, and Qty 0 gives 0.
                            UnitTax = drMySql.GetDecimal("Qty") == 0 ? 0 : (drMySql.GetDecimal("TotalVAT") / drMySql.GetDecimal("Qty"));

                            grdTrans[cTotTax.Index, rowIndex].Value = drMySql.GetString("TotalVAT");
                            grdTrans[cUnitTax.Index, rowIndex].Value = UnitTax.ToString();

                            grdTrans[cItemID.Index, rowIndex].Value = drMySql.GetString("ProductID");
                            grdTrans[cIsProduct.Index, rowIndex].Value = drMySql.GetString("IsProduct");

                            grdTrans[cOrigUnitPrice.Index, rowIndex].Value = drMySql.GetString("OrigUnitPrice");

                            grdTrans[cDiscount.Index, rowIndex].Value = drMySql.GetString("Discount");
                        }
                        else
                        {
                            if (drMySql.GetInt32("IsProduct") == 0 & drMySql.GetString("Description").Length > 0)
                            {
                                grdTrans[cDescription.Index, rowIndex].Value = drMySql.GetString("Description");
                            }
                        }

                        // A description with a carriage return spans several lines, so the row
                        // height is fitted to it.
                        if (grdTrans[cDescription.Index, rowIndex].EditedFormattedValue.ToString().Contains('\r'))
                        {
                            grdTrans.AutoResizeRow(rowIndex);
                        }
                        
                        rowIndex++;
                    }
                }

                drMySql.Close();

                // This pass covers every grid row, including rows that were there before the load.
                // It queries only rows whose item code is not empty.
                foreach (DataGridViewRow row in grdTrans.Rows)
                {
                    int rowIndex = row.Index;

                    if (grdTrans[cItemCode.Index, rowIndex].EditedFormattedValue.ToString().Length > 0)
                    {
                        cmmMySql.CommandText = String.Concat("SELECT QtyAvailable, VatRate " +
                                                                "FROM products " +
                                                                "WHERE ProductID = @ProductID AND CompanyID = ", companyID);
                        // Parameters are cleared before and after the query, so the shared command
                        // carries no stale @ProductID into later queries.
                        cmmMySql.Parameters.Clear();
                        cmmMySql.Parameters.AddWithValue("@ProductID", grdTrans[cItemID.Index, row.Index].Value);

                        drMySql = cmmMySql.ExecuteReader();
                        cmmMySql.Parameters.Clear();

                        if (drMySql.HasRows)
                        {
                            drMySql.Read();

                            // For stock items, the quantity available is stock less this line's
                            // quantity, with spaces removed before conversion. For example,
                            // QtyAvailable 10 and Qty "2" give "8". Non-stock items show "0.00".
                            if (string.Compare(grdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString(), "1", true) == 0)
                            {
                                grdTrans[cQtyAvailable.Index, row.Index].Value = (drMySql.GetDecimal("QtyAvailable") - Convert.ToDecimal(grdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString();
                            }
                            else
                            {
                                grdTrans[cQtyAvailable.Index, row.Index].Value = "0.00";
                            }

                            grdTrans[cTaxRate.Index, row.Index].Value = drMySql.GetString("VatRate");
                        }

                        drMySql.Close();
                    }
                }

                // Focus moves to the item code cell of the last row, below the loaded lines.
                grdTrans.CurrentCell = grdTrans[cItemCode.Index, grdTrans.Rows.Count - 1];
            }
            catch (Exception ex)
            {
                // Rows added before the failure stay in the grid.
                return ex.Message;
            }
            finally
            {
                // This closes a reader left open when an exception skipped its Close call.
                if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
            }

            return String.Empty;
        }
    }
}
