/*
 * Drives the purchases form's Next button and sets up the pop-up notification window.
 * BtnNext_Click looks at the selected tab and runs that screen's next step. It checks input, shows
 * a message and stops if something is wrong, and otherwise calls a save, load or layout routine.
 * Its choices depend on shared form fields: transType, previousTransType and transState, plus the
 * supplier, relatedNo and selTransID values that one screen sets and a later one reads. Save
 * routines return a string that starts with "|" on success. After a success, the code shows a
 * notification, resets the screen and then prints, in that order. InitializeNotification builds
 * the notification form, its table layout, its labels and its two timers.
 */
#pragma warning disable 108,612      // To ensure that certain compiler warnings are not shown when working with default Form events e.g. the new keyword warning

namespace Program
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using MySql.Data.MySqlClient;
    using FastReport;
    using Purchases.Properties;


    public partial class FrmMain : Form
    {
        /// <summary>
        /// Runs one branch per tab, chosen by comparing TabControl.SelectedTab with each tab page
        /// in turn. Each branch either stops with a message and leaves the user on the same tab, or
        /// moves on by calling PrepareScreenLayout or a save routine. Tabs that have no branch here
        /// do nothing when Next is clicked.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Supplier search: the grid must have at least one row, and what follows depends on
            // transType.
            if (TabControl.SelectedTab == TabPage_SupplierSearch)
            {
                if (GrdSuppliers.RowCount > 0)
                {
                    // Copies the supplier row into the supplier fields for the current transType
                    // before any branch below runs, because later screens read those fields.
                    SetSelectedSupplierVariablesFromSupplierSearch(transType);

                    if (transType == TransType.Journal)
                    {
                        // A journal needs only the supplier, so the journal layout opens straight
                        // away.
                        PrepareScreenLayout(ScreenLayout.Journal);
                    }
                    else if (transType == TransType.Payment)
                    {
                        // Payments go on to list the supplier's transactions that are due.
                        GetTransactionsDue();
                    }
                    else if (transType == TransType.Claims)
                    {
                        AddSelectedSupplierDetailsToClaimsScreen();
                    }
                    else if (transType == TransType.CashReturn || transType == TransType.DebitNote)
                    {
                        if (transType == TransType.CashReturn)
                        {
                            // A cash return hides the statement note box.
                            lblStatementNote.Visible = false;
                            txtStatementNote.Visible = false;
                            LblNavBar_Title.Text = "Cash Return";
                        }
                        else if (transType == TransType.DebitNote)
                        {
                            // A debit note shows the statement note box and empties it, so a note
                            // from an earlier entry does not carry over.
                            lblStatementNote.Visible = true;
                            txtStatementNote.Visible = true;
                            txtStatementNote.Text = string.Empty;
                            LblNavBar_Title.Text = "Debit Note";
                        }

                        // Setting relatedNo to 0 means the return is not tied to an original
                        // invoice, so the summary reads "Original Invoice No: 0".
                        relatedNo = 0;
                        lblTransReturnSupplierName.Text = "Supplier: " + supplierName_Return;
                        lblTransReturnSummary.Text = "Original Invoice No: " + relatedNo;
                        lblTransReturnTotQty.Text = "0";
                        lblTransReturnTotalIncl.Text = "0.00";
                        lblTransReturnTotalIncl.Text = "0.00";
                        lblTransReturnTotQty.Text = "0";
                        lblTransReturnTotVat.Text = "0.00";

                        // DoEvents lets the new layout draw before the grid is reset. Rows.Clear
                        // runs before AllowUserToAddRows is set to true, so the blank new row is
                        // row 0 when CurrentCell points at its item code cell. Setting CurrentCell
                        // needs that row to exist.
                        PrepareScreenLayout(ScreenLayout.TransReturnSelectedTrans);
                        Application.DoEvents();
                        cTransReturnItemCode.ReadOnly = false;
                        grdTransReturn.Rows.Clear();
                        grdTransReturn.AllowUserToAddRows = true;
                        grdTransReturn.CurrentCell = grdTransReturn[cTransReturnItemCode.Index, 0];
                        grdTransReturn.Focus();
                    }
                    else
                    {
                        // Every other transaction type puts the chosen supplier on the main
                        // transaction screen.
                        AddSelectedSupplierToMainScreen();
                    }
                }
                else
                {
                    ShowMessage("Please select a supplier", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }

            }
            else if (TabControl.SelectedTab == TabPage_SupplierDetails)
            {
                // The supplier details screen hands its Next action to the supplier OK handler.
                HandleSupplierOKButton();               
            }
            else if (TabControl.SelectedTab == TabPage_ItemSearch)
            {
                // Item search: previousTransType holds the screen that opened the search, so the
                // chosen item goes back to that screen.
                if (GrdItemSearch.SelectedRows.Count > 0)
                {
                    if (previousTransType == TransType.DebitNote || previousTransType == TransType.CashReturn)
                    {
                        // For returns, the item is added to the return grid, transType is set back
                        // to the return type, and the current cell moves to the row index that the
                        // add returned.
                        int newItemRowIndex = AddItemFromItemRefundSearch();
                        transType = previousTransType;
                        PrepareScreenLayout(ScreenLayout.TransReturnSelectedTrans);
                        grdTransReturn.Focus();
                        SetCurrentCellAfterReturnItemInsert(newItemRowIndex);
                    }
                    else if (previousTransType == TransType.Claims)
                    {
                        AddItemToClaimsScreen();
                    }
                    else
                    {
                        // For normal purchases, the item goes into GrdTrans and the current cell
                        // moves to the new row.
                        int newItemRowIndex = AddItemFromItemSearch();
                        PrepareScreenLayout(ScreenLayout.TransCommon);
                        GrdTrans.Focus();
                        SetCurrentCellAfterItemInsert(newItemRowIndex);
                    }
                }
                else
                {
                    // The second button ("No") maps to MessageReturn.Cancel, and that answer
                    // returns to the transaction screen. "Yes" stays on item search.
                    if (ShowMessage("No item selected", "Would you like to go back and choose an item?",
                        "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.Cancel)                    
                    {                   
                        PrepareScreenLayout(ScreenLayout.TransCommon);
                    }
                }
            }
            else if (TabControl.SelectedTab == TabPage_ItemDetails)
            {
                // The item details screen hands its Next action to its own OK handler.
                HandelItemDetailsOKButton();
            }
            else if (TabControl.SelectedTab == TabPage_TransMain)
            {
                // Cash purchase checks run in this order: the grid has items, a supplier is
                // chosen, an invoice number is given. Only when all three pass does the payment
                // screen open.
                if (transType == TransType.CashPurchase)
                {
                    // A grid with a single row whose description is blank counts as empty. With &
                    // both sides are evaluated, so cell row 0 is read whatever the row count.
                    if (GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        ShowMessage("Nothing to purchase", "You have not specified anything to purchase.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    }
                    else if (supplierID_Purchase == 0)
                    {
                        // "Search" returns OK and clicks the supplier search button. "Create New"
                        // clicks the add-supplier button.
                        if (ShowMessage("Choose a Supplier", "Do you want to Search for a supplier or Create a new one?", "&Search", "&Create New",
                                     true, true, false, MessageColor.Blue) == MessageReturn.OK)
                        {
                            BtnTrans_SupplierSearch.PerformClick();
                        }
                        else
                        {
                            Btn_SupplierAdd.PerformClick();
                        }
                    }
                    else if (TxtTrans_InvoiceNo.Text.Length == 0)
                    {
                        ShowMessage("Provide an Invoice number", "Please provide the invoice number on the supplier's invoice.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        TxtTrans_InvoiceNo.Focus();
                    }
                    else
                    {
                        // The payments grid opens with its first row's amount-paid cell current,
                        // so the user can type the amount at once.
                        PrepareScreenLayout(ScreenLayout.Payment);
                        GrdPayments.CurrentCell = GrdPayments[cPaymentsAmountPaid.Index, 0];
                        GrdPayments.Focus();
                    }
                }
                else if (transType == TransType.CreditPurchase)
                {
                    if (GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        ShowMessage("Nothing to purchase", "You have not specified anything to purchase.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    }
                    else if (supplierID_Purchase == 0)
                    {
                        if (ShowMessage("Choose a Supplier", "Do you want to Search for a supplier or Create a new one?", "&Search", "&Create New",
                                     true, true, false, MessageColor.Blue) == MessageReturn.OK)
                        {
                            BtnTrans_SupplierSearch.PerformClick();
                        }
                        else
                        {
                            Btn_SupplierAdd.PerformClick();
                        }
                    }
                    else if (TxtTrans_InvoiceNo.Text.Length == 0)
                    {
                        ShowMessage("Provide an Invoice Number", "Please provide the invoice number on the supplier's invoice", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        TxtTrans_InvoiceNo.Focus();
                    }
                    else
                    {                       
                        PrepareScreenLayout(ScreenLayout.TransConfirm);       
                    }
                }
                else if (transType == TransType.PurchaseOrder)
                {
                    // Purchase orders are checked for emptiness only while being added. An edited
                    // order, or one with no invoice number, goes straight to the confirm screen.
                    if (transState == TransState.Add & GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        ShowMessage("Nothing to Order", "You have not specified anything to order.\nAdd some items to the grid then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);

                        // After the message, focus goes to the invoice number if it is blank,
                        // otherwise back to the grid.
                        if (TxtTrans_InvoiceNo.Text.Length == 0)
                            TxtTrans_InvoiceNo.Focus();
                        else
                            GrdTrans.Focus();
                    }
                    else
                    {
                        PrepareScreenLayout(ScreenLayout.TransConfirm);
                    }
                }

            }
            else if (TabControl.SelectedTab == TabPage_AddPayment)
            {
                // Add payment screen: cash purchases are saved here, and supplier payments are
                // posted here.
                if (transType == TransType.CashPurchase)
                {
                    // Spaces are removed before parsing, so "1 250.00" becomes 1250.00. The save
                    // is blocked if any balance remains, or if the difference still equals the
                    // whole total due. For example, with 100.00 due and 60.00 paid, the difference
                    // is 40.00, so the user is asked to pay more.
                    if (Convert.ToDecimal(lblTotDifference.Text.Replace(" ", "")) > 0 || Convert.ToDecimal(lblTotDifference.Text.Replace(" ", "")) == Convert.ToDecimal(BtnTotDue.Text.Replace(" ", "")))
                    {                        
                        // The connection-status timer is stopped while the message is shown and
                        // started again after it closes.
                        tConnectionStatus.Stop();
                        ShowMessage("Amount paid is less than total due", string.Format("You need another {0} to pay for the total of {1}", lblTotDifference.Text.Trim(), LblTrans_Total.Text.Trim()), "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();

                        // Moves the payments grid's current cell back one row onto the amount-paid
                        // column. On the first row an Up key press is sent instead.
                        if (GrdPayments.CurrentRow.Index > 0)
                            GrdPayments.CurrentCell = GrdPayments[cPaymentsAmountPaid.Index, GrdPayments.CurrentRow.Index - 1];
                        else
                            SendKeys.Send("{UP}");

                        GrdPayments.Focus();
                    }
                    else
                    {
                        if (transState == TransState.Add)
                        {
                            // The result string starts with "|" on success, followed by the new
                            // ID. Any other text is the error to show.
                            string tranResults = AddTransaction(TransType.CashPurchase);
                            
                            if (tranResults[0].ToString() == "|")
                            {
                                // "|57" becomes cashPurchasesID 57, which is used for printing.
                                int cashPurchasesID = Convert.ToInt32(tranResults.Substring(1));
                                ShowNotification("Transaction successful.", string.Format("A Cash purchase was created for `{0}`", BtnTrans_SupplierSearch.Text), NotificationColor.Green);
                                Application.DoEvents();

                                // The type and supplier ID are copied into locals before
                                // VoidTransaction and ClearSelectedSupplierVariables run. Printing
                                // then gets the saved transaction's values, whatever those calls
                                // do to the fields.
                                TransType purchaseTransType = TransType.CashPurchase;
                                int selectedSupplierID = supplierID_Purchase;

                                VoidTransaction();
                                ClearSelectedSupplierVariables(purchaseTransType);
                                PrepareScreenLayout(ScreenLayout.SupplierSearch);
                                // Printing runs only after the screen is reset to supplier search.
                                // The printer override is reset after every print.
                                PrintDocumentAfterTrans(purchaseTransType, cashPurchasesID, selectedSupplierID);
                                ResetPrinterOverride();
                            }
                            else
                            {
                                ShowMessage("Transaction failed", tranResults, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }
                        }
                        else if (transState == TransState.Edit)
                        {
                            // An edit updates the cash_purchases record instead of adding a new
                            // one, and uses the same "|" success test.
                            string updatetranResult = UpdateTrans("cash_purchases", 0);
                            
                            if (updatetranResult[0].ToString() == "|")
                            {
                                ShowNotification("Update successful.", "A cash purchase was updated for `" + BtnTrans_SupplierSearch.Text + "`", NotificationColor.Green);
                                Application.DoEvents();

                                TransType purchaseTransType = TransType.CashPurchase;
                                int selectedSupplierID = supplierID_Purchase;

                                VoidTransaction();
                                ClearSelectedSupplierVariables(purchaseTransType);

                                // After an update the user goes back to the transaction search
                                // list, which Prev_CashPurchases reloads. The print uses
                                // selTransID, the edited transaction, because the update result
                                // carries no new ID here.
                                transState = TransState.Search;
                                PrepareScreenLayout(ScreenLayout.TransSearch);
                                Prev_CashPurchases();
                                PrintDocumentAfterTrans(purchaseTransType, selTransID, selectedSupplierID);
                                ResetPrinterOverride();
                            }
                            else
                            {
                                ShowMessage("Update failed", updatetranResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }
                        }

                    }
                }
                else if (transType == TransType.Payment)
                {
                    // Posts the supplier payment against relatedNo. On success, the number after
                    // "|" is the supplier statement ID passed to printing.
                    string tranResult = DoTrans_AccPayment(relatedNo);
                    if (tranResult[0].ToString() == "|")
                    {                       
                        int supplierStatementID = Convert.ToInt32(tranResult.Substring(1));
                        ShowNotification("Transaction Successful", "The Payment(s) was created for " + supplierName_Payment, NotificationColor.Green);
                        Application.DoEvents();

                        TransType paymentTransType = TransType.Payment;
                        int selectedSupplierID = supplierID_Payment;

                        // The payment supplier fields are cleared and the payment screen reopens
                        // before printing. The supplier ID was copied to a local for that reason.
                        ClearSelectedSupplierVariables(paymentTransType);
                        GotoPayment();
                        PrintDocumentAfterTrans(paymentTransType, supplierStatementID, selectedSupplierID);                        
                        ResetPrinterOverride();
                    }
                    else
                    {
                        ShowMessage("Transaction Failed", "Error message: " + tranResult, "&OK", string.Empty, true, false, false, MessageColor.Red);                        
                    }
                }
            }
            else if (TabControl.SelectedTab == TabPage_TransJournal)
            {
                // The length check comes first, and || stops there, so blank text never reaches
                // Convert.ToDecimal. An amount of 0 is rejected as well.
                if (TxtJournal_Amount.Text.Length == 0 || Convert.ToDecimal(TxtJournal_Amount.Text.Replace(" ", "")) == 0)
                {
                    ShowMessage("Empty Amount", "Please specify an amount, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    TxtJournal_Amount.Focus();
                }
                else if (TxtJournal_Reason.Text.Length == 0)
                {
                    ShowMessage("Empty Reason", "Please specify a Reason, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    TxtJournal_Reason.Focus();
                }
                else
                {
                    // The journal is saved only after both the amount and the reason have passed
                    // their checks.
                    string tranResult = DoTrans_Journal();
                    if (tranResult[0].ToString() == "|")
                    {                       
                        int statementID = Convert.ToInt32(tranResult.Substring(1));
                        ShowNotification("Transaction Successful", "The Journal was created for " + supplierName_Journal, NotificationColor.Green);
                        Application.DoEvents();

                        // The type and supplier ID are copied before the journal details and
                        // supplier fields are cleared.
                        TransType calledTranstype = transType;
                        int selectedSupplierID = supplierID_Journal;
                        ClearJournalDetials();
                        ClearSelectedSupplierVariables(calledTranstype);
                        GotoJournal();
                        PrintDocumentAfterTrans(transType, statementID, selectedSupplierID);
                        ResetPrinterOverride();
                    }
                    else
                    {
                        ShowMessage("Transaction Failed", "Error message: " + tranResult, "&OK", string.Empty, true, false, false, MessageColor.Red);                        
                    }
                }
            }
            else if (TabControl.SelectedTab == TabPage_TransSearch)
            {
                // Transaction search: in Add state the selected row feeds a return, a payment or a
                // bookmark. In Edit state only claims are handled.
                if (transState == TransState.Add)
                {
                    if (transType == TransType.CashReturn)
                    {
                        if (GrdTransSearch.RowCount > 0)
                        {
                            // When customReturnItems is set, the return grid lets the user type
                            // item codes and add rows beyond those loaded from the invoice.
                            if (customReturnItems)
                            {
                                cTransReturnItemCode.ReadOnly = false;
                                grdTransReturn.AllowUserToAddRows = true;
                            }

                            // The document number, supplier ID, supplier name and invoice number
                            // all come from the row of the grid's current cell.
                            relatedNo = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
                            supplierID_Return = Convert.ToInt32(GrdTransSearch[cTransSearchSupplierID.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
                            supplierName_Return = GrdTransSearch[cTransSearchSupplierName.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();
                            supplierRelatedInvoiceNumber_Return = GrdTransSearch[cTransSearchInvoiceNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();

                            lblStatementNote.Visible = false;
                            txtStatementNote.Visible = false;
                            LblNavBar_Title.Text = "Cash Return";

                            // Reads the six custom fields of the original cash purchase, keyed by
                            // company and transaction ID.
                            string selCustomersSQL = string.Format("SELECT Custom1, Custom2, Custom3, Custom4, Custom5, Custom6 FROM cash_purchases WHERE CompanyID = {0} AND TransID = {1}",
                                        companyID, relatedNo);

                            // Loads only the lines not yet fully returned. A line with Qty 5 and 5
                            // already returned is left out; one with 3 returned is loaded.
                            string cashPurchasesItemsSQL = string.Format("SELECT * FROM cash_purchases_items WHERE CompanyID = {0} AND RelatedID = {1} AND RelCashPurchaseReturnQtys <> Qty",
                                        companyID, relatedNo);

                            lblTransReturnTotalIncl.Text = "0.00";
                            lblTransReturnTotQty.Text = "0";
                            lblTransReturnTotVat.Text = "0.00";

                            // The layout is shown and drawn before the supplier's tax status is
                            // read and the invoice lines are loaded, and the tax status is read
                            // first.
                            PrepareScreenLayout(ScreenLayout.TransReturnSelectedTrans);
                            Application.DoEvents();
                            selSupplierTaxStatus = GetSelSupplierTaxStatus(supplierID_Return);
                            LoadSelectedTrans(relatedNo, cashPurchasesItemsSQL, supplierRelatedInvoiceNumber_Return, selCustomersSQL);
                        }
                        else
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            tConnectionStatus.Start();
                        }
                    }
                    else if (transType == TransType.DebitNote)
                    {
                        if (GrdTransSearch.RowCount > 0)
                        {
                            if (customReturnItems)
                            {
                                cTransReturnItemCode.ReadOnly = false;
                                grdTransReturn.AllowUserToAddRows = true;
                            }

                            relatedNo = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
                            supplierID_Return = Convert.ToInt32(GrdTransSearch[cTransSearchSupplierID.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
                            supplierName_Return = GrdTransSearch[cTransSearchSupplierName.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();
                            supplierRelatedInvoiceNumber_Return = GrdTransSearch[cTransSearchInvoiceNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();

                            lblStatementNote.Visible = true;
                            txtStatementNote.Visible = true;
                            txtStatementNote.Text = string.Empty;
                            LblNavBar_Title.Text = "Debit Note";

                            // Debit notes use the same steps as cash returns, but read the
                            // credit_purchases tables and the RelDebitNoteQtys column.
                            string selCustomersSQL = string.Format("SELECT Custom1, Custom2, Custom3, Custom4, Custom5, Custom6 FROM credit_purchases WHERE CompanyID = {0} AND TransID = {1}",
                                        companyID, relatedNo);

                            string creditPurchaseItemsSQL = string.Format("SELECT * FROM credit_purchases_items WHERE CompanyID = {0} AND RelatedID = {1} AND RelDebitNoteQtys <> Qty",
                                        companyID, relatedNo);

                            lblTransReturnTotalIncl.Text = "0.00";
                            lblTransReturnTotQty.Text = "0";
                            lblTransReturnTotVat.Text = "0.00";

                            PrepareScreenLayout(ScreenLayout.TransReturnSelectedTrans);
                            Application.DoEvents();
                            selSupplierTaxStatus = GetSelSupplierTaxStatus(supplierID_Return);
                            LoadSelectedTrans(relatedNo, creditPurchaseItemsSQL, supplierRelatedInvoiceNumber_Return, selCustomersSQL);
                        }
                        else
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            tConnectionStatus.Start();
                        }
                    }
                    else if (transType == TransType.Payment)
                    {
                        // The payment supplier comes from the current row of the supplier grid,
                        // not from the transaction search grid.
                        supplierID_Payment = Convert.ToInt32(GrdSuppliers[cSupplierID.Index, GrdSuppliers.CurrentCell.RowIndex].Value.ToString());
                        supplierNumber_Payment = (GrdSuppliers[cSupplierNumber.Index, GrdSuppliers.CurrentCell.RowIndex].Value.ToString());
                        supplierName_Payment = (GrdSuppliers[cSupplierName.Index, GrdSuppliers.CurrentCell.RowIndex].Value.ToString());

                        int selectedCount = 0;
                        // Counts the rows whose check box is ticked. EditedFormattedValue includes
                        // a tick that has not yet been committed.
                        foreach (DataGridViewRow row in GrdTransSearch.Rows)
                        {
                            if ((bool)GrdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                            {
                                selectedCount++;
                            }
                        }

                        // With nothing ticked, "Yes" opens the payment screen with the supplier's
                        // whole amount owing as the total due. "No" stays on the search screen.
                        if (selectedCount == 0)
                        {
                            tConnectionStatus.Stop();
                            MessageReturn msgres = ShowMessage("Debit Account?", "You have not selected any transactions. \nDo you want to debit the account?",
                                "&Yes", "&No", true, true, false, MessageColor.Blue);
                            tConnectionStatus.Start();
                            if (msgres == MessageReturn.OK)
                            {
                                PrepareScreenLayout(ScreenLayout.Payment);
                                BtnTotDue.Text = FormatToDecimal(GetTotOwingForSelSupplier(supplierID_Payment).ToString(), 2, false);
                            }
                        }
                        else
                        {
                            PrepareScreenLayout(ScreenLayout.Payment);
                            // With some rows ticked, the total due is the search screen's running
                            // total, passed through FormatToDecimal with 2.
                            BtnTotDue.Text = FormatToDecimal(LblTransSearchTotDue.Text, 2, false);
                        }
                    }
                    else if (transType == TransType.Bookmark)
                    {
                        if (GrdTransSearch.RowCount > 0)
                        {
                            // The wait cursor stays on while the bookmark loads, and is set back
                            // to the default after both success and failure.
                            Cursor = Cursors.WaitCursor;
                            transType = previousTransType;
                            // The transaction type text is read from the cTransSearchTotDue column
                            // and matched ignoring case, so "Cash Purchase" becomes CashPurchase.
                            // Text that matches none of the three leaves transType equal to
                            // previousTransType.
                            string strTransType = GrdTransSearch[cTransSearchTotDue.Index, GrdTransSearch.CurrentCell.RowIndex].EditedFormattedValue.ToString();

                            if (string.Compare(strTransType, "cash purchase", true) == 0)
                                transType = TransType.CashPurchase;
                            else if (string.Compare(strTransType, "account purchase", true) == 0)
                                transType = TransType.CreditPurchase;
                            else if (string.Compare(strTransType, "purchase order", true) == 0)
                                transType = TransType.PurchaseOrder;


                            selTransID = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString());

                            // An empty or null result means the bookmark loaded. Any other text is
                            // the error message.
                            string loadTransResult = LoadSelTrans("bookmarks", string.Empty);
                            
                            if (string.IsNullOrEmpty(loadTransResult))
                            {
                                // The bookmark ID is kept, and the loaded bookmark opens in Add
                                // state as a new transaction on the main screen.
                                selBookmarkID = selTransID;
                                transState = TransState.Add;
                                PrepareScreenLayout(ScreenLayout.TransCommon);

                                if (supplierID_Purchase > 0)
                                {
                                    // The supplier name is shortened to at most 10 characters for
                                    // the search box. A 14-character name keeps its first 10
                                    // characters.
                                    if (BtnTrans_SupplierSearch.Text.Length > 10)
                                    {
                                        ((Control)TxtTransSearch).Text = BtnTrans_SupplierSearch.Text.Substring(0, 10);
                                    }
                                    else
                                    {
                                        ((Control)TxtTransSearch).Text = BtnTrans_SupplierSearch.Text;
                                    }

                                    // The amount owing is looked up only when its label is
                                    // visible.
                                    if (lblTotalOwing.Visible)
                                    {
                                        lblTotalOwing.Text = " Total owing: " + GetTotOwingForSelSupplier(supplierID_Purchase);
                                    }
                                }

                                // Totals are worked out again once the bookmarked lines and
                                // supplier are in place.
                                CalcTotalDue();
                            }
                            else
                            {
                                transType = previousTransType;
                                ShowMessage("Loading of bookmark failed.", loadTransResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }

                            Cursor = Cursors.Default;
                        }
                        else
                        {
                            tConnectionStatus.Stop();
                            ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            tConnectionStatus.Start();
                        }
                    }
                }
                else if (transState == TransState.Edit)
                {
                    if (transType == TransType.Claims)
                    {
                        // Loads the claim by the document number in the current search row, then
                        // sets the claims type, Edit state and layout.
                        LoadSelectedClaim(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString());
                        transType = TransType.Claims;
                        transState = TransState.Edit;
                        PrepareScreenLayout(ScreenLayout.Claims);
                    }
                }
            }
            else if (TabControl.SelectedTab == TabPage_TransReturn)
            {
                // If the first return row has no item code, nothing has been entered to return.
                if (grdTransReturn[cTransReturnItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                {
                    ShowMessage("Nothing to return", "You have not specified any qty's to return\n Type the qty's next to each item that you want to return then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else
                {
                    if (transType == TransType.CashReturn)
                    {
                        // A return also needs a total quantity above zero. For example, items
                        // listed but all with quantity 0 still give this message.
                        if (Convert.ToDecimal(lblTransReturnTotQty.Text.Replace(" ", "")) == 0)
                        {
                            ShowMessage("No Qty specified to return", "Please specify a qty, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        }
                        else
                        {
                            // The return is saved with the same "|" result rule. The number after
                            // it is the statement ID used for printing.
                            string tranResult = DoReturnTransaction(transType);

                            if (tranResult[0].ToString() == "|")
                            {
                                int statementID = Convert.ToInt32(tranResult.Substring(1));
                                ShowNotification("Transaction successful.", string.Format("A Cash Return was created for `{0}`", supplierName_Return), NotificationColor.Green);
                                Application.DoEvents();

                                TransType returnTransType = transType;
                                int selectedSupplierID = supplierID_Return;

                                // The type and supplier are copied first, then the transaction is
                                // voided and the cash return screen reopens before printing.
                                VoidTransaction();
                                GotoCashPurchaseReturn();
                                PrintDocumentAfterTrans(returnTransType, statementID, selectedSupplierID);
                                ResetPrinterOverride();
                            }
                            else
                            {
                                ShowMessage("Transaction Failed.", tranResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }
                        }
                    }
                    else if (transType == TransType.DebitNote)
                    {
                        if (Convert.ToDecimal(lblTransReturnTotQty.Text.Replace(" ", "")) == 0)
                        {
                            ShowMessage("No Qty specified to return", "Please specify a qty, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        }
                        else
                        {
                            string tranResult = DoReturnTransaction(transType);

                            if (tranResult[0].ToString() == "|")
                            {
                                int statementID = Convert.ToInt32(tranResult.Substring(1));
                                ShowNotification("Transaction successful.", "A Debit Note was created for `" + supplierName_Return + "`", NotificationColor.Green);
                                Application.DoEvents();

                                TransType returnTransType = transType;
                                int selectedSupplierID = supplierID_Return;
                                // The debit note screen reopens and prints with the copied type
                                // and supplier ID.
                                GotoDebitNote();
                                PrintDocumentAfterTrans(returnTransType, statementID, selectedSupplierID);
                                ResetPrinterOverride();
                            }
                            else
                            {
                                ShowMessage("Transaction Failed.", tranResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }
                        }
                    }
                }
            }
            else if (TabControl.SelectedTab == TabPage_TransDetails)
            {
                // Transaction details returns to the main transaction grid.
                PrepareScreenLayout(ScreenLayout.TransCommon);
                GrdTrans.Focus();
            }
            else if (TabControl.SelectedTab == TabPage_MainMenu)
            {
                // On the main menu, Next rebuilds the transaction menu, sets the previous button
                // back to "Prev" with its image, and hides itself.
                BtnNavBar_Previous.Text = "Prev";
                BtnNavBar_Previous.Image = Resources.Previous;
                CreateTransMenu(false);
                BtnNavBar_Next.Visible = false;
            }
            else if (TabControl.SelectedTab == TabPage_Claims)
            {
                // When adding a claim, an item is checked first and then a supplier. A value of 0
                // in either field means none is chosen. Edited claims skip both checks.
                if (transState == TransState.Add & claims_itemID == 0)
                {
                    ShowMessage("Nothing to claim", "You have not specified anything to claim.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else if (transState == TransState.Add & claims_supplierID == 0)
                {
                    ShowMessage("Choose a supplier", "Please choose a supplier then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else
                {
                    PrepareScreenLayout(ScreenLayout.TransConfirm);
                }
            }
            else if (TabControl.SelectedTab == TabPage_TransConfirm)
            {
                // The confirm screen passes the final save to the handler for the transaction
                // type. Claims pass true when being edited and false when being added.
                if (transType == TransType.CreditPurchase)
                {
                    HandleAccountPurchaseOKButton();
                }
                else if (transType == TransType.PurchaseOrder)
                {
                    HandlePurchaseOrderOK();
                }
                else if (transType == TransType.Claims)
                {
                    if (transState == TransState.Add)
                        HandleNewClaimOKButton(false);
                    else
                        HandleNewClaimOKButton(true);
                }
            }
            else if (TabControl.SelectedTab == TabPage_EmailTo)
            {
                // E-mail needs a recipient and an internet connection, checked in that order. The
                // connection-status timer is stopped around each message.
                if (txtEmailTo.Text.Length == 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("No recipient", "Please provide a recipient in the To: box, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                }
                else if (!IsConnectedToInternet)
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Check internet connection", "You are not connected to the internet to send the e-mail.\nConnect and try again",
                        "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                }
                else
                {
                    // The screen goes back to the selected-transaction options if the user came
                    // from there, otherwise to the transaction screen. The layout changes before
                    // SendEmail runs.
                    if (previousScreenLayout == ScreenLayout.SelectedTransOptions)
                    {
                        PrepareScreenLayout(ScreenLayout.SelectedTransOptions);
                        BtnTransPrint.Focus();
                    }
                    else
                    {
                        PrepareScreenLayout(ScreenLayout.TransCommon);
                    }

                    SendEmail();
                }
            }
            else if (TabControl.SelectedTab == TabPage_AltCodes)
            {
                // Copies the chosen alternate supplier code into the item code cell of the row
                // above GrdTrans's current row. The current row index must be at least 1.
                GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index - 1].Value = GrdAltSupplierCodes[cAltSupplierCode.Index, GrdAltSupplierCodes.CurrentRow.Index].EditedFormattedValue.ToString();
                TabControl.SelectedTab = TabPage_TransMain;
                GrdTrans.Focus();
            }
        }


        /// <summary>
        /// Builds the borderless, manually placed notification form with a 3 by 4 table layout. The
        /// message and sub-message labels sit in the middle column, in rows 1 and 2. It also
        /// creates two Windows Forms timers, one with a 2500 ms interval and one with 10 ms, and
        /// hooks up their tick handlers.
        /// </summary>
        private void InitializeNotification()
        {
            // Set up the notification form
            FrmNotification.ShowInTaskbar = false;
            FrmNotification.FormBorderStyle = FormBorderStyle.None;
            // The notification has a fixed height of 260 pixels and a green background.
            FrmNotification.BackColor = Color.FromArgb(0, 127, 36);
            FrmNotification.Height = 260;
            FrmNotification.Controls.Add(tlpNotification);
            FrmNotification.StartPosition = FormStartPosition.Manual;

            // Set up the layout panel that controls the layout of the notification
            tlpNotification.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The two outer columns are a fixed 50 pixels each and the middle one takes the rest.
            // On a 600-pixel-wide panel, the middle column gets 500.
            tlpNotification.ColumnCount = 3;
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            // Controls.Add takes the column before the row, so both labels go in column 1, the
            // middle one.
            tlpNotification.Controls.Add(lblNotificationMessage, 1, 1);
            tlpNotification.Controls.Add(lblNotificationSubMessage, 1, 2);
            tlpNotification.Name = "tlpNotification";
            tlpNotification.RowCount = 4;
            // Rows 0 and 3 are 20-pixel spacers. Rows 1 and 2 size themselves to the height of
            // their label.
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));

            // 
            // lblNotificationMessage
            // 
            lblNotificationMessage.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            // The label is anchored left and right, so it stretches across its table cell, and
            // AutoSize lets its height follow its text. The table layout places the label inside
            // its cell.
            lblNotificationMessage.AutoSize = true;
            lblNotificationMessage.Font = new Font("Segoe UI", 20F);
            lblNotificationMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationMessage.Location = new Point(123, 71);
            lblNotificationMessage.Size = new Size(139, 37);
            lblNotificationMessage.Text = "Transaction Successful.";

            // 
            // lblNotificationSubMessage
            // 
            lblNotificationSubMessage.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            // The sub-message uses the same setup as the main message, with a smaller 11-point
            // font.
            lblNotificationSubMessage.AutoSize = true;
            lblNotificationSubMessage.Font = new Font("Segoe UI", 11F);
            lblNotificationSubMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationSubMessage.Location = new Point(123, 71);
            lblNotificationSubMessage.Size = new Size(139, 37);
            lblNotificationSubMessage.Text = "Transaction Successful.";

            // 
            // tNotifyWait
            // 
            tNotifyWait = new Timer();
            // The wait timer ticks after 2.5 seconds. Its handler is TNotifyWait_Tick.
            tNotifyWait.Interval = 2500;
            tNotifyWait.Tick += new EventHandler(TNotifyWait_Tick);

            // 
            // tNotifyHide
            // 
            tNotifyHide = new Timer();
            // The hide timer ticks every 10 ms, and each tick runs TNotifyHide_Tick on the UI
            // thread.
            tNotifyHide.Interval = 10;
            tNotifyHide.Tick += new EventHandler(TNotifyHide_Tick);
        }

        
    }
}
