/*
 * Handles the main sales form's keyboard shortcuts, rewrites a few typed characters, and manages
 * closing and disposal. KeyDown first runs a switch over function, arithmetic, editing and
 * navigation keys; most of its cases act only when a given tab page or grid has focus. It then
 * runs a separate if-else chain of Ctrl combinations that jump to document types, bookmarks or
 * logoff. KeyPress swaps characters before they reach the focused control. FormClosing asks for
 * confirmation on a user close and closes the helper forms, pausing the connection-status timer
 * around each message it shows.
 */
using System;
using System.CodeDom;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MyClasses;
using MyControls;
using Menu;
using FastReport;
using FastReport.Utils;

namespace Program
{
    public partial class FrmMain : Form
    {
        #region "Form Events"

        /// <summary>
        /// The switch tests only KeyCode, so modifiers do not block its cases: Ctrl+F5 still runs
        /// the F5 branch. The Ctrl chain below runs after the switch for every key, so one
        /// keystroke can reach both.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                #region "F Keys & arrows"

                // ADD, SUBTRACT: qty add or subtracts
                case Keys.Add:
                    // The plus key acts only on the transaction tab, and only when the item-code
                    // column of the focused grid is current and not being edited.
                    if (TabControl.SelectedTab == TabPage_TransMain)
                    {
                        if (GrdTrans.ContainsFocus && GrdTrans.CurrentCell.ColumnIndex == cItemCode.Index)
                        {
                            if (GrdTrans.IsCurrentCellInEditMode == false)
                            {
                                // Handled is set before the total is checked, so the keystroke is
                                // swallowed even when the quantity is left unchanged.
                                e.Handled = true;
                                // Spaces are removed before converting the total label. A total of
                                // zero falls into the empty branch, so no quantity changes. Text
                                // that is not numeric makes Convert.ToDecimal throw.
                                if (Convert.ToDecimal(LblTrans_Total.Text.Replace(" ", "")) == 0) {
                                }
                                else
                                {    
                                    int currRow = GetRowIndexforItem();
                                    bool addItem = true;
                                    bool isProduct = false;

                                    // A value of "1" in the product column marks a stock item.
                                    // Only those rows are checked against available quantity;
                                    // other rows are always incremented.
                                    if (String.Compare(GrdTrans[cIsProduct.Index, currRow].EditedFormattedValue.ToString(), "1") == 0)
                                        isProduct = true;

                                    // The committed cell Value is kept here so the quantity can be
                                    // restored if the increase is blocked.
                                    decimal currItemQty = Convert.ToDecimal(GrdTrans[cQty.Index, currRow].Value.ToString().Replace(" ", ""));

                                    if (isProduct)
                                    {
                                        decimal qtyAvail = Convert.ToDecimal(GrdTrans[cQtyAvailable.Index, currRow].Value.ToString().Replace(" ", ""));
                                        // The proposed quantity is built from the edited display
                                        // value plus one. For example, quantity 3 with 3 available
                                        // gives 4, which is greater than 3 and triggers the
                                        // over-quantity handling.
                                        decimal newQty = Convert.ToDecimal(GrdTrans[cQty.Index, currRow].EditedFormattedValue.ToString().Replace(" ", "")) + 1;

                                        if (newQty > qtyAvail)
                                        {
                                            // Prevent and Warn both show the message, but only
                                            // Prevent restores the quantity and blocks the change.
                                            // Any other option skips both, so the quantity can go
                                            // past stock.
                                            if (overQtyOptions == OverQuantityOptions.Prevent || overQtyOptions == OverQuantityOptions.Warn)
                                            {
                                                ShowDefaultOverQtyMessage(GrdTrans[cItemCode.Index, currRow].Value.ToString(), GrdTrans[cQtyAvailable.Index, currRow].Value.ToString());
                                                if (overQtyOptions == OverQuantityOptions.Prevent)
                                                {
                                                    GrdTrans[cQty.Index, currRow].Value = currItemQty;
                                                    addItem = false;
                                                }
                                            }
                                        }
                                    }

                                    // ChangeItemQty does the actual increment; the checks above
                                    // only decide whether it runs.
                                    if (addItem)
                                        ChangeItemQty(true);
                                }
                            }
                        }
                    }
                    break;
                // Both minus keys share this branch. It has the same tab, focus and zero-total
                // guards as plus, but makes no stock check.
                case Keys.Subtract:
                case Keys.OemMinus:
                    if (TabControl.SelectedTab == TabPage_TransMain)
                    {
                        if (GrdTrans.ContainsFocus && GrdTrans.CurrentCell.ColumnIndex == cItemCode.Index)
                        {
                            if (GrdTrans.IsCurrentCellInEditMode == false)
                            {
                                e.Handled = true;
                                if (Convert.ToDecimal(LblTrans_Total.Text.Replace(" ", "")) == 0) {
                                }
                                else
                                {
                                    ChangeItemQty(false);
                                }
                            }
                        }
                    }
                    break;
                // F2: description edit or add description
                case Keys.F2:
                    // When description editing is allowed, the key is left unhandled so the grid's
                    // own F2 handling starts an edit. When neither flag is set, F2 does nothing
                    // here.
                    if (changeDescription)
                    {
                        e.Handled = false;
                    }
                    else if (addToDescription)
                    {
                        e.Handled = true;
                        ShowAddDescriptionScreen();
                    }
                    break;
                // F3: item history
                case Keys.F3:
                    ShowItemHistory();
                    break;
                // F4: reprint
                case Keys.F4:
                    if (doReprintLastTransaction)
                        ReprintLastTrans();
                    break;
                // F5: remove entire grid / void
                case Keys.F5:
                    // When direct removal is not allowed, clearing a grid with items needs the
                    // override password screen. When it is allowed, F5 voids the transaction
                    // instead. A non-empty description in row 0 is taken as the sign that the grid
                    // holds items.
                    if (doGridItemRemoval == false)
                    {
                        if (GrdTrans.RowCount >= 1 && GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length > 0)
                        {
                            // An empty override password means no override route exists, so the
                            // user gets a denial message instead.
                            if (priceOverridePassword.Length > 0)
                                ShowPasswordScreen(PasswordOverrideReason.RemoveItemFromGrid);
                            else
                            {
                                // The connection-status timer is paused for the duration of
                                // ShowMessage and restarted afterwards. The close prompt below
                                // uses the same pairing.
                                tConnectionStatus.Stop();
                                ShowMessage("Operation denied", "You are not allowed to remove items in this grid. Check your user setup.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                                tConnectionStatus.Start();
                            }
                        }
                    }
                    else
                        GotoVoidTrans();
                    break;
                // F9: proceed
                case Keys.F9:
                    BtnNavBar_Next.PerformClick();
                    break;
                // F12: drawer
                case Keys.F12:
                    OpenCashDrawer();
                    break;
                #endregion

                #region "Insert/Delete/Esc/Enter"

                // INSERT: inserts row
                case Keys.Insert:
                    if (GrdTrans.Focused)
                    {
                        // The blank row is inserted at the current row's index, so the current row
                        // moves down one. RowIndex - 1 then points at the new row: inserting at
                        // row 2 leaves the current cell on row 3, and it moves back to row 2.
                        GrdTrans.Rows.Insert(GrdTrans.CurrentRow.Index);
                        GrdTrans.CurrentCell = GrdTrans[GrdTrans.CurrentCell.ColumnIndex, GrdTrans.CurrentCell.RowIndex - 1];
                    }
                    break;
                // DELETE
                case Keys.Delete:
                    // Unlike F5, Delete shows no denial message when there is no password, and it
                    // removes only the selected row when removal is allowed. The refund and search
                    // grids get their own removal handling.
                    if (GrdTrans.Focused && GrdTrans.CurrentCell.IsInEditMode == false)
                    {
                        if (doGridItemRemoval == false)
                        {
                            if (GrdTrans.RowCount >= 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length > 0)
                            {
                                if (priceOverridePassword.Length > 0)
                                    ShowPasswordScreen(PasswordOverrideReason.RemoveItemFromGrid);
                            }
                        }
                        else
                        {
                            RemoveSelectedGridItem();
                        }
                    }
                    else if (grdTransReturn.Focused && grdTransReturn.CurrentCell.IsInEditMode == false)
                        RemoveSelectedGridRefundItem();
                    else if (GrdTransSearch.Focused)
                        BtnNavBar_Remove.PerformClick();
                    break;
                // ESCAPE: cancel edit or previous
                case Keys.Escape:
                    // CancelEdit only discards the pending edit. The saved prevItemCode, when one
                    // is held, is then written back into the item-code cell.
                    if (GrdTrans.Focused && GrdTrans.CurrentCell.IsInEditMode)
                    {
                        GrdTrans.CancelEdit();
                        if (prevItemCode.Length > 0)
	                        GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index].Value = prevItemCode;
                    }
                    else
	                    BtnNavBar_Previous.PerformClick();
                    break;
                // The effect of Enter depends on which tab page is active. On the transaction tab
                // it proceeds only from a non-editing item-code cell, so Enter inside an edit
                // still commits the cell.
                case Keys.Return:
                    if (TabControl.SelectedTab == TabPage_TransMain)
                    {
                        if (GrdTrans.Focused && GrdTrans.CurrentCell.IsInEditMode == false && GrdTrans.CurrentCell.ColumnIndex == cItemCode.Index)
                        {
                            BtnNavBar_Next.PerformClick();
                        }
                    }
                    else if (TabControl.SelectedTab == TabPage_TransSearch && GrdTransSearch.Focused)
                    {
                        // In search state Enter opens the options for the selected transaction. In
                        // add state it toggles the row's check box, but only for account receipts.
                        if (transState == TransState.Search)
                        {
                            e.Handled = true;
                            ShowTransOptions();
                        }
                        else if (transState == TransState.Add)
                        {
                            if (transType == TransType.ReceiptAccount)
                            {
                                // EditedFormattedValue reads the box's current shown state,
                                // including any change not yet committed, so the toggle flips what
                                // the user sees.
                                if (Convert.ToBoolean(GrdTransSearch[cTransSearchCheck.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue) == true)
                                    GrdTransSearch[cTransSearchCheck.Index, GrdTransSearch.CurrentRow.Index].Value = false;
                                else
                                    GrdTransSearch[cTransSearchCheck.Index, GrdTransSearch.CurrentRow.Index].Value = true;

                                // RowCheckBoxClick is called directly because setting Value in
                                // code does not go through the grid's click handling.
                                RowCheckBoxClick(GrdTransSearch[cTransSearchCheck.Index, GrdTransSearch.CurrentRow.Index] as DataGridViewCheckBoxCell);
                            }
                        }
                    }
                    else if (TabControl.SelectedTab == TabPage_UserLogin || TabControl.SelectedTab == TabPage_AddReceipt)
                    {
                        BtnNavBar_Next.PerformClick();
                    }
                    else if (TabControl.SelectedTab == TabPage_Discount)
                    {
                        BtnNavBar_Next.PerformClick();
                    }
                    break;

                #endregion
            }

