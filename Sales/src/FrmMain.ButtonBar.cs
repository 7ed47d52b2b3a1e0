/*
 * Handles the navigation bar buttons of the main sales form: Previous, Add, Edit, Remove and
 * Tools. Each handler first checks which tab is showing, and often the current transaction type
 * and state too, then calls PrepareScreenLayout to switch screens and moves focus to that screen's
 * main control. The handlers share form state: transType, transState, previousScreenLayout,
 * previousTransType, previousTransState, clientID_Invoice and isRecurringTrans. Add and Edit
 * record previousScreenLayout so that Previous can later return to the screen they came from.
 * Tools only fills a drop-down list and shows it; the chosen entry is handled by its key
 * elsewhere.
 */
using MyControls;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Acts as a back button. It walks one step back from whichever tab is selected, sometimes
        /// restoring a saved type and state first. A tab with no matching branch, or a type that no
        /// inner branch covers, leaves the screen as it is.
        /// </summary>
        private void BtnPrev_Click(object sender, EventArgs e)
        {
            // The comparison ignores case, so the text "Close" set on the main menu below matches.
            // On the main menu, a second press of Previous therefore closes the form.
            if (string.Compare(this.BtnNavBar_Previous.Text, "close", true) == 0)
            {
                this.Close();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_TransMain)
            {
                // The single & evaluates both sides, which is harmless for plain booleans. A
                // recurring template being added goes back to the type chooser. One being edited
                // goes back to the recurring list. Any other state does nothing.
                if ((this.transType == FrmMain.TransType.CashInvoice || this.transType == FrmMain.TransType.CreditInvoice) & this.isRecurringTrans)
                {
                    if (this.transState == FrmMain.TransState.Add)
                    {
                        this.PrepareScreenLayout(FrmMain.ScreenLayout.RecurringChooseTransType);
                    }
                    else if (this.transState == FrmMain.TransState.Edit)
                    {
                        // The type is set to Recurring before the layout call, so the state is
                        // already Recurring when the search screen is prepared.
                        this.transType = FrmMain.TransType.Recurring;
                        this.PrepareScreenLayout(FrmMain.ScreenLayout.TransSearch);
                        // The recurring edit ends, so later invoices and bookmarks are not
                        // treated as edits of the recurring record just left.
                        this.EndRecurringTrans();
                        // Edit and Remove act on a selected row of this grid, so they are shown
                        // only when the list has at least one row.
                        if (this.GrdTransSearch.Rows.Count > 0)
                        {
                            this.BtnNavBar_Edit.Visible = true;
                            this.BtnNavBar_Remove.Visible = true;
                        }
                        else
                        {
                            this.BtnNavBar_Edit.Visible = false;
                            this.BtnNavBar_Remove.Visible = false;
                        }
                    }
                }
                else if ((this.transType == FrmMain.TransType.Quotation | this.transType == FrmMain.TransType.ProformaInvoice | this.transType == FrmMain.TransType.CreditInvoice | this.transType == FrmMain.TransType.CashInvoice | this.transType == FrmMain.TransType.IBT | this.transType == FrmMain.TransType.SalesOrder) & this.transState == FrmMain.TransState.Edit)
                {
                    // Only an existing document being edited returns to the search list, with the
                    // state reset to Search. The same types in Add state, and every other case,
                    // fall through to the main menu.
                    this.transState = FrmMain.TransState.Search;
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.TransSearch);
                    this.TxtTransSearch.Focus();
                }
                else
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.MainMenu);
            }
            else if (this.TabControl.SelectedTab == this.TabPage_TransPayout || this.TabControl.SelectedTab == this.TabPage_Deposit)
            {
                // Payouts and deposits always return straight to the main menu.
                this.PrepareScreenLayout(FrmMain.ScreenLayout.MainMenu);
            }
            else if (this.TabControl.SelectedTab == this.TabPage_ClientDetails)
            {
                // Goes back to whichever layout opened the client details. Focus is set only for
                // the transaction grid or the client list; any other earlier layout gets no
                // explicit focus.
                this.PrepareScreenLayout(this.previousScreenLayout);
                if (this.previousScreenLayout == FrmMain.ScreenLayout.TransCommon)
                    this.GrdTrans.Focus();
                else if (this.previousScreenLayout == FrmMain.ScreenLayout.ClientSearch)
                    this.grdClients.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_ClientSearch)
            {
                // A cash invoice always returns to its transaction grid, whether or not a client
                // was picked.
                if (this.transType == FrmMain.TransType.CashInvoice)
                {
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                    this.GrdTrans.Focus();
                }
                else if (!(this.transType != FrmMain.TransType.CreditInvoice && this.transType != FrmMain.TransType.Quotation && this.transType != FrmMain.TransType.ProformaInvoice && this.transType != FrmMain.TransType.SalesOrder) || this.transType == FrmMain.TransType.IBT)
                {
                    // The negated test above is true for credit invoice, quotation, proforma
                    // invoice or sales order, and the IBT test adds that type. With no client
                    // chosen yet (clientID_Invoice is 0), Previous goes to the main menu instead
                    // of the transaction. Select on Controls[0] assumes the menu panel holds at
                    // least one button.
                    if (this.clientID_Invoice == 0)
                    {
                        this.PrepareScreenLayout(FrmMain.ScreenLayout.MainMenu);
                        this.FlpMainMenu.Controls[0].Select();
                    }
                    else
                    {
                        this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                        this.GrdTrans.Focus();
                    }
                }
                else if (this.transType == FrmMain.TransType.ReceiptAccount || this.transType == FrmMain.TransType.Journal)
                {
                    // Receipts, journals and all other types get the same result as the last
                    // branch: main menu with its first button selected.
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.MainMenu);
                    this.FlpMainMenu.Controls[0].Select();
                }
                else
                {
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.MainMenu);
                    this.FlpMainMenu.Controls[0].Select();
                }
            }
            else if (this.TabControl.SelectedTab == this.TabPage_ItemDetails)
            {
                // The screen that opened the item details is restored. If that was neither the
                // transaction grid nor item search, nothing happens.
                if (this.previousScreenLayout == FrmMain.ScreenLayout.TransCommon)
                {
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                    this.GrdTrans.Focus();
                }
                else if (this.previousScreenLayout == FrmMain.ScreenLayout.ItemSearch)
                {
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.ItemSearch);
                    this.GrdItemSearch.Focus();
                }
            }
            else if (this.TabControl.SelectedTab == this.TabPage_ItemSearch)
            {
                // After the common layout is prepared, the TransMain tab is also selected
                // explicitly before the grid gets focus.
                this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                this.TabControl.SelectedTab = this.TabPage_TransMain;
                this.GrdTrans.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_TransReturn)
            {
                // The title is reset only for refunds and credit notes before returning to search.
                // Other types keep whatever title the return screen had.
                if (this.transType == FrmMain.TransType.CashRefund)
                    this.LblNavBar_Title.Text = "Cash Refund";
                else if (this.transType == FrmMain.TransType.CreditNote)
                    this.LblNavBar_Title.Text = "Credit Note";
                this.PrepareScreenLayout(FrmMain.ScreenLayout.TransSearch);
            }
            else if (this.TabControl.SelectedTab == this.TabPage_TransSearch)
            {
                // Leaving the recurring list always goes to the main menu. A receipt being added
                // goes back to client search. Other Add or Search states go to the main menu.
                if (this.transType == FrmMain.TransType.Recurring)
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.MainMenu);
                else if (this.transState == FrmMain.TransState.Add || this.transState == FrmMain.TransState.Search)
                {
                    if (this.transType == FrmMain.TransType.ReceiptAccount & this.transState == FrmMain.TransState.Add)
                        this.PrepareScreenLayout(FrmMain.ScreenLayout.ClientSearch);
                    else
                        this.PrepareScreenLayout(FrmMain.ScreenLayout.MainMenu);
                }
                else if (this.transState == FrmMain.TransState.Import)
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                else if (this.transState == FrmMain.TransState.SearchBookmarks)
                {
                    // NA means no type was saved when bookmarks were opened, so there is nothing
                    // to restore. Otherwise the saved type and state come back before the
                    // transaction screen is shown.
                    if (this.previousTransType == FrmMain.TransType.NA)
                    {
                        this.PrepareScreenLayout(FrmMain.ScreenLayout.MainMenu);
                    }
                    else
                    {
                        this.transType = this.previousTransType;
                        this.transState = this.previousTransState;
                        this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                    }
                }
                else if (this.transState == FrmMain.TransState.ItemHistory)
                {
                    // Item history always restores the saved type and state, with no NA check.
                    this.transType = this.previousTransType;
                    this.transState = this.previousTransState;
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                }
                else
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
            }
            else if (this.TabControl.SelectedTab == this.TabPage_MainMenu)
            {
                // On the main menu, Previous becomes a Close button. Its text is what the first
                // test of this method checks on the next press.
                this.BtnNavBar_Previous.Text = "Close";
                this.BtnNavBar_Previous.Image = (Image)Sales.Properties.Resources.Close;
                this.CreateTransMenu(true);
                this.BtnNavBar_Next.Visible = true;
            }
            else if (this.TabControl.SelectedTab == this.TabPage_RecurringTransTypeChoose)
            {
                // Leaving the type chooser returns to the recurring list. The list is reloaded
                // with up to 200 templates of this company that have TransGroup 0, newest Date
                // first. The grid is cleared first so rows do not pile up.
                this.transType = FrmMain.TransType.Recurring;
                this.PrepareScreenLayout(FrmMain.ScreenLayout.TransSearch);
                string recurringQuery = string.Format("SELECT * FROM recurring WHERE TransGroup = 0 AND CompanyID = {0} ORDER BY `Date` DESC LIMIT 200;", this.companyID);
                this.GrdTransSearch.Rows.Clear();
                this.LoadPreviousTransactions(recurringQuery);
                // Cleared once the list is back, so a later invoice is not treated as a recurring
                // template.
                this.isRecurringTrans = false;
                if (this.GrdTransSearch.Rows.Count > 0)
                {
                    this.BtnNavBar_Edit.Visible = true;
                    this.BtnNavBar_Remove.Visible = true;
                }
                else
                {
                    this.BtnNavBar_Edit.Visible = false;
                    this.BtnNavBar_Remove.Visible = false;
                }
                this.TxtTransSearch.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_AddReceipt)
            {
                // For a cash invoice, ShowTransDetailsFirstOnOK picks between the details screen
                // and the item grid. A receipt on account returns to the search list. Other types
                // do nothing.
                if (this.transType == FrmMain.TransType.CashInvoice)
                {
                    if (this.ShowTransDetailsFirstOnOK)
                        this.ShowTransDetailsScreen();
                    else
                    {
                        this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                        this.GrdTrans.Focus();
                    }
                }
                else if (this.transType == FrmMain.TransType.ReceiptAccount)
                {
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.TransSearch);
                    this.TxtTransSearch.Focus();
                }
            }
            else if (this.TabControl.SelectedTab == this.TabPage_TransJournal)
            {
                // A journal goes back to client search with the search box focused.
                this.PrepareScreenLayout(FrmMain.ScreenLayout.ClientSearch);
                this.txtClientSearch.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_TransDetails)
            {
                this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                this.GrdTrans.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_Description || this.TabControl.SelectedTab == this.TabPage_Password)
            {
                this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                this.GrdTrans.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_TransConfirm)
            {
                // Covers the same set of types as the client search branch above. Those go to
                // details or the grid, depending on ShowTransDetailsFirstOnOK. A deposit refund
                // goes back to search. Other types stay on the confirm screen.
                if (!(this.transType != FrmMain.TransType.CreditInvoice && this.transType != FrmMain.TransType.Quotation && this.transType != FrmMain.TransType.ProformaInvoice && this.transType != FrmMain.TransType.SalesOrder) || this.transType == FrmMain.TransType.IBT)
                {
                    if (this.ShowTransDetailsFirstOnOK)
                        this.ShowTransDetailsScreen();
                    else
                    {
                        this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                        this.GrdTrans.Focus();
                    }
                }
                else if (this.transType == FrmMain.TransType.DepositRefund)
                {
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.TransSearch);
                    this.TxtTransSearch.Focus();
                }
            }
            else if (this.TabControl.SelectedTab == this.TabPage_SelectedTransOptions)
            {
                // Leaving a found transaction's options returns to the search list.
                this.PrepareScreenLayout(FrmMain.ScreenLayout.TransSearch);
                this.TxtTransSearch.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_TransExport)
            {
                // Export goes back to the options of the selected transaction, with focus on
                // Print.
                this.PrepareScreenLayout(FrmMain.ScreenLayout.SelectedTransOptions);
                this.BtnTransPrint.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_PrinterOverride)
            {
                // Reached from the options of a found transaction, or from Tools on the current one.
                if (this.transState == FrmMain.TransState.Search)
                {
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.SelectedTransOptions);
                    this.BtnTransPrint.Focus();
                }
                else
                {
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                    this.GrdTrans.Focus();
                }
            }
            else if (this.TabControl.SelectedTab == this.TabPage_Discount)
            {
                // Discount entry always returns to the transaction grid.
                this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                this.GrdTrans.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_EmailTo)
            {
                // Email goes back to the selected transaction's options if it came from there.
                // Otherwise, with no client chosen, it opens client search. With a client, it
                // returns to the transaction.
                if (this.previousScreenLayout == FrmMain.ScreenLayout.SelectedTransOptions)
                {
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.SelectedTransOptions);
                    this.BtnTransPrint.Focus();
                }
                else if (this.clientID_Invoice == 0)
                {
                    // The all-clients option is checked and the state is set to Search before
                    // SearchForClients runs, so the list is filled from that option when the
                    // screen appears.
                    this.OptClientSearch_AllClients_OrRegulars.Checked = true;
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.ClientSearch);
                    this.clientState = FrmMain.ClientState.Search;
                    this.SearchForClients();
                    this.txtClientSearch.Focus();
                }
                else
                {
                    this.PrepareScreenLayout(FrmMain.ScreenLayout.TransCommon);
                    this.GrdTrans.Focus();
                }
            }
        }

        /// <summary>
        /// Starts a new record for the current list: a client from client search, an item from item
        /// search, or a recurring template from the transaction search screen. Other tabs do
        /// nothing.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (this.TabControl.SelectedTab == this.TabPage_ClientSearch)
            {
                // For cash invoices and quotations, two flags decide the client kind. With only
                // the walk-in flag set, the form is walk-in with no extended details. With only
                // the regular flag set, it is regular with details. With both or neither, regular
                // is the default and the type chooser is shown. Other types always add a regular
                // client, with no chooser.
                if (this.transType == FrmMain.TransType.CashInvoice || this.transType == FrmMain.TransType.Quotation)
                {
                    if (!this.addRegularClient & this.addWalkInClient)
                    {
                        this.OptWalkIn.Checked = true;
                        this.TlpClientType.Visible = false;
                        this.TlpClientDetailsExt.Visible = false;
                    }
                    else if (this.addRegularClient & !this.addWalkInClient)
                    {
                        this.OptRegular.Checked = true;
                        this.TlpClientType.Visible = false;
                        this.TlpClientDetailsExt.Visible = true;
                    }
                    else
                    {
                        this.OptRegular.Checked = true;
                        this.TlpClientType.Visible = true;
                        this.TlpClientDetailsExt.Visible = true;
                    }
                }
                else
                {
                    this.OptRegular.Checked = true;
                    this.TlpClientType.Visible = false;
                    this.TlpClientDetailsExt.Visible = true;
                }
                // previousScreenLayout is set before the layout call. Previous on client details
                // reads it to return here.
                this.clientState = FrmMain.ClientState.Add;
                this.previousScreenLayout = FrmMain.ScreenLayout.ClientSearch;
                this.ClearClientDetails();
                this.PrepareScreenLayout(FrmMain.ScreenLayout.ClientInfo);
                this.TxtClientName.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_ItemSearch)
            {
                // A new item always has quantity, cost and VAT enabled. Edit, by contrast, enables
                // cost and VAT only through the changeCostPrice and changeTaxRate flags.
                this.TxtQty.Enabled = true;
                this.TxtCostPrice.Enabled = true;
                this.TxtVAT.Enabled = true;
                this.ClearItemDetails();
                this.OptProduct.Checked = true;
                this.itemState = FrmMain.ItemState.Add;
                this.PrepareScreenLayout(FrmMain.ScreenLayout.ItemInfo);
                // Here previousScreenLayout is set after the layout call. Previous on item details
                // uses it to return to item search.
                this.previousScreenLayout = FrmMain.ScreenLayout.ItemSearch;
                this.TxtItemCode.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_TransSearch)
            {
                // The Add state tells Previous on the invoice screen to go back to the type
                // chooser rather than to the recurring list.
                this.transState = FrmMain.TransState.Add;
                this.PrepareScreenLayout(FrmMain.ScreenLayout.RecurringChooseTransType);
            }
        }

        /// <summary>
        /// Opens the selected record for editing in client search, item search, or the recurring
        /// list. Other tabs do nothing.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (this.TabControl.SelectedTab == this.TabPage_ClientSearch)
            {
                // An empty client list returns silently, unlike the recurring branch, which shows
                // a message.
                if (this.grdClients.RowCount <= 0)
                    return;
                this.ClearClientDetails();
                this.TlpClientType.Visible = false;
                // A client is edited as a walk-in only when this option is both checked and
                // labelled with strWalkIns. Every other case edits a regular client with extended
                // details.
                if (this.OptClientSearch_ClientsOwing_OrWalkins.Checked & this.OptClientSearch_ClientsOwing_OrWalkins.Text == strWalkIns)
                {
                    this.OptWalkIn.Checked = true;
                    this.TlpClientDetailsExt.Visible = false;
                }
                else
                {
                    this.OptRegular.Checked = true;
                    this.TlpClientDetailsExt.Visible = true;
                }
                // The details are loaded by the current row's index after the screen is switched,
                // so the fields are filled on the visible form.
                this.clientState = FrmMain.ClientState.Edit;
                this.PrepareScreenLayout(FrmMain.ScreenLayout.ClientInfo);
                this.previousScreenLayout = FrmMain.ScreenLayout.ClientSearch;
                this.LoadSelectedClientDetails(this.grdClients.CurrentRow.Index);
                this.TxtClientName.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_ItemSearch)
            {
                if (this.GrdItemSearch.RowCount <= 0)
                    return;
                // Cost and VAT are editable only under their permission flags, and the item-exists
                // label is hidden for an edit.
                this.TxtCostPrice.Enabled = this.changeCostPrice;
                this.TxtVAT.Enabled = this.changeTaxRate;
                this.LblItemExist.Visible = false;
                this.itemState = FrmMain.ItemState.Edit;
                this.PrepareScreenLayout(FrmMain.ScreenLayout.ItemInfo);
                // The item ID is read as displayed text from the ID column of the current row and
                // converted. A non-numeric value makes Convert.ToInt32 throw.
                this.LoadSelectedItemDetails(Convert.ToInt32(this.GrdItemSearch[this.cSearchItemID.Index, this.GrdItemSearch.CurrentRow.Index].EditedFormattedValue.ToString()));
                this.TxtItemCode.Focus();
            }
            else if (this.TabControl.SelectedTab == this.TabPage_TransSearch & this.transType == FrmMain.TransType.Recurring)
            {
                if (this.GrdTransSearch.SelectedRows.Count > 0)
                {
                    // The document number column holds the recurring record ID, which is also kept
                    // as origRecurringTransID for the later update. A template is no bookmark taken
                    // back, so a bookmark parked from it is a new one.
                    string recurringID = this.GrdTransSearch[this.cTransSearchDocNo.Index, this.GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString();
                    this.selTransID = Convert.ToInt32(recurringID);
                    this.selBookmarkID = 0;
                    this.origRecurringTransID = Convert.ToInt32(recurringID);
                    // LoadSelTrans returns an error text, and an empty string counts as success
                    // here.
                    string loadError = this.LoadSelTrans("recurring", recurringID);
                    // A template that failed to load is not opened for editing: the list stays up.
                    if (loadError.Length > 0)
                    {
                        // The connection status timer is paused while the message is up and
                        // restarted afterwards.
                        tConnectionStatus.Stop();
                        this.ShowMessage("Loading of transaction failed.", loadError, "&OK", string.Empty, true, false, false, FrmMain.MessageColor.Red);
                        tConnectionStatus.Start();
                        return;
                    }
                    // In the recurring list, this column holds the document type as text, compared
                    // in lower case. An account invoice opens only when doAccountInvoices is set;
                    // otherwise the loaded template is left unopened.
                    if (this.GrdTransSearch[this.cTransSearchTotDue.Index, this.GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString().ToLower() == "cash invoice")
                    {
                        this.isRecurringTrans = true;
                        this.GotoCashInvoice();
                        // The state and title are set after the Goto call, so these values stay in
                        // force whatever that call sets.
                        this.transState = FrmMain.TransState.Edit;
                        this.LblNavBar_Title.Text = "Cash Invoice (Recurring - Edit)";
                    }
                    else if (this.GrdTransSearch[this.cTransSearchTotDue.Index, this.GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString().ToLower() == "account invoice" && this.doAccountInvoices)
                    {
                        this.isRecurringTrans = true;
                        this.GotoAccountInvoice();
                        this.transState = FrmMain.TransState.Edit;
                        this.LblNavBar_Title.Text = "Account Invoice (Recurring - Edit)";
                    }
                }
                else
                {
                    tConnectionStatus.Stop();
                    this.ShowMessage("Nothing selected", "Please select a transaction to Edit", "&OK", string.Empty, true, false, false, FrmMain.MessageColor.Blue);
                    tConnectionStatus.Start();
                }
            }
        }

        /// <summary>
        /// Removes the selected row of the current list. The bookmark test comes before the
        /// recurring test, so in SearchBookmarks state bookmark removal wins, even if transType is
        /// Recurring.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            if (this.TabControl.SelectedTab == this.TabPage_ClientSearch)
                this.RemoveSelectedClient();
            else if (this.TabControl.SelectedTab == this.TabPage_ItemSearch)
                this.RemoveSelectedProduct();
            else if (this.TabControl.SelectedTab == this.TabPage_TransSearch & this.transState == FrmMain.TransState.SearchBookmarks)
                this.RemoveSelectedBookmark();
            else if (this.TabControl.SelectedTab == this.TabPage_TransSearch & this.transType == FrmMain.TransType.Recurring)
                this.RemoveSelectedRecurring();
        }

        /// <summary>
        /// Builds the tools menu in a fixed order, with each label paired with a key string, then
        /// shows it below the Tools button, right-aligned with automatic width.
        /// </summary>
        private void BtnTools_Click(object sender, EventArgs e)
        {
            this.AddDropDownButton("  Bookmark this transaction   <Ctrl + B>", "bookmark_trans", 0, true, false);
            this.AddDropDownButton("  Bookmarks - Search   <Ctrl + Shift + B>", "prev_bookmarks", 0, true, false);
            // The description entry needs either permission, change or add. The discount entry
            // below needs both doSalesDiscount and allowDiscount.
            if (this.changeDescription || this.addToDescription)
                this.AddDropDownButton("  Add to / Change item's description   <F2>", "change_description", 0, true, false);
            if (this.doSalesDiscount && this.allowDiscount)
                this.AddDropDownButton("  Give discount to all items   <Ctrl + D>", "give_discount", 0, true, false);
            this.AddDropDownButton("  Goto the main Menu              ", "goto_main_menu", 0, true, false);
            this.AddDropDownButton("  Import items on Order         ", "import_orders", 0, true, false);
            this.AddDropDownButton("  Insert a new line in grid    <Ins>", "insert_line", 0, true, false);
            this.AddDropDownButton("  Item History for selected grid item   <F3>", "item_history", 0, true, false);
            // Log off is offered only in multi-user mode, and reprint only when
            // doReprintLastTransaction is set.
            if (this.isMultiUser)
                this.AddDropDownButton("  Log Off   <Ctrl + Shift + L>", "log_off", 0, true, false);
            this.AddDropDownButton("  Open Cash Drawer   <F12>", "open_drawer", 0, true, false);
            this.AddDropDownButton("  Override printer && document", "override", 0, true, false);
            this.AddDropDownButton("  Remove current line in grid    <Del>", "remove_line", 0, true, false);
            if (this.doReprintLastTransaction)
                this.AddDropDownButton("  Reprint last Transaction   <F4>", "reprint_last_trans", 0, true, false);
            this.AddDropDownButton("  Start Over    <F5>", "goto_void_trans", 0, true, false);
            this.ShowDropDown(this.BtnNavBar_Tools, FrmMain.MenuLocation.BellowCaller, FrmMain.MenuOffset.Right, FrmMain.MenuWidth.Auto);
        }
    }
}
