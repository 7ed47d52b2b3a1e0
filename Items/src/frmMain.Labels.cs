/*
 * Handles label printing, linked-item editing, stock maintenance, reports and keyboard shortcuts
 * for the item form. Rows are copied from grdItemSearch into grdLabels. GenerateLabels turns those
 * rows into records in label_generator_batch and opens a FastReport template that reads that table
 * back. Linked items are loaded from linked_items and products into grdLinkedItems, checked by
 * cell events, and saved by deleting and reinserting the main item's whole set. All database work
 * shares the cmmMySql command and the drMySql reader, so each reader is closed and parameters are
 * cleared before the command runs again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using MySql.Data.MySqlClient;

using FastReport;
using FastReport.Data;
using FastReport.Utils;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Labels

        /// <summary>
        /// Appends a row to grdLabels filled from row Index of grdItemSearch: item code,
        /// description, quantity, one price and item ID. The label count defaults to the item's
        /// available quantity, passed through FormatToDecimal with no decimals. The price is passed
        /// through with two decimals, and confShowExcl picks the exclusive or inclusive selling
        /// price.
        /// </summary>
        private void AddProductFromItemSearch(int Index)
        {
            grdLabels.Rows.Add(); int RowIndex = this.grdLabels.Rows.Count - 1;

            grdLabels[cLabelsItemCode.Index, RowIndex].Value = grdItemSearch[cItemCode.Index, Index].Value.ToString();
            grdLabels[cLabelsDescription.Index, RowIndex].Value = grdItemSearch[cItemDescription.Index, Index].Value.ToString();
            grdLabels[cLabelsQty.Index, RowIndex].Value = FormatToDecimal(grdItemSearch[cItemQtyAvailable.Index, Index].Value.ToString(), 0, true);
            if (confShowExcl == true)
                grdLabels[cLabelsUnitPrice.Index, RowIndex].Value = FormatToDecimal(grdItemSearch[cItemSellingPriceExcl.Index, Index].Value.ToString(), 2, true);
            else
                grdLabels[cLabelsUnitPrice.Index, RowIndex].Value = FormatToDecimal(grdItemSearch[cItemSellingPriceIncl.Index, Index].Value.ToString(), 2, true);
            grdLabels[cLabelsItemID.Index, RowIndex].Value = grdItemSearch[cItemID.Index, Index].Value.ToString();
        }

        /// <summary>
        /// With only one row, a row that holds an item code clears the whole grid through
        /// VoidTransaction, and an empty row just has each cell blanked. With more rows, pressing
        /// remove on the new (entry) row removes the row above it, so the last entered item goes
        /// instead of the blank row.
        /// </summary>
        private void RemoveSelectedLabelItem()
        {
            if (grdLabels.Rows.Count == 1)
            {
                if (grdLabels[cLabelsItemCode.Index, grdLabels.CurrentRow.Index].EditedFormattedValue.ToString().Length > 0)
                    VoidTransaction();
                else
                {
                    for (int i = 0; i <= grdLabels.ColumnCount - 1; i++)
                        grdLabels[i, grdLabels.CurrentRow.Index].Value = string.Empty;
                }
            }
            // This test runs after the single-row branch, so it only acts when the grid still has
            // more than one row.
            if (grdLabels.Rows.Count > 1)
            {
                if (grdLabels.CurrentRow.Index == grdLabels.NewRowIndex)
                    grdLabels.Rows.RemoveAt(grdLabels.CurrentRow.Index - 1);
                else
                    grdLabels.Rows.Remove(grdLabels.CurrentRow);
            }
        }

        /// <summary>
        /// Resets the label list and sets the skip count back to "0", the value GenerateLabels
        /// treats as "skip nothing".
        /// </summary>
        private void VoidTransaction()
        {
            this.grdLabels.Rows.Clear();
            txtSkipLabels.Text = "0";
        }

        /// <summary>
        /// Builds this company's label batch table from the grid and previews it through a
        /// FastReport template. Any failure is caught: an open reader is closed and an error
        /// message is shown. The wait cursor is restored on both paths.
        /// </summary>
        private void GenerateLabels()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // INITIALISE VARIABLES
                StringBuilder cmdText = new StringBuilder();

                // Removes the company's rows from any earlier run first, because the report
                // selects every batch row for the company. Without this step, old labels would
                // print again.
                cmmMySql.CommandText = string.Format("DELETE FROM label_generator_batch WHERE CompanyID = {0}", companyID); ;
                cmmMySql.ExecuteNonQuery();

                // SKIP LABELS
                if (this.txtSkipLabels.Text != "0")
                {
                    // Skipped labels become batch rows with an empty ProductCode and no other item
                    // data. They are inserted before any item rows of this run.
                    cmdText.Append("INSERT INTO label_generator_batch (ProductCode, CompanyID) VALUES ");
                    // Writes one tuple per skipped label and leaves the comma off the last one.
                    // For example, a skip count of 3 builds "('', c),('', c),('', c)". Text that
                    // is not an integer makes Convert.ToInt32 throw, and the catch block reports
                    // the error.
                    for (int iterator = Convert.ToInt32(this.txtSkipLabels.Text), i = 1; i <= iterator; i++)
                    {
                        if (i == iterator)
                            cmdText.AppendFormat("('', {0})", companyID);
                        else
                            cmdText.AppendFormat("('', {0}),", companyID);
                    }
                    cmmMySql.CommandText = cmdText.ToString();
                    cmmMySql.ExecuteNonQuery();
                }

                // The price column always exists in the select list, so ordinal 2 can always be
                // read. Any showRetailPrice value other than "Exclusive" or "Inclusive" selects an
                // empty literal, and the label gets a blank price.
                string columnPriceToPrint = ", '' AS SellingPrice";
                if (showRetailPrice == "Exclusive") columnPriceToPrint = ", SellingPrice";
                else if (showRetailPrice == "Inclusive") columnPriceToPrint = ", SellingPriceIncl";

                // Custom column 1 is empty for "" or "Nothing". "qty available" (any case) maps to
                // QtyAvailable aliased as Custom1. Any other value is put into the select list as
                // typed. The reader later fetches "Custom1" by name, so that text must yield a
                // column called Custom1.
                string SelectFields1 = string.Empty;
                if (confCustom1.Length > 0)
                {
                    if (confCustom1 != "Nothing")
                    {
                        if (confCustom1.ToLower() == "qty available".ToLower())
                            SelectFields1 = ", QtyAvailable" + " AS Custom1";
                        else
                            SelectFields1 = ", " + confCustom1;
                    }
                }

                string SelectFields2 = string.Empty;
                if (confCustom2.Length > 0)
                {
                    if (confCustom2 != "Nothing")
                    {
                        // "current date" puts today's date into the query as a quoted yyyy-MM-dd
                        // literal. Every label in the run therefore carries the date the labels
                        // were generated.
                        if (confCustom2.ToLower() == "current date".ToLower())
                            SelectFields2 = ", " + "'" + DateTime.Now.ToString("yyyy-MM-dd") + "'" + " AS Custom2";
                        else
                            SelectFields2 = ", " + confCustom2;
                    }
                }

                string SelectFields3 = string.Empty;
                if (confCustom3.Length > 0)
                {
                    if (confCustom3 != "Nothing")
                    {
                        // Four names (any case) map to product columns aliased as Custom3. Any
                        // other text goes into the select list as typed and must produce a Custom3
                        // column.
                        if (confCustom3.ToLower() == "location".ToLower())
                            SelectFields3 = ", Location AS Custom3";
                        else if (confCustom3.ToLower() == "sublocation".ToLower())
                            SelectFields3 = ", SubLocation AS Custom3";
                        else if (confCustom3.ToLower() == "category".ToLower())
                            SelectFields3 = ", Category AS Custom3";
                        else if (confCustom3.ToLower() == "subcategory".ToLower())
                            SelectFields3 = ", SubCategory AS Custom3";
                        else
                            SelectFields3 = ", " + confCustom3;
                    }
                }

                // Each Custom value is only assigned when its select field is set. When a field is
                // not set, its value stays empty for every row.
                string itemCode = string.Empty; string itemDescr = string.Empty;
                string itemRetailPrice = string.Empty;
                string Custom1 = string.Empty; string Custom2 = string.Empty; string Custom3 = string.Empty;

                // INSERT INTO BATCH TABLE
                List<MySqlParameter> batchParameters = new List<MySqlParameter>();
                // The skip insert has already run, so the builder is emptied and reused for the
                // item insert.
                cmdText.Clear();
                cmdText.Append("INSERT INTO label_generator_batch (ProductCode, Description, RetailPrice, Custom1, Custom2, Custom3, CompanyID) VALUES ");
                // Looks up each grid row that has a code among the company's active products. A
                // code with no active match adds no labels and raises no message.
                foreach (DataGridViewRow row in grdLabels.Rows)
                {
                    if (grdLabels[cLabelsItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // Only @ProductCode is bound for the lookup. The insert parameters are
                        // collected in batchParameters and attached once, after the loop.
                        cmmMySql.Parameters.Clear();
                        cmmMySql.Parameters.AddWithValue("@ProductCode", grdLabels[cLabelsItemCode.Index, row.Index].EditedFormattedValue.ToString());
                        cmmMySql.CommandText = string.Format("SELECT ProductCode, Description {0} {1} {2} {3} " +
                            "FROM products WHERE CompanyID = {4} AND ProductCode = @ProductCode AND Status = 'Active'",
                            columnPriceToPrint, SelectFields1, SelectFields2, SelectFields3,
                            companyID);

                        drMySql = cmmMySql.ExecuteReader();
                        if (drMySql.HasRows)
                        {
                            drMySql.Read();

                            // Code, description and price are read by fixed position. The custom
                            // columns are read by alias, because they are only in the result when
                            // configured.
                            itemCode = drMySql.GetString(0);
                            itemDescr = drMySql.GetString(1);
                            itemRetailPrice = drMySql.GetString(2);
                            if (SelectFields1.Length > 0)
                            {
                                if (confCustom1.ToLower() == "qty available".ToLower())
                                    Custom1 = FormatQty(drMySql.GetDecimal("Custom1"));
                                else
                                    Custom1 = drMySql.GetString("Custom1");
                            }
                            if (SelectFields2.Length > 0)
                                Custom2 = drMySql.GetString("Custom2");
                            if (SelectFields3.Length > 0)
                                Custom3 = drMySql.GetString("Custom3");

                            // The reader is closed before the next lookup, because the shared
                            // command cannot run another query while the reader is open.
                            drMySql.Close();

                            // Each parameter name ends with the grid row index, so every row's set
                            // is unique within the one insert. For example, row 3 uses @ItemCode3
                            // and @Custom1_3. Every copy of that row's label reuses the same
                            // names.
                            batchParameters.Add(new MySqlParameter("@ItemCode" + row.Index, itemCode));
                            batchParameters.Add(new MySqlParameter("@ItemDescr" + row.Index, itemDescr));
                            batchParameters.Add(new MySqlParameter("@RetailPrice" + row.Index, itemRetailPrice));
                            batchParameters.Add(new MySqlParameter("@Custom1_" + row.Index, Custom1));
                            batchParameters.Add(new MySqlParameter("@Custom2_" + row.Index, Custom2));
                            batchParameters.Add(new MySqlParameter("@Custom3_" + row.Index, Custom3));

                            // Adds one tuple per label copy, using the quantity cell with spaces
                            // removed (for example, "1 200" reads as 1200). Only the last copy's
                            // tuple lacks a comma. A fractional quantity such as "2.5" makes
                            // Convert.ToInt32 throw into the catch block.
                            for (int i = 1; i <= Convert.ToInt32(grdLabels[cLabelsQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")); i++)
                            {
                                if (i == Convert.ToInt32(grdLabels[cLabelsQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")))
                                    cmdText.AppendFormat("(@ItemCode{0}, @ItemDescr{0}, @RetailPrice{0}, @Custom1_{0}, @Custom2_{0}, @Custom3_{0}, '{1}')", row.Index, companyID);
                                else
                                    cmdText.AppendFormat("(@ItemCode{0}, @ItemDescr{0}, @RetailPrice{0}, @Custom1_{0}, @Custom2_{0}, @Custom3_{0}, '{1}'),", row.Index, companyID);
                            }
                            // Adds a comma after the row's block so the next row can append its
                            // tuples. A quantity of 0 adds no tuples and no comma.
                            if (Convert.ToInt32(grdLabels[cLabelsQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) > 0)
                                cmdText.Append(",");
                        }
                        // Closes the reader when no product matched. On the matched path it was
                        // already closed above.
                        drMySql.Close();
                    }
                }
                string insertQuery = cmdText.ToString();
                // Drops the leftover @ProductCode lookup parameter and binds every staged row
                // parameter for the combined insert.
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddRange(batchParameters.ToArray());
                // Every row with a quantity above zero leaves a trailing comma after its last
                // tuple, so when any tuple was added the text ends in one comma, and this trim
                // removes it. With no tuples the insert is not run.
                // For example, one row with quantity 2 builds "(...0...),(...0...)," and is sent
                // as "(...0...),(...0...)".
                if (insertQuery.EndsWith(","))
                {
                    cmmMySql.CommandText = insertQuery.Substring(0, insertQuery.Length - 1);
                    cmmMySql.ExecuteNonQuery();
                }

                // Creates a new report each run. It registers FastReport's MySQL connection type
                // so the template's connection can be used. Then it loads the template named by
                // the btnLabelTemplate caption from the Labels folder under the application
                // directory.
                FastReport.Report labelReport = new FastReport.Report();
                RegisteredObjects.AddConnection(typeof(MySqlDataConnection));
                string appDirectory = AppDomain.CurrentDomain.BaseDirectory;
                labelReport.Load(appDirectory + "\\Labels\\" + btnLabelTemplate.Text + ".frx");
                // The template's "Batch" data source is narrowed to this company's rows. If the
                // template has no table source by that name, table is null and the next line
                // throws into the catch block.
                TableDataSource table = labelReport.GetDataSource("Batch") as TableDataSource;
                table.SelectCommand = string.Format("SELECT * FROM label_generator_batch WHERE CompanyID = {0}", companyID);
                // Replaces the first connection in the template with one built from the form's
                // server settings, so the template needs at least one connection defined.
                labelReport.Dictionary.Connections[0].ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);
                FastReport.EnvironmentSettings environmentSettings = new FastReport.EnvironmentSettings();
                environmentSettings.ReportSettings.ShowProgress = true;
                labelReport.Show();
            }
            catch (Exception error)
            {
                // A failure during a lookup can leave the shared reader open, which would block
                // every later command on it. The reader is closed here before the message is
                // shown.
                if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
                ShowMessage("Problem loading labels", "The labels could not be generated due to the following error: \n" + error.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
            // Reached after both the success path and the catch path, so the cursor is reset
            // either way.
            this.Cursor = Cursors.Default;
        }

        #endregion Labels

        #region Linked Items

        /// <summary>
        /// Looks up an active product by code and fills the current grid row with its ID, code,
        /// description, cost and a quantity of 1. Focus then moves to that row's quantity cell. If
        /// no product matches, a message is shown and the current row is removed.
        /// </summary>
        private void FindProductItem(string itemCode)
        {
            bool foundItem = false;
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@ProductCode", itemCode);
            cmmMySql.CommandText = string.Format("SELECT ProductCode, ProductID, Description, CostPrice FROM products " +
                "WHERE CompanyID = {0} AND ProductCode = @ProductCode AND Status = 'Active'", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                foundItem = true;
                drMySql.Read();
                // Writes into the row of CurrentCell, so the caller has to point CurrentCell at
                // the edited row first. GrdLinkedItems_CellValueChanged does this before calling.
                int row = 0; row = grdLinkedItems.CurrentCell.RowIndex;
                grdLinkedItems[cLink_ItemID.Index, row].Value = drMySql.GetString("ProductID");
                grdLinkedItems[cLink_ItemCode.Index, row].Value = drMySql.GetString("ProductCode");
                grdLinkedItems[cLink_ItemDescription.Index, row].Value = drMySql.GetString("Description");
                grdLinkedItems[cLink_QtyToLink.Index, row].Value = FormatQty(1);
                grdLinkedItems[cLink_CostPrice.Index, row].Value = drMySql.GetString("CostPrice");
                grdLinkedItems.CurrentCell = grdLinkedItems[cLink_QtyToLink.Index, row];
                // SendKeys.Send queues the key to the active application, so it is handled after
                // this method returns, not here.
                SendKeys.Send("{UP}");
            }
            // The reader is closed on both paths, before RemoveSelectedLinkedItem or any later
            // command uses the shared connection.
            drMySql.Close();
            if (!foundItem)
            {
                ShowMessage("Cannot find this item: " + itemCode, "This item either does not exist anymore or has never existed.\nIf it's a new item, click on Items to create it.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                RemoveSelectedLinkedItem();
            }
        }

        /// <summary>
        /// Does nothing when only one row exists. Otherwise it removes the current row, or the row
        /// above it when the current row is the new row, and then puts the cursor back in the new
        /// row's code cell.
        /// </summary>
        private void RemoveSelectedLinkedItem()
        {
            if (grdLinkedItems.Rows.Count > 1)
            {
                if (grdLinkedItems.CurrentRow.Index == grdLinkedItems.NewRowIndex)
                    grdLinkedItems.Rows.RemoveAt(grdLinkedItems.CurrentRow.Index - 1);
                else
                    grdLinkedItems.Rows.Remove(grdLinkedItems.CurrentRow);
                grdLinkedItems.CurrentCell = grdLinkedItems[cLink_ItemCode.Index, grdLinkedItems.NewRowIndex];
            }
        }

        /// <summary>
        /// Clears the grid, then loads only while a search row is selected. The first pass reads
        /// the stored links (ID, quantity and description) from linked_items. The second pass fills
        /// code, description and cost from products for each row that has an ID.
        /// </summary>
        private void LoadLinkedItems(int itemID)
        {
            int count = 0;
            grdLinkedItems.Rows.Clear();
            if (grdItemSearch.SelectedRows.Count > 0)
            {
                cmmMySql.CommandText = string.Format("SELECT LinkedItemID, QtyToLink, Description FROM linked_items " +
                    "WHERE CompanyID = {0} AND MainItemID = {1}", companyID, itemID);
                drMySql = cmmMySql.ExecuteReader();
                try
                {
                    if (drMySql.HasRows)
                    {
                        // row starts at the index of the new row. Each Insert at Count - 1 places
                        // a row at that index and pushes the new row down, so row always points at
                        // the row just inserted. For example, with only the new row present, row
                        // is 0: insert at 0, fill row 0, then row becomes 1.
                        int row = grdLinkedItems.Rows.Count - 1;
                        while (drMySql.Read())
                        {
                            grdLinkedItems.Rows.Insert(grdLinkedItems.Rows.Count - 1);
                            grdLinkedItems[cLink_ItemID.Index, row].Value = drMySql.GetString("LinkedItemID");
                            grdLinkedItems[cLink_ItemDescription.Index, row].Value = drMySql.GetString("Description");
                            // Only a positive stored quantity is shown. Zero or less leaves the
                            // quantity cell blank.
                            if (drMySql.GetDecimal("QtyToLink") > 0)
                                grdLinkedItems[cLink_QtyToLink.Index, row].Value = FormatQty(drMySql.GetDecimal("QtyToLink"));
                            row++;
                            count++;
                        }
                    }
                }
                finally
                {
                    // finally closes the reader even if a read throws, so the product lookups
                    // below can still run.
                    drMySql.Close();
                }

                // LOAD LINKED ITEM DETAILS
                foreach (DataGridViewRow row in grdLinkedItems.Rows)
                {
                    // Rows without an item ID are skipped here and keep the description stored in
                    // linked_items. This lookup does not filter on Status, so inactive products
                    // still show their details.
                    if (grdLinkedItems[cLink_ItemID.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        cmmMySql.Parameters.Clear();
                        cmmMySql.Parameters.AddWithValue("@ProductID", grdLinkedItems[cLink_ItemID.Index, row.Index].EditedFormattedValue.ToString());
                        cmmMySql.CommandText = string.Format("SELECT ProductCode, Description, CostPrice FROM products " +
                            "WHERE CompanyID = {0} AND ProductID = @ProductID",
                            companyID);

                        drMySql = cmmMySql.ExecuteReader();
                        try
                        {
                            if (drMySql.HasRows)
                            {
                                while (drMySql.Read())
                                {
                                    grdLinkedItems[cLink_ItemCode.Index, row.Index].Value = drMySql.GetString("ProductCode");
                                    grdLinkedItems[cLink_ItemDescription.Index, row.Index].Value = drMySql.GetString("Description");
                                    grdLinkedItems[cLink_CostPrice.Index, row.Index].Value = drMySql.GetString("CostPrice");
                                }
                            }
                        }
                        finally
                        {
                            drMySql.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends one multi-statement batch: a delete of every link for the main item, then one
        /// INSERT ... SET per kept row. Rows with a code store the linked ID and quantity. Rows
        /// with only a description store that text. Rows with neither are dropped. Parameter names
        /// carry the row index so they stay unique across the batch.
        /// </summary>
        private void SaveLinkedItems(int itemID)
        {
            StringBuilder cmdText = new StringBuilder();
            cmmMySql.Parameters.Clear();
            cmdText.AppendFormat("DELETE FROM linked_items WHERE CompanyID = {0} AND MainItemID = {1};", companyID, itemID);

            foreach (DataGridViewRow row in grdLinkedItems.Rows)
            {
                if (grdLinkedItems[cLink_ItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    cmdText.Append("INSERT INTO linked_items SET ");
                    cmdText.AppendFormat("MainItemID = '{0}', ", itemID.ToString());
                    cmdText.AppendFormat("LinkedItemID = @LinkedItemID{0}, ", row.Index);
                    cmmMySql.Parameters.AddWithValue("@LinkedItemID" + row.Index, grdLinkedItems[cLink_ItemID.Index, row.Index].EditedFormattedValue.ToString());
                    cmdText.AppendFormat("QtyToLink = @QtyToLink{0}, ", row.Index);
                    // The quantity is sent with any spaces from its displayed format removed.
                    cmmMySql.Parameters.AddWithValue("@QtyToLink" + row.Index, grdLinkedItems[cLink_QtyToLink.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                    cmdText.AppendFormat("CompanyID = '{0}';", companyID);
                }
                else if (grdLinkedItems[cLink_ItemDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    cmdText.Append("INSERT INTO linked_items SET ");
                    cmdText.AppendFormat("MainItemID = '{0}', ", itemID.ToString());
                    cmdText.AppendFormat("Description = @Description{0}, ", row.Index);
                    cmmMySql.Parameters.AddWithValue("@Description" + row.Index, grdLinkedItems[cLink_ItemDescription.Index, row.Index].EditedFormattedValue.ToString());
                    cmdText.AppendFormat("CompanyID = '{0}';", companyID);
                }
            }
            cmmMySql.CommandText = cmdText.ToString();
            cmmMySql.ExecuteNonQuery();
        }

        /// <summary>
        /// Sums cost times quantity over every row that has a cost, reading the committed cell
        /// values. For example, cost 12.50 × qty 2 plus cost 3 × qty 1.5 gives 25.00 + 4.50 =
        /// 29.50.
        /// </summary>
        private decimal GetLinkedItemsTotalCost()
        {
            decimal LinkedItemCost = 0;
            foreach (DataGridViewRow row in grdLinkedItems.Rows)
            {
                if (grdLinkedItems[cLink_CostPrice.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    LinkedItemCost += Convert.ToDecimal(grdLinkedItems[cLink_CostPrice.Index, row.Index].Value.ToString().Replace(" ", ""))
                        * Convert.ToDecimal(grdLinkedItems[cLink_QtyToLink.Index, row.Index].Value.ToString().Replace(" ", ""));
                }
            }
            return LinkedItemCost;
        }

        /// <summary>
        /// Is true only while GrdLinkedItems_CellValueChanged forces EndEdit. While it is set,
        /// nested value-change events skip the lookup branch.
        /// </summary>
        bool isEndingGridEdit = false;

        /// <summary>
        /// Reacts only to an item code typed into the code column while the cell is in edit mode.
        /// Value changes made in code outside edit mode fall through without a lookup.
        /// </summary>
        private void GrdLinkedItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cLink_ItemCode.Index & e.RowIndex >= 0 & grdLinkedItems.IsCurrentCellInEditMode & !isEndingGridEdit)
            {
                // The typed code is read before the edit is committed: Mono raises this event
                // from inside EndEdit before it stores the typed text in Value, and again from the
                // EndEdit below while the cell is still in edit mode (the flag, which the
                // stock-take, converter and manufacture grids share, keeps that inner call from
                // looping). The item goes to the edited row, not to the new row EndEdit moved to.
                string typedCode = grdLinkedItems[cLink_ItemCode.Index, e.RowIndex].EditedFormattedValue.ToString();
                isEndingGridEdit = true;
                grdLinkedItems.EndEdit();
                grdLinkedItems.CurrentCell = grdLinkedItems[cLink_ItemCode.Index, e.RowIndex];
                isEndingGridEdit = false;
                // The flag is already cleared here. The cell writes in FindProductItem happen
                // outside edit mode, so they do not re-enter the lookup branch.
                FindProductItem(typedCode);
            }
        }

        /// <summary>
        /// Stores a cell's text before editing starts, so CellEndEdit can put back the previous
        /// description or quantity when the new input is rejected.
        /// </summary>
        private void GrdLinkedItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == cLink_ItemCode.Index)
            {
                prevItemCode = grdLinkedItems[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            }
            else if (e.ColumnIndex == cLink_ItemDescription.Index)
            {
                prevDescription = grdLinkedItems[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            }
            else if (e.ColumnIndex == cLink_QtyToLink.Index)
            {
                prevQty = grdLinkedItems[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            }
        }

        /// <summary>
        /// Branches on the column of CurrentCell. An empty description is reverted. For the
        /// quantity, an empty value or text decimal.TryParse rejects (in the current culture)
        /// reverts to the stored value, and a valid number is rewritten through FormatQty. For
        /// example, "2.5" is stored as FormatQty(2.5).
        /// </summary>
        private void GrdLinkedItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (grdLinkedItems.CurrentCell.ColumnIndex == cLink_ItemDescription.Index)
            {
                if (grdLinkedItems[cLink_ItemDescription.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0)
                {
                    grdLinkedItems.CancelEdit();
                    grdLinkedItems[e.ColumnIndex, e.RowIndex].Value = prevDescription;
                }
            }
            else if (grdLinkedItems.CurrentCell.ColumnIndex == cLink_QtyToLink.Index)
            {
                if (grdLinkedItems[cLink_QtyToLink.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0)
                {
                    grdLinkedItems.CancelEdit();
                    grdLinkedItems[e.ColumnIndex, e.RowIndex].Value = prevQty;
                }
                else
                {
                    decimal parsedQty;
                    if (decimal.TryParse(grdLinkedItems[cLink_QtyToLink.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""), out parsedQty))
                        grdLinkedItems[cLink_QtyToLink.Index, e.RowIndex].Value = FormatQty(parsedQty);
                    else
                        grdLinkedItems[cLink_QtyToLink.Index, e.RowIndex].Value = prevQty;
                }
            }
        }

        /// <summary>
        /// Hooks the key filter onto each editing control as it is shown. The filter itself checks
        /// which column is being edited.
        /// </summary>
        private void GrdLinkedItems_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress += new KeyPressEventHandler(GrdLinkedItems_KeyPress);
        }

        /// <summary>
        /// Only applies to the quantity column: it allows digits, control keys and a single '.'.
        /// For example, after "1.5" a second '.' is blocked. Other columns accept any key.
        /// </summary>
        private void GrdLinkedItems_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdLinkedItems.CurrentCell != null)
            {
                if (grdLinkedItems.CurrentCell.ColumnIndex == cLink_QtyToLink.Index)
                {
                    if (e.KeyChar == '.')
                    {
                        if (grdLinkedItems.CurrentCell.EditedFormattedValue.ToString().Contains('.') == true) e.Handled = true;
                        return;
                    }

                    if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        #endregion Linked Items

        #region Common

        /// <summary>
        /// Catches the Enter key (virtual key code 13). In certain grid columns it queues Home and
        /// PageDown key presses. On the item search tab it clicks btnNext instead. Item code
        /// columns get only the default Enter handling. The key is always passed on to base
        /// afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 13)
            {
                if (tabItemDetails.SelectedTab == pLinkedItems && grdLinkedItems.ContainsFocus)
                {
                    if (grdLinkedItems.CurrentCell.ColumnIndex != cLink_ItemCode.Index)
                    {
                        SendKeys.Send("{HOME}");
                        SendKeys.Send("{PGDN}");
                    }
                }
                else if (tabItemDetails.SelectedTab == pItemQtyConverter && grdQtyConverter.ContainsFocus)
                {
                    if (grdQtyConverter.CurrentCell.ColumnIndex == cConvertQty.Index)
                    {
                        SendKeys.Send("{HOME}");
                        SendKeys.Send("{PGDN}");
                    }
                }
                else if (tabMain.SelectedTab == pStockTake && grdStockTake.ContainsFocus)
                {
                    if (grdStockTake.CurrentCell.ColumnIndex == cStockTake_QtyCounted.Index)
                    {
                        // Uses the jump only when the counted quantity is on the last row, or the
                        // next row has no code. For example, with 10 rows and the current index 9,
                        // 9 + 1 >= 10 is true.
                        if (grdStockTake.CurrentRow.Index + 1 >= grdStockTake.Rows.Count
                            || grdStockTake[cStockTake_ItemCode.Index, grdStockTake.CurrentRow.Index + 1].EditedFormattedValue.ToString().Length == 0)
                        {
                            SendKeys.Send("{HOME}");
                            SendKeys.Send("{PGDN}");
                        }
                    }
                    else if (grdStockTake.CurrentCell.ColumnIndex != cStockTake_ItemCode.Index)
                    {
                        SendKeys.Send("{HOME}");
                        SendKeys.Send("{PGDN}");
                    }
                }
                else if (tabMain.SelectedTab == pItemSearch)
                {
                    btnNext.PerformClick();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Switches to the maintenance layout, then sets focus based on the search grid's vertical
        /// scrollbar. If the scrollbar is visible, the search box is cleared and focused. If it is
        /// hidden, the first row is selected (when there are any rows) and the grid is focused.
        /// </summary>
        private void GotoMaintenanceScreen()
        {
            CurrScreenLayout = ScreenLayout.Maintenance;
            SetButtonBarState();
            foreach (VScrollBar vScrollBar in grdItemSearch.Controls.OfType<VScrollBar>())
            {
                if (vScrollBar.Visible)
                {
                    txtItemSearch.Text = string.Empty;
                    txtItemSearch.Select();
                }
                else
                {
                    if (grdItemSearch.RowCount != 0)
                        grdItemSearch.CurrentCell = grdItemSearch[cItemCode.Index, 0];
                    grdItemSearch.Focus();
                }
            }
        }

        /// <summary>
        /// Builds the reason drop-down from MaintenanceReasons when any are configured, each with
        /// an empty second argument. Otherwise it uses a fixed built-in list with lower-case keys.
        /// A text box the width of the button follows, and the menu opens over the button.
        /// </summary>
        private void BtnMaintenanceReason_Click(object sender, EventArgs e)
        {
            if (MaintenanceReasons.Length > 0)
            {
                foreach (var reason in MaintenanceReasons)
                {
                    AddDropDownButton(reason.ToString(), string.Empty, 0, false, true);
                }

            }
            else
            {
                AddDropDownButton("Advertising", "advertising", 0, false, true);
                AddDropDownButton("Damaged", "damaged", 0, false, true);
                AddDropDownButton("Expired", "expired", 0, false, true);
                AddDropDownButton("Initial Stock", "initial_stock", 0, false, true);
                AddDropDownButton("Other", "other", 0, false, true);
                AddDropDownButton("Over", "over", 0, false, true);
                AddDropDownButton("Shop Use", "shop_use", 0, false, true);
                AddDropDownButton("Short", "short", 0, false, true);
                AddDropDownButton("Stock Take", "stock_take", 0, false, true);
            }
            AddDropDownTextBox(btnMaintenanceReason.Width);
            ShowDropDown(btnMaintenanceReason, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Uses the same digit and single-dot filter as the linked-item quantity cell.
        /// </summary>
        private void TxtMaintenanceQtyFound_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMaintenanceQtyFound.Text.Contains('.') == true) e.Handled = true;
                return;
            }

            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rewrites the text through FormatQty when focus leaves. Unparsable or negative input
        /// becomes FormatQty(0). For example, "-3" becomes 0 and "1 250" becomes 1250.
        /// </summary>
        private void TxtMaintenanceQtyFound_Leave(object sender, EventArgs e)
        {
            decimal parseQty;
            bool parseResult = decimal.TryParse(txtMaintenanceQtyFound.Text.Replace(" ", ""), out parseQty);
            if (!parseResult || parseQty < 0)
                txtMaintenanceQtyFound.Text = FormatQty(0);
            else
                txtMaintenanceQtyFound.Text = FormatQty(parseQty);
        }

        /// <summary>
        /// Records a stock count for the selected item in item_maintenance, then sets the product's
        /// QtyAvailable to the counted quantity. Any exception, including a bad number, shows a
        /// message instead.
        /// </summary>
        private void SaveMaintenanceForItem()
        {
            try
            {
                StringBuilder cmdText = new StringBuilder();
                // Both quantities are parsed before any SQL runs, so a bad number stops the save
                // before either write.
                decimal oldQty = decimal.Parse(txtQty.Text.Replace(" ", ""));
                decimal newQty = decimal.Parse(txtMaintenanceQtyFound.Text.Replace(" ", ""));
                decimal difference = newQty - oldQty;

                cmmMySql.Parameters.Clear();
                cmdText.Append("ProductID = @ProductID, ");
                // The product ID comes from the first selected search row. With no selected row,
                // this throws into the catch block.
                cmmMySql.Parameters.AddWithValue("@ProductID", grdItemSearch[cItemID.Index, grdItemSearch.SelectedRows[0].Index].Value);
                cmdText.Append("ProductCode = @ProductCode, ");
                cmmMySql.Parameters.AddWithValue("@ProductCode", txtItemCode.Text);
                cmdText.Append("Description = @Description, ");
                cmmMySql.Parameters.AddWithValue("@Description", txtDescription.Text);

                // When the count is below the current quantity, the three price columns are stored
                // negated. For example, current 10 and counted 7 gives a difference of -3, so
                // CostPrice is stored as -@CostPrice.
                if (difference < 0)
                {
                    cmdText.Append("CostPrice = -@CostPrice, ");
                    cmdText.Append("SellingPrice = -@SellingPrice, ");
                    cmdText.Append("SellingPriceIncl = -@SellingPriceIncl, ");
                }
                else
                {
                    cmdText.Append("CostPrice = @CostPrice, ");
                    cmdText.Append("SellingPrice = @SellingPrice, ");
                    cmdText.Append("SellingPriceIncl = @SellingPriceIncl, ");
                }
                cmmMySql.Parameters.AddWithValue("@CostPrice", txtCostPrice.Text.Replace(" ", ""));
                cmmMySql.Parameters.AddWithValue("@SellingPrice", txtSellingPrice.Text.Replace(" ", ""));
                cmmMySql.Parameters.AddWithValue("@SellingPriceIncl", txtSellingIncl.Text.Replace(" ", ""));

                // QtyAvailable records the quantity before the count, and QtyFound records the
                // counted value.
                cmdText.Append("QtyAvailable = @QtyAvailable, ");
                cmmMySql.Parameters.AddWithValue("@QtyAvailable", txtQty.Text.Replace(" ", ""));
                cmdText.Append("QtyFound = @QtyFound, ");
                cmmMySql.Parameters.AddWithValue("@QtyFound", txtMaintenanceQtyFound.Text.Replace(" ", ""));
                if (optProduct.Checked == true)
                    cmdText.Append("IsProduct = 1, ");
                else
                    cmdText.Append("IsProduct = 0, ");
                cmdText.AppendFormat("CompanyID = '{0}', ", companyID);
                cmdText.Append("Reason = @Reason, ");
                cmmMySql.Parameters.AddWithValue("@Reason", btnMaintenanceReason.Text);
                cmdText.Append("Note = @Note, ");
                cmmMySql.Parameters.AddWithValue("@Note", txtMaintenanceNote.Text);
                cmdText.Append("Location = @Location, ");
                cmmMySql.Parameters.AddWithValue("@Location", btnLocation.Text);
                cmdText.Append("SubLocation = @SubLocation, ");
                cmmMySql.Parameters.AddWithValue("@SubLocation", btnSubLocation.Text);
                cmdText.Append("Category = @Category, ");
                cmmMySql.Parameters.AddWithValue("@Category", btnCategory1.Text);
                cmdText.Append("SubCategory = @SubCategory, ");
                cmmMySql.Parameters.AddWithValue("@SubCategory", btnCategory2.Text);
                // The date is written as a local-time literal taken when the save runs.
                cmdText.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                cmdText.Append("`User` = @User");
                // The user name is stored only in multi-user mode. Otherwise it is empty.
                cmmMySql.Parameters.AddWithValue("@User", isMultiUser ? currentUserName : string.Empty);

                cmmMySql.CommandText = string.Format("INSERT INTO item_maintenance SET {0}", cmdText.ToString());
                cmmMySql.ExecuteNonQuery();

                // Reuses @QtyFound and @ProductID, which are still bound from the insert. Clearing
                // parameters between the two statements would leave this update unbound.
                cmmMySql.CommandText = string.Format("UPDATE products SET QtyAvailable = @QtyFound " +
                    "WHERE CompanyID = {0} AND ProductID = @ProductID", companyID);
                cmmMySql.ExecuteNonQuery();

                // The screen, search grid row and processed-items list are only updated after both
                // statements succeed. The reason, count and note are then reset for the next item.
                txtQty.Text = txtMaintenanceQtyFound.Text;
                grdItemSearch[cItemQtyAvailable.Index, grdItemSearch.SelectedRows[0].Index].Value = txtMaintenanceQtyFound.Text;
                lvMaintenanceItemsProcessed.Items.Add(grdItemSearch[cItemCode.Index, grdItemSearch.SelectedRows[0].Index].Value.ToString());
                lvMaintenanceItemsProcessed.Items[lvMaintenanceItemsProcessed.Items.Count - 1].SubItems.Add(btnMaintenanceReason.Text);
                lvMaintenanceItemsProcessed.Items[lvMaintenanceItemsProcessed.Items.Count - 1].SubItems.Add(txtMaintenanceQtyFound.Text);

                btnMaintenanceReason.Text = string.Empty;
                txtMaintenanceQtyFound.Text = "0";
                txtMaintenanceNote.Text = string.Empty;
                ShowNotification("Item: " + txtItemCode.Text + " was updated.", string.Empty, NotificationColor.Green);
                txtItemsSearch.Focus();
            }
            catch (Exception error)
            {
                ShowMessage("Problem updating item qty.", "Error Message: " + error.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Does nothing when the search grid is empty. Only ItemSummary loads a template. Any other
        /// type shows whatever the shared report field already holds. The report is filtered by
        /// company and by the item in ShownItemRow, and is shown modally.
        /// </summary>
        private void ShowReport(ReportType type)
        {
            try
            {
                if (grdItemSearch.RowCount > 0)
                {
                    this.Cursor = Cursors.WaitCursor;

                    RegisteredObjects.AddConnection(typeof(MySqlDataConnection));
                    if (type == ReportType.ItemSummary)
                    {
                        report.Load(pposInstallationPath + "\\Programs\\Reports\\Item_Summary.frx");
                    }

                    report.Dictionary.Connections[0].ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);
                    // Changes a global FastReport preview setting. Nothing here adds the Edit
                    // button back once it has been removed.
                    if (!showEditButtonOnPreview) FastReport.Utils.Config.PreviewSettings.Buttons = PreviewButtons.All & ~PreviewButtons.Edit;

                    report.SetParameterValue("CompanyID", companyID);
                    report.SetParameterValue("ProductID", grdItemSearch[cItemID.Index, ShownItemRow.Index].Value.ToString());

                    Activate();
                    report.Show(true);
                }
            }
            catch (Exception errorMessage)
            {
                this.Cursor = Cursors.Default;
                ShowMessage("Report loading failed", errorMessage.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
            }
            finally
            {
                // Runs on every path, so the wait cursor never stays after a failure.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Maximises (ShowWindow command 3, SW_MAXIMIZE) and brings to the foreground the main
        /// window of every running process whose name matches. If no process matches, nothing
        /// happens.
        /// </summary>
        public void GotoMainMenu()
        {
            foreach (Process getProcess in Process.GetProcesses())
            {
                if (getProcess.ProcessName == "PPOS")
                {
                    ShowWindow(getProcess.MainWindowHandle, 3);
                    SetForegroundWindow(getProcess.MainWindowHandle);
                }
            }
        }

        #endregion Common
    }
}
