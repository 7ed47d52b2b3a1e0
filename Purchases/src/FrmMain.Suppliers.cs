/*
 * Supplier handling for the purchases form, plus helpers for the item grid (quantity stepping,
 * decimal formatting, margin maths) and the payment grid. Every query goes through the shared
 * cmmMySql command and drMySql reader, so each method replaces CommandText and, where needed,
 * Parameters, and closes the reader before the next query. Typing in the search box runs
 * SearchForSuppliers, which fills GrdSuppliers through LoadSuppliers; pressing Enter on a single
 * match stores the supplier for the current transType and then opens the journal, payment or
 * transaction screen. Adding or editing goes HandleSupplierOKButton → SaveSupplierDetails →
 * ReflectSupplierUpdate, so the grid matches the database without a new search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using brataTra;
using System.Security.Cryptography;
using FastReport;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Moves focus in GrdTrans after an item has been placed on row Index, according to
        /// afterAddingItemToGrid. Any other setting leaves the current cell where it is.
        /// </summary>
        private void SetCurrentCellAfterItemInsert(int Index)
        {
            if (afterAddingItemToGrid == AfterAddingItemToGrid.NewLine)
            {
                // NewLine works by sending keystrokes to the focused control instead of setting
                // CurrentCell. HOME must go first so the caret is in the first column when PGDN
                // moves the selection down.
                SendKeys.Send("{HOME}");
                SendKeys.Send("{PGDN}");
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.QtyColumn)
            {
                // These branches stay on the same row and only change the column, so the user can
                // type straight into that cell.
                GrdTrans.CurrentCell = GrdTrans[cQty.Index, Index];
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.PriceColumn)
            {
                GrdTrans.CurrentCell = GrdTrans[cUnitPrice.Index, Index];
            }
            else if (afterAddingItemToGrid == AfterAddingItemToGrid.DescriptionColumn)
            {
                GrdTrans.CurrentCell = GrdTrans[cDescription.Index, Index];
            }
        }

        /// <summary>
        /// Returns input as a decimal string with Decimals places, digit groups split by spaces.
        /// For example, "1234567.5" with 2 gives "1 234 567.50". Input must not be null, because
        /// Length is read outside the try.
        /// </summary>
        private string FormatToDecimal(string input, int Decimals, bool trimSpaces = false)
        {
            if (input.Length > 0)
            {
                try
                {
                    // Spaces are removed first so values this method produced earlier parse again.
                    // Parsing goes through Convert.ToDecimal and so follows the current culture.
                    decimal inputDec = Convert.ToDecimal(input.Replace(" ", ""));
                    // Builds the fractional part of the pattern, for example "00" for Decimals 2.
                    // The spaces in "# ### ##0." are literal characters, so short numbers can keep
                    // leading spaces, and trimSpaces removes them.
                    string strDecimals = "".PadRight(Decimals, '0');

                    if (trimSpaces)
                        return inputDec.ToString("# ### ##0." + strDecimals).Trim();
                    else
                        return inputDec.ToString("# ### ##0." + strDecimals);
                }
                catch
                {
                    // Text that can't be parsed becomes zero with the requested places. For
                    // example, Decimals 3 gives "0.000".
                    if (trimSpaces)
                        return string.Format("{0:F" + Decimals + "}", 0).Trim();
                    else
                        return string.Format("{0:F" + Decimals + "}", 0);
                }
            }
            else
                return "0.00";
        }


        /// <summary>
        /// Formats a quantity with group separators taken from nfi and the decimal part given by
        /// strFormat. If the format fails, it falls back to zero in the same decimal shape, without
        /// nfi.
        /// </summary>
        private string FormatQty(decimal input)
        {
            try
            {
                return string.Format(nfi, "{0:#,0." + strFormat + "}", input);
            }
            catch
            {
                return string.Format("{0:0." + strFormat + "}", 0);
            }
        }

        /// <summary>
        /// Steps the quantity of the current item line up or down by one. If the current row has no
        /// item code, it uses the row above, which covers the cursor sitting on the empty line
        /// after an insert.
        /// </summary>
        private void ChangeItemQty(bool increment)
        {
            int Index = -1;

            if (GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index].EditedFormattedValue.ToString().Length > 0)
                Index = GrdTrans.CurrentRow.Index;
            else if (GrdTrans.CurrentRow.Index > 0)
            {
                if (GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index - 1].EditedFormattedValue.ToString().Length > 0)
                    Index = GrdTrans.CurrentRow.Index - 1;
            }

            // handle -ve qty's
            if (Index >= 0)
            {
                // The cell must hold a number once spaces are removed; otherwise Convert.ToDecimal
                // throws.
                decimal qty = Convert.ToDecimal(GrdTrans[cQty.Index, Index].EditedFormattedValue.ToString().Replace(" ", ""));

                // Increment moves away from zero, so -1 becomes -2 and 1 becomes 2. Values from 0
                // up to but not including 1 are left as they are.
                if (increment)
                {
                    if (qty < 0)
                        qty -= 1;
                    else if (qty >= 1)
                        qty += 1;
                }
                else
                {
                    // Decrement moves toward zero but stops at magnitude 1, so 3 becomes 2, -3
                    // becomes -2, and 1 or -1 stays put. The sign never flips.
                    if (qty >= 2)
                        qty -= 1;
                    else if (qty <= -2)
                        qty += 1;
                }

                // After the new value is written, the line total is recalculated before the grand
                // total, because the grand total reads the line totals.
                GrdTrans[cQty.Index, Index].Value = qty.ToString();

                CalcNewRowTotal(Index);
                CalcTotalDue();

                if (ShowSidePanelItemDetails)
                    UpdateSidePanelItemDetails(Index);
            }
        }

        /// <summary>
        /// Returns the alternate codes for one item, sorted. If the item has none, the list is
        /// empty.
        /// </summary>
        private List<string> GetAltCodes(int itemID)
        {
            List<string> strList = new List<string>();

            cmmMySql.CommandText = "SELECT AltCode FROM alt_supplier_codes WHERE MainItemID = " + itemID + " ORDER BY AltCode";

            drMySql = cmmMySql.ExecuteReader();
            if(drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    strList.Add(drMySql.GetString(0));
                }
            }
            // The reader is closed before returning, because the shared connection can't run
            // another command while a reader is open.
            drMySql.Close();

            return strList;
        }

        /// <summary>
        /// Gross profit as a percentage of the selling price. For example, cost 60 and selling 100
        /// give (100-60)/100*100 = 40. A selling price of zero returns 0 instead of dividing by
        /// zero.
        /// </summary>
        private decimal CalcGrossProfitPercentage(decimal costPrice, decimal sellingPrice)
        {
            if (sellingPrice == 0)
                return 0;
            else
                return ((sellingPrice - costPrice) / sellingPrice) * 100;
        }

        /// <summary>
        /// The inverse of CalcGrossProfitPercentage. For example, cost 60 at 40% gives 60/(1-0.4) =
        /// 100. A percentage of 0 returns 0, not the cost. A percentage of 100 divides decimal by
        /// zero and throws.
        /// </summary>
        private decimal CalcSellingPrice(decimal costPrice, decimal grossProfitPercentage)
        {
            if (grossProfitPercentage == 0)
                return 0;
            else
                return costPrice / (1 - grossProfitPercentage / 100);
        }

        /// <summary>
        /// Changing the owing/all option reruns the search so the status filter applies at once.
        /// </summary>
        private void OptSupplierSearch_SuppliersOwing_Click(object sender, EventArgs e)
        {
            SearchForSuppliers();
        }

        private void OptSupplierSearch_AllSuppliers_Click(object sender, EventArgs e)
        {
            SearchForSuppliers();
        }

        /// <summary>
        /// Each keystroke requeries the database, but only while the supplier search tab is the
        /// selected tab.
        /// </summary>
        private void TxtSupplierSearch_TextChanged(object sender, EventArgs e)
        {
            if (TabControl.SelectedTab == TabPage_SupplierSearch)
            {
                SearchForSuppliers();
            }
        }

        /// <summary>
        /// Enter acts on the only match when the search returns exactly one row. Otherwise it just
        /// reruns the search.
        /// </summary>
        private void TxtSupplierSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (GrdSuppliers.RowCount == 1)
                {
                    // Stores the supplier in the fields for the current transType before any
                    // screen change; the following steps read those fields.
                    SetSelectedSupplierVariablesFromSupplierSearch(transType);

                    if (transType == TransType.Journal)
                    {
                        PrepareScreenLayout(ScreenLayout.Journal);
                        TxtJournal_Amount.Focus();
                    }
                    else if(transType == TransType.Payment)
                    {
                        // For payments, the next step is to list what is due for the stored
                        // supplier rather than to open the transaction screen.
                        GetTransactionsDue();
                    }
                    else
                    {
                        AddSelectedSupplierToMainScreen();
                    }
                }
                else
                {
                    SearchForSuppliers();
                }
            }
        }

        private void GrdSuppliers_Enter(object sender, EventArgs e)
        {
            // While the grid has focus, the selected row uses a fixed highlight colour on both
            // normal and alternating rows.
            GrdSuppliers.AlternatingRowsDefaultCellStyle.SelectionBackColor
            = System.Drawing.Color.FromArgb(235, 135, 65);
            GrdSuppliers.RowsDefaultCellStyle.SelectionBackColor
            = System.Drawing.Color.FromArgb(235, 135, 65);
        }

        private void GrdSuppliers_Leave(object sender, EventArgs e)
        {
            // On leaving the grid, selection goes back to the scheme colour, so a selection the
            // grid isn't focused on stays less visible.
            GrdSuppliers.AlternatingRowsDefaultCellStyle.SelectionBackColor
            = schemeBackColor;
            GrdSuppliers.RowsDefaultCellStyle.SelectionBackColor
            = schemeBackColor;
        }

        /// <summary>
        /// A double-click does the same as the visible navigation button, with Next checked before
        /// Edit.
        /// </summary>
        private void GrdSuppliers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (BtnNavBar_Next.Visible)
                BtnNavBar_Next.PerformClick();
            else if (BtnNavBar_Edit.Visible)
                BtnNavBar_Edit.PerformClick();
        }

        private void GrdSuppliers_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled is set before the click so the grid doesn't also apply its own Enter
            // handling, which moves down a row.
            if (GrdSuppliers.SelectedRows.Count > 0 &
                e.KeyCode == Keys.Return)
            {
                if (BtnNavBar_Next.Visible)
                {
                    e.Handled = true;
                    BtnNavBar_Next.PerformClick();
                    // After Next, focus goes to the invoice number, the first field of the
                    // transaction screen.
                    TxtTrans_InvoiceNo.Focus();
                }
                else if (BtnNavBar_Edit.Visible)
                {
                    e.Handled = true;
                    BtnNavBar_Edit.PerformClick();
                }
            }
        }

        /// <summary>
        /// Clears GrdSuppliers and fills it from query, one row per record. The query runs with
        /// whatever parameters are already on cmmMySql, so callers must set them first.
        /// </summary>
        private void LoadSuppliers(string query)
        {
            GrdSuppliers.Rows.Clear();

            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                int i = 0;
                while (drMySql.Read())
                {
                    GrdSuppliers.Rows.Add();
                    // Rows.Add appends, so the new row is always the last one.
                    i = GrdSuppliers.Rows.Count - 1;

                    GrdSuppliers[cSupplierNumber.Index, i].Value = drMySql.GetString("SupplierNumber");
                    GrdSuppliers[cSupplierName.Index, i].Value = drMySql.GetString("Name");
                    GrdSuppliers[cSupplierBillingInfo.Index, i].Value = drMySql.GetString("BillingAddress");
                    GrdSuppliers[cSupplierEmail.Index, i].Value = drMySql.GetString("Email");
                    GrdSuppliers[cSupplierNote.Index, i].Value = drMySql.GetString("Note");
                    GrdSuppliers[cSupplierID.Index, i].Value = drMySql.GetString("SupplierID");
                    GrdSuppliers[cSupplierContactNo.Index, i].Value = drMySql.GetString("ContactNo");
                    GrdSuppliers[cSupplierTaxOnInvoice.Index, i].Value = drMySql.GetString("TaxOnInvoice");
                    // Total due is the only value that is reformatted, to two places with space
                    // grouping; the others are copied as text.
                    GrdSuppliers[cSupplierTotalDue.Index, i].Value = FormatToDecimal(drMySql.GetString("TotalDue"), 2, false);
                    GrdSuppliers[cSupplierDeliveryAddress.Index, i].Value = drMySql.GetString("DeliveryAddress");
                }
            }
            drMySql.Close();
        }

        private void SearchForSuppliers()
        {
            Cursor = Cursors.WaitCursor;

            // companyID is placed through string.Format. The search text goes in as @search and is
            // matched as a substring against number, name, billing address, email and note.
            string baseSearch = @"SELECT * FROM suppliers WHERE CompanyID = {0} AND 
                                            (SupplierNumber LIKE @search OR Name LIKE @search OR 
                                            BillingAddress LIKE @search OR Email LIKE @search OR Note LIKE @search) ";
            string limit = " ORDER BY Name LIMIT 500";

            string statusFilter = string.Empty;

            // Both filters keep only active suppliers. The owing option also drops zero balances,
            // so suppliers owed in either direction still show.
            if (OptSupplierSearch_SuppliersOwing.Checked) // search suppliers we owe money to
                statusFilter = @"AND `Status` = 'Active' AND TotalDue <> 0";
            else
                statusFilter = @"AND `Status` = 'Active'";

            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@search", "%" + TxtSupplierSearch.Text + "%");

            // The pieces are joined in this order so the extra AND conditions come before ORDER BY
            // and LIMIT. At most 500 rows, sorted by name, are loaded.
            LoadSuppliers(string.Format(baseSearch + statusFilter + limit, 
                companyID));

            // Focus goes back to the search box so typing can continue, and the selection colour
            // is set to the unfocused scheme colour to match.
            TxtSupplierSearch.Focus();

            GrdSuppliers.AlternatingRowsDefaultCellStyle.SelectionBackColor
            = schemeBackColor;
            GrdSuppliers.RowsDefaultCellStyle.SelectionBackColor
            = schemeBackColor;

            Cursor = Cursors.Default;
        }


        /// <summary>
        /// Removes the selected supplier, but only when its balance in the database is exactly
        /// zero. A row must be selected, because SelectedRows[0] is read.
        /// </summary>
        private void RemoveSelectedSupplier()
        {
            if (GrdSuppliers.RowCount > 0)
            {
                int supplierID = Convert.ToInt32(GrdSuppliers.SelectedRows[0].Cells["cSupplierID"].EditedFormattedValue.ToString());
                // The balance is read fresh from the database, not from the grid column.
                decimal totOwing = GetTotOwingForSelSupplier(supplierID);

                if (totOwing != 0)
                {
                    ShowMessage(string.Format("This supplier has a balance of {0}", totOwing.ToString())
                        , "Settle this amount with a payment or a journal then try again.", 
                        "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else
                {
                    if (ShowMessage("Confirm Removal of Supplier", string.Format("This will remove `{0}`.",
                        GrdSuppliers.SelectedRows[0].Cells["cSupplierName"].Value.ToString())
                       , "&Proceed", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                    {
                        // Removal only sets the status to the InActive value and keeps the row.
                        // Searches and duplicate checks look only at active suppliers, so the
                        // supplier disappears from both.
                        cmmMySql.CommandText = string.Format("UPDATE suppliers SET `Status` = '{2}' WHERE SupplierID = {0} AND CompanyID = {1}",
                            GrdSuppliers.SelectedRows[0].Cells["cSupplierID"].Value.ToString(), companyID, Status.InActive);
                        cmmMySql.ExecuteNonQuery();

                        GrdSuppliers.Rows.RemoveAt(GrdSuppliers.SelectedRows[0].Index);

                        // The current cell moves to the first remaining row so keyboard navigation
                        // keeps working after the delete.
                        if (GrdSuppliers.RowCount > 0)
                            GrdSuppliers.CurrentCell = GrdSuppliers[cSupplierName.Index, 0];
                    }
                }
            }
        }

        /// <summary>
        /// Reads the stored TotalDue for one supplier of the current company. An ID of 0 or less
        /// returns 0 without a query.
        /// </summary>
        private decimal GetTotOwingForSelSupplier(int SupplierID)
        {
            decimal totalOwing = 0;

            if (SupplierID > 0)
            {
                cmmMySql.CommandText = string.Format("SELECT TotalDue FROM suppliers WHERE CompanyID = {0} AND SupplierID = {1}", companyID, SupplierID);
                // When no row matches, ExecuteScalar gives null and Convert.ToDecimal turns that
                // into 0.
                totalOwing = Convert.ToDecimal(cmmMySql.ExecuteScalar());
            }

            return totalOwing;
        }


        /// <summary>
        /// Copies the supplier on the current grid row onto the transaction screen. It must be
        /// called after SetSelectedSupplierVariablesFromSupplierSearch, since it shows
        /// selSupplierTotalOwing from that call.
        /// </summary>
        private void AddSelectedSupplierToMainScreen()
        {
            int index = GrdSuppliers.CurrentCell.RowIndex;

            BtnTrans_SupplierSearch.Text = GrdSuppliers[cSupplierName.Index, index].Value.ToString();

            string supTax = GrdSuppliers[cSupplierTaxOnInvoice.Index, index].Value.ToString();

            // Tax text is compared case-insensitively. Anything other than notax or exclusive
            // counts as inclusive. NoTax leaves the price and total headers as they were.
            if (string.Compare(supTax, "notax", true) == 0)
                selSupplierTaxStatus = TaxOnInvoice.NoTax;
            else if (string.Compare(supTax, "exclusive", true) == 0)
            {
                selSupplierTaxStatus = TaxOnInvoice.Exclusive;
                cUnitPrice.HeaderText = "Price Excl.";
                cTotal.HeaderText = "Total Excl.";
            }
            else
            {
                selSupplierTaxStatus = TaxOnInvoice.Inclusive;
                cUnitPrice.HeaderText = "Price Incl.";
                cTotal.HeaderText = "Total Incl.";
            }                

            lblTotalOwing.Text = " Total owing: " + FormatToDecimal(selSupplierTotalOwing.ToString(), 2, false);

            // Convert.ToString turns a null delivery address into an empty string instead of
            // throwing.
            txtDeliveryAddress.Text = Convert.ToString(GrdSuppliers[cSupplierDeliveryAddress.Index, index].Value);

            PrepareScreenLayout(ScreenLayout.TransCommon);

            TxtTrans_InvoiceNo.Focus();
        }

        /// <summary>
        /// Reads ID, number and name from the current grid row and stores them in the field set for
        /// transType. CashReturn and DebitNote share the Return set, and any other type uses the
        /// Purchase set.
        /// </summary>
        private void SetSelectedSupplierVariablesFromSupplierSearch(TransType transType)
        {
            int supplierID = Convert.ToInt32(GrdSuppliers[cSupplierID.Index, GrdSuppliers.CurrentCell.RowIndex].Value);
            string supplierNumber = GrdSuppliers[cSupplierNumber.Index, GrdSuppliers.CurrentCell.RowIndex].Value.ToString();
            string supplierName = GrdSuppliers[cSupplierName.Index, GrdSuppliers.CurrentCell.RowIndex].Value.ToString();

            // The balance is taken from the database each time, so it reflects postings made since
            // the grid was loaded.
            selSupplierTotalOwing = GetTotOwingForSelSupplier(supplierID);

            if (transType == TransType.Journal)
            {
                supplierID_Journal = supplierID;
                supplierNumber_Journal = supplierNumber;
                supplierName_Journal = supplierName;
            }
            else if (transType == TransType.Payment)
            {
                supplierID_Payment = supplierID;
                supplierNumber_Payment = supplierNumber;
                supplierName_Payment = supplierName;
            }
            else if (transType == TransType.CashReturn || transType == TransType.DebitNote)
            {
                supplierID_Return = supplierID;
                supplierNumber_Return = supplierNumber;
                supplierName_Return = supplierName;
            }
            else // cash or credit purchase
            {
                supplierID_Purchase = supplierID;
                supplierNumber_Purchase = supplierNumber;
                supplierName_Purchase = supplierName;
            }
        }

        /// <summary>
        /// Resets the field set that SetSelectedSupplierVariablesFromSupplierSearch fills for the
        /// same transType, along with the shared balance. The other sets are left untouched.
        /// </summary>
        private void ClearSelectedSupplierVariables(TransType transType)
        {
            selSupplierTotalOwing = 0;

            if (transType == TransType.Journal)
            {
                supplierID_Journal = 0;
                supplierNumber_Journal = string.Empty;
                supplierName_Journal = string.Empty;
            }
            else if (transType == TransType.Payment)
            {
                supplierID_Payment = 0;
                supplierNumber_Payment = string.Empty;
                supplierName_Payment = string.Empty;
            }
            else if (transType == TransType.CashReturn || transType == TransType.DebitNote)
            {
                supplierID_Return = 0;
                supplierNumber_Return = string.Empty;
                supplierName_Return = string.Empty;
            }
            else // cash or credit purchase
            {
                supplierID_Purchase = 0;
                supplierNumber_Purchase = string.Empty;
                supplierName_Purchase = string.Empty;
            }
        }

        /// <summary>
        /// When adding, the number is always checked. When editing, it is checked only if it
        /// differs from origSupplierNumber, so an unchanged number doesn't count as a duplicate of
        /// itself.
        /// </summary>
        private void TxtSupplierNumber_Leave(object sender, EventArgs e)
        {
            if (supplierState == SupplierState.Add)
            {
                CheckForDuplicateSupplier();
            }
            else if (supplierState == SupplierState.Edit)
            {
                if (TxtSupplierNumber.Text != origSupplierNumber)
                {
                    CheckForDuplicateSupplier();
                }
            }
        }

        private void TxtSupplierName_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the number first, then the name, and saves only when both are filled and
        /// LblSupplierExist is hidden. A visible label, set by CheckForDuplicateSupplier, blocks
        /// the save without a message.
        /// </summary>
        private void HandleSupplierOKButton()
        {
            if (TxtSupplierNumber.Text.Length == 0)
            {
                ShowMessage("Empty Supplier Number", "Please provide a unique number for this supplier", "OK", string.Empty, true, false, false, MessageColor.Blue);
                TxtSupplierNumber.Focus();
            }
            else if (TxtSupplierName.Text.Length == 0)
            {
                ShowMessage("Empty Supplier Name", "Please provide a name for this supplier", "OK", string.Empty, true, false, false, MessageColor.Blue);
                TxtSupplierName.Focus();
            }
            else
            {
                if (!LblSupplierExist.Visible)
                {
                    // SaveSupplierDetails returns 0 on failure and has already shown the error, so
                    // only a positive ID continues.
                    int supplierID = SaveSupplierDetails();

                    if (supplierID > 0)
                    {
                        if (supplierState == SupplierState.Add)
                        {
                            // new supplier created straight from purchases
                            if (previousScreenLayout == ScreenLayout.TransCommon)
                            {
                                BtnTrans_SupplierSearch.Text = TxtSupplierName.Text;                                

                                supplierID_Purchase = supplierID;
                                supplierName_Purchase = TxtSupplierName.Text;
                                supplierNumber_Purchase = TxtSupplierNumber.Text;

                                // The tax status is taken from the option buttons, because the new
                                // supplier isn't in the grid that AddSelectedSupplierToMainScreen
                                // reads.
                                if (OptNoTax.Checked)
                                    selSupplierTaxStatus = TaxOnInvoice.NoTax;
                                else if (OptTaxExclusive.Checked)
                                    selSupplierTaxStatus = TaxOnInvoice.Exclusive;
                                else
                                    selSupplierTaxStatus = TaxOnInvoice.Inclusive;

                                PrepareScreenLayout(ScreenLayout.TransCommon);
                                TxtTrans_InvoiceNo.Focus();
                            }
                            else if(previousScreenLayout == ScreenLayout.SupplierSearch)
                            {
                                
                                // we are already in Supplier Search view, we need to update the
                                // supplier list
                                ShowNotification(string.Format("Supplier - {0} created", TxtSupplierName.Text),
                                    string.Empty, NotificationColor.Green);


                                // we need to reflect this update in such a way that we can still continue using
                                // keyboard (mainly Down and Enter)
                                ReflectSupplierUpdate(supplierID);


                                // clear fields so that we can bo back to start state
                                ClearSupplierDetails();
                                // Focus returns to the number field so the next supplier can be
                                // entered right away.
                                TxtSupplierNumber.Focus();
                            }
                        }
                        else if (supplierState == SupplierState.Edit)
                        {
                            // After an edit, the new number and name are copied into eight
                            // transaction tables in one batch of statements. The two parameters
                            // are shared by every statement. The claims table stores the name in a
                            // column called Name.
                            StringBuilder updateSupplierNumberAndName = new StringBuilder();
                            updateSupplierNumberAndName.AppendFormat("UPDATE cash_purchases SET SupplierNumber = @supplierNumber, SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};",
                                companyID, supplierID);
                            updateSupplierNumberAndName.AppendFormat("UPDATE cash_purchases_returns SET SupplierNumber = @supplierNumber, SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};",
                                companyID, supplierID);
                            updateSupplierNumberAndName.AppendFormat("UPDATE credit_purchases SET SupplierNumber = @supplierNumber, SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};",
                                companyID, supplierID);
                            updateSupplierNumberAndName.AppendFormat("UPDATE debit_notes SET SupplierNumber = @supplierNumber, SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};",
                                companyID, supplierID);
                            updateSupplierNumberAndName.AppendFormat("UPDATE creditor_journals SET SupplierNumber = @supplierNumber, SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};",
                                companyID, supplierID);
                            updateSupplierNumberAndName.AppendFormat("UPDATE payments SET SupplierNumber = @supplierNumber, SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};",
                                companyID, supplierID);
                            updateSupplierNumberAndName.AppendFormat("UPDATE claims SET SupplierNumber = @supplierNumber, Name = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};",
                                companyID, supplierID);
                            updateSupplierNumberAndName.AppendFormat("UPDATE purchase_orders SET SupplierNumber = @supplierNumber, SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};",
                                companyID, supplierID);
                            cmmMySql.CommandText = updateSupplierNumberAndName.ToString();
                            cmmMySql.Parameters.Clear();
                            cmmMySql.Parameters.AddWithValue("@supplierNumber", TxtSupplierNumber.Text);
                            cmmMySql.Parameters.AddWithValue("@supplierName", TxtSupplierName.Text);
                            cmmMySql.ExecuteNonQuery();

                            ShowNotification(string.Format("Supplier - {0} updated", TxtSupplierName.Text),
                                    string.Empty, NotificationColor.Green);

                            // The grid row is updated before the layout switches back to search,
                            // so the edited values show at once.
                            ReflectSupplierUpdate(supplierID);

                            PrepareScreenLayout(ScreenLayout.SupplierSearch);
                            TxtSupplierSearch.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the supplier form and origSupplierNumber, and sets the tax option back to NoTax.
        /// </summary>
        private void ClearSupplierDetails()
        {
            origSupplierNumber = string.Empty;
            TxtSupplierNumber.Text = string.Empty;
            TxtSupplierName.Text = string.Empty;
            TxtSupplierAddress.Text = string.Empty;
            TxtSupplierEmail.Text = string.Empty;
            TxtSupplierContactNo.Text = string.Empty;
            TxtSupplierNote.Text = string.Empty;
            OptNoTax.Checked = true;
        }

        /// <summary>
        /// Fills the supplier form from grid row Index. It records origSupplierNumber so
        /// TxtSupplierNumber_Leave can tell whether an edit changed the number.
        /// </summary>
        private void LoadSelectedSupplierDetails(int Index)
        {
            TxtSupplierNumber.Text = GrdSuppliers[cSupplierNumber.Index, Index].Value.ToString();
            origSupplierNumber = TxtSupplierNumber.Text;
            TxtSupplierName.Text = GrdSuppliers[cSupplierName.Index, Index].Value.ToString();
            TxtSupplierAddress.Text = GrdSuppliers[cSupplierBillingInfo.Index, Index].Value.ToString();
            TxtSupplierEmail.Text = GrdSuppliers[cSupplierEmail.Index, Index].Value.ToString();
            TxtSupplierContactNo.Text = GrdSuppliers[cSupplierContactNo.Index, Index].Value.ToString();

            string tax = GrdSuppliers[cSupplierTaxOnInvoice.Index, Index].Value.ToString();
            // Tax text maps to the options the same way as on the main screen, with inclusive as
            // the fallback.
            if (string.Compare(tax, "notax", true) == 0)
                OptNoTax.Checked = true;
            else if (string.Compare(tax, "exclusive", true) == 0)
                OptTaxExclusive.Checked = true;
            else
                OptTaxInclusive.Checked = true;

            TxtSupplierNote.Text = GrdSuppliers[cSupplierNote.Index, Index].Value.ToString();
        }

        // save supplier and return supplierID
        private int SaveSupplierDetails()
        {
            // Returns the saved supplier's ID, or 0 after showing an error. Add builds an INSERT
            // and Edit an UPDATE, and both use the same SET list.
            int supplierID = 0;
            MySqlTransaction supplierTrans = null;

            Cursor = Cursors.WaitCursor;

            try
            {
                if (supplierState == SupplierState.Add)
                {
                    // A new ID is the company's highest ID plus 1, or 1 if the company has no
                    // suppliers. For example IDs 1, 2 and 5 give 6. The ID is read and then
                    // inserted inside one transaction that holds the company's supplier rows locked.
                    supplierTrans = mySqlConnection.BeginTransaction();
                    cmmMySql.Transaction = supplierTrans;
                    cmmMySql.CommandText = @"SELECT IFNULL(MAX(SupplierID) + 1, 1) FROM suppliers WHERE CompanyID = " + companyID + " FOR UPDATE";
                    supplierID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                    cmmMySql.CommandText = "INSERT INTO suppliers SET ";
                }
                else if (supplierState == SupplierState.Edit)
                {
                    // When editing, the ID comes from the grid's current row, so that row must
                    // still be the supplier being edited.
                    supplierID = Convert.ToInt32(GrdSuppliers[cSupplierID.Index, GrdSuppliers.CurrentRow.Index].Value.ToString());
                    cmmMySql.CommandText = "UPDATE suppliers SET ";
                }

                StringBuilder sbSetVals = new StringBuilder();

                // SupplierID and CompanyID are written into the SET list as quoted text. The
                // user-typed fields go in as parameters.
                sbSetVals.AppendFormat("SupplierID = '{0}', ", supplierID.ToString());
                sbSetVals.Append("SupplierNumber = @supplierNumber, ");
                sbSetVals.Append("Name = @supplierName, ");
                sbSetVals.Append("Email = @supplierEmail, ");
                sbSetVals.Append("BillingAddress = @supplierAddress, ");
                sbSetVals.Append("ContactNo = @supplierContactNo, ");
                sbSetVals.AppendFormat("CompanyID = '{0}', ", companyID);
                sbSetVals.Append("Note = @supplierNote, ");

                if (OptNoTax.Checked)
                    sbSetVals.Append("TaxOnInvoice = 'NoTax' ");
                else if (OptTaxExclusive.Checked)
                    sbSetVals.Append("TaxOnInvoice = 'Exclusive' ");
                else
                    sbSetVals.Append("TaxOnInvoice = 'Inclusive' ");


                cmmMySql.CommandText += sbSetVals.ToString();


                // apply filters
                if (supplierState == SupplierState.Edit)
                {
                    // Only the UPDATE gets a WHERE clause. MySQL's INSERT ... SET form takes the
                    // same column list without one.
                    cmmMySql.CommandText += string.Format(" WHERE SupplierID = {0} AND CompanyID = {1}", supplierID, companyID);
                }

                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@supplierNumber", TxtSupplierNumber.Text);
                cmmMySql.Parameters.AddWithValue("@supplierName", TxtSupplierName.Text);
                cmmMySql.Parameters.AddWithValue("@supplierEmail", TxtSupplierEmail.Text);
                cmmMySql.Parameters.AddWithValue("@supplierAddress", TxtSupplierAddress.Text);
                cmmMySql.Parameters.AddWithValue("@supplierContactNo", TxtSupplierContactNo.Text);
                cmmMySql.Parameters.AddWithValue("@supplierNote", TxtSupplierNote.Text);

                cmmMySql.ExecuteNonQuery();
                // Only Add opens a transaction. It is committed only after the insert succeeds.
                if (supplierTrans != null) supplierTrans.Commit();

                return supplierID;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                ShowMessage("Problem saving supplier", ex.Message, "OK", string.Empty, true, false, false, MessageColor.Red);

                return 0;
            }
            finally
            {
                // The finally block runs on success and on error alike. It disposes any
                // transaction left uncommitted and detaches it from the shared command, so later
                // queries don't run inside it.
                if (supplierTrans != null) supplierTrans.Dispose();
                cmmMySql.Transaction = null;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirrors the saved form values into GrdSuppliers without reloading. For Edit, it
        /// overwrites the current row, which must be the row that SaveSupplierDetails read its ID
        /// from.
        /// </summary>
        private void ReflectSupplierUpdate(int supplierID)
        {
            int Index = 0;

            if (supplierState == SupplierState.Add)
            {
                // A new supplier is inserted at the top of the grid, so Index stays 0. Its balance
                // starts at zero and its delivery address empty, as saved (the form has none).
                GrdSuppliers.Rows.Insert(0, 1);
                GrdSuppliers[cSupplierTotalDue.Index, Index].Value = "0.00";
                GrdSuppliers[cSupplierDeliveryAddress.Index, Index].Value = string.Empty;
            }
            else if (supplierState == SupplierState.Edit)
            {
                // An edited row keeps its total due and delivery address, because the form doesn't
                // change them.
                Index = GrdSuppliers.CurrentRow.Index;
            }

            GrdSuppliers[cSupplierID.Index, Index].Value = supplierID.ToString();
            GrdSuppliers[cSupplierNumber.Index, Index].Value = TxtSupplierNumber.Text;
            GrdSuppliers[cSupplierName.Index, Index].Value = TxtSupplierName.Text;
            GrdSuppliers[cSupplierBillingInfo.Index, Index].Value = TxtSupplierAddress.Text;
            GrdSuppliers[cSupplierEmail.Index, Index].Value = TxtSupplierEmail.Text;
            GrdSuppliers[cSupplierContactNo.Index, Index].Value = TxtSupplierContactNo.Text;

            // The stored tax strings match those SaveSupplierDetails writes, so later
            // case-insensitive comparisons read them back the same way.
            if (OptNoTax.Checked)
                GrdSuppliers[cSupplierTaxOnInvoice.Index, Index].Value = "NoTax";
            else if (OptTaxExclusive.Checked)
                GrdSuppliers[cSupplierTaxOnInvoice.Index, Index].Value = "Exclusive";
            else
                GrdSuppliers[cSupplierTaxOnInvoice.Index, Index].Value = "Inclusive";

            GrdSuppliers[cSupplierNote.Index, Index].Value = TxtSupplierNote.Text;
        }

        /// <summary>
        /// Looks up a supplier's tax setting in the database. A missing row gives null, which
        /// matches neither text and so yields Inclusive.
        /// </summary>
        private TaxOnInvoice GetSelSupplierTaxStatus(int supplierID)
        {
            cmmMySql.CommandText = string.Format("SELECT TaxOnInvoice FROM suppliers WHERE CompanyID = {0} AND SupplierID = {1}",
                companyID, supplierID);
            string supTax = (string)cmmMySql.ExecuteScalar();

            if (string.Compare(supTax, "notax", true) == 0)
                return TaxOnInvoice.NoTax;
            else if (string.Compare(supTax, "exclusive", true) == 0)
                return TaxOnInvoice.Exclusive;
            else
                return TaxOnInvoice.Inclusive;
        }

        /// <summary>
        /// Shows LblSupplierExist when an active supplier of this company already has the typed
        /// number. That label is the flag HandleSupplierOKButton checks before saving.
        /// </summary>
        private void CheckForDuplicateSupplier()
        {
            cmmMySql.CommandText = string.Format("SELECT SupplierID FROM suppliers WHERE CompanyID = {0} AND SupplierNumber = @supplierNumber AND `Status` = '{1}'",
                companyID, Status.Active);
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@supplierNumber", TxtSupplierNumber.Text);

            // No match gives null, which Convert.ToInt32 turns into 0, meaning no duplicate.
            // Supplier IDs start at 1, so any match is above 0.
            int existingClaimID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            if (existingClaimID > 0)
            {
                LblSupplierExist.Visible = true;
                TxtSupplierNumber.Focus();
                // Selecting the text lets the user type a replacement number straight away.
                TxtSupplierNumber.SelectAll();
            }
            else
                LblSupplierExist.Visible = false;
        }


        /// <summary>
        /// Puts the whole amount due on the current payment row after zeroing all rows, so the
        /// amounts paid add up to exactly the total and the difference is 0.00. Other transaction
        /// types only get the zeroing.
        /// </summary>
        private void BtnTotDue_Click(object sender, EventArgs e)
        {
            ClearTotPaid();

            if (transType == TransType.CashPurchase)
            {
                GrdPayments[cPaymentsAmountPaid.Index, GrdPayments.CurrentCell.RowIndex].Value = BtnTotDue.Text;
            }
            else if (transType == TransType.Payment)
            {
                // For payments the amount comes from the search label with spaces removed. A cash
                // purchase copies the button text as it is.
                GrdPayments[cPaymentsAmountPaid.Index, GrdPayments.CurrentCell.RowIndex].Value = LblTransSearchTotDue.Text.Replace(" ", "");
            }

            lblTotDifference.Text = "0.00";
        }

        /// <summary>
        /// Sets every payment row to "0.00" so CalcTotPaid starts from zero.
        /// </summary>
        private void ClearTotPaid()
        {
            foreach (DataGridViewRow GrdRow in GrdPayments.Rows)
            {
                GrdPayments[cPaymentsAmountPaid.Index, GrdRow.Index].Value = "0.00";
            }
        }

        /// <summary>
        /// While the grid has focus, any selection change snaps back to the amount column of the
        /// same row, so the keyboard only ever lands on the editable cell.
        /// </summary>
        private void GrdPayments_SelectionChanged(object sender, EventArgs e)
        {
            if (GrdPayments.Focused)
            {
                if (GrdPayments.CurrentCell.ColumnIndex != cPaymentsAmountPaid.Index)
                    GrdPayments.CurrentCell = GrdPayments[cPaymentsAmountPaid.Index, GrdPayments.CurrentCell.RowIndex];
            }
        }

        private void GrdPayments_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The key filter is attached to the editing control, because keystrokes during an edit
            // go to that control and not to the grid.
            e.Control.KeyPress += new KeyPressEventHandler(GrdPayments_KeyPress);
        }

        /// <summary>
        /// Allows only digits, one decimal point, control keys such as Backspace, and a minus sign
        /// when the total due is negative. For example, a second '.' in "12.5" is dropped.
        /// </summary>
        private void GrdPayments_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (GrdPayments.CurrentCell.ColumnIndex == cPaymentsAmountPaid.Index)
            {
                if (e.KeyChar == '.')
                {
                    // A minus sign is let through only when the text of BtnTotDue starts with '-'.
                    // Otherwise it falls into the non-digit branch and is blocked.
                    if (GrdPayments.CurrentCell.EditedFormattedValue.ToString().Contains('.'))
                        e.Handled = true;
                }
                else if (e.KeyChar == '-' & BtnTotDue.Text[0] == '-') // allow -ve amounts when total due is -ve
                    e.Handled = false;
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Keeps the amount from before editing so CellEndEdit can restore it when the entry isn't
        /// a number.
        /// </summary>
        private void GrdPayments_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == cPaymentsAmountPaid.Index)
                prevTotal = GrdPayments[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
        }

        private void GrdPayments_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // handle an empty string
            if (e.ColumnIndex == cPaymentsAmountPaid.Index)
            {
                // Besides empty text, a lone "-" or "." is rejected, because it would pass the key
                // filter but not parse. The edit is cancelled and prevTotal is put back.
                if (GrdPayments[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Length == 0 |
                    GrdPayments[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == "-" |
                    GrdPayments[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    GrdPayments.CancelEdit();
                    GrdPayments[e.ColumnIndex, e.RowIndex].Value = prevTotal;
                }
                else
                {
                    // A valid entry is normalised to two places, for example "45.5" to "45.50",
                    // before the difference is worked out.
                    GrdPayments[e.ColumnIndex, e.RowIndex].Value =
                        FormatToDecimal(GrdPayments[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString(), 2, false);

                    decimal invoiceTot = Convert.ToDecimal(BtnTotDue.Text.Replace(" ", ""));
                    // The difference is total due minus all amounts paid. For example, 150.00 due
                    // and 100.00 paid shows 50.00.
                    lblTotDifference.Text = FormatToDecimal((invoiceTot - CalcTotPaid()).ToString(), 2, false);
                }
            }
        }
    }
}
