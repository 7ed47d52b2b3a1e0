using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sales.Properties;

namespace Program
{
    // The colour schemes, the side panel (picture, item details, alternative items), the custom
    // value buttons, the header check box of the transaction search grid and the friendly names
    // of the transaction types, which FrmMain calls but no file of Sales held.
    public partial class FrmMain
    {
        DataTable altItems = new DataTable();
        Form frmPic = new Form();
        PictureBox pic = new PictureBox();

        private Color StyleColorPlusX(int x, Color color)
        {
            int r = color.R;
            int g = color.G;
            int b = color.B;

            if (r + x <= 255) r = r + x;
            if (g + x <= 255) g = g + x;
            if (b + x <= 255) b = b + x;

            return Color.FromArgb(r, g, b);
        }

        private void SetScheme(Color backColor, Color mouseOver, Color mouseDown, Color checkedColor)
        {
            this.BackColor = backColor;
            schemeBackColor = this.BackColor;
            schemeMouseOver = mouseOver;
            schemeMouseDown = mouseDown;
            schemeCheckedColor = checkedColor;
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Default() { SetScheme(Color.FromArgb(75, 75, 75), Color.FromArgb(95, 95, 95), Color.Gray, Color.Gray); }
        private void SetScheme_Brown() { SetScheme(Color.FromArgb(140, 97, 59), Color.FromArgb(160, 117, 79), Color.FromArgb(120, 77, 39), Color.FromArgb(115, 78, 64)); }
        private void SetScheme_Blue() { SetScheme(Color.FromArgb(0, 88, 95), Color.FromArgb(20, 108, 115), Color.FromArgb(23, 174, 191), Color.FromArgb(255, 56, 0)); }
        private void SetScheme_Green() { SetScheme(Color.FromArgb(44, 94, 46), Color.FromArgb(64, 114, 66), Color.FromArgb(102, 174, 83), Color.FromArgb(84, 189, 227)); }
        private void SetScheme_Red() { SetScheme(Color.FromArgb(96, 0, 0), Color.FromArgb(116, 20, 20), Color.FromArgb(172, 17, 17), Color.FromArgb(9, 109, 172)); }
        private void SetScheme_Pink() { SetScheme(Color.FromArgb(178, 24, 65), Color.FromArgb(198, 44, 85), Color.FromArgb(200, 50, 40), Color.FromArgb(99, 166, 159)); }
        private void SetScheme_Bonsai() { SetScheme(Color.FromArgb(127, 119, 52), Color.FromArgb(147, 139, 72), Color.FromArgb(165, 155, 75), Color.FromArgb(63, 82, 43)); }
        private void SetScheme_Black() { SetScheme(Color.FromArgb(0, 0, 0), Color.FromArgb(20, 20, 20), Color.FromArgb(10, 10, 10), Color.FromArgb(236, 160, 16)); }

        private void InitializeAltItemsTable()
        {
            altItems.Columns.Add("ProductCode", typeof(string));
            altItems.Columns.Add("QtyAvailable", typeof(decimal));
        }

        private void LoadSidePanelPicture()
        {
            PicItem.Image = LoadPicture(PicItem.Tag, PicItem.ErrorImage);
        }

        private Image LoadPicture(object pictureName, Image errorImage)
        {
            try
            {
                if (pictureName != null)
                    return new Bitmap((pposInstallationPath + @"\Resources\Pictures\" + pictureName).Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            catch
            {
            }
            return errorImage;
        }

        private void InitializeSidePanelPicForm()
        {
            frmPic.Size = new Size(640, 480);
            frmPic.FormBorderStyle = FormBorderStyle.None;
            frmPic.StartPosition = FormStartPosition.CenterScreen;
            frmPic.ShowInTaskbar = false;

            pic.Size = new Size(640, 480);
            pic.SizeMode = PictureBoxSizeMode.Zoom;
            pic.ErrorImage = Resources.Items_Default_Image;
            pic.Click += new EventHandler(PicItem_MouseLeave);
            frmPic.Controls.Add(pic);
        }

        private void PicItem_MouseEnter(object sender, EventArgs e)
        {
            if (PicItem.Tag != null)
            {
                pic.Image = LoadPicture(PicItem.Tag, pic.ErrorImage);
                frmPic.Show();
            }
        }

        private void PicItem_MouseLeave(object sender, EventArgs e)
        {
            pic.Image = null;
            frmPic.Hide();
        }

        /// <summary>
        /// Shows the details text of the given line with its GP%, the count of lines with a
        /// description and the sum of all quantities in the grid.
        /// </summary>
        private void UpdateSidePanelItemDetails(int index)
        {
            string gpPercent = string.Empty;
            int totalLines = 0;
            decimal totalQty = 0;
            if (GrdTrans[cCostPrice.Index, index].EditedFormattedValue.ToString().Length > 0)
                gpPercent = GetGPforSelectedItem(index);

            foreach (DataGridViewRow row in GrdTrans.Rows)
            {
                if (GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    totalQty += Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                if (GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    totalLines++;
            }

            LblSidePanelItemDetails.Text = GrdTrans[cItemDetails.Index, index].EditedFormattedValue.ToString() + Environment.NewLine +
                "GP%: " + gpPercent + Environment.NewLine +
                "Total Lines: " + totalLines.ToString() + Environment.NewLine +
                "Total Qty: " + FormatQty(totalQty);
        }

        /// <summary>
        /// Lists the alternative codes of the line's product that have stock above 0.
        /// </summary>
        private void LoadSidePanelAltItems(int index)
        {
            GrdAltItems.Rows.Clear();
            cmmMySql.CommandText = string.Format("SELECT p.ProductCode, p.QtyAvailable FROM products p, alt_supplier_codes l " +
                "WHERE p.QtyAvailable > 0 AND (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductCode = l.AltCode) " +
                "AND l.MainItemID = @mainItemID", companyID);
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@mainItemID", GrdTrans[cProductID.Index, index].EditedFormattedValue.ToString());
            drMySql = cmmMySql.ExecuteReader();
            while (drMySql.Read())
                altItems.Rows.Add(drMySql.GetString("ProductCode"), drMySql.GetDecimal("QtyAvailable"));
            drMySql.Close();
            cmmMySql.Parameters.Clear();

            foreach (DataRow row in altItems.Rows)
            {
                int rowIndex = GrdAltItems.Rows.Add();
                GrdAltItems[cSidePanelItemCode.Index, rowIndex].Value = (string)row["ProductCode"];
                GrdAltItems[cSidePanelQtyAvailable.Index, rowIndex].Value = FormatQty((decimal)row["QtyAvailable"]);
            }
            altItems.Clear();
        }

        void BtnCustom1_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue1_lines, btnCustom1); }
        void BtnCustom2_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue2_lines, btnCustom2); }
        void BtnCustom3_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue3_lines, btnCustom3); }
        void BtnCustom4_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue4_lines, btnCustom4); }
        void BtnCustom5_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue5_lines, btnCustom5); }
        void BtnCustom6_Click(object sender, EventArgs e) { ShowCustomValues(confCustomValue6_lines, btnCustom6); }

        void ShowCustomValues(string[] values, Control caller)
        {
            foreach (string customValue in values)
                AddDropDownButton("  " + customValue, string.Empty, caller.Width, false, true);
            ShowDropDown(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void AddHeaderCheckBox()
        {
            HeaderCheckBox = new CheckBox() { Visible = false, Size = new Size(15, 15) };
            GrdTransSearch.Controls.Add(HeaderCheckBox);
        }

        private void HeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            HeaderCheckBoxClick((CheckBox)sender);
        }

        private void HeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                HeaderCheckBoxClick((CheckBox)sender);
        }

        private void HeaderCheckBoxClick(CheckBox hCheckBox)
        {
            IsHeaderCheckBoxClicked = true;
            foreach (DataGridViewRow row in GrdTransSearch.Rows)
                ((DataGridViewCheckBoxCell)row.Cells[cTransSearchCheck.Index]).Value = hCheckBox.Checked;
            GrdTransSearch.RefreshEdit();
            TotalCheckedCheckBoxes = hCheckBox.Checked ? TotalCheckBoxes : 0;
            IsHeaderCheckBoxClicked = false;
            // The recurring list holds the document type in the amount column: nothing to total.
            if (transType != TransType.Recurring) CalcTotSelected();
        }

        private void RowCheckBoxClick(DataGridViewCheckBoxCell rCheckBox)
        {
            if (rCheckBox != null)
            {
                if ((bool)rCheckBox.EditedFormattedValue && TotalCheckedCheckBoxes < TotalCheckBoxes)
                    TotalCheckedCheckBoxes++;
                else if (TotalCheckedCheckBoxes > 0)
                    TotalCheckedCheckBoxes--;

                HeaderCheckBox.Checked = TotalCheckedCheckBoxes == TotalCheckBoxes;
                if (transType != TransType.Recurring) CalcTotSelected();
            }
        }

        private void GrdTransSearch_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cTransSearchCheck.Index && !IsHeaderCheckBoxClicked && e.RowIndex >= 0)
                RowCheckBoxClick((DataGridViewCheckBoxCell)GrdTransSearch[e.ColumnIndex, e.RowIndex]);
        }

        private void GrdTransSearch_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex == cTransSearchCheck.Index)
            {
                Rectangle rect = GrdTransSearch.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                HeaderCheckBox.Location = new Point(rect.Location.X + (rect.Width - HeaderCheckBox.Width) / 2 + 1,
                    rect.Location.Y + (rect.Height - HeaderCheckBox.Height) / 2 + 1);
            }
        }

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
