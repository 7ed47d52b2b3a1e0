/*
 * Handles the navigation bar's Next button for the main form. It branches first on which tab is
 * showing, then, within most tabs, on transType and transState. Most branches check what is on
 * screen and either show a blocking message or move to another layout through PrepareScreenLayout.
 * Other branches commit the transaction through AddTransaction, UpdateTrans, DoReturnTransaction,
 * DoTrans_AccReceipt or DoTrans_Journal. Each commit result is treated as success only when it
 * starts with "|" followed by the new document ID; any other text is shown as the error. Form
 * fields such as transType, transState, clientID_Invoice, relatedNo and the *_Return and *_Receipt
 * client fields are filled by earlier screens and read by later tabs, so the screens must be
 * visited in order.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// One if/else-if chain compares TabControl.SelectedTab against each known tab in turn, so
        /// exactly one tab branch runs per click. A tab missing from the chain makes the click do
        /// nothing. Inside a branch the path usually depends on transType and transState, and the
        /// method reads and writes many form fields directly. Reordering steps inside a branch can
        /// therefore change what the later calls in that branch see.
        /// </summary>
        void BtnNext_Click(object sender, EventArgs e)
        {
            //Next button on client search
            if (TabControl.SelectedTab == TabPage_ClientSearch)
            {
                // A row count above zero only proves the client grid is not empty. An empty grid
                // falls through to the "Please select a client" message instead of reading a
                // client.
                if (this.grdClients.RowCount > 0)
                {
                    // The chosen client is copied into the per-transaction client fields before
                    // any branch below runs, because later steps read them. For example, the
                    // refund and credit-note branch builds its client label from clientName_Return
                    // right after this call.
                    SetSelectedClientVariablesFromClientSearch(transType);

                    if (transType == TransType.Journal)
                    {
                        PrepareScreenLayout(ScreenLayout.Journal);
                    }

                    else if (transType == TransType.ReceiptAccount)
                    {
                        //Get Transactions From the selected client and add them to the datagrid 
                        GetTransactionsDue();
                    }

                    else if (transType == TransType.Deposit)
                    {
                        AddSelectedClientToDepositScreen();
                    }

                    else if (transType == TransType.CashRefund || transType == TransType.CreditNote)
                    {
                        // From the client search, a cash refund or credit note starts without an
                        // original document. The two types share the setup after the inner if/else
                        // and differ only in the extra input shown: a return-method button for
                        // refunds, a statement note for credit notes. They also set different
                        // title text.
                        if (transType == TransType.CashRefund)
                        {
                            this.GetFirstPaymentMethod(this.btnReturnMethod);
                            this.lblReturnMethod.Visible = true;
                            this.btnReturnMethod.Visible = true;
                            this.lblStatementNote.Visible = false;
                            this.txtStatementNote.Visible = false;
                            this.LblNavBar_Title.Text = "Cash Refund";

                        }
                        else if (transType == TransType.CreditNote)
                        {
                            this.lblReturnMethod.Visible = false;
                            this.btnReturnMethod.Visible = false;
                            this.lblStatementNote.Visible = true;
                            this.txtStatementNote.Visible = true;
                            // The statement note is blanked each time a credit note starts, so
                            // text typed for an earlier credit note does not carry into this one.
                            this.txtStatementNote.Text = string.Empty;
                            this.LblNavBar_Title.Text = "Credit Note";
                        }

                        // A relatedNo of 0 marks this return as not tied to an original document,
                        // and the summary label then reads "Original Invoice No: 0". The
                        // transaction-search path further down sets relatedNo from the chosen
                        // document instead.
                        this.relatedNo = 0;
                        this.lblTransReturnClientName.Text = "Client: " + this.clientName_Return;
                        this.lblTransReturnSummary.Text = "Original Invoice No: " + this.relatedNo;
                        // The totals labels are reset to zero before the empty return grid is
                        // shown. The TransReturn Next check later parses lblTransReturnTotQty to
                        // decide whether anything is being returned, so a stale total from an
                        // earlier return would let an empty one through.
                        this.lblTransReturnTotQty.Text = "0";
                        this.lblTransReturnTotalIncl.Text = "0.00";
                        this.lblTransReturnTotalIncl.Text = "0.00";
                        this.lblTransReturnTotQty.Text = "0";
                        this.lblTransReturnTotVat.Text = "0.00";
                        this.PrepareScreenLayout(ScreenLayout.TransReturnSelectedTrans);
                        // DoEvents processes pending window messages so the new layout is painted
                        // before the grid is cleared and focused.
                        Application.DoEvents();

                        this.cTransReturnProductCode.ReadOnly = false;
                        // After Rows.Clear, with AllowUserToAddRows switched on, the only row left
                        // is the blank entry row at index 0. Setting the current cell to its
                        // product-code column puts the cursor where the user types the first code.
                        // That column is made editable just above for this purpose.
                        this.grdTransReturn.Rows.Clear();
                        this.grdTransReturn.AllowUserToAddRows = true;
                        this.grdTransReturn.CurrentCell = this.grdTransReturn[this.cTransReturnProductCode.Index, 0];
                        this.grdTransReturn.Focus();
                    }
                    else
                    {
                        //IF IBT
                        if (this.transType == TransType.IBT)
                        {
                            // The cGP column is always hidden for IBT. For every other type that
                            // reaches this branch, its visibility follows the workWithMinGP
                            // setting.
                            this.cGP.Visible = false;
                        }
                        else
                        {
                            this.cGP.Visible = this.workWithMinGP;
                        }
                        //Add selected client to the main screen
                        AddSelectedClientToMainScreen();
                        GrdTrans.Focus();
                    }
                }
                else
                {
                    // The tConnectionStatus timer is stopped while the modal message is up and
                    // started again afterwards. The same stop, show, start pattern wraps nearly
                    // every ShowMessage call in this method, and a new message added here should
                    // keep it.
                    this.tConnectionStatus.Stop();
                    ShowMessage("Please select a client", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    this.tConnectionStatus.Start();
                }
            }

            //Next button on client details
            else if (TabControl.SelectedTab == TabPage_ClientDetails)
            {
                HandleClientOKButton();
            }

            //Next button on Item Search
            else if (TabControl.SelectedTab == TabPage_ItemSearch)
            {
                // Nothing happens here unless a row is actually selected in the item search grid.
                // With no selection, the user is asked below whether to keep looking.
                if (GrdItemSearch.SelectedRows.Count > 0)
                {
                    if ((this.transType == TransType.CreditNote || this.transType == TransType.CashRefund) ||
                         this.transType == TransType.IbtReturn)
                    {
                        // Return types insert the item through their own path into grdTransReturn.
                        // The returned row count is passed on, after the layout switch and focus,
                        // so the current cell is placed relative to the rows now in the return
                        // grid.
                        int rowCount = this.AddItemFromItemRefundSearch();
                        this.PrepareScreenLayout(ScreenLayout.TransReturnSelectedTrans);
                        this.grdTransReturn.Focus();
                        this.SetCurrentCellAfterReturnItemInsert(rowCount);
                    }
                    else
                    {
                        // Both prices start at zero and are overwritten below. For IBT the selling
                        // price is never read from the grid.
                        decimal costPrice = 0;
                        decimal sellingPrice = 0;

                        //Get selected CostPrice
                        costPrice = Convert.ToDecimal(this.GrdItemSearch.SelectedRows[0].Cells["cSearchCostPrice"].Value.ToString().Replace(" ",""));

                        //Get Selected Selling Price
                        //IBT uses cost price for selling price
                        if (this.transType == TransType.IBT)
                            sellingPrice = costPrice;
                        else
                            sellingPrice = Convert.ToDecimal(this.GrdItemSearch.SelectedRows[0].Cells["cSearchSellingPrice"].Value.ToString().Replace(" ", ""));

                        // Cell text has spaces stripped before Convert.ToDecimal, so a value shown
                        // with space grouping such as "1 250.00" parses as 1250.00. The conversion
                        // uses the current culture's decimal separator.
                        decimal availableQty = Convert.ToDecimal(this.GrdItemSearch.SelectedRows[0].Cells["cSearchQtyAvailable"].Value.ToString().Replace(" ", ""));

                        // Both flags start true and are only cleared by a Prevent option. An item
                        // passes unless a check below explicitly blocks it.
                        bool NotUnderCost = true;
                        bool NotOverQty = true;


                        // The under-cost and stock rules apply only when cSearchIsProduct reads
                        // exactly "1". Any other value skips both checks, leaves both flags true,
                        // and the item is added. Because IBT copies cost into the selling price,
                        // the under-cost test can never fire for IBT, and only the stock rule can
                        // block it.
                        if (string.Compare(this.GrdItemSearch.SelectedRows[0].Cells["cSearchIsProduct"].Value.ToString(), "1") == 0)
                        {
                            // Worked case: cost 80.00 and selling 75.00 is under cost. Under Warn,
                            // the message shows and the item is still added. Under Prevent, the
                            // same message shows and NotUnderCost becomes false, so nothing is
                            // added. Under any other option, no message appears at all.
                            if (sellingPrice < costPrice)
                            {
                                if (this.underCostOptions == UnderCostOptions.Prevent || this.underCostOptions == UnderCostOptions.Warn)
                                {
                                    this.ShowDefaultUnderCostMessage(this.GrdItemSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString());

                                    if (this.underCostOptions == UnderCostOptions.Prevent)
                                    {
                                        NotUnderCost = false;
                                    }
                                }
                            }

                            // The stock rule fires only when the available quantity is zero or
                            // below, because this branch reads no requested quantity. An available
                            // quantity of 3 passes here regardless of how many the user later
                            // enters. A quantity of 0 under Prevent shows the message and blocks
                            // the item.
                            if (availableQty <= 0)
                            {
                                if (this.overQtyOptions == OverQuantityOptions.Prevent || this.overQtyOptions == OverQuantityOptions.Warn)
                                {
                                    this.ShowDefaultOverQtyMessage(this.GrdItemSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString(), this.GrdItemSearch.SelectedRows[0].Cells["cSearchQtyAvailable"].Value.ToString());

                                    if (this.overQtyOptions == OverQuantityOptions.Prevent)
                                    {
                                        NotOverQty = false;
                                    }
                                }
                            }
                        }

                        // Both rules are evaluated before this test, so a single item can raise
                        // two messages. For instance, an item under cost with Warn and out of
                        // stock with Prevent shows both messages and is then not added.
                        if ((NotUnderCost) && (NotOverQty))
                        {
                            // AddItemFromItemSearch returns the index of the row it filled. The
                            // layout is switched back and GrdTrans focused before
                            // SetCurrentCellAfterItemInsert uses that index, so the cell is set on
                            // the visible, focused grid.
                            int rowIndex = this.AddItemFromItemSearch();

                            PrepareScreenLayout(ScreenLayout.TransCommon);
                            GrdTrans.Focus();

                            SetCurrentCellAfterItemInsert(rowIndex);
                        }
                    }
                }
                else
                {
                    this.tConnectionStatus.Stop();
                    MessageReturn MResponse = ShowMessage("No item selected", "Would you like to go back and choose an item?", "&Yes", "&No", true, true, false, MessageColor.Blue);
                    this.tConnectionStatus.Start();

                    // Only a Cancel reply returns to the transaction screen. Any other reply
                    // leaves the item search open so the user can pick an item.
                    if (MResponse == MessageReturn.Cancel) 
                    {
                        PrepareScreenLayout(ScreenLayout.TransCommon);
                    }
                }
            }

            //Next button on Item Details
            else if (TabControl.SelectedTab == TabPage_ItemDetails)
            {
                HandelItemDetailsOKButton();
            }

            //Next button on Sales Item Options
            else if (TabControl.SelectedTab == TabPage_TransDetails)
            {
                // This tab plays two roles depending on ShowTransDetailsFirstOnOK. When the flag
                // is true, it is a step the main screen passes through before payment or
                // confirmation. When it is false, it only edits the slip note and returns to the
                // transaction grid.
                if (this.ShowTransDetailsFirstOnOK)
                {
                    if (transType == TransType.CashInvoice)
                    {
                        PrepareScreenLayout(ScreenLayout.Receipt);
                        // Payment entry always starts on the amount-paid cell of the first
                        // payments row.
                        GrdPayments.CurrentCell = GrdPayments[cPaymentsAmountPaid.Index, 0];
                        GrdPayments.Focus();
                    }
                    else if (transType == TransType.CreditInvoice)
                    {
                        if (!RequiredFieldIsMissing())
                        {
                            // The credit-limit check runs only when adding or editing. Any other
                            // state goes back to the transaction grid. Worked case:
                            // selClientTotalOwing 1500.00 and LblTrans_Total "250.00" pass 1750.00
                            // to HasCreditLimitBeenReached. When that reports the limit reached,
                            // no layout change happens here.
                            if (transState == TransState.Add || transState == TransState.Edit)
                            {
                                //Check if client credit limit has been reached
                                if (!HasCreditLimitBeenReached(selClientTotalOwing + Convert.ToDecimal(LblTrans_Total.Text.Replace(" ", ""))))
                                {
                                    PrepareScreenLayout(ScreenLayout.TransConfirm);
                                }
                            }
                            else
                            {
                                PrepareScreenLayout(ScreenLayout.TransCommon);
                                GrdTrans.Focus();
                            }
                        }
                    }
                    else
                    {
                        PrepareScreenLayout(ScreenLayout.TransConfirm);
                    }
                }
                else
                {
                    if (this.transType == TransType.CreditInvoice || this.transType == TransType.CashInvoice
                        || this.transType == TransType.ProformaInvoice)
                    {
                        // Credit, cash and proforma invoices share invoiceSlipNote, and quotations
                        // keep their own quotationSlipNote. For any other type, the typed note is
                        // not stored by this branch before returning to the grid.
                        this.invoiceSlipNote = this.txtTransSlipNote.Text;
                    }
                    else if (transType == TransType.Quotation)
                    {
                        this.quotationSlipNote = this.txtTransSlipNote.Text;
                    }
                    
                    PrepareScreenLayout(ScreenLayout.TransCommon);
                    GrdTrans.Focus();
                }
            }

            //Next button on Sales Item Description
            else if (TabControl.SelectedTab == TabPage_Description)
            {
                // EditedFormattedValue includes any text still being edited in the description
                // cell. The fly-out text is then appended after a single space. For example, "Blue
                // paint" plus "5L tin" becomes "Blue paint 5L tin" in the current row.
                string txtAfterEmptying = this.GrdTrans[this.cDescription.Index, this.GrdTrans.CurrentRow.Index].EditedFormattedValue.ToString();
                this.GrdTrans[this.cDescription.Index, this.GrdTrans.CurrentRow.Index].Value = txtAfterEmptying + " " + this.txtFlyOutDescription.Text;
                PrepareScreenLayout(ScreenLayout.TransCommon);
                GrdTrans.Focus();
            }

            //Next button on Sales Main
            else if (TabControl.SelectedTab == TabPage_TransMain)
            {
                // Each transaction type below repeats the same first test for an empty grid, then
                // applies its own client, recurring and credit-limit rules before moving on to the
                // details, receipt or confirm screen.
                if (transType == TransType.CashInvoice)
                {
                    if (isRecurringTrans)
                    {
                        // A grid with exactly one row whose description cell in row 0 is blank
                        // counts as an empty transaction. Two or more rows pass this test even
                        // when row 0 is blank. The single & evaluates both sides.
                        if (GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("Nothing to save", "You have not specified anything to save.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            tConnectionStatus.Start();
                        }

                        else
                        {
                            // A recurring cash transaction is handed to HandleRecurringOKButton
                            // and never reaches the payments screen from here.
                            HandleRecurringOKButton();
                        }
                    }

                    else
                    {
                        if (GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("Nothing to sell", "You have not specified anything to sell.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            tConnectionStatus.Start();
                            GrdTrans.Focus();
                        }

                        else
                        {
                            // With ShowTransDetailsFirstOnOK set, the details tab is shown first,
                            // and its own Next branch later opens the receipt screen for cash
                            // invoices.
                            if (this.ShowTransDetailsFirstOnOK)
                            {
                                ShowTransDetailsScreen();
                            }
                            else
                            {
                                PrepareScreenLayout(ScreenLayout.Receipt);
                                GrdPayments.CurrentCell = GrdPayments[cPaymentsAmountPaid.Index, 0];
                                GrdPayments.Focus();
                            }
                        }
                    }
                }

                else if (transType == TransType.CreditInvoice)
                {
                    // For credit invoices, the order of tests matters: empty grid, then no client,
                    // then walk-in client, and only then the recurring or credit-limit path. A
                    // credit invoice therefore cannot proceed without a named client.
                    if (GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        tConnectionStatus.Stop();
                        ShowMessage("Nothing to sell", "You have not specified anything to sell.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                        GrdTrans.Focus();
                    }

                    else if (clientID_Invoice == 0)
                    {
                        // A clientID_Invoice of 0 is treated as no client chosen. The user is
                        // offered the client search instead of being allowed to continue.
                        tConnectionStatus.Stop();
                        MessageReturn MResponse = ShowMessage("Choose a Client", "Do you want to Search for a client?", "&Search", "&Cancel", true, true, false, MessageColor.Blue);
                        tConnectionStatus.Start();

                        if (MResponse == MessageReturn.OK)
                        {
                            // PerformClick opens the client search through its own button handler.
                            // The all-clients-or-regulars option is then ticked after that handler
                            // has run.
                            BtnTrans_ClientSearch.PerformClick();
                            this.OptClientSearch_AllClients_OrRegulars.Checked = true;
                        }
                    }

                    ///If selected client is a walk in then should not be able to proceed
                    else if (GetClientState(clientID_Invoice) == "WalkIn")
                    {
                        // The walk-in test compares the text returned by GetClientState with
                        // "WalkIn" using ordinary case-sensitive equality.
                        tConnectionStatus.Stop();
                        MessageReturn MResponse = ShowMessage("Cannot use a Walk-In", "Do you want to Search for a client?", "&Search", "&Cancel", true, true, false, MessageColor.Blue);
                        tConnectionStatus.Start();

                        if (MResponse == MessageReturn.OK)
                        {
                            BtnTrans_ClientSearch.PerformClick();
                            this.OptClientSearch_AllClients_OrRegulars.Checked = true;
                        }
                    }

                    else
                    {
                        // A recurring credit invoice goes straight to HandleRecurringOKButton and
                        // skips the credit-limit check that non-recurring ones pass through below.
                        if (isRecurringTrans)
                        {
                            HandleRecurringOKButton();
                        }

                        else
                        {
                            // The prospective balance is the client's current owing plus this
                            // invoice's total with spaces removed. Only when
                            // HasCreditLimitBeenReached returns false does the flow continue to
                            // the details or confirm screen.
                            if (!HasCreditLimitBeenReached(selClientTotalOwing + Convert.ToDecimal(LblTrans_Total.Text.Replace(" ", ""))))
                            {
                                if (this.ShowTransDetailsFirstOnOK)
                                {
                                    this.ShowTransDetailsScreen();
                                }
                                else
                                {
                                    PrepareScreenLayout(ScreenLayout.TransConfirm);
                                }
                            }
                        }
                    }
                }

                else if (transType == TransType.Quotation)
                {
                    // Quotations require items but no client, so there is no client or walk-in
                    // check before continuing.
                    if (GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        tConnectionStatus.Stop();
                        ShowMessage("No items added", "Please add some items to the grid then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                        GrdTrans.Focus();
                    }
                    else
                    {
                        if (this.ShowTransDetailsFirstOnOK)
                        {
                            ShowTransDetailsScreen();
                        }
                        else
                        {
                            PrepareScreenLayout(ScreenLayout.TransConfirm);
                        }
                    }
                }

                else if (transType == TransType.ProformaInvoice)
                {
                    if (GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        tConnectionStatus.Stop();
                        ShowMessage("No items added", "Please add some items to the grid then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                        GrdTrans.Focus();
                    }
                    else if (clientID_Invoice == 0)
                    {
                        tConnectionStatus.Stop();
                        MessageReturn MResponse = ShowMessage("Choose a Client", "Do you want to Search for a client?", "&Search", "&Cancel", true, true, false, MessageColor.Blue);
                        tConnectionStatus.Start();

                        // In the no-client case, the proforma, IBT and sales-order branches only
                        // open the client search. Unlike the walk-in case and the credit-invoice
                        // branch, they do not tick the all-clients-or-regulars option.
                        if (MResponse == MessageReturn.OK) { BtnTrans_ClientSearch.PerformClick(); }
                    }

                    ///If selected client is a walk in then should not be able to proceed
                    else if (GetClientState(clientID_Invoice) == "WalkIn")
                    {
                        tConnectionStatus.Stop();
                        MessageReturn MResponse = ShowMessage("Cannot use a Walk-In", "Do you want to Search for a client?", "&Search", "&Cancel", true, true, false, MessageColor.Blue);
                        tConnectionStatus.Start();

                        if (MResponse == MessageReturn.OK)
                        {
                            BtnTrans_ClientSearch.PerformClick();
                            this.OptClientSearch_AllClients_OrRegulars.Checked = true;
                        }
                    }

                    else
                    {
                        if (this.ShowTransDetailsFirstOnOK)
                        {
                            this.ShowTransDetailsScreen();
                        }
                        else
                        {
                            PrepareScreenLayout(ScreenLayout.TransConfirm);
                        }
                    }
                }

                else if (transType == TransType.IBT)
                {
                    // IBT follows the same sequence as proforma and sales order: empty grid, no
                    // client, walk-in client, then the details or confirm screen.
                    if (GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        tConnectionStatus.Stop();
                        ShowMessage("No items added", "Please add some items to the grid then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                        GrdTrans.Focus();
                    }
                    else if (clientID_Invoice == 0)
                    {
                        tConnectionStatus.Stop();
                        MessageReturn MResponse = ShowMessage("Choose a Client", "Do you want to Search for a client?", "&Search", "&Cancel", true, true, false, MessageColor.Blue);
                        tConnectionStatus.Start();

                        if (MResponse == MessageReturn.OK) { BtnTrans_ClientSearch.PerformClick(); }
                    }

                    ///If selected client is a walk in then should not be able to proceed
                    else if (GetClientState(clientID_Invoice) == "WalkIn")
                    {
                        tConnectionStatus.Stop();
                        MessageReturn MResponse = ShowMessage("Cannot use a Walk-In", "Do you want to Search for a client?", "&Search", "&Cancel", true, true, false, MessageColor.Blue);
                        tConnectionStatus.Start();

                        if (MResponse == MessageReturn.OK)
                        {
                            BtnTrans_ClientSearch.PerformClick();
                            this.OptClientSearch_AllClients_OrRegulars.Checked = true;
                        }
                    }

                    else
                    {
                        if (this.ShowTransDetailsFirstOnOK)
                        {
                            this.ShowTransDetailsScreen();
                        }
                        else
                        {
                            PrepareScreenLayout(ScreenLayout.TransConfirm);
                        }
                    }
                }

                else if (this.transType == TransType.SalesOrder)
                {
                    if (GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        tConnectionStatus.Stop();
                        ShowMessage("No items added", "Please add some items to the grid then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                        GrdTrans.Focus();
                    }
                    else if (clientID_Invoice == 0)
                    {
                        tConnectionStatus.Stop();
                        MessageReturn MResponse = ShowMessage("Choose a Client", "Do you want to Search for a client?", "&Search", "&Cancel", true, true, false, MessageColor.Blue);
                        tConnectionStatus.Start();

                        if (MResponse == MessageReturn.OK) { BtnTrans_ClientSearch.PerformClick(); }
                    }

                    ///If selected client is a walk in then should not be able to proceed
                    else if (GetClientState(clientID_Invoice) == "WalkIn")
                    {
                        tConnectionStatus.Stop();
                        MessageReturn MResponse = ShowMessage("Cannot use a Walk-In", "Do you want to Search for a client?", "&Search", "&Cancel", true, true, false, MessageColor.Blue);
                        tConnectionStatus.Start();

                        if (MResponse == MessageReturn.OK)
                        {
                            BtnTrans_ClientSearch.PerformClick();
                            this.OptClientSearch_AllClients_OrRegulars.Checked = true;
                        }
                    }

                    else
                    {
                        if (this.ShowTransDetailsFirstOnOK)
                        {
                            this.ShowTransDetailsScreen();
                        }
                        else
                        {
                            PrepareScreenLayout(ScreenLayout.TransConfirm);
                        }
                    }
                }
            }

            //Next button on Sales Invoice Search
            else if (TabControl.SelectedTab == TabPage_TransSearch)
            {
                // In Add state this tab is where a document or client is picked for a return,
                // receipt or deposit refund. SearchBookmarks reopens a saved bookmark, and the
                // recurring case handles anything else.
                if (transState == TransState.Add)
                {
                    if (transType == TransType.CashRefund)
                    {
                        // RowCount above zero guards the reads below, but the document actually
                        // used is the one in GrdTransSearch's current-cell row, not necessarily a
                        // selected row.
                        if (GrdTransSearch.RowCount > 0)
                        {
                            // The unit-price column of the return grid is shown only when
                            // allow_Item_UserOverride is set, so prices can be changed only under
                            // that setting.
                            cTransReturnUnitPrice.Visible = allow_Item_UserOverride;

                            // With customReturnItems, the return grid accepts typed product codes
                            // and new rows, in addition to the lines loaded from the original
                            // sale.
                            if (customReturnItems)
                            {
                                this.cTransReturnProductCode.ReadOnly = false;
                                this.grdTransReturn.AllowUserToAddRows = true;
                            }

                            this.lblStatementNote.Visible = false;
                            this.txtStatementNote.Visible = false;

                            this.GetFirstPaymentMethod(this.btnReturnMethod);
                            this.lblReturnMethod.Visible = true;
                            this.btnReturnMethod.Visible = true;

                            // The return grid is emptied and the layout painted before the
                            // original document's lines are loaded. This way no lines from an
                            // earlier return remain when LoadSelectedTrans fills it.
                            this.grdTransReturn.Rows.Clear();
                            this.PrepareScreenLayout(ScreenLayout.TransReturnSelectedTrans);
                            Application.DoEvents();

                            // The original document number becomes relatedNo and feeds both
                            // queries below. The client ID, number and name become the return's
                            // client fields, which the TransReturn Next branch later uses for the
                            // notification and printing.
                            this.relatedNo = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
                            this.clientID_Return = Convert.ToInt32(GrdTransSearch[cTransSearchClientID.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
                            this.clientNumber_Return = GrdTransSearch[cTransSearchClientNumber.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();
                            this.clientName_Return = GrdTransSearch[cTransSearchClientName.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();

                            // The item query keeps only lines whose RelCashRefundQtys differs from
                            // Qty. A line sold as 5 and already refunded 5 is left out, while one
                            // refunded 2 of 5 still appears. Both queries are limited to the
                            // current companyID.
                            string queryTrans = string.Format("SELECT Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, SalesRep FROM cash_sales WHERE CompanyID = {0} AND TransID = {1}", this.companyID, this.relatedNo);
                            string queryItems = string.Format("SELECT * FROM cash_sales_items WHERE CompanyID = {0} AND RelatedID = {1} AND RelCashRefundQtys <> Qty", this.companyID, this.relatedNo);
                            this.LoadSelectedTrans(this.relatedNo, queryItems, queryTrans);

                            // Focus is moved only if the return grid is visible after loading.
                            // Custom items put the cursor on the product-code cell of row 0.
                            // Otherwise it goes to the first qty-to-return cell when any lines
                            // were loaded. With no lines and no custom items, focus is left where
                            // it is.
                            if (this.grdTransReturn.Visible)
                            {
                                if (this.customReturnItems)
                                {
                                    this.grdTransReturn.CurrentCell = this.grdTransReturn[this.cTransReturnProductCode.Index, 0];
                                    this.grdTransReturn.Focus();
                                }
                                else if (this.grdTransReturn.RowCount > 0)
                                {
                                    this.grdTransReturn.CurrentCell = this.grdTransReturn[this.cTransReturnQtyToReturn.Index, 0];
                                    this.grdTransReturn.Focus();
                                }
                            }
                        }
                        else
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            tConnectionStatus.Start();
                        }
                    }

                    else if (transType == TransType.CreditNote)
                    {
                        if (GrdTransSearch.RowCount > 0)
                        {
                            // The credit-note path mirrors the cash-refund one with these
                            // differences: a blank statement note replaces the return method, the
                            // totals labels are zeroed, and mainClientID_Return is looked up
                            // through GetMainClientID.
                            this.lblStatementNote.Visible = true;
                            this.txtStatementNote.Text = string.Empty;
                            this.txtStatementNote.Visible = true;
                            this.lblReturnMethod.Visible = false;
                            this.btnReturnMethod.Visible = false;

                            this.PrepareScreenLayout(ScreenLayout.TransReturnSelectedTrans);

                            lblTransReturnTotalIncl.Text = "0.00";
                            this.lblTransReturnTotQty.Text = "0";
                            this.lblTransReturnTotVat.Text = "0.00";
                            this.LblNavBar_Title.Text = "Credit Note";

                            this.grdTransReturn.Rows.Clear();
                            Application.DoEvents();

                            this.relatedNo = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
                            this.clientID_Return = Convert.ToInt32(GrdTransSearch[cTransSearchClientID.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
                            this.clientNumber_Return = GrdTransSearch[cTransSearchClientNumber.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();
                            this.clientName_Return = GrdTransSearch[cTransSearchClientName.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();
                            this.mainClientID_Return = this.GetMainClientID(this.clientID_Return);
                            // These queries read credit_sales and credit_sales_items. Lines whose
                            // RelCreditNoteQtys equals Qty are excluded, so fully credited lines
                            // cannot be credited again from here.
                            string queryTrans = string.Format("SELECT Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, SalesRep FROM credit_sales WHERE CompanyID = {0} AND TransID = {1}", this.companyID, this.relatedNo);
                            string queryItems = string.Format("SELECT * FROM credit_sales_items WHERE CompanyID = {0} AND RelatedID = {1} AND RelCreditNoteQtys <> Qty", this.companyID, this.relatedNo);

                            if (this.customReturnItems)
                            {
                                this.cTransReturnProductCode.ReadOnly = false;
                                this.grdTransReturn.AllowUserToAddRows = true;
                            }

                            this.LoadSelectedTrans(this.relatedNo, queryItems, queryTrans);

                            if (this.grdTransReturn.Visible)
                            {
                                // For credit notes, the unit-price column's visibility is set
                                // after loading and only when the grid is visible. The cash-refund
                                // path sets it before loading.
                                this.cTransReturnUnitPrice.Visible = this.allow_Item_UserOverride;

                                if (this.customReturnItems)
                                {
                                    this.grdTransReturn.CurrentCell = this.grdTransReturn[this.cTransReturnProductCode.Index, 0];
                                    this.grdTransReturn.Focus();
                                }
                                else if (this.grdTransReturn.RowCount > 0)
                                {
                                    this.grdTransReturn.CurrentCell = this.grdTransReturn[this.cTransReturnQtyToReturn.Index, 0];
                                    this.grdTransReturn.Focus();
                                }
                            }
                        }
                        else
                        {
                            this.tConnectionStatus.Stop();
                            ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            this.tConnectionStatus.Start();
                        }
                    }

                    else if (this.transType == TransType.IbtReturn)
                    {
                        if (this.GrdTransSearch.RowCount > 0)
                        {
                            // The IBT-return setup matches the credit note's: statement note shown
                            // and blanked, return method hidden, totals zeroed, and the main
                            // client ID looked up.
                            this.lblStatementNote.Visible = true;
                            this.txtStatementNote.Text = string.Empty;
                            this.txtStatementNote.Visible = true;
                            this.lblReturnMethod.Visible = false;
                            this.btnReturnMethod.Visible = false;

                            this.PrepareScreenLayout(ScreenLayout.TransReturnSelectedTrans);

                            this.lblTransReturnTotalIncl.Text = "0.00";
                            this.lblTransReturnTotQty.Text = "0";
                            this.lblTransReturnTotVat.Text = "0.00";
                            this.LblNavBar_Title.Text = "IBT Return";

                            this.grdTransReturn.Rows.Clear();
                            Application.DoEvents();

                            this.relatedNo = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
                            this.clientID_Return = Convert.ToInt32(GrdTransSearch[cTransSearchClientID.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
                            this.clientNumber_Return = GrdTransSearch[cTransSearchClientNumber.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();
                            this.clientName_Return = GrdTransSearch[cTransSearchClientName.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();
                            this.mainClientID_Return = this.GetMainClientID(this.clientID_Return);
                            string queryTrans = string.Format("SELECT Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, SalesRep FROM ibt WHERE CompanyID = {0} AND TransID = {1}", this.companyID, this.relatedNo);
                            // IBT returns read the ibt and ibt_items tables, dropping lines whose
                            // RelIBTreturnQtys equals Qty.
                            string queryItems = string.Format("SELECT * FROM ibt_items WHERE CompanyID = {0} AND RelatedID = {1} AND RelIBTreturnQtys <> Qty", this.companyID, this.relatedNo);
                            this.LoadSelectedTrans(this.relatedNo, queryItems, queryTrans);
                            this.cTransReturnUnitPrice.Visible = this.allow_Item_UserOverride;

                            if (this.customReturnItems)
                            {
                                this.cTransReturnProductCode.ReadOnly = false;
                                // With custom items, the qty-sold column is hidden, because typed
                                // lines have no original sale. Without custom items, the column is
                                // shown.
                                this.cTransReturnQtySold.Visible = false;
                                this.grdTransReturn.AllowUserToAddRows = true;
                            }
                            else
                            {
                                this.cTransReturnQtySold.Visible = true;
                            }

                            // Unlike the other return paths, IBT return always focuses the
                            // product-code cell of row 0, and only when lines exist, even without
                            // custom items.
                            if (this.grdTransReturn.Visible && this.grdTransReturn.RowCount > 0)
                            {
                                this.grdTransReturn.CurrentCell = this.grdTransReturn[this.cTransReturnProductCode.Index, 0];
                                this.grdTransReturn.Focus();
                            }
                        }
                        else
                        {
                            this.tConnectionStatus.Stop();
                            ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            this.tConnectionStatus.Start();
                        }
                    }

                    else if (transType == TransType.ReceiptAccount)
                    {
                        //First hold a reference to hold the information for the client
                        clientID_Receipt = Convert.ToInt32(grdClients[cClientID.Index, this.grdClients.CurrentCell.RowIndex].Value.ToString());
                        // The receipt's client comes from the current row of grdClients, the
                        // client-search grid, not from GrdTransSearch. That grid must still hold
                        // the chosen client when this tab is reached.
                        mainClientID_Receipt = Convert.ToInt32(grdClients[cMainClientID.Index, this.grdClients.CurrentCell.RowIndex].Value.ToString());
                        clientNumber_Receipt = grdClients[cClientNumber.Index, this.grdClients.CurrentCell.RowIndex].Value.ToString();
                        clientName_Receipt = grdClients[cClientName.Index, this.grdClients.CurrentCell.RowIndex].Value.ToString();

                        //Check if any transactions were selected
                        int SelectedCount = 0;
                        foreach (DataGridViewRow row in this.GrdTransSearch.Rows)
                        {
                            // EditedFormattedValue is cast to bool so a tick the user has just
                            // clicked, but not yet committed, is still counted.
                            if ((bool)GrdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                            {
                                SelectedCount++;
                            }
                        }

                        // With nothing ticked, the user may still take a payment on account. On an
                        // OK reply, the receipt screen opens with the client's full amount owing,
                        // formatted to two decimals. Any other reply stays on the search.
                        if (SelectedCount == 0)
                        {
                            tConnectionStatus.Stop();
                            MessageReturn MResponse = ShowMessage("Credit Account?", "You have not selected any transactions. \nDo you want to credit the account?", "&Yes", "&No",
                                          true, true, false, MessageColor.Blue);
                            tConnectionStatus.Start();

                            if (MResponse == MessageReturn.OK)
                            {
                                PrepareScreenLayout(ScreenLayout.Receipt);
                                BtnTotDue.Text = FormatToDecimal((GetTotOwingForSelClient(clientID_Receipt).ToString()), 2, false);
                            }
                        }

                        else
                        {
                            PrepareScreenLayout(ScreenLayout.Receipt);
                            // With at least one document ticked, the amount due is taken from the
                            // due total shown on the search screen rather than from the client's
                            // full balance.
                            BtnTotDue.Text = FormatToDecimal(lblTransSearchTotDue.Text, 2, false);
                        }
                    }
                    else if (transType == TransType.DepositRefund)
                    {
                        // Deposit refunds count highlighted rows (SelectedRows), not ticked check
                        // boxes. At least one must be highlighted before moving to the confirm
                        // screen.
                        if (GrdTransSearch.SelectedRows.Count == 0)
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("No transactions selected", "Please choose one or more transactions, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            tConnectionStatus.Start();
                        }
                        else
                        {
                            PrepareScreenLayout(ScreenLayout.TransConfirm);
                        }
                    }
                }

                else if (transState == TransState.SearchBookmarks)
                {
                    if (GrdTransSearch.RowCount > 0)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // In bookmark mode, the document type text is read from the column whose
                        // index is held by cTransSearchTotDue. It is matched case-insensitively
                        // against fixed names and the configurable proforma and quotation names.
                        // Text matching none of them leaves transType unchanged.
                        string selDocType = GrdTransSearch[cTransSearchTotDue.Index, GrdTransSearch.CurrentCell.RowIndex].EditedFormattedValue.ToString();
                        if (string.Compare(selDocType, "ibt", true) == 0)
                            transType = TransType.IBT;
                        else if (string.Compare(selDocType, "cash invoice", true) == 0)
                            transType = TransType.CashInvoice;
                        else if (string.Compare(selDocType, "account invoice", true) == 0)
                            transType = TransType.CreditInvoice;
                        else if (string.Compare(selDocType, proformaDefaultName, true) == 0)
                            transType = TransType.ProformaInvoice;
                        else if (string.Compare(selDocType, quotationDefaultName, true) == 0)
                            transType = TransType.Quotation;

                        selTransID = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString());

                        // LoadSelTrans returns an empty or null string on success. Any other text
                        // is the failure reason, shown in the red message below.
                        string msg = LoadSelTrans("bookmarks", string.Empty);

                        if (String.IsNullOrEmpty(msg))
                        {
                            // After a successful load, the bookmark ID is remembered and
                            // transState becomes Add, so the bookmarked document continues as a
                            // new transaction on the main grid.
                            selBookmarkID = selTransID;
                            this.transState = TransState.Add;
                            this.PrepareScreenLayout(ScreenLayout.TransCommon);

                            if (clientID_Invoice > 0)
                            {
                                // The search box receives at most the first 10 characters of the
                                // client button's text. For example, "Northside Traders" becomes
                                // "Northside ".
                                if (this.BtnTrans_ClientSearch.Text.Length > 10)
                                {
                                    TxtTransSearch.Text = this.BtnTrans_ClientSearch.Text.Substring(0, 10);
                                }
                                else
                                {
                                    TxtTransSearch.Text = this.BtnTrans_ClientSearch.Text;
                                }

                                // The total-owing label is refreshed only if it is already
                                // visible, and it uses the bookmarked client's ID.
                                if (LblTotalOwing.Visible)
                                {
                                    LblTotalOwing.Text = " Total owing: " + FormatToDecimal(GetTotOwingForSelClient(clientID_Invoice).ToString(), 2, true);
                                }
                            }

                            // The client price override and the totals are recalculated after
                            // loading, so the grid's totals reflect the bookmarked client.
                            GetAndSetClientPriceOverride();
                            CalcTotalDue();
                        }
                        else
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("Loading of bookmark failed.", msg, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            tConnectionStatus.Start();
                        }
                        // The wait cursor is restored on both the success and failure paths, but
                        // not when the grid is empty, since the cursor was never changed then.
                        this.Cursor = Cursors.Default;
                    }
                    
                    else
                    {
                        tConnectionStatus.Stop();
                        ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                    }
                }

                else if (transType == TransType.Recurring)
                {
                    // Recurring processing runs only when transState is neither Add nor
                    // SearchBookmarks.
                    ProcessRecurringTransactions();
                }
            }

            //Next button on Transaction return
            else if (TabControl.SelectedTab == TabPage_TransReturn)
            {
                // A blank product code in the first return row counts as nothing to return for
                // every return type, before any quantity is examined.
                if (grdTransReturn[cTransReturnProductCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Nothing to return", "You have not specified any qty's to return\n Type the qty's next to each item that you want to return then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                    this.grdTransReturn.Focus();
                }
                
                else
                {
                    if (transType == TransType.CashRefund)
                    {
                        // Cash refunds are blocked only when both the total-quantity label and the
                        // first row's qty-to-return are zero. With a total of "0" and row 0
                        // holding "2", the refund goes ahead. The single & evaluates both
                        // conversions.
                        if (Convert.ToDecimal(lblTransReturnTotQty.Text.Replace(" ","")) == 0 &
                                Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, 0].EditedFormattedValue.ToString().Replace(" ","")) == 0)
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("No Qty specified to refund", "Please specify a qty, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            tConnectionStatus.Start();
                            this.grdTransReturn.Focus();
                        }
                        else
                        {
                            //Check transaction type and do the appropriate transaction
                            string result = DoReturnTransaction(transType);

                            //Successful. Print the invoice
                            if (result[0].ToString() == "|")
                            {
                                // On success, the text after the leading "|" is the new document
                                // ID. For example, "|5123" gives 5123, which is then passed to
                                // printing.
                                int tmpTransID = Convert.ToInt32(result.Substring(1));
                                // notification pop up
                                ShowNotification("Transaction successful.", string.Format("A Cash Refund was created for `{0}`", clientName_Return), NotificationColor.Green);
                                Application.DoEvents();
                                // Only the cash-refund path opens the cash drawer. Credit notes
                                // and IBT returns print without it.
                                OpenCashDrawer();
                                // Printing runs before ClearSelectedClientVariables and
                                // ResetCommonTransVariables. Moving it after those calls would
                                // hand it whatever state they leave behind. GotoRefund then starts
                                // the next refund.
                                PrintDocumentAfterTrans(transType, tmpTransID, clientID_Return);
                                ResetPrinterOverride();
                                ClearSelectedClientVariables(transType);
                                ResetCommonTransVariables();
                                GotoRefund();
                            }

                            //Failed. Show message
                            else
                            {
                                tConnectionStatus.Stop();
                                ShowMessage("Transaction Failed.", result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                                tConnectionStatus.Start();
                            }
                        }
                    }
                    else if (transType == TransType.CreditNote)
                    {
                        // Credit notes check only the total-quantity label, unlike cash refunds,
                        // which also look at the first row's quantity.
                        if (Convert.ToDecimal(lblTransReturnTotQty.Text.Replace(" ", "")) == 0)
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("No Qty specified to return", "Please specify a qty, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            tConnectionStatus.Start();
                            this.grdTransReturn.Focus();
                        }
                        else
                        {
                            //Check transaction type and do the appropriate transaction
                            string result = DoReturnTransaction(transType);

                            //Successful. Print the invoice
                            if (result[0].ToString() == "|")
                            {
                                int tmpTransID = Convert.ToInt32(result.Substring(1));
                                // notification pop up
                                ShowNotification("Transaction successful.", "A Credit Note was created for `" + clientName_Return + "`", NotificationColor.Green);
                                Application.DoEvents();
                                PrintDocumentAfterTrans(transType, tmpTransID, clientID_Return);
                                ResetPrinterOverride();
                                ClearSelectedClientVariables(transType);
                                ResetCommonTransVariables();
                                GotoCreditNote();
                            }

                            //Failed. Show message
                            else
                            {
                                tConnectionStatus.Stop();
                                ShowMessage("Transaction Failed.", result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                                tConnectionStatus.Start();
                            }
                        }

                    }

                    else if (this.transType == TransType.IbtReturn)
                    {
                        //Check transaction type and do the appropriate transaction
                        string result = this.DoReturnTransaction(this.transType);

                        //Successful. Print the invoice
                        if (result[0].ToString() == "|")
                        {
                            // IBT returns have no quantity check before DoReturnTransaction. Once
                            // the first product code is filled, the return is attempted.
                            int tmpTransID = Convert.ToInt32(result.Substring(1));
                            // notification pop up
                            this.ShowNotification("Transaction successful.", "An IBT Return was created for `" + this.clientName_Return + "`", NotificationColor.Green);
                            Application.DoEvents();
                            this.PrintDocumentAfterTrans(transType, tmpTransID, clientID_Return);
                            this.ResetPrinterOverride();
                            this.ClearSelectedClientVariables(transType);
                            this.ResetCommonTransVariables();
                            this.GotoIBTReturn();
                        }

                        //Failed. Show message
                        else
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("Transaction Failed.", result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            tConnectionStatus.Start();
                        }
                    }
                }
            }

            //Next Button on Payout Screen
            else if (TabControl.SelectedTab == TabPage_TransPayout)
            {
                // The length test comes first and || stops there, so Convert.ToDecimal is never
                // called on empty text. Text of "0" or "0.00" is also rejected as no amount.
                if (txtPayOutAmount.Text.Length == 0 || Convert.ToDecimal(txtPayOutAmount.Text.Replace(" ","")) == 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Please provide an Amount", "You have not specified an Amount for this payout.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                    txtPayOutAmount.Focus();
                }

                else if (btnPayOutReason.Text.Length == 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Please provide a Reason", "You have not specified a Reason for this payout.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                    // A reason is required after the amount, and focus is put on the reason button
                    // so the user can pick one.
                    btnPayOutReason.Focus();
                }

                //Add new Payout
                else HandleNewPayoutOKButton();

            }

            //Next Button on MainMenu while payment screen(Next button will be visible)
            else if (TabControl.SelectedTab == TabPage_MainMenu)
            {
                // Leaving the main menu through Next resets the Previous button's text and image,
                // rebuilds the transaction menu with CreateTransMenu(false), and hides Next again.
                this.BtnNavBar_Previous.Text = "Prev";
                this.BtnNavBar_Previous.Image = Sales.Properties.Resources.Previous;
                CreateTransMenu(false);

                //Hide Ok button
                BtnNavBar_Next.Visible = false;
            }

            //Next Button on User Login
            else if (TabControl.SelectedTab == TabPage_UserLogin)
            {
                // Login checking is left entirely to VerifyUserLogin.
                VerifyUserLogin();
            }

            //Next button clicked on Send E-mail Screen
            else if (TabControl.SelectedTab == TabPage_EmailTo)
            {
                // A recipient is required before the internet check, and both must pass before
                // anything is sent.
                if (TxtEmailTo.Text.Length == 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("No recipient", "Please provide a recipient in the To: box, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                }

                else if (!IsConnectedToInternet)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Check internet connection", "You are not connected to the internet to send the e-mail.\nConnect and try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                }

                //User needs to send the E-mail
                else
                {
                    // The layout is chosen before SendEmail runs. If the e-mail screen was opened
                    // from the selected-transaction options, that screen is restored with its
                    // print button focused; otherwise the transaction grid is shown.
                    if (this.previousScreenLayout == ScreenLayout.SelectedTransOptions)
                    {
                        PrepareScreenLayout(ScreenLayout.SelectedTransOptions);
                        this.BtnTransPrint.Focus();
                    }
                    else
                    {
                        PrepareScreenLayout(ScreenLayout.TransCommon);
                    }

                    //Pass the e-mail info including the PDF attachment
                    SendEmail(false);
                }
            }

            //Next Button on Add Receipt
            else if (TabControl.SelectedTab == TabPage_AddReceipt)
            {
                if (transType == TransType.CashInvoice)
                {
                    //If total value of paid entered is less then the Trans Total Value then
                    if (Convert.ToDecimal(lblTotDifference.Text.Replace(" ", "")) > 0
                        || Convert.ToDecimal(lblTotDifference.Text.Replace(" ", "")) == Convert.ToDecimal(BtnTotDue.Text.Replace(" ", "")))
                    {
                        // A positive difference means the payments fall short. The second test
                        // also stops the sale when the difference equals the full amount due,
                        // which catches a zero or negative due amount that the first test alone
                        // would let through. Worked case: due 100.00 and difference 40.00 is
                        // blocked.
                        tConnectionStatus.Stop();
                        ShowMessage("Amount paid is less than total due", string.Format("You need another {0} to pay for the total of {1}", lblTotDifference.Text.Trim(), LblTrans_Total.Text.Trim()), "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();

                        // The payments cell moves up one row when the current row is not the
                        // first. On the first row, an Up keystroke is sent instead. Either way,
                        // the grid is focused afterwards.
                        if (GrdPayments.CurrentRow.Index > 0)
                            GrdPayments.CurrentCell = GrdPayments[cPaymentsAmountPaid.Index, GrdPayments.CurrentRow.Index - 1];
                        else
                            SendKeys.Send("{UP}");

                        GrdPayments.Focus();
                    }

                    //Otherwise proceed
                    else if (!RequiredFieldIsMissing())
                    {
                        // In Add state, a new cash invoice is saved. In Edit state, the existing
                        // one is updated.
                        if (this.transState == TransState.Add)
                        {
                            //Assign total paid variable to use in if-cond inside database transaction
                            decimal TotalPaid = CalcTotPaid();

                            // The result string follows the "|ID" success convention used
                            // throughout this method.
                            string result = AddTransaction(transType);
                            if (result[0].ToString() == "|")
                            {
                                int tmpTransID = Convert.ToInt32(result.Substring(1));
                                // notification pop up
                                ShowNotification("Transaction successful.", string.Format("A Cash invoice was created for `{0}`", BtnTrans_ClientSearch.Text), NotificationColor.Green);
                                Application.DoEvents();
                                OpenCashDrawer();
                                // The type, ID, client, total and amount due are copied before
                                // VoidCommonTransaction and ClearSelectedClientVariables run. This
                                // way the change calculation and printing below use the sale just
                                // saved, whatever those calls reset.
                                TransType saveTransType = TransType.CashInvoice;
                                int saveTransID = tmpTransID;
                                int saveClientID = clientID_Invoice;
                                decimal saveTransTotal = Convert.ToDecimal(LblTrans_Total.Text.Replace(" ", ""));
                                decimal saveToTDue = Convert.ToDecimal(BtnTotDue.Text.Replace(" ", ""));

                                VoidCommonTransaction();
                                ClearSelectedClientVariables(saveTransType);
                                PrepareScreenLayout(ScreenLayout.TransCommon);
                                // The grid is reset to its first cell, ready for the next sale,
                                // before the change display and printing.
                                GrdTrans.CurrentCell = GrdTrans[0, 0];
                                GrdTrans.Focus();

                                //print screen will ask if we need to change
                                if ((TotalPaid > saveTransTotal) || (saveToTDue < 0))
                                {
                                    // When the customer paid more, or the amount due went
                                    // negative, the subtotal and VAT labels are hidden and the
                                    // total label shows the change instead. For example, a total
                                    // of 95.00 with 100.00 paid shows 5.00, and a due of -12.50
                                    // shows 12.50.
                                    LblSubTotal_Label.Visible = false;
                                    LblTrans_SubTotal.Visible = false;
                                    LblTotVAT_Label.Visible = false;
                                    LblTrans_TotalVat.Visible = false;
                                    LblTotal_Label.Text = TotDueLabel_Change;
                                    if (saveToTDue < 0) LblTrans_Total.Text = (saveToTDue * -1).ToString(); //just to be sure
                                    else LblTrans_Total.Text = (TotalPaid - saveTransTotal).ToString();
                                }
                                // Printing uses the saved copies, not the live fields cleared
                                // above.
                                PrintDocumentAfterTrans(saveTransType, saveTransID, saveClientID);
                                ResetPrinterOverride();
                            }
                            else
                            {
                                tConnectionStatus.Stop();
                                ShowMessage("Transaction failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                                tConnectionStatus.Start();
                            }
                        }
                        else if (this.transState == TransState.Edit)
                        {
                            // The update writes to cash_sales and reuses selTransID, the document
                            // being edited, for printing. The form then returns to the
                            // cash-invoice search in Search state.
                            string result = UpdateTrans("cash_sales", 0);
                            if (result[0].ToString() == "|")
                            {
                                // notification pop up
                                ShowNotification("Update successful.", "A cash invoice was updated for `" + BtnTrans_ClientSearch.Text + "`", NotificationColor.Green);
                                Application.DoEvents();
                                PrintDocumentAfterTrans(transType, selTransID, clientID_Invoice);
                                VoidCommonTransaction();
                                ClearSelectedClientVariables(transType);
                                transState = TransState.Search;
                                PrepareScreenLayout(ScreenLayout.TransSearch);
                                Prev_CashInvoices();
                                ResetPrinterOverride();
                            }
                            else
                            {
                                tConnectionStatus.Stop();
                                ShowMessage("Update failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                                tConnectionStatus.Start();
                            }
                        }
                    }
                }
                
                else if (transType == TransType.ReceiptAccount)
                {
                    // relatedNo is passed to DoTrans_AccReceipt as is. The receipt's client comes
                    // from the *_Receipt fields set on the search tab.
                    string result = DoTrans_AccReceipt(relatedNo);
                    //Successful. Print the invoice
                    if (result[0].ToString() == "|")
                    {
                        int tmpTransID = Convert.ToInt32(result.Substring(1));
                        // notification pop up
                        ShowNotification("Transaction Successful", "The Receipt(s) was created for " + clientName_Receipt, NotificationColor.Green);
                        Application.DoEvents();
                        // The receipt's type, ID and client are saved before ResetPaymentScreen,
                        // ClearSelectedClientVariables and GotoReceipt run, so the final print
                        // call gets the values of the receipt just saved.
                        TransType saveTransType = TransType.ReceiptAccount;
                        int saveTransID = tmpTransID;
                        int saveClientID = clientID_Receipt;

                        ResetPaymentScreen();
                        ClearSelectedClientVariables(saveTransType);
                        GotoReceipt(); 
                        ResetPrinterOverride();
                        PrintDocumentAfterTrans(saveTransType, saveTransID, saveClientID); 
                    }

                    //Failed. Show message
                    else
                    {
                        tConnectionStatus.Stop();
                        ShowMessage("Transaction Failed", "Error message: " + result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                        tConnectionStatus.Start();
                    }
                }

            }

            //Next Button on Journal Screen
            else if (TabControl.SelectedTab == TabPage_TransJournal)
            {
                // As on the payout screen, the length check short-circuits the decimal conversion,
                // and a zero amount is rejected the same way as an empty one.
                if (TxtJnlAmount.Text.Length == 0 || Convert.ToDecimal(TxtJnlAmount.Text.Replace(" ","")) == 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Empty Amount", "Please specify an amount, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                    TxtJnlAmount.Focus();
                }

                else if (TxtJnlReason.Text.Length == 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Empty Reason", "Please specify a Reason, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                    TxtJnlReason.Focus();
                }

                else 
                {
                    // The journal's client comes from clientID_Journal and clientName_Journal,
                    // which were set when the journal was started from the client search.
                    string result = DoTrans_Journal();
                    //Successful. Print the invoice
                    if (result[0].ToString() == "|")
                    {
                        int tmpTransID = Convert.ToInt32(result.Substring(1));
                        // notification pop up
                        ShowNotification("Transaction Successful", "The Journal was created for " + clientName_Journal, NotificationColor.Green);
                        Application.DoEvents();
                        PrintDocumentAfterTrans(transType, tmpTransID, clientID_Journal);
                        ClearJournalDetials();
                        ClearSelectedClientVariables(transType);
                        GotoJournal();
                        ResetPrinterOverride();
                    }

                    //Failed. Show message
                    else
                    {
                        tConnectionStatus.Stop();
                        ShowMessage("Transaction Failed", "Error message: " + result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                        tConnectionStatus.Start();
                    }
                }

            }

            //Next button clicked on Password Screen
            else if (TabControl.SelectedTab == TabPage_Password)
            {
                ///Perform necessary action
                if (txtPassword.Text == priceOverridePassword)
                {
                    // The isPasswordCorrect flag and the passwordOverrideReason set before this
                    // screen decide what the correct password unlocks. A price change reopens the
                    // current grid cell for editing, and a removal deletes the current item.
                    isPasswordCorrect = true;
                    PrepareScreenLayout(ScreenLayout.TransCommon);

                    if (passwordOverrideReason == PasswordOverrideReason.PriceChange)
                    {
                        GrdTrans.BeginEdit(true);
                    }
                    else if (passwordOverrideReason == PasswordOverrideReason.RemoveItemFromGrid)
                    {
                        //Determine pos in grid
                        int tmpPos = 0;
                        // When the cursor sits on the grid's new-row placeholder, the item above
                        // it is the target. For example, with three items in rows 0 to 2 and the
                        // cursor on new row 3, tmpPos is 2.
                        if (this.GrdTrans.CurrentRow.Index == this.GrdTrans.NewRowIndex)
                            tmpPos = GrdTrans.CurrentRow.Index - 1;
                        else
                            tmpPos = GrdTrans.CurrentRow.Index;

                        // The removal is logged with the item code, description, cost price and
                        // product ID only when the target row has an item code.
                        // RemoveSelectedGridItem runs either way.
                        if (this.GrdTrans[cItemCode.Index, tmpPos].EditedFormattedValue.ToString().Length > 0)
                        {
                            LogEvent(this.companyID, 0, 0, 0,
                                string.Format("Item: {0} - {1} -> was removed by user using override password.",
                                this.GrdTrans[cItemCode.Index, tmpPos].EditedFormattedValue.ToString(),
                                this.GrdTrans[this.cDescription.Index, tmpPos].EditedFormattedValue.ToString()),
                                this.currentUserName, this.GetComputerName(), Convert.ToDecimal(this.GrdTrans[this.cCostPrice.Index, tmpPos].EditedFormattedValue.ToString()),
                                Convert.ToInt32(this.GrdTrans[this.cProductID.Index, tmpPos].EditedFormattedValue.ToString()), 0);
                        }

                        RemoveSelectedGridItem();
                    }
                }
                else
                {
                    // A wrong password clears the box, shows the error and stays on this screen,
                    // so the user can try again.
                    isPasswordCorrect = false;
                    txtPassword.Text = string.Empty;
                    lblPasswordError.Visible = true;
                    lblPasswordError.Text = "Wrong password! Please provide the correct password.";
                }
            }

            //Next button on Discount Screen
            else if (TabControl.SelectedTab == TabPage_Discount)
            {
                // The discount is applied first, then the transaction grid is shown with no
                // further checks.
                GiveDiscount();
                PrepareScreenLayout(ScreenLayout.TransCommon);
            }

            //Next Button on Deposit Screen
            else if (TabControl.SelectedTab == TabPage_Deposit)
            {
                // Deposit fields are checked in a fixed order: amount, client, contact number,
                // then ID or reference. Each failure focuses the field at fault and stops there.
                if (txtDeposit_Amount.Text.Length == 0 || Convert.ToDecimal(txtDeposit_Amount.Text.Replace(" ", "")) == 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Please provide an Amount", "You have not specified an Amount for this deposit.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                    txtDeposit_Amount.Focus();
                }

                else if (BtnDeposit_ChooseClient.Text == "Choose a Client")
                {
                    // The client button still showing its "Choose a Client" caption is taken to
                    // mean no client was picked.
                    tConnectionStatus.Stop();
                    ShowMessage("Please provide a Name", "You have not specified a Name for this deposit.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                    BtnDeposit_ChooseClient.Focus();
                }

                else if (txtDeposit_ContactNo.Text.Length == 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Please provide a Contact #", "You have not specified a Contact # for this deposit.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                    txtDeposit_ContactNo.Focus();
                }

                else if (txtDeposit_IDNo.Text.Length == 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Please provide an ID or Reference #", "You have not specified an ID/Ref for this deposit.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                    txtDeposit_IDNo.Focus();
                }

                //Add
                else HandleNewDepositOKButton(false);
            }

            //Next button on Sales Invoice Confirm
            else if (TabControl.SelectedTab == TabPage_TransConfirm)
            {
                // Every confirmable type except deposit refunds must pass RequiredFieldIsMissing
                // before its handler runs.
                switch (transType)
                {
                    case TransType.CreditInvoice:
                        if (!RequiredFieldIsMissing())
                        {
                            HandleAccountInvoiceOKButton();
                        }
                        break;

                    case TransType.Quotation:
                        if (!RequiredFieldIsMissing())
                        {
                            HandleQuotationOK();
                        }
                        break;

                    case TransType.ProformaInvoice:
                        if (!RequiredFieldIsMissing())
                        {
                            HandleProformaOK();
                        }
                        break;

                    case TransType.SalesOrder:
                        if (!RequiredFieldIsMissing())
                        {
                            HandleSalesOrderOK();
                        }
                        break;

                    case TransType.IBT:
                        if (!RequiredFieldIsMissing())
                        {
                            this.Handle_IBT_OK();
                        }
                        break;

                    case TransType.DepositRefund:
                        // Deposit refunds skip the required-field check and reuse the deposit
                        // handler with true. The deposit tab calls the same handler with false.
                        this.HandleNewDepositOKButton(true);
                        break;

                    //Should not evaluate to (default) because case TransType.CashInvoice
                    //is handled in other screen PAGE = AddReceipt
                    default:
                        break;            
                }
            }
        }
    }
}
