/*
 * Handles clicks and keys on the shared drop-down menu form, and writes rows to the event log. A
 * menu button's Tag picks the action: a report, adding or removing a grid line, a search mode for
 * the item search box, a fixed item search run at once, or a page of the item-details tab control.
 * Combo-style menus copy the chosen text and tag back onto `callingControl`, which the code that
 * opened the menu sets, and every path ends by hiding `frmDropDownMenu`. `LogEvent` uses the
 * shared `cnnMySql` connection and `cmmMySql` command, so it changes state that other methods on
 * this form also use.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Events

        /// <summary>
        /// Acts on the Tag of the clicked menu button. A tag that matches no case does nothing, but
        /// the menu is still hidden at the end.
        /// </summary>
        private void DropDownButton_Click(object sender, EventArgs e)
        {
            // The tag is lowercased before matching, so "Insert_Line" and "insert_line" choose the
            // same case.
            switch (((Button)sender).Tag.ToString().ToLower())
            {
                case "report_item_summary":
                    ShowReport(ReportType.ItemSummary);
                    break;

                case "goto_main_menu":
                    GotoMainMenu();
                    break;

                case "insert_line":
                    InsertGridLine();
                    break;

                case "remove_line":
                    RemoveSelGridLine();
                    break;

                // Runs a search at once instead of waiting for typed text. It lists up to 1000
                // active items of the current company, sorted by description, and leaves the
                // search box open so the user can narrow the list.
                case "everything":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.all;
                    {
                        int itemsFoundCount;
                        string itemSearch = string.Format("SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl \r\n                                            FROM products WHERE CompanyID = {0} AND `Status` = 'Active' \r\n                                            ORDER BY Description LIMIT 1000", companyID);

                        // The value returned by `LoadItems` is used as the number of rows put into
                        // `grdItemSearch`, and it is passed on so the count can be shown.
                        itemsFoundCount = LoadItems(itemSearch);
                        ReflectItemsFound(itemsFoundCount);
                        if (itemsFoundCount > 0)
                        {
                            // Handles pending window messages so the grid has caught up with the
                            // new rows before its first row is read.
                            Application.DoEvents();
                            // The first row's item ID becomes the selected item. Because results
                            // are sorted by description, this is the active item whose description
                            // sorts first.
                            int selPrdID = int.Parse(grdItemSearch[cItemID.Index, 0].EditedFormattedValue.ToString());
                            LoadSelectedItemDetails(selPrdID);
                        }
                    }
                    txtItemsSearch.Focus();
                    break;

                // Cases like this one only choose a search mode and focus the box. No query runs
                // here, and the chosen `searchType` decides how the text typed later is searched.
                case "itemcode_equals":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.itemcode_equals;
                    txtItemsSearch.Focus();
                    break;

                case "itemcode_start":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.itemcode_start;
                    txtItemsSearch.Focus();
                    break;

                case "category":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.category;
                    txtItemsSearch.Focus();
                    break;

                case "subcategory":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.subcategory;
                    txtItemsSearch.Focus();
                    break;

                case "location":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.location;
                    txtItemsSearch.Focus();
                    break;

                case "sublocation":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.sublocation;
                    txtItemsSearch.Focus();
                    break;

                // Needs no typed text, so the search box is hidden. It lists active items whose
                // available quantity is below zero.
                case "negativeqty":
                    txtItemsSearch.Visible = false;
                    {
                        int itemsFoundCount;
                        string itemSearch = string.Format("SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl \r\n                                            FROM products WHERE CompanyID = {0} AND QtyAvailable < 0 AND `Status` = 'Active' \r\n                                            ORDER BY Description LIMIT 1000", companyID);

                        itemsFoundCount = LoadItems(itemSearch);
                        ReflectItemsFound(itemsFoundCount);
                        if (itemsFoundCount > 0)
                        {
                            Application.DoEvents();
                            int selPrdID = int.Parse(grdItemSearch[cItemID.Index, 0].EditedFormattedValue.ToString());
                            LoadSelectedItemDetails(selPrdID);
                        }
                    }
                    break;

                // Lists active items whose selling price is lower than their cost price. For
                // example, an item selling at 8.00 that costs 10.00 is listed.
                case "undercost":
                    txtItemsSearch.Visible = false;
                    {
                        int itemsFoundCount;
                        string itemSearch = string.Format("SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl \r\n                                            FROM products WHERE CompanyID = {0} AND SellingPrice < CostPrice AND `Status` = 'Active' \r\n                                            ORDER BY Description LIMIT 1000", companyID);

                        itemsFoundCount = LoadItems(itemSearch);
                        ReflectItemsFound(itemsFoundCount);
                        if (itemsFoundCount > 0)
                        {
                            Application.DoEvents();
                            int selPrdID = int.Parse(grdItemSearch[cItemID.Index, 0].EditedFormattedValue.ToString());
                            LoadSelectedItemDetails(selPrdID);
                        }
                    }
                    break;

                case "description_start":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.description_start;
                    txtItemsSearch.Focus();
                    break;

                // Lists active rows with `IsProduct = 0`, which this menu labels services.
                case "services_only":
                    txtItemsSearch.Visible = false;
                    {
                        int itemsFoundCount;
                        string itemSearch = string.Format("SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl \r\n                                            FROM products WHERE CompanyID = {0} AND IsProduct = 0 AND `Status` = 'Active' \r\n                                            ORDER BY Description LIMIT 1000", companyID);

                        itemsFoundCount = LoadItems(itemSearch);
                        ReflectItemsFound(itemsFoundCount);
                        if (itemsFoundCount > 0)
                        {
                            Application.DoEvents();
                            int selPrdID = int.Parse(grdItemSearch[cItemID.Index, 0].EditedFormattedValue.ToString());
                            LoadSelectedItemDetails(selPrdID);
                        }
                    }
                    break;

                case "invoice_number":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.invoice_number;
                    txtItemsSearch.Focus();
                    break;

                // Unlike the other text modes, this one clears the search box and also runs a
                // fixed query at once. The box stays visible for further typing.
                case "main_supplier":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.main_supplier;
                    txtItemsSearch.Text = string.Empty;
                    txtItemsSearch.Focus();
                    {
                        int itemsFoundCount;
                        string itemSearch = string.Format("SELECT ProductCode, Description, ProductID, QtyAvailable, SellingPrice, SellingPriceIncl \r\n                                            FROM products WHERE CompanyID = {0} AND `Status` = 'Active' AND MainSupplierID = '' \r\n                                            ORDER BY Description LIMIT 1000", companyID);

                        itemsFoundCount = LoadItems(itemSearch);
                        ReflectItemsFound(itemsFoundCount);
                        if (itemsFoundCount > 0)
                        {
                            Application.DoEvents();
                            int selPrdID = int.Parse(grdItemSearch[cItemID.Index, 0].EditedFormattedValue.ToString());
                            LoadSelectedItemDetails(selPrdID);
                        }
                    }
                    break;

                case "altcode_contains":
                    txtItemsSearch.Visible = true;
                    searchType = SearchType.altcode_contains;
                    txtItemsSearch.Focus();
                    break;

                // The tab-page cases move the item-details tab control to one page. Some of them,
                // this one included, also untick `chkFreezePromotionDates`, while the promotions,
                // categories, user overrides, manufacture and price overrides cases leave it
                // unchanged.
                case "required":
                    this.chkFreezePromotionDates.Checked = false;
                    tabItemDetails.SelectedTab = pItemRequired;
                    txtItemCode.Focus();
                    break;

                case "details":
                    this.chkFreezePromotionDates.Checked = false;
                    tabItemDetails.SelectedTab = pItemDetails;
                    break;

                case "linked_items":
                    this.chkFreezePromotionDates.Checked = false;
                    tabItemDetails.SelectedTab = pLinkedItems;
                    // Moves the current cell to the top-left cell so that typing goes into the
                    // linked-items grid straight away.
                    grdLinkedItems.CurrentCell = grdLinkedItems[0, 0];
                    grdLinkedItems.Focus();
                    break;

                case "alt_codes":
                    this.chkFreezePromotionDates.Checked = false;
                    tabItemDetails.SelectedTab = pAltItems;
                    grdAltSupplierCodes.CurrentCell = grdAltSupplierCodes[0, 0];
                    grdAltSupplierCodes.Focus();
                    break;

                case "promotions":
                    tabItemDetails.SelectedTab = pPromotions;
                    dtpPromFromDate.Focus();
                    break;

                case "picture":
                    this.chkFreezePromotionDates.Checked = false;
                    tabItemDetails.SelectedTab = pPicture;
                    txtNote.Focus();
                    break;

                case "categories":
                    tabItemDetails.SelectedTab = pCategories;
                    break;

                case "user_overrides":
                    tabItemDetails.SelectedTab = pUserOverride;
                    break;

                case "manufacture":
                    tabItemDetails.SelectedTab = pConfManufacturing;
                    grdManufactureItem.Focus();
                    break;

                case "price_overrides":
                    tabItemDetails.SelectedTab = pPriceOverrides;
                    break;
            }
            // Runs after every case, matched or not, so the menu always closes after a click.
            frmDropDownMenu.Visible = false;
        }

        /// <summary>
        /// Sends a combo-style selection back to the control that opened the menu. The button text
        /// is trimmed and its Tag object is passed across as it is. A sender that isn't a `Button`
        /// just closes the menu.
        /// </summary>
        private void DropDownCombo_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(Button))
            {
                callingControl.Text = ((Button)sender).Text.Trim();
                callingControl.Tag = ((Button)sender).Tag;
            }
            frmDropDownMenu.Visible = false;
        }

        /// <summary>
        /// Return commits the free-text entry to `callingControl` without trimming it, and Escape
        /// closes the menu without copying anything. Any other key passes through to the text box.
        /// </summary>
        private void TxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                callingControl.Text = ((TextBox)sender).Text;
                callingControl.Tag = ((TextBox)sender).Tag;
                frmDropDownMenu.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape) frmDropDownMenu.Visible = false;
        }

        /// <summary>
        /// Lets Escape close the menu while focus is anywhere on the menu form.
        /// </summary>
        private void FrmDropDownMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) frmDropDownMenu.Visible = false;
        }

        #endregion Events

        /// <summary>
        /// Turns null into an empty string and escapes every other value with
        /// `MySqlHelper.EscapeString`. Callers still wrap the result in single quotes inside their
        /// SQL text.
        /// </summary>
        static string EscapeSqlValue(string value)
        {
            return value == null ? string.Empty : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Builds one `INSERT ... SET` statement and runs it in a transaction on the shared
        /// connection. It reassigns `cmmMySql`'s connection and transaction, so any command text or
        /// transaction set on it earlier is replaced. Optional cost, product and client/supplier
        /// values default to 0.
        /// </summary>
        void LogEvent(int companyID, decimal prevValue, decimal currentValue, int eventID, string eventDescription, string user, string computerName, decimal costPrice = 0, int ProductID = 0 , int clientSupplierID = 0)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            MySql.Data.MySqlClient.MySqlTransaction logTransaction = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = logTransaction;
            try
            {
                sb.AppendFormat("INSERT INTO event_log SET CompanyID = {0}, ", companyID);

                // Decimal values are written unquoted, using `ToString()` with any spaces removed.
                sb.AppendFormat("PreviousValue = {0}, ", prevValue.ToString().Replace(" ", ""));
                sb.AppendFormat("CurrentValue = {0}, ", currentValue.ToString().Replace(" ", ""));
                sb.AppendFormat("EventID = '{0}', ", eventID);
                sb.AppendFormat("Event = '{0}', ", EscapeSqlValue(eventDescription));
                // The time stored is the local time when the statement is built, in a sortable
                // `yyyy-MM-dd HH:mm:ss` form.
                sb.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.AppendFormat("User = '{0}', ", EscapeSqlValue(user));
                sb.AppendFormat("ComputerName = '{0}', ", EscapeSqlValue(computerName));

                sb.AppendFormat("CostPrice = '{0}', ", costPrice.ToString().Replace(" ", ""));
                sb.AppendFormat("ProductID = '{0}', ", ProductID);
                sb.AppendFormat("Client_SupplierID = '{0}';", clientSupplierID);

                cmmMySql.CommandText = sb.ToString();
                cmmMySql.ExecuteNonQuery();

                logTransaction.Commit();
            }
            catch (Exception logException)
            {
                // After a rollback, a shorter row with only the company and the error message is
                // tried instead. It runs after the rollback, outside that transaction.
                logTransaction.Rollback();

                try
                {
                    // Apostrophes in the message become backticks before escaping. So a message
                    // such as `can't connect` is stored as ``can`t connect``.
                    cmmMySql.CommandText = string.Format("INSERT INTO event_log SET CompanyID = '{0}', Event = '{1}';", companyID, EscapeSqlValue(logException.Message.Replace("'", "`")));
                    cmmMySql.ExecuteNonQuery();
                }
                catch (MySql.Data.MySqlClient.MySqlException ex)
                {
                    // If the fallback insert fails too, one more row is written with that MySQL
                    // error's message. An exception from this last insert, or any error of a
                    // different type from the fallback, leaves the method, though the finally
                    // block still runs first.
                    cmmMySql.CommandText = string.Format("INSERT INTO event_log SET CompanyID = '{0}', Event = '{1}';", companyID, EscapeSqlValue(ex.Message.Replace("'", "`")));
                    cmmMySql.ExecuteNonQuery();
                }
            }
            finally
            {
                // Puts the cursor back to the default arrow whether logging worked or not.
                this.Cursor = Cursors.Default;
                sb.Clear();
            }
        }
    }
}
