using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Principal;
using System.Windows.Forms;


namespace Program
{
    public partial class frmMain
    {
        //Method to delete the selected row
        private void RemoveSelectedGridItem()
        {
            if (grdTrans.Rows.Count > 1)
            {
                // If the cursor is on the grid's uncommitted new row, the row above it is removed
                // instead. The "> 1" check ensures that row exists.
                if (grdTrans.CurrentRow.Index == grdTrans.NewRowIndex)
                    grdTrans.Rows.RemoveAt(grdTrans.CurrentRow.Index - 1);
                else
                    grdTrans.Rows.Remove(grdTrans.CurrentRow);

                // Totals are recalculated before the current cell moves, so the labels always
                // match the remaining rows.
                CalcTotalDue();

                //Set focus to Item Code column
                grdTrans.CurrentCell = grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index];
            }
        }

        //Methods to calculate the total
        public void CalcNewRowTotal(int rowIndex)
        {
            //Calculate Total
            decimal decRowUnitPrice = Convert.ToDecimal(grdTrans[cUnitPrice.Index, rowIndex].Value.ToString().Replace(" ", ""));
            decimal decRowUnitVAT = Convert.ToDecimal(grdTrans[cUnitTax.Index, rowIndex].Value.ToString().Replace(" ", ""));
            decimal decRowQty = Convert.ToDecimal(grdTrans[cQty.Index, rowIndex].Value.ToString().Replace(" ", ""));
            // The line total is formatted to 2 places for display, but the tax total is stored
            // unrounded. For example, unit tax 1.305 × 3 stores 3.915.
            grdTrans[cTotal.Index, rowIndex].Value = FormatToDecimal((decRowUnitPrice * decRowQty).ToString(), 2, false);
            grdTrans[cTotTax.Index, rowIndex].Value = (decRowUnitVAT * decRowQty).ToString();
            System.Console.WriteLine("CalcNewRowTotal - Unit Tax: " + decRowUnitVAT.ToString());
            System.Console.WriteLine("CalcNewRowTotal - Total Tax: " + (decRowUnitVAT * decRowQty).ToString());
        }

        public void CalcTotalDue()
        {
            decimal decGTotal = 0;
            decimal decGTotTax = 0;

            //Calculate Grand Total & Total Tax
            foreach (DataGridViewRow row in grdTrans.Rows)
            {
                // Rows with an empty total, such as the new row, are skipped. Any row that has a
                // total must also have a tax total.
                if (grdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    decGTotal += Convert.ToDecimal(grdTrans[cTotal.Index, row.Index].Value.ToString().Replace(" ", ""));
                    decGTotTax += Convert.ToDecimal(grdTrans[cTotTax.Index, row.Index].Value.ToString().Replace(" ", ""));
                }
            }

            // When line totals are not shown excluding tax, they include it, so tax is subtracted
            // to get the subtotal. For example, 115 with 15 tax gives a subtotal of 100 and a
            // total of 115.
            if (!confShowExcl)
            {
                decGTotal -= decGTotTax;
            }
            
            lblSubTotal_Label.Visible = true;
            lblSubTotal.Visible = true;

            lblTotVAT_Label.Visible = true;
            lblTotVat.Visible = true;

            //Set Sub Total Incl, which has been calculated by substracting the total tax due
            lblSubTotal.Text = FormatToDecimal(decGTotal.ToString(), 2, false);

            //Set Tax Due
            lblTotVat.Text = FormatToDecimal(decGTotTax.ToString(), 2, false);

            lblTotal_Label.Text = "Total";

            //Set Grand Total
            lblTotal.Text = FormatToDecimal((decGTotal + decGTotTax).ToString(), 2, false);
            System.Console.WriteLine("CalcTotalDue - Total Tax: " + decGTotTax.ToString());
        }
               
        //Methods that handle after an item has been inserted into the grid
        //User can decide what column to goto after an item has been inserted
        //Index is passed to know which is the index of the item just inserted
        private void SetCurrentCellAfterItemInsert(int Index)
        {
            if (afterAddingItemToGrid == AfterAddingItemToGrid.NewLine)
            {
                //Move to next line - DOWN and move pointer to the ITEM column
                SendKeys.Send("{HOME}");
                SendKeys.Send("{PGDN}");
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.QtyColumn)
            {
                grdTrans.CurrentCell = grdTrans[cQty.Index, Index];
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.PriceColumn)
            {
                //We only need Qty for transfers
                if (CurrTransType == transType.ibt)
                    grdTrans.CurrentCell = grdTrans[cQty.Index, Index];
                else
                    grdTrans.CurrentCell = grdTrans[cUnitPrice.Index, Index];
            }
        }

