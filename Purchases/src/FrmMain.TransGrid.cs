/*
 * Keeps the purchase grid GrdTrans consistent as lines are added and edited. Each committed cell
 * edit is checked, the dependent cells of its row are recomputed, and the row and grand totals are
 * refreshed. Lines are added from the item form through AddItemDetailsToTransGrid, or from a typed
 * code through FindItem, which loads a product row with AddItemFoundToGrid or falls back to the
 * item search screen. Tax handling branches on selSupplierTaxStatus: inclusive prices carry their
 * tax inside the unit price, while exclusive ones add it on top. FindItem and AddItemFoundToGrid
 * pass queries through the shared cmmMySql and drMySql, and GrdTrans_RowEnter waits until that
 * reader is closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Xml.XPath;
using System.Net.Mail;
using System.Security.Cryptography;
using MyControls;
using MySql.Data.MySqlClient;
using FastReport;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Runs after a cell edit ends and dispatches on the edited column. Every branch first
        /// rejects an empty entry, a lone "-" or a lone "." by cancelling the edit and putting back
        /// the stored previous value. Convert.ToDecimal would throw a FormatException on any of
        /// those strings.
        /// </summary>
        private void GrdTrans_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cQty.Index)
            {
                if (GrdTrans[cQty.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 | GrdTrans[cQty.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" | GrdTrans[cQty.Index, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    GrdTrans.CancelEdit();
                    // Writing Value after CancelEdit puts prevQty back, so the row still holds a
                    // quantity that CalcNewRowTotal and CalcTotalDue can parse.
                    GrdTrans[e.ColumnIndex, e.RowIndex].Value = prevQty;
                }
                else
                {
                    //If the previous value had a negative sign, add it back into the grid after editing
                    if (prevQty[0] == '-' & !GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Contains('-'))
                        GrdTrans[e.ColumnIndex, e.RowIndex].Value = "-" + GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue;

                    // Spaces are stripped so Convert.ToDecimal accepts the formatted text, and the
                    // parsed quantity is written back through FormatQty.
                    GrdTrans[e.ColumnIndex, e.RowIndex].Value = FormatQty(Convert.ToDecimal(GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", "")));
                    // The row total is rebuilt from the new quantity before the grand totals are
                    // summed; swapping the two calls would total the old line amount.
                    CalcNewRowTotal(GrdTrans.CurrentCell.RowIndex);
                    CalcTotalDue();
                    if (ShowSidePanelItemDetails) UpdateSidePanelItemDetails(e.RowIndex);
                }
            }
            else if (e.ColumnIndex == cDiscount.Index)
            {
                if (GrdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 | GrdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" | GrdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    GrdTrans.CancelEdit();
                    GrdTrans[e.ColumnIndex, e.RowIndex].Value = prevDiscount;
                }
                else
                {
                    // Entries above 100 percent are capped by cancelling the edit and writing
                    // "100". A larger discount would give a negative unit price.
                    if (Convert.ToDecimal(GrdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString()) > 100)
                    {
                        GrdTrans.CancelEdit();
                        GrdTrans[e.ColumnIndex, e.RowIndex].Value ="100";
                    }

                    // The discount is taken off cOrigUnitPrice, the price the line was loaded
                    // with, and not off cUnitPrice. Each discount edit therefore starts from the
                    // loaded price instead of compounding on an earlier discount.
                    decimal origUnitPrice = Convert.ToDecimal(GrdTrans[cOrigUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                    decimal taxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, e.RowIndex].Value.ToString());
                    decimal discount =  Convert.ToDecimal(GrdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString());
                    // Example: a price of 50.00 with a 10 percent discount gives 50 − 50 × 0.10 =
                    // 45.00, rounded to 2 places.
                    decimal newUnitPrice = Math.Round(origUnitPrice - origUnitPrice * (discount / 100), 2);

                    // A negative discount passes the blank check but stops here, so the unit
                    // price, tax and totals are left unchanged.
                    if (discount >= 0)
                    {
                        GrdTrans[cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2, false);
                        if (taxRate > 0)
                        {
                            // For inclusive suppliers the tax share of a price is rate/(rate +
                            // 100): 45.00 at 15 percent holds 45 × 15/115 ≈ 5.87 of tax. Otherwise
                            // tax is rate/100 on top, so 45 × 0.15 = 6.75.
                            if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                                GrdTrans[cUnitTax.Index, e.RowIndex].Value = ((taxRate / (taxRate + 100)) * newUnitPrice).ToString();
                            else
                                GrdTrans[cUnitTax.Index, e.RowIndex].Value = ((taxRate / 100) * newUnitPrice).ToString();
                        }

                        // cUnitTax is written before CalcNewRowTotal is called, because for
                        // exclusive suppliers that method reads the per-unit tax from this cell.
                        CalcNewRowTotal(e.RowIndex);
                        CalcTotalDue();
                        if (ShowSidePanelItemDetails) UpdateSidePanelItemDetails(e.RowIndex);
                    }
                }
            }

            else if (e.ColumnIndex == cUnitPrice.Index)
            {
                if (GrdTrans[cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 | GrdTrans[cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" | GrdTrans[cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    GrdTrans.CancelEdit();
                    GrdTrans[e.ColumnIndex, e.RowIndex].Value = prevUnitPrice;
                }
                else
                {
                    decimal unitPrice = Convert.ToDecimal(GrdTrans[cUnitPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));                    
                    decimal taxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, e.RowIndex].Value.ToString());
                    decimal qty = Convert.ToDecimal(GrdTrans[cQty.Index, e.RowIndex].Value.ToString().Replace(" ", ""));

                    if (taxRate > 0)
                    {
                        // Inclusive example: 115 at 15 percent holds 115 × 15/115 = 15 of tax per
                        // unit, so qty 3 gives 45. Exclusive example: 100 at 15 percent adds 100 ×
                        // 0.15 = 15 per unit.
                        if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                        {
                            GrdTrans[cUnitTax.Index, e.RowIndex].Value = ((taxRate / (taxRate + 100)) * unitPrice).ToString();
                            GrdTrans[cTotTax.Index, e.RowIndex].Value = ((taxRate / (taxRate + 100)) * unitPrice * qty).ToString();
                        }
                        else if (selSupplierTaxStatus == TaxOnInvoice.Exclusive)
                        {
                            GrdTrans[cUnitTax.Index, e.RowIndex].Value = ((taxRate / 100) * unitPrice).ToString();
                            GrdTrans[cTotTax.Index, e.RowIndex].Value = ((taxRate / 100) * unitPrice * qty).ToString();
                        }                        
                    }
                    
                    // The price goes back through FormatToDecimal with 4, not the 2 used for
                    // totals and margins, so a unit cost finer than cents is kept in the cell.
                    GrdTrans[cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(unitPrice.ToString(), 4, false);
                    // The margin is only recomputed while its column is shown, using the selling
                    // price already in the row's cSellingPrice cell.
                    if (cMargin.Visible)
                    {
                        decimal newSellingPrice = Convert.ToDecimal(GrdTrans[cSellingPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                        // Selling prices shown exclusive of tax go to CalcGrossProfitPercentage as
                        // they are. Inclusive ones are first divided by 1 + rate/100, so 230 at 15
                        // percent becomes 200 and the selling side of the margin excludes tax.
                        if (ShowRetailPriceExcl)
                        {
                            GrdTrans[cMargin.Index, e.RowIndex].Value = FormatToDecimal(CalcGrossProfitPercentage(unitPrice, newSellingPrice).ToString(), 2, false);
                        }
                        else
                        {
                            GrdTrans[cMargin.Index, e.RowIndex].Value = FormatToDecimal(CalcGrossProfitPercentage(unitPrice, newSellingPrice / (1 + (taxRate / 100))).ToString(), 2, false);

                        }
                    }

                    // Both tax cells are set above before CalcNewRowTotal runs. That method
                    // rewrites cTotal and cTotTax from the unit price, the quantity and, for
                    // exclusive suppliers, cUnitTax.
                    CalcNewRowTotal(e.RowIndex);
                    CalcTotalDue();
                    if (ShowSidePanelItemDetails) UpdateSidePanelItemDetails(e.RowIndex);
                }
            }
            else if (e.ColumnIndex == cTotal.Index | e.ColumnIndex == cTaxRate.Index)
            {
                if (GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Length == 0 | GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == "-" | GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    GrdTrans.CancelEdit();
                    // This branch serves both the total and the tax rate columns, so a blank entry
                    // restores prevTotal or prevTaxRate depending on which column was edited.
                    if (e.ColumnIndex == cTotal.Index)
                        GrdTrans[e.ColumnIndex, e.RowIndex].Value = prevTotal;
                    else
                        GrdTrans[e.ColumnIndex, e.RowIndex].Value = prevTaxRate;
                }
                else
                {
                    // Editing the tax rate also lands here. The line total is kept, the unit price
                    // is derived again as total ÷ qty, and the unit and line tax are redone at the
                    // new rate.
                    decimal lineTotal = Convert.ToDecimal(GrdTrans[cTotal.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                    decimal qty = Convert.ToDecimal(GrdTrans[cQty.Index, e.RowIndex].Value.ToString().Replace(" ", ""));

                    // Unit price is recovered from the line total, so editing the total changes
                    // the unit price rather than the other way round. Example: total 115.00 with
                    // qty 5 gives 23 per unit. With a qty of zero the current unit price is kept.
                    decimal newUnitPrice = qty != 0 ? lineTotal / qty : Convert.ToDecimal(GrdTrans[cUnitPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
                    decimal taxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, e.RowIndex].Value.ToString());

                    // Unlike the other branches, this test admits a zero rate, so a zero rate
                    // writes zero into both tax cells.
                    if (taxRate >= 0)
                    {
                        if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                        {
                            GrdTrans[cUnitTax.Index, e.RowIndex].Value = ((taxRate / (taxRate + 100)) * newUnitPrice).ToString();
                            GrdTrans[cTotTax.Index, e.RowIndex].Value = ((taxRate / (taxRate + 100)) * newUnitPrice * qty).ToString();
                        }
                        else if (selSupplierTaxStatus == TaxOnInvoice.Exclusive)
                        {
                            GrdTrans[cUnitTax.Index, e.RowIndex].Value = ((taxRate / 100) * newUnitPrice).ToString();
                            GrdTrans[cTotTax.Index, e.RowIndex].Value = ((taxRate / 100) * newUnitPrice * qty).ToString();
                        }  
                    }
                    
                    // The unit price keeps 4 places from the division, so 100.00 over qty 3 gives
                    // 33.3333. The total keeps the 2-place amount as it was entered.
                    GrdTrans[cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 4, false);
                    GrdTrans[cTotal.Index, e.RowIndex].Value = FormatToDecimal(lineTotal.ToString(), 2, false);

                    if (cMargin.Visible)
                    {
                        decimal newSellingPrice = Convert.ToDecimal(GrdTrans[cSellingPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                        if (ShowRetailPriceExcl)
                        {
                            GrdTrans[cMargin.Index, e.RowIndex].Value = FormatToDecimal(CalcGrossProfitPercentage(newUnitPrice, newSellingPrice).ToString(), 2, false);
                        }
                        else
                        {
                            GrdTrans[cMargin.Index, e.RowIndex].Value = FormatToDecimal(CalcGrossProfitPercentage(newUnitPrice, newSellingPrice / (1 + (taxRate / 100))).ToString(), 2, false);
                        }
                    }

                    // CalcNewRowTotal is not called in this branch. cTotal therefore keeps the
                    // entered 100.00 instead of becoming 33.3333 × 3 = 99.9999.
                    CalcTotalDue();
                    if (ShowSidePanelItemDetails) UpdateSidePanelItemDetails(e.RowIndex);
                }
            }                
            else if (e.ColumnIndex == cMargin.Index)
            {
                // Margin and selling price edits change only those two cells. Neither cell feeds
                // cTotal, cTotTax or cQty, so no row or grand total is recalculated.
                if (GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Length == 0 | GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == "-" | GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    GrdTrans.CancelEdit();
                    GrdTrans[e.ColumnIndex, e.RowIndex].Value = prevMargin;
                }
                else
                {
                    decimal costPrice = Convert.ToDecimal(GrdTrans[cUnitPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));                    
                    decimal margin = Convert.ToDecimal(GrdTrans[cMargin.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
                    decimal newcostPrice = costPrice;

                    // For inclusive suppliers the cost in cUnitPrice contains tax, so it is
                    // divided by 1 + vatRate/100: a cost of 115 at 15 percent becomes 100. This
                    // uses the form-wide vatRate, not the row's cTaxRate cell.
                    if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                        newcostPrice = costPrice / (1 + (vatRate / 100));

                    GrdTrans[e.ColumnIndex, e.RowIndex].Value = FormatToDecimal(GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString(), 2, false);
                    
                    // The CalcSellingPrice result is written as it is when retail prices are shown
                    // exclusive. Otherwise it is multiplied by 1 + vatRate/100, so 200 shows as
                    // 230 at 15 percent.
                    if (ShowRetailPriceExcl)
                    {
                        GrdTrans[cSellingPrice.Index, e.RowIndex].Value = FormatToDecimal(CalcSellingPrice(newcostPrice, margin).ToString(), 2, false);
                    }
                    else
                    {                       
                        GrdTrans[cSellingPrice.Index, e.RowIndex].Value = FormatToDecimal((CalcSellingPrice(newcostPrice, margin) * (1 + (vatRate / 100))).ToString(), 2, false);
                    }
                }
            }
            else if (e.ColumnIndex == cSellingPrice.Index)
            {
                if (GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Length == 0 | GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == "-" | GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    GrdTrans.CancelEdit();
                    GrdTrans[e.ColumnIndex, e.RowIndex].Value = prevSellingPrice;
                }
                else
                {
                    decimal costPrice = Convert.ToDecimal(GrdTrans[cUnitPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));                    
                    decimal sellingPrice = Convert.ToDecimal(GrdTrans[cSellingPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
                    decimal newCostPrice = costPrice;
                    
                    // This is the same cost adjustment as for margin edits, so both branches
                    // compare like with like.
                    if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                        newCostPrice = costPrice / (1 + (vatRate / 100));

                    // An inclusive selling price has its tax stripped before the margin is taken:
                    // 230 at 15 percent is compared as 200 against the cost.
                    if (!ShowRetailPriceExcl) sellingPrice /= (1 + (vatRate / 100));
                    // The cell is reformatted from the typed text, not from sellingPrice, so an
                    // inclusive entry stays inclusive on screen.
                    GrdTrans[e.ColumnIndex, e.RowIndex].Value = FormatToDecimal(GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString(), 2, false);

                    GrdTrans[cMargin.Index, e.RowIndex].Value = FormatToDecimal(CalcGrossProfitPercentage(newCostPrice, sellingPrice).ToString(), 2, false);                    
                }
            }
        }
        
        private void GrdTrans_Click(object sender, EventArgs e)
        {
            // Focusing on click lets ProcessCmdKey, which tests GrdTrans.ContainsFocus, handle the
            // Enter key for the grid.
            GrdTrans.Focus();
        }

        private void GrdTrans_Enter(object sender, EventArgs e)
        {
            // While the grid is active, selected plain and alternating rows use this highlight.
            // GrdTrans_Leave puts back schemeBackColor, so the colour shows whether the grid has
            // focus.
            GrdTrans.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            GrdTrans.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            // Mono gives an entered grid no current cell (Windows takes the first): typed codes and the +/- keys need one.
            if (GrdTrans.CurrentCell == null && GrdTrans.RowCount > 0) GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, 0];
        }

        private void GrdTrans_Leave(object sender, EventArgs e)
        {                       
            GrdTrans.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdTrans.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }
        
        private void GrdTrans_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The side panels are refreshed only for rows holding an item ID, and only while
            // drMySql is closed. AddItemFoundToGrid keeps that reader open while it writes cells,
            // so row changes during loading do not start the panel loaders.
            if (GrdTrans[cItemID.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0 && drMySql.IsClosed)
            {
                int i = e.RowIndex;
                // The row-above fallback is skipped for the first row, where e.RowIndex − 1 would
                // be out of range.
                if (e.RowIndex > 0)
                {
                    // If the entered row has no item code but the row above has, show the details of the row above
                    if (GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 & GrdTrans[cItemCode.Index, e.RowIndex - 1].EditedFormattedValue.ToString().Length > 0)
                        i = e.RowIndex - 1;
                }

                if (ShowSidePanelPicture)
                {
                    // picItem.Tag is set before LoadSidePanelPicture is called, in the same order
                    // AddItemFoundToGrid uses.
                    picItem.Tag = GrdTrans[cPicName.Index, i].EditedFormattedValue.ToString();
                    LoadSidePanelPicture();
                }

                if (ShowSidePanelNote)
                {
                    lblNote.Text = GrdTrans[cNote.Index, i].EditedFormattedValue.ToString();
                }

                if (ShowSidePanelItemDetails)
                {
                    UpdateSidePanelItemDetails(i);
                }

                if (showSidePanelAltItems)
                {
                    LoadSidePanelAltItems(i);
                }
            }
        }
        
        // Shortcut keys
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam carries the key code. The base call at the end still processes Enter, so the
            // grid's own move runs before the keystrokes queued by SendKeys.
            if (msg.WParam.ToInt32() == (int)Keys.Enter & GrdTrans.ContainsFocus)
            {
                // Enter in the item-code column is left to the grid's normal handling.
                if (GrdTrans.CurrentCell.ColumnIndex != cItemCode.Index)
                {
                    //If Qty column is active and config is set to show Discount column then go to that column after Enter key is pressed, otherwise go to next row in grid
                    if (GrdTrans.CurrentCell.ColumnIndex == cQty.Index & cDiscount.Visible)
                    {
                        // After the grid's Enter moves down a row, UP returns to the edited row
                        // and RIGHT steps one column over.
                        SendKeys.Send("{UP}");
                        SendKeys.Send("{RIGHT}");
                    }
                    else if (GrdTrans.CurrentCell.RowIndex == GrdTrans.NewRowIndex - 1)
                    //if current row is on final row before the 'new' row then go to 'new' row
                    {
                        SendKeys.Send("{HOME}");
                        SendKeys.Send("{PGDN}"); //or it won't default to the first column
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Adds the item shown on the item form as a new line with quantity 1 and no discount,
        /// using the same tax rules as AddItemFoundToGrid.
        /// </summary>
        private void AddItemDetailsToTransGrid()
        {
            // The row goes in just above the grid's new row, at the index the new row had. With
            // two items plus the new row, Count is 3, so the item is inserted at 2 and the new row
            // moves to 3.
            int i = GrdTrans.Rows.Count - 1;
            GrdTrans.Rows.Insert(GrdTrans.Rows.Count - 1);

            GrdTrans[cItemCode.Index, i].Value = TxtItemCode.Text;
            GrdTrans[cDescription.Index, i].Value = TxtDescription.Text;

            GrdTrans[cQty.Index, i].Value = "1";
            GrdTrans[cDiscount.Index, i].Value = "0";

            decimal taxAmount = 0;
            decimal taxRate = 0;

            // A VAT-registered company takes the item's own rate from TxtVAT; otherwise the line
            // uses the form-wide vatRate.
            if (isVatRegistered)
                taxRate = Convert.ToDecimal(TxtVAT.Text);
            else
                taxRate = vatRate;

            // Products come in at cost and services at their selling price, as a typed code does.
            decimal newUnitPrice = Convert.ToDecimal((OptProduct.Checked ? TxtCostPrice : TxtSellingPrice).Text.Replace(" ", ""));

            if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
            {                
                // The stored price is tax-exclusive, so for an inclusive supplier the tax is added
                // on, and the tax portion is then taken back out of the grossed-up price. Example:
                // 100 at 15% becomes 115, with 15 tax.
                newUnitPrice = newUnitPrice * (1 + (taxRate / 100));
                taxAmount = newUnitPrice * (taxRate / (taxRate + 100.0M));                     
            }
            else if (selSupplierTaxStatus == TaxOnInvoice.Exclusive)
            {
                // For an exclusive supplier the tax is taken on the price rounded to 2 decimals, so
                // it matches the price shown on the line.
                taxAmount = Math.Round(newUnitPrice, 2) * (taxRate / 100.0M);                
            }

            // cUnitPrice gets the unformatted price, while cOrigUnitPrice, the base for later
            // discount edits, goes through FormatToDecimal.
            GrdTrans[cUnitPrice.Index, i].Value = newUnitPrice.ToString();
            GrdTrans[cOrigUnitPrice.Index, i].Value = FormatToDecimal(newUnitPrice.ToString(), 2, false);
            GrdTrans[cTotal.Index, i].Value = newUnitPrice.ToString(); //Qty is 1 at this stage, so no need to multiply
            
            // Both branches write the value already chosen for taxRate, so the cell matches the
            // rate the tax above was computed with.
            if (isVatRegistered)
               GrdTrans[cTaxRate.Index, i].Value = taxRate.ToString();
            else
                GrdTrans[cTaxRate.Index, i].Value = vatRate.ToString();

            // With qty 1 the line tax equals the unit tax, so both cells take taxAmount.
            GrdTrans[cUnitTax.Index, i].Value = taxAmount.ToString();
            GrdTrans[cTotTax.Index, i].Value = taxAmount.ToString();

            // In the edit state the ID comes from the row selected in GrdItemSearch; otherwise
            // lastItemInsertID is used.
            if (itemState == ItemState.Edit)
                GrdTrans[cItemID.Index, i].Value = GrdItemSearch.SelectedRows[0].Cells["cSearchProductID"].Value.ToString();
            else
                GrdTrans[cItemID.Index, i].Value = lastItemInsertID;

            GrdTrans[cQtyAvailable.Index, i].Value = TxtQty.Text;

            if (OptProduct.Checked)
                GrdTrans[cIsProduct.Index, i].Value = "1";
            else
                GrdTrans[cIsProduct.Index, i].Value = "0";

            GrdTrans[cMaxDiscount.Index, i].Value = TxtMaxDiscount.Text;

            if (transType == TransType.PurchaseOrder)
            {
                GrdTrans[cQtyPurchased.Index, i].Value = "0";
            }

            // With UpdateSellingPricesAfterPurchase off, the line shows the item's selling price
            // and the margin against it. For inclusive suppliers the grossed-up price is divided
            // back first, so 115 at 15 percent returns to 100.
            if (!UpdateSellingPricesAfterPurchase)
            {
                if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                {
                    newUnitPrice /= (1 + (taxRate / 100));
                }

                if (ShowRetailPriceExcl)
                {
                    GrdTrans[cMargin.Index, i].Value = FormatToDecimal(CalcGrossProfitPercentage(newUnitPrice, Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", ""))).ToString(), 2, false);
                    GrdTrans[cSellingPrice.Index, i].Value = TxtSellingPrice.Text;
                }
                else
                {                    
                    // An inclusive selling price is reduced by the same factor, for example 230 to
                    // 200, before the margin is taken. The cell still shows the inclusive text.
                    GrdTrans[cMargin.Index, i].Value = FormatToDecimal(CalcGrossProfitPercentage(newUnitPrice, Convert.ToDecimal(TxtSellingIncl.Text.Replace(" ", "")) / (1 + (taxRate / 100))).ToString(), 2, false);
                    GrdTrans[cSellingPrice.Index, i].Value = TxtSellingIncl.Text;
                }
            }

            SetCurrentCellAfterItemInsert(i);
        }

        /// <summary>
        /// Resolves a typed code in three steps. It tries an exact active product code, then an
        /// alternate supplier code mapped to its main product, and finally a LIKE search over code,
        /// description and note that opens the item search screen. The code is escaped with
        /// MySqlHelper.EscapeString before it is placed in the queries.
        /// </summary>
        private void FindItem(string itemCode)
        {
            bool modeORDHasMainCode = false;
            bool modeSearchScreen = false;
            string safeItemCode = MySqlHelper.EscapeString(itemCode);

            // AddItemFoundToGrid runs whatever query is on the shared cmmMySql, so CommandText has
            // to be set before each call.
            cmmMySql.CommandText = string.Format(@"SELECT * FROM products WHERE HideFromPurchases = 0 AND CompanyID = {0} AND ProductCode = '{1}' AND `Status` = '{2}'", companyID, safeItemCode, Status.Active);
            modeORDHasMainCode = AddItemFoundToGrid(itemCode);
           
            if (!modeORDHasMainCode)
            {
                //Check if ItemCode is an alt supplier code
                cmmMySql.CommandText = string.Format(@"SELECT IFNULL(MainItemID, 0) FROM alt_supplier_codes WHERE CompanyID = {0} AND AltCode = '{1}'", companyID, safeItemCode);                
                // ExecuteScalar returns null when no alternate code matches, and
                // Convert.ToInt32(null) gives 0. IFNULL turns a null MainItemID into 0 as well, so
                // both cases fall through to the search.
                Int32 mainItemID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                if (mainItemID > 0)
                {
                    modeORDHasMainCode = true;
                    cmmMySql.CommandText = string.Format(@"SELECT * FROM products WHERE HideFromPurchases = 0 AND CompanyID = {0} AND ProductID = '{1}' AND `Status` = '{2}'", companyID, mainItemID, Status.Active);
                    AddItemFoundToGrid(itemCode);
                }
            }

            if (!modeORDHasMainCode)
            {                
                // The search returns at most 500 rows ordered by description, and the format item
                // {1} places the escaped code in all three LIKE patterns.
                string query = string.Format(@"SELECT * FROM products WHERE HideFromPurchases = 0 AND CompanyID = {0} AND `Status` = '{2}' AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%' OR Note LIKE '%{1}%') ORDER BY Description LIMIT 500", companyID, safeItemCode, Status.Active);
                fillSearchMode = FillSearchMode.Normal;
                FillItemSearchGrid(query);
                
                if (GrdItemSearch.Rows.Count > 0)
                {
                    TxtItemSearch.Text = itemCode;

                    RemoveSelectedGridItem(); //remove the empty row, because we'll go to item search screen
                    // After the removal the current cell returns to the item-code column: on the
                    // current row when only the new row is left, otherwise on the last row.
                    if (GrdTrans.Rows.Count == 1)
                        GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index];
                    else
                        GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.RowCount - 1];

                    modeSearchScreen = true;
                    GrdItemSearch.MultiSelect = true;
                    // transType is kept in previousTransType before the layout switches to the
                    // item search screen, and MultiSelect lets several results be selected.
                    previousTransType = transType;
                    fillSearchMode = FillSearchMode.Normal;
                    PrepareScreenLayout(ScreenLayout.ItemSearch);
                    GrdItemSearch.Focus();
                    if (GrdItemSearch.RowCount > 0) GrdItemSearch.CurrentCell = GrdItemSearch[0, 0];
                }
            }

            // When the search found nothing, the item search screen still opens with the typed
            // text, and the current cell moves to the new row.
            if (!modeORDHasMainCode & !modeSearchScreen)
            {
                previousTransType = transType;
                PrepareScreenLayout(ScreenLayout.ItemSearch);
                TxtItemSearch.Text = itemCode;
                GrdItemSearch.Focus();
                RemoveSelectedGridItem(); //remove the empty row, because we'll go to item search screen
                GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.NewRowIndex];
            }
        }

        /// <summary>
        /// Executes the query already on cmmMySql and, when it returns rows, fills the current grid
        /// row from the first record only; it returns whether a row was found. The reader is closed
        /// in the finally block before the side panels, totals and alternate codes are handled.
        /// </summary>
        private bool AddItemFoundToGrid(string itemCode)
        {
            bool addedOK = false;
            int rowIndex = 0;

            drMySql = cmmMySql.ExecuteReader();
            try
            {

            if (drMySql.HasRows)
            {
                addedOK = true;

                drMySql.Read();

                decimal newUnitPrice = 0;

                // A record with IsProduct of 1 enters at cost price; any other enters at its
                // selling price.
                if (drMySql.GetInt32("IsProduct") == 1)
                    newUnitPrice = drMySql.GetDecimal("CostPrice");
                else
                    newUnitPrice = drMySql.GetDecimal("SellingPrice");

                decimal taxAmount = 0;
                decimal taxRate = 0;

                if (isVatRegistered)
                    taxRate = drMySql.GetDecimal("VatRate");
                else
                    taxRate = vatRate;

                // For an inclusive supplier, 100 at 15 percent becomes 115 with 15 of tax. For an
                // exclusive supplier, the tax is 15 on the rounded 100.
                if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                {
                    newUnitPrice = newUnitPrice * (1 + (taxRate / 100));
                    taxAmount = newUnitPrice * (taxRate / (taxRate + 100.0M));                     
                }
                else if (selSupplierTaxStatus == TaxOnInvoice.Exclusive)
                {
                    taxAmount = Math.Round(newUnitPrice, 2) * (taxRate / 100.0M);                    
                }

                // The record fills whichever row holds the current cell; no new row is inserted
                // here.
                rowIndex = GrdTrans.CurrentCell.RowIndex;

                GrdTrans[cItemCode.Index, rowIndex].Value = drMySql.GetString("ProductCode");
                GrdTrans[cDescription.Index, rowIndex].Value = drMySql.GetString("Description");

                // Items flagged with isNegativeItem start at a quantity of −1, so CalcNewRowTotal
                // later turns a price of 20 into a line total of −20.
                int isNegativeItem = drMySql.GetInt32("isNegativeItem");
                if (isNegativeItem == 1)
                    GrdTrans[cQty.Index, rowIndex].Value = "-1";
                else
                    GrdTrans[cQty.Index, rowIndex].Value = "1";

                GrdTrans[cDiscount.Index, rowIndex].Value = "0";                
                GrdTrans[cUnitPrice.Index, rowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2, false);
                GrdTrans[cOrigUnitPrice.Index, rowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2, false);
                GrdTrans[cTotal.Index, rowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2, false);
                if (isVatRegistered)
                    GrdTrans[cTaxRate.Index, rowIndex].Value = taxRate.ToString();
                else
                    GrdTrans[cTaxRate.Index, rowIndex].Value = vatRate.ToString();

                // Both tax cells start at the unit tax. CalcNewRowTotal below rewrites cTotTax as
                // unit tax × qty, which gives −15 for qty −1.
                GrdTrans[cTotTax.Index, rowIndex].Value = taxAmount.ToString();
                GrdTrans[cUnitTax.Index, rowIndex].Value = taxAmount.ToString();
                GrdTrans[cItemID.Index, rowIndex].Value = drMySql.GetString("ProductID");
                GrdTrans[cQtyAvailable.Index, rowIndex].Value = drMySql.GetString("QtyAvailable");
                GrdTrans[cIsProduct.Index, rowIndex].Value = drMySql.GetString("IsProduct");
                GrdTrans[cMaxDiscount.Index, rowIndex].Value = drMySql.GetString("MaxDiscount");
                GrdTrans[cChangePrice.Index, rowIndex].Value = drMySql.GetString("ChangePrice");
                GrdTrans[cChangeDescription.Index, rowIndex].Value = drMySql.GetString("ChangeDescription");
                GrdTrans[cAddToDescription.Index, rowIndex].Value = drMySql.GetString("AddToCurrentDescription");

                if (transType == TransType.PurchaseOrder)
                {
                    GrdTrans[cQtyPurchased.Index, rowIndex].Value = "0";
                }

                SendKeys.Send("{UP}");
                SetCurrentCellAfterItemInsert(rowIndex);

                if (ShowSidePanelPicture)
                {
                    GrdTrans[cPicName.Index, rowIndex].Value = drMySql.GetString("PictureName");
                    picItem.Tag = drMySql.GetString("PictureName");
                    LoadSidePanelPicture();                    
                }

                if (ShowSidePanelNote)
                {
                    GrdTrans[cNote.Index, rowIndex].Value = drMySql.GetString("Note");
                    lblNote.Text = drMySql.GetString("Note");
                }

                if (ShowSidePanelItemDetails)
                {
                    GrdTrans[cItemDetails.Index, rowIndex].Value = string.Format("Qty Available: {0}", FormatQty(drMySql.GetDecimal("QtyAvailable")));
                }

                // As in AddItemDetailsToTransGrid, the cost is brought back to its tax-exclusive
                // value before the margin is taken. Here the selling price comes from the record's
                // SellingPrice or SellingPriceIncl.
                if (!UpdateSellingPricesAfterPurchase)
                {
                    if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                    {
                        newUnitPrice /= (1 + (taxRate / 100));
                    }

                    if (ShowRetailPriceExcl)
                    {
                        GrdTrans[cMargin.Index, rowIndex].Value = FormatToDecimal(CalcGrossProfitPercentage(newUnitPrice, drMySql.GetDecimal("SellingPrice")).ToString(), 2, false);
                        GrdTrans[cSellingPrice.Index, rowIndex].Value = FormatToDecimal(drMySql.GetString("SellingPrice"), 2, false);
                    }
                    else
                    {
                        GrdTrans[cMargin.Index, rowIndex].Value = FormatToDecimal(CalcGrossProfitPercentage(newUnitPrice, drMySql.GetDecimal("SellingPriceIncl") / (1 + (taxRate / 100))).ToString(), 2, false);
                        GrdTrans[cSellingPrice.Index, rowIndex].Value = FormatToDecimal(drMySql.GetString("SellingPriceIncl"), 2, false);
                    }
                }
            }
            }
            finally
            {

            // Closing in the finally block leaves drMySql closed even if a Get call throws, which
            // GrdTrans_RowEnter checks before it runs.
            drMySql.Close();
            }

            if (addedOK)
            {                
                if (ShowSidePanelItemDetails)
                {
                    UpdateSidePanelItemDetails(rowIndex);
                }

                if (showSidePanelAltItems)
                {
                    LoadSidePanelAltItems(rowIndex);
                }


                // A description containing a carriage return (char 13) spans several lines, so the
                // row is resized to fit it.
                if (GrdTrans[cDescription.Index, rowIndex].EditedFormattedValue.ToString().Contains((char)13)) GrdTrans.AutoResizeRow(rowIndex);
                CalcNewRowTotal(rowIndex);
                CalcTotalDue();

                // For purchase orders with UseFirstAltCodeForPurchaseOrder set, several alternate
                // codes open a chooser filled with every code. A single code replaces the product
                // code on the line, and with none the product code stays.
                if (transType == TransType.PurchaseOrder & UseFirstAltCodeForPurchaseOrder)
                {
                    List<String> altCodes = GetAltCodes(Convert.ToInt32(GrdTrans[cItemID.Index, rowIndex].EditedFormattedValue));
                    if (altCodes.Count > 1)
                    {
                        //if there are multiple alt supplier codes, show the grid where the user can select one
                        GrdAltSupplierCodes.Rows.Clear();
                        foreach (String s in altCodes)
                        {
                            GrdAltSupplierCodes.Rows.Add();
                            GrdAltSupplierCodes[cAltSupplierCode.Index, GrdAltSupplierCodes.RowCount - 1].Value = s;
                        }
                        PrepareScreenLayout(ScreenLayout.AltCodes);
                    }
                    else
                    {
                        if(altCodes.Count > 0)
                        {
                            //if there is just one alt supplier code, use that instead
                            GrdTrans[cItemCode.Index, rowIndex].Value = altCodes[0];
                        }
                    }                    
                }
            }
            
            return addedOK;
        }     

        /// <summary>
        /// Removes the current item line. The test for more than one row allows for the grid's new
        /// row, which is counted in Rows.
        /// </summary>
        private void RemoveSelectedGridItem()
        {
            if (GrdTrans.Rows.Count > 1)
            {
                // When the new row is current, the item above it is removed instead: with items
                // 0–2 and the new row at 3, row 2 goes.
                if (GrdTrans.CurrentRow.Index == GrdTrans.NewRowIndex) //if the 'new' row is active while deleting an item, remove the row above it
                    GrdTrans.Rows.RemoveAt(GrdTrans.CurrentRow.Index - 1);
                else  //remove the row if it is not the 'new' row index
                        GrdTrans.Rows.Remove(GrdTrans.CurrentRow);

                // The totals are summed again straight after the removal, so the labels drop the
                // removed line.
                CalcTotalDue();

                //Set the active cell on the current row if rows are left, otherwise on the 'new' row
                if (GrdTrans.RowCount > 1)
                    GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index];
                else
                    GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.NewRowIndex];
            }
        }

        /// <summary>
        /// Rebuilds a row's cTotal and cTotTax from its unit price, quantity and tax rate. Callers
        /// set cUnitTax first, since exclusive suppliers take the per-unit tax from that cell.
        /// Exclusive example: price 100, unit tax 15 and qty 3 give a total of 300.00 and line tax
        /// of 45. Any other status leaves the line tax at 0.
        /// </summary>
        private void CalcNewRowTotal(int rowIndex)
        {
            decimal taxAmount = 0;
            decimal newUnitPrice = Convert.ToDecimal(GrdTrans[cUnitPrice.Index, rowIndex].Value.ToString().Replace(" ", ""));

            decimal qty = Convert.ToDecimal(GrdTrans[cQty.Index, rowIndex].Value.ToString().Replace(" ", ""));
            decimal taxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, rowIndex].Value.ToString().Replace(" ", ""));

            if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
            {
                // The inclusive tax per unit is recomputed from the unit price rather than read
                // from the cell, so it stays in step with qty and price edits. Example: 115 at 15%
                // gives 115 − 115/1.15 = 15.
                taxAmount = (newUnitPrice - (newUnitPrice / (1 + ((taxRate / 100)))));
            }
            else if (selSupplierTaxStatus == TaxOnInvoice.Exclusive)
            {
                taxAmount = Convert.ToDecimal(GrdTrans[cUnitTax.Index, rowIndex].Value.ToString().Replace(" ","")); //decimal values in unicode chars                
            }
            // The total goes through FormatToDecimal while cTotTax keeps the raw product, so its
            // full precision reaches CalcTotalDue.
            GrdTrans[cTotal.Index, rowIndex].Value = FormatToDecimal((newUnitPrice * qty).ToString(), 2, false);
            GrdTrans[cTotTax.Index, rowIndex].Value = (taxAmount * qty).ToString();
        }

        /// <summary>
        /// Sums the rows whose total cell is not empty, which leaves out the grid's empty new row,
        /// then fills the subtotal, tax and total labels.
        /// </summary>
        private void CalcTotalDue()
        {
            decimal totalDue = 0;
            decimal totalVat = 0;
            decimal totalQty = 0;

            foreach (DataGridViewRow rowItem in GrdTrans.Rows)
            {
                if (GrdTrans[cTotal.Index, rowItem.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    totalDue += Convert.ToDecimal(GrdTrans[cTotal.Index, rowItem.Index].Value.ToString().Replace(" ", "")); //decimal values in unicode chars
                    totalVat += Convert.ToDecimal(GrdTrans[cTotTax.Index, rowItem.Index].Value.ToString().Replace(" ", ""));
                    totalQty += Convert.ToDecimal(GrdTrans[cQty.Index, rowItem.Index].Value.ToString().Replace(" ", ""));                    
                }
            }

            // Inclusive line totals already contain their tax, so the tax is taken off for the
            // subtotal: lines of 115 and 230 with 45 of tax give a subtotal of 300 and a total of
            // 345. Exclusive totals exclude tax, so 300 plus 45 also gives 345.
            if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
            {
                totalDue = totalDue - totalVat;
            }

            LblTrans_SubTotal.Text = FormatToDecimal(totalDue.ToString(), 2, false);
            LblTrans_TotalVat.Text = FormatToDecimal(totalVat.ToString(), 2, false);
            LblTrans_Total.Text = FormatToDecimal((totalDue + totalVat).ToString(), 2, false);
        }

	}
}
