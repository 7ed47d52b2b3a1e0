/*
 * Decides what the current user may do on the sales screens and adjusts those screens to match.
 * LoadUserPrivileges fills the boolean permission fields, either all at once through
 * GiveUserFullRights or from a pipe-separated rights string in the users table. ShowTransOptions,
 * the client-add form and the return grid then read those flags to show buttons or to enforce
 * quantity checks. The file also checks required custom fields, builds and animates a sliding
 * notification window, and validates return-grid quantities and prices before recalculating
 * totals. All database work goes through the shared cmmMySql command and drMySql reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MyControls;
using FastReport;
using FastReport.Data;
using FastReport.Utils;
using MySql.Data.MySqlClient; // Get this from Tools Menu -> NuGet Package Manager -> Windows/Linux MySQL* API -> Install
using Microsoft.Win32; // For Registry interact

namespace Program
{
    public partial class FrmMain : Form
    {
        #region "Trans"
        #region Search
        /// <summary>
        /// Prepares the options panel for the transaction row under the current cell. It stores
        /// that row's document number and client ID in selTransID and selTransClientID, shows the
        /// buttons that fit transType and the user's rights, sets the title and switches layout.
        /// Nothing happens when no grid row is selected.
        /// </summary>
        private void ShowTransOptions()
        {
            if (GrdTransSearch.SelectedRows.Count > 0)
            {
                // The row index comes from CurrentCell rather than SelectedRows, so both are
                // expected to point at the same row; the cell text is parsed as an integer.
                selTransID = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString());
                selTransClientID = Convert.ToInt32(GrdTransSearch[cTransSearchClientID.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString());

                // All four controls start hidden so that each branch below only switches on what
                // applies; a trans type matched by no branch leaves all of them hidden.
                BtnTransExport.Visible = false;
                lblDivPrintOptions.Visible = false;
                BtnTransEdit.Visible = false;
                BtnTransDelete.Visible = false;

                // Quotations, proforma invoices and sales orders can always be exported, edited
                // and deleted here, with no rights check.
                if (transType == TransType.Quotation | transType == TransType.ProformaInvoice | transType == TransType.SalesOrder)
                {
                    lblDivPrintOptions.Visible = true;
                    BtnTransExport.Visible = true;
                    BtnTransEdit.Visible = true;
                    BtnTransDelete.Visible = true;
                }
                else if (transType == TransType.CreditInvoice | transType == TransType.CashInvoice)
                {
                    // Invoices can be exported but are never given a Delete button here; Edit
                    // depends on editInvoices and on the follow-up checks below.
                    lblDivPrintOptions.Visible = true;
                    BtnTransExport.Visible = true;
                    if (editInvoices)
                    {
                        BtnTransEdit.Visible = true;

                        if (transType == TransType.CreditInvoice)
                        {
                            // Adds the amount paid to the credit notes against this credit
                            // invoice. If no row matches, ExecuteScalar returns null and
                            // Convert.ToDecimal turns it into 0, which keeps Edit visible.
                            // Example: TotalPaid 0 and TotalCrNotesIncl 25.00 give 25, which hides
                            // Edit.
                            cmmMySql.CommandText = string.Format("SELECT IFNULL(TotalPaid + TotalCrNotesIncl, 0) FROM credit_sales WHERE TransID = {0} AND CompanyID = {1}", selTransID, companyID);
                            decimal exists = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                            if (exists != 0) BtnTransEdit.Visible = false; // Hide the Edit button, because payments or return was made against this transaction ID
                        }
                        else if (transType == TransType.CashInvoice)
                        {
                            // Sums returned quantities on cash sale items that point back to this
                            // invoice through RelatedID; any nonzero total, negative included,
                            // hides Edit.
                            cmmMySql.CommandText = string.Format("SELECT IFNULL(SUM(RelCashRefundQtys), 0) FROM cash_sales_items WHERE RelatedID = {0} AND CompanyID = {1}", selTransID, companyID);
                            decimal exists = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                            if (exists != 0) BtnTransEdit.Visible = false; // Hide the Edit button, because returns were made against this transaction ID
                        }
                    }

                }
                else if (transType == TransType.IBT)
                {
                    // For IBTs the print divider and Edit appear only with editInvoices, and
                    // Export stays hidden in every case.
                    if (editInvoices)
                    {
                        lblDivPrintOptions.Visible = true;
                        BtnTransEdit.Visible = true;

                        cmmMySql.CommandText = string.Format("SELECT IFNULL(SUM(RelIBTreturnQtys), 0) FROM ibt_items WHERE RelatedID = {0} AND CompanyID = {1}", selTransID, companyID);
                        decimal exists = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                        if (exists != 0) BtnTransEdit.Visible = false; // Hide the Edit button, because returns were made against this transaction ID
                    }
                }

                // Example: quotation 1052 with a client name gives a two-line title, with the
                // friendly name and number on the first line and the name on the second. An empty
                // name gives the first line only.
                String clientName = GrdTransSearch[cTransSearchClientName.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();
                if (clientName.Length > 0)
                {
                    LblSelectedTransOptionsTitle.Text = string.Format("{0} # {1} {2} {3}", GetFriendlyNameForTransType(transType, string.Empty), selTransID, Environment.NewLine, clientName);
                }
                else
                {
                    LblSelectedTransOptionsTitle.Text = string.Format("{0} # {1}", GetFriendlyNameForTransType(transType, string.Empty), selTransID);
                }

                PrepareScreenLayout(ScreenLayout.SelectedTransOptions);
            }
        }
        #endregion

        #region TransDetails

        /// <summary>
        /// Resets every permission flag, isManager included, to false. LoadUserPrivileges only ever
        /// sets flags to true, so without this step before it, flags already true from an earlier
        /// load would stay true.
        /// </summary>
        private void ClearUserRights()
        {
            isManager = false;
            doPreviousTransactions = false;
            doReprintLastTransaction = false;
            doSalesDiscount = false;
            allowNegativeQtys = false;
            doGridItemRemoval = false;
            manageClients = false;
            manageItems = false;
            allow_Item_UserOverride = false;
            allowGpOverride = false;
            changeSellingPrice = false;
            addToDescription = false;
            changeDescription = false;
            doCashSales = false;
            doSalesRefunds = false;
            doPayouts = false;
            doAccountInvoices = false;
            doCreditNotes = false;
            doReceipts = false;
            doJournals = false;
            doQuotations = false;
            doProformaInvoices = false;
            doSalesOrders = false;
            editInvoices = false;
            customReturnItems = false;
            doIBT = false;
            doIBTReturns = false;
            doDeposits = false;
            doDepositRefunds = false;
            doRecurring = false;
            changeCostPrice = false;
            changeTaxRate = false;
            addRegularClient = false;
            addWalkInClient = false;
            showEditButtonOnPreview = false;
        }

        /// <summary>
        /// Sets the permission flags for currentUserName and then sizes and shows the client and
        /// item add/search buttons on the transaction grid layout. In single-user mode the user
        /// gets full rights; otherwise the user's row in the users table decides. The button layout
        /// is applied in both cases, even when no user row was found.
        /// </summary>
        private void LoadUserPrivileges()
        {
            if (!isMultiUser)
            {
                isManager = true; // No multipe users, so this user is it!
                // Single-user installations never query the database for rights.
                GiveUserFullRights();
            }
            else
            {
                Console.WriteLine("ID: " + companyID + " - user: " + currentUserName);
                // The query is parameterised, and the parameters are cleared first because
                // cmmMySql is shared and may still carry parameters from an earlier command.
                cmmMySql.CommandText = "SELECT UserID, UserRights FROM `users` WHERE UserName = @UserName AND CompanyID = @CompanyID";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@UserName", currentUserName);
                cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                drMySql = cmmMySql.ExecuteReader();

                // These defaults hold when no row matches: tmpIsManager 0 and no privilege list,
                // so no flag is granted by this call.
                int tmpIsManager = 0;
                string[] tmpPrivileges = null;
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    tmpIsManager = drMySql.GetInt32("UserID");
                    // An empty UserRights string splits into one empty entry, which matches
                    // nothing and grants nothing.
                    tmpPrivileges = drMySql.GetString("UserRights").Split('|'); // Put the privileges saved for this user into an array
                }
                // The reader is closed before the connection is used again, since a MySQL
                // connection cannot run another command while a reader is open on it.
                drMySql.Close();
                cmmMySql.Parameters.Clear();

                // The manager test compares the UserID column with 1, so only the user whose
                // UserID is 1 gets full rights by this route.
                if (tmpIsManager == 1)
                {
                    // Managers do not require privileges
                    isManager = true;
                    GiveUserFullRights();
                }
                else
                {
                    // If the user is not a manager enable the individual privileges that were saved for him
                    if (tmpPrivileges != null)
                    {
                        // Each entry is compared case-insensitively with fixed texts, leading
                        // digit included, and sets at most one flag. Unknown entries are ignored,
                        // and duplicates just set the same flag again. No entry sets
                        // changeSellingPrice, addToDescription, changeDescription or isManager, so
                        // they keep their current values.
                        for (int i = 0; i <= tmpPrivileges.Length - 1; i++)
                        {
                            if (String.Compare(tmpPrivileges[i], "2Access to Previous Transactions (Sales)", true) == 0) doPreviousTransactions = true;
                            else if (String.Compare(tmpPrivileges[i], "2Reprint last Transaction (Sales)", true) == 0) doReprintLastTransaction = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow to give Sales Discounts", true) == 0) doSalesDiscount = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow to remove a line from the sales grid", true) == 0) doGridItemRemoval = true;
                            else if (String.Compare(tmpPrivileges[i], "2Manage Clients", true) == 0) manageClients = true;
                            else if (String.Compare(tmpPrivileges[i], "2Manage Items on Invoices", true) == 0) manageItems = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Negative Qty`s in grid", true) == 0) allowNegativeQtys = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow overrides per item as configured in Items", true) == 0) allow_Item_UserOverride = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow to override the GP% as configured in Items", true) == 0) allowGpOverride = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Cash Sales", true) == 0) doCashSales = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Sale Refunds", true) == 0) doSalesRefunds = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Payouts", true) == 0) doPayouts = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Account Invoices", true) == 0) doAccountInvoices = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Sale Credit Notes", true) == 0) doCreditNotes = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Account Payments from Clients", true) == 0) doReceipts = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Account Journals to Clients", true) == 0) doJournals = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Quotations", true) == 0) doQuotations = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Proforma Invoices", true) == 0) doProformaInvoices = true;
                            else if (String.Compare(tmpPrivileges[i], "2Edit previous Invoices", true) == 0) editInvoices = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Inter-branch Transfers (IBT`s)", true) == 0) doIBT = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow IBT Returns", true) == 0) doIBTReturns = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Sales Orders", true) == 0) doSalesOrders = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Deposits", true) == 0) doDeposits = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Deposit Refunds", true) == 0) doDepositRefunds = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow to add custom items during Cash Refunds & Credit Notes", true) == 0) customReturnItems = true;
                            else if (String.Compare(tmpPrivileges[i], "2Allow Recurring Transactions", true) == 0) doRecurring = true;
                            else if (String.Compare(tmpPrivileges[i], "2Change Tax Rate in Edit mode", true) == 0) changeTaxRate = true;
                            else if (String.Compare(tmpPrivileges[i], "2Change Cost Price in Edit mode", true) == 0) changeCostPrice = true;
                            else if (String.Compare(tmpPrivileges[i], "2Can add Regular clients", true) == 0) addRegularClient = true;
                            else if (String.Compare(tmpPrivileges[i], "2Can add Walk-In clients", true) == 0) addWalkInClient = true;
                            else if (String.Compare(tmpPrivileges[i], "1Show Edit button when documents or reports are previewed", true) == 0) showEditButtonOnPreview = true;
                        }
                    }
                }
            }

            // BtnTrans_ClientAdd
            if (manageClients | addRegularClient | addWalkInClient) BtnTrans_ClientAdd.Visible = true;
            else BtnTrans_ClientAdd.Visible = false;

            // btnItemAdd
            if (manageItems) BtnTrans_ItemAdd.Visible = true;
            else BtnTrans_ItemAdd.Visible = false;

            // BtnCustomerSearch
            if (manageClients | addRegularClient | addWalkInClient) TlpMain.SetColumnSpan(BtnTrans_ClientSearch, 3);
            else TlpMain.SetColumnSpan(BtnTrans_ClientSearch, 4);

            // btnItemSearch
            if (manageItems) TlpMain.SetColumnSpan(BtnTrans_ItemSearch, 2);
            else TlpMain.SetColumnSpan(BtnTrans_ItemSearch, 3);

        }

        /// <summary>
        /// Sets every permission flag to true, including changeSellingPrice, addToDescription and
        /// changeDescription, which the rights string never grants. isManager is set by the
        /// callers, not here.
        /// </summary>
        private void GiveUserFullRights()
        {
            doPreviousTransactions = true;
            doReprintLastTransaction = true;
            doSalesDiscount = true;
            allowNegativeQtys = true;
            doGridItemRemoval = true;
            manageClients = true;
            manageItems = true;
            allow_Item_UserOverride = true;
            allowGpOverride = true;
            changeSellingPrice = true;
            addToDescription = true;
            changeDescription = true;
            doCashSales = true;
            doSalesRefunds = true;
            doPayouts = true;
            doAccountInvoices = true;
            doCreditNotes = true;
            doReceipts = true;
            doJournals = true;
            doQuotations = true;
            doProformaInvoices = true;
            doSalesOrders = true;
            editInvoices = true;
            customReturnItems = true;
            doIBT = true;
            doIBTReturns = true;
            doDeposits = true;
            doDepositRefunds = true;
            doRecurring = true;
            changeCostPrice = true;
            changeTaxRate = true;
            addRegularClient = true;
            addWalkInClient = true;
            showEditButtonOnPreview = true;
        }
        #endregion

        #region Client
        /// <summary>
        /// Opens the client search with the all-clients-or-regulars option selected and fills the
        /// grid. previousScreenLayout records TransCommon as the screen to go back to.
        /// </summary>
        private void BtnTrans_ClientSearch_Click(object sender, EventArgs e)
        {
            OptClientSearch_AllClients_OrRegulars.Checked = true;
            PrepareScreenLayout(ScreenLayout.ClientSearch);
            previousScreenLayout = ScreenLayout.TransCommon;

            SearchForClients(); // Populate the Grid with the Selected Clients
        }

        /// <summary>
        /// Opens an empty client form in Add mode. For cash invoices and quotations the client
        /// types offered follow the add rights; for every other transaction type the client is
        /// always regular and the type chooser is hidden.
        /// </summary>
        private void BtnTrans_ClientAdd_Click(object sender, EventArgs e)
        {
            ClearClientDetails();

            if (transType == TransType.CashInvoice | transType == TransType.Quotation)
            {
                // With only the walk-in right, walk-in is forced and both the chooser and the
                // extended details are hidden. With only the regular right, regular is forced and
                // the extended details stay shown. Any other combination, both rights or neither,
                // shows the chooser with regular preselected.
                if (!addRegularClient & addWalkInClient)
                {
                    OptWalkIn.Checked = true;
                    TlpClientType.Visible = false;
                    TlpClientDetailsExt.Visible = false;
                }
                else if (addRegularClient & !addWalkInClient)
                {
                    OptRegular.Checked = true;
                    TlpClientType.Visible = false;
                    TlpClientDetailsExt.Visible = true;
                }
                else
                {
                    OptRegular.Checked = true;
                    TlpClientType.Visible = true;
                    TlpClientDetailsExt.Visible = true;
                }
            }
            else
            {
                OptRegular.Checked = true;
                TlpClientType.Visible = false;
                TlpClientDetailsExt.Visible = true;
            }

            // clientState marks the form as Add; focus goes to the name box only after
            // PrepareScreenLayout has switched to the client form.
            clientState = ClientState.Add;
            PrepareScreenLayout(ScreenLayout.ClientInfo);
            previousScreenLayout = ScreenLayout.TransCommon;
            TxtClientName.Focus();
        }
        #endregion

        #region Item
        /// <summary>
        /// Opens item search with multi-select switched on, so several items can be picked at once,
        /// and fills the grid through SearchForItems.
        /// </summary>
        private void BtnTrans_ItemSearch_Click(object sender, EventArgs e)
        {
            GrdItemSearch.MultiSelect = true;
            PrepareScreenLayout(ScreenLayout.ItemSearch);
            previousScreenLayout = ScreenLayout.ItemSearch;
            SearchForItems(); // Populate the Grid with the Selected Items
        }

        /// <summary>
        /// Opens an empty item form in Add mode with the product option preselected and the cursor
        /// in the code field. previousScreenLayout records TransCommon as the screen to return to.
        /// </summary>
        private void BtnTrans_ItemAdd_Click(object sender, EventArgs e)
        {
            ClearItemDetails();
            OptProduct.Checked = true;
            itemState = ItemState.Add;
            PrepareScreenLayout(ScreenLayout.ItemInfo);
            previousScreenLayout = ScreenLayout.TransCommon;
            TxtItemCode.Focus();
        }
        #endregion

        #region Details
        private void BtnTrans_Details_Click(object sender, EventArgs e)
        {
            ShowTransDetailsScreen();
        }

        /// <summary>
        /// Shows the transaction details fly-out with only the fields that fit transType. It then
        /// focuses the visible TextBox or ComboBox with the lowest TabIndex.
        /// </summary>
        private void ShowTransDetailsScreen()
        {
            // Optional fields start hidden. The statement note is shown for credit invoices and
            // IBTs, and the transaction date only for a quotation being edited, with the date
            // reset to today.
            txtFlyOutStatementNote.Visible = false;
            lblFlyOutStatementNote.Visible = false;
            lblTransDate.Visible = false;
            dtpTransDate.Visible = false;

            if (transType == TransType.CreditInvoice | transType == TransType.IBT)
            {
                txtFlyOutStatementNote.Visible = true;
                lblFlyOutStatementNote.Visible = true;
            }

            if (transType == TransType.Quotation & transState == TransState.Edit)
            {
                dtpTransDate.Value = DateTime.Today;
                lblTransDate.Visible = true;
                dtpTransDate.Visible = true;
            }

            // Control.Visible reads false while any parent is hidden, so the Visible test below
            // depends on the fly-out already being shown at this point.
            PrepareScreenLayout(ScreenLayout.TransDetails);

            // Set focus to the TextBox with the lowest Tab Index.
            var listShowedTabIndexControls = new List<Control>(); // Create a list, so that you can loop through it and find the lowest tabindex control

            // GetType() is compared exactly, so controls of a class derived from TextBox or
            // ComboBox are not collected.
            for (var i = 0; i <= tlpFlyOutTransDetails.Controls.Count - 1; i++)
            {
                if (tlpFlyOutTransDetails.Controls[i].GetType() == typeof(TextBox) |
                    tlpFlyOutTransDetails.Controls[i].GetType() == typeof(ComboBox))
                {
                    if (tlpFlyOutTransDetails.Controls[i].Visible)
                    {
                        listShowedTabIndexControls.Add(tlpFlyOutTransDetails.Controls[i]);
                    }
                }
            }

            // Relies on at least one visible TextBox or ComboBox in the fly-out, since index 0 is
            // read directly. With strict less-than, a TabIndex tie keeps the control listed first.
            // Example: visible tab indexes 5, 2 and 7 end on the control with 2.
            var foundTextBox = listShowedTabIndexControls[0]; // Initialize the first one
            foreach (var cctrl in listShowedTabIndexControls)
            {
                if (cctrl.TabIndex < foundTextBox.TabIndex) foundTextBox = cctrl; // If the tabindex is lower than the previous set that one as found control
            }
            ActiveControl = foundTextBox; // Set the focus
        }

        /// <summary>
        /// Returns true when any of the six custom fields is required for transType but has neither
        /// typed text nor button text. The single &amp; evaluates every check, so a message appears
        /// for each missing field in turn. Focus ends on the last one: with fields 2 and 5 missing,
        /// two messages show and txtCustom5 keeps focus.
        /// </summary>
        private bool RequiredFieldIsMissing()
        {
            bool functionReturnValue = false;
            // A field counts as filled if either its TextBox or its button carries text, so a
            // value picked through the button is accepted.
            if (CustomFieldIsRequiredForThisTransaction(transType, ListCustom1RequiredFor) & (txtCustom1.Text.Length == 0 & btnCustom1.Text.Length == 0))
            {
                functionReturnValue = true;
                ShowCustomRequiredFieldMessage(lblCustom1.Text);
                PrepareScreenLayout(ScreenLayout.TransDetails);
                txtCustom1.Focus();
            }

            if (CustomFieldIsRequiredForThisTransaction(transType, ListCustom2RequiredFor) & (txtCustom2.Text.Length == 0 & btnCustom2.Text.Length == 0))
            {
                functionReturnValue = true;
                ShowCustomRequiredFieldMessage(lblCustom2.Text);
                PrepareScreenLayout(ScreenLayout.TransDetails);
                txtCustom2.Focus();
            }

            if (CustomFieldIsRequiredForThisTransaction(transType, ListCustom3RequiredFor) & (txtCustom3.Text.Length == 0 & btnCustom3.Text.Length == 0))
            {
                functionReturnValue = true;
                ShowCustomRequiredFieldMessage(lblCustom3.Text);
                PrepareScreenLayout(ScreenLayout.TransDetails);
                txtCustom3.Focus();
            }

            if (CustomFieldIsRequiredForThisTransaction(transType, ListCustom4RequiredFor) & (txtCustom4.Text.Length == 0 & btnCustom4.Text.Length == 0))
            {
                functionReturnValue = true;
                ShowCustomRequiredFieldMessage(lblCustom4.Text);
                PrepareScreenLayout(ScreenLayout.TransDetails);
                txtCustom4.Focus();
            }

            if (CustomFieldIsRequiredForThisTransaction(transType, ListCustom5RequiredFor) & (txtCustom5.Text.Length == 0 & btnCustom5.Text.Length == 0))
            {
                functionReturnValue = true;
                ShowCustomRequiredFieldMessage(lblCustom5.Text);
                PrepareScreenLayout(ScreenLayout.TransDetails);
                txtCustom5.Focus();
            }

            if (CustomFieldIsRequiredForThisTransaction(transType, ListCustom6RequiredFor) & (txtCustom6.Text.Length == 0 & btnCustom6.Text.Length == 0))
            {
                functionReturnValue = true;
                ShowCustomRequiredFieldMessage(lblCustom6.Text);
                PrepareScreenLayout(ScreenLayout.TransDetails);
                txtCustom6.Focus();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Pauses tConnectionStatus while the required-field message is shown and starts it again
        /// afterwards, whether or not it was running before.
        /// </summary>
        private void ShowCustomRequiredFieldMessage(string requiredField)
        {
            tConnectionStatus.Stop();
            ShowMessage(requiredField + " is Required", "Click on the Details button and provide a value, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            tConnectionStatus.Start();
        }
        #endregion

        #endregion

        #region InterKeyBoardDoEvents

        /// <summary>
        /// Builds the notification window once: a borderless form outside the taskbar holding a
        /// 3-column, 4-row table whose middle column carries the message and sub-message labels. It
        /// also creates the two timers that drive the display. It must run before ShowNotification,
        /// which uses these controls and timers.
        /// </summary>
        private void InitializeNotification()
        {
            FrmNotification.ShowInTaskbar = false;
            FrmNotification.FormBorderStyle = FormBorderStyle.None; // No boundaries
            FrmNotification.BackColor = Color.FromArgb(0, 127, 36);
            FrmNotification.Height = 260;
            FrmNotification.Controls.Add(TlpNotification);

            FrmNotification.StartPosition = FormStartPosition.Manual;
            TlpNotification.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right; // When the parent is resized the child must also be resized

            // Fixed 50-pixel margins sit left and right, with the text column taking the rest.
            // Rows 1 and 2 size to the labels, between 20-pixel top and bottom padding rows.
            TlpNotification.ColumnCount = 3; // 3 columns
            TlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            TlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));

            TlpNotification.Controls.Add(LblNotificationMessage, 1, 1);
            TlpNotification.Controls.Add(LblNotificationSubMessage, 1, 2);

            TlpNotification.Name = "tlpNotification";
            TlpNotification.RowCount = 4;
            TlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            TlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            TlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            TlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));

            // Notification Label
            LblNotificationMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            LblNotificationMessage.AutoSize = true;
            LblNotificationMessage.Font = new Font("Segoe UI", 20F);
            LblNotificationMessage.ForeColor = Color.WhiteSmoke;
            LblNotificationMessage.Location = new Point(123, 71);
            LblNotificationMessage.Size = new Size(139, 37);
            LblNotificationMessage.Text = string.Empty;

            // Notification Sub Label
            LblNotificationSubMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            LblNotificationSubMessage.AutoSize = true;
            LblNotificationSubMessage.Font = new Font("Segoe UI", 11F);
            LblNotificationSubMessage.ForeColor = Color.WhiteSmoke;
            LblNotificationSubMessage.Location = new Point(123, 71);
            LblNotificationSubMessage.Size = new Size(139, 37);
            LblNotificationSubMessage.Text = string.Empty;

            // TimerNotifyWait holds the notification still for 2500 ms, after which
            // TimerNotifyHide moves it every 10 ms.
            TimerNotifyWait = new Timer
            {
                Interval = 2500
            };
            TimerNotifyWait.Tick += TimerNotifyWait_Tick;
            TimerNotifyHide = new Timer
            {
                Interval = 10
            };
            TimerNotifyHide.Tick += TimerNotifyHide_Tick;
        }

        /// <summary>
        /// Shows the notification across the full width of the main form, aligned with its top
        /// edge, and starts the wait timer that later slides it away. A colour other than green,
        /// blue or red keeps the previous background. The 100-pixel height replaces the 260 set in
        /// InitializeNotification.
        /// </summary>
        private void ShowNotification(string message, string subMessage, NotificationColor notfiColor)
        {
            FrmNotification.Width = Width;

            if (notfiColor == NotificationColor.Green)
                FrmNotification.BackColor = Color.Green;
            else if (notfiColor == NotificationColor.Blue)
                FrmNotification.BackColor = Color.Blue;
            else if (notfiColor == NotificationColor.Red) FrmNotification.BackColor = Color.DarkRed;

            LblNotificationMessage.Text = message;
            LblNotificationSubMessage.Text = subMessage;

            // Top and height are reset on every call because the hide animation leaves the window
            // moved upward.
            FrmNotification.Top = Top;
            FrmNotification.Height = 100;

            TlpNotification.Height = FrmNotification.Height;
            TlpNotification.Width = FrmNotification.Width;

            FrmNotification.TopMost = true;
            FrmNotification.Visible = false;
            // Show(this) makes the main form the owner, and an owned form stays above its owner;
            // TopMost also keeps it above other windows.
            FrmNotification.Show(this);
            TimerNotifyWait.Start();
        }

        /// <summary>
        /// Stops itself on its first tick and hands over to the hide timer, so the pause happens
        /// once per ShowNotification.
        /// </summary>
        private void TimerNotifyWait_Tick(object sender, EventArgs e)
        {
            TimerNotifyWait.Stop();
            TimerNotifyHide.Start();
        }

        /// <summary>
        /// Slides the notification up 10 pixels per tick until its top reaches the main form's top
        /// minus its own height. It then stops, hides the window and returns focus to the main
        /// form. With height 100 and a start at Top, ten moves reach Top - 100 and the eleventh
        /// tick hides it, about 110 ms of nominal timer time.
        /// </summary>
        private void TimerNotifyHide_Tick(object sender, EventArgs e)
        {
            if (FrmNotification.Top > Top - FrmNotification.Height)
            {
                FrmNotification.Top -= 10;
            }
            else
            {
                TimerNotifyHide.Stop();
                FrmNotification.Hide();
                Focus();
            }
        }
        #endregion

        #region TransReturn

        /// <summary>
        /// Lets the user pick the refund method, passing the button and its panel to
        /// LoadPaymentMethods.
        /// </summary>
        private void BtnReturnMethod_Click(object sender, EventArgs e)
        {
            LoadPaymentMethods(btnReturnMethod, tlpTransReturnDetails);
        }

        /// <summary>
        /// Hooks the key filter onto the grid's editing control each time a cell enters edit mode;
        /// the filter itself decides which columns it applies to.
        /// </summary>
        private void GrdTransReturn_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress += GrdTransReturn_KeyPress;
        }

        /// <summary>
        /// Filters typed characters in the return-quantity and unit-price columns only. Digits and
        /// control keys pass, a dot passes only while the cell text has none, and a minus passes
        /// once and only in the quantity column.
        /// </summary>
        private void GrdTransReturn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdTransReturn.CurrentCell.ColumnIndex == cTransReturnQtyToReturn.Index | grdTransReturn.CurrentCell.ColumnIndex == cTransReturnUnitPrice.Index)
            {
                if (e.KeyChar == '.')
                {
                    // Setting Handled drops the key, so a second '.' never reaches the cell.
                    if (grdTransReturn.CurrentCell.EditedFormattedValue.ToString().Contains('.'))
                        e.Handled = true;
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    if (grdTransReturn.CurrentCell.ColumnIndex == cTransReturnQtyToReturn.Index)
                    {
                        // For the Return Qty allow minus symbol '-'

                        if (e.KeyChar == '-')
                        {
                            if (grdTransReturn.CurrentCell.EditedFormattedValue.ToString().Contains('-')) e.Handled = true;
                            else e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void GrdTransReturn_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only for a typed change to the product code. RowIndex must be a real row and
            // the cell must be in edit mode. isEndingGridEdit must also be off, because EndEdit
            // below raises this event again for the same cell.
            if (e.ColumnIndex == cTransReturnProductCode.Index & e.RowIndex >= 0 & grdTransReturn.IsCurrentCellInEditMode & !isEndingGridEdit)
            {
                // The typed code is read before the edit is committed and the item goes to the
                // edited row, as in GrdTrans_CellValueChanged (Mono raises this event before Value
                // holds the typed text, and also for a cell left unchanged).
                string typedCode = grdTransReturn[cTransReturnProductCode.Index, e.RowIndex].EditedFormattedValue.ToString();
                // origItemCode is captured in CellBeginEdit; an unchanged code skips the lookup.
                if (typedCode == origItemCode) return;
                // The flag brackets EndEdit and the CurrentCell reset so the nested events return
                // at the guard above; FindReturnItem runs only after the flag is cleared.
                isEndingGridEdit = true;
                grdTransReturn.EndEdit();
                grdTransReturn.CurrentCell = grdTransReturn[cTransReturnProductCode.Index, e.RowIndex];
                isEndingGridEdit = false;
                FindReturnItem(typedCode);
            }
        }

        /// <summary>
        /// While the return grid has focus its selected rows use an orange highlight, and Leave
        /// restores the scheme colour, so the selection colour shows which grid is active.
        /// </summary>
        private void GrdTransReturn_Enter(object sender, EventArgs e)
        {
            grdTransReturn.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdTransReturn.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void GrdTransReturn_Leave(object sender, EventArgs e)
        {
            grdTransReturn.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdTransReturn.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        /// <summary>
        /// Remembers a cell's value when editing starts so CellEndEdit can put it back if the edit
        /// leaves an unusable value. Spaces are removed from price and quantity texts so they parse
        /// as numbers later.
        /// </summary>
        private void GrdTransReturn_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == cItemCode.Index)
                origItemCode = grdTransReturn[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            else if (e.ColumnIndex == cDescription.Index)
                prevDescription = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            else if (e.ColumnIndex == cTransReturnUnitPrice.Index)
                origUnitPrice = grdTransReturn[cTransReturnUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", "");
            else if (e.ColumnIndex == cTransReturnQtyToReturn.Index)
                origReturnQty = grdTransReturn[cTransReturnQtyToReturn.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", "");
        }

        /// <summary>
        /// Validates and normalises an edited return quantity or unit price, then recalculates the
        /// row total and the overall amount due. Empty text or a lone '-' or '.' counts as no
        /// entry, and the value saved in CellBeginEdit is put back.
        /// </summary>
        private void GrdTransReturn_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cTransReturnQtyToReturn.Index)
            {
                string editedReturnQty = grdTransReturn[cTransReturnQtyToReturn.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString();
                if (editedReturnQty.Length == 0 || editedReturnQty == "-" || editedReturnQty == ".")
                {
                    grdTransReturn.CancelEdit();
                    grdTransReturn[e.ColumnIndex, e.RowIndex].Value = origReturnQty;
                }

                // Parses the cell after any restore, so a restored origReturnQty is what gets
                // checked and formatted.
                decimal returnQty = Convert.ToDecimal(grdTransReturn[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                // With customReturnItems the quantity is only formatted, with no check against the
                // quantity sold.
                if (customReturnItems)
                {
                    // Just save
                    grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatQty(returnQty);
                    SendKeys.Send("{UP}"); // move back up 1 cursor position
                }
                else
                {
                    // This disables the return item to be added if the return qty is bigger than the to be returned sales item qty (Validation) for Original return items
                    if (!customReturnItems)
                    {
                        // The sign of the sold quantity decides the direction. If sold is
                        // negative, the return is forced negative and set to 0 when it goes past
                        // the sold amount: sold -5 with 3 typed gives -3, and with 7 typed gives
                        // 0. If sold is positive, the return is forced positive: sold 4 with -2
                        // typed gives 2, and with 6 typed gives 0.
                        decimal qtySold = Convert.ToDecimal(grdTransReturn[cTransReturnQtySold.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                        if (qtySold < 0M)
                        {
                            // Negative sold (Credit Invoice)
                            if (returnQty > 0M) returnQty = returnQty * -1;
                            if (returnQty < qtySold)
                            {
                                grdTransReturn[e.ColumnIndex, e.RowIndex].Value = "0";
                            }
                            else
                            {
                                grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatQty(returnQty);

                            }
                        }
                        else
                        {
                            // Positive sold (Cash Sales)
                            if (returnQty < 0M) returnQty = returnQty * -1;
                            if (returnQty > qtySold)
                            {
                                grdTransReturn[e.ColumnIndex, e.RowIndex].Value = "0";
                            }
                            else
                            {
                                grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatQty(returnQty);
                            }
                        }
                    }
                }

                // Totals are recalculated after every quantity edit, including when the entry was
                // reset to 0.
                CalcNewRowReturnTotal(e.RowIndex);
                CalcTotalReturnDue();

            }
            else if (e.ColumnIndex == cTransReturnUnitPrice.Index)
            {
                // Check that the value for the cell is a valid price else cancel edit
                if (grdTransReturn[cTransReturnUnitPrice.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString().Length == 0 || grdTransReturn[cTransReturnUnitPrice.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString() == "-" || grdTransReturn[cTransReturnUnitPrice.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    // As for quantity, unusable price text puts back origUnitPrice and skips the
                    // tax recalculation and the totals.
                    grdTransReturn.CancelEdit();
                    grdTransReturn[e.ColumnIndex, e.RowIndex].Value = origUnitPrice;
                }
                else
                {
                    // At CellEndEdit the edit is committed, so Value already holds the typed
                    // price; spaces are stripped before parsing.
                    decimal unitPrice = Convert.ToDecimal(grdTransReturn[cTransReturnUnitPrice.Index, e.RowIndex].Value.ToString().Replace(" ", "")); // Just get the row unit price
                    decimal taxRate = Convert.ToDecimal(grdTransReturn[cTransReturnTaxRate.Index, e.RowIndex].Value.ToString());

                    // Unit tax is recalculated only for a positive rate; at rate 0 the existing
                    // value stays. With confShowExcl the price is tax-exclusive, so 100.00 at 15
                    // gives 15.00. Otherwise the price includes tax and the tax share is
                    // rate/(100+rate), so 115.00 at 15 gives 15.00.
                    if (taxRate > 0M)
                    {
                        // Calc the unit tax if price is changed manually
                        if (confShowExcl)
                            grdTransReturn[cTransReturnUnitTax.Index, e.RowIndex].Value = (unitPrice * (taxRate / 100M)).ToString();
                        else
                            grdTransReturn[cTransReturnUnitTax.Index, e.RowIndex].Value = (taxRate / (100M + taxRate) * unitPrice).ToString();
                    }

                    // The price is rewritten with two decimals only after the tax has been derived
                    // from the unformatted value.
                    grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatToDecimal(unitPrice.ToString(), 2, false);

                    CalcNewRowReturnTotal(e.RowIndex);
                    CalcTotalReturnDue();

                }
            }
        }

        #endregion
    }
}
