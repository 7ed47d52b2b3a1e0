/*
 * Finishes the OK action for account invoices, quotations, pro formas and IBTs on the main sales
 * form, then resets the entry screen. Each handler branches on CurrTransState: the add state calls
 * AddTransaction and the edit state calls UpdateTrans. Both results are read the same way: a
 * leading "|" means success, and any other text is an error message. On success the handler shows
 * a notification, prints through Rightflyout while clientID_Invoice still holds the client, resets
 * the printer override, then calls VoidTransaction_Invoice to blank the form state the handlers
 * share. After an add, account invoices go back to client search and the other types reopen a
 * blank entry grid; every edit goes back to the previous transaction list.
 */
using System;
using System.Windows.Forms;

namespace Program
{
    public partial class frmMain
    {
        /// <summary>
        /// Clears the client, grid, totals, custom fields and receipt/split-payment state so the
        /// next transaction starts blank. The slip note is reset to the configured default, and
        /// override rules go back to normal with a value of zero.
        /// </summary>
        public void VoidTransaction_Invoice()
        {
            // The client fields are reset first. The handlers pass clientID_Invoice to printing,
            // which is why they call this method only after printing has run.
            clientID_Invoice = 0;
            clientName_Invoice = string.Empty;
            // During entry the search button shows the selected client, since the handlers quote
            // btnClientSearch.Text in their notifications. Restoring its label also removes the
            // old client's name.
            btnClientSearch.Text = btnClientSearch_Label;

            lblTotalOwing.Text = " Total owing: ";

            grdTrans.Rows.Clear();
            lblTransSlipNote.Text = confSlipNote;

            // The three total labels go back to "0.00" to match the grid that was just emptied.
            lblSubTotal.Text = "0.00";
            lblTotal.Text = "0.00";
            lblTotVat.Text = "0.00";

            relatedNo = 0;

            // The flyout's delivery address and six custom text fields are emptied so their values
            // do not carry into the next transaction.
            Rightflyout.txtDeliveryAddress.Text = string.Empty;
            Rightflyout.txtCustom1.Text = string.Empty;
            Rightflyout.txtCustom2.Text = string.Empty;
            Rightflyout.txtCustom3.Text = string.Empty;
            Rightflyout.txtCustom4.Text = string.Empty;
            Rightflyout.txtCustom5.Text = string.Empty;
            Rightflyout.txtCustom6.Text = string.Empty;

            Rightflyout.lblTotDue.Text = "0.00";

            // The receipt controls return to single-payment mode: paid-in-full is shown and
            // unticked, the amount box is enabled and empty, and btnReceiptMethod is handed to
            // GetFirstPaymentMethod.
            Rightflyout.chkPaidInFull.Visible = true;
            Rightflyout.chkPaidInFull.Checked = false;
            Rightflyout.txtAmountPaid.Enabled = true;
            Rightflyout.txtAmountPaid.Text = string.Empty;
            GetFirstPaymentMethod(Rightflyout.btnReceiptMethod);

            Rightflyout.txtReceiptStatementNote.Text = string.Empty;

            // The split-payment controls are hidden, and their list and total are cleared.
            // btnSplitReceipt stays visible so a split can be started again.
            Rightflyout.btnClearReceiptList.Visible = false;
            Rightflyout.lblSplitTotPaid.Visible = false;
            Rightflyout.lblSplitTotPaid_Label.Visible = false;
            Rightflyout.grdPayments.Visible = false;

            Rightflyout.grdPayments.Rows.Clear();
            Rightflyout.lblSplitTotPaid.Text = "0.00";
            Rightflyout.btnSplitReceipt.Visible = true;

            Rightflyout.btnClose.Visible = false;

            // Any override left from the finished transaction is dropped, so the next one starts
            // with the normal rule and a value of zero.
            OverrideRule = overrideRules.normal;
            OverrideValue = 0;
        }

