/*
 * Runs the purchase data-entry screen: it looks up items, fills rows in the transaction grid and
 * keeps line and invoice totals current. It also drives supplier search and selection, and the
 * journal and supplier-detail flyouts. An item lookup reads the query already set on the shared
 * command, fills one grid row with price and tax for the selected supplier's tax mode, then
 * recalculates that row and the grand totals. Supplier search loads active suppliers for the
 * company into a grid. Choosing a supplier sets selSupplierTaxStatus, which every later price and
 * tax calculation reads. All queries share cmmMySql and drMySql, so each reader is closed before
 * the command runs again.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.Common;
using System.Net.Mail;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using FastReports = FastReport.Engine;
using System.Collections.Generic;
using FastReport;
using FastReport.Utils;
using System.Drawing.Drawing2D;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Variables
        /// <summary>
        /// Set from the supplier's TaxOnInvoice text when a supplier is chosen. It decides whether
        /// tax is extracted from an inclusive price or added to an exclusive one; with NoTax both
        /// branches are skipped and tax stays zero.
        /// </summary>
        private frmFlyOut.TaxOnInvoice selSupplierTaxStatus;
        public int companyID;
        /// <summary>
        /// Last search text that actually ran a query, so a TextChanged event with the same text
        /// does not query again.
        /// </summary>
        private string origText;

        public screenLayout CurrScreenLayout;
        public SupplierStates supplierState;
        public decimal selSupplierTotalOwing;
        public transType CurrTransType;
        public transType PrevTransType;
        /// <summary>
        /// Purchase and journal suppliers are kept apart so that picking a supplier for a journal
        /// leaves the purchase supplier unchanged.
        /// </summary>
        public int supplierID_Purchase;
        public string supplierName_Purchase;
        public int supplierID_Journal; 
        public string supplierName_Journal;
        /// <summary>
        /// Chooses where the cursor goes after an item row is filled: the next line, the quantity
        /// cell or the price cell.
        /// </summary>
        private AfterAddingItemToGrid afterAddingItemToGrid;
        private Color schemeBackColor = Color.FromArgb(235, 135, 65);
        /// <summary>
        /// Number of decimal places FormatQty writes.
        /// </summary>
        public int QtyDecimalValue;

        /// <summary>
        /// Shared by every query in this form, so CommandText and Parameters carry over between
        /// calls unless a caller resets them.
        /// </summary>
        public MySqlCommand cmmMySql = new MySqlCommand();
        #endregion


        #region Data Entry Form Methods
        /// <summary>
        /// Expects cmmMySql to already hold the item lookup. Only the first row returned is used,
        /// and the method returns true when any row exists. Example: cost 100 at a VAT rate of 15
        /// gives an inclusive price of 100 × 1.15 = 115 with tax 115 × 15/115 = 15. An exclusive
        /// supplier keeps the price at 100 with tax 100 × 0.15 = 15.
        /// </summary>
        private bool AddItemFoundToGrid(bool isScannedFromWebcam, string itemCode)
        {
            bool isItemFound = false;
            drMySql = cmmMySql.ExecuteReader();
            // The finally block closes the reader on every exit from the try, including when
            // filling the grid throws.
            try
            {
            if (drMySql.HasRows)
            {
                isItemFound = true;
                drMySql.Read();

                // Products (IsProduct = 1) use CostPrice; anything else uses SellingPrice.
                decimal ItemPrice = 0;

                //Check if it is a product or a service
                if (drMySql.GetInt32("IsProduct") == 1) ItemPrice = drMySql.GetDecimal("CostPrice"); else ItemPrice = drMySql.GetDecimal("SellingPrice");

                //Check if the supplier's prices are vat inclusive or vat exclusive
                decimal ItemTaxOnly = 0;
                decimal ItemVatRate = drMySql.GetDecimal("VatRate");
                if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                {
                    ItemPrice = ItemPrice * (ItemVatRate / 100 + 1);
                    ItemTaxOnly = ItemPrice * (ItemVatRate / (ItemVatRate + 100));
                }
                else if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Exclusive)
                {
                    // The exclusive price is rounded to cents before tax is taken, e.g. 19.999
                    // becomes 20.00, which gives 3.00 tax at 15%.
                    decimal Item = Math.Round(ItemPrice, 2);
                    ItemTaxOnly = Item * (ItemVatRate / 100);
                }

                //Add It to the grid
                int newGridIndex = 0;
                // A webcam scan inserts a row just above the last row and fills that row; e.g.
                // with 3 rows the item goes to index 2 and the old last row moves to 3. Keyboard
                // entry fills the row that has focus instead.
                if (isScannedFromWebcam)
                {
                    newGridIndex = grdTrans.Rows.Count - 1;
                    grdTrans.Rows.Insert(grdTrans.Rows.Count - 1);
                    grdTrans[cItemCode.Index, newGridIndex].Value = itemCode;
                }
                else
                {
                    newGridIndex = grdTrans.CurrentCell.RowIndex;
                }

                // Overwrites any typed or scanned code with the stored ProductCode.
                grdTrans[cItemCode.Index, newGridIndex].Value = drMySql.GetString("ProductCode");

                grdTrans[cDescription.Index, newGridIndex].Value = drMySql.GetString("Description");

                int isNegativeItem = drMySql.GetInt32("isNegativeItem");
                // Negative items start at -1. FormatQty pads the value, e.g. "-1.00" when
                // QtyDecimalValue is 2.
                if (isNegativeItem == 1) grdTrans[cQty.Index, newGridIndex].Value = FormatQty("-1"); else grdTrans[cQty.Index, newGridIndex].Value = FormatQty("1");

                grdTrans[cDiscount.Index, newGridIndex].Value = "0";
                // The quantity starts at ±1, so unit price, original price and total all start as
                // the single-unit price. CalcNewRowTotal then applies the quantity, which makes
                // the total negative for negative items.
                grdTrans[cUnitPrice.Index, newGridIndex].Value = FormatToDecimal(ItemPrice.ToString(), 2, false);
                grdTrans[cOrigUnitPrice.Index, newGridIndex].Value = FormatToDecimal(ItemPrice.ToString(), 2, false);
                grdTrans[cTotal.Index, newGridIndex].Value = FormatToDecimal(ItemPrice.ToString(), 2, false);
                grdTrans[cTaxRate.Index, newGridIndex].Value = ItemVatRate.ToString();
                // Tax cells hold the raw decimal text. Only the price cells go through
                // FormatToDecimal.
                grdTrans[cTotTax.Index, newGridIndex].Value = ItemTaxOnly.ToString();
                grdTrans[cUnitTax.Index, newGridIndex].Value = ItemTaxOnly.ToString();
                grdTrans[cItemID.Index, newGridIndex].Value = drMySql.GetString("ProductID");
                grdTrans[cQtyAvailable.Index, newGridIndex].Value = drMySql.GetString("QtyAvailable");
                grdTrans[cIsProduct.Index, newGridIndex].Value = drMySql.GetString("IsProduct");
                grdTrans[cMaxDiscount.Index, newGridIndex].Value = drMySql.GetString("MaxDiscount");
                 
                //Send an up arrow to force an update on the cell's text if there is a new line contained in it
                SendKeys.Send("{UP}");
                SetCurrentCellAfterItemInsert(newGridIndex);

                // A description with a carriage return needs a taller row, otherwise only its
                // first line shows.
                if (grdTrans[cDescription.Index, newGridIndex].EditedFormattedValue.ToString().Contains("\r"))
                    grdTrans.AutoResizeRow(newGridIndex);

                drMySql.Close();
                CalcNewRowTotal(newGridIndex);
                CalcTotalDue();
            }
            }
            finally
            {

            drMySql.Close();
            }
            return isItemFound;
        }

        /// <summary>
        /// Does nothing unless the grid has more than one row. When the current row is at
        /// NewRowIndex, the row above it is removed instead. Totals are recalculated before focus
        /// returns to the item code column.
        /// </summary>
        private void RemoveSelectedGridItem()
        {
            if (grdTrans.Rows.Count > 1)
            {
                if (grdTrans.CurrentRow.Index == grdTrans.NewRowIndex) grdTrans.Rows.RemoveAt(grdTrans.CurrentRow.Index - 1);//if it's the last row, remove the one above it 
                else grdTrans.Rows.Remove(grdTrans.CurrentRow);//else remove the current row

                //Recalc totals
                CalcTotalDue();
                grdTrans.CurrentCell = grdTrans[cItemCode.Index, grdTrans.NewRowIndex];
            }
        }

        /// <summary>
        /// Recomputes a row's total and total tax from its price, quantity and rate cells.
        /// Inclusive example: price 115, quantity 2, rate 15 gives unit tax 115 − 115/1.15 = 15,
        /// total 230 and tax 30. In exclusive mode the stored unit tax is reused, e.g. 15 × 2 = 30.
        /// </summary>
        public void CalcNewRowTotal(int rowIndex)
        {
            // Spaces are removed because FormatToDecimal groups thousands with spaces, e.g. "1
            // 234.50".
            decimal UnitPrice = Convert.ToDecimal(grdTrans[cUnitPrice.Index, rowIndex].Value.ToString().Replace(" ", ""));
            decimal NewUnitTax = 0;
            decimal ItemQty = Convert.ToDecimal(grdTrans[cQty.Index, rowIndex].Value.ToString());
            decimal UnitPriceAfterDiscount = Convert.ToDecimal(grdTrans[cUnitPrice.Index, rowIndex].Value.ToString().Replace(" ", "")) * ItemQty;
            decimal VatRate = Convert.ToDecimal(grdTrans[cTaxRate.Index, rowIndex].Value.ToString().Replace(" ", ""));


            if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
            {
                NewUnitTax = (UnitPriceAfterDiscount / ItemQty) - ((UnitPriceAfterDiscount / ItemQty) / (VatRate / 100 + 1));
            }
            else if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Exclusive)
            {
                NewUnitTax = Convert.ToDecimal(grdTrans[cUnitTax.Index, rowIndex].Value.ToString().Replace(" ", ""));
            }

            grdTrans[cTotal.Index, rowIndex].Value = FormatToDecimal((UnitPrice * ItemQty).ToString(), 2, false);
            grdTrans[cTotTax.Index, rowIndex].Value = (NewUnitTax * ItemQty).ToString();
        }

        /// <summary>
        /// Adds up total, tax and quantity over every row whose total cell shows text. Inclusive
        /// totals already contain tax, so the tax is subtracted to get the subtotal: rows totalling
        /// 230 with 30 tax give subtotal 200, VAT 30 and total 230.
        /// </summary>
        public void CalcTotalDue()
        {
            decimal TotalDue = 0;
            decimal TotalAmt = 0;
            decimal TotalQty = 0;


            foreach (DataGridViewRow row in grdTrans.Rows)
            {
                if (grdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    TotalDue += Convert.ToDecimal(grdTrans[cTotal.Index, row.Index].Value.ToString().Replace(" ", ""));
                    TotalAmt += Convert.ToDecimal(grdTrans[cTotTax.Index, row.Index].Value.ToString().Replace(" ", ""));
                    TotalQty += Convert.ToDecimal(grdTrans[cQty.Index, row.Index].Value.ToString().Replace(" ", ""));
                }
            }

            if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
            {
                TotalDue -= TotalAmt;
            }

            lblSubTotal.Text = FormatToDecimal(TotalDue.ToString(), 2, false);
            lblTotVat.Text = FormatToDecimal(TotalAmt.ToString(), 2, false);
            lblTotal.Text = FormatToDecimal((TotalDue + TotalAmt).ToString(), 2, false);
            // The line count is the row count minus one, so one row is always left out of the
            // count.
            lblTransSlipNote.Text = "Total Lines: " + (grdTrans.Rows.Count - 1).ToString() + Environment.NewLine +
                                    "Total Qty: " + TotalQty.ToString();
        }

        /// <summary>
        /// NewLine sends keystrokes that are handled later through the message queue (Home moves to
        /// the first column, PgDn to the last row). The other two choices set CurrentCell directly
        /// on the inserted row.
        /// </summary>
        private void SetCurrentCellAfterItemInsert(int Index)
        {
            if (afterAddingItemToGrid == AfterAddingItemToGrid.NewLine)
            {
                SendKeys.Send("{HOME}");//move to first column
                SendKeys.Send("{PGDN}");//move to the last row
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.QtyColumn)
            {
                grdTrans.CurrentCell = grdTrans[cQty.Index, Index];
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.PriceColumn)
            {
                grdTrans.CurrentCell = grdTrans[cUnitPrice.Index, Index];
            }
        }

        /// <summary>
        /// The pattern groups digits with spaces, e.g. 1234.5 with 2 decimals gives 1 234.50, and
        /// trimSpaces trims any surrounding spaces. Unparsable input gives zero with the requested
        /// decimals, while empty input returns "0.00" whatever Decimals is.
        /// </summary>
        public string FormatToDecimal(string input, int Decimals, bool trimSpaces)
        {
            if (input.Length > 0)
            {
                try
                {
                    decimal output = Convert.ToDecimal(input.Replace(" ", ""));
                    string decimalFormat = "".PadRight(Decimals, '0');
                    if (trimSpaces) return output.ToString("# ### ##0." + decimalFormat).Trim();
                    else return output.ToString("# ### ##0." + decimalFormat);
                }
                catch
                {
                    if (trimSpaces) return String.Format("{0:F" + Decimals + "}", 0).Trim();
                    else return String.Format("{0:F" + Decimals + "}", 0);
                }
            }
            else return "0.00";
        }

        /// <summary>
        /// Formats with QtyDecimalValue places, e.g. "3" becomes "3.00" when it is 2. Empty or
        /// unparsable input gives zero with the same places.
        /// </summary>
        public string FormatQty(string input)
        {
            if (input.Length > 0)
            {
                try
                {
                    decimal output = Convert.ToDecimal(input.Replace(" ", ""));
                    return String.Format("{0:F" + QtyDecimalValue + "}", output);
                }
                catch
                {
                    return String.Format("{0:F" + QtyDecimalValue + "}", 0);
                }
            }
            else return String.Format("{0:F" + QtyDecimalValue + "}", 0);
        }

        /// <summary>
        /// Acts on the current row if it has an item code, otherwise on the row above it. Increment
        /// moves a quantity away from zero: -2 becomes -3 and 2 becomes 3, while 0.5 stays
        /// unchanged. Decrement stops at 1 or -1, so it never reaches zero. Both row and grand
        /// totals are recalculated afterwards.
        /// </summary>
        private void ChangeItemQty(bool increment)
        {
            int CellIndexToUpdate = -1;
            if (grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index].EditedFormattedValue.ToString().Length > 0)
                CellIndexToUpdate = grdTrans.CurrentRow.Index;
            else if (grdTrans.CurrentRow.Index > 0)
            {
                if (grdTrans[cItemCode.Index, grdTrans.CurrentRow.Index - 1].EditedFormattedValue.ToString().Length > 0)
                    CellIndexToUpdate = grdTrans.CurrentRow.Index - 1;
            }

            if (CellIndexToUpdate >= 0)
            {
                //update cell value
                decimal cellValue = Convert.ToDecimal(grdTrans[cQty.Index, CellIndexToUpdate].EditedFormattedValue.ToString());
                if (increment)
                {
                    if (cellValue < 0) cellValue -= 1;
                    else if (cellValue >= 1) cellValue += 1;
                }
                else
                {
                    if (cellValue >= 2) cellValue -= 1;
                    else if (cellValue <= -2) cellValue += 1;
                }
                grdTrans[cQty.Index, CellIndexToUpdate].Value = cellValue.ToString();
                CalcNewRowTotal(CellIndexToUpdate);
                CalcTotalDue();
            }
        }
        #endregion


        #region Supplier Search
        /// <summary>
        /// Only searches while the supplier search tab is showing and the text differs from the
        /// last search.
        /// </summary>
        private void txtSupplierSearch_TextChanged(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pSupplierSearch)
            {
                if (txtSupplierSearch.Text != origText)
                {
                    SearchForSupplierFromSupplierSearch();
                }
            }
        }

        /// <summary>
        /// The term is wrapped in % for a LIKE match on name, address, email or note, capped at 500
        /// rows. The parameter is cleared afterwards so later commands on the shared command do not
        /// carry it.
        /// </summary>
        private void SearchForSupplierFromSupplierSearch()
        {
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@search", "%" + txtSupplierSearch.Text + "%");
            LoadSuppliers(string.Format("SELECT * FROM suppliers WHERE CompanyID = {0} AND `Status` = '{1}' AND (Name LIKE @search OR BillingAddress LIKE @search OR Email LIKE @search OR Note LIKE @search) ORDER BY Name LIMIT 500",
                                           companyID, Status.Active));
            cmmMySql.Parameters.Clear();
            origText = txtSupplierSearch.Text;
        }

        /// <summary>
        /// Enter with exactly one listed supplier acts on it according to CurrTransType: a journal
        /// opens the flyout, a payment gets transactions due, and anything else sets the purchase
        /// supplier. With any other row count, Enter reruns the search.
        /// </summary>
        private void txtSupplierSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (grdSuppliers.RowCount == 1)
                {
                    if (CurrTransType == transType.jnl) ShowJournalFlyoutScreen();
                    else if (CurrTransType == transType.pmnt) GetTransactionsDue();
                    else AddSelectedSupplierToMainScreen();
                }
                else SearchForSupplierFromSupplierSearch();
            }
        }

        private void grdSuppliers_Enter(object sender, EventArgs e)
        {
            grdSuppliers.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdSuppliers.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void grdSuppliers_Leave(object sender, EventArgs e)
        {
            grdSuppliers.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdSuppliers.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        /// <summary>
        /// Double-click does the same as Next when it is visible, otherwise the same as Edit.
        /// </summary>
        private void grdSuppliers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (btnNext.Visible) btnNext.PerformClick();
            else if (btnEdit.Visible) btnEdit.PerformClick();
        }

        /// <summary>
        /// Edit and Remove are shown only while a row is selected.
        /// </summary>
        private void grdSuppliers_SelectionChanged(object sender, EventArgs e)
        {
            if (grdSuppliers.SelectedRows.Count > 0)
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

        /// <summary>
        /// Marking the key handled stops the grid from moving down a row on Enter before Next or
        /// Edit runs.
        /// </summary>
        private void grdSuppliers_KeyDown(object sender, KeyEventArgs e)
        {
            if ((grdSuppliers.SelectedRows.Count > 0) & e.KeyCode == Keys.Return)
            {
                if (btnNext.Visible)
                {
                    e.Handled = true;
                    btnNext.PerformClick();
                    txtInvoiceNo.Focus();
                }
                else if (btnEdit.Visible)
                {
                    e.Handled = true;
                    btnEdit.PerformClick();
                }
            }
        }

        /// <summary>
        /// Empties the grid before running the query, so a query with no rows leaves it empty. Any
        /// parameters the caller set on the shared command are used by the query.
        /// </summary>
        public void LoadSuppliers(string query)
        {
            grdSuppliers.Rows.Clear();
            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows)
            {
                int gridIndex = 0;
                while (drMySql.Read())
                {
                    grdSuppliers.Rows.Add();
                    gridIndex = grdSuppliers.Rows.Count - 1;

                    grdSuppliers[cSupplierName.Index, gridIndex].Value = drMySql.GetString("Name");
                    grdSuppliers[cSupplierBillingInfo.Index, gridIndex].Value = drMySql.GetString("BillingAddress");
                    grdSuppliers[cSupplierEmail.Index, gridIndex].Value = drMySql.GetString("Email");
                    grdSuppliers[cSupplierNote.Index, gridIndex].Value = drMySql.GetString("Note");
                    grdSuppliers[cSupplierID.Index, gridIndex].Value = drMySql.GetString("SupplierID");
                    grdSuppliers[cSupplierContactNo.Index, gridIndex].Value = drMySql.GetString("ContactNo");
                    grdSuppliers[cSupplierTaxOnInvoice.Index, gridIndex].Value = drMySql.GetString("TaxOnInvoice");
                }
            }

            drMySql.Close();
        }

        /// <summary>
        /// MAX(SupplierID) wrapped in IFNULL returns 0 when the company has no active suppliers,
        /// and that case opens the new-supplier screen. Otherwise, coming from the main tab records
        /// the previous transaction type and switches layout. DoEvents lets the screen repaint
        /// before suppliers load.
        /// </summary>
        public void SearchForSuppliers()
        {
            int SQLNumResult = 0;

            //Check if there are any suppliers
            cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(SupplierID), 0) FROM suppliers WHERE CompanyID = {0} AND `Status` = '{1}'", companyID, Status.Active);
            SQLNumResult = Convert.ToInt32(cmmMySql.ExecuteScalar());
            if (SQLNumResult == 0)
            {
                //We don't have any suppliers, display new supplier screen
                ShowSupplierDetailsScreen(true);
            }
            else
            {
                //We have suppliers, display supplier search screen
                if (tabMain.SelectedTab == pMain)
                {
                    PrevTransType = CurrTransType;
                    CurrScreenLayout = screenLayout.SupplierSearch;
                    lblMenuTitle.Text = "Choose a supplier";
                    SetButtonBarState();
                    Application.DoEvents();
                }

                // An empty box loads all active suppliers (up to 500). Existing text is selected
                // instead, and the grid keeps its last results.
                if (txtSupplierSearch.Text.Length == 0)
                {
                    LoadSuppliers(string.Format("SELECT * FROM suppliers WHERE CompanyID = {0} AND Status = '{1}' ORDER BY Name LIMIT 500", companyID, Status.Active));
                    txtSupplierSearch.Clear();  // so that you don't get the text selected when you move back to supplier search
                    txtSupplierSearch.Focus();

                    grdSuppliers.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                    grdSuppliers.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                }
                else
                {
                    txtSupplierSearch.SelectAll();
                    txtSupplierSearch.Focus();
                }
            }
        }
        #endregion

        #region Supplier Details
        /// <summary>
        /// A non-positive ID returns 0 without querying. Convert.ToDecimal turns the null from a
        /// missing row into 0.
        /// </summary>
        public decimal GetTotOwingForSelSupplier(int SupplierID)
        {
            decimal totOwingForSelSupplier = 0;

            if (SupplierID > 0)
            {
                cmmMySql.CommandText = string.Format("SELECT TotalDue FROM suppliers WHERE CompanyID = {0} AND SupplierID = {1}", companyID, SupplierID);
                totOwingForSelSupplier = Convert.ToDecimal(cmmMySql.ExecuteScalar());
            }

            return totOwingForSelSupplier;
        }

        /// <summary>
        /// Removal only sets the supplier's status to inactive, so the record stays in the table.
        /// Afterwards the grid row is dropped and the first remaining row is selected.
        /// </summary>
        private void RemoveSelectedSupplier()
        {
            if (grdSuppliers.RowCount > 0)
            {
                //If user responds with OK then remove supplier otherwise do nothing
                if (ShowMessage("Confirm Removal of Supplier",
                                string.Format("This will remove `{0}`.", grdSuppliers.SelectedRows[0].Cells["cSupplierName"].Value.ToString()),
                                "&Proceed", "&Cancel", true, true, false, frmMain.MessageColor.Blue) == frmMain.MessageReturn.OK)
                {
                    //Update supplier status to inactive
                    cmmMySql.CommandText = string.Format("UPDATE suppliers SET `Status` = '{2}' WHERE SupplierID = {0} AND CompanyID = {1}",
                                                          Convert.ToInt32(grdSuppliers.SelectedRows[0].Cells["cSupplierID"].Value.ToString()), companyID, Status.InActive);
                    cmmMySql.ExecuteNonQuery();

                    //Remove the row from the grid
                    grdSuppliers.Rows.RemoveAt(grdSuppliers.SelectedRows[0].Index);
                    if (grdSuppliers.RowCount > 0) grdSuppliers.CurrentCell = grdSuppliers[cSupplierName.Index, 0];
                }
            }
        }

        /// <summary>
        /// Tax mode is matched case-insensitively. Any text other than notax or exclusive falls
        /// back to inclusive, and notax leaves the column headers unchanged.
        /// </summary>
        private void AddSelectedSupplierToMainScreen()
        {
            int GridIndex = grdSuppliers.CurrentCell.RowIndex;
            selSupplierTotalOwing = GetTotOwingForSelSupplier(Convert.ToInt32(grdSuppliers[cSupplierID.Index, GridIndex].Value));

            supplierID_Purchase = Convert.ToInt32(grdSuppliers[cSupplierID.Index, GridIndex].Value);
            supplierName_Purchase = grdSuppliers[cSupplierName.Index, GridIndex].Value.ToString();

            string taxOnInvoStr = grdSuppliers[cSupplierTaxOnInvoice.Index, GridIndex].Value.ToString();
            if (String.Compare(taxOnInvoStr, "notax", true) == 0) selSupplierTaxStatus = frmFlyOut.TaxOnInvoice.NoTax;
            else if (String.Compare(taxOnInvoStr, "exclusive", true) == 0) 
            {
                selSupplierTaxStatus = frmFlyOut.TaxOnInvoice.Exclusive;
                cUnitPrice.HeaderText = "Price Excl.";
                cTotal.HeaderText = "Total Excl.";
            }
            else 
            {
                selSupplierTaxStatus = frmFlyOut.TaxOnInvoice.Inclusive;
                cUnitPrice.HeaderText = "Price Incl.";
                cTotal.HeaderText = "Total Incl.";
            }

            btnSupplierSearch.Text = grdSuppliers[cSupplierName.Index, GridIndex].Value.ToString();
            lblTotalOwing.Text = " Total owing: " + FormatToDecimal(selSupplierTotalOwing.ToString(), 2, false);

            //Go back to main screen
            CurrScreenLayout = screenLayout.Main;
            SetButtonBarState();
            txtInvoiceNo.Focus();
        }
        #endregion

        #region Journal Details

        /// <summary>
        /// Stores the journal supplier, then clears and sizes the flyout to the form's height minus
        /// 3. Its left edge is set at this form's width plus the flyout's width. The journal tab is
        /// shown with the supplier's current amount due, and focus goes to the amount box.
        /// </summary>
        private void ShowJournalFlyoutScreen()
        {
            supplierID_Journal = Convert.ToInt32(grdSuppliers[cSupplierID.Index, grdSuppliers.CurrentCell.RowIndex].Value);
            supplierName_Journal = grdSuppliers[cSupplierName.Index, grdSuppliers.CurrentCell.RowIndex].Value.ToString();

            Rightflyout.ClearJournalDetials();

            Rightflyout.Top = this.Top;
            Rightflyout.Left = this.Width + Rightflyout.Width;
            Rightflyout.Height = this.Height - 3;
            Rightflyout.lblJNLCurrentTotDue.Text = GetTotOwingForSelSupplier(supplierID_Journal).ToString();

            Rightflyout.flyOutReason = frmFlyOut.Caller.Journal;
            Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutJournal;
            Rightflyout.lblFlyOutHeading.Text = "Journal Details";
            Rightflyout.btnClose.Visible = false;
            Rightflyout.btnOK.Visible = true;
            Rightflyout.Show(this);
            Rightflyout.txtJNLAmount.Focus();
        }

        #endregion

        #region Supplier Details

        /// <summary>
        /// supplierState records Add or Edit, and flyOutReason tells the flyout which action opened
        /// it. Edit loads details using the supplier grid's current row index.
        /// </summary>
        private void ShowSupplierDetailsScreen(bool IsNewSupplier)
        {
            if (IsNewSupplier)
            {
                supplierState = SupplierStates.Add;
                Rightflyout.ClearSupplierDetails();
                Rightflyout.lblFlyOutHeading.Text = "New Supplier";
            }
            else
            {
                supplierState = SupplierStates.Edit;
                Rightflyout.LoadSelectedSupplierDetails(grdSuppliers.CurrentRow.Index);
                Rightflyout.lblFlyOutHeading.Text = "Update Supplier";
            }
            Rightflyout.Top = this.Top;
            Rightflyout.Left = this.Width + Rightflyout.Width;
            Rightflyout.Height = this.Height - 3;

            Rightflyout.flyOutReason = frmFlyOut.Caller.SupplierDetails;
            Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutSupplierDetails;
            Rightflyout.btnClose.Visible = false;
            Rightflyout.btnOK.Visible = true;
            Rightflyout.Show(this);
        }
        #endregion
    }
}
