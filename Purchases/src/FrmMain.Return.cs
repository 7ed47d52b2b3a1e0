/*
 * Runs the return screen of the purchases form. LoadSelectedTrans fills grdTransReturn from two
 * caller-supplied queries, giving each purchase line a quantity to return of 0, and then looks up
 * stock on hand with a third query. Edits are filtered key by key in GrdTransReturn_KeyPress and
 * checked in GrdTransReturn_CellEndEdit, which calls CalcNewRowReturnTotal and then
 * CalcTotalReturnDue so the row and the summary labels stay in step. The shared cmmMySql command
 * and drMySql reader are reused one query at a time, and origReturnQty carries the quantity from
 * CellBeginEdit to CellEndEdit. ShowNotification starts a two-timer chain that waits and then
 * slides the notification form up out of view.
 */
#region Directives
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
#endregion
namespace Program
{
    public partial class FrmMain
    {
        /// <summary>
        /// Sizes the notification to this form's width, places it at this form's top and colors it
        /// by kind. A color outside the three listed keeps the previous BackColor.
        /// </summary>
        private void ShowNotification(string message, string subMessage, NotificationColor notfiColor)
        {
            FrmNotification.Width = Width;

            if (notfiColor == NotificationColor.Green)
                FrmNotification.BackColor = Color.Green;
            else if (notfiColor == NotificationColor.Blue)
                FrmNotification.BackColor = Color.Blue;
            else if (notfiColor == NotificationColor.Red)
                FrmNotification.BackColor = Color.DarkRed;

            lblNotificationMessage.Text = message;
            lblNotificationSubMessage.Text = subMessage;
            FrmNotification.Top = Top;
            FrmNotification.Height = 100;
            tlpNotification.Height = FrmNotification.Height;
            tlpNotification.Width = FrmNotification.Width;
            // TopMost keeps the banner above other windows, and Show(this) makes this form its
            // owner.
            FrmNotification.TopMost = true;
            FrmNotification.Visible = false;
            FrmNotification.Show(this);
            // The wait timer's interval decides how long the banner stays still before
            // TNotifyWait_Tick begins the slide.
            tNotifyWait.Start();
        }

        private void TNotifyWait_Tick(object sender, EventArgs e)
        {
            // Stopping here makes the wait fire once per notification before the slide timer takes
            // over.
            tNotifyWait.Stop();
            tNotifyHide.Start();
        }

        private void TNotifyHide_Tick(object sender, EventArgs e)
        {
            // Each tick lifts the banner 10 pixels until its top is no longer below Top - Height,
            // meaning it sits wholly above this form's top edge. With Top 200 and Height 100 it
            // moves 200, 190 and on down to 100 over 10 ticks, and the next tick hides it.
            if (FrmNotification.Top > Top - FrmNotification.Height) FrmNotification.Top -= 10;
            else
            {
                tNotifyHide.Stop();
                FrmNotification.Hide();
                // Focus goes back to this form once the banner is hidden.
                Focus();
            }
        }

