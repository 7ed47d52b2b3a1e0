/*
 * Handles the purchases screen's buttons. It sets the user's rights flags, moves between the tab
 * pages of tabMain, and checks a purchase before handing it to the Rightflyout panel. The rights
 * flags come from the `users` table, or are all granted in single-user mode. They decide which
 * buttons and tools menu entries appear. Navigation runs on three shared fields: CurrTransType,
 * CurrTransState and CurrScreenLayout. Every branch sets the fields it needs and then calls
 * SetButtonBarState, which applies the new layout. Payments, confirmations, details and barcode
 * scanning all happen in Rightflyout. The handlers here place that panel, set its flyOutReason and
 * page, and show it owned by this form.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using MySql.Data.MySqlClient;
using FastReport;

namespace Program
{
    public partial class frmMain : Form
    {
        #region "SetUserPrivileges"

        /// <summary>
        /// Fills in the rights flags and then applies them to the right-hand panel. In single-user
        /// mode, or when the user's UserID is 1, every flag is set to true. Otherwise each
        /// '|'-separated entry in UserRights is matched against a fixed list of right names. The
        /// method only ever sets flags to true, so a flag that is already true from earlier stays
        /// true. A user with no matching row gets rank 0 and null rights, which grants nothing
        /// beyond flags already set.
        /// </summary>
        private void LoadUserPrivileges()
        {
            //If we are in single user mode, give full rights to purchases only.
            if (!isMultiUser)
            {
                // Single-user mode has no login to check, so the users table is not queried at
                // all.
                GiveUserFullRights();
            }
            else
            {
                // Reuses the form's shared command object, with the user name passed as a
                // parameter rather than written into the SQL.
                cmmMySql.CommandText = "SELECT UserID, UserRights FROM `users` WHERE UserName = @UserName";
                // The shared command may still carry parameters from an earlier query, so they are
                // cleared before the new one is added.
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@UserName", currentUserName);
                // The reader is closed again at 38, before the shared command is used anywhere
                // else. A MySQL connection allows only one open reader at a time.
                drMySql = cmmMySql.ExecuteReader();
                int userRank = 0;
                string[] userRights = null;
                // Only the first matching row is read. With no row, userRank stays 0 and
                // userRights stays null.
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    // The UserID value is used as the rank. Only the value 1 counts as admin in
                    // the check below.
                    userRank = drMySql.GetInt32("UserID");
                    // For example, "Manage Suppliers|Allow Purchase Orders" splits into two
                    // entries, and each one is matched in the loop below.
                    userRights = drMySql.GetString("UserRights").Split(new char[] { '|' });
                }
                drMySql.Close();
                cmmMySql.Parameters.Clear();

                //Admin? - Grant all privileges
                if (userRank == 1)
                {
                    // An admin gets every flag, whatever is stored in UserRights.
                    GiveUserFullRights();
                }
                else
                {
                    // A null here means no user row was found, so no rights are granted from the
                    // list.
                    if (userRights != null)
                    {
                        // Each entry is compared with the right names while ignoring case, because
                        // the third argument of string.Compare is true. Unknown entries are
                        // skipped, and a repeated entry just sets the same flag again.
                        for (int i = 0; i <= (userRights.Length - 1); i++)
                        {
                            if (string.Compare(userRights[i], "Purchases - Access to Previous Transactions", true) == 0)
                                doPreviousTransactions = true;
                            else if (string.Compare(userRights[i], "Purchases - Reprint last Transaction", true) == 0)
                                doReprintLastTransactions = true;
                            else if (string.Compare(userRights[i], "Allow to give purchase Discounts", true) == 0)
                                doPurchasesDiscount = true;
                            else if (string.Compare(userRights[i], "Manage Suppliers", true) == 0)
                                manageSuppliers = true;
                            else if (string.Compare(userRights[i], "Manage Items on Purchases", true) == 0)
                                managePurchasesItems = true;
                            else if (string.Compare(userRights[i], "Allow Purchases Returns", true) == 0)
                                doPurchasesReturns = true;
                            else if (string.Compare(userRights[i], "Allow Account Purchases", true) == 0)
                                doAccountPurchases = true;
                            else if (string.Compare(userRights[i], "Allow Purchases Debit Notes", true) == 0)
                                doDebitNotes = true;
                            else if (string.Compare(userRights[i], "Allow Account Payments to Suppliers", true) == 0)
                                doPurchasesPayments = true;
                            else if (string.Compare(userRights[i], "Allow Account Journals to Suppliers", true) == 0)
                                doPurchasesJournals = true;
                            else if (string.Compare(userRights[i], "Allow Purchase Orders", true) == 0)
                                doPurchaseOrders = true;
                            else if (string.Compare(userRights[i], "Edit previous Purchases", true) == 0)
                                editPurchases = true;
                            else if (string.Compare(userRights[i], "Allow Negative Qty`s in purchase grid", true) == 0)
                                allowNegativeQtys = true;
                            else if (string.Compare(userRights[i], "Change item`s description in purchase grid", true) == 0)
                                changeDescription = true;
                        }
                    }
                }
            }

            //Right -Panel stuff
            //Manage suppliers
            btnAddSupplier.Visible = manageSuppliers;

            //Manage Items
            btnAddItem.Visible = managePurchasesItems;

            //Control the buttons to fill the space depending on if the user has access to add suppliers / manage items or not.
            if (manageSuppliers)
                tlpMain.SetColumnSpan(btnSupplierSearch, 2);
            else
                tlpMain.SetColumnSpan(btnSupplierSearch, 3);

            // With an add button hidden, its search button spans three columns instead of two, so
            // the row stays filled. For example, manageSuppliers false gives btnSupplierSearch a
            // span of 3. The same rule applies here to btnItemSearch and managePurchasesItems.
            if (managePurchasesItems)
                tlpMain.SetColumnSpan(btnItemSearch, 2);
            else
                tlpMain.SetColumnSpan(btnItemSearch, 3);
        }

        /// <summary>
        /// Sets to true each of the fourteen flags that the rights loop in LoadUserPrivileges can
        /// grant. Both single-user mode and admin users go through here.
        /// </summary>
        private void GiveUserFullRights()
        {
            doPreviousTransactions = true;
            doReprintLastTransactions = true;
            manageSuppliers = true;
            managePurchasesItems = true;
            doPurchasesDiscount = true;
            doPurchasesReturns = true;
            doAccountPurchases = true;
            doDebitNotes = true;
            doPurchasesPayments = true;
            doPurchasesJournals = true;
            doPurchaseOrders = true;
            editPurchases = true;
            allowNegativeQtys = true;
            changeDescription = true;
        }

        #endregion

        #region "Top Panel, Buttons and related code"

        /// <summary>
        /// Only minimizes the form. Its screen state is left untouched.
        /// </summary>
        private void btnMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        #endregion

        #region "Right-Hand Panel, Buttons and related code."

        /// <summary>
        /// Moves back one screen. Which screen it goes to depends first on the visible tab page of
        /// tabMain, and then on the current transaction type and state. Each branch ends by setting
        /// CurrScreenLayout, and sometimes CurrTransType or CurrTransState, and then calling
        /// SetButtonBarState. Tab pages not listed below are left as they are.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            //The text of this button changes from "Previous" to "Close" depending on the screen that is shown.
            //If the screen to revert to will be the login screen, set it to close instead of going previous.
            if (string.Compare(btnPrev.Text, "close", true) == 0)
            {
                // Closing the form here means none of the tab-based navigation below runs. The
                // return makes that explicit.
                this.Close();
                return;
            }

            //Going back from Main Screen.
            if (tabMain.SelectedTab == pMain)
            {
                //Going back from edit/void transaction.
                if ((CurrTransType == transType.po | CurrTransType == transType.acc | CurrTransType == transType.cash) & CurrTransState == transState.edit)
                {
                    // An existing cash, account or order purchase opened for editing goes back to
                    // the transaction search it came from. Any other case on the main screen goes
                    // back to the menu (TransChoose).
                    CurrTransState = transState.search;
                    CurrScreenLayout = screenLayout.TransSearch;
                    SetButtonBarState();
                }
                else
                {
                    CurrScreenLayout = screenLayout.TransChoose;
                    SetButtonBarState();
                }
                return;
            }
            //Going back from SupplierSearch
            else if (tabMain.SelectedTab == pSupplierSearch)
            {
                // Journals, orders and payments begin at the supplier search, so going back from
                // it returns to the menu.
                if (CurrTransType == transType.jnl | CurrTransType == transType.po | CurrTransType == transType.pmnt)
                {
                    CurrScreenLayout = screenLayout.TransChoose;
                    SetButtonBarState();
                    return;
                }
                else if (CurrTransType == transType.acc | CurrTransType == transType.cash)
                {
                    //If we are in account/cash transation and there is no supplier selected, go to main menu.
                    if (supplierID_Purchase == 0)
                    {
                        // A supplierID_Purchase of 0 means no supplier has been chosen for this
                        // purchase yet. There is no purchase screen to return to, so the menu is
                        // shown.
                        CurrScreenLayout = screenLayout.TransChoose;
                        SetButtonBarState();
                    }
                    else
                    {
                        //Else, go back to the purchase screen.
                        CurrTransType = PrevTransType;
                        // The type saved in PrevTransType before the search opened is put back,
                        // and the state is set to add, so the purchase screen carries on with the
                        // same document.
                        CurrTransState = transState.add;
                        CurrScreenLayout = screenLayout.Main;
                        SetButtonBarState();
                    }

                }
                //This case is when the account wizard is used and you want to go back to menu.
                else if (CurrTransType == transType.NA)
                {
                    // A type of NA means the supplier search was opened from outside a purchase,
                    // so back returns to the menu.
                    CurrScreenLayout = screenLayout.TransChoose;
                    SetButtonBarState();
                }
                else
                {
                    // Any other type returns to the purchase screen in the same way as the cash
                    // and account branch with a supplier chosen.
                    CurrTransType = PrevTransType;
                    CurrTransState = transState.add;
                    CurrScreenLayout = screenLayout.Main;
                    SetButtonBarState();
                }
            }
            //Going back from search Transaction screen.
            else if (tabMain.SelectedTab == pTransSearch)
            {
                // The transaction search can be open for browsing (NA or search state), for an
                // import, or from the main screen in some other state. Each case returns to a
                // different place.
                if (CurrTransState == transState.NA | CurrTransState == transState.search)
                {
                    if (CurrTransType == transType.pmnt & CurrTransState == transState.add)
                        GotoPayment();
                    else if (CurrTransType == transType.item_history | CurrTransType == transType.bookmark)
                    {
                        // Item history and bookmark lists are opened from the purchase screen.
                        // Going back restores the saved type and shows the main screen without
                        // changing the state.
                        CurrTransType = PrevTransType;
                        CurrScreenLayout = screenLayout.Main;
                        SetButtonBarState();
                    }
                    else
                    {
                        CurrScreenLayout = screenLayout.TransChoose;
                        SetButtonBarState();
                    }

                }
                else if (CurrTransState == transState.import)
                {
                    // After an import search, the saved type is restored and the main screen is
                    // shown again.
                    CurrTransType = PrevTransType;
                    CurrScreenLayout = screenLayout.Main;
                    SetButtonBarState();
                }
                else
                {
                    // In any other state the type is left as it is and the main screen is shown.
                    CurrScreenLayout = screenLayout.Main;
                    SetButtonBarState();
                }
            }
            //Going back from add / search item Screen
            else if (tabMain.SelectedTab == pItemSearch)
            {
                if (CurrTransType == transType.NA) //set for when you call the items search thru tools -> search items
                {
                    CurrScreenLayout = screenLayout.TransChoose;
                    SetButtonBarState();
                }
                else
                {
                    // Going back from an item search made inside a purchase restores the saved
                    // type and puts the purchase back into add state.
                    CurrTransType = PrevTransType;
                    CurrTransState = transState.add;
                    CurrScreenLayout = screenLayout.Main;
                    SetButtonBarState();
                }
            }
            //Going back from Transaction Return Item Search
            else if (tabMain.SelectedTab == pTransRefundItemSelect)
            {
                //We are going back to the Trans search screen.
                if (CurrTransType == transType.cash_return)
                    lblMenuTitle.Text = "Cash Return";
                else if (CurrTransType == transType.dn)
                    lblMenuTitle.Text = "Debit Note";
                //transaction type = return should already be set.
                CurrScreenLayout = screenLayout.TransReturnSearch;
                // The title is set before the layout changes. Types other than cash_return and dn
                // keep whatever title the label already had.
                SetButtonBarState();
            }
        }

        /// <summary>
        /// Add and Edit call the same two screen methods, but Add passes true and Edit passes
        /// false. Tabs other than the supplier and item searches ignore the click.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            //Add Supplier Screen and Add New Item here - Each screen will have a different +, so it all depends on what tab page is currenlty in display.
            if (tabMain.SelectedTab == pSupplierSearch)
                ShowSupplierDetailsScreen(true);
            else if (tabMain.SelectedTab == pItemSearch)
                ShowNewItemScreen(true);
        }

        /// <summary>
        /// Editing needs at least one row in the grid. Otherwise there is nothing selected to open,
        /// and the click does nothing.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pSupplierSearch)
            {
                if (grdSuppliers.RowCount > 0)
                    ShowSupplierDetailsScreen(false);
            }
            else if (tabMain.SelectedTab == pItemSearch)
            {
                if (grdItemSearch.RowCount > 0)
                    ShowNewItemScreen(false);
            }
        }

        /// <summary>
        /// Unlike Edit, this handler does not check the grid's row count itself before calling the
        /// remove methods.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            //Remove either the selected supplier or the selected item
            if (tabMain.SelectedTab == pSupplierSearch)
                RemoveSelectedSupplier();
            else if (tabMain.SelectedTab == pItemSearch)
                RemoveSelectedItem();
        }

        /// <summary>
        /// Builds the tools popup one entry at a time, then shows it with ShowPopup. The second
        /// argument of each AddPopupButton call is the action key for that entry. The reports
        /// heading and the item summary entry appear only on the main tab during a cash, account or
        /// order purchase.
        /// </summary>
        private void btnTools_Click(object sender, EventArgs e)
        {
            //In purchase Acc / cash / order screen, show the print report button.
            if (tabMain.SelectedTab == pMain && (CurrTransType == transType.acc | CurrTransType == transType.cash | CurrTransType == transType.po))
            {
                AddPopupLabel("Reports", 0);
                AddPopupButton("  Item Summary Report   <F3>", "report_item_summary", 0, true, false);
            }

            // These entries are added whatever the tab or type, apart from the two gated entries.
            // The description entry depends on changeDescription and the reprint entry on
            // doReprintLastTransactions, both set in LoadUserPrivileges.
            AddPopupButton("  Bookmark this transaction   <Ctrl + B>", "bookmark_trans", 0, true, false);
            AddPopupButton("  Bookmarks - Search   <Ctrl + Shift + B>", "prev_bookmarks", 0, true, false);
            if (changeDescription)
                AddPopupButton("  Change item's description   <F2>", "change_description", 0, true, false);
            AddPopupButton("  Goto the main Menu              ", "goto_main_menu", 0, true, false);
            AddPopupButton("  Insert a new line in grid    <Ins>", "insert_line", 0, true, false);
            AddPopupButton("  Item History for selected grid item   <F6>", "item_history", 0, true, false);
            AddPopupButton("  Override printer && document", "override", 0, true, false);
            AddPopupButton("  Remove current line in grid    <Del>", "remove_line", 0, true, false);
            if (doReprintLastTransactions)
                AddPopupButton("  Reprint last Transaction   <F4>", "reprint_last_trans", 0, true, false);
            AddPopupButton("  Start Over    <F5>", "goto_void_trans", 0, true, false);
            // Shows the popup below btnTools, offset to the right, with its width sized
            // automatically.
            ShowPopup(btnTools, menuLocation.BellowCaller, colorScheme.MainForm, menuOffset.Right, menuWidth.Auto);

        }

        /// <summary>
        /// Moves forward or confirms a selection, depending on the visible tab page. On the main
        /// tab it checks the purchase and then opens the payment or confirmation flyout. On search
        /// tabs it takes the selected row. On the return tab it creates the return and prints it.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            //This button goes to the next screen ie - back from search -> main screen.
            //It also makes the selection from search screens.

            //On Supplier Search screen, Ok button is pressed.
            if (tabMain.SelectedTab == pSupplierSearch)
            {
                // On the supplier search, a journal opens the journal flyout and a payment loads
                // the supplier's transactions due. Every other type puts the supplier on the
                // purchase screen.
                if (grdSuppliers.RowCount > 0)
                {
                    //Journal
                    if (CurrTransType == transType.jnl)
                        ShowJournalFlyoutScreen();
                    //Payment
                    else if (CurrTransType == transType.pmnt)
                        GetTransactionsDue();
                    else
                        AddSelectedSupplierToMainScreen();
                }
                else
                {
                    // An empty supplier grid only shows a message, and the search screen stays
                    // open.
                    ShowMessage("Please select a supplier", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }


                //On Add / search item screen
            }
            else if (tabMain.SelectedTab == pItemSearch)
            {
                // The item search checks SelectedRows, while the supplier search above checks
                // RowCount. Here a grid with rows but no selection still counts as nothing chosen.
                if (grdItemSearch.SelectedRows.Count > 0)
                {
                    //Add the item to the grid.
                    int newLine = AddItemFromItemSearch();
                    //Goto the main screen.
                    CurrScreenLayout = screenLayout.Main;
                    SetButtonBarState();
                    //At last, set focus to the grid - We do this because if we move to search screen from the main screen, focus is at the grid, so if we do not perform this, the qty col will not be editable.
                    grdTrans.Focus();
                    //Set current cell to the item description for the new line added.
                    SetCurrentCellAfterItemInsert(newLine);
                }
                else
                {
                    // Only a Cancel reply leaves the item search for the main screen. Any other
                    // reply keeps the search open so an item can be chosen.
                    MessageReturn resReply = ShowMessage("No item selected", "Would you like to go back and choose an item?", "&Yes", "&No", true, true, false, MessageColor.Blue);
                    if (resReply == MessageReturn.Cancel)
                    {
                        CurrScreenLayout = screenLayout.Main;
                        SetButtonBarState();
                    }
                }

                //On Main Screen
            }
            else if (tabMain.SelectedTab == pMain)
            {
                // Cash purchase checks run in order, and only the first failure is reported: an
                // empty first grid line, then no supplier, then no invoice number. Only when all
                // three pass is the payment flyout shown.
                if (CurrTransType == transType.cash)
                {
                    // Only row 0's item code is checked. An empty first line is taken to mean
                    // nothing has been entered at all.
                    if (grdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        ShowMessage("Nothing to purchase", "You have not specified anything to purchase.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    }
                    else if (supplierID_Purchase == 0)
                    {
                        // The first button (Search) returns OK and opens the supplier search. Any
                        // other reply opens the add-supplier screen.
                        if (ShowMessage("Choose a Supplier", "Do you want to Search for a supplier or Create a new one?", "&Search", "&Create New", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                        {
                            // PerformClick runs the same handler as a real click.
                            // btnAddSupplier_Click opens nothing while Rightflyout is already
                            // visible.
                            btnSupplierSearch.PerformClick();
                        }
                        else
                        {
                            btnAddSupplier.PerformClick();
                        }

                    }
                    else if (txtInvoiceNo.Text.Length == 0)
                    {
                        ShowMessage("Provide an Invoice number", "Please provide the invoice number on the supplier's invoice.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        // Focus moves to the invoice box so the number can be typed straight away.
                        txtInvoiceNo.Focus();
                    }
                    else
                    {
                        //Show Payment Right Hand panel
                        Rightflyout.Top = this.Top;
                        // The flyout is placed from this form's Top and Width. For example, with a
                        // form 1024 wide and a flyout 300 wide, Left becomes 1324. Its height is 3
                        // less than the form's.
                        Rightflyout.Left = this.Width + Rightflyout.Width;
                        Rightflyout.Height = this.Height - 3;
                        // The payment page is prepared first. Then flyOutReason tells the flyout
                        // which caller it is serving, and the heading follows the state: add gives
                        // "New Payment", edit gives "Update Payment".
                        Rightflyout.PrepareScreenForCashPayments();
                        Rightflyout.flyOutReason = frmFlyOut.Caller.Payment;
                        Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutAddPayment;
                        if (CurrTransState == transState.add)
                            Rightflyout.lblFlyOutHeading.Text = "New Payment";
                        else if (CurrTransState == transState.edit)
                            Rightflyout.lblFlyOutHeading.Text = "Update Payment";
                        // Only the OK button is left visible on the payment flyout.
                        Rightflyout.btnClose.Visible = false;
                        Rightflyout.btnOK.Visible = true;
                        // Passing this form to Show makes it the flyout's owner.
                        Rightflyout.Show(this);
                    }
                }
                else if (CurrTransType == transType.acc)
                {
                    // Account purchases run the same three checks as cash purchases, but end in a
                    // confirmation flyout instead of the payment page.
                    if (grdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                    {
                        ShowMessage("Nothing to purchase", "You have not specified anything to purchase.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    }
                    else if (supplierID_Purchase == 0)
                    {
                        if (ShowMessage("Choose a Supplier", "Do you want to Search for a supplier or Create a new one?", "&Search", "&Create New", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                        {
                            btnSupplierSearch.PerformClick();
                        }
                        else
                        {
                            btnAddSupplier.PerformClick();
                        }
                    }
                    else if (txtInvoiceNo.Text.Length == 0)
                    {
                        ShowMessage("Provide an Invoice Number", "Please provide the invoice number on the supplier's invoice", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        txtInvoiceNo.Focus();
                    }
                    else
                    {
                        // The heading depends on whether a new account purchase is being added or
                        // an existing one updated. The total shown is copied from lblTotal.
                        string strHeading = "Confirm New Acc. Purchase";
                        if (CurrTransState == transState.edit)
                            strHeading = "Confirm Acc. Purchase update";
                        Rightflyout.ShowTransConfirmation(frmFlyOut.Caller.Account_Purchase, strHeading, "Total: " + lblTotal.Text);
                    }
                }
                else if (CurrTransType == transType.po)
                {
                    //Some validation
                    if ((CurrTransState == transState.add & Convert.ToDecimal(lblTotal.Text.Replace(" ", "")) == 0))
                    {
                        ShowMessage("Nothing to Order", "You have not specified anything to order.\nAdd some items to the grid then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        // Focus goes to the invoice box if it is empty, otherwise to the grid, so
                        // the user can keep entering the order.
                        if (txtInvoiceNo.Text.Length == 0)
                            txtInvoiceNo.Focus();
                        else
                            grdTrans.Focus();
                    }
                    else
                    {
                        // Add and edit get different headings. Any other state shows no
                        // confirmation.
                        if (CurrTransState == transState.add)
                            Rightflyout.ShowTransConfirmation(frmFlyOut.Caller.Purchase_Order, "Confirm New order", "Total: " + lblTotal.Text);
                        else if (CurrTransState == transState.edit)
                            Rightflyout.ShowTransConfirmation(frmFlyOut.Caller.Purchase_Order, "Confirm order Update", "Total: " + lblTotal.Text);
                    }
                }

                //Transaction History Screen
            }
            else if (tabMain.SelectedTab == pTransSearch)
            {
                //Let`s make sure a transaction was selected.
                if (grdTransSearch.RowCount > 0)
                {
                    // Holds the supplier's invoice number for the transaction being returned
                    // against.
                    string transNo;
                    //Loading a return selected screen.
                    if (CurrTransType == transType.cash_return)
                    {
                        //Statement note
                        lblStatementNote.Visible = false;
                        // A cash return has no statement note, so the label and box are hidden. A
                        // debit note shows them.
                        txtStatementNote.Visible = false;

                        CurrScreenLayout = screenLayout.TransReturnSelectedTrans;
                        SetButtonBarState();
                        lblMenuTitle.Text = "Cash Return";
                        // DoEvents lets the new layout and title paint before the slower load
                        // below starts.
                        Application.DoEvents();
                        // The document number, supplier ID, supplier name and invoice number are
                        // all read from the current row of the search grid, not from checked rows.
                        relatedNo = Convert.ToInt32(grdTransSearch[cTransSearchDocNo.Index, grdTransSearch.CurrentCell.RowIndex].Value);
                        supplierID_Debit = Convert.ToInt32(grdTransSearch[cTransSearchSupplierID.Index, grdTransSearch.CurrentCell.RowIndex].Value);
                        supplierName_Debit = grdTransSearch[cTransSearchSupplierName.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString();
                        transNo = grdTransSearch[cTransSearchInvoiceNo.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString();  //Supplier's Invoice Number
                        //We are going to use a different proc for returns/debit notes coz there items returned are sent back to supplier and the
                        //ones in the items table must be taken out of stock.
                        string extraDetailsSql = string.Format("SELECT Custom1, Custom2, Custom3, Custom4, Custom5, Custom6 FROM cash_purchases WHERE CompanyID = {0} AND TransID = {1}", companyID, relatedNo);
                        // Only lines with some quantity left to return are loaded. For example, a
                        // line with Qty 10 and 10 already returned is excluded, while one with 4
                        // already returned is included.
                        string itemRows = string.Format("SELECT * FROM cash_purchases_items WHERE CompanyID = {0} AND RelatedID = {1} AND RelCashPurchaseReturnQtys <> Qty", companyID, relatedNo);

                        // The supplier's tax status is looked up before the transaction is loaded.
                        selSupplierTaxStatus = Rightflyout.GetSelSupplierTaxStatus(supplierID_Debit);

                        // LoadSelectedTrans receives the transaction ID, the item-line query, the
                        // invoice number and the query for the custom fields.
                        LoadSelectedTrans(relatedNo, itemRows, transNo, extraDetailsSql);

                        if (grdTransReturn.Visible)
                        {
                            if (grdTransReturn.RowCount > 0)
                            {
                                // When the return grid has rows, the cursor starts on the
                                // quantity-to-return column of the first line.
                                grdTransReturn.CurrentCell = grdTransReturn[cTransReturnQtyToReturn.Index, 0];
                                grdTransReturn.Focus();
                            }
                        }
                    }
                    else if (CurrTransType == transType.dn)
                    {
                        //Statement note
                        lblStatementNote.Visible = true;
                        // The statement note is cleared and the totals are reset to zero before
                        // the debit note loads. The cash return branch does not reset them here.
                        txtStatementNote.Text = string.Empty;
                        txtStatementNote.Visible = true;

                        CurrScreenLayout = screenLayout.TransReturnSelectedTrans;
                        SetButtonBarState();
                        lblTransReturnTotalIncl.Text = "0.00";
                        lblTransReturnTotQty.Text = "0";
                        lblTransReturnTotVat.Text = "0.00";
                        lblMenuTitle.Text = "Debit Note";
                        relatedNo = Convert.ToInt32(grdTransSearch[cTransSearchDocNo.Index, grdTransSearch.CurrentCell.RowIndex].Value);
                        supplierID_Debit = Convert.ToInt32(grdTransSearch[cTransSearchSupplierID.Index, grdTransSearch.CurrentCell.RowIndex].Value);
                        supplierName_Debit = grdTransSearch[cTransSearchSupplierName.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString();
                        transNo = grdTransSearch[cTransSearchInvoiceNo.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString();  //Supplier's Invoice Number
                        string extraDetailsSql = string.Format("SELECT Custom1, Custom2, Custom3, Custom4, Custom5, Custom6 FROM credit_purchases WHERE CompanyID = {0} AND TransID = {1}", companyID, relatedNo);
                        //We are going to use a different proc for returns/debit notes coz there items returned are sent back to supplier and the
                        //ones in the items table must be taken out of stock.
                        string itemRows = string.Format("SELECT * FROM credit_purchases_items WHERE CompanyID = {0} AND RelatedID = {1} AND RelDebitNoteQtys <> Qty", companyID, relatedNo);
                        // As for cash returns, the supplier's tax status is fetched before the
                        // load. The same qty-to-return focus then follows.
                        selSupplierTaxStatus = Rightflyout.GetSelSupplierTaxStatus(supplierID_Debit);

                        LoadSelectedTrans(relatedNo, itemRows, transNo, extraDetailsSql);

                        if (grdTransReturn.Visible)
                        {
                            if (grdTransReturn.RowCount > 0)
                            {
                                grdTransReturn.CurrentCell = grdTransReturn[cTransReturnQtyToReturn.Index, 0];
                                grdTransReturn.Focus();
                            }
                        }
                    }
                    //Loading the Account payment screen
                    else if (CurrTransType == transType.pmnt)
                    {
                        //Selected and auth transactions
                        if (grdTransSearch.RowCount > 0)
                        {
                            // Goes through every row and counts those whose check box is ticked.
                            // The first ticked row fixes the supplier, and any later ticked row
                            // with a different supplier ID sets differentSuppliersFound.
                            int currSuppID = 0;
                            string currSuppName = string.Empty;
                            bool differentSuppliersFound = false;

                            int numChecked = 0;
                            foreach (DataGridViewRow thisRow in grdTransSearch.Rows)
                            {
                                // EditedFormattedValue includes a tick the user has made but not
                                // yet committed, so a box just clicked is already counted.
                                if ((bool)grdTransSearch[cTransSearchCheck.Index, thisRow.Index].EditedFormattedValue == true)
                                {
                                    if (numChecked == 0)
                                    {
                                        currSuppID = Convert.ToInt32(grdTransSearch[cTransSearchSupplierID.Index, thisRow.Index].Value);
                                        currSuppName = grdTransSearch[cTransSearchSupplierName.Index, thisRow.Index].Value.ToString();
                                    }
                                    else
                                    {
                                        // For example, ticked rows for suppliers 5, 5 and 7 set
                                        // the flag at the third row. The count still goes up, so
                                        // the loop finishes over all rows.
                                        if (!(Convert.ToInt32(grdTransSearch[cTransSearchSupplierID.Index, thisRow.Index].Value) == currSuppID))
                                            differentSuppliersFound = true;
                                    }
                                    numChecked++;
                                }
                            }

                            // With no rows ticked, the payment screen is not opened and the method
                            // ends.
                            if (numChecked == 0)
                            {
                                ShowMessage("No transactions selected", "Please choose one or more transactions for one supplier at a time, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                                return;
                            }

                            // Only when all ticked rows share one supplier is the payment screen
                            // shown for that supplier.
                            if (!differentSuppliersFound)
                            {
                                // The supplier is taken from the checked rows, not from the
                                // current row.
                                supplierID_Payment = currSuppID;
                                supplierName_Payment = currSuppName;
                                ShowAccPaymentScreen();
                            }
                            else
                            {
                                ShowMessage("Multiple suppliers selected", "Please choose transactions for one supplier at a time, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                                return;
                            }
                        }
                        else
                        {
                            ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        }

                    }
                    else if (CurrTransType == transType.bookmark)
                    {
                        if (grdTransSearch.RowCount > 0)
                        {
                            // The wait cursor is set back to default at the end of this branch,
                            // whether the bookmark loads or not.
                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                            // The type is first reset to the saved one. It is then replaced if the
                            // description text in the row matches cash purchase, account purchase
                            // or purchase order, ignoring case. Any other text keeps the saved
                            // type.
                            CurrTransType = PrevTransType;   //Reset to log the correct type of transaction 

                            //Let`s make sure what actual transaction type it is by looking at the desc next to the trans number.
                            string transDesc = grdTransSearch[cTransSearchTotDue.Index, grdTransSearch.CurrentCell.RowIndex].EditedFormattedValue.ToString();
                            if (string.Compare(transDesc, "cash purchase", true) == 0)
                                CurrTransType = transType.cash;
                            else if (string.Compare(transDesc, "account purchase", true) == 0)
                                CurrTransType = transType.acc;
                            else if (string.Compare(transDesc, "purchase order", true) == 0)
                                CurrTransType = transType.po;

                            //Set the trans ID for loading.
                            Rightflyout.selTransID = Convert.ToInt32(grdTransSearch[cTransSearchDocNo.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString());
                            //Load the selected transaction
                            string errorReply = LoadSelTrans("bookmarks");

                            //Go back to Main Screen and adjust as needed.
                            //Go back to mainscreen
                            if (string.IsNullOrEmpty(errorReply))
                            {
                                // A loaded bookmark opens as a new document in add state on the
                                // main screen.
                                CurrTransState = transState.add;
                                CurrScreenLayout = screenLayout.Main;
                                SetButtonBarState();

                                //Set suppliers name in the search supplier txt box if it is a prev supp
                                if (supplierID_Purchase > 0)
                                {
                                    // Copies at most the first 10 characters of the supplier
                                    // button's text into the search box. For example, a
                                    // 14-character name gives its first 10 characters.
                                    if (btnSupplierSearch.Text.Length > 10)
                                        txtTransSearch.Text = btnSupplierSearch.Text.Substring(0, 10);
                                    else
                                        txtTransSearch.Text = btnSupplierSearch.Text;
                                }
                                //Calculate the totals
                                CalcTotalDue();
                            }
                            else
                            {
                                // On failure the saved type is restored, so the screen stays as it
                                // was, and the error text is shown in red.
                                CurrTransType = PrevTransType;
                                ShowMessage("Loading of bookmark failed.", errorReply, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                        }

                    }
                }
                else
                {
                    // The search grid is empty, so there is nothing to open.
                    ShowMessage("Please select a transaction", string.Empty, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }

                //Refund Items Search Screen
            }
            else if (tabMain.SelectedTab == pTransRefundItemSelect)
            {
                //Make sure qty's exist in the grid before proceeding to process the return.
                if (grdTransReturn[cTransReturnItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
                {
                    // An empty item code on the first return line means the grid has no lines, so
                    // no return is attempted.
                    ShowMessage("Nothing to return", "You have not specified any qty's to return\n Type the qty's next to each item that you want to return then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    return;
                }

                // Cash returns and debit notes follow the same steps. They differ only in the
                // message text and in the screen they leave to afterwards.
                if (CurrTransType == transType.cash_return)
                {
                    //At least One quantity has to be specified to create a return
                    if (Convert.ToDecimal(lblTransReturnTotQty.Text) == 0)
                    {
                        // lblTransReturnTotQty holds the total of the quantities entered. Zero
                        // means no line has a quantity to return.
                        ShowMessage("No Qty specified to return", "Please specify a qty, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        return;
                    }

                    //Create it !
                    string errorReply = DoReturnTransaction(CurrTransType);

                    // A reply starting with '|' means success, and the rest is parsed as the new
                    // transaction number. For example, "|123" gives 123. Any other reply is error
                    // text and is shown in the failure message.
                    if (errorReply[0].ToString() == "|")
                    {
                        int lastTrans = Convert.ToInt32(errorReply.Substring(1));
                        ShowNotification("Transaction successful.", string.Format("A Cash Return was created for `{0}`", supplierName_Debit), NotificationColor.Green);
                        // DoEvents lets the notification paint before leaving the screen and
                        // printing.
                        Application.DoEvents();

                        //Save last trans states.
                        transType lastTransType = CurrTransType;
                        // The type and supplier are copied before GotoCashPurchaseReturn, so the
                        // print call gets the values of the finished return even if that call
                        // changes the shared fields.
                        int lastSupplierID = supplierID_Debit;

                        //Leave trans and print
                        GotoCashPurchaseReturn();
                        Rightflyout.PrintDocumentAfterTrans(lastTransType, lastTrans, lastSupplierID, companyID);
                        // The printer override is reset after printing, so an override chosen from
                        // the tools menu lasts only until this document is printed.
                        Rightflyout.ResetPrinterOverride();
                    }
                    else
                    {
                        ShowMessage("Transaction Failed.", errorReply, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    }





                }
                else if (CurrTransType == transType.dn)
                {
                    //At least One quantity has to be specified to create a return
                    if (Convert.ToDecimal(lblTransReturnTotQty.Text) == 0)
                    {
                        // As for cash returns, a zero total quantity stops the debit note before
                        // anything is created.
                        ShowMessage("No Qty specified to return", "Please specify a qty, then try again", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        return;
                    }

                    //Create it !
                    string errorReply = DoReturnTransaction(CurrTransType);

                    // The same '|' success rule applies, so "|45" gives debit note number 45.
                    if (errorReply[0].ToString() == "|")
                    {
                        int lastTrans = Convert.ToInt32(errorReply.Substring(1));
                        ShowNotification("Transaction successful.", "A Debit Note was created for `" + supplierName_Debit + "`", NotificationColor.Green);
                        Application.DoEvents();

                        //Save last trans states.
                        transType lastTransType = CurrTransType;
                        // The type and supplier are kept for printing before GotoDebitNote leaves
                        // the screen.
                        int lastSupplierID = supplierID_Debit;

                        //Leave trans and print
                        GotoDebitNote();
                        Rightflyout.PrintDocumentAfterTrans(lastTransType, lastTrans, lastSupplierID, companyID);
                        Rightflyout.ResetPrinterOverride();
                    }
                    else
                    {
                        ShowMessage("Transaction Failed.", errorReply, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    }

                }

            }

        }

        private void btnSupplierSearch_Click(object sender, EventArgs e)
        {
            // Opening and filling the supplier search happen in SearchForSuppliers.
            SearchForSuppliers();
        }

        private void btnAddSupplier_Click(object sender, EventArgs e)
        {
            // The supplier details screen opens only while the flyout is hidden, so a second
            // flyout screen cannot open over one already shown.
            if (!Rightflyout.Visible)
                ShowSupplierDetailsScreen(true);
        }


        private void btnItemSearch_Click(object sender, EventArgs e)
        {
            // Opening and filling the item search happen in SearchForItems.
            SearchForItems();
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // Like adding a supplier, the new-item screen opens only while the flyout is hidden.
            if (!Rightflyout.Visible)
                ShowNewItemScreen(true);
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // BarCode Scanner
            Rightflyout.flyOutReason = frmFlyOut.Caller.BarcodeScanner_Purchases;
            // flyOutReason is set before the scanner is started and its screen shown, so the
            // flyout knows the scan is for purchases.
            Rightflyout.InitializeBarcodeScanner();
            Rightflyout.ShowBarcodeScannerScreen();
        }

        //Shows the flyout panel with the transaction details
        private void btnTransDetails_Click(object sender, EventArgs e)
        {
            //Transaction details
            if (!Rightflyout.Visible)
            {
                // Uses the same placement as the payment flyout: the form's Top, the form's Width
                // plus the flyout's width, and the form's height less 3.
                Rightflyout.Top = this.Top;
                Rightflyout.Left = this.Width + Rightflyout.Width;
                Rightflyout.Height = this.Height - 3;
                //Show or hide controls according to the transaction type
                if (CurrTransType == transType.po)
                {
                    // The delivery address fields appear only for purchase orders. The statement
                    // note below appears only for account purchases.
                    Rightflyout.lblDeliveryAddress.Visible = true;
                    Rightflyout.txtDeliveryAddress.Visible = true;
                }
                else
                {
                    Rightflyout.lblDeliveryAddress.Visible = false;
                    Rightflyout.txtDeliveryAddress.Visible = false;
                }

                //Statement Note
                if (CurrTransType == transType.acc)
                {
                    Rightflyout.txtFlyOutStatementNote.Visible = true;
                    Rightflyout.lblFlyOutStatementNote.Visible = true;
                }
                else
                {
                    Rightflyout.txtFlyOutStatementNote.Visible = false;
                    Rightflyout.lblFlyOutStatementNote.Visible = false;
                }

                Rightflyout.flyOutReason = frmFlyOut.Caller.TransDetails;
                Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutTransDetails;
                Rightflyout.lblFlyOutHeading.Text = "Details";
                // Both the Close and OK buttons are hidden on the details page.
                Rightflyout.btnClose.Visible = false;
                Rightflyout.btnOK.Visible = false;
                Rightflyout.Show(this);
            }
        }

        private void btnTransAddPayment_Click(object sender, EventArgs e)
        {
            //Add payment
            if (!Rightflyout.Visible)
            {
                // Opens the same payment page as the cash branch of btnNext_Click, but without its
                // checks for items, supplier or invoice number. The heading here is always "New
                // Payment".
                Rightflyout.Top = this.Top;
                Rightflyout.Left = this.Width + Rightflyout.Width;
                Rightflyout.Height = this.Height - 3;
                Rightflyout.PrepareScreenForCashPayments();
                Rightflyout.flyOutReason = frmFlyOut.Caller.Payment;
                Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutAddPayment;
                Rightflyout.lblFlyOutHeading.Text = "New Payment";
                Rightflyout.btnClose.Visible = false;
                Rightflyout.btnOK.Visible = true;
                Rightflyout.Show(this);
            }
        }
        #endregion

    }
}
