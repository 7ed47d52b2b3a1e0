/*
 * Lists a supplier's unpaid invoices and journals for payment, opens the payment flyout, resets
 * the purchase entry screen, and completes account purchases and purchase orders. The two OK
 * handlers call AddTransaction or UpdateTrans, which return "|" plus an ID on success or an error
 * message otherwise. On success they save the transaction type and supplier ID before
 * VoidTransaction_Purchase clears the supplier fields. They then move to the next screen and print
 * through the shared Rightflyout. State passes between methods through form fields such as
 * CurrTransState, CurrScreenLayout and supplierID_Purchase.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using MySql.Data.MySqlClient;
using FastReport;
using FastReport.Utils;
using AForge.Video;
using AForge.Video.DirectShow;
using MyControls;
using ZXing;

namespace Program {
    public partial class frmMain : System.Windows.Forms.Form {

        #region Search and transaction

        /// <summary>
        /// Switches the search screen to payment mode for the supplier selected in grdSuppliers,
        /// which must have a current cell, then fills grdTransSearch with that supplier's open
        /// items.
        /// </summary>
        private void GetTransactionsDue() {
            PrepareSearchScreen();

            btnTransSearchSelection.Image = null;
            btnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            btnTransSearchSelection.Text = "Search Transactions Due";
            btnTransSearchSelection.FlatAppearance.BorderSize = 0;
            this.cTransSearchTotDue.Visible = true;
            this.cTransSearchCheck.Visible = true;
            this.lblTransSearchTotDue.Visible = true;
            // The running total of due items starts at zero for each new search.
            this.lblTransSearchTotDue.Text = "0.00";
            this.lblTransSearchTotSelected.Visible = true;

            CurrScreenLayout = screenLayout.TransReturnSearch;
            SetButtonBarState();

            this.lblMenuTitle.Text = "Payment";
            this.btnNext.Visible = true;

            // Update search bar
            int Row = this.grdSuppliers.CurrentCell.RowIndex;
            // The supplier ID is read from the selected row and inlined into the SQL below as an
            // integer, so the Convert must succeed on the cell value.
            int SupID = System.Convert.ToInt32(grdSuppliers[cSupplierID.Index, Row].Value);
            string Name = grdSuppliers[cSupplierName.Index, Row].Value.ToString();
            // The search box shows at most 15 characters, so a 20-character supplier name keeps
            // only its first 15; a name of exactly 15 takes the Substring branch with the same
            // result.
            if (Name.Length >= 15) {
                this.txtTransSearch.Text = Name.Substring(0, 15);
            } else {
                this.txtTransSearch.Text = Name;
            }

            grdTransSearch.Rows.Clear();
            this.grdTransSearch.Focus();
            // Lets the cleared grid and focus change paint before the query below blocks the UI
            // thread.
            Application.DoEvents();
            // Joins open credit purchases with open creditor journals. Journals reuse Amount for
            // both totals and blank out the six custom columns, so both halves match column for
            // column as UNION requires. TransType tags each row as INV or JNL. An invoice with
            // TotalIncl 500, TotalPaid 200 and TotalDtNotesIncl 100 shows TotalDue 200; if
            // TotalPaid were 400, its due would be 0 and it would be left out. Negative balances
            // are kept because the filter is <> 0, and rows come oldest first.
            this.LoadPreviousTransactions("(SELECT `Date`, TransID, SupplierName, TotalExcl, TotalIncl, `User`, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, SupplierID, CompanyID, (TotalIncl - TotalPaid - TotalDtNotesIncl) AS TotalDue, 'INV' AS TransType FROM credit_purchases WHERE CompanyID = " + this.companyID + " AND SupplierID = " + SupID + " AND (TotalIncl - (TotalPaid + TotalDtNotesIncl) <> 0))  UNION  (SELECT `Date`, TransID, SupplierName, Amount AS TotalExcl, Amount AS TotalIncl, `User`, '' AS Custom1, '' AS Custom2, '' AS Custom3, '' AS Custom4, '' AS Custom5, '' AS Custom6, SupplierID, CompanyID, (Amount - TotalPaid) AS TotalDue, 'JNL' AS TransType FROM creditor_journals WHERE CompanyID = " + this.companyID + " AND SupplierID = " + SupID + " AND (Amount - TotalPaid <> 0)) ORDER BY `Date` ASC");
        }



        #region Account Purchase

        /// <summary>
        /// Opens the flyout's add-payment tab and prefills the amount paid with the total the user
        /// selected on the search screen.
        /// </summary>
        private void ShowAccPaymentScreen() {
            // Set flyout size
            Rightflyout.Top = this.Top;
            Rightflyout.Left = this.Width + Rightflyout.Width;
            Rightflyout.Height = this.Height - 3;

            Rightflyout.lblAmountDue.Text = String.Format("Amount Due:{0}", this.lblTransSearchTotDue.Text);

            Rightflyout.lblAmountPaid.Visible = true;
            Rightflyout.txtAmountPaid.Visible = true;
            // Spaces are stripped so a due total shown as "1 250.00" is placed in the input as
            // "1250.00".
            Rightflyout.txtAmountPaid.Text = this.lblTransSearchTotDue.Text.Replace(" ", "");
            Rightflyout.txtAmountPaid.SelectAll();

            Rightflyout.lblPaymentMethod.Visible = true;
            Rightflyout.btnPaymentMethod.Visible = true;
            Rightflyout.lblPaymentStatementNote.Visible = true;
            Rightflyout.txtPaymentStatementNote.Text = String.Empty;
            Rightflyout.txtPaymentStatementNote.Visible = true;

            // Get first payment method
            GetFirstPaymentMethod(Rightflyout.btnPaymentMethod);

            // Records which screen opened the flyout, so the flyout knows this is an account
            // payment.
            Rightflyout.flyOutReason = frmFlyOut.Caller.AccPayment;
            Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutAddPayment;
            Rightflyout.lblFlyOutHeading.Text = "New Payment";
            Rightflyout.btnClose.Visible = false;
            Rightflyout.btnOK.Visible = true;
            Rightflyout.Show(this);

            // Focus is set after Show because a control cannot take focus while its form is
            // hidden.
            Rightflyout.txtAmountPaid.Focus();
        }

        #endregion

        /// <summary>
        /// Defines the columns of linkedItems and must run only once for that table, since repeated
        /// names cannot be added again.
        /// </summary>
        private void InitializeLinkedItemsTable() {
            linkedItems.Columns.Add("LinkedItemID", typeof(string));
            linkedItems.Columns.Add("QtyToLink", typeof(decimal));
            linkedItems.Columns.Add("ProductCode", typeof(string));
            linkedItems.Columns.Add("Description", typeof(string));
            linkedItems.Columns.Add("CostPrice", typeof(string));
            linkedItems.Columns.Add("SellingPrice", typeof(string));
            linkedItems.Columns.Add("SellingPriceIncl", typeof(string));
            linkedItems.Columns.Add("QtyAvailable", typeof(decimal));
            linkedItems.Columns.Add("IsProduct", typeof(string));
        }

        // Screen complex cleaning
        public void VoidTransaction_Purchase() {
            // Left (Suppliers) complex
            supplierID_Purchase = 0;
            // Clearing the supplier ID to 0 is why the OK handlers copy it before calling this
            // method.
            supplierName_Purchase = String.Empty;
            this.btnSupplierSearch.Text = btnSupplierSearch_Label;
            // Left (Suppliers) complex

            // Top Left
            this.dtpInvoiceDate.Value = DateTime.Now;
            // Top Left

            // Middle left (trans grid)
            grdTrans.Rows.Clear();
            // Middle left (trans grid)

            // Bottom left
            lblTotalOwing.Text = " Total owing: ";
            // The slip note returns to the configured default, not to an empty string.
            lblTransSlipNote.Text = confSlipNote;
            lblSubTotal.Text = "0.00";
            lblTotal.Text = "0.00";
            lblTotVat.Text = "0.00";
            // Bottom left

            // Top Right
            this.txtInvoiceNo.Text = "";
            // Drops any link to a related document left from the previous transaction.
            relatedNo = 0;
            // Top Right

            // Bottom Right
            // Custom inputs
            Rightflyout.txtCustom1.Text = String.Empty;
            Rightflyout.txtCustom2.Text = String.Empty;
            Rightflyout.txtCustom3.Text = String.Empty;
            Rightflyout.txtCustom4.Text = String.Empty;
            Rightflyout.txtCustom5.Text = String.Empty;
            Rightflyout.txtCustom6.Text = String.Empty;
            // Each custom field with more than one configured line shows its first line on the
            // matching button as the default choice. With one line or none, the text box gets the
            // whole configured value instead. For example, three configured lines put lines[0] on
            // btnCustom1, while a single line fills txtCustom1.
            if (confCustomValue1_lines.Length > 1)
                Rightflyout.btnCustom1.Text = confCustomValue1_lines[0].ToString(); else Rightflyout.txtCustom1.Text = confCustomValue1;
            if (confCustomValue2_lines.Length > 1)
                Rightflyout.btnCustom2.Text = confCustomValue2_lines[0].ToString(); else Rightflyout.txtCustom2.Text = confCustomValue2;
            if (confCustomValue3_lines.Length > 1)
                Rightflyout.btnCustom3.Text = confCustomValue3_lines[0].ToString(); else Rightflyout.txtCustom3.Text = confCustomValue3;
            if (confCustomValue4_lines.Length > 1)
                Rightflyout.btnCustom4.Text = confCustomValue4_lines[0].ToString(); else Rightflyout.txtCustom4.Text = confCustomValue4;
            if (confCustomValue5_lines.Length > 1)
                Rightflyout.btnCustom5.Text = confCustomValue5_lines[0].ToString(); else Rightflyout.txtCustom5.Text = confCustomValue5;
            if (confCustomValue6_lines.Length > 1)
                Rightflyout.btnCustom6.Text = confCustomValue6_lines[0].ToString(); else Rightflyout.txtCustom6.Text = confCustomValue6;
            
            
            // Payment Method
            GetFirstPaymentMethod(Rightflyout.btnPaymentMethod);
            // The payment note is cleared after the payment method is reset, so no note from the
            // last payment carries over.
            Rightflyout.txtPaymentStatementNote.Text = String.Empty;
            // Bottom Right
        }

        // Handle OK button, from out flyout
        public void HandleAccountPurchaseOKButton() {
            // Saves or updates an account purchase depending on CurrTransState; in any other state
            // the click does nothing.
            string transCheck;
            int transID;

            if (CurrTransState == transState.add) {
                transCheck = AddTransaction(transType.acc);
                // AddTransaction must return a non-empty string. For example, "|1042" is a success
                // that yields transID 1042, and any other text is shown as the error.
                if (transCheck[0].ToString() == "|") {
                    transID = Convert.ToInt32(transCheck.Substring(1));

                    // Feed back to guide user
                    ShowNotification("Transaction successful.", String.Format("An Account purchase was created for `{0}`", this.btnSupplierSearch.Text), NotificationColor.Green);
                    Application.DoEvents();

                    // Type and supplier are copied now because VoidTransaction_Purchase sets
                    // supplierID_Purchase to 0, and printing would otherwise get supplier 0.
                    transType tt = CurrTransType;
                    int supID = supplierID_Purchase;

                    // Clear screen
                    VoidTransaction_Purchase();

                    // Goto to next transaction
                    GotoAccountPurchase();

                    #region Print
                    // Printing runs after the screen is reset and the next purchase is opened; any
                    // printer override is then cleared so it applies to this document only.
                    Rightflyout.PrintDocumentAfterTrans(tt, transID, supID, companyID);
                    Rightflyout.ResetPrinterOverride();
                    #endregion
                } else {
                    ShowMessage("Transaction failed", transCheck, "&OK", String.Empty, true, false, false, MessageColor.Red);
                }
            } else if (CurrTransState == transState.edit) {
                // The edited incl total of the current search row is passed with spaces removed,
                // so grdTransSearch must have a current row holding a decimal.
                transCheck = UpdateTrans("credit_purchases", Convert.ToDecimal(grdTransSearch[cTransSearchTotIncl.Index, grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                if (transCheck[0].ToString() == "|") {
                    // Feed back to guide user
                    ShowNotification("Update successful.", "An account invoice was updated for `" + this.btnSupplierSearch.Text + "`", NotificationColor.Green);
                    Application.DoEvents();

                    transType tt = CurrTransType;
                    int supID = supplierID_Purchase;

                    // Clear screen
                    VoidTransaction_Purchase();

                    // Enable search (drawing and screen layout)
                    CurrTransState = transState.search;
                    // After an edit the form goes back to the search layout instead of a blank
                    // entry, and the list is reloaded so it shows the updated figures.
                    CurrScreenLayout = screenLayout.TransSearch;
                    this.SetButtonBarState();

                    // Refresh
                    Prev_AccPurchases();

                    // Print
                    Rightflyout.PrintDocumentAfterTrans(tt, Rightflyout.selTransID, supID, companyID);
                    Rightflyout.ResetPrinterOverride();
                } else {
                    ShowMessage("Update failed", transCheck, "&OK", String.Empty, true, false, false, MessageColor.Red);
                }
            }
        }

        /// <summary>
        /// Does the same for purchase orders: it adds in add state, updates in edit state, then
        /// resets, moves on and prints.
        /// </summary>
        public void HandlePurchaseOrderOK() {
            string transCheck;
            int transID;

            if (CurrTransState == transState.add) {
                transCheck = AddTransaction(transType.po);
                // Success again means a leading "|" followed by the new transaction ID.
                if (transCheck[0].ToString() == "|") {
                    transID = Convert.ToInt32(transCheck.Substring(1));

                    // Feed back to guide user
                    ShowNotification("Transaction successful.", "A purchase order was created for `" + this.btnSupplierSearch.Text + "`", NotificationColor.Green);
                    Application.DoEvents();

                    // Saved before the screen reset for the same reason as in the account purchase
                    // handler.
                    transType tt = CurrTransType;
                    int supID = supplierID_Purchase;

                    // Clear screen
                    VoidTransaction_Purchase();

                    // Goto to next transaction
                    GotoPurchaseOrder();
                    // Starts entry on the first cell of the new order, so grdTrans must hold at
                    // least one row once GotoPurchaseOrder returns.
                    grdTrans.CurrentCell = grdTrans[0, 0];
                    grdTrans.Focus();

                    // Print
                    Rightflyout.PrintDocumentAfterTrans(tt, transID, supID, companyID);
                    Rightflyout.ResetPrinterOverride();
                } else {
                    ShowMessage("Transaction failed", transCheck, "&OK", String.Empty, true, false, false, MessageColor.Red);
                }
            } else if (CurrTransState == transState.edit) {
                // Purchase orders pass 0 as the amount to UpdateTrans, where account purchases
                // pass the row's incl total.
                transCheck = UpdateTrans("purchase_orders", 0);
                if (transCheck[0].ToString() == "|") {
                    // Feed back to guide user
                    ShowNotification("Update successful.", "A Purchase Order was updated for `" + this.btnSupplierSearch.Text + "`", NotificationColor.Green);
                    Application.DoEvents();

                    transType tt = CurrTransType;
                    int supID = supplierID_Purchase;

                    // Clear screen
                    VoidTransaction_Purchase();

                    // Enable search (drawing and screen layout)
                    CurrTransState = transState.search;
                    CurrScreenLayout = screenLayout.TransSearch;
                    // The button bar is refreshed to match the search layout before the order list
                    // is reloaded.
                    this.SetButtonBarState();

                    // Refresh
                    Prev_PurchaseOrders();

                    // Print
                    Rightflyout.PrintDocumentAfterTrans(tt, Rightflyout.selTransID, supID, companyID);
                    Rightflyout.ResetPrinterOverride();
                } else {
                    // Failure leaves the form in edit state with the data still on screen, so the
                    // user can correct it and press OK again.
                    ShowMessage("Purchase Order update failed", transCheck, "&OK", String.Empty, true, false, false, MessageColor.Red);
                }
            }
        }
        #endregion
    }
}
