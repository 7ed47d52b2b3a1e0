/*
 * Keeps three parts of the main form: a grid of component products and quantities that a
 * manufactured item is built from, the linked price boxes of the inventory page, and the colour
 * scheme. Component rows are loaded from and saved to the manufacture and manufacture_items
 * tables. Rows are filled from products by code or ID, and an estimated cost label holds the sum
 * of cost price times quantity. The price boxes recompute each other when focus leaves one, with
 * optional rounding of the VAT-inclusive price. All queries share cmmMySql and drMySql, so each
 * reader is closed before the next command runs.
 */
#region *** USING ***
using System;

using System.Data;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MySql.Data.MySqlClient;
using MySql.Data.Types;
using MyControls;

using System.Linq;
#endregion

namespace Program {
  /// <summary>
  /// Description of frmMain.
  /// </summary>
  public partial class frmMain : Form {
    #region *** MANUFACTURING ***
    /// <summary>
    /// Fills the grid's current row from the active product whose code was typed, or removes that
    /// row when no such product exists. The quantity is taken from txtCaseQty rather than from the
    /// product row.
    /// </summary>
    private void FindManufactureItem(string itemCode) {
      bool itemExists = false;

      // companyID is formatted into the text, while the typed code goes in as a parameter.
      cmmMySql.CommandText = String.Format("SELECT ProductCode, ProductID, Description, CostPrice, SellingPrice, SellingPriceIncl FROM products WHERE CompanyID = {0} AND ProductCode = @itemCode AND `Status` = 'Active'", companyID);
      cmmMySql.Parameters.Clear();
      cmmMySql.Parameters.AddWithValue("@itemCode", itemCode);
      drMySql = cmmMySql.ExecuteReader();
      // Parameters are cleared as soon as the reader is open, so the next command built on the
      // shared cmmMySql starts with none.
      cmmMySql.Parameters.Clear();
      if (drMySql.HasRows) {
        itemExists = true;

        drMySql.Read();
        int rowIndex = 0;

        // save data grid index
        rowIndex = grdManufactureItem.CurrentCell.RowIndex;

        // fill in all the items details
        grdManufactureItem[cManufactureItem_ID.Index, rowIndex].Value = drMySql.GetString("ProductID");
        grdManufactureItem[cManufactureItem_Code.Index, rowIndex].Value = drMySql.GetString("ProductCode");
        grdManufactureItem[cManufactureItem_Description.Index, rowIndex].Value = drMySql.GetString("Description");
        // Spaces are stripped before conversion, as everywhere in this file, so text produced by
        // FormatQty can be read back as a number.
        grdManufactureItem[cManufactureItem_Qty.Index, rowIndex].Value = FormatQty(Convert.ToDecimal(txtCaseQty.Text.Replace(" ", "")));
        // Prices are stored as the strings read from the database; CalcTotEstimatedCost and
        // SaveManufactureItems convert them back with Convert.ToDecimal.
        grdManufactureItem[cManufactureItem_CostPrice.Index, rowIndex].Value = drMySql.GetString("CostPrice");
        grdManufactureItem[cManufactureItem_SellingPrice.Index, rowIndex].Value = drMySql.GetString("SellingPrice");
        grdManufactureItem[cManufactureItem_SellingPriceIncl.Index, rowIndex].Value = drMySql.GetString("SellingPriceIncl");

        // update the estimated cost with the new quantity.
        lblManufactureEstimatedCost.Text = FormatToDecimal((drMySql.GetDecimal("CostPrice") * Convert.ToDecimal(grdManufactureItem[cManufactureItem_Qty.Index, rowIndex].EditedFormattedValue.ToString())).ToString(), 2, false);

        // cursor to cell qty
        grdManufactureItem.CurrentCell = grdManufactureItem[cManufactureItem_Qty.Index, rowIndex];
        // With the current cell now on the quantity column, an Up-arrow keystroke is queued to
        // whichever control has focus.
        SendKeys.Send("{UP}");
      }
      // The reader is closed on both paths before anything else runs, because the connection
      // cannot serve another command while a reader is open on it.
      drMySql.Close();

      // deletes the row if item does not exist anymore in the products table.
      if (!itemExists) {
        ShowMessage("Cannot find this item: " + itemCode, "This item either does not exist anymore or has never existed.\nIf it's a new item, click on Items to create it.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
        // The label set above reflects only this row; the CellValueChanged handler overwrites it
        // with the full total after this method returns.
        RemoveSelectedManufactureItem();
      }
    }

    /// <summary>
    /// Deletes the row under the cursor and puts the cursor on the code cell of the new-entry row.
    /// Nothing happens when the grid has one row or none.
    /// </summary>
    private void RemoveSelectedManufactureItem() {
      if (grdManufactureItem.Rows.Count  > 1) {
        // The grid does not allow removing its uncommitted new row. So when the cursor sits there,
        // the row just above it, the last filled one, is removed instead.
        if (grdManufactureItem.CurrentRow.Index == grdManufactureItem.NewRowIndex) {
          grdManufactureItem.Rows.RemoveAt(grdManufactureItem.CurrentRow.Index - 1);
        } else {
          grdManufactureItem.Rows.Remove(grdManufactureItem.CurrentRow);
        }
        grdManufactureItem.CurrentCell = grdManufactureItem[cManufactureItem_Code.Index, grdManufactureItem.NewRowIndex];
      }
    }

    /// <summary>
    /// Rebuilds the grid in two passes. The first inserts one row per saved component, holding only
    /// ID and quantity. The second fetches code, description and prices from products for each row
    /// and sums the estimated cost. Example: components at cost 10.50 with qty 2 and cost 4 with
    /// qty 1 give 25.00.
    /// </summary>
    private void LoadManufactureItems(int itemID) {
      int itemCounter = 0;
      decimal totEstimatedCost = 0;

      grdManufactureItem.Rows.Clear();

      cmmMySql.CommandText = String.Format("SELECT LinkedItemID, LinkedItemQty FROM manufacture_items WHERE CompanyID = {0} AND ManufactureItemID = {1}", companyID, itemID);
      drMySql = cmmMySql.ExecuteReader();
      if (drMySql.HasRows) {
        // After Clear, the only row left is the new-entry row, so this is its index. Each Insert
        // at Count - 1 places a row before it, at exactly this index.
        int rowIndex = grdManufactureItem.Rows.Count - 1;
        while (drMySql.Read()) {
         grdManufactureItem.Rows.Insert(grdManufactureItem.Rows.Count - 1);
          grdManufactureItem[cManufactureItem_ID.Index, rowIndex].Value = drMySql.GetString("LinkedItemID");
          grdManufactureItem[cManufactureItem_Qty.Index, rowIndex].Value = FormatQty(drMySql.GetDecimal("LinkedItemQty"));
          rowIndex += 1;
          itemCounter += 1;
        }
      }
      // The first reader must be closed before the per-row product queries below reuse the
      // command.
      drMySql.Close();

      // we manually get the code and description from products because we cannot guarantee that the item hasn't changed and to reduce the number of updates
      foreach (DataGridViewRow row in grdManufactureItem.Rows) {
        // Rows with an empty or non-positive ID are skipped, which covers the new-entry row.
        if (grdManufactureItem[cManufactureItem_ID.Index, row.Index].EditedFormattedValue.ToString().Length > 0) {
          if (Convert.ToInt32(grdManufactureItem[cManufactureItem_ID.Index, row.Index].EditedFormattedValue.ToString()) > 0) {
            cmmMySql.CommandText = String.Format("SELECT ProductCode, Description, CostPrice, SellingPrice, SellingPriceIncl FROM products WHERE CompanyID = {0} AND ProductID = {1}", companyID, grdManufactureItem[cManufactureItem_ID.Index, row.Index].EditedFormattedValue.ToString());
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows) {
              while (drMySql.Read()) {
                grdManufactureItem[cManufactureItem_Code.Index, row.Index].Value = drMySql.GetString("ProductCode");
                grdManufactureItem[cManufactureItem_Description.Index, row.Index].Value = drMySql.GetString("Description");
                grdManufactureItem[cManufactureItem_CostPrice.Index, row.Index].Value = drMySql.GetString("CostPrice");
                grdManufactureItem[cManufactureItem_SellingPrice.Index, row.Index].Value = drMySql.GetString("SellingPrice");
                grdManufactureItem[cManufactureItem_SellingPriceIncl.Index, row.Index].Value = drMySql.GetString("SellingPriceIncl");

                // A product ID missing from products leaves that row without code or prices and
                // adds nothing to the total.
                totEstimatedCost += drMySql.GetDecimal("CostPrice") * Convert.ToDecimal(grdManufactureItem[cManufactureItem_Qty.Index, row.Index].EditedFormattedValue.ToString());
              }
            }
            // Closed inside the loop, since each row opens its own reader on the shared command.
            drMySql.Close();
          }
        }
      }
      lblManufactureEstimatedCost.Text = FormatToDecimal(totEstimatedCost.ToString(), 2, false);
    }

