/*
 * Fills the purchase screen's transaction search grid from a query, opens the options page for a
 * chosen transaction, loads the current user's rights, and routes the Previous, Add, Edit, Remove
 * and Tools buttons. These methods read and write shared form state, chiefly transType,
 * transState, previousTransType and previousScreenLayout, and change pages by calling
 * PrepareScreenLayout. Database work goes through the shared cmmMySql command and drMySql reader,
 * so each reader is closed before the command runs its next query. LoadUserPrivileges sets the
 * right flags that ShowTransOptions, BtnEdit_Click and BtnTools_Click later check to decide which
 * buttons and menu entries appear.
 */
#region Using ...
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using MySql.Data;
using MySql.Data.MySqlClient;
using FastReport;
#endregion
namespace Program
{
    public partial class FrmMain : Form
    {
        #region Load Previous Transactions ...
        /// <summary>
        /// Runs the given query on the shared command and appends one grid row per record. The
        /// transaction type picks which columns are read and where they go, and for returns, debit
        /// notes and payments transState also takes part. The query must return every column the
        /// current type reads, because each GetString or GetDecimal looks its column up by name.
        /// Grid columns are reused across types: Custom1 holds IsForAccount for payments, Reason
        /// for journals, a formatted quantity for item history and ProductCode for claims. Rows
        /// already in the grid are kept.
        /// </summary>
        private void LoadPreviousTransactions(string query)
        {
            int i;
            // The wait cursor and suspended layout are undone in the finally block once loading
            // ends.
            this.Cursor = Cursors.WaitCursor;
            cmmMySql.CommandText = query;
            // A MySQL connection allows one open reader at a time, so drMySql must be closed,
            // which the finally block does, before cmmMySql can run another query.
            drMySql = cmmMySql.ExecuteReader();
            GrdTransSearch.SuspendLayout();
            try
            {
            // With no rows nothing is added, but the finally block still resets the check box
            // counters and restores the cursor.
            if (drMySql.HasRows)
            {
                i = 0;
                while (drMySql.Read())
                {
                    GrdTransSearch.Rows.Add();
                    // Every value below is written into row i, which is set to the last row index
                    // once the new row has been added.
                    i = GrdTransSearch.Rows.Count - 1;
                    // Date is shown as text in yyyy-MM-dd HH:mm form, on a 24-hour clock and
                    // without seconds.
                    GrdTransSearch[cTransSearchDate.Index, i].Value = drMySql.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm");
                    GrdTransSearch[cTransSearchDocNo.Index, i].Value = drMySql.GetString("TransID");

                    // For bookmarks the TotDue column holds the bookmarked transaction's type, and
                    // the user comes from SalesRep_User rather than User.
                    if (transType == TransType.Bookmark)
                    {
                        GrdTransSearch[cTransSearchTotDue.Index, i].Value = drMySql.GetString("TransType");
                        GrdTransSearch[cTransSearchUser.Index, i].Value = drMySql.GetString("SalesRep_User");
                    }
                    else
                    {
                        GrdTransSearch[cTransSearchUser.Index, i].Value = drMySql.GetString("User");
                    }

                    GrdTransSearch[cTransSearchCompanyID.Index, i].Value = drMySql.GetString("CompanyID");
                    // This hides the header check box on every row, and only the payment Add
                    // branch below shows it again. So after a load that returned rows, it is
                    // visible only for type Payment in state Add. A load with no rows leaves it as
                    // it was.
                    HeaderCheckBox.Visible = false;

                    // Purchases, orders and bookmarks share the totals and the six custom columns.
                    // Bookmarks read their supplier and reference from the combined
                    // Client_Supplier and Invoice_RefNo fields. Purchase orders leave the invoice
                    // column empty.
                    if (transType == TransType.CashPurchase | transType == TransType.CreditPurchase | transType == TransType.PurchaseOrder | transType == TransType.Bookmark)
                    {
                        if (transType == TransType.Bookmark)
                        {
                            GrdTransSearch[cTransSearchInvoiceNo.Index, i].Value = drMySql.GetString("Invoice_RefNo");
                            GrdTransSearch[cTransSearchSupplierID.Index, i].Value = drMySql.GetString("Client_SupplierID");
                            GrdTransSearch[cTransSearchSupplierName.Index, i].Value = drMySql.GetString("Client_SupplierName");
                        }
                        else
                        {
                            GrdTransSearch[cTransSearchSupplierID.Index, i].Value = drMySql.GetString("SupplierID");
                            GrdTransSearch[cTransSearchSupplierName.Index, i].Value = drMySql.GetString("SupplierName");
                            if (transType != TransType.PurchaseOrder)
                                GrdTransSearch[cTransSearchInvoiceNo.Index, i].Value = drMySql.GetString("InvoiceNo");
                        }
                        // Amounts use the custom format "# ### ###.00", which always shows two
                        // decimals and writes the spaces as literal characters between digit
                        // groups.
                        GrdTransSearch[cTransSearchTotExcl.Index, i].Value = drMySql.GetDecimal("TotalExcl").ToString("# ### ###.00");
                        GrdTransSearch[cTransSearchTotIncl.Index, i].Value = drMySql.GetDecimal("TotalIncl").ToString("# ### ###.00");
                        GrdTransSearch[cTransSearchCustom1.Index, i].Value = drMySql.GetString("Custom1");
                        GrdTransSearch[cTransSearchCustom2.Index, i].Value = drMySql.GetString("Custom2");
                        GrdTransSearch[cTransSearchCustom3.Index, i].Value = drMySql.GetString("Custom3");
                        GrdTransSearch[cTransSearchCustom4.Index, i].Value = drMySql.GetString("Custom4");
                        GrdTransSearch[cTransSearchCustom5.Index, i].Value = drMySql.GetString("Custom5");
                        GrdTransSearch[cTransSearchCustom6.Index, i].Value = drMySql.GetString("Custom6");
                    }
                    else if (transType == TransType.CashReturn | transType == TransType.DebitNote)
                    {
                        GrdTransSearch[cTransSearchSupplierID.Index, i].Value = drMySql.GetString("SupplierID");
                        GrdTransSearch[cTransSearchSupplierName.Index, i].Value = drMySql.GetString("SupplierName");
                        GrdTransSearch[cTransSearchTotExcl.Index, i].Value = drMySql.GetDecimal("TotalExcl").ToString("# ### ###.00");
                        GrdTransSearch[cTransSearchTotIncl.Index, i].Value = drMySql.GetDecimal("TotalIncl").ToString("# ### ###.00");
                        // The invoice column gets RelatedTransID when searching past returns and
                        // InvoiceNo when adding one. In any other state it stays empty.
                        if (transState == TransState.Search)
                            GrdTransSearch[cTransSearchInvoiceNo.Index, i].Value = drMySql.GetString("RelatedTransID");
                        else if (transState == TransState.Add)
                            GrdTransSearch[cTransSearchInvoiceNo.Index, i].Value = drMySql.GetString("InvoiceNo");
                    }
                    else if (transType == TransType.Payment)
                    {
                        // Payments fill supplier and amount only in Search or Add. In Search the
                        // amount is AmountPaid and Custom1 holds IsForAccount. In Add each row
                        // carries TotalDue, TransType and InvoiceNo, and the header check box is
                        // made visible.
                        if (transState == TransState.Search)
                        {
                            GrdTransSearch[cTransSearchCustom1.Index, i].Value = drMySql.GetString("IsForAccount");
                            GrdTransSearch[cTransSearchSupplierID.Index, i].Value = drMySql.GetString("SupplierID");
                            GrdTransSearch[cTransSearchSupplierName.Index, i].Value = drMySql.GetString("SupplierName");
                            GrdTransSearch[cTransSearchTotDue.Index, i].Value = drMySql.GetDecimal("AmountPaid").ToString("# ### ###.00");
                        }
                        else if (transState == TransState.Add)
                        {
                            GrdTransSearch[cTransSearchSupplierID.Index, i].Value = drMySql.GetString("SupplierID");
                            GrdTransSearch[cTransSearchSupplierName.Index, i].Value = drMySql.GetString("SupplierName");
                            HeaderCheckBox.Visible = true;
                            GrdTransSearch[cTransSearchTotDue.Index, i].Value = drMySql.GetDecimal("TotalDue").ToString("# ### ###.00");
                            GrdTransSearch[cTransSearchTransType.Index, i].Value = drMySql.GetString("TransType");
                            GrdTransSearch[cTransSearchInvoiceNo.Index, i].Value = drMySql.GetString("InvoiceNo");
                        }
                    }
                    else if (transType == TransType.Journal)
                    {
                        GrdTransSearch[cTransSearchSupplierID.Index, i].Value = drMySql.GetString("SupplierID");
                        // Journals show their Amount in the TotDue column and their Reason in
                        // Custom1.
                        GrdTransSearch[cTransSearchTotDue.Index, i].Value = drMySql.GetDecimal("Amount").ToString("# ### ###.00");
                        GrdTransSearch[cTransSearchSupplierName.Index, i].Value = drMySql.GetString("SupplierName");
                        GrdTransSearch[cTransSearchCustom1.Index, i].Value = drMySql.GetString("Reason");
                    }
                    else if (transType == TransType.ItemHistory)
                    {
                        GrdTransSearch[cTransSearchSupplierID.Index, i].Value = drMySql.GetString("SupplierID");
                        GrdTransSearch[cTransSearchSupplierName.Index, i].Value = drMySql.GetString("SupplierName");
                        // Item history shows unit prices in the total columns and the quantity in
                        // Custom1.
                        GrdTransSearch[cTransSearchTotExcl.Index, i].Value = drMySql.GetDecimal("UnitExcl").ToString("# ### ###.00");
                        GrdTransSearch[cTransSearchTotIncl.Index, i].Value = drMySql.GetDecimal("UnitIncl").ToString("# ### ###.00");
                        // The quantity goes through FormatQty rather than the money format used
                        // for the amounts.
                        GrdTransSearch[cTransSearchCustom1.Index, i].Value = FormatQty(drMySql.GetDecimal("Qty"));
                        GrdTransSearch[cTransSearchTransType.Index, i].Value = drMySql.GetString("TransType");
                    }
                    else if (transType == TransType.Claims)
                    {
                        GrdTransSearch[cTransSearchSupplierID.Index, i].Value = drMySql.GetString("SupplierID");
                        // Claims show TotalCost in the TotExcl column and the Name field in the
                        // supplier name column. ProductCode, Description and Note fill Custom1 to
                        // Custom3.
                        GrdTransSearch[cTransSearchTotExcl.Index, i].Value = drMySql.GetDecimal("TotalCost").ToString("# ### ###.00");
                        GrdTransSearch[cTransSearchSupplierName.Index, i].Value = drMySql.GetString("Name");
                        GrdTransSearch[cTransSearchCustom1.Index, i].Value = drMySql.GetString("ProductCode");
                        GrdTransSearch[cTransSearchCustom2.Index, i].Value = drMySql.GetString("Description");
                        GrdTransSearch[cTransSearchCustom3.Index, i].Value = drMySql.GetString("Note");
                    }
                }
            }
            }
            finally
            {
            // This block runs even when reading a row throws. It closes the shared reader, sets
            // TotalCheckBoxes to the new row count with none counted as checked, and restores the
            // grid layout and cursor.
            drMySql.Close();
            TotalCheckBoxes = GrdTransSearch.RowCount;
            TotalCheckedCheckBoxes = 0;
            GrdTransSearch.ResumeLayout();
            this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region ShowTransOptions ...
        /// <summary>
        /// Opens the options page for the transaction in the current grid row, provided some row is
        /// selected. It stores the document number and supplier ID in selTransID and
        /// selTransSupplierID, and both must parse as integers. It then shows only the buttons the
        /// transaction type allows and titles the page with the type's friendly name and number.
        /// Example: a credit purchase with TotalPaid 0 and TotalDtNotesIncl 150 makes the check
        /// query return 150, so Edit stays hidden even with editPurchases set.
        /// </summary>
        private void ShowTransOptions()
        {
            if (GrdTransSearch.SelectedRows.Count > 0)
            {
                // Values are read from the row of the current cell; SelectedRows only decides
                // whether to go on.
                selTransID = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString());
                selTransSupplierID = Convert.ToInt32(GrdTransSearch[cTransSearchSupplierID.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString());

                // All four are hidden first, so nothing stays visible from a type shown earlier.
                // Any type without a branch below, such as returns, payments, journals or claims,
                // shows none of them.
                BtnTransExport.Visible = false;
                lblDivPrintOptions.Visible = false;
                BtnTransEdit.Visible = false;
                BtnTransDelete.Visible = false;

                if (transType == TransType.PurchaseOrder)
                {
                    // Purchase orders always get export, edit, delete and the print options
                    // divider, with no rights check here.
                    BtnTransExport.Visible = true;
                    BtnTransEdit.Visible = true;
                    lblDivPrintOptions.Visible = true;
                    BtnTransDelete.Visible = true;
                }
                else if (transType == TransType.CreditPurchase | transType == TransType.CashPurchase)
                {
                    lblDivPrintOptions.Visible = true;
                    BtnTransExport.Visible = true;

                    // Editing a purchase needs the editPurchases right. Even then, Edit is hidden
                    // again when the checks below find anything recorded against the document.
                    if (editPurchases)
                    {
                        BtnTransEdit.Visible = true;

                        if (transType == TransType.CreditPurchase)
                        {
                            // IFNULL turns a NULL sum into 0. If no row matches, ExecuteScalar
                            // returns null, which Convert.ToDecimal also turns into 0. Any
                            // non-zero total hides Edit.
                            cmmMySql.CommandText = string.Format("SELECT IFNULL(TotalPaid + TotalDtNotesIncl, 0) FROM credit_purchases WHERE TransID = {0} AND CompanyID = {1}", selTransID, companyID);
                            decimal Check_TotalPaid = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                            if (Check_TotalPaid != 0) BtnTransEdit.Visible = false;
                        }
                        else if (transType == TransType.CashPurchase)
                        {
                            // Sums returned quantities on item rows whose RelatedID is this cash
                            // purchase. Any non-zero total hides Edit.
                            cmmMySql.CommandText = string.Format("SELECT IFNULL(SUM(RelCashPurchaseReturnQtys), 0) FROM cash_purchases_items WHERE RelatedID = {0} AND CompanyID = {1}", selTransID, companyID);
                            decimal Check_Returns = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                            if (Check_Returns != 0) BtnTransEdit.Visible = false;
                        }
                    }
                }

                string SupplierName;
                SupplierName = GrdTransSearch[cTransSearchSupplierName.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString();
                // With a supplier name, the title gets a second line for it. Otherwise it shows
                // only the type and number, for example "<type name> # 42".
                if (SupplierName.Length > 0)
                {
                    LblSelectedTransOptionsTitle.Text = string.Format("{0} # {1} {2} {3}", GetFriendlyNameForTransType(transType, string.Empty), selTransID, Environment.NewLine, SupplierName);
                }
                else
                {
                    LblSelectedTransOptionsTitle.Text = string.Format("{0} # {1}", GetFriendlyNameForTransType(transType, string.Empty), selTransID);
                }
                // The page switch comes last, after the buttons and the title are set.
                PrepareScreenLayout(ScreenLayout.SelectedTransOptions);
            }
        }
        #endregion

        #region LoadUserPrivileges ...
        /// <summary>
        /// Sets the user's right flags for this company. A single-user setup, or the user whose
        /// UserID is 1, gets manager status and every right through GiveUserFullRights. Anyone else
        /// gets only the rights named in their pipe-separated UserRights field. Flags are only set
        /// to true here, so rights already granted stay granted. Afterwards the supplier and item
        /// add buttons follow manageSuppliers and managePurchasesItems, and the neighbouring search
        /// buttons are widened by one column when the add button is hidden.
        /// </summary>
        private void LoadUserPrivileges()
        {
            if (isMultiUser == false)
            {
                isManager = true;
                GiveUserFullRights();
            }
            else
            {
                // The user name is passed as a parameter. The parameter list is cleared before the
                // query and again after the read, because cmmMySql is shared with other queries.
                cmmMySql.CommandText = string.Format("SELECT UserID, UserRights FROM `users` WHERE UserName = @UserName AND CompanyID = {0}", companyID);
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@UserName", currentUserName);
                drMySql = cmmMySql.ExecuteReader();
                int Check_UserID = 0;
                string[] Check_UserRights = null;
                // With no matching user, Check_UserID stays 0 and Check_UserRights stays null, so
                // the loop below grants nothing. Only the first returned row is read.
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    Check_UserID = drMySql.GetInt32("UserID");
                    Check_UserRights = drMySql.GetString("UserRights").Split('|');
                }
                drMySql.Close();
                cmmMySql.Parameters.Clear();
                if (Check_UserID == 1)
                {
                    isManager = true;
                    GiveUserFullRights();
                }
                else
                {
                    // Each entry is compared whole, ignoring case, against the known right names,
                    // leading character included. Entries that match none, including an empty one
                    // after a trailing '|', are ignored. Example: "3allow cash purchases" sets
                    // doCashPurchases, while "Allow Cash Purchases" matches nothing. This loop
                    // never sets addToDescription or changeDescription; in this code only
                    // GiveUserFullRights does.
                    if (Check_UserRights != null)
                    {
                        for (int i = 0; i <= Check_UserRights.Length - 1; i++)
                        {
                            if (string.Compare(Check_UserRights[i], "3Access to Previous Transactions (Purchases)", true) == 0)
                                doPreviousTransactions = true;
                            else if (string.Compare(Check_UserRights[i], "3Reprint last Transaction (Purchases)", true) == 0)
                                doReprintLastTransactions = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow to give purchase Discounts", true) == 0)
                                doPurchasesDiscount = true;
                            else if (string.Compare(Check_UserRights[i], "3Manage Suppliers", true) == 0)
                                manageSuppliers = true;
                            else if (string.Compare(Check_UserRights[i], "3Manage Items on Purchases", true) == 0)
                                managePurchasesItems = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow Cash Purchases", true) == 0)
                                doCashPurchases = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow Purchases Returns", true) == 0)
                                doPurchasesReturns = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow Account Purchases", true) == 0)
                                doAccountPurchases = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow Purchases Debit Notes", true) == 0)
                                doDebitNotes = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow Account Payments to Suppliers", true) == 0)
                                doPurchasesPayments = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow Account Journals to Suppliers", true) == 0)
                                doPurchasesJournals = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow Purchase Orders", true) == 0)
                                doPurchaseOrders = true;
                            else if (string.Compare(Check_UserRights[i], "3Edit previous Purchases", true) == 0)
                                editPurchases = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow Negative Qty`s in purchase grid", true) == 0)
                                allowNegativeQtys = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow overrides per item as configured in Items", true) == 0)
                                allow_Item_UserOverride = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow to proccess Claims", true) == 0)
                                doClaims = true;
                            else if (string.Compare(Check_UserRights[i], "3Allow to add custom items during Cash Returns & Debit Notes", true) == 0)
                                customReturnItems = true;
                            else if (string.Compare(Check_UserRights[i], "3Change Tax Rate in Edit mode", true) == 0)
                                changeTaxRate = true;
                            else if (string.Compare(Check_UserRights[i], "3Change Cost Price in Edit mode", true) == 0)
                                changeCostPrice = true; 
                            else if (string.Compare(Check_UserRights[i], "3Show GP and Selling Price column in purchase screens", true) == 0)
                                showGpAndSalesColumn = true;                             
                            else if (string.Compare(Check_UserRights[i], "1Show Edit button when documents or reports are previewed", true) == 0)
                                showEditButtonOnPreview = true;
                        }
                    }
                }
            }
            // Example: with manageSuppliers true the add button shows and the supplier search
            // button spans 3 columns. With it false the add button is hidden and the search button
            // spans 4. The item search button likewise spans 2 or 3.
            Btn_SupplierAdd.Visible = manageSuppliers;
            BtnTrans_ItemAdd.Visible = managePurchasesItems;
            if (manageSuppliers) tlpMain.SetColumnSpan(BtnTrans_SupplierSearch, 3);
            else tlpMain.SetColumnSpan(BtnTrans_SupplierSearch, 4);
            if (managePurchasesItems) tlpMain.SetColumnSpan(BtnTrans_ItemSearch, 2);
            else tlpMain.SetColumnSpan(BtnTrans_ItemSearch, 3);
        }
        #endregion
        #region GiveUserFullRights
        /// <summary>
        /// Sets every right flag to true, including addToDescription and changeDescription, which
        /// the per-user loop never sets. isManager is not touched here; both callers set it just
        /// before.
        /// </summary>
        private void GiveUserFullRights()
        {
            doPreviousTransactions = true;
            doReprintLastTransactions = true;
            manageSuppliers = true;
            managePurchasesItems = true;
            doPurchasesDiscount = true;
            doCashPurchases = true;
            doPurchasesReturns = true;
            doAccountPurchases = true;
            doDebitNotes = true;
            doPurchasesPayments = true;
            doPurchasesJournals = true;
            doPurchaseOrders = true;
            doClaims = true;
            editPurchases = true;
            allowNegativeQtys = true;
            allow_Item_UserOverride = true;
            addToDescription = true;
            changeDescription = true;
            changeCostPrice = true;
            changeTaxRate = true;
            customReturnItems = true;
            showGpAndSalesColumn = true;
            showEditButtonOnPreview = true;
        }
        #endregion

        #region BtnMinimize_Click ...
        private void BtnMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

        #region BtnPrev_Click ...
        /// <summary>
        /// Handles Previous as a back step chosen by the visible tab and by transType and
        /// transState. A branch may restore transType from previousTransType, change transState or
        /// return to previousScreenLayout, and it usually focuses the new page's main control. Tabs
        /// and states with no matching branch leave the screen as it is.
        /// </summary>
        private void BtnPrev_Click(object sender, EventArgs e)
        {
            // This check comes before the tab checks, so once the button reads Close, whatever its
            // case, it closes the form whichever tab is showing.
            if (string.Compare(BtnNavBar_Previous.Text, "close", true) == 0)
            {
                this.Close();
            }
            else if (TabControl.SelectedTab == TabPage_TransMain)
            {
                // Leaving an edit sets the state to Search and shows the search results. Leaving
                // an add shows the main menu. Other states do nothing here.
                if (transState == TransState.Edit)
                {
                    transState = TransState.Search;
                    PrepareScreenLayout(ScreenLayout.TransSearch);
                }
                else if (transState == TransState.Add)
                {
                    PrepareScreenLayout(ScreenLayout.MainMenu);
                }
            }
            else if (TabControl.SelectedTab == TabPage_SupplierSearch)
            {
                // From supplier search, journals, orders and payments go straight back to the main
                // menu.
                if (transType == TransType.Journal | transType == TransType.PurchaseOrder | transType == TransType.Payment)
                {
                    PrepareScreenLayout(ScreenLayout.MainMenu);
                }
                else if (transType == TransType.CreditPurchase | transType == TransType.CashPurchase)
                {
                    // With no supplier chosen yet, going back returns to the main menu; otherwise
                    // it returns to the purchase already in progress, as it was.
                    if (supplierID_Purchase == 0)
                    {
                        PrepareScreenLayout(ScreenLayout.MainMenu);
                    }
                    else
                    {
                        PrepareScreenLayout(ScreenLayout.TransCommon);
                    }
                }
                else if (transType == TransType.NA)
                {
                    PrepareScreenLayout(ScreenLayout.MainMenu);
                }
                else if (transType == TransType.Claims)
                {
                    transType = previousTransType;
                    PrepareScreenLayout(ScreenLayout.Claims);
                }
                else
                {
                    // Any other type gets previousTransType back and returns to the transaction in
                    // Add state.
                    transType = previousTransType;
                    transState = TransState.Add;
                    PrepareScreenLayout(ScreenLayout.TransCommon);
                }
            }
            else if (TabControl.SelectedTab == TabPage_SupplierDetails)
            {
                // Supplier details return to whichever layout opened them, as recorded in
                // previousScreenLayout (BtnAdd_Click and BtnEdit_Click set it to SupplierSearch),
                // then focus that page's grid.
                PrepareScreenLayout(previousScreenLayout);
                if (previousScreenLayout == ScreenLayout.TransCommon)
                {
                    GrdTrans.Focus();
                }
                else if (previousScreenLayout == ScreenLayout.SupplierSearch)
                {
                    GrdSuppliers.Focus();
                }
            }
            else if (TabControl.SelectedTab == TabPage_ItemSearch)
            {
                if (transType == TransType.NA)
                {
                    PrepareScreenLayout(ScreenLayout.MainMenu);
                }
                else if (transType == TransType.Claims)
                {
                    transType = previousTransType;
                    PrepareScreenLayout(ScreenLayout.Claims);
                }
                else
                {
                    PrepareScreenLayout(ScreenLayout.TransCommon);
                }
            }
            else if (TabControl.SelectedTab == TabPage_ItemDetails)
            {
                // Item details return only to the transaction grid or the item search. Any other
                // previousScreenLayout leaves the page showing.
                if (previousScreenLayout == ScreenLayout.TransCommon)
                {
                    PrepareScreenLayout(ScreenLayout.TransCommon);
                    GrdTrans.Focus();
                }
                else if (previousScreenLayout == ScreenLayout.ItemSearch)
                {
                    PrepareScreenLayout(ScreenLayout.ItemSearch);
                    GrdItemSearch.Focus();
                }
            }
            else if (TabControl.SelectedTab == TabPage_TransDetails)
            {
                PrepareScreenLayout(ScreenLayout.TransCommon);
                GrdTrans.Focus();
            }
            else if (TabControl.SelectedTab == TabPage_TransSearch)
            {
                if (transState == TransState.Add | transState == TransState.Search)
                {
                    // A payment being added goes back to supplier search. Item history and
                    // bookmarks restore previousTransType and return to the open transaction.
                    // Everything else goes to the main menu.
                    if (transType == TransType.Payment & transState == TransState.Add)
                    {
                        PrepareScreenLayout(ScreenLayout.SupplierSearch);
                    }
                    else if (transType == TransType.ItemHistory | transType == TransType.Bookmark)
                    {
                        transType = previousTransType;
                        PrepareScreenLayout(ScreenLayout.TransCommon);
                    }
                    else
                    {
                        PrepareScreenLayout(ScreenLayout.MainMenu);
                    }
                }
                else if (transState == TransState.Import)
                {
                    transType = previousTransType;
                    PrepareScreenLayout(ScreenLayout.TransCommon);
                }
                else if (transState == TransState.Edit)
                {                    
                    // In Edit state only claims have a way back from here, and it also hides the
                    // Next button.
                    if (transType == TransType.Claims)
                    {
                        PrepareScreenLayout(ScreenLayout.MainMenu);
                        BtnNavBar_Next.Visible = false;
                    }
                }
                else
                {
                    PrepareScreenLayout(ScreenLayout.TransCommon);
                }
            }
            else if (TabControl.SelectedTab == TabPage_TransReturn)
            {
                // The nav title is set back to the return type's name before the search list is
                // shown.
                if (transType == TransType.CashReturn) LblNavBar_Title.Text = "Cash Return";
                else if (transType == TransType.DebitNote) LblNavBar_Title.Text = "Debit Note";
                PrepareScreenLayout(ScreenLayout.TransSearch);
            }
            else if (TabControl.SelectedTab == TabPage_MainMenu)
            {
                // On the main menu Previous does not navigate. The button becomes Close with its
                // close image, the menu is rebuilt by CreateTransMenu(true) and Next is shown.
                BtnNavBar_Previous.Text = "Close";
                BtnNavBar_Previous.Image = Purchases.Properties.Resources.Close;
                CreateTransMenu(true);
                BtnNavBar_Next.Visible = true;
            }
            else if (TabControl.SelectedTab == TabPage_Claims)
            {
                // Claims opened for editing go back to the claims search list; new claims go to
                // the main menu with Next hidden.
                if (transState == TransState.Edit)
                {
                    PrepareScreenLayout(ScreenLayout.TransSearch_Claims);
                }
                else
                {
                    PrepareScreenLayout(ScreenLayout.MainMenu);
                    BtnNavBar_Next.Visible = false;
                }
            }
            else if (TabControl.SelectedTab == TabPage_AddPayment)
            {
                // From the payment page, a cash purchase goes back to its transaction grid and any
                // other type goes to the search list.
                if (transType == TransType.CashPurchase)
                {
                    PrepareScreenLayout(ScreenLayout.TransCommon);
                    GrdTrans.Focus();
                }
                else
                {
                    PrepareScreenLayout(ScreenLayout.TransSearch);
                    TxtTransSearch.Focus();
                }
            }
            else if (TabControl.SelectedTab == TabPage_TransJournal)
            {
                PrepareScreenLayout(ScreenLayout.SupplierSearch);
                TxtSupplierSearch.Focus();
            }
            else if (TabControl.SelectedTab == TabPage_TransConfirm)
            {
                // Only credit purchases and purchase orders leave the confirm page this way; for
                // other types the page stays.
                if (transType == TransType.CreditPurchase | transType == TransType.PurchaseOrder)
                {
                    PrepareScreenLayout(ScreenLayout.TransCommon);
                    GrdTrans.Focus();
                }
            }
            else if (TabControl.SelectedTab == TabPage_SelectedTransOptions)
            {
                PrepareScreenLayout(ScreenLayout.TransSearch);
                TxtTransSearch.Focus();
            }
            else if (TabControl.SelectedTab == TabPage_EmailTo)
            {
                if (previousScreenLayout == ScreenLayout.SelectedTransOptions)
                {
                    PrepareScreenLayout(ScreenLayout.SelectedTransOptions);
                    BtnTransPrint.Focus();
                }
                else
                {
                    // When reached from anywhere but the options page, the email page goes back to
                    // supplier search if no supplier is set, or otherwise to the purchase's
                    // invoice number field.
                    if (supplierID_Purchase == 0)
                    {
                        PrepareScreenLayout(ScreenLayout.SupplierSearch);
                        // DoEvents processes pending window messages so the layout change is
                        // handled before the all-suppliers option is checked and
                        // SearchForSuppliers runs.
                        System.Windows.Forms.Application.DoEvents();
                        OptSupplierSearch_AllSuppliers.Checked = true;
                        SearchForSuppliers();
                    }
                    else
                    {
                        PrepareScreenLayout(ScreenLayout.TransCommon);
                        TxtTrans_InvoiceNo.Focus();
                    }
                }
            }
            else if (TabControl.SelectedTab == TabPage_TransExport)
            {
                PrepareScreenLayout(ScreenLayout.SelectedTransOptions);
                BtnTransPrint.Focus();
            }
            else if (TabControl.SelectedTab == TabPage_PrinterOverride)
            {
                // Reached from the options of a found transaction, or from Tools on the current one.
                if (transState == TransState.Search)
                {
                    PrepareScreenLayout(ScreenLayout.SelectedTransOptions);
                    BtnTransPrint.Focus();
                }
                else
                {
                    PrepareScreenLayout(ScreenLayout.TransCommon);
                    GrdTrans.Focus();
                }
            }
            else if (TabControl.SelectedTab == TabPage_AltCodes)
            {
                PrepareScreenLayout(ScreenLayout.TransCommon);
                GrdTrans.Focus();
            }
        }
        #endregion

        #region BtnAdd_Click ...
        /// <summary>
        /// Opens a blank entry form for a new supplier or item from their search pages; other tabs
        /// ignore the click. A new supplier returns to supplier search through
        /// previousScreenLayout. A new item starts as a product, and quantity, cost and VAT are
        /// enabled whatever the user's rights, unlike in BtnEdit_Click.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (TabControl.SelectedTab == TabPage_SupplierSearch)
            {
                supplierState = SupplierState.Add;
                previousScreenLayout = ScreenLayout.SupplierSearch;
                PrepareScreenLayout(ScreenLayout.SupplierInfo);
                ClearSupplierDetails();
                TxtSupplierNumber.Focus();
            }
            else if (TabControl.SelectedTab == TabPage_ItemSearch)
            {
                TxtQty.Enabled = true;
                TxtCostPrice.Enabled = true;
                TxtVAT.Enabled = true;
                ClearItemDetails();
                OptProduct.Checked = true;
                itemState = ItemState.Add;
                PrepareScreenLayout(ScreenLayout.ItemInfo);
                previousScreenLayout = ScreenLayout.ItemSearch;
                TxtItemCode.Focus();
            }
        }
        #endregion

        #region BtnEdit_Click ...
        /// <summary>
        /// Loads the current grid row into the detail form, but only when the grid has rows. For
        /// items, cost and VAT are enabled only with changeCostPrice and changeTaxRate. The item is
        /// loaded by the cSearchItemID cell, whose edited formatted value must parse as an integer.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (TabControl.SelectedTab == TabPage_SupplierSearch)
            {
                if (GrdSuppliers.RowCount > 0)
                {
                    LblSupplierExist.Visible = false;
                    supplierState = SupplierState.Edit;
                    PrepareScreenLayout(ScreenLayout.SupplierInfo);
                    previousScreenLayout = ScreenLayout.SupplierSearch;
                    LoadSelectedSupplierDetails(GrdSuppliers.CurrentRow.Index);
                    TxtSupplierName.Focus();
                }
            }
            else if (TabControl.SelectedTab == TabPage_ItemSearch)
            {
                if (GrdItemSearch.RowCount > 0)
                {
                    TxtCostPrice.Enabled = changeCostPrice;
                    TxtVAT.Enabled = changeTaxRate;
                    LblItemExist.Visible = false;
                    itemState = ItemState.Edit;
                    PrepareScreenLayout(ScreenLayout.ItemInfo);
                    LoadSelectedItemDetails(Convert.ToInt32(GrdItemSearch[cSearchItemID.Index, GrdItemSearch.CurrentRow.Index].EditedFormattedValue.ToString()));
                    TxtItemCode.Focus();
                }

            }
        }
        #endregion

        #region BtnRemove_Click ...
        /// <summary>
        /// Removal depends on the visible tab. Bookmarks are removed only from the search list
        /// while transType is Bookmark; other tabs do nothing.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            if (TabControl.SelectedTab == TabPage_SupplierSearch) RemoveSelectedSupplier();
            else if (TabControl.SelectedTab == TabPage_ItemSearch) RemoveSelectedItem();
            else if (TabControl.SelectedTab == TabPage_TransSearch & transType == TransType.Bookmark) RemoveSelectedBookmark();
        }
        #endregion

        #region BtnTools_Click ...
        /// <summary>
        /// Adds the Tools drop-down entries each time the button is clicked, then opens them at the
        /// Tools button. Each entry pairs its display text with a key such as "bookmark_trans".
        /// Most entries always appear. Change description needs changeDescription, reprint needs
        /// doReprintLastTransactions, and the item summary report appears only on the transaction
        /// page for credit purchases, cash purchases and purchase orders.
        /// </summary>
        private void BtnTools_Click(object sender, EventArgs e)
        {
            AddDropDownButton("  Bookmark this transaction   <Ctrl + B>", "bookmark_trans");
            AddDropDownButton("  Bookmarks - Search   <Ctrl + Shift + B>", "prev_bookmarks");
            if (changeDescription) AddDropDownButton("  Change item's description   <F2>", "change_description");
            AddDropDownButton("  Goto the main Menu              ", "goto_main_menu");
            AddDropDownButton("  Import items on Order         ", "import_orders");
            AddDropDownButton("  Insert a new line in grid    <Ins>", "insert_line");
            AddDropDownButton("  Item History for selected grid item   <F6>", "item_history");
            if (TabControl.SelectedTab == TabPage_TransMain & (transType == TransType.CreditPurchase | transType == TransType.CashPurchase | transType == TransType.PurchaseOrder))
            {
                AddDropDownButton("  Item Summary Report   <F3>", "report_item_summary");
            }
            AddDropDownButton("  Override printer && document", "override");
            AddDropDownButton("  Remove current line in grid    <Del>", "remove_line");
            if (doReprintLastTransactions) AddDropDownButton("  Reprint last Transaction   <F4>", "reprint_last_trans");
            AddDropDownButton("  Start Over    <F5>", "goto_void_trans");
            ShowDropDownMenu(BtnNavBar_Tools, MenuLocation.BellowCaller, MenuOffset.Right, MenuWidth.Auto);
        }
        #endregion
    }
}
