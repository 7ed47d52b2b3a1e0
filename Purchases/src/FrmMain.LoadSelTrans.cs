/*
 * Loads a saved transaction into the purchase form in four steps: the header row from the given
 * table, the supplier's tax setting, the line items from the matching "_items" table, and stock,
 * tax and price details for each product line. Every step reuses the shared command cmmMySql and
 * reader drMySql, closing the reader before the next query. The queries read form state
 * (selTransID, companyID, transState) that must be set before the call. Errors are not thrown; the
 * caller gets the exception message back.
 */
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Program
{
  public partial class FrmMain : Form
  {
    /// <summary>
    /// tableName picks the header table and, with "_items" appended, the line table. RelNo is
    /// copied onto every product row of the grid. Returns an empty string on success, otherwise the
    /// exception message.
    /// </summary>
    private string LoadSelTrans(string tableName, string RelNo)
    {
      try
      {
        #region Transactions

        // tableName, selTransID and companyID are written straight into the SQL text, so tableName
        // must be a real table name.
        cmmMySql.CommandText = string.Format("SELECT *" +
                                             " FROM {0}" +
                                             " WHERE TransID = {1}" +
                                             " AND CompanyID = {2}",
                                             tableName, selTransID, companyID);

        drMySql = cmmMySql.ExecuteReader();
        // With no header row, the supplier and reference fields keep their earlier values, and the
        // method still goes on to the tax and item queries.
        if (drMySql.HasRows == true)
        {
          drMySql.Read();

          // The original date is kept as text in "yyyy-MM-dd HH:mm:ss" form rather than as a
          // DateTime.
          origTransDate = drMySql.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss");
          // The query filtered on companyID, so this reassigns the same value.
          companyID = drMySql.GetInt32("CompanyID");

          // Bookmark rows use Client_Supplier-prefixed columns and Invoice_RefNo. All other tables
          // use the Supplier columns. The comparison ignores case.
          if (string.Compare(tableName, "bookmarks", true) == 0)
          {
            supplierID_Purchase = drMySql.GetInt32("Client_SupplierID");
            supplierName_Purchase = drMySql.GetString("Client_SupplierName");
            supplierNumber_Purchase = drMySql.GetString("Client_SupplierNumber");
            TxtTrans_InvoiceNo.Text = drMySql.GetString("Invoice_RefNo");
          }
          else
          {
            supplierID_Purchase = drMySql.GetInt32("SupplierID");
            supplierName_Purchase = drMySql.GetString("SupplierName");
            supplierNumber_Purchase = drMySql.GetString("SupplierNumber");
          }
          
          // Keeps a copy of the supplier ID as loaded, next to supplierID_Purchase.
          origSupplierID = supplierID_Purchase;
          BtnTrans_SupplierSearch.Text = supplierName_Purchase;

          // Purchase orders supply RefNo and a delivery address. Credit and cash purchases supply
          // the invoice number and date. Other tables leave these controls untouched here.
          if (string.Compare("purchase_orders", tableName, true) == 0)
          {
            TxtTrans_InvoiceNo.Text = drMySql.GetString("RefNo");
            txtDeliveryAddress.Text = drMySql.GetString("DeliveryAddress");
          }
          else if (string.Compare("credit_purchases", tableName, true) == 0 ||
                   string.Compare("cash_purchases", tableName, true) == 0)
          {
            TxtTrans_InvoiceNo.Text = drMySql.GetString("InvoiceNo");
            DtpTrans_InvoiceDate.Value = drMySql.GetDateTime("InvoiceDate");
          }
          
          // A custom field is shown on its button when its configured value list has more than one
          // line, otherwise in its text box. For example, three entries in confCustomValue1_lines
          // send Custom1 to btnCustom1.
          if (confCustomValue1_lines.Length > 1) btnCustom1.Text = drMySql.GetString("Custom1"); else txtCustom1.Text = drMySql.GetString("Custom1");
          if (confCustomValue2_lines.Length > 1) btnCustom2.Text = drMySql.GetString("Custom2"); else txtCustom2.Text = drMySql.GetString("Custom2");
          if (confCustomValue3_lines.Length > 1) btnCustom3.Text = drMySql.GetString("Custom3"); else txtCustom3.Text = drMySql.GetString("Custom3");
          if (confCustomValue4_lines.Length > 1) btnCustom4.Text = drMySql.GetString("Custom4"); else txtCustom4.Text = drMySql.GetString("Custom4");
          if (confCustomValue5_lines.Length > 1) btnCustom5.Text = drMySql.GetString("Custom5"); else txtCustom5.Text = drMySql.GetString("Custom5");
          if (confCustomValue6_lines.Length > 1) btnCustom6.Text = drMySql.GetString("Custom6"); else txtCustom6.Text = drMySql.GetString("Custom6");
        }
        // The reader must be closed before cmmMySql runs another query, because a MySQL connection
        // allows only one open reader.
        drMySql.Close();
        #endregion

        #region Supplier Tax Status
        
        // Uses the supplierID_Purchase just read from the header.
        cmmMySql.CommandText = string.Format("SELECT TaxOnInvoice FROM suppliers WHERE CompanyID = {0} AND SupplierID = {1}", 
          companyID, supplierID_Purchase);
        drMySql = cmmMySql.ExecuteReader();
        if (drMySql.HasRows == true)
        {
          drMySql.Read();
          // "inclusive" and "exclusive" set both the tax status and the grid headers. Any other
          // value gives NoTax and leaves the headers unchanged. With no supplier row,
          // selSupplierTaxStatus keeps its previous value.
          if (string.Compare(drMySql.GetString("TaxOnInvoice"), "inclusive", true) == 0)
          {
            selSupplierTaxStatus = TaxOnInvoice.Inclusive;
            cUnitPrice.HeaderText = "Price Incl.";
            cTotal.HeaderText = "Total Incl.";
          }
          else if (string.Compare(drMySql.GetString("TaxOnInvoice"), "exclusive", true) == 0)
          {
            selSupplierTaxStatus = TaxOnInvoice.Exclusive;
            cUnitPrice.HeaderText = "Price Excl.";
            cTotal.HeaderText = "Total Excl.";
          }
          else
            selSupplierTaxStatus = TaxOnInvoice.NoTax;
        }
        drMySql.Close();

        #endregion

        #region Items
        // When adding from a purchase order, only lines still outstanding are loaded. A line with
        // Qty 10 and QtyPurchased 10 is skipped; Qty 10 and QtyPurchased 4 is kept.
        if (tableName == "purchase_orders" & transState == TransState.Add)
        {
          cmmMySql.CommandText = string.Format("SELECT *" +
                                               " FROM {0}_items" +
                                               " WHERE Qty - QtyPurchased > 0" +
                                               " AND RelatedID = {1}" +
                                               " AND CompanyID = {2}",
                                               tableName, selTransID, companyID);
        }
        else
        {
          cmmMySql.CommandText = string.Format("SELECT *" +
                                               " FROM {0}_items" +
                                               " WHERE RelatedID = {1}" +
                                               " AND CompanyID = {2}",
                                               tableName, selTransID, companyID);
        }
        
        drMySql = cmmMySql.ExecuteReader();
        if (drMySql.HasRows == true)
        {
          // The grid is cleared only when item rows exist. If the grid keeps its blank new row,
          // Clear leaves Count at 1, so rowInd starts at 0. Each Insert at Count - 1 then lands
          // just above that blank row, at rowInd.
          GrdTrans.Rows.Clear();
          int rowInd = GrdTrans.Rows.Count - 1;
         
          decimal UnitPrice = 0;
          decimal UnitVAT = 0;
          decimal qty = 0;
          while (drMySql.Read() == true)
          {
            GrdTrans.Rows.Insert(GrdTrans.Rows.Count - 1);
            // A row with a product code is an item line. A row without one is a text line, which
            // gets only its description, and only when IsProduct is 0.
            if (drMySql.GetString("ProductCode").Length > 0)
            {
              GrdTrans[cItemCode.Index, rowInd].Value = drMySql.GetString("ProductCode");
              GrdTrans[cDescription.Index, rowInd].Value = drMySql.GetString("Description");

              // For Qty 10 and QtyPurchased 4: adding from the order gives qty 6. Otherwise qty
              // stays 10, the purchased column shows 4 and the back-order column shows 6.
              qty = drMySql.GetDecimal("Qty");
              if (tableName == "purchase_orders")
              {
                if (transState == TransState.Add)
                {
                  qty = drMySql.GetDecimal("Qty") - drMySql.GetDecimal("QtyPurchased");
                }
                else
                {
                  GrdTrans[cQtyPurchased.Index, rowInd].Value = FormatQty(drMySql.GetDecimal("QtyPurchased"));
                  GrdTrans[cQtyBO.Index, rowInd].Value = FormatQty(drMySql.GetDecimal("Qty") - drMySql.GetDecimal("QtyPurchased"));
                }
              }
              GrdTrans[cQty.Index, rowInd].Value = FormatQty(qty);
              
              if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
              {
                // The unit price is the stored line total over the stored Qty: TotalIncl 115 with
                // Qty 10 gives 11.5. When adding from an order with 6 outstanding, the total is
                // recomputed as 69.00. Otherwise the stored total is shown.
                UnitPrice = drMySql.GetDecimal("TotalIncl") / drMySql.GetDecimal("Qty");
                GrdTrans[cUnitPrice.Index, rowInd].Value = FormatToDecimal(UnitPrice.ToString(), 2);
                if (tableName == "purchase_orders" & transState == TransState.Add)
                {
                  GrdTrans[cTotal.Index, rowInd].Value = FormatToDecimal((UnitPrice * qty).ToString(), 2);
                }
                else
                {
                  GrdTrans[cTotal.Index, rowInd].Value = FormatToDecimal(drMySql.GetString("TotalIncl"), 2);
                }
              }
              else if (selSupplierTaxStatus == TaxOnInvoice.Exclusive || selSupplierTaxStatus == TaxOnInvoice.NoTax)
              {
                // Exclusive and NoTax suppliers both use the exclusive total, handled the same way
                // as the inclusive branch.
                UnitPrice = drMySql.GetDecimal("TotalExcl") / drMySql.GetDecimal("Qty");
                GrdTrans[cUnitPrice.Index, rowInd].Value = FormatToDecimal(UnitPrice.ToString(), 2);
                if (tableName == "purchase_orders" & transState == TransState.Add)
                {
                  GrdTrans[cTotal.Index, rowInd].Value = FormatToDecimal((UnitPrice * qty).ToString(), 2);
                }
                else
                {
                  GrdTrans[cTotal.Index, rowInd].Value = FormatToDecimal(drMySql.GetString("TotalExcl"), 2);
                }
              }
              
              // VAT is scaled the same way: TotalVAT 15 over Qty 10 gives 1.5 per unit, so 6
              // outstanding gives 9.00. cUnitTax receives the unformatted per-unit value.
              UnitVAT = drMySql.GetDecimal("TotalVAT") / drMySql.GetDecimal("Qty");
              if (tableName == "purchase_orders" & transState == TransState.Add)
              {
                GrdTrans[cTotTax.Index, rowInd].Value = FormatToDecimal((UnitVAT * qty).ToString(), 2);
              }
              else
              {
                GrdTrans[cTotTax.Index, rowInd].Value = drMySql.GetString("TotalVAT");
              }
              GrdTrans[cUnitTax.Index, rowInd].Value = UnitVAT.ToString();

              GrdTrans[cItemID.Index, rowInd].Value = drMySql.GetString("ProductID");
              GrdTrans[cIsProduct.Index, rowInd].Value = drMySql.GetString("IsProduct");
              GrdTrans[cOrigUnitPrice.Index, rowInd].Value = drMySql.GetString("OrigUnitPrice");
              GrdTrans[cDiscount.Index, rowInd].Value = drMySql.GetString("Discount");
              GrdTrans[cRelNo.Index, rowInd].Value = RelNo;
            }
            else
            {
              if (drMySql.GetInt32("IsProduct") == 0 & drMySql.GetString("Description").Length > 0)
              {
                GrdTrans[cDescription.Index, rowInd].Value = drMySql.GetString("Description");
              }
            }
            
            // Descriptions containing a carriage return span several lines, so the row height is
            // fitted to them.
            if (GrdTrans[cDescription.Index, rowInd].EditedFormattedValue.ToString().Contains('\r')) GrdTrans.AutoResizeRow(rowInd);

            rowInd += 1;
          }
        }
        drMySql.Close();

        #endregion

        #region Product Details

        // This second pass walks every grid row, including the blank new row. Rows without an item
        // code are skipped, so only product lines query the products table.
        foreach (DataGridViewRow gridRow in GrdTrans.Rows)
        {
          int i = gridRow.Index;
          if (GrdTrans[cItemCode.Index, i].EditedFormattedValue.ToString().Length > 0)
          {
            cmmMySql.CommandText = "SELECT QtyAvailable, VatRate, SellingPrice, SellingPriceIncl, CostPrice" +
                                   " FROM products" +
                                   " WHERE ProductID = @ProductID" +
                                   " AND CompanyID = @CompanyID";
            // Parameters are cleared before being added, because cmmMySql is shared and may still
            // hold parameters from elsewhere.
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@ProductID", GrdTrans[cItemID.Index, gridRow.Index].Value);
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows == true)
            {
              drMySql.Read();
              if (string.Compare(GrdTrans[cIsProduct.Index, gridRow.Index].EditedFormattedValue.ToString(), "1", true) == 0)
              {
                // For real products (IsProduct "1"), the available quantity is stock less this
                // row's quantity: 50 in stock with qty 6 shows 44. Spaces are removed from the
                // formatted quantity before conversion. Non-product lines show 0.00.
                GrdTrans[cQtyAvailable.Index, gridRow.Index].Value = (drMySql.GetDecimal("QtyAvailable") -
                                                                      Convert.ToDecimal(GrdTrans[cQty.Index, gridRow.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString();
              }
              else
              {
                GrdTrans[cQtyAvailable.Index, gridRow.Index].Value = "0.00";
              }
              // The product's own VatRate is used only when the company is VAT registered.
              // Otherwise the form-wide vatRate fills the column.
              if (isVatRegistered)
                GrdTrans[cTaxRate.Index, gridRow.Index].Value = drMySql.GetString("VatRate");
              else
                GrdTrans[cTaxRate.Index, gridRow.Index].Value = vatRate.ToString();
              // The margin is always worked from an exclusive selling price. When inclusive prices
              // are shown, the inclusive price is divided by 1 + rate/100 using the product's
              // VatRate: 115 at 15% gives 100.
              if (ShowRetailPriceExcl)
              {
                GrdTrans[cMargin.Index, gridRow.Index].Value = FormatToDecimal(CalcGrossProfitPercentage(drMySql.GetDecimal("CostPrice"), drMySql.GetDecimal("SellingPrice")).ToString(), 2);
                GrdTrans[cSellingPrice.Index, gridRow.Index].Value = FormatToDecimal(drMySql.GetString("SellingPrice"), 2);
              }
              else
              {
                GrdTrans[cMargin.Index, gridRow.Index].Value = FormatToDecimal(CalcGrossProfitPercentage(drMySql.GetDecimal("CostPrice"), drMySql.GetDecimal("SellingPriceIncl") / (1 + drMySql.GetDecimal("VatRate") / 100)).ToString(), 2);
                GrdTrans[cSellingPrice.Index, gridRow.Index].Value = FormatToDecimal(drMySql.GetString("SellingPriceIncl"), 2);
              }
            }
            drMySql.Close();
            cmmMySql.Parameters.Clear();
          }
        }

        #endregion

        // Totals are recomputed only after every row and its tax values are in place.
        CalcTotalDue();

        // Focus moves to the item code cell of the last row, the blank entry row.
        GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.Rows.Count - 1];

        return string.Empty;
      }
      catch (Exception ex)
      {
        // Closing an open reader here leaves the shared command usable for later queries after a
        // failure.
        if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
        return ex.Message;
      }
    }
  }
}