        /// <summary>
        /// Acts only on a real row of the item code column while that cell is being edited. The
        /// single &amp; evaluates every operand.
        /// </summary>
        private void GrdTransReturn_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cTransReturnItemCode.Index & e.RowIndex >= 0 & grdTransReturn.IsCurrentCellInEditMode & !isEndingGridEdit)
            {
                // As in GrdTrans_CellValueChanged: the typed code is read before the edit is
                // committed, and the flag keeps Mono's call from inside EndEdit from looping.
                string typedCode = grdTransReturn[cTransReturnItemCode.Index, e.RowIndex].EditedFormattedValue.ToString();
                isEndingGridEdit = true;
                grdTransReturn.EndEdit();
                // Makes the code cell current again for the row that was just committed.
                grdTransReturn.CurrentCell = grdTransReturn[cTransReturnItemCode.Index, e.RowIndex];
                isEndingGridEdit = false;
                FindReturnItem(typedCode);
            }
        }

        private void GrdTransReturn_Enter(object sender, EventArgs e)
        {
            // While the grid has focus, selected rows show in orange.
            grdTransReturn.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdTransReturn.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void GrdTransReturn_Leave(object sender, EventArgs e)
        {
            // When focus leaves, the selection color goes back to the scheme color.
            grdTransReturn.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdTransReturn.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        private void GrdTransReturn_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Typed characters go to the editing control, not the grid, so the key filter is
            // hooked onto the control each time editing starts.
            e.Control.KeyPress += new KeyPressEventHandler(GrdTransReturn_KeyPress);
        }

        /// <summary>
        /// Filters keys only in the quantity and unit price columns. Digits and control keys pass,
        /// and one '.' is allowed. A single '-' is allowed only in the quantity column, and every
        /// other key is swallowed. The check reads the text as it was before this key, so typing
        /// '.' into "1.5" is dropped.
        /// </summary>
        private void GrdTransReturn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdTransReturn.CurrentCell.ColumnIndex == cTransReturnQtyToReturn.Index
                | grdTransReturn.CurrentCell.ColumnIndex == cTransReturnUnitPrice.Index)
            {
                if (e.KeyChar == '.')
                {
                    if (grdTransReturn.CurrentCell.EditedFormattedValue.ToString().Contains('.')) e.Handled = true;
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    if (grdTransReturn.CurrentCell.ColumnIndex == cTransReturnQtyToReturn.Index)
                    {
                        if (e.KeyChar == '-')
                        {
                            if (grdTransReturn.CurrentCell.EditedFormattedValue.ToString().Contains('-')) e.Handled = true;
                            else e.Handled = false;
                        }
                        else e.Handled = true;
                    }
                    else e.Handled = true;
                }
            }
        }

        private void GrdTransReturn_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Keeps the quantity text as editing begins, with spaces removed, so CellEndEdit can
            // put it back if the entry is unusable.
            if (e.ColumnIndex == cTransReturnQtyToReturn.Index)
                origReturnQty = grdTransReturn[cTransReturnQtyToReturn.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", "");
        }

        private void GrdTransReturn_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cTransReturnQtyToReturn.Index)
            {
                // An empty entry, a lone "-" or a lone "." cancels the edit and restores the quantity
                // held when editing began, so the conversion below has a number to read.
                string editedReturnQty = grdTransReturn[cTransReturnQtyToReturn.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString();
                if (editedReturnQty.Length == 0 | editedReturnQty == "-" | editedReturnQty == ".")
                {
                    grdTransReturn.CancelEdit();
                    grdTransReturn[e.ColumnIndex, e.RowIndex].Value = origReturnQty;
                }

                // Reads the quantity after any restore, with spaces stripped before conversion as
                // elsewhere in this file.
                decimal newQuantity = Convert.ToDecimal(grdTransReturn[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                // In custom mode the typed quantity is taken as it stands, with no limit against
                // the quantity sold. An Up arrow keystroke is then sent to the active control.
                if (customReturnItems)
                {
                    grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatQty(newQuantity);
                    SendKeys.Send("{UP}");
                }
                else
                {
                    if (!customReturnItems)
                    {
                        decimal qtySold = Convert.ToDecimal(grdTransReturn[cTransReturnQtySold.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                        // The quantity takes the sign of the quantity sold, and its size may not
                        // pass it. Out-of-range entries reset to "0" rather than being capped.
                        // With sold -5, typing 7 gives -7, which is below -5, so the cell becomes
                        // "0", while typing 3 keeps -3.
                        if (qtySold < 0)
                        {
                            if (newQuantity > 0) newQuantity *= -1;
                            if (newQuantity < qtySold)
                            {
                                grdTransReturn[e.ColumnIndex, e.RowIndex].Value = "0";
                            }
                            else
                                grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatQty(newQuantity);
                        }
                        else
                        {
                            // With sold 10, typing -4 keeps 4, and typing 12 resets the cell to
                            // "0".
                            if (newQuantity < 0) newQuantity *= -1;
                            if (newQuantity > qtySold)
                            {
                                grdTransReturn[e.ColumnIndex, e.RowIndex].Value = "0";
                            }
                            else
                                grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatQty(newQuantity);
                        }
                    }
                }
                // The row total must be refreshed before the grand totals, which sum the row
                // cells.
                CalcNewRowReturnTotal(e.RowIndex);
                CalcTotalReturnDue();
            }
            else if (e.ColumnIndex == cTransReturnUnitPrice.Index)
            {
                // An empty, "-" or "." price is undone and origUnitPrice is written back. The
                // totals are then left as they were.
                if (grdTransReturn[cTransReturnUnitPrice.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString().Length == 0
                    | grdTransReturn[cTransReturnUnitPrice.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString() == "-"
                    | grdTransReturn[cTransReturnUnitPrice.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    grdTransReturn.CancelEdit();
                    grdTransReturn[e.ColumnIndex, e.RowIndex].Value = origUnitPrice;
                }
                else
                {
                    // The edit has been committed here, so Value already holds the new price.
                    decimal unitPrice = Convert.ToDecimal(grdTransReturn[cTransReturnUnitPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
                    decimal taxRate = Convert.ToDecimal(grdTransReturn[cTransReturnTaxRate.Index, e.RowIndex].Value.ToString());
                    // Unit tax is worked out again from the row's rate. When tax is inclusive it
                    // is rate / (100 + rate) * price, so 15 and 115 give 15. When exclusive it is
                    // rate / 100 * price, so 15 and 100 give 15. With a zero rate the earlier unit
                    // tax stays.
                    if (taxRate > 0)
                    {
                        if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)//TAX INCLUSIVE
                            grdTransReturn[cTransReturnUnitTax.Index, e.RowIndex].Value = ((taxRate / (100 + taxRate)) * unitPrice).ToString();
                        else
                            grdTransReturn[cTransReturnUnitTax.Index, e.RowIndex].Value = ((taxRate / 100) * unitPrice).ToString();
                    }
                    // The price cell is passed through FormatToDecimal with 2 as its decimals
                    // argument.
                    grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatToDecimal(unitPrice.ToString(), 2);
                    CalcNewRowReturnTotal(e.RowIndex);
                    CalcTotalReturnDue();
                }
            }
        }

        /// <summary>
        /// Resets the summary labels and clears the grid. It then reads custom fields from the
        /// first row of transQuery and adds one grid row per row of transItemsQuery. Stock on hand
        /// is filled in last, because it needs the shared command once the reader is closed.
        /// </summary>
        private void LoadSelectedTrans(int relatedNo, string transItemsQuery, string invoiceNo, string transQuery)
        {
            Cursor = Cursors.WaitCursor;
            origPurchaseNo = relatedNo;
            lblTransReturnSupplierName.Text = "Return to: " + supplierName_Return;
            lblTransReturnSummary.Text = "Document #: " + relatedNo + Environment.NewLine + "Supplier Invoice #: " + invoiceNo;
            lblTransReturnTotQty.Text = "0";
            lblTransReturnTotalExcl.Text = "0";
            lblTransReturnTotalIncl.Text = "0.00";
            lblTransReturnTotVat.Text = "0";

            grdTransReturn.Rows.Clear();
            cmmMySql.CommandText = transQuery;
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                custom1 = drMySql.GetString("Custom1");
                custom2 = drMySql.GetString("Custom2");
                custom3 = drMySql.GetString("Custom3");
                custom4 = drMySql.GetString("Custom4");
                custom5 = drMySql.GetString("Custom5");
                custom6 = drMySql.GetString("Custom6");
            }
            // The reader must be closed before the shared command runs another query on the same
            // connection.
            drMySql.Close();

            // Layout is held off while many rows are added, and it resumes once stock quantities
            // are filled in.
            grdTransReturn.SuspendLayout();
            cmmMySql.CommandText = transItemsQuery;
            drMySql = cmmMySql.ExecuteReader();
            try
            {
            if (drMySql.HasRows)
            {
                int rowIndex = 0;
                decimal invoiceTotalVat = 0;
                decimal itemQtyAlreadyReturned = 0;
                if (customReturnItems)
                {
                    // In custom mode, rows go in above the grid's last row and rowIndex follows each
                    // new row. Otherwise each row is appended and rowIndex points at it.
                    if (grdTransReturn.Rows.Count == 0) rowIndex = 0;
                    else rowIndex = grdTransReturn.Rows.Count - 1;
                }
                while (drMySql.Read())
                {
                    if (customReturnItems)
                    {
                        if (grdTransReturn.Rows.Count == 0)
                            grdTransReturn.Rows.Insert(grdTransReturn.Rows.Count);
                        else
                            grdTransReturn.Rows.Insert(grdTransReturn.Rows.Count - 1);
                    }
                    else
                    {
                        grdTransReturn.Rows.Add();
                        rowIndex = grdTransReturn.Rows.Count - 1;
                    }
                    grdTransReturn[cTransReturnItemCode.Index, rowIndex].Value = drMySql.GetString("ProductCode");
                    grdTransReturn[cTransReturnDescription.Index, rowIndex].Value = drMySql.GetString("Description");
                    // The line's purchased Qty, less what related returns of the current kind
                    // already took back, becomes the quantity that can still be returned. Qty 10
                    // with RelDebitNoteQtys 3 gives 7. Any other transType leaves that cell unset.
                    itemQtyAlreadyReturned = drMySql.GetDecimal("Qty");
                    if (transType == TransType.CashReturn)
                        grdTransReturn[cTransReturnQtySold.Index, rowIndex].Value = FormatQty(itemQtyAlreadyReturned - drMySql.GetDecimal("RelCashPurchaseReturnQtys"));
                    else if (transType == TransType.DebitNote)
                    {
                        grdTransReturn[cTransReturnQtySold.Index, rowIndex].Value = FormatQty(itemQtyAlreadyReturned - drMySql.GetDecimal("RelDebitNoteQtys"));
                    }

                    grdTransReturn[cTransReturnQtyToReturn.Index, rowIndex].Value = "0";
                    invoiceTotalVat = drMySql.GetDecimal("TotalVat");
                    if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)//TAX INCLUSIVE
                    {
                        // Unit price is the line total divided by Qty, formatted with 4 decimals.
                        // TotalIncl 115 over Qty 2 gives 57.5. A zero Qty throws
                        // DivideByZeroException.
                        grdTransReturn[cTransReturnUnitPrice.Index, rowIndex].Value = FormatToDecimal((drMySql.GetDecimal("TotalIncl") / drMySql.GetDecimal("Qty")).ToString(), 4);
                    }
                    else // TAX EXCLUSIVE
                    {
                        grdTransReturn[cTransReturnUnitPrice.Index, rowIndex].Value = FormatToDecimal((drMySql.GetDecimal("TotalExcl") / drMySql.GetDecimal("Qty")).ToString(), 4);
                    }

                    grdTransReturn[cTransReturnTotal.Index, rowIndex].Value = "0.00";
                    grdTransReturn[cTransReturnTotalTax.Index, rowIndex].Value = "0.00";
                    grdTransReturn[cTransReturnTaxRate.Index, rowIndex].Value = "0.00";
                    // The tax rate is rebuilt from the purchase line: TotalVat / TotalExcl * 100.
                    // For example, 15 / 100 * 100 = 15. A zero TotalExcl keeps the rate of 0.00 so
                    // the division never runs.
                    if (drMySql.GetDecimal("TotalExcl") != 0)
                        grdTransReturn[cTransReturnTaxRate.Index, rowIndex].Value =
                            FormatToDecimal(((invoiceTotalVat / drMySql.GetDecimal("TotalExcl")) * 100).ToString(), 4, true);
                    // Unit tax is the line's TotalVat over its Qty, kept unrounded. A TotalVat of
                    // 15 over Qty 2 gives 7.5.
                    grdTransReturn[cTransReturnUnitTax.Index, rowIndex].Value = (invoiceTotalVat / drMySql.GetDecimal("Qty")).ToString();
                    grdTransReturn[cTransReturnItemID.Index, rowIndex].Value = drMySql.GetString("ProductID");
                    grdTransReturn[cTransReturnIsProduct.Index, rowIndex].Value = drMySql.GetString("IsProduct");
                    if (customReturnItems) rowIndex++;
                }
            }
            }
            finally
            {
            // The reader is closed even when a read throws, so the shared command stays usable.
            drMySql.Close();
            }
            // Rows with an empty item code are skipped. An ExecuteScalar result of null, where no
            // product row matches, converts to 0.
            foreach (DataGridViewRow item in grdTransReturn.Rows)
            {
                if (grdTransReturn[cTransReturnItemCode.Index, item.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    cmmMySql.CommandText = "SELECT QtyAvailable FROM products WHERE CompanyID = @companyID AND ProductID = @productID";
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@companyID", companyID);
                    cmmMySql.Parameters.AddWithValue("@productID", grdTransReturn[cTransReturnItemID.Index, item.Index].EditedFormattedValue.ToString());
                    grdTransReturn[cTransReturnQtyAvailable.Index, item.Index].Value = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                    cmmMySql.Parameters.Clear();
                }
            }
            grdTransReturn.ResumeLayout();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Works out the row from the price, unit tax and quantity cells, which must all hold
        /// numbers. The total is price * quantity through FormatToDecimal with 2, so 57.5 * 2 gives
        /// 115. Tax is unit tax * quantity left unrounded, so 7.5 * 2 gives 15.
        /// </summary>
        private void CalcNewRowReturnTotal(int rowIndex)
        {
            decimal unitPrice = Convert.ToDecimal(grdTransReturn[cTransReturnUnitPrice.Index, rowIndex].Value.ToString().Replace(" ", ""));
            decimal unitTax = Convert.ToDecimal(grdTransReturn[cTransReturnUnitTax.Index, rowIndex].Value.ToString().Replace(" ", ""));
            decimal quantity = Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, rowIndex].Value.ToString().Replace(" ", ""));

            grdTransReturn[cTransReturnTotal.Index, rowIndex].Value = FormatToDecimal((unitPrice * quantity).ToString(), 2);
            grdTransReturn[cTransReturnTotalTax.Index, rowIndex].Value = (unitTax * quantity).ToString();
        }

        private void CalcTotalReturnDue()
        {
            // Sums the total, tax and quantity of every row whose total cell is not empty, which
            // leaves out blank rows.
            decimal lineTotal = 0, lineTotTax = 0, lineTotQty = 0;
            foreach (DataGridViewRow item in grdTransReturn.Rows)
            {
                if (grdTransReturn[cTransReturnTotal.Index, item.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    lineTotal += Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, item.Index].Value.ToString().Replace(" ", ""));
                    lineTotTax += Convert.ToDecimal(grdTransReturn[cTransReturnTotalTax.Index, item.Index].Value.ToString().Replace(" ", ""));
                    lineTotQty += Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, item.Index].Value.ToString().Replace(" ", ""));
                }
            }

            // When tax is inclusive the row totals already contain tax, so it is taken off to get
            // the exclusive figure. Totals of 115 with 15 tax give 100 excl and 115 incl. When
            // exclusive, 100 plus 15 gives 115 incl.
            if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)//TAX INCLUSIVE
            {
                lineTotal = lineTotal - lineTotTax;
            }
            
            lblTransReturnTotalExcl.Text = FormatToDecimal(lineTotal.ToString(), 2);
            lblTransReturnTotVat.Text = FormatToDecimal(lineTotTax.ToString(), 2);
            lblTransReturnTotalIncl.Text = FormatToDecimal((lineTotal + lineTotTax).ToString(), 2);
            lblTransReturnTotQty.Text = FormatQty(lineTotQty);
        }
    }
}
