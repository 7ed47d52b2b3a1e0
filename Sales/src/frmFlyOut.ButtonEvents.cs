/*
 * Handles the buttons and timers of the flyout panel that slides over the right edge of the main
 * form, and carries each confirmation back to mainForm. btnOK_Click branches on flyOutReason,
 * which ShowTransConfirmation and other callers set before showing the panel, so the current
 * reason decides what OK does. Sales, receipts and journals that are saved return a result string
 * that starts with "|" followed by the new transaction ID, which then drives the notification and
 * the printing. The two timers move the form 60 pixels per tick, and slidingOut stops a hide from
 * starting while a slide-in is still running. Quotations and proformas are deleted as a header
 * plus its item rows inside one MySQL transaction on mainForm's shared connection and command.
 */
using System;
using System.Windows.Forms;
using FastReport;
using MySql.Data.MySqlClient;
namespace Program
{
    public partial class frmFlyOut : Form
    {
        /// <summary>
        /// Runs the action for whatever the flyout is showing, chosen by flyOutReason. Some
        /// branches hide the flyout first and then hand over to a mainForm handler. Branches that
        /// check input keep the flyout open when the input fails, show a message and move focus
        /// back to the field that needs fixing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) //Calls functions to add clients, products, etc..
        {
            switch (flyOutReason)
            {
                case (Caller.TransDetails):
                    mainForm.Activate();
                    break;
                // Copies the typed slip note into the main form's label, so it has to run before
                // the flyout closes for the note to be kept.
                case (Caller.SlipNote):
                    mainForm.lblTransSlipNote.Text = txtInvoiceSlipNote.Text;
                    mainForm.Activate();
                    break;
                case (Caller.ClientDetails):
                    HandleClientOKButton();
                    break;
                case (Caller.ItemDetails):
                    HandelProductDetailsOKButton();
                    break;
                case (Caller.EmailOptions):
                    // A recipient must be given before anything else is checked. The connection
                    // check follows, and the flyout hides before SendEmail is called.
                    if (txtFlyOutEmailTo.Text.Length == 0)
                    {
                        mainForm.ShowMessage("No recipient", "Please provide a recipient in the To: box, then try again", "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                    }
                    else if (!IsConnectedToInternet)
                    {
                        mainForm.ShowMessage("Check internet connection", "You are not connected to the internet to send the e-mail.\nConnect and try again", "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                    }
                    else
                    {
                        this.Hide();
                        SendEmail(false);
                        mainForm.Focus();
                    }
                    break;

                // Cash sale payment. TotPaid comes from the split-payment grid when it is visible,
                // and from the single amount box otherwise. If the amount paid is short of the
                // invoice total, the flyout stays open. Otherwise the sale is saved as a new cash
                // invoice or updated, and then printed.
                case (Caller.Receipt):
                    // Reformats the typed amount to two decimals before it is parsed or copied
                    // into the payment rows.
                    if (txtAmountPaid.Text.Length > 0) txtAmountPaid.Text = mainForm.FormatToDecimal(txtAmountPaid.Text, 2, false);

                    // Spaces are stripped from the formatted labels before Convert.ToDecimal, as
                    // they are everywhere in this method.
                    decimal TotOnInvoice = Convert.ToDecimal(mainForm.lblTotal.Text.Replace(" ", ""));

                    decimal TotPaid = 0; decimal TotDue = 0;

                    if (grdPayments.Visible)
                    {
                        if (txtAmountPaid.Text.Length > 0)
                        {
                            // A typed amount is first added as one more split payment. While
                            // lblTotDue is not zero, the method returns with the flyout open so
                            // more payments can be entered.
                            AddSplitReceiptToGrid();

                            if (Convert.ToDecimal(lblTotDue.Text.Replace(" ", "")) != 0)
                                return;
                        }

                        // Example: an invoice total of 200 and split rows of 120 and 80 give
                        // TotPaid 200 and TotDue 0, so the sale goes ahead.
                        TotPaid = Convert.ToDecimal(lblSplitTotPaid.Text.Replace(" ", ""));
                           
                        TotDue = TotOnInvoice - TotPaid;
                    }
                        
                    else
                    {
                        // An empty box leaves TotPaid at 0, so TotDue equals the whole invoice
                        // total and the shortfall message appears.
                        if (txtAmountPaid.Text.Length > 0) TotPaid = Convert.ToDecimal(txtAmountPaid.Text.Replace(" ", ""));
                        TotDue = TotOnInvoice - TotPaid;
                    }

                    // Example: a total of 200 with 150 paid gives TotDue 50, and the message says
                    // the client needs another 50. An overpayment gives a negative TotDue, which
                    // is accepted and later shown as change.
                    if (TotDue > 0)
                    {
                        // hideFlyout is held false only while the message box is up and is set
                        // back to true once focus has returned to the amount box.
                        hideFlyout = false;

                        mainForm.ShowMessage("Amount paid is less than total due", string.Format("The client needs another {0} to pay for the total of {1}"
                            , TotDue.ToString(), mainForm.lblTotal.Text.Replace(" ", "")), "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);

                        txtAmountPaid.Text = string.Empty;

                        txtAmountPaid.Focus();
                        hideFlyout = true;
                    }
                    else
                    {
                        this.Hide();

                        mainForm.Activate();
                        // Lets the window messages queued by hiding the flyout and activating
                        // mainForm run before the save and printing begin.
                        Application.DoEvents();

                        if (mainForm.CurrTransState == frmMain.transState.add)
                        {

                            // With no split rows, the single amount is recorded as one payment row
                            // and copied to lblSplitTotPaid, the same state split mode would have
                            // left.
                            if (grdPayments.RowCount == 0)
                            {
                                AddReceiptToReceiptsGrid();
                                lblSplitTotPaid.Text = txtAmountPaid.Text;
                            }

                            int transID = 0;

                            // AddTransaction returns "|" plus the new transaction ID on success.
                            // Any other text is the error shown in the failure message.
                            string result = mainForm.AddTransaction(frmMain.transType.cash_inv);

                            if (result[0].ToString() == "|")
                            {
                                transID = Convert.ToInt32(result.Substring(1));
                                mainForm.ShowNotification("Transaction successful.", string.Format("A Cash invoice was created for `{0}`", mainForm.btnClientSearch.Text), frmMain.NotificationColor.Green);
                                Application.DoEvents();
                                // The cash drawer opens only after a successful save and before
                                // the document prints.
                                mainForm.OpenCashDrawer();
                                PrintDocumentAfterTrans(mainForm.CurrTransType, transID, mainForm.clientID_Invoice, mainForm.companyID);
                                // The invoice total is read here, before VoidTransaction_Invoice
                                // runs, and is then compared with TotPaid to work out the change.
                                ResetPrinterOverride(); decimal refund = Convert.ToDecimal(mainForm.lblTotal.Text.Replace(" ", "")); //used to calculate change
                                mainForm.VoidTransaction_Invoice();
                                mainForm.grdTrans.CurrentCell = mainForm.grdTrans[0, 0];
                                mainForm.grdTrans.Focus();

                                // Example: a total of 95.50 with 100 paid shows 4.50 in lblTotal
                                // under the change label, with the subtotal and VAT hidden.
                                if (TotPaid > refund)
                                {
                                    mainForm.lblSubTotal_Label.Visible = false;
                                    mainForm.lblSubTotal.Visible = false;
                                    mainForm.lblTotVAT_Label.Visible = false;
                                    mainForm.lblTotVat.Visible = false;
                                    mainForm.lblTotal_Label.Text = frmMain.TotDueLabel_Change;
                                    mainForm.lblTotal.Text = (TotPaid - refund).ToString();
                                }
                            }
                            else
                            {
                                mainForm.ShowMessage("Transaction failed", result, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                            }
                        }
                        else if (mainForm.CurrTransState == frmMain.transState.edit)
                        {
                            // Editing an existing cash sale records payment rows in the same way
                            // as the add path.
                            if (grdPayments.RowCount == 0)
                            {
                                AddReceiptToReceiptsGrid();
                                lblSplitTotPaid.Text = txtAmountPaid.Text;
                            }

                            // An update returns no new ID, so selTransID is passed to the printing
                            // below.
                            string result = mainForm.UpdateTrans("cash_sales", 0);
                            if (result[0].ToString() == "|")
                            {
                                mainForm.ShowNotification("Update successful.", "A cash invoice was updated for `" + mainForm.btnClientSearch.Text + "`", frmMain.NotificationColor.Green);
                                Application.DoEvents();
                                PrintDocumentAfterTrans(mainForm.CurrTransType, selTransID, mainForm.clientID_Invoice, mainForm.companyID);
                                ResetPrinterOverride(); mainForm.VoidTransaction_Invoice();
                                // After a successful update the main form goes back to the
                                // transaction search layout, and prev_CashInvoices reloads the
                                // cash invoice list.
                                mainForm.CurrTransState = frmMain.transState.search;
                                mainForm.CurrScreenLayout = frmMain.screenLayout.TransSearch;
                                mainForm.SetButtonBarState();
                                mainForm.prev_CashInvoices();
                            }
                            else
                            {
                                mainForm.ShowMessage("Update failed", result, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                            }
                        }
                    }
                    break;
                case (Caller.AccountInvoice):
                    this.Hide();
                    mainForm.HandleAccountInvoiceOKButton();
                    break;
                case (Caller.Quotation):
                    this.Hide();
                    mainForm.HandleQuotationOK();
                    break;
                case (Caller.Proforma):
                    this.Hide();
                    mainForm.HandleProformaOK();
                    break;
                case (Caller.IBT):
                    this.Hide();
                    mainForm.Handle_IBT_OK();
                    break;
                case (Caller.AccReceipt):
                    // An empty amount and an amount of zero are both refused. Clearing
                    // chkPaidInFull makes the user enter the amount again.
                    if (txtAmountPaid.Text.Length == 0 || Convert.ToDecimal(txtAmountPaid.Text.Replace(" ", "")) == 0)
                    {
                        hideFlyout = false;
                        mainForm.ShowMessage("Empty Amount", "Please specify an amount, then try again.", "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                        chkPaidInFull.Checked = false;
                        txtAmountPaid.Focus();
                        hideFlyout = true;
                    }
                    else
                    {
                        this.Hide();
                        // The receipt is tied to mainForm.relatedNo. Whether it succeeds or fails,
                        // GotoReceipt is called afterwards.
                        string result = DoTrans_AccReceipt(mainForm.relatedNo);
                        int transID = 0;
                        if (result[0].ToString() == "|")
                        {
                            mainForm.ShowNotification("Transaction Successful", "The Receipt(s) was created for " + mainForm.clientName_Receipt, frmMain.NotificationColor.Green);
                            transID = Convert.ToInt32(result.Substring(1));
                            Application.DoEvents();
                            PrintDocumentAfterTrans(mainForm.CurrTransType, transID, mainForm.clientID_Receipt, mainForm.companyID);
                            ResetPrinterOverride();
                        }
                        else
                        {
                            mainForm.ShowMessage("Transaction Failed", "Error message: " + result, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                        }
                        mainForm.GotoReceipt();
                    }
                    break;
                case (Caller.Journal):
                    // A journal needs a non-zero amount and a reason, checked in that order, and
                    // focus goes to the first field that fails.
                    if (txtJNLAmount.Text.Length == 0 || Convert.ToDecimal(txtJNLAmount.Text.Replace(" ", "")) == 0)
                    {
                        hideFlyout = false;
                        mainForm.ShowMessage("Empty Amount", "Please specify an amount, then try again.", "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                        txtJNLAmount.Focus();
                        hideFlyout = true;
                    }
                    else if (txtJNLReason.Text.Length == 0)
                    {
                        hideFlyout = false;
                        mainForm.ShowMessage("Empty Reason", "Please specify a Reason, then try again.", "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                        txtJNLReason.Focus();
                        hideFlyout = true;
                    }
                    else
                    {
                        this.Hide();
                        mainForm.Focus();
                        string result = DoTrans_Journal();
                        int transID = 0;
                        if (result[0].ToString() == "|")
                        {
                            mainForm.ShowNotification("Transaction Successful", "The Journal was created for " + mainForm.clientName_Journal, frmMain.NotificationColor.Green);
                            transID = Convert.ToInt32(result.Substring(1));
                            Application.DoEvents();
                            PrintDocumentAfterTrans(mainForm.CurrTransType, transID, mainForm.clientID_Journal, mainForm.companyID);
                            ResetPrinterOverride();
                        }
                        else
                        {
                            mainForm.ShowMessage("Transaction Failed", "Error message: " + result, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                        }
                        // The journal fields are cleared after both success and failure, so the
                        // next journal starts empty.
                        txtJNLAmount.Text = string.Empty;
                        txtJNLReason.Text = string.Empty;
                        txtJNLStatementNote.Text = string.Empty;
                        mainForm.GotoJournal();
                    }
                    break;
                case (Caller.Password):
                    // The entry is compared with the price override password. On a match, the
                    // flyout hides and the current cell of grdTrans opens for editing. On a
                    // mismatch, the box is cleared and an error is shown.
                    if (txtPassword.Text == mainForm.priceOverridePassword)
                    {
                        this.Hide();
                        isPasswordCorrect = true;
                        mainForm.grdTrans.BeginEdit(true);
                    }
                    else
                    {
                        isPasswordCorrect = false;
                        txtPassword.Text = string.Empty;
                        lblPasswordError.Visible = true;
                        lblPasswordError.Text = "Wrong password! Please provide the correct password.";
                    }
                    break;

                case (Caller.Discount):
                    this.Hide();
                    GiveDiscount();
                    break;

                // Any other reason just hides the flyout and resets hideFlyout to true.
                default:
                    this.Hide();
                    hideFlyout = true;
                    break;
            }
        }
        /// <summary>
        /// Steps back one level from a sub-page instead of closing when such a page is showing. The
        /// Close button is hidden again and its caption and image are reset where the page changed
        /// them. Any other page hides the flyout at once, with no slide.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Leaves split-payment mode on the receipt page: the payment grid and its total are
            // hidden and chkPaidInFull comes back.
            if (tabFlyOut.SelectedTab == pFlyOutAddReceipt)
            {
                btnSplitReceipt.Visible = true;
                btnClose.Text = "Close";
                btnClose.Image = Sales.Properties.Resources.Close;
                btnClose.Visible = false;
                btnClearReceiptList.Visible = false;
                grdPayments.Visible = false;
                lblSplitTotPaid.Visible = false;
                lblSplitTotPaid_Label.Visible = false;
                chkPaidInFull.Visible = true;
            }
            else if (tabFlyOut.SelectedTab == pFlyOutBarcodeScanner)
            {
                // Releases the barcode scanner before going back to item details. flyOutReason is
                // set to ItemDetails so that OK reaches the product details handler again.
                ReleaseBarcodeScanner();
                flyOutReason = Caller.ItemDetails;
                tabFlyOut.SelectedTab = pFlyOutItemDetails;
                btnClose.Visible = false;
            }
            else if (tabFlyOut.SelectedTab == pFlyoutExport)
            {
                lblFlyOutHeading.Text  = "Options";
                btnClose.Visible = false;
                tabFlyOut.SelectedTab = pFlyOutPrintOptions;
            }
            else if (tabFlyOut.SelectedTab == pFlyOutPrinterOverride)
            {
                tabFlyOut.SelectedTab = pFlyOutPrintOptions;
                btnClose.Text = "Close";
                btnClose.Image = Sales.Properties.Resources.Close;
                btnClose.Visible = false;
            }
            else
                this.Visible = false;
        }
        /// <summary>
        /// Slides the flyout in. Each tick moves it 60 pixels left until its left edge reaches
        /// mainForm.Width minus its own width. Example: with widths of 1200 and 400 and a start at
        /// 1200, seven ticks bring it to 780, and the eighth tick stops the timer. slidingOut stays
        /// true while the slide runs.
        /// </summary>
        private void t1_Tick(object sender, EventArgs e) // Timer event
        {
            if (this.Left <= mainForm.Width - this.Width)
            {
                t1.Stop();
                slidingOut = false;
            }
            else
            {
                this.Left -= 60;
                slidingOut = true;
            }
        }
        /// <summary>
        /// Opens the selected search result for editing. For each supported document type, the
        /// state is set to edit, the current invoice is voided, and the document is loaded from
        /// that type's table. Account invoices and IBTs also show the client's total owing.
        /// </summary>
        private void btnEditTrans_Click(object sender, EventArgs e)
        {
            string loadErrors = string.Empty;
            // The owing label is hidden first, and only the account invoice and IBT branches show
            // it again.
            mainForm.lblTotalOwing.Visible = false;
            if (mainForm.CurrTransType == frmMain.transType.qtn)
            {
                mainForm.CurrTransState = frmMain.transState.edit;
                mainForm.VoidTransaction_Invoice();
                loadErrors = mainForm.LoadSelTrans("quotations");
            }
            else if (mainForm.CurrTransType == frmMain.transType.prof)
            {
                mainForm.CurrTransState = frmMain.transState.edit;
                mainForm.VoidTransaction_Invoice();
                loadErrors = mainForm.LoadSelTrans("proforma_invoices");
            }
            else if (mainForm.CurrTransType == frmMain.transType.cash_inv)
            {

                mainForm.CurrTransState = frmMain.transState.edit;
                mainForm.VoidTransaction_Invoice();
                loadErrors = mainForm.LoadSelTrans("cash_sales");
            }
            else if (mainForm.CurrTransType == frmMain.transType.acc_inv)
            {
                mainForm.lblTotalOwing.Visible = true;
                mainForm.CurrTransState = frmMain.transState.edit;
                mainForm.VoidTransaction_Invoice();
                loadErrors = mainForm.LoadSelTrans("credit_sales");
                mainForm.lblTotalOwing.Text = " Total owing: " + mainForm.GetTotOwingForSelClient(mainForm.clientID_Invoice);
            }
            else if (mainForm.CurrTransType == frmMain.transType.ibt)
            {
                mainForm.lblTotalOwing.Visible = true;
                mainForm.CurrTransState = frmMain.transState.edit;
                mainForm.VoidTransaction_Invoice();
                loadErrors = mainForm.LoadSelTrans("ibt");
                mainForm.lblTotalOwing.Text = " Total owing: " + mainForm.GetTotOwingForSelClient(mainForm.clientID_Invoice);
            }
            // A document that failed to load is not opened for editing: the search list stays up
            // and the state goes back to search, as when an edit is left.
            if (!string.IsNullOrEmpty(loadErrors))
            {
                mainForm.CurrTransState = frmMain.transState.search;
                mainForm.ShowMessage("Loading of transaction failed.", loadErrors, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                return;
            }
            // The main layout is shown only once loading has succeeded.
            mainForm.CurrScreenLayout = frmMain.screenLayout.Main;
            mainForm.SetButtonBarState();
            this.Hide();
        }

        /// <summary>
        /// Deletes the selected quotation or proforma once the user confirms. Other transaction
        /// types do nothing here.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string id;
            if (mainForm.CurrTransType == frmMain.transType.qtn)
            {
                if (mainForm.ShowMessage("Confirm removal", 
                    string.Format("Do you want to remove the selected {0}?", mainForm.QuotationDefaultName), "&Yes", "&No", true, true, false, frmMain.MessageColor.Blue)
                == frmMain.MessageReturn.OK)
                {
                    // The document number comes from the DocNo column of the grid's current row
                    // and is used as both RelatedID of the items and TransID of the header.
                    id = mainForm.grdTransSearch[mainForm.cTransSearchDocNo.Index, mainForm.grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString();
                    // The command object and connection belong to mainForm and are shared, so the
                    // transaction is attached to the command before any statement runs.
                    MySqlTransaction trans = mainForm.cnnMySql.BeginTransaction();
                    mainForm.cmmMySql.Connection = mainForm.cnnMySql;
                    mainForm.cmmMySql.Transaction = trans;

                    try
                    {
                        mainForm.cmmMySql.Parameters.Clear();
                        mainForm.cmmMySql.Parameters.AddWithValue("@companyID", mainForm.companyID);
                        mainForm.cmmMySql.Parameters.AddWithValue("@id", id);
                        // Item rows are deleted before their header row. Both deletes, the removal
                        // of the grid row and the commit sit in one try block, so an exception in
                        // any of them rolls back both deletes.
                        mainForm.cmmMySql.CommandText = "DELETE FROM quotations_items WHERE CompanyID = @companyID AND RelatedID = @id";
                        mainForm.cmmMySql.ExecuteNonQuery();

                        mainForm.cmmMySql.CommandText = "DELETE FROM quotations WHERE CompanyID = @companyID AND TransID = @id";
                        mainForm.cmmMySql.ExecuteNonQuery(); mainForm.cmmMySql.Parameters.Clear(); mainForm.grdTransSearch.Rows.RemoveAt(mainForm.grdTransSearch.SelectedRows[0].Index);
                        // After a row is removed, the first remaining row becomes current if there
                        // is one.
                        if (mainForm.grdTransSearch.RowCount > 0) mainForm.grdTransSearch.CurrentCell = mainForm.grdTransSearch[0, 0];
                        trans.Commit();
                        mainForm.ShowNotification("Removal successful.", string.Format("{0} # {1} was removed from the database", mainForm.QuotationDefaultName, id), frmMain.NotificationColor.Green);
                        Application.DoEvents();
                    }
                    catch (Exception exc)
                    {
                        // Parameters are cleared on failure as well, so the shared command does
                        // not keep @companyID and @id for its next use.
                        mainForm.cmmMySql.Parameters.Clear();
                        trans.Rollback();
                        mainForm.ShowMessage(string.Format("Problem removing {0}", mainForm.QuotationDefaultName), exc.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                    }
                }
            }
            else if (mainForm.CurrTransType == frmMain.transType.prof)
            {
                if (mainForm.ShowMessage("Confirm removal",
                    string.Format("Do you want to remove the selected {0}?", mainForm.ProformaDefaultName), "&Yes", "&No", true, true,false , frmMain.MessageColor.Blue)
                == frmMain.MessageReturn.OK)
                {
                    // The proforma branch repeats the quotation steps against the
                    // proforma_invoices tables.
                    id = mainForm.grdTransSearch[mainForm.cTransSearchDocNo.Index, mainForm.grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString();
                    MySqlTransaction trans = mainForm.cnnMySql.BeginTransaction();
                    mainForm.cmmMySql.Connection = mainForm.cnnMySql;
                    mainForm.cmmMySql.Transaction = trans;
                    try
                    {
                        mainForm.cmmMySql.Parameters.Clear();
                        mainForm.cmmMySql.Parameters.AddWithValue("@companyID", mainForm.companyID);
                        mainForm.cmmMySql.Parameters.AddWithValue("@id", id);
                        mainForm.cmmMySql.CommandText = "DELETE FROM proforma_invoices_items WHERE CompanyID = @companyID AND RelatedID = @id";
                        mainForm.cmmMySql.ExecuteNonQuery();

                        mainForm.cmmMySql.CommandText = "DELETE FROM proforma_invoices WHERE CompanyID = @companyID AND TransID = @id";
                        mainForm.cmmMySql.ExecuteNonQuery(); mainForm.cmmMySql.Parameters.Clear(); mainForm.grdTransSearch.Rows.RemoveAt(mainForm.grdTransSearch.SelectedRows[0].Index);
                        if (mainForm.grdTransSearch.RowCount > 0) mainForm.grdTransSearch.CurrentCell = mainForm.grdTransSearch[0, 0];
                        trans.Commit();
                        mainForm.ShowNotification("Removal successful.", string.Format("{0} # {1} was removed from the database", mainForm.ProformaDefaultName, id), frmMain.NotificationColor.Green);
                        Application.DoEvents();
                    }
                    catch (Exception exc)
                    {
                        mainForm.cmmMySql.Parameters.Clear();
                        trans.Rollback();
                        mainForm.ShowMessage(string.Format("Problem removing {0}", mainForm.ProformaDefaultName), exc.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                    }
                }
            }
        }

        /// <summary>
        /// Slides the flyout out: each tick moves it 60 pixels right until its left edge reaches
        /// mainForm.Width, and then the timer stops and the form is hidden.
        /// </summary>
        private void tHideFlyout_Tick(object sender, EventArgs e)
        {
            if (this.Left >= mainForm.Width) 
            {
                tHideFlyout.Stop();
                this.Visible = false;
            }
            else
                this.Left += 60;
        }

        /// <summary>
        /// Starts the slide-out only when no slide-in is running and the hide timer is not already
        /// going, so a second call during a hide has no effect.
        /// </summary>
        public void HideFlyout()
        {
            if (!slidingOut)
            {
                if (!tHideFlyout.Enabled)
                    tHideFlyout.Start();
            }
        }

        /// <summary>
        /// Places the flyout with its left edge at mainForm.Width, the point tHideFlyout treats as
        /// fully hidden, and matches its top and height to mainForm. It then sets the heading, the
        /// amount and flyOutReason, and opens the confirmation page with focus on OK.
        /// Show(mainForm) makes mainForm the owner of the flyout.
        /// </summary>
        public void ShowTransConfirmation(Caller caller, string header, string amount)
        {
            this.Top = mainForm.Top;
            this.Left = mainForm.Width;
            this.Height = mainForm.Height;
            lblFlyOutHeading.Text = header;
            lblTransTotal.Text = amount;
            flyOutReason = caller;
            tabFlyOut.SelectedTab = pFlyoutTransConfirm;
            btnOK.Visible = true;
            Show(mainForm);
            btnOK.Focus();
        }

        /// <summary>
        /// Disposes the designer components container, if one was created, when disposing is
        /// requested, and then passes the call on to the Form base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
