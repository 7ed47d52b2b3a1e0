/*
 * Handles the main sales form's back, add, edit, remove, minimize and tools buttons, and loads the
 * signed-in user's rights. LoadUserPrivileges turns on boolean permission flags, either all at
 * once through GiveUserFullRights or one per matching entry in the stored rights string. Other
 * members read those flags: editInvoices decides whether ShowTransOptions shows the edit button,
 * and changeDescription, doSalesDiscount and doReprintLastTransaction decide which entries
 * btnTools_Click puts in its popup. btnPrev_Click works out the previous screen from the current
 * tab, CurrTransType and CurrTransState, sets CurrScreenLayout and then calls SetButtonBarState to
 * redraw the button bar. Database work goes through the shared cmmMySql command and drMySql
 * reader.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Member Variables

        /// <summary>
        /// Screens that navigation moves between; btnPrev_Click assigns these to CurrScreenLayout
        /// before calling SetButtonBarState.
        /// </summary>
        public enum screenLayout
        {
            Main,
            TransSearch,
            TransReturnSearch,
            TransChoose,
        }

        /// <summary>
        /// Kind of document or lookup being worked on, held in CurrTransType; item_history,
        /// bookmark and NA are not documents, and btnPrev_Click treats them as special cases.
        /// </summary>
        public enum transType
        {
            cash_inv,
            acc_inv,
            cn,
            refund,
            jnl,
            payout,
            qtn,
            prof,
            rcpt,
            ibt,
            item_history,
            bookmark,
            NA,
        }

        /// <summary>
        /// What the user is doing with the current transaction, held in CurrTransState;
        /// btnPrev_Click picks a different screen to go back to for each value.
        /// </summary>
        public enum transState
        {
            /// <summary>
            /// The @ prefix only marks a verbatim identifier; code refers to this value as
            /// transState.add.
            /// </summary>
            @add,
            edit,
            search,
            import,
        }

        #endregion

        #region Functions...

        /// <summary>
        /// Sets up and shows the right-hand flyout for the transaction row under the grid's current
        /// cell, and does nothing unless at least one row is selected.
        /// </summary>
        void ShowTransOptions(){
            if (grdTransSearch.SelectedRows.Count > 0)
            {
                // The document number and client id are read as text and parsed, so the flyout
                // keeps integer ids for whatever action the user picks next.
                Rightflyout.selTransID = Convert.ToInt32(grdTransSearch[cTransSearchDocNo.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString());
                Rightflyout.selTransClientID = Convert.ToInt32(grdTransSearch[cTransSearchClientID.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString());

                // Everything starts hidden, so each transaction type shows only what its branch
                // turns back on; refunds, credit notes, journals and the other types get none of
                // these buttons.
                Rightflyout.btnExport.Visible = false;
                Rightflyout.lblDivPrintOptions.Visible = false;
                Rightflyout.btnEditTrans.Visible = false;
                Rightflyout.btnDelete.Visible = false;

                // Quotations and proforma invoices get every option without any rights check.
                if (CurrTransType == transType.qtn | CurrTransType == transType.prof)
                {
                    Rightflyout.lblDivPrintOptions.Visible = true;
                    Rightflyout.btnExport.Visible = true;
                    Rightflyout.btnEditTrans.Visible = true;
                    Rightflyout.btnDelete.Visible = true;

                }
                else if (CurrTransType == transType.acc_inv | CurrTransType == transType.cash_inv) {

                    Rightflyout.lblDivPrintOptions.Visible = true;
                    Rightflyout.btnExport.Visible = true;

                    // Invoices can only be edited with the editInvoices right, and even then a
                    // database check below can hide the edit button again.
                    if (editInvoices)
                    {
                        Rightflyout.btnEditTrans.Visible = true;

                        if (CurrTransType == transType.acc_inv)
                        {
                            // Payments and credit notes are added together, so any value applied
                            // to the invoice blocks editing; for example, 0 paid plus 50 in credit
                            // notes gives 50, and the edit button is hidden. If no row matches,
                            // ExecuteScalar gives null, Convert.ToDecimal turns it into 0, and the
                            // button stays visible.
                            cmmMySql.CommandText = string.Format("SELECT IFNULL(TotalPaid + TotalCrNotesIncl, 0) FROM credit_sales WHERE TransID = {0} AND CompanyID = {1}", Rightflyout.selTransID, companyID);
                            decimal decTotDue = Convert.ToDecimal(cmmMySql.ExecuteScalar());

                            if (decTotDue != 0) Rightflyout.btnEditTrans.Visible = false;
                        }
                        else if (CurrTransType == transType.cash_inv) {
                            // Adds up the refunded quantities on lines linked to this cash sale;
                            // any refund at all hides the edit button.
                            cmmMySql.CommandText = string.Format("SELECT IFNULL(SUM(RelCashRefundQtys), 0) FROM cash_sales_items WHERE RelatedID = {0} AND CompanyID = {1}", Rightflyout.selTransID, companyID);
                            decimal decTotRelRefunds = Convert.ToDecimal(cmmMySql.ExecuteScalar());

                            if (decTotRelRefunds != 0) Rightflyout.btnEditTrans.Visible = false;
                        }
                    }

                }
                else if (CurrTransType == transType.ibt)
                {
                    // Transfers never get the export or delete buttons; with the edit right they
                    // can be printed and edited until a return is recorded against them.
                    if (editInvoices)
                    {
                        Rightflyout.lblDivPrintOptions.Visible = true;
                        Rightflyout.btnEditTrans.Visible = true;

                        cmmMySql.CommandText = string.Format("SELECT IFNULL(SUM(RelIBTreturnQtys), 0) FROM ibt_items WHERE RelatedID = {0} AND CompanyID = {1}", Rightflyout.selTransID, companyID);
                        decimal decTotRelIBTreturnQtys = Convert.ToDecimal(cmmMySql.ExecuteScalar());

                        if (decTotRelIBTreturnQtys != 0) Rightflyout.btnEditTrans.Visible = false;
                    }
                }

                // Places the flyout using the form's size: with a form 1000 wide and a flyout 300
                // wide, Left becomes 1300, and Height is 3 less than the form's.
                Rightflyout.Top = this.Top;
                Rightflyout.Left = this.Width + Rightflyout.Width;
                Rightflyout.Height = this.Height - 3;
                Rightflyout.btnClose.Visible = false;
                Rightflyout.btnOK.Visible = false;

                // The caller is set to PrintOptions and the print options tab is selected before
                // Show(this), which makes this form the flyout's owner.
                Rightflyout.flyOutReason = frmFlyOut.Caller.PrintOptions;
                Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutPrintOptions;
                Rightflyout.lblFlyOutHeading.Text = "Options";

                Rightflyout.Show(this);
            }

        }
        /// <summary>
        /// A blank total becomes "0" first, so FormatToDecimal always gets a number to format.
        /// </summary>
        private void txtTransSearchTotDue_Leave(object sender, EventArgs e)
        {
            if (lblTransSearchTotDue.Text.Length == 0) lblTransSearchTotDue.Text = "0";

            lblTransSearchTotDue.Text = FormatToDecimal(lblTransSearchTotDue.Text, 2, false);

        }
        /// <summary>
        /// Sets the permission flags and then shows or hides the add buttons to match. It only ever
        /// sets flags to true, so a flag that no rule matches keeps whatever value it had before.
        /// </summary>
        void LoadUserPrivileges()
        {
            if (!isMultiUser) {
                GiveUserFullRights();
            }else
            {
                //############################## GRAB USER`S LOGIN INFO ##############################

                Console.WriteLine("ID: " + companyID + " - user: " + currentUserName);

                // Unlike the other queries in this class, the user name here is passed as a
                // parameter rather than written into the SQL text.
                cmmMySql.CommandText = "SELECT UserID, UserRights FROM `users` WHERE UserName = @UserName AND CompanyID = @CompanyID";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@UserName", currentUserName);
                cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                drMySql = cmmMySql.ExecuteReader();

                // If no user row matches, intUserID stays 0 and arrRights stays null, so no flag
                // is set here.
                int intUserID = 0;
                string[] arrRights = null;
                if (drMySql.HasRows)
                {
                    // Only the first matching row is read.
                    drMySql.Read();
                    intUserID = drMySql.GetInt32("UserID");
                    arrRights = drMySql.GetString("UserRights").Split('|');
                }
                // The reader is closed and the parameters are cleared here so the shared command
                // can be reused cleanly by the next query.
                drMySql.Close();
                cmmMySql.Parameters.Clear();

                // User id 1 gets every right, whatever its stored rights string says.
                if (intUserID == 1){
                    GiveUserFullRights();
                }else{
                    if(arrRights != null && arrRights.Length > 0){
                        for(int ix = 0; ix <= arrRights.Length-1; ix++){
                            // Each pipe-separated entry must match a right name exactly, ignoring
                            // case; for example, "Manage Clients|allow payouts" sets manageClients
                            // and doPayouts. Entries with extra spaces or unknown names are
                            // ignored.
                            if (string.Compare(arrRights[ix], "Invoices - Access to Previous Transactions", true) == 0) {
                                doPreviousTransactions = true;
                            } else if (string.Compare(arrRights[ix], "Invoices - Reprint last Transaction", true) == 0) {
                                doReprintLastTransaction = true;
                            } else if (string.Compare(arrRights[ix], "Allow to give Sales Discounts", true) == 0) {
                                doSalesDiscount = true;
                            } else if (string.Compare(arrRights[ix], "Allow to change selling prices", true) == 0) {
                                changeSellingPrice = true;
                            } else if (string.Compare(arrRights[ix], "Manage Clients", true) == 0) {
                                manageClients = true;
                            } else if (string.Compare(arrRights[ix], "Manage Items on Invoices", true) == 0) {
                                manageItems = true;
                            } else if (string.Compare(arrRights[ix], "Allow Negative Qty`s in grid", true) == 0) {
                                allowNegativeQtys = true;
                            } else if (string.Compare(arrRights[ix], "Change item`s description in sales grid", true) == 0) {
                                changeDescription = true;
                            } else if (string.Compare(arrRights[ix], "Allow Sale Refunds", true) == 0) {
                                doSalesRefunds = true;
                            } else if (string.Compare(arrRights[ix], "Allow Payouts", true) == 0) {
                                doPayouts = true;
                            } else if (string.Compare(arrRights[ix], "Allow Account Invoices", true) == 0) {
                                doAccountInvoices = true;
                            } else if (string.Compare(arrRights[ix], "Allow Sale Credit Notes", true) == 0) {
                                doCreditNotes = true;
                            } else if (string.Compare(arrRights[ix], "Allow Account Payments from Clients", true) == 0) {
                                doReceipts = true;
                            } else if (string.Compare(arrRights[ix], "Allow Account Journals to Clients", true) == 0) {
                                doJournals = true;
                            } else if (string.Compare(arrRights[ix], "Allow Quotations", true) == 0) {
                                doQuotations = true;
                            } else if (string.Compare(arrRights[ix], "Allow Proforma Invoices", true) == 0) {
                                doProformaInvoices = true;
                            } else if (string.Compare(arrRights[ix], "Edit previous Invoices", true) == 0) {
                                editInvoices = true;
                            } else if (string.Compare(arrRights[ix], "Allow Inter-branch Transfers (IBT`s)", true) == 0) {
                                doIBT = true;
                            } else if (string.Compare(arrRights[ix], "Allow IBT Returns", true) == 0) {
                                doIBTReturns = true;
                            }
                        }
                    }
                }

            }


            // Hidden add buttons leave room in the table layout, so each search button spans 3
            // columns instead of 2 when its add button is hidden.
            btnAddClient.Visible = manageClients;
            btnAddItem.Visible = manageItems;

            if (manageClients) tlpMain.SetColumnSpan(btnClientSearch, 2);
            else tlpMain.SetColumnSpan(btnClientSearch, 3);

            if (manageItems) tlpMain.SetColumnSpan(btnItemSearch, 2);
            else tlpMain.SetColumnSpan(btnItemSearch, 3);

        }
        /// <summary>
        /// Turns on every permission flag; the two transfer flags are set only in the retail
        /// version and are otherwise left as they were.
        /// </summary>
        void GiveUserFullRights()
        {
            doPreviousTransactions = true; 
            doReprintLastTransaction = true;
            doSalesDiscount = true;
            allowNegativeQtys = true;
            changeSellingPrice = true;
            manageClients = true;
            manageItems = true;
            changeDescription = true;
            doSalesRefunds = true;
            doPayouts = true;
            doAccountInvoices = true;
            doCreditNotes = true;
            doReceipts = true;
            doJournals = true;
            doQuotations = true;
            doProformaInvoices = true;
            editInvoices = true;

            if (isRetailVersion)
            {
                doIBT = true;
                doIBTReturns = true;
            }
        }

        #endregion

        #region Events...

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Acts as the back button; which screen it goes to depends on the tab that is currently
        /// showing.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // The text is compared ignoring case; it becomes "Close" on the transaction menu, so a
            // second click there closes the form.
            if (string.Compare(btnPrev.Text, "close", true) == 0)
            {
                this.Close();

            }else if (tabMain.SelectedTab == pMain){

                // The negated chain of inequalities is true only for qtn, prof, acc_inv or
                // cash_inv. Those four, or ibt, in edit state go back to the search results in
                // search state; everything else goes back to the transaction menu.
                if ((!(CurrTransType != transType.qtn && CurrTransType != transType.prof && CurrTransType != transType.acc_inv && CurrTransType != transType.cash_inv) | 
                    (CurrTransType == transType.ibt)) & CurrTransState == transState.edit) 
                {
                    CurrTransState = transState.search;
                    CurrScreenLayout = screenLayout.TransSearch;

                    SetButtonBarState();
                }
                else
                {
                    CurrScreenLayout = screenLayout.TransChoose;

                    SetButtonBarState();
                }


            }else if (tabMain.SelectedTab == pPayouts){

                CurrScreenLayout = screenLayout.TransChoose;
                SetButtonBarState();

            }else if (tabMain.SelectedTab == pClientSearch){
                // These types return from client search straight to the transaction menu.
                if (CurrTransType == transType.refund | CurrTransType == transType.jnl | CurrTransType == transType.qtn | CurrTransType == transType.prof | CurrTransType == transType.rcpt | CurrTransType == transType.ibt)
                {
                    CurrScreenLayout = screenLayout.TransChoose;
                    SetButtonBarState();

                }else if(CurrTransType == transType.acc_inv){
                    // A clientID_Invoice of 0 means no client is set for the account invoice, so
                    // the user goes back to the menu; otherwise the earlier transaction resumes in
                    // add state.
                    if (clientID_Invoice == 0)
                    {
                        CurrScreenLayout = screenLayout.TransChoose;
                        SetButtonBarState();
                    }else{
                        CurrTransType = PrevTransType;
                        CurrTransState = transState.add;
                        CurrScreenLayout = screenLayout.Main;

                        SetButtonBarState();
                    }
                }else if(CurrTransType == transType.NA){

                    CurrScreenLayout = screenLayout.TransChoose;
                    SetButtonBarState();

                }else{
                    // For any other type the client search returns to the transaction that was in
                    // progress, restoring PrevTransType.
                    CurrTransType = PrevTransType;
                    CurrTransState = transState.add;
                    CurrScreenLayout = screenLayout.Main;

                    SetButtonBarState();
                }

            }else if (tabMain.SelectedTab == pTransSearch)
            {
                if (CurrTransState == transState.add || CurrTransState == transState.search)
                {
                    // Receipts being added go back through GotoReceipt instead of a plain layout
                    // change.
                    if(CurrTransType == transType.rcpt & CurrTransState == transState.add){
                        GotoReceipt();
                    }else if (CurrTransType == transType.item_history | CurrTransType == transType.bookmark) {
                        CurrTransType = PrevTransType;
                        CurrScreenLayout = screenLayout.Main;

                        SetButtonBarState();
                    }else{

                        CurrScreenLayout = screenLayout.TransChoose;
                        SetButtonBarState();
                    }

                }else if (CurrTransState == transState.import){

                    // Leaving an import restores the previous transaction type on the main screen.
                    CurrTransType = PrevTransType;
                    CurrScreenLayout = screenLayout.Main;

                    SetButtonBarState();

                }else{
                    // Any other state, such as edit, goes back to the main screen and keeps the
                    // current type.
                    CurrScreenLayout = screenLayout.Main;

                    SetButtonBarState();
                }

            }else if (tabMain.SelectedTab == pItemSearch)
            {
                // With no transaction type, item search returns to the menu; otherwise the earlier
                // transaction resumes in add state.
                if(CurrTransType == transType.NA) {
                    CurrScreenLayout = screenLayout.TransChoose;
                    SetButtonBarState();

                }else {

                    CurrTransType = PrevTransType;
                    CurrTransState = transState.add;
                    CurrScreenLayout = screenLayout.Main;

                    SetButtonBarState();
                }
            }else if (tabMain.SelectedTab == pTransRefundItemSelect){
                // The menu title is reset for refunds and credit notes before going back to the
                // return search; other types keep the title they have.
                if (CurrTransType == transType.refund) lblMenuTitle.Text = "Cash Refund";
                else if (CurrTransType == transType.cn) lblMenuTitle.Text = "Credit Note";

                CurrScreenLayout = screenLayout.TransReturnSearch;
                SetButtonBarState();

            }else if(tabMain.SelectedTab == pTransChoose) {

                // On the menu itself, the back button turns into Close and the menu is rebuilt
                // through CreateTransMenu(true).
                btnPrev.Text = "Close";
                btnPrev.Image = Sales.Properties.Resources.Close;

                CreateTransMenu(true);

            }
        }
        /// <summary>
        /// Only acts on the client and item search tabs; any other tab ignores the click.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pClientSearch)
            {
                this.ShowClientDetailsScreen(false, true);

            }else if (tabMain.SelectedTab == pItemSearch)
            {
                ShowNewItemSreen(true);

            }
        }
        /// <summary>
        /// Editing opens the same screens as adding but with false, and only when the grid has at
        /// least one row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pClientSearch)
            {
                if (grdClients.RowCount > 0)
                {
                    ShowClientDetailsScreen(false, false);
                }
            }else if(tabMain.SelectedTab == pItemSearch){

                if(grdItemSearch.RowCount > 0) {
                    ShowNewItemSreen(false);
                }
            }
        }
        /// <summary>
        /// Bookmarks can be removed only while the transaction search is listing bookmarks.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if(tabMain.SelectedTab == pClientSearch)
            {
                RemoveSelectedClient();

            }else if (tabMain.SelectedTab == pItemSearch)
            {
                RemoveSelectedProduct();

            }else if (tabMain.SelectedTab == pTransSearch & CurrTransType == transType.bookmark){

                RemoveSelectedBookmark();
            }

        }
        /// <summary>
        /// Builds the tools popup again on each click; the discount entry needs both the
        /// doSalesDiscount right and AllowDiscount, and the popup shows entries in the order they
        /// are added here.
        /// </summary>
        private void btnTools_Click(object sender, EventArgs e)
        {
            AddPopupButton("  Bookmark this transaction   <Ctrl + B>", "bookmark_trans", 0, true, false);
            AddPopupButton("  Bookmarks - Search   <Ctrl + Shift + B>", "prev_bookmarks", 0, true, false);

            if (changeDescription) AddPopupButton("  Change item's description   <F2>", "change_description", 0, true, false);
            if (doSalesDiscount & AllowDiscount) AddPopupButton("  Give discount to all items   <Ctrl + D>", "give_discount", 0, true, false);

            AddPopupButton("  Goto the main Menu              ", "goto_main_menu", 0, true, false);
            AddPopupButton("  Insert a new line in grid    <Ins>", "insert_line", 0, true, false);
            AddPopupButton("  Item History for selected grid item   <F3>", "item_history", 0, true, false);
            AddPopupButton("  Open Cash Drawer   <F12>", "open_drawer", 0, true, false);
            AddPopupButton("  Override printer && document", "override", 0, true, false);
            AddPopupButton("  Remove current line in grid    <Del>", "remove_line", 0, true, false);

            if (doReprintLastTransaction) AddPopupButton("  Reprint last Transaction   <F4>", "reprint_last_trans", 0, true, false);

            AddPopupButton("  Start Over    <F5>", "goto_void_trans", 0, true, false);

            ShowPopup(btnTools, menuLocation.BellowCaller, colorScheme.MainForm, menuOffset.Right, menuWidth.Auto);
        }


        #endregion

    }
}
