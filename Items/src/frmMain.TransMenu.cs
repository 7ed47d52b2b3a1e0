/*
 * Turns a code typed into the stock-take grid into a grid row. It tries an exact active product
 * code first, then an alternate supplier code, then a partial code or description search that
 * opens the product search screen. Later it adds the counted quantities of all rows to the
 * products table in one batched command. It also builds the menu buttons, whose tags are
 * dispatched to screen-opening methods that share a first-load flag, and it drives the bulk-change
 * panel, where the chosen change type decides which inputs and notes show. All database work
 * reuses the shared command cmmMySql and reader drMySql: each step sets CommandText before
 * executing, and each reader is closed before the command runs again.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Resolves itemCode in three stages and stops at the first that succeeds. A code that
        /// matches no product code but is listed as an alternate code for product 42 loads product
        /// 42 into the current row. A code matching neither but found inside product codes or
        /// descriptions opens the search grid. A code matching nothing shows a message and drops
        /// the row.
        /// </summary>
        private void FindItem(string itemCode)
        {
            bool itemFound = false;
            bool prdFound = false;

            // AddItemFoundToGrid runs whatever CommandText holds, so the query must be set before
            // the call. Only active products with IsProduct = 1 for this company match.
            cmmMySql.CommandText = String.Format("SELECT ProductCode, Description, QtyAvailable, ProductID " +
                                "FROM products WHERE CompanyID = {0} AND ProductCode = '{1}' AND IsProduct = 1 AND `Status` = 'Active'", companyID, MySqlHelper.EscapeString(itemCode));
            itemFound = AddItemFoundToGrid(itemCode);

            if (!itemFound)
            {
                // IFNULL turns a NULL MainItemID into 0. When no alternate code row exists,
                // ExecuteScalar returns null and Convert.ToInt32 also turns that into 0, so
                // MainItemID > 0 only for a real mapping.
                cmmMySql.CommandText = String.Format("SELECT IFNULL(MainItemID, 0) FROM alt_supplier_codes WHERE CompanyID = {0} AND AltCode = '{1}'", companyID, MySqlHelper.EscapeString(itemCode));
                int MainItemID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                if (MainItemID > 0)
                {
                    // Setting itemFound here, before the grid is filled, is what skips the
                    // partial-match search below for this code.
                    itemFound = true;
                    // The lookup is by ProductID rather than ProductCode, so the row shows the
                    // main item's own code even though an alternate code was typed.
                    cmmMySql.CommandText = String.Format("SELECT ProductCode, Description, QtyAvailable, ProductID " +
                       "FROM products WHERE CompanyID = {0} AND ProductID = '{1}' AND IsProduct = 1 AND `Status` = 'Active'", companyID, MainItemID);
                    AddItemFoundToGrid(itemCode);
                }
            }

            if (!(itemFound))
            {
                // Matches the typed text anywhere in the product code or the description, capped
                // at 500 rows.
                string query = String.Format("SELECT ProductCode, Description, QtyAvailable, ProductID " +
                                "FROM products WHERE CompanyID = {0} AND IsProduct = 1 AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%') AND `Status` = 'Active' LIMIT 500", companyID, MySqlHelper.EscapeString(itemCode));
                
                FillProductSearchGrid(query);
                // An empty result leaves prdFound false, so the not-found message below runs.
                if (grdProductSearch.Rows.Count > 0)
                {                    
                    txtItemSearch.Text = itemCode;
                    // Removes the stock-take row the code was typed into. The user picks the real
                    // item from the search grid, so that row would otherwise be left holding an
                    // unresolved code. The cursor is left on the new-row placeholder, where the
                    // item chosen in the search is added.
                    RemoveSelectedGridItem();
                    prdFound = true;
                    // PrevTransType keeps the transaction type that was in force before the switch
                    // to the product search layout. SetButtonBarState then updates the buttons for
                    // the new layout.
                    PrevTransType = CurrTransType;
                    CurrScreenLayout = ScreenLayout.StockTake_ProductSearch;
                    SetButtonBarState();

                    grdProductSearch.Focus();
                    if (grdProductSearch.RowCount > 0)
                      grdProductSearch.CurrentCell = grdProductSearch[0, 0];     
                }
            }

            if (!(itemFound) && !(prdFound))
            {
                ShowMessage("Cannot find this item: " + itemCode, "This item either does not exist anymore or has never existed.\nIf it's a new item, click on Items to create it.", "&OK", String.Empty, true, false, false, MessageColor.Blue);
                // The unresolved row is removed first, so the Home and Page Down keys sent next
                // act on the grid without it. SendKeys.Send does not wait for them to be handled.
                RemoveSelectedGridItem();

                SendKeys.Send("{HOME}");
                SendKeys.Send("{PGDN}");
            }
        }

        /// <summary>
        /// Runs the query already in cmmMySql.CommandText and writes the first returned product
        /// into the stock-take row holding the current cell, with counted qty starting at "0". It
        /// then appends one description-only row per linked item and returns true when the query
        /// returned any row.
        /// </summary>
        private bool AddItemFoundToGrid(string itemCode)
        {
            string itemID = String.Empty;
            bool itemFound = false;

            // Only the first row is read; if several products match, the rest are ignored.
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                itemFound = true;
                drMySql.Read();
                itemID = drMySql.GetString("ProductID");

                int newRecordIndex = 0;
                // The item goes into whichever row holds the current cell, which is the row the
                // code was typed into when called from FindItem.
                newRecordIndex = grdStockTake.CurrentCell.RowIndex;

                grdStockTake[cStockTake_ItemCode.Index, newRecordIndex].Value = drMySql.GetString("ProductCode");
                grdStockTake[cStockTake_Description.Index, newRecordIndex].Value = drMySql.GetString("Description");
                grdStockTake[cStockTake_QtyAvailable.Index, newRecordIndex].Value = FormatQty(drMySql.GetDecimal("QtyAvailable"));
                grdStockTake[cStockTake_QtyCounted.Index, newRecordIndex].Value = "0";
                grdStockTake[cStockTake_ItemID.Index, newRecordIndex].Value = itemID;

                // Send does not wait for the Up key to be handled, while the current cell is moved
                // to the counted qty column straight away.
                SendKeys.Send("{UP}");
                SetCurrentCellAfterItemInsert(newRecordIndex);

                // A description containing a carriage return spans several lines, so the row
                // height is grown to show all of it; single-line descriptions keep the default
                // height.
                if (grdStockTake[cStockTake_Description.Index, newRecordIndex].EditedFormattedValue.ToString().Contains("\r"))                
                    grdStockTake.AutoResizeRow(newRecordIndex);                
            }
            // The reader is closed before cmmMySql runs its next query, because MySQL
            // Connector/NET allows only one open reader per connection.
            drMySql.Close();

            if (itemFound)
            {
                // itemID comes from the product row just read. Only linked_items rows with
                // LinkedItemID 0 for this main item are listed.
                cmmMySql.CommandText = String.Format("SELECT Description FROM linked_items WHERE LinkedItemID = 0 AND CompanyID = {0} AND MainItemID = {1}", companyID, itemID);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    // When the grid keeps a new-row placeholder at the end, Rows.Add inserts just
                    // above it, so Rows.Count - 1 is where each added row lands. With three rows
                    // plus the placeholder, Count is 4, so the first linked row goes to index 3
                    // and the next to 4.
                    int Index = grdStockTake.Rows.Count - 1;
                    while (drMySql.Read())
                    {
                        // These rows get a description but no item code, so
                        // UpdateStockTakeCountedQtys leaves them out.
                        grdStockTake.Rows.Add();
                        grdStockTake[cStockTake_Description.Index, Index].Value = drMySql.GetString("Description");
                        Index++;
                    }                    
                }
                drMySql.Close();
            }
            return itemFound;
        }

        /// <summary>
        /// Drops the stock-take row under the cursor and moves the cursor to the item code cell of
        /// the new-row placeholder. With a single row, nothing is removed and the cursor stays put.
        /// </summary>
        private void RemoveSelectedGridItem()
        {
            if (grdStockTake.Rows.Count > 1)
            {
                // The placeholder row cannot be removed, so when it is current the row above it
                // goes instead. With rows 0 and 1 and the placeholder at 2, row 1 is removed.
                if (grdStockTake.CurrentRow.Index == grdStockTake.NewRowIndex)
                    grdStockTake.Rows.RemoveAt(grdStockTake.CurrentRow.Index - 1);
                else
                    grdStockTake.Rows.Remove(grdStockTake.CurrentRow);

                grdStockTake.CurrentCell = grdStockTake[cStockTake_ItemCode.Index, grdStockTake.NewRowIndex];
            }
        }

        /// <summary>
        /// Puts the cursor on the counted qty cell of the given row, so the count can be typed
        /// right after the item is filled in.
        /// </summary>
        private void SetCurrentCellAfterItemInsert(int Index)
        {
            grdStockTake.CurrentCell = grdStockTake[cStockTake_QtyCounted.Index, Index];
        }

        /// <summary>
        /// Adds each row's counted qty to products.QtyCounted in a single batched command, then
        /// empties the grid. The UPDATE adds to the stored count rather than replacing it: counting
        /// 5 on top of a stored 3 leaves 8. Two rows for the same product each add their own qty.
        /// </summary>
        private void UpdateStockTakeCountedQtys()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                StringBuilder query = new StringBuilder();
                // Starts with no parameters, so only this batch's @qty and @id values are bound.
                cmmMySql.Parameters.Clear();

                foreach (DataGridViewRow dgvr in grdStockTake.Rows)
                {
                    // Rows without an item code are skipped, such as the placeholder and the
                    // linked-item description rows.
                    if (grdStockTake[cStockTake_ItemCode.Index, dgvr.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // The row index suffix keeps parameter names unique across statements; row
                        // 2 produces @qty2 and @id2. companyID is written into the text, while qty
                        // and id are bound.
                        query.AppendFormat("UPDATE products SET QtyCounted = QtyCounted + @qty{0} WHERE CompanyID = {1} AND ProductID = @id{0};",
                                            dgvr.Index,
                                            companyID);
                        // Both values are bound as the cells' displayed text.
                        cmmMySql.Parameters.AddWithValue("@qty" + dgvr.Index, grdStockTake[cStockTake_QtyCounted.Index, dgvr.Index].EditedFormattedValue.ToString());
                        cmmMySql.Parameters.AddWithValue("@id" + dgvr.Index, grdStockTake[cStockTake_ItemID.Index, dgvr.Index].EditedFormattedValue.ToString());
                    }
                }
                Console.WriteLine(query.ToString());
                cmmMySql.CommandText = query.ToString();
                // All statements run in one ExecuteNonQuery. If it throws, the catch clears the
                // parameters and the grid keeps its rows.
                cmmMySql.ExecuteNonQuery();
                cmmMySql.Parameters.Clear();
                // The grid is cleared only after the batch has run without an exception.
                grdStockTake.Rows.Clear();
                
                Cursor = Cursors.Default;
                ShowNotification("Counted qty update successful", String.Empty, NotificationColor.Green);
                // DoEvents lets the form repaint so the notification appears straight away.
                Application.DoEvents();
            }
            catch (Exception err)
            {
                cmmMySql.Parameters.Clear();
                Cursor = Cursors.Default;
                ShowMessage("Counted qty update failed", err.Message, "&OK", String.Empty, true, false, false, MessageColor.Red);
            }
        }

        private void UpdateStockTakeLocationLabel()
        {
            // The wording follows lblStockTakeMethod; a method label of Location gives "for a
            // specific Location, provide the Location here".
            lblStockTake_Location.Text = String.Format("To capture counted qty for a specific {0}, provide the {0} here, then press Enter or click on the Next button to continue", lblStockTakeMethod.Text);
        }

        private void InsertGridLine()
        {
            // Inserts a blank row at the current row's index, pushing the current row and those
            // below it down one.
            grdStockTake.Rows.Insert(grdStockTake.CurrentRow.Index, new object[] {});
        }

        private void RemoveSelGridLine()
        {
            // Removal is skipped while the grid is hidden, has no current cell, or has a cell in
            // edit mode.
            if (grdStockTake.Visible && grdStockTake.CurrentCell != null && (!grdStockTake.CurrentCell.IsInEditMode))            
                RemoveSelectedGridItem();            
        }

        /// <summary>
        /// Returns true when at least one active product of the company has the column named by
        /// location equal to the text in txtStockTakeMethodValue. location goes into the query as a
        /// column name, so it has to name a products column; only the value is escaped.
        /// </summary>
        private bool LocationExist(string location)
        {
            bool locationFound = false;

            cmmMySql.CommandText = String.Format("SELECT COUNT(ProductID) FROM products WHERE CompanyID = {0} AND {1} = '{2}' AND `Status` = 'Active'", companyID, location, MySqlHelper.EscapeString(txtStockTakeMethodValue.Text));
            int cnt = Convert.ToInt32(cmmMySql.ExecuteScalar());
            if (cnt > 0) locationFound = true;

            return locationFound;
        }

        /// <summary>
        /// Rebuilds flpMain from scratch. Buttons are added only for the first page, and a heading
        /// appears only when at least one button under it is allowed. Passing false records that in
        /// firstPageLoaded and leaves the panel empty.
        /// </summary>
        private void CreateTransMenu(bool firstPage)
        {
            firstPageLoaded = firstPage;

            flpMain.Controls.Clear();
            if (firstPage)
            {
                AddLabelToWrapPanel("Add, Edit, Remove");
                AddButtonToWrapPanel("Item Details", "goto_item_details", false, " Ctrl + I ");

                if (allowBulkChanges || allowQtyMaintenance)
                {
                    AddLabelToWrapPanel("Maintenance");
                    if (allowBulkChanges) AddButtonToWrapPanel("Bulk Changes", "goto_bulk_changes", false, " Ctrl + B ");
                    // breakFlow true makes Qty Maintenance the last control in its row, so
                    // whatever follows starts a new row.
                    if (allowQtyMaintenance) AddButtonToWrapPanel("Qty Maintenance", "goto_maintenance", true, " Ctrl + M ");
                }
                if (allowLabelGenerator)
                {
                    // Labels treat a single & as a mnemonic marker, so && shows as one ampersand.
                    AddLabelToWrapPanel("Price && Shelf Labels");
                    AddButtonToWrapPanel("Label Generator", "goto_labels", false, " Ctrl + L ");
                }

                if (allowStockTake || allowQtyConverter || allowManufacturing)
                {
                    AddLabelToWrapPanel("Other");
                    if (allowStockTake) AddButtonToWrapPanel("Stock Taking", "goto_stock_taking", false, " Ctrl + S ");
                    if (allowQtyConverter) AddButtonToWrapPanel("Qty Converter", "goto_qty_converter");
                    if (allowManufacturing) AddButtonToWrapPanel("Manufacturing", "goto_manufacturing");
                }                
            }
        }

        /// <summary>
        /// Adds a section heading to flpMain. With breakFlow set, the next control in the flow
        /// panel starts on a new row.
        /// </summary>
        private void AddLabelToWrapPanel(string labelText = "", bool breakFlow = false)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label()
            {
                Text = labelText,
                TextAlign = ContentAlignment.BottomLeft,
                BackColor = schemeBackColor,
                Font = new Font("Segoe UI Light", 24F),
                ForeColor = Color.FromArgb(235, 135, 65),
                AutoSize = true,
                Margin = new Padding(0, 10, 0, 0),
                Padding = new Padding(0, 0, 0, 0)
            };

            if (breakFlow) flpMain.SetFlowBreak(label, true);
            flpMain.Controls.Add(label);
        }

        /// <summary>
        /// Adds a menu button whose Tag is the key BtnModel_Click switches on. A tooltip is set
        /// only when toolTip is non-empty. Width is fixed at 355, and text too long for it is cut
        /// with an ellipsis.
        /// </summary>
        private void AddButtonToWrapPanel(string buttonText, string buttonTag, bool breakFlow = false, string toolTip = "")
        {
            System.Windows.Forms.Button btn = new System.Windows.Forms.Button()
            {
                AutoEllipsis = true,
                FlatStyle = FlatStyle.Flat,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = buttonText,
                Font = new Font("Segoe UI Light", 16F),
                ForeColor = Color.White,
                Width = 355,
                Height = 50,
                Margin = new Padding(4, 4, 4, 4),
                Padding = new Padding(10, 0, 0, 0),
                Tag = buttonTag,
                TextImageRelation = TextImageRelation.ImageBeforeText,                
            };

            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseOverBackColor = schemeMouseOver;
            if (toolTip.Length > 0) ButtonToolTips.SetToolTip(btn, toolTip);
            // Every menu button shares this one handler; the Tag tells them apart.
            btn.Click += new EventHandler(BtnModel_Click);

            if (breakFlow) flpMain.SetFlowBreak(btn, true);
            flpMain.Controls.Add(btn);
        }

        /// <summary>
        /// Dispatches on the lower-cased Tag, so the case of a tag does not matter, and a tag with
        /// no matching case does nothing. Every screen except Item Details clears
        /// chkFreezePromotionDates before opening.
        /// </summary>
        private void BtnModel_Click(object sender, EventArgs e)
        {
            string btnClicked = ((Button)sender).Tag.ToString();
            switch (btnClicked.ToLower())
            {
                case "goto_item_details":
                    GotoItemDetails();
                    break;
                case "goto_bulk_changes":
                    chkFreezePromotionDates.Checked = false;
                    GotoBulkChanges();
                    break;
                case "goto_maintenance":
                    chkFreezePromotionDates.Checked = false;
                    GotoMaintenance();
                    break;
                case "goto_qty_converter":
                    chkFreezePromotionDates.Checked = false;
                    GotoQtyConverter();
                    break;
                case "goto_manufacturing":
                    chkFreezePromotionDates.Checked = false;
                    GotoManufacturing();
                    break;
                case "goto_labels":
                    chkFreezePromotionDates.Checked = false;
                    GotoLabels();
                    break;
                case "goto_stock_taking":
                    chkFreezePromotionDates.Checked = false;
                    GotoStockTaking();
                    break;
            }
        }
        
        /// <summary>
        /// Switches to the item details layout. On the first load it reads the full item list: with
        /// no items it starts adding a new one, otherwise it enters edit mode and shows the first
        /// listed item. Later visits only reselect a row.
        /// </summary>
        private void GotoItemDetails()
        {
            CurrScreenLayout = ScreenLayout.ItemDetails;
            SetButtonBarState();
            // DoEvents lets the new layout paint before the item load runs.
            Application.DoEvents();

            // firstTimeLoaded is also checked and set by the bulk changes, maintenance, qty
            // converter and labels screens, so the list is loaded once by whichever of these opens
            // first.
            if (!firstTimeLoaded)
            {
                firstTimeLoaded = true;
                int recCount = LoadItems(String.Empty);
                if (recCount == 0)
                { 
                    ClearItemDetails(); 
                    btnAdd.PerformClick();
                    txtItemCode.Focus();
                }
                else
                {
                    grdItemSearch.Focus();                    
                    txtItemsSearch.Focus();                    
                    btnEdit.PerformClick();

                    // The first row's ID cell is parsed as an int; this branch runs only when
                    // recCount is non-zero.
                    int productID = int.Parse(grdItemSearch[cItemID.Index, 0].EditedFormattedValue.ToString());
                    LoadSelectedItemDetails(productID);
                }

                // A count of 250 shows "Items found: 250", and 1000 or more shows the "More than
                // 1000" text. This screen uses 1000, while the other item screens use 500.
                if (recCount < 1000)
                    lblItemsFound.Text = String.Format("Items found: {0}", recCount);
                else
                    lblItemsFound.Text = "More than 1000 items found";
            }
            else
            {
                // With a single row, row 0 is selected whatever selIndex holds; with more rows,
                // row selIndex is selected. A selIndex of -1 selects nothing.
                if ((selIndex > -1) & (grdItemSearch.Rows.Count == 1)) grdItemSearch.Rows[0].Selected = true;
                else if ((selIndex > -1) & (grdItemSearch.Rows.Count > 0)) grdItemSearch.Rows[selIndex].Selected = true;
            }
        }

        /// <summary>
        /// Loads the item list on first use, like the other item screens, then opens the bulk
        /// changes layout whether or not any items loaded.
        /// </summary>
        private void GotoBulkChanges()
        {
            if (!firstTimeLoaded)
            {
                firstTimeLoaded = true;
                int recCount = LoadItems(String.Empty);
                if (recCount > 0)
                {
                    btnEdit.Checked = true;
                    // A count of 120 shows "Items found: 120", and 500 or more shows the "More
                    // than 500" text.
                    if (recCount < 500)
                        lblItemsFound.Text = String.Format("Items found: {0}", recCount);
                    else
                        lblItemsFound.Text = "More than 500 items found";
                }

            }
            GotoBulkChangesScreen();
        }

        /// <summary>
        /// Same first-load step as GotoBulkChanges, then opens the maintenance screen.
        /// </summary>
        private void GotoMaintenance()
        {
            if (!firstTimeLoaded)
            {
                firstTimeLoaded = true;
                int recCount = LoadItems(String.Empty);
                if (recCount > 0)
                {
                    btnEdit.Checked = true;
                    if (recCount < 500)
                        lblItemsFound.Text = String.Format("Items found: {0}", recCount);
                    else
                        lblItemsFound.Text = "More than 500 items found";
                }
            }
            GotoMaintenanceScreen();
        }

        /// <summary>
        /// Same first-load step as GotoBulkChanges, then opens the qty converter screen.
        /// </summary>
        private void GotoQtyConverter()
        {
            if (!firstTimeLoaded)
            {
                firstTimeLoaded = true;
                int recCount = LoadItems(String.Empty);
                if (recCount > 0)
                {
                    btnEdit.Checked = true;
                    if (recCount < 500)
                        lblItemsFound.Text = String.Format("Items found: {0}", recCount);
                    else
                        lblItemsFound.Text = "More than 500 items found";
                }
            }
            GotoQtyConverterScreen();
        }

        /// <summary>
        /// Opens manufacturing without loading the item list or touching firstTimeLoaded.
        /// </summary>
        private void GotoManufacturing()
        {
            GotoManufacturingScreen();
        }

        /// <summary>
        /// Same first-load step as GotoBulkChanges, then opens the label generator screen.
        /// </summary>
        private void GotoLabels()
        {
            if (!firstTimeLoaded)
            {
                firstTimeLoaded = true;
                int recCount = LoadItems(String.Empty);
                if (recCount > 0)
                {
                    btnEdit.Checked = true;
                    if (recCount < 500)
                        lblItemsFound.Text = String.Format("Items found: {0}", recCount);
                    else
                        lblItemsFound.Text = "More than 500 items found";
                }
            }
            GotoLabelGeneratorScreen();
        }

        /// <summary>
        /// Builds the stock-take menu, then switches to its layout and refreshes the button bar.
        /// </summary>
        private void GotoStockTaking()
        {
            CreateStockTakeMenu();
            CurrScreenLayout = ScreenLayout.StockTake_Menu;
            SetButtonBarState();
        }

        private void GotoBulkChangesScreen()
        {
            CurrScreenLayout = ScreenLayout.BulkChanges;
            SetButtonBarState();
        }

        private void OptBulkSelItems_Click(object sender, EventArgs e)
        {            
            // The first panel of split1 is shown only when the selected-items option is chosen;
            // the all-items option collapses it.
            split1.Panel1Collapsed = false;
        }

        private void OptBulkAllItems_Click(object sender, EventArgs e)
        {            
            split1.Panel1Collapsed = true;
        }

        /// <summary>
        /// Limits typing in txtBulkTo to digits, control keys and a single decimal point, but only
        /// for the six change types listed; every other type accepts any key. With GP% chosen,
        /// "12.5" can be typed, but a second "." or a letter is dropped.
        /// </summary>
        private void TxtBulkTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            string BulkChange = btnBulkChange.Text;
            if (BulkChange != "Qty Available" && BulkChange != "Max. Discount" && BulkChange != "Mark Up%" && BulkChange != "GP%" && BulkChange != "Tax Rate (Update Selling Price Excl)" && BulkChange != "Tax Rate (Update Selling Price Incl)") { return;  }

            if (e.KeyChar == '.')
            {
                if (txtBulkTo.Text.Contains(".")) e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reacts to each change of the chosen change type by showing the value input and a note
        /// that describes it. The note wording depends on whether optBulkAllItems is checked at the
        /// moment the type changes.
        /// </summary>
        private void BtnBulkChange_TextChanged(object sender, EventArgs e)
        {
            switch (btnBulkChange.Text)
            {
                case "None":
                    lblBulkNote.Text = String.Empty;
                    // "None" hides every input, including the supplier label and button that only
                    // Main Supplier shows.
                    ShowBulkControls(false);
                    lblBulkMainSupplierTo.Visible = false;
                    btnBulkMainSupplier.Visible = false;
                    break;
                case "Qty Available":
                    ShowBulkControls(true);
                    txtBulkTo.Focus();
                    if (optBulkAllItems.Checked) lblBulkNote.Text = "This will change all the item qty to the qty you specify";
                    else lblBulkNote.Text = "This will change only the qty of the items you have selected to the qty you specify";
                    break;
                case "Max. Discount":
                    ShowBulkControls(true);
                    txtBulkTo.Focus();
                    if (optBulkAllItems.Checked) lblBulkNote.Text = "This will change all the item's Max. Discount % to the value you specify";
                    else lblBulkNote.Text = "This will change the Max. Discount % of only the items that you have selected to the value you specify";
                    break;
                case "Mark Up%":
                    ShowBulkControls(true);
                    txtBulkTo.Focus();
                    if (optBulkAllItems.Checked) lblBulkNote.Text = "This will change all the item's Mark Up % to the value you specify by changing the Retail Prices";
                    else lblBulkNote.Text = "This will change the Mark Up % of the items that you have selected to the value you specify by changing the Retail Prices";
                    break;
                case "GP%":
                    ShowBulkControls(true);
                    txtBulkTo.Focus();
                    if (optBulkAllItems.Checked) lblBulkNote.Text = "This will change all the item's Gross Profit % to the value you specify by changing the Retail Prices";
                    else lblBulkNote.Text = "This will change the Gross Profit % of the items that you have selected to the value you specify by changing the Retail Prices";
                    break;
                case "Tax Rate (Update Selling Price Excl)":
                    ShowBulkControls(true);
                    txtBulkTo.Focus();
                    if (optBulkAllItems.Checked) lblBulkNote.Text = "This will change all the item's Tax Rate % to the value you specify \nand update the selling price excluding tax.";
                    else lblBulkNote.Text = "This will change the Tax Rate % of the items that you have selected to the value you specify \nand update the selling price excluding tax.";
                    break;
                case "Tax Rate (Update Selling Price Incl)":
                    ShowBulkControls(true);
                    txtBulkTo.Focus();
                    if (optBulkAllItems.Checked) lblBulkNote.Text = "This will change all the item's Tax Rate % to the value you specify \nand update the selling price including tax.";
                    else lblBulkNote.Text = "This will change the Tax Rate % of the items that you have selected to the value you specify \nand update the selling price including tax.";
                    break;                
                case "Category":
                case "Sub Category":
                case "Location":
                case "Sub Location":
                    ShowBulkControls(true);
                    txtBulkTo.Focus();
                    if (optBulkAllItems.Checked) lblBulkNote.Text = String.Format("This will change all the item's {0} to the name you specify", btnBulkChange.Text);
                    else lblBulkNote.Text = String.Format("This will change the {0} of the items that you have selected to the name you specify", btnBulkChange.Text);
                    break;
                // Main Supplier replaces the free-text box with the supplier button, whose list
                // AddMainSuppliers fills.
                case "Main Supplier":
                    ShowBulkControls(true);
                    lblBulkTo.Visible = false;
                    txtBulkTo.Visible = false;
                    lblBulkMainSupplierTo.Visible = true;
                    btnBulkMainSupplier.Visible = true;
                    btnBulkMainSupplier.Focus();
                    if (optBulkAllItems.Checked) lblBulkNote.Text = String.Format("This will change all the item's {0} to the name you specify", btnBulkChange.Text);
                    else lblBulkNote.Text = String.Format("This will change the {0} of the items that you have selected to the name you specify", btnBulkChange.Text);
                    break;
                case "Change Selling Price by X %":
                    ShowBulkControls(true);
                    txtBulkTo.Focus();
                    if (optBulkAllItems.Checked) lblBulkNote.Text = "This will change all the item's Selling Prices by X %. To add 5% use 5. To deduct 5% use -5.";
                    else lblBulkNote.Text = "This will change the Selling Prices of the items that you have selected by X %. To add 5% use 5. To deduct 5% use -5.";
                    break;
                case "Min. GP%":
                    ShowBulkControls(true);
                    txtBulkTo.Focus();
                    if (optBulkAllItems.Checked) lblBulkNote.Text = "This will change all the item's Minimum Gross Profit % to the value you specify.";
                    else lblBulkNote.Text = "This will change the Minimum Gross Profit % of the items that you have selected to the value you specify.";
                    break;                
            }
        }

        private void BtnBulkMainSupplier_Click(object sender, EventArgs e)
        {
            AddMainSuppliers(btnBulkMainSupplier);
        }

        /// <summary>
        /// Shows or hides the value and filter inputs together. The Equals pair always takes the
        /// opposite state, so choosing a change type hides it until BtnBulkWhere_TextChanged shows
        /// it for a filter field.
        /// </summary>
        private void ShowBulkControls(bool enable)
        {
            lblBulkTo.Visible = enable;
            txtBulkTo.Visible = enable;
            lblBulkWhere.Visible = enable;
            btnBulkWhere.Visible = enable;
            lblBulkEquals.Visible = !(enable);
            btnBulkEquals.Visible = !(enable);
            lblBulkNote.Visible = enable;
        }

        private void BtnBulkChange_Click(object sender, EventArgs e)
        {
            // These option texts are the same strings that BtnBulkChange_TextChanged and
            // TxtBulkTo_KeyPress compare btnBulkChange.Text with.
            AddDropDownButton("None", String.Empty, 0, false, true);
            AddDropDownButton("Category", String.Empty, 0, false, true);
            AddDropDownButton("GP%", String.Empty, 0, false, true);
            AddDropDownButton("Location", String.Empty, 0, false, true);
            AddDropDownButton("Main Supplier", String.Empty, 0, false, true);
            AddDropDownButton("Mark Up%", String.Empty, 0, false, true);
            AddDropDownButton("Max. Discount", String.Empty, 0, false, true);
            AddDropDownButton("Qty Available", String.Empty, 0, false, true);
            AddDropDownButton("Sub Category", String.Empty, 0, false, true);
            AddDropDownButton("Sub Location", String.Empty, 0, false, true);
            AddDropDownButton("Tax Rate (Update Selling Price Excl)", String.Empty, 0, false, true);
            AddDropDownButton("Tax Rate (Update Selling Price Incl)", String.Empty, 0, false, true);
            AddDropDownButton("Change Selling Price by X %", String.Empty, 0, false, true);
            AddDropDownButton("Min. GP%", String.Empty, 0, false, true);

            ShowDropDown(btnBulkChange, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void BtnBulkWhere_Click(object sender, EventArgs e)
        {
            AddDropDownButton("None", String.Empty, 0, false, true);
            AddDropDownButton("Location", String.Empty, 0, false, true);
            AddDropDownButton("Sub Location", String.Empty, 0, false, true);
            AddDropDownButton("Category", String.Empty, 0, false, true);
            AddDropDownButton("Sub Category", String.Empty, 0, false, true);

            ShowDropDown(btnBulkWhere, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void BtnBulkWhere_TextChanged(object sender, EventArgs e)
        {
            // The Equals choice is offered only when a filter field other than None is chosen.
            if (btnBulkWhere.Text != "None")
            {
                lblBulkEquals.Visible = true;
                btnBulkEquals.Visible = true;
            }
            else 
            {
                lblBulkEquals.Visible = false;
                btnBulkEquals.Visible = false;
            }
        }

        /// <summary>
        /// Fills the Equals list with None, followed by every distinct value of the chosen filter
        /// column among the company's active products, in sorted order. Display names are mapped to
        /// column names first, so Sub Category reads the SubCategory column.
        /// </summary>
        private void BtnBulkEquals_Click(object sender, EventArgs e)
        {
            string fld = String.Empty;

            // None is added with btnBulkChange's width, while the value options below pass 0.
            AddDropDownButton("None", String.Empty, btnBulkChange.Width, false, true);

            if (btnBulkWhere.Text == "Category")            
                fld = "Category";            
            else if (btnBulkWhere.Text == "Sub Category")            
                fld = "SubCategory";            
            else if (btnBulkWhere.Text == "Location")            
                fld = "Location";            
            else if (btnBulkWhere.Text == "Sub Location")            
                fld = "SubLocation";                                

            Cursor = Cursors.WaitCursor;
            cmmMySql.CommandText = String.Format("SELECT DISTINCT {0} FROM products WHERE CompanyID = {1} AND `Status` = 'Active' ORDER BY {0}", fld, companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    // Empty values are skipped, so no blank option appears.
                    if (drMySql.GetString(fld).Length > 0) AddDropDownButton(drMySql.GetString(fld), drMySql.GetString(fld), 0, false, true);
                }
            }
            drMySql.Close();
            Cursor = Cursors.Default;

            ShowDropDown(btnBulkEquals, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }        
    }
}