    /// <summary>
    /// Replaces the stored component list of itemID with the grid's rows in a single batched
    /// command, and first creates the manufacture header if needed. The estimated cost label is
    /// recomputed from the grid as the rows are written.
    /// </summary>
    private void SaveManufactureItems(int itemID) {
      StringBuilder strSQL = new StringBuilder();
      decimal totEstimatedCost = 0;

      // The header is only considered when the first grid row has a code, so a blank first row
      // means no header insert.
      if (grdManufactureItem.RowCount >= 1 & grdManufactureItem[cManufactureItem_Code.Index, 0].EditedFormattedValue.ToString().Length > 0) {
        bool manufactureRecordExists = false;
        // create the row in manufacture
        cmmMySql.CommandText = String.Format("SELECT IF(COUNT(ID) > 0, true, false) FROM manufacture WHERE ManufactureItemID = {0} AND CompanyID = {1}", itemID, companyID);
        // The query yields true or false, which Convert.ToBoolean reads, so the header is inserted
        // at most once per item and company.
        manufactureRecordExists = Convert.ToBoolean(cmmMySql.ExecuteScalar());
        if (!manufactureRecordExists) {
          strSQL.AppendFormat("INSERT INTO manufacture SET ManufactureItemID = {0}, CompanyID = {1};", itemID, companyID);
        }
      }
      // Existing component rows are always deleted first. An empty grid therefore saves as no
      // components, and resaving never duplicates rows.
      strSQL.AppendFormat("DELETE FROM manufacture_items WHERE CompanyID = {0} AND ManufactureItemID = {1};", companyID, itemID);

      cmmMySql.Parameters.Clear();
      foreach (DataGridViewRow row in grdManufactureItem.Rows) {
        if (grdManufactureItem[cManufactureItem_Code.Index, row.Index].EditedFormattedValue.ToString().Length > 0) {
          strSQL.Append("INSERT INTO manufacture_items SET ");
          strSQL.AppendFormat("ManufactureItemID = '{0}', ", itemID.ToString());
          // The row index is appended to each parameter name, e.g. @linkedItemID0 and
          // @linkedItemID3. This keeps names unique within the one batch holding every row's
          // INSERT.
          strSQL.AppendFormat("LinkedItemID = @linkedItemID{0}, ", row.Index);
          cmmMySql.Parameters.AddWithValue("@linkedItemID" + row.Index, grdManufactureItem[cManufactureItem_ID.Index, row.Index].EditedFormattedValue.ToString());
          strSQL.AppendFormat("LinkedItemQty = @linkedItemQty{0}, ", row.Index);
          cmmMySql.Parameters.AddWithValue("@linkedItemQty" + row.Index, grdManufactureItem[cManufactureItem_Qty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
          strSQL.AppendFormat("CompanyID = '{0}';", companyID);

          // This is the same cost times quantity sum as CalcTotEstimatedCost, taken over the same
          // rows that get saved.
          totEstimatedCost += Convert.ToDecimal(grdManufactureItem[cManufactureItem_CostPrice.Index, row.Index].EditedFormattedValue.ToString()) * Convert.ToDecimal(grdManufactureItem[cManufactureItem_Qty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
        }
      }

      // execute the query
      cmmMySql.CommandText = strSQL.ToString();
      // Header insert, delete and all inserts run as one multi-statement command in the order they
      // were appended.
      cmmMySql.ExecuteNonQuery();
      // Cleared after execution so the row parameters do not carry into the next query on
      // cmmMySql.
      cmmMySql.Parameters.Clear();

      lblManufactureEstimatedCost.Text = FormatToDecimal(totEstimatedCost.ToString(), 2, false);
    }

    /*************************/
    /*** Manufacture EVENT ***/
    /*************************/
    void GrdManufacturing_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
      if (e.ColumnIndex == cManufactureItem_Code.Index) {
        // isEndingGridEdit is set around EndEdit because committing the edit raises this event
        // again. The flag makes that nested call fall through instead of starting a second lookup.
        if (e.RowIndex >= 0 && grdManufactureItem.IsCurrentCellInEditMode && !isEndingGridEdit) {
          // The typed code is read before EndEdit commits it (see GrdLinkedItems_CellValueChanged).
          string typedCode = grdManufactureItem[cManufactureItem_Code.Index, e.RowIndex].EditedFormattedValue.ToString();
          isEndingGridEdit = true;
          grdManufactureItem.EndEdit();
          grdManufactureItem.CurrentCell = grdManufactureItem[cManufactureItem_Code.Index, e.RowIndex];
          isEndingGridEdit = false;
          // Only react to typing in the code cell; values set in code, as LoadManufactureItems
          // does, also raise this event and must not trigger a lookup. The lookup runs on the
          // edited row once Mono has finished with the key (see GrdStockTake_CellValueChanged):
          // an unknown code's row removed before that leaves a blank row, which as the first row
          // keeps the manufacture header from being saved.
          BeginInvoke(new Action(() => {
            // The cursor is put back on the edited row's code cell because FindManufactureItem
            // fills and reads the row under CurrentCell.
            grdManufactureItem.CurrentCell = grdManufactureItem[cManufactureItem_Code.Index, e.RowIndex];
            FindManufactureItem(typedCode);
            // The total is recomputed over all rows, replacing the single-row cost that
            // FindManufactureItem wrote.
            lblManufactureEstimatedCost.Text = FormatToDecimal(CalcTotEstimatedCost().ToString(), 2, false);
          }));
        }
      }
    }
    
    /// <summary>
    /// Remembers the code and quantity held before editing begins, so an invalid quantity can be
    /// put back in CellEndEdit. Descriptions come from products and cannot be edited.
    /// </summary>
    void GrdManufacturing_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
      if (e.ColumnIndex == cManufactureItem_Code.Index) {
        prevManufactureItemCode = grdManufactureItem[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
      } else if (e.ColumnIndex == cManufactureItem_Description.Index) {
          e.Cancel = true;
      } else if (e.ColumnIndex == cManufactureItem_Qty.Index) {
          prevManufactureQty = grdManufactureItem[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
      }
    }
    
    /// <summary>
    /// An empty or non-numeric quantity is not allowed: the edit is cancelled and the quantity held
    /// before editing is put back.
    /// </summary>
    void GrdManufacturing_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
        // The test is on the current cell's column, not e.ColumnIndex, so it assumes the cursor is
        // still on the cell that ended editing.
        if (grdManufactureItem.CurrentCell.ColumnIndex == cManufactureItem_Qty.Index) {
          decimal enteredQty;
          // TryParse uses the current culture. The KeyPress filter below lets only digits and one
          // '.' reach this point by typing.
          if (!decimal.TryParse(grdManufactureItem[cManufactureItem_Qty.Index, e.RowIndex].EditedFormattedValue.ToString(), out enteredQty)) {
            grdManufactureItem.CancelEdit();
            grdManufactureItem[e.ColumnIndex, e.RowIndex].Value = prevManufactureQty;
          } else {
            // A valid entry is written back as the edited text, and the total is refreshed with
            // the new quantity.
            grdManufactureItem[cManufactureItem_Qty.Index, e.RowIndex].Value = grdManufactureItem[cManufactureItem_Qty.Index, e.RowIndex].EditedFormattedValue.ToString();
            lblManufactureEstimatedCost.Text = FormatToDecimal(CalcTotEstimatedCost().ToString(), 2, false);
          }
      }
    }

    void GrdManufacturing_Enter(object sender, EventArgs e) {
      // While the grid has focus, selected rows use the same orange that SkinControl gives grids.
      grdManufactureItem.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
      grdManufactureItem.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
    }

    void GrdManufacturing_Leave(object sender, EventArgs e) {
      // On leaving, the selection colour falls back to the scheme background, so the selected row
      // no longer stands out.
      grdManufactureItem.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
      grdManufactureItem.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
    }

    void GrdManufacturing_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
      // Every time a cell editor is shown, keystrokes typed into it are routed to the quantity
      // filter below.
      e.Control.KeyPress += new KeyPressEventHandler(GrdManufacturing_KeyPress);
    }
    
    /// <summary>
    /// For the quantity column only, accepts digits, control keys such as Backspace, and a single
    /// '.'. Example: with "12." already typed, a second '.' is swallowed. A '-' is never accepted,
    /// so typed quantities cannot be negative.
    /// </summary>
    void GrdManufacturing_KeyPress(object sender, KeyPressEventArgs e) {
      if (grdManufactureItem.CurrentCell != null) {
        if (grdManufactureItem.CurrentCell.ColumnIndex == cManufactureItem_Qty.Index) {
          if (e.KeyChar == '.') {
            if (grdManufactureItem.CurrentCell.EditedFormattedValue.ToString().Contains('.')) e.Handled = true;
          } else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))) {
            e.Handled = true;
          }
        }
      }
    }

