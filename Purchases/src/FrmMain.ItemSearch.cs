/*
 * Drives a modal message overlay and the item search grid of the main purchasing form. ShowMessage
 * fills the overlay's labels and buttons, shows frmMessage modally over the main window, and
 * returns the msgReturn value that the button and Escape handlers set before hiding it. Search
 * requests go from the text box and grid handlers through SearchForItemFromItemSearch or
 * SearchForItems. These build a MySQL query for the current fillSearchMode and pass it to
 * FillItemSearchGrid, which loads rows with a computed price and tax each. AddItemFromItemSearch
 * copies the selected search rows into GrdTrans and recalculates totals, and RemoveSelectedItem
 * marks a product inactive. The methods share cmmMySql, drMySql, fillSearchMode and the grid
 * columns, and InitializeMessage must run before the first ShowMessage call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    partial class FrmMain
    {
        #region Messages

        /// <summary>
        /// Builds the message overlay once: a borderless window holding tlpMessage, with the three
        /// buttons wired to their handlers. Running it a second time would subscribe every handler
        /// again, so each click or key would then run twice.
        /// </summary>
        private void InitializeMessage()
        {
            frmMessage.ShowInTaskbar = false;
            frmMessage.FormBorderStyle = FormBorderStyle.None;
            frmMessage.BackColor = Color.Green;
            frmMessage.Height = 260;
            frmMessage.Controls.Add(tlpMessage);
            // Manual placement makes Windows honour the Left and Top values that ShowMessage sets
            // on every call.
            frmMessage.StartPosition = FormStartPosition.Manual;
            // KeyPreview lets the form see Escape in FrmMessage_KeyDown before the focused button
            // gets the key.
            frmMessage.KeyPreview = true;
            frmMessage.KeyDown += FrmMessage_KeyDown;


            // tlpMessage 

            tlpMessage.Dock = DockStyle.Fill;
            tlpMessage.AutoSize = true;
            tlpMessage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Percent sizes are relative to one another. Columns 0, 1 and 7 share 50+150+50 = 250
            // parts of the width left after the fixed and auto columns, so column 1 gets 60% of it
            // and each outer column gets 20%. The buttons sit in auto columns 2, 4 and 6, with
            // 5-pixel gaps in columns 3 and 5.
            tlpMessage.ColumnCount = 8;
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 150F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            // Both labels start in column 1 and span into column 2 through SetColumnSpan below.
            // The buttons all sit on row 3.
            tlpMessage.Controls.Add(lblMessage, 1, 1);
            tlpMessage.Controls.Add(lblSubMessage, 1, 2);
            tlpMessage.Controls.Add(btnMessageOK, 2, 3);
            tlpMessage.Controls.Add(btnMessageCancel, 4, 3);
            tlpMessage.Controls.Add(btnMessageClose, 6, 3);
            tlpMessage.Name = "tlpMessage";
            // Rows 0 and 4 are fixed 40-pixel margins and row 3 sizes to the buttons. Rows 1 and 2
            // split the remaining part of the 260-pixel form height equally between the headline
            // and the sub-message.
            tlpMessage.RowCount = 5;
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));

            // Anchoring only to Left centres the headline vertically in its cell and aligns it to
            // the left.
            lblMessage.Anchor = AnchorStyles.Left;
            lblMessage.AutoSize = true;
            tlpMessage.SetColumnSpan(lblMessage, 2);
            lblMessage.Font = new Font("Segoe UI", 20F);
            lblMessage.ForeColor = Color.WhiteSmoke;
            // Inside a TableLayoutPanel the cell decides the position and AutoSize decides the
            // size, so these Location and Size values are replaced by the layout.
            lblMessage.Location = new Point(123, 71);
            lblMessage.Size = new Size(139, 37);
            lblMessage.Text = string.Empty;

            // Top|Left keeps the sub-message at the top of its row, directly under the headline.
            // The 25-pixel left margin indents it below the headline.
            lblSubMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            lblSubMessage.AutoSize = true;
            tlpMessage.SetColumnSpan(lblSubMessage, 2);
            lblSubMessage.Font = new Font("Segoe UI", 11F);
            lblSubMessage.ForeColor = Color.WhiteSmoke;
            lblSubMessage.Location = new Point(123, 71);
            lblSubMessage.Size = new Size(139, 37);
            lblSubMessage.Text = string.Empty;
            lblSubMessage.Margin = new Padding(25, 0, 0, 0);

            // Anchor None centres the button in its auto-sized cell. The ampersand in "&OK" gives
            // it an Alt+O mnemonic.
            btnMessageOK.Anchor = AnchorStyles.None;
            btnMessageOK.AutoSize = true;
            btnMessageOK.FlatStyle = FlatStyle.Flat;
            btnMessageOK.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageOK.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageOK.FlatAppearance.BorderSize = 2;
            btnMessageOK.Text = "&OK";
            btnMessageOK.Font = new Font("Segoe UI", 11F);
            btnMessageOK.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageOK.ForeColor = Color.White;
            btnMessageOK.BackColor = Color.Gray;
            btnMessageOK.Width = 120;
            btnMessageOK.Height = 45;
            // These tab indexes are only starting values; ShowMessage sets index 0 on the first
            // visible button at each call.
            btnMessageOK.TabIndex = 0;
            btnMessageCancel.UseMnemonic = true;
            btnMessageOK.Click += BtnMessageOK_Click;


            // Styled the same way as the OK button, so the three buttons look alike whichever ones
            // ShowMessage shows.
            btnMessageCancel.Anchor = AnchorStyles.None;
            btnMessageCancel.AutoSize = true;
            btnMessageCancel.FlatStyle = FlatStyle.Flat;
            btnMessageCancel.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageCancel.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageCancel.FlatAppearance.BorderSize = 2;
            btnMessageCancel.Text = "&Cancel";
            btnMessageCancel.Font = new Font("Segoe UI", 11F);
            btnMessageCancel.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageCancel.ForeColor = Color.White;
            btnMessageCancel.BackColor = Color.Gray;
            btnMessageCancel.Width = 120;
            btnMessageCancel.Height = 45;
            btnMessageCancel.TabIndex = 1;
            btnMessageCancel.UseMnemonic = true;
            btnMessageCancel.Click += BtnMessageCancel_Click;


            // Unlike OK and Cancel, this button's handler exits the whole application instead of
            // only hiding the overlay.
            btnMessageClose.Anchor = AnchorStyles.None;
            btnMessageClose.AutoSize = true;
            btnMessageClose.FlatStyle = FlatStyle.Flat;
            btnMessageClose.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageClose.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageClose.FlatAppearance.BorderSize = 2;
            btnMessageClose.Text = "&Close";
            btnMessageClose.Font = new Font("Segoe UI", 11F);
            btnMessageClose.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageClose.ForeColor = Color.White;
            btnMessageClose.BackColor = Color.Gray;
            btnMessageClose.Width = 120;
            btnMessageClose.Height = 45;
            btnMessageClose.TabIndex = 2;
            btnMessageClose.UseMnemonic = true;
            btnMessageClose.Click += BtnMessageClose_Click;
        }

        /// <summary>
        /// Blocks until the user dismisses the overlay and returns OK, Cancel or NA. The result
        /// comes from msgReturn, which the handler that hid the form has just set. Callers pass
        /// string.Empty as text for buttons they hide, as RemoveSelectedItem does with Cancel.
        /// </summary>
        private MessageReturn ShowMessage(string message, string subMessage, string okButtonText, string cancelButtonText, bool okButtonVisible, bool cancelButtonVisible, bool closeButtonVissible, MessageColor msgColor)
        {
            // For any other MessageColor the background keeps whatever colour the previous call or
            // InitializeMessage set.
            if (msgColor == MessageColor.Green)
                frmMessage.BackColor = Color.FromArgb(0, 127, 36);
            else if (msgColor == MessageColor.Blue)
                frmMessage.BackColor = Color.FromArgb(14, 93, 178);
            else if (msgColor == MessageColor.Red)
                frmMessage.BackColor = Color.FromArgb(229, 0, 0);

            lblMessage.Text = message;
            lblSubMessage.Text = subMessage;
            btnMessageOK.Text = okButtonText;
            btnMessageOK.Visible = okButtonVisible;
            btnMessageCancel.Text = cancelButtonText;
            btnMessageCancel.Visible = cancelButtonVisible;
            btnMessageClose.Visible = closeButtonVissible;
            // The overlay takes the main form's width and left edge, and Top centres it against
            // the main form's height. For example, Height 700 with the 260-pixel overlay gives Top
            // = 350 - 130 = 220.
            frmMessage.Width = this.Width;
            frmMessage.Left = this.Left;
            frmMessage.Top = (this.Height / 2) - (frmMessage.Height / 2);
            // Only the first visible button in the order OK, Cancel, Close is given tab index 0,
            // so that button comes first in the tab order.
            if (okButtonVisible)
                btnMessageOK.TabIndex = 0;
            else if (cancelButtonVisible)
                btnMessageCancel.TabIndex = 0;
            else if (closeButtonVissible)
                btnMessageClose.TabIndex = 0;
            // ShowDialog with this as owner keeps the overlay modal to the main form. Setting
            // DialogResult or hiding the form in a handler ends the modal loop, and focus then
            // goes back to the main form.
            frmMessage.ShowDialog(this);
            this.Focus();
            // Converts the shared field into the return value, so any value other than OK or
            // Cancel comes back as NA.
            if (msgReturn == MessageReturn.OK)
                return MessageReturn.OK;
            else if (msgReturn == MessageReturn.Cancel)
                return MessageReturn.Cancel;
            else
                return MessageReturn.NA;
        }

        /// <summary>
        /// Only Escape is handled. When Close is visible, Escape takes the Close path and exits the
        /// application. Otherwise Escape dismisses the overlay as NA, without choosing OK or
        /// Cancel.
        /// </summary>
        private void FrmMessage_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:

                    if (btnMessageClose.Visible)
                    {
                        btnMessageClose.PerformClick();
                    }
                    else
                    {
                        msgReturn = MessageReturn.NA;
                        frmMessage.DialogResult = DialogResult.Cancel;
                        frmMessage.Hide();
                    }
                    break;
            }
        }

        /// <summary>
        /// The choice goes into msgReturn first because ShowMessage reads that field, not
        /// DialogResult. The form is hidden, not closed, so the same instance can be shown again.
        /// </summary>
        private void BtnMessageOK_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.OK;
            frmMessage.DialogResult = DialogResult.OK;
            frmMessage.Hide();
        }

        /// <summary>
        /// Mirrors BtnMessageOK_Click with the Cancel result; ShowMessage returns Cancel after this
        /// runs.
        /// </summary>
        private void BtnMessageCancel_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.Cancel;
            frmMessage.DialogResult = DialogResult.Cancel;
            frmMessage.Hide();
        }

        /// <summary>
        /// Closes the overlay and the drop-down menu window before exiting, so neither form is
        /// still open when the application shuts down.
        /// </summary>
        private void BtnMessageClose_Click(object sender, EventArgs e)
        {
            frmMessage.Close();
            frmDropDownMenu.Close();
            Application.Exit();
        }
        #endregion

        #region Item Search form
        /// <summary>
        /// Searches on every text change, but only while the item search tab is the selected tab.
        /// </summary>
        private void TxtItemSearch_TextChanged(object sender, EventArgs e)
        {
            if (TabControl.SelectedTab == TabPage_ItemSearch)
            {
                SearchForItemFromItemSearch();
            }
        }

        /// <summary>
        /// When Enter is pressed and only one result is left, it moves on through the Next button
        /// as if that row were chosen. With any other row count, Enter runs the search again.
        /// </summary>
        private void TxtItemSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (GrdItemSearch.RowCount == 1)
                {
                    BtnNavBar_Next.PerformClick();
                }
                else
                {
                    SearchForItemFromItemSearch();
                }
            }
        }

        /// <summary>
        /// In Normal mode it searches active products that are not hidden from purchases, matching
        /// code, description or note, up to 500 rows. In ImportOrders mode it joins products with
        /// the purchase order items of supplierID_Purchase. For any other mode it runs no query.
        /// </summary>
        private void SearchForItemFromItemSearch()
        {
            // EscapeString escapes quote and backslash characters, so the typed text stays inside
            // the quoted LIKE literals built below.
            string searchText = MySqlHelper.EscapeString(TxtItemSearch.Text);
            if (fillSearchMode == FillSearchMode.Normal)
            {
                FillItemSearchGrid(string.Format("SELECT * FROM products WHERE HideFromPurchases = 0 AND CompanyID = {0} AND `Status` = '{2}' AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%' OR Note LIKE '%{1}%') ORDER BY Description LIMIT 500",
                                                         companyID, searchText, Status.Active));
            }

            else if (fillSearchMode == FillSearchMode.ImportOrders)
            {

                // An empty box lists every ordered item for the supplier with no LIMIT, sorted by
                // order number.
                if (TxtItemSearch.Text.Length == 0)
                {
                    FillItemSearchGrid(string.Format("SELECT p.ProductCode, p.Description, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.VatRate, i.Qty, p.IsProduct, p.ProductID, p.MaxDiscount, p.IsNegativeItem, p.PictureName, p.Note, p.QtyAvailable, p.ChangePrice, p.ChangeDescription, p.AddToCurrentDescription, i.RelatedID FROM products p, purchase_orders_items i WHERE (p.CompanyID = {0} AND i.CompanyID = {0}) AND i.SupplierID = {1} AND p.ProductID = i.ProductID ORDER BY i.RelatedID, p.Description DESC",
                                                     companyID, supplierID_Purchase));
                }
                else
                {
                    // Typed text filters on the item's code, description or related order number.
                    // Unlike the Normal query, it matches against columns of purchase_orders_items
                    // instead of products.
                    FillItemSearchGrid(string.Format("SELECT p.ProductCode, p.Description, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.VatRate, i.Qty, p.IsProduct, p.ProductID, p.MaxDiscount, p.IsNegativeItem, p.PictureName, p.Note, p.QtyAvailable, p.ChangePrice, p.ChangeDescription, p.AddToCurrentDescription, i.RelatedID FROM products p, purchase_orders_items i WHERE (p.CompanyID = {0} AND i.CompanyID = {0}) AND i.SupplierID = {1} AND p.ProductID = i.ProductID  AND (i.ProductCode LIKE '%{2}%' OR i.Description LIKE '%{2}%' OR i.RelatedID LIKE '%{2}%') ORDER BY i.RelatedID, p.Description DESC",
                                                      companyID, supplierID_Purchase, searchText));

                }
            }
        }

        /// <summary>
        /// With an empty search box it switches to Normal mode and lists up to 500 active products
        /// that are not hidden from sales. The added column PriceInclOnPromotion gives the
        /// promotion price incl while a promotion is running and 0 otherwise. When text is present
        /// it only selects that text so the user can retype it.
        /// </summary>
        private void SearchForItems()
        {
            Cursor = Cursors.WaitCursor;
            if (TxtItemSearch.Text.Length == 0)
            {
                // Both times are formatted to the minute as 'YYYY-MM-DD HH:MM' strings, and these
                // compare in time order. BETWEEN includes both the start and the end minute.
                string query = "If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";
                fillSearchMode = FillSearchMode.Normal;
                FillItemSearchGrid(string.Format("SELECT *, {1} FROM products WHERE HideFromSales = 0 AND CompanyID = {0} AND `Status` = '{2}' ORDER BY Description LIMIT 500",
                                                         companyID, query, Status.Active));
                TxtItemSearch.Text = string.Empty;
                TxtItemSearch.Focus();

                // The search box has focus now, so the grid's selection gets the scheme colour.
                // GrdItemSearch_Enter switches it to orange when the grid gets focus.
                GrdItemSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                GrdItemSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            }
            else
            {
                TxtItemSearch.SelectAll();
                TxtItemSearch.Focus();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Enter and Leave switch the selection colour, so the selected row stands out only while
        /// the grid has focus.
        /// </summary>
        private void GrdItemSearch_Enter(object sender, EventArgs e)
        {
            GrdItemSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            GrdItemSearch.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void GrdItemSearch_Leave(object sender, EventArgs e)
        {
            GrdItemSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdItemSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        /// <summary>
        /// A double-click acts like the visible navigation button, trying Next before Edit. If
        /// neither button is visible it does nothing.
        /// </summary>
        private void GrdItemSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (BtnNavBar_Next.Visible)
                BtnNavBar_Next.PerformClick();
            else if (BtnNavBar_Edit.Visible)
                BtnNavBar_Edit.PerformClick();
        }

        /// <summary>
        /// Setting e.Handled stops the grid's own Enter behaviour, which would move the selection
        /// down a row before the button runs. If neither button is visible, the key goes through as
        /// usual.
        /// </summary>
        private void GrdItemSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (GrdItemSearch.SelectedRows.Count > 0 & e.KeyCode == Keys.Return)
            {
                if (BtnNavBar_Next.Visible)
                {
                    e.Handled = true;
                    BtnNavBar_Next.PerformClick();
                }
                else if (BtnNavBar_Edit.Visible)
                {
                    e.Handled = true;
                    BtnNavBar_Edit.PerformClick();
                }
            }
        }

        /// <summary>
        /// Inserts one GrdTrans row for each selected search row at the current row, fills each
        /// one, and returns the index of the first inserted row. SelectedRows is read from its last
        /// entry to its first while curRow counts up. For example, current row 3 with two selected
        /// rows: SelectedRows[1] fills row 3, SelectedRows[0] fills row 4, and the method returns
        /// 3.
        /// </summary>
        private int AddItemFromItemSearch()
        {
            // With no current row it inserts at NewRowIndex, which is the append position before
            // the new-row placeholder.
            int curRow = (GrdTrans.CurrentRow == null) ? GrdTrans.NewRowIndex : GrdTrans.CurrentRow.Index;
            int firstItemRow = curRow;
            // Insert(index, count) adds count blank rows at index and pushes the existing rows
            // down, so curRow then points at the first blank row.
            GrdTrans.Rows.Insert(curRow, GrdItemSearch.SelectedRows.Count);

            for (int r = GrdItemSearch.SelectedRows.Count - 1; r >= 0; r--)
            {
                GrdTrans[cItemCode.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchItemCode"].Value.ToString();
                GrdTrans[cDescription.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchDescription"].Value.ToString();
                // In Normal mode the quantity is -1 for items flagged negative ("1") and 1 for all
                // others. In ImportOrders mode the quantity comes from cSearchQtyAvailable, which
                // FillItemSearchGrid filled with the ordered Qty, and the order number goes into
                // cRelNo.
                if (fillSearchMode == FillSearchMode.Normal)
                {
                    string negativeItem = GrdItemSearch.SelectedRows[r].Cells["cSearchIsNegativeItem"].Value.ToString();
                    if (negativeItem == "1")
                        GrdTrans[cQty.Index, curRow].Value = "-1";
                    else
                        GrdTrans[cQty.Index, curRow].Value = "1";
                }
                else
                {
                    // Spaces are removed from the displayed text before Convert.ToDecimal parses
                    // it. The same is done for the tax and price cells below.
                    GrdTrans[cQty.Index, curRow].Value = FormatQty(Convert.ToDecimal(GrdItemSearch.SelectedRows[r].Cells["cSearchQtyAvailable"].Value.ToString().Replace(" ", "")));
                    GrdTrans[cRelNo.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchOrderNo"].Value.ToString();
                }

                // These values come from FillItemSearchGrid. Whether itemPrice includes tax
                // depends on selSupplierTaxStatus.
                decimal itemTax = Convert.ToDecimal(GrdItemSearch.SelectedRows[r].Cells["cSearchUnitTax"].Value.ToString().Replace(" ", ""));
                decimal itemPrice = Convert.ToDecimal(GrdItemSearch.SelectedRows[r].Cells["cSearchUnitPrice"].Value.ToString().Replace(" ", ""));
                decimal taxRate = Convert.ToDecimal(GrdItemSearch.SelectedRows[r].Cells["cSearchTaxRate"].Value.ToString().Replace(" ", ""));

                // A new line starts with no discount and a total of one unit price. cOrigUnitPrice
                // keeps the starting price, and CalcNewRowTotal recomputes the row further down.
                GrdTrans[cDiscount.Index, curRow].Value = "0";
                GrdTrans[cUnitPrice.Index, curRow].Value = FormatToDecimal(itemPrice.ToString(), 2, false);
                GrdTrans[cOrigUnitPrice.Index, curRow].Value = FormatToDecimal(itemPrice.ToString(), 2, false);
                GrdTrans[cTotal.Index, curRow].Value = FormatToDecimal(itemPrice.ToString(), 2, false);
                GrdTrans[cTaxRate.Index, curRow].Value = taxRate.ToString();
                GrdTrans[cTotTax.Index, curRow].Value = itemTax.ToString();
                GrdTrans[cUnitTax.Index, curRow].Value = itemTax.ToString();
                GrdTrans[cItemID.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchItemID"].Value.ToString();
                GrdTrans[cQtyAvailable.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchQtyAvailable"].Value.ToString();
                GrdTrans[cIsProduct.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchIsProduct"].Value.ToString();
                GrdTrans[cMaxDiscount.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchMaxDiscount"].Value.ToString();
                GrdTrans[cChangePrice.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchChangePrice"].Value.ToString();
                GrdTrans[cChangeDescription.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchChangeDescription"].Value.ToString();
                GrdTrans[cAddToDescription.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchAddToDescription"].Value.ToString();
                // On a purchase order, the purchased quantity of a new line starts at zero.
                if (transType == TransType.PurchaseOrder)
                {
                    GrdTrans[cQtyPurchased.Index, curRow].Value = "0";
                }
                // Side panel columns are copied only when the matching panel is on, because
                // FillItemSearchGrid fills those cells only under the same flags.
                if (ShowSidePanelPicture)
                    GrdTrans[cPicName.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchPicName"].Value.ToString();
                if (ShowSidePanelNote)
                    GrdTrans[cNote.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchNote"].Value.ToString();
                if (ShowSidePanelItemDetails)
                    GrdTrans[cItemDetails.Index, curRow].Value = GrdItemSearch.SelectedRows[r].Cells["cSearchItemDetails"].Value.ToString();

                // With more than one alternative code, the codes are loaded into
                // GrdAltSupplierCodes and the AltCodes layout is shown so the user can pick one.
                // With exactly one, it replaces the item code. With none, the product code stays.
                if (transType == TransType.PurchaseOrder & UseFirstAltCodeForPurchaseOrder)
                {
                    List<string> altCodes = GetAltCodes(Convert.ToInt32(GrdItemSearch.SelectedRows[r].Cells["cSearchItemID"].Value.ToString()));
                    if (altCodes.Count > 1)
                    {
                        GrdAltSupplierCodes.Rows.Clear();
                        foreach (string altCode in altCodes)
                        {
                            GrdAltSupplierCodes.Rows.Add();
                            GrdAltSupplierCodes[cAltSupplierCode.Index, GrdAltSupplierCodes.RowCount - 1].Value = altCode;
                        }
                        PrepareScreenLayout(ScreenLayout.AltCodes);
                    }
                    else
                    {
                        if (altCodes.Count > 0)
                            GrdTrans[cItemCode.Index, curRow].Value = altCodes[0];

                    }
                }

                // Descriptions that contain a carriage return span several lines, so the row is
                // resized to show them.
                if (GrdTrans[cDescription.Index, curRow].EditedFormattedValue.ToString().Contains('\r')) GrdTrans.AutoResizeRow(curRow);

                // When selling prices are not updated after purchase, the line shows a margin and
                // the current selling price. A tax-inclusive cost is first reduced to its
                // exclusive value: 115 at 15% becomes 115 / 1.15 = 100.
                if (!UpdateSellingPricesAfterPurchase)
                {
                    decimal sellingPriceExcl = Convert.ToDecimal(GrdItemSearch.SelectedRows[r].Cells["cSearchSellingPriceExcl"].Value.ToString().Replace(" ", ""));
                    decimal sellingPriceIncl = Convert.ToDecimal(GrdItemSearch.SelectedRows[r].Cells["cSearchSellingPriceIncl"].Value.ToString().Replace(" ", ""));

                    if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                    {
                        itemPrice /= (1 + (taxRate / 100));
                    }

                    // The margin always compares exclusive cost with exclusive selling price. When
                    // the incl. price is shown, it is first reduced: 230 at 15% gives 230 / 1.15 =
                    // 200.
                    if (ShowRetailPriceExcl)
                    {
                        GrdTrans[cMargin.Index, curRow].Value = FormatToDecimal(CalcGrossProfitPercentage(itemPrice, sellingPriceExcl).ToString(), 2, false); // Profit  vs. Cost
                        GrdTrans[cSellingPrice.Index, curRow].Value = FormatToDecimal(sellingPriceExcl.ToString(), 2, false);
                    }
                    else
                    {
                        GrdTrans[cMargin.Index, curRow].Value = FormatToDecimal(CalcGrossProfitPercentage(itemPrice, sellingPriceIncl / (1 + (taxRate / 100))).ToString(), 2, false); // Profit  vs. Cost
                        GrdTrans[cSellingPrice.Index, curRow].Value = FormatToDecimal(sellingPriceIncl.ToString(), 2, false);
                    }
                }
                // Both the row total and the transaction total are recomputed after each inserted
                // line, so they are up to date even if a later row fails.
                CalcNewRowTotal(curRow);
                CalcTotalDue();
                curRow++;
            }

            // The picture and the note come from SelectedRows[0], the entry the loop wrote last.
            // The item details and alt items use firstItemRow.
            if (ShowSidePanelPicture)
            {
                picItem.Tag = GrdItemSearch.SelectedRows[0].Cells["cSearchPicName"].Value.ToString();
                LoadSidePanelPicture();
            }

            if (ShowSidePanelNote)
            {
                lblNote.Text = GrdItemSearch.SelectedRows[0].Cells["cSearchNote"].Value.ToString();
            }

            if (ShowSidePanelItemDetails)
            {
                UpdateSidePanelItemDetails(firstItemRow);
            }

            if (showSidePanelAltItems)
            {
                LoadSidePanelAltItems(firstItemRow);
            }

            return firstItemRow;
        }

        /// <summary>
        /// Removes a product by setting its Status to InActive, but only when its displayed
        /// quantity parses as a number, equals zero, and the user confirms. If the text does not
        /// parse, nothing happens and no message is shown.
        /// </summary>
        private void RemoveSelectedItem()
        {
            if (GrdItemSearch.RowCount > 0)
            {
                bool result;
                decimal qtyAvailable;
                // The quantity is read from the cell's formatted text, which in ImportOrders mode
                // holds the ordered quantity.
                result = decimal.TryParse(GrdItemSearch[cSearchQtyAvailable.Index, GrdItemSearch.SelectedRows[0].Index].EditedFormattedValue.ToString(), out qtyAvailable);
                if (result)
                {
                    if (qtyAvailable != 0)
                        ShowMessage("Qty Available is not zero.", "You still have stock on this item and therefore cannot be removed.\nYou can use Maintenance to set the qty available to zero, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    else
                    {
                        string productType = "Product";
                        // IsProduct was stored as text by FillItemSearchGrid. "0" makes the dialog
                        // say Service, and any other value says Product.
                        if (GrdItemSearch.SelectedRows[0].Cells["cSearchIsProduct"].Value.ToString() == "0")
                            productType = "Service";
                        if (ShowMessage("Confirm Removal of a " + productType, "This will remove " + GrdItemSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString() + ". \nYou will also loose all history on this item ", "&Proceed", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                        {
                            // The product's row is kept in the table and only its status changes;
                            // its ID comes from the hidden item ID cell.
                            cmmMySql.CommandText = string.Format("UPDATE products SET `Status` = '{0}' WHERE ProductID = {1} AND CompanyID = {2}", Status.InActive, GrdItemSearch[cSearchItemID.Index, GrdItemSearch.SelectedRows[0].Index].Value, companyID);
                            cmmMySql.ExecuteNonQuery();

                            // After the row is removed from the grid, the current cell goes back
                            // to the first row if any rows remain.
                            GrdItemSearch.Rows.RemoveAt(GrdItemSearch.SelectedRows[0].Index);
                            if (GrdItemSearch.RowCount > 0)
                                GrdItemSearch.CurrentCell = GrdItemSearch[0, 0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the grid, sets the columns for the current mode, runs the query on the shared
        /// cmmMySql, and reads the rows through the shared drMySql. For each row the price is the
        /// cost price for products (IsProduct 1) and the selling price for services. The tax rate
        /// comes from the row when isVatRegistered is set, and from the form-wide vatRate
        /// otherwise.
        /// </summary>
        private void FillItemSearchGrid(string query)
        {
            GrdItemSearch.Rows.Clear();

            // ImportOrders shows the order number, hides the price column and relabels the
            // quantity column as the ordered quantity.
            if (fillSearchMode == FillSearchMode.Normal)
            {
                cSearchOrderNo.Visible = false;
                cSearchUnitPrice.Visible = true;
                cSearchQtyAvailable.HeaderText = "Qty";
            }
            else
            {
                cSearchOrderNo.Visible = true;
                cSearchUnitPrice.Visible = false;
                cSearchQtyAvailable.HeaderText = "Qty on Order";
            }

            cmmMySql.CommandText = query;
            // The reader is opened before the try block. If ExecuteReader throws there is no
            // reader to close, and the exception goes to the caller.
            drMySql = cmmMySql.ExecuteReader();
            try
            {
            if (drMySql.HasRows)
            {
                GrdItemSearch.SuspendLayout();
                decimal prodPrice = new decimal();
                decimal taxRate = new decimal();
                decimal itemTax = new decimal();
                int newRowIndex = 0;
                while (drMySql.Read())
                {
                    if (drMySql.GetInt32("IsProduct") == 1)
                        prodPrice = drMySql.GetDecimal("CostPrice");
                    else
                        prodPrice = drMySql.GetDecimal("SellingPrice");
                    taxRate = isVatRegistered ? drMySql.GetDecimal("VatRate") : vatRate;
                    itemTax = 0;

                    // Inclusive grosses the price up and then takes the tax out of it: cost 100 at
                    // 15% gives price 115 and tax 115 × 15/115 = 15. Exclusive charges tax on the
                    // price rounded to cents: 100.004 gives 100.00 × 0.15 = 15.00. For any other
                    // status the tax stays 0 and the price and header do not change.
                    if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                    {
                        prodPrice = prodPrice * (1 + (taxRate / 100)); // Add tax for incl calculations
                        itemTax = prodPrice * (taxRate / (taxRate + 100));
                        cSearchUnitPrice.HeaderText = "Price Incl.";
                        
                    }
                    else if (selSupplierTaxStatus == TaxOnInvoice.Exclusive)
                    {
                        itemTax = Math.Round(prodPrice, 2) * (taxRate / 100);
                        cSearchUnitPrice.HeaderText = "Price Excl.";
                    }

                    GrdItemSearch.Rows.Add();
                    newRowIndex = GrdItemSearch.Rows.Count - 1;
                    GrdItemSearch[cSearchItemCode.Index, newRowIndex].Value = drMySql.GetString("ProductCode");
                    GrdItemSearch[cSearchDescription.Index, newRowIndex].Value = drMySql.GetString("Description");
                    // In ImportOrders mode the quantity cell holds the ordered Qty. The item
                    // details text below still uses QtyAvailable, which both queries return.
                    if (fillSearchMode == FillSearchMode.Normal)
                        GrdItemSearch[cSearchQtyAvailable.Index, newRowIndex].Value = FormatQty(drMySql.GetDecimal("QtyAvailable"));
                    else
                        GrdItemSearch[cSearchQtyAvailable.Index, newRowIndex].Value = FormatQty(drMySql.GetDecimal("Qty"));
                    GrdItemSearch[cSearchUnitPrice.Index, newRowIndex].Value = FormatToDecimal(prodPrice.ToString(), 2, false);
                    GrdItemSearch[cSearchUnitTax.Index, newRowIndex].Value = itemTax.ToString();
                    GrdItemSearch[cSearchTaxRate.Index, newRowIndex].Value = taxRate.ToString();
                    // The flags are stored as text, which is why AddItemFromItemSearch and
                    // RemoveSelectedItem compare them with "1" and "0".
                    GrdItemSearch[cSearchIsProduct.Index, newRowIndex].Value = drMySql.GetString("IsProduct");
                    GrdItemSearch[cSearchItemID.Index, newRowIndex].Value = drMySql.GetString("ProductID");
                    GrdItemSearch[cSearchMaxDiscount.Index, newRowIndex].Value = drMySql.GetString("MaxDiscount");
                    GrdItemSearch[cSearchIsNegativeItem.Index, newRowIndex].Value = drMySql.GetString("isNegativeItem");
                    GrdItemSearch[cSearchChangePrice.Index, newRowIndex].Value = drMySql.GetString("ChangePrice");
                    GrdItemSearch[cSearchChangeDescription.Index, newRowIndex].Value = drMySql.GetString("ChangeDescription");
                    GrdItemSearch[cSearchAddToDescription.Index, newRowIndex].Value = drMySql.GetString("AddToCurrentDescription");
                    if (ShowSidePanelPicture)
                        GrdItemSearch[cSearchPicName.Index, newRowIndex].Value = drMySql.GetString("PictureName");
                    if (ShowSidePanelNote)
                        GrdItemSearch[cSearchNote.Index, newRowIndex].Value = drMySql.GetString("Note");
                    if (ShowSidePanelItemDetails)
                        GrdItemSearch[cSearchItemDetails.Index, newRowIndex].Value = "Qty Available: " + FormatQty(drMySql.GetDecimal("QtyAvailable"));
                    // RelatedID is selected only by the ImportOrders queries, so it is read only
                    // in that mode.
                    if (fillSearchMode == FillSearchMode.ImportOrders) GrdItemSearch[cSearchOrderNo.Index, newRowIndex].Value = drMySql.GetString("RelatedID");
                    GrdItemSearch[cSearchSellingPriceExcl.Index, newRowIndex].Value = drMySql.GetString("SellingPrice");
                    GrdItemSearch[cSearchSellingPriceIncl.Index, newRowIndex].Value = drMySql.GetString("SellingPriceIncl");
                    if (GrdItemSearch[cSearchDescription.Index, newRowIndex].EditedFormattedValue.ToString().Contains('\r')) GrdItemSearch.AutoResizeRow(newRowIndex);
                }
                GrdItemSearch.ResumeLayout();
            }
            else
            {
                // When no row matches, the search text is selected so the next keystroke replaces
                // it.
                TxtItemSearch.SelectAll();
            }
            }
            finally
            {
            // The reader is closed even when reading throws, so the shared command can run its
            // next query.
            drMySql.Close();
            }
        }

        #endregion
    }
}
