/*
 * Backs the side panels of the item editing form: the quantity converter grid, the alternative
 * supplier codes grid, drop-down pickers filled from the products and suppliers tables, and the
 * numeric boxes for quantities, weight, margins, promotions and price overrides. Every query runs
 * through the shared cmmMySql command and the shared drMySql reader, filtered by companyID, so
 * each reader has to be closed and stale parameters cleared before the next call reuses them. Both
 * grids are loaded per item, edited in place, and then saved by deleting all of that item's rows
 * and inserting the grid's rows again in one batch. The Enter, KeyPress and Leave handlers of each
 * text box work as a set: Enter keeps the old text, KeyPress limits what can be typed, and Leave
 * restores or reformats the value.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections.Generic;
using MySql.Data.Types;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Private Suppliers

        /// <summary>
        /// The search row of the item whose details are shown: the picked row, or the current row
        /// when none is picked.
        /// </summary>
        private DataGridViewRow ShownItemRow
        {
            // A picked row takes priority over the current row, even when the two differ; with
            // nothing picked and no current cell, CurrentRow is null, so callers that read .Index
            // need a row to be present.
            get { return grdItemSearch.SelectedRows.Count > 0 ? grdItemSearch.SelectedRows[0] : grdItemSearch.CurrentRow; }
        }

        /// <summary>
        /// Looks up a product by its exact code and fills the converter row that holds the current
        /// cell, using the case quantity as the quantity, then saves the whole converter list for
        /// the shown item. An unknown code brings up a message and removes that row, and removing
        /// it also triggers a save.
        /// </summary>
        private void FindConvertItem(string itemCode)
        {
            bool foundCode = false;

            // companyID is formatted into the SQL text, while the typed code is sent as a
            // parameter value rather than written into the text.
            cmmMySql.CommandText = string.Format("SELECT ProductCode, ProductID, Description, CostPrice, " +
                "SellingPrice, SellingPriceIncl FROM products WHERE CompanyID = {0} AND ProductCode = @productCode",
                companyID);
            // Clears parameters left on the shared command by an earlier caller, so only
            // @productCode goes with this query.
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@productCode", itemCode);
            drMySql = cmmMySql.ExecuteReader();
            // The query has already been sent at this point, so the parameter can be cleared right
            // away, and it will not ride along on the next command text that reuses cmmMySql.
            cmmMySql.Parameters.Clear();

            if (drMySql.HasRows == true)
            {
                foundCode = true;
                // Only the first matching row is read; any further products with the same code in
                // this company are ignored.
                drMySql.Read();

                // Values go into whichever row holds the current cell, so the caller must leave
                // the current cell on the row being filled.
                int rowIndex = grdQtyConverter.CurrentCell.RowIndex;
                grdQtyConverter[cConvertItemID.Index, rowIndex].Value = drMySql.GetString("ProductID");
                grdQtyConverter[cConvertItemCode.Index, rowIndex].Value = drMySql.GetString("ProductCode");
                grdQtyConverter[cConvertDescription.Index, rowIndex].Value = drMySql.GetString("Description");
                // Spaces are stripped before conversion; if txtCaseQty is empty or not a number,
                // Convert.ToDecimal throws before the row is saved.
                grdQtyConverter[cConvertQty.Index, rowIndex].Value = FormatQty(Convert.ToDecimal(txtCaseQty.Text.Replace(" ", "")));
                grdQtyConverter[cConvertCostPrice.Index, rowIndex].Value = drMySql.GetString("CostPrice");
                grdQtyConverter[cConvertSellingPrice.Index, rowIndex].Value = drMySql.GetString("SellingPrice");
                grdQtyConverter[cConvertSellingPriceIncl.Index, rowIndex].Value = drMySql.GetString("SellingPriceIncl");

                grdQtyConverter.CurrentCell = grdQtyConverter[cConvertQty.Index, rowIndex];
                // SendKeys.Send queues an Up-arrow keystroke for the focused control; the key is
                // handled after this method returns, starting from the quantity cell set just
                // above.
                SendKeys.Send("{UP}");

                // The reader has to be closed before SaveConvertItems runs its own command on the
                // same connection, because the MySQL connector allows only one open reader per
                // connection.
                drMySql.Close();
                // The owning item's ID is read from the cItemID cell of the shown search row and
                // parsed as an Int32.
                SaveConvertItems(Convert.ToInt32(grdItemSearch[cItemID.Index, ShownItemRow.Index].EditedFormattedValue.ToString()));
            }
            else
            {
                drMySql.Close();
            }

            // foundCode is true only when the lookup returned at least one row.
            if (foundCode == false)
            {
                ShowMessage("Cannot find this item: " + itemCode,
                    "This item either does not exist anymore or has never existed.\nIf it's a new item, click on Items to create it.",
                    "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                // Removing the row also saves the list, so the database ends up matching the grid
                // without the unknown code.
                RemoveSelectedConvertItem();
            }
        }

        /// <summary>
        /// Deletes the converter row the user is on and then saves the list. If the user is on the
        /// new-entry row, the row above it is removed instead: with real rows 0 and 1 and the new
        /// row at 2, being on row 2 removes row 1. The save runs even when nothing was removed.
        /// </summary>
        private void RemoveSelectedConvertItem()
        {
            // A count of 1 means only the new-entry row is left, so there is nothing to remove.
            if (grdQtyConverter.Rows.Count > 1)
            {
                if (grdQtyConverter.CurrentRow.Index == grdQtyConverter.NewRowIndex)
                    grdQtyConverter.Rows.RemoveAt(grdQtyConverter.CurrentRow.Index - 1);
                else
                    grdQtyConverter.Rows.Remove(grdQtyConverter.CurrentRow);

                // Puts the user back on the code cell of the new-entry row, ready to type the next
                // code.
                grdQtyConverter.CurrentCell = grdQtyConverter[cConvertItemCode.Index, grdQtyConverter.NewRowIndex];
            }

            SaveConvertItems(Convert.ToInt32(grdItemSearch[cItemID.Index, ShownItemRow.Index].EditedFormattedValue.ToString()));
        }

        /// <summary>
        /// Rebuilds the converter grid for itemID in two passes. The first pass reads the stored
        /// links (ID, quantity, description); the second looks up each linked product by ID to fill
        /// in code, description and prices. The passes are separate because the shared connection
        /// can have only one open reader at a time.
        /// </summary>
        private void LoadConvertItems(int itemID)
        {
            int RowCount = 0;
            decimal bundlePrice = 0;

            // The grid is emptied before the selection check, so with no search row picked it
            // stays empty.
            grdQtyConverter.Rows.Clear();

            if (grdItemSearch.SelectedRows.Count > 0)
            {
                cmmMySql.CommandText = string.Format("SELECT ConvertItemID, QtyToConvert, Description FROM convert_items " +
                    "WHERE CompanyID = {0} AND MainItemID = {1}",
                    companyID, itemID);
                drMySql = cmmMySql.ExecuteReader();

                if (drMySql.HasRows == true)
                {
                    // RowID starts at the new-entry row's index, and each Insert at Count - 1 puts
                    // a blank row just above the new-entry row, at RowID. Example: an empty grid
                    // has Count 1, so the first row goes in at 0 and the new-entry row moves to 1;
                    // the next goes in at 1.
                    int RowID = grdQtyConverter.Rows.Count - 1;

                    while (drMySql.Read())
                    {
                        grdQtyConverter.Rows.Insert(grdQtyConverter.Rows.Count - 1);
                        grdQtyConverter[cConvertItemID.Index, RowID].Value = drMySql.GetString("ConvertItemID");
                        // This stored description is a placeholder; the product lookup below
                        // overwrites it when the product is found.
                        grdQtyConverter[cConvertDescription.Index, RowID].Value = drMySql.GetString("Description");
                        grdQtyConverter[cConvertQty.Index, RowID].Value = drMySql.GetString("QtyToConvert");
                        RowID++;
                        RowCount++;
                    }
                }
                drMySql.Close();

                // The loop also visits the new-entry row, whose empty ID cell is skipped by the
                // length check.
                foreach (DataGridViewRow row in grdQtyConverter.Rows)
                {
                    if (grdQtyConverter[cConvertItemID.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // The ID text must parse as an Int32, or Convert.ToInt32 throws; rows with
                        // an ID of 0 or less are skipped and keep only the data from the first
                        // pass.
                        if (Convert.ToInt32(grdQtyConverter[cConvertItemID.Index, row.Index].EditedFormattedValue.ToString()) > 0)
                        {
                            cmmMySql.CommandText = string.Format("SELECT ProductCode, Description, CostPrice, SellingPrice, SellingPriceIncl FROM products " +
                                "WHERE CompanyID = {0} AND ProductID = {1}",
                                companyID, grdQtyConverter[cConvertItemID.Index, row.Index].EditedFormattedValue.ToString());
                            drMySql = cmmMySql.ExecuteReader();

                            if (drMySql.HasRows == true)
                            {
                                // If more than one product row comes back, the last one read is
                                // what stays in the cells.
                                while (drMySql.Read())
                                {
                                    grdQtyConverter[cConvertItemCode.Index, row.Index].Value = drMySql.GetString("ProductCode");
                                    grdQtyConverter[cConvertDescription.Index, row.Index].Value = drMySql.GetString("Description");
                                    grdQtyConverter[cConvertCostPrice.Index, row.Index].Value = drMySql.GetString("CostPrice");
                                    grdQtyConverter[cConvertSellingPrice.Index, row.Index].Value = drMySql.GetString("SellingPrice");
                                    grdQtyConverter[cConvertSellingPriceIncl.Index, row.Index].Value = drMySql.GetString("SellingPriceIncl");

                                    bundlePrice += drMySql.GetDecimal("CostPrice") * Convert.ToDecimal(grdQtyConverter[cConvertQty.Index, row.Index].EditedFormattedValue.ToString());
                                }
                            }
                            drMySql.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every convert_items row for itemID with the grid's current rows, in one
        /// command: a DELETE followed by one INSERT for each row whose code cell is not empty. When
        /// no row has a code, only the DELETE runs, and the item is left with no links.
        /// </summary>
        private void SaveConvertItems(int itemID)
        {
            StringBuilder sqlCommand = new StringBuilder();
            decimal convertBundleCost = 0;

            // Clears any leftover parameters before the per-row ones are added.
            cmmMySql.Parameters.Clear();
            sqlCommand.AppendFormat("DELETE FROM convert_items WHERE CompanyID = {0} AND MainItemID = {1};", companyID, itemID);

            foreach (DataGridViewRow row in grdQtyConverter.Rows)
            {
                // Rows are filtered on the code column, so the new-entry row and rows left without
                // a code are not written.
                if (grdQtyConverter[cConvertItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    sqlCommand.Append("INSERT INTO convert_items SET ");
                    sqlCommand.AppendFormat("MainItemID = '{0}', ", itemID.ToString());
                    // Each row's parameter names end in its row index, e.g. @convertItemID0 and
                    // @qtyToConvert0 for row 0, so all rows can share one command.
                    sqlCommand.AppendFormat("ConvertItemID = @convertItemID{0}, ", row.Index);
                    cmmMySql.Parameters.AddWithValue("@convertItemID" + row.Index, grdQtyConverter[cConvertItemID.Index, row.Index].EditedFormattedValue.ToString());
                    sqlCommand.AppendFormat("QtyToConvert = @qtyToConvert{0}, ", row.Index);
                    cmmMySql.Parameters.AddWithValue("@qtyToConvert" + row.Index, grdQtyConverter[cConvertQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                    sqlCommand.AppendFormat("CompanyID = '{0}';", companyID);

                    // If a saved row has a cost or quantity that cannot be converted, this throws
                    // before ExecuteNonQuery runs, so the DELETE is never sent and the stored rows
                    // stay as they were.
                    convertBundleCost += Convert.ToDecimal(grdQtyConverter[cConvertCostPrice.Index, row.Index].EditedFormattedValue.ToString()) *
                        Convert.ToDecimal(grdQtyConverter[cConvertQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                }
            }

            cmmMySql.CommandText = sqlCommand.ToString();
            // The DELETE and all the INSERTs go to the server together as a single batch of
            // statements separated by semicolons.
            cmmMySql.ExecuteNonQuery();
            cmmMySql.Parameters.Clear();
        }

        /// <summary>
        /// Fills the alternative codes grid with the codes stored for mainItemID, and tags each row
        /// with that ID. Unlike LoadConvertItems, it leaves the grid as it is when no search row is
        /// picked.
        /// </summary>
        private void LoadAltCodes(int mainItemID)
        {
            if (grdItemSearch.SelectedRows.Count > 0)
            {
                // SuspendLayout and ResumeLayout bracket the row inserts so the grid lays itself
                // out once, after all rows are added.
                grdAltSupplierCodes.SuspendLayout();

                grdAltSupplierCodes.Rows.Clear();

                cmmMySql.CommandText = string.Format("SELECT AltCode FROM alt_supplier_codes WHERE CompanyID = {0} AND MainItemID = {1}",
                    companyID, mainItemID);
                drMySql = cmmMySql.ExecuteReader();

                if (drMySql.HasRows == true)
                {
                    // Uses the same above-the-new-row insert pattern as LoadConvertItems: RowID
                    // follows the blank row that each Insert creates.
                    int RowID = grdAltSupplierCodes.Rows.Count - 1;

                    while (drMySql.Read())
                    {
                        grdAltSupplierCodes.Rows.Insert(grdAltSupplierCodes.Rows.Count - 1);
                        grdAltSupplierCodes[cAltSupplier_OrigItemID.Index, RowID].Value = mainItemID;
                        grdAltSupplierCodes[cAltSupplierCode.Index, RowID].Value = drMySql.GetString("AltCode");

                        RowID++;
                    }
                }
                drMySql.Close();

                grdAltSupplierCodes.ResumeLayout();
            }            
        }

        /// <summary>
        /// Replaces all of mainItemID's stored alternative codes with the grid's non-empty codes,
        /// using a DELETE plus one INSERT per row in a single batch; an empty grid just deletes
        /// them.
        /// </summary>
        private void SaveAltSupplierCodes(int mainItemID)
        {
            StringBuilder sqlCommand = new StringBuilder();

            cmmMySql.Parameters.Clear();
            sqlCommand.AppendFormat("DELETE FROM alt_supplier_codes WHERE CompanyID = {0} AND MainItemID = {1};", companyID, mainItemID);

            foreach (DataGridViewRow row in grdAltSupplierCodes.Rows)
            {
                if (grdAltSupplierCodes[cAltSupplierCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    sqlCommand.Append("INSERT INTO alt_supplier_codes SET ");
                    sqlCommand.AppendFormat("MainItemID = '{0}', ", mainItemID.ToString());
                    // Parameter names carry the row index, e.g. @altCode2 for row 2, so each code
                    // keeps its own value within the shared command.
                    sqlCommand.AppendFormat("AltCode = @altCode{0}, ", row.Index);
                    cmmMySql.Parameters.AddWithValue("@altCode" + row.Index, grdAltSupplierCodes[cAltSupplierCode.Index, row.Index].EditedFormattedValue.ToString());
                    sqlCommand.AppendFormat("CompanyID = '{0}';", companyID);
                }
            }
            
            cmmMySql.CommandText = sqlCommand.ToString();
            cmmMySql.ExecuteNonQuery();
            cmmMySql.Parameters.Clear();
        }

        /// <summary>
        /// Uses the same removal rule as RemoveSelectedConvertItem, including the step back from
        /// the new-entry row, but it does not save; the change reaches the database only when
        /// SaveAltSupplierCodes runs.
        /// </summary>
        private void RemoveSelectedAltSupplierCode()
        {
            if (grdAltSupplierCodes.Rows.Count > 1)
            {
                if (grdAltSupplierCodes.CurrentRow.Index == grdAltSupplierCodes.NewRowIndex)
                    grdAltSupplierCodes.Rows.RemoveAt(grdAltSupplierCodes.CurrentRow.Index - 1);
                else
                    grdAltSupplierCodes.Rows.Remove(grdAltSupplierCodes.CurrentRow);

                grdAltSupplierCodes.CurrentCell = grdAltSupplierCodes[cAltSupplierCode.Index, grdAltSupplierCodes.NewRowIndex];
            }
        }

        /// <summary>
        /// Returns the product codes of active products in this company that already have altCode
        /// stored as an alternative code, by joining each code's MainItemID to a ProductID. The
        /// list is empty when no such product exists. If the shown item already has this code
        /// saved, its own product code is included in the list.
        /// </summary>
        private List<string> GetAlternativeCodesInUse(string altCode)
        {
            string sqlCommand = string.Format(
                "SELECT p.ProductCode FROM alt_supplier_codes a, products p WHERE a.AltCode = @altCode " +
                "AND (a.CompanyID = {0} AND p.CompanyID = {0}) " +
                "AND p.ProductID = a.MainItemID " +
                "AND p.`Status` = 'Active'",
                companyID);
            cmmMySql.CommandText = sqlCommand;
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@altCode", altCode);
            drMySql = cmmMySql.ExecuteReader();
            // The reader is already open, so clearing here only keeps @altCode off later commands.
            cmmMySql.Parameters.Clear();

            List<string> Items = new List<string>();

            if (drMySql.HasRows == true)
            {
                while (drMySql.Read())
                {
                    Items.Add(drMySql.GetString(0));
                }
            }

            drMySql.Close();

            return Items;
        }

        /// <summary>
        /// Records the code as it was before editing, so CellEndEdit can put it back if the cell is
        /// left empty; for the new-entry row this is an empty string.
        /// </summary>
        private void GrdAltSupplierCodes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == cAltSupplierCode.Index)
            {
                prevAltCode = grdAltSupplierCodes[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            }
        }

        /// <summary>
        /// Checks an edited alternative code: an empty cell reverts to the code it had before
        /// editing, and a code already used by an active product removes the whole row and lists
        /// the products that use it. An accepted code gets the item ID of the current search row.
        /// </summary>
        private void GrdAltSupplierCodes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Mono reads a code typed into the new row as empty until it adds the row, after this
            // event, so there the checks below run once the row is added (with no sender).
            if (sender != null && e.RowIndex == grdAltSupplierCodes.NewRowIndex) { BeginInvoke(new Action(() => GrdAltSupplierCodes_CellEndEdit(null, e))); return; }
            if (grdAltSupplierCodes[cAltSupplierCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0)
            {
                // CancelEdit drops the pending edit first, so the stored prevAltCode is not
                // overwritten by the empty text being committed.
                grdAltSupplierCodes.CancelEdit();
                grdAltSupplierCodes[e.ColumnIndex, e.RowIndex].Value = prevAltCode;
            }
            else
            {
                List<string> Items = GetAlternativeCodesInUse(grdAltSupplierCodes[cAltSupplierCode.Index, e.RowIndex].EditedFormattedValue.ToString());

                if (Items.Count > 0)
                {
                    grdAltSupplierCodes.CancelEdit();
                    // The whole row is removed rather than reverted, so an existing code that is
                    // changed to one already in use is lost from the grid as well.
                    grdAltSupplierCodes.Rows.RemoveAt(e.RowIndex);

                    // The product codes are joined with ", ", e.g. "A100, B200", in the message
                    // body.
                    ShowMessage("This code is already used for: ", string.Join(", ", Items.ToArray()),
                    "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                }
                else
                {
                    // The item ID comes from the search grid's CurrentRow, not from ShownItemRow.
                    grdAltSupplierCodes[cAltSupplier_OrigItemID.Index, e.RowIndex].Value = grdItemSearch[cItemID.Index, grdItemSearch.CurrentRow.Index].EditedFormattedValue.ToString();
                }
            }
        }

        /// <summary>
        /// Builds a drop-down of the distinct non-empty categories of this company's products, in
        /// sorted order, below a text box as wide as the button, and shows it over the button. The
        /// wait cursor covers the query time.
        /// </summary>
        private void BtnCategory1_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            
            AddDropDownTextBox(btnCategory1.Width);
            
            cmmMySql.CommandText = string.Format("SELECT DISTINCT Category FROM products WHERE CompanyID = {0} ORDER BY Category", companyID);
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows == true)
            {
                string itemName = string.Empty;

                while (drMySql.Read())
                {
                    itemName = drMySql.GetString(0);
                    if (itemName.Length > 0)
                        AddDropDownButton(itemName, itemName, 0, false, true);
                }
            }
            drMySql.Close();

            this.Cursor = System.Windows.Forms.Cursors.Default;

            ShowDropDown(btnCategory1, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Works like the category picker, but lists distinct SubCategory values.
        /// </summary>
        private void BtnCategory2_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            AddDropDownTextBox(btnCategory2.Width);

            cmmMySql.CommandText = string.Format("SELECT DISTINCT SubCategory FROM products WHERE CompanyID = {0} ORDER BY SubCategory", companyID);
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows == true)
            {
                string itemName = string.Empty;

                while (drMySql.Read())
                {
                    itemName = drMySql.GetString(0);
                    if (itemName.Length > 0)
                        AddDropDownButton(itemName, itemName, 0, false, true);
                }
            }
            drMySql.Close();

            this.Cursor = System.Windows.Forms.Cursors.Default;

            ShowDropDown(btnCategory2, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Works like the category picker, but lists distinct Location values.
        /// </summary>
        private void BtnLocation_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            AddDropDownTextBox(btnLocation.Width);

            cmmMySql.CommandText = string.Format("SELECT DISTINCT Location FROM products WHERE CompanyID = {0} ORDER BY Location", companyID);
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows == true)
            {
                string itemName = string.Empty;

                while (drMySql.Read())
                {
                    itemName = drMySql.GetString(0);
                    if (itemName.Length > 0)
                        AddDropDownButton(itemName, itemName, 0, false, true);
                }
            }
            drMySql.Close();

            this.Cursor = System.Windows.Forms.Cursors.Default;

            ShowDropDown(btnLocation, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Works like the category picker, but lists distinct SubLocation values.
        /// </summary>
        private void BtnSubLocation_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            AddDropDownTextBox(btnSubLocation.Width);

            cmmMySql.CommandText = string.Format("SELECT DISTINCT SubLocation FROM products WHERE CompanyID = {0} ORDER BY SubLocation", companyID);
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows == true)
            {
                string itemName = string.Empty;

                while (drMySql.Read())
                {
                    itemName = drMySql.GetString(0);
                    if (itemName.Length > 0)
                        AddDropDownButton(itemName, itemName, 0, false, true);
                }
            }
            drMySql.Close();

            this.Cursor = System.Windows.Forms.Cursors.Default;

            ShowDropDown(btnSubLocation, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Shows a fixed menu of ten tab choices; each second argument is the key that comes back
        /// when the user picks that choice.
        /// </summary>
        private void BtnTabOptions_Click(object sender, EventArgs e)
        {
            AddDropDownButton("Required", "required", 0, true, true);
            AddDropDownButton("Categories", "categories", 0, true, true);
            AddDropDownButton("Details", "details", 0, true, true);
            AddDropDownButton("User Overrides", "user_overrides", 0, true, true);
            AddDropDownButton("Linked Items", "linked_items", 0, true, true);
            AddDropDownButton("Alternative Codes", "alt_codes", 0, true, true);
            AddDropDownButton("Promotions", "promotions", 0, true, true);
            // A doubled ampersand shows as a literal "&", because a single one marks a keyboard
            // mnemonic in Windows Forms text.
            AddDropDownButton("Picture && Note", "picture", 0, true, true);
            AddDropDownButton("Manufacture", "manufacture", 0, true, true);
            AddDropDownButton("Price Overrides", "price_overrides", 0, true, true);

            ShowDropDown(btnTabOptions, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Allows digits, control keys such as Backspace, and a single decimal point. A point is
        /// refused whenever the text already has one, even when that point is selected and about to
        /// be replaced.
        /// </summary>
        private void TxtPromPriceIncl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPromPriceIncl.Text.Contains('.'))
                    e.Handled = true;
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty box falls back to origCostPrice, or to "0.00" when that is empty too; any other
        /// text is reformatted to two decimals.
        /// </summary>
        private void TxtPromPriceIncl_Leave(object sender, EventArgs e)
        {
            if (txtPromPriceIncl.Text.Length == 0)
            {
                txtPromPriceIncl.Text = origCostPrice;
                if (origCostPrice == string.Empty)
                    txtPromPriceIncl.Text = "0.00";
            }
            else
                txtPromPriceIncl.Text = FormatToDecimal(txtPromPriceIncl.Text, 2, true);
        }

        /// <summary>
        /// Recalculates the promotional margin label on each change. With a VAT-registered company
        /// that is not showing prices excluding VAT, the price is first taken out of VAT: 115 with
        /// txtVAT 15 gives 100, and with a cost of 60 the label shows (100 - 60) / 100 * 100 = 40.
        /// A lone "." or any zero value leaves the label unchanged.
        /// </summary>
        private void TxtPromPriceIncl_TextChanged(object sender, EventArgs e)
        {
            if (txtPromPriceIncl.Text.Length > 0 && txtPromPriceIncl.Text.Replace(" ", "") != ".")
            {
                decimal promSPI = Convert.ToDecimal(txtPromPriceIncl.Text.Replace(" ", ""));
                decimal promCP = Convert.ToDecimal(lblPromCostPrice.Text.Replace(" ", ""));

                if (promSPI > 0 && promCP > 0)
                {
                    if (isVatRegistered && !confShowExcl)
                        promSPI = (promSPI / (1 + (Convert.ToDecimal(txtVAT.Text) / 100)));

                    lblPromGP.Text = FormatToDecimal((((promSPI - promCP) / promSPI) * 100).ToString(), 2, true);
                }
            }
        }
        
        /// <summary>
        /// Copies the chosen picture into the Pictures folder under pposInstallationPath, shows it,
        /// and keeps only the file name in picItem.Tag. If a file with that name is already in the
        /// folder, the existing file is kept and is the one shown, not the file the user picked.
        /// </summary>
        private void BtnPicAssign_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog open = new OpenFileDialog())
            {
                string OrigFileName = string.Empty;
                string FileName = string.Empty;
                string pictureFolder = Path.Combine(pposInstallationPath, "Resources", "Pictures") + Path.DirectorySeparatorChar;

                open.InitialDirectory = pposInstallationPath + "\\Resources\\Pictures";
                open.DefaultExt = ".jpg";
                open.Filter = "Pictures (.jpg, .bmp, .png)|*.jpg; *.bmp; *.png";

                if (open.ShowDialog() == DialogResult.OK)
                {
                    OrigFileName = Path.GetFileName(open.FileName);
                    FileName = Path.GetFileName(OrigFileName);

                    if (!File.Exists(open.InitialDirectory + "\\" + FileName))
                        File.Copy(open.FileName, open.InitialDirectory + "\\" + FileName, true);

                    picItem.Image = new Bitmap(pictureFolder + FileName);
                    picItem.Tag = FileName;
                }
            }
        }
        
        private void BtnPicClear_Click(object sender, EventArgs e)
        {
            // A null Tag marks that no picture is assigned, while the ErrorImage stays on screen
            // as the blank image.
            picItem.Image = picItem.ErrorImage;
            picItem.Tag = null;
        }

        /// <summary>
        /// Keeps the current text so Leave can restore it, and selects it all so that typing
        /// replaces it.
        /// </summary>
        private void TxtMinQty_Enter(object sender, EventArgs e)
        {
            origMinQty = txtMinQty.Text;
            txtMinQty.SelectAll();
        }

        private void TxtMinQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMinQty.Text.Contains('.'))
                    e.Handled = true;
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty or non-numeric box reverts to the value from entry. Otherwise spaces are
        /// stripped before parsing and the value is shown in the quantity format.
        /// </summary>
        private void TxtMinQty_Leave(object sender, EventArgs e)
        {
            decimal enteredQty;
            // Example: " 1 250" becomes "1250" and parses as 1250, which then goes through
            // FormatQty; "." alone fails TryParse and brings back origMinQty.
            if (txtMinQty.Text.Length == 0 || !decimal.TryParse(txtMinQty.Text.Replace(" ", ""), out enteredQty))
                txtMinQty.Text = origMinQty;
            else
                txtMinQty.Text = FormatQty(enteredQty);
        }

        /// <summary>
        /// Works like the minimum quantity Enter, KeyPress and Leave handlers, using origMaxQty for
        /// the maximum quantity box.
        /// </summary>
        private void TxtMaxQty_Enter(object sender, EventArgs e)
        {
            origMaxQty = txtMaxQty.Text;
            txtMaxQty.SelectAll();
        }

        private void TxtMaxQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMaxQty.Text.Contains('.'))
                    e.Handled = true;
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void TxtMaxQty_Leave(object sender, EventArgs e)
        {
            decimal enteredQty;
            if (txtMaxQty.Text.Length == 0 || !decimal.TryParse(txtMaxQty.Text.Replace(" ", ""), out enteredQty))
                txtMaxQty.Text = origMaxQty;
            else
                txtMaxQty.Text = FormatQty(enteredQty);
        }

        /// <summary>
        /// Works like the minimum quantity handlers for the case quantity box, which
        /// FindConvertItem reads as the default converter quantity.
        /// </summary>
        private void TxtCaseQty_Enter(object sender, EventArgs e)
        {
            origCaseQty = txtCaseQty.Text;
            txtCaseQty.SelectAll();
        }

        private void TxtCaseQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCaseQty.Text.Contains('.'))
                    e.Handled = true;
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void TxtCaseQty_Leave(object sender, EventArgs e)
        {
            decimal enteredQty;
            if (txtCaseQty.Text.Length == 0 || !decimal.TryParse(txtCaseQty.Text.Replace(" ", ""), out enteredQty))
                txtCaseQty.Text = origCaseQty;
            else
                txtCaseQty.Text = FormatQty(enteredQty);
        }

        private void BtnMainSupplier_Click(object sender, EventArgs e)
        {
            AddMainSuppliers(btnMainSupplier);
        }

        /// <summary>
        /// Lists active suppliers by name, each carrying its SupplierID as its value, under a
        /// "None" entry whose value is empty; it is shared by any control passed as caller. The
        /// "None" entry is added only when at least one active supplier exists, but the menu is
        /// shown in both cases.
        /// </summary>
        private void AddMainSuppliers(Control caller)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            cmmMySql.CommandText = string.Format("SELECT Name, SupplierID FROM suppliers WHERE CompanyID = {0} " +
                "AND `Status` = 'Active' ORDER BY Name", companyID);
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows == true)
            {
                AddDropDownButton("None", string.Empty, 0, false, true);

                string field = string.Empty;

                while (drMySql.Read())
                {
                    field = drMySql.GetString("Name");
                    if (field.Length > 0)
                        AddDropDownButton(field, drMySql.GetString("SupplierID"), 0, false, true);
                }
            }
            drMySql.Close();

            this.Cursor = System.Windows.Forms.Cursors.Default;

            ShowDropDown(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// An empty box goes back to the value saved on Enter; otherwise spaces are stripped and
        /// the text goes to FormatToDecimal without being parsed first.
        /// </summary>
        private void TxtWeight_Leave(object sender, EventArgs e)
        {
            if (txtWeight.Text.Length == 0)
                txtWeight.Text = origWeight;
            else
                txtWeight.Text = FormatToDecimal(txtWeight.Text.Replace(" ", ""), 2, true);
        }

        private void TxtWeight_Enter(object sender, EventArgs e)
        {
            origWeight = txtWeight.Text;
            txtWeight.SelectAll();
        }

        private void TxtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtWeight.Text.Contains('.'))
                    e.Handled = true;
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void BtnUOM_Click(object sender, EventArgs e)
        {
            // Each non-empty line of confUOM becomes a menu entry, but only lines split on
            // Environment.NewLine are separated.
            string[] options = confUOM.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            if (options.Length > 0)
            {
                foreach (string val in options)
                {
                    // Entries are indented by two spaces and carry an empty value, so the picked
                    // unit is known only by its text.
                    AddDropDownButton("  " + val, string.Empty, BtnUOM.Width, false, true);
                }
            }

            ShowDropDown(BtnUOM, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Together with the Leave and Enter handlers below, works like the weight box: one decimal
        /// point, restore on empty, two decimals on leave.
        /// </summary>
        private void TxtMinGP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtMinGP.Text.Contains('.'))
                    e.Handled = true;
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void TxtMinGP_Leave(object sender, EventArgs e)
        {
            if (TxtMinGP.Text.Length == 0)
                TxtMinGP.Text = origMinGp;
            else
                TxtMinGP.Text = FormatToDecimal(TxtMinGP.Text.Replace(" ", ""), 2, true);
        }

        private void TxtMinGP_Enter(object sender, EventArgs e)
        {
            origMinGp = TxtMinGP.Text;
            TxtMinGP.SelectAll();
        }

        /// <summary>
        /// Recalculates the first price override row from the price excluding VAT: the value from
        /// CalcPriceOverrideProfit(..., true) fills TxtMup1 and is then used by
        /// CalcPriceOverrideValue to work out TxtPriceIncl1. The raw text is used before it is
        /// reformatted to four decimals. An empty box becomes "0.00", and the linked boxes are not
        /// recalculated.
        /// </summary>
        private void TxtPriceExcl1_Leave(object sender, EventArgs e)
        {
            if (TxtPriceExcl1.Text.Length > 0)
            {
                decimal MUP = CalcPriceOverrideProfit(TxtPriceExcl1.Text, false, true);

                TxtMup1.Text = FormatToDecimal(MUP.ToString(), 2, false);
                TxtGp1.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceExcl1.Text, false, false).ToString(), 2, false);
                TxtPriceIncl1.Text = FormatToDecimal(CalcPriceOverrideValue(MUP.ToString(), true, true).ToString(), 2, false);
                TxtPriceExcl1.Text = FormatToDecimal(TxtPriceExcl1.Text, 4, false);
            }
            else
            {
                TxtPriceExcl1.Text = "0.00";
            }
        }

        /// <summary>
        /// Does the same as TxtPriceExcl1_Leave, but for the second override row's boxes.
        /// </summary>
        private void TxtPriceExcl2_Leave(object sender, EventArgs e)
        {
            if (TxtPriceExcl2.Text.Length > 0)
            {
                decimal MUP = CalcPriceOverrideProfit(TxtPriceExcl2.Text, false, true);

                TxtMup2.Text = FormatToDecimal(MUP.ToString(), 2, false);
                TxtGp2.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceExcl2.Text, false, false).ToString(), 2, false);
                TxtPriceIncl2.Text = FormatToDecimal(CalcPriceOverrideValue(MUP.ToString(), true, true).ToString(), 2, false);
                TxtPriceExcl2.Text = FormatToDecimal(TxtPriceExcl2.Text, 4, false);
            }
            else
            {
                TxtPriceExcl2.Text = "0.00";
            }
        }

        /// <summary>
        /// Does the same as TxtPriceExcl1_Leave, but for the third override row's boxes.
        /// </summary>
        private void TxtPriceExcl3_Leave(object sender, EventArgs e)
        {
            if (TxtPriceExcl3.Text.Length > 0)
            {
                decimal MUP = CalcPriceOverrideProfit(TxtPriceExcl3.Text, false, true);

                TxtMup3.Text = FormatToDecimal(MUP.ToString(), 2, false);
                TxtGp3.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceExcl3.Text, false, false).ToString(), 2, false);
                TxtPriceIncl3.Text = FormatToDecimal(CalcPriceOverrideValue(MUP.ToString(), true, true).ToString(), 2, false);
                TxtPriceExcl3.Text = FormatToDecimal(TxtPriceExcl3.Text, 4, false);
            }
            else
            {
                TxtPriceExcl3.Text = "0.00";
            }
        }

        /// <summary>
        /// Works back from the price including VAT: the calls get true as their second argument,
        /// the worked-out price excluding VAT keeps four decimals, and the typed price keeps two.
        /// An empty box becomes "0.00" and leaves the other boxes as they were.
        /// </summary>
        private void TxtPriceIncl1_Leave(object sender, EventArgs e)
        {
            if (TxtPriceIncl1.Text.Length > 0)
            {
                decimal MUP = CalcPriceOverrideProfit(TxtPriceIncl1.Text, true, true);

                TxtMup1.Text = FormatToDecimal(MUP.ToString(), 2, false);
                TxtGp1.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceIncl1.Text, true, false).ToString(), 2, false);
                TxtPriceExcl1.Text = FormatToDecimal(CalcPriceOverrideValue(MUP.ToString(), true, false).ToString(), 4, false);
                TxtPriceIncl1.Text = FormatToDecimal(TxtPriceIncl1.Text, 2, false);
            }
            else
            {
                TxtPriceIncl1.Text = "0.00";
            }
        }

        /// <summary>
        /// Does the same as TxtPriceIncl1_Leave, but for the second override row's boxes.
        /// </summary>
        private void TxtPriceIncl2_Leave(object sender, EventArgs e)
        {
            if (TxtPriceIncl2.Text.Length > 0)
            {
                decimal MUP = CalcPriceOverrideProfit(TxtPriceIncl2.Text, true, true);

                TxtMup2.Text = FormatToDecimal(MUP.ToString(), 2, false);
                TxtGp2.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceIncl2.Text, true, false).ToString(), 2, false);
                TxtPriceExcl2.Text = FormatToDecimal(CalcPriceOverrideValue(MUP.ToString(), true, false).ToString(), 4, false);
                TxtPriceIncl2.Text = FormatToDecimal(TxtPriceIncl2.Text, 2, false);
            }
            else
            {
                TxtPriceIncl2.Text = "0.00";
            }
        }
        #endregion
    }
}
