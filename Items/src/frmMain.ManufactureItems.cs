/*
 * Runs the manufacturing screen. It lists the company's bill-of-materials items in `grdBOM`, and
 * `ManufactureNewItems` turns an entered quantity into stock changes. For the selected item it
 * builds a batch of SQL: increase the main item's quantity, decrease each linked component by its
 * per-unit quantity times the entered amount, add `item_maintenance` audit rows for all of them,
 * and update the `manufacture` row. The batch is then run as one command with a `@ManufactureQty`
 * parameter. The `linkedItems` table holds component rows between the reads and the building of
 * that batch, and the shared `cmmMySql` command and `drMySql` reader are reused for each step. The
 * same file also turns the stored user rights into permission flags and builds the stock-take
 * button panel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Linq;

namespace Program
{
    public partial class frmMain : Form
    {
        #region LinkedItems

        /// <summary>
        /// The column order must match the object arrays that `ManufactureNewItems` passes to
        /// `Rows.Add`. IDs and prices are kept as strings and pasted into SQL text as they are,
        /// while the two quantities are decimals because the code does arithmetic on them.
        /// `DataTable` throws on a duplicate column name, so this can run only once per table.
        /// </summary>
        private void InitializeLinkedItemsTable()
        {
            linkedItems.Columns.Add("LinkedItemID", typeof(string));
            linkedItems.Columns.Add("QtyToLink", typeof(decimal));
            linkedItems.Columns.Add("ProductCode", typeof(string));
            linkedItems.Columns.Add("Description", typeof(string));
            linkedItems.Columns.Add("CostPrice", typeof(string));
            linkedItems.Columns.Add("SellingPrice", typeof(string));
            linkedItems.Columns.Add("SellingPriceIncl", typeof(string));
            linkedItems.Columns.Add("QtyAvailable", typeof(decimal));
            linkedItems.Columns.Add("IsProduct", typeof(string));
        }

        #endregion LinkedItems

        /// <summary>
        /// Switches to the manufacturing layout. It resets the grid's selection colour to the
        /// colour it has when it doesn't have focus, updates the button bar, then reloads the list.
        /// </summary>
        void GotoManufacturingScreen()
        {
            grdBOM.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdBOM.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;

            CurrScreenLayout = ScreenLayout.ManufactureItems;

            SetButtonBarState();
            LoadBOMs();
        }

        /// <summary>
        /// Fills `grdBOM` with one row for each `manufacture` entry whose product is active and
        /// belongs to the current company. Each row shows the product code and description joined
        /// by " - ".
        /// </summary>
        void LoadBOMs()
        {
            cmmMySql.CommandText = string.Format("SELECT m.ManufactureItemID, CONCAT(p.ProductCode, ' - ', p.Description) AS Description, LastManufactureDate, LastManufactureQty FROM products p, manufacture m WHERE m.ManufactureItemID = p.ProductID AND p.`Status` = 'Active' AND p.CompanyID = {0};", companyID);
            // The shared reader must be closed before `cmmMySql` runs anything else on this
            // connection, which the `Close` after the loop does.
            drMySql = cmmMySql.ExecuteReader();
            grdBOM.Rows.Clear();
            grdBOM.SuspendLayout();
            if (drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    grdBOM.Rows.Add();
                    // `Rows.Add()` appends an empty row, so `RowCount - 1` points at the row just
                    // added.
                    grdBOM[cBOM_MainItemID.Index, grdBOM.RowCount - 1].Value = drMySql.GetString("ManufactureItemID");
                    grdBOM[cBOM_Description.Index, grdBOM.RowCount - 1].Value = drMySql.GetString("Description");
                    // The `yyy` year pattern pads the year to at least three digits, so it prints
                    // a four-digit year just as `yyyy` would.
                    grdBOM[cBOM_LastDate.Index, grdBOM.RowCount - 1].Value = drMySql.GetDateTime("LastManufactureDate").ToString("yyy-MM-dd HH:mm:ss");
                    grdBOM[cBOM_LastQty.Index, grdBOM.RowCount - 1].Value = FormatQty(drMySql.GetDecimal("LastManufactureQty"));
                }
            }
            drMySql.Close();
            grdBOM.ResumeLayout();
        }

        /// <summary>
        /// Needs a selected `grdBOM` row and a numeric `txtManufactureQty`. Any exception, such as
        /// no selected row or unparsable text, is caught at the end and shown as a message box, and
        /// in that case the stock batch is not run.
        /// </summary>
        void ManufactureNewItems()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                StringBuilder mainItem = new StringBuilder();
                // Both values come from the first selected row. The description is used only in
                // the audit note.
                string manufacturingItem = grdBOM[cBOM_Description.Index, grdBOM.SelectedRows[0].Index].EditedFormattedValue.ToString();
                string prodID = grdBOM[cBOM_MainItemID.Index, grdBOM.SelectedRows[0].Index].EditedFormattedValue.ToString();

                // The quantity is left as the `@ManufactureQty` placeholder here and bound just
                // before the batch runs, so the main item's update and its audit row use the same
                // value.
                mainItem.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + @ManufactureQty WHERE CompanyID = {0} AND ProductID = {1};", companyID, prodID);

                // Reads the main item's current values for its audit row. If the item is inactive
                // or missing, no audit row is added for it, but its quantity update stays in the
                // batch.
                cmmMySql.CommandText = string.Format("SELECT ProductCode, Description, CostPrice, SellingPrice, SellingPriceIncl, QtyAvailable, IsProduct FROM products WHERE companyID = {0} AND `Status` = 'Active' AND ProductID = '{1}';", companyID, prodID);
                drMySql = cmmMySql.ExecuteReader();
                linkedItems.Rows.Clear();
                if (drMySql.HasRows)
                {
                    drMySql.Read();

                    sb.AppendFormat("ProductID = '{0}', ", prodID);
                    sb.AppendFormat("ProductCode = '{0}', ", EscapeSqlValue(drMySql.GetString("ProductCode")));
                    sb.AppendFormat("Description = '{0}', ", EscapeSqlValue(drMySql.GetString("Description")));
                    sb.AppendFormat("CostPrice = {0}, ", drMySql.GetString("CostPrice"));
                    sb.AppendFormat("SellingPrice = {0}, ", drMySql.GetString("SellingPrice"));
                    sb.AppendFormat("SellingPriceIncl = {0}, ", drMySql.GetString("SellingPriceIncl"));
                    sb.AppendFormat("QtyAvailable = {0}, ", drMySql.GetString("QtyAvailable"));
                    // MySQL works this out when the batch runs. For example, with `QtyAvailable`
                    // 10 and a manufactured quantity of 5, `QtyFound` is stored as 15.
                    sb.AppendFormat("QtyFound = {0} + @ManufactureQty, ", drMySql.GetString("QtyAvailable"));
                    sb.AppendFormat("IsProduct = {0}, ", drMySql.GetString("IsProduct"));
                    sb.AppendFormat("CompanyID = '{0}', ", companyID);
                    sb.Append("Reason = 'Item Qty Manufactured', ");
                    sb.AppendFormat("Note = 'Manufactured {0} of {1} @ {2}', ", EscapeSqlValue(txtManufactureQty.Text), EscapeSqlValue(manufacturingItem), DateTime.Now.ToShortTimeString());
                    sb.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // In single-user mode the `User` column is written as empty quotes.
                    sb.AppendFormat("`User` = '{0}'", isMultiUser ? EscapeSqlValue(currentUserName) : string.Empty);

                    mainItem.AppendFormat("INSERT INTO item_maintenance SET {0};", sb.ToString());
                    sb.Clear();
                }
                drMySql.Close();

                // Loads the active components of the selected item and the quantity of each that
                // one unit uses.
                cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, m.LinkedItemQty FROM products p, manufacture_items m WHERE (p.CompanyID = {0} AND m.CompanyID = {0}) AND (p.ProductID = m.LinkedItemID) AND m.ManufactureItemID = {1} AND p.`Status` = 'Active';", companyID, grdBOM[cBOM_MainItemID.Index, grdBOM.SelectedRows[0].Index].EditedFormattedValue.ToString());
                drMySql = cmmMySql.ExecuteReader();

                bool blnHasRecords = false;
                linkedItems.Rows.Clear();
                if (drMySql.HasRows)
                {
                    blnHasRecords = true;
                    while (drMySql.Read())
                    {
                        // `QtyToLink` is the per-unit quantity times the entered quantity, after
                        // spaces are removed. For example, 2 per unit × "5" gives 10. Text that
                        // `Convert.ToDecimal` can't parse throws, which the catch block handles.
                        linkedItems.Rows.Add(new object[] { drMySql.GetString("ProductID"), drMySql.GetDecimal("LinkedItemQty") * Convert.ToDecimal(txtManufactureQty.Text.Replace(" ", "")), drMySql.GetString("ProductCode"), drMySql.GetString("Description"), drMySql.GetString("CostPrice"), drMySql.GetString("SellingPrice"), drMySql.GetString("SellingPriceIncl"), drMySql.GetDecimal("QtyAvailable"), drMySql.GetString("IsProduct") });
                    }
                }
                drMySql.Close();

                // An item with no active components gets only its own increase, its audit row and
                // the `manufacture` update.
                if (blnHasRecords)
                {
                    foreach (DataRow DR in linkedItems.Rows)
                    {
                        // Each component's stock goes down by its `QtyToLink`. For example, 10 is
                        // taken from a component with 30 available.
                        mainItem.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE CompanyID = {1} AND ProductID = {2};\r\n", (decimal)DR["QtyToLink"], companyID, (string)DR["LinkedItemID"]);

                        sb.Append("INSERT INTO item_maintenance SET ");
                        sb.AppendFormat("ProductID = '{0}', ", (string)DR["LinkedItemID"]);
                        sb.AppendFormat("ProductCode = '{0}', ", EscapeSqlValue((string)DR["ProductCode"]));
                        sb.AppendFormat("Description = '{0}', ", EscapeSqlValue((string)DR["Description"]));
                        // A minus sign is put in front of the price text, so "12.50" is written as
                        // -12.50. This marks the audit row as stock that was used.
                        sb.AppendFormat("CostPrice = -{0}, ", (string)DR["CostPrice"]);
                        sb.AppendFormat("SellingPrice = -{0}, ", (string)DR["SellingPrice"]);
                        sb.AppendFormat("SellingPriceIncl = -{0}, ", (string)DR["SellingPriceIncl"]);
                        sb.AppendFormat("QtyAvailable = {0}, ", (decimal)DR["QtyAvailable"]);
                        // Unlike the main item's row, this expected count is worked out in C# from
                        // the value just read. With the example above, 30 − 10 gives 20.
                        sb.AppendFormat("QtyFound = {0}, ", (decimal)DR["QtyAvailable"] - (decimal)DR["QtyToLink"]);
                        sb.AppendFormat("IsProduct = {0}, ", (string)DR["IsProduct"]);
                        sb.AppendFormat("CompanyID = '{0}', ", companyID);
                        sb.Append("Reason = 'Item Qty Manufactured - Linked Item', ");
                        sb.AppendFormat("Note = 'Manufactured {0} of {1} @ {2}', ", EscapeSqlValue(txtManufactureQty.Text), EscapeSqlValue(manufacturingItem), DateTime.Now.ToShortTimeString());
                        sb.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        sb.AppendFormat("`User` = '{0}';", isMultiUser ? EscapeSqlValue(currentUserName) : string.Empty);
                    }
                    // `sb` collects the insert for every component across the loop, and all of
                    // them are added to the batch here in one go.
                    mainItem.Append(sb.ToString());
                    sb.Clear();
                    linkedItems.Clear();
                }

                // Records the date, quantity, user and computer of this run on the item's
                // `manufacture` row.
                sb.AppendFormat("UPDATE manufacture SET LastManufactureDate = '{0}', LastManufactureQty = @ManufactureQty, SalesRep = '{1}', ComputerName = '{2}' WHERE CompanyID = {3} AND ManufactureItemID = {4};", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), isMultiUser ? EscapeSqlValue(currentUserName) : string.Empty, EscapeSqlValue(GetComputerName()), companyID, prodID);
                mainItem.Append(sb.ToString());
                sb.Clear();

                // Every statement goes to the server in one `ExecuteNonQuery` call. The
                // `@ManufactureQty` value in that batch comes from parsing the text box again.
                cmmMySql.CommandText = mainItem.ToString();
                // Parameters are cleared before and after the call so no parameter is left behind
                // on the shared command for later queries.
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@ManufactureQty", Convert.ToDecimal(txtManufactureQty.Text.Replace(" ", "")));
                cmmMySql.ExecuteNonQuery();
                cmmMySql.Parameters.Clear();

                ShowNotification("Qty manufacturing complete", string.Empty, NotificationColor.Green);

                // The grid row is updated in place instead of being reloaded. `LastQty` shows the
                // text as the user typed it.
                grdBOM[cBOM_LastDate.Index, grdBOM.SelectedRows[0].Index].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                grdBOM[cBOM_LastQty.Index, grdBOM.SelectedRows[0].Index].Value = txtManufactureQty.Text;

                txtManufactureQty.Text = FormatQty(0);
                grdBOM.Focus();
            }
            catch (Exception err)
            {
                // Closes the shared reader if an exception left it open, so later commands on the
                // connection can still run.
                if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
                ShowMessage("Problem manufacturing", err.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Shows the selection in orange while the grid has focus. `GrdBOM_Leave` puts back the
        /// colour-scheme colour.
        /// </summary>
        private void GrdBOM_Enter(object sender, EventArgs e)
        {
            grdBOM.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdBOM.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void GrdBOM_Leave(object sender, EventArgs e)
        {
            grdBOM.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdBOM.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        private void TxtManufactureQty_Enter(object sender, EventArgs e)
        {
            // Saves the current text so that `TxtManufactureQty_Leave` can put it back after
            // invalid input.
            origManufactureQty = txtManufactureQty.Text;
            txtManufactureQty.SelectAll();
        }

        private void TxtManufactureQty_Leave(object sender, EventArgs e)
        {
            decimal enteredQty;
            // Empty or non-numeric text is replaced by the value saved on entry. Valid text is
            // parsed with spaces removed and reformatted, so "1 000" becomes `FormatQty(1000)`.
            if (txtManufactureQty.Text.Length == 0 || !decimal.TryParse(txtManufactureQty.Text.Replace(" ", ""), out enteredQty)) txtManufactureQty.Text = origManufactureQty;
            else txtManufactureQty.Text = FormatQty(enteredQty);
        }

        /// <summary>
        /// Lets through digits, control keys and a single '.'. Pasted text is not filtered, so
        /// Leave puts back the value from entry when the box does not hold a number.
        /// </summary>
        private void TxtManufactureQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A '.' is blocked only when the box already holds one. The minus sign is neither a
            // digit nor a control key, so it is blocked and a negative quantity can't be typed.
            if (e.KeyChar == '.')
            {
                if (txtManufactureQty.Text.Contains('.')) e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        /// <summary>
        /// Sets the permission flags for the current user. This method only ever sets flags to
        /// true, so any flag already true stays true. The tools button ends up showing `useTools`
        /// in every path.
        /// </summary>
        private void LoadUserPrivileges()
        {
            if (!isMultiUser)
            {
                //single user
                GiveUserFullRights();
            }
            else
            {
                // Writes the company ID and user name to the console output.
                Console.WriteLine(String.Concat("ID: ", companyID, " - user: ", currentUserName));

                // Looks up the user by name within the current company and reads the rights
                // string, whose entries are separated by '|'.
                cmmMySql.CommandText = string.Format("SELECT UserID, UserRights FROM `users` WHERE UserName = '{0}' AND CompanyID = {1}", EscapeSqlValue(currentUserName), companyID);
                drMySql = cmmMySql.ExecuteReader();
                int userID = 0;
                string[] priveleges = null;
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    userID = drMySql.GetInt32("UserID");
                    priveleges = drMySql.GetString("UserRights").Split('|');
                }
                drMySql.Close();

                // `userID` stays 0 when no user row matched, so that case falls through with
                // `priveleges` still null and no flags are set. A user with ID 1 gets full rights.
                if (userID == 1)
                {
                    GiveUserFullRights();
                }
                else
                {
                    //process the priveleges
                    if (priveleges != null)
                    {
                        for (int i = 0; i <= priveleges.Length - 1; i++)
                        {
                            // Each entry must match a whole rights string exactly, ignoring case.
                            // An entry with extra spaces or any other text matches no branch and
                            // is ignored.
                            if (string.Compare(priveleges[i], "4Change Qty Available in Edit mode", true) == 0)
                                changeQtyAvailable = true;
                            else if (string.Compare(priveleges[i], "4Change Tax Rate in Edit mode", true) == 0)
                                changeTaxRate = true;
                            else if (string.Compare(priveleges[i], "4Change Cost Price in Edit mode", true) == 0)
                                changeCostPrice = true;
                            else if (string.Compare(priveleges[i], "4Allow Stock Taking", true) == 0)
                                allowStockTake = true;
                            else if (string.Compare(priveleges[i], "4Allow Stock Taking - Preparation", true) == 0)
                                allowStockTake_DoPreparation = true;
                            else if (string.Compare(priveleges[i], "4Allow Stock Taking - During stock take", true) == 0)
                                allowStockTake_DoDuringStockTake = true;
                            else if (string.Compare(priveleges[i], "4Allow Stock Taking - Finalizing", true) == 0)
                                allowStockTake_DoFinalizing = true;
                            else if (string.Compare(priveleges[i], "4Allow Bulk Changes", true) == 0)
                                allowBulkChanges = true;
                            else if (string.Compare(priveleges[i], "4Allow Qty Maintenance", true) == 0)
                                allowQtyMaintenance = true;
                            else if (string.Compare(priveleges[i], "4Allow Qty Converter", true) == 0)
                                allowQtyConverter = true;
                            else if (string.Compare(priveleges[i], "4Allow Manufacturing", true) == 0)
                                allowManufacturing = true;
                            else if (string.Compare(priveleges[i], "4Allow Label Generator", true) == 0)
                                allowLabelGenerator = true;
                            else if (string.Compare(priveleges[i], "4Can Add new Items", true) == 0)
                                canAddItems = true;
                            else if (string.Compare(priveleges[i], "4Can Edit current Items", true) == 0)
                                canEditItems = true;
                            else if (string.Compare(priveleges[i], "4Can Remove current Items", true) == 0)
                                canRemoveItems = true;
                            else if (string.Compare(priveleges[i], "1Show Edit button when documents or reports are previewed", true) == 0)
                                showEditButtonOnPreview = true;
                        }
                    }
                }
            }
            btnTools.Visible = useTools;
        }

        /// <summary>
        /// Turns on every permission flag that `LoadUserPrivileges` can set. It is used in
        /// single-user mode and for the user with ID 1.
        /// </summary>
        private void GiveUserFullRights()
        {
            changeQtyAvailable = true;
            btnTools.Visible = useTools;
            changeTaxRate = true;
            changeCostPrice = true;
            allowStockTake = true;
            allowStockTake_DoPreparation = true;
            allowStockTake_DoDuringStockTake = true;
            allowStockTake_DoFinalizing = true;
            allowBulkChanges = true;
            allowQtyMaintenance = true;
            allowQtyConverter = true;
            allowManufacturing = true;
            allowLabelGenerator = true;
            canAddItems = true;
            canEditItems = true;
            canRemoveItems = true;
            showEditButtonOnPreview = true;
        }
        #region Stock-Taking

        /// <summary>
        /// Rebuilds the stock-take panel from scratch, so calling it again doesn't duplicate
        /// buttons. The "Start Stock-Take" section is always added. The preparation, during and
        /// finalizing sections appear only when their permission flags are set.
        /// </summary>
        void CreateStockTakeMenu()
        {
            flpStockTakeMenu.Controls.Clear();

            if (allowStockTake_DoPreparation)
            {
                AddLabelToStockTakePanel("Preparation");
                // Puts `stockTake_GroupName` into the button text, for example "Print Shelf
                // labels" when the group name is "Shelf".
                AddButtonToStockTakePanel(string.Format("Print {0} labels", stockTake_GroupName), "print_labels");
                AddButtonToStockTakePanel(string.Format("Print {0} summary", stockTake_GroupName), "print_summary");
                AddButtonToStockTakePanel("Print stock-take sheets", "print_sheets");
                AddButtonToStockTakePanel("Clear prev. counted qty", "clear_qty");
                AddButtonToStockTakePanel("Backup current qty", "backup_qty");
            }
            AddLabelToStockTakePanel("Start Stock-Take");
            // The flow break after this button makes the next label start on a new line of the
            // panel.
            AddButtonToStockTakePanel("Proceed to take stock", "take_stock", true);

            if (allowStockTake_DoDuringStockTake)
            {
                AddLabelToStockTakePanel("During stock take");
                AddButtonToStockTakePanel("Print variance report", "variance_report");
                AddButtonToStockTakePanel("Adjust counted qty", "adjust_qty");
            }

            if (allowStockTake_DoFinalizing)
            {
                AddLabelToStockTakePanel("Finalizing");
                AddButtonToStockTakePanel("Transfer counted qty", "transfer_qty");
                AddLabelToStockTakePanel("Start Over");
                AddButtonToStockTakePanel("Restore orig. qty", "restore_qty");
            }
        }

        /// <summary>
        /// Adds a section heading in the same orange used for the focused grid selection, with 10
        /// pixels of space above it.
        /// </summary>
        void AddLabelToStockTakePanel(string labelText = "", bool breakFlow = false)
        {
            Label lbl = new Label() { Text = labelText, TextAlign = ContentAlignment.BottomLeft, BackColor = schemeBackColor, Font = new Font("Segoe UI Light", 24F), ForeColor = Color.FromArgb(235, 135, 65), AutoSize = true, Margin = new Padding(0, 10, 0, 0), Padding = new Padding(0, 0, 0, 0) };
            if (breakFlow)
                flpStockTakeMenu.SetFlowBreak(lbl, true);
            flpStockTakeMenu.Controls.Add(lbl);
        }

        /// <summary>
        /// Adds a fixed 355×50 flat button. The tag string tells `BtnStockTake_Click` which action
        /// was chosen. A tooltip is set only when `toolTip` isn't empty.
        /// </summary>
        void AddButtonToStockTakePanel(string buttonText, string buttonTag, bool breakFlow = false, string toolTip = "")
        {
            Button btn = new Button()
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
                TextImageRelation = TextImageRelation.ImageBeforeText
            };
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseOverBackColor = schemeMouseOver;
            if (toolTip.Length > 0)
                ButtonToolTips.SetToolTip(btn, toolTip);

            btn.Click += new EventHandler(BtnStockTake_Click);
            if (breakFlow)
                flpStockTakeMenu.SetFlowBreak(btn, true);
            flpStockTakeMenu.Controls.Add(btn);
        }

        #endregion Stock-Taking
    }
}
