/*
 * Drives the button bar's Next action and the related client, item, scanner, slip-note and details
 * buttons of the main sales form, and builds the notification popup. btnNext_Click looks at which
 * tab is showing and either moves to the next screen or commits the current document. Navigation
 * calls change CurrScreenLayout and then call SetButtonBarState so the buttons match the new
 * layout. CurrTransType and CurrTransState pick the branch on each tab. Many steps reuse one
 * shared flyout form, Rightflyout: they set its position, its caller kind and its tab before
 * calling Show(this). Results of commit calls are strings that start with "|" on success, followed
 * by the new transaction ID.
 */
using MyControls;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Program
{
    public partial class frmMain : Form
    {
        #region BUTTONBAR BUTTON CLICKS

        /// <summary>
        /// Handles Next for every tab: client search, item search, the main document grid,
        /// transaction search, return-item selection, payouts and the transaction chooser. Each tab
        /// checks that something was chosen or entered before it moves on, and shows a blue message
        /// when nothing was. When no branch matches the current tab or transaction type, nothing
        /// happens.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // On client search, the only check is that the result grid has rows. CurrTransType
            // then decides whether the chosen client goes to a journal flyout, to the
            // due-transactions receipt flow, or onto the main screen.
            if (tabMain.SelectedTab == pClientSearch)
            {
                if (grdClients.RowCount > 0)
                {
                    if (CurrTransType == transType.jnl)
                    {
                        //Journal voucher
                        ShowJournalFlyoutScreen();
                    }
                    else if (CurrTransType == transType.rcpt)
                    {
                        //go to receipt screen, receipt all invoices for selected client manner
                        GetTransactionsDue();
                    }
                    else
                    {
                        // All types other than journal and receipt attach the chosen client to the
                        // document on the main screen.
                        AddSelectedClientToMainScreen();
                    }
                }
                else
                {
                    // The empty second text and button arguments give a one-button message, as in
                    // the other single "&OK" prompts in this handler.
                    ShowMessage("Please select a client", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
            }
            else if (tabMain.SelectedTab == pItemSearch)
            {
                // Item search reads only the first selected row. Price and quantity cells are
                // converted from their display text.
                if (grdItemSearch.SelectedRows.Count > 0)
                {
                    decimal itemSellingPrice = 0;
                    // Spaces are removed before conversion so that a formatted value such as "1
                    // 250.00" converts to 1250.00. A cell that is empty or not numeric makes
                    // Convert throw.
                    decimal itemCostPrice = Convert.ToDecimal(grdItemSearch.SelectedRows[0].Cells["cSearchCostPrice"].Value.ToString().Replace(" ", ""));
                    // For an IBT the selling price is set to the cost price, so the
                    // selling-below-cost test further down can never be true for IBT lines.
                    if (CurrTransType == transType.ibt)
                        itemSellingPrice = itemCostPrice;
                    else
                        itemSellingPrice = Convert.ToDecimal(grdItemSearch.SelectedRows[0].Cells["cSearchSellingPrice"].Value.ToString().Replace(" ", ""));
                    // The available quantity is read the same way and is used only in the product
                    // checks below.
                    decimal itemQtyAvailable = Convert.ToDecimal(grdItemSearch.SelectedRows[0].Cells["cSearchQtyAvailable"].Value.ToString().Replace(" ", ""));
                    // Both flags start true. Only a "prevent" setting can clear them, so a "warn"
                    // setting shows its message but still lets the item through.
                    bool costPriceOkay = true, qtyOkay = true;
                    // The under-cost and quantity checks run only when the row's product flag text
                    // is exactly "1". Rows with any other flag value skip both checks.
                    if (string.Compare(grdItemSearch.SelectedRows[0].Cells["cSearchIsProduct"].Value.ToString(), "1") == 0)
                    {
                        //If this is product, check selling price against cost price and available qty first
                        if (itemSellingPrice < itemCostPrice)
                        {
                            // The under-cost test is strict. With cost 10.00 and selling 9.99 the
                            // message shows; with selling 10.00 it does not. When the option is
                            // neither prevent nor warn, no message shows at all.
                            if (UnderCostOptions == ucOptions.prevent || UnderCostOptions == ucOptions.warn)
                            {
                                ShowDefaultUnderCostMessage(grdItemSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString());
                                if (UnderCostOptions == ucOptions.prevent)
                                {
                                    // Under prevent, the message has already been shown, and this
                                    // flag then stops the item from being added.
                                    costPriceOkay = false;
                                }
                            }
                        }
                        // A quantity of zero or below counts as out of stock. For example, 0 or -2
                        // triggers the check and 0.5 does not.
                        if (itemQtyAvailable <= 0)
                        {
                            if (OverQtyOptions == oqOptions.prevent || OverQtyOptions == oqOptions.warn)
                            {
                                ShowDefaultOverQtyMessage(grdItemSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString(), grdItemSearch.SelectedRows[0].Cells["cSearchQtyAvailable"].Value.ToString());
                                if (OverQtyOptions == oqOptions.prevent)
                                {
                                    // Both checks run before the decision. A product that is under
                                    // cost and also out of stock can show both messages.
                                    qtyOkay = false;
                                }
                            }
                        }
                    }
                    // The non-short-circuit & is applied to two plain bools. The item is added
                    // only when neither check was blocked.
                    if (costPriceOkay & qtyOkay)
                    {
                        // The order matters: add the line and keep its row index, return to the
                        // main layout, refresh the buttons, focus the transaction grid, then place
                        // the current cell on the new row.
                        int newRow = AddItemFromItemSearch();
                        CurrScreenLayout = screenLayout.Main;
                        SetButtonBarState();
                        grdTrans.Focus();
                        SetCurrentCellAfterItemInsert(newRow);
                    }
                }
                else
                {
                    // The second button ("&No") comes back as Cancel, which leaves item search for
                    // the main layout. "&Yes" does nothing, so the user stays on item search.
                    if (ShowMessage("No item selected", "Would you like to go back and choose an item?", "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.Cancel)
                    {
                        //NO - EXIT ITEM SCREEN
                        CurrScreenLayout = screenLayout.Main;
                        SetButtonBarState();
                    }
                    else
                    {
                        //YES - GO BACK TO ITEM SEARCH
                    }
                }
            }
            else if (tabMain.SelectedTab == pMain)
            {
                //SAVE TRANSACTION ADD / EDIT
                if (CurrTransType == transType.cash_inv)
                {
                    #region NEW CASH INVOICE
                    // An empty item-code cell in the first grid row means no line has been
                    // entered. The same test is used for every document type on this tab.
                    // EditedFormattedValue is used so that text still being typed counts.
                    if (grdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        MessageReturn invMR;
                        // Here the first button ("&Search") returns OK and the second ("&Add New")
                        // returns Cancel. Each answer runs the matching toolbar button's click
                        // handler through PerformClick.
                        invMR = ShowMessage("Nothing to sell", "You have not specified anything to sell.\nWould you like to Search for a product/service Or Add a new product/service.", "&Search", "&Add New", true, true, false, MessageColor.Blue);
                        if (invMR == MessageReturn.OK)
                        {
                            btnItemSearch.PerformClick();
                        }
                        else if (invMR == MessageReturn.Cancel)
                        {
                            btnAddItem.PerformClick();
                        }
                    }
                    else
                    {
                        #region Setup Fly out screen
                        // The flyout takes the form's Top, sits at Left = Width plus its own width
                        // (a 1024-wide form and a 400-wide flyout give 1424), and is 3 pixels
                        // shorter than the form.
                        Rightflyout.Top = Top;
                        Rightflyout.Left = Width + Rightflyout.Width;
                        Rightflyout.Height = Height - 3;

                        // The amount due is the document total minus what the split-payment label
                        // already shows as paid. For example, 150.00 - 50.00 gives 100.00,
                        // formatted to two decimals.
                        decimal totBalVal = Convert.ToDecimal(lblTotal.Text.Replace(" ", ""));
                        decimal totPaidVal = Convert.ToDecimal(Rightflyout.lblSplitTotPaid.Text.Replace(" ", ""));
                        Rightflyout.lblTotDue.Text = FormatToDecimal((totBalVal - totPaidVal).ToString(), 2, false);

                        // Preloads the flyout's receipt-method button with the first payment
                        // method before the screen opens.
                        GetFirstPaymentMethod(Rightflyout.btnReceiptMethod);

                        // The caller kind and the receipt tab are set on the flyout before it is
                        // shown. The heading follows CurrTransState; any state other than add or
                        // edit leaves the previous heading text in place.
                        Rightflyout.flyOutReason = frmFlyOut.Caller.Receipt;
                        Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutAddReceipt;
                        if (CurrTransState == transState.add)
                            Rightflyout.lblFlyOutHeading.Text = "New Receipt";
                        else if (CurrTransState == transState.edit)
                            Rightflyout.lblFlyOutHeading.Text = "Update Receipt";
                        // OK is shown and Close is hidden, so this receipt screen is confirmed
                        // through OK.
                        Rightflyout.btnOK.Visible = true;
                        Rightflyout.btnClose.Visible = false;
                        // Show(this) makes the main form the owner. The amount box is focused
                        // afterwards because a control can only take focus once its form is
                        // visible.
                        Rightflyout.Show(this);
                        Rightflyout.txtAmountPaid.Focus();
                        #endregion
                    }
                    #endregion
                }
                else if (CurrTransType == transType.acc_inv)
                {
                    #region NEW ACC INVOICE
                    // Account invoices are checked in this order: items first, then a chosen
                    // client, then the credit limit. Each check stops at the first one that fails.
                    if (grdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        if (ShowMessage("Nothing to sell", "You have not specified anything to sell.\nWould you like to Search for a product or service?", "&Search", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                            btnItemSearch.PerformClick();
                    }
                    else if (clientID_Invoice == 0)
                    {
                        // A client ID of 0 means no client is attached to the invoice yet.
                        // "&Search" (OK) runs client search.
                        if (ShowMessage("Choose a Client", "Do you want to Search for a client?", "&Search", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                            btnClientSearch.PerformClick();
                    }
                    else if (!HasCreditLimitBeenReached(selClientTotalOwing + Convert.ToDecimal(lblTotal.Text.Replace(" ", ""))))
                    {
                        // The confirmation heading defaults to the new-invoice text and switches
                        // to the update text only in edit state.
                        string transHeadingText = "Confirm New Acc. Invoice";
                        if (CurrTransState == transState.edit) transHeadingText = "Confirm Acc. Invoice update";
                        Rightflyout.ShowTransConfirmation(frmFlyOut.Caller.AccountInvoice, transHeadingText, "Total: " + lblTotal.Text);
                    }
                    #endregion
                }
                else if (CurrTransType == transType.qtn)
                {
                    #region NEW QUOTATION
                    if (grdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        ShowMessage("No items added", "Please add some items to the grid then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    }
                    else
                    {
                        // Quotations need items but no client. The heading uses the configured
                        // quotation name. A state other than add or edit shows no confirmation.
                        if (CurrTransState == transState.add)
                            Rightflyout.ShowTransConfirmation(frmFlyOut.Caller.Quotation, string.Format("Confirm New {0}", QuotationDefaultName), "Total: " + lblTotal.Text);
                        else if (CurrTransState == transState.edit)
                            Rightflyout.ShowTransConfirmation(frmFlyOut.Caller.Quotation, string.Format("Confirm {0} Update", QuotationDefaultName), "Total: " + lblTotal.Text);
                    }
                    #endregion
                }
                else if (CurrTransType == transType.prof)
                {
                    #region NEW PROFORMA
                    // Pro formas need both items and a client, like account invoices, but have no
                    // credit-limit check.
                    if (grdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        ShowMessage("No items added", "Please add some items to the grid then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    }
                    else if (clientID_Invoice == 0)
                    {
                        if (ShowMessage("Choose a Client", "Do you want to Search for a client?", "&Search", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                            btnClientSearch.PerformClick();
                    }
                    else
                    {
                        // The heading wording uses the configured pro forma name, for example
                        // "Confirm New" or "Confirm … Update".
                        if (CurrTransState == transState.add)
                            Rightflyout.ShowTransConfirmation(frmFlyOut.Caller.Proforma, string.Format("Confirm New {0}", ProformaDefaultName), "Total: " + lblTotal.Text);
                        else if (CurrTransState == transState.edit)
                            Rightflyout.ShowTransConfirmation(frmFlyOut.Caller.Proforma, string.Format("Confirm {0} Update", ProformaDefaultName), "Total: " + lblTotal.Text);
                    }
                    #endregion
                }
                else if (CurrTransType == transType.ibt)
                {
                    #region NEW IBT
                    // IBTs need only items before confirmation. The headings are fixed text.
                    if (grdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        ShowMessage("No items added", "Please add some items to the grid then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    }
                    else
                    {
                        if (CurrTransState == transState.add)
                            Rightflyout.ShowTransConfirmation(frmFlyOut.Caller.IBT, "Confirm New IBT", "Total: " + lblTotal.Text);
                        else if (CurrTransState == transState.edit)
                            Rightflyout.ShowTransConfirmation(frmFlyOut.Caller.IBT, "Confirm IBT Update", "Total: " + lblTotal.Text);
                    }
                    #endregion
                }
            }
            else if (tabMain.SelectedTab == pTransSearch)
            {
                // On transaction search, any non-empty result grid lets the branch run. Refund,
                // credit note and IBT return read the row under CurrentCell, while receipt uses
                // the checkbox column instead.
                if (grdTransSearch.RowCount > 0)
                {
                    if (CurrTransType == transType.refund)
                    {
                        #region CASH REFUND
                        //SOMETHING SELECTED, GO TO REFUND SCREEN
                        lblStatementNote.Visible = false;
                        // Cash refunds hide the statement note and show the return-method picker,
                        // which is preloaded with the first payment method. This is the reverse of
                        // the credit note and IBT return set-up.
                        txtStatementNote.Visible = false;
                        GetFirstPaymentMethod(btnReturnMethod);
                        lblReturnMethod.Visible = true;
                        btnReturnMethod.Visible = true;
                        // The return layout is set and the buttons refreshed before the grid is
                        // cleared and reloaded, so the new screen shows while loading.
                        CurrScreenLayout = screenLayout.TransReturnSelectedTrans;
                        SetButtonBarState();
                        lblMenuTitle.Text = "Cash Refund";
                        grdTransReturn.Rows.Clear();
                        // DoEvents lets the cleared grid and new layout paint before the item load
                        // starts.
                        Application.DoEvents();//for added fluency
                        // The source document number, client ID and client name come from the row
                        // of the current cell. They are kept in fields that the commit step and
                        // its notification use later.
                        relatedNo = Convert.ToInt32(grdTransSearch[cTransSearchDocNo.Index, grdTransSearch.CurrentCell.RowIndex].Value);
                        clientID_Credit = Convert.ToInt32(grdTransSearch[cTransSearchClientID.Index, grdTransSearch.CurrentCell.RowIndex].Value);
                        clientName_Credit = grdTransSearch[cTransSearchClientName.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString();
                        #region Load items
                        // Only lines whose refunded quantity differs from the sold quantity are
                        // loaded. For example, a line with Qty 5 and 5 already refunded is left
                        // out, and one with 2 refunded is listed.
                        string query = string.Format("SELECT * FROM cash_sales_items WHERE CompanyID = {0} AND RelatedID = {1} AND RelCashRefundQtys <> Qty", companyID, relatedNo);
                        LoadSelectedTrans(relatedNo, query);
                        #endregion
                        #region Check if system settings allow changing of selling price
                        //Get selling price changes settings here before user can make changes to grid
                        if (grdTransReturn.Visible)
                        {
                            // The unit-price column is shown only when the changeSellingPrice
                            // setting allows price changes. This is set only while the return grid
                            // is visible.
                            cTransReturnUnitPrice.Visible = changeSellingPrice;
                            if (grdTransReturn.RowCount > 0)
                            {
                                // When lines were loaded, editing starts on the first row's
                                // quantity-to-return cell.
                                grdTransReturn.CurrentCell = grdTransReturn[cTransReturnQtyToReturn.Index, 0];
                                grdTransReturn.Focus();
                            }
                        }
                        #endregion
                        #endregion
                    }
                    else if (CurrTransType == transType.cn)
                    {
                        #region CREDIT NOTE
                        //SOMETHING SELECTED, GO TO CREDIT NOTE SCREEN
                        lblStatementNote.Visible = true;
                        // Unlike the refund set-up, credit notes clear the statement note and
                        // reset the three total labels to zero before loading.
                        txtStatementNote.Text = string.Empty;
                        txtStatementNote.Visible = true;
                        lblReturnMethod.Visible = false;
                        btnReturnMethod.Visible = false;
                        CurrScreenLayout = screenLayout.TransReturnSelectedTrans;
                        SetButtonBarState();
                        lblTransReturnTotalIncl.Text = "0.00";
                        lblTransReturnTotQty.Text = FormatQty("0");
                        lblTransReturnTotVat.Text = "0.00";

                        lblMenuTitle.Text = "Credit Note";
                        grdTransReturn.Rows.Clear();
                        Application.DoEvents();//for added fluency
                        relatedNo = Convert.ToInt32(grdTransSearch[cTransSearchDocNo.Index, grdTransSearch.CurrentCell.RowIndex].Value);
                        clientID_Credit = Convert.ToInt32(grdTransSearch[cTransSearchClientID.Index, grdTransSearch.CurrentCell.RowIndex].Value);
                        clientName_Credit = grdTransSearch[cTransSearchClientName.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString();
                        #region Load items
                        // Lists the credit-sale lines of the chosen invoice that are not yet fully
                        // credited, comparing RelCreditNoteQtys with Qty.
                        string query = "SELECT * FROM credit_sales_items WHERE CompanyID = " + companyID + " AND RelatedID = " + relatedNo + " AND RelCreditNoteQtys <> Qty";
                        LoadSelectedTrans(relatedNo, query);
                        #endregion
                        #region Check if system settings allow changing of selling price
                        //Get selling price changes settings here before user can make changes to grid
                        if (grdTransReturn.Visible)
                        {
                            cTransReturnUnitPrice.Visible = changeSellingPrice;
                            if (grdTransReturn.RowCount > 0)
                            {
                                grdTransReturn.CurrentCell = grdTransReturn[cTransReturnQtyToReturn.Index, 0];
                                grdTransReturn.Focus();
                            }
                        }
                        #endregion
                        #endregion
                    }
                    else if (CurrTransType == transType.ibt_return)
                    {
                        #region IBT RETURN
                        //SOMETHING SELECTED, GO TO IBT RETURN SCREEN
                        lblStatementNote.Visible = true;
                        txtStatementNote.Text = string.Empty;
                        txtStatementNote.Visible = true;
                        lblReturnMethod.Visible = false;
                        btnReturnMethod.Visible = false;
                        CurrScreenLayout = screenLayout.TransReturnSelectedTrans;
                        SetButtonBarState();
                        lblTransReturnTotalIncl.Text = "0.00";
                        lblTransReturnTotQty.Text = FormatQty("0");
                        lblTransReturnTotVat.Text = "0.00";

                        lblMenuTitle.Text = "IBT Return";
                        grdTransReturn.Rows.Clear();
                        Application.DoEvents();//for added fluency
                        relatedNo = Convert.ToInt32(grdTransSearch[cTransSearchDocNo.Index, grdTransSearch.CurrentCell.RowIndex].Value);
                        clientID_Credit = Convert.ToInt32(grdTransSearch[cTransSearchClientID.Index, grdTransSearch.CurrentCell.RowIndex].Value);
                        clientName_Credit = grdTransSearch[cTransSearchClientName.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString();
                        #region Load items
                        // Lists the IBT lines whose returned quantity still differs from the
                        // transferred quantity.
                        string query = "SELECT * FROM ibt_items WHERE CompanyID = " + companyID + " AND RelatedID = " + relatedNo + " AND RelIBTreturnQtys <> Qty";
                        LoadSelectedTrans(relatedNo, query);
                        #endregion
                        #region Check if system settings allow changing of selling price
                        if (grdTransReturn.Visible)
                        {
                            // For IBT returns the unit-price column is always hidden, whatever the
                            // selling-price setting says.
                            cTransReturnUnitPrice.Visible = false;//always hide IBT cost prices as prices to be blank
                            if (grdTransReturn.RowCount > 0)
                            {
                                grdTransReturn.CurrentCell = grdTransReturn[cTransReturnQtyToReturn.Index, 0];
                                grdTransReturn.Focus();
                            }
                        }
                        #endregion
                        #endregion
                    }
                    else if (CurrTransType == transType.rcpt)
                    {
                        #region RECEIPT
                        // Receipt works from the checkbox column, not from the current row.
                        if (grdTransSearch.RowCount > 0)
                        {
                            int tempClientID1 = 0;
                            bool multiClients = false;
                            int cntChecked = 0;
                            int firstCheckedRow = 0;

                            // A single pass counts the checked rows, remembers the first checked
                            // row and its client, and flags any later checked row with a different
                            // client. For example, checked clients 7, 7 and 9 give a count of 3
                            // with multiClients true. EditedFormattedValue includes a tick that is
                            // still being edited.
                            foreach (DataGridViewRow resultRow in grdTransSearch.Rows)
                            {
                                if (Convert.ToBoolean(grdTransSearch[cTransSearchCheck.Index, resultRow.Index].EditedFormattedValue))//Use EditedFormattedValue to get live data
                                {
                                    if (cntChecked == 0)
                                    {
                                        tempClientID1 = Convert.ToInt32(grdTransSearch[cTransSearchClientID.Index, resultRow.Index].Value);
                                        firstCheckedRow = resultRow.Index;
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(grdTransSearch[cTransSearchClientID.Index, resultRow.Index].Value) != tempClientID1)
                                            multiClients = true;
                                    }
                                    cntChecked++;
                                }
                            }

                            // No ticks gives a prompt. Ticks for more than one client give a
                            // different prompt, and only a single client opens the account receipt
                            // screen.
                            if (cntChecked == 0)
                            {
                                ShowMessage("No invoices selected", "Please choose one or more invoices for one client at a time, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            }
                            else
                            {
                                if (!multiClients)
                                {
                                    // The receipt client is taken from the first checked row; the
                                    // single-client check ensures all checked rows share one client.
                                    clientID_Receipt = Convert.ToInt32(grdTransSearch[cTransSearchClientID.Index, firstCheckedRow].Value.ToString());
                                    clientName_Receipt = grdTransSearch[cTransSearchClientName.Index, firstCheckedRow].Value.ToString();

                                    ShowAccReceiptScreen();
                                }
                                else
                                {
                                    ShowMessage("Multiple clients selected", "Please choose invoices for one client at a time, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                                }
                            }
                        }
                        else
                        {
                            ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        }
                        #endregion
                    }
                    else if (CurrTransType == transType.bookmark)
                    {
                        #region BOOKMARK - LOAD BOOKMARK INTO MAIN SCREEN
                        // Loads a bookmark into the main screen. The wait cursor stays on until
                        // the load finishes or fails.
                        if (grdTransSearch.RowCount > 0)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // Bookmark search runs as its own transaction type, so the type in use
                            // before the search is restored first. The branches below may then
                            // change it.
                            CurrTransType = PrevTransType;
                            //there is a selected record
                            string docType = grdTransSearch[cTransSearchTotDue.Index, grdTransSearch.CurrentCell.RowIndex].EditedFormattedValue.ToString();
                            //pre-emptively set to IBT to load correct controls
                            if (docType == "IBT" && CurrTransType != transType.ibt)
                            {
                                CurrTransType = transType.ibt;
                            }
                            else
                            {
                                if (CurrTransType == transType.ibt && docType != "IBT")
                                {
                                    //set back to default trans type after loading selected transaction
                                    if (string.Compare(docType, "cash invoice", true) == 0)
                                        CurrTransType = transType.cash_inv;
                                    else if (string.Compare(docType, "account invoice", true) == 0)
                                        CurrTransType = transType.acc_inv;
                                    else if (string.Compare(docType, ProformaDefaultName, true) == 0)
                                        CurrTransType = transType.prof;
                                    else if (string.Compare(docType, QuotationDefaultName, true) == 0)
                                        CurrTransType = transType.qtn;
                                }
                            }

                            // The selected document number is stored on the flyout before
                            // LoadSelTrans("bookmarks") is called.
                            Rightflyout.selTransID = Convert.ToInt32(grdTransSearch[cTransSearchDocNo.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString());
                            string loadErrors = LoadSelTrans("bookmarks");
                            // A null or empty error string means the load worked. The loaded
                            // bookmark then becomes a new document in add state on the main
                            // layout.
                            if (string.IsNullOrEmpty(loadErrors))
                            {
                                CurrTransState = transState.add;
                                CurrScreenLayout = screenLayout.Main;
                                SetButtonBarState();
                                if (clientID_Invoice > 0)
                                {
                                    // The client-button text is copied into the search box, cut to
                                    // its first 10 characters when longer. For example, "Garden
                                    // Supplies Depot" becomes "Garden Sup".
                                    if (btnClientSearch.Text.Length > 10)
                                        txtTransSearch.Text = btnClientSearch.Text.Substring(0, 10);
                                    else
                                        txtTransSearch.Text = btnClientSearch.Text;
                                    // The owing amount is refreshed only when its label is visible
                                    // and a client is attached.
                                    if (lblTotalOwing.Visible)
                                        lblTotalOwing.Text = " Total owing: " + GetTotOwingForSelClient(clientID_Invoice);
                                }

                                // The client price override is applied before CalcTotalDue, so the
                                // totals are worked out with it in place.
                                Rightflyout.GetAndSetClientPriceOverride();

                                CalcTotalDue();
                            }
                            else
                            {
                                // On failure the transaction type goes back to the one restored
                                // from before the search, which undoes any IBT switch above.
                                CurrTransType = PrevTransType;
                                ShowMessage("Loading of bookmark failed.", loadErrors, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }
                            // The cursor is reset whether the load worked or failed.
                            this.Cursor = Cursors.Default;
                        }
                        #endregion
                    }
                }
                else
                {
                    ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
            }
            else if (tabMain.SelectedTab == pTransRefundItemSelect)
            {
                // An empty product code in the first return row means no lines were loaded. This
                // check comes before any per-type handling.
                if (grdTransReturn[cTransReturnProductCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                {
                    ShowMessage("Nothing to return", "You have not specified any qty's to return\n Type the qty's next to each item that you want to return then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else
                {
                    if (CurrTransType == transType.refund)
                    {
                        //Cash refund - ensure atleast 1 qty to return specified
                        if (Convert.ToDecimal(lblTransReturnTotQty.Text) == 0)
                        {
                            ShowMessage("No Qty specified to refund", "Please specify a qty, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        }
                        else
                        {
                            #region CASH REFUND
                            int transID = 0;
                            // The refund total is taken from the label before the transaction
                            // runs. After GotoRefund it is shown again in lblTotal under the
                            // change caption.
                            string transTotal = lblTransReturnTotalIncl.Text;
                            string transResult = DoRefundTransaction();
                            // A result beginning with "|" means success, and the rest is the new
                            // ID; for example, "|1532" gives 1532. Any other result text is shown
                            // as the failure message.
                            if (transResult[0].ToString() == "|")
                            {
                                ShowNotification("Transaction successful.", string.Format("A Cash Refund was created for `{0}`", clientName_Credit), NotificationColor.Green);
                                //transaction is complete, 1) go to new transaction screen
                                CurrTransType = transType.refund;
                                transID = Convert.ToInt32(transResult.Substring(1));
                                Application.DoEvents();
                                // The drawer opens after DoEvents and before the refund document
                                // prints.
                                OpenCashDrawer();//would be nice to open drawer before printing, but the timing is the problem
                                // Prints the refund document for the new ID and the refunded
                                // client, then clears any printer override so later documents use
                                // the default printer.
                                Rightflyout.PrintDocumentAfterTrans(CurrTransType, transID, clientID_Credit, companyID);
                                Rightflyout.ResetPrinterOverride();
                                GotoRefund();
                                // After GotoRefund, the subtotal and VAT labels are hidden so that
                                // only the refunded total shows under the change caption.
                                lblSubTotal_Label.Visible = false;
                                lblSubTotal.Visible = false;
                                lblTotVAT_Label.Visible = false;
                                lblTotVat.Visible = false;
                                lblTotal_Label.Text = TotDueLabel_Change;
                                lblTotal.Text = transTotal;
                            }
                            else
                            {
                                ShowMessage("Transaction Failed.", transResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }
                            #endregion
                        }
                    }
                    else if (CurrTransType == transType.cn)
                    {
                        //Credit note - ensure atleast 1 qty to return specified
                        if (Convert.ToDecimal(lblTransReturnTotQty.Text) == 0)
                        {
                            ShowMessage("No Qty specified to return", "Please specify a qty, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        }
                        else
                        {
                            #region CREDIT NOTE
                            int transID = 0;
                            // Credit notes follow the same "|"-prefixed result rule as refunds,
                            // but do not open the drawer or keep a total. Afterwards they go back
                            // to the credit note screen.
                            string transResult = DoCreditNoteTransaction();
                            if (transResult[0].ToString() == "|")
                            {
                                ShowNotification("Transaction successful.", "A Credit Note was created for `" + clientName_Credit + "`", NotificationColor.Green);
                                //transaction is complete, 1) go to new transaction screen
                                transID = Convert.ToInt32(transResult.Substring(1));
                                Application.DoEvents();
                                Rightflyout.PrintDocumentAfterTrans(CurrTransType, transID, clientID_Credit, companyID);
                                Rightflyout.ResetPrinterOverride();
                                GotoCreditNote();
                            }
                            else
                            {
                                ShowMessage("Transaction Failed.", transResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }
                            #endregion
                        }
                    }
                    else if (CurrTransType == transType.ibt_return)
                    {
                        #region IBT RETURN
                        int transID = 0;
                        // IBT returns commit without the zero-quantity test and reuse
                        // GotoCreditNote afterwards.
                        string transResult = DoIBTreturnTransaction();
                        if (transResult[0].ToString() == "|")
                        {
                            ShowNotification("Transaction successful.", "An IBT Return was created for `" + clientName_Credit + "`", NotificationColor.Green);
                            //transaction is complete, 1) go to new transaction screen
                            transID = Convert.ToInt32(transResult.Substring(1));
                            Application.DoEvents();
                            Rightflyout.PrintDocumentAfterTrans(CurrTransType, transID, clientID_Credit, companyID);
                            Rightflyout.ResetPrinterOverride();
                            GotoCreditNote();
                        }
                        else
                        {
                            ShowMessage("Transaction Failed.", transResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                        }
                        #endregion
                    }
                }
            }
            else if (tabMain.SelectedTab == pPayouts)
            {
                // || is used, so an empty box is caught before any conversion. A value such as "1
                // 000" has its spaces removed and gives 1000. A zero amount is rejected, and focus
                // goes back to the field at fault.
                if (txtPayOutAmount.Text.Length == 0 || Convert.ToDecimal(txtPayOutAmount.Text.Replace(" ", "")) == 0)
                {
                    ShowMessage("Please provide an Amount", "You have not specified an Amount for this payout.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    txtPayOutAmount.Focus();
                }
                else if (btnPayOutReason.Text.Length == 0)
                {
                    // A payout needs a reason button text as well as an amount. Only when both are
                    // present does the OK handling run.
                    ShowMessage("Please provide a Reason", "You have not specified a Reason for this payout.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    btnPayOutReason.Focus();
                }
                else
                    HandleNewPayoutOKButton();
            }
            else if (tabMain.SelectedTab == pTransChoose)
            {
                // On the transaction chooser, the Prev button's caption and image are reset and
                // the transaction menu is rebuilt with false.
                btnPrev.Text = "Prev";
                btnPrev.Image = Sales.Properties.Resources.Previous;
                CreateTransMenu(false);
            }
        }

        /// <summary>
        /// Client search is passed straight to SearchForClients.
        /// </summary>
        private void btnClientSearch_Click(object sender, EventArgs e)
        {
            SearchForClients();
        }

        private void btnAddClient_Click(object sender, EventArgs e)
        {
            //Prevent creating client when existing client fly out screen is visible
            if (!Rightflyout.Visible)
            {
                // The regular client option is ticked before the client-screen controls are set
                // up, so the set-up starts from that option.
                Rightflyout.optRegular.Checked = true;
                Rightflyout.SetClientScreenControls(true);
                ShowClientDetailsScreen(true, true);
            }
        }

        private void btnProductSearch_Click(object sender, EventArgs e)
        {
            // Item search is passed straight to SearchForItems.
            SearchForItems();
        }

        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            //Prevent creating item when existing item fly out screen is visible
            if (!Rightflyout.Visible)
            {
                // As with new clients, the new-item screen opens only when the flyout is hidden.
                ShowNewItemSreen(true);
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The scanner caller kind is set first, then the scanner is initialised, and only then
            // is its screen shown.
            Rightflyout.flyOutReason = frmFlyOut.Caller.BarcodeScanner_Sales;
            Rightflyout.InitializeBarcodeScanner();
            Rightflyout.ShowBarcodeScannerScreen();
        }

        private void btnTransNote_Click(object sender, EventArgs e)
        {
            // Slip-note editing uses the same flyout placement as the receipt screen and is
            // skipped while the flyout is already open.
            if (!Rightflyout.Visible)
            {
                Rightflyout.Top = Top;
                Rightflyout.Left = Width + Rightflyout.Width;
                Rightflyout.Height = Height - 3;

                Rightflyout.flyOutReason = frmFlyOut.Caller.SlipNote;
                Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutSlipNote;
                Rightflyout.lblFlyOutHeading.Text = "Slip Note";
                // The current slip note is copied into the flyout editor, so the user edits the
                // existing text instead of starting blank.
                Rightflyout.txtInvoiceSlipNote.Text = lblTransSlipNote.Text;
                Rightflyout.btnClose.Visible = false;
                Rightflyout.btnOK.Visible = true;
                Rightflyout.Show(this);
            }
        }

        private void btnTransDetails_Click(object sender, EventArgs e)
        {
            if (!Rightflyout.Visible)
            {
                Rightflyout.Top = Top;
                Rightflyout.Left = Width + Rightflyout.Width;
                Rightflyout.Height = Height - 3;

                #region Text boxes visibility
                // Each of the six custom detail fields is made visible only when its configured
                // label is non-empty. An empty label leaves that field's current visibility as it
                // is.
                if (confCustomLabel1.Length > 0)
                {
                    Rightflyout.lblCustom1.Visible = true;
                    Rightflyout.txtCustom1.Visible = true;
                }
                if (confCustomLabel2.Length > 0)
                {
                    Rightflyout.lblCustom2.Visible = true;
                    Rightflyout.txtCustom2.Visible = true;
                }
                if (confCustomLabel3.Length > 0)
                {
                    Rightflyout.lblCustom3.Visible = true;
                    Rightflyout.txtCustom3.Visible = true;
                }
                if (confCustomLabel4.Length > 0)
                {
                    Rightflyout.lblCustom4.Visible = true;
                    Rightflyout.txtCustom4.Visible = true;
                }
                if (confCustomLabel5.Length > 0)
                {
                    Rightflyout.lblCustom5.Visible = true;
                    Rightflyout.txtCustom5.Visible = true;
                }
                if (confCustomLabel6.Length > 0)
                {
                    Rightflyout.lblCustom6.Visible = true;
                    Rightflyout.txtCustom6.Visible = true;
                }
                #endregion
                // The statement-note field shows only for account invoices and IBTs and is hidden
                // for every other type.
                if (CurrTransType == transType.acc_inv || CurrTransType == transType.ibt)
                {
                    Rightflyout.txtFlyOutStatementNote.Visible = true;
                    Rightflyout.lblFlyOutStatementNote.Visible = true;
                }
                else
                {
                    Rightflyout.txtFlyOutStatementNote.Visible = false;
                    Rightflyout.lblFlyOutStatementNote.Visible = false;
                }

                // The details tab is chosen and the caller kind is recorded, and OK is shown while
                // Close is hidden, before the flyout opens.
                Rightflyout.flyOutReason = frmFlyOut.Caller.TransDetails;
                Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutTransDetails;
                Rightflyout.lblFlyOutHeading.Text = "Details";
                Rightflyout.btnClose.Visible = false;
                Rightflyout.btnOK.Visible = true;
                Rightflyout.Show(this);
            }
        }

        #endregion

        #region NOTIFICAITON
        /// <summary>
        /// Builds the notification popup: a borderless form kept off the taskbar, green, 260 pixels
        /// high, positioned manually, holding a table with a large message label and a smaller
        /// sub-message label. It also creates two timers and connects their Tick handlers.
        /// </summary>
        void InitializeNotification()
        {
            FrmNotification.ShowInTaskbar = false;
            FrmNotification.FormBorderStyle = FormBorderStyle.None;
            FrmNotification.BackColor = Color.FromArgb(0, 127, 36); //green
            FrmNotification.Height = 260;
            // The table is added to the popup before it is laid out. Its four anchors make it
            // stretch as the popup resizes.
            FrmNotification.Controls.Add(tlpNotification);
            FrmNotification.StartPosition = FormStartPosition.Manual;

            tlpNotification.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpNotification.ColumnCount = 3;
            // The columns are 50 pixels, the remaining width, and 50 pixels. For example, a
            // 600-pixel table gives the centre column 500. The messages go in the centre column,
            // in rows 1 and 2.
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            tlpNotification.Controls.Add(lblNotificationMessage, 1, 1);
            tlpNotification.Controls.Add(lblNotificationSubMessage, 1, 2);
            tlpNotification.Name = "tlpNotification";
            tlpNotification.RowCount = 4;
            // The rows are a 20-pixel top margin, two auto-sized rows for the two labels, and a
            // 20-pixel bottom margin.
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));

            // Both labels auto-size and are anchored left and right, so the table sets their final
            // place and size. They start with empty text.
            lblNotificationMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationMessage.AutoSize = true;
            lblNotificationMessage.Font = new Font("Segoe UI", 20f);
            lblNotificationMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationMessage.Location = new Point(123, 71);
            lblNotificationMessage.Size = new Size(139, 37);
            lblNotificationMessage.Text = string.Empty;

            lblNotificationSubMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationSubMessage.AutoSize = true;
            lblNotificationSubMessage.Font = new Font("Segoe UI", 11f);
            lblNotificationSubMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationSubMessage.Location = new Point(123, 71);
            lblNotificationSubMessage.Size = new Size(139, 37);
            lblNotificationSubMessage.Text = string.Empty;

            // The wait timer ticks every 2500 ms and the hide timer every 10 ms. Neither is
            // started here.
            tNotifyWait = new System.Windows.Forms.Timer();
            tNotifyWait.Interval = 2500;//2500 = 2.5 seconds
            tNotifyWait.Tick += new EventHandler(tNotifyWait_Tick);
            tNotifyHide = new System.Windows.Forms.Timer();
            tNotifyHide.Interval = 10;
            tNotifyHide.Tick += new EventHandler(tNotifyHide_Tick);
        } //InitializeNotification
        #endregion
    }
}