        /*Formats any numeric string to Decimal e.g. '20' is formatted to 20.00 */
        //Decimal type
        public string FormatToDecimal(string input, int Decimals, bool trimSpaces)
        {
            // An empty input always returns "0.00" whatever Decimals is set to. Unparseable input
            // returns zero formatted to Decimals places.
            if (input.Length > 0)
            {
                try
                {
                    decimal decInput = Convert.ToDecimal(input.Replace(" ", ""));
                    string decPadding = "".PadRight(Decimals, '0');
                    if (trimSpaces)
                        return decInput.ToString("# ### ##0." + decPadding).Trim();
                    else
                        return decInput.ToString("# ### ##0." + decPadding);
                }
                catch
                {
                    if (trimSpaces)
                        return String.Format("{0:F" + Decimals + "}", 0).Trim();
                    else
                        return String.Format("{0:F" + Decimals + "}", 0);
                }
            }
            else
                return "0.00";
        }

        //For formatting of quantity
        public string FormatQty(string input)
        {
            if (input.Length > 0)
            {
                try
                {
                    decimal decInput = Convert.ToDecimal(input.Replace(" ", ""));
                    // The quantity number of places comes from QtyDecimalValue. Bad or empty input
                    // gives zero with that many places.
                    return String.Format("{0:F" + QtyDecimalValue + "}", decInput);
                }
                catch
                {
                    return String.Format("{0:F" + QtyDecimalValue + "}", 0);
                }
            }
            else
                return String.Format("{0:F" + QtyDecimalValue + "}", 0);
        }

        //Gets the unit price, but if a rule has been specified, the value gets changed if user has permission
        private decimal GetOverrideUnitPriceExcl(decimal defaultUnitPriceExcl, decimal CostPriceExcl)
        {
            decimal retVal = defaultUnitPriceExcl;
            //If override has been set run the rule
            if (OverrideRule == overrideRules.discount)
            {
                // A discount takes OverrideValue percent off the default price, e.g. 100 at 10
                // gives 90.
                retVal = defaultUnitPriceExcl - (defaultUnitPriceExcl * (OverrideValue / 100));
            }
            else if (OverrideRule == overrideRules.profit)
            {
                // Profit is treated as a margin on the selling price, converted to a markup on
                // cost. For example, 25 gives 0.25/0.75 = 33.33%, so a cost of 75 becomes 100. A
                // value of 100 divides by zero.
                decimal percProfit = (OverrideValue / 100) / (1 - (OverrideValue / 100));
                retVal = CostPriceExcl + (CostPriceExcl * percProfit);
            }
            return retVal;
        }

        //Calculates the unit price if round off has been set
        public decimal RoundOffValue(decimal value)
        {
            if (RoundToValue > 0)
            {
                // This rounds down by working on the text of the value, so it depends on "." being
                // the decimal separator in the current culture. Only the first two fraction digits
                // are used.
                string[] tmpVals = value.ToString().Split(new char[] { '.' });
                string tmpFraction = (tmpVals.Length > 1 ? tmpVals[1] : string.Empty).PadRight(2, '0');
                decimal tmpCents = Convert.ToDecimal(tmpFraction.Substring(0, 2));
                // Cents are floored to a multiple of RoundToValue. For example, 12.37 with 5 gives
                // 12.35, and 12.99 with 10 gives 12.90.
                int tmpRoundedCent = ((int)Math.Floor(tmpCents / RoundToValue)) * RoundToValue;
                return Convert.ToDecimal(tmpVals[0] + "." + tmpRoundedCent.ToString().Replace(" ", "").PadLeft(2, '0'));
            }
            else
            {
                return value;
            }
        }

        //Method to get the row index of the clicked changed qty button and the previous item's row
        private int GetRowIndexforItem()
        {
            // Returns -1 when neither the current row nor the two rows above it hold an item code.
            int returnVal = -1;
            if (grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index].EditedFormattedValue.ToString().Length > 0)
                returnVal = grdTrans.CurrentRow.Index;
            else if (grdTrans.CurrentRow.Index > 0)
            {
                if (grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index - 1].EditedFormattedValue.ToString().Length > 0)
                    returnVal = grdTrans.CurrentRow.Index - 1;
                else if (grdTrans.CurrentRow.Index > 1 && grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index - 2].EditedFormattedValue.ToString().Length > 0)
                    returnVal = grdTrans.CurrentRow.Index - 2;
            }
            return returnVal;
        }

        //Called when potential or credit note item qty need to be changed
        private void ChangeItemQty(bool increment)
        {
            int rowIndex = GetRowIndexforItem();
            if (rowIndex >= 0)
            {
                decimal qty = Convert.ToDecimal(grdTrans[cQty.Index, rowIndex].EditedFormattedValue.ToString().Replace(" ",""));
                if (increment)
                {
                    //Normal Sale Invoice, increment by 1
                    if (qty < 0)
                        qty -= 1;
                    else if (qty >= 1)
                        qty += 1;
                }
                else
                {
                    // Decrementing never crosses zero or goes past magnitude 1: 1 and -1 stay as
                    // they are.
                    if (qty >= 2)
                        qty -= 1;
                    else if (qty <= -2)
                        qty += 1;
                }
                grdTrans[cQty.Index, rowIndex].Value = qty.ToString();

                CalcNewRowTotal(rowIndex);
                CalcTotalDue();
            }
        }
    }
}
