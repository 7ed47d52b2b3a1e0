/*
 * Runs the item-search grid on the main form and the colour scheme used to paint the form.
 * FillItemSearchGrid runs a query on the shared cmmMySql command and fills grdItemSearch, pricing
 * each row by selSupplierTaxStatus and storing hidden values in columns. AddItemFromItemSearch and
 * RemoveSelectedItem later read those values back by column name. Mouse and keyboard handlers send
 * the selected row to the Next or Edit button, and ShowNewItemScreen opens the right flyout to add
 * or update an item. Each SetScheme_ method must set the scheme colour fields before it calls
 * SkinControl, because SkinControl reads them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using FastReport;
using FastReport.Utils;
using FastReport.Design;
using FastReport.Export.Pdf;
using FastReport.Export.Html;
using FastReport.Export.Image;
using FastReport.Export.RichText;
using System.Net.Mail;
using System.Net.Mime;
using MyCode;
using AForge.Video;
using AForge.Video.DirectShow;
using ZXing;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using System.Data.Common;
using System.Security.Cryptography;
using FastReport.Table;

namespace Program
{
    public partial class frmMain : Form
    {
        #region declarations

        public enum DefaultPurchaseType
        {
            CashPurchase,
            AccPurchase,
            Choose
        }

        public enum AfterAddingItemToGrid
        {
            NewLine,
            QtyColumn,
            PriceColumn
        }

        private enum itemType
        {
            Button,
            Label,
            Divider,
            TextBox
        }

        public enum menuOffset
        {
            Left,
            Right
        }

        public enum menuLocation
        {
            OverCaller,
            BellowCaller
        }

        public enum menuWidth
        {
            Auto,
            CallerWidth
        }

        /// <summary>
        /// RemoveSelectedItem writes the text of InActive into the products Status column, so
        /// renaming these members changes the values stored in the database.
        /// </summary>
        public enum Status
        {
            Active,
            InActive
        }

        public enum drawerType
        {
            USB,
            RJ11,
            None
        }

        public enum MessageReturn
        {
            OK,
            Cancel,
            NA
        }

        public enum MessageColor
        {
            Green,
            Blue,
            Red
        }

        public enum NotificationColor
        {
            Green,
            Blue,
            Red
        }

        public enum colorScheme
        {
            MainForm,
            FlyOut
        }

        /// <summary>
        /// Has one member for each SetScheme_ method below; the RGB table that follows lists each
        /// scheme's base background colour.
        /// </summary>
        private enum schemeName
        {
            Default,
            Brown,
            Blue,
            Green,
            Red,
            Pink,
            Bonsai,
            Black
        }

        public enum ItemState
        {
            Add,
            Edit,
            Remove,
            NA
        }

        public enum SupplierStates
        {
            Add,
            Edit,
            Remove,
            NA
        }

        public enum afterTransDo
        {
            Do_Nothing,
            Print,
            Email,
            SaveAsPDF,
            NA
        }

        public enum transState
        {
            add,
            search,
            edit,
            import,
            NA
        }

        public enum screenLayout
        {
            Login,
            Main,
            SupplierSearch,
            Trans_Import,
            ItemSearch,
            TransSearch,
            TransReturnSearch,
            TransReturnSelectedTrans,
            TransSearch_Refund,
            TransChoose,
            NA
        }

        public enum transType
        {
            cash,
            cash_return,
            acc,
            dn,
            pmnt,
            jnl,
            po,
            choose,
            item_history,
            bookmark,
            NA
        }

        private enum ReportType
        {
            ItemSummary,
            NA
        }

        /*  Schemes
         * -----------------------------------------------
         * Default          R:75   G:75   B:75
         * Brown            R:140  G:97   B:59
         * Blue             R:0    G:88   B:95
         * Green            R:44   G:94   B:46
         * Red              R:96   G:0    B:0
         * Pink             R:178  G:24   B:65
         * Bonsai           R:127  G:119  B:52
         * Black            R:0  G:0  B:0
        */

        #endregion

        private void grdItemSearch_Enter(object sender, EventArgs e)
        {
            // While the grid has focus, selected rows use a fixed highlight colour, the same one
            // SkinControl gives every DataGridView.
            grdItemSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdItemSearch.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void grdItemSearch_Leave(object sender, EventArgs e)
        {
            // On leaving, the selection colour falls back to the scheme background, so the
            // selected row no longer stands out.
            grdItemSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdItemSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        private void grdItemSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Next takes precedence over Edit; if neither button is visible, a double-click does
            // nothing.
            if (btnNext.Visible == true)
                btnNext.PerformClick();
            else if (btnEdit.Visible == true)
                btnEdit.PerformClick();
        }

        private void grdItemSearch_SelectionChanged(object sender, EventArgs e)
        {
            // Edit and Remove are shown only while a row is selected, because both act on
            // SelectedRows[0].
            if (grdItemSearch.SelectedRows.Count > 0)
            {
                btnEdit.Visible = true;
                btnRemove.Visible = true;
            }
            else
            {
                btnEdit.Visible = false;
                btnRemove.Visible = false;
            }
        }

        private void grdItemSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts only when a row is selected, and Next again takes precedence over Edit.
            if ((grdItemSearch.SelectedRows.Count > 0) && (e.KeyCode == Keys.Enter))
            {
                if (btnNext.Visible == true)
                {
                    // Marking the key handled stops the grid's own Enter handling, such as moving
                    // to the next row, from running as well.
                    e.Handled = true;
                    btnNext.PerformClick();
                }
                else if (btnEdit.Visible == true)
                {
                    e.Handled = true;
                    btnEdit.PerformClick();
                }
            }
        }

        /// <summary>
        /// Copies the selected search row into grdTrans and returns the grdTrans row index it
        /// wrote. It requires a current row in grdTrans and a selected row in grdItemSearch.
        /// </summary>
        private int AddItemFromItemSearch()
        {
            int rowIndex = 0;
            // When the current row is the last one, a row is inserted in front of it and filled.
            // For example, with three rows and the current index at 2, a row is inserted at 2 and
            // filled, and the old last row moves to 3. Any other current row is overwritten in
            // place.
            if (grdTrans.CurrentRow.Index == grdTrans.Rows.Count - 1)
            {
                rowIndex = grdTrans.Rows.Count - 1;
                grdTrans.Rows.Insert((grdTrans.Rows.Count - 1));
            }
            else
                rowIndex = grdTrans.CurrentRow.Index;

            grdTrans[cItemCode.Index, rowIndex].Value = grdItemSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString();
            grdTrans[cDescription.Index, rowIndex].Value = grdItemSearch.SelectedRows[0].Cells["cSearchDescription"].Value.ToString();

            string isNegativeItem = grdItemSearch.SelectedRows[0].Cells["cSearchIsNegativeItem"].Value.ToString();

            // Items flagged "1" in the hidden isNegativeItem column start with a quantity of -1,
            // and all others start with 1.
            if (isNegativeItem == "1")
                grdTrans[cQty.Index, rowIndex].Value = FormatQty("-1");
            else
                grdTrans[cQty.Index, rowIndex].Value = FormatQty("1");

            // Spaces are removed before conversion, so a cell holding "1 250.00" parses as
            // 1250.00. Text that is still not a number makes Convert.ToDecimal throw.
            decimal unitTax = Convert.ToDecimal(grdItemSearch.SelectedRows[0].Cells["cSearchUnitTax"].Value.ToString().Replace(" ", ""));
            decimal unitPrice = Convert.ToDecimal(grdItemSearch.SelectedRows[0].Cells["cSearchUnitPrice"].Value.ToString().Replace(" ", ""));
            decimal taxRate = Convert.ToDecimal(grdItemSearch.SelectedRows[0].Cells["cSearchTaxRate"].Value.ToString().Replace(" ", ""));

            // The discount is reset, and unit price, original unit price and total all start at
            // the search price. The line's tax total starts equal to the unit tax. CalcNewRowTotal
            // then recomputes the row from these values.
            grdTrans[cDiscount.Index, rowIndex].Value = "0";
            grdTrans[cUnitPrice.Index, rowIndex].Value = FormatToDecimal(unitPrice.ToString(), 2, false);
            grdTrans[cOrigUnitPrice.Index, rowIndex].Value = FormatToDecimal(unitPrice.ToString(), 2, false);
            grdTrans[cTotal.Index, rowIndex].Value = FormatToDecimal(unitPrice.ToString(), 2, false);
            grdTrans[cTaxRate.Index, rowIndex].Value = taxRate.ToString();
            grdTrans[cTotTax.Index, rowIndex].Value = unitTax.ToString();
            grdTrans[cUnitTax.Index, rowIndex].Value = unitTax.ToString();
            grdTrans[cItemID.Index, rowIndex].Value = grdItemSearch.SelectedRows[0].Cells["cSearchItemID"].Value.ToString();
            grdTrans[cQtyAvailable.Index, rowIndex].Value = grdItemSearch.SelectedRows[0].Cells["cSearchQtyAvailable"].Value.ToString();
            grdTrans[cIsProduct.Index, rowIndex].Value = grdItemSearch.SelectedRows[0].Cells["cSearchIsProduct"].Value.ToString();
            grdTrans[cMaxDiscount.Index, rowIndex].Value = grdItemSearch.SelectedRows[0].Cells["cSearchMaxDiscount"].Value.ToString();


            // Descriptions that contain a carriage return span several lines, so the row is
            // resized to show them.
            if (grdTrans[cDescription.Index, rowIndex].EditedFormattedValue.ToString().Contains('\r'))
                grdTrans.AutoResizeRow(rowIndex);

            // The row total is computed before the overall total due, because the overall total is
            // built from the row values.
            CalcNewRowTotal(rowIndex);

            CalcTotalDue();

            return rowIndex;
        }

        /// <summary>
        /// Removes the selected item by marking it inactive in the products table and dropping its
        /// row from the grid. It assumes a row is selected.
        /// </summary>
        private void RemoveSelectedItem()
        {
            if (grdItemSearch.RowCount > 0)
            {
                decimal qtyAvailable = 0;

                // The quantity is read from the formatted cell text. If it cannot be parsed, the
                // method does nothing and shows no message.
                bool isSuccess = decimal.TryParse(grdItemSearch[cSearchQtyAvailable.Index, grdItemSearch.SelectedRows[0].Index].EditedFormattedValue.ToString(), out qtyAvailable);

                if (isSuccess)
                {
                    // Items with stock on hand cannot be removed; only a quantity of exactly zero
                    // reaches the confirmation.
                    if (qtyAvailable != 0)
                    {
                        ShowMessage(
                            "Qty Available is not zero.",
                            "You still have stock on this item and therefore cannot be removed.\nYou can use Maintenance to set the qty available to zero, then try again.",
                            "&OK",
                            string.Empty,
                            true,
                            false,
                            false,
                            MessageColor.Blue);
                    }
                    else
                    {
                        string type = "Product";
                        // The confirmation wording uses "Service" when the hidden IsProduct value
                        // is "0", and "Product" for any other value.
                        if (grdItemSearch.SelectedRows[0].Cells["cSearchIsProduct"].Value.ToString() == "0")
                            type = "Service";
                        if (ShowMessage(
                            string.Format("Confirm Removal of a {0}", type),
                            string.Format("This will remove {0}. \nYou will also loose all history on this item ", grdItemSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString()),
                            "&Proceed",
                            "&Cancel",
                            true,
                            true,
                            false,
                            MessageColor.Blue) == MessageReturn.OK)
                        {
                            // The product row is not deleted; only its Status changes, and the
                            // update is limited to the current companyID.
                            cmmMySql.CommandText = "UPDATE products SET `Status` = @status WHERE ProductID = @productID AND CompanyID = @companyID";
                            // The shared command's parameters are cleared before and after the
                            // update, so no parameter carries over to the next command that uses
                            // cmmMySql.
                            cmmMySql.Parameters.Clear();
                            cmmMySql.Parameters.AddWithValue("@status", Status.InActive.ToString());
                            cmmMySql.Parameters.AddWithValue("@productID", grdItemSearch[cSearchItemID.Index, grdItemSearch.SelectedRows[0].Index].Value);
                            cmmMySql.Parameters.AddWithValue("@companyID", companyID);
                            cmmMySql.ExecuteNonQuery();
                            cmmMySql.Parameters.Clear();
                            // After the grid row is removed, the current cell moves to the first
                            // row, provided any rows are left.
                            grdItemSearch.Rows.RemoveAt(grdItemSearch.SelectedRows[0].Index);
                            if (grdItemSearch.RowCount > 0)
                                grdItemSearch.CurrentCell = grdItemSearch[0, 0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the given SQL text on the shared command and rebuilds grdItemSearch from the
        /// result. The query must return the columns read below.
        /// </summary>
        private void FillItemSearchGrid(string query)
        {
            // Rows are cleared first, so an empty result leaves the grid empty.
            grdItemSearch.Rows.Clear();
            cmmMySql.CommandText = query;
            // The reader is kept in the shared drMySql field. The finally block closes it even
            // when a row fails to load, so the connection is free for the next command.
            drMySql = cmmMySql.ExecuteReader();
            try
            {
            if (drMySql.HasRows)
            {
                grdItemSearch.SuspendLayout();
                decimal unitCost = 0;
                decimal taxRate = 0;
                decimal taxOnUnit = 0;
                int rowIndex = 0;
                while (drMySql.Read())
                {
                    // Products are priced from CostPrice and services from SellingPrice.
                    if (drMySql.GetInt32("IsProduct") == 1)
                        unitCost = drMySql.GetDecimal("CostPrice");
                    else
                        unitCost = drMySql.GetDecimal("SellingPrice");
                    taxRate = drMySql.GetDecimal("VatRate");
                    taxOnUnit = 0;
                    if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                    {
                        // Inclusive pricing adds tax to the price and then takes the tax back out
                        // of that total. With a cost of 100 and a rate of 15, the price becomes
                        // 115 and the tax is 115 × 15 / 115 = 15.
                        unitCost *= (1 + (taxRate / 100));
                        taxOnUnit = unitCost * (taxRate / (taxRate + 100));
                        // The header is set again for every row, so the last row read decides it.
                        cSearchUnitPrice.HeaderText = "Price Incl.";
                    }
                    else if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Exclusive)
                    {
                        // Exclusive pricing keeps the price and computes tax on the price rounded
                        // to two places. With a cost of 100 and a rate of 15, the tax is 15. If
                        // the tax status is neither Inclusive nor Exclusive, the tax stays 0 and
                        // the header is not changed.
                        taxOnUnit = Math.Round(unitCost, 2) * (taxRate / 100);
                        cSearchUnitPrice.HeaderText = "Price Excl.";
                    }
                    grdItemSearch.Rows.Add();
                    rowIndex = grdItemSearch.Rows.Count - 1;
                    grdItemSearch[cSearchItemCode.Index, rowIndex].Value = drMySql.GetString("ProductCode");
                    grdItemSearch[cSearchDescription.Index, rowIndex].Value = drMySql.GetString("Description");
                    grdItemSearch[cSearchQtyAvailable.Index, rowIndex].Value = FormatQty(drMySql.GetString("QtyAvailable"));
                    grdItemSearch[cSearchUnitPrice.Index, rowIndex].Value = FormatToDecimal(unitCost.ToString(), 2, false);
                    // The tax is stored unrounded. AddItemFromItemSearch copies this text into the
                    // transaction grid's tax columns.
                    grdItemSearch[cSearchUnitTax.Index, rowIndex].Value = taxOnUnit.ToString();
                    grdItemSearch[cSearchTaxRate.Index, rowIndex].Value = taxRate.ToString();
                    // These hidden columns carry the values that AddItemFromItemSearch,
                    // RemoveSelectedItem and ShowNewItemScreen read back by column name.
                    grdItemSearch[cSearchIsProduct.Index, rowIndex].Value = drMySql.GetString("IsProduct");
                    grdItemSearch[cSearchItemID.Index, rowIndex].Value = drMySql.GetString("ProductID");
                    grdItemSearch[cSearchMaxDiscount.Index, rowIndex].Value = drMySql.GetString("MaxDiscount");
                    grdItemSearch[cSearchIsNegativeItem.Index, rowIndex].Value = drMySql.GetString("isNegativeItem");

                    if (grdItemSearch[cSearchDescription.Index, rowIndex].EditedFormattedValue.ToString().Contains('\r'))
                        grdItemSearch.AutoResizeRow(rowIndex);
                }
                grdItemSearch.ResumeLayout();
            }
            else
            {
                // When nothing matches, the search text is selected so the user can type over it
                // straight away.
                txtItemSearch.SelectAll();
            }
            }
            finally
            {
            drMySql.Close();
            }
        }

        /// <summary>
        /// Opens the right flyout on its item-details tab. Passing true prepares an empty New Item
        /// form; passing false loads the selected grid row for update.
        /// </summary>
        private void ShowNewItemScreen(bool newItem)
        {
            if (newItem)
            {
                itemState = ItemState.Add;
                Rightflyout.ClearItemDetails();
                Rightflyout.txtQty.Enabled = true;
                Rightflyout.lblFlyOutHeading.Text = "New Item";
            }
            else
            {
                itemState = ItemState.Edit;
                // The item ID comes from the hidden cSearchItemID column, so a row must be
                // selected.
                Rightflyout.selectedItemID = Convert.ToInt32(grdItemSearch.SelectedRows[0].Cells["cSearchItemID"].Value.ToString());
                Rightflyout.LoadSelectedItemDetails(Rightflyout.selectedItemID);
                // When editing, the quantity box is enabled only when there is no file named
                // Items.exe in the application's base directory.
                Rightflyout.txtQty.Enabled = (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Items.exe"));
                Rightflyout.lblItemExist.Visible = false;
                Rightflyout.lblFlyOutHeading.Text = "Update Item";
            }

            // This method only hides the discount fields; it never makes them visible again.
            if (!AllowSalesDiscount)
            {
                Rightflyout.lblMaxDiscount.Visible = false;
                Rightflyout.txtMaxDiscount.Visible = false;
                Rightflyout.lblMaxDiscountPerc.Visible = false;
            }

            // default location for right flyout from top right corner
            Rightflyout.Top = this.Top;
            // The flyout's left edge is set to the sum of the form's width and the flyout's width.
            // Its height is 3 pixels less than the form's height.
            Rightflyout.Left = this.Width + Rightflyout.Width;
            Rightflyout.Height = this.Height - 3;
            Rightflyout.flyOutReason = frmFlyOut.Caller.ItemDetails;
            Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutItemDetails;
            Rightflyout.btnClose.Visible = false;
            Rightflyout.btnOK.Visible = true;
            // Passing this makes the main form the owner of the flyout window.
            Rightflyout.Show(this);
        }

        #region Controls Styling

        /****************************************************************************
         * This section deals with coloring controls to the scheme
         * chosen by the user.
         * methods:
         * 1. SkinControl -> takes a control and all its children and set them
         *    to scheme defined
         * 2. StyleColorPlusX -> takes a color and increments it according to value passed
         * 3. SetScheme_(scheme) -> builds the scheme to be used
         ***************************************************************************/

        private void SkinControl(Control control)
        {
            // Only a control whose exact type is TabPage gets the scheme background; the form
            // itself gets its colour from the SetScheme_ methods.
            if (control.GetType() == typeof(TabPage))
            {
                control.BackColor = schemeBackColor;
            }
            foreach (Control item in control.Controls)
            {
                // The slip-note label is matched by name. Its children are still painted through
                // the type checks that follow.
                if (item.Name == lblTransSlipNote.Name)
                    item.BackColor = schemeButtonColor;

                // Types are compared exactly, so a subclass of Button or DataGridView does not
                // match and is handled by the recursive branch instead. Controls matched by type
                // are not searched for children.
                if (item.GetType() == typeof(Button))
                {
                    // These named buttons get the lighter button colour, and every other button
                    // gets the scheme background.
                    if (item.Name == btnSupplierSearch.Name ||
                        item.Name == btnAddSupplier.Name ||
                        item.Name == btnItemSearch.Name ||
                        item.Name == btnAddItem.Name ||
                        item.Name == btnScan.Name ||
                        item.Name == btnTransDetails.Name)
                    {
                        item.BackColor = schemeButtonColor;
                        ((Button)item).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                        ((Button)item).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    }
                    else
                    {
                        item.BackColor = schemeBackColor;
                        ((Button)item).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                        ((Button)item).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    }
                }
                else if (item.GetType() == typeof(ListView))
                {
                    // ListViews are set 5 steps lighter than the background, and grid rows 5 and
                    // 10 steps lighter, so alternate rows can be told apart.
                    item.BackColor = StyleColorPlusX(5, schemeBackColor);
                }
                else if (item.GetType() == typeof(RadioButton))
                {
                    item.BackColor = schemeBackColor;
                    ((RadioButton)item).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((RadioButton)item).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    ((RadioButton)item).FlatAppearance.CheckedBackColor = schemeCheckedColor;
                }
                else if (item.GetType() == typeof(CheckBox))
                {
                    item.BackColor = schemeBackColor;
                    ((CheckBox)item).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((CheckBox)item).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    ((CheckBox)item).FlatAppearance.CheckedBackColor = schemeCheckedColor;
                }
                else if (item.GetType() == typeof(DataGridView))
                {
                    ((DataGridView)item).BackgroundColor = schemeButtonColor;
                    ((DataGridView)item).ColumnHeadersDefaultCellStyle.BackColor = schemeButtonColor;
                    ((DataGridView)item).AlternatingRowsDefaultCellStyle.BackColor = StyleColorPlusX(10, schemeBackColor);
                    ((DataGridView)item).AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
                    ((DataGridView)item).AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
                    ((DataGridView)item).RowsDefaultCellStyle.BackColor = StyleColorPlusX(5, schemeBackColor);
                    ((DataGridView)item).RowsDefaultCellStyle.ForeColor = Color.White;
                    ((DataGridView)item).RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
                }
                else
                    SkinControl(item);
            }
        }

        /// <summary>
        /// Lightens a colour by adding x to each channel separately. A channel is left unchanged
        /// when adding x would go above 255; it is not capped at 255. For example, (250, 100, 0)
        /// plus 10 gives (250, 110, 10). The result is fully opaque.
        /// </summary>
        private Color StyleColorPlusX(int x, Color color)
        {
            int newR = color.R;
            int newG = color.G;
            int newB = color.B;

            if ((newR + x) <= 255)
            {
                newR += x;
            }
            if ((newG + x) <= 255)
            {
                newG += x;
            }
            if ((newB + x) <= 255)
            {
                newB += x;
            }
            return Color.FromArgb(newR, newG, newB);
        }

        private void SetScheme_Default()
        {
            // tile buttons
            this.BackColor = Color.FromArgb(75, 75, 75);
            // The background is read back from the form so the scheme and form colours match. All
            // scheme fields must be set before SkinControl, which reads them.
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(95, 95, 95);
            schemeMouseDown = Color.Gray;
            schemeCheckedColor = Color.Gray;
            // The button colour is the background 10 steps lighter: (75, 75, 75) gives (85, 85,
            // 85).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        private void SetScheme_Brown()
        {
            // tile buttons
            this.BackColor = Color.FromArgb(140, 97, 59);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(160, 117, 79);
            schemeMouseDown = Color.FromArgb(120, 77, 39);
            schemeCheckedColor = Color.FromArgb(115, 78, 64);
            // Brown buttons work out to (150, 107, 69).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        private void SetScheme_Blue()
        {
            // tile buttons
            this.BackColor = Color.FromArgb(0, 88, 95);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 108, 115);
            schemeMouseDown = Color.FromArgb(23, 174, 191);
            schemeCheckedColor = Color.FromArgb(255, 56, 0);
            // Blue buttons work out to (10, 98, 105).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        private void SetScheme_Green()
        {
            // tile buttons
            this.BackColor = Color.FromArgb(44, 94, 46);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(64, 114, 66);
            schemeMouseDown = Color.FromArgb(102, 174, 83);
            schemeCheckedColor = Color.FromArgb(84, 189, 227);
            // Green buttons work out to (54, 104, 56).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        private void SetScheme_Red()
        {
            // tile buttons
            this.BackColor = Color.FromArgb(96, 0, 0);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(116, 20, 20);
            schemeMouseDown = Color.FromArgb(172, 17, 17);
            schemeCheckedColor = Color.FromArgb(9, 109, 172);
            // Red buttons work out to (106, 10, 10).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        private void SetScheme_Pink()
        {
            // tile buttons
            this.BackColor = Color.FromArgb(178, 24, 65);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(198, 44, 85);
            schemeMouseDown = Color.FromArgb(200, 50, 40);
            schemeCheckedColor = Color.FromArgb(99, 166, 159);
            // Pink buttons work out to (188, 34, 75).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        private void SetScheme_Bonsai()
        {
            // tile buttons
            this.BackColor = Color.FromArgb(127, 119, 52);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(147, 139, 72);
            schemeMouseDown = Color.FromArgb(165, 155, 75);
            schemeCheckedColor = Color.FromArgb(63, 82, 43);
            // Bonsai buttons work out to (137, 129, 62).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        private void SetScheme_Black()
        {

            // tile buttons
            this.BackColor = Color.FromArgb(0, 0, 0);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 20, 20);
            schemeMouseDown = Color.FromArgb(10, 10, 10);
            schemeCheckedColor = Color.FromArgb(236, 160, 16);
            // Black buttons work out to (10, 10, 10), the same value as this scheme's mouse-down
            // colour.
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);


            // SkinControl starts at the form itself and works down through every nested container.
            SkinControl(this);
        }

        #endregion
    }
}