            #region "Ctrl+"

            // Ctrl + A: accounts invoice
            if (e.Control & e.KeyCode == Keys.A)
            {
                // Inside a TextBox, Ctrl+A is left unhandled so the text box processes it, and no
                // invoice is opened.
                if (((Form)sender).ActiveControl is TextBox == true)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                    // A shortcut starts a real document, not a recurring one, nor an edit of it.
                    EndRecurringTrans();
                    GotoAccountInvoice();
                }
            }
            // Ctrl + Shift + B: hide/view bookmarks
            else if (e.Control & e.Shift & e.KeyCode == Keys.B)
            {
                e.Handled = true;
                LoadBookmarks();
            }
            // Ctrl + B: bookmarks
            else if (e.Control & e.KeyCode == Keys.B)
            {
                e.Handled = true;
                HandleBookmarkOKButton();
            }
            // Ctrl + C: cash invoice
            else if (e.Control & e.KeyCode == Keys.C)
            {
                // As with Ctrl+A, a focused TextBox keeps Ctrl+C, and no cash invoice is started.
                if (((Form)sender).ActiveControl is TextBox == true)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                    // A shortcut starts a real document, not a recurring one, nor an edit of it.
                    EndRecurringTrans();
                    GotoCashInvoice();
                }
            }
            // Ctrl + D: discount on trans
            else if (e.Control & e.KeyCode == Keys.D)
            {
                e.Handled = true;
                // Unlike the document shortcuts, the discount shortcut only changes the screen
                // layout and does not end a recurring transaction.
                PrepareScreenLayout(ScreenLayout.TransDiscount);
            }
            // Ctrl + F: Proforma
            else if (e.Control & e.KeyCode == Keys.F)
            {
                e.Handled = true;
                GotoProforma();
            }
            // Ctrl + Shift + L: user logout
            else if (e.Control & e.Shift & e.KeyCode == Keys.L)
            {
                e.Handled = true;
                LogOff();
            }
            // Ctrl + N: credit note
            else if (e.Control & e.KeyCode == Keys.N)
            {
                e.Handled = true;
                GotoCreditNote();
            }
            // Ctrl + O: payout
            else if (e.Control & e.KeyCode == Keys.O)
            {
                e.Handled = true;
                GotoPayout();
            }
            // Ctrl + P: receipt
            else if (e.Control & e.KeyCode == Keys.P)
            {
                e.Handled = true;
                GotoReceipt();
            }
            // Ctrl + Q: quotation
            else if (e.Control & e.KeyCode == Keys.Q)
            {
                e.Handled = true;
                GotoQuotation();
            }
            // Ctrl + R: refund
            else if (e.Control & e.KeyCode == Keys.R)
            {
                e.Handled = true;
                GotoRefund();
            }
            else if (e.Control & e.KeyCode == Keys.T)
            {
                // Ctrl+T opens the previous-transaction view and moves focus to the search box so
                // typing can start at once.
                e.Handled = true;
                PrevTrans();
                TxtTransSearch.Focus();
            }
            // Ctrl + U: journal
            else if (e.Control & e.KeyCode == Keys.U)
            {
                e.Handled = true;
                GotoJournal();
            }

            #endregion
        }

        // Change the comma to period, the quote to backtick and the backslash to slash
        private void FrmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;

            // Each replaced character keeps Handled false, so the substitute goes on to the
            // focused control. Characters not listed here pass through unchanged.
            if (keyChar == (char)44)
            {
                e.KeyChar = (char)46;
                e.Handled = false;
            }
            else if (keyChar == (char)39)
            {
                e.KeyChar = (char)96;
                e.Handled = false;
            }
            else if (keyChar == (char)92)
            {
                e.KeyChar = (char)47;
                e.Handled = false;
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimized window is maximized first, so the confirmation prompt is not raised over
            // a minimized form.
            if (WindowState == FormWindowState.Minimized) 
            {
                this.WindowState = FormWindowState.Maximized;
            }
            
            // Only a user-initiated close asks for confirmation. Any other close reason goes
            // straight to closing the helper forms.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                tConnectionStatus.Stop();
                MessageReturn mr = ShowMessage("Close Program", string.Format("This will close {0}", programName), "&Yes", "&No", true, true, false, MessageColor.Green);
                tConnectionStatus.Start();

                // The Yes button reports MessageReturn.OK. Any other result cancels the close.
                if (mr == MessageReturn.OK)
                {
	                // Each helper form is closed only if it has not already been disposed, because
	                // calling Close on a disposed form throws.
	                if (FrmMessage.IsDisposed == false)
	                    FrmMessage.Close();
	                if (frmDropDownMenu.IsDisposed == false)
	                    frmDropDownMenu.Close();
	                if (FrmItemPicture.IsDisposed == false)
	                    FrmItemPicture.Close();
                }
                else
                {
                    // Setting Cancel keeps the main form open, and the helper forms stay as they
                    // were.
                    e.Cancel = true;
                }
            }
            else
            {
                if (FrmMessage.IsDisposed == false)
                    FrmMessage.Close();
                if (frmDropDownMenu.IsDisposed == false)
                    frmDropDownMenu.Close();
                if (FrmItemPicture.IsDisposed == false)
                    FrmItemPicture.Close();
            }
        }
        #endregion

        /// <summary>
        /// The designer container is disposed only on an explicit dispose (disposing true). The
        /// base form is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