        /// <summary>
        /// Saves or updates an account invoice, depending on CurrTransState; in any other state the
        /// method does nothing. A successful add ends on the client search layout, with
        /// SearchForClients reloading the client list. A successful edit ends on the transaction
        /// search layout, with the account invoice list reloaded.
        /// </summary>
        public void HandleAccountInvoiceOKButton()
        {
            if (CurrTransState == transState.add)
            {
                int newid = 0;
                string addResult = AddTransaction(transType.acc_inv);
                // AddTransaction returns "|" followed by the new ID on success; any other text is
                // the error message shown to the user. An empty return string would throw here,
                // because addResult[0] is read before anything else.
                if (addResult[0].ToString() == "|")
                {
                    // The text after the leading "|" must parse as an integer, or Convert.ToInt32
                    // throws.
                    newid = Convert.ToInt32(addResult.Substring(1));
                    ShowNotification("Transaction successful.", string.Format("An Account invoice was created for `{0}`", btnClientSearch.Text), NotificationColor.Green);

                    // Lets the success notification paint before printing starts.
                    Application.DoEvents();

                    // Printing uses the new ID and must happen before VoidTransaction_Invoice
                    // clears clientID_Invoice.
                    Rightflyout.PrintDocumentAfterTrans(CurrTransType, newid, clientID_Invoice, companyID);
                    // Clears any one-off printer choice so later documents go back to the normal
                    // printer.
                    Rightflyout.ResetPrinterOverride();

                    // Clearing happens only on success, so after a failure the entered lines stay
                    // on screen to be corrected.
                    VoidTransaction_Invoice();
                    // The layout is set before SetButtonBarState so the button bar matches the
                    // client search screen.
                    CurrScreenLayout = screenLayout.ClientSearch;
                    SetButtonBarState();

                    lblMenuTitle.Text = btnClientSearch_Label;

                    // This lets the cleared form and the new layout paint before SearchForClients
                    // runs.
                    Application.DoEvents();
                    SearchForClients();
                }
                else
                {
                    // The failure branch leaves CurrTransState and the grid unchanged, so the user
                    // can press OK again after fixing the problem.
                    ShowMessage("Transaction failed", addResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }

            }
            else if (CurrTransState == transState.edit)
            {
                // The edited invoice's inclusive total is read from the selected search row.
                // Spaces are removed first, e.g. "1 250.00" becomes 1250.00, so the decimal parse
                // succeeds.
                string editResult = UpdateTrans("credit_sales", Convert.ToDecimal(grdTransSearch[cTransSearchTotIncl.Index, grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                // UpdateTrans uses the same "|" success rule as AddTransaction, but an edit reads
                // no ID from the rest of the text.
                if (editResult[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", "An account invoice was updated for `" + btnClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    // An edit prints the existing transaction ID held by the flyout rather than a
                    // new one.
                    Rightflyout.PrintDocumentAfterTrans(CurrTransType, Rightflyout.selTransID, clientID_Invoice, companyID);
                    Rightflyout.ResetPrinterOverride();

                    VoidTransaction_Invoice();
                    // The state switches back to search before the layout is refreshed and the
                    // previous list is reloaded.
                    CurrTransState = transState.search;

                    // prev_AccInvoices reloads the account invoice list on the search layout, so
                    // the updated invoice appears with its saved values.
                    CurrScreenLayout = screenLayout.TransSearch;
                    SetButtonBarState();

                    prev_AccInvoices();
                }
                else
                {
                    ShowMessage("Update failed", editResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
        }

        /// <summary>
        /// Unlike the account invoice handler, a successful add keeps the user in quotation entry:
        /// the form is cleared and GotoQuotation opens a blank quotation. QuotationDefaultName
        /// supplies the document name in every message, so configured wording appears instead of a
        /// fixed word.
        /// </summary>
        public void HandleQuotationOK()
        {
            if (CurrTransState == transState.add)
            {
                int newid = 0;
                string addResult = AddTransaction(transType.qtn);
                if (addResult[0].ToString() == "|")
                {
                    newid = Convert.ToInt32(addResult.Substring(1));
                    ShowNotification("Transaction successful.", string.Format("A {0} was created for `", QuotationDefaultName) + btnClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    Rightflyout.PrintDocumentAfterTrans(CurrTransType, newid, clientID_Invoice, companyID);
                    Rightflyout.ResetPrinterOverride();
                }
                else
                {
                    ShowMessage("Transaction failed", addResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    // The early return skips the clearing below, so a failed add leaves the
                    // entered quotation on screen.
                    return;
                }

                //Void old trans
                VoidTransaction_Invoice();
                // GotoQuotation runs after the clear, so the next quotation starts from an empty
                // form right away.
                GotoQuotation();
                // Puts the cursor on the first cell so entry can start at once; the grid must have
                // at least one row here or this throws.
                grdTrans.CurrentCell = grdTrans[0, 0];
                grdTrans.Focus();
            }
            else if (CurrTransState == transState.edit)
            {
                // Quotations, pro formas and IBTs pass a total of zero to UpdateTrans; only
                // account invoices pass the grid total.
                string editResult = UpdateTrans("quotations", 0);
                if (editResult[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", string.Format("A {0} was updated for `", QuotationDefaultName) + btnClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    Rightflyout.PrintDocumentAfterTrans(CurrTransType, Rightflyout.selTransID, clientID_Invoice, companyID);
                    Rightflyout.ResetPrinterOverride();

                    VoidTransaction_Invoice();
                    CurrTransState = transState.search;

                    CurrScreenLayout = screenLayout.TransSearch;
                    SetButtonBarState();

                    // prev_Quotations reloads the quotation list after the state has been set back
                    // to search.
                    prev_Quotations();
                }
                else
                {
                    // The failure title is built from QuotationDefaultName, e.g. "Quote update
                    // failed" when the name is "Quote".
                    ShowMessage(string.Format("{0} update failed", QuotationDefaultName), editResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the quotation handler, using transType.prof, the
        /// "proforma_invoices" update target, GotoProforma and prev_ProformaInvoices, with
        /// ProformaDefaultName in the messages.
        /// </summary>
        public void HandleProformaOK()
        {
            if (CurrTransState == transState.add)
            {
                int newid = 0;
                string addResult = AddTransaction(transType.prof);
                if (addResult[0].ToString() == "|")
                {
                    newid = Convert.ToInt32(addResult.Substring(1));
                    ShowNotification("Transaction successful.", string.Format("A {0} was created for `", ProformaDefaultName) + btnClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    Rightflyout.PrintDocumentAfterTrans(CurrTransType, newid, clientID_Invoice, companyID);
                    Rightflyout.ResetPrinterOverride();
                }
                else
                {
                    ShowMessage("Transaction failed", addResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    // Returning here keeps the pro forma's lines on screen after a failed add.
                    return;
                }

                //Void old trans
                VoidTransaction_Invoice();
                
                GotoProforma();
                // The cursor goes on the first cell only after GotoProforma has rebuilt the
                // screen, as in the quotation handler.
                grdTrans.CurrentCell = grdTrans[0, 0];
                grdTrans.Focus();
            }
            else if (CurrTransState == transState.edit)
            {
                string editResult = UpdateTrans("proforma_invoices", 0);
                if (editResult[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", string.Format("A {0} was updated for `", ProformaDefaultName) + btnClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    Rightflyout.PrintDocumentAfterTrans(CurrTransType, Rightflyout.selTransID, clientID_Invoice, companyID);
                    Rightflyout.ResetPrinterOverride();

                    VoidTransaction_Invoice();
                    CurrTransState = transState.search;

                    CurrScreenLayout = screenLayout.TransSearch;
                    SetButtonBarState();

                    // The pro forma list is reloaded so the edited document shows its saved
                    // values.
                    prev_ProformaInvoices();
                }
                else
                {
                    ShowMessage(string.Format("{0} update failed", ProformaDefaultName), editResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
        }
        /// <summary>
        /// Follows the same add and edit flow for IBTs, using transType.ibt and the "ibt" update
        /// target. Its messages use the fixed word "IBT" rather than a configurable name.
        /// </summary>
        public void Handle_IBT_OK()
        {
            if (CurrTransState == transState.add)
            {
                int newid = 0;
                string addResult = AddTransaction(transType.ibt);
                if (addResult[0].ToString() == "|")
                {
                    newid = Convert.ToInt32(addResult.Substring(1));
                    ShowNotification("Transaction successful.", "An IBT was created for `" + btnClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    Rightflyout.PrintDocumentAfterTrans(CurrTransType, newid, clientID_Invoice, companyID);
                    Rightflyout.ResetPrinterOverride();
                }
                else
                {
                    ShowMessage("Transaction failed", addResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return;
                }

                //Void old trans
                VoidTransaction_Invoice();

                // GotoIBT reopens IBT entry after the clear, so another IBT can be entered at
                // once.
                GotoIBT();
                grdTrans.CurrentCell = grdTrans[0, 0];
                grdTrans.Focus();
            }
            else if (CurrTransState == transState.edit)
            {
                string editResult = UpdateTrans("ibt", 0);
                if (editResult[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", "An IBT was updated for `" + btnClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    Rightflyout.PrintDocumentAfterTrans(CurrTransType, Rightflyout.selTransID, clientID_Invoice, companyID);
                    Rightflyout.ResetPrinterOverride();

                    VoidTransaction_Invoice();
                    CurrTransState = transState.search;

                    CurrScreenLayout = screenLayout.TransSearch;
                    SetButtonBarState();

                    // prev_IBTs reloads the IBT list on the search layout after a successful
                    // update.
                    prev_IBTs();
                }
                else
                {
                    // On failure the state stays edit, so the user can correct the IBT and press
                    // OK again.
                    ShowMessage("IBT update failed", editResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }

            }
        }

    }
}
