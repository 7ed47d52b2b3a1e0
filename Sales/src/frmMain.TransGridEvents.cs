/*
 * Validates and applies edits to the sales transaction grid and adds the items a code lookup
 * finds. When a cell edit ends, quantity, discount, unit price and total cells are checked against
 * stock, discount and cost rules, and the row and grand totals are recalculated. Key filtering and
 * Enter-key remapping control what can be typed and where the cursor goes next. FindItem tries a
 * direct product-code query, then the alternate supplier codes, then a LIKE search. It sets
 * CommandText and parameters on the shared cmmMySql command, which AddItemFoundToGrid then runs to
 * price the item and fill a grid row.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Data;

using MySql.Data.MySqlClient;
using AForge.Video;
using AForge.Video.DirectShow;
using ZXing;
using ZXing.Common;

using Others;

namespace Program {
	public partial class frmMain : Form {
		// ==========================================
		// GENERAL FUNCTIONS (as used otherwise)
		// ==========================================


		private void grdTrans_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			bool isQtyValid;
			bool isCorrectItem;
			decimal qtyAvailable;
			decimal qtyOrdered;

			// For Qty
			if (e.ColumnIndex == cQty.Index) {
				// An empty cell, a lone "-" or a lone "." cannot be turned into a decimal, so the
				// edit is cancelled and the stored prevQty is written back.
				if (grdTrans[cQty.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 | grdTrans[cQty.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" | grdTrans[cQty.Index, e.RowIndex].EditedFormattedValue.ToString() == ".") {
					grdTrans.CancelEdit();
					grdTrans[e.ColumnIndex, e.RowIndex].Value = prevQty;
				} else {
					isQtyValid = true;
					isCorrectItem = false;

					// Only rows whose cIsProduct cell reads "1" are checked against the available
					// stock; every other row skips the over-quantity test.
					if (String.Compare(grdTrans[cIsProduct.Index, e.RowIndex].EditedFormattedValue.ToString(), "1") == 0)
						isCorrectItem = true;
					if (isCorrectItem) {
						qtyAvailable = Convert.ToDecimal(grdTrans[cQtyAvailable.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
						qtyOrdered = Convert.ToDecimal(grdTrans[cQty.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
						if (qtyOrdered > qtyAvailable) {
							// In warn mode the message is shown but the new quantity is kept. In
							// prevent mode prevQty is restored and isQtyValid stays false, so no
							// totals are recalculated. Any other OverQtyOptions value accepts the
							// quantity silently.
							if (OverQtyOptions == oqOptions.prevent | OverQtyOptions == oqOptions.warn) {
								ShowDefaultOverQtyMessage(grdTrans[cItemCode.Index, e.RowIndex].Value.ToString(), grdTrans[cQtyAvailable.Index, e.RowIndex].Value.ToString());
								if (OverQtyOptions == oqOptions.prevent) {
									grdTrans[e.ColumnIndex, e.RowIndex].Value = prevQty;
									isQtyValid = false;
								}
								// Sends an Up key press after the message, so the cursor moves
								// back up one row.
								SendKeys.Send("{UP}");
							}
						}
					}

					if (isQtyValid) {
						// If the stored quantity started with '-', a negative line stays negative.
						// For example, with prevQty "-2" and an entry of "3", the cell becomes
						// "-3".
						if (prevQty[0] == '-' & !grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Contains('-'))
							grdTrans[e.ColumnIndex, e.RowIndex].Value = String.Concat("-", grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString());

						// The row total is recalculated first, because CalcTotalDue sums the grid
						// afterwards.
						CalcNewRowTotal(e.RowIndex);
						CalcTotalDue();
					}
				}
			}

			decimal unitPrice;
			decimal costPrice;
			decimal taxRate;
			decimal maxDiscount;
			decimal discount;
			decimal newUnitPrice;
			decimal totalDue;
			decimal qty;
			decimal unitTax;

			// For Discount
			if (e.ColumnIndex == cDiscount.Index) {
				// The same empty, "-" and "." rule as the quantity column applies, and
				// prevDiscount is restored.
				if (grdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 | grdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" | grdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString() == ".") {
					grdTrans.CancelEdit();
					grdTrans[e.ColumnIndex, e.RowIndex].Value = prevDiscount;
				} else {
					// The discount is worked from cOrigUnitPrice, not the current unit price, so
					// discounts do not compound. From an original 100, a 10 then a 20 discount
					// gives 80, not 72.
					unitPrice = Convert.ToDecimal(grdTrans[cOrigUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
					costPrice = Convert.ToDecimal(grdTrans[cCostPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
					taxRate = Convert.ToDecimal(grdTrans[cTaxRate.Index, e.RowIndex].Value.ToString());
					maxDiscount = Convert.ToDecimal(grdTrans[cMaxDiscount.Index, e.RowIndex].EditedFormattedValue.ToString());
					discount = Convert.ToDecimal(grdTrans[cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString());

					// Worked example: a unit price of 100 with a 10 discount gives 100 - 100 *
					// 0.10 = 90, passed through RoundOffValue.
					newUnitPrice = RoundOffValue(unitPrice - (unitPrice * (discount / 100)));
					// A negative discount falls through this check, and nothing is recalculated.
					if (discount >= 0) {
						// A discount above the row's maximum is cut back to that maximum. With a
						// maximum of 5, an entry of 10 is stored as 5 and the price is rebuilt as
						// 95.
						if (discount > maxDiscount) {
							grdTrans[cDiscount.Index, e.RowIndex].Value = FormatToDecimal(maxDiscount.ToString(), 0, true);
							newUnitPrice = RoundOffValue(unitPrice - (unitPrice * (maxDiscount / 100)));
						}

						// In exclusive mode the new price is compared as it is; otherwise tax is
						// removed first. For example, 115 at 15% becomes 100 before it is compared
						// with the cost price. If it falls under cost, only the message is shown
						// and no price or total cell changes.
						if ((confShowExcl ? newUnitPrice : newUnitPrice / (1 + (taxRate / 100))) < costPrice) {
							ShowMessage("Under Cost", "The discount you are about to give will result in a selling price that is lower than its cost price\nPlease try a lower discount.", "&OK", String.Empty, true, false, false, MessageColor.Blue);
						} else {
							grdTrans[cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2);

							// With a zero tax rate the unit-tax cell is left as it was. In
							// inclusive mode the tax share is rate/(100+rate) of the price, so 115
							// at 15% gives 15.
							if (taxRate > 0) {
								if (confShowExcl)
									grdTrans[cUnitTax.Index, e.RowIndex].Value = ((newUnitPrice * (taxRate / 100)).ToString());
								else
									grdTrans[cUnitTax.Index, e.RowIndex].Value = (((taxRate / (100 + taxRate)) * newUnitPrice).ToString());
							}
							CalcNewRowTotal(e.RowIndex);
							CalcTotalDue();
							if (ShowSidePanelItemDetails) UpdateSidePanelItemDetails(e.RowIndex);
						}
					}
				}
			}

			// For Unit Price
			else if (e.ColumnIndex == cUnitPrice.Index) {
				// The same blank-entry rule applies, and prevUnitPrice is restored.
				if (grdTrans[cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 | grdTrans[cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" | grdTrans[cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString() == ".") {
					grdTrans.CancelEdit();
					grdTrans[e.ColumnIndex, e.RowIndex].Value = prevUnitPrice;
				} else {
					isQtyValid = true;
					decimal enteredUnitPrice = Convert.ToDecimal(grdTrans[cUnitPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
					decimal newtaxRate = Convert.ToDecimal(grdTrans[cTaxRate.Index, e.RowIndex].Value.ToString());
					decimal newcostPrice = Convert.ToDecimal(grdTrans[cCostPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
					// The under-cost test runs only for rows marked "1" in cIsProduct. The entered
					// price has tax removed using the row's rate before it is compared with the
					// cost price.
					if (grdTrans[cIsProduct.Index, e.RowIndex].Value.ToString() == "1") {
						if (enteredUnitPrice / (1 + (newtaxRate / 100)) < newcostPrice) {
							if (UnderCostOptions == ucOptions.prevent | UnderCostOptions == ucOptions.warn) {
								ShowDefaultUnderCostMessage(grdTrans[cItemCode.Index, e.RowIndex].Value.ToString());
								if (UnderCostOptions == ucOptions.prevent) {
									grdTrans[cUnitPrice.Index, e.RowIndex].Value = prevUnitPrice;
									isQtyValid = false;
								}
								SendKeys.Send("{UP}");
							}
						}
					}

					if (isQtyValid) {
						// Disable passord checking for 'Under Cost'
						Rightflyout.isPasswordCorrect = false;

						// The unit tax is rebuilt from the entered price by the same exclusive or
						// inclusive formula used for discounts.
						if (newtaxRate > 0) {
							if (confShowExcl)
								grdTrans[cUnitTax.Index, e.RowIndex].Value = ((enteredUnitPrice * (newtaxRate / 100)).ToString());
							else
								grdTrans[cUnitTax.Index, e.RowIndex].Value = (((newtaxRate / (100 + newtaxRate)) * enteredUnitPrice).ToString());
						}

						// The entered price is written back formatted to two decimals before the
						// row and grand totals are recalculated from it.
						grdTrans[cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(enteredUnitPrice.ToString(), 2);

						CalcNewRowTotal(e.RowIndex);
						CalcTotalDue();
						if (ShowSidePanelItemDetails) UpdateSidePanelItemDetails(e.RowIndex);
					}
				}
			}

			// For Total
			else if (e.ColumnIndex == cTotal.Index) {
				// This branch reads its cells from the grid's current row, while the restores and
				// result writes below use e.RowIndex.
				if (grdTrans[cTotal.Index, grdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString().Length == 0 | grdTrans[cTotal.Index, grdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString() == "-" | grdTrans[cTotal.Index, grdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString() == ".") {
					grdTrans.CancelEdit();
					grdTrans[e.ColumnIndex, e.RowIndex].Value = prevTotal;
				} else {
					totalDue = Convert.ToDecimal(grdTrans[cTotal.Index, grdTrans.CurrentCell.RowIndex].Value.ToString().Replace(" ", ""));
					qty = Convert.ToDecimal(grdTrans[cQty.Index, grdTrans.CurrentCell.RowIndex].Value.ToString().Replace(" ", ""));
					// A quantity of 0 gives no unit price, so the previous total is put back.
					if (qty == 0) {
						grdTrans.CancelEdit();
						grdTrans[e.ColumnIndex, e.RowIndex].Value = prevTotal;
						return;
					}
					// The unit price is derived from the typed total. For example, a total of 30
					// with a quantity of 3 gives 10 per unit.
					unitPrice = totalDue / qty;
					taxRate = Convert.ToDecimal(grdTrans[cTaxRate.Index, grdTrans.CurrentCell.RowIndex].Value.ToString());
					costPrice = Convert.ToDecimal(grdTrans[cCostPrice.Index, grdTrans.CurrentCell.RowIndex].Value.ToString().Replace(" ", ""));
					isQtyValid = true;

					// Unlike the unit-price branch, this under-cost test does not look at
					// cIsProduct. The Up key is sent only in prevent mode.
					if (unitPrice / (1 + (taxRate / 100)) < costPrice) {
						if (UnderCostOptions == ucOptions.prevent | UnderCostOptions == ucOptions.warn) {
							ShowDefaultUnderCostMessage(grdTrans[cItemCode.Index, grdTrans.CurrentCell.RowIndex].Value.ToString());
							if (UnderCostOptions == ucOptions.prevent) {
								grdTrans[cTotal.Index, e.RowIndex].Value = prevTotal;
								isQtyValid = false;
								SendKeys.Send("{UP}");
							}
						}
					}

					if (isQtyValid) {
						// Disable passord checking for 'Under Cost'
						Rightflyout.isPasswordCorrect = false;

						if (taxRate > 0) {
							if (confShowExcl)
								grdTrans[cUnitTax.Index, grdTrans.CurrentCell.RowIndex].Value = ((unitPrice * (taxRate / 100)).ToString());
							else
								grdTrans[cUnitTax.Index, grdTrans.CurrentCell.RowIndex].Value = (((taxRate / (100 + taxRate)) * unitPrice).ToString());
						}
						// The unit tax is read back from the cell, so with a zero tax rate it is
						// whatever value the cell already held.
						unitTax = Convert.ToDecimal(grdTrans[cUnitTax.Index, grdTrans.CurrentCell.RowIndex].Value.ToString().Replace(" ", ""));

						if (unitPrice % 2 > 0) grdTrans[cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(unitPrice.ToString(), 4);
						else grdTrans[cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(unitPrice.ToString(), 2);
						grdTrans[cTotal.Index, e.RowIndex].Value = FormatToDecimal(totalDue.ToString(), 2);
						// The row's total tax is the unit tax times the quantity. For example, 1.5
						// × 3 gives 4.5.
						grdTrans[cTotTax.Index, e.RowIndex].Value = (unitTax * qty).ToString();

						// Only the grand total is recalculated here; the row total is the value
						// just typed.
						CalcTotalDue();
					}
				}
			}
		}
		/// <summary>
		/// Clicking the grid gives it keyboard focus.
		/// </summary>
		private void grdTrans_Click(object sender, EventArgs e) {
			grdTrans.Focus();
		}
		private void grdTrans_Enter(object sender, EventArgs e) {
			// While the grid has focus, selected rows take this highlight colour; grdTrans_Leave
			// restores schemeBackColor.
			grdTrans.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
			grdTrans.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
		}
		private void grdTrans_Leave(object sender, EventArgs e) {
			grdTrans.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
			grdTrans.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
		}
		private void grdTrans_RowEnter(object sender, DataGridViewCellEventArgs e) {
			// if the row is the total row then skip it.
			if (grdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0) {
				// Side panel updates use getEventRowIndex as the row to read.
				int getEventRowIndex = e.RowIndex;
				if (e.RowIndex > 0) {
					if (grdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 & grdTrans[cItemCode.Index, e.RowIndex - 1].EditedFormattedValue.ToString().Length > 0)
						getEventRowIndex = e.RowIndex - 1;
				}

				// Update Item Picture Box
				if (ShowSidePanelPicture) {
					// The picture name is stored in picItem.Tag before LoadSidePanelPicture runs.
					picItem.Tag = grdTrans[cPicName.Index, getEventRowIndex].EditedFormattedValue.ToString();
					LoadSidePanelPicture();
				}

				// Update Note Label
				if (ShowSidePanelNote) {
					lblNote.Text = grdTrans[cNote.Index, getEventRowIndex].EditedFormattedValue.ToString();
				}

				// Update Item Details text
				if (ShowSidePanelItemDetails) {
					UpdateSidePanelItemDetails(getEventRowIndex);
				}

				// Update items from alt_item_codes table
				if (showSidePanelAltItems) {
					LoadSidePanelAltItems(getEventRowIndex);
				}
			}
		}
		/// <summary>
		/// Returns the gross profit percentage on the exclusive price as a string, or an empty
		/// string when either price is zero. This also prevents a division by zero. For example, a
		/// cost of 80 and a price of 100 give (20/100) * 100 = 20.
		/// </summary>
		private string GetGPforSelectedItem(int index) {
			string gp = string.Empty;
			decimal costPrice = Convert.ToDecimal(grdTrans[cCostPrice.Index, index].EditedFormattedValue.ToString().Replace(" ", ""));
			decimal unitPrice = Convert.ToDecimal(grdTrans[cUnitPrice.Index, index].EditedFormattedValue.ToString().Replace(" ", ""));

			if (costPrice != 0 & unitPrice != 0) {
				// Tax is removed only in inclusive mode for a VAT-registered company, so 115 at
				// 15% is first brought down to 100.
				if (!confShowExcl) {
					// if this vat is not registered it doesnt matter
					if (Rightflyout.isVatRegistered) {
						decimal taxRate = Convert.ToDecimal(grdTrans[cTaxRate.Index, index].EditedFormattedValue.ToString());
						// set it to Excl
						unitPrice = (unitPrice) / (1 + (taxRate / 100));
					}
				}
				gp = ((Math.Round((((unitPrice - costPrice) / unitPrice) * 100), 2)).ToString());
			}
			return gp;
		}
		/// <summary>
		/// When Enter is pressed inside the grid, extra navigation keys are queued, and the base
		/// call still handles the Enter itself.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Enter Key
			if (msg.WParam.ToInt32() == 13 & grdTrans.ContainsFocus) {
				// From the quantity column with the discount column visible, Up and Right send the
				// cursor to that row's discount cell.
				if (grdTrans.CurrentCell.ColumnIndex == cQty.Index & cDiscount.Visible) {
					SendKeys.Send("{UP}");
					SendKeys.Send("{RIGHT}");
				} else if (grdTrans.CurrentCell.ColumnIndex != cItemCode.Index) {
					// From any column other than item code, Home and Page Down move the cursor to
					// the first column of the last row.
					SendKeys.Send("{HOME}");
					SendKeys.Send("{PGDN}");
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// Adds the item shown in the Rightflyout panel as a new quantity-1 line. The row is
		/// inserted just above the grid's last row, so rowIndex (Count - 1 before the insert)
		/// becomes the new row's index.
		/// </summary>
		public void AddItemDetailsToSalesGrid() {
			int rowIndex = grdTrans.Rows.Count - 1;
			grdTrans.Rows.Insert(grdTrans.Rows.Count - 1);
			grdTrans[cItemCode.Index, rowIndex].Value = Rightflyout.txtItemCode.Text;
			grdTrans[cDescription.Index, rowIndex].Value = Rightflyout.txtDescription.Text;
			grdTrans[cQty.Index, rowIndex].Value = FormatQty("1");
			grdTrans[cDiscount.Index, rowIndex].Value = "0";
			grdTrans[cCostPrice.Index, rowIndex].Value = Rightflyout.txtCostPrice.Text;

			decimal taxMultiplier = 0;
			decimal taxRate = 0;

			// A company that is not VAT-registered keeps a zero tax rate, so the unit tax is 0.
			if (Rightflyout.isVatRegistered)
				taxRate = Rightflyout.numVAT.Value;

			decimal newUnitPrice = 0;

			// For IBT transactions the cost price becomes the unit price, and no tax amount is
			// worked out.
			if (CurrTransType == transType.ibt) {
				newUnitPrice = Convert.ToDecimal(Rightflyout.txtCostPrice.Text.Replace(" ", ""));
			} else {
				// setup new unit price
				if (confShowExcl) {
					newUnitPrice = Convert.ToDecimal(Rightflyout.txtSellingPrice.Text.Replace(" ", ""));
					// Exclusive tax is the rate applied to the price: 100 at 15% gives 15. The
					// inclusive branch takes rate/(rate+100) of the price, so 115 at 15% also
					// gives 15.
					taxMultiplier = newUnitPrice * (taxRate / 100);
				} else {
					newUnitPrice = Convert.ToDecimal(Rightflyout.txtSellingIncl.Text.Replace(" ", ""));
					taxMultiplier = newUnitPrice * (taxRate / (taxRate + 100));
				}
			}

			// now set the grid cells
			grdTrans[cUnitPrice.Index, rowIndex].Value = newUnitPrice.ToString();
			// With a quantity of 1, the row total, total tax and unit tax equal the single-unit
			// values.
			grdTrans[cTotal.Index, rowIndex].Value = newUnitPrice.ToString();
			grdTrans[cTaxRate.Index, rowIndex].Value = taxRate.ToString();
			grdTrans[cUnitTax.Index, rowIndex].Value = taxMultiplier.ToString();
			grdTrans[cTotTax.Index, rowIndex].Value = taxMultiplier.ToString();

			// In edit state the product ID comes from the selected item-search row; otherwise
			// Rightflyout.lastProductInsertID is used.
			if (ItemState == frmMain.itemState.Edit)
				grdTrans[cProductID.Index, rowIndex].Value = grdItemSearch.SelectedRows[0].Cells["cSearchItemID"].Value.ToString();
			else
				grdTrans[cProductID.Index, rowIndex].Value = Rightflyout.lastProductInsertID;

			grdTrans[cQtyAvailable.Index, rowIndex].Value = Rightflyout.txtQty.Text;

			if (Rightflyout.optProduct.Checked) grdTrans[cIsProduct.Index, rowIndex].Value = "1";
			else grdTrans[cIsProduct.Index, rowIndex].Value = "0";

			grdTrans[cMaxDiscount.Index, rowIndex].Value = Rightflyout.txtMaxDiscount.Text;
			// cOrigUnitPrice keeps the undiscounted price that later discount edits start from.
			grdTrans[cOrigUnitPrice.Index, rowIndex].Value = newUnitPrice.ToString();

			grdTrans[cIsOnPromotion.Index, rowIndex].Value = "0";

			SetCurrentCellAfterItemInsert(rowIndex);

			if (grdTrans[cDescription.Index, rowIndex].EditedFormattedValue.ToString().Contains('\r')) grdTrans.AutoResizeRow(rowIndex);
		}
		/// <summary>
		/// Looks an item code up in several steps. A direct product-code match comes first, then
		/// the alternate supplier codes, then a LIKE search over code and description. If nothing
		/// matches at all, the item search layout opens.
		/// </summary>
		public void FindItem(string itemCode, bool isScannedFromWebcam) {
			bool isItemAdded = false;
			bool isItemSearched = false;
			bool isCorrectItem = false;
			// This MySQL expression returns PromotionPriceIncl while the current minute falls
			// inside the promotion window, and 0 otherwise.
			string strPromoCalc = "If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";

			// A code counts as price-embedded only if a non-empty prefix is configured, the code
			// starts with it and the code is at least seven characters long. Its first seven
			// characters are then the product code.
			if (itemCode.StartsWith(priceEmbeddedPrefix) & priceEmbeddedPrefix.Length > 0 & itemCode.Length >= 7)
				isCorrectItem = true;

			cmmMySql.Parameters.Clear();
			cmmMySql.Parameters.AddWithValue("@itemCode", itemCode);
			if (isCorrectItem)
				cmmMySql.Parameters.AddWithValue("@productCode", itemCode.Substring(0, 7));

			// For price-embedded codes, SellingPriceIncl is aliased to PriceInclOnPromotion, so
			// the reader always finds that column.
			if (isCorrectItem)
				cmmMySql.CommandText = string.Format("SELECT *, SellingPriceIncl as PriceInclOnPromotion FROM products WHERE CompanyID = {0} AND ProductCode = @productCode AND Status = '{1}'", companyID, Status.Active);
			else
				cmmMySql.CommandText = string.Format("SELECT *, {1} FROM products WHERE CompanyID = {0} AND ProductCode = @itemCode AND Status = '{2}'", companyID, strPromoCalc, Status.Active);

			// AddItemFoundToGrid runs the command set up just above, so the parameters and
			// CommandText must be in place before this call.
			isItemAdded = AddItemFoundToGrid(isScannedFromWebcam, itemCode, isCorrectItem);

			if (!isItemAdded) {
				// Search Alt Codes
				cmmMySql.CommandText = string.Format("SELECT IFNULL(MainItemID, 0) FROM alt_supplier_codes WHERE CompanyID = {0} AND AltCode = @itemCode", companyID);
				// The @itemCode parameter is still attached here. When no alternate code row
				// exists, ExecuteScalar returns null, and Convert.ToInt32 turns that into 0.
				int lMainItemID = Convert.ToInt32(cmmMySql.ExecuteScalar());
				if (lMainItemID > 0) {
					isItemAdded = true;
					cmmMySql.CommandText = string.Format("SELECT *, {2} FROM products WHERE CompanyID = {0} AND ProductID = '{1}' AND Status = '{3}'", companyID, lMainItemID, strPromoCalc, Status.Active);
					AddItemFoundToGrid(isScannedFromWebcam, itemCode, isCorrectItem);
				}
			}

			// Parameters are cleared because the LIKE search below builds its text with
			// MySqlHelper.EscapeString instead.
			cmmMySql.Parameters.Clear();

			if (!isItemAdded) {
				// At most 100 active products are returned, ordered by description.
				string searchStr = string.Format("SELECT *, {2} FROM products WHERE CompanyID = {0} AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%') AND Status = '{3}' ORDER BY Description LIMIT 100", companyID, MySqlHelper.EscapeString(itemCode), strPromoCalc, Status.Active);
				FillItemSearchGrid(searchStr);

				if (grdItemSearch.Rows.Count > 0) {
					txtItemSearch.Text = itemCode;
					if (!isScannedFromWebcam) {
						// The current grid row is removed before the cursor moves to the item-code
						// cell. It stays on the current row when only one row remains, and
						// otherwise moves one row down.
						RemoveSelectedGridItem();
						if (grdTrans.Rows.Count == 1)
							grdTrans.CurrentCell = grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index];
						else
							grdTrans.CurrentCell = grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index + 1];
					}
					isItemSearched = true;
					// PrevTransType records the transaction type in effect before the screen
					// changes to the item search layout.
					PrevTransType = CurrTransType;
					CurrScreenLayout = screenLayout.ItemSearch;
					SetButtonBarState();
					grdItemSearch.Focus();
					if (grdItemSearch.RowCount > 0) grdItemSearch.CurrentCell = grdItemSearch[0, 0];
				}
			}

			// With no match and no search results, the search layout still opens with the code
			// filled in. A webcam scan hides Rightflyout instead of removing a grid row.
			if (!isItemAdded & !isItemSearched) {
				CurrScreenLayout = screenLayout.ItemSearch;
				SetButtonBarState();
				txtItemSearch.Text = itemCode;
				grdItemSearch.Focus();
				if (isScannedFromWebcam) {
					Rightflyout.Visible = false;
				} else {
					RemoveSelectedGridItem();
				}
			}
		}
		/// <summary>
		/// Runs the command the caller prepared and prices the first returned row. It then fills a
		/// grid row and appends any linked-item description rows. It returns true whenever a
		/// product row was returned, even if the under-cost rule then refuses it, so the caller
		/// does not fall back to searching.
		/// </summary>
		private bool AddItemFoundToGrid(bool isScannedFromWebcam, string itemCode, bool isPriceEmbeddedItem) {
			string strParentID = string.Empty;
			bool isItemAdded = false;

			bool isCorrectItem = true;
			// drMySql is a shared reader field; it is closed in the finally block and again before
			// the linked-items query reuses it.
			drMySql = cmmMySql.ExecuteReader();
			try {
			if (drMySql.HasRows) {
				isItemAdded = true;
				drMySql.Read();

				decimal newCostPrice = drMySql.GetDecimal("CostPrice");
				decimal newSellingPrice = drMySql.GetDecimal("SellingPrice");
				decimal newUnitPrice = 0;
				decimal newTaxRate = 0;

				if (Rightflyout.isVatRegistered)
					newTaxRate = drMySql.GetDecimal("VatRate");

				decimal newTaxMultiplier = 0;
				decimal newListPromotionPrice = drMySql.GetDecimal("PriceInclOnPromotion");
				decimal newSellingPromotionPrice = newListPromotionPrice;

				// The Exclusive selling promotion price
				if (Rightflyout.isVatRegistered & newTaxRate > 0)
					newSellingPromotionPrice = Math.Round((newListPromotionPrice / (1 + (newTaxRate / 100))), 2);

				if (isPriceEmbeddedItem) {
					// if this is a price embedded barcode get the selling price from the barcode
					// this item will not take any promotions as it is a promtion in itself

					// Convert 01234 to 123.4, 01040 to 104.0
					newUnitPrice = Convert.ToDecimal(itemCode.Substring(itemCode.Length - 6, 5)) / 100;

					// Reduce the price excl Vat
					newSellingPrice = newUnitPrice / (1 + (newTaxRate / 100));

					// Sets up the tax multiplier
					newTaxMultiplier = newUnitPrice * (newTaxRate / (newTaxRate + 100));
				} else {
					if (CurrTransType == transType.ibt) {
						// No selling prices, no dps, no tax applied
						newSellingPrice = newCostPrice;
						newUnitPrice = newCostPrice;
					} else {
						if (confShowExcl) {
							// Excl Price without the promotion
							newUnitPrice = Math.Round(newSellingPrice, 2);

							if (OverrideRule != overrideRules.normal) {
								// Under an override rule the lower of the override price and the
								// normal exclusive price is used.
								decimal altUnitPrice = GetOverrideUnitPriceExcl(Math.Round(newSellingPrice, 2), newCostPrice);

								if (altUnitPrice < newUnitPrice)
									newUnitPrice = altUnitPrice;
							}

							// Evaluate it against the promotion if there is one, and if its cheaper
							if ((newSellingPromotionPrice != 0) & (newSellingPromotionPrice < newUnitPrice)) {
								newUnitPrice = newSellingPromotionPrice;
							}

							newTaxMultiplier = newUnitPrice * (newTaxRate / 100);
						} else {
							// Incl Price without the promotion
							newUnitPrice = drMySql.GetDecimal("SellingPriceIncl");

							if (OverrideRule != overrideRules.normal) {
								// The override is calculated on the exclusive price and converted
								// back to inclusive. For example, 115 at 15% becomes 100 excl; an
								// override of 90 excl becomes 103.5 incl, which replaces 115.
								decimal lExclUnitPrice = newUnitPrice / (1 + (newTaxRate / 100));
								decimal lAltUnitPriceExcl = GetOverrideUnitPriceExcl(lExclUnitPrice, newCostPrice);
								decimal lAltUnitPriceIncl = lAltUnitPriceExcl * (1 + (newTaxRate / 100));

								if (lAltUnitPriceIncl < newUnitPrice)
									newUnitPrice = lAltUnitPriceIncl;
							}

							// Evaluate it against the promotion if there is one, and if its cheaper
							if ((newListPromotionPrice != 0) & (newListPromotionPrice < newUnitPrice))
								newUnitPrice = newListPromotionPrice;

							// Inclusive prices are passed through RoundOffValue, except on acc_inv
							// transactions.
							if (CurrTransType != transType.acc_inv) newUnitPrice = RoundOffValue(newUnitPrice);

							newTaxMultiplier = newUnitPrice * (newTaxRate / (newTaxRate + 100));
						}
					}
				}

				// The under-cost test compares newSellingPrice, the exclusive list price or the
				// barcode price less tax, with the cost. It does not use the promotion-adjusted
				// unit price.
				if (drMySql.GetString("IsProduct") == "1") {
					if (newSellingPrice < newCostPrice) {
						if (UnderCostOptions == ucOptions.prevent | UnderCostOptions == ucOptions.warn) {
							ShowDefaultUnderCostMessage(drMySql.GetString("ProductCode"));
							if (UnderCostOptions == ucOptions.prevent) {
								// In prevent mode no row is filled. The current grid row is
								// removed, and Home and Page Down move the cursor to the first
								// column of the last row.
								isCorrectItem = false;
								if (!isScannedFromWebcam) {
									RemoveSelectedGridItem();
									SendKeys.Send("{HOME}");
									SendKeys.Send("{PGDN}");
								}
							}
						}
					}
				}

				if (isCorrectItem) {
					strParentID = drMySql.GetString("ProductID");
					int rowIndex = 0;

					// A webcam scan inserts a new row above the last row; otherwise the item fills
					// the row the cursor is on.
					if (isScannedFromWebcam) {
						rowIndex = grdTrans.Rows.Count - 1;
						grdTrans.Rows.Insert(grdTrans.Rows.Count - 1);
						grdTrans[cItemCode.Index, rowIndex].Value = itemCode;
					} else {
						rowIndex = grdTrans.CurrentCell.RowIndex;
					}

					if (isPriceEmbeddedItem)
						grdTrans[cItemCode.Index, rowIndex].Value = itemCode.Substring(0, 7);
					else
						grdTrans[cItemCode.Index, rowIndex].Value = drMySql.GetString("ProductCode");

					grdTrans[cDescription.Index, rowIndex].Value = drMySql.GetString("Description");

					decimal newQty = 1;
					if (isPriceEmbeddedItem) {
						grdTrans[cQty.Index, rowIndex].Value = newQty.ToString();
					} else {
						// A product flagged isNegativeItem is entered with a quantity of -1.
						int getIsNegativeItem = drMySql.GetInt32("isNegativeItem");
						if (getIsNegativeItem == 1)
							grdTrans[cQty.Index, rowIndex].Value = FormatQty("-1");
						else
							grdTrans[cQty.Index, rowIndex].Value = FormatQty("1");
					}
					grdTrans[cDiscount.Index, rowIndex].Value = "0";
					grdTrans[cCostPrice.Index, rowIndex].Value = drMySql.GetString("CostPrice");

					grdTrans[cUnitPrice.Index, rowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2);
					grdTrans[cTotal.Index, rowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2);
					grdTrans[cTaxRate.Index, rowIndex].Value = newTaxRate.ToString();
					grdTrans[cTotTax.Index, rowIndex].Value = newTaxMultiplier.ToString();
					grdTrans[cUnitTax.Index, rowIndex].Value = newTaxMultiplier.ToString();

					grdTrans[cProductID.Index, rowIndex].Value = drMySql.GetString("ProductID");
					grdTrans[cQtyAvailable.Index, rowIndex].Value = FormatQty(drMySql.GetString("QtyAvailable"));
					grdTrans[cIsProduct.Index, rowIndex].Value = drMySql.GetString("IsProduct");
					grdTrans[cMaxDiscount.Index, rowIndex].Value = drMySql.GetString("MaxDiscount");
					grdTrans[cOrigUnitPrice.Index, rowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2);

					// Save if it is On Promotion
					if (newListPromotionPrice != 0)
						grdTrans[cIsOnPromotion.Index, rowIndex].Value = "1";
					else
						grdTrans[cIsOnPromotion.Index, rowIndex].Value = "0";

					// Always update the Item value here so that other parts of program can get new or last edited item value
					if (ShowSidePanelPicture) {
						grdTrans[cPicName.Index, rowIndex].Value = drMySql.GetString("PictureName");
						picItem.Tag = drMySql.GetString("PictureName");
						LoadSidePanelPicture();
					}

					// Always update the Item value here so that other parts of program can get new or last edited item value
					if (ShowSidePanelNote) {
						grdTrans[cNote.Index, rowIndex].Value = drMySql.GetString("Note");
						lblNote.Text = drMySql.GetString("Note");
					}

					// Always update the Item Details value
					if (ShowSidePanelItemDetails) {
						grdTrans[cItemDetails.Index, rowIndex].Value = string.Format("Qty Available: {0}", drMySql.GetString("QtyAvailable"));
						UpdateSidePanelItemDetails(rowIndex);
					}

					Console.WriteLine("FindItem - Unit Tax: " + newTaxMultiplier.ToString());
					Console.WriteLine("FindItem - Unit Price: " + newUnitPrice.ToString());
					// The reader is closed before the side panel and recalculation calls below
					// run, because a MySQL connection allows only one open reader.
					drMySql.Close();

					if (showSidePanelAltItems) {
						LoadSidePanelAltItems(rowIndex);
					}

					SendKeys.Send("{UP}");
					SetCurrentCellAfterItemInsert(rowIndex);

					// Make sure each line item displays its value in multi lines
					if (grdTrans[cDescription.Index, rowIndex].EditedFormattedValue.ToString().Contains('\r')) grdTrans.AutoResizeRow(rowIndex);

					CalcNewRowTotal(rowIndex);
					CalcTotalDue();
				}
			}
			}
			finally {
			drMySql.Close();
			}

			// Linked-item descriptions for the product are added as extra rows, each holding only
			// a description.
			if (isItemAdded & isCorrectItem) {
				int lastRow = 0;
				cmmMySql.CommandText = string.Format("SELECT Description FROM linked_items WHERE LinkedItemID = 0 AND CompanyID = {0} AND MainItemID = {1}", companyID, strParentID);
				drMySql = cmmMySql.ExecuteReader();
				if (drMySql.HasRows) {
					lastRow = grdTrans.Rows.Count - 1;

					// Each Rows.Add adds a row at lastRow, which then advances so the next
					// description goes into the following row.
					while (drMySql.Read()) {
						grdTrans.Rows.Add();
						grdTrans[cDescription.Index, lastRow].Value = drMySql.GetString("Description");
						lastRow++;
					}
				}
				drMySql.Close();
			}

			return isItemAdded;
		}
		/// <summary>
		/// Each time a cell editor opens, grdTrans_KeyPress is hooked onto its KeyPress event.
		/// </summary>
		private void grdTrans_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
			e.Control.KeyPress += new KeyPressEventHandler(grdTrans_KeyPress);
		}
		/// <summary>
		/// Filters keys in the quantity, discount, unit price and total columns. Digits and control
		/// keys always pass, and only one '.' is allowed. A '-' is accepted only once in a
		/// quantity, and only when allowNegativeQtys is set. In unit price or total it is accepted
		/// only for non-product rows when isMultiUser is off. It is never accepted in the discount
		/// column.
		/// </summary>
		private void grdTrans_KeyPress(object sender, KeyPressEventArgs e) {
			if (grdTrans.CurrentCell.ColumnIndex == cQty.Index || grdTrans.CurrentCell.ColumnIndex == cDiscount.Index || grdTrans.CurrentCell.ColumnIndex == cUnitPrice.Index || grdTrans.CurrentCell.ColumnIndex == cTotal.Index) {
				if (e.KeyChar == '.') {
					if (grdTrans.CurrentCell.EditedFormattedValue.ToString().Contains('.')) e.Handled = true;
				} else if (e.KeyChar == '-') {
					if (grdTrans.CurrentCell.ColumnIndex == cQty.Index) {
						if (grdTrans.CurrentCell.EditedFormattedValue.ToString().Contains('-')) {
							e.Handled = true;
						} else {
							if (allowNegativeQtys) e.Handled = false;
							else e.Handled = true;
						}
					} else if (grdTrans.CurrentCell.ColumnIndex == cDiscount.Index) e.Handled = true;
					else if (grdTrans.CurrentCell.ColumnIndex == cUnitPrice.Index || grdTrans.CurrentCell.ColumnIndex == cTotal.Index) {
						if (!isMultiUser & grdTrans[cIsProduct.Index, grdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString() == "0") e.Handled = false;
						else e.Handled = true;
					} else e.Handled = true;
				} else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
					e.Handled = true;
				}
			}
		}
		/// <summary>
		/// A TextBox event handler that rewrites the box's text to two decimals through
		/// FormatToDecimal.
		/// </summary>
		private void FormatNumericTextBox(object sender, EventArgs e) {
			TextBox txt = (TextBox)sender;
			txt.Text = FormatToDecimal(txt.Text, 2);
		}
		/// <summary>
		/// Shows the standard under-cost message with an OK button.
		/// </summary>
		private void ShowDefaultUnderCostMessage(string itemCode) {
			ShowMessage(String.Format("Item {0} is under cost", itemCode), "The selling price is lower than its cost price", "&OK", String.Empty, true, false, false, MessageColor.Blue);
		}
		/// <summary>
		/// Shows the standard over-quantity message, naming the item and its available quantity.
		/// </summary>
		private void ShowDefaultOverQtyMessage(string itemCode, string qtyAvailable) {
			ShowMessage(String.Format("The Available qty for Item {0} is only {1}", itemCode, qtyAvailable), "The qty that you are trying to sell is less then the available qty", "&OK", String.Empty, true, false, false, MessageColor.Blue);
		}
	}
}
