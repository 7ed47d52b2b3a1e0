/*
 * Recolours the form from a fixed set of colour schemes and runs the side panel beside the
 * transaction grid: the current line's picture, with a borderless zoom form shown while the
 * pointer rests on it, a details label with totals, and the in-stock alternative items read from
 * MySQL. It also keeps a header check box on the search grid in step with the row check boxes
 * through two counters and a flag, and opens drop-downs of configured custom values.
 * InitializeAltItemsTable, InitializeSidePanelPicForm and AddHeaderCheckBox set up the shared
 * altItems, frmPic/pic and HeaderCheckBox, so each has to run before the methods that use them.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Program
{
    // The colour schemes, the side panel (picture, item details, alternative items) and the
    // header check box of the transaction search grid, moved from the older main form; the custom
    // value buttons and the friendly names of the transaction types, which no file held.
    public partial class FrmMain
    {
        //Small picture box
        Form frmPic = new Form();
        /// <summary>
        /// Zoom picture shown inside frmPic; its Tag is copied from PicItem.Tag on hover and names
        /// the file to load.
        /// </summary>
        PictureBox pic = new PictureBox();

        /// <summary>
        /// Staging table for the alternative-item query; it gets its columns in
        /// InitializeAltItemsTable and is emptied after each load.
        /// </summary>
        DataTable altItems = new DataTable();

        /// <summary>
        /// Lightens a colour by adding x to each channel separately; a channel that would pass 255
        /// is left unchanged rather than capped. With x = 10, (250, 75, 75) gives (250, 85, 85).
        /// Every scheme here passes 10.
        /// </summary>
        private Color StyleColorPlusX(int x, Color color)
        {
            int r = color.R;
            int g = color.G;
            int b = color.B;
            if ((r + x) <= 0xff)
            {
                r += x;
            }
            if ((g + x) <= 0xff)
            {
                g += x;
            }
            if ((b + x) <= 0xff)
            {
                b += x;
            }
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Every scheme sets BackColor first and copies it to schemeBackColor, because
        /// schemeButtonColor is derived from schemeBackColor. SkinControl comes last so it runs
        /// after all the scheme colours are set. In each scheme the mouse-over literal is the back
        /// colour plus 20 per channel, written out by hand, so changing a back colour does not move
        /// its mouse-over colour.
        /// </summary>
        private void SetScheme_Default()
        {
            this.BackColor = Color.FromArgb(0x4b, 0x4b, 0x4b);
            this.schemeBackColor = this.BackColor;
            this.schemeMouseOver = Color.FromArgb(0x5f, 0x5f, 0x5f);
            this.schemeMouseDown = Color.Gray;
            this.schemeCheckedColor = Color.Gray;
            // (75, 75, 75) plus 10 gives a button colour of (85, 85, 85).
            this.schemeButtonColor = this.StyleColorPlusX(10, this.schemeBackColor);
            this.SkinControl(this);
        }

        private void SetScheme_Brown()
        {
            this.BackColor = Color.FromArgb(140, 0x61, 0x3b);
            this.schemeBackColor = this.BackColor;
            this.schemeMouseOver = Color.FromArgb(160, 0x75, 0x4f);
            this.schemeMouseDown = Color.FromArgb(120, 0x4d, 0x27);
            this.schemeCheckedColor = Color.FromArgb(0x73, 0x4e, 0x40);
            // (140, 97, 59) plus 10 gives (150, 107, 69).
            this.schemeButtonColor = this.StyleColorPlusX(10, this.schemeBackColor);
            this.SkinControl(this);
        }

        private void SetScheme_Blue()
        {
            this.BackColor = Color.FromArgb(0, 0x58, 0x5f);
            this.schemeBackColor = this.BackColor;
            this.schemeMouseOver = Color.FromArgb(20, 0x6c, 0x73);
            this.schemeMouseDown = Color.FromArgb(0x17, 0xae, 0xbf);
            this.schemeCheckedColor = Color.FromArgb(0xff, 0x38, 0);
            // (0, 88, 95) plus 10 gives (10, 98, 105).
            this.schemeButtonColor = this.StyleColorPlusX(10, this.schemeBackColor);
            this.SkinControl(this);
        }

        private void SetScheme_Green()
        {
            this.BackColor = Color.FromArgb(0x2c, 0x5e, 0x2e);
            this.schemeBackColor = this.BackColor;
            this.schemeMouseOver = Color.FromArgb(0x40, 0x72, 0x42);
            this.schemeMouseDown = Color.FromArgb(0x66, 0xae, 0x53);
            this.schemeCheckedColor = Color.FromArgb(0x54, 0xbd, 0xe3);
            // (44, 94, 46) plus 10 gives (54, 104, 56).
            this.schemeButtonColor = this.StyleColorPlusX(10, this.schemeBackColor);
            this.SkinControl(this);
        }

        private void SetScheme_Red()
        {
            this.BackColor = Color.FromArgb(0x60, 0, 0);
            this.schemeBackColor = this.BackColor;
            this.schemeMouseOver = Color.FromArgb(0x74, 20, 20);
            this.schemeMouseDown = Color.FromArgb(0xac, 0x11, 0x11);
            this.schemeCheckedColor = Color.FromArgb(9, 0x6d, 0xac);
            // (96, 0, 0) plus 10 gives (106, 10, 10).
            this.schemeButtonColor = this.StyleColorPlusX(10, this.schemeBackColor);
            this.SkinControl(this);
        }

        private void SetScheme_Pink()
        {
            this.BackColor = Color.FromArgb(0xb2, 0x18, 0x41);
            this.schemeBackColor = this.BackColor;
            this.schemeMouseOver = Color.FromArgb(0xc6, 0x2c, 0x55);
            this.schemeMouseDown = Color.FromArgb(200, 50, 40);
            this.schemeCheckedColor = Color.FromArgb(0x63, 0xa6, 0x9f);
            // (178, 24, 65) plus 10 gives (188, 34, 75).
            this.schemeButtonColor = this.StyleColorPlusX(10, this.schemeBackColor);
            this.SkinControl(this);
        }

        private void SetScheme_Bonsai()
        {
            this.BackColor = Color.FromArgb(0x7f, 0x77, 0x34);
            this.schemeBackColor = this.BackColor;
            this.schemeMouseOver = Color.FromArgb(0x93, 0x8b, 0x48);
            this.schemeMouseDown = Color.FromArgb(0xa5, 0x9b, 0x4b);
            this.schemeCheckedColor = Color.FromArgb(0x3f, 0x52, 0x2b);
            // (127, 119, 52) plus 10 gives (137, 129, 62).
            this.schemeButtonColor = this.StyleColorPlusX(10, this.schemeBackColor);
            this.SkinControl(this);
        }

        private void SetScheme_Black()
        {
            this.BackColor = Color.FromArgb(0, 0, 0);
            this.schemeBackColor = this.BackColor;
            this.schemeMouseOver = Color.FromArgb(20, 20, 20);
            this.schemeMouseDown = Color.FromArgb(10, 10, 10);
            this.schemeCheckedColor = Color.FromArgb(0xec, 160, 0x10);
            // (0, 0, 0) plus 10 gives (10, 10, 10), the same colour as schemeMouseDown in this
            // scheme.
            this.schemeButtonColor = this.StyleColorPlusX(10, this.schemeBackColor);
            this.SkinControl(this);
        }

        /// <summary>
        /// Call this once only, since adding a column name that already exists makes DataTable
        /// throw. The column order must match the two-value rows added in LoadSidePanelAltItems.
        /// </summary>
        private void InitializeAltItemsTable()
        {
            this.altItems.Columns.Add("ProductCode", typeof(string));
            this.altItems.Columns.Add("QtyAvailable", typeof(decimal));
        }

        /// <summary>
        /// Loads the picture named in PicItem.Tag from the Pictures folder under the installation
        /// path. A missing tag, or any load failure, shows the error image instead.
        /// </summary>
        private void LoadSidePanelPicture()
        {
            try
            {
                if (this.PicItem.Tag != null)
                {
                    // The path is built with backslashes and then turned into the platform
                    // separator. On Windows the Replace changes nothing. For a Tag of "x.jpg" the
                    // file is pposInstallationPath\Resources\Pictures\x.jpg. A missing or
                    // unreadable file makes the Bitmap constructor throw, and the catch below
                    // handles it.
                    this.PicItem.Image = new Bitmap((this.pposInstallationPath + @"\Resources\Pictures\" + this.PicItem.Tag.ToString()).Replace('\\', Path.DirectorySeparatorChar));
                }
                else
                {
                    this.PicItem.Image = this.PicItem.ErrorImage;
                }
            }
            catch
            {
                this.PicItem.Image = this.PicItem.ErrorImage;
            }
        }

        /// <summary>
        /// Sets up a borderless 640x480 form centred on screen, with no taskbar entry, holding a
        /// picture box of the same size. Zoom keeps the image's aspect ratio. The default item
        /// image becomes the fallback for any picture that fails to load.
        /// </summary>
        private void InitializeSidePanelPicForm()
        {
            this.frmPic.Size = new Size(640, 480);
            this.frmPic.FormBorderStyle = FormBorderStyle.None;
            this.frmPic.StartPosition = FormStartPosition.CenterScreen;
            this.frmPic.ShowInTaskbar = false;
            this.pic.Size = new Size(640, 480);
            this.pic.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic.ErrorImage = Sales.Properties.Resources.Items_Default_Image;
            this.pic.Click += new EventHandler(this.pic_Click);
            this.frmPic.Controls.Add(this.pic);
        }

        private void pic_Click(object sender, EventArgs e)
        {
            // The image is cleared before hiding, so the next show does not flash the previous
            // picture.
            this.pic.Image = null;
            this.frmPic.Hide();
        }

        /// <summary>
        /// rowIndex is worked out here but never used. The zoom view always shows the picture of
        /// PicItem.Tag.
        /// </summary>
        private void PicItem_MouseEnter(object sender, EventArgs e)
        {
            int rowIndex = this.GrdTrans.CurrentRow.Index;
            if (rowIndex > 0)
            {
                // A blank line just under a coded line falls back to the coded line. For example,
                // current row 4 with no item code and row 3 coded gives 3. Row 0 is excluded by
                // the test above because it has no line above it.
                if ((this.GrdTrans[this.cItemCode.Index, this.GrdTrans.CurrentRow.Index].EditedFormattedValue.ToString().Length == 0) && (this.GrdTrans[this.cItemCode.Index, this.GrdTrans.CurrentRow.Index - 1].EditedFormattedValue.ToString().Length > 0))
                {
                    rowIndex = this.GrdTrans.CurrentRow.Index - 1;
                }
            }
            // Copying the Tag makes the zoom view load the same file as the side panel picture;
            // the picture is loaded before the form is shown.
            this.pic.Tag = this.PicItem.Tag;
            this.LoadSidePanelZoomPicture();
            this.frmPic.Show();
        }

        /// <summary>
        /// Hiding on leave means the zoom form is visible only while the pointer is over PicItem.
        /// </summary>
        private void PicItem_MouseLeave(object sender, EventArgs e)
        {
            this.pic.Image = null;
            this.frmPic.Hide();
        }

        /// <summary>
        /// Mirrors LoadSidePanelPicture for the zoom box. Any failure, or a null Tag, shows the
        /// default item image set in InitializeSidePanelPicForm.
        /// </summary>
        private void LoadSidePanelZoomPicture()
        {
            try
            {
                if (this.pic.Tag != null)
                {
                    this.pic.Image = new Bitmap((this.pposInstallationPath + @"\Resources\Pictures\" + this.pic.Tag.ToString()).Replace('\\', Path.DirectorySeparatorChar));
                }
                else
                {
                    this.pic.Image = this.pic.ErrorImage;
                }
            }
            catch
            {
                this.pic.Image = this.pic.ErrorImage;
            }
        }

        /// <summary>
        /// GP% is filled only when line index has a cost price. The totals cover every grid row:
        /// quantities are summed from non-empty Qty cells, and lines are counted by non-empty
        /// Description, so a line with a description but no qty still counts as a line.
        /// </summary>
        private void UpdateSidePanelItemDetails(int index)
        {
            string gpPercent = string.Empty;
            int totalLines = 0;
            decimal totalQty = 0M;
            if (this.GrdTrans[this.cCostPrice.Index, index].EditedFormattedValue.ToString().Length > 0)
            {
                gpPercent = this.GetGPforSelectedItem(index);
            }
            foreach (DataGridViewRow row in this.GrdTrans.Rows)
            {
                if (this.GrdTrans[this.cQty.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    // Spaces are removed first so a grouped figure such as "1 250" converts to
                    // 1250. Any other non-numeric text makes Convert.ToDecimal throw.
                    totalQty += Convert.ToDecimal(this.GrdTrans[this.cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                }
                if (this.GrdTrans[this.cDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    totalLines++;
                }
            }
            this.LblSidePanelItemDetails.Text = this.GrdTrans[this.cItemDetails.Index, index].EditedFormattedValue.ToString() + Environment.NewLine + "GP%: " + gpPercent + Environment.NewLine + "Total Lines: " + totalLines.ToString() + Environment.NewLine + "Total Qty: " + totalQty.ToString();
        }

        private void LoadSidePanelAltItems(int index)
        {
            // The grid is cleared first so an item with no in-stock alternatives shows an empty
            // list.
            this.GrdAltItems.Rows.Clear();
            // Joins products to alt_supplier_codes on ProductCode = AltCode, both limited to the
            // current company, for the main item in the line's cProductID cell. Only alternatives
            // with stock above zero are returned.
            this.cmmMySql.CommandText = "SELECT p.ProductCode, p.QtyAvailable FROM products p, alt_supplier_codes l WHERE p.QtyAvailable > 0 AND (p.CompanyID = @companyID AND l.CompanyID = @companyID) AND (p.ProductCode = l.AltCode) AND l.MainItemID = @mainItemID";
            this.cmmMySql.Parameters.Clear();
            this.cmmMySql.Parameters.AddWithValue("@companyID", this.companyID);
            this.cmmMySql.Parameters.AddWithValue("@mainItemID", this.GrdTrans[this.cProductID.Index, index].EditedFormattedValue.ToString());
            this.drMySql = this.cmmMySql.ExecuteReader();
            bool hasAltItems = false;
            if (this.drMySql.HasRows)
            {
                hasAltItems = true;
                while (this.drMySql.Read())
                {
                    this.altItems.Rows.Add(new object[] { this.drMySql.GetString("ProductCode"), this.drMySql.GetDecimal("QtyAvailable") });
                }
            }
            // Rows are buffered in altItems and the shared reader is closed before the grid is
            // filled, so cmmMySql is free again for any later command.
            this.drMySql.Close();
            this.cmmMySql.Parameters.Clear();
            if (hasAltItems)
            {
                int rowIndex = 0;
                foreach (DataRow row in this.altItems.Rows)
                {
                    this.GrdAltItems.Rows.Add();
                    rowIndex = this.GrdAltItems.Rows.Count - 1;
                    this.GrdAltItems[this.cSidePanelItemCode.Index, rowIndex].Value = (string)row["ProductCode"];
                    this.GrdAltItems[this.cSidePanelQtyAvailable.Index, rowIndex].Value = this.FormatQty((decimal)row["QtyAvailable"]);
                }
                // The table is emptied after copying so the next call starts with no rows. When
                // the query returns nothing, nothing was added to it.
                this.altItems.Clear();
            }
        }

        /// <summary>
        /// Added as a child of the search grid, so its Location is in grid coordinates, the same
        /// space GetCellDisplayRectangle returns. It starts hidden.
        /// </summary>
        private void AddHeaderCheckBox()
        {
            HeaderCheckBox = new CheckBox();
            HeaderCheckBox.Visible = false;
            HeaderCheckBox.Size = new Size(15, 15);
            GrdTransSearch.Controls.Add(HeaderCheckBox);
        }

        private void ResetHeaderCheckBoxLocation(int ColumnIndex, int RowIndex)
        {
            Rectangle oRectangle = GrdTransSearch.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            Point oPoint = new Point();
            // Centres the 15x15 box in the cell, plus 1 pixel, with integer division. A cell at X
            // = 100 with width 40 gives 100 + 12 + 1 = 113.
            oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderCheckBox.Width) / 2 + 1;
            oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderCheckBox.Height) / 2 + 1;
            HeaderCheckBox.Location = oPoint;
        }
        private void HeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            HeaderCheckBoxClick((CheckBox)sender);
        }
        /// <summary>
        /// Space on the focused box goes through the same path as a mouse click.
        /// </summary>
        private void HeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                HeaderCheckBoxClick((CheckBox)sender);
        }
        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            // The flag makes GrdTransSearch_CellValueChanged ignore the per-row changes this loop
            // causes, so the counter is not moved once per row. The counter is instead set
            // directly to all or none.
            IsHeaderCheckBoxClicked = true;
            foreach (DataGridViewRow Row in GrdTransSearch.Rows)
                ((DataGridViewCheckBoxCell)Row.Cells[cTransSearchCheck.Index]).Value = HCheckBox.Checked;

            // Pushes the new value into a cell that is in edit mode, so the visible tick matches.
            GrdTransSearch.RefreshEdit();
            TotalCheckedCheckBoxes = HCheckBox.Checked ? TotalCheckBoxes : 0;
            IsHeaderCheckBoxClicked = false;
            CalcTotSelected();
        }
        private void RowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
        {
            if (RCheckBox != null)
            {
                // Only a value whose text is "1" counts as a tick; any other value counts as an
                // untick. The counter stays within 0 to TotalCheckBoxes. With 5 boxes and 4
                // ticked, ticking one more gives 5 and checks the header.
                if (RCheckBox.Value.ToString() == "1" && TotalCheckedCheckBoxes < TotalCheckBoxes)
                    TotalCheckedCheckBoxes++;
                else if (TotalCheckedCheckBoxes > 0)
                    TotalCheckedCheckBoxes--;

                if (TotalCheckedCheckBoxes < TotalCheckBoxes)
                    HeaderCheckBox.Checked = false;
                else if (TotalCheckedCheckBoxes == TotalCheckBoxes)
                    HeaderCheckBox.Checked = true;

                CalcTotSelected();
            }
        }

        private void GrdTransSearch_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the header row. Repositioning on every paint keeps the box over the
            // column after a resize or scroll.
            if (e.RowIndex == -1 && e.ColumnIndex == cTransSearchCheck.Index)
                ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
        }

        private void GrdTransSearch_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cTransSearchCheck.Index)
            {
                if (!IsHeaderCheckBoxClicked)
                    if (e.RowIndex >= 0) RowCheckBoxClick((DataGridViewCheckBoxCell)GrdTransSearch[e.ColumnIndex, e.RowIndex]);
            }
        }

        /// <summary>
        /// Each custom button pairs one confCustomValueN_lines array with itself as the caller.
        /// </summary>
        void BtnCustom1_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue1_lines, btnCustom1); }
        void BtnCustom2_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue2_lines, btnCustom2); }
        void BtnCustom3_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue3_lines, btnCustom3); }
        void BtnCustom4_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue4_lines, btnCustom4); }
        void BtnCustom5_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue5_lines, btnCustom5); }
        void BtnCustom6_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue6_lines, btnCustom6); }

        /// <summary>
        /// Adds one entry per configured value, indented by two spaces and as wide as the calling
        /// button, then opens the menu over that button. An empty array adds no entries.
        /// </summary>
        void ShowCustomValues(string[] values, Control caller)
        {
            foreach (string customValue in values)
                AddDropDownButton("  " + customValue, string.Empty, caller.Width, false, true);
            ShowDropDown(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Both receipt types map to "Receipt", and any type not listed gives "Unknown
        /// Transaction". addString is appended unchanged, so (Quotation, " 12") returns "Quotation
        /// 12".
        /// </summary>
        private string GetFriendlyNameForTransType(TransType transType, string addString = "")
        {
            string name;
            if (transType == TransType.CashInvoice) name = "Cash Invoice";
            else if (transType == TransType.CreditInvoice) name = "Account Invoice";
            else if (transType == TransType.CashRefund) name = "Refund";
            else if (transType == TransType.CreditNote) name = "Credit Note";
            else if (transType == TransType.ReceiptAccount || transType == TransType.ReceiptCash) name = "Receipt";
            else if (transType == TransType.Journal) name = "Debtor Journal";
            else if (transType == TransType.Payout) name = "Payout";
            else if (transType == TransType.Deposit) name = "Deposit";
            else if (transType == TransType.DepositRefund) name = "Deposit Refund";
            else if (transType == TransType.Quotation) name = "Quotation";
            else if (transType == TransType.ProformaInvoice) name = "Proforma Invoice";
            else if (transType == TransType.SalesOrder) name = "Sales Order";
            else if (transType == TransType.IBT) name = "IBT";
            else if (transType == TransType.IbtReturn) name = "IBT Return";
            else if (transType == TransType.Recurring) name = "Recurring Invoice";
            else name = "Unknown Transaction";

            return name + addString;
        }
    }
}