    /// <summary>
    /// Sums cost price times quantity over rows that have a code. Example: cost 3.00 with qty 4 and
    /// cost 2.50 with qty 2 give 17.00. Both cells are converted without stripping spaces.
    /// </summary>
    private decimal CalcTotEstimatedCost() {
      decimal totCost = 0;
      decimal unitCost = 0;
      decimal newQty = 0;

      foreach (DataGridViewRow row in grdManufactureItem.Rows) {
        if (grdManufactureItem[cManufactureItem_Code.Index, row.Index].EditedFormattedValue.ToString().Length > 0) {
          unitCost = Convert.ToDecimal(grdManufactureItem[cManufactureItem_CostPrice.Index, row.Index].EditedFormattedValue.ToString());
          newQty = Convert.ToDecimal(grdManufactureItem[cManufactureItem_Qty.Index, row.Index].EditedFormattedValue.ToString());
          totCost += unitCost * newQty;
        }
      }
      return totCost;
    }

    #endregion

    #region *** INVENTORY ***
    private void OptProduct_CheckedChanged(object sender, EventArgs e) {
      // a service does not have stock, all other controls are not required for a service
      if (optService.Checked & (Convert.ToDecimal(txtQty.Text.Replace(" ", "")) != 0)) {
        // A service is not allowed to hold stock, so switching to service is refused while the
        // quantity is non-zero.
        ShowMessage("Check Qty Available", "The item cannot be changed to a service if it has stock.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
        // Setting the product option back undoes the user's choice, and the field visibility is
        // left as it was.
        optProduct.Checked = true;
      } else {
        // Quantity, cost, markup and GP controls appear only for a product; a service hides them
        // all.
        lblQty.Visible = optProduct.Checked; txtQty.Visible = optProduct.Checked;
        lblCostPrice.Visible = optProduct.Checked; txtCostPrice.Visible = optProduct.Checked;
        lblMup.Visible = optProduct.Checked; txtMup.Visible = optProduct.Checked; lblMupPerc.Visible = optProduct.Checked;
        lblGP.Visible = optProduct.Checked;

        if (optProduct.Checked) lblProductCode.Text = "Product Code"; else lblProductCode.Text = "Service Code";
        // Focus returns to the code box so the code can be checked against the chosen type.
        txtItemCode.Focus();
      }
    }

    /// <summary>
    /// In add or edit mode, when the code differs from origItemCode, warns if another active
    /// product already uses it.
    /// </summary>
    private void TxtProductCode_Leave(object sender, EventArgs e) {
      // check if product exist
      if (btnAdd.Checked | btnEdit.Checked) {
        if (txtItemCode.Text != origItemCode) {
          cmmMySql.CommandText = String.Format("SELECT ProductID FROM products WHERE CompanyID = {0} AND ProductCode = @itemCode AND `Status` = 'Active'", companyID);
          cmmMySql.Parameters.Clear();
          cmmMySql.Parameters.AddWithValue("@itemCode", txtItemCode.Text);
              // ExecuteScalar returns the first matching ProductID, or null when there is none,
              // which Convert.ToInt32 turns into 0. Any match with a positive ID therefore counts
              // as taken.
              int count = Convert.ToInt32(cmmMySql.ExecuteScalar());
              cmmMySql.Parameters.Clear();
              if (count > 0) {
                lblItemExist.Visible = true;
                // The warning keeps focus on the code box with its text selected, ready to be
                // retyped.
                txtItemCode.Focus();
                txtItemCode.SelectAll();
              } else lblItemExist.Visible = false;
        } else lblItemExist.Visible = false;
      }
    }

    /// <summary>
    /// Each numeric box follows the same pattern. Enter remembers the current text and selects it,
    /// KeyPress admits only digits, control keys and one '.', and Leave restores the remembered
    /// text when the box is empty.
    /// </summary>
    private void TxtQty_Enter(object sender, EventArgs e) {
      origQty = txtQty.Text;
      txtQty.SelectAll();
    }

    private void TxtQty_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '.') {
        if (txtQty.Text.Contains('.')) e.Handled = true;
      } else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))) {
        e.Handled = true;
      }
    }

    private void TxtQty_Leave(object sender, EventArgs e) {
      decimal enteredQty;
      // Text that is empty or does not parse after removing spaces is replaced by the value held
      // on entry. Otherwise it is reformatted by FormatQty.
      if (txtQty.Text.Length == 0 || !decimal.TryParse(txtQty.Text.Replace(" ", ""), out enteredQty)) txtQty.Text = origQty;
      else txtQty.Text = FormatQty(enteredQty);
    }

    private void TxtMaxDiscount_Enter(object sender, EventArgs e) {
      origMaxDiscount = txtMaxDiscount.Text;
      txtMaxDiscount.SelectAll();
    }

    private void TxtMaxDiscount_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '.') {
        if (txtMaxDiscount.Text.Contains('.')) e.Handled = true;
      } else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))) {
        e.Handled = true;
      }
    }

    private void TxtMaxDiscount_Leave(object sender, EventArgs e) {
      // An emptied box takes back its earlier value. Any other text is reformatted to two
      // decimals.
      if (txtMaxDiscount.Text.Length == 0) txtMaxDiscount.Text = origMaxDiscount;
      else txtMaxDiscount.Text = FormatToDecimal(txtMaxDiscount.Text, 2, true);

      // calc GP
      if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) > 0) {
        // GP, including GP after the maximum discount, is recomputed only when cost and selling
        // price are both positive.
        CalcGP();
      }
    }

    private void TxtCostPrice_Enter(object sender, EventArgs e) {
      origCostPrice = txtCostPrice.Text;
      txtCostPrice.SelectAll();
    }

    private void TxtCostPrice_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '.') {
        if (txtCostPrice.Text.Contains('.')) e.Handled = true;
      } else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))) {
        e.Handled = true;
      }
    }
    
    private void TxtCostPrice_Leave(object sender, EventArgs e) {
      // An emptied box takes back its earlier value before the price check runs.
      if (txtCostPrice.Text.Length == 0) txtCostPrice.Text = origCostPrice;
      else txtCostPrice.Text = FormatToDecimal(txtCostPrice.Text, 2, true);

      // calc selling prices only if costprice and mup > 0
      if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtMup.Text.Replace(" ", "")) > 0) CalcSellingPrices();
    }
    
    private void TxtMup_Enter(object sender, EventArgs e) {
      origMup = txtMup.Text;
      txtMup.SelectAll();
    }

    private void TxtMup_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '.') {
        if (txtMup.Text.Contains('.')) e.Handled = true;
      } else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))) {
        e.Handled = true;
      }
    }

    private void TxtMup_Leave(object sender, EventArgs e) {
      if (txtMup.Text.Length == 0) txtMup.Text = origMup;
      else txtMup.Text = FormatToDecimal(txtMup.Text, 2, true);

      // A new markup recomputes both selling prices and then GP, which depends on the new selling
      // price.
      if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtMup.Text.Replace(" ", "")) > 0) {
        CalcSellingPrices();
        CalcGP();
      }
    }
    
    private void TxtSellingPrice_Enter(object sender, EventArgs e) {
      origSelling = txtSellingPrice.Text;
      txtSellingPrice.SelectAll();
    }

    private void TxtSellingPrice_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '.') {
        if (txtSellingPrice.Text.Contains('.')) e.Handled = true;
      } else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))) {
        e.Handled = true;
      }
    }

    private void TxtSellingPrice_Leave(object sender, EventArgs e) {
      if (txtSellingPrice.Text.Length == 0) txtSellingPrice.Text = origSelling;
      else txtSellingPrice.Text = FormatToDecimal(txtSellingPrice.Text, 2, true);

      // The inclusive price is derived from the exclusive one. Example: 10.00 with VAT 15 gives
      // 11.50.
      decimal vatRate = Convert.ToDecimal(txtVAT.Text.Replace(" ", ""));
      decimal newSelling = Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", ""));
      decimal newSellingIncl = newSelling * (1 + (vatRate / 100));
      // round off value
      if (RoundToValue > 0) {
        // With rounding active, the inclusive price is rounded down and the exclusive price is
        // derived back from it. Example: with RoundToValue 20, 11.50 becomes 11.40, and 11.40 /
        // 1.15 gives about 9.91.
        decimal roundedOffValue = RoundOffValue(newSellingIncl);
        txtSellingIncl.Text = FormatToDecimal(roundedOffValue.ToString(), 2, true);
        txtSellingPrice.Text = FormatToDecimal((roundedOffValue / (1 + (vatRate / 100))).ToString(), 2, false);
      } else {
        txtSellingIncl.Text = FormatToDecimal(newSellingIncl.ToString(), 2, true);
      }

      // Markup is recomputed before GP so both reflect the final selling price.
      if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) > 0) {
        CalcMup();
        CalcGP();
      }
    }
    
    private void TxtVAT_Enter(object sender, EventArgs e) {
      origVatRate = txtVAT.Text;
      txtVAT.SelectAll();
    }

    private void TxtVAT_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '.') {
        if (txtVAT.Text.Contains('.')) e.Handled = true;
      } else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))) {
        e.Handled = true;
      }
    }
    
    /// <summary>
    /// Recomputes the inclusive price from the exclusive one with the new rate. With a rate of 0,
    /// the inclusive price is a copy of the exclusive text.
    /// </summary>
    private void TxtVAT_Leave(object sender, EventArgs e) {
      if (txtVAT.Text.Length == 0) txtVAT.Text = origVatRate;

      if (txtSellingPrice.Text.Length > 0) {
        // txtVAT is converted here without removing spaces, unlike the other boxes.
        if ((Convert.ToDecimal(txtVAT.Text)) > 0) txtSellingIncl.Text = FormatToDecimal((Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) * (1 + (Convert.ToDecimal(txtVAT.Text) / 100))).ToString(), 2, true);
        else txtSellingIncl.Text = txtSellingPrice.Text;
      }
    }

    private void TxtSellingIncl_Enter(object sender, EventArgs e) {
      origSellingIncl = txtSellingIncl.Text;
      txtSellingIncl.SelectAll();
    }

    private void TxtSellingIncl_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '.') {
        if (txtSellingIncl.Text.Contains('.')) e.Handled = true;
      } else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))) {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Works backwards from an entered VAT-inclusive price to the exclusive price, then refreshes
    /// markup and GP.
    /// </summary>
    private void TxtSellingIncl_Leave(object sender, EventArgs e) {
      if (txtSellingIncl.Text.Length == 0) txtSellingIncl.Text = origSellingIncl;

      decimal newSellingIncl = Convert.ToDecimal(txtSellingIncl.Text.Replace(" ", ""));
      decimal vatRate = Convert.ToDecimal(txtVAT.Text.Replace(" ", ""));

      if (RoundToValue > 0) {
        decimal roundedOffValue = RoundOffValue(newSellingIncl);
        txtSellingIncl.Text = FormatToDecimal(roundedOffValue.ToString(), 2, false);
        // The rounded inclusive price is what is kept; the exclusive price follows from it, so the
        // two stay consistent at the given VAT rate.
        txtSellingPrice.Text = FormatToDecimal((roundedOffValue / (1 + (vatRate / 100))).ToString(), 2, false);
      } else {
        // Example: 11.50 with VAT 15 gives 11.50 / 1.15 = 10.00.
        decimal newSelling = newSellingIncl / (1 + (vatRate / 100));
        txtSellingPrice.Text = FormatToDecimal(newSelling.ToString(), 2, true);
        txtSellingIncl.Text = FormatToDecimal(txtSellingIncl.Text, 2, true);
      }

      if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) > 0) {
        CalcMup();
        CalcGP();
      }
    }

    /// <summary>
    /// Prices the item from cost and markup. Nothing changes when cost is zero or negative.
    /// </summary>
    private void CalcSellingPrices() {
      if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0) {
        decimal costPrice = Convert.ToDecimal(txtCostPrice.Text.Replace(" ", ""));
        decimal mup = 1 + (Convert.ToDecimal(txtMup.Text.Replace(" ", "")) / 100);
        decimal vatRate = Convert.ToDecimal(txtVAT.Text);

        if (RoundToValue > 0) {
          // Example: cost 8.00 with markup 25 and VAT 15 gives 8 × 1.25 × 1.15 = 11.50 inclusive.
          decimal sellingIncl = costPrice * mup * (1 + (vatRate / 100));
          decimal roundedOffValue = RoundOffValue(sellingIncl);
          decimal newSelling = roundedOffValue / (1 + (vatRate / 100));
          // recalc new mark up
          decimal newMup = ((newSelling - costPrice) / costPrice) * 100;

          txtMup.Text = FormatToDecimal(newMup.ToString(), 2, false);
          txtSellingIncl.Text = FormatToDecimal(roundedOffValue.ToString(), 2, false);
          txtSellingPrice.Text = FormatToDecimal(newSelling.ToString(), 2, false);
        } else {
          decimal sellingPrice = costPrice * mup;
          txtSellingPrice.Text = FormatToDecimal(sellingPrice.ToString(), 2, true);
          // Without rounding, the inclusive price is cost × markup × (1 + VAT/100), or a copy of
          // the exclusive text when VAT is 0.
          if (Convert.ToDecimal(txtVAT.Text) > 0) txtSellingIncl.Text = FormatToDecimal(((costPrice * mup) * (1 + (vatRate / 100))).ToString(), 2, true);
          else txtSellingIncl.Text = txtSellingPrice.Text;
        }
      }
    }

    /// <summary>
    /// Markup is profit as a share of cost. Example: cost 8.00 and selling 10.00 give 25.00. A zero
    /// cost writes 0.00 to both markup fields instead of dividing.
    /// </summary>
    private void CalcMup() {
      decimal costPrice = Convert.ToDecimal(txtCostPrice.Text.Replace(" ", ""));
      decimal sellingPrice = Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", ""));

      if (costPrice != 0) {
        decimal mup = ((sellingPrice - costPrice) / costPrice) * 100;
        txtMup.Text = FormatToDecimal(mup.ToString(), 2, true);
        LblPriceOverride_CurrentMup.Text = FormatToDecimal(mup.ToString(), 2, true);
      } else {
        txtMup.Text = "0.00";
        LblPriceOverride_CurrentMup.Text = "0.00";
      }
    }

    /// <summary>
    /// GP is profit as a share of selling price. Example: cost 8.00 and selling 10.00 give 20.00 %.
    /// </summary>
    private void CalcGP() {
      decimal costPrice = Convert.ToDecimal(txtCostPrice.Text.Replace(" ", ""));
      decimal sellingPrice = Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", ""));
      decimal maxDiscount = Convert.ToDecimal(txtMaxDiscount.Text.Replace(" ", ""));

      if (sellingPrice != 0) {
        decimal margin = ((sellingPrice - costPrice) / sellingPrice) * 100;
        lblGP.Text = string.Format("GP: {0} %", FormatToDecimal(margin.ToString(), 2, true));
        LblPriceOverride_CurrentGp.Text = FormatToDecimal(margin.ToString(), 2, true);

        // after discount
        if (maxDiscount > 0) {
          // Example: a maximum discount of 10 lowers 10.00 to 9.00, so GP after discount is (9 -
          // 8) / 9 × 100 = 11.11 %.
          decimal discPrice = sellingPrice - (sellingPrice * (maxDiscount / 100));
          lblGP_AfterDiscount.Text = string.Format("GP: {0} %", FormatToDecimal((((discPrice - costPrice) / discPrice) * 100).ToString(), 2, true));
        } else lblGP_AfterDiscount.Text = lblGP.Text;
      } else {
        lblGP.Text = "GP: 0.00 %";
        LblPriceOverride_CurrentGp.Text = "0.00";
      }
    }

    /// <summary>
    /// Rounds the cents down to a multiple of RoundToValue, e.g. 12.37 with 5 gives 12.35. A value
    /// is only changed when its text has at least two decimal digits; any other value is returned as
    /// it is.
    /// </summary>
    private decimal RoundOffValue(decimal value) {
      // value.ToString() uses the current culture. When its decimal separator is not '.', the text
      // holds no '.' and the value is returned unchanged.
      if (RoundToValue > 0 & value.ToString().Contains(".")) {
        string[] valueArray = value.ToString().Split(new char[] {'.'});
        if (valueArray[1].Length >= 2) { 
          // 1st item = numbers before the decimal place
          // 2nd item = numbers after the decimal place
          decimal priceCents = Convert.ToDecimal(valueArray[1].Substring(0, 2));

          // Floor of cents over RoundToValue, times RoundToValue, gives the largest multiple not
          // above the cents. Example: cents 15 with RoundToValue 20 gives 0, so 12.15 becomes
          // 12.0.
          int newValue = ((int)Math.Floor((decimal)priceCents / RoundToValue)) * RoundToValue;

          // Below 10 cents the result is also below 10, so a leading zero is needed. Example:
          // 12.07 with 5 gives "12.0" + "5" = 12.05.
          if (priceCents < 10) {
            return Convert.ToDecimal(valueArray[0] + ".0" + newValue.ToString().Replace(" ", ""));
          } else {
            return Convert.ToDecimal(valueArray[0] + "." + newValue.ToString().Replace(" ", ""));
          }
        } else {
          return value;
        }
      } else return value;
    }
    #endregion

    #region *** SKIN ***
    /// <summary>
    /// Recursively applies the scheme colours to a control tree. Buttons, lists, options, check
    /// boxes and grids are coloured; any other control is recursed into. Type tests are exact, so
    /// subclasses of these types are recursed into, not coloured.
    /// </summary>
    private void SkinControl(Control control) {
      if (control.GetType() == typeof(TabPage)) {
        control.BackColor = schemeBackColor;
      }
      foreach (Control c in control.Controls) {
          if (c.GetType() == typeof(Button)) {
            // These six buttons get the button colour; every other button gets the background
            // colour.
            if (c.Name == btnPicAssign.Name | c.Name == btnPicClear.Name | c.Name == btnAddOne.Name | c.Name == btnAddAll.Name | c.Name == btnRemoveOne.Name | c.Name == btnRemoveAll.Name) { 
              c.BackColor = schemeButtonColor;
            } else {
              c.BackColor = schemeBackColor;
            }
            ((Button)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
            ((Button)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
          } else if (c.GetType() == typeof(ListView) | c.GetType() == typeof(ListBox)) {
              // Lists are lightened by 5 per channel against the background.
              c.BackColor = StyleColorPlusX(5, schemeBackColor);
          } else if (c.GetType() == typeof(RadioButton)) {
            c.BackColor = schemeBackColor;
            ((RadioButton)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
            ((RadioButton)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
            ((RadioButton)c).FlatAppearance.CheckedBackColor = schemeCheckedColor;
          } else if (c.GetType() == typeof(CheckBox)) {
              c.BackColor = schemeBackColor;
              ((CheckBox)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
              ((CheckBox)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
              ((CheckBox)c).FlatAppearance.CheckedBackColor = schemeCheckedColor;
          } else if (c.GetType() == typeof(DataGridView)) {
            ((DataGridView)c).BackgroundColor = schemeButtonColor;
            ((DataGridView)c).ColumnHeadersDefaultCellStyle.BackColor = schemeButtonColor;
            ((DataGridView)c).AlternatingRowsDefaultCellStyle.BackColor = StyleColorPlusX(10, schemeBackColor);
            ((DataGridView)c).AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
            ((DataGridView)c).AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            ((DataGridView)c).RowsDefaultCellStyle.BackColor = StyleColorPlusX(20, schemeBackColor);
            ((DataGridView)c).RowsDefaultCellStyle.ForeColor = Color.White;
            ((DataGridView)c).RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);

          } else SkinControl(c);
      }
    }

    /// <summary>
    /// Adds x to each RGB channel. A channel that would pass 255 is left unchanged rather than
    /// capped. Example: (250, 100, 40) plus 10 gives (250, 110, 50). The result is always opaque.
    /// </summary>
    private Color StyleColorPlusX(int x, Color color) {
      int current_R = color.R; int current_G = color.G; int current_B = color.B;
      if (!((current_R + x) > 255)) current_R += x;
      if (!((current_G + x) > 255)) current_G += x;
      if (!((current_B + x) > 255)) current_B += x;

      return Color.FromArgb(current_R, current_G, current_B);
    }
    #endregion
    
  }
}
