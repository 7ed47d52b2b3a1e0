/*
 * Handles editing, navigation and item entry in the sales transaction grid GrdTrans. When a
 * quantity, discount, margin, unit price or line total cell finishes editing, the handler checks
 * the typed text and recomputes the dependent price, tax and margin cells of that row. It then
 * refreshes the row total, the transaction total and, when shown, the side panel. The margin
 * helpers and the under-cost test share the confShowExcl setting, which decides whether unit
 * prices are read as tax-exclusive or tax-inclusive. Item lookup tries an exact code, then an
 * alternative supplier code, then a broad text search that opens the item search layout. The prev*
 * fields hold the values restored when an edit is rejected.
 */
namespace Program {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;
    using FastReport;
    using FastReport.Data;
    using FastReport.Preview;
    using MyControls;
    using MySql.Data.MySqlClient;

    public partial class FrmMain : Form {
        /// <summary>
        /// Runs after any GrdTrans cell leaves edit mode and branches on the column. Each branch
        /// first restores its matching prev* value when the typed text is empty, a lone "-" or a
        /// lone ".", because that text cannot be converted to a decimal. Edits in any other column
        /// get no extra handling here.
        /// </summary>
        private void GrdTrans_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex == this.cQty.Index) {
                if ((GrdTrans[cQty.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0) || (GrdTrans[cQty.Index, e.RowIndex].EditedFormattedValue.ToString() == "-") || GrdTrans[cQty.Index, e.RowIndex].EditedFormattedValue.ToString() == ".") {
                    // CancelEdit discards the typed text, and the stored previous quantity is then
                    // written back so the cell is not left holding it.
                    this.GrdTrans.CancelEdit();
                    this.GrdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevQty;
                    return;
                }

                bool proceedAfterOverQtyCheck = true;

                bool isKit = false;
                // A cIsProduct value of "1" forces the stock check below, even for a line whose
                // item code is NSI.
                if(string.Compare(GrdTrans[cIsProduct.Index, e.RowIndex].EditedFormattedValue.ToString(), "1") == 0) {
                    isKit = true;
                }

                // check for oversquantity
                if((isKit || string.Compare(GrdTrans[this.cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString(), "NSI", true) != 0)) {
                    // Spaces are removed before conversion so a grouped value such as "1 250"
                    // converts as 1250.
                    decimal availableQty = Convert.ToDecimal(GrdTrans[cQtyAvailable.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
                    // By the time this event runs, Value already holds the committed new quantity.
                    decimal current = Convert.ToDecimal(GrdTrans[cQty.Index, e.RowIndex].Value.ToString().Replace(" ", ""));

                    // For example, with 3 available and 5 typed, this branch is taken.
                    if(current > availableQty) {
                        // With any other overQtyOptions value, no message is shown and the larger
                        // quantity stays.
                        if(this.overQtyOptions == OverQuantityOptions.Prevent || this.overQtyOptions == OverQuantityOptions.Warn) {
                            this.ShowDefaultOverQtyMessage(GrdTrans[cItemCode.Index, e.RowIndex].Value.ToString(), GrdTrans[cQtyAvailable.Index, e.RowIndex].Value.ToString());

                            // if our confirmation option is Prevent, then return to the prev qty value
                            if(this.overQtyOptions == OverQuantityOptions.Prevent) {
                                // Prevent puts back prevQty and clears the flag, so none of the
                                // recalculation below runs. Warn shows the same message but keeps
                                // the new quantity.
                                GrdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevQty;
                                proceedAfterOverQtyCheck = false;
                            }

                            // after a warning/prevention, select the current cell (once the Enter that ended
                            // the edit has moved on; Mono's SendKeys sends no {UP})
                            BeginInvoke((Action)(() => GrdTrans.CurrentCell = GrdTrans[e.ColumnIndex, e.RowIndex]));
                        }
                    }
                }

                // if qty value is negative, allow negative value, otherwise just format the edited value
                // but as a + value
                if(proceedAfterOverQtyCheck) {
                    // If the previous quantity began with "-" and the new text has none, a minus
                    // is added, so typing 2 over -1 stores "-2". This path writes the text as it
                    // stands, without FormatQty.
                    if(this.prevQty[0] == '-' && !GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Contains('-')) {
                        GrdTrans[e.ColumnIndex, e.RowIndex].Value = "-" + GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                    } else {
                        // Any other quantity is normalised through FormatQty after spaces are
                        // stripped.
                        GrdTrans[e.ColumnIndex, e.RowIndex].Value = FormatQty(Convert.ToDecimal(GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", "")));
                    }

                    // The row is recalculated before CalcTotalDue so the transaction total
                    // reflects the new line value.
                    CalcNewRowTotal(e.RowIndex);
                    CalcTotalDue();

                    // update item details if it is visible
                    if(this.ShowSidePanelItemDetails) {
                        UpdateSidePanelItemDetails(e.RowIndex);
                    }
                }
            } else if (e.ColumnIndex == this.cDiscount.Index) {
                if ((GrdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0) || (GrdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString() == "-") || GrdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString() == ".") {
                    this.GrdTrans.CancelEdit();
                    this.GrdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevDiscount;
                    return;
                }

                // The discount is always applied to cOrigUnitPrice rather than the current price,
                // so discounts do not compound. On an original of 200, a 10 percent discount gives
                // 180 whatever discount was there before.
                decimal origUnitPrice = Convert.ToDecimal(GrdTrans[cOrigUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                decimal costPrice = Convert.ToDecimal(GrdTrans[cCostPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                decimal taxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, e.RowIndex].Value.ToString());
                decimal maxDiscount = Convert.ToDecimal(GrdTrans[cMaxDiscount.Index, e.RowIndex].EditedFormattedValue.ToString());
                decimal discount = Convert.ToDecimal(GrdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString());
                // For example, 200 - 200 * (10 / 100) = 180.
                decimal calcSpUnit = origUnitPrice - origUnitPrice * (discount / 100);

                // disallow a value less than zero
                if(discount >= 0) {
                    // A discount above cMaxDiscount is clamped. With a maximum of 15 and 20 typed
                    // on a price of 200, the cell shows 15 and calcSpUnit becomes 170.
                    if(discount > maxDiscount) {
                        GrdTrans[this.cDiscount.Index, e.RowIndex].Value = FormatToDecimal(maxDiscount.ToString(), 0, true);
                        calcSpUnit = origUnitPrice - origUnitPrice * (maxDiscount / 100);
                    }

                    // If the discounted price falls below cost, only the message is shown. The
                    // unit price, tax and totals keep their earlier values.
                    if(IsSellingUnderCost(calcSpUnit, taxRate, costPrice)) {
                        // The connection status timer is paused while the message is up and
                        // restarted after it returns.
                        tConnectionStatus.Stop();
                        this.ShowMessage("Under Cost", "The discount you are about to give will result in a selling price that is lower than its cost price\nPlease try a lower discount.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                    } else {
                        GrdTrans[this.cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(calcSpUnit.ToString(), 2, false);

                        // With a zero tax rate, cUnitTax keeps its previous value. Exclusive
                        // example: 180 at 15 percent gives 27. Inclusive example: 15 / 115 * 180 ≈
                        // 23.48.
                        if(taxRate > 0) {
                            if(confShowExcl) {
                                GrdTrans[this.cUnitTax.Index, e.RowIndex].Value = (calcSpUnit * (taxRate / 100)).ToString();
                            } else {
                                GrdTrans[this.cUnitTax.Index, e.RowIndex].Value = ((taxRate / (100 + taxRate)) * calcSpUnit).ToString();
                            }
                        }

                        // The unit price is written first because GetGPforSelectedItem reads it
                        // back from the cell.
                        GrdTrans[this.cGP.Index, e.RowIndex].Value = GetGPforSelectedItem(e.RowIndex);
                        CalcNewRowTotal(e.RowIndex);
                        CalcTotalDue();

                        // update item details if it is visible
                        if(this.ShowSidePanelItemDetails) {
                            UpdateSidePanelItemDetails(e.RowIndex);
                        }
                    }
                }
            } else if(e.ColumnIndex == this.cGP.Index) {
                // In the margin branch, the typed figure is a gross profit percentage on the
                // selling price, and a new unit price is derived from it.
                if ((GrdTrans[cGP.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0) || (GrdTrans[cGP.Index, e.RowIndex].EditedFormattedValue.ToString() == "-") || GrdTrans[cGP.Index, e.RowIndex].EditedFormattedValue.ToString() == ".") {
                    this.GrdTrans.CancelEdit();
                    this.GrdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevGP;
                    return;
                }

                decimal costPrice = Convert.ToDecimal(GrdTrans[cCostPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                decimal taxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, e.RowIndex].Value.ToString());
                decimal minGP = Convert.ToDecimal(GrdTrans[cMinGP.Index, e.RowIndex].EditedFormattedValue.ToString());
                decimal gp = Convert.ToDecimal(GrdTrans[cGP.Index, e.RowIndex].EditedFormattedValue.ToString());
                decimal newUnitPrice = 0;

                // A margin of exactly 100 would divide by zero in the formula, so the price is set
                // to 0. Unless cost is 0, that price then fails the under-cost test below.
                if(gp == 100) {
                    newUnitPrice = 0;
                } else if(confShowExcl) {
                    // Exclusive example: cost 80 at a margin of 20 gives 80 / 0.8 = 100. In
                    // inclusive mode, a 15 percent rate makes that 115.
                    newUnitPrice = (costPrice / (1 - (gp / 100)));
                } else {
                    newUnitPrice = (costPrice / (1 - (gp / 100))) * (1 + taxRate / 100);
                }

                // A negative margin skips everything below, leaving the price untouched.
                if(gp >= 0) {
                    // disallow a value less than zero
                    if(gp < minGP) {
                        // A margin below cMinGP is raised to cMinGP, and the price is recomputed
                        // from it with the same formula.
                        GrdTrans[this.cGP.Index, e.RowIndex].Value = FormatToDecimal(minGP.ToString(), 2, true);

                        if(confShowExcl) {
                            newUnitPrice = (costPrice / (1 - (minGP / 100)));
                        } else {
                            newUnitPrice = (costPrice / (1 - (minGP / 100))) * (1 + taxRate / 100);
                        }
                    }

                    // newUnitPrice is compared with costPrice as it stands, so in inclusive mode
                    // the tax stays inside the price here. A margin above 100 gives a negative
                    // price, which always lands in this branch.
                    if(newUnitPrice < costPrice) {
                        tConnectionStatus.Stop();
                        this.ShowMessage("Under Cost", "The margin you are about to give will result in a selling price that is lower than its cost price\nPlease try a higher margin.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                    } else {
                        GrdTrans[this.cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2, false);
                        // The margin cell is rewritten with two decimals only once the price is
                        // accepted.
                        GrdTrans[this.cGP.Index, e.RowIndex].Value = FormatToDecimal(GrdTrans[cGP.Index, e.RowIndex].EditedFormattedValue.ToString(), 2, true);

                        if(taxRate > 0) {
                            if(confShowExcl) {
                                GrdTrans[this.cUnitTax.Index, e.RowIndex].Value = (newUnitPrice * (taxRate / 100)).ToString();
                            } else {
                                GrdTrans[this.cUnitTax.Index, e.RowIndex].Value = ((taxRate / (100 + taxRate)) * newUnitPrice).ToString();
                            }
                        }

                        CalcNewRowTotal(e.RowIndex);
                        CalcTotalDue();

                        // update item details if it is visible
                        if(this.ShowSidePanelItemDetails) {
                            UpdateSidePanelItemDetails(e.RowIndex);
                        }
                    }
                }
            } else if (e.ColumnIndex == this.cUnitPrice.Index) {
                // In the unit price branch, the typed price drives the tax and margin of the row.
                if ((GrdTrans[cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0) || (GrdTrans[cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString() == "-") || GrdTrans[cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString() == ".") {
                    this.GrdTrans.CancelEdit();
                    this.GrdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevUnitPrice;
                    return;
                }

                bool proceedAfterUnderCostCheck = true;

                decimal newUnitPrice = Convert.ToDecimal(GrdTrans[cUnitPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
                decimal taxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, e.RowIndex].Value.ToString());
                decimal costPrice = Convert.ToDecimal(GrdTrans[cCostPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));

                // check for under cost
                if(GrdTrans[cIsProduct.Index, e.RowIndex].Value.ToString() == "1") {
                    if(IsSellingUnderCost(newUnitPrice, taxRate, costPrice)) {
                        if(this.underCostOptions == UnderCostOptions.Prevent || this.underCostOptions == UnderCostOptions.Warn) {
                            this.ShowDefaultUnderCostMessage(GrdTrans[cItemCode.Index, e.RowIndex].Value.ToString());

                            // if our confirmation option is Prevent, then return to the prev params value
                            if(this.underCostOptions == UnderCostOptions.Prevent) {
                                // Prevent puts back prevUnitPrice and blocks the updates below.
                                // Warn lets the lower price through after the message.
                                GrdTrans[this.cUnitPrice.Index, e.RowIndex].Value = this.prevUnitPrice;
                                proceedAfterUnderCostCheck = false;
                            }

                            // after a warning/prevention, select the current cell (once the Enter that ended
                            // the edit has moved on; Mono's SendKeys sends no {UP})
                            BeginInvoke((Action)(() => GrdTrans.CurrentCell = GrdTrans[e.ColumnIndex, e.RowIndex]));
                        }
                    }
                }

                if(proceedAfterUnderCostCheck) {
                    // isPasswordCorrect is cleared on every accepted price change, whether it was
                    // checked, warned or neither.
                    isPasswordCorrect = false;

                    if(taxRate > 0) {
                        if(confShowExcl) {
                            GrdTrans[this.cUnitTax.Index, e.RowIndex].Value = (newUnitPrice * (taxRate / 100)).ToString();
                        } else {
                            GrdTrans[this.cUnitTax.Index, e.RowIndex].Value = ((taxRate / (100 + taxRate)) * newUnitPrice).ToString();
                        }
                    }

                    // The margin is read from the committed typed price before the cell is
                    // rewritten in its two-decimal form.
                    GrdTrans[this.cGP.Index, e.RowIndex].Value = GetGPforSelectedItem(e.RowIndex);
                    GrdTrans[this.cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2, false);
                    CalcNewRowTotal(e.RowIndex);
                    CalcTotalDue();

                    // update item details if it is visible
                    if(this.ShowSidePanelItemDetails) {
                        UpdateSidePanelItemDetails(e.RowIndex);
                    }

                    // Logs the old and new unit prices for the row. This also runs after a Warn
                    // message.
                    LogPriceOverrideEvent(Convert.ToDecimal(this.prevUnitPrice.Replace(" ", "")), newUnitPrice);
                }
            } else if (e.ColumnIndex == this.cTotal.Index) {
                // The total branch reads cells from the current cell's row but writes to
                // e.RowIndex, so both must refer to the edited row.
                if ((GrdTrans[cTotal.Index, GrdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString().Length == 0) || (GrdTrans[cTotal.Index, GrdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString() == "-") || GrdTrans[cTotal.Index, GrdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString() == ".") {
                    this.GrdTrans.CancelEdit();
                    this.GrdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevTotal;
                    return;
                }

                decimal newTotal = Convert.ToDecimal(GrdTrans[cTotal.Index, GrdTrans.CurrentCell.RowIndex].Value.ToString().Replace(" ", ""));
                decimal qty = Convert.ToDecimal(GrdTrans[cQty.Index, GrdTrans.CurrentCell.RowIndex].Value.ToString().Replace(" ", ""));
                // A zero quantity would make the per-unit division below fail, so the previous
                // total is put back instead.
                if(qty == 0) {
                    this.GrdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevTotal;
                    return;
                }
                // For example, a total of 345 over a quantity of 3 gives a unit price of 115.
                decimal newUnitPrice = newTotal / qty;
                decimal taxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, GrdTrans.CurrentCell.RowIndex].Value.ToString());
                decimal costPrice = Convert.ToDecimal(GrdTrans[cCostPrice.Index, GrdTrans.CurrentCell.RowIndex].Value.ToString().Replace(" ", ""));
                bool proceedAfterUnderCostCheck = true;
                
                // Unlike the unit price branch, this check applies to every row, whatever its
                // cIsProduct value.
                if(IsSellingUnderCost(newUnitPrice, taxRate, costPrice)) {
                    if(this.underCostOptions == UnderCostOptions.Prevent || this.underCostOptions == UnderCostOptions.Warn) {
                        this.ShowDefaultUnderCostMessage(GrdTrans[cItemCode.Index, GrdTrans.CurrentCell.RowIndex].Value.ToString());

                        // if our confirmation option is Prevent, then return to the prev total value
                        if(this.underCostOptions == UnderCostOptions.Prevent) {
                            GrdTrans[this.cTotal.Index, e.RowIndex].Value = this.prevTotal;
                            proceedAfterUnderCostCheck = false;
                            // The cell is reselected only for Prevent. Warn leaves the current
                            // cell where the Enter key moved it.
                            BeginInvoke((Action)(() => GrdTrans.CurrentCell = GrdTrans[e.ColumnIndex, e.RowIndex]));
                        }
                    }
                }

                if(proceedAfterUnderCostCheck) {
                    isPasswordCorrect = false;

                    if (taxRate > 0) {
                        if (confShowExcl) {
                            GrdTrans[this.cUnitTax.Index, GrdTrans.CurrentCell.RowIndex].Value = (newUnitPrice * (taxRate / 100)).ToString();
                        } else {
                            GrdTrans[this.cUnitTax.Index, GrdTrans.CurrentCell.RowIndex].Value = ((taxRate / (100 + taxRate)) * newUnitPrice).ToString();
                        }
                    }

                    // When the tax rate is 0, this reads back the row's existing cUnitTax value.
                    decimal unitTax = Convert.ToDecimal(GrdTrans[this.cUnitTax.Index, GrdTrans.CurrentCell.RowIndex].Value.ToString().Replace(" ", ""));

                    if ((newUnitPrice % 2) > 0) {
                        GrdTrans[this.cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 4, false);
                    } else {
                        GrdTrans[this.cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2, false);
                    }

                    // The typed total is kept as entered, so CalcNewRowTotal is not called here.
                    // The row's total tax is the unit tax times the quantity.
                    GrdTrans[this.cTotal.Index, e.RowIndex].Value = FormatToDecimal(newTotal.ToString(), 2, false);
                    GrdTrans[this.cTotTax.Index, e.RowIndex].Value = (unitTax * qty).ToString();
                    GrdTrans[this.cGP.Index, e.RowIndex].Value = this.GetGPforSelectedItem(e.RowIndex);
                    CalcTotalDue();

                    // update item details if it is visible
                    if(this.ShowSidePanelItemDetails) {
                        UpdateSidePanelItemDetails(e.RowIndex);
                    }

                    // The per-unit values are derived from the totals. For example, a previous
                    // total of 300 and a new one of 345 over a quantity of 3 log 100 and 115.
                    LogPriceOverrideEvent(Convert.ToDecimal(prevTotal.Replace(" ", "")) / qty, newTotal / qty);
                }
            }
        }

        /// <summary>
        /// Takes the item code, description, cost price and product ID from the current cell's row,
        /// so it must be called while that row is the one just edited.
        /// </summary>
        private void LogPriceOverrideEvent(decimal prevValue, decimal currentValue) {
            LogEvent(companyID, prevValue, currentValue, 1, string.Format("The unit price of item: {0} - {1} -> was changed.", GrdTrans[cItemCode.Index, GrdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString(), GrdTrans[cDescription.Index, GrdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString()), currentUserName, GetComputerName(), Convert.ToDecimal(GrdTrans[cCostPrice.Index, GrdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString()), Convert.ToInt32(GrdTrans[cProductID.Index, GrdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString()), 0);
        }

        private void GrdTrans_Click(object sender, EventArgs e) {
            // Clicking the grid gives it keyboard focus.
            this.GrdTrans.Focus();
        }

        private void GrdTrans_Enter(object sender, EventArgs e) {
            // The selection highlight colour is set while the grid has focus, and GrdTrans_Leave
            // puts back schemeBackColor.
            this.GrdTrans.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            this.GrdTrans.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            // Mono gives an entered grid no current cell (Windows takes the first): typed codes and the +/- keys need one.
            if (this.GrdTrans.CurrentCell == null && this.GrdTrans.RowCount > 0) this.GrdTrans.CurrentCell = this.GrdTrans[this.cItemCode.Index, 0];
        }

        private void GrdTrans_Leave(object sender, EventArgs e) {
            this.GrdTrans.AlternatingRowsDefaultCellStyle.SelectionBackColor = this.schemeBackColor;
            this.GrdTrans.RowsDefaultCellStyle.SelectionBackColor = this.schemeBackColor;
        }

        private void GrdTrans_RowEnter(object sender, DataGridViewCellEventArgs e) {
            // Acts only on rows that carry an item code, and only while the shared reader drMySql
            // is closed.
            if (GrdTrans[this.cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0 && drMySql.IsClosed) {
                int currentRow = e.RowIndex;

                if(e.RowIndex > 0) {
                    if(GrdTrans[this.cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 && GrdTrans[this.cItemCode.Index, e.RowIndex - 1].EditedFormattedValue.ToString().Length > 0) {
                        currentRow = e.RowIndex - 1;
                    }
                }
                    
                // Each side panel section is refreshed only when its option is on, all using the
                // same resolved row.
                if(this.ShowSidePanelPicture) {
                    this.PicItem.Tag = GrdTrans[this.cPicName.Index, currentRow].EditedFormattedValue.ToString();
                    LoadSidePanelPicture();
                }

                if(this.ShowSidePanelNote) {
                    this.LblSidePanelNote.Text = GrdTrans[this.cNote.Index, currentRow].EditedFormattedValue.ToString();
                }

                if(this.ShowSidePanelItemDetails) {
                    UpdateSidePanelItemDetails(currentRow);
                }

                if(this.showSidePanelAltItems) {
                    LoadSidePanelAltItems(currentRow);
                }
            }
        }

        /// <summary>
        /// Returns the gross profit as a percentage of the tax-exclusive selling price, rounded to
        /// two decimals. It returns "0.00" when cost or price is 0. Example with inclusive prices
        /// at 15 percent: a price of 115 becomes 100, and with a cost of 80 that gives (100 - 80) /
        /// 100 * 100 = 20.00.
        /// </summary>
        private string GetGPforSelectedItem(int index) {
            string gp = "0.00";
            decimal costPrice = Convert.ToDecimal(GrdTrans[this.cCostPrice.Index, index].EditedFormattedValue.ToString().Replace(" ", ""));
            decimal sellingPrice = Convert.ToDecimal(GrdTrans[this.cUnitPrice.Index, index].EditedFormattedValue.ToString().Replace(" ", ""));
            
            if(costPrice != 0 && sellingPrice != 0) {
                // IBT transactions and exclusive-price mode keep the price as stored. Tax is
                // removed only for a VAT-registered inclusive display.
                if(transType != TransType.IBT) {
                    // include vat option
                    if(!confShowExcl && isVatRegistered) {
                        decimal taxRate = Convert.ToDecimal(GrdTrans[this.cTaxRate.Index, index].EditedFormattedValue.ToString());
                        sellingPrice = sellingPrice / (1 + taxRate / 100);
                    }
                }

                gp = Math.Round(((sellingPrice - costPrice) / sellingPrice * 100), 2).ToString();
            }

            return gp;
        }

        /// <summary>
        /// Gives the same tax handling as GetGPforSelectedItem, but returns the money margin
        /// instead of a percentage. A price of 115 inclusive of 15 percent with a cost of 80 gives
        /// 20.00.
        /// </summary>
        private string GetGPValueforSelectedItem(int index) {
            string gp = "0.00";
            decimal costPrice = Convert.ToDecimal(GrdTrans[this.cCostPrice.Index, index].EditedFormattedValue.ToString().Replace(" ", ""));
            decimal sellingPrice = Convert.ToDecimal(GrdTrans[this.cUnitPrice.Index, index].EditedFormattedValue.ToString().Replace(" ", ""));
            
            if(costPrice != 0 && sellingPrice != 0) {
                if(transType != TransType.IBT) {
                    // include vat option
                    if(!confShowExcl && isVatRegistered) {
                        decimal taxRate = Convert.ToDecimal(GrdTrans[this.cTaxRate.Index, index].EditedFormattedValue.ToString());
                        sellingPrice = sellingPrice / (1 + taxRate / 100);
                    }
                }

                gp = Math.Round(sellingPrice - costPrice, 2).ToString();
            }

            return gp;
        }

        /// <summary>
        /// In inclusive mode, the price is first stripped of tax. At 15 percent, 115 becomes 100,
        /// which is under a cost of 105 but not under a cost of 100, since equality is allowed.
        /// </summary>
        private bool IsSellingUnderCost(decimal unitPrice, decimal taxRate, decimal costPrice) {
            if(!confShowExcl) unitPrice = unitPrice / (1 + taxRate / 100);
            if(unitPrice < costPrice) return true;
             
            return false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Reacts to Enter only while focus is inside GrdTrans. The base handler still runs
            // afterwards, so the grid's own move down takes place.
            if (msg.WParam.ToInt32() == (int)Keys.Enter && this.GrdTrans.ContainsFocus) {
                // Enter in the item code column gets no extra handling here.
                if(GrdTrans.CurrentCell.ColumnIndex != this.cItemCode.Index) {
                    // Enter on the quantity goes on to the discount cell of its line, after the grid's
                    // own move down, and on the last line to a fresh one (done directly: Mono's SendKeys
                    // sends no keys, or stray ones; a message shown meanwhile took the keys).
                    if(GrdTrans.CurrentCell.ColumnIndex == this.cQty.Index && this.cDiscount.Visible) {
                        // The row is captured now, before the grid moves down, so the delayed call
                        // lands on the discount cell of the line just edited.
                        BeginInvoke((Action<int>)(row => GrdTrans.CurrentCell = GrdTrans[cDiscount.Index, row]), GrdTrans.CurrentCell.RowIndex);
                    } else if (this.GrdTrans.CurrentCell.RowIndex == (this.GrdTrans.NewRowIndex - 1)) {
                        // On the last data row, the delayed call moves to the item code of the
                        // last grid row, and it does nothing if FrmMessage is open.
                        BeginInvoke((Action)(() => { if (!FrmMessage.Visible) GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, GrdTrans.RowCount - 1]; }));
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Functions

        /// <summary>
        /// Builds a row from the item entry fields. Quantity starts at 1, discount at 0, and the
        /// line total equals the unit price.
        /// </summary>
        private void AddItemDetailsToSalesGrid() {
            // newIndex is taken before the insert, so it is the index of the inserted row. With 3
            // data rows plus the new row, Count is 4 and the item goes in at index 3, ahead of the
            // new row.
            int newIndex = GrdTrans.Rows.Count - 1;
            GrdTrans.Rows.Insert(GrdTrans.Rows.Count - 1);

            GrdTrans[cItemCode.Index, newIndex].Value = TxtItemCode.Text;
            GrdTrans[cDescription.Index, newIndex].Value = TxtDescription.Text;
            GrdTrans[cQty.Index, newIndex].Value = "1";
            GrdTrans[cDiscount.Index, newIndex].Value = "0";
            GrdTrans[cCostPrice.Index, newIndex].Value = TxtCostPrice.Text;

            // calculations for initial display
            decimal calcVat = 0;
            decimal taxRate = 0;

            // Businesses that are not VAT-registered get a tax rate of 0 and so no tax on the
            // line.
            if(this.isVatRegistered) taxRate = Convert.ToDecimal(TxtVAT.Text);
            decimal unitPrice = 0;
            decimal cost = Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", ""));

            // IBT lines are priced at cost, and calcVat stays 0.
            if(transType == TransType.IBT) {
                unitPrice = Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", ""));
            } else {
                // if prices are excluded with VAT
                if(confShowExcl) {
                    unitPrice = Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", ""));
                    calcVat = (unitPrice * (taxRate / 100));
                } else {
                    unitPrice = Convert.ToDecimal(TxtSellingIncl.Text.Replace(" ", ""));
                    // Inclusive example: a price of 115 at 15 percent gives 115 * 15 / 115 = 15
                    // tax.
                    calcVat = unitPrice * (taxRate / (taxRate + 100));
                }
            }
            // end calculations

            GrdTrans[cUnitPrice.Index, newIndex].Value = unitPrice.ToString();
            // Quantity starts at 1, so the line total and the total tax equal their unit values.
            GrdTrans[this.cTotal.Index, newIndex].Value = unitPrice.ToString();
            GrdTrans[this.cTaxRate.Index, newIndex].Value = taxRate.ToString();
            GrdTrans[this.cUnitTax.Index, newIndex].Value = calcVat.ToString();
            GrdTrans[this.cTotTax.Index, newIndex].Value = calcVat.ToString();

            if(this.itemState == ItemState.Edit) {
                // When editing, the product ID comes from the selected search row. Otherwise it
                // comes from lastProductInsertID.
                GrdTrans[this.cProductID.Index, newIndex].Value = GrdItemSearch.SelectedRows[0].Cells["cSearchItemID"].Value.ToString();
            } else {
                GrdTrans[this.cProductID.Index, newIndex].Value = this.lastProductInsertID;
            }

            GrdTrans[this.cQtyAvailable.Index, newIndex].Value = TxtQty.Text.Replace(" ", "");

            if(OptProduct.Checked) {
                GrdTrans[this.cIsProduct.Index, newIndex].Value = "1";
            } else {
                GrdTrans[this.cIsProduct.Index, newIndex].Value = "0";
            }

            GrdTrans[cMaxDiscount.Index, newIndex].Value = TxtMaxDiscount.Text;
            // cOrigUnitPrice keeps the starting price that later discount edits are applied to.
            GrdTrans[cOrigUnitPrice.Index, newIndex].Value = unitPrice.ToString();
            GrdTrans[cIsOnPromotion.Index, newIndex].Value = "0";
            GrdTrans[cWeight.Index, newIndex].Value = "0";
            GrdTrans[cUOM.Index, newIndex].Value = string.Empty;

            decimal sellingPrice = Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", ""));
            // The margin uses TxtSellingPrice in every mode. A selling price of 100 with a cost of
            // 80 gives 20, and a selling price of 0 gives "0.00".
            GrdTrans[this.cGP.Index, newIndex].Value = sellingPrice == 0 ? "0.00" : FormatToDecimal((((sellingPrice - cost) / sellingPrice) * 100).ToString(), 2, false);
            GrdTrans[this.cMinGP.Index, newIndex].Value = "0";
            
            if(transType == TransType.SalesOrder) {
                GrdTrans[this.cQtySold.Index, newIndex].Value = "0";
            }

            SetCurrentCellAfterItemInsert(newIndex);

            // A description containing a carriage return gets its row resized so every line shows.
            if(GrdTrans[this.cDescription.Index, newIndex].EditedFormattedValue.ToString().Contains('\r')) GrdTrans.AutoResizeRow(newIndex);
        }

        /// <summary>
        /// Looks an item up by exact code, then by alternative supplier code, then by a text
        /// search. Each step runs only if the one before added nothing.
        /// </summary>
        private void FindItem(string itemCode) {
            bool added = false;
            bool tokSearch = false;
            bool isUom = false;
            // Selects the promotional inclusive price while the current time lies within the
            // promotion window, and 0 otherwise.
            string promoFormula = "If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";
            string safeItemCode = MySqlHelper.EscapeString(itemCode);

            // A code with a non-empty priceEmbeddedPrefix and at least itemCodeLength characters
            // is treated as price-embedded. Only its first itemCodeLength characters are looked
            // up, and the normal inclusive price stands in for the promotion column.
            if(itemCode.StartsWith(this.priceEmbeddedPrefix) & this.priceEmbeddedPrefix.Length > 0 & itemCode.Length >= this.itemCodeLength) {
                isUom = true;
            }

            if(isUom) {
                this.cmmMySql.CommandText = string.Format("SELECT *, SellingPriceIncl as PriceInclOnPromotion FROM products WHERE HideFromSales = 0 AND CompanyID = {0} AND ProductCode = '{1}' AND `Status` = '{2}'", this.companyID, MySqlHelper.EscapeString(itemCode.Substring(0, this.itemCodeLength)), Status.Active);
            } else {
                this.cmmMySql.CommandText = string.Format("SELECT *, {2} FROM products WHERE HideFromSales = 0 AND CompanyID = {0} AND ProductCode = '{1}' AND `Status` = '{3}'", this.companyID, safeItemCode, promoFormula, Status.Active);
            }

            // start with the first query
            added = this.AddItemFoundToGrid(itemCode, isUom);

            if(!added) {
                // then an alt code query
                this.cmmMySql.CommandText = string.Format("SELECT IFNULL(a.MainItemID, 0) FROM alt_supplier_codes a, products p WHERE(a.CompanyID = {0} AND p.CompanyID = {0}) AND(a.MainItemID = p.ProductID) AND a.AltCode = '{1}' AND p.`Status` = 'Active'", this.companyID, safeItemCode, Status.Active);
                // ExecuteScalar returns null when no row matches, and Convert.ToInt32 turns that
                // into 0.
                int mainItemID = Convert.ToInt32(this.cmmMySql.ExecuteScalar());

                // added is set on finding the main item ID alone, which skips the text search
                // below.
                if(mainItemID > 0) {
                    added = true;

                    // then the main item query
                    this.cmmMySql.CommandText = string.Format("SELECT *, {2} FROM products WHERE HideFromSales = 0 AND CompanyID = {0} AND ProductID = '{1}' AND `Status` = '{3}'", this.companyID, mainItemID, promoFormula, Status.Active);
                    this.AddItemFoundToGrid(itemCode, isUom);
                }
            }

            // No item yet then search the second time
            if(!added) {
                // The fallback matches the text anywhere in the code, description or note,
                // returning at most 500 rows ordered by description.
                string sql = string.Format("SELECT *, {2} FROM products WHERE HideFromSales = 0 AND CompanyID = {0} AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%' OR Note LIKE '%{1}%') AND `Status` = '{3}' ORDER BY Description LIMIT 500", this.companyID, safeItemCode, promoFormula, Status.Active);

                fillSearchMode = FillSearchMode.Normal;
                FillItemSearchGrid(sql);

                // The search layout only opens here when the text search found rows. The item
                // search text is filled with the typed code.
                if(GrdItemSearch.Rows.Count > 0) {
                    this.TxtItemSearch.Text = itemCode;

                    // remove current row if is in the edit state so that it does not cause duplicates
                    RemoveSelectedGridItem();

                    // highlight prev row if newrow is default so that it looks like its correct that the cursor is highlighting the pre row
                    if (GrdTrans.Rows.Count == 1) {
                        // With only the new row present, the cursor stays on its row. Otherwise it
                        // moves to the item code of the last grid row.
                        GrdTrans.CurrentCell = GrdTrans[this.cItemCode.Index, GrdTrans.CurrentRow.Index];
                    } else  {
                        GrdTrans.CurrentCell = GrdTrans[this.cItemCode.Index, GrdTrans.RowCount - 1];
                    }

                    // import it
                    tokSearch = true;
                    // Multi-select lets several found items be chosen at once, and the first
                    // result is made current.
                    GrdItemSearch.MultiSelect = true;
                    PrepareScreenLayout(ScreenLayout.ItemSearch);
                    GrdItemSearch.Focus();

                    if(GrdItemSearch.RowCount > 0) GrdItemSearch.CurrentCell = GrdItemSearch[0, 0];
                }
            }

            // When nothing at all was found, the search layout still opens with the typed code
            // filled in, and the grid cursor goes back to the new row.
            if(!added && !tokSearch) {
                PrepareScreenLayout(ScreenLayout.ItemSearch);
                this.TxtItemSearch.Text = itemCode;

                GrdItemSearch.Focus();

                // remove current row if is in the edit state so that it does not cause duplicates
                RemoveSelectedGridItem();

                // go back to default new row
                GrdTrans.CurrentCell = GrdTrans[this.cItemCode.Index, GrdTrans.NewRowIndex];
            }
        }
        #endregion
    }
}
