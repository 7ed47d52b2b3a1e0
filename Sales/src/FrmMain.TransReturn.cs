/*
 * Builds and keeps up the grid for returning items from an earlier transaction (cash refund,
 * credit note or IBT return), along with the totals labels under it. LoadSelectedTrans reads one
 * header row into shared form fields and one grid row per original line, then looks up each line's
 * current available quantity. Items can also be added by code through FindReturnItem. It tries an
 * exact product code, then an alternate supplier code, then a partial-match search grid whose
 * picked rows AddItemFromItemRefundSearch copies in. All reads share cmmMySql and drMySql, so each
 * reader must be closed before the next command runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MyClasses;
using FastReport;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class FrmMain : Form
    {
        #region "Transaction Return"

        /// <summary>
        /// transQuery must return a header row with Custom1 to Custom6 and SalesRep.
        /// transItemsQuery must return one row per line with ProductCode, Description, Qty,
        /// TotalCost, TotalVat, TotalSellingExcl, TotalSellingIncl, IsOnPromotion, ProductID,
        /// IsProduct, and the already-returned quantity column matching transType. Both overwrite
        /// cmmMySql.CommandText.
        /// </summary>
        private void LoadSelectedTrans(Int32 relatedNo, String transItemsQuery, String transQuery)
        {
            // The cursor goes back to Default only at the very end of the method.
            this.Cursor = Cursors.WaitCursor;
            origInvoiceNo = relatedNo;
            lblTransReturnClientName.Text = "Client: " + clientName_Return;
            if (transType == TransType.IbtReturn)
                lblTransReturnSummary.Text = "Original IBT No: " + relatedNo;
            else
                lblTransReturnSummary.Text = "Original Invoice No: " + relatedNo;
            // Every loaded line starts with a quantity to return of 0, so the totals begin at zero
            // as well.
            lblTransReturnTotQty.Text = "0";
            lblTransReturnTotalIncl.Text = "0.00";

            cmmMySql.CommandText = transQuery;

            drMySql = cmmMySql.ExecuteReader();
            // If the header query finds no row, the custom fields and origUser keep whatever
            // values they already held.
            if (drMySql.HasRows)
            {
                // Only the first header row is read; any further rows are ignored.
                drMySql.Read();

                custom1 = drMySql.GetString("Custom1");
                custom2 = drMySql.GetString("Custom2");
                custom3 = drMySql.GetString("Custom3");
                custom4 = drMySql.GetString("Custom4");
                custom5 = drMySql.GetString("Custom5");
                custom6 = drMySql.GetString("Custom6");
                origUser = drMySql.GetString("SalesRep");
            }
            // The reader must be closed before the item query runs, because both use the one
            // connection behind cmmMySql.
            drMySql.Close();

            // Any lines already in the grid are discarded, so loading a transaction replaces the
            // whole return list.
            grdTransReturn.Rows.Clear();
            grdTransReturn.SuspendLayout();

            cmmMySql.CommandText = transItemsQuery;

            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                int rowNo = 0;
                decimal vatRate;
                vatRate = 0;
                decimal itemsReturnQty;
                itemsReturnQty = 0;

                // With customReturnItems, each record is inserted before the last existing row
                // instead of being appended, and rowNo follows the inserted row. For example, with
                // one row left, rowNo starts at 0. The first insert at index 0 pushes the old row
                // to 1. rowNo then rises to 1, which is where the next insert at Count - 1 lands.
                if (customReturnItems)
                {
                    if (grdTransReturn.Rows.Count == 0)
                        rowNo = 0;
                    else
                        rowNo = grdTransReturn.Rows.Count - 1;
                }

                while (drMySql.Read())
                {
                    if (customReturnItems)
                    {
                        if (grdTransReturn.Rows.Count == 0)
                            grdTransReturn.Rows.Insert(grdTransReturn.Rows.Count);
                        else
                            grdTransReturn.Rows.Insert(grdTransReturn.Rows.Count - 1);
                    }
                    else
                    {
                        // Without customReturnItems, rows are appended and rowNo is simply the
                        // index of the row just added.
                        grdTransReturn.Rows.Add();
                        rowNo = grdTransReturn.Rows.Count - 1;
                    }

                    grdTransReturn[cTransReturnProductCode.Index, rowNo].Value = drMySql.GetString("ProductCode");
                    grdTransReturn[cTransReturnDescription.Index, rowNo].Value = drMySql.GetString("Description");

                    // Qty is the quantity on the original line, and every per-unit value below
                    // divides a line total by it.
                    itemsReturnQty = drMySql.GetDecimal("Qty");

                    // The sold quantity shown is the original quantity minus what earlier returns
                    // of the same kind already took back. For example, Qty 10 with
                    // RelCreditNoteQtys 3 shows 7. For any other transType this cell is left
                    // unset.
                    if (transType == TransType.CashRefund)
                        grdTransReturn[cTransReturnQtySold.Index, rowNo].Value = FormatQty(itemsReturnQty - drMySql.GetDecimal("RelCashRefundQtys"));
                    else if (transType == TransType.CreditNote)
                        grdTransReturn[cTransReturnQtySold.Index, rowNo].Value = FormatQty(itemsReturnQty - drMySql.GetDecimal("RelCreditNoteQtys"));
                    else if (transType == TransType.IbtReturn)
                        grdTransReturn[cTransReturnQtySold.Index, rowNo].Value = FormatQty(itemsReturnQty - drMySql.GetDecimal("RelIBTreturnQtys"));

                    grdTransReturn[cTransReturnQtyToReturn.Index, rowNo].Value = "0";
                    grdTransReturn[cTransReturnTaxRate.Index, rowNo].Value = "0.00"; // IBT lines and lines sold at no price keep this rate; the others get theirs below

                    // Unit cost is TotalCost / Qty, unrounded; for example, 25 over 4 gives 6.25.
                    // A zero quantity stores the number 0 instead of a string, which avoids
                    // dividing by zero.
                    if (itemsReturnQty != 0)
                        grdTransReturn[cTransReturnCostPrice.Index, rowNo].Value = (drMySql.GetDecimal("TotalCost") / itemsReturnQty).ToString();
                    else
                        grdTransReturn[cTransReturnCostPrice.Index, rowNo].Value = 0;

                    // IBT returns are valued at cost. The unit price is TotalCost / Qty rounded to
                    // two places, and both tax cells are zero.
                    if (transType == TransType.IbtReturn)
                    {
                        if (itemsReturnQty != 0)
                            grdTransReturn[cTransReturnUnitPrice.Index, rowNo].Value = FormatToDecimal((drMySql.GetDecimal("TotalCost") / itemsReturnQty).ToString(), 2, false);
                        else
                            grdTransReturn[cTransReturnUnitPrice.Index, rowNo].Value = 0;

                        // In the IBT return branch this line total divides by the quantity with
                        // the same zero check used for the unit price just above. A line loaded
                        // with Qty 0 therefore gets a total of 0.
                        if (itemsReturnQty != 0)
                            grdTransReturn[cTransReturnTotal.Index, rowNo].Value = FormatToDecimal((drMySql.GetDecimal("TotalCost") / itemsReturnQty).ToString(), 2, false);
                        else
                            grdTransReturn[cTransReturnTotal.Index, rowNo].Value = 0;
                        grdTransReturn[cTransReturnTotalTax.Index, rowNo].Value =  "0.00";
                        grdTransReturn[cTransReturnUnitTax.Index, rowNo].Value =  "0.00";
                    }
                    else
                    {
                        // vatRate here holds the VAT amount of the whole line, not a percentage.
                        // It is divided by Qty for the unit tax and by TotalSellingExcl for the
                        // rate.
                        vatRate = drMySql.GetDecimal("TotalVat");

                        // In exclusive mode the line total is set to the value of one unit, so it
                        // is not 0.00 as in the inclusive branch below.
                        if (confShowExcl)
                        {
                            if (itemsReturnQty != 0)
                                grdTransReturn[cTransReturnUnitPrice.Index, rowNo].Value = FormatToDecimal((drMySql.GetDecimal("TotalSellingExcl") / itemsReturnQty).ToString(), 2, false);
                            else
                                grdTransReturn[cTransReturnUnitPrice.Index, rowNo].Value = 0;

                            if (itemsReturnQty != 0)
                                grdTransReturn[cTransReturnTotal.Index, rowNo].Value = FormatToDecimal((drMySql.GetDecimal("TotalSellingExcl") / itemsReturnQty).ToString(), 2, false);
                            else
                                grdTransReturn[cTransReturnTotal.Index, rowNo].Value = 0;
                        }
                        else
                        {
                            // In the VAT-inclusive branch the unit price comes from
                            // TotalSellingIncl divided by the quantity, or 0 when the quantity is 0. The
                            // line total starts at 0.00 until a quantity to return is entered.
                            if (itemsReturnQty != 0)
                                grdTransReturn[cTransReturnUnitPrice.Index, rowNo].Value = FormatToDecimal((drMySql.GetDecimal("TotalSellingIncl") / itemsReturnQty).ToString(), 2, false);
                            else
                                grdTransReturn[cTransReturnUnitPrice.Index, rowNo].Value = 0;
                            grdTransReturn[cTransReturnTotal.Index, rowNo].Value = "0.00";
                        }
                        // Unit tax is the line VAT divided by Qty, unrounded; for example, 15.00
                        // over 2 gives 7.5. Total tax waits for a quantity to return.
                        grdTransReturn[cTransReturnTotalTax.Index, rowNo].Value =  "0.00";
                        if (itemsReturnQty != 0)
                            grdTransReturn[cTransReturnUnitTax.Index, rowNo].Value = (vatRate / itemsReturnQty).ToString();
                        else
                            grdTransReturn[cTransReturnUnitTax.Index, rowNo].Value = 0;
                        grdTransReturn[cTransReturnIsOnPromotion.Index,rowNo].Value = drMySql.GetString("IsOnPromotion");
                        // Rate in percent is line VAT / line excl selling * 100; for example, 15
                        // on 100 shows 15.00. Lines with zero excl selling keep the 0.00 rate and
                        // skip the division.
                        if (drMySql.GetDecimal("TotalSellingExcl") != 0)
                            grdTransReturn[cTransReturnTaxRate.Index, rowNo].Value =  FormatToDecimal(((vatRate / drMySql.GetDecimal("TotalSellingExcl")) * 100).ToString(), 2, true);
                    }

                    // ProductID and IsProduct are written for every transaction type, IBT
                    // included.
                    grdTransReturn[cTransReturnProductID.Index, rowNo].Value = drMySql.GetString("ProductID");
                    grdTransReturn[cTransReturnIsProduct.Index,rowNo].Value = drMySql.GetString("IsProduct");

                    if (customReturnItems)
                        rowNo++;
                }
            }
            drMySql.Close();
            // Layout resumes only after the reader is closed and every row has been written.
            grdTransReturn.ResumeLayout();

            // This second pass runs after the item reader is closed, so each lookup can use the
            // same connection and transaction. Rows with an empty product code are skipped. If no
            // product matches, ExecuteScalar returns null, which Convert.ToDecimal turns into 0.
            foreach (DataGridViewRow dr in grdTransReturn.Rows)
            {
                if (grdTransReturn[cTransReturnProductCode.Index, dr.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    using (MySqlCommand cmdQtyAvailable = new MySqlCommand("SELECT QtyAvailable FROM products WHERE CompanyID = @CompanyID AND ProductID = @ProductID", cmmMySql.Connection, cmmMySql.Transaction))
                    {
                        cmdQtyAvailable.Parameters.AddWithValue("@CompanyID", companyID);
                        cmdQtyAvailable.Parameters.AddWithValue("@ProductID", grdTransReturn[cTransReturnProductID.Index, dr.Index].EditedFormattedValue.ToString());
                        grdTransReturn[cTransReturnQtyAvailable.Index, dr.Index].Value = Convert.ToDecimal(cmdQtyAvailable.ExecuteScalar());
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Recomputes one row from its quantity, unit price and unit tax cells. Spaces are stripped
        /// first so grouped figures such as "1 250.00" parse. The total is rounded to two places,
        /// but total tax is not; for example, qty 3, price 12.50 and tax 1.63 give 37.50 and 4.89.
        /// A null cell makes ToString throw.
        /// </summary>
        private void CalcNewRowReturnTotal(int rowIndex)
        {
            decimal qtyToReturn = System.Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, rowIndex].Value.ToString().Replace(" ", ""));
            decimal unitPrice = System.Convert.ToDecimal(grdTransReturn[cTransReturnUnitPrice.Index, rowIndex].Value.ToString().Replace(" ", ""));
            decimal baseUnitPrice = unitPrice;
            decimal unitTax = System.Convert.ToDecimal(grdTransReturn[cTransReturnUnitTax.Index, rowIndex].Value.ToString().Replace(" ", ""));
            decimal baseUnitTax = unitTax;

            grdTransReturn[cTransReturnTotal.Index, rowIndex].Value = FormatToDecimal((baseUnitPrice * qtyToReturn).ToString(), 2, false);
            grdTransReturn[cTransReturnTotalTax.Index, rowIndex].Value = (baseUnitTax * qtyToReturn).ToString();
        }

        /// <summary>
        /// Sums only rows that have a product code and a nonzero quantity to return. Negative
        /// quantities, such as -1 items, lower the sums. The result is written to the four totals
        /// labels.
        /// </summary>
        private void CalcTotalReturnDue()
        {
            decimal transAmountExcl;
            transAmountExcl = 0;
            decimal transAmountTax;
            transAmountTax = 0;
            decimal totalItemsToReturn;
            totalItemsToReturn = 0;

            foreach (DataGridViewRow dr in grdTransReturn.Rows)
            { 
                if (grdTransReturn[cTransReturnProductCode.Index, dr.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    if (Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, dr.Index].Value.ToString().Replace(" ", "")) != 0)
                    {
                        transAmountExcl = transAmountExcl + Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, dr.Index].Value.ToString().Replace(" ", ""));
                        transAmountTax = transAmountTax + Convert.ToDecimal(grdTransReturn[cTransReturnTotalTax.Index, dr.Index].Value.ToString().Replace(" ", ""));
                        totalItemsToReturn = totalItemsToReturn + (Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, dr.Index].Value.ToString().Replace(" ", "")));
                    }
                }          
            }
            

            if (!confShowExcl) //if VAT inclusive we need to remove tax in order for it not to be added twice     
            {   
                    // For example, inclusive line totals of 115 with 15 tax give an excl figure of
                    // 100, and the incl label shows 115 again.
                    transAmountExcl = transAmountExcl - transAmountTax;
            }

            lblTransReturnTotalExcl.Text = FormatToDecimal(transAmountExcl.ToString(), 2, false);
            lblTransReturnTotVat.Text = FormatToDecimal(transAmountTax.ToString(), 2, false);
            // Only the inclusive total passes through RoundOffValue; the excl and VAT labels show
            // the plain sums.
            lblTransReturnTotalIncl.Text = FormatToDecimal((RoundOffValue(transAmountExcl + transAmountTax)).ToString(), 2, false);
            lblTransReturnTotQty.Text = FormatQty(totalItemsToReturn);
        }
        #endregion "Transaction Return"

        #region "Transaction General"

        /// <summary>
        /// Resolves a typed or scanned code into a return line in three steps. The first is an
        /// exact active, non-hidden product code. The second is an alternate supplier code that
        /// points to a main product. The third is a partial match that opens the item search
        /// screen. Each step runs only when the ones before it found nothing.
        /// </summary>
        private void FindReturnItem(String itemCode)
        {
            bool foundItem;
            bool partialMatchSearched;
            bool priceEmbedded;

            string customPriceEmbedWhere;
            foundItem = false;
            partialMatchSearched = false;
            priceEmbedded = false;
            
            // This SQL fragment yields PromotionPriceIncl when the current time, compared to the
            // minute, lies within the promotion dates, and 0 otherwise. It is exposed as
            // PriceInclOnPromotion for AddItemFoundToReturnGrid.
            customPriceEmbedWhere = "If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";

            // The escaped copy goes into the string-built queries. The alternate code lookup
            // instead passes the raw code as a parameter.
            string safeItemCode = MySqlHelper.EscapeString(itemCode);

            // A code counts as price-embedded only when the prefix is non-empty, the code starts
            // with it, and the code is at least itemCodeLength long. The length-of-prefix test
            // matters because StartsWith with an empty prefix is always true. Only the first
            // itemCodeLength characters are matched as the product code.
            if (itemCode.StartsWith(priceEmbeddedPrefix) & priceEmbeddedPrefix.Length > 0 & itemCode.Length >= itemCodeLength)
                priceEmbedded = true;


            // For embedded codes, PriceInclOnPromotion is filled with SellingPriceIncl rather than
            // the dated promotion fragment.
            if (priceEmbedded)//if itemCode starts with the price embedded prefix...
                cmmMySql.CommandText = string.Format("SELECT *, SellingPriceIncl as PriceInclOnPromotion FROM products " +
                    "WHERE HideFromSales = 0 AND CompanyID = {0} AND ProductCode = '{1}' AND `Status` = '{2}'", companyID, MySqlHelper.EscapeString(itemCode.Substring(0, itemCodeLength)), Status.Active);
            else
                cmmMySql.CommandText = string.Format("SELECT *, {2} FROM products " +
                    "WHERE HideFromSales = 0 AND CompanyID = {0} AND ProductCode = '{1}' AND `Status` = '{3}'", companyID, safeItemCode, customPriceEmbedWhere,Status.Active);

            // AddItemFoundToReturnGrid executes whatever cmmMySql.CommandText holds, so the query
            // must be set before each call.
            foundItem = AddItemFoundToReturnGrid(itemCode, priceEmbedded);

            // IFNULL turns a null MainItemID into 0, and a missing row gives null, which
            // Convert.ToInt32 also turns into 0. So r > 0 only when the alternate code points to a
            // main item.
            if (!foundItem)
            {
                int r;
                using (MySqlCommand cmdAltCode = new MySqlCommand("SELECT IFNULL(MainItemID, 0) FROM alt_supplier_codes WHERE CompanyID = @CompanyID AND AltCode = @AltCode", cmmMySql.Connection, cmmMySql.Transaction))
                {
                    cmdAltCode.Parameters.AddWithValue("@CompanyID", companyID);
                    cmdAltCode.Parameters.AddWithValue("@AltCode", itemCode);
                    r = Convert.ToInt32(cmdAltCode.ExecuteScalar());
                }

                if (r > 0)
                {
                    // Once an alternate code resolves, the partial search below is skipped,
                    // whatever the product query that follows returns.
                    foundItem = true;

                    cmmMySql.CommandText = string.Format("SELECT *, {2} FROM products " +
                        "WHERE HideFromSales = 0 AND CompanyID = {0} AND ProductID = '{1}' AND `Status` = '{3}'", companyID, r, customPriceEmbedWhere,Status.Active);

                    AddItemFoundToReturnGrid(itemCode, priceEmbedded);
                }
            }

            // This search matches the code anywhere in ProductCode, Description or Note, sorted by
            // description and capped at 500 rows.
            if (!foundItem)
            {
                string strSearchItem;

                strSearchItem = string.Format("SELECT *, {2} FROM products " +
                    "WHERE HideFromSales = 0 AND CompanyID = {0} " +
                    "AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%' OR Note LIKE '%{1}%') AND `Status` = '{3}' ORDER BY Description LIMIT 500", companyID, safeItemCode, customPriceEmbedWhere,Status.Active);

                fillSearchMode = FillSearchMode.Normal;
                FillItemSearchGrid(strSearchItem);

                // When candidates exist, the typed line is dropped from the return grid and the
                // search screen opens with multi-select. Several items can then be picked and
                // copied in by AddItemFromItemRefundSearch.
                if (GrdItemSearch.Rows.Count > 0)
                {
                    TxtItemSearch.Text = itemCode;
                    RemoveSelectedGridRefundItem();

                    if (grdTransReturn.Rows.Count == 1)
                        grdTransReturn.CurrentCell = grdTransReturn[cTransReturnProductCode.Index, grdTransReturn.CurrentRow.Index];   //Restore focus to Item Code cell
                    else
                        grdTransReturn.CurrentCell = grdTransReturn[cTransReturnProductCode.Index, grdTransReturn.RowCount - 1];   //Restore focus to Item Code cell

                    partialMatchSearched = true;
                    GrdItemSearch.MultiSelect = true;

                    PrepareScreenLayout(ScreenLayout.ItemSearch);

                    GrdItemSearch.Focus();

                    if (GrdItemSearch.RowCount > 0)
                        GrdItemSearch.CurrentCell = GrdItemSearch[0, 0];
                }
            }

            // This branch is reached only when the partial search also returned no rows. The
            // search screen still opens with the code prefilled, the typed line is removed, and
            // the current cell moves to the new row.
            if (!foundItem & !partialMatchSearched)
            {
                PrepareScreenLayout(ScreenLayout.ItemSearch);

                TxtItemSearch.Text = itemCode;
                GrdItemSearch.Focus();
                RemoveSelectedGridRefundItem();
                grdTransReturn.CurrentCell = grdTransReturn[cItemCode.Index, grdTransReturn.NewRowIndex];
            }
        }

        /// <summary>
        /// Runs the query already in cmmMySql, takes its first row, and works out unit price and
        /// tax from transType, confShowExcl, the override rule and any current promotion. It writes
        /// the line into the grid's current row and recalculates the totals. Returns true when the
        /// query returned any row. The finally block closes the shared reader on every path.
        /// </summary>
        private bool AddItemFoundToReturnGrid(string itemCode, bool isPriceEmbeddedItem)
        {
            String prodID = string.Empty;
            bool foundItem;
            foundItem = false;
            int rowIndex;
            rowIndex = 0;

            drMySql = cmmMySql.ExecuteReader();
            try
            {
            if (drMySql.HasRows)
            {
                foundItem = true;
                drMySql.Read();

                decimal itemCost = drMySql.GetDecimal("CostPrice");
                decimal itemPrice = drMySql.GetDecimal("SellingPrice");

                decimal unitPrice;
                unitPrice = 0;
                decimal vatRate;
                vatRate = 0;
                // When the business is not VAT registered, the rate stays 0 and every tax figure
                // below comes out as 0.
                if (isVatRegistered)
                    vatRate = drMySql.GetDecimal("VatRate");
                decimal unitTax;
                unitTax = 0;
                decimal priceInclOnPromotion = drMySql.GetDecimal("PriceInclOnPromotion");
                decimal unitPriceInclOnPromotion = priceInclOnPromotion;


                // Converts the inclusive promotion price to exclusive for comparisons in exclusive
                // mode; for example, 115 at 15% gives 100.00.
                if (isVatRegistered & vatRate > 0)
                    unitPriceInclOnPromotion = Math.Round(priceInclOnPromotion / (1 + (vatRate / 100)), 2);

              

                if (isPriceEmbeddedItem)
                {
                    // The embedded price is the five digits that end one character before the end
                    // of the code, read as cents. For example, a code ending in "012509" yields
                    // "01250", which is 12.50. That amount is treated as inclusive: at 15%,
                    // itemPrice is 10.869... excl and unitTax is 1.630...
                    unitPrice = System.Convert.ToDecimal(itemCode.Substring(itemCode.Length - 6, 5)) / 100;
                    itemPrice = unitPrice / (1 + (vatRate / 100));
                    unitTax =  unitPrice * (vatRate / (vatRate + 100));
         

                }
                else
                {
                    // For IBT the line is priced at cost, and unitTax stays 0.
                    if (transType == TransType.IBT)
                    {
                        itemPrice = itemCost;
                        unitPrice = itemCost;

                    }
                    else
                    {
                        // In exclusive mode the rounded selling price is used. An override
                        // replaces it only when lower, and so does a current lower promotion
                        // price. Tax is then added on top; for example, 100 at 15% gives 15.
                        if (confShowExcl)
                        {
                            unitPrice = Math.Round(itemPrice, 2);
                            if (overrideRule != OverrideRules.NoOverride)
                            {
                                decimal overridePrice;
                                overridePrice = GetOverrideUnitPriceExcl(Math.Round(itemPrice, 2), itemCost);
                                if (overridePrice < unitPrice)
                                {
                                    unitPrice = overridePrice;
                                }
                            }

                            if (unitPriceInclOnPromotion != 0 & unitPriceInclOnPromotion < unitPrice) //is there a current promo & is promo price is lower than unit Price 
                                unitPrice = unitPriceInclOnPromotion;

                            unitTax = unitPrice * (vatRate / 100);
                        }
                        else
                        {
                            // In inclusive mode the override works on the excl equivalent and is
                            // grossed up again. For example, 115 at 15% passes 100; an override of
                            // 90 becomes 103.50 and is used because it is lower. Tax is then taken
                            // out of the price: 103.50 * 15 / 115 = 13.50.
                            unitPrice = drMySql.GetDecimal("SellingPriceIncl");

                            if (overrideRule != OverrideRules.NoOverride)
                            {
                                decimal overridePrice;
                                overridePrice = GetOverrideUnitPriceExcl(drMySql.GetDecimal("SellingPriceIncl") / (1 + vatRate / 100), itemCost) * (1 + vatRate / 100);

                                if (overridePrice < unitPrice)
                                {
                                    unitPrice = overridePrice;
                                }
                            }

                            // Here the excl figure only shows that a promotion exists. The
                            // inclusive promotion price is the one compared and used.
                            if (unitPriceInclOnPromotion != 0 & priceInclOnPromotion < unitPrice) //is there a current promo & is promo price is lower than unit Price 
                                unitPrice = priceInclOnPromotion;

                            unitTax = (unitPrice * (vatRate / (vatRate + 100)));
                        }
                            
                    }
                }

                prodID = drMySql.GetString("ProductID");
                // Writes go to whichever row holds the current cell, so the focus must still be on
                // the line where the code was entered.
                rowIndex = grdTransReturn.CurrentCell.RowIndex;

                // For embedded codes, only the product-code part is stored, without the price
                // digits.
                if (isPriceEmbeddedItem)
                    grdTransReturn[cItemCode.Index,rowIndex].Value = itemCode.Substring(0, itemCodeLength);
                else
                    grdTransReturn[cItemCode.Index, rowIndex].Value = drMySql.GetString("ProductCode");

                grdTransReturn[cDescription.Index,rowIndex].Value = drMySql.GetString("Description");

                // The quantity starts at 1, or at -1 for products flagged isNegativeItem.
                // Embedded-price items always start at 1.
                if (isPriceEmbeddedItem)
                {
                    grdTransReturn[cTransReturnQtyToReturn.Index, rowIndex].Value = "1";
                }
                else
                {
                    int isNegativeItem = drMySql.GetInt32("isNegativeItem");
                    if (isNegativeItem == 1)
                        grdTransReturn[cTransReturnQtyToReturn.Index, rowIndex].Value = "-1";
                    else
                        grdTransReturn[cTransReturnQtyToReturn.Index, rowIndex].Value = "1";
                }
                
                grdTransReturn[cTransReturnCostPrice.Index,rowIndex].Value = drMySql.GetDecimal("CostPrice").ToString();
                grdTransReturn[cTransReturnTaxRate.Index, rowIndex].Value = "0.00"; // IBT lines and items at no price keep this rate; the others get theirs below

                // IBT return lines are valued at the product's cost with zero tax, regardless of
                // the unit price worked out above.
                if (transType == TransType.IbtReturn)
                {
                    grdTransReturn[cTransReturnUnitPrice.Index, rowIndex].Value = FormatToDecimal((drMySql.GetDecimal("CostPrice")).ToString(), 2, false);
                    grdTransReturn[cTransReturnTotal.Index, rowIndex].Value = FormatToDecimal((drMySql.GetString("CostPrice")), 2, false);
                    grdTransReturn[cTransReturnTotalTax.Index, rowIndex].Value = "0.00";
                    grdTransReturn[cTransReturnUnitTax.Index, rowIndex].Value = "0.00";
                }
                else
                {
                    // For embedded items in exclusive mode the excl itemPrice is shown, because
                    // unitPrice there holds the inclusive amount. The total starts at one unit and
                    // is recomputed with the quantity by CalcNewRowReturnTotal below.
                    decimal shownPrice = confShowExcl && isPriceEmbeddedItem ? itemPrice : unitPrice;
                    grdTransReturn[cTransReturnUnitPrice.Index, rowIndex].Value = FormatToDecimal(shownPrice.ToString(), 2, false);
                    grdTransReturn[cTransReturnTotal.Index, rowIndex].Value = FormatToDecimal(shownPrice.ToString(), 2, false);

                    grdTransReturn[cTransReturnTotalTax.Index, rowIndex].Value = unitTax.ToString();
                    grdTransReturn[cTransReturnUnitTax.Index, rowIndex].Value = unitTax.ToString();
                    grdTransReturn[cTransReturnIsOnPromotion.Index, rowIndex].Value = priceInclOnPromotion > 0 ? 1 : 0;
                    // The tax rate is filled in only for products with a nonzero selling price.
                    if (drMySql.GetDecimal("SellingPrice") != 0)
                        grdTransReturn[cTransReturnTaxRate.Index, rowIndex].Value = FormatToDecimal((vatRate).ToString(), 2, true);
                }
                
                grdTransReturn[cTransReturnQtyAvailable.Index, rowIndex].Value = FormatQty(drMySql.GetDecimal("QtyAvailable"));
                grdTransReturn[cTransReturnProductID.Index,rowIndex].Value = drMySql.GetString("ProductID");
                grdTransReturn[cTransReturnIsProduct.Index,rowIndex].Value = drMySql.GetString("IsProduct");

                System.Console.WriteLine("FindItem - Unit Tax: " + unitTax);
                System.Console.WriteLine("FindItem - Unit Price: " + unitPrice);

           
                // The reader is closed here so it is no longer open while the focus moves and the
                // totals are recalculated.
                drMySql.Close();

                SetCurrentCellAfterReturnItemInsert(rowIndex);

                // A description containing a carriage return spans several lines, so the row
                // height is fitted to it.
                if (grdTransReturn[cDescription.Index, rowIndex].EditedFormattedValue.ToString().Contains('\r'))
                    grdTransReturn.AutoResizeRow(rowIndex);

                CalcNewRowReturnTotal(rowIndex);
                CalcTotalReturnDue();
            }
            }
            finally
            {

            drMySql.Close();
            }
            return foundItem;
        }

        /// <summary>
        /// Inserts one blank row per selected search row at the current row and fills them from the
        /// selection. It returns the index of the first inserted row. SelectedRows is walked from
        /// the end, so with the current row at 4 and three rows picked, SelectedRows[2] fills row
        /// 4, [1] fills row 5 and [0] fills row 6.
        /// </summary>
        private int AddItemFromItemRefundSearch()
        {
            int rowIndex = grdTransReturn.CurrentRow.Index;
            int rowIndex_Fix = rowIndex;
            grdTransReturn.Rows.Insert(rowIndex, GrdItemSearch.SelectedRows.Count);


            for (int i = GrdItemSearch.SelectedRows.Count - 1; i >= 0; i--)
            {
                grdTransReturn[cTransReturnProductCode.Index, rowIndex].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchItemCode"].Value.ToString();
                grdTransReturn[cTransReturnDescription.Index, rowIndex].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchDescription"].Value.ToString();
                // The quantity cell is set only in Normal search mode; other modes leave it as
                // inserted.
                if (fillSearchMode == FillSearchMode.Normal)
                {
                    String isNegativeItem = GrdItemSearch.SelectedRows[i].Cells["cSearchIsNegativeItem"].Value.ToString();
                    if (isNegativeItem == "1")
                        grdTransReturn[cTransReturnQtyToReturn.Index, rowIndex].Value = "-1";
                    else
                        grdTransReturn[cTransReturnQtyToReturn.Index, rowIndex].Value = "1";
                }


                decimal vatAmt;
                vatAmt = 0;
                decimal vatRate;
                vatRate = 0;
                decimal pUnitPrice;
                pUnitPrice = 0;

                if (isVatRegistered)
                {
                    vatRate = System.Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchTaxRate"].Value.ToString());
                }

                // Tax is added on top of an excl price or extracted from an incl price, so 100
                // excl and 115 incl at 15% both give 15.
                if (confShowExcl)
                {
                    pUnitPrice = System.Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchSellingPrice"].Value.ToString().Replace(" ",""));
                    vatAmt = (pUnitPrice * (vatRate / 100));
                }
                else
                {
                    pUnitPrice = System.Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchSellingPriceIncl"].Value.ToString().Replace(" ", ""));
                    vatAmt = (pUnitPrice * (vatRate / (vatRate + 100)));
                }

                grdTransReturn[cTransReturnCostPrice.Index, rowIndex].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchCostPrice"].Value.ToString();
                grdTransReturn[cTransReturnUnitPrice.Index, rowIndex].Value = FormatToDecimal(pUnitPrice.ToString(), 2, false);
                grdTransReturn[cTransReturnTotal.Index, rowIndex].Value = FormatToDecimal(pUnitPrice.ToString(), 2, false);
                
                // The rate is stored as read from the search grid, without the two-decimal
                // formatting used elsewhere.
                grdTransReturn[cTransReturnTaxRate.Index, rowIndex].Value = vatRate.ToString();
                grdTransReturn[cTransReturnTotalTax.Index, rowIndex].Value = vatAmt.ToString();
                grdTransReturn[cTransReturnUnitTax.Index, rowIndex].Value = vatAmt.ToString();
                grdTransReturn[cTransReturnProductID.Index, rowIndex].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchItemID"].Value.ToString();
                grdTransReturn[cTransReturnQtyAvailable.Index, rowIndex].Value = FormatQty(System.Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchQtyAvailable"].Value.ToString().Replace(" ", "")));
                grdTransReturn[cTransReturnIsProduct.Index, rowIndex].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchIsProduct"].Value.ToString();
                grdTransReturn[cTransReturnIsOnPromotion.Index, rowIndex].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchIsOnPromotion"].Value.ToString();

                if (grdTransReturn[cTransReturnDescription.Index, rowIndex].EditedFormattedValue.ToString().Contains('\r'))
                    grdTransReturn.AutoResizeRow(rowIndex);

                CalcNewRowReturnTotal(rowIndex);
                CalcTotalReturnDue();

                rowIndex++;
            }
            return rowIndex_Fix;
        }

        /// <summary>
        /// Removes the current line, or the line just above it when the focus is on the new row. It
        /// does nothing when the grid holds one row or fewer. Totals are recalculated and the focus
        /// returns to a product code cell.
        /// </summary>
        private void RemoveSelectedGridRefundItem()
        {
            if (grdTransReturn.Rows.Count > 1)
            {
                if (grdTransReturn.CurrentRow.Index == grdTransReturn.NewRowIndex)
                    grdTransReturn.Rows.RemoveAt(grdTransReturn.CurrentRow.Index - 1);
                else
                    grdTransReturn.Rows.Remove(grdTransReturn.CurrentRow);

                CalcTotalReturnDue();

                if (grdTransReturn.RowCount > 1)
                    grdTransReturn.CurrentCell = grdTransReturn[cTransReturnProductCode.Index, grdTransReturn.CurrentRow.Index];   //Restore focus to Item Code cell
                else
                    grdTransReturn.CurrentCell = grdTransReturn[cTransReturnProductCode.Index, grdTransReturn.NewRowIndex];   //Restore focus to Item Code cell
            }
        }
        

        /// <summary>
        /// Moves the focus after an item is added, according to afterAddingItemToGrid. NewLine goes
        /// to the last row, QtyColumn to the quantity cell, and PriceColumn to the unit price cell,
        /// except for IBT where the quantity cell is used. Any other setting leaves the current
        /// cell where it is.
        /// </summary>
        private void SetCurrentCellAfterReturnItemInsert(int Index)
        {
            if (afterAddingItemToGrid == AfterAddingItemToGrid.NewLine)
            {
                // The first column of the fresh line once the key that added the item is done, as
                // the queued {HOME}{PGDN} did (under Mono SendKeys does not deliver them).
                BeginInvoke((Action)(() => grdTransReturn.CurrentCell = grdTransReturn[cTransReturnProductCode.Index, grdTransReturn.RowCount - 1]));
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.QtyColumn)
            {
                grdTransReturn.CurrentCell = grdTransReturn[cTransReturnQtyToReturn.Index, Index];
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.PriceColumn)
            {
                if (transType == TransType.IBT)
                    grdTransReturn.CurrentCell = grdTransReturn[cTransReturnQtyToReturn.Index, Index];
                else
                    grdTransReturn.CurrentCell = grdTransReturn[cTransReturnUnitPrice.Index, Index];
            }
        }

        #endregion "Transaction General"
    }
}
